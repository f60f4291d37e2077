/*
 * Loads, totals and edits employee absences kept in tblAbsence, with absence types joined from
 * tblAbsenceDruhy. Absence and DruhAbsence fill themselves in their constructors. Each runs one
 * parameterised query through ClassSpolecneMetody.UnivesalSqlDataReader on a new connection built
 * from ClassGlobalniPromenne.gstrConnectionString, then closes the reader and the connection.
 * Totals build upward: AbsencePocetDnu counts the calendar and working days of one absence, and
 * AbsencePocetDnuHodin turns them into hours using the employee's daily workload. AbsenceSouhrn
 * and DovolenaSickDaysCerpani add up those per-absence results over a period. The static methods
 * build per-day label and hour maps, list the absence types used, count unapproved absences, open
 * the insert dialog and write approvals.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// The class itself has no fields, so nothing is shared between calls. All state lives in the
    /// nested structs, each filled by its own constructor, and the static methods work only from
    /// their arguments and the database.
    /// </summary>
    class ClassAbsence
    {
        #region "Dekalrace funkcí a pamětťových proužků"

        /// <summary>
        /// One tblAbsence row together with its type name, loaded by AbsenceID when the struct is
        /// constructed.
        /// </summary>
        public struct Absence
        {
            public int intAbsenceID;
            public int? intZamestnanecID;
            public int? intVytvorilUzivatelID;
            public int? intDruhAbsenceID;
            /// <summary>
            /// Comes from the joined type table rather than from tblAbsence itself.
            /// </summary>
            public string strDruhAbsence;
            public DateTime? datDatumOd;
            public DateTime? datDatumDo;
            /// <summary>
            /// Half-day flags for the first and last day. AbsencePocetDnu counts a flagged day as
            /// half a day.
            /// </summary>
            public bool bolPrvniDenPolovinaDne;
            public bool bolPosledniDenPolovinaDne;
            /// <summary>
            /// Explicit hours for a partial first or last day. AbsencePocetDnuHodin puts these in
            /// place of a full daily workload.
            /// </summary>
            public double? dblPrvniDenAbsenceHod;
            public double? dblPosledniDenAbsenceHod;
            /// <summary>
            /// When true, weekends and holidays count as absence days; otherwise the counters skip
            /// them.
            /// </summary>
            public bool bolVcetneDnuVolna;
            public string strPoznamka;
            /// <summary>
            /// True marks an absence still waiting for approval. The totals and calendar maps read
            /// only rows where this is 0.
            /// </summary>
            public bool bolNeschvaleno;
            public int? intSchvalilUzivatelID;
            public DateTime? datSchvalenoDne;

            /// <summary>
            /// Every field gets a default before the query runs. If no row matches, only the passed
            /// ID is set; if a column is NULL, its field keeps its default.
            /// </summary>
            public Absence(int _intAbsenceID)
            {
                this.intAbsenceID = _intAbsenceID;
                intZamestnanecID = null;
                intVytvorilUzivatelID = null;
                intDruhAbsenceID = null;
                strDruhAbsence = string.Empty;
                datDatumOd = null;
                datDatumDo = null;
                bolPrvniDenPolovinaDne = false;
                bolPosledniDenPolovinaDne = false;
                dblPrvniDenAbsenceHod = null;
                dblPosledniDenAbsenceHod = null;
                bolVcetneDnuVolna = false;
                strPoznamka = string.Empty;
                bolNeschvaleno = false;
                intSchvalilUzivatelID = null;
                datSchvalenoDne = null;

                // The LEFT OUTER JOIN keeps the absence even when no type row matches its
                // DruhAbsenceID; strDruhAbsence then stays empty.
                string strSQL = "SELECT tblAbsence.AbsenceID, tblAbsence.ZamestnanecID, tblAbsence.VytvorilUzivatelID, tblAbsence.DruhAbsenceID, tblAbsenceDruhy.DruhAbsence, tblAbsence.DatumOd, tblAbsence.DatumDo, tblAbsence.PrvniDenPolovinaDne, tblAbsence.PosledniDenPolovinaDne, tblAbsence.PrvniDenAbsenceHod, tblAbsence.PosledniDenAbsenceHod, tblAbsence.VcetneDnuVolna, tblAbsence.Poznamka, tblAbsence.Neschvaleno, tblAbsence.SchvalenoDne, tblAbsence.SchvalilUzivatelID \r\n" +
                                  "FROM tblAbsence LEFT OUTER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID \r\n" +
                                  "WHERE AbsenceID = @AbsenceID";

                Dictionary<string, object> dictParams = new Dictionary<string, object>();
                dictParams.Add("@AbsenceID", _intAbsenceID);

                SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
                // Each column overwrites its field only when it is not NULL, so a NULL in the
                // database never replaces a default with DBNull.
                while (myReader.Read())
                {
                    if (myReader["AbsenceID"] != DBNull.Value) this.intAbsenceID = Convert.ToInt32(myReader["AbsenceID"]);
                    if (myReader["ZamestnanecID"] != DBNull.Value) this.intZamestnanecID = Convert.ToInt32(myReader["ZamestnanecID"]);
                    if (myReader["VytvorilUzivatelID"] != DBNull.Value) this.intVytvorilUzivatelID = Convert.ToInt32(myReader["VytvorilUzivatelID"]);
                    if (myReader["DruhAbsenceID"] != DBNull.Value) this.intDruhAbsenceID = Convert.ToInt32(myReader["DruhAbsenceID"]);
                    if (myReader["DruhAbsence"] != DBNull.Value) this.strDruhAbsence = Convert.ToString(myReader["DruhAbsence"]);
                    if (myReader["DatumOd"] != DBNull.Value) this.datDatumOd = Convert.ToDateTime(myReader["DatumOd"]);
                    if (myReader["DatumDo"] != DBNull.Value) this.datDatumDo = Convert.ToDateTime(myReader["DatumDo"]);
                    if (myReader["PrvniDenPolovinaDne"] != DBNull.Value) this.bolPrvniDenPolovinaDne = Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]);
                    if (myReader["PosledniDenPolovinaDne"] != DBNull.Value) this.bolPosledniDenPolovinaDne = Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]);
                    if (myReader["PrvniDenAbsenceHod"] != DBNull.Value) this.dblPrvniDenAbsenceHod = Convert.ToDouble(myReader["PrvniDenAbsenceHod"]);
                    if (myReader["PosledniDenAbsenceHod"] != DBNull.Value) this.dblPosledniDenAbsenceHod = Convert.ToDouble(myReader["PosledniDenAbsenceHod"]);
                    if (myReader["VcetneDnuVolna"] != DBNull.Value) this.bolVcetneDnuVolna = Convert.ToBoolean(myReader["VcetneDnuVolna"]);
                    if (myReader["Poznamka"] != DBNull.Value) this.strPoznamka = Convert.ToString(myReader["Poznamka"]);
                    if (myReader["Neschvaleno"] != DBNull.Value) this.bolNeschvaleno = Convert.ToBoolean(myReader["Neschvaleno"]);
                    if (myReader["SchvalenoDne"] != DBNull.Value) this.datSchvalenoDne = Convert.ToDateTime(myReader["SchvalenoDne"]);
                    if (myReader["SchvalilUzivatelID"] != DBNull.Value) this.intSchvalilUzivatelID = Convert.ToInt32(myReader["SchvalilUzivatelID"]);
                }
                // The reader is closed before the connection it reads from.
                myReader.Close();
                objSqlConnection.Close();
            }
        }

        /// <summary>
        /// One absence type, loaded by DruhAbsenceID. The query does not select the ID, so
        /// intDruhAbsenceID keeps the argument; other fields keep 0 or empty when no row matches.
        /// </summary>
        public struct DruhAbsence
        {
            public int intDruhAbsenceID;
            public int intTypDilciAbsence;
            public int intPoradi;
            public int intBK;
            public string strDruhAbsence;
            public string strZkratka;

            public DruhAbsence(int _intDruhAbsenceID)
            {
                this.intDruhAbsenceID = _intDruhAbsenceID;
                intTypDilciAbsence = 0;
                intPoradi = 0;
                intBK = 0;
                strDruhAbsence = string.Empty;
                strZkratka = string.Empty;

                // Only the descriptive columns are read. The key is already known from the
                // argument.
                string strSQL = "SELECT DruhAbsence, Zkratka, TypDilciAbsence, Poradi, BK FROM tblAbsenceDruhy WHERE DruhAbsenceID = @DruhAbsenceID";

                Dictionary<string, object> dictParams = new Dictionary<string, object>();
                dictParams.Add("@DruhAbsenceID", _intDruhAbsenceID);

                SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
                while (myReader.Read())
                {
                    if (myReader["TypDilciAbsence"] != DBNull.Value) this.intTypDilciAbsence = Convert.ToInt32(myReader["TypDilciAbsence"]);
                    if (myReader["Poradi"] != DBNull.Value) this.intPoradi = Convert.ToInt32(myReader["Poradi"]);
                    if (myReader["BK"] != DBNull.Value) this.intBK = Convert.ToInt32(myReader["BK"]);
                    if (myReader["DruhAbsence"] != DBNull.Value) this.strDruhAbsence = Convert.ToString(myReader["DruhAbsence"]);
                    if (myReader["Zkratka"] != DBNull.Value) this.strZkratka = Convert.ToString(myReader["Zkratka"]);
                }
                myReader.Close();
                objSqlConnection.Close();
            }
        }

        /// <summary>
        /// Totals of the approved absences of one type for one employee, clipped to a selection
        /// window. It gives calendar days, working days and, only when the employee has a daily
        /// workload, hours.
        /// </summary>
        public struct AbsenceSouhrn
        {
            public double dblAbsenceCelkemKD;
            public double dblAbsenceCelkemPD;
            /// <summary>
            /// Stays null when the employee has no daily workload. The lifted += keeps a null
            /// double null for every row.
            /// </summary>
            public double? dblAbsenceCelkemHod;
            public string strAbsenceCelkemHod;

            /// <summary>
            /// The datDatumVyberuDo parameter is moved to the end of its day below. The caller's
            /// DateTime is unaffected, because it is passed by value.
            /// </summary>
            public AbsenceSouhrn(int intDruhAbsenceID, int intZamestnanecID, DateTime datDatumVyberuOd, DateTime datDatumVyberuDo)
            {
                dblAbsenceCelkemKD = 0;
                dblAbsenceCelkemPD = 0;
                dblAbsenceCelkemHod = null;
                strAbsenceCelkemHod = string.Empty;

                DateTime datDatumOd, datDatumDo;
                bool PrvniDenPolovinaDne = false;
                bool PosledniDenPolovinaDne = false;
                bool bolVcetneDnuVolna = false;
                double dblPrvniDenAbsenceHod = 0;
                double dblPosledniDenAbsenceHod = 0;
                // The query filter covers whole calendar years around the selection: Jan 1 of the
                // start year to Dec 31 of the end year. The exact window is applied row by row in
                // code.
                DateTime datRokOd = new DateTime(datDatumVyberuOd.Year, 1, 1);
                DateTime datRokDo = new DateTime(datDatumVyberuDo.Year, 12, 31);
                // Moves the window end to 23:59:59 of its day. Each absence end is shifted the
                // same way below, so an absence ending on the last day compares as equal. Example:
                // Mar 1–Mar 31 becomes Mar 1 00:00:00 to Mar 31 23:59:59.
                datDatumVyberuDo = datDatumVyberuDo.AddSeconds(86399);

                ClassZamestnanci.Zamestnanec myZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);
                // Starting at 0 instead of null is what lets the hour sums below take effect.
                // Without a workload they stay null.
                if (myZamestnanec.dblDenniUvazek != null) dblAbsenceCelkemHod = 0;

                string strSQL = "SELECT DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, PrvniDenAbsenceHod, PosledniDenAbsenceHod, VcetneDnuVolna \r\n" +
                                  "FROM tblAbsence \r\n" +
                                  "WHERE\r\n" +
                                  "(\r\n" +
                                  "DruhAbsenceID = @DruhAbsenceID\r\n" +
                                  "AND\r\n" +
                                  "tblAbsence.Neschvaleno = 0 \r\n" +
                                  "AND \r\n" +
                                  "( (ZamestnanecID = @ZamestnanecID AND DatumOd BETWEEN @DatumVyberuOd AND @DatumVyberuDo) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @DatumVyberuOd AND @DatumVyberuDo) )\r\n" +
                                  ")";

                // The window parameters get the year bounds, not the selection dates. Rows wholly
                // outside the selection are therefore returned and must be filtered out further
                // down.
                Dictionary<string, object> dictParams = new Dictionary<string, object>();
                dictParams.Add("@DruhAbsenceID", intDruhAbsenceID);
                dictParams.Add("@ZamestnanecID", intZamestnanecID);
                dictParams.Add("@DatumVyberuOd", datRokOd);
                dictParams.Add("@DatumVyberuDo", datRokDo);

                SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
                while (myReader.Read())
                {
                    // The per-row values are reset on every pass, so a NULL column does not
                    // inherit the previous row's value.
                    datDatumOd = DateTime.Today;
                    datDatumDo = DateTime.Today;
                    PrvniDenPolovinaDne = false;
                    PosledniDenPolovinaDne = false;
                    dblPrvniDenAbsenceHod = 0;
                    dblPosledniDenAbsenceHod = 0;
                    bolVcetneDnuVolna = false;
                    if (myReader["DatumOd"] != DBNull.Value) datDatumOd = Convert.ToDateTime(myReader["DatumOd"]);
                    // DatumDo also becomes 23:59:59 of its day, matching the shifted window end.
                    if (myReader["DatumDo"] != DBNull.Value) { datDatumDo = Convert.ToDateTime(myReader["DatumDo"]); datDatumDo = datDatumDo.AddSeconds(86399); }
                    if (myReader["PrvniDenPolovinaDne"] != DBNull.Value) PrvniDenPolovinaDne = Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]);
                    if (myReader["PosledniDenPolovinaDne"] != DBNull.Value) PosledniDenPolovinaDne = Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]);
                    if (myReader["PrvniDenAbsenceHod"] != DBNull.Value) dblPrvniDenAbsenceHod = Convert.ToDouble(myReader["PrvniDenAbsenceHod"]);
                    if (myReader["PosledniDenAbsenceHod"] != DBNull.Value) dblPosledniDenAbsenceHod = Convert.ToDouble(myReader["PosledniDenAbsenceHod"]);
                    if (myReader["VcetneDnuVolna"] != DBNull.Value) bolVcetneDnuVolna = Convert.ToBoolean(myReader["VcetneDnuVolna"]);

                    // Trace with window Mar 1–Mar 31: an absence Feb 25–Mar 3 starts before the
                    // window and ends inside it. Its start moves to Mar 1, and the first-day
                    // half-day and hours are dropped, because the first counted day is no longer
                    // its real first day.
                    if (datDatumOd.Ticks < datDatumVyberuOd.Ticks && datDatumDo.Ticks > datDatumVyberuOd.Ticks && datDatumDo.Ticks < datDatumVyberuDo.Ticks)  // Začalo v minulém období a skončilo před koncem nového období
                    {
                        datDatumOd = datDatumVyberuOd;
                        PrvniDenPolovinaDne = false;
                        dblPrvniDenAbsenceHod = 0;
                    }

                    // Absence Mar 29–Apr 2 starts inside and ends after the window. The end is
                    // clipped to Mar 31 23:59:59 and the last-day half-day and hours are dropped.
                    if (datDatumOd.Ticks > datDatumVyberuOd.Ticks && datDatumOd.Ticks < datDatumVyberuDo.Ticks && datDatumDo.Ticks > datDatumVyberuDo.Ticks)   // Začalo v období a skončilo v dalším období
                    {
                        datDatumDo = datDatumVyberuDo;
                        PosledniDenPolovinaDne = false;
                        dblPosledniDenAbsenceHod = 0;
                    }

                    // Absence Feb 20–Apr 10 covers the whole window. Both ends are clipped and
                    // both partial-day settings are cleared.
                    if (datDatumOd.Ticks < datDatumVyberuOd.Ticks && datDatumDo.Ticks > datDatumVyberuDo.Ticks)   // Začalo v minulém období a skončilo v dalším období
                    {
                        datDatumOd = datDatumVyberuOd;
                        PrvniDenPolovinaDne = false;
                        dblPrvniDenAbsenceHod = 0;
                        datDatumDo = datDatumVyberuDo;
                        PosledniDenPolovinaDne = false;
                        dblPosledniDenAbsenceHod = 0;
                    }

                    // Equality happens when the absence ends on the window's last day, since both
                    // ends carry 23:59:59. The strict comparisons above do not match this case, so
                    // only the start is clipped here.
                    if (datDatumOd.Ticks < datDatumVyberuOd.Ticks && datDatumDo.Ticks == datDatumVyberuDo.Ticks)   // Začalo v minulém období a skončilo v období
                    {
                        datDatumOd = datDatumVyberuOd;
                        PrvniDenPolovinaDne = false;
                        dblPrvniDenAbsenceHod = 0;
                    }

                    // The mirror case: the start equals the window start exactly and the absence
                    // runs past the end, which the strict comparisons above also miss. Only the
                    // end is clipped.
                    if (datDatumOd.Ticks == datDatumVyberuOd.Ticks && datDatumVyberuDo.Ticks < datDatumDo.Ticks)   // Začalo se začátkem období a skončilo v dalším období
                    {
                        datDatumOd = datDatumVyberuOd;
                        datDatumDo = datDatumVyberuDo;
                        PosledniDenPolovinaDne = false;
                        dblPosledniDenAbsenceHod = 0;
                    }

                    // Only absences now lying fully inside the window are counted. A row from the
                    // year-wide query that is wholly outside, such as Jan 5–Jan 10 or May 2–May 6,
                    // matched no clipping case and fails this test.
                    if (datDatumOd >= datDatumVyberuOd && datDatumDo < datDatumVyberuDo.AddDays(1))
                    {
                        // .Date strips the 23:59:59 again, so the day counter gets a plain end
                        // date.
                        AbsencePocetDnuHodin myAbsencePocetDnuHodin = new AbsencePocetDnuHodin(intZamestnanecID, datDatumOd, datDatumDo.Date, PrvniDenPolovinaDne, PosledniDenPolovinaDne, bolVcetneDnuVolna, dblPrvniDenAbsenceHod, dblPosledniDenAbsenceHod);

                        this.dblAbsenceCelkemKD += myAbsencePocetDnuHodin.dblAbsenceCelkemDnu;
                        this.dblAbsenceCelkemPD += myAbsencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu;
                        // Null plus a value stays null, so hours remain null for an employee
                        // without a workload.
                        this.dblAbsenceCelkemHod += myAbsencePocetDnuHodin.dblAbsenceCelkemHodin;
                    }
                }
                myReader.Close();
                objSqlConnection.Close();

                // A null total formats as an empty string. Otherwise it shows up to two decimals,
                // e.g. 19.5.
                this.strAbsenceCelkemHod = string.Format("{0:0.##}", this.dblAbsenceCelkemHod);
            }
        }

        /// <summary>
        /// Counts the calendar days and working days of one absence, including half days. The only
        /// outside data it reads is the holiday lists.
        /// </summary>
        public struct AbsencePocetDnu
        {
            public double dblAbsenceCelkemDnu;
            public double dblAbsenceCelkemPracovnichDnu;
            public string strAbsenceCelkemDnu;
            public string strAbsenceCelkemPracovnichDnu;

            /// <summary>
            /// datDatumOd and datDatumDo are compared as whole DateTime values below, so equal
            /// dates with different times are not treated as a single-day absence.
            /// </summary>
            public AbsencePocetDnu(DateTime datDatumOd, DateTime datDatumDo, bool bolPrvniDenPolovinaDne, bool bolPosledniDenPolovinaDne, bool bolVcetneDnuVolna)
            {
                dblAbsenceCelkemDnu = 0;
                dblAbsenceCelkemPracovnichDnu = 0;
                strAbsenceCelkemDnu = string.Empty;
                strAbsenceCelkemPracovnichDnu = string.Empty;

                // Holidays are gathered for every year from start to end, so an absence crossing
                // New Year is checked against both years.
                List<DateTime> datSvatky = ClassSpolecneMetody.SvatkyVolneDny(datDatumOd.Year);
                for (int intRok = datDatumOd.Year + 1; intRok <= datDatumDo.Year; intRok++) datSvatky.AddRange(ClassSpolecneMetody.SvatkyVolneDny(intRok));

                // Vypočítá celkový čas absence
                for (DateTime datCesta = datDatumOd; datCesta.Date <= datDatumDo.Date; datCesta = datCesta.AddDays(1))
                {
                    // Suma kalendářních dnů
                    dblAbsenceCelkemDnu++;

                    // Suma pracovních dnů
                    if ((!datSvatky.Contains(datCesta) && datCesta.DayOfWeek != DayOfWeek.Saturday && datCesta.DayOfWeek != DayOfWeek.Sunday) || bolVcetneDnuVolna)
                    {
                        // Only working days reach this block, or every day when days off are
                        // included. A half-day flag on a weekend or holiday therefore changes
                        // nothing. Single-day example: Monday with a half-day flag gives 1 − 0.5 =
                        // 0.5 calendar days and 1 − 0.5 = 0.5 working days.
                        if (datDatumOd == datDatumDo)   // Pokud absence začala a skončila stejný den, přičítá se jednou, reguluje se od začátku půl dnen a nemuseji se řešit celé dny, ale pouze počet hodin
                        {
                            dblAbsenceCelkemPracovnichDnu++;

                            if (bolPrvniDenPolovinaDne || bolPosledniDenPolovinaDne)
                            {
                                dblAbsenceCelkemDnu = dblAbsenceCelkemDnu - 0.5;
                                dblAbsenceCelkemPracovnichDnu = dblAbsenceCelkemPracovnichDnu - 0.5;
                            }
                        }
                        else if ((datCesta == datDatumOd & bolPrvniDenPolovinaDne) || (datCesta.Date == datDatumDo.Date & bolPosledniDenPolovinaDne))    // Pocatek a konec se pocitá jinak podle toho jestli zacina a konci odpoledni, da se polovina
                        {
                            // The calendar ++ has already run, so −0.5 leaves half a day, and the
                            // working count gets half a day. Mon–Wed with a first-day half:
                            // calendar 3 − 0.5 = 2.5, working 0.5 + 1 + 1 = 2.5. Sat–Mon with the
                            // same flag and days off excluded: calendar 3, working 1, since
                            // Saturday never gets here.
                            dblAbsenceCelkemDnu = dblAbsenceCelkemDnu - 0.5;
                            dblAbsenceCelkemPracovnichDnu = dblAbsenceCelkemPracovnichDnu + 0.5;
                        }
                        else    // Pokud neni odpolední absence prida se cely den
                        {
                            // A normal working day inside the range adds one full working day.
                            dblAbsenceCelkemPracovnichDnu++;
                        }
                    }
                }

                // The #.# format rounds to one decimal and prints nothing for 0, so a zero total
                // shows only the suffix.
                this.strAbsenceCelkemDnu = string.Format("{0:#.#}", dblAbsenceCelkemDnu) + " k.d.";
                this.strAbsenceCelkemPracovnichDnu = string.Format("{0:#.#}", dblAbsenceCelkemPracovnichDnu) + " d.";
            }
        }

        /// <summary>
        /// Adds an hour total to the AbsencePocetDnu day counts. Hours are working days times the
        /// employee's daily workload, with an explicit first-day or last-day hour count used in
        /// place of that day's full workload.
        /// </summary>
        public struct AbsencePocetDnuHodin
        {
            public double dblAbsenceCelkemDnu;
            public double dblAbsenceCelkemPracovnichDnu;
            public double dblAbsenceCelkemHodin;
            public string strAbsenceCelkemDnu;
            public string strAbsenceCelkemPracovnichDnu;
            public string strAbsenceCelkemHodin;

            public AbsencePocetDnuHodin(int intZamestnanecID, DateTime datDatumOd, DateTime datDatumDo, bool bolPrvniDenPolovinaDne, bool bolPosledniDenPolovinaDne, bool bolVcetneDnuVolna, double dblPrvniDenAbsenceHod, double dblPosledniDenAbsenceHod)
            {
                dblAbsenceCelkemDnu = 0;
                dblAbsenceCelkemPracovnichDnu = 0;
                dblAbsenceCelkemHodin = 0;
                strAbsenceCelkemDnu = string.Empty;
                strAbsenceCelkemPracovnichDnu = string.Empty;
                strAbsenceCelkemHodin = string.Empty;

                // Day counting is delegated, so this struct applies exactly the same half-day
                // rules.
                AbsencePocetDnu myAbsencePocetDnu = new AbsencePocetDnu(datDatumOd, datDatumDo, bolPrvniDenPolovinaDne, bolPosledniDenPolovinaDne, bolVcetneDnuVolna);

                this.dblAbsenceCelkemDnu = myAbsencePocetDnu.dblAbsenceCelkemDnu;
                this.dblAbsenceCelkemPracovnichDnu = myAbsencePocetDnu.dblAbsenceCelkemPracovnichDnu;
                this.strAbsenceCelkemDnu = myAbsencePocetDnu.strAbsenceCelkemDnu;
                this.strAbsenceCelkemPracovnichDnu = myAbsencePocetDnu.strAbsenceCelkemPracovnichDnu;
                this.strAbsenceCelkemDnu = string.Format("{0:#.#}", dblAbsenceCelkemDnu) + " k.d.";
                this.strAbsenceCelkemPracovnichDnu = string.Format("{0:#.#}", dblAbsenceCelkemPracovnichDnu) + " d.";

                // The employee is loaded anew on every construction, so callers that sum many
                // absences load it once per absence.
                ClassZamestnanci.Zamestnanec myZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);

                // Without a daily workload no hours can be derived. The method returns 0 and "N/A"
                // while the day counts above stay filled.
                if (myZamestnanec.dblDenniUvazek == null)
                {
                    this.dblAbsenceCelkemHodin = 0;
                    this.strAbsenceCelkemHodin = "N/A";
                    return;
                }

                // Set to true when that day is a holiday or weekend and days off are not counted.
                // True means the day added no workload, so no hour substitution is made for it.
                bool bolPrvniDenPracovniDen = false;
                bool bolPosledniDenPracovniDen = false;

                // Přidání hodin z částečné absence
                if (dblPrvniDenAbsenceHod > 0 || dblPosledniDenAbsenceHod > 0)
                {
                    // Holidays are looked up only when explicit hours exist, because only then
                    // does the type of the first or last day matter.
                    List<DateTime> datSvatky = ClassSpolecneMetody.SvatkyVolneDny(datDatumOd.Year);
                    for (int intRok = datDatumOd.Year + 1; intRok <= datDatumDo.Year; intRok++) datSvatky.AddRange(ClassSpolecneMetody.SvatkyVolneDny(intRok));

                    if (datSvatky.Contains(datDatumOd) || datDatumOd.DayOfWeek == DayOfWeek.Saturday || datDatumOd.DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (bolVcetneDnuVolna == false) bolPrvniDenPracovniDen = true;
                    }

                    if (datSvatky.Contains(datDatumDo) || datDatumDo.DayOfWeek == DayOfWeek.Saturday || datDatumDo.DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (bolVcetneDnuVolna == false) bolPosledniDenPracovniDen = true;
                    }
                }

                // Example: workload 8 and Mon–Wed as 3 working days give 24 h. With 3 first-day
                // hours the next step makes it 24 − 8 + 3 = 19 h.
                this.dblAbsenceCelkemHodin = this.dblAbsenceCelkemPracovnichDnu * (double)myZamestnanec.dblDenniUvazek;

                if (dblPrvniDenAbsenceHod > 0 && bolPrvniDenPracovniDen == false)
                {
                    // Removes the first day's full workload and adds its explicit hours. This is
                    // skipped when that day contributed no workload.
                    this.dblAbsenceCelkemHodin = this.dblAbsenceCelkemHodin - (double)myZamestnanec.dblDenniUvazek + dblPrvniDenAbsenceHod;
                }

                if (dblPosledniDenAbsenceHod > 0 && bolPosledniDenPracovniDen == false)
                {
                    // The same substitution for the last day, e.g. 19 − 8 + 5 = 16 h when 5
                    // last-day hours are also given.
                    this.dblAbsenceCelkemHodin = this.dblAbsenceCelkemHodin - (double)myZamestnanec.dblDenniUvazek + dblPosledniDenAbsenceHod;
                }

                // One decimal and the h. suffix. A zero total prints only the suffix.
                this.strAbsenceCelkemHodin = string.Format("{0:#.#}", dblAbsenceCelkemHodin) + " h.";
            }
        }

        /// <summary>
        /// Vacation entitlement and use in hours and days, plus sick-day entitlement and use, for
        /// one employee over exactly one calendar year.
        /// </summary>
        public struct DovolenaSickDaysCerpani
        {
            public double dblDovolenaCelkemNarokHodin;
            public double dblDovolenaVycerpanoHodin;
            public double dblDovolenaVycerpanoDnu;
            public double dblSickDaysNarok;
            public double dblSickDaysVycerpano;
            public string strDovolenaCelkemNarokHodin;
            public string strDovolenaVycerpanoHodin;
            public string strDovolenaVycerpanoDnu;
            public string strSickDaysNarok;
            public string strSickDaysVycerpano;
            /// <summary>
            /// The year that was calculated; stays 0 when the period is not a whole year.
            /// </summary>
            public int intPocitanyRok;
            /// <summary>
            /// True until a full-year calculation finishes; stays true on the N/A path.
            /// </summary>
            public bool bolObdobiNeniRok;

            public DovolenaSickDaysCerpani(ClassZamestnanci.Zamestnanec myZamestnanec, DateTime datObdobiOd, DateTime datObdobiDo)
            {
                dblDovolenaCelkemNarokHodin = 0;
                dblDovolenaVycerpanoHodin = 0;
                dblDovolenaVycerpanoDnu = 0;
                dblSickDaysNarok = 0;
                dblSickDaysVycerpano = 0;
                strDovolenaCelkemNarokHodin = string.Empty;
                strDovolenaVycerpanoHodin = string.Empty;
                strDovolenaVycerpanoDnu = string.Empty;
                strSickDaysNarok = string.Empty;
                strSickDaysVycerpano = string.Empty;
                intPocitanyRok = 0;
                bolObdobiNeniRok = true;

                // The period counts only if it is exactly Jan 1 to Dec 31 of the start year, both
                // at midnight. For example, Jan 1–Jun 30, or a Dec 31 carrying a time of day,
                // fails.
                DateTime datRokOd = new DateTime(datObdobiOd.Year, 1, 1);
                DateTime datRokDo = new DateTime(datObdobiOd.Year, 12, 31);

                // On this path the four strings become N/A, strDovolenaVycerpanoDnu stays empty
                // and all numbers stay 0.
                if (datObdobiOd != datRokOd || datObdobiDo != datRokDo)
                {
                    strDovolenaCelkemNarokHodin = "N/A";
                    strDovolenaVycerpanoHodin = "N/A";
                    strSickDaysNarok = "N/A";
                    strSickDaysVycerpano = "N/A";
                    return;
                }

                // Total entitlement is yearly + carried over + additional − reduction, e.g. 160 +
                // 16 + 8 − 4 = 180.
                dblDovolenaCelkemNarokHodin = Convert.ToDouble(myZamestnanec.dblDovolenaRocniNarok + myZamestnanec.dblDovolenaStara + myZamestnanec.dblDovolenaDodatkova - myZamestnanec.dblDovolenaKraceni);
                dblSickDaysNarok = Convert.ToDouble(myZamestnanec.dblSickDays);

                int intBK = 0;
                DateTime datDatumOd, datDatumDo;
                bool PrvniDenPolovinaDne = false;
                bool PosledniDenPolovinaDne = false;
                double dblPrvniDenAbsenceHod = 0;
                double dblPosledniDenAbsenceHod = 0;
                bool bolVcetneDnuVolna = false;

                // Reads only approved absences whose type has BK 1 or 2 and that lie wholly inside
                // the year. An absence starting or ending outside the year is left out entirely,
                // not split.
                string strSQL = "SELECT tblAbsence.DruhAbsenceID, tblAbsence.DatumOd, tblAbsence.DatumDo, tblAbsence.PrvniDenPolovinaDne, tblAbsence.PosledniDenPolovinaDne, tblAbsence.PrvniDenAbsenceHod, tblAbsence.PosledniDenAbsenceHod, tblAbsence.VcetneDnuVolna, tblAbsenceDruhy.BK \r\n" +
                                  "FROM tblAbsence INNER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID \r\n" +
                                  "WHERE (\r\n" +
                                        "(ZamestnanecID = @ZamestnanecID AND DatumOd >= @VyberObdobiOd AND DatumDo <= @VyberObdobiDo) \r\n" +
                                        "AND\r\n" +
                                        "(tblAbsenceDruhy.BK = 1 OR tblAbsenceDruhy.BK = 2)\r\n" +
                                        "AND\r\n" +
                                        "Neschvaleno = 0     \r\n" +
                                        ")";

                Dictionary<string, object> dictParams = new Dictionary<string, object>();
                dictParams.Add("@ZamestnanecID", myZamestnanec.ZamestnanecID);
                dictParams.Add("@VyberObdobiOd", datObdobiOd);
                dictParams.Add("@VyberObdobiDo", datObdobiDo);

                SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
                while (myReader.Read())
                {
                    // Resets the per-row values so that NULL columns fall back to defaults.
                    intBK = 0;
                    datDatumOd = DateTime.Today;
                    datDatumDo = DateTime.Today;
                    PrvniDenPolovinaDne = false;
                    PosledniDenPolovinaDne = false;
                    dblPrvniDenAbsenceHod = 0;
                    dblPosledniDenAbsenceHod = 0;
                    if (myReader["BK"] != DBNull.Value) intBK = Convert.ToInt32(myReader["BK"]);
                    if (myReader["DatumOd"] != DBNull.Value) datDatumOd = Convert.ToDateTime(myReader["DatumOd"]);
                    if (myReader["DatumDo"] != DBNull.Value) datDatumDo = Convert.ToDateTime(myReader["DatumDo"]);
                    if (myReader["PrvniDenPolovinaDne"] != DBNull.Value) PrvniDenPolovinaDne = Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]);
                    if (myReader["PosledniDenPolovinaDne"] != DBNull.Value) PosledniDenPolovinaDne = Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]);
                    if (myReader["PrvniDenAbsenceHod"] != DBNull.Value) dblPrvniDenAbsenceHod = Convert.ToDouble(myReader["PrvniDenAbsenceHod"]);
                    if (myReader["PosledniDenAbsenceHod"] != DBNull.Value) dblPosledniDenAbsenceHod = Convert.ToDouble(myReader["PosledniDenAbsenceHod"]);
                    if (myReader["VcetneDnuVolna"] != DBNull.Value) bolVcetneDnuVolna = Convert.ToBoolean(myReader["VcetneDnuVolna"]);

                    // Each row gets its own day and hour calculation, using the same half-day and
                    // partial-hour rules as the other totals.
                    ClassAbsence.AbsencePocetDnuHodin myAbsencePocetDnuHodin = new ClassAbsence.AbsencePocetDnuHodin(myZamestnanec.ZamestnanecID, datDatumOd, datDatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, bolVcetneDnuVolna, dblPrvniDenAbsenceHod, dblPosledniDenAbsenceHod);

                    // BK 1 adds to vacation hours and working days, and BK 2 adds working days to
                    // sick days used. The query filter admits no other BK value.
                    if (intBK == 1)   // Dovolena
                    {
                        dblDovolenaVycerpanoHodin += myAbsencePocetDnuHodin.dblAbsenceCelkemHodin;
                        dblDovolenaVycerpanoDnu += myAbsencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu;
                    }
                    else if (intBK == 2)    // SickDays
                    {
                        this.dblSickDaysVycerpano += myAbsencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu;
                    }
                }
                myReader.Close();
                objSqlConnection.Close();
                
                // The 0.## format shows zero as 0 and fractions with up to two decimals.
                this.strDovolenaCelkemNarokHodin = string.Format("{0:0.##}", dblDovolenaCelkemNarokHodin);
                this.strDovolenaVycerpanoHodin = string.Format("{0:0.##}", dblDovolenaVycerpanoHodin);
                this.strDovolenaVycerpanoDnu = string.Format("{0:0.##}", dblDovolenaVycerpanoDnu);
                this.strSickDaysNarok = string.Format("{0:0.##}", dblSickDaysNarok);
                this.strSickDaysVycerpano = string.Format("{0:0.##}", dblSickDaysVycerpano);
                // These are set last, so together they mark a finished full-year calculation.
                this.intPocitanyRok = datObdobiOd.Year;
                this.bolObdobiNeniRok = false;
            }
        }

        #endregion


        /// <summary>
        /// Maps each absence day of an employee to a label: the full type name or its abbreviation,
        /// with "1/2 " in front for half days or hours after it for partial days. Only approved
        /// absences touching the period are used.
        /// </summary>
        public static Dictionary<DateTime, string> AbsenceDatumZkratka(int intZamestnanecID, DateTime datObdobiOd, DateTime datObdobiDo, bool bolPouzitCelyNazevAbsence)
        {
            Dictionary<DateTime, string> myOutputArray = new Dictionary<DateTime, string>();

            DateTime datDatumOd = DateTime.MinValue;
            DateTime datDatumDo = DateTime.MinValue;
            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;
            bool bolVcetneDnuVolna = false;
            double dblPrvniDenAbsenceHod = 0;
            double dblPosledniDenAbsenceHod = 0;
            string strDruhAbsence = string.Empty;
            string strZkratka = string.Empty;
            string strZapisDatumu = string.Empty;
            // Holidays for every year of the period are gathered once and reused for all rows.
            List<DateTime> datSvatky = ClassSpolecneMetody.SvatkyVolneDny(datObdobiOd.Year);
            for (int intRok = datObdobiOd.Year + 1; intRok <= datObdobiDo.Year; intRok++) datSvatky.AddRange(ClassSpolecneMetody.SvatkyVolneDny(intRok));

            // An absence is read if it starts in the period, ends in it, or spans the whole
            // period. Ordering by start places earlier absences first when labels are joined on a
            // shared date.
            string strSQL = "SELECT tblAbsence.DatumOd, tblAbsence.DatumDo, tblAbsenceDruhy.DruhAbsence, tblAbsenceDruhy.Zkratka, tblAbsence.PrvniDenPolovinaDne, tblAbsence.PosledniDenPolovinaDne, tblAbsence.PrvniDenAbsenceHod, tblAbsence.PosledniDenAbsenceHod, tblAbsence.VcetneDnuVolna \r\n" +
                              "FROM tblAbsence INNER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID \r\n" +
                              "WHERE \r\n" +
                                    "(\r\n" +
						            "( ((tblAbsence.DatumOd BETWEEN @DatumOd AND @DatumDo) AND tblAbsence.ZamestnanecID = @ZamestnanecID) \r\n" +
                                    "OR \r\n" +
                                    "((tblAbsence.DatumDo BETWEEN @DatumOd AND @DatumDo) AND tblAbsence.ZamestnanecID = @ZamestnanecID) \r\n" +
                                    "OR \r\n" +
                                    "((@DatumOd >= tblAbsence.DatumOd AND tblAbsence.ZamestnanecID = @ZamestnanecID) AND (@DatumDo <= tblAbsence.DatumDo AND tblAbsence.ZamestnanecID = @ZamestnanecID)) )\r\n" +
						            "AND tblAbsence.Neschvaleno = 0 \r\n" +
						            ")\r\n" +
                              "ORDER BY tblAbsence.DatumOd";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@DatumOd", datObdobiOd);
            dictParams.Add("@DatumDo", datObdobiDo);
            dictParams.Add("@ZamestnanecID", intZamestnanecID);

            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
            while (myReader.Read())
            {
                // Partial-day settings are reset for each row before being read.
                bolPrvniDenPolovinaDne = false;
                bolPosledniDenPolovinaDne = false;
                bolVcetneDnuVolna = false;
                dblPrvniDenAbsenceHod = 0;
                dblPosledniDenAbsenceHod = 0;
                if (myReader["DatumOd"] != DBNull.Value) datDatumOd = Convert.ToDateTime(myReader["DatumOd"]);
                if (myReader["DatumDo"] != DBNull.Value) datDatumDo = Convert.ToDateTime(myReader["DatumDo"]);
                if (myReader["PrvniDenPolovinaDne"] != DBNull.Value) bolPrvniDenPolovinaDne = Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]);
                if (myReader["PosledniDenPolovinaDne"] != DBNull.Value) bolPosledniDenPolovinaDne = Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]);
                if (myReader["VcetneDnuVolna"] != DBNull.Value) bolVcetneDnuVolna = Convert.ToBoolean(myReader["VcetneDnuVolna"]);
                if (myReader["PrvniDenAbsenceHod"] != DBNull.Value) dblPrvniDenAbsenceHod = Convert.ToDouble(myReader["PrvniDenAbsenceHod"]);
                if (myReader["PosledniDenAbsenceHod"] != DBNull.Value) dblPosledniDenAbsenceHod = Convert.ToDouble(myReader["PosledniDenAbsenceHod"]);
                if (myReader["DruhAbsence"] != DBNull.Value) strDruhAbsence = Convert.ToString(myReader["DruhAbsence"]);
                if (myReader["Zkratka"] != DBNull.Value) strZkratka = Convert.ToString(myReader["Zkratka"]);

                // Every day of the absence is walked, including days before or after the period,
                // so the map can contain keys outside it.
                for (DateTime datCesta = datDatumOd; datCesta.Date <= datDatumDo.Date; datCesta = datCesta.AddDays(1))
                {
                    try
                    {
                        // Weekends and holidays get no entry unless the absence includes days off.
                        if (datSvatky.Contains(datCesta) || datCesta.DayOfWeek == DayOfWeek.Saturday || datCesta.DayOfWeek == DayOfWeek.Sunday)
                        {
                            if (bolVcetneDnuVolna == false) continue;
                        }

                        // A half-day flag takes precedence over explicit hours on the same day.
                        if ((bolPrvniDenPolovinaDne && datCesta == datDatumOd) || (bolPosledniDenPolovinaDne && datCesta == datDatumDo))
                        {
                            if (bolPouzitCelyNazevAbsence)
                                strZapisDatumu = "1/2 " + strDruhAbsence;
                            else
                                strZapisDatumu = "1/2 " + strZkratka;
                        }
                        else if (dblPrvniDenAbsenceHod > 0 && datCesta == datDatumOd)
                        {
                            // The first day's explicit hours are appended to the label, formatted
                            // by ClassSpolecneMetody.FormatCasu.
                            if (bolPouzitCelyNazevAbsence)
                                strZapisDatumu = strDruhAbsence + " " + ClassSpolecneMetody.FormatCasu(dblPrvniDenAbsenceHod, "Auto", "h");
                            else
                                strZapisDatumu = strZkratka + " " + ClassSpolecneMetody.FormatCasu(dblPrvniDenAbsenceHod, "Auto", "h");
                        }
                        else if (dblPosledniDenAbsenceHod > 0 && datCesta == datDatumDo)
                        {
                            if (bolPouzitCelyNazevAbsence)
                                strZapisDatumu = strDruhAbsence + " " + ClassSpolecneMetody.FormatCasu(dblPosledniDenAbsenceHod, "Auto", "h");
                            else
                                strZapisDatumu = strZkratka + " " + ClassSpolecneMetody.FormatCasu(dblPosledniDenAbsenceHod, "Auto", "h");
                        }
                        else
                        {
                            if (bolPouzitCelyNazevAbsence)
                                strZapisDatumu = strDruhAbsence;
                            else
                                strZapisDatumu = strZkratka;
                        }

                        // Add throws ArgumentException when an earlier absence already filled this
                        // date.
                        myOutputArray.Add(datCesta, strZapisDatumu);
                    }
                    catch (Exception err)   // Chytení chyby: "Item with same key has already been added."      https://stackoverflow.com/questions/1209352/item-with-same-key-has-already-been-added
                    {
                        // Only a duplicate date is handled, by joining the labels: an existing "A"
                        // and a new "B" give "A+B". Any other exception leaves the day without an
                        // entry.
                        if (err is ArgumentException)
                        {
                            string strPuvodniHodnota = string.Empty;
                            
                            if (myOutputArray.ContainsKey(datCesta))
                            {
                                strPuvodniHodnota = myOutputArray[datCesta];
                                myOutputArray.Remove(datCesta);
                                myOutputArray.Add(datCesta, strPuvodniHodnota + "+" + strZapisDatumu);
                            }
                        }
                    }
                }
            }

            myReader.Close();
            objSqlConnection.Close();

            return myOutputArray;
        }

        /// <summary>
        /// Uses the same selection and day walk as AbsenceDatumZkratka, but maps each day to absent
        /// time. Half days get half the daily workload, partial first or last days their explicit
        /// hours, and other days a full workload; overlapping absences add up. The workload comes
        /// from myZamestnanec while rows are filtered by intZamestnanecID, so both should name the
        /// same employee.
        /// </summary>
        public static Dictionary<DateTime, TimeSpan> AbsenceDatumHodiny(int intZamestnanecID, DateTime datObdobiOd, DateTime datObdobiDo, ClassZamestnanci.Zamestnanec myZamestnanec)
        {
            Dictionary<DateTime, TimeSpan> myOutputArray = new Dictionary<DateTime, TimeSpan>();

            DateTime datDatumOd = DateTime.MinValue;
            DateTime datDatumDo = DateTime.MinValue;
            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;
            bool bolVcetneDnuVolna = false;
            double dblPrvniDenAbsenceHod = 0;
            double dblPosledniDenAbsenceHod = 0;
            double dblUvazek = 0;
            double dblCasProDatum = 0;
            TimeSpan tsCasProDatum = TimeSpan.Zero;
            // A missing or non-positive workload leaves 0. Half and full days then contribute no
            // time, and only explicit hours count.
            if (myZamestnanec.dblDenniUvazek != null && myZamestnanec.dblDenniUvazek > 0) dblUvazek = (double)myZamestnanec.dblDenniUvazek;

            List<DateTime> datSvatky = ClassSpolecneMetody.SvatkyVolneDny(datObdobiOd.Year);
            for (int intRok = datObdobiOd.Year + 1; intRok <= datObdobiDo.Year; intRok++) datSvatky.AddRange(ClassSpolecneMetody.SvatkyVolneDny(intRok));

            string strSQL = "SELECT tblAbsence.DatumOd, tblAbsence.DatumDo, tblAbsenceDruhy.DruhAbsence, tblAbsenceDruhy.Zkratka, tblAbsence.PrvniDenPolovinaDne, tblAbsence.PosledniDenPolovinaDne, tblAbsence.PrvniDenAbsenceHod, tblAbsence.PosledniDenAbsenceHod, tblAbsence.VcetneDnuVolna \r\n" +
                              "FROM tblAbsence INNER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID \r\n" +
                              "WHERE (\r\n" +
                                    "( ((tblAbsence.DatumOd BETWEEN @DatumOd AND @DatumDo) AND tblAbsence.ZamestnanecID = @ZamestnanecID) \r\n" +
                                    "OR \r\n" +
                                    "((tblAbsence.DatumDo BETWEEN @DatumOd AND @DatumDo) AND tblAbsence.ZamestnanecID = @ZamestnanecID) \r\n" +
                                    "OR \r\n" +
                                    "((@DatumOd >= tblAbsence.DatumOd AND tblAbsence.ZamestnanecID = @ZamestnanecID) AND (@DatumDo <= tblAbsence.DatumDo AND tblAbsence.ZamestnanecID = @ZamestnanecID)) ) \r\n" +
                                    "AND tblAbsence.Neschvaleno = 0 \r\n" +
                                    ") \r\n" +
                             "ORDER BY tblAbsence.DatumOd";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@DatumOd", datObdobiOd);
            dictParams.Add("@DatumDo", datObdobiDo);
            dictParams.Add("@ZamestnanecID", intZamestnanecID);

            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
            while (myReader.Read())
            {
                bolPrvniDenPolovinaDne = false;
                bolPosledniDenPolovinaDne = false;
                bolVcetneDnuVolna = false;
                dblPrvniDenAbsenceHod = 0;
                dblPosledniDenAbsenceHod = 0;
                tsCasProDatum = TimeSpan.Zero;
                if (myReader["DatumOd"] != DBNull.Value) datDatumOd = Convert.ToDateTime(myReader["DatumOd"]);
                if (myReader["DatumDo"] != DBNull.Value) datDatumDo = Convert.ToDateTime(myReader["DatumDo"]);
                if (myReader["PrvniDenPolovinaDne"] != DBNull.Value) bolPrvniDenPolovinaDne = Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]);
                if (myReader["PosledniDenPolovinaDne"] != DBNull.Value) bolPosledniDenPolovinaDne = Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]);
                if (myReader["VcetneDnuVolna"] != DBNull.Value) bolVcetneDnuVolna = Convert.ToBoolean(myReader["VcetneDnuVolna"]);
                if (myReader["PrvniDenAbsenceHod"] != DBNull.Value) dblPrvniDenAbsenceHod = Convert.ToDouble(myReader["PrvniDenAbsenceHod"]);
                if (myReader["PosledniDenAbsenceHod"] != DBNull.Value) dblPosledniDenAbsenceHod = Convert.ToDouble(myReader["PosledniDenAbsenceHod"]);

                for (DateTime datCesta = datDatumOd; datCesta.Date <= datDatumDo.Date; datCesta = datCesta.AddDays(1))
                {
                    try
                    {
                        if (datSvatky.Contains(datCesta) || datCesta.DayOfWeek == DayOfWeek.Saturday || datCesta.DayOfWeek == DayOfWeek.Sunday)
                        {
                            if (bolVcetneDnuVolna == false) continue;
                        }

                        // Example with workload 8: a half day gives 4 h, a first day with 3
                        // explicit hours gives 3 h, and any other day gives 8 h.
                        if ((bolPrvniDenPolovinaDne && datCesta == datDatumOd) || (bolPosledniDenPolovinaDne && datCesta == datDatumDo))
                            dblCasProDatum = 0.5 * dblUvazek;
                        else if (dblPrvniDenAbsenceHod > 0 && datCesta == datDatumOd)
                            dblCasProDatum = dblPrvniDenAbsenceHod;
                        else if (dblPosledniDenAbsenceHod > 0 && datCesta == datDatumDo)
                            dblCasProDatum = dblPosledniDenAbsenceHod;
                        else
                            dblCasProDatum = dblUvazek;

                        // Hours become a TimeSpan, e.g. 4.5 gives 4 h 30 min.
                        tsCasProDatum = TimeSpan.FromHours(dblCasProDatum);

                        // Two absences on one date are summed, e.g. 4 h + 4 h = 8 h. The key is
                        // checked first, so no duplicate-key exception arises here.
                        if (myOutputArray.ContainsKey(datCesta) == false)
                        {
                            myOutputArray.Add(datCesta, tsCasProDatum);
                        }
                        else
                        {
                            TimeSpan tsPuvodniHodnota = myOutputArray[datCesta];
                            myOutputArray.Remove(datCesta);
                            TimeSpan tsNovaHodnota = tsPuvodniHodnota + tsCasProDatum;
                            myOutputArray.Add(datCesta, tsNovaHodnota);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            myReader.Close();
            objSqlConnection.Close();

            return myOutputArray;
        }

        /// <summary>
        /// Opens the absence editor in insert mode for an employee and returns whether it saved
        /// data. It returns false without opening the editor when no employee is chosen or the user
        /// lacks rights.
        /// </summary>
        public static bool VlozAbsenci(Form frm, int intZamestnanecID, DateTime? datDatumAbsence)
        {
            bool bolVysledek = false;
            bool bolNovaAbsenceNeschvalene = false;

            if (intZamestnanecID == 0)
            {
                MessageBox.Show("Není vybrán žádný uživatel.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return bolVysledek;
            }

            // With any right level other than 2 on this employee, the user may still insert if
            // PravoUzivatele(13, false) holds. The editor is then told to create the absence as
            // unapproved.
            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) != 2)
            {
                if (ClassSpolecneMetody.PravoUzivatele(13, false))
                {
                    bolNovaAbsenceNeschvalene = true;
                }
                else
                {
                    MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return bolVysledek;
                }
            }

            frmAbsence_Editace frmAbsence_Editace = new frmAbsence_Editace();
            frmAbsence_Editace.intZamestnanecID = intZamestnanecID;
            frmAbsence_Editace.bolInsert = true;
            frmAbsence_Editace.bolVlozeniNeschvaleneAbsence = bolNovaAbsenceNeschvalene;
            frmAbsence_Editace.datVychoziDatumAbsence = datDatumAbsence;

            // ShowDialog blocks until the editor closes. The saved flag is read before Dispose
            // releases the form.
            frmAbsence_Editace.ShowDialog();

            bolVysledek = frmAbsence_Editace.bolDataUlozena;
            frmAbsence_Editace.Dispose();

            return bolVysledek;
        }

        /// <summary>
        /// Returns the distinct absence types used in a period as abbreviation-name pairs, e.g.
        /// "A-First, B-Second " with a trailing space, or an empty string when there are none.
        /// </summary>
        public static string PouziteAbsenceZaObdobi(DateTime datVyberObdobiOd, DateTime datVyberObdobiDo, int intZamestnanecID, bool bolHromadnyTisk)
        {
            string strWhereZamestnanecID = string.Empty;
            string strShowOutput = string.Empty;
            string strDruhAbsence = string.Empty;
            string strZkratka = string.Empty;
            string strSQL = string.Empty;

            strSQL = "SELECT DISTINCT tblAbsence.DruhAbsenceID, tblAbsenceDruhy.DruhAbsence, tblAbsenceDruhy.Zkratka FROM tblAbsence INNER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID ";

            // Bulk printing drops the employee filter, so absences of all employees count. Neither
            // branch filters on approval, so unapproved absences are listed too.
            if (bolHromadnyTisk == true)
                strWhereZamestnanecID = "WHERE (((DatumOd BETWEEN @VyberObdobiOd AND @VyberObdobiDo) OR (DatumDo BETWEEN @VyberObdobiOd AND @VyberObdobiDo)))";
            else
                strWhereZamestnanecID = "WHERE ((ZamestnanecID = @ZamestnanecID AND (DatumOd BETWEEN @VyberObdobiOd AND @VyberObdobiDo) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @VyberObdobiOd AND @VyberObdobiDo)))";

            strSQL = strSQL + strWhereZamestnanecID;

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@VyberObdobiOd", datVyberObdobiOd);
            dictParams.Add("@VyberObdobiDo", datVyberObdobiDo);
            // @ZamestnanecID is bound only when the WHERE text refers to it.
            if (bolHromadnyTisk == false) dictParams.Add("@ZamestnanecID", intZamestnanecID);

            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
            while (myReader.Read())
            {
                strDruhAbsence = string.Empty;
                strZkratka = string.Empty;
                if (myReader["DruhAbsence"] != DBNull.Value) strDruhAbsence = Convert.ToString(myReader["DruhAbsence"]);
                if (myReader["Zkratka"] != DBNull.Value) strZkratka = Convert.ToString(myReader["Zkratka"]);
                // Types with no name are left out of the list.
                if (string.IsNullOrEmpty(strDruhAbsence) == false) strShowOutput = strShowOutput + strZkratka + "-" + strDruhAbsence + ", ";
            }
            myReader.Close();
            objSqlConnection.Close();

            // Replaces the final ", " with a single space.
            if (string.IsNullOrEmpty(strShowOutput) == false)
                strShowOutput = strShowOutput.Substring(0, strShowOutput.Length - 2) + " ";

            return strShowOutput;
        }

        /// <summary>
        /// Counts the unapproved absences of all employees that lie wholly within the given dates.
        /// </summary>
        public static int PocetNeschvalenychAbsenci(DateTime _datDatumOd, DateTime _datDatumDo)
        {
            int intVratit = 0;
            object returnValue = null;

            string strSQL = "SELECT COUNT(tblAbsence.AbsenceID) AS PocetNeschvalenychAbsenci \r\n" +
                                    "FROM tblAbsence \r\n" +
                                    "WHERE (tblAbsence.DatumOd >= @DatumOd AND tblAbsence.DatumDo <= @DatumDo AND tblAbsence.Neschvaleno = 1)";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@DatumOd", _datDatumOd);
            dictParams.Add("@DatumDo", _datDatumDo);

            intVratit = ClassSpolecneMetody.ExecuteScalarInt2(strSQL, dictParams, false);
            returnValue = ClassSpolecneMetody.ExecuteScalar2(strSQL, dictParams, false);
            // A null result converts to 0, and an unconvertible value is caught and also gives 0.
            try { intVratit = Convert.ToInt32(returnValue); } catch { intVratit = 0; }

            return intVratit;
        }

        /// <summary>
        /// Maps each employee with unapproved absences wholly inside the window to their count. The
        /// correlated subquery counts per employee and DISTINCT collapses the repeated outer rows
        /// to one per employee, so Add never meets a duplicate key.
        /// </summary>
        public static Dictionary<int, int> ZamestnanciNeschvaleneAbsence(DateTime _datDatumZobrazeniOd, DateTime _datDatumZobrazeniDo)
        {
            Dictionary<int, int> myOutputArray = new Dictionary<int, int>();

            int intZamestnanecID = 0;
            int intPocetNA = 0;

            string strSQL = "SELECT DISTINCT ZamestnanecID, (SELECT COUNT(ZamestnanecID) PocetNA FROM tblAbsence WHERE (tblAbsence.DatumOd >= @DatumOd AND tblAbsence.DatumDo <= @DatumDo AND tblAbsence.Neschvaleno = 1 AND ZamestnanecID=t1.ZamestnanecID)) AS PocetNA\r\n" +
                            "FROM tblAbsence AS t1\r\n" +
                            "WHERE (t1.DatumOd >= @DatumOd AND t1.DatumDo <= @DatumDo AND t1.Neschvaleno = 1)";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@DatumOd", _datDatumZobrazeniOd);
            dictParams.Add("@DatumDo", _datDatumZobrazeniDo);

            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
            while (myReader.Read())
            {
                intZamestnanecID = 0;   intPocetNA = 0; 
                if (myReader["ZamestnanecID"] != DBNull.Value) intZamestnanecID = Convert.ToInt32(myReader["ZamestnanecID"]);
                if (myReader["PocetNA"] != DBNull.Value) intPocetNA = Convert.ToInt32(myReader["PocetNA"]);
                // Rows with a NULL or non-positive employee ID are skipped.
                if (intZamestnanecID > 0) myOutputArray.Add(intZamestnanecID, intPocetNA);
            }
            myReader.Close();
            objSqlConnection.Close();

            return myOutputArray;
        }

        /// <summary>
        /// The same count for one employee; returns 0 when they have no unapproved absences in the
        /// window.
        /// </summary>
        public static int ZamestnanecNeschvaleneAbsence(int _intZamestnanecID, DateTime _datDatumZobrazeniOd, DateTime _datDatumZobrazeniDo)
        {
            int intPocetNA = 0;

            string strSQL = "SELECT DISTINCT ZamestnanecID, (SELECT COUNT(ZamestnanecID) PocetNA FROM tblAbsence WHERE (tblAbsence.DatumOd >= @DatumOd AND tblAbsence.DatumDo <= @DatumDo AND tblAbsence.Neschvaleno = 1 AND ZamestnanecID=t1.ZamestnanecID)) AS PocetNA\r\n" +
                            "FROM tblAbsence AS t1\r\n" +
                            "WHERE (t1.DatumOd >= @DatumOd AND t1.DatumDo <= @DatumDo AND t1.Neschvaleno = 1 AND t1.ZamestnanecID = @ZamestnanecID)";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@ZamestnanecID", _intZamestnanecID);
            dictParams.Add("@DatumOd", _datDatumZobrazeniOd);
            dictParams.Add("@DatumDo", _datDatumZobrazeniDo);

            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
            while (myReader.Read())
            {
                if (myReader["PocetNA"] != DBNull.Value) intPocetNA = Convert.ToInt32(myReader["PocetNA"]);
            }
            myReader.Close();
            objSqlConnection.Close();

            return intPocetNA;
        }

        /// <summary>
        /// Approves or disapproves one absence and returns the result of the update.
        /// </summary>
        public static bool ZapisSchvaleniAbsence(int _intAbsenceID, bool _bolSchvalit)
        {
            // Until the update runs, this variable holds the Neschvaleno value: approving writes
            // false and disapproving writes true.
            bool bolSQLOperationSuccessful = !_bolSchvalit;

            int? intSchvalilUzivatelID = null;
            DateTime? datSchvalenoDne = null;

            // Approval records the logged-in user and the current time. Disapproval passes both as
            // null, clearing any earlier approval.
            if (_bolSchvalit == true)
            {
                intSchvalilUzivatelID = ClassGlobalniPromenne.intPrihlasenyUzivatelID;
                datSchvalenoDne = DateTime.Now;
            }

            string strSQLMain = "UPDATE tblAbsence SET Neschvaleno = @Neschvaleno, SchvalenoDne = @SchvalenoDne, SchvalilUzivatelID = @SchvalilUzivatelID WHERE AbsenceID = @AbsenceID";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@Neschvaleno", bolSQLOperationSuccessful);
            dictParams.Add("@SchvalenoDne", datSchvalenoDne);
            dictParams.Add("@SchvalilUzivatelID", intSchvalilUzivatelID);
            dictParams.Add("@AbsenceID", _intAbsenceID);

            // The variable is reused to hold whether the update succeeded.
            bolSQLOperationSuccessful = ClassSpolecneMetody.ExecuteNonQuery2(strSQLMain, dictParams, false);

            return bolSQLOperationSuccessful;
        }
    }
}
