/*
 * Maintains the arrival/departure event types stored in tblPrichodyOdchodyTypy: the grid lists
 * them in Poradi order, and the controls on the right show the selected type's name, colours,
 * direction, time-counting mode, automatic breaks and priority. Selecting a row stores its ID in
 * intAktualniTypPrichoduOdchoduID, and DoplnDataPO loads and displays the details for that ID.
 * Editing starts in btnUpravit_EU_Click or btnVlozit_EU_Click, which set bolEdit or bolInsert.
 * btnUlozitZmeny_EV_Click validates, writes the row, saves any reordering made with the up/down
 * buttons, reloads the grid and reselects the stored ID; btnStorno_EV_Click discards the changes.
 * Whenever code rewrites the grid it raises bolDgvPlnenProgramem, so SelectionChanged does not
 * reload the details partway through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    public partial class frmNastaveni_SeznamPrichoduOdchodu : Form
    {
        /// <summary>
        /// ID of the type whose details are shown and that edit, delete and save act on. 0 means
        /// nothing has been selected, and the edit and delete handlers return early in that case.
        /// Set from the grid's current row, by the up button for the moved row, and by
        /// VlozNovyPrichodOdchod for a newly inserted row.
        /// </summary>
        public int intAktualniTypPrichoduOdchoduID { get; set; }
        /// <summary>
        /// True while code fills, swaps or sorts grid rows.
        /// dataGridViewSeznamPrichoduOdchodu_ED_SelectionChanged returns at once while it is set,
        /// so the selection events raised by Rows.Clear, Rows.Add, CurrentCell and Sort do not
        /// overwrite intAktualniTypPrichoduOdchoduID or the detail controls.
        /// </summary>
        private bool bolDgvPlnenProgramem;
        /// <summary>
        /// Set by btnVlozit_EU_Click. It makes btnUlozitZmeny_EV_Click insert instead of update,
        /// and it lets optZapocitatDoPracovniDoby_ED_CheckedChanged clear the automatic-breaks box.
        /// </summary>
        private bool bolInsert;
        /// <summary>
        /// Set by btnUpravit_EU_Click and cleared at the end of UlozZmeny. Like bolInsert, it
        /// allows the automatic-breaks box to be cleared when the work-time option is unchecked.
        /// </summary>
        private bool bolEdit;
        /// <summary>
        /// Set when the up or down button has swapped rows in the grid. Save then renumbers and
        /// writes Poradi for every row. Cancel reloads the grid from the database, which discards
        /// the swaps.
        /// </summary>
        private bool bolZmenaPoradiPolozek;
        /// <summary>
        /// Hex string of the chosen background colour, written to BarvaPozadiHex on insert or
        /// update. It is filled by DoplnDataPO, by the colour picker and by the insert defaults, so
        /// it always matches the swatch in txtBarvaPozadi.
        /// </summary>
        private string strBarvaPozadiHex { get; set; }
        /// <summary>
        /// Hex string of the chosen text colour, written to BarvaPismaHex. The matching swatch is
        /// shown as the BackColor of txtBarvaPisma.
        /// </summary>
        private string strBarvaPismaHex { get; set; }
        /// <summary>
        /// Background colour (white) used when a type has no stored BarvaPozadiHex, and as the
        /// starting value for a new type.
        /// </summary>
        private Color colDefBarvaPozadi = ColorTranslator.FromHtml("#FFFFFF");
        /// <summary>
        /// Text colour (black) used when a type has no stored BarvaPismaHex, and as the starting
        /// value for a new type.
        /// </summary>
        private Color colDefBarvaPisma = ColorTranslator.FromHtml("#000000");

        public frmNastaveni_SeznamPrichoduOdchodu()
        {
            InitializeComponent();
        }

        private void frmNastaveni_SeznamPrichoduOdchodu_Load(object sender, EventArgs e)
        {
            // Fill the grid first, so that CurrentRow below points at the first loaded row.
            NaplnSeznamPO();

            // The control collection is passed to the shared FormFromEdit helper before any
            // details are shown.
            ClassSpolecneMetody.FormFromEdit(Controls);
            // When the grid is empty, CurrentRow is null and the lookup throws. The empty catch
            // leaves intAktualniTypPrichoduOdchoduID at its previous value (0 on a fresh form),
            // and DoplnDataPO still runs.
            try
            {
                intAktualniTypPrichoduOdchoduID = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.CurrentRow.Cells["colTypPrichoduOdchoduID"].Value);
            }
            catch
            {

            }
            // SelectionChanged was suppressed during the fill, so the details of the first row are
            // loaded here explicitly.
            DoplnDataPO();
        }

        /// <summary>
        /// Reloads every type from tblPrichodyOdchodyTypy, sorted by Poradi, into the three grid
        /// columns: hidden ID, order number and name. The flag is raised around the whole fill so
        /// the selection events it fires are ignored. Callers that need the details refreshed
        /// afterwards do it themselves, through DoplnDataPO or by calling SelectionChanged
        /// directly.
        /// </summary>
        private void NaplnSeznamPO()
        {
            int? intTypPrichoduOdchoduID = null;
            int? intPoradi = null;
            string strTypPrichoduOdchodu = string.Empty;
            bolDgvPlnenProgramem = true;
            dataGridViewSeznamPrichoduOdchodu_ED.Rows.Clear();

            string select = @"SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu, Poradi FROM tblPrichodyOdchodyTypy ORDER BY Poradi";
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(select, conn))
                {
                    SqlDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        // Reset for each record, so a NULL in one row does not inherit the
                        // previous row's values.
                        intTypPrichoduOdchoduID = null;
                        intPoradi = null;
                        strTypPrichoduOdchodu = string.Empty;
                        if (sdr["TypPrichoduOdchoduID"] != DBNull.Value)
                        {
                            intTypPrichoduOdchoduID = Convert.ToInt32(sdr["TypPrichoduOdchoduID"]);
                        }
                        if (sdr["Poradi"] != DBNull.Value)
                        {
                            intPoradi = Convert.ToInt32(sdr["Poradi"]);
                        }
                        // Convert.ToString turns a DBNull name into an empty string rather than
                        // throwing.
                        strTypPrichoduOdchodu = Convert.ToString(sdr["TypPrichoduOdchodu"]);

                        // A null ID or Poradi is added as an empty cell. The columns must be
                        // passed in the grid's order: ID, Poradi, name.
                        dataGridViewSeznamPrichoduOdchodu_ED.Rows.Add(intTypPrichoduOdchoduID, intPoradi, strTypPrichoduOdchodu);
                    }
                    sdr.Close();
                }
            }
            bolDgvPlnenProgramem = false;
        }

        /// <summary>
        /// Shows the type identified by intAktualniTypPrichoduOdchoduID, using the
        /// ClassPrichodyOdchody.TypPrichoduOdchodu object built from that ID. Empty stored colours
        /// fall back to the white/black defaults. The chosen colours are converted back to hex, so
        /// a later save writes both colours even if the stored values were empty. For example, an
        /// empty BarvaPozadiHex gives white, and strBarvaPozadiHex then holds white's hex value.
        /// </summary>
        private void DoplnDataPO()
        {
            Color colBarvaPozadi = colDefBarvaPozadi;
            Color colBarvaPisma = colDefBarvaPisma;
            ClassPrichodyOdchody.TypPrichoduOdchodu objPrichodOdchod = new ClassPrichodyOdchody.TypPrichoduOdchodu(intAktualniTypPrichoduOdchoduID);
            txtTypPrichoduOdchodu_ED.Text = objPrichodOdchod.strTypPrichoduOdchodu;
            if (!string.IsNullOrEmpty(objPrichodOdchod.strBarvaPozadiHex))
            {
                colBarvaPozadi = ColorTranslator.FromHtml(objPrichodOdchod.strBarvaPozadiHex);

            }
            if (!string.IsNullOrEmpty(objPrichodOdchod.strBarvaPismaHex))
            {
                colBarvaPisma = ColorTranslator.FromHtml(objPrichodOdchod.strBarvaPismaHex);
            }

            // Keep the hex fields in step with the displayed swatches, because the save methods
            // read the hex fields and not the controls.
            strBarvaPozadiHex = ClassSpolecneMetody.ColorToHexValue(colBarvaPozadi);
            strBarvaPismaHex = ClassSpolecneMetody.ColorToHexValue(colBarvaPisma);
            // The name box previews the type with its own background and text colours.
            txtTypPrichoduOdchodu_ED.BackColor = colBarvaPozadi;
            txtTypPrichoduOdchodu_ED.ForeColor = colBarvaPisma;
            txtBarvaPozadi.BackColor = colBarvaPozadi;
            // The text colour has no box of its own, so it is shown as the background of the small
            // swatch box.
            txtBarvaPisma.BackColor = colBarvaPisma;
            // When neither direction flag is set, no direction button is changed and whichever was
            // checked before stays checked.
            if (objPrichodOdchod.bolPrichod)
            {
                optPrichod_ED.Checked = true;
            }
            else if (objPrichodOdchod.bolOdchod)
            {
                optOdchod_ED.Checked = true;
            }
            // Set before the time-counting options change. The work-time option's CheckedChanged
            // handler clears this box only while bolInsert or bolEdit is true, so a plain display
            // keeps the stored value.
            chkAutomatickePrestavky_ED.Checked = objPrichodOdchod.bolAutomatickePrestavky;
            // Exactly one of the four time-counting options is checked. The stored flags are
            // tested in the order work time, breaks, interruption, and "not counted" is the
            // fallback when none of them is set. The automatic-breaks controls are visible only
            // for the work-time option.
            if (objPrichodOdchod.bolZapocitavatDoPracovniDoby)
            {
                optZapocitatDoPracovniDoby_ED.Checked = true;
                optZapocitatDoPrestavek_ED.Checked = false;
                optZapocitatDoPreruseni_ED.Checked = false;
                optNezapocitavatCas_ED.Checked = false;
                lblAutomatickePrestavky.Visible = true;
                chkAutomatickePrestavky_ED.Visible = true;
            }
            else if (objPrichodOdchod.bolZapocitavatDoPrestavek)
            {
                optZapocitatDoPracovniDoby_ED.Checked = false;
                optZapocitatDoPrestavek_ED.Checked = true;
                optZapocitatDoPreruseni_ED.Checked = false;
                optNezapocitavatCas_ED.Checked = false;
                lblAutomatickePrestavky.Visible = false;
                chkAutomatickePrestavky_ED.Visible = false;
            }
            else if (objPrichodOdchod.bolZapocitavatDoPreruseni)
            {
                optZapocitatDoPracovniDoby_ED.Checked = false;
                optZapocitatDoPrestavek_ED.Checked = false;
                optZapocitatDoPreruseni_ED.Checked = true;
                optNezapocitavatCas_ED.Checked = false;
                lblAutomatickePrestavky.Visible = false;
                chkAutomatickePrestavky_ED.Visible = false;
            }
            else
            {
                optZapocitatDoPracovniDoby_ED.Checked = false;
                optZapocitatDoPrestavek_ED.Checked = false;
                optZapocitatDoPreruseni_ED.Checked = false;
                optNezapocitavatCas_ED.Checked = true;
                lblAutomatickePrestavky.Visible = false;
                chkAutomatickePrestavky_ED.Visible = false;
            }

            // Priority is copied straight from the stored flag. Its visibility is decided
            // separately by ZobrazSkryjOvladaciPrvky, according to the direction.
            if (objPrichodOdchod.bolPriorita)
            {
                chkPriorita_ED.Checked = true;
            }
            else
            {
                chkPriorita_ED.Checked = false;
            }
        }


        private void dataGridViewSeznamPrichoduOdchodu_ED_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mouse-down on a cell is passed to the shared mirator helper, together with the grid
            // and the event arguments.
            mirator.Other.DataGridView_RightMouseDown(dataGridViewSeznamPrichoduOdchodu_ED, e);
        }

        /// <summary>
        /// Loads the details for the row the user selected. Code that rewrites the grid also calls
        /// this method directly after lowering bolDgvPlnenProgramem, to force a refresh.
        /// </summary>
        private void dataGridViewSeznamPrichoduOdchodu_ED_SelectionChanged(object sender, EventArgs e)
        {
            // Ignore the selection changes that are raised while code is filling, swapping or
            // sorting the rows.
            if (bolDgvPlnenProgramem) return;

            // The ID is read from the hidden first column. After an up or down swap, the cell may
            // hold a string instead of an int; Convert.ToInt32 accepts both.
            intAktualniTypPrichoduOdchoduID = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.CurrentRow.Cells["colTypPrichoduOdchoduID"].Value);
            DoplnDataPO();
        }

        /// <summary>
        /// Opens the colour dialog preset to the current background swatch. Cancelling changes
        /// nothing. OK updates the swatch, the preview in the name box and the hex string that will
        /// be saved.
        /// </summary>
        private void btnVyberBarvyPozadi_ED_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = txtBarvaPozadi.BackColor;
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBarvaPozadi.BackColor = colorDialog1.Color;
                txtTypPrichoduOdchodu_ED.BackColor = colorDialog1.Color;
                strBarvaPozadiHex = ClassSpolecneMetody.ColorToHexValue(colorDialog1.Color);
            }
        }

        /// <summary>
        /// Same as the background picker, but for the text colour. Its swatch is the BackColor of
        /// txtBarvaPisma, and its preview is the ForeColor of the name box.
        /// </summary>
        private void btnVyberBarvyPisma_ED_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = txtBarvaPisma.BackColor;
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBarvaPisma.BackColor = colorDialog1.Color;
                txtTypPrichoduOdchodu_ED.ForeColor = colorDialog1.Color;
                strBarvaPismaHex = ClassSpolecneMetody.ColorToHexValue(colorDialog1.Color);
            }
        }

        /// <summary>
        /// Enters edit mode for the displayed type. It needs the permission check to pass and a
        /// selected type (ID not 0).
        /// </summary>
        private void btnUpravit_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(115, true)) return;
            if (intAktualniTypPrichoduOdchoduID == 0) return;

            // After the mode switch, the name box's colours are set again from the swatches so the
            // preview still shows the type's colours.
            ClassSpolecneMetody.FormToEdit(Controls);
            txtTypPrichoduOdchodu_ED.BackColor = txtBarvaPozadi.BackColor;
            // The text colour is kept as the BackColor of the text swatch box, so that value
            // becomes the name box's ForeColor here.
            txtTypPrichoduOdchodu_ED.ForeColor = txtBarvaPisma.BackColor;
            bolEdit = true;
        }

        /// <summary>
        /// Enters insert mode and resets every detail control to the defaults for a new type. The
        /// up/down buttons are hidden because a new type takes its Poradi from
        /// PoradiNovehoTypuPrichoduOdchodu instead of from the grid.
        /// </summary>
        private void btnVlozit_EU_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(115, true)) return;

            ClassSpolecneMetody.FormToEdit(Controls);
            // Set before the options below are changed, so that unchecking the work-time option
            // (when "not counted" is checked) clears the automatic-breaks box through its
            // CheckedChanged handler.
            bolInsert = true;
            btnUp_EV.Visible = false;
            btnDown_EV.Visible = false;
            txtTypPrichoduOdchodu_ED.Text = string.Empty;
            txtTypPrichoduOdchodu_ED.BackColor = colDefBarvaPozadi;
            txtTypPrichoduOdchodu_ED.ForeColor = colDefBarvaPisma;
            txtBarvaPozadi.BackColor = colDefBarvaPozadi;
            txtBarvaPisma.BackColor = colDefBarvaPisma;
            strBarvaPozadiHex = ClassSpolecneMetody.ColorToHexValue(colDefBarvaPozadi);
            strBarvaPismaHex = ClassSpolecneMetody.ColorToHexValue(colDefBarvaPisma);
            chkPriorita_ED.Checked = false;
            // Checking Odchod runs ZobrazSkryjOvladaciPrvky, which shows the priority controls.
            optOdchod_ED.Checked = true;
            optNezapocitavatCas_ED.Checked = true;
            txtTypPrichoduOdchodu_ED.Focus();
        }

        private void btnSmazatPO_EU_Click(object sender, EventArgs e)
        {
            SmazatPrichodOdchod();
        }

        /// <summary>
        /// Deletes the displayed type only if no row in tblPrichodyOdchody refers to it, and only
        /// after the user confirms; No is the default button. Afterwards the remaining types are
        /// renumbered 1..n, so no gap is left: for example, orders 1,2,3,4 with type 3 deleted
        /// become 1,2,3. The first row is then selected.
        /// </summary>
        private void SmazatPrichodOdchod()
        {
            if (!ClassSpolecneMetody.PravoUzivatele(115, true)) return;
            if (intAktualniTypPrichoduOdchoduID == 0) return;

            string strSQLTest =
                "SELECT UdalostID " +
                "FROM tblPrichodyOdchody " +
                "WHERE (TypPrichoduOdchoduID = @TypPrichoduOdchoduID)";

            string strSQL =
                "DELETE tblPrichodyOdchodyTypy " +
                "WHERE (TypPrichoduOdchoduID =  @TypPrichoduOdchoduID)";

            string strConnection = ClassGlobalniPromenne.gstrConnectionString;
            using (SqlConnection conn = new SqlConnection(strConnection))
            {
                conn.Open();
                // The usage test uses the first connection. Its reader stays open while the delete
                // runs.
                using (SqlCommand cmd = new SqlCommand(strSQLTest, conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intAktualniTypPrichoduOdchoduID));
                    foreach (SqlParameter parametr in cmd.Parameters)
                        if (parametr.Value == null) parametr.Value = DBNull.Value;

                    SqlDataReader sdr = cmd.ExecuteReader();
                    if (sdr.HasRows)
                    {
                        MessageBox.Show("Typ příchodu/odchodu nelze smazat, jelikož je použit v nějakých příchodech nebo odchodech.",
                            ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (MessageBox.Show("Opravdu chcete smazat typ příchodu/odchodu " + txtTypPrichoduOdchodu_ED.Text + "?",
                            ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) return;

                        // The delete runs on a second connection. Without Multiple Active Result
                        // Sets, a SqlConnection cannot run another command while a data reader is
                        // still open on it.
                        using (SqlConnection conn2 = new SqlConnection(strConnection))
                        {
                            conn2.Open();
                            using (SqlCommand cmd2 = new SqlCommand(strSQL, conn2))
                            {
                                cmd2.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intAktualniTypPrichoduOdchoduID));
                                foreach (SqlParameter parametr in cmd2.Parameters)
                                    if (parametr.Value == null) parametr.Value = DBNull.Value;

                                // A failed delete, such as one refused by the database, only shows
                                // a message. The grid is still reloaded and renumbered below.
                                try
                                {
                                    cmd2.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Typ příchodu/odchodu se nepodařilo smazat.",
                                        ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        NaplnSeznamPO();
                        // Renumbers the reloaded rows by their grid position, then writes those
                        // numbers back to the database.
                        PrecislujPoradi();
                        if (!UlozPoradiPrichoduOdchodu())
                        {
                            MessageBox.Show("Pořadí příchodů a odchodů se nepodařilo uložit.",
                                ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (dataGridViewSeznamPrichoduOdchodu_ED.Rows.Count > 0)
                        {
                            // Cells[1] (Poradi) is used because the ID column in cell 0 is hidden,
                            // and a hidden cell cannot become the current cell. The
                            // SelectionChanged handler is called directly so the details show the
                            // first row and not the deleted type.
                            dataGridViewSeznamPrichoduOdchodu_ED.CurrentCell = dataGridViewSeznamPrichoduOdchodu_ED.Rows[0].Cells[1];
                            dataGridViewSeznamPrichoduOdchodu_ED_SelectionChanged(this, EventArgs.Empty);
                        }
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Leaves edit or insert mode without saving. If rows were reordered, the grid is reloaded
        /// from the database, which undoes the swaps, and the stored ID is reselected. The details
        /// are then reloaded for intAktualniTypPrichoduOdchoduID.
        /// </summary>
        private void btnStorno_EV_Click(object sender, EventArgs e)
        {
            errorProvider_frmNastaveni_SeznamPrichoduOdchodu.Clear();
            ClassSpolecneMetody.FormFromEdit(Controls);
            if (bolInsert) bolInsert = false;
            if (bolZmenaPoradiPolozek)
            {
                bolZmenaPoradiPolozek = false;
                NaplnSeznamPO();
                NastavAktualniZaznamDgv();
            }

            ClassSpolecneMetody.FormFromEdit(Controls);
            DoplnDataPO();
        }

        /// <summary>
        /// Validates the name, then inserts or updates. The reordering is saved only on the update
        /// path, since the up/down buttons are hidden during insert. Finally the grid is reloaded,
        /// the saved type is reselected by its ID, and the shared dictionary of types in
        /// ClassGlobalniPromenne is rebuilt so other code sees the changes.
        /// </summary>
        private void btnUlozitZmeny_EV_Click(object sender, EventArgs e)
        {
            if (!CheckData()) return;

            if (bolInsert)
            {
                if (!VlozNovyPrichodOdchod())
                {
                    MessageBox.Show("Typ příchodu/odchodu se nepodařilo vložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!UlozZmeny())
                {
                    MessageBox.Show("Typ příchodu/odchodu se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (bolZmenaPoradiPolozek)
                {
                    // Poradi is renumbered from the grid's visible order, which already includes
                    // the swaps, before each row's number is written back.
                    PrecislujPoradi();
                    if (!UlozPoradiPrichoduOdchodu())
                    {
                        MessageBox.Show("Pořadí příchodu/odchodu se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    bolZmenaPoradiPolozek = false;
                }
            }

            ClassSpolecneMetody.FormFromEdit(Controls);
            // Reloading puts the grid back in database order. NastavAktualniZaznamDgv then
            // reselects the type by intAktualniTypPrichoduOdchoduID, which VlozNovyPrichodOdchod
            // sets to the new ID after an insert.
            NaplnSeznamPO();
            NastavAktualniZaznamDgv();
            ClassGlobalniPromenne.pubDictTypPrichoduOdchodu1 = ClassVypocetDochazky.DictTypyPrichoduOdchodu1();
        }

        /// <summary>
        /// Writes 1, 2, 3... into the Poradi cells by row position, so the numbers follow the order
        /// shown and leave no gaps. For example, displayed orders 1,2,4,5 become 1,2,3,4. The
        /// change is only in the grid until UlozPoradiPrichoduOdchodu runs.
        /// </summary>
        private void PrecislujPoradi()
        {
            int iRowCount = dataGridViewSeznamPrichoduOdchodu_ED.Rows.Count;
            int iZacIndexDGV = 0;
            for (int i = 1; i <= iRowCount; i++)
            {
                dataGridViewSeznamPrichoduOdchodu_ED.Rows[iZacIndexDGV].Cells["colPoradi"].Value = i;
                iZacIndexDGV++;
            }
        }

        /// <summary>
        /// Renumbers every row by position, as PrecislujPoradi does, and runs one UPDATE per row,
        /// matched on that row's hidden ID. A failed row does not stop the loop. The result is
        /// false if any of the updates reported failure, and true for an empty grid.
        /// </summary>
        private bool UlozPoradiPrichoduOdchodu()
        {
            bool bolVratit = true;
            int iTypPrichoduOdchoduID = 0;
            int iRowCount = dataGridViewSeznamPrichoduOdchodu_ED.Rows.Count;
            int iZacIndexDGV = 0;
            string strSQL = "UPDATE tblPrichodyOdchodyTypy " +
                "SET Poradi = @Poradi " +
                "WHERE (TypPrichoduOdchoduID = @TypPrichoduOdchoduID)";

            for (int i = 1; i <= iRowCount; i++)
            {
                iTypPrichoduOdchoduID = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iZacIndexDGV].Cells["colTypPrichoduOdchoduID"].Value);
                dataGridViewSeznamPrichoduOdchodu_ED.Rows[iZacIndexDGV].Cells["colPoradi"].Value = i;

                Dictionary<string, object> paramaters = new Dictionary<string, object>();
                paramaters.Add("@Poradi", i);
                paramaters.Add("@TypPrichoduOdchoduID", iTypPrichoduOdchoduID);
                if (!ClassSpolecneMetody.ExecuteNonQuery2(strSQL, paramaters, false))
                {
                    bolVratit = false;
                }
                iZacIndexDGV++;
            }
            return bolVratit;
        }

        /// <summary>
        /// The only rule checked is a non-blank name. Text of only spaces is rejected, and the
        /// error icon is shown next to the name box. Earlier errors are cleared first, so a
        /// corrected name removes the icon.
        /// </summary>
        private bool CheckData()
        {
            bool bolChybyDat = false;
            errorProvider_frmNastaveni_SeznamPrichoduOdchodu.Clear();
            if (string.IsNullOrEmpty(txtTypPrichoduOdchodu_ED.Text.Trim()))
            {
                errorProvider_frmNastaveni_SeznamPrichoduOdchodu.SetError(txtTypPrichoduOdchodu_ED, "Typ příchodu/odchodu musí být zadán");
                bolChybyDat = true;
            }
            if (bolChybyDat) return false;

            return true;
        }


        /// <summary>
        /// Writes all detail fields to the row with ID intAktualniTypPrichoduOdchoduID. Only the
        /// first checked time-counting option is stored as true; "not counted" leaves all three
        /// flags false. Any database exception is swallowed and reported only as a false result.
        /// bolEdit is cleared whether or not the update succeeded.
        /// </summary>
        private bool UlozZmeny()
        {
            bool bolVratit = false;
            bool bolPrichod = optPrichod_ED.Checked;
            bool bolOdchod = optOdchod_ED.Checked;
            bool bolZapocitavatDoPracovniDoby = false;
            bool bolZapocitavatDoPrestavek = false;
            bool bolZapocitavatDoPreruseni = false;
            bool bolPriorita = chkPriorita_ED.Checked;

            if (optPrichod_ED.Checked)
            {
                bolPrichod = true;
            }
            else if (optOdchod_ED.Checked)
            {
                bolOdchod = true;
            }

            if (optZapocitatDoPracovniDoby_ED.Checked)
            {
                bolZapocitavatDoPracovniDoby = true;
            }
            else if (optZapocitatDoPrestavek_ED.Checked)
            {
                bolZapocitavatDoPrestavek = true;
            }
            else if (optZapocitatDoPreruseni_ED.Checked)
            {
                bolZapocitavatDoPreruseni = true;
            }

            string strSQL = "UPDATE tblPrichodyOdchodyTypy SET ";
            string strWhere = " WHERE (TypPrichoduOdchoduID = @TypPrichoduOdchoduID)";
            strSQL += "TypPrichoduOdchodu = @TypPrichoduOdchodu, ";
            strSQL += "BarvaPozadiHex = @BarvaPozadiHex, ";
            strSQL += "BarvaPismaHex = @BarvaPismaHex, ";
            strSQL += "Prichod = @Prichod, ";
            strSQL += "Odchod = @Odchod, ";
            strSQL += "Priorita = @Priorita, ";
            strSQL += "ZapocitavatDoPracovniDoby = @ZapocitavatDoPracovniDoby, ";
            strSQL += "ZapocitavatDoPrestavek = @ZapocitavatDoPrestavek, ";
            strSQL += "ZapocitavatDoPreruseni = @ZapocitavatDoPreruseni, ";
            strSQL += "AutomatickePrestavky = @AutomatickePrestavky, ";
            // Removes the trailing ", " left by the last SET item before the WHERE clause is
            // added, so new columns can be appended in the same style above this line.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + " ";

            strSQL += strWhere;

            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(strSQL, conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TypPrichoduOdchodu", txtTypPrichoduOdchodu_ED.Text.Trim()));
                    cmd.Parameters.Add(new SqlParameter("@BarvaPozadiHex", strBarvaPozadiHex));
                    cmd.Parameters.Add(new SqlParameter("@BarvaPismaHex", strBarvaPismaHex));
                    cmd.Parameters.Add(new SqlParameter("@Prichod", bolPrichod));
                    cmd.Parameters.Add(new SqlParameter("@Odchod", bolOdchod));
                    cmd.Parameters.Add(new SqlParameter("@Priorita", bolPriorita));
                    cmd.Parameters.Add(new SqlParameter("@ZapocitavatDoPracovniDoby", bolZapocitavatDoPracovniDoby));
                    cmd.Parameters.Add(new SqlParameter("@ZapocitavatDoPrestavek", bolZapocitavatDoPrestavek));
                    cmd.Parameters.Add(new SqlParameter("@ZapocitavatDoPreruseni", bolZapocitavatDoPreruseni));
                    cmd.Parameters.Add(new SqlParameter("@AutomatickePrestavky", chkAutomatickePrestavky_ED.Checked));
                    cmd.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intAktualniTypPrichoduOdchoduID));
                    // SqlParameter with a null value would send no value at all, so nulls are
                    // replaced with DBNull to store SQL NULL.
                    foreach (SqlParameter parametr in cmd.Parameters)
                        if (parametr.Value == null) parametr.Value = DBNull.Value;
                    try
                    {
                        cmd.ExecuteNonQuery();
                        bolVratit = true;
                    }
                    catch
                    {

                    }
                }
            }
            bolEdit = false;
            return bolVratit;
        }

        /// <summary>
        /// Inserts a new type at the end of the order, reads back its identity value and makes it
        /// the current ID. The grid at this point still holds the rows loaded before the insert.
        /// btnUlozitZmeny_EV_Click reloads the grid afterwards and reselects the row by this ID.
        /// bolInsert is cleared even when the insert fails.
        /// </summary>
        private bool VlozNovyPrichodOdchod()
        {
            bool bolVratit = false;

            // This value is the next Poradi (highest existing plus one), not the row's ID. The ID
            // comes from the identity lookup below.
            int iNoveID = PoradiNovehoTypuPrichoduOdchodu();
            bool bolPrichod = optPrichod_ED.Checked;
            bool bolOdchod = optOdchod_ED.Checked;
            bool bolZapocitavatDoPracovniDoby = false;
            bool bolZapocitavatDoPrestavek = false;
            bool bolZapocitavatDoPreruseni = false;
            bool bolPriorita = chkPriorita_ED.Checked;

            if (optPrichod_ED.Checked)
            {
                bolPrichod = true;
            }
            else if (optOdchod_ED.Checked)
            {
                bolOdchod = true;
            }

            if (optZapocitatDoPracovniDoby_ED.Checked)
            {
                bolZapocitavatDoPracovniDoby = true;
            }
            else if (optZapocitatDoPrestavek_ED.Checked)
            {
                bolZapocitavatDoPrestavek = true;
            }
            else if (optZapocitatDoPreruseni_ED.Checked)
            {
                bolZapocitavatDoPreruseni = true;
            }


            string strSQLInsert = "INSERT INTO tblPrichodyOdchodyTypy (TypPrichoduOdchodu, BarvaPozadiHex, BarvaPismaHex, Poradi, Prichod, Odchod, Priorita, ZapocitavatDoPracovniDoby, ZapocitavatDoPrestavek, ZapocitavatDoPreruseni, AutomatickePrestavky) ";
            string strSQLValues = string.Empty;
            strSQLValues += "@TypPrichoduOdchodu, ";
            strSQLValues += "@BarvaPozadiHex, ";
            strSQLValues += "@BarvaPismaHex, ";
            strSQLValues += "@Poradi, ";
            strSQLValues += "@Prichod, ";
            strSQLValues += "@Odchod, ";
            strSQLValues += "@Priorita, ";
            strSQLValues += "@ZapocitavatDoPracovniDoby, ";
            strSQLValues += "@ZapocitavatDoPrestavek, ";
            strSQLValues += "@ZapocitavatDoPreruseni, ";
            strSQLValues += "@AutomatickePrestavky, ";
            // Removes the trailing ", " after the last value, in the same way as the SET list in
            // UlozZmeny.
            strSQLValues = strSQLValues.Substring(0, strSQLValues.Length - 2) + " ";
            strSQLValues = "VALUES (" + strSQLValues + ")";
            string strSQL = strSQLInsert + strSQLValues;
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(strSQL, conn))
                {

                    cmd.Parameters.Add(new SqlParameter("@TypPrichoduOdchodu", txtTypPrichoduOdchodu_ED.Text.Trim()));
                    cmd.Parameters.Add(new SqlParameter("@BarvaPozadiHex", strBarvaPozadiHex));
                    cmd.Parameters.Add(new SqlParameter("@BarvaPismaHex", strBarvaPismaHex));
                    cmd.Parameters.Add(new SqlParameter("@Poradi", iNoveID));
                    cmd.Parameters.Add(new SqlParameter("@Prichod", bolPrichod));
                    cmd.Parameters.Add(new SqlParameter("@Odchod", bolOdchod));
                    cmd.Parameters.Add(new SqlParameter("@Priorita", bolPriorita));
                    cmd.Parameters.Add(new SqlParameter("@ZapocitavatDoPracovniDoby", bolZapocitavatDoPracovniDoby));
                    cmd.Parameters.Add(new SqlParameter("@ZapocitavatDoPrestavek", bolZapocitavatDoPrestavek));
                    cmd.Parameters.Add(new SqlParameter("@ZapocitavatDoPreruseni", bolZapocitavatDoPreruseni));
                    cmd.Parameters.Add(new SqlParameter("@AutomatickePrestavky", chkAutomatickePrestavky_ED.Checked));
                    foreach (SqlParameter parametr in cmd.Parameters)
                        if (parametr.Value == null) parametr.Value = DBNull.Value;
                    try
                    {
                        cmd.ExecuteNonQuery();
                        int iLastTypPrichoduOdchoduID = 0;
                        // @@IDENTITY is tied to the session, so the lookup must run on the same
                        // open connection as the INSERT. If it finds no row, the ID stays 0.
                        using (SqlCommand cmd2 = new SqlCommand("SELECT TypPrichoduOdchoduID AS LastTypPrichoduOdchoduID FROM tblPrichodyOdchodyTypy WHERE TypPrichoduOdchoduID = @@Identity; ", conn))
                        {
                            SqlDataReader sdr = cmd2.ExecuteReader();
                            if (sdr.HasRows)
                            {
                                sdr.Read();
                                iLastTypPrichoduOdchoduID = Convert.ToInt32(sdr[@"LastTypPrichoduOdchoduID"]);
                            }
                            sdr.Close();
                        }
                        intAktualniTypPrichoduOdchoduID = iLastTypPrichoduOdchoduID;

                        PrejdiNaZaznamDleTypPrichoduOdchoduID(intAktualniTypPrichoduOdchoduID);
                        bolVratit = true;
                    }
                    catch
                    {

                    }
                }
            }
            bolInsert = false;
            return bolVratit;
        }

        /// <summary>
        /// Selects the first grid row whose hidden ID equals the argument. A row whose ID cannot be
        /// converted counts as 0. If nothing matches, the selection is left unchanged. Setting
        /// Selected does not move CurrentRow.
        /// </summary>
        public void PrejdiNaZaznamDleTypPrichoduOdchoduID(int intTypPrichoduOdchoduID)
        {
            int iFirmaOddeleniID = 0;
            int iRowCount = 0;
            foreach (DataGridViewRow dgvr in dataGridViewSeznamPrichoduOdchodu_ED.Rows)
            {
                try
                {
                    iFirmaOddeleniID = Convert.ToInt32(dgvr.Cells["colTypPrichoduOdchoduID"].Value);
                }
                catch
                {
                    iFirmaOddeleniID = 0;
                }

                if (iFirmaOddeleniID == intTypPrichoduOdchoduID)
                {
                    dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRowCount].Selected = true;
                    break;
                }
                iRowCount++;
            }
        }

        /// <summary>
        /// Returns the Poradi for a new type: the highest existing Poradi plus one, or 1 when the
        /// table is empty. For example, highest 7 gives 8. A NULL top value would make
        /// Convert.ToInt32 return 0, so the result would be 1.
        /// </summary>
        private int PoradiNovehoTypuPrichoduOdchodu()
        {
            int iVratit = 1;
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 Poradi FROM tblPrichodyOdchodyTypy ORDER BY Poradi DESC", conn))
                {
                    SqlDataReader sdr = cmd.ExecuteReader();
                    if (sdr.HasRows)
                    {
                        sdr.Read();
                        iVratit = Convert.ToInt32(sdr["Poradi"]);
                        iVratit += 1;
                    }
                    sdr.Close();
                }
            }
            return iVratit;
        }


        /// <summary>
        /// Makes the row holding intAktualniTypPrichoduOdchoduID current and refreshes the details.
        /// Both sides are compared as strings because swapped rows hold the ID as a string, while
        /// freshly loaded rows hold it as an int.
        /// </summary>
        private void NastavAktualniZaznamDgv()
        {
            foreach (DataGridViewRow dgvr in dataGridViewSeznamPrichoduOdchodu_ED.Rows)
            {
                if (dgvr.Cells["colTypPrichoduOdchoduID"].Value.ToString() == intAktualniTypPrichoduOdchoduID.ToString())
                {
                    // Cells[1] because the ID cell is hidden. The handler is also called directly
                    // so the details refresh even when the current cell did not actually change.
                    dataGridViewSeznamPrichoduOdchodu_ED.CurrentCell = dgvr.Cells[1];
                    dataGridViewSeznamPrichoduOdchodu_ED_SelectionChanged(this, new DataGridViewCellEventArgs(0, 0));
                }
            }
        }

        /// <summary>
        /// Moves the current type one place up, in the grid only. The ID and name are swapped with
        /// the row above, while each row keeps its Poradi value. For example, rows (1,A),(2,B) with
        /// B current become (1,B),(2,A), and B stays current in row 0. The new order is stored only
        /// on save.
        /// </summary>
        private void btnUp_EV_Click(object sender, EventArgs e)
        {
            bolDgvPlnenProgramem = true;
            int iAktivniZaznam = 0;
            string strPlatyAktivniRadek = string.Empty;
            string strPlatyPoslednyRadek = string.Empty;
            int iPlatyPoslednyRadek = 0;
            // The first row cannot move up. The flag must be lowered on this early exit too, or
            // later selection changes would be ignored.
            if (dataGridViewSeznamPrichoduOdchodu_ED.CurrentRow.Index == 0)
            {
                bolDgvPlnenProgramem = false;
                return;
            }

            bolZmenaPoradiPolozek = true;
            iAktivniZaznam = dataGridViewSeznamPrichoduOdchodu_ED.CurrentRow.Index;
            int iAktivniZaznamMinus = iAktivniZaznam - 1;

            // Remember the moved type's ID, so the current ID follows it to its new row.
            intAktualniTypPrichoduOdchoduID = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchoduID"].Value);
            int iPlatyAktivniRadek = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colPoradi"].Value);
            strPlatyAktivniRadek = dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchodu"].Value.ToString();
            iPlatyPoslednyRadek = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznamMinus].Cells["colTypPrichoduOdchoduID"].Value);
            int iRadek = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznamMinus].Cells["colPoradi"].Value);
            strPlatyPoslednyRadek = dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznamMinus].Cells["colTypPrichoduOdchodu"].Value.ToString();

            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznamMinus].Cells["colTypPrichoduOdchoduID"].Value = intAktualniTypPrichoduOdchoduID.ToString();
            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznamMinus].Cells["colTypPrichoduOdchodu"].Value = strPlatyAktivniRadek;
            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchoduID"].Value = iPlatyPoslednyRadek.ToString();
            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchodu"].Value = strPlatyPoslednyRadek;
            // The current cell follows the moved type. Because the flag is raised, this does not
            // reload the details.
            dataGridViewSeznamPrichoduOdchodu_ED.CurrentCell = dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznamMinus].Cells[1];

            DataGridViewColumn newColumn = dataGridViewSeznamPrichoduOdchodu_ED.Columns["colPoradi"];
            // Sorting by Poradi keeps the grid ordered by number. Since only IDs and names were
            // swapped, each row's Poradi still matches its position and the layout does not
            // change.
            dataGridViewSeznamPrichoduOdchodu_ED.Sort(newColumn, ListSortDirection.Ascending);
            bolDgvPlnenProgramem = false;
        }

        /// <summary>
        /// Mirror of btnUp_EV_Click: swaps the current row's ID and name with the row below and
        /// moves the current cell down. It does not set intAktualniTypPrichoduOdchoduID; it relies
        /// on that field already holding the current row's ID, as SelectionChanged or a previous
        /// move leaves it.
        /// </summary>
        private void btnDown_EV_Click(object sender, EventArgs e)
        {
            bolDgvPlnenProgramem = true;
            int iRowCount = dataGridViewSeznamPrichoduOdchodu_ED.Rows.Count - 1;
            int iAktivniZaznam = 0;
            int iRadekOdshora = 0;
            int iPlatyOdshora = 0;
            string strPlatyOdshora = string.Empty;
            string strPlatyAktivniRadek = string.Empty;
            int iPlatyAktivniRadek = 0;
            // The last row cannot move down. The flag is lowered before returning.
            if (dataGridViewSeznamPrichoduOdchodu_ED.CurrentRow.Index == iRowCount)
            {
                bolDgvPlnenProgramem = false;
                return;
            }

            bolZmenaPoradiPolozek = true;
            iAktivniZaznam = dataGridViewSeznamPrichoduOdchodu_ED.CurrentRow.Index;
            iRadekOdshora = iAktivniZaznam + 1;

            iPlatyAktivniRadek = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchoduID"].Value);
            int iRadek = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colPoradi"].Value);
            strPlatyAktivniRadek = dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchodu"].Value.ToString();
            iPlatyOdshora = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRadekOdshora].Cells["colTypPrichoduOdchoduID"].Value);
            int iRadek2 = Convert.ToInt32(dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRadekOdshora].Cells["colPoradi"].Value);
            strPlatyOdshora = dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRadekOdshora].Cells["colTypPrichoduOdchodu"].Value.ToString();

            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRadekOdshora].Cells["colTypPrichoduOdchoduID"].Value = iPlatyAktivniRadek.ToString();
            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRadekOdshora].Cells["colTypPrichoduOdchodu"].Value = strPlatyAktivniRadek;
            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchoduID"].Value = iPlatyOdshora.ToString();
            dataGridViewSeznamPrichoduOdchodu_ED.Rows[iAktivniZaznam].Cells["colTypPrichoduOdchodu"].Value = strPlatyOdshora;
            dataGridViewSeznamPrichoduOdchodu_ED.CurrentCell = dataGridViewSeznamPrichoduOdchodu_ED.Rows[iRadekOdshora].Cells[1];

            DataGridViewColumn newColumn = dataGridViewSeznamPrichoduOdchodu_ED.Columns["colPoradi"];
            dataGridViewSeznamPrichoduOdchodu_ED.Sort(newColumn, ListSortDirection.Ascending);
            bolDgvPlnenProgramem = false;
        }

        /// <summary>
        /// Each of the four direction buttons routes to ZobrazSkryjOvladaciPrvky, so the priority
        /// controls follow whichever button is checked.
        /// </summary>
        private void optPrichod_ED_CheckedChanged(object sender, EventArgs e)
        {
            ZobrazSkryjOvladaciPrvky();
        }

        private void optOdchod_ED_CheckedChanged(object sender, EventArgs e)
        {
            ZobrazSkryjOvladaciPrvky();
        }

        private void optPruchod_ED_CheckedChanged(object sender, EventArgs e)
        {
            ZobrazSkryjOvladaciPrvky();
        }

        private void opt1Pruchod_ED_CheckedChanged(object sender, EventArgs e)
        {
            ZobrazSkryjOvladaciPrvky();
        }

        /// <summary>
        /// Priority is shown only for departures (Odchod) and hidden for arrivals (Prichod). When
        /// neither is checked, the priority controls keep their current visibility.
        /// </summary>
        private void ZobrazSkryjOvladaciPrvky()
        {
            if (optPrichod_ED.Checked)
            {
                lblPriorita.Visible = false;
                chkPriorita_ED.Visible = false;
            }
            else if (optOdchod_ED.Checked)
            {
                lblPriorita.Visible = true;
                chkPriorita_ED.Visible = true;
            }
        }

        /// <summary>
        /// The automatic-breaks checkbox applies only to time counted as working time, so it is
        /// shown only while that option is checked. When the option is turned off during insert or
        /// edit, the box is also cleared, so a hidden true value is not saved. During display, as
        /// from DoplnDataPO, the stored value is kept.
        /// </summary>
        private void optZapocitatDoPracovniDoby_ED_CheckedChanged(object sender, EventArgs e)
        {
            if (optZapocitatDoPracovniDoby_ED.Checked)
            {
                lblAutomatickePrestavky.Visible = true;
                chkAutomatickePrestavky_ED.Visible = true;
            }
            else
            {
                lblAutomatickePrestavky.Visible = false;
                chkAutomatickePrestavky_ED.Visible = false;
                if (bolInsert || bolEdit)
                {
                    chkAutomatickePrestavky_ED.Checked = false;
                }
            }
        }
    }
}
