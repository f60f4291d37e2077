namespace EvvoVel
{
    partial class frm3_DatabazeNazvyDB : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnPredchozi;
        private System.Windows.Forms.Button btnDalsi;
        private System.Windows.Forms.Label lblNazevFirmy;
        private System.Windows.Forms.TextBox txtNazevFirmy;
        private System.Windows.Forms.Label lblJmenoMainDB;
        internal System.Windows.Forms.TextBox txtNazevDB;
        private System.Windows.Forms.ToolTip toolTip_frm5_DatabazeNazvyDB;
        private System.Windows.Forms.ErrorProvider errorProvider_frm5_DatabazeNazvyDB;
        private System.Windows.Forms.TextBox txtChkNevytvaretDBInfo;
        private System.Windows.Forms.TextBox txtNazevFirmyInfo;
        private System.Windows.Forms.TextBox txtDataDBInfo;
        private System.Windows.Forms.CheckBox chkDBNevytvaret;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        internal System.Windows.Forms.Button btnVyberExistujiciDB;
        private System.Windows.Forms.Label lblPopisPruvodce;

        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm3_DatabazeNazvyDB));
            this.btnPredchozi = new System.Windows.Forms.Button();
            this.btnDalsi = new System.Windows.Forms.Button();
            this.lblNazevFirmy = new System.Windows.Forms.Label();
            this.txtNazevFirmy = new System.Windows.Forms.TextBox();
            this.lblJmenoMainDB = new System.Windows.Forms.Label();
            this.txtNazevDB = new System.Windows.Forms.TextBox();
            this.toolTip_frm5_DatabazeNazvyDB = new System.Windows.Forms.ToolTip(this.components);
            this.btnVyberExistujiciDB = new System.Windows.Forms.Button();
            this.errorProvider_frm5_DatabazeNazvyDB = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkDBNevytvaret = new System.Windows.Forms.CheckBox();
            this.txtDataDBInfo = new System.Windows.Forms.TextBox();
            this.txtNazevFirmyInfo = new System.Windows.Forms.TextBox();
            this.txtChkNevytvaretDBInfo = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.lblPopisPruvodce = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frm5_DatabazeNazvyDB)).BeginInit();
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
            // lblNazevFirmy
            // 
            this.lblNazevFirmy.AutoSize = true;
            this.lblNazevFirmy.Location = new System.Drawing.Point(178, 224);
            this.lblNazevFirmy.Name = "lblNazevFirmy";
            this.lblNazevFirmy.Size = new System.Drawing.Size(62, 13);
            this.lblNazevFirmy.TabIndex = 22;
            this.lblNazevFirmy.Tag = "Cfg DB";
            this.lblNazevFirmy.Text = "Název firmy";
            // 
            // txtNazevFirmy
            // 
            this.txtNazevFirmy.Location = new System.Drawing.Point(317, 221);
            this.txtNazevFirmy.Name = "txtNazevFirmy";
            this.txtNazevFirmy.Size = new System.Drawing.Size(251, 20);
            this.txtNazevFirmy.TabIndex = 23;
            // 
            // lblJmenoMainDB
            // 
            this.lblJmenoMainDB.AutoSize = true;
            this.lblJmenoMainDB.Location = new System.Drawing.Point(177, 130);
            this.lblJmenoMainDB.Name = "lblJmenoMainDB";
            this.lblJmenoMainDB.Size = new System.Drawing.Size(134, 13);
            this.lblJmenoMainDB.TabIndex = 20;
            this.lblJmenoMainDB.Tag = "Cfg DB";
            this.lblJmenoMainDB.Text = "Název databáze docházky";
            // 
            // txtNazevDB
            // 
            this.txtNazevDB.Location = new System.Drawing.Point(317, 127);
            this.txtNazevDB.Name = "txtNazevDB";
            this.txtNazevDB.Size = new System.Drawing.Size(227, 20);
            this.txtNazevDB.TabIndex = 21;
            // 
            // btnVyberExistujiciDB
            // 
            this.btnVyberExistujiciDB.Enabled = false;
            this.btnVyberExistujiciDB.Location = new System.Drawing.Point(544, 126);
            this.btnVyberExistujiciDB.Name = "btnVyberExistujiciDB";
            this.btnVyberExistujiciDB.Size = new System.Drawing.Size(24, 22);
            this.btnVyberExistujiciDB.TabIndex = 263;
            this.btnVyberExistujiciDB.TabStop = false;
            this.btnVyberExistujiciDB.Text = "...";
            this.toolTip_frm5_DatabazeNazvyDB.SetToolTip(this.btnVyberExistujiciDB, "Výběr databáze z SQL Serveru");
            this.btnVyberExistujiciDB.UseVisualStyleBackColor = true;
            this.btnVyberExistujiciDB.Click += new System.EventHandler(this.btnVyberExistujiciDB_Click);
            // 
            // errorProvider_frm5_DatabazeNazvyDB
            // 
            this.errorProvider_frm5_DatabazeNazvyDB.ContainerControl = this;
            // 
            // chkDBNevytvaret
            // 
            this.chkDBNevytvaret.AutoSize = true;
            this.chkDBNevytvaret.Location = new System.Drawing.Point(181, 36);
            this.chkDBNevytvaret.Name = "chkDBNevytvaret";
            this.chkDBNevytvaret.Size = new System.Drawing.Size(303, 17);
            this.chkDBNevytvaret.TabIndex = 25;
            this.chkDBNevytvaret.Text = "Nevytvářet databázi, pouze se připojit k existující databázi";
            this.chkDBNevytvaret.UseVisualStyleBackColor = true;
            this.chkDBNevytvaret.CheckedChanged += new System.EventHandler(this.chkDBNevytvaret_CheckedChanged);
            // 
            // txtDataDBInfo
            // 
            this.txtDataDBInfo.BackColor = System.Drawing.SystemColors.Info;
            this.txtDataDBInfo.Location = new System.Drawing.Point(181, 152);
            this.txtDataDBInfo.Multiline = true;
            this.txtDataDBInfo.Name = "txtDataDBInfo";
            this.txtDataDBInfo.ReadOnly = true;
            this.txtDataDBInfo.Size = new System.Drawing.Size(387, 33);
            this.txtDataDBInfo.TabIndex = 26;
            this.txtDataDBInfo.Text = "Zadejte název databáze pro ukládání dat docházky firmy (např. DochazkaData, Doch" +
    "azkaGalsanix atd.).";
            // 
            // txtNazevFirmyInfo
            // 
            this.txtNazevFirmyInfo.BackColor = System.Drawing.SystemColors.Info;
            this.txtNazevFirmyInfo.Location = new System.Drawing.Point(180, 247);
            this.txtNazevFirmyInfo.Multiline = true;
            this.txtNazevFirmyInfo.Name = "txtNazevFirmyInfo";
            this.txtNazevFirmyInfo.ReadOnly = true;
            this.txtNazevFirmyInfo.Size = new System.Drawing.Size(388, 33);
            this.txtNazevFirmyInfo.TabIndex = 27;
            this.txtNazevFirmyInfo.Text = "Zadejte název firmy (později lze změnit v nastavení aplikace).";
            // 
            // txtChkNevytvaretDBInfo
            // 
            this.txtChkNevytvaretDBInfo.BackColor = System.Drawing.SystemColors.Info;
            this.txtChkNevytvaretDBInfo.Location = new System.Drawing.Point(180, 55);
            this.txtChkNevytvaretDBInfo.Multiline = true;
            this.txtChkNevytvaretDBInfo.Name = "txtChkNevytvaretDBInfo";
            this.txtChkNevytvaretDBInfo.ReadOnly = true;
            this.txtChkNevytvaretDBInfo.Size = new System.Drawing.Size(388, 37);
            this.txtChkNevytvaretDBInfo.TabIndex = 28;
            this.txtChkNevytvaretDBInfo.Text = "Tuto volbu zaškrtněnte pokud se chcete připojit k existující databázi (např. po p" +
    "řesunu na nový server), nebo chcete jen změnit parametry připojení k databázi.";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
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
            // lblPopisPruvodce
            // 
            this.lblPopisPruvodce.AutoSize = true;
            this.lblPopisPruvodce.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPopisPruvodce.Location = new System.Drawing.Point(177, 9);
            this.lblPopisPruvodce.Name = "lblPopisPruvodce";
            this.lblPopisPruvodce.Size = new System.Drawing.Size(167, 17);
            this.lblPopisPruvodce.TabIndex = 265;
            this.lblPopisPruvodce.Text = "Konfigurace databáze";
            // 
            // frm3_DatabazeNazvyDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 336);
            this.Controls.Add(this.lblPopisPruvodce);
            this.Controls.Add(this.btnVyberExistujiciDB);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtChkNevytvaretDBInfo);
            this.Controls.Add(this.chkDBNevytvaret);
            this.Controls.Add(this.txtNazevFirmyInfo);
            this.Controls.Add(this.txtDataDBInfo);
            this.Controls.Add(this.lblNazevFirmy);
            this.Controls.Add(this.txtNazevFirmy);
            this.Controls.Add(this.lblJmenoMainDB);
            this.Controls.Add(this.txtNazevDB);
            this.Controls.Add(this.btnPredchozi);
            this.Controls.Add(this.btnDalsi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm3_DatabazeNazvyDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Průvodce konfigurací 3/5";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm5_DatabazeNazvyDB_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frm5_DatabazeNazvyDB)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
