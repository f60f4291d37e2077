/*
 * Handles the program licence and the activation of each workstation, using the SQL database at
 * ClassGlobalniPromenne.gstrConnectionString and an activation web service. LicenceInfo turns
 * licence XML into fields, either by reading and decrypting tblLicence or from plain XML that it
 * then encrypts for storage. JePlatnaLicence judges a licence from its number, its expiry date and
 * its SWM date compared with the installed version. KontrolaAktivaceStanice hashes processor and
 * system-volume identifiers, looks the hash up in tblAktivace, and inserts a new row only while
 * the row count is below the licensed station count. UpdateLK fetches a licence from the server
 * when no key is stored and saves it through UlozLicenciDoDB.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using mirator;

namespace RalnoRia
{
    internal class ClassLicence
    {
        #region Struct LicenceInfo

        /// <summary>
        /// Both constructors set every field to a default first (empty strings, zero counts, null
        /// dates) and fill fields only from a licence that passes JeRetezecXML. A missing or
        /// unreadable licence therefore leaves an empty licence number and a null expiry date,
        /// which JePlatnaLicence reports as no licence.
        /// </summary>
        public struct LicenceInfo
        {
            public string strLicencniKlic;
            public string strCisloLicence;
            public string strLicenceSifrovana;
            public bool bolNFR;
            public string strFirmaNazev;
            public string strFirmaIC;
            public string strFirmaEmail;
            public int intPocetStanic;
            public int intPocetZamestnancu;
            public DateTime? datPlatnostLicence;
            public DateTime? datSWMDo;
            public string strPlatnostLicence;
            public string strSWMDo;

            /// <summary>
            /// Načítá z databáze.
            /// </summary>
            /// <param name="_strConnectionString"></param>
            /// <param name="_strPasswd3DES"></param>
            public LicenceInfo(string _strConnectionString, string _strPasswd3DES)
            {
                strLicencniKlic = string.Empty;
                strCisloLicence = string.Empty;
                strLicenceSifrovana = string.Empty;
                bolNFR = false;
                strFirmaNazev = string.Empty;
                strFirmaIC = string.Empty;
                strFirmaEmail = string.Empty;
                intPocetStanic = 0;
                intPocetZamestnancu = 0;
                datPlatnostLicence = null;
                datSWMDo = null;
                strPlatnostLicence = string.Empty;
                strSWMDo = string.Empty;
                // Dates in the licence are parsed with Czech culture, so day-first text in the
                // d.M.yyyy pattern is read correctly regardless of the machine's regional
                // settings.
                CultureInfo culture = new CultureInfo("cs-CZ");

                string strXmlLicenceText = string.Empty;
                string strKlicIdent = string.Empty;

                //Načtení licence z db
                string strCommand = "SELECT Licence FROM tblLicence ";

                //-----------------------------------------------------------------------------------
                //Sql connection...
                SqlConnection objSqlConnection = new SqlConnection(_strConnectionString); ;
                // The connection is opened outside the try block, so a wrong or empty connection
                // string throws out of the constructor. A failure in the query itself is swallowed
                // and leaves strLicenceSifrovana empty.
                objSqlConnection.Open();

                try
                {
                    using (SqlCommand cmd = new SqlCommand(strCommand, objSqlConnection))
                    {
                        //Vrácení dat...
                        SqlDataReader reader = cmd.ExecuteReader();

                        //Načtení jednoho záznamu
                        while (reader.Read())
                        {
                            // If tblLicence holds several rows, each non-null value overwrites the
                            // previous one and the last row read wins. UlozLicenciDoDB deletes
                            // before inserting, so normally there is only one row.
                            if (reader["Licence"] != System.DBNull.Value)
                            {
                                strLicenceSifrovana = Convert.ToString(reader["Licence"]);
                            }
                        }

                        //Uzavření readeru...
                        reader.Close();
                    }
                    objSqlConnection.Close();
                }
                catch
                {
                }
                //-----------------------------------------------------------------------------------

                if (!string.IsNullOrEmpty(strLicenceSifrovana))
                {
                    // The stored text is decrypted with the key passed in. Only a result that
                    // JeRetezecXML accepts is loaded; any other result leaves every field at its
                    // default.
                    strXmlLicenceText = Other.Decrypt3DES(strLicenceSifrovana, _strPasswd3DES);

                    if (mirator.String.JeRetezecXML(strXmlLicenceText))
                    {
                        //načtení dat z licence
                        XmlDocument xmlz = new XmlDocument();
                        xmlz.LoadXml(strXmlLicenceText);

                        //--------------------------------------------
                        //Načtení licenčního klíče z XML...
                        try
                        {
                            // SelectSingleNode returns null for a missing element, so reading
                            // InnerText throws NullReferenceException; the catch turns that into
                            // an empty value.
                            XmlNode NodeXMLValue = xmlz.DocumentElement.SelectSingleNode("/Licence/LicencniKlic");
                            strLicencniKlic = NodeXMLValue.InnerText;
                        }
                        catch
                        {
                            strLicencniKlic = string.Empty;
                        }

                        //Načtení čísla licence z XML...
                        try
                        {
                            XmlNode NodeXMLValue = xmlz.DocumentElement.SelectSingleNode("/Licence/CisloLicence");
                            strCisloLicence = NodeXMLValue.InnerText;
                        }
                        catch
                        {
                            strCisloLicence = string.Empty;
                        }

                        //Načtení NFR z XML...
                        XmlNode xmlnBolNFR = xmlz.DocumentElement.SelectSingleNode("/Licence/NFR");
                        try
                        {
                            // NFR becomes true only for the exact text "1"; any other text, or a
                            // missing element, leaves it false.
                            if (xmlnBolNFR.InnerText == "1")
                            {
                                bolNFR = true;
                            }
                        }
                        catch
                        {
                            bolNFR = false;
                        }

                        //Load project properties
                        XmlNode xmlnNazevFirmy = xmlz.DocumentElement.SelectSingleNode("/Licence/Firma");
                        // Unlike the elements around them, Firma, IC and Email are read without a
                        // try block, so a licence missing any of them throws
                        // NullReferenceException out of the constructor.
                        strFirmaNazev = xmlnNazevFirmy.InnerText;

                        XmlNode xmlnICfirmy = xmlz.DocumentElement.SelectSingleNode("/Licence/IC");
                        strFirmaIC = xmlnICfirmy.InnerText;

                        XmlNode xmlnFirmaEmail = xmlz.DocumentElement.SelectSingleNode("/Licence/Email");
                        strFirmaEmail = xmlnFirmaEmail.InnerText;

                        //Načtení PocetStanic z XML...
                        XmlNode xmlnPocetStanicLicence = xmlz.DocumentElement.SelectSingleNode("/Licence/PocetStanic");
                        try
                        {
                            // Convert.ToInt16 accepts values only up to 32767. A missing element,
                            // empty text, non-numeric text or a larger number all end in the
                            // catch, so "5" gives 5 while "" gives 1.
                            intPocetStanic = Convert.ToInt16(xmlnPocetStanicLicence.InnerText);
                        }
                        catch
                        {
                            intPocetStanic = 1;
                        }

                        //Načtení PocetZamestnancu z XML...
                        XmlNode xmlnPocetZamestnancu = xmlz.DocumentElement.SelectSingleNode("/Licence/PocetZamestnancu");
                        try
                        {
                            intPocetZamestnancu = Convert.ToInt16(xmlnPocetZamestnancu.InnerText);
                        }
                        catch
                        {
                            // A missing or invalid employee count falls back to 300, following the
                            // same rules as the station count above.
                            intPocetZamestnancu = 300;
                        }

                        //Platnost licence...
                        XmlNode xmlnPlatnostLicence = xmlz.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
                        try
                        {
                            // On success the display string takes the d.M.yyyy form. Any
                            // exception, including a missing element, leaves the date null.
                            datPlatnostLicence = Convert.ToDateTime(xmlnPlatnostLicence.InnerText, culture);
                            strPlatnostLicence = string.Format("{0:d.M.yyyy}", datPlatnostLicence);
                        }
                        catch
                        {
                            datPlatnostLicence = null;
                        }

                        //platnost aktualizací...
                        XmlNode xmlnSWM = xmlz.DocumentElement.SelectSingleNode("/Licence/SWM");
                        try
                        {
                            // The SWM date is read the same way as the expiry date.
                            // JePlatnaLicence compares it with the installed version's date.
                            datSWMDo = Convert.ToDateTime(xmlnSWM.InnerText, culture);
                            strSWMDo = string.Format("{0:d.M.yyyy}", datSWMDo);
                        }
                        catch
                        {
                            datSWMDo = null;
                        }


                        //Doplnění textu při prázdných polích
                        if (datPlatnostLicence == null)
                        {
                            // Only the display strings receive "neomezeno"; the checks in this
                            // class test the nullable date fields, not these strings.
                            strPlatnostLicence = "neomezeno";
                        }

                        if (datSWMDo == null)
                        {
                            strSWMDo = "neomezeno";
                        }
                    }
                }
            }
            
            /// <summary>
            /// Načítá ze stringu
            /// </summary>
            /// <param name="strLicenceXML"></param>
            public LicenceInfo(string strLicenceXML)
            {
                // Starts from the same defaults as the database constructor but parses XML given
                // directly, with no database or decryption step.
                strLicencniKlic = string.Empty;
                strCisloLicence = string.Empty;
                strLicenceSifrovana = string.Empty;
                bolNFR = false;
                strFirmaNazev = string.Empty;
                strFirmaIC = string.Empty;
                strFirmaEmail = string.Empty;
                intPocetStanic = 0;
                intPocetZamestnancu = 0;
                datPlatnostLicence = null;
                datSWMDo = null;
                strPlatnostLicence = string.Empty;
                strSWMDo = string.Empty;
                CultureInfo culture = new CultureInfo("cs-CZ");

                string strKlicIdent = string.Empty;

                // Empty text or text that is not XML keeps every default, and strLicenceSifrovana
                // then stays empty as well.
                if (!string.IsNullOrEmpty(strLicenceXML))
                {
                    if (mirator.String.JeRetezecXML(strLicenceXML))
                    {
                        //načtení dat z licence
                        XmlDocument xmlz = new XmlDocument();
                        xmlz.LoadXml(strLicenceXML);

                        //--------------------------------------------
                        //Načtení licenčního klíče z XML...
                        try
                        {
                            // Every element below follows the same rules as in the database
                            // constructor: optional elements fall back on failure, and Firma, IC
                            // and Email must be present.
                            XmlNode NodeXMLValue = xmlz.DocumentElement.SelectSingleNode("/Licence/LicencniKlic");
                            strLicencniKlic = NodeXMLValue.InnerText;
                        }
                        catch
                        {
                            strLicencniKlic = string.Empty;
                        }

                        //Načtení čísla licence z XML...
                        try
                        {
                            XmlNode NodeXMLValue = xmlz.DocumentElement.SelectSingleNode("/Licence/CisloLicence");
                            strCisloLicence = NodeXMLValue.InnerText;
                        }
                        catch
                        {
                            strCisloLicence = string.Empty;
                        }

                        //Načtení NFR z XML...
                        XmlNode xmlnBolNFR = xmlz.DocumentElement.SelectSingleNode("/Licence/NFR");
                        try
                        {
                            if (xmlnBolNFR.InnerText == "1")
                            {
                                bolNFR = true;
                            }
                        }
                        catch
                        {
                            bolNFR = false;
                        }

                        //Load project properties
                        XmlNode xmlnNazevFirmy = xmlz.DocumentElement.SelectSingleNode("/Licence/Firma");
                        strFirmaNazev = xmlnNazevFirmy.InnerText;

                        XmlNode xmlnICfirmy = xmlz.DocumentElement.SelectSingleNode("/Licence/IC");
                        strFirmaIC = xmlnICfirmy.InnerText;

                        XmlNode xmlnFirmaEmail = xmlz.DocumentElement.SelectSingleNode("/Licence/Email");
                        strFirmaEmail = xmlnFirmaEmail.InnerText;

                        //Načtení PocetStanic z XML...
                        XmlNode xmlnPocetStanicLicence = xmlz.DocumentElement.SelectSingleNode("/Licence/PocetStanic");
                        try
                        {
                            intPocetStanic = Convert.ToInt16(xmlnPocetStanicLicence.InnerText);
                        }
                        catch
                        {
                            intPocetStanic = 1;
                        }

                        //Načtení PocetZamestnancu z XML...
                        XmlNode xmlnPocetZamestnancu = xmlz.DocumentElement.SelectSingleNode("/Licence/PocetZamestnancu");
                        try
                        {
                            intPocetZamestnancu = Convert.ToInt16(xmlnPocetZamestnancu.InnerText);
                        }
                        catch
                        {
                            intPocetZamestnancu = 300;
                        }

                        //Platnost licence...
                        XmlNode xmlnPlatnostLicence = xmlz.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
                        try
                        {
                            datPlatnostLicence = Convert.ToDateTime(xmlnPlatnostLicence.InnerText, culture);
                            strPlatnostLicence = string.Format("{0:d.M.yyyy}", datPlatnostLicence);
                        }
                        catch
                        {
                            datPlatnostLicence = null;
                        }

                        //platnost aktualizací...
                        XmlNode xmlnSWM = xmlz.DocumentElement.SelectSingleNode("/Licence/SWM");
                        try
                        {
                            datSWMDo = Convert.ToDateTime(xmlnSWM.InnerText, culture);
                            strSWMDo = string.Format("{0:d.M.yyyy}", datSWMDo);
                        }
                        catch
                        {
                            datSWMDo = null;
                        }


                        //Doplnění textu při prázdných polích
                        if (datPlatnostLicence == null)
                        {
                            strPlatnostLicence = "neomezeno";
                        }

                        if (datSWMDo == null)
                        {
                            strSWMDo = "neomezeno";
                        }


                        //Šifrovaná varianta licence...
                        strLicenceSifrovana = Other.Encrypt3DES(strLicenceXML, ClassGlobalniPromenne.strPasswd3DES);
                    }
                }
            }
        }
        #endregion Struct LicenceInfo

        #region Metody...

        /// <summary>
        /// A licence number with no expiry date counts as unlimited and valid, and an expiry date
        /// later than today is valid whatever the number. With no number and no date, the result
        /// stays false. The warning appears only when bolZobrazInfo is true; if it is false, the
        /// later null comparisons are also false, so the result is still false with no message.
        /// </summary>
        public static bool JePlatnaLicence(bool bolZobrazInfo)
        {
            bool boolLicence = false;

            //Informace o licenci
            LicenceInfo licence = new LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);

            if (!string.IsNullOrEmpty(licence.strCisloLicence) && licence.datPlatnostLicence == null)
            {
                boolLicence = true;
            }
            else if (string.IsNullOrEmpty(licence.strCisloLicence) && licence.datPlatnostLicence == null && bolZobrazInfo)
            {
                boolLicence = false;
                MessageBox.Show("V programu není zadána licence, nebo bylo s licencí neoprávněně manipulováno. Před spuštěním programu je třeba v následujícím formuláři zadat licenci."
                                , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (licence.datPlatnostLicence > DateTime.Today)
            {
                boolLicence = true;
            }
            else if (licence.datPlatnostLicence < DateTime.Today && bolZobrazInfo)
            {
                boolLicence = false;
                MessageBox.Show("Platnost časově omezené licence vypršela. Pro další používání programu je třeba získat platnou licenci."
                                , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //kontrola update licence...
            DateTime datVerzeAplikace = ClassUpdateAplikace.datAppVersionFromString(new ClassUpdateAplikace.VerzeAplikace(false).strInstalovanaVerzeApp);

            // Comparing with a null datSWMDo yields false, so a licence without an SWM date never
            // blocks here. When the installed version's date is later than the SWM date, the
            // result becomes false even after an earlier branch set true, and this message ignores
            // bolZobrazInfo.
            if (datVerzeAplikace > licence.datSWMDo)
            {
                boolLicence = false;
                MessageBox.Show("Nelze spustit novější verzi programu, než umožňuje platnost aktualizací programu v licenci. Je třeba vložit novou licenci, nebo se vrátit ke starší verzi programu." +
                                "", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return boolLicence;
        }

        /// <summary>
        /// Určí hash pro aktivaci...
        /// </summary>
        /// <returns></returns>
        public static string IdentifikatorStaniceHashMD5()
        {
            // The station identity is the first processor's ID followed by the serial number of
            // the volume holding the system directory. The combined text is passed to
            // Other.GetMD5Hash.
            string strTemp = string.Empty;
            string strStanice = string.Empty;

            //Identifikátor procesoru
            ManagementClass mangnmt = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mangnmt.GetInstances();

            try
            {
                foreach (ManagementObject objMO in moc)
                {
                    // Only the first instance returned is used, so on machines with several
                    // processors the later IDs never count. A null processorID makes ToString
                    // throw, and the catch substitutes "VM".
                    if (strStanice == string.Empty)
                    {
                        strStanice = objMO.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
            }
            catch
            {
                strStanice = "VM";
            }

            //Sériové číslo disku.
            strTemp = string.Empty;
            // Reduces the root of the system directory to its drive letter, for example "C:\" to
            // "C". The WMI path below then becomes win32_logicaldisk.deviceid="C:".
            string strDisk = mirator.String.Left(Path.GetPathRoot(Environment.SystemDirectory), 1);

            var disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDisk + @":""");
            try
            {
                disk.Get();
                strTemp = disk["VolumeSerialNumber"].ToString();
            }
            catch
            {
                // If the volume lookup fails, the fixed text "NoDisk" takes the serial number's
                // place. All machines that hit the same fallbacks then produce the same hash.
                strTemp = "NoDisk";
            }

            // The order of concatenation is part of the identity. Swapping the parts would change
            // every hash, so rows already in tblAktivace would no longer match.
            strStanice = strStanice + strTemp;

            return Other.GetMD5Hash(strStanice);
        }

        /// <summary>
        /// Zjištění počtu aktivovaných stanic
        /// </summary>
        /// <returns></returns>
        public static int PocetAktivovanychStanic()
        {
            // Counts every row in tblAktivace with no error handling, so a connection or query
            // failure throws to the caller.
            int pocet = 0;
            string Query = "SELECT COUNT(*) FROM tblAktivace";
            using (SqlConnection connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                connection.Open();

                using (SqlCommand comand = new SqlCommand(Query, connection))
                {
                    pocet = (int)comand.ExecuteScalar();
                }
            }
            return pocet;
        }

        /// <summary>
        /// Zjištění počtu aktivních zaměstnanců.
        /// </summary>
        /// <returns></returns>
        public static int PocetAktivnichZamestnancu()
        {
            int intPocet = 0;
            // An employee counts when the start date is null or on or before today, and the end
            // date is null or on or after today; the two OR halves differ only in the end-date
            // test. For example, someone whose ZamestnanDo is yesterday is excluded.
            string strCommandText = "SELECT COUNT(*) FROM tblZamestnanci WHERE (ZamestnanDo IS NULL AND (ZamestnanOd <= @AktualniDatum OR ZamestnanOd IS NULL)) OR (ZamestnanDo >= @AktualniDatum AND (ZamestnanOd <= @AktualniDatum OR ZamestnanOd IS NULL))";
            string strConnectionString = ClassGlobalniPromenne.gstrConnectionString;
            
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(strConnectionString))
                {
                    objSqlConnection.Open();
                    using (SqlCommand objSqlCommand = new SqlCommand(strCommandText, objSqlConnection))
                    {
                        objSqlCommand.Parameters.Add(new SqlParameter("@AktualniDatum", DateTime.Today));
                        intPocet = (int)objSqlCommand.ExecuteScalar();
                    }
                }
            }
            catch
            {
                // Any failure, including an unreachable database, reports 0 active employees
                // instead of throwing.
                intPocet = 0;
            }
            return intPocet;
        }

        /// <summary>
        /// Kontrola zaevidovaní stanice v licenci...
        /// </summary>
        /// <param name="strUniqueStaniceIDHashMD5"></param>
        /// <returns></returns>
        private static string JeStaniceAktivovana(string strUniqueStaniceIDHashMD5)
        {
            // Returns the stored station name for the hash, or an empty string when no row
            // matches. A row whose NazevStanice is NULL also gives an empty string, because
            // Convert.ToString turns DBNull into empty text.
            string strTmpNazevStanice = string.Empty;

            //Načtení licence z db
            string strCommand = "SELECT NazevStanice FROM tblAktivace WHERE (Hash = @Hash)";

            //-----------------------------------------------------------------------------------
            //Sql connection...
            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString); ;
            objSqlConnection.Open();

            using (var objSqlCommand = new SqlCommand(strCommand, objSqlConnection))
            {
                objSqlCommand.Parameters.Add(new SqlParameter("@Hash", strUniqueStaniceIDHashMD5));

                //Odstranění null hodnot...
                foreach (SqlParameter objSqlParameter in objSqlCommand.Parameters)
                {
                    // ADO.NET treats a parameter whose Value is null as not supplied, so null
                    // arguments are replaced with DBNull.Value to send SQL NULL. The same step
                    // appears in the methods below.
                    if (objSqlParameter.Value == null)
                    {
                        objSqlParameter.Value = DBNull.Value;
                    }
                }

                //Vrácení dat...
                SqlDataReader reader = objSqlCommand.ExecuteReader();

                if (reader.HasRows == true)
                {
                    // When several rows share the hash, only the first one read supplies the name.
                    reader.Read();
                    strTmpNazevStanice = Convert.ToString(reader["NazevStanice"]);
                }
            }
            
            objSqlConnection.Close();

            //-----------------------------------------------------------------------------------

            return strTmpNazevStanice;
        }

        private static bool AktivaceStanice(string strNazevStanice, string strUniqueStaniceIDHashMD5)
        {
            bool bolAktivace = false;
            string strCommand = string.Empty;
            string strCommandParam = string.Empty;

            //SQL connection...
            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            objSqlConnection.Open();

            strCommand = "INSERT INTO tblAktivace (NazevStanice, Hash) ";

            strCommandParam = strCommandParam + "@NazevStanice, ";
            strCommandParam = strCommandParam + "@Hash, ";

            // Trims the trailing ", " and appends a space. For example, "@NazevStanice, @Hash, "
            // becomes "@NazevStanice, @Hash ", and the full command ends in "VALUES
            // (@NazevStanice, @Hash )".
            strCommandParam = strCommandParam.Substring(0, strCommandParam.Length - 2) + " ";
            strCommandParam = "VALUES (" + strCommandParam + ")";

            //Nový záznam
            using (var objSqlCommand = new SqlCommand((strCommand + strCommandParam), objSqlConnection))
            {
                objSqlCommand.Parameters.Add(new SqlParameter("@NazevStanice", strNazevStanice));
                objSqlCommand.Parameters.Add(new SqlParameter("@Hash", strUniqueStaniceIDHashMD5));

                //Odstranění null hodnot...
                foreach (SqlParameter objSqlParameter in objSqlCommand.Parameters)
                {
                    if (objSqlParameter.Value == null)
                    {
                        objSqlParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    //Uložení dat...
                    objSqlCommand.ExecuteNonQuery();
                    // Returns true only when the INSERT ran without an exception;
                    // KontrolaAktivaceStanice shows its own message when this is false.
                    bolAktivace = true;
                }
                catch
                {
                    bolAktivace = false;
                }
            }
            
            return bolAktivace;
        }

        public static bool DektivaceStanice(string strUniqueStaniceIDHashMD5)
        {
            bool bolAktivace = false;
            string strCommand = string.Empty;
            string strCommandParam = string.Empty;

            //SQL connection...
            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            objSqlConnection.Open();

            // Removes every row with the given hash. The row count from ExecuteNonQuery is not
            // checked, so the method returns true even when no row matched.
            strCommand = "DELETE tblAktivace WHERE (Hash = @Hash)";

            //Nový záznam
            using (var objSqlCommand = new SqlCommand((strCommand), objSqlConnection))
            {
                objSqlCommand.Parameters.Add(new SqlParameter("@Hash", strUniqueStaniceIDHashMD5));

                //Odstranění null hodnot...
                foreach (SqlParameter objSqlParameter in objSqlCommand.Parameters)
                {
                    if (objSqlParameter.Value == null)
                    {
                        objSqlParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    //Uložení dat...
                    objSqlCommand.ExecuteNonQuery();
                    bolAktivace = true;
                }
                catch
                {
                    bolAktivace = false;
                }
            }

            return bolAktivace;
        }

        private static bool AktualizaceNazvuStanice(string strUniqueStaniceIDHashMD5, string strNovynazevStanice)
        {
            bool bolAktualizace = false;
            string strCommand = string.Empty;
            string strCommandParam = string.Empty;

            strCommand = "UPDATE tblAktivace SET ";

            strCommandParam = strCommandParam + "NazevStanice = @NazevStanice, ";

            // With a single column, the trimmed text becomes "NazevStanice = @NazevStanice ", and
            // the WHERE clause limits the update to rows with the station's hash.
            strCommandParam = strCommandParam.Substring(0, strCommandParam.Length - 2) + " ";
            strCommandParam = strCommandParam + " WHERE (Hash = @Hash)";

            //----------------------------------------------------
            //SQL connection...
            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            objSqlConnection.Open();

            //Nový záznam
            using (var objSqlCommand = new SqlCommand((strCommand + strCommandParam), objSqlConnection))
            {
                objSqlCommand.Parameters.Add(new SqlParameter("@NazevStanice", strNovynazevStanice));
                objSqlCommand.Parameters.Add(new SqlParameter("@Hash", strUniqueStaniceIDHashMD5));

                //Odstranění null hodnot...
                foreach (SqlParameter objSqlParameter in objSqlCommand.Parameters)
                {
                    if (objSqlParameter.Value == null)
                    {
                        objSqlParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    //Uložení dat...
                    objSqlCommand.ExecuteNonQuery();

                    bolAktualizace = true;
                }
                catch
                {
                    bolAktualizace = false;
                }
            }

            //Uzavření connection
            objSqlConnection.Close();
            //----------------------------------------------------

            return bolAktualizace;
        }

        /// <summary>
        /// Kontrola aktivace stanice.
        /// </summary>
        /// <returns></returns>
        public static bool KontrolaAktivaceStanice()
        {
            // A station whose hash is already in tblAktivace passes without a station-count check,
            // so it keeps access even if the licence later allows fewer stations.
            bool bolAktivace = false;

            //Vezmu si název stanice
            string strNazevStanice = Environment.MachineName;
            string strNazevJakerStanice = string.Empty;
            string strUniqueStaniceIDHashMD5 = string.Empty;
            int intPocetStanicAktivovanychLicence = 0;

            strUniqueStaniceIDHashMD5 = IdentifikatorStaniceHashMD5();
            strNazevJakerStanice = JeStaniceAktivovana(strUniqueStaniceIDHashMD5);

            if (!string.IsNullOrEmpty(strNazevJakerStanice))
            {
                //Je již registrována...
                //Může nastat v případě rozšíření počtu stanic nebo v případě přejmenování stanice

                //Případná aktualizace názvu stanice
                if (strNazevStanice != strNazevJakerStanice)
                {
                    // Keeps the stored name in line with Environment.MachineName after a rename;
                    // the result of the update is not checked, and access is granted either way.
                    AktualizaceNazvuStanice(strUniqueStaniceIDHashMD5, strNazevStanice);
                }

                //Není třeba dělat nic, povolení k přístupu již bylo vydáno...
                bolAktivace = true;
            }
            else
            {
                //Stanice není v seznamu registrovaných (tabulka tblAktivace).

                //Na základě číselné hodnoty licence se vydá/nevydá povolení k přístupu.

                LicenceInfo licence = new LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);
                intPocetStanicAktivovanychLicence = licence.intPocetStanic;

                //Zjištění počtu již aktivovaných stanic
                if (ClassLicence.PocetAktivovanychStanic() >= intPocetStanicAktivovanychLicence)
                {
                    MessageBox.Show("Bylo dosaženo maximálního počtu aktivovaných stanic dle Vaší licence. Tuto stanici již nelze aktivovat."
                                    + System.Environment.NewLine
                                    + System.Environment.NewLine
                                    + "Maximální počet stanic dle Vaší licence je: " + intPocetStanicAktivovanychLicence.ToString()
                                    , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bolAktivace = false;
                }
                else
                {
                    //Mohu registrovat danou stanici
                    if (AktivaceStanice(strNazevStanice, strUniqueStaniceIDHashMD5))
                    {
                        bolAktivace = true;
                    }
                    else
                    {
                        //nezdařilo se mi aktivovat stanici.
                        MessageBox.Show("Stanici se nepodařilo aktivovat. Zkuste znovu spustit aplikaci, pokud problém přetrvává, kontaktujte technickou podporu."
                                        , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bolAktivace = false;
                    }
                }
            }
            return bolAktivace;
        }

        /// <summary>
        /// Aktualizace LK podle čísla licence...
        /// </summary>
        /// <returns></returns>
        public static bool UpdateLK()
        {
            //Nastavení návratové hodnoty
            bool bolVysledek = false;

            //Proměnné
            var strTempLicenceSifrovana = string.Empty;
            var strKlicIdent = string.Empty;
            var clen = string.Empty;

            //Informace o licenci
            LicenceInfo infLicence = new LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);
            strKlicIdent = infLicence.strLicencniKlic;
            // The stored licence supplies both values. When a key is already present, nothing is
            // fetched, strTempLicenceSifrovana stays empty, and the method returns false.
            clen = infLicence.strCisloLicence;

            //Když není klíč, připojím se na webové úložiště
            if (string.IsNullOrEmpty(strKlicIdent))
            {
                //načtu licenci ze serveru
                strTempLicenceSifrovana = GetOnlineXMLLicence2(clen);
            }

            //Pokud není jedna z předešlých hodnot prázdná
            if (!string.IsNullOrEmpty(strTempLicenceSifrovana))
            {
                //Rozešifruji XML text licence
                string strXmlLicenceText = Other.Decrypt3DES(strTempLicenceSifrovana, ClassGlobalniPromenne.strPasswd3DES);

                //Zajištění, že se jedná o XML
                if (mirator.String.JeRetezecXML(strXmlLicenceText))
                {
                    //načtení dat
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(strXmlLicenceText);

                    //Načtení identifikátoru z XML...
                    try
                    {
                        XmlNode NodeXMLValue = xml.DocumentElement.SelectSingleNode("/Licence/LicencniKlic");
                        strKlicIdent = NodeXMLValue.InnerText;
                    }
                    catch
                    {
                        strKlicIdent = string.Empty;
                    }

                    //Zajištění existence KeyType....
                    if (string.IsNullOrEmpty(strKlicIdent))
                    {
                        //Ukončím celé
                        return bolVysledek;
                    }

                    //Capture data
                    if (ClassLicence.UlozLicenciDoDB(strTempLicenceSifrovana))
                    {
                        bolVysledek = true;
                    }
                }
            }

            return bolVysledek;
        }


        /// <summary>
        /// Načtení aktualních informací o licenci z webového úložiště...
        /// </summary>
        /// <returns></returns>
        public static string GetOnlineXMLLicence(string strLicencniKlic, bool bolShowInfo)
        {
            string url = string.Empty;
            // The key is appended to the activation server address as the last path segment of the
            // LicenceCheck endpoint.
            url = ClassGlobalniPromenne.strAktivacniServer + "/api/LicenceCheck/" + strLicencniKlic;

            string strXMLLicence = string.Empty;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                // Get the stream associated with the response.
                Stream receiveStream = response.GetResponseStream();
                WebHeaderCollection header = response.Headers;

                // Pipes the stream to a higher level stream reader with the required encoding format. 
                Encoding encode = System.Text.Encoding.UTF8;

                using (StreamReader readStream = new StreamReader(receiveStream, encode))
                {
                    // The whole response body is read as UTF-8 text and returned unparsed.
                    // HttpWebRequest throws WebException for an error status, which lands in the
                    // catch below.
                    strXMLLicence = readStream.ReadToEnd();
                }
            }
            catch
            {
                Cursor.Current = Cursors.Default;

                // Any failure returns an empty string and resets the cursor; the error box appears
                // only when the caller asks for it.
                if (bolShowInfo)
                {
                    MessageBox.Show("Nepodařilo se načíst licenci z aktivačního serveru."
                                    , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return strXMLLicence;
            }

            Cursor.Current = Cursors.Default;

            return strXMLLicence;
        }

        /// <summary>
        /// Načtení aktualních informací o licenci z webového úložiště...
        /// </summary>
        /// <returns></returns>
        public static string GetOnlineXMLLicence2(string strCisloLicence)
        {
            string url = string.Empty;
            // Uses the GetXMLLicence endpoint keyed by licence number. An empty number leaves the
            // URL ending in the endpoint name.
            url = ClassGlobalniPromenne.strAktivacniServer + "/api/GetXMLLicence/" + strCisloLicence;

            string strXMLLicence = string.Empty;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                // Get the stream associated with the response.
                Stream receiveStream = response.GetResponseStream();
                WebHeaderCollection header = response.Headers;

                // Pipes the stream to a higher level stream reader with the required encoding format. 
                Encoding encode = System.Text.Encoding.UTF8;

                using (StreamReader readStream = new StreamReader(receiveStream, encode))
                {
                    strXMLLicence = readStream.ReadToEnd();
                }
            }
            catch
            {
                Cursor.Current = Cursors.Default;

                // Unlike GetOnlineXMLLicence, this variant always shows the error box before
                // returning an empty string.
                MessageBox.Show("Nepodařilo se načíst licenci z aktivačního serveru."
                                , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return strXMLLicence;
            }

            Cursor.Current = Cursors.Default;

            return strXMLLicence;
        }

        /// <summary>
        /// Uložení informace o licenci do DB...
        /// </summary>
        /// <param name="strLicenceSifrovana"></param>
        /// <returns></returns>
        public static bool UlozLicenciDoDB(string strLicenceSifrovana)
        {
            // Deleting first keeps tblLicence to a single row for the database constructor to
            // read. The two statements run separately, so a failed insert leaves the table empty,
            // and LicenceInfo then reports no licence. A failed delete skips the insert.
            bool bolVysledek = false;

            //Smažu co bylo, aby nenadělalo bordel!
            if (ClassSpolecneMetody.ExecuteNonQuery("DELETE FROM tblLicence"))
            {
                //Uložím novou licenci
                string strCommand = "INSERT INTO tblLicence (Licence) VALUES (@Licence)";
                Dictionary<string,object> parametry = new Dictionary<string,object>();
                parametry.Add("@Licence", strLicenceSifrovana);
                if (ClassSpolecneMetody.ExecuteNonQuery2(strCommand, parametry, false))
                {
                    bolVysledek = true;
                }
                else
                {
                    bolVysledek = false;
                }

            }
            else
            {
                bolVysledek = false;
            }

            return bolVysledek;
        }
        #endregion Metody...
    }
}
