/*
 * Loads print-report definitions from tblTiskoveSestavy, lists them per form in a TreeView, and
 * sends a chosen report ID to the print method of one of the form instances held in
 * ClassGlobalniPromenne, checking a user right first for some IDs. It also fills per-user staging
 * tables for the printed reports. Every insert stamps the row with the logged-in user ID, and the
 * matching Vymaz methods delete only that user's rows. Each method that builds its own SqlCommand
 * opens a connection from the global connection string, runs one parameterized command, turns null
 * parameter values into DBNull.Value, and closes the connection before returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using FastReport;
using System.Windows.Forms;


namespace RalnoRia
{
    class ClassTisky
    {
        /// <summary>
        /// Holds one row of tblTiskoveSestavy. Creating it through the int constructor runs one
        /// query that loads the row by TiskSestavaID.
        /// </summary>
        public struct TiskovaSestava
        {
            /// <summary>
            /// Key the row was requested by. It is kept even when no row matches, and the other
            /// fields then stay at their defaults.
            /// </summary>
            public int intTiskSestavaID;
            /// <summary>
            /// Form the report belongs to. NaplnTreeViewTiskoveSestavy filters its list by this
            /// same FormID.
            /// </summary>
            public int intFormID;
            /// <summary>
            /// Sort position. The tree list orders by this column and places NULL values at 1000.
            /// </summary>
            public int intPoradi;
            public string strNazevSestavy;
            public string strPopisSestavy;
            public bool bolHromadnyTisk;
            /// <summary>
            /// Marks the report that NaplnTreeViewTiskoveSestavy preselects and that
            /// DefaultTiskSestavaIDFromFormSystemName returns for its form.
            /// </summary>
            public bool bolVychozi;

            /// <summary>
            /// A struct constructor must assign every field before it reads this.intTiskSestavaID
            /// for the parameter. The defaults also leave a usable value when the ID has no row:
            /// FormID 0, empty texts and both flags false. If the query returned several rows, the
            /// loop would leave the values of the last one.
            /// </summary>
            public TiskovaSestava(int _intTiskSestavaID)
            {
                this.intTiskSestavaID = _intTiskSestavaID;
                this.intFormID = 0;
                this.intPoradi = 0;
                this.strNazevSestavy = string.Empty;
                this.strPopisSestavy = string.Empty;
                this.bolHromadnyTisk = false;
                this.bolVychozi = false;

                string strSQL = "SELECT FormID, NazevSestavy, PopisSestavy, Vychozi, Poradi,";
                strSQL += " HromadnyTisk FROM tblTiskoveSestavy WHERE TiskSestavaID = @TiskSestavaID";
                SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                myConnection.Open();
                using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
                {
                    myCommand.Parameters.Add(new SqlParameter("@TiskSestavaID", this.intTiskSestavaID));
                    
                    // ADO.NET treats a parameter whose Value is null as not supplied, and the
                    // command then fails. DBNull.Value sends SQL NULL instead. An int value is
                    // never null, so here the loop changes nothing, but it keeps the pattern the
                    // same as for the string and nullable inputs further down.
                    foreach (IDataParameter Parameter in myCommand.Parameters)
                    {
                        if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                    }

                    SqlDataReader myReader = myCommand.ExecuteReader();
                    while (myReader.Read())
                    {
                        // FormID, Poradi, Vychozi and HromadnyTisk go through Convert, which
                        // throws InvalidCastException on DBNull, so the loaded row must hold
                        // values in those columns. Convert.ToString turns a NULL name or
                        // description into an empty string.
                        this.intFormID = System.Convert.ToInt32(myReader["FormID"]);
                        this.intPoradi = System.Convert.ToInt32(myReader["Poradi"]);
                        this.strNazevSestavy = System.Convert.ToString(myReader["NazevSestavy"]);
                        this.strPopisSestavy = System.Convert.ToString(myReader["PopisSestavy"]);
                        this.bolVychozi = System.Convert.ToBoolean(myReader["Vychozi"]);
                        this.bolHromadnyTisk = System.Convert.ToBoolean(myReader["HromadnyTisk"]);
                    }
                    myReader.Close();
                }
                myConnection.Close();
            }
        }

        
        /// <summary>
        /// Rebuilds the tree with one root node tagged 0 and a child for each report of the given
        /// form, tagged with its TiskSestavaID. It returns the ID of the report flagged Vychozi and
        /// selects that node. With no flagged report it returns 0 and SelectedNode is set to null.
        /// If several are flagged, the last one in sort order wins, because each match overwrites
        /// the earlier one. A form with no reports yields just the expanded root.
        /// </summary>
        public static int NaplnTreeViewTiskoveSestavy(TreeView tv, int intFormID)
        {
            string strSQL = "SELECT TiskSestavaID, FormID, NazevSestavy, Vychozi FROM tblTiskoveSestavy";
            // A NULL Poradi sorts as 1000, so unnumbered reports follow numbered ones. For
            // example, Poradi 2, NULL and 1 give the order 1, 2, then the NULL row. Equal values
            // fall back to TiskSestavaID order, and a Poradi above 1000 comes after the NULL rows.
            strSQL += " WHERE (FormID = @FormID) ORDER BY (CASE WHEN Poradi IS NULL THEN 1000 ELSE Poradi END), TiskSestavaID";

            int intTiskSestavaID;
            int intDefaultTiskSestava = 0;
            string strNodeText = string.Empty;
            string strMessageText = string.Empty;
            string strMessageCaption = string.Empty;
            TreeNode tnParent;
            TreeNode tnItem;
            TreeNode tnDefault = null;
            
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Clearing first makes repeated calls replace the list instead of adding a second
            // root.
            tv.Nodes.Clear();

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            tnParent = null;
            // The root's Tag 0 equals the value that TiskTiskoveSetsavy treats as no report
            // selected. If that Tag is passed there, the user gets the warning message.
            tnParent = tv.Nodes.Add("Tiskové sestavy");
            tnParent.Tag = 0;
            
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@FormID", intFormID));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                SqlDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    intTiskSestavaID = Convert.ToInt32(myReader["TiskSestavaID"]);
                    strNodeText = Convert.ToString(myReader["NazevSestavy"]);
                    // Vychozi must be non-NULL here, since Convert.ToBoolean throws on DBNull.
                    bool bolVychozi = Convert.ToBoolean(myReader["Vychozi"]);
                    
                    tnItem = tnParent.Nodes.Add(strNodeText);
                    // Tag holds the boxed int ID, so code reading it back must unbox it as int.
                    tnItem.Tag = intTiskSestavaID;

                    if (bolVychozi)
                    {
                        intDefaultTiskSestava = intTiskSestavaID;
                        tnDefault = tnItem;
                    }

                }
                myReader.Close();
            }
            myConnection.Close();
            tv.ExpandAll();
            tv.SelectedNode = tnDefault;
            return intDefaultTiskSestava;
        }

        /// <summary>
        /// Returns the FormID whose SystemFrmName equals the argument, or null when no row matches.
        /// If several rows match, the last one read wins. A null argument becomes DBNull, and under
        /// default ANSI NULL handling the comparison with NULL matches nothing, so the result is
        /// null.
        /// </summary>
        public static int? FormIDFromFormSystemName(string strFormSystemName)
        {
            int? intFormID = null;

            string strSQL = "SELECT FormID FROM tblFormulare WHERE (SystemFrmName = @SystemFrmName)";
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@SystemFrmName", strFormSystemName));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                SqlDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    intFormID = Convert.ToInt32(myReader["FormID"]);
                }
                myReader.Close();
            }
            myConnection.Close();

            return intFormID;
        }

        /// <summary>
        /// Joins forms to their reports and returns the TiskSestavaID flagged Vychozi = 1 for the
        /// form with this system name. It returns null if the form has no default or the name
        /// matches no form. The query has no ORDER BY, so with several defaults the returned one is
        /// the last row in whatever order SQL Server delivers.
        /// </summary>
        public static int? DefaultTiskSestavaIDFromFormSystemName(string strFormSystemName)
        {
            int? intTiskSestavaID = null;

            string strSQL = "SELECT tblTiskoveSestavy.TiskSestavaID FROM tblFormulare INNER JOIN tblTiskoveSestavy ON tblFormulare.FormID = tblTiskoveSestavy.FormID";
            strSQL += " WHERE (tblFormulare.SystemFrmName = @SystemFrmName AND Vychozi = 1)";
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@SystemFrmName", strFormSystemName));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                SqlDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    intTiskSestavaID = System.Convert.ToInt32(myReader["TiskSestavaID"]);
                }
                myReader.Close();
            }
            myConnection.Close();

            return intTiskSestavaID;
        }

        /// <summary>
        /// Sends a report ID to the print method of the form instance in ClassGlobalniPromenne that
        /// produces that report. That instance must be assigned, or the call throws
        /// NullReferenceException. ID 0 only shows a warning, and IDs outside 0 to 8 match no case
        /// and only reset the cursor. Preview flag, bulk flag and footer text pass through
        /// unchanged, except that report 3 receives no bulk flag.
        /// </summary>
        public static void TiskTiskoveSetsavy(int intTiskovaSestavaID, bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            switch (intTiskovaSestavaID)
            {
                case 0:
                    MessageBox.Show("Není vybrána žádná tisková sestava.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 1:
                    // Reports 1, 2 and 6 check the right via PravoUzivatele(2, true) only for bulk
                    // printing. A failed check returns without printing.
                    if (bolHromadnyTisk) { if (!ClassSpolecneMetody.PravoUzivatele(2, true)) { return; } }
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn.TiskSestavaID_01(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
                case 2:
                    if (bolHromadnyTisk) { if (!ClassSpolecneMetody.PravoUzivatele(2, true)) { return; } }
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn.TiskSestavaID_02(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
                case 3:
                    // Reports 3 and 8 check the same right on every print, bulk or not.
                    if (!ClassSpolecneMetody.PravoUzivatele(2, true)) { return; }
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn.TiskSestavaID_03(bolNahledTisku, strDatumCasTisku);
                    break;
                case 4:
                    // Reports 4, 5 and 7 are passed to their forms with no rights check in this
                    // method.
                    ClassGlobalniPromenne.pubfrmDochazkaDenni.TiskSestavaID_04(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
                case 5:
                    ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.TiskSestavaID_05(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
                case 6:
                    if (bolHromadnyTisk) { if (!ClassSpolecneMetody.PravoUzivatele(2, true)) { return; } }
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn.TiskSestavaID_06(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
                case 7:
                    ClassGlobalniPromenne.pubfrmAbsence.TiskSestavaID_07(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
                case 8:
                    if (!ClassSpolecneMetody.PravoUzivatele(2, true)) { return; }
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn.TiskSestavaID_08(bolNahledTisku, bolHromadnyTisk, strDatumCasTisku);
                    break;
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Builds the footer text from the user setting ZapatiSestavyDatumCas. A value of 0 gives
        /// the print date, 1 gives the date and time, and 2 or any other number gives an empty
        /// string. The custom pattern d. M. yyyy prints day and month without leading zeros, and
        /// HH:mm prints a 24-hour time. A null setting converts to 0 and so yields the date-only
        /// footer.
        /// </summary>
        public static string VychoziDatumCasTiskuVZapati()
        {
            string strDatumCasTiskuVZapati = string.Empty;
            switch (System.Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("ZapatiSestavyDatumCas", "int")))
            {
                case 0:
                    strDatumCasTiskuVZapati = "Datum tisku: " + string.Format("{0:d. M. yyyy}", DateTime.Today);
                    break;
                case 1:
                    // The date comes from Today and the time from Now; each is formatted
                    // separately and the two are joined by one space.
                    strDatumCasTiskuVZapati = "Datum a čas tisku: " + string.Format("{0:d. M. yyyy}", DateTime.Today) + " " + string.Format("{0:HH:mm}", DateTime.Now);
                    break;
                case 2:
                    strDatumCasTiskuVZapati = string.Empty;
                    break;
            }
            return strDatumCasTiskuVZapati;
        }


   

        /// <summary>
        /// Fills tblTiskDochazkaPrehled with one employee's arrivals and departures for every day
        /// from datDatumOd to datDatumDo. For each day it gets the list of duplicated times, runs
        /// the SQL from ClassPrichodyOdchody.SQL_PrichodyOdchody, and writes each row that passes
        /// the priority filter. When bolZobrazVseBezOhleduPriority is set, every row is written.
        /// bolZobrazIIgnorovaneZaznamy only chooses the SQL text. Rows are added to whatever the
        /// table already holds for the user.
        /// </summary>
        public static void TiskPrehleduPrichoduOdchodu(int intZamestnanecID, DateTime datDatumOd, DateTime datDatumDo, bool bolZobrazVseBezOhleduPriority, bool bolZobrazIIgnorovaneZaznamy)
        {
            System.DateTime? datCasSorted = null;
            // Czech culture is used when converting DatumCas. It only matters if the value arrives
            // as a string; a DateTime value passes through unchanged.
            System.Globalization.CultureInfo cinfo = new System.Globalization.CultureInfo("cs-CZ");

            string strTypPrichoduOdchodu = string.Empty;
            string strPoznamka = string.Empty;

            int intUdalostID = 0;
            int intEmailID = 0;
            int intZdrojID = 0;


            bool bolIgnorovat = false;

            bool bolVlozitAutoPrestavky = false;
            // MaxValue means no day qualifies for automatic breaks unless
            // NastavDatumAutomatickehoVkladaniPrestavekOd sets an earlier start.
            System.DateTime datCasOdKdySeVkladajiAuotPrestavky = System.DateTime.MaxValue;
            bool bolRadekJeSVeclenouRadou_ZobrazeniVsech = false;

            string strZamestanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

            
            // The global switch is read once per call, not once per day.
            bolVlozitAutoPrestavky = System.Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("VkladatAutomatickyPrestavky", "bol"));
            if (bolVlozitAutoPrestavky)
            {
                ClassAutomatickePrestavky.NastavDatumAutomatickehoVkladaniPrestavekOd(ref datCasOdKdySeVkladajiAuotPrestavky);
            }
            // The SQL text is built once and reused for every day; only @Datum and @ZamestnanecID
            // change.
            string strSQL = ClassPrichodyOdchody.SQL_PrichodyOdchody(bolZobrazIIgnorovaneZaznamy);


            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            // Both ends are inclusive and time parts are kept. With datDatumOd at 08:00 on day 1
            // and datDatumDo at 00:00 on day 3, only days 1 and 2 are visited, because day 3 at
            // 08:00 is later than the end. A start after the end visits no day.
            for (DateTime dtmDen = datDatumOd; dtmDen <= datDatumDo; dtmDen = dtmDen.AddDays(1))
            {
                // Duplicate times are fetched per day, so the filter below compares each row only
                // with that day's list.
                List<System.DateTime> lstDuplicitniDatumCasy = ClassVypocetDochazky.SeznamDuplicitnichCasu(dtmDen, intZamestnanecID);

                // A new command is created per day on the one open connection. Each day's reader
                // is closed before the next command runs, which a single SqlConnection requires
                // when multiple active result sets are not enabled.
                using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
                {

                    myCommand.Parameters.Add(new SqlParameter("@Datum", dtmDen));
                    myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                    
                    foreach (IDataParameter Parameter in myCommand.Parameters)
                    {
                        if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                    }

                    SqlDataReader myReader = myCommand.ExecuteReader();
                    

                    while (myReader.Read())
                    {
                        // Values are reset per row so that a NULL column does not carry the
                        // previous row's value forward.
                        datCasSorted = null;
                        strTypPrichoduOdchodu = string.Empty;
                        strPoznamka = string.Empty;
                        intUdalostID = 0;
                        intEmailID = 0;
                        intZdrojID = 0;
                        bolIgnorovat = false;
                        bolRadekJeSVeclenouRadou_ZobrazeniVsech = false;

                        // Rows need a DatumCas. If it is NULL, datCasSorted stays null and the
                        // .Value calls below throw InvalidOperationException.
                        if (myReader["DatumCas"] != System.DBNull.Value) { datCasSorted = System.Convert.ToDateTime(myReader["DatumCas"], cinfo); }
                        strTypPrichoduOdchodu = System.Convert.ToString(myReader["TypPrichoduOdchodu"]);
                        strPoznamka = System.Convert.ToString(myReader["Poznamka"]);

                        if (myReader["UdalostID"] != System.DBNull.Value) { intUdalostID = System.Convert.ToInt32(myReader["UdalostID"]); }
                        if (myReader["EmailID"] != System.DBNull.Value) { intEmailID = System.Convert.ToInt32(myReader["EmailID"]); }
                        if (myReader["ZdrojID"] != System.DBNull.Value) { intZdrojID = System.Convert.ToInt32(myReader["ZdrojID"]); }

                        bolIgnorovat = System.Convert.ToBoolean(myReader["Ignorovat"]);



                        // POKUD JE V SEZNAMU DUPLIKÁTNICH ČASŮ
                        if (ClassVypocetDochazky.JeDatumCasVSeznamu(datCasSorted.Value, lstDuplicitniDatumCasy))
                        {
                            // For a duplicated time, the row stays if the priority is unambiguous
                            // and its UdalostID is the priority event. If no unambiguous priority
                            // exists, all duplicates stay. Example: two rows at the same time with
                            // events 5 and 9 and priority event 9 keep only the row with 9. Times
                            // not in the list are always kept.
                            ClassVypocetDochazky.PrioritaDuplicitnihoCasu prioritaDuplicitnihoDatumuCasu  = new ClassVypocetDochazky.PrioritaDuplicitnihoCasu(datCasSorted.Value, intZamestnanecID);
                            if (prioritaDuplicitnihoDatumuCasu.PrioritaUrcenaJednoznacne)
                            {
                                if (intUdalostID == prioritaDuplicitnihoDatumuCasu.intPrioritniUdalostID) { bolRadekJeSVeclenouRadou_ZobrazeniVsech = true; }
                            }
                            else
                            {
                                bolRadekJeSVeclenouRadou_ZobrazeniVsech = true;
                            }
                        }
                        else
                        {
                            bolRadekJeSVeclenouRadou_ZobrazeniVsech = true;
                        }



                        // bolZobrazVseBezOhleduPriority overrides the priority result, so every
                        // row of the day is written.
                        if (bolRadekJeSVeclenouRadou_ZobrazeniVsech || bolZobrazVseBezOhleduPriority)
                        {
                            // The automatic-break step runs once for each written row of a
                            // qualifying day, not once per day. A day with four written rows
                            // recalculates attendance and calls VlozeniAutomatickychPrestavek four
                            // times. The day is marked only when that call returns true.
                            if (bolVlozitAutoPrestavky)
                            {
                                if (dtmDen >= datCasOdKdySeVkladajiAuotPrestavky)
                                {
                                    ClassVypocetDochazky.VypoctenaDochazkaNEW dochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(dtmDen, intZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);
                                    if (ClassAutomatickePrestavky.VlozeniAutomatickychPrestavek(dtmDen, intZamestnanecID, dochazka))
                                    {
                                        ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(dtmDen, intZamestnanecID);
                                    }
                                }
                            }

                            // Absence is written as an empty string. The row stores the employee's
                            // display name, the day, the full time and the type text.
                            InsertZaznamDotblTiskDochazkaPrehled(strZamestanec, dtmDen, datCasSorted.Value, strTypPrichoduOdchodu, string.Empty, strPoznamka);
                        }
                    }
                    myReader.Close();
                }
            }
            myConnection.Close();
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaPrehled and leaves other users'
        /// rows in place. The ID is an int, so the concatenated text holds only digits and possibly
        /// a minus sign.
        /// </summary>
        public static void Vymaz_tblTiskDochazkaPrehled()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaPrehled WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaVsechZamestnancu, in the same way
        /// as the other Vymaz methods.
        /// </summary>
        public static void Vymaz_tblTiskDochazkaVsechZamestnancu()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaVsechZamestnancu WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaSouhrn, which
        /// InsertZaznamDo_tblTiskDochazkaSouhrn fills.
        /// </summary>
        public static void VymaztblTiskDochazkaSouhrn()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaSouhrn WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaSouhrnRozpisPD, which
        /// InsertZaznamDo_tblTiskDochazkaSouhrnRozpisPD fills.
        /// </summary>
        public static void VymaztblTiskDochazkaSouhrnRozpisPD()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaSouhrnRozpisPD WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaSouhrnRozpisSoNeSv, which
        /// InsertZaznamDo_tblTiskDochazkaSouhrnRozpisSoNeSv fills.
        /// </summary>
        public static void VymazTiskDochazkaSouhrnRozpisSoNeSv()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaSouhrnRozpisSoNeSv WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaSouhrnSoucty, which
        /// InsertZaznamDo_tblTiskDochazkaSouhrnSoucty fills.
        /// </summary>
        public static void VymaztblTiskDochazkaSouhrnSoucty()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaSouhrnSoucty WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDochazkaSouhrnAbsence, which
        /// InsertZaznamDo_tblTiskDochazkaSouhrnAbsence fills.
        /// </summary>
        public static void VymaztblTiskDochazkaSouhrnAbsence()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDochazkaSouhrnAbsence WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskDenniPrehledVsechZamestnancu; the filter
        /// is the same UzivatelID column.
        /// </summary>
        public static void Vymaz_tblTiskDenniPrehledVsechZamestnancu()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskDenniPrehledVsechZamestnancu WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Writes one tblTiskAbsence row for each absence of the employee with Neschvaleno = 0 that
        /// lies wholly inside the range. An absence starting before datDatumTiskuOd or ending after
        /// datDatumTiskuDo is skipped, even if it overlaps the range. Each row gets first-day and
        /// last-day texts plus day and hour totals from ClassAbsence.AbsencePocetDnuHodin.
        /// </summary>
        public static void TiskAbsence(int intZamestnanecID, DateTime datDatumTiskuOd, DateTime datDatumTiskuDo)
        {
            int intDruhAbsence = 0;
            DateTime datDatumOd = DateTime.MinValue;
            DateTime datDatumDo = DateTime.MinValue;
            System.Globalization.CultureInfo cinfo = new System.Globalization.CultureInfo("cs-CZ");

            bool bolPrvniDenPolovinaDne = false;
            bool bolPoslediDenPolovinaDne = false;
            bool bolVcetneDnuVolna = false;
            double dblPrvniDenAbsenceHod = 0;
            double dblPoslediDenAbsenceHod = 0;

            string strAbsencePrvniDen = string.Empty;
            string strAbsencePosledniDen = string.Empty;
            string strAbsenceDnu = string.Empty;
            string strAbsenceHodin = string.Empty;
            string strPoznamka = string.Empty;

            string strZamestanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);


// Rows are sorted by DatumOd, so the inserted rows follow the start dates.
string strSQL = @"SELECT tblAbsence.DruhAbsenceID, tblAbsence.DatumOd, tblAbsence.DatumDo, tblAbsence.PrvniDenPolovinaDne, tblAbsence.PosledniDenPolovinaDne, tblAbsence.PrvniDenAbsenceHod, tblAbsence.PosledniDenAbsenceHod, tblAbsence.VcetneDnuVolna, tblAbsence.Poznamka 
                              FROM tblAbsence 
                              WHERE 
                              (
                                tblAbsence.Neschvaleno = 0 AND tblAbsence.ZamestnanecID = @ZamestnanecID AND tblAbsence.DatumOd >= @DatumVyberuOd AND tblAbsence.DatumDo <= @DatumVyberuDo 
                              )
                              ORDER BY tblAbsence.DatumOd";
            
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();

            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {

                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@DatumVyberuOd", datDatumTiskuOd));
                myCommand.Parameters.Add(new SqlParameter("@DatumVyberuDo", datDatumTiskuDo));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                SqlDataReader myReader = myCommand.ExecuteReader();
                

                while (myReader.Read())
                {
                    // Values are cleared per row so that NULL columns fall back to defaults
                    // instead of the previous absence's values. A NULL DatumOd or DatumDo becomes
                    // DateTime.MinValue.
                    intDruhAbsence = 0;
                    datDatumOd = DateTime.MinValue;
                    datDatumDo = DateTime.MinValue;
                    bolPrvniDenPolovinaDne = false;
                    bolPoslediDenPolovinaDne = false;
                    bolVcetneDnuVolna = false;
                    dblPrvniDenAbsenceHod = 0;
                    dblPoslediDenAbsenceHod = 0;
                    strAbsencePrvniDen = string.Empty;
                    strAbsencePosledniDen = string.Empty;
                    strAbsenceDnu = string.Empty;
                    strAbsenceHodin = string.Empty;
                    strPoznamka = string.Empty;

                    if (myReader["DruhAbsenceID"] != System.DBNull.Value) { intDruhAbsence = System.Convert.ToInt32(myReader["DruhAbsenceID"]); }
                    if (myReader["DatumOd"] != System.DBNull.Value) { datDatumOd = System.Convert.ToDateTime(myReader["DatumOd"], cinfo); }
                    if (myReader["DatumDo"] != System.DBNull.Value) { datDatumDo = System.Convert.ToDateTime(myReader["DatumDo"], cinfo); }

                    if (myReader["PrvniDenPolovinaDne"] != System.DBNull.Value) { bolPrvniDenPolovinaDne = System.Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]); }
                    if (myReader["PosledniDenPolovinaDne"] != System.DBNull.Value) { bolPoslediDenPolovinaDne = System.Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]); }
                    if (myReader["VcetneDnuVolna"] != System.DBNull.Value) { bolVcetneDnuVolna = System.Convert.ToBoolean(myReader["VcetneDnuVolna"]); }
                    if (myReader["PrvniDenAbsenceHod"] != System.DBNull.Value) { dblPrvniDenAbsenceHod = System.Convert.ToDouble(myReader["PrvniDenAbsenceHod"]); }
                    if (myReader["PosledniDenAbsenceHod"] != System.DBNull.Value) { dblPoslediDenAbsenceHod = System.Convert.ToDouble(myReader["PosledniDenAbsenceHod"]); }

                    if (myReader["Poznamka"] != System.DBNull.Value ) { strPoznamka = System.Convert.ToString(myReader["Poznamka"]); }


                    // An hour value overrides the half-day text for the same day, so a half-day
                    // flag with 3.5 hours gives 3.5 h. in the current culture's decimal mark. The
                    // #0.### pattern drops trailing zeros and rounds to three places: 2 gives 2 h.
                    // and 1.23456 gives 1.235 h. Zero or negative hours leave the half-day text or
                    // an empty string.
                    if (bolPrvniDenPolovinaDne) { strAbsencePrvniDen = "1/2 dne"; }
                    if (bolPoslediDenPolovinaDne) { strAbsencePosledniDen = "1/2 dne"; }
                    if (dblPrvniDenAbsenceHod > 0) { strAbsencePrvniDen = string.Format("{0:#0.###}", dblPrvniDenAbsenceHod) + " h."; }
                    if (dblPoslediDenAbsenceHod > 0) { strAbsencePosledniDen = string.Format("{0:#0.###}", dblPoslediDenAbsenceHod) + " h."; }


                    // The totals are computed from the same flags and first-day and last-day hours
                    // that produced the texts above.
                    ClassAbsence.AbsencePocetDnuHodin absencePocetDnuHodin = new ClassAbsence.AbsencePocetDnuHodin(intZamestnanecID, datDatumOd, datDatumDo, bolPrvniDenPolovinaDne, bolPoslediDenPolovinaDne, bolVcetneDnuVolna, dblPrvniDenAbsenceHod, dblPoslediDenAbsenceHod);

                    // When calendar days equal working days, only the working days are shown, e.g.
                    // 3 d. Otherwise both are shown: 7 calendar days containing 5 working days
                    // give 7 k.d./5 d. The values are doubles, so half days print as 2.5 in the
                    // current culture's format.
                    if (absencePocetDnuHodin.dblAbsenceCelkemDnu == absencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu) { strAbsenceDnu = absencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu.ToString() + " d."; } else { strAbsenceDnu = absencePocetDnuHodin.dblAbsenceCelkemDnu.ToString() + " k.d./" + absencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu.ToString() + " d."; }

                    // Zero hours print as N/A; any other value prints with two decimals, so 7.5
                    // gives 7.50.
                    if (absencePocetDnuHodin.dblAbsenceCelkemHodin == 0) { strAbsenceHodin = "N/A"; } else { strAbsenceHodin = string.Format("{0:#0.00}", absencePocetDnuHodin.dblAbsenceCelkemHodin); }

                    InsertZaznamDotblTiskAbsence(strZamestanec, intDruhAbsence, datDatumOd, datDatumDo, strAbsencePrvniDen, strAbsencePosledniDen, strAbsenceDnu, strAbsenceHodin, strPoznamka);

                }
                myReader.Close();
            }
            myConnection.Close();
        }

        /// <summary>
        /// Deletes the logged-in user's rows from tblTiskAbsence before or after TiskAbsence fills
        /// it; rows of other users stay.
        /// </summary>
        public static void VymaztblTiskAbsence()
        {
            String strSQL;
            strSQL = "DELETE FROM tblTiskAbsence WHERE UzivatelID = " + ClassGlobalniPromenne.intPrihlasenyUzivatelID.ToString();
            ClassSpolecneMetody.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Inserts one overview row tagged with the logged-in user ID. The placeholder list is
        /// built with a trailing comma and space, which are cut off before the list is wrapped in
        /// VALUES.
        /// </summary>
        private static void InsertZaznamDotblTiskDochazkaPrehled(string strZamestnanec, System.DateTime datAktualniDatum, System.DateTime datCas, string strUdalost, string strAbsence, string strPoznamka)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskDochazkaPrehled (UzivatelID, Zamestnanec, Datum, Cas, Udalost, Absence, Poznamka) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@Zamestnanec, ";
            strSQLValues += "@Datum, ";
            strSQLValues += "@Cas, ";
            strSQLValues += "@Udalost, ";
            strSQLValues += "@Absence, ";
            strSQLValues += "@Poznamka, ";

        
            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            // For example, the last item @Poznamka followed by a comma ends as @Poznamka and a
            // space inside the parentheses. Placeholders must keep the column list's order, while
            // the parameters below bind by name, so their Add order does not matter.
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;

            
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                // UzivatelID comes from the global logged-in user, which is how
                // Vymaz_tblTiskDochazkaPrehled finds these rows again.
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@Zamestnanec", strZamestnanec));
                myCommand.Parameters.Add(new SqlParameter("@Datum", datAktualniDatum));
                myCommand.Parameters.Add(new SqlParameter("@Cas", datCas));
                myCommand.Parameters.Add(new SqlParameter("@Udalost", strUdalost));
                // TiskPrehleduPrichoduOdchodu passes an empty string here, not null, so the column
                // receives empty text rather than NULL.
                myCommand.Parameters.Add(new SqlParameter("@Absence", strAbsence));
                myCommand.Parameters.Add(new SqlParameter("@Poznamka", strPoznamka));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }

        private static void InsertZaznamDotblTiskAbsence(string strZamestnanec, int intDruhAbsence, System.DateTime datDatumOd, System.DateTime datDatumDo, string strAbsencePrvniDen, string strAbsencePosledniDen, string strAbsenceDnu, string strAbsenceHodin, string strPoznamka)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskAbsence (UzivatelID, DruhAbsenceID, Zamestnanec, DatumOd, DatumDo, AbsencePrvniDen, AbsencePosledniDen, Dny, Hodiny, Poznamka) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@DruhAbsenceID, ";
            strSQLValues += "@Zamestnanec, ";
            strSQLValues += "@DatumOd, ";
            strSQLValues += "@DatumDo, ";
            strSQLValues += "@AbsencePrvniDen, ";
            strSQLValues += "@AbsencePosledniDen, ";
            strSQLValues += "@AbsenceDnu, ";
            strSQLValues += "@AbsenceHodin, ";
            strSQLValues += "@Poznamka, ";

            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;

            
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@DruhAbsenceID", intDruhAbsence));
                myCommand.Parameters.Add(new SqlParameter("@Zamestnanec", strZamestnanec));
                myCommand.Parameters.Add(new SqlParameter("@DatumOd", datDatumOd));
                myCommand.Parameters.Add(new SqlParameter("@DatumDo", datDatumDo));
                myCommand.Parameters.Add(new SqlParameter("@AbsencePrvniDen", strAbsencePrvniDen));
                myCommand.Parameters.Add(new SqlParameter("@AbsencePosledniDen", strAbsencePosledniDen));
                myCommand.Parameters.Add(new SqlParameter("@AbsenceDnu", strAbsenceDnu));
                myCommand.Parameters.Add(new SqlParameter("@AbsenceHodin", strAbsenceHodin));
                myCommand.Parameters.Add(new SqlParameter("@Poznamka", strPoznamka));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }

        /// <summary>
        /// Inserts one per-day summary row for an employee. Work times and totals arrive as
        /// preformatted strings, while the first arrival and last departure are nullable DateTimes.
        /// </summary>
        public static void InsertZaznamDo_tblTiskDochazkaSouhrn(int intZamestnanecID, System.DateTime datAktualniDatum, string strDenTydne, string strAbsence, string strPracovniDobaOd, string strPracovniDobaDo,
            System.DateTime? datPrvniPrichodDne, System.DateTime? datPosledniOdchodDne, string strDenniPlanPracovniDoby, string strOdpracovano, string strRozdil, string strPrestavky, string strPoznamka)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskDochazkaSouhrn (UzivatelID, ZamestnanecID, Datum, Den, Absence, PracovniDobaOd, PracovniDobaDo, PrvniPrichodDne, PosledniOdchodDne, DenniUvazek, Odpracovano, Rozdil, Prestavky, Poznamka) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@ZamestnanecID, ";
            strSQLValues += "@Datum, ";
            strSQLValues += "@Den, ";
            strSQLValues += "@Absence, ";
            strSQLValues += "@PracovniDobaOd, ";
            strSQLValues += "@PracovniDobaDo, ";
            strSQLValues += "@PrvniPrichodDne, ";
            strSQLValues += "@PosledniOdchodDne, ";
            strSQLValues += "@DenniUvazek, ";
            strSQLValues += "@Odpracovano, ";
            strSQLValues += "@Rozdil, ";
            strSQLValues += "@Prestavky, ";
            strSQLValues += "@Poznamka, ";

           
            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;

            
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@Datum", datAktualniDatum));
                myCommand.Parameters.Add(new SqlParameter("@Den", strDenTydne));
                myCommand.Parameters.Add(new SqlParameter("@Absence", strAbsence));
                myCommand.Parameters.Add(new SqlParameter("@PracovniDobaOd", strPracovniDobaOd));
                myCommand.Parameters.Add(new SqlParameter("@PracovniDobaDo", strPracovniDobaDo));
                // When the caller passes null, the DateTime? boxes to a null Value, which the loop
                // below turns into DBNull so the column gets NULL.
                myCommand.Parameters.Add(new SqlParameter("@PrvniPrichodDne", datPrvniPrichodDne));
                myCommand.Parameters.Add(new SqlParameter("@PosledniOdchodDne", datPosledniOdchodDne));
                myCommand.Parameters.Add(new SqlParameter("@DenniUvazek", strDenniPlanPracovniDoby));
                myCommand.Parameters.Add(new SqlParameter("@Odpracovano", strOdpracovano));
                myCommand.Parameters.Add(new SqlParameter("@Rozdil", strRozdil));
                myCommand.Parameters.Add(new SqlParameter("@Prestavky", strPrestavky));
                myCommand.Parameters.Add(new SqlParameter("@Poznamka", strPoznamka));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }

        /// <summary>
        /// Inserts one totals row per employee. CelkemPrestavky and CelkemRozdil appear in a
        /// different order from the method's parameters. The placeholders follow the column list
        /// and parameters bind by name, so each value reaches its own column.
        /// </summary>
        public static void InsertZaznamDo_tblTiskDochazkaSouhrnSoucty(int intZamestnanecID, string strZamestnanecJmeno, string strZamestnanecOsobniCislo,
            string strCelkemPlanHodin, string strCelkemOdpracovano, string strCelkemRozdil, string strCelkemPrestavky)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskDochazkaSouhrnSoucty (UzivatelID, ZamestnanecID, ZamestnanecJmeno, ZamestnanecOsobniCislo, CelkemPlanHodin, CelkemOdpracovano, CelkemPrestavky, CelkemRozdil) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@ZamestnanecID, ";
            strSQLValues += "@ZamestnanecJmeno, ";
            strSQLValues += "@ZamestnanecOsobniCislo, ";
            strSQLValues += "@CelkemPlanHodin, ";
            strSQLValues += "@CelkemOdpracovano, ";
            strSQLValues += "@CelkemPrestavky, ";
            strSQLValues += "@CelkemRozdil, ";

           
            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;


            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecJmeno", strZamestnanecJmeno));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecOsobniCislo", strZamestnanecOsobniCislo));
                myCommand.Parameters.Add(new SqlParameter("@CelkemPlanHodin", strCelkemPlanHodin));
                myCommand.Parameters.Add(new SqlParameter("@CelkemOdpracovano", strCelkemOdpracovano));
                myCommand.Parameters.Add(new SqlParameter("@CelkemPrestavky", strCelkemPrestavky));
                myCommand.Parameters.Add(new SqlParameter("@CelkemRozdil", strCelkemRozdil));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }

        public static void InsertZaznamDo_tblTiskDochazkaSouhrnAbsence(int intZamestnanecID, int intAbsenceID, double dblAbsenceDny, string strAbsenceHod)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskDochazkaSouhrnAbsence (UzivatelID, ZamestnanecID, DruhAbsenceID, AbsenceDny, AbsenceHod) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@ZamestnanecID, ";
            strSQLValues += "@AbsenceID, ";
            strSQLValues += "@AbsenceDny, ";
            strSQLValues += "@AbsenceHod, ";


            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;


            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@AbsenceID", intAbsenceID));
                myCommand.Parameters.Add(new SqlParameter("@AbsenceDny", dblAbsenceDny));
                myCommand.Parameters.Add(new SqlParameter("@AbsenceHod", strAbsenceHod));
               
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }

        /// <summary>
        /// Inserts one total per arrival or departure type, storing both the type ID and its text
        /// together with the summed time as text.
        /// </summary>
        public static void InsertZaznamDo_tblTiskDochazkaSouhrnRozpisPD(int intZamestnanecID, int intTypPrichoduOdchoduID, string strTypPrichoduOdchodu, string strSouhrnnyCas)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskDochazkaSouhrnRozpisPD (UzivatelID, ZamestnanecID, TypPrichoduOdchoduID, TypPrichoduOdchodu, SouhrnnyCas) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@ZamestnanecID, ";
            strSQLValues += "@TypPrichoduOdchoduID, ";
            strSQLValues += "@TypPrichoduOdchodu, ";
            strSQLValues += "@SouhrnnyCas, ";


            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;


            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));
                myCommand.Parameters.Add(new SqlParameter("@TypPrichoduOdchodu", strTypPrichoduOdchodu));
                myCommand.Parameters.Add(new SqlParameter("@SouhrnnyCas", strSouhrnnyCas));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }

        /// <summary>
        /// Inserts one SoNeSv row for an employee, with its label, day count and time, all as text,
        /// tagged with the logged-in user ID.
        /// </summary>
        public static void InsertZaznamDo_tblTiskDochazkaSouhrnRozpisSoNeSv(int intZamestnanecID, string strSoNeSv, string strSoNeSvDny, string strSoNeSvCas)
        {
            String strSQL = string.Empty;
            String strSQLItems = string.Empty;
            String strSQLValues = string.Empty;

            strSQL = "INSERT INTO tblTiskDochazkaSouhrnRozpisSoNeSv (UzivatelID, ZamestnanecID, SoNeSv, SoNeSvDny, SoNeSvCas) ";

            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@ZamestnanecID, ";
            strSQLValues += "@SoNeSv, ";
            strSQLValues += "@SoNeSvDny, ";
            strSQLValues += "@SoNeSvCas, ";


            // Odstranit poslední znak ", " z Values
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";

            // vložit záznam do tabulky
            strSQL = strSQL + strSQLValues;


            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            myConnection.Open();
            using (SqlCommand myCommand = new SqlCommand(strSQL, myConnection))
            {
                myCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                myCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                myCommand.Parameters.Add(new SqlParameter("@SoNeSv", strSoNeSv));
                myCommand.Parameters.Add(new SqlParameter("@SoNeSvDny", strSoNeSvDny));
                myCommand.Parameters.Add(new SqlParameter("@SoNeSvCas", strSoNeSvCas));
                
                foreach (IDataParameter Parameter in myCommand.Parameters)
                {
                    if (Parameter.Value == null) { Parameter.Value = DBNull.Value; }
                }

                myCommand.ExecuteNonQuery();
            }
            myConnection.Close();
        }
    }
}
