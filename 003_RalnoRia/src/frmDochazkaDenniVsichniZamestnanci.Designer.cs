namespace RalnoRia
{
    partial class frmDochazkaDenniVsichniZamestnanci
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDochazkaDenniVsichniZamestnanci));
            this.monthCalendar_VyberDne = new System.Windows.Forms.MonthCalendar();
            this.lblVyberDne = new System.Windows.Forms.Label();
            this.txtVybranyDen = new System.Windows.Forms.TextBox();
            this.dataGridView_Zamestnanci = new System.Windows.Forms.DataGridView();
            this.colZamestnanecID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZamestnanec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPracovniDobaOd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPracovniDobaDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrichod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOdchod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFond = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOdpracovano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrestavky = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).BeginInit();
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthCalendar_VyberDne
            // 
            this.monthCalendar_VyberDne.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar_VyberDne.Location = new System.Drawing.Point(6, 23);
            this.monthCalendar_VyberDne.MaxSelectionCount = 1;
            this.monthCalendar_VyberDne.Name = "monthCalendar_VyberDne";
            this.monthCalendar_VyberDne.TabIndex = 0;
            this.monthCalendar_VyberDne.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_VyberDne_DateChanged);
            // 
            // lblVyberDne
            // 
            this.lblVyberDne.AutoSize = true;
            this.lblVyberDne.Location = new System.Drawing.Point(6, 7);
            this.lblVyberDne.Name = "lblVyberDne";
            this.lblVyberDne.Size = new System.Drawing.Size(58, 13);
            this.lblVyberDne.TabIndex = 1;
            this.lblVyberDne.Text = "Výběr dne";
            // 
            // txtVybranyDen
            // 
            this.txtVybranyDen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVybranyDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtVybranyDen.Location = new System.Drawing.Point(240, 4);
            this.txtVybranyDen.Name = "txtVybranyDen";
            this.txtVybranyDen.ReadOnly = true;
            this.txtVybranyDen.Size = new System.Drawing.Size(250, 19);
            this.txtVybranyDen.TabIndex = 2;
            this.txtVybranyDen.TabStop = false;
            // 
            // dataGridView_Zamestnanci
            // 
            this.dataGridView_Zamestnanci.AllowUserToAddRows = false;
            this.dataGridView_Zamestnanci.AllowUserToDeleteRows = false;
            this.dataGridView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Zamestnanci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Zamestnanci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Zamestnanci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZamestnanecID,
            this.colZamestnanec,
            this.colAbsence,
            this.colPracovniDobaOd,
            this.colPracovniDobaDo,
            this.colPrichod,
            this.colOdchod,
            this.colFond,
            this.colOdpracovano,
            this.colPrestavky,
            this.colWarning});
            this.dataGridView_Zamestnanci.ContextMenuStrip = this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci;
            this.dataGridView_Zamestnanci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Zamestnanci.Location = new System.Drawing.Point(240, 28);
            this.dataGridView_Zamestnanci.MultiSelect = false;
            this.dataGridView_Zamestnanci.Name = "dataGridView_Zamestnanci";
            this.dataGridView_Zamestnanci.ReadOnly = true;
            this.dataGridView_Zamestnanci.RowHeadersVisible = false;
            this.dataGridView_Zamestnanci.RowTemplate.Height = 20;
            this.dataGridView_Zamestnanci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Zamestnanci.Size = new System.Drawing.Size(950, 640);
            this.dataGridView_Zamestnanci.TabIndex = 3;
            this.dataGridView_Zamestnanci.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Zamestnanci_CellDoubleClick);
            this.dataGridView_Zamestnanci.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Zamestnanci_CellMouseDown);
            // 
            // colZamestnanecID
            // 
            this.colZamestnanecID.HeaderText = "ZamestnanecID";
            this.colZamestnanecID.Name = "colZamestnanecID";
            this.colZamestnanecID.Visible = false;
            // 
            // colZamestnanec
            // 
            this.colZamestnanec.HeaderText = "Zaměstnanec";
            this.colZamestnanec.Name = "colZamestnanec";
            this.colZamestnanec.Width = 480;
            // 
            // colAbsence
            // 
            this.colAbsence.HeaderText = "Absence";
            this.colAbsence.Name = "colAbsence";
            this.colAbsence.Width = 55;
            // 
            // colPracovniDobaOd
            // 
            this.colPracovniDobaOd.HeaderText = "PD od";
            this.colPracovniDobaOd.Name = "colPracovniDobaOd";
            this.colPracovniDobaOd.Width = 55;
            // 
            // colPracovniDobaDo
            // 
            this.colPracovniDobaDo.HeaderText = "PD do";
            this.colPracovniDobaDo.Name = "colPracovniDobaDo";
            this.colPracovniDobaDo.Width = 55;
            // 
            // colPrichod
            // 
            dataGridViewCellStyle1.Format = "H:mm";
            this.colPrichod.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPrichod.HeaderText = "Příchod";
            this.colPrichod.Name = "colPrichod";
            this.colPrichod.Width = 55;
            // 
            // colOdchod
            // 
            this.colOdchod.DefaultCellStyle = dataGridViewCellStyle1;
            this.colOdchod.HeaderText = "Odchod";
            this.colOdchod.Name = "colOdchod";
            this.colOdchod.Width = 55;
            // 
            // colFond
            // 
            this.colFond.HeaderText = "Plán";
            this.colFond.Name = "colFond";
            this.colFond.Width = 45;
            // 
            // colOdpracovano
            // 
            this.colOdpracovano.HeaderText = "Odpracováno";
            this.colOdpracovano.Name = "colOdpracovano";
            this.colOdpracovano.Width = 55;
            // 
            // colPrestavky
            // 
            this.colPrestavky.HeaderText = "Přestávky";
            this.colPrestavky.Name = "colPrestavky";
            this.colPrestavky.Width = 60;
            // 
            // colWarning
            // 
            this.colWarning.HeaderText = "";
            this.colWarning.Name = "colWarning";
            this.colWarning.Width = 20;
            // 
            // contextMenuStrip_frmDochazkaDenniVsichniZamestnanci
            // 
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku,
            this.toolStripSeparator1,
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu});
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci.Name = "contextMenuStrip_frmDochazkaDenniVsichniZamestnanci";
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci.Size = new System.Drawing.Size(270, 54);
            // 
            // contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku
            // 
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku.Name = "contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku";
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku.Size = new System.Drawing.Size(269, 22);
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku.Text = "Zobrazit denní docházku zaměstnance";
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(266, 6);
            // 
            // contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu
            // 
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu.Name = "contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu";
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu.Size = new System.Drawing.Size(269, 22);
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu.Text = "Zobrazení sloupců";
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu_Click);
            // 
            // frmDochazkaDenniVsichniZamestnanci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 680);
            this.ControlBox = false;
            this.Controls.Add(this.dataGridView_Zamestnanci);
            this.Controls.Add(this.txtVybranyDen);
            this.Controls.Add(this.lblVyberDne);
            this.Controls.Add(this.monthCalendar_VyberDne);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDochazkaDenniVsichniZamestnanci";
            this.ShowInTaskbar = false;
            this.Text = "Denní přehled docházky - všichni zaměstnanci";
            this.Load += new System.EventHandler(this.frmDochazkaDenniVsichniZamestnanci_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).EndInit();
            this.contextMenuStrip_frmDochazkaDenniVsichniZamestnanci.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MonthCalendar monthCalendar_VyberDne;
        private System.Windows.Forms.Label lblVyberDne;
        private System.Windows.Forms.TextBox txtVybranyDen;
        private System.Windows.Forms.DataGridView dataGridView_Zamestnanci;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanecID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsence;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPracovniDobaOd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPracovniDobaDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrichod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOdchod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFond;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOdpracovano;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrestavky;
        private System.Windows.Forms.DataGridViewImageColumn colWarning;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmDochazkaDenniVsichniZamestnanci;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu;
    }
}
