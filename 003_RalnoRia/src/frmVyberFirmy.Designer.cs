namespace RalnoRia
{
    partial class frmVyberFirmy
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
            this.dataGridViewDatabaze = new System.Windows.Forms.DataGridView();
            this.colDatabazeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatabaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnVybratFirmu = new System.Windows.Forms.Button();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.txtPocetFirem = new System.Windows.Forms.TextBox();
            this.lblPocetFirem = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDatabaze)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewDatabaze
            // 
            this.dataGridViewDatabaze.AllowUserToAddRows = false;
            this.dataGridViewDatabaze.AllowUserToDeleteRows = false;
            this.dataGridViewDatabaze.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDatabaze.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewDatabaze.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDatabaze.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDatabazeID,
            this.colFirma,
            this.colDatabaze});
            this.dataGridViewDatabaze.Location = new System.Drawing.Point(12, 38);
            this.dataGridViewDatabaze.MultiSelect = false;
            this.dataGridViewDatabaze.Name = "dataGridViewDatabaze";
            this.dataGridViewDatabaze.RowHeadersVisible = false;
            this.dataGridViewDatabaze.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDatabaze.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewDatabaze.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDatabaze.Size = new System.Drawing.Size(1005, 418);
            this.dataGridViewDatabaze.TabIndex = 14;
            this.dataGridViewDatabaze.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDatabaze_CellDoubleClick);
            // 
            // colDatabazeID
            // 
            this.colDatabazeID.HeaderText = "DatabazeID";
            this.colDatabazeID.Name = "colDatabazeID";
            this.colDatabazeID.Visible = false;
            // 
            // colFirma
            // 
            this.colFirma.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFirma.HeaderText = "Firma";
            this.colFirma.Name = "colFirma";
            // 
            // colDatabaze
            // 
            this.colDatabaze.HeaderText = "Databáze";
            this.colDatabaze.MinimumWidth = 50;
            this.colDatabaze.Name = "colDatabaze";
            this.colDatabaze.Visible = false;
            this.colDatabaze.Width = 180;
            // 
            // btnVybratFirmu
            // 
            this.btnVybratFirmu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVybratFirmu.Location = new System.Drawing.Point(6, 12);
            this.btnVybratFirmu.Name = "btnVybratFirmu";
            this.btnVybratFirmu.Size = new System.Drawing.Size(103, 40);
            this.btnVybratFirmu.TabIndex = 249;
            this.btnVybratFirmu.Text = "Vybrat firmu";
            this.btnVybratFirmu.UseVisualStyleBackColor = true;
            this.btnVybratFirmu.Click += new System.EventHandler(this.btnVybratFirmu_Click);
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnVybratFirmu);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(1033, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(115, 491);
            this.PanelBtn.TabIndex = 250;
            // 
            // txtPocetFirem
            // 
            this.txtPocetFirem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPocetFirem.BackColor = System.Drawing.SystemColors.Window;
            this.txtPocetFirem.Location = new System.Drawing.Point(965, 462);
            this.txtPocetFirem.Name = "txtPocetFirem";
            this.txtPocetFirem.ReadOnly = true;
            this.txtPocetFirem.Size = new System.Drawing.Size(52, 20);
            this.txtPocetFirem.TabIndex = 252;
            this.txtPocetFirem.Text = "0";
            this.txtPocetFirem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPocetFirem
            // 
            this.lblPocetFirem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPocetFirem.AutoSize = true;
            this.lblPocetFirem.Location = new System.Drawing.Point(925, 465);
            this.lblPocetFirem.Name = "lblPocetFirem";
            this.lblPocetFirem.Size = new System.Drawing.Size(35, 13);
            this.lblPocetFirem.TabIndex = 251;
            this.lblPocetFirem.Text = "Počet";
            // 
            // frmVyberFirmy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1148, 491);
            this.Controls.Add(this.txtPocetFirem);
            this.Controls.Add(this.lblPocetFirem);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.dataGridViewDatabaze);
            this.Name = "frmVyberFirmy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Výběr databáze firmy";
            this.Load += new System.EventHandler(this.frmVyberFirmy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDatabaze)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewDatabaze;
        private System.Windows.Forms.Button btnVybratFirmu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatabazeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirma;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatabaze;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.TextBox txtPocetFirem;
        private System.Windows.Forms.Label lblPocetFirem;
    }
}
