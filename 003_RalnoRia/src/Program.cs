/*
 * Startup loads config.xml from the application base directory, decrypts the stored connection
 * string, and test-opens the database before any window appears. NastavConnectionString fills the
 * shared connection fields in ClassGlobalniPromenne and returns true only when that test succeeds.
 * Only then does Main create frmMain and run it. The bolZobrazInfo flag decides whether each
 * failure is also reported in a message box.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using mirator;

namespace RalnoRia
{
    static class Program
    {
        //Docházka: připojení k databázi z config.xml, pak hlavní okno (MDI), které otevře přihlášení
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Passing true means every failure has already been shown to the user, so Main simply
            // returns and the application ends without opening any window.
            if (!NastavConnectionString(true))
                return;

            // The main form is stored in the shared ClassGlobalniPromenne field before Run, so it
            // can be reached through that field while the message loop runs.
            ClassGlobalniPromenne.pubfrmMain = new frmMain();
            Application.Run(ClassGlobalniPromenne.pubfrmMain);
        }

        /// <summary>
        /// Připojovací řetězce z config.xml ve složce aplikace (CS zašifrovaný 3DES, InitialCatalog) a zkušební otevření databáze.
        /// </summary>
        internal static bool NastavConnectionString(bool bolZobrazInfo)
        {
            // bOK stays false on every early return and error path; only a successful open and
            // close of the connection sets it to true.
            bool bOK = false;
            string strEncryptedConnectionString = string.Empty;
            string strNameDatabaze = string.Empty;
            string strPathConfig = string.Empty;
            string strXMLConfig = string.Empty;

            //přečtu konfigurační soubor
            strPathConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            if (!ClassSpolecneMetody.FileExist(strPathConfig))
            {
                if (bolZobrazInfo) MessageBox.Show("Nepodařilo se otevřít konfigurační soubor config.xml. Aplikaci není možné spustit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return bOK;
            }
            strXMLConfig = File.ReadAllText(strPathConfig);
            // This check guards LoadXml below, which is not inside a try block.
            if (!mirator.String.JeRetezecXML(strXMLConfig))
            {
                if (bolZobrazInfo) MessageBox.Show("Konfigurační soubor config.xml je poškozen, nebo není platným souborem konfigurace. Aplikaci není možné spustit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return bOK;
            }

            //načtu, zašifrovaný řetězec z config.xml
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXMLConfig);
            try
            {
                // If either node is missing, SelectSingleNode returns null and InnerText throws.
                // The catch then empties the encrypted string, even if CS was already read, so the
                // else branch reports a bad connection string.
                strEncryptedConnectionString = doc.DocumentElement.SelectSingleNode("/DatabaseCfg/CS").InnerText;
                strNameDatabaze = doc.DocumentElement.SelectSingleNode("/DatabaseCfg/InitialCatalog").InnerText;
            }
            catch
            {
                strEncryptedConnectionString = string.Empty;
            }

            //zjistím, zda se aplikaci podaří připojit k databázi
            if (!string.IsNullOrEmpty(strEncryptedConnectionString))
            {
                try     //pokud bude řetězec chybný, vrací false
                {
                    // Only SqlException is caught around Open. Errors from decryption or from a
                    // malformed string reach the outer catch. The shared fields keep whatever was
                    // assigned before the failure.
                    ClassGlobalniPromenne.gstrConnectionStringAllDB = Other.Decrypt3DES(strEncryptedConnectionString, ClassGlobalniPromenne.strPasswd3DES);     //dešifrování připojovacího řetězce
                    ClassGlobalniPromenne.gstrConnectionStringAllDBXXX = ClassGlobalniPromenne.gstrConnectionStringAllDB;
                    ClassGlobalniPromenne.gstrConnectionStringInitialCatalog = strNameDatabaze;
                    // Example: a decrypted "Data Source=srv;User ID=u;Password=p" and catalog
                    // "Dochazka" give "Data Source=srv;User ID=u;Password=p; Initial Catalog =
                    // Dochazka".
                    ClassGlobalniPromenne.gstrConnectionString = ClassGlobalniPromenne.gstrConnectionStringAllDB + "; Initial Catalog = " + strNameDatabaze;
                    ClassGlobalniPromenne.strDBJaDoDBO = ClassSpolecneMetody.ZabalSQLEntituDoHranatychZavorek(strNameDatabaze) + ".dbo.";
                    using (SqlConnection dbConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // The connection is opened and closed at once. It only proves the
                            // server and catalog are reachable and is not kept for later use.
                            dbConn.Open();
                            dbConn.Close();
                            Cursor.Current = Cursors.Default;
                            bOK = true;
                        }
                        catch (SqlException)
                        {
                            Cursor.Current = Cursors.Default;
                            if (bolZobrazInfo) MessageBox.Show("Nepodařilo se připojit k databázovému serveru. Aplikaci není možné spustit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                    }
                }
                catch
                {
                    if (bolZobrazInfo) MessageBox.Show("Není správně nastaven připojovací řetězec k databázi v konfiguračním souboru. Aplikaci není možné spustit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }
            else
            {
                if (bolZobrazInfo) MessageBox.Show("Není správně nastaven připojovací řetězec k databázi v konfiguračním souboru. Aplikaci není možné spustit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bOK = false;
            }

            return bOK;
        }
    }
}
