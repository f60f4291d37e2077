namespace RalnoRia
{
    partial class frmHromadneVlozeniZaznamu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHromadneVlozeniZaznamu));
            this.dataGridView_Zamestnanci = new System.Windows.Forms.DataGridView();
            this.colZamestnanecID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVyber = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colZamestnanec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFiltr = new System.Windows.Forms.GroupBox();
            this.lblWarningObdobi = new System.Windows.Forms.Label();
            this.txtDatumDo = new System.Windows.Forms.TextBox();
            this.numericUpDown_Obdobi = new System.Windows.Forms.NumericUpDown();
            this.txtDatumOd = new System.Windows.Forms.TextBox();
            this.pictureBox_WarningObdobi = new System.Windows.Forms.PictureBox();
            this.lblDatumDo = new System.Windows.Forms.Label();
            this.dtpDatumDo = new System.Windows.Forms.DateTimePicker();
            this.dtpDatumOd = new System.Windows.Forms.DateTimePicker();
            this.chkOznacitOdznacitVse = new System.Windows.Forms.CheckBox();
            this.errorProvider_frmHromadneVlozeniZaznamu = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider_frmDochazkaSouhrn = new System.Windows.Forms.ErrorProvider(this.components);
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnZobrazHromadneVlozeneUdalosti = new System.Windows.Forms.Button();
            this.btnVlozitHromadneUdalost = new System.Windows.Forms.Button();
            this.Panel1Udalost = new System.Windows.Forms.Panel();
            this.txtPoznamka1 = new System.Windows.Forms.TextBox();
            this.lblPoznamka1 = new System.Windows.Forms.Label();
            this.lblTypPrichoduOdchodu1 = new System.Windows.Forms.Label();
            this.txtCas1 = new System.Windows.Forms.TextBox();
            this.lblCas1 = new System.Windows.Forms.Label();
            this.cmbTypPrichoduOdchodu1 = new System.Windows.Forms.ComboBox();
            this.Panel2Udalost = new System.Windows.Forms.Panel();
            this.txtPoznamka2 = new System.Windows.Forms.TextBox();
            this.lblPoznamka2 = new System.Windows.Forms.Label();
            this.lblTypPrichoduOdchodu2 = new System.Windows.Forms.Label();
            this.txtCas2 = new System.Windows.Forms.TextBox();
            this.lblCas2 = new System.Windows.Forms.Label();
            this.cmbTypPrichoduOdchodu2 = new System.Windows.Forms.ComboBox();
            this.chkVlozitUdalostPokudJeVolnyDen = new System.Windows.Forms.CheckBox();
            this.chkVlozitUdalostJenPokudJeZaznam = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).BeginInit();
            this.grpFiltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Obdobi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningObdobi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmHromadneVlozeniZaznamu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmDochazkaSouhrn)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.Panel1Udalost.SuspendLayout();
            this.Panel2Udalost.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Zamestnanci
            // 
            this.dataGridView_Zamestnanci.AllowUserToAddRows = false;
            this.dataGridView_Zamestnanci.AllowUserToDeleteRows = false;
            this.dataGridView_Zamestnanci.AllowUserToResizeRows = false;
            this.dataGridView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Zamestnanci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Zamestnanci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Zamestnanci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Zamestnanci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZamestnanecID,
            this.colVyber,
            this.colZamestnanec});
            this.dataGridView_Zamestnanci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_Zamestnanci.Location = new System.Drawing.Point(12, 37);
            this.dataGridView_Zamestnanci.MultiSelect = false;
            this.dataGridView_Zamestnanci.Name = "dataGridView_Zamestnanci";
            this.dataGridView_Zamestnanci.RowHeadersVisible = false;
            this.dataGridView_Zamestnanci.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Zamestnanci.Size = new System.Drawing.Size(297, 396);
            this.dataGridView_Zamestnanci.TabIndex = 1;
            this.dataGridView_Zamestnanci.TabStop = false;
            this.dataGridView_Zamestnanci.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Zamestnanci_CellContentClick);
            this.dataGridView_Zamestnanci.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Zamestnanci_CellValueChanged);
            // 
            // colZamestnanecID
            // 
            this.colZamestnanecID.HeaderText = "ZamestnanecID";
            this.colZamestnanecID.Name = "colZamestnanecID";
            this.colZamestnanecID.Visible = false;
            // 
            // colVyber
            // 
            this.colVyber.FalseValue = "0";
            this.colVyber.FillWeight = 22F;
            this.colVyber.HeaderText = "X";
            this.colVyber.Name = "colVyber";
            this.colVyber.TrueValue = "1";
            this.colVyber.Width = 22;
            // 
            // colZamestnanec
            // 
            this.colZamestnanec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colZamestnanec.HeaderText = "Jméno";
            this.colZamestnanec.Name = "colZamestnanec";
            this.colZamestnanec.ReadOnly = true;
            this.colZamestnanec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpFiltr
            // 
            this.grpFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFiltr.Controls.Add(this.lblWarningObdobi);
            this.grpFiltr.Controls.Add(this.txtDatumDo);
            this.grpFiltr.Controls.Add(this.numericUpDown_Obdobi);
            this.grpFiltr.Controls.Add(this.txtDatumOd);
            this.grpFiltr.Controls.Add(this.pictureBox_WarningObdobi);
            this.grpFiltr.Controls.Add(this.lblDatumDo);
            this.grpFiltr.Controls.Add(this.dtpDatumDo);
            this.grpFiltr.Controls.Add(this.dtpDatumOd);
            this.grpFiltr.Location = new System.Drawing.Point(338, 14);
            this.grpFiltr.Name = "grpFiltr";
            this.grpFiltr.Size = new System.Drawing.Size(268, 50);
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
            // txtDatumDo
            // 
            this.txtDatumDo.Location = new System.Drawing.Point(139, 20);
            this.txtDatumDo.Name = "txtDatumDo";
            this.txtDatumDo.Size = new System.Drawing.Size(69, 20);
            this.txtDatumDo.TabIndex = 3;
            this.txtDatumDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumDo.TextChanged += new System.EventHandler(this.txtDatumDo_TextChanged);
            this.txtDatumDo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatumDo_KeyPress);
            this.txtDatumDo.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumDo_Validating);
            this.txtDatumDo.Validated += new System.EventHandler(this.txtDatumDo_Validated);
            // 
            // numericUpDown_Obdobi
            // 
            this.numericUpDown_Obdobi.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_Obdobi.Location = new System.Drawing.Point(238, 20);
            this.numericUpDown_Obdobi.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_Obdobi.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDown_Obdobi.Name = "numericUpDown_Obdobi";
            this.numericUpDown_Obdobi.Size = new System.Drawing.Size(17, 20);
            this.numericUpDown_Obdobi.TabIndex = 5;
            this.numericUpDown_Obdobi.TabStop = false;
            this.numericUpDown_Obdobi.ValueChanged += new System.EventHandler(this.numericUpDown_Obdobi_ValueChanged);
            // 
            // txtDatumOd
            // 
            this.txtDatumOd.Location = new System.Drawing.Point(11, 20);
            this.txtDatumOd.Name = "txtDatumOd";
            this.txtDatumOd.Size = new System.Drawing.Size(69, 20);
            this.txtDatumOd.TabIndex = 0;
            this.txtDatumOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumOd.TextChanged += new System.EventHandler(this.txtDatumOd_TextChanged);
            this.txtDatumOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatumOd_KeyPress);
            this.txtDatumOd.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumOd_Validating);
            this.txtDatumOd.Validated += new System.EventHandler(this.txtDatumOd_Validated);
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
            // lblDatumDo
            // 
            this.lblDatumDo.AutoSize = true;
            this.lblDatumDo.Location = new System.Drawing.Point(117, 23);
            this.lblDatumDo.Name = "lblDatumDo";
            this.lblDatumDo.Size = new System.Drawing.Size(19, 13);
            this.lblDatumDo.TabIndex = 2;
            this.lblDatumDo.Text = "do";
            // 
            // dtpDatumDo
            // 
            this.dtpDatumDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumDo.Location = new System.Drawing.Point(139, 20);
            this.dtpDatumDo.Name = "dtpDatumDo";
            this.dtpDatumDo.Size = new System.Drawing.Size(100, 20);
            this.dtpDatumDo.TabIndex = 4;
            this.dtpDatumDo.TabStop = false;
            this.dtpDatumDo.CloseUp += new System.EventHandler(this.dtpDatumDo_CloseUp);
            this.dtpDatumDo.ValueChanged += new System.EventHandler(this.dtpDatumDo_ValueChanged);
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
            this.dtpDatumOd.ValueChanged += new System.EventHandler(this.dtpDatumOd_ValueChanged);
            // 
            // chkOznacitOdznacitVse
            // 
            this.chkOznacitOdznacitVse.AutoSize = true;
            this.chkOznacitOdznacitVse.Location = new System.Drawing.Point(18, 14);
            this.chkOznacitOdznacitVse.Name = "chkOznacitOdznacitVse";
            this.chkOznacitOdznacitVse.Size = new System.Drawing.Size(159, 17);
            this.chkOznacitOdznacitVse.TabIndex = 0;
            this.chkOznacitOdznacitVse.Text = "Označit vše/zrušit označení";
            this.chkOznacitOdznacitVse.UseVisualStyleBackColor = true;
            this.chkOznacitOdznacitVse.CheckedChanged += new System.EventHandler(this.chkOznacitOdznacitVse_CheckedChanged);
            // 
            // errorProvider_frmHromadneVlozeniZaznamu
            // 
            this.errorProvider_frmHromadneVlozeniZaznamu.ContainerControl = this;
            // 
            // warningProvider_frmDochazkaSouhrn
            // 
            this.warningProvider_frmDochazkaSouhrn.ContainerControl = this;
            this.warningProvider_frmDochazkaSouhrn.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmDochazkaSouhrn.Icon")));
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnZobrazHromadneVlozeneUdalosti);
            this.PanelBtn.Controls.Add(this.btnVlozitHromadneUdalost);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(682, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 445);
            this.PanelBtn.TabIndex = 7;
            // 
            // btnZobrazHromadneVlozeneUdalosti
            // 
            this.btnZobrazHromadneVlozeneUdalosti.Location = new System.Drawing.Point(7, 73);
            this.btnZobrazHromadneVlozeneUdalosti.Name = "btnZobrazHromadneVlozeneUdalosti";
            this.btnZobrazHromadneVlozeneUdalosti.Size = new System.Drawing.Size(115, 40);
            this.btnZobrazHromadneVlozeneUdalosti.TabIndex = 12;
            this.btnZobrazHromadneVlozeneUdalosti.TabStop = false;
            this.btnZobrazHromadneVlozeneUdalosti.Text = "Zobrazit hromadně vložené události";
            this.btnZobrazHromadneVlozeneUdalosti.UseVisualStyleBackColor = true;
            this.btnZobrazHromadneVlozeneUdalosti.Click += new System.EventHandler(this.btnZobrazHromadneVlozeneUdalosti_Click);
            // 
            // btnVlozitHromadneUdalost
            // 
            this.btnVlozitHromadneUdalost.Location = new System.Drawing.Point(7, 17);
            this.btnVlozitHromadneUdalost.Name = "btnVlozitHromadneUdalost";
            this.btnVlozitHromadneUdalost.Size = new System.Drawing.Size(115, 40);
            this.btnVlozitHromadneUdalost.TabIndex = 11;
            this.btnVlozitHromadneUdalost.TabStop = false;
            this.btnVlozitHromadneUdalost.Text = "Vložit události";
            this.btnVlozitHromadneUdalost.UseVisualStyleBackColor = true;
            this.btnVlozitHromadneUdalost.Click += new System.EventHandler(this.btnVlozitHromadneUdalost_Click);
            // 
            // Panel1Udalost
            // 
            this.Panel1Udalost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel1Udalost.BackColor = System.Drawing.Color.Gainsboro;
            this.Panel1Udalost.Controls.Add(this.txtPoznamka1);
            this.Panel1Udalost.Controls.Add(this.lblPoznamka1);
            this.Panel1Udalost.Controls.Add(this.lblTypPrichoduOdchodu1);
            this.Panel1Udalost.Controls.Add(this.txtCas1);
            this.Panel1Udalost.Controls.Add(this.lblCas1);
            this.Panel1Udalost.Controls.Add(this.cmbTypPrichoduOdchodu1);
            this.Panel1Udalost.Location = new System.Drawing.Point(322, 125);
            this.Panel1Udalost.Name = "Panel1Udalost";
            this.Panel1Udalost.Size = new System.Drawing.Size(347, 147);
            this.Panel1Udalost.TabIndex = 5;
            // 
            // txtPoznamka1
            // 
            this.txtPoznamka1.Location = new System.Drawing.Point(130, 79);
            this.txtPoznamka1.MaxLength = 255;
            this.txtPoznamka1.Multiline = true;
            this.txtPoznamka1.Name = "txtPoznamka1";
            this.txtPoznamka1.Size = new System.Drawing.Size(206, 53);
            this.txtPoznamka1.TabIndex = 21;
            // 
            // lblPoznamka1
            // 
            this.lblPoznamka1.AutoSize = true;
            this.lblPoznamka1.Location = new System.Drawing.Point(10, 82);
            this.lblPoznamka1.Name = "lblPoznamka1";
            this.lblPoznamka1.Size = new System.Drawing.Size(57, 13);
            this.lblPoznamka1.TabIndex = 20;
            this.lblPoznamka1.Text = "Poznámka";
            // 
            // lblTypPrichoduOdchodu1
            // 
            this.lblTypPrichoduOdchodu1.AutoSize = true;
            this.lblTypPrichoduOdchodu1.Location = new System.Drawing.Point(10, 55);
            this.lblTypPrichoduOdchodu1.Name = "lblTypPrichoduOdchodu1";
            this.lblTypPrichoduOdchodu1.Size = new System.Drawing.Size(119, 13);
            this.lblTypPrichoduOdchodu1.TabIndex = 18;
            this.lblTypPrichoduOdchodu1.Text = "Typ příchodu/odchodu";
            // 
            // txtCas1
            // 
            this.txtCas1.Location = new System.Drawing.Point(130, 26);
            this.txtCas1.Name = "txtCas1";
            this.txtCas1.Size = new System.Drawing.Size(72, 20);
            this.txtCas1.TabIndex = 17;
            this.txtCas1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCas1.TextChanged += new System.EventHandler(this.txtCas1_TextChanged);
            this.txtCas1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCas1_KeyPress);
            this.txtCas1.Validating += new System.ComponentModel.CancelEventHandler(this.txtCas1_Validating);
            // 
            // lblCas1
            // 
            this.lblCas1.AutoSize = true;
            this.lblCas1.Location = new System.Drawing.Point(10, 29);
            this.lblCas1.Name = "lblCas1";
            this.lblCas1.Size = new System.Drawing.Size(25, 13);
            this.lblCas1.TabIndex = 16;
            this.lblCas1.Text = "Čas";
            // 
            // cmbTypPrichoduOdchodu1
            // 
            this.cmbTypPrichoduOdchodu1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypPrichoduOdchodu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTypPrichoduOdchodu1.FormattingEnabled = true;
            this.cmbTypPrichoduOdchodu1.Location = new System.Drawing.Point(130, 52);
            this.cmbTypPrichoduOdchodu1.Name = "cmbTypPrichoduOdchodu1";
            this.cmbTypPrichoduOdchodu1.Size = new System.Drawing.Size(206, 21);
            this.cmbTypPrichoduOdchodu1.TabIndex = 19;
            // 
            // Panel2Udalost
            // 
            this.Panel2Udalost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel2Udalost.BackColor = System.Drawing.Color.Gainsboro;
            this.Panel2Udalost.Controls.Add(this.txtPoznamka2);
            this.Panel2Udalost.Controls.Add(this.lblPoznamka2);
            this.Panel2Udalost.Controls.Add(this.lblTypPrichoduOdchodu2);
            this.Panel2Udalost.Controls.Add(this.txtCas2);
            this.Panel2Udalost.Controls.Add(this.lblCas2);
            this.Panel2Udalost.Controls.Add(this.cmbTypPrichoduOdchodu2);
            this.Panel2Udalost.Location = new System.Drawing.Point(322, 286);
            this.Panel2Udalost.Name = "Panel2Udalost";
            this.Panel2Udalost.Size = new System.Drawing.Size(347, 147);
            this.Panel2Udalost.TabIndex = 6;
            // 
            // txtPoznamka2
            // 
            this.txtPoznamka2.Location = new System.Drawing.Point(130, 79);
            this.txtPoznamka2.MaxLength = 255;
            this.txtPoznamka2.Multiline = true;
            this.txtPoznamka2.Name = "txtPoznamka2";
            this.txtPoznamka2.Size = new System.Drawing.Size(206, 53);
            this.txtPoznamka2.TabIndex = 28;
            // 
            // lblPoznamka2
            // 
            this.lblPoznamka2.AutoSize = true;
            this.lblPoznamka2.Location = new System.Drawing.Point(10, 82);
            this.lblPoznamka2.Name = "lblPoznamka2";
            this.lblPoznamka2.Size = new System.Drawing.Size(57, 13);
            this.lblPoznamka2.TabIndex = 27;
            this.lblPoznamka2.Text = "Poznámka";
            // 
            // lblTypPrichoduOdchodu2
            // 
            this.lblTypPrichoduOdchodu2.AutoSize = true;
            this.lblTypPrichoduOdchodu2.Location = new System.Drawing.Point(10, 55);
            this.lblTypPrichoduOdchodu2.Name = "lblTypPrichoduOdchodu2";
            this.lblTypPrichoduOdchodu2.Size = new System.Drawing.Size(119, 13);
            this.lblTypPrichoduOdchodu2.TabIndex = 25;
            this.lblTypPrichoduOdchodu2.Text = "Typ příchodu/odchodu";
            // 
            // txtCas2
            // 
            this.txtCas2.Location = new System.Drawing.Point(130, 26);
            this.txtCas2.Name = "txtCas2";
            this.txtCas2.Size = new System.Drawing.Size(72, 20);
            this.txtCas2.TabIndex = 24;
            this.txtCas2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCas2.TextChanged += new System.EventHandler(this.txtCas2_TextChanged);
            this.txtCas2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCas2_KeyPress);
            this.txtCas2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCas2_Validating);
            // 
            // lblCas2
            // 
            this.lblCas2.AutoSize = true;
            this.lblCas2.Location = new System.Drawing.Point(10, 29);
            this.lblCas2.Name = "lblCas2";
            this.lblCas2.Size = new System.Drawing.Size(25, 13);
            this.lblCas2.TabIndex = 23;
            this.lblCas2.Text = "Čas";
            // 
            // cmbTypPrichoduOdchodu2
            // 
            this.cmbTypPrichoduOdchodu2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypPrichoduOdchodu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTypPrichoduOdchodu2.FormattingEnabled = true;
            this.cmbTypPrichoduOdchodu2.Location = new System.Drawing.Point(130, 52);
            this.cmbTypPrichoduOdchodu2.Name = "cmbTypPrichoduOdchodu2";
            this.cmbTypPrichoduOdchodu2.Size = new System.Drawing.Size(206, 21);
            this.cmbTypPrichoduOdchodu2.TabIndex = 26;
            // 
            // chkVlozitUdalostPokudJeVolnyDen
            // 
            this.chkVlozitUdalostPokudJeVolnyDen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVlozitUdalostPokudJeVolnyDen.AutoSize = true;
            this.chkVlozitUdalostPokudJeVolnyDen.Location = new System.Drawing.Point(349, 70);
            this.chkVlozitUdalostPokudJeVolnyDen.Name = "chkVlozitUdalostPokudJeVolnyDen";
            this.chkVlozitUdalostPokudJeVolnyDen.Size = new System.Drawing.Size(131, 17);
            this.chkVlozitUdalostPokudJeVolnyDen.TabIndex = 3;
            this.chkVlozitUdalostPokudJeVolnyDen.Text = "vkládat i do dnů volna";
            this.chkVlozitUdalostPokudJeVolnyDen.UseVisualStyleBackColor = true;
            // 
            // chkVlozitUdalostJenPokudJeZaznam
            // 
            this.chkVlozitUdalostJenPokudJeZaznam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVlozitUdalostJenPokudJeZaznam.AutoSize = true;
            this.chkVlozitUdalostJenPokudJeZaznam.Location = new System.Drawing.Point(349, 96);
            this.chkVlozitUdalostJenPokudJeZaznam.Name = "chkVlozitUdalostJenPokudJeZaznam";
            this.chkVlozitUdalostJenPokudJeZaznam.Size = new System.Drawing.Size(310, 17);
            this.chkVlozitUdalostJenPokudJeZaznam.TabIndex = 4;
            this.chkVlozitUdalostJenPokudJeZaznam.Text = "vkládat jen do dnů, kdy byla zaznamenána ve dni docházka";
            this.chkVlozitUdalostJenPokudJeZaznam.UseVisualStyleBackColor = true;
            // 
            // frmHromadneVlozeniZaznamu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 445);
            this.Controls.Add(this.chkVlozitUdalostJenPokudJeZaznam);
            this.Controls.Add(this.chkVlozitUdalostPokudJeVolnyDen);
            this.Controls.Add(this.Panel2Udalost);
            this.Controls.Add(this.Panel1Udalost);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.chkOznacitOdznacitVse);
            this.Controls.Add(this.grpFiltr);
            this.Controls.Add(this.dataGridView_Zamestnanci);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(826, 484);
            this.Name = "frmHromadneVlozeniZaznamu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hromadné vložení události";
            this.Load += new System.EventHandler(this.frmHromadneVlozeniZaznamu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).EndInit();
            this.grpFiltr.ResumeLayout(false);
            this.grpFiltr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Obdobi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningObdobi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmHromadneVlozeniZaznamu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmDochazkaSouhrn)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.Panel1Udalost.ResumeLayout(false);
            this.Panel1Udalost.PerformLayout();
            this.Panel2Udalost.ResumeLayout(false);
            this.Panel2Udalost.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_Zamestnanci;
        private System.Windows.Forms.GroupBox grpFiltr;
        private System.Windows.Forms.Label lblWarningObdobi;
        internal System.Windows.Forms.TextBox txtDatumDo;
        private System.Windows.Forms.NumericUpDown numericUpDown_Obdobi;
        internal System.Windows.Forms.TextBox txtDatumOd;
        internal System.Windows.Forms.PictureBox pictureBox_WarningObdobi;
        private System.Windows.Forms.Label lblDatumDo;
        internal System.Windows.Forms.DateTimePicker dtpDatumDo;
        internal System.Windows.Forms.DateTimePicker dtpDatumOd;
        private System.Windows.Forms.CheckBox chkOznacitOdznacitVse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanecID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanec;
        private System.Windows.Forms.ErrorProvider errorProvider_frmHromadneVlozeniZaznamu;
        private System.Windows.Forms.ErrorProvider warningProvider_frmDochazkaSouhrn;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnVlozitHromadneUdalost;
        private System.Windows.Forms.CheckBox chkVlozitUdalostJenPokudJeZaznam;
        private System.Windows.Forms.CheckBox chkVlozitUdalostPokudJeVolnyDen;
        private System.Windows.Forms.Panel Panel2Udalost;
        internal System.Windows.Forms.TextBox txtPoznamka2;
        private System.Windows.Forms.Label lblPoznamka2;
        private System.Windows.Forms.Label lblTypPrichoduOdchodu2;
        internal System.Windows.Forms.TextBox txtCas2;
        private System.Windows.Forms.Label lblCas2;
        internal System.Windows.Forms.ComboBox cmbTypPrichoduOdchodu2;
        private System.Windows.Forms.Panel Panel1Udalost;
        internal System.Windows.Forms.TextBox txtPoznamka1;
        private System.Windows.Forms.Label lblPoznamka1;
        private System.Windows.Forms.Label lblTypPrichoduOdchodu1;
        internal System.Windows.Forms.TextBox txtCas1;
        private System.Windows.Forms.Label lblCas1;
        internal System.Windows.Forms.ComboBox cmbTypPrichoduOdchodu1;
        private System.Windows.Forms.Button btnZobrazHromadneVlozeneUdalosti;
    }
}
