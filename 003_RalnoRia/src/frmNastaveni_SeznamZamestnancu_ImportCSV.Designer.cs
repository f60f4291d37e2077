namespace RalnoRia
{
	partial class frmNastaveni_SeznamZamestnancu_ImportCSV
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SeznamZamestnancu_ImportCSV));
			this.PanelBtn = new System.Windows.Forms.Panel();
			this.btnImportovatUzivatele = new System.Windows.Forms.Button();
			this.openFileDialogCSV = new System.Windows.Forms.OpenFileDialog();
			this.lblSoubor = new System.Windows.Forms.Label();
			this.txtSoubor = new System.Windows.Forms.TextBox();
			this.btnVyberSouboru = new System.Windows.Forms.Button();
			this.dataGridViewImport = new System.Windows.Forms.DataGridView();
			this.colImport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colPozice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colJmenoGalsanix = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOpravneni = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSekce = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.grpStrukturaJmena = new System.Windows.Forms.GroupBox();
			this.opt1PrijmeniJmeno = new System.Windows.Forms.RadioButton();
			this.opt2JmenoPrijmeni = new System.Windows.Forms.RadioButton();
			this.opt0NerozpoznavatJmenoPrijmeni = new System.Windows.Forms.RadioButton();
			this.errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV = new System.Windows.Forms.ErrorProvider(this.components);
			this.PanelBtn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImport)).BeginInit();
			this.grpStrukturaJmena.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV)).BeginInit();
			this.SuspendLayout();
			// 
			// PanelBtn
			// 
			this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.btnImportovatUzivatele);
			this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelBtn.Location = new System.Drawing.Point(564, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new System.Drawing.Size(128, 532);
			this.PanelBtn.TabIndex = 24;
			// 
			// btnImportovatUzivatele
			// 
			this.btnImportovatUzivatele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImportovatUzivatele.Location = new System.Drawing.Point(7, 35);
			this.btnImportovatUzivatele.Name = "btnImportovatUzivatele";
			this.btnImportovatUzivatele.Size = new System.Drawing.Size(115, 40);
			this.btnImportovatUzivatele.TabIndex = 251;
			this.btnImportovatUzivatele.Text = "Importovat vybrané uživatele";
			this.btnImportovatUzivatele.UseVisualStyleBackColor = true;
			this.btnImportovatUzivatele.Click += new System.EventHandler(this.btnImportovatUzivatele_Click);
			// 
			// openFileDialogCSV
			// 
			this.openFileDialogCSV.FileName = "openFileDialog1";
			// 
			// lblSoubor
			// 
			this.lblSoubor.AutoSize = true;
			this.lblSoubor.Location = new System.Drawing.Point(21, 40);
			this.lblSoubor.Name = "lblSoubor";
			this.lblSoubor.Size = new System.Drawing.Size(65, 13);
			this.lblSoubor.TabIndex = 25;
			this.lblSoubor.Text = "Soubor CSV";
			// 
			// txtSoubor
			// 
			this.txtSoubor.BackColor = System.Drawing.SystemColors.Window;
			this.txtSoubor.Location = new System.Drawing.Point(90, 37);
			this.txtSoubor.Name = "txtSoubor";
			this.txtSoubor.ReadOnly = true;
			this.txtSoubor.Size = new System.Drawing.Size(431, 20);
			this.txtSoubor.TabIndex = 26;
			// 
			// btnVyberSouboru
			// 
			this.btnVyberSouboru.Image = ((System.Drawing.Image)(resources.GetObject("btnVyberSouboru.Image")));
			this.btnVyberSouboru.Location = new System.Drawing.Point(520, 36);
			this.btnVyberSouboru.Name = "btnVyberSouboru";
			this.btnVyberSouboru.Size = new System.Drawing.Size(24, 22);
			this.btnVyberSouboru.TabIndex = 27;
			this.btnVyberSouboru.UseVisualStyleBackColor = true;
			this.btnVyberSouboru.Click += new System.EventHandler(this.btnVyberSouboru_Click);
			// 
			// dataGridViewImport
			// 
			this.dataGridViewImport.AllowUserToAddRows = false;
			this.dataGridViewImport.AllowUserToDeleteRows = false;
			this.dataGridViewImport.AllowUserToResizeColumns = false;
			this.dataGridViewImport.AllowUserToResizeRows = false;
			this.dataGridViewImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colImport,
			this.colPozice,
			this.colJmenoGalsanix,
			this.colOpravneni,
			this.colSekce,
			this.colPG});
			this.dataGridViewImport.Location = new System.Drawing.Point(36, 120);
			this.dataGridViewImport.Name = "dataGridViewImport";
			this.dataGridViewImport.RowHeadersVisible = false;
			this.dataGridViewImport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridViewImport.Size = new System.Drawing.Size(520, 412);
			this.dataGridViewImport.TabIndex = 28;
			// 
			// colImport
			// 
			this.colImport.HeaderText = "Imp.";
			this.colImport.Name = "colImport";
			this.colImport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colImport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colImport.Width = 30;
			// 
			// colPozice
			// 
			this.colPozice.HeaderText = "Pozice";
			this.colPozice.Name = "colPozice";
			this.colPozice.ReadOnly = true;
			this.colPozice.Width = 50;
			// 
			// colJmenoGalsanix
			// 
			this.colJmenoGalsanix.HeaderText = "Jméno (MyGALSANIX)";
			this.colJmenoGalsanix.Name = "colJmenoGalsanix";
			this.colJmenoGalsanix.ReadOnly = true;
			this.colJmenoGalsanix.Width = 170;
			// 
			// colOpravneni
			// 
			this.colOpravneni.HeaderText = "Oprávnění";
			this.colOpravneni.Name = "colOpravneni";
			this.colOpravneni.ReadOnly = true;
			this.colOpravneni.Width = 110;
			// 
			// colSekce
			// 
			this.colSekce.HeaderText = "Sekce";
			this.colSekce.Name = "colSekce";
			this.colSekce.ReadOnly = true;
			this.colSekce.Width = 60;
			// 
			// colPG
			// 
			this.colPG.HeaderText = "PG";
			this.colPG.Name = "colPG";
			this.colPG.ReadOnly = true;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Control;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(22, 5);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(520, 27);
			this.textBox1.TabIndex = 29;
			this.textBox1.Text = "Pro vytvoření souboru CSV použijte program J-Link a vyexportujte uživatele ve formátu CSV. Položka menu Soubor/Export a zvolte typ uložení Text oddělený čárkami (CSV) (*.CSV)";
			// 
			// grpStrukturaJmena
			// 
			this.grpStrukturaJmena.Controls.Add(this.opt1PrijmeniJmeno);
			this.grpStrukturaJmena.Controls.Add(this.opt2JmenoPrijmeni);
			this.grpStrukturaJmena.Controls.Add(this.opt0NerozpoznavatJmenoPrijmeni);
			this.grpStrukturaJmena.Location = new System.Drawing.Point(22, 63);
			this.grpStrukturaJmena.Name = "grpStrukturaJmena";
			this.grpStrukturaJmena.Size = new System.Drawing.Size(520, 43);
			this.grpStrukturaJmena.TabIndex = 30;
			this.grpStrukturaJmena.TabStop = false;
			this.grpStrukturaJmena.Text = "Složení jména MyGALSANIX";
			// 
			// opt1PrijmeniJmeno
			// 
			this.opt1PrijmeniJmeno.AutoSize = true;
			this.opt1PrijmeniJmeno.Location = new System.Drawing.Point(223, 19);
			this.opt1PrijmeniJmeno.Name = "opt1PrijmeniJmeno";
			this.opt1PrijmeniJmeno.Size = new System.Drawing.Size(120, 17);
			this.opt1PrijmeniJmeno.TabIndex = 2;
			this.opt1PrijmeniJmeno.Text = "1. příjmení 2. jméno";
			this.opt1PrijmeniJmeno.UseVisualStyleBackColor = true;
			// 
			// opt2JmenoPrijmeni
			// 
			this.opt2JmenoPrijmeni.AutoSize = true;
			this.opt2JmenoPrijmeni.Location = new System.Drawing.Point(379, 19);
			this.opt2JmenoPrijmeni.Name = "opt2JmenoPrijmeni";
			this.opt2JmenoPrijmeni.Size = new System.Drawing.Size(120, 17);
			this.opt2JmenoPrijmeni.TabIndex = 1;
			this.opt2JmenoPrijmeni.Text = "1. jméno 2. příjmení";
			this.opt2JmenoPrijmeni.UseVisualStyleBackColor = true;
			// 
			// opt0NerozpoznavatJmenoPrijmeni
			// 
			this.opt0NerozpoznavatJmenoPrijmeni.AutoSize = true;
			this.opt0NerozpoznavatJmenoPrijmeni.Location = new System.Drawing.Point(14, 19);
			this.opt0NerozpoznavatJmenoPrijmeni.Name = "opt0NerozpoznavatJmenoPrijmeni";
			this.opt0NerozpoznavatJmenoPrijmeni.Size = new System.Drawing.Size(178, 17);
			this.opt0NerozpoznavatJmenoPrijmeni.TabIndex = 0;
			this.opt0NerozpoznavatJmenoPrijmeni.Text = "nerozpoznávat jméno a příjmení";
			this.opt0NerozpoznavatJmenoPrijmeni.UseVisualStyleBackColor = true;
			// 
			// errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV
			// 
			this.errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV.ContainerControl = this;
			// 
			// frmNastaveni_SeznamZamestnancu_ImportCSV
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 532);
			this.Controls.Add(this.grpStrukturaJmena);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.dataGridViewImport);
			this.Controls.Add(this.btnVyberSouboru);
			this.Controls.Add(this.txtSoubor);
			this.Controls.Add(this.lblSoubor);
			this.Controls.Add(this.PanelBtn);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNastaveni_SeznamZamestnancu_ImportCSV";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import zaměstnanců";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmNastaveni_SeznamZamestnancu_ImportCSV_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmNastaveni_SeznamZamestnancu_ImportCSV_DragEnter);
			this.PanelBtn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImport)).EndInit();
			this.grpStrukturaJmena.ResumeLayout(false);
			this.grpStrukturaJmena.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal System.Windows.Forms.Panel PanelBtn;
		private System.Windows.Forms.OpenFileDialog openFileDialogCSV;
		private System.Windows.Forms.Label lblSoubor;
		private System.Windows.Forms.TextBox txtSoubor;
		private System.Windows.Forms.Button btnVyberSouboru;
		private System.Windows.Forms.DataGridView dataGridViewImport;
		private System.Windows.Forms.Button btnImportovatUzivatele;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.GroupBox grpStrukturaJmena;
		private System.Windows.Forms.RadioButton opt1PrijmeniJmeno;
		private System.Windows.Forms.RadioButton opt2JmenoPrijmeni;
		private System.Windows.Forms.RadioButton opt0NerozpoznavatJmenoPrijmeni;
		private System.Windows.Forms.ErrorProvider errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colImport;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPozice;
		private System.Windows.Forms.DataGridViewTextBoxColumn colJmenoGalsanix;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOpravneni;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSekce;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPG;
	}
}
