/*
 * Tests the updater program on test databases. Each test builds or alters a database through
 * TestDb, runs the upgrade or the connection setup, and checks the result label, the status grid
 * and the newest row of tblVerzeDat. The expected version is always the updater assembly's own
 * version. Two tests overwrite config.xml in the output folder; each saves the previous content
 * first and, in finally, restores it or deletes the file, so later runs see the file they found.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using G = CyreTec.ClassGlobalniPromenne;

namespace Tests
{
    public class CyreTecTests
    {
        static string Verze => typeof(CyreTec.frmAppUpdater).Assembly.GetName().Version.ToString();
        static string Config => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
        static string Vysledek(Form frm) => Ui.Get<Label>(frm, "lblDatabazeVysledek").Text;
        /// <summary>
        /// The newest data version is the row with the latest UpdateDne, not the highest version
        /// string.
        /// </summary>
        static string VerzeDat(string cs) => (string)TestDb.Sql(cs, "SELECT TOP 1 VerzeDat FROM tblVerzeDat ORDER BY UpdateDne DESC");

        [Fact]
        public void DatabazeZPruvodceSeAktualizujeNaVerziCyreTec()
        {
            var cs = TestDb.Wizard("CyreTecNova");
            // A database made by the wizard is upgraded, and the updater form is returned for
            // inspection.
            var frm = TestDb.Upgrade(cs);

            Assert.Equal("Update aplikace proběhl úspěšně.", Vysledek(frm));
            // The last status row, second column, reports the upgrade to the current version.
            Assert.Equal("Update aplikace na verzi " + Verze + " proběhl v pořádku", frm.dataGridView_Status.Rows[frm.dataGridView_Status.Rows.Count - 1].Cells[1].Value);
            Assert.Equal(Verze, VerzeDat(cs));
            // what 003 reads and only the stages make
            TestDb.Sql(cs, "SELECT TOP 1 Neschvaleno, SchvalenoDne, SchvalilUzivatelID FROM tblAbsence");
            TestDb.Sql(cs, "SELECT TOP 1 GalsanixCip1, GalsanixCip2 FROM tblZamestnanci");
            TestDb.Sql(cs, "SELECT TOP 1 PoznamkaID, ZamestnanecID, Datum, Poznamka FROM tblDochazkaPoznamky");
            TestDb.Sql(cs, "SELECT TOP 1 Rozdil, Poznamka FROM tblTiskDochazkaSouhrn");
            TestDb.Sql(cs, "SELECT TOP 1 CelkemRozdil FROM tblTiskDochazkaSouhrnSoucty");
            // Exactly one grant of right 13 must exist for the Admin login.
            Assert.Equal(1, TestDb.Sql(cs, "SELECT COUNT(*) FROM tblPravaUzivatelu p JOIN tblUzivatele u ON u.UzivatelID = p.UzivatelID WHERE p.PravoID = 13 AND u.UzivatelLogin = 'Admin'"));
        }

        [Fact]
        public void DruhyBehHlasiAktualniAplikaci()
        {
            // A database that is already current leaves nothing to run, so the status grid stays
            // empty.
            var frm = TestDb.Upgrade(TestDb.Create("CyreTecAktualni"));

            Assert.Equal("Aplikace je aktuální.", Vysledek(frm));
            Assert.Equal(0, frm.dataGridView_Status.Rows.Count);
        }

        // an older update's row that sorts after the current version as text ("2026.2…" > "2026.12…")
        [Fact]
        public void VerzeDatSeRadiPodleCisel()
        {
            var cs = TestDb.Create("CyreTecVerze");
            // Dated 300 days back, this row is not the newest by UpdateDne, while its version
            // string shares the current major number.
            TestDb.Sql(cs, "INSERT INTO tblVerzeDat (VerzeDat, UpdateDne, Stanice, UpdateOK) VALUES (@p0, @p1, N'PC', 1)", new Version(Verze).Major + ".2.1.1", DateTime.Now.AddDays(-300));
            var frm = TestDb.Upgrade(cs);

            Assert.Equal("Aplikace je aktuální.", Vysledek(frm));
            Assert.Equal(0, frm.dataGridView_Status.Rows.Count);     // no stage ran again
        }

        // an early script of the 2018 update fails (the function exists), the last one succeeds: both programs report the failure
        [Fact]
        public void Update2018HlasiChybuDrivejsihoSkriptu()
        {
            var cs = TestDb.Create("CyreTec2018");
            TestDb.Upgrade(cs);
            TestDb.Sql(cs, "DROP FUNCTION dbo.fnSestavJmenoZamestnance");
            // With the function dropped, the update step called directly with an old version must
            // report failure.
            Assert.False(CyreTec.ClassUpdateAplikace.Update_2018102901("2018.4.13.1", Verze));

            // This second DROP works only because the first update step created the function
            // again.
            TestDb.Sql(cs, "DROP FUNCTION dbo.fnSestavJmenoZamestnance");
            // The RalnoRia step runs behind a login, which the CyreTec step is not given.
            Login.Admin(cs);
            Assert.False(RalnoRia.ClassUpdateAplikace.Update_2018102901("2018.4.13.1", Verze));
        }

        [Fact]
        public void DveDatabazeSeSlouciDoJedne()
        {
            var cfg = TestDb.Create("CyreTecCfg");
            var data = TestDb.Create("CyreTecData");
            TestDb.Sql(cfg, "CREATE TABLE tblDatabaze (DatabazeID int NOT NULL, Firma nvarchar(100) NULL, DatabazeJmeno nvarchar(100) NULL)");
            // The config database gets a catalogue row that names the data database.
            TestDb.Sql(cfg, "INSERT INTO tblDatabaze (DatabazeID, Firma, DatabazeJmeno) VALUES (1, N'Firma', @p0)", "CyreTecData");
            // A user is added that exists only in the config database, so the merge can be seen
            // copying it.
            TestDb.Sql(cfg, "INSERT INTO tblUzivatele (UzivatelJmeno, UzivatelLogin, Heslo, UzivatelAktivni) VALUES (N'Jan Novák', @p0, N'x', 1)", "novak");
            // The data database loses its user and rights tables and a function, leaving those
            // only in the config database.
            foreach (var t in new[] { "tblPravaUzivatelu", "tblPrava_SeznamPrav", "tblPrava_Skupiny", "tblAktivace", "tblFormulare", "tblLicence", "tblLogPrihlaseniUzivatelu", "tblTiskoveSestavy", "tblUzivatele" })
                TestDb.Sql(data, "DROP TABLE " + t);
            TestDb.Sql(data, "DROP FUNCTION dbo.fnSQLServerBackupDir");
            foreach (var db in new[] { cfg, data })
                TestDb.Sql(db, "DELETE FROM tblVerzeDat INSERT INTO tblVerzeDat (VerzeDat, Stanice, UpdateOK) VALUES (@p0, N'PC', 1)", "2021.4.5.1");
            var strPuvodni = File.Exists(Config) ? File.ReadAllText(Config) : null;
            try
            {
                // config.xml points at the config database, with the server encrypted by 3DES.
                File.WriteAllText(Config, EvvoVel.ClassSpolecneMetody.CreateConfigXML(mirator.Other.Encrypt3DES(TestDb.Server, G.strPasswd3DES), "CyreTecCfg", ""));

                Assert.True(CyreTec.Program.NastavPripojeni());
                // The setup must detect the two-database layout and raise this flag before Run001
                // merges them.
                Assert.True(G.bolOld2DBApp);
                TestDb.Run001();

                // After the merge the user is in the data database, config.xml names that
                // catalogue, and both databases carry the current version.
                Assert.Equal(1, TestDb.Sql(data, "SELECT COUNT(*) FROM tblUzivatele WHERE UzivatelLogin = @p0", "novak"));
                Assert.Contains("<InitialCatalog>CyreTecData</InitialCatalog>", File.ReadAllText(Config));
                Assert.Equal(Verze, VerzeDat(data));
                Assert.Equal(Verze, VerzeDat(cfg));
            }
            finally
            {
                // Restores the file found before the test, or removes the one the test wrote.
                if (strPuvodni == null) File.Delete(Config); else File.WriteAllText(Config, strPuvodni);
            }
        }

        [Fact]
        public void ChybejiciNeboNedesifrovatelnyConfigXml()
        {
            var strPuvodni = File.Exists(Config) ? File.ReadAllText(Config) : null;
            try
            {
                bool ok = true;
                File.Delete(Config);
                // Without config.xml the setup shows the open error and returns false.
                Assert.Contains("Nepodařilo se otevřít konfigurační soubor config.xml. Update není možné provést.", Ui.Answer(() => ok = CyreTec.Program.NastavPripojeni(), DialogResult.OK));
                Assert.False(ok);

                // an undecryptable CS decrypts to "" (mirator), so only the catalog is left and the login fails
                ok = true;
                File.WriteAllText(Config, EvvoVel.ClassSpolecneMetody.CreateConfigXML("nelze-desifrovat", "CyreTecNova", ""));
                // The failed connection is reported, and false is returned.
                Assert.Contains("Nepodařilo se připojit k databázovému serveru. Aplikaci není možné spustit.", Ui.Answer(() => ok = CyreTec.Program.NastavPripojeni(), DialogResult.OK));
                Assert.False(ok);
            }
            finally
            {
                if (strPuvodni == null) File.Delete(Config); else File.WriteAllText(Config, strPuvodni);
            }
        }
    }
}
