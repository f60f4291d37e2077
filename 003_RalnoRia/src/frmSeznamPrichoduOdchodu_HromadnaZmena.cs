/*
 * Lets the user apply one change to every selected row of the attendance grid on the list form
 * reached through ClassGlobalniPromenne. Each of three checkboxes enables its own input, and only
 * the checked fields are validated and written. On OK, CheckData must pass before
 * HromadnaZmenaUdalosti walks the selected grid rows and calls UlozZmenuUdalosti once per row.
 * That call builds an UPDATE naming only the chosen columns plus the edit time, source and user.
 * The list form's ZobrazZaznamy then reloads the grid and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using RalnoRia;
using Microsoft.Win32;

namespace RalnoRia
{
    public class frmSeznamPrichoduOdchodu_HromadnaZmena : Form
    {
        private IContainer components;

        internal TextBox txtPoznamka;

        internal TextBox txtCas;

        internal Panel PanelBtn;

        internal Button btnStorno;

        internal Button btnOK;

        internal ComboBox cmbTypPrichoduOdchodu;

        private CheckBox chkZmenaCasu;

        private CheckBox chkZmenaUdalosti;

        private CheckBox chkZmenaPoznamky;

        /// <summary>
        /// Shared by CheckData and txtCas_Validating, so icons set by either show on the same
        /// controls.
        /// </summary>
        private ErrorProvider errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena;

        /// <summary>
        /// Stays true until Load has filled the combo box, so checkbox handlers ignore any
        /// CheckedChanged raised before then. The inputs start disabled in InitializeComponent to
        /// match the unchecked boxes.
        /// </summary>
        private bool bolFormIsLoading = true;

        public frmSeznamPrichoduOdchodu_HromadnaZmena()
        {
            InitializeComponent();
        }

        private void frmSeznamPrichoduOdchodu_HromadnaZmena_Load(object sender, EventArgs e)
        {
            NaplnCmbTypyPrichoduOdchodu();
            bolFormIsLoading = false;
        }

        /// <summary>
        /// Načtení typů příchodů a odchodů do výběru
        /// </summary>
        private void NaplnCmbTypyPrichoduOdchodu()
        {
            int intSelectedID;
            string strSelectedValue = string.Empty;

            string strSql = "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu " +
                    "FROM tblPrichodyOdchodyTypy " +
                    "ORDER BY Poradi";

            using (SqlConnection sqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            sqlConnection.Open();
            using (SqlCommand sqlCommand = new SqlCommand(strSql, sqlConnection))
            {
                SqlDataReader readerTypPrichoduOdchodu = sqlCommand.ExecuteReader();

                // The blank first item lets the list show no choice. Its text is empty, so
                // CheckData rejects it, and HromadnaZmenaUdalosti cannot cast it to a type item
                // and falls back to ID 0.
                cmbTypPrichoduOdchodu.Items.Add(string.Empty);

                while (readerTypPrichoduOdchodu.Read())
                {
                    intSelectedID = Convert.ToInt32(readerTypPrichoduOdchodu["TypPrichoduOdchoduID"]);
                    strSelectedValue = Convert.ToString(readerTypPrichoduOdchodu["TypPrichoduOdchodu"]);
                    // Each item pairs the ID with its display text. The ID is read back from
                    // SelectedItem when saving, and items appear in the table's Poradi order.
                    cmbTypPrichoduOdchodu.Items.Add(new ClassLstOverride.lstTypPrichoduOdchodu(intSelectedID, strSelectedValue));
                }
                readerTypPrichoduOdchodu.Close();
            }

            sqlConnection.Close();
            }
        }

        private void chkZmenaCasu_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading)
            {
                return;
            }
            // Only enables or disables the input. Saving decides by the checkbox, not by whether
            // the input is enabled.
            if (chkZmenaCasu.CheckState == CheckState.Checked)
            {
                txtCas.Enabled = true;
            }
            else
            {
                txtCas.Enabled = false;
            }
        }

        private void chkZmenaUdalosti_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading)
            {
                return;
            }
            if (chkZmenaUdalosti.CheckState == CheckState.Checked)
            {
                cmbTypPrichoduOdchodu.Enabled = true;
            }
            else
            {
                cmbTypPrichoduOdchodu.Enabled = false;
            }
        }

        private void chkZmenaPoznamky_CheckedChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading)
            {
                return;
            }
            if (chkZmenaPoznamky.CheckState == CheckState.Checked)
            {
                txtPoznamka.Enabled = true;
            }
            else
            {
                txtPoznamka.Enabled = false;
            }
        }

        /// <summary>
        /// Kontroluje zadaná data, pokud nejsou vyplněná správně vrátí false
        /// </summary>
        /// <returns>
        /// FALSE pokud kontrola zadání vstupních dat je neúspěšná, 
        /// TRUE pokud jsou vstupní data v pořádku
        /// </returns>
        private bool CheckData()
        {
            // Every check runs even after one fails, so all bad inputs get their error icon at
            // once rather than only the first.
            bool bolChybaVyskytla = false;

            // Clearing first drops icons left from an earlier click, including any set by
            // txtCas_Validating.
            errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena.Clear();

            if (chkZmenaCasu.Checked)
            {
                if (!string.IsNullOrEmpty(txtCas.Text))
                {
                    TimeSpan tsCas;
                    try
                    {
                        // Parsed only to test the format; the text is parsed again for each row
                        // when saving. For example '7:30' passes, while 'abc' throws and marks the
                        // field.
                        tsCas = TimeSpan.Parse(txtCas.Text);
                    }
                    catch
                    {
                        errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena.SetError(txtCas, "Čas příchodu nebo odchodu není ve správném formátu");
                        bolChybaVyskytla = true;
                    }
                }
                else
                {
                    errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena.SetError(txtCas, "Čas příchodu nebo odchodu musí být zadán");
                    bolChybaVyskytla = true;
                }
            }

            if (chkZmenaUdalosti.Checked)
            {
                // The blank first item gives empty text, so leaving it selected counts as no type
                // chosen.
                if (string.IsNullOrEmpty(cmbTypPrichoduOdchodu.Text))
                {
                    errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena.SetError(cmbTypPrichoduOdchodu, "Není zadán typ příchodu nebo odchodu");
                    bolChybaVyskytla = true;
                }
                else
                {
                    errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena.SetError(cmbTypPrichoduOdchodu, "");
                }
            }

            if (bolChybaVyskytla)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Je kliknuto na Ok
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless every checked field is valid. The parent grid is reloaded
            // only after all rows have been processed, so it shows the new values.
            if (CheckData() == false)
            {
                return;
            }

            HromadnaZmenaUdalosti();
            // aktualizace datového gridu
            ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.ZobrazZaznamy();

            Close();
        }

        /// <summary>
        /// Save altered data of all selected rows
        /// </summary>
        /// <returns>Always an empty string</returns>
        private string HromadnaZmenaUdalosti()
        {
            string strAktualizovatPoleVDGV = string.Empty;
            bool bolChybaUlozeni = false;

            bool bolChangeCas = chkZmenaCasu.Checked;
            bool bolChangeUdalost = chkZmenaUdalosti.Checked;
            bool bolChangePoznamku = chkZmenaPoznamky.Checked;
            int intSelectedTypPrichoduOdchoduID = 0;
            int intAktualniZamestnanecID = ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.intAktualniZamestnanecID;
            try
            {
                // The blank string item or a null selection cannot be cast and lands in the catch,
                // giving 0. That value is only written when the type checkbox is ticked, which
                // CheckData already requires to be non-empty.
                intSelectedTypPrichoduOdchoduID = ((ClassLstOverride.lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu.SelectedItem).intTypPrichoduOdchoduID;
            }
            catch
            {
                intSelectedTypPrichoduOdchoduID = 0;
            }

            // Rows come from the list form's grid rather than being passed in, so its current
            // selection decides which records change.
            foreach (DataGridViewRow dataGridViewRowUdalosti in ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.dataGridViewUdalosti.Rows)
            {
                if (dataGridViewRowUdalosti.Selected)
                {
                    int intUdalostID = System.Convert.ToInt32(dataGridViewRowUdalosti.Cells["colUdalostID"].Value);
                    // A null ID cell converts to 0, so rows with no ID, or an ID of zero or less,
                    // are skipped.
                    if (intUdalostID > 0)
                    {
                        if (!UlozZmenuUdalosti(intUdalostID, bolChangeCas, bolChangeUdalost, bolChangePoznamku, 
                            txtCas.Text, intSelectedTypPrichoduOdchoduID, txtPoznamka.Text))
                        {
                            bolChybaUlozeni = true;
                        }
                    }
                }
            }

            if (bolChybaUlozeni)
            {
                MessageBox.Show("Některé události se nepodařilo změnit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return strAktualizovatPoleVDGV;
        }

        private bool UlozZmenuUdalosti(
            int intUdalostID,
            bool bolZmenaCasu, bool bolZmenaUdalosti, bool bolZmenaPoznamky,
            string strCas, int intTypPrichoduOdchoduID, string strPoznamka)
        {
            bool bolDataSaved = false;
            DateTime dtmZaznamuVytvoren = DateTime.Now;
            DateTime? datDatumCas = null;
            DateTime? datDatumCasNew = null;
            CultureInfo culture = new CultureInfo("cs-CZ");
            string strSql = string.Empty;
            string strSql2 = string.Empty;

            // doplnění dynamického sql 

            // začátek sql
            strSql = "UPDATE tblPrichodyOdchody SET ";
            // Each flag appends its own column. The three columns after these are always added, so
            // the string always ends in a comma and space before trimming.
            if (bolZmenaCasu)
            {
                strSql += "DatumCas = @DatumCas, ";
            }
            if (bolZmenaUdalosti)
            {
                strSql += "TypPrichoduOdchoduID = @TypPrichoduOdchoduID, ";
            }
            if (bolZmenaPoznamky) 
            {
                strSql += "Poznamka = @Poznamka, ";
            }
            strSql += "TS_PosledniCasEditace = @PosledniCasEditace, ";
            // pokud byl zdroj Online, tak přehodím na OnlineEditovany
            strSql += "ZdrojID = @ZdrojID, ";
            strSql += "NaposledyEditovaluzivatelID = @NaposledyEditovaluzivatelID, ";

            // Trim carka na konci
            if (!string.IsNullOrEmpty(strSql))
            {
                // Removes the final comma and space and adds one space. For example '... =
                // @NaposledyEditovaluzivatelID, ' becomes '... = @NaposledyEditovaluzivatelID ' so
                // WHERE follows cleanly.
                strSql = strSql.Substring(0, strSql.Length - 2) + " ";
            }
            // konec sql
            strSql2 = "WHERE UdalostID = @UdalostID";
            strSql += strSql2;

            // Loads the stored record to get its current date and source. The new time is placed
            // on that record's own day.
            ClassPrichodyOdchody.PrichodOdchod cpo = new ClassPrichodyOdchody.PrichodOdchod(intUdalostID);

            if (bolZmenaCasu)
            {
                try
                {
                    datDatumCas = cpo.datDatumCas;
                }
                catch
                {
                    // If the stored date cannot be read, this row stays unchanged and the method
                    // returns false.
                    return bolDataSaved;
                }

                try
                {
                    TimeSpan timeSpan = System.TimeSpan.Parse(strCas);
                    // Keeps the stored date and takes only hours and minutes from the input, with
                    // seconds set to 0. For a record stored at 08:12:45 and input '7:30', the
                    // saved value is 07:30:00 on the same day.
                    datDatumCasNew = new DateTime(datDatumCas.Value.Year, datDatumCas.Value.Month, datDatumCas.Value.Day, timeSpan.Hours, timeSpan.Minutes, 0);
                }
                catch
                {
                    // An unparsable time leaves this row unchanged and returns false.
                    return bolDataSaved;
                }
            }

            int Zdroj = cpo.intZdrojID.Value;
            // Any other source value is written back as it was.
            if (Zdroj == 1) // Zdroj = 'Online'
            {
                Zdroj = 2; // Zdroj = 'OnlineEditovany'
            }

            // Keys are added under the same flags as the placeholders above, so every name in the
            // SQL gets exactly one value.
            Dictionary<string, object> dictionaryParams = new Dictionary<string, object>();
            if (bolZmenaCasu)
            {
                dictionaryParams.Add("@DatumCas", datDatumCasNew);
            }
            if (bolZmenaUdalosti)
            {
                dictionaryParams.Add("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID);
            }
            if (bolZmenaPoznamky)
            {
                dictionaryParams.Add("@Poznamka", strPoznamka);
            }
            // One timestamp taken at the start of the call marks this row's edit time.
            dictionaryParams.Add("@PosledniCasEditace", dtmZaznamuVytvoren);
            dictionaryParams.Add("@ZdrojID", Zdroj);
            dictionaryParams.Add("@NaposledyEditovaluzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            dictionaryParams.Add("@UdalostID", intUdalostID);

            // The result of this call becomes the method's return value.
            if (ClassSpolecneMetody.ExecuteNonQuery2(strSql, dictionaryParams, false))
            {
                bolDataSaved = true;
            }

            return bolDataSaved;
        }

        private void txtCas_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control. Marking it handled keeps the key from
            // reaching the text box.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                this.SelectNextControl((Control)this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void txtCas_Validating(object sender, CancelEventArgs e)
        {
            // Passes the 'H:mm' pattern and the shared error provider; sender and e let the helper
            // act on this text box's validation.
            mirator.CheckData.TimeSpanField("H:mm", errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena, sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and, with it, the error provider created inside it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three inputs start disabled and the note is capped at 255
        /// characters. Storno has DialogResult.Cancel, so it closes the dialog without any handler
        /// or save.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            txtPoznamka = new TextBox();
            txtCas = new TextBox();
            PanelBtn = new Panel();
            btnStorno = new Button();
            btnOK = new Button();
            cmbTypPrichoduOdchodu = new ComboBox();
            chkZmenaCasu = new CheckBox();
            chkZmenaUdalosti = new CheckBox();
            chkZmenaPoznamky = new CheckBox();
            errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena = new ErrorProvider(components);
            PanelBtn.SuspendLayout();
            ((ISupportInitialize)errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena).BeginInit();
            SuspendLayout();
            // 
            // txtPoznamka
            // 
            txtPoznamka.Enabled = false;
            txtPoznamka.Location = new Point(153, 75);
            txtPoznamka.MaxLength = 255;
            txtPoznamka.Multiline = true;
            txtPoznamka.Name = "txtPoznamka";
            txtPoznamka.Size = new Size(206, 53);
            txtPoznamka.TabIndex = 16;
            // 
            // txtCas
            // 
            txtCas.Enabled = false;
            txtCas.Location = new Point(153, 22);
            txtCas.Name = "txtCas";
            txtCas.Size = new Size(72, 20);
            txtCas.TabIndex = 12;
            txtCas.TextAlign = HorizontalAlignment.Center;
            txtCas.KeyPress += new KeyPressEventHandler(txtCas_KeyPress);
            txtCas.Validating += new CancelEventHandler(txtCas_Validating);
            // 
            // PanelBtn
            // 
            PanelBtn.BackColor = Color.Gainsboro;
            PanelBtn.Controls.Add(btnStorno);
            PanelBtn.Controls.Add(btnOK);
            PanelBtn.Dock = DockStyle.Right;
            PanelBtn.Location = new Point(370, 0);
            PanelBtn.Name = "PanelBtn";
            PanelBtn.Size = new Size(112, 145);
            PanelBtn.TabIndex = 17;
            // 
            // btnStorno
            // 
            btnStorno.DialogResult = DialogResult.Cancel;
            btnStorno.Location = new Point(4, 53);
            btnStorno.Name = "btnStorno";
            btnStorno.Size = new Size(104, 40);
            btnStorno.TabIndex = 1;
            btnStorno.TabStop = false;
            btnStorno.Text = "Storno";
            btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(4, 9);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(104, 40);
            btnOK.TabIndex = 0;
            btnOK.TabStop = false;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // cmbTypPrichoduOdchodu
            // 
            cmbTypPrichoduOdchodu.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTypPrichoduOdchodu.Enabled = false;
            cmbTypPrichoduOdchodu.FlatStyle = FlatStyle.Flat;
            cmbTypPrichoduOdchodu.FormattingEnabled = true;
            cmbTypPrichoduOdchodu.Location = new Point(153, 48);
            cmbTypPrichoduOdchodu.Name = "cmbTypPrichoduOdchodu";
            cmbTypPrichoduOdchodu.Size = new Size(206, 21);
            cmbTypPrichoduOdchodu.TabIndex = 14;
            // 
            // chkZmenaCasu
            // 
            chkZmenaCasu.AutoSize = true;
            chkZmenaCasu.Location = new Point(12, 23);
            chkZmenaCasu.Name = "chkZmenaCasu";
            chkZmenaCasu.Size = new Size(44, 17);
            chkZmenaCasu.TabIndex = 18;
            chkZmenaCasu.Text = "Čas";
            chkZmenaCasu.UseVisualStyleBackColor = true;
            chkZmenaCasu.CheckedChanged += new EventHandler(chkZmenaCasu_CheckedChanged);
            // 
            // chkZmenaUdalosti
            // 
            chkZmenaUdalosti.AutoSize = true;
            chkZmenaUdalosti.Location = new Point(12, 50);
            chkZmenaUdalosti.Name = "chkZmenaUdalosti";
            chkZmenaUdalosti.Size = new Size(138, 17);
            chkZmenaUdalosti.TabIndex = 19;
            chkZmenaUdalosti.Text = "Typ příchodu/odchodu";
            chkZmenaUdalosti.UseVisualStyleBackColor = true;
            chkZmenaUdalosti.CheckedChanged += new EventHandler(chkZmenaUdalosti_CheckedChanged);
            // 
            // chkZmenaPoznamky
            // 
            chkZmenaPoznamky.AutoSize = true;
            chkZmenaPoznamky.Location = new Point(12, 77);
            chkZmenaPoznamky.Name = "chkZmenaPoznamky";
            chkZmenaPoznamky.Size = new Size(76, 17);
            chkZmenaPoznamky.TabIndex = 20;
            chkZmenaPoznamky.Text = "Poznámka";
            chkZmenaPoznamky.UseVisualStyleBackColor = true;
            chkZmenaPoznamky.CheckedChanged += new EventHandler(chkZmenaPoznamky_CheckedChanged);
            // 
            // errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena
            // 
            errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena.ContainerControl = this;
            // 
            // frmSeznamPrichoduOdchodu_HromadnaZmena
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(482, 145);
            Controls.Add(chkZmenaPoznamky);
            Controls.Add(chkZmenaUdalosti);
            Controls.Add(chkZmenaCasu);
            Controls.Add(txtPoznamka);
            Controls.Add(txtCas);
            Controls.Add(PanelBtn);
            Controls.Add(cmbTypPrichoduOdchodu);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSeznamPrichoduOdchodu_HromadnaZmena";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hromadná změna událostí";
            Load += new EventHandler(frmSeznamPrichoduOdchodu_HromadnaZmena_Load);
            PanelBtn.ResumeLayout(false);
            ((ISupportInitialize)errorProvider_frmSeznamPrichoduOdchodu_HromadnaZmena).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
