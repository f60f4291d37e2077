/*
 * Restores a SQL Server database from a .bak file under a new name, and only when the SQL Server
 * instance runs on this same machine. All SQL queries run on one SqlConnection opened in the
 * constructor. The restore click validates the input, which includes a name check against
 * sys.databases. It then copies the backup into the user's temp folder, grants the SQL Server
 * service account full rights on the copy with icacls, and reads the backup's logical file names
 * with RESTORE FILELISTONLY into two fields. Next it takes the server's data folder from tempdb's
 * data file and runs RESTORE DATABASE with MOVE clauses. On success it writes the new name into
 * another form and closes.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EvvoVel
{
    public partial class frm4_ObnovaDB : Form
    {
        /// <summary>
        /// Shared by CheckIfDBExists, GetLogicalFileNames, GetSqlDataDirectory and the restore
        /// itself. The restore handler closes it on its exit paths and reopens it when it finds it
        /// Closed.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Set by GetLogicalFileNames from the first row of type D in the backup's file list. It
        /// stays null when no such row exists or the query failed.
        /// </summary>
        private string logicalDataFileName = null;
        /// <summary>
        /// Set the same way from the first row of type L, the transaction log file.
        /// </summary>
        private string logicalLogFileName = null;

        public frm4_ObnovaDB()
        {
            InitializeComponent();

            connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDB);

            // The connection opens here, so an unreachable server makes the constructor throw
            // before the form is shown.
            connection.Open();
        }

        private void buttonRestoreBackup_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // A previous attempt that returned early closed the connection while the form stayed
            // open, and CheckData queries the server next, so it must be reopened.
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            // Validace zadnych hodnot
            if (CheckData() == false)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            string backupFilePath = txtSouborZalohy.Text.Trim();
            string restoredDBName = txtNazevObnoveneDB.Text.Trim();
            string sqlDataSource = connection.DataSource; // Např. "SERVER\\INSTANCE"
            // Example: DataSource "MYPC\SQLEXPRESS" gives sqlServer "MYPC", sqlServiceName
            // "SQLEXPRESS" and sqlService "MSSQL$SQLEXPRESS". A DataSource of "." has no
            // backslash, so sqlServiceName is null and sqlService becomes "MSSQLSERVER".
            string sqlServer = sqlDataSource.Split('\\')[0].Trim(); // Obsahuje IP adresu, nebo "localhost", nebo "."
            string sqlServiceName = sqlDataSource.Contains("\\") ? sqlDataSource.Split('\\')[1] : null; // Např. "SQLEXPRESS", nebo NULL v případě, že je defaultní a má název "MSSQLSERVER" nebo "MSSQL$..." u instancí
            string sqlService = string.IsNullOrEmpty(sqlServiceName) ? "MSSQLSERVER" : "MSSQL$" + sqlServiceName;
            string localMachine = Environment.MachineName;
            // Only the first IPv4 address that GetLocalIPAddress finds is compared. A server named
            // by another address of this machine therefore counts as not local.
            string localIP = GetLocalIPAddress();

            // Povolit obnovu zálohy DB pouze pokud jsme na PC, kde je SQL na PC
            bool isLocal = sqlServer.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                           sqlServer.Equals(".", StringComparison.OrdinalIgnoreCase) ||
                           sqlServer.Equals(localIP) ||
                           sqlServer.Equals(localMachine, StringComparison.OrdinalIgnoreCase);

            // RESTORE ... FROM DISK reads the path on the server's own file system, so a path
            // chosen on this PC is only meaningful when the server runs here.
            if (!isLocal)
            {
                MessageBox.Show("Obnovu zálohy lze spustit pouze na PC, kde je SQL nainstalováno.\n\nServer SQL: " + sqlDataSource + "\nLokální počítač: " + localMachine, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                connection.Close();
                Cursor.Current = Cursors.Default;
                return;
            }

            // Uloží zadanou zálohu do do TEMP složky, ze které se snažím obnovit zálohu
            string tempBakPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(backupFilePath));

            try
            {
                System.IO.File.Copy(backupFilePath, tempBakPath, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při kopírování zálohy do TEMP složky: " + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                connection.Close();
                Cursor.Current = Cursors.Default;
                return;
            }

            System.Threading.Thread.Sleep(500);

            // Důležitý krok: nastavení oprávnění
            // sqlService je např.: MSSQL$SQLEXPRESS nebo MSSQLSERVER
            if (!string.IsNullOrEmpty(sqlService) && !string.IsNullOrEmpty(tempBakPath) && !string.IsNullOrEmpty(restoredDBName))
            {
                try
                {
                    // Grants full control (F) on the temp copy to the service's virtual account so
                    // that the SQL Server service can open it. Example arguments:
                    // "C:\Temp\evvo.bak" /grant "NT SERVICE\MSSQL$SQLEXPRESS:(F)". Only a failure
                    // to start icacls reaches the catch; its exit code is not read.
                    string icaclsArguments = $"\"{tempBakPath}\" /grant \"NT SERVICE\\{sqlService}:(F)\"";
                    using (System.Diagnostics.Process icaclsProcess = System.Diagnostics.Process.Start("icacls.exe", icaclsArguments))
                    {
                        // Waiting makes sure the grant has finished before the server is asked to
                        // read the file.
                        icaclsProcess.WaitForExit();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nepodařilo se nastavování oprávnění na soubor zálohy: \\" + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    connection.Close();
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            else
            {
                MessageBox.Show("Nepodařilo se zjistit název služby SQL Serveru nebo nejsou vyplněny potřebné údaje.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                connection.Close();
                Cursor.Current = Cursors.Default;
                return;
            }

            System.Threading.Thread.Sleep(500);

            // Results come back through the two fields, not a return value. Errors are shown
            // inside that method and leave the fields null.
            GetLogicalFileNames(tempBakPath);

            // Both names are required because the RESTORE below moves exactly one data file and
            // one log file.
            if (string.IsNullOrEmpty(logicalDataFileName) || string.IsNullOrEmpty(logicalLogFileName))
            {
                MessageBox.Show("Nepodařilo se získat logické názvy souborů. Zkuste znovu načíst zálohu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                connection.Close();
                return;
            }

            // Zjistím výchozí umístění dat zvoleného/nastaveného SQL Serveru
            string sqlDataDir = GetSqlDataDirectory();

            if (string.IsNullOrEmpty(sqlDataDir))
            {
                MessageBox.Show("Nepodařilo se zjistit datový adresář SQL serveru.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                connection.Close();
                Cursor.Current = Cursors.Default;
                return;
            }

            // In this verbatim interpolated string the \\ stays as two backslashes and the name is
            // wrapped in brackets. For example, directory C:\Data and name Evvo give
            // C:\Data\\[Evvo].mdf and C:\Data\\[Evvo_log].ldf.
            string dataFilePath = $@"{sqlDataDir}\\[{restoredDBName}].mdf";
            string logFilePath = $@"{sqlDataDir}\\[{restoredDBName}_log].ldf";

            // Every value, including the database name, is passed as a parameter. RESTORE accepts
            // variables both for the database name and for the MOVE source and target.
            string restoreCommand = @"
                RESTORE DATABASE @restoredDBName 
                FROM DISK = @tempBakPath
                WITH MOVE @logicalDataFileName TO @dataFilePath,
                MOVE @logicalLogFileName TO @logFilePath;
            ";

            try
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                // No CommandTimeout is set, so the SqlCommand default of 30 seconds applies to the
                // restore.
                SqlCommand command = new SqlCommand(restoreCommand, connection);
                command.Parameters.AddWithValue("@restoredDBName", restoredDBName);
                command.Parameters.AddWithValue("@tempBakPath", tempBakPath);
                command.Parameters.AddWithValue("@logicalDataFileName", logicalDataFileName);
                command.Parameters.AddWithValue("@dataFilePath", dataFilePath);
                command.Parameters.AddWithValue("@logicalLogFileName", logicalLogFileName);
                command.Parameters.AddWithValue("@logFilePath", logFilePath);
                command.ExecuteNonQuery();

                MessageBox.Show("Obnovení databáze bylo úspěšné.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reaches the other form through the static reference in ClassGlobalniPromenne and
                // fills its database-name box with the restored name.
                ClassGlobalniPromenne.pubfrm3_DatabazeNazvyDB.txtNazevDB.Text = restoredDBName;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při obnovení databáze: " + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block runs after both success and failure. It closes the connection
                // and removes the temp copy, so each new attempt copies the file again.
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();

                // Smaže soubor zálohy z TEMP adresáře
                try
                {
                    System.IO.File.Delete(tempBakPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Chyba při odstraňování dočasného souboru zálohy: " + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The form closes after any RESTORE outcome, including an error; only the earlier
            // returns keep it open.
            Close();
        }

        /// <summary>
        /// Clears old error marks and then flags each problem field separately, so both boxes can
        /// be marked at once. The existence query runs only when a name is filled in, and it uses
        /// the shared connection that the click handler has just opened. Returns true only when
        /// nothing was flagged.
        /// </summary>
        private bool CheckData()
        {
            bool bitChyba = false;

            errorProvider_frm4_ObnovaDB.Clear();

            if (String.IsNullOrEmpty(txtSouborZalohy.Text))
            {
                errorProvider_frm4_ObnovaDB.SetError(txtSouborZalohy, "Není vybrán soubor se zálohou dat");
                bitChyba = true;
            }

            if (String.IsNullOrEmpty(txtNazevObnoveneDB.Text.Trim()))
            {
                errorProvider_frm4_ObnovaDB.SetError(txtNazevObnoveneDB, "Zadejte název databáze");
                bitChyba = true;
            }
            else if (CheckIfDBExists(txtNazevObnoveneDB.Text.Trim()))
            {
                errorProvider_frm4_ObnovaDB.SetError(txtNazevObnoveneDB, "Databáze s tímto názvem již existuje");
                bitChyba = true;
            }

            if (bitChyba)
                return false;
            else
                return true;
        }

        //Vrací interní (nikoli vnější) IP adresu
        private string GetLocalIPAddress()
        {
            // Walks the interfaces in the order the system returns them and returns the first IPv4
            // unicast address. That may be a loopback or disconnected adapter. If none is found,
            // or an error is reported, the result is an empty string.
            string localIP = string.Empty;

            try
            {
                foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation addrInfo in netInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (addrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            localIP = addrInfo.Address.ToString();
                            return localIP;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při získávání IP adresy: " + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return localIP;
        }

        private string GetSqlDataDirectory()
        {
            // Returns null when the query gives no row or fails; in the failure case the message
            // has already been shown here.
            string dataDir = null;

            try
            {
                // type = 0 selects data (ROWS) files. If tempdb has several, ExecuteScalar returns
                // only the first row's path.
                string query = @"SELECT physical_name 
                                 FROM sys.master_files 
                                 WHERE type = 0 AND database_id = DB_ID('tempdb')";

                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    object result = command.ExecuteScalar();
                    if (result != null && result != DBNull.Value)
                    {
                        string filePath = result.ToString();
                        dataDir = Path.GetDirectoryName(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při získávání datového adresáře SQL serveru: " + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataDir;
        }

        private void GetLogicalFileNames(string backupFilePath)
        {
            try
            {
                // FILELISTONLY returns one row per file stored in the backup, with LogicalName and
                // Type columns; D marks data files and L marks log files.
                string getFileInfoCommand = "RESTORE FILELISTONLY FROM DISK = @backupFilePath";

                using (SqlCommand command = new SqlCommand(getFileInfoCommand, connection))
                {
                    command.Parameters.AddWithValue("@backupFilePath", backupFilePath);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Cleared before reading so that names from a backup read earlier do not
                        // carry over to this one.
                        logicalDataFileName = null;
                        logicalLogFileName = null;
                        while (reader.Read())
                        {
                            string fileType = reader["Type"].ToString();
                            // Only the first row of each type is kept. Further data or log files
                            // in the backup get no MOVE clause in the restore.
                            if (fileType == "D" && logicalDataFileName == null)
                                logicalDataFileName = reader["LogicalName"].ToString();
                            else if (fileType == "L" && logicalLogFileName == null) // Log soubor
                                logicalLogFileName = reader["LogicalName"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při získávání logických názvů: " + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnVybratSouborZalohy_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The filter limits only the dialog; a path typed directly into the text box is
                // not checked against it.
                openFileDialog.Filter = "SQL Backup Files (*.bak)|*.bak";
                openFileDialog.Title = "Vyberte zálohu .bak";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtSouborZalohy.Text = openFileDialog.FileName;
                }
            }
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Metoda, která kontroluje, zda databáze již existuje. Pokud ano, vrací true
        private bool CheckIfDBExists(string dbName)
        {
            // Returns true when at least one database already has this name. COUNT(*) returns an
            // int, so the cast holds. Exceptions are not caught here and propagate to CheckData
            // and the click handler.
            bool bitVystup = false;

            string query = "SELECT COUNT(*) FROM sys.databases WHERE name = @dbName";

            using (SqlCommand command = new SqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@dbName", dbName);

                int count = (int)command.ExecuteScalar();

                if (count > 0)
                    bitVystup = true;
            }

            return bitVystup;
        }
    }
}
