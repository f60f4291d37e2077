namespace RalnoRia
{
    partial class frmMailyNacteni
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMailyNacteni));
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnZrusitStahovani = new System.Windows.Forms.Button();
            this.btnZobrazitChyby = new System.Windows.Forms.Button();
            this.lblNactenoZpravPOP3 = new System.Windows.Forms.Label();
            this.panelStahovani = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.txtProbihaStahovani = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.txtNactenoAUlozenoZpravPOP3 = new System.Windows.Forms.TextBox();
            this.timerSynchronizaceStahovaniMailu = new System.Windows.Forms.Timer(this.components);
            this.txtZpracovanoZprav = new System.Windows.Forms.TextBox();
            this.lblUlozenoZpravDoDB = new System.Windows.Forms.Label();
            this.backgroundWorkerStazeniMailuPOP3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerZpracovaniMailu = new System.ComponentModel.BackgroundWorker();
            this.PanelBtn.SuspendLayout();
            this.panelStahovani.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnZrusitStahovani);
            this.PanelBtn.Controls.Add(this.btnZobrazitChyby);
            this.PanelBtn.Location = new System.Drawing.Point(450, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(112, 215);
            this.PanelBtn.TabIndex = 252;
            // 
            // btnZrusitStahovani
            // 
            this.btnZrusitStahovani.Location = new System.Drawing.Point(6, 71);
            this.btnZrusitStahovani.Name = "btnZrusitStahovani";
            this.btnZrusitStahovani.Size = new System.Drawing.Size(100, 41);
            this.btnZrusitStahovani.TabIndex = 21;
            this.btnZrusitStahovani.Text = "Zrušit stahování docházky";
            this.btnZrusitStahovani.Click += new System.EventHandler(this.btnZrusitStahovani_Click);
            // 
            // btnZobrazitChyby
            // 
            this.btnZobrazitChyby.Location = new System.Drawing.Point(6, 24);
            this.btnZobrazitChyby.Name = "btnZobrazitChyby";
            this.btnZobrazitChyby.Size = new System.Drawing.Size(100, 41);
            this.btnZobrazitChyby.TabIndex = 22;
            this.btnZobrazitChyby.Text = "Zobrazit chyby";
            this.btnZobrazitChyby.Visible = false;
            this.btnZobrazitChyby.Click += new System.EventHandler(this.btnZobrazitChyby_Click);
            // 
            // lblNactenoZpravPOP3
            // 
            this.lblNactenoZpravPOP3.AutoSize = true;
            this.lblNactenoZpravPOP3.Location = new System.Drawing.Point(100, 100);
            this.lblNactenoZpravPOP3.Name = "lblNactenoZpravPOP3";
            this.lblNactenoZpravPOP3.Size = new System.Drawing.Size(169, 13);
            this.lblNactenoZpravPOP3.TabIndex = 255;
            this.lblNactenoZpravPOP3.Text = "Počet načtených zpráv ze serveru";
            // 
            // panelStahovani
            // 
            this.panelStahovani.Controls.Add(this.lblWarning);
            this.panelStahovani.Controls.Add(this.pictureBox_Warning);
            this.panelStahovani.Controls.Add(this.txtProbihaStahovani);
            this.panelStahovani.Location = new System.Drawing.Point(15, 20);
            this.panelStahovani.Name = "panelStahovani";
            this.panelStahovani.Size = new System.Drawing.Size(420, 64);
            this.panelStahovani.TabIndex = 259;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarning.Location = new System.Drawing.Point(75, 18);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(296, 28);
            this.lblWarning.TabIndex = 259;
            this.lblWarning.Text = "Při stahování a zpracování dat došlo k chybám. Zkontrolujte log, ve kterém jsou podrobnější informace o chybách.";
            this.lblWarning.Visible = false;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_Warning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Warning.Image")));
            this.pictureBox_Warning.Location = new System.Drawing.Point(50, 21);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(20, 21);
            this.pictureBox_Warning.TabIndex = 258;
            this.pictureBox_Warning.TabStop = false;
            this.pictureBox_Warning.Visible = false;
            // 
            // txtProbihaStahovani
            // 
            this.txtProbihaStahovani.BackColor = System.Drawing.SystemColors.Control;
            this.txtProbihaStahovani.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProbihaStahovani.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtProbihaStahovani.Location = new System.Drawing.Point(38, 21);
            this.txtProbihaStahovani.Name = "txtProbihaStahovani";
            this.txtProbihaStahovani.ReadOnly = true;
            this.txtProbihaStahovani.Size = new System.Drawing.Size(344, 16);
            this.txtProbihaStahovani.TabIndex = 254;
            this.txtProbihaStahovani.TabStop = false;
            this.txtProbihaStahovani.Text = "Probíhá stahování dat ze serveru";
            this.txtProbihaStahovani.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(2, 171);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(445, 18);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 260;
            // 
            // txtNactenoAUlozenoZpravPOP3
            // 
            this.txtNactenoAUlozenoZpravPOP3.Location = new System.Drawing.Point(275, 97);
            this.txtNactenoAUlozenoZpravPOP3.Name = "txtNactenoAUlozenoZpravPOP3";
            this.txtNactenoAUlozenoZpravPOP3.ReadOnly = true;
            this.txtNactenoAUlozenoZpravPOP3.Size = new System.Drawing.Size(80, 20);
            this.txtNactenoAUlozenoZpravPOP3.TabIndex = 261;
            // 
            // timerSynchronizaceStahovaniMailu
            // 
            this.timerSynchronizaceStahovaniMailu.Enabled = true;
            this.timerSynchronizaceStahovaniMailu.Interval = 250;
            this.timerSynchronizaceStahovaniMailu.Tick += new System.EventHandler(this.timerSynchronizaceStahovaniMailu_Tick);
            // 
            // txtZpracovanoZprav
            // 
            this.txtZpracovanoZprav.Location = new System.Drawing.Point(275, 125);
            this.txtZpracovanoZprav.Name = "txtZpracovanoZprav";
            this.txtZpracovanoZprav.ReadOnly = true;
            this.txtZpracovanoZprav.Size = new System.Drawing.Size(80, 20);
            this.txtZpracovanoZprav.TabIndex = 263;
            // 
            // lblUlozenoZpravDoDB
            // 
            this.lblUlozenoZpravDoDB.AutoSize = true;
            this.lblUlozenoZpravDoDB.Location = new System.Drawing.Point(100, 128);
            this.lblUlozenoZpravDoDB.Name = "lblUlozenoZpravDoDB";
            this.lblUlozenoZpravDoDB.Size = new System.Drawing.Size(134, 13);
            this.lblUlozenoZpravDoDB.TabIndex = 262;
            this.lblUlozenoZpravDoDB.Text = "Počet zpracovaných zpráv";
            // 
            // backgroundWorkerStazeniMailuPOP3
            // 
            this.backgroundWorkerStazeniMailuPOP3.WorkerSupportsCancellation = true;
            this.backgroundWorkerStazeniMailuPOP3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerStazeniMailuPOP3_DoWork);
            this.backgroundWorkerStazeniMailuPOP3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerStazeniMailuPOP3_RunWorkerCompleted);
            // 
            // backgroundWorkerZpracovaniMailu
            // 
            this.backgroundWorkerZpracovaniMailu.WorkerSupportsCancellation = true;
            this.backgroundWorkerZpracovaniMailu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerZpracovaniMailu_DoWork);
            this.backgroundWorkerZpracovaniMailu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerZpracovaniMailu_RunWorkerCompleted);
            // 
            // frmMailyNacteni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 190);
            this.Controls.Add(this.txtZpracovanoZprav);
            this.Controls.Add(this.lblUlozenoZpravDoDB);
            this.Controls.Add(this.txtNactenoAUlozenoZpravPOP3);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.panelStahovani);
            this.Controls.Add(this.lblNactenoZpravPOP3);
            this.Controls.Add(this.PanelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailyNacteni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stažení docházky";
            this.Shown += new System.EventHandler(this.frmMailyNacteni_Shown);
            this.PanelBtn.ResumeLayout(false);
            this.panelStahovani.ResumeLayout(false);
            this.panelStahovani.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnZrusitStahovani;
        internal System.Windows.Forms.Button btnZobrazitChyby;
        private System.Windows.Forms.Label lblNactenoZpravPOP3;
        private System.Windows.Forms.Panel panelStahovani;
        private System.Windows.Forms.TextBox txtProbihaStahovani;
        internal System.Windows.Forms.TextBox txtNactenoAUlozenoZpravPOP3;
        internal System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Timer timerSynchronizaceStahovaniMailu;
        internal System.Windows.Forms.TextBox txtZpracovanoZprav;
        private System.Windows.Forms.Label lblUlozenoZpravDoDB;
        private System.ComponentModel.BackgroundWorker backgroundWorkerStazeniMailuPOP3;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.PictureBox pictureBox_Warning;
        private System.ComponentModel.BackgroundWorker backgroundWorkerZpracovaniMailu;
    }
}
