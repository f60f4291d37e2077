using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmKontrola_ManipulaceDochazka : Form
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView_frmKontrola_ManipulaceDochazka;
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
            this.dataGridView_frmKontrola_ManipulaceDochazka = new System.Windows.Forms.DataGridView();
            this.lblPocetZaznamu = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmKontrola_ManipulaceDochazka)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_frmKontrola_ManipulaceDochazka
            // 
            this.dataGridView_frmKontrola_ManipulaceDochazka.AllowUserToAddRows = false;
            this.dataGridView_frmKontrola_ManipulaceDochazka.AllowUserToDeleteRows = false;
            this.dataGridView_frmKontrola_ManipulaceDochazka.AllowUserToResizeRows = false;
            this.dataGridView_frmKontrola_ManipulaceDochazka.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_frmKontrola_ManipulaceDochazka.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_frmKontrola_ManipulaceDochazka.Location = new System.Drawing.Point(12, 28);
            this.dataGridView_frmKontrola_ManipulaceDochazka.Name = "dataGridView_frmKontrola_ManipulaceDochazka";
            this.dataGridView_frmKontrola_ManipulaceDochazka.ReadOnly = true;
            this.dataGridView_frmKontrola_ManipulaceDochazka.RowHeadersVisible = false;
            this.dataGridView_frmKontrola_ManipulaceDochazka.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_frmKontrola_ManipulaceDochazka.Size = new System.Drawing.Size(560, 420);
            this.dataGridView_frmKontrola_ManipulaceDochazka.TabIndex = 1;
            // 
            // lblPocetZaznamu
            // 
            this.lblPocetZaznamu.AutoSize = true;
            this.lblPocetZaznamu.Location = new System.Drawing.Point(12, 9);
            this.lblPocetZaznamu.Name = "lblPocetZaznamu";
            this.lblPocetZaznamu.TabIndex = 0;
            // 
            // frmKontrola_ManipulaceDochazka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 460);
            this.Controls.Add(this.lblPocetZaznamu);
            this.Controls.Add(this.dataGridView_frmKontrola_ManipulaceDochazka);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKontrola_ManipulaceDochazka";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kontrola dat - docházka";
            this.Load += new System.EventHandler(this.frmKontrola_ManipulaceDochazka_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmKontrola_ManipulaceDochazka)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
