namespace EvvoVel
{
    partial class frm5_VlozeniLicence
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm5_VlozeniLicence));
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.btnKonec = new System.Windows.Forms.Button();
            this.lblPopisPruvodce = new System.Windows.Forms.Label();
            this.lblLicenceInfo = new System.Windows.Forms.Label();
            this.grpLicence = new System.Windows.Forms.GroupBox();
            this.txtPocetZamestnancu = new System.Windows.Forms.TextBox();
            this.lblPocetZamestnancu = new System.Windows.Forms.Label();
            this.txtPocetStanic = new System.Windows.Forms.TextBox();
            this.lblSWMDo = new System.Windows.Forms.Label();
            this.lblPlatnostLicenceDo = new System.Windows.Forms.Label();
            this.txtSWMDo = new System.Windows.Forms.TextBox();
            this.txtPlatnostLicenceDo = new System.Windows.Forms.TextBox();
            this.lblPocetStanic = new System.Windows.Forms.Label();
            this.txtICO = new System.Windows.Forms.TextBox();
            this.lblICO = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.lblFirma = new System.Windows.Forms.Label();
            this.txtLicencniKlic = new System.Windows.Forms.TextBox();
            this.contextMenuStripLK = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripLK_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripLK_File = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLicencniKlic = new System.Windows.Forms.Label();
            this.btnNacteniLicenceOnline = new System.Windows.Forms.Button();
            this.pictureBoxLicenceCheck = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnNacteniLicenceZeSouboru = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.grpLicence.SuspendLayout();
            this.contextMenuStripLK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenceCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.LogoPictureBox);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 336);
            this.panel1.TabIndex = 265;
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
            // btnKonec
            // 
            this.btnKonec.Location = new System.Drawing.Point(497, 304);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(75, 25);
            this.btnKonec.TabIndex = 263;
            this.btnKonec.Text = "Konec";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // lblPopisPruvodce
            // 
            this.lblPopisPruvodce.AutoSize = true;
            this.lblPopisPruvodce.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPopisPruvodce.Location = new System.Drawing.Point(177, 9);
            this.lblPopisPruvodce.Name = "lblPopisPruvodce";
            this.lblPopisPruvodce.Size = new System.Drawing.Size(117, 17);
            this.lblPopisPruvodce.TabIndex = 266;
            this.lblPopisPruvodce.Text = "Vložení licence";
            // 
            // lblLicenceInfo
            // 
            this.lblLicenceInfo.BackColor = System.Drawing.Color.Tomato;
            this.lblLicenceInfo.ForeColor = System.Drawing.Color.Yellow;
            this.lblLicenceInfo.Location = new System.Drawing.Point(177, 271);
            this.lblLicenceInfo.Name = "lblLicenceInfo";
            this.lblLicenceInfo.Size = new System.Drawing.Size(395, 26);
            this.lblLicenceInfo.TabIndex = 269;
            this.lblLicenceInfo.Text = "Vysledek doplnovan programove";
            this.lblLicenceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLicenceInfo.Visible = false;
            // 
            // grpLicence
            // 
            this.grpLicence.Controls.Add(this.txtPocetZamestnancu);
            this.grpLicence.Controls.Add(this.lblPocetZamestnancu);
            this.grpLicence.Controls.Add(this.txtPocetStanic);
            this.grpLicence.Controls.Add(this.lblSWMDo);
            this.grpLicence.Controls.Add(this.lblPlatnostLicenceDo);
            this.grpLicence.Controls.Add(this.txtSWMDo);
            this.grpLicence.Controls.Add(this.txtPlatnostLicenceDo);
            this.grpLicence.Controls.Add(this.lblPocetStanic);
            this.grpLicence.Controls.Add(this.txtICO);
            this.grpLicence.Controls.Add(this.lblICO);
            this.grpLicence.Controls.Add(this.txtFirma);
            this.grpLicence.Controls.Add(this.lblFirma);
            this.grpLicence.Location = new System.Drawing.Point(175, 92);
            this.grpLicence.Name = "grpLicence";
            this.grpLicence.Size = new System.Drawing.Size(397, 177);
            this.grpLicence.TabIndex = 270;
            this.grpLicence.TabStop = false;
            this.grpLicence.Text = "Vlastník licence";
            // 
            // txtPocetZamestnancu
            // 
            this.txtPocetZamestnancu.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetZamestnancu.Enabled = false;
            this.txtPocetZamestnancu.Location = new System.Drawing.Point(117, 71);
            this.txtPocetZamestnancu.Name = "txtPocetZamestnancu";
            this.txtPocetZamestnancu.ReadOnly = true;
            this.txtPocetZamestnancu.Size = new System.Drawing.Size(46, 20);
            this.txtPocetZamestnancu.TabIndex = 7;
            this.txtPocetZamestnancu.TabStop = false;
            this.txtPocetZamestnancu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPocetZamestnancu
            // 
            this.lblPocetZamestnancu.AutoSize = true;
            this.lblPocetZamestnancu.Location = new System.Drawing.Point(12, 74);
            this.lblPocetZamestnancu.Name = "lblPocetZamestnancu";
            this.lblPocetZamestnancu.Size = new System.Drawing.Size(104, 13);
            this.lblPocetZamestnancu.TabIndex = 6;
            this.lblPocetZamestnancu.Text = "Počet zaměstnanců:";
            // 
            // txtPocetStanic
            // 
            this.txtPocetStanic.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetStanic.Enabled = false;
            this.txtPocetStanic.Location = new System.Drawing.Point(117, 97);
            this.txtPocetStanic.Name = "txtPocetStanic";
            this.txtPocetStanic.ReadOnly = true;
            this.txtPocetStanic.Size = new System.Drawing.Size(46, 20);
            this.txtPocetStanic.TabIndex = 9;
            this.txtPocetStanic.TabStop = false;
            this.txtPocetStanic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSWMDo
            // 
            this.lblSWMDo.AutoSize = true;
            this.lblSWMDo.Location = new System.Drawing.Point(12, 152);
            this.lblSWMDo.Name = "lblSWMDo";
            this.lblSWMDo.Size = new System.Drawing.Size(80, 13);
            this.lblSWMDo.TabIndex = 12;
            this.lblSWMDo.Text = "Aktualizace do:";
            // 
            // lblPlatnostLicenceDo
            // 
            this.lblPlatnostLicenceDo.AutoSize = true;
            this.lblPlatnostLicenceDo.Location = new System.Drawing.Point(11, 126);
            this.lblPlatnostLicenceDo.Name = "lblPlatnostLicenceDo";
            this.lblPlatnostLicenceDo.Size = new System.Drawing.Size(85, 13);
            this.lblPlatnostLicenceDo.TabIndex = 10;
            this.lblPlatnostLicenceDo.Text = "Platnost licence:";
            // 
            // txtSWMDo
            // 
            this.txtSWMDo.BackColor = System.Drawing.SystemColors.Window;
            this.txtSWMDo.Enabled = false;
            this.txtSWMDo.Location = new System.Drawing.Point(117, 149);
            this.txtSWMDo.Name = "txtSWMDo";
            this.txtSWMDo.ReadOnly = true;
            this.txtSWMDo.Size = new System.Drawing.Size(69, 20);
            this.txtSWMDo.TabIndex = 13;
            this.txtSWMDo.TabStop = false;
            this.txtSWMDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPlatnostLicenceDo
            // 
            this.txtPlatnostLicenceDo.BackColor = System.Drawing.SystemColors.Window;
            this.txtPlatnostLicenceDo.Enabled = false;
            this.txtPlatnostLicenceDo.Location = new System.Drawing.Point(117, 123);
            this.txtPlatnostLicenceDo.Name = "txtPlatnostLicenceDo";
            this.txtPlatnostLicenceDo.ReadOnly = true;
            this.txtPlatnostLicenceDo.Size = new System.Drawing.Size(69, 20);
            this.txtPlatnostLicenceDo.TabIndex = 11;
            this.txtPlatnostLicenceDo.TabStop = false;
            this.txtPlatnostLicenceDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPocetStanic
            // 
            this.lblPocetStanic.AutoSize = true;
            this.lblPocetStanic.Location = new System.Drawing.Point(12, 100);
            this.lblPocetStanic.Name = "lblPocetStanic";
            this.lblPocetStanic.Size = new System.Drawing.Size(69, 13);
            this.lblPocetStanic.TabIndex = 8;
            this.lblPocetStanic.Text = "Počet stanic:";
            // 
            // txtICO
            // 
            this.txtICO.BackColor = System.Drawing.SystemColors.Window;
            this.txtICO.Enabled = false;
            this.txtICO.Location = new System.Drawing.Point(117, 45);
            this.txtICO.MaxLength = 10;
            this.txtICO.Name = "txtICO";
            this.txtICO.ReadOnly = true;
            this.txtICO.Size = new System.Drawing.Size(100, 20);
            this.txtICO.TabIndex = 3;
            this.txtICO.WordWrap = false;
            // 
            // lblICO
            // 
            this.lblICO.AutoSize = true;
            this.lblICO.Location = new System.Drawing.Point(12, 47);
            this.lblICO.Name = "lblICO";
            this.lblICO.Size = new System.Drawing.Size(28, 13);
            this.lblICO.TabIndex = 2;
            this.lblICO.Text = "IČO:";
            // 
            // txtFirma
            // 
            this.txtFirma.BackColor = System.Drawing.SystemColors.Window;
            this.txtFirma.Enabled = false;
            this.txtFirma.Location = new System.Drawing.Point(117, 19);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.ReadOnly = true;
            this.txtFirma.Size = new System.Drawing.Size(261, 20);
            this.txtFirma.TabIndex = 1;
            // 
            // lblFirma
            // 
            this.lblFirma.AutoSize = true;
            this.lblFirma.Location = new System.Drawing.Point(12, 22);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(35, 13);
            this.lblFirma.TabIndex = 0;
            this.lblFirma.Text = "Firma:";
            // 
            // txtLicencniKlic
            // 
            this.txtLicencniKlic.BackColor = System.Drawing.SystemColors.Window;
            this.txtLicencniKlic.ContextMenuStrip = this.contextMenuStripLK;
            this.txtLicencniKlic.Location = new System.Drawing.Point(292, 46);
            this.txtLicencniKlic.MaxLength = 19;
            this.txtLicencniKlic.Name = "txtLicencniKlic";
            this.txtLicencniKlic.Size = new System.Drawing.Size(137, 20);
            this.txtLicencniKlic.TabIndex = 272;
            this.txtLicencniKlic.TextChanged += new System.EventHandler(this.txtLicencniKlic_TextChanged);
            // 
            // contextMenuStripLK
            // 
            this.contextMenuStripLK.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripLK_Paste,
            this.contextMenuStripLK_File});
            this.contextMenuStripLK.Name = "contextMenuStripLK";
            this.contextMenuStripLK.Size = new System.Drawing.Size(168, 48);
            // 
            // contextMenuStripLK_Paste
            // 
            this.contextMenuStripLK_Paste.Name = "contextMenuStripLK_Paste";
            this.contextMenuStripLK_Paste.Size = new System.Drawing.Size(167, 22);
            this.contextMenuStripLK_Paste.Text = "Vložit ze schránky";
            this.contextMenuStripLK_Paste.Click += new System.EventHandler(this.contextMenuStripLK_Paste_Click);
            // 
            // contextMenuStripLK_File
            // 
            this.contextMenuStripLK_File.Name = "contextMenuStripLK_File";
            this.contextMenuStripLK_File.Size = new System.Drawing.Size(167, 22);
            this.contextMenuStripLK_File.Text = "Vložit ze souboru";
            this.contextMenuStripLK_File.Click += new System.EventHandler(this.contextMenuStripLK_File_Click);
            // 
            // lblLicencniKlic
            // 
            this.lblLicencniKlic.AutoSize = true;
            this.lblLicencniKlic.Location = new System.Drawing.Point(187, 49);
            this.lblLicencniKlic.Name = "lblLicencniKlic";
            this.lblLicencniKlic.Size = new System.Drawing.Size(73, 13);
            this.lblLicencniKlic.TabIndex = 271;
            this.lblLicencniKlic.Text = "Licenční klíč:";
            // 
            // btnNacteniLicenceOnline
            // 
            this.btnNacteniLicenceOnline.Location = new System.Drawing.Point(472, 17);
            this.btnNacteniLicenceOnline.Name = "btnNacteniLicenceOnline";
            this.btnNacteniLicenceOnline.Size = new System.Drawing.Size(100, 36);
            this.btnNacteniLicenceOnline.TabIndex = 273;
            this.btnNacteniLicenceOnline.Text = "Načíst licenci online";
            this.btnNacteniLicenceOnline.UseVisualStyleBackColor = true;
            this.btnNacteniLicenceOnline.Visible = false;
            this.btnNacteniLicenceOnline.Click += new System.EventHandler(this.btnNacteniLicenceOnline_Click);
            // 
            // pictureBoxLicenceCheck
            // 
            this.pictureBoxLicenceCheck.Location = new System.Drawing.Point(430, 46);
            this.pictureBoxLicenceCheck.Name = "pictureBoxLicenceCheck";
            this.pictureBoxLicenceCheck.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLicenceCheck.TabIndex = 277;
            this.pictureBoxLicenceCheck.TabStop = false;
            this.pictureBoxLicenceCheck.Click += new System.EventHandler(this.pictureBoxLicenceCheck_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // btnNacteniLicenceZeSouboru
            // 
            this.btnNacteniLicenceZeSouboru.Location = new System.Drawing.Point(472, 55);
            this.btnNacteniLicenceZeSouboru.Name = "btnNacteniLicenceZeSouboru";
            this.btnNacteniLicenceZeSouboru.Size = new System.Drawing.Size(100, 36);
            this.btnNacteniLicenceZeSouboru.TabIndex = 278;
            this.btnNacteniLicenceZeSouboru.Text = "Načíst licenci ze souboru";
            this.btnNacteniLicenceZeSouboru.UseVisualStyleBackColor = true;
            this.btnNacteniLicenceZeSouboru.Visible = false;
            this.btnNacteniLicenceZeSouboru.Click += new System.EventHandler(this.btnNacteniLicenceZeSouboru_Click);
            // 
            // frm5_VlozeniLicence
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 336);
            this.Controls.Add(this.btnNacteniLicenceZeSouboru);
            this.Controls.Add(this.pictureBoxLicenceCheck);
            this.Controls.Add(this.btnNacteniLicenceOnline);
            this.Controls.Add(this.txtLicencniKlic);
            this.Controls.Add(this.lblLicencniKlic);
            this.Controls.Add(this.lblLicenceInfo);
            this.Controls.Add(this.grpLicence);
            this.Controls.Add(this.lblPopisPruvodce);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnKonec);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm5_VlozeniLicence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Průvodce konfigurací 5/5";
            this.Load += new System.EventHandler(this.frm5_VlozeniLicence_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.grpLicence.ResumeLayout(false);
            this.grpLicence.PerformLayout();
            this.contextMenuStripLK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenceCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Button btnKonec;
        private System.Windows.Forms.Label lblPopisPruvodce;
        private System.Windows.Forms.Label lblLicenceInfo;
        private System.Windows.Forms.GroupBox grpLicence;
        internal System.Windows.Forms.TextBox txtPocetZamestnancu;
        private System.Windows.Forms.Label lblPocetZamestnancu;
        internal System.Windows.Forms.TextBox txtPocetStanic;
        private System.Windows.Forms.Label lblSWMDo;
        private System.Windows.Forms.Label lblPlatnostLicenceDo;
        internal System.Windows.Forms.TextBox txtSWMDo;
        internal System.Windows.Forms.TextBox txtPlatnostLicenceDo;
        private System.Windows.Forms.Label lblPocetStanic;
        private System.Windows.Forms.TextBox txtICO;
        private System.Windows.Forms.Label lblICO;
        private System.Windows.Forms.TextBox txtFirma;
        private System.Windows.Forms.Label lblFirma;
        private System.Windows.Forms.TextBox txtLicencniKlic;
        private System.Windows.Forms.Label lblLicencniKlic;
        private System.Windows.Forms.Button btnNacteniLicenceOnline;
        private System.Windows.Forms.PictureBox pictureBoxLicenceCheck;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLK;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStripLK_Paste;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStripLK_File;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnNacteniLicenceZeSouboru;
    }
}
