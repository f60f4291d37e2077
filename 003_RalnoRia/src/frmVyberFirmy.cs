/*
 * Lists the companies from the configuration database's tblDatabaze in a grid when the form loads,
 * with a count beside it. Clicking the button or double-clicking a row both run one routine. It
 * saves the chosen DatabazeID on the logged-in user's row, then loads that selection through
 * ClassSpolecneMetody and updates the shared globals. It then updates the main window's status
 * bar, closes its open agenda and closes this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace RalnoRia
{
    public partial class frmVyberFirmy : Form
    {
        public frmVyberFirmy()
        {
            InitializeComponent();
        }

        private void frmVyberFirmy_Load(object sender, EventArgs e)
        {
            ZobrazFirmy();
        }

        /// <summary>
        /// Clears the grid first so repeated calls do not duplicate rows, then adds one row per
        /// tblDatabaze record, ordered by Firma.
        /// </summary>
        private void ZobrazFirmy()
        {
            string strDatabazeID = string.Empty;
            string strFirma = string.Empty;
            string strDatabaze = string.Empty;
            int pocetRadku = 0;
            int i = 0;

            // úvodní nastavení
            dataGridViewDatabaze.Rows.Clear();

            // datové přípravy
            string sql = 
                "SELECT DatabazeID, Firma, DatabazeJmeno " +
                "FROM [dbGalsanixCfgDB]tblDatabaze " +
                "ORDER BY Firma";
            // The bracketed token is only a marker in the SQL text; it is replaced by the
            // configured prefix before the query runs.
            sql = sql.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBGalsanixCfg);

            SqlConnection con = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDB);

            try {
            con.Open();
            using (SqlCommand command = new SqlCommand(sql, con)) {
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    strDatabazeID = string.Empty;
                    strFirma = string.Empty;
                    strDatabaze = string.Empty;

                    // Convert.ToString turns a DBNull column into an empty string, so a null Firma
                    // still produces a row.
                    strDatabazeID = Convert.ToString(reader["DatabazeID"]);
                    strFirma = Convert.ToString(reader["Firma"]);
                    strDatabaze = Convert.ToString(reader["DatabazeJmeno"]);

                    // naplnění řádku v datagridview
                    dataGridViewDatabaze.Rows.Add(new object[] {
                        strDatabazeID
                        ,strFirma
                        ,strDatabaze});

                    i++;
                    pocetRadku++;
                }
            }
            } finally {
                con.Close();
            }

            // N0 shows the row count with no decimals and uses the current culture's thousands
            // separator, so 1234 appears as 1 234 with that separator.
            txtPocetFirem.Text = String.Format("{0:N0}", pocetRadku);                   // interpunkce po tisících  
        }

        private void NastavitVybrannouFirmu()
        {
            int intDatabazeID = 0;

            // vybraná databáze
            try {
                // With no current row, or a value that is not an integer, this throws; the catch
                // turns that into 0.
                intDatabazeID = Convert.ToInt32(dataGridViewDatabaze.CurrentRow.Cells["colDatabazeID"].Value);

            } catch {
                intDatabazeID = 0;
            }

            // An ID of 0 means nothing usable is selected, so nothing is written and the form
            // stays open.
            if (intDatabazeID == 0) { return; }


            // zapsání vybrané databáze k uživateli
            // ==========================================================
            string stringCommandText = "UPDATE [dbGalsanixCfgDB]tblUzivatele SET ";
            string stringCommandWhere = " WHERE (UzivatelID = @UzivatelID)";


            stringCommandText +=
                    "DatabazeID = @DatabazeID, ";

            // Removes the trailing ", " left after the last SET item and keeps one space before
            // WHERE. This turns "DatabazeID = @DatabazeID, " into "DatabazeID = @DatabazeID ".
            stringCommandText = stringCommandText.Substring(0, stringCommandText.Length - 2) + " ";
            stringCommandText += stringCommandWhere;
            stringCommandText = stringCommandText.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBGalsanixCfg);


            SqlConnection sqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDB);

            try {
            sqlConnection.Open();

            using (SqlCommand sqlCommand = new SqlCommand(stringCommandText, sqlConnection))
            {
                sqlCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));

                sqlCommand.Parameters.Add(new SqlParameter("@DatabazeID", intDatabazeID));


                // Any parameter whose value is null is sent as DBNull.Value.
                foreach (IDataParameter item in sqlCommand.Parameters)
                {
                    if (item.Value == null) item.Value = DBNull.Value;
                }

                sqlCommand.ExecuteNonQuery();
            }

            } finally {
                sqlConnection.Close();
            }

            // vybraná databáze z tabulky tblDatabaze
            DatabazeDochazky vybranaDatabaze = ClassSpolecneMetody.UzivatelemVybranaDatabazeDochazky();

            // vyhodnocení  databáze s docházkou 
            ClassGlobalniPromenne.strDBAktivniFirmaDochazka = ClassSpolecneMetody.ZabalSQLEntituDoHranatychZavorek(vybranaDatabaze.DatabazeJmeno) + ".dbo.";
            // The user row is updated before UzivatelemVybranaDatabazeDochazky is called. The
            // firm-name, database-ID and database-prefix globals are all set from its result.
            ClassGlobalniPromenne.strAktivniFirma = vybranaDatabaze.Firma;
            ClassGlobalniPromenne.intAktivniDochazkaDatabazeID = vybranaDatabaze.DatabazeID;

            // propsání do Label
            ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_Firma.Text = ClassGlobalniPromenne.strAktivniFirma;

            // Runs after the company globals and status label have been set.
            ClassZpracovaniObsahuMailu.NastavStavDatK_InToolStrip();

            // zavření všech ostatních rozdělaných agend
            ClassGlobalniPromenne.pubfrmMain.ZavriAktualniAgendu();

            // ukončení formu
            Close();
        }


        // ============================================
        // BUTTONS

        private void btnVybratFirmu_Click(object sender, EventArgs e)
        {
            // Uses the same routine as a double-click on a grid row.
            NastavitVybrannouFirmu();
        }


        // ============================================
        // Události objektů

        private void dataGridViewDatabaze_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the current row, which full-row selection sets to the clicked row.
            if (e.RowIndex < 0) { return; }
            NastavitVybrannouFirmu();
        }


    }
}
