namespace RalnoRia
{
    partial class frmHromadneZobrazeniZaznamu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView_Polozky;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmHromadneZobrazeniZaznamu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky;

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
            this.components = new System.ComponentModel.Container();
            this.dataGridView_Polozky = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Polozky)).BeginInit();
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Polozky
            // 
            this.dataGridView_Polozky.AllowUserToAddRows = false;
            this.dataGridView_Polozky.AllowUserToDeleteRows = false;
            this.dataGridView_Polozky.AllowUserToResizeColumns = false;
            this.dataGridView_Polozky.AllowUserToResizeRows = false;
            this.dataGridView_Polozky.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Polozky.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Polozky.ContextMenuStrip = this.contextMenuStrip_frmHromadneZobrazeniZaznamu;
            this.dataGridView_Polozky.Location = new System.Drawing.Point(7, 8);
            this.dataGridView_Polozky.Name = "dataGridView_Polozky";
            this.dataGridView_Polozky.ReadOnly = true;
            this.dataGridView_Polozky.RowHeadersVisible = false;
            this.dataGridView_Polozky.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Polozky.Size = new System.Drawing.Size(814, 469);
            this.dataGridView_Polozky.TabIndex = 3;
            this.dataGridView_Polozky.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Polozky_CellMouseDown);
            // 
            // contextMenuStrip_frmHromadneZobrazeniZaznamu
            // 
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky});
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu.Name = "contextMenuStrip1";
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu.Size = new System.Drawing.Size(213, 26);
            // 
            // contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky
            // 
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky.Name = "contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky";
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky.Size = new System.Drawing.Size(212, 22);
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky.Text = "Odstranit vybrané položky";
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky.Click += new System.EventHandler(this.contextMenuStrip_frmHromadneZobrazeniZaznamu_OdstranitVybranePolozky_Click);
            // 
            // frmHromadneZobrazeniZaznamu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 485);
            this.Controls.Add(this.dataGridView_Polozky);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHromadneZobrazeniZaznamu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hromadně vložené záznamy";
            this.Load += new System.EventHandler(this.frmHromadneZobrazeniZaznamu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Polozky)).EndInit();
            this.contextMenuStrip_frmHromadneZobrazeniZaznamu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
