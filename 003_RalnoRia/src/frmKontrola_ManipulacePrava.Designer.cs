using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmKontrola_ManipulacePrava : Form
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView_frmKontrola_ManipulacePrava;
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
            this.dataGridView_frmKontrola_ManipulacePrava = new System.Windows.Forms.DataGridView();
            this.lblPocetZaznamu = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmKontrola_ManipulacePrava)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_frmKontrola_ManipulacePrava
            // 
            this.dataGridView_frmKontrola_ManipulacePrava.AllowUserToAddRows = false;
            this.dataGridView_frmKontrola_ManipulacePrava.AllowUserToDeleteRows = false;
            this.dataGridView_frmKontrola_ManipulacePrava.AllowUserToResizeRows = false;
            this.dataGridView_frmKontrola_ManipulacePrava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_frmKontrola_ManipulacePrava.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_frmKontrola_ManipulacePrava.Location = new System.Drawing.Point(12, 28);
            this.dataGridView_frmKontrola_ManipulacePrava.Name = "dataGridView_frmKontrola_ManipulacePrava";
            this.dataGridView_frmKontrola_ManipulacePrava.ReadOnly = true;
            this.dataGridView_frmKontrola_ManipulacePrava.RowHeadersVisible = false;
            this.dataGridView_frmKontrola_ManipulacePrava.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_frmKontrola_ManipulacePrava.Size = new System.Drawing.Size(560, 420);
            this.dataGridView_frmKontrola_ManipulacePrava.TabIndex = 1;
            // 
            // lblPocetZaznamu
            // 
            this.lblPocetZaznamu.AutoSize = true;
            this.lblPocetZaznamu.Location = new System.Drawing.Point(12, 9);
            this.lblPocetZaznamu.Name = "lblPocetZaznamu";
            this.lblPocetZaznamu.TabIndex = 0;
            // 
            // frmKontrola_ManipulacePrava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 460);
            this.Controls.Add(this.lblPocetZaznamu);
            this.Controls.Add(this.dataGridView_frmKontrola_ManipulacePrava);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKontrola_ManipulacePrava";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kontrola dat - uživatelská práva";
            this.Load += new System.EventHandler(this.frmKontrola_ManipulacePrava_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmKontrola_ManipulacePrava)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
