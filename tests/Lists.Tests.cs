/*
 * Drives the list and settings forms of the program on one test database. Each test opens a form,
 * types into its edit controls or calls its private handlers through Ui.Call, and checks the error
 * providers, the message texts gathered by Texty and the rows written to the tables. Employees are
 * created with SQL together with the logged user's edit right, and are found in the tree as
 * second-level nodes tagged with their ID. The connection string is static, so the database is
 * built once and rows from earlier tests remain; queries filter by the names or IDs just created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // The lists of 003_RalnoRia (employees, departments, arrival/departure types, absence types, PG outputs), driven as a
    // user would behind a login (Admin, user 1, who has every right) on one TestDb database.
    public class Lists
    {
        /// <summary>
        /// A null sender and empty EventArgs, passed to every handler invoked through Ui.Call.
        /// </summary>
        static readonly object[] Klik = { null, EventArgs.Empty };
        /// <summary>
        /// Kept static because xUnit creates a new instance per test; the constructor builds the
        /// database only on first use.
        /// </summary>
        static string cs;

        public Lists()
        {
            if (cs == null) cs = TestDb.Create("Lists");
            // Logs in again before every test, so each one runs as the admin user 1 that the
            // helpers grant rights to.
            Login.Admin(cs);
        }

        static object Sql(string sql, params object[] p) => TestDb.Sql(cs, sql, p);

        static int Int(string sql, params object[] p) => Convert.ToInt32(Sql(sql, p));

        // a modal dialog is driven after the answering timer's tick, so that the message boxes it opens get answered too
        static string Texty(Action akce, DialogResult odpoved = DialogResult.OK, Action<Form> dialog = null)
            => string.Join("|", Ui.Answer(akce, odpoved, dialog == null ? null : (Action<Form>)(d => d.BeginInvoke(new Action(() => dialog(d))))));

        // an employee as the program keeps one: a row and the logged user's edit right on it
        static int NovyZamestnanec(string prijmeni)
        {
            // Only the names are written here; workload and working-hour columns are not set.
            int id = Int("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix) VALUES ('Jan', @p0, @p0); SELECT @@IDENTITY", prijmeni);
            Sql("INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES (@p0, 1, 2)", id);
            // Called after the grant, so what it reads already includes the new row.
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();
            return id;
        }

        static T Otevri<T>(T f) where T : Form
        {
            // Modeless Show returns at once, and Ui.Pump lets the load work finish before controls
            // are read.
            f.Show();
            Ui.Pump(200);
            return f;
        }

        static frmNastaveni_SeznamZamestnancu SeznamZamestnancu()
            => G.pubfrmNastaveni_SeznamZamestnancu = Otevri(new frmNastaveni_SeznamZamestnancu());

        static IEnumerable<TreeNode> Uzly(Form f)
            => Ui.Get<TreeView>(f, "treeView_Zamestnanci_ED").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>());

        // a click on the employee in the tree
        static void VyberZamestnance(Form f, int id)
            => Ui.Get<TreeView>(f, "treeView_Zamestnanci_ED").SelectedNode = Uzly(f).Single(n => Convert.ToInt32(n.Tag) == id);

        // a click on the grid row whose cell shows the text
        static void VyberRadek(Form f, string grid, string sloupec, string text)
        {
            var dgv = Ui.Get<DataGridView>(f, grid);
            // Unlike the attendance helper, this makes the named column's cell current, so that
            // column must be visible. First throws when no row shows the text.
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[sloupec].Value) == text).Cells[sloupec];
        }

        static string Chyba(Form f, string provider, string control)
            => Ui.Get<ErrorProvider>(f, provider).GetError(Ui.Get<Control>(f, control));

        [Fact]
        public void Zamestnanec_VlozitUpravitSmazat_PravaUzivatelu()
        {
            // A second user is added, so the rights grid has a row besides user 1.
            int pepa = Login.AddUser(cs, "pepa", "heslo", false);
            var f = SeznamZamestnancu();

            Ui.Call(f, "btnVlozitZamestnance_EU_Click", Klik);
            Ui.Get<TextBox>(f, "txtJmeno_ED").Text = "Karel";
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            // Saving without a surname sets the error and writes no row.
            Assert.Equal("Příjmení zaměstnance musí být zadáno", Chyba(f, "errorProvider_frmNastaveni_SeznamZamestnancu", "txtPrijmeni_ED"));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblZamestnanci WHERE Jmeno = 'Karel'"));

            Ui.Get<TextBox>(f, "txtPrijmeni_ED").Text = "Novotný";
            // A decimal comma and a dotted date are typed in; the table then holds 7.5 and that
            // date.
            Ui.Get<TextBox>(f, "txtDenniUvazek_ED").Text = "7,5";
            Ui.Get<TextBox>(f, "txtZamestnanOd_ED").Text = "01.02.2024";
            var prava = Ui.Get<DataGridView>(f, "dataGridView_PravaUzivatelu_ED");
            // Ticking colZobrazeni for the second user stores Opravneni 1, while user 1 gets 2.
            prava.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["colUzivatelID"].Value) == pepa).Cells["colZobrazeni"].Value = "1";
            // An empty result means the save raised no message box.
            Assert.Equal("", Texty(() => Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik)));

            int id = Int("SELECT ZamestnanecID FROM tblZamestnanci WHERE Prijmeni = 'Novotný'");
            Assert.Equal(7.5, Convert.ToDouble(Sql("SELECT DenniUvazek FROM tblZamestnanci WHERE ZamestnanecID = @p0", id)));
            Assert.Equal(new DateTime(2024, 2, 1), Convert.ToDateTime(Sql("SELECT ZamestnanOd FROM tblZamestnanci WHERE ZamestnanecID = @p0", id)));
            Assert.Equal(2, Int("SELECT Opravneni FROM tblZamestnanciPrava WHERE ZamestnanecID = @p0 AND UzivatelID = 1", id));
            Assert.Equal(1, Int("SELECT Opravneni FROM tblZamestnanciPrava WHERE ZamestnanecID = @p0 AND UzivatelID = @p1", id, pepa));
            // The tree lists the new employee as surname followed by first name.
            Assert.Contains(Uzly(f), n => n.Text == "Novotný Karel" && Convert.ToInt32(n.Tag) == id);

            Ui.Call(f, "btnUpravitZamestnance_EU_Click", Klik);
            Ui.Get<TextBox>(f, "txtPrijmeni_ED").Text = "Novotná";
            // Only the weekly workload is changed, so the daily 7.5 saved before must stay.
            Ui.Get<TextBox>(f, "txtTydenniUvazek_ED").Text = "37,5";
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            Assert.Equal("Novotná", Sql("SELECT Prijmeni FROM tblZamestnanci WHERE ZamestnanecID = @p0", id));
            Assert.Equal(37.5, Convert.ToDouble(Sql("SELECT TydenniUvazek FROM tblZamestnanci WHERE ZamestnanecID = @p0", id)));
            Assert.Equal(7.5, Convert.ToDouble(Sql("SELECT DenniUvazek FROM tblZamestnanci WHERE ZamestnanecID = @p0", id)));

            // The confirmation names the employee by the edited surname. Answering Yes removes the
            // row, its rights rows and its tree node.
            Assert.Equal("Opravdu chcete smazat zaměstnance Novotná Karel?", Texty(() => Ui.Call(f, "btnSmazatZamestnance_EU_Click", Klik), DialogResult.Yes));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblZamestnanci WHERE ZamestnanecID = @p0", id));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblZamestnanciPrava WHERE ZamestnanecID = @p0", id));
            Assert.DoesNotContain(Uzly(f), n => Convert.ToInt32(n.Tag) == id);
            f.Dispose();
        }

        [Fact]
        public void Zamestnanec_SUdalostiNelzeSmazat()
        {
            int id = NovyZamestnanec("Malý");
            Sql("INSERT INTO tblPrichodyOdchody (ZamestnanecID, TypPrichoduOdchoduID, DatumCas, Ignorovat) VALUES (@p0, 1, @p1, 0)", id, DateTime.Today);
            var f = SeznamZamestnancu();
            VyberZamestnance(f, id);
            // An employee with an arrival can't be deleted even after Yes, and the row stays.
            Assert.StartsWith("Zaměstnance nelze smazat", Texty(() => Ui.Call(f, "btnSmazatZamestnance_EU_Click", Klik), DialogResult.Yes));
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tblZamestnanci WHERE ZamestnanecID = @p0", id));
            f.Dispose();
        }

        [Fact]
        public void Zamestnanec_UkonceniPomeru()
        {
            int id = NovyZamestnanec("Dlouhý");
            var f = SeznamZamestnancu();
            // With only active employees shown, ending the employment must drop the node from the
            // tree.
            Ui.Get<RadioButton>(f, "optAktivni_ER").Checked = true;
            VyberZamestnance(f, id);
            Assert.Equal("Dlouhý", Ui.Get<TextBox>(f, "txtJmenoGalsanix_ED").Text);

            Assert.Equal("", Texty(() => Ui.Call(f, "btnUkoncitPomer_EU_Click", Klik), DialogResult.OK, d =>
            {
                // The end date is set to yesterday.
                Ui.Get<DateTimePicker>(d, "datDatumUkonceniPomeru").Value = DateTime.Today.AddDays(-1);
                Ui.Call(d, "btnOK_Click", Klik);
            }));
            Assert.Equal(DateTime.Today.AddDays(-1), Convert.ToDateTime(Sql("SELECT ZamestnanDo FROM tblZamestnanci WHERE ZamestnanecID = @p0", id)));
            // Ending the employment also clears JmenoGalsanix to NULL.
            Assert.Equal(DBNull.Value, Sql("SELECT JmenoGalsanix FROM tblZamestnanci WHERE ZamestnanecID = @p0", id));
            Assert.DoesNotContain(Uzly(f), n => Convert.ToInt32(n.Tag) == id);
            f.Dispose();
        }

        [Fact]
        public void Zamestnanci_HromadnaZmena()
        {
            int a = NovyZamestnanec("Hromadný"), b = NovyZamestnanec("Hromadná");
            var f = SeznamZamestnancu();
            string chyba = null;
            // The dialog's OK is pressed twice: first with no row marked, which sets the error on
            // the grid, then after the two new employees are marked.
            string texty = Texty(() => Ui.Call(f, "btnHromadnaZmenaZamestnancu_EU_Click", Klik), DialogResult.OK, d =>
            {
                Ui.Get<CheckBox>(d, "chkZmenaUvazku").Checked = true;
                Ui.Get<TextBox>(d, "txtDenniUvazek").Text = "6";
                Ui.Get<TextBox>(d, "txtTydenniUvazek").Text = "30";
                Ui.Call(d, "btnOK_Click", Klik);
                chyba = Chyba(d, "errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena", "dataGridViewZamestnanci");
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(d, "dataGridViewZamestnanci").Rows)
                    if (new object[] { a, b }.Contains(r.Cells["colZamestnanecID"].Value)) r.Cells["colOznacit"].Value = true;
                Ui.Call(d, "btnOK_Click", Klik);
            });
            Assert.Equal("Označte alespoň jednoho zaměstnance", chyba);
            // The final message counts exactly the two marked employees.
            Assert.Equal("Počet změněných zaměstnanců: 2", texty);
            Assert.Equal(2, Int("SELECT COUNT(*) FROM tblZamestnanci WHERE ZamestnanecID IN (@p0, @p1) AND DenniUvazek = 6 AND TydenniUvazek = 30", a, b));
            // No other employee received the new daily workload.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblZamestnanci WHERE ZamestnanecID NOT IN (@p0, @p1) AND DenniUvazek = 6", a, b));
            f.Dispose();
        }

        [Fact]
        public void Zamestnanci_ImportCSV_LicenceAHlavicka()
        {
            string soubor = Path.Combine(Path.GetTempPath(), "lists-import.csv");
            Encoding cp1250 = Encoding.GetEncoding(1250);
            // Written in code page 1250: a header, a quoted empty line and two employees, one with
            // a section and one without.
            File.WriteAllText(soubor, "\"Pozice\";\"Jméno\";\"Oprávnění\";\"Sekce\";\"PG\"\r\n\"\"\r\n\"1\";\"Importovaný Jan\";\"Uživatel\";\"1: Přízemí\";\"\"\r\n\"2\";\"Importovaná Eva\";\"Uživatel\";\"\";\"\"\r\n", cp1250);
            var f = SeznamZamestnancu();
            int radku = -1;
            Action<Form> nacti = d =>
            {
                Ui.Get<TextBox>(d, "txtSoubor").Text = soubor;
                // The loader is called directly once the path is typed, and the grid's row count
                // is kept for the asserts.
                Ui.Call(d, "NactiDataCSV");
                radku = Ui.Get<DataGridView>(d, "dataGridViewImport").Rows.Count;
            };

            // the test database holds no licence: the licence's employee count (0) refuses the import
            string texty = Texty(() => Ui.Call(f, "btnImportCSV_EU_Click", Klik), DialogResult.OK, d =>
            {
                nacti(d);
                // The second name-order option is chosen before the import is attempted.
                Ui.Get<RadioButton>(d, "opt2JmenoPrijmeni").Checked = true;
                Ui.Call(d, "btnImportovatUzivatele_Click", Klik);
                d.Close();
            });
            Assert.Equal(2, radku);
            Assert.StartsWith("Vybrané zaměstnance nelze importovat, jelikož by byl překročen počet zaměstnanců daný licencí.", texty);
            // The refused import writes no employee.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblZamestnanci WHERE JmenoGalsanix LIKE 'Importovan%'"));

            // An English header does not match the expected structure: the file is refused on
            // load, no row reaches the grid, and radku becomes 0.
            File.WriteAllText(soubor, "\"Position\";\"Name\";\"Rights\"\r\n\"\"\r\n\"1\";\"Jan\";\"User\"\r\n", cp1250);
            texty = Texty(() => Ui.Call(f, "btnImportCSV_EU_Click", Klik), DialogResult.OK, d => { nacti(d); d.Close(); });
            Assert.StartsWith("Struktura souboru neodpovídá očekávané struktuře exportovaného CSV souboru z JA-100-Linku.", texty);
            Assert.Equal(0, radku);
            f.Dispose();
        }

        [Fact]
        public void Oddeleni_VlozitPrejmenovatPoraditSmazat()
        {
            var f = Otevri(new frmNastaveni_SeznamOddeleni());
            // Three inserts, the last with an empty name, which fails validation.
            foreach (string nazev in new[] { "Výroba", "Sklad", "" })
            {
                Ui.Call(f, "btnVlozit_EU_Click", Klik);
                Ui.Get<TextBox>(f, "txtFirmaOddeleni_ED").Text = nazev;
                Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            }
            Assert.Equal("Název oddělení musí být zadán", Chyba(f, "errorProvider_frmNastaveni_SeznamOddeleni", "txtFirmaOddeleni_ED"));
            // Storno discards the failed insert, leaving the two named departments.
            Ui.Call(f, "btnStorno_EV_Click", Klik);
            Assert.Equal(2, Int("SELECT COUNT(*) FROM tblFirmaOddeleni"));

            VyberRadek(f, "dataGridViewSeznamOddeleni_ED", "colFirmaOddeleni", "Sklad");
            Ui.Call(f, "btnUpravit_EU_Click", Klik);
            Ui.Get<TextBox>(f, "txtFirmaOddeleni_ED").Text = "Expedice";
            // Up moves the renamed Sklad before Výroba, so saving writes Poradi 1 for Expedice and
            // 2 for Výroba.
            Ui.Call(f, "btnUp_EV_Click", Klik);
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            Assert.Equal("Expedice", Sql("SELECT FirmaOddeleni FROM tblFirmaOddeleni WHERE Poradi = 1"));
            Assert.Equal("Výroba", Sql("SELECT FirmaOddeleni FROM tblFirmaOddeleni WHERE Poradi = 2"));

            int vyroba = Int("SELECT FirmaOddeleniID FROM tblFirmaOddeleni WHERE FirmaOddeleni = 'Výroba'");
            // Assigning Výroba to an employee makes that department undeletable.
            Sql("UPDATE tblZamestnanci SET FirmaOddeleniID = @p0 WHERE ZamestnanecID = @p1", vyroba, NovyZamestnanec("Oddělený"));
            VyberRadek(f, "dataGridViewSeznamOddeleni_ED", "colFirmaOddeleni", "Výroba");
            Assert.Equal("Oddělení nelze smazat, jelikož je přiřazeno zaměstnancům.", Texty(() => Ui.Call(f, "btnSmazat_EU_Click", Klik), DialogResult.Yes));
            VyberRadek(f, "dataGridViewSeznamOddeleni_ED", "colFirmaOddeleni", "Expedice");
            // Deleting Expedice renumbers Výroba to Poradi 1 and leaves one department.
            Assert.Equal("Opravdu chcete smazat oddělení Expedice?", Texty(() => Ui.Call(f, "btnSmazat_EU_Click", Klik), DialogResult.Yes));
            Assert.Equal("Výroba", Sql("SELECT FirmaOddeleni FROM tblFirmaOddeleni WHERE Poradi = 1"));
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tblFirmaOddeleni"));
            f.Dispose();
        }

        [Fact]
        public void TypyPrichoduOdchodu_VlozitASmazat()
        {
            var f = Otevri(new frmNastaveni_SeznamPrichoduOdchodu());
            Ui.Call(f, "btnVlozit_EU_Click", Klik);
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            // Saving an empty type sets the error on its text box.
            Assert.Equal("Typ příchodu/odchodu musí být zadán", Chyba(f, "errorProvider_frmNastaveni_SeznamPrichoduOdchodu", "txtTypPrichoduOdchodu_ED"));
            Ui.Get<TextBox>(f, "txtTypPrichoduOdchodu_ED").Text = "Lékař";
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            // The new type is stored as a departure: Odchod 1, Prichod 0.
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tblPrichodyOdchodyTypy WHERE TypPrichoduOdchodu = 'Lékař' AND Odchod = 1 AND Prichod = 0"));

            // The count of Příchod types is taken first, to show that the refused delete removed
            // none.
            int prichody = Int("SELECT COUNT(*) FROM tblPrichodyOdchodyTypy WHERE TypPrichoduOdchodu = 'Příchod'");
            // An event using the Příchod type blocks its deletion.
            Sql("INSERT INTO tblPrichodyOdchody (TypPrichoduOdchoduID, DatumCas, Ignorovat) SELECT TypPrichoduOdchoduID, @p0, 0 FROM tblPrichodyOdchodyTypy WHERE TypPrichoduOdchodu = 'Příchod'", DateTime.Today);
            VyberRadek(f, "dataGridViewSeznamPrichoduOdchodu_ED", "colTypPrichoduOdchodu", "Příchod");
            Assert.StartsWith("Typ příchodu/odchodu nelze smazat", Texty(() => Ui.Call(f, "btnSmazatPO_EU_Click", Klik), DialogResult.Yes));
            VyberRadek(f, "dataGridViewSeznamPrichoduOdchodu_ED", "colTypPrichoduOdchodu", "Lékař");
            Assert.Equal("Opravdu chcete smazat typ příchodu/odchodu Lékař?", Texty(() => Ui.Call(f, "btnSmazatPO_EU_Click", Klik), DialogResult.Yes));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblPrichodyOdchodyTypy WHERE TypPrichoduOdchodu = 'Lékař'"));
            Assert.Equal(prichody, Int("SELECT COUNT(*) FROM tblPrichodyOdchodyTypy WHERE TypPrichoduOdchodu = 'Příchod'"));
            f.Dispose();
        }

        [Fact]
        public void TypyAbsenci_VlozitASmazat()
        {
            // The count of Dovolená rows is taken first, to show that the refused delete removed
            // none.
            int dovolene = Int("SELECT COUNT(*) FROM tblAbsenceDruhy WHERE DruhAbsence = 'Dovolená'");
            var f = Otevri(new frmNastaveni_SeznamAbsenci());
            Ui.Call(f, "btnVlozit_EU_Click", Klik);
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            // With nothing typed, the error lands on the abbreviation.
            Assert.Equal("Zkratka absence musí být zadána", Chyba(f, "errorProvider_frmNastaveni_SeznamAbsenci", "txtZkratka_ED"));
            Ui.Get<TextBox>(f, "txtDruhAbsence_ED").Text = "Školení";
            Ui.Get<TextBox>(f, "txtZkratka_ED").Text = "ŠK";
            // The half-day option is stored as TypDilciAbsence 1.
            Ui.Get<RadioButton>(f, "optMoznostPolovinyDne_ED").Checked = true;
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            Assert.Equal(1, Int("SELECT TypDilciAbsence FROM tblAbsenceDruhy WHERE DruhAbsence = 'Školení' AND Zkratka = 'ŠK'"));

            VyberRadek(f, "dataGridViewSeznamAbsenci_ED", "colDruhAbsence", "Dovolená");
            // Dovolená is refused even after Yes, and its count stays.
            Assert.Equal("Tuto absenci nelze smazat.", Texty(() => Ui.Call(f, "btnSmazatPO_EU_Click", Klik), DialogResult.Yes));
            VyberRadek(f, "dataGridViewSeznamAbsenci_ED", "colDruhAbsence", "Školení");
            Assert.Equal("Opravdu chcete smazat absenci Školení?", Texty(() => Ui.Call(f, "btnSmazatPO_EU_Click", Klik), DialogResult.Yes));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblAbsenceDruhy WHERE DruhAbsence = 'Školení'"));
            Assert.Equal(dovolene, Int("SELECT COUNT(*) FROM tblAbsenceDruhy WHERE DruhAbsence = 'Dovolená'"));
            f.Dispose();
        }

        [Fact]
        public void PGVystupy_VlozitASmazat()
        {
            // the seed holds two PG outputs: the grid fills without Mono refusing a third value
            var f = Otevri(new frmNastaveni_SeznamPG());
            var dgv = Ui.Get<DataGridView>(f, "dataGridViewSeznamPG_ED");
            var pg = dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["colParsovanyVyraz"].Value)).ToList();
            Assert.Contains("Odchod", pg);
            Assert.Contains("Příchod", pg);

            Ui.Call(f, "btnVlozitPG_EU_Click", Klik);
            var cmb = Ui.Get<ComboBox>(f, "cmbTypPrichoduOdchodu_EV");
            // The type is picked by the index of its displayed text.
            cmb.SelectedIndex = cmb.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Příchod");
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            // Saving without a name sets the error on txtJmenoPG_ED.
            Assert.Equal("Jméno PG musí být zadáno", Chyba(f, "errorProvider_frmNastaveni_SeznamPG", "txtJmenoPG_ED"));
            Ui.Get<TextBox>(f, "txtJmenoPG_ED").Text = "PG 3 Brána";
            Ui.Call(f, "btnUlozitZmeny_EV_Click", Klik);
            // The new output is stored with TypID 2 and linked to the Příchod type.
            Assert.Equal("Příchod", Sql("SELECT T.TypPrichoduOdchodu FROM tblParsovaneVyrazy P INNER JOIN tblPrichodyOdchodyTypy T ON P.TypPrichoduOdchoduID = T.TypPrichoduOdchoduID WHERE P.TypID = 2 AND P.ParsovanyVyraz = 'PG 3 Brána'"));

            // An event referring to the seeded Příchod output blocks its deletion.
            Sql("INSERT INTO tblPrichodyOdchody (ParsovanyVyrazID, DatumCas, Ignorovat) SELECT ParsovanyVyrazID, @p0, 0 FROM tblParsovaneVyrazy WHERE TypID = 2 AND ParsovanyVyraz = 'Příchod'", DateTime.Today);
            VyberRadek(f, "dataGridViewSeznamPG_ED", "colParsovanyVyraz", "Příchod");
            Assert.Equal("PG výstup nelze smazat, jelikož je použitý v příchodech nebo odchodech.", Texty(() => Ui.Call(f, "btnSmazatPG_EU_Click", Klik), DialogResult.Yes));
            VyberRadek(f, "dataGridViewSeznamPG_ED", "colParsovanyVyraz", "PG 3 Brána");
            // Confirming removes the new output from tblParsovaneVyrazy.
            Assert.Equal("Opravdu chcete smazat PG PG 3 Brána?", Texty(() => Ui.Call(f, "btnSmazatPG_EU_Click", Klik), DialogResult.Yes));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblParsovaneVyrazy WHERE ParsovanyVyraz = 'PG 3 Brána'"));
            f.Dispose();
        }
    }
}
