/*
 * Handles the period and absence parts of the attendance summary form: bulk insertion and removal
 * of automatic breaks for every employee active in the selected range, switching the displayed
 * period by month offset or by the month and year combo boxes, and filling the absence and
 * weekend/holiday summary grids. The fields datZobrazovaneObdobiOd and datZobrazovaneObdobiDo hold
 * the displayed period. The period handlers set them before reloading the employee tree and
 * attendance. NastavObdobiVCmb sets bolVyberObdobiZmenenProgramem while it writes to the combo
 * boxes, so their change events do not start a second reload. Column visibility, column widths and
 * day notes are driven by per-user settings and edit dialogs.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using RalnoRia.Properties;
using mirator;

#endregion

namespace RalnoRia
{
    public partial class frmDochazkaSouhrn : Form
    {
        #region Nastavení obsahu pro vkládání automatických přestávek

        private void
            ContextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum_Click(object sender,
                EventArgs e)
        {
            // These locals are filled inside the employee loop. The range actually processed comes
            // from the date pickers, not from the displayed-period fields used in the confirmation
            // text.
            var intZamestnanecID = 0;
            var datOd = dtpDatumOd.Value;
            var datDo = dtpDatumDo.Value;
            var strMensiNez8hod = string.Empty;

            // Defaults to No, so pressing Enter on the dialog cancels the bulk insert.
            if (MessageBox.Show(
                    "Opravdu chcete vložit automatické přestávky všem zaměstnancům v aktuálním období?" +
                    Environment.NewLine +
                    Environment.NewLine + "Aktuální období od " + datZobrazovaneObdobiOd.ToString("dd.MM.yyyy") + " do " +
                    datZobrazovaneObdobiDo.ToString("dd.MM.yyyy"), ClassGlobalniPromenne.strMsgBoxPopisOkna,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.No) return;
            // Selects the IDs of employees that qualifying in the picker range, using the shared
            // WHERE fragment built by ClassZamestnanci.
            var qry = @"SELECT ZamestnanecID FROM tblZamestnanci " +
                      ClassZamestnanci.qryZamestnanciAktivniVObdobi(datOd, datDo, false, true);
            var connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            Cursor.Current = Cursors.WaitCursor;

            // The shared counter is read after the loop to report how many records were inserted.
            // Resetting it here makes the report cover only this run.
            ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu = 0;
            connection.Open();

            using (var cmd = new SqlCommand(qry, connection))
            {
                // CommandBehavior.CloseConnection ties the connection to the reader, so disposing
                // the reader also closes the connection opened above.
                using (var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                while (dr.Read())
                {
                    // The work is employees × days. For example, 20 employees over a 31-day range
                    // means 620 attendance computations and insertion attempts.
                    intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
                    foreach (var day in ClassSpolecneMetody.EachDay(datOd, datDo))
                    {
                        // The computed attendance for the day is passed to the insertion routine,
                        // which decides from it whether breaks are due.
                        var dochazkaDen = new ClassVypocetDochazky.VypoctenaDochazkaNEW(day, intZamestnanecID,
                            ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

                        var bolIsAutomatickaPrestavkaInserted =
                            ClassAutomatickePrestavky.VlozeniAutomatickychPrestavek(day, intZamestnanecID, dochazkaDen);

                        // A day is marked as having automatic breaks only when the insertion call
                        // reported that something was inserted. Days with no insertion stay
                        // unmarked.
                        if (!bolIsAutomatickaPrestavkaInserted) continue;
                        ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(day, intZamestnanecID);
                    }
                }

                Cursor.Current = Cursors.Default;
                // The info label appears only when at least one record was inserted. Otherwise the
                // operation finishes without any visible feedback.
                if (ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu > 0)
                {
                    lblInfoAutomatickePrestavky.Text =
                        "Automatické přestávky byly v daném období vloženy dle parametrů.\r\nPočet vložených přestávek včetně návratů: " +
                        string.Format("{0:N0}",
                            ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu);
                    // Starts the background worker tied to this label and then shows the label.
                    // The counter is then zeroed so a later run starts from nothing.
                    backgroundWorker_SkryjInfoAutoPresatvky.RunWorkerAsync();
                    lblInfoAutomatickePrestavky.Visible = true;
                    ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu = 0;
                }
            }
        }

        private void
            ContextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum_Click(
                object sender, EventArgs e)
        {
            // Mirrors the insertion handler: same confirmation, same employee query and the same
            // employee × day loop, but it deletes instead of inserts.
            var intZamestnanecID = 0;
            var datOd = dtpDatumOd.Value;
            var datDo = dtpDatumDo.Value;
            var strMensiNez8hod = string.Empty;

            if (MessageBox.Show(
                    "Opravdu chcete odtranit automaticky vložené přestávky všech zaměstnanců v aktuálním období?" +
                    Environment.NewLine + Environment.NewLine + "Aktuální období od " +
                    datZobrazovaneObdobiOd.ToString("dd.MM.yyyy") + " do " +
                    datZobrazovaneObdobiDo.ToString("dd.MM.yyyy"),
                    ClassGlobalniPromenne.strMsgBoxPopisOkna,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.No) return;
            var qry = @"SELECT ZamestnanecID FROM tblZamestnanci " +
                      ClassZamestnanci.qryZamestnanciAktivniVObdobi(datOd, datDo, false, true);
            var connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            Cursor.Current = Cursors.WaitCursor;
            connection.Open();

            using (var cmd = new SqlCommand(qry, connection))
            {
                using (var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                while (dr.Read())
                {
                    intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
                    // Each day is handled separately. When a deletion reports failure, a warning
                    // naming the employee and date is shown and the loop moves on, so one bad day
                    // does not stop the rest.
                    foreach (var day in ClassSpolecneMetody.EachDay(datOd, datDo))
                        if (!ClassAutomatickePrestavky.SmazAutomatickyVlozenePrestavky(intZamestnanecID, day))
                        {
                            var strZamestnanecJmeno =
                                ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, 1);
                            MessageBox.Show(
                                "Nepodařilo se odtranit automaticky vložené přestávky u zaměstnance:" +
                                strZamestnanecJmeno + "\r\nDatum: " + day.ToShortDateString(),
                                ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                }
            }

            // The success message is shown after the loop whether or not any per-day warnings
            // appeared.
            Cursor.Current = Cursors.Default;
            MessageBox.Show("Automaticky vložené přestávky byly v daném období odstraněny.",
                ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Nastavení změny obdobní

        /// <summary>
        /// Moves the period by whole months relative to the month of the To picker. The spinner
        /// value is the month offset, and 0 is treated as -1 (previous month).
        /// </summary>
        private void NumericUpDown_Obdobi_Click(object sender, EventArgs e)
        {
            int i = (int)numericUpDown_Obdobi.Value;
            var intDatumDoRok = dtpDatumDo.Value.Year;
            var intDatumDoMesic = dtpDatumDo.Value.Month;

            if (i == 0) i = -1;

            // Example: To date in month 3 with i = -1. datOd is day 1 of month 3 and datOdTmp is
            // day 1 of month 2. datDo stays day 1 of month 2, because it subtracts Day - 1 = 0.
            // datDoTmp is day 1 of month 3, and subtracting its Day (1) gives the last day of
            // month 2.
            var datOd = new DateTime(intDatumDoRok, intDatumDoMesic, 1);
            var datOdTmp = datOd.AddMonths(i);
            var datDo = datOdTmp.AddDays(-(datOdTmp.Day - 1));
            var datDoTmp = datOdTmp.AddMonths(1);
            var datNewDateDo = datDoTmp.AddDays(-(datOdTmp.AddMonths(1).Day));
            txtDatumOd.Text = datDo.ToString("dd.MM.yyyy");
            txtDatumDo.Text = datNewDateDo.ToString("dd.MM.yyyy");

            // The new range goes into the shared period fields that the tree and attendance reload
            // read.
            datZobrazovaneObdobiOd = datDo;
            datZobrazovaneObdobiDo = datNewDateDo;

            // While the form is still loading, only the text boxes and fields are set. The reload
            // and combo synchronisation run only once loading has finished.
            if (!bolFormIsLoading)
            {
                ZobrazStromZamestnancu();
                ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci,
                    intAktualniZamestnanecID, false);
                ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
                // Brings the month and year combo boxes in line with the new range. The guard flag
                // stops that from looping back into NastavObdobiDleCmb.
                NastavObdobiVCmb();
            }
        }

        #region Výběr období v ComboBoxu

        private void cmbRok_SelectedIndexChanged(object sender, EventArgs e)
        {
            NastavObdobiDleCmb();
        }

        private void cmbMesic_SelectedIndexChanged(object sender, EventArgs e)
        {
            NastavObdobiDleCmb();
        }

        /// <summary>
        ///     Metoda pro nastavení období výběrem z combobxu
        /// </summary>
        private void NastavObdobiDleCmb()
        {
            // Returns early during form load and while NastavObdobiVCmb is writing the combos.
            // Otherwise a programmatic combo update would trigger a full reload with a half-set
            // month and year.
            if (bolFormIsLoading) return;
            if (bolVyberObdobiZmenenProgramem) return;

            // Builds a whole calendar month from the selected month item and the year text. The
            // end date is day 1 of the next month minus that date's Day (1), which is the last day
            // of the month. For example, month 4 gives day 1 to day 30.
            var intMesic = ((ClassLstOverride.lstMesic)cmbMesic.SelectedItem).intMesicID;
            // Convert.ToInt32 throws if the year text is not numeric.
            var intRok = Convert.ToInt32(cmbRok.Text);
            var datNewOd = new DateTime(intRok, intMesic, 1);
            DateTime datNewDo;
            var datNewDoTmp = datNewOd.AddMonths(1);
            datNewDo = datNewDoTmp.AddDays(-(datNewOd.AddMonths(1).Day));

            datZobrazovaneObdobiOd = datNewOd;
            datZobrazovaneObdobiDo = datNewDo;

            txtDatumOd.Text = datNewOd.ToString("dd.MM.yyyy");
            txtDatumDo.Text = datNewDo.ToString("dd.MM.yyyy");

            ZobrazStromZamestnancu();
            ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci,
                intAktualniZamestnanecID, false);
            ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
        }

        /// <summary>
        ///     Metoda pro nastavení období v comboboxu
        /// </summary>
        private void NastavObdobiVCmb()
        {
            // Raises the guard flag for the duration of the combo updates. It must be lowered at
            // the end, otherwise later user selections would be ignored.
            bolVyberObdobiZmenenProgramem = true;

            // The year combo shows one year only, so it is hidden when the range crosses a year
            // boundary.
            if (datZobrazovaneObdobiOd.Year != datZobrazovaneObdobiDo.Year) cmbRok.Visible = false;
            else
            {
                cmbRok.Text = datZobrazovaneObdobiOd.Year.ToString();
                cmbRok.Visible = true;
            }

            // The month combo is shown only for a range that covers exactly one full month, day 1
            // through the month's last day. Any partial or multi-month range hides it.
            if (datZobrazovaneObdobiOd.Month == datZobrazovaneObdobiDo.Month)
            {
                var intTolikDniMaMesic =
                    DateTime.DaysInMonth(datZobrazovaneObdobiDo.Year, datZobrazovaneObdobiDo.Month);

                if (datZobrazovaneObdobiOd.Day == 1 &&
                    datZobrazovaneObdobiDo.Day == intTolikDniMaMesic)
                {
                    cmbMesic.Text = ClassSpolecneMetody.MesicHezkyCeskyBezWindows(datZobrazovaneObdobiOd);
                    cmbMesic.Visible = true;
                }
                else
                {
                    cmbMesic.Visible = false;
                }
            }
            else
            {
                cmbMesic.Visible = false;
            }

            bolVyberObdobiZmenenProgramem = false;
        }

        /// <summary>
        /// SetDefaultObdobi sets the default range. Both combos are then made visible directly,
        /// without NastavObdobiVCmb, and the period warning icon and label are hidden before the
        /// attendance reloads.
        /// </summary>
        private void btnDefaultObdobi_Click(object sender, EventArgs e)
        {
            SetDefaultObdobi();
            cmbMesic.Visible = true;
            cmbRok.Visible = true;
            pictureBox_WarningObdobi.Visible = false;
            lblWarningObdobi.Visible = false;

            ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
        }

        #endregion

        #endregion

        /// <summary>
        ///     Event pro vložení nové absence
        /// </summary>
        private void toolStripMenuItemAutomatickeAbsence_VlozitAbsenci_Click(object sender, EventArgs e)
        {
            // The grid's date cell is parsed with Czech culture so that day.month.year text
            // converts correctly regardless of the machine culture.
            var cultureCs = new CultureInfo("cs-CZ");
            var datCurrentRow =
                Convert.ToDateTime(dataGridView_SouhrnMesic["colDatum", dataGridView_SouhrnMesic.CurrentRow.Index]
                    .Value, cultureCs);
            // The attendance is reloaded only when the absence routine returns true, so a
            // cancelled or failed insert leaves the grid as is.
            if (ClassAbsence.VlozAbsenci(this, intAktualniZamestnanecID, datCurrentRow))
                ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
        }

        /// <summary>
        ///     Zobrazí souhrny absencí
        /// </summary>
        private void DoplnSouhrnyAbsence(int intZamestnanecID, bool bolTisk)
        {
            // Builds one summary row per absence kind that has any absence in the picker range.
            // The rows appear in the kinds' Poradi order.
            var intDruhAbsenceID = 0;
            var strAbsence = string.Empty;
            var strHodiny = string.Empty;
            var intAbsencePocetRadku = 0;
            var qry = @"SELECT DruhAbsenceID, DruhAbsence FROM tblAbsenceDruhy ORDER BY Poradi ";
            var connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            var dsAbsenceSouhrn = new DataSet();
            var dtbAbsenceSouhrn = new DataTable();
            DataRow drRowAbsenceSouhrn;
            var columnAbsence = new DataColumn("colAbsence", Type.GetType("System.String"));
            var columnAbsenceDny = new DataColumn("colAbsenceDny", Type.GetType("System.String"));
            var columnAbsenceHodiny = new DataColumn("colAbsenceHodiny", Type.GetType("System.String"));
            dtbAbsenceSouhrn.Columns.Add(columnAbsence);
            dtbAbsenceSouhrn.Columns.Add(columnAbsenceDny);
            dtbAbsenceSouhrn.Columns.Add(columnAbsenceHodiny);

            connection.Open();

            using (var cmd = new SqlCommand(qry, connection))
            {
                var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    intDruhAbsenceID = 0;
                    strAbsence = string.Empty;

                    // A NULL ID or name falls back to 0 or an empty string rather than throwing.
                    // Both are reset at the top of each iteration so values do not carry over from
                    // the previous kind.
                    if (dr["DruhAbsenceID"] != DBNull.Value) intDruhAbsenceID = Convert.ToInt32(dr["DruhAbsenceID"]);
                    if (dr["DruhAbsence"] != DBNull.Value) strAbsence = Convert.ToString(dr["DruhAbsence"]);

                    var objAbsenceSouhrn = new ClassAbsence.AbsenceSouhrn(intDruhAbsenceID, intZamestnanecID,
                        dtpDatumOd.Value, dtpDatumDo.Value);
                    // A kind is listed only when dblAbsenceCelkemKD is positive. The days column,
                    // however, shows dblAbsenceCelkemPD, so the filter and the displayed figure
                    // are different values.
                    if (objAbsenceSouhrn.dblAbsenceCelkemKD > 0)
                    {
                        drRowAbsenceSouhrn = dtbAbsenceSouhrn.NewRow();
                        drRowAbsenceSouhrn["colAbsence"] = strAbsence;
                        drRowAbsenceSouhrn["colAbsenceDny"] = objAbsenceSouhrn.dblAbsenceCelkemPD;
                        drRowAbsenceSouhrn["colAbsenceHodiny"] = objAbsenceSouhrn.strAbsenceCelkemHod;
                        dtbAbsenceSouhrn.Rows.Add(drRowAbsenceSouhrn);

                        // When printing, the same figures are also written to the print table, one
                        // record per listed absence kind.
                        if (bolTisk)
                            ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnAbsence(intZamestnanecID,
                                intDruhAbsenceID, objAbsenceSouhrn.dblAbsenceCelkemPD,
                                objAbsenceSouhrn.strAbsenceCelkemHod);
                    }
                }

                // The grid columns are mapped to the DataTable columns by name before binding. The
                // column names must match those created above.
                dsAbsenceSouhrn.Tables.Add(dtbAbsenceSouhrn);
                dataGridView_SouhrnAbsence.Columns["colAbsenceSouhrn"].DataPropertyName = "colAbsence";
                dataGridView_SouhrnAbsence.Columns["colAbsenceDny"].DataPropertyName = "colAbsenceDny";
                dataGridView_SouhrnAbsence.Columns["colAbsenceHodiny"].DataPropertyName = "colAbsenceHodiny";
                dataGridView_SouhrnAbsence.DataSource = dsAbsenceSouhrn.Tables[0].DefaultView;

                // The grid height is sized to its rows. For example, 3 rows give 23 × 3 + 22 = 91.
                // With no rows, the grid and its label are hidden and the height is set to 0.
                intAbsencePocetRadku = dataGridView_SouhrnAbsence.Rows.Count;
                if (intAbsencePocetRadku > 0)
                {
                    lblSouhrnAbsenci.Visible = true;
                    dataGridView_SouhrnAbsence.Visible = true;
                    dataGridView_SouhrnAbsence.Height = (23 * intAbsencePocetRadku) + 22;
                }
                else
                {
                    lblSouhrnAbsenci.Visible = false;
                    dataGridView_SouhrnAbsence.Visible = false;
                    dataGridView_SouhrnAbsence.Height = 0;
                }
            }

            connection.Close();
        }

        /// <summary>
        ///     Zobrazí/skryje souhrny soboty, neděle a svátky
        /// </summary>
        private void DoplnDGVSouhrnySoNeSv(int intPocetSobot, TimeSpan timOdpracovanoSoboty, int intPocetNedeli,
            TimeSpan timOdpracovanoNedele, int intPocetSvatku, TimeSpan timOdpracovanoSvatky)
        {
            // Adds up to three rows (Saturdays, Sundays, holidays). A category is included only
            // when its worked time is above zero, so a day count with zero time is not shown.
            var dsSoNeSv = new DataSet();
            var dtbSoNeSv = new DataTable();
            DataRow drRowSoNeSv;
            var columnSoNeSv = new DataColumn("colSoNeSvPopis", Type.GetType("System.String"));
            var columnSoNeSvDny = new DataColumn("colSoNeSvDny", Type.GetType("System.String"));
            var columnSoNeSvHodiny = new DataColumn("colSoNeSvHodiny", Type.GetType("System.String"));
            dtbSoNeSv.Columns.Add(columnSoNeSv);
            dtbSoNeSv.Columns.Add(columnSoNeSvDny);
            dtbSoNeSv.Columns.Add(columnSoNeSvHodiny);

            if (timOdpracovanoSoboty.TotalSeconds > 0)
            {
                drRowSoNeSv = dtbSoNeSv.NewRow();
                drRowSoNeSv["colSoNeSvPopis"] = "Soboty";
                drRowSoNeSv["colSoNeSvDny"] = string.Format("{0:N0}", intPocetSobot);
                // The global setting chooses the hour format. Decimal hours are rounded to two
                // places, so 7 h 30 min becomes 7.50, using the current culture's separator.
                // Otherwise the time is shown as hours:minutes.
                if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    drRowSoNeSv["colSoNeSvHodiny"] = string.Format("{0:N2}", Math.Round(timOdpracovanoSoboty.TotalHours, 2));
                else drRowSoNeSv["colSoNeSvHodiny"] = DateTimeTools.TimeSpanToString(timOdpracovanoSoboty, "tH:mm");
                dtbSoNeSv.Rows.Add(drRowSoNeSv);
            }

            if (timOdpracovanoNedele.TotalSeconds > 0)
            {
                drRowSoNeSv = dtbSoNeSv.NewRow();
                drRowSoNeSv["colSoNeSvPopis"] = "Neděle";
                drRowSoNeSv["colSoNeSvDny"] = string.Format("{0:N0}", intPocetNedeli);
                if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    drRowSoNeSv["colSoNeSvHodiny"] = string.Format("{0:N2}", Math.Round(timOdpracovanoNedele.TotalHours, 2));
                else drRowSoNeSv["colSoNeSvHodiny"] = DateTimeTools.TimeSpanToString(timOdpracovanoNedele, "tH:mm");
                dtbSoNeSv.Rows.Add(drRowSoNeSv);
            }

            if (timOdpracovanoSvatky.TotalSeconds > 0)
            {
                drRowSoNeSv = dtbSoNeSv.NewRow();
                drRowSoNeSv["colSoNeSvPopis"] = "Svátky a volné dny";
                drRowSoNeSv["colSoNeSvDny"] = string.Format("{0:N0}", intPocetSvatku);
                if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    drRowSoNeSv["colSoNeSvHodiny"] = string.Format("{0:N2}", Math.Round(timOdpracovanoSvatky.TotalHours, 2));
                else drRowSoNeSv["colSoNeSvHodiny"] = DateTimeTools.TimeSpanToString(timOdpracovanoSvatky, "tH:mm");
                dtbSoNeSv.Rows.Add(drRowSoNeSv);
            }

            dsSoNeSv.Tables.Add(dtbSoNeSv);
            dataGridView_RozpisSoNeSv.Columns["colDenSoNeSv"].DataPropertyName = "colSoNeSvPopis";
            dataGridView_RozpisSoNeSv.Columns["colSoNeSvDny"].DataPropertyName = "colSoNeSvDny";
            dataGridView_RozpisSoNeSv.Columns["colSoNeSvCas"].DataPropertyName = "colSoNeSvHodiny";
            dataGridView_RozpisSoNeSv.DataSource = dsSoNeSv.Tables[0].DefaultView;

            // The caption label is visible only when at least one category produced a row.
            if (dataGridView_RozpisSoNeSv.Rows.Count > 0) lblRozpisSoNeSv.Visible = true;
            else lblRozpisSoNeSv.Visible = false;
        }

        /// <summary>
        ///     Nastavení editace struktury dgv
        /// </summary>
        private void NastavSloupceDleUzivatelskehoNastaveni()
        {
            // Each optional column's visibility comes from a stored per-user boolean.
            // Convert.ToBoolean throws if the stored value cannot be read as a boolean.
            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo",
                    "bol")))
            {
                dataGridView_SouhrnMesic.Columns["colPracovniDobaOd"].Visible = true;
                dataGridView_SouhrnMesic.Columns["colPracovniDobaDo"].Visible = true;
            }
            else
            {
                dataGridView_SouhrnMesic.Columns["colPracovniDobaOd"].Visible = false;
                dataGridView_SouhrnMesic.Columns["colPracovniDobaDo"].Visible = false;
            }

            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPlan",
                    "bol")))
                dataGridView_SouhrnMesic.Columns["colFond"].Visible = true;
            else dataGridView_SouhrnMesic.Columns["colFond"].Visible = false;

            // The difference setting also controls the period-difference label and text box, not
            // only the grid column.
            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitRozdil",
                    "bol")))
            {
                dataGridView_SouhrnMesic.Columns["colRozdil"].Visible = true;
                lblRozdil.Visible = true;
                txtObdobiRozdil.Visible = true;
            }
            else
            {
                dataGridView_SouhrnMesic.Columns["colRozdil"].Visible = false;
                lblRozdil.Visible = false;
                txtObdobiRozdil.Visible = false;
            }

            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPrestavka",
                    "bol")))
                dataGridView_SouhrnMesic.Columns["colPrestavky"].Visible = true;
            else dataGridView_SouhrnMesic.Columns["colPrestavky"].Visible = false;

            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPoznamka",
                    "bol")))
                dataGridView_SouhrnMesic.Columns["colPoznamka"].Visible = true;
            else dataGridView_SouhrnMesic.Columns["colPoznamka"].Visible = false;

            /* Šířky sloupců */
            var intWidth = 0;
            // Each column width comes from a per-user integer. A value of 0 is treated as unset
            // and replaced by the default from ClassGlobalniPromenne, so a saved width can never
            // be zero.
            intWidth =
                Convert.ToInt32(
                    ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolDatumWidth", "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolDatumWidth;
            colDatum.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolDenWidth",
                "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolDenWidth;
            colDen.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolAbsenceWidth",
                "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolAbsenceWidth;
            colAbsence.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(
                ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolPracovniDobaOdWidth", "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolPracovniDobaOdWidth;
            colPracovniDobaOd.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(
                ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolPracovniDobaDoWidth", "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolPracovniDobaDoWidth;
            colPracovniDobaDo.Width = intWidth;

            intWidth = 0;
            intWidth =
                Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolPrichodWidth",
                    "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolPrichodWidth;
            colPrichod.Width = intWidth;

            intWidth = 0;
            intWidth =
                Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolOdchodWidth",
                    "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolOdchodWidth;
            colOdchod.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolFondWidth",
                "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolFondWidth;
            colFond.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(
                ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolOdpracovanoWidth", "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolOdpracovanoWidth;
            colOdpracovano.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolRozdilWidth",
                "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolRozdilWidth;
            colRozdil.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(
                ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolPrestavkyWidth", "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolPrestavkyWidth;
            colPrestavky.Width = intWidth;

            intWidth = 0;
            intWidth = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrncolPoznamkaWidth",
                "int"));
            if (intWidth == 0) intWidth = ClassGlobalniPromenne.frmDochazkaSouhrncolPoznamkaWidth;
            colPoznamka.Width = intWidth;
            intWidth = 0;
        }

        #region Zobrazení zobrazení a filtrování sloupců

        private void toolStripMenuItemZobrazeniSloupcu_Click(object sender, EventArgs e)
        {
            ZobrazFrmZobrazeniSkrytiSloupcu();
        }

        private void pictureBox_NastaveniZobrazeni_Click(object sender, EventArgs e)
        {
            ZobrazFrmZobrazeniSkrytiSloupcu();
        }

        /// <summary>
        /// The column settings dialog is modal. Its refresh flag is read after Dispose, and the
        /// settings are reapplied only when the dialog set that flag.
        /// </summary>
        private void ZobrazFrmZobrazeniSkrytiSloupcu()
        {
            var frmDochazkaSouhrn_Sloupce = new frmDochazkaSouhrn_Sloupce();
            frmDochazkaSouhrn_Sloupce.ShowDialog(this);
            frmDochazkaSouhrn_Sloupce.Dispose();

            if (frmDochazkaSouhrn_Sloupce.bolRefreshnoutSloupce) NastavSloupceDleUzivatelskehoNastaveni();
        }

        #endregion

        #region Zobrazení a editace poznámek

        private void contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace_Click(object sender, EventArgs e)
        {
            EditacePoznamkyDne();
        }

        /// <summary>
        ///     Otevře a edituje poznámku dne
        /// </summary>
        private void EditacePoznamkyDne()
        {
            // Editing is allowed only when the user's right level for the current employee is
            // exactly 2. Any other level gets a warning and returns.
            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.",
                    ClassGlobalniPromenne.strMsgBoxPopisOkna,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var cultureCs = new CultureInfo("cs-CZ");
            var datCurrentRow = DateTime.MinValue;
            var strPoznamka = string.Empty;

            // If there is no current row or the date cell cannot be parsed, the method returns
            // silently without opening the editor.
            try
            {
                datCurrentRow =
                    Convert.ToDateTime(dataGridView_SouhrnMesic["colDatum", dataGridView_SouhrnMesic.CurrentRow.Index]
                        .Value, cultureCs);
            }
            catch
            {
                return;
            }

            // The dialog receives the employee and the row's date. Its strPoznamka is copied
            // straight into the grid cell, so the row updates without reloading the attendance.
            var frmPoznamkaDne_Editace = new frmPoznamkaDne_Editace
            { intZamestnanecID = intAktualniZamestnanecID, datDatumPoznamky = datCurrentRow };
            frmPoznamkaDne_Editace.ShowDialog(this);
            strPoznamka = frmPoznamkaDne_Editace.strPoznamka;
            frmPoznamkaDne_Editace.Dispose();
            dataGridView_SouhrnMesic["colPoznamka", dataGridView_SouhrnMesic.CurrentRow.Index].Value =
                strPoznamka;
        }

        private void contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni_Click(object sender, EventArgs e)
        {
            OdstraneniPoznamkyDne();
        }

        /// <summary>
        ///     Odstraní poznámku dne
        /// </summary>
        private void OdstraneniPoznamkyDne()
        {
            // Uses the same right-level check as editing: only level 2 may delete.
            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.",
                    ClassGlobalniPromenne.strMsgBoxPopisOkna,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var cultureCs = new CultureInfo("cs-CZ");
            var datCurrentRow = DateTime.MinValue;
            var strPoznamka = string.Empty;

            try
            {
                datCurrentRow =
                    Convert.ToDateTime(dataGridView_SouhrnMesic["colDatum", dataGridView_SouhrnMesic.CurrentRow.Index]
                        .Value, cultureCs);
            }
            catch
            {
                return;
            }

            // Defaults to No, so deletion needs an explicit Yes.
            if (MessageBox.Show("Opravdu chcete odstranit poznámku pro den " + datCurrentRow.ToString("dd.MM.yyyy") + "?",
                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            var intPoznamkaDneId = 0;
            // JePoznamkaDne returns the note's ID for that employee and day. Only a positive ID
            // leads to a DELETE, so a day without a note changes nothing.
            intPoznamkaDneId = ClassPrichodyOdchody.JePoznamkaDne(intAktualniZamestnanecID, datCurrentRow);
            if (intPoznamkaDneId > 0)
            {
                var strDelete = @"DELETE tblDochazkaPoznamky ";
                var strWhere = @"WHERE PoznamkaID = " + intPoznamkaDneId;
                ClassSpolecneMetody.ExecuteNonQuery(strDelete + strWhere);
                // Clears only the note cell of the current row so the grid matches the database
                // without a full reload.
                dataGridView_SouhrnMesic["colPoznamka", dataGridView_SouhrnMesic.CurrentRow.Index].Value =
                    string.Empty;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components when called from Dispose(), then lets the
            // base Form release its own resources.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
