/*
 * Report tests over one database shared by all instances: the first instance creates it and sets
 * the company name, and every instance logs in and shows a new frmMain. Helpers insert employees
 * visible to user 1 and events on a fixed day, open an agenda and select the employee in its tree.
 * Nahledni runs an action, copies the preview's parameters and data tables into a Nahled, and
 * closes the window. The tests check the default preview, the report dialog, default printing to a
 * file, and the messages shown when there is no agenda or no report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // Printing in 003_RalnoRia: the toolbar's default-report preview/print and the report dialog (frmTiskoveSestavy) over the
    // open agenda, behind a login (Admin, user 1, every right) on one TestDb database. The preview is the FastReport stand-in's
    // modal window: its "Parametry" tab and one tab per data source of the report file.
    public class Print : IDisposable
    {
        /// <summary>
        /// Sender/EventArgs pair passed to event handlers that Ui.Call invokes.
        /// </summary>
        static readonly object[] Klik = { null, EventArgs.Empty };
        /// <summary>
        /// Static, so the database outlives single tests; rows from earlier tests remain, which is
        /// why each test uses its own surname.
        /// </summary>
        static string cs;
        /// <summary>
        /// A fixed day keeps the March 2025 expectations independent of today's date.
        /// </summary>
        static readonly DateTime Den = new DateTime(2025, 3, 3);   // a past Monday
        readonly frmMain main;

        public Print()
        {
            if (cs == null)
            {
                cs = TestDb.Create("Print");
                // This company name is what the reports show as strFirma.
                Sql("UPDATE tblGlobalniNastaveni SET strValue = 'Tisk s.r.o.' WHERE Pole = 'FirmaNazev'");
            }
            Login.As(cs, 1);
            main = G.pubfrmMain = new frmMain();
            // The window is shown and pending messages are pumped before any handler is called on
            // it.
            main.Show();
            Ui.Pump();
        }

        public void Dispose()
        {
            main.Dispose();
            // Clearing the agenda globals keeps a later test from finding forms that belong to
            // this disposed window.
            G.pubfrmDochazkaSouhrn = null; G.pubfrmDochazkaDenni = null; G.pubfrmDochazkaDenniVsichniZamestnanci = null; G.pubfrmAbsence = null; G.pubfrmSeznamPrichoduOdchodu = null;
        }

        static object Sql(string sql, params object[] p) => TestDb.Sql(cs, sql, p);

        static int Int(string sql, params object[] p) => Convert.ToInt32(Sql(sql, p));

        static int Zamestnanec(string prijmeni)
        {
            // Employee with an 8-hour daily load and 07:00–15:30 hours; the surname also serves as
            // JmenoGalsanix. @@IDENTITY is converted by Int.
            int id = Int("INSERT INTO tblZamestnanci (Jmeno, Prijmeni, JmenoGalsanix, SkrytDochazku, DenniUvazek, PracovniDobaOd, PracovniDobaDo) " +
                         "VALUES ('Jan', @p0, @p0, 0, 8, '07:00', '15:30'); SELECT @@IDENTITY", prijmeni);
            // Grants user 1 right 2 on the employee, then rebuilds the logged-in user's rights
            // dictionary so the new employee shows up in the agendas.
            Sql("INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES (@p0, 1, 2)", id);
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();
            return id;
        }

        /// <summary>
        /// Events are never ignored; zdroj defaults to 1, and the changed-by-user test passes 3.
        /// </summary>
        static void Udalost(int zam, DateTime kdy, int typ, int zdroj = 1)
            => Sql("INSERT INTO tblPrichodyOdchody (ZamestnanecID, TypPrichoduOdchoduID, DatumCas, ZdrojID, Ignorovat) VALUES (@p0, @p1, @p2, @p3, 0)", zam, typ, kdy, zdroj);

        static void VyberVeStromu(Form f, int zam)
        {
            var strom = Ui.Get<TreeView>(f, "treeView_Zamestnanci");
            // Employees sit on the second tree level with their ID in Tag; Single throws if the
            // employee is missing or appears twice.
            strom.SelectedNode = strom.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => Convert.ToInt32(n.Tag) == zam);
        }

        // agenda Souhrnná docházka over March 2025 with the employee selected
        frmDochazkaSouhrn Souhrn(int zam)
        {
            main.ZobrazFrmDochazkaSouhrn();
            var f = G.pubfrmDochazkaSouhrn;
            Ui.Pump(200);
            Ui.Get<TextBox>(f, "txtDatumOd").Text = "01.03.2025";
            Ui.Get<TextBox>(f, "txtDatumDo").Text = "31.03.2025";
            // Calling the Validated handler applies the typed period, since setting Text alone
            // raises no validation.
            Ui.Call(f, "txtDatumOd_Validated", Klik);
            VyberVeStromu(f, zam);
            return f;
        }

        /// <summary>
        /// Window title, parameter name → value, and data source name → table of one preview; Radek
        /// throws unless the table has exactly one row.
        /// </summary>
        class Nahled
        {
            public string Titulek;
            public Dictionary<string, string> Par = new Dictionary<string, string>();
            public Dictionary<string, DataTable> Data = new Dictionary<string, DataTable>();
            public DataRow Radek(string tabulka) => Data[tabulka].Rows.Cast<DataRow>().Single();
        }

        // runs the action, reads the preview window it opens and closes it
        static Nahled Nahledni(Action akce)
        {
            Nahled n = null;
            var texty = Ui.Answer(akce, DialogResult.OK, f =>
            {
                // Dialogs other than the preview are ignored and keep the OK answer.
                if (f.Name != "PreviewForm") return;
                n = new Nahled { Titulek = f.Text };
                // The "Parametry" grid has the name in column 0 and the value in column 1; every
                // other tab contributes its DataSource under the tab's caption.
                foreach (TabPage p in f.Controls.OfType<TabControl>().Single().TabPages)
                {
                    var dgv = p.Controls.OfType<DataGridView>().Single();
                    if (p.Text == "Parametry")
                        foreach (DataGridViewRow r in dgv.Rows) n.Par[(string)r.Cells[0].Value] = Convert.ToString(r.Cells[1].Value);
                    else
                        n.Data[p.Text] = (DataTable)dgv.DataSource;
                }
                f.Close();
            });
            // No message box may appear, and the preview must have opened.
            Assert.Empty(texty);
            Assert.NotNull(n);
            return n;
        }

        Nahled VychoziNahled() => Nahledni(() => Ui.Call(main, "toolStripButton_TiskNahledVychoziSestavy_Click", Klik));

        // toolbar "Tiskové sestavy": the dialog lists the agenda's reports, the user picks one and presses Náhled tisku
        Nahled ZDialogu(string sestava, List<string> nabidka = null)
        {
            Nahled n = null;
            // The report dialog is answered with Cancel; the handler reads the first root node's
            // children as the offered reports, picks the wanted one, previews it and closes the
            // dialog.
            Ui.Answer(() => Ui.Call(main, "toolStripButton_TiskoveSestavy_Click", Klik), DialogResult.Cancel, d =>
            {
                if (!(d is frmTiskoveSestavy)) return;
                var strom = Ui.Get<TreeView>(d, "treeView_TiskoveSestavy");
                nabidka?.AddRange(strom.Nodes[0].Nodes.Cast<TreeNode>().Select(t => t.Text));
                strom.SelectedNode = strom.Nodes[0].Nodes.Cast<TreeNode>().Single(t => t.Text == sestava);
                n = Nahledni(() => Ui.Call(d, "btnNahled_Click", Klik));
                d.Close();
            });
            return n;
        }

        /// <summary>
        /// E.g. "Datum tisku: 3. 3. 2025", matching the no-leading-zero format.
        /// </summary>
        static string DatumTisku => "Datum tisku: " + string.Format("{0:d. M. yyyy}", DateTime.Today);

        [Fact]
        public void Sestava01_VychoziNahledSouhrnneDochazky()
        {
            int zam = Zamestnanec("Souhrnná");
            Udalost(zam, Den.AddHours(8), 1);
            Udalost(zam, Den.AddHours(16.5), 2);
            Souhrn(zam);
            var n = VychoziNahled();
            Assert.Equal("Docházka zaměstnance ve zvoleném období", n.Titulek);
            Assert.Equal("Souhrnná Jan", n.Par["strZamestnanec"]);
            Assert.Equal("Březen 2025", n.Par["strObdobi"]);
            Assert.Equal("Tisk s.r.o.", n.Par["strFirma"]);
            Assert.Equal(DatumTisku, n.Par["strDatumCasTisku"]);
            // 168:00 equals 21 weekdays in March 2025 at 8 hours each; 8:00–16:30 gives the 8:30
            // worked and 31 rows, one per day.
            Assert.Equal("168:00", n.Par["strObdobiPocetHodin"]);
            Assert.Equal(31, n.Data["tblTiskDochazkaSouhrn"].Rows.Count);
            Assert.Equal("8:30", n.Radek("tblTiskDochazkaSouhrnSoucty")["CelkemOdpracovano"]);
        }

        [Fact]
        public void Sestava02_EvidenceDochazkyZDialogu()
        {
            int zam = Zamestnanec("Evidenční");
            Udalost(zam, Den.AddHours(7), 1);
            Udalost(zam, Den.AddHours(15), 2);
            Souhrn(zam);
            var nabidka = new List<string>();
            var n = ZDialogu("Evidence docházky", nabidka);
            Assert.Equal(new[] { "Docházka zaměstnance ve zvoleném období", "Podrobná docházka zaměstnance ve zvoleném období", "Evidence docházky",
                "Aby se vlk nažral a koza zůstala celá...", "Přehled událostí změněných uživatelem" }, nabidka);
            Assert.Equal("březen", n.Par["strObdobiMesic"]);
            Assert.Equal("2025", n.Par["strObdobiRok"]);
            // The day column header combines the weekday abbreviation and the day number on two
            // lines.
            Assert.Equal("Po" + Environment.NewLine + "3", n.Par["Dny.strD03"]);
            var r = n.Radek("qryDochazkaVsechZamestnancuMesic");
            Assert.Equal("Evidenční Jan", r["Zamestnanec"]);
            // 07:00–15:00 on the 3rd gives 8:00 in column D03.
            Assert.Equal("8:00", r["D03"]);
            Assert.Equal("8:00", r["Odpracovano"]);
        }

        [Fact]
        public void Sestava04_VychoziTiskDenniDochazkyZapiseSoubor()
        {
            int zam = Zamestnanec("Denní");
            Udalost(zam, Den.AddHours(8), 1);
            Udalost(zam, Den.AddHours(16), 2);
            main.ZobrazFrmDochazkaDenni(Den, zam);
            Ui.Pump(200);
            string slozka = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");
            // Files present before printing are excluded, so the file the print wrote is the only
            // new one.
            var pred = Directory.Exists(slozka) ? Directory.GetFiles(slozka) : new string[0];
            Assert.Empty(Ui.Answer(() => Ui.Call(main, "toolStripButton_TiskVychoziSestavy_Click", Klik)));
            string tisk = File.ReadAllText(Directory.GetFiles(slozka).Except(pred).Single());
            Assert.StartsWith("Denní docházka zaměstnance", tisk);
            Assert.Contains("strFirma: Tisk s.r.o.", tisk);
            Assert.Contains("[tblTiskDochazkaPrehled]", tisk);
            // Each of the two events prints as one tab-separated line that starts with the
            // employee's name.
            Assert.Equal(2, tisk.Split('\n').Count(l => l.Contains("Denní Jan\t")));
            Assert.Contains("Příchod", tisk);
        }

        [Fact]
        public void Sestava05_VychoziNahledDennihoPrehleduVsech()
        {
            int zam = Zamestnanec("Přehledová");
            Udalost(zam, Den.AddHours(6), 1);
            Udalost(zam, Den.AddHours(14.5), 2);
            main.ZobrazFrmDochazkaDenniVsichniZamestnanci();
            // Selecting the day and then pumping lets the agenda reload for it; 06:00–14:30 gives
            // 8:30.
            Ui.Get<MonthCalendar>(G.pubfrmDochazkaDenniVsichniZamestnanci, "monthCalendar_VyberDne").SelectionStart = Den;
            Ui.Pump(100);
            var n = VychoziNahled();
            Assert.Equal("Denní přehled všech zaměstnanců", n.Titulek);
            Assert.Equal(Ui.Get<TextBox>(G.pubfrmDochazkaDenniVsichniZamestnanci, "txtVybranyDen").Text, n.Par["strDatum"]);
            var r = n.Data["tblTiskDenniPrehledVsechZamestnancu"].Rows.Cast<DataRow>().Single(x => (string)x["Zamestnanec"] == "Přehledová Jan");
            Assert.Equal("8:30", r["Odpracovano"]);
            Assert.Equal(Den.AddHours(6), r["PrvniPrichodDne"]);
        }

        [Fact]
        public void Sestava06_PodrobnaDochazkaObdobiZDialogu()
        {
            int zam = Zamestnanec("Podrobná");
            Udalost(zam, Den.AddHours(8), 1);
            Udalost(zam, Den.AddDays(1).AddHours(9), 1);
            Souhrn(zam);
            var n = ZDialogu("Podrobná docházka zaměstnance ve zvoleném období");
            Assert.Equal("Období od 01.03.2025 do 31.03.2025", n.Par["strObdobi"]);
            // Both arrivals, on two consecutive days, appear; the employee filter leaves out rows
            // from other tests.
            Assert.Equal(new[] { Den.AddHours(8), Den.AddDays(1).AddHours(9) },
                n.Data["tblTiskDochazkaPrehled"].Rows.Cast<DataRow>().Where(r => (string)r["Zamestnanec"] == "Podrobná Jan").Select(r => (DateTime)r["Cas"]));
        }

        [Fact]
        public void Sestava07_VychoziNahledAbsenci()
        {
            int zam = Zamestnanec("Absentní");
            // First Monday of February of the current year; the absence runs Monday to Friday.
            var po = Enumerable.Range(1, 7).Select(d => new DateTime(DateTime.Today.Year, 2, d)).First(d => d.DayOfWeek == DayOfWeek.Monday);
            Sql("INSERT INTO tblAbsence (ZamestnanecID, VytvorilUzivatelID, DruhAbsenceID, DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, VcetneDnuVolna, Poznamka, Neschvaleno) " +
                "VALUES (@p0, 1, 1, @p1, @p2, 0, 0, 0, 'hory', 0)", zam, po, po.AddDays(4));   // 1 = Dovolená
            main.ZobrazFrmAbsence(zam);
            Ui.Pump(200);
            var n = VychoziNahled();
            Assert.Equal("Přehled absencí za vybrané období", n.Titulek);
            Assert.Equal("1. 1. " + po.Year + " - 31. 12. " + po.Year, n.Par["strObdobi"]);
            var r = n.Radek("tblTiskAbsence");
            Assert.Equal("Absentní Jan", r["Zamestnanec"]);
            Assert.Equal("Dovolená", r["DruhAbsence"]);
            // 5 days × 8-hour daily load = 40 hours, written with a decimal comma.
            Assert.Equal("5 d.", r["Dny"]);
            Assert.Equal("40,00", r["Hodiny"]);
            Assert.Equal("hory", r["Poznamka"]);
        }

        [Fact]
        public void Sestava08_UdalostiZmeneneUzivatelemZDialogu()
        {
            int zam = Zamestnanec("Změněná");
            Udalost(zam, Den.AddHours(8), 1);
            // Only the event with zdroj 3 appears in the changed-by-user report, which Radek's
            // Single confirms.
            Udalost(zam, Den.AddHours(16), 2, 3);
            Souhrn(zam);
            var n = ZDialogu("Přehled událostí změněných uživatelem");
            var r = n.Radek("tblTiskDochazkaPrehled");
            Assert.Equal(Den.AddHours(16), r["Cas"]);
            Assert.Equal("Změněná Jan", r["Zamestnanec"]);
        }

        [Fact]
        public void BezAgendy_ZpravaANicSeNetiskne()
        {
            Assert.Equal(new[] { "Není otevřena žádná agenda." }, Ui.Answer(() => Ui.Call(main, "toolStripButton_TiskNahledVychoziSestavy_Click", Klik)));
            Assert.Equal(new[] { "Není otevřena žádná agenda." }, Ui.Answer(() => Ui.Call(main, "toolStripButton_TiskoveSestavy_Click", Klik)));
            // With the list of events open there is an agenda, but it has no reports.
            main.ZobrazFrmSeznamPrichoduOdchodu();
            Assert.Equal(new[] { "Pro aktuální agendu nejsou k dispozici žádné tiskové sestavy." }, Ui.Answer(() => Ui.Call(main, "toolStripButton_TiskoveSestavy_Click", Klik)));
        }
    }
}
