/*
 * Drives the absence forms through their own event handlers on a shared test database, then checks
 * both the stored rows and what the forms show. Each test creates its own employee with raw SQL
 * and opens the agenda with Agenda. It answers each modal dialog that a handler opens through
 * Ui.Answer, filling it with Vypln or an inline action. The database is created once and reused by
 * every test, so queries filter by the test's own employee or absence IDs. All dates are offsets
 * from Po, so they stay in February of the current year.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // The absence agendas of 003_RalnoRia (one employee's absences, one absence, the month calendar, bulk insert), driven as
    // a user would behind a login (Admin, user 1, who has every right) on one TestDb database.
    public class Absence
    {
        /// <summary>
        /// The sender and event args passed to every handler called through Ui.Call: a null sender
        /// and empty args, as a plain click would give.
        /// </summary>
        static readonly object[] Klik = { null, EventArgs.Empty };
        /// <summary>
        /// Static, so it outlives the per-test instances that xUnit creates; only the first
        /// constructor builds the database.
        /// </summary>
        static string cs;
        // the first Monday of February of this year: the agenda's default period is the current year, February has no holidays
        static readonly DateTime Po = Enumerable.Range(1, 7).Select(d => new DateTime(DateTime.Today.Year, 2, d)).First(d => d.DayOfWeek == DayOfWeek.Monday);

        /// <summary>
        /// Runs before every test and logs in as user 1, whatever user an earlier test left logged
        /// in.
        /// </summary>
        public Absence()
        {
            if (cs == null) cs = TestDb.Create("Absence");
            Login.As(cs, 1);
        }

        static object Sql(string sql, params object[] p) => TestDb.Sql(cs, sql, p);

        static int Int(string sql, params object[] p) => Convert.ToInt32(Sql(sql, p));

        // an employee with an 8-hour day and 160 h of vacation; the user gets the given right on him
        static int Zamestnanec(string prijmeni, int uzivatel = 1, int opravneni = 2)
        {
            // The 8-hour day, the 160 h entitlement and the 3 sick days are the values the balance
            // assertions of Agenda_PulDneAHodinyAZustatky expect.
            int id = Int("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix, SkrytDochazku, DenniUvazek, DovolenaRocniNarok, DovolenaStara, DovolenaDodatkova, DovolenaKraceni, SickDays) " +
                         "VALUES ('Jan', @p0, @p0, 0, 8, 160, 0, 0, 0, 3); SELECT @@IDENTITY", prijmeni);
            Sql("INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES (@p0, @p1, @p2)", id, uzivatel, opravneni);
            // Called after the rights row is written, so it runs on data that already includes the
            // new right.
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();
            return id;
        }

        /// <summary>
        /// Bypasses the dialog and stores whole days with an empty note. The kind is looked up by
        /// its Zkratka; MIN without GROUP BY always yields one row, which is NULL when no kind
        /// matches.
        /// </summary>
        static int Vloz(int zam, string druh, DateTime od, DateTime doo, bool neschvaleno)
            => Int("INSERT INTO tblAbsence (ZamestnanecID, VytvorilUzivatelID, DruhAbsenceID, DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, VcetneDnuVolna, Poznamka, Neschvaleno) " +
                   "SELECT @p0, 1, MIN(DruhAbsenceID), @p2, @p3, 0, 0, 0, '', @p4 FROM tblAbsenceDruhy WHERE Zkratka = @p1; SELECT @@IDENTITY", zam, druh, od, doo, neschvaleno);

        /// <summary>
        /// The form goes into the global slot before it is shown. Pumping lets it finish loading
        /// before NastavZamestnance picks the employee, and again afterwards so the grid fills.
        /// </summary>
        static frmAbsence Agenda(int zam)
        {
            var f = G.pubfrmAbsence = new frmAbsence();
            f.Show();
            Ui.Pump(200);
            f.NastavZamestnance(zam);
            Ui.Pump(100);
            return f;
        }

        static DataGridView Grid(Form f) => Ui.Get<DataGridView>(f, "dataGridViewAbsence");
        static string Text(Form f, string nazev) => Ui.Get<Control>(f, nazev).Text;

        // the absence dialog as a user fills it: kind, dates picked in the calendars, a half first day, last-day hours, then OK
        static Action<Form> Vypln(string druh, DateTime? od, DateTime? doo, bool pulPrvniDen = false, string hodinyPosledniDen = null, Action<Form> pak = null, bool ok = true) => d =>
        {
            // A null argument leaves that field as the dialog set it, which lets an edit change
            // only the end date.
            var cmb = Ui.Get<ComboBox>(d, "cmbDruhAbsence_ED");
            if (druh != null) cmb.SelectedItem = cmb.Items.Cast<object>().First(i => i.ToString() == druh);
            // Setting Value does not run the close-up handler, so it is called here as closing the
            // calendar would.
            if (od != null) { Ui.Get<DateTimePicker>(d, "dtpAbsenceOd_ED").Value = od.Value; Ui.Call(d, "dtpDatumOd_ED_CloseUp", Klik); }
            if (doo != null) { Ui.Get<DateTimePicker>(d, "dtpAbsenceDo_ED").Value = doo.Value; Ui.Call(d, "dtpDatumDo_ED_CloseUp", Klik); }
            if (pulPrvniDen) Ui.Get<CheckBox>(d, "chkPrvniDenPolovinaDne_ED").Checked = true;
            // Setting the text in code moves no focus, so the Validated handler is called by hand.
            if (hodinyPosledniDen != null) { Ui.Get<TextBox>(d, "txtPosledniDenNepritomnostHod_ED").Text = hodinyPosledniDen; Ui.Call(d, "txtPosledniDenNepritomnostHod_Validated", Klik); }
            // Runs before OK, so it can change more fields or read the dialog's state while it is
            // still open.
            pak?.Invoke(d);
            if (ok) Ui.Call(d, "btnOK_Click", Klik);
            // OK can leave the dialog open, for example when validation fails; closing it lets
            // Ui.Answer return.
            if (d.Visible) d.Close();
        };

        [Fact]
        public void Agenda_PulDneAHodinyAZustatky()
        {
            int zam = Zamestnanec("Zůstatek");
            var f = Agenda(zam);
            // Monday to Wednesday with a half first day: 2.5 days, 2.5 × 8 = 20 h.
            Ui.Answer(() => Ui.Call(f, "btnVlozitAbsenci_Click", Klik), DialogResult.OK, Vypln("Mateřská dovolená", Po, Po.AddDays(2), pulPrvniDen: true));
            // Thursday and Friday with 4 h on the last day: 2 days, 8 + 4 = 12 h.
            Ui.Answer(() => Ui.Call(f, "btnVlozitAbsenci_Click", Klik), DialogResult.OK, Vypln("Dovolená", Po.AddDays(3), Po.AddDays(4), hodinyPosledniDen: "4"));

            Assert.True((bool)Sql("SELECT PrvniDenPolovinaDne FROM tblAbsence WHERE ZamestnanecID = @p0 AND DatumOd = @p1", zam, Po));
            Assert.Equal(4.0, Convert.ToDouble(Sql("SELECT PosledniDenAbsenceHod FROM tblAbsence WHERE ZamestnanecID = @p0 AND DatumOd = @p1", zam, Po.AddDays(3))));
            var rows = Grid(f).Rows.Cast<DataGridViewRow>().ToList();
            // Rows are checked in the order the two absences were entered.
            Assert.Equal(new[] { "1/2 dne", "" }, rows.Select(r => (string)r.Cells["colPrvniDen"].Value));
            Assert.Equal(new[] { "2,5 d.", "2 d." }, rows.Select(r => (string)r.Cells["colDny"].Value));
            Assert.Equal(new[] { "20 h.", "12 h." }, rows.Select(r => (string)r.Cells["colHodiny"].Value));
            // vacation: 160 h entitlement, Thursday 8 h + Friday 4 h used on 2 days
            Assert.Equal(new[] { "160", "12", "2", "3", "0" }, new[] { "txtDovolenaNarok", "txtDovolenaVycerpanoHod", "txtDovolenaVycerpanoDnu", "txtSickDaysNarok", "txtSickDaysVycerpano" }.Select(n => Text(f, n)));
            // Closes the agenda so the next test starts from a fresh form.
            f.Dispose();
        }

        [Fact]
        public void Agenda_UpravitSchvalitASmazat()
        {
            int zam = Zamestnanec("Úprava");
            // Monday and Tuesday, entered as unapproved.
            int id = Vloz(zam, "N", Po, Po.AddDays(1), true);
            var f = Agenda(zam);
            Assert.Equal(1, Grid(f).Rows.Count);
            Assert.Equal("Počet absencí ke schválení: 1", Text(f, "lblNeschvaleneAbsence"));

            // edit: end one day later, a note, untick "unapproved" → approved by the logged user
            Ui.Answer(() => Ui.Call(f, "btnUpravitAbsenci_Click", Klik), DialogResult.OK, Vypln(null, null, Po.AddDays(2), pak: d =>
            {
                Ui.Get<TextBox>(d, "txtPoznamka_ED").Text = "lékař";
                Ui.Get<CheckBox>(d, "chkNeschvalenaAbsence_ED").Checked = false;
            }));
            Assert.Equal(Po.AddDays(2), Convert.ToDateTime(Sql("SELECT DatumDo FROM tblAbsence WHERE AbsenceID = @p0", id)));
            Assert.Equal("lékař", Sql("SELECT Poznamka FROM tblAbsence WHERE AbsenceID = @p0", id));
            Assert.Equal(1, Int("SELECT SchvalilUzivatelID FROM tblAbsence WHERE AbsenceID = @p0 AND Neschvaleno = 0", id));
            // After the end moves to Wednesday, Monday to Wednesday gives 3 days.
            Assert.Equal("3 d.", Grid(f).Rows[0].Cells["colDny"].Value);
            // Once no absence waits for approval, the label is hidden, not set to zero.
            Assert.False(Ui.Get<Control>(f, "lblNeschvaleneAbsence").Visible);

            // Ui.Answer answers the confirmation with Yes and returns the texts it saw; Single
            // requires exactly one message box.
            var texty = Ui.Answer(() => Ui.Call(f, "btnSmazatAbsenci_Click", Klik), DialogResult.Yes);
            Assert.StartsWith("Opravdu chcete odstranit absenci?", texty.Single());
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblAbsence WHERE AbsenceID = @p0", id));
            Assert.Equal(0, Grid(f).Rows.Count);
            f.Dispose();
        }

        [Fact]
        public void Kalendar_ZobraziASchvaliNeschvalenou()
        {
            // a user with right 13 but only a view right on the employee may enter an absence only as unapproved
            int vedouci = Login.AddUser(cs, "vedouci", "heslo");
            // The manager's view-only right on the new employee.
            int zam = Zamestnanec("Kalendář", vedouci, 1);
            // Gives user 1 a right on the same employee, needed for the approval later in this
            // test.
            Sql("INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES (@p0, 1, 2)", zam);
            Login.As(cs, vedouci);
            var f = Agenda(zam);
            // Set inside the dialog, because the checkbox can only be read while the dialog is
            // open.
            bool zamceno = false;
            Ui.Answer(() => Ui.Call(f, "btnVlozitAbsenci_Click", Klik), DialogResult.OK, Vypln("Nemoc", Po.AddDays(1), Po.AddDays(1),
                pak: d => zamceno = Ui.Get<CheckBox>(d, "chkNeschvalenaAbsence_ED").Checked && !Ui.Get<CheckBox>(d, "chkNeschvalenaAbsence_ED").Enabled));
            f.Dispose();
            Assert.True(zamceno);
            // The row must be stored with Neschvaleno = 1, as the locked checkbox required.
            int id = Int("SELECT AbsenceID FROM tblAbsence WHERE ZamestnanecID = @p0 AND Neschvaleno = 1", zam);

            // Switches back to the administrator, who approves in the calendar.
            Login.As(cs, 1);
            var k = G.pubfrmAbsenceSouhrn = new frmAbsenceSouhrn();
            k.Show();
            Ui.Pump(200);
            // Captures the calendar shown now, so it can be checked after the month changes.
            var predchozi = Ui.Get<TableLayoutPanel>(k, "tableLayoutPanelMain").Controls.OfType<TableLayoutPanel>().Last();
            Ui.Get<ComboBox>(k, "cmbRok").Text = Po.Year.ToString();
            var mesic = Ui.Get<ComboBox>(k, "cmbMesic");
            // Months are picked by intMesicID rather than by their display text.
            mesic.SelectedItem = mesic.Items.Cast<object>().First(i => ((ClassLstOverride.lstMesic)i).intMesicID == 2);
            Ui.Pump(100);
            Assert.True(predchozi.IsDisposed);      // the calendar it replaced is released, not only removed
            Assert.Equal("Počet absencí ke schválení: 1", Text(k, "lblNeschvaleneAbsence"));
            // Each day of the calendar is its own grid; the absence lasts one day, so exactly one
            // grid holds its ID in the first cell.
            var den = Ui.Get<TableLayoutPanel>(k, "tableLayoutPanelMain").Controls.OfType<TableLayoutPanel>().Last().Controls.OfType<DataGridView>()
                .Single(g => g.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToInt32(r.Cells[0].Value) == id));
            Assert.Equal("N", den.Rows[0].Cells[2].Value);

            // The context-menu handler is called directly, with that day's grid as sender and its
            // first cell.
            var texty = Ui.Answer(() => Ui.Call(k, "DataGridView_ContentMenuSchvalitAbsenci", den, new DataGridViewCellEventArgs(0, 0)), DialogResult.Yes);
            Assert.StartsWith("Opravdu chcete schválit absenci?", texty.Single());
            Assert.Equal(1, Int("SELECT SchvalilUzivatelID FROM tblAbsence WHERE AbsenceID = @p0 AND Neschvaleno = 0", id));
            Assert.False(Ui.Get<Control>(k, "lblNeschvaleneAbsence").Visible);
            k.Dispose();
        }

        [Fact]
        public void HromadneVlozeni_DvaZamestnanci()
        {
            int a = Zamestnanec("Hromadný A");
            int b = Zamestnanec("Hromadný B");
            var f = Agenda(a);
            var texty = Ui.Answer(() => Ui.Call(f, "btnHromadneVlozeni_Click", Klik), DialogResult.OK, d =>
            {
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(d, "dataGridView_Zamestnanci").Rows)
                    if (r.Cells["colZamestnanecID"].Value is int id && (id == a || id == b)) r.Cells["colVyber"].Value = "1";
                var cmb = Ui.Get<ComboBox>(d, "cmbDruhAbsence");
                cmb.SelectedItem = cmb.Items.Cast<object>().First(i => i.ToString() == "Placené volno");
                // Dates are typed as dd.MM.yyyy text, not picked in a calendar.
                Ui.Get<TextBox>(d, "txtAbsenceOd_ED").Text = $"{Po.AddDays(7):dd.MM.yyyy}";
                Ui.Get<TextBox>(d, "txtAbsenceDo_ED").Text = $"{Po.AddDays(8):dd.MM.yyyy}";
                // clicked after this answer returns, so that the count message gets answered too
                d.BeginInvoke((Action)(() => { Ui.Call(d, "btnVlozitHromadneAbsence_Click", Klik); d.Close(); }));
            });
            // The confirmation reports one record per selected employee.
            Assert.Contains("Celkový počet vložených záznamů: 2", texty.Single());
            Assert.Equal(2, Int("SELECT COUNT(*) FROM tblAbsence WHERE ZamestnanecID IN (@p0, @p1) AND DatumOd = @p2 AND DatumDo = @p3", a, b, Po.AddDays(7), Po.AddDays(8)));
            // The agenda still shows employee a; Monday and Tuesday of the next week give 2 days.
            Assert.Equal("2 d.", Grid(f).Rows[0].Cells["colDny"].Value);
            f.Dispose();
        }

        [Fact]
        public void Editace_OdPoDoAPrazdnyDruhOdmitnuty()
        {
            int zam = Zamestnanec("Chyba");
            var f = Agenda(zam);
            string druh = null, datum = null;
            // ok is false so Vypln does not press OK again. The start date is three days after the
            // end, and no kind is chosen.
            Ui.Answer(() => Ui.Call(f, "btnVlozitAbsenci_Click", Klik), DialogResult.Cancel, Vypln(null, Po.AddDays(3), Po, pak: d =>
            {
                // Pressed inside the action so the error texts can be read while the dialog is
                // open.
                Ui.Call(d, "btnOK_Click", Klik);
                var chyby = Ui.Get<ErrorProvider>(d, "errorProvider_frmAbsence_Editace");
                druh = chyby.GetError(Ui.Get<Control>(d, "cmbDruhAbsence_ED"));
                datum = chyby.GetError(Ui.Get<Control>(d, "dtpAbsenceDo_ED"));
                // Storno closes the dialog, and Vypln then finds it hidden.
                Ui.Call(d, "btnStorno_Click", Klik);
            }, ok: false));
            Assert.Equal("Není zadán druh absence", druh);
            Assert.Equal("Datum počátku absence následuje po datu konce absence", datum);
            // Both errors block saving, so the employee has no absence at all.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tblAbsence WHERE ZamestnanecID = @p0", zam));
            f.Dispose();
        }
    }
}
