using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmKontrola_ManipulaceZdrojoveMaily : Form
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView_frmKontrola_ManipulaceZdrojoveMaily;
        private Label lblPocetZaznamu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily = new System.Windows.Forms.DataGridView();
            this.lblPocetZaznamu = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_frmKontrola_ManipulaceZdrojoveMaily
            // 
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.AllowUserToAddRows = false;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.AllowUserToDeleteRows = false;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.AllowUserToResizeRows = false;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Location = new System.Drawing.Point(12, 28);
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Name = "dataGridView_frmKontrola_ManipulaceZdrojoveMaily";
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.ReadOnly = true;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.RowHeadersVisible = false;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.Size = new System.Drawing.Size(560, 420);
            this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily.TabIndex = 1;
            // 
            // lblPocetZaznamu
            // 
            this.lblPocetZaznamu.AutoSize = true;
            this.lblPocetZaznamu.Location = new System.Drawing.Point(12, 9);
            this.lblPocetZaznamu.Name = "lblPocetZaznamu";
            this.lblPocetZaznamu.TabIndex = 0;
            // 
            // frmKontrola_ManipulaceZdrojoveMaily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 460);
            this.Controls.Add(this.lblPocetZaznamu);
            this.Controls.Add(this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKontrola_ManipulaceZdrojoveMaily";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kontrola dat - maily";
            this.Load += new System.EventHandler(this.frmKontrola_ManipulaceZdrojoveMaily_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmKontrola_ManipulaceZdrojoveMaily)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
