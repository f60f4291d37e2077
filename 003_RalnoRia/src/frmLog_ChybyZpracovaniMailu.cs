/*
 * Loads rows of tblLogMailyChybyZpracovani into a grid, newest first, filtered to unresolved
 * entries unless the checkbox is ticked, and to a single e-mail when intEmailID is set.
 * ZobrazLogData rebuilds the query and rebinds the grid on load and on every checkbox change. It
 * also names the columns, and the other methods read cells by those names (colEmailID, colOK,
 * colLogMailChybaID). A double-click or the first menu item opens the source e-mail of the current
 * row. The other two menu items run one UPDATE per selected row and then change the grid cell in
 * place without re-querying.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class frmLog_ChybyZpracovaniMailu : Form
    {
        /// <summary>
        /// When non-null, restricts the log to this e-mail; it is only read inside ZobrazLogData,
        /// so it must be set before the form loads or before the next reload.
        /// </summary>
        public int? intEmailID { get; set; }

        public frmLog_ChybyZpracovaniMailu()
        {
            InitializeComponent();
        }
        private void frmLog_ChybyZpracovaniMailu_Load(object sender, EventArgs e)
        {
            ZobrazLogData();
        }
        /// <summary>
        /// Each condition is appended with a trailing " AND ". For example, unchecked with
        /// intEmailID = 42 builds "OK = 0 AND EmailID = 42 AND ", which becomes "WHERE (OK = 0 AND
        /// EmailID = 42) ".
        /// </summary>
        private void ZobrazLogData()
        {
            string strConnectionString = ClassGlobalniPromenne.gstrConnectionString;
            string strSqlString = string.Empty;
            string strFiltr = string.Empty;
            string strOrderBy = string.Empty;
            strSqlString = "SELECT EmailID, OK, TS, Chyba, LogMailChybaID FROM tblLogMailyChybyZpracovani ";
            strOrderBy = "ORDER BY TS DESC";

            if (chkZobrazVcetneVyresenychChyb.CheckState == CheckState.Unchecked)
            {
                strFiltr += "OK = 0 AND ";
            }

            if (intEmailID != null)
            {
                strFiltr = strFiltr + "EmailID = " + intEmailID.ToString() + " AND ";
            }

            if (!string.IsNullOrEmpty(strFiltr))
            {
                // Length - 5 cuts off the final five-character " AND ", so this only works while
                // every condition ends with exactly that separator.
                strFiltr = mirator.String.Left(strFiltr, (strFiltr.Length - 5));
                strFiltr = "WHERE (" + strFiltr + ") ";
            }

            // A fresh DataSet is bound on every call, so the checkbox handler replaces the whole
            // grid content, including any OK values changed in place.
            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter((strSqlString + strFiltr + strOrderBy), strConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("log_chyby_maily");
            SQLDataAdapter.Fill(DataSet, "log_chyby_maily");
            dataGridView_Log.AutoGenerateColumns = true;
            dataGridView_Log.DataSource = DataSet;
            dataGridView_Log.DataMember = "log_chyby_maily";

            ///Nastavím šířku a hlavičku sloupců

            DataGridViewColumn column = dataGridView_Log.Columns[0];
            // Columns are taken by index, so their order must match the SELECT list: EmailID, OK,
            // TS, Chyba, LogMailChybaID.
            column.Name = "colEmailID";
            column.Visible = false;
            column.HeaderText = "EmailID";

            column = dataGridView_Log.Columns[1];
            column.Name = "colOK";
            column.Width = 30;
            column.HeaderText = "OK";

            column = dataGridView_Log.Columns[2];
            column.Name = "colTS";
            column.Width = 110;
            column.HeaderText = "Čas";
            column.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";

            column = dataGridView_Log.Columns[3];
            column.Name = "colChyba";
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.HeaderText = "Chyba";

            column = dataGridView_Log.Columns[4];
            column.Name = "colLogMailChybaID";
            column.Visible = false;
            column.HeaderText = "LogMailChybaID";
        }
        private void contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat_Click(object sender, EventArgs e)
        {
            ZobrazBodyEmailu();
        }
        /// <summary>
        /// Shared by the double-click handler and the context menu item, it always acts on
        /// CurrentRow and never on the whole selection.
        /// </summary>
        private void ZobrazBodyEmailu()
        {
            // When the shared check on the grid's selection returns true, the method leaves
            // without opening anything.
            if (ClassSpolecneMetody.DataGridViewVicenasobnyVyber(dataGridView_Log, true))
                return;

            int intEmailID = 0;

            try
            {
                intEmailID = Convert.ToInt32(dataGridView_Log["colEmailID", dataGridView_Log.CurrentRow.Index].Value);
            }
            catch
            {
                intEmailID = 0;
            }

            // Only positive ids are treated as a real source e-mail.
            if (intEmailID > 0)
            {
                ClassZpracovaniObsahuMailu.ZobrazBodyMailu(intEmailID);
            }
            else
            {
                MessageBox.Show("K vybranému záznamu neexistuje zrdojový e-mail.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void dataGridView_Log_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            ///Označí řádek dle kliknutého pozice PRAVÉHO tlačítka myši
            mirator.Other.DataGridView_RightMouseDown(dataGridView_Log, e);
        }
        private void dataGridView_Log_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ZobrazBodyEmailu();
        }
        private void contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene_Click(object sender, EventArgs e)
        {
            OznacitChybyZaVyresene();
        }
        private void contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene_Click(object sender, EventArgs e)
        {
            OznacitChybyZaNevyresene();
        }
        /// <summary>
        /// Sends a separate UPDATE for each selected row, so a failure affects only that row. The
        /// grid keeps showing the row even when the filter would now hide it, until the next
        /// reload.
        /// </summary>
        private void OznacitChybyZaVyresene()
        {
            string strSqlStringFinal = string.Empty;
            string strSqlStringFiltr = string.Empty;
            int intLogMailChybaID = 0;

            foreach (DataGridViewRow row in dataGridView_Log.SelectedRows)
            {
                strSqlStringFinal = "UPDATE tblLogMailyChybyZpracovani SET OK = 1 ";

                try
                {
                    int _rowIndex = row.Index;
                    intLogMailChybaID = Convert.ToInt32(dataGridView_Log["colLogMailChybaID", row.Index].Value);
                }
                catch
                {
                    // If reading an id throws, the loop stops, and rows after it in SelectedRows
                    // are not updated.
                    break;
                }

                strSqlStringFiltr = "WHERE LogMailChybaID = " + intLogMailChybaID.ToString();
                strSqlStringFinal += strSqlStringFiltr;

                // The cell is changed only after ExecuteNonQuery returns true, so the grid matches
                // the database for every row it reports as updated.
                if (ClassSpolecneMetody.ExecuteNonQuery(strSqlStringFinal))
                {
                    row.Cells["colOK"].Value = true;
                }
                else
                {
                    continue;
                }
            }
        }
        /// <summary>
        /// Mirror of OznacitChybyZaVyresene that writes OK = 0, with the same per-row updates and
        /// the same stop on an unreadable id.
        /// </summary>
        private void OznacitChybyZaNevyresene()
        {
            string strSqlStringFinal = string.Empty;
            string strSqlStringFiltr = string.Empty;
            int intLogMailChybaID = 0;

            foreach (DataGridViewRow row in dataGridView_Log.SelectedRows)
            {
                strSqlStringFinal = "UPDATE tblLogMailyChybyZpracovani SET OK = 0 ";

                try
                {
                    int _rowIndex = row.Index;
                    intLogMailChybaID = Convert.ToInt32(dataGridView_Log["colLogMailChybaID", row.Index].Value);
                }
                catch
                {
                    break;
                }

                strSqlStringFiltr = "WHERE LogMailChybaID = " + intLogMailChybaID.ToString();
                strSqlStringFinal += strSqlStringFiltr;

                if (ClassSpolecneMetody.ExecuteNonQuery(strSqlStringFinal))
                {
                    row.Cells["colOK"].Value = false;
                }
                else
                {
                    continue;
                }
            }
        }
        /// <summary>
        /// Reloads from the database, so the rows shown and the OK values come fresh from the
        /// table.
        /// </summary>
        private void chkZobrazVcetneVyresenychChyb_CheckedChanged(object sender, EventArgs e)
        {
            ZobrazLogData();
        }
    }
}
