/*
 * Shows one employee's arrival and departure events for a chosen period. An employee tree on the
 * left is refilled for that period, and picking a node loads that employee's events into the grid.
 * Two flags stop the tree's AfterSelect handler while the form is still being built or while the
 * code itself refills the tree. Changing the start date refills the tree, selects the same
 * employee again and reloads the grid. Selected rows can be passed to a bulk-change dialog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    /// <summary>
    /// Souhrnný přehled událostí (příchodů a odchodů) zaměstnance ve vybraném období
    /// </summary>
    public partial class frmSeznamPrichoduOdchodu : Form
    {
        /// <summary>
        /// Stays true until Load runs, so tree selections made by the constructor's first fill are
        /// ignored.
        /// </summary>
        private bool bolFormIsLoading = true;
        /// <summary>
        /// True while the code fills the tree, so the selections it causes don't load any events.
        /// </summary>
        private bool bolTreeJePlnenPogramem = true;

        public int intAktualniZamestnanecID { get; set; }

        public frmSeznamPrichoduOdchodu()
        {
            InitializeComponent();

            // Výchozí období je aktuální kalendářní měsíc
            DateTime datDnes = DateTime.Today;
            // The first of a month plus one month minus one day is that month's last day, for
            // example the 31st for a 31-day month.
            dtpDatumOd.Value = new DateTime(datDnes.Year, datDnes.Month, 1);
            dtpDatumDo.Value = dtpDatumOd.Value.AddMonths(1).AddDays(-1);

            ZobrazStromZamestnancu();
        }

        private void frmSeznamPrichoduOdchodu_Load(object sender, EventArgs e)
        {
            bolFormIsLoading = false;
        }

        private void ZobrazStromZamestnancu()
        {
            bolTreeJePlnenPogramem = true;
            // The tree is filled only when the user has right 2; otherwise it stays empty.
            if (ClassSpolecneMetody.PravoUzivatele(2, false))
            {
                ClassZamestnanci.TreeView_NaplZamestnanci(treeView_Zamestnanci, false, dtpDatumOd.Value.Date, dtpDatumDo.Value.Date);
            }
            bolTreeJePlnenPogramem = false;
        }

        private void treeView_Zamestnanci_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (bolFormIsLoading || bolTreeJePlnenPogramem)
            {
                return;
            }

            try
            {
                // A missing node throws, and the catch turns that into ID 0, which makes
                // ZobrazZaznamy show an empty view.
                intAktualniZamestnanecID = Convert.ToInt32(treeView_Zamestnanci.SelectedNode.Tag);
            }
            catch
            {
                intAktualniZamestnanecID = 0;
            }
            ZobrazZaznamy();
        }

        private void dtpDatumOd_CloseUp(object sender, EventArgs e)
        {
            ZobrazStromZamestnancu();
            // Selects the previously shown employee again in the refilled tree.
            ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intAktualniZamestnanecID, false);
            ZobrazZaznamy();
        }

        /// <summary>
        /// Načte události aktuálního zaměstnance ve vybraném období
        /// </summary>
        public void ZobrazZaznamy()
        {
            // The grid and label are cleared before the ID check, so ID 0 leaves both empty.
            dataGridViewUdalosti.Rows.Clear();
            lblAktualniZamestnanec.Text = string.Empty;
            if (intAktualniZamestnanecID == 0)
            {
                return;
            }
            lblAktualniZamestnanec.Text = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intAktualniZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

            string strSQL = "SELECT tblPrichodyOdchody.UdalostID, tblPrichodyOdchody.DatumCas, tblPrichodyOdchodyTypy.TypPrichoduOdchodu, tblPrichodyOdchody.Poznamka " +
                "FROM tblPrichodyOdchody LEFT OUTER JOIN tblPrichodyOdchodyTypy ON tblPrichodyOdchody.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID " +
                "WHERE (tblPrichodyOdchody.ZamestnanecID = @ZamestnanecID AND tblPrichodyOdchody.Ignorovat = 0 AND tblPrichodyOdchody.DatumCas >= @DatumOd AND tblPrichodyOdchody.DatumCas < @DatumDo) " +
                "ORDER BY tblPrichodyOdchody.DatumCas";
            Dictionary<string, object> parametry = new Dictionary<string, object>();
            parametry.Add("@ZamestnanecID", intAktualniZamestnanecID);
            parametry.Add("@DatumOd", dtpDatumOd.Value.Date);
            // The upper bound is exclusive and moved one day later, so the whole last day counts:
            // with Do on the 31st, an event at 23:59 on the 31st is still included.
            parametry.Add("@DatumDo", dtpDatumDo.Value.Date.AddDays(1));

            SqlConnection Connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dbRead = ClassSpolecneMetody.UnivesalSqlDataReader(Connection, strSQL, parametry, false);
            while (dbRead.Read())
            {
                DateTime datDatumCas = Convert.ToDateTime(dbRead["DatumCas"]);
                // DatumCas is passed twice, for two separate grid columns. A missing type from the
                // LEFT JOIN arrives as DBNull, which Convert.ToString turns into an empty string.
                dataGridViewUdalosti.Rows.Add(dbRead["UdalostID"], datDatumCas, DateTimeTools.DenTydne2(datDatumCas, true), datDatumCas, Convert.ToString(dbRead["TypPrichoduOdchodu"]), Convert.ToString(dbRead["Poznamka"]));
            }
            dbRead.Close();
            Connection.Close();
            // Leaves no row selected, so bulk change needs an explicit user selection.
            dataGridViewUdalosti.ClearSelection();
        }

        private void btnHromadnaZmena_Click(object sender, EventArgs e)
        {
            HromadnaZmenaVybranychUdalosti();
        }

        /// <summary>
        /// Otevře hromadnou změnu vybraných událostí
        /// </summary>
        private void HromadnaZmenaVybranychUdalosti()
        {
            if (dataGridViewUdalosti.SelectedRows.Count == 0)
            {
                return;
            }
            // Only right level 2 on this employee allows the bulk change.
            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmSeznamPrichoduOdchodu_HromadnaZmena frm = new frmSeznamPrichoduOdchodu_HromadnaZmena();
            frm.ShowDialog(this);
            frm.Dispose();
            // The flag is set after every dialog, whether or not anything was changed.
            ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
        }

        private void dataGridViewUdalosti_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Other.DataGridView_RightMouseDown(dataGridViewUdalosti, e);
        }
    }
}
