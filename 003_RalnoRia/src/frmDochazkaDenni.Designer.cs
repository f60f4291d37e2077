namespace RalnoRia
{
	partial class frmDochazkaDenni : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MonthCalendar monthCalendar_VyberDne;
		private System.Windows.Forms.Label lblZamestnanci;
		private System.Windows.Forms.DataGridView dataGridView_Legenda;
		private System.Windows.Forms.Label lblLegenda;
		private System.Windows.Forms.TextBox txtVybranyDen;
		private System.Windows.Forms.Button btnZobrazitZdroj;
		private System.Windows.Forms.Button btnUpravitPrichodODchod;
		private System.Windows.Forms.Button btnVlozitPrichodOdchod;
		private System.Windows.Forms.Button btnSmazatPrichodOdchod;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmDochazkaDenni;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Edit;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Insert;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Delete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Source;
		private System.Windows.Forms.Label lblOdpracovano;
		private System.Windows.Forms.TextBox txtOdpracovano;
		private System.Windows.Forms.TextBox txtPrestavky;
		private System.Windows.Forms.Label lblPrestavky;
		private System.Windows.Forms.CheckBox chkZobrazISkryteUdalosti;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Ignorovat;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.Panel PanelBtn;
		private System.Windows.Forms.TreeView treeView_Zamestnanci;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_HistorieZmen;
		private System.Windows.Forms.DataGridView dataGridView_RozpisPD;
		private System.Windows.Forms.CheckBox chkZobrazitDetailniRozpisPD;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSouhrn;
		private System.Windows.Forms.Label lblAktualniZamestnanec;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTypPrichoduOdchoduID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTypPrichoduOdchodu;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblPoznamkaDen;
		private System.Windows.Forms.TextBox txtPoznamkaDen;
		private System.Windows.Forms.DataGridView dataGridViewUdalosti;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUdalostID;
		private System.Windows.Forms.DataGridViewImageColumn colZdroj;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDatumCas;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEmailID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUdalost;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPoznamka;
		private System.Windows.Forms.DataGridViewTextBoxColumn colChyba2;
		private System.Windows.Forms.DataGridViewImageColumn colWarning;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_PoznamkaInsert;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmDochazkaDenni_Poznamka;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku;
		private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku;
		private System.Windows.Forms.Button button1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDochazkaDenni));
			this.monthCalendar_VyberDne = new System.Windows.Forms.MonthCalendar();
			this.lblZamestnanci = new System.Windows.Forms.Label();
			this.contextMenuStrip_frmDochazkaDenni = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStrip_frmDochazkaDenni_Ignorovat = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStrip_frmDochazkaDenni_Edit = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_frmDochazkaDenni_Insert = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_frmDochazkaDenni_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStrip_frmDochazkaDenni_Source = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_frmDochazkaDenni_HistorieZmen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridView_Legenda = new System.Windows.Forms.DataGridView();
			this.colTypPrichoduOdchoduID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTypPrichoduOdchodu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblLegenda = new System.Windows.Forms.Label();
			this.txtVybranyDen = new System.Windows.Forms.TextBox();
			this.btnZobrazitZdroj = new System.Windows.Forms.Button();
			this.btnUpravitPrichodODchod = new System.Windows.Forms.Button();
			this.btnVlozitPrichodOdchod = new System.Windows.Forms.Button();
			this.btnSmazatPrichodOdchod = new System.Windows.Forms.Button();
			this.lblOdpracovano = new System.Windows.Forms.Label();
			this.txtOdpracovano = new System.Windows.Forms.TextBox();
			this.txtPrestavky = new System.Windows.Forms.TextBox();
			this.lblPrestavky = new System.Windows.Forms.Label();
			this.chkZobrazISkryteUdalosti = new System.Windows.Forms.CheckBox();
			this.PanelBtn = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.treeView_Zamestnanci = new System.Windows.Forms.TreeView();
			this.dataGridView_RozpisPD = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSouhrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chkZobrazitDetailniRozpisPD = new System.Windows.Forms.CheckBox();
			this.lblAktualniZamestnanec = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblPoznamkaDen = new System.Windows.Forms.Label();
			this.contextMenuStrip_frmDochazkaDenni_Poznamka = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku = new System.Windows.Forms.ToolStripMenuItem();
			this.txtPoznamkaDen = new System.Windows.Forms.TextBox();
			this.dataGridViewUdalosti = new System.Windows.Forms.DataGridView();
			this.colUdalostID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colZdroj = new System.Windows.Forms.DataGridViewImageColumn();
			this.colDatumCas = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEmailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUdalost = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPoznamka = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colChyba2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colWarning = new System.Windows.Forms.DataGridViewImageColumn();
			this.contextMenuStrip_frmDochazkaDenni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Legenda)).BeginInit();
			this.PanelBtn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_RozpisPD)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.contextMenuStrip_frmDochazkaDenni_Poznamka.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUdalosti)).BeginInit();
			this.SuspendLayout();
			//
			// monthCalendar_VyberDne
			//
			this.monthCalendar_VyberDne.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
			this.monthCalendar_VyberDne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.monthCalendar_VyberDne.Location = new System.Drawing.Point(6, 23);
			this.monthCalendar_VyberDne.MaxSelectionCount = 1;
			this.monthCalendar_VyberDne.Name = "monthCalendar_VyberDne";
			this.monthCalendar_VyberDne.TabIndex = 0;
			this.monthCalendar_VyberDne.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_VyberDne_DateChanged);
			//
			// lblZamestnanci
			//
			this.lblZamestnanci.AutoSize = true;
			this.lblZamestnanci.Location = new System.Drawing.Point(166, 9);
			this.lblZamestnanci.Name = "lblZamestnanci";
			this.lblZamestnanci.Size = new System.Drawing.Size(68, 13);
			this.lblZamestnanci.TabIndex = 3;
			this.lblZamestnanci.Text = "Zaměstnanci";
			//
			// contextMenuStrip_frmDochazkaDenni
			//
			this.contextMenuStrip_frmDochazkaDenni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuStrip_frmDochazkaDenni_Ignorovat,
			this.toolStripSeparator2,
			this.contextMenuStrip_frmDochazkaDenni_Edit,
			this.contextMenuStrip_frmDochazkaDenni_Insert,
			this.contextMenuStrip_frmDochazkaDenni_Delete,
			this.toolStripSeparator1,
			this.contextMenuStrip_frmDochazkaDenni_Source,
			this.contextMenuStrip_frmDochazkaDenni_HistorieZmen,
			this.toolStripSeparator3,
			this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert});
			this.contextMenuStrip_frmDochazkaDenni.Name = "contextMenuStrip_frmDochazkaDenni";
			this.contextMenuStrip_frmDochazkaDenni.Size = new System.Drawing.Size(255, 176);
			//
			// contextMenuStrip_frmDochazkaDenni_Ignorovat
			//
			this.contextMenuStrip_frmDochazkaDenni_Ignorovat.Name = "contextMenuStrip_frmDochazkaDenni_Ignorovat";
			this.contextMenuStrip_frmDochazkaDenni_Ignorovat.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_Ignorovat.Text = "Ignorovat událost";
			this.contextMenuStrip_frmDochazkaDenni_Ignorovat.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Ignorovat_Click);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(251, 6);
			//
			// contextMenuStrip_frmDochazkaDenni_Edit
			//
			this.contextMenuStrip_frmDochazkaDenni_Edit.Name = "contextMenuStrip_frmDochazkaDenni_Edit";
			this.contextMenuStrip_frmDochazkaDenni_Edit.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_Edit.Text = "Upravit příchod/odchod";
			this.contextMenuStrip_frmDochazkaDenni_Edit.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Edit_Click);
			//
			// contextMenuStrip_frmDochazkaDenni_Insert
			//
			this.contextMenuStrip_frmDochazkaDenni_Insert.Name = "contextMenuStrip_frmDochazkaDenni_Insert";
			this.contextMenuStrip_frmDochazkaDenni_Insert.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_Insert.Text = "Vložit příchod/odchod";
			this.contextMenuStrip_frmDochazkaDenni_Insert.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Insert_Click);
			//
			// contextMenuStrip_frmDochazkaDenni_Delete
			//
			this.contextMenuStrip_frmDochazkaDenni_Delete.Name = "contextMenuStrip_frmDochazkaDenni_Delete";
			this.contextMenuStrip_frmDochazkaDenni_Delete.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_Delete.Text = "Odstranit příchod/odchod";
			this.contextMenuStrip_frmDochazkaDenni_Delete.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Delete_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(251, 6);
			//
			// contextMenuStrip_frmDochazkaDenni_Source
			//
			this.contextMenuStrip_frmDochazkaDenni_Source.Name = "contextMenuStrip_frmDochazkaDenni_Source";
			this.contextMenuStrip_frmDochazkaDenni_Source.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_Source.Text = "Zobrazit zdroj příchodu/odchodu";
			this.contextMenuStrip_frmDochazkaDenni_Source.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Source_Click);
			//
			// contextMenuStrip_frmDochazkaDenni_HistorieZmen
			//
			this.contextMenuStrip_frmDochazkaDenni_HistorieZmen.Name = "contextMenuStrip_frmDochazkaDenni_HistorieZmen";
			this.contextMenuStrip_frmDochazkaDenni_HistorieZmen.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_HistorieZmen.Text = "Historie změn události";
			this.contextMenuStrip_frmDochazkaDenni_HistorieZmen.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_HistorieZmen_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(251, 6);
			//
			// contextMenuStrip_frmDochazkaDenni_PoznamkaInsert
			//
			this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert.Name = "contextMenuStrip_frmDochazkaDenni_PoznamkaInsert";
			this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert.Size = new System.Drawing.Size(254, 22);
			this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert.Text = "Vložit poznámku k aktuálnímu dni";
			this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_PoznamkaInsert_Click);
			//
			// dataGridView_Legenda
			//
			this.dataGridView_Legenda.AllowUserToAddRows = false;
			this.dataGridView_Legenda.AllowUserToDeleteRows = false;
			this.dataGridView_Legenda.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridView_Legenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_Legenda.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridView_Legenda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Legenda.ColumnHeadersVisible = false;
			this.dataGridView_Legenda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colTypPrichoduOdchoduID,
			this.colTypPrichoduOdchodu});
			this.dataGridView_Legenda.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView_Legenda.Enabled = false;
			this.dataGridView_Legenda.Location = new System.Drawing.Point(6, 216);
			this.dataGridView_Legenda.MultiSelect = false;
			this.dataGridView_Legenda.Name = "dataGridView_Legenda";
			this.dataGridView_Legenda.ReadOnly = true;
			this.dataGridView_Legenda.RowHeadersVisible = false;
			this.dataGridView_Legenda.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView_Legenda.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dataGridView_Legenda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_Legenda.Size = new System.Drawing.Size(150, 354);
			this.dataGridView_Legenda.TabIndex = 5;
			//
			// colTypPrichoduOdchoduID
			//
			this.colTypPrichoduOdchoduID.HeaderText = "TypPrichoduOdchoduID";
			this.colTypPrichoduOdchoduID.Name = "colTypPrichoduOdchoduID";
			this.colTypPrichoduOdchoduID.ReadOnly = true;
			this.colTypPrichoduOdchoduID.Visible = false;
			//
			// colTypPrichoduOdchodu
			//
			this.colTypPrichoduOdchodu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTypPrichoduOdchodu.HeaderText = "Typ příchodu/odchodu";
			this.colTypPrichoduOdchodu.Name = "colTypPrichoduOdchodu";
			this.colTypPrichoduOdchodu.ReadOnly = true;
			this.colTypPrichoduOdchodu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// lblLegenda
			//
			this.lblLegenda.AutoSize = true;
			this.lblLegenda.Location = new System.Drawing.Point(6, 200);
			this.lblLegenda.Name = "lblLegenda";
			this.lblLegenda.Size = new System.Drawing.Size(131, 13);
			this.lblLegenda.TabIndex = 6;
			this.lblLegenda.Text = "Typy příchodů a odchodů";
			//
			// txtVybranyDen
			//
			this.txtVybranyDen.BackColor = System.Drawing.SystemColors.Control;
			this.txtVybranyDen.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtVybranyDen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtVybranyDen.Location = new System.Drawing.Point(357, 4);
			this.txtVybranyDen.Name = "txtVybranyDen";
			this.txtVybranyDen.Size = new System.Drawing.Size(123, 16);
			this.txtVybranyDen.TabIndex = 7;
			this.txtVybranyDen.Text = "Datum + den";
			//
			// btnZobrazitZdroj
			//
			this.btnZobrazitZdroj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZobrazitZdroj.Location = new System.Drawing.Point(7, 169);
			this.btnZobrazitZdroj.Name = "btnZobrazitZdroj";
			this.btnZobrazitZdroj.Size = new System.Drawing.Size(115, 40);
			this.btnZobrazitZdroj.TabIndex = 249;
			this.btnZobrazitZdroj.Text = "Zobrazit zdroj příchodu/odchodu";
			this.btnZobrazitZdroj.UseVisualStyleBackColor = true;
			this.btnZobrazitZdroj.Click += new System.EventHandler(this.btnZobrazitZdroj_Click);
			//
			// btnUpravitPrichodODchod
			//
			this.btnUpravitPrichodODchod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpravitPrichodODchod.Location = new System.Drawing.Point(7, 24);
			this.btnUpravitPrichodODchod.Name = "btnUpravitPrichodODchod";
			this.btnUpravitPrichodODchod.Size = new System.Drawing.Size(115, 40);
			this.btnUpravitPrichodODchod.TabIndex = 250;
			this.btnUpravitPrichodODchod.Text = "Upravit příchod/odchod";
			this.btnUpravitPrichodODchod.UseVisualStyleBackColor = true;
			this.btnUpravitPrichodODchod.Click += new System.EventHandler(this.btnUpravitPrichodODchod_Click);
			//
			// btnVlozitPrichodOdchod
			//
			this.btnVlozitPrichodOdchod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVlozitPrichodOdchod.Location = new System.Drawing.Point(7, 74);
			this.btnVlozitPrichodOdchod.Name = "btnVlozitPrichodOdchod";
			this.btnVlozitPrichodOdchod.Size = new System.Drawing.Size(115, 40);
			this.btnVlozitPrichodOdchod.TabIndex = 251;
			this.btnVlozitPrichodOdchod.Text = "Vložit příchod/odchod";
			this.btnVlozitPrichodOdchod.UseVisualStyleBackColor = true;
			this.btnVlozitPrichodOdchod.Click += new System.EventHandler(this.btnVlozitPrichodOdchod_Click);
			//
			// btnSmazatPrichodOdchod
			//
			this.btnSmazatPrichodOdchod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSmazatPrichodOdchod.Location = new System.Drawing.Point(7, 123);
			this.btnSmazatPrichodOdchod.Name = "btnSmazatPrichodOdchod";
			this.btnSmazatPrichodOdchod.Size = new System.Drawing.Size(115, 40);
			this.btnSmazatPrichodOdchod.TabIndex = 252;
			this.btnSmazatPrichodOdchod.Text = "Smazat příchod/odchod";
			this.btnSmazatPrichodOdchod.UseVisualStyleBackColor = true;
			this.btnSmazatPrichodOdchod.Click += new System.EventHandler(this.btnSmazatPrichodOdchod_Click);
			//
			// lblOdpracovano
			//
			this.lblOdpracovano.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOdpracovano.AutoSize = true;
			this.lblOdpracovano.Location = new System.Drawing.Point(580, 659);
			this.lblOdpracovano.Name = "lblOdpracovano";
			this.lblOdpracovano.Size = new System.Drawing.Size(72, 13);
			this.lblOdpracovano.TabIndex = 253;
			this.lblOdpracovano.Text = "Odpracováno";
			//
			// txtOdpracovano
			//
			this.txtOdpracovano.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOdpracovano.Location = new System.Drawing.Point(655, 656);
			this.txtOdpracovano.Name = "txtOdpracovano";
			this.txtOdpracovano.ReadOnly = true;
			this.txtOdpracovano.Size = new System.Drawing.Size(70, 20);
			this.txtOdpracovano.TabIndex = 254;
			this.txtOdpracovano.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// txtPrestavky
			//
			this.txtPrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPrestavky.Location = new System.Drawing.Point(789, 656);
			this.txtPrestavky.Name = "txtPrestavky";
			this.txtPrestavky.ReadOnly = true;
			this.txtPrestavky.Size = new System.Drawing.Size(70, 20);
			this.txtPrestavky.TabIndex = 256;
			this.txtPrestavky.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblPrestavky
			//
			this.lblPrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrestavky.AutoSize = true;
			this.lblPrestavky.Location = new System.Drawing.Point(731, 659);
			this.lblPrestavky.Name = "lblPrestavky";
			this.lblPrestavky.Size = new System.Drawing.Size(55, 13);
			this.lblPrestavky.TabIndex = 255;
			this.lblPrestavky.Text = "Přestávky";
			//
			// chkZobrazISkryteUdalosti
			//
			this.chkZobrazISkryteUdalosti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkZobrazISkryteUdalosti.AutoSize = true;
			this.chkZobrazISkryteUdalosti.Location = new System.Drawing.Point(723, 4);
			this.chkZobrazISkryteUdalosti.Name = "chkZobrazISkryteUdalosti";
			this.chkZobrazISkryteUdalosti.Size = new System.Drawing.Size(139, 17);
			this.chkZobrazISkryteUdalosti.TabIndex = 258;
			this.chkZobrazISkryteUdalosti.Text = "Zobrazit i skryté události";
			this.chkZobrazISkryteUdalosti.UseVisualStyleBackColor = true;
			this.chkZobrazISkryteUdalosti.CheckedChanged += new System.EventHandler(this.chkZobrazISkryteUdalosti_CheckedChanged);
			//
			// PanelBtn
			//
			this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.button1);
			this.PanelBtn.Controls.Add(this.btnSmazatPrichodOdchod);
			this.PanelBtn.Controls.Add(this.btnVlozitPrichodOdchod);
			this.PanelBtn.Controls.Add(this.btnUpravitPrichodODchod);
			this.PanelBtn.Controls.Add(this.btnZobrazitZdroj);
			this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelBtn.Location = new System.Drawing.Point(866, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new System.Drawing.Size(128, 680);
			this.PanelBtn.TabIndex = 259;
			//
			// button1
			//
			this.button1.Location = new System.Drawing.Point(7, 264);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 23);
			this.button1.TabIndex = 253;
			this.button1.Text = "Převod poznámek";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// treeView_Zamestnanci
			//
			this.treeView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.treeView_Zamestnanci.BackColor = System.Drawing.SystemColors.Control;
			this.treeView_Zamestnanci.Location = new System.Drawing.Point(163, 24);
			this.treeView_Zamestnanci.Name = "treeView_Zamestnanci";
			this.treeView_Zamestnanci.Size = new System.Drawing.Size(185, 610);
			this.treeView_Zamestnanci.TabIndex = 260;
			this.treeView_Zamestnanci.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_Zamestnanci_BeforeSelect);
			this.treeView_Zamestnanci.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Zamestnanci_AfterSelect);
			//
			// dataGridView_RozpisPD
			//
			this.dataGridView_RozpisPD.AllowUserToAddRows = false;
			this.dataGridView_RozpisPD.AllowUserToDeleteRows = false;
			this.dataGridView_RozpisPD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView_RozpisPD.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridView_RozpisPD.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_RozpisPD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridView_RozpisPD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_RozpisPD.ColumnHeadersVisible = false;
			this.dataGridView_RozpisPD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.colSouhrn});
			this.dataGridView_RozpisPD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView_RozpisPD.Enabled = false;
			this.dataGridView_RozpisPD.Location = new System.Drawing.Point(583, 476);
			this.dataGridView_RozpisPD.MultiSelect = false;
			this.dataGridView_RozpisPD.Name = "dataGridView_RozpisPD";
			this.dataGridView_RozpisPD.ReadOnly = true;
			this.dataGridView_RozpisPD.RowHeadersVisible = false;
			this.dataGridView_RozpisPD.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView_RozpisPD.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dataGridView_RozpisPD.Size = new System.Drawing.Size(276, 157);
			this.dataGridView_RozpisPD.TabIndex = 262;
			this.dataGridView_RozpisPD.Visible = false;
			//
			// dataGridViewTextBoxColumn1
			//
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.HeaderText = "Typ příchodu/odchodu";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// colSouhrn
			//
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colSouhrn.DefaultCellStyle = dataGridViewCellStyle1;
			this.colSouhrn.FillWeight = 70F;
			this.colSouhrn.HeaderText = "Čas";
			this.colSouhrn.Name = "colSouhrn";
			this.colSouhrn.ReadOnly = true;
			this.colSouhrn.Width = 70;
			//
			// chkZobrazitDetailniRozpisPD
			//
			this.chkZobrazitDetailniRozpisPD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkZobrazitDetailniRozpisPD.AutoSize = true;
			this.chkZobrazitDetailniRozpisPD.Location = new System.Drawing.Point(583, 639);
			this.chkZobrazitDetailniRozpisPD.Name = "chkZobrazitDetailniRozpisPD";
			this.chkZobrazitDetailniRozpisPD.Size = new System.Drawing.Size(204, 17);
			this.chkZobrazitDetailniRozpisPD.TabIndex = 264;
			this.chkZobrazitDetailniRozpisPD.Text = "Zobrazit detailní rozpis pracovní doby";
			this.chkZobrazitDetailniRozpisPD.UseVisualStyleBackColor = true;
			this.chkZobrazitDetailniRozpisPD.CheckedChanged += new System.EventHandler(this.chkZobrazitDetailniRozpisPD_CheckedChanged);
			//
			// lblAktualniZamestnanec
			//
			this.lblAktualniZamestnanec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAktualniZamestnanec.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblAktualniZamestnanec.Location = new System.Drawing.Point(485, 2);
			this.lblAktualniZamestnanec.Name = "lblAktualniZamestnanec";
			this.lblAktualniZamestnanec.Size = new System.Drawing.Size(233, 22);
			this.lblAktualniZamestnanec.TabIndex = 318;
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.txtPoznamkaDen, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewUdalosti, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblPoznamkaDen, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(353, 23);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(509, 614);
			this.tableLayoutPanel1.TabIndex = 321;
			//
			// lblPoznamkaDen
			//
			this.lblPoznamkaDen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPoznamkaDen.AutoSize = true;
			this.lblPoznamkaDen.ContextMenuStrip = this.contextMenuStrip_frmDochazkaDenni_Poznamka;
			this.lblPoznamkaDen.Location = new System.Drawing.Point(3, 0);
			this.lblPoznamkaDen.Name = "lblPoznamkaDen";
			this.lblPoznamkaDen.Size = new System.Drawing.Size(503, 13);
			this.lblPoznamkaDen.TabIndex = 322;
			this.lblPoznamkaDen.Text = "Poznámka pro aktuální den";
			this.lblPoznamkaDen.Visible = false;
			//
			// contextMenuStrip_frmDochazkaDenni_Poznamka
			//
			this.contextMenuStrip_frmDochazkaDenni_Poznamka.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku,
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku});
			this.contextMenuStrip_frmDochazkaDenni_Poznamka.Name = "contextMenuStrip_frmDochazkaDenni_Poznamka";
			this.contextMenuStrip_frmDochazkaDenni_Poznamka.Size = new System.Drawing.Size(183, 48);
			//
			// contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku
			//
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku.Name = "contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku";
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku.Size = new System.Drawing.Size(182, 22);
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku.Text = "Editovat poznámku";
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku_Click);
			//
			// contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku
			//
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku.Name = "contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku";
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku.Size = new System.Drawing.Size(182, 22);
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku.Text = "Odstranit poznámku";
			this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku_Click);
			//
			// txtPoznamkaDen
			//
			this.txtPoznamkaDen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPoznamkaDen.ContextMenuStrip = this.contextMenuStrip_frmDochazkaDenni_Poznamka;
			this.txtPoznamkaDen.Location = new System.Drawing.Point(3, 16);
			this.txtPoznamkaDen.Multiline = true;
			this.txtPoznamkaDen.Name = "txtPoznamkaDen";
			this.txtPoznamkaDen.ReadOnly = true;
			this.txtPoznamkaDen.Size = new System.Drawing.Size(503, 31);
			this.txtPoznamkaDen.TabIndex = 321;
			this.txtPoznamkaDen.Visible = false;
			//
			// dataGridViewUdalosti
			//
			this.dataGridViewUdalosti.AllowUserToAddRows = false;
			this.dataGridViewUdalosti.AllowUserToDeleteRows = false;
			this.dataGridViewUdalosti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewUdalosti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colUdalostID,
			this.colZdroj,
			this.colDatumCas,
			this.colEmailID,
			this.colUdalost,
			this.colPoznamka,
			this.colChyba2,
			this.colWarning});
			this.dataGridViewUdalosti.ContextMenuStrip = this.contextMenuStrip_frmDochazkaDenni;
			this.dataGridViewUdalosti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewUdalosti.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewUdalosti.Location = new System.Drawing.Point(3, 53);
			this.dataGridViewUdalosti.Name = "dataGridViewUdalosti";
			this.dataGridViewUdalosti.ReadOnly = true;
			this.dataGridViewUdalosti.RowHeadersVisible = false;
			this.dataGridViewUdalosti.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewUdalosti.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridViewUdalosti.Size = new System.Drawing.Size(503, 558);
			this.dataGridViewUdalosti.TabIndex = 323;
			this.dataGridViewUdalosti.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUdalosti_CellDoubleClick);
			this.dataGridViewUdalosti.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUdalosti_CellMouseDown);
			this.dataGridViewUdalosti.MouseHover += new System.EventHandler(this.dataGridViewUdalosti_MouseHover);
			//
			// colUdalostID
			//
			this.colUdalostID.HeaderText = "UdalostID";
			this.colUdalostID.Name = "colUdalostID";
			this.colUdalostID.ReadOnly = true;
			this.colUdalostID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colUdalostID.Visible = false;
			this.colUdalostID.Width = 60;
			//
			// colZdroj
			//
			this.colZdroj.HeaderText = "";
			this.colZdroj.Name = "colZdroj";
			this.colZdroj.ReadOnly = true;
			this.colZdroj.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colZdroj.Width = 20;
			//
			// colDatumCas
			//
			this.colDatumCas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.Format = "H:mm";
			dataGridViewCellStyle2.NullValue = null;
			this.colDatumCas.DefaultCellStyle = dataGridViewCellStyle2;
			this.colDatumCas.HeaderText = "Čas";
			this.colDatumCas.Name = "colDatumCas";
			this.colDatumCas.ReadOnly = true;
			this.colDatumCas.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colDatumCas.Width = 31;
			//
			// colEmailID
			//
			this.colEmailID.HeaderText = "EmailID";
			this.colEmailID.Name = "colEmailID";
			this.colEmailID.ReadOnly = true;
			this.colEmailID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colEmailID.Visible = false;
			this.colEmailID.Width = 60;
			//
			// colUdalost
			//
			this.colUdalost.HeaderText = "Událost";
			this.colUdalost.Name = "colUdalost";
			this.colUdalost.ReadOnly = true;
			this.colUdalost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colUdalost.Width = 140;
			//
			// colPoznamka
			//
			this.colPoznamka.HeaderText = "Poznámka";
			this.colPoznamka.Name = "colPoznamka";
			this.colPoznamka.ReadOnly = true;
			this.colPoznamka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colPoznamka.Width = 160;
			//
			// colChyba2
			//
			this.colChyba2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colChyba2.FillWeight = 141.1765F;
			this.colChyba2.HeaderText = "Chyba";
			this.colChyba2.Name = "colChyba2";
			this.colChyba2.ReadOnly = true;
			this.colChyba2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// colWarning
			//
			this.colWarning.HeaderText = "";
			this.colWarning.Name = "colWarning";
			this.colWarning.ReadOnly = true;
			this.colWarning.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colWarning.Width = 20;
			//
			// frmDochazkaDenni
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(994, 680);
			this.ControlBox = false;
			this.Controls.Add(this.dataGridView_RozpisPD);
			this.Controls.Add(this.chkZobrazISkryteUdalosti);
			this.Controls.Add(this.txtVybranyDen);
			this.Controls.Add(this.lblAktualniZamestnanec);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.chkZobrazitDetailniRozpisPD);
			this.Controls.Add(this.treeView_Zamestnanci);
			this.Controls.Add(this.txtPrestavky);
			this.Controls.Add(this.PanelBtn);
			this.Controls.Add(this.lblPrestavky);
			this.Controls.Add(this.txtOdpracovano);
			this.Controls.Add(this.lblOdpracovano);
			this.Controls.Add(this.lblLegenda);
			this.Controls.Add(this.dataGridView_Legenda);
			this.Controls.Add(this.lblZamestnanci);
			this.Controls.Add(this.monthCalendar_VyberDne);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDochazkaDenni";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Denní docházka";
			this.Activated += new System.EventHandler(this.frmDochazkaDenni_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDochazkaDenni_FormClosing);
			this.Load += new System.EventHandler(this.frmDochazkaDenni_Load);
			this.Shown += new System.EventHandler(this.frmDochazkaDenni_Shown);
			this.contextMenuStrip_frmDochazkaDenni.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Legenda)).EndInit();
			this.PanelBtn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_RozpisPD)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.contextMenuStrip_frmDochazkaDenni_Poznamka.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUdalosti)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
