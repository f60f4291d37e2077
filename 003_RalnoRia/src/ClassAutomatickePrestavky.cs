/*
 * Decides whether an employee's computed day needs an automatic break, and if so inserts a
 * departure and a return pair into tblPrichodyOdchody with source 5. The scan walks the day's
 * attendance items and times each work stretch from the first arrival. When the employee's
 * threshold is passed, it calls VlozeniPrestavkyDne, which places the pair and rejects clashes
 * with existing rows. The table tblPrichodyOdchodyAutomatickePrestavky holds one marker per
 * employee and date: AutoPrestavkaDneVlozena reads it as a gate before any scan, and the other
 * helpers write or delete it. Each database helper opens its own connection, so only
 * SmazAutomatickyVlozenePrestavky groups statements in a transaction.
 */
using System;
using System.Data.SqlClient;

namespace RalnoRia
{
    /// <summary>
    /// Static helper class whose only shared state is the insert counter below.
    /// </summary>
    class ClassAutomatickePrestavky
    {

        /// <summary>
        /// Process-wide count of rows written by VlozeniPrestavkyDne, raised by one per successful
        /// insert into tblPrichodyOdchody; nothing in this class resets it, so it keeps growing
        /// across calls until other code sets it.
        /// </summary>
        public static int intPocetAutomatickyVlozenychVlozenychZaznamu;

        /// <summary>
        /// Returns true when at least one marker row exists for the employee and date. Datum is
        /// compared by exact equality, so a value carrying a time of day matches only a row stored
        /// with that same time.
        /// </summary>
        public static bool AutoPrestavkaDneVlozena(DateTime datDatum, int intZamestnanecID)
        {
            bool bolVlozeno = false;

            string strSQL;

            strSQL = "SELECT [AutoPrestavkaID] FROM tblPrichodyOdchodyAutomatickePrestavky "
                + "WHERE Datum = @Datum AND ZamestnanecID = @ZamestnanecID";

            // Every helper in this class opens a fresh connection from the global connection
            // string and closes it before returning, so no two calls share a connection or
            // transaction.
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@Datum", datDatum));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));

                // Replaces a parameter value of null with DBNull.Value so that SQL NULL is sent.
                // The same loop appears in every helper here.
                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                // Only whether any row exists is used; no column of the result is read.
                if (myCommand.ExecuteReader().HasRows)
                {
                    bolVlozeno = true;
                }
            }

            myConnection.Close();

            return bolVlozeno;
        }


        /// <summary>
        /// Writes the marker row that makes AutoPrestavkaDneVlozena return true for this employee
        /// and date. Returns false instead of throwing if ExecuteNonQuery raises any exception.
        /// </summary>
        public static bool AutoPrestavkaOznacVlozeniDoDne(DateTime datDatum, int intZamestnanecID)
        {
            bool bolUspesne = false;

            //POKUD BUDOU PRÁZDNÉ (Allow Null) UPRAVIT TAKÉ METODU PRO NOVÝ ZÁZNAM
            string strSQL = "INSERT INTO [tblPrichodyOdchodyAutomatickePrestavky] ([ZamestnanecID], [Datum]) ";

            string strHodnoty = string.Empty;

            strHodnoty += "@ZamestnanecID, ";
            strHodnoty += "@Datum, ";

            // Strips the trailing ", " and appends a space, so "@ZamestnanecID, @Datum, " becomes
            // "VALUES (@ZamestnanecID, @Datum )". The placeholder order must match the column list
            // above.
            strHodnoty = strHodnoty.Substring(0, strHodnoty.Length - 2) + " ";
            strHodnoty = "VALUES (" + strHodnoty + ")";

            strSQL = strSQL + strHodnoty;

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@Datum", datDatum));

                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                // The empty catch swallows every exception, so bolUspesne is the only sign of
                // failure.
                try
                {
                    myCommand.ExecuteNonQuery();
                    bolUspesne = true;
                }
                catch
                {
                }

            }

            myConnection.Close();

