/*
 * Static helpers used by the wizard: writing config.xml into a folder, building the XML text of
 * the database settings, and running SQL commands that report only success or failure. The SQL
 * helpers open a new connection on each call. When asked, they report a failure in a message box
 * titled with ClassGlobalniPromenne.strMsgBoxPopisOkna.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Xml;

namespace EvvoVel
{
    class ClassSpolecneMetody
    {
        /// <summary>
        /// Returns false for any argument.
        /// </summary>
        public static Boolean TestRWSlozkyAplikace(Boolean bolUserInfo)
        {
            return false;
        }

        /// <summary>
        /// Writes strFileContent to config.xml inside strDestination in UTF-8, replacing any
        /// existing file and adding a trailing line break. A missing folder, missing write rights
        /// or any other exception gives false.
        /// </summary>
        public static bool UlozSoubor(string strFileContent, string strDestination)
        {
            bool bolVysledek = false;

            string strCfgPath = Path.Combine(strDestination, "config.xml");


            try
            {
                using (StreamWriter zapisXMLFile = new StreamWriter(strCfgPath, false, System.Text.Encoding.UTF8))
                {
                zapisXMLFile.WriteLine(strFileContent);
                bolVysledek = true;
                zapisXMLFile.Close();
                }
            }
            catch
            {
                bolVysledek = false;
            }

            return bolVysledek;
        }

        /// <summary>
        /// Builds a DatabaseCfg root with the children CS, InitialCatalog and DBSetup in that
        /// order; InnerText escapes characters such as &lt; and &amp;. Reparsing through XDocument
        /// returns indented text without an XML declaration. For example, ("a", "b", "c") gives
        /// DatabaseCfg enclosing three indented child lines.
        /// </summary>
        public static string CreateConfigXML(string strCS, string strInitialCatalog, string strDBSetup)
        {
            string strXMLEncryptedDecryptedContent = string.Empty;
            XmlDocument OutputXML = new XmlDocument();

            XmlNode Root = OutputXML.AppendChild(OutputXML.CreateElement("DatabaseCfg"));

            XmlElement elemCS = OutputXML.CreateElement("CS");
            XmlElement elemInitialCatalog = OutputXML.CreateElement("InitialCatalog");
            XmlElement elemDBSetup = OutputXML.CreateElement("DBSetup");

            Root.AppendChild(elemCS).InnerText = strCS;
            Root.AppendChild(elemInitialCatalog).InnerText = strInitialCatalog;
            Root.AppendChild(elemDBSetup).InnerText = strDBSetup;

            return XDocument.Parse(OutputXML.OuterXml).ToString();

        }
        /// <summary>
        /// Runs strSQL exactly as given and returns true only if it executes. The connection opens
        /// before the try, so a failure to open throws to the caller instead of returning false.
        /// </summary>
        public static bool ExecuteNonQuery(string cnStr, string strSQL, bool bolShowErrorMsg)
        {
            SqlConnection myConnection;
            bool bolVysledek = false;
            myConnection = new SqlConnection(cnStr);
            myConnection.Open();

            try
            {
                using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
                {
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    bolVysledek = true;
                }
            }
            catch
            {
                if (bolShowErrorMsg)
                {
                    MessageBox.Show("Chyba v SQL dotazu, změny dat nebyly provedeny." + Environment.NewLine + strSQL, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                bolVysledek = false;
            }
            myConnection.Close();
            return bolVysledek;
        }

        /// <summary>
        /// Adds one SqlParameter per dictionary entry, with each key being a parameter name used in
        /// strSQL. Unlike ExecuteNonQuery, opening the connection is inside the try, so any failure
        /// returns false.
        /// </summary>
        public static bool ExecuteNonQuery2(string cnStr, string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError)
        {
            try
            {
                using (SqlConnection myConnection = new SqlConnection(cnStr))
                {
                myConnection.Open();
                using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
                {
                    foreach (KeyValuePair<string, object> kvp in myQryParameters)
                    {
                        myCommand.Parameters.Add(new SqlParameter(kvp.Key, kvp.Value));
                    }

                    foreach (IDataParameter param in myCommand.Parameters)
                    {
                        // SqlClient treats a parameter whose Value is null as not supplied, so
                        // null is replaced with DBNull.Value to send SQL NULL.
                        if (param.Value == null)
                        {
                            param.Value = DBNull.Value;
                        }
                    }
                    myCommand.ExecuteNonQuery();
                }
                myConnection.Close();
                }
                return true;
            }
            catch
            {
                if (bolShowError)
                {
                    MessageBox.Show("Chyba v SQL dotazu, změny dat nebyly provedeny.\r\nSQL dotaz: " + strSQL, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
        }
    }
}
