using static RalnoRia.ClassLicence;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using mirator;

namespace CyreTec
{
    /// <summary>
    /// Holds the update-check struct, the version helpers, the migration steps and the logging and
    /// grid reporting they share; it declares no instance fields, and the state its static methods
    /// share lives in ClassGlobalniPromenne.
    /// </summary>
    class ClassUpdateAplikace
    {
        /// <summary>
        /// Result of one update check. The constructor does all the work: download, parse, compare
        /// and licence check. Creating a value therefore performs network and database access, and
        /// the fields are only read afterwards. A value made with default(VerzeAplikace) runs no
        /// check and leaves the strings null.
        /// </summary>
        public struct VerzeAplikace
        {
            /// <summary>
            /// True only when the descriptor was downloaded, accepted by
            /// mirator.String.JeRetezecXML and all four nodes were read; the version decision in
            /// the constructor runs only in that case.
            /// </summary>
            public bool bolNacteniXMLUpdateOK;
            /// <summary>
            /// Set only when the available version is newer than the installed one and the
            /// installed one is not below the minimum; the licence check at the end of the
            /// constructor can clear it again, so this and bolUpdateNelzeProvest are never both
            /// true.
            /// </summary>
            public bool bolUpdateJeDostupny;
            /// <summary>
            /// Set when the installed version is below the descriptor's minimum, or when the
            /// support end date has passed; in both cases bolUpdateJeDostupny ends up false.
            /// </summary>
            public bool bolUpdateNelzeProvest;
            
            public string strInstalovanaVerzeApp;
            public int intInstalovanaVerzeApp;
            /// <summary>
            /// Text of the AktualniVerze node, or "???" after a failed download, which packs to 0.
            /// </summary>
            public string strDostupnaVerzeApp;
            /// <summary>
            /// Packed available version; 0 when the descriptor could not be read, so it never
            /// exceeds a real installed version.
            /// </summary>
            public int intDostupnaVerzeApp;
            /// <summary>
            /// Text of the MinimalniVerze node; it stays empty when the descriptor is not read, so
            /// its packed value is 0.
            /// </summary>
            public string strMinimalniVerzeApp;
            /// <summary>
            /// Packed minimum version; at 0 no installed version counts as too old.
            /// </summary>
            public int intMinimalniVerzeApp;

            /// <summary>
            /// User-facing outcome text; after construction it always holds one of the four
            /// messages set by the version decision, because the download-failure text assigned
            /// earlier is overwritten there.
            /// </summary>
            public string strVysledekOvereni;
            /// <summary>
            /// Stays empty unless the support end date lies before today; it is kept apart from
            /// strVysledekOvereni, so a caller showing only that field does not see the expiry.
            /// </summary>
            public string strVarovaniVyprseniSWM;

            /// <summary>
            /// Value of the UpdateFiles/FilesPath node; this type does not combine it with
            /// strUpdateFile.
            /// </summary>
            public string strDownloadURL;
            /// <summary>
            /// Value of the UpdateFiles/UpdateFile node.
            /// </summary>
            public string strUpdateFile;
            

            /// <summary>
            /// The bool selects which of two descriptors is fetched, the validation one when true
            /// and the regular one otherwise; both are parsed with the same XPaths.
            /// </summary>
            public VerzeAplikace(bool bolValidacniVerze)
            {
                // Every field gets a default first, so each path through the constructor leaves
                // the struct fully assigned, as a struct constructor requires.
                bolNacteniXMLUpdateOK = false;
                bolUpdateJeDostupny = false;
                bolUpdateNelzeProvest = false;

                strInstalovanaVerzeApp = string.Empty;
                intInstalovanaVerzeApp = 0;
                strDostupnaVerzeApp = string.Empty;
                intDostupnaVerzeApp = 0;
                strMinimalniVerzeApp = string.Empty;
                intMinimalniVerzeApp = 0;

                strVysledekOvereni = string.Empty;
                strVarovaniVyprseniSWM = string.Empty;

                strDownloadURL = string.Empty;
                strUpdateFile = string.Empty;

                // Raw descriptor text; it lives only inside this constructor.
                string strXmlUpdates = string.Empty;
                string _wsUrl = string.Empty;
                string strSoapRequest = string.Empty;

                if (bolValidacniVerze)
                {
                    _wsUrl = "https://www.updates.example/download/DochazkaMyGalsanix/ValUpdate.xml";
                }
                else
                {
                    _wsUrl = "https://www.updates.example/download/DochazkaMyGalsanix/Update.xml";
                }

                // The using block disposes the WebClient even when the download or parsing throws.
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        // DownloadString throws on network or HTTP errors; the catch below turns
                        // that into the same state as an empty response.
                        strXmlUpdates = client.DownloadString(_wsUrl);

                        // Only an empty body counts as a failed download here. Text that fails the
                        // XML gate sets nothing, and only the later generic message reports it.
                        if (!string.IsNullOrEmpty(strXmlUpdates))
                        {
                            if (mirator.String.JeRetezecXML(strXmlUpdates))
                            {
                                //načtení možností aktualizace
                                XmlDocument xmlUpdates = new XmlDocument();
                                // LoadXml can throw on malformed text even after the gate; that
                                // exception ends in the catch below.
                                xmlUpdates.LoadXml(strXmlUpdates);
                                // The XPaths are absolute, so the root element must be
                                // DochazkaMyGalsanix. If any of the four nodes is missing,
                                // SelectSingleNode returns null and reading InnerText throws
                                // NullReferenceException. The catch then marks the check as
                                // failed, though fields read before the missing node keep their
                                // values.
                                XmlNode xmlNodeUpdates1 = xmlUpdates.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/AktualniVerze");
                                strDostupnaVerzeApp = xmlNodeUpdates1.InnerText;

                                XmlNode xmlNodeUpdates2 = xmlUpdates.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/MinimalniVerze");
                                strMinimalniVerzeApp = xmlNodeUpdates2.InnerText;

                                XmlNode xmlNodeUpdates3 = xmlUpdates.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/UpdateFiles/FilesPath");
                                strDownloadURL = xmlNodeUpdates3.InnerText;

                                XmlNode xmlNodeUpdates4 = xmlUpdates.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/UpdateFiles/UpdateFile");
                                strUpdateFile = xmlNodeUpdates4.InnerText;

                                // Set after the last read, so it is true only when all four nodes
                                // were found.
                                bolNacteniXMLUpdateOK = true;
                            }
                            
                        }
                        else
                        {
                            strXmlUpdates = string.Empty;
                            bolNacteniXMLUpdateOK = false;
                            strVysledekOvereni = "Nepodařilo se získat z webu informace o aktuální verzi programu. Opakujte akci později. Pokud problém přetrvává, kontaktujte technickou podporu.";
                            // "???" is not a version; intAppVersionFromString packs it to 0,
                            // because the split gives one part and reading the second index
                            // throws.
                            strDostupnaVerzeApp = "???";
                        }
                        
                    }
                    catch
                    {
                        // One catch covers the download, LoadXml and node lookups alike, so every
                        // failure leaves the state of an empty response.
                        strXmlUpdates = string.Empty;
                        bolNacteniXMLUpdateOK = false;
                        strVysledekOvereni = "Nepodařilo se získat z webu informace o aktuální verzi programu. Opakujte akci později. Pokud problém přetrvává, kontaktujte technickou podporu.";
                        strDostupnaVerzeApp = "???";
                    }
                    
                }

                // Read after the download block, so the installed version is filled even when the
                // descriptor failed.
                strInstalovanaVerzeApp = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                intInstalovanaVerzeApp = ClassUpdateAplikace.intAppVersionFromString(strInstalovanaVerzeApp);
                intMinimalniVerzeApp = ClassUpdateAplikace.intAppVersionFromString(strMinimalniVerzeApp);
                intDostupnaVerzeApp = ClassUpdateAplikace.intAppVersionFromString(strDostupnaVerzeApp);

                // The version decision needs the descriptor; otherwise the generic message below
                // replaces the earlier download text.
                if (bolNacteniXMLUpdateOK)
                {

                    // The minimum check comes first, so a too-old installation is reported as not
                    // updatable even when a newer version exists.
                    if (intInstalovanaVerzeApp < intMinimalniVerzeApp)
                    {
                        strVysledekOvereni = "Vaši aplikaci již nelze aktualizovat. Pro vyřešení problému kontaktujte technickou podporu.";
                        bolUpdateNelzeProvest = true;
                    }
                    else if (intDostupnaVerzeApp > intInstalovanaVerzeApp)
                    {
                        // Reached only when the installed version is at least the minimum and
                        // strictly older than the available one; equal packed values end in the
                        // up-to-date branch.
                        strVysledekOvereni = "Je dostupná nová verze aplikace. Doporučujeme provést aktualizaci.";
                        bolUpdateJeDostupny = true;
                    }
                    else
                    {
                        // Also reached when the installed version is newer than the descriptor's,
                        // because only a strictly greater available version counts as an update.
                        strVysledekOvereni = "Používáte aktuální verzi aplikace.";
                    }
                }
                else
                {
                    // Covers an empty download, text rejected by the XML gate and a parse or
                    // lookup failure alike.
                    strVysledekOvereni = "Nepodařilo se načíst informace o dostupné aktualizaci aplikace.";
                }

                //zde se musí zkontroloat i expirace SWM
                LicenceInfo _licenceInfo = new LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);
                // LicenceInfo is built from the company connection string and
                // ClassGlobalniPromenne.strPasswd3DES, so every update check also reads licence
                // data. The check runs even when the descriptor failed, and it has the last word
                // over the version decision. Only an end date strictly before today triggers it,
                // so support ending today still allows updating.
                if (_licenceInfo.datSWMDo != null)
                {
                    if (_licenceInfo.datSWMDo < DateTime.Today)
                    {
                        strVarovaniVyprseniSWM = "Vypršela platnost podpory a možnost instalací nových verzí aplikace (Aktualizace a podpora). Aplikaci nelze aktualizovat. Pro získání možnosti aktualizací kontaktujte svou montážní firmu nebo firmu Dodavatel s.r.o.";
                        // Clearing availability and forcing "cannot update" happen together,
                        // keeping the two flags exclusive. strVysledekOvereni keeps its version
                        // text, which may still say an update is available.
                        bolUpdateJeDostupny = false;
                        bolUpdateNelzeProvest = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the news items for the newest version: the text of each New element under the
        /// root's News element, in document order. After a failed or empty download, the list holds
        /// one error message instead. If the text fails mirator.String.JeRetezecXML, the list comes
        /// back empty, so an empty list does not mean success. An error message and a real item are
        /// both plain strings.
        /// </summary>
        public static List<string> NovinkyNoveVerze(bool bolValidacniVerze)
        {
            List<string> lstNovinky = new List<string>();
            string strXmlUpdates = string.Empty;
            string _wsUrl = string.Empty;
            
            // Same two descriptor choices as VerzeAplikace; the descriptor is downloaded again
            // here, not shared with an earlier check.
            if (bolValidacniVerze)
            {
                _wsUrl = "https://www.updates.example/download/DochazkaMyGalsanix/ValUpdate.xml";
            }
            else
            {
                _wsUrl = "https://www.updates.example/download/DochazkaMyGalsanix/Update.xml";
            }

            using (WebClient client = new WebClient())
            {
                try
                {
                    strXmlUpdates = client.DownloadString(_wsUrl);

                    // An empty body adds the error message; text that fails the XML gate adds
                    // nothing.
                    if (!string.IsNullOrEmpty(strXmlUpdates))
                    {
                        if (mirator.String.JeRetezecXML(strXmlUpdates))
                        {
                            // Element("News") looks only at direct children of the root; if it is
                            // missing, calling Elements on null throws and the catch adds the
                            // error message. Each Value joins all text inside one New element,
                            // with child markup dropped.
                            lstNovinky = XDocument.Parse(strXmlUpdates).Root.Element("News").Elements("New").Select(element => element.Value).ToList();
                        }
                    }
                    else
                    {
                        lstNovinky.Add("Nepodařilo se načíst seznam novinek aktuální verze programu.");
                    }

                }
                catch
                {
                    // The list is assigned only after ToList finishes, so any failure leaves it
                    // empty here and exactly one message is added.
                    lstNovinky.Add("Nepodařilo se načíst seznam novinek aktuální verze programu.");
                }

            }

            return lstNovinky;
        }
        
        //prevede string verze aplikace na int pro lepší silverovnání verzí
        public static int intAppVersionFromString(string strAppVersion)
        {
            int retVal = 0;

            string strPostred = string.Empty;
            
            string strTisice = string.Empty;
            string strStovky = string.Empty;
            string strDesitky = string.Empty;
            string strJednotky = string.Empty;

            // Null or empty input packs to 0, the same value as any unparsable version.
            if (string.IsNullOrEmpty(strAppVersion))
            {
                return retVal;
            }

            string[] strVerse;
            
            try
            {
                strVerse = strAppVersion.Split('.');
            }
            catch
            {
                return 0;
            }
            
            
            try
            {
                strTisice = string.Format("{0:0000}", Convert.ToInt16(strVerse[0]));
                strStovky = string.Format("{0:00}", Convert.ToInt16(strVerse[1]));
                strDesitky = string.Format("{0:00}", Convert.ToInt16(strVerse[2]));
                strJednotky = string.Format("{0:00}", Convert.ToInt16(strVerse[3]));
            }
            catch
            {
                // Any failure blanks all four parts, even those already formatted. For example,
                // "1.2.3" yields no partial number, only the empty string that becomes 0 below.
                strTisice = string.Empty;
                strStovky = string.Empty;
                strDesitky = string.Empty;
                strJednotky = string.Empty;
            }
            
            // With the four-part layout, the result has ten digits at most, e.g.
            // "2020"+"06"+"15"+"03".
            strPostred = strTisice + strStovky + strDesitky + strJednotky;

            try
            {
                // An empty string makes Convert.ToInt32 throw FormatException, which ends in 0. A
                // first part of 2148 or more gives ten digits above int.MaxValue and ends in 0
                // through OverflowException.
                retVal = Convert.ToInt32(strPostred);
            }
            catch
            {
                retVal = 0;
            }

            return retVal;
        }

        // vraci verzi Aktuální struktry na SQL Serveru
        public static string strAktualniStrukturaCfgDat()
        {
            // Returns the VerzeDat text of the configuration database's tblVerzeDat row with the
            // latest UpdateDne. It returns an empty string when the table has no rows or that
            // value is NULL. Unlike strAktualniStrukturaFiremnichDat, it orders by timestamp only,
            // so the last written row wins even when it holds a lower version.
            string strAktualniStrukturaCfgDatNaSQLServeru = string.Empty;
            
            string strSQLScript = "SELECT TOP 1 VerzeDat FROM tblVerzeDat ORDER BY UpdateDne DESC";

            // Empty parameter set, because the query has no placeholders.
            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringCfgDB);

            // conn1 is handed over unopened, so opening it is left to
            // ClassSpolecneMetody.UnivesalSqlDataReader; this method closes both the reader and
            // the connection itself.
            SqlDataReader reader1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScript, lstParametryDotazu, false);

            if (reader1.HasRows)
            {
                // Only the first row is read; TOP 1 returns at most one row anyway.
                reader1.Read();

                if (reader1["VerzeDat"] != DBNull.Value)
                {
                    strAktualniStrukturaCfgDatNaSQLServeru = Convert.ToString(reader1["VerzeDat"]);
                }
            }

            reader1.Close();

            conn1.Close();

            return strAktualniStrukturaCfgDatNaSQLServeru;
        }

