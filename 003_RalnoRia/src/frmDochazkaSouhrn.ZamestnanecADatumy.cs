/*
 * Event handlers and helpers for a form that summarises attendance, covering the employee tree,
 * the date-range period, the grid buttons and printing. Selecting a tree node sets
 * intAktualniZamestnanecID, and that ID drives the display, the printing and the value saved when
 * the form closes. Editing a date text box sets bolDataZmenena. After validation, the flag makes
 * ZmenaObdobiDleDatumu parse both dates, rebuild the tree and reselect the same employee. The
 * print methods first clear and refill the tblTiskDochazkaPrehled table, then hand a FastReport
 * file to TiskSestavyDochazkaPrehled, which either previews or prints it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    public partial class frmDochazkaSouhrn : Form
    {
        #region Strom zaměstnanců

        private void treeView_Zamestnanci_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selection events raised while the tree is being filled in code are ignored, so they
            // do not change the current employee or reload the display.
            if (bolTreeJePlnenPogramem)
            {
                return;
            }

            TreeView tw = (TreeView)sender;
            if (tw.SelectedNode != null)
            {
                // BeforeSelect resets the outgoing node to normal colours, and this handler paints
                // the incoming node with highlight colours, so the pair keeps exactly one node
                // coloured.
                tw.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                tw.SelectedNode.ForeColor = System.Drawing.SystemColors.HighlightText;
            }

            try
            {
                // A null Tag converts to 0. A tag that is not numeric, or a missing selected node,
                // throws and is caught below, which also leaves the ID at 0.
                intAktualniZamestnanecID = Convert.ToInt32(tw.SelectedNode.Tag);
                // The global last-shown employee is updated only when
                // intVyberZamestnancePoOtevreniAgendy is 0.
                if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy == 0)
                { ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID = intAktualniZamestnanecID; }
            }
            catch
            {
                intAktualniZamestnanecID = 0;
            }

            // An ID of 0 means no employee, so the label is cleared instead of looked up.
            lblAktualniZamestnanec.Text = intAktualniZamestnanecID > 0 ? ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intAktualniZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance) : string.Empty;
            ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
        }

        private void treeView_Zamestnanci_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Unlike AfterSelect, this handler also returns while the form is loading.
            if (bolFormIsLoading || bolTreeJePlnenPogramem)
            {
                return;
            }

            TreeView tw = (TreeView)sender;
            if (tw.SelectedNode != null)
            {
                tw.SelectedNode.BackColor = System.Drawing.SystemColors.Control;
                tw.SelectedNode.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void frmDochazkaSouhrn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (intAktualniZamestnanecID > 0)
            {
                // The last employee is saved under this key only when one is selected, because an
                // ID of 0 would overwrite a valid earlier choice.
                ClassSpolecneMetody.ZapisPoslednihoZobrazenehoZamestnanceDleUsrCfg(intAktualniZamestnanecID, "frmDochazkaSouhrnPosledniZobrazenyZamestnanec");
            }
        }

        #endregion

        #region Období

        /// <summary>
        /// Zobrazí počty dnů a hodin vybraného období
        /// </summary>
        private void ZobrazDnyHodinyObdobi(double? dblDenniUvazek)
        {
            DateTime datOd = dtpDatumOd.Value.Date;
            DateTime datDo = dtpDatumDo.Value.Date;
            // True only when the range runs from the 1st to the last day of a single month. For
            // example, the 1st to the 30th of a 31-day month gives false, so the month box shows
            // N/A and the warning is shown.
            bool bolKalendarniMesic = datOd.Day == 1 && datOd.Year == datDo.Year && datOd.Month == datDo.Month && datDo.Day == DateTime.DaysInMonth(datDo.Year, datDo.Month);

            txtObdobiMesic.Text = bolKalendarniMesic ? ClassSpolecneMetody.MesicHezkyCeskyBezWindows(datOd) : "N/A";
            txtObdobiRok.Text = datOd.Year == datDo.Year ? datOd.Year.ToString() : datOd.Year + " - " + datDo.Year;
            pictureBox_WarningObdobi.Visible = !bolKalendarniMesic;
            lblWarningObdobi.Visible = !bolKalendarniMesic;

            List<DateTime> listSvatky = ClassSpolecneMetody.SvatkyVolneDny(datOd.Year);
            // A range that crosses into a later year also needs that year's holidays.
            if (datDo.Year > datOd.Year) { listSvatky.AddRange(ClassSpolecneMetody.SvatkyVolneDny(datDo.Year)); }

            int intKalendarniDny = 0;
            int intPracovniDny = 0;
            int intSvatky = 0;
            foreach (DateTime datDen in ClassSpolecneMetody.EachDay(datOd, datDo))
            {
                intKalendarniDny++;
                // A holiday counts only as a holiday, even on a weekday. For a Monday-to-Sunday
                // week with a holiday on Wednesday, the counts are 7 calendar days, 4 working days
                // and 1 holiday.
                if (listSvatky.Contains(datDen)) { intSvatky++; }
                else if (datDen.DayOfWeek != DayOfWeek.Saturday && datDen.DayOfWeek != DayOfWeek.Sunday) { intPracovniDny++; }
            }

            txtObdobiKalendarniDny.Text = intKalendarniDny.ToString();
            txtObdobiPracovniDny.Text = intPracovniDny.ToString();
            txtObdobiSvatky.Text = intSvatky.ToString();

            // Without a daily workload no hour total can be derived, so N/A is shown.
            if (dblDenniUvazek == null)
            {
                txtObdobiPocetHodin.Text = "N/A";
            }
            else if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
            {
                // The hour total is working days times daily workload. For example, 20 days at 8
                // hours gives 160, formatted with two decimals.
                txtObdobiPocetHodin.Text = string.Format("{0:N2}", intPracovniDny * dblDenniUvazek.Value);
            }
            else
            {
                // The same product goes through a TimeSpan and is passed to DateTimeTools with the
                // format "tH:mm" instead of as a decimal number.
                txtObdobiPocetHodin.Text = DateTimeTools.TimeSpanToString(TimeSpan.FromHours(intPracovniDny * dblDenniUvazek.Value), "tH:mm");
            }
        }

        /// <summary>
        /// Souhrny zaměstnance za vybrané období (při tisku do tiskové tabulky součtů)
        /// </summary>
        private void DoplnSouhrnyZamestnanceVybranehoObdobi(int intZamestnanecID, bool bolTisk, string strPlanHodin, string strOdpracovano, string strRozdil, string strPrestavky)
        {
            // The totals row is written only when printing; the screen display does nothing here.
            if (!bolTisk)
            {
                return;
            }

            ClassZamestnanci.Zamestnanec objZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);
            string strZamestnanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            // Adds one totals row for this employee to the print table, using the already
            // formatted strings passed in.
            ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnSoucty(intZamestnanecID, strZamestnanec, objZamestnanec.strOsobniCislo, strPlanHodin, strOdpracovano, strRozdil, strPrestavky);
        }

        private void txtDatumOd_TextChanged(object sender, EventArgs e)
        {
            // The change flag is set only for user edits. ZmenaObdobiDleDatumu clears it after a
            // successful parse.
            if (!bolFormIsLoading) { bolDataZmenena = true; }
        }

        private void txtDatumOd_Validating(object sender, CancelEventArgs e)
        {
            // Kontrola jestli je datum prazdne
            if (string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                // An empty date fails validation. Setting e.Cancel keeps focus in the text box.
                errorProvider_frmDochazkaSouhrn.SetError((TextBox)sender, "Datum musí být zadáno");
                e.Cancel = true;
                return;
            }
            // Kontrola jestli je datum ve spravnem formatu
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmDochazkaSouhrn, warningProvider_frmDochazkaSouhrn, sender, e);
        }

        private void txtDatumOd_Validated(object sender, EventArgs e)
        {
            // The period is recomputed only after a real edit, so leaving the box unchanged does
            // no reload.
            if (!bolFormIsLoading && bolDataZmenena)
            {
                ZmenaObdobiDleDatumu();
            }
        }

        private void dtpDatumOd_CloseUp(object sender, EventArgs e)
        {
            // Both pickers are copied into the text boxes in dd.MM.yyyy, the format that
            // ZmenaObdobiDleDatumu parses with the cs-CZ culture.
            txtDatumOd.Text = string.Format("{0:dd.MM.yyyy}", dtpDatumOd.Value);
            txtDatumDo.Text = string.Format("{0:dd.MM.yyyy}", dtpDatumDo.Value);
            ZmenaObdobiDleDatumu();
        }

        /// <summary>
        /// Nastavení období zadaného datumem od - do
        /// </summary>
        private void ZmenaObdobiDleDatumu()
        {
            CultureInfo cultureinfo = new CultureInfo("cs-CZ");
            try
            {
                // If either text fails to parse, the method returns early. Nothing reloads and
                // bolDataZmenena stays set.
                datZobrazovaneObdobiOd = Convert.ToDateTime(txtDatumOd.Text, cultureinfo);
                datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, cultureinfo);
            }
            catch
            { return; }

            bolDataZmenena = false;
            // The tree is rebuilt for the new period first, and the current employee is then
            // reselected in it, before the attendance and period combo are refreshed for that
            // employee.
            ZobrazStromZamestnancu();
            ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intAktualniZamestnanecID, false);
            ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
            NastavObdobiVCmb();
        }

        #endregion

        #region Tlačítka a DGV

        private void dataGridView_SouhrnMesic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1. Skipping them keeps the stored row and column valid
            // grid indices.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            intDGVLastRowIndex = e.RowIndex;
            intDGVLastCellIndex = e.ColumnIndex;
        }

        private void btnZobrazitUdalostiDne_Click(object sender, EventArgs e)
        {
            // Nothing is shown when the grid has no current row.
            if (dataGridView_SouhrnMesic.CurrentRow == null) { return; }
            ZobrazDochazkuVybranehoDneAZamestnance();
        }

        private void btnZobrazitAbsenceZamestnance_Click(object sender, EventArgs e)
        {
            ZobrazAbsenceVybranehoDneAZamestnance();
        }

        private void btnHromadneVlozeniUdalosti_Click(object sender, EventArgs e)
        {
            frmHromadneVlozeniZaznamu frm = new frmHromadneVlozeniZaznamu();
            // The dialog gets the raw picker values, including any time part, unlike the .Date
            // values used elsewhere in this form.
            frm.datZobrazovaneObdobiOd = dtpDatumOd.Value;
            frm.datZobrazovaneObdobiDo = dtpDatumDo.Value;
            frm.ShowDialog(this);
            frm.Dispose();
            // After the modal dialog closes, the current employee's attendance is reloaded so that
            // inserted records appear.
            ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
        }

        private void backgroundWorker_SkryjInfoAutoPresatvky_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker only waits 10 seconds off the UI thread, so the form stays responsive.
            System.Threading.Thread.Sleep(10000);
        }

        private void backgroundWorker_SkryjInfoAutoPresatvky_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted runs after the wait and hides the automatic-breaks info label.
            lblInfoAutomatickePrestavky.Visible = false;
        }

        #endregion

        #region Tisk

        /// <summary>
        /// Podrobná docházka zaměstnance ve zvoleném období (všechny příchody a odchody)
        /// </summary>
        public void TiskSestavaID_06(bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
        {
            // ID 0 means no employee is selected, so this per-employee report cannot be built.
            if (intAktualniZamestnanecID == 0)
            {
                MessageBox.Show("Vyberte uživatele, pro kterého chete tisknout tiskovou sestavu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The print table is emptied before it is filled, so the report shows only this run's
            // rows.
            ClassTisky.Vymaz_tblTiskDochazkaPrehled();
            ClassTisky.TiskPrehleduPrichoduOdchodu(intAktualniZamestnanecID, dtpDatumOd.Value.Date, dtpDatumDo.Value.Date, false, false);

            TiskSestavyDochazkaPrehled("rpt06_DochazkaPodrobnaObdobi.frx", bolNahledTisku, strDatumCasTisku);
        }

        /// <summary>
        /// Přehled událostí změněných nebo vložených uživatelem (zdroj 2, 3, 4) ve zvoleném období
        /// </summary>
        public void TiskSestavaID_08(bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
        {
            // In bulk printing no employee is needed, because the query then covers all employees.
            if (!bolHromadnyTisk && intAktualniZamestnanecID == 0)
            {
                MessageBox.Show("Vyberte uživatele, pro kterého chete tisknout tiskovou sestavu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ClassTisky.Vymaz_tblTiskDochazkaPrehled();

            // Copies user-changed or user-inserted events (source IDs 2, 3 and 4) into the print
            // table. The range is half-open: the end date plus one day, compared with "<",
            // includes every time on the last day, so an end on the 31st matches up to but not
            // including midnight of the next day.
            string strSQL = "INSERT INTO tblTiskDochazkaPrehled (UzivatelID, Zamestnanec, Datum, Cas, Udalost, Absence, Poznamka) " +
                "SELECT @UzivatelID, dbo.fnJmenoZamestnanceFromZamestnanecID(P.ZamestnanecID, @TypZobrazeni), CAST(P.DatumCas AS date), P.DatumCas, T.TypPrichoduOdchodu, NULL, P.Poznamka " +
                "FROM tblPrichodyOdchody P LEFT OUTER JOIN tblPrichodyOdchodyTypy T ON P.TypPrichoduOdchoduID = T.TypPrichoduOdchoduID " +
                "WHERE P.ZdrojID IN (2, 3, 4) AND P.DatumCas >= @DatumOd AND P.DatumCas < @DatumDo" +
                (bolHromadnyTisk ? "" : " AND P.ZamestnanecID = @ZamestnanecID");

            SqlConnection SQLConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SQLConn.Open();
            using (SqlCommand DBCommand = new SqlCommand(strSQL, SQLConn))
            {
                DBCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                DBCommand.Parameters.Add(new SqlParameter("@TypZobrazeni", ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance));
                DBCommand.Parameters.Add(new SqlParameter("@DatumOd", dtpDatumOd.Value.Date));
                DBCommand.Parameters.Add(new SqlParameter("@DatumDo", dtpDatumDo.Value.Date.AddDays(1)));
                // This parameter is always added. In bulk mode the SQL does not reference it, and
                // SQL Server ignores the unused parameter.
                DBCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intAktualniZamestnanecID));
                DBCommand.ExecuteNonQuery();
            }
            SQLConn.Close();

            TiskSestavyDochazkaPrehled("rpt08_PrehledUdalostiZmenenychUzivatelem.frx", bolNahledTisku, strDatumCasTisku);
        }

        private void TiskSestavyDochazkaPrehled(string strSestava, bool bolNahledTisku, string strDatumCasTisku)
        {
            FastReport.Report frxRpt = new FastReport.Report();
            // Loads the Czech locale file and sets the preview buttons, which FastReport keeps in
            // global configuration rather than on this report.
            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close | FastReport.PreviewButtons.DeletePage | FastReport.PreviewButtons.About;
            frxRpt.Load(ClassGlobalniPromenne.strReportsPath + strSestava);
            // The report's first data connection is pointed at the application database, so the
            // report reads the rows just written to the print table.
            frxRpt.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            frxRpt.SetParameterValue("strFirma", ClassSpolecneMetody.Firma(0));
            frxRpt.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            // The period text comes from the text boxes, not the pickers, so it shows what the
            // user typed.
            frxRpt.SetParameterValue("strObdobi", "Období od " + txtDatumOd.Text + " do " + txtDatumDo.Text);
            frxRpt.SetParameterValue("strDatumCasTisku", strDatumCasTisku);

            // A preview opens the report viewer; otherwise the report goes straight to the
            // printer.
            if (bolNahledTisku)
            { frxRpt.Show(); }
            else
            { frxRpt.Print(); }
        }

        #endregion
    }
}
