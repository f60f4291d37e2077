namespace RalnoRia
{
    partial class frmSeznamPrichoduOdchodu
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeznamPrichoduOdchodu));
            this.lblZamestnanci = new System.Windows.Forms.Label();
            this.treeView_Zamestnanci = new System.Windows.Forms.TreeView();
            this.grpFiltr = new System.Windows.Forms.GroupBox();
            this.dtpDatumOd = new System.Windows.Forms.DateTimePicker();
            this.lblDatumDo = new System.Windows.Forms.Label();
            this.dtpDatumDo = new System.Windows.Forms.DateTimePicker();
            this.lblAktualniZamestnanec = new System.Windows.Forms.Label();
            this.dataGridViewUdalosti = new System.Windows.Forms.DataGridView();
            this.colUdalostID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUdalost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoznamka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_frmSeznamPrichoduOdchodu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnHromadnaZmena = new System.Windows.Forms.Button();
            this.grpFiltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUdalosti)).BeginInit();
            this.contextMenuStrip_frmSeznamPrichoduOdchodu.SuspendLayout();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblZamestnanci
            // 
            this.lblZamestnanci.AutoSize = true;
            this.lblZamestnanci.Location = new System.Drawing.Point(6, 9);
            this.lblZamestnanci.Name = "lblZamestnanci";
            this.lblZamestnanci.Size = new System.Drawing.Size(68, 13);
            this.lblZamestnanci.TabIndex = 0;
            this.lblZamestnanci.Text = "Zaměstnanci";
            // 
            // treeView_Zamestnanci
            // 
            this.treeView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView_Zamestnanci.BackColor = System.Drawing.SystemColors.Control;
            this.treeView_Zamestnanci.HideSelection = false;
            this.treeView_Zamestnanci.Location = new System.Drawing.Point(6, 24);
            this.treeView_Zamestnanci.Name = "treeView_Zamestnanci";
            this.treeView_Zamestnanci.Size = new System.Drawing.Size(185, 610);
            this.treeView_Zamestnanci.TabIndex = 1;
            this.treeView_Zamestnanci.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Zamestnanci_AfterSelect);
            // 
            // grpFiltr
            // 
            this.grpFiltr.Controls.Add(this.dtpDatumOd);
            this.grpFiltr.Controls.Add(this.lblDatumDo);
            this.grpFiltr.Controls.Add(this.dtpDatumDo);
            this.grpFiltr.Location = new System.Drawing.Point(197, 4);
            this.grpFiltr.Name = "grpFiltr";
            this.grpFiltr.Size = new System.Drawing.Size(250, 50);
            this.grpFiltr.TabIndex = 2;
            this.grpFiltr.TabStop = false;
            this.grpFiltr.Text = "Období";
            // 
            // dtpDatumOd
            // 
            this.dtpDatumOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumOd.Location = new System.Drawing.Point(11, 20);
            this.dtpDatumOd.Name = "dtpDatumOd";
            this.dtpDatumOd.Size = new System.Drawing.Size(100, 20);
            this.dtpDatumOd.TabIndex = 0;
            this.dtpDatumOd.CloseUp += new System.EventHandler(this.dtpDatumOd_CloseUp);
            // 
            // lblDatumDo
            // 
            this.lblDatumDo.AutoSize = true;
            this.lblDatumDo.Location = new System.Drawing.Point(117, 23);
            this.lblDatumDo.Name = "lblDatumDo";
            this.lblDatumDo.Size = new System.Drawing.Size(19, 13);
            this.lblDatumDo.TabIndex = 1;
            this.lblDatumDo.Text = "do";
            // 
            // dtpDatumDo
            // 
            this.dtpDatumDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumDo.Location = new System.Drawing.Point(140, 20);
            this.dtpDatumDo.Name = "dtpDatumDo";
            this.dtpDatumDo.Size = new System.Drawing.Size(100, 20);
            this.dtpDatumDo.TabIndex = 2;
            this.dtpDatumDo.CloseUp += new System.EventHandler(this.dtpDatumOd_CloseUp);
            // 
            // lblAktualniZamestnanec
            // 
            this.lblAktualniZamestnanec.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAktualniZamestnanec.Location = new System.Drawing.Point(455, 22);
            this.lblAktualniZamestnanec.Name = "lblAktualniZamestnanec";
            this.lblAktualniZamestnanec.Size = new System.Drawing.Size(400, 22);
            this.lblAktualniZamestnanec.TabIndex = 3;
            // 
            // dataGridViewUdalosti
            // 
            this.dataGridViewUdalosti.AllowUserToAddRows = false;
            this.dataGridViewUdalosti.AllowUserToDeleteRows = false;
            this.dataGridViewUdalosti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewUdalosti.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewUdalosti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUdalosti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUdalostID,
            this.colDatum,
            this.colDen,
            this.colCas,
            this.colUdalost,
            this.colPoznamka});
            this.dataGridViewUdalosti.ContextMenuStrip = this.contextMenuStrip_frmSeznamPrichoduOdchodu;
            this.dataGridViewUdalosti.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewUdalosti.Location = new System.Drawing.Point(197, 60);
            this.dataGridViewUdalosti.Name = "dataGridViewUdalosti";
            this.dataGridViewUdalosti.ReadOnly = true;
            this.dataGridViewUdalosti.RowHeadersVisible = false;
            this.dataGridViewUdalosti.RowTemplate.Height = 20;
            this.dataGridViewUdalosti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUdalosti.Size = new System.Drawing.Size(790, 574);
            this.dataGridViewUdalosti.TabIndex = 4;
            this.dataGridViewUdalosti.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUdalosti_CellMouseDown);
            // 
            // colUdalostID
            // 
            this.colUdalostID.HeaderText = "UdalostID";
            this.colUdalostID.Name = "colUdalostID";
            this.colUdalostID.Visible = false;
            // 
            // colDatum
            // 
            dataGridViewCellStyle1.Format = "dd.MM.yyyy";
            this.colDatum.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDatum.HeaderText = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.Width = 75;
            // 
            // colDen
            // 
            this.colDen.HeaderText = "Den";
            this.colDen.Name = "colDen";
            this.colDen.Width = 45;
            // 
            // colCas
            // 
            dataGridViewCellStyle2.Format = "H:mm";
            this.colCas.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCas.HeaderText = "Čas";
            this.colCas.Name = "colCas";
            this.colCas.Width = 55;
            // 
            // colUdalost
            // 
            this.colUdalost.HeaderText = "Událost";
            this.colUdalost.Name = "colUdalost";
            this.colUdalost.Width = 200;
            // 
            // colPoznamka
            // 
            this.colPoznamka.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPoznamka.HeaderText = "Poznámka";
            this.colPoznamka.Name = "colPoznamka";
            // 
            // contextMenuStrip_frmSeznamPrichoduOdchodu
            // 
            this.contextMenuStrip_frmSeznamPrichoduOdchodu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena});
            this.contextMenuStrip_frmSeznamPrichoduOdchodu.Name = "contextMenuStrip_frmSeznamPrichoduOdchodu";
            this.contextMenuStrip_frmSeznamPrichoduOdchodu.Size = new System.Drawing.Size(260, 26);
            // 
            // contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena
            // 
            this.contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena.Name = "contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena";
            this.contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena.Size = new System.Drawing.Size(259, 22);
            this.contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena.Text = "Hromadná změna vybraných událostí";
            this.contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena.Click += new System.EventHandler(this.btnHromadnaZmena_Click);
            // 
            // PanelBtn
            // 
            this.PanelBtn.Controls.Add(this.btnHromadnaZmena);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBtn.Location = new System.Drawing.Point(0, 640);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(994, 40);
            this.PanelBtn.TabIndex = 5;
            // 
            // btnHromadnaZmena
            // 
            this.btnHromadnaZmena.Location = new System.Drawing.Point(197, 8);
            this.btnHromadnaZmena.Name = "btnHromadnaZmena";
            this.btnHromadnaZmena.Size = new System.Drawing.Size(220, 25);
            this.btnHromadnaZmena.TabIndex = 0;
            this.btnHromadnaZmena.Text = "Hromadná změna vybraných událostí";
            this.btnHromadnaZmena.UseVisualStyleBackColor = true;
            this.btnHromadnaZmena.Click += new System.EventHandler(this.btnHromadnaZmena_Click);
            // 
            // frmSeznamPrichoduOdchodu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 680);
            this.ControlBox = false;
            this.Controls.Add(this.dataGridViewUdalosti);
            this.Controls.Add(this.lblAktualniZamestnanec);
            this.Controls.Add(this.grpFiltr);
            this.Controls.Add(this.treeView_Zamestnanci);
            this.Controls.Add(this.lblZamestnanci);
            this.Controls.Add(this.PanelBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeznamPrichoduOdchodu";
            this.ShowInTaskbar = false;
            this.Text = "Souhrnný přehled událostí";
            this.Load += new System.EventHandler(this.frmSeznamPrichoduOdchodu_Load);
            this.grpFiltr.ResumeLayout(false);
            this.grpFiltr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUdalosti)).EndInit();
            this.contextMenuStrip_frmSeznamPrichoduOdchodu.ResumeLayout(false);
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblZamestnanci;
        private System.Windows.Forms.TreeView treeView_Zamestnanci;
        private System.Windows.Forms.GroupBox grpFiltr;
        internal System.Windows.Forms.DateTimePicker dtpDatumOd;
        private System.Windows.Forms.Label lblDatumDo;
        internal System.Windows.Forms.DateTimePicker dtpDatumDo;
        private System.Windows.Forms.Label lblAktualniZamestnanec;
        internal System.Windows.Forms.DataGridView dataGridViewUdalosti;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUdalostID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUdalost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoznamka;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmSeznamPrichoduOdchodu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmSeznamPrichoduOdchodu_HromadnaZmena;
        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnHromadnaZmena;
    }
}