        //funkce převede string verzi na int kvůli snažší kontrole
        public static int intAktualniStrukturaCfgDat()
        {
            // Packs strAktualniStrukturaCfgDat() with intAppVersionFromString; an empty or
            // malformed stored version gives 0.
            int retVal = 0;

            string strAktualniStrukturaCfgDatNaSQLServeru = strAktualniStrukturaCfgDat();

            retVal = intAppVersionFromString(strAktualniStrukturaCfgDatNaSQLServeru);

            return retVal;
        }

        // vraci verzi Aktuální struktry firemíní databáze na SQL Serveru
        public static string strAktualniStrukturaFiremnichDat()
        {
            // Company-database counterpart of strAktualniStrukturaCfgDat through
            // gstrConnectionString. Here the row is chosen by version value, not by time, and it
            // returns an empty string when there are no rows or the value is NULL.
            string strAktualniStrukturaCfgDatNaSQLServeru = string.Empty;

            string strSQLScript = "SELECT TOP 1 VerzeDat FROM tblVerzeDat ORDER BY CAST(PARSENAME(VerzeDat, 4) AS int) DESC, CAST(PARSENAME(VerzeDat, 3) AS int) DESC, CAST(PARSENAME(VerzeDat, 2) AS int) DESC, CAST(PARSENAME(VerzeDat, 1) AS int) DESC, UpdateDne DESC";

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // This variant opens its own connection and runs a plain SqlCommand instead of the
            // shared reader helper.
            conn1.Open();

            using (SqlCommand cmdSQL = new SqlCommand(strSQLScript, conn1))
            {
                SqlDataReader reader1 = cmdSQL.ExecuteReader();

                if (reader1.HasRows)
                {
                    reader1.Read();

                    if (reader1["VerzeDat"] != DBNull.Value)
                    {
                        strAktualniStrukturaCfgDatNaSQLServeru = Convert.ToString(reader1["VerzeDat"]);
                    }
                }
                
                reader1.Close();
                
            }
            
            
            conn1.Close();

            return strAktualniStrukturaCfgDatNaSQLServeru;
        }

        //funkce převede string verzi na int kvůli snažší kontrole
        public static int intAktualniStrukturaFiremnichDat()
        {
            // Packs the company database's highest stored version; 0 when there is none.
            int retVal = 0;

            string strAktualniStrukturaCfgDatNaSQLServeru = strAktualniStrukturaFiremnichDat();

            retVal = intAppVersionFromString(strAktualniStrukturaCfgDatNaSQLServeru);

            return retVal;
        }

        //prevede string verze aplikace na datum
        public static DateTime datAppVersionFromString(string strAppVersion)
        {
            // Reads the first three dotted parts of a version string as year, month and day and
            // returns that date. A fourth part is ignored. It returns DateTime.MinValue when the
            // string is empty, a part is missing or not a number, the year does not exceed the
            // cut-off in the condition below, or the numbers form no valid date.
            DateTime datRetVal = DateTime.MinValue;
            
            int intRok = 0;
            int intMesic = 0;
            int intDen = 0;

            if (string.IsNullOrEmpty(strAppVersion))
            {
                return datRetVal;
            }

            string[] strVerse;

            try
            {
                strVerse = strAppVersion.Split('.');
            }
            catch
            {
                return datRetVal;
            }

            try
            {
                intRok = Convert.ToInt16(strVerse[0]);
                intMesic = Convert.ToInt16(strVerse[1]);
                intDen = Convert.ToInt16(strVerse[2]);
            }
            catch
            {
                // All three reset to 0, so the year check below fails and MinValue is returned.
                intRok = 0;
                intMesic = 0;
                intDen = 0;
            }

            if (intRok > 2014)
            {
                try
                {
                    // A month part of 13 or a day of 31 in a 30-day month passes parsing but makes
                    // the DateTime constructor throw, which ends in MinValue.
                    datRetVal = new DateTime(intRok, intMesic, intDen);
                }
                catch
                {
                    datRetVal = DateTime.MinValue;
                }
            }

            return datRetVal;
        }

