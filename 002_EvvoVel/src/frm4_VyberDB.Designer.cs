namespace EvvoVel
{
    partial class frm4_VyberDB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm4_VyberDB));
            this.lblSeznamDB = new System.Windows.Forms.Label();
            this.lstSeznamDB = new System.Windows.Forms.ListBox();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSeznamDB
            // 
            this.lblSeznamDB.AutoSize = true;
            this.lblSeznamDB.Location = new System.Drawing.Point(15, 13);
            this.lblSeznamDB.Name = "lblSeznamDB";
            this.lblSeznamDB.Size = new System.Drawing.Size(131, 13);
            this.lblSeznamDB.TabIndex = 29;
            this.lblSeznamDB.Text = "Databáze na SQL Serveru";
            // 
            // lstSeznamDB
            // 
            this.lstSeznamDB.FormattingEnabled = true;
            this.lstSeznamDB.Location = new System.Drawing.Point(12, 29);
            this.lstSeznamDB.Name = "lstSeznamDB";
            this.lstSeznamDB.Size = new System.Drawing.Size(311, 264);
            this.lstSeznamDB.TabIndex = 30;
            this.lstSeznamDB.DoubleClick += new System.EventHandler(this.lstSeznamDB_DoubleClick);
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(168, 302);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 25);
            this.btnStorno.TabIndex = 27;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(248, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frm4_VyberDB
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(345, 338);
            this.Controls.Add(this.lstSeznamDB);
            this.Controls.Add(this.lblSeznamDB);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm4_VyberDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Výběr databáze";
            this.Load += new System.EventHandler(this.frm4_VyberDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSeznamDB;
        internal System.Windows.Forms.ListBox lstSeznamDB;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnOK;
    }
}
