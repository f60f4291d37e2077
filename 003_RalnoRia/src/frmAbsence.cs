/*
 * Shows the absences of one employee for a chosen date range, which defaults to the current
 * calendar year, together with that employee's vacation and sick-day entitlement and usage. The
 * employee is picked in a tree of department nodes with employee child nodes, whose Tag holds the
 * employee ID. Selecting a node sets intAktualniZamestnanecID, and the grid and totals are
 * reloaded from it. Insert, edit, delete, approve and bulk-insert actions write through helper
 * classes and then call ObnovitData. ObnovitData rebuilds the tree, selects the employee again,
 * reloads the grid and raises refresh flags for other summary forms. Two flags make the tree and
 * date handlers ignore events while the form loads or while the code itself fills the tree.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmAbsence : Form
    {
        #region "DEKLARACE PROM."

        /// <summary>
        /// ID of the employee currently shown; 0 means none, and then the grid stays empty and
        /// editing actions do nothing. It is set by the tree's AfterSelect handler and read by
        /// every load, edit and print method.
        /// </summary>
        public int intAktualniZamestnanecID { get; set; }

        /// <summary>
        /// Stays true from construction until Load, so the date pickers and tree handlers ignore
        /// the events raised while the constructor sets dates and fills the tree.
        /// </summary>
        private bool bolFormIsLoading = true;
        private bool bolTreeJePlnenPogramem = true; // pokud je TRUE, tak tree procedura před/po nemá dělat nic, pokud je FALSE je plněn uživatelem

        #endregion

        public frmAbsence()
        {
            InitializeComponent();

            // Výchozí období je aktuální kalendářní rok
            dtpObdobiOd.Value = new DateTime(DateTime.Today.Year, 1, 1);
            // Setting these values raises ValueChanged, but bolFormIsLoading is still true, so the
            // handler returns without reloading.
            dtpObdobiDo.Value = new DateTime(DateTime.Today.Year, 12, 31);

            // The tree is filled before Load runs, so the grid stays empty until a node is
            // selected.
            ZobrazStromZamestnancu();
        }

        private void frmAbsence_Load(object sender, EventArgs e)
        {
            // Cleared before the stored employee is selected, so that selection reaches
            // AfterSelect and loads the absences.
            bolFormIsLoading = false;
            // Načte se poslední známé nastavení a v TreeView se nastaví tento zaměstnanec
            if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy > 0)
            {
                // The stored ID is read only when the global option is positive; if no node's Tag
                // matches it, nothing is selected.
                int intPosledniZobrazenyZamestnanec = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmAbsencePosledniZobrazenyZamestnanec", "int"));
                ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intPosledniZobrazenyZamestnanec, true);
            }
        }

        public void PrejdiNaZamestnancePoPrepnutiFrm()
        {
            // Same restore as in Load, but without the option check.
            int intPosledniZobrazenyZamestnanec = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmAbsencePosledniZobrazenyZamestnanec", "int"));
            ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intPosledniZobrazenyZamestnanec, true);

            // The label is refreshed from intAktualniZamestnanecID, which the selection above has
            // already updated if AfterSelect ran.
            ZobrazJmenoAktualnihoZamestnance(intAktualniZamestnanecID);
        }

        public void NastavZamestnance(int intZamestnanecID)
        {
            // Only two levels are searched: department nodes and their direct children. If several
            // children match, the last one stays selected; if none matches, the selection is left
            // unchanged. Setting SelectedNode raises BeforeSelect and AfterSelect, which reload
            // the grid when the flags are false.
            foreach (TreeNode nodeOddeleni in treeView_Zamestnanci.Nodes)
            {
                foreach (TreeNode node in nodeOddeleni.Nodes)
                {
                    if (Convert.ToInt32(node.Tag) == intZamestnanecID)
                    {
                        treeView_Zamestnanci.SelectedNode = node;
                    }
                }
            }
        }

        /// <summary>
        /// Zobrazí TreeView zaměstnanců s počtem neschválených absencí
        /// </summary>
        private void ZobrazStromZamestnancu()
        {
            // Keeps BeforeSelect and AfterSelect from changing intAktualniZamestnanecID or
            // reloading the grid while nodes are cleared and added.
            bolTreeJePlnenPogramem = true;

            // The tree is built for the currently displayed period, and the builder also counts
            // the unapproved absences in it.
            ClassZamestnanci.NaplnTreeViewAbsence myTree = new ClassZamestnanci.NaplnTreeViewAbsence(treeView_Zamestnanci, false, dtpObdobiOd.Value.Date, dtpObdobiDo.Value.Date);

            // The label is shown only for a positive count; for example, 3 gives "Počet absencí ke
            // schválení: 3".
            if (myTree.intPocetNeschvalenychAbsenci > 0)
            {
                lblNeschvaleneAbsence.Visible = true;
                lblNeschvaleneAbsence.Text = "Počet absencí ke schválení: " + myTree.intPocetNeschvalenychAbsenci.ToString();
            }
            else
            {
                lblNeschvaleneAbsence.Visible = false;
            }

            // From here on, selections are handled as user selections again; callers then select
            // the current employee again with NastavZamestnance.
            bolTreeJePlnenPogramem = false;
        }

        private void dtpObdobi_ValueChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return;

            // The order matters: rebuild the tree for the new period, select the current employee
            // again, then reload that employee's grid and totals.
            ZobrazStromZamestnancu();
            NastavZamestnance(intAktualniZamestnanecID);
            ZobrazAbsenceZamestnance();
        }

        private void ZobrazJmenoAktualnihoZamestnance(int intZamestnanecID)
        {
            string strZamestnanecJmeno = string.Empty;

            // For 0 or a negative ID, the label is cleared.
            if (intZamestnanecID > 0)
            {
                strZamestnanecJmeno = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            }
            lblAktualniZamestnanec.Text = strZamestnanecJmeno;
        }

        /// <summary>
        /// Absence vybraného zaměstnance ve vybraném období a čerpání dovolené a sick days
        /// </summary>
        public void ZobrazAbsenceZamestnance()
        {
            // Everything is cleared first, so the early return for no employee leaves an empty
            // grid and empty totals.
            dataGridViewAbsence.Rows.Clear();
            txtDovolenaNarok.Text = string.Empty;
            txtDovolenaVycerpanoHod.Text = string.Empty;
            txtDovolenaVycerpanoDnu.Text = string.Empty;
            txtSickDaysNarok.Text = string.Empty;
            txtSickDaysVycerpano.Text = string.Empty;

            if (intAktualniZamestnanecID == 0) return;

            DateTime datObdobiOd = dtpObdobiOd.Value.Date;
            DateTime datObdobiDo = dtpObdobiDo.Value.Date;

            // An absence is listed if it overlaps the period in any way: it starts inside it, ends
            // inside it, or spans all of it. BETWEEN includes both ends. For a period of
            // 1.1.–31.12., an absence from 20.12. to 5.1. of the next year matches the first test,
            // and one from the previous December to the next January matches only the third.
            string strSQL = "SELECT tblAbsence.AbsenceID, tblAbsenceDruhy.DruhAbsence, tblAbsence.DatumOd, tblAbsence.DatumDo, tblAbsence.PrvniDenPolovinaDne, tblAbsence.PosledniDenPolovinaDne, tblAbsence.PrvniDenAbsenceHod, tblAbsence.PosledniDenAbsenceHod, tblAbsence.VcetneDnuVolna, tblAbsence.Poznamka, tblAbsence.Neschvaleno \r\n" +
                              "FROM tblAbsence LEFT OUTER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID \r\n" +
                              "WHERE tblAbsence.ZamestnanecID = @ZamestnanecID AND \r\n" +
                                    "( (tblAbsence.DatumOd BETWEEN @DatumOd AND @DatumDo) OR (tblAbsence.DatumDo BETWEEN @DatumOd AND @DatumDo) OR (@DatumOd >= tblAbsence.DatumOd AND @DatumDo <= tblAbsence.DatumDo) ) \r\n" +
                              "ORDER BY tblAbsence.DatumOd";

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@ZamestnanecID", intAktualniZamestnanecID);
            dictParams.Add("@DatumOd", datObdobiOd);
            dictParams.Add("@DatumDo", datObdobiDo);

            // The connection is handed to the helper to open the reader, and it is closed
            // explicitly after the loop.
            SqlConnection objSqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader myReader = ClassSpolecneMetody.UnivesalSqlDataReader(objSqlConnection, strSQL, dictParams, false);
            while (myReader.Read())
            {
                DateTime datDatumOd = Convert.ToDateTime(myReader["DatumOd"]);
                DateTime datDatumDo = Convert.ToDateTime(myReader["DatumDo"]);
                // NULL flag columns count as false and NULL hour columns as 0.
                bool bolPrvniDenPolovinaDne = myReader["PrvniDenPolovinaDne"] != DBNull.Value && Convert.ToBoolean(myReader["PrvniDenPolovinaDne"]);
                bool bolPosledniDenPolovinaDne = myReader["PosledniDenPolovinaDne"] != DBNull.Value && Convert.ToBoolean(myReader["PosledniDenPolovinaDne"]);
                double dblPrvniDenAbsenceHod = myReader["PrvniDenAbsenceHod"] != DBNull.Value ? Convert.ToDouble(myReader["PrvniDenAbsenceHod"]) : 0;
                double dblPosledniDenAbsenceHod = myReader["PosledniDenAbsenceHod"] != DBNull.Value ? Convert.ToDouble(myReader["PosledniDenAbsenceHod"]) : 0;
                bool bolVcetneDnuVolna = myReader["VcetneDnuVolna"] != DBNull.Value && Convert.ToBoolean(myReader["VcetneDnuVolna"]);
                bool bolNeschvaleno = myReader["Neschvaleno"] != DBNull.Value && Convert.ToBoolean(myReader["Neschvaleno"]);

                string strAbsencePrvniDen = string.Empty;
                string strAbsencePosledniDen = string.Empty;
                // Hours are assigned after the half-day text, so when both are set the hours win.
                // For example, 2.5 hours gives "2.5 h." with at most three decimals, using the
                // current culture's separator.
                if (bolPrvniDenPolovinaDne) { strAbsencePrvniDen = "1/2 dne"; }
                if (bolPosledniDenPolovinaDne) { strAbsencePosledniDen = "1/2 dne"; }
                if (dblPrvniDenAbsenceHod > 0) { strAbsencePrvniDen = string.Format("{0:#0.###}", dblPrvniDenAbsenceHod) + " h."; }
                if (dblPosledniDenAbsenceHod > 0) { strAbsencePosledniDen = string.Format("{0:#0.###}", dblPosledniDenAbsenceHod) + " h."; }

                // Day and hour totals are computed from the absence's own start and end dates, not
                // from the displayed period.
                ClassAbsence.AbsencePocetDnuHodin absencePocetDnuHodin = new ClassAbsence.AbsencePocetDnuHodin(intAktualniZamestnanecID, datDatumOd, datDatumDo, bolPrvniDenPolovinaDne, bolPosledniDenPolovinaDne, bolVcetneDnuVolna, dblPrvniDenAbsenceHod, dblPosledniDenAbsenceHod);

                string strAbsenceDnu;
                // When calendar days equal working days, only one figure is shown, such as "5 d.".
                // Otherwise both appear; a week that includes a weekend gives "7 k.d./5 d.".
                if (absencePocetDnuHodin.dblAbsenceCelkemDnu == absencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu) { strAbsenceDnu = absencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu.ToString() + " d."; } else { strAbsenceDnu = absencePocetDnuHodin.dblAbsenceCelkemDnu.ToString() + " k.d./" + absencePocetDnuHodin.dblAbsenceCelkemPracovnichDnu.ToString() + " d."; }

                // The values are positional and must follow the grid's column order; the AbsenceID
                // is read back later from the colAbsenceID cell.
                int intRadek = dataGridViewAbsence.Rows.Add(Convert.ToInt32(myReader["AbsenceID"]), Convert.ToString(myReader["DruhAbsence"]),
                    string.Format("{0:dd.MM.yyyy}", datDatumOd), string.Format("{0:dd.MM.yyyy}", datDatumDo), strAbsencePrvniDen, strAbsencePosledniDen,
                    strAbsenceDnu, absencePocetDnuHodin.strAbsenceCelkemHodin, bolNeschvaleno, Convert.ToString(myReader["Poznamka"]));

                // Unapproved absences get the Info background and an italic font.
                if (bolNeschvaleno)
                {
                    dataGridViewAbsence.Rows[intRadek].DefaultCellStyle.BackColor = SystemColors.Info;
                    dataGridViewAbsence.Rows[intRadek].DefaultCellStyle.Font = new Font(dataGridViewAbsence.Font, FontStyle.Italic);
                }
            }
            // The reader is closed before its connection.
            myReader.Close();
            objSqlConnection.Close();

            // čerpání dovolené a sick days (jen pro období celého kalendářního roku)
            ClassAbsence.DovolenaSickDaysCerpani myCerpani = new ClassAbsence.DovolenaSickDaysCerpani(new ClassZamestnanci.Zamestnanec(intAktualniZamestnanecID), datObdobiOd, datObdobiDo);
            txtDovolenaNarok.Text = myCerpani.strDovolenaCelkemNarokHodin;
            txtDovolenaVycerpanoHod.Text = myCerpani.strDovolenaVycerpanoHodin;
            txtDovolenaVycerpanoDnu.Text = myCerpani.strDovolenaVycerpanoDnu;
            txtSickDaysNarok.Text = myCerpani.strSickDaysNarok;
            txtSickDaysVycerpano.Text = myCerpani.strSickDaysVycerpano;
        }

        private int DgvVybranaAbsenceID()
        {
            // Returns 0 when no row is current; every caller treats 0 as nothing selected and
            // returns.
            if (dataGridViewAbsence.CurrentRow == null) return 0;
            return Convert.ToInt32(dataGridViewAbsence.CurrentRow.Cells["colAbsenceID"].Value);
        }

        /// <summary>
        /// The common refresh after any change to absences. The two global flags tell other summary
        /// forms that their data must be reloaded.
        /// </summary>
        private void ObnovitData()
        {
            ZobrazStromZamestnancu();
            NastavZamestnance(intAktualniZamestnanecID);
            ZobrazAbsenceZamestnance();
            ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData = true;
            ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
        }

        private void btnVlozitAbsenci_Click(object sender, EventArgs e)
        {
            // The grid is refreshed only when the insert reports success.
            if (ClassAbsence.VlozAbsenci(this, intAktualniZamestnanecID, null))
            {
                ObnovitData();
            }
        }

        private void btnUpravitAbsenci_Click(object sender, EventArgs e)
        {
            EditujAbsenci();
        }

        private void dataGridViewAbsence_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 (the header) is ignored.
            if (e.RowIndex >= 0) EditujAbsenci();
        }

        private void EditujAbsenci()
        {
            int intAbsenceID = DgvVybranaAbsenceID();
            if (intAbsenceID == 0) return;

            // Only permission value 2 allows editing; any other value shows the warning and stops.
            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmAbsence_Editace frmAbsence_Editace = new frmAbsence_Editace
            {
                intZamestnanecID = intAktualniZamestnanecID,
                intAbsenceID = intAbsenceID
            };
            // The dialog is modal, so its result properties are read after it closes; it is
            // disposed explicitly at the end because a form shown with ShowDialog is not disposed
            // on close.
            frmAbsence_Editace.ShowDialog(this);

            if (frmAbsence_Editace.bolDataUlozena)
            {
                // změna schválení v editaci se zapíše i s tím, kdo a kdy absenci schválil
                if (frmAbsence_Editace.bolZmenaSchvaleneAbsence && frmAbsence_Editace.intZmenaNeschvaleneAbsence != 0)
                {
                    // -1 records an approval (true); any other non-zero value records a revoked
                    // approval (false); 0 writes nothing.
                    ClassAbsence.ZapisSchvaleniAbsence(intAbsenceID, frmAbsence_Editace.intZmenaNeschvaleneAbsence == -1);
                }
                ObnovitData();
            }

            frmAbsence_Editace.Dispose();
        }

        private void btnSmazatAbsenci_Click(object sender, EventArgs e)
        {
            int intAbsenceID = DgvVybranaAbsenceID();
            if (intAbsenceID == 0) return;

            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The record is loaded from the database only to show its details in the confirmation.
            ClassAbsence.Absence absence = new ClassAbsence.Absence(intAbsenceID);
            // The default button is No, so pressing Enter does not delete.
            DialogResult response = MessageBox.Show("Opravdu chcete odstranit absenci?" + Environment.NewLine + Environment.NewLine +
                "Jméno zaměstnance: " + lblAktualniZamestnanec.Text + Environment.NewLine +
                "Druh absence: " + absence.strDruhAbsence + Environment.NewLine +
                "Datum od: " + string.Format("{0:dd.MM.yyyy}", absence.datDatumOd) + Environment.NewLine +
                "Datum do: " + string.Format("{0:dd.MM.yyyy}", absence.datDatumDo),
                ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (response != DialogResult.Yes) return;

            Dictionary<string, object> dictParams = new Dictionary<string, object>();
            dictParams.Add("@AbsenceID", intAbsenceID);
            // Deletes the single row with that AbsenceID; nothing is done if the user did not
            // answer Yes.
            ClassSpolecneMetody.ExecuteNonQuery2("DELETE FROM tblAbsence WHERE AbsenceID = @AbsenceID", dictParams, true);

            ObnovitData();
        }

        private void btnSchvalitAbsenci_Click(object sender, EventArgs e)
        {
            ZmenSchvaleniAbsence(true);
        }

        private void btnZrusitSchvaleni_Click(object sender, EventArgs e)
        {
            ZmenSchvaleniAbsence(false);
        }

        /// <summary>
        /// bolSchvalit true approves and false revokes approval; both paths share the selection,
        /// permission and confirmation steps.
        /// </summary>
        private void ZmenSchvaleniAbsence(bool bolSchvalit)
        {
            int intAbsenceID = DgvVybranaAbsenceID();
            if (intAbsenceID == 0) return;

            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The approval state is read from the stored record rather than the grid row; a
            // mismatch returns without any message.
            ClassAbsence.Absence absence = new ClassAbsence.Absence(intAbsenceID);
            // schvaluje se jen neschválená absence, zrušit lze jen schválení schválené absence
            if (absence.bolNeschvaleno != bolSchvalit) return;

            DialogResult result = MessageBox.Show(
                (bolSchvalit ? "Opravdu chcete schválit absenci?" : "Opravdu chcete zrušit schválení absence?") + Environment.NewLine + Environment.NewLine +
                "Jméno zaměstnance: " + lblAktualniZamestnanec.Text + Environment.NewLine +
                "Druh absence: " + absence.strDruhAbsence + Environment.NewLine +
                "Datum od: " + string.Format("{0:dd.MM.yyyy}", absence.datDatumOd) + Environment.NewLine +
                "Datum do: " + string.Format("{0:dd.MM.yyyy}", absence.datDatumDo),
                ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes) return;

            // Writes the approval change through the same helper that EditujAbsenci uses.
            ClassAbsence.ZapisSchvaleniAbsence(intAbsenceID, bolSchvalit);

            ObnovitData();
        }

        private void btnHromadneVlozeni_Click(object sender, EventArgs e)
        {
            // The bulk dialog gets the displayed period, and the grid is refreshed whatever the
            // dialog did.
            frmAbsenceHromadneVlozeniZaznamu frm = new frmAbsenceHromadneVlozeniZaznamu();
            frm.datZobrazovaneObdobiOd = dtpObdobiOd.Value.Date;
            frm.datZobrazovaneObdobiDo = dtpObdobiDo.Value.Date;
            frm.ShowDialog(this);
            frm.Dispose();

            ObnovitData();
        }

        private void treeView_Zamestnanci_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored during load and while the code fills the tree, so neither the current
            // employee nor the grid changes then.
            if (bolFormIsLoading || bolTreeJePlnenPogramem)
            {
                return;
            }

            TreeView tw = (TreeView)sender;
            if (tw.SelectedNode != null)
            {
                // Highlight colors are set by hand; BeforeSelect resets the previous node to
                // default colors, so only one node stays highlighted.
                tw.SelectedNode.BackColor = SystemColors.Highlight;
                tw.SelectedNode.ForeColor = SystemColors.HighlightText;
            }

            try
            {
                // If the Tag cannot be converted, or no node is selected, the exception is caught
                // and the ID becomes 0, which clears the name and the grid.
                intAktualniZamestnanecID = Convert.ToInt32(tw.SelectedNode.Tag);

                // The global last-shown employee is updated only when the option is 0.
                if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy == 0)
                { ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID = intAktualniZamestnanecID; }
            }
            catch
            {
                intAktualniZamestnanecID = 0;
            }
            ZobrazJmenoAktualnihoZamestnance(intAktualniZamestnanecID);
            ZobrazAbsenceZamestnance();
        }

        private void treeView_Zamestnanci_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (bolFormIsLoading || bolTreeJePlnenPogramem)
            {
                return;
            }

            TreeView tw = (TreeView)sender;
            if (tw.SelectedNode != null)
            {
                // Restores default colors on the node that is losing selection, before AfterSelect
                // colors the new one.
                tw.SelectedNode.BackColor = SystemColors.Control;
                tw.SelectedNode.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// rpt07_PrehledAbsenci
        /// </summary>
        public void TiskSestavaID_07(bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
        {
            //Pokud tiskneme jen pro 1 zamestnance a žadný není v tree vybrán, funkce končí
            if (!bolHromadnyTisk && intAktualniZamestnanecID == 0)
            {
                // Only single-employee printing needs a selection; bulk printing goes ahead
                // without one.
                MessageBox.Show("Vyberte uživatele, pro kterého chete tisknout tiskovou sestavu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strFirma = ClassSpolecneMetody.Firma(0);
            // The period text uses the d. M. yyyy format, for example "1. 1. 2024 - 31. 12. 2024".
            string strObdobi = string.Format("{0:d. M. yyyy}", dtpObdobiOd.Value) + " - " + string.Format("{0:d. M. yyyy}", dtpObdobiDo.Value);

            // The print table is emptied first, so the report holds only the rows written below.
            ClassTisky.VymaztblTiskAbsence();
            if (!bolHromadnyTisk)
            {
                ClassTisky.TiskAbsence(intAktualniZamestnanecID, dtpObdobiOd.Value.Date, dtpObdobiDo.Value.Date);
            }
            else
            {
                // Hromadný tisk pro všechny zaměstnance ve stromu
                foreach (TreeNode nodeOddeleni in treeView_Zamestnanci.Nodes)
                {
                    foreach (TreeNode node in nodeOddeleni.Nodes)
                    {
                        // Bulk printing covers every employee node in the tree as built for the
                        // current period, in tree order.
                        ClassTisky.TiskAbsence(Convert.ToInt32(node.Tag), dtpObdobiOd.Value.Date, dtpObdobiDo.Value.Date);
                    }
                }
            }

            string strZdrojovyDatabazovySoubor = ClassGlobalniPromenne.strReportsPath + "rpt07_PrehledAbsenci.frx";

            FastReport.Report fr = new FastReport.Report();
            // Loads the Czech locale file from the reports folder before the report is used.
            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            // This is a global FastReport setting, so it affects every preview opened afterwards
            // in the process.
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close | FastReport.PreviewButtons.DeletePage | FastReport.PreviewButtons.About;
            fr.Load(strZdrojovyDatabazovySoubor);
            // The report's first connection is pointed at the application's database; the report
            // file must define at least one connection.
            fr.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            fr.SetParameterValue("strFirma", strFirma);
            fr.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            fr.SetParameterValue("strObdobi", strObdobi);
            fr.SetParameterValue("strDatumCasTisku", strDatumCasTisku);

            // Previews the report or sends it straight to the printer.
            if (bolNahledTisku)
            { fr.Show(); }
            else
            { fr.Print(); }
        }

        private void frmAbsence_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The last employee is stored only when one is selected, so closing with none keeps
            // the previously stored value.
            if (intAktualniZamestnanecID > 0)
            {
                ClassSpolecneMetody.ZapisPoslednihoZobrazenehoZamestnanceDleUsrCfg(intAktualniZamestnanecID, "frmAbsencePosledniZobrazenyZamestnanec");
            }
        }
    }
}
