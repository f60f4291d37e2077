namespace EvvoVel
{
    partial class frm4_ObnovaDB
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm4_ObnovaDB));
            this.btnStorno = new System.Windows.Forms.Button();
            this.labelDatabaseNewName = new System.Windows.Forms.Label();
            this.txtNazevObnoveneDB = new System.Windows.Forms.TextBox();
            this.buttonRestoreBackup = new System.Windows.Forms.Button();
            this.txtSouborZalohy = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVybratSouborZalohy = new System.Windows.Forms.Button();
            this.errorProvider_frm4_ObnovaDB = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frm4_ObnovaDB)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(435, 127);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(96, 23);
            this.btnStorno.TabIndex = 13;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // labelDatabaseNewName
            // 
            this.labelDatabaseNewName.AutoSize = true;
            this.labelDatabaseNewName.Location = new System.Drawing.Point(21, 70);
            this.labelDatabaseNewName.Name = "labelDatabaseNewName";
            this.labelDatabaseNewName.Size = new System.Drawing.Size(139, 13);
            this.labelDatabaseNewName.TabIndex = 12;
            this.labelDatabaseNewName.Text = "Název databáze po obnově";
            this.labelDatabaseNewName.UseMnemonic = false;
            // 
            // txtNazevObnoveneDB
            // 
            this.txtNazevObnoveneDB.Location = new System.Drawing.Point(24, 86);
            this.txtNazevObnoveneDB.Name = "txtNazevObnoveneDB";
            this.txtNazevObnoveneDB.Size = new System.Drawing.Size(583, 20);
            this.txtNazevObnoveneDB.TabIndex = 11;
            // 
            // buttonRestoreBackup
            // 
            this.buttonRestoreBackup.Location = new System.Drawing.Point(537, 127);
            this.buttonRestoreBackup.Name = "buttonRestoreBackup";
            this.buttonRestoreBackup.Size = new System.Drawing.Size(96, 23);
            this.buttonRestoreBackup.TabIndex = 10;
            this.buttonRestoreBackup.Text = "Obnovit";
            this.buttonRestoreBackup.UseVisualStyleBackColor = true;
            this.buttonRestoreBackup.Click += new System.EventHandler(this.buttonRestoreBackup_Click);
            // 
            // txtSouborZalohy
            // 
            this.txtSouborZalohy.Location = new System.Drawing.Point(21, 35);
            this.txtSouborZalohy.Name = "txtSouborZalohy";
            this.txtSouborZalohy.Size = new System.Drawing.Size(586, 20);
            this.txtSouborZalohy.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Soubor se zálohou databáze";
            // 
            // btnVybratSouborZalohy
            // 
            this.btnVybratSouborZalohy.Image = ((System.Drawing.Image)(resources.GetObject("btnVybratSouborZalohy.Image")));
            this.btnVybratSouborZalohy.Location = new System.Drawing.Point(607, 34);
            this.btnVybratSouborZalohy.Name = "btnVybratSouborZalohy";
            this.btnVybratSouborZalohy.Size = new System.Drawing.Size(26, 23);
            this.btnVybratSouborZalohy.TabIndex = 15;
            this.btnVybratSouborZalohy.UseVisualStyleBackColor = true;
            this.btnVybratSouborZalohy.Click += new System.EventHandler(this.btnVybratSouborZalohy_Click);
            // 
            // errorProvider_frm4_ObnovaDB
            // 
            this.errorProvider_frm4_ObnovaDB.ContainerControl = this;
            this.errorProvider_frm4_ObnovaDB.RightToLeft = true;
            // 
            // frm4_ObnovaDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 162);
            this.Controls.Add(this.btnVybratSouborZalohy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.labelDatabaseNewName);
            this.Controls.Add(this.txtNazevObnoveneDB);
            this.Controls.Add(this.buttonRestoreBackup);
            this.Controls.Add(this.txtSouborZalohy);
            this.Name = "frm4_ObnovaDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Obnova databáze";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frm4_ObnovaDB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Label labelDatabaseNewName;
        private System.Windows.Forms.TextBox txtNazevObnoveneDB;
        private System.Windows.Forms.Button buttonRestoreBackup;
        private System.Windows.Forms.TextBox txtSouborZalohy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnVybratSouborZalohy;
        private System.Windows.Forms.ErrorProvider errorProvider_frm4_ObnovaDB;
    }
}
