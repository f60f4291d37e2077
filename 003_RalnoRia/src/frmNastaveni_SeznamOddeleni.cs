/*
 * Maintains the department list in tblFirmaOddeleni, shown in the grid in Poradi order, where the
 * user can add, rename, reorder and delete departments. The form switches between a view state and
 * an edit state through ClassSpolecneMetody.FormToEdit and FormFromEdit; both Save and Cancel
 * return it to view. intAktualniFirmaOddeleniID keeps track of the selected department across grid
 * reloads. bolDgvPlnenProgramem silences SelectionChanged while code fills the grid or moves the
 * selection. Reordering only swaps grid cells and sets bolZmenaPoradiPolozek: Save writes the new
 * order to the database, while Cancel reloads the grid from the database and drops it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// Seznam oddělení firmy (tblFirmaOddeleni): vložení, přejmenování, pořadí (↑/↓ v editaci) a smazání.
    /// </summary>
    public partial class frmNastaveni_SeznamOddeleni : Form
    {
        /// <summary>
        /// Set while code fills the grid or moves its current cell, so SelectionChanged does not
        /// overwrite the selected id.
        /// </summary>
        private bool bolDgvPlnenProgramem;
        /// <summary>
        /// True from pressing Insert until save or cancel; it makes Save run INSERT instead of
        /// UPDATE.
        /// </summary>
        private bool bolInsert;
        /// <summary>
        /// Set by the up and down buttons; it means the grid order differs from the stored Poradi
        /// values.
        /// </summary>
        private bool bolZmenaPoradiPolozek;

        /// <summary>
        /// Id of the selected department. 0 means none, and then rename and delete do nothing.
        /// </summary>
        public int intAktualniFirmaOddeleniID { get; set; }

        public frmNastaveni_SeznamOddeleni()
        {
            this.InitializeComponent();
        }

        private void frmNastaveni_SeznamOddeleni_Load(object sender, EventArgs e)
        {
            NaplnSeznamOddeleni();
            // The form opens in view state.
            ClassSpolecneMetody.FormFromEdit(this.Controls);
            // CurrentRow is null when the table is empty; the exception is swallowed and the id
            // stays 0.
            try
            {
                intAktualniFirmaOddeleniID = Convert.ToInt32(dataGridViewSeznamOddeleni_ED.CurrentRow.Cells["colFirmaOddeleniID"].Value);
            }
            catch
            {
            }
            DoplnDataOddeleni();
        }

        private void NaplnSeznamOddeleni()
        {
            bolDgvPlnenProgramem = true;
            dataGridViewSeznamOddeleni_ED.Rows.Clear();

            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(cnn, "SELECT FirmaOddeleniID, FirmaOddeleni, Poradi FROM tblFirmaOddeleni ORDER BY Poradi", new Dictionary<string, object>(), false);
            while (dr.Read())
            {
                // A NULL Poradi is shown as an empty cell instead of failing the conversion.
                dataGridViewSeznamOddeleni_ED.Rows.Add(new object[] { Convert.ToInt32(dr["FirmaOddeleniID"]), dr["Poradi"] == DBNull.Value ? null : (object)Convert.ToInt32(dr["Poradi"]), Convert.ToString(dr["FirmaOddeleni"]) });
            }
            dr.Close();
            cnn.Close();

            bolDgvPlnenProgramem = false;
        }

        /// <summary>
        /// Shows the name of the department whose id matches intAktualniFirmaOddeleniID; with no
        /// match, such as id 0, the box stays empty.
        /// </summary>
        private void DoplnDataOddeleni()
        {
            txtFirmaOddeleni_ED.Text = string.Empty;
            foreach (DataGridViewRow row in dataGridViewSeznamOddeleni_ED.Rows)
            {
                if (Convert.ToInt32(row.Cells["colFirmaOddeleniID"].Value) == intAktualniFirmaOddeleniID)
                {
                    txtFirmaOddeleni_ED.Text = Convert.ToString(row.Cells["colFirmaOddeleni"].Value);
                }
            }
        }

        private void dataGridViewSeznamOddeleni_ED_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow can be null while the grid is empty.
            if (bolDgvPlnenProgramem || dataGridViewSeznamOddeleni_ED.CurrentRow == null) { return; }

            intAktualniFirmaOddeleniID = Convert.ToInt32(dataGridViewSeznamOddeleni_ED.CurrentRow.Cells["colFirmaOddeleniID"].Value);
            DoplnDataOddeleni();
        }

        private void btnUpravit_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

            // Renaming needs a selected department; inserting has no such check.
            if (intAktualniFirmaOddeleniID == 0) { return; }

            ClassSpolecneMetody.FormToEdit(this.Controls);
        }

        private void btnVlozit_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

            ClassSpolecneMetody.FormToEdit(this.Controls);
            bolInsert = true;
            // The up and down buttons are hidden during insert, since the new department is not
            // yet a row that could be moved.
            btnUp_EV.Visible = false;
            btnDown_EV.Visible = false;
            txtFirmaOddeleni_ED.Text = string.Empty;
            txtFirmaOddeleni_ED.Focus();
        }

        /// <summary>
        /// If rows were moved, the grid is reloaded from the database so the unsaved order is
        /// thrown away, and the previous department is selected again.
        /// </summary>
        private void btnStorno_EV_Click(object sender, EventArgs e)
        {
            errorProvider_frmNastaveni_SeznamOddeleni.Clear();
            bolInsert = false;
            ClassSpolecneMetody.FormFromEdit(this.Controls);
            if (bolZmenaPoradiPolozek)
            {
                bolZmenaPoradiPolozek = false;
                NaplnSeznamOddeleni();
                PrejdiNaZaznamDleFirmaOddeleniID(intAktualniFirmaOddeleniID);
            }
            DoplnDataOddeleni();
        }

        private void btnUlozitZmeny_EV_Click(object sender, EventArgs e)
        {
            errorProvider_frmNastaveni_SeznamOddeleni.Clear();
            // A whitespace-only name counts as empty. The error icon appears next to the box, and
            // the form stays in edit state.
            if (string.IsNullOrEmpty(txtFirmaOddeleni_ED.Text.Trim()))
            {
                errorProvider_frmNastaveni_SeznamOddeleni.SetError(txtFirmaOddeleni_ED, "Název oddělení musí být zadán");
                return;
            }

            if (bolInsert)
            {
                if (!VlozNoveOddeleni())
                {
                    MessageBox.Show("Oddělení se nepodařilo vložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                Dictionary<string, object> dicParametry = new Dictionary<string, object>();
                dicParametry.Add("@FirmaOddeleni", txtFirmaOddeleni_ED.Text.Trim());
                dicParametry.Add("@FirmaOddeleniID", intAktualniFirmaOddeleniID);
                // Rename and reorder are saved separately, so a failed rename does not stop the
                // order from being saved.
                if (!ClassSpolecneMetody.ExecuteNonQuery2("UPDATE tblFirmaOddeleni SET FirmaOddeleni = @FirmaOddeleni WHERE (FirmaOddeleniID = @FirmaOddeleniID)", dicParametry, false))
                {
                    MessageBox.Show("Oddělení se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (bolZmenaPoradiPolozek)
                {
                    // UlozPoradiOddeleni takes the order from the grid rows, so it has to run
                    // before the grid is reloaded from the database below.
                    if (!UlozPoradiOddeleni())
                    {
                        MessageBox.Show("Pořadí oddělení se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The flag is cleared even on failure; the reload below then shows whatever
                    // order the database holds.
                    bolZmenaPoradiPolozek = false;
                }
            }

            // After an insert, intAktualniFirmaOddeleniID already holds the new id, so the reload
            // selects the new row.
            ClassSpolecneMetody.FormFromEdit(this.Controls);
            NaplnSeznamOddeleni();
            PrejdiNaZaznamDleFirmaOddeleniID(intAktualniFirmaOddeleniID);
            DoplnDataOddeleni();
        }

        private bool VlozNoveOddeleni()
        {
            // The next Poradi is 1 for an empty table, otherwise the highest stored value plus
            // one. For example, stored values 1, 2 and 5 give 6.
            int intPoradi = ClassSpolecneMetody.ExecuteScalarInt2("SELECT COUNT(*) FROM tblFirmaOddeleni", new Dictionary<string, object>(), false) == 0 ? 1
                : Convert.ToInt32(ClassSpolecneMetody.ExecuteScalar2("SELECT MAX(Poradi) FROM tblFirmaOddeleni", new Dictionary<string, object>(), false)) + 1;

            bool bolVysledek = false;
            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cnn.Open();
            using (SqlCommand cmd = new SqlCommand("INSERT INTO tblFirmaOddeleni (FirmaOddeleni, Poradi) VALUES (@FirmaOddeleni, @Poradi)", cnn))
            {
                cmd.Parameters.Add(new SqlParameter("@FirmaOddeleni", txtFirmaOddeleni_ED.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@Poradi", intPoradi));
                // Any exception is swallowed; the result then stays false and the previous id is
                // kept.
                try
                {
                    cmd.ExecuteNonQuery();
                    // @@Identity is read on the same open connection right after the insert, which
                    // yields the id of the new row.
                    using (SqlCommand cmdID = new SqlCommand("SELECT FirmaOddeleniID AS LastFirmaOddeleniID FROM tblFirmaOddeleni WHERE FirmaOddeleniID = @@Identity; ", cnn))
                    {
                        intAktualniFirmaOddeleniID = Convert.ToInt32(cmdID.ExecuteScalar());
                    }
                    bolVysledek = true;
                }
                catch
                {
                }
            }
            cnn.Close();
            // Insert mode ends whether or not the insert succeeded.
            bolInsert = false;
            return bolVysledek;
        }

        /// <summary>
        /// Zapíše pořadí dle pozice řádku v seznamu (1..n)
        /// </summary>
        private bool UlozPoradiOddeleni()
        {
            // Each row's position becomes its Poradi, numbered from 1 with no gaps. A failed row
            // update makes the result false, but the loop goes on, and the grid cell is updated
            // too, so the shown numbers match without a reload.
            bool bolVysledek = true;
            int intPoradi = 1;
            foreach (DataGridViewRow row in dataGridViewSeznamOddeleni_ED.Rows)
            {
                Dictionary<string, object> dicParametry = new Dictionary<string, object>();
                dicParametry.Add("@Poradi", intPoradi);
                dicParametry.Add("@FirmaOddeleniID", Convert.ToInt32(row.Cells["colFirmaOddeleniID"].Value));
                if (!ClassSpolecneMetody.ExecuteNonQuery2("UPDATE tblFirmaOddeleni SET Poradi = @Poradi WHERE (FirmaOddeleniID = @FirmaOddeleniID)", dicParametry, false))
                {
                    bolVysledek = false;
                }
                row.Cells["colPoradi"].Value = intPoradi;
                intPoradi++;
            }
            return bolVysledek;
        }

        /// <summary>
        /// Selects the row with the given id, with the flag set so the code-driven CurrentCell
        /// change does not fire the selection handler; if no row matches, the selection stays as it
        /// was.
        /// </summary>
        private void PrejdiNaZaznamDleFirmaOddeleniID(int intFirmaOddeleniID)
        {
            foreach (DataGridViewRow row in dataGridViewSeznamOddeleni_ED.Rows)
            {
                if (Convert.ToInt32(row.Cells["colFirmaOddeleniID"].Value) == intFirmaOddeleniID)
                {
                    bolDgvPlnenProgramem = true;
                    dataGridViewSeznamOddeleni_ED.CurrentCell = row.Cells["colFirmaOddeleni"];
                    row.Selected = true;
                    bolDgvPlnenProgramem = false;
                    return;
                }
            }
        }

        private void btnSmazat_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

            if (intAktualniFirmaOddeleniID == 0) { return; }

            Dictionary<string, object> dicParametry = new Dictionary<string, object>();
            dicParametry.Add("@FirmaOddeleniID", intAktualniFirmaOddeleniID);

            // A department still assigned to employees in tblZamestnanci is refused before any
            // confirmation is asked.
            if (ClassSpolecneMetody.ExecuteScalarInt2("SELECT COUNT(*) FROM tblZamestnanci WHERE (FirmaOddeleniID = @FirmaOddeleniID)", dicParametry, false) > 0)
            {
                MessageBox.Show("Oddělení nelze smazat, jelikož je přiřazeno zaměstnancům.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The default button is No, so pressing Enter cancels.
            if (MessageBox.Show("Opravdu chcete smazat oddělení " + txtFirmaOddeleni_ED.Text + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            if (!ClassSpolecneMetody.ExecuteNonQuery2("DELETE tblFirmaOddeleni WHERE (FirmaOddeleniID = @FirmaOddeleniID)", dicParametry, false))
            {
                MessageBox.Show("Oddělení se nepodařilo smazat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reloading and then renumbering closes the gap the deleted row left in Poradi. For
            // example, after the second of three rows is deleted, the remaining two get 1 and 2.
            // This runs even if the delete failed.
            NaplnSeznamOddeleni();
            UlozPoradiOddeleni();
            // The selection moves to the first row, or to none (0) when the list is now empty.
            intAktualniFirmaOddeleniID = 0;
            if (dataGridViewSeznamOddeleni_ED.Rows.Count > 0)
            {
                intAktualniFirmaOddeleniID = Convert.ToInt32(dataGridViewSeznamOddeleni_ED.Rows[0].Cells["colFirmaOddeleniID"].Value);
                PrejdiNaZaznamDleFirmaOddeleniID(intAktualniFirmaOddeleniID);
            }
            DoplnDataOddeleni();
        }

        /// <summary>
        /// Přesune aktuální oddělení o řádek nahoru (-1) nebo dolů (+1); do databáze se pořadí zapíše při uložení.
        /// </summary>
        private void PresunOddeleni(int intSmer)
        {
            if (dataGridViewSeznamOddeleni_ED.CurrentRow == null) { return; }

            // For example, moving row 2 up (-1) targets row 1; moving the first row up or the last
            // row down returns without change.
            int intRadek = dataGridViewSeznamOddeleni_ED.CurrentRow.Index;
            int intNovyRadek = intRadek + intSmer;
            if (intNovyRadek < 0 || intNovyRadek >= dataGridViewSeznamOddeleni_ED.Rows.Count) { return; }

            DataGridViewRow row = dataGridViewSeznamOddeleni_ED.Rows[intRadek];
            DataGridViewRow rowNovy = dataGridViewSeznamOddeleni_ED.Rows[intNovyRadek];
            // Only the id and name are swapped, and the Poradi cells stay where they are, so each
            // position keeps its number until saved.
            foreach (string strSloupec in new string[] { "colFirmaOddeleniID", "colFirmaOddeleni" })
            {
                object objHodnota = row.Cells[strSloupec].Value;
                row.Cells[strSloupec].Value = rowNovy.Cells[strSloupec].Value;
                rowNovy.Cells[strSloupec].Value = objHodnota;
            }
            bolZmenaPoradiPolozek = true;
            // The id is unchanged while its row has moved, so selecting by id puts the selection
            // on the new position and repeated clicks keep moving the same department.
            PrejdiNaZaznamDleFirmaOddeleniID(intAktualniFirmaOddeleniID);
        }

        private void btnUp_EV_Click(object sender, EventArgs e)
        {
            PresunOddeleni(-1);
        }

        private void btnDown_EV_Click(object sender, EventArgs e)
        {
            PresunOddeleni(1);
        }

        /// <summary>
        /// Disposes the designer components, such as the error provider, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
