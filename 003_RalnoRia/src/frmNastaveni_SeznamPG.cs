/*
 * Lists the rows of tblParsovaneVyrazy with TypID 2 in a grid, and lets the user view, insert,
 * edit and delete them, each linked to a come/go type from tblPrichodyOdchodyTypy. Load fills the
 * grid and the type combo, and each user selection stores the row id in
 * intAktualniParsovanyVyrazID and shows that record through DoplnDataPG. Upravit and Vlozit put
 * the controls into edit mode through ClassSpolecneMetody.FormToEdit. Ulozit validates with
 * CheckData, then calls VlozNovePG or UlozZmenyPG depending on bolInsert, and finally reloads the
 * grid and reselects the row by id. bolDgvPlnenProgramem mutes selection handling while the grid
 * is refilled, and an id of 0 means no record is current. Every database method opens its own
 * SqlConnection from ClassGlobalniPromenne.gstrConnectionString.
 */
namespace RalnoRia {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Třída frmNastaveni_SeznamPG.
    /// </summary>
    public class frmNastaveni_SeznamPG : Form {
        
        /// <summary>
        /// Proměnná intAktualniParsovanyVyrazID.
        /// </summary>
        private int _intAktualniParsovanyVyrazID;
        
        /// <summary>
        /// Proměnná bolDgvPlnenProgramem.
        /// </summary>
        private bool bolDgvPlnenProgramem;
        
        /// <summary>
        /// Proměnná bolInsert.
        /// </summary>
        private bool bolInsert;
        
        /// <summary>
        /// Komponenta components.
        /// </summary>
        private IContainer components;
        
        /// <summary>
        /// Komponenta dataGridViewSeznamPG_ED.
        /// </summary>
        private DataGridView dataGridViewSeznamPG_ED;
        
        /// <summary>
        /// Komponenta txtInfoProUsera.
        /// </summary>
        private TextBox txtInfoProUsera;

        /// <summary>
        /// Komponenta PanelBtn.
        /// </summary>
        internal Panel PanelBtn;
        
        /// <summary>
        /// Komponenta btnSmazatPG_EU.
        /// </summary>
        private Button btnSmazatPG_EU;
        
        /// <summary>
        /// Komponenta btnUpravitPG_EU.
        /// </summary>
        private Button btnUpravitPG_EU;
        
        /// <summary>
        /// Komponenta btnVlozitPG_EU.
        /// </summary>
        private Button btnVlozitPG_EU;
        
        /// <summary>
        /// Komponenta btnUlozitZmeny_EV.
        /// </summary>
        private Button btnUlozitZmeny_EV;
        
        /// <summary>
        /// Komponenta btnStorno_EV.
        /// </summary>
        private Button btnStorno_EV;
        
        /// <summary>
        /// Komponenta colParsovanyVyrazID.
        /// </summary>
        private DataGridViewTextBoxColumn colParsovanyVyrazID;
        
        /// <summary>
        /// Komponenta colParsovanyVyraz.
        /// </summary>
        private DataGridViewTextBoxColumn colParsovanyVyraz;

        /// <summary>
        /// Komponenta lblTypPrichoduOdchodu.
        /// </summary>
        private Label lblTypPrichoduOdchodu;

        /// <summary>
        /// Komponenta txtJmenoPG_ED.
        /// </summary>
        private TextBox txtJmenoPG_ED;

        /// <summary>
        /// Komponenta lblJmenoPG.
        /// </summary>
        private Label lblJmenoPG;

        /// <summary>
        /// Komponenta cmbTypPrichoduOdchodu_EV.
        /// </summary>
        private ComboBox cmbTypPrichoduOdchodu_EV;

        /// <summary>
        /// Komponenta txtTypPrichoduOdchodu_EU.
        /// </summary>
        private TextBox txtTypPrichoduOdchodu_EU;

        /// <summary>
        /// Komponenta errorProvider_frmNastaveni_SeznamPG.
        /// </summary>
        private ErrorProvider errorProvider_frmNastaveni_SeznamPG;

