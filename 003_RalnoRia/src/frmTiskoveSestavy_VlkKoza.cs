/*
 * Builds a Windows Forms dialog that lists employees employed in the period shown on the
 * attendance summary form, lets the user tick them and then prints or previews one of two
 * FastReport reports. On load the period is copied from the summary form, the grid is filled with
 * ticked-off employee rows grouped under dark department header rows, and the stored break length
 * is restored. The print and preview buttons empty the print tables, write rows for each ticked
 * employee, and then load an .frx template, point its connection at the application database, set
 * its parameters and show or print it. For the monthly grid report each working day is filled with
 * the employee's planned daily hours, or half of them on a half-day absence. For the summary
 * report, daily start and end times are built from those hours plus the break length, starting
 * either at the planned start or at the first recorded arrival. The period fields and a
 * re-entrancy flag for checkbox propagation are shared between the handlers.
 */
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    /// <summary>
    /// Needs ClassGlobalniPromenne.pubfrmDochazkaSouhrn to refer to a live summary form, because
    /// loading the period and both reports read its text boxes, and the monthly report also reads
    /// its warning picture.
    /// </summary>
    public class frmTiskoveSestavy_VlkKoza : Form
    {
        /// <summary>
        /// Re-entrancy guard for dataGridView_Zamestnanci_CellValueChanged. Writing a checkbox
        /// value from code raises CellValueChanged again, and while this flag is true the handler
        /// returns at once.
        /// </summary>
        private bool bolDgvCheckBoxOznacenProgramove;
        private bool bolDataZmenena;
        private int intCelkovyPocetVlozenychZaznamu;
        /// <summary>
        /// Start of the period copied from the summary form. Load sets it, and
        /// Napln_tblTiskDochazkaSouhrn parses it again from txtDatumOd before it is used.
        /// </summary>
        private DateTime datZobrazovaneObdobiOd;
        /// <summary>
        /// End of the period. It is parsed again from txtDatumDo by both fill methods, so later
        /// readers such as DoplnSouhrnyAbsence see the value written by the last fill.
        /// </summary>
        private DateTime datZobrazovaneObdobiDo;
        /// <summary>
        /// Passed unchanged to both reports as their strDatumCasTisku parameter. Nothing in this
        /// form assigns it, so it holds whatever the caller set before the buttons are clicked.
        /// </summary>
        public string strDatumCasTisku;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView_Zamestnanci;
        private System.Windows.Forms.GroupBox grpZpusobVypoctu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStriktneDlePlanu;
        private System.Windows.Forms.RadioButton optDlePrvnihoPrichodu;
        private System.Windows.Forms.RadioButton optStriktneDlePlanu;
        private System.Windows.Forms.CheckBox chkOznacitOdznacitVse;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.GroupBox grpFiltr;
        internal System.Windows.Forms.TextBox txtDatumDo;
        internal System.Windows.Forms.TextBox txtDatumOd;
        private System.Windows.Forms.Label lblDatumDo;
        private System.Windows.Forms.Label lblWarningZamestnanciParametry;
        private System.Windows.Forms.PictureBox pictureBox_WarningZamestnanciParametry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanecID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPracovniDobaOd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPracovniDobaDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFond;
        private System.Windows.Forms.DataGridViewImageColumn colWarning;
        private System.Windows.Forms.GroupBox grpTiskovaSestava;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton optTiskSestavaEvidenceDochazky;
        private System.Windows.Forms.RadioButton optTiskSestavaDochazkaZamestnance;
        private System.Windows.Forms.Label lblBtnInfo;
        internal System.Windows.Forms.Button btnNahled;
        internal System.Windows.Forms.Button btnTisk;
        private System.Windows.Forms.Label lblDelkaPrestavky_Hod;
        private System.Windows.Forms.TextBox txtDelkaPrestavky;
        private System.Windows.Forms.Label lblDelkaPrestavky;
        private System.Windows.Forms.ErrorProvider errorProvider_frmTiskoveSestavy_VlkKoza;
        /// <summary>
        /// IDs of employee rows whose checkbox is ticked. It is kept current by the
        /// CellValueChanged handler, which never adds an ID twice or an ID of 0.
        /// </summary>
        private List<int> lstSeznamOznacenychRadku = new List<int>();
        /// <summary>
        /// Names of departments whose header row is ticked. Department names with no rows are
        /// possible, because the unnamed group uses an empty string.
        /// </summary>
        private List<string> lstSeznamOznacenychOddeleni = new List<string>();
        private bool bolFormIsLoading = true;

        public frmTiskoveSestavy_VlkKoza()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The period has to be set before the employees are loaded, because
        /// DoplZamestnanceDleObdobi filters on datZobrazovaneObdobiOd/Do. When no break length has
        /// been stored, 0:30 is used.
        /// </summary>
        private void frmTiskoveSestavy_VlkKoza_Load(object sender, EventArgs e)
        {
            DoplnObdobiDleFrmDochazkaSouhrn();
            DoplZamestnanceDleObdobi();
            string strDelkaPrestavky = Convert.ToString(ClassSpolecneMetody.CtiUzivatelskeNastaveni("VlkKozaDelkaVkladanePrestavky", "str"));
            if (string.IsNullOrEmpty(strDelkaPrestavky)) txtDelkaPrestavky.Text = "0:30";
            else txtDelkaPrestavky.Text = strDelkaPrestavky;
        }

        /// <summary>
        /// The text boxes are read-only copies of the summary form's dates. A date that cannot be
        /// parsed becomes MinValue for the start or MaxValue for the end, which leaves that side of
        /// the range open.
        /// </summary>
        private void DoplnObdobiDleFrmDochazkaSouhrn()
        {
            System.Globalization.CultureInfo cEnCulture = new System.Globalization.CultureInfo("cs-CZ");
            // Načíst data z ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtDatumOd.Text ta ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtDatumDo.Text
            txtDatumOd.Text = ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtDatumOd.Text;
            txtDatumDo.Text = ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtDatumDo.Text;
            try { datZobrazovaneObdobiOd = Convert.ToDateTime(txtDatumOd.Text, cEnCulture); }
            catch { datZobrazovaneObdobiOd = DateTime.MinValue; }
            try { datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, cEnCulture); }
            catch { datZobrazovaneObdobiDo = DateTime.MaxValue; }
        }

        /// <summary>
        /// Fills the grid with one row per employee that is not hidden, that the user has a right
        /// of at least 2 to, and that ZamestnanecZamestnanVObdobi accepts for the period.
        /// Department header rows are inserted between the employees. The values passed to Rows.Add
        /// follow the designer's column order: ID, tick, name, start, end, plan and icon.
        /// </summary>
        private void DoplZamestnanceDleObdobi()
        {
            // ZamestnanecID, Zamestnanec, ZamestnanecOd, ZamestnanecDo
            int intZamestnanecID = 0;
            DateTime? datZamestnanDo = null;
            DateTime? datZamestnanOd = null;
            System.Globalization.CultureInfo cEnCulture = new System.Globalization.CultureInfo("cs-CZ");
            bool bolZamestnanec = false;
            bool bolSkrytZobrazitOznacenou = false;
            bool bolPrvniSkupinaOdd = false;
            string strOddeleniPrev = string.Empty;
            string strOddeleni = string.Empty;
            string strJmenoZamestnance = string.Empty;
            TimeSpan? timPracovniDobaOd = null;
            TimeSpan? timPracovniDobaDo = null;
            string strPracovniDobaOd = string.Empty;
            string strPracovniDobaDo = string.Empty;
            double? dblPracovniUvazek = null;
            TimeSpan timPlanovanaPracovniDoba = TimeSpan.Zero;
            string strPlanovanaPracovniDoba = string.Empty;
            // Two 16x16 images for colWarning. The warning icon marks employees with no daily
            // hours, and every other row, including each header row, gets the transparent one.
            Bitmap img16x16_warning = new Bitmap(Properties.Resources.ico_warning_16x16.ToBitmap());
            Bitmap img16x16_transparent = new Bitmap(Properties.Resources.ico_transparent_16x16.ToBitmap());
            dynamic imgWarning = img16x16_transparent;
            // Index of the last row added plus one. It has to grow for every row, headers
            // included, so that Rows[intRadek] addresses the header row that was just added.
            int intRadek = 0;
            // Header rows are recognised only by this background colour. The CellValueChanged
            // handler compares row colours with ControlDark to decide whether a click was on a
            // department header.
            Color clrRadek1 = SystemColors.ControlDark;
            dataGridView_Zamestnanci.Rows.Clear();
            // Najít seznam zamětnanců a do controlu zapsat pouze ty, kteří mají nahrané alespoň období zaměstnání (datum od platí vždy)
            // Smazat všechny řádky datového gridu
            // Load seznamu zaměstnanců
            string strSQL = string.Empty;
            // Only employees with SkrytDochazku = false are read. The LEFT JOIN keeps employees
            // with no department, whose Poradi is NULL and so sorts as 1000, after departments
            // with a lower order.
            string strWHERE = "WHERE (SkrytDochazku = @SkrytDochazku) ";
            strSQL = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni " +
                "FROM tblZamestnanci " +
                "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " + 
                strWHERE + "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";
            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();
            cmdParameters.Add("@SkrytDochazku", false);
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader drZamestnanci = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnection, strSQL, cmdParameters, false);
            while (drZamestnanci.Read())
            {
                bolZamestnanec = false;
                // Reset for every record, so a header row added for this record always gets the
                // transparent image, even when the employee row below it shows the warning.
                imgWarning = img16x16_transparent;
                intZamestnanecID = Convert.ToInt32(drZamestnanci["ZamestnanecID"]);
                strOddeleni = Convert.ToString(drZamestnanci["FirmaOddeleni"]);
                if (drZamestnanci["ZamestnanOd"] != System.DBNull.Value) datZamestnanOd = Convert.ToDateTime(drZamestnanci["ZamestnanOd"], cEnCulture);
                else datZamestnanOd = null;
                if (drZamestnanci["ZamestnanDo"] != System.DBNull.Value) datZamestnanDo = Convert.ToDateTime(drZamestnanci["ZamestnanDo"], cEnCulture);
                else datZamestnanDo = null;
                // může zamestnance zobrazit, pokud není skrytý
                if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) >= 2)
                {
                    bolZamestnanec = ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, false);
                }
                if (bolZamestnanec == true)
                {   // zobrazit pouze zaměstnance
                    // vřadit do tabulkz nadpis s oddělením
                    // pokud je jiný, než je první, a pokud už bylo na obrazovku vloženo "skupinové" oddění, vložit nový řádek s oddělenín
                    if ((string.IsNullOrEmpty(strOddeleni) == true) && (bolPrvniSkupinaOdd == false))
                    {
                        dataGridView_Zamestnanci.Rows.Add(null, bolSkrytZobrazitOznacenou, strOddeleni, null, null, null, imgWarning);
                        dataGridView_Zamestnanci.Rows[intRadek].DefaultCellStyle.BackColor = clrRadek1;
                        bolPrvniSkupinaOdd = true;
                        intRadek++;
                    }
                    // A header is added whenever the department differs from the one before it.
                    // The first named department always differs from the starting empty string.
                    if (strOddeleniPrev != strOddeleni && bolPrvniSkupinaOdd == false)
                    {
                        dataGridView_Zamestnanci.Rows.Add(null, bolSkrytZobrazitOznacenou, strOddeleni, null, null, null, imgWarning);
                        dataGridView_Zamestnanci.Rows[intRadek].DefaultCellStyle.BackColor = clrRadek1;
                        strOddeleniPrev = strOddeleni;
                        intRadek++;
                    }
                    // vložit nového zaměstnance
                    timPracovniDobaOd = null;
                    timPracovniDobaDo = null;
                    strPracovniDobaOd = string.Empty;
                    strPracovniDobaDo = string.Empty;
                    dblPracovniUvazek = null;
                    timPlanovanaPracovniDoba = TimeSpan.Zero;
                    strPlanovanaPracovniDoba = string.Empty;
                    // Start and end times, formatted as H:mm, come from the employee card. A
                    // missing end time leaves that cell as TimeSpanToString returns it.
                    var Zamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);
                    strJmenoZamestnance = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
                    timPracovniDobaOd = Zamestnanec.timPracovniDobaOd;
                    TimeSpan? timPracovniDobaDoTempX = Zamestnanec.timPracovniDobaDo;
                    strPracovniDobaOd = DateTimeTools.TimeSpanToString(timPracovniDobaOd, "H:mm");
                    strPracovniDobaDo = DateTimeTools.TimeSpanToString(timPracovniDobaDoTempX, "H:mm");
                    dblPracovniUvazek = Zamestnanec.dblDenniUvazek;
                    // No daily hours means no plan value. The row gets the warning icon, and the
                    // form-level warning is shown. This method never hides that warning again.
                    if (dblPracovniUvazek == null)
                    {
                        imgWarning = img16x16_warning;
                        pictureBox_WarningZamestnanciParametry.Visible = true;
                        lblWarningZamestnanciParametry.Visible = true;
                    }
                    else
                    {
                        imgWarning = img16x16_transparent;
                        // Daily hours become a time span. For example, 7.5 h is shown with two
                        // decimals in decimal mode, or as 7:30 in H:mm mode.
                        timPlanovanaPracovniDoba = TimeSpan.FromHours((double)dblPracovniUvazek);
                        if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove) strPlanovanaPracovniDoba = String.Format("{0:N2}", timPlanovanaPracovniDoba.TotalHours);


                        else strPlanovanaPracovniDoba = DateTimeTools.TimeSpanToString(timPlanovanaPracovniDoba, "H:mm");
                    }
                    // bolSkrytZobrazitOznacenou is never changed from false, so every row starts
                    // unticked.
                    dataGridView_Zamestnanci.Rows.Add(intZamestnanecID, bolSkrytZobrazitOznacenou, strJmenoZamestnance, strPracovniDobaOd, strPracovniDobaDo, strPlanovanaPracovniDoba, imgWarning);
                    intRadek++;
                }
            }
            drZamestnanci.Close();
            dbConnection.Close();
        }

        /// <summary>
        /// Each assignment raises CellValueChanged. When a header row is set, that handler also
        /// pushes the value down to the rows of its department.
        /// </summary>
        private void chkOznacitOdznacitVse_CheckedChanged(object sender, EventArgs e)
        {
            bool bolVyber = false;
            if (chkOznacitOdznacitVse.CheckState == CheckState.Checked) bolVyber = true;
            else bolVyber = false;

            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                row.Cells["colVyber"].Value = bolVyber;
            }
        }

        private void btnTisk_Click(object sender, EventArgs e)
        {
            PripravaDatVybraneSestavyATisk(false, strDatumCasTisku);
        }

        private void btnNahled_Click(object sender, EventArgs e)
        {
            PripravaDatVybraneSestavyATisk(true, strDatumCasTisku);
        }

        /// <summary>
        /// Empties the four print tables and then writes data for each ticked row that has a
        /// positive employee ID. Header rows have a null ID, which converts to 0, so they are
        /// skipped. The chosen report is started only when at least one employee was written.
        /// </summary>
        private void PripravaDatVybraneSestavyATisk(bool bolNahledTisku, string strDatumCasTisku)
        {
            // Projít tabulku a pokud je někde zaškrnuto, vytvořit záznam do tabulky tblTiskDochazkaMesic
            int intZamestnanecID = 0;
            bool bolDoTiskuBylUzivatelVybran = false;
            // The monthly report reads tblTiskDochazkaVsechZamestnancu filtered only by
            // UzivatelID, so the tables are emptied before any row of this run is written.
            ClassTisky.Vymaz_tblTiskDochazkaVsechZamestnancu();
            ClassTisky.VymaztblTiskDochazkaSouhrn();
            ClassTisky.VymaztblTiskDochazkaSouhrnSoucty();
            ClassTisky.VymaztblTiskDochazkaSouhrnAbsence();
            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                // The cell may hold a bool set by the user or by code, or the int 0/1 written by
                // header propagation. Convert.ToBoolean treats 1 as true and null as false.
                if (Convert.ToBoolean(row.Cells["colVyber"].Value) == true)
                {
                    intZamestnanecID = Convert.ToInt32(row.Cells["colZamestnanecID"].Value);
                    if (intZamestnanecID > 0)
                    {
                        bolDoTiskuBylUzivatelVybran = true;
                        if (optTiskSestavaEvidenceDochazky.Checked == true) Napln_tblTiskDochazkaVsechZamestnancu(intZamestnanecID);
                        // For the summary report each employee gets daily rows and a totals row,
                        // followed by their absence sums. The absence sums are written even when
                        // Napln_tblTiskDochazkaSouhrn returns early for a missing daily-hours
                        // value or start time.
                        if (optTiskSestavaDochazkaZamestnance.Checked == true)
                        {
                            Napln_tblTiskDochazkaSouhrn(intZamestnanecID);
                            DoplnSouhrnyAbsence(intZamestnanecID, true);
                        }
                    }
                }
            }
            if (bolDoTiskuBylUzivatelVybran == false)
            {
                MessageBox.Show("Není vybrán žádný uživatel pro vygenerování sestavy.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The two radio buttons share grpTiskovaSestava, so at most one of these calls
                // runs.
                if (optTiskSestavaEvidenceDochazky.Checked == true) TiskSestavaID_02(bolNahledTisku);
                if (optTiskSestavaDochazkaZamestnance.Checked == true) TiskSestavaID_01(bolNahledTisku, strDatumCasTisku);
            }
        }

        /// <summary>
        /// staneda sestava, ktera ma oznacit obdobi
        /// </summary>
        public void TiskSestavaID_02(bool bolNahledTisku)
        {
            var cFirma = ClassSpolecneMetody.Firma(0);
            // Pokud je zobrazeno období, které není kalendářní měsíc, nevytisknout sestavu
            if (ClassGlobalniPromenne.pubfrmDochazkaSouhrn.pictureBox_WarningObdobi.Visible == true)
            {
                MessageBox.Show("Sestavu nelze vytisknout, jelikož vybrané období není kalendářní měsíc.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DateTime datOdKDo = DateTime.MinValue;
            DateTime datDoKDo = DateTime.MinValue;
            System.Globalization.CultureInfo cEnCulture = new System.Globalization.CultureInfo("cs-CZ");
            try { datOdKDo = Convert.ToDateTime(txtDatumOd.Text, cEnCulture); }
            catch { return; }
            try { datDoKDo = Convert.ToDateTime(txtDatumDo.Text, cEnCulture); }
            catch { return; }

            var FRReport = new Report();
            string strRptFileName = ClassGlobalniPromenne.strReportsPath + "rpt02_EvidenceDochazkyZaMesic.frx";
            // PreviewSettings is FastReport's process-wide configuration, so the set of buttons
            // chosen here also applies to any other report previewed afterwards.
            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close | FastReport.PreviewButtons.DeletePage | FastReport.PreviewButtons.About;
            FRReport.Load(strRptFileName);
            // Replaces the connection string stored in the template with the application's one, so
            // the template's data source queries the current database.
            FRReport.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            // Overrides the template's data source query with an explicit column list, limited to
            // the rows of the logged-in user that the report's @UzivatelID parameter selects.
            string strSQL = "SELECT T.UzivatelID, T.Zamestnanec, T.FirmaOddeleni, T.Odpracovano, T.Absence, T.D01, T.D02, T.D03, T.D04, T.D05, T.D06, T.D07, T.D08, T.D09, T.D10, T.D11, T.D12, T.D13, T.D14, T.D15, T.D16, T.D17, T.D18, T.D19, T.D20, T.D21, T.D22, T.D23, T.D24, T.D25, T.D26, T.D27, T.D28, T.D29, T.D30, T.D31 " +
                "FROM tblTiskDochazkaVsechZamestnancu T " +
                "WHERE T.UzivatelID = @UzivatelID";
            (FRReport.GetDataSource("qryDochazkaVsechZamestnancuMesic") as TableDataSource).SelectCommand = strSQL;

            FRReport.SetParameterValue("strFirma", cFirma);
            FRReport.SetParameterValue("strObdobiMesic", DateTimeTools.MesicZData(datOdKDo));
            FRReport.SetParameterValue("strObdobiRok", datOdKDo.Year.ToString());
            FRReport.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            FRReport.SetParameterValue("strDatumCasTisku", strDatumCasTisku);
            DateTime datPom = datOdKDo;
            // Number of whole days minus one. For 1 to 30 April, intDnu is 29, the loop runs i =
            // 1..30 and sets Dny.strD01 to Dny.strD30. Each holds the weekday, a new line and i,
            // which matches the calendar day when the period starts on the 1st.
            int intDnu = (int)(datDoKDo - datOdKDo).TotalDays;
            string strPomocnyTextDatum = "Dny.strD";
            for (int i = 1; i < (intDnu + 2); i++)
            {
                FRReport.SetParameterValue(strPomocnyTextDatum + string.Format("{0:00}", i), DateTimeTools.DenTydne2(datPom, true) + Environment.NewLine + i.ToString());
                datPom = datPom.AddDays(1);
            }

            // Show opens the preview and Print sends the report to the printer. The report is
            // disposed in both cases.
            if (bolNahledTisku == true) FRReport.Show();
            else
            {
                FRReport.Print();
            }
            FRReport.Dispose();
        }
        /// <summary>
        /// Prints or previews rpt01, whose data is the summary tables filled earlier for the
        /// logged-in user. Its parameters come from global settings, from the summary form's period
        /// fields and from user column settings.
        /// </summary>
        public void TiskSestavaID_01(bool bolNahledTisku, string strDatumCasTisku)
        {
            string cFirma = ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaNazev", "str").ToString();
            string cFirmaIC = ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaIC", "str").ToString();
            // The company name is followed by ", IČ: " and the number only when the IČ setting is
            // not empty.
            if (!string.IsNullOrEmpty(cFirmaIC)) cFirma += ", IČ: " + cFirmaIC;
            string cObdobi = string.Empty;
            // When the summary form shows "N/A" as its month, the title falls back to "Období od
            // <from> do <to>" built from this form's date boxes.
            if (ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiMesic.Text != "N/A") cObdobi = ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiMesic.Text + " " + ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiRok.Text;
            else cObdobi = "Období od " + txtDatumOd.Text + " do " + txtDatumDo.Text;
            string strRptFileName = ClassGlobalniPromenne.strReportsPath + "rpt01_DochazkaSouhrn.frx";
            var FRReport = new Report();
            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close | FastReport.PreviewButtons.DeletePage | FastReport.PreviewButtons.About;
            FRReport.Load(strRptFileName);
            FRReport.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;
            // parametry 
            FRReport.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            FRReport.SetParameterValue("strFirma", cFirma);
            FRReport.SetParameterValue("strObdobi", cObdobi);
            FRReport.SetParameterValue("strDatumCasTisku", strDatumCasTisku);
            FRReport.SetParameterValue("strObdobiRok", ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiRok.Text);
            FRReport.SetParameterValue("strObdobiMesic", ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiMesic.Text);
            FRReport.SetParameterValue("strObdobiKalendarniDny", ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiKalendarniDny.Text);
            FRReport.SetParameterValue("strObdobiPracovniDny", ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiPracovniDny.Text);
            FRReport.SetParameterValue("strObdobiSvatky", ClassGlobalniPromenne.pubfrmDochazkaSouhrn.txtObdobiSvatky.Text);
            // Both detail sections are always hidden for this report, whatever the settings say.
            FRReport.SetParameterValue("bolSkrytPodrobnyRozpisPD", true);        // false/true
            FRReport.SetParameterValue("bolSkrytRozpisSoNeSv", true);            // false/true
            // Skrýt podle uživatelského nastavení klíčů, které jsou zodpovědné za zobrazování sloupců
            FRReport.SetParameterValue("bolSkrytPDOdDo", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo", "bol")));
            FRReport.SetParameterValue("bolSkrytPlanPD", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPlan", "bol")));
            FRReport.SetParameterValue("bolSkrytRozdil", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitRozdil", "bol")));
            FRReport.SetParameterValue("bolSkrytPrestavka", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPrestavka", "bol")));
            FRReport.SetParameterValue("bolSkrytPoznamka", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPoznamka", "bol")));

            if (bolNahledTisku == true) FRReport.Show();
            else FRReport.Print();
            FRReport.Dispose();
        }

        /// <summary>
        /// Writes one row to tblTiskDochazkaVsechZamestnancu for one employee. Slot i of strDatum
        /// holds the text for day i of the period. Holidays and weekends stay null, an absence
        /// shows its abbreviation, and a working day shows its hours. An employee with no daily
        /// hours returns early and gets no row.
        /// </summary>
        private void Napln_tblTiskDochazkaVsechZamestnancu(int intZamestnanecID)
        {
            // Je to metoda používaná ve Vzorové sestavě s názvem TiskSestavaID_02
            // Naplní tabulku tblTiskDochazkaVsechZamestnancu.
            DateTime datDen;
            System.Globalization.CultureInfo cEnCulture = new System.Globalization.CultureInfo("cs-CZ");
            string strCelkemOdpracovano = string.Empty;
            TimeSpan timStravaOdecist = TimeSpan.Zero;
            TimeSpan timOdpracCas = TimeSpan.Zero;
            TimeSpan timVysledek = TimeSpan.Zero;
            decimal decDenniHod = 0;
            decimal decCelkemHod;
            decimal dblUzivatelskyUvazekDecimal;
            string strPomocnyTextDatum = string.Empty;
            // One slot for each report column D01..D31, filled by day offset from the period
            // start.
            string[] strDatum = new string[31];     // 31 dnů
            ClassSpolecneMetody.SvatkyVolneDny(datZobrazovaneObdobiOd.Year);
            // Holidays are looked up only for the year of the period start.
            Dictionary<DateTime, string> colSvatkyVolneDnyVcetnePopisu = ClassSpolecneMetody.SvatkyVolneDnyVcetnePopisuSvatku(datZobrazovaneObdobiOd.Year);
            try { datDen = datZobrazovaneObdobiOd; }
            catch { return; }
            // Parses the end field again from the text box. Any later reader of
            // datZobrazovaneObdobiDo sees this value.
            try { datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, cEnCulture); }
            catch { return; }
            decCelkemHod = 0;
            // ZAMESTNANEC - uživatelský úvazek
            var Zamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);
            if (Zamestnanec.dblDenniUvazek == null) return;
            dblUzivatelskyUvazekDecimal = Convert.ToDecimal(Zamestnanec.dblDenniUvazek);
            datDen = datZobrazovaneObdobiOd;
            Array.Clear(strDatum, 0, strDatum.Length);
            timOdpracCas = TimeSpan.Zero;
            strCelkemOdpracovano = string.Empty;
            Dictionary<DateTime, string> colAbsenceDatumZkratka = ClassAbsence.AbsenceDatumZkratka(intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, false);
            int intDnu = (int)(datZobrazovaneObdobiDo - datZobrazovaneObdobiOd).TotalDays;
            // The second bound stops periods longer than 31 days from writing past the array. Day
            // 32 onward is not counted in the total.
            for (int i = 0; i < intDnu + 1 && i < strDatum.Length; i++)
            {
                // Nejprve smazat hodnotu u dne, jinak se hodnota přičítala k předchozí hodnotě.
                timStravaOdecist = TimeSpan.Zero;
                decDenniHod = 0;
                strPomocnyTextDatum = string.Empty;
                // Holidays are checked before weekends, and both only move datDen forward. Their
                // slot stays null, and no hours are added for them.
                if (colSvatkyVolneDnyVcetnePopisu.ContainsKey(datDen) == true) datDen = datDen.AddDays(1);
                else if (datDen.DayOfWeek == System.DayOfWeek.Saturday || datDen.DayOfWeek == System.DayOfWeek.Sunday) datDen = datDen.AddDays(1);
                else
                {
                    if (colAbsenceDatumZkratka.ContainsKey(datDen))
                    {
                        strPomocnyTextDatum = colAbsenceDatumZkratka[datDen];
                        // A half-day abbreviation counts half the daily hours. With 8 h that adds
                        // 4 to the total, and the cell holds the abbreviation, a new line and 4
                        // (or 4:00 in H:mm mode). Other absences show only their abbreviation and
                        // add nothing.
                        if (strPomocnyTextDatum.Contains("1/2"))
                        {
                            timStravaOdecist = TimeSpan.FromHours(Convert.ToDouble((Zamestnanec.dblDenniUvazek / 2)));
                            decDenniHod = Convert.ToDecimal(Zamestnanec.dblDenniUvazek / 2);
                            timOdpracCas += timStravaOdecist;
                            decCelkemHod += decDenniHod;
                        }
                        strDatum[i] += strPomocnyTextDatum + Environment.NewLine;
                    }
                    else
                    {
                        // A normal working day counts the full daily hours. For example, 20 such
                        // days at 8 h give decCelkemHod = 160.
                        decDenniHod = (decimal)dblUzivatelskyUvazekDecimal;
                        timStravaOdecist = TimeSpan.FromHours(Convert.ToDouble(decDenniHod));
                        decCelkemHod += dblUzivatelskyUvazekDecimal;
                    }
                    // Only days with hours get a value appended, rounded to one decimal in decimal
                    // mode or written as H:mm otherwise.
                    if (decDenniHod > 0)
                    {
                        if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove) strDatum[i] += Math.Round(decDenniHod, 1);
                        else strDatum[i] += DateTimeTools.TimeSpanToString(timStravaOdecist, "H:mm");
                    }
                    datDen = datDen.AddDays(1);
                }
            }

            // The total is taken again from decCelkemHod, so the running time span above has no
            // effect on the text written.
            timOdpracCas = TimeSpan.FromHours(Convert.ToDouble(decCelkemHod));
            if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove) strCelkemOdpracovano = String.Format("{0:N1}", Math.Round(decCelkemHod, 1));
            else strCelkemOdpracovano = DateTimeTools.TimeSpanToString(timOdpracCas, "tH:mm");
            InsertZaznamDo_tblTiskDochazkaVsechZamestnancu(intZamestnanecID, strCelkemOdpracovano, strDatum);
        }

        /// <summary>
        /// Inserts one employee's row into tblTiskDochazkaVsechZamestnancu. Name and department are
        /// looked up by ID, UzivatelID is the logged-in user, and the day texts fill the D columns
        /// in order.
        /// </summary>
        private void InsertZaznamDo_tblTiskDochazkaVsechZamestnancu(int intZamestnanecID, string strCelkemOdpracovano, string[] arrayDnyMesice)
        {
            // Pomocná metoda k vezloženi záznamu do tabulky tblTiskDochazkaVsechZamestnancu
            string strJmenoZamestnance = string.Empty;
            string strOddeleni = string.Empty;
            strJmenoZamestnance = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            strOddeleni = ClassZamestnanci.FirmaOddeleniFromZamestnanecID(intZamestnanecID);
            string strSQL = "INSERT INTO tblTiskDochazkaVsechZamestnancu (UzivatelID, Zamestnanec, FirmaOddeleni, Odpracovano, Absence, D01, D02, D03, D04, D05, D06, D07, D08, D09, D10, D11, D12, D13, D14, D15, D16, D17, D18, D19, D20, D21, D22, D23, D24, D25, D26, D27, D28, D29, D30, D31) ";
            string strSQLValues = string.Empty;
            strSQLValues += "@UzivatelID, ";
            strSQLValues += "@Zamestnanec, ";
            strSQLValues += "@FirmaOddeleni, ";
            strSQLValues += "@Odpracovano, ";
            strSQLValues += "@Absence, ";
            strSQLValues += "@D01, ";
            strSQLValues += "@D02, ";
            strSQLValues += "@D03, ";
            strSQLValues += "@D04, ";
            strSQLValues += "@D05, ";
            strSQLValues += "@D06, ";
            strSQLValues += "@D07, ";
            strSQLValues += "@D08, ";
            strSQLValues += "@D09, ";
            strSQLValues += "@D10, ";
            strSQLValues += "@D11, ";
            strSQLValues += "@D12, ";
            strSQLValues += "@D13, ";
            strSQLValues += "@D14, ";
            strSQLValues += "@D15, ";
            strSQLValues += "@D16, ";
            strSQLValues += "@D17, ";
            strSQLValues += "@D18, ";
            strSQLValues += "@D19, ";
            strSQLValues += "@D20, ";
            strSQLValues += "@D21, ";
            strSQLValues += "@D22, ";
            strSQLValues += "@D23, ";
            strSQLValues += "@D24, ";
            strSQLValues += "@D25, ";
            strSQLValues += "@D26, ";
            strSQLValues += "@D27, ";
            strSQLValues += "@D28, ";
            strSQLValues += "@D29, ";
            strSQLValues += "@D30, ";
            strSQLValues += "@D31, ";
            // Drops the final ", " so the list ends in "@D31 " before it is wrapped in VALUES ( ).
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";
            string strSQLKompletni = strSQL + strSQLValues;
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();
            using (SqlCommand cmd = new SqlCommand(strSQLKompletni, dbConnection))
            {
                cmd.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                cmd.Parameters.Add(new SqlParameter("@Zamestnanec", strJmenoZamestnance));
                cmd.Parameters.Add(new SqlParameter("@FirmaOddeleni", strOddeleni));
                cmd.Parameters.Add(new SqlParameter("@Odpracovano", strCelkemOdpracovano));
                // This parameter is given only a type, so its Value is null. The loop below then
                // turns it into DBNull, and the Absence column receives NULL.
                cmd.Parameters.Add(new SqlParameter("@Absence", System.Data.SqlDbType.BigInt));
                string strPomText = string.Empty;
                // Element i goes to @D01 and up, so a 31-element array fills D01..D31. Each null
                // slot is passed through NullToEmptyString.
                for (int i = 0; i < arrayDnyMesice.Length; i++)
                {
                    strPomText = "@D" + string.Format("{0:00}",i + 1);
                    cmd.Parameters.Add(new SqlParameter(strPomText, mirator.String.NullToEmptyString(arrayDnyMesice[i])));
                }
                // ADO.NET treats a parameter whose Value is null as not supplied, so such values
                // are replaced by DBNull before the command runs.
                foreach (IDataParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                cmd.ExecuteNonQuery();
            }
            dbConnection.Close();
        }

        /// <summary>
        /// Writes one tblTiskDochazkaSouhrn row per day of the period for one employee, followed by
        /// a totals row. Working days get the full daily hours, with a start time and an end time
        /// equal to start plus hours plus break. Holidays, weekends and absences get text only. A
        /// missing daily-hours value or start time shows a message and writes nothing.
        /// </summary>
        private void Napln_tblTiskDochazkaSouhrn(int intZamestnanecID)
        {
            DateTime datDen;
            string strJmenoZamestnance = string.Empty;
            string strFondPracovniDoby = string.Empty;
            string strCelkemOdpracovano = string.Empty;
            string strCelkemPrestavka = string.Empty;
            TimeSpan timOdpracovano = TimeSpan.Zero;
            TimeSpan timStravaOdecist = TimeSpan.Zero;
            TimeSpan timCelkemOdpracovano = TimeSpan.Zero;
            decimal decDenniHod = 0;
            decimal dblUzivatelskyUvazekDecimal; // délka vkládané přestávky v hodinách
            decimal decCelkemHod = 0;
            decimal decCelkemPrestavkaHod = 0;
            string strDen = string.Empty;
            string strPoznamka = string.Empty;
            string strDlePlanu = string.Empty;
            string strDatumOd = string.Empty;
            string strDatumDo = string.Empty;
            DateTime? datTextovyOd = null;
            DateTime? datTextovyDo = null;
            System.Globalization.CultureInfo cEnCulture = new System.Globalization.CultureInfo("cs-CZ");
            string strPlanovaneVariabilniOdpracovano = string.Empty;
            string strCelkemOdpracovanoCislo = string.Empty;

            // Načíst délku přestávky
            try { dblUzivatelskyUvazekDecimal = Convert.ToDecimal(TimeSpan.Parse(txtDelkaPrestavky.Text).TotalHours); }
            catch { dblUzivatelskyUvazekDecimal = Convert.ToDecimal(0.5); }

            try { datZobrazovaneObdobiOd = Convert.ToDateTime(txtDatumOd.Text, cEnCulture); datDen = datZobrazovaneObdobiOd; }
            catch { return; }
            try { datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, cEnCulture); }
            catch { return; }

            Dictionary<DateTime, string> colSvatkyVolneDnyVcetnePopisu = ClassSpolecneMetody.SvatkyVolneDnyVcetnePopisuSvatku(datZobrazovaneObdobiOd.Year);
            // For a period that crosses a year, the next year's holidays are merged in. Keys
            // cannot collide, because the two dictionaries hold dates from different years.
            if (datZobrazovaneObdobiDo.Year > datZobrazovaneObdobiOd.Year)
            {
                foreach (var row in ClassSpolecneMetody.SvatkyVolneDnyVcetnePopisuSvatku(datZobrazovaneObdobiDo.Year))
                {
                    colSvatkyVolneDnyVcetnePopisu.Add(row.Key, row.Value);
                }
            }

            decCelkemHod = 0;
            var Zamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);
            strJmenoZamestnance = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            // Built from the period and the daily hours before the null check below. Its
            // dblPocetHodin becomes the working-time fund in the totals row.
            var KalendarObdobi = new ClassSpolecneMetody.PlanovaciKalendar(datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, Zamestnanec.dblDenniUvazek);
            if (Zamestnanec.dblDenniUvazek == null)
            {
                MessageBox.Show("U zaměstnance " + strJmenoZamestnance + " není zadán denní úvazek. Sestavu nelze pro tohoto zaměstnance vygenerovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Zamestnanec.timPracovniDobaOd == null)
            {
                MessageBox.Show("U zaměstnance " + strJmenoZamestnance + " není zadán počátek pracovní doby. Sestavu nelze pro tohoto zaměstnance vygenerovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            decimal decUzivatelskyUvazek = Convert.ToDecimal(Zamestnanec.dblDenniUvazek);
            timStravaOdecist = TimeSpan.FromHours(Convert.ToDouble(dblUzivatelskyUvazekDecimal));
            datDen = datZobrazovaneObdobiOd;
            timCelkemOdpracovano = TimeSpan.Zero;
            strCelkemOdpracovano = string.Empty;
            Dictionary<DateTime, string> colAbsenceDatumZkratka = ClassAbsence.AbsenceDatumZkratka(intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, true);
            int intDnu = (int)(datZobrazovaneObdobiDo - datZobrazovaneObdobiOd).TotalDays;
            // Unlike the monthly report, this loop has no 31-day limit. It writes one row for
            // every day from start to end inclusive.
            for (int i = 0; i < intDnu + 1; i++)
            {
                timOdpracovano = TimeSpan.Zero;
                decDenniHod = 0;
                strPoznamka = string.Empty;
                strDlePlanu = string.Empty;
                datTextovyOd = null;
                datTextovyDo = null;
                strCelkemOdpracovanoCislo = string.Empty;
                strCelkemOdpracovano = string.Empty;
                strPlanovaneVariabilniOdpracovano = string.Empty;
                // Defaults for the day. Planned start and end are cleared again on every
                // non-working day.
                strDatumOd = DateTimeTools.TimeSpanToString(Zamestnanec.timPracovniDobaOd, "H:mm");
                strDatumDo = DateTimeTools.TimeSpanToString(Zamestnanec.timPracovniDobaDo, "H:mm");
                strDen = DateTimeTools.DenTydne2(datDen, true);
                // Doplnění svátků a volných dnů; uprava o vkladanou prestavku
                if (colSvatkyVolneDnyVcetnePopisu.ContainsKey(datDen) == true)
                {
                    strDatumOd = string.Empty;
                    strDatumDo = string.Empty;
                    strPoznamka += colSvatkyVolneDnyVcetnePopisu[datDen];
                    strDlePlanu += colSvatkyVolneDnyVcetnePopisu[datDen];
                } 
                else if (datDen.DayOfWeek == System.DayOfWeek.Saturday || datDen.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    strDatumOd = string.Empty;
                    strDatumDo = string.Empty;
                } 
                else if (colAbsenceDatumZkratka.ContainsKey(datDen))
                {
                    strDatumOd = string.Empty;
                    strDatumDo = string.Empty;
                    strPoznamka += colAbsenceDatumZkratka[datDen];
                    // strPoznamka was emptied at the start of the day, so the plan column gets
                    // exactly the absence abbreviation.
                    strDlePlanu += strPoznamka;
                } 
                else
                {
                    decDenniHod = decUzivatelskyUvazek;
                    timOdpracovano = TimeSpan.FromHours(Convert.ToDouble(decDenniHod));
                    decCelkemHod += decUzivatelskyUvazek;
                    timStravaOdecist = TimeSpan.FromHours(Convert.ToDouble(dblUzivatelskyUvazekDecimal));
                    decCelkemPrestavkaHod += dblUzivatelskyUvazekDecimal;
                    // With a start of 7:00, 8 h and a 0:30 break, datTextovyOd is 7:00 and
                    // datTextovyDo is 15:30. The first-arrival option uses PrvniPrichodDne, which
                    // falls back to the planned start.
                    if (optStriktneDlePlanu.Checked == true) datTextovyOd = datDen.Add((TimeSpan)Zamestnanec.timPracovniDobaOd);
                    else if (optDlePrvnihoPrichodu.Checked == true) datTextovyOd = PrvniPrichodDne(intZamestnanecID, datDen);
                    datTextovyDo = ((DateTime)datTextovyOd).Add(timOdpracovano + timStravaOdecist);
                }
                // Only working days fill the three time columns: worked hours, break and planned
                // hours. Here worked and planned always match, because decDenniHod equals the
                // daily hours.
                if (decDenniHod > 0)
                {
                    if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    {
                        strCelkemOdpracovano = String.Format("{0:N1}", Math.Round(decDenniHod, 1));
                        strCelkemOdpracovanoCislo = String.Format("{0:N1}", Math.Round(dblUzivatelskyUvazekDecimal, 1));
                        strPlanovaneVariabilniOdpracovano = String.Format("{0:N1}", Math.Round(decUzivatelskyUvazek, 1));
                    }
                    else
                    {
                        strCelkemOdpracovano = DateTimeTools.TimeSpanToString(timOdpracovano, "H:mm");
                        strCelkemOdpracovanoCislo = DateTimeTools.TimeSpanToString(timStravaOdecist, "H:mm");
                        strPlanovaneVariabilniOdpracovano = DateTimeTools.TimeSpanToString(TimeSpan.FromHours(Convert.ToDouble(decUzivatelskyUvazek)), "H:mm");
                    }
                }

                // One database row per calendar day, including days off. Their time fields stay
                // empty and their start and end are null.
                ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrn(intZamestnanecID, datDen, strDen, strDlePlanu, strDatumOd, strDatumDo, datTextovyOd, datTextovyDo, strPlanovaneVariabilniOdpracovano, strCelkemOdpracovano, string.Empty, strCelkemOdpracovanoCislo, string.Empty);
                
                datDen = datDen.AddDays(1);
            }
            // Period totals are worked hours and break hours. For example, 21 working days at 8 h
            // with 0:30 break give 168 and 10.5.
            timCelkemOdpracovano = TimeSpan.FromHours(Convert.ToDouble(decCelkemHod));
            if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
            {
                strCelkemOdpracovano = String.Format("{0:N1}", Math.Round(decCelkemHod, 1));
                strCelkemPrestavka = String.Format("{0:N1}", Math.Round(decCelkemPrestavkaHod, 1));
            }
            else
            {
                strCelkemOdpracovano = DateTimeTools.TimeSpanToString(timCelkemOdpracovano, "tH:mm");
                strCelkemPrestavka = DateTimeTools.TimeSpanToString(TimeSpan.FromHours(Convert.ToDouble(decCelkemPrestavkaHod)), "tH:mm");
            }
            // The fund is shown with no decimals. If reading dblPocetHodin throws, it is shown as
            // "?".
            try { strFondPracovniDoby = String.Format("{0:N0}", KalendarObdobi.dblPocetHodin); }
            catch { strFondPracovniDoby = "?"; }

            ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnSoucty(intZamestnanecID, strJmenoZamestnance, Zamestnanec.strOsobniCislo, strFondPracovniDoby, strCelkemOdpracovano, string.Empty, strCelkemPrestavka);
        }

        /// <summary>
        /// Returns the earliest record of type 1 between midnight of datDatum and midnight of the
        /// next day, both ends included. When there is none, it returns the date plus the planned
        /// start from the employee card.
        /// </summary>
        private DateTime? PrvniPrichodDne(int intZamestnanecID, DateTime datDatum)
        {
            DateTime? datText = null;
            TimeSpan timText = TimeSpan.Zero;
            string strSQL = string.Empty;
            string strSQLWhere = string.Empty;
            string strSQLORDERBY = string.Empty;
            strSQL = "SELECT TOP 1 tblPrichodyOdchody.DatumCas FROM tblPrichodyOdchody ";
            strSQLWhere = "WHERE (tblPrichodyOdchody.TypPrichoduOdchoduID=1 AND tblPrichodyOdchody.DatumCas BETWEEN @Datum AND DATEADD(d, 1, @Datum) AND tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID) ";
            strSQLORDERBY = "ORDER BY tblPrichodyOdchody.DatumCas";
            string strSQLKompletni = strSQL + strSQLWhere + strSQLORDERBY;
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();
            using (SqlCommand cmd = new SqlCommand(strSQLKompletni, dbConnection))
            {
                cmd.Parameters.Add(new SqlParameter("@Datum", datDatum));
                cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                foreach (IDataParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                // TOP 1 with ORDER BY DatumCas gives at most the earliest record. A value that
                // cannot be converted leaves datText null, so the fallback below applies.
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    try
                    {
                        datText = Convert.ToDateTime(dr["DatumCas"]);
                    }
                    catch { }
                }
                dr.Close();
            }
            dbConnection.Close();
            // .Value throws when the card has no planned start. Napln_tblTiskDochazkaSouhrn checks
            // for that before it calls this method.
            timText = new ClassZamestnanci.Zamestnanec(intZamestnanecID).timPracovniDobaOd.Value;
            if(datText==null) datText = datDatum.Add(timText);
            return datText;
        }
        /// <summary>
        /// Goes through every absence type in Poradi order and computes the employee's totals for
        /// the period. A row goes to tblTiskDochazkaSouhrnAbsence only when the calendar-day total
        /// is above zero. The period fields must already have been set by the fill method that runs
        /// before this one.
        /// </summary>
        private void DoplnSouhrnyAbsence(int intZamestnanecID, bool bolTisk)
        {
            int intAbsenceDruhId = 0;
            string strAbsenceDruhText = string.Empty;
            string strAbsenceDruhCislo = string.Empty;
            string strSQL = "SELECT DruhAbsenceID, DruhAbsence " +
                "FROM tblAbsenceDruhy " +
                "ORDER BY Poradi ";
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, dbConnection))
            {
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    intAbsenceDruhId = 0;
                    strAbsenceDruhText = string.Empty;
                    if (dr["DruhAbsenceID"] != System.DBNull.Value) intAbsenceDruhId = Convert.ToInt32(dr["DruhAbsenceID"]);
                    if (dr["DruhAbsence"] != System.DBNull.Value) strAbsenceDruhText = Convert.ToString(dr["DruhAbsence"]);
                    var Absence = new ClassAbsence.AbsenceSouhrn(intAbsenceDruhId, intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo);
                    if (Absence.dblAbsenceCelkemKD > 0) ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnAbsence(intZamestnanecID, intAbsenceDruhId, Absence.dblAbsenceCelkemPD, Absence.strAbsenceCelkemHod);
                }
            }
            dbConnection.Close();
        }

        private void dataGridView_Zamestnanci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits a checkbox click at once, so CellValueChanged fires on the click itself
            // instead of when the cell loses focus.
            dataGridView_Zamestnanci.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// A ticked or cleared header row copies its state to every row below it up to the next
        /// header row. A ticked or cleared employee row updates lstSeznamOznacenychRadku. The guard
        /// flag stops the values written here from calling this handler again.
        /// </summary>
        private void dataGridView_Zamestnanci_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int intZamestnanecID = 0;
            string strOddeleni = string.Empty;
            // A header-cell change reports row index -1 and is ignored.
            if (e.RowIndex < 0) return;
            if (bolDgvCheckBoxOznacenProgramove == true) return; // pokud je nastaveno programově, vyjímka vrací false
            Color clrRadekID;
            Color clrRadek1 = SystemColors.ControlDark;
            int intRadekIndex = e.RowIndex;
            int intPocetRadku = dataGridView_Zamestnanci.Rows.Count;
            int intCelkemOznaceno = 0;
            int intPosledniOznaceno = 0;
            bolDgvCheckBoxOznacenProgramove = true;
            // algoritmus pro názvy oddělení

            // existují dvě skupiny - záhlaví oddělení (clrRadek1) a uživatel
            clrRadekID = dataGridView_Zamestnanci.Rows[intRadekIndex].DefaultCellStyle.BackColor;
            if (clrRadekID == clrRadek1)
            {   // pokud jsou oznaceny veskere zaznamy, bud je oznac, nebo odoznac
                // v zavislosti na tom, zda je oznacen nebo odoznacen radek se jmenem oddeleni
                intPosledniOznaceno = Convert.ToInt16(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colVyber"].Value);
                strOddeleni = Convert.ToString(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colZamestnanec"].Value);
                if (intPosledniOznaceno == 1)
                {
                    intCelkemOznaceno = 1;
                    if (!lstSeznamOznacenychOddeleni.Contains(strOddeleni)) lstSeznamOznacenychOddeleni.Add(strOddeleni);
                }
                else if (intPosledniOznaceno == 0)
                {
                    intCelkemOznaceno = 0;
                    if (lstSeznamOznacenychOddeleni.Contains(strOddeleni)) lstSeznamOznacenychOddeleni.Remove(strOddeleni);
                }
                // i and intRadekIndex move together. The current row is set first, and then the
                // next row is read, so the list bookkeeping sees that row's value from before the
                // overwrite on the next pass.
                for (int i = intRadekIndex; i < intPocetRadku; i++)
                {
                    // v prvním kroku odoznačit vše nebo označit vše
                    dataGridView_Zamestnanci.Rows[i].Cells["colVyber"].Value = intCelkemOznaceno;
                    // Stops at the last row of the grid, so there is no read past the end.
                    if (intRadekIndex == intPocetRadku - 1) break;   // posledni oznaceny radek; nema smysl procházet
                    intRadekIndex = intRadekIndex + 1;
                    intPosledniOznaceno = Convert.ToInt16(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colVyber"].Value);
                    clrRadekID = dataGridView_Zamestnanci.Rows[intRadekIndex].DefaultCellStyle.BackColor;
                    try { intZamestnanecID = Convert.ToInt32(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colZamestnanecID"].Value); }
                    catch { intZamestnanecID = 0; }
                    // A next row that is still ticked is removed from the list and an unticked one
                    // is added. These are the values it had before propagation reached it.
                    if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colVyber"].Value) == 1)
                    {
                        dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colVyber"].Value = true;
                        // pokud bylo odškrtnuto, odškrtnout také vše v záhlaví
                        if ((intZamestnanecID > 0) && (lstSeznamOznacenychRadku.Contains(intZamestnanecID)))
                        {
                            // odeberi řádek z liststu, protože byl odškrtnut
                            lstSeznamOznacenychRadku.Remove(intZamestnanecID);
                        }
                    }
                    else // označení bylo zapsáno, takže lstSeznamOznacenychRadku.Add() by neměl vadit
                    {
                        if ((intZamestnanecID > 0) && (!lstSeznamOznacenychRadku.Contains(intZamestnanecID)))
                        {
                            lstSeznamOznacenychRadku.Add(intZamestnanecID);
                        }
                    }
                    // Reaching the next department's header ends the run, before that header
                    // itself is overwritten.
                    if (clrRadekID == clrRadek1) break;  // posledni oznaceny radek; nema smysl procházet
                }
            }
            else
            {   // jde o zaznam u zamestnance; smi byt zaskrtle nebo odskrtle
                try { intZamestnanecID = Convert.ToInt32(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colZamestnanecID"].Value); }
                catch { intZamestnanecID = 0; }
                // A ticked row is written back as true, which normalises a 1 left by header
                // propagation. Its ID is then added to the list once.
                if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colVyber"].Value) == 1)
                {   // je nastaveno
                    dataGridView_Zamestnanci.Rows[intRadekIndex].Cells["colVyber"].Value = true;
                    // pokud ještě nebylo uživatelské ID zapsáno v lstSeznamOznacenychRadku, nazapsat.
                    if ((intZamestnanecID > 0) && (!lstSeznamOznacenychRadku.Contains(intZamestnanecID)))
                    {
                        lstSeznamOznacenychRadku.Add(intZamestnanecID);
                    }
                }
                else
                {   // odhoznaceno
                    if ((intZamestnanecID > 0) && (lstSeznamOznacenychRadku.Contains(intZamestnanecID)))
                    {
                        // odeberi řádek z liststu, protože byl odškrtnut
                        lstSeznamOznacenychRadku.Remove(intZamestnanecID);
                    }
                }
            }
            // Cleared at the end of the handler. An exception in between would leave it true, and
            // every later change would then be ignored.
            bolDgvCheckBoxOznacenProgramove = false;
        }

        private void txtDelkaPrestavky_ED_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // reakce na klavesu enter jako tabulator a zaroven vyhozeni systemoveho zvuku, ktery jinak pipa
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Moves focus forward, wrapping and including nested controls, as Tab would.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void txtDelkaPrestavky_ED_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Checks the break text against the H:mm pattern, using this form's ErrorProvider.
            CheckData.TimeSpanField("H:mm", errorProvider_frmTiskoveSestavy_VlkKoza, sender, e);
        }

        private void frmTiskoveSestavy_VlkKoza_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Saves the break length under the key that Load reads. An empty box saves nothing, so
            // the previous value or the 0:30 default comes back next time.
            var textove_pole = txtDelkaPrestavky.Text.ToString();
            // pokud není vstup prázdný, odeslat uživatelské nastavení
            if (!string.IsNullOrEmpty(textove_pole)) ClassSpolecneMetody.ZapisUzivatelskeNastaveni("VlkKozaDelkaVkladanePrestavky", textove_pole, "str");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container, which owns the ErrorProvider, and then the form's own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The grid's column order matches the Rows.Add calls in
        /// DoplZamestnanceDleObdobi. optStriktneDlePlanu and optTiskSestavaDochazkaZamestnance
        /// start checked, and the two buttons sit at almost the same spot in PanelBtn.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTiskoveSestavy_VlkKoza));
            this.dataGridView_Zamestnanci = new System.Windows.Forms.DataGridView();
            this.colZamestnanecID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVyber = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colZamestnanec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPracovniDobaOd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPracovniDobaDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFond = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.grpZpusobVypoctu = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStriktneDlePlanu = new System.Windows.Forms.Label();
            this.optDlePrvnihoPrichodu = new System.Windows.Forms.RadioButton();
            this.optStriktneDlePlanu = new System.Windows.Forms.RadioButton();
            this.chkOznacitOdznacitVse = new System.Windows.Forms.CheckBox();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.lblBtnInfo = new System.Windows.Forms.Label();
            this.btnNahled = new System.Windows.Forms.Button();
            this.btnTisk = new System.Windows.Forms.Button();
            this.grpFiltr = new System.Windows.Forms.GroupBox();
            this.txtDatumDo = new System.Windows.Forms.TextBox();
            this.txtDatumOd = new System.Windows.Forms.TextBox();
            this.lblDatumDo = new System.Windows.Forms.Label();
            this.lblWarningZamestnanciParametry = new System.Windows.Forms.Label();
            this.pictureBox_WarningZamestnanciParametry = new System.Windows.Forms.PictureBox();
            this.grpTiskovaSestava = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.optTiskSestavaEvidenceDochazky = new System.Windows.Forms.RadioButton();
            this.optTiskSestavaDochazkaZamestnance = new System.Windows.Forms.RadioButton();
            this.lblDelkaPrestavky_Hod = new System.Windows.Forms.Label();
            this.txtDelkaPrestavky = new System.Windows.Forms.TextBox();
            this.lblDelkaPrestavky = new System.Windows.Forms.Label();
            this.errorProvider_frmTiskoveSestavy_VlkKoza = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).BeginInit();
            this.grpZpusobVypoctu.SuspendLayout();
            this.PanelBtn.SuspendLayout();
            this.grpFiltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningZamestnanciParametry)).BeginInit();
            this.grpTiskovaSestava.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmTiskoveSestavy_VlkKoza)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Zamestnanci
            // 
            this.dataGridView_Zamestnanci.AllowUserToAddRows = false;
            this.dataGridView_Zamestnanci.AllowUserToDeleteRows = false;
            this.dataGridView_Zamestnanci.AllowUserToResizeRows = false;
            this.dataGridView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Zamestnanci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Zamestnanci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Zamestnanci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Zamestnanci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZamestnanecID,
            this.colVyber,
            this.colZamestnanec,
            this.colPracovniDobaOd,
            this.colPracovniDobaDo,
            this.colFond,
            this.colWarning});
            this.dataGridView_Zamestnanci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_Zamestnanci.Location = new System.Drawing.Point(12, 74);
            this.dataGridView_Zamestnanci.MultiSelect = false;
            this.dataGridView_Zamestnanci.Name = "dataGridView_Zamestnanci";
            this.dataGridView_Zamestnanci.RowHeadersVisible = false;
            this.dataGridView_Zamestnanci.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Zamestnanci.Size = new System.Drawing.Size(423, 428);
            this.dataGridView_Zamestnanci.TabIndex = 5;
            this.dataGridView_Zamestnanci.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Zamestnanci_CellContentClick);
            this.dataGridView_Zamestnanci.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Zamestnanci_CellValueChanged);
            // 
            // colZamestnanecID
            // 
            this.colZamestnanecID.HeaderText = "ZamestnanecID";
            this.colZamestnanecID.Name = "colZamestnanecID";
            this.colZamestnanecID.ReadOnly = true;
            this.colZamestnanecID.Visible = false;
            this.colZamestnanecID.Width = 30;
            // 
            // colVyber
            // 
            this.colVyber.HeaderText = "X";
            this.colVyber.MinimumWidth = 22;
            this.colVyber.Name = "colVyber";
            this.colVyber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colVyber.Width = 22;
            // 
            // colZamestnanec
            // 
            this.colZamestnanec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colZamestnanec.HeaderText = "Jméno";
            this.colZamestnanec.MinimumWidth = 50;
            this.colZamestnanec.Name = "colZamestnanec";
            this.colZamestnanec.ReadOnly = true;
            // 
            // colPracovniDobaOd
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.NullValue = null;
            this.colPracovniDobaOd.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPracovniDobaOd.HeaderText = "PD od";
            this.colPracovniDobaOd.MinimumWidth = 35;
            this.colPracovniDobaOd.Name = "colPracovniDobaOd";
            this.colPracovniDobaOd.ReadOnly = true;
            this.colPracovniDobaOd.ToolTipText = "Pracovní doba od";
            this.colPracovniDobaOd.Width = 35;
            // 
            // colPracovniDobaDo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.colPracovniDobaDo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPracovniDobaDo.HeaderText = "PD do";
            this.colPracovniDobaDo.MinimumWidth = 35;
            this.colPracovniDobaDo.Name = "colPracovniDobaDo";
            this.colPracovniDobaDo.ReadOnly = true;
            this.colPracovniDobaDo.ToolTipText = "Pracovní doba do";
            this.colPracovniDobaDo.Width = 35;
            // 
            // colFond
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.Format = "N2";
            this.colFond.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFond.HeaderText = "Plán";
            this.colFond.Name = "colFond";
            this.colFond.ReadOnly = true;
            this.colFond.ToolTipText = "Denní plán pracovní doby";
            this.colFond.Width = 50;
            // 
            // colWarning
            // 
            this.colWarning.HeaderText = "";
            this.colWarning.Name = "colWarning";
            this.colWarning.Width = 20;
            // 
            // grpZpusobVypoctu
            // 
            this.grpZpusobVypoctu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpZpusobVypoctu.Controls.Add(this.label2);
            this.grpZpusobVypoctu.Controls.Add(this.lblStriktneDlePlanu);
            this.grpZpusobVypoctu.Controls.Add(this.optDlePrvnihoPrichodu);
            this.grpZpusobVypoctu.Controls.Add(this.optStriktneDlePlanu);
            this.grpZpusobVypoctu.Location = new System.Drawing.Point(444, 68);
            this.grpZpusobVypoctu.Name = "grpZpusobVypoctu";
            this.grpZpusobVypoctu.Size = new System.Drawing.Size(299, 174);
            this.grpZpusobVypoctu.TabIndex = 6;
            this.grpZpusobVypoctu.TabStop = false;
            this.grpZpusobVypoctu.Text = "Algoritmus vygenerování sestavy";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 52);
            this.label2.TabIndex = 3;
            this.label2.Text = "Pracovní doba bude začínat prvním zaznamenaným příchodem dne a bude připočten fond pracovní doby. Pokud v daný den není zaznamenám příchod, použije se začátek pracovní doby z karty zaměstnance.\r\n";
            // 
            // lblStriktneDlePlanu
            // 
            this.lblStriktneDlePlanu.Location = new System.Drawing.Point(9, 44);
            this.lblStriktneDlePlanu.Name = "lblStriktneDlePlanu";
            this.lblStriktneDlePlanu.Size = new System.Drawing.Size(280, 39);
            this.lblStriktneDlePlanu.TabIndex = 2;
            this.lblStriktneDlePlanu.Text = "Pracovní dobra bude začínat přesně dle plánovaného začátku a konce pracovní doby.";
            // 
            // optDlePrvnihoPrichodu
            // 
            this.optDlePrvnihoPrichodu.AutoSize = true;
            this.optDlePrvnihoPrichodu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.optDlePrvnihoPrichodu.Location = new System.Drawing.Point(12, 84);
            this.optDlePrvnihoPrichodu.Name = "optDlePrvnihoPrichodu";
            this.optDlePrvnihoPrichodu.Size = new System.Drawing.Size(284, 17);
            this.optDlePrvnihoPrichodu.TabIndex = 1;
            this.optDlePrvnihoPrichodu.Text = "začátek prac. doby dle prvního příchodu dne";
            this.optDlePrvnihoPrichodu.UseVisualStyleBackColor = true;
            // 
            // optStriktneDlePlanu
            // 
            this.optStriktneDlePlanu.AutoSize = true;
            this.optStriktneDlePlanu.Checked = true;
            this.optStriktneDlePlanu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.optStriktneDlePlanu.Location = new System.Drawing.Point(12, 24);
            this.optStriktneDlePlanu.Name = "optStriktneDlePlanu";
            this.optStriktneDlePlanu.Size = new System.Drawing.Size(187, 17);
            this.optStriktneDlePlanu.TabIndex = 0;
            this.optStriktneDlePlanu.TabStop = true;
            this.optStriktneDlePlanu.Text = "striktně dle plánu prac. doby";
            this.optStriktneDlePlanu.UseVisualStyleBackColor = true;
            // 
            // chkOznacitOdznacitVse
            // 
            this.chkOznacitOdznacitVse.AutoSize = true;
            this.chkOznacitOdznacitVse.Location = new System.Drawing.Point(17, 54);
            this.chkOznacitOdznacitVse.Name = "chkOznacitOdznacitVse";
            this.chkOznacitOdznacitVse.Size = new System.Drawing.Size(159, 17);
            this.chkOznacitOdznacitVse.TabIndex = 7;
            this.chkOznacitOdznacitVse.Text = "Označit vše/zrušit označení";
            this.chkOznacitOdznacitVse.UseVisualStyleBackColor = true;
            this.chkOznacitOdznacitVse.CheckedChanged += new System.EventHandler(this.chkOznacitOdznacitVse_CheckedChanged);
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.lblBtnInfo);
            this.PanelBtn.Controls.Add(this.btnNahled);
            this.PanelBtn.Controls.Add(this.btnTisk);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(751, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 514);
            this.PanelBtn.TabIndex = 263;
            // 
            // lblBtnInfo
            // 
            this.lblBtnInfo.AutoSize = true;
            this.lblBtnInfo.Location = new System.Drawing.Point(11, 11);
            this.lblBtnInfo.Name = "lblBtnInfo";
            this.lblBtnInfo.Size = new System.Drawing.Size(94, 13);
            this.lblBtnInfo.TabIndex = 251;
            this.lblBtnInfo.Text = "2 prekryta tlacitka!";
            this.lblBtnInfo.Visible = false;
            // 
            // btnNahled
            // 
            this.btnNahled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNahled.Location = new System.Drawing.Point(7, 25);
            this.btnNahled.Name = "btnNahled";
            this.btnNahled.Size = new System.Drawing.Size(115, 40);
            this.btnNahled.TabIndex = 249;
            this.btnNahled.Text = "Náhled tisku";
            this.btnNahled.UseVisualStyleBackColor = true;
            this.btnNahled.Click += new System.EventHandler(this.btnNahled_Click);
            // 
            // btnTisk
            // 
            this.btnTisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTisk.Location = new System.Drawing.Point(7, 24);
            this.btnTisk.Name = "btnTisk";
            this.btnTisk.Size = new System.Drawing.Size(115, 40);
            this.btnTisk.TabIndex = 250;
            this.btnTisk.Text = "Tisk";
            this.btnTisk.UseVisualStyleBackColor = true;
            this.btnTisk.Click += new System.EventHandler(this.btnTisk_Click);
            // 
            // grpFiltr
            // 
            this.grpFiltr.Controls.Add(this.txtDatumDo);
            this.grpFiltr.Controls.Add(this.txtDatumOd);
            this.grpFiltr.Controls.Add(this.lblDatumDo);
            this.grpFiltr.Location = new System.Drawing.Point(12, 3);
            this.grpFiltr.Name = "grpFiltr";
            this.grpFiltr.Size = new System.Drawing.Size(184, 50);
            this.grpFiltr.TabIndex = 264;
            this.grpFiltr.TabStop = false;
            this.grpFiltr.Text = "Období";
            // 
            // txtDatumDo
            // 
            this.txtDatumDo.BackColor = System.Drawing.SystemColors.Window;
            this.txtDatumDo.Location = new System.Drawing.Point(105, 20);
            this.txtDatumDo.Name = "txtDatumDo";
            this.txtDatumDo.ReadOnly = true;
            this.txtDatumDo.Size = new System.Drawing.Size(69, 20);
            this.txtDatumDo.TabIndex = 3;
            this.txtDatumDo.TabStop = false;
            this.txtDatumDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDatumOd
            // 
            this.txtDatumOd.BackColor = System.Drawing.SystemColors.Window;
            this.txtDatumOd.Location = new System.Drawing.Point(11, 20);
            this.txtDatumOd.Name = "txtDatumOd";
            this.txtDatumOd.ReadOnly = true;
            this.txtDatumOd.Size = new System.Drawing.Size(69, 20);
            this.txtDatumOd.TabIndex = 0;
            this.txtDatumOd.TabStop = false;
            this.txtDatumOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDatumDo
            // 
            this.lblDatumDo.AutoSize = true;
            this.lblDatumDo.Location = new System.Drawing.Point(83, 23);
            this.lblDatumDo.Name = "lblDatumDo";
            this.lblDatumDo.Size = new System.Drawing.Size(19, 13);
            this.lblDatumDo.TabIndex = 2;
            this.lblDatumDo.Text = "do";
            // 
            // lblWarningZamestnanciParametry
            // 
            this.lblWarningZamestnanciParametry.Location = new System.Drawing.Point(472, 15);
            this.lblWarningZamestnanciParametry.Name = "lblWarningZamestnanciParametry";
            this.lblWarningZamestnanciParametry.Size = new System.Drawing.Size(271, 28);
            this.lblWarningZamestnanciParametry.TabIndex = 266;
            this.lblWarningZamestnanciParametry.Text = "U některých zaměstnanců nejsou zadány parametry pro vygenerování sestavy";
            this.lblWarningZamestnanciParametry.Visible = false;
            // 
            // pictureBox_WarningZamestnanciParametry
            // 
            this.pictureBox_WarningZamestnanciParametry.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningZamestnanciParametry.Image")));
            this.pictureBox_WarningZamestnanciParametry.Location = new System.Drawing.Point(446, 18);
            this.pictureBox_WarningZamestnanciParametry.Name = "pictureBox_WarningZamestnanciParametry";
            this.pictureBox_WarningZamestnanciParametry.Size = new System.Drawing.Size(20, 21);
            this.pictureBox_WarningZamestnanciParametry.TabIndex = 265;
            this.pictureBox_WarningZamestnanciParametry.TabStop = false;
            this.pictureBox_WarningZamestnanciParametry.Visible = false;
            // 
            // grpTiskovaSestava
            // 
            this.grpTiskovaSestava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTiskovaSestava.Controls.Add(this.label1);
            this.grpTiskovaSestava.Controls.Add(this.label3);
            this.grpTiskovaSestava.Controls.Add(this.optTiskSestavaEvidenceDochazky);
            this.grpTiskovaSestava.Controls.Add(this.optTiskSestavaDochazkaZamestnance);
            this.grpTiskovaSestava.Location = new System.Drawing.Point(444, 252);
            this.grpTiskovaSestava.Name = "grpTiskovaSestava";
            this.grpTiskovaSestava.Size = new System.Drawing.Size(299, 174);
            this.grpTiskovaSestava.TabIndex = 7;
            this.grpTiskovaSestava.TabStop = false;
            this.grpTiskovaSestava.Text = "Tisková sestava";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(278, 52);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 39);
            this.label3.TabIndex = 2;
            this.label3.Text = "Souhrnná docházka vybraného nebo všech zaměstnanců ve zvoleném období (zpravidla kalendářní měsíc).";
            // 
            // optTiskSestavaEvidenceDochazky
            // 
            this.optTiskSestavaEvidenceDochazky.AutoSize = true;
            this.optTiskSestavaEvidenceDochazky.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.optTiskSestavaEvidenceDochazky.Location = new System.Drawing.Point(12, 89);
            this.optTiskSestavaEvidenceDochazky.Name = "optTiskSestavaEvidenceDochazky";
            this.optTiskSestavaEvidenceDochazky.Size = new System.Drawing.Size(136, 17);
            this.optTiskSestavaEvidenceDochazky.TabIndex = 1;
            this.optTiskSestavaEvidenceDochazky.Text = "Evidence docházky";
            this.optTiskSestavaEvidenceDochazky.UseVisualStyleBackColor = true;
            // 
            // optTiskSestavaDochazkaZamestnance
            // 
            this.optTiskSestavaDochazkaZamestnance.AutoSize = true;
            this.optTiskSestavaDochazkaZamestnance.Checked = true;
            this.optTiskSestavaDochazkaZamestnance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.optTiskSestavaDochazkaZamestnance.Location = new System.Drawing.Point(12, 24);
            this.optTiskSestavaDochazkaZamestnance.Name = "optTiskSestavaDochazkaZamestnance";
            this.optTiskSestavaDochazkaZamestnance.Size = new System.Drawing.Size(279, 17);
            this.optTiskSestavaDochazkaZamestnance.TabIndex = 0;
            this.optTiskSestavaDochazkaZamestnance.TabStop = true;
            this.optTiskSestavaDochazkaZamestnance.Text = "Docházka zaměstnance ve zvoleném období";
            this.optTiskSestavaDochazkaZamestnance.UseVisualStyleBackColor = true;
            // 
            // lblDelkaPrestavky_Hod
            // 
            this.lblDelkaPrestavky_Hod.AutoSize = true;
            this.lblDelkaPrestavky_Hod.Location = new System.Drawing.Point(638, 455);
            this.lblDelkaPrestavky_Hod.Name = "lblDelkaPrestavky_Hod";
            this.lblDelkaPrestavky_Hod.Size = new System.Drawing.Size(16, 13);
            this.lblDelkaPrestavky_Hod.TabIndex = 269;
            this.lblDelkaPrestavky_Hod.Text = "h.";
            // 
            // txtDelkaPrestavky
            // 
            this.txtDelkaPrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelkaPrestavky.BackColor = System.Drawing.SystemColors.Window;
            this.txtDelkaPrestavky.Location = new System.Drawing.Point(586, 451);
            this.txtDelkaPrestavky.Name = "txtDelkaPrestavky";
            this.txtDelkaPrestavky.Size = new System.Drawing.Size(49, 20);
            this.txtDelkaPrestavky.TabIndex = 268;
            this.txtDelkaPrestavky.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDelkaPrestavky.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelkaPrestavky_ED_KeyPress);
            this.txtDelkaPrestavky.Validating += new System.ComponentModel.CancelEventHandler(this.txtDelkaPrestavky_ED_Validating);
            // 
            // lblDelkaPrestavky
            // 
            this.lblDelkaPrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelkaPrestavky.AutoSize = true;
            this.lblDelkaPrestavky.Location = new System.Drawing.Point(453, 454);
            this.lblDelkaPrestavky.Name = "lblDelkaPrestavky";
            this.lblDelkaPrestavky.Size = new System.Drawing.Size(132, 13);
            this.lblDelkaPrestavky.TabIndex = 267;
            this.lblDelkaPrestavky.Text = "Délka vkládané přestávky";
            // 
            // errorProvider_frmTiskoveSestavy_VlkKoza
            // 
            this.errorProvider_frmTiskoveSestavy_VlkKoza.ContainerControl = this;
            // 
            // frmTiskoveSestavy_VlkKoza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(879, 514);
            this.Controls.Add(this.lblDelkaPrestavky_Hod);
            this.Controls.Add(this.txtDelkaPrestavky);
            this.Controls.Add(this.lblDelkaPrestavky);
            this.Controls.Add(this.grpTiskovaSestava);
            this.Controls.Add(this.lblWarningZamestnanciParametry);
            this.Controls.Add(this.pictureBox_WarningZamestnanciParametry);
            this.Controls.Add(this.grpFiltr);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.chkOznacitOdznacitVse);
            this.Controls.Add(this.grpZpusobVypoctu);
            this.Controls.Add(this.dataGridView_Zamestnanci);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTiskoveSestavy_VlkKoza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Volby pro vygenerování sestavy \"Aby se vlk nažral a koza zůstala celá\"";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTiskoveSestavy_VlkKoza_FormClosing);
            this.Load += new System.EventHandler(this.frmTiskoveSestavy_VlkKoza_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).EndInit();
            this.grpZpusobVypoctu.ResumeLayout(false);
            this.grpZpusobVypoctu.PerformLayout();
            this.PanelBtn.ResumeLayout(false);
            this.PanelBtn.PerformLayout();
            this.grpFiltr.ResumeLayout(false);
            this.grpFiltr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningZamestnanciParametry)).EndInit();
            this.grpTiskovaSestava.ResumeLayout(false);
            this.grpTiskovaSestava.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmTiskoveSestavy_VlkKoza)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
