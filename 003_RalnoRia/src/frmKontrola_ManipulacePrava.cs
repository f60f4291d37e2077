/*
 * Shows user-right rows whose Hash is null in a read-only grid, with a count label above it. On
 * load the form fills a one-table DataSet through the shared connection string, binds the grid to
 * that table and gives the four generated columns names and Czech headers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class frmKontrola_ManipulacePrava : Form
    {
        public frmKontrola_ManipulacePrava()
        {
            InitializeComponent();
        }

        private void frmKontrola_ManipulacePrava_Load(object sender, EventArgs e)
        {
            // Sorting by UzivatelID and then PravoID keeps each user's rights next to each other,
            // and Fill opens and closes the connection on its own.
            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter("SELECT PravoUzivateleID, UzivatelID, PravoID, Opravneni FROM tblPravaUzivatelu WHERE Hash IS NULL ORDER BY UzivatelID, PravoID", ClassGlobalniPromenne.gstrConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("data");
            SQLDataAdapter.Fill(DataSet, "data");
            dataGridView_frmKontrola_ManipulacePrava.AutoGenerateColumns = true;
            dataGridView_frmKontrola_ManipulacePrava.DataSource = DataSet;
            dataGridView_frmKontrola_ManipulacePrava.DataMember = "data";

            // Indexes 0 to 3 follow the SELECT order, so these assignments must change whenever
            // the query's column list does.
            DataGridViewColumn column = dataGridView_frmKontrola_ManipulacePrava.Columns[0];
            column.Name = "colPravoUzivateleID";
            column.HeaderText = "ID";

            column = dataGridView_frmKontrola_ManipulacePrava.Columns[1];
            column.Name = "colUzivatelID";
            column.HeaderText = "Uživatel ID";

            column = dataGridView_frmKontrola_ManipulacePrava.Columns[2];
            column.Name = "colPravoID";
            column.HeaderText = "Právo ID";

            column = dataGridView_frmKontrola_ManipulacePrava.Columns[3];
            column.Name = "colOpravneni";
            column.HeaderText = "Oprávnění";

            dataGridView_frmKontrola_ManipulacePrava.Columns[dataGridView_frmKontrola_ManipulacePrava.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Counts the rows of the filled table, so when no row matches, the label ends in 0.
            lblPocetZaznamu.Text = "Uživatelská práva bez kontrolního součtu (Hash): " + DataSet.Tables["data"].Rows.Count.ToString();
        }
    }
}
