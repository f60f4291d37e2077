/*
 * Drives the setup wizard's pages the way a user would: each test creates a form, sets its
 * controls, and calls its private handlers through `Ui.Call`. `Ui.Answer` answers message boxes
 * and other modal dialogs, and their texts, joined by "|", are compared with the expected
 * messages. Pages read and write the shared static globals in `G`, so each test sets the globals
 * it needs before creating the form. Databases get GUID-based names and are dropped at the end,
 * after the connection pools are cleared.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using EvvoVel;
using Xunit;
using G = EvvoVel.ClassGlobalniPromenne;

namespace Tests
{
    // The setup wizard (002_EvvoVel) driven page by page as a user would, against the SQL Server stand-in.
    public class Wizard
    {
        /// <summary>
        /// The same server and credentials as `TestDb.Server`.
        /// </summary>
        const string Server = "Data Source=127.0.0.1;User ID=sa;Password=Heslo.123";
        /// <summary>
        /// Passed as the whole `params` array, so a handler gets `sender` null and
        /// `EventArgs.Empty`.
        /// </summary>
        static readonly object[] Klik = { null, EventArgs.Empty };

        /// <summary>
        /// Opens a connection for this one query and returns the first column of the first row.
        /// </summary>
        static object Skalar(string cs, string sql)
        {
            using (var cn = new SqlConnection(cs))
            {
                cn.Open();
                return new SqlCommand(sql, cn).ExecuteScalar();
            }
        }

        /// <summary>
        /// An empty result means no message box was shown while the action ran.
        /// </summary>
        static string Texty(Action akce, DialogResult odpoved = DialogResult.OK, Action<Form> dialog = null)
            => string.Join("|", Ui.Answer(akce, odpoved, dialog));

        [Fact]
        public void Strana1_KontrolaZapisuDoProgramoveSlozky()
        {
            var f = new frm1_Uvod();
            // Shown must raise no message box.
            Assert.Equal("", Texty(() => Ui.Call(f, "frm1_Uvod_Shown", Klik)));
            Assert.EndsWith("2022.2.1.1", Ui.Get<Label>(f, "lblVerzePruvodce").Text);
            // Asserts that no .tmp file is left in the base directory after Shown.
            Assert.Empty(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.tmp"));
        }

        [Fact]
        public void Strana2_TestSpojeni()
        {
            var f = new frm2_SQL_CS();
            f.Show();
            Ui.Get<RadioButton>(f, "optSQLAuthentication").Checked = true;
            Ui.Get<TextBox>(f, "txtSQLServer").Text = "127.0.0.1";
            Ui.Get<TextBox>(f, "txtUsername").Text = "sa";
            Ui.Get<TextBox>(f, "txtPassword").Text = "Heslo.123";
            // Setting `Text` raises no `Validated` event, so the handler is called by hand after
            // each change.
            Ui.Call(f, "txtPassword_Validated", Klik);
            Assert.Equal("Připojení k databázovému serveru bylo úspěšné.", Texty(() => Ui.Call(f, "btnConnectionTest_Click", Klik)));

            Ui.Get<TextBox>(f, "txtPassword").Text = "Spatne.heslo";
            Ui.Call(f, "txtPassword_Validated", Klik);
            Assert.Equal("Nepodařilo se připojit k databázovému serveru.", Texty(() => Ui.Call(f, "btnConnectionTest_Click", Klik)));

            Ui.Get<TextBox>(f, "txtPassword").Text = "Heslo;123";   // a semicolon stays part of the password
            Ui.Call(f, "txtPassword_Validated", Klik);
            Assert.Equal("Nepodařilo se připojit k databázovému serveru.", Texty(() => Ui.Call(f, "btnConnectionTest_Click", Klik)));

            // With the user name empty, Další must refuse with a message starting with the given
            // text.
            Ui.Get<TextBox>(f, "txtUsername").Text = "";
            Ui.Call(f, "txtUsername_Validated", Klik);
            Assert.StartsWith("Nejsou zadány parametry pro připojení", Texty(() => Ui.Call(f, "btnDalsi_Click", Klik)));
            f.Hide();
        }

        [Fact]
        public void Strana3_ExistujiciACiziDatabaze()
        {
            // Eight hex characters from a GUID give a name unlikely to clash with a database
            // already on the server.
            string cizi = "Cizi" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Skalar(Server, "CREATE DATABASE [" + cizi + "]");
            // `gstrDBName` starts empty so the assertion below can show it was not set.
            G.gstrConnectionStringAllDB = Server;
            G.gstrDBName = string.Empty;
            var f = new frm3_DatabazeNazvyDB();
            f.Show();
            Ui.Get<TextBox>(f, "txtNazevDB").Text = cizi;
            Ui.Get<TextBox>(f, "txtNazevFirmy").Text = "Firma";
            // The name of a database that already exists is rejected.
            Assert.Contains("již na SQL Serveru existuje", Texty(() => Ui.Call(f, "btnDalsi_Click", Klik)));

            // Even with `chkDBNevytvaret` checked, a database without the application's tables is
            // refused and `gstrDBName` stays empty.
            Ui.Get<CheckBox>(f, "chkDBNevytvaret").Checked = true;
            Assert.Contains("není databází aplikace", Texty(() => Ui.Call(f, "btnDalsi_Click", Klik)));
            Assert.Equal(string.Empty, G.gstrDBName);
            Ui.Get<CheckBox>(f, "chkDBNevytvaret").Checked = false;
            f.Hide();
            // Pooled connections would keep the database in use and make DROP fail, so the pools
            // are cleared first.
            SqlConnection.ClearAllPools();
            Skalar(Server, "DROP DATABASE [" + cizi + "]");
        }

        [Fact]
        public void Strana4_VytvoriDatabaziAConfig()
        {
            string db = "Dochazka" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // config.xml is deleted first so that the asserts read the file page 4 writes.
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            File.Delete(cfg);
            G.gstrConnectionStringAllDB = Server;
            G.bolNevytvaretDB = false;
            // Cleared so that the test later reads the page-4 and page-5 forms this run creates,
            // not earlier ones.
            G.pubfrm4_DatabazeVytvoreniTabulek = null;
            G.pubfrm5_VlozeniLicence = null;
            var f3 = new frm3_DatabazeNazvyDB();
            f3.Show();
            Ui.Get<TextBox>(f3, "txtNazevDB").Text = db;
            Ui.Get<TextBox>(f3, "txtNazevFirmy").Text = "Testovací firma s.r.o.";

            // Další on page 3 shows page 4, which creates the database and writes config.xml
            Assert.Equal("", Texty(() =>
            {
                // Other pages are shown by this handler. The loop pumps messages every 200 ms
                // until page 4's Další is enabled or 2 minutes pass.
                Ui.Call(f3, "btnDalsi_Click", Klik);
                var konec = DateTime.Now.AddMinutes(2);
                while (!Ui.Get<Button>(G.pubfrm4_DatabazeVytvoreniTabulek, "btnDalsi").Enabled && DateTime.Now < konec) Ui.Pump(200);
            }));
            var f4 = G.pubfrm4_DatabazeVytvoreniTabulek;
            // On failure, the message lists column 1 of every row in page 4's status grid.
            Assert.False(G.bolPriKonfiguraciDosloKChybe, string.Join("\n", f4.dataGridView_Status.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value)));

            string cs = Server + ";Initial Catalog=" + db;
            // Counts all tables in the new database.
            Assert.Equal(37, Skalar(cs, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES"));
            // Comparing (name, count) pairs puts the table's name in any failure message.
            foreach (var (tabulka, pocet) in new[] { ("tblFormulare", 4), ("tblPrava_Skupiny", 2), ("tblPrava_SeznamPrav", 24), ("tblPravaUzivatelu", 24),
                ("tblAbsenceDruhy", 9), ("tblPrichodyOdchodyTypy", 2), ("tblPrichodyOdchodyZdrojeUdalosti", 5), ("tblUzivatele", 1), ("tblVerzeDat", 1) })
                Assert.Equal((tabulka, pocet), (tabulka, (int)Skalar(cs, "SELECT COUNT(*) FROM " + tabulka)));
            Assert.Equal("Testovací firma s.r.o.", Skalar(cs, "SELECT strValue FROM tblGlobalniNastaveni WHERE Pole = 'FirmaNazev'"));
            Assert.Equal("2022.2.1.1", Skalar(cs, "SELECT VerzeDat FROM tblVerzeDat"));

            // config.xml read by 001's own reader (decrypts CS with 001's key and opens the database)
            Assert.True(CyreTec.ClassSpolecneMetody.NastavConnectionString(false));
            Assert.Equal(Server, CyreTec.ClassGlobalniPromenne.gstrConnectionStringAllDB);
            Assert.Equal("[" + db + "]", CyreTec.ClassGlobalniPromenne.strCfgDB);

            // Další on page 4 must show page 5 and hide page 4.
            Ui.Call(f4, "btnDalsi_Click", Klik);
            Assert.True(G.pubfrm5_VlozeniLicence.Visible);
            Assert.False(f4.Visible);
            G.pubfrm5_VlozeniLicence.Hide();
            f3.Hide();
            SqlConnection.ClearAllPools();
            Skalar(Server, "DROP DATABASE [" + db + "]");
        }

        [Fact]
        public void Strana5_LicenceOdmitnuta()
        {
            // Port 0 makes the OS choose a free port, which is then passed to the script.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The script path is two folders above the base directory.
            string skript = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/LicenceServer/licence_server.py"));
            var server = Process.Start(new ProcessStartInfo("python3", skript + " " + port) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // A fixed 1 s wait for the script to start listening.
                System.Threading.Thread.Sleep(1000);
                G.strAktivacniServer = "http://127.0.0.1:" + port;
                G.bolNevytvaretDB = false;
                var f = new frm5_VlozeniLicence();
                f.Show();

                // a typed key: the licence server (stand-in) has no licence for it
                Assert.Equal("", Texty(() => Ui.Get<TextBox>(f, "txtLicencniKlic").Text = "ABCD-1234-EFGH-5678"));
                Assert.True(Ui.Get<Button>(f, "btnNacteniLicenceOnline").Visible);
                Assert.False(f.bolLicenceOK);

                // a .lic file that isn't a licence
                string lic = Path.Combine(Path.GetTempPath(), "nelicence.lic");
                File.WriteAllText(lic, "Toto není licence.");
                var dlg = Ui.Get<OpenFileDialog>(f, "openFileDialog");
                // The file dialog is answered by typing the path into its `fileNameComboBox` and
                // clicking its `openSaveButton`.
                Texty(() => Ui.Call(f, "btnNacteniLicenceZeSouboru_Click", Klik), DialogResult.OK, d =>
                {
                    Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = lic;
                    Ui.Get<Button>(dlg, "openSaveButton").PerformClick();
                });
                Assert.Equal("Zadaný licenční soubor není platným licenčním souborem.", Ui.Get<Label>(f, "lblLicenceInfo").Text);
                Assert.False(f.bolLicenceOK);
                f.Hide();
            }
            finally
            {
                // The server is killed before its stderr is read, so `ReadToEnd` below returns
                // once the process has ended.
                server.Kill();
            }
            // The server's stderr must show a GET for the typed key.
            Assert.Contains("GET /api/SetupLicenceRequest/ABCD-1234-EFGH-5678", server.StandardError.ReadToEnd());
        }
    }
}
