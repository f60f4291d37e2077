/*
 * Lists received attendance e-mails from tblMailyPrijate for a chosen date range and processing
 * filter. It lets the user open a mail's body, view its processing errors, process it again or
 * open the JLink import dialog. ZobrazDataDleVyberu rebuilds the grid from scratch on load, on
 * closing a date picker and on a filter change. bolFormIsLoading keeps the filter handler from
 * reloading before the Load handler has done the first fill. Row actions read the selected mail's
 * EmailID through AktualniEmailID, where 0 means no row is current, and the privileged actions
 * first check a numbered user right.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// Stažená data docházky - stažené e-maily a stav jejich zpracování
    /// </summary>
    public partial class frmMailyZpracovani : Form
    {
        /// <summary>
        /// Stays true until the first load finishes, so CheckedChanged events raised while the form
        /// is set up do not run extra queries.
        /// </summary>
        private bool bolFormIsLoading = true;

        public frmMailyZpracovani()
        {
            InitializeComponent();

            // Výchozí období je aktuální kalendářní měsíc
            DateTime datDnes = DateTime.Today;
            // The default range is the whole current month. For example, on 15 March it becomes 1
            // March to 31 March; AddMonths(1).AddDays(-1) lands on the last day whatever the
            // month's length.
            dtpDatumOd.Value = new DateTime(datDnes.Year, datDnes.Month, 1);
            dtpDatumDo.Value = dtpDatumOd.Value.AddMonths(1).AddDays(-1);
        }

        private void frmMailyZpracovani_Load(object sender, EventArgs e)
        {
            ZobrazDataDleVyberu();
            bolFormIsLoading = false;
        }

        /// <summary>
        /// Načte stažené e-maily dle vybraného období a stavu zpracování
        /// </summary>
        public void ZobrazDataDleVyberu()
        {
            // The base query filters only by date; the third filter option adds no condition, so
            // it shows every status.
            string strSqlString = "SELECT EmailID, DateSentLocalTime, MessageFrom, MessageSubject, CasZpracovani, StavZpracovani FROM tblMailyPrijate " +
                                  "WHERE DateSentLocalTime >= @DatumOd AND DateSentLocalTime < @DatumDo ";

            if (optNezpracovane.Checked)
            {
                // Unprocessed means never processed (no time stamp) or stored with status 0.
                strSqlString += "AND (CasZpracovani IS NULL OR StavZpracovani = 0) ";
            }
            else if (optSChybou.Checked)
            {
                strSqlString += "AND StavZpracovani = 2 ";
            }
            strSqlString += "ORDER BY DateSentLocalTime DESC";

            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            colParamaters.Add("@DatumOd", dtpDatumOd.Value.Date);
            // The end date plus one day, together with the < in the query, keeps the whole end
            // day. For an end of 31 March, the limit is 1 April 00:00.
            colParamaters.Add("@DatumDo", dtpDatumDo.Value.Date.AddDays(1));

            // Rows are cleared first, so a reload replaces the list rather than appending to it.
            dataGridViewMaily.Rows.Clear();

            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dbReader = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnection, strSqlString, colParamaters, false);
            while (dbReader.Read())
            {
                // Without a processing time, the row shows as unprocessed whatever StavZpracovani
                // holds. With a time, 1 and 2 map to the two processed texts, and any other value,
                // 0 included, shows as without event.
                string strStav = "Nezpracováno";
                if (dbReader["CasZpracovani"] != DBNull.Value)
                {
                    switch (Convert.ToInt32(dbReader["StavZpracovani"]))
                    {
                        case 1: strStav = "Zpracováno"; break;
                        case 2: strStav = "Zpracováno s chybou"; break;
                        default: strStav = "Bez události"; break;
                    }
                }
                // Values are added by position, so their order must match the grid column order
                // set in the designer.
                dataGridViewMaily.Rows.Add(dbReader["EmailID"], dbReader["DateSentLocalTime"], dbReader["MessageFrom"], dbReader["MessageSubject"], dbReader["CasZpracovani"], strStav);
            }
            dbReader.Close();
            dbConnection.Close();
        }

        /// <summary>
        /// Callers treat the returned 0 as nothing selected.
        /// </summary>
        private int AktualniEmailID()
        {
            if (dataGridViewMaily.CurrentRow == null) return 0;
            return Convert.ToInt32(dataGridViewMaily.CurrentRow.Cells["colEmailID"].Value);
        }

        private void dtpDatum_CloseUp(object sender, EventArgs e)
        {
            ZobrazDataDleVyberu();
        }

        private void optFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Switching options raises CheckedChanged twice, once for the button being cleared and
            // once for the one being set. Reacting only to the checked one reloads the grid once.
            if (bolFormIsLoading || !((RadioButton)sender).Checked) return;
            ZobrazDataDleVyberu();
        }

        private void btnZobrazitZdrojDat_Click(object sender, EventArgs e)
        {
            if (AktualniEmailID() > 0)
                ClassZpracovaniObsahuMailu.ZobrazBodyMailu(AktualniEmailID());
        }

        /// <summary>
        /// Double-click reuses the source-view handler.
        /// </summary>
        private void dataGridViewMaily_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnZobrazitZdrojDat_Click(sender, e);
        }

        private void btnZobrazitChyby_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or when the check for right 111 fails.
            if (AktualniEmailID() == 0 || !ClassSpolecneMetody.PravoUzivatele(111, true)) return;

            // The mail id is passed through intEmailID before the dialog is shown modally, and the
            // dialog is disposed once it closes.
            frmLog_ChybyZpracovaniMailu _frmLog_ChybyZpracovaniMailu = new frmLog_ChybyZpracovaniMailu { intEmailID = AktualniEmailID() };
            _frmLog_ChybyZpracovaniMailu.ShowDialog(this);
            _frmLog_ChybyZpracovaniMailu.Dispose();
        }

        private void btnZpracovatZnovu_Click(object sender, EventArgs e)
        {
            if (AktualniEmailID() == 0 || !ClassSpolecneMetody.PravoUzivatele(11, true)) return;

            // The mail is loaded by id, and its id, message id, subject and text body are copied
            // into the object that ZpracujEmail takes.
            ClassZpracovaniObsahuMailu.PrijatyMail EmailToProcess = new ClassZpracovaniObsahuMailu.PrijatyMail(AktualniEmailID());
            ClassZpracovaniObsahuMailu.ZpracujEmail(new ClassZpracovaniObsahuMailu.PrijatyMailClass
            {
                intEmailID = EmailToProcess.intEmailID,
                strMessageID = EmailToProcess.strMessageID,
                strMessageSubject = EmailToProcess.strMessageSubject,
                strMessageBodyAsText = EmailToProcess.strMessageBodyAsText,
            });
            // Shared data is refreshed and the grid reloaded so the new status and processing time
            // appear.
            ClassSpolecneMetody.RefreshDataPoStazeniMailu();
            ZobrazDataDleVyberu();
        }

        private void btnImportJLink_Click(object sender, EventArgs e)
        {
            // The import needs right 5; this grid is not reloaded after the dialog closes.
            if (!ClassSpolecneMetody.PravoUzivatele(5, true)) return;

            frmMailyZpracovaniImportJLink _frmMailyZpracovaniImportJLink = new frmMailyZpracovaniImportJLink();
            _frmMailyZpracovaniImportJLink.ShowDialog(this);
            _frmMailyZpracovaniImportJLink.Dispose();
        }
    }
}
