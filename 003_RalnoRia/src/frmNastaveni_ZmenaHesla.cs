/*
 * A dialog that shows the user's name when it loads and then saves a new password for that user.
 * Saving runs when OK is clicked or Enter is pressed in the confirmation box. The new password and
 * its confirmation must match exactly. Unless the current-password box is disabled, the typed
 * current password is salted, hashed and compared with the stored hash. On success the new salted
 * hash is written and the form closes, while failures are flagged through the ErrorProvider and
 * message boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using mirator;

namespace RalnoRia
{
    public class frmNastaveni_ZmenaHesla : Form
    {
        private IContainer components;
        private Label lblUzivatel;
        private TextBox txtUzivatel;
        private Label lblPuvodniHeslo;
        private TextBox txtNoveHeslo;
        private Label lblNoveHeslo;
        private TextBox txtNoveHesloPotvrzeni;
        private Label lblNoveHesloPotvrzeni;
        private ErrorProvider errorProvider_frmNastaveni_ZmenaHesla;
        internal Panel PanelBtn;
        private Button btnStorno;
        private Button btnOK;
        internal TextBox txtPuvodniHeslo;

        public frmNastaveni_ZmenaHesla()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads, because the load step reads the user's name by it and
        /// both the read and the update use it as the WHERE key.
        /// </summary>
        public int intUzivatelID { get; set; }

        private void frmNastaveni_ZmenaHesla_Load(object sender, EventArgs e)
        {
            var oUzivatel = new ClassSpolecneMetody.Uzivatel(intUzivatelID);

            this.txtUzivatel.Text = oUzivatel.strUzivatelJmeno;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ZmenaHesla();
        }

        private void ZmenaHesla()
        {
            var strDotaz = string.Empty;
            var strPasswd = string.Empty;
            string strPasswdPuvodni = string.Empty;
            var strPasswdNove = string.Empty;
            var blnKontrolaPuvodnihoOK = false;
            var blnNovePasswdZadany=false;

            // A disabled current-password box turns the check off, so the flag starts true and the
            // database read below is skipped.
            if (!this.txtPuvodniHeslo.Enabled)
            {
                blnKontrolaPuvodnihoOK = true;
            }

            // Clearing first removes error marks left by an earlier failed attempt before new ones
            // are set.
            errorProvider_frmNastaveni_ZmenaHesla.Clear();

            // The comparison is exact and ordinal, and two empty boxes count as equal, so an empty
            // new password passes here.
            if (this.txtNoveHeslo.Text == this.txtNoveHesloPotvrzeni.Text)
            {
                if (!blnKontrolaPuvodnihoOK)
                {
                    strDotaz = "SELECT Heslo FROM tblUzivatele WHERE UzivatelID = " + intUzivatelID;
                    var cn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                    cn.Open();

                    var cmd = new SqlCommand(strDotaz, cn);
                    var objReader = cmd.ExecuteReader();

                    // If no row exists for this user, no flag is set and no message is shown, so
                    // the dialog stays open without feedback.
                    if (objReader.HasRows)
                    {
                        objReader.Read();

                        strPasswd = Convert.ToString(objReader["Heslo"]);

                        // Hashing the typed text with the same global salt used when saving yields
                        // a string that can be compared directly with the stored value.
                        strPasswdPuvodni = Other.GetSHA512Hash(this.txtPuvodniHeslo.Text + ClassGlobalniPromenne.strPasswdSalt);

                        // This is plain string equality, so the stored hash must have exactly the
                        // text form that GetSHA512Hash returns.
                        if (strPasswd == strPasswdPuvodni)
                        {
                            blnNovePasswdZadany = true;
                        }
                        else
                        {
                            this.errorProvider_frmNastaveni_ZmenaHesla.SetError(this.txtPuvodniHeslo, "Není zadáno správné stávající heslo.");
                            MessageBox.Show("Není zadáno správné stávající heslo.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    objReader.Dispose();
                    cmd.Dispose();
                    cn.Dispose();
                }
                else
                {
                    blnNovePasswdZadany = true;
                }

                if (blnNovePasswdZadany == true)
                {

                    strPasswdNove = Other.GetSHA512Hash(txtNoveHeslo.Text + ClassGlobalniPromenne.strPasswdSalt);

                    // The bracketed token is a placeholder that the next line replaces with
                    // strDBJaDoDBO before the statement runs.
                    strDotaz = "UPDATE [dbGalsanixCfgDB]tblUzivatele SET Heslo = '" + strPasswdNove + "' WHERE UzivatelID = " + intUzivatelID;
                    ClassSpolecneMetody.ExecuteNonQuery(strDotaz.Replace("[dbGalsanixCfgDB]", ClassGlobalniPromenne.strDBJaDoDBO));

                    MessageBox.Show("Heslo bylo změněno.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The form closes only after a successful save, so every failure path leaves
                    // it open for another try.
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Nové heslo musíte zadat 2x stejně.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.errorProvider_frmNastaveni_ZmenaHesla.SetError(this.txtNoveHeslo, "Hesla se musí shodovat.");
                this.errorProvider_frmNastaveni_ZmenaHesla.SetError(this.txtNoveHesloPotvrzeni, "Hesla se musí shodovat.");
            }
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtNoveHesloPotvrzeni_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is a carriage return, so pressing Enter in the confirmation box does
            // the same as clicking OK.
            if (e.KeyChar == (char)13)
            {
                ZmenaHesla();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNastaveni_ZmenaHesla));
            this.lblUzivatel = new Label();
            this.txtUzivatel = new TextBox();
            this.txtPuvodniHeslo = new TextBox();
            this.lblPuvodniHeslo = new Label();
            this.txtNoveHeslo = new TextBox();
            this.lblNoveHeslo = new Label();
            this.txtNoveHesloPotvrzeni = new TextBox();
            this.lblNoveHesloPotvrzeni = new Label();
            this.errorProvider_frmNastaveni_ZmenaHesla = new ErrorProvider(this.components);
            this.PanelBtn = new Panel();
            this.btnStorno = new Button();
            this.btnOK = new Button();
            ((ISupportInitialize)this.errorProvider_frmNastaveni_ZmenaHesla).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUzivatel
            // 
            this.lblUzivatel.AutoSize = true;
            this.lblUzivatel.Location = new Point(12, 30);
            this.lblUzivatel.Name = "lblUzivatel";
            this.lblUzivatel.Size = new Size(45, 13);
            this.lblUzivatel.TabIndex = 0;
            this.lblUzivatel.Text = "Uživatel";
            // 
            // txtUzivatel
            // 
            this.txtUzivatel.BackColor = SystemColors.Window;
            this.txtUzivatel.Location = new Point(97, 27);
            this.txtUzivatel.Name = "txtUzivatel";
            this.txtUzivatel.ReadOnly = true;
            this.txtUzivatel.Size = new Size(123, 20);
            this.txtUzivatel.TabIndex = 1;
            this.txtUzivatel.TabStop = false;
            // 
            // txtPuvodniHeslo
            // 
            this.txtPuvodniHeslo.Location = new Point(97, 62);
            this.txtPuvodniHeslo.Name = "txtPuvodniHeslo";
            this.txtPuvodniHeslo.PasswordChar = '*';
            this.txtPuvodniHeslo.Size = new Size(123, 20);
            this.txtPuvodniHeslo.TabIndex = 3;
            // 
            // lblPuvodniHeslo
            // 
            this.lblPuvodniHeslo.AutoSize = true;
            this.lblPuvodniHeslo.Location = new Point(12, 65);
            this.lblPuvodniHeslo.Name = "lblPuvodniHeslo";
            this.lblPuvodniHeslo.Size = new Size(76, 13);
            this.lblPuvodniHeslo.TabIndex = 2;
            this.lblPuvodniHeslo.Text = "Původní heslo";
            // 
            // txtNoveHeslo
            // 
            this.txtNoveHeslo.Location = new Point(97, 99);
            this.txtNoveHeslo.Name = "txtNoveHeslo";
            this.txtNoveHeslo.PasswordChar = '*';
            this.txtNoveHeslo.Size = new Size(123, 20);
            this.txtNoveHeslo.TabIndex = 5;
            // 
            // lblNoveHeslo
            // 
            this.lblNoveHeslo.AutoSize = true;
            this.lblNoveHeslo.Location = new Point(12, 102);
            this.lblNoveHeslo.Name = "lblNoveHeslo";
            this.lblNoveHeslo.Size = new Size(61, 13);
            this.lblNoveHeslo.TabIndex = 4;
            this.lblNoveHeslo.Text = "Nové heslo";
            // 
            // txtNoveHesloPotvrzeni
            // 
            this.txtNoveHesloPotvrzeni.Location = new Point(97, 135);
            this.txtNoveHesloPotvrzeni.Name = "txtNoveHesloPotvrzeni";
            this.txtNoveHesloPotvrzeni.PasswordChar = '*';
            this.txtNoveHesloPotvrzeni.Size = new Size(123, 20);
            this.txtNoveHesloPotvrzeni.TabIndex = 7;
            this.txtNoveHesloPotvrzeni.KeyPress += new KeyPressEventHandler(this.txtNoveHesloPotvrzeni_KeyPress);
            // 
            // lblNoveHesloPotvrzeni
            // 
            this.lblNoveHesloPotvrzeni.AutoSize = true;
            this.lblNoveHesloPotvrzeni.Location = new Point(12, 138);
            this.lblNoveHesloPotvrzeni.Name = "lblNoveHesloPotvrzeni";
            this.lblNoveHesloPotvrzeni.Size = new Size(61, 13);
            this.lblNoveHesloPotvrzeni.TabIndex = 6;
            this.lblNoveHesloPotvrzeni.Text = "Nové heslo";
            // 
            // errorProvider_frmNastaveni_ZmenaHesla
            // 
            this.errorProvider_frmNastaveni_ZmenaHesla.ContainerControl = this;
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = DockStyle.Right;
            this.PanelBtn.Location = new Point(239, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new Size(114, 170);
            this.PanelBtn.TabIndex = 143;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = DialogResult.Cancel;
            this.btnStorno.Location = new Point(5, 71);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new Size(104, 40);
            this.btnStorno.TabIndex = 11;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(5, 27);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(104, 40);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmNastaveni_ZmenaHesla
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(353, 170);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.txtNoveHesloPotvrzeni);
            this.Controls.Add(this.lblNoveHesloPotvrzeni);
            this.Controls.Add(this.txtNoveHeslo);
            this.Controls.Add(this.lblNoveHeslo);
            this.Controls.Add(this.txtPuvodniHeslo);
            this.Controls.Add(this.lblPuvodniHeslo);
            this.Controls.Add(this.txtUzivatel);
            this.Controls.Add(this.lblUzivatel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastaveni_ZmenaHesla";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Změna hesla";
            this.Load += new EventHandler(this.frmNastaveni_ZmenaHesla_Load);
            ((ISupportInitialize)this.errorProvider_frmNastaveni_ZmenaHesla).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
