using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmLog_ChybyZpracovaniMailu : Form
    {
        private System.ComponentModel.IContainer components;

        private DataGridView dataGridView_Log;
        private ContextMenuStrip contextMenuStrip_frmLog_ChybyZpracovaniMailu;
        private ToolStripMenuItem contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat;
        private ToolStripMenuItem contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene;
        private ToolStripMenuItem contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene;
        internal CheckBox chkZobrazVcetneVyresenychChyb;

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
            this.components = new System.ComponentModel.Container();
            this.dataGridView_Log = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene = new System.Windows.Forms.ToolStripMenuItem();
            this.chkZobrazVcetneVyresenychChyb = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Log)).BeginInit();
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Log
            // 
            this.dataGridView_Log.AllowUserToAddRows = false;
            this.dataGridView_Log.AllowUserToDeleteRows = false;
            this.dataGridView_Log.AllowUserToResizeColumns = false;
            this.dataGridView_Log.AllowUserToResizeRows = false;
            this.dataGridView_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Log.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Log.ContextMenuStrip = this.contextMenuStrip_frmLog_ChybyZpracovaniMailu;
            this.dataGridView_Log.Location = new System.Drawing.Point(12, 26);
            this.dataGridView_Log.Name = "dataGridView_Log";
            this.dataGridView_Log.ReadOnly = true;
            this.dataGridView_Log.RowHeadersVisible = false;
            this.dataGridView_Log.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Log.Size = new System.Drawing.Size(392, 422);
            this.dataGridView_Log.TabIndex = 2;
            this.dataGridView_Log.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Log_CellDoubleClick);
            this.dataGridView_Log.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Log_CellMouseDown);
            // 
            // contextMenuStrip_frmLog_ChybyZpracovaniMailu
            // 
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat,
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene,
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene});
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu.Name = "contextMenuStrip_frmLog_ChybyZpracovaniMailu";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu.Size = new System.Drawing.Size(271, 70);
            // 
            // contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat
            // 
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat.Name = "contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat.Size = new System.Drawing.Size(270, 22);
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat.Text = "Zobrazit zdroj dat";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat.Click += new System.EventHandler(this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_ZobrazitZdrojDat_Click);
            // 
            // contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene
            // 
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene.Name = "contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene.Size = new System.Drawing.Size(270, 22);
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene.Text = "Označit vybrané chyby za vyřešené";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene.Click += new System.EventHandler(this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaVyresene_Click);
            // 
            // contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene
            // 
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene.Name = "contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene.Size = new System.Drawing.Size(270, 22);
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene.Text = "Označit vybrané chyby za nevyřešené";
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene.Click += new System.EventHandler(this.contextMenuStrip_frmLog_ChybyZpracovaniMailu_OznacitChybyZaNevyresene_Click);
            // 
            // chkZobrazVcetneVyresenychChyb
            // 
            this.chkZobrazVcetneVyresenychChyb.AutoSize = true;
            this.chkZobrazVcetneVyresenychChyb.Location = new System.Drawing.Point(12, 5);
            this.chkZobrazVcetneVyresenychChyb.Name = "chkZobrazVcetneVyresenychChyb";
            this.chkZobrazVcetneVyresenychChyb.Size = new System.Drawing.Size(147, 17);
            this.chkZobrazVcetneVyresenychChyb.TabIndex = 259;
            this.chkZobrazVcetneVyresenychChyb.Text = "Zobrazit i vyřešené chyby";
            this.chkZobrazVcetneVyresenychChyb.UseVisualStyleBackColor = true;
            this.chkZobrazVcetneVyresenychChyb.CheckedChanged += new System.EventHandler(this.chkZobrazVcetneVyresenychChyb_CheckedChanged);
            // 
            // frmLog_ChybyZpracovaniMailu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 457);
            this.Controls.Add(this.chkZobrazVcetneVyresenychChyb);
            this.Controls.Add(this.dataGridView_Log);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLog_ChybyZpracovaniMailu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log - chyby zpracování dat";
            this.Load += new System.EventHandler(this.frmLog_ChybyZpracovaniMailu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Log)).EndInit();
            this.contextMenuStrip_frmLog_ChybyZpracovaniMailu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
