/*
 * Creates and fills the attendance database step by step from a setup wizard, and logs every step
 * as a row in a status grid. CreateCS builds a connection string, TestSQLServerConnection and
 * CheckExistingDB probe the server, and CreateDB issues CREATE DATABASE. CreateTables then runs a
 * fixed sequence of SQL scripts against a string that names the new catalog. Each script goes
 * through ExecuteSQLScript, which splits it into batches, and its true or false result goes
 * through VysledekSQLDoDGV to DoplnInfoProvedeneUdalostiDoDGV, which appends an icon and text to
 * the grid of the form held in ClassGlobalniPromenne and raises a shared error flag on failure. A
 * failed step does not stop the later ones, so the grid, not a return value, shows what succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvvoVel
{
    /// <summary>
    /// Stateless static helpers; the only shared state they touch lives in ClassGlobalniPromenne:
    /// the message box title, the error flag and the status form.
    /// </summary>
    class ClassCreateDB
    {
        /// <summary>
        /// Result kinds of a logged step. Error differs from OK in both icon and side effect,
        /// because DoplnInfoProvedeneUdalostiDoDGV also raises the global error flag for it.
        /// </summary>
        public enum TypUdalosti { OK = 0, Error = 1 }
        /// <summary>
        /// Builds an ADO.NET connection string by concatenating keywords, with the user name and
        /// password quoted where their text needs it. With SQL Server authentication and an empty user name it
        /// returns the empty string, which TestSQLServerConnection treats as a failed test.
        /// Example: server srv, empty catalog, user u, empty password and bolUseIntegratedSecurity
        /// false give Data Source=srv;User ID=u. The same server with integrated security gives
        /// Data Source=srv;Integrated Security=True, and user name and password are then ignored.
        /// </summary>
        public static string CreateCS(string strServerName, string strInitialCatalog, string strUserName, string strPassword, bool bolUseIntegratedSecurity)
        {
            // Stays empty only on the SQL-authentication path without a user name; every other
            // path assigns at least Data Source.
            string cnStr = string.Empty;

            if (bolUseIntegratedSecurity == false)
            {
                if (string.IsNullOrEmpty(strUserName))
                {
                    return cnStr;
                }
                else
                {
                    cnStr = "Data Source=" + strServerName; ;
                    // An empty catalog leaves the Initial Catalog keyword out entirely, so the
                    // server opens the login's default database.
                    if (!string.IsNullOrEmpty(strInitialCatalog)) cnStr = cnStr + ";Initial Catalog=" + strInitialCatalog;
                    cnStr = cnStr + ";User ID=" + HodnotaDoCS(strUserName);
                    // The Password keyword is omitted when the password is empty, so a blank
                    // password produces a string with User ID only.
                    if (!string.IsNullOrEmpty(strPassword)) cnStr = cnStr + ";Password=" + HodnotaDoCS(strPassword);
                }
            }
            else
            {
                cnStr = "Data Source=" + strServerName;
                if (!string.IsNullOrEmpty(strInitialCatalog)) cnStr = cnStr + ";Initial Catalog=" + strInitialCatalog;
                // Integrated Security=True authenticates as the Windows account running the
                // wizard, which is why no user or password is added here.
                cnStr = cnStr + ";Integrated Security=True";
            }
            return cnStr;
        }
        private static string HodnotaDoCS(string strHodnota)
        {
            // hodnota, kterou řetězec přečte zpět beze změny, se nechá, jak je
            if (strHodnota.IndexOf(';') < 0 && !strHodnota.StartsWith("'") && !strHodnota.StartsWith("\"") && strHodnota.Trim() == strHodnota) return strHodnota;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.Common.DbConnectionStringBuilder.AppendKeyValuePair(sb, "x", strHodnota);
            return sb.ToString().Substring(2);
        }
        /// <summary>
        /// Opens a connection and disposes it only to prove that the string works. bolShowUserInfo
        /// controls only whether the result is also announced in a message box. A null or empty
        /// string returns false at once, without contacting the server or changing the cursor.
        /// </summary>
        public static bool TestSQLServerConnection(string strCS, bool bolShowUserInfo)
        {
            if (string.IsNullOrEmpty(strCS))
            {
                return false;
            }
            else
            {
                using (SqlConnection cn = new SqlConnection(strCS))
                {
                    // The wait cursor is set before Open because Open blocks the UI thread until
                    // the server answers or the connection timeout elapses. Both the success path
                    // and the SqlException path reset it before returning.
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        cn.Open();
                        if (bolShowUserInfo) MessageBox.Show("Připojení k databázovému serveru bylo úspěšné.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Cursor.Current = Cursors.Default;
                        return true;
                    }
                    catch (SqlException)
                    {
                        // Only SqlException is caught here; any other exception thrown by Open
                        // propagates to the caller.
                        if (bolShowUserInfo) MessageBox.Show("Nepodařilo se připojit k databázovému serveru.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor.Current = Cursors.Default;
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Runs a multi-batch script on one connection. It returns true only when at least one
        /// non-empty batch ran and none failed, so a script that is empty or only whitespace
        /// returns false. Batches run in order with no transaction: those that succeeded before a
        /// failing one stay applied, and the rest are skipped. Session settings such as SET
        /// QUOTED_IDENTIFIER carry over to later batches because they share the connection.
        /// </summary>
        public static bool ExecuteSQLScript(string cnStr, string strSQLScript)
        {
            // bolVysledekSQLScriptu turns true after the first successful batch. bolErrSQLScriptu
            // overrides it at the end if anything failed.
            bool bolVysledekSQLScriptu = false;
            bool bolErrSQLScriptu = false;
                                    
            // Splitni script da jednotlivých databázových operací, operace jsou oddělené klíčovým slovem " GO "
            IEnumerable<string> sqlCommands = Regex.Split(strSQLScript, " GO ", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Open sits outside the try, so a connection failure throws to the caller instead of
            // returning false. CreateTables does not catch it either.
            SqlConnection cn = new SqlConnection(cnStr);
            cn.Open();
            try
            {
                foreach (string sqlCommand in sqlCommands)
                {
                    // The split cuts at every " GO " with exactly one space on each side, in any
                    // letter case. A go-word surrounded by single spaces inside a literal or name
                    // would therefore cut there too. Example: "SET ANSI_NULLS ON GO CREATE TABLE
                    // t(x int) GO " yields "SET ANSI_NULLS ON", "CREATE TABLE t(x int)" and an
                    // empty tail, which this check skips.
                    if (sqlCommand.Trim() != "")
                    {
                        using (SqlCommand cmd = new SqlCommand(sqlCommand, cn))
                        {
                            // Each batch is a separate ExecuteNonQuery. CREATE FUNCTION must be
                            // the first statement in its batch in T-SQL, which is why the scripts
                            // put GO between the SET statements and the CREATE.
                            cmd.ExecuteNonQuery();
                            bolVysledekSQLScriptu = true;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, SQL or otherwise, ends the loop and marks the whole script
                // failed. The error text is discarded, so the status grid shows only the fixed
                // error message of the step.
                bolErrSQLScriptu = true;
            }
            // Close is reached on both paths because the catch swallows every exception raised
            // after Open.
            cn.Close();

            // při jakékoliv chybě nechť funkce vrací false
            if (bolErrSQLScriptu == true) bolVysledekSQLScriptu = false;
            
            return bolVysledekSQLScriptu;

        }
        /// <summary>
        /// Returns true when a database with the given name is listed in master.dbo.sysdatabases.
        /// The query names master explicitly, so it works whatever catalog the connection string
        /// selects. Because the name is passed as a parameter, quotes or brackets in it need no
        /// escaping. A null name becomes DBNull, and a comparison with NULL matches no row, so the
        /// result is then false. There is no catch, so a failed Open or query throws to the caller;
        /// CreateDB does not intercept it.
        /// </summary>
        public static bool CheckExistingDB(string cnStr, string strDBName)
        {
            bool bolVysledek = false;

            //připojím se z daným připojovacím řetězcem do systémové databáze
            string strSQL = "SELECT name FROM master.dbo.sysdatabases WHERE name = @DBName";
            SqlConnection cn = new SqlConnection(cnStr);
            cn.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, cn))
            {
                cmd.Parameters.Add(new SqlParameter("@DBName", strDBName));
                // The server does not receive a parameter whose Value is a C# null, so the loop
                // replaces null with DBNull.Value. The same loop recurs in the methods below.
                foreach (IDataParameter p in cmd.Parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
                SqlDataReader dr = cmd.ExecuteReader();
                // HasRows is enough; the row content is never read.
                if (dr.HasRows)
                {
                    bolVysledek = true;
                }

                dr.Close();

            }
            cn.Close();

            return bolVysledek;
        } // vrací true pokud databáze existovala, false pokud databáze neexistovala
        /// <summary>
        /// Reports whether a table named strTableName exists, in any schema, in database strDBName.
        /// The CASE EXISTS query always returns exactly one int row, either 1 or 0. Every failure
        /// is caught and yields false, including a missing database, a rejected login or a server
        /// that cannot be reached. A false result therefore does not tell a missing table apart
        /// from an unreachable database.
        /// </summary>
        public static bool CheckIfDatabaseExists(string cnStr, string strDBName , string strTableName)
        {
            bool bolVysledek = false;
            string strSQL = @"SELECT CASE WHEN EXISTS((SELECT * FROM information_schema.tables WHERE table_name = @TableName)) THEN 1 ELSE 0 END";
            
            // strDBName becomes the connection's catalog, so information_schema.tables below lists
            // that database's tables and no other.
            cnStr = cnStr + ";Initial Catalog=" + strDBName;

            try
            {
                SqlConnection cn = new SqlConnection(cnStr);
                cn.Open();
                using (SqlCommand cmd = new SqlCommand(strSQL, cn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TableName", strTableName));
                    foreach (IDataParameter p in cmd.Parameters)
                    {
                        if (p.Value == null)
                            p.Value = DBNull.Value;
                    }
                    // The cast to int holds because both CASE branches are int literals, so
                    // ExecuteScalar returns a boxed Int32.
                    if ((int)cmd.ExecuteScalar() == 1)
                    {
                        bolVysledek = true;
                    }
                }
                cn.Close();
            }
            catch
            {
                // Reached for every exception in the block, including the one raised when the
                // catalog named above does not exist on the server.
                bolVysledek = false;
            }

            return bolVysledek;
        }
        /// <summary>
        /// Creates the database with the Czech_CI_AS collation after two guards. An empty name, or
        /// a name that CheckExistingDB already finds, returns false without any message. The caller
        /// therefore cannot tell these cases from a failed CREATE by the result alone; only a
        /// failed CREATE DATABASE shows the error box that points to the dbcreator server role.
        /// </summary>
        public static bool CreateDB(string cnStr, string strDBName)
        {
            bool bolVysledek = false;

            if(String.IsNullOrEmpty(strDBName)) return bolVysledek; // kontrola jestli je zadaný název databáze
            if(CheckExistingDB(cnStr, strDBName) == true) return bolVysledek; // kontrola jestli databáze neexistuje

            // Closing brackets are doubled so the name stays one bracketed identifier: for example
            // My]Db becomes [My]]Db]. The statement runs through
            // ClassSpolecneMetody.ExecuteNonQuery, and its boolean result alone decides success.
            string strSQL = "CREATE DATABASE [" + strDBName.Replace("]", "]]") + "] COLLATE Czech_CI_AS;";
            if(ClassSpolecneMetody.ExecuteNonQuery(cnStr, strSQL, false) == true)
            {
                bolVysledek = true;
            }
            else
            {
                MessageBox.Show("Nepodařilo se vytvořit databázi! Zkontrolujte, jestli má uživatel na SQL Serveru oprávněn dbcreator.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bolVysledek = false;
            }
            return bolVysledek;
        }
        /// <summary>
        /// Gives the user whose login is Admin one granted row in tblPravaUzivatelu for every right
        /// listed in tblPrava_SeznamPrav. Both tables must already be filled, which is why
        /// CreateTables calls it after inserting the rights list and the Admin user. Nothing is
        /// written to the status grid here. An unreachable database or a missing Admin row ends the
        /// method silently, while a failing insert throws to the caller.
        /// </summary>
        public static void DoplnPravaAdmina(string cnStrWithCatalog)
        {
            // Zjistím kterých práv má uživatel Admin nabýt
            // Do tabulky tblPravaUzivatelu se nadefinují jednotlivá práva pro uživatele Admin
            int iUzivatelID = 0;
            string strSQLSelect = "SELECT UzivatelID FROM tblUzivatele WHERE UzivatelLogin = 'Admin'"; // uživatel Admin je adm uživatel (má všechny práva)
            SqlConnection cn1 = new SqlConnection(cnStrWithCatalog);
            try
            {
                cn1.Open();
            }
            catch
            {
                return; // při otevírání databáze se vůbec nepodařilo spojit s databází, končím
            }
            try
            {
            using (SqlCommand cmd1 = new SqlCommand(strSQLSelect, cn1))
            {
                SqlDataReader data = cmd1.ExecuteReader();
                if (data.HasRows)
                {
                    // Only the first returned row is used. The script below gives tblUzivatele no
                    // unique constraint on UzivatelLogin, so with several Admin rows Read takes
                    // whichever the server returns first.
                    data.Read();
                    iUzivatelID = Convert.ToInt32(data["UzivatelID"]);
                }
                else
                {
                    return; // uživatel nebyl vytvořen nebo nebyl nadefinován v tabulce tblUzivatele
                }
                data.Close();
            }
            int iPravoID = 0;
            // With the 24 rights seeded by CreateTables this writes 24 rows. A second call writes
            // 24 more, because tblPravaUzivatelu has no unique key on PravoID and UzivatelID.
            strSQLSelect = "SELECT PravoID FROM tblPrava_SeznamPrav ORDER BY PravoID"; // zapíšu přístup za všechna práva ze seznamu
            using (SqlCommand cmd = new SqlCommand(strSQLSelect, cn1))
            {
                // všechny definice práv uživatelů se zapíšou protože v případě ADM uživatele jsou všechny politiky práv true
                string strSQLInsert = @"INSERT INTO tblPravaUzivatelu ([PravoID], [UzivatelID], [Opravneni], [Hash]) VALUES (@PravoID, @UzivatelID, @Opravneni, @Hash) ";
                // A second connection is needed because the reader on cn1 stays open while the
                // inserts run. Without Multiple Active Result Sets, a connection accepts no other
                // command while a reader is open on it.
                SqlConnection cn2 = new SqlConnection(cnStrWithCatalog);
                cn2.Open();
                try
                {

                // ORDER BY PravoID makes the inserts run in ascending order; with the seed data,
                // right 1 comes first and right 117 last.
                SqlDataReader data = cmd.ExecuteReader();
                while (data.Read())
                {
                    iPravoID = Convert.ToInt32(data["PravoID"]);
                    using (SqlCommand cmd2 = new SqlCommand(strSQLInsert, cn2))
                    {
                        cmd2.Parameters.Add(new SqlParameter("@PravoID", iPravoID));
                        cmd2.Parameters.Add(new SqlParameter("@UzivatelID", iUzivatelID));
                        // Opravneni is a bit column, so true is stored as 1 and grants the right.
                        // DatabazeID is not in the column list and stays NULL.
                        cmd2.Parameters.Add(new SqlParameter("@Opravneni", true));
                        // A null argument resolves to the object overload of the SqlParameter
                        // constructor. The loop below then turns it into DBNull, so Hash is stored
                        // as NULL.
                        cmd2.Parameters.Add(new SqlParameter("@Hash", null));

                        foreach (IDataParameter p in cmd2.Parameters)
                        {
                            if (p.Value == null)
                                p.Value = DBNull.Value;
                        }
                        cmd2.ExecuteNonQuery();
                    }
                }
                data.Close();
                }
                finally
                {
                    cn2.Close();
                }

            }
            }
            finally
            {
                cn1.Close();
            }
        }
        /// <summary>
        /// Builds the whole schema and its default data in a fresh database: 37 tables, 3 scalar
        /// functions and 12 inserts, plus the Admin rights. Every step except DoplnPravaAdmina is
        /// logged as one grid row. Each step runs on its own through ExecuteSQLScript, and a
        /// failure is logged and then passed over, so later steps still run even when a table they
        /// depend on is missing. No script names a database, so cnStrWithCatalog must already point
        /// at the new one.
        /// </summary>
        public static void CreateTables(string cnStrWithCatalog)
        {
            string strSQL = string.Empty;
            string strVysledekSQLScriptuOK = string.Empty;
            string strVysledekSQLScriptuErr = string.Empty;
            // Vytvoření tabulek ještě před definováním cizích klíčů!
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblAktivace]([NazevStanice] [nvarchar](63) NOT NULL, [Hash] [char](32) NOT NULL, [TS_Aktivace] [datetime] NOT NULL CONSTRAINT [DF_tblAktivace_TS_Aktivace]  DEFAULT (getdate()), CONSTRAINT [PK_tblAktivace] PRIMARY KEY CLUSTERED ([Hash] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            // Each step sets both a success text and an error text; VysledekSQLDoDGV logs only the
            // one that matches the result.
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblAktivace"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblAktivace";
            // A script whose CREATE TABLE succeeded but whose later constraint or index batch
            // failed is still logged as an error, and the table is left in place.
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // tblZamestnanci must exist before tblAbsence and tblZamestnanciPrava, whose foreign
            // keys point to ZamestnanecID. The two nonclustered indexes cover Prijmeni and Jmeno
            // separately.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblZamestnanci]([ZamestnanecID] [int] IDENTITY(1,1) NOT NULL,[FirmaOddeleniID] [int] NULL,[TitulPred] [nvarchar](50) NULL,[Jmeno] [nvarchar](50) NULL,[Prijmeni] [nvarchar](50) NULL,[TitulZa] [nvarchar](50) NULL,[JmenoGalsanix] [nvarchar](54) NULL,[OsobniCislo] [nvarchar](50) NULL,[Ulice] [nvarchar](50) NULL,[Mesto] [nvarchar](50) NULL,[PSC] [nvarchar](50) NULL,[ZamestnanOd] [date] NULL,[ZamestnanDo] [date] NULL,[SkrytDochazku] [bit] NULL,[PracovniDobaOd] [time](0) NULL,[PracovniDobaDo] [time](0) NULL,[DenniUvazek] [float] NULL,[TydenniUvazek] [float] NULL,[AutomatickePrestavky] [bit] NULL,[ZpusobVkladaniPrestavky] [int] NULL,[Prestavka_TypPrichoduOdchoduID] [int] NULL,[PrestavkaOdXZa] [time](0) NULL,[DelkaPrestavky] [time](0) NULL,[DovolenaRocniNarok] [float] NULL,[DovolenaStara] [float] NULL,[DovolenaDodatkova] [float] NULL,[DovolenaKraceni] [float] NULL,[SickDays] [float] NULL, [Poznamka] [nvarchar](255) NULL, CONSTRAINT [PK_tblZamestnanci] PRIMARY KEY CLUSTERED([ZamestnanecID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ALTER TABLE [dbo].[tblZamestnanci] ADD CONSTRAINT [DF_tblZamestnanci_SkrytDochazku]  DEFAULT ((0)) FOR [SkrytDochazku] GO CREATE NONCLUSTERED INDEX [IX_tblZamestnanciPrijmeni] ON [dbo].[tblZamestnanci]([Prijmeni] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO CREATE NONCLUSTERED INDEX [IX_tblZamestnanciJmeno] ON [dbo].[tblZamestnanci]([Jmeno] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblZamestnanci"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblZamestnanci";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblAbsenceDruhy]([DruhAbsenceID] [int] IDENTITY(1,1) NOT NULL,[DruhAbsence] [nvarchar](50) NOT NULL,[Zkratka] [nvarchar](3) NULL,[TypDilciAbsence] [smallint] NULL,[Poradi] [smallint] NULL,[BK] [smallint] NULL,CONSTRAINT [PK_tblAbsenceDruhy] PRIMARY KEY CLUSTERED ([DruhAbsenceID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblAbsenceDruhy"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblAbsenceDruhy";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Both referenced tables, tblAbsenceDruhy and tblZamestnanci, come from the steps
            // above. If either of them is missing, the matching ALTER TABLE batch fails and this
            // step is logged as an error, though tblAbsence itself stays. ON UPDATE CASCADE
            // carries key changes in tblAbsenceDruhy into tblAbsence.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblAbsence]([AbsenceID] [int] IDENTITY(1,1) NOT NULL,[ZamestnanecID] [int] NOT NULL,[VytvorilUzivatelID] [int] NULL,[DruhAbsenceID] [int] NOT NULL,[DatumOd] [date] NOT NULL,[DatumDo] [date] NOT NULL,[PrvniDenPolovinaDne] [bit] NOT NULL,[PosledniDenPolovinaDne] [bit] NOT NULL,[PrvniDenAbsenceHod] [real] NULL,[PosledniDenAbsenceHod] [real] NULL,[Poznamka] [nvarchar](255) NULL,[VcetneDnuVolna] [bit] NOT NULL,CONSTRAINT [PK_tblAbsence] PRIMARY KEY CLUSTERED ([AbsenceID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ALTER TABLE [dbo].[tblAbsence] ADD  CONSTRAINT [DF_tblAbsence_PrvniDenPolovinaDne]  DEFAULT ((0)) FOR [PrvniDenPolovinaDne] GO ALTER TABLE [dbo].[tblAbsence] ADD  CONSTRAINT [DF_tblAbsence_PosledniDenPolovinaDne]  DEFAULT ((0)) FOR [PosledniDenPolovinaDne] GO ALTER TABLE [dbo].[tblAbsence] ADD  CONSTRAINT [DF_tblAbsence_VcetneDnuVolna]  DEFAULT ((0)) FOR [VcetneDnuVolna] GO ALTER TABLE [dbo].[tblAbsence]  WITH CHECK ADD  CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] FOREIGN KEY([DruhAbsenceID]) REFERENCES [dbo].[tblAbsenceDruhy] ([DruhAbsenceID]) ON UPDATE CASCADE GO ALTER TABLE [dbo].[tblAbsence] CHECK CONSTRAINT [FK_tblAbsence_tblAbsenceDruhy] GO ALTER TABLE [dbo].[tblAbsence]  WITH CHECK ADD  CONSTRAINT [FK_tblAbsence_tblZamestnanci] FOREIGN KEY([ZamestnanecID]) REFERENCES [dbo].[tblZamestnanci] ([ZamestnanecID]) GO ALTER TABLE [dbo].[tblAbsence] CHECK CONSTRAINT [FK_tblAbsence_tblZamestnanci] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblAbsence"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblAbsence";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblFormulare](	[FormID] [int] NULL, [SystemFrmName] [nvarchar](60) NULL,[NazevAgendy] [nvarchar](60) NULL) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblFormulare"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblFormulare";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblGlobalniNastaveni]([Pole] [nvarchar](50) NOT NULL,[strValue] [nvarchar](255) NULL,[intValue] [int] NULL,[dblValue] [float] NULL,[datValue] [datetime] NULL,[bolValue] [bit] NULL, CONSTRAINT [PK_ptblGlobalniNastaveni] PRIMARY KEY CLUSTERED ([Pole] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblGlobalniNastaveni"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblGlobalniNastaveni";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // SkupinaID has no IDENTITY, so the seed insert below supplies the explicit keys 1 and
            // 100. PravoID in the next table works the same way.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblPrava_Skupiny](	[SkupinaID] [int] NOT NULL CONSTRAINT [DF_tblPrava_Skupiny_SkupinaID]  DEFAULT ((0)), [Poradi] [tinyint] NULL,	[Skupina] [nvarchar](50) NULL, CONSTRAINT [PK_tblPrava_Skupiny] PRIMARY KEY NONCLUSTERED ([SkupinaID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrava_Skupiny"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrava_Skupiny";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // The foreign key to tblPrava_Skupiny needs the previous step to have succeeded. ON
            // UPDATE CASCADE propagates changes to a group key into its rights.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblPrava_SeznamPrav]([PravoID] [int] NOT NULL CONSTRAINT [DF_tblPrava_SeznamPrav_PravoID] DEFAULT ((0)), [SkupinaID] [int] NULL, [PravoPopis] [nvarchar](70) NULL, [PoradiVeSkupine] [tinyint] NULL, CONSTRAINT [PK_tblPrava_SeznamPrav] PRIMARY KEY NONCLUSTERED ([PravoID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ALTER TABLE [dbo].[tblPrava_SeznamPrav] WITH CHECK ADD  CONSTRAINT [FK_tblPrava_Skupiny_tblPrava_seznamPrav] FOREIGN KEY([SkupinaID]) REFERENCES [dbo].[tblPrava_Skupiny] ([SkupinaID])ON UPDATE CASCADE GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrava_SeznamPrav"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrava_SeznamPrav";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // The foreign key to tblPrava_SeznamPrav uses ON UPDATE CASCADE ON DELETE CASCADE, so
            // deleting a right removes every user's row for it. UzivatelID has no foreign key
            // here.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblPravaUzivatelu]([PravoUzivateleID] [int] IDENTITY(1,1) NOT NULL,[DatabazeID] [int] NULL,[PravoID] [int] NULL,[UzivatelID] [int] NULL,[Opravneni] [bit] NOT NULL CONSTRAINT [DF_tblPrava_Opravneni]  DEFAULT ((0)),[Hash] [char](66) NULL, CONSTRAINT [PK_tblPrava] PRIMARY KEY NONCLUSTERED ([PravoUzivateleID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ALTER TABLE [dbo].[tblPravaUzivatelu]  WITH CHECK ADD  CONSTRAINT [FK_tblPrava_SeznamPrav_tblPrava] FOREIGN KEY([PravoID]) REFERENCES [dbo].[tblPrava_SeznamPrav] ([PravoID]) ON UPDATE CASCADE ON DELETE CASCADE GO ALTER TABLE [dbo].[tblPravaUzivatelu] CHECK CONSTRAINT [FK_tblPrava_SeznamPrav_tblPrava] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPravaUzivatelu"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPravaUzivatelu";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // The bit default ((-1)) is stored as 1, because SQL Server turns any non-zero value
            // into 1 for bit. The foreign key from UzivatelID to the same column of the same table
            // is satisfied by every row.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblUzivatele]([UzivatelID] [int] IDENTITY(1,1) NOT NULL,[UzivatelJmeno] [nvarchar](100) NOT NULL,[UzivatelLogin] [nvarchar](30) NOT NULL,[Heslo] [char](128) NOT NULL,[UzivatelAktivni] [bit] NOT NULL CONSTRAINT [DF_tblUzivatele_UzivatelAktivni]  DEFAULT ((-1)), CONSTRAINT [PK_tblPracovniciRS] PRIMARY KEY NONCLUSTERED (	[UzivatelID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ALTER TABLE [dbo].[tblUzivatele]  WITH CHECK ADD  CONSTRAINT [FK_tblUzivatele_tblUzivatele] FOREIGN KEY([UzivatelID]) REFERENCES [dbo].[tblUzivatele] ([UzivatelID]) GO ALTER TABLE [dbo].[tblUzivatele] CHECK CONSTRAINT [FK_tblUzivatele_tblUzivatele] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblUzivatele"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblUzivatele";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblLicence]([Licence] [nvarchar](max) NULL) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblLicence"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblLicence";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);
            
            // IP is nvarchar(15), which is the length of the longest dotted IPv4 address,
            // 255.255.255.255.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblLogPrihlaseniUzivatelu]([UserLoginID] [int] IDENTITY(1,1) NOT NULL,	[LoginName] [nvarchar](50) NULL, [LoginSuccess] [bit] NOT NULL CONSTRAINT [DF_tblLogUserLogin_LoginSuccess]  DEFAULT ((0)),	[IP] [nvarchar](15) NULL, [TS_Login] [datetime] NULL CONSTRAINT [DF_tblLogUserLogin_TS_Login]  DEFAULT (getdate()), CONSTRAINT [PK_UserLoginID] PRIMARY KEY NONCLUSTERED ([UserLoginID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblLogPrihlaseniUzivatelu"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblLogPrihlaseniUzivatelu";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblFirmaOddeleni]([FirmaOddeleniID] [int] IDENTITY(1,1) NOT NULL,[FirmaOddeleni] [nvarchar](50) NULL,[Poradi] [int] NULL,CONSTRAINT [PK_tblFirmaOddeleni] PRIMARY KEY CLUSTERED ([FirmaOddeleniID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblFirmaOddeleni"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblFirmaOddeleni";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblLogMailyChybyZpracovani]([LogMailChybaID] [int] IDENTITY(1,1) NOT NULL,[EmailID] [int] NULL,[Chyba] [nvarchar](255) NULL,[TS] [datetime] NULL CONSTRAINT [DF_tblLogMailyChybyZpracovani_TS] DEFAULT (getdate()),[OK] [bit] NULL CONSTRAINT [DF_tblLogMailyChybyZpracovani_OK]  DEFAULT ((0)),CONSTRAINT [PK_tblLogMailyChybyZpracovani] PRIMARY KEY CLUSTERED ([LogMailChybaID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblLogMailyChybyZpracovani"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblLogMailyChybyZpracovani";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblLogMailyStazeni]([StazeniDochazkyID] [int] IDENTITY(1,1) NOT NULL,[UzivatelID] [int] NOT NULL,[CasStazeni] [datetime] NOT NULL,CONSTRAINT [PK_tblLogMailyStazeni] PRIMARY KEY CLUSTERED ([StazeniDochazkyID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblLogMailyStazeni"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblLogMailyStazeni";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // This table's Hash column is char(66), the same width as Hash in tblPravaUzivatelu
            // and tblPrichodyOdchody.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblMailyPrijate]([EmailID] [int] IDENTITY(1,1) NOT NULL,[MessageID] [nvarchar](100) NULL,[MessageFrom] [nvarchar](50) NULL,[MessageSubject] [nvarchar](100) NULL,[MessageBodyAsText] [nvarchar](max) NULL,[DateSentUTC] [datetime] NULL,[DateSentLocalTime] [datetime] NULL,[CasZpracovani] [datetime] NULL,[StavZpracovani] [smallint] NULL CONSTRAINT [DF_tblMailyPrijate_StavZpracovani]  DEFAULT ((0)),[Hash] [char](66) NULL,CONSTRAINT [PK_tblMailyPrijate] PRIMARY KEY CLUSTERED ([EmailID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblMailyPrijate"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblMailyPrijate";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblParsovaneVyrazy]([ParsovanyVyrazID] [int] IDENTITY(1,1) NOT NULL,[TypID] [int] NULL,[TypPrichoduOdchoduID] [int] NULL,[ParsovanyVyraz] [nvarchar](100) NOT NULL,[Foto] [bit] NULL CONSTRAINT [DF_tblParsovaneVyrazy_Foto]  DEFAULT ((0)),CONSTRAINT [PK_tblParsovaneVyrazy] PRIMARY KEY CLUSTERED ([ParsovanyVyrazID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblParsovaneVyrazy"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblParsovaneVyrazy";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblParsovaneVyrazyTypy]([TypID] [int] IDENTITY(1,1) NOT NULL,[Typ] [nvarchar](50) NOT NULL,CONSTRAINT [PK_tblParsovaneVyrazyTypy] PRIMARY KEY CLUSTERED ([TypID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblParsovaneVyrazyTypy"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblParsovaneVyrazyTypy";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblHromadneVlozeniDat]([HromadneVlozeniID] [int] IDENTITY(1,1) NOT NULL,[DatumCasVlozeni] [datetime] NOT NULL,[VytvorilUzivatelID] [int] NOT NULL,CONSTRAINT [PK_tblHromadneVlozeniDat] PRIMARY KEY CLUSTERED([HromadneVlozeniID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ALTER TABLE [dbo].[tblHromadneVlozeniDat] ADD  CONSTRAINT [DF_tblHromadneVlozeniDat_DatumCasVlozeni]  DEFAULT (getdate()) FOR [DatumCasVlozeni] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblHromadneVlozeniDat"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblHromadneVlozeniDat";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Only ZapocitavatDoPracovniDoby gets a default, so every other NOT NULL bit column
            // must be given on each insert, as the seed rows below do.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblPrichodyOdchodyTypy]([TypPrichoduOdchoduID] [int] IDENTITY(1,1) NOT NULL,[TypPrichoduOdchodu] [nvarchar](59) NOT NULL,[BarvaPozadiHex] [varchar](7) NULL,[BarvaPismaHex] [varchar](7) NULL,[Poradi] [int] NULL,[Prichod] [bit] NOT NULL,[Odchod] [bit] NOT NULL,[Priorita] [bit] NOT NULL,[ZapocitavatDoPracovniDoby] [bit] NOT NULL,[ZapocitavatDoPrestavek] [bit] NOT NULL,[ZapocitavatDoPreruseni] [bit] NOT NULL,[AutomatickePrestavky] [bit] NOT NULL,CONSTRAINT [PK_tblPrichodyOdchodyTypy] PRIMARY KEY CLUSTERED ([TypPrichoduOdchoduID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ALTER TABLE [dbo].[tblPrichodyOdchodyTypy] ADD  CONSTRAINT [DF_tblPrichodyOdchodyTypy_NeprerusujeOdpracovanouDobu]  DEFAULT ((0)) FOR [ZapocitavatDoPracovniDoby] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrichodyOdchodyTypy"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrichodyOdchodyTypy";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Created after tblHromadneVlozeniDat, tblParsovaneVyrazy and tblPrichodyOdchodyTypy,
            // because all three are referenced by its foreign keys. The key to
            // tblHromadneVlozeniDat is added WITH NOCHECK, and its CHECK CONSTRAINT batch then
            // enables it. With ON DELETE CASCADE, deleting a tblHromadneVlozeniDat row deletes the
            // tblPrichodyOdchody rows that reference it.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblPrichodyOdchody]([UdalostID] [int] IDENTITY(1,1) NOT NULL,[ZamestnanecID] [int] NULL,[ParsovanyVyrazID] [int] NULL,[TypPrichoduOdchoduID] [int] NULL,[DatumCas] [datetime] NULL,[ZdrojID] [int] NULL,[EmailID] [int] NULL,[Ignorovat] [bit] NOT NULL,[Poznamka] [nvarchar](255) NULL,[NaposledyEditovalUzivatelID] [int] NULL,[VytvorilUzivatelID] [int] NULL,[TS_PosledniCasEditace] [datetime] NULL,[TS_CasVytvoreni] [datetime] NULL,[Hash] [char](66) NULL,[HromadneVlozeniID] [int] NULL,CONSTRAINT [PK_tblPrichodyOdchody] PRIMARY KEY CLUSTERED(	[UdalostID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ALTER TABLE [dbo].[tblPrichodyOdchody] ADD  CONSTRAINT [DF_tblPrichodyOdchody_Ignorovat]  DEFAULT ((0)) FOR [Ignorovat] GO ALTER TABLE [dbo].[tblPrichodyOdchody] ADD  CONSTRAINT [DF__tblPricho__TS_Ca__05D8E0BE]  DEFAULT (getdate()) FOR [TS_CasVytvoreni] GO ALTER TABLE [dbo].[tblPrichodyOdchody]  WITH NOCHECK ADD  CONSTRAINT [FK_tblPrichodyOdchody_tblHromadneVlozeniDat] FOREIGN KEY([HromadneVlozeniID]) REFERENCES [dbo].[tblHromadneVlozeniDat] ([HromadneVlozeniID]) ON DELETE CASCADE NOT FOR REPLICATION GO ALTER TABLE [dbo].[tblPrichodyOdchody] CHECK CONSTRAINT [FK_tblPrichodyOdchody_tblHromadneVlozeniDat] GO ALTER TABLE [dbo].[tblPrichodyOdchody]  WITH CHECK ADD  CONSTRAINT [FK_tblPrichodyOdchody_tblParsovaneVyrazy_ParsovanyVyrazID] FOREIGN KEY([ParsovanyVyrazID]) REFERENCES [dbo].[tblParsovaneVyrazy] ([ParsovanyVyrazID]) GO ALTER TABLE [dbo].[tblPrichodyOdchody] CHECK CONSTRAINT [FK_tblPrichodyOdchody_tblParsovaneVyrazy_ParsovanyVyrazID] GO ALTER TABLE [dbo].[tblPrichodyOdchody]  WITH CHECK ADD  CONSTRAINT [FK_tblPrichodyOdchody_tblPrichodyOdchodyTypy_TypPrichoduOdchoduID] FOREIGN KEY([TypPrichoduOdchoduID]) REFERENCES [dbo].[tblPrichodyOdchodyTypy] ([TypPrichoduOdchoduID]) GO ALTER TABLE [dbo].[tblPrichodyOdchody] CHECK CONSTRAINT [FK_tblPrichodyOdchody_tblPrichodyOdchodyTypy_TypPrichoduOdchoduID] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrichodyOdchody"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrichodyOdchody";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblPrichodyOdchodyZdrojeUdalosti]([ZdrojUdalostiPrichoduOdchoduID] [int] IDENTITY(1,1) NOT NULL,[ZdrojUdalostiPrichoduOdchodu] [nvarchar](50) NOT NULL, CONSTRAINT [PK_tblPrichodyOdchodyZdrojeUdalosti] PRIMARY KEY CLUSTERED ([ZdrojUdalostiPrichoduOdchoduID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrichodyOdchodyZdrojeUdalosti"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrichodyOdchodyZdrojeUdalosti";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);
            
            // Repeats the event columns of tblPrichodyOdchody and adds TS_CasZmeny,
            // EditovalUzivatelID and TS_CasEditace. It has no foreign keys, so deleting an event
            // does not cascade here.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblPrichodyOdchodyZmeny]([ZmenaID] [int] IDENTITY(1,1) NOT NULL,[TS_CasZmeny] [datetime] NULL CONSTRAINT [DF_tblPrichodyOdchodyZmeny_TS_CasZmeny]  DEFAULT (getdate()), [UdalostID] [int] NOT NULL,	[ZamestnanecID] [int] NULL,	[ParsovanyVyrazID] [int] NULL,	[TypPrichoduOdchoduID] [int] NULL,[DatumCas] [datetime] NULL,[ZdrojID] [int] NULL,[EmailID] [int] NULL,[Ignorovat] [bit] NOT NULL CONSTRAINT [DF_tblPrichodyOdchodyZmeny_Ignorovat]  DEFAULT ((0)),	[Poznamka] [nvarchar](255) NULL,[EditovalUzivatelID] [int] NULL,[TS_CasEditace] [datetime] NULL CONSTRAINT [DF_tblPrichodyOdchodyZmeny_TS_CasEditace]  DEFAULT (getdate()), CONSTRAINT [PK_tblPrichodyOdchodyZmeny] PRIMARY KEY CLUSTERED ([ZmenaID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrichodyOdchodyZmeny"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrichodyOdchodyZmeny";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblPrichodyOdchodyAutomatickePrestavky]([AutoPrestavkaID] [int] IDENTITY(1,1) NOT NULL,[ZamestnanecID] [int] NOT NULL,[Datum] [date] NOT NULL, CONSTRAINT [PK_tblPrichodyOdchodyAutomatickePrestavky] PRIMARY KEY CLUSTERED (	[AutoPrestavkaID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblPrichodyOdchodyAutomatickePrestavky"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblPrichodyOdchodyAutomatickePrestavky";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblUzivatelskaNastaveni]([UzivatelID] [int] NOT NULL,[Pole] [nvarchar](100) NOT NULL,[strValue] [ntext] NULL,[intValue] [int] NULL,[dblValue] [float] NULL,[bolValue] [bit] NULL) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblUzivatelskaNastaveni"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblUzivatelskaNastaveni";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblVerzeDat]([VerzeDatID] [int] IDENTITY(1,1) NOT NULL, [VerzeDat] [nvarchar](13) NOT NULL, [UpdateDne] [datetime] NOT NULL, [Stanice] [nvarchar](63) NULL, [UpdateOK] [bit] NOT NULL, CONSTRAINT [PK_tblVerzeDat] PRIMARY KEY CLUSTERED(	[VerzeDatID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ALTER TABLE [dbo].[tblVerzeDat] ADD  CONSTRAINT [DF_tblVerzeDat_UpdateDne]  DEFAULT (getdate()) FOR [UpdateDne] GO ALTER TABLE [dbo].[tblVerzeDat] ADD  CONSTRAINT [DF_tblVerzeDat_UpdateOK]  DEFAULT ((0)) FOR [UpdateOK] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblVerze"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblVerze";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // The unique index on ZamestnanecID plus UzivatelID allows one row per pair. Deleting
            // an employee cascades to that employee's rows.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblZamestnanciPrava]([ZamestnanecID] [int] NOT NULL,[UzivatelID] [int] NOT NULL,[Opravneni] [int] NOT NULL) ON [PRIMARY] GO ALTER TABLE [dbo].[tblZamestnanciPrava] ADD  CONSTRAINT [DF_tblZamestnanciPrava_Opravneni]  DEFAULT ((0)) FOR [Opravneni] GO ALTER TABLE [dbo].[tblZamestnanciPrava]  WITH CHECK ADD  CONSTRAINT [FK_tblZamestnanciPrava_tblZamestnanci] FOREIGN KEY([ZamestnanecID]) REFERENCES [dbo].[tblZamestnanci] ([ZamestnanecID]) ON DELETE CASCADE GO ALTER TABLE [dbo].[tblZamestnanciPrava] CHECK CONSTRAINT [FK_tblZamestnanciPrava_tblZamestnanci] GO CREATE UNIQUE NONCLUSTERED INDEX [IX_tblZamestnanciPrava] ON [dbo].[tblZamestnanciPrava] ([ZamestnanecID] ASC,[UzivatelID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblZamestnanciPrava"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblZamestnanciPrava";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblTiskoveSestavy]([TiskSestavaID] [int] NOT NULL, [FormID] [int] NOT NULL, [NazevSestavy] [nvarchar](50) NOT NULL, [PopisSestavy] [nvarchar](max) NULL, [Vychozi] [bit] NOT NULL, [HromadnyTisk] [bit] NOT NULL, [Poradi] [int] NULL) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskoveSestavy"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskoveSestavy";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskAbsence]([UzivatelID] [int] NOT NULL,[DruhAbsenceID] [int] NULL,[Zamestnanec] [nvarchar](205) NULL,[DatumOd] [date] NULL,[DatumDo] [date] NULL,[AbsencePrvniDen] [nvarchar](50) NULL,[AbsencePosledniDen] [nvarchar](50) NULL,[Dny] [nvarchar](50) NULL,[Hodiny] [nvarchar](50) NULL, [Poznamka] [nvarchar](255) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskAbsence"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskAbsence";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDenniPrehledVsechZamestnancu]([UzivatelID] [int] NOT NULL, [ZamestnanecID] [int] NOT NULL, [Zamestnanec] [nvarchar](205) NOT NULL, [Datum] [date] NULL,	[Absence] [nvarchar](50) NULL,	[PracovniDobaOd] [nvarchar](50) NULL,	[PracovniDobaDo] [nvarchar](50) NULL,	[PrvniPrichodDne] [datetime] NULL, [PosledniOdchodDne] [datetime] NULL, [DenniUvazek] [nvarchar](10) NULL, [Odpracovano] [nvarchar](10) NULL, [Prestavky] [nvarchar](10) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDenniPrehledVsechZamestnancu"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDenniPrehledVsechZamestnancu";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDochazkaPrehled]([UzivatelID] [int] NOT NULL,[Zamestnanec] [nvarchar](205) NULL,[Datum] [date] NULL, [Cas] [datetime] NULL, [Udalost] [nvarchar](59) NULL, [Absence] [nvarchar](50) NULL, [Poznamka] [nvarchar](255) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaPrehled"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaPrehled";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDochazkaSouhrn]([UzivatelID] [int] NOT NULL,[ZamestnanecID] [int] NULL,[Datum] [date] NULL,[Den] [varchar](2) NULL,[Absence] [nvarchar](100) NULL,[PracovniDobaOd] [nvarchar](50) NULL,[PracovniDobaDo] [nvarchar](50) NULL,[PrvniPrichodDne] [datetime] NULL,[PosledniOdchodDne] [datetime] NULL,[DenniUvazek] [nvarchar](10) NULL,[Odpracovano] [nvarchar](10) NULL,[Prestavky] [nvarchar](10) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaSouhrn"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaSouhrn";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDochazkaSouhrnAbsence]([UzivatelID] [int] NOT NULL,[ZamestnanecID] [int] NULL,[DruhAbsenceID] [int] NULL,[AbsenceDny] [float] NULL,[AbsenceHod] [nvarchar](10) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaSouhrnAbsence"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnAbsence";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDochazkaSouhrnRozpisPD]([UzivatelID] [int] NOT NULL,[ZamestnanecID] [int] NOT NULL,[TypPrichoduOdchoduID] [int] NOT NULL,[TypPrichoduOdchodu] [nvarchar](59) NULL,[SouhrnnyCas] [nvarchar](13) NULL) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaSouhrnRozpisPD"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnRozpisPD";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDochazkaSouhrnRozpisSoNeSv]([UzivatelID] [int] NOT NULL, [ZamestnanecID] [int] NOT NULL, [SoNeSv] [nvarchar](59) NULL, [SoNeSvDny] [nvarchar](59) NULL, [SoNeSvCas] [nvarchar](13) NULL) ON [PRIMARY] GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaSouhrnRozpisSoNeSv"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnRozpisSoNeSv";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET QUOTED_IDENTIFIER ON GO SET ANSI_PADDING ON GO CREATE TABLE [dbo].[tblTiskDochazkaSouhrnSoucty]([UzivatelID] [int] NOT NULL,[ZamestnanecID] [int] NOT NULL,[ZamestnanecJmeno] [nvarchar](205) NULL,[CelkemPlanHodin] [nvarchar](50) NULL,[CelkemOdpracovano] [nvarchar](50) NULL,	[CelkemPrestavky] [nvarchar](50) NULL,	[ZamestnanecOsobniCislo] [nvarchar](50) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaSouhrnSoucty"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaSouhrnSoucty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE TABLE [dbo].[tblTiskDochazkaVsechZamestnancu]([UzivatelID] [int] NOT NULL, [Zamestnanec] [nvarchar](205) NULL,	[FirmaOddeleni] [nvarchar](50) NULL, [Odpracovano] [nvarchar](10) NULL,	[Absence] [nvarchar](10) NULL,	[D01] [nvarchar](15) NULL,	[D02] [nvarchar](15) NULL,	[D03] [nvarchar](15) NULL,	[D04] [nvarchar](15) NULL,	[D05] [nvarchar](15) NULL,	[D06] [nvarchar](15) NULL,	[D07] [nvarchar](15) NULL,	[D08] [nvarchar](15) NULL,	[D09] [nvarchar](15) NULL,	[D10] [nvarchar](15) NULL,	[D11] [nvarchar](15) NULL,	[D12] [nvarchar](15) NULL,	[D13] [nvarchar](15) NULL,	[D14] [nvarchar](15) NULL,	[D15] [nvarchar](15) NULL,	[D16] [nvarchar](15) NULL,	[D17] [nvarchar](15) NULL,	[D18] [nvarchar](15) NULL,	[D19] [nvarchar](15) NULL,	[D20] [nvarchar](15) NULL,	[D21] [nvarchar](15) NULL,	[D22] [nvarchar](15) NULL,	[D23] [nvarchar](15) NULL,	[D24] [nvarchar](15) NULL,	[D25] [nvarchar](15) NULL,	[D26] [nvarchar](15) NULL,	[D27] [nvarchar](15) NULL,	[D28] [nvarchar](15) NULL,	[D29] [nvarchar](15) NULL,	[D30] [nvarchar](15) NULL,	[D31] [nvarchar](15) NULL) ON [PRIMARY] GO SET ANSI_PADDING OFF GO ";
            strVysledekSQLScriptuOK = "Vytvořena tabulka tblTiskDochazkaVsechZamestnancu"; strVysledekSQLScriptuErr = "Chyba při vytváření tabulky tblTiskDochazkaVsechZamestnancu";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // fnSQLServerBackupDir reads the BackupDirectory value under the MSSQLServer registry
            // key of the instance through master.dbo.xp_instance_regread and returns it.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnSQLServerBackupDir]() RETURNS NVARCHAR(4000)  AS BEGIN  DECLARE @path NVARCHAR(4000) EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output' RETURN @path END  GO ";
            strVysledekSQLScriptuOK = "Vytvořena scalar funkce fnSQLServerBackupDir"; strVysledekSQLScriptuErr = "Chyba při vytváření funkce fnSQLServerBackupDir";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // This script has no trailing GO, so the whole CREATE FUNCTION text up to its final
            // END forms the last batch. The function returns NULL when no tblZamestnanci row has
            // the given ZamestnanecID, because @JmenoZamestnance is then never assigned.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnJmenoZamestnanceFromZamestnanecID] (@ZamestnanecID int,@TypZobrazeni int) RETURNS varchar(206) AS BEGIN DECLARE @JmenoZamestnance varchar(206) SELECT @JmenoZamestnance = dbo.fnSestavJmenoZamestnance(TitulPred, Jmeno, Prijmeni, TitulZa, @TypZobrazeni) FROM tblZamestnanci WHERE(ZamestnanecID = @ZamestnanecID) RETURN @JmenoZamestnance END ";
            strVysledekSQLScriptuOK = "Vytvořena skalární funkce fnJmenoZamestnanceFromZamestnanecID"; strVysledekSQLScriptuErr = "Chyba při vytváření skalární funkce fnJmenoZamestnanceFromZamestnanecID";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // NULL parts become empty strings, and then @Format picks the layout; formats 0 and 1
            // give the same result. With TitulPred T1, Jmeno J, Prijmeni P and TitulZa T2: 0 or 1
            // gives P J, 2 gives J P, 3 gives T1 P J, T2 and 4 gives T1 J P, T2. Format 5 gives P
            // J, T1, T2 and 6 gives J P, T1, T2. Any other @Format returns NULL, because
            // @SestaveneJmeno is never set. LTRIM and RTRIM strip the char(206) padding and the
            // leading blank left by an empty TitulPred.
            strSQL = @"SET ANSI_NULLS ON GO SET QUOTED_IDENTIFIER ON GO CREATE FUNCTION [dbo].[fnSestavJmenoZamestnance] ( @TitulPred varchar(50), @Jmeno varchar(50), @Prijmeni varchar(50), @TitulZa varchar(50), @Format int ) RETURNS varchar(270) AS BEGIN DECLARE @SestaveneJmeno char(206) DECLARE @Oddelovac char(2) IF (@TitulPred IS NULL) BEGIN SET @TitulPred = ''	 END IF (@Jmeno IS NULL) BEGIN SET @Jmeno = ''	 END IF (@Prijmeni IS NULL) BEGIN SET @Prijmeni = ''	 END IF (@TitulZa IS NULL) BEGIN SET @TitulZa = ''	 END IF @Format = 0 BEGIN SET @SestaveneJmeno = @Prijmeni + N' ' + @Jmeno RETURN LTRIM(RTRIM(@SestaveneJmeno)) END IF @Format = 1 BEGIN SET @SestaveneJmeno = @Prijmeni + N' ' + @Jmeno RETURN LTRIM(RTRIM(@SestaveneJmeno)) END IF @Format = 2 BEGIN SET @SestaveneJmeno =@Jmeno + N' ' + @Prijmeni RETURN LTRIM(RTRIM(@SestaveneJmeno)) END IF @Format = 3 BEGIN IF @TitulZa != '' BEGIN SET @TitulZa = ', ' + @TitulZa END SET @SestaveneJmeno = @TitulPred + ' ' + LTRIM(RTRIM(@Prijmeni + N' ' + @Jmeno)) + @TitulZa RETURN LTRIM(RTRIM(@SestaveneJmeno)) END IF @Format = 4 BEGIN IF @TitulZa != '' BEGIN SET @TitulZa = ', ' + @TitulZa END SET @SestaveneJmeno = @TitulPred + ' ' + LTRIM(RTRIM(@Jmeno + N' ' + @Prijmeni)) + @TitulZa RETURN LTRIM(RTRIM(@SestaveneJmeno)) END IF @Format = 5 BEGIN IF @TitulPred != '' BEGIN SET @TitulPred = ', ' + @TitulPred END IF @TitulZa != '' BEGIN SET @TitulZa = ', ' + @TitulZa END SET @SestaveneJmeno = LTRIM(RTRIM(@Prijmeni + N' ' + @Jmeno)) + @TitulPred + @TitulZa RETURN LTRIM(RTRIM(@SestaveneJmeno)) END IF @Format = 6 BEGIN IF @TitulPred != '' BEGIN SET @TitulPred = ', ' + @TitulPred END IF @TitulZa != '' BEGIN SET @TitulZa = ', ' + @TitulZa END SET @SestaveneJmeno = LTRIM(RTRIM(@Jmeno + N' ' + @Prijmeni)) + @TitulPred + @TitulZa RETURN LTRIM(RTRIM(@SestaveneJmeno)) END RETURN @SestaveneJmeno END";
            strVysledekSQLScriptuOK = "Vytvořena skalární funkce fnSestavJmenoZamestnance"; strVysledekSQLScriptuErr = "Chyba při vytváření skalární funkce fnSestavJmenoZamestnance";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Numeric columns receive quoted literals such as '1', which SQL Server converts
            // implicitly. FormID values 1 to 4 are the ones the tblTiskoveSestavy rows further
            // down refer to.
            strSQL = "INSERT INTO [dbo].[tblFormulare] ([FormID],[SystemFrmName],[NazevAgendy]) VALUES ('1','frmDochazkaSouhrn','Docházka'), ('2','frmDochazkaDenni','Denní docházka'), ('3','frmAbsence','Absence'), ('4','frmDochazkaDenniVsichniZamestnanci','Denní přehled docházky') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblFormulare naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblFormulare výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Group keys 1 and 100 must match the SkupinaID values used by tblPrava_SeznamPrav in
            // the next step, because of its foreign key.
            strSQL = "INSERT INTO [dbo].[tblPrava_Skupiny] ([SkupinaID],[Poradi],[Skupina]) VALUES  ('1','1','Docházka'),  ('100','2','Administrace') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblPrava_Skupiny naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblPrava_Skupiny výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Inserts 24 rights, with gaps in the numbering: PravoID 1 to 12 belong to group 1 and
            // 101 to 117 to group 100. PoradiVeSkupine sets the order within a group.
            // DoplnPravaAdmina later grants every row of this table to Admin, so a right added
            // here is granted as well.
            strSQL = "INSERT INTO [dbo].[tblPrava_SeznamPrav] ([PravoID],[SkupinaID],[PravoPopis],[PoradiVeSkupine]) VALUES ('1','1','Zobrazení denní docházky','1'), ('2','1','Zobrazení souhrnné docházky','3'), ('4','1','Zobrazení stažených dat z MyGALSANIX','9'), ('5','1','Stažení dat z MyGalsanix','10'), ('6','1','Zobrazení historie událostí','8'), ('8','1','Mazání docházky','7'), ('11','1','Opakované zpracování stažených dat','11'), ('12','1','Zobrazení absencí','4'), ('101','100','Zobrazení globálních nastavení programu','1'), ('102','100','Editace globálních nastavení programu','2'), ('103','100','Aktualizace aplikace','15'), ('105','100','Zobrazení uživatelských účtů a práv','3'), ('106','100','Editace uživatelských účtů a práv','4'), ('107','100','Zobrazení seznamu zaměstnanců','5'), ('108','100','Editace seznamu zaměstnanců','6'), ('109','100','Zobrazení definice PG výstupů','7'), ('110','100','Editace definice PG výstupů','8'), ('111','100','Zobrazení logů','11'), ('112','100','Změna hesla jiného uživatele','12'), ('113','100','Editace uživatelů programu','13'), ('114','100','Zobrazení typů příchodů a odchodů','9'), ('115','100','Editace typů příchodů a odchodů','10'), ('116','100','Deaktivace stanic','14'), ('117','100','Zálohování dat','16') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblPrava_SeznamPrav naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblPrava_SeznamPrav výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // This string is not verbatim, so each \r\n becomes a real line break inside
            // PopisSestavy. FormID points at the tblFormulare keys inserted above, but no foreign
            // key enforces it.
            strSQL = "INSERT INTO [dbo].[tblTiskoveSestavy] ([TiskSestavaID], [FormID], [NazevSestavy], [PopisSestavy], [Vychozi], [HromadnyTisk], [Poradi]) VALUES ('1', '1', 'Docházka zaměstnance ve zvoleném období', 'Souhrnná docházka vybraného nebo všech zaměstnanců ve zvoleném období (zpravidla kalendářní měsíc). \r\nSestava obsahuje souhrnný počet odpracovaných hodin, přestávek, počet pracovních dnů/svátků ve vybraném období a souhrn absence.', '1', '1', '1'), ('2', '1', 'Evidence docházky', 'Souhrnná evidence docházky vybraného nebo všech zaměstnanců za kalendářní měsíc. Sestava zobrazuje dny v měsíci ve sloupcích a pro každý den v měsíci je v poli uveden souhrn odpracované doby v daném dni. Poslední sloupec tabulky obsahuje součet odpracovaných hodin v kalendářním měsíci.', '0', '1', '3'), ('3', '1', 'Aby se vlk nažral a koza zůstala celá...', 'Jedná se o fiktivní docházku určenou pro kontrolní orgány. \r\nPomocí průvodce je možné nadefinovat parametry  a typ výstupní sestavy. V průvodci se označí jeden nebo více zaměstnanců, pro které se sestava vygeneruje.', '0', '0', '4'), ('4', '2', 'Denní docházka zaměstnance', 'Podrobná docházka zaměstnance ve zvoleném dni. Sestava obsahuje všechny příchody a odchody.', '1', '1', '1'), ('5', '4', 'Denní přehled všech zaměstnanců', 'Přehled všch zaměstnanců souhrnně ve zvoleném dni.', '1', '0', '1'), ('6', '1', 'Podrobná docházka zaměstnance ve zvoleném období', 'Všechny příchody a odchody vybraného zaměstnance ve zvoleném období.', '0', '0', '2'), ('7', '3', 'Přehled absencí za vybrané období', 'Přehled absencí vybraného nebo všech zaměstnanců ve zvoleném období. Výchozí období je aktuální kalendářní rok.', '1', '1', '1'), ('8', '1', 'Přehled událostí změněných uživatelem', 'Sestava zobrazí všechny události, které byly změněny nebo vloženy uživatelem, případně dodatečně importovány z webové samoobsluhy My GALSANIX.', '0', '1', '5') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblTiskoveSestavy naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblTiskoveSestavy výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Inserts the single account with UzivatelLogin 'Admin' that DoplnPravaAdmina looks up
            // next. The Heslo value fills the char(128) column exactly and is stored as given.
            // UzivatelID comes from IDENTITY, so it is 1 on a fresh table.
            strSQL = "INSERT INTO [dbo].[tblUzivatele] ([UzivatelJmeno],[UzivatelLogin],[Heslo],[UzivatelAktivni]) VALUES ('Administrátor', 'Admin', '19c4fbec517e90e1e31bdacd0ffec7888973565ce2785c6367b75a9cb2d0e96242facf398b87c865c54744d6f681008a110460ecfd6797d3eab20e3dd368ff0b', '1') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblUzivatele naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblUzivatele výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Doplnit práva do tblPravaUzivatelu
            try
            {
                DoplnPravaAdmina(cnStrWithCatalog);
            }
            catch
            {
                DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti.Error, "Chyba při doplnění práv uživatele Admin");
            }

            // The company name from ClassGlobalniPromenne.gstrFirmaNazev goes through
            // mirator.SQL.StringToSQL, and the result is spliced into the VALUES clause as it is,
            // with no quotes added here. Only strValue is set; the other value columns stay NULL.
            strSQL = "INSERT INTO [dbo].[tblGlobalniNastaveni] ([Pole],[strValue]) VALUES ('FirmaNazev', " + mirator.SQL.StringToSQL(ClassGlobalniPromenne.gstrFirmaNazev, 255, true, false) + ") GO ";
            strVysledekSQLScriptuOK = "Tabulka tblGlobalniNastaveni naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblGlobalniNastaveni výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // DruhAbsenceID is IDENTITY, so on a fresh table these rows get 1 to 9 in the listed
            // order, with Dovolená as 1.
            strSQL = "INSERT INTO [dbo].[tblAbsenceDruhy] ([DruhAbsence],[Zkratka],[TypDilciAbsence],[Poradi],[BK]) VALUES ('Dovolená','D','2','1','1'), ('Nemoc','N','2','2',NULL), ('Placené volno','PV','2','3',NULL), ('Neplacené volno','NV','2','4',NULL), ('Neomluvená absence','A','2','5',NULL), ('Vojenské cvičení','V','2','6',NULL), ('Mateřská dovolená','MD','1','7',NULL), ('Ošetřovné','O','2','8',NULL), ('Sick days','SD','0','9','2') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblAbsenceDruhy naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblAbsenceDruhy výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // The TypID values 1 and 2 created here are the ones tblParsovaneVyrazy refers to in
            // the next step. There is no foreign key between them, so only the insert order on a
            // fresh table keeps the values matching.
            strSQL = "INSERT INTO [dbo].[tblParsovaneVyrazyTypy] ([Typ]) VALUES ('Výrazy definované Galsanixem'), ('Uživatelsky definované PG') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblParsovaneVyrazyTypy naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblParsovaneVyrazyTypy výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // TypPrichoduOdchoduID 1 and 2 point to the Příchod and Odchod rows inserted in the
            // next step, which receive identities 1 and 2; NULL leaves an expression without a
            // type. No foreign key joins these tables, so inserting before the target rows exist
            // does not fail.
            strSQL = "INSERT INTO [dbo].[tblParsovaneVyrazy] ([TypID],[TypPrichoduOdchoduID],[ParsovanyVyraz],[Foto]) VALUES ('1','2','Zajištěno uživatelem','0'), ('1','1','Odjištěno uživatelem','0'), ('1','2','Vzdáleně zajištěno uživatelem','0'), ('1','1','Vzdáleně odjištěno uživatelem','0'), ('1',NULL,'Zapnuto uživatelem','0'), ('2','2','Odchod','0'), ('2','1','Příchod','0') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblParsovaneVyrazy naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblParsovaneVyrazy výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // Seeds only an arrival and a departure type, with colours as hex strings. The Prichod
            // and Odchod flags mark which of the two each row is.
            strSQL = "INSERT INTO [dbo].[tblPrichodyOdchodyTypy] ([TypPrichoduOdchodu],[BarvaPozadiHex],[BarvaPismaHex],[Poradi],[Prichod],[Odchod],[Priorita],[ZapocitavatDoPracovniDoby],[ZapocitavatDoPrestavek],[ZapocitavatDoPreruseni],[AutomatickePrestavky]) VALUES ('Příchod','#00FF80','#000000','1','1','0','0','0','0','0','0'), ('Odchod - ukončení práce','#FF6347','#000000','2','0','1','0','0','0','0','0') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblPrichodyOdchodyTypy naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblPrichodyOdchodyTypy výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            // The five sources receive identities 1 to 5 in the listed order.
            // tblPrichodyOdchody.ZdrojID has no foreign key to this table.
            strSQL = "INSERT INTO [dbo].[tblPrichodyOdchodyZdrojeUdalosti] ([ZdrojUdalostiPrichoduOdchodu]) VALUES ('Galsanix'), ('Editováno uživatelem'), ('Vloženo uživatelem'), ('Import z J-Linku nebo webu MyGALSANIX'), ('Vloženo automaticky programem') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblPrichodyOdchodyZdrojeUdalosti naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblPrichodyOdchodyZdrojeUdalosti výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

            string strVerzeDat = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string strNazevStanice = System.Environment.MachineName;
            strSQL = "INSERT INTO tblVerzeDat (VerzeDat, Stanice, UpdateOK) VALUES ('" + strVerzeDat.Replace("'", "''") + "','" + strNazevStanice.Replace("'", "''") + "','1') GO ";
            strVysledekSQLScriptuOK = "Tabulka tblVerzeDat naplněna výchozími daty";
            strVysledekSQLScriptuErr = "Chyba při plnění tabulky tblVerzeDat výchozími daty";
            VysledekSQLDoDGV(ExecuteSQLScript(cnStrWithCatalog, strSQL), strVysledekSQLScriptuOK, strVysledekSQLScriptuErr);

        }
        /// <summary>
        /// Turns a script result into a grid row. True logs strOKVysledek with the OK icon; false
        /// logs strErrVysledek as an error, which also sets the global error flag.
        /// </summary>
        public static void VysledekSQLDoDGV(bool bolVysledekSQLScriptu, string strOKVysledek, string strErrVysledek)
        {
            if(bolVysledekSQLScriptu == true)
            {
                DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti.OK,strOKVysledek);
            }
            else
            {
                DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti.Error,strErrVysledek);
            }
        }
        /// <summary>
        /// Appends one row to dataGridView_Status on the form stored in
        /// ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek, so that form must be assigned
        /// before any logging. It runs on the calling thread and touches the control directly.
        /// </summary>
        public static void DoplnInfoProvedeneUdalostiDoDGV(TypUdalosti _TypUdalosti, string strPopisUdalosti)
        {
            object obrIkonka;

            switch (_TypUdalosti)
            {
                case TypUdalosti.OK:
                    // Each row gets its own new Bitmap built from the icon resource.
                    obrIkonka = new Bitmap(EvvoVel.Properties.Resources.ico_check_ok.ToBitmap());
                    break;
                case TypUdalosti.Error:
                    obrIkonka = new Bitmap(EvvoVel.Properties.Resources.Error.ToBitmap());
                    // This method only sets the flag and never clears it, so one failed step marks
                    // the whole configuration run.
                    ClassGlobalniPromenne.bolPriKonfiguraciDosloKChybe = true;
                    break;
                default:
                    // Reached only for a TypUdalosti value other than OK and Error, such as one
                    // cast from an int.
                    obrIkonka = new Bitmap(EvvoVel.Properties.Resources.Information.ToBitmap());
                    break;
            }

            // Values fill the grid columns in order: the icon goes into the first column and the
            // text into the second.
            ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.dataGridView_Status.Rows.Add(obrIkonka, strPopisUdalosti);
            // Scrolling to RowCount - 1 keeps the newest row visible; after the third row, for
            // example, index 2 becomes the first displayed row.
            ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.dataGridView_Status.FirstDisplayedScrollingRowIndex = ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.dataGridView_Status.RowCount - 1;
            // Refresh repaints the grid at once, because the setup work runs on the UI thread and
            // the message loop gets no chance to paint between steps.
            ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.dataGridView_Status.Refresh();
            // The 200 ms pause per row keeps each step visible. CreateTables logs 52 rows, which
            // adds about 10.4 seconds of waiting.
            System.Threading.Thread.Sleep(200);
        }

    }
}
