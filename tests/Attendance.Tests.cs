/*
 * Drives the attendance forms end to end on one test database. Each test seeds employees and
 * arrival or departure events with plain SQL, opens a form modelessly, works its controls or calls
 * its private methods and handlers through Ui.Call, and then checks both the table rows and what
 * the form displays. Message boxes and modal dialogs raised by a call are answered through
 * Ui.Answer, whose optional callback fills the dialog and presses its OK button. The connection
 * string sits in a static field, so the database is built once for the class, while the
 * constructor logs in again before every test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // The attendance agendas of 003_RalnoRia (day, day of all employees, period summary, events list, bulk insert), driven as
    // a user would behind a login (Admin, user 1, who has every right) on one TestDb database.
    public class Attendance
    {
        /// <summary>
        /// Argument list for invoking event handlers through Ui.Call: a null sender and empty
        /// EventArgs. Every simulated click in the class reuses this one array.
        /// </summary>
        static readonly object[] Klik = { null, EventArgs.Empty };
        /// <summary>
        /// xUnit builds a new instance for each test, so this static field keeps one database for
        /// all tests of the class. Rows left by one test stay visible to the next, which is why the
        /// queries filter by the employee or event a test has just created.
        /// </summary>
        static string cs;
        /// <summary>
        /// Event times are built from this day with AddHours, so AddHours(16.5) stands for 16:30
        /// and AddHours(15.5) for 15:30.
        /// </summary>
        static readonly DateTime Den = new DateTime(2025, 3, 12);   // a past Wednesday

        public Attendance()
        {
            if (cs == null) cs = TestDb.Create("Attendance");
            // Runs before every test, so each one starts logged in as user 1, the user the helpers
            // below grant rights to.
            Login.As(cs, 1);
        }

        static object Sql(string sql, params object[] p) => TestDb.Sql(cs, sql, p);

        static int Int(string sql, params object[] p) => Convert.ToInt32(Sql(sql, p));

        /// <summary>
        /// Joins the texts collected by Ui.Answer with '|', so a test can compare every message box
        /// the action raised as one string. An empty result means no message box appeared. The
        /// default answer is OK.
        /// </summary>
        static string Texty(Action akce, DialogResult odpoved = DialogResult.OK, Action<Form> dialog = null)
            => string.Join("|", Ui.Answer(akce, odpoved, dialog));

        // an employee with an 8-hour day whom the logged user may edit
        static int Zamestnanec(string prijmeni)
        {
            // The row gets an 8-hour daily workload and fixed working hours. Prijmeni is bound
            // once as @p0 and reused for JmenoGalsanix, and SELECT @@IDENTITY returns the new key.
            int id = Int("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix, SkrytDochazku, DenniUvazek, PracovniDobaOd, PracovniDobaDo) " +
                         "VALUES ('Jan', @p0, @p0, 0, 8, '07:00', '15:30'); SELECT @@IDENTITY", prijmeni);
            // Grants user 1, the logged user, Opravneni 2 on the new employee.
            Sql("INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES (@p0, 1, 2)", id);
            // Called only after the INSERT, so whatever it reads already includes the new grant.
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();
            return id;
        }

        /// <summary>
        /// Inserts one event that is not ignored and has ZdrojID 1. The tests pass 1 for the
        /// arrival and 2 for the departure of a day. Source 1 keeps these rows apart from the
        /// manual insert, which a test finds by ZdrojID 3.
        /// </summary>
        static int Udalost(int zam, DateTime kdy, int typ)
            => Int("INSERT INTO tblPrichodyOdchody (ZamestnanecID, TypPrichoduOdchoduID, DatumCas, ZdrojID, Ignorovat) VALUES (@p0, @p1, @p2, 1, 0); SELECT @@IDENTITY", zam, typ, kdy);

        static T Otevri<T>(T f) where T : Form
        {
            // Show is modeless, so control returns to the test at once. Ui.Pump then lets the
            // form's load work run before any control is read.
            f.Show();
            Ui.Pump(200);
            return f;
        }

        static frmDochazkaDenni DenniDochazka(int zam, DateTime den)
        {
            // The assignment sits inside the call, so the global field already holds the form
            // while Show and its load work run.
            var f = Otevri(G.pubfrmDochazkaDenni = new frmDochazkaDenni());
            f.NastavDatumAZamestnance(den, zam);
            // Day and employee are applied after loading, then pumped again so the events grid and
            // the worked time reflect them.
            Ui.Pump(100);
            return f;
        }

        static DataGridView Grid(Form f, string nazev) => Ui.Get<DataGridView>(f, nazev);

        /// <summary>
        /// Sets CurrentCell to the first visible cell of the first matching row. DataGridView
        /// refuses an invisible cell as current, and First throws when no row matches, so the row
        /// must be on display.
        /// </summary>
        static void VyberRadek(DataGridView dgv, Func<DataGridViewRow, bool> ktery)
            => dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(ktery).Cells.Cast<DataGridViewCell>().First(c => c.Visible);

        // the event dialog: fill time, type and note, press OK
        static Action<Form> VyplnUdalost(string cas, string typ, string poznamka = null) => d =>
        {
            Ui.Get<TextBox>(d, "txtCas").Text = cas;
            var cmb = Ui.Get<ComboBox>(d, "cmbTypPrichoduOdchodu");
            // A null typ leaves the combo's current selection untouched, which is how the edit
            // test changes only the time. Otherwise the item is matched by its displayed text.
            if (typ != null) cmb.SelectedItem = cmb.Items.Cast<object>().First(i => i.ToString() == typ);
            if (poznamka != null) Ui.Get<TextBox>(d, "txtPoznamka").Text = poznamka;
            Ui.Call(d, "btnOk_Click", Klik);
            // When validation keeps the dialog open after OK, it is closed here so the modal call
            // returns and the test can go on.
            if (d.Visible) d.Close();
        };

        [Fact]
        public void Den_UdalostiAOdpracovanyCas()
        {
            int zam = Zamestnanec("Denní");
            Udalost(zam, Den.AddHours(8), 1);
            Udalost(zam, Den.AddHours(16.5), 2);
            var f = DenniDochazka(zam, Den);
            Assert.Equal(2, Grid(f, "dataGridViewUdalosti").Rows.Count);
            // An arrival at 8:00 and a departure at 16:30 give 8 h 30 min worked. This form shows
            // the time with a leading zero.
            Assert.Equal("08:30", Ui.Get<TextBox>(f, "txtOdpracovano").Text);
            f.Dispose();
        }

        [Fact]
        public void Udalost_VlozitOpravitIgnorovatSmazat()
        {
            int zam = Zamestnanec("Ruční");
            Udalost(zam, Den.AddHours(8), 1);
            var f = DenniDochazka(zam, Den);
            var dgv = Grid(f, "dataGridViewUdalosti");

            string chyba = null;
            Ui.Answer(() => Ui.Call(f, "VlozUdalost"), DialogResult.Cancel, d =>
            {
                // OK with an empty time must leave the dialog open. The error on txtCas is read
                // before the dialog is closed, and Cancel answers any message box.
                Ui.Call(d, "btnOk_Click", Klik);
                chyba = Ui.Get<ErrorProvider>(d, "errorProvider_frmDochazkaDenni_EditaceUdalosti").GetError(Ui.Get<Control>(d, "txtCas"));
                d.Close();
            });
            Assert.Equal("Čas příchodu nebo odchodu musí být zadán", chyba);
            // Still only the helper's arrival: the refused dialog inserted nothing.
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tblPrichodyOdchody WHERE ZamestnanecID = @p0", zam));

            // A manual departure at 16:00 against the 8:00 arrival makes 08:00 worked, checked
            // below.
            Ui.Answer(() => Ui.Call(f, "VlozUdalost"), DialogResult.OK, VyplnUdalost("16:00", "Odchod - ukončení práce", "ručně"));
            // The manual row is found by ZdrojID 3, while the helper's rows carry 1.
            int nova = Int("SELECT UdalostID FROM tblPrichodyOdchody WHERE ZamestnanecID = @p0 AND ZdrojID = 3", zam);
            Assert.Equal(Den.AddHours(16), Convert.ToDateTime(Sql("SELECT DatumCas FROM tblPrichodyOdchody WHERE UdalostID = @p0", nova)));
            Assert.Equal("08:00", Ui.Get<TextBox>(f, "txtOdpracovano").Text);

            VyberRadek(dgv, r => Convert.ToInt32(r.Cells["colUdalostID"].Value) == nova);
            // Editing keeps the type (null) and moves the time to 17:00, so the worked time grows
            // from 08:00 to 09:00.
            Ui.Answer(() => Ui.Call(f, "EditujUdalost"), DialogResult.OK, VyplnUdalost("17:00", null));
            Assert.Equal(Den.AddHours(17), Convert.ToDateTime(Sql("SELECT DatumCas FROM tblPrichodyOdchody WHERE UdalostID = @p0", nova)));
            // The previous time, 16:00, is kept in tblPrichodyOdchodyZmeny under the same
            // UdalostID.
            Assert.Equal(Den.AddHours(16), Convert.ToDateTime(Sql("SELECT DatumCas FROM tblPrichodyOdchodyZmeny WHERE UdalostID = @p0", nova)));
            Assert.Equal("09:00", Ui.Get<TextBox>(f, "txtOdpracovano").Text);

            VyberRadek(dgv, r => Convert.ToInt32(r.Cells["colUdalostID"].Value) == nova);
            // Ignoring the selected event sets its flag in the table and drops it from the grid,
            // leaving only the arrival.
            Ui.Call(f, "contextMenuStrip_frmDochazkaDenni_Ignorovat_Click", Klik);
            Assert.True(Convert.ToBoolean(Sql("SELECT Ignorovat FROM tblPrichodyOdchody WHERE UdalostID = @p0", nova)));
            Assert.Equal(1, dgv.Rows.Count);

            // Hidden events must be shown again before the ignored row can be selected, because
            // VyberRadek would otherwise find no row.
            Ui.Get<CheckBox>(f, "chkZobrazISkryteUdalosti").Checked = true;
            VyberRadek(dgv, r => Convert.ToInt32(r.Cells["colUdalostID"].Value) == nova);
            // The delete asks for confirmation with the item's text. Answering Yes removes the row
            // from the table.
            Assert.StartsWith("Opravdu chcete odstranit položku:", Texty(() => Ui.Call(f, "SmazAktualniUdalost"), DialogResult.Yes));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblPrichodyOdchody WHERE UdalostID = @p0", nova));
            f.Dispose();
        }

        [Fact]
        public void PoznamkaDne()
        {
            int zam = Zamestnanec("Poznámka");
            var f = DenniDochazka(zam, Den);
            string chyba = null;
            // Builds a dialog callback that types the note, presses OK and records the error on
            // txtPoznamka, then closes a dialog that validation left open.
            Action<Form> poznamka(string text) => d =>
            {
                Ui.Get<TextBox>(d, "txtPoznamka").Text = text;
                Ui.Call(d, "btnOK_Click", Klik);
                chyba = Ui.Get<ErrorProvider>(d, "errorProvider1").GetError(Ui.Get<Control>(d, "txtPoznamka"));
                if (d.Visible) d.Close();
            };
            // A note made only of spaces counts as missing: the error is set and no row is
            // written.
            Ui.Answer(() => Ui.Call(f, "VlozitPoznamku"), DialogResult.OK, poznamka("  "));
            Assert.Equal("Není zadána poznámka", chyba);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblDochazkaPoznamky WHERE ZamestnanecID = @p0", zam));

            // A valid note is stored for that employee and day, and the open daily form shows it
            // in its note box.
            Ui.Answer(() => Ui.Call(f, "VlozitPoznamku"), DialogResult.OK, poznamka("Lékař"));
            Assert.Equal("Lékař", Sql("SELECT Poznamka FROM tblDochazkaPoznamky WHERE ZamestnanecID = @p0 AND Datum = @p1", zam, Den));
            Assert.Equal("Lékař", Ui.Get<TextBox>(f, "txtPoznamkaDen").Text);
            f.Dispose();
        }

        [Fact]
        public void DenVsichniZamestnanci()
        {
            int a = Zamestnanec("Alfa"), b = Zamestnanec("Beta");
            Udalost(a, Den.AddHours(7), 1);
            Udalost(a, Den.AddHours(15.5), 2);
            Udalost(b, Den.AddHours(9), 1);
            var f = Otevri(G.pubfrmDochazkaDenniVsichniZamestnanci = new frmDochazkaDenniVsichniZamestnanci());
            // Selecting the day in the calendar loads the grid for all employees.
            Ui.Get<MonthCalendar>(f, "monthCalendar_VyberDne").SelectionStart = Den;
            Ui.Pump(100);
            var radky = Grid(f, "dataGridView_Zamestnanci").Rows.Cast<DataGridViewRow>().ToList();
            var ra = radky.Single(r => Convert.ToInt32(r.Cells["colZamestnanecID"].Value) == a);
            var rb = radky.Single(r => Convert.ToInt32(r.Cells["colZamestnanecID"].Value) == b);
            // Employee a worked 7:00 to 15:30, which is 8:30, against a fund of 8:00 from
            // DenniUvazek 8. This grid writes hours without a leading zero.
            Assert.Equal("8:30", ra.Cells["colOdpracovano"].Value);
            Assert.Equal("8:00", ra.Cells["colFond"].Value);
            Assert.Equal(Den.AddHours(15.5), ra.Cells["colOdchod"].Value);
            // Employee b has only an arrival, so no pair is formed and the worked time stays 0:00.
            Assert.Equal(Den.AddHours(9), rb.Cells["colPrichod"].Value);
            Assert.Equal("0:00", rb.Cells["colOdpracovano"].Value);
            f.Dispose();
        }

        [Fact]
        public void Souhrn_SouctyAZmenaObdobi()
        {
            int zam = Zamestnanec("Souhrn");
            Udalost(zam, new DateTime(2025, 3, 3, 8, 0, 0), 1);
            Udalost(zam, new DateTime(2025, 3, 3, 16, 30, 0), 2);
            Udalost(zam, new DateTime(2025, 3, 4, 8, 0, 0), 1);
            Udalost(zam, new DateTime(2025, 3, 4, 16, 0, 0), 2);
            var f = Otevri(G.pubfrmDochazkaSouhrn = new frmDochazkaSouhrn());
            Ui.Get<TextBox>(f, "txtDatumOd").Text = "01.03.2025";
            Ui.Get<TextBox>(f, "txtDatumDo").Text = "31.03.2025";
            // Setting Text does not raise Validated, so the handler is called directly to apply
            // the typed period.
            Ui.Call(f, "txtDatumOd_Validated", Klik);
            var strom = Ui.Get<TreeView>(f, "treeView_Zamestnanci");
            // Employees are second-level tree nodes tagged with their ID. Selecting one fills the
            // summary for the period.
            strom.SelectedNode = strom.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => Convert.ToInt32(n.Tag) == zam);

            // One grid row per day of the 31-day month.
            Assert.Equal(31, Grid(f, "dataGridView_SouhrnMesic").Rows.Count);
            // 8:30 on the first day plus 8:00 on the second makes 16:30 in total.
            Assert.Equal("16:30 hod.", Ui.Get<TextBox>(f, "txtCelkemOdpracovanoObdobi").Text);
            Assert.Equal("21", Ui.Get<TextBox>(f, "txtObdobiPracovniDny").Text);
            // 21 working days at the 8-hour workload give 168:00, and 16:30 minus 168:00 gives
            // -151:30.
            Assert.Equal("168:00", Ui.Get<TextBox>(f, "txtObdobiPocetHodin").Text);
            Assert.Equal("-151:30 hod.", Ui.Get<TextBox>(f, "txtObdobiRozdil").Text);
            Assert.Equal("Březen", Ui.Get<TextBox>(f, "txtObdobiMesic").Text);

            // Stepping the period back moves it to the previous month. That month has 28 days and
            // no events, so the total is 0:00.
            Ui.Call(f, "NumericUpDown_Obdobi_Click", Klik);
            Assert.Equal("01.02.2025", Ui.Get<TextBox>(f, "txtDatumOd").Text);
            Assert.Equal(28, Grid(f, "dataGridView_SouhrnMesic").Rows.Count);
            Assert.Equal("0:00 hod.", Ui.Get<TextBox>(f, "txtCelkemOdpracovanoObdobi").Text);
            f.Dispose();
        }

        [Fact]
        public void SeznamUdalosti_HromadnaZmenaDvouUdalosti()
        {
            int zam = Zamestnanec("Seznam");
            // These events are stamped today rather than on Den. The list's rows are counted
            // without the test setting any period.
            int u1 = Udalost(zam, DateTime.Today.AddHours(8), 1), u2 = Udalost(zam, DateTime.Today.AddHours(12), 2);
            var f = Otevri(G.pubfrmSeznamPrichoduOdchodu = new frmSeznamPrichoduOdchodu());
            var strom = Ui.Get<TreeView>(f, "treeView_Zamestnanci");
            strom.SelectedNode = strom.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => Convert.ToInt32(n.Tag) == zam);
            var dgv = f.dataGridViewUdalosti;
            Assert.Equal(2, dgv.Rows.Count);
            // Both rows are selected, so the bulk change applies to each of them.
            foreach (DataGridViewRow r in dgv.Rows) r.Selected = true;

            Ui.Answer(() => Ui.Call(f, "btnHromadnaZmena_Click", Klik), DialogResult.OK, d =>
            {
                // Only the note section is ticked, so the other fields of the events are expected
                // to stay as they are.
                Ui.Get<CheckBox>(d, "chkZmenaPoznamky").Checked = true;
                Ui.Get<TextBox>(d, "txtPoznamka").Text = "opraveno";
                Ui.Call(d, "btnOK_Click", Klik);
            });
            Assert.Equal("opraveno", Sql("SELECT Poznamka FROM tblPrichodyOdchody WHERE UdalostID = @p0", u1));
            Assert.Equal("opraveno", Sql("SELECT Poznamka FROM tblPrichodyOdchody WHERE UdalostID = @p0", u2));
            // After the bulk change the event's source reads 2, no longer the helper's 1.
            Assert.Equal(2, Int("SELECT ZdrojID FROM tblPrichodyOdchody WHERE UdalostID = @p0", u1));
            // The open grid shows the new note without the form being reopened.
            Assert.Equal("opraveno", dgv.Rows[0].Cells["colPoznamka"].Value);
            f.Dispose();
        }

        [Fact]
        public void HromadneVlozeni_DvaZamestnanciTriDny_AOdstraneniZLogu()
        {
            int a = Zamestnanec("Hromadný"), b = Zamestnanec("Hromadná");
            // The period is set in the object initializer, before Show runs.
            var f = Otevri(new frmHromadneVlozeniZaznamu { datZobrazovaneObdobiOd = new DateTime(2025, 3, 10), datZobrazovaneObdobiDo = new DateTime(2025, 3, 12) });
            foreach (DataGridViewRow r in Grid(f, "dataGridView_Zamestnanci").Rows)
                if (new[] { a, b }.Contains(Convert.ToInt32(r.Cells["colZamestnanecID"].Value))) r.Cells["colVyber"].Value = 1;
            var cmb = Ui.Get<ComboBox>(f, "cmbTypPrichoduOdchodu1");

            Ui.Call(f, "btnVlozitHromadneUdalost_Click", Klik);
            // Without a time the insert is refused, with the error on txtCas1.
            Assert.Equal("Čas příchodu nebo odchodu musí být zadán", Ui.Get<ErrorProvider>(f, "errorProvider_frmHromadneVlozeniZaznamu").GetError(Ui.Get<Control>(f, "txtCas1")));

            Ui.Get<TextBox>(f, "txtCas1").Text = "7:00";
            cmb.SelectedItem = cmb.Items.Cast<object>().First(i => i.ToString() == "Příchod");
            // 2 employees times 3 days, both ends of the period included, give 6 records.
            Assert.Contains("Celkový počet vložených záznamů: 6", Texty(() => Ui.Call(f, "btnVlozitHromadneUdalost_Click", Klik)));
            // Since the database is shared, the highest batch ID is taken as the batch that was
            // just inserted.
            int davka = Int("SELECT MAX(HromadneVlozeniID) FROM tblHromadneVlozeniDat");
            Assert.Equal(6, Int("SELECT COUNT(*) FROM tblPrichodyOdchody WHERE HromadneVlozeniID = @p0 AND ZamestnanecID IN (@p1, @p2)", davka, a, b));
            f.Dispose();

            var log = Otevri(new frmHromadneVlozeneZaznamy());
            VyberRadek(Grid(log, "dataGridView_Log"), r => r.Index == 0);
            // Row 0 of the log is expected to be this batch. Confirming the delete removes all 6
            // of its records.
            Assert.StartsWith("Opravdu chcete smazat všech 6", Texty(() => Ui.Call(log, "contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy_Click", Klik), DialogResult.Yes));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblPrichodyOdchody WHERE HromadneVlozeniID = @p0", davka));
            log.Dispose();
        }

        [Fact]
        public void HromadneVlozeni_DatumOdPoDatumuDo_NicNevlozi()
        {
            int a = Zamestnanec("Obrácený");
            int pred = Int("SELECT COUNT(*) FROM tblPrichodyOdchody");
            var f = Otevri(new frmHromadneVlozeniZaznamu { datZobrazovaneObdobiOd = new DateTime(2025, 3, 12), datZobrazovaneObdobiDo = new DateTime(2025, 3, 10) });
            foreach (DataGridViewRow r in Grid(f, "dataGridView_Zamestnanci").Rows)
                if (Convert.ToInt32(r.Cells["colZamestnanecID"].Value) == a) r.Cells["colVyber"].Value = 1;
            Ui.Get<TextBox>(f, "txtCas1").Text = "7:00";
            var cmb = Ui.Get<ComboBox>(f, "cmbTypPrichoduOdchodu1");
            cmb.SelectedItem = cmb.Items.Cast<object>().First(i => i.ToString() == "Příchod");
            // A start after the end leaves no day to fill: the message reports 0 and the overall
            // count of events is unchanged.
            Assert.Contains("Celkový počet vložených záznamů: 0", Texty(() => Ui.Call(f, "btnVlozitHromadneUdalost_Click", Klik)));
            Assert.Equal(pred, Int("SELECT COUNT(*) FROM tblPrichodyOdchody"));
            f.Dispose();
        }
    }
}
