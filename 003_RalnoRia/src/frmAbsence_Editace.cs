/*
 * The caller sets bolInsert, intAbsenceID, intZamestnanecID and, if needed, datVychoziDatumAbsence
 * and bolVlozeniNeschvaleneAbsence before showing the form, and reads bolDataUlozena, intAbsenceID
 * and the approval flags after it closes. The constructor loads the absence kinds into the combo
 * box. Load fills the controls from ClassAbsence.Absence or from the default date, then computes
 * the totals through ClassAbsence.AbsencePocetDnuHodin, and only then clears bolFormIsLoading so
 * the change handlers start recording edits. Each date, half-day or hour edit recomputes the
 * totals, and a change of kind or dates reruns NastavLogikuOvladacichPrvku, which enables half
 * days or hours by the kind's TypDilciAbsence. OK runs CheckData, which parses the text fields
 * again and queries tblAbsence for overlapping records, then inserts or updates one row, each
 * method opening its own SqlConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// Dates are edited as dd.MM.yyyy text in boxes laid over DateTimePickers at the same position.
    /// The text is what gets checked and saved, while the pickers are kept in step so their
    /// calendar opens on the same date.
    /// </summary>
    public class frmAbsence_Editace : Form
    {
        /// <summary>
        /// Set once the end-date picker has been closed; from then on, picking a start date no
        /// longer copies it into the end date. Typing into the end text box does not set it.
        /// </summary>
        private bool bolAbsenceDoZmenena = false;
        /// <summary>
        /// Set by the change handlers once loading is over; for an edit, OK writes to the database
        /// only when it is true, while an insert always writes.
        /// </summary>
        private bool bolDataZmenena;

        /// <summary>
        /// True from construction until the end of Load, so filling controls from the record isn't
        /// counted as a user change and NastavLogikuOvladacichPrvku doesn't run early.
        /// </summary>
        private bool bolFormIsLoading = true;

        /// <summary>
        /// Set only after OK passed CheckData, also for an edit with nothing changed where no write
        /// happens; this class never resets it.
        /// </summary>
        public bool bolDataUlozena;
        /// <summary>
        /// Set by the caller before showing; when true, Load checks and locks the unapproved box
        /// and sets intZmenaNeschvaleneAbsence to 1.
        /// </summary>
        public bool bolVlozeniNeschvaleneAbsence = false;
        /// <summary>
        /// Becomes true whenever the user toggles the unapproved box after loading, and Storno sets
        /// it back to false.
        /// </summary>
        public bool bolZmenaSchvaleneAbsence = false;
        /// <summary>
        /// Chooses INSERT or UPDATE and which overlap query is used. It has to agree with
        /// intAbsenceID, because DoplnData decides by whether the ID has a value, while the edit
        /// variant of the overlap query reads intAbsenceID.Value.
        /// </summary>
        public bool bolInsert { get; set; }

        // při editaci je nastaveno ID absence, při vkládání nové absence je null
        public int? intAbsenceID { get; set; }

        // je nastavena
        public int intZamestnanecID { get; set; }

        // příznak, zda změnit v DB na schválenou (1) nebo neschválenou (0) nebo nezměněnou (-1) absenci
        public int intZmenaNeschvaleneAbsence { get; set; }

        // někdy může být nastaven výchozí datum vkládané absence, 
        public DateTime? datVychoziDatumAbsence { get; set; }


        /// <summary>
        /// The kind list is filled here, before the caller assigns any property, so it is ready
        /// when DoplnData selects a kind by its name.
        /// </summary>
        public frmAbsence_Editace()
        {
            InitializeComponent();
            NaplnCmbDruhAbsence();
        }

        /// <summary>
        /// Order matters: controls are filled and totals computed while bolFormIsLoading still
        /// hides the changes, then the flag is cleared, then the control logic runs. Since the flag
        /// is already cleared by then, any text it empties or box it unchecks goes through the
        /// normal change handlers.
        /// </summary>
        private void frmAbsence_Editace_Load(object sender, EventArgs e)
        {
            if (bolInsert) Text = "Vložení absence";

            // Runs before DoplnData, so for an existing record DoplnData then replaces the checked
            // state with the stored value, while the box stays disabled.
            if (bolVlozeniNeschvaleneAbsence)
            {
                chkNeschvalenaAbsence_ED.Checked = true;
                lblNeschvalenaAbsence.Visible = true;
                chkNeschvalenaAbsence_ED.Enabled = false;
                intZmenaNeschvaleneAbsence = 1;
            }

            DoplnData();
            VypocitejDelkuAbsence();

            bolFormIsLoading = false;

            // The call inside DoplnData returned at once because loading was still flagged, so
            // this is the call that sets the enabled and visible states; the half-day boxes stay
            // hidden from the designer until it runs.
            NastavLogikuOvladacichPrvku();
        }


        private void frmAbsence_Editace_Shown(object sender, EventArgs e)
        {
        }


        // naplnit rozbalovací seznam druhů absence
        private void NaplnCmbDruhAbsence()
        {
            // načíst druhy absence z tabulky tblAbsenceDruhy a naplnit combobox
            int intDruhAbsenceID;
            int intTypDilciAbsence;
            string strDruhAbsence = string.Empty;
            // Poradi sets the display order. Each row becomes a ClassLstOverride.lstDruhAbsence
            // carrying the ID and TypDilciAbsence, which later code reads back by casting
            // SelectedItem.
            string strSQL = "SELECT DruhAbsenceID, DruhAbsence, TypDilciAbsence FROM tblAbsenceDruhy ORDER BY Poradi";
            var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            var cmd = new SqlCommand(strSQL, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    intDruhAbsenceID = 0;
                    intTypDilciAbsence = 0;
                    strDruhAbsence = string.Empty;
                    // NULL columns fall back to 0 or an empty string. A kind with NULL
                    // TypDilciAbsence therefore behaves as type 0 and lands in the default branch
                    // of NastavLogikuOvladacichPrvku, with half days and hours both disabled.
                    if (dr["DruhAbsenceID"] != DBNull.Value) intDruhAbsenceID = Convert.ToInt32(dr["DruhAbsenceID"]);
                    if (dr["DruhAbsence"] != DBNull.Value) strDruhAbsence = Convert.ToString(dr["DruhAbsence"]);
                    if (dr["TypDilciAbsence"] != DBNull.Value) intTypDilciAbsence = Convert.ToInt16(dr["TypDilciAbsence"]);


                    cmbDruhAbsence_ED.Items.Add(
                        new ClassLstOverride.lstDruhAbsence(intDruhAbsenceID, strDruhAbsence, intTypDilciAbsence));
                }


                dr.Close();
            }
            finally
            {
                cmd?.Dispose();
            }

            conn.Close();
        }

        /// <summary>
        /// Runs when the start picker's calendar closes. Until the end picker has been used, the
        /// end follows the start: picking day 14 as the start of a new record also makes day 14 the
        /// end. The text boxes are refreshed from the pickers because CheckData and the saves read
        /// the text, not the pickers.
        /// </summary>
        private void dtpDatumOd_ED_CloseUp(object sender, EventArgs e)
        {
            if (!bolAbsenceDoZmenena)
            {
                dtpAbsenceDo_ED.Value = dtpAbsenceOd_ED.Value;
                txtAbsenceDo_ED.Text = string.Format("{0:dd.MM.yyyy}", dtpAbsenceDo_ED.Value);
            }

            txtAbsenceOd_ED.Text = string.Format("{0:dd.MM.yyyy}", dtpAbsenceOd_ED.Value);

            NastavLogikuOvladacichPrvku();
            VypocitejDelkuAbsence();
        }

        /// <summary>
        /// Marks the end date as chosen so later start picks leave it alone, then copies it into
        /// the text box the rest of the form reads.
        /// </summary>
        private void dtpDatumDo_ED_CloseUp(object sender, EventArgs e)
        {
            bolAbsenceDoZmenena = true;
            txtAbsenceDo_ED.Text = string.Format("{0:dd.MM.yyyy}", dtpAbsenceDo_ED.Value);

            NastavLogikuOvladacichPrvku();
            VypocitejDelkuAbsence();
        }

        // doplnění dat do formuláře při editaci
        private void DoplnData()
        {
            // A null ID means a new record. Both dates start at datVychoziDatumAbsence, or at the
            // current date and time if none was given; the text boxes show only the date through
            // dd.MM.yyyy, while the pickers keep the time.
            if (!intAbsenceID.HasValue)
            {
                // vložení nové absence - nastavení vychozích hodnot v controlech
                if (!datVychoziDatumAbsence.HasValue) datVychoziDatumAbsence = DateTime.Now;
                txtAbsenceOd_ED.Text = string.Format("{0:dd.MM.yyyy}", datVychoziDatumAbsence);
                txtAbsenceDo_ED.Text = string.Format("{0:dd.MM.yyyy}", datVychoziDatumAbsence);
                dtpAbsenceOd_ED.Value = datVychoziDatumAbsence.Value;
                dtpAbsenceDo_ED.Value = datVychoziDatumAbsence.Value;
                chkVcetneDnuVolna_ED.Checked = false;
            }
            else
            {
                // v controlech naplnění existujícími daty z DB evidence docházky
                var cs = new ClassAbsence.Absence(intAbsenceID.Value);

                // Selecting by text relies on an item that displays exactly the stored kind name.
                // When the selection changes, SelectedIndexChanged calls
                // NastavLogikuOvladacichPrvku, which returns at once during loading.
                cmbDruhAbsence_ED.Text = cs.strDruhAbsence;
                txtAbsenceOd_ED.Text = string.Format("{0:dd.MM.yyyy}", cs.datDatumOd.Value.Date);
                txtAbsenceDo_ED.Text = string.Format("{0:dd.MM.yyyy}", cs.datDatumDo.Value.Date);
                // The pickers get the stored values as they are, while the text boxes above get
                // only the date part.
                dtpAbsenceOd_ED.Value = cs.datDatumOd.Value;
                dtpAbsenceDo_ED.Value = cs.datDatumDo.Value;
                chkPrvniDenPolovinaDne_ED.Checked = cs.bolPrvniDenPolovinaDne;
                chkPosledniDenPolovinaDne_ED.Checked = cs.bolPosledniDenPolovinaDne;

                if (cs.dblPrvniDenAbsenceHod.HasValue)
                    txtPrvniDenNepritomnostHod_ED.Text = string.Format("{0:N2}", cs.dblPrvniDenAbsenceHod.Value);

                if (cs.dblPosledniDenAbsenceHod.HasValue)
                    txtPosledniDenNepritomnostHod_ED.Text = string.Format("{0:N2}", cs.dblPosledniDenAbsenceHod.Value);

                chkVcetneDnuVolna_ED.Checked = cs.bolVcetneDnuVolna;
                txtPoznamka_ED.Text = cs.strPoznamka;

                // The stored flag drives both the checkbox and the info banner; changing the box
                // here doesn't raise the approval flags because loading is still flagged.
                chkNeschvalenaAbsence_ED.Checked = cs.bolNeschvaleno;
                if (cs.bolNeschvaleno)
                    lblNeschvalenaAbsence.Visible = true;
                else
                    lblNeschvalenaAbsence.Visible = false;

                // Returns immediately because bolFormIsLoading is still true; Load repeats the
                // call after clearing it.
                NastavLogikuOvladacichPrvku();
            }

            // Runs for both new and existing records, using the employee ID and the global name
            // display setting.
            txtZamestnanec.Text =
                ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
        }

        /// <summary>
        /// A failed CheckData leaves the form open with error icons on the affected controls. An
        /// edit with bolDataZmenena still false skips the update but is reported as saved all the
        /// same.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // kontrola dat a v případě nalezení chyby print do box s chybovým hlášením
            if (!CheckData()) return;
            if (bolInsert)
                ZapisDataDoDB();
            else if (bolDataZmenena) ZmenDataVDB();

            // The statements after Close still run: they raise the global refresh flag for the
            // absence summary and mark the form as saved for the caller.
            Close();

            // nastavení příznaku change
            ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData = true;
            bolDataUlozena = true;
        }

        /// <summary>
        /// Closes without writing. Whatever the checkbox did before, callers read false and 0 from
        /// the two approval fields after a cancel.
        /// </summary>
        private void btnStorno_Click(object sender, EventArgs e)
        {
            bolZmenaSchvaleneAbsence = false;
            intZmenaNeschvaleneAbsence = 0;

            Close();
        }

        // kontrola dat
        private bool CheckData()
        {
            // Every check runs even after an earlier one failed, so all problems are marked at
            // once; the method returns the negation of this flag.
            bool bolNastalaChyba = false;

            // kvůli funkci konverze data musí být proměnné defaultně nastaveny jako prázdné (unassigned)
            int intDruhAbsenceID = 0;

            // These stay null when a date field is empty or fails to parse; later checks either
            // test for null or catch the exception from .Value.
            DateTime? datDatumAbsenceOd = null;
            DateTime? datDatumAbsenceDo = null;
            double? dblAbsencePrvniDenHod = null;
            double? dblAbsencePosledniDenHod = null;
            // The Czech culture reads the dd.MM.yyyy text as day, month, year, so 03.04 is the
            // third day of April.
            CultureInfo cs_CZ = new CultureInfo("cs-CZ");

            // resetování Error provideru
            errorProvider_frmAbsence_Editace.Clear();

            // zkontrolovat, že je vytvořen druh absence
            if (string.IsNullOrEmpty(cmbDruhAbsence_ED.Text))
            {
                // An empty combo text means no kind was chosen.
                errorProvider_frmAbsence_Editace.SetError(cmbDruhAbsence_ED, "Není zadán druh absence");
                bolNastalaChyba = true;
            }
            else
            {
                errorProvider_frmAbsence_Editace.SetError(cmbDruhAbsence_ED, "");

                try
                {
                    // If no lstDruhAbsence is selected, the cast or member access throws, the
                    // exception is swallowed and the ID stays 0. That 0 is then compared against
                    // stored kinds in the overlap check.
                    intDruhAbsenceID = ((ClassLstOverride.lstDruhAbsence)cmbDruhAbsence_ED.SelectedItem).intDruhAbsenceID;
                }
                catch
                {
                    intDruhAbsenceID = 0;
                }
            }    


            // Both a parse failure and an empty field put the error on the picker, not on the text
            // box lying over it.
            if (!string.IsNullOrEmpty(txtAbsenceOd_ED.Text))
                try
                {
                    datDatumAbsenceOd = DateTime.Parse(txtAbsenceOd_ED.Text, cs_CZ);
                }
                catch
                {
                    errorProvider_frmAbsence_Editace.SetError(dtpAbsenceOd_ED,
                        "Datum počátku absence je zadáno ve špatném formátu");
                    bolNastalaChyba = true;
                }
            else
            {
                errorProvider_frmAbsence_Editace.SetError(dtpAbsenceOd_ED, "Datum počátku absence musí být zadáno");
                bolNastalaChyba = true;
            }

            if (!string.IsNullOrEmpty(txtAbsenceDo_ED.Text))
                try
                {
                    datDatumAbsenceDo = DateTime.Parse(txtAbsenceDo_ED.Text, cs_CZ);
                }
                catch
                {
                    errorProvider_frmAbsence_Editace.SetError(dtpAbsenceDo_ED, "Datum konce je zadáno ve špatném formátu");
                    bolNastalaChyba = true;
                }
            else
            {
                errorProvider_frmAbsence_Editace.SetError(dtpAbsenceDo_ED, "Datum konce absence musí být zadáno");
                bolNastalaChyba = true;
            }

            // kontrola stejného roku od-do pro absenci
            try
            {
                // Both dates must fall in one calendar year, so a range from late December into
                // January is refused. If either date is null, .Value throws and the catch skips
                // this check; the missing date has already been marked.
                if (datDatumAbsenceOd.Value.Year != datDatumAbsenceDo.Value.Year)
                {
                    errorProvider_frmAbsence_Editace.SetError(dtpAbsenceOd_ED, "Rozsah absence musí být zadán v rámci kalendářního roku");
                    errorProvider_frmAbsence_Editace.SetError(dtpAbsenceDo_ED, "Rozsah absence musí být zadán v rámci kalendářního roku");
                    bolNastalaChyba = true;
                }
            }
            catch
            {
                // datumy neexistují
            }

            // načtení hodin nepřítomnosti prvního a posledního dne absence
            if (!string.IsNullOrEmpty(txtPrvniDenNepritomnostHod_ED.Text))
                try
                {
                    // Hours are read in the current culture. Zero, empty and unparsable values all
                    // become null, so they count as no hours in the overlap check; the second
                    // field below follows the same rule.
                    dblAbsencePrvniDenHod = Convert.ToDouble(txtPrvniDenNepritomnostHod_ED.Text);
                    if (dblAbsencePrvniDenHod == 0.0) dblAbsencePrvniDenHod = null;
                }
                catch
                {
                    dblAbsencePrvniDenHod = null;
                }

            if (!string.IsNullOrEmpty(txtPosledniDenNepritomnostHod_ED.Text))
                try
                {
                    dblAbsencePosledniDenHod = Convert.ToDouble(txtPosledniDenNepritomnostHod_ED.Text);
                    if (dblAbsencePosledniDenHod == 0.0) dblAbsencePosledniDenHod = null;
                }
                catch
                {
                    dblAbsencePosledniDenHod = null;
                }

            // kontrola překrývajících se absencí 
            if (datDatumAbsenceOd != null && datDatumAbsenceDo != null)
                if (!KontrolaPrekrytiAbsenceNEW(intDruhAbsenceID, datDatumAbsenceOd.Value, datDatumAbsenceDo.Value,
                        chkPrvniDenPolovinaDne_ED.Checked, chkPosledniDenPolovinaDne_ED.Checked, dblAbsencePrvniDenHod,
                        dblAbsencePosledniDenHod))
                {
                    // A false result from KontrolaPrekrytiAbsenceNEW marks both dates. It is only
                    // asked when both dates parsed, since the query needs concrete values.
                    errorProvider_frmAbsence_Editace.SetError(dtpAbsenceOd_ED,
                        "V zdaném období je již evidována jiná absence");
                    errorProvider_frmAbsence_Editace.SetError(dtpAbsenceDo_ED,
                        "V zdaném období je již evidována jiná absence");
                    bolNastalaChyba = true;
                }

            if (!string.IsNullOrEmpty(txtAbsenceOd_ED.Text) && !string.IsNullOrEmpty(txtAbsenceDo_ED.Text))
            {
                try
                {
                    // The texts are parsed again here. A parse failure only sets the flag, because
                    // the date checks above already put a message on the control.
                    if (DateTime.Parse(txtAbsenceDo_ED.Text, cs_CZ) <
                        DateTime.Parse(txtAbsenceOd_ED.Text, cs_CZ))
                    {
                        errorProvider_frmAbsence_Editace.SetError(dtpAbsenceDo_ED,
                            "Datum počátku absence následuje po datu konce absence");
                        errorProvider_frmAbsence_Editace.SetError(dtpAbsenceOd_ED,
                            "Datum počátku absence následuje po datu konce absence");
                        bolNastalaChyba = true;
                    }
                }
                catch
                {
                    bolNastalaChyba = true;
                }

                // Compares the nullable values. For a single day only the first-day half may be
                // set, so a one-day record with both half boxes checked is refused.
                if (datDatumAbsenceOd == datDatumAbsenceDo && chkPrvniDenPolovinaDne_ED.Checked &&
                    chkPosledniDenPolovinaDne_ED.Checked)
                {
                    errorProvider_frmAbsence_Editace.SetError(chkPosledniDenPolovinaDne_ED,
                        "U jednodenní dovolené nemůže být současně 1/2 dne u prvního i posledního dne dovolené");
                    bolNastalaChyba = true;
                }
            }


            if (bolNastalaChyba) return false;
            return true;
        }

        // Zatím není použita
        // metoda pro zjištění, zda se ukládané období překrývá s stávající evidovanou absencí
        // v případě překrytí kontroluje i příznaky pro částečný den dovolené - zda je první den 1/2 dne nebo poslední den 1/2 dne
        private bool KontrolaPrekrytiAbsence(DateTime datDatumAnsenceOd, DateTime datDatumAnsenceDo,
            bool bolAbsencePrvniDenPolovinaDne, bool bolAbsencePosledniDenPolovinaDne)
        {
            // The result is true when the entered range may be saved. That happens with no
            // overlapping row, or with exactly one overlapping row where the two records share
            // only a boundary day and each takes half of it.
            bool bolPrekryto = false;

            DateTime dateOD = DateTime.MinValue;
            DateTime dateDO = DateTime.MinValue;
            CultureInfo cs_CZ = new CultureInfo("cs-CZ");

            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;

            // brát v úvahu jen plný záznam v DB
            int intLimitZaznamu = 0;

            string strSqlWhere = string.Empty;
            // The four OR-ed conditions catch every intersection of the two inclusive ranges: a
            // stored start or end inside the entered range, or the entered start or end inside a
            // stored range. An entered range from day 10 to day 12 meets a stored one from day 12
            // to day 20 through the stored start, and a stored range covering the whole month
            // meets it through the third condition. For an edit, AbsenceID excludes the record
            // being edited.
            if (bolInsert)
                strSqlWhere =
                    "WHERE ((ZamestnanecID = @ZamestnanecID AND DatumOd BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo) OR ((ZamestnanecID = @ZamestnanecID AND @DatumAbsenceOd BETWEEN DatumOd AND DatumDo) OR (ZamestnanecID = @ZamestnanecID AND @DatumAbsenceDo BETWEEN DatumOd AND DatumDo)))";
            else
                strSqlWhere =
                    "WHERE ((ZamestnanecID = @ZamestnanecID AND DatumOd BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo AND AbsenceID <> @AbsenceID) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo AND AbsenceID <> @AbsenceID) OR ((ZamestnanecID = @ZamestnanecID AND @DatumAbsenceOd BETWEEN DatumOd AND DatumDo AND AbsenceID <> @AbsenceID) OR (ZamestnanecID = @ZamestnanecID AND @DatumAbsenceDo BETWEEN DatumOd AND DatumDo AND AbsenceID <> @AbsenceID)))";

            string strSQL =
                "SELECT DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne FROM tblAbsence " +
                strSqlWhere;

            var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            conn.Open();
            using (var cmd = new SqlCommand(strSQL, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                cmd.Parameters.Add(new SqlParameter("@DatumAbsenceOd", datDatumAnsenceOd));
                cmd.Parameters.Add(new SqlParameter("@DatumAbsenceDo", datDatumAnsenceDo));

                // varianta pro editaci
                if (!bolInsert) cmd.Parameters.Add(new SqlParameter("@AbsenceID", intAbsenceID.Value));

                SqlDataReader dr = cmd.ExecuteReader();

                // No overlapping row means nothing clashes, which is returned as true.
                if (!dr.HasRows)
                {
                    bolPrekryto = true;
                    dr.Close();
                }
                else
                {
                    while (dr.Read())
                    {
                        // načíst data
                        if (dr["DatumOd"] != DBNull.Value) dateOD = Convert.ToDateTime(dr["DatumOd"], cs_CZ);
                        if (dr["PrvniDenPolovinaDne"] != DBNull.Value)
                            bolPrvniDenPolovinaDne = Convert.ToBoolean(dr["PrvniDenPolovinaDne"]);
                        if (dr["DatumDo"] != DBNull.Value) dateDO = Convert.ToDateTime(dr["DatumDo"], cs_CZ);
                        if (dr["PosledniDenPolovinaDne"] != DBNull.Value)
                            bolPosledniDenPolovinaDne = Convert.ToBoolean(dr["PosledniDenPolovinaDne"]);

                        // pro jedno-denní absenci nastav obě 1/2
                        if (datDatumAnsenceOd == datDatumAnsenceDo && bolAbsencePrvniDenPolovinaDne)
                            bolAbsencePosledniDenPolovinaDne = true;

                        // omezení předání 1/2 dne první nebo poslední - v DB je pouze 1/2 dne
                        if (datDatumAnsenceOd == dateDO)
                            if (bolAbsencePrvniDenPolovinaDne)
                                if (bolPosledniDenPolovinaDne)
                                    bolPrekryto = true;

                        // With the check above, a shared boundary day passes only when each side
                        // takes a half. A stored record ending on day 5 with a last-day half and
                        // an entry starting on day 5 with a first-day half give true. Equality
                        // compares the full DateTime, time of day included.
                        if (datDatumAnsenceDo == dateOD)
                            if (bolAbsencePosledniDenPolovinaDne)
                                if (bolPrvniDenPolovinaDne)
                                    bolPrekryto = true;

                        // A second overlapping row resets the result to false and ends the loop,
                        // so overlapping two stored records never passes, whatever their half
                        // days.
                        intLimitZaznamu++;
                        // kvůli vstupům od a do a do a od - absence se neovlivní
                        if (intLimitZaznamu > 1)
                        {
                            bolPrekryto = false;
                            dr.Close();
                            break;
                        }
                    }
                }
            }

            conn.Close();

            return bolPrekryto;
        }

        /// <summary>
        /// Returns true when the entered range may be saved and false when it clashes; CheckData
        /// marks both dates on false. As in the older variant, no overlapping row gives true and
        /// two or more give false. With exactly one row, the result is true only if a boundary-day
        /// condition below is met, and hour-based conditions are added for stored records of
        /// another kind.
        /// </summary>
        private bool KontrolaPrekrytiAbsenceNEW(int intZadanyDruhAbsenceID, DateTime datZadaneDatumAnsenceOd, DateTime datZadaneDatumAnsenceDo,
            bool bolZadanaAbsencePrvniDenPolovinaDne, bool bolZadanaAbsencePosledniDenPolovinaDne, double? dblZadanaAbsencePrvniDenHod, double? dblZadanaAbsencePosledniDenHod)
        {
            // The flag starts false, so a single overlapping row that meets no boundary condition
            // fails the check.
            bool bolPrekryto = false;
            int intDruhAbsenceID = 0;
            DateTime datDatumOd = DateTime.MinValue;
            DateTime datDatumDo = DateTime.MinValue;
            CultureInfo cs_CZ = new CultureInfo("cs-CZ");

            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;
            double dblPrvniDenAbsenceHod = 0;
            double dblPosledniDenAbsenceHod = 0;

            // brát v úvahu jen plný záznam v DB
            int intLimitZaznamu = 0;

            string strSqlWhere = string.Empty;
            if (bolInsert)
                strSqlWhere =
                    "WHERE ((ZamestnanecID = @ZamestnanecID AND DatumOd BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo) OR ((ZamestnanecID = @ZamestnanecID AND @DatumAbsenceOd BETWEEN DatumOd AND DatumDo) OR (ZamestnanecID = @ZamestnanecID AND @DatumAbsenceDo BETWEEN DatumOd AND DatumDo)))";
            else
                strSqlWhere =
                    "WHERE ((ZamestnanecID = @ZamestnanecID AND DatumOd BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo AND AbsenceID <> @AbsenceID) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo AND AbsenceID <> @AbsenceID) OR ((ZamestnanecID = @ZamestnanecID AND @DatumAbsenceOd BETWEEN DatumOd AND DatumDo AND AbsenceID <> @AbsenceID) OR (ZamestnanecID = @ZamestnanecID AND @DatumAbsenceDo BETWEEN DatumOd AND DatumDo AND AbsenceID <> @AbsenceID)))";

            // Same overlap conditions as the older variant; the kind and both hour columns are
            // added to the select list for the extra checks.
            string strSQL =
                "SELECT DruhAbsenceID, DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, PrvniDenAbsenceHod, PosledniDenAbsenceHod FROM tblAbsence " +
                strSqlWhere;

            var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            conn.Open();
            using (var cmd = new SqlCommand(strSQL, conn))
            {
                // Parameters are bound by value, and @AbsenceID is added only for an edit, where
                // intAbsenceID must have a value.
                cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                cmd.Parameters.Add(new SqlParameter("@DatumAbsenceOd", datZadaneDatumAnsenceOd));
                cmd.Parameters.Add(new SqlParameter("@DatumAbsenceDo", datZadaneDatumAnsenceDo));

                // varianta pro editaci
                if (!bolInsert) cmd.Parameters.Add(new SqlParameter("@AbsenceID", intAbsenceID.Value));

                SqlDataReader dr = cmd.ExecuteReader();

                // No overlapping row means true.
                if (!dr.HasRows)
                {
                    bolPrekryto = true;
                    dr.Close();
                }
                else
                {
                    // A NULL column leaves its variable at the initial default, or at what the
                    // previous row set.
                    while (dr.Read())
                    {
                        // načíst data
                        if (dr["DruhAbsenceID"] != DBNull.Value) intDruhAbsenceID = Convert.ToInt32(dr["DruhAbsenceID"]);
                        if (dr["DatumOd"] != DBNull.Value) datDatumOd = Convert.ToDateTime(dr["DatumOd"], cs_CZ);
                        if (dr["PrvniDenPolovinaDne"] != DBNull.Value)
                            bolPrvniDenPolovinaDne = Convert.ToBoolean(dr["PrvniDenPolovinaDne"]);
                        if (dr["DatumDo"] != DBNull.Value) datDatumDo = Convert.ToDateTime(dr["DatumDo"], cs_CZ);
                        if (dr["PosledniDenPolovinaDne"] != DBNull.Value)
                            bolPosledniDenPolovinaDne = Convert.ToBoolean(dr["PosledniDenPolovinaDne"]);
                        if (dr["PrvniDenAbsenceHod"] != DBNull.Value)
                            dblPrvniDenAbsenceHod = Convert.ToDouble(dr["PrvniDenAbsenceHod"]);
                        if (dr["PosledniDenAbsenceHod"] != DBNull.Value)
                            dblPosledniDenAbsenceHod = Convert.ToDouble(dr["PosledniDenAbsenceHod"]);

                        // pro jedno-denní absenci nastav obě 1/2
                        if (datZadaneDatumAnsenceOd == datZadaneDatumAnsenceDo && bolZadanaAbsencePrvniDenPolovinaDne)
                            bolZadanaAbsencePosledniDenPolovinaDne = true;

                        // pro jednodenní absenci se hodiny prvního dne převezmou i jako hodiny posledního dne
                        if (datZadaneDatumAnsenceOd == datZadaneDatumAnsenceDo &&
                            dblZadanaAbsencePrvniDenHod > 0)
                            dblZadanaAbsencePosledniDenHod = dblZadanaAbsencePrvniDenHod;

                        // u jednodenní absence v DB se hodiny prvního dne převezmou i jako hodiny posledního dne
                        if (datDatumOd == datDatumDo)
                            if (dblPrvniDenAbsenceHod > 0)
                                dblPosledniDenAbsenceHod = dblPrvniDenAbsenceHod;

                        // omezení předání 1/2 dne první nebo poslední na stejný den
                        if (datZadaneDatumAnsenceOd == datDatumDo)
                            if (bolZadanaAbsencePrvniDenPolovinaDne)
                                if (bolPosledniDenPolovinaDne)
                                    bolPrekryto = true;

                        // Before these tests, the entered parameters are adjusted inside the loop.
                        // A single-day entry with a first-day half also counts as a last-day half,
                        // and its first-day hours also count as last-day hours; a stored
                        // single-day record likewise copies its first-day hours to its last day.
                        // So a one-day entry with a half day, on the day a stored record starts
                        // with a half day, passes the test below.
                        if (datZadaneDatumAnsenceDo == datDatumOd)
                            if (bolZadanaAbsencePosledniDenPolovinaDne)
                                if (bolPrvniDenPolovinaDne)
                                    bolPrekryto = true;

                        #region absence jiného druhu - kontrola souběhu v navazujícím dnu

                        // u absence jiného druhu se v navazujícím dnu nesmí potkat hodinová absence
                        // s hodinovou nebo půldenní absencí

                        if (intZadanyDruhAbsenceID != intDruhAbsenceID)
                        {
                            // poslední den zadané absence je první den absence v DB - hodiny v obou
                            if (datZadaneDatumAnsenceDo == datDatumOd)
                                if (dblZadanaAbsencePosledniDenHod > 0 && dblPrvniDenAbsenceHod > 0)
                                    bolPrekryto = true;

                            // zadané hodiny a v DB je první den 1/2 dne
                            if (datZadaneDatumAnsenceDo == datDatumOd && dblZadanaAbsencePosledniDenHod > 0 &&
                                bolPrvniDenPolovinaDne)
                                bolPrekryto = true;

                            // zadaný poslední den 1/2 dne a v DB jsou hodiny prvního dne
                            if (datZadaneDatumAnsenceDo == datDatumOd && bolZadanaAbsencePosledniDenPolovinaDne &&
                                dblPrvniDenAbsenceHod > 0)
                                bolPrekryto = true;

                            // první den zadané absence je poslední den absence v DB - hodiny v obou
                            if (datZadaneDatumAnsenceOd == datDatumDo)
                                if (dblZadanaAbsencePrvniDenHod > 0 && dblPosledniDenAbsenceHod > 0)
                                    bolPrekryto = true;

                            // zadané hodiny a v DB je poslední den 1/2 dne
                            if (datZadaneDatumAnsenceOd == datDatumDo && bolPosledniDenPolovinaDne &&
                                dblZadanaAbsencePrvniDenHod > 0)
                                bolPrekryto = true;

                            // zadaný první den 1/2 dne a v DB jsou hodiny posledního dne
                            if (datZadaneDatumAnsenceOd == datDatumDo && bolZadanaAbsencePrvniDenPolovinaDne &&
                                dblPosledniDenAbsenceHod > 0)
                                bolPrekryto = true;
                        }

                        #endregion

                        // When the stored record has a different DruhAbsenceID, the region above
                        // also sets true when the shared boundary day carries hours on both sides,
                        // or hours on one side and a half day on the other. Null or zero hours
                        // never satisfy the > 0 tests. Whatever was set, reading a second row
                        // resets the result to false and stops the loop.
                        intLimitZaznamu++;
                        // kvůli vstupům od a do a do a od - absence se neovlivní
                        if (intLimitZaznamu > 1)
                        {
                            bolPrekryto = false;
                            dr.Close();
                            break;
                        }
                    }
                }
            }

            conn.Close();

            return bolPrekryto;
        }

        // vložení nových dat do DB
        private void ZapisDataDoDB()
        {
            string strSQL = string.Empty;
            string strValue = string.Empty;

            int intDruhAbsence;
            int intVytvorilUzivatelID;

            // konverze předaných dat z GUI do proměnných datového typu datetime
            DateTime? datDatumAbsenceOd;
            DateTime? datDatumAbsenceDo;
            CultureInfo cs_CZ = new CultureInfo("cs-CZ");
            double? dblPrvniDenAbsenceHod = null;
            double? dblPosledniDenAbsenceHod = null;

            // konverze datumů ze vstupních polí - dtpDatumOd a dtpDatumDo
            try
            {
                // Dates and hours are parsed again from the text boxes by the same rules as
                // CheckData. A date that fails to parse becomes null and is sent as NULL.
                datDatumAbsenceOd = DateTime.Parse(txtAbsenceOd_ED.Text, cs_CZ);
            }
            catch
            {
                datDatumAbsenceOd = null;
            }

            try
            {
                datDatumAbsenceDo = DateTime.Parse(txtAbsenceDo_ED.Text, cs_CZ);
            }
            catch
            {
                datDatumAbsenceDo = null;
            }

            if (!string.IsNullOrEmpty(txtPrvniDenNepritomnostHod_ED.Text))
                try
                {
                    dblPrvniDenAbsenceHod = Convert.ToDouble(txtPrvniDenNepritomnostHod_ED.Text);
                    if (dblPrvniDenAbsenceHod == 0.0) dblPrvniDenAbsenceHod = null;
                }
                catch
                {
                    dblPrvniDenAbsenceHod = null;
                }

            if (!string.IsNullOrEmpty(txtPosledniDenNepritomnostHod_ED.Text))
                try
                {
                    dblPosledniDenAbsenceHod = Convert.ToDouble(txtPosledniDenNepritomnostHod_ED.Text);
                    if (dblPosledniDenAbsenceHod == 0.0) dblPosledniDenAbsenceHod = null;
                }
                catch
                {
                    dblPosledniDenAbsenceHod = null;
                }


            // CheckData has required a kind, so SelectedItem is taken as a lstDruhAbsence here.
            // The creator is the logged-in user, whose nullable ID must have a value.
            intDruhAbsence = ((ClassLstOverride.lstDruhAbsence) cmbDruhAbsence_ED.SelectedItem).intDruhAbsenceID;
            intVytvorilUzivatelID = ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value;

            // sql pro vložení nové evidovaná absence
            strSQL = "INSERT INTO tblAbsence (ZamestnanecID, VytvorilUzivatelID, DruhAbsenceID, DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, PrvniDenAbsenceHod, PosledniDenAbsenceHod, VcetneDnuVolna, Poznamka, Neschvaleno) ";
            // Placeholders follow the column order of the list above; the parameters themselves
            // are bound by name.
            strValue = string.Empty;
            strValue = strValue + "@ZamestnanecID, ";
            strValue = strValue + "@VytvorilUzivatelID, ";
            strValue = strValue + "@DruhAbsenceID, ";
            strValue = strValue + "@DatumOd, ";
            strValue = strValue + "@DatumDo, ";
            strValue = strValue + "@PrvniDenPolovinaDne, ";
            strValue = strValue + "@PosledniDenPolovinaDne, ";
            strValue = strValue + "@PrvniDenAbsenceHod, ";
            strValue = strValue + "@PosledniDenAbsenceHod, ";
            strValue = strValue + "@VcetneDnuVolna, ";
            strValue = strValue + "@Poznamka, ";
            strValue = strValue + "@Neschvaleno, ";

            // Cuts the comma and space after the last placeholder: "@Poznamka, @Neschvaleno, "
            // becomes "@Poznamka, @Neschvaleno " before it is wrapped in VALUES ( ).
            strValue = strValue.Substring(0, strValue.Length - 2) + " ";

            strValue = "VALUES (" + strValue + ")";
            strSQL = strSQL + strValue;
            var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();

            using (var cmd = new SqlCommand(strSQL, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                cmd.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", intVytvorilUzivatelID));
                cmd.Parameters.Add(new SqlParameter("@DruhAbsenceID", intDruhAbsence));
                cmd.Parameters.Add(new SqlParameter("@DatumOd", datDatumAbsenceOd));
                cmd.Parameters.Add(new SqlParameter("@DatumDo", datDatumAbsenceDo));
                cmd.Parameters.Add(new SqlParameter("@PrvniDenPolovinaDne", chkPrvniDenPolovinaDne_ED.Checked));
                cmd.Parameters.Add(new SqlParameter("@PosledniDenPolovinaDne", chkPosledniDenPolovinaDne_ED.Checked));
                cmd.Parameters.Add(new SqlParameter("@PrvniDenAbsenceHod", dblPrvniDenAbsenceHod));
                cmd.Parameters.Add(new SqlParameter("@PosledniDenAbsenceHod", dblPosledniDenAbsenceHod));
                cmd.Parameters.Add(new SqlParameter("@VcetneDnuVolna", chkVcetneDnuVolna_ED.Checked));
                cmd.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka_ED.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@Neschvaleno", chkNeschvalenaAbsence_ED.Checked));

                // A SqlParameter whose Value is null is not sent as SQL NULL, so null dates and
                // hours are switched to DBNull.Value. This is how a zero or empty hours field ends
                // up as NULL in the row.
                foreach (IDataParameter param in cmd.Parameters)
                    if (param.Value == null) param.Value = DBNull.Value;
                cmd.ExecuteNonQuery();
            }


            // načtení ID nově vložené absence
            var intLastAbsenceID = 0;
            // @@Identity holds the last identity value of the session, so it is read on the same
            // open connection that ran the INSERT. The new AbsenceID comes back under the alias
            // LastAbsenceID.
            using (var cmd =
                   new SqlCommand(
                       "SELECT AbsenceID AS LastAbsenceID FROM tblAbsence WHERE AbsenceID = @@Identity; ", conn))
            {
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();
                    intLastAbsenceID = Convert.ToInt32(dr["LastAbsenceID"]);
                }

                dr.Close();
            }

            // nastavení proměnné intAbsenceID, která byla před vložením nové absence null
            if (intLastAbsenceID > 0) intAbsenceID = intLastAbsenceID;

            conn.Close();
        }

        // update dat do DB
        private void ZmenDataVDB()
        {
            string strSQL = string.Empty;
            string strWhere = string.Empty;

            DateTime? datDatumAbsenceOd;
            DateTime? datDatumAbsenceDo;
            CultureInfo cs_CZ = new CultureInfo("cs-CZ");

            int intDruhAbsence;

            try
            {
                datDatumAbsenceOd = DateTime.Parse(txtAbsenceOd_ED.Text, cs_CZ);
            }
            catch
            {
                datDatumAbsenceOd = null;
            }

            try
            {
                datDatumAbsenceDo = DateTime.Parse(txtAbsenceDo_ED.Text, cs_CZ);
            }
            catch
            {
                datDatumAbsenceDo = null;
            }

            double? dblPrvniDenAbsenceHod = null;
            double? dblPosledniDenAbsenceHod = null;


            if (!string.IsNullOrEmpty(txtPrvniDenNepritomnostHod_ED.Text))
                try
                {
                    dblPrvniDenAbsenceHod = Convert.ToDouble(txtPrvniDenNepritomnostHod_ED.Text);
                    if (dblPrvniDenAbsenceHod == 0.0) dblPrvniDenAbsenceHod = null;
                }
                catch
                {
                    dblPrvniDenAbsenceHod = null;
                }

            if (!string.IsNullOrEmpty(txtPosledniDenNepritomnostHod_ED.Text))
                try
                {
                    dblPosledniDenAbsenceHod = Convert.ToDouble(txtPosledniDenNepritomnostHod_ED.Text);
                    if (dblPosledniDenAbsenceHod == 0.0) dblPosledniDenAbsenceHod = null;
                }
                catch
                {
                    dblPosledniDenAbsenceHod = null;
                }

            intDruhAbsence = ((ClassLstOverride.lstDruhAbsence) cmbDruhAbsence_ED.SelectedItem).intDruhAbsenceID;

            // The SET list covers the same fields as the insert except ZamestnanecID and
            // VytvorilUzivatelID, so the employee and the creating user stay as stored.
            strSQL = "UPDATE tblAbsence SET ";
            strWhere = " WHERE (AbsenceID = @AbsenceID)";
            strSQL += "DruhAbsenceID = @DruhAbsenceID, ";
            strSQL += "DatumOd = @DatumOd, ";
            strSQL += "DatumDo = @DatumDo, ";
            strSQL += "PrvniDenPolovinaDne = @PrvniDenPolovinaDne, ";
            strSQL += "PosledniDenPolovinaDne = @PosledniDenPolovinaDne, ";
            strSQL += "PrvniDenAbsenceHod = @PrvniDenAbsenceHod, ";
            strSQL += "PosledniDenAbsenceHod = @PosledniDenAbsenceHod, ";
            strSQL += "VcetneDnuVolna = @VcetneDnuVolna, ";
            strSQL += "Poznamka = @Poznamka, ";
            strSQL += "Neschvaleno = @Neschvaleno, ";

            // Drops the comma after the last assignment before the WHERE clause is appended.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + " ";
            strSQL += strWhere;
            var conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (var cmd = new SqlCommand(strSQL, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@DruhAbsenceID", intDruhAbsence));
                cmd.Parameters.Add(new SqlParameter("@DatumOd", datDatumAbsenceOd));
                cmd.Parameters.Add(new SqlParameter("@DatumDo", datDatumAbsenceDo));
                cmd.Parameters.Add(new SqlParameter("@PrvniDenPolovinaDne", chkPrvniDenPolovinaDne_ED.Checked));
                cmd.Parameters.Add(new SqlParameter("@PosledniDenPolovinaDne", chkPosledniDenPolovinaDne_ED.Checked));
                cmd.Parameters.Add(new SqlParameter("@PrvniDenAbsenceHod", dblPrvniDenAbsenceHod));
                cmd.Parameters.Add(new SqlParameter("@PosledniDenAbsenceHod", dblPosledniDenAbsenceHod));
                cmd.Parameters.Add(new SqlParameter("@VcetneDnuVolna", chkVcetneDnuVolna_ED.Checked));
                cmd.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka_ED.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@Neschvaleno", chkNeschvalenaAbsence_ED.Checked));
                // Bound by name, so adding it after the SET values doesn't matter.
                cmd.Parameters.Add(new SqlParameter("@AbsenceID", intAbsenceID));

                foreach (IDataParameter param in cmd.Parameters)
                    if (param.Value == null) param.Value = DBNull.Value;
                cmd.ExecuteNonQuery();
            }

            conn.Close();
        }


        // SECTION - FUNKCE PRO Zda uživatel provedl změnu dat, signalizace případné zdměny při zavření okna
        private void txtPoznamka_TextChanged(object sender, EventArgs e)
        {
            // Like the other change handlers, it only records that something was edited; events
            // raised while the form is being filled are ignored.
            if (bolFormIsLoading) return;
            bolDataZmenena = true;
        }

        private void cmbDruhAbsence_ED_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The control logic runs even while loading, but NastavLogikuOvladacichPrvku then
            // returns at once.
            if (!bolFormIsLoading) bolDataZmenena = true;
            NastavLogikuOvladacichPrvku();
        }

        // osetřit přechod na jiné pole klávesou ENTR
        private void txtAbsenceOd_ED_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control instead of staying in the box, and marking the
            // key handled keeps the box from processing it. Leaving the box this way also raises
            // its Validating and Validated events.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void txtAbsenceDo_ED_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void txtAbsenceOd_ED_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;
            bolDataZmenena = true;
        }

        private void txtAbsenceDo_ED_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;
            bolDataZmenena = true;
        }

        /// <summary>
        /// Half days change the day and hour totals, so these are recomputed before the edit is
        /// recorded.
        /// </summary>
        private void chkPrvniDenPolovinaDne_ED_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;

            VypocitejDelkuAbsence();

            bolDataZmenena = true;
        }

        private void chkPosledniDenPolovinaDne_ED_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;

            VypocitejDelkuAbsence();

            bolDataZmenena = true;
        }
        // FUNKCE PRO ZDA UŽIVATEL PROVEDL ZMĚNU DAT, SIGNALIZACE PŘÍPADNÉ ZDĚMNY PŘI ZAVŘENÍ OKNA /// CONEC

        // kontrola korektního formátu vkladanych dat
        private void txtAbsenceOd_ED_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The shared helper checks the text with today's date, the dd.MM.yyyy format and both
            // providers, and it receives this event's CancelEventArgs.
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmAbsence_Editace,
                warningProvider_frmAbsence_Editace, sender, e);
        }

        private void txtAbsenceDo_ED_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmAbsence_Editace,
                warningProvider_frmAbsence_Editace, sender, e);
        }

        /// <summary>
        /// Validated follows only a Validating that was not cancelled, so the totals are recomputed
        /// from a date that passed the check.
        /// </summary>
        private void txtAbsenceOd_ED_Validated(object sender, EventArgs e)
        {
            VypocitejDelkuAbsence();
        }

        private void txtAbsenceDo_ED_Validated(object sender, EventArgs e)
        {
            VypocitejDelkuAbsence();
        }

        /// <summary>
        /// Recomputes the three totals from the text fields, with ClassAbsence.AbsencePocetDnuHodin
        /// counting days and hours for the employee. If either date is empty or unparsable, all
        /// three totals are emptied instead, and the pickers are synced only when both dates parse.
        /// </summary>
        private void VypocitejDelkuAbsence()
        {
            // kvůli funkci konverze data musí být proměnné defaultně nastaveny jako prázdné (unassigned)
            DateTime datAbsenceOd;
            DateTime datAbsenceDo;
            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;
            bool bolVcetneDnuVolna = false;
            double dblPrvniDenAbsenceHod = 0;
            double dblPosledniDenAbsenceHod = 0;

            CultureInfo cs_CZ = new CultureInfo("cs-CZ");

            try
            {
                datAbsenceOd = DateTime.Parse(txtAbsenceOd_ED.Text, cs_CZ);
                datAbsenceDo = DateTime.Parse(txtAbsenceDo_ED.Text, cs_CZ);
                bolPrvniDenPolovinaDne = chkPrvniDenPolovinaDne_ED.Checked;
                bolPosledniDenPolovinaDne = chkPosledniDenPolovinaDne_ED.Checked;
                bolVcetneDnuVolna = chkVcetneDnuVolna_ED.Checked;

                // předat správný (validní) datum do uložených controlu
                dtpAbsenceOd_ED.Value = datAbsenceOd;
                dtpAbsenceDo_ED.Value = datAbsenceDo;
            }
            catch
            {
                txtAbsenceCelkemDnu.Text = string.Empty;
                txtAbsenceCelkemPracovnichDnu.Text = string.Empty;
                txtAbsenceCelkemHodin.Text = string.Empty;
                return;
            }

            // pokud nejsou zadány platné hodiny prvního nebo posledního dne absence, předává se 0
            try
            {
                // double.Parse uses the current culture. An empty or invalid hours field throws
                // and keeps the 0 set above, so missing hours count as zero.
                dblPrvniDenAbsenceHod = double.Parse(txtPrvniDenNepritomnostHod_ED.Text);
            }
            catch
            {
            }

            try
            {
                dblPosledniDenAbsenceHod = double.Parse(txtPosledniDenNepritomnostHod_ED.Text);
            }
            catch
            {
            }

            // Receives the employee ID, both dates, both half-day flags, the days-off flag and
            // both hour values, and returns the results in three dbl fields.
            var cs = new ClassAbsence.AbsencePocetDnuHodin(intZamestnanecID, datAbsenceOd, datAbsenceDo, bolPrvniDenPolovinaDne,
                bolPosledniDenPolovinaDne, bolVcetneDnuVolna, dblPrvniDenAbsenceHod, dblPosledniDenAbsenceHod);


            // Shown with ToString in the current culture, with no fixed number of decimals.
            txtAbsenceCelkemDnu.Text = cs.dblAbsenceCelkemDnu.ToString();
            txtAbsenceCelkemPracovnichDnu.Text = cs.dblAbsenceCelkemPracovnichDnu.ToString();
            txtAbsenceCelkemHodin.Text = cs.dblAbsenceCelkemHodin.ToString();
        }

        private void txtPrvniDenNepritomnostHod_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;
            bolDataZmenena = true;
        }

        private void txtPosledniDenNepritomnostHod_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;
            bolDataZmenena = true;
        }

        private void txtPrvniDenNepritomnostHod_Validated(object sender, EventArgs e)
        {
            // funkce přepočítá 
            VypocitejDelkuAbsence();
        }


        private void txtPosledniDenNepritomnostHod_Validated(object sender, EventArgs e)
        {
            VypocitejDelkuAbsence();
        }

        /// <summary>
        /// TimeParseBagr gets a format string, the range 0 to 23.999, the error provider and this
        /// event's sender and arguments. The conversion note is shown only when it returns 2 and
        /// hidden otherwise.
        /// </summary>
        private void txtPrvniDenNepritomnostHod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // kontrola vstupních hodnot a v případě nalezení nestandardního zápisu převod na standardní
            double dblPrepoctenaHodnota =
                ClassSpolecneMetody.TimeParseBagr("{0:#,##0.##}", 0, 23.999, errorProvider_frmAbsence_Editace,
                    sender, e);

            if (dblPrepoctenaHodnota == 2)
                txtInfoPrevodFormatu.Visible = true;
            else
                txtInfoPrevodFormatu.Visible = false;

        }

        /// <summary>
        /// Shares the conversion note with the first-day field, so whichever hours field was
        /// validated last decides whether the note is visible.
        /// </summary>
        private void txtPosledniDenNepritomnostHod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double dblPrepoctenaHodnota =
                ClassSpolecneMetody.TimeParseBagr("{0:#,##0.##}", 0, 23.999, errorProvider_frmAbsence_Editace,
                    sender, e);
            if (dblPrepoctenaHodnota == 2)
                txtInfoPrevodFormatu.Visible = true;
            else
                txtInfoPrevodFormatu.Visible = false;
        }

        #region nastavení Enabled property pro certaint controls podle druhu absence

        /// <summary>
        /// Enables, shows and clears the half-day boxes and hour fields by the selected kind's
        /// TypDilciAbsence and by whether the range is a single day. It does nothing while loading.
        /// Clearing text or unchecking boxes here raises their change handlers, so switching kinds
        /// can also recompute the totals and mark the data changed.
        /// </summary>
        private void NastavLogikuOvladacichPrvku()
        {
            if (bolFormIsLoading) return;

            int intTypDilciAbsence = 0;

            // kvůli funkci konverze data musí být proměnné defaultně nastaveny jako prázdné (unassigned)
            DateTime? datAbsenceOd = null;
            DateTime? datAbsenceDo = null;
            CultureInfo cs_CZ = new CultureInfo("cs-CZ");
            bool bolJednodenniAbsence = false;

            // If either date fails to parse, the range is treated as longer than one day.
            try
            {
                datAbsenceOd = DateTime.Parse(txtAbsenceOd_ED.Text, cs_CZ);
                datAbsenceDo = DateTime.Parse(txtAbsenceDo_ED.Text, cs_CZ);

                // Dates parsed from equal text compare equal, which marks a single-day range.
                if (datAbsenceOd == datAbsenceDo) bolJednodenniAbsence = true;
            }
            catch
            {
                // datumy neexistují
            }

            try
            {
                // With no selection the cast fails, the exception is swallowed and the type stays
                // 0, which selects the default branch.
                intTypDilciAbsence = ((ClassLstOverride.lstDruhAbsence) cmbDruhAbsence_ED.SelectedItem).intTypDilciAbsence;
            }
            catch
            {
            }

            // Type 1 allows half days, type 2 allows hours, and any other value allows neither.
            // Choosing a type 2 kind on a single-day range enables only the first-day hours field.
            switch (intTypDilciAbsence)
            {
                // absence na půldny - jen chkbox Polovina dne je enable, hod je disable
                // absence na hodiny - jen hod. je Enable, chkbox 1/2 je not enable
                case 1: // Polovina dne je enable, hod. is not enable
                    chkPrvniDenPolovinaDne_ED.Enabled = true;
                    chkPrvniDenPolovinaDne_ED.Visible = true;
                    txtPrvniDenNepritomnostHod_ED.Enabled = false;

                    // On a single day only the first-day half is offered. The last-day box stays
                    // visible but is disabled and unchecked, so the both-halves case that
                    // CheckData refuses can't be entered here.
                    if (bolJednodenniAbsence)
                    {
                        chkPosledniDenPolovinaDne_ED.Enabled = false;
                        chkPosledniDenPolovinaDne_ED.Visible = true;
                        txtPosledniDenNepritomnostHod_ED.Enabled = false;

                        // pro aktivní poslední 1/2 min. 2 dny
                        chkPosledniDenPolovinaDne_ED.Checked = false;
                    }
                    else
                    {
                        chkPosledniDenPolovinaDne_ED.Enabled = true;
                        chkPosledniDenPolovinaDne_ED.Visible = true;
                        txtPosledniDenNepritomnostHod_ED.Enabled = false;
                    }

                    // Hour texts are always emptied for half-day kinds, so hours left from another
                    // kind are not saved.
                    txtPrvniDenNepritomnostHod_ED.Text = null;
                    txtPosledniDenNepritomnostHod_ED.Text = null;
                    break;

                case 2: // Hod is Enable, Polovina dne is not enable
                    chkPrvniDenPolovinaDne_ED.Enabled = false;
                    chkPrvniDenPolovinaDne_ED.Visible = false;
                    txtPrvniDenNepritomnostHod_ED.Enabled = true;

                    // On a single day the last-day hours field is disabled and emptied, so only
                    // the first-day hours count; the last-day half box is disabled here but keeps
                    // its Visible state.
                    if (bolJednodenniAbsence)
                    {
                        chkPosledniDenPolovinaDne_ED.Enabled = false;
                        txtPosledniDenNepritomnostHod_ED.Enabled = false;
                        txtPosledniDenNepritomnostHod_ED.Text = null;
                    }
                    else
                    {
                        chkPosledniDenPolovinaDne_ED.Enabled = false;
                        chkPosledniDenPolovinaDne_ED.Visible = false;
                        txtPosledniDenNepritomnostHod_ED.Enabled = true;
                    }

                    // Both half-day boxes end unchecked for hour kinds, so a record switched from
                    // a half-day kind loses its half days.
                    chkPrvniDenPolovinaDne_ED.Checked = false;
                    chkPosledniDenPolovinaDne_ED.Checked = false;
                    break;

                // Any other type, including 0 from a missing selection or a NULL in the table,
                // hides both boxes and empties both hour fields.
                default: // hod and cbx - disable all
                    chkPrvniDenPolovinaDne_ED.Enabled = false;
                    chkPrvniDenPolovinaDne_ED.Visible = false;
                    chkPosledniDenPolovinaDne_ED.Enabled = false;
                    chkPosledniDenPolovinaDne_ED.Visible = false;

                    txtPrvniDenNepritomnostHod_ED.Enabled = false;
                    txtPosledniDenNepritomnostHod_ED.Enabled = false;

                    txtPrvniDenNepritomnostHod_ED.Text = null;
                    txtPosledniDenNepritomnostHod_ED.Text = null;

                    chkPrvniDenPolovinaDne_ED.Checked = false;
                    chkPosledniDenPolovinaDne_ED.Checked = false;
                    break;
            }
        }

        #endregion nastavení Enabled property pro certaint controls podle druhu absence

        /// <summary>
        /// Whether days off count changes the totals, so they are recomputed before the edit is
        /// flagged.
        /// </summary>
        private void chkVcetneDnuVolna_ED_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;

            // přepočet délky absence podle nastavení dnů pracovního volna
            VypocitejDelkuAbsence();

            bolDataZmenena = true;
        }

        /// <summary>
        /// Tracks the approval state the caller reads after closing. Checking writes 1 to
        /// intZmenaNeschvaleneAbsence and shows the banner, unchecking writes -1 and hides it, and
        /// both set bolZmenaSchvaleneAbsence. Toggling back to the original state still leaves the
        /// flags set.
        /// </summary>
        private void chkNeschvalenaAbsence_ED_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;

            if (chkNeschvalenaAbsence_ED.Checked)
            {
                lblNeschvalenaAbsence.Visible = true;
                intZmenaNeschvaleneAbsence = 1;
            }
            else
            {
                lblNeschvalenaAbsence.Visible = false;
                intZmenaNeschvaleneAbsence = -1;
            }


            bolZmenaSchvaleneAbsence = true;
            bolDataZmenena = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the components created with it, here the two error providers.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnStorno;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.TextBox txtZamestnanec;
        internal System.Windows.Forms.TextBox txtPoznamka_ED;
        private System.Windows.Forms.Label lblPoznamka;
        private System.Windows.Forms.Label lblDruhAbsence;
        private System.Windows.Forms.Label lblZamestnanec;
        internal System.Windows.Forms.ComboBox cmbDruhAbsence_ED;
        internal System.Windows.Forms.TextBox txtAbsenceDo_ED;
        private System.Windows.Forms.DateTimePicker dtpAbsenceDo_ED;
        /// <summary>
        /// Each date text box is added to the form before its DateTimePicker and shares its
        /// position, so the box lies on top of the wider picker and leaves the picker's drop-down
        /// button visible beside it.
        /// </summary>
        internal System.Windows.Forms.TextBox txtAbsenceOd_ED;
        private System.Windows.Forms.DateTimePicker dtpAbsenceOd_ED;
        private System.Windows.Forms.Label lblAbsenceOd;
        private System.Windows.Forms.Label lblAbsenceDo;
        private System.Windows.Forms.CheckBox chkPrvniDenPolovinaDne_ED;
        private System.Windows.Forms.CheckBox chkPosledniDenPolovinaDne_ED;
        /// <summary>
        /// Errors from CheckData and the hour validators go to the first provider; the second, with
        /// its own icon, is handed only to the date validation helper.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider_frmAbsence_Editace;
        private System.Windows.Forms.ErrorProvider warningProvider_frmAbsence_Editace;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtPosledniDenNepritomnostHod_ED;
        internal System.Windows.Forms.TextBox txtPrvniDenNepritomnostHod_ED;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCelkemHodin;
        private System.Windows.Forms.Label lblCelkemDnu;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtAbsenceCelkemHodin;
        private System.Windows.Forms.Label lblPracovniDny;
        internal System.Windows.Forms.TextBox txtAbsenceCelkemPracovnichDnu;
        internal System.Windows.Forms.TextBox txtAbsenceCelkemDnu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkVcetneDnuVolna_ED;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInfoPrevodFormatu;
        /// <summary>
        /// A multiline TextBox with the info background, visible while the unapproved box is
        /// checked.
        /// </summary>
        private System.Windows.Forms.TextBox lblNeschvalenaAbsence;
        private System.Windows.Forms.CheckBox chkNeschvalenaAbsence_ED;

        /// <summary>
        /// Releases the components container, and with it the two error providers, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and attaches every event handler above. The half-day boxes and both
        /// info boxes start hidden, OK, Storno and both pickers are left out of the tab order, and
        /// only Storno carries a Cancel dialog result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbsence_Editace));
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtZamestnanec = new System.Windows.Forms.TextBox();
            this.txtPoznamka_ED = new System.Windows.Forms.TextBox();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.lblDruhAbsence = new System.Windows.Forms.Label();
            this.lblZamestnanec = new System.Windows.Forms.Label();
            this.cmbDruhAbsence_ED = new System.Windows.Forms.ComboBox();
            this.txtAbsenceDo_ED = new System.Windows.Forms.TextBox();
            this.dtpAbsenceDo_ED = new System.Windows.Forms.DateTimePicker();
            this.txtAbsenceOd_ED = new System.Windows.Forms.TextBox();
            this.dtpAbsenceOd_ED = new System.Windows.Forms.DateTimePicker();
            this.lblAbsenceOd = new System.Windows.Forms.Label();
            this.lblAbsenceDo = new System.Windows.Forms.Label();
            this.chkPrvniDenPolovinaDne_ED = new System.Windows.Forms.CheckBox();
            this.chkPosledniDenPolovinaDne_ED = new System.Windows.Forms.CheckBox();
            this.errorProvider_frmAbsence_Editace = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider_frmAbsence_Editace = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblCelkemHodin = new System.Windows.Forms.Label();
            this.lblCelkemDnu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPosledniDenNepritomnostHod_ED = new System.Windows.Forms.TextBox();
            this.txtPrvniDenNepritomnostHod_ED = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAbsenceCelkemHodin = new System.Windows.Forms.TextBox();
            this.lblPracovniDny = new System.Windows.Forms.Label();
            this.txtAbsenceCelkemPracovnichDnu = new System.Windows.Forms.TextBox();
            this.txtAbsenceCelkemDnu = new System.Windows.Forms.TextBox();
            this.chkVcetneDnuVolna_ED = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtInfoPrevodFormatu = new System.Windows.Forms.TextBox();
            this.lblNeschvalenaAbsence = new System.Windows.Forms.TextBox();
            this.chkNeschvalenaAbsence_ED = new System.Windows.Forms.CheckBox();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmAbsence_Editace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmAbsence_Editace)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(372, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(112, 366);
            this.PanelBtn.TabIndex = 0;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(4, 53);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(104, 40);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.TabStop = false;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(4, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 40);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtZamestnanec
            // 
            this.txtZamestnanec.Location = new System.Drawing.Point(132, 26);
            this.txtZamestnanec.Name = "txtZamestnanec";
            this.txtZamestnanec.ReadOnly = true;
            this.txtZamestnanec.Size = new System.Drawing.Size(218, 20);
            this.txtZamestnanec.TabIndex = 1;
            this.txtZamestnanec.TabStop = false;
            // 
            // txtPoznamka_ED
            // 
            this.txtPoznamka_ED.Location = new System.Drawing.Point(132, 301);
            this.txtPoznamka_ED.MaxLength = 255;
            this.txtPoznamka_ED.Multiline = true;
            this.txtPoznamka_ED.Name = "txtPoznamka_ED";
            this.txtPoznamka_ED.Size = new System.Drawing.Size(218, 53);
            this.txtPoznamka_ED.TabIndex = 23;
            this.txtPoznamka_ED.TextChanged += new System.EventHandler(this.txtPoznamka_TextChanged);
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.AutoSize = true;
            this.lblPoznamka.Location = new System.Drawing.Point(14, 304);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(57, 13);
            this.lblPoznamka.TabIndex = 22;
            this.lblPoznamka.Text = "Poznámka";
            // 
            // lblDruhAbsence
            // 
            this.lblDruhAbsence.AutoSize = true;
            this.lblDruhAbsence.Location = new System.Drawing.Point(14, 54);
            this.lblDruhAbsence.Name = "lblDruhAbsence";
            this.lblDruhAbsence.Size = new System.Drawing.Size(74, 13);
            this.lblDruhAbsence.TabIndex = 2;
            this.lblDruhAbsence.Text = "Druh absence";
            // 
            // lblZamestnanec
            // 
            this.lblZamestnanec.AutoSize = true;
            this.lblZamestnanec.Location = new System.Drawing.Point(14, 29);
            this.lblZamestnanec.Name = "lblZamestnanec";
            this.lblZamestnanec.Size = new System.Drawing.Size(72, 13);
            this.lblZamestnanec.TabIndex = 0;
            this.lblZamestnanec.Text = "Zaměstnanec";
            // 
            // cmbDruhAbsence_ED
            // 
            this.cmbDruhAbsence_ED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDruhAbsence_ED.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDruhAbsence_ED.FormattingEnabled = true;
            this.cmbDruhAbsence_ED.Location = new System.Drawing.Point(132, 51);
            this.cmbDruhAbsence_ED.Name = "cmbDruhAbsence_ED";
            this.cmbDruhAbsence_ED.Size = new System.Drawing.Size(218, 21);
            this.cmbDruhAbsence_ED.TabIndex = 4;
            this.cmbDruhAbsence_ED.SelectedIndexChanged += new System.EventHandler(this.cmbDruhAbsence_ED_SelectedIndexChanged);
            // 
            // txtAbsenceDo_ED
            // 
            this.txtAbsenceDo_ED.Location = new System.Drawing.Point(132, 105);
            this.txtAbsenceDo_ED.Name = "txtAbsenceDo_ED";
            this.txtAbsenceDo_ED.Size = new System.Drawing.Size(70, 20);
            this.txtAbsenceDo_ED.TabIndex = 10;
            this.txtAbsenceDo_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAbsenceDo_ED.TextChanged += new System.EventHandler(this.txtAbsenceDo_ED_TextChanged);
            this.txtAbsenceDo_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbsenceDo_ED_KeyPress);
            this.txtAbsenceDo_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtAbsenceDo_ED_Validating);
            this.txtAbsenceDo_ED.Validated += new System.EventHandler(this.txtAbsenceDo_ED_Validated);
            // 
            // dtpAbsenceDo_ED
            // 
            this.dtpAbsenceDo_ED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAbsenceDo_ED.Location = new System.Drawing.Point(132, 105);
            this.dtpAbsenceDo_ED.Name = "dtpAbsenceDo_ED";
            this.dtpAbsenceDo_ED.Size = new System.Drawing.Size(102, 20);
            this.dtpAbsenceDo_ED.TabIndex = 11;
            this.dtpAbsenceDo_ED.TabStop = false;
            this.dtpAbsenceDo_ED.CloseUp += new System.EventHandler(this.dtpDatumDo_ED_CloseUp);
            // 
            // txtAbsenceOd_ED
            // 
            this.txtAbsenceOd_ED.Location = new System.Drawing.Point(132, 78);
            this.txtAbsenceOd_ED.Name = "txtAbsenceOd_ED";
            this.txtAbsenceOd_ED.Size = new System.Drawing.Size(70, 20);
            this.txtAbsenceOd_ED.TabIndex = 6;
            this.txtAbsenceOd_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAbsenceOd_ED.TextChanged += new System.EventHandler(this.txtAbsenceOd_ED_TextChanged);
            this.txtAbsenceOd_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbsenceOd_ED_KeyPress);
            this.txtAbsenceOd_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtAbsenceOd_ED_Validating);
            this.txtAbsenceOd_ED.Validated += new System.EventHandler(this.txtAbsenceOd_ED_Validated);
            // 
            // dtpAbsenceOd_ED
            // 
            this.dtpAbsenceOd_ED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAbsenceOd_ED.Location = new System.Drawing.Point(132, 78);
            this.dtpAbsenceOd_ED.Name = "dtpAbsenceOd_ED";
            this.dtpAbsenceOd_ED.Size = new System.Drawing.Size(102, 20);
            this.dtpAbsenceOd_ED.TabIndex = 7;
            this.dtpAbsenceOd_ED.TabStop = false;
            this.dtpAbsenceOd_ED.CloseUp += new System.EventHandler(this.dtpDatumOd_ED_CloseUp);
            // 
            // lblAbsenceOd
            // 
            this.lblAbsenceOd.AutoSize = true;
            this.lblAbsenceOd.Location = new System.Drawing.Point(14, 81);
            this.lblAbsenceOd.Name = "lblAbsenceOd";
            this.lblAbsenceOd.Size = new System.Drawing.Size(64, 13);
            this.lblAbsenceOd.TabIndex = 5;
            this.lblAbsenceOd.Text = "Absence od";
            // 
            // lblAbsenceDo
            // 
            this.lblAbsenceDo.AutoSize = true;
            this.lblAbsenceDo.Location = new System.Drawing.Point(14, 108);
            this.lblAbsenceDo.Name = "lblAbsenceDo";
            this.lblAbsenceDo.Size = new System.Drawing.Size(64, 13);
            this.lblAbsenceDo.TabIndex = 9;
            this.lblAbsenceDo.Text = "Absence do";
            // 
            // chkPrvniDenPolovinaDne_ED
            // 
            this.chkPrvniDenPolovinaDne_ED.AutoSize = true;
            this.chkPrvniDenPolovinaDne_ED.Location = new System.Drawing.Point(240, 80);
            this.chkPrvniDenPolovinaDne_ED.Name = "chkPrvniDenPolovinaDne_ED";
            this.chkPrvniDenPolovinaDne_ED.Size = new System.Drawing.Size(113, 17);
            this.chkPrvniDenPolovinaDne_ED.TabIndex = 8;
            this.chkPrvniDenPolovinaDne_ED.TabStop = false;
            this.chkPrvniDenPolovinaDne_ED.Text = "první den 1/2 dne";
            this.chkPrvniDenPolovinaDne_ED.UseVisualStyleBackColor = true;
            this.chkPrvniDenPolovinaDne_ED.Visible = false;
            this.chkPrvniDenPolovinaDne_ED.CheckedChanged += new System.EventHandler(this.chkPrvniDenPolovinaDne_ED_CheckedChanged);
            // 
            // chkPosledniDenPolovinaDne_ED
            // 
            this.chkPosledniDenPolovinaDne_ED.AutoSize = true;
            this.chkPosledniDenPolovinaDne_ED.Location = new System.Drawing.Point(240, 107);
            this.chkPosledniDenPolovinaDne_ED.Name = "chkPosledniDenPolovinaDne_ED";
            this.chkPosledniDenPolovinaDne_ED.Size = new System.Drawing.Size(110, 17);
            this.chkPosledniDenPolovinaDne_ED.TabIndex = 12;
            this.chkPosledniDenPolovinaDne_ED.TabStop = false;
            this.chkPosledniDenPolovinaDne_ED.Text = "posl. den 1/2 dne";
            this.chkPosledniDenPolovinaDne_ED.UseVisualStyleBackColor = true;
            this.chkPosledniDenPolovinaDne_ED.Visible = false;
            this.chkPosledniDenPolovinaDne_ED.CheckedChanged += new System.EventHandler(this.chkPosledniDenPolovinaDne_ED_CheckedChanged);
            // 
            // errorProvider_frmAbsence_Editace
            // 
            this.errorProvider_frmAbsence_Editace.ContainerControl = this;
            // 
            // warningProvider_frmAbsence_Editace
            // 
            this.warningProvider_frmAbsence_Editace.ContainerControl = this;
            this.warningProvider_frmAbsence_Editace.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmAbsence_Editace.Icon")));
            // 
            // lblCelkemHodin
            // 
            this.lblCelkemHodin.AutoSize = true;
            this.lblCelkemHodin.Location = new System.Drawing.Point(13, 245);
            this.lblCelkemHodin.Name = "lblCelkemHodin";
            this.lblCelkemHodin.Size = new System.Drawing.Size(71, 13);
            this.lblCelkemHodin.TabIndex = 21;
            this.lblCelkemHodin.Text = "Celkem hodin";
            // 
            // lblCelkemDnu
            // 
            this.lblCelkemDnu.AutoSize = true;
            this.lblCelkemDnu.Location = new System.Drawing.Point(14, 214);
            this.lblCelkemDnu.Name = "lblCelkemDnu";
            this.lblCelkemDnu.Size = new System.Drawing.Size(63, 13);
            this.lblCelkemDnu.TabIndex = 19;
            this.lblCelkemDnu.Text = "Celkem dnů";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 161);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Posl. den nepřítomnost";
            // 
            // txtPosledniDenNepritomnostHod_ED
            // 
            this.txtPosledniDenNepritomnostHod_ED.Location = new System.Drawing.Point(132, 158);
            this.txtPosledniDenNepritomnostHod_ED.Name = "txtPosledniDenNepritomnostHod_ED";
            this.txtPosledniDenNepritomnostHod_ED.Size = new System.Drawing.Size(70, 20);
            this.txtPosledniDenNepritomnostHod_ED.TabIndex = 17;
            this.txtPosledniDenNepritomnostHod_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPosledniDenNepritomnostHod_ED.TextChanged += new System.EventHandler(this.txtPosledniDenNepritomnostHod_TextChanged);
            this.txtPosledniDenNepritomnostHod_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPosledniDenNepritomnostHod_Validating);
            this.txtPosledniDenNepritomnostHod_ED.Validated += new System.EventHandler(this.txtPosledniDenNepritomnostHod_Validated);
            // 
            // txtPrvniDenNepritomnostHod_ED
            // 
            this.txtPrvniDenNepritomnostHod_ED.Location = new System.Drawing.Point(132, 131);
            this.txtPrvniDenNepritomnostHod_ED.Name = "txtPrvniDenNepritomnostHod_ED";
            this.txtPrvniDenNepritomnostHod_ED.Size = new System.Drawing.Size(70, 20);
            this.txtPrvniDenNepritomnostHod_ED.TabIndex = 14;
            this.txtPrvniDenNepritomnostHod_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrvniDenNepritomnostHod_ED.TextChanged += new System.EventHandler(this.txtPrvniDenNepritomnostHod_TextChanged);
            this.txtPrvniDenNepritomnostHod_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPrvniDenNepritomnostHod_Validating);
            this.txtPrvniDenNepritomnostHod_ED.Validated += new System.EventHandler(this.txtPrvniDenNepritomnostHod_Validated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "První den nepřítomnost";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtAbsenceCelkemHodin);
            this.groupBox1.Controls.Add(this.lblPracovniDny);
            this.groupBox1.Controls.Add(this.txtAbsenceCelkemPracovnichDnu);
            this.groupBox1.Controls.Add(this.txtAbsenceCelkemDnu);
            this.groupBox1.Location = new System.Drawing.Point(132, 201);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(218, 66);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(196, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 88;
            this.label7.Text = "d.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 13);
            this.label6.TabIndex = 87;
            this.label6.Text = "d.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 86;
            this.label1.Text = "h.";
            // 
            // txtAbsenceCelkemHodin
            // 
            this.txtAbsenceCelkemHodin.Location = new System.Drawing.Point(6, 39);
            this.txtAbsenceCelkemHodin.Name = "txtAbsenceCelkemHodin";
            this.txtAbsenceCelkemHodin.ReadOnly = true;
            this.txtAbsenceCelkemHodin.Size = new System.Drawing.Size(37, 20);
            this.txtAbsenceCelkemHodin.TabIndex = 26;
            this.txtAbsenceCelkemHodin.TabStop = false;
            this.txtAbsenceCelkemHodin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPracovniDny
            // 
            this.lblPracovniDny.AutoSize = true;
            this.lblPracovniDny.Location = new System.Drawing.Point(64, 17);
            this.lblPracovniDny.Name = "lblPracovniDny";
            this.lblPracovniDny.Size = new System.Drawing.Size(94, 13);
            this.lblPracovniDny.TabIndex = 24;
            this.lblPracovniDny.Text = "z toho pracovních";
            // 
            // txtAbsenceCelkemPracovnichDnu
            // 
            this.txtAbsenceCelkemPracovnichDnu.Location = new System.Drawing.Point(158, 13);
            this.txtAbsenceCelkemPracovnichDnu.Name = "txtAbsenceCelkemPracovnichDnu";
            this.txtAbsenceCelkemPracovnichDnu.ReadOnly = true;
            this.txtAbsenceCelkemPracovnichDnu.Size = new System.Drawing.Size(37, 20);
            this.txtAbsenceCelkemPracovnichDnu.TabIndex = 25;
            this.txtAbsenceCelkemPracovnichDnu.TabStop = false;
            this.txtAbsenceCelkemPracovnichDnu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAbsenceCelkemDnu
            // 
            this.txtAbsenceCelkemDnu.Location = new System.Drawing.Point(6, 13);
            this.txtAbsenceCelkemDnu.Name = "txtAbsenceCelkemDnu";
            this.txtAbsenceCelkemDnu.ReadOnly = true;
            this.txtAbsenceCelkemDnu.Size = new System.Drawing.Size(37, 20);
            this.txtAbsenceCelkemDnu.TabIndex = 23;
            this.txtAbsenceCelkemDnu.TabStop = false;
            this.txtAbsenceCelkemDnu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkVcetneDnuVolna_ED
            // 
            this.chkVcetneDnuVolna_ED.AutoSize = true;
            this.chkVcetneDnuVolna_ED.Location = new System.Drawing.Point(132, 186);
            this.chkVcetneDnuVolna_ED.Name = "chkVcetneDnuVolna_ED";
            this.chkVcetneDnuVolna_ED.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkVcetneDnuVolna_ED.Size = new System.Drawing.Size(15, 14);
            this.chkVcetneDnuVolna_ED.TabIndex = 25;
            this.chkVcetneDnuVolna_ED.UseVisualStyleBackColor = true;
            this.chkVcetneDnuVolna_ED.CheckedChanged += new System.EventHandler(this.chkVcetneDnuVolna_ED_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 185);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Včetně dnů prac. volna";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(205, 135);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 13);
            this.label10.TabIndex = 84;
            this.label10.Text = "h.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(205, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "h.";
            // 
            // txtInfoPrevodFormatu
            // 
            this.txtInfoPrevodFormatu.BackColor = System.Drawing.SystemColors.Info;
            this.txtInfoPrevodFormatu.Location = new System.Drawing.Point(222, 132);
            this.txtInfoPrevodFormatu.Multiline = true;
            this.txtInfoPrevodFormatu.Name = "txtInfoPrevodFormatu";
            this.txtInfoPrevodFormatu.ReadOnly = true;
            this.txtInfoPrevodFormatu.Size = new System.Drawing.Size(128, 47);
            this.txtInfoPrevodFormatu.TabIndex = 86;
            this.txtInfoPrevodFormatu.Text = "Zadaná hodnota byla převedena z hodinového formátu na desítkový.\r\n";
            this.txtInfoPrevodFormatu.Visible = false;
            // 
            // lblNeschvalenaAbsence
            // 
            this.lblNeschvalenaAbsence.BackColor = System.Drawing.SystemColors.Info;
            this.lblNeschvalenaAbsence.Location = new System.Drawing.Point(16, 8);
            this.lblNeschvalenaAbsence.Multiline = true;
            this.lblNeschvalenaAbsence.Name = "lblNeschvalenaAbsence";
            this.lblNeschvalenaAbsence.Size = new System.Drawing.Size(337, 17);
            this.lblNeschvalenaAbsence.TabIndex = 87;
            this.lblNeschvalenaAbsence.Text = "Neschválená absence se nezapočítává do souhrnů";
            this.lblNeschvalenaAbsence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblNeschvalenaAbsence.Visible = false;
            // 
            // chkNeschvalenaAbsence_ED
            // 
            this.chkNeschvalenaAbsence_ED.AutoSize = true;
            this.chkNeschvalenaAbsence_ED.Location = new System.Drawing.Point(13, 273);
            this.chkNeschvalenaAbsence_ED.Name = "chkNeschvalenaAbsence_ED";
            this.chkNeschvalenaAbsence_ED.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkNeschvalenaAbsence_ED.Size = new System.Drawing.Size(133, 17);
            this.chkNeschvalenaAbsence_ED.TabIndex = 88;
            this.chkNeschvalenaAbsence_ED.Text = "Neschválená absence";
            this.chkNeschvalenaAbsence_ED.UseVisualStyleBackColor = true;
            this.chkNeschvalenaAbsence_ED.CheckedChanged += new System.EventHandler(this.chkNeschvalenaAbsence_ED_CheckedChanged);
            // 
            // frmAbsence_Editace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 366);
            this.Controls.Add(this.chkNeschvalenaAbsence_ED);
            this.Controls.Add(this.lblNeschvalenaAbsence);
            this.Controls.Add(this.txtInfoPrevodFormatu);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkVcetneDnuVolna_ED);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPosledniDenNepritomnostHod_ED);
            this.Controls.Add(this.txtPrvniDenNepritomnostHod_ED);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCelkemHodin);
            this.Controls.Add(this.lblCelkemDnu);
            this.Controls.Add(this.chkPosledniDenPolovinaDne_ED);
            this.Controls.Add(this.chkPrvniDenPolovinaDne_ED);
            this.Controls.Add(this.lblAbsenceDo);
            this.Controls.Add(this.txtAbsenceDo_ED);
            this.Controls.Add(this.dtpAbsenceDo_ED);
            this.Controls.Add(this.txtAbsenceOd_ED);
            this.Controls.Add(this.dtpAbsenceOd_ED);
            this.Controls.Add(this.lblAbsenceOd);
            this.Controls.Add(this.txtZamestnanec);
            this.Controls.Add(this.txtPoznamka_ED);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.lblDruhAbsence);
            this.Controls.Add(this.lblZamestnanec);
            this.Controls.Add(this.cmbDruhAbsence_ED);
            this.Controls.Add(this.PanelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbsence_Editace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editace absence";
            this.Load += new System.EventHandler(this.frmAbsence_Editace_Load);
            this.Shown += new System.EventHandler(this.frmAbsence_Editace_Shown);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmAbsence_Editace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmAbsence_Editace)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
