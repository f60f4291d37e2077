/*
 * Lets the user tick employees in a grid and choose which fields to overwrite (department, working
 * hours, daily and weekly hours, yearly leave entitlement), then writes those fields to each
 * ticked employee. Load fills the department list and the employee grid. The four change
 * checkboxes enable their inputs, and CheckData validates the ticked rows and inputs through the
 * shared ErrorProvider. btnOK_Click then builds one parameterized UPDATE holding only the ticked
 * columns and runs it once per employee ID from OznaceniZamestnanci.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using static RalnoRia.ClassLstOverride;

namespace RalnoRia
{
    /// <summary>
    /// Hromadná změna zaměstnanců: označeným zaměstnancům zapíše zaškrtnuté údaje (oddělení, pracovní dobu, úvazek, nárok na dovolenou).
    /// </summary>
    public partial class frmNastaveni_SeznamZamestnancuHromadnaZmena : Form
    {
        /// <summary>
        /// Read only in Load, so it must be set before the form is shown.
        /// </summary>
        public bool bolZobrazitNeaktivniZamestnance { get; set; }

        public frmNastaveni_SeznamZamestnancuHromadnaZmena()
        {
            InitializeComponent();
        }

        private void frmNastaveni_SeznamZamestnancuHromadnaZmena_Load(object sender, EventArgs e)
        {
            // Index 0 is a blank entry; if it stays selected, the "as" cast in btnOK_Click yields
            // null for @FirmaOddeleniID.
            cmbOddeleni.Items.Add(string.Empty);
            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(cnn, "SELECT FirmaOddeleniID, FirmaOddeleni FROM tblFirmaOddeleni ORDER BY Poradi", new Dictionary<string, object>(), false);
            while (dr.Read())
            {
                cmbOddeleni.Items.Add(new lstFirmaOddeleni(Convert.ToInt32(dr["FirmaOddeleniID"]), Convert.ToString(dr["FirmaOddeleni"])));
            }
            dr.Close();
            cnn.Close();
            cmbOddeleni.SelectedIndex = 0;

            ClassZamestnanci.ZobrazitZamestnanceVeZvolenemObdobi(dataGridViewZamestnanci, chkOznacitVse, bolZobrazitNeaktivniZamestnance);
            //řádky oddělení nelze označit
            foreach (DataGridViewRow row in dataGridViewZamestnanci.Rows)
            {
                // The checkbox is locked only where the hidden ID cell is null; every row with an
                // ID stays editable.
                row.Cells["colOznacit"].ReadOnly = row.Cells["colZamestnanecID"].Value == null;
            }
        }

        /// <summary>
        /// Skips rows without an ID, the same rule OznaceniZamestnanci uses, so only real employees
        /// are ticked.
        /// </summary>
        private void chkOznacitVse_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewZamestnanci.Rows)
            {
                if (row.Cells["colZamestnanecID"].Value != null)
                {
                    row.Cells["colOznacit"].Value = chkOznacitVse.Checked;
                }
            }
        }

        private void dataGridViewZamestnanci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Without this commit, a clicked checkbox keeps its value in the editing control until
            // the cell loses focus, so OznaceniZamestnanci could miss the last click.
            dataGridViewZamestnanci.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Shared by all four change checkboxes; it recomputes every input's Enabled state, so the
        /// sender does not matter.
        /// </summary>
        private void chkZmena_CheckedChanged(object sender, EventArgs e)
        {
            cmbOddeleni.Enabled = chkZmenaOddeleni.Checked;
            txtPracovniDobaOd.Enabled = chkZmenaPracovniDoby.Checked;
            txtPracovniDobaDo.Enabled = chkZmenaPracovniDoby.Checked;
            txtDenniUvazek.Enabled = chkZmenaUvazku.Checked;
            txtTydenniUvazek.Enabled = chkZmenaUvazku.Checked;
            txtDovolenaRocniNarok.Enabled = chkZmenaDovolene.Checked;
        }

        /// <summary>
        /// Returns the IDs in grid row order; a check cell never set holds null, which
        /// Convert.ToBoolean turns into false, so that row is left out.
        /// </summary>
        private List<int> OznaceniZamestnanci()
        {
            List<int> lstZamestnanci = new List<int>();
            foreach (DataGridViewRow row in dataGridViewZamestnanci.Rows)
            {
                if (row.Cells["colZamestnanecID"].Value != null && Convert.ToBoolean(row.Cells["colOznacit"].Value))
                {
                    lstZamestnanci.Add(Convert.ToInt32(row.Cells["colZamestnanecID"].Value));
                }
            }
            return lstZamestnanci;
        }

        /// <summary>
        /// All checks run before returning, so the user sees every error at once rather than only
        /// the first.
        /// </summary>
        private bool CheckData()
        {
            bool bolError = false;
            TimeSpan ts;
            double dbl;
            ErrorProvider ep = errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena;
            ep.Clear();

            if (OznaceniZamestnanci().Count == 0)
            {
                ep.SetError(dataGridViewZamestnanci, "Označte alespoň jednoho zaměstnance");
                bolError = true;
            }
            if (!chkZmenaOddeleni.Checked && !chkZmenaPracovniDoby.Checked && !chkZmenaUvazku.Checked && !chkZmenaDovolene.Checked)
            {
                ep.SetError(grpZmena, "Zaškrtněte alespoň jeden měněný údaj");
                bolError = true;
            }
            if (chkZmenaPracovniDoby.Checked)
            {
                foreach (TextBox txt in new TextBox[] { txtPracovniDobaOd, txtPracovniDobaDo })
                {
                    // TryParse also accepts day forms; "1.02:00" parses as 26 hours and is
                    // rejected by the 24-hour bound.
                    if (!TimeSpan.TryParse(txt.Text, out ts) || ts.TotalHours >= 24 || ts < TimeSpan.Zero)
                    {
                        ep.SetError(txt, "Zadejte čas ve formátu H:mm");
                        bolError = true;
                    }
                }
            }
            if (chkZmenaUvazku.Checked)
            {
                foreach (TextBox txt in new TextBox[] { txtDenniUvazek, txtTydenniUvazek })
                {
                    // Only parseability is checked here; any number passes.
                    if (!double.TryParse(txt.Text, out dbl))
                    {
                        ep.SetError(txt, "Zadejte počet hodin");
                        bolError = true;
                    }
                }
            }
            // Inclusive range: 0 and 365 pass, 365.5 fails.
            if (chkZmenaDovolene.Checked && (!double.TryParse(txtDovolenaRocniNarok.Text, out dbl) || dbl < 0 || dbl > 365))
            {
                ep.SetError(txtDovolenaRocniNarok, "Zadejte hodnotu v rozmezí 0 až 365");
                bolError = true;
            }

            return !bolError;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The permission check comes before validation, so a user without the right sees no
            // field errors.
            if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

            if (!CheckData()) { return; }

            string strSQL = "UPDATE tblZamestnanci SET ";
            Dictionary<string, object> dicParametry = new Dictionary<string, object>();
            if (chkZmenaOddeleni.Checked)
            {
                strSQL += "FirmaOddeleniID = @FirmaOddeleniID, ";
                dicParametry.Add("@FirmaOddeleniID", (cmbOddeleni.SelectedItem as lstFirmaOddeleni)?.intFirmaOddeleniID);
            }
            if (chkZmenaPracovniDoby.Checked)
            {
                strSQL += "PracovniDobaOd = @PracovniDobaOd, PracovniDobaDo = @PracovniDobaDo, ";
                // Parse cannot throw here because CheckData already ran TryParse on the same text.
                dicParametry.Add("@PracovniDobaOd", TimeSpan.Parse(txtPracovniDobaOd.Text));
                dicParametry.Add("@PracovniDobaDo", TimeSpan.Parse(txtPracovniDobaDo.Text));
            }
            if (chkZmenaUvazku.Checked)
            {
                strSQL += "DenniUvazek = @DenniUvazek, TydenniUvazek = @TydenniUvazek, ";
                dicParametry.Add("@DenniUvazek", double.Parse(txtDenniUvazek.Text));
                dicParametry.Add("@TydenniUvazek", double.Parse(txtTydenniUvazek.Text));
            }
            if (chkZmenaDovolene.Checked)
            {
                strSQL += "DovolenaRocniNarok = @DovolenaRocniNarok, ";
                dicParametry.Add("@DovolenaRocniNarok", double.Parse(txtDovolenaRocniNarok.Text));
            }
            // Every fragment ends with ", ", so the last two characters are cut. With only leave
            // ticked the result is "UPDATE tblZamestnanci SET DovolenaRocniNarok =
            // @DovolenaRocniNarok WHERE (ZamestnanecID = @ZamestnanecID)". CheckData ensures at
            // least one fragment exists.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + " WHERE (ZamestnanecID = @ZamestnanecID)";
            // The 0 only creates the key; the loop overwrites it through the indexer before each
            // execution.
            dicParametry.Add("@ZamestnanecID", 0);

            int intZmeneno = 0;
            // Each employee is a separate ExecuteNonQuery2 call, and only calls returning true add
            // to the count shown afterwards.
            foreach (int intZamestnanecID in OznaceniZamestnanci())
            {
                dicParametry["@ZamestnanecID"] = intZamestnanecID;
                if (ClassSpolecneMetody.ExecuteNonQuery2(strSQL, dicParametry, false))
                {
                    intZmeneno++;
                }
            }

            MessageBox.Show("Počet změněných zaměstnanců: " + intZmeneno.ToString(), ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the ErrorProvider created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
