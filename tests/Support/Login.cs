/*
 * Sets up the application's static globals for a test as if the program had started and a user had
 * logged in. `As` first clears every public static `Form` field of `G`. It then splits the given
 * connection string into the server part and the catalog, stores the user id and name, and only
 * after that calls the loaders and reads the settings. `AddUser` writes a user row straight into
 * the database, with a password hash made the same way as in `As`'s globals, and can grant every
 * listed right.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using RalnoRia;
using G = RalnoRia.ClassGlobalniPromenne;

namespace Tests
{
    // Sets 003's globals as the start (config.xml → connection globals) and frmLogin (user, settings, rights) set them.
    public static class Login
    {
        /// <summary>
        /// Uses reflection to null each public static field of `G` whose type is a `Form` or a
        /// subclass of it, so that a form left over from an earlier test is never reused.
        /// </summary>
        public static void As(string connectionString, int userId)
        {
            // as after a start: no form of an earlier test is open
            foreach (var f in typeof(G).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(f => typeof(System.Windows.Forms.Form).IsAssignableFrom(f.FieldType)))
                f.SetValue(null, null);
            // For example, "Data Source=h;Initial Catalog=X;User ID=sa" gives an `AllDB` string
            // without the catalog and `gstrConnectionString` "…User ID=sa; Initial Catalog = X".
            // If the input has no catalog, `catalog` is empty and the appended clause names none.
            var b = new SqlConnectionStringBuilder(connectionString);
            string catalog = b.InitialCatalog;
            b.Remove("Initial Catalog");
            G.gstrConnectionStringAllDB = b.ConnectionString;
            G.gstrConnectionStringAllDBXXX = G.gstrConnectionStringAllDB;
            G.gstrConnectionStringInitialCatalog = catalog;
            G.gstrConnectionString = G.gstrConnectionStringAllDB + "; Initial Catalog = " + catalog;
            // Builds a prefix from the catalog passed through `ZabalSQLEntituDoHranatychZavorek`,
            // with ".dbo." appended.
            G.strDBJaDoDBO = ClassSpolecneMetody.ZabalSQLEntituDoHranatychZavorek(catalog) + ".dbo.";

            G.intPrihlasenyUzivatelID = userId;
            // The display name comes from a `Uzivatel` built from the same id, so that id must
            // already exist in `tblUzivatele`.
            G.strPrihlasenyUzivatelJmeno = new ClassSpolecneMetody.Uzivatel(userId).strUzivatelJmeno;

            G.NactiGlobalniPromenneProZaokrouhlovani();
            ClassVypocetDochazky.NaplnPubListTypyPrichoduOdchodu1();
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();
            // If the settings reader returns null, `Convert.ToInt32` gives 0 and
            // `Convert.ToBoolean` gives false.
            G.intTypZobrazeniJmenaZamestnance = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("TypZobrazeniZamestnance", "int"));
            G.intVyberZamestnancePoOtevreniAgendy = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", "int"));
            G.bolZobrazovatSouhrnCasuDesitkove = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("ZobrazovatSouhrnCasuDesitkove", "bol"));
            // Fixed to false, whatever is stored for the user.
            G.bolStahovatDataPoIntervalu = false;
            string jazyk = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("Jazyk", "str"));
            // A null or empty stored language falls back to "CZ".
            G.strJazykAplikace = string.IsNullOrEmpty(jazyk) ? "CZ" : jazyk;
        }

        // Admin: the user 002 creates first, with every right
        public static void Admin(string connectionString) => As(connectionString, 1);

        // A user whose password the login accepts (SHA-512 of password + strPasswdSalt, as frmLogin compares it);
        // allRights: a granted row for every right in tblPrava_SeznamPrav (as 002 seeds Admin). Returns UzivatelID.
        public static int AddUser(string connectionString, string login, string password, bool allRights = true)
        {
            using (var cn = new SqlConnection(connectionString))
            {
                cn.Open();
                // One batch inserts an active user whose name and login are both `login`, and
                // returns the new identity through `ExecuteScalar`.
                var cmd = new SqlCommand("INSERT INTO tblUzivatele (UzivatelJmeno, UzivatelLogin, Heslo, UzivatelAktivni) VALUES (@Jmeno, @Login, @Heslo, 1); SELECT CAST(@@IDENTITY AS int)", cn);
                cmd.Parameters.AddWithValue("@Jmeno", login);
                cmd.Parameters.AddWithValue("@Login", login);
                // The stored value is the SHA-512 of the password followed by `G.strPasswdSalt`,
                // so a check against it must use the same salt global.
                cmd.Parameters.AddWithValue("@Heslo", mirator.Other.GetSHA512Hash(password + G.strPasswdSalt));
                int id = Convert.ToInt32(cmd.ExecuteScalar());
                if (allRights)
                {
                    // Uses INSERT…SELECT to add one granted row per row of `tblPrava_SeznamPrav`;
                    // an empty list inserts nothing.
                    cmd = new SqlCommand("INSERT INTO tblPravaUzivatelu (PravoID, UzivatelID, Opravneni) SELECT PravoID, @UzivatelID, 1 FROM tblPrava_SeznamPrav", cn);
                    cmd.Parameters.AddWithValue("@UzivatelID", id);
                    cmd.ExecuteNonQuery();
                }
                // The return inside `using` still disposes the connection.
                return id;
            }
        }
    }
}
