using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class frmLog_UzivatelePristupy : Form
    {
        public frmLog_UzivatelePristupy()
        {
            InitializeComponent();
        }

        private void frmLog_UzivatelePristupy_Load(object sender, EventArgs e)
        {
            ZobrazLogData();
        }

        private void ZobrazLogData()
        {
            string strSqlString = "SELECT TS_Login, LoginName, LoginSuccess, IP FROM tblLogPrihlaseniUzivatelu ORDER BY TS_Login DESC";

            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(strSqlString, ClassGlobalniPromenne.gstrConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("log_prihlaseni");
            SQLDataAdapter.Fill(DataSet, "log_prihlaseni");
            dataGridView_Log.AutoGenerateColumns = true;
            dataGridView_Log.DataSource = DataSet;
            dataGridView_Log.DataMember = "log_prihlaseni";

            ///Nastavím šířku a hlavičku sloupců

            DataGridViewColumn column = dataGridView_Log.Columns[0];
            column.Name = "colTS_Login";
            column.Width = 120;
            column.HeaderText = "Čas";
            column.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";

            column = dataGridView_Log.Columns[1];
            column.Name = "colLoginName";
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.HeaderText = "Přihlašovací jméno";

            column = dataGridView_Log.Columns[2];
            column.Name = "colLoginSuccess";
            column.Width = 70;
            column.HeaderText = "Úspěšné";

            column = dataGridView_Log.Columns[3];
            column.Name = "colIP";
            column.Width = 100;
            column.HeaderText = "IP adresa";
        }
    }
}