        // zkontroluje verzi struktury dat VěškeréAktuální struktry na SQL Serveru
        public static bool JeAktualniStrukturaCfgDatNaSQL()
        {
            // Checks the configuration database's structure version, taken from the row with the
            // latest UpdateDne, against the running assembly. It returns true when that version is
            // equal or newer, and false when it is older. A newer structure still returns true but
            // first shows a blocking warning. With no rows, it records the app version as current
            // and returns true, so a fresh database counts as up to date. A row whose VerzeDat is
            // NULL packs to 0 and reports the structure as outdated.
            bool retVal = false;

            string strAktualniVerzeAPP;
            int intAktualniVerzeAPP;

            string strCfgDatNaSQLServeru = string.Empty;
            int intCfgDatNaSQLServeru = 0;

            strAktualniVerzeAPP = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Same packing as the stored value, so the two numbers are directly comparable.
            intAktualniVerzeAPP = intAppVersionFromString(strAktualniVerzeAPP);

            string strSQLScript = "SELECT TOP 1 VerzeDat FROM [dbGalsanixCfgDB]tblVerzeDat ORDER BY UpdateDne DESC";
            // The [dbGalsanixCfgDB] token is replaced by ClassGlobalniPromenne.strCfgDB, so that
            // value supplies whatever is written directly before tblVerzeDat.
            strSQLScript = strSQLScript.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strCfgDB);
            
            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringCfgDB);
            SqlDataReader reader1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScript, lstParametryDotazu, false);

            if (reader1.HasRows)
            {
                reader1.Read();
                
                if (reader1["VerzeDat"] != DBNull.Value)
                {
                    strCfgDatNaSQLServeru = Convert.ToString(reader1["VerzeDat"]);
                }

                intCfgDatNaSQLServeru = intAppVersionFromString(strCfgDatNaSQLServeru);

                if (intCfgDatNaSQLServeru >= intAktualniVerzeAPP)
                {
                    if (intCfgDatNaSQLServeru > intAktualniVerzeAPP)
                    {
                        string strMsgBoxPopisChyby = "Data na SQL Serveru mají novější strukturu než aktuálně spuštěná verze docházkového systému. Doporučujeme provést update aplikace, jelikož program nemusí pracovat správně.";
                        // MessageBox.Show blocks until the user confirms, while reader1 still
                        // holds its connection.
                        MessageBox.Show(strMsgBoxPopisChyby, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Equal and newer structures both count as current; only an older one leaves
                    // retVal false.
                    retVal = true;
                }
            }
            else
            {
                // Runs while reader1 is still open. ZapisAktualniVerziDatDoCfgDB works from a
                // connection string, not conn1, and stores UpdateOK as true.
                ZapisAktualniVerziDatDoCfgDB(strAktualniVerzeAPP, true);
                retVal = true;
            }
            
            reader1.Close();
            conn1.Close();

            return retVal;
        }

        //zjistí, zda firemní databáze obsahuje tabulku tblDatabaze
        public static bool CheckIf2DB()
        {
            // Reports whether the company database holds a table named tblDatabaze.
            // INFORMATION_SCHEMA.TABLES lists tables and views of every schema, so the method
            // requires a count of exactly one; two same-named objects in different schemas give
            // false.
            bool _bRetVal = false;

            int intPocetTabulek = 0;

            string strSQLScript = "SELECT COUNT(*) AS CountOfTblDatabaze FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'tblDatabaze'";

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn1.Open();

            using (SqlCommand cmdSQL = new SqlCommand(strSQLScript, conn1))
            {
                // COUNT(*) comes back as a boxed int and is never NULL, so the direct cast holds.
                intPocetTabulek = (int)cmdSQL.ExecuteScalar();
            }

            conn1.Close();

            if (intPocetTabulek == 1)
            {
                _bRetVal = true;
            }

            return _bRetVal;
        }

        //zkontroluje verzi struktury dat všech firemních databází na SQL Serveru
        public static bool JeAktualniStrukturaFiremnichDatNaSQL()
        {
            // Company-database counterpart of JeAktualniStrukturaCfgDatNaSQL. It makes the same
            // comparison and handles an empty table through ZapisAktualniVerziDatDoDBFirmy, but a
            // newer structure returns true silently, without a warning.
            bool retVal = false;

            string strAktualniVerzeAPP;
            int intAktualniVerzeAPP;

            string strCfgDatNaSQLServeru = string.Empty;
            int intCfgDatNaSQLServeru = 0;


            strAktualniVerzeAPP = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            intAktualniVerzeAPP = intAppVersionFromString(strAktualniVerzeAPP);

            // Picks the latest UpdateDne, not the highest version as
            // strAktualniStrukturaFiremnichDat does, so the two can disagree after a lower version
            // is written later.
            string strSQLScript = "SELECT TOP 1 VerzeDat FROM tblVerzeDat ORDER BY UpdateDne DESC";

            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader reader1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScript, lstParametryDotazu, false);

            if (reader1.HasRows)
            {
                reader1.Read();

                if (reader1["VerzeDat"] != DBNull.Value)
                {
                    strCfgDatNaSQLServeru = Convert.ToString(reader1["VerzeDat"]);
                }

                intCfgDatNaSQLServeru = intAppVersionFromString(strCfgDatNaSQLServeru);

                // An empty or NULL stored version packs to 0 and fails this test against any real
                // app version.
                if (intCfgDatNaSQLServeru >= intAktualniVerzeAPP)
                {
                    retVal = true;
                }
            }
            else
            {
                // Runs while reader1 is open; the insert gets the company connection string, not
                // conn1.
                ZapisAktualniVerziDatDoDBFirmy(strAktualniVerzeAPP, true);
                retVal = true;
            }

            reader1.Close();
            conn1.Close();

            return retVal;
        }

        //zapíše do databáze aplikační konfigurace GalsanixCfgDB aktuální verzi datových struktur
        public static bool ZapisAktualniVerziDatDoCfgDB(string strVerzeDat, bool bolVysledekUpdatu)
        {
            // Appends one row to the configuration database's tblVerzeDat with the given version,
            // this machine's name and the success flag. It returns what
            // ClassSpolecneMetody.ExecuteNonQuery2 reports. UpdateDne is not supplied, so its
            // value comes from the table definition. This class only ever adds rows to
            // tblVerzeDat, and the readers pick the current one by UpdateDne or by version.
            bool _bRetVal = false;

            string strSQLScript = string.Empty;
            string strSQLValues = string.Empty;
            string strStanice = System.Environment.MachineName;

            strSQLScript = "INSERT INTO tblVerzeDat (VerzeDat, Stanice, UpdateOK) ";

            // Each placeholder is appended with a trailing ", " and the last two characters are
            // then cut: "@VerzeDat, @Stanice, @UpdateOK, " becomes "@VerzeDat, @Stanice, @UpdateOK
            // " and then "VALUES (@VerzeDat, @Stanice, @UpdateOK )".
            strSQLValues += "@VerzeDat, ";
            strSQLValues += "@Stanice, ";
            strSQLValues += "@UpdateOK, ";

            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            strSQLScript += strSQLValues;

            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();
            // Placeholder names match the VALUES list, so the dictionary keys must keep their
            // leading @.
            lstParametryDotazu.Add("@VerzeDat", strVerzeDat);
            lstParametryDotazu.Add("@Stanice", strStanice);
            lstParametryDotazu.Add("@UpdateOK", bolVysledekUpdatu);

            if (ClassSpolecneMetody.ExecuteNonQuery2(ClassGlobalniPromenne.gstrConnectionStringCfgDB, strSQLScript, lstParametryDotazu, false))
            {
                _bRetVal = true;
            }

            return _bRetVal;
        }

        //zapíše do databáze firmy aktuální verzi datových struktur
        public static bool ZapisAktualniVerziDatDoDBFirmy(string strVerzeDat, bool bolVysledekUpdatu)
        {
            // Same insert as ZapisAktualniVerziDatDoCfgDB, sent to the company database through
            // gstrConnectionString.
            bool _bRetVal = false;

            string strSQLScript = string.Empty;
            string strSQLValues = string.Empty;
            string strStanice = System.Environment.MachineName;

            SqlConnection _conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            _conn.Open();

            strSQLScript = "INSERT INTO tblVerzeDat (VerzeDat, Stanice, UpdateOK) ";

            strSQLValues += "@VerzeDat, ";
            strSQLValues += "@Stanice, ";
            strSQLValues += "@UpdateOK, ";

            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            strSQLScript += strSQLValues;

            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();
            lstParametryDotazu.Add("@VerzeDat", strVerzeDat);
            lstParametryDotazu.Add("@Stanice", strStanice);
            lstParametryDotazu.Add("@UpdateOK", bolVysledekUpdatu);

            // The insert is handed the connection string, so ExecuteNonQuery2 runs it on its own
            // connection.
            if (ClassSpolecneMetody.ExecuteNonQuery2(ClassGlobalniPromenne.gstrConnectionString, strSQLScript, lstParametryDotazu, false))
            {
                _bRetVal = true;
            }

            return _bRetVal;
        }

        //provede update cfgDB 2020.6.24.1

        public static bool UpdateCfg_2020062401(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Configuration migration whose only real step replaces Updater.exe with a shipped
            // Updater.bin through UpdateUpdateru. It returns true exactly when that replacement
            // succeeded. The version parameters appear only in the log header.
            bool bolSqlLogUpdateSuccess = true;

            bool bolVysledekSQLScriptu = false;
            string strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace konfigurační databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            strOKVysledek = "Aplikace updater.exe byla úspěšně aktualizována";
            strErrVysledek = "Nepodařilo se zaktualizovat aplikaci updater.exe";
            // UpdateUpdateru also returns false when Updater.bin is absent, so a second run of
            // this step reports failure after the first one moved the file.
            bolVysledekSQLScriptu = ClassUpdateAplikace.UpdateUpdateru();
            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu(strErrVysledek);
                bolSqlLogUpdateSuccess = false;
            }
            else
            {
                LogPrubehuUpdatu(strOKVysledek);
            }

            // The result reaches the grid as well as the log; a failure therefore also sets
            // ClassGlobalniPromenne.bolPriUpdatuDosloKChybe.
            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            strOKVysledek = "Licence byla úspěšně aktualizována";
            strErrVysledek = "Nepodařilo se zaktualizovat licenci";

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            if (bolSqlLogUpdateSuccess)
            {
                bolVysledekSQLScriptu = true;
            }

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            return bolVysledekSQLScriptu;
        }

        //provede update cfgDB 2020.12.16.1

        public static bool UpdateCfg_2020121601(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Configuration-database migration. It recreates the foreign key from
            // tblPravaUzivatelu.PravoID to tblPrava_SeznamPrav with ON UPDATE and ON DELETE
            // CASCADE, adds right 12, and grants it to every user holding right 1 with Opravneni
            // 1. Steps run even after one fails, and the method returns false if any of the four
            // failed.
            bool bolSqlLogUpdateSuccess = true;

            bool bolVysledekSQLScriptu = false;
            string strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace konfigurační databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            // The constraint is dropped first because ADD CONSTRAINT fails when the name already
            // exists. The script keeps SQL Server's GO batch separator, and
            // ClassSpolecneMetody.ExecuteSQLScript receives it as written.
            strSQLScript = "ALTER TABLE [tblPravaUzivatelu] DROP CONSTRAINT [FK_tblPrava_SeznamPrav_tblPrava] GO ";
            strOKVysledek = "V tabulce tblPravaUzivatelu byl odstraněn constraint FK_tblPrava_SeznamPrav_tblPrava";
            strErrVysledek = "Chyba při odstraňování constraitu FK_tblPrava_SeznamPrav_tblPrava v tblPravaUzivatelu";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringCfgDB, strSQLScript), strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            // WITH CHECK validates existing rows, so the add fails if any
            // tblPravaUzivatelu.PravoID has no matching row in tblPrava_SeznamPrav. With the
            // cascade in place, deleting a right in tblPrava_SeznamPrav also deletes the users'
            // grants of it.
            strSQLScript = "ALTER TABLE [dbo].[tblPravaUzivatelu]  WITH CHECK ADD  CONSTRAINT [FK_tblPrava_SeznamPrav_tblPrava] FOREIGN KEY([PravoID]) REFERENCES [dbo].[tblPrava_SeznamPrav] ([PravoID]) ON UPDATE CASCADE ON DELETE CASCADE GO ";
            strOKVysledek = "V tabulce tblPravaUzivatelu byl vytvořen constraint FK_tblPrava_SeznamPrav_tblPrava";
            strErrVysledek = "Chyba při vytváření constraitu FK_tblPrava_SeznamPrav_tblPrava v tblPravaUzivatelu";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringCfgDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // Right 12 is inserted before any grant of it, because the foreign key just created
            // would reject grants of a right that does not exist yet.
            strSQLScript = "INSERT INTO [dbo].[tblPrava_SeznamPrav] ([PravoID],[SkupinaID],[PravoPopis],[PoradiVeSkupine]) VALUES ('12','1','Zobrazení absencí','4') GO ";
            strOKVysledek = "V tabulce tblPrava_SeznamPrav bylo přidáno oprávnění Zobrazení absencí";
            strErrVysledek = "Nepodařilo se vložit oprávnění Zobrazení absencí do tblPrava_SeznamPrav";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringCfgDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // Copies grants row by row. Each tblPravaUzivatelu row with PravoID 1 and Opravneni 1
            // yields a new row with PravoID 12 and the same DatabazeID, UzivatelID and Opravneni.
            // A user holding right 1 in two databases therefore gets right 12 twice, once per
            // DatabazeID. Nothing in the statement skips copies made by an earlier run.
            strSQLScript = "INSERT INTO tblPravaUzivatelu(DatabazeID, PravoID, UzivatelID, Opravneni) SELECT DatabazeID, 12, UzivatelID, Opravneni FROM tblPravaUzivatelu WHERE(PravoID = 1 AND Opravneni = 1) GO ";
            strOKVysledek = "V tabulce tblPrava_SeznamPrav bylo přidáno oprávnění Zobrazení absencí uživatelům s PravoID = 1";
            strErrVysledek = "Nepodařilo se vložit oprávnění Zobrazení absencí do tblPrava_SeznamPrav uživatelům s PravoID = 1";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringCfgDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            
            if (bolSqlLogUpdateSuccess)
            {
                bolVysledekSQLScriptu = true;
            }

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // bolSqlLogUpdateSuccess is cleared by any failed step, so it, not the result of the
            // last statement, decides the return.
            return bolSqlLogUpdateSuccess;
        }

        //provede update 2018.10.29.1

        public static bool Update_2018102901(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company data migration through gstrConnectionStringDataDB. It renames and inverts
            // one user setting, widens tblUzivatelskaNastaveni.Pole and creates two scalar
            // functions that compose employee names. Every step is logged and shown in the grid,
            // and the method returns false if any step failed.
            bool bolSqlLogUpdateSuccess = true;

            bool bolVysledekSQLScriptu;
            string strSQLScript;

            string strOKVysledek;
            string strErrVysledek;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            // The rename must come before the inversion, because the next statement selects rows
            // by the new name.
            strSQLScript = "UPDATE [tblUzivatelskaNastaveni]  SET [Pole] = 'ZobrazovatSouhrnCasuDesitkove' WHERE [Pole] = 'ZobrazovatSouhrnCasuJakoCas' GO ";
            strOKVysledek = "V tabulce tblUzivatelskaNastaveni byla aktualizována hodnota ZobrazovatSouhrnCasuDesitkove";
            strErrVysledek = "Chyba při aktualizaci pole ZobrazovatSouhrnCasuJakoCas v tabulce tblUzivatelskaNastaveni";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // 1 ^ bolValue is bitwise XOR with 1, so 1 becomes 0 and 0 becomes 1, while NULL stays
            // NULL. Running the step twice would flip the values back.
            strSQLScript = "UPDATE [tblUzivatelskaNastaveni] SET [bolValue] = 1 ^ [bolValue] WHERE [Pole] = 'ZobrazovatSouhrnCasuDesitkove' GO ";
            strOKVysledek = "V tabulce tblUzivatelskaNastaveni byla aktualizováno nastavení ZobrazovatSouhrnCasuDesitkove";
            strErrVysledek = "Chyba při aktualizaci nastavení uživatelského nastavení ZobrazovatSouhrnCasuDesitkove";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // ALTER COLUMN redefines nullability together with the type, so NOT NULL is restated
            // to keep the column mandatory.
            strSQLScript = "ALTER TABLE [tblUzivatelskaNastaveni] ALTER COLUMN [Pole] nvarchar(100) NOT NULL GO ";
            strOKVysledek = "Změna struktury tblUzivatelskaNastaveni proběhla v pořádku";
            strErrVysledek = "Chyba při změně struktury tblUzivatelskaNastaveni";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // Looks up one employee by ZamestnanecID and returns fnSestavJmenoZamestnance of that
            // row's titles and names in the requested format. For an unknown ID, the variable is
            // never assigned and the function returns NULL.
            strSQLScript = "SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnJmenoZamestnanceFromZamestnanecID] (@ZamestnanecID int,@TypZobrazeni int) \r\n" +
                "RETURNS varchar(206) \r\n" +
                "AS \r\n" +
                "BEGIN \r\n" +
                "DECLARE @JmenoZamestnance varchar(206) \r\n" +
                "SELECT @JmenoZamestnance = dbo.fnSestavJmenoZamestnance(TitulPred, Jmeno, Prijmeni, TitulZa, @TypZobrazeni) \r\n" +
                "FROM tblZamestnanci \r\n" +
                "WHERE(ZamestnanecID = @ZamestnanecID) \r\n" +
                "RETURN @JmenoZamestnance \r\n" +
                "END ";
            strOKVysledek = "Vytvořena skalární funkce fnJmenoZamestnanceFromZamestnanecID";
            strErrVysledek = "Chyba při vytváření skalární funkce fnJmenoZamestnanceFromZamestnanecID";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // Builds a display name from titles and names. NULL inputs become ''. Formats 0 and 1
            // give surname then first name, and format 2 gives first name then surname. Formats 3
            // and 4 put the leading title in front and append ", " plus the trailing title.
            // Formats 5 and 6 append both titles after the names, each after ", ". For example,
            // format 3 with 'T1', 'J', 'P', 'T2' returns 'T1 P J, T2'. @SestaveneJmeno is
            // char(206) and so blank-padded, which LTRIM(RTRIM()) removes. Any other format
            // returns the unassigned variable, i.e. NULL.
            strSQLScript = "SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnSestavJmenoZamestnance] \r\n" +
                "( \r\n" +
                "@TitulPred varchar(50), \r\n" +
                "@Jmeno varchar(50), \r\n" +
                "@Prijmeni varchar(50), \r\n" +
                "@TitulZa varchar(50), \r\n" +
                "@Format int ) \r\n" +
                "RETURNS varchar(270) AS \r\n" +
                " \r\n" +
                " \r\n" +
                "BEGIN \r\n" +
                " \r\n" +
                "DECLARE @SestaveneJmeno char(206) \r\n" +
                "DECLARE @Oddelovac char(2) \r\n" +
                " \r\n" +
                "IF (@TitulPred IS NULL) \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @TitulPred = ''\t \r\n" +
                "\tEND \r\n" +
                "IF (@Jmeno IS NULL) \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @Jmeno = ''\t \r\n" +
                "\tEND \r\n" +
                "IF (@Prijmeni IS NULL) \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @Prijmeni = ''\t \r\n" +
                "\tEND \r\n" +
                "IF (@TitulZa IS NULL) \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @TitulZa = ''\t \r\n" +
                "\tEND \r\n" +
                " \r\n" +
                "IF @Format = 0 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @SestaveneJmeno = @Prijmeni + N' ' + @Jmeno \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                "IF @Format = 1 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @SestaveneJmeno = @Prijmeni + N' ' + @Jmeno \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                "IF @Format = 2 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tSET @SestaveneJmeno =@Jmeno + N' ' + @Prijmeni \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                "IF @Format = 3 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tIF @TitulZa != '' \r\n" +
                "\t\t\tBEGIN \r\n" +
                "\t\t\t\tSET @TitulZa = ', ' + @TitulZa \r\n" +
                "\t\t\tEND \r\n" +
                "\t\tSET @SestaveneJmeno = @TitulPred + ' ' + LTRIM(RTRIM(@Prijmeni + N' ' + @Jmeno)) + @TitulZa \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                "IF @Format = 4 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tIF @TitulZa != '' \r\n" +
                "\t\t\tBEGIN \r\n" +
                "\t\t\t\tSET @TitulZa = ', ' + @TitulZa \r\n" +
                "\t\t\tEND \r\n" +
                "\t\tSET @SestaveneJmeno = @TitulPred + ' ' + LTRIM(RTRIM(@Jmeno + N' ' + @Prijmeni)) + @TitulZa \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                "IF @Format = 5 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tIF @TitulPred != '' \r\n" +
                "\t\t\tBEGIN \r\n" +
                "\t\t\t\tSET @TitulPred = ', ' + @TitulPred \r\n" +
                "\t\t\tEND \r\n" +
                "\t\tIF @TitulZa != '' \r\n" +
                "\t\t\tBEGIN \r\n" +
                "\t\t\t\tSET @TitulZa = ', ' + @TitulZa \r\n" +
                "\t\t\tEND \r\n" +
                "\t\tSET @SestaveneJmeno = LTRIM(RTRIM(@Prijmeni + N' ' + @Jmeno)) + @TitulPred + @TitulZa \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                "IF @Format = 6 \r\n" +
                "\tBEGIN \r\n" +
                "\t\tIF @TitulPred != '' \r\n" +
                "\t\t\tBEGIN \r\n" +
                "\t\t\t\tSET @TitulPred = ', ' + @TitulPred \r\n" +
                "\t\t\tEND \r\n" +
                "\t\tIF @TitulZa != '' \r\n" +
                "\t\t\tBEGIN \r\n" +
                "\t\t\t\tSET @TitulZa = ', ' + @TitulZa \r\n" +
                "\t\t\tEND \r\n" +
                "\t\tSET @SestaveneJmeno = LTRIM(RTRIM(@Jmeno + N' ' + @Prijmeni)) + @TitulPred + @TitulZa \r\n" +
                "\t\tRETURN LTRIM(RTRIM(@SestaveneJmeno)) \r\n" +
                "\tEND \r\n" +
                " \r\n" +
                "RETURN @SestaveneJmeno \r\n" +
                "END";
            // A failure to create either function is counted separately; the code does not make
            // the first function depend on the second one's step succeeding.
            strOKVysledek = "Vytvořena skalární funkce fnSestavJmenoZamestnance";
            strErrVysledek = "Chyba při vytváření skalární funkce fnSestavJmenoZamestnance";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }



            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            // Steps are not rolled back on failure, so a partly failed run leaves the earlier
            // changes in place.
            return bolSqlLogUpdateSuccess;
        }

        //provede update 2019.04.30.1
        public static bool Update_2019043001(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration adding bulk-insert tracking, automatic-break settings and a table
            // of automatic breaks. Unlike the neighbouring migrations, its steps go only to the
            // log and never reach the grid through VysledekSQLDoDGV. They therefore do not set
            // ClassGlobalniPromenne.bolPriUpdatuDosloKChybe, and a failure shows only in the
            // return value.
            bool bolVysledekSQLScriptu = true;
            string strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            //Vytvoreni tabulky tblHromadneVlozeniDat
            strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "SET ANSI_PADDING ON " +
                "GO " +
                "CREATE TABLE [dbo].[tblHromadneVlozeniDat](" +
                "[HromadneVlozeniID] [int] IDENTITY(1,1) NOT NULL," +
                "[DatumCasVlozeni] [datetime] NOT NULL," +
                "[VytvorilUzivatelID] [int] NOT NULL," +
                "CONSTRAINT [PK_tblHromadneVlozeniDat] PRIMARY KEY CLUSTERED" +
                "(" +
                "[HromadneVlozeniID] ASC" +
                ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
                ") ON [PRIMARY] " +
                "GO " +
                "SET ANSI_PADDING OFF " +
                "GO " +
                "ALTER TABLE [dbo].[tblHromadneVlozeniDat] ADD  CONSTRAINT [DF_tblHromadneVlozeniDat_DatumCasVlozeni]  DEFAULT (getdate()) FOR [DatumCasVlozeni] " +
                "GO ";

            // The script above creates the batch table with an IDENTITY key and a getdate()
            // default for DatumCasVlozeni, so an insert needs only VytvorilUzivatelID.
            strOKVysledek = "Byla vytvořena tabulka tblHromadneVlozeniDat";
            strErrVysledek = "Chyba při vytváření tabulky tblHromadneVlozeniDat";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //Pridani pole HromadneVlozeniID do tblPrichodyOdchody
            strSQLScript = "ALTER TABLE" +
                "[dbo].[tblPrichodyOdchody] ADD [HromadneVlozeniID] [int] NULL " +
                "GO ";
            // HromadneVlozeniID is nullable, so existing and individually entered rows in
            // tblPrichodyOdchody need no batch.
            strOKVysledek = "Bylo přidáno pole HromadneVlozeniID do tblPrichodyOdchody";
            strErrVysledek = "Chyba při při vytváření pole HromadneVlozeniID v tblPrichodyOdchody";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //Pridani constraint
            strSQLScript = "ALTER TABLE" +
                "[dbo].[tblPrichodyOdchody] WITH NOCHECK ADD CONSTRAINT" +
                "[FK_tblPrichodyOdchody_tblHromadneVlozeniDat] FOREIGN KEY([HromadneVlozeniID]) " +
                "REFERENCES[dbo].[tblHromadneVlozeniDat] ([HromadneVlozeniID]) ON DELETE CASCADE NOT FOR REPLICATION " +
                "GO ";

            // WITH NOCHECK skips validating existing rows. ON DELETE CASCADE makes deleting a
            // batch in tblHromadneVlozeniDat delete every tblPrichodyOdchody row linked to it.
            // This step depends on the previous two, because the column and the referenced table
            // must already exist.
            strOKVysledek = "Byl vytvořen FK_tblPrichodyOdchody_tblHromadneVlozeniDat";
            strErrVysledek = "Chyba při při vytváření FK_tblPrichodyOdchody_tblHromadneVlozeniDat";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //zmena struktury tabulky tblZamestnanci
            strSQLScript = "ALTER TABLE [tblZamestnanci] ADD [AutomatickePrestavky] [bit] NULL " +
                "GO " +
                "ALTER TABLE [tblZamestnanci] ADD [ZpusobVkladaniPrestavky] [int] NULL " +
                "GO " +
                "ALTER TABLE [tblZamestnanci] ADD [Prestavka_TypPrichoduOdchoduID] [int] NULL " +
                "GO " +
                "ALTER TABLE [tblZamestnanci] ADD [PrestavkaOdXZa] [time](0) NULL " +
                "GO " +
                "ALTER TABLE [tblZamestnanci] ADD [DelkaPrestavky] [time](0) NULL " +
                "GO ";

            // All five break columns are nullable, so existing employees are left without values.
            strOKVysledek = "Změna struktury tblZamestnanci proběhla v pořádku";
            strErrVysledek = "Chyba při změně struktury tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //zmena struktury tabulky tblPrichodyOdchodyTypy
            strSQLScript = "ALTER TABLE [tblPrichodyOdchodyTypy] ADD [AutomatickePrestavky] [bit] NULL " +
                "GO " +
                "UPDATE [tblPrichodyOdchodyTypy] SET [AutomatickePrestavky] = 0 " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [TypPrichoduOdchodu] [nvarchar](59) NOT NULL " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [Prichod] [bit] NOT NULL " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [Odchod] [bit] NOT NULL " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [Priorita] [bit] NOT NULL " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [ZapocitavatDoPracovniDoby] [bit] NOT NULL " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [ZapocitavatDoPrestavek] [bit] NOT NULL " +
                "GO " +
                "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [AutomatickePrestavky] [bit] NOT NULL " +
                "GO ";

            // The new flag is added nullable, set to 0 for every row and only then made NOT NULL,
            // because changing a column to NOT NULL fails while any NULL remains. The other flags
            // are also tightened to NOT NULL, which fails if one of them still holds NULL.
            strOKVysledek = "Změna struktury tblPrichodyOdchodyTypy proběhla v pořádku";
            strErrVysledek = "Chyba při změně struktury tblPrichodyOdchodyTypy";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //vytvoreni nove tabulky
            strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "SET ANSI_PADDING ON " +
                "GO " +
                "CREATE TABLE [dbo].[tblPrichodyOdchodyAutomatickePrestavky](" +
                "[AutoPrestavkaID] [int] IDENTITY(1,1) NOT NULL," +
                "[ZamestnanecID] [int] NOT NULL," +
                "[Datum] [date] NOT NULL," +
                " CONSTRAINT [PK_tblPrichodyOdchodyAutomatickePrestavky] PRIMARY KEY CLUSTERED " +
                "(" +
                "\t[AutoPrestavkaID] ASC" +
                ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
                ") ON [PRIMARY] " +
                "GO " +
                "SET ANSI_PADDING OFF " +
                "GO ";

            // The table holds one identity-keyed row per employee and date, with no unique index
            // preventing duplicates.
            strOKVysledek = "Byla vytvořena tabulka tblPrichodyOdchodyAutomatickePrestavky";
            strErrVysledek = "Chyba při vytváření tabulky tblPrichodyOdchodyAutomatickePrestavky";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //Doplneni tblPrichodyOdchodyZdrojeUdalosti
            strSQLScript = "INSERT INTO [dbo].[tblPrichodyOdchodyZdrojeUdalosti] (ZdrojUdalostiPrichoduOdchodu) VALUES ('Vloženo automaticky programem') GO";
            strOKVysledek = "Tabulka tblPrichodyOdchodyZdrojeUdalosti doplněna o hodnotu 'Vloženo automaticky programem'";
            strErrVysledek = "Chyba při doplnění tabulky tblPrichodyOdchodyZdrojeUdalosti";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            // bolVysledekSQLScriptu starts true and is only ever cleared, so it reports whether
            // all steps succeeded.
            return bolVysledekSQLScriptu;
        }

        //provede update 2020.6.24.1
        public static bool Update_2020062401(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration that reworks absence types and vacation data. tblAbsenceDruhy gets
            // a BK column and a fresh IDENTITY key, a Sick days type is added, tblZamestnanci
            // gains vacation columns, tblAbsence gains VcetneDnuVolna, and the absence print
            // tables are restructured. Like the previous migration, it only logs its steps and
            // does not call VysledekSQLDoDGV.
            bool bolVysledekSQLScriptu = true;
            string strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);
            //zmena struktury tabulky tblAbsenceDruhy
            strSQLScript = "ALTER TABLE [dbo].tblAbsenceDruhy ADD [BK] [smallint] NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsence] " +
                "DROP CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsenceDruhy] " +
                "DROP CONSTRAINT [PK_tblAbsenceDruhy] " +
                "WITH ( ONLINE = OFF ) " +
                "GO " +
                "ALTER TABLE [dbo].tblAbsenceDruhy DROP COLUMN DruhAbsenceID " +
                "GO " +
                "ALTER TABLE [dbo].tblAbsenceDruhy ADD [DruhAbsenceID] [int] IDENTITY(1,1) NOT NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsenceDruhy] ADD  CONSTRAINT [PK_tblAbsenceDruhy] PRIMARY KEY CLUSTERED " +
                "(" +
                "[DruhAbsenceID] ASC" +
                ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsence]  WITH CHECK ADD  CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] FOREIGN KEY([DruhAbsenceID]) " +
                "REFERENCES [dbo].[tblAbsenceDruhy] ([DruhAbsenceID]) " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsence] CHECK CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] " +
                "GO " +
                "CREATE UNIQUE NONCLUSTERED INDEX [IX_tblAbsenceDruhy_DruhAbsence] ON [dbo].[tblAbsenceDruhy] " +
                "([DruhAbsence] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] " +
                "GO " +
                "CREATE UNIQUE NONCLUSTERED INDEX [IX_tblAbsenceDruhy_Zkratka] ON [dbo].[tblAbsenceDruhy] " +
                "([Zkratka] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] " +
                "GO ";
            // The script above drops the foreign key from tblAbsence and the primary key before
            // dropping DruhAbsenceID, because SQL Server refuses to drop a column that a
            // constraint depends on. Re-adding the column as IDENTITY(1,1) numbers the existing
            // rows afresh. The foreign key is then re-created WITH CHECK, so it succeeds only if
            // every DruhAbsenceID stored in tblAbsence matches one of the new numbers. The two
            // unique indexes forbid duplicate names and abbreviations.
            strOKVysledek = "Bylo nastaveno IDENTITY v tblAbsenceDruhy";
            strErrVysledek = "Chyba při vytváření IDENTITY v tblAbsenceDruhy";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //přidání Sick days
            strSQLScript = "UPDATE [dbo].[tblAbsenceDruhy] " +
                "SET [BK] = '1' " +
                "WHERE [DruhAbsenceID] = 1 " +
                "GO " +
                "INSERT INTO [dbo].[tblAbsenceDruhy] " +
                "([DruhAbsence],[Zkratka],[TypDilciAbsence],[Poradi],[BK]) " +
                "VALUES " +
                "('Sick days', 'SD', '0', '9', '2') " +
                "GO";
            // Runs after the IDENTITY rebuild, so DruhAbsenceID 1 is the row numbered first by it,
            // and the new row gets its ID from the identity. Because of the unique indexes, a
            // second run fails on the duplicate name and abbreviation.
            strOKVysledek = "Byla přidána absence Sick days do tblAbsenceDruhy";
            strErrVysledek = "Chyba při vkládání absence Sick days do tblAbsenceDruhy";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //přidání polí pro dovolenou
            strSQLScript = "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaRocniNarok] [float] NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaStara] [float] NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaDodatkova] [float] NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaKraceni] [float] NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblZamestnanci] ADD [SickDays] [float] NULL " +
                "GO";
            // The vacation columns are nullable floats; PrevodDovolene2021NaHodiny later reads
            // NULL in them as 0.
            strOKVysledek = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci";
            strErrVysledek = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //pridani pole VcetneDnuVolna do tblAbsence
            strSQLScript = "ALTER TABLE [dbo].[tblAbsence] " +
                "ADD [VcetneDnuVolna] [bit] NULL " +
                "GO " +
                "UPDATE [dbo].[tblAbsence] " +
                "SET [VcetneDnuVolna] = 0 " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsence]  " +
                "ALTER COLUMN [VcetneDnuVolna] [bit] NOT NULL " +
                "GO";

            // Adds the column nullable, fills it with 0 and then switches it to NOT NULL; the last
            // ALTER fails while any NULL remains, so the three statements must run in this order.
            strOKVysledek = "Bylo přidáno pole VcetneDnuVolna v tblAbsence";
            strErrVysledek = "Chyba při vytváření pole VcetneDnuVolna v tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //zmena tblTiskDochazkaSouhrnSoucty - odstranění polí absencí
            strSQLScript = "ALTER TABLE [dbo].[tblTiskDochazkaSouhrnSoucty] " +
                "DROP COLUMN [Dovolena], [Nemoc], [PlaceneVolno], [NeplaceneVolno], [NeomluvenaAbsence], [VojenskeCviceni], [MaterskaDovolena], [Osetrovne] " +
                "GO";

            // Drops the fixed per-absence columns from the print summary; the next step creates
            // tblTiskDochazkaSouhrnAbsence with absence amounts keyed by UzivatelID, ZamestnanecID
            // and DruhAbsenceID instead.
            strOKVysledek = "Byla odstraněna pole absencí v tblTiskDochazkaSouhrnSoucty";
            strErrVysledek = "Chyba při odstraňování polí absencí v tblTiskDochazkaSouhrnSoucty";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //vytvoreni tabulky tblTiskDochazkaSouhrnAbsence
            strSQLScript = "CREATE TABLE [dbo].[tblTiskDochazkaSouhrnAbsence](" +
                "[UzivatelID] [int] NOT NULL," +
                "[ZamestnanecID] [int] NULL," +
                "[DruhAbsenceID] [int] NULL," +
                "[AbsenceDny] [float] NULL," +
                "[AbsenceHod] [nvarchar](10) NULL" +
                ") ON [PRIMARY] " +
                "GO";

            // The new table has no primary key or foreign keys, so nothing stops duplicate rows
            // for the same user, employee and absence type.
            strOKVysledek = "Byla vytvořena tabulky tblTiskDochazkaSouhrnAbsence";
            strErrVysledek = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return bolVysledekSQLScriptu;
        }

        //provede update 2020.12.16.1
        public static bool Update_2020121601(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration. It adds the personal number column, switches the tblAbsence hour
            // columns to real, creates tblZamestnanciPrava and fills it from the holders of right
            // 3, then removes several rights from the configuration database. Steps go only to the
            // log. The return is false if any SQL step failed, while the result of
            // PrevodPravDoZamestnanciPrava is logged but not counted.
            bool bolVysledekSQLScriptu = true;
            string strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            // OsobniCislo is added nullable, so existing employees get NULL.
            strSQLScript = "ALTER TABLE [dbo].[tblZamestnanci] ADD [OsobniCislo] [nvarchar](50) NULL " +
                "GO";
            strOKVysledek = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci";
            strErrVysledek = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //změna struktury absencí
            strSQLScript = "ALTER TABLE [tblAbsence] DROP CONSTRAINT [DF_tblAbsence_PrvniDenAbsenceHod] GO ALTER TABLE [tblAbsence] DROP CONSTRAINT [DF_tblAbsence_PosledniDenAbsenceHod] GO ALTER TABLE [tblAbsence] ALTER COLUMN [PrvniDenAbsenceHod] [real] NOT NULL GO ALTER TABLE [tblAbsence] ALTER COLUMN [PosledniDenAbsenceHod] [real] NOT NULL GO ALTER TABLE [tblAbsence] ADD CONSTRAINT [DF_tblAbsence_PrvniDenAbsenceHod]  DEFAULT((0)) FOR[PrvniDenAbsenceHod] GO ALTER TABLE [tblAbsence] ADD CONSTRAINT [DF_tblAbsence_PosledniDenAbsenceHod]  DEFAULT((0)) FOR[PosledniDenAbsenceHod] GO ";
            strOKVysledek = "Změna struktury tblAbsence proběhla v pořádku";
            strErrVysledek = "Chyba při změně struktury tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //vytvoreni tabulky tblZamestnanciPrava
            strSQLScript = "SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [tblZamestnanciPrava]([ZamestnanecID] [int] NOT NULL,[UzivatelID] [int] NOT NULL,[Opravneni] [int] NOT NULL) ON [PRIMARY] GO ALTER TABLE [tblZamestnanciPrava] ADD  CONSTRAINT [DF_tblZamestnanciPrava_Opravneni]  DEFAULT ((0)) FOR [Opravneni] GO ALTER TABLE [tblZamestnanciPrava]  WITH CHECK ADD  CONSTRAINT [FK_tblZamestnanciPrava_tblZamestnanci] FOREIGN KEY([ZamestnanecID]) REFERENCES [dbo].[tblZamestnanci] ([ZamestnanecID]) ON DELETE CASCADE GO ALTER TABLE [tblZamestnanciPrava] CHECK CONSTRAINT [FK_tblZamestnanciPrava_tblZamestnanci] GO CREATE UNIQUE NONCLUSTERED INDEX [IX_tblZamestnanciPrava] ON [dbo].[tblZamestnanciPrava] ([ZamestnanecID] ASC, [UzivatelID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";
            strOKVysledek = "Byla vytvořena tabulka tblZamestnanciPrava";
            strErrVysledek = "Chyba při vytváření tabulky tblZamestnanciPrava";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }
            //nastavení práv do tblZamestnanciPrava
            strOKVysledek = "Byla nastavena práva uživatelů v tblZamestnanciPrava";
            strErrVysledek = "Nepodařilo se nastavit práva uživatelů v tblZamestnanciPrava";
            // The conversion needs the table just created, so if creation failed, its insert fails
            // too. It also returns false when there is nothing to insert. Its result only reaches
            // the log and leaves bolVysledekSQLScriptu untouched.
            ZalogujZpracovaniSQL(PrevodPravDoZamestnanciPrava(), strOKVysledek, strErrVysledek);


            //smazani statickych prav
            strSQLScript = "DELETE FROM [dbo].[tblPrava_SeznamPrav]  " +
                "WHERE ([PravoID]=3 OR [PravoID]=7 OR [PravoID]=9 OR [PravoID]=10) " +
                "GO ";
            // The delete above runs against the configuration database. Where the foreign key from
            // tblPravaUzivatelu to tblPrava_SeznamPrav carries ON DELETE CASCADE, as the
            // configuration migration above recreates it, this delete also removes the users'
            // grants of these rights. PrevodPravDoZamestnanciPrava must therefore read the holders
            // of right 3 before this step.
            strOKVysledek = "V tabulce tblPravaUzivatelu byla odstraněna oprávnění 3,7,9,10";
            strErrVysledek = "Chyba při odstraňovánní oprávnění 3,7,9,10 v tabulce tblPravaUzivatelu";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringCfgDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //ZamestnanecOsobniCislo do tblTiskDochazkaSouhrnSoucty
            strSQLScript = "ALTER TABLE [tblTiskDochazkaSouhrnSoucty] ADD [ZamestnanecOsobniCislo] [nvarchar](50) NULL GO";
            strOKVysledek = "Bylo přidáno pole ZamestnanecOsobniCislo do tblTiskDochazkaSouhrnSoucty";
            strErrVysledek = "Chyba při přidávání pole ZamestnanecOsobniCislo do tblTiskDochazkaSouhrnSoucty";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return bolVysledekSQLScriptu;
        }

        //provede update 2021.3.4.1
        public static bool Update_20210304(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration that adds two text columns and lets the absence hour columns hold
            // NULL. It turns stored 0 hours into NULL and converts vacation values in
            // tblZamestnanci from days to hours through PrevodDovolene2021NaHodiny. Steps go to
            // the log only. Any failure, including a failed update for a single employee, makes it
            // return false.
            bool bolVysledekSQLScriptu = true;
            string strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            //add pole poznamka v tblZamestnanci
            strSQLScript = "ALTER TABLE [dbo].[tblZamestnanci] ADD [Poznamka] [nvarchar](255) NULL " +
                "GO";
            strOKVysledek = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci";
            strErrVysledek = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //add pole Hodiny v tblTiskAbsence
            strSQLScript = "ALTER TABLE [dbo].[tblTiskAbsence] ADD [Hodiny] [nvarchar](50) NULL " +
                "GO";
            // Adds Hodiny to tblTiskAbsence as nullable text, so hours for printing are stored as
            // strings.
            strOKVysledek = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci";
            strErrVysledek = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //změna struktury tblAbsence
            strSQLScript = "ALTER TABLE [tblAbsence] ALTER COLUMN [PrvniDenAbsenceHod] [real] NULL " +
                "GO " +
                "ALTER TABLE [tblAbsence] ALTER COLUMN [PosledniDenAbsenceHod] [real] NULL " +
                "GO";
            // Only NOT NULL is dropped; the type stays real. This must precede the next step,
            // which writes NULL into the columns. The default constraints re-created in the
            // earlier migration stay bound, so new rows that omit the columns still get 0.
            strOKVysledek = "Bylo změneno pole PrvniDenAbsenceHod a PosledniDenAbsenceHod v tblAbsence";
            strErrVysledek = "Chyba při změneně pole PrvniDenAbsenceHod a PosledniDenAbsenceHod v tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //změna hodnot absencí
            strSQLScript = "UPDATE tblAbsence SET PrvniDenAbsenceHod = NULL WHERE PrvniDenAbsenceHod = 0 GO " +
                "UPDATE tblAbsence SET PosledniDenAbsenceHod = NULL WHERE PosledniDenAbsenceHod = 0 GO";
            // Each stored 0 becomes NULL, so after this step an existing row with 0 hours on a
            // first or last day no longer exists.
            strOKVysledek = "Byly změneny hodnoty PrvniDenAbsenceHod a PosledniDenAbsenceHod z 0 na NULL v tblAbsence";
            strErrVysledek = "Chyba při změneně hodnoty PrvniDenAbsenceHod a PosledniDenAbsenceHod z 0 na NULL v tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, strSQLScript), strOKVysledek, strErrVysledek))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolVysledekSQLScriptu = false;
            }

            //Převod dovolené ze dnů na hodiny
            strOKVysledek = "Dovolená ve dnech byla u všech zaměstnanců převedena na hodiny";
            strErrVysledek = "Chyba při převodu dovolené ze dnů na hodiny u minimálně jednoho zaměstnance";
            // PrevodDovolene2021NaHodiny logs every changed value itself, and this line marks
            // where those entries begin. The conversion is not idempotent: running this migration
            // again would multiply the hours by the daily load once more.
            LogPrubehuUpdatu("Převod dovolené ze dnů na hodiny v tblZamestnanci");
            if (!PrevodDovolene2021NaHodiny())
            {
                bolVysledekSQLScriptu = false;
            }
            
            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return bolVysledekSQLScriptu;
        }

        //provede update Update_2DBto1DB 2021.4.5.1
        public static bool Update_2DBto1DB(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration that moves the configuration tables into the data database. For
            // each table, it creates the table through gstrConnectionStringDataDB. Only if that
            // worked does it copy the rows with a cross-database INSERT ... SELECT through
            // gstrConnectionStringAllDB. It then renames one setting, creates a function that
            // reads the SQL Server backup directory, and calls ClassSpolecneMetody.UpdateConfigXML
            // with the data database name. Every step reaches the log and the grid, and the return
            // is false if any SQL step failed.
            bool _bVysledekSQLScriptu = true;
            string _strSQLScript = string.Empty;

            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);
            //nova tabulka tblAktivace
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE [dbo].[tblAktivace](" +
                "[NazevStanice][nvarchar](63) NOT NULL," +
                "[Hash] [char](32) NOT NULL," +
                "[TS_Aktivace] [datetime] NOT NULL," +
                "CONSTRAINT[PK_tblAktivace] PRIMARY KEY CLUSTERED " +
                "(" +
                "[Hash] ASC" +
                ") WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]" +
                ") ON[PRIMARY] " +
                "GO " +
                "ALTER TABLE [dbo].[tblAktivace] ADD CONSTRAINT [DF_tblAktivace_TS_Aktivace]  DEFAULT(getdate()) FOR [TS_Aktivace] " +
                "GO";
            strOKVysledek = "Byla vytvořena tabulka tblAktivace";
            strErrVysledek = "Chyba při vytváření tabulky tblAktivace";
            // A copy runs only after its create succeeded. If the table already exists, the create
            // fails and the copy is skipped, so a rerun does not duplicate these rows.
            bool bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);
            //kopirovani stavajicich dat do tblAktivace
            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                // [dbCfgDB] and [dbDataDB] are placeholders replaced with the database names from
                // ClassGlobalniPromenne, turning them into three-part names. SELECT * relies on
                // both tables having the same columns in the same order.
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblAktivace SELECT * FROM [dbCfgDB].dbo.tblAktivace " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblAktivace byla převeena";
                strErrVysledek = "Chyba při převodu dat tblAktivace";
                // The copy needs a connection that can see both databases, hence
                // gstrConnectionStringAllDB instead of the data-database connection used for the
                // create.
                bool _bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(_bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);
                if (!_bolVysledekSQLScriptu)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblFormulare
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblFormulare]([FormID][int] NULL,[SystemFrmName] [nvarchar](60) NULL,[NazevAgendy] [nvarchar](60) NULL) ON[PRIMARY] " +
                "GO";
            // tblFormulare is created without keys; the copy below fills it with every
            // configuration row.
            strOKVysledek = "Byla vytvořena tabulka tblFormulare";
            strErrVysledek = "Chyba při vytváření tabulky tblFormulare";
            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);
            //kopirovani stavajicich dat do tblFormulare
            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblFormulare SELECT * FROM [dbCfgDB].dbo.tblFormulare " +
                "GO";

                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblFormulare byla převedena";
                strErrVysledek = "Chyba při převodu dat tblFormulare";
                bool bolVysledekSQLScriptu2 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu2, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu2)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //prenos dat v tblGlobalniNastaveni
            _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblGlobalniNastaveni SELECT * FROM [dbCfgDB].dbo.tblGlobalniNastaveni WHERE Pole != 'NepouzivatAutomatickeAktualizace' " +
                "GO";
            // This copy has no create step, so tblGlobalniNastaveni must already exist in the data
            // database. The setting NepouzivatAutomatickeAktualizace is left out of the copy.
            // Because the copy does not depend on a create, a rerun inserts the rows again.
            _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
            _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
            strOKVysledek = "Data z tabulky tblGlobalniNastaveni byla převedena";
            strErrVysledek = "Chyba při převodu dat tblGlobalniNastaveni";
            bool bolVysledekSQLScriptu3 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu3, strOKVysledek, strErrVysledek);
            if (!bolVysledekSQLScriptu3)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            //nova tabulka tblLicence
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblLicence]([Licence][nvarchar](max) NULL) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY] " +
                "GO";
            // tblLicence is a single nvarchar(max) column, which is why the create names
            // TEXTIMAGE_ON.
            strOKVysledek = "Byla vytvořena tabulka tblLicence";
            strErrVysledek = "Chyba při vytváření tabulky tblLicence";
            bool bolVysledekSQLScriptu4 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu4, strOKVysledek, strErrVysledek);
            //port data z tblLicence
            if (!bolVysledekSQLScriptu4)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblLicence SELECT * FROM [dbCfgDB].dbo.tblLicence " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblLicence byla převedena";
                strErrVysledek = "Chyba při převodu dat tblLicence";
                bool bolVysledekSQLScriptu5 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu5, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu5)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblLogPrihlaseniUzivatelu
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblLogPrihlaseniUzivatelu]([UserLoginID][int] IDENTITY(1, 1) NOT NULL,[LoginName] [nvarchar](50) NULL,[LoginSuccess] [bit] NOT NULL,[IP] [nvarchar](15) NULL,[TS_Login] [datetime] NULL) ON[PRIMARY] " +
                "GO";
            strOKVysledek = "Byla vytvořena tabulka tblLogPrihlaseniUzivatelu";
            strErrVysledek = "Chyba při vytváření tabulky tblLogPrihlaseniUzivatelu";
            bool bolVysledekSQLScriptu6 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu6, strOKVysledek, strErrVysledek);
            //port data z tblLogPrihlaseniUzivatelu
            if (!bolVysledekSQLScriptu6)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                // The copy lists columns and leaves out UserLoginID, so the identity gives the
                // moved login records new numbers.
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblLogPrihlaseniUzivatelu([LoginName],[LoginSuccess],[IP],[TS_Login]) SELECT [LoginName],[LoginSuccess],[IP],[TS_Login] FROM [dbCfgDB].dbo.tblLogPrihlaseniUzivatelu " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblLogPrihlaseniUzivatelu byla převedena";
                strErrVysledek = "Chyba při převodu dat tblLogPrihlaseniUzivatelu";
                bool bolVysledekSQLScriptu7 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu7, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu7)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblPrava_SeznamPrav
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblPrava_SeznamPrav]([PravoID][int] NOT NULL,[SkupinaID] [int] NULL,[PravoPopis] [nvarchar](70) NULL,[PoradiVeSkupine] [tinyint] NULL) ON[PRIMARY] " +
                "GO";
            strOKVysledek = "Byla vytvořena tabulka tblPrava_SeznamPrav";
            strErrVysledek = "Chyba při vytváření tabulky tblPrava_SeznamPrav";
            bool bolVysledekSQLScriptu8 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu8, strOKVysledek, strErrVysledek);
            //port data z tblPrava_SeznamPrav
            if (!bolVysledekSQLScriptu8)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                // The rights list is copied whole; its PravoID values must match the grants copied
                // into tblPravaUzivatelu below.
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblPrava_SeznamPrav SELECT * FROM [dbCfgDB].dbo.tblPrava_SeznamPrav " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblPrava_SeznamPrav byla převedena";
                strErrVysledek = "Chyba při převodu dat tblPrava_SeznamPrav";
                bool bolVysledekSQLScriptu9 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu9, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu9)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblPrava_Skupiny
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblPrava_Skupiny]([SkupinaID][int] NOT NULL,[Poradi] [tinyint] NULL,[Skupina] [nvarchar](50) NULL) ON[PRIMARY] " +
                "GO";
            strOKVysledek = "Byla vytvořena tabulka tblPrava_Skupiny";
            strErrVysledek = "Chyba při vytváření tabulky tblPrava_Skupiny";
            bool bolVysledekSQLScriptu10 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu10, strOKVysledek, strErrVysledek);
            //port data z tblPrava_Skupiny
            if (!bolVysledekSQLScriptu10)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblPrava_Skupiny SELECT * FROM [dbCfgDB].dbo.tblPrava_Skupiny " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblPrava_Skupiny byla převedena";
                strErrVysledek = "Chyba při převodu dat tblPrava_Skupiny";
                bool bolVysledekSQLScriptu11 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu11, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu11)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblPravaUzivatelu
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblPravaUzivatelu]([PravoUzivateleID][int] IDENTITY(1, 1) NOT NULL,[PravoID] [int] NULL,[UzivatelID] [int] NULL,[Opravneni] [bit] NOT NULL,[Hash] [char](66) NULL) ON[PRIMARY] " +
                "GO";
            // The new tblPravaUzivatelu has no DatabazeID column, so grants from different
            // databases merge in the copy below.
            strOKVysledek = "Byla vytvořena tabulka tblPravaUzivatelu";
            strErrVysledek = "Chyba při vytváření tabulky tblPravaUzivatelu";
            bool bolVysledekSQLScriptu12 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu12, strOKVysledek, strErrVysledek);
            //port data z tblPravaUzivatelu
            if (!bolVysledekSQLScriptu12)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                // DISTINCT over PravoID, UzivatelID and Opravneni merges rows that differed only
                // in columns not copied, such as DatabazeID or Hash; two rows (5, 2, 1) from two
                // databases become one. Hash is left NULL, and the identity assigns new
                // PravoUzivateleID values.
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblPravaUzivatelu([PravoID],[UzivatelID],[Opravneni]) SELECT DISTINCT [PravoID],[UzivatelID],[Opravneni] FROM [dbCfgDB].dbo.tblPravaUzivatelu " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblPravaUzivatelu byla převedena";
                strErrVysledek = "Chyba při převodu dat tblPravaUzivatelu";
                bool bolVysledekSQLScriptu13 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu13, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu13)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblTiskoveSestavy
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblTiskoveSestavy]" +
                "([TiskSestavaID][int] NOT NULL,[FormID] [int] NOT NULL,[NazevSestavy] [nvarchar](50) NOT NULL,[PopisSestavy] [nvarchar](max)NULL," +
                "\t[Vychozi] [bit] NOT NULL,[HromadnyTisk] [bit] NOT NULL,[Poradi] [int] NULL) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY] " +
                "GO";
            strOKVysledek = "Byla vytvořena tabulka tblTiskoveSestavy";
            strErrVysledek = "Chyba při vytváření tabulky tblTiskoveSestavy";
            bool bolVysledekSQLScriptu14 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu14, strOKVysledek, strErrVysledek);
            //port data z tblTiskoveSestavy
            if (!bolVysledekSQLScriptu14)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                // The print-report definitions are copied with their own TiskSestavaID and FormID
                // values, so they keep pointing at the FormID values copied into tblFormulare.
                _strSQLScript = "INSERT INTO [dbDataDB].dbo.tblTiskoveSestavy SELECT * FROM [dbCfgDB].dbo.tblTiskoveSestavy " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblTiskoveSestavy byla převedena";
                strErrVysledek = "Chyba při převodu dat tblTiskoveSestavy";
                bool bolVysledekSQLScriptu15 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu15, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu15)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            //nova tabulka tblUzivatele
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE TABLE[dbo].[tblUzivatele]([UzivatelID] [int] IDENTITY(1, 1) NOT NULL,[UzivatelJmeno] [nvarchar](100) NOT NULL,[UzivatelLogin] [nvarchar](30) NOT NULL,[Heslo] [char](128) NOT NULL,[UzivatelAktivni] [bit] NOT NULL) ON[PRIMARY] " +
                "GO";
            strOKVysledek = "Byla vytvořena tabulka tblUzivatele";
            strErrVysledek = "Chyba při vytváření tabulky tblUzivatele";
            bool bolVysledekSQLScriptu16 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu16, strOKVysledek, strErrVysledek);
            //port data z tblUzivatele
            if (!bolVysledekSQLScriptu16)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            else
            {
                // IDENTITY_INSERT ON allows explicit UzivatelID values into the identity column,
                // so users keep the IDs that the copied grants refer to.
                _strSQLScript = "SET IDENTITY_INSERT [dbDataDB].dbo.tblUzivatele ON " +
                "GO " +
                "INSERT INTO [dbDataDB].dbo.tblUzivatele([UzivatelID],[UzivatelJmeno],[UzivatelLogin],[Heslo],[UzivatelAktivni]) SELECT [UzivatelID],[UzivatelJmeno],[UzivatelLogin],[Heslo],[UzivatelAktivni] FROM [dbCfgDB].dbo.tblUzivatele " +
                "GO " +
                "SET IDENTITY_INSERT [dbDataDB].dbo.tblUzivatele ON " +
                "GO";
                _strSQLScript = _strSQLScript.Replace("[dbCfgDB]", ClassGlobalniPromenne.strCfgDB);
                _strSQLScript = _strSQLScript.Replace("[dbDataDB]", ClassGlobalniPromenne.strDataDB);
                strOKVysledek = "Data z tabulky tblUzivatele byla převedena";
                strErrVysledek = "Chyba při převodu dat tblUzivatele";
                bool bolVysledekSQLScriptu17 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringAllDB, _strSQLScript), strOKVysledek, strErrVysledek);
                VysledekSQLDoDGV(bolVysledekSQLScriptu17, strOKVysledek, strErrVysledek);
                if (!bolVysledekSQLScriptu17)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                    _bVysledekSQLScriptu = false;
                }
            }
            
            
            //přejmenování parametru
            _strSQLScript = "UPDATE tblGlobalniNastaveni SET Pole = 'ZaokrouhlovatVsechnyUdalosti' WHERE Pole = 'ZaokrouhlovatCasDochazky' GO";
            // Renames the key in the data database's tblGlobalniNastaveni, which the copy above
            // has just filled; the step must therefore follow that copy to affect the moved rows.
            strOKVysledek = "Byl přejmenován parametr ZaokrouhlovatCasDochazky v tblGlobalniNastaveni";
            strErrVysledek = "Chyba při přejmenovávání parametru v ZaokrouhlovatCasDochazky v tblGlobalniNastaveni";
            bool bolVysledekSQLScriptu18 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu18, strOKVysledek, strErrVysledek);
            if (!bolVysledekSQLScriptu18)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            // The function reads the BackupDirectory value of the SQL Server instance's registry
            // key through xp_instance_regread and returns it, up to 4000 characters.
            _strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "CREATE FUNCTION [dbo].[fnSQLServerBackupDir]() " +
                "RETURNS NVARCHAR(4000)  " +
                "AS " +
                "BEGIN  " +
                "DECLARE @path NVARCHAR(4000) " +
                "EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', " +
                "N'Software\\Microsoft\\MSSQLServer\\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output' " +
                "RETURN @path " +
                "END  " +
                "GO ";
            strOKVysledek = "Vytvořena scalar funkce fnSQLServerBackupDir";
            strErrVysledek = "Chyba při vytváření funkce fnSQLServerBackupDir";
            bool bolVysledekSQLScriptu19 = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScript), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu19, strOKVysledek, strErrVysledek);
            if (!bolVysledekSQLScriptu19)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSQLScript);
                _bVysledekSQLScriptu = false;
            }
            //aktualizace config.xml
            strOKVysledek = "InitialCatalog v config.xml byl úspěšně aktualizován";
            // UpdateConfigXML receives ClassGlobalniPromenne.strDataDB. Its result is logged and
            // shown in the grid but does not change the value returned below.
            strErrVysledek = "Chyba při aktualizace elementu InitialCatalog v souboru config.xml";
            bool bolVysledekSQLScriptu20 = ZalogujZpracovaniSQL(ClassSpolecneMetody.UpdateConfigXML(ClassGlobalniPromenne.strDataDB), strOKVysledek, strErrVysledek);
            VysledekSQLDoDGV(bolVysledekSQLScriptu20, strOKVysledek, strErrVysledek);


            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return _bVysledekSQLScriptu;
        }

        //provede update 2021.8.18.1
        public static bool Update_2021081801(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Migration without database changes: it writes the log frame and one OK row to the
            // grid, and always returns true.
            bool bolVysledekSQLScriptu = true;
            string strOKVysledek = string.Empty;
            string strErrVysledek = string.Empty;
            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            strOKVysledek = "Update aplikace na verzi 2021.8.18.1 proběhl v pořádku";
            strErrVysledek = "Update aplikace na verzi 2021.8.18.1 proběhl s chybami";

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek); //v dobrém nemám zalogováno nic, informuji o explicitním OK v závěru update scriptu

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);
            return bolVysledekSQLScriptu;
        }

        //provede update Update_2022020101 2022.2.1.1

        public static bool Update_2022020101(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration through gstrConnectionString. It adds a default for the login
            // timestamp, creates the print table tblTiskDochazkaSouhrnRozpisSoNeSv and adds the
            // ZapocitavatDoPreruseni flag to tblPrichodyOdchodyTypy. It ends with a summary row in
            // the grid and returns false if any counted step failed.
            bool bolSqlLogUpdateSuccess = true;

            bool bolVysledekSQLScriptu = false;
            string strSQLScript;

            string strOKVysledek;
            string strErrVysledek;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            //aktualizace DF_tblLogPrihlaseniUzivatelu_TS_Login
            strSQLScript = "SET ANSI_NULLS ON " +
                "ALTER TABLE [dbo].[tblLogPrihlaseniUzivatelu] ADD  CONSTRAINT [DF_tblLogPrihlaseniUzivatelu_TS_Login]  DEFAULT (getdate()) FOR [TS_Login] " +
                "GO ";

            // The default lets the server fill TS_Login when an insert omits it.
            strOKVysledek = "Byla aktualizován  DF_tblLogPrihlaseniUzivatelu_TS_Login";
            strErrVysledek = "Chyba při aktualizaci DF_tblLogPrihlaseniUzivatelu_TS_Login";

            // A failure of this step is only logged; it neither reaches the grid nor clears
            // bolSqlLogUpdateSuccess, so the run can still report success.
            if (ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek))
            {
                VysledekSQLDoDGV(true, strOKVysledek, strErrVysledek);
            }
            else
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
            }

            //vytvoreni tabulky tblTiskDochazkaSouhrn    
            strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "SET ANSI_PADDING ON " +
                "GO " +
                "CREATE TABLE [dbo].[tblTiskDochazkaSouhrnRozpisSoNeSv](" +
                "[UzivatelID] [int] NOT NULL, " +
                "[ZamestnanecID] [int] NOT NULL, " +
                "[SoNeSv] [nvarchar](59) NULL, " +
                "[SoNeSvDny] [nvarchar](59) NULL, " +
                "[SoNeSvCas] [nvarchar](13) NULL" +
                ") ON [PRIMARY] " +
                "GO " +
                "SET ANSI_PADDING OFF " +
                "GO ";

            // The table has no keys, so nothing prevents duplicate rows for a user and employee.
            strOKVysledek = "Byla vytvořena tabulka tblTiskDochazkaSouhrnRozpisSoNeSv";
            strErrVysledek = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnRozpisSoNeSv";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);


            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //aktualizace tblPrichodyOdchodyTypy       
            strSQLScript = "ALTER TABLE [dbo].[tblPrichodyOdchodyTypy] ADD [ZapocitavatDoPreruseni] [bit] NULL " +
                "GO";

            // The flag is added nullable, filled with 0 and then made NOT NULL in three separate
            // steps, because the NOT NULL change fails while rows hold NULL. If the add fails, the
            // next two steps fail as well and each is reported.
            strOKVysledek = "Bylo přidáno pole ZapocitavatDoPreruseni v tabulce tblPrichodyOdchodyTypy";
            strErrVysledek = "Chyba při aktualizaci tabulky tblPrichodyOdchodyTypy, nepodařilo se přidat pole ZapocitavatDoPreruseni";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //aktualizace tblPrichodyOdchodyTypy       
            strSQLScript = "UPDATE [tblPrichodyOdchodyTypy]  SET [ZapocitavatDoPreruseni] = '0' " +
                "GO ";

            // The string '0' converts to bit 0 for every existing row.
            strOKVysledek = "Byla nastavena výchozí hodnota pole ZapocitavatDoPreruseni v tabulce tblPrichodyOdchodyTypy";
            strErrVysledek = "Chyba při aktualizaci tabulky tblPrichodyOdchodyTypy, nepodařilo se nastavit výchozí hodnotu pole ZapocitavatDoPreruseni";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //aktualizace tblPrichodyOdchodyTypy       
            strSQLScript = "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [ZapocitavatDoPreruseni] [bit] NOT NULL " +
                "GO ";

            strOKVysledek = "Bylo aktualizováno pole ZapocitavatDoPreruseni v tabulce tblPrichodyOdchodyTypy";
            strErrVysledek = "Chyba při aktualizaci tabulky tblPrichodyOdchodyTypy, nepodařilo se nastavit NOT NULL pro pole ZapocitavatDoPreruseni";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }




            // The summary row repeats the overall result, so a failed run shows both the failing
            // step's row and an error summary.
            strOKVysledek = "Update aplikace na verzi 2022.2.1.1 proběhl v pořádku";
            strErrVysledek = "Update aplikace na verzi 2022.2.1.1 proběhl s chybami";

            VysledekSQLDoDGV(bolSqlLogUpdateSuccess, strOKVysledek, strErrVysledek);

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return bolSqlLogUpdateSuccess;
        }

        //provede update Update_2023022201 2023.2.22.1
        public static bool Update_2023022201(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration that widens the day columns D01 to D31 of
            // tblTiskDochazkaVsechZamestnancu and removes or caps POP3 settings. It also seeds
            // column-visibility settings for every user, creates tblDochazkaPoznamky and adds
            // difference and note columns to the print summary tables.
            bool bolSqlLogUpdateSuccess = true;

            bool bolVysledekSQLScriptu = false;
            string strSQLScript;

            string strOKVysledek;
            string strErrVysledek;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            //aktualizace tblTiskDochazkaVsechZamestnancu
            strSQLScript = "SET ANSI_NULLS ON " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D01] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D02] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D03] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D04] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D05] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D06] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D07] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D08] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D09] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D10] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D11] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D12] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D13] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D14] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D15] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D16] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D17] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D18] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D19] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D20] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D21] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D22] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D23] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D24] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D25] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D26] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D27] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D28] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D29] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D30] nvarchar(20) NULL " +
                "GO " +
                "ALTER TABLE [tblTiskDochazkaVsechZamestnancu] ALTER COLUMN [D31] nvarchar(20) NULL " +
                "GO ";

            // Each day column becomes nvarchar(20) NULL, one statement per batch.
            strOKVysledek = "Změna struktury tblTiskDochazkaVsechZamestnancu proběhla v pořádku";
            strErrVysledek = "Chyba při změně struktury tblTiskDochazkaVsechZamestnancu";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            // Only success reaches the grid here; a failure is logged below but does not clear
            // bolSqlLogUpdateSuccess.
            if (bolVysledekSQLScriptu)
            {
                VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);
            }

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
            }

            //smazani parametru POP3DeleteMails
            strSQLScript = "DELETE FROM tblGlobalniNastaveni WHERE Pole = 'POP3DeleteMails' " +
                "GO ";

            // If the setting is absent, the delete simply affects zero rows.
            strOKVysledek = "Byla odstraněn parametr POP3DeleteMails";
            strErrVysledek = "Chyba při odstraňování parametru POP3DeleteMails";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //kontrola parametru pro POP3
            int _intNovePOP3Hodnota = 0;

            // Reads POP3KeepMails. With no row, the value stays 0 and no cap is applied.
            strSQLScript = "SELECT intValue FROM tblGlobalniNastaveni WHERE Pole = 'POP3KeepMails' ";

            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader reader1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScript, lstParametryDotazu, false);

            if (reader1.HasRows)
            {
                reader1.Read();

                _intNovePOP3Hodnota = Convert.ToInt32(reader1["intValue"]);
            }

            reader1.Close();

            // Values above 14 are lowered to 14, so 30 becomes 14, while 14 or less is kept and
            // reported as checked.
            if (_intNovePOP3Hodnota > 14)
            {
                strSQLScript = "UPDATE tblGlobalniNastaveni SET intValue = 14 WHERE Pole = 'POP3KeepMails' ";

                strOKVysledek = "Byla provedena kontrola parametru POP3KeepMails a nastavena hodnota 14";
                strErrVysledek = "Nepodařilo se nastavit nový parametr POP3KeepMails";

                bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

                VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

                if (!bolVysledekSQLScriptu)
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                    bolSqlLogUpdateSuccess = false;
                }
            }
            else
            {
                strOKVysledek = "Kontrola parametru POP3KeepMails proběhla v pořádku";
                strErrVysledek = "Chyba při kontrole parametru POP3KeepMails";
                VysledekSQLDoDGV(true, strOKVysledek, strErrVysledek);
            }

            // conn1 is closed only after the update, which runs on its own connection string, so
            // the reading connection stays open in the meantime.
            conn1.Close();

            //aktualizace nastaveni pro zobrazovani sloupců
            int _intUzivatelID = 0;

            // Reset so that this block's grid row reflects only the per-user inserts.
            bolVysledekSQLScriptu = true;

            strSQLScript = "SELECT UzivatelID FROM tblUzivatele ";

            string _strSqlInsertUserConfig = string.Empty;

            Dictionary<string, object> lstParametryDotazu2 = new Dictionary<string, object>();

            SqlConnection conn2 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader reader2 = ClassSpolecneMetody.UnivesalSqlDataReader(conn2, strSQLScript, lstParametryDotazu2, false);

            // One statement inserts nine settings for a single user, all with bolValue 1, and is
            // executed once per UzivatelID read from tblUzivatele. A user who already has one of
            // these rows gets a second one, unless a constraint rejects it.
            _strSqlInsertUserConfig = "INSERT INTO tblUzivatelskaNastaveni(UzivatelID, Pole, bolValue) VALUES " +
                " (@UzivatelID, 'frmDochazkaSouhrnZobrazitPDOdDo', 1), " +
                "(@UzivatelID, 'frmDochazkaSouhrnZobrazitPlan', 1), " +
                "(@UzivatelID, 'frmDochazkaSouhrnZobrazitRozdil', 1), " +
                "(@UzivatelID, 'frmDochazkaSouhrnZobrazitPrestavka', 1), " +
                "(@UzivatelID, 'frmDochazkaSouhrnZobrazitPoznamka', 1), " +
                "(@UzivatelID, 'frmDochazkaDenniVsichniZamestnanciZobrazitPDOdDo', 1), " +
                "(@UzivatelID, 'frmDochazkaDenniVsichniZamestnanciZobrazitPlan', 1), " +
                "(@UzivatelID, 'frmDochazkaDenniVsichniZamestnanciZobrazitRozdil', 1), " +
                "(@UzivatelID, 'frmDochazkaDenniVsichniZamestnanciZobrazitPrestavka', 1); ";

            Dictionary<string, object> lstParametryDotazu3 = new Dictionary<string, object>();
            // The dictionary holds a single @UzivatelID entry. It is removed and re-added for each
            // user, because Dictionary.Add throws on an existing key.
            lstParametryDotazu3.Add("@UzivatelID", 0);

            while (reader2.Read())
            {
                _intUzivatelID = Convert.ToInt32(reader2["UzivatelID"]);
                lstParametryDotazu3.Remove("@UzivatelID");
                lstParametryDotazu3.Add("@UzivatelID", _intUzivatelID);


                // Runs while reader2 still reads tblUzivatele; ExecuteNonQuery2 gets the
                // connection string, not conn2. A failure for one user marks the block and the run
                // as failed, but the loop continues with the next user.
                if (!ClassSpolecneMetody.ExecuteNonQuery2(ClassGlobalniPromenne.gstrConnectionString, _strSqlInsertUserConfig, lstParametryDotazu3, false))
                {
                    LogPrubehuUpdatu("Chyba v SQL dotazu: " + _strSqlInsertUserConfig);
                    bolVysledekSQLScriptu = false;
                    bolSqlLogUpdateSuccess = false;
                }
            }

            reader2.Close();
            conn2.Close();

            strOKVysledek = "Byla aktualizována uživatelská nastavení pro zobrazení sloupců";
            strErrVysledek = "Nepodařilo se aktualizovat uživatelská nastavení pro zobrazení sloupců";
            // With no users at all, the loop never runs and this row reports success.
            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            //create table tblDochazkaPoznamky
            strSQLScript = "SET ANSI_NULLS ON " +
                "GO " +
                "SET QUOTED_IDENTIFIER ON " +
                "GO " +
                "SET ANSI_PADDING ON " +
                "GO " +
                "CREATE TABLE [dbo].[tblDochazkaPoznamky](" +
                "[PoznamkaID] [int] IDENTITY(1,1) NOT NULL," +
                "[ZamestnanecID] [int] NOT NULL," +
                "[Datum] [date] NOT NULL," +
                "[Poznamka] [nvarchar](max) NOT NULL," +
                "[VytvorilUzivatelID] [int] NULL," +
                "[EditovalUzivatelID] [int] NULL," +
                "[TS_PosledniCasEditace] [datetime] NULL," +
                "[TS_CasVytvoreni] [datetime] NULL," +
                " CONSTRAINT [PK_tblDochazkaPoznamky] PRIMARY KEY CLUSTERED " +
                "(" +
                "[PoznamkaID] ASC" +
                ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
                ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] " +
                "GO " +
                "ALTER TABLE [dbo].[tblDochazkaPoznamky] ADD  CONSTRAINT [DF_tblDochazkaPoznamky_TS_CasVytvoreni]  DEFAULT (getdate()) FOR [TS_CasVytvoreni] " +
                "GO " +
                "CREATE UNIQUE NONCLUSTERED INDEX [IX_tblDochazkaPoznamky_Datum_ZamestnanecID] ON [dbo].[tblDochazkaPoznamky] " +
                "(" +
                "[Datum] ASC," +
                "[ZamestnanecID] ASC" +
                ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] " +
                "GO " +
                "SET ANSI_PADDING OFF " +
                "GO ";

            // The unique index on Datum and ZamestnanecID allows at most one note per employee and
            // day. PoznamkaID is the clustered key, and TS_CasVytvoreni defaults to the insert
            // time.
            strOKVysledek = "Byla vytvořena tabulka tblDochazkaPoznamky";
            strErrVysledek = "Chyba při vytváření tabulky tblDochazkaPoznamky";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //pridani polozky do tabulky tblTiskDochazkaSouhrn
            strSQLScript = "ALTER TABLE [dbo].[tblTiskDochazkaSouhrn] ADD [Rozdil][nvarchar](10) NULL " +
                "GO " +
                "ALTER TABLE[dbo].[tblTiskDochazkaSouhrn] ADD[Poznamka][nvarchar](255) NULL " +
                "GO ";

            // Rozdil and Poznamka are added as nullable columns in one script, so one failing
            // statement marks the whole step failed.
            strOKVysledek = "Bylo přidáno pole Poznamka do tblTiskDochazkaSouhrn";
            strErrVysledek = "Chyba při při vytváření pole Poznamka v tblTiskDochazkaSouhrn";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //pridani polozky do tabulky tblTiskDochazkaSouhrnSoucty
            strSQLScript = "ALTER TABLE [dbo].[tblTiskDochazkaSouhrnSoucty] ADD [CelkemRozdil][nvarchar](50) NULL " +
                "GO ";

            strOKVysledek = "Bylo přidáno pole CelkemRozdil do tblTiskDochazkaSouhrnSoucty";
            strErrVysledek = "Chyba při při vytváření pole CelkemRozdil v tblTiskDochazkaSouhrnSoucty";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            // The summary texts use the version passed in, not a fixed one.
            strOKVysledek = "Update aplikace na verzi "+ strNovaVerzeStrukturyDat+" proběhl v pořádku";
            strErrVysledek = "Update aplikace na verzi " + strNovaVerzeStrukturyDat + " proběhl s chybami";

            VysledekSQLDoDGV(bolSqlLogUpdateSuccess, strOKVysledek, strErrVysledek);

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return bolSqlLogUpdateSuccess;
        }


        //provede update Update_2026121801 2026.12.18.1
        public static bool Update_2026121801(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            // Company migration for absence approval and employee chip numbers. It adds approval
            // columns to tblAbsence, two chip columns to tblZamestnanci, and a new right 13
            // granted to the user whose login is Admin.
            bool bolSqlLogUpdateSuccess = true;

            bool bolVysledekSQLScriptu = false;
            string strSQLScript;

            string strOKVysledek;
            string strErrVysledek;

            string strLogZprava = string.Empty;

            strLogZprava = "--------------------------------------------------------------------------------" + Environment.NewLine;
            strLogZprava = strLogZprava + DateTime.Now.ToString() + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogZprava);

            //pridani poli pro schvalovani absenci do tabulky tblAbsence
            strSQLScript = "ALTER TABLE [dbo].[tblAbsence] ADD [Neschvaleno] [bit] NOT NULL CONSTRAINT [DF_tblAbsence_Neschvaleno] DEFAULT ((0)) " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsence] ADD [SchvalenoDne] [datetime] NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblAbsence] ADD [SchvalilUzivatelID] [int] NULL " +
                "GO ";

            // Adding Neschvaleno as NOT NULL with a default fills every existing absence with 0 in
            // the same statement. SchvalenoDne and SchvalilUzivatelID stay NULL until written.
            strOKVysledek = "Byla přidána pole Neschvaleno, SchvalenoDne a SchvalilUzivatelID do tblAbsence";
            strErrVysledek = "Chyba při vytváření polí Neschvaleno, SchvalenoDne a SchvalilUzivatelID v tblAbsence";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //pridani poli pro cipy zamestnancu do tabulky tblZamestnanci
            strSQLScript = "ALTER TABLE [dbo].[tblZamestnanci] ADD [GalsanixCip1] [nvarchar](25) NULL " +
                "GO " +
                "ALTER TABLE [dbo].[tblZamestnanci] ADD [GalsanixCip2] [nvarchar](25) NULL " +
                "GO ";

            // Both chip columns are nullable nvarchar(25), so existing employees start without
            // chips.
            strOKVysledek = "Byla přidána pole GalsanixCip1 a GalsanixCip2 do tblZamestnanci";
            strErrVysledek = "Chyba při vytváření polí GalsanixCip1 a GalsanixCip2 v tblZamestnanci";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            //nove pravo 13 pro vkladani neschvalenych absenci, uzivatel Admin ma vsechna prava
            strSQLScript = "INSERT INTO [dbo].[tblPrava_SeznamPrav] ([PravoID],[SkupinaID],[PravoPopis],[PoradiVeSkupine]) VALUES ('13','1','Vkládání neschválených absencí','5') " +
                "GO " +
                "INSERT INTO tblPravaUzivatelu(PravoID, UzivatelID, Opravneni) SELECT 13, UzivatelID, 1 FROM tblUzivatele WHERE UzivatelLogin = 'Admin' " +
                "GO ";

            // The right is inserted before the grant in the same script. The grant takes
            // UzivatelID from tblUzivatele where UzivatelLogin = 'Admin', so it adds nothing when
            // no such login exists and adds one row per matching user.
            strOKVysledek = "Bylo přidáno právo Vkládání neschválených absencí";
            strErrVysledek = "Chyba při přidávání práva Vkládání neschválených absencí";

            bolVysledekSQLScriptu = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(ClassGlobalniPromenne.gstrConnectionString, strSQLScript), strOKVysledek, strErrVysledek);

            VysledekSQLDoDGV(bolVysledekSQLScriptu, strOKVysledek, strErrVysledek);

            if (!bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                bolSqlLogUpdateSuccess = false;
            }

            strOKVysledek = "Update aplikace na verzi " + strNovaVerzeStrukturyDat + " proběhl v pořádku";
            strErrVysledek = "Update aplikace na verzi " + strNovaVerzeStrukturyDat + " proběhl s chybami";

            VysledekSQLDoDGV(bolSqlLogUpdateSuccess, strOKVysledek, strErrVysledek);

            strLogZprava = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogZprava);

            return bolSqlLogUpdateSuccess;
        }

        /// <summary>
        /// Turns a step result into a status grid row through DoplnInfoProvedeneUdalostiDoDGV,
        /// using the OK text on success and the error text on failure. A failure also sets
        /// ClassGlobalniPromenne.bolPriUpdatuDosloKChybe. This class never resets that flag, so it
        /// records that some step of the session failed.
        /// </summary>
        public static void VysledekSQLDoDGV(bool bolVysledekSQLScriptu, string strOKVysledek, string strErrVysledek)
        {
            if (bolVysledekSQLScriptu)
            {
                DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti.OK, strOKVysledek);
            }
            else
            {
                DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti.Error, strErrVysledek);
                ClassGlobalniPromenne.bolPriUpdatuDosloKChybe = true;
            }
        }

        /// <summary>
        /// Writes the matching text to the update log and returns the result unchanged, so a call
        /// can wrap an execution and feed both the log and an if in one expression.
        /// </summary>
        private static bool ZalogujZpracovaniSQL(bool bolVysledekSQLScriptu, string strOKVysledek, string strErrVysledek)
        {
            if (bolVysledekSQLScriptu)
            {
                LogPrubehuUpdatu(strOKVysledek);
            }
            else
            {
                LogPrubehuUpdatu(strErrVysledek);
            }

            return bolVysledekSQLScriptu;
        }
        
        /// <summary>
        /// Replaces Updater.exe in the application folder with Updater.bin from the same folder,
        /// moving the .bin so it no longer exists afterwards. Returns false when Updater.bin is
        /// missing or when deleting or moving throws. An existing Updater.exe is deleted first,
        /// because File.Move throws when the destination exists.
        /// </summary>
        private static bool UpdateUpdateru()
        {

            bool bolVysledekSQLScriptu = false;

            string _strSourcePath = string.Empty;
            string _strSourceFilePath = string.Empty;

            string _strDestinationFilePath = string.Empty;

            _strSourcePath = AppDomain.CurrentDomain.BaseDirectory;

            _strDestinationFilePath = System.IO.Path.Combine(_strSourcePath, "Updater.exe");
            _strSourceFilePath = System.IO.Path.Combine(_strSourcePath, "Updater.bin");

            if (File.Exists(_strSourceFilePath))
            {
                if (File.Exists(_strDestinationFilePath))
                {
                    try
                    {
                        // If the delete succeeds and the move then throws, no Updater.exe is left
                        // in place and the method returns false.
                        File.Delete(_strDestinationFilePath);
                        System.Threading.Thread.Sleep(200);
                        File.Move(_strSourceFilePath, _strDestinationFilePath);
                        bolVysledekSQLScriptu = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        File.Move(_strSourceFilePath, _strDestinationFilePath);
                        bolVysledekSQLScriptu = true;
                    }
                    catch
                    {
                    }
                }
            }
            
            // The name of the variable is generic; the value reports the file replacement, not any
            // SQL.
            return bolVysledekSQLScriptu;
        }


        /// <summary>
        /// Appends one line to Update\Update.log under the application folder, encoded in code page
        /// 1250. FileMode.Append creates a missing file but not a missing Update folder, so a
        /// missing folder, like missing write rights, leads to the fallback. On the first failure,
        /// a warning is shown and
        /// ClassGlobalniPromenne.bolUpdateNezobrazovatVarovaniChybaZapisuLogu is set. Later
        /// failures then write silently to a per-day file in the user's TEMP folder. If that also
        /// fails, the line is lost.
        /// </summary>
        public static void LogPrubehuUpdatu(string strZpravaDoLogu)
        {
            string _strSlozkaAPP = string.Empty;
            string strZpravaMBx = string.Empty;

            string _strUpdateSlozka;
            string _strUpdateLogFile;

            _strSlozkaAPP = AppDomain.CurrentDomain.BaseDirectory;

            _strUpdateSlozka = System.IO.Path.Combine(_strSlozkaAPP, "Update");
            _strUpdateLogFile = System.IO.Path.Combine(_strUpdateSlozka, "Update.log");

            try
            {
                // The writer is closed after each line, so every call reopens the file and the
                // line is flushed before the method returns.
                StreamWriter sw = new StreamWriter(new FileStream(_strUpdateLogFile, FileMode.Append, FileAccess.Write), Encoding.GetEncoding(1250));
                sw.WriteLine(strZpravaDoLogu);
                sw.Close();
            }
            catch
            {
                // The primary file is tried again on every call; only the warning is limited to
                // the first failure.
                if (!ClassGlobalniPromenne.bolUpdateNezobrazovatVarovaniChybaZapisuLogu)
                {
                    strZpravaMBx = "Nepodařilo se zapsat informaci o průběhu změny struktury dat do souboru Update.log. " +
                        "Pravděpodobně nemáte oprávnění k zápisu do souboru Update.log ve složce Update v místě, kde je aplikace nainstalována. " +
                        "Docházkový systém se pokusí vytvořit log soubor v TEMP složce aktuálního uživatele.";

                    MessageBox.Show(strZpravaMBx, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
                ClassGlobalniPromenne.bolUpdateNezobrazovatVarovaniChybaZapisuLogu = true;

                try
                {

                    string _strTempFolder = Path.GetTempPath();
                    // The date in the name starts a new file each day, and lines of the same day
                    // append to the same file.
                    string _strLogFileName = "ds_update_" + string.Format("{0:yyyyMMdd}", DateTime.Now) + ".log";

                    _strUpdateLogFile = Path.Combine(_strTempFolder, _strLogFileName);

                    StreamWriter sw = new StreamWriter(new FileStream(_strUpdateLogFile, FileMode.Append, FileAccess.Write), Encoding.GetEncoding(1250));
                    sw.WriteLine(strZpravaDoLogu);
                    sw.Close();

                }
                catch
                {

                }



            }
        }

        /// <summary>
        /// Fills tblZamestnanciPrava in the data database. Every user with a PravoID 3 row in the
        /// configuration database's tblPravaUzivatelu, whatever its Opravneni, gets Opravneni 2 for
        /// every employee. All pairs go into one INSERT ... SELECT over a VALUES list, so a failing
        /// statement inserts none of them. Returns false when there are no employees or no such
        /// users, and when the insert fails.
        /// </summary>
        public static bool PrevodPravDoZamestnanciPrava()
        {
            bool _bRetVal = false;

            int _intUzivatelIDpride = 0;
            int _intZamestnanecID = 0;
            List<int> _lstZamestnanecID = new List<int>();

            string _strSQLScriptOpravneniProUzivatelezNastrojiAdministrace = string.Empty;
            string _strSQLScriptDotazNactiZamestnance = string.Empty;

            string _strSQLScriptStaticInsertZamestnaneckaPrava = string.Empty;
            string _strSQLScriptDynamicInsertZamestnaneckaPrava = string.Empty;

            _strSQLScriptOpravneniProUzivatelezNastrojiAdministrace = "SELECT tblPravaUzivatelu.UzivatelID FROM tblPravaUzivatelu WHERE PravoID = 3";
            Dictionary<string, object> lstDotaz1 = new Dictionary<string, object>();

            _strSQLScriptDotazNactiZamestnance = "SELECT ZamestnanecID FROM tblZamestnanci";
            Dictionary<string, object> lstDotaz2 = new Dictionary<string, object>();

            SqlConnection conn2 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringDataDB);
            // Employee IDs are buffered in a list, so the second reader can go through the users
            // after the employee connection is closed.
            SqlDataReader reader2 = ClassSpolecneMetody.UnivesalSqlDataReader(conn2, _strSQLScriptDotazNactiZamestnance, lstDotaz2, false);

            while (reader2.Read())
            {
                _intZamestnanecID = Convert.ToInt32(reader2["ZamestnanecID"]);
                _lstZamestnanecID.Add(_intZamestnanecID);
            }

            reader2.Close();
            conn2.Close();

            _strSQLScriptStaticInsertZamestnaneckaPrava = "INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) SELECT * FROM (VALUES ";
            _strSQLScriptDynamicInsertZamestnaneckaPrava = string.Empty;

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringCfgDB);
            SqlDataReader reader1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, _strSQLScriptOpravneniProUzivatelezNastrojiAdministrace, lstDotaz1, false);

            while (reader1.Read())
            {
                _intUzivatelIDpride = Convert.ToInt32(reader1["UzivatelID"]);

                // The pairs are a cross product: employees 10 and 11 with user 4 give "(10, 4, 2),
                // (11, 4, 2), ". The values are ints, which is why they go straight into the SQL
                // text. A user listed twice with right 3, for example under two DatabazeID values,
                // produces duplicate pairs. The unique index IX_tblZamestnanciPrava rejects those
                // duplicates, and the whole insert fails.
                foreach (int intZamestnanecID in _lstZamestnanecID)
                    _strSQLScriptDynamicInsertZamestnaneckaPrava = _strSQLScriptDynamicInsertZamestnaneckaPrava + "(" + intZamestnanecID.ToString() + ", " + _intUzivatelIDpride.ToString() + ", 2), ";

            }

            reader1.Close();
            conn1.Close();

            // No pairs ends here with false, before any SQL is run.
            if (string.IsNullOrEmpty(_strSQLScriptDynamicInsertZamestnaneckaPrava)) return _bRetVal;

            // Cutting the last two characters removes the trailing ", ". The full statement then
            // reads "INSERT ... SELECT * FROM (VALUES (10, 4, 2), (11, 4, 2)) AS Prava
            // (ZamestnanecID, UzivatelID, Opravneni)".
            _strSQLScriptDynamicInsertZamestnaneckaPrava = _strSQLScriptDynamicInsertZamestnaneckaPrava.Substring(0, _strSQLScriptDynamicInsertZamestnaneckaPrava.Length - 2);

            _strSQLScriptStaticInsertZamestnaneckaPrava = _strSQLScriptStaticInsertZamestnaneckaPrava + _strSQLScriptDynamicInsertZamestnaneckaPrava + ") AS Prava (ZamestnanecID, UzivatelID, Opravneni)";

            Dictionary<string, object> lstDotaz = new Dictionary<string, object>();

            if (ClassSpolecneMetody.ExecuteNonQuery2(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScriptStaticInsertZamestnaneckaPrava, lstDotaz, false))
            {
                _bRetVal = true;
            }

            return _bRetVal;
        }

        //převod dovolené v dnech na hodiny u tblZamestnanci
        public static bool PrevodDovolene2021NaHodiny()
        {
            // Converts vacation values in tblZamestnanci from days to hours by multiplying each by
            // the employee's DenniUvazek, which defaults to 8 when NULL. Each field is updated
            // separately through UpdateDovoleneTblZamestnanci and logged. A failed update sets the
            // result to false, but the loop continues. Running it again multiplies the hours once
            // more, so 2 days become 16 hours and then 128.
            bool _bRetVal = true;

            int _intZamestnanecID = 0;
            double _dblDenniUvazek = 8d;
            double _dblDovolenaRocniNarok = 0d;
            double _dblDovolenaStara = 0d;
            double _dblDovolenaDodatkova = 0d;
            double _dblDovolenaKraceni = 0d;
            double _dblNovaHodnota = 0d;

            string _strSQLScriptNacitaciZamestnance = string.Empty;
            string _strSQLScriptDynamicInsertZamestnaneckaPrava = string.Empty;

            _strSQLScriptNacitaciZamestnance = "SELECT ZamestnanecID, DenniUvazek, DovolenaRocniNarok, DovolenaStara, DovolenaDodatkova, DovolenaKraceni " +
                "FROM tblZamestnanci";
                
            Dictionary<string, object> lstDotaz = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringDataDB);
            SqlDataReader reader1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, _strSQLScriptNacitaciZamestnance, lstDotaz, false);

            while (reader1.Read())
            {
                // Values are reset for each row, so a NULL column reads as the default instead of
                // the previous employee's value.
                _dblDenniUvazek = 8d;
                _dblDovolenaRocniNarok = 0d;
                _dblDovolenaStara = 0d;
                _dblDovolenaDodatkova = 0d;
                _dblDovolenaKraceni = 0d;

                if (reader1["ZamestnanecID"] != DBNull.Value) _intZamestnanecID = Convert.ToInt32(reader1["ZamestnanecID"]);
                if (reader1["DenniUvazek"] != DBNull.Value) _dblDenniUvazek = Convert.ToDouble(reader1["DenniUvazek"]);
                if (reader1["DovolenaRocniNarok"] != DBNull.Value) _dblDovolenaRocniNarok = Convert.ToDouble(reader1["DovolenaRocniNarok"]);
                if (reader1["DovolenaStara"] != DBNull.Value) _dblDovolenaStara = Convert.ToDouble(reader1["DovolenaStara"]);
                if (reader1["DovolenaDodatkova"] != DBNull.Value) _dblDovolenaDodatkova = Convert.ToDouble(reader1["DovolenaDodatkova"]);
                if (reader1["DovolenaKraceni"] != DBNull.Value) _dblDovolenaKraceni = Convert.ToDouble(reader1["DovolenaKraceni"]);

                // The annual entitlement is converted only when strictly between 0 and 40. For
                // example, 20 days with DenniUvazek 8 become 160 hours, while 0, negatives and 40
                // or more are left unchanged.
                if (_dblDovolenaRocniNarok > 0 && _dblDovolenaRocniNarok < 40)
                {
                    _dblNovaHodnota = _dblDovolenaRocniNarok * _dblDenniUvazek;
                    // Updates run while reader1 is open; UpdateDovoleneTblZamestnanci uses the
                    // connection string, not conn1.
                    if (UpdateDovoleneTblZamestnanci(_intZamestnanecID, "DovolenaRocniNarok", _dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + _intZamestnanecID.ToString() + ", DovolenaRocniNarok " + _dblDovolenaRocniNarok.ToString() + " dnů převedeno na " + _dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        _bRetVal = false;
                    }
                }
                // The other three fields are converted whenever positive, with no upper limit; 3
                // days of DovolenaStara at 7.5 become 22.5 hours.
                if (_dblDovolenaStara > 0)
                {
                    _dblNovaHodnota = _dblDovolenaStara * _dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(_intZamestnanecID, "DovolenaStara", _dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + _intZamestnanecID.ToString() + ", DovolenaStara " + _dblDovolenaStara.ToString() + " dnů převedeno na " + _dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        _bRetVal = false;
                    }
                }
                if (_dblDovolenaDodatkova > 0)
                {
                    _dblNovaHodnota = _dblDovolenaDodatkova * _dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(_intZamestnanecID, "DovolenaDodatkova", _dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + _intZamestnanecID.ToString() + ", DovolenaDodatkova " + _dblDovolenaDodatkova.ToString() + " dnů převedeno na " + _dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        _bRetVal = false;
                    }
                }
                    
                if (_dblDovolenaKraceni > 0) 
                {
                    _dblNovaHodnota = _dblDovolenaKraceni * _dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(_intZamestnanecID, "DovolenaKraceni", _dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + _intZamestnanecID.ToString() + ", DovolenaKraceni " + _dblDovolenaKraceni.ToString() + " dnů převedeno na " + _dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        _bRetVal = false;
                    }
                }
                


            }

            reader1.Close();
            conn1.Close();

            return _bRetVal;
        }

        //update parametru dovoleni v tblZamestnanci pro jednoho zamestnance
        public static bool UpdateDovoleneTblZamestnanci(int intZamestnanecID, string strPole, double dblNovaHodnota)
        {
            // Sets one vacation column for one employee. A column name cannot be a parameter, so
            // it is concatenated into the SQL text, and only the four listed names are accepted.
            // Any other name returns false without touching the database, while the value and the
            // ID go as parameters.
            bool _bRetVal = false;

            string _strSQLScriptUpdate = string.Empty;

            if (strPole != "DovolenaRocniNarok" && strPole != "DovolenaStara" && strPole != "DovolenaDodatkova" && strPole != "DovolenaKraceni")
            {
                return _bRetVal;
            }

            _strSQLScriptUpdate = "UPDATE tblZamestnanci SET " + strPole + " = @NovaHodnota " +
                "WHERE ZamestnanecID = @ZamestnanecID ";

            Dictionary<string, object> lstDotaz = new Dictionary<string, object>();
            lstDotaz.Add("@NovaHodnota", dblNovaHodnota);
            lstDotaz.Add("@ZamestnanecID", intZamestnanecID);

            if (ClassSpolecneMetody.ExecuteNonQuery2(ClassGlobalniPromenne.gstrConnectionStringDataDB, _strSQLScriptUpdate , lstDotaz, false))
            {
                _bRetVal = true;
            }

            return _bRetVal;
        }

        /// <summary>
        /// Adds a row with an icon and the text to dataGridView_Status on
        /// ClassGlobalniPromenne.pubfrmAppUpdater and scrolls to the new last row. It then repaints
        /// and waits 200 ms on the calling thread. That form must exist, and each reported step
        /// costs at least 200 ms, so ten rows pause about two seconds.
        /// </summary>
        public static void DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti _TypUdalosti, string strPopisUdalosti)
        {
            object oIkonaUdalosti;

            switch (_TypUdalosti)
            {
                case TypUdalosti.OK:
                    {
                        oIkonaUdalosti = new Bitmap(Properties.Resources.ico_check_ok.ToBitmap());
                        break;
                    }
                case TypUdalosti.Error:
                    {
                        oIkonaUdalosti = new Bitmap(Properties.Resources.Error.ToBitmap());
                        break;
                    }
                // TypUdalosti has only OK and Error, so this branch is reached only by a value
                // cast from another integer.
                default:
                    {
                        oIkonaUdalosti = new Bitmap(Properties.Resources.Information.ToBitmap());
                        break;
                    }
            }

            ClassGlobalniPromenne.pubfrmAppUpdater.dataGridView_Status.Rows.Add(oIkonaUdalosti, strPopisUdalosti);
            // After Rows.Add the grid holds at least one row, so RowCount - 1 is a valid index.
            ClassGlobalniPromenne.pubfrmAppUpdater.dataGridView_Status.FirstDisplayedScrollingRowIndex = ClassGlobalniPromenne.pubfrmAppUpdater.dataGridView_Status.RowCount - 1;
            // Refresh repaints at once, because the sleep below keeps the thread from processing
            // paint messages.
            ClassGlobalniPromenne.pubfrmAppUpdater.dataGridView_Status.Refresh();

            System.Threading.Thread.Sleep(200);
        }

        /// <summary>
        /// Kind of status row; the value picks the icon in DoplnInfoProvedeneUdalostiDoDGV.
        /// </summary>
        public enum TypUdalosti
        {
            OK,
            Error
        }





    }
}
