namespace CyreTec
{
    partial class frmAppUpdater
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAppUpdater));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblDatabazeVysledek = new System.Windows.Forms.Label();
            this.lblPopis = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.dataGridView_Status = new System.Windows.Forms.DataGridView();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colPopisUdalosti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_VerzeUpdateru = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Status)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDatabazeVysledek
            // 
            this.lblDatabazeVysledek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDatabazeVysledek.BackColor = System.Drawing.SystemColors.Control;
            this.lblDatabazeVysledek.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDatabazeVysledek.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDatabazeVysledek.Location = new System.Drawing.Point(171, 291);
            this.lblDatabazeVysledek.Name = "lblDatabazeVysledek";
            this.lblDatabazeVysledek.Size = new System.Drawing.Size(529, 32);
            this.lblDatabazeVysledek.TabIndex = 276;
            this.lblDatabazeVysledek.Text = "Popis doplněn programově dle výsledku";
            this.lblDatabazeVysledek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDatabazeVysledek.Visible = false;
            // 
            // lblPopis
            // 
            this.lblPopis.AutoSize = true;
            this.lblPopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPopis.Location = new System.Drawing.Point(171, 4);
            this.lblPopis.Name = "lblPopis";
            this.lblPopis.Size = new System.Drawing.Size(156, 17);
            this.lblPopis.TabIndex = 275;
            this.lblPopis.Text = "Aktualizace aplikace";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.LogoPictureBox);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 323);
            this.panel1.TabIndex = 272;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.Location = new System.Drawing.Point(0, 79);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(165, 165);
            this.LogoPictureBox.TabIndex = 18;
            this.LogoPictureBox.TabStop = false;
            // 
            // dataGridView_Status
            // 
            this.dataGridView_Status.AllowUserToAddRows = false;
            this.dataGridView_Status.AllowUserToDeleteRows = false;
            this.dataGridView_Status.AllowUserToResizeColumns = false;
            this.dataGridView_Status.AllowUserToResizeRows = false;
            this.dataGridView_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Status.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Status.ColumnHeadersVisible = false;
            this.dataGridView_Status.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatus,
            this.colPopisUdalosti});
            this.dataGridView_Status.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Status.Location = new System.Drawing.Point(171, 23);
            this.dataGridView_Status.MultiSelect = false;
            this.dataGridView_Status.Name = "dataGridView_Status";
            this.dataGridView_Status.ReadOnly = true;
            this.dataGridView_Status.RowHeadersVisible = false;
            this.dataGridView_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Status.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Status.Size = new System.Drawing.Size(529, 266);
            this.dataGridView_Status.TabIndex = 271;
            // 
            // colStatus
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle1.NullValue")));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle3;
            this.colStatus.HeaderText = "";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 40;
            // 
            // colPopisUdalosti
            // 
            this.colPopisUdalosti.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.colPopisUdalosti.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPopisUdalosti.HeaderText = "";
            this.colPopisUdalosti.Name = "colPopisUdalosti";
            this.colPopisUdalosti.ReadOnly = true;
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Location = new System.Drawing.Point(706, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(120, 323);
            this.PanelBtn.TabIndex = 277;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(8, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 38);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_VerzeUpdateru});
            this.statusStrip1.Location = new System.Drawing.Point(0, 323);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(826, 22);
            this.statusStrip1.TabIndex = 278;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_VerzeUpdateru
            // 
            this.toolStripStatusLabel_VerzeUpdateru.Name = "toolStripStatusLabel_VerzeUpdateru";
            this.toolStripStatusLabel_VerzeUpdateru.Size = new System.Drawing.Size(40, 17);
            this.toolStripStatusLabel_VerzeUpdateru.Text = "Verze: ";
            // 
            // frmAppUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 345);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.lblDatabazeVysledek);
            this.Controls.Add(this.lblPopis);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView_Status);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppUpdater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktualizace aplikace";
            this.Shown += new System.EventHandler(this.frmAppUpdater_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Status)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDatabazeVysledek;
        private System.Windows.Forms.Label lblPopis;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.DataGridViewImageColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPopisUdalosti;
        internal System.Windows.Forms.DataGridView dataGridView_Status;
        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_VerzeUpdateru;
	}
}