            return bolUspesne;
        }

        /// <summary>
        /// Removes the marker row for the employee and date. True means the statement ran without
        /// an exception, even if no row matched.
        /// </summary>
        public static bool AutoPrestavkaDneDelete(DateTime datDatum, int intZamestnanecID)
        {
            bool bolUspesne = false;

            string strSQL = "DELETE tblPrichodyOdchodyAutomatickePrestavky "
                + "WHERE ZamestnanecID = @ZamestnanecID AND"
                + " Datum = @Datum";

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@Datum", datDatum));

                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    myCommand.ExecuteNonQuery();
                    bolUspesne = true;
                }
                catch
                {
                }
            }

            myConnection.Close();

            return bolUspesne;
        }


        //Metoda zkontroluje, zda má zaměstnanec v daný den automaticky vkládat přestávky, a případně je vloží.
        public static bool VlozeniAutomatickychPrestavek(DateTime datDatumZpracovavanehoDne,
                                int intZamestnanecID, ClassVypocetDochazky.VypoctenaDochazkaNEW ZpracovanaDochazka)
        {
            // Result flag; it becomes true once a break insert has been attempted by one of the
            // branches after the item scan.
            bool bVlozeno = false;
            // True while a work stretch is being timed from datZacatkuZapoctu.
            bool bZapocitatPrestavku = false;
            // Set only when the insertion mode is 1 and a timed stretch ends; it triggers a single
            // insert and an immediate return.
            bool bZapocetiSkoncilo = false;
            // Marks that the first arrival or auto-break item has been consumed. That first item
            // always starts the timing, whatever state came before it.
            bool bPrvniPrichodNoci = false;
            // Time elapsed from the start of the current stretch to the item last examined; it is
            // compared against the employee's threshold.
            TimeSpan tsCelkovePrestavky = new TimeSpan(0);
            // Time of the last item that started, resumed or extended a stretch. While it is still
            // null, items reaching the fallback branch are skipped.
            DateTime? datZacatkuPrestavek = null;
            // Start of the current stretch. It is passed to VlozeniPrestavkyDne as the work start,
            // from which mode 2 measures the break position.
            DateTime datZacatkuZapoctu = DateTime.MinValue;
            // Time of the list item after the current one. VlozeniPrestavkyDne uses it as the
            // bound that the return from the break must stay before.
            DateTime datDalsiTypPrichodu = DateTime.MinValue;
            // Type ID of the item that started or resumed the stretch; it becomes the type of the
            // return event written after the break. It holds 1 until an item sets it.
            int intPrichodyNocAutoPrestavka = 1;
            // Index of the current item, used to look one item ahead in the list.
            int intPocitadloPrehravaciSmycky = 0;


            // Loads the employee's break settings: whether breaks are enabled, the threshold, the
            // break length, the break event type and the insertion mode.
            ClassZamestnanci.Zamestnanec myZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);

            // Employees without automatic breaks are left untouched, and nothing is written.
            if (!myZamestnanec.bolAutomatickePrestavky)
            {
                return bVlozeno = false;
            }

            // An attendance result not marked as unambiguous is not processed.
            if (!ZpracovanaDochazka.bolVypocetJednoznacny)
            {
                return bVlozeno = false;
            }

            //Pokud v daný den byli vloženy automatické přestávky, vrací false.
            if (AutoPrestavkaDneVlozena(datDatumZpracovavanehoDne, intZamestnanecID))
            {
                return bVlozeno = false;
            }


            // Items are taken in list order, and each elapsed time is a difference from the
            // stretch start, so the timing depends on that order.
            foreach (ClassVypocetDochazky.PolozkyDenniDochazky myPolozka in ZpracovanaDochazka.listPolozkyDenniDochazky)
            {
                // Builds the item's type object, whose flags (arrival, departure, auto-break,
                // counted as break or as working time) choose the branch below.
                ClassPrichodyOdchody.TypPrichoduOdchodu myTypPrichoduOdchodu = new ClassPrichodyOdchody.TypPrichoduOdchodu(myPolozka.TypPrichoduOdchoduID);


                // Same-day window: from datDatumZpracovavanehoDne up to, but not including, the
                // same moment one day later. With a midnight date, 23:59 belongs to the day and
                // 00:00 of the next day does not.
                if ((myPolozka.DatumCasUdalosti >= datDatumZpracovavanehoDne
                    && myPolozka.DatumCasUdalosti < datDatumZpracovavanehoDne.AddDays(1)))
                {
                    // Items shown as the previous day's night shift belong to the earlier day's
                    // stretch, so they are skipped here.
                    if (myPolozka.ZobrazitUdalostPredchozihoDneJakoNocSm)
                    {
                        continue;
                    }
                    else if (!myPolozka.Ignorovat
                        && !myPolozka.SkrytDuplicitniPolozku)
                    {
                        // The first arrival or auto-break item of the scan starts the timing. The
                        // continue skips the branch chain and the threshold checks for that item.
                        if (myTypPrichoduOdchodu.bolPrichod || myTypPrichoduOdchodu.bolAutomatickePrestavky)
                        {
                            if (!bPrvniPrichodNoci)
                            {
                                bZapocitatPrestavku = true;
                                datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                                datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                                intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                                bPrvniPrichodNoci = true;
                                continue;
                            }
                        }

                        // The branches are tested in order and only the first match runs, so
                        // reordering them changes which items start, stop or extend a stretch.
                        if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                        {
                            bZapocitatPrestavku = true;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        }
                        else if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                        {
                            bZapocitatPrestavku = true;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                        {
                            bZapocitatPrestavku = false;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPrestavek)
                        {
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPracovniDoby && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                        {
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                        {
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolOdchod && !myTypPrichoduOdchodu.bolZapocitavatDoPracovniDoby)
                        {
                            bZapocitatPrestavku = false;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;

                            if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
                            {
                                bZapocetiSkoncilo = true;
                            }
                        }
                        else if (datZacatkuPrestavek == null)
                        {
                            continue;
                        }
                        else
                        {
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;

                            if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
                            {
                                bZapocetiSkoncilo = true;
                            }
                        }
                    }//konec else if !myPolozka.Ignorovat 
                     //&& !myPolozka.SkrytDuplicitniPolozku
                }
                else if (myPolozka.DatumCasUdalosti > datDatumZpracovavanehoDne
                    && !myPolozka.Ignorovat
                    && !myPolozka.SkrytDuplicitniPolozku
                    && myPolozka.ZobrazitUdalostNasledujicihoDneJakoNocSm)
                {
                    if (myTypPrichoduOdchodu.bolPrichod || myTypPrichoduOdchodu.bolAutomatickePrestavky)
                    {
                        if (!bPrvniPrichodNoci)
                        {
                            bZapocitatPrestavku = true;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                            bPrvniPrichodNoci = true;
                            continue;
                        }
                    }

                    if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                    {
                        bZapocitatPrestavku = true;
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                    }
                    else if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                    {
                        bZapocitatPrestavku = true;
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                    {
                        bZapocitatPrestavku = false;
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPrestavek)
                    {
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPracovniDoby && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                    {
                        // Unlike the same-day chain, this branch also records the item's type for
                        // the return event.
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                    {
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;

                    }
                    else if (datZacatkuPrestavek == null)
                    {
                        continue;
                    }
                    else
                    {
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
                        {
                            bZapocetiSkoncilo = true;
                        }
                    }
                }

                // Looks ahead to the next item's time. On the last item the value from the
                // previous iteration is kept, and it stays DateTime.MinValue if it was never set.
                // With 4 items, index 3 is the last and no update happens.
                if (intPocitadloPrehravaciSmycky < ZpracovanaDochazka.listPolozkyDenniDochazky.Count - 1)
                {
                    datDalsiTypPrichodu = ZpracovanaDochazka.listPolozkyDenniDochazky[intPocitadloPrehravaciSmycky + 1].DatumCasUdalosti;
                }

                // Mode 1: inserts one break for the finished stretch and returns true whatever
                // VlozeniPrestavkyDne reports.
                if (bZapocetiSkoncilo && myZamestnanec.intZpusobVkladaniPrestavky == 1)
                {
                    VlozeniPrestavkyDne(datDatumZpracovavanehoDne, intPrichodyNocAutoPrestavka, myZamestnanec, datZacatkuZapoctu, datDalsiTypPrichodu);
                    bVlozeno = true;
                    bZapocitatPrestavku = false;
                    return bVlozeno;
                }
                else if (tsCelkovePrestavky > myZamestnanec.timPrestavkaOdXZa)
                {
                    // After a successful insert, the attendance is recomputed from the database,
                    // so it now includes the new pair. The scan is then run again on that fresh
                    // data, so a later stretch can receive a further break. The nested result is
                    // discarded, and this loop keeps walking the original list.
                    if (VlozeniPrestavkyDne(datDatumZpracovavanehoDne, intPrichodyNocAutoPrestavka, myZamestnanec, datZacatkuZapoctu, datDalsiTypPrichodu))
                    {
                        tsCelkovePrestavky = new TimeSpan(0);
                        bZapocitatPrestavku = false;

                        ClassVypocetDochazky.VypoctenaDochazkaNEW myUpravenaDochazka
                            = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datDatumZpracovavanehoDne, intZamestnanecID,
                            ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

                        VlozeniAutomatickychPrestavek(datDatumZpracovavanehoDne, intZamestnanecID, myUpravenaDochazka);

                        bVlozeno = true;
                    }
                    else
                    {
                        // When nothing was inserted, the loop moves on with the elapsed time left
                        // as is. The next item is tested against the threshold again.
                        continue;
                    }
                }
                else if (tsCelkovePrestavky == myZamestnanec.timPrestavkaOdXZa)
                {
                    tsCelkovePrestavky = new TimeSpan(0);
                    bZapocitatPrestavku = false;
                }

                intPocitadloPrehravaciSmycky++;

            }//Konec foreach              


            return bVlozeno;
        }


        /// <summary>
        /// Same gates, branch chains and threshold handling as VlozeniAutomatickychPrestavek. After
        /// a successful insert it hands the rebuilt attendance to VlozeniAutomatickychPrestavek
        /// rather than to itself, so a change to the scan logic has to be made in both methods to
        /// keep them alike.
        /// </summary>
        public static bool VlozeniAutomatickychPrestavekNEW(DateTime datDatumZpracovavanehoDne,
            int intZamestnanecID, ClassVypocetDochazky.VypoctenaDochazkaNEW ZpracovanaDochazka)
        {
            bool bVlozeno = false;
            bool bZapocitatPrestavku = false;
            bool bZapocetiSkoncilo = false;
            bool bPrvniPrichodNoci = false;
            TimeSpan tsCelkovePrestavky = new TimeSpan(0);
            DateTime? datZacatkuPrestavek = null;
            DateTime datZacatkuZapoctu = DateTime.MinValue;
            DateTime datDalsiTypPrichodu = DateTime.MinValue;
            int intPrichodyNocAutoPrestavka = 1;
            int intPocitadloPrehravaciSmycky = 0;


            ClassZamestnanci.Zamestnanec myZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);

            if (!myZamestnanec.bolAutomatickePrestavky)
            {
                return bVlozeno = false;
            }

            if (!ZpracovanaDochazka.bolVypocetJednoznacny)
            {
                return bVlozeno = false;
            }

            //Pokud v daný den byli vloženy automatické přestávky, vrací false.
            if (AutoPrestavkaDneVlozena(datDatumZpracovavanehoDne, intZamestnanecID))
            {
                return bVlozeno = false;
            }


            foreach (ClassVypocetDochazky.PolozkyDenniDochazky myPolozka in ZpracovanaDochazka.listPolozkyDenniDochazky)
            {
                ClassPrichodyOdchody.TypPrichoduOdchodu myTypPrichoduOdchodu = new ClassPrichodyOdchody.TypPrichoduOdchodu(myPolozka.TypPrichoduOdchoduID);


                // Same-day window, as in the other variant: from the given date up to the same
                // moment one day later.
                if ((myPolozka.DatumCasUdalosti >= datDatumZpracovavanehoDne
                    && myPolozka.DatumCasUdalosti < datDatumZpracovavanehoDne.AddDays(1)))
                {
                    if (myPolozka.ZobrazitUdalostPredchozihoDneJakoNocSm)
                    {
                        continue;
                    }
                    else if (!myPolozka.Ignorovat
                        && !myPolozka.SkrytDuplicitniPolozku)
                    {
                        if (myTypPrichoduOdchodu.bolPrichod || myTypPrichoduOdchodu.bolAutomatickePrestavky)
                        {
                            if (!bPrvniPrichodNoci)
                            {
                                bZapocitatPrestavku = true;
                                datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                                datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                                intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                                bPrvniPrichodNoci = true;
                                continue;
                            }
                        }

                        if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                        {
                            bZapocitatPrestavku = true;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        }
                        else if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                        {
                            bZapocitatPrestavku = true;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                        {
                            bZapocitatPrestavku = false;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPrestavek)
                        {
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPracovniDoby && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                        {
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                        {
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        }
                        else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolOdchod && !myTypPrichoduOdchodu.bolZapocitavatDoPracovniDoby)
                        {
                            bZapocitatPrestavku = false;
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;

                            if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
                            {
                                bZapocetiSkoncilo = true;
                            }
                        }
                        else if (datZacatkuPrestavek == null)
                        {
                            continue;
                        }
                        else
                        {
                            tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;

                            if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
                            {
                                bZapocetiSkoncilo = true;
                            }
                        }
                    }//konec else if !myPolozka.Ignorovat 
                     //&& !myPolozka.SkrytDuplicitniPolozku
                }
                else if (myPolozka.DatumCasUdalosti > datDatumZpracovavanehoDne
                    && !myPolozka.Ignorovat
                    && !myPolozka.SkrytDuplicitniPolozku
                    && myPolozka.ZobrazitUdalostNasledujicihoDneJakoNocSm)
                {
                    if (myTypPrichoduOdchodu.bolPrichod || myTypPrichoduOdchodu.bolAutomatickePrestavky)
                    {
                        if (!bPrvniPrichodNoci)
                        {
                            bZapocitatPrestavku = true;
                            datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                            datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                            intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                            bPrvniPrichodNoci = true;
                            continue;
                        }
                    }

                    if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                    {
                        bZapocitatPrestavku = true;
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                    }
                    else if (!bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                    {
                        bZapocitatPrestavku = true;
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        datZacatkuZapoctu = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                    {
                        bZapocitatPrestavku = false;
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPrestavek)
                    {
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolZapocitavatDoPracovniDoby && myTypPrichoduOdchodu.bolAutomatickePrestavky)
                    {
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        intPrichodyNocAutoPrestavka = myPolozka.TypPrichoduOdchoduID;
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                    }
                    else if (bZapocitatPrestavku && myTypPrichoduOdchodu.bolPrichod)
                    {
                        datZacatkuPrestavek = myPolozka.DatumCasUdalosti;
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;

                    }
                    else if (datZacatkuPrestavek == null)
                    {
                        continue;
                    }
                    else
                    {
                        tsCelkovePrestavky = myPolozka.DatumCasUdalosti - datZacatkuZapoctu;
                        if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
                        {
                            bZapocetiSkoncilo = true;
                        }
                    }
                }

                // The lookahead time feeds the bound check in VlozeniPrestavkyDne. On the last
                // item the earlier value is kept.
                if (intPocitadloPrehravaciSmycky < ZpracovanaDochazka.listPolozkyDenniDochazky.Count - 1)
                {
                    datDalsiTypPrichodu = ZpracovanaDochazka.listPolozkyDenniDochazky[intPocitadloPrehravaciSmycky + 1].DatumCasUdalosti;
                }

                // In mode 1 a finished stretch produces exactly one insert attempt, and the method
                // returns true right away.
                if (bZapocetiSkoncilo && myZamestnanec.intZpusobVkladaniPrestavky == 1)
                {
                    VlozeniPrestavkyDne(datDatumZpracovavanehoDne, intPrichodyNocAutoPrestavka, myZamestnanec, datZacatkuZapoctu, datDalsiTypPrichodu);
                    bVlozeno = true;
                    bZapocitatPrestavku = false;
                    return bVlozeno;
                }
                else if (tsCelkovePrestavky > myZamestnanec.timPrestavkaOdXZa)
                {
                    if (VlozeniPrestavkyDne(datDatumZpracovavanehoDne, intPrichodyNocAutoPrestavka, myZamestnanec, datZacatkuZapoctu, datDalsiTypPrichodu))
                    {
                        tsCelkovePrestavky = new TimeSpan(0);
                        bZapocitatPrestavku = false;

                        ClassVypocetDochazky.VypoctenaDochazkaNEW myUpravenaDochazka
                            = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datDatumZpracovavanehoDne, intZamestnanecID,
                            ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

                        // Calls the other variant, not this one, with the rebuilt attendance.
                        VlozeniAutomatickychPrestavek(datDatumZpracovavanehoDne, intZamestnanecID, myUpravenaDochazka);

                        bVlozeno = true;
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (tsCelkovePrestavky == myZamestnanec.timPrestavkaOdXZa)
                {
                    tsCelkovePrestavky = new TimeSpan(0);
                    bZapocitatPrestavku = false;
                }

                intPocitadloPrehravaciSmycky++;

            }//Konec foreach              


            return bVlozeno;
        }


        /// <summary>
        /// Places a break of timDelkaPrestavky and writes its two events: a departure of the
        /// employee's break type, then a return of type intNasledujiciUdalostPoPrestavceID. Mode 1
        /// offsets the threshold from datDatum itself. Mode 2 offsets it from the stretch start:
        /// start 06:00, threshold 4:30 and length 0:30 give a departure at 10:30 and a return at
        /// 11:00. Any other mode leaves the departure null, and the cast at the return calculation
        /// then throws InvalidOperationException.
        /// </summary>
        public static bool VlozeniPrestavkyDne(DateTime datDatum, int intNasledujiciUdalostPoPrestavceID,
            ClassZamestnanci.Zamestnanec myZamestnanec, DateTime datZapocetiPrace, DateTime datNasledujiciUdalost)
        {
            bool bolVlozeno = false;
            bool bNetvorimeRozvrh = false;

            DateTime? datPrichodPoAutomatickePrestavce = null;
            DateTime? datOdchodPredAutomatickouPrestavkou = null;

            if (myZamestnanec.intZpusobVkladaniPrestavky == 1)
            {
                datOdchodPredAutomatickouPrestavkou = datDatum.Add((TimeSpan)myZamestnanec.timPrestavkaOdXZa);
            }
            else if (myZamestnanec.intZpusobVkladaniPrestavky == 2)
            {
                datOdchodPredAutomatickouPrestavkou = datZapocetiPrace.Add((TimeSpan)myZamestnanec.timPrestavkaOdXZa);
            }

            datPrichodPoAutomatickePrestavce = ((DateTime)datOdchodPredAutomatickouPrestavkou).Add((TimeSpan)myZamestnanec.timDelkaPrestavky);


            //Pokud dojde k duplikaci typu prihodu odejdi.
            if ((DateTime)datPrichodPoAutomatickePrestavce >= datNasledujiciUdalost)
            {
                bolVlozeno = false;
                return bNetvorimeRozvrh;
            }

            // An identical break departure (same time, employee and type) already stored means the
            // break exists, so nothing is written.
            if (KontrolaExistenceZaznamu((DateTime)datOdchodPredAutomatickouPrestavkou,
                myZamestnanec.ZamestnanecID, (int)myZamestnanec.intPrestavka_TypPrichoduOdchoduID))
            {
                bolVlozeno = false;
                return bNetvorimeRozvrh;
            }

            // A failed departure insert is recorded in bNetvorimeRozvrh, but the return event is
            // still attempted.
            if (UdalostDoTblPrichodyOdchody(((DateTime)datOdchodPredAutomatickouPrestavkou), myZamestnanec.ZamestnanecID,
                (int)myZamestnanec.intPrestavka_TypPrichoduOdchoduID))
            {
                intPocetAutomatickyVlozenychVlozenychZaznamu += 1;
            }
            else
            {
                bNetvorimeRozvrh = true;
            }


            // If the return event already exists, the method exits after the departure may already
            // have been written. The value returned is bNetvorimeRozvrh, which is true only if the
            // departure insert failed.
            if (KontrolaExistenceZaznamu((DateTime)datPrichodPoAutomatickePrestavce, myZamestnanec.ZamestnanecID,
                intNasledujiciUdalostPoPrestavceID))
            {
                bolVlozeno = false;
                return bNetvorimeRozvrh;
            }

            if (UdalostDoTblPrichodyOdchody(((DateTime)datPrichodPoAutomatickePrestavce), myZamestnanec.ZamestnanecID,
                intNasledujiciUdalostPoPrestavceID))
            {
                intPocetAutomatickyVlozenychVlozenychZaznamu += 1;
            }
            else
            {
                bNetvorimeRozvrh = true;
            }

            // Reports true only when both inserts succeeded.
            if (!bNetvorimeRozvrh)
            {
                bolVlozeno = true;
            }

            return bolVlozeno;
        }


        /// <summary>
        /// Inserts one attendance event with source 5, an empty note and the logged-in user as
        /// creator. SmazAutomatickyVlozenePrestavky finds these rows by the same source value.
        /// </summary>
        private static bool UdalostDoTblPrichodyOdchody(DateTime datDatumCasUdalosti, int intZamestnanecID,
            int intTypPrichoduOdchoduID)
        {
            bool bolUspesne = false;

            //POKUD BUDOU PRÁZDNÉ (Allow Null) UPRAVIT TAKÉ METODU PRO NOVÝ ZÁZNAM
            string strSQL = "INSERT INTO [tblPrichodyOdchody] ([ZamestnanecID],[TypPrichoduOdchoduID],[DatumCas],[ZdrojID],[Poznamka],[VytvorilUzivatelID]) ";

            string strHodnoty = string.Empty;

            strHodnoty += "@ZamestnanecID, ";
            strHodnoty += "@TypPrichoduOdchoduID, ";
            strHodnoty += "@DatumCas, ";
            strHodnoty += "@ZdrojID, ";
            strHodnoty += "@Poznamka, ";
            strHodnoty += "@VytvorilUzivatelID, ";

            // Turns the six placeholders into "VALUES (@ZamestnanecID, @TypPrichoduOdchoduID,
            // @DatumCas, @ZdrojID, @Poznamka, @VytvorilUzivatelID )", in column-list order.
            strHodnoty = strHodnoty.Substring(0, strHodnoty.Length - 2) + " ";
            strHodnoty = "VALUES (" + strHodnoty + ")";

            strSQL = strSQL + strHodnoty;

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));
                myCommand.Parameters.Add(new SqlParameter("@DatumCas", datDatumCasUdalosti));
                myCommand.Parameters.Add(new SqlParameter("@ZdrojID", 5)); //5 = automatická přestávka
                // The null value is turned into DBNull.Value by the loop below, so the note column
                // receives SQL NULL.
                myCommand.Parameters.Add(new SqlParameter("@Poznamka", null));
                myCommand.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));

                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                // Any database exception is swallowed; the caller sees only false.
                try
                {
                    myCommand.ExecuteNonQuery();
                    bolUspesne = true;
                }
                catch
                {
                }

            }

            myConnection.Close();

            return bolUspesne;
        }


        /// <summary>
        /// Returns true when a row with exactly this time, employee and event type exists. A row
        /// one second apart, or of another type, does not count.
        /// </summary>
        private static bool KontrolaExistenceZaznamu(DateTime datDatumCasUdalosti,
            int intZamestnanecID, int intTypPrichoduOdchoduID)
        {
            bool bolEX = false;

            string strSQL;

            strSQL = "SELECT DatumCas,ZamestnanecID,TypPrichoduOdchoduID FROM tblPrichodyOdchody "
                + "WHERE DatumCas = @DatumCas AND ZamestnanecID = @ZamestnanecID"
                + " AND TypPrichoduOdchoduID = @TypPrichoduOdchoduID";

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@DatumCas", datDatumCasUdalosti));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));

                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                if (myCommand.ExecuteReader().HasRows)
                {
                    bolEX = true;
                }
            }

            myConnection.Close();

            return bolEX;
        }

        /// <summary>
        /// Deletes all source-5 events of the day and the day's marker row in one transaction. The
        /// method returns true only when both statements ran without an exception; matching zero
        /// rows still counts as success.
        /// </summary>
        public static bool SmazAutomatickyVlozenePrestavky(int intZamestnanecID, DateTime datDatum)
        {
            bool bolUspesne = false;

            bool bPrichodyOdchody = false;
            bool bAutoPrestavky = false;

            string strSQLPrichodyOdchody;
            string strSQLAutoPrestavkyDnu;

            strSQLPrichodyOdchody = "DELETE FROM tblPrichodyOdchody WHERE "
                + "ZamestnanecID = @ZamestnanecID AND DatumCas >= @DatumOd AND DatumCas < @Datumdo AND ZdrojID = 5";

            strSQLAutoPrestavkyDnu = "DELETE FROM tblPrichodyOdchodyAutomatickePrestavky WHERE "
                + "ZamestnanecID = @ZamestnanecID AND Datum = @Datum";

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            // Both delete commands are bound to this transaction so they commit or roll back
            // together.
            SqlTransaction myTransaction = myConnection.BeginTransaction();

            //Smazání přestávek
            using (SqlCommand myCommand = new SqlCommand(strSQLPrichodyOdchody, myConnection, myTransaction))
            {
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@DatumOd", datDatum));
                // The upper bound is one day after the given date, so with a midnight date the
                // whole calendar day is covered.
                myCommand.Parameters.Add(new SqlParameter("@DatumDo", datDatum.AddDays(1)));

                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    myCommand.ExecuteNonQuery();
                    bPrichodyOdchody = true;
                }
                catch
                {
                }

            }

            //Smazaní dne přestávky
            using (SqlCommand myCommand = new SqlCommand(strSQLAutoPrestavkyDnu, myConnection, myTransaction))
            {
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@Datum", datDatum));

                foreach (SqlParameter myParameter in myCommand.Parameters)
                {
                    if (myParameter.Value == null)
                    {
                        myParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    myCommand.ExecuteNonQuery();
                    bAutoPrestavky = true;
                }
                catch
                {
                }

            }

            // If either delete threw, the rollback leaves both tables as they were before the
            // call.
            if (bPrichodyOdchody && bAutoPrestavky)
            {
                myTransaction.Commit();
                bolUspesne = true;
            }
            else
            {
                myTransaction.Rollback();
            }

            // The transaction is disposed and the connection closed on both the commit and the
            // rollback path.
            myTransaction.Dispose();
            myConnection.Close();

            return bolUspesne;
        }


        //Nastaví datum od kdy nemá docházka kontrolovat příchody - způsob vkládání automatických přestávek 2.
        public static void NastavDatumAutomatickehoVkladaniPrestavekOd(ref DateTime datVkladatAutomatickePrestavkyOd)
        {
            // DateTime.Today gives the local date with its time part at zero.
            DateTime datDnes = DateTime.Today;
            DateTime datPocatekAktualMesice = new DateTime(datDnes.Year, datDnes.Month, 1);
            // AddMonths handles the year change: any day in January yields the 1st of December of
            // the previous year.
            DateTime datPMinusJedenMesic = datPocatekAktualMesice.AddMonths(-1);

            // The incoming value of the ref argument is ignored and always overwritten.
            datVkladatAutomatickePrestavkyOd = datPMinusJedenMesic;
        }
    }
}
