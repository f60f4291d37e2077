/*
 * Tests the program's start: reading config.xml, the log-in form's checks and what follows a
 * log-in, the main form's menus, log-out, the language switch and the update check. The database
 * and the user 'zkouska' are created lazily on first use and shared by all tests. Each test starts
 * after Login.As for that user, with the logged-in id cleared again. Dispose disposes every open
 * form and clears the main form and the log-in. Where the program starts another program,
 * SpustenyProces finds the process in /proc, ends it and returns its arguments for comparison.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // 003 start: Program (config.xml), frmLogin and the start-up chain, frmMain's menus, the update check.
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Lazy, so the database is made on first use and only once for all instances.
        /// </summary>
        static readonly Lazy<string> db = new Lazy<string>(() => TestDb.Create("start14"));
        /// <summary>
        /// The user is created once, with the password the log-in tests type as the right one.
        /// </summary>
        static readonly Lazy<int> uzivatel = new Lazy<int>(() => Login.AddUser(db.Value, "zkouska", "tajne"));
        /// <summary>
        /// The config file next to the tests' binaries, which the first test replaces and then
        /// restores.
        /// </summary>
        readonly string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");

        public StartTests()
        {
            Login.As(db.Value, uzivatel.Value);
            G.intPrihlasenyUzivatelID = null;   // a test logs in itself or sets it (behind the gate)
            G.strUpdateServer = G.strAktivacniServer = "http://127.0.0.1:1";   // nothing listens: no fixed host is called
        }

        public void Dispose()
        {
            // Copied to a list first, because disposing a form changes Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            G.pubfrmMain = null;
            G.intPrihlasenyUzivatelID = null;
        }

        /// <summary>
        /// Success flag of the newest log entry for the test user; null when there is none.
        /// </summary>
        static bool? PosledniPrihlaseni() =>
            (bool?)TestDb.Sql(db.Value, "SELECT TOP 1 LoginSuccess FROM tblLogPrihlaseniUzivatelu WHERE LoginName = 'zkouska' ORDER BY UserLoginID DESC");

        static frmLogin Prihlaseni(string heslo)
        {
            // The form is filled in but never shown; tests call its handlers directly.
            var f = new frmLogin();
            f.txtUzivatelLogin.Text = "zkouska";
            f.txtHeslo.Text = heslo;
            return f;
        }

        // arguments of the process that runs exe from the tests' program folder (the process is then ended)
        static string[] SpustenyProces(string exe)
        {
            string cesta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            // Polls for up to 100 rounds 100 ms apart, about 10 seconds in all; the sleep runs
            // after each round that finds nothing.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                foreach (var d in Directory.GetDirectories("/proc"))
                    try
                    {
                        // Each process folder's cmdline holds its arguments separated by NUL
                        // characters.
                        var args = File.ReadAllText(d + "/cmdline").Split('\0');
                        // The exe's full path is looked for anywhere among the arguments, not only
                        // as the first one.
                        int k = Array.IndexOf(args, cesta);
                        if (k < 0) continue;
                        Process.GetProcessById(int.Parse(Path.GetFileName(d))).Kill();
                        // Returns only the arguments after the exe; the empty strings that the
                        // trailing NUL leaves are dropped.
                        return args.Skip(k + 1).Where(a => a != "").ToArray();
                    }
                    catch { }
            // null when no such process appears in time.
            return null;
        }

        [Fact]
        public void StartBezConfigXmlASeSpatnymServerem()
        {
            // Any existing file is kept here and written back in finally, so other tests find it
            // unchanged.
            string zaloha = File.Exists(cfg) ? File.ReadAllText(cfg) : null;
            try
            {
                File.Delete(cfg);
                var texts = Ui.Answer(() => Assert.False(RalnoRia.Program.NastavConnectionString(true)));
                Assert.Equal("Nepodařilo se otevřít konfigurační soubor config.xml. Aplikaci není možné spustit.", texts.Single());

                // A well-formed file whose connection string, encrypted the way the program reads
                // it, points at a port where no server listens.
                File.WriteAllText(cfg, "<DatabaseCfg><CS>" + mirator.Other.Encrypt3DES("Data Source=127.0.0.1,1;User ID=sa;Password=x", G.strPasswd3DES)
                    + "</CS><InitialCatalog>x</InitialCatalog><DBSetup/></DatabaseCfg>");
                texts = Ui.Answer(() => Assert.False(RalnoRia.Program.NastavConnectionString(true)));
                Assert.Equal("Nepodařilo se připojit k databázovému serveru. Aplikaci není možné spustit.", texts.Single());
            }
            finally
            {
                if (zaloha != null) File.WriteAllText(cfg, zaloha); else File.Delete(cfg);
            }
        }

        [Fact]
        public void SpatneHesloNeprihlasi()
        {
            // A wrong password shows one message, leaves nobody logged in, and the log records a
            // failure.
            var texts = Ui.Answer(() => Ui.Call(Prihlaseni("spatne"), "btnOK_Click", null, EventArgs.Empty));
            Assert.Equal("Nesprávné přihlašovací jméno nebo heslo.", texts.Single());
            Assert.Null(G.intPrihlasenyUzivatelID);
            Assert.False(PosledniPrihlaseni());
        }

        [Fact]
        public void SpravneHesloBezLicenceOtevreLicenciAProgramNepokracuje()
        {
            // The chain that follows a log-in needs a main form in G.
            G.pubfrmMain = new frmMain();
            var dialogy = new List<string>();
            var texts = Ui.Answer(() => Ui.Call(Prihlaseni("tajne"), "btnOK_Click", null, EventArgs.Empty), DialogResult.OK,
                d => { dialogy.Add(d.Name); d.Close(); });
            Ui.Pump();   // Application.Exit leaves a quit message for the next modal loop
            // The log-in itself succeeds and is logged, yet without a licence only the licence
            // dialog opens and the user stays logged out.
            Assert.True(PosledniPrihlaseni());
            Assert.StartsWith("V programu není zadána licence", texts.First());
            Assert.Equal(new[] { "frmLicenceVlozeni" }, dialogy);
            Assert.Null(G.intPrihlasenyUzivatelID);
        }

        [Fact]
        public void PoPrihlaseniStavovyRadek()
        {
            Login.As(db.Value, uzivatel.Value);
            var main = G.pubfrmMain = new frmMain();
            // Runs only the settings step that follows a log-in, which fills the status bar.
            Ui.Call(new frmLogin(), "NastaveniPoPrihlaseni");
            Assert.Equal("Přihlášený uživatel: zkouska", main.toolStripStatusLabel_PrihlasenyUzivatel.Text);
            Assert.StartsWith("Verze programu: ", main.toolStripStatusLabel_VerzeProgramu.Text);
            Assert.StartsWith("Stav dat k ", main.toolStripStatusLabel_DataK.Text);
        }

        [Fact]
        public void StarsiDatabazeSpustiCyreTec()
        {
            // Adds a data-version row older than the program, dated a day ahead of now.
            TestDb.Sql(db.Value, "INSERT INTO tblVerzeDat (VerzeDat, UpdateDne, Stanice, UpdateOK) VALUES ('2020.1.1.1', @p0, 'test', 1)", DateTime.Now.AddDays(1));
            try
            {
                // The check returns false and announces the structure update.
                var texts = Ui.Answer(() => Assert.False((bool)Ui.Call(new frmLogin(), "KontrolaVerzeDat")));
                Assert.Equal(new[] { "Data na SQL Serveru mají starší strukturu než aktuálně spuštěná verze docházkového systému. Spustí se aktualizace struktury dat." }, texts);
                // The program it starts gets the running assembly version as its only argument.
                Assert.Equal(new[] { typeof(frmLogin).Assembly.GetName().Version.ToString() }, SpustenyProces("CyreTec.exe"));
            }
            finally
            {
                // Removed so later tests see the database's own version again.
                TestDb.Sql(db.Value, "DELETE FROM tblVerzeDat WHERE Stanice = 'test'");
            }
        }

        [Fact]
        public void ZaBranouKazdaPolozkaMenuOtevreSvujFormular()
        {
            Login.As(db.Value, uzivatel.Value);
            var main = G.pubfrmMain = new frmMain();
            main.Show();
            Ui.Pump();
            // Before log-in, the log-in form is an MDI child of the main form.
            Assert.Contains(main.MdiChildren, f => f is frmLogin);

            // Items whose names contain these parts are not clicked; the NewLogin and Jazyk items
            // have tests of their own below.
            var nezkouset = new[] { "Soubor_NewLogin", "Soubor_Konec", "Napoveda_Podpora", "Napoveda_Jazyk" };
            var otevrene = new List<string>();
            var menu = Ui.Get<MenuStrip>(main, "menuStrip_frmMain");
            // Only leaf items are kept, hidden ones skipped, and submenus are walked recursively.
            IEnumerable<ToolStripMenuItem> Polozky(ToolStripItemCollection c) =>
                c.OfType<ToolStripMenuItem>().Where(i => i.Available).SelectMany(i => i.DropDownItems.Count > 0 ? Polozky(i.DropDownItems) : new[] { i });
            var hlidac = new System.Windows.Forms.Timer { Interval = 3000 };   // a dialog that failed to show would block: end it (the test then fails)
            // A hidden modal form is given Abort so that its ShowDialog returns and the loop can
            // go on.
            hlidac.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.Abort);
            hlidac.Start();
            // Listed before clicking, because clicks may change the menu.
            foreach (var i in Polozky(menu.Items).Where(i => i.Enabled && !nezkouset.Any(n => i.Name.Contains(n))).ToList())
            {
                // The callback records and closes modal dialogs; MDI agendas a click opened are
                // added after the click, each name once.
                Ui.Answer(() => i.PerformClick(), DialogResult.OK, d => { otevrene.Add(d.GetType().Name); d.Close(); });
                otevrene.AddRange(main.MdiChildren.Where(f => !(f is frmLogin)).Select(f => f.GetType().Name).Except(otevrene));
            }
            hlidac.Dispose();
            // Every form in the list must open at least once. Ordinal order keeps the comparison
            // independent of culture; '_' sorts between upper-case and lower-case letters.
            Assert.Equal(new[] { "frmAboutBox", "frmAbsence", "frmAbsenceSouhrn", "frmDochazkaDenni", "frmDochazkaDenniVsichniZamestnanci",
                "frmDochazkaSouhrn", "frmHromadneVlozeneZaznamy", "frmLicenceVlozeni", "frmLog_ChybyZpracovaniMailu", "frmLog_StazeniMailu",
                "frmLog_UzivatelePristupy", "frmMailyZpracovani", "frmNastaveni_GlobalniNastaveniPogramu", "frmNastaveni_SeznamAbsenci",
                "frmNastaveni_SeznamOddeleni", "frmNastaveni_SeznamPG", "frmNastaveni_SeznamPrichoduOdchodu", "frmNastaveni_SeznamZamestnancu",
                "frmNastaveni_UzivatelskaNastaveniProgramu", "frmNastaveni_UzivatelskaPrava", "frmNastaveni_ZmenaHesla", "frmSeznamPrichoduOdchodu",
                "frmUpdateCheck", "frmZalohaDat" }, otevrene.Distinct().OrderBy(n => n, StringComparer.Ordinal));

        }

        [Fact]
        public void OdhlaseniZavreAgendyAZobraziPrihlaseni()
        {
            Login.As(db.Value, uzivatel.Value);
            var main = G.pubfrmMain = new frmMain();
            main.Show();
            Ui.Pump();
            main.MdiChildren.Single(f => f is frmLogin).Close();   // as a successful login closes it
            Ui.Answer(() => main.ZobrazFrmDochazkaDenni());
            Assert.Contains(main.MdiChildren, f => f is frmDochazkaDenni);
            G.pubfrmDochazkaDenni.Close();   // the agenda's own X, then it opens again
            // Closing clears the global, so the next call makes a new form instead of reusing the
            // closed one.
            Assert.Null(G.pubfrmDochazkaDenni);
            Ui.Answer(() => main.ZobrazFrmDochazkaDenni());
            Assert.Contains(main.MdiChildren, f => f is frmDochazkaDenni && f.Visible);
            // Log-out clears the logged-in id and leaves the log-in form as the only visible
            // child.
            Ui.Get<ToolStripMenuItem>(main, "menuStrip_frmMain_Soubor_NewLogin").PerformClick();
            Assert.Null(G.intPrihlasenyUzivatelID);
            Assert.Equal(new[] { "frmLogin" }, main.MdiChildren.Where(f => f.Visible).Select(f => f.GetType().Name));
        }

        [Fact]
        public void JazykSlovenskyPrepneParsovaniANastaveni()
        {
            Login.As(db.Value, uzivatel.Value);
            var main = G.pubfrmMain = new frmMain();
            var sk = Ui.Get<ToolStripMenuItem>(main, "menuStrip_frmMain_Napoveda_Jazyk_SK");
            var texts = Ui.Answer(() => sk.PerformClick());
            Assert.StartsWith("Program je nyní nastaven na slovenskou verzi", texts.Single());
            // The choice is stored as a global setting.
            Assert.Equal("SK", TestDb.Sql(db.Value, "SELECT strValue FROM tblGlobalniNastaveni WHERE Pole = 'Jazyk'"));
            // Opening the submenu ticks the item that matches the stored language.
            Ui.Call(main, "menuStrip_frmMain_Napoveda_Jazyk_DropDownOpened", null, EventArgs.Empty);
            Assert.True(sk.Checked);
        }

        [Fact]
        public void AktualizaceSpustiUpdaterSeCtyrmiArgumenty()
        {
            // A fresh temporary tree that is served from two levels up, so Update.xml is reached
            // under download/ and one folder more.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"), "download", "DochazkaMyGalsanix")).FullName;
            // Binding to port 0 gets a free port, which is released again for the HTTP server.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            string url = "http://127.0.0.1:" + port;
            // The offered version 2099.1.1.1 is above the running one and the minimum 2000.1.1.1
            // below it, with one update file under /upd.
            File.WriteAllText(Path.Combine(dir, "Update.xml"), "<DochazkaMyGalsanix><Update><AktualniVerze>2099.1.1.1</AktualniVerze><MinimalniVerze>2000.1.1.1</MinimalniVerze>"
                + "<UpdateFiles><FilesPath>" + url + "/upd</FilesPath><UpdateFile>Update_2099.zip</UpdateFile></UpdateFiles></Update>"
                + "<Alert><AlertID>0</AlertID><AlertText/></Alert><News><New>Novinka</New></News></DochazkaMyGalsanix>");
            // Python's built-in http.server serves the tree on that port.
            var http = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {Path.GetDirectoryName(Path.GetDirectoryName(dir))}")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            try
            {
                // Waits up to 50 × 100 ms for the server to accept a connection.
                for (int i = 0; i < 50; i++) { try { using (new TcpClient("127.0.0.1", port)) break; } catch { Thread.Sleep(100); } }
                G.strUpdateServer = url;
                var f = new frmUpdateCheck();
                f.Show();
                Ui.Pump();
                // A newer version enables the update button.
                Assert.True(Ui.Get<Button>(f, "btnAktualizovatAplikaci").Enabled);

                // The first question, about a backup, is answered Yes.
                var texts = Ui.Answer(() => Ui.Call(f, "btnAktualizovatAplikaci_Click", null, EventArgs.Empty), DialogResult.Yes);
                Assert.Equal("Chcete provést zálohu databáze před aktualizací?", texts[0]);
                var args = SpustenyProces("Updater.exe");
                Ui.Pump();
                // The updater gets the files' URL, the file name, the Update folder beside the
                // binaries and the running version.
                Assert.Equal(new[] { url + "/upd", "Update_2099.zip", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update"),
                    typeof(frmLogin).Assembly.GetName().Version.ToString() }, args);
            }
            finally
            {
                // The server is ended and the temporary tree deleted even when an assertion fails.
                http.Kill();
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(dir)), true);
            }
        }
    }
}
