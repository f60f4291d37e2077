namespace RalnoRia
{
    partial class frmDochazkaSouhrn_Sloupce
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDochazkaSouhrn_Sloupce));
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnVychoziNastaveni = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkPD_Od_Do = new System.Windows.Forms.CheckBox();
            this.chkPlan = new System.Windows.Forms.CheckBox();
            this.chkRozdil = new System.Windows.Forms.CheckBox();
            this.chkPrestavky = new System.Windows.Forms.CheckBox();
            this.chkPoznamka = new System.Windows.Forms.CheckBox();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnVychoziNastaveni);
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(282, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(104, 148);
            this.PanelBtn.TabIndex = 10;
            // 
            // btnVychoziNastaveni
            // 
            this.btnVychoziNastaveni.Location = new System.Drawing.Point(5, 57);
            this.btnVychoziNastaveni.Name = "btnVychoziNastaveni";
            this.btnVychoziNastaveni.Size = new System.Drawing.Size(95, 35);
            this.btnVychoziNastaveni.TabIndex = 3;
            this.btnVychoziNastaveni.TabStop = false;
            this.btnVychoziNastaveni.Text = "Výchozí nastavení";
            this.btnVychoziNastaveni.UseVisualStyleBackColor = true;
            this.btnVychoziNastaveni.Click += new System.EventHandler(this.btnVychoziNastaveni_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(6, 98);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(95, 35);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.TabStop = false;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(5, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkPD_Od_Do
            // 
            this.chkPD_Od_Do.AutoSize = true;
            this.chkPD_Od_Do.Location = new System.Drawing.Point(12, 26);
            this.chkPD_Od_Do.Name = "chkPD_Od_Do";
            this.chkPD_Od_Do.Size = new System.Drawing.Size(127, 17);
            this.chkPD_Od_Do.TabIndex = 11;
            this.chkPD_Od_Do.Text = "Pracovní doba od-do";
            this.chkPD_Od_Do.UseVisualStyleBackColor = true;
            // 
            // chkPlan
            // 
            this.chkPlan.AutoSize = true;
            this.chkPlan.Location = new System.Drawing.Point(12, 51);
            this.chkPlan.Name = "chkPlan";
            this.chkPlan.Size = new System.Drawing.Size(47, 17);
            this.chkPlan.TabIndex = 12;
            this.chkPlan.Text = "Plán";
            this.chkPlan.UseVisualStyleBackColor = true;
            // 
            // chkRozdil
            // 
            this.chkRozdil.AutoSize = true;
            this.chkRozdil.Location = new System.Drawing.Point(12, 75);
            this.chkRozdil.Name = "chkRozdil";
            this.chkRozdil.Size = new System.Drawing.Size(104, 17);
            this.chkRozdil.TabIndex = 13;
            this.chkRozdil.Text = "Rozdíl (přesčas)";
            this.chkRozdil.UseVisualStyleBackColor = true;
            // 
            // chkPrestavky
            // 
            this.chkPrestavky.AutoSize = true;
            this.chkPrestavky.Location = new System.Drawing.Point(12, 98);
            this.chkPrestavky.Name = "chkPrestavky";
            this.chkPrestavky.Size = new System.Drawing.Size(74, 17);
            this.chkPrestavky.TabIndex = 14;
            this.chkPrestavky.Text = "Přestávky";
            this.chkPrestavky.UseVisualStyleBackColor = true;
            // 
            // chkPoznamka
            // 
            this.chkPoznamka.AutoSize = true;
            this.chkPoznamka.Location = new System.Drawing.Point(12, 120);
            this.chkPoznamka.Name = "chkPoznamka";
            this.chkPoznamka.Size = new System.Drawing.Size(76, 17);
            this.chkPoznamka.TabIndex = 15;
            this.chkPoznamka.Text = "Poznámka";
            this.chkPoznamka.UseVisualStyleBackColor = true;
            // 
            // frmDochazkaSouhrn_Sloupce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 148);
            this.Controls.Add(this.chkPoznamka);
            this.Controls.Add(this.chkPrestavky);
            this.Controls.Add(this.chkRozdil);
            this.Controls.Add(this.chkPlan);
            this.Controls.Add(this.chkPD_Od_Do);
            this.Controls.Add(this.PanelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDochazkaSouhrn_Sloupce";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zobrazení/skrytí sloupců";
            this.Load += new System.EventHandler(this.frmDochazkaSouhrn_Sloupce_Load);
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkPD_Od_Do;
        private System.Windows.Forms.CheckBox chkPlan;
        private System.Windows.Forms.CheckBox chkRozdil;
        private System.Windows.Forms.CheckBox chkPrestavky;
        private System.Windows.Forms.Button btnVychoziNastaveni;
        private System.Windows.Forms.CheckBox chkPoznamka;
    }
}
