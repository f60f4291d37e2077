/*
 * Shows, in a read-only grid, the arrival/departure records tied to one bulk insert, and lets the
 * user delete selected ones from the grid's context menu. The caller sets intHromadneVlozeniID
 * before showing the form, because Load queries by that value at once. After a confirmed delete
 * pass the grid is reloaded from the database and bolRefreshPoDelete is set so the opener can
 * react.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using mirator;
using String = System.String;
using static mirator.Other;

namespace RalnoRia
{
    public partial class frmHromadneZobrazeniZaznamu : Form
    {
        public frmHromadneZobrazeniZaznamu()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Stays false until a confirmed delete pass finishes. The opener reads it after this
        /// dialog closes.
        /// </summary>
        public bool bolRefreshPoDelete { get; set; }
        /// <summary>
        /// Filter for the query run on Load. With the default 0, only rows whose HromadneVlozeniID
        /// is 0 are shown.
        /// </summary>
        public int intHromadneVlozeniID { get; set; }

        private void frmHromadneZobrazeniZaznamu_Load(object sender, EventArgs e)
        {
            this.ZobrazHromadneVlozeneZaznamy();
        }

        /// <summary>
        /// Called on Load and again after deletes. Each call builds a new DataSet and rebinds it,
        /// so the grid always reflects the current table.
        /// </summary>
        private void ZobrazHromadneVlozeneZaznamy()
        {
            string sqlDotaz = string.Empty;
            string strConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            sqlDotaz = "SELECT tblPrichodyOdchody.UdalostID, dbo.fnJmenoZamestnanceFromZamestnanecID(tblPrichodyOdchody.ZamestnanecID, @TypZobrazeniZamestnance) AS Zamestnanec, tblPrichodyOdchodyTypy.TypPrichoduOdchodu, tblPrichodyOdchody.DatumCas, tblPrichodyOdchody.Poznamka FROM tblPrichodyOdchody INNER JOIN tblPrichodyOdchodyTypy ON tblPrichodyOdchody.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID WHERE(tblPrichodyOdchody.HromadneVlozeniID = @HromadneVlozeniID)";
            SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(sqlDotaz, strConnectionString);
            // The global display setting is passed to the SQL name function, so the employee
            // column follows the same naming style as the rest of the program.
            objSqlDataAdapter.SelectCommand.Parameters.Add(new SqlParameter("@TypZobrazeniZamestnance", ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance));
            objSqlDataAdapter.SelectCommand.Parameters.Add(new SqlParameter("@HromadneVlozeniID", this.intHromadneVlozeniID));

            DataSet objDataSet = new DataSet();
            // The named table must exist before Fill and must match DataMember. Otherwise the grid
            // binds to nothing.
            objDataSet.Tables.Add("hromadne_vlozene_zaznamy");
            objSqlDataAdapter.Fill(objDataSet, "hromadne_vlozene_zaznamy");
            dataGridView_Polozky.DataSource = objDataSet;
            dataGridView_Polozky.DataMember = "hromadne_vlozene_zaznamy";

            DataGridViewColumn col0 = this.dataGridView_Polozky.Columns[0];
            DataGridViewColumn col1 = this.dataGridView_Polozky.Columns[1];
            DataGridViewColumn col2 = this.dataGridView_Polozky.Columns[2];
            DataGridViewColumn col3 = this.dataGridView_Polozky.Columns[3];
            DataGridViewColumn col4 = this.dataGridView_Polozky.Columns[4];

            // Column 0 holds UdalostID. It is hidden from the user but stays the key that the
            // delete handler reads.
            col0.Visible = false;
            col0.Name = "HromadneVlozeniID";
            col0.HeaderText = "UdalostID";

            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col1.HeaderText = "Zaměstnanec";

            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col2.HeaderText = "Událost";

            // The date column keeps a fixed 160 px; the three Fill columns share the remaining
            // width.
            col3.Width = 160;
            col3.HeaderText = "Datum a čas";

            col4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col4.HeaderText = "Poznámka";
        }

        private void dataGridView_Polozky_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With several rows selected, the shared right-click helper is not called.
            if (this.dataGridView_Polozky.SelectedRows.Count > 1)
                return;

            DataGridView_RightMouseDown(this.dataGridView_Polozky, e);
        }

        private void contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(8, true))
                return;

            int intPocetVybranychPolozek = this.dataGridView_Polozky.SelectedRows.Count;
            int intSmazanyZaznamID = 0;
            string strDatumCas = string.Empty;
            string strZamestnanec = string.Empty;
            string strPoznamka = string.Empty;

            // The single-row branch below indexes by CurrentRow, so a null CurrentRow must stop
            // here.
            if (intPocetVybranychPolozek == 0 || this.dataGridView_Polozky.CurrentRow == null)
                return;

            //potvrzeni odstraneni vybranych polozek v DataGridView
            if (intPocetVybranychPolozek > 1)
            {
                // N0 groups digits by the current culture, e.g. 1234 becomes "1,234" or "1 234".
                // Button2 (No) is the default, so pressing Enter cancels.
                if (System.Windows.Forms.MessageBox.Show("Opravdu chcete smazat všech " + String.Format("{0:N0}", intPocetVybranychPolozek) + " označených položek?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }
            else
            {
                strZamestnanec = this.dataGridView_Polozky.Rows[dataGridView_Polozky.CurrentRow.Index].Cells[1].Value.ToString();
                strPoznamka = this.dataGridView_Polozky.Rows[dataGridView_Polozky.CurrentRow.Index].Cells[2].Value.ToString();
                strDatumCas = this.dataGridView_Polozky.Rows[dataGridView_Polozky.CurrentRow.Index].Cells[3].Value.ToString();

                if (System.Windows.Forms.MessageBox.Show("Opravdu chcete smazat záznam?" + Environment.NewLine + Environment.NewLine + "Datum a čas: " + strDatumCas + Environment.NewLine + "Zaměstnanec: " + strZamestnanec + Environment.NewLine + "Událost: " + strPoznamka, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }

            //odstraneni vybranych polozek v DataGridView
            foreach (DataGridViewRow item in this.dataGridView_Polozky.SelectedRows)
            {
                // A null cell or a non-numeric key throws here. The error message then shows the
                // values from the previous row, or empty strings on the first row. The loop stops,
                // leaving later rows undeleted, but the grid is still reloaded.
                try
                {
                    intSmazanyZaznamID = Convert.ToInt32(item.Cells[0].Value);
                    strZamestnanec = item.Cells[1].Value.ToString();
                    strPoznamka = item.Cells[2].Value.ToString();
                    strDatumCas = item.Cells[3].Value.ToString();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Uvedený záznam se nepodařilo odstranit." + Environment.NewLine + Environment.NewLine + "Datum a čas: " + strDatumCas + Environment.NewLine + "Zaměstnanec: " + strZamestnanec + Environment.NewLine + "Událost: " + strPoznamka, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                // A failed delete reports that row and moves on to the next one, unlike a read
                // failure, which ends the loop.
                if (ClassSpolecneMetody.ExecuteNonQuery("DELETE FROM tblPrichodyOdchody WHERE UdalostID = " + intSmazanyZaznamID.ToString()) == false)
                {
                    System.Windows.Forms.MessageBox.Show("Uvedený záznam se nepodařilo odstranit." + Environment.NewLine + Environment.NewLine + "Datum a čas: " + strDatumCas + Environment.NewLine + "Zaměstnanec: " + strZamestnanec + Environment.NewLine + "Událost: " + strPoznamka, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            //refresh zobrazeni datagridview
            this.ZobrazHromadneVlozeneZaznamy();
            this.bolRefreshPoDelete = true; //refresh v parent okne (detail zamestnance)
        }


    }
}
