namespace RalnoRia
{
    partial class frmAboutBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAboutBox));
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.lblProgram = new System.Windows.Forms.Label();
            this.lblVerzeProgramu = new System.Windows.Forms.Label();
            this.linkLabelAktivovaneStanice = new System.Windows.Forms.LinkLabel();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFirma = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.lblCisloLicence = new System.Windows.Forms.Label();
            this.txtCisloLicence = new System.Windows.Forms.TextBox();
            this.lblPlatnostLicenceDo = new System.Windows.Forms.Label();
            this.txtPlatnostLicenceDo = new System.Windows.Forms.TextBox();
            this.lblSWMDo = new System.Windows.Forms.Label();
            this.txtSWMDo = new System.Windows.Forms.TextBox();
            this.lblPocetStanic = new System.Windows.Forms.Label();
            this.txtPocetStanic = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            this.panel1.Controls.Add(this.LogoPictureBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 260);
            this.panel1.TabIndex = 0;
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.Location = new System.Drawing.Point(0, 47);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(165, 165);
            this.LogoPictureBox.TabIndex = 0;
            this.LogoPictureBox.TabStop = false;
            // 
            // lblProgram
            // 
            this.lblProgram.AutoSize = true;
            this.lblProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgram.Location = new System.Drawing.Point(173, 14);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.TabIndex = 1;
            this.lblVerzeProgramu.AutoSize = true;
            this.lblVerzeProgramu.Location = new System.Drawing.Point(173, 40);
            this.lblVerzeProgramu.Name = "lblVerzeProgramu";
            this.lblVerzeProgramu.TabIndex = 2;
            this.lblFirma.AutoSize = true;
            this.lblFirma.Location = new System.Drawing.Point(173, 83);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Text = "Firma";
            this.txtFirma.Location = new System.Drawing.Point(320, 80);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.ReadOnly = true;
            this.txtFirma.Size = new System.Drawing.Size(190, 20);
            this.txtFirma.TabIndex = 10;
            this.lblCisloLicence.AutoSize = true;
            this.lblCisloLicence.Location = new System.Drawing.Point(173, 109);
            this.lblCisloLicence.Name = "lblCisloLicence";
            this.lblCisloLicence.Text = "Číslo licence";
            this.txtCisloLicence.Location = new System.Drawing.Point(320, 106);
            this.txtCisloLicence.Name = "txtCisloLicence";
            this.txtCisloLicence.ReadOnly = true;
            this.txtCisloLicence.Size = new System.Drawing.Size(190, 20);
            this.txtCisloLicence.TabIndex = 11;
            this.lblPlatnostLicenceDo.AutoSize = true;
            this.lblPlatnostLicenceDo.Location = new System.Drawing.Point(173, 135);
            this.lblPlatnostLicenceDo.Name = "lblPlatnostLicenceDo";
            this.lblPlatnostLicenceDo.Text = "Platnost licence do";
            this.txtPlatnostLicenceDo.Location = new System.Drawing.Point(320, 132);
            this.txtPlatnostLicenceDo.Name = "txtPlatnostLicenceDo";
            this.txtPlatnostLicenceDo.ReadOnly = true;
            this.txtPlatnostLicenceDo.Size = new System.Drawing.Size(190, 20);
            this.txtPlatnostLicenceDo.TabIndex = 12;
            this.lblSWMDo.AutoSize = true;
            this.lblSWMDo.Location = new System.Drawing.Point(173, 161);
            this.lblSWMDo.Name = "lblSWMDo";
            this.lblSWMDo.Text = "Aktualizace a podpora do";
            this.txtSWMDo.Location = new System.Drawing.Point(320, 158);
            this.txtSWMDo.Name = "txtSWMDo";
            this.txtSWMDo.ReadOnly = true;
            this.txtSWMDo.Size = new System.Drawing.Size(190, 20);
            this.txtSWMDo.TabIndex = 13;
            this.lblPocetStanic.AutoSize = true;
            this.lblPocetStanic.Location = new System.Drawing.Point(173, 187);
            this.lblPocetStanic.Name = "lblPocetStanic";
            this.lblPocetStanic.Text = "Aktivované stanice";
            this.txtPocetStanic.Location = new System.Drawing.Point(320, 184);
            this.txtPocetStanic.Name = "txtPocetStanic";
            this.txtPocetStanic.ReadOnly = true;
            this.txtPocetStanic.Size = new System.Drawing.Size(190, 20);
            this.txtPocetStanic.TabIndex = 14;
            // 
            // linkLabelAktivovaneStanice
            // 
            this.linkLabelAktivovaneStanice.AutoSize = true;
            this.linkLabelAktivovaneStanice.Location = new System.Drawing.Point(317, 214);
            this.linkLabelAktivovaneStanice.Name = "linkLabelAktivovaneStanice";
            this.linkLabelAktivovaneStanice.TabIndex = 20;
            this.linkLabelAktivovaneStanice.TabStop = true;
            this.linkLabelAktivovaneStanice.Text = "Seznam aktivovaných stanic";
            this.linkLabelAktivovaneStanice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAktivovaneStanice_LinkClicked);
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(521, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(113, 260);
            this.PanelBtn.TabIndex = 30;
            this.btnOK.Location = new System.Drawing.Point(6, 22);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 38);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 260);
            this.Controls.Add(this.lblFirma);
            this.Controls.Add(this.txtFirma);
            this.Controls.Add(this.lblCisloLicence);
            this.Controls.Add(this.txtCisloLicence);
            this.Controls.Add(this.lblPlatnostLicenceDo);
            this.Controls.Add(this.txtPlatnostLicenceDo);
            this.Controls.Add(this.lblSWMDo);
            this.Controls.Add(this.txtSWMDo);
            this.Controls.Add(this.lblPocetStanic);
            this.Controls.Add(this.txtPocetStanic);
            this.Controls.Add(this.linkLabelAktivovaneStanice);
            this.Controls.Add(this.lblVerzeProgramu);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PanelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "O programu";
            this.Load += new System.EventHandler(this.frmAboutBox_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.Label lblVerzeProgramu;
        private System.Windows.Forms.LinkLabel linkLabelAktivovaneStanice;
        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblFirma;
        private System.Windows.Forms.TextBox txtFirma;
        private System.Windows.Forms.Label lblCisloLicence;
        private System.Windows.Forms.TextBox txtCisloLicence;
        private System.Windows.Forms.Label lblPlatnostLicenceDo;
        private System.Windows.Forms.TextBox txtPlatnostLicenceDo;
        private System.Windows.Forms.Label lblSWMDo;
        private System.Windows.Forms.TextBox txtSWMDo;
        private System.Windows.Forms.Label lblPocetStanic;
        private System.Windows.Forms.TextBox txtPocetStanic;
    }
}
