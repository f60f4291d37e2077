/*
 * Provides the shared database and configuration helpers used by the updater.
 * NastavConnectionString must run first. It reads config.xml beside the executable, decrypts the
 * connection string into ClassGlobalniPromenne and test-opens it. NastavConnectionStringy2DB
 * builds on that result to derive the separate data-database connection. ExecuteSQLScript and
 * ExecuteNonQuery2 run SQL against a given connection string and report success as a boolean
 * instead of throwing. UpdateConfigXML writes a database name back into config.xml.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using mirator;

namespace CyreTec
{
    class ClassSpolecneMetody
    {
        #region "SqlDataReader pro univerzální použití dotazů s parametry"
        /// <summary>
        /// Opens the passed connection and leaves it open for the returned reader, so the
        /// connection must be closed on entry and the caller must close both afterwards. Exceptions
        /// from Open or ExecuteReader propagate to the caller.
        /// </summary>
        public static SqlDataReader UnivesalSqlDataReader(SqlConnection _dbConnection, string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError)
        {
            SqlDataReader rdr = null;
            _dbConnection.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, _dbConnection))
            {
                foreach (KeyValuePair<string, object> pair in myQryParameters)
                {
                    cmd.Parameters.Add(new SqlParameter(pair.Key, pair.Value));
                }

                //nahrazeni null hodndotou DNNull.Value
                foreach (System.Data.IDataParameter p in cmd.Parameters)
                {
                    // A parameter whose value is null is not sent by ADO.NET, and the query then
                    // fails for a missing parameter. DBNull.Value sends SQL NULL instead.
                    if (p.Value == null) { p.Value = DBNull.Value; }
                }
                // Leaving the using block disposes only the command; the reader stays bound to the
                // still-open connection.
                rdr = cmd.ExecuteReader();
            }
            return rdr;
        }
        #endregion
        #region "Metoda pro spouštění jakækolivé SQL sql scriptů"
        /// <summary>
        /// Runs a multi-batch script on one connection. It returns true only if at least one
        /// non-empty batch executed and no exception occurred. An empty script therefore returns
        /// false. Batches executed before a failing one stay applied, because no transaction wraps
        /// them.
        /// </summary>
        public static bool ExecuteSQLScript(string strCS, string strSQLScript)
        {
            bool bolUspesneSpusteno = false;
            bool bolExceptionErr = false;
            // GO is a batch separator for client tools, not T-SQL, so the script is split at every
            // GO that follows whitespace and ends a word (any case), as the scripts write it inline.
            // For example, "CREATE TABLE t(a int) GO INSERT INTO t VALUES(1) GO" becomes two
            // batches, while a GO inside a name is not split.
            IEnumerable<string> commandStrings = Regex.Split(strSQLScript, @"\sGO(?=\s|$)", RegexOptions.IgnoreCase | RegexOptions.Multiline);     //split command strings

            try
            {
                using (var conn = new SqlConnection(strCS))
                {
                conn.Open();

                foreach (string c in commandStrings)
                {
                    // Splitting leaves empty pieces, for example after a trailing GO line; these
                    // are skipped rather than sent as empty commands.
                    if (c.Trim() != "")
                    {
                        using (var comm = new SqlCommand(c, conn))
                        {
                            comm.ExecuteNonQuery();
                            bolUspesneSpusteno = true;
                        }
                    }
                }
                conn.Close();
                }
            }
            catch
            {
                bolExceptionErr = true;
            }

            // Any exception, including one on a later batch after earlier ones succeeded, forces
            // the result to false.
            if (bolExceptionErr) bolUspesneSpusteno = false;
            return bolUspesneSpusteno;
        }
        #endregion

        #region "Metoda pro provedení nonquery a parameters - bude povinné postupně rozšiřovat na všechny dotazy místo formátovacího UPDATE"
        /// <summary>
        /// Opens a fresh connection for each call, binds the dictionary entries as parameters and
        /// runs one statement. Any exception yields false, and when bolShowError is set the user
        /// sees a message containing the SQL text.
        /// </summary>
        public static bool ExecuteNonQuery2(string strCS, string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError)
        {
            try
            {
                using (SqlConnection dbConn = new SqlConnection(strCS))
                {
                dbConn.Open();
                using (SqlCommand command = new SqlCommand(strSQL, dbConn))
                {
                    foreach (KeyValuePair<string, object> pair in myQryParameters)
                    {
                        command.Parameters.Add(new SqlParameter(pair.Key, pair.Value));
                    }
                    //nahrazeni null hodndotou DNNull.Value
                    foreach (System.Data.IDataParameter p in command.Parameters)
                    {
                        if (p.Value == null) { p.Value = DBNull.Value; }
                    }
                    command.ExecuteNonQuery();
                }
                dbConn.Close();
                }
                return true;
            }
            catch
            {
                if (bolShowError) MessageBox.Show("Chyba v SQL dotazu, změny dat nebyly provedeny.\r\nSQL dotaz: " + strSQL, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        #region "Metoda pro kontrolu hodnoty Connection String a zda se lze připojit"
        /// <summary>
        /// Reads config.xml from the application directory and checks that it is XML. It takes the
        /// encrypted string from /DatabaseCfg/CS and the catalog from /DatabaseCfg/InitialCatalog,
        /// decrypts the string into the globals and proves it with a test open. Returns true only
        /// when that open succeeds; every failure returns false, with a message only if
        /// bolZobrazInfo is set.
        /// </summary>
        public static bool NastavConnectionString(bool bolZobrazInfo)
        {
            bool bOK = false;
            var strEncryptedConnectionString = string.Empty;
            var strNameDatabaze = string.Empty;
            var strPathConfig = string.Empty;
            var strXMLConfig = string.Empty;

            //přečtu konfigurační soubor
            strPathConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            if (!FileExist(strPathConfig))
            {
                if (bolZobrazInfo) MessageBox.Show("Nepodařilo se otevřít konfigurační soubor config.xml. Update není možné provést.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return bOK;
            }
            strXMLConfig = File.ReadAllText(strPathConfig);
            if (!mirator.String.JeRetezecXML(strXMLConfig))
            {
                if (bolZobrazInfo) MessageBox.Show("Konfigurační soubor config.xml je poškozen, nebo není platným souborem konfigurace. Aplikaci není možné spustit.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return bOK;
            }

            //načtu, zašifrovaný řetězec z config.xml
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXMLConfig);
            try
            {
                // If either node is missing, SelectSingleNode returns null and InnerText throws.
                // The catch then empties the encrypted string, so a missing catalog node is
                // treated like a missing connection string.
                strEncryptedConnectionString = doc.DocumentElement.SelectSingleNode("/DatabaseCfg/CS").InnerText;
                strNameDatabaze = doc.DocumentElement.SelectSingleNode("/DatabaseCfg/InitialCatalog").InnerText;
            }
            catch
            {
                strEncryptedConnectionString = string.Empty;
            }
            
            //zjistím, zda se aplikaci podará připojit k databázi
            if (!string.IsNullOrEmpty(strEncryptedConnectionString))
            {
                try     //pokud bude řetěezec chybný, vrací false
                {
                    // A decryption failure falls to the outer catch and is reported as a wrong
                    // connection string.
                    ClassGlobalniPromenne.gstrConnectionStringAllDB = Other.Decrypt3DES(strEncryptedConnectionString, ClassGlobalniPromenne.strPasswd3DES);     //dešifrování připojovacího řetězce
                    ClassGlobalniPromenne.gstrConnectionString = ClassGlobalniPromenne.gstrConnectionStringAllDB + "; Initial Catalog = " + strNameDatabaze;
                    // The bracketed name is stored so that other code can place it directly in SQL
                    // text.
                    ClassGlobalniPromenne.strCfgDB = "[" + strNameDatabaze + "]";
                    if (!string.IsNullOrEmpty(ClassGlobalniPromenne.gstrConnectionString))
                    {
                        using (SqlConnection dbConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                        {
                            try
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                // Opening and closing immediately only proves that the server and
                                // catalog are reachable; the connection is not kept.
                                dbConn.Open();
                                dbConn.Close();
                                Cursor.Current = Cursors.Default;
                                bOK = true;
                            }
                            catch (SqlException)
                            {
                                Cursor.Current = Cursors.Default;
                                if (bolZobrazInfo) MessageBox.Show("Nepodařilo se připojit k databázovému serveru. Aplikaci není možné spustit.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                bOK = false;
                            }
                        }
                    }
                }
                catch
                {
                    if (bolZobrazInfo) MessageBox.Show("Není správně nastaven připojovací řetězec k databázi v konfiguračním souboru. Aplikaci není možné spusit.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }                            
            }
            else
            {
                if (bolZobrazInfo) MessageBox.Show("Není správně nastaven připojovací řetězec k databázi v konfiguračním souboru. Aplikaci není možné spusit.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bOK = false;
            }

            return bOK;
        }

        /// <summary>
        /// Needs gstrConnectionString already set by NastavConnectionString. It reads the
        /// data-database name from the first row of tblDatabaze in that database. The current
        /// string becomes the configuration string, and the data string is built from the
        /// server-only string plus that catalog.
        /// </summary>
        public static bool NastavConnectionStringy2DB(bool bolZobrazInfo)   //na 1DB na 2db
        {
            bool bOK = false;
            string strDataDBName = "";
            var strSQL = "SELECT TOP(1) DatabazeJmeno FROM tblDatabaze";
            try     //pokud bude řetěezec chybný, vrací false
            {
                using (var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                conn.Open();
                using (var cmd = new SqlCommand(strSQL, conn))
                {
                    // A NULL column value arrives as DBNull and makes the cast throw, which lands
                    // in the catch and returns false.
                    strDataDBName = (string)cmd.ExecuteScalar();
                }
                conn.Close();
                }
                if (strDataDBName == null) throw new InvalidOperationException();
                ClassGlobalniPromenne.gstrConnectionStringCfgDB = ClassGlobalniPromenne.gstrConnectionString;
                ClassGlobalniPromenne.gstrConnectionStringDataDB = ClassGlobalniPromenne.gstrConnectionStringAllDB + "; Initial Catalog = " + strDataDBName;
                ClassGlobalniPromenne.strDataDB = "[" + strDataDBName + "]";
                bOK = true;

            }
            catch               
            {
                if (bolZobrazInfo) MessageBox.Show("Není správně nastaven připojovací řetězec k databázi v konfiguračním souboru. Aplikaci není možné spusit.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bOK = false;
            }
            return bOK;
        }

        #endregion

        #region "Metoda pro ověření existence konfiguračního souboru"
        /// <summary>
        /// Relies on FileInfo.Exists, which gives false for a missing file; an invalid path makes
        /// the FileInfo constructor throw out of this method.
        /// </summary>
        public static bool FileExist(string strFileFullPath)
        {
            bool bOK = false;
            FileInfo FI = new FileInfo(strFileFullPath);
            if (FI.Exists)
            {
                bOK = true;
            }
            return bOK;
        }
        #endregion

        #region "Metoda pro update Config.xml, kde se zanechávají zbylé informace v databáze"
        /// <summary>
        /// Expects a bracketed name such as "[Firma]" and writes it without brackets ("Firma") into
        /// the second child node of the root element of config.xml. Returns false when the file is
        /// missing or any step throws, including names shorter than two characters.
        /// </summary>
        public static bool UpdateConfigXML(string strDataDB)
        {
            bool bOK = false;
            var strPathConfig = string.Empty;
            var strConfig = string.Empty;
            
            strPathConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            if (!FileExist(strPathConfig))
            {
                return bOK;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(strPathConfig);
                // Item(1) selects by position, so the node written depends on the element order
                // inside config.xml rather than on its name.
                XmlNode strInitialCatalog = doc.DocumentElement.ChildNodes.Item(1) as XmlNode;
                strConfig = strDataDB.Substring(1, strDataDB.Length - 2);       //odebrání hranatých závorek
                strInitialCatalog.InnerText = strConfig;
                doc.Save(strPathConfig);
                bOK = true;
            }
            catch
            {
            }

            return bOK;

        }    
        #endregion

    }
}
