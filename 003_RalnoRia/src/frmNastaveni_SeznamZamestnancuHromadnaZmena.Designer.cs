namespace RalnoRia
{
    public partial class frmNastaveni_SeznamZamestnancuHromadnaZmena : System.Windows.Forms.Form
    {

        /// <remarks>
        /// Tento kód je poskytován designerem Windows formulářů
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SeznamZamestnancuHromadnaZmena));
            this.dataGridViewZamestnanci = new System.Windows.Forms.DataGridView();
            this.colZamestnanecID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOznacit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colZamestnanec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkOznacitVse = new System.Windows.Forms.CheckBox();
            this.grpZmena = new System.Windows.Forms.GroupBox();
            this.chkZmenaOddeleni = new System.Windows.Forms.CheckBox();
            this.cmbOddeleni = new System.Windows.Forms.ComboBox();
            this.chkZmenaPracovniDoby = new System.Windows.Forms.CheckBox();
            this.txtPracovniDobaOd = new System.Windows.Forms.TextBox();
            this.txtPracovniDobaDo = new System.Windows.Forms.TextBox();
            this.chkZmenaUvazku = new System.Windows.Forms.CheckBox();
            this.txtDenniUvazek = new System.Windows.Forms.TextBox();
            this.txtTydenniUvazek = new System.Windows.Forms.TextBox();
            this.chkZmenaDovolene = new System.Windows.Forms.CheckBox();
            this.txtDovolenaRocniNarok = new System.Windows.Forms.TextBox();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZamestnanci)).BeginInit();
            this.grpZmena.SuspendLayout();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewZamestnanci
            // 
            this.dataGridViewZamestnanci.AllowUserToAddRows = false;
            this.dataGridViewZamestnanci.AllowUserToDeleteRows = false;
            this.dataGridViewZamestnanci.AllowUserToResizeRows = false;
            this.dataGridViewZamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewZamestnanci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewZamestnanci.ColumnHeadersVisible = false;
            this.dataGridViewZamestnanci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZamestnanecID,
            this.colOznacit,
            this.colZamestnanec});
            this.dataGridViewZamestnanci.Location = new System.Drawing.Point(10, 33);
            this.dataGridViewZamestnanci.MultiSelect = false;
            this.dataGridViewZamestnanci.Name = "dataGridViewZamestnanci";
            this.dataGridViewZamestnanci.RowHeadersVisible = false;
            this.dataGridViewZamestnanci.Size = new System.Drawing.Size(250, 330);
            this.dataGridViewZamestnanci.TabIndex = 1;
            this.dataGridViewZamestnanci.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewZamestnanci_CellContentClick);
            // 
            // colZamestnanecID
            // 
            this.colZamestnanecID.HeaderText = "ZamestnanecID";
            this.colZamestnanecID.Name = "colZamestnanecID";
            this.colZamestnanecID.Visible = false;
            // 
            // colOznacit
            // 
            this.colOznacit.HeaderText = "";
            this.colOznacit.Name = "colOznacit";
            this.colOznacit.Width = 25;
            // 
            // colZamestnanec
            // 
            this.colZamestnanec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colZamestnanec.HeaderText = "Zaměstnanec";
            this.colZamestnanec.Name = "colZamestnanec";
            this.colZamestnanec.ReadOnly = true;
            // 
            // chkOznacitVse
            // 
            this.chkOznacitVse.AutoSize = true;
            this.chkOznacitVse.Location = new System.Drawing.Point(14, 10);
            this.chkOznacitVse.Name = "chkOznacitVse";
            this.chkOznacitVse.Size = new System.Drawing.Size(80, 17);
            this.chkOznacitVse.TabIndex = 0;
            this.chkOznacitVse.Text = "Označit vše";
            this.chkOznacitVse.UseVisualStyleBackColor = true;
            this.chkOznacitVse.CheckedChanged += new System.EventHandler(this.chkOznacitVse_CheckedChanged);
            // 
            // grpZmena
            // 
            this.grpZmena.Controls.Add(this.chkZmenaOddeleni);
            this.grpZmena.Controls.Add(this.cmbOddeleni);
            this.grpZmena.Controls.Add(this.chkZmenaPracovniDoby);
            this.grpZmena.Controls.Add(this.txtPracovniDobaOd);
            this.grpZmena.Controls.Add(this.txtPracovniDobaDo);
            this.grpZmena.Controls.Add(this.chkZmenaUvazku);
            this.grpZmena.Controls.Add(this.txtDenniUvazek);
            this.grpZmena.Controls.Add(this.txtTydenniUvazek);
            this.grpZmena.Controls.Add(this.chkZmenaDovolene);
            this.grpZmena.Controls.Add(this.txtDovolenaRocniNarok);
            this.grpZmena.Location = new System.Drawing.Point(272, 27);
            this.grpZmena.Name = "grpZmena";
            this.grpZmena.Size = new System.Drawing.Size(360, 145);
            this.grpZmena.TabIndex = 2;
            this.grpZmena.TabStop = false;
            this.grpZmena.Text = "Změnit vybraným zaměstnancům";
            // 
            // chkZmenaOddeleni
            // 
            this.chkZmenaOddeleni.AutoSize = true;
            this.chkZmenaOddeleni.Location = new System.Drawing.Point(12, 23);
            this.chkZmenaOddeleni.Name = "chkZmenaOddeleni";
            this.chkZmenaOddeleni.Size = new System.Drawing.Size(69, 17);
            this.chkZmenaOddeleni.TabIndex = 0;
            this.chkZmenaOddeleni.Text = "Oddělení";
            this.chkZmenaOddeleni.UseVisualStyleBackColor = true;
            this.chkZmenaOddeleni.CheckedChanged += new System.EventHandler(this.chkZmena_CheckedChanged);
            // 
            // cmbOddeleni
            // 
            this.cmbOddeleni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOddeleni.Enabled = false;
            this.cmbOddeleni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbOddeleni.FormattingEnabled = true;
            this.cmbOddeleni.Location = new System.Drawing.Point(170, 21);
            this.cmbOddeleni.Name = "cmbOddeleni";
            this.cmbOddeleni.Size = new System.Drawing.Size(178, 21);
            this.cmbOddeleni.TabIndex = 1;
            // 
            // chkZmenaPracovniDoby
            // 
            this.chkZmenaPracovniDoby.AutoSize = true;
            this.chkZmenaPracovniDoby.Location = new System.Drawing.Point(12, 52);
            this.chkZmenaPracovniDoby.Name = "chkZmenaPracovniDoby";
            this.chkZmenaPracovniDoby.Size = new System.Drawing.Size(131, 17);
            this.chkZmenaPracovniDoby.TabIndex = 2;
            this.chkZmenaPracovniDoby.Text = "Pracovní doba od - do";
            this.chkZmenaPracovniDoby.UseVisualStyleBackColor = true;
            this.chkZmenaPracovniDoby.CheckedChanged += new System.EventHandler(this.chkZmena_CheckedChanged);
            // 
            // txtPracovniDobaOd
            // 
            this.txtPracovniDobaOd.Enabled = false;
            this.txtPracovniDobaOd.Location = new System.Drawing.Point(170, 50);
            this.txtPracovniDobaOd.Name = "txtPracovniDobaOd";
            this.txtPracovniDobaOd.Size = new System.Drawing.Size(60, 20);
            this.txtPracovniDobaOd.TabIndex = 3;
            this.txtPracovniDobaOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPracovniDobaDo
            // 
            this.txtPracovniDobaDo.Enabled = false;
            this.txtPracovniDobaDo.Location = new System.Drawing.Point(240, 50);
            this.txtPracovniDobaDo.Name = "txtPracovniDobaDo";
            this.txtPracovniDobaDo.Size = new System.Drawing.Size(60, 20);
            this.txtPracovniDobaDo.TabIndex = 4;
            this.txtPracovniDobaDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkZmenaUvazku
            // 
            this.chkZmenaUvazku.AutoSize = true;
            this.chkZmenaUvazku.Location = new System.Drawing.Point(12, 81);
            this.chkZmenaUvazku.Name = "chkZmenaUvazku";
            this.chkZmenaUvazku.Size = new System.Drawing.Size(141, 17);
            this.chkZmenaUvazku.TabIndex = 5;
            this.chkZmenaUvazku.Text = "Denní / týdenní úvazek";
            this.chkZmenaUvazku.UseVisualStyleBackColor = true;
            this.chkZmenaUvazku.CheckedChanged += new System.EventHandler(this.chkZmena_CheckedChanged);
            // 
            // txtDenniUvazek
            // 
            this.txtDenniUvazek.Enabled = false;
            this.txtDenniUvazek.Location = new System.Drawing.Point(170, 79);
            this.txtDenniUvazek.Name = "txtDenniUvazek";
            this.txtDenniUvazek.Size = new System.Drawing.Size(60, 20);
            this.txtDenniUvazek.TabIndex = 6;
            this.txtDenniUvazek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTydenniUvazek
            // 
            this.txtTydenniUvazek.Enabled = false;
            this.txtTydenniUvazek.Location = new System.Drawing.Point(240, 79);
            this.txtTydenniUvazek.Name = "txtTydenniUvazek";
            this.txtTydenniUvazek.Size = new System.Drawing.Size(60, 20);
            this.txtTydenniUvazek.TabIndex = 7;
            this.txtTydenniUvazek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkZmenaDovolene
            // 
            this.chkZmenaDovolene.AutoSize = true;
            this.chkZmenaDovolene.Location = new System.Drawing.Point(12, 110);
            this.chkZmenaDovolene.Name = "chkZmenaDovolene";
            this.chkZmenaDovolene.Size = new System.Drawing.Size(152, 17);
            this.chkZmenaDovolene.TabIndex = 8;
            this.chkZmenaDovolene.Text = "Roční nárok na dovolenou";
            this.chkZmenaDovolene.UseVisualStyleBackColor = true;
            this.chkZmenaDovolene.CheckedChanged += new System.EventHandler(this.chkZmena_CheckedChanged);
            // 
            // txtDovolenaRocniNarok
            // 
            this.txtDovolenaRocniNarok.Enabled = false;
            this.txtDovolenaRocniNarok.Location = new System.Drawing.Point(170, 108);
            this.txtDovolenaRocniNarok.Name = "txtDovolenaRocniNarok";
            this.txtDovolenaRocniNarok.Size = new System.Drawing.Size(60, 20);
            this.txtDovolenaRocniNarok.TabIndex = 9;
            this.txtDovolenaRocniNarok.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(642, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(112, 375);
            this.PanelBtn.TabIndex = 3;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(4, 53);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(104, 40);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.TabStop = false;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(4, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 40);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Uložit změny";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena
            // 
            this.errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena.ContainerControl = this;
            // 
            // frmNastaveni_SeznamZamestnancuHromadnaZmena
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(754, 375);
            this.Controls.Add(this.grpZmena);
            this.Controls.Add(this.chkOznacitVse);
            this.Controls.Add(this.dataGridViewZamestnanci);
            this.Controls.Add(this.PanelBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastaveni_SeznamZamestnancuHromadnaZmena";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hromadná změna zaměstnanců";
            this.Load += new System.EventHandler(this.frmNastaveni_SeznamZamestnancuHromadnaZmena_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZamestnanci)).EndInit();
            this.grpZmena.ResumeLayout(false);
            this.grpZmena.PerformLayout();
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridViewZamestnanci;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanecID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colOznacit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanec;
        private System.Windows.Forms.CheckBox chkOznacitVse;
        private System.Windows.Forms.GroupBox grpZmena;
        private System.Windows.Forms.CheckBox chkZmenaOddeleni;
        private System.Windows.Forms.ComboBox cmbOddeleni;
        private System.Windows.Forms.CheckBox chkZmenaPracovniDoby;
        private System.Windows.Forms.TextBox txtPracovniDobaOd;
        private System.Windows.Forms.TextBox txtPracovniDobaDo;
        private System.Windows.Forms.CheckBox chkZmenaUvazku;
        private System.Windows.Forms.TextBox txtDenniUvazek;
        private System.Windows.Forms.TextBox txtTydenniUvazek;
        private System.Windows.Forms.CheckBox chkZmenaDovolene;
        private System.Windows.Forms.TextBox txtDovolenaRocniNarok;
        internal System.Windows.Forms.Panel PanelBtn;
        internal System.Windows.Forms.Button btnStorno;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ErrorProvider errorProvider_frmNastaveni_SeznamZamestnancuHromadnaZmena;
    }
}