        /// <summary>
        /// Metoda frmNastaveni_SeznamPG.
        /// </summary>
        public frmNastaveni_SeznamPG() {
            // Only builds the controls; data is loaded later in the Load handler.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Metoda frmNastaveni_SeznamPG_Load.
        /// </summary>
        private void frmNastaveni_SeznamPG_Load(object sender, System.EventArgs e) {
            // Both the grid and the combo are filled before the first row is selected, so if that
            // selection raises SelectionChanged, DoplnDataPG finds the type items already present.
            this.NaplnSeznamPG();
            this.NaplCmbTypyPrichoduOdchodu();
            try {
                // With an empty grid Rows[0] throws; the empty catch leaves
                // intAktualniParsovanyVyrazID at 0, so the edit and delete buttons do nothing.
                this.dataGridViewSeznamPG_ED.Rows[0].Selected = true;
            }
            catch {
            }
            //Protože nemám žádný změněný control
            RalnoRia.ClassSpolecneMetody.FormFromEdit(this.Controls);
}
        
        /// <summary>
        /// Vlastnost intAktualniParsovanyVyrazID.
        /// </summary>
        public int intAktualniParsovanyVyrazID {
            // 0 stands for no current record: DoplnDataPG, btnUpravitPG_EU_Click and SmazatPG
            // return early on it.
            get { return this._intAktualniParsovanyVyrazID; }
            set { this._intAktualniParsovanyVyrazID = value; }
        }
        
        /// <summary>
        /// Metoda NaplnSeznamPG.
        /// </summary>
        private void NaplnSeznamPG()
        {
            // Nullable so that a DBNull id reaches the grid as null, which Convert.ToInt32 later
            // turns into 0.
            int? intParsovanyVyrazID;
            intParsovanyVyrazID = null;

            string strParsovanyVyraz = string.Empty;
            string strTypPrichoduOdchodu = string.Empty;

            // Set before Rows.Clear, because clearing and adding rows can raise SelectionChanged,
            // and the handler would otherwise read CurrentRow and reload the edit fields for every
            // added row.
            bolDgvPlnenProgramem = true;

            //vymazání Rows
            dataGridViewSeznamPG_ED.Rows.Clear();

            // The LEFT OUTER JOIN keeps expressions that have no come/go type. Only rows with
            // TypID 2 are listed, sorted by the expression text.
            string strSQL = "SELECT tblParsovaneVyrazy.ParsovanyVyrazID, tblParsovaneVyrazy.ParsovanyVyraz, tblPrichodyOdchodyTypy.TypPrichoduOdchodu " +
                "FROM tblParsovaneVyrazy LEFT OUTER JOIN tblPrichodyOdchodyTypy ON tblParsovaneVyrazy.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID " +
                "WHERE TypID = 2 " +
                "ORDER BY tblParsovaneVyrazy.ParsovanyVyraz";

            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cnn.Open();

            using (SqlCommand cmdSql = new SqlCommand(strSQL, cnn))
            {
                SqlDataReader dr = cmdSql.ExecuteReader();
                while (dr.Read())
                {
                    intParsovanyVyrazID = null;

                    strParsovanyVyraz = string.Empty;
                    strTypPrichoduOdchodu = string.Empty;

                    // A DBNull id is left as null, not converted.
                    if (dr["ParsovanyVyrazID"] != DBNull.Value) { intParsovanyVyrazID = Convert.ToInt32(dr["ParsovanyVyrazID"]); }
                    strParsovanyVyraz = Convert.ToString(dr["ParsovanyVyraz"]);
                    strTypPrichoduOdchodu = Convert.ToString(dr["TypPrichoduOdchodu"]);


                    //přidá nový řádek do dataGridu.
                    dataGridViewSeznamPG_ED.Rows.Add(new object[] { intParsovanyVyrazID, strParsovanyVyraz });
                }

                dr.Close();
            }

            cnn.Close();

            // Cleared only after every row is added, so later user clicks load the edit fields
            // again.
            bolDgvPlnenProgramem = false;
        }

        /// <summary>
        /// Metoda NaplCmbTypyPrichoduOdchodu.
        /// </summary>
        private void NaplCmbTypyPrichoduOdchodu()
        {
            int intTypPrichoduOdchoduID;
            string strTypPrichoduOdchodu = string.Empty;

            // Types are listed in the order of their Poradi column.
            string strSQL = "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu FROM tblPrichodyOdchodyTypy ORDER BY Poradi";

            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cnn.Open();

            // Index 0 is a blank string placeholder. CheckData treats SelectedIndex 0 as "no type
            // chosen", and SmazEditacniPole resets the combo to it. Items are appended without
            // clearing, and the only call is in Load.
            cmbTypPrichoduOdchodu_EV.Items.Add(string.Empty);

            using (SqlCommand cmdSql = new SqlCommand(strSQL, cnn))
            {
                SqlDataReader dr = cmdSql.ExecuteReader();
                while (dr.Read())
                {
                    intTypPrichoduOdchoduID = Convert.ToInt32(dr["TypPrichoduOdchoduID"]);
                    strTypPrichoduOdchodu = Convert.ToString(dr["TypPrichoduOdchodu"]);
                    // Each item carries the type id and text. UlozZmenyPG and VlozNovePG cast
                    // SelectedItem back to this type to get the id.
                    cmbTypPrichoduOdchodu_EV.Items.Add(new ClassLstOverride.lstTypPrichoduOdchodu(intTypPrichoduOdchoduID, strTypPrichoduOdchodu));
                }

                dr.Close();
            }

            cnn.Close();

        }

        /// <summary>
        /// Metoda DoplnDataPG.
        /// </summary>
        private void DoplnDataPG()
        {
            // With no current record the fields keep whatever they show.
            if (intAktualniParsovanyVyrazID == 0) { return; }

            // Two lookups: first the expression by its id, then its come/go type by the type id
            // stored on that expression.
            ClassPrichodyOdchody.ParsovanyVyraz oPrichodOdchod = new ClassPrichodyOdchody.ParsovanyVyraz(intAktualniParsovanyVyrazID);
            ClassPrichodyOdchody.TypPrichoduOdchodu oTypPrichoduOdchodu = new ClassPrichodyOdchody.TypPrichoduOdchodu(oPrichodOdchod.intTypPrichoduOdchoduID);

            txtJmenoPG_ED.Text = oPrichodOdchod.strParsovanyVyraz;

            //editační pole
            txtTypPrichoduOdchodu_EU.Text = oTypPrichoduOdchodu.strTypPrichoduOdchodu;

            //combobox
            cmbTypPrichoduOdchodu_EV.Text = oTypPrichoduOdchodu.strTypPrichoduOdchodu;
        }

        /// <summary>
        /// Metoda SmazEditacniPole.
        /// </summary>
        private void SmazEditacniPole()
        {
            txtJmenoPG_ED.Text = string.Empty;

            txtTypPrichoduOdchodu_EU.Text = string.Empty;
            // Selects the blank placeholder, so CheckData flags the combo until a real type is
            // picked.
            cmbTypPrichoduOdchodu_EV.SelectedIndex = 0;
        }

        /// <summary>
        /// Metoda dataGridViewSeznamPG_ED_CellMouseDown.
        /// </summary>
        private void dataGridViewSeznamPG_ED_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            mirator.Other.DataGridView_RightMouseDown(this.dataGridViewSeznamPG_ED, e);
        }

