/*
 * Checks attendance, automatic-break, absence and employee-rights rules against one database that
 * the first instance creates and that every test in the class shares. Each test adds its own
 * employee through Zam and writes raw events or absences with the helper inserts. It then builds
 * the day calculation (Den), the absence summary or the employee tree and compares the results
 * with hand-worked times and day counts. The constructor logs in as Admin before every test, which
 * undoes the other user's log-in that the rights test makes. The rounding test switches event
 * rounding on and turns it off again in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalnoRia;
using Xunit;
using G = RalnoRia.ClassGlobalniPromenne;
using SM = RalnoRia.ClassSpolecneMetody;
using Den = RalnoRia.ClassVypocetDochazky.VypoctenaDochazkaNEW;

namespace Tests
{
    // 003's attendance and absence rules (ClassVypocetDochazky, ClassAutomatickePrestavky, ClassAbsence, ClassZamestnanci)
    // on a TestDb database, logged in as Admin. Types: 1 Příchod, 2 Odchod (seed), P Přestávka (Odchod, counted to breaks).
    public class Rules
    {
        /// <summary>
        /// Connection string of the shared database. It is null until the first instance creates
        /// the database, so the database and the break type are made only once while the statics
        /// live.
        /// </summary>
        static string cs;
        static int P;   // Přestávka
        /// <summary>
        /// Fixed day for the tests that need no automatic break; T adds clock times to it.
        /// </summary>
        static readonly DateTime D = new DateTime(2024, 3, 5);

        public Rules()
        {
            if (cs == null)
            {
                cs = TestDb.Create("Rules");
                // With these flags, a departure of this type followed by a return adds its gap to
                // the break total rather than to worked time, as the first test checks (12:00 to
                // 12:30 gives 30 minutes).
                P = Convert.ToInt32(TestDb.Sql(cs, "INSERT INTO tblPrichodyOdchodyTypy (TypPrichoduOdchodu, Poradi, Prichod, Odchod, Priorita, ZapocitavatDoPracovniDoby, ZapocitavatDoPrestavek, ZapocitavatDoPreruseni, AutomatickePrestavky) VALUES (N'Přestávka', 3, 0, 1, 0, 0, 1, 0, 1); SELECT CAST(@@IDENTITY AS int)"));
            }
            // Runs before every test, so a test that logs in as another user does not leave that
            // user logged in for the next one.
            Login.Admin(cs);
        }

        /// <summary>
        /// Inserts an employee and returns its id. extra and values are appended to the column list
        /// and the value list, so they must hold the same number of items in the same order
        /// (AutoCols and AutoVals hold five each). The daily load of 8 is the factor the absence
        /// tests use to turn days into hours.
        /// </summary>
        static int Zam(string prijmeni, string extra = "", string values = "")
        {
            return Convert.ToInt32(TestDb.Sql(cs, "INSERT INTO tblZamestnanci (Jmeno, Prijmeni, ZamestnanOd, SkrytDochazku, DenniUvazek" + extra +
                ") VALUES (N'Test', @p0, '2020-01-01', 0, 8" + values + "); SELECT CAST(@@IDENTITY AS int)", prijmeni));
        }

        /// <summary>
        /// Writes one raw event with source 3 that is not ignored. The automatic-break tests count
        /// rows with source 5, which these events never match.
        /// </summary>
        static void Udalost(int zam, DateTime cas, int typ) =>
            TestDb.Sql(cs, "INSERT INTO tblPrichodyOdchody (ZamestnanecID, TypPrichoduOdchoduID, DatumCas, ZdrojID, Ignorovat) VALUES (" + zam + ", " + typ + ", @p0, 3, 0)", cas);

        /// <summary>
        /// Hours may go past 24: T(D, 30, 0) is 06:00 on the next day, which the night-shift test
        /// uses.
        /// </summary>
        static DateTime T(DateTime den, int h, int m, int s = 0) => den.AddHours(h).AddMinutes(m).AddSeconds(s);

        [Fact]
        public void WorkedTimeOfADayWithABreak()
        {
            int z = Zam("Prestavka");
            // 08:00 to 12:00 and 12:30 to 16:30 give 4 + 4 = 8 hours worked. The break-type
            // departure at 12:00 and the return at 12:30 give 30 minutes of break.
            Udalost(z, T(D, 8, 0), 1); Udalost(z, T(D, 12, 0), P); Udalost(z, T(D, 12, 30), 1); Udalost(z, T(D, 16, 30), 2);
            var den = new Den(D, z, G.bolZaokrouhlovatVsechnyUdalosti);
            Assert.True(den.bolVypocetJednoznacny);
            Assert.Equal(TimeSpan.FromHours(8), den.timCasOdpracovany);
            Assert.Equal(TimeSpan.FromMinutes(30), den.timCasPrestavek);
            Assert.Equal(T(D, 8, 0), den.datPrvniUdalostPD);
            Assert.Equal(T(D, 16, 30), den.datPosledniUdalostPD);
        }

        [Fact]
        public void DayWithoutDepartureIsNotUnambiguous()
        {
            int z = Zam("BezOdchodu");
            Udalost(z, T(D, 8, 0), 1);
            // An arrival with no departure leaves the day open, so nothing is counted as worked.
            var den = new Den(D, z, false);
            Assert.False(den.bolVypocetJednoznacny);
            Assert.Equal(TimeSpan.Zero, den.timCasOdpracovany);
        }

        [Fact]
        public void RoundingWithTolerance()
        {
            int z = Zam("Zaokrouhleni");
            Udalost(z, T(D, 8, 4), 1); Udalost(z, T(D, 16, 12), 2);     // 08:04 → 08:00, 16:12 → 16:15
            int z2 = Zam("Zaokrouhleni2");
            Udalost(z2, T(D, 8, 5, 30), 1); Udalost(z2, T(D, 16, 9), 2); // 08:05:30 → 08:15, 16:09 → 16:00
            try
            {
                // Events are rounded to whole 15 minutes with the tolerance set to 5. The log-in
                // that follows happens before any day is built, because the assertions read the
                // rounding switch from G.
                SM.ZapisGlobalniNastaveni("ZaokrouhlovatVsechnyUdalosti", true, "bol");
                SM.ZapisGlobalniNastaveni("ZaokrouhlovatCasDochazkyCeleMinuty", 15, "int");
                SM.ZapisGlobalniNastaveni("ZaokrouhlovatCasDochazkyTolerance", 5, "int");
                Login.Admin(cs);
                // 16:15 − 08:00 = 8:15 for the first employee, and 16:00 − 08:15 = 7:45 for the
                // second.
                Assert.Equal(new TimeSpan(8, 15, 0), new Den(D, z, G.bolZaokrouhlovatVsechnyUdalosti).timCasOdpracovany);
                Assert.Equal(new TimeSpan(7, 45, 0), new Den(D, z2, G.bolZaokrouhlovatVsechnyUdalosti).timCasOdpracovany);
            }
            finally
            {
                // Only the all-events switch is reset, and the log-in after it lets later tests
                // read that switch as off again.
                SM.ZapisGlobalniNastaveni("ZaokrouhlovatVsechnyUdalosti", false, "bol");
                Login.Admin(cs);
            }
        }

        [Fact]
        public void NightShiftBelongsToTheDayItStarts()
        {
            int z = Zam("Noc");
            // 22:00 to 06:00 on the next day is 8 hours, all counted to D, where the shift starts;
            // the next day, built on its own, counts none of it.
            Udalost(z, T(D, 22, 0), 1); Udalost(z, T(D, 30, 0), 2);
            var den = new Den(D, z, false);
            Assert.True(den.bolNocniSmena);
            Assert.Equal(TimeSpan.FromHours(8), den.timCasOdpracovany);
            Assert.Equal(T(D, 30, 0), den.datPosledniUdalostPD);
            Assert.Equal(TimeSpan.Zero, new Den(D.AddDays(1), z, false).timCasOdpracovany);
        }

        // as the summary and the day view do it on every view of the day
        static Den ZobrazDen(DateTime den, int z)
        {
            var d = new Den(den, z, false);
            // When the call reports that it inserted events, the day is built again so its totals
            // include them, and only after that is the day marked.
            if (ClassAutomatickePrestavky.VlozeniAutomatickychPrestavek(den, z, d))
            {
                d = new Den(den, z, false);
                ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(den, z);
            }
            return d;
        }

        /// <summary>
        /// Extra columns for an employee with automatic breaks. AutoVals fills them in order:
        /// switched on, insertion mode 2, after 06:00 of work, 30 minutes long, of type P.
        /// </summary>
        const string AutoCols = ", AutomatickePrestavky, ZpusobVkladaniPrestavky, PrestavkaOdXZa, DelkaPrestavky, Prestavka_TypPrichoduOdchoduID";
        /// <summary>
        /// A property rather than a constant, because P is known only after the constructor has
        /// inserted the type.
        /// </summary>
        static string AutoVals => ", 1, 2, '06:00', '00:30', " + P;

        [Fact]
        public void AutomaticBreakIsInsertedOnce()
        {
            DateTime den = DateTime.Today.AddDays(-2);
            int z = Zam("AutoPrestavka", AutoCols, AutoVals);
            Udalost(z, T(den, 7, 0), 1); Udalost(z, T(den, 15, 30), 2);
            // Viewing the day twice must still leave one break: a type-P departure at 13:00 (07:00
            // + 6 hours) and a type-1 return at 13:30, two source-5 rows in all.
            ZobrazDen(den, z);
            var d = ZobrazDen(den, z);
            Assert.Equal(2, Convert.ToInt32(TestDb.Sql(cs, "SELECT COUNT(*) FROM tblPrichodyOdchody WHERE ZdrojID = 5 AND ZamestnanecID = @p0", z)));
            Assert.Equal(P, Convert.ToInt32(TestDb.Sql(cs, "SELECT TypPrichoduOdchoduID FROM tblPrichodyOdchody WHERE ZdrojID = 5 AND DatumCas = @p0", T(den, 13, 0))));
            Assert.Equal(1, Convert.ToInt32(TestDb.Sql(cs, "SELECT TypPrichoduOdchoduID FROM tblPrichodyOdchody WHERE ZdrojID = 5 AND DatumCas = @p0", T(den, 13, 30))));
            // 8.5 hours present minus the 30-minute break leaves 8 hours worked.
            Assert.Equal(TimeSpan.FromHours(8), d.timCasOdpracovany);
            Assert.Equal(TimeSpan.FromMinutes(30), d.timCasPrestavek);
        }

        // slip mended: the duplicate check before inserting the return event tested the break start time
        [Fact]
        public void AutomaticBreakDoesNotDuplicateAnExistingReturn()
        {
            DateTime den = DateTime.Today.AddDays(-3);
            int z = Zam("AutoNavrat", AutoCols, AutoVals);
            // A return at 13:30 exists before the 30-minute break, due at 07:00 + 6 h = 13:00, is
            // inserted into the 07:00–15:30 day.
            Udalost(z, T(den, 13, 30), 1);
            ClassAutomatickePrestavky.VlozeniPrestavkyDne(den, 1, new ClassZamestnanci.Zamestnanec(z), T(den, 7, 0), T(den, 15, 30));
            // There is still one row at 13:30, and the break start at 13:00 has been added.
            Assert.Equal(1, Convert.ToInt32(TestDb.Sql(cs, "SELECT COUNT(*) FROM tblPrichodyOdchody WHERE ZamestnanecID = " + z + " AND DatumCas = @p0", T(den, 13, 30))));
            Assert.Equal(P, Convert.ToInt32(TestDb.Sql(cs, "SELECT TypPrichoduOdchoduID FROM tblPrichodyOdchody WHERE ZamestnanecID = " + z + " AND DatumCas = @p0", T(den, 13, 0))));
        }

        /// <summary>
        /// Adds an absence of kind 1 from od to do; the two flags make its first or last day count
        /// as half a day.
        /// </summary>
        static void Dovolena(int z, string od, string @do, bool prvniPul, bool posledniPul) =>
            TestDb.Sql(cs, "INSERT INTO tblAbsence (ZamestnanecID, DruhAbsenceID, DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, VcetneDnuVolna) VALUES (" + z + ", 1, '" + od + "', '" + @do + "', " + (prvniPul ? 1 : 0) + ", " + (posledniPul ? 1 : 0) + ", 0)");

        // Mon 29.4.–Fri 3.5.2024, 1.5. a holiday, last day a half day. Slip mended: the summary counted that half day whole.
        [Fact]
        public void AbsenceOverAPeriodWithHolidayAndHalfLastDay()
        {
            int z = Zam("Dovolena");
            Dovolena(z, "2024-04-29", "2024-05-03", false, true);
            var s = new ClassAbsence.AbsenceSouhrn(1, z, new DateTime(2024, 4, 1), new DateTime(2024, 5, 31));
            // Five calendar days minus the half last day give 4.5; taking out the holiday as well
            // leaves 3.5 working days, and 3.5 × 8 = 28 hours.
            Assert.Equal(4.5, s.dblAbsenceCelkemKD);
            Assert.Equal(3.5, s.dblAbsenceCelkemPD);
            Assert.Equal(28.0, s.dblAbsenceCelkemHod);
        }

        // Absence from the period's first day (a half day) past its end. Slip mended: the first day's half was cleared.
        [Fact]
        public void AbsenceStartingWithThePeriodKeepsItsHalfFirstDay()
        {
            int z = Zam("DovolenaPres");
            Dovolena(z, "2024-06-03", "2024-06-14", true, false);
            // The period ends on the Friday of the absence's first week, so only those five days
            // count: 5 − 0.5 = 4.5 calendar and working days, and 4.5 × 8 = 36 hours.
            var s = new ClassAbsence.AbsenceSouhrn(1, z, new DateTime(2024, 6, 3), new DateTime(2024, 6, 7));
            Assert.Equal(4.5, s.dblAbsenceCelkemKD);
            Assert.Equal(4.5, s.dblAbsenceCelkemPD);
            Assert.Equal(36.0, s.dblAbsenceCelkemHod);
        }

        // Mon 29.12.2025–Fri 2.1.2026: 1.1.2026 is a holiday of the next year and no working day.
        [Fact]
        public void AbsenceOverNewYearSkipsTheHoliday()
        {
            int z = Zam("DovolenaNovyRok");
            Dovolena(z, "2025-12-29", "2026-01-02", false, false);
            var s = new ClassAbsence.AbsenceSouhrn(1, z, new DateTime(2025, 12, 1), new DateTime(2026, 1, 31));
            // Five calendar days, one of them the holiday, give 4 working days and 4 × 8 = 32
            // hours. The period spans both years, so the holiday falls inside it.
            Assert.Equal(5.0, s.dblAbsenceCelkemKD);
            Assert.Equal(4.0, s.dblAbsenceCelkemPD);
            Assert.Equal(32.0, s.dblAbsenceCelkemHod);
        }

        [Fact]
        public void UserSeesOnlyEmployeesHeHasARightOn()
        {
            int a = Zam("PravoEditace"), b = Zam("BezPrava"), c = Zam("PravoZobrazeni");
            int u = Login.AddUser(cs, "pravatest", "heslo");
            // The three employees get rights 2, 0 and 1; the assertions expect 2 and 1 to show an
            // employee and 0 to hide one.
            TestDb.Sql(cs, "INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES (" + a + ", " + u + ", 2), (" + b + ", " + u + ", 0), (" + c + ", " + u + ", 1)");
            // The next test's constructor logs in as Admin again, which undoes this log-in.
            Login.As(cs, u);
            var tv = new TreeView();
            ClassZamestnanci.TreeView_NaplZamestnanci(tv, true, null, null);
            var ids = new List<int>();
            // Employees sit one level below the top nodes, and each employee node holds its id in
            // Tag.
            foreach (TreeNode n in tv.Nodes) foreach (TreeNode m in n.Nodes) ids.Add(Convert.ToInt32(m.Tag));
            Assert.Contains(a, ids);
            Assert.Contains(c, ids);
            Assert.DoesNotContain(b, ids);
            // For the employee given right 2, the stored value comes back unchanged.
            Assert.Equal(2, ClassZamestnanci.UzivatelskePravoNaZamestnance(a));
        }
    }
}
