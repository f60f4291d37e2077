namespace RalnoRia
{
    partial class frmDochazkaSouhrn
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDochazkaSouhrn));
            this.lblZamestnanci = new System.Windows.Forms.Label();
            this.treeView_Zamestnanci = new System.Windows.Forms.TreeView();
            this.grpFiltr = new System.Windows.Forms.GroupBox();
            this.lblWarningObdobi = new System.Windows.Forms.Label();
            this.pictureBox_WarningObdobi = new System.Windows.Forms.PictureBox();
            this.txtDatumOd = new System.Windows.Forms.TextBox();
            this.dtpDatumOd = new System.Windows.Forms.DateTimePicker();
            this.lblDatumDo = new System.Windows.Forms.Label();
            this.txtDatumDo = new System.Windows.Forms.TextBox();
            this.dtpDatumDo = new System.Windows.Forms.DateTimePicker();
            this.numericUpDown_Obdobi = new System.Windows.Forms.NumericUpDown();
            this.cmbMesic = new System.Windows.Forms.ComboBox();
            this.cmbRok = new System.Windows.Forms.ComboBox();
            this.btnDefaultObdobi = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblAktualniZamestnanec = new System.Windows.Forms.Label();
            this.pictureBox_NastaveniZobrazeni = new System.Windows.Forms.PictureBox();
            this.dataGridView_SouhrnMesic = new System.Windows.Forms.DataGridView();
            this.colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPracovniDobaOd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPracovniDobaDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrichod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOdchod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFond = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOdpracovano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRozdil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrestavky = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoznamka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStrip_frmDochazkaSouhrn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAutomatickePrestavky = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutomatickeAbsence = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemZobrazeniSloupcu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox_WarningDochazka = new System.Windows.Forms.PictureBox();
            this.lblWarningDochazka = new System.Windows.Forms.Label();
            this.lblInfoAutomatickePrestavky = new System.Windows.Forms.TextBox();
            this.grpObdobi = new System.Windows.Forms.GroupBox();
            this.lblMesic = new System.Windows.Forms.Label();
            this.txtObdobiMesic = new System.Windows.Forms.TextBox();
            this.lblRok = new System.Windows.Forms.Label();
            this.txtObdobiRok = new System.Windows.Forms.TextBox();
            this.lblKalendarniDny = new System.Windows.Forms.Label();
            this.txtObdobiKalendarniDny = new System.Windows.Forms.TextBox();
            this.lblPracovniDny = new System.Windows.Forms.Label();
            this.txtObdobiPracovniDny = new System.Windows.Forms.TextBox();
            this.lblSvatky = new System.Windows.Forms.Label();
            this.txtObdobiSvatky = new System.Windows.Forms.TextBox();
            this.lblPocethodin = new System.Windows.Forms.Label();
            this.txtObdobiPocetHodin = new System.Windows.Forms.TextBox();
            this.lblOdpracovano = new System.Windows.Forms.Label();
            this.txtCelkemOdpracovanoObdobi = new System.Windows.Forms.TextBox();
            this.lblRozdil = new System.Windows.Forms.Label();
            this.txtObdobiRozdil = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelSouhrny = new System.Windows.Forms.TableLayoutPanel();
            this.lblDetailniRozpisPD = new System.Windows.Forms.Label();
            this.dataGridView_DetailniRozpisPD = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSouhrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRozpisSoNeSv = new System.Windows.Forms.Label();
            this.dataGridView_RozpisSoNeSv = new System.Windows.Forms.DataGridView();
            this.colDenSoNeSv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSoNeSvDny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSoNeSvCas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSouhrnAbsenci = new System.Windows.Forms.Label();
            this.dataGridView_SouhrnAbsence = new System.Windows.Forms.DataGridView();
            this.colAbsenceSouhrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceDny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceHodiny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnZobrazitUdalostiDne = new System.Windows.Forms.Button();
            this.btnZobrazitAbsenceZamestnance = new System.Windows.Forms.Button();
            this.btnHromadneVlozeniUdalosti = new System.Windows.Forms.Button();
            this.errorProvider_frmDochazkaSouhrn = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider_frmDochazkaSouhrn = new System.Windows.Forms.ErrorProvider(this.components);
            this.backgroundWorker_SkryjInfoAutoPresatvky = new System.ComponentModel.BackgroundWorker();
            this.grpFiltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningObdobi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Obdobi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_NastaveniZobrazeni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SouhrnMesic)).BeginInit();
            this.contextMenuStrip_frmDochazkaSouhrn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningDochazka)).BeginInit();
            this.grpObdobi.SuspendLayout();
            this.tableLayoutPanelSouhrny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_DetailniRozpisPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RozpisSoNeSv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SouhrnAbsence)).BeginInit();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmDochazkaSouhrn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmDochazkaSouhrn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZamestnanci
            // 
            this.lblZamestnanci.AutoSize = true;
            this.lblZamestnanci.Location = new System.Drawing.Point(6, 9);
            this.lblZamestnanci.Name = "lblZamestnanci";
            this.lblZamestnanci.Size = new System.Drawing.Size(68, 13);
            this.lblZamestnanci.TabIndex = 0;
            this.lblZamestnanci.Text = "Zaměstnanci";
            // 
            // treeView_Zamestnanci
            // 
            this.treeView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView_Zamestnanci.BackColor = System.Drawing.SystemColors.Control;
            this.treeView_Zamestnanci.HideSelection = false;
            this.treeView_Zamestnanci.Location = new System.Drawing.Point(6, 24);
            this.treeView_Zamestnanci.Name = "treeView_Zamestnanci";
            this.treeView_Zamestnanci.Size = new System.Drawing.Size(155, 610);
            this.treeView_Zamestnanci.TabIndex = 1;
            this.treeView_Zamestnanci.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_Zamestnanci_BeforeSelect);
            this.treeView_Zamestnanci.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Zamestnanci_AfterSelect);
            // 
            // grpFiltr
            // 
            this.grpFiltr.Controls.Add(this.lblWarningObdobi);
            this.grpFiltr.Controls.Add(this.pictureBox_WarningObdobi);
            this.grpFiltr.Controls.Add(this.txtDatumOd);
            this.grpFiltr.Controls.Add(this.dtpDatumOd);
            this.grpFiltr.Controls.Add(this.lblDatumDo);
            this.grpFiltr.Controls.Add(this.txtDatumDo);
            this.grpFiltr.Controls.Add(this.dtpDatumDo);
            this.grpFiltr.Controls.Add(this.numericUpDown_Obdobi);
            this.grpFiltr.Controls.Add(this.cmbMesic);
            this.grpFiltr.Controls.Add(this.cmbRok);
            this.grpFiltr.Controls.Add(this.btnDefaultObdobi);
            this.grpFiltr.Location = new System.Drawing.Point(166, 4);
            this.grpFiltr.Name = "grpFiltr";
            this.grpFiltr.Size = new System.Drawing.Size(500, 50);
            this.grpFiltr.TabIndex = 2;
            this.grpFiltr.TabStop = false;
            this.grpFiltr.Text = "Období";
            // 
            // lblWarningObdobi
            // 
            this.lblWarningObdobi.Location = new System.Drawing.Point(77, 1);
            this.lblWarningObdobi.Name = "lblWarningObdobi";
            this.lblWarningObdobi.Size = new System.Drawing.Size(198, 14);
            this.lblWarningObdobi.TabIndex = 263;
            this.lblWarningObdobi.Text = "Vybrané období není kalendářní měsíc.";
            this.lblWarningObdobi.Visible = false;
            // 
            // pictureBox_WarningObdobi
            // 
            this.pictureBox_WarningObdobi.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningObdobi.Image")));
            this.pictureBox_WarningObdobi.Location = new System.Drawing.Point(51, -2);
            this.pictureBox_WarningObdobi.Name = "pictureBox_WarningObdobi";
            this.pictureBox_WarningObdobi.Size = new System.Drawing.Size(20, 21);
            this.pictureBox_WarningObdobi.TabIndex = 262;
            this.pictureBox_WarningObdobi.TabStop = false;
            this.pictureBox_WarningObdobi.Visible = false;
            // 
            // txtDatumOd
            // 
            this.txtDatumOd.Location = new System.Drawing.Point(11, 20);
            this.txtDatumOd.Name = "txtDatumOd";
            this.txtDatumOd.Size = new System.Drawing.Size(69, 20);
            this.txtDatumOd.TabIndex = 0;
            this.txtDatumOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumOd.TextChanged += new System.EventHandler(this.txtDatumOd_TextChanged);
            this.txtDatumOd.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumOd_Validating);
            this.txtDatumOd.Validated += new System.EventHandler(this.txtDatumOd_Validated);
            // 
            // dtpDatumOd
            // 
            this.dtpDatumOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumOd.Location = new System.Drawing.Point(11, 20);
            this.dtpDatumOd.Name = "dtpDatumOd";
            this.dtpDatumOd.Size = new System.Drawing.Size(100, 20);
            this.dtpDatumOd.TabIndex = 1;
            this.dtpDatumOd.TabStop = false;
            this.dtpDatumOd.CloseUp += new System.EventHandler(this.dtpDatumOd_CloseUp);
            // 
            // lblDatumDo
            // 
            this.lblDatumDo.AutoSize = true;
            this.lblDatumDo.Location = new System.Drawing.Point(117, 23);
            this.lblDatumDo.Name = "lblDatumDo";
            this.lblDatumDo.Size = new System.Drawing.Size(19, 13);
            this.lblDatumDo.TabIndex = 2;
            this.lblDatumDo.Text = "do";
            // 
            // txtDatumDo
            // 
            this.txtDatumDo.Location = new System.Drawing.Point(140, 20);
            this.txtDatumDo.Name = "txtDatumDo";
            this.txtDatumDo.Size = new System.Drawing.Size(69, 20);
            this.txtDatumDo.TabIndex = 3;
            this.txtDatumDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumDo.TextChanged += new System.EventHandler(this.txtDatumOd_TextChanged);
            this.txtDatumDo.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumOd_Validating);
            this.txtDatumDo.Validated += new System.EventHandler(this.txtDatumOd_Validated);
            // 
            // dtpDatumDo
            // 
            this.dtpDatumDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumDo.Location = new System.Drawing.Point(140, 20);
            this.dtpDatumDo.Name = "dtpDatumDo";
            this.dtpDatumDo.Size = new System.Drawing.Size(100, 20);
            this.dtpDatumDo.TabIndex = 4;
            this.dtpDatumDo.TabStop = false;
            this.dtpDatumDo.CloseUp += new System.EventHandler(this.dtpDatumOd_CloseUp);
            // 
            // numericUpDown_Obdobi
            // 
            this.numericUpDown_Obdobi.Location = new System.Drawing.Point(244, 20);
            this.numericUpDown_Obdobi.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Obdobi.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown_Obdobi.Name = "numericUpDown_Obdobi";
            this.numericUpDown_Obdobi.Size = new System.Drawing.Size(17, 20);
            this.numericUpDown_Obdobi.TabIndex = 5;
            this.numericUpDown_Obdobi.TabStop = false;
            this.toolTip1.SetToolTip(this.numericUpDown_Obdobi, "Předchozí / následující měsíc");
            this.numericUpDown_Obdobi.Click += new System.EventHandler(this.NumericUpDown_Obdobi_Click);
            // 
            // cmbMesic
            // 
            this.cmbMesic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesic.FormattingEnabled = true;
            this.cmbMesic.Location = new System.Drawing.Point(272, 19);
            this.cmbMesic.Name = "cmbMesic";
            this.cmbMesic.Size = new System.Drawing.Size(100, 21);
            this.cmbMesic.TabIndex = 6;
            this.cmbMesic.SelectedIndexChanged += new System.EventHandler(this.cmbMesic_SelectedIndexChanged);
            // 
            // cmbRok
            // 
            this.cmbRok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRok.FormattingEnabled = true;
            this.cmbRok.Location = new System.Drawing.Point(378, 19);
            this.cmbRok.Name = "cmbRok";
            this.cmbRok.Size = new System.Drawing.Size(80, 21);
            this.cmbRok.TabIndex = 7;
            this.cmbRok.SelectedIndexChanged += new System.EventHandler(this.cmbRok_SelectedIndexChanged);
            // 
            // btnDefaultObdobi
            // 
            this.btnDefaultObdobi.Image = ((System.Drawing.Image)(resources.GetObject("btnDefaultObdobi.Image")));
            this.btnDefaultObdobi.Location = new System.Drawing.Point(466, 18);
            this.btnDefaultObdobi.Name = "btnDefaultObdobi";
            this.btnDefaultObdobi.Size = new System.Drawing.Size(24, 23);
            this.btnDefaultObdobi.TabIndex = 8;
            this.btnDefaultObdobi.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDefaultObdobi, "Výchozí období");
            this.btnDefaultObdobi.UseVisualStyleBackColor = true;
            this.btnDefaultObdobi.Click += new System.EventHandler(this.btnDefaultObdobi_Click);
            // 
            // lblAktualniZamestnanec
            // 
            this.lblAktualniZamestnanec.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAktualniZamestnanec.Location = new System.Drawing.Point(672, 22);
            this.lblAktualniZamestnanec.Name = "lblAktualniZamestnanec";
            this.lblAktualniZamestnanec.Size = new System.Drawing.Size(240, 22);
            this.lblAktualniZamestnanec.TabIndex = 3;
            // 
            // pictureBox_NastaveniZobrazeni
            // 
            this.pictureBox_NastaveniZobrazeni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_NastaveniZobrazeni.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_NastaveniZobrazeni.Image")));
            this.pictureBox_NastaveniZobrazeni.Location = new System.Drawing.Point(166, 58);
            this.pictureBox_NastaveniZobrazeni.Name = "pictureBox_NastaveniZobrazeni";
            this.pictureBox_NastaveniZobrazeni.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_NastaveniZobrazeni.TabIndex = 4;
            this.pictureBox_NastaveniZobrazeni.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox_NastaveniZobrazeni, "Zobrazení sloupců");
            this.pictureBox_NastaveniZobrazeni.Click += new System.EventHandler(this.pictureBox_NastaveniZobrazeni_Click);
            // 
            // dataGridView_SouhrnMesic
            // 
            this.dataGridView_SouhrnMesic.AllowUserToAddRows = false;
            this.dataGridView_SouhrnMesic.AllowUserToDeleteRows = false;
            this.dataGridView_SouhrnMesic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView_SouhrnMesic.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_SouhrnMesic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SouhrnMesic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDatum,
            this.colDen,
            this.colAbsence,
            this.colPracovniDobaOd,
            this.colPracovniDobaDo,
            this.colPrichod,
            this.colOdchod,
            this.colFond,
            this.colOdpracovano,
            this.colRozdil,
            this.colPrestavky,
            this.colPoznamka,
            this.colWarning});
            this.dataGridView_SouhrnMesic.ContextMenuStrip = this.contextMenuStrip_frmDochazkaSouhrn;
            this.dataGridView_SouhrnMesic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_SouhrnMesic.Location = new System.Drawing.Point(166, 78);
            this.dataGridView_SouhrnMesic.MultiSelect = false;
            this.dataGridView_SouhrnMesic.Name = "dataGridView_SouhrnMesic";
            this.dataGridView_SouhrnMesic.ReadOnly = true;
            this.dataGridView_SouhrnMesic.RowHeadersVisible = false;
            this.dataGridView_SouhrnMesic.RowTemplate.Height = 20;
            this.dataGridView_SouhrnMesic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_SouhrnMesic.Size = new System.Drawing.Size(745, 556);
            this.dataGridView_SouhrnMesic.TabIndex = 5;
            this.dataGridView_SouhrnMesic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_SouhrnMesic_CellClick);
            this.dataGridView_SouhrnMesic.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_SouhrnMesic_CellMouseDown);
            // 
            // colDatum
            // 
            dataGridViewCellStyle1.Format = "dd.MM.yy";
            this.colDatum.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDatum.HeaderText = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDatum.Width = 60;
            // 
            // colDen
            // 
            this.colDen.HeaderText = "Den";
            this.colDen.Name = "colDen";
            this.colDen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDen.Width = 45;
            // 
            // colAbsence
            // 
            this.colAbsence.HeaderText = "Absence";
            this.colAbsence.Name = "colAbsence";
            this.colAbsence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAbsence.Width = 55;
            // 
            // colPracovniDobaOd
            // 
            this.colPracovniDobaOd.HeaderText = "PD od";
            this.colPracovniDobaOd.Name = "colPracovniDobaOd";
            this.colPracovniDobaOd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPracovniDobaOd.Width = 55;
            // 
            // colPracovniDobaDo
            // 
            this.colPracovniDobaDo.HeaderText = "PD do";
            this.colPracovniDobaDo.Name = "colPracovniDobaDo";
            this.colPracovniDobaDo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPracovniDobaDo.Width = 55;
            // 
            // colPrichod
            // 
            dataGridViewCellStyle2.Format = "H:mm";
            this.colPrichod.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPrichod.HeaderText = "Příchod";
            this.colPrichod.Name = "colPrichod";
            this.colPrichod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrichod.Width = 55;
            // 
            // colOdchod
            // 
            this.colOdchod.DefaultCellStyle = dataGridViewCellStyle2;
            this.colOdchod.HeaderText = "Odchod";
            this.colOdchod.Name = "colOdchod";
            this.colOdchod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOdchod.Width = 55;
            // 
            // colFond
            // 
            this.colFond.HeaderText = "Plán";
            this.colFond.Name = "colFond";
            this.colFond.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFond.Width = 45;
            // 
            // colOdpracovano
            // 
            this.colOdpracovano.HeaderText = "Odpracováno";
            this.colOdpracovano.Name = "colOdpracovano";
            this.colOdpracovano.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOdpracovano.Width = 55;
            // 
            // colRozdil
            // 
            this.colRozdil.HeaderText = "Rozdíl";
            this.colRozdil.Name = "colRozdil";
            this.colRozdil.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRozdil.Width = 60;
            // 
            // colPrestavky
            // 
            this.colPrestavky.HeaderText = "Přestávky";
            this.colPrestavky.Name = "colPrestavky";
            this.colPrestavky.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrestavky.Width = 60;
            // 
            // colPoznamka
            // 
            this.colPoznamka.HeaderText = "Poznámka";
            this.colPoznamka.Name = "colPoznamka";
            this.colPoznamka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPoznamka.Width = 111;
            // 
            // colWarning
            // 
            this.colWarning.HeaderText = "";
            this.colWarning.Name = "colWarning";
            this.colWarning.Width = 20;
            // 
            // contextMenuStrip_frmDochazkaSouhrn
            // 
            this.contextMenuStrip_frmDochazkaSouhrn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne,
            this.contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence,
            this.toolStripSeparator1,
            this.toolStripMenuItemAutomatickePrestavky,
            this.toolStripMenuItemAutomatickeAbsence,
            this.toolStripSeparator3,
            this.toolStripMenuItemZobrazeniSloupcu,
            this.toolStripSeparator4,
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace,
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni});
            this.contextMenuStrip_frmDochazkaSouhrn.Name = "contextMenuStrip_frmDochazkaSouhrn";
            this.contextMenuStrip_frmDochazkaSouhrn.Size = new System.Drawing.Size(260, 176);
            // 
            // contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne.Name = "contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne";
            this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne.Size = new System.Drawing.Size(259, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne.Text = "Zobrazit docházku vybraného dne";
            this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne_Click);
            // 
            // contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence.Name = "contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence";
            this.contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence.Size = new System.Drawing.Size(259, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence.Text = "Zobrazit absence zaměstnance";
            this.contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence.Click += new System.EventHandler(this.btnZobrazitAbsenceZamestnance_Click);
            // 
            // toolStripMenuItemAutomatickePrestavky
            // 
            this.toolStripMenuItemAutomatickePrestavky.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky,
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky,
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky,
            this.toolStripSeparator2,
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum,
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum});
            this.toolStripMenuItemAutomatickePrestavky.Name = "toolStripMenuItemAutomatickePrestavky";
            this.toolStripMenuItemAutomatickePrestavky.Size = new System.Drawing.Size(259, 22);
            this.toolStripMenuItemAutomatickePrestavky.Text = "Automatické přestávky";
            // 
            // contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky.Name = "contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky.Size = new System.Drawing.Size(380, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky.Text = "Zobrazit automaticky vložené přestávky";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky.Visible = false;
            // 
            // contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky.Name = "contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky.Size = new System.Drawing.Size(380, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky.Text = "Vložit automatické přestávky";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky.Visible = false;
            // 
            // contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky.Name = "contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky.Size = new System.Drawing.Size(380, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky.Text = "Odstranit automaticky vložené přestávky";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(377, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum.Name = "contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum.Size = new System.Drawing.Size(380, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum.Text = "Vložit automatické přestávky všem zaměstnancům v období";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum.Click += new System.EventHandler(this.ContextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum_Click);
            // 
            // contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum.Name = "contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum.Size = new System.Drawing.Size(380, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum.Text = "Odstranit automatické přestávky všem zaměstnancům v období";
            this.contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum.Click += new System.EventHandler(this.ContextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum_Click);
            // 
            // toolStripMenuItemAutomatickeAbsence
            // 
            this.toolStripMenuItemAutomatickeAbsence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci,
            this.toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence});
            this.toolStripMenuItemAutomatickeAbsence.Name = "toolStripMenuItemAutomatickeAbsence";
            this.toolStripMenuItemAutomatickeAbsence.Size = new System.Drawing.Size(259, 22);
            this.toolStripMenuItemAutomatickeAbsence.Text = "Absence";
            // 
            // toolStripMenuItemAutomatickeAbsence_VlozitAbsenci
            // 
            this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci.Name = "toolStripMenuItemAutomatickeAbsence_VlozitAbsenci";
            this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci.Text = "Vložit absenci";
            this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci.Click += new System.EventHandler(this.toolStripMenuItemAutomatickeAbsence_VlozitAbsenci_Click);
            // 
            // toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence
            // 
            this.toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence.Name = "toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence";
            this.toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence.Text = "Zobrazit absence";
            this.toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence.Click += new System.EventHandler(this.btnZobrazitAbsenceZamestnance_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(256, 6);
            // 
            // toolStripMenuItemZobrazeniSloupcu
            // 
            this.toolStripMenuItemZobrazeniSloupcu.Name = "toolStripMenuItemZobrazeniSloupcu";
            this.toolStripMenuItemZobrazeniSloupcu.Size = new System.Drawing.Size(259, 22);
            this.toolStripMenuItemZobrazeniSloupcu.Text = "Zobrazení sloupců";
            this.toolStripMenuItemZobrazeniSloupcu.Click += new System.EventHandler(this.toolStripMenuItemZobrazeniSloupcu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(256, 6);
            // 
            // contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace.Name = "contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace";
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace.Size = new System.Drawing.Size(259, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace.Text = "Vložit / editovat poznámku dne";
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace_Click);
            // 
            // contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni
            // 
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni.Name = "contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni";
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni.Size = new System.Drawing.Size(259, 22);
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni.Text = "Odstranit poznámku dne";
            this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni.Click += new System.EventHandler(this.contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni_Click);
            // 
            // pictureBox_WarningDochazka
            // 
            this.pictureBox_WarningDochazka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_WarningDochazka.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningDochazka.Image")));
            this.pictureBox_WarningDochazka.Location = new System.Drawing.Point(166, 638);
            this.pictureBox_WarningDochazka.Name = "pictureBox_WarningDochazka";
            this.pictureBox_WarningDochazka.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_WarningDochazka.TabIndex = 6;
            this.pictureBox_WarningDochazka.TabStop = false;
            this.pictureBox_WarningDochazka.Visible = false;
            // 
            // lblWarningDochazka
            // 
            this.lblWarningDochazka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarningDochazka.AutoSize = true;
            this.lblWarningDochazka.Location = new System.Drawing.Point(189, 642);
            this.lblWarningDochazka.Name = "lblWarningDochazka";
            this.lblWarningDochazka.Size = new System.Drawing.Size(380, 13);
            this.lblWarningDochazka.TabIndex = 7;
            this.lblWarningDochazka.Text = "Výpočet docházky některých dnů není jednoznačný, zkontrolujte denní docházku.";
            this.lblWarningDochazka.Visible = false;
            // 
            // lblInfoAutomatickePrestavky
            // 
            this.lblInfoAutomatickePrestavky.BackColor = System.Drawing.SystemColors.Info;
            this.lblInfoAutomatickePrestavky.Location = new System.Drawing.Point(915, 440);
            this.lblInfoAutomatickePrestavky.Multiline = true;
            this.lblInfoAutomatickePrestavky.Name = "lblInfoAutomatickePrestavky";
            this.lblInfoAutomatickePrestavky.ReadOnly = true;
            this.lblInfoAutomatickePrestavky.Size = new System.Drawing.Size(200, 40);
            this.lblInfoAutomatickePrestavky.TabIndex = 8;
            this.lblInfoAutomatickePrestavky.Visible = false;
            // 
            // grpObdobi
            // 
            this.grpObdobi.Controls.Add(this.lblMesic);
            this.grpObdobi.Controls.Add(this.txtObdobiMesic);
            this.grpObdobi.Controls.Add(this.lblRok);
            this.grpObdobi.Controls.Add(this.txtObdobiRok);
            this.grpObdobi.Controls.Add(this.lblKalendarniDny);
            this.grpObdobi.Controls.Add(this.txtObdobiKalendarniDny);
            this.grpObdobi.Controls.Add(this.lblPracovniDny);
            this.grpObdobi.Controls.Add(this.txtObdobiPracovniDny);
            this.grpObdobi.Controls.Add(this.lblSvatky);
            this.grpObdobi.Controls.Add(this.txtObdobiSvatky);
            this.grpObdobi.Controls.Add(this.lblPocethodin);
            this.grpObdobi.Controls.Add(this.txtObdobiPocetHodin);
            this.grpObdobi.Controls.Add(this.lblOdpracovano);
            this.grpObdobi.Controls.Add(this.txtCelkemOdpracovanoObdobi);
            this.grpObdobi.Controls.Add(this.lblRozdil);
            this.grpObdobi.Controls.Add(this.txtObdobiRozdil);
            this.grpObdobi.Location = new System.Drawing.Point(915, 50);
            this.grpObdobi.Name = "grpObdobi";
            this.grpObdobi.Size = new System.Drawing.Size(200, 200);
            this.grpObdobi.TabIndex = 9;
            this.grpObdobi.TabStop = false;
            this.grpObdobi.Text = "Vybrané období";
            // 
            // lblMesic
            // 
            this.lblMesic.Location = new System.Drawing.Point(8, 20);
            this.lblMesic.Name = "lblMesic";
            this.lblMesic.Size = new System.Drawing.Size(98, 13);
            this.lblMesic.Text = "Měsíc";
            // 
            // txtObdobiMesic
            // 
            this.txtObdobiMesic.Location = new System.Drawing.Point(104, 17);
            this.txtObdobiMesic.Name = "txtObdobiMesic";
            this.txtObdobiMesic.ReadOnly = true;
            this.txtObdobiMesic.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiMesic.TabStop = false;
            // 
            // lblRok
            // 
            this.lblRok.Location = new System.Drawing.Point(8, 42);
            this.lblRok.Name = "lblRok";
            this.lblRok.Size = new System.Drawing.Size(98, 13);
            this.lblRok.Text = "Rok";
            // 
            // txtObdobiRok
            // 
            this.txtObdobiRok.Location = new System.Drawing.Point(104, 39);
            this.txtObdobiRok.Name = "txtObdobiRok";
            this.txtObdobiRok.ReadOnly = true;
            this.txtObdobiRok.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiRok.TabStop = false;
            // 
            // lblKalendarniDny
            // 
            this.lblKalendarniDny.Location = new System.Drawing.Point(8, 64);
            this.lblKalendarniDny.Name = "lblKalendarniDny";
            this.lblKalendarniDny.Size = new System.Drawing.Size(98, 13);
            this.lblKalendarniDny.Text = "Kalendářní dny";
            // 
            // txtObdobiKalendarniDny
            // 
            this.txtObdobiKalendarniDny.Location = new System.Drawing.Point(104, 61);
            this.txtObdobiKalendarniDny.Name = "txtObdobiKalendarniDny";
            this.txtObdobiKalendarniDny.ReadOnly = true;
            this.txtObdobiKalendarniDny.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiKalendarniDny.TabStop = false;
            // 
            // lblPracovniDny
            // 
            this.lblPracovniDny.Location = new System.Drawing.Point(8, 86);
            this.lblPracovniDny.Name = "lblPracovniDny";
            this.lblPracovniDny.Size = new System.Drawing.Size(98, 13);
            this.lblPracovniDny.Text = "Pracovní dny";
            // 
            // txtObdobiPracovniDny
            // 
            this.txtObdobiPracovniDny.Location = new System.Drawing.Point(104, 83);
            this.txtObdobiPracovniDny.Name = "txtObdobiPracovniDny";
            this.txtObdobiPracovniDny.ReadOnly = true;
            this.txtObdobiPracovniDny.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiPracovniDny.TabStop = false;
            // 
            // lblSvatky
            // 
            this.lblSvatky.Location = new System.Drawing.Point(8, 108);
            this.lblSvatky.Name = "lblSvatky";
            this.lblSvatky.Size = new System.Drawing.Size(98, 13);
            this.lblSvatky.Text = "Svátky";
            // 
            // txtObdobiSvatky
            // 
            this.txtObdobiSvatky.Location = new System.Drawing.Point(104, 105);
            this.txtObdobiSvatky.Name = "txtObdobiSvatky";
            this.txtObdobiSvatky.ReadOnly = true;
            this.txtObdobiSvatky.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiSvatky.TabStop = false;
            // 
            // lblPocethodin
            // 
            this.lblPocethodin.Location = new System.Drawing.Point(8, 130);
            this.lblPocethodin.Name = "lblPocethodin";
            this.lblPocethodin.Size = new System.Drawing.Size(98, 13);
            this.lblPocethodin.Text = "Počet hodin (fond)";
            // 
            // txtObdobiPocetHodin
            // 
            this.txtObdobiPocetHodin.Location = new System.Drawing.Point(104, 127);
            this.txtObdobiPocetHodin.Name = "txtObdobiPocetHodin";
            this.txtObdobiPocetHodin.ReadOnly = true;
            this.txtObdobiPocetHodin.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiPocetHodin.TabStop = false;
            // 
            // lblOdpracovano
            // 
            this.lblOdpracovano.Location = new System.Drawing.Point(8, 152);
            this.lblOdpracovano.Name = "lblOdpracovano";
            this.lblOdpracovano.Size = new System.Drawing.Size(98, 13);
            this.lblOdpracovano.Text = "Odpracováno";
            // 
            // txtCelkemOdpracovanoObdobi
            // 
            this.txtCelkemOdpracovanoObdobi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtCelkemOdpracovanoObdobi.Location = new System.Drawing.Point(104, 149);
            this.txtCelkemOdpracovanoObdobi.Name = "txtCelkemOdpracovanoObdobi";
            this.txtCelkemOdpracovanoObdobi.ReadOnly = true;
            this.txtCelkemOdpracovanoObdobi.Size = new System.Drawing.Size(88, 20);
            this.txtCelkemOdpracovanoObdobi.TabStop = false;
            // 
            // lblRozdil
            // 
            this.lblRozdil.Location = new System.Drawing.Point(8, 174);
            this.lblRozdil.Name = "lblRozdil";
            this.lblRozdil.Size = new System.Drawing.Size(98, 13);
            this.lblRozdil.Text = "Rozdíl";
            // 
            // txtObdobiRozdil
            // 
            this.txtObdobiRozdil.Location = new System.Drawing.Point(104, 171);
            this.txtObdobiRozdil.Name = "txtObdobiRozdil";
            this.txtObdobiRozdil.ReadOnly = true;
            this.txtObdobiRozdil.Size = new System.Drawing.Size(88, 20);
            this.txtObdobiRozdil.TabStop = false;
            // 
            // tableLayoutPanelSouhrny
            // 
            this.tableLayoutPanelSouhrny.AutoSize = true;
            this.tableLayoutPanelSouhrny.ColumnCount = 1;
            this.tableLayoutPanelSouhrny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSouhrny.Controls.Add(this.lblDetailniRozpisPD, 0, 0);
            this.tableLayoutPanelSouhrny.Controls.Add(this.dataGridView_DetailniRozpisPD, 0, 1);
            this.tableLayoutPanelSouhrny.Controls.Add(this.lblRozpisSoNeSv, 0, 2);
            this.tableLayoutPanelSouhrny.Controls.Add(this.dataGridView_RozpisSoNeSv, 0, 3);
            this.tableLayoutPanelSouhrny.Controls.Add(this.lblSouhrnAbsenci, 0, 4);
            this.tableLayoutPanelSouhrny.Controls.Add(this.dataGridView_SouhrnAbsence, 0, 5);
            this.tableLayoutPanelSouhrny.Location = new System.Drawing.Point(912, 255);
            this.tableLayoutPanelSouhrny.Name = "tableLayoutPanelSouhrny";
            this.tableLayoutPanelSouhrny.RowCount = 6;
            this.tableLayoutPanelSouhrny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSouhrny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSouhrny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSouhrny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSouhrny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSouhrny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSouhrny.Size = new System.Drawing.Size(206, 180);
            this.tableLayoutPanelSouhrny.TabIndex = 10;
            // 
            // lblDetailniRozpisPD
            // 
            this.lblDetailniRozpisPD.AutoSize = true;
            this.lblDetailniRozpisPD.Name = "lblDetailniRozpisPD";
            this.lblDetailniRozpisPD.Text = "Podrobný rozpis pracovní doby";
            this.lblDetailniRozpisPD.Visible = false;
            // 
            // dataGridView_DetailniRozpisPD
            // 
            this.dataGridView_DetailniRozpisPD.AllowUserToAddRows = false;
            this.dataGridView_DetailniRozpisPD.AllowUserToDeleteRows = false;
            this.dataGridView_DetailniRozpisPD.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_DetailniRozpisPD.ColumnHeadersVisible = false;
            this.dataGridView_DetailniRozpisPD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.colSouhrn});
            this.dataGridView_DetailniRozpisPD.Name = "dataGridView_DetailniRozpisPD";
            this.dataGridView_DetailniRozpisPD.ReadOnly = true;
            this.dataGridView_DetailniRozpisPD.RowHeadersVisible = false;
            this.dataGridView_DetailniRozpisPD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_DetailniRozpisPD.Size = new System.Drawing.Size(200, 0);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Událost";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // colSouhrn
            // 
            this.colSouhrn.HeaderText = "Čas";
            this.colSouhrn.Name = "colSouhrn";
            this.colSouhrn.Width = 70;
            // 
            // lblRozpisSoNeSv
            // 
            this.lblRozpisSoNeSv.AutoSize = true;
            this.lblRozpisSoNeSv.Name = "lblRozpisSoNeSv";
            this.lblRozpisSoNeSv.Text = "Soboty, neděle a svátky";
            this.lblRozpisSoNeSv.Visible = false;
            // 
            // dataGridView_RozpisSoNeSv
            // 
            this.dataGridView_RozpisSoNeSv.AllowUserToAddRows = false;
            this.dataGridView_RozpisSoNeSv.AllowUserToDeleteRows = false;
            this.dataGridView_RozpisSoNeSv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_RozpisSoNeSv.ColumnHeadersVisible = false;
            this.dataGridView_RozpisSoNeSv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDenSoNeSv,
            this.colSoNeSvDny,
            this.colSoNeSvCas});
            this.dataGridView_RozpisSoNeSv.Name = "dataGridView_RozpisSoNeSv";
            this.dataGridView_RozpisSoNeSv.ReadOnly = true;
            this.dataGridView_RozpisSoNeSv.RowHeadersVisible = false;
            this.dataGridView_RozpisSoNeSv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_RozpisSoNeSv.Size = new System.Drawing.Size(200, 0);
            // 
            // colDenSoNeSv
            // 
            this.colDenSoNeSv.HeaderText = "Den";
            this.colDenSoNeSv.Name = "colDenSoNeSv";
            this.colDenSoNeSv.Width = 90;
            // 
            // colSoNeSvDny
            // 
            this.colSoNeSvDny.HeaderText = "Dny";
            this.colSoNeSvDny.Name = "colSoNeSvDny";
            this.colSoNeSvDny.Width = 35;
            // 
            // colSoNeSvCas
            // 
            this.colSoNeSvCas.HeaderText = "Čas";
            this.colSoNeSvCas.Name = "colSoNeSvCas";
            this.colSoNeSvCas.Width = 70;
            // 
            // lblSouhrnAbsenci
            // 
            this.lblSouhrnAbsenci.AutoSize = true;
            this.lblSouhrnAbsenci.Name = "lblSouhrnAbsenci";
            this.lblSouhrnAbsenci.Text = "Souhrn absencí";
            this.lblSouhrnAbsenci.Visible = false;
            // 
            // dataGridView_SouhrnAbsence
            // 
            this.dataGridView_SouhrnAbsence.AllowUserToAddRows = false;
            this.dataGridView_SouhrnAbsence.AllowUserToDeleteRows = false;
            this.dataGridView_SouhrnAbsence.AutoGenerateColumns = false;
            this.dataGridView_SouhrnAbsence.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_SouhrnAbsence.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAbsenceSouhrn,
            this.colAbsenceDny,
            this.colAbsenceHodiny});
            this.dataGridView_SouhrnAbsence.Name = "dataGridView_SouhrnAbsence";
            this.dataGridView_SouhrnAbsence.ReadOnly = true;
            this.dataGridView_SouhrnAbsence.RowHeadersVisible = false;
            this.dataGridView_SouhrnAbsence.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_SouhrnAbsence.Size = new System.Drawing.Size(200, 0);
            this.dataGridView_SouhrnAbsence.Visible = false;
            // 
            // colAbsenceSouhrn
            // 
            this.colAbsenceSouhrn.HeaderText = "Absence";
            this.colAbsenceSouhrn.Name = "colAbsenceSouhrn";
            this.colAbsenceSouhrn.Width = 90;
            // 
            // colAbsenceDny
            // 
            this.colAbsenceDny.HeaderText = "Dny";
            this.colAbsenceDny.Name = "colAbsenceDny";
            this.colAbsenceDny.Width = 35;
            // 
            // colAbsenceHodiny
            // 
            this.colAbsenceHodiny.HeaderText = "Hodiny";
            this.colAbsenceHodiny.Name = "colAbsenceHodiny";
            this.colAbsenceHodiny.Width = 70;
            // 
            // PanelBtn
            // 
            this.PanelBtn.Controls.Add(this.btnZobrazitUdalostiDne);
            this.PanelBtn.Controls.Add(this.btnZobrazitAbsenceZamestnance);
            this.PanelBtn.Controls.Add(this.btnHromadneVlozeniUdalosti);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBtn.Location = new System.Drawing.Point(0, 660);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(1120, 40);
            this.PanelBtn.TabIndex = 11;
            // 
            // btnZobrazitUdalostiDne
            // 
            this.btnZobrazitUdalostiDne.Location = new System.Drawing.Point(166, 8);
            this.btnZobrazitUdalostiDne.Name = "btnZobrazitUdalostiDne";
            this.btnZobrazitUdalostiDne.Size = new System.Drawing.Size(160, 25);
            this.btnZobrazitUdalostiDne.TabIndex = 0;
            this.btnZobrazitUdalostiDne.Text = "Zobrazit události dne";
            this.btnZobrazitUdalostiDne.UseVisualStyleBackColor = true;
            this.btnZobrazitUdalostiDne.Click += new System.EventHandler(this.btnZobrazitUdalostiDne_Click);
            // 
            // btnZobrazitAbsenceZamestnance
            // 
            this.btnZobrazitAbsenceZamestnance.Location = new System.Drawing.Point(332, 8);
            this.btnZobrazitAbsenceZamestnance.Name = "btnZobrazitAbsenceZamestnance";
            this.btnZobrazitAbsenceZamestnance.Size = new System.Drawing.Size(160, 25);
            this.btnZobrazitAbsenceZamestnance.TabIndex = 1;
            this.btnZobrazitAbsenceZamestnance.Text = "Zobrazit absence";
            this.btnZobrazitAbsenceZamestnance.UseVisualStyleBackColor = true;
            this.btnZobrazitAbsenceZamestnance.Click += new System.EventHandler(this.btnZobrazitAbsenceZamestnance_Click);
            // 
            // btnHromadneVlozeniUdalosti
            // 
            this.btnHromadneVlozeniUdalosti.Location = new System.Drawing.Point(498, 8);
            this.btnHromadneVlozeniUdalosti.Name = "btnHromadneVlozeniUdalosti";
            this.btnHromadneVlozeniUdalosti.Size = new System.Drawing.Size(160, 25);
            this.btnHromadneVlozeniUdalosti.TabIndex = 2;
            this.btnHromadneVlozeniUdalosti.Text = "Hromadné vložení událostí";
            this.btnHromadneVlozeniUdalosti.UseVisualStyleBackColor = true;
            this.btnHromadneVlozeniUdalosti.Click += new System.EventHandler(this.btnHromadneVlozeniUdalosti_Click);
            // 
            // errorProvider_frmDochazkaSouhrn
            // 
            this.errorProvider_frmDochazkaSouhrn.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider_frmDochazkaSouhrn.ContainerControl = this;
            // 
            // warningProvider_frmDochazkaSouhrn
            // 
            this.warningProvider_frmDochazkaSouhrn.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.warningProvider_frmDochazkaSouhrn.ContainerControl = this;
            this.warningProvider_frmDochazkaSouhrn.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmDochazkaSouhrn.Icon")));
            // 
            // backgroundWorker_SkryjInfoAutoPresatvky
            // 
            this.backgroundWorker_SkryjInfoAutoPresatvky.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SkryjInfoAutoPresatvky_DoWork);
            this.backgroundWorker_SkryjInfoAutoPresatvky.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_SkryjInfoAutoPresatvky_RunWorkerCompleted);
            // 
            // frmDochazkaSouhrn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 700);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelSouhrny);
            this.Controls.Add(this.grpObdobi);
            this.Controls.Add(this.lblInfoAutomatickePrestavky);
            this.Controls.Add(this.lblWarningDochazka);
            this.Controls.Add(this.pictureBox_WarningDochazka);
            this.Controls.Add(this.dataGridView_SouhrnMesic);
            this.Controls.Add(this.pictureBox_NastaveniZobrazeni);
            this.Controls.Add(this.lblAktualniZamestnanec);
            this.Controls.Add(this.grpFiltr);
            this.Controls.Add(this.treeView_Zamestnanci);
            this.Controls.Add(this.lblZamestnanci);
            this.Controls.Add(this.PanelBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDochazkaSouhrn";
            this.ShowInTaskbar = false;
            this.Text = "Souhrnná docházka";
            this.Activated += new System.EventHandler(this.frmDochazkaSouhrn_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDochazkaSouhrn_FormClosing);
            this.Load += new System.EventHandler(this.frmDochazkaSouhrn_Load);
            this.Shown += new System.EventHandler(this.frmDochazkaSouhrn_Shown);
            this.grpFiltr.ResumeLayout(false);
            this.grpFiltr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningObdobi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Obdobi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_NastaveniZobrazeni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SouhrnMesic)).EndInit();
            this.contextMenuStrip_frmDochazkaSouhrn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningDochazka)).EndInit();
            this.grpObdobi.ResumeLayout(false);
            this.grpObdobi.PerformLayout();
            this.tableLayoutPanelSouhrny.ResumeLayout(false);
            this.tableLayoutPanelSouhrny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_DetailniRozpisPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RozpisSoNeSv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SouhrnAbsence)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmDochazkaSouhrn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmDochazkaSouhrn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
