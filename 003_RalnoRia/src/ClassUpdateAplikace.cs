/*
 * Checks for new application versions and upgrades the program's SQL Server data structures. The
 * VerzeAplikace constructor downloads an update XML from the update server, compares the versions
 * it lists with the running assembly's version and then applies a licence check; NovinkyNoveVerze
 * reads a news list from the same file. intAppVersionFromString packs dotted version strings into
 * comparable integers, and the constructor, the integer version readers and the start-up checks
 * all compare through it. Most migration methods run their T-SQL scripts one by one through
 * ClassSpolecneMetody.ExecuteSQLScript, log each outcome through ZalogujZpracovaniSQL into
 * LogPrubehuUpdatu's log file and keep going after a failed step, returning false at the end.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace RalnoRia
{
    /// <summary>
    /// Apart from the nested VerzeAplikace result type, every member is static, so callers use the
    /// class without an instance; the only state kept between calls is the warning flag
    /// LogPrubehuUpdatu sets in ClassGlobalniPromenne.
    /// </summary>
    class ClassUpdateAplikace
    {
        #region "Deklarace struktur"
        /// <summary>
        /// Result of one update check, filled completely by its constructor; a default struct value
        /// instead leaves every flag false, every integer 0 and every string null, so callers need
        /// the bool constructor to get a real check.
        /// </summary>
        public struct VerzeAplikace
        {
            /// <summary>
            /// True only when the XML was downloaded, accepted as XML and all required nodes were
            /// read; the version comparison and the alert test run only when this is set.
            /// </summary>
            public bool bolNacteniXMLUpdateOK;
            /// <summary>
            /// Set when the available version is newer than the installed one and the minimum
            /// version test passed; the licence check at the end of the constructor can reset it to
            /// false.
            /// </summary>
            public bool bolUpdateJeDostupny;
            /// <summary>
            /// Set when the installed version is below the XML's minimum version, or when the
            /// licence's datSWMDo lies before today.
            /// </summary>
            public bool bolUpdateNelzeProvest;
            /// <summary>
            /// Set only when the XML's AlertID converts to a number greater than zero; strAlertText
            /// then holds the text read from the same XML.
            /// </summary>
            public bool bolAlert;
            public string strInstalovanaVerzeApp;
            /// <summary>
            /// The integer versions are built by intAppVersionFromString from the matching strings;
            /// 0 stands for an empty or unparseable string, for example "???" after a failed
            /// download.
            /// </summary>
            public int intInstalovanaVerzeApp;
            public int intMinimalniVerzeApp;
            public int intDostupnaVerzeApp;
            public int intAlertID;
            public string strDostupnaVerzeApp;
            public string strMinimalniVerzeApp;
            /// <summary>
            /// Czech result text of the check; each later branch overwrites earlier text, while the
            /// licence check writes to strVarovaniVyprseniSWM instead of here.
            /// </summary>
            public string strVysledekOvereni;
            public string strVarovaniVyprseniSWM;
            /// <summary>
            /// strDownloadURL and strUpdateFile are copied from the XML's UpdateFiles element for
            /// the caller and stay empty when the XML could not be read.
            /// </summary>
            public string strDownloadURL;
            public string strUpdateFile;
            public string strAlertText;

            /// <summary>
            /// Every field is assigned first because a struct constructor must definitely assign
            /// all fields before it finishes; these defaults also stand whenever the download or
            /// parsing stops early. bolValidacniVerze selects ValUpdate.xml instead of Update.xml
            /// on the same server.
            /// </summary>
            public VerzeAplikace(bool bolValidacniVerze)
            {
                this.bolNacteniXMLUpdateOK = false;
                this.bolUpdateJeDostupny = false;
                this.bolUpdateNelzeProvest = false;
                this.bolAlert = false;
                this.strInstalovanaVerzeApp = string.Empty;
                this.intInstalovanaVerzeApp = 0;
                this.strDostupnaVerzeApp = string.Empty;
                this.intDostupnaVerzeApp = 0;
                this.strMinimalniVerzeApp = string.Empty;
                this.intMinimalniVerzeApp = 0;
                this.strVysledekOvereni = string.Empty;
                this.strVarovaniVyprseniSWM = string.Empty;
                this.strDownloadURL = string.Empty;
                this.strUpdateFile = string.Empty;
                this.intAlertID = 0;
                this.strAlertText = string.Empty;

                string strXMLString = string.Empty;
                string strURLUpdateXMLFile = string.Empty;
                // The alert ID is kept as text and converted only after the version comparison, so
                // an empty AlertID simply leaves bolAlert false.
                string strXMLAlertID = string.Empty;

                //Určení zda se má testovat produkční anebo validační verze aplikace
                if (bolValidacniVerze == true)
                {
                    strURLUpdateXMLFile = ClassGlobalniPromenne.strUpdateServer + "/download/DochazkaMyGalsanix/ValUpdate.xml";
                }
                else
                {
                    strURLUpdateXMLFile = ClassGlobalniPromenne.strUpdateServer + "/download/DochazkaMyGalsanix/Update.xml";
                };

                // The WebClient is disposed at the end of the using block; DownloadString blocks
                // the calling thread until the whole file arrives or the request fails.
                using (WebClient objWCXml = new WebClient())
                {
                    // Every exception inside the try (a network error, malformed XML for LoadXml,
                    // or a missing node whose null SelectSingleNode result is dereferenced) lands
                    // in the catch, which sets the same failure state as an empty download.
                    try
                    {
                        strXMLString = objWCXml.DownloadString(strURLUpdateXMLFile);

                        if (!string.IsNullOrEmpty(strXMLString))
                        {
                            // When the helper does not accept the string as XML, nothing is parsed
                            // and no text is set here; bolNacteniXMLUpdateOK stays false and the
                            // generic failure text is written further down.
                            if (mirator.String.JeRetezecXML(strXMLString))
                            {
                                XmlDocument objXMLDok = new XmlDocument();
                                objXMLDok.LoadXml(strXMLString);

                                // The XPath queries are absolute from the document root, so the
                                // root name and the Update and Alert paths must match exactly; a
                                // renamed or missing element yields null and ends in the catch.
                                XmlNode xmlUzelStrTitulVersUpdate = objXMLDok.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/AktualniVerze");
                                this.strDostupnaVerzeApp = xmlUzelStrTitulVersUpdate.InnerText;

                                XmlNode xmlUzelStrTitulVersMin = objXMLDok.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/MinimalniVerze");
                                this.strMinimalniVerzeApp = xmlUzelStrTitulVersMin.InnerText;

                                XmlNode xmlUzelStrURLUpdateFile = objXMLDok.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/UpdateFiles/FilesPath");
                                this.strDownloadURL = xmlUzelStrURLUpdateFile.InnerText;

                                XmlNode xmlUzelStrStrUpdateFile = objXMLDok.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Update/UpdateFiles/UpdateFile");
                                this.strUpdateFile = xmlUzelStrStrUpdateFile.InnerText;

                                // The AlertID node is dereferenced in the same statement, so an
                                // XML without it also goes to the catch and the whole check counts
                                // as failed, not just the alert.
                                strXMLAlertID = objXMLDok.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Alert/AlertID").InnerText;
                                XmlNode xmlUzelStrStrAlertText = objXMLDok.DocumentElement.SelectSingleNode("/DochazkaMyGalsanix/Alert/AlertText");
                                this.strAlertText = xmlUzelStrStrAlertText.InnerText;

                                // Reached only after all six nodes were read without an exception.
                                this.bolNacteniXMLUpdateOK = true;
                            }
                        }
                        else
                        {
                            strXMLString = string.Empty;
                            this.bolNacteniXMLUpdateOK = false;
                            this.strVysledekOvereni = "Nepodařilo se získat z webu informace o aktuální verzi programu. Opakujte akci později. Pokud problém přetrvává, kontaktujte technickou podporu.";
                            // "???" shows the available version as unknown;
                            // intAppVersionFromString turns it into 0 because it is not a number.
                            this.strDostupnaVerzeApp = "???";
                        };
                    }
                    catch
                    {
                        strXMLString = string.Empty;
                        this.bolNacteniXMLUpdateOK = false;
                        this.strVysledekOvereni = "Nepodařilo se získat z webu informace o aktuální verzi programu. Opakujte akci později. Pokud problém přetrvává, kontaktujte technickou podporu.";
                        this.strDostupnaVerzeApp = "???";
                    };
                };

                this.strInstalovanaVerzeApp = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                this.intInstalovanaVerzeApp = intAppVersionFromString(this.strInstalovanaVerzeApp);
                this.intMinimalniVerzeApp = intAppVersionFromString(this.strMinimalniVerzeApp);
                this.intDostupnaVerzeApp = intAppVersionFromString(this.strDostupnaVerzeApp);

                // Comparison in priority order: being below the minimum wins over a newer version
                // being available. Example: installed 1020304, minimum 1020400, available 1030000
                // gives the "cannot update" text and bolUpdateJeDostupny stays false.
                if (this.bolNacteniXMLUpdateOK)
                {
                    if (this.intInstalovanaVerzeApp < this.intMinimalniVerzeApp)
                    {
                        this.strVysledekOvereni = "Vaši aplikaci již nelze aktualizovat. Pro vyřešení problému kontaktujte technickou podporu.";
                        this.bolUpdateNelzeProvest = true;
                    }
                    else if (this.intDostupnaVerzeApp > this.intInstalovanaVerzeApp)
                    {
                        this.strVysledekOvereni = "Je dostupná nová verze aplikace. Doporučujeme provést aktualizaci.";
                        this.bolUpdateJeDostupny = true;
                    }
                    else
                    {
                        this.strVysledekOvereni = "Používáte aktuální verzi aplikace.";
                    };

                    // Test alertu - pokud se v XML souboru nachází "ALERT" v něm definovaný
                    if (!string.IsNullOrEmpty(strXMLAlertID))
                    {
                        this.intAlertID = Convert.ToInt32(strXMLAlertID);
                        // An AlertID of 0 or below leaves bolAlert false; only positive IDs raise
                        // it.
                        if (this.intAlertID > 0)
                        {
                            this.bolAlert = true;
                        };
                    };

                }
                else
                {
                    // Download or parsing failed: this shorter message replaces any earlier
                    // failure text, and all three update flags are still false here.
                    this.strVysledekOvereni = "Nepodařilo se načíst informace o dostupné aktualizaci aplikace.";
                };

                // Test licence, jelikož v případě vypršení SWM nelze provádět aktualizace programu
                ClassLicence.LicenceInfo objLicence = new ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);

                // The licence test runs whether or not the XML was read; an expiry date before
                // today overrides the version comparison by forcing bolUpdateNelzeProvest and
                // clearing bolUpdateJeDostupny, while strVysledekOvereni keeps its earlier text.
                if (objLicence.datSWMDo < DateTime.Today)
                {
                    this.strVarovaniVyprseniSWM = "Vypršela platnost podpory a možnost instalací nových verzí aplikace (Aktualizace a podpora). Aplikaci nelze aktualizovat. Pro získání možnosti aktualizací kontaktujte svou montážní firmu nebo firmu GARNOBEX s.r.o.";
                    this.bolUpdateJeDostupny = false;
                    this.bolUpdateNelzeProvest = true;
                };
            }
        }

        #endregion

        #region "Novinky u nové verze"

        /// <summary>
        /// Returns the text of every New element under the root's News element of the same update
        /// XML the constructor reads. An empty download or any exception, including a missing News
        /// element whose null result is dereferenced, yields a one-item list holding an error
        /// message; a string the XML helper rejects yields an empty list.
        /// </summary>
        public static List<string> NovinkyNoveVerze(bool bolValidacniVerze)
        {

            List<string> seznamNovinek = new List<string>();

            string strXMLString = string.Empty;
            string strURLUpdateXMLFile = string.Empty;

            //Určení zda se má testovat produkční anebo validační verze aplikace
            if (bolValidacniVerze)
            {
                strURLUpdateXMLFile = ClassGlobalniPromenne.strUpdateServer + "/download/DochazkaMyGalsanix/ValUpdate.xml";
            }
            else
            {
                strURLUpdateXMLFile = ClassGlobalniPromenne.strUpdateServer + "/download/DochazkaMyGalsanix/Update.xml";
            };

            using (WebClient objWCXml = new WebClient())
            {
                try
                {
                    strXMLString = objWCXml.DownloadString(strURLUpdateXMLFile);
                    if(!string.IsNullOrEmpty(strXMLString))
                    {
                        if (mirator.String.JeRetezecXML(strXMLString))
                        {
                            var doc = XDocument.Parse(strXMLString);
                            // Element("News") looks only at direct children of the root, so a News
                            // element nested deeper is not found and the null result ends in the
                            // catch.
                            seznamNovinek = doc.Root.Element("News")
                                .Elements("New")
                                .Select(element => element.Value)
                                .ToList();
                        };
                    }
                    else
                    {
                        seznamNovinek.Add("Nepodařilo se načíst seznam novinek aktuální verze programu.");
                    };
                }
                catch
                {
                    seznamNovinek.Add("Nepodařilo se načíst seznam novinek aktuální verze programu.");
                };
            };

            return seznamNovinek;
        }

        #endregion

        #region "Zobrazení form s infromacemi o novinkách"
        /// <summary>
        /// Shows the news form modally over frmOtevirak and disposes it once it closes; the flag is
        /// set before ShowDialog so it is already in place when the form appears.
        /// </summary>
        public static void ZobrazFrmNovinky(Control frmOtevirak, bool bolValidacniUpdate)
        {
            frmUpdateNovinky frmFormular = new frmUpdateNovinky();

            frmFormular.bolValidacniUpdate = bolValidacniUpdate;

            frmFormular.ShowDialog(frmOtevirak);
            frmFormular.Dispose();
        }
        #endregion

        #region "Převod verze aplikace v textové formě na integer hodnotu"
        public static int intAppVersionFromString(string strAppVersion)
        {
            int ret = 0;
            string rok = string.Empty;
            string mesic = string.Empty;
            string den = string.Empty;
            string denjednicka = string.Empty;

            if (string.IsNullOrEmpty(strAppVersion))
            {
                return ret;
            }

            string[] retezce1;

            try
            {
                retezce1 = strAppVersion.Split(new Char[] { '.' });
            }
            catch
            {
                return 0;
            };
            try
            {
                rok = string.Format("{0:0000}", Convert.ToInt16(retezce1[0]));
                mesic = string.Format("{0:00}", Convert.ToInt16(retezce1[1]));
                den = string.Format("{0:00}", Convert.ToInt16(retezce1[2]));
                denjednicka = string.Format("{0:00}", Convert.ToInt16(retezce1[3]));
            }
            catch
            {
                rok = string.Empty;
                mesic = string.Empty;
                den = string.Empty;
                denjednicka = string.Empty;
            };

            string vystup = rok + mesic + den + denjednicka;

            // A first part of 2148 or more always overflows Int32: "2148.0.0.0" gives
            // "2148000000", above 2147483647, so the catch returns 0.
            try
            {
                ret = Convert.ToInt32(vystup);
            }
            catch
            {
                ret = 0;
            };

            return ret;

        }
        #endregion

        #region "Získání struktury cfgDat"
        /// <summary>
        /// Reads the most recently written VerzeDat row (ordered by UpdateDne) from the
        /// configuration database's tblVerzeDat and returns its packed integer; no rows, a NULL
        /// value or an unparseable string all give 0.
        /// </summary>
        public static int intAktualniStrukturaCfgDat()
        {
            int ret = 0;
            string strAktVerzeCfgDat = string.Empty;

            // "[dbGalsanixCfgDB]" is a text placeholder, not a bracketed name: Replace puts
            // strDBJaDoDBO in its place, joined to "tblVerzeDat" with nothing in between.
            string strSQL = "SELECT TOP 1 VerzeDat FROM [dbGalsanixCfgDB]tblVerzeDat ORDER BY UpdateDne DESC";
            strSQL = strSQL.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO);

            Dictionary<string, Object> parametry;
            parametry = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDBXXX);
            // The query has no parameters, so an empty dictionary is passed; the reader and the
            // connection are closed explicitly after the row is read.
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQL, parametry);

            // Only one row is read, matching the TOP 1 of the query.
            if (dr.HasRows)
            {
                dr.Read();
                if (dr["VerzeDat"] != DBNull.Value)
                {
                    strAktVerzeCfgDat = Convert.ToString(dr["VerzeDat"]);
                }
                ret = intAppVersionFromString(strAktVerzeCfgDat);
            };
            dr.Close();
            conn1.Close();

            return ret;
        }


        /// <summary>
        /// Same query as intAktualniStrukturaCfgDat but returns the raw VerzeDat text, or an empty
        /// string when there is no row or the value is NULL.
        /// </summary>
        public static string strAktualniStrukturaCfgDat()
        {
            string ret = string.Empty;

            string strSQL = "SELECT TOP 1 VerzeDat FROM [dbGalsanixCfgDB]tblVerzeDat ORDER BY UpdateDne DESC";
            strSQL = strSQL.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO);

            Dictionary<string, Object> parametry;
            parametry = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDBXXX);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQL, parametry);

            if (dr.HasRows)
            {
                dr.Read();
                if (dr["VerzeDat"] != DBNull.Value)
                {
                    ret = Convert.ToString(dr["VerzeDat"]);
                };
            };
            dr.Close();
            conn1.Close();

            return ret;
        }
        #endregion

        #region "Získání struktury dat firemní databáze"

        /// <summary>
        /// Reads the firm database's latest tblVerzeDat row through gstrConnectionString without a
        /// database prefix, so the table of whichever database that connection string opens is
        /// used. Ordering by UpdateDne returns the most recently recorded version, not necessarily
        /// the highest one.
        /// </summary>
        public static int intAktualniStrukturaFiremnichDat()
        {
            int ret = 0;
            string strVerzeFiremnichDat = string.Empty;

            string strSQL = "SELECT TOP 1 VerzeDat FROM tblVerzeDat ORDER BY UpdateDne DESC";
            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // The connection is opened here rather than inside a helper; the command is disposed
            // by its using block while the reader and the connection are closed by hand.
            conn1.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, conn1))
            {
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    if (dr["VerzeDat"] != DBNull.Value)
                    {
                        strVerzeFiremnichDat = Convert.ToString(dr["VerzeDat"]);
                    };
                    ret = intAppVersionFromString(strVerzeFiremnichDat);
                };
                dr.Close();
            };
            conn1.Close();

            return ret;
        }

        public static string strAktualniStrukturaFiremnichDat()
        {
            string ret = string.Empty;

            string strSQL = "SELECT TOP 1 VerzeDat FROM tblVerzeDat ORDER BY CAST(PARSENAME(VerzeDat, 4) AS int) DESC, CAST(PARSENAME(VerzeDat, 3) AS int) DESC, CAST(PARSENAME(VerzeDat, 2) AS int) DESC, CAST(PARSENAME(VerzeDat, 1) AS int) DESC, UpdateDne DESC";
            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn1.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, conn1))
            {
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    if (dr["VerzeDat"] != DBNull.Value)
                    {
                        ret = Convert.ToString(dr["VerzeDat"]);
                    };
                };
                dr.Close();
            };
            conn1.Close();

            return ret;
        }

        #endregion

        #region "Převod verze aplikace v textové formě na datovou proměnnou typu DateTime"
        /// <summary>
        /// Reads the first three dotted parts as year, month and day and builds a DateTime; the
        /// fourth part is ignored. Null or empty input, missing or non-numeric parts, a year of
        /// 2014 or less, or an impossible day such as day 30 in month 2 all return
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime datAppVersionFromString(string strAppVersion)
        {
            DateTime ret = DateTime.MinValue;
            int int_rok = 0;
            int int_mesic = 0;
            int int_den = 0;

            if (string.IsNullOrEmpty(strAppVersion))
            {
                return ret;
            }

            string[] retezce1;

            try
            {
                retezce1 = strAppVersion.Split(new Char[] { '.' });
            }
            catch
            {
                return ret;
            };
            try
            {
                int_rok = Convert.ToInt16(retezce1[0]);
                int_mesic = Convert.ToInt16(retezce1[1]);
                int_den = Convert.ToInt16(retezce1[2]);
            }
            catch
            {
                int_rok = 0;
                int_mesic = 0;
                int_den = 0;
            };

            // A parse failure resets the year to 0, so this test also filters it out; a valid year
            // with month 0 still reaches the constructor and ends in its catch.
            if (int_rok > 2014)
            {

                try
                {
                    ret = new DateTime(int_rok, int_mesic, int_den);
                }
                catch
                {
                    ret = DateTime.MinValue;
                };
            };

            return ret;

        }
        #endregion

        #region Statické metody

        #region "Test, zda je databáze v poslední verzi struktury"
        /// <summary>
        /// Vráti True, pokud je databáze ve struktuře korespondující s verzí aplikace.
        /// </summary>
        /// <returns></returns>
        public static bool JeAktualniStrukturaCfgDatNaSQL()
        {
            // Returns false when the configuration database records an older structure than the
            // running build, true when it is equal or newer, with a warning box when strictly
            // newer, and true after first writing the current version when tblVerzeDat is empty.
            bool ret = false;
            // The assembly version serves as the expected data structure version, so a build with
            // a higher version number requires a higher VerzeDat in the configuration database.
            string dbCfgVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            int intAktualniVerzeAppDat = intAppVersionFromString(dbCfgVersion);

            string strAktVerzeCfgDat = string.Empty;

            int intAktVerzeCfgDat = 0;

            string strSQL = "SELECT TOP 1 VerzeDat FROM [dbGalsanixCfgDB]tblVerzeDat ORDER BY UpdateDne DESC";
            strSQL = strSQL.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO);

            Dictionary<string, Object> parametry;
            parametry = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDBXXX);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQL, parametry);

            if (dr.HasRows)
            {
                dr.Read();
                if (dr["VerzeDat"] != DBNull.Value)
                {
                    strAktVerzeCfgDat = Convert.ToString(dr["VerzeDat"]);
                }
                // A NULL VerzeDat leaves the string empty and the integer 0, which is below any
                // parseable assembly version, so the method then returns false.
                intAktVerzeCfgDat = intAppVersionFromString(strAktVerzeCfgDat);
                // Example: configuration 1020305 against application 1020304 shows the warning and
                // returns true; 1020303 returns false without any message, leaving the reaction to
                // the caller.
                if (intAktVerzeCfgDat >= intAktualniVerzeAppDat)
                {
                    if (intAktVerzeCfgDat > intAktualniVerzeAppDat)
                    {
                        MessageBox.Show("Data na SQL Serveru mají novější strukturu než aktuálně spuštěná verze docházkového systému. Doporučujeme provést update aplikace, jelikož program nemusí pracovat správně.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    };
                    ret = true;
                };
            }
            else
            {
                //Nejsou tam žádné informace, tedy ještě konfigurační databáze nebyla používaná, zalogujeme aktuální stav se stavem Update=OK a vrátíme True
                ZapisAktualniVerziDatDoCfgDB(dbCfgVersion, true);
                // The row just written carries the running assembly version, so a later call finds
                // both versions equal; true is returned whether or not the write succeeded.
                ret = true;
            };
            dr.Close();
            conn1.Close();

            return ret;
        }
        #endregion

        #region "Uložení informace o aktuální verzi struktury dat do cfgDB"
        /// <summary>
        /// Tests whether the current login can create and drop a table: it counts tables named
        /// tblTMP through ClassSpolecneMetody.ExecuteScalar, drops an existing one or else creates
        /// and drops it, and returns ExecuteSQLScript's result. A count that cannot be converted
        /// becomes 0; a count other than 0 or 1 returns false without running any script.
        /// </summary>
        public static bool CheckSQLRights()
        {
            bool ret = false;
            string strSQL = string.Empty;

            object obj = ClassSpolecneMetody.ExecuteScalar("SELECT COUNT(TABLE_NAME) AS CountOfTempTbl FROM information_schema.TABLES WHERE TABLE_NAME = 'tblTMP'");
            int intCountOfTempTbl = 0;

            try
            {
                intCountOfTempTbl = Convert.ToInt32(obj);
            }
            catch
            {
                intCountOfTempTbl = 0;
            };

            if (intCountOfTempTbl == 1)
            {
                // A tblTMP that already exists is only dropped; the success of that drop alone
                // decides the result.
                strSQL = "DROP TABLE [dbo].[tblTMP] GO ";
            }
            else if (intCountOfTempTbl == 0)
            {
                strSQL = "CREATE TABLE [dbo].[tblTMP]([Test][nvarchar](10) NOT NULL) GO DROP TABLE [dbo].[tblTMP] GO";
            }
            else
            {
                return ret;
            }

            ret = ClassSpolecneMetody.ExecuteSQLScript(strSQL);

            return ret;
        }

        /// <summary>
        /// Uloží informace o aktuální verzi struktury dat do konfigurační databáze.
        /// </summary>
        /// <param name="strVerzeDat"></param>
        /// <returns></returns>
        public static bool ZapisAktualniVerziDatDoCfgDB(string strVerzeDat, bool bolVysledekUpdatu)
        {
            // Inserts one tblVerzeDat row into the configuration database holding the given
            // version, this computer's name as Stanice and the update result as UpdateOK, and
            // returns ExecuteNonQuery2's result.
            bool ret = false;

            string strLogMessage = string.Empty;

            string strSQLInsertColumn = string.Empty;
            string strSQLValues = string.Empty;

            string pcName = Environment.MachineName;

            SqlConnection conn2 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDBXXX);
            conn2.Open();

            string strSQLInsert = "INSERT INTO [dbGalsanixCfgDB]tblVerzeDat (VerzeDat, Stanice, UpdateOK) ";
            strSQLValues = strSQLValues + "@VerzeDat, "; //Value[0]
            strSQLValues = strSQLValues + "@Stanice, "; //Value[1]
            strSQLValues = strSQLValues + "@UpdateOK, "; //Value[2]
            // Cuts the trailing ", " and appends a space, giving "VALUES (@VerzeDat, @Stanice,
            // @UpdateOK )"; these three names must match the dictionary keys added below.
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";


            // The placeholder is replaced after the INSERT and VALUES parts are joined, so the row
            // goes to the same configuration database the version readers query.
            string strSQLNonQuery1 = (strSQLInsert + strSQLValues).Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO);

            Dictionary<string, object> parametry = new Dictionary<string, object>();

            // The version, machine name and flag are passed as parameters rather than spliced into
            // the statement text.
            parametry.Add("@VerzeDat", strVerzeDat);
            parametry.Add("@Stanice", pcName);
            parametry.Add("@UpdateOK", bolVysledekUpdatu);

            if (ClassSpolecneMetody.ExecuteNonQuery2(strSQLNonQuery1, parametry))
            {
                ret = true;
            };

            return ret;
        }

        /// <summary>
        /// Same insert as ZapisAktualniVerziDatDoCfgDB but without a database prefix, so the row
        /// lands in tblVerzeDat of whichever database ExecuteNonQuery2's connection uses;
        /// intAktualniStrukturaFiremnichDat reads this table back as the firm data version.
        /// </summary>
        public static bool ZapisAktualniVerziDatDoDBFirmy(string strVerzeDat, bool bolVysledekUpdatu)
        {
            bool ret = false;

            string strLogMessage = string.Empty;


            string strSQLInsertColumn = string.Empty;
            string strSQLValues = string.Empty;

            string pcName = Environment.MachineName;

            string strSQLInsert = "INSERT INTO tblVerzeDat (VerzeDat, Stanice, UpdateOK) ";
            strSQLValues = strSQLValues + "@VerzeDat, "; //Value[0]
            strSQLValues = strSQLValues + "@Stanice, "; //Value[1]
            strSQLValues = strSQLValues + "@UpdateOK, "; //Value[2]
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            string strSQLNonQuery1 = strSQLInsert + strSQLValues;

            Dictionary<string, object> parametry = new Dictionary<string, object>();

            parametry.Add("@VerzeDat", strVerzeDat);
            parametry.Add("@Stanice", pcName);
            parametry.Add("@UpdateOK", bolVysledekUpdatu);

            if (ClassSpolecneMetody.ExecuteNonQuery2(strSQLNonQuery1, parametry))
            {
                ret = true;
            };

            return ret;
        }
        #endregion

        #region "Funkce pro update struktury dat: convert struktury konfigurační databáze"

        /// <summary>
        /// Configuration step that runs no SQL: it replaces Updater.exe from Updater.bin through
        /// UpdateUpdateru and calls ClassLicence.UpdateLK, logging each outcome between separator
        /// lines. Both steps run even when the first fails, and the method returns true only when
        /// both succeed.
        /// </summary>
        public static bool UpdateCfg_2020062401(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;              //Default
            bool bolSoucastUpdatuOK = false;
            string strSQLScript = string.Empty;
            string strLogMsgOK = string.Empty;
            string strLogMsgErr = string.Empty;
            string strLogMessage = string.Empty;
            string strDBJmeno = ClassGlobalniPromenne.gstrConnectionStringInitialCatalog;

            // Each migration opens its block in the update log with a separator, the current time
            // and both version strings, and closes it with another separator, so each run forms
            // one block in Update.log.
            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace konfigurační databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Aktualizace updatera"
            strLogMsgOK = "Aplikace updater.exe byla úspěšně aktualizována"; strLogMsgErr = "Nepodařilo se zaktualizovat aplikaci updater.exe";
            // A missing Updater.bin also counts as a failure here, because UpdateUpdateru returns
            // false when there is nothing to move.
            if (!ClassUpdateAplikace.UpdateUpdateru())
            {
                LogPrubehuUpdatu(strLogMsgErr);
                ret = false;
            }
            else
            {
                LogPrubehuUpdatu(strLogMsgOK);
            };
            #endregion

            #region "Aktualizace licence"
            strLogMsgOK = "Licence byla úspěšně aktualizována"; strLogMsgErr = "Nepodařilo se zaktualizovat licenci";
            if (!ClassLicence.UpdateLK())
            {
                LogPrubehuUpdatu(strLogMsgErr);
                ret = false;
            }
            else
            {
                LogPrubehuUpdatu(strLogMsgOK);
            };
            #endregion

            #region "Ukončení Update skriptu pro konfigurační databázi SQL serveru"
            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            // From here bolSoucastUpdatuOK equals ret, and it is the value the method returns.
            if (ret == true)
            {
                bolSoucastUpdatuOK = true;
            };

            if (bolSoucastUpdatuOK == false)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            return bolSoucastUpdatuOK;
            #endregion
        }

        /// <summary>
        /// Runs four scripts against the configuration database named by
        /// gstrConnectionStringInitialCatalog: re-creates the rights foreign key with cascading
        /// update and delete, adds right 12 to tblPrava_SeznamPrav and grants it to every user who
        /// has right 1 enabled. Each step runs even when an earlier one failed; any failure makes
        /// the method return false.
        /// </summary>
        public static bool UpdateCfg_2020121601(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;              //Default
            bool bolSoucastUpdatuOK = false;
            string strSQLScript = string.Empty;     //SQL,která se commitne při updatu
            string strLogMsgOK = string.Empty;      //Info zprava do logu
            string strLogMsgErr = string.Empty;     //Info zprava do logu
            string strLogMessage = string.Empty;    //Info zprava do logu
            string strDBJmeno = ClassGlobalniPromenne.gstrConnectionStringInitialCatalog;

            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace konfigurační databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Úprava tabulek v tblPravaUzivatelu v konfigurační databázi SQL serveru"

            // Each script starts with USE, switching to the configuration database before its
            // statements run.
            strSQLScript = "USE [" + strDBJmeno + "] GO ";
            // Dropping and re-adding the constraint are separate calls; if the drop fails, for
            // example because the constraint is absent, the add still runs but the method reports
            // failure.
            strSQLScript += "ALTER TABLE [tblPravaUzivatelu] DROP CONSTRAINT [FK_tblPrava_SeznamPrav_tblPrava] GO ";

            strLogMsgOK = "V tabulce tblPravaUzivatelu byl odstraněn constraint FK_tblPrava_SeznamPrav_tblPrava"; strLogMsgErr = "Chyba při odstraňování constraitu FK_tblPrava_SeznamPrav_tblPrava v tblPravaUzivatelu";
            bolSoucastUpdatuOK = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr);

            if (bolSoucastUpdatuOK == false)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            strSQLScript = "USE [" + strDBJmeno + "] GO ";
            // With ON UPDATE and ON DELETE CASCADE, changing or deleting a row of
            // tblPrava_SeznamPrav now changes or deletes the matching tblPravaUzivatelu rows;
            // Update_2020121601 later deletes rights from that list.
            strSQLScript += "ALTER TABLE [dbo].[tblPravaUzivatelu]  WITH CHECK ADD  CONSTRAINT [FK_tblPrava_SeznamPrav_tblPrava] FOREIGN KEY([PravoID]) ";
            strSQLScript += "REFERENCES [dbo].[tblPrava_SeznamPrav] ([PravoID]) ON UPDATE CASCADE ON DELETE CASCADE GO ";

            strLogMsgOK = "V tabulce tblPravaUzivatelu byl vytvořen constraint FK_tblPrava_SeznamPrav_tblPrava"; strLogMsgErr = "Chyba při vytváření constraitu FK_tblPrava_SeznamPrav_tblPrava v tblPravaUzivatelu";
            bolSoucastUpdatuOK = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr);

            if (bolSoucastUpdatuOK == false)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            // Right 12 must exist in tblPrava_SeznamPrav before the next script inserts
            // tblPravaUzivatelu rows with PravoID 12, because the foreign key just added checks
            // that reference.
            strSQLScript = "USE [" + strDBJmeno + "] GO ";
            strSQLScript += "INSERT INTO [dbo].[tblPrava_SeznamPrav] ([PravoID],[SkupinaID],[PravoPopis],[PoradiVeSkupine]) ";
            strSQLScript += "VALUES ('12','1','Zobrazení absencí','4') GO ";

            strLogMsgOK = "V tabulce tblPrava_SeznamPrav bylo přidáno oprávnění Zobrazení absencí"; strLogMsgErr = "Nepodařilo se vložit oprávnění Zobrazení absencí do tblPrava_SeznamPrav";
            bolSoucastUpdatuOK = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr);

            if (bolSoucastUpdatuOK == false)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            strSQLScript = "USE [" + strDBJmeno + "] GO ";
            // Copies each enabled right-1 grant to right 12 with the same DatabazeID, UzivatelID
            // and Opravneni, so each user with right 1 enabled for a database also gets right 12
            // there; grants with other Opravneni values are not copied.
            strSQLScript += "INSERT INTO " +
                            "tblPravaUzivatelu(DatabazeID, PravoID, UzivatelID, Opravneni) " +
                            "SELECT DatabazeID, 12, UzivatelID, Opravneni FROM tblPravaUzivatelu WHERE(PravoID = 1 AND Opravneni = 1) " +
                            "GO ";

            strLogMsgOK = "V tabulce tblPrava_SeznamPrav bylo přidáno oprávnění Zobrazení absencí uživatelům s PravoID = 1"; strLogMsgErr = "Nepodařilo se vložit oprávnění Zobrazení absencí do tblPrava_SeznamPrav uživatelům s PravoID = 1";
            bolSoucastUpdatuOK = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr);

            if (bolSoucastUpdatuOK == false)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };


            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            // After this, bolSoucastUpdatuOK is false only when ret is false and the last script
            // failed, in which case that script is logged a second time.
            if(ret == true)
            {
                bolSoucastUpdatuOK = true;
            };

            if (bolSoucastUpdatuOK == false)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            return ret;
            #endregion

        }

        #endregion

        #region "Funkce pro update dat firemní databáze"

        /// <summary>
        /// Migrates the firm database the user has selected: renames one user setting key and
        /// inverts its value, makes tblUzivatelskaNastaveni.Pole a NOT NULL nvarchar(100) and
        /// creates the scalar functions fnJmenoZamestnanceFromZamestnanecID and
        /// fnSestavJmenoZamestnance. A failed script is logged and sets the result to false, and
        /// the later scripts still run.
        /// </summary>
        public static bool Update_2018102901(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;

            string strSQLScript = string.Empty;
            string strLogMsgOK = string.Empty;
            string strLogMsgErr = string.Empty;
            string strLogMessage = string.Empty;

            // The database name comes from the user's current selection and goes into each
            // script's USE statement, so every script here targets that one firm database.
            DatabazeDochazky objPouzivanaDatabaze = ClassSpolecneMetody.UzivatelemVybranaDatabazeDochazky();

            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Update tblUzivatelskaNastaveni."
            // The rename must run before the inversion below, whose WHERE clause already looks for
            // the new key.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO UPDATE [tblUzivatelskaNastaveni]  ";
            strSQLScript = strSQLScript + "SET [Pole] = 'ZobrazovatSouhrnCasuDesitkove' ";
            strSQLScript = strSQLScript + "WHERE [Pole] = 'ZobrazovatSouhrnCasuJakoCas' GO ";

            strLogMsgOK = "V tabulce tblUzivatelskaNastaveni byla aktualizována hodnota ZobrazovatSouhrnCasuDesitkove"; strLogMsgErr = "Chyba při aktualizaci pole ZobrazovatSouhrnCasuJakoCas v tabulce tblUzivatelskaNastaveni";

            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ";
            strSQLScript = strSQLScript + "UPDATE [tblUzivatelskaNastaveni] ";
            // 1 ^ bolValue is a bitwise XOR on the bit column: 0 becomes 1, 1 becomes 0 and NULL
            // stays NULL. Running this script a second time inverts the values back.
            strSQLScript = strSQLScript + "SET [bolValue] = 1 ^ [bolValue] ";
            strSQLScript = strSQLScript + "WHERE [Pole] = 'ZobrazovatSouhrnCasuDesitkove' GO ";               //Smarkne bolValue pro Pole = ZobrazovatSouhrnCasuDesitkove

            strLogMsgOK = "V tabulce tblUzivatelskaNastaveni byla aktualizováno nastavení ZobrazovatSouhrnCasuDesitkove"; strLogMsgErr = "Chyba při aktualizaci nastavení uživatelského nastavení ZobrazovatSouhrnCasuDesitkove";

            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ";
            // ALTER COLUMN to NOT NULL fails if any row still holds NULL in Pole; the column then
            // keeps its old definition and the step is logged as an error.
            strSQLScript = strSQLScript + "ALTER TABLE [tblUzivatelskaNastaveni] " +     //Modifikace sloupce Pole - prodloužení pole na 100 znaků a změna na not null
                                "ALTER COLUMN [Pole] nvarchar(100) NOT NULL GO ";

            strLogMsgOK = "Změna struktury tblUzivatelskaNastaveni proběhla v pořádku"; strLogMsgErr = "Chyba při změně struktury tblUzivatelskaNastaveni";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            #endregion

            #region "Skalární funkce fnJmenoZamestnanceFromZamestnanecID"
            // The function looks up one employee row and formats its name through
            // dbo.fnSestavJmenoZamestnance, which the next script creates; an unknown
            // ZamestnanecID leaves @JmenoZamestnance NULL.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnJmenoZamestnanceFromZamestnanecID] (@ZamestnanecID int,@TypZobrazeni int) \r\n" +
                                    "RETURNS varchar(206) \r\n" +
                                    "AS \r\n" +
                                    "BEGIN \r\n" +
                                    "DECLARE @JmenoZamestnance varchar(206) \r\n" +
                                    "SELECT @JmenoZamestnance = dbo.fnSestavJmenoZamestnance(TitulPred, Jmeno, Prijmeni, TitulZa, @TypZobrazeni) \r\n" +
                                    "FROM tblZamestnanci \r\n" +
                                    "WHERE(ZamestnanecID = @ZamestnanecID) \r\n" +
                                    "RETURN @JmenoZamestnance \r\n" +
                                    "END ";

            strLogMsgOK = "Vytvořena skalární funkce fnJmenoZamestnanceFromZamestnanecID"; strLogMsgErr = "Chyba při vytváření skalární funkce fnJmenoZamestnanceFromZamestnanecID";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Skalární funkce fnSestavJmenoZamestnance"
            // Builds a display name after turning each NULL argument into an empty string. Formats
            // 0 and 1 give surname then first name, 2 first name then surname, 3 and 4 put
            // TitulPred in front and ", TitulZa" behind, 5 and 6 append ", TitulPred" and ",
            // TitulZa" after the name. Example with TitulPred T1, Jmeno J, Prijmeni P, TitulZa T2:
            // format 3 gives "T1 P J, T2", format 6 gives "J P, T1, T2". Any other format returns
            // NULL because @SestaveneJmeno was never set.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnSestavJmenoZamestnance] \r\n" +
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

            // @SestaveneJmeno is declared char(206), a fixed-length type padded with spaces, which
            // is why every branch trims it before returning; the same trim removes the leading
            // space formats 3 and 4 produce when TitulPred is empty.
            strLogMsgOK = "Vytvořena skalární funkce fnSestavJmenoZamestnance"; strLogMsgErr = "Chyba při vytváření skalární funkce fnSestavJmenoZamestnance";

            bool bolSoucastUpdatuOK = ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr);

            if (!bolSoucastUpdatuOK)
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            #endregion

            #region "Závěrečná logovací hláška"

            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            #endregion

            return ret;
        }

        /// <summary>
        /// Creates tblHromadneVlozeniDat and links tblPrichodyOdchody rows to it, adds columns to
        /// tblZamestnanci and tblPrichodyOdchodyTypy, creates
        /// tblPrichodyOdchodyAutomatickePrestavky and inserts one row into
        /// tblPrichodyOdchodyZdrojeUdalosti, all in the selected firm database. The scripts run in
        /// this order and a failure only clears the result.
        /// </summary>
        public static bool Update_2019043001(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;
            string strSQLScript = string.Empty;
            string strLogMsgOK = string.Empty;
            string strLogMsgErr = string.Empty;
            string strLogMessage = string.Empty;

            DatabazeDochazky objPouzivanaDatabaze = ClassSpolecneMetody.UzivatelemVybranaDatabazeDochazky();

            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Vložení nové tabulky tblHromadneVlozeniDat."
            // DatumCasVlozeni gets a getdate() default in the same script, so inserts may leave it
            // out; the table must exist before the foreign key two scripts below can reference it.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO " +
                            "CREATE TABLE [dbo].[tblHromadneVlozeniDat]" +
                            "([HromadneVlozeniID] [int] IDENTITY(1,1) NOT NULL," +
                            "[DatumCasVlozeni] [datetime] NOT NULL," +
                            "[VytvorilUzivatelID] [int] NOT NULL," +
 "CONSTRAINT [PK_tblHromadneVlozeniDat] PRIMARY KEY CLUSTERED" +
"([HromadneVlozeniID] ASC)" +
"WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO " +
"SET ANSI_PADDING OFF GO " +
"ALTER TABLE [dbo].[tblHromadneVlozeniDat] ADD  CONSTRAINT [DF_tblHromadneVlozeniDat_DatumCasVlozeni]  DEFAULT (getdate()) FOR [DatumCasVlozeni] GO ";

            strLogMsgOK = "Byla vytvořena tabulka tblHromadneVlozeniDat"; strLogMsgErr = "Chyba při vytváření tabulky tblHromadneVlozeniDat";

            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };


            // The new column is nullable, so existing rows keep NULL and belong to no
            // tblHromadneVlozeniDat row.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE[dbo].[tblPrichodyOdchody] ADD [HromadneVlozeniID] [int] NULL GO ";
            strLogMsgOK = "Bylo přidáno pole HromadneVlozeniID do tblPrichodyOdchody"; strLogMsgErr = "Chyba při při vytváření pole HromadneVlozeniID v tblPrichodyOdchody";

            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            // WITH NOCHECK skips validating existing rows, and ON DELETE CASCADE means deleting a
            // tblHromadneVlozeniDat row deletes every tblPrichodyOdchody row that references it;
            // NOT FOR REPLICATION exempts replication agents from the check.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE[dbo].[tblPrichodyOdchody] WITH NOCHECK " +
                            "ADD CONSTRAINT[FK_tblPrichodyOdchody_tblHromadneVlozeniDat] FOREIGN KEY([HromadneVlozeniID]) " +
                            "REFERENCES[dbo].[tblHromadneVlozeniDat] ([HromadneVlozeniID]) " +
                            "ON DELETE CASCADE " +
                            "NOT FOR REPLICATION GO ";

            strLogMsgOK = "Byl vytvořen FK_tblPrichodyOdchody_tblHromadneVlozeniDat"; strLogMsgErr = "Chyba při při vytváření FK_tblPrichodyOdchody_tblHromadneVlozeniDat";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Nová pole v tblZamestnanci."
            // All five columns are added as nullable, so existing employees get NULL and no
            // default is needed.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [tblZamestnanci] ADD [AutomatickePrestavky] [bit] NULL GO " +
                                "ALTER TABLE [tblZamestnanci] ADD [ZpusobVkladaniPrestavky] [int] NULL GO " +
                                "ALTER TABLE [tblZamestnanci] ADD [Prestavka_TypPrichoduOdchoduID] [int] NULL GO " +
                                "ALTER TABLE [tblZamestnanci] ADD [PrestavkaOdXZa] [time](0) NULL GO " +
                                "ALTER TABLE [tblZamestnanci] ADD [DelkaPrestavky] [time](0) NULL GO ";

            strLogMsgOK = "Změna struktury tblZamestnanci proběhla v pořádku"; strLogMsgErr = "Chyba při změně struktury tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Nová pole v tblPrichodyOdchodyTypy."
            // AutomatickePrestavky is added nullable, set to 0 for every existing row and only
            // then made NOT NULL, because adding it NOT NULL without a default fails on a table
            // that already has rows. The other NOT NULL changes fail if their columns still hold
            // NULL, and since all of this is one script, the step reports a single result.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [tblPrichodyOdchodyTypy] ADD [AutomatickePrestavky] [bit] NULL GO " +
                           "UPDATE [tblPrichodyOdchodyTypy] SET [AutomatickePrestavky] = 0 GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [TypPrichoduOdchodu] [nvarchar](59) NOT NULL GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [Prichod] [bit] NOT NULL GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [Odchod] [bit] NOT NULL GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [Priorita] [bit] NOT NULL GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [ZapocitavatDoPracovniDoby] [bit] NOT NULL GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [ZapocitavatDoPrestavek] [bit] NOT NULL GO " +
                           "ALTER TABLE [tblPrichodyOdchodyTypy] ALTER COLUMN [AutomatickePrestavky] [bit] NOT NULL GO ";

            strLogMsgOK = "Změna struktury tblPrichodyOdchodyTypy proběhla v pořádku"; strLogMsgErr = "Chyba při změně struktury tblPrichodyOdchodyTypy";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Nová tabulka tblPrichodyOdchodyAutomatickePrestavky"

            // The table gets only an identity key, an employee ID and a date; this script adds no
            // foreign key to tblZamestnanci.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO " +
                            "CREATE TABLE [dbo].[tblPrichodyOdchodyAutomatickePrestavky]" +
                            "([AutoPrestavkaID] [int] IDENTITY(1,1) NOT NULL," +
                            "[ZamestnanecID] [int] NOT NULL," +
                            "[Datum] [date] NOT NULL," +
 " CONSTRAINT [PK_tblPrichodyOdchodyAutomatickePrestavky] PRIMARY KEY CLUSTERED" +
" (\t[AutoPrestavkaID] ASC)" +
"WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO " +
"SET ANSI_PADDING OFF GO ";

            strLogMsgOK = "Byla vytvořena tabulka tblPrichodyOdchodyAutomatickePrestavky"; strLogMsgErr = "Chyba při vytváření tabulky tblPrichodyOdchodyAutomatickePrestavky";

            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            #endregion

            #region "Update tabulky tblPrichodyOdchodyZdrojeUdalosti"

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO INSERT INTO [dbo].[tblPrichodyOdchodyZdrojeUdalosti] " +
                           "(ZdrojUdalostiPrichoduOdchodu) " +
                           "VALUES ('Vloženo automaticky programem') GO";

            strLogMsgOK = "Tabulka tblPrichodyOdchodyZdrojeUdalosti doplněna o hodnotu 'Vloženo automaticky programem'"; strLogMsgErr = "Chyba při doplnění tabulky tblPrichodyOdchodyZdrojeUdalosti";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Závěrečná logovací hláška."

            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            #endregion

            return ret;
        }

        /// <summary>
        /// Rebuilds the key of tblAbsenceDruhy as an IDENTITY column, adds the Sick days absence
        /// type, vacation columns in tblZamestnanci and VcetneDnuVolna in tblAbsence, drops fixed
        /// absence columns from tblTiskDochazkaSouhrnSoucty and creates
        /// tblTiskDochazkaSouhrnAbsence. Each of the six scripts is logged separately, and a
        /// failure only clears the result.
        /// </summary>
        public static bool Update_2020062401(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;
            string strSQLScript = string.Empty;     //SQL,která se commitne při updatu
            string strLogMsgOK = string.Empty;      //Info zprava do logu
            string strLogMsgErr = string.Empty;     //Info zprava do logu
            string strLogMessage = string.Empty;    //Info zprava do logu

            DatabazeDochazky objPouzivanaDatabaze = ClassSpolecneMetody.UzivatelemVybranaDatabazeDochazky();

            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Klíčové pole u tblAbsenceDruhy"

            // The key rebuild is one script with a fixed order: the foreign key from tblAbsence
            // goes first because a referenced primary key cannot be dropped, the primary key goes
            // before its column can be dropped, and the new IDENTITY column must exist before the
            // new primary and foreign keys point at it.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ";
            strSQLScript += "ALTER TABLE [dbo].tblAbsenceDruhy ADD [BK] [smallint] NULL GO ";
            strSQLScript += "ALTER TABLE [dbo].[tblAbsence] DROP CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] GO ";
            strSQLScript += "ALTER TABLE [dbo].[tblAbsenceDruhy] DROP CONSTRAINT [PK_tblAbsenceDruhy] WITH ( ONLINE = OFF ) GO ";
            strSQLScript += "ALTER TABLE [dbo].tblAbsenceDruhy DROP COLUMN DruhAbsenceID GO ";
            // Adding an IDENTITY column numbers the existing rows anew from 1 in an order the
            // server chooses; the foreign key re-added WITH CHECK below fails if any
            // tblAbsence.DruhAbsenceID then has no matching row.
            strSQLScript += "ALTER TABLE [dbo].tblAbsenceDruhy ADD [DruhAbsenceID] [int] IDENTITY(1,1) NOT NULL GO ";
            strSQLScript += "ALTER TABLE [dbo].[tblAbsenceDruhy] ADD  CONSTRAINT [PK_tblAbsenceDruhy] PRIMARY KEY CLUSTERED ([DruhAbsenceID] ASC)";
            strSQLScript += "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";
            strSQLScript += "ALTER TABLE [dbo].[tblAbsence]  WITH CHECK ADD  CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] FOREIGN KEY([DruhAbsenceID]) ";
            strSQLScript += "REFERENCES [dbo].[tblAbsenceDruhy] ([DruhAbsenceID]) GO ";
            strSQLScript += "ALTER TABLE [dbo].[tblAbsence] CHECK CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] GO ";
            // The two unique indexes forbid duplicate DruhAbsence and Zkratka values, so the Sick
            // days insert in the next script fails if either value already exists.
            strSQLScript += "CREATE UNIQUE NONCLUSTERED INDEX [IX_tblAbsenceDruhy_DruhAbsence] ON [dbo].[tblAbsenceDruhy] ([DruhAbsence] ASC) " +
                            "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";
            strSQLScript += "CREATE UNIQUE NONCLUSTERED INDEX [IX_tblAbsenceDruhy_Zkratka] ON [dbo].[tblAbsenceDruhy] ([Zkratka] ASC) " +
                            "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";

            strLogMsgOK = "Bylo nastaveno IDENTITY v tblAbsenceDruhy"; strLogMsgErr = "Chyba při vytváření IDENTITY v tblAbsenceDruhy";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            #endregion

            #region "Absence Sick days"

            // Marks type 1 with BK 1 and inserts Sick days with BK 2; which row gets BK 1 depends
            // on the numbering the rebuild above produced.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                            "UPDATE [dbo].[tblAbsenceDruhy] SET [BK] = '1' WHERE [DruhAbsenceID] = 1 GO " +
                            "INSERT INTO [dbo].[tblAbsenceDruhy] ([DruhAbsence],[Zkratka],[TypDilciAbsence],[Poradi],[BK]) " +
                            "VALUES ('Sick days', 'SD', '0', '9', '2') GO";

            strLogMsgOK = "Byla přidána absence Sick days do tblAbsenceDruhy"; strLogMsgErr = "Chyba při vkládání absence Sick days do tblAbsenceDruhy";

            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            #endregion

            #region "Pole v tblZamestnanci pro evidenci dovolené"

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaRocniNarok] [float] NULL GO " +
                                "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaStara] [float] NULL GO " +
                                "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaDodatkova] [float] NULL GO " +
                                "ALTER TABLE [dbo].[tblZamestnanci] ADD [DovolenaKraceni] [float] NULL GO " +
                                "ALTER TABLE [dbo].[tblZamestnanci] ADD [SickDays] [float] NULL GO";

            strLogMsgOK = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci"; strLogMsgErr = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Pole v tblAbsence pro včetně dnů volna"

            // Add nullable, fill with 0, then make NOT NULL, so every existing absence ends with
            // VcetneDnuVolna = 0.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                            "ALTER TABLE [dbo].[tblAbsence] ADD [VcetneDnuVolna] [bit] NULL GO " +
                            "UPDATE [dbo].[tblAbsence] SET [VcetneDnuVolna] = 0 GO " +
                            "ALTER TABLE [dbo].[tblAbsence]  ALTER COLUMN [VcetneDnuVolna] [bit] NOT NULL GO";

            strLogMsgOK = "Bylo přidáno pole VcetneDnuVolna v tblAbsence"; strLogMsgErr = "Chyba při vytváření pole VcetneDnuVolna v tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Zrušení polí absencí v tblTiskDochazkaSouhrnSoucty"

            // All eight columns are dropped in one statement; if any of them is missing, the
            // statement fails and none are dropped.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                            "ALTER TABLE [dbo].[tblTiskDochazkaSouhrnSoucty] DROP COLUMN [Dovolena], [Nemoc], [PlaceneVolno], [NeplaceneVolno], [NeomluvenaAbsence], [VojenskeCviceni], [MaterskaDovolena], [Osetrovne] GO";

            strLogMsgOK = "Byla odstraněna pole absencí v tblTiskDochazkaSouhrnSoucty"; strLogMsgErr = "Chyba při odstraňování polí absencí v tblTiskDochazkaSouhrnSoucty";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Vytvoření tabulky tblTiskDochazkaSouhrnAbsence"

            // The new table has no primary key, index or foreign key in this script.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                            "CREATE TABLE [dbo].[tblTiskDochazkaSouhrnAbsence](" +
                            "[UzivatelID] [int] NOT NULL," +
                            "[ZamestnanecID] [int] NULL," +
                            "[DruhAbsenceID] [int] NULL," +
                            "[AbsenceDny] [float] NULL," +
                            "[AbsenceHod] [nvarchar](10) NULL" +
                            ") ON [PRIMARY] GO";

            strLogMsgOK = "Byla vytvořena tabulky tblTiskDochazkaSouhrnAbsence"; strLogMsgErr = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Závěrečná logovací zpráva"
            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            #endregion

            return ret;
        }

        /// <summary>
        /// Adds OsobniCislo to employees and to the print summary, makes the two hour columns of
        /// tblAbsence real NOT NULL with zero defaults, creates tblZamestnanciPrava and fills it
        /// from the configuration database, then deletes rights 3, 7, 9 and 10 from the
        /// configuration rights list. The rights transfer is logged, but its result does not change
        /// the return value.
        /// </summary>
        public static bool Update_2020121601(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;
            string strSQLScript = string.Empty;     //SQL,která se commitne při updatu
            string strLogMsgOK = string.Empty;      //Info zprava do logu
            string strLogMsgErr = string.Empty;     //Info zprava do logu
            string strLogMessage = string.Empty;    //Info zprava do logu

            DatabazeDochazky objPouzivanaDatabaze = ClassSpolecneMetody.UzivatelemVybranaDatabazeDochazky();

            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Pole pro osobní číslo zaměstnace v tblZamestnanci"

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [dbo].[tblZamestnanci] ADD [OsobniCislo] [nvarchar](50) NULL GO";

            strLogMsgOK = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci"; strLogMsgErr = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Změna polí v tblAbsence"

            // SQL Server refuses ALTER COLUMN on a column bound to a default constraint, so both
            // defaults are dropped first and re-created after the type change; the change to NOT
            // NULL also fails if NULLs remain.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                           "ALTER TABLE [tblAbsence] DROP CONSTRAINT [DF_tblAbsence_PrvniDenAbsenceHod] GO " +
                           "ALTER TABLE [tblAbsence] DROP CONSTRAINT [DF_tblAbsence_PosledniDenAbsenceHod] GO " +
                           "ALTER TABLE [tblAbsence] ALTER COLUMN [PrvniDenAbsenceHod] [real] NOT NULL GO " +
                           "ALTER TABLE [tblAbsence] ALTER COLUMN [PosledniDenAbsenceHod] [real] NOT NULL GO " +
                           "ALTER TABLE[dbo].[tblAbsence] " +
                           "ADD CONSTRAINT[DF_tblAbsence_PrvniDenAbsenceHod]  DEFAULT((0)) FOR[PrvniDenAbsenceHod] " +
                           "GO " +
                           "ALTER TABLE[dbo].[tblAbsence] " +
                           "ADD CONSTRAINT[DF_tblAbsence_PosledniDenAbsenceHod]  DEFAULT((0)) FOR[PosledniDenAbsenceHod] " +
                           "GO ";
            strLogMsgOK = "Změna struktury tblAbsence proběhla v pořádku"; strLogMsgErr = "Chyba při změně struktury tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Přidání tabulky tblZamestnanciPrava"

            // The unique index on (ZamestnanecID, UzivatelID) allows one row per employee and
            // user, and the cascading foreign key removes an employee's rows when that employee is
            // deleted; the table must exist before the transfer below inserts into it.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                            "SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO " +
                            "CREATE TABLE [dbo].[tblZamestnanciPrava](" +
                            "[ZamestnanecID] [int] NOT NULL," +
                            "[UzivatelID] [int] NOT NULL," +
                            "[Opravneni] [int] NOT NULL" +
                            ") ON [PRIMARY] GO " +
"ALTER TABLE [dbo].[tblZamestnanciPrava] ADD  CONSTRAINT [DF_tblZamestnanciPrava_Opravneni]  DEFAULT ((0)) FOR [Opravneni] GO " +
"ALTER TABLE [dbo].[tblZamestnanciPrava]  WITH CHECK ADD  CONSTRAINT [FK_tblZamestnanciPrava_tblZamestnanci] FOREIGN KEY([ZamestnanecID]) " +
"REFERENCES [dbo].[tblZamestnanci] ([ZamestnanecID]) ON DELETE CASCADE GO " +
"ALTER TABLE [dbo].[tblZamestnanciPrava] CHECK CONSTRAINT [FK_tblZamestnanciPrava_tblZamestnanci] GO " +
                            "CREATE UNIQUE NONCLUSTERED INDEX [IX_tblZamestnanciPrava] ON [dbo].[tblZamestnanciPrava] " +
                            "([ZamestnanecID] ASC, " +
                            "\t[UzivatelID] ASC)" +
                            "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";

            strLogMsgOK = "Byla vytvořena tabulka tblZamestnanciPrava"; strLogMsgErr = "Chyba při vytváření tabulky tblZamestnanciPrava";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Převod práv uživatelů do tabulký tblZamestnanciPrava"

            strLogMsgOK = "Byla nastavena práva uživatelů v tblZamestnanciPrava"; strLogMsgErr = "Nepodařilo se nastavit práva uživatelů v tblZamestnanciPrava";
            // PrevodPravDoZamestnanciPrava returns false when it has nothing to insert, so an
            // empty result only writes the error line; ret is not touched either way.
            ZalogujZpracovaniSQL(PrevodPravDoZamestnanciPrava(), strLogMsgOK, strLogMsgErr);

            #endregion

            #region "Přesunutí oprávnění Auto prestávky, Editace auto prestávek, Zobrazení informací o zaměstnancích další než jméno a takvé starší určování práv pro zaměstnance do práv novýách práv pro jednotlivé zaměstnance"
            // This script targets the configuration database from the connection string, the same
            // database UpdateCfg_2020121601 changes, rather than the selected firm database.
            string strDBJmeno = ClassGlobalniPromenne.gstrConnectionStringInitialCatalog;      //V DBO struktuře nastavená databáze

            // The transfer above must already have read the PravoID 3 grants: with the cascading
            // foreign key UpdateCfg_2020121601 puts on tblPravaUzivatelu, deleting these rights
            // also deletes every user grant of them.
            strSQLScript = "USE [" + strDBJmeno + "] GO DELETE FROM [dbo].[tblPrava_SeznamPrav]  " +
                                "WHERE ([PravoID]=3 OR [PravoID]=7 OR [PravoID]=9 OR [PravoID]=10) GO ";
            strLogMsgOK = "V tabulce tblPravaUzivatelu byla odstraněna oprávnění 3,7,9,10"; strLogMsgErr = "Chyba při odstraňovánní oprávnění 3,7,9,10 v tabulce tblPravaUzivatelu";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Pole pro osobní číslo zaměstnace v tblTiskDochazkaSouhrnSoucty"


            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [dbo].[tblTiskDochazkaSouhrnSoucty] ADD [ZamestnanecOsobniCislo] [nvarchar](50) NULL GO";

            strLogMsgOK = "Bylo přidáno pole ZamestnanecOsobniCislo do tblTiskDochazkaSouhrnSoucty"; strLogMsgErr = "Chyba při přidávání pole ZamestnanecOsobniCislo do tblTiskDochazkaSouhrnSoucty";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Závěrečná logovací hláška"
            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            #endregion

            return ret;
        }

        /// <summary>
        /// Adds Poznamka to tblZamestnanci and Hodiny to tblTiskAbsence, makes the tblAbsence hour
        /// columns nullable and turns their zeros into NULL, then converts stored vacation values
        /// from days to hours through PrevodDovolene2021NaHodiny. The conversion writes its own
        /// line per changed value, and its failure clears the result like a failed script.
        /// </summary>
        public static bool Update_20210304(string strPuvodniVerzeStrukturyDat, string strNovaVerzeStrukturyDat)
        {
            bool ret = true;
            string strSQLScript = string.Empty;     //SQL,která se commitne při updatu
            string strLogMsgOK = string.Empty;      //Info zprava do logu
            string strLogMsgErr = string.Empty;     //Info zprava do logu
            string strLogMessage = string.Empty;    //Info zprava do logu

            DatabazeDochazky objPouzivanaDatabaze = ClassSpolecneMetody.UzivatelemVybranaDatabazeDochazky();

            strLogMessage = "--------------------------------------------------------------------------------" + Environment.NewLine + Convert.ToString(DateTime.Now) + " zahájení aktualizace databáze z verze " + strPuvodniVerzeStrukturyDat + " na verzi " + strNovaVerzeStrukturyDat;
            LogPrubehuUpdatu(strLogMessage);

            #region "Pole pro poznámku v tblZamestnanci"

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [dbo].[tblZamestnanci] ADD [Poznamka] [nvarchar](255) NULL GO";

            strLogMsgOK = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci"; strLogMsgErr = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Pole pro export hodin v tblTiskAbsence"

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO ALTER TABLE [dbo].[tblTiskAbsence] ADD [Hodiny] [nvarchar](50) NULL GO";

            strLogMsgOK = "Bylo přidána pole pro evidenci dovolené v tblZamestnanci"; strLogMsgErr = "Chyba při vytváření polí pro evidenci dovolené v tblZamestnanci";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Změna polí PrvniDenAbsenceHod a PosledniDenAbsenceHod v tblAbsence"

            // The columns must accept NULL before the next script can write NULL into them, so
            // these two steps cannot swap; after both, no row holds 0 in either column.
            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                "ALTER TABLE [tblAbsence] ALTER COLUMN [PrvniDenAbsenceHod] [real] NULL GO " +
                            "ALTER TABLE [tblAbsence] ALTER COLUMN [PosledniDenAbsenceHod] [real] NULL GO";

            strLogMsgOK = "Bylo změneno pole PrvniDenAbsenceHod a PosledniDenAbsenceHod v tblAbsence"; strLogMsgErr = "Chyba při změneně pole PrvniDenAbsenceHod a PosledniDenAbsenceHod v tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };

            strSQLScript = "USE [" + objPouzivanaDatabaze.DatabazeJmeno + "] GO " +
                            "UPDATE tblAbsence SET PrvniDenAbsenceHod = NULL WHERE PrvniDenAbsenceHod = 0 GO " +
                            "UPDATE tblAbsence SET PosledniDenAbsenceHod = NULL WHERE PosledniDenAbsenceHod = 0 GO";

            strLogMsgOK = "Byly změneny hodnoty PrvniDenAbsenceHod a PosledniDenAbsenceHod z 0 na NULL v tblAbsence"; strLogMsgErr = "Chyba při změneně hodnoty PrvniDenAbsenceHod a PosledniDenAbsenceHod z 0 na NULL v tblAbsence";
            if (!ZalogujZpracovaniSQL(ClassSpolecneMetody.ExecuteSQLScript(strSQLScript), strLogMsgOK, strLogMsgErr))
            {
                LogPrubehuUpdatu("Chyba v SQL dotazu: " + strSQLScript);
                ret = false;
            };
            #endregion

            #region "Převod dovolené ze dnů na hodiny v tblZamestnnacii v celé DB"

            strLogMsgOK = "Dovolená ve dnech byla u všech zaměstnanců převedena na hodiny"; strLogMsgErr = "Chyba při převodu dovolené ze dnů na hodiny u minimálně jednoho zaměstnance";
            LogPrubehuUpdatu("Převod dovolené ze dnů na hodiny v tblZamestnanci");

            // The conversion runs even when the column changes above failed; it multiplies the
            // stored values each time it runs, so a second run multiplies them again, except
            // DovolenaRocniNarok values that have grown to 40 or more.
            if (!PrevodDovolene2021NaHodiny())
            {
                ret = false;
            };

            #endregion

            #region "Závěrečná logovací hláška"

            strLogMessage = "--------------------------------------------------------------------------------";
            LogPrubehuUpdatu(strLogMessage);

            #endregion

            return ret;
        }

        #endregion

        #region"Funkce updatu"

        #region "Odesílání informací do logu"

        /// <summary>
        /// Writes the success or failure message for one step and returns the step's result
        /// unchanged, so callers log and test in one expression.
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
            };
            return bolVysledekSQLScriptu;
        }
        #endregion

        #region "Update updatu atd."

        /// <summary>
        /// Replaces Updater.exe in the application folder with Updater.bin when that file exists.
        /// Returns false when Updater.bin is absent or any file operation throws; if the delete
        /// succeeds and the move then fails, Updater.exe is gone and Updater.bin remains.
        /// </summary>
        private static bool UpdateUpdateru()
        {
            bool ret = false;
            string strLogMessage = string.Empty;       //Info zprava do logu
            string strUpdaterPath = string.Empty;
            string strUpdaterBinPath = string.Empty;
            string strRootDir;

            strRootDir = AppDomain.CurrentDomain.BaseDirectory;
            strUpdaterPath = Path.Combine(strRootDir, "Updater.exe");
            strUpdaterBinPath = Path.Combine(strRootDir, "Updater.bin");

            if (File.Exists(strUpdaterBinPath))
            {
                if (File.Exists(strUpdaterPath))
                {
                    try
                    {
                        // File.Move does not overwrite an existing file, so the old executable has
                        // to be deleted before the move.
                        File.Delete(strUpdaterPath);
                        System.Threading.Thread.Sleep(200);
                        File.Move(strUpdaterBinPath, strUpdaterPath);
                        ret = true;
                    }
                    catch
                    {
                    };

                }
                else
                {
                    try
                    {
                        File.Move(strUpdaterBinPath, strUpdaterPath);
                        ret = true;
                    }
                    catch
                    {
                    };
                };
            };
            return ret;
        }

        /// <summary>
        /// Appends one line in code page 1250 to Update\Update.log under the application folder. If
        /// that fails, it shows a warning once per run, tracked by
        /// bolUpdateNezobrazovatVarovaniChybaZapisuLogu, and writes the line to a per-day file in
        /// the user's temp folder instead; a failure there is swallowed without a message.
        /// </summary>
        public static void LogPrubehuUpdatu(string strZpravaDoLogu)
        {

            string strLogMessage = string.Empty;      //Info zprava do logu
            string strLogFileName = string.Empty;

            string strLogPath = string.Empty;
            string strRootDir;

            strRootDir = AppDomain.CurrentDomain.BaseDirectory;
            strLogPath = Path.Combine(strRootDir, "Update");
            strLogFileName = Path.Combine(strLogPath, "Update.log");

            try
            {
                // FileMode.Append creates a missing file but not a missing Update folder, so an
                // absent folder already sends the line to the temp fallback.
                StreamWriter ConLog = new StreamWriter(new FileStream(strLogFileName, FileMode.Append, FileAccess.Write), Encoding.GetEncoding(1250));
                ConLog.WriteLine(strZpravaDoLogu);
                ConLog.Close();
            }
            catch
            {
                if (ClassGlobalniPromenne.bolUpdateNezobrazovatVarovaniChybaZapisuLogu == false)
                {
                    MessageBox.Show("Nepodařilo se zapsat informaci o průběhu změny struktury dat do souboru Update.log. Pravděpodobně nemáte oprávnění k zápisu do souboru Update.log ve složce Update v místě, kde je aplikace nainstalována. Docházkový systém se pokusí vytvořit log soubor v TEMP složce aktuálního uživatele.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
                ClassGlobalniPromenne.bolUpdateNezobrazovatVarovaniChybaZapisuLogu = true;

                try
                {
                    //Log soubor uložíme do složky pro dočasné soubory aktuálního přihlášeného uživatele
                    strLogPath = Path.GetTempPath();
                    // The file name carries the current date as yyyyMMdd, so all lines of one day
                    // share a file and the next day starts a new one.
                    strLogFileName = "ds_update_" + string.Format("{0:yyyyMMdd}", DateTime.Now) + ".log";
                    strLogPath = Path.Combine(strLogPath, strLogFileName);
                    StreamWriter ConLog = new StreamWriter(new FileStream(strLogPath, FileMode.Append, FileAccess.Write), Encoding.GetEncoding(1250));
                    ConLog.WriteLine(strZpravaDoLogu);
                    ConLog.Close();
                }
                catch
                { };
            };
        }

        /// <summary>
        /// Builds one INSERT into tblZamestnanciPrava that gives each user holding right 3 for this
        /// database Opravneni 2 on every employee. It first collects the employee IDs, then reads
        /// the matching user IDs from the configuration database and forms their cross product as a
        /// VALUES list. Returns false when that list is empty or the insert fails.
        /// </summary>
        public static bool PrevodPravDoZamestnanciPrava()
        {
            bool ret = false;
            int uzivatelID = 0;
            int zamestnanecID = 0;
            List<int> listZamestnanecID = new List<int>();
            string strSQLScriptUzivatel = string.Empty;
            string strSQLScript = string.Empty;
            string strSQLScriptExecute = string.Empty;
            string strSQLValues = string.Empty;

            // The join to tblDatabaze keeps only grants for the database passed as @DatabazeJmeno;
            // the placeholder before each table is replaced by strDBJaDoDBO, as in the version
            // readers.
            strSQLScriptUzivatel = "SELECT tblPravaUzivatelu.UzivatelID " +
                                    "FROM [dbGalsanixCfgDB]tblPravaUzivatelu " +
                                    "INNER JOIN [dbGalsanixCfgDB]tblDatabaze ON tblPravaUzivatelu.DatabazeID = tblDatabaze.DatabazeID " +
                                    "WHERE PravoID = 3 AND DatabazeJmeno = @DatabazeJmeno";
            strSQLScriptUzivatel = strSQLScriptUzivatel.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO);

            string strNazevDB1 = "Fake";
            strNazevDB1 = strNazevDB1.Substring(0, strNazevDB1.Length - 6);
            strNazevDB1 = mirator.String.Right(strNazevDB1, strNazevDB1.Length - 1);

            Dictionary<string, object> parametryUzivatele = new Dictionary<string, object>();
            parametryUzivatele.Add("@DatabazeJmeno", strNazevDB1);

            strSQLScript = "SELECT ZamestnanecID FROM [dbDochazkaGalsanix]tblZamestnanci";

            Dictionary<string, object> parametryZamestnanci = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDBXXX);
            SqlDataReader dr1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScript, parametryZamestnanci);

            // Employee IDs are buffered in a list because every user read afterwards is paired
            // with every employee.
            while (dr1.Read())
            {
                zamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                listZamestnanecID.Add(zamestnanecID);
            };
            dr1.Close();
            conn1.Close();

            strSQLScript = "INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) SELECT * FROM (VALUES ";
            SqlConnection conn2 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDBXXX);
            SqlDataReader dr2 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScriptUzivatel, parametryUzivatele);

            // One tuple per user and employee: two users and three employees give six "(e, u, 2),
            // " tuples. The integers are formatted straight into the SQL text, not passed as
            // parameters.
            while (dr2.Read())
            {
                uzivatelID = Convert.ToInt32(dr2["UzivatelID"]);
                foreach (int zam in listZamestnanecID)
                {
                    strSQLValues = strSQLValues + "(" + zam.ToString() + ", " + uzivatelID.ToString() + ", 2), ";
                };
            };
            dr2.Close();
            conn2.Close();

            if (String.IsNullOrEmpty(strSQLValues))
            {
                return ret;
            }
            else
            {
                // Cuts the trailing ", " left by the last tuple.
                strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2);
            };

            // The statement has the shape INSERT ... SELECT * FROM (VALUES (..), (..)) AS Prava
            // (ZamestnanecID, UzivatelID, Opravneni), so all rows go in at once; a pair that
            // already exists breaks the unique index on tblZamestnanciPrava and the whole
            // statement fails.
            strSQLScriptExecute = strSQLScript + strSQLValues + ") AS Prava (ZamestnanecID, UzivatelID, Opravneni)";
            Dictionary<string, object> parametryUzivatela = new Dictionary<string, object>();

            if (ClassSpolecneMetody.ExecuteNonQuery2(strSQLScriptExecute, parametryUzivatela))
            {
                ret = true;
            };

            return ret;
        }

        /// <summary>
        /// Converts the four vacation columns of each employee from days to hours by multiplying
        /// them by DenniUvazek, writing each changed column through UpdateDovoleneTblZamestnanci
        /// and logging each conversion. A failed update makes the result false, but the loop
        /// carries on with the remaining columns and employees.
        /// </summary>
        public static bool PrevodDovolene2021NaHodiny()
        {
            bool ret = true;
            int intZamestnanecID = 0;

            double dblDenniUvazek = 0;
            double dblDovolenaRocniNarok = 0;
            double dblDovolenaStara = 0;
            double dblDovolenaDodatkova = 0;
            double dblDovolenaKraceni = 0;
            double dblNovaHodnota = 0;

            string strSQLScript = string.Empty;

            strSQLScript = "SELECT ZamestnanecID, DenniUvazek, DovolenaRocniNarok, DovolenaStara, DovolenaDodatkova, DovolenaKraceni FROM tblZamestnanci";
            Dictionary<string, object> parametryUzivatele = new Dictionary<string, object>();

            SqlConnection conn1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr1 = ClassSpolecneMetody.UnivesalSqlDataReader(conn1, strSQLScript, parametryUzivatele);

            while (dr1.Read())
            {
                // Values are reset for every row: a NULL DenniUvazek falls back to 8, a NULL
                // vacation value to 0, and a value of 0 or less is never converted.
                dblDenniUvazek = 8;
                dblDovolenaRocniNarok = 0;
                dblDovolenaStara = 0;
                dblDovolenaDodatkova = 0;
                dblDovolenaKraceni = 0;

                if (dr1["ZamestnanecID"] != DBNull.Value)
                {
                    intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                };

                if (dr1["DenniUvazek"] != DBNull.Value)
                {
                    dblDenniUvazek = Convert.ToDouble(dr1["DenniUvazek"]);
                };

                if (dr1["DovolenaRocniNarok"] != DBNull.Value)
                {
                    dblDovolenaRocniNarok = Convert.ToDouble(dr1["DovolenaRocniNarok"]);
                };

                if (dr1["DovolenaStara"] != DBNull.Value)
                {
                    dblDovolenaStara = Convert.ToDouble(dr1["DovolenaStara"]);
                };

                if (dr1["DovolenaDodatkova"] != DBNull.Value)
                {
                    dblDovolenaDodatkova = Convert.ToDouble(dr1["DovolenaDodatkova"]);
                };

                if (dr1["DovolenaKraceni"] != DBNull.Value)
                {
                    dblDovolenaKraceni = Convert.ToDouble(dr1["DovolenaKraceni"]);
                };


                // DovolenaRocniNarok is converted only when it lies strictly between 0 and 40;
                // larger values stay as they are. Example: 20 with DenniUvazek 7.5 becomes 150.
                if ((dblDovolenaRocniNarok > 0) && (dblDovolenaRocniNarok < 40))
                {
                    dblNovaHodnota = dblDovolenaRocniNarok * dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(intZamestnanecID, "DovolenaRocniNarok", dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + intZamestnanecID.ToString() + ", DovolenaRocniNarok " + dblDovolenaRocniNarok.ToString() + " dnů převedeno na " + dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        ret = false;
                    };
                };

                // The other three fields have no upper bound: DovolenaStara 2 with DenniUvazek 8
                // becomes 16.
                if ((dblDovolenaStara > 0))
                {
                    dblNovaHodnota = dblDovolenaStara * dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(intZamestnanecID, "DovolenaStara", dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + intZamestnanecID.ToString() + ", DovolenaStara " + dblDovolenaStara.ToString() + " dnů převedeno na " + dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        ret = false;
                    };
                };

                if ((dblDovolenaDodatkova > 0))
                {
                    dblNovaHodnota = dblDovolenaDodatkova * dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(intZamestnanecID, "DovolenaDodatkova", dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + intZamestnanecID.ToString() + ", DovolenaDodatkova " + dblDovolenaDodatkova.ToString() + " dnů převedeno na " + dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        ret = false;
                    };
                };

                if ((dblDovolenaKraceni > 0))
                {
                    dblNovaHodnota = dblDovolenaKraceni * dblDenniUvazek;
                    if (UpdateDovoleneTblZamestnanci(intZamestnanecID, "DovolenaKraceni", dblNovaHodnota))
                    {
                        LogPrubehuUpdatu("ZamestnanecID " + intZamestnanecID.ToString() + ", DovolenaKraceni " + dblDovolenaKraceni.ToString() + " dnů převedeno na " + dblNovaHodnota.ToString() + " hodin");
                    }
                    else
                    {
                        ret = false;
                    };
                };

            };
            dr1.Close();
            conn1.Close();

            return ret;
        }

        /// <summary>
        /// Sets one column of one employee row. The column name is concatenated into the statement
        /// while the value and the ID go in as parameters; in this file it is called only with the
        /// four fixed column names from PrevodDovolene2021NaHodiny. Returns ExecuteNonQuery2's
        /// result.
        /// </summary>
        public static bool UpdateDovoleneTblZamestnanci(int intZamestnanecID, string strPole, double dblNovaHodnota)
        {
            bool ret = false;
            string strSQLScript = string.Empty;
            Dictionary<string, object> parametry = new Dictionary<string, object>();
            strSQLScript = "UPDATE tblZamestnanci SET " + strPole.ToString() + " = @NovaHodnota WHERE ZamestnanecID = @ZamestnanecID ";
            parametry.Add("@NovaHodnota", dblNovaHodnota);
            parametry.Add("@ZamestnanecID", intZamestnanecID);

            if (ClassSpolecneMetody.ExecuteNonQuery2(strSQLScript, parametry))
            {
                ret = true;
            };


            return ret;
        }

        #endregion


        /// <summary>
        /// Spustí aktualizaci databáze
        /// </summary>
        public static void SpustUpdater(string strPar0, string strPar1, string strPar2, string strPar3)
        {
            // Starts Updater.exe from the application folder with four arguments and returns
            // without waiting for it. UseShellExecute must be true for the runas verb, which asks
            // Windows to start the process elevated through a UAC prompt.
            string strRootDir = string.Empty;
            string strUpdaterPath = "Updater.exe";
            string strUpdaterSpoustePath = string.Empty;

            strRootDir = AppDomain.CurrentDomain.BaseDirectory;
            strUpdaterSpoustePath = Path.Combine(strRootDir, strUpdaterPath);

            System.Diagnostics.ProcessStartInfo Updater = new System.Diagnostics.ProcessStartInfo();
            Updater.FileName = strUpdaterSpoustePath;
            Updater.WorkingDirectory = strRootDir;
            // Each value is wrapped in double quotes so one containing spaces stays a single
            // argument: a, "b c", d, e become "a" "b c" "d" "e".
            Updater.Arguments = "\"" + strPar0 + "\"" + " " + "\"" + strPar1 + "\"" + " " + "\"" + strPar2 + "\"" + " " + "\"" + strPar3 + "\"";
            Updater.UseShellExecute = true;
            Updater.Verb = "runas";

            try
            {
                System.Diagnostics.Process.Start(Updater);
            }
            catch (System.ComponentModel.Win32Exception Ex)
            {
                if (Ex.NativeErrorCode == 1223) // Error when click on No button of UAC prompt
                {
                    MessageBox.Show("Nemáte dostatečná oprávnění pro spuštění aktualizace. Je potřeba spusti aplikaci jako správce.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Other Win32 errors, such as a missing Updater.exe, end in this generic
                    // message; exceptions of other types are not caught here.
                    MessageBox.Show("Nepodařilo se spusit nástroj pro aktualizaci aplikace.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                };
            }
        }

        /// <summary>
        /// Spustí updater v AppData databáze
        /// </summary>
        public static void AppDataSpustUpdater (string strPar0)
        {
            // Same elevated start as SpustUpdater, but for the executable named on the next line
            // and with a single quoted argument.
            string strRootDir = string.Empty;
            string strUpdaterPath = "CyreTec.exe";
            string strUpdaterSpoustePath = string.Empty;

            strRootDir = AppDomain.CurrentDomain.BaseDirectory;
            strUpdaterSpoustePath = Path.Combine(strRootDir, strUpdaterPath);

            System.Diagnostics.ProcessStartInfo Updater = new System.Diagnostics.ProcessStartInfo();
            Updater.FileName = strUpdaterSpoustePath;
            Updater.WorkingDirectory = strRootDir;
            Updater.Arguments = "\"" + strPar0 + "\"";
            Updater.UseShellExecute = true;
            Updater.Verb = "runas";

            try
            {
                System.Diagnostics.Process.Start(Updater);
            }
            catch (System.ComponentModel.Win32Exception Ex)
            {
                if (Ex.NativeErrorCode == 1223) // Error when click on No button of UAC prompt
                {
                    MessageBox.Show("Nemáte dostatečná oprávnění pro spuštění aktualizace. Je potřeba spusti aplikaci jako správce.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Nepodařilo se spusit nástroj pro aktualizaci aplikace.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                };
            }
        }

        /// <summary>
        /// Pokud je firemní database starší než aktuální verze aplikace
        /// nastane True
        /// </summary>
        /// <returns></returns>

        public static bool NeaktualniDBSpustitAppUpdater()
        {
            // Returns true when the firm database's most recently recorded structure version (by
            // UpdateDne) is older than the running assembly version. A 0, meaning no version row
            // or an unparseable one, first records a fixed version string in the firm database and
            // then compares a fixed integer instead; a negative value matches neither branch and
            // gives false.
            bool ret = false;

            int intVerzeFiremnichDat = intAktualniStrukturaFiremnichDat();
            int intVerzeDatAplikace = intAppVersionFromString(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            if (intVerzeFiremnichDat > 0)
            {
                if (intVerzeFiremnichDat < intVerzeDatAplikace)
                {
                    ret = true;
                };
            }
            else if (intVerzeFiremnichDat == 0)
            {
                // After a successful write, later calls read the written string back through
                // intAktualniStrukturaFiremnichDat and take the branch above; the result of the
                // write is not checked here.
                intVerzeFiremnichDat = 201808181;
                ZapisAktualniVerziDatDoDBFirmy("2021.8.18.1", true);
                if (intVerzeFiremnichDat < intVerzeDatAplikace)
                {
                    ret = true;
                };
            };

            return ret;
        }

        /// <summary>
        /// Pokud je firemní databáze novější než aktuální verze aplikace
        /// nastane True
        /// </summary>
        /// <returns></returns>
        public static bool NovejsiStrukturaDatNespoustetAplikaci()
        {
            // True only when the firm database's recorded version is strictly newer than the
            // running assembly version; a missing or unparseable version reads as 0 and never
            // gives true. Example: data 1020305 against application 1020304 gives true.
            bool ret = false;

            int intVerzeFiremnichDat = intAktualniStrukturaFiremnichDat();
            int intVerzeDatAplikace = intAppVersionFromString(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            if(intVerzeFiremnichDat > intVerzeDatAplikace)
            {
                ret = true;
            };

            return ret;
        }


        #endregion

        #endregion
    }
}
