/*
 * Lists the absence kinds from tblAbsenceDruhy in a read-only grid ordered by Poradi, and shows
 * the selected kind's name, code and partial-absence type (0, 1 or 2) in detail fields. The grid's
 * hidden ID column is the key: SelectionChanged reads it into intAktualniDruhAbsenceID, and
 * DoplnDataAbsence loads that kind into the fields. Insert and Edit check the user's right and
 * then set bolInsert or bolEdit. Save validates, inserts or updates, writes any reordering done
 * with the up/down buttons, then reloads the grid and reselects the kind by ID. The
 * bolDgvPlnenProgramem flag must be set around every grid change made by code, so those changes do
 * not reload the fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using mirator;
using String = System.String;

namespace RalnoRia
{
    public class frmNastaveni_SeznamAbsenci : Form
    {
        /// <summary>
        /// True while code refills or rearranges the grid. Rows.Clear, Rows.Add, CurrentCell and
        /// Sort all raise SelectionChanged, and the handler skips its work while this is set.
        /// Without it, a half-filled or mid-swap grid would push the wrong ID into the detail
        /// fields, or a null CurrentRow after Clear would throw.
        /// </summary>
        private bool bolDgvPlnenProgramem;
        /// <summary>
        /// ID of the kind shown in the detail fields. It stays 0 when Load finds no row, and Edit
        /// and Delete then refuse to act. VlozNovouAbsenci sets it to the new row's ID, and the
        /// up/down buttons set it to the moved kind, so the reload after Save reselects that kind.
        /// </summary>
        public int intAktualniDruhAbsenceID { get; set; }
        // key of item selected in dgv is DruhAbsenceID even if Sort is applied to dgv with any column
        private bool bolInsert;

        /// <summary>
        /// Set by Edit and cleared by UlozZmeny. Save branches only on bolInsert, so any save that
        /// is not an insert runs as an update of intAktualniDruhAbsenceID.
        /// </summary>
        private bool bolEdit;
        /// <summary>
        /// Set by the up/down buttons, which change only the grid. The new order reaches the
        /// database only when Save runs in its update branch: rows are renumbered, every Poradi is
        /// written, and the flag is cleared.
        /// </summary>
        private bool bolZmenaPoradiPolozek;

        public frmNastaveni_SeznamAbsenci()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The grid must be filled first so that CurrentRow exists. On an empty table CurrentRow is
        /// null, the catch swallows the exception, and the ID stays 0, so DoplnDataAbsence loads
        /// the kind for ID 0.
        /// </summary>
        private void frmNastaveni_SeznamAbsenci_Load(object sender, EventArgs e)
        {
            this.NaplnSeznamAbsenci();
            ClassSpolecneMetody.FormFromEdit(this.Controls);
            try
            {
                this.intAktualniDruhAbsenceID = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.CurrentRow.Cells["colDruhAbsenceID"].Value);
            }
            catch
            {
            }
            this.DoplnDataAbsence();
        }

        /// <summary>
        /// Rebuilds the grid rows from the database in Poradi order. A NULL ID or Poradi becomes a
        /// null cell. The flag is raised before Clear and lowered after the last Add, so none of
        /// the selection events raised in between reach the detail fields.
        /// </summary>
        private void NaplnSeznamAbsenci()
        {
            int? nullable1 = null;
            int? nullable2 = null;
            string str = string.Empty;
            string str2 = string.Empty;
            this.bolDgvPlnenProgramem = true;
            this.dataGridViewSeznamAbsenci_ED.Rows.Clear();
            string cmdText = "SELECT DruhAbsenceID, DruhAbsence, Zkratka, Poradi FROM tblAbsenceDruhy ORDER BY Poradi";
            SqlConnection connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            connection.Open();
            using (SqlCommand command = new SqlCommand(cmdText, connection))
            {
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Reset for every row so that a NULL column does not inherit the previous
                    // row's value.
                    nullable1 = null;
                    nullable2 = null;
                    str = string.Empty;
                    str2 = string.Empty;
                    if (reader["DruhAbsenceID"] != DBNull.Value)
                    {
                        nullable1 = new int?(Convert.ToInt32(reader["DruhAbsenceID"]));
                    }
                    if (reader["Poradi"] != DBNull.Value)
                    {
                        nullable2 = new int?(Convert.ToInt32(reader["Poradi"]));
                    }
                    str = Convert.ToString(reader["DruhAbsence"]);
                    Convert.ToString(reader["Zkratka"]);
                    // The array order must match the designer's column order: colDruhAbsenceID,
                    // colPoradi, colDruhAbsence. Loaded cells hold boxed ints, while code that
                    // swaps rows later writes strings.
                    this.dataGridViewSeznamAbsenci_ED.Rows.Add(new object[] { nullable1, nullable2, str });
                }
                reader.Close();
            }
            connection.Close();
            this.bolDgvPlnenProgramem = false;
        }

        /// <summary>
        /// Loads the current kind through ClassAbsence.DruhAbsence and fills the fields. The
        /// partial-absence code is read with the same coding that UlozZmeny and VlozNovouAbsenci
        /// write: 1 selects half days, 2 selects hours, and 0 or any other value selects whole day
        /// only.
        /// </summary>
        private void DoplnDataAbsence()
        {
            ClassAbsence.DruhAbsence druhAbsence = new ClassAbsence.DruhAbsence(this.intAktualniDruhAbsenceID);
            this.txtDruhAbsence_ED.Text = druhAbsence.strDruhAbsence;
            this.txtZkratka_ED.Text = druhAbsence.strZkratka;
            switch (druhAbsence.intTypDilciAbsence)
            {
                case 1:
                    this.optMoznostPolovinyDne_ED.Checked = true;
                    return;

                case 2:
                    this.optMoznostDilciAbsenceVHodinach_ED.Checked = true;
                    return;
            }
            this.optPouzeCelyDen_ED.Checked = true;
        }

        private void dataGridViewSeznamAbsenci_ED_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Other.DataGridView_RightMouseDown(this.dataGridViewSeznamAbsenci_ED, e);
        }

        /// <summary>
        /// Keys the detail fields to the hidden ID cell, not to the row index, so the right kind
        /// loads after sorting or swapping. Each user selection overwrites whatever is typed in the
        /// fields with the stored values.
        /// </summary>
        private void dataGridViewSeznamAbsenci_ED_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.bolDgvPlnenProgramem)
            {
                this.intAktualniDruhAbsenceID = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.CurrentRow.Cells["colDruhAbsenceID"].Value);
                this.DoplnDataAbsence();
            }
        }

        private void btnUpravit_EU_Click(object sender, EventArgs e)
        {
            // Edit needs the user right checked through PravoUzivatele with 0x73, and a kind must
            // be selected (ID not 0).
            if (ClassSpolecneMetody.PravoUzivatele(0x73, true) && (this.intAktualniDruhAbsenceID != 0))
            {
                ClassSpolecneMetody.FormToEdit(this.Controls);
                this.bolEdit = true;
            }
        }

        private void btnVlozit_EU_Click(object sender, EventArgs e)
        {
            if (ClassSpolecneMetody.PravoUzivatele(0x73, true))
            {
                ClassSpolecneMetody.FormToEdit(this.Controls);
                this.bolInsert = true;
                // The reorder buttons are hidden while inserting, so Poradi cannot change in the
                // grid during an insert; the new row's Poradi comes from PoradiNovehoDruhuAbsence
                // at save.
                this.btnUp_EV.Visible = false;
                this.btnDown_EV.Visible = false;
                this.txtDruhAbsence_ED.Text = "";
                this.txtZkratka_ED.Text = "";
                this.optPouzeCelyDen_ED.Checked = true;
                this.txtDruhAbsence_ED.Focus();
            }
        }

        private void btnSmazatPO_EU_Click(object sender, EventArgs e)
        {
            this.SmazatAbsenci();
        }

        /// <summary>
        /// Runs four gates in order: the user right, a selected kind, intBK of the loaded kind not
        /// above zero, and no row in tblAbsence using the ID. The user must then confirm. After
        /// deleting, the grid is reloaded and renumbered, and every Poradi is written back.
        /// Example: kinds at 1,2,3,4, delete the second; the reload shows 1,3,4, renumbering gives
        /// 1,2,3, and those are saved.
        /// </summary>
        private void SmazatAbsenci()
        {
            if (ClassSpolecneMetody.PravoUzivatele(0x73, true))
            {
                if (this.intAktualniDruhAbsenceID != 0)
                {
                    if (new ClassAbsence.DruhAbsence(this.intAktualniDruhAbsenceID).intBK > 0)
                    {
                        MessageBox.Show("Tuto absenci nelze smazat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        string str2;
                        string str = "SELECT DruhAbsenceID FROM tblAbsence WHERE (DruhAbsenceID = @DruhAbsenceID)";
                        string str3 = str2 = "DELETE tblAbsenceDruhy WHERE (DruhAbsenceID =  @DruhAbsenceID)";
                        string gstrConnectionString = ClassGlobalniPromenne.gstrConnectionString;
                        SqlConnection connection = new SqlConnection(gstrConnectionString);
                        connection.Open();
                        using (SqlCommand command = new SqlCommand(str, connection))
                        {
                            command.Parameters.Add(new SqlParameter("@DruhAbsenceID", this.intAktualniDruhAbsenceID));
                            foreach (SqlParameter parameter in command.Parameters)
                            {
                                if (parameter.Value == null)
                                {
                                    parameter.Value = DBNull.Value;
                                }
                            }
                            // HasRows is true when at least one absence refers to this kind, which
                            // blocks the delete.
                            if (command.ExecuteReader().HasRows)
                            {
                                MessageBox.Show("Absenci nelze smazat, jelikož je použita.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (MessageBox.Show("Opravdu chcete smazat absenci " + this.txtDruhAbsence_ED.Text + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                connection.Close();
                                return;
                            }
                            else
                            {
                                // I need to delete the record in the table
                                SqlConnection connection2 = new SqlConnection(gstrConnectionString);
                                // A second connection is opened because the reader from the usage
                                // check is still open on the first one, and ADO.NET refuses
                                // another command on a connection with an open reader unless MARS
                                // is on.
                                connection2.Open();
                                using (SqlCommand command2 = new SqlCommand(str3, connection2))
                                {
                                    command2.Parameters.Add(new SqlParameter("@DruhAbsenceID", this.intAktualniDruhAbsenceID));
                                    foreach (SqlParameter parameter2 in command2.Parameters)
                                    {
                                        if (parameter2.Value == null)
                                        {
                                            parameter2.Value = DBNull.Value;
                                        }
                                    }
                                    // A failed DELETE only shows a message. The code then still
                                    // reloads, renumbers and rewrites the order.
                                    try
                                    {
                                        command2.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Absenci se nepodařilo smazat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                connection2.Close();
                                this.NaplnSeznamAbsenci();
                                this.PrecislujPoradi();
                                if (!this.UlozPoradiPrichoduOdchodu())
                                {
                                    MessageBox.Show("Pořadí příchodů a odchodů se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // The first row, if any, becomes the current kind and its detail
                                // loads into the fields.
                                if (this.dataGridViewSeznamAbsenci_ED.Rows.Count > 0)
                                {
                                    this.dataGridViewSeznamAbsenci_ED.Rows[0].Selected = true;
                                    this.intAktualniDruhAbsenceID = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[0].Cells["colDruhAbsenceID"].Value);
                                }
                                else
                                {
                                    this.intAktualniDruhAbsenceID = 0;
                                }
                                this.DoplnDataAbsence();
                            }
                        }
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the validation marks and reloads the stored values for the current ID, dropping
        /// whatever was typed. After an aborted insert this shows the kind that was selected before
        /// Insert. Clearing bolInsert keeps the next Save from inserting again.
        /// </summary>
        private void btnStorno_EV_Click(object sender, EventArgs e)
        {
            this.errorProvider_frmNastaveni_SeznamAbsenci.Clear();
            ClassSpolecneMetody.FormFromEdit(this.Controls);
            if (this.bolZmenaPoradiPolozek)
            {
                this.bolZmenaPoradiPolozek = false;
                this.NaplnSeznamAbsenci();
                this.NastavAktualniZaznamDgv();
            }
            if (this.bolInsert)
            {
                this.bolInsert = false;
                ClassSpolecneMetody.FormFromEdit(this.Controls);
                this.DoplnDataAbsence();
            }
            else
            {
                ClassSpolecneMetody.FormFromEdit(this.Controls);
                this.DoplnDataAbsence();
            }
        }

        /// <summary>
        /// Nothing is written unless CheckData passes. After either kind of save, the grid is
        /// rebuilt from the database, the kind is reselected by intAktualniDruhAbsenceID, and the
        /// shared pubDictTypPrichoduOdchodu1 is rebuilt from ClassVypocetDochazky.
        /// </summary>
        private void btnUlozitZmeny_EV_Click(object sender, EventArgs e)
        {
            if (this.CheckData())
            {
                if (this.bolInsert)
                {
                    if (!this.VlozNovouAbsenci())
                    {
                        MessageBox.Show("Absenci se nepodařilo vložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (!this.UlozZmeny())
                    {
                        MessageBox.Show("Absenci se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The order is written only here, after the field update. The update's result
                    // does not gate it, so a failed update still saves a changed order.
                    if (this.bolZmenaPoradiPolozek)
                    {
                        // The up/down swaps move only the ID and name cells, so each row's
                        // position already reflects the new order. Renumbering by position first
                        // makes the grid match what UlozPoradiPrichoduOdchodu writes.
                        this.PrecislujPoradi();
                        if (!this.UlozPoradiPrichoduOdchodu())
                        {
                            MessageBox.Show("Pořadí absencí se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.bolZmenaPoradiPolozek = false;
                    }
                }
                ClassSpolecneMetody.FormFromEdit(this.Controls);
                this.NaplnSeznamAbsenci();
                this.NastavAktualniZaznamDgv();
                ClassGlobalniPromenne.pubDictTypPrichoduOdchodu1 = ClassVypocetDochazky.DictTypyPrichoduOdchodu1();
            }
        }

        /// <summary>
        /// Writes 1..n into colPoradi by row position, top to bottom, in the grid only.
        /// Example: cells showing 1,3,4 become 1,2,3.
        /// </summary>
        private void PrecislujPoradi()
        {
            int rowCount = this.dataGridViewSeznamAbsenci_ED.Rows.Count;
            int index = 0;
            for (int i = 1; i <= rowCount; i++)
            {
                this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colPoradi"].Value = i;
                index++;
            }
        }

        /// <summary>
        /// Writes each row's position as Poradi for that row's ID through
        /// ClassSpolecneMetody.ExecuteNonQuery2, one UPDATE per row. It also sets the cell to
        /// match. Example: rows with IDs 7,3,9 give 7→1, 3→2, 9→3. It carries on after a failed row
        /// and returns false if any row failed.
        /// </summary>
        private bool UlozPoradiPrichoduOdchodu()
        {
            bool flag = true;
            int num2 = 0;
            int count = this.dataGridViewSeznamAbsenci_ED.Rows.Count;
            int index = 0;
            string cmdText = "UPDATE tblAbsenceDruhy SET Poradi = @Poradi WHERE (DruhAbsenceID = @DruhAbsenceID)";
            for (int i = 1; i <= count; i++)
            {
                num2 = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsenceID"].Value);
                this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colPoradi"].Value = i;
                Dictionary<string, object> dctParametry = new Dictionary<string, object>();
                dctParametry.Add("@Poradi", i);
                dctParametry.Add("@DruhAbsenceID", num2);
                if (!ClassSpolecneMetody.ExecuteNonQuery2(cmdText, dctParametry, false))
                {
                    flag = false;
                }
                index++;
            }
            return flag;
        }

        /// <summary>
        /// Checks both fields before returning, so both error marks can show at once. It returns
        /// true only when neither field is empty. Text of spaces only counts as empty.
        /// </summary>
        private bool CheckData()
        {
            bool flag = false;
            this.errorProvider_frmNastaveni_SeznamAbsenci.Clear();
            if (string.IsNullOrEmpty(this.txtDruhAbsence_ED.Text.Trim()))
            {
                this.errorProvider_frmNastaveni_SeznamAbsenci.SetError(this.txtDruhAbsence_ED, "Název absence musí být zadán");
                flag = true;
            }
            if (string.IsNullOrEmpty(this.txtZkratka_ED.Text.Trim()))
            {
                this.errorProvider_frmNastaveni_SeznamAbsenci.SetError(this.txtZkratka_ED, "Zkratka absence musí být zadána");
                flag = true;
            }
            if (!flag)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the options to the stored code 0, 1 or 2, then updates the name, code and type of
        /// intAktualniDruhAbsenceID with trimmed text. It returns true when ExecuteNonQuery does
        /// not throw, even if no row matched. bolEdit is cleared either way.
        /// </summary>
        private bool UlozZmeny()
        {
            bool flag = false;
            int num = 0;
            if (this.optPouzeCelyDen_ED.Checked)
            {
                num = 0;
            }
            else if (this.optMoznostPolovinyDne_ED.Checked)
            {
                num = 1;
            }
            else if (this.optMoznostDilciAbsenceVHodinach_ED.Checked)
            {
                num = 2;
            }
            else
            {
                num = 0;
            }
            string str = "UPDATE tblAbsenceDruhy SET ";
            string str2 = " WHERE (DruhAbsenceID = @DruhAbsenceID)";
            str = str + "DruhAbsence = @DruhAbsence, ";
            str = str + "Zkratka = @Zkratka, ";
            str = str + "TypDilciAbsence = @TypDilciAbsence, ";
            // Cuts the trailing ", " left by the last SET item, then appends the WHERE. Example:
            // "... TypDilciAbsence = @TypDilciAbsence, " becomes "... TypDilciAbsence =
            // @TypDilciAbsence " before " WHERE ...". A new column needs its own "X = @X, " line
            // above this cut.
            str = str.Substring(0, str.Length - 2) + " ";
            str = str + str2;
            SqlConnection connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            connection.Open();
            using (SqlCommand command = new SqlCommand(str, connection))
            {
                command.Parameters.Add(new SqlParameter("@DruhAbsence", this.txtDruhAbsence_ED.Text.Trim()));
                command.Parameters.Add(new SqlParameter("@Zkratka", this.txtZkratka_ED.Text.Trim()));
                command.Parameters.Add(new SqlParameter("@TypDilciAbsence", num));
                command.Parameters.Add(new SqlParameter("@DruhAbsenceID", this.intAktualniDruhAbsenceID));
                // A SqlParameter whose Value is null is treated as not supplied, so any null is
                // turned into DBNull.Value to send SQL NULL.
                foreach (SqlParameter parameter in command.Parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    command.ExecuteNonQuery();
                    flag = true;
                }
                catch
                {
                }
            }
            connection.Close();
            this.bolEdit = false;
            return flag;
        }

        // create NEW Absence record and change focus to must recent record
        private bool VlozNovouAbsenci()
        {
            // Inserts the new kind at the end of the order, then reads its ID on the same
            // connection. It returns true only if both the INSERT and the ID read finish without
            // an exception.
            bool flag = false;
            // Zjisti nove poradi
            int num = this.PoradiNovehoDruhuAbsence();
            int num2 = 0;
            if (this.optPouzeCelyDen_ED.Checked)
            {
                num2 = 0;
            }
            else if (this.optMoznostPolovinyDne_ED.Checked)
            {
                num2 = 1;
            }
            else if (this.optMoznostDilciAbsenceVHodinach_ED.Checked)
            {
                num2 = 2;
            }
            else
            {
                num2 = 0;
            }
            string str = "INSERT INTO tblAbsenceDruhy (DruhAbsence, Zkratka, TypDilciAbsence, Poradi) ";
            string str2 = String.Empty;
            str2 += "@DruhAbsence, ";
            str2 += "@Zkratka, ";
            str2 += "@TypDilciAbsence, ";
            str2 += "@Poradi, ";
            // The same trailing-comma cut as in UlozZmeny. The four placeholders become "VALUES
            // (@DruhAbsence, @Zkratka, @TypDilciAbsence, @Poradi )", and their order must match
            // the column list above.
            str2 = str2.Substring(0, (str2.Length - 2)) + " ";
            str2 = "VALUES (" + str2 + ")";
            string sqlInsert = str + str2;
            SqlConnection spojeni = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            spojeni.Open();
            using (SqlCommand cmd = new SqlCommand(sqlInsert, spojeni))
            {
                cmd.Parameters.Add(new SqlParameter("@DruhAbsence", txtDruhAbsence_ED.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@Zkratka", txtZkratka_ED.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@TypDilciAbsence", num2));
                cmd.Parameters.Add(new SqlParameter("@Poradi", num));
                foreach (SqlParameter parametr in cmd.Parameters)
                {
                    if (parametr.Value == null)
                    {
                        parametr.Value = DBNull.Value;
                    }
                }
                try
                {
                    cmd.ExecuteNonQuery();
                    int num3 = 0;
                    // @@Identity is scoped to the session, so it runs on the connection that did
                    // the INSERT. If nothing matches, num3 stays 0.
                    string strCommand = "SELECT DruhAbsenceID AS LastDruhAbsenceID FROM tblAbsenceDruhy WHERE DruhAbsenceID = @@Identity; ";
                    using (SqlCommand vypsaniIDNovehoZaznamu = new SqlCommand(strCommand, spojeni))
                    {
                        SqlDataReader hazimIDNovehoZaznamu = vypsaniIDNovehoZaznamu.ExecuteReader();
                        if (hazimIDNovehoZaznamu.HasRows)
                        {
                            hazimIDNovehoZaznamu.Read();
                            num3 = Convert.ToInt32(hazimIDNovehoZaznamu["LastDruhAbsenceID"]);
                        }
                        hazimIDNovehoZaznamu.Close();
                    }
                    this.intAktualniDruhAbsenceID = num3; // AKTUALNI ID je ID noveho primkoviho radku
                    // The grid still holds the rows from before the insert here, so the new row is
                    // actually reselected by NastavAktualniZaznamDgv after Save reloads the grid.
                    this.PrejdiNaZaznamDleDruhAbsenceID(this.intAktualniDruhAbsenceID);
                    flag = true;
                }
                catch
                {
                }
            }
            spojeni.Close();
            // Cleared whether or not the insert succeeded.
            this.bolInsert = false;
            return flag;
        }

        /// <summary>
        /// Selects the first row whose ID cell equals intTypPrichoduOdchoduID and stops. A cell
        /// that cannot be converted counts as 0. When no row matches, the selection is left
        /// unchanged.
        /// </summary>
        public void PrejdiNaZaznamDleDruhAbsenceID(int intTypPrichoduOdchoduID)
        {
            int num2 = 0;
            int index = 0;
            foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewSeznamAbsenci_ED.Rows)
            {
                try
                {
                    num2 = Convert.ToInt32(row.Cells["colDruhAbsenceID"].Value);
                }
                catch
                {
                    num2 = 0;
                }
                if (num2 == intTypPrichoduOdchoduID)
                {
                    this.dataGridViewSeznamAbsenci_ED.Rows[index].Selected = true;
                    return;
                }
                index++;
            }
        }

        /// <summary>
        /// Returns the highest stored Poradi plus one, or 1 when the table is empty. Example:
        /// Poradi values 1..5 give 6.
        /// </summary>
        private int PoradiNovehoDruhuAbsence()
        {
            int num = 1;
            SqlConnection connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            connection.Open();
            using (SqlCommand command = new SqlCommand("SELECT TOP 1 Poradi FROM tblAbsenceDruhy ORDER BY Poradi DESC", connection))
            {
                SqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    num = Convert.ToInt32(reader["Poradi"]);
                    num++;
                }
                reader.Close();
            }
            connection.Close();
            return num;
        }
        /// <summary>
        /// Compares each row's ID as text with the current ID, so both the int cells from loading
        /// and the string cells from swapping match. Every row is scanned, and a matching row's
        /// cell 1 is selected.
        /// </summary>
        private void NastavAktualniZaznamDgv()
        {
            foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewSeznamAbsenci_ED.Rows)
            {
                if (row.Cells["colDruhAbsenceID"].Value.ToString() == this.intAktualniDruhAbsenceID.ToString())
                {
                    this.dataGridViewSeznamAbsenci_ED.CurrentCell = row.Cells[1];
                    // The handler ignores its arguments. Calling it directly reloads the detail
                    // fields from CurrentRow, since the flag is down here.
                    this.dataGridViewSeznamAbsenci_ED_SelectionChanged(this, new DataGridViewCellEventArgs(0, 0));
                }
            }
        }

        /// <summary>
        /// Moves the current kind up one row by swapping the ID and name cells with the row above.
        /// The Poradi cells stay in place, so the position carries the new order. Example: row 0
        /// (ID 4, A) and row 1 (ID 9, B) with B current become row 0 (9, B) and row 1 (4, A). On
        /// the first row nothing happens. The flag stays raised throughout, so neither the
        /// CurrentCell move nor the sort reloads the fields.
        /// </summary>
        private void btnUp_EV_Click(object sender, EventArgs e)
        {
            this.bolDgvPlnenProgramem = true;
            int num = this.dataGridViewSeznamAbsenci_ED.Rows.Count;
            int index = 0;
            int rowIndex = 0;
            string str = string.Empty;
            string str2 = string.Empty;
            int num4 = 0;
            if (this.dataGridViewSeznamAbsenci_ED.CurrentRow.Index != 0)
            {
                this.bolZmenaPoradiPolozek = true;
                index = this.dataGridViewSeznamAbsenci_ED.CurrentRow.Index;
                rowIndex = index - 1;
                // The moved kind becomes current, so the Save that follows reselects it.
                this.intAktualniDruhAbsenceID = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsenceID"].Value);
                Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colPoradi"].Value);
                str = this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsence"].Value.ToString();
                num4 = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsenceID"].Value);
                Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colPoradi"].Value);
                str2 = this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsence"].Value.ToString();
                this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsenceID"].Value = this.intAktualniDruhAbsenceID.ToString();
                this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsence"].Value = str;
                this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsenceID"].Value = num4.ToString();
                this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsence"].Value = str2;
                // CurrentCell follows the moved kind to its new row so it stays highlighted.
                this.dataGridViewSeznamAbsenci_ED.CurrentCell = this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells[1];
                DataGridViewColumn sortedColumn = this.dataGridViewSeznamAbsenci_ED.Columns["colPoradi"];
                this.dataGridViewSeznamAbsenci_ED.Sort(sortedColumn, ListSortDirection.Ascending);
            }
            this.bolDgvPlnenProgramem = false;
        }

        private void btnDown_EV_Click(object sender, EventArgs e)
        {
            this.bolDgvPlnenProgramem = true;
            // Index of the last row. Down does nothing when the current row is already last.
            int num = this.dataGridViewSeznamAbsenci_ED.Rows.Count - 1;
            int index = 0;
            int rowIndex = 0;
            string str = string.Empty;
            string str2 = string.Empty;
            int num5 = 0;
            int num6 = 0;
            if (this.dataGridViewSeznamAbsenci_ED.CurrentRow.Index != num)
            {
                this.bolZmenaPoradiPolozek = true;
                rowIndex = this.dataGridViewSeznamAbsenci_ED.CurrentRow.Index;
                index = rowIndex + 1;
                num5 = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsenceID"].Value);
                Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colPoradi"].Value);
                str = this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsence"].Value.ToString();
                num6 = Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsenceID"].Value);
                Convert.ToInt32(this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colPoradi"].Value);
                str2 = this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsence"].Value.ToString();
                this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsenceID"].Value = num5.ToString();
                this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells["colDruhAbsence"].Value = str;
                this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsenceID"].Value = num6.ToString();
                this.dataGridViewSeznamAbsenci_ED.Rows[rowIndex].Cells["colDruhAbsence"].Value = str2;
                // CurrentCell follows the moved kind down, mirroring the up button.
                this.dataGridViewSeznamAbsenci_ED.CurrentCell = this.dataGridViewSeznamAbsenci_ED.Rows[index].Cells[1];
                DataGridViewColumn sortedColumn = this.dataGridViewSeznamAbsenci_ED.Columns["colPoradi"];
                this.dataGridViewSeznamAbsenci_ED.Sort(sortedColumn, ListSortDirection.Ascending);
            }
            this.bolDgvPlnenProgramem = false;
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        private IContainer components;
        private Button btnDown_EV;
        private Button btnUp_EV;
        private RadioButton optMoznostDilciAbsenceVHodinach_ED;
        private RadioButton optMoznostPolovinyDne_ED;
        private GroupBox grpVlastnostiAbsence;
        private RadioButton optPouzeCelyDen_ED;
        private ErrorProvider errorProvider_frmNastaveni_SeznamAbsenci;
        private DataGridView dataGridViewSeznamAbsenci_ED;
        /// <summary>
        /// The grid's columns are added in the order ID, Poradi, name, which NaplnSeznamAbsenci's
        /// Rows.Add arrays follow. colDruhAbsenceID is hidden but is the key for every lookup.
        /// </summary>
        private DataGridViewTextBoxColumn colDruhAbsenceID;
        private DataGridViewTextBoxColumn colPoradi;
        private DataGridViewTextBoxColumn colDruhAbsence;
        internal Panel PanelBtn;
        private Button btnSmazat_EU;
        private Button btnVlozit_EU;
        private Button btnStorno_EV;
        private Button btnUpravit_EU;
        private Button btnUlozitZmeny_EV;
        private TextBox txtDruhAbsence_ED;
        private Label lblDruhAbsence;
        private TextBox txtZkratka_ED;
        private Label lblZkratka;

        private void InitializeComponent()
        {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNastaveni_SeznamAbsenci));
			this.btnDown_EV = new Button();
			this.btnUp_EV = new Button();
			this.optMoznostDilciAbsenceVHodinach_ED = new RadioButton();
			this.optMoznostPolovinyDne_ED = new RadioButton();
			this.grpVlastnostiAbsence = new GroupBox();
			this.optPouzeCelyDen_ED = new RadioButton();
			this.errorProvider_frmNastaveni_SeznamAbsenci = new ErrorProvider(this.components);
			this.dataGridViewSeznamAbsenci_ED = new DataGridView();
			this.colDruhAbsenceID = new DataGridViewTextBoxColumn();
			this.colPoradi = new DataGridViewTextBoxColumn();
			this.colDruhAbsence = new DataGridViewTextBoxColumn();
			this.PanelBtn = new Panel();
			this.btnSmazat_EU = new Button();
			this.btnUpravit_EU = new Button();
			this.btnVlozit_EU = new Button();
			this.btnStorno_EV = new Button();
			this.btnUlozitZmeny_EV = new Button();
			this.txtDruhAbsence_ED = new TextBox();
			this.lblDruhAbsence = new Label();
			this.txtZkratka_ED = new TextBox();
			this.lblZkratka = new Label();
			this.grpVlastnostiAbsence.SuspendLayout();
			((ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamAbsenci)).BeginInit();
			((ISupportInitialize)(this.dataGridViewSeznamAbsenci_ED)).BeginInit();
			this.PanelBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnDown_EV
			// 
			this.btnDown_EV.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnDown_EV.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.btnDown_EV.Location = new Point(184, 162);
			this.btnDown_EV.Name = "btnDown_EV";
			this.btnDown_EV.Size = new Size(23, 25);
			this.btnDown_EV.TabIndex = 33;
			this.btnDown_EV.Text = "-";
			this.btnDown_EV.UseVisualStyleBackColor = true;
			this.btnDown_EV.Click += new EventHandler(this.btnDown_EV_Click);
			// 
			// btnUp_EV
			// 
			this.btnUp_EV.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnUp_EV.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.btnUp_EV.Location = new Point(184, 136);
			this.btnUp_EV.Name = "btnUp_EV";
			this.btnUp_EV.Size = new Size(23, 25);
			this.btnUp_EV.TabIndex = 32;
			this.btnUp_EV.Text = "+";
			this.btnUp_EV.UseVisualStyleBackColor = true;
			this.btnUp_EV.Click += new EventHandler(this.btnUp_EV_Click);
			// 
			// optMoznostDilciAbsenceVHodinach_ED
			// 
			this.optMoznostDilciAbsenceVHodinach_ED.AutoSize = true;
			this.optMoznostDilciAbsenceVHodinach_ED.Enabled = false;
			this.optMoznostDilciAbsenceVHodinach_ED.Location = new Point(11, 60);
			this.optMoznostDilciAbsenceVHodinach_ED.Name = "optMoznostDilciAbsenceVHodinach_ED";
			this.optMoznostDilciAbsenceVHodinach_ED.Size = new Size(243, 17);
			this.optMoznostDilciAbsenceVHodinach_ED.TabIndex = 4;
			this.optMoznostDilciAbsenceVHodinach_ED.TabStop = true;
			this.optMoznostDilciAbsenceVHodinach_ED.Text = "Možnost zadat částečnou absenci v hodinách";
			this.optMoznostDilciAbsenceVHodinach_ED.UseVisualStyleBackColor = true;
			// 
			// optMoznostPolovinyDne_ED
			// 
			this.optMoznostPolovinyDne_ED.AutoSize = true;
			this.optMoznostPolovinyDne_ED.Enabled = false;
			this.optMoznostPolovinyDne_ED.Location = new Point(11, 39);
			this.optMoznostPolovinyDne_ED.Name = "optMoznostPolovinyDne_ED";
			this.optMoznostPolovinyDne_ED.Size = new Size(290, 17);
			this.optMoznostPolovinyDne_ED.TabIndex = 3;
			this.optMoznostPolovinyDne_ED.TabStop = true;
			this.optMoznostPolovinyDne_ED.Text = "Možnost zadat v první a poslední den 1/2 dne absence";
			this.optMoznostPolovinyDne_ED.UseVisualStyleBackColor = true;
			// 
			// grpVlastnostiAbsence
			// 
			this.grpVlastnostiAbsence.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.grpVlastnostiAbsence.Controls.Add(this.optMoznostDilciAbsenceVHodinach_ED);
			this.grpVlastnostiAbsence.Controls.Add(this.optMoznostPolovinyDne_ED);
			this.grpVlastnostiAbsence.Controls.Add(this.optPouzeCelyDen_ED);
			this.grpVlastnostiAbsence.Location = new Point(232, 102);
			this.grpVlastnostiAbsence.Name = "grpVlastnostiAbsence";
			this.grpVlastnostiAbsence.Size = new Size(304, 84);
			this.grpVlastnostiAbsence.TabIndex = 28;
			this.grpVlastnostiAbsence.TabStop = false;
			this.grpVlastnostiAbsence.Text = "Vlastnosti absence";
			// 
			// optPouzeCelyDen_ED
			// 
			this.optPouzeCelyDen_ED.AutoSize = true;
			this.optPouzeCelyDen_ED.Enabled = false;
			this.optPouzeCelyDen_ED.Location = new Point(11, 17);
			this.optPouzeCelyDen_ED.Name = "optPouzeCelyDen_ED";
			this.optPouzeCelyDen_ED.Size = new Size(98, 17);
			this.optPouzeCelyDen_ED.TabIndex = 2;
			this.optPouzeCelyDen_ED.TabStop = true;
			this.optPouzeCelyDen_ED.Text = "Pouze celý den";
			this.optPouzeCelyDen_ED.UseVisualStyleBackColor = true;
			// 
			// errorProvider_frmNastaveni_SeznamAbsenci
			// 
			this.errorProvider_frmNastaveni_SeznamAbsenci.ContainerControl = this;
			// 
			// dataGridViewSeznamAbsenci_ED
			// 
			this.dataGridViewSeznamAbsenci_ED.AllowUserToAddRows = false;
			this.dataGridViewSeznamAbsenci_ED.AllowUserToDeleteRows = false;
			this.dataGridViewSeznamAbsenci_ED.AllowUserToResizeRows = false;
			this.dataGridViewSeznamAbsenci_ED.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.dataGridViewSeznamAbsenci_ED.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewSeznamAbsenci_ED.Columns.AddRange(new DataGridViewColumn[] {
            this.colDruhAbsenceID,
            this.colPoradi,
            this.colDruhAbsence});
			this.dataGridViewSeznamAbsenci_ED.Location = new Point(6, 12);
			this.dataGridViewSeznamAbsenci_ED.MultiSelect = false;
			this.dataGridViewSeznamAbsenci_ED.Name = "dataGridViewSeznamAbsenci_ED";
			this.dataGridViewSeznamAbsenci_ED.ReadOnly = true;
			this.dataGridViewSeznamAbsenci_ED.RowHeadersVisible = false;
			this.dataGridViewSeznamAbsenci_ED.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSeznamAbsenci_ED.Size = new Size(173, 289);
			this.dataGridViewSeznamAbsenci_ED.TabIndex = 18;
			this.dataGridViewSeznamAbsenci_ED.TabStop = false;
			this.dataGridViewSeznamAbsenci_ED.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewSeznamAbsenci_ED_CellMouseDown);
			this.dataGridViewSeznamAbsenci_ED.SelectionChanged += new EventHandler(this.dataGridViewSeznamAbsenci_ED_SelectionChanged);
			// 
			// colDruhAbsenceID
			// 
			this.colDruhAbsenceID.HeaderText = "DruhAbsenceID";
			this.colDruhAbsenceID.Name = "colDruhAbsenceID";
			this.colDruhAbsenceID.ReadOnly = true;
			this.colDruhAbsenceID.Visible = false;
			this.colDruhAbsenceID.Width = 30;
			// 
			// colPoradi
			// 
			this.colPoradi.HeaderText = "Poř.";
			this.colPoradi.Name = "colPoradi";
			this.colPoradi.ReadOnly = true;
			this.colPoradi.Width = 30;
			// 
			// colDruhAbsence
			// 
			this.colDruhAbsence.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colDruhAbsence.HeaderText = "Absence";
			this.colDruhAbsence.Name = "colDruhAbsence";
			this.colDruhAbsence.ReadOnly = true;
			// 
			// PanelBtn
			// 
			this.PanelBtn.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Right)));
			this.PanelBtn.BackColor = Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.btnSmazat_EU);
			this.PanelBtn.Controls.Add(this.btnUpravit_EU);
			this.PanelBtn.Controls.Add(this.btnVlozit_EU);
			this.PanelBtn.Controls.Add(this.btnStorno_EV);
			this.PanelBtn.Controls.Add(this.btnUlozitZmeny_EV);
			this.PanelBtn.Location = new Point(550, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new Size(128, 305);
			this.PanelBtn.TabIndex = 31;
			// 
			// btnSmazat_EU
			// 
			this.btnSmazat_EU.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnSmazat_EU.Location = new Point(6, 134);
			this.btnSmazat_EU.Name = "btnSmazat_EU";
			this.btnSmazat_EU.Size = new Size(115, 40);
			this.btnSmazat_EU.TabIndex = 252;
			this.btnSmazat_EU.TabStop = false;
			this.btnSmazat_EU.Text = "Smazat absenci";
			this.btnSmazat_EU.UseVisualStyleBackColor = true;
			this.btnSmazat_EU.Click += new EventHandler(this.btnSmazatPO_EU_Click);
			// 
			// btnUpravit_EU
			// 
			this.btnUpravit_EU.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnUpravit_EU.Location = new Point(6, 35);
			this.btnUpravit_EU.Name = "btnUpravit_EU";
			this.btnUpravit_EU.Size = new Size(115, 40);
			this.btnUpravit_EU.TabIndex = 250;
			this.btnUpravit_EU.TabStop = false;
			this.btnUpravit_EU.Text = "Upravit absenci";
			this.btnUpravit_EU.UseVisualStyleBackColor = true;
			this.btnUpravit_EU.Click += new EventHandler(this.btnUpravit_EU_Click);
			// 
			// btnVlozit_EU
			// 
			this.btnVlozit_EU.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnVlozit_EU.Location = new Point(6, 85);
			this.btnVlozit_EU.Name = "btnVlozit_EU";
			this.btnVlozit_EU.Size = new Size(115, 40);
			this.btnVlozit_EU.TabIndex = 251;
			this.btnVlozit_EU.TabStop = false;
			this.btnVlozit_EU.Text = "Vložit absenci";
			this.btnVlozit_EU.UseVisualStyleBackColor = true;
			this.btnVlozit_EU.Click += new EventHandler(this.btnVlozit_EU_Click);
			// 
			// btnStorno_EV
			// 
			this.btnStorno_EV.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnStorno_EV.Location = new Point(6, 84);
			this.btnStorno_EV.Name = "btnStorno_EV";
			this.btnStorno_EV.Size = new Size(115, 40);
			this.btnStorno_EV.TabIndex = 255;
			this.btnStorno_EV.TabStop = false;
			this.btnStorno_EV.Text = "Storno";
			this.btnStorno_EV.UseVisualStyleBackColor = true;
			this.btnStorno_EV.Visible = false;
			this.btnStorno_EV.Click += new EventHandler(this.btnStorno_EV_Click);
			// 
			// btnUlozitZmeny_EV
			// 
			this.btnUlozitZmeny_EV.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnUlozitZmeny_EV.Location = new Point(6, 35);
			this.btnUlozitZmeny_EV.Name = "btnUlozitZmeny_EV";
			this.btnUlozitZmeny_EV.Size = new Size(115, 40);
			this.btnUlozitZmeny_EV.TabIndex = 254;
			this.btnUlozitZmeny_EV.TabStop = false;
			this.btnUlozitZmeny_EV.Text = "Uložit změny";
			this.btnUlozitZmeny_EV.UseVisualStyleBackColor = true;
			this.btnUlozitZmeny_EV.Visible = false;
			this.btnUlozitZmeny_EV.Click += new EventHandler(this.btnUlozitZmeny_EV_Click);
			// 
			// txtDruhAbsence_ED
			// 
			this.txtDruhAbsence_ED.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.txtDruhAbsence_ED.BackColor = SystemColors.Window;
			this.txtDruhAbsence_ED.Location = new Point(314, 35);
			this.txtDruhAbsence_ED.Name = "txtDruhAbsence_ED";
			this.txtDruhAbsence_ED.ReadOnly = true;
			this.txtDruhAbsence_ED.Size = new Size(222, 20);
			this.txtDruhAbsence_ED.TabIndex = 20;
			// 
			// lblDruhAbsence
			// 
			this.lblDruhAbsence.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblDruhAbsence.AutoSize = true;
			this.lblDruhAbsence.Location = new Point(229, 38);
			this.lblDruhAbsence.Name = "lblDruhAbsence";
			this.lblDruhAbsence.Size = new Size(49, 13);
			this.lblDruhAbsence.TabIndex = 19;
			this.lblDruhAbsence.Text = "Absence";
			// 
			// txtZkratka_ED
			// 
			this.txtZkratka_ED.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.txtZkratka_ED.BackColor = SystemColors.Window;
			this.txtZkratka_ED.Location = new Point(314, 65);
			this.txtZkratka_ED.MaxLength = 3;
			this.txtZkratka_ED.Name = "txtZkratka_ED";
			this.txtZkratka_ED.ReadOnly = true;
			this.txtZkratka_ED.Size = new Size(34, 20);
			this.txtZkratka_ED.TabIndex = 35;
			// 
			// lblZkratka
			// 
			this.lblZkratka.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblZkratka.AutoSize = true;
			this.lblZkratka.Location = new Point(229, 68);
			this.lblZkratka.Name = "lblZkratka";
			this.lblZkratka.Size = new Size(44, 13);
			this.lblZkratka.TabIndex = 34;
			this.lblZkratka.Text = "Zkratka";
			// 
			// frmNastaveni_SeznamAbsenci
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(679, 305);
			this.Controls.Add(this.txtZkratka_ED);
			this.Controls.Add(this.lblZkratka);
			this.Controls.Add(this.btnDown_EV);
			this.Controls.Add(this.btnUp_EV);
			this.Controls.Add(this.grpVlastnostiAbsence);
			this.Controls.Add(this.dataGridViewSeznamAbsenci_ED);
			this.Controls.Add(this.PanelBtn);
			this.Controls.Add(this.txtDruhAbsence_ED);
			this.Controls.Add(this.lblDruhAbsence);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNastaveni_SeznamAbsenci";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Seznam absencí";
			this.Load += new EventHandler(this.frmNastaveni_SeznamAbsenci_Load);
			this.grpVlastnostiAbsence.ResumeLayout(false);
			this.grpVlastnostiAbsence.PerformLayout();
			((ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamAbsenci)).EndInit();
			((ISupportInitialize)(this.dataGridViewSeznamAbsenci_ED)).EndInit();
			this.PanelBtn.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion Windows Form Designer generated code
    }
}
