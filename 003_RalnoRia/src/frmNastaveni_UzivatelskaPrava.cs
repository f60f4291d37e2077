/*
 * Manages user accounts and their permissions in SQL Server. The left grid lists users from
 * tblUzivatele. A checkbox tree shows every application right, grouped and checked from
 * tblPravaUzivatelu, and a second grid holds view or edit access per employee, filled through
 * ClassZamestnanci. User edits set a shared changed flag, which triggers a save prompt when the
 * selection moves or the form closes. Saving writes one row per right, then deletes and re-inserts
 * the employee rows shown. Copy and paste store states by position, and three flags mute event
 * handlers while the code fills controls itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    public partial class frmNastaveni_UzivatelskaPrava : Form
    {
        /// <summary>
        /// True only while ZobrazTreeViewSeznamPrav rebuilds the tree. During that time AfterCheck
        /// does not mark changes, and BeforeCheck neither cancels nor shows the administrator
        /// message.
        /// </summary>
        bool bolTreeJePlnenPogramove;
        /// <summary>
        /// Set when the user changes a tree check or an employee cell. It is cleared after a save
        /// or when the user declines to save. While it is set, changing the selection or closing
        /// the form asks whether to save.
        /// </summary>
        bool bolPravaZmenena;

        /// <summary>
        /// Leaf check states in tree walk order: group by group, then child by child. It stays null
        /// until the first copy. Paste writes it back by index, so the tree must have the same
        /// leaves in the same order.
        /// </summary>
        bool[] KopiePolePravAplikace;
        /// <summary>
        /// One entry per employee grid row, by row position: 0 means no access, 1 means view, 2
        /// means view and edit.
        /// </summary>
        int[] KopiePravNaZamestnance;

        /// <summary>
        /// The grid display text of the selected user, in the form "name ( login )". It is used in
        /// the save prompt and the clipboard label.
        /// </summary>
        string strVybranyUzivatel = string.Empty;

        /// <summary>
        /// Set in Load when check 106 fails. BeforeCheck then cancels every check the user makes in
        /// the tree.
        /// </summary>
        bool bolTreeViewIsReadOnly;

        /// <summary>
        /// Raised while the user list reloads, so SelectionChanged (fired by Rows.Clear and
        /// Rows.Add) returns before it reads rows that are still being filled.
        /// </summary>
        bool bolNovePlneniDGV;
        /// <summary>
        /// Raised while code writes employee checkbox cells, so CellValueChanged skips its change
        /// marking and its group propagation.
        /// </summary>
        bool bolDgvCheckBoxOznacenProgramove;

        /// <summary>
        /// Every save, copy and tree query works with this ID. It is 0 when no user row is current.
        /// </summary>
        int intVybranyUzivatelID;

        /// <summary>
        /// The user list, and with it the rights tree for the first user, is built here before Load
        /// runs. Load only enables or disables controls afterwards.
        /// </summary>
        public frmNastaveni_UzivatelskaPrava()
        {
            InitializeComponent();
            ZobrazSeznamUzivtelu();
        }

        /// <summary>
        /// Each failed check disables the controls behind it. For check 106 it also makes the tree
        /// read-only through bolTreeViewIsReadOnly, so the flag and the disabled buttons keep the
        /// tree from being changed by hand.
        /// </summary>
        private void frmNastaveni_UzivatelskaPrava_Load(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(106, false))
            {
                btnNastavitPrava.Enabled = false;
                btnKopirovatPrava.Enabled = false;
                btnVloziPrava.Enabled = false;
                bolTreeViewIsReadOnly = true;
            }

            if (!ClassSpolecneMetody.PravoUzivatele(112, false))
            {
                btnResetHesla.Enabled = false;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(113, false))
            {
                btnPridatUzivatele.Enabled = false;
                btnEditovatUzivatele.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the user list and the rights tree for the current active or inactive filter. It
        /// does not close the form.
        /// </summary>
        private void btnZavrit_Click(object sender, EventArgs e)
        {
            ZobrazSeznamUzivtelu();
        }


        private void treeView_Prava_DoubleClick(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Returns early during a programmatic reload. Otherwise it offers to save pending changes
        /// first. That check runs before the ID and name are read from the new current row, so a
        /// save there targets the ID still held in the field.
        /// </summary>
        public void dataGridView_Uzivatele_SelectionChanged(object sender, EventArgs e)
        {
            // Mono: při zobrazení formuláře se výběr v mřížce zruší (CurrentRow = null)
            if (bolNovePlneniDGV || dataGridView_Uzivatele.CurrentRow == null)
            {
                return;
            }

            KontrolaJestliJsouUlozenaPrava();

            intVybranyUzivatelID = Convert.ToInt32(dataGridView_Uzivatele.CurrentRow.Cells["colUzivatelID"].Value);
            strVybranyUzivatel = dataGridView_Uzivatele.CurrentRow.Cells["colUzivatelJmeno"].Value.ToString();

            // Rebuilds the tree for the new user, then refreshes the employee rights through
            // ClassZamestnanci using the same ID and the inactive-employees filter.
            ZobrazTreeViewSeznamPrav();
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnance2Fill(intVybranyUzivatelID);
            bolDgvCheckBoxOznacenProgramove = true;
            ClassZamestnanci.ZobrazitZamestnanceVeZvolenemObdobi2(this.dataGridView_Zamestnanci, intVybranyUzivatelID, chkZobrazitNeaktivniZamestnance.Checked);
            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// Acts only when the changed flag is set; the default button is No. Yes saves through
        /// UlozOpravneni, which clears the flag only if check 106 passes. No just clears the flag
        /// and leaves the tree and grid as they are.
        /// </summary>
        private void KontrolaJestliJsouUlozenaPrava()
        {
            if (bolPravaZmenena)
            {
                if (MessageBox.Show("Práva uživatele " + strVybranyUzivatel +
                        "  byla změněna, ale nebyla uložena. Chcete uložit nová práva pro užvatele " + strVybranyUzivatel + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    UlozOpravneni();
                }
                else
                {
                    bolPravaZmenena = false;
                }
            }
        }

        /// <summary>
        /// Fills the user grid for the chosen filter. It then picks the first user's ID and builds
        /// the tree for it. SelectionChanged is muted for the whole reload.
        /// </summary>
        public void ZobrazSeznamUzivtelu()
        {
            int? intUzivatelID;

            string strJmeno = string.Empty;
            string strLogin = string.Empty;

            // Raised before Rows.Clear, because clearing and adding rows fire SelectionChanged.
            bolNovePlneniDGV = true;

            dataGridView_Uzivatele.Rows.Clear();
            // Reset so an empty list leaves no stale ID behind.
            intVybranyUzivatelID = 0;

            // Naplnění buněk DataGridView

            string strSQL = string.Empty;
            string bas = string.Empty;

            // The filter is exclusive: unchecked shows only active users (1), checked shows only
            // inactive users (0), never both.
            if (chkNeaktivniUzivatele.Checked == false)
            {
                bas = "WHERE (UzivatelAktivni = 1) ";
            }
            else
            {
                bas = "WHERE (UzivatelAktivni = 0) ";
            }

            strSQL = "SELECT  UzivatelID, UzivatelJmeno, UzivatelLogin FROM tblUzivatele " + bas + "ORDER BY UzivatelJmeno";

            SqlConnection sqlConnection1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            sqlConnection1.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, sqlConnection1))
            {
                SqlDataReader sqlReader = cmd.ExecuteReader();

                while (sqlReader.Read())
                {
                    intUzivatelID = null;
                    strJmeno = string.Empty;

                    // A DBNull ID leaves the row's ID cell null.
                    if (sqlReader["UzivatelID"] != DBNull.Value)
                    {
                        intUzivatelID = (Convert.ToInt32(sqlReader["UzivatelID"]));
                    }

                    strJmeno = Convert.ToString(sqlReader["UzivatelJmeno"]);
                    strLogin = Convert.ToString(sqlReader["UzivatelLogin"]);

                    // The login is appended to the name for display, for example "Admin" and
                    // "admin" become "Admin ( admin )".
                    strJmeno += " ( " + strLogin + " )";

                    // The values go in column order: colUzivatelID, then colUzivatelJmeno.
                    dataGridView_Uzivatele.Rows.Add(intUzivatelID, strJmeno);
                }
                sqlReader.Close();
            }
            sqlConnection1.Close();

            // Inicializace proměnných pro práva
            if (dataGridView_Uzivatele.Rows.Count > 0)
            {
                // The first row's ID is taken so the tree built next shows that user's rights. The
                // stored name is not updated here.
                intVybranyUzivatelID = Convert.ToInt32(dataGridView_Uzivatele.Rows[0].Cells["colUzivatelID"].Value);
            }

            // Zobrazit seznam práv
            ZobrazTreeViewSeznamPrav();
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnance2Fill(intVybranyUzivatelID);
            bolDgvCheckBoxOznacenProgramove = true;
            ClassZamestnanci.ZobrazitZamestnanceVeZvolenemObdobi2(this.dataGridView_Zamestnanci, intVybranyUzivatelID, chkZobrazitNeaktivniZamestnance.Checked);
            bolDgvCheckBoxOznacenProgramove = false;

            // Cleared only after the tree is built, so selection events during the whole reload
            // are ignored.
            bolNovePlneniDGV = false;
        }

        /// <summary>
        /// Builds one root per run of equal group names and one checked or unchecked leaf per
        /// right. The query is ordered by group order, then by order within the group, so
        /// consecutive rows of a group land under the same root. For example, rows (A,r1), (A,r2),
        /// (B,r3) give A{r1,r2} and B{r3}.
        /// </summary>
        private void ZobrazTreeViewSeznamPrav()
        {
            string strSkupina = string.Empty;
            string strSkupinaAktualni = string.Empty;

            string strSQL = string.Empty;

            TreeNode Uzel = null;

            int intPravoID;

            string strPopisPrava = string.Empty;

            // Raised so the Checked assignments below neither mark changes in AfterCheck nor get
            // cancelled by BeforeCheck in read-only mode.
            bolTreeJePlnenPogramove = true;

            Cursor.Current = Cursors.WaitCursor;

            treeView_Prava.Nodes.Clear();

            strSQL = "SELECT tblPrava_SeznamPrav.PravoID, tblPrava_Skupiny.Skupina, tblPrava_SeznamPrav.PravoPopis " +
                        "FROM tblPrava_Skupiny RIGHT JOIN tblPrava_SeznamPrav " +
                        "ON tblPrava_Skupiny.SkupinaID = tblPrava_SeznamPrav.SkupinaID " +
                        "ORDER BY tblPrava_Skupiny.Poradi, tblPrava_SeznamPrav.PoradiVeSkupine";


            SqlConnection sqlConnection1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            sqlConnection1.Open();
            using (SqlCommand cmd = new SqlCommand(strSQL, sqlConnection1))
            {
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                SqlDataReader sqlReader = cmd.ExecuteReader();

                while (sqlReader.Read())
                {
                    intPravoID = Convert.ToInt32(sqlReader["PravoID"]);
                    strSkupina = sqlReader["Skupina"].ToString();
                    strPopisPrava = sqlReader["PravoPopis"].ToString();

                    // A new root is added only when the group name differs from the previous
                    // row's.
                    if (strSkupinaAktualni != strSkupina)
                    {
                        Uzel = treeView_Prava.Nodes.Add(strSkupina);
                        strSkupinaAktualni = strSkupina;
                    }

                    // Each leaf runs its own query, matched by the right's description text, so
                    // building the tree takes one round trip per right.
                    Uzel.Nodes.Add(strPopisPrava).Checked = OpravneniDleUseraAPopisuPrava(strPopisPrava, intVybranyUzivatelID);
                }
                sqlReader.Close();
            }
            sqlConnection1.Close();

            treeView_Prava.ExpandAll();
            treeView_Prava.SelectedNode = treeView_Prava.Nodes[0];

            // Setting these to false fires their CheckedChanged handlers only if they were
            // checked. Those handlers then clear the view and edit cells in the employee grid.
            this.chkPravoZobrazeniCheckAll.Checked = false;
            this.chkPravoEditaceCheckAll.Checked = false;

            bolTreeJePlnenPogramove = false;

            Cursor.Current = Cursors.Default;
        }



        /// <summary>
        /// Looks up the user's Opravneni value by right description and user ID. A connection that
        /// cannot be opened throws, as in the tree's own query. ExecuteScalar gives null when no row matches, and
        /// Convert.ToBoolean turns null into false, so a missing row reads as not granted. If
        /// several rows match, the first row's value is used.
        /// </summary>
        private bool OpravneniDleUseraAPopisuPrava(string strPravoPopis, int intUzivatelID)
        {
            bool bolOpravneni = false;

            string strSQL = "SELECT tblPravaUzivatelu.Opravneni " +
                          "FROM tblPravaUzivatelu " +
                          "LEFT JOIN tblPrava_SeznamPrav ON tblPravaUzivatelu.PravoID = tblPrava_SeznamPrav.PravoID " +
                          "WHERE (tblPrava_SeznamPrav.PravoPopis= @PravoPopis AND tblPravaUzivatelu.UzivatelID = @UzivatelID)";

            SqlConnection sqlConnection1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            try
            {
                sqlConnection1.Open();
            }
            catch
            {
                throw;
            }

            using (SqlCommand cmd = new SqlCommand(strSQL, sqlConnection1))
            {
                cmd.Parameters.Add(new SqlParameter("@PravoPopis", strPravoPopis));
                cmd.Parameters.Add(new SqlParameter("@UzivatelID", intUzivatelID));
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                bolOpravneni = Convert.ToBoolean(cmd.ExecuteScalar()); // Vše v pořádku, pak je výsledek načten

            }
            sqlConnection1.Close();
            return bolOpravneni;
        }

        /// <summary>
        /// Checking or unchecking a group node copies its state to every child. Each child
        /// assignment fires AfterCheck again, but leaves have no children. A child change never
        /// updates its parent. Paste also changes leaves with the fill flag off, so it marks
        /// changes too.
        /// </summary>
        private void treeView_Prava_AfterCheck(object sender, TreeViewEventArgs e)
        {
            for (int i = 0; i < e.Node.Nodes.Count; i++)
            {
                e.Node.Nodes[i].Checked = e.Node.Checked;
            }

            if (!bolTreeJePlnenPogramove)
            {
                bolPravaZmenena = true;
            }
        }

        /// <summary>
        /// Refuses to save when both the selected user and the logged-in user have ID 1, the
        /// account the message calls 'Admin'.
        /// </summary>
        private void btnNastavitPrava_Click(object sender, EventArgs e)
        {
            if (intVybranyUzivatelID == 1 && ClassGlobalniPromenne.intPrihlasenyUzivatelID == 1)
            {
                MessageBox.Show("Pokud jste přihlášen jako 'Admin', nelze editovat práva administrátora.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            UlozOpravneni();
        }

        /// <summary>
        /// Check 106 is repeated here because the prompts on selection change and on close also
        /// reach this method. A failed check returns without clearing the changed flag.
        /// </summary>
        private void UlozOpravneni()
        {
            if (!ClassSpolecneMetody.PravoUzivatele(106, false)) { return; }

            Cursor.Current = Cursors.WaitCursor;            

            // Application rights are written first, then employee rights. The two writes are
            // independent calls.
            UlozOpravneniAplikace();
            UlozOpravneniZamestnance();

            // Zrušení uživatelských práv na zaměstnance a opětovné načtení
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();

            // Zavření všech agend pro aktualizaci práv
            ClassGlobalniPromenne.pubfrmMain.ZavriVsechnyAgendy();

            // Cleared only after both writes and the refresh calls have run.
            bolPravaZmenena = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only leaves are saved; group nodes have no row of their own. Each leaf costs several
        /// queries: an ID lookup, a select, then an insert, update or delete.
        /// </summary>
        private void UlozOpravneniAplikace()
        {
            // Zpracování jednotlivých uzlů stromovéhu seznamu v TreeView      
            TreeNodeCollection nodeTVPrimy = treeView_Prava.Nodes;

            TreeNodeCollection nodeTVPodrizeny = null;

            string strPopisPrava = string.Empty;

            for (int a = 0; a < nodeTVPrimy.Count; a++)
            {
                nodeTVPodrizeny = nodeTVPrimy[a].Nodes;

                for (int b = 0; b < nodeTVPrimy[a].Nodes.Count; b++)
                {
                    // Zpracování plné cesty uzlu stromového seznamu
                    strPopisPrava = nodeTVPodrizeny[b].Text.ToString();

                    if (nodeTVPodrizeny[b].Checked)
                    {
                        NastavPravo(strPopisPrava, intVybranyUzivatelID);
                    }
                    else
                    {
                        ZrusPravo(strPopisPrava, intVybranyUzivatelID);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the rows for the employees currently shown: one DELETE for their IDs, then one
        /// multi-row INSERT. Rows for employees not shown in the grid are left untouched. An empty
        /// grid changes nothing.
        /// </summary>
        private void UlozOpravneniZamestnance()
        {
            string strSQL = string.Empty;
            string strWhere = string.Empty;
            string strInsert = string.Empty;

            string strValues = string.Empty;

            bool bolZobrazeni = false;
            bool bolEditace = false;

            int intZamestnanecID = 0;
            int intOpravneni = 0;

            if (dataGridView_Zamestnanci.Rows.Count == 0)
            {
                return;
            }

            // For IDs 5 and 8 the loop below yields "WHERE UzivatelID = @UzivatelID AND
            // (ZamestnanecID = 5 OR ZamestnanecID = 8)". Rows with ID 0 or below are skipped.
            strWhere = "WHERE UzivatelID = @UzivatelID AND (";

            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                intZamestnanecID = 0;
                intZamestnanecID = Convert.ToInt32(row.Cells["colZamestnanecID"].Value);
                if (intZamestnanecID > 0)
                {
                    strWhere = strWhere + "ZamestnanecID = " + intZamestnanecID.ToString() + " OR ";
                }
            }
            // Cuts the trailing " OR " (4 characters) and closes the parenthesis.
            strWhere = strWhere.Substring(0, strWhere.Length - 4) + ")";
            strSQL = "DELETE FROM tblZamestnanciPrava " + strWhere;

            Dictionary<string, object> colPars = new Dictionary<string, object>();
            colPars.Add("@UzivatelID", intVybranyUzivatelID);

            // If the delete fails, a message is shown and the insert is not attempted.
            if (!ClassSpolecneMetody.ExecuteNonQuery2(strSQL, colPars, false))
            {
                MessageBox.Show("Nepodařilo se uložit oprávnění pro zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            strInsert = "INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) " +
                        "VALUES ";

            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                intOpravneni = 0;
                intZamestnanecID = 0;

                intZamestnanecID = Convert.ToInt32(row.Cells["colZamestnanecID"].Value);

                try
                {
                    // Cell values may be bool or numeric. Any value Convert.ToBoolean cannot turn
                    // into a bool counts as unchecked.
                    bolZobrazeni = Convert.ToBoolean(row.Cells["colZobrazeni"].Value);
                }
                catch
                {
                    bolZobrazeni = false;
                }

                try
                {
                    bolEditace = Convert.ToBoolean(row.Cells["colEditace"].Value);
                }
                catch
                {
                    bolEditace = false;
                }


                // Edit wins: edit alone or both checked gives 2, view alone gives 1, neither gives
                // 0. Every listed employee gets a row, including those with 0.
                if (bolZobrazeni == true) { intOpravneni = 1; }
                if (bolEditace == true) { intOpravneni = 2; }

                if (intZamestnanecID > 0)
                {
                    // For employee 5 with view only, for user 3, this adds "(5, 3, 1), ". The
                    // integers are inlined as text.
                    strValues = strValues + "(" + intZamestnanecID.ToString() + ", " + intVybranyUzivatelID.ToString() + ", " + intOpravneni.ToString() + "), ";
                }
            }

            // Cuts the trailing ", " (2 characters) and ends the statement with ";".
            strValues = strValues.Substring(0, strValues.Length - 2) + ";";
            strInsert += strValues;

            Dictionary<string, object> colPars2 = new Dictionary<string, object>();
            if (!ClassSpolecneMetody.ExecuteNonQuery2(strInsert, colPars2, false))
            {
                MessageBox.Show("Nepodařilo se uložit oprávnění pro zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Grants a right by description. An unknown description does nothing. An existing row with
        /// Opravneni already true stays unchanged. An existing false row is updated to 1. With no
        /// row, a new row is inserted with Opravneni true.
        /// </summary>
        private void NastavPravo(string strPravoPopis, int intUzivatelID)
        {
            int? intPravoID = PravoIDFromPravoPopis(strPravoPopis);

            int? intPravoUzivateleID = null;

            string strSQL = string.Empty;
            string strInsert = string.Empty;

            string strValues = string.Empty;

            if (intPravoID == null)
            {
                return;
            }

            strSQL = "SELECT PravoUzivateleID, PravoID, UzivatelID, Opravneni " +
                      "FROM tblPravaUzivatelu " +
                      "WHERE (PravoID = @PravoID AND UzivatelID = @UzivatelID)";

            // Kontroluje opravnění v tabulce

            SqlConnection sqlConnection1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            sqlConnection1.Open();

            using (SqlCommand cmd = new SqlCommand(strSQL, sqlConnection1))
            {
                cmd.Parameters.Add(new SqlParameter("@PravoID", intPravoID.Value));
                cmd.Parameters.Add(new SqlParameter("@UzivatelID", intUzivatelID));
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                // An open reader holds the connection. The insert branch closes it first so the
                // insert can run on the same connection.
                SqlDataReader sqlReader = cmd.ExecuteReader();

                if (sqlReader.HasRows)
                {
                    sqlReader.Read();

                    try
                    {
                        intPravoUzivateleID = Convert.ToInt32(sqlReader["PravoUzivateleID"]);
                    }
                    catch
                    {
                        intPravoUzivateleID = null;
                    }

                    if (Convert.ToBoolean(sqlReader["Opravneni"]) == true) // Právo je nastavené, nic se nemodifikuje
                    {
                        sqlReader.Close();
                        sqlConnection1.Close();
                        return;
                    }
                    else // Právo existuje ale není nastavené, dolze nastavit
                    {
                        // This update goes through ClassSpolecneMetody.ExecuteNonQuery with the
                        // row ID inlined, not through this connection.
                        strSQL = "UPDATE tblPravaUzivatelu SET Opravneni = 1 WHERE ( PravoUzivateleID = " + intPravoUzivateleID + ")";
                        ClassSpolecneMetody.ExecuteNonQuery(strSQL);
                    }
                }
                else // Do tabulky se nepodařilo načíst žádný záznam, do tabulky zkusí žádá vložit výsledek
                {
                    sqlReader.Close();

                    strInsert = "INSERT INTO tblPravaUzivatelu (PravoID, UzivatelID, Opravneni) ";

                    strValues = strValues + "@PravoID, ";
                    strValues = strValues + "@UzivatelID, ";
                    strValues = strValues + "@Opravneni, ";

                    // The three appends give "@PravoID, @UzivatelID, @Opravneni, ". Cutting 2
                    // characters and adding a space, then the wrap below, gives "VALUES (@PravoID,
                    // @UzivatelID, @Opravneni )".
                    strValues = strValues.Substring(0, strValues.Length - 2) + " ";
                    strValues = "VALUES (" + strValues + ")";

                    // Vkládá nový záznam do tabulky tblPravaUzivatelu

                    using (SqlCommand vlozit = new SqlCommand(strInsert + strValues, sqlConnection1))
                    {
                        vlozit.Parameters.Add(new SqlParameter("@PravoID", intPravoID));
                        vlozit.Parameters.Add(new SqlParameter("@UzivatelID", intUzivatelID));
                        vlozit.Parameters.Add(new SqlParameter("@Opravneni", true));
                        foreach (SqlParameter param in cmd.Parameters)
                        {
                            if (param.Value == null)
                            {
                                param.Value = DBNull.Value;
                            }
                        }

                        // Runs on the connection the closed reader released.
                        vlozit.ExecuteNonQuery();
                    }
                }
            }
            sqlConnection1.Close();
        }

        /// <summary>
        /// Revokes a right by deleting the user's row rather than storing false. Unchecked rights
        /// therefore have no row, and OpravneniDleUseraAPopisuPrava reads them as false. Only the
        /// first matching row is deleted.
        /// </summary>
        private void ZrusPravo(string strPravoPopis, int intUzivatelID)
        {
            int? intPravoID = PravoIDFromPravoPopis(strPravoPopis);

            int? intPravoUzivateleID = null;

            string strSQL = string.Empty;

            if (intPravoID == null)
            {
                return;
            }

            strSQL = "SELECT PravoUzivateleID, PravoID, UzivatelID, Opravneni " +
                      "FROM tblPravaUzivatelu " +
                      "WHERE (PravoID = @PravoID AND UzivatelID = @UzivatelID)";


            // Kontroluje opravnění v tabulce

            SqlConnection sqlConnection1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            sqlConnection1.Open();

            using (SqlCommand cmd = new SqlCommand(strSQL, sqlConnection1))
            {
                cmd.Parameters.Add(new SqlParameter("@PravoID", intPravoID.Value));
                cmd.Parameters.Add(new SqlParameter("@UzivatelID", intUzivatelID));
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                SqlDataReader sqlReader = cmd.ExecuteReader();

                if (sqlReader.HasRows)
                {
                    sqlReader.Read();

                    try
                    {
                        intPravoUzivateleID = Convert.ToInt32(sqlReader["PravoUzivateleID"]);
                    }
                    catch
                    {
                        intPravoUzivateleID = null;
                    }

                    if (intPravoUzivateleID != null) // Smazáni zvoleného záznamu v tabulce tblPravaUzivatelu;
                    {
                        // The bracketed token is replaced by ClassGlobalniPromenne.strDBJaDoDBO
                        // before execution, so the final table reference depends on that value.
                        strSQL = "DELETE FROM [dbGalsanixCfgDB]tblPravaUzivatelu WHERE (PravoUzivateleID = " + intPravoUzivateleID + ")";
                        ClassSpolecneMetody.ExecuteNonQuery(strSQL.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO));
                    }
                }
            }
            sqlConnection1.Close();
        }

        /// <summary>
        /// Resolves a right's ID from its exact description. It returns null when nothing matches
        /// and the first row's ID when several match. The comparison follows the column's collation
        /// in SQL Server.
        /// </summary>
        private int? PravoIDFromPravoPopis(string strPravoPopis)
        {
            string strSQL = string.Empty;

            int? intUzivatelPravoID;

            intUzivatelPravoID = null;

            strSQL = "SELECT PravoID FROM tblPrava_SeznamPrav WHERE (PravoPopis = @PravoPopis)";

            SqlConnection sqlConnection1 = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            sqlConnection1.Open();

            using (SqlCommand cmd = new SqlCommand(strSQL, sqlConnection1))
            {
                cmd.Parameters.Add(new SqlParameter("@PravoPopis", strPravoPopis));
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                SqlDataReader sqlReader = cmd.ExecuteReader();

                if (sqlReader.HasRows)
                {
                    sqlReader.Read();

                    intUzivatelPravoID = Convert.ToInt32(sqlReader["PravoID"]);
                }
            }
            sqlConnection1.Close();
            return intUzivatelPravoID;
        }



        private void btnKopirovatPrava_Click(object sender, EventArgs e)
        {
            ZkopirovatPravaUzivatele();
        }

        /// <summary>
        /// Captures the on-screen state, unsaved edits included, not the stored rights. With groups
        /// of 3 and 2 leaves, the array has 5 entries: indexes 0 to 2 hold the first group and 3 to
        /// 4 the second.
        /// </summary>
        private void ZkopirovatPravaUzivatele()
        {
            int intPocetVsechVetvi = PocetVsechVetvi();

            // Inicializace proměnných práv aplikace (jerarchie TreeView)
            KopiePolePravAplikace = new bool[intPocetVsechVetvi];

            bool bolOpravneni = false;

            // Zpracování jednotlivých uzlů stromovéhu seznamu v TreeView      
            TreeNodeCollection nodeTVPrimy = treeView_Prava.Nodes;
            TreeNodeCollection nodeTVPodrizeny = null;
            int intPocitadlo = 0;

            for (int a = 0; a < nodeTVPrimy.Count; a++)
            {
                nodeTVPodrizeny = nodeTVPrimy[a].Nodes;

                for (int b = 0; b < nodeTVPrimy[a].Nodes.Count; b++)
                {
                    bolOpravneni = Convert.ToBoolean(nodeTVPodrizeny[b].Checked);
                    KopiePolePravAplikace[intPocitadlo] = bolOpravneni;
                    intPocitadlo++;
                }
            }

            // Pocitani počtu řádků v dataGridView
            // a inicializace pole práv zamestnancu
            int intPocitacRow = dataGridView_Zamestnanci.Rows.Count;
            int intArrayIndex = 0;

            KopiePravNaZamestnance = new int[intPocitacRow];

            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                try
                {
                    // A value that cannot be converted is skipped and leaves 0. The edit test runs
                    // second, so edit overrides view with 2.
                    if (Convert.ToBoolean(row.Cells["colZobrazeni"].Value) == true)
                    {
                        KopiePravNaZamestnance[intArrayIndex] = 1;
                    }
                }
                catch
                { }

                try
                {
                    if (Convert.ToBoolean(row.Cells["colEditace"].Value) == true)
                    {
                        KopiePravNaZamestnance[intArrayIndex] = 2;
                    }
                }
                catch
                { }

                intArrayIndex += 1;
            }

            // Shows whose rights are on the clipboard until the next copy.
            txtSchrankaPrav.Text = "Zkopírována práva uživatele " + strVybranyUzivatel;
            txtSchrankaPrav.Visible = true;
        }

        /// <summary>
        /// Counts leaves only; root group nodes are not included. The array size in
        /// ZkopirovatPravaUzivatele relies on this matching its own walk.
        /// </summary>
        private int PocetVsechVetvi()
        {
            // Zjištění počtu všech větví
            int intPocetVsechVetvi = 0;
            TreeNodeCollection nodeTVPrimy = treeView_Prava.Nodes;
            for (int a = 0; a < nodeTVPrimy.Count; a++)
            {
                TreeNodeCollection nodeTVPodrizeny = nodeTVPrimy[a].Nodes;
                for (int b = 0; b < nodeTVPrimy[a].Nodes.Count; b++)
                {
                    intPocetVsechVetvi += 1;
                }
            }

            return intPocetVsechVetvi;
        }

        /// <summary>
        /// Uses the same ID 1 guard as btnNastavitPrava_Click before pasting.
        /// </summary>
        private void btnVloziPrava_Click(object sender, EventArgs e)
        {
            if (intVybranyUzivatelID == 1 && ClassGlobalniPromenne.intPrihlasenyUzivatelID == 1)
            {
                MessageBox.Show("Pokud jste přihlášen jako 'Admin', nelze editovat práva administrátora.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            VlozitPravaUzivatele();
        }

        /// <summary>
        /// Pastes by position into the current tree and employee grid. The change goes on screen
        /// only; nothing is written until a save.
        /// </summary>
        private void VlozitPravaUzivatele()
        {
            try
            {
                // Reading index 0 throws on a null array (nothing copied yet) and on an empty one
                // (a copy from an empty tree). Both cases end in the message.
                bool bolTest = KopiePolePravAplikace[0];
            }
            catch
            {
                MessageBox.Show("Nejprve musíte zkopírovat práva nějakého uživatele", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Vyplnění buněk v TreeView
            TreeNodeCollection nodeTVPrimy = treeView_Prava.Nodes;

            // Vyplnění podřízených větví
            TreeNodeCollection nodeTVPodrizeny = null;

            // Přebírání hodnot práv z proměnné poleOpravneni
            int intPocitadloPolaAplikace = 0;

            for (int a = 0; a < nodeTVPrimy.Count; a++)
            {
                nodeTVPodrizeny = nodeTVPrimy[a].Nodes;

                for (int b = 0; b < nodeTVPrimy[a].Nodes.Count; b++)
                {
                    // Leaf assignments run with the fill flag off. AfterCheck therefore sets
                    // bolPravaZmenena, and the paste is then offered for saving.
                    if (KopiePolePravAplikace[intPocitadloPolaAplikace] == true)
                    {
                        nodeTVPodrizeny[b].Checked = true;
                    }
                    else
                    {
                        nodeTVPodrizeny[b].Checked = false;
                    }

                    intPocitadloPolaAplikace += 1;
                }
            }

            // Práva na zaměstnance
            int intPocitadloPolaZamestnance = 0;
            // The employee cells below are written under the programmatic flag, so
            // CellValueChanged neither propagates nor marks them.
            bolDgvCheckBoxOznacenProgramove = true;
            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                if (intPocitadloPolaZamestnance >= KopiePravNaZamestnance.Length) { break; }

                if (KopiePravNaZamestnance[intPocitadloPolaZamestnance] == 0)
                {
                    row.Cells["colZobrazeni"].Value = false;
                    row.Cells["colEditace"].Value = false;
                }

                if (KopiePravNaZamestnance[intPocitadloPolaZamestnance] == 1)
                {
                    row.Cells["colZobrazeni"].Value = true;
                    row.Cells["colEditace"].Value = false;
                }

                if (KopiePravNaZamestnance[intPocitadloPolaZamestnance] == 2)
                {
                    row.Cells["colZobrazeni"].Value = true;
                    row.Cells["colEditace"].Value = true;
                }

                intPocitadloPolaZamestnance += 1;
            }

            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// Reads the ID and name from CurrentRow. When there is no current row or a value cannot be
        /// converted, it falls back to 0 and an empty name.
        /// </summary>
        private void dataGridView_Uzivatele_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                intVybranyUzivatelID = Convert.ToInt32(dataGridView_Uzivatele.CurrentRow.Cells["colUzivatelID"].Value);
                strVybranyUzivatel = dataGridView_Uzivatele.CurrentRow.Cells["colUzivatelJmeno"].Value.ToString();
            }
            catch
            {
                intVybranyUzivatelID = 0;
                strVybranyUzivatel = string.Empty;
            }
        }

        private void btnResetHesla_Click(object sender, EventArgs e)
        {
            ResetHeslaUzivatele();
        }

        /// <summary>
        /// Opens the password dialog for the current grid row with the old-password box disabled.
        /// An ID of 0 or below shows an error instead.
        /// </summary>
        private void ResetHeslaUzivatele()
        {
            if (!ClassSpolecneMetody.PravoUzivatele(112, true)) { return; }

            int intUzivatelID = VybranyUzivatelID();

            if (intUzivatelID > 0)
            {
                frmNastaveni_ZmenaHesla frm = new frmNastaveni_ZmenaHesla
                {
                    intUzivatelID = intUzivatelID,
                    txtPuvodniHeslo = { Enabled = false }
                };
                frm.ShowDialog(this);
                frm.Dispose();
            }
            else
            {
                MessageBox.Show("Pro vybraného uživatele nelze změnit heslo.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the current row directly, not the intVybranyUzivatelID field. It returns 0 when
        /// there is no row or its ID cannot be converted.
        /// </summary>
        private int VybranyUzivatelID()
        {
            int intUzivatelID = 0;
            try
            {
                intUzivatelID = Convert.ToInt32(dataGridView_Uzivatele.CurrentRow.Cells["colUzivatelID"].Value);
            }
            catch
            {
                intUzivatelID = 0;
            }

            return intUzivatelID;
        }

        private void btnPridatUzivatele_Click(object sender, EventArgs e)
        {
            // Pending rights are offered for saving before the new-user dialog opens.
            KontrolaJestliJsouUlozenaPrava();
            PridatUzivatele();
        }

        /// <summary>
        /// Passes a null ID to the dialog, unlike EditovatUzivatele, which passes the selected ID.
        /// </summary>
        private void PridatUzivatele()
        {
            if (!ClassSpolecneMetody.PravoUzivatele(113, true)) { return; }

            frmNastaveni_Uzivatel frm = new frmNastaveni_Uzivatel
            {
                intUzivatelID = null
            };
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void btnEditovatUzivatele_Click(object sender, EventArgs e)
        {
            EditovatUzivatele();
        }

        /// <summary>
        /// The selected ID is passed as is, including 0 when no row is current.
        /// </summary>
        private void EditovatUzivatele()
        {
            if (!ClassSpolecneMetody.PravoUzivatele(113, true)) { return; }


            int intUzivatelID = VybranyUzivatelID();
            frmNastaveni_Uzivatel frm = new frmNastaveni_Uzivatel
            {
                intUzivatelID = intUzivatelID
            };
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// The reload mutes SelectionChanged, so no unsaved-changes prompt appears on this path.
        /// </summary>
        private void chkNeaktivniUzivatele_CheckStateChanged(object sender, EventArgs e)
        {
            ZobrazSeznamUzivtelu();
        }

        /// <summary>
        /// Both guards are skipped while the tree is filled by code. The admin guard shows its
        /// message on every attempt, including for each leaf touched by a group check or a paste.
        /// </summary>
        private void treeView_Prava_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Když nemá uživatel editační práva, pak nelze zvolit check/uncheck v TreeView
            if ((bolTreeViewIsReadOnly) && (!bolTreeJePlnenPogramove))
            {
                e.Cancel = true;
            }

            // Když je "Admin" přihlášen, pak nelze měnit práva uživateli "Admin"
            if ((!bolTreeJePlnenPogramove) && (intVybranyUzivatelID == 1) && (ClassGlobalniPromenne.intPrihlasenyUzivatelID == 1))
            {
                MessageBox.Show("Pokud jste přihlášen jako 'Admin', nelze editovat práva administrátora.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }

        private void contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava_Click(object sender, EventArgs e)
        {
            ZkopirovatPravaUzivatele();
        }

        private void contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava_Click(object sender, EventArgs e)
        {
            VlozitPravaUzivatele();
        }

        private void contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele_Click(object sender, EventArgs e)
        {
            PridatUzivatele();
        }

        private void contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele_Click(object sender, EventArgs e)
        {
            EditovatUzivatele();
        }

        private void contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla_Click(object sender, EventArgs e)
        {
            ResetHeslaUzivatele();
        }

        private void dataGridView_Uzivatele_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Other.DataGridView_RightMouseDown(dataGridView_Uzivatele, e);
        }

        /// <summary>
        /// Runs after the form has closed, so the user can only save or discard, not return to
        /// editing. No needs no flag reset here.
        /// </summary>
        private void frmNastaveni_UzivatelskaPrava_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bolPravaZmenena)
            {
                if (MessageBox.Show("Práva uživatele " + strVybranyUzivatel + "  byla změněna, ale nebyla uložena. Chcete uložit nová práva pro užvatele " + strVybranyUzivatel + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    UlozOpravneni();
                }
            }
        }

        /// <summary>
        /// Refreshes the employee grid for the current user with the new filter. bolPravaZmenena is
        /// left as it is.
        /// </summary>
        private void chkZobrazitNeaktivniZamestnance_CheckedChanged(object sender, EventArgs e)
        {
            bolDgvCheckBoxOznacenProgramove = true;
            ClassZamestnanci.ZobrazitZamestnanceVeZvolenemObdobi2(this.dataGridView_Zamestnanci, intVybranyUzivatelID, chkZobrazitNeaktivniZamestnance.Checked);
            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// Checked sets view on every row and leaves edit alone. Unchecked clears both view and
        /// edit, because edit implies view. The cells are written under the programmatic flag, so
        /// the handler sets bolPravaZmenena itself unless the tree is being filled by code.
        /// </summary>
        private void chkPravoZobrazeniCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            bool bolPravo = false;
            bolDgvCheckBoxOznacenProgramove = true;

            if (!bolTreeJePlnenPogramove)
            {
                bolPravaZmenena = true;
            }

            if (chkPravoZobrazeniCheckAll.CheckState == CheckState.Checked)
            {
                bolPravo = true;
            }

            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                row.Cells["colZobrazeni"].Value = bolPravo;

                if (bolPravo == false)
                {
                    row.Cells["colEditace"].Value = bolPravo;
                }
            }
            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// Checked sets edit and view on every row. Unchecked clears only edit. If the view box was
        /// unchecked, setting it runs chkPravoZobrazeniCheckAll_CheckedChanged, which ends by
        /// clearing bolDgvCheckBoxOznacenProgramove. The loop below then runs with the flag off, so
        /// each cell change goes through CellValueChanged.
        /// </summary>
        private void chkPravoEditaceCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            bool bolPravo = false;

            bolDgvCheckBoxOznacenProgramove = true;

            if (!bolTreeJePlnenPogramove)
            {
                bolPravaZmenena = true;
            }

            if (chkPravoEditaceCheckAll.CheckState == CheckState.Checked)
            {
                chkPravoZobrazeniCheckAll.Checked = true;
                bolPravo = true;
            }

            foreach (DataGridViewRow row in dataGridView_Zamestnanci.Rows)
            {
                if (bolPravo == true)
                {
                    row.Cells["colZobrazeni"].Value = bolPravo;
                }

                row.Cells["colEditace"].Value = bolPravo;
            }

            bolDgvCheckBoxOznacenProgramove = false;
        }

        /// <summary>
        /// Commits the checkbox edit at once, so CellValueChanged fires on the click rather than
        /// when the cell loses focus.
        /// </summary>
        private void dataGridView_Zamestnanci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView_Zamestnanci.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Keeps view and edit consistent and spreads changes made on group rows. Header events
        /// (row index below 0) and code-driven writes are ignored. Rows with a ControlDark back
        /// colour act as group headers: a change there is copied to the following rows.
        /// </summary>
        private void dataGridView_Zamestnanci_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (bolDgvCheckBoxOznacenProgramove)
            {
                return;
            }

            bolPravaZmenena = true;

            // The back colour serves as the marker that tells a group header row from an employee
            // row.
            System.Drawing.Color colGener = System.Drawing.SystemColors.ControlDark;

            int fromRow = e.RowIndex;
            int rowCount = dataGridView_Zamestnanci.Rows.Count;
            int zobrazeni = 0;
            int editace = 0;

            int currentZobrazeni = 0;
            int currentEditace = 0;

            // Raised so the writes below do not re-enter this handler.
            bolDgvCheckBoxOznacenProgramove = true;

            // Najít skupinu zaměstnanců v DataGridView a roli u tohoto uživatele má určitou hodnotu, jakékoliv změny se promítnou u celé skupiny zaměstnanců,
            // již u celé kolekce zaměstnanců nelze modifikovat
            if (dataGridView_Zamestnanci.Rows[fromRow].DefaultCellStyle.BackColor == colGener)
            {
                // Convert.ToInt16 accepts bool, int and "1" or "0" cell values, turning each into
                // 1 or 0.
                currentZobrazeni = Convert.ToInt16(dataGridView_Zamestnanci.Rows[fromRow].Cells["colZobrazeni"].Value);
                currentEditace = Convert.ToInt16(dataGridView_Zamestnanci.Rows[fromRow].Cells["colEditace"].Value);

                // Zobrazeni
                if (currentZobrazeni == 1)
                {
                    zobrazeni = 1;
                }
                else if (currentZobrazeni == 0)
                {
                    zobrazeni = 0;
                }


                // Editace
                if (currentEditace == 1)
                {
                    zobrazeni = 1;
                    editace = 1;
                }
                else if (currentEditace == 0)
                {
                    editace = 0;
                }


                // Writes the header's values to it and to the following rows until the next
                // ControlDark row or the end. With a header at row 4, normal rows 5 and 6, and a
                // dark row 7, rows 4 to 6 get the values. The loop writes row a while fromRow
                // looks one row ahead.
                for (int a = fromRow; a < rowCount; a++)
                {
                    dataGridView_Zamestnanci.Rows[a].Cells["colZobrazeni"].Value = zobrazeni;
                    dataGridView_Zamestnanci.Rows[a].Cells["colEditace"].Value = editace;

                    if (fromRow == (rowCount - 1)) { break; }

                    fromRow += 1;

                    currentZobrazeni = Convert.ToInt16(dataGridView_Zamestnanci.Rows[fromRow].Cells["colZobrazeni"].Value);
                    if (dataGridView_Zamestnanci.Rows[fromRow].DefaultCellStyle.BackColor == colGener) { break; }
                }
            }
            else
            {
                // Kliknuto v tabulce dgvCheckboxColumn sloupec colZobrazeni
                if (e.ColumnIndex == 2)
                {
                    // Unchecking view also clears edit. Checking view rewrites the value as 1 and
                    // leaves edit as it is.
                    if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[fromRow].Cells["colZobrazeni"].Value) == 1)
                    {
                        dataGridView_Zamestnanci.Rows[fromRow].Cells["colZobrazeni"].Value = 1;
                    }
                    else if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[fromRow].Cells["colEditace"].Value) == 1)
                    {
                        dataGridView_Zamestnanci.Rows[fromRow].Cells["colEditace"].Value = 0;
                    }
                }

                // Kliknuto v tabulce dgvCheckboxColumn sloupec colEditace
                if (e.ColumnIndex == 3)
                {
                    // Checking edit also checks view. Unchecking edit leaves view as it is.
                    if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[fromRow].Cells["colEditace"].Value) == 1)
                    {
                        dataGridView_Zamestnanci.Rows[fromRow].Cells["colZobrazeni"].Value = 1;
                        dataGridView_Zamestnanci.Rows[fromRow].Cells["colEditace"].Value = 1;
                    }
                }
            }

            bolDgvCheckBoxOznacenProgramove = false;
        }

    }
}
