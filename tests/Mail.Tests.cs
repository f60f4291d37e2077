/*
 * Integration tests for attendance mail download. Each test delivers mails into a local maildir
 * mailbox and starts a download handler of the main window. It then checks the events written to
 * tblPrichodyOdchody and the processing state stored in tblMailyPrijate. xUnit builds a new
 * instance per test, so the constructor creates the database, logs in, adds two employees, writes
 * POP3 settings, empties the mailbox and creates frmMain, and Dispose closes it again. VlozMail
 * produces the input, Stahni runs the download dialog through Ui.Answer and returns the texts it
 * collected, and Udalosti counts events at an exact time of today.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // Attendance mails downloaded from dovecot (stubs/Mail/run.sh: 127.0.0.1:110/143, user dochazka) through the
    // program's download screens, processed into events, the downloaded-data agenda, its logs and the J-Link import.
    public class Mail : IDisposable
    {
        /// <summary>
        /// Mailbox folder built from MAIL_DIR and MAIL_USER, with defaults when they are unset; the
        /// maildir subfolders tmp, new and cur lie under it.
        /// </summary>
        static readonly string schranka = Path.Combine(Environment.GetEnvironmentVariable("MAIL_DIR") ?? "/tmp/maildovecot", "mail",
            Environment.GetEnvironmentVariable("MAIL_USER") ?? "dochazka");
        /// <summary>
        /// Today's date with no leading zeros, e.g. "3. 3. 2025"; mail bodies that carry this
        /// string are processed as events of today.
        /// </summary>
        static readonly string dnes = string.Format("{0:d. M. yyyy}", DateTime.Today);
        // a terminal mail: one device event and one PG event of Jan Novák on one day
        static readonly string dochazkaJana = "Upozornění " + dnes + " Objekt Firma - 7:30 Odjištěno uživatelem Jan Novák - Sekce 1 - 15:45 Odchod Zapnuto uživatelem Jan Novák - PG 3";

        /// <summary>
        /// Connection string of this instance's test database; because xUnit creates one instance
        /// per test, every test calls TestDb.Create.
        /// </summary>
        readonly string cs = TestDb.Create("MailTest");
        readonly frmMain main;
        /// <summary>
        /// Identity IDs of the two inserted employees; JmenoGalsanix holds the full name in the
        /// form that follows "uživatelem" in the mail text.
        /// </summary>
        readonly int jan, petr;

        public Mail()
        {
            Login.Admin(cs);
            // The INSERT and SELECT run in one batch, so ExecuteScalar returns the new row's
            // @@IDENTITY cast to int.
            jan = Convert.ToInt32(Sql("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix) VALUES (@p0, @p1, @p2); SELECT CAST(@@IDENTITY AS int)", "Jan", "Novák", "Jan Novák"));
            petr = Convert.ToInt32(Sql("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix) VALUES (@p0, @p1, @p2); SELECT CAST(@@IDENTITY AS int)", "Petr", "Malý", "Petr Malý"));
            // Default settings are POP3 on port 110 with the correct password; tests that need
            // IMAP or a wrong password call Nastav again.
            Nastav("POP3", 110, "Heslo.123");
            // Mails left in new or cur by an earlier test would be downloaded again, so both
            // folders are emptied first.
            foreach (var d in new[] { "new", "cur" })
                foreach (var f in Directory.GetFiles(Path.Combine(schranka, d))) File.Delete(f);
            // The main window is created after the settings are written and is published through
            // the G.pubfrmMain global; Dispose clears it again.
            G.pubfrmMain = main = new frmMain();
        }

        public void Dispose()
        {
            // Only the J-Link test opens the downloaded-data agenda, so the null-conditional skips
            // the close in the other tests.
            G.pubfrmMailyZpracovani?.Close();
            main.Dispose();
            G.pubfrmMain = null;
        }

        object Sql(string sql, params object[] p)
        {
            using (var cn = new SqlConnection(cs))
            {
                cn.Open();
                var cmd = new SqlCommand(sql, cn);
                for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("@p" + i, p[i]);
                return cmd.ExecuteScalar();
            }
        }

        // the mail settings as the settings screen writes them (password encrypted with the suite's key)
        static void Nastav(string protokol, int port, string heslo)
        {
            ClassSpolecneMetody.ZapisGlobalniNastaveni("MailServerProtokol", protokol, "str");
            // None makes the client connect without TLS to the local server.
            ClassSpolecneMetody.ZapisGlobalniNastaveni("MailSecureSocketOptions", "None", "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3Server", "127.0.0.1", "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3Port", port, "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3User", "dochazka", "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3Passwd", mirator.Other.Encrypt3DES(heslo, G.strPasswd3DES), "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3KeepMails", 30, "int");
        }

        // delivers a mail into the dovecot mailbox (maildir: tmp/ then new/)
        static void VlozMail(string telo, string od = "From: terminal@example.cz\r\n")
        {
            // A 32-hex-digit GUID serves as both the file name and the Message-ID, so mails never
            // collide.
            string jmeno = Guid.NewGuid().ToString("N");
            string tmp = Path.Combine(schranka, "tmp", jmeno);
            // Headers are separated by CRLF; passing an empty od drops the From header entirely.
            // UTF8Encoding(false) writes no BOM, so the file starts directly with the first
            // header.
            File.WriteAllText(tmp, od + "To: dochazka@localhost\r\nSubject: Dochazka\r\nMessage-ID: <" + jmeno + "@test>\r\n" +
                "Date: " + DateTime.UtcNow.ToString("r") + "\r\nMIME-Version: 1.0\r\nContent-Type: text/plain; charset=utf-8\r\n" +
                "Content-Transfer-Encoding: 8bit\r\n\r\n" + telo + "\r\n", new UTF8Encoding(false));
            // Writing in tmp and then moving the file to new follows maildir delivery, so the
            // server never sees a half-written mail.
            File.Move(tmp, Path.Combine(schranka, "new", jmeno));
        }

        // toolbar "Stažení docházky" (or the MailKit screen's handler); the download dialog runs until it closes itself
        List<string> Stahni(string handler = "toolStripButton_StahnoutDochazku_Click", Action<Form> onDialog = null)
            => Ui.Answer(() => Ui.Call(main, handler, null, EventArgs.Empty), DialogResult.OK, onDialog ?? (d => { }));

        /// <summary>
        /// Counts events at exactly today plus hodin hours, e.g. 7.5 → 07:30 and 15.75 → 15:45;
        /// zdroj is 1 for mail and 4 for import in these tests.
        /// </summary>
        int Udalosti(int zamestnanec, int typ, double hodin, int zdroj)
            => Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblPrichodyOdchody WHERE ZamestnanecID = @p0 AND TypPrichoduOdchoduID = @p1 AND DatumCas = @p2 AND ZdrojID = @p3",
                zamestnanec, typ, DateTime.Today.AddHours(hodin), zdroj));

        [Fact]
        public void StazeniPOP3ZapiseDveUdalostiZamestnanceAMailJeZpracovan()
        {
            VlozMail(dochazkaJana);
            Assert.Empty(Stahni());
            Assert.Equal(1, Udalosti(jan, 1, 7.5, 1));       // Odjištěno → příchod
            Assert.Equal(1, Udalosti(jan, 2, 15.75, 1));     // PG "Odchod"
            // Exactly two rows overall, so the mail produced no further events.
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblPrichodyOdchody")));
            // StavZpracovani 1 with a processing time marks the mail as processed; MessageFrom
            // holds only the bare address from the From header.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblMailyPrijate WHERE StavZpracovani = 1 AND CasZpracovani IS NOT NULL AND MessageFrom = @p0", "terminal@example.cz")));
            Assert.StartsWith("Stav dat k " + DateTime.Today.ToString("d. M. yyyy"), main.toolStripStatusLabel_DataK.Text);
        }

        [Fact]
        public void MailBezDataZustaneBezUdalostiChybaJdeDoLoguAOznaciSeVyresena()
        {
            // The first mail lacks a date and the second names a user who is not in
            // tblZamestnanci.
            VlozMail("Upozornění Objekt Firma - 7:30 Odjištěno uživatelem Jan Novák - Sekce 1");
            VlozMail("Upozornění " + dnes + " Objekt Firma - 8:00 Odjištěno uživatelem Karel Neznámý - Sekce 1");
            var chyby = new List<string>();
            // Two dialogs reach this handler: the download dialog, and the error log that its
            // "Zobrazit chyby" button opens.
            Stahni(onDialog: d =>
            {
                if (d is frmMailyNacteni stazeni)      // after processing with an error: "Zobrazit chyby", then close
                {
                    // A 200 ms timer polls until the error button turns visible, which keeps the
                    // UI thread free while processing runs.
                    var t = new Timer { Interval = 200 };
                    t.Tick += (s, e) =>
                    {
                        var btn = Ui.Get<Button>(stazeni, "btnZobrazitChyby");
                        if (!btn.Visible) return;
                        t.Stop();
                        // The click opens the log dialog, which the next branch handles, before
                        // the download dialog is closed.
                        btn.PerformClick();
                        stazeni.Close();
                    };
                    t.Start();
                }
                else if (d is frmLog_ChybyZpracovaniMailu log)
                {
                    var grid = Ui.Get<DataGridView>(log, "dataGridView_Log");
                    chyby.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["colChyba"].Value)));
                    // Selecting all rows makes OznacitChybyZaVyresene mark every listed error as
                    // resolved.
                    grid.SelectAll();
                    Ui.Call(log, "OznacitChybyZaVyresene");
                    log.Close();
                }
            });
            // Only the unknown user is logged; the dateless mail creates no log entry.
            Assert.Equal(new[] { "Neznámý uživatel 'Karel Neznámý'" }, chyby);
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblPrichodyOdchody")));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblLogMailyChybyZpracovani WHERE OK = 0")));
            // The mail whose body lacks today's date stays at state 0, yet still gets a processing
            // time.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblMailyPrijate WHERE StavZpracovani = 0 AND CasZpracovani IS NOT NULL AND MessageBodyAsText NOT LIKE @p0", "%" + dnes + "%")));
            // The unknown-user mail ends in state 2.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblMailyPrijate WHERE StavZpracovani = 2")));
        }

        // a mail without a sender stops the download, and the user is told
        [Fact]
        public void ChybaPriStahovaniSeOznami()
        {
            VlozMail(dochazkaJana, od: "");
            Assert.Equal(new[] { "Chyba při stahování zpráv z POP3 účtu, některé zprávy nebyly staženy. Zkuste stažení docházky později. Pokud chyba přetrvává, kontaktujte technickou podporu." }, Stahni());
        }

        [Fact]
        public void StazeniIMAPPresMailKitZapiseDveUdalosti()
        {
            // IMAP on port 143; the MK handler downloads through MailKit.
            Nastav("IMAP", 143, "Heslo.123");
            VlozMail(dochazkaJana);
            var okna = new List<Type>();
            Assert.Empty(Stahni("toolStripButton_StahnoutDochazkuMK_Click", d => okna.Add(d.GetType())));
            // Only the MailKit download dialog appears, not the POP3 one.
            Assert.Equal(new[] { typeof(frmMailyNacteniMK) }, okna);
            Assert.Equal(1, Udalosti(jan, 1, 7.5, 1));
            Assert.Equal(1, Udalosti(jan, 2, 15.75, 1));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblMailyPrijate WHERE StavZpracovani = 1")));
        }

        [Fact]
        public void ImportJLinkZpracujeDalsiStazeni()
        {
            // Fixed file name in the temp folder, overwritten on each run.
            string csv = Path.Combine(Path.GetTempPath(), "jlink-test.csv");
            // The CSV uses dd.MM.yyyy with leading zeros, unlike dnes.
            string den = DateTime.Today.ToString("dd.MM.yyyy");
            // Semicolon-separated, quoted cells with a header row, written in code page 1250: an
            // "Odjištěno" at 07:30 and a "PG 3: Odchod" at 15:45.
            File.WriteAllText(csv, "\"Čas\";\"Zdroj\";\"Událost\";\"Sekce\"\r\n" +
                "\"" + den + " 07:30:00\";\"Uživatel 5: Jan Novák\";\"Odjištěno\";\"1: Přízemí\"\r\n" +
                "\"" + den + " 15:45:00\";\"Uživatel 5: Jan Novák\";\"PG 3: Odchod Zap.\";\"\"\r\n", Encoding.GetEncoding(1250));
            main.ZobrazFrmMailyZpracovani();
            var agenda = G.pubfrmMailyZpracovani;
            var texts = new List<string>();
            // Inside the import dialog: set the file, load it, select every row, then import; the
            // inner Ui.Answer collects the confirmation text.
            Ui.Answer(() => Ui.Call(agenda, "btnImportJLink_Click", null, EventArgs.Empty), DialogResult.OK, d =>
            {
                Ui.Get<TextBox>(d, "txtSoubor").Text = csv;
                Ui.Call(d, "NactiDataCSV");
                Ui.Call(d, "VybratVsechnyPolozky");
                texts = Ui.Answer(() => Ui.Call(d, "btnImportovatUdalosti_Click", null, EventArgs.Empty));
            });
            Assert.Equal(new[] { "Počet importovaných událostí: 2" }, texts);
            // Imported rows stay "Nezpracováno" until a later download processes them.
            Assert.Equal(new[] { "Nezpracováno", "Nezpracováno" }, agenda.dataGridViewMaily.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colStavZpracovani"].Value));

            VlozMail("Upozornění " + dnes + " Objekt Firma - 9:00 Odjištěno uživatelem Petr Malý - Sekce 1");
            // This download processes the second employee's mail and the two imported rows.
            Assert.Empty(Stahni());
            Assert.Equal(1, Udalosti(jan, 1, 7.5, 4));       // ZdrojID 4 = import
            Assert.Equal(1, Udalosti(jan, 2, 15.75, 4));
            Assert.Equal(1, Udalosti(petr, 1, 9, 1));
            // The grid is refreshed by hand; 3 = two imported rows + one mail.
            agenda.ZobrazDataDleVyberu();
            Assert.Equal(3, agenda.dataGridViewMaily.Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells["colStavZpracovani"].Value == "Zpracováno"));
        }

        [Fact]
        public void SpatneHesloSchrankyDaHlaseniKodu()
        {
            Nastav("POP3", 110, "spatne");
            VlozMail(dochazkaJana);
            Assert.Empty(Stahni());           // the pre-check (JsouMailyNaServeru) closes the dialog without a word
            // Calling the worker's DoWork directly on a new dialog surfaces the login error that
            // the pre-check hides.
            var texts = Ui.Answer(() => Ui.Call(new frmMailyNacteni(), "backgroundWorkerStazeniMailuPOP3_DoWork", null, null));
            Assert.Equal(new[] { "Chyba při přihlášení k POP3 účtu. Ověřte v nastavení uživatelské jméno a heslo k POP3 účtu. Pokud používáte Gmail, je možné, že nemáte povolen přístup pro méně bezpečné aplikace." }, texts);
            // A failed login stores no mail.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblMailyPrijate")));
        }
    }
}
