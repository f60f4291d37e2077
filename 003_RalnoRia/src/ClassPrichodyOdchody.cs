/*
 * Reads attendance arrival and departure events, their types, parsed expressions and per-day notes
 * from SQL Server, and writes an event's earlier state into a change table. Each method or
 * constructor creates its own connection from ClassGlobalniPromenne.gstrConnectionString and fills
 * its result from one query. Some open the connection themselves and run a SqlCommand; others hand
 * the unopened connection to ClassSpolecneMetody.UnivesalSqlDataReader. The PrichodOdchod struct
 * loads one event row by UdalostID, and LogZmenyUdalostiPrichoduOdchodu inserts such a loaded
 * struct, field by field, into tblPrichodyOdchodyZmeny. SQL_PrichodyOdchody only builds query
 * text; the caller must bind @Datum and @ZamestnanecID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MimeKit;

namespace RalnoRia
{
    /// <summary>
    /// Holds only static methods and nested types, with no instance state, so each call stands
    /// alone and shares nothing but the global connection string.
    /// </summary>
    class ClassPrichodyOdchody
    {
        public static string SQL_PrichodyOdchody(bool bolZobrazIgnorovaneZaznamy)
        {
            string strDotaz = string.Empty;
            string strWHERE = string.Empty;
            string strORDER = string.Empty;


            // The RIGHT OUTER JOIN from tblMailyPrijate keeps every event even when it has no
            // matching email, in which case DateSentLocalTime is NULL. The LEFT OUTER JOIN keeps
            // events with no type row, in which case the type name and both colour columns are
            // NULL.
            strDotaz = "SELECT tblPrichodyOdchody.UdalostID, tblPrichodyOdchody.DatumCas, tblPrichodyOdchody.Poznamka, tblPrichodyOdchodyTypy.TypPrichoduOdchodu, tblPrichodyOdchody.EmailID, tblPrichodyOdchodyTypy.BarvaPozadiHex, tblPrichodyOdchodyTypy.BarvaPismaHex, tblPrichodyOdchody.ZdrojID, tblMailyPrijate.DateSentLocalTime, tblPrichodyOdchody.Ignorovat FROM tblMailyPrijate RIGHT OUTER JOIN tblPrichodyOdchody ON tblMailyPrijate.EmailID = tblPrichodyOdchody.EmailID LEFT OUTER JOIN tblPrichodyOdchodyTypy ON tblPrichodyOdchody.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID ";
            // Both WHERE variants select one day per employee as the half-open window [@Datum,
            // @Datum + 1 day). With @Datum at midnight this is exactly that calendar day. With
            // @Datum at 08:00 it runs from 08:00 to 08:00 the next day, so the caller should pass
            // a date without a time part.
            if (bolZobrazIgnorovaneZaznamy)
            {
                // When ignored records are to be shown, the Ignorovat filter is left out, so rows
                // with either value of Ignorovat are returned.
                strWHERE = "WHERE (tblPrichodyOdchody.DatumCas >= @Datum AND tblPrichodyOdchody.DatumCas < DATEADD(d, 1, @Datum) AND tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID) ";
            }
            else
            {
                // Otherwise only rows with Ignorovat = 0 are returned. A row whose Ignorovat is
                // NULL fails this comparison in SQL and is also excluded.
                strWHERE = "WHERE (tblPrichodyOdchody.DatumCas >= @Datum AND tblPrichodyOdchody.DatumCas < DATEADD(d, 1, @Datum) AND tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID AND tblPrichodyOdchody.Ignorovat = 0) ";
            }
            // Events are sorted by their own time first, and the mail send time only breaks ties.
            // In SQL Server ascending order NULLs come first, so among events with equal DatumCas
            // those without an email are listed before those with one.
            strORDER = "ORDER BY tblPrichodyOdchody.DatumCas, tblMailyPrijate.DateSentLocalTime";

            // Each fragment ends with a space, which keeps the concatenation valid SQL, for
            // example "...ID " + "WHERE (...) " + "ORDER BY ...".
            return strDotaz + strWHERE + strORDER;
        }

        /// <summary>
        /// A snapshot of one tblPrichodyOdchody row, loaded in the constructor. Because it is a
        /// struct, passing it to LogZmenyUdalostiPrichoduOdchodu copies it, so the logged values
        /// are the ones read when it was built, whatever the row holds by the time it is logged.
        /// </summary>
        public struct PrichodOdchod
        {
            public int intUdalostID;
            public int? intZamestnanecID;
            public int? intParsovanyVyrazID;
            public int? intTypPrichoduOdchoduID;
            public int? intZdrojID;
            public int? intEmailID;
            public int? intNaposledyEditovalUzivatelID;
            public int? intVytvorilUzivatelID;
            public string strPoznamka;
            public DateTime? datDatumCas;
            public DateTime? datTS_PosledniCasEditace;
            public DateTime? datTS_CasVytvoreni;
            public bool bolIgnorovat;

            /// <summary>
            /// Every field is assigned a default before the query runs. A struct constructor has to
            /// assign all fields, and these defaults are also the result when no row has the given
            /// UdalostID: nulls, an empty note and Ignorovat false, with only intUdalostID set.
            /// </summary>
            public PrichodOdchod(int _intUdalostID)
            {
                intUdalostID = _intUdalostID;
                intZamestnanecID = null;
                intParsovanyVyrazID = null;
                intTypPrichoduOdchoduID = null;
                intZdrojID = null;
                intEmailID = null;
                intNaposledyEditovalUzivatelID = null;
                intVytvorilUzivatelID = null;
                strPoznamka = string.Empty;
                datDatumCas = null;
                datTS_PosledniCasEditace = null;
                datTS_CasVytvoreni = null;
                bolIgnorovat = false;

                using (SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    con.Open();

                    string strSQL = @"SELECT ZamestnanecID, ParsovanyVyrazID, TypPrichoduOdchoduID, DatumCas, ZdrojID, EmailID, Ignorovat, VytvorilUzivatelID, NaposledyEditovalUzivatelID, TS_PosledniCasEditace, TS_CasVytvoreni, Poznamka FROM tblPrichodyOdchody WHERE UdalostID = @UdalostID";

                    using (SqlCommand cmd = new SqlCommand(strSQL, con))
                    {
                        // This runs on the same open connection before the reader, so the SELECT
                        // uses READ UNCOMMITTED. It can then read rows that other transactions
                        // have changed but not yet committed, and it does not wait on their locks.
                        SqlCommand cmdTransaction = new SqlCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED", con);
                        cmdTransaction.ExecuteNonQuery();
                        cmd.Parameters.Add(new SqlParameter("@UdalostID", _intUdalostID));
                        SqlDataReader dr = cmd.ExecuteReader();
                        // If several rows matched, each pass overwrites the fields and the last
                        // row's values remain. If none matched, the defaults set above remain.
                        while (dr.Read())
                        {
                            // Every column is checked against DBNull before conversion because
                            // Convert.ToInt32 and Convert.ToDateTime throw on DBNull. A NULL
                            // column therefore leaves its field at the default set above.
                            if (dr["ZamestnanecID"] != DBNull.Value)
                            {
                                intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
                            }
                            if (dr["ParsovanyVyrazID"] != DBNull.Value)
                            {
                                intParsovanyVyrazID = Convert.ToInt32(dr["ParsovanyVyrazID"]);
                            }
                            if (dr["TypPrichoduOdchoduID"] != DBNull.Value)
                            {
                                intTypPrichoduOdchoduID = Convert.ToInt32(dr["TypPrichoduOdchoduID"]);
                            }
                            if (dr["ZdrojID"] != DBNull.Value)
                            {
                                intZdrojID = Convert.ToInt32(dr["ZdrojID"]);
                            }
                            if (dr["EmailID"] != DBNull.Value)
                            {
                                intEmailID = Convert.ToInt32(dr["EmailID"]);
                            }
                            if (dr["NaposledyEditovalUzivatelID"] != DBNull.Value)
                            {
                                intNaposledyEditovalUzivatelID = Convert.ToInt32(dr["NaposledyEditovalUzivatelID"]);
                            }
                            if(dr["VytvorilUzivatelID"] != DBNull.Value)
                            {
                                intVytvorilUzivatelID = Convert.ToInt32(dr["VytvorilUzivatelID"]);
                            }
                            if (dr["DatumCas"] != DBNull.Value)
                            {
                                datDatumCas = Convert.ToDateTime(dr["DatumCas"]);
                            }
                            if (dr["TS_PosledniCasEditace"] != DBNull.Value)
                            {
                                datTS_PosledniCasEditace = Convert.ToDateTime(dr["TS_PosledniCasEditace"]);
                            }
                            if (dr["TS_CasVytvoreni"] != DBNull.Value)
                            {
                                datTS_CasVytvoreni = Convert.ToDateTime(dr["TS_CasVytvoreni"]);
                            }
                            // A NULL Ignorovat leaves bolIgnorovat false, so such an event reads
                            // as not ignored.
                            if (dr["Ignorovat"] != DBNull.Value)
                            {
                                bolIgnorovat = Convert.ToBoolean(dr["Ignorovat"]);
                            }
                            // A NULL note stays string.Empty rather than null, so callers can use
                            // strPoznamka without a null check.
                            if ((dr["Poznamka"] != DBNull.Value))
                            {
                                strPoznamka = Convert.ToString(dr["Poznamka"]);
                            }
                        }
                        dr.Close();
                    }
                    con.Close();
                }
            }
        }

        /// <summary>
        /// trida predstavujici ParsovanyVyraz ktery je asociovany prichodu/odchodu nebo statické
        /// </summary>
        public class ParsovanyVyraz
        {
            public int? intTypID;
            public int? intTypPrichoduOdchoduID;
            public string strParsovanyVyraz;
            public bool bolFoto;

            /// <summary>
            /// Loads one tblParsovaneVyrazy row by its ID. If no row matches, the object keeps null
            /// type IDs, an empty expression and Foto false.
            /// </summary>
            public ParsovanyVyraz(int intParsovanyVyrazID)
            {
                intTypID = null;
                intTypPrichoduOdchoduID = null;
                strParsovanyVyraz = string.Empty;
                bolFoto = false;

                string strSQL = "SELECT TypID, TypPrichoduOdchoduID, ParsovanyVyraz, Foto FROM tblParsovaneVyrazy WHERE (ParsovanyVyrazID = @ParsovanyVyrazID)";
                Dictionary<string, object> dicParametry = new Dictionary<string, object>();
                dicParametry.Add("@ParsovanyVyrazID", intParsovanyVyrazID);

                using (SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    // The connection is not opened here; it is handed as is to the shared reader
                    // helper together with the single @ParsovanyVyrazID parameter.
                    SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(con, strSQL, dicParametry);

                    // As in PrichodOdchod, NULL columns keep their defaults, and if more than one
                    // row came back the last one wins.
                    while (dr.Read())
                    {
                        if(dr["TypID"] != DBNull.Value)
                        {
                            intTypID = Convert.ToInt32(dr["TypID"]);
                        }
                        if (dr["TypPrichoduOdchoduID"] != DBNull.Value)
                        {
                            intTypPrichoduOdchoduID = Convert.ToInt32(dr["TypPrichoduOdchoduID"]);
                        }
                        if (dr["ParsovanyVyraz"] != DBNull.Value)
                        {
                            strParsovanyVyraz = Convert.ToString(dr["ParsovanyVyraz"]);
                        }
                        if (dr["Foto"] != DBNull.Value)
                        {
                            bolFoto = Convert.ToBoolean(dr["Foto"]);
                        }

                    }
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// najde a vrátí typ prichodu nebo odchodu pro zadané ID
        /// 
        /// </summary>
        /// <param name="intTypPrichoduOdchoduID"></param>
        /// <returns></returns>
        public static string TypPrichoduOdchoduFromTypPrichoduOdchoduID(int intTypPrichoduOdchoduID)
        {
            ///vrací TypPrichoduOdchodu pro dané ID pokud nenajde vrací string.empty
            string strVysledek = string.Empty;

            // Returns string.Empty when no type has this ID, because the loop then never runs. A
            // NULL TypPrichoduOdchodu also gives string.Empty, since Convert.ToString on
            // DBNull.Value returns an empty string.
            string strSQL = "SELECT TypPrichoduOdchodu FROM tblPrichodyOdchodyTypy WHERE (TypPrichoduOdchoduID = @TypPrichoduOdchoduID)";

            using (SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                con.Open();

                using (SqlCommand cmd = new SqlCommand(strSQL, con))
                {
                    cmd.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));

                    SqlDataReader dr = cmd.ExecuteReader();

                    // If several rows matched, the last name read is returned.
                    while (dr.Read())
                    {
                        strVysledek = Convert.ToString(dr["TypPrichoduOdchodu"]);
                    }
                    dr.Close();
                }
                con.Close();
            }

            return strVysledek;
        }

        /// <summary>
        /// Třída sloužící pro poříč dat v tabulce tblPrichodyOdchodyTypy
        /// </summary>
        public class TypPrichoduOdchodu
        {
            public string strTypPrichoduOdchodu;
            public string strBarvaPozadiHex;
            public string strBarvaPismaHex;
            public int? intPoradi;
            public bool bolPrichod;
            public bool bolOdchod;
            public bool bolPriorita;
            public bool bolPruchod;
            public bool bolZapocitavatDoPracovniDoby;
            public bool bolZapocitavatDoPrestavek;
            public bool bolZapocitavatDoPreruseni;
            public bool bolAutomatickePrestavky;

            /// <summary>
            /// Loads one tblPrichodyOdchodyTypy row. The defaults of a white background, black text
            /// and all flags false are kept for a null ID, for an ID with no row, and for any NULL
            /// column.
            /// </summary>
            public TypPrichoduOdchodu(int? intTypPrichoduOdchoduID)
            {
                strTypPrichoduOdchodu = string.Empty;
                strBarvaPozadiHex = "#FFFFFF";
                strBarvaPismaHex = "#000000";
                intPoradi = null;
                bolPrichod = false;
                bolOdchod = false;
                bolPriorita = false;
                bolPruchod = false;
                bolZapocitavatDoPracovniDoby = false;
                bolZapocitavatDoPrestavek = false;
                bolZapocitavatDoPreruseni = false;
                bolAutomatickePrestavky = false;

                // A null ID returns straight away with the defaults, without touching the
                // database, so callers can pass an event's nullable type ID directly.
                if(!(intTypPrichoduOdchoduID is int))
                {
                    return;
                }

                string strSQL = "SELECT TypPrichoduOdchodu, BarvaPozadiHex, BarvaPismaHex, Poradi, Prichod, Odchod, Priorita, ZapocitavatDoPracovniDoby, ZapocitavatDoPrestavek, ZapocitavatDoPreruseni, AutomatickePrestavky FROM tblPrichodyOdchodyTypy WHERE (TypPrichoduOdchoduID = @TypPrichoduOdchoduID)";
                Dictionary<string, object> dicParametry = new Dictionary<string, object>();
                // The null check above means the nullable value is boxed as a plain int here.
                dicParametry.Add("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID);

                using (SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(con, strSQL, dicParametry);

                    // Each flag converts the database value with Convert.ToBoolean, so a bit
                    // column gives true or false directly, and a NULL leaves the default false.
                    while (dr.Read())
                    {
                        if (dr["TypPrichoduOdchodu"] != DBNull.Value)
                        {
                            strTypPrichoduOdchodu = Convert.ToString(dr["TypPrichoduOdchodu"]);
                        }
                        if (dr["BarvaPozadiHex"] != DBNull.Value)
                        {
                            strBarvaPozadiHex = Convert.ToString(dr["BarvaPozadiHex"]);
                        }
                        if (dr["BarvaPismaHex"] != DBNull.Value)
                        {
                            strBarvaPismaHex = Convert.ToString(dr["BarvaPismaHex"]);
                        }
                        if (dr["Poradi"] != DBNull.Value)
                        {
                            intPoradi = Convert.ToInt32(dr["Poradi"]);
                        }
                        if (dr["Prichod"] != DBNull.Value)
                        {
                            bolPrichod = Convert.ToBoolean(dr["Prichod"]);
                        }
                        if (dr["Odchod"] != DBNull.Value)
                        {
                            bolOdchod = Convert.ToBoolean(dr["Odchod"]);
                        }
                        if (dr["Priorita"] != DBNull.Value)
                        {
                            bolPriorita = Convert.ToBoolean(dr["Priorita"]);
                        }
                        if (dr["ZapocitavatDoPracovniDoby"] != DBNull.Value)
                        {
                            bolZapocitavatDoPracovniDoby = Convert.ToBoolean(dr["ZapocitavatDoPracovniDoby"]);
                        }
                        if (dr["ZapocitavatDoPrestavek"] != DBNull.Value)
                        {
                            bolZapocitavatDoPrestavek = Convert.ToBoolean(dr["ZapocitavatDoPrestavek"]);
                        }
                        if (dr["ZapocitavatDoPreruseni"] != DBNull.Value)
                        {
                            bolZapocitavatDoPreruseni = Convert.ToBoolean(dr["ZapocitavatDoPreruseni"]);
                        }
                        if (dr["AutomatickePrestavky"] != DBNull.Value)
                        {
                            bolAutomatickePrestavky = Convert.ToBoolean(dr["AutomatickePrestavky"]);
                        }
                    }
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// vrátí ZdrojID zadané udalosti, ulozeni do int protože typ sloupce v databazi je int a ne bool
        /// </summary>
        /// <param name="intUdalostID"></param>
        /// <returns></returns>
        public static int ZdrojUdalostiPrichoduOdchoduFromUdalostID(int intUdalostID)
        {
            // Stays 0 when no event has the given UdalostID, so 0 means "not found" as well as any
            // source stored as 0.
            int intVracenaHodnota = 0;

            string strDotaz = @"SELECT ZdrojID FROM tblPrichodyOdchody WHERE (UdalostID = @UdalostID )";
            Dictionary<string, object> dicParametry = new Dictionary<string, object>();
            dicParametry.Add("@UdalostID", intUdalostID);
            SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = null;
            // The finally block closes the reader, if one was created, and the connection even
            // when the query or a conversion throws. If the helper itself throws, dr is still null
            // and only the connection is closed.
            try
            {
                dr = ClassSpolecneMetody.UnivesalSqlDataReader(con, strDotaz, dicParametry);

                while (dr.Read())
                {
                    // The column is converted without a DBNull check, so a NULL ZdrojID makes
                    // Convert.ToInt32 throw an InvalidCastException, which leaves through the
                    // finally block.
                    intVracenaHodnota = Convert.ToInt32(dr["ZdrojID"]);
                }
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
                con.Close();
            }

            return intVracenaHodnota;
        }

        /// <summary>
        /// metoda která zaloguje původní stav udalosti do tabulky změn
        /// </summary>
        /// <param name="PuvodniUdalost"></param>
        /// <returns></returns>
        public static bool LogZmenyUdalostiPrichoduOdchodu(PrichodOdchod PuvodniUdalost)
        {
            // Returns whatever ExecuteNonQuery2 reports for the insert; true means it succeeded.
            // The struct passed in should be loaded before the event row is changed, because its
            // field values are exactly what gets stored.
            bool bolVratMi = false;


            // The change is credited to the last editor if one is recorded, otherwise to the
            // creator. For example, NaposledyEditoval null and Vytvoril 7 gives 7. If both are
            // null, EditovalUzivatelID is given null.
            int? intAutor;
            if (PuvodniUdalost.intNaposledyEditovalUzivatelID is int)
            {
                intAutor = PuvodniUdalost.intNaposledyEditovalUzivatelID;
            }
            else
            {
                intAutor = PuvodniUdalost.intVytvorilUzivatelID;
            }

            //insert into
            string strInsert = @"INSERT INTO tblPrichodyOdchodyZmeny (UdalostID, ZamestnanecID, ParsovanyVyrazID, TypPrichoduOdchoduID, DatumCas, ZdrojID, EmailID, Ignorovat, Poznamka, EditovalUzivatelID, TS_CasEditace) ";

            ///values
            string strValues = string.Empty;
            // Every placeholder is appended with a trailing ", ", and the last separator is cut
            // off below. The order must match the column list in strInsert one to one.
            strValues = strValues + "@UdalostID, ";
            strValues = strValues + "@ZamestnanecID, ";
            strValues = strValues + "@ParsovanyVyrazID, ";
            strValues = strValues + "@TypPrichoduOdchoduID, ";
            strValues = strValues + "@DatumCas, ";
            strValues = strValues + "@ZdrojID, ";
            strValues = strValues + "@EmailID, ";
            strValues = strValues + "@Ignorovat, ";
            strValues = strValues + "@Poznamka, ";
            strValues = strValues + "@EditovalUzivatelID, ";
            strValues = strValues + "@TS_CasEditace, ";
            // This removes the final ", " and adds a space, so "... @TS_CasEditace, " becomes "...
            // @TS_CasEditace " before it is wrapped in "VALUES (" and ")".
            strValues = strValues.Substring(0, strValues.Length - 2) + " ";
            strValues = "VALUES (" + strValues + ")";

            string strDotaz = strInsert + strValues;

            // Nullable fields are added as they are, so empty IDs and times go to the helper as
            // null objects. The dictionary keys must match the placeholders in strValues exactly.
            Dictionary<string, object> dicParametry = new Dictionary<string, object>();
            dicParametry.Add("@UdalostID", PuvodniUdalost.intUdalostID);
            dicParametry.Add("@ZamestnanecID", PuvodniUdalost.intZamestnanecID);
            dicParametry.Add("@ParsovanyVyrazID", PuvodniUdalost.intParsovanyVyrazID);
            dicParametry.Add("@TypPrichoduOdchoduID", PuvodniUdalost.intTypPrichoduOdchoduID);
            dicParametry.Add("@DatumCas", PuvodniUdalost.datDatumCas);
            dicParametry.Add("@ZdrojID", PuvodniUdalost.intZdrojID);
            dicParametry.Add("@EmailID", PuvodniUdalost.intEmailID);
            dicParametry.Add("@Ignorovat", PuvodniUdalost.bolIgnorovat);
            dicParametry.Add("@Poznamka", PuvodniUdalost.strPoznamka);
            dicParametry.Add("@EditovalUzivatelID", intAutor);
            // TS_CasEditace takes the row's stored last-edit time, not the current time, so the
            // change row records when the logged state was last edited. It is null if the event
            // was never edited.
            dicParametry.Add("@TS_CasEditace", PuvodniUdalost.datTS_PosledniCasEditace);

            if(ClassSpolecneMetody.ExecuteNonQuery2(strDotaz, dicParametry))
            {
                bolVratMi = true;
            }
            else
            {
                bolVratMi = false;
            }

            return bolVratMi;
        }

        /// <summary>
        /// metoda pro vrácení parsovaných výrazů typu 2 (přichod/odchod)
        /// </summary>
        /// <returns></returns>
        public static List<string> ParsovaneUzivatelskeVyrazyPG()
        {
            // Returns every expression whose TypID is 2, in whatever order the database returns
            // them, with no ORDER BY.
            string strVstupniPromenna = string.Empty;

            List<string> lstPG = new List<string>();

            using (SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                con.Open();

                using (SqlCommand cmd = new SqlCommand("SELECT ParsovanyVyraz FROM tblParsovaneVyrazy WHERE TypID = 2", con))
                {
                    SqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // This is reset for each row, so a NULL expression adds an empty string
                        // rather than repeating the previous row's text. The list therefore always
                        // has one entry per row read.
                        strVstupniPromenna = string.Empty;
                        if (dr["ParsovanyVyraz"] != DBNull.Value)
                        {
                            strVstupniPromenna = Convert.ToString(dr["ParsovanyVyraz"]);
                            // Replaces the fraction slash character ⁄ with an ordinary ASCII
                            // slash, so stored text that uses the former compares equal to text
                            // typed with "/".
                            strVstupniPromenna = strVstupniPromenna.Replace("⁄", "/");
                        }
                        lstPG.Add(strVstupniPromenna);
                    }
                }
                con.Close();
            }
            return lstPG;
        }

        /// <summary>
        /// metoda vrací PoznamkaID v případě že zadaný den pro zadaného zaměstnance má poznámku, jinak 0
        /// </summary>
        /// <param name="intZamestnanecID"></param>
        /// <param name="datDatum"></param>
        /// <returns></returns>
        public static int JePoznamkaDne(int intZamestnanecID, DateTime datDatum)
        {
            // Returns 0 when the employee has no note for that date, or when the found PoznamkaID
            // is NULL; otherwise it returns the ID.
            int intReturnValue = 0;

            // Datum is compared with "=", not by a day range, so datDatum must equal the stored
            // value exactly. If the column holds a date with a time of midnight, a value that
            // carries 14:30 will not match.
            string strSQL = "SELECT PoznamkaID FROM tblDochazkaPoznamky WHERE Datum = @Datum AND ZamestnanecID = @ZamestnanecID    ";

            Dictionary<string, object> dicParametry = new Dictionary<string, object>();
            dicParametry.Add("@ZamestnanecID", intZamestnanecID);
            dicParametry.Add("@Datum", datDatum);

            SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(con, strSQL, dicParametry);

            // Only the first row is read. If several notes exist for the same employee and date,
            // the ID of whichever one the database returns first is used.
            if (dr.HasRows)
            {
                dr.Read();
                if (dr["PoznamkaID"] != DBNull.Value)
                {
                    intReturnValue = Convert.ToInt32(dr["PoznamkaID"]);
                }
            }

            dr.Close();
            con.Close();

            return intReturnValue;
        }

        /// <summary>
        /// Holds one tblDochazkaPoznamky row loaded by PoznamkaID. Non-nullable fields use 0 and
        /// DateTime.MinValue where the nullable ones use null.
        /// </summary>
        public struct PoznamkaDne
        {
            public int _intPoznamkaID;
            public int intZamestnanecID;
            public DateTime datDatum;
            public string strPoznamka;
            public int intVytvorilUzivatelID;
            public int? intEditovalUzivatelID;
            public DateTime? datTS_PosledniCasEditace;
            public DateTime datTS_CasVytvoreni;

            /// <summary>
            /// _intPoznamkaID always keeps the ID passed in, even when no row matches. In that case
            /// the other fields stay at 0, MinValue, empty or null, so a datDatum of
            /// DateTime.MinValue signals that nothing was found.
            /// </summary>
            public PoznamkaDne(int intPoznamkaID)
            {
                _intPoznamkaID = intPoznamkaID;
                intZamestnanecID = 0;
                datDatum = DateTime.MinValue;
                strPoznamka = string.Empty;
                intVytvorilUzivatelID = 0;
                intEditovalUzivatelID = null;
                datTS_PosledniCasEditace = null;
                datTS_CasVytvoreni = DateTime.MinValue;

                string strSQL = @"SELECT ZamestnanecID, Datum, Poznamka, VytvorilUzivatelID, EditovalUzivatelID, TS_PosledniCasEditace, TS_CasVytvoreni FROM tblDochazkaPoznamky WHERE PoznamkaID = @PoznamkaID";
                Dictionary<string, object> dicParametry = new Dictionary<string, object>();
                dicParametry.Add("@PoznamkaID", intPoznamkaID);

                SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(con, strSQL, dicParametry);

                // At most one row is read; PoznamkaID selects a single note.
                if (dr.HasRows)
                {
                    dr.Read();

                    if (dr["ZamestnanecID"] != DBNull.Value)
                    {
                        intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
                    }
                    if (dr["Datum"] != DBNull.Value)
                    {
                        datDatum = Convert.ToDateTime(dr["Datum"]);
                    }
                    if (dr["Poznamka"] != DBNull.Value)
                    {
                        strPoznamka = Convert.ToString(dr["Poznamka"]);
                    }
                    if (dr["VytvorilUzivatelID"] != DBNull.Value)
                    {
                        intVytvorilUzivatelID = Convert.ToInt32(dr["VytvorilUzivatelID"]);
                    }
                    if (dr["EditovalUzivatelID"] != DBNull.Value)
                    {
                        intEditovalUzivatelID = Convert.ToInt32(dr["EditovalUzivatelID"]);
                    }
                    if (dr["TS_PosledniCasEditace"] != DBNull.Value)
                    {
                        datTS_PosledniCasEditace = Convert.ToDateTime(dr["TS_PosledniCasEditace"]);
                    }
                    if (dr["TS_CasVytvoreni"] != DBNull.Value)
                    {
                        datTS_CasVytvoreni = Convert.ToDateTime(dr["TS_CasVytvoreni"]);
                    }
                }

                dr.Close();
                con.Close();
            }
        }

        /// <summary>
        /// zjistí všechny poznámky pro zadaného zaměstnance za dané časové období
        /// </summary>
        /// <param name="intZamestnanecID"></param>
        /// <param name="datObdobiOd"></param>
        /// <param name="datObdobiDo"></param>
        /// <returns></returns>
        public static Dictionary<DateTime, string> PoznamkyDne(int intZamestnanecID, DateTime datObdobiOd, DateTime datObdobiDo)
        {
            // Returns notes keyed by date, so a caller can look up a day's note directly by its
            // DateTime.
            Dictionary<DateTime, string> dicPoznamkyDne = new Dictionary<DateTime, string>();

            DateTime datDatum = DateTime.MinValue;
            string strPoznamka = string.Empty;

            // BETWEEN includes both ends, so notes dated on datObdobiOd and on datObdobiDo are
            // both returned. As in JePoznamkaDne, how a time part on the stored and passed values
            // compares decides whether the last day is included.
            string strDotaz = @"SELECT Datum, Poznamka FROM tblDochazkaPoznamky WHERE (Datum BETWEEN @DatumOd AND @DatumDo AND ZamestnanecID = @ZamestnanecID) ORDER BY Datum";
            Dictionary<string, object> dicParametry = new Dictionary<string, object>();
            dicParametry.Add("@DatumOd", datObdobiOd);
            dicParametry.Add("@DatumDo", datObdobiDo);
            dicParametry.Add("@ZamestnanecID", intZamestnanecID);
            SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = null;
            try
            {
                dr = ClassSpolecneMetody.UnivesalSqlDataReader(con, strDotaz, dicParametry);

                // strPoznamka is reset for every row, but datDatum is not. A NULL Datum would
                // therefore reuse the previous row's date, or MinValue on the first row.
                while (dr.Read())
                {
                    strPoznamka = string.Empty;
                    if (dr["Datum"] != DBNull.Value)
                    {
                        datDatum = Convert.ToDateTime(dr["Datum"]);
                    }
                    if (dr["Poznamka"] != DBNull.Value)
                    {
                        strPoznamka = Convert.ToString(dr["Poznamka"]);
                    }
                    
                    // Dictionary.Add throws ArgumentException for a key it already holds. Two
                    // notes for the same employee on the same Datum value make this call throw,
                    // and the finally block then closes the reader and the connection.
                    dicPoznamkyDne.Add(datDatum, strPoznamka);
                }
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
                con.Close();
            }

            return dicPoznamkyDne;
        }
    }
}
