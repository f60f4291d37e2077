namespace EvvoVel
{
    public class _XXX_frm3_ZmenaHesla : System.Windows.Forms.Form
    {
        private bool bolZmenitHeslo = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnPredchozi;
        private System.Windows.Forms.Button btnDalsi;
        private System.Windows.Forms.PictureBox pictureBox_ZobrazHeslo;
        private System.Windows.Forms.TextBox txtNoveHeslo;
        private System.Windows.Forms.PictureBox pictureBox_ZobrazHeslo2;
        private System.Windows.Forms.TextBox txtNoveHesloPotvrzeni;
        private System.Windows.Forms.Label lblNoveHeslo;
        private System.Windows.Forms.Label lblNoveHesloPotvrzeni;
        private System.Windows.Forms.ErrorProvider errorProvider_frm3_ZmenaHesla;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label lblZmenaHesla;
        internal System.Windows.Forms.CheckBox chkPonechatStavajiciHeslo;
        internal System.Windows.Forms.TextBox txtInfoDefaultHeslo;

        public _XXX_frm3_ZmenaHesla()
        {
            this.InitializeComponent();
        }

        private void frm3_ZmenaHesla_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void btnPredchozi_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        private void btnDalsi_Click(object sender, System.EventArgs e)
        {
            if (!this.chkPonechatStavajiciHeslo.Checked && !this.bolZmenitHeslo)
            {
                System.Windows.Forms.MessageBox.Show("Nebylo zadáno nové heslo.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                if (this.bolZmenitHeslo && !this.NastavNoveHeslo())
                {
                    return;
                }
                EvvoVel.ClassObsluhaFormularu.Zobraz_frm2_SQL_CS();
                this.Hide();
            }
        }

        private void pictureBox_ZobrazHeslo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.txtNoveHeslo.PasswordChar = '\0';
        }

        private void pictureBox_ZobrazHeslo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.txtNoveHeslo.PasswordChar = '●';
        }

        private void pictureBox_ZobrazHeslo2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.txtNoveHesloPotvrzeni.PasswordChar = '\0';
        }
        private void pictureBox_ZobrazHeslo2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.txtNoveHesloPotvrzeni.PasswordChar = '●';
        }

        bool NastavNoveHeslo()
        {
            bool functionReturnValue = false;
            string strNoveHesloHash = string.Empty;

            if (this.txtNoveHeslo.Text == this.txtNoveHesloPotvrzeni.Text)
            {
                strNoveHesloHash = mirator.Other.GetSHA512Hash(this.txtNoveHeslo.Text + ClassGlobalniPromenne.strPasswdSalt);

                Microsoft.Win32.RegistryKey el_regKey = null;
                try
                {
                    el_regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GARNOBEX\DochazkaGalsanix\", true);
                    if (el_regKey != null)
                    {
                        try
                        {
                            el_regKey.SetValue("DBSetupPasswd", strNoveHesloHash, Microsoft.Win32.RegistryValueKind.String);
                            functionReturnValue = true;
                        }
                        catch (System.Exception)
                        {
                            System.Windows.Forms.MessageBox.Show("Nepodařilo se zapsat nové heslo. Problém je možné vyřešit spuštěním programu jako administrátor, v případě přetrvávání problému kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Nepodařilo se přečíst data z registru. Problém je možné vyřešit opětovnou instalací programu, v případě přetrvávání problému kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Nemáte oprávnění zápisu do registru, heslo nelze změnit. Zkuste spustit znovu konfigraci systému jako správce, případně se obraťte na správce vašeho systému.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                finally
                {
                    if (el_regKey != null)
                    {
                        el_regKey.Close();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nové heslo musíte zadat 2x stejně.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.errorProvider_frm3_ZmenaHesla.SetError(this.txtNoveHeslo, "Hesla se musí shodovat.");
                this.errorProvider_frm3_ZmenaHesla.SetError(this.txtNoveHesloPotvrzeni, "Hesla se musí shodovat.");
            }
            return functionReturnValue;
        }

        private void txtNoveHeslo_TextChanged(object sender, System.EventArgs e)
        {
            this.bolZmenitHeslo = this.txtNoveHeslo.Text.Length > 0 || this.txtNoveHesloPotvrzeni.Text.Length > 0;
        }

        private void txtNoveHesloPotvrzeni_TextChanged(object sender, System.EventArgs e)
        {
            this.bolZmenitHeslo = this.txtNoveHeslo.Text.Length > 0 || this.txtNoveHesloPotvrzeni.Text.Length > 0;
        }

        private void chkZmenitHeslo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkPonechatStavajiciHeslo.Checked)
            {
                this.txtNoveHeslo.Text = string.Empty;
                this.txtNoveHesloPotvrzeni.Text = string.Empty;
                this.bolZmenitHeslo = false;
                this.txtNoveHeslo.Enabled = false;
                this.txtNoveHesloPotvrzeni.Enabled = false;
            }
            else
            {
                this.bolZmenitHeslo = false;
                this.txtNoveHeslo.Enabled = true;
                this.txtNoveHesloPotvrzeni.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_XXX_frm3_ZmenaHesla));
            this.btnPredchozi = new System.Windows.Forms.Button();
            this.btnDalsi = new System.Windows.Forms.Button();
            this.pictureBox_ZobrazHeslo = new System.Windows.Forms.PictureBox();
            this.txtNoveHeslo = new System.Windows.Forms.TextBox();
            this.pictureBox_ZobrazHeslo2 = new System.Windows.Forms.PictureBox();
            this.txtNoveHesloPotvrzeni = new System.Windows.Forms.TextBox();
            this.lblNoveHeslo = new System.Windows.Forms.Label();
            this.lblNoveHesloPotvrzeni = new System.Windows.Forms.Label();
            this.txtInfoDefaultHeslo = new System.Windows.Forms.TextBox();
            this.errorProvider_frm3_ZmenaHesla = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.chkPonechatStavajiciHeslo = new System.Windows.Forms.CheckBox();
            this.lblZmenaHesla = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZobrazHeslo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZobrazHeslo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frm3_ZmenaHesla)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPredchozi
            // 
            this.btnPredchozi.Location = new System.Drawing.Point(420, 305);
            this.btnPredchozi.Name = "btnPredchozi";
            this.btnPredchozi.Size = new System.Drawing.Size(75, 25);
            this.btnPredchozi.TabIndex = 3;
            this.btnPredchozi.Text = "Předchozí";
            this.btnPredchozi.UseVisualStyleBackColor = true;
            this.btnPredchozi.Click += new System.EventHandler(this.btnPredchozi_Click);
            // 
            // btnDalsi
            // 
            this.btnDalsi.Location = new System.Drawing.Point(500, 305);
            this.btnDalsi.Name = "btnDalsi";
            this.btnDalsi.Size = new System.Drawing.Size(75, 25);
            this.btnDalsi.TabIndex = 2;
            this.btnDalsi.Text = "Další";
            this.btnDalsi.UseVisualStyleBackColor = true;
            this.btnDalsi.Click += new System.EventHandler(this.btnDalsi_Click);
            // 
            // pictureBox_ZobrazHeslo
            // 
            this.pictureBox_ZobrazHeslo.ErrorImage = null;
            this.pictureBox_ZobrazHeslo.Image = global::EvvoVel.Properties.Resources.ico_show_passwd_16x16;
            this.pictureBox_ZobrazHeslo.Location = new System.Drawing.Point(532, 144);
            this.pictureBox_ZobrazHeslo.Name = "pictureBox_ZobrazHeslo";
            this.pictureBox_ZobrazHeslo.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_ZobrazHeslo.TabIndex = 255;
            this.pictureBox_ZobrazHeslo.TabStop = false;
            this.pictureBox_ZobrazHeslo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ZobrazHeslo_MouseDown);
            this.pictureBox_ZobrazHeslo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ZobrazHeslo_MouseUp);
            // 
            // txtNoveHeslo
            // 
            this.txtNoveHeslo.Location = new System.Drawing.Point(333, 142);
            this.txtNoveHeslo.Name = "txtNoveHeslo";
            this.txtNoveHeslo.PasswordChar = '●';
            this.txtNoveHeslo.Size = new System.Drawing.Size(199, 20);
            this.txtNoveHeslo.TabIndex = 254;
            this.txtNoveHeslo.TextChanged += new System.EventHandler(this.txtNoveHeslo_TextChanged);
            // 
            // pictureBox_ZobrazHeslo2
            // 
            this.pictureBox_ZobrazHeslo2.ErrorImage = null;
            this.pictureBox_ZobrazHeslo2.Image = global::EvvoVel.Properties.Resources.ico_show_passwd_16x16;
            this.pictureBox_ZobrazHeslo2.Location = new System.Drawing.Point(532, 171);
            this.pictureBox_ZobrazHeslo2.Name = "pictureBox_ZobrazHeslo2";
            this.pictureBox_ZobrazHeslo2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_ZobrazHeslo2.TabIndex = 257;
            this.pictureBox_ZobrazHeslo2.TabStop = false;
            this.pictureBox_ZobrazHeslo2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ZobrazHeslo2_MouseDown);
            this.pictureBox_ZobrazHeslo2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ZobrazHeslo2_MouseUp);
            // 
            // txtNoveHesloPotvrzeni
            // 
            this.txtNoveHesloPotvrzeni.Location = new System.Drawing.Point(333, 169);
            this.txtNoveHesloPotvrzeni.Name = "txtNoveHesloPotvrzeni";
            this.txtNoveHesloPotvrzeni.PasswordChar = '●';
            this.txtNoveHesloPotvrzeni.Size = new System.Drawing.Size(199, 20);
            this.txtNoveHesloPotvrzeni.TabIndex = 256;
            this.txtNoveHesloPotvrzeni.TextChanged += new System.EventHandler(this.txtNoveHesloPotvrzeni_TextChanged);
            // 
            // lblNoveHeslo
            // 
            this.lblNoveHeslo.AutoSize = true;
            this.lblNoveHeslo.Location = new System.Drawing.Point(205, 145);
            this.lblNoveHeslo.Name = "lblNoveHeslo";
            this.lblNoveHeslo.Size = new System.Drawing.Size(61, 13);
            this.lblNoveHeslo.TabIndex = 258;
            this.lblNoveHeslo.Text = "Nové heslo";
            // 
            // lblNoveHesloPotvrzeni
            // 
            this.lblNoveHesloPotvrzeni.AutoSize = true;
            this.lblNoveHesloPotvrzeni.Location = new System.Drawing.Point(205, 172);
            this.lblNoveHesloPotvrzeni.Name = "lblNoveHesloPotvrzeni";
            this.lblNoveHesloPotvrzeni.Size = new System.Drawing.Size(115, 13);
            this.lblNoveHesloPotvrzeni.TabIndex = 259;
            this.lblNoveHesloPotvrzeni.Text = "Nové heslo (potvrzení)";
            // 
            // txtInfoDefaultHeslo
            // 
            this.txtInfoDefaultHeslo.Location = new System.Drawing.Point(203, 35);
            this.txtInfoDefaultHeslo.Multiline = true;
            this.txtInfoDefaultHeslo.Name = "txtInfoDefaultHeslo";
            this.txtInfoDefaultHeslo.ReadOnly = true;
            this.txtInfoDefaultHeslo.Size = new System.Drawing.Size(352, 75);
            this.txtInfoDefaultHeslo.TabIndex = 260;
            this.txtInfoDefaultHeslo.Text = "Pro přístup do konfiguračního průvodce bylo použito výchozí heslo.\r\n\r\nZ bezpečnos\r\n" +
    "tních důvodů je doporučeno toto heslo změnit. \r\nPokud chcete ponechat výchozí he\r\n" +
    "slo, klikněte na tlačítko Další.";
            // 
            // errorProvider_frm3_ZmenaHesla
            // 
            this.errorProvider_frm3_ZmenaHesla.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            this.panel1.Controls.Add(this.LogoPictureBox);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 336);
            this.panel1.TabIndex = 261;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.Location = new System.Drawing.Point(0, 75);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(165, 165);
            this.LogoPictureBox.TabIndex = 18;
            this.LogoPictureBox.TabStop = false;
            // 
            // chkPonechatStavajiciHeslo
            // 
            this.chkPonechatStavajiciHeslo.AutoSize = true;
            this.chkPonechatStavajiciHeslo.Location = new System.Drawing.Point(335, 119);
            this.chkPonechatStavajiciHeslo.Name = "chkPonechatStavajiciHeslo";
            this.chkPonechatStavajiciHeslo.Size = new System.Drawing.Size(15, 14);
            this.chkPonechatStavajiciHeslo.TabIndex = 262;
            this.chkPonechatStavajiciHeslo.UseVisualStyleBackColor = true;
            this.chkPonechatStavajiciHeslo.CheckedChanged += new System.EventHandler(this.chkZmenitHeslo_CheckedChanged);
            // 
            // lblZmenaHesla
            // 
            this.lblZmenaHesla.AutoSize = true;
            this.lblZmenaHesla.Location = new System.Drawing.Point(205, 120);
            this.lblZmenaHesla.Name = "lblZmenaHesla";
            this.lblZmenaHesla.Size = new System.Drawing.Size(126, 13);
            this.lblZmenaHesla.TabIndex = 263;
            this.lblZmenaHesla.Text = "Ponechat stávající heslo";
            // 
            // _XXX_frm3_ZmenaHesla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 336);
            this.Controls.Add(this.chkPonechatStavajiciHeslo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtInfoDefaultHeslo);
            this.Controls.Add(this.lblNoveHesloPotvrzeni);
            this.Controls.Add(this.lblNoveHeslo);
            this.Controls.Add(this.pictureBox_ZobrazHeslo2);
            this.Controls.Add(this.txtNoveHesloPotvrzeni);
            this.Controls.Add(this.pictureBox_ZobrazHeslo);
            this.Controls.Add(this.txtNoveHeslo);
            this.Controls.Add(this.btnPredchozi);
            this.Controls.Add(this.btnDalsi);
            this.Controls.Add(this.lblZmenaHesla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm3_ZmenaHesla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Průvodce konfigurací 3/6";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm3_ZmenaHesla_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZobrazHeslo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZobrazHeslo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frm3_ZmenaHesla)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
