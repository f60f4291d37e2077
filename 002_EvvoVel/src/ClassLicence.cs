/*
 * Builds a Licence value from XML licence text. One constructor reads the Licence column of
 * tblLicence and passes it through Other.Decrypt3DES with ClassGlobalniPromenne.gstrPasswd3DES;
 * the other takes plain XML directly. Both constructors first give every field an empty default.
 * Only if the text passes mirator.String.JeRetezecXML do they read the child elements of the
 * /Licence root one by one. Most reads sit in their own try block, so a missing element or a value
 * that fails to parse falls back to a default instead of stopping the parse. Each date ends with a
 * display string: the parsed date, or "neomezeno" when there is none.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml;
using mirator;

namespace EvvoVel
{
    /// <summary>
    /// Holds only the nested Licence struct; callers get a licence by calling one of its two
    /// constructors.
    /// </summary>
    class ClassLicence
    {
        /// <summary>
        /// A value type, so each copy carries its own fields. Its implicit default value leaves the
        /// strings null and the counts zero, whereas both constructors set the strings to empty.
        /// </summary>
        public struct Licence
        {
            /// <summary>Licenční klíč</summary>
            public string strLicencniKlic;
            /// <summary>Číselná identifikace licence - pútem generátoru.</summary>
            public string strCisloLicence;
            /// <summary>Příznak NFR licence</summary>
            public bool bolNFR;
            /// <summary>Název firmy pro kterou byla licence vystavena</summary>
            public string strFirmaNazev;
            /// <summary>IČ firmy pro kterou byla licence vystavena</summary>
            public string strFirmaIC;
            /// <summary>Kontaktní email licence</summary>
            public string strFirmaEmail;
            /// <summary>Počet stanic (půvoně 1) pro které je licence platná.</summary>
            public int intPocetStanic;
            /// <summary>Maximální počet zaměstnanců pro které je licence platná (půvoně 300).
            /// Nutno pohybovat na pozitivní i negativní straně.</summary>
            public int intPocetZamestnancu;
            /// <summary>Platnost licence.Null - licence nemá limitu do kdy je platná</summary>
            public DateTime? datPlatnostLicence;
            /// <summary>Datum sw kotroly, null - licence nemá limitu do kdy je platná</summary>
            public DateTime? datSWMDo;
            /// <summary>Platnost licence z DB XML do - jen datum jako string pro formulář, případně nezadáno jako "neomezeno".</summary>
            public string strPlatnostLicence;
            /// <summary>Datum sw kotroly jako string pro formulář, null - licence nemá limitu do kdy je platná</summary>
            public string strSWMDo;

            /// <summary>Konstruktor aktuální licence, načítám z tabulky tblLicence a atribut Licence</summary>
            public Licence(bool bolNic)
            {
                // A struct constructor must assign every field before it returns. These values are
                // also what the caller gets when there is no licence row, the query fails, or the
                // decrypted text is not XML.
                strLicencniKlic = string.Empty;
                strCisloLicence = string.Empty;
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

                // Czech culture makes Convert.ToDateTime read day-first dotted dates in the
                // PlatnostLicence and SWM elements.
                CultureInfo MyCulture = new CultureInfo("cs-CZ");

                string strLicenceXMLDecrypted = string.Empty;
                string strLicenceXMLEncrypted = string.Empty;
                string strLicenceXMLSoubor = string.Empty;

                // There is no WHERE or ORDER BY clause, so every row is read and the loop keeps
                // the last non-null Licence value. With several rows, the one the server returns
                // last wins.
                string strSQL = "SELECT Licence FROM tblLicence ";
                // The connection is opened before the try, so a bad connection string or an
                // unreachable server throws out of the constructor. Errors in the query itself are
                // swallowed and leave strLicenceXMLSoubor empty.
                SqlConnection Connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringWithCatalog);
                Connection.Open();
                try
                {
                    using (
                            SqlCommand MyCommand = new SqlCommand(strSQL, Connection))
                    {
                        SqlDataReader DataReader = MyCommand.ExecuteReader();
                        while (DataReader.Read())
                        {
                            // NULL cells are skipped, so a row holding NULL does not overwrite a
                            // value taken from an earlier row.
                            if (DataReader["Licence"] != DBNull.Value)
                            {
                                strLicenceXMLSoubor = Convert.ToString(DataReader["Licence"]);
                            }
                        }
                        DataReader.Close();
                    }
                    Connection.Close();
                }
                catch
                {
                }

                // Empty text means no usable row was found or the query failed; all fields then
                // keep the defaults set above.
                if (!string.IsNullOrEmpty(strLicenceXMLSoubor))
                {
                    // The stored column text is decrypted with the shared key before the XML
                    // check. Any result that mirator.String.JeRetezecXML rejects leaves every
                    // default in place.
                    strLicenceXMLDecrypted = Other.Decrypt3DES(strLicenceXMLSoubor, ClassGlobalniPromenne.gstrPasswd3DES);

                    if (mirator.String.JeRetezecXML(strLicenceXMLDecrypted))
                    {

                        // The XPath paths are absolute, so the root element must be named Licence.
                        // Under any other root, each SelectSingleNode returns null.
                        XmlDocument xmlDocumentCitacLicence = new XmlDocument();
                        xmlDocumentCitacLicence.LoadXml(strLicenceXMLDecrypted);

                        //získání klouče licence
                        try
                        {
                            // A missing element makes SelectSingleNode return null, and reading
                            // InnerText on null throws; the catch turns that into an empty key.
                            XmlNode elementLicencniKlic = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/LicencniKlic");
                            strLicencniKlic = elementLicencniKlic.InnerText;
                        }
                        catch
                        {
                            strLicencniKlic = string.Empty;
                        }

                        //získání čísla licence
                        try
                        {
                            // Same null-to-empty fallback as the licence key.
                            XmlNode elementCisloLicence = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/CisloLicence");
                            strCisloLicence = elementCisloLicence.InnerText; ;
                        }
                        catch
                        {
                            strCisloLicence = string.Empty;
                        }

                        //Je licence NFR
                        XmlNode elementNFR = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/NFR");
                        try
                        {
                            // Only the exact text "1" sets the flag. Text such as "true" or " 1",
                            // or a missing element, leaves it false.
                            if (elementNFR.InnerText == "1")
                            {
                                bolNFR = true;
                            }
                        }
                        catch
                        {
                            bolNFR = false;
                        }

                        //Firma pro kterou byla licence vytvořena
                        XmlNode elementFirma = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/Firma");
                        // Unlike the fields around them, Firma, IC and Email are read without a
                        // try block, so an absent element here throws a NullReferenceException out
                        // of the constructor.
                        strFirmaNazev = elementFirma.InnerText;

                        //IC pro kterou byla licence vytvořena
                        XmlNode elementIC = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/IC");
                        strFirmaIC = elementIC.InnerText;

                        //Email kontaktní pro dotazy od získání licence
                        XmlNode elementEmail = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/Email");
                        strFirmaEmail = elementEmail.InnerText;

                        //Počet pracovišť
                        XmlNode elementPocetStanic = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/PocetStanic");
                        try
                        {
                            // Convert.ToInt16 accepts only -32768 to 32767. Text such as "abc", an
                            // empty element, a value like 40000 or a missing element all land in
                            // the catch and give 1.
                            intPocetStanic = Convert.ToInt16(elementPocetStanic.InnerText);
                        }
                        catch
                        {
                            intPocetStanic = 1;
                        }

                        //Maximální počet zaměstnanců
                        XmlNode elementPocetZamestnancu = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/PocetZamestnancu");
                        try
                        {
                            // Same rule as PocetStanic, but the fallback is 300. For example,
                            // "70000" overflows Int16 and yields 300.
                            intPocetZamestnancu = Convert.ToInt16(elementPocetZamestnancu.InnerText);
                        }
                        catch
                        {
                            intPocetZamestnancu = 300;
                        }

                        //Datum do kterého je licence platná
                        XmlNode elementPlatnostLicence = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
                        try
                        {
                            // The display string shows day and month without leading zeros. It is
                            // set only when parsing succeeds; otherwise it stays empty until the
                            // check below.
                            datPlatnostLicence = Convert.ToDateTime(elementPlatnostLicence.InnerText, MyCulture);
                            strPlatnostLicence = string.Format("{0:d.M.yyyy}", datPlatnostLicence);
                        }
                        catch
                        {
                            datPlatnostLicence = null;
                        }

                        //Datum do kterého je kontrola nového SW
                        XmlNode elementSWM = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/SWM");
                        try
                        {
                            // Parsed like PlatnostLicence; a missing or unparsable SWM element
                            // leaves datSWMDo null.
                            datSWMDo = Convert.ToDateTime(elementSWM.InnerText, MyCulture);
                            strSWMDo = string.Format("{0:d.M.yyyy}", datSWMDo);
                        }
                        catch
                        {
                            datSWMDo = null;
                        }
                        // A null date means no limit, so the form string becomes "neomezeno"
                        // whether the element was absent or failed to parse.
                        if (!datPlatnostLicence.HasValue)
                        {
                            strPlatnostLicence = "neomezeno";
                        }

                        if (!datSWMDo.HasValue)
                        {
                            strSWMDo = "neomezeno";
                        }


                    }
                }
            }


            

            /// <summary>Konstruktor licence, licence je načítána ze zadaného XML stringu([Licence].[Licence])</summary>
            public Licence(string strLicenceXML)
            {
                // Same defaults as the database constructor. Here the argument is already plain
                // XML text, so there is no database read and no decryption.
                strLicencniKlic = string.Empty;
                strCisloLicence = string.Empty;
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

                CultureInfo MyCulture = new CultureInfo("cs-CZ");

                string strLicenceXMLDecrypted = string.Empty;

                // An empty string, or text rejected by mirator.String.JeRetezecXML, leaves all
                // defaults: the same outcome as a missing licence row.
                if (!string.IsNullOrEmpty(strLicenceXML) && mirator.String.JeRetezecXML(strLicenceXML))
                {

                    XmlDocument xmlDocumentCitacLicence = new XmlDocument();
                    xmlDocumentCitacLicence.LoadXml(strLicenceXML);

                    //získání klouče licence
                    try
                    {
                        // From here the parsing mirrors the database constructor element for
                        // element, with the same fallbacks: empty key and number, NFR only for
                        // "1", 1 station, 300 employees, and null dates shown as "neomezeno". A
                        // change to one constructor needs the same change in the other.
                        XmlNode elementLicencniKlic = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/LicencniKlic");
                        strLicencniKlic = elementLicencniKlic.InnerText;
                    }
                    catch
                    {
                        strLicencniKlic = string.Empty;
                    }

                    //získání čísla licence
                    try
                    {
                        XmlNode elementCisloLicence = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/CisloLicence");
                        strCisloLicence = elementCisloLicence.InnerText; ;
                    }
                    catch
                    {
                        strCisloLicence = string.Empty;
                    }

                    //Je licence NFR
                    XmlNode elementNFR = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/NFR");
                    try
                    {
                        if (elementNFR.InnerText == "1")
                        {
                            bolNFR = true;
                        }
                    }
                    catch
                    {
                        bolNFR = false;
                    }

                    //Firma pro kterou byla licence vytvořena
                    XmlNode elementFirma = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/Firma");
                    // As in the other constructor, Firma, IC and Email have no try block, so a
                    // missing one throws to the caller.
                    strFirmaNazev = elementFirma.InnerText;

                    //IC pro kterou byla licence vytvořena
                    XmlNode elementIC = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/IC");
                    strFirmaIC = elementIC.InnerText;

                    //Email kontaktní pro dotazy od získání licence
                    XmlNode elementEmail = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/Email");
                    strFirmaEmail = elementEmail.InnerText;

                    //Počet pracovišť
                    XmlNode elementPocetStanic = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/PocetStanic");
                    try
                    {
                        // For example, "5" gives 5, while "5.5" fails Int16 parsing and gives 1.
                        intPocetStanic = Convert.ToInt16(elementPocetStanic.InnerText);
                    }
                    catch
                    {
                        intPocetStanic = 1;
                    }

                    //Maximální počet zaměstnanců
                    XmlNode elementPocetZamestnancu = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/PocetZamestnancu");
                    try
                    {
                        intPocetZamestnancu = Convert.ToInt16(elementPocetZamestnancu.InnerText);
                    }
                    catch
                    {
                        intPocetZamestnancu = 300;
                    }

                    //Datum do kterého je licence platná
                    XmlNode elementPlatnostLicence = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
                    try
                    {
                        datPlatnostLicence = Convert.ToDateTime(elementPlatnostLicence.InnerText, MyCulture);
                        strPlatnostLicence = string.Format("{0:d.M.yyyy}", datPlatnostLicence);
                    }
                    catch
                    {
                        datPlatnostLicence = null;
                    }

                    //Datum do kterého je kontrola nového SW
                    XmlNode elementSWM = xmlDocumentCitacLicence.DocumentElement.SelectSingleNode("/Licence/SWM");
                    try
                    {
                        datSWMDo = Convert.ToDateTime(elementSWM.InnerText, MyCulture);
                        strSWMDo = string.Format("{0:d.M.yyyy}", datSWMDo);
                    }
                    catch
                    {
                        datSWMDo = null;
                    }
                    // A null date is shown as "neomezeno", as in the other constructor.
                    if (!datPlatnostLicence.HasValue)
                    {
                        strPlatnostLicence = "neomezeno";
                    }

                    if (!datSWMDo.HasValue)
                    {
                        strSWMDo = "neomezeno";
                    }
                }
            }
        }
    }
}
