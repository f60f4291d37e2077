namespace EvvoVel
{
    partial class frm4_DatabazeVytvoreniTabulek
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm4_DatabazeVytvoreniTabulek));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnPredchozi = new System.Windows.Forms.Button();
            this.btnDalsi = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.lblPopisPruvodce = new System.Windows.Forms.Label();
            this.dataGridView_Status = new System.Windows.Forms.DataGridView();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colPopisUdalosti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblVysledek = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Status)).BeginInit();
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
            this.btnDalsi.Enabled = false;
            this.btnDalsi.Location = new System.Drawing.Point(500, 305);
            this.btnDalsi.Name = "btnDalsi";
            this.btnDalsi.Size = new System.Drawing.Size(75, 25);
            this.btnDalsi.TabIndex = 2;
            this.btnDalsi.Text = "Další";
            this.btnDalsi.UseVisualStyleBackColor = true;
            this.btnDalsi.Click += new System.EventHandler(this.btnDalsi_Click);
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
            this.lblPopisPruvodce.Size = new System.Drawing.Size(220, 17);
            this.lblPopisPruvodce.TabIndex = 265;
            this.lblPopisPruvodce.Text = "Vytvoření databáze a konfigurace";
            // 
            // dataGridView_Status
            // 
            this.dataGridView_Status.AllowUserToAddRows = false;
            this.dataGridView_Status.AllowUserToDeleteRows = false;
            this.dataGridView_Status.AllowUserToResizeColumns = false;
            this.dataGridView_Status.AllowUserToResizeRows = false;
            this.dataGridView_Status.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Status.ColumnHeadersVisible = false;
            this.dataGridView_Status.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatus,
            this.colPopisUdalosti});
            this.dataGridView_Status.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Status.Location = new System.Drawing.Point(180, 32);
            this.dataGridView_Status.MultiSelect = false;
            this.dataGridView_Status.Name = "dataGridView_Status";
            this.dataGridView_Status.ReadOnly = true;
            this.dataGridView_Status.RowHeadersVisible = false;
            this.dataGridView_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Status.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Status.Size = new System.Drawing.Size(393, 232);
            this.dataGridView_Status.TabIndex = 271;
            // 
            // colStatus
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.colStatus.HeaderText = "";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 30;
            // 
            // colPopisUdalosti
            // 
            this.colPopisUdalosti.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPopisUdalosti.HeaderText = "";
            this.colPopisUdalosti.Name = "colPopisUdalosti";
            this.colPopisUdalosti.ReadOnly = true;
            // 
            // lblVysledek
            // 
            this.lblVysledek.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVysledek.Location = new System.Drawing.Point(180, 270);
            this.lblVysledek.Name = "lblVysledek";
            this.lblVysledek.Size = new System.Drawing.Size(393, 25);
            this.lblVysledek.TabIndex = 276;
            this.lblVysledek.Text = "Popis doplněn programově dle výsledku";
            this.lblVysledek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVysledek.Visible = false;
            // 
            // frm4_DatabazeVytvoreniTabulek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 336);
            this.Controls.Add(this.lblVysledek);
            this.Controls.Add(this.dataGridView_Status);
            this.Controls.Add(this.lblPopisPruvodce);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPredchozi);
            this.Controls.Add(this.btnDalsi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm4_DatabazeVytvoreniTabulek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Průvodce konfigurací 4/5";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm4_DatabazeVytvoreniTabulek_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.frm4_DatabazeVytvoreniTabulek_VisibleChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnPredchozi;
        private System.Windows.Forms.Button btnDalsi;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label lblPopisPruvodce;
        public System.Windows.Forms.DataGridView dataGridView_Status;
        private System.Windows.Forms.DataGridViewImageColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPopisUdalosti;
        private System.Windows.Forms.Label lblVysledek;
    }
}
