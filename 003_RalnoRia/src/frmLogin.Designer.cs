namespace RalnoRia
{
    partial class frmLogin
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TextBox txtUzivatelLogin;
        internal System.Windows.Forms.TextBox txtHeslo;
        private System.Windows.Forms.Label lblUzivatelLogin;
        private System.Windows.Forms.Label lblHeslo;
        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnKonec;
        internal System.Windows.Forms.Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.txtUzivatelLogin = new System.Windows.Forms.TextBox();
            this.txtHeslo = new System.Windows.Forms.TextBox();
            this.lblUzivatelLogin = new System.Windows.Forms.Label();
            this.lblHeslo = new System.Windows.Forms.Label();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnKonec = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUzivatelLogin
            // 
            this.lblUzivatelLogin.AutoSize = true;
            this.lblUzivatelLogin.Location = new System.Drawing.Point(12, 15);
            this.lblUzivatelLogin.Name = "lblUzivatelLogin";
            this.lblUzivatelLogin.Size = new System.Drawing.Size(102, 13);
            this.lblUzivatelLogin.TabIndex = 10;
            this.lblUzivatelLogin.Text = "Přihlašovací jméno:";
            // 
            // txtUzivatelLogin
            // 
            this.txtUzivatelLogin.Location = new System.Drawing.Point(12, 31);
            this.txtUzivatelLogin.MaxLength = 50;
            this.txtUzivatelLogin.Name = "txtUzivatelLogin";
            this.txtUzivatelLogin.Size = new System.Drawing.Size(220, 20);
            this.txtUzivatelLogin.TabIndex = 0;
            // 
            // lblHeslo
            // 
            this.lblHeslo.AutoSize = true;
            this.lblHeslo.Location = new System.Drawing.Point(12, 60);
            this.lblHeslo.Name = "lblHeslo";
            this.lblHeslo.Size = new System.Drawing.Size(37, 13);
            this.lblHeslo.TabIndex = 11;
            this.lblHeslo.Text = "Heslo:";
            // 
            // txtHeslo
            // 
            this.txtHeslo.Location = new System.Drawing.Point(12, 76);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.PasswordChar = '*';
            this.txtHeslo.Size = new System.Drawing.Size(220, 20);
            this.txtHeslo.TabIndex = 1;
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnKonec);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(246, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(112, 124);
            this.PanelBtn.TabIndex = 12;
            // 
            // btnKonec
            // 
            this.btnKonec.Location = new System.Drawing.Point(4, 56);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(104, 40);
            this.btnKonec.TabIndex = 3;
            this.btnKonec.Text = "Konec";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(4, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Přihlásit";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 124);
            this.ControlBox = false;
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.txtHeslo);
            this.Controls.Add(this.lblHeslo);
            this.Controls.Add(this.txtUzivatelLogin);
            this.Controls.Add(this.lblUzivatelLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Přihlášení uživatele";
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
