/*
 * Drives the settings, user-rights, password, log, about and backup forms through their event
 * handlers, as the logged-in user 1 would, on one database that the first instance creates.
 * Handlers are called by name through Ui.Call with the Klik arguments. Ui.Answer runs an action
 * with the dialogs it raises answered by the given result, returns their texts and passes each
 * dialog to a callback that fills it in and confirms it. After each action the tests check what
 * the rest of the program reads: globals in G, rows in the database, a reopened form, or a log-in
 * check through frmLogin. Each test creates users with logins of its own, because all tests share
 * the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mirator;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // Settings, users and rights, passwords, logs, about and backup of 003_RalnoRia, driven as a user would behind a
    // login (Admin, user 1, who has every right) on one TestDb database.
    public class Settings
    {
        /// <summary>
        /// Sender and event arguments passed to the click handlers called through Ui.Call.
        /// </summary>
        static readonly object[] Klik = { null, EventArgs.Empty };
        static string cs;

        public Settings()
        {
            // Created once while the static lives; every test adds its own users and rows to it.
            if (cs == null) cs = TestDb.Create("Settings");
            // Logs in user 1 before every test, which undoes the log-in as another user that
            // ZmenaVlastnihoHesla makes.
            Login.As(cs, 1);
            // One main form serves all tests and is kept in G, because the settings act on it; the
            // user-settings test reads its download timer.
            if (G.pubfrmMain == null) G.pubfrmMain = new frmMain();
        }

        static object Sql(string sql, params object[] p) => TestDb.Sql(cs, sql, p);

        static int Int(string sql, params object[] p) => Convert.ToInt32(Sql(sql, p));

        /// <summary>
        /// SHA-512 of the password followed by the program's salt. ZmenaVlastnihoHesla expects this
        /// value, after trimming, in the Heslo column.
        /// </summary>
        static string Hash(string heslo) => Other.GetSHA512Hash(heslo + G.strPasswdSalt);

        /// <summary>
        /// Joins the texts Ui.Answer collects with '|', so a single message compares as a plain
        /// string.
        /// </summary>
        static string Texty(Action akce, DialogResult odpoved = DialogResult.OK, Action<Form> dialog = null)
            => string.Join("|", Ui.Answer(akce, odpoved, dialog));

        static int NovyUzivatel(string login, string heslo) => Login.AddUser(cs, login, heslo, false);

        // the login form's own check (frmLogin.OvereniUzivatele), as the Přihlásit button runs it
        static bool Prihlaseni(string login, string heslo)
        {
            using (var f = new frmLogin())
            {
                // Saved here and put back after the check, so the current log-in stays as it was
                // whatever OvereniUzivatele does to it. Only the returned result is used.
                int? id = G.intPrihlasenyUzivatelID;
                bool ok = (bool)Ui.Call(f, "OvereniUzivatele", login, heslo);
                G.intPrihlasenyUzivatelID = id;
                return ok;
            }
        }

        static frmNastaveni_UzivatelskaPrava OknoPrav()
        {
            var f = new frmNastaveni_UzivatelskaPrava();
            // Registered in G before Show, because the program keeps this form there.
            G.pubfrmNastaveni_UzivatelskaPrava = f;
            f.Show();
            // Lets the form finish loading before the grid is used.
            Ui.Pump();
            return f;
        }

        static void VyberUzivatele(frmNastaveni_UzivatelskaPrava f, int id)
        {
            var dgv = f.dataGridView_Uzivatele;
            // First throws when the user is not in the grid, which fails the test at once.
            var row = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["colUzivatelID"].Value) == id);
            // Moving the current cell selects the user; the pause lets the selection handling load
            // that user's rights before anything reads them.
            dgv.CurrentCell = row.Cells["colUzivatelJmeno"];
            Ui.Pump(100);
        }

        static TreeNode Pravo(frmNastaveni_UzivatelskaPrava f, int pravoID)
        {
            // A right is found by the text PravoPopis gives it, among the second-level nodes of
            // the rights tree; if two nodes share that text, the first wins.
            string popis = ClassSpolecneMetody.PravoPopis(pravoID);
            return Ui.Get<TreeView>(f, "treeView_Prava").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == popis);
        }

        [Fact]
        public void GlobalniNastaveni_UlozeniANacteni()
        {
            var f = new frmNastaveni_GlobalniNastaveniPogramu();
            f.Show();
            Ui.Get<TextBox>(f, "txtFirmaNazev").Text = "Pekárna Novák s.r.o.";
            Ui.Get<RadioButton>(f, "optZaokrouhlovatJenPrvniPosledni").Checked = true;
            Ui.Get<NumericUpDown>(f, "numZaokrouhlovatCasDochazkyCeleMinuty").Value = 15;
            Ui.Get<NumericUpDown>(f, "numMaxDelkaPD").Value = 10;
            Ui.Get<ComboBox>(f, "cmbMailServerProtokol").Text = "IMAP";
            Ui.Get<TextBox>(f, "txtPOP3Server").Text = "127.0.0.1";
            Ui.Get<TextBox>(f, "txtPOP3Passwd").Text = "Tajne.123";
            Ui.Get<NumericUpDown>(f, "numPOP3Port").Value = 1143;
            Ui.Get<CheckBox>(f, "chkNepouzivatAutomatickeAktualizace").Checked = true;
            // OK writes the controls into the stored settings and into G; the assertions below
            // read both.
            Ui.Call(f, "btnOK_Click", Klik);

            // what the program reads: rounding globals, working-time limit, mail account with the password encrypted
            Assert.True(G.bolZaokrouhlovatJenPrvniPosledniUdalost);
            Assert.False(G.bolZaokrouhlovatVsechnyUdalosti);
            Assert.Equal(15, G.intZaokrouhlovatNaCeleMinuty);
            Assert.Equal(10, ClassVypocetDochazky.MaxDelkaPracovniDoby());
            Assert.Equal("IMAP", ClassSpolecneMetody.CtiGlobalniNastaveni("MailServerProtokol", "str"));
            string heslo = (string)Sql("SELECT strValue FROM tblGlobalniNastaveni WHERE Pole = 'POP3Passwd'");
            // The password is stored 3DES-encrypted with G.strPasswd3DES: the stored value differs
            // from what was typed but decrypts back to it.
            Assert.NotEqual("Tajne.123", heslo);
            Assert.Equal("Tajne.123", Other.Decrypt3DES(heslo, G.strPasswd3DES));

            // A second form loads the saved values back, with the password decrypted into its text
            // box.
            var g = new frmNastaveni_GlobalniNastaveniPogramu();
            g.Show();
            Assert.Equal("Pekárna Novák s.r.o.", Ui.Get<TextBox>(g, "txtFirmaNazev").Text);
            Assert.True(Ui.Get<RadioButton>(g, "optZaokrouhlovatJenPrvniPosledni").Checked);
            Assert.Equal(1143, Ui.Get<NumericUpDown>(g, "numPOP3Port").Value);
            Assert.Equal("Tajne.123", Ui.Get<TextBox>(g, "txtPOP3Passwd").Text);
            Assert.True(Ui.Get<CheckBox>(g, "chkNepouzivatAutomatickeAktualizace").Checked);
            g.Close();
        }

        [Fact]
        public void UzivatelskeNastaveni_UlozeniAPouziti()
        {
            var f = new frmNastaveni_UzivatelskaNastaveniProgramu();
            f.Show();
            Ui.Get<ComboBox>(f, "cmbFrmPoSpusteni").SelectedIndex = 3;
            Ui.Get<ComboBox>(f, "cmbZobrazeniJmenaZamestnance").SelectedIndex = 2;
            Ui.Get<CheckBox>(f, "chkZobrazovatSouhrnCasuDesitkove").Checked = true;
            Ui.Get<CheckBox>(f, "chkStahovatDataPoIntervalu").Checked = true;
            // 45 minutes become a timer interval of 45 × 60000 = 2,700,000 ms on the main form.
            Ui.Get<NumericUpDown>(f, "numericUpDown_StahovatDataPoIntervalu").Value = 45;
            Ui.Get<RadioButton>(f, "opt3NevybiratZamestnance").Checked = true;
            Ui.Call(f, "btnOK_Click", Klik);

            Assert.Equal(2, G.intTypZobrazeniJmenaZamestnance);
            Assert.True(G.bolZobrazovatSouhrnCasuDesitkove);
            Assert.Equal(3, G.intVyberZamestnancePoOtevreniAgendy);
            Assert.True(G.pubfrmMain.timer_StazeniDat.Enabled);
            Assert.Equal(45 * 60000, G.pubfrmMain.timer_StazeniDat.Interval);

            var g = new frmNastaveni_UzivatelskaNastaveniProgramu();
            g.Show();
            Assert.Equal(3, Ui.Get<ComboBox>(g, "cmbFrmPoSpusteni").SelectedIndex);
            Assert.Equal(45, Ui.Get<NumericUpDown>(g, "numericUpDown_StahovatDataPoIntervalu").Value);
            Assert.True(Ui.Get<RadioButton>(g, "opt3NevybiratZamestnance").Checked);
            g.Close();
        }

        [Fact]
        public void NovyUzivatel_SHeslem_SePrihlasi()
        {
            var f = OknoPrav();
            string texty = null;
            // Add opens the user dialog; the callback fills it in and presses its OK, and the
            // message that OK shows is kept in texty.
            Texty(() => Ui.Call(f, "btnPridatUzivatele_Click", Klik), DialogResult.OK, d =>
            {
                Ui.Get<TextBox>(d, "txtUzivatelJmeno").Text = "Jana Nová";
                Ui.Get<TextBox>(d, "txtUzivatelLogin").Text = "jana";
                Ui.Get<TextBox>(d, "txtNoveHeslo").Text = "Jana.123";
                Ui.Get<TextBox>(d, "txtNoveHesloPotvrzeni").Text = "Jana.123";
                texty = Texty(() => Ui.Call(d, "btnOK_Click", Klik));
            });
            Assert.Equal("Uživatel byl přidán. Nastavte novému uživateli oprávnění.", texty);
            // the new user is the selected one, ready for his rights
            Assert.Equal("Jana Nová ( jana )", f.dataGridView_Uzivatele.CurrentRow.Cells["colUzivatelJmeno"].Value);
            Assert.True(Prihlaseni("jana", "Jana.123"));
            // The same password with a lower-case first letter is refused, so the check is
            // case-sensitive.
            Assert.False(Prihlaseni("jana", "jana.123"));

            // the same login again is refused by the form (error mark, no row)
            Texty(() => Ui.Call(f, "btnPridatUzivatele_Click", Klik), DialogResult.OK, d =>
            {
                Ui.Get<TextBox>(d, "txtUzivatelJmeno").Text = "Jana Druhá";
                Ui.Get<TextBox>(d, "txtUzivatelLogin").Text = "jana";
                // OK with a login that is already taken marks the login box instead of closing the
                // dialog, so the callback closes the dialog itself.
                Ui.Call(d, "btnOK_Click", Klik);
                Assert.StartsWith("Login již existuje", Ui.Get<ErrorProvider>(d, "errorProvider_frmNastaveni_Uzivatel").GetError(Ui.Get<TextBox>(d, "txtUzivatelLogin")));
                d.Close();
            });
            // Only one row holds that login after the refused attempt.
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tblUzivatele WHERE UzivatelLogin = 'jana'"));
            f.Close();
        }

        [Fact]
        public void Prava_NastavitZkopirovatVlozit()
        {
            int petr = NovyUzivatel("petr", "x");
            int eva = NovyUzivatel("eva", "x");
            var f = OknoPrav();

            VyberUzivatele(f, petr);
            // Ticking two rights for petr and saving gives two granted rows.
            Pravo(f, 101).Checked = true;
            Pravo(f, 111).Checked = true;
            Ui.Call(f, "btnNastavitPrava_Click", Klik);
            Assert.Equal(2, Int("SELECT COUNT(*) FROM tblPravaUzivatelu WHERE UzivatelID = @p0 AND Opravneni = 1", petr));

            // Copy takes petr's ticks. eva's tree keeps showing her own rights (101 unticked)
            // until Paste and Save give her the same two.
            Ui.Call(f, "btnKopirovatPrava_Click", Klik);
            VyberUzivatele(f, eva);
            Assert.False(Pravo(f, 101).Checked);
            Ui.Call(f, "btnVloziPrava_Click", Klik);
            Ui.Call(f, "btnNastavitPrava_Click", Klik);
            // Ids 1 to 200 are queried one by one, so the comparison also shows that eva was given
            // no other right.
            Assert.Equal(new[] { 101, 111 }, Enumerable.Range(1, 200).Where(p => Int("SELECT COUNT(*) FROM tblPravaUzivatelu WHERE UzivatelID = @p0 AND PravoID = @p1 AND Opravneni = 1", eva, p) > 0));

            // Admin may not change his own rights
            VyberUzivatele(f, 1);
            // User 1 is the one logged in, so saving his rights only shows this message.
            Assert.Equal("Pokud jste přihlášen jako 'Admin', nelze editovat práva administrátora.", Texty(() => Ui.Call(f, "btnNastavitPrava_Click", Klik)));
            f.Close();
        }

        [Fact]
        public void Prava_OtazkaNaUlozeniJenPoZmene()
        {
            int hana = NovyUzivatel("hana", "x");
            // An employee to tick a right on. SELECT @@IDENTITY returns a decimal, which Int
            // converts.
            int jan = Int("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix) VALUES ('Jan', 'Právník', 'Právník'); SELECT @@IDENTITY");
            // The menu item opens the rights form, so the whole path from the menu to closing the
            // form is covered.
            var polozka = Ui.Get<ToolStripMenuItem>(G.pubfrmMain, "menuStrip_frmMain_Nastaveni_UzivatelePrava");
            // the questions asked from the menu item to the form's close, each answered No
            List<string> Otazky(Action<frmNastaveni_UzivatelskaPrava> akce)
            {
                var texty = new List<string>();
                // Every question raised while the form opens or closes is answered No and
                // collected, as is every question raised inside akce; the callback closes the
                // form.
                texty.AddRange(Ui.Answer(() => polozka.PerformClick(), DialogResult.No, d =>
                {
                    texty.AddRange(Ui.Answer(() => akce((frmNastaveni_UzivatelskaPrava)d), DialogResult.No));
                    d.Close();
                }));
                return texty;
            }

            // opened, another user and back, closed: nothing was changed, nothing is asked
            Assert.Empty(Otazky(f => { VyberUzivatele(f, hana); VyberUzivatele(f, 1); }));

            // a tick in the employee rights, then another user: the question comes
            var otazky = Otazky(f =>
            {
                VyberUzivatele(f, hana);
                var dgv = Ui.Get<DataGridView>(f, "dataGridView_Zamestnanci");
                // The first cell of an employee row holds its id; ticking colZobrazeni for jan is
                // the change.
                dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == jan).Cells["colZobrazeni"].Value = true;
                VyberUzivatele(f, 1);
            });
            // Single means exactly one question in all, so closing the form after the No asks
            // nothing more.
            Assert.StartsWith("Práva uživatele ", otazky.Single());

            // "view all" ticked, then another user: the question comes as well
            Assert.StartsWith("Práva uživatele ", Otazky(f =>
            {
                VyberUzivatele(f, hana);
                Ui.Get<CheckBox>(f, "chkPravoZobrazeniCheckAll").Checked = true;
                VyberUzivatele(f, 1);
            }).Single());
        }

        [Fact]
        public void Prava_VlozeniBezKopie()
        {
            int karel = NovyUzivatel("karel", "x");
            var f = OknoPrav();
            VyberUzivatele(f, karel);
            // Paste before any copy in this form does nothing but show this message.
            Assert.Equal("Nejprve musíte zkopírovat práva nějakého uživatele", Texty(() => Ui.Call(f, "btnVloziPrava_Click", Klik)));
            f.Close();
        }

        [Fact]
        public void ResetHesla()
        {
            int id = NovyUzivatel("alena", "Stare.1");
            var f = OknoPrav();
            VyberUzivatele(f, id);
            bool puvodniZakazano = true;
            string texty = null;
            Texty(() => Ui.Call(f, "btnResetHesla_Click", Klik), DialogResult.OK, d =>
            {
                // When the reset is opened from the rights form, the current-password box is
                // disabled, so only the new password is typed.
                puvodniZakazano = !Ui.Get<TextBox>(d, "txtPuvodniHeslo").Enabled;
                Ui.Get<TextBox>(d, "txtNoveHeslo").Text = "Nove.2";
                Ui.Get<TextBox>(d, "txtNoveHesloPotvrzeni").Text = "Nove.2";
                texty = Texty(() => Ui.Call(d, "btnOK_Click", Klik));
            });
            Assert.True(puvodniZakazano);
            Assert.Equal("Heslo bylo změněno.", texty);
            Assert.True(Prihlaseni("alena", "Nove.2"));
            f.Close();
        }

        [Fact]
        public void ZmenaVlastnihoHesla()
        {
            int id = NovyUzivatel("ota", "Stare.1");
            // ota is logged in as himself, so the form checks his current password; the next
            // constructor logs in user 1 again.
            G.intPrihlasenyUzivatelID = id;
            var f = new frmNastaveni_ZmenaHesla { intUzivatelID = id };
            f.Show();
            Assert.Equal("ota", Ui.Get<TextBox>(f, "txtUzivatel").Text);
            Ui.Get<TextBox>(f, "txtNoveHeslo").Text = "Nove.2";
            Ui.Get<TextBox>(f, "txtNoveHesloPotvrzeni").Text = "Nove.3";
            // Mismatched new passwords are refused while the current-password box is still empty,
            // so this check comes first.
            Assert.Equal("Nové heslo musíte zadat 2x stejně.", Texty(() => Ui.Call(f, "btnOK_Click", Klik)));
            Ui.Get<TextBox>(f, "txtNoveHesloPotvrzeni").Text = "Nove.2";
            Ui.Get<TextBox>(f, "txtPuvodniHeslo").Text = "Spatne";
            Assert.Equal("Není zadáno správné stávající heslo.", Texty(() => Ui.Call(f, "btnOK_Click", Klik)));
            // After the refusal, the stored hash is still that of the old password.
            Assert.Equal(Hash("Stare.1"), ((string)Sql("SELECT Heslo FROM tblUzivatele WHERE UzivatelID = @p0", id)).Trim());
            Ui.Get<TextBox>(f, "txtPuvodniHeslo").Text = "Stare.1";
            Assert.Equal("Heslo bylo změněno.", Texty(() => Ui.Call(f, "btnOK_Click", Klik)));
            Assert.True(Prihlaseni("ota", "Nove.2"));
            // After the change, the old password no longer logs in.
            Assert.False(Prihlaseni("ota", "Stare.1"));
        }

        [Fact]
        public void LogPrihlaseni_ASeznamStanic()
        {
            // A failed log-in with an unknown name is written to the log.
            Prihlaseni("nikdo", "x");
            var log = new frmLog_UzivatelePristupy();
            log.Show();
            var dgv = Ui.Get<DataGridView>(log, "dataGridView_Log");
            // The log form shows as many rows as the log table holds.
            Assert.Equal(Int("SELECT COUNT(*) FROM tblLogPrihlaseniUzivatelu"), dgv.Rows.Count);
            Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["colLoginName"].Value == "nikdo" && !(bool)r.Cells["colLoginSuccess"].Value);
            log.Close();

            // Adds one activated station that the about box must count and list.
            Sql("INSERT INTO tblAktivace (NazevStanice, Hash) VALUES ('PC-SKLAD', '0123456789abcdef0123456789abcdef')");
            var about = new frmAboutBox();
            about.Show();
            // The about box shows the station count before ' / '.
            Assert.StartsWith(Int("SELECT COUNT(*) FROM tblAktivace") + " / ", Ui.Get<TextBox>(about, "txtPocetStanic").Text);
            string[] stanice = null;
            Texty(() => Ui.Call(about, "linkLabelAktivovaneStanice_LinkClicked", null, null), DialogResult.OK, d =>
            {
                // Gives the station list time to fill before it is read.
                Ui.Pump(200);
                stanice = Ui.Get<DataGridView>(d, "dataGridView_AktivovaneStanice").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colNazevStanice"].Value).ToArray();
                d.Close();
            });
            Assert.Contains("PC-SKLAD", stanice);
            about.Close();
        }

        [Fact]
        public void ZalohaDat_ObnovaPodJinymJmenem()
        {
            Sql("INSERT INTO tblGlobalniNastaveni (Pole, strValue) VALUES ('ZalohaTest', 'v záloze')");
            var f = new frmZalohaDat();
            f.Show();
            // The backup folder the form shows must exist.
            string slozka = Ui.Get<TextBox>(f, "txtUmisteniZaloh").Text;
            Assert.True(Directory.Exists(slozka));
            Ui.Call(f, "btnZalohovat_Click", Klik);
            string vysledek = Ui.Get<TextBox>(f, "txtVysledekZalohy").Text;
            // The result text is the prefix followed by the backup file's path, which is cut out
            // below.
            Assert.StartsWith("Vytvořena záloha ", vysledek);
            f.Close();

            string soubor = vysledek.Substring("Vytvořena záloha ".Length);
            // A new database name built from the time of day, so the restore never writes over the
            // test database.
            string kopie = "Obnova" + DateTime.Now.ToString("HHmmss");
            // The restore runs over the server-wide connection string from G.
            using (var cn = new SqlConnection(G.gstrConnectionStringAllDB))
            {
                cn.Open();
                var cmd = new SqlCommand("RESTORE DATABASE @db FROM DISK = @soubor", cn);
                cmd.Parameters.AddWithValue("@db", kopie);
                cmd.Parameters.AddWithValue("@soubor", soubor);
                cmd.ExecuteNonQuery();
                // The row inserted before the backup is read from the restored copy, which shows
                // that the backup holds the data as it was when taken.
                Assert.Equal("v záloze", new SqlCommand("SELECT strValue FROM [" + kopie + "].dbo.tblGlobalniNastaveni WHERE Pole = 'ZalohaTest'", cn).ExecuteScalar());
            }
        }
    }
}