        /// <summary>
        /// Metoda dataGridViewSeznamPG_ED_SelectionChanged.
        /// </summary>
        private void dataGridViewSeznamPG_ED_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores selection changes raised while NaplnSeznamPG rebuilds the rows.
            if (bolDgvPlnenProgramem) { return; }

            // A row with a null id converts to 0, so DoplnDataPG then returns without changing the
            // fields.
            intAktualniParsovanyVyrazID = Convert.ToInt32(dataGridViewSeznamPG_ED.CurrentRow.Cells["colParsovanyVyrazID"].Value);
            DoplnDataPG();
        }

        /// <summary>
        /// Metoda btnUpravitPG_EU_Click.
        /// </summary>
        private void btnUpravitPG_EU_Click(object sender, EventArgs e)
        {
            // The result of PravoUzivatele(110, true) decides whether the handler continues; when
            // it returns false, nothing changes.
            if (!ClassSpolecneMetody.PravoUzivatele(110, true)) { return; } //uživatel nemá oprávnění

            // Editing needs a current record; with id 0 the form stays read-only.
            if (intAktualniParsovanyVyrazID == 0) { return; }

            ClassSpolecneMetody.FormToEdit(this.Controls); //zpřístupní editaci formu
        }

        /// <summary>
        /// Metoda btnVlozitPG_EU_Click.
        /// </summary>
        private void btnVlozitPG_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(110, true)) { return; } //uživatel nemá oprávnění

            // Edit mode is switched on before the fields are cleared. intAktualniParsovanyVyrazID
            // keeps the previously shown id, which lets Storno restore that record.
            ClassSpolecneMetody.FormToEdit(this.Controls);
            SmazEditacniPole();

            // This flag makes btnUlozitZmeny_EV_Click call VlozNovePG and makes CheckData run the
            // insert variant of the duplicate check.
            bolInsert = true;
            txtJmenoPG_ED.Focus();
        }

        /// <summary>
        /// Metoda btnSmazatPG_EU_Click.
        /// </summary>
        private void btnSmazatPG_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(110, true)) { return; } //uživatel nemá oprávnění
            // Deletion must pass right 110 here and right 108 inside SmazatPG.
            SmazatPG();
        }

        /// <summary>
        /// Metoda btnUlozitZmeny_EV_Click.
        /// </summary>
        private void btnUlozitZmeny_EV_Click(object sender, EventArgs e)
        {
            // On failed validation the form stays in edit mode so the user can correct the marked
            // fields.
            if (!CheckData()) { return; }

            if (bolInsert)
            {
                if (!VlozNovePG())
                {
                    MessageBox.Show("Jméno PG se nepodařilo vložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!UlozZmenyPG())
                {
                    MessageBox.Show("Jméno PG se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Edit mode is left and the list is reloaded whether or not the save succeeded, so the
            // grid always shows the database state.
            ClassSpolecneMetody.FormFromEdit(this.Controls);
            NaplnSeznamPG(); //přenačte seznam
            // After a successful insert this is the new id set by VlozNovePG, so the new row
            // becomes selected. After an update it is the edited row.
            PrejdiNaZaznamDleParsovanyVyrazID(intAktualniParsovanyVyrazID);
        }

        /// <summary>
        /// Metoda UlozZmenyPG.
        /// </summary>
        private bool UlozZmenyPG()
        {
            bool bolVysledek = false;

            int? intTypPrichoduOdchoduID = null;
            try
            {
                // The placeholder at index 0 is a string, so the cast throws and the type id stays
                // null. CheckData rejects index 0 before this point.
                ClassLstOverride.lstTypPrichoduOdchodu itemTyp = (ClassLstOverride.lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu_EV.SelectedItem;
                intTypPrichoduOdchoduID = itemTyp.intTypPrichoduOdchoduID;
            }
            catch { }

            string strSQL;
            string strWHERE;
            strSQL = "UPDATE tblParsovaneVyrazy SET ";
            strWHERE = " WHERE (ParsovanyVyrazID = @ParsovanyVyrazID)";

            strSQL += "TypPrichoduOdchoduID = @TypPrichoduOdchoduID, ";
            strSQL += "ParsovanyVyraz = @ParsovanyVyraz, ";

            // Strips the trailing ", " from the SET list. For example, "...ParsovanyVyraz =
            // @ParsovanyVyraz, " becomes "...ParsovanyVyraz = @ParsovanyVyraz " before the WHERE
            // is appended.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + " ";
            strSQL += strWHERE;

            //spuštění aktualizace záznamu
            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cnn.Open();

            using (SqlCommand cmdSql = new SqlCommand(strSQL, cnn))
            {
                // A null int? gives a parameter whose Value is null; the loop below replaces it
                // with DBNull.Value so that SQL NULL is sent.
                cmdSql.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));
                cmdSql.Parameters.Add(new SqlParameter("@ParsovanyVyraz", txtJmenoPG_ED.Text.Trim()));
                cmdSql.Parameters.Add(new SqlParameter("@ParsovanyVyrazID", intAktualniParsovanyVyrazID));

                foreach (IDataParameter dataParameter in cmdSql.Parameters)
                {
                    // ADO.NET treats a parameter with a null Value as not supplied, while
                    // DBNull.Value sends SQL NULL.
                    if (dataParameter.Value == null)
                    {
                        dataParameter.Value = DBNull.Value;
                    }
                }

                // Any database error is swallowed and the method returns false; the caller shows
                // the error message.
                try
                {
                    cmdSql.ExecuteNonQuery();
                    bolVysledek = true;
                }
                catch { }
            }

            cnn.Close();

            return bolVysledek;
        }

        /// <summary>
        /// Metoda VlozNovePG.
        /// </summary>
        private bool VlozNovePG()
        {
            bool bolVysledek = false;

            int? intTypPrichoduOdchoduID = null;
            try
            {
                ClassLstOverride.lstTypPrichoduOdchodu itemTyp = (ClassLstOverride.lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu_EV.SelectedItem;
                intTypPrichoduOdchoduID = itemTyp.intTypPrichoduOdchoduID;
            }
            catch { }


            string strSQL;
            string strINSERT;
            string strVALUES;
            // TypID is written as 2, matching the filter in NaplnSeznamPG, so the new row appears
            // in the reloaded list. Foto is always false.
            strINSERT = "INSERT INTO tblParsovaneVyrazy (TypID, TypPrichoduOdchoduID, ParsovanyVyraz, Foto) ";

            strVALUES = string.Empty;
            strVALUES += "@TypID, ";
            strVALUES += "@TypPrichoduOdchoduID, ";
            strVALUES += "@ParsovanyVyraz, ";
            strVALUES += "@Foto, ";

            // Same trailing-comma trim as in UlozZmenyPG, giving "VALUES (@TypID,
            // @TypPrichoduOdchoduID, @ParsovanyVyraz, @Foto )".
            strVALUES = strVALUES.Substring(0, strVALUES.Length - 2) + " ";
            strVALUES = "VALUES (" + strVALUES + ")";

            strSQL = strINSERT + strVALUES;

            //spuštění aktualizace záznamu
            SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cnn.Open();

            using (SqlCommand cmdSql = new SqlCommand(strSQL, cnn))
            {
                cmdSql.Parameters.Add(new SqlParameter("@TypID", 2));
                cmdSql.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));
                cmdSql.Parameters.Add(new SqlParameter("@ParsovanyVyraz", txtJmenoPG_ED.Text.Trim()));
                cmdSql.Parameters.Add(new SqlParameter("@Foto", false));

                foreach (IDataParameter dataParameter in cmdSql.Parameters)
                {
                    if (dataParameter.Value == null)
                    {
                        dataParameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    cmdSql.ExecuteNonQuery();

                    //zjištění ID inserted záznamu
                    int intLastParsovanyVyrazID = 0;
                    // Runs on the same connection right after the insert, so @@Identity refers to
                    // an identity value generated in this session.
                    using (SqlCommand cmdLastIdentity = new SqlCommand("SELECT ParsovanyVyrazID AS LastParsovanyVyrazID FROM tblParsovaneVyrazy WHERE ParsovanyVyrazID = @@Identity; ", cnn))
                    {
                        SqlDataReader drLastIdentity = cmdLastIdentity.ExecuteReader();

                        //bude jen jeden záznam, protože za where je primary key = unique, takže se nemusí používat while
                        if (drLastIdentity.HasRows)
                        {
                            drLastIdentity.Read();
                            intLastParsovanyVyrazID = Convert.ToInt32(drLastIdentity["LastParsovanyVyrazID"]);
                        }

                        drLastIdentity.Close();
                    }
                    // Set only when both statements succeed; on an exception the previous id is
                    // kept.
                    intAktualniParsovanyVyrazID = intLastParsovanyVyrazID;

                    bolVysledek = true;
                }
                catch { }
            }

            cnn.Close();
            // Cleared whether or not the insert worked, so a failed insert does not leave the form
            // in insert mode.
            bolInsert = false;

            return bolVysledek;
        }

        /// <summary>
        /// Metoda PrejdiNaZaznamDleParsovanyVyrazID.
        /// </summary>
        public void PrejdiNaZaznamDleParsovanyVyrazID(int intParsovanyVyrazID)
        {
            int intID;
            int intPocitadlo = 0;

            // Linear search by id. intPocitadlo tracks the row index because foreach gives no
            // index.
            foreach (DataGridViewRow row in dataGridViewSeznamPG_ED.Rows)
            {
                try
                {
                    intID = Convert.ToInt32(row.Cells["colParsovanyVyrazID"].Value);
                }
                catch
                {
                    // Unconvertible cells count as 0, so a search for 0 would match such a row.
                    intID = 0;
                }

                if (intID == intParsovanyVyrazID)
                {
                    // Column 1 is used because column 0 (the id) is hidden, and a hidden cell
                    // cannot become CurrentCell. Moving the current cell raises SelectionChanged,
                    // which loads the edit fields.
                    dataGridViewSeznamPG_ED.CurrentCell = dataGridViewSeznamPG_ED.Rows[intPocitadlo].Cells[1];
                    dataGridViewSeznamPG_ED.Rows[intPocitadlo].Selected = true;

                    // When no row matches, the selection is left as NaplnSeznamPG left it.
                    return;
                }

                intPocitadlo++;
            }
        }

        /// <summary>
        /// Metoda CheckData.
        /// </summary>
        private bool CheckData()
        {
            bool bolError = false;

            // Clears marks from a previous attempt so that only current errors show.
            errorProvider_frmNastaveni_SeznamPG.Clear();

            if (string.IsNullOrEmpty(txtJmenoPG_ED.Text.Trim()))
            {
                errorProvider_frmNastaveni_SeznamPG.SetError(txtJmenoPG_ED, "Jméno PG musí být zadáno");
                bolError = true;
            }
            else if (bolInsert)
            {
                // The second argument is null when inserting and the current id when editing.
                // These are the only two ways the duplicate lookup is called.
                if (ClassSpolecneMetody.JePGJizVDB(txtJmenoPG_ED.Text.Trim(), null))
                {
                    errorProvider_frmNastaveni_SeznamPG.SetError(txtJmenoPG_ED, "Zadaný název PG již existuje");
                    bolError = true;
                }
            }
            else
            {
                if (ClassSpolecneMetody.JePGJizVDB(txtJmenoPG_ED.Text.Trim(), intAktualniParsovanyVyrazID))
                {
                    errorProvider_frmNastaveni_SeznamPG.SetError(txtJmenoPG_ED, "Zadaný název PG již existuje");
                    bolError = true;
                }
            }

            // Checked independently of the name, so both error marks can appear at once.
            if (cmbTypPrichoduOdchodu_EV.SelectedIndex == 0)
            {
                errorProvider_frmNastaveni_SeznamPG.SetError(cmbTypPrichoduOdchodu_EV, "Typ příchodu/odchodu musí být zadán");
                bolError = true;
            }

            if (bolError)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metoda btnStorno_EV_Click.
        /// </summary>
        private void btnStorno_EV_Click(object sender, EventArgs e)
        {
            // Clears the error marks, leaves edit mode and drops insert mode. DoplnDataPG then
            // reloads the current record over anything typed; with id 0 the typed text stays.
            errorProvider_frmNastaveni_SeznamPG.Clear();
            ClassSpolecneMetody.FormFromEdit(this.Controls);

            if (bolInsert)
            {
                bolInsert = false;
            }

            ClassSpolecneMetody.FormFromEdit(this.Controls);
            DoplnDataPG();
        }

        /// <summary>
        /// Metoda SmazatPG.
        /// </summary>
        private void SmazatPG()
        {
            // Right 108 is required here, in addition to the 110 checked by the button handler.
            if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

            if (intAktualniParsovanyVyrazID == 0) { return; }

            // Deletion is refused when any tblPrichodyOdchody row references the expression.
            string strSelect = "SELECT UdalostID FROM tblPrichodyOdchody WHERE (ParsovanyVyrazID = @ParsovanyVyrazID)";

            string strDelete = "DELETE tblParsovaneVyrazy WHERE (ParsovanyVyrazID =  @ParsovanyVyrazID)";

            string strConnection = ClassGlobalniPromenne.gstrConnectionString;

            SqlConnection cnn = new SqlConnection(strConnection);
            cnn.Open();

            using (SqlCommand cmdSelect = new SqlCommand(strSelect, cnn))
            {
                cmdSelect.Parameters.Add(new SqlParameter("@ParsovanyVyrazID", intAktualniParsovanyVyrazID));

                foreach (IDataParameter dataParameter in cmdSelect.Parameters)
                {
                    if (dataParameter.Value == null)
                    {
                        dataParameter.Value = DBNull.Value;
                    }
                }

                // Only the presence of rows matters. The reader is still open on cnn when the
                // delete runs below.
                if (cmdSelect.ExecuteReader().HasRows)
                    {
                        MessageBox.Show("PG výstup nelze smazat, jelikož je použitý v příchodech nebo odchodech.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ClassPrichodyOdchody.ParsovanyVyraz oPG = new ClassPrichodyOdchody.ParsovanyVyraz(intAktualniParsovanyVyrazID);
                        // The default button is No. Answering No closes the connection and returns
                        // without reloading the list.
                        if (MessageBox.Show("Opravdu chcete smazat PG " + oPG.strParsovanyVyraz + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            cnn.Close();
                            return;
                        }
                        else
                        {
                            // The select's reader still occupies cnn, so the delete runs on a
                            // connection of its own.
                            SqlConnection cnnDelete = new SqlConnection(strConnection);
                            cnnDelete.Open();

                            using (SqlCommand cmdDelete = new SqlCommand(strDelete, cnnDelete))
                            {
                                cmdDelete.Parameters.Add(new SqlParameter("@ParsovanyVyrazID", intAktualniParsovanyVyrazID));

                                foreach (IDataParameter dataParameter in cmdDelete.Parameters)
                                {
                                    if (dataParameter.Value == null)
                                    {
                                        dataParameter.Value = DBNull.Value;
                                    }
                                }

                                try
                                {
                                    cmdDelete.ExecuteNonQuery();
                                    // The edit fields are cleared only after a successful delete.
                                    SmazEditacniPole();
                                }
                                catch
                                {
                                    MessageBox.Show("PG výstup se nepodařilo smazat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            cnnDelete.Close();
                        }
                    } 
            }

            cnn.Close();

            // Reloads in every path that reaches here: a refused delete, a successful delete or a
            // failed delete.
            NaplnSeznamPG();

            //když už nebude žádný další záznam, spadlo by to,
            //proto se první záznam nastaví jako aktuální v try catch bloku
            try
            {
                dataGridViewSeznamPG_ED.CurrentCell = dataGridViewSeznamPG_ED.Rows[0].Cells[1];
                dataGridViewSeznamPG_ED.Rows[0].Selected = true;
            }
            catch
            {
                // An empty list leaves no current record, so the stale id is reset to 0.
                intAktualniParsovanyVyrazID = 0;
            }
        }

        /// <summary>
        /// Metoda Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider was created with this container, so it is disposed here together
            // with the other components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Metoda InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SeznamPG));
            this.dataGridViewSeznamPG_ED = new System.Windows.Forms.DataGridView();
            this.colParsovanyVyrazID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParsovanyVyraz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInfoProUsera = new System.Windows.Forms.TextBox();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnSmazatPG_EU = new System.Windows.Forms.Button();
            this.btnUlozitZmeny_EV = new System.Windows.Forms.Button();
            this.btnStorno_EV = new System.Windows.Forms.Button();
            this.btnUpravitPG_EU = new System.Windows.Forms.Button();
            this.btnVlozitPG_EU = new System.Windows.Forms.Button();
            this.lblTypPrichoduOdchodu = new System.Windows.Forms.Label();
            this.txtJmenoPG_ED = new System.Windows.Forms.TextBox();
            this.lblJmenoPG = new System.Windows.Forms.Label();
            this.cmbTypPrichoduOdchodu_EV = new System.Windows.Forms.ComboBox();
            this.txtTypPrichoduOdchodu_EU = new System.Windows.Forms.TextBox();
            this.errorProvider_frmNastaveni_SeznamPG = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeznamPG_ED)).BeginInit();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamPG)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewSeznamPG_ED
            // 
            this.dataGridViewSeznamPG_ED.AllowUserToAddRows = false;
            this.dataGridViewSeznamPG_ED.AllowUserToDeleteRows = false;
            this.dataGridViewSeznamPG_ED.AllowUserToResizeRows = false;
            this.dataGridViewSeznamPG_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSeznamPG_ED.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSeznamPG_ED.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParsovanyVyrazID,
            this.colParsovanyVyraz});
            this.dataGridViewSeznamPG_ED.Location = new System.Drawing.Point(12, 84);
            this.dataGridViewSeznamPG_ED.MultiSelect = false;
            this.dataGridViewSeznamPG_ED.Name = "dataGridViewSeznamPG_ED";
            this.dataGridViewSeznamPG_ED.ReadOnly = true;
            this.dataGridViewSeznamPG_ED.RowHeadersVisible = false;
            this.dataGridViewSeznamPG_ED.Size = new System.Drawing.Size(155, 168);
            this.dataGridViewSeznamPG_ED.TabIndex = 261;
            this.dataGridViewSeznamPG_ED.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSeznamPG_ED_CellMouseDown);
            this.dataGridViewSeznamPG_ED.SelectionChanged += new System.EventHandler(this.dataGridViewSeznamPG_ED_SelectionChanged);
            // 
            // colParsovanyVyrazID
            // 
            this.colParsovanyVyrazID.HeaderText = "ParsovanyVyrazID";
            this.colParsovanyVyrazID.Name = "colParsovanyVyrazID";
            this.colParsovanyVyrazID.ReadOnly = true;
            this.colParsovanyVyrazID.Visible = false;
            // 
            // colParsovanyVyraz
            // 
            this.colParsovanyVyraz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colParsovanyVyraz.HeaderText = "Jméno PG";
            this.colParsovanyVyraz.Name = "colParsovanyVyraz";
            this.colParsovanyVyraz.ReadOnly = true;
            // 
            // txtInfoProUsera
            // 
            this.txtInfoProUsera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfoProUsera.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfoProUsera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInfoProUsera.Location = new System.Drawing.Point(12, 12);
            this.txtInfoProUsera.Multiline = true;
            this.txtInfoProUsera.Name = "txtInfoProUsera";
            this.txtInfoProUsera.ReadOnly = true;
            this.txtInfoProUsera.Size = new System.Drawing.Size(395, 66);
            this.txtInfoProUsera.TabIndex = 263;
            this.txtInfoProUsera.TabStop = false;
            this.txtInfoProUsera.Text = "Nastavení názvů PG pro docházkový systém, které se nacházejí na segmentech JA-100" +
    "\r\n\r\nNení totožné s použitými typy příchodů a odchodů v docházkovém systému!";
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnSmazatPG_EU);
            this.PanelBtn.Controls.Add(this.btnUlozitZmeny_EV);
            this.PanelBtn.Controls.Add(this.btnStorno_EV);
            this.PanelBtn.Controls.Add(this.btnUpravitPG_EU);
            this.PanelBtn.Controls.Add(this.btnVlozitPG_EU);
            this.PanelBtn.Location = new System.Drawing.Point(421, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 262);
            this.PanelBtn.TabIndex = 264;
            // 
            // btnSmazatPG_EU
            // 
            this.btnSmazatPG_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSmazatPG_EU.Location = new System.Drawing.Point(7, 123);
            this.btnSmazatPG_EU.Name = "btnSmazatPG_EU";
            this.btnSmazatPG_EU.Size = new System.Drawing.Size(115, 40);
            this.btnSmazatPG_EU.TabIndex = 252;
            this.btnSmazatPG_EU.Text = "Smazat PG";
            this.btnSmazatPG_EU.UseVisualStyleBackColor = true;
            this.btnSmazatPG_EU.Click += new System.EventHandler(this.btnSmazatPG_EU_Click);
            // 
            // btnUlozitZmeny_EV
            // 
            this.btnUlozitZmeny_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozitZmeny_EV.Location = new System.Drawing.Point(7, 24);
            this.btnUlozitZmeny_EV.Name = "btnUlozitZmeny_EV";
            this.btnUlozitZmeny_EV.Size = new System.Drawing.Size(115, 40);
            this.btnUlozitZmeny_EV.TabIndex = 254;
            this.btnUlozitZmeny_EV.Text = "Uložit změny";
            this.btnUlozitZmeny_EV.UseVisualStyleBackColor = true;
            this.btnUlozitZmeny_EV.Click += new System.EventHandler(this.btnUlozitZmeny_EV_Click);
            // 
            // btnStorno_EV
            // 
            this.btnStorno_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorno_EV.Location = new System.Drawing.Point(7, 74);
            this.btnStorno_EV.Name = "btnStorno_EV";
            this.btnStorno_EV.Size = new System.Drawing.Size(115, 40);
            this.btnStorno_EV.TabIndex = 255;
            this.btnStorno_EV.Text = "Storno";
            this.btnStorno_EV.UseVisualStyleBackColor = true;
            this.btnStorno_EV.Click += new System.EventHandler(this.btnStorno_EV_Click);
            // 
            // btnUpravitPG_EU
            // 
            this.btnUpravitPG_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpravitPG_EU.Location = new System.Drawing.Point(7, 24);
            this.btnUpravitPG_EU.Name = "btnUpravitPG_EU";
            this.btnUpravitPG_EU.Size = new System.Drawing.Size(115, 40);
            this.btnUpravitPG_EU.TabIndex = 250;
            this.btnUpravitPG_EU.Text = "Upravit PG";
            this.btnUpravitPG_EU.UseVisualStyleBackColor = true;
            this.btnUpravitPG_EU.Click += new System.EventHandler(this.btnUpravitPG_EU_Click);
            // 
            // btnVlozitPG_EU
            // 
            this.btnVlozitPG_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVlozitPG_EU.Location = new System.Drawing.Point(7, 74);
            this.btnVlozitPG_EU.Name = "btnVlozitPG_EU";
            this.btnVlozitPG_EU.Size = new System.Drawing.Size(115, 40);
            this.btnVlozitPG_EU.TabIndex = 251;
            this.btnVlozitPG_EU.Text = "Vložit PG";
            this.btnVlozitPG_EU.UseVisualStyleBackColor = true;
            this.btnVlozitPG_EU.Click += new System.EventHandler(this.btnVlozitPG_EU_Click);
            // 
            // lblTypPrichoduOdchodu
            // 
            this.lblTypPrichoduOdchodu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypPrichoduOdchodu.AutoSize = true;
            this.lblTypPrichoduOdchodu.Location = new System.Drawing.Point(182, 140);
            this.lblTypPrichoduOdchodu.Name = "lblTypPrichoduOdchodu";
            this.lblTypPrichoduOdchodu.Size = new System.Drawing.Size(119, 13);
            this.lblTypPrichoduOdchodu.TabIndex = 269;
            this.lblTypPrichoduOdchodu.Text = "Typ příchodu/odchodu";
            // 
            // txtJmenoPG_ED
            // 
            this.txtJmenoPG_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJmenoPG_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtJmenoPG_ED.Location = new System.Drawing.Point(185, 104);
            this.txtJmenoPG_ED.Name = "txtJmenoPG_ED";
            this.txtJmenoPG_ED.ReadOnly = true;
            this.txtJmenoPG_ED.Size = new System.Drawing.Size(222, 20);
            this.txtJmenoPG_ED.TabIndex = 266;
            // 
            // lblJmenoPG
            // 
            this.lblJmenoPG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJmenoPG.AutoSize = true;
            this.lblJmenoPG.Location = new System.Drawing.Point(182, 88);
            this.lblJmenoPG.Name = "lblJmenoPG";
            this.lblJmenoPG.Size = new System.Drawing.Size(56, 13);
            this.lblJmenoPG.TabIndex = 265;
            this.lblJmenoPG.Text = "Jméno PG";
            // 
            // cmbTypPrichoduOdchodu_EV
            // 
            this.cmbTypPrichoduOdchodu_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypPrichoduOdchodu_EV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypPrichoduOdchodu_EV.FormattingEnabled = true;
            this.cmbTypPrichoduOdchodu_EV.Location = new System.Drawing.Point(185, 156);
            this.cmbTypPrichoduOdchodu_EV.Name = "cmbTypPrichoduOdchodu_EV";
            this.cmbTypPrichoduOdchodu_EV.Size = new System.Drawing.Size(222, 21);
            this.cmbTypPrichoduOdchodu_EV.TabIndex = 270;
            this.cmbTypPrichoduOdchodu_EV.Visible = false;
            // 
            // txtTypPrichoduOdchodu_EU
            // 
            this.txtTypPrichoduOdchodu_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTypPrichoduOdchodu_EU.BackColor = System.Drawing.SystemColors.Window;
            this.txtTypPrichoduOdchodu_EU.Location = new System.Drawing.Point(185, 156);
            this.txtTypPrichoduOdchodu_EU.Name = "txtTypPrichoduOdchodu_EU";
            this.txtTypPrichoduOdchodu_EU.ReadOnly = true;
            this.txtTypPrichoduOdchodu_EU.Size = new System.Drawing.Size(222, 20);
            this.txtTypPrichoduOdchodu_EU.TabIndex = 271;
            // 
            // errorProvider_frmNastaveni_SeznamPG
            // 
            this.errorProvider_frmNastaveni_SeznamPG.ContainerControl = this;
            // 
            // frmNastaveni_SeznamPG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 262);
            this.Controls.Add(this.lblTypPrichoduOdchodu);
            this.Controls.Add(this.lblJmenoPG);
            this.Controls.Add(this.cmbTypPrichoduOdchodu_EV);
            this.Controls.Add(this.txtTypPrichoduOdchodu_EU);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.txtInfoProUsera);
            this.Controls.Add(this.dataGridViewSeznamPG_ED);
            this.Controls.Add(this.txtJmenoPG_ED);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastaveni_SeznamPG";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seznam PG výstupů";
            this.Load += new System.EventHandler(this.frmNastaveni_SeznamPG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeznamPG_ED)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamPG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
