using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace RalnoRia
{
    /// <summary>
    /// Holds static helpers and the nested types PrioritaDuplicitnihoCasu, PolozkyDenniDochazky and
    /// VypoctenaDochazkaNEW. Each database method opens its own connection from
    /// ClassGlobalniPromenne.gstrConnectionString, so state is shared between calls only through
    /// ClassGlobalniPromenne.
    /// </summary>
    internal class ClassVypocetDochazky
    {
        /// <summary>
        /// Do seznamu DateTime přidá duplicitní časy zaevidované v databázi
        /// </summary>
        /// <param name="datDatum"></param>
        /// <param name="intZamestnanecID"></param>
        /// <returns></returns>
        public static List<DateTime> SeznamDuplicitnichCasu(DateTime datDatum, int intZamestnanecID)
        {
            // Each timestamp appears once in the result because the query groups by it. The query
            // has no ORDER BY, so callers must not rely on the order of the list.
            var strDatumCas = new List<DateTime>(); // zde je seznam duplicitních časů - bez určení priority
            DateTime? datDatumCas = null;

            // Groups the employee's events by exact timestamp and keeps only groups with two or
            // more rows. BETWEEN is inclusive at both ends, so the window runs from @Datum up to
            // and including @Datum plus one day, and an event stamped exactly at the next midnight
            // is also checked. Example: rows at 07:58, 07:58 and 15:30 return just 07:58.
            // COUNT(DatumCas) skips NULLs, so a NULL group has count 0 and never passes HAVING.
            string strSql = "SELECT " +
                                    " tblPrichodyOdchody.DatumCas " +
                                    "FROM " +
                                    "tblPrichodyOdchody " +
                                    "WHERE " +
                                    "(" +
                                        "tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID " +
                                        "AND tblPrichodyOdchody.DatumCas BETWEEN @Datum AND DATEADD(d, 1, @Datum)" +
                                    ") " +
                                    "GROUP BY tblPrichodyOdchody.DatumCas " +
                                    " HAVING COUNT(tblPrichodyOdchody.DatumCas) > 1";

            // The using block disposes the connection when an exception leaves the block; the
            // Close below covers the normal path.
            using (SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            myConnection.Open();
            using (SqlCommand Command = new SqlCommand(strSql, myConnection))
            {
                Command.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                Command.Parameters.Add(new SqlParameter("@Datum", datDatum));
                // Any parameter whose Value is null is sent as DBNull.Value, which is the form
                // ADO.NET needs for an SQL NULL.
                foreach (System.Data.SqlClient.SqlParameter Parameter in Command.Parameters)
                {
                    if (Parameter.Value == null)
                    {
                        Parameter.Value = DBNull.Value;
                    }
                }
                // The while loop is the body of this using, so the reader is disposed once all
                // rows have been read.
                using (SqlDataReader MyReader = Command.ExecuteReader())
                while (MyReader.Read())
                {
                    // Reset for each row. Because the HAVING clause never returns a NULL
                    // timestamp, the Value read below always has a value.
                    datDatumCas = null;
                    if (MyReader["DatumCas"] != DBNull.Value) { datDatumCas = Convert.ToDateTime(MyReader["DatumCas"]); }
                    strDatumCas.Add(datDatumCas.Value);
                }
            }
            myConnection.Close();
            }
            // Returns an empty list when the day has no repeated timestamp.
            return strDatumCas;
        }

        /// <summary>
        /// Vrací jednotlivé druhy počítaných událostí - tedy pouze ty, které se započítávají do odpracované doby, do prestavek nebo do preruseni
        /// </summary>
        /// <returns></returns>
        public static List<PocitaneUdalostiDochazky> ListPocitaneUdalosti()
        {
            // The result always has at least one entry: the fixed first entry below, followed by
            // one entry per qualifying type in Poradi order. Its length matches
            // PocetPocitanychUdalosti when the table has no NULL type IDs.
            List<PocitaneUdalostiDochazky> listTmp = new List<PocitaneUdalostiDochazky>();
            int intTypPrichoduOdchoduID = 0;
            string strTypPrichoduOdchodu = string.Empty;
            bool bolZapocitavatDoPracovniDoby = false;
            bool bolZapocitavatDoPrestavek = false;
            bool bolZapocitavatDoPreruseni = false;

            // Čas na pracovišti bude v seznamu na prvním místě
            PocitaneUdalostiDochazky tmpPocitaneUdalostiDochazky = new PocitaneUdalostiDochazky();
            // PridejCasDoPocitanychPolozek adds time to the first entry whose ID matches. This
            // fixed entry therefore receives all time opened by type 1, even if the table also
            // returns a type with that ID.
            tmpPocitaneUdalostiDochazky.TypPrichoduOdchoduID = 1;
            tmpPocitaneUdalostiDochazky.TypPrichoduOdchodu = "Čas na pracovišti";
            tmpPocitaneUdalostiDochazky.ZapocitavatDoPracovniDoby = true;
            // Every call builds new objects with zero sums, so the totals that the
            // VypoctenaDochazkaNEW constructor accumulates never carry over from another day.
            tmpPocitaneUdalostiDochazky.CasSouhrn = TimeSpan.Zero;
            listTmp.Add(tmpPocitaneUdalostiDochazky);

            // Only types that feed at least one of the three totals are returned. Time opened by
            // any other type finds no entry in PridejCasDoPocitanychPolozek and is dropped.
            string strSql = "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu, ZapocitavatDoPracovniDoby, ZapocitavatDoPrestavek, ZapocitavatDoPreruseni " +
                            "FROM tblPrichodyOdchodyTypy " +
                            "WHERE (ZapocitavatDoPracovniDoby = 1 OR ZapocitavatDoPrestavek = 1 OR ZapocitavatDoPreruseni = 1) " +
                            "ORDER BY tblPrichodyOdchodyTypy.Poradi";

            using (SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            myConnection.Open();
            using (SqlCommand Command = new SqlCommand(strSql, myConnection))
            {
                SqlDataReader MyReader = Command.ExecuteReader();
                while (MyReader.Read())
                {
                    // Defaults are reset for each row so that a NULL column yields 0, empty or
                    // false instead of the previous row's value.
                    intTypPrichoduOdchoduID = 0;
                    strTypPrichoduOdchodu = string.Empty;
                    bolZapocitavatDoPracovniDoby = false;
                    bolZapocitavatDoPrestavek = false;
                    bolZapocitavatDoPreruseni = false;

                    if (MyReader["TypPrichoduOdchoduID"] != DBNull.Value) { intTypPrichoduOdchoduID = Convert.ToInt32(MyReader["TypPrichoduOdchoduID"]); }
                    if (MyReader["TypPrichoduOdchodu"] != DBNull.Value) { strTypPrichoduOdchodu = Convert.ToString(MyReader["TypPrichoduOdchodu"]); }
                    if (MyReader["ZapocitavatDoPracovniDoby"] != DBNull.Value) { bolZapocitavatDoPracovniDoby = Convert.ToBoolean(MyReader["ZapocitavatDoPracovniDoby"]); }
                    if (MyReader["ZapocitavatDoPrestavek"] != DBNull.Value) { bolZapocitavatDoPrestavek = Convert.ToBoolean(MyReader["ZapocitavatDoPrestavek"]); }
                    if (MyReader["ZapocitavatDoPreruseni"] != DBNull.Value) { bolZapocitavatDoPreruseni = Convert.ToBoolean(MyReader["ZapocitavatDoPreruseni"]); }

                    // A fresh object per row keeps each list entry independent, since CasSouhrn is
                    // later changed in place.
                    tmpPocitaneUdalostiDochazky = new PocitaneUdalostiDochazky();
                    tmpPocitaneUdalostiDochazky.TypPrichoduOdchoduID = intTypPrichoduOdchoduID;
                    tmpPocitaneUdalostiDochazky.TypPrichoduOdchodu = strTypPrichoduOdchodu;
                    tmpPocitaneUdalostiDochazky.ZapocitavatDoPracovniDoby = bolZapocitavatDoPracovniDoby;
                    tmpPocitaneUdalostiDochazky.ZapocitavatDoPrestavek = bolZapocitavatDoPrestavek;
                    tmpPocitaneUdalostiDochazky.ZapocitavatDoPreruseni = bolZapocitavatDoPreruseni;
                    tmpPocitaneUdalostiDochazky.CasSouhrn = TimeSpan.Zero;
                    listTmp.Add(tmpPocitaneUdalostiDochazky);

                }
            }
            myConnection.Close();
            }
            return listTmp;

        }

        /// <summary>
        /// Vrátí všechny druhy příchodů a odchodů do Dictionary, kde 
        /// key je TypPrichoduOdchoduID
        /// </summary>
        /// <returns></returns> 
        public static Dictionary<int, TypPrichoduOdchodu1> DictTypyPrichoduOdchodu1()
        {
            // Holds every type, with no filter, keyed by its ID. A NULL ID is stored under key 0,
            // and Add throws ArgumentException if a key appears twice, including a second NULL ID.
            Dictionary<int, TypPrichoduOdchodu1> dictTmp = new Dictionary<int, TypPrichoduOdchodu1>();
            int intTypPrichoduOdchoduID = 0;
            string strTypPrichoduOdchodu = string.Empty;
            bool bolPrichod = false;
            bool bolOdchod = false;
            bool bolZapocitavatDoPracovniDoby = false;
            bool bolZapocitavatDoPrestavek = false;
            bool bolAutomatickePrestavky = false;
            bool bolBezvyznamovaUdalost = false;

            TypPrichoduOdchodu1 tmpTypPrichoduOdchodu1 = new TypPrichoduOdchodu1();

            // Unlike ListPocitaneUdalosti, this query does not read ZapocitavatDoPreruseni, so
            // this method sets no interruption flag on the entries.
            string strSql = "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu, Prichod, Odchod, ZapocitavatDoPracovniDoby, ZapocitavatDoPrestavek, AutomatickePrestavky " +
                            "FROM tblPrichodyOdchodyTypy ORDER BY tblPrichodyOdchodyTypy.Poradi";

            using (SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            myConnection.Open();
            using (SqlCommand Command = new SqlCommand(strSql, myConnection))
            {
                SqlDataReader MyReader = Command.ExecuteReader();
                while (MyReader.Read())
                {
                    // Defaults are reset for each row so that NULL columns read as 0, empty or
                    // false.
                    intTypPrichoduOdchoduID = 0;
                    strTypPrichoduOdchodu = string.Empty;
                    bolPrichod = false;
                    bolOdchod = false;
                    bolZapocitavatDoPracovniDoby = false;
                    bolZapocitavatDoPrestavek = false;
                    bolAutomatickePrestavky = false;
                    bolBezvyznamovaUdalost = false;


                    if (MyReader["TypPrichoduOdchoduID"] != DBNull.Value) { intTypPrichoduOdchoduID = Convert.ToInt32(MyReader["TypPrichoduOdchoduID"]); }
                    if (MyReader["TypPrichoduOdchodu"] != DBNull.Value) { strTypPrichoduOdchodu = Convert.ToString(MyReader["TypPrichoduOdchodu"]); }
                    if (MyReader["Prichod"] != DBNull.Value) { bolPrichod = Convert.ToBoolean(MyReader["Prichod"]); }
                    if (MyReader["Odchod"] != DBNull.Value) { bolOdchod = Convert.ToBoolean(MyReader["Odchod"]); }
                    if (MyReader["ZapocitavatDoPracovniDoby"] != DBNull.Value) { bolZapocitavatDoPracovniDoby = Convert.ToBoolean(MyReader["ZapocitavatDoPracovniDoby"]); }
                    if (MyReader["ZapocitavatDoPrestavek"] != DBNull.Value) { bolZapocitavatDoPrestavek = Convert.ToBoolean(MyReader["ZapocitavatDoPrestavek"]); }
                    if (MyReader["AutomatickePrestavky"] != DBNull.Value) { bolAutomatickePrestavky = Convert.ToBoolean(MyReader["AutomatickePrestavky"]); }
                    // A type counts as meaningless only when all five flags are false; for
                    // example, a type with only AutomatickePrestavky set is not meaningless. The
                    // VypoctenaDochazkaNEW constructor uses a narrower rule for its own rows and
                    // checks only Prichod and Odchod.
                    if (!bolPrichod && !bolOdchod && !bolZapocitavatDoPracovniDoby && !bolZapocitavatDoPrestavek && !bolAutomatickePrestavky)
                    {
                        bolBezvyznamovaUdalost = true;
                    }
                    tmpTypPrichoduOdchodu1 = new TypPrichoduOdchodu1();
                    tmpTypPrichoduOdchodu1.TypPrichoduOdchoduID = intTypPrichoduOdchoduID;
                    tmpTypPrichoduOdchodu1.TypPrichoduOdchodu = strTypPrichoduOdchodu;
                    tmpTypPrichoduOdchodu1.Prichod = bolPrichod;
                    tmpTypPrichoduOdchodu1.Odchod = bolOdchod;
                    tmpTypPrichoduOdchodu1.ZapocitavatDoPracovniDoby = bolZapocitavatDoPracovniDoby;
                    tmpTypPrichoduOdchodu1.ZapocitavatDoPrestavek = bolZapocitavatDoPrestavek;
                    tmpTypPrichoduOdchodu1.AutomatickePrestavky = bolAutomatickePrestavky;
                    tmpTypPrichoduOdchodu1.BezvyznamovaUdalost = bolBezvyznamovaUdalost;
                    dictTmp.Add(intTypPrichoduOdchoduID, tmpTypPrichoduOdchodu1);
                    
                }
            }
            myConnection.Close();
            }
            return dictTmp;

        }

        /// <summary>
        /// Vrací počet provozních výkazů (+1 celkem na pracovišti), které je třeba do přehledu vypsat
        /// </summary>
        /// <returns></returns>
        public static int PocetPocitanychUdalosti()
        {
            // Starts at 1 for the fixed entry that ListPocitaneUdalosti adds before the table
            // rows, so with no qualifying type the result is 1.
            int intTmp = 1; // základní hodnota 1 = čas na pracovišti

            // Uses the same WHERE clause as ListPocitaneUdalosti. COUNT(TypPrichoduOdchoduID)
            // skips rows whose ID is NULL.
            string strSql = "SELECT COUNT(TypPrichoduOdchoduID) FROM tblPrichodyOdchodyTypy WHERE (ZapocitavatDoPracovniDoby = 1 OR ZapocitavatDoPrestavek = 1 OR ZapocitavatDoPreruseni = 1)";

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand Command = new SqlCommand(strSql, myConnection))
            {
                // COUNT always returns one row with an int value, including 0 when nothing
                // matches, so the cast to int holds.
                intTmp += (int)Command.ExecuteScalar();
            }
            myConnection.Close();

            return intTmp;
        }

        /// <summary>
        /// Ověří, jestli je zadaný čas v seznamu duplicitních časů
        /// </summary>
        /// <param name="datDatumCasProOvereni"></param>
        /// <param name="listDuplicitnichCasu"></param>
        /// <returns></returns>
        public static bool JeDatumCasVSeznamu(DateTime datDatumCasProOvereni, List<DateTime> listDuplicitnichCasu)
        {
            // The comparison is exact: DateTime equality compares ticks, so 08:00:00 and
            // 08:00:00.5 differ. The loop keeps going after a match, and an empty list gives
            // false.
            bool bolTmp = false;
            foreach (DateTime datTmp in listDuplicitnichCasu)
            {
                if (datTmp == datDatumCasProOvereni)
                {
                    bolTmp = true;
                }
            }
            return bolTmp;
        }

        /// <summary>
        /// Finds the index in the given list of the first event that opens the computed day. The
        /// event must be at or after midnight of datDatumPocitanehoDne, not ignored, not hidden as
        /// a duplicate, not carried over as the previous day's night shift, and not of type ID 2.
        /// It must also be no later than the next midnight, or be marked as a next-day night-shift
        /// continuation. Returns -1 for an empty list or when nothing qualifies. Example: 05:40
        /// marked as previous night, then 06:02 of another type, gives the index of 06:02.
        /// </summary>
        private static int FirstIndexOfPolozkyDenniDochazky(List<PolozkyDenniDochazky> listPolozkyDenniDochazky, DateTime datDatumPocitanehoDne)
        {
            int rtn = -1;
            int intCountItems = listPolozkyDenniDochazky.Count;
            DateTime? datTmp = null;

            if (intCountItems == 0) { return rtn; }

            for (int i = 0; i < intCountItems; i++)
            {
                // Events before the day are never candidates. The checks that follow drop hidden,
                // ignored and previous-night events.
                if (listPolozkyDenniDochazky[i].DatumCasUdalosti < datDatumPocitanehoDne) { continue; }
                if (listPolozkyDenniDochazky[i].Ignorovat == true) { continue; }
                if (listPolozkyDenniDochazky[i].SkrytDuplicitniPolozku == true) { continue; }
                if (listPolozkyDenniDochazky[i].ZobrazitUdalostPredchozihoDneJakoNocSm) { continue; }
                // The inner if belongs to the outer one: an event after the next midnight is
                // skipped unless it continues this day's night shift. An event exactly at the next
                // midnight passes, because the test is strictly greater.
                if (listPolozkyDenniDochazky[i].DatumCasUdalosti > datDatumPocitanehoDne.AddDays(1)) 
                    if (!listPolozkyDenniDochazky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm) { continue; }

                // datTmp only records that a match was found, so the first qualifying index wins
                // even though the loop runs to the end.
                if (!datTmp.HasValue && listPolozkyDenniDochazky[i].TypPrichoduOdchoduID != 2)
                {
                    datTmp = listPolozkyDenniDochazky[i].DatumCasUdalosti;
                    rtn = i;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the index of the last event with type ID 2 found before the scan meets an event
        /// past the next midnight that is not a night-shift continuation; the scan stops there with
        /// break. Ignored and hidden events are passed over. There is no lower bound on the date,
        /// so an event of that type from an earlier day counts when the day itself has none.
        /// Returns -1 when no such event is found.
        /// </summary>
        private static int LastIndexOfPolozkyDenniDochazky(List<PolozkyDenniDochazky> listPolozkyDenniDochazky, DateTime datDatumPocitanehoDne)
        {
            int rtn = -1;
            int intCountItems = listPolozkyDenniDochazky.Count;

            if(intCountItems == -1) { return rtn; }

            for (int i = 0; i < intCountItems; i++)
            {
                if (listPolozkyDenniDochazky[i].Ignorovat == true) { continue; }
                if (listPolozkyDenniDochazky[i].SkrytDuplicitniPolozku == true) { continue; }
                if (listPolozkyDenniDochazky[i].DatumCasUdalosti > datDatumPocitanehoDne.AddDays(1)) 
                    if (!listPolozkyDenniDochazky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm) { break; }
                // Overwritten on each match, so the latest matching index is the one returned.
                if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == 2) { rtn = i; }                        
            }
            return rtn;
        }

        /// <summary>
        /// Walks pairs of neighbouring non-ignored, meaningful events, using the indices from
        /// NeignorovanePolozky, and decides what to do when two share a timestamp. A pair of the
        /// same type is resolved by hiding the second event and keeping the first as the anchor, so
        /// a run of equal events is compared against its first member. Equal-time events of
        /// different types and equal priority are marked as errors. When only one event has
        /// priority, the other is hidden. The method relies on the list being sorted by time so
        /// that equal timestamps sit next to each other.
        /// </summary>
        private static void OsetriDuplicitniPolozky(ref VypoctenaDochazkaNEW dochazka, ref List<PolozkyDenniDochazky> listPolozkyDenniDochazky)
        {
            List<int> listNeignIdxs = NeignorovanePolozky(listPolozkyDenniDochazky);
            int intMaxItems = listNeignIdxs.Count;

            int idxTmp1 = 0;
            int idxTmp2 = 0;

            // Indikátor, že první položka dvojice zůstává pro další porovnání
            bool bolKontrolaNastala = false;

            // Kontrola duplicitních příchodů a odchodů. Pokud jsou duplicitní, ponechá prioritní a skryje duplicitní
            for (int i = 0; i < intMaxItems - 1; i++)
            {
                // When the previous pair hid its second item, idxTmp1 keeps pointing at the
                // surviving first item. Example: three events of one type and equal priority at
                // 08:00, at positions 0, 1 and 2, compare (0,1) and hide 1, then compare (0,2) and
                // hide 2.
                if (!bolKontrolaNastala)
                {
                    idxTmp1 = listNeignIdxs[i];
                }
                try
                {
                    idxTmp2 = listNeignIdxs[i + 1];
                }
                catch
                {
                    break;
                }

                // Only identical timestamps count as duplicates; events one second apart are both
                // kept.
                if (listPolozkyDenniDochazky[idxTmp1].DatumCasUdalosti == listPolozkyDenniDochazky[idxTmp2].DatumCasUdalosti)
                {
                    // 1.pokud jsou obě prioritní              
                    if (listPolozkyDenniDochazky[idxTmp1].Priorita && listPolozkyDenniDochazky[idxTmp2].Priorita)
                    {
                        // Same type and both with priority: the second is a pure duplicate, so it
                        // is hidden and the first stays as the anchor.
                        if (listPolozkyDenniDochazky[idxTmp1].TypPrichoduOdchoduID == listPolozkyDenniDochazky[idxTmp2].TypPrichoduOdchoduID)
                        {
                            listPolozkyDenniDochazky[idxTmp2].SkrytDuplicitniPolozku = true;
                            bolKontrolaNastala = true;
                        }
                        else
                        {
                            // Two different priority types at one moment are reported on both
                            // items, and ZaznamChybyPolozkyDenniDochazky also clears
                            // dochazka.bolVypocetJednoznacny.
                            ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPolozkyDenniDochazky, idxTmp1, "V jednom čase je zaznamenáno více událostí.");
                            if (idxTmp1 < intMaxItems - 1) { ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPolozkyDenniDochazky, idxTmp2, "V jednom čase je zaznamenáno více událostí."); }
                            bolKontrolaNastala = false;
                        }
                    }
                    // 2.pokud jsou obě neprioritní              
                    else if (!listPolozkyDenniDochazky[idxTmp1].Priorita && !listPolozkyDenniDochazky[idxTmp2].Priorita)
                    {
                        if (listPolozkyDenniDochazky[idxTmp1].TypPrichoduOdchoduID == listPolozkyDenniDochazky[idxTmp2].TypPrichoduOdchoduID)
                        {
                            listPolozkyDenniDochazky[idxTmp2].SkrytDuplicitniPolozku = true;
                            bolKontrolaNastala = true;
                        }
                        else
                        {
                            // Chyba se zaznamená jen pro události počítaného dne
                            if (listPolozkyDenniDochazky[idxTmp1].DatumCasUdalosti > dochazka.datDatumPocitanehoDne && listPolozkyDenniDochazky[idxTmp1].DatumCasUdalosti < dochazka.datDatumPocitanehoDne.Value.AddDays(1))
                            {
                                // The day bounds are exclusive at both ends, so an equal-time
                                // clash exactly at the day's first midnight or at the next
                                // midnight is not reported.
                                ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPolozkyDenniDochazky, idxTmp1, "V jednom čase je zaznamenáno více událostí.");
                                ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPolozkyDenniDochazky, idxTmp2, "V jednom čase je zaznamenáno více událostí.");
                                bolKontrolaNastala = false;
                            }
                        }
                    }
                    // 3.pokud je 1.prioritní              
                    else if (listPolozkyDenniDochazky[idxTmp1].Priorita)
                    {
                        // The first event has priority: the non-priority second is hidden and the
                        // anchor is released, so the next pair starts from the next index.
                        if (idxTmp1 < intMaxItems - 1) { listPolozkyDenniDochazky[idxTmp2].SkrytDuplicitniPolozku = true; }
                        bolKontrolaNastala = false;
                    }
                    // 4.pokud je 2.prioritní              
                    else if (listPolozkyDenniDochazky[idxTmp2].Priorita)
                    {
                        // The second event has priority: the first is hidden instead, even though
                        // it was the anchor.
                        listPolozkyDenniDochazky[idxTmp1].SkrytDuplicitniPolozku = true;
                        bolKontrolaNastala = false;
                    }
                }
                else
                {
                    // Different timestamps end any run of duplicates.
                    bolKontrolaNastala = false;
                }
            }
        }

        /// <summary>
        /// Applies the same pair rules as OsetriDuplicitniPolozky. The constructor passes in a list
        /// already filtered to non-ignored, meaningful events, so NeignorovanePolozky returns every
        /// index from 0 to n-1 and the pairs are simply neighbours in that list. Flags set here
        /// land on objects shared with dochazka.listPolozkyDenniDochazky.
        /// </summary>
        private static void OsetriDuplicitniPolozkyNEW(ref VypoctenaDochazkaNEW dochazka, ref List<PolozkyDenniDochazky> listPDDNeignorovanePolozky )
        {
           List<int> listNeignIdxs = NeignorovanePolozky(listPDDNeignorovanePolozky);
           int intMaxItems = listNeignIdxs.Count;

           int idxTmp1 = 0;
           int idxTmp2 = 0;

           // Indikátor, že první položka dvojice zůstává pro další porovnání
           bool bolKontrolaNastala = false;

           // Kontrola duplicitních příchodů a odchodů. Pokud jsou duplicitní, provede označení prioritní a skryje duplicitní
           // Pokud se jedna o posledni prvek v seznamu, nelze kontrolovat nasledujici
           for (int i = 0; i < intMaxItems - 1; i++)
           {
                // idxTmp1 moves on only when the last pair did not hide its second item.
                if (!bolKontrolaNastala)
                {
                    idxTmp1 = listNeignIdxs[i];
                }
                try
                {
                    idxTmp2 = listNeignIdxs[i+1];
                }
                catch
                {
                    // Pokud nelze nalezt nasledujici udalost, opustit cyklus
                    break;
                }

                // Pokud jsou oba časy shodné
                if (listPDDNeignorovanePolozky[idxTmp1].DatumCasUdalosti == listPDDNeignorovanePolozky[idxTmp2].DatumCasUdalosti)
                {
                    // 1.pokud jsou obě prioritní              
                    if (listPDDNeignorovanePolozky[idxTmp1].Priorita && listPDDNeignorovanePolozky[idxTmp2].Priorita)
                    {
                        // The same priority type appears twice: the later copy is hidden, and
                        // following items keep being compared with this one.
                        if (listPDDNeignorovanePolozky[idxTmp1].TypPrichoduOdchoduID == listPDDNeignorovanePolozky[idxTmp2].TypPrichoduOdchoduID)
                        {
                            // označím jako neplatnou
                            listPDDNeignorovanePolozky[idxTmp2].SkrytDuplicitniPolozku = true;
                            bolKontrolaNastala = true;
                        }
                        else
                        {
                            // Zaznamenám chybu u [idxTmp1] a [idxTmp2]
                            ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPDDNeignorovanePolozky, idxTmp1, "V jednom čase je zaznamenáno více událostí.");
                            // Both items are flagged. The call also sets
                            // dochazka.bolVypocetJednoznacny to false through the ref parameter.
                            if (idxTmp1 < intMaxItems - 1) { ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPDDNeignorovanePolozky, idxTmp2, "V jednom čase je zaznamenáno více událostí."); }
                            bolKontrolaNastala = false;
                        }
                    }
                    // 2.pokud jsou obě neprioritní              
                    else if (!listPDDNeignorovanePolozky[idxTmp1].Priorita && !listPDDNeignorovanePolozky[idxTmp2].Priorita)
                    {
                        if (listPDDNeignorovanePolozky[idxTmp1].TypPrichoduOdchoduID == listPDDNeignorovanePolozky[idxTmp2].TypPrichoduOdchoduID)
                        {
                            // označím jako neplatnou
                            listPDDNeignorovanePolozky[idxTmp2].SkrytDuplicitniPolozku = true;
                            bolKontrolaNastala = true;
                            
                        }
                        else
                        {
                            // Chyba se zaznamená jen pro události počítaného dne
                            if (listPDDNeignorovanePolozky[idxTmp1].DatumCasUdalosti > dochazka.datDatumPocitanehoDne && listPDDNeignorovanePolozky[idxTmp1].DatumCasUdalosti < dochazka.datDatumPocitanehoDne.Value.AddDays(1))
                            {
                                // Only clashes strictly inside the computed day are reported, so
                                // clashes on the surrounding days loaded by the constructor do not
                                // make this day ambiguous.
                                ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPDDNeignorovanePolozky, idxTmp1, "V jednom čase je zaznamenáno více událostí.");
                                ZaznamChybyPolozkyDenniDochazky(ref dochazka, ref listPDDNeignorovanePolozky, idxTmp2, "V jednom čase je zaznamenáno více událostí.");
                                bolKontrolaNastala = false;
                            }
                        }
                    }
                    // 3.pokud je 1.prioritní              
                    else if (listPDDNeignorovanePolozky[idxTmp1].Priorita)
                    {
                        // The non-priority second item is hidden, so later steps and the summation
                        // skip it.
                        if (idxTmp1 < intMaxItems - 1) { listPDDNeignorovanePolozky[idxTmp2].SkrytDuplicitniPolozku = true; }
                        bolKontrolaNastala = false;
                    }
                    // 4.pokud je 2.prioritní              
                    else if (listPDDNeignorovanePolozky[idxTmp2].Priorita)
                    {
                        // The non-priority first item is hidden, and the priority second item
                        // becomes the first item of the next pair.
                        listPDDNeignorovanePolozky[idxTmp1].SkrytDuplicitniPolozku = true;
                        bolKontrolaNastala = false;
                    }
                }
                else
                {
                    // zadne duplicity neexistuji
                    bolKontrolaNastala = false;
                }
           }
        }

        /// <summary>
        /// Returns positions, not items, of events that are neither ignored nor meaningless. Events
        /// already hidden as duplicates are still included. An empty input gives an empty list.
        /// </summary>
        private static List<int> NeignorovanePolozky(List<PolozkyDenniDochazky> listPolozkyDenniDochazky)
        {
            List<int> listIdxTmp = new List<int>();
            int intMaxIterace = listPolozkyDenniDochazky.Count;

            for (int i = 0; i < intMaxIterace; i++)
            {
                if (listPolozkyDenniDochazky[i].Ignorovat == false && listPolozkyDenniDochazky[i].BezvyznamovaUdalost == false)
                {
                    listIdxTmp.Add(i);
                }

            }

            return listIdxTmp;
        }

        /// <summary>
        /// Decides which events at the start of datZpracovavanyDen still belong to a night shift
        /// that began the previous day, marks them with ZobrazitUdalostPredchozihoDneJakoNocSm, and
        /// flags sequence errors on the way. It walks the sorted list once and skips ignored and
        /// hidden items. Events before the day only record the type flags of the last one. Events
        /// inside the day are checked against the state that this last event implies. Events after
        /// the day are only remembered as the previous item. The walk returns at the first gap
        /// longer than the maximum working time, or at a departure counted in neither work time nor
        /// breaks.
        /// </summary>
        private static void KontrolaNocniSmenyPredeslehoDne(ref List<PolozkyDenniDochazky> listPolozkyDenniDochazky, DateTime datZpracovavanyDen)
        {
            TimeSpan timCasRozdilChronologickychUdalostiDne = TimeSpan.Zero;

            // poslední událost před zpracovávaným dnem
            bool bolU_x_PrichodZaznamenan = false;
            bool bolU_x_OdchodZaznamenan = false;
            bool bolU_x_PrichodZapocitanDoPracovniDoby = false;
            bool bolU_x_PrichodZapocitanDoPrestavek = false;

            // předchozí zpracovaná událost
            bool bolU_x_Prichod = false;
            // These two describe the item processed just before the current one, on any day. The
            // ...Zaznamenan and ...Zapocitan flags above only ever describe the last event before
            // the day.
            bool bolU_x_ZapocitavatDoPrestavek = false;

            bool bolU_y_Prichod = false;
            bool bolU_y_Odchod = false;
            bool bolU_y_ZapocitavatDoPracovniDoby = false;
            bool bolU_y_ZapocitavatDoPrestavek = false;

            // True for a type counted in neither work time nor breaks. Combined with Odchod, it
            // marks the departure at which the walk returns.
            bool bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek = false;

            // Index of the previous processed item. It starts at 0, so the first gap measured is
            // from item 0 to itself, which is zero.
            int intIdxUdalostX = 0;
            int intStavKontroly = 0; // = 0 : dosud neurceno; = 1 : posledni udalost predchoziho dne byl prichod; = 2 : odchod zapocitavany do pracovni doby; = 3 : odchod na prestavku; = 4 : jiny odchod

            TypPrichoduOdchodu1 typPrichoduOdchodu1 = new TypPrichoduOdchodu1();

            // Read once per call. MaxDelkaPracovniDoby falls back to 12 hours when the setting is
            // missing or 0.
            int intMaxDelkaPracovniDoby = ClassVypocetDochazky.MaxDelkaPracovniDoby();

            #region Kontrola prechodu

            // intIdxPD holds the count taken once before the loop; the list is not resized inside
            // the loop.
            for (int intIdxPD = listPolozkyDenniDochazky.Count, i = 0; i < intIdxPD; i++)
            {
                // Kontrolují se jen neignorované a neskryté události
                if (!listPolozkyDenniDochazky[i].Ignorovat && !listPolozkyDenniDochazky[i].SkrytDuplicitniPolozku)
                {
                    // Gap since the previous non-ignored, non-hidden item. A gap above the maximum
                    // working time ends the walk without marking the current item.
                    timCasRozdilChronologickychUdalostiDne = listPolozkyDenniDochazky[i].DatumCasUdalosti - listPolozkyDenniDochazky[intIdxUdalostX].DatumCasUdalosti;

                    // Looks the type up in the global dictionary by ID, so
                    // NaplnPubListTypyPrichoduOdchodu1 must already have loaded every type used in
                    // the list.
                    typPrichoduOdchodu1 = ClassGlobalniPromenne.pubDictTypPrichoduOdchodu1[listPolozkyDenniDochazky[i].TypPrichoduOdchoduID];
                    bolU_y_Prichod = typPrichoduOdchodu1.Prichod;
                    bolU_y_Odchod = typPrichoduOdchodu1.Odchod;
                    bolU_y_ZapocitavatDoPracovniDoby = typPrichoduOdchodu1.ZapocitavatDoPracovniDoby;
                    bolU_y_ZapocitavatDoPrestavek = typPrichoduOdchodu1.ZapocitavatDoPrestavek;

                    // Událost se nezapočítává do pracovní doby ani do přestávek
                    if (!bolU_y_ZapocitavatDoPracovniDoby && !bolU_y_ZapocitavatDoPrestavek)
                    {
                        bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek = true;
                    }
                    else
                    {
                        bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek = false;
                    }

                    

                    // Events before the day keep overwriting these flags, so once the walk reaches
                    // the day they describe only the last such event.
                    if (listPolozkyDenniDochazky[i].DatumCasUdalosti < datZpracovavanyDen)
                    {
                        bolU_x_PrichodZaznamenan = typPrichoduOdchodu1.Prichod;
                        bolU_x_OdchodZaznamenan = typPrichoduOdchodu1.Odchod;
                        bolU_x_PrichodZapocitanDoPracovniDoby = typPrichoduOdchodu1.ZapocitavatDoPracovniDoby;
                        bolU_x_PrichodZapocitanDoPrestavek = typPrichoduOdchodu1.ZapocitavatDoPrestavek;
                    }
                    else if (listPolozkyDenniDochazky[i].DatumCasUdalosti >= datZpracovavanyDen && listPolozkyDenniDochazky[i].DatumCasUdalosti < datZpracovavanyDen.AddDays(1))
                    {
                        // The state is fixed once, at the first event of the day, from the last
                        // event before the day. If that event was neither an arrival nor a
                        // departure, or there was no such event, the state stays 0: no case of the
                        // switch matches and nothing in the day is marked. Example: a last event
                        // at 21:55 of an arrival type gives state 1.
                        if (intStavKontroly == 0)
                        {
                            if (bolU_x_PrichodZaznamenan)
                            {
                                intStavKontroly = 1;
                            }
                            else if (bolU_x_OdchodZaznamenan && bolU_x_PrichodZapocitanDoPracovniDoby)
                            {
                                intStavKontroly = 2;
                            }
                            else if (bolU_x_OdchodZaznamenan && bolU_x_PrichodZapocitanDoPrestavek)
                            {
                                intStavKontroly = 3;
                            }
                            else if (bolU_x_OdchodZaznamenan && !bolU_x_PrichodZapocitanDoPracovniDoby && !bolU_x_PrichodZapocitanDoPrestavek)
                            {
                                intStavKontroly = 4;
                            }
                        }

                        // Example in state 1 with the default 12 hours: an arrival on the previous
                        // day at 22:00 of a type not counted in breaks, then at 06:05 an event of
                        // a departure type counted in neither work time nor breaks. The gap is 8 h
                        // 05 min, so that event is marked as part of the previous night and the
                        // walk returns there.
                        switch (intStavKontroly)
                        {
                            case 1:
                                // A gap longer than the maximum working time ends the check,
                                // leaving this event and all later events to the current day.
                                if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby))
                                {
                                    return;
                                }
                                
                                // Only one error text is set per item: the checks run in this
                                // order and stop at the first one that matches.
                                if (bolU_x_Prichod && bolU_y_Prichod)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující příchody";
                                }
                                else if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                                }
                                else if (bolU_x_ZapocitavatDoPrestavek && bolU_y_Odchod)
                                {
                                    // This error goes on the previous item, the break event that
                                    // the departure follows.
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí návrat z přestávky";
                                }

                                // The event is marked as a previous-night event even when an error
                                // was set above.
                                listPolozkyDenniDochazky[i].ZobrazitUdalostPredchozihoDneJakoNocSm = true;

                                // The walk ends at the first departure counted in neither work
                                // time nor breaks, so events after it are left unmarked.
                                if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                                {
                                    return;
                                }
                                break;
                            // The last event before the day was a departure counted in work time.
                            // State 2 runs only the gap check and the same-type check before
                            // marking the event.
                            case 2:
                                if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby))
                                {
                                    return;
                                }
                                if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                                }
                                listPolozkyDenniDochazky[i].ZobrazitUdalostPredchozihoDneJakoNocSm = true;
                                if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                                {
                                    return;
                                }
                                break;
                            // The last event before the day was a departure counted in breaks. It
                            // is checked in the same way as state 2.
                            case 3:
                                if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby))
                                {
                                    return;
                                }
                                if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                                }
                                listPolozkyDenniDochazky[i].ZobrazitUdalostPredchozihoDneJakoNocSm = true;
                                if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                                {
                                    return;
                                }
                                break;
                            case 4:
                                // Předchozí den nekončí noční směnou
                                return;
                        }
                    }
                    
                    
                    // Updated only for items that passed the ignore and hidden filter, so the next
                    // gap and type comparison always refer to the previous kept item, including
                    // items from other days.
                    intIdxUdalostX = i;
                    bolU_x_Prichod = typPrichoduOdchodu1.Prichod;
                    bolU_x_ZapocitavatDoPrestavek = typPrichoduOdchodu1.ZapocitavatDoPrestavek;
                }
            }

            #endregion
        }

        /// <summary>
        /// Validates the sequence of events inside datZpracovavanyDen. When the day's last event
        /// leaves a shift open, it marks the following day's events as its continuation with
        /// ZobrazitUdalostNasledujicihoDneJakoNocSm. It must run after
        /// KontrolaNocniSmenyPredeslehoDne, because it uses ZobrazitUdalostPredchozihoDneJakoNocSm
        /// to find where the day's own work starts. Errors are written into ChybaZpracovani and
        /// ChybaZpracovaniPopis. At the end it also reports a day left open that has no
        /// continuation on the next day.
        /// </summary>
        private static void KontrolaNocniSmenyAktualnihoDne(ref List<PolozkyDenniDochazky> listPolozkyDenniDochazky, DateTime datZpracovavanyDen)
        {
            TimeSpan timCasRozdilChronologickychUdalostiDne = TimeSpan.Zero;

            // poslední událost zpracovávaného dne
            bool bolU_x_PrichodZaznamenan = false;
            bool bolU_x_OdchodZaznamenan = false;
            bool bolU_x_PrichodZapocitanDoPracovniDoby = false;
            bool bolU_x_PrichodZapocitanDoPrestavek = false;

            // předchozí zpracovaná událost
            bool bolU_x_Prichod = false;
            bool bolU_x_ZapocitavatDoPrestavek = false;

            bool bolU_y_Prichod = false;
            bool bolU_y_Odchod = false;
            bool bolU_y_ZapocitavatDoPracovniDoby = false;
            bool bolU_y_ZapocitavatDoPrestavek = false;

            bool bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek = false;

            // Set at the first event of the day that is not marked as the previous night's shift.
            // From then on, the start check runs once, guarded by bolZacatekDneZkontrolovan.
            bool bolZacatekDneUrcen = false;
            bool bolZacatekDneZkontrolovan = false;

            int intIdxUdalostX = 0;
            int intStavKontroly = 0; // = 0 : dosud neurceno; = 1 : posledni udalost dne byl prichod; = 2 : odchod zapocitavany do pracovni doby; = 3 : odchod na prestavku; = 4 : jiny odchod

            TypPrichoduOdchodu1 typPrichoduOdchodu1 = new TypPrichoduOdchodu1();

            int intMaxDelkaPracovniDoby = ClassVypocetDochazky.MaxDelkaPracovniDoby();
            // MaxDelkaPrestavky falls back to 2 hours. In state 3 it bounds the gap between a
            // break event and the following arrival.
            int intMaxDelkaPrestavky  = ClassVypocetDochazky.MaxDelkaPrestavky();

            // Becomes true once the first event after the day has been handled. It then switches
            // off the gap checks and the consecutive-arrival check for later events, and it skips
            // the final open-day check.
            bool bolBeziKontrolaOdvedenePrace = false;

            #region Kontrola prechodu

            for (int intIdxPD = listPolozkyDenniDochazky.Count, i = 0; i < intIdxPD; i++)
            {
                // Kontrolují se jen neignorované a neskryté události
                if (!listPolozkyDenniDochazky[i].Ignorovat && !listPolozkyDenniDochazky[i].SkrytDuplicitniPolozku)
                {
                    timCasRozdilChronologickychUdalostiDne = listPolozkyDenniDochazky[i].DatumCasUdalosti - listPolozkyDenniDochazky[intIdxUdalostX].DatumCasUdalosti;

                    typPrichoduOdchodu1 = ClassGlobalniPromenne.pubDictTypPrichoduOdchodu1[listPolozkyDenniDochazky[i].TypPrichoduOdchoduID];
                    bolU_y_Prichod = typPrichoduOdchodu1.Prichod;
                    bolU_y_Odchod = typPrichoduOdchodu1.Odchod;
                    bolU_y_ZapocitavatDoPracovniDoby = typPrichoduOdchodu1.ZapocitavatDoPracovniDoby;
                    bolU_y_ZapocitavatDoPrestavek = typPrichoduOdchodu1.ZapocitavatDoPrestavek;

                    // Událost se nezapočítává do pracovní doby ani do přestávek
                    if (!bolU_y_ZapocitavatDoPracovniDoby && !bolU_y_ZapocitavatDoPrestavek)
                    {
                        bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek = true;
                    }
                    else
                    {
                        bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek = false;
                    }

                    // Inside the day the last-event flags are overwritten by each event, so when
                    // the walk passes midnight they describe the day's final event.
                    if (listPolozkyDenniDochazky[i].DatumCasUdalosti >= datZpracovavanyDen && listPolozkyDenniDochazky[i].DatumCasUdalosti < datZpracovavanyDen.AddDays(1))
                    {
                        bolU_x_PrichodZaznamenan = typPrichoduOdchodu1.Prichod;
                        bolU_x_OdchodZaznamenan = typPrichoduOdchodu1.Odchod;
                        bolU_x_PrichodZapocitanDoPracovniDoby = typPrichoduOdchodu1.ZapocitavatDoPracovniDoby;
                        bolU_x_PrichodZapocitanDoPrestavek = typPrichoduOdchodu1.ZapocitavatDoPrestavek;

                        // první událost dne, která nepatří k noční směně předchozího dne
                        if (i == 0)
                        {
                            // Both branches set the same flag: the first in-day event that is not
                            // a previous-night event starts the day's own work. Example: 05:50
                            // marked as previous night, then a 13:58 arrival; the arrival starts
                            // the day.
                            if (!listPolozkyDenniDochazky[i].ZobrazitUdalostPredchozihoDneJakoNocSm)
                            {
                                bolZacatekDneUrcen = true;
                            }
                        }
                        else if (i > 0 && !bolZacatekDneUrcen && !listPolozkyDenniDochazky[i].ZobrazitUdalostPredchozihoDneJakoNocSm)
                        {
                            bolZacatekDneUrcen = true;
                        }

                        // The first own event may be neither a departure counted in neither work
                        // time nor breaks, nor a type counted in breaks. After this check it is
                        // not compared with the previous event.
                        if (!bolZacatekDneZkontrolovan && bolZacatekDneUrcen)
                        {
                            if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                            {
                                listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Začátek pracovního dne nemůže začínat odchodem";
                            }
                            else if (bolU_y_ZapocitavatDoPrestavek)
                            {
                                listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Začátek pracovního dne nemůže začínat přestávkou";
                            }
                            bolZacatekDneZkontrolovan = true;
                        }
                        else if (bolU_x_Prichod && bolU_y_Prichod)
                        {
                            // Two arrivals in a row inside the day are flagged on the later one.
                            listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                            listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující příchody";
                        }
                        else if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                        {
                            listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                            listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                        }
                        else if (bolU_x_ZapocitavatDoPrestavek && bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                        {
                            // A break event followed directly by a departure counted in neither
                            // work time nor breaks is flagged on the departure.
                            listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                            listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Chybí návrat z přestávky";
                        }
                    }
                    else if (listPolozkyDenniDochazky[i].DatumCasUdalosti >= datZpracovavanyDen)
                    {
                        // Reached only for events at or after the next midnight, because the
                        // earlier branch takes everything before it. The state comes from the
                        // day's last event, as in KontrolaNocniSmenyPredeslehoDne. State 0 matches
                        // no case but still reaches the line that sets
                        // bolBeziKontrolaOdvedenePrace.
                        if (intStavKontroly == 0)
                        {
                            if (bolU_x_PrichodZaznamenan)
                            {
                                intStavKontroly = 1;
                            }
                            else if (bolU_x_OdchodZaznamenan && bolU_x_PrichodZapocitanDoPracovniDoby)
                            {
                                intStavKontroly = 2;
                            }
                            else if (bolU_x_OdchodZaznamenan && bolU_x_PrichodZapocitanDoPrestavek)
                            {
                                intStavKontroly = 3;
                            }
                            else if (bolU_x_OdchodZaznamenan && !bolU_x_PrichodZapocitanDoPracovniDoby && !bolU_x_PrichodZapocitanDoPrestavek)
                            {
                                intStavKontroly = 4;
                            }
                        }

                        switch (intStavKontroly)
                        {
                            case 1:
                                // On the first next-day event only, a gap above the maximum
                                // working time is reported on the day's last event with the
                                // missing-record message, and the check stops. Example: last
                                // arrival at 14:00, next event at 07:30 the next day; the gap of
                                // 17 h 30 min is above 12 h.
                                if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby) && !bolBeziKontrolaOdvedenePrace)
                                {
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí záznam odchodu nebo příchodu, nebo překročen maximální čas pracovní doby.";
                                    return;
                                }

                                if (bolU_x_Prichod && bolU_y_Prichod && !bolBeziKontrolaOdvedenePrace)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující příchody";
                                }
                                else if(bolU_x_Prichod && bolU_y_Odchod && bolU_y_ZapocitavatDoPracovniDoby)
                                {
                                   
                                    if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby) && !bolBeziKontrolaOdvedenePrace)
                                    {
                                        listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                        listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí záznam odchodu";
                                        return;
                                    }
                                }
                                else if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                                }
                                else if (bolU_x_ZapocitavatDoPrestavek && bolU_y_Odchod)
                                {
                                    // The error goes on the break event that the departure
                                    // follows.
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí návrat z přestávky";
                                }

                                // Marked as the night-shift continuation even when an error was
                                // set above, so the summation still counts it.
                                listPolozkyDenniDochazky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm = true;

                                // Stops at the first next-day departure counted in neither work
                                // time nor breaks; that event is the last one marked.
                                if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek )
                                {
                                    return;
                                }
                                break;
                            case 2:
                                // Uses the same gap limit as state 1, and the error again goes on
                                // the day's last event.
                                if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby) && !bolBeziKontrolaOdvedenePrace)
                                {
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí záznam odchodu nebo příchodu, nebo překročen maximální čas pracovní doby.";
                                    return;
                                }

                                if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                                }
                                else if (bolU_x_ZapocitavatDoPrestavek && bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                                {
                                    // Unlike state 1, this error is put on the departure itself.
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Chybí návrat z přestávky";
                                }

                                listPolozkyDenniDochazky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm = true;

                                if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                                {
                                    return;
                                }
                                break;
                            case 3:
                                if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPracovniDoby) && !bolBeziKontrolaOdvedenePrace)
                                {
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí záznam odchodu nebo příchodu, nebo překročen maximální čas pracovní doby.";
                                    return;
                                }
                                // A break event followed by an arrival is a return from the break.
                                // A gap above MaxDelkaPrestavky hours on the first next-day event
                                // is reported on the break event. Example with defaults: break
                                // departure at 23:30, arrival at 02:00; the gap of 2 h 30 min is
                                // above 2 h.
                                if (bolU_x_ZapocitavatDoPrestavek && bolU_y_Prichod)
                                {
                                    if (timCasRozdilChronologickychUdalostiDne > TimeSpan.FromHours(intMaxDelkaPrestavky) && !bolBeziKontrolaOdvedenePrace)
                                    {
                                        listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                        listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí návrat z přestávky";
                                        return;
                                    }
                                }
                                else if (listPolozkyDenniDochazky[i].TypPrichoduOdchoduID == listPolozkyDenniDochazky[intIdxUdalostX].TypPrichoduOdchoduID)
                                {
                                    listPolozkyDenniDochazky[i].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[i].ChybaZpracovaniPopis = "Zaznamenány po sobě následující shodné události";
                                }
                                else if (bolU_x_ZapocitavatDoPrestavek && bolU_y_Odchod)
                                {
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Chybí návrat z přestávky";
                                }

                                listPolozkyDenniDochazky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm = true;

                                if (bolU_y_Odchod && bolU_y_ZadnaAkceNezapocitavanaDoPDaPrestavek)
                                {
                                    return;
                                }
                                break;
                            case 4:
                                // Den nekončí noční směnou
                                return;
                        }

                        // Reached after each next-day event that did not end the walk, in states 0
                        // to 3.
                        bolBeziKontrolaOdvedenePrace = true;
                    }

                    // Items before the day also pass here, so the first in-day event is compared
                    // with the last kept event of the previous day.
                    intIdxUdalostX = i;
                    bolU_x_Prichod = typPrichoduOdchodu1.Prichod;
                    bolU_x_ZapocitavatDoPrestavek = typPrichoduOdchodu1.ZapocitavatDoPrestavek;
                }
            }

            // Runs only when the walk ended without reaching a next-day event; intIdxUdalostX then
            // points at the day's last kept event. Example: the day's last event is an arrival and
            // no next-day events exist, so it gets 'Den není zakončen odchodem'. An empty list, or
            // a day with no events, sets nothing.
            if (bolBeziKontrolaOdvedenePrace == false)
            {
                if (bolU_x_PrichodZaznamenan)
                {
                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Den není zakončen odchodem";
                    return;
                }
                else if (bolU_x_OdchodZaznamenan && bolU_x_PrichodZapocitanDoPrestavek)
                {
                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Den není zakončen návratem z přestávky a zakončením pracovního dne";
                    return;
                }
                else if (bolU_x_OdchodZaznamenan && bolU_x_PrichodZapocitanDoPracovniDoby)
                {
                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovani = true;
                    listPolozkyDenniDochazky[intIdxUdalostX].ChybaZpracovaniPopis = "Den není zakončen návratem z posledního odchodu započítávaného do pracovní doby";
                    return;
                }
            }

            #endregion
        }

        /// <summary>
        /// Every error raised by the duplicate pass goes through here, so it both flags the item
        /// and clears bolVypocetJednoznacny on the result being built. The night-shift checks set
        /// item flags directly and leave that flag to the summation loop.
        /// </summary>
        private static void ZaznamChybyPolozkyDenniDochazky(ref VypoctenaDochazkaNEW dochazka, ref List<PolozkyDenniDochazky> listPolozkyDenniDochazky, int intIndexPolozkyDenniDochazky, string strPopisChyby)
        {
            dochazka.bolVypocetJednoznacny = false;
            listPolozkyDenniDochazky[intIndexPolozkyDenniDochazky].ChybaZpracovani = true;
            listPolozkyDenniDochazky[intIndexPolozkyDenniDochazky].ChybaZpracovaniPopis = strPopisChyby;
        }

        /// <summary>
        /// Adds the gap to the first entry with the given type ID and stops. If no entry matches,
        /// the gap is discarded. Example: a 30 min gap opened by a type absent from
        /// ListPocitaneUdalosti is not counted anywhere.
        /// </summary>
        private static void PridejCasDoPocitanychPolozek(ref List<PocitaneUdalostiDochazky> listPocitanaDochazka, int intTypPrichoduOdchoduID, TimeSpan timDelta)
        {
            for (int i = 0; i < listPocitanaDochazka.Count; i++)
            {
                if (listPocitanaDochazka[i].TypPrichoduOdchoduID == intTypPrichoduOdchoduID)
                {
                    listPocitanaDochazka[i].CasSouhrn += timDelta;
                    break;
                }
            }
        }

        /// <summary>
        /// Naplní globální seznam typů příchodů a odchodů
        /// </summary>
        public static void NaplnPubListTypyPrichoduOdchodu1()
        {
            // Replaces the shared dictionary as a whole. Call it before any VypoctenaDochazkaNEW
            // is built, because the night-shift checks read only this copy.
            ClassGlobalniPromenne.pubDictTypPrichoduOdchodu1 = DictTypyPrichoduOdchodu1();
        }

        /// <summary>
        /// Maximální délka pracovní doby v hodinách z globálního nastavení, výchozí hodnota je 12
        /// </summary>
        /// <returns></returns>
        public static int MaxDelkaPracovniDoby()
        {
            // Any exception from reading or converting the setting leaves 0, and 0 is replaced
            // with 12, so a missing, empty or zero setting all give 12. Convert.ToInt32 of a null
            // object also yields 0. Negative values are returned as they are.
            int intTmp = 0;
            try
            {
                intTmp = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("MaxDelkaPD", "int"));
            }
            catch
            {
            }
            if (intTmp == 0)
            {
                intTmp = 12;
            }
            return intTmp;
        }

        /// <summary>
        /// Maximální délka přestávky v hodinách z globálního nastavení, výchozí hodnota je 2
        /// </summary>
        /// <returns></returns>
        public static int MaxDelkaPrestavky()
        {
            // Uses the same fallback as MaxDelkaPracovniDoby, reading the MaxDelkaPrestavky
            // setting and defaulting to 2 hours.
            int intTmp = 0;
            try
            {
                intTmp = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("MaxDelkaPrestavky", "int"));
            }
            catch
            {
            }
            if (intTmp == 0)
            {
                intTmp = 2;
            }
            return intTmp;
        }

        /// <summary>
        /// Zaokrouhlí čas na celé minuty. Příchod se v rámci tolerance zaokrouhlí dolů, jinak nahoru;
        /// odchod se v rámci tolerance zaokrouhlí nahoru, jinak dolů.
        /// </summary>
        /// <param name="bolPrichod"></param>
        /// <param name="datOriginalCas"></param>
        /// <param name="intZaokrouhleniNaCeleMinuty"></param>
        /// <param name="intZaokrouhleniTolerance"></param>
        /// <returns></returns>
        public static DateTime ZaokrouhleniCasu(bool bolPrichod, DateTime datOriginalCas, int intZaokrouhleniNaCeleMinuty, int intZaokrouhleniTolerance)
        {
            // Rounds to a grid of intZaokrouhleniNaCeleMinuty minutes within the hour and drops
            // seconds. The step must be above 0, since it is an integer divisor, and must divide
            // 60; otherwise the upper minute can exceed 59 and the DateTime constructor throws. An
            // arrival stays at the lower grid point up to tolerance minutes past it, and is raised
            // otherwise. A departure is raised to the upper grid point from tolerance minutes
            // before it, and is lowered otherwise. Example with step 15 and tolerance 5: arrival
            // 08:04:30 gives 08:00, arrival 08:07 gives 08:15, departure 16:11 gives 16:15,
            // departure 16:08 gives 16:00.
            DateTime datVysledek = datOriginalCas;
            DateTime datDolni;
            DateTime datHorni;
            int intHodina = datOriginalCas.Hour;
            int intHodinaHorni = 0;
            // Both operands are int, so the division truncates before the result is stored as
            // double, and Math.Truncate below has nothing left to remove. Example: minute 52 with
            // step 15 gives 3, a lower minute of 45 and an upper minute of 60.
            double dblPodil = datOriginalCas.Minute / intZaokrouhleniNaCeleMinuty;
            int intMinutaDolni = (int)Math.Truncate(dblPodil) * intZaokrouhleniNaCeleMinuty;
            int intMinutaHorni = (int)(Math.Truncate(dblPodil) + 1) * intZaokrouhleniNaCeleMinuty;

            // An upper point of 60 rolls over to minute 0 of the next hour.
            if (intMinutaHorni == 60)
            {
                intHodinaHorni = intHodina + 1;
                intMinutaHorni = 0;
            }
            else
            {
                intHodinaHorni = intHodina;
            }

            datDolni = new DateTime(datOriginalCas.Year, datOriginalCas.Month, datOriginalCas.Day, intHodina, intMinutaDolni, 0);
            // At 23:xx the rollover would give hour 24, so the upper point becomes midnight of the
            // next day instead. Example: 23:52 with step 15 gives a lower point of 23:45 and an
            // upper point of 00:00 the next day.
            if (intHodinaHorni == 24)
            {
                datHorni = datOriginalCas.Date.AddDays(1);
            }
            else
            {
                datHorni = new DateTime(datOriginalCas.Year, datOriginalCas.Month, datOriginalCas.Day, intHodinaHorni, intMinutaHorni, 0);
            }

            if (bolPrichod)
            {
                // Inclusive bound: an arrival exactly tolerance minutes after the lower point
                // still rounds down.
                if (datOriginalCas <= datDolni.AddMinutes(intZaokrouhleniTolerance))
                {
                    datVysledek = datDolni;
                }
                else
                {
                    datVysledek = datHorni;
                }
            }
            else
            {
                // Strict bound: a departure exactly tolerance minutes before the upper point
                // already rounds up.
                if (datOriginalCas < datHorni.AddMinutes(-1 * intZaokrouhleniTolerance))
                {
                    datVysledek = datDolni;
                }
                else
                {
                    datVysledek = datHorni;
                }
            }
            return datVysledek;
        }

        public static TimeSpan DenniPlanPracovniDoby(DateTime datDatum, int intZamestnanecID)
        {
            return TimeSpan.Zero;
        }

        /// <summary>
        /// Vrací rok prvního záznamu příchodů a odchodů, nejméně však 2015
        /// </summary>
        /// <returns></returns>
        public static int RokPrvnihoZaznamu()
        {
            // Returns the year of the earliest non-NULL DatumCas, raised to 2015 when it is lower.
            // With an empty table ExecuteScalar returns null and the unboxing cast throws, and a
            // failing connection throws too; the catch turns both cases into 2015.
            int intRok = 0;
            DateTime datPrvniZaznam = DateTime.MinValue;
            string strSql = "SELECT TOP(1) DatumCas FROM tblPrichodyOdchody WHERE DatumCas IS NOT NULL ORDER BY DatumCas";
            string strConnectionString = ClassGlobalniPromenne.gstrConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(strConnectionString))
                {
                    myConnection.Open();
                    using (SqlCommand Command = new SqlCommand(strSql, myConnection))
                    {
                        datPrvniZaznam = (DateTime)Command.ExecuteScalar();
                    }
                }
                intRok = datPrvniZaznam.Year;
            }
            catch
            {
                intRok = 2015;
            }
            if (intRok < 2015)
            {
                intRok = 2015;
            }
            return intRok;
        }


        /// <summary>
        /// Looks up every non-ignored event of one employee at exactly one timestamp, keeps the one
        /// with the highest Priorita, and puts all the others into listSeznamSchovanychUdalostiID.
        /// When no row matches, intPrioritniUdalostID and intTypPrichoduOdchoduID stay null and
        /// PrioritaUrcenaJednoznacne stays true. Copies of the struct share the same list object.
        /// </summary>
        public struct PrioritaDuplicitnihoCasu
        {
            /// <summary>
            /// Určení prioritní události v případě více událostí v jednom čase
            /// </summary>
            /// <param name="datDatum"></param>
            /// <param name="intZamestnanecID"></param>
            public PrioritaDuplicitnihoCasu(DateTime datDatum, int intZamestnanecID)
            {
                // All fields are assigned before the query runs, so the struct is fully
                // initialised even when no row matches.
                PrioritaUrcenaJednoznacne = true;
                bolPrichod = false;
                bolOdchod = false;
                bolZapocitavatDoPracovniDoby = false;
                intPrioritniUdalostID = null;
                intTypPrichoduOdchoduID = null;
                Chyba = string.Empty;
                listSeznamSchovanychUdalostiID = new List<int>();

                bool bpr = false;
                bool bod = false;
                bool bzp = false;
                // Marks the first row read, which the ORDER BY makes a highest-priority row. Rows
                // tied on Priorita come in an order the query does not fix, because DatumCas is
                // equal for all of them.
                bool jePrvni = true;

                // Matches the timestamp exactly with = rather than a range, and skips events
                // flagged Ignorovat. The INNER JOIN drops events whose type is missing from
                // tblPrichodyOdchodyTypy.
                string strSql = "SELECT  tblPrichodyOdchody.UdalostID, " +
                                "        tblPrichodyOdchody.ZamestnanecID, " +
                                "        tblPrichodyOdchody.DatumCas, " +
                                "        tblPrichodyOdchodyTypy.Priorita, " +
                                "        tblPrichodyOdchodyTypy.Prichod, " +
                                "        tblPrichodyOdchodyTypy.Odchod, " +
                                "        tblPrichodyOdchodyTypy.ZapocitavatDoPracovniDoby, " +
                                "        tblPrichodyOdchody.TypPrichoduOdchoduID " +
                                "FROM tblPrichodyOdchody " +
                                "INNER JOIN tblPrichodyOdchodyTypy ON tblPrichodyOdchody.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID " +
                                "WHERE(tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID) AND(tblPrichodyOdchody.DatumCas = @Datum) AND(tblPrichodyOdchody.Ignorovat = 0) " +
                                "ORDER BY tblPrichodyOdchodyTypy.Priorita DESC, tblPrichodyOdchody.DatumCas";


                using (SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                myConnection.Open();
                using (SqlCommand Command = new SqlCommand(strSql, myConnection))
                {
                    Command.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                    Command.Parameters.Add(new SqlParameter("@Datum", datDatum));
                    foreach (System.Data.SqlClient.SqlParameter Parameter in Command.Parameters)
                    {
                        if (Parameter.Value == null)
                        {
                            Parameter.Value = DBNull.Value;
                        }
                    }
                    using (SqlDataReader MyReader = Command.ExecuteReader())
                    while (MyReader.Read())
                    {
                        // událost s nejvyšší prioritou je v seznamu první, ostatní se schovají
                        if (jePrvni)
                        {
                            intPrioritniUdalostID = Convert.ToInt32(MyReader["UdalostID"]);
                            intTypPrichoduOdchoduID = Convert.ToInt32(MyReader["TypPrichoduOdchoduID"]);
                            bolPrichod = Convert.ToBoolean(MyReader["Prichod"]);

                            // Setting bpr and bod to the first row's own values makes the
                            // comparison below pass for that row.
                            bpr = bolPrichod;

                            bolOdchod = Convert.ToBoolean(MyReader["Odchod"]);
                            bod = bolOdchod;
                            bolZapocitavatDoPracovniDoby = Convert.ToBoolean(MyReader["ZapocitavatDoPracovniDoby"]);
                            jePrvni = false;
                        }
                        else
                        {

                            // Every row after the first is listed for hiding, whatever its type.
                            listSeznamSchovanychUdalostiID.Add(Convert.ToInt32(MyReader["UdalostID"]));

                            bpr = Convert.ToBoolean(MyReader["Prichod"]);
                            bod = Convert.ToBoolean(MyReader["Odchod"]);
                            bzp = Convert.ToBoolean(MyReader["ZapocitavatDoPracovniDoby"]);

                        }
                        // události v jednom čase se liší příchodem nebo odchodem
                        if (bolPrichod != bpr || bolOdchod != bod)
                        {
                            PrioritaUrcenaJednoznacne = false;
                            Chyba = "V jeden čas je zaregistrován příchod i odchod";
                        }

                    }
                }
                myConnection.Close();
                }
            }


            public bool PrioritaUrcenaJednoznacne;
            public bool bolPrichod;
            public bool bolOdchod;
            public bool bolZapocitavatDoPracovniDoby;
            public int? intPrioritniUdalostID;
            public int? intTypPrichoduOdchoduID;
            public string Chyba;
            public List<int> listSeznamSchovanychUdalostiID;// seznam událostí, které je třeba schovat
        }

        /// <summary>
        /// This is a reference type: the constructor's filtered list and listPolozkyDenniDochazky
        /// hold the same instances, so flags set through one list are seen through the other.
        /// </summary>
        public class PolozkyDenniDochazky
        {
            /// <summary>
            /// UdalostID v tabulce tblPrichodyOdchody
            /// </summary>
            public int UdalostID { get; set; }

            /// <summary>
            /// ZamestnanecID v tabulce tblPrichodyOdchody
            /// </summary>
            public int ZamestnanecID { get; set; }

            /// <summary>
            /// Datum a čas události
            /// </summary>
            public DateTime DatumCasUdalosti { get; set; }

            /// <summary>
            /// Pokud se jednalo o zaokrouhlovaný čas, zde je ulozena hodnota před zaokrouhlením
            /// </summary>
            public DateTime DatumCasUdalostiNezaokrouhleny { get; set; }

            /// <summary>
            /// True = jednalo se o příchod
            /// </summary>
            public bool Prichod { get; set; }

            /// <summary>
            /// True = jednalo se o odchod
            /// </summary>
            public bool Odchod { get; set; }

            /// <summary>
            /// Jestli je událost prioritní
            /// </summary>
            public bool Priorita {get; set;}

            /// <summary>
            /// True = jedna se o bezvyznamovou udalost, tj prichod a odchod = false
            /// </summary>
            public bool BezvyznamovaUdalost { get; set; }

            /// <summary>
            /// Typ Prichodu nebo Odchodu
            /// </summary>
            public int TypPrichoduOdchoduID { get; set; }

            /// <summary>
            /// EmailID v tabulce tblPrichodyOdchody
            /// </summary>
            public int EmailID { get; set; }

            /// <summary>
            /// ZdrojID v tabulce tblPrichodyOdchody
            /// </summary>
            public int ZdrojID { get; set; }

            /// <summary>
            /// TypPrichoduOdchodu z tabulky typů
            /// </summary>
            public string TypPrichoduOdchodu { get; set; }

            /// <summary>
            /// Poznamka v tabulce tblPrichodyOdchody
            /// </summary>
            public string Poznamka { get; set; }

            /// <summary>
            /// Schovat duplictini polozku - protoze prislo vice dat ve stejny casovy okamzik.
            /// Radek bude ve vysledcich, ale vypocet ho budet ignorovat
            /// </summary>
            public bool SkrytDuplicitniPolozku { get; set; }

            /// <summary>
            /// Barva pozadi radku v HTML
            /// </summary>
            public string BarvaPozadiRadkuHex { get; set; }

            /// <summary>
            /// Barva pisma radku v HTML
            /// </summary>
            public string BarvaPismaRadkuHex { get; set; }

            /// <summary>
            /// Událost je označena k ignorování a do výpočtu se nezapočítává
            /// </summary>
            public bool Ignorovat { get; set; }

            /// <summary>
            /// Událost patří k noční směně předchozího dne
            /// </summary>
            public bool ZobrazitUdalostPredchozihoDneJakoNocSm { get; set; } = false;

            /// <summary>
            /// Událost následujícího dne patří k noční směně počítaného dne
            /// </summary>
            public bool ZobrazitUdalostNasledujicihoDneJakoNocSm { get; set; } = false;

            /// <summary>
            /// Při zpracování události byla zjištěna chyba
            /// </summary>
            public bool ChybaZpracovani { get; set; }

            /// <summary>
            /// Pokud je ChybaZpracovani = true, zde je popis chyby
            /// </summary>
            public string ChybaZpracovaniPopis { get; set; }

            /// <summary>
            /// Čas události byl zaokrouhlen
            /// </summary>
            public bool ZaokrouhlenyCas { get; set; }

        }

        /// <summary>
        /// Result of one day's calculation; the constructor does all the loading and computing.
        /// Because it is a struct with List fields, a copy shares its lists with the original.
        /// </summary>
        public struct VypoctenaDochazkaNEW
        {
            /// <summary>
            /// All day bounds in the calculation are this value and this value plus one day, so any
            /// time part shifts the window.
            /// </summary>
            public DateTime? datDatumPocitanehoDne;
            /// <summary>
            /// Time of the first counted event of the day that is not of type ID 2; null when there
            /// is none.
            /// </summary>
            public DateTime? datPrvniUdalostPD;
            /// <summary>
            /// Time of the last counted event inside the day, or of the last next-day continuation.
            /// It is cleared when it equals the first event.
            /// </summary>
            public DateTime? datPosledniUdalostPD;
            public string strColBarvaPozadiPrvniUdalostPD;
            public string strColBarvaPismaPrvniUdalostPD;
            public string strColBarvaPozadiPosledniUdalostPD;
            public string strColBarvaPismaPosledniUdalostPD;
            /// <summary>
            /// These totals are sums of CasSouhrn over entries flagged for each total. An entry
            /// flagged for more than one total adds to each of them.
            /// </summary>
            public TimeSpan timCasOdpracovany;
            public TimeSpan timCasPrestavek;
            public TimeSpan timCasPreruseni;
            /// <summary>
            /// Starts as true. Any error from the duplicate pass, or any flagged event from the
            /// day's start onward, sets it to false.
            /// </summary>
            public bool bolVypocetJednoznacny;
            /// <summary>
            /// True when the last event taken is a next-day night-shift continuation.
            /// </summary>
            public bool bolNocniSmena;
            /// <summary>
            /// Per-type sums from ListPocitaneUdalosti, filled by PridejCasDoPocitanychPolozek.
            /// </summary>
            public List<PocitaneUdalostiDochazky> listPocitanaDochazka;
            /// <summary>
            /// Every loaded row in query order, including ignored and meaningless ones. Its items
            /// carry the flags set by the checks.
            /// </summary>
            public List<PolozkyDenniDochazky> listPolozkyDenniDochazky;

            /// <summary>
            /// The steps run in this order: load and optionally round rows, filter, resolve
            /// duplicates, check the previous night, check the day and its night continuation,
            /// optionally round the first and last events, sum gaps per type, then fold the sums
            /// into totals. Each step reads flags that the previous step set, so the order cannot
            /// be changed freely.
            /// </summary>
            public VypoctenaDochazkaNEW(DateTime datDatum, int intZamestnanecID, bool bolZaokrouhlovatCasy)
            {
                bolVypocetJednoznacny = true;
                bolNocniSmena = false;
                datDatumPocitanehoDne = datDatum;
                datPrvniUdalostPD = null;
                datPosledniUdalostPD = null;
                timCasOdpracovany = TimeSpan.Zero;
                timCasPrestavek = TimeSpan.Zero;
                timCasPreruseni = TimeSpan.Zero;
                // Queries the database for the current counted types. A fresh list for each day
                // keeps sums from mixing.
                listPocitanaDochazka = ClassVypocetDochazky.ListPocitaneUdalosti();
                listPolozkyDenniDochazky = new List<PolozkyDenniDochazky>();
                strColBarvaPozadiPrvniUdalostPD = string.Empty;
                strColBarvaPismaPrvniUdalostPD = string.Empty;
                strColBarvaPozadiPosledniUdalostPD = string.Empty;
                strColBarvaPismaPosledniUdalostPD = string.Empty;

                // Employee ID 0 returns an empty result with zero totals and bolVypocetJednoznacny
                // true, without querying events.
                if (intZamestnanecID == 0)
                {
                   return;
                }

                // Loads events from two days before to three days after @Datum, inclusive, so both
                // night-shift checks see the events around the day. Sorting by time, then EmailID,
                // then UdalostID puts equal timestamps next to each other in a fixed order, which
                // the duplicate pass depends on. The INNER JOIN drops events with no matching
                // type.
                string strSql =
                    "SELECT " +
                    "     tblPrichodyOdchody.UdalostID, " +
                    "     tblPrichodyOdchody.ZamestnanecID, " +
                    "     tblPrichodyOdchody.ZdrojID, " +
                    "     tblPrichodyOdchody.EmailID, " +
                    "     tblPrichodyOdchody.TypPrichoduOdchoduID, " +
                    "     tblPrichodyOdchody.Ignorovat," +
                    "     tblPrichodyOdchody.DatumCas, " +
                    "     tblPrichodyOdchody.Poznamka, " +
                    "     tblPrichodyOdchodyTypy.BarvaPozadiHex," +
                    "     tblPrichodyOdchodyTypy.BarvaPismaHex," +
                    "     tblPrichodyOdchodyTypy.Prichod," +
                    "     tblPrichodyOdchodyTypy.Odchod," +
                    "     tblPrichodyOdchodyTypy.Priorita," +
                    "     tblPrichodyOdchodyTypy.TypPrichoduOdchodu " +
                    "FROM tblPrichodyOdchodyTypy " +
                    "INNER JOIN tblPrichodyOdchody ON tblPrichodyOdchodyTypy.TypPrichoduOdchoduID = tblPrichodyOdchody.TypPrichoduOdchoduID " +
                    "LEFT OUTER JOIN tblMailyPrijate ON tblPrichodyOdchody.EmailID = tblMailyPrijate.EmailID " +
                    "WHERE (tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID AND tblPrichodyOdchody.DatumCas BETWEEN DATEADD(d, -2, @Datum) AND DATEADD(d, 3, @Datum)) " +
                    "ORDER BY tblPrichodyOdchody.DatumCas, tblPrichodyOdchody.EmailID, tblPrichodyOdchody.UdalostID";


                // Per-row buffers are reset at the start of each row. The ...pred,
                // datPredchoziCas, timDelta and bolPredchoziUdalostNactena values belong to the
                // summation loop further down.
                int? intUdalostID = null;
                int? intTypPrichoduOdchoduID = null;
                int? intTypPrichoduOdchoduIDpred = null;
                DateTime? datPredchoziCas = null;
                TimeSpan timDelta = TimeSpan.Zero;
                bool bolPredchoziUdalostNactena = false;

                int intZdrojID = 0;
                int intEmailID = 0;
                bool bolPrichod = false;
                bool bolOdchod = false;
                bool bolPriorita = false;
                string strTypPrichoduOdchodu = string.Empty;
                string strBarvaPozad = string.Empty;
                string strBarvaPisma = string.Empty;
                string strPoznamka = string.Empty;
                bool bolIgnorovat = false;
                DateTime? datDatumCas = null;
                DateTime? datDatumCasOriginalni = null;
                bool bolBezvyznamovaUdalost = false;

                using (SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
                {
                    Dictionary<string, object> myParams = new Dictionary<string, object>();
                    myParams.Add("@ZamestnanecID", intZamestnanecID);
                    myParams.Add("@Datum", datDatum);

                    using (SqlDataReader MyReader = ClassSpolecneMetody.UnivesalSqlDataReader(myConnection, strSql, myParams, false))
                    {
                        ClassVypocetDochazky.PolozkyDenniDochazky p;

                        while (MyReader.Read())
                        {
                            p = new ClassVypocetDochazky.PolozkyDenniDochazky();

                            intUdalostID = null;
                            intTypPrichoduOdchoduID = null;
                            intZdrojID = 0;
                            intEmailID = 0;
                            datDatumCas = null;
                            datDatumCasOriginalni = null;
                            bolIgnorovat = false;
                            bolPrichod = false;
                            bolOdchod = false;
                            bolPriorita = false;
                            bolBezvyznamovaUdalost = false;
                            strTypPrichoduOdchodu = string.Empty;
                            strPoznamka = string.Empty;
                            strBarvaPozad = string.Empty;
                            strBarvaPisma = string.Empty;
                            
                            // Načtu hodnoty z datového zdroje

                            intUdalostID = Convert.ToInt32(MyReader["UdalostID"]);
                            // ZamestnanecID is read back from the row; the WHERE clause makes it
                            // equal to the argument.
                            if (MyReader["TypPrichoduOdchoduID"] != DBNull.Value) { intTypPrichoduOdchoduID = Convert.ToInt32(MyReader["TypPrichoduOdchoduID"]); }
                            if (MyReader["ZamestnanecID"] != DBNull.Value) { intZamestnanecID = Convert.ToInt32(MyReader["ZamestnanecID"]); }
                            if (MyReader["ZdrojID"] != DBNull.Value) { intZdrojID = Convert.ToInt32(MyReader["ZdrojID"]); }
                            if (MyReader["EmailID"] != DBNull.Value) { intEmailID = Convert.ToInt32(MyReader["EmailID"]); }
                            // Convert.ToString turns DBNull into an empty string, so NULL names,
                            // notes and colours need no check.
                            strTypPrichoduOdchodu = Convert.ToString(MyReader["TypPrichoduOdchodu"]);
                            strPoznamka = Convert.ToString(MyReader["Poznamka"]);
                            strBarvaPozad = Convert.ToString(MyReader["BarvaPozadiHex"]);
                            strBarvaPisma = Convert.ToString(MyReader["BarvaPismaHex"]);
                            bolIgnorovat = Convert.ToBoolean(MyReader["Ignorovat"]);
                            bolPrichod = Convert.ToBoolean(MyReader["Prichod"]);
                            bolOdchod = Convert.ToBoolean(MyReader["Odchod"]);
                            bolPriorita = Convert.ToBoolean(MyReader["Priorita"]);
                            datDatumCas = Convert.ToDateTime(MyReader["DatumCas"]);
                            datDatumCasOriginalni = datDatumCas;
                            

                            // Here an event is meaningless when it is neither an arrival nor a
                            // departure, regardless of its counting flags. Such rows are kept in
                            // listPolozkyDenniDochazky but are never rounded, and they are
                            // filtered out below.
                            if (!bolPrichod && !bolOdchod)
                            {
                                bolBezvyznamovaUdalost = true;
                            }

                                // Zaokrouhlit čas?
                                if (bolZaokrouhlovatCasy && !bolBezvyznamovaUdalost)
                                {
                                    // Zaokrouhlení příchodu
                                    if (bolPrichod)
                                    {
                                        // When bolZaokrouhlovatCasy is set, rounding applies to
                                        // every arrival and departure. A type flagged as both
                                        // arrival and departure uses the arrival rule.
                                        datDatumCas = ClassVypocetDochazky.ZaokrouhleniCasu(true, datDatumCas.Value, ClassGlobalniPromenne.intZaokrouhlovatNaCeleMinuty, ClassGlobalniPromenne.intZaokrouhlovaniTolerance);
                                    }
                                    else
                                    {
                                        // Zaokrouhlení odchodu
                                        datDatumCas = ClassVypocetDochazky.ZaokrouhleniCasu(false, datDatumCas.Value, ClassGlobalniPromenne.intZaokrouhlovatNaCeleMinuty, ClassGlobalniPromenne.intZaokrouhlovaniTolerance);
                                    }

                                    // ZaokrouhlenyCas is set only when rounding changed the time.
                                    // The unrounded value is kept in
                                    // DatumCasUdalostiNezaokrouhleny either way.
                                    if (datDatumCas.Value != datDatumCasOriginalni.Value)
                                    {
                                        p.ZaokrouhlenyCas = true;
                                    }


                                }

                                // The INNER JOIN on type ID means the ID is never NULL here, so
                                // .Value succeeds.
                                p.UdalostID = intUdalostID.Value;
                                p.ZamestnanecID = intZamestnanecID;
                                p.DatumCasUdalosti = datDatumCas.Value;
                                p.DatumCasUdalostiNezaokrouhleny = datDatumCasOriginalni.Value;
                                p.Ignorovat = bolIgnorovat;
                                p.Prichod = bolPrichod;
                                p.Odchod = bolOdchod;
                                p.Priorita = bolPriorita;
                                p.TypPrichoduOdchoduID = intTypPrichoduOdchoduID.Value;
                                p.TypPrichoduOdchodu = strTypPrichoduOdchodu;
                                p.ZdrojID = intZdrojID;
                                p.EmailID = intEmailID;
                                p.SkrytDuplicitniPolozku = false;
                                p.BarvaPozadiRadkuHex = strBarvaPozad;
                                p.BarvaPismaRadkuHex = strBarvaPisma;
                                p.Poznamka = strPoznamka;
                                p.BezvyznamovaUdalost = bolBezvyznamovaUdalost;
                                listPolozkyDenniDochazky.Add(p);

                        }
                    }
                }

                // ToList copies references, not items, so changes made through this filtered list
                // are also visible in listPolozkyDenniDochazky. The later steps work on this list
                // only.
                List<PolozkyDenniDochazky> listPDDNeignorovanePolozky = listPolozkyDenniDochazky.Where(x => x.Ignorovat == false).Where(x => x.BezvyznamovaUdalost == false).ToList();


                // Passing this by ref lets the duplicate pass clear bolVypocetJednoznacny on the
                // struct being built.
                ClassVypocetDochazky.OsetriDuplicitniPolozkyNEW(ref this, ref listPDDNeignorovanePolozky);

                // Must run before KontrolaNocniSmenyAktualnihoDne, which reads
                // ZobrazitUdalostPredchozihoDneJakoNocSm to find the day's start. Both checks skip
                // the items hidden above.
                ClassVypocetDochazky.KontrolaNocniSmenyPredeslehoDne(ref listPDDNeignorovanePolozky, datDatum);

                ClassVypocetDochazky.KontrolaNocniSmenyAktualnihoDne(ref listPDDNeignorovanePolozky, datDatum);

            

                // Zaokrouhlit první a poslední událost
                if (ClassGlobalniPromenne.bolZaokrouhlovatJenPrvniPosledniUdalost)
                {
                    // This rounding is separate from bolZaokrouhlovatCasy and starts from the
                    // current, possibly already rounded, times.
                    int intIndexPrichodu = ClassVypocetDochazky.FirstIndexOfPolozkyDenniDochazky(listPDDNeignorovanePolozky, datDatum);
                    int intIndexOdchodu = ClassVypocetDochazky.LastIndexOfPolozkyDenniDochazky(listPDDNeignorovanePolozky, datDatum);

                    // -1 means that no first event was found.
                    if (intIndexPrichodu > -1)
                    {
                        // The first event is rounded with the arrival rule, whatever its type.
                        listPDDNeignorovanePolozky[intIndexPrichodu].DatumCasUdalosti = ClassVypocetDochazky.ZaokrouhleniCasu(true, listPDDNeignorovanePolozky[intIndexPrichodu].DatumCasUdalosti, ClassGlobalniPromenne.intZaokrouhlovatNaCeleMinuty, ClassGlobalniPromenne.intZaokrouhlovaniTolerance);
                        if(listPDDNeignorovanePolozky[intIndexPrichodu].DatumCasUdalosti != listPDDNeignorovanePolozky[intIndexPrichodu].DatumCasUdalostiNezaokrouhleny)
                        {
                            listPDDNeignorovanePolozky[intIndexPrichodu].ZaokrouhlenyCas = true;
                        }
                    }

                    // The last event of type ID 2 is rounded with the departure rule.
                    if (intIndexOdchodu > 0)
                    {
                        listPDDNeignorovanePolozky[intIndexOdchodu].DatumCasUdalosti = ClassVypocetDochazky.ZaokrouhleniCasu(false, listPDDNeignorovanePolozky[intIndexOdchodu].DatumCasUdalosti, ClassGlobalniPromenne.intZaokrouhlovatNaCeleMinuty, ClassGlobalniPromenne.intZaokrouhlovaniTolerance);
                        if (listPDDNeignorovanePolozky[intIndexOdchodu].DatumCasUdalosti != listPDDNeignorovanePolozky[intIndexOdchodu].DatumCasUdalostiNezaokrouhleny)
                        {
                            listPDDNeignorovanePolozky[intIndexOdchodu].ZaokrouhlenyCas = true;
                        }

                    }
                }

                // Pocitani pracovni doby, prestavek a preruseni - každý úsek se připočte k typu události, kterou začal
                for (int i = 0; i < listPDDNeignorovanePolozky.Count; i++)
                {
                    // Události před počítaným dnem se nezapočítávají
                    if (!(listPDDNeignorovanePolozky[i].DatumCasUdalosti < datDatumPocitanehoDne))
                    {
                        // This test comes before the night-shift filter. An error on any event
                        // from the day's start onward, even a next-day event that is not counted,
                        // marks the result as not unambiguous.
                        if (listPDDNeignorovanePolozky[i].ChybaZpracovani)
                        {
                            bolVypocetJednoznacny = false;
                        }

                        // Události noční směny předchozího dne se nezapočítávají
                        if (!listPDDNeignorovanePolozky[i].ZobrazitUdalostPredchozihoDneJakoNocSm)
                        {
                            // Události následujícího dne se započítávají jen jako pokračování noční směny
                            if (!(listPDDNeignorovanePolozky[i].DatumCasUdalosti > datDatumPocitanehoDne.Value.AddDays(1)) || listPDDNeignorovanePolozky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm)
                            {
                                // První událost pracovního dne
                                if (!datPrvniUdalostPD.HasValue && listPDDNeignorovanePolozky[i].TypPrichoduOdchoduID != 2)
                                {
                                    // First counted event that is not of type ID 2, stored with
                                    // its row colours for display.
                                    datPrvniUdalostPD = listPDDNeignorovanePolozky[i].DatumCasUdalosti;
                                    strColBarvaPozadiPrvniUdalostPD = listPDDNeignorovanePolozky[i].BarvaPozadiRadkuHex;
                                    strColBarvaPismaPrvniUdalostPD = listPDDNeignorovanePolozky[i].BarvaPismaRadkuHex;
                                }

                                // The first counted event only opens an interval. Each later event
                                // closes the open interval and opens the next one.
                                if (!bolPredchoziUdalostNactena)
                                {
                                    intTypPrichoduOdchoduIDpred = listPDDNeignorovanePolozky[i].TypPrichoduOdchoduID;
                                    datPredchoziCas = listPDDNeignorovanePolozky[i].DatumCasUdalosti;
                                    bolPredchoziUdalostNactena = true;
                                }
                                else
                                {
                                    // The gap is credited to the type of the event that opened it.
                                    // Example with A and B in listPocitanaDochazka: 06:00 type A,
                                    // 10:00 type B, 10:30 type A, 14:30 type C. A gets 4 h + 4 h
                                    // and B gets 30 min; C opens an interval that no later event
                                    // closes, so it adds nothing.
                                    timDelta = listPDDNeignorovanePolozky[i].DatumCasUdalosti - datPredchoziCas.Value;
                                    ClassVypocetDochazky.PridejCasDoPocitanychPolozek(ref listPocitanaDochazka, intTypPrichoduOdchoduIDpred.Value, timDelta);
                                    timDelta = TimeSpan.Zero;
                                    datPredchoziCas = listPDDNeignorovanePolozky[i].DatumCasUdalosti;
                                    intTypPrichoduOdchoduIDpred = listPDDNeignorovanePolozky[i].TypPrichoduOdchoduID;
                                }

                                // Poslední událost v rámci počítaného dne
                                if (listPDDNeignorovanePolozky[i].DatumCasUdalosti > datDatumPocitanehoDne && listPDDNeignorovanePolozky[i].DatumCasUdalosti <= datDatumPocitanehoDne.Value.AddDays(1))
                                {
                                    // The lower bound is strict and the upper bound inclusive, so
                                    // an event exactly at the next midnight still counts as the
                                    // day's last event. The continue skips the next-day branch,
                                    // which could not match anyway.
                                    datPosledniUdalostPD = listPDDNeignorovanePolozky[i].DatumCasUdalosti;
                                    strColBarvaPozadiPosledniUdalostPD = listPDDNeignorovanePolozky[i].BarvaPozadiRadkuHex;
                                    strColBarvaPismaPosledniUdalostPD = listPDDNeignorovanePolozky[i].BarvaPismaRadkuHex;
                                    continue;
                                }

                                // Poslední událost noční směny v následujícím dni
                                if (listPDDNeignorovanePolozky[i].DatumCasUdalosti > datDatumPocitanehoDne.Value.AddDays(1) && listPDDNeignorovanePolozky[i].ZobrazitUdalostNasledujicihoDneJakoNocSm)
                                {
                                    // A next-day event counts here only when it is marked as a
                                    // continuation; the latest one seen becomes the last event.
                                    datPosledniUdalostPD = listPDDNeignorovanePolozky[i].DatumCasUdalosti;
                                    bolNocniSmena = true;
                                    strColBarvaPozadiPosledniUdalostPD = listPDDNeignorovanePolozky[i].BarvaPozadiRadkuHex;
                                    strColBarvaPismaPosledniUdalostPD = listPDDNeignorovanePolozky[i].BarvaPismaRadkuHex;
                                }
                            }
                        }
                    }
                }

                // Souhrn pracovní doby, přestávek a přerušení
                for (int i = 0; i < listPocitanaDochazka.Count; i++)
                {
                    // Entries may have more than one flag and then add to each total. The fixed
                    // first entry is flagged for work time.
                    if (listPocitanaDochazka[i].ZapocitavatDoPracovniDoby)
                    {
                        timCasOdpracovany += listPocitanaDochazka[i].CasSouhrn;
                    }

                    if (listPocitanaDochazka[i].ZapocitavatDoPrestavek)
                    {
                        timCasPrestavek += listPocitanaDochazka[i].CasSouhrn;
                    }

                    if (listPocitanaDochazka[i].ZapocitavatDoPreruseni)
                    {
                        timCasPreruseni += listPocitanaDochazka[i].CasSouhrn;
                    }
                }


                // Pokud je první a poslední událost stejná, poslední se nezobrazuje
                if(datPrvniUdalostPD == datPosledniUdalostPD)
                {
                    // Also true when both are null, so a day with no counted events ends with both
                    // values null and empty colours.
                    datPosledniUdalostPD = null;
                    strColBarvaPozadiPosledniUdalostPD = string.Empty;
                    strColBarvaPismaPosledniUdalostPD = string.Empty;
                }

            }
        }
    }
}
