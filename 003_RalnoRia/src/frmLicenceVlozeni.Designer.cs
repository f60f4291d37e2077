using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RalnoRia
{
    partial class frmLicenceVlozeni : System.Windows.Forms.Form
    {
        // pro form override dispose, aby se uklidil seznam komponent
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // == DEKLARACE KONTROLERU ==

        // vyzadovano navrhareni formulare
        private System.ComponentModel.IContainer components;

        internal TextBox txtPocetStanic;
        internal TextBox txtSWMDo;
        internal TextBox txtPlatnostLicenceDo;
        internal Panel PanelBtn;
        internal TextBox txtPocetZamestnancu;
        internal TextBox txtPocetStanicAktivnich;
        internal TextBox txtPocetZamestnancuAktivnich;

        // UPOZORNENI: pro upravu je mozno pouzit designer formulare
        // neupravujte kod v editoru!!!!!
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenceVlozeni));
            this.grpLicence = new System.Windows.Forms.GroupBox();
            this.txtPocetStanicAktivnich = new System.Windows.Forms.TextBox();
            this.txtPocetZamestnancuAktivnich = new System.Windows.Forms.TextBox();
            this.lblPocetStanicAktivnich = new System.Windows.Forms.Label();
            this.lblPocetZamestnancuAktivnich = new System.Windows.Forms.Label();
            this.txtPocetZamestnancu = new System.Windows.Forms.TextBox();
            this.lblPocetZamestnancu = new System.Windows.Forms.Label();
            this.txtPocetStanic = new System.Windows.Forms.TextBox();
            this.lblSWMDo = new System.Windows.Forms.Label();
            this.lblPlatnostLicenceDo = new System.Windows.Forms.Label();
            this.txtSWMDo = new System.Windows.Forms.TextBox();
            this.txtPlatnostLicenceDo = new System.Windows.Forms.TextBox();
            this.lblPocetStanic = new System.Windows.Forms.Label();
            this.txtIC = new System.Windows.Forms.TextBox();
            this.lblICO = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.lblFirma = new System.Windows.Forms.Label();
            this.txtLicencniKlic = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_frmLicenceVlozeni = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmLicenceVlozeni_NewLK = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmLicenceVlozeni_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLicencniKlic = new System.Windows.Forms.Label();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnNacteniLicenceOnline = new System.Windows.Forms.Button();
            this.btnNacteniLicenceZeSouboru = new System.Windows.Forms.Button();
            this.lblLicenceInfo = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pictureBoxLicenceCheck = new System.Windows.Forms.PictureBox();
            this.btnNovyLK = new System.Windows.Forms.Button();
            this.grpLicence.SuspendLayout();
            this.contextMenuStrip_frmLicenceVlozeni.SuspendLayout();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenceCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLicence
            // 
            this.grpLicence.Controls.Add(this.txtPocetStanicAktivnich);
            this.grpLicence.Controls.Add(this.txtPocetZamestnancuAktivnich);
            this.grpLicence.Controls.Add(this.lblPocetStanicAktivnich);
            this.grpLicence.Controls.Add(this.lblPocetZamestnancuAktivnich);
            this.grpLicence.Controls.Add(this.txtPocetZamestnancu);
            this.grpLicence.Controls.Add(this.lblPocetZamestnancu);
            this.grpLicence.Controls.Add(this.txtPocetStanic);
            this.grpLicence.Controls.Add(this.lblSWMDo);
            this.grpLicence.Controls.Add(this.lblPlatnostLicenceDo);
            this.grpLicence.Controls.Add(this.txtSWMDo);
            this.grpLicence.Controls.Add(this.txtPlatnostLicenceDo);
            this.grpLicence.Controls.Add(this.lblPocetStanic);
            this.grpLicence.Controls.Add(this.txtIC);
            this.grpLicence.Controls.Add(this.lblICO);
            this.grpLicence.Controls.Add(this.txtFirma);
            this.grpLicence.Controls.Add(this.lblFirma);
            this.grpLicence.Location = new System.Drawing.Point(12, 45);
            this.grpLicence.Name = "grpLicence";
            this.grpLicence.Size = new System.Drawing.Size(318, 179);
            this.grpLicence.TabIndex = 0;
            this.grpLicence.TabStop = false;
            this.grpLicence.Text = "Vlastník licence";
            // 
            // txtPocetStanicAktivnich
            // 
            this.txtPocetStanicAktivnich.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetStanicAktivnich.Location = new System.Drawing.Point(217, 96);
            this.txtPocetStanicAktivnich.Name = "txtPocetStanicAktivnich";
            this.txtPocetStanicAktivnich.ReadOnly = true;
            this.txtPocetStanicAktivnich.Size = new System.Drawing.Size(37, 20);
            this.txtPocetStanicAktivnich.TabIndex = 17;
            this.txtPocetStanicAktivnich.TabStop = false;
            this.txtPocetStanicAktivnich.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPocetZamestnancuAktivnich
            // 
            this.txtPocetZamestnancuAktivnich.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetZamestnancuAktivnich.Location = new System.Drawing.Point(217, 70);
            this.txtPocetZamestnancuAktivnich.Name = "txtPocetZamestnancuAktivnich";
            this.txtPocetZamestnancuAktivnich.ReadOnly = true;
            this.txtPocetZamestnancuAktivnich.Size = new System.Drawing.Size(37, 20);
            this.txtPocetZamestnancuAktivnich.TabIndex = 16;
            this.txtPocetZamestnancuAktivnich.TabStop = false;
            this.txtPocetZamestnancuAktivnich.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPocetStanicAktivnich
            // 
            this.lblPocetStanicAktivnich.AutoSize = true;
            this.lblPocetStanicAktivnich.Location = new System.Drawing.Point(160, 99);
            this.lblPocetStanicAktivnich.Name = "lblPocetStanicAktivnich";
            this.lblPocetStanicAktivnich.Size = new System.Drawing.Size(56, 13);
            this.lblPocetStanicAktivnich.TabIndex = 15;
            this.lblPocetStanicAktivnich.Text = "Aktivních:";
            // 
            // lblPocetZamestnancuAktivnich
            // 
            this.lblPocetZamestnancuAktivnich.AutoSize = true;
            this.lblPocetZamestnancuAktivnich.Location = new System.Drawing.Point(160, 73);
            this.lblPocetZamestnancuAktivnich.Name = "lblPocetZamestnancuAktivnich";
            this.lblPocetZamestnancuAktivnich.Size = new System.Drawing.Size(56, 13);
            this.lblPocetZamestnancuAktivnich.TabIndex = 14;
            this.lblPocetZamestnancuAktivnich.Text = "Aktivních:";
            // 
            // txtPocetZamestnancu
            // 
            this.txtPocetZamestnancu.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetZamestnancu.Location = new System.Drawing.Point(117, 70);
            this.txtPocetZamestnancu.Name = "txtPocetZamestnancu";
            this.txtPocetZamestnancu.ReadOnly = true;
            this.txtPocetZamestnancu.Size = new System.Drawing.Size(37, 20);
            this.txtPocetZamestnancu.TabIndex = 7;
            this.txtPocetZamestnancu.TabStop = false;
            this.txtPocetZamestnancu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPocetZamestnancu
            // 
            this.lblPocetZamestnancu.AutoSize = true;
            this.lblPocetZamestnancu.Location = new System.Drawing.Point(12, 73);
            this.lblPocetZamestnancu.Name = "lblPocetZamestnancu";
            this.lblPocetZamestnancu.Size = new System.Drawing.Size(104, 13);
            this.lblPocetZamestnancu.TabIndex = 6;
            this.lblPocetZamestnancu.Text = "Počet zaměstnanců:";
            // 
            // txtPocetStanic
            // 
            this.txtPocetStanic.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetStanic.Location = new System.Drawing.Point(117, 96);
            this.txtPocetStanic.Name = "txtPocetStanic";
            this.txtPocetStanic.ReadOnly = true;
            this.txtPocetStanic.Size = new System.Drawing.Size(37, 20);
            this.txtPocetStanic.TabIndex = 9;
            this.txtPocetStanic.TabStop = false;
            this.txtPocetStanic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSWMDo
            // 
            this.lblSWMDo.AutoSize = true;
            this.lblSWMDo.Location = new System.Drawing.Point(12, 151);
            this.lblSWMDo.Name = "lblSWMDo";
            this.lblSWMDo.Size = new System.Drawing.Size(80, 13);
            this.lblSWMDo.TabIndex = 12;
            this.lblSWMDo.Text = "Aktualizace do:";
            // 
            // lblPlatnostLicenceDo
            // 
            this.lblPlatnostLicenceDo.AutoSize = true;
            this.lblPlatnostLicenceDo.Location = new System.Drawing.Point(11, 125);
            this.lblPlatnostLicenceDo.Name = "lblPlatnostLicenceDo";
            this.lblPlatnostLicenceDo.Size = new System.Drawing.Size(85, 13);
            this.lblPlatnostLicenceDo.TabIndex = 10;
            this.lblPlatnostLicenceDo.Text = "Platnost licence:";
            // 
            // txtSWMDo
            // 
            this.txtSWMDo.BackColor = System.Drawing.SystemColors.Window;
            this.txtSWMDo.Location = new System.Drawing.Point(117, 148);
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
            this.txtPlatnostLicenceDo.Location = new System.Drawing.Point(117, 122);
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
            this.lblPocetStanic.Location = new System.Drawing.Point(12, 99);
            this.lblPocetStanic.Name = "lblPocetStanic";
            this.lblPocetStanic.Size = new System.Drawing.Size(69, 13);
            this.lblPocetStanic.TabIndex = 8;
            this.lblPocetStanic.Text = "Počet stanic:";
            // 
            // txtIC
            // 
            this.txtIC.BackColor = System.Drawing.SystemColors.Window;
            this.txtIC.Location = new System.Drawing.Point(117, 44);
            this.txtIC.MaxLength = 10;
            this.txtIC.Name = "txtIC";
            this.txtIC.ReadOnly = true;
            this.txtIC.Size = new System.Drawing.Size(92, 20);
            this.txtIC.TabIndex = 5;
            this.txtIC.TabStop = false;
            this.txtIC.WordWrap = false;
            // 
            // lblICO
            // 
            this.lblICO.AutoSize = true;
            this.lblICO.Location = new System.Drawing.Point(12, 47);
            this.lblICO.Name = "lblICO";
            this.lblICO.Size = new System.Drawing.Size(28, 13);
            this.lblICO.TabIndex = 4;
            this.lblICO.Text = "IČO:";
            // 
            // txtFirma
            // 
            this.txtFirma.BackColor = System.Drawing.SystemColors.Window;
            this.txtFirma.Location = new System.Drawing.Point(117, 18);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.ReadOnly = true;
            this.txtFirma.Size = new System.Drawing.Size(195, 20);
            this.txtFirma.TabIndex = 3;
            this.txtFirma.TabStop = false;
            // 
            // lblFirma
            // 
            this.lblFirma.AutoSize = true;
            this.lblFirma.Location = new System.Drawing.Point(12, 21);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(35, 13);
            this.lblFirma.TabIndex = 2;
            this.lblFirma.Text = "Firma:";
            // 
            // txtLicencniKlic
            // 
            this.txtLicencniKlic.BackColor = System.Drawing.SystemColors.Window;
            this.txtLicencniKlic.ContextMenuStrip = this.contextMenuStrip_frmLicenceVlozeni;
            this.txtLicencniKlic.Location = new System.Drawing.Point(129, 13);
            this.txtLicencniKlic.MaxLength = 19;
            this.txtLicencniKlic.Name = "txtLicencniKlic";
            this.txtLicencniKlic.ReadOnly = true;
            this.txtLicencniKlic.Size = new System.Drawing.Size(137, 20);
            this.txtLicencniKlic.TabIndex = 1;
            this.txtLicencniKlic.TabStop = false;
            this.txtLicencniKlic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLicencniKlic.TextChanged += new System.EventHandler(this.txtLicencniKlic_TextChanged);
            // 
            // contextMenuStrip_frmLicenceVlozeni
            // 
            this.contextMenuStrip_frmLicenceVlozeni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmLicenceVlozeni_NewLK,
            this.contextMenuStrip_frmLicenceVlozeni_Paste});
            this.contextMenuStrip_frmLicenceVlozeni.Name = "contextMenuStrip_frmLicenceVlozeni";
            this.contextMenuStrip_frmLicenceVlozeni.Size = new System.Drawing.Size(198, 48);
            this.contextMenuStrip_frmLicenceVlozeni.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_frmLicenceVlozeni_Opening);
            // 
            // contextMenuStrip_frmLicenceVlozeni_NewLK
            // 
            this.contextMenuStrip_frmLicenceVlozeni_NewLK.Name = "contextMenuStrip_frmLicenceVlozeni_NewLK";
            this.contextMenuStrip_frmLicenceVlozeni_NewLK.Size = new System.Drawing.Size(197, 22);
            this.contextMenuStrip_frmLicenceVlozeni_NewLK.Text = "Vložit nový licenční klíč";
            this.contextMenuStrip_frmLicenceVlozeni_NewLK.Click += new System.EventHandler(this.contextMenuStrip_frmLicenceVlozeni_NewLK_Click);
            // 
            // contextMenuStrip_frmLicenceVlozeni_Paste
            // 
            this.contextMenuStrip_frmLicenceVlozeni_Paste.Name = "contextMenuStrip_frmLicenceVlozeni_Paste";
            this.contextMenuStrip_frmLicenceVlozeni_Paste.Size = new System.Drawing.Size(197, 22);
            this.contextMenuStrip_frmLicenceVlozeni_Paste.Text = "Vložit klíč se schránky";
            this.contextMenuStrip_frmLicenceVlozeni_Paste.Click += new System.EventHandler(this.contextMenuStrip_frmLicenceVlozeni_Paste_Click);
            // 
            // lblLicencniKlic
            // 
            this.lblLicencniKlic.AutoSize = true;
            this.lblLicencniKlic.Location = new System.Drawing.Point(24, 16);
            this.lblLicencniKlic.Name = "lblLicencniKlic";
            this.lblLicencniKlic.Size = new System.Drawing.Size(73, 13);
            this.lblLicencniKlic.TabIndex = 0;
            this.lblLicencniKlic.Text = "Licenční klíč:";
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnNovyLK);
            this.PanelBtn.Controls.Add(this.btnNacteniLicenceOnline);
            this.PanelBtn.Controls.Add(this.btnNacteniLicenceZeSouboru);
            this.PanelBtn.Location = new System.Drawing.Point(340, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(113, 257);
            this.PanelBtn.TabIndex = 2;
            // 
            // btnNacteniLicenceOnline
            // 
            this.btnNacteniLicenceOnline.Location = new System.Drawing.Point(6, 13);
            this.btnNacteniLicenceOnline.Name = "btnNacteniLicenceOnline";
            this.btnNacteniLicenceOnline.Size = new System.Drawing.Size(100, 36);
            this.btnNacteniLicenceOnline.TabIndex = 0;
            this.btnNacteniLicenceOnline.Text = "Aktualizovat licenci online";
            this.btnNacteniLicenceOnline.UseVisualStyleBackColor = true;
            this.btnNacteniLicenceOnline.Click += new System.EventHandler(this.btnNacteniLicenceOnline_Click);
            // 
            // btnNacteniLicenceZeSouboru
            // 
            this.btnNacteniLicenceZeSouboru.Location = new System.Drawing.Point(6, 54);
            this.btnNacteniLicenceZeSouboru.Name = "btnNacteniLicenceZeSouboru";
            this.btnNacteniLicenceZeSouboru.Size = new System.Drawing.Size(100, 36);
            this.btnNacteniLicenceZeSouboru.TabIndex = 1;
            this.btnNacteniLicenceZeSouboru.Text = "Aktualizovat licenci ze souboru";
            this.btnNacteniLicenceZeSouboru.UseVisualStyleBackColor = true;
            this.btnNacteniLicenceZeSouboru.Click += new System.EventHandler(this.btnNacteniLicenceZeSouboru_Click);
            // 
            // lblLicenceInfo
            // 
            this.lblLicenceInfo.BackColor = System.Drawing.Color.Tomato;
            this.lblLicenceInfo.ForeColor = System.Drawing.Color.Yellow;
            this.lblLicenceInfo.Location = new System.Drawing.Point(12, 225);
            this.lblLicenceInfo.Name = "lblLicenceInfo";
            this.lblLicenceInfo.Size = new System.Drawing.Size(318, 26);
            this.lblLicenceInfo.TabIndex = 1;
            this.lblLicenceInfo.Text = "Vysledek doplnovan programove";
            this.lblLicenceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLicenceInfo.Visible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // pictureBoxLicenceCheck
            // 
            this.pictureBoxLicenceCheck.Location = new System.Drawing.Point(267, 13);
            this.pictureBoxLicenceCheck.Name = "pictureBoxLicenceCheck";
            this.pictureBoxLicenceCheck.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLicenceCheck.TabIndex = 278;
            this.pictureBoxLicenceCheck.TabStop = false;
            // 
            // btnNovyLK
            // 
            this.btnNovyLK.Location = new System.Drawing.Point(6, 96);
            this.btnNovyLK.Name = "btnNovyLK";
            this.btnNovyLK.Size = new System.Drawing.Size(100, 36);
            this.btnNovyLK.TabIndex = 2;
            this.btnNovyLK.Text = "Vložit nový licenční klíč";
            this.btnNovyLK.UseVisualStyleBackColor = true;
            this.btnNovyLK.Click += new System.EventHandler(this.btnNovyLK_Click);
            // 
            // frmLicenceVlozeni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 258);
            this.Controls.Add(this.pictureBoxLicenceCheck);
            this.Controls.Add(this.txtLicencniKlic);
            this.Controls.Add(this.lblLicencniKlic);
            this.Controls.Add(this.lblLicenceInfo);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.grpLicence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenceVlozeni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licence";
            this.Load += new System.EventHandler(this.frmLicenceVlozeni_Load);
            this.grpLicence.ResumeLayout(false);
            this.grpLicence.PerformLayout();
            this.contextMenuStrip_frmLicenceVlozeni.ResumeLayout(false);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenceCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
            
        private System.Windows.Forms.GroupBox grpLicence;
        private System.Windows.Forms.Label lblSWMDo;
        private System.Windows.Forms.Label lblPlatnostLicenceDo;
        private System.Windows.Forms.Label lblPocetStanic;
        private System.Windows.Forms.TextBox txtIC;
        private System.Windows.Forms.Label lblICO;
        private System.Windows.Forms.TextBox txtFirma;
        private System.Windows.Forms.Label lblFirma;
        private System.Windows.Forms.Label lblLicenceInfo;
        private System.Windows.Forms.Label lblPocetZamestnancu;
        private System.Windows.Forms.Button btnNacteniLicenceZeSouboru;
        private System.Windows.Forms.TextBox txtLicencniKlic;
        private System.Windows.Forms.Label lblLicencniKlic;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnNacteniLicenceOnline;
        private System.Windows.Forms.PictureBox pictureBoxLicenceCheck;
        private ContextMenuStrip contextMenuStrip_frmLicenceVlozeni;
        private ToolStripMenuItem contextMenuStrip_frmLicenceVlozeni_NewLK;
        private ToolStripMenuItem contextMenuStrip_frmLicenceVlozeni_Paste;
        private Label lblPocetStanicAktivnich;
        private Label lblPocetZamestnancuAktivnich;
        private Button btnNovyLK;
    }
}
