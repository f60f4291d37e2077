/*
 * Shows the mail-download log, newest first, with the name of the user who ran each download. Load
 * calls ZobrazLogData, which runs a join query through the shared connection string, binds the
 * result to the grid and sets the names, width, headers and timestamp format of both columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalnoRia
{
    public partial class frmLog_StazeniMailu : Form
    {
        public frmLog_StazeniMailu()
        {
            InitializeComponent();
        }

        private void frmLog_StazeniMailu_Load(object sender, EventArgs e)
        {
            ZobrazLogData();
        }

        private void ZobrazLogData()
        {
            //Stažení dat spuštěné v terminálovém režimu má UzivatelID = -1
            string strSqlString = @"SELECT L.CasStazeni, ISNULL(U.UzivatelJmeno, '') AS UzivatelJmeno FROM tblLogMailyStazeni L
                                    LEFT JOIN tblUzivatele U ON U.UzivatelID = L.UzivatelID ORDER BY L.CasStazeni DESC";

            // The LEFT JOIN keeps log rows whose UzivatelID matches no user, and ISNULL turns
            // their missing name into an empty string, so the user cell shows blank.
            SqlDataAdapter SQLDataAdapter = new SqlDataAdapter(strSqlString, ClassGlobalniPromenne.gstrConnectionString);
            DataSet DataSet = new DataSet();
            DataSet.Tables.Add("log_stazeni");
            SQLDataAdapter.Fill(DataSet, "log_stazeni");
            dataGridView_Log.AutoGenerateColumns = true;
            dataGridView_Log.DataSource = DataSet;
            dataGridView_Log.DataMember = "log_stazeni";

            ///Nastavím šířku a hlavičku sloupců

            DataGridViewColumn column = dataGridView_Log.Columns[0];
            column.Name = "colCasStazeni";
            column.Width = 140;
            column.HeaderText = "Čas stažení";
            // Applies to the datetime values and shows day.month.year with 24-hour time and
            // seconds.
            column.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";

            column = dataGridView_Log.Columns[1];
            column.Name = "colUzivatelJmeno";
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.HeaderText = "Uživatel";
        }
    }
}
