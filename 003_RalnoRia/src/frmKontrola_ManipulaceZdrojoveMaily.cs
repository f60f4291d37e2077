/*
 * Shows received e-mail records whose Hash is null, ordered by EmailID, in a read-only grid and
 * reports how many there are. The Load handler fills a DataSet table named "data" through the
 * shared connection string, binds the grid to it through DataSource and DataMember, then renames
 * and relabels the generated columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class frmKontrola_ManipulaceZdrojoveMaily : Form
    {
        public frmKontrola_ManipulaceZdrojoveMaily()
        {
            InitializeComponent();
        }

        private void frmKontrola_ManipulaceZdrojoveMaily_Load(object sender, EventArgs e)
        {
            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter("SELECT EmailID, MessageFrom, MessageSubject, DateSentLocalTime FROM tblMailyPrijate WHERE Hash IS NULL ORDER BY EmailID", ClassGlobalniPromenne.gstrConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("data");
            SQLDataAdapter.Fill(DataSet, "data");
            dataGridView_frmKontrola_ManipulaceZdrojoveMaily.AutoGenerateColumns = true;
            dataGridView_frmKontrola_ManipulaceZdrojoveMaily.DataSource = DataSet;
            // This name must match the table name given to Tables.Add and Fill, or the grid is not
            // bound to the filled rows.
            dataGridView_frmKontrola_ManipulaceZdrojoveMaily.DataMember = "data";

            // Position 0 is EmailID because columns are generated in the order of the SELECT list.
            DataGridViewColumn column = dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Columns[0];
            column.Name = "colEmailID";
            column.HeaderText = "ID";

            column = dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Columns[1];
            column.Name = "colMessageFrom";
            column.HeaderText = "Odesílatel";

            column = dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Columns[2];
            column.Name = "colMessageSubject";
            column.HeaderText = "Předmět";

            column = dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Columns[3];
            column.Name = "colDateSentLocalTime";
            column.HeaderText = "Odesláno";

            // With four columns this sets the sent-time column to Fill, so it takes the spare
            // width while the others keep their own sizes.
            dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Columns[dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            lblPocetZaznamu.Text = "Zdrojové e-maily bez kontrolního součtu (Hash): " + DataSet.Tables["data"].Rows.Count.ToString();
        }
    }
}
