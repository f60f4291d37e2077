using System;
using System.Data.SqlClient;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Test databases made as a user's install makes them: 002's ClassCreateDB (CreateDB + CreateTables, as page 4/5 of the
    /// wizard calls them), then 001's stages as frmAppUpdater runs them on Shown. The first database of a run is made that
    /// way and backed up; every Create restores that backup under the given name (a fresh database per call).
    /// </summary>
    public static class TestDb
    {
        public const string Server = "Data Source=127.0.0.1;User ID=sa;Password=Heslo.123";
        static string strZaloha;

        /// <summary>A fresh database called name (an older one of that name is dropped); returns its connection string.</summary>
        public static string Create(string name)
        {
            if (strZaloha == null)
            {
                Upgrade(Wizard("TestDbVzor"));
                strZaloha = Path.Combine(Path.GetTempPath(), "TestDbVzor" + System.Diagnostics.Process.GetCurrentProcess().Id + ".bak");
                Sql(Server, "BACKUP DATABASE [TestDbVzor] TO DISK = @p0 WITH INIT", strZaloha);
            }
            Drop(name);
            Sql(Server, "RESTORE DATABASE [" + name + "] FROM DISK = @p0", strZaloha);
            return Cs(name);
        }

        /// <summary>A database made by 002 only (version 2022.2.1.1), as the wizard leaves it.</summary>
        internal static string Wizard(string name)
        {
            Drop(name);
            EvvoVel.ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek = new EvvoVel.frm4_DatabazeVytvoreniTabulek();
            if (!EvvoVel.ClassCreateDB.CreateDB(Server, name)) throw new InvalidOperationException("CreateDB " + name);
            EvvoVel.ClassCreateDB.CreateTables(Cs(name));
            return Cs(name);
        }

        /// <summary>Runs 001 on the database as CyreTec.exe does for a one-database install; returns its window (grid, label).</summary>
        internal static CyreTec.frmAppUpdater Upgrade(string cs)
        {
            CyreTec.ClassGlobalniPromenne.gstrConnectionString = cs;
            CyreTec.ClassGlobalniPromenne.gstrConnectionStringCfgDB = cs;
            CyreTec.ClassGlobalniPromenne.gstrConnectionStringDataDB = cs;
            CyreTec.ClassGlobalniPromenne.strDataDB = CyreTec.ClassGlobalniPromenne.strCfgDB = "[" + new SqlConnectionStringBuilder(cs).InitialCatalog + "]";
            CyreTec.ClassGlobalniPromenne.gstrConnectionStringAllDB = Server;
            CyreTec.ClassGlobalniPromenne.bolOld2DBApp = false;
            return Run001();
        }

        /// <summary>frmAppUpdater's Shown handler on a new window, with the connection globals already set.</summary>
        internal static CyreTec.frmAppUpdater Run001()
        {
            CyreTec.ClassGlobalniPromenne.bolPriUpdatuDosloKChybe = false;
            var frm = CyreTec.ClassGlobalniPromenne.pubfrmAppUpdater = new CyreTec.frmAppUpdater();
            Ui.Call(frm, "frmAppUpdater_Shown", frm, EventArgs.Empty);
            return frm;
        }

        internal static string Cs(string name) => Server + ";Initial Catalog=" + name;

        /// <summary>Runs one batch and returns the first value; p[i] is passed as the parameter @pi.</summary>
        public static object Sql(string cs, string sql, params object[] p)
        {
            using (var conn = new SqlConnection(cs))
            {
                conn.Open();
                using (var cmd = new SqlCommand(sql, conn))
                {
                    for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("@p" + i, p[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        static void Drop(string name)
        {
            SqlConnection.ClearAllPools();
            if (Convert.ToInt32(Sql(Server, "SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE name = @p0", name)) > 0)
                Sql(Server, "DROP DATABASE [" + name + "]");
        }
    }
}
