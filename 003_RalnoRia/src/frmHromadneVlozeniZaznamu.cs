/*
 * Lets the user tick employees in a grid grouped by department, pick a date range and one or two
 * timed events, then insert those events for every ticked employee on every qualifying day. Load
 * copies the caller's period into the date controls and fills the grid; later date edits, picker
 * close-ups and the month spinner reload it. Department header rows are told apart from employee
 * rows only by their ControlDark background, and ticking a header cascades to the rows below it.
 * The insertion runs inside one SQL transaction tied to a new tblHromadneVlozeniDat row, asks
 * about each duplicate, and rolls everything back if the user chooses Storno.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.ComponentModel;

using static RalnoRia.ClassLstOverride;
using mirator;

namespace RalnoRia
{
    public partial class frmHromadneVlozeniZaznamu : Form
    {
        /// <summary>
        /// While true, CellValueChanged returns at once; it is set around every programmatic write
        /// to colVyber so that those writes do not cascade or re-enter the handler.
        /// </summary>
        bool bolDgvCheckBoxOznacenProgramove;
        /// <summary>
        /// Set by the date and time change handlers once loading is over; the picker CloseUp
        /// handlers and the textbox Validated handlers reload the grid only when it is true.
        /// </summary>
        bool bolDataZmenena;
        /// <summary>
        /// Set by CheckData when either the second time or the second type has text, and read by
        /// HromadneVlozeniUdalosti to decide whether a second row is inserted for each day.
        /// </summary>
        bool bolVkladatDruhouUdalost;
        /// <summary>
        /// Running count of rows actually inserted, reset by the insert button before each run and
        /// raised by ZapisDataDoDB after each successful INSERT; it is shown in the success
        /// message.
        /// </summary>
        int intCelkovyPocetVlozenychZaznamu;

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmHromadneVlozeniZaznamu()
        {
            // Fills the combo boxes in the constructor, before Load, so they must already exist;
            // the designer code creates them.
            InitializeComponent();
            // The database is read here, so a connection failure surfaces while the form is being
            // constructed rather than when it is shown.
            NaplnCmbTypyPrichoduOdchodu();
        }
        #endregion

        #region Property

        /// <summary>
        /// Start of the period that filters employees and bounds the insertion; Load copies it into
        /// dtpDatumOd, so it needs a value before the form loads, because a DateTimePicker throws
        /// ArgumentOutOfRangeException for a value below its MinDate, which a default DateTime is.
        /// </summary>
        public DateTime datZobrazovaneObdobiOd { get; set; }
        /// <summary>
        /// End of the period, inclusive as used by the day loop; like the start, it must be set by
        /// the caller before Load assigns it to dtpDatumDo.
        /// </summary>
        public DateTime datZobrazovaneObdobiDo { get; set; }
        #endregion

        #region Globalni promenne

        /// <summary>
        /// True until Load has finished; while true, TextChanged and ValueChanged handlers do not
        /// mark data as changed and the month spinner does not reload the grid, so the initial
        /// value assignments cause no reloads.
        /// </summary>
        private bool bolFormIsLoading = true;
        /// <summary>
        /// Employee IDs ticked in the grid, maintained by the tick-all checkbox and the cell
        /// handler; IDs are only added when absent, so no ID appears twice.
        /// </summary>
        private List<int> lstSeznamOznacenychRadku = new List<int>();
        /// <summary>
        /// Header texts of ticked department rows; header rows carry no ID, so they are tracked by
        /// their displayed text, which for employees without a department is the empty string.
        /// </summary>
        private List<string> lstSeznamOznacenychOddeleni = new List<string>();

        private class BarvaRadkuPozadiPismo
        {
            public string BarvaPozadi { get; set; }
            public string BarvaPisma { get; set; }
        }


        #endregion

        #region EVENTS

        /// <summary>
        /// Metoda spusti se pri načítání formuláře
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmHromadneVlozeniZaznamu_Load(object sender, EventArgs e)
        {
            // Dates must be in place before the grid is filled, because the employee filter
            // compares employment against datZobrazovaneObdobiOd and datZobrazovaneObdobiDo.
            SetDatumOdDoDleParametru();
            ZobrazitZamestnanceVeZvolenemObdobi();
            PrechodNaPosledniVolby();
            // Cleared last so that the programmatic text and value changes made above do not set
            // bolDataZmenena.
            bolFormIsLoading = false;
        }

        /// <summary>
        /// Metoda nastaví defaultní hodnoty pro datumOd a DatumDo
        /// </summary>
        private void SetDatumOdDoDleParametru()
        {
            // Assigning the pickers first and then the textboxes keeps both in step; the textbox
            // sits over the picker at the same position and shows the date as dd.MM.yyyy.
            dtpDatumOd.Value = datZobrazovaneObdobiOd;
            dtpDatumDo.Value = datZobrazovaneObdobiDo;
            txtDatumOd.Text = string.Format("{0:dd.MM.yyyy}", datZobrazovaneObdobiOd);
            txtDatumDo.Text = string.Format("{0:dd.MM.yyyy}", datZobrazovaneObdobiDo);
        }

        /// <summary>
        /// Rebuilds the grid from scratch: each visible employee becomes a row with ID, untick and
        /// display name, and a grey header row holding the department name is inserted before each
        /// new department. Only employees the current user has a right level of at least 2 on, and
        /// who were employed at some point in the displayed period as decided by ClassZamestnanci,
        /// are shown. Because the query orders by department, one header per department change is
        /// enough; once a header for an empty department name has been added, no further headers
        /// are added.
        /// </summary>
        public void ZobrazitZamestnanceVeZvolenemObdobi()
        {
            int intZamestnanecID;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            // Date columns are converted with Czech culture, the same culture used to parse the
            // textbox dates.
            CultureInfo cultureinfo = new System.Globalization.CultureInfo("cs-CZ");

            bool bolZobrazitZamestnance = false;
            bool bolZadnyNeniVeFirme = false;
            // Always false here; it is written into colVyber so every reloaded row starts
            // unticked.
            bool bolFiltruj = false;

            string strFirmaOddeleniPredchozi = string.Empty;
            string strFirmaOddeleni = string.Empty;
            string strZamestnanec = string.Empty;
            // Index of the next row to be added, used to style header rows right after adding
            // them; since Rows was just cleared it always equals Rows.Count.
            int intIndex = 0;

            // This colour is the only marker of a header row; CellValueChanged, CheckData and
            // HromadneVlozeniUdalosti all compare row backgrounds to SystemColors.ControlDark, so
            // changing it here breaks header detection everywhere.
            Color SystemBarvaSedaTmava = SystemColors.ControlDark;


            // Clearing first means every tick is lost on reload; unchecking the tick-all box keeps
            // it consistent with the now unticked rows.
            dataGridView_Zamestnanci.Rows.Clear();
            chkOznacitOdznacitVse.Checked = false;

            string Dotaz = string.Empty;
            // Only employees whose attendance is not hidden are read; the value is passed as the
            // @SkrytDochazku parameter below.
            string strFiltr = "WHERE (SkrytDochazku = @SkrytDochazku) ";


            // Departments with no Poradi sort as 1000, which puts them after any department with a
            // lower order number; within a department rows are sorted by surname, then first name.
            Dotaz = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni " +
                "FROM tblZamestnanci LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                strFiltr +
                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            Dictionary<string, Object> parametry = new Dictionary<string, object>();
            parametry.Add("@SkrytDochazku", false);
            // The reader and connection are closed in the finally block below, whatever happens
            // while rows are read.
            SqlConnection Connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dbRead = ClassSpolecneMetody.UnivesalSqlDataReader(Connection, Dotaz, parametry, false);

            // Čtu údaje o zaměstnancích
            try
            {
            while (dbRead.Read())
            {
                bolZobrazitZamestnance = false;
                // The ID is read before any check because both the rights lookup and the
                // employment lookup are keyed by it.
                intZamestnanecID = Convert.ToInt32(dbRead["ZamestnanecID"]);
                strFirmaOddeleni = Convert.ToString(dbRead["FirmaOddeleni"]);

                // A NULL start or end of employment is passed on as null, leaving the open-ended
                // case to ZamestnanecZamestnanVObdobi.
                if (dbRead["ZamestnanOd"] != DBNull.Value) { datZamestnanOd = Convert.ToDateTime(dbRead["ZamestnanOd"], cultureinfo); } else { datZamestnanOd = null; }
                if (dbRead["ZamestnanDo"] != DBNull.Value) { datZamestnanDo = Convert.ToDateTime(dbRead["ZamestnanDo"], cultureinfo); } else { datZamestnanDo = null; }

                // The employment check runs only when the right level is at least 2; otherwise
                // bolZobrazitZamestnance stays false from the reset above and the employee is
                // skipped.
                if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) >= 2)
                {
                    bolZobrazitZamestnance = ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, false);
                }
                if (bolZobrazitZamestnance)
                {
                    // Convert.ToString turns a NULL department from the outer join into an empty
                    // string, so employees without a department get a header with empty text.
                    if (string.IsNullOrEmpty(strFirmaOddeleni) && !bolZadnyNeniVeFirme)
                    {
                        // Header rows have a null ID cell; later code converts that with
                        // Convert.ToInt32, which gives 0, and uses the 0 to tell headers apart
                        // from employees in the tracking lists.
                        dataGridView_Zamestnanci.Rows.Add(null, bolFiltruj, strFirmaOddeleni);
                        dataGridView_Zamestnanci.Rows[intIndex].DefaultCellStyle.BackColor = SystemBarvaSedaTmava;
                        bolZadnyNeniVeFirme = true;
                        intIndex += 1;
                    }
                    // Je nazev oddeleni stejne jako u zaznamu coz je predesly
                    if (strFirmaOddeleniPredchozi != strFirmaOddeleni && !bolZadnyNeniVeFirme)
                    {
                        dataGridView_Zamestnanci.Rows.Add(null, bolFiltruj, strFirmaOddeleni);
                        dataGridView_Zamestnanci.Rows[intIndex].DefaultCellStyle.BackColor = SystemBarvaSedaTmava;
                        strFirmaOddeleniPredchozi = strFirmaOddeleni;
                        intIndex += 1;
                    }

                    // Vytvorim jmeno pro zobrazeni
                    new ClassZamestnanci.Zamestnanec(intZamestnanecID);
                    // The name format comes from the global display setting, the same one used in
                    // the duplicate warning.
                    strZamestnanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
                    // The ID goes into the hidden colZamestnanecID column, which the insertion
                    // later reads back with Convert.ToInt32.
                    dataGridView_Zamestnanci.Rows.Add(intZamestnanecID, bolFiltruj, strZamestnanec);
                    intIndex += 1;
                }
            }
            }
            finally
            {
                dbRead.Close();
                Connection.Close();
            }
        }

        /// <summary>
        /// Ticks or unticks every grid row, headers included, and updates the tracking lists to
        /// match. Setting the guard flag first stops CellValueChanged from cascading header changes
        /// while this loop writes each cell.
        /// </summary>
        private void chkOznacitOdznacitVse_CheckedChanged(object sender, EventArgs e)
        {
            bool bolOznacitVsechnyRadky = false;
            int intZamestnanciID = 0;
            string strFirmaOddeleni = null;

            bolDgvCheckBoxOznacenProgramove = true;

            // Zjistim novy stav checkboxu
            if (chkOznacitOdznacitVse.CheckState == CheckState.Checked) { bolOznacitVsechnyRadky = true; }
            foreach (DataGridViewRow item in dataGridView_Zamestnanci.Rows)
            {
                // Writes a bool; colVyber also holds 1 and 0 elsewhere, and the readers use
                // Convert.ToInt16, which turns true into 1 and false into 0.
                item.Cells["colVyber"].Value = bolOznacitVsechnyRadky;

                // Header rows have a null ID, which Convert.ToInt32 turns into 0; the catch also
                // maps any non-numeric value to 0, sending the row to the department list below.
                try { intZamestnanciID = Convert.ToInt32(item.Cells["colZamestnanecID"].Value); }
                catch { intZamestnanciID = 0; }

                try { strFirmaOddeleni = Convert.ToString(item.Cells["colZamestnanec"].Value); }
                catch { strFirmaOddeleni = null; }

                // A positive ID marks an employee row; anything else is treated as a header and
                // tracked by its visible text.
                if (intZamestnanciID > 0)
                {
                    // The Contains checks keep the lists free of duplicates and make removal a
                    // no-op for rows that were never tracked.
                    if (bolOznacitVsechnyRadky && !lstSeznamOznacenychRadku.Contains(intZamestnanciID)) { lstSeznamOznacenychRadku.Add(intZamestnanciID); }
                    if (!bolOznacitVsechnyRadky && lstSeznamOznacenychRadku.Contains(intZamestnanciID)) { lstSeznamOznacenychRadku.Remove(intZamestnanciID); }
                }
                else
                {
                    if (bolOznacitVsechnyRadky && !lstSeznamOznacenychOddeleni.Contains(strFirmaOddeleni)) { lstSeznamOznacenychOddeleni.Add(strFirmaOddeleni); }
                    if (!bolOznacitVsechnyRadky && lstSeznamOznacenychOddeleni.Contains(strFirmaOddeleni)) { lstSeznamOznacenychOddeleni.Remove(strFirmaOddeleni); }
                }
            }
            // Reset after the loop so that the user's next click is handled normally.
            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// A checkbox cell keeps its new value in edit state until the cell is left; committing
        /// here makes CellValueChanged fire straight after each click, so header cascades and list
        /// updates happen immediately.
        /// </summary>
        private void dataGridView_Zamestnanci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView_Zamestnanci.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Handles a user's change to a colVyber cell. For a header row it copies the header's new
        /// value to every row below it up to the next header or the end of the grid, updating the
        /// employee ID list; for an employee row it only adds or removes that employee's ID. Header
        /// rows are recognised solely by their ControlDark background.
        /// </summary>
        private void dataGridView_Zamestnanci_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int intZamestannecID = 0;
            string strHlavicka = string.Empty;

            // Pokud je event spusten zmenou checkboxu jen prihlasim riadky do seznamu programove
            if (e.RowIndex < 0) { return; }
            // Writes made by this handler or by the tick-all checkbox raise this event again;
            // returning here stops them from cascading a second time.
            if (bolDgvCheckBoxOznacenProgramove) { return; }

            Color SystemBarvaSedaTmava = SystemColors.ControlDark;
            int intIndexAktualnihoRadku = e.RowIndex;
            int intPocetRadkuVGridu = dataGridView_Zamestnanci.Rows.Count;
            int intZmenitNaOznacit = 0;
            int intZmenitNaZrusit = 0;
            // Set before any cell is written so that the writes in the loop below do not re-enter
            // this handler.
            bolDgvCheckBoxOznacenProgramove = true;

            Color SystemBarvaSedaTmavarowa = dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].DefaultCellStyle.BackColor;

            // pokud je to hlavicka firmy oddeleni
            if (SystemBarvaSedaTmavarowa == SystemBarvaSedaTmava)
            {
                // Reads the header's value as 0 or 1; colVyber may hold true, false, "1", "0" or
                // null, and Convert.ToInt16 maps null to 0.
                intZmenitNaZrusit = Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colVyber"].Value);
                strHlavicka = Convert.ToString(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colZamestnanec"].Value);
                // A ticked header records its text in the department list, an unticked one removes
                // it; any other value leaves the list and intZmenitNaOznacit at 0.
                if (intZmenitNaZrusit == 1)
                {
                    intZmenitNaOznacit = 1;
                    if (!lstSeznamOznacenychOddeleni.Contains(strHlavicka))
                    {
                        lstSeznamOznacenychOddeleni.Add(strHlavicka);
                    }
                }
                else if (intZmenitNaZrusit == 0)
                {
                    intZmenitNaOznacit = 0;
                    if (lstSeznamOznacenychOddeleni.Contains(strHlavicka))
                    {
                        lstSeznamOznacenychOddeleni.Remove(strHlavicka);
                    }
                }
                // Rows[i] and intIndexAktualnihoRadku advance together, so each pass first
                // overwrites the row inspected in the previous pass, starting with the header
                // itself; a row's old value is read before it is overwritten.
                for (int i = intIndexAktualnihoRadku; i < intPocetRadkuVGridu; i++)
                {
                    dataGridView_Zamestnanci.Rows[i].Cells["colVyber"].Value = intZmenitNaOznacit;

                    // Stops when the row just written is the last one, so the index is never moved
                    // past the grid.
                    if (intIndexAktualnihoRadku == (intPocetRadkuVGridu - 1)) { break; }
                    intIndexAktualnihoRadku += 1;

                    // The next row's old tick state, background and ID are read before the
                    // following pass overwrites its tick with the header's value.
                    intZmenitNaZrusit = Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colVyber"].Value);
                    SystemBarvaSedaTmavarowa = dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].DefaultCellStyle.BackColor;
                    try { intZamestannecID = Convert.ToInt32(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colZamestnanecID"].Value); }
                    catch { intZamestannecID = 0; }

                    // For an employee row that was ticked before the overwrite the ID is removed
                    // from the list, and for one that was not ticked it is added; a header row has
                    // ID 0 and changes no list.
                    if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colVyber"].Value) == 1)
                    {
                        dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colVyber"].Value = true;
                        if (intZamestannecID > 0)
                        {
                            if (lstSeznamOznacenychRadku.Contains(intZamestannecID)) { lstSeznamOznacenychRadku.Remove(intZamestannecID); }
                        }
                    }
                    else
                    {
                        if (intZamestannecID > 0)
                        {
                            if (!lstSeznamOznacenychRadku.Contains(intZamestannecID)) { lstSeznamOznacenychRadku.Add(intZamestannecID); }
                        }
                    }

                    // The following header is reached: the loop ends before that header is
                    // written, so the cascade never spills into the next department.
                    if (SystemBarvaSedaTmavarowa == SystemBarvaSedaTmava) { break; }
                }
            }
            else
            {
                // Je to radek se zamestnancem
                try { intZamestannecID = Convert.ToInt32(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colZamestnanecID"].Value); }
                catch { intZamestannecID = 0; }

                // A single employee row is ticked when its value converts to 1; the ID is then
                // added, otherwise removed, with the Contains checks keeping the list
                // duplicate-free.
                if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colVyber"].Value) == 1)
                {
                    // Writing true while the guard flag is set does not re-enter the handler; the
                    // cell's TrueValue is "1", so either form converts back to 1.
                    dataGridView_Zamestnanci.Rows[intIndexAktualnihoRadku].Cells["colVyber"].Value = true;
                    if (intZamestannecID > 0)
                    {
                        if (!lstSeznamOznacenychRadku.Contains(intZamestannecID)) { lstSeznamOznacenychRadku.Add(intZamestannecID); }
                    }
                }
                else
                {
                    if (intZamestannecID > 0)
                    {
                        if (lstSeznamOznacenychRadku.Contains(intZamestannecID)) { lstSeznamOznacenychRadku.Remove(intZamestannecID); }
                    }
                }
            }
            // Always reset at the end, since both branches above finish without returning early.
            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// Picking a date in the dropdown updates the overlaid textbox and the period, then reloads
        /// the grid; nothing happens unless some date or time input has changed since loading.
        /// </summary>
        private void dtpDatumOd_CloseUp(object sender, EventArgs e)
        {
            if (bolDataZmenena)
            {
                txtDatumOd.Text = string.Format("{0:dd.MM.yyyy}", dtpDatumOd.Value);
                datZobrazovaneObdobiOd = dtpDatumOd.Value;
                ZobrazitZamestnanceVeZvolenemObdobi();
            }
        }

        /// <summary>
        /// Same as the start picker: the textbox and datZobrazovaneObdobiDo follow the chosen date
        /// before the grid is reloaded with the new end.
        /// </summary>
        private void dtpDatumDo_CloseUp(object sender, EventArgs e)
        {
            if (bolDataZmenena)
            {
                txtDatumDo.Text = string.Format("{0:dd.MM.yyyy}", dtpDatumDo.Value);
                datZobrazovaneObdobiDo = dtpDatumDo.Value;
                ZobrazitZamestnanceVeZvolenemObdobi();
            }
        }

        /// <summary>
        /// Sets the period to a whole calendar month, offset from the current month by the spinner
        /// value. The first day of the current month is shifted by that many months; the end is the
        /// first day of the following month minus one day, e.g. for a 30-day target month the
        /// result is day 1 to day 30, and for February in a leap year day 1 to day 29.
        /// </summary>
        private void numericUpDown_Obdobi_ValueChanged(object sender, EventArgs e)
        {
            int intMesicu = (int)numericUpDown_Obdobi.Value;
            DateTime datDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime datFirstDay = datDate.AddMonths(intMesicu);
            // datFirstDay is already day 1, so subtracting Day - 1 subtracts zero days and the
            // start stays on the 1st.
            DateTime datMonthStart = datFirstDay.AddDays(-(datFirstDay.Day - 1));
            // AddMonths(1) gives the 1st of the next month; subtracting its Day, which is 1, steps
            // back to the last day of the target month.
            DateTime datMonthEnd = datFirstDay.AddMonths(1).AddDays(-datFirstDay.AddMonths(1).Day);

            txtDatumOd.Text = string.Format("{0:dd.MM.yyyy}", datMonthStart);
            txtDatumDo.Text = string.Format("{0:dd.MM.yyyy}", datMonthEnd);
            datZobrazovaneObdobiOd = datMonthStart;
            datZobrazovaneObdobiDo = datMonthEnd;
            // These picker assignments raise ValueChanged, which marks the data as changed once
            // loading is over.
            dtpDatumOd.Value = datMonthStart;
            dtpDatumDo.Value = datMonthEnd;
            // During loading, Load fills the grid itself, so no reload is done here.
            if (bolFormIsLoading == false) { ZobrazitZamestnanceVeZvolenemObdobi(); }
        }

        /// <summary>
        /// Enter is swallowed and turned into Tab, so focus moves on and Validating and Validated
        /// run, which is what reloads the grid.
        /// </summary>
        private void txtDatumOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Any edit after loading marks the dates as changed, which Validated requires before it
        /// parses and reloads.
        /// </summary>
        private void txtDatumOd_TextChanged(object sender, EventArgs e)
        {
            if (!bolFormIsLoading) { bolDataZmenena = true; }
        }

        /// <summary>
        /// Runs only after Validating has passed, so the text is expected to parse as a cs-CZ date,
        /// e.g. "05.03.2024"-style dd.MM.yyyy input; the picker follows the textbox before the grid
        /// is reloaded.
        /// </summary>
        private void txtDatumOd_Validated(object sender, EventArgs e)
        {
            if (!bolFormIsLoading && bolDataZmenena == true)
            {
                CultureInfo cultureinfo = new System.Globalization.CultureInfo("cs-CZ");
                datZobrazovaneObdobiOd = Convert.ToDateTime(txtDatumOd.Text, cultureinfo);
                dtpDatumOd.Value = datZobrazovaneObdobiOd;
                ZobrazitZamestnanceVeZvolenemObdobi();
            }
        }

        /// <summary>
        /// An empty textbox is rejected with an error icon and e.Cancel, which keeps focus in the
        /// field; any other text is passed to mirator.CheckData.DateField with the same event args
        /// for the format check.
        /// </summary>
        private void txtDatumOd_Validating(object sender, CancelEventArgs e)
        {
            // Kontrola jestli je datum od prazdne
            if (string.IsNullOrEmpty(txtDatumOd.Text))
            {
                errorProvider_frmHromadneVlozeniZaznamu.SetError(txtDatumOd, "Datum musí být zadáno");
                e.Cancel = true;
                return;
            }
            // Kontrola jestli je datum ve spravnem formatu
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmHromadneVlozeniZaznamu, warningProvider_frmDochazkaSouhrn, sender, e);

        }

        /// <summary>
        /// Same Enter-to-Tab handling as the start date, so leaving the field validates it and can
        /// reload the grid.
        /// </summary>
        private void txtDatumDo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Marks the dates as changed after loading so that Validated and the picker CloseUp
        /// handlers act.
        /// </summary>
        private void txtDatumDo_TextChanged(object sender, EventArgs e)
        {
            if (!bolFormIsLoading) { bolDataZmenena = true; }
        }

        /// <summary>
        /// Mirrors the start-date handler: parses with cs-CZ culture, moves the picker to the
        /// parsed date and reloads the grid.
        /// </summary>
        private void txtDatumDo_Validated(object sender, EventArgs e)
        {
            if (!bolFormIsLoading && bolDataZmenena == true)
            {
                CultureInfo cultureinfo = new System.Globalization.CultureInfo("cs-CZ");
                datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, cultureinfo);
                dtpDatumDo.Value = datZobrazovaneObdobiDo;
                ZobrazitZamestnanceVeZvolenemObdobi();
            }
        }

        /// <summary>
        /// Empty input cancels validation with an error; otherwise the format check is done by
        /// mirator.CheckData.DateField with the same arguments as for the start date.
        /// </summary>
        private void txtDatumDo_Validating(object sender, CancelEventArgs e)
        {
            // Kontrola jestli je datum do prazdne
            if (string.IsNullOrEmpty(txtDatumDo.Text))
            {
                errorProvider_frmHromadneVlozeniZaznamu.SetError(txtDatumDo, "Datum musí být zadáno");
                e.Cancel = true;
                return;
            }
            // Kontrola jestli je datum ve spravnem formatu
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmHromadneVlozeniZaznamu, warningProvider_frmDochazkaSouhrn, sender, e);
        }

        /// <summary>
        /// Only records that a change happened; the reload itself waits for the dropdown's CloseUp.
        /// </summary>
        private void dtpDatumDo_ValueChanged(object sender, EventArgs e)
        {
            if (!bolFormIsLoading) { bolDataZmenena = true; }
        }

        /// <summary>
        /// Only records that a change happened; the reload itself waits for the dropdown's CloseUp.
        /// </summary>
        private void dtpDatumOd_ValueChanged(object sender, EventArgs e)
        {
            if (!bolFormIsLoading) { bolDataZmenena = true; }
        }
        #endregion

        /// <summary>
        /// Loads every event type, ordered by Poradi, into both event combo boxes. Only the second
        /// combo gets a leading empty item, so the second event can be left blank while the first
        /// one requires a real choice.
        /// </summary>
        private void NaplnCmbTypyPrichoduOdchodu()
        {
            int intTypPrichoduOdchoduID;
            string strTypPrichoduOdchodu = string.Empty;

            string strSqlQuery = "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu FROM tblPrichodyOdchodyTypy ORDER BY Poradi";

            // Načtu žaznamy
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // The connection is opened by hand here and closed after the reader is finished with.
            dbConnection.Open();

            // Prvni je prazdny zaznam
            cmbTypPrichoduOdchodu2.Items.Add(string.Empty);
            // Each row becomes a separate lstTypPrichoduOdchodu object per combo, carrying the ID
            // that HromadneVlozeniUdalosti later reads from SelectedItem.
            using (SqlCommand dbCommand = new SqlCommand(strSqlQuery, dbConnection))
            {
                SqlDataReader dbReader = dbCommand.ExecuteReader();
                while (dbReader.Read())
                {
                    intTypPrichoduOdchoduID = Convert.ToInt32(dbReader["TypPrichoduOdchoduID"]);
                    strTypPrichoduOdchodu = Convert.ToString(dbReader["TypPrichoduOdchodu"]);
                    cmbTypPrichoduOdchodu1.Items.Add(new lstTypPrichoduOdchodu(intTypPrichoduOdchoduID, strTypPrichoduOdchodu));
                    cmbTypPrichoduOdchodu2.Items.Add(new lstTypPrichoduOdchodu(intTypPrichoduOdchoduID, strTypPrichoduOdchodu));
                }
                dbReader.Close();
            }
            dbConnection.Close();
        }

        private void PrechodNaPosledniVolby()
        {
        }

        private void UlozPosledniVolby()
        {
        }

        /// <summary>
        /// Validates the inputs, resets the insert counter and runs the transactional insertion.
        /// "OK" reports the number of inserted rows formatted with group separators, "Cancel"
        /// reports the rollback; any exception rethrown by HromadneVlozeniUdalosti propagates out
        /// of this handler.
        /// </summary>
        private void btnVlozitHromadneUdalost_Click(object sender, EventArgs e)
        {
            // Nothing is written unless CheckData passes; it also sets bolVkladatDruhouUdalost,
            // which the insertion relies on, so it must run first.
            if (!CheckData()) { return; }

            string strVysledek = string.Empty;

            intCelkovyPocetVlozenychZaznamu = 0;
            strVysledek = HromadneVlozeniUdalosti();
            if (strVysledek == "OK")
            {
                MessageBox.Show("Události pro vybrané období a zaměstnance byly vloženy do evidence docházky." + Environment.NewLine + Environment.NewLine +
                    "Celkový počet vložených záznamů: " + string.Format("{0:N0}", intCelkovyPocetVlozenychZaznamu)  , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (strVysledek == "Cancel")
            {
                MessageBox.Show("Hromadné vkládání událostí bylo stornováno.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            UlozPosledniVolby();
        }

        /// <summary>
        /// Returns true when at least one employee row is ticked, the first time parses as a
        /// TimeSpan, the first type is chosen, and, if any second-event field has text, the second
        /// time and type are valid and differ from the first ones. Each failure places an error
        /// icon on the offending control; all checks run, so every problem is shown at once.
        /// </summary>
        private bool CheckData()
        {
            bool bolErrors = false;
            TimeSpan timZatizovaciCas;
            // Reset on each call so that clearing the second event's fields stops a second row
            // from being inserted.
            bolVkladatDruhouUdalost = false;

            errorProvider_frmHromadneVlozeniZaznamu.Clear();

            // Kontroluji, jestli je zaznamenán minimálně 1 řádek
            bool bolJeZaznamenanRadek = false;
            Color SystemBarvaSedaTmava = SystemColors.ControlDark;

            foreach (DataGridViewRow item in dataGridView_Zamestnanci.Rows)
            {
                // Header rows are skipped even if ticked, because they have no employee ID; only a
                // ticked employee row counts.
                if (item.DefaultCellStyle.BackColor != SystemBarvaSedaTmava && Convert.ToInt16(item.Cells["colVyber"].Value) == 1)
                {
                    bolJeZaznamenanRadek = true;
                }
            }
            if (!bolJeZaznamenanRadek) { errorProvider_frmHromadneVlozeniZaznamu.SetError(dataGridView_Zamestnanci, "Není vybrán žádný zaměstnanec pro hromadné vložení dat"); bolErrors = true; }
            else { errorProvider_frmHromadneVlozeniZaznamu.SetError(dataGridView_Zamestnanci, string.Empty); }

            // Kontroluji čas 1
            if (!string.IsNullOrEmpty(txtCas1.Text))
            {
                // TimeSpan.Parse accepts forms like "7:30"; text that fails to parse raises an
                // exception, which is turned into an error icon.
                try { timZatizovaciCas = TimeSpan.Parse(txtCas1.Text); }
                catch { errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas1, "Čas příchodu nebo odchodu není ve správném formátu"); bolErrors = true; }
            }
            else
            {
                errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas1, "Čas příchodu nebo odchodu musí být zadán");
                bolErrors = true;
            }

            // Kontroluji druh události 1
            if (string.IsNullOrEmpty(cmbTypPrichoduOdchodu1.Text))
            {
                errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu1, "Není zadán typ příchodu nebo odchodu"); bolErrors = true;
            }
            else
            {
                errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu1, string.Empty);
            }

            // Kontroluji čas 2 jen pokud jsou zadaná nějaká data na druhou událost
            if (!string.IsNullOrEmpty(txtCas2.Text) || !string.IsNullOrEmpty(cmbTypPrichoduOdchodu2.Text))
            {
                bolVkladatDruhouUdalost = true;
                if (!string.IsNullOrEmpty(txtCas2.Text))
                {
                    try { timZatizovaciCas = TimeSpan.Parse(txtCas2.Text); }
                    catch { errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas2, "Čas příchodu nebo odchodu není ve správném formátu"); bolErrors = true; }
                }
                else
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas2, "Čas příchodu nebo odchodu musí být zadán");
                    bolErrors = true;
                }

                // Kontroluji druh události 2
                if (string.IsNullOrEmpty(cmbTypPrichoduOdchodu2.Text))
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu2, "Není zadán typ příchodu nebo odchodu"); bolErrors = true;
                }
                else
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu2, string.Empty);
                }

                // Kontrola jestli nejsou stejné časy
                if (txtCas1.Text == txtCas2.Text)
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas1, "Zadané časy události se shodují");
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas2, "Zadané časy události se shodují");
                    bolErrors = true;
                }
                else
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas1, string.Empty);
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(txtCas2, string.Empty);
                }
                // The type texts are compared, so two events of the same type are rejected even
                // with different times.
                if (cmbTypPrichoduOdchodu1.Text == cmbTypPrichoduOdchodu2.Text)
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu1, "Jsou zadány stejné události");
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu2, "Jsou zadány stejné události");
                    bolErrors = true;
                }
                else
                {
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu1, string.Empty);
                    errorProvider_frmHromadneVlozeniZaznamu.SetError(cmbTypPrichoduOdchodu2, string.Empty);
                }
            }


            if (bolErrors) { return false; }
            return true;
        }

        /// <summary>
        /// Metoda slouží k hromadnému vložení událostí které jsou nastaveny na panelu události
        /// </summary>
        /// <returns></returns>
        private string HromadneVlozeniUdalosti()
        {
            string strVratit = string.Empty;
            int intSkupinaZaznamuID = 0;
            TimeSpan timCas1;
            TimeSpan timCas2;
            int intZamestnanecID;
            int intTypPrichoduOdchoduID1;
            int intTypPrichoduOdchoduID2;
            int intZdrojID;
            int intVytvorilUzivatelID;
            int intNovaUdalostBudeVlozena;
            string strPoznamka1;
            string strPoznamka2;

            // The pickers are read, not the properties; the textboxes keep both in step after
            // validation.
            DateTime datDatumOd = dtpDatumOd.Value;
            DateTime datDatumDo = dtpDatumDo.Value;
            // Off means weekends and public holidays are skipped; on means they are treated like
            // working days.
            bool bolVkadatUdalostDoNeplatnichDnu = chkVlozitUdalostPokudJeVolnyDen.Checked;
            // When on, this overrides the working-day decision for every day: an event is inserted
            // exactly on days that already hold a non-ignored record for the employee.
            bool bolVkadatUdalostDoZaznamu = chkVlozitUdalostJenPokudJeZaznam.Checked;
            Color SystemBarvaSedaTmava = SystemColors.ControlDark;

            intVytvorilUzivatelID = ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value;
            // Every row inserted here gets ZdrojID 3 and so can be told apart from records entered
            // by other means.
            intZdrojID = 3;
            timCas1 = TimeSpan.Zero;

            strPoznamka1 = txtPoznamka1.Text;
            strPoznamka2 = txtPoznamka2.Text;

            //Načtení státních svátků pro všechny roky zvoleného období
            List<DateTime> holidays = new List<DateTime>(ClassSpolecneMetody.SvatkyVolneDny(datDatumOd.Year));
            // SvatkyVolneDny covers one year, so every year touched by the period is added, e.g. a
            // period from December to January loads both years.
            for (int intRok = datDatumOd.Year + 1; intRok <= datDatumDo.Year; intRok++) { holidays.AddRange(ClassSpolecneMetody.SvatkyVolneDny(intRok)); }

            // Zjistuji id typu udalosti do kterych se bude vkladat
            intTypPrichoduOdchoduID1 = ((lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu1.SelectedItem).intTypPrichoduOdchoduID;
            //  Controluji jestli je zadan druhy typ udalosti
            try { intTypPrichoduOdchoduID2 = ((lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu2.SelectedItem).intTypPrichoduOdchoduID; }
            catch { intTypPrichoduOdchoduID2 = 0; }
            
            // Zjistuji casy ktere se budou vkladat
            try { timCas1 = TimeSpan.Parse(txtCas1.Text); }
            catch { timCas1 = TimeSpan.Zero; }
            // An empty second time makes Parse throw and falls back to zero; it is only used when
            // bolVkladatDruhouUdalost is set.
            try { timCas2 = TimeSpan.Parse(txtCas2.Text); }
            catch { timCas2 = TimeSpan.Zero; }

            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();

            // ProvedemengeTransaction tzn databazevou transakci abych mohl udělat storno pokud to uzivatel vyžaduje
            SqlTransaction TransakceHromadneVlozeni = dbConnection.BeginTransaction();

            try
            {
            // Zapisu sdruzene id hromadneho vlozeni
            intSkupinaZaznamuID = ZapisHromadneVlozeniID(dbConnection, TransakceHromadneVlozeni, ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value);

            // Hromadně vlozím pro každého zaměstnance danou událost pokud je Cbox Zaměstnanec zaznamenán
            foreach (DataGridViewRow item in dataGridView_Zamestnanci.Rows)
            {
                // Only ticked employee rows are processed; header rows are excluded by their
                // background.
                if (item.DefaultCellStyle.BackColor != SystemBarvaSedaTmava && Convert.ToInt16(item.Cells["colVyber"].Value) == 1)
                {
                    intNovaUdalostBudeVlozena = 0;
                    intZamestnanecID = Convert.ToInt32(item.Cells["colZamestnanecID"].Value);
                    // EachDay yields the days from start to end; each day is decided on its own,
                    // so a choice for one day never carries over to the next.
                    foreach (DateTime day in ClassSpolecneMetody.EachDay(datDatumOd, datDatumDo))
                    {
                        // pokud je den ve svatek nebo o vikendu zkontroluji jestli je povolene vkladat do dnu volna
                        if (holidays.Contains(day) || day.DayOfWeek == DayOfWeek.Sunday || day.DayOfWeek == DayOfWeek.Saturday)
                        {
                            // pokud povoluju vkladat do dnu volna prihlasim ze událost bude vložena
                            if (bolVkadatUdalostDoNeplatnichDnu)
                            {
                               intNovaUdalostBudeVlozena = 1;
                            }
                            else
                            {
                                intNovaUdalostBudeVlozena = 0;
                            }
                        }
                        else
                        {
                            intNovaUdalostBudeVlozena = 1;
                        }
                        // Pokud mam povoleno vkladat jen do dni kdy mam zaznamenanou evidenci muzu kontrolovat zaznamenany zaznam v urcitem datu
                        if (bolVkadatUdalostDoZaznamu) // V tomto pripade je to povolené
                        {
                            // The lookup runs inside the same transaction, so records inserted
                            // earlier in this batch also count.
                            if (JeZaznamVedni(dbConnection, TransakceHromadneVlozeni, intZamestnanecID, day)) // V techto dnech je evidovany zaznam
                            {
                                intNovaUdalostBudeVlozena = 1;
                            }
                            else
                            {
                                intNovaUdalostBudeVlozena = 0;
                            }
                        }

                        if (intNovaUdalostBudeVlozena == 1) // Povolil jsem vkladat udalost do platnych dnu kdz neni zaznam / povolene je vkladat jen do zaznamenané evidence
                        {
                            // Vkladam data pro 1 sloupec
                            if (ZapisDataDoDB(dbConnection, TransakceHromadneVlozeni, intZamestnanecID, intSkupinaZaznamuID, day, timCas1, intTypPrichoduOdchoduID1, intZdrojID, intVytvorilUzivatelID, strPoznamka1) == "Cancel")
                            {
                                strVratit = "Cancel";
                                // Rolling back here undoes every row of the batch, including the
                                // group row, before the connection is closed and the method
                                // returns.
                                TransakceHromadneVlozeni.Rollback(); // Provede rollback - tzn vrati do puvodniho stavu datab
                                TransakceHromadneVlozeni.Dispose();
                                dbConnection.Close();
                                return strVratit;
                            }

                            // 2. sloupec pokud je nastaven boolean podmínkou
                            if (bolVkladatDruhouUdalost)
                            {
                                if (ZapisDataDoDB(dbConnection, TransakceHromadneVlozeni, intZamestnanecID, intSkupinaZaznamuID, day, timCas2, intTypPrichoduOdchoduID2, intZdrojID, intVytvorilUzivatelID, strPoznamka2) == "Cancel")
                                {
                                    strVratit = "Cancel";
                                    TransakceHromadneVlozeni.Rollback(); // Provede rollback - tzn vrati do puvodniho stavu datab
                                    TransakceHromadneVlozeni.Dispose();
                                    dbConnection.Close();
                                    return strVratit;
                                }
                            }
                        }
                    }
                }
                // Set after each processed grid row, so the result is "OK" as long as at least one
                // row exists and no cancel happened.
                strVratit = "OK";
            }

            

            // A commit happens only on "OK"; an empty result leaves the transaction neither
            // committed nor rolled back before it is disposed below.
            if (strVratit == "OK")
            {
                TransakceHromadneVlozeni.Commit();
            }
            else if (strVratit == "Cancel")
            {
                TransakceHromadneVlozeni.Rollback(); // Provede rollback - tzn vrati do puvodniho stavu datab
            }
            }
            catch
            {
                // The rollback is attempted on any exception, and the finally still disposes the
                // transaction and closes the connection if the rollback itself fails.
                try { TransakceHromadneVlozeni.Rollback(); } // Provede rollback - tzn vrati do puvodniho stavu datab
                finally
                {
                    TransakceHromadneVlozeni.Dispose();
                    dbConnection.Close();
                }
                // throw without an argument keeps the original exception and its stack trace.
                throw;
            }

            TransakceHromadneVlozeni.Dispose();
            dbConnection.Close();
            return strVratit;
        }

        private int ZapisHromadneVlozeniID(SqlConnection dbConnection, SqlTransaction TransakceHromadneVlozeni, int intUzivatelID)
        {
            string strSqlInsertCommand = string.Empty;
            string strSqlInsertQuery = string.Empty;
            int intLastIDzaznamu = 0;

            // Zaznam v prehledu
            strSqlInsertCommand = "INSERT INTO tblHromadneVlozeniDat (VytvorilUzivatelID) ";
            strSqlInsertQuery = string.Empty;
            strSqlInsertQuery = strSqlInsertQuery + @"@VytvorilUzivatelID, ";
            // Cuts the trailing ", " and adds a space, giving "VALUES (@VytvorilUzivatelID )".
            strSqlInsertQuery = strSqlInsertQuery.Substring(0, strSqlInsertQuery.Length - 2) + " ";
            strSqlInsertQuery = "VALUES (" + strSqlInsertQuery + ")";

            // Vlozim prazdny zaznam pro hromadne vlozeni
            using (SqlCommand dbCommand = new SqlCommand(strSqlInsertCommand + strSqlInsertQuery, dbConnection, TransakceHromadneVlozeni))
            {
                // Parametry
                dbCommand.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", intUzivatelID));

                // Nahrazeni prazdnych polozek
                foreach (IDataParameter dbParams in dbCommand.Parameters)
                {
                    // Any null parameter value is replaced by DBNull.Value, the form SqlClient
                    // expects for a SQL NULL.
                    if (dbParams.Value == null) { dbParams.Value = DBNull.Value; }
                }
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
            }

            // @@Identity holds the last identity value generated on this connection, so this must
            // follow the insert directly.
            using (SqlCommand dbCommandMaxId = new SqlCommand("SELECT HromadneVlozeniID AS LastHromadneVlozeniID FROM tblHromadneVlozeniDat WHERE HromadneVlozeniID = @@Identity; ", dbConnection, TransakceHromadneVlozeni))
            {
                SqlDataReader dbReader = dbCommandMaxId.ExecuteReader();
                if (dbReader.HasRows)
                {
                    dbReader.Read();
                    intLastIDzaznamu = Convert.ToInt32(dbReader["LastHromadneVlozeniID"]);
                }
                dbReader.Close();
            }
            return intLastIDzaznamu;
        }

        /// <summary>
        /// Inserts one event row unless a non-ignored event already exists at the same moment, in
        /// which case the user decides. Returns "" when no duplicate was found, "Yes" when the user
        /// chose to insert anyway, "No" when this event was skipped and "Cancel" when the whole
        /// batch must stop; only the first two lead to an insert.
        /// </summary>
        private string ZapisDataDoDB(SqlConnection dbConnection, SqlTransaction TransakceHromadneVlozeni, int intZamestnanecID, int intHromadneVlozeniID, DateTime datDatumUdalosti, TimeSpan timCasUdalosti, int intTypPrichodOdchoduID, int intZdrojID, int intVytvorilUzivatelID, string strPoznamka)
        {
            string strSqlInsertCommand = string.Empty;
            string strSqlInsertQuery = string.Empty;
            string strVratit = string.Empty;
            string strTypUdalostiPovodni = string.Empty;
            string strJmenoZamestnance = string.Empty;
            string strNovyCas = string.Empty;
            string strDatumUdalosti = string.Empty;

            DateTime? datDatumCas = null;

   

            // Kontrola jestli dany zadany zamestnanec na zadaneho datumu a zadaneho casu už nema zaznamenanou udalost
            strTypUdalostiPovodni = KontrolaDuplicityZaznamu(dbConnection, TransakceHromadneVlozeni, intZamestnanecID, datDatumUdalosti, timCasUdalosti);
            // A non-empty result is the type name of the existing event, shown in the prompt
            // below.
            if (!string.IsNullOrEmpty(strTypUdalostiPovodni))
            {
                strJmenoZamestnance = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
                strDatumUdalosti = string.Format("{0:dd. MM. yyyy}", datDatumUdalosti);
                // The day plus the time gives the moment shown in the prompt, e.g. time 7:30 on a
                // given day is shown as 07:30.
                strNovyCas = string.Format("{0:HH:mm}", datDatumUdalosti.Add(timCasUdalosti));

                // The default button is No, so pressing Enter skips this event rather than
                // inserting a duplicate or cancelling the batch.
                DialogResult result = MessageBox.Show("Zaměstnanec " + strJmenoZamestnance + " má již dne " + strDatumUdalosti + " v čase " + strNovyCas + " evidovanou událost " + strTypUdalostiPovodni + Environment.NewLine + Environment.NewLine +
                    "Chcete přsto vložit událost?" + Environment.NewLine +
                    "ANO - vloží v daný čas duplicitní událost" + Environment.NewLine +
                    "NE - událost se nevloží a bude se pokračovat ve vkládání pro další zaměstnance a dny" + Environment.NewLine +
                    "STORNO - zruší se hromadné vkládání událostí" ,
                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                // "Cancel" and "No" return before the insert; the caller rolls back on "Cancel"
                // and just continues on "No".
                if (result == DialogResult.Cancel) { strVratit = "Cancel"; return strVratit; }
                else if (result == DialogResult.No) { strVratit = "No"; return strVratit; }
                else { strVratit = "Yes"; }
            }

            // Sestaveni sql retezce pro vlozeni noveho zaznamu
            datDatumCas = new DateTime(datDatumUdalosti.Year, datDatumUdalosti.Month, datDatumUdalosti.Day, timCasUdalosti.Hours, timCasUdalosti.Minutes, 0);
            strSqlInsertCommand = "INSERT INTO tblPrichodyOdchody (ZamestnanecID, TypPrichoduOdchoduID, HromadneVlozeniID, DatumCas, ZdrojID, VytvorilUzivatelID, Poznamka) ";
            strSqlInsertQuery = string.Empty;
            strSqlInsertQuery = strSqlInsertQuery + @"@ZamestnanecID, ";
            strSqlInsertQuery = strSqlInsertQuery + @"@TypPrichoduOdchoduID, ";
            strSqlInsertQuery = strSqlInsertQuery + @"@HromadneVlozeniID, ";
            strSqlInsertQuery = strSqlInsertQuery + @"@DatumCas, ";
            strSqlInsertQuery = strSqlInsertQuery + @"@ZdrojID, ";
            strSqlInsertQuery = strSqlInsertQuery + @"@VytvorilUzivatelID, ";
            strSqlInsertQuery = strSqlInsertQuery + @"@Poznamka, ";
            // Removes the last ", " so the list of seven parameters ends cleanly before the
            // closing bracket.
            strSqlInsertQuery = strSqlInsertQuery.Substring(0, strSqlInsertQuery.Length - 2) + " ";
            strSqlInsertQuery = "VALUES (" + strSqlInsertQuery + ")";


            // Poku ne tak vložím novou událost
            using (SqlCommand dbCommand = new SqlCommand(strSqlInsertCommand + strSqlInsertQuery, dbConnection, TransakceHromadneVlozeni))
            {
                // Parametry
                dbCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                dbCommand.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichodOdchoduID));
                dbCommand.Parameters.Add(new SqlParameter("@HromadneVlozeniID", intHromadneVlozeniID));
                dbCommand.Parameters.Add(new SqlParameter("@DatumCas", datDatumCas));
                dbCommand.Parameters.Add(new SqlParameter("@ZdrojID", intZdrojID));
                dbCommand.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", intVytvorilUzivatelID));
                // An empty note is stored as an empty string, not as NULL; only null values are
                // swapped for DBNull below.
                dbCommand.Parameters.Add(new SqlParameter("@Poznamka", strPoznamka));

                // Nahrazeni prazdnych polozek
                foreach (IDataParameter dbParams in dbCommand.Parameters)
                {
                    if (dbParams.Value == null) { dbParams.Value = DBNull.Value; }
                }
                dbCommand.ExecuteNonQuery();
                // Counted only after ExecuteNonQuery succeeds, so skipped duplicates are not
                // included.
                intCelkovyPocetVlozenychZaznamu += 1;
            }

            return strVratit;
        }

        /// <summary>
        /// Returns the type name of an existing non-ignored event for the employee at exactly the
        /// given day plus time, or an empty string if there is none. It runs in the batch
        /// transaction, so events inserted earlier in the same batch are found too.
        /// </summary>
        private string KontrolaDuplicityZaznamu(SqlConnection dbConnection, SqlTransaction TransakceHromadneVlozeni, int intZamestnanecID, DateTime datDatumUdalosti, TimeSpan timCasUdalosti)
        {
            string strVratit = string.Empty;
            DateTime datDatumTimeUdalosti = DateTime.MinValue;
            string strSqlQuery = "WHERE (ZamestnanecID = @ZamestnanecID AND DatumCas = @DatumCasUdalosti) AND Ignorovat = 0";

            // The check matches DatumCas exactly, so the day and the time are combined first.
            datDatumTimeUdalosti = datDatumUdalosti.Add(timCasUdalosti);

            using (SqlCommand dbCommand = new SqlCommand("SELECT tblPrichodyOdchodyTypy.TypPrichoduOdchodu FROM tblPrichodyOdchody INNER JOIN tblPrichodyOdchodyTypy ON tblPrichodyOdchody.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID " + strSqlQuery, dbConnection, TransakceHromadneVlozeni))
            {
                // Parametry
                dbCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                dbCommand.Parameters.Add(new SqlParameter("@DatumCasUdalosti", datDatumTimeUdalosti));

                // Nahrazeni prazdnych polozek
                foreach (IDataParameter dbParams in dbCommand.Parameters)
                {
                    if (dbParams.Value == null) { dbParams.Value = DBNull.Value; }
                }

                SqlDataReader dbReader = dbCommand.ExecuteReader();
                // Only the first matching row is read; its type name is all the prompt needs.
                if (dbReader.HasRows)
                {
                    dbReader.Read();
                    strVratit = Convert.ToString(dbReader["TypPrichoduOdchodu"]);
                }
                dbReader.Close();
            }
            return strVratit;
        }


        /// <summary>
        /// Returns true when the employee has at least one non-ignored record on the given day, by
        /// looking for DatumCas in the half-open range from midnight of that day up to, not
        /// including, midnight of the next.
        /// </summary>
        private bool JeZaznamVedni(SqlConnection dbConnection, SqlTransaction TransakceHromadneVlozeni, int intZamestnanecID, DateTime datDen)
        {
            bool bolVratit = false;
            string strSqlQuery = string.Empty;
            // Stripping the time makes the lower bound midnight even if the caller passed a moment
            // within the day.
            datDen = datDen.Date; // Vratí to samé datum ale s casem 00:00;
            DateTime datDatumBetween = datDen.AddDays(1);
            strSqlQuery = "WHERE  ZamestnanecID = @ZamestnanecID AND Ignorovat = 0 AND DatumCas >= @DatumOd AND DatumCas < @Datumdo ";

            using (SqlCommand dbCommand = new SqlCommand("SELECT DatumCas FROM tblPrichodyOdchody " + strSqlQuery, dbConnection, TransakceHromadneVlozeni))
            {
                // Parametry
                dbCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                dbCommand.Parameters.Add(new SqlParameter("@DatumOd", datDen));
                dbCommand.Parameters.Add(new SqlParameter("@DatumDo", datDatumBetween));

                // Nahrazeni prazdnych polozek
                foreach (IDataParameter dbParams in dbCommand.Parameters)
                {
                    if (dbParams.Value == null) { dbParams.Value = DBNull.Value; }
                }

                SqlDataReader dbReader = dbCommand.ExecuteReader();
                // Only the existence of a row matters; no value is read.
                if (dbReader.HasRows)
                {
                    bolVratit = true;
                }
                dbReader.Close();
            }
            return bolVratit;
        }

        /// <summary>
        /// Enter moves focus to the next control, which triggers validation of the time; Handled
        /// keeps the key from reaching the textbox.
        /// </summary>
        private void txtCas1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void txtCas1_TextChanged(object sender, EventArgs e)
        {
            // Programmatic changes while loading do not count as user changes.
            if (bolFormIsLoading) { return; }
            bolDataZmenena = true;
        }

        /// <summary>
        /// Time format checking is delegated to mirator.CheckData.TimeSpanField with the pattern
        /// "H:mm" and the form's error provider.
        /// </summary>
        private void txtCas1_Validating(object sender, CancelEventArgs e)
        {
            mirator.CheckData.TimeSpanField("H:mm", errorProvider_frmHromadneVlozeniZaznamu, sender, e);
        }

        /// <summary>
        /// Same Enter handling as the first time field.
        /// </summary>
        private void txtCas2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks the data as changed once loading is over, like the first time field.
        /// </summary>
        private void txtCas2_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) { return; }
            bolDataZmenena = true;
        }

        /// <summary>
        /// Same "H:mm" check as the first time field, through mirator.CheckData.TimeSpanField.
        /// </summary>
        private void txtCas2_Validating(object sender, CancelEventArgs e)
        {
            mirator.CheckData.TimeSpanField("H:mm", errorProvider_frmHromadneVlozeniZaznamu, sender, e);
        }

        /// <summary>
        /// Opens the list of bulk-inserted records as a modal dialog owned by this form and
        /// disposes it once it is closed.
        /// </summary>
        private void btnZobrazHromadneVlozeneUdalosti_Click(object sender, EventArgs e)
        {
            frmHromadneVlozeneZaznamy frmToShow = new frmHromadneVlozeneZaznamy();
            frmToShow.ShowDialog(this);
            frmToShow.Dispose();
        }
    }
}
