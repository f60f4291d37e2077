using System.Windows.Forms;

namespace RalnoRia
{
    public partial class _frmNastaveni_PrehledUzivatelskychPrav : Form
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView_frmNastaveni_PrehledUzivatelskychPrav;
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
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav = new System.Windows.Forms.DataGridView();
            this.lblPocetZaznamu = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_frmNastaveni_PrehledUzivatelskychPrav
            // 
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.AllowUserToAddRows = false;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.AllowUserToDeleteRows = false;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.AllowUserToResizeRows = false;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Location = new System.Drawing.Point(12, 28);
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Name = "dataGridView_frmNastaveni_PrehledUzivatelskychPrav";
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.ReadOnly = true;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.RowHeadersVisible = false;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.Size = new System.Drawing.Size(560, 420);
            this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav.TabIndex = 1;
            // 
            // lblPocetZaznamu
            // 
            this.lblPocetZaznamu.AutoSize = true;
            this.lblPocetZaznamu.Location = new System.Drawing.Point(12, 9);
            this.lblPocetZaznamu.Name = "lblPocetZaznamu";
            this.lblPocetZaznamu.TabIndex = 0;
            // 
            // _frmNastaveni_PrehledUzivatelskychPrav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 460);
            this.Controls.Add(this.lblPocetZaznamu);
            this.Controls.Add(this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmNastaveni_PrehledUzivatelskychPrav";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Přehled uživatelských práv";
            this.Load += new System.EventHandler(this._frmNastaveni_PrehledUzivatelskychPrav_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_frmNastaveni_PrehledUzivatelskychPrav)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
