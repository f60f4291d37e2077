/*
 * Shared helpers for the attendance program. Thin ADO.NET wrappers open a fresh connection to
 * ClassGlobalniPromenne.gstrConnectionString on each call. Typed reads and upserts of global and
 * per-user settings, permission checks for the logged-in user, and lookups are built on
 * ExecuteScalar2 and ExecuteNonQuery2, so a failed query there comes back as a default value,
 * false or a message rather than an exception. Holiday, time-entry and form helpers complete the
 * set, and every query value goes in as an SqlParameter through PridejParametry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// Společné metody programu (SQL, nastavení, práva, svátky, pomocné metody formulářů).
    /// Dotazy běží nad ClassGlobalniPromenne.gstrConnectionString.
    /// </summary>
    static partial class ClassSpolecneMetody
    {
        #region SQL

        /// <summary>
        /// Otevře předané spojení a vrátí reader; spojení i reader zavírá volající.
        /// </summary>
        public static SqlDataReader UnivesalSqlDataReader(SqlConnection _dbConnection, string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError = false)
        {
            // The connection is opened here, so it must be passed in closed. Exceptions from Open
            // or ExecuteReader are not caught. The returned reader keeps the connection busy until
            // the caller closes it.
            SqlDataReader rdr = null;
            _dbConnection.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, _dbConnection))
            {
                PridejParametry(cmd, myQryParameters);
                rdr = cmd.ExecuteReader();
            }
            return rdr;
        }

        private static void PridejParametry(SqlCommand cmd, Dictionary<string, object> myQryParameters)
        {
            // A null dictionary means a query without parameters. Null values are sent as
            // DBNull.Value because ADO.NET treats a parameter whose Value is null as not supplied.
            if (myQryParameters == null) return;
            foreach (KeyValuePair<string, object> pair in myQryParameters)
            {
                //nahrazeni null hodndotou DNNull.Value
                cmd.Parameters.Add(new SqlParameter(pair.Key, pair.Value ?? DBNull.Value));
            }
        }

        private static void ChybaSQL(string strSQL)
        {
            // The message shows the failing SQL text. Callers decide through bolShowError whether
            // it appears at all.
            MessageBox.Show("Chyba v SQL dotazu, změny dat nebyly provedeny.\r\nSQL dotaz: " + strSQL, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Unlike ExecuteNonQuery2, this overload sends no parameters and shows the error message
        /// by default.
        /// </summary>
        public static bool ExecuteNonQuery(string strSQL, bool bolShowError = true)
        {
            return ExecuteNonQuery2(strSQL, null, bolShowError);
        }

        public static bool ExecuteNonQuery2(string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError = false)
        {
            // Returns true once the command runs without an exception, whatever number of rows it
            // changed, including none. Any failure while opening or executing returns false.
            try
            {
                using (SqlConnection dbConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    dbConn.Open();
                    using (SqlCommand command = new SqlCommand(strSQL, dbConn))
                    {
                        PridejParametry(command, myQryParameters);
                        command.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch
            {
                if (bolShowError) ChybaSQL(strSQL);
                return false;
            }
        }

        public static object ExecuteScalar(string strSQL)
        {
            return ExecuteScalar2(strSQL, null, false);
        }

        public static object ExecuteScalar2(string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError)
        {
            // Returns the first column of the first row. The result is null when the query returns
            // no rows or fails, and DBNull.Value when that cell is SQL NULL.
            try
            {
                using (SqlConnection dbConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    dbConn.Open();
                    using (SqlCommand command = new SqlCommand(strSQL, dbConn))
                    {
                        PridejParametry(command, myQryParameters);
                        return command.ExecuteScalar();
                    }
                }
            }
            catch
            {
                if (bolShowError) ChybaSQL(strSQL);
                return null;
            }
        }

        public static int ExecuteScalarInt(string strSQL)
        {
            return ExecuteScalarInt2(strSQL, null, false);
        }

        public static int ExecuteScalarInt2(string strSQL, Dictionary<string, object> myQryParameters, bool bolShowError)
        {
            object obj = ExecuteScalar2(strSQL, myQryParameters, bolShowError);
            // A failed query and an empty or NULL result both become 0. A caller testing COUNT(*)
            // > 0 therefore gets false both when nothing matches and when the query fails.
            if (obj == null || obj == DBNull.Value) return 0;
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Spustí skript po dávkách oddělených GO (uprostřed i na konci textu) na jednom spojení.
        /// </summary>
        public static bool ExecuteSQLScript(string strSQLScript)
        {
            // The result is true only if at least one batch ran and none threw. A whitespace-only
            // script returns false. No transaction is used, so batches that ran before a failing
            // one stay applied.
            bool bolUspesneSpusteno = false;
            // Splits case-insensitively on GO preceded by whitespace and followed by whitespace or
            // a line end (Multiline makes $ match at every line end). For example, "CREATE TABLE A
            // (x int)\nGO\nINSERT ..." yields "CREATE TABLE A (x int)" and "\nINSERT ...". The
            // lookahead keeps a word such as GOTO intact.
            IEnumerable<string> commandStrings = Regex.Split(strSQLScript, @"\sGO(?=\s|$)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            try
            {
                using (var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    conn.Open();
                    foreach (string c in commandStrings)
                    {
                        // Blank pieces, such as the text after a trailing GO, are skipped rather
                        // than sent as empty commands.
                        if (c.Trim() != "")
                        {
                            using (var comm = new SqlCommand(c, conn))
                            {
                                comm.ExecuteNonQuery();
                                bolUspesneSpusteno = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                bolUspesneSpusteno = false;
            }
            return bolUspesneSpusteno;
        }

        public static string ZabalSQLEntituDoHranatychZavorek(string strEntita)
        {
            // For example, tblZamestnanci becomes [tblZamestnanci].
            return "[" + strEntita + "]";
        }

        public static DatabazeDochazky UzivatelemVybranaDatabazeDochazky()
        {
            // The database name comes from the Initial Catalog of the current connection string.
            // The company name comes from the FirmaNazev global setting.
            return new DatabazeDochazky { DatabazeJmeno = ClassGlobalniPromenne.gstrConnectionStringInitialCatalog, Firma = Firma(0) };
        }

        public static bool FileExist(string strFileFullPath)
        {
            // FileInfo.Exists returns false without throwing for a directory path or a file that
            // cannot be accessed.
            return new FileInfo(strFileFullPath).Exists;
        }

        #endregion SQL

        #region Nastavení

        private static string SloupecHodnoty(string VstupniTyp)
        {
            // Maps the type code to the value column of both settings tables. Any unknown code,
            // including "str", falls back to strValue. Only these five fixed names can come out,
            // so the column name concatenated into the SQL never carries caller text.
            switch (VstupniTyp)
            {
                case "int": return "intValue";
                case "dbl": return "dblValue";
                case "dat": return "datValue";
                case "bol": return "bolValue";
                default: return "strValue";
            }
        }

        private static object HodnotaDleTypu(object objHodnota, string VstupniTyp)
        {
            // Null and DBNull turn into the type's default: 0, 0.0, false, an empty string, or
            // null for "dat", which PridejParametry then sends as DBNull. Other values are
            // converted, so ("12", "int") gives 12, while ("abc", "int") throws FormatException to
            // the caller.
            bool bolPrazdna = objHodnota == null || objHodnota == DBNull.Value;
            switch (VstupniTyp)
            {
                case "int": return bolPrazdna ? 0 : Convert.ToInt32(objHodnota);
                case "dbl": return bolPrazdna ? 0.0 : Convert.ToDouble(objHodnota);
                case "dat": return bolPrazdna ? null : (object)Convert.ToDateTime(objHodnota);
                case "bol": return bolPrazdna ? false : Convert.ToBoolean(objHodnota);
                default: return bolPrazdna ? string.Empty : Convert.ToString(objHodnota);
            }
        }

        /// <summary>
        /// Čtení globálního nastavení z tblGlobalniNastaveni; chybějící hodnota vrací výchozí hodnotu typu (nikdy DBNull).
        /// </summary>
        public static object CtiGlobalniNastaveni(string strPole, string VstupniTyp)
        {
            // A missing row and a failed query both return the type default; for example, an
            // absent "int" setting reads as 0.
            var dict = new Dictionary<string, object> { { "@Pole", strPole } };
            return HodnotaDleTypu(ExecuteScalar2("SELECT " + SloupecHodnoty(VstupniTyp) + " FROM tblGlobalniNastaveni WHERE Pole = @Pole", dict, false), VstupniTyp);
        }

        public static void ZapisGlobalniNastaveni(string strPole, object objHodnota, string VstupniTyp)
        {
            // One dictionary serves both the existence check and the write, and the COUNT query
            // simply ignores @Hodnota. The value is normalised first, so null written as "int"
            // stores 0. The check and the write run on separate connections without a transaction.
            var dict = new Dictionary<string, object> { { "@Pole", strPole }, { "@Hodnota", HodnotaDleTypu(objHodnota, VstupniTyp) } };
            string strSloupec = SloupecHodnoty(VstupniTyp);
            // An existing row for Pole is updated. Otherwise a new row is inserted with only Pole
            // and the one value column. Errors in the write show the SQL message.
            if (ExecuteScalarInt2("SELECT COUNT(*) FROM tblGlobalniNastaveni WHERE Pole = @Pole", dict, false) > 0)
                ExecuteNonQuery2("UPDATE tblGlobalniNastaveni SET " + strSloupec + " = @Hodnota WHERE Pole = @Pole", dict, true);
            else
                ExecuteNonQuery2("INSERT INTO tblGlobalniNastaveni (Pole, " + strSloupec + ") VALUES (@Pole, @Hodnota)", dict, true);
        }

        /// <summary>
        /// Čtení nastavení přihlášeného uživatele z tblUzivatelskaNastaveni; chybějící hodnota vrací výchozí hodnotu typu.
        /// </summary>
        public static object CtiUzivatelskeNastaveni(string strPole, string VstupniTyp)
        {
            // The row is keyed by both Pole and the logged-in user ID. With nobody logged in, the
            // ID goes as DBNull, which under default ANSI_NULLS matches no row, so the type
            // default comes back. TOP(1) takes a single row if duplicates exist.
            var dict = new Dictionary<string, object> { { "@Pole", strPole }, { "@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID } };
            return HodnotaDleTypu(ExecuteScalar2("SELECT TOP(1) " + SloupecHodnoty(VstupniTyp) + " FROM tblUzivatelskaNastaveni WHERE UzivatelID = @UzivatelID AND Pole = @Pole", dict, false), VstupniTyp);
        }

        public static void ZapisUzivatelskeNastaveni(string strPole, object objHodnota, string VstupniTyp)
        {
            var dict = new Dictionary<string, object> { { "@Pole", strPole }, { "@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID }, { "@Hodnota", HodnotaDleTypu(objHodnota, VstupniTyp) } };
            string strSloupec = SloupecHodnoty(VstupniTyp);
            // The same count-then-update-or-insert as for global settings, limited to the
            // logged-in user's rows.
            if (ExecuteScalarInt2("SELECT COUNT(*) FROM tblUzivatelskaNastaveni WHERE UzivatelID = @UzivatelID AND Pole = @Pole", dict, false) > 0)
                ExecuteNonQuery2("UPDATE tblUzivatelskaNastaveni SET " + strSloupec + " = @Hodnota WHERE UzivatelID = @UzivatelID AND Pole = @Pole", dict, true);
            else
                ExecuteNonQuery2("INSERT INTO tblUzivatelskaNastaveni (UzivatelID, Pole, " + strSloupec + ") VALUES (@UzivatelID, @Pole, @Hodnota)", dict, true);
        }

        public static void ZapisPoslednihoZobrazenehoZamestnanceDleUsrCfg(int intZamestnanecID, string strPole)
        {
            // Stores the employee ID under the setting name chosen by the caller, as an "int"
            // value of the logged-in user.
            ZapisUzivatelskeNastaveni(strPole, intZamestnanecID, "int");
        }

        public static string Firma(int intDatabazeID)
        {
            // Reads the FirmaNazev global setting. If the setting is missing, the result is an
            // empty string.
            return Convert.ToString(CtiGlobalniNastaveni("FirmaNazev", "str"));
        }

        #endregion Nastavení

        #region Uživatel a práva

        public static bool JeUzivatelPrihlasen(bool bolZobrazitZpravu)
        {
            // Being logged in means only that a user ID is set. The warning is optional.
            if (ClassGlobalniPromenne.intPrihlasenyUzivatelID.HasValue) return true;
            if (bolZobrazitZpravu) MessageBox.Show("Není přihlášen žádný uživatel. Nejprve se přihlaste.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Má přihlášený uživatel právo (tblPravaUzivatelu.Opravneni = 1)?
        /// </summary>
        public static bool PravoUzivatele(int intPravoID, bool bolZobrazitZpravu)
        {
            bool bolPravo = false;
            // With no user logged in, no query runs and the result is false. Otherwise, a matching
            // row with Opravneni = 1 grants the right, and a failed query counts as no right. The
            // refusal message names the needed right through PravoPopis.
            if (ClassGlobalniPromenne.intPrihlasenyUzivatelID.HasValue)
            {
                var dict = new Dictionary<string, object> { { "@PravoID", intPravoID }, { "@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID } };
                bolPravo = ExecuteScalarInt2("SELECT COUNT(*) FROM tblPravaUzivatelu WHERE PravoID = @PravoID AND UzivatelID = @UzivatelID AND Opravneni = 1", dict, false) > 0;
            }
            if (!bolPravo && bolZobrazitZpravu)
            {
                MessageBox.Show("Nemáte oprávnění pro tuto akci" + Environment.NewLine + "Je třeba mít oprávnění:" + Environment.NewLine + "\"" + PravoPopis(intPravoID) + "\"", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return bolPravo;
        }

        public static string PravoPopis(int intPravoID)
        {
            var dict = new Dictionary<string, object> { { "@PravoID", intPravoID } };
            // Gives an empty string when the right ID has no row or the query fails.
            return Convert.ToString(ExecuteScalar2("SELECT PravoPopis FROM tblPrava_SeznamPrav WHERE PravoID = @PravoID", dict, false));
        }

        public class Uzivatel
        {
            public string strUzivatelJmeno;

            public Uzivatel(int? intUzivatelID)
            {
                // A null ID is sent as DBNull and matches no user. The name then stays an empty
                // string, the same as for an unknown ID.
                var dict = new Dictionary<string, object> { { "@UzivatelID", intUzivatelID } };
                strUzivatelJmeno = Convert.ToString(ExecuteScalar2("SELECT UzivatelJmeno FROM tblUzivatele WHERE UzivatelID = @UzivatelID", dict, false));
            }
        }

        public static bool JePGJizVDB(string strJmenoPG, int? intParsovanyVyrazID)
        {
            // Looks for the same name among TypID 2 expressions, skipping the record being edited.
            // A new record passes null, which becomes 0, so every row with a non-zero ID is
            // compared.
            var dict = new Dictionary<string, object> { { "@ParsovanyVyraz", strJmenoPG }, { "@ParsovanyVyrazID", intParsovanyVyrazID ?? 0 } };
            return ExecuteScalarInt2("SELECT COUNT(*) FROM tblParsovaneVyrazy WHERE TypID = 2 AND ParsovanyVyraz = @ParsovanyVyraz AND ParsovanyVyrazID <> @ParsovanyVyrazID", dict, false) > 0;
        }

        public static bool JeUzivatelGalsanixJizVDB(string strJmenoGalsanix)
        {
            var dict = new Dictionary<string, object> { { "@JmenoGalsanix", strJmenoGalsanix } };
            // True when any employee already has this value in JmenoGalsanix.
            return ExecuteScalarInt2("SELECT COUNT(*) FROM tblZamestnanci WHERE JmenoGalsanix = @JmenoGalsanix", dict, false) > 0;
        }

        #endregion Uživatel a práva

        #region Datum a čas

        public static IEnumerable<DateTime> EachDay(DateTime datOd, DateTime datDo)
        {
            // Both ends are inclusive and times of day are dropped. From day 1 at 18:00 to day 3
            // at 08:00 it yields days 1, 2 and 3. If datDo is earlier than datOd, it yields
            // nothing. Days are produced lazily as the caller enumerates.
            for (DateTime day = datOd.Date; day <= datDo.Date; day = day.AddDays(1))
                yield return day;
        }

        public static string MesicHezkyCeskyBezWindows(int intMesic)
        {
            // The fixed year and day only serve to build a date in the requested month. A month
            // outside 1–12 makes the DateTime constructor throw ArgumentOutOfRangeException. The
            // first letter of the returned text is then upper-cased.
            string strMesic = mirator.DateTimeTools.MesicZData(new DateTime(2000, intMesic, 1));
            return strMesic.Substring(0, 1).ToUpper() + strMesic.Substring(1);
        }

        public static string MesicHezkyCeskyBezWindows(DateTime datDatum)
        {
            return MesicHezkyCeskyBezWindows(datDatum.Month);
        }

        /// <summary>
        /// Státní svátky a dny volna roku (CZ nebo SK dle ClassGlobalniPromenne.strJazykAplikace).
        /// </summary>
        public static List<DateTime> SvatkyVolneDny(int intRok)
        {
            // Returns only the dates from SvatkyVolneDnyVcetnePopisuSvatku and drops the holiday
            // names.
            return new List<DateTime>(SvatkyVolneDnyVcetnePopisuSvatku(intRok).Keys);
        }

        public static Dictionary<DateTime, string> SvatkyVolneDnyVcetnePopisuSvatku(int intRok)
        {
            // Velikonoční neděle (gregoriánský výpočet)
            int a = intRok % 19, b = intRok / 100, c = intRok % 100, d = b / 4, e = b % 4, f = (b + 8) / 25, g = (b - f + 1) / 3;
            int h = (19 * a + b - d - g + 15) % 30, i = c / 4, k = c % 4, l = (32 + 2 * e + 2 * i - h - k) % 7, m = (a + 11 * h + 22 * l) / 451;
            // The month is (h + l - 7m + 114) / 31, and the day is the remainder plus 1. For 2024:
            // a=10, b=20, c=24, d=5, e=0, f=1, g=6, h=4, i=6, k=0, l=5, m=0. The sum 123 then
            // gives month 3, day 31.
            DateTime datVelikonoce = new DateTime(intRok, (h + l - 7 * m + 114) / 31, (h + l - 7 * m + 114) % 31 + 1);

            var dict = new Dictionary<DateTime, string>();
            // Any value other than "SK" gets the Czech list. The movable days come from Easter
            // Sunday: Friday is two days before it and Monday one day after. The year conditions
            // change the lists: the Slovak 1 September and 17 November entries stop after 2023 and
            // 2024, and the Czech Friday appears only from 2016.
            if (ClassGlobalniPromenne.strJazykAplikace == "SK")
            {
                dict.Add(new DateTime(intRok, 1, 1), "Deň vzniku Slovenskej republiky");
                dict.Add(new DateTime(intRok, 1, 6), "Zjavenie Pána");
                dict.Add(datVelikonoce.AddDays(-2), "Veľký piatok");
                dict.Add(datVelikonoce.AddDays(1), "Veľkonočný pondelok");
                dict.Add(new DateTime(intRok, 5, 1), "Sviatok práce");
                dict.Add(new DateTime(intRok, 5, 8), "Deň víťazstva nad fašizmom");
                dict.Add(new DateTime(intRok, 7, 5), "Sviatok svätého Cyrila a Metoda");
                dict.Add(new DateTime(intRok, 8, 29), "Výročie SNP");
                if (intRok <= 2023) dict.Add(new DateTime(intRok, 9, 1), "Deň Ústavy Slovenskej republiky");
                dict.Add(new DateTime(intRok, 9, 15), "Sedembolestná Panna Mária");
                dict.Add(new DateTime(intRok, 11, 1), "Sviatok všetkých svätých");
                if (intRok <= 2024) dict.Add(new DateTime(intRok, 11, 17), "Deň boja za slobodu a demokraciu");
                dict.Add(new DateTime(intRok, 12, 24), "Štedrý deň");
                dict.Add(new DateTime(intRok, 12, 25), "Prvý sviatok vianočný");
                dict.Add(new DateTime(intRok, 12, 26), "Druhý sviatok vianočný");
            }
            else
            {
                dict.Add(new DateTime(intRok, 1, 1), "Den obnovy samostatného českého státu");
                if (intRok >= 2016) dict.Add(datVelikonoce.AddDays(-2), "Velký pátek");
                dict.Add(datVelikonoce.AddDays(1), "Velikonoční pondělí");
                dict.Add(new DateTime(intRok, 5, 1), "Svátek práce");
                dict.Add(new DateTime(intRok, 5, 8), "Den vítězství");
                dict.Add(new DateTime(intRok, 7, 5), "Den slovanských věrozvěstů Cyrila a Metoděje");
                dict.Add(new DateTime(intRok, 7, 6), "Den upálení mistra Jana Husa");
                dict.Add(new DateTime(intRok, 9, 28), "Den české státnosti");
                dict.Add(new DateTime(intRok, 10, 28), "Den vzniku samostatného československého státu");
                dict.Add(new DateTime(intRok, 11, 17), "Den boje za svobodu a demokracii");
                dict.Add(new DateTime(intRok, 12, 24), "Štědrý den");
                dict.Add(new DateTime(intRok, 12, 25), "1. svátek vánoční");
                dict.Add(new DateTime(intRok, 12, 26), "2. svátek vánoční");
            }
            return dict;
        }

        /// <summary>
        /// Čas v hodinách jako text, "Auto" = bez zbytečných desetinných míst.
        /// </summary>
        public static string FormatCasu(double dblCas, string strFormat, string strJednotka)
        {
            // "Auto" prints at most two decimals, with no trailing zeros, in the current culture.
            // Under a Czech culture, 2.5 with unit "h" gives "2,5 h" and 2.0 gives "2 h". Any
            // other strFormat must be a composite format, such as "{0:0.00}".
            return string.Format(strFormat == "Auto" ? "{0:0.##}" : strFormat, dblCas) + " " + strJednotka;
        }

        /// <summary>
        /// Kontrola zápisu hodin v TextBoxu (sender) při Validating: přijme i zápis h:mm a desetinnou tečku.
        /// Vrací 0 = v pořádku, 1 = chyba (e.Cancel), 2 = hodnota byla převedena na desetinné hodiny.
        /// </summary>
        public static double TimeParseBagr(string strFormat, double dblMin, double dblMax, ErrorProvider errorProvider, object sender, CancelEventArgs e)
        {
            // sender must be a TextBox, otherwise the cast throws. Any earlier error mark is
            // cleared first.
            TextBox txt = (TextBox)sender;
            errorProvider.SetError(txt, string.Empty);
            string strText = txt.Text.Trim();
            // An empty field returns 0 and is left as it is.
            if (strText == string.Empty) return 0;

            double dblHodnota;
            int intVysledek = 0;
            TimeSpan timCas;
            // Text with a colon is read as a TimeSpan, so "2:30" gives 2.5 hours and result 2.
            // Text that does not parse this way goes on to the number parse. There a dot becomes
            // the culture's decimal separator, so under Czech culture "2.5" turns into "2,5" and
            // reads as 2.5.
            if (strText.Contains(":") && TimeSpan.TryParse(strText, out timCas))
            {
                dblHodnota = timCas.TotalHours;
                intVysledek = 2;
            }
            else if (!double.TryParse(strText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out dblHodnota))
            {
                // Unparseable text shows a hint, and e.Cancel keeps the focus in the field.
                errorProvider.SetError(txt, "Zadejte počet hodin, např. 2,5 nebo 2:30");
                e.Cancel = true;
                return 1;
            }
            // The range check applies to the converted hours; with dblMax 8, "9:30" (9.5) is
            // rejected.
            if (dblHodnota < dblMin || dblHodnota > dblMax)
            {
                errorProvider.SetError(txt, "Zadejte hodnotu v rozmezí " + dblMin + " až " + dblMax);
                e.Cancel = true;
                return 1;
            }
            // Valid input is rewritten in strFormat, so under Czech culture "{0:0.00}" turns
            // "2:30" into "2,50".
            txt.Text = string.Format(strFormat, dblHodnota);
            return intVysledek;
        }

        #endregion Datum a čas

        #region Formuláře

        /// <summary>
        /// Přepne formulář do editace: _ED editovatelné, _EV viditelné, _EU a _ER jen mimo editaci.
        /// </summary>
        public static void FormToEdit(Control.ControlCollection controls)
        {
            NastavEditaci(controls, true);
        }

        public static void FormFromEdit(Control.ControlCollection controls)
        {
            NastavEditaci(controls, false);
        }

        private static void NastavEditaci(Control.ControlCollection controls, bool bolEditace)
        {
            foreach (Control ctl in controls)
            {
                // For _ED controls the meaning depends on the type. Text boxes become writable in
                // edit mode. Grids and tree views become disabled in edit mode. Every other _ED
                // control is enabled only in edit mode.
                if (ctl.Name.EndsWith("_ED"))
                {
                    if (ctl is TextBoxBase) ((TextBoxBase)ctl).ReadOnly = !bolEditace;
                    else if (ctl is DataGridView || ctl is TreeView) ctl.Enabled = !bolEditace;
                    else ctl.Enabled = bolEditace;
                }
                else if (ctl.Name.EndsWith("_EV")) ctl.Visible = bolEditace;
                else if (ctl.Name.EndsWith("_EU")) ctl.Visible = !bolEditace;
                else if (ctl.Name.EndsWith("_ER")) ctl.Enabled = !bolEditace;
                // The recursion reaches controls inside panels, group boxes and tabs. Children are
                // visited whether or not their parent has a suffix.
                if (ctl.HasChildren) NastavEditaci(ctl.Controls, bolEditace);
            }
        }

        public static string ColorToHexValue(Color color)
        {
            // Alpha is dropped: Color.FromArgb(128, 255, 128, 0) gives "#FF8000", a form that
            // ColorTranslator.FromHtml reads back.
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Vrací true (a případně upozorní), pokud je v gridu vybráno více řádků.
        /// </summary>
        public static bool DataGridViewVicenasobnyVyber(DataGridView dgv, bool bolZobrazitZpravu)
        {
            // Zero or one selected row counts as a single selection.
            if (dgv.SelectedRows.Count <= 1) return false;
            if (bolZobrazitZpravu) MessageBox.Show("Tuto akci lze provést jen pro jeden vybraný řádek.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Legenda typů příchodů a odchodů v barvách typů.
        /// </summary>
        public static void NaplnLegendu(DataGridView dgv)
        {
            dgv.Rows.Clear();
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                // The grid needs at least two columns, for the ID and the type name, and rows
                // follow Poradi. Colours apply only where the hex columns are not NULL, and they
                // must be strings ColorTranslator.FromHtml accepts, such as "#FF8000".
                SqlDataReader dr = UnivesalSqlDataReader(conn, "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu, BarvaPozadiHex, BarvaPismaHex FROM tblPrichodyOdchodyTypy ORDER BY Poradi", null);
                while (dr.Read())
                {
                    int intRadek = dgv.Rows.Add(dr["TypPrichoduOdchoduID"], dr["TypPrichoduOdchodu"]);
                    if (dr["BarvaPozadiHex"] != DBNull.Value) dgv.Rows[intRadek].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(Convert.ToString(dr["BarvaPozadiHex"]));
                    if (dr["BarvaPismaHex"] != DBNull.Value) dgv.Rows[intRadek].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(Convert.ToString(dr["BarvaPismaHex"]));
                }
                dr.Close();
            }
            dgv.ClearSelection();
        }

        public static void HelpWeb(string strTema)
        {
            // Opens the help topic by starting its web address. Any failure only shows a message.
            try { System.Diagnostics.Process.Start("https://www.garnobex.cz/" + strTema); }
            catch { MessageBox.Show("Nápovědu se nepodařilo otevřít ve webovém prohlížeči.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Spustí program vzdálené podpory uložený u aplikace.
        /// </summary>
        public static void SpustTeamViewer()
        {
            // The executable is looked up in the application's base directory rather than the
            // current working directory. If it is missing, only a message appears.
            try { System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeamViewerQS.exe")); }
            catch { MessageBox.Show("Program pro vzdálenou podporu se nepodařilo spustit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        #endregion Formuláře

        #region Parsování

        // Výrazy zařízení (tblParsovaneVyrazy, TypID 1) v české a slovenské verzi
        private static readonly string[,] arrVyrazyCZSK = {
            { "Zajištěno uživatelem", "Zabezpečené používateľom" },
            { "Odjištěno uživatelem", "Odbezpečené používateľom" },
            { "Vzdáleně zajištěno uživatelem", "Vzdialene zabezpečené používateľom" },
            { "Vzdáleně odjištěno uživatelem", "Vzdialene odbezpečené používateľom" },
            { "Zapnuto uživatelem", "Zapnuté používateľom" } };

        /// <summary>
        /// Column 0 of arrVyrazyCZSK holds the Czech texts and column 1 the Slovak ones. intZ is
        /// the column searched for and intNa the column written, so NastavParsovaniCZ passes (1, 0)
        /// and turns Slovak device texts back into Czech. Every row is attempted, and &amp;= keeps
        /// false once any UPDATE fails. An UPDATE that matches no rows still counts as success.
        /// </summary>
        private static bool NastavParsovani(int intZ, int intNa)
        {
            bool bolOK = true;
            for (int i = 0; i < arrVyrazyCZSK.GetLength(0); i++)
            {
                var dict = new Dictionary<string, object> { { "@Z", arrVyrazyCZSK[i, intZ] }, { "@Na", arrVyrazyCZSK[i, intNa] } };
                bolOK &= ExecuteNonQuery2("UPDATE tblParsovaneVyrazy SET ParsovanyVyraz = @Na WHERE TypID = 1 AND ParsovanyVyraz = @Z", dict, false);
            }
            return bolOK;
        }

        public static bool NastavParsovaniCZ() { return NastavParsovani(1, 0); }

        public static bool NastavParsovaniSK() { return NastavParsovani(0, 1); }

        #endregion Parsování
    }
}
