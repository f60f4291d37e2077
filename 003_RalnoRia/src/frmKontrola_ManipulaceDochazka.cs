/*
 * Lists attendance events whose Hash column is null, oldest first, in a read-only grid when the
 * form loads, and shows how many there are in the label above it. The Load handler queries the
 * database through the shared connection string, binds the filled table to the grid, then renames
 * and relabels the four generated columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class frmKontrola_ManipulaceDochazka : Form
    {
        public frmKontrola_ManipulaceDochazka()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, from the Load event wired in InitializeComponent, so the grid shows the table
        /// only as it stood when the form opened.
        /// </summary>
        private void frmKontrola_ManipulaceDochazka_Load(object sender, EventArgs e)
        {
            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter("SELECT UdalostID, ZamestnanecID, DatumCas, TS_PosledniCasEditace FROM tblPrichodyOdchody WHERE Hash IS NULL ORDER BY DatumCas", ClassGlobalniPromenne.gstrConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("data");
            SQLDataAdapter.Fill(DataSet, "data");
            dataGridView_frmKontrola_ManipulaceDochazka.AutoGenerateColumns = true;
            dataGridView_frmKontrola_ManipulaceDochazka.DataSource = DataSet;
            dataGridView_frmKontrola_ManipulaceDochazka.DataMember = "data";

            // Columns are taken by position, which follows the SELECT list order, so adding or
            // reordering selected fields shifts these indexes.
            DataGridViewColumn column = dataGridView_frmKontrola_ManipulaceDochazka.Columns[0];
            column.Name = "colUdalostID";
            column.HeaderText = "ID";

            column = dataGridView_frmKontrola_ManipulaceDochazka.Columns[1];
            column.Name = "colZamestnanecID";
            column.HeaderText = "Zaměstnanec ID";

            column = dataGridView_frmKontrola_ManipulaceDochazka.Columns[2];
            column.Name = "colDatumCas";
            column.HeaderText = "Datum a čas";

            column = dataGridView_frmKontrola_ManipulaceDochazka.Columns[3];
            column.Name = "colTS_PosledniCasEditace";
            column.HeaderText = "Poslední editace";

            // With four columns, this makes the last-edit column take the grid's spare width.
            dataGridView_frmKontrola_ManipulaceDochazka.Columns[dataGridView_frmKontrola_ManipulaceDochazka.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            lblPocetZaznamu.Text = "Události docházky bez kontrolního součtu (Hash): " + DataSet.Tables["data"].Rows.Count.ToString();
        }
    }
}
