using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class _frmNastaveni_PrehledUzivatelskychPrav : Form
    {
        public _frmNastaveni_PrehledUzivatelskychPrav()
        {
            InitializeComponent();
        }

        private void _frmNastaveni_PrehledUzivatelskychPrav_Load(object sender, EventArgs e)
        {
            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter("SELECT tblUzivatele.UzivatelJmeno, tblPrava_SeznamPrav.PravoPopis, tblPravaUzivatelu.Opravneni FROM tblPravaUzivatelu INNER JOIN tblUzivatele ON tblUzivatele.UzivatelID = tblPravaUzivatelu.UzivatelID INNER JOIN tblPrava_SeznamPrav ON tblPrava_SeznamPrav.PravoID = tblPravaUzivatelu.PravoID ORDER BY tblUzivatele.UzivatelJmeno, tblPrava_SeznamPrav.PravoID", ClassGlobalniPromenne.gstrConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("data");
            SQLDataAdapter.Fill(DataSet, "data");
            dataGridView_frmNastaveni_PrehledUzivatelskychPrav.AutoGenerateColumns = true;
            dataGridView_frmNastaveni_PrehledUzivatelskychPrav.DataSource = DataSet;
            dataGridView_frmNastaveni_PrehledUzivatelskychPrav.DataMember = "data";

            DataGridViewColumn column = dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Columns[0];
            column.Name = "colUzivatelJmeno";
            column.HeaderText = "Uživatel";
            column.Width = 150;

            column = dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Columns[1];
            column.Name = "colPravoPopis";
            column.HeaderText = "Právo";

            column = dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Columns[2];
            column.Name = "colOpravneni";
            column.HeaderText = "Oprávnění";

            dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Columns["colPravoPopis"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            lblPocetZaznamu.Text = "Práva uživatelů: " + DataSet.Tables["data"].Rows.Count.ToString();
        }
    }
}
