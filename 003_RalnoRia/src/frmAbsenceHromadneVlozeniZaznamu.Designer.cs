namespace RalnoRia
{
    partial class frmAbsenceHromadneVlozeniZaznamu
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
            if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbsenceHromadneVlozeniZaznamu));
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnVlozitHromadneAbsence = new System.Windows.Forms.Button();
            this.chkOznacitOdznacitVse = new System.Windows.Forms.CheckBox();
            this.dataGridView_Zamestnanci = new System.Windows.Forms.DataGridView();
            this.colZamestnanecID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVyber = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colZamestnanec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPosledniDenNepritomnostHod_ED = new System.Windows.Forms.TextBox();
            this.txtPrvniDenNepritomnostHod_ED = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkPosledniDenPolovinaDne_ED = new System.Windows.Forms.CheckBox();
            this.chkPrvniDenPolovinaDne_ED = new System.Windows.Forms.CheckBox();
            this.lblAbsenceDo = new System.Windows.Forms.Label();
            this.txtAbsenceDo_ED = new System.Windows.Forms.TextBox();
            this.dtpAbsenceDo_ED = new System.Windows.Forms.DateTimePicker();
            this.txtAbsenceOd_ED = new System.Windows.Forms.TextBox();
            this.dtpAbsenceOd_ED = new System.Windows.Forms.DateTimePicker();
            this.lblAbsenceOd = new System.Windows.Forms.Label();
            this.txtPoznamka_ED = new System.Windows.Forms.TextBox();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.lblDruhAbsence = new System.Windows.Forms.Label();
            this.cmbDruhAbsence = new System.Windows.Forms.ComboBox();
            this.errorProvider_frmHromadneVlozeniAbsence = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider_frmHromadneVlozeniAbsence = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtInfoPrevodFormatu = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPracovniDny = new System.Windows.Forms.Label();
            this.txtAbsenceCelkemPracovnichDnu = new System.Windows.Forms.TextBox();
            this.txtAbsenceCelkemDnu = new System.Windows.Forms.TextBox();
            this.lblCelkemHodin = new System.Windows.Forms.Label();
            this.lblCelkemDnu = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkVcetneDnuVolna_ED = new System.Windows.Forms.CheckBox();
            this.chkNeschvalenaAbsence_ED = new System.Windows.Forms.CheckBox();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmHromadneVlozeniAbsence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmHromadneVlozeniAbsence)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnVlozitHromadneAbsence);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(682, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 445);
            this.PanelBtn.TabIndex = 26;
            // 
            // btnVlozitHromadneAbsence
            // 
            this.btnVlozitHromadneAbsence.Location = new System.Drawing.Point(7, 17);
            this.btnVlozitHromadneAbsence.Name = "btnVlozitHromadneAbsence";
            this.btnVlozitHromadneAbsence.Size = new System.Drawing.Size(115, 40);
            this.btnVlozitHromadneAbsence.TabIndex = 11;
            this.btnVlozitHromadneAbsence.TabStop = false;
            this.btnVlozitHromadneAbsence.Text = "Vložit absence";
            this.btnVlozitHromadneAbsence.UseVisualStyleBackColor = true;
            this.btnVlozitHromadneAbsence.Click += new System.EventHandler(this.btnVlozitHromadneAbsence_Click);
            // 
            // chkOznacitOdznacitVse
            // 
            this.chkOznacitOdznacitVse.AutoSize = true;
            this.chkOznacitOdznacitVse.Location = new System.Drawing.Point(6, 14);
            this.chkOznacitOdznacitVse.Name = "chkOznacitOdznacitVse";
            this.chkOznacitOdznacitVse.Size = new System.Drawing.Size(159, 17);
            this.chkOznacitOdznacitVse.TabIndex = 0;
            this.chkOznacitOdznacitVse.Text = "Označit vše/zrušit označení";
            this.chkOznacitOdznacitVse.UseVisualStyleBackColor = true;
            this.chkOznacitOdznacitVse.CheckedChanged += new System.EventHandler(this.chkOznacitOdznacitVse_CheckedChanged);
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
            this.dataGridView_Zamestnanci.Location = new System.Drawing.Point(6, 37);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(322, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Posl. den nepřítomnost";
            // 
            // txtPosledniDenNepritomnostHod_ED
            // 
            this.txtPosledniDenNepritomnostHod_ED.Location = new System.Drawing.Point(440, 146);
            this.txtPosledniDenNepritomnostHod_ED.Name = "txtPosledniDenNepritomnostHod_ED";
            this.txtPosledniDenNepritomnostHod_ED.Size = new System.Drawing.Size(70, 20);
            this.txtPosledniDenNepritomnostHod_ED.TabIndex = 17;
            this.txtPosledniDenNepritomnostHod_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPosledniDenNepritomnostHod_ED.TextChanged += new System.EventHandler(this.txtPosledniDenNepritomnostHod_ED_TextChanged);
            this.txtPosledniDenNepritomnostHod_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPosledniDenNepritomnostHod_ED_Validating);
            this.txtPosledniDenNepritomnostHod_ED.Validated += new System.EventHandler(this.txtPosledniDenNepritomnostHod_ED_Validated);
            // 
            // txtPrvniDenNepritomnostHod_ED
            // 
            this.txtPrvniDenNepritomnostHod_ED.Location = new System.Drawing.Point(440, 119);
            this.txtPrvniDenNepritomnostHod_ED.Name = "txtPrvniDenNepritomnostHod_ED";
            this.txtPrvniDenNepritomnostHod_ED.Size = new System.Drawing.Size(70, 20);
            this.txtPrvniDenNepritomnostHod_ED.TabIndex = 14;
            this.txtPrvniDenNepritomnostHod_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrvniDenNepritomnostHod_ED.TextChanged += new System.EventHandler(this.txtPrvniDenNepritomnostHod_ED_TextChanged);
            this.txtPrvniDenNepritomnostHod_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPrvniDenNepritomnostHod_ED_Validating);
            this.txtPrvniDenNepritomnostHod_ED.Validated += new System.EventHandler(this.txtPrvniDenNepritomnostHod_ED_Validated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(322, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "První den nepřítomnost";
            // 
            // chkPosledniDenPolovinaDne_ED
            // 
            this.chkPosledniDenPolovinaDne_ED.AutoSize = true;
            this.chkPosledniDenPolovinaDne_ED.Location = new System.Drawing.Point(548, 95);
            this.chkPosledniDenPolovinaDne_ED.Name = "chkPosledniDenPolovinaDne_ED";
            this.chkPosledniDenPolovinaDne_ED.Size = new System.Drawing.Size(110, 17);
            this.chkPosledniDenPolovinaDne_ED.TabIndex = 12;
            this.chkPosledniDenPolovinaDne_ED.TabStop = false;
            this.chkPosledniDenPolovinaDne_ED.Text = "posl. den 1/2 dne";
            this.chkPosledniDenPolovinaDne_ED.UseVisualStyleBackColor = true;
            // 
            // chkPrvniDenPolovinaDne_ED
            // 
            this.chkPrvniDenPolovinaDne_ED.AutoSize = true;
            this.chkPrvniDenPolovinaDne_ED.Location = new System.Drawing.Point(548, 68);
            this.chkPrvniDenPolovinaDne_ED.Name = "chkPrvniDenPolovinaDne_ED";
            this.chkPrvniDenPolovinaDne_ED.Size = new System.Drawing.Size(113, 17);
            this.chkPrvniDenPolovinaDne_ED.TabIndex = 7;
            this.chkPrvniDenPolovinaDne_ED.TabStop = false;
            this.chkPrvniDenPolovinaDne_ED.Text = "první den 1/2 dne";
            this.chkPrvniDenPolovinaDne_ED.UseVisualStyleBackColor = true;
            // 
            // lblAbsenceDo
            // 
            this.lblAbsenceDo.AutoSize = true;
            this.lblAbsenceDo.Location = new System.Drawing.Point(322, 96);
            this.lblAbsenceDo.Name = "lblAbsenceDo";
            this.lblAbsenceDo.Size = new System.Drawing.Size(64, 13);
            this.lblAbsenceDo.TabIndex = 8;
            this.lblAbsenceDo.Text = "Absence do";
            // 
            // txtAbsenceDo_ED
            // 
            this.txtAbsenceDo_ED.Location = new System.Drawing.Point(440, 93);
            this.txtAbsenceDo_ED.Name = "txtAbsenceDo_ED";
            this.txtAbsenceDo_ED.Size = new System.Drawing.Size(70, 20);
            this.txtAbsenceDo_ED.TabIndex = 10;
            this.txtAbsenceDo_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAbsenceDo_ED.TextChanged += new System.EventHandler(this.txtAbsenceDo_ED_TextChanged);
            this.txtAbsenceDo_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbsenceDo_ED_KeyPress);
            this.txtAbsenceDo_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtAbsenceDo_ED_Validating);
            this.txtAbsenceDo_ED.Validated += new System.EventHandler(this.txtAbsenceDo_ED_Validated);
            // 
            // dtpAbsenceDo_ED
            // 
            this.dtpAbsenceDo_ED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAbsenceDo_ED.Location = new System.Drawing.Point(440, 93);
            this.dtpAbsenceDo_ED.Name = "dtpAbsenceDo_ED";
            this.dtpAbsenceDo_ED.Size = new System.Drawing.Size(102, 20);
            this.dtpAbsenceDo_ED.TabIndex = 11;
            this.dtpAbsenceDo_ED.TabStop = false;
            this.dtpAbsenceDo_ED.CloseUp += new System.EventHandler(this.dtpAbsenceDo_ED_CloseUp);
            this.dtpAbsenceDo_ED.ValueChanged += new System.EventHandler(this.dtpAbsenceDo_ED_ValueChanged);
            // 
            // txtAbsenceOd_ED
            // 
            this.txtAbsenceOd_ED.Location = new System.Drawing.Point(440, 66);
            this.txtAbsenceOd_ED.Name = "txtAbsenceOd_ED";
            this.txtAbsenceOd_ED.Size = new System.Drawing.Size(70, 20);
            this.txtAbsenceOd_ED.TabIndex = 5;
            this.txtAbsenceOd_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAbsenceOd_ED.TextChanged += new System.EventHandler(this.txtAbsenceOd_ED_TextChanged);
            this.txtAbsenceOd_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbsenceOd_ED_KeyPress);
            this.txtAbsenceOd_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtAbsenceOd_ED_Validating);
            this.txtAbsenceOd_ED.Validated += new System.EventHandler(this.txtAbsenceOd_ED_Validated);
            // 
            // dtpAbsenceOd_ED
            // 
            this.dtpAbsenceOd_ED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAbsenceOd_ED.Location = new System.Drawing.Point(440, 66);
            this.dtpAbsenceOd_ED.Name = "dtpAbsenceOd_ED";
            this.dtpAbsenceOd_ED.Size = new System.Drawing.Size(102, 20);
            this.dtpAbsenceOd_ED.TabIndex = 6;
            this.dtpAbsenceOd_ED.TabStop = false;
            this.dtpAbsenceOd_ED.CloseUp += new System.EventHandler(this.dtpAbsenceOd_ED_CloseUp);
            this.dtpAbsenceOd_ED.ValueChanged += new System.EventHandler(this.dtpAbsenceOd_ED_ValueChanged);
            // 
            // lblAbsenceOd
            // 
            this.lblAbsenceOd.AutoSize = true;
            this.lblAbsenceOd.Location = new System.Drawing.Point(322, 69);
            this.lblAbsenceOd.Name = "lblAbsenceOd";
            this.lblAbsenceOd.Size = new System.Drawing.Size(64, 13);
            this.lblAbsenceOd.TabIndex = 4;
            this.lblAbsenceOd.Text = "Absence od";
            // 
            // txtPoznamka_ED
            // 
            this.txtPoznamka_ED.Location = new System.Drawing.Point(439, 278);
            this.txtPoznamka_ED.MaxLength = 255;
            this.txtPoznamka_ED.Multiline = true;
            this.txtPoznamka_ED.Name = "txtPoznamka_ED";
            this.txtPoznamka_ED.Size = new System.Drawing.Size(218, 53);
            this.txtPoznamka_ED.TabIndex = 25;
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.AutoSize = true;
            this.lblPoznamka.Location = new System.Drawing.Point(321, 281);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(57, 13);
            this.lblPoznamka.TabIndex = 24;
            this.lblPoznamka.Text = "Poznámka";
            // 
            // lblDruhAbsence
            // 
            this.lblDruhAbsence.AutoSize = true;
            this.lblDruhAbsence.Location = new System.Drawing.Point(322, 40);
            this.lblDruhAbsence.Name = "lblDruhAbsence";
            this.lblDruhAbsence.Size = new System.Drawing.Size(74, 13);
            this.lblDruhAbsence.TabIndex = 2;
            this.lblDruhAbsence.Text = "Druh absence";
            // 
            // cmbDruhAbsence
            // 
            this.cmbDruhAbsence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDruhAbsence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDruhAbsence.FormattingEnabled = true;
            this.cmbDruhAbsence.Location = new System.Drawing.Point(440, 37);
            this.cmbDruhAbsence.Name = "cmbDruhAbsence";
            this.cmbDruhAbsence.Size = new System.Drawing.Size(218, 21);
            this.cmbDruhAbsence.TabIndex = 3;
            this.cmbDruhAbsence.SelectedIndexChanged += new System.EventHandler(this.cmbDruhAbsence_SelectedIndexChanged);
            // 
            // errorProvider_frmHromadneVlozeniAbsence
            // 
            this.errorProvider_frmHromadneVlozeniAbsence.ContainerControl = this;
            // 
            // warningProvider_frmHromadneVlozeniAbsence
            // 
            this.warningProvider_frmHromadneVlozeniAbsence.ContainerControl = this;
            this.warningProvider_frmHromadneVlozeniAbsence.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmHromadneVlozeniAbsence.Icon")));
            // 
            // txtInfoPrevodFormatu
            // 
            this.txtInfoPrevodFormatu.BackColor = System.Drawing.SystemColors.Info;
            this.txtInfoPrevodFormatu.Location = new System.Drawing.Point(530, 119);
            this.txtInfoPrevodFormatu.Multiline = true;
            this.txtInfoPrevodFormatu.Name = "txtInfoPrevodFormatu";
            this.txtInfoPrevodFormatu.ReadOnly = true;
            this.txtInfoPrevodFormatu.Size = new System.Drawing.Size(128, 47);
            this.txtInfoPrevodFormatu.TabIndex = 15;
            this.txtInfoPrevodFormatu.Text = "Zadaná hodnota byla převedena z hodinového formátu na desítkový.\r\n";
            this.txtInfoPrevodFormatu.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblPracovniDny);
            this.groupBox1.Controls.Add(this.txtAbsenceCelkemPracovnichDnu);
            this.groupBox1.Controls.Add(this.txtAbsenceCelkemDnu);
            this.groupBox1.Location = new System.Drawing.Point(440, 195);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(218, 42);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(196, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "d.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "d.";
            // 
            // lblPracovniDny
            // 
            this.lblPracovniDny.AutoSize = true;
            this.lblPracovniDny.Location = new System.Drawing.Point(64, 17);
            this.lblPracovniDny.Name = "lblPracovniDny";
            this.lblPracovniDny.Size = new System.Drawing.Size(94, 13);
            this.lblPracovniDny.TabIndex = 2;
            this.lblPracovniDny.Text = "z toho pracovních";
            // 
            // txtAbsenceCelkemPracovnichDnu
            // 
            this.txtAbsenceCelkemPracovnichDnu.Location = new System.Drawing.Point(158, 13);
            this.txtAbsenceCelkemPracovnichDnu.Name = "txtAbsenceCelkemPracovnichDnu";
            this.txtAbsenceCelkemPracovnichDnu.ReadOnly = true;
            this.txtAbsenceCelkemPracovnichDnu.Size = new System.Drawing.Size(37, 20);
            this.txtAbsenceCelkemPracovnichDnu.TabIndex = 3;
            this.txtAbsenceCelkemPracovnichDnu.TabStop = false;
            this.txtAbsenceCelkemPracovnichDnu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAbsenceCelkemDnu
            // 
            this.txtAbsenceCelkemDnu.Location = new System.Drawing.Point(6, 13);
            this.txtAbsenceCelkemDnu.Name = "txtAbsenceCelkemDnu";
            this.txtAbsenceCelkemDnu.ReadOnly = true;
            this.txtAbsenceCelkemDnu.Size = new System.Drawing.Size(37, 20);
            this.txtAbsenceCelkemDnu.TabIndex = 0;
            this.txtAbsenceCelkemDnu.TabStop = false;
            this.txtAbsenceCelkemDnu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCelkemHodin
            // 
            this.lblCelkemHodin.AutoSize = true;
            this.lblCelkemHodin.Location = new System.Drawing.Point(322, 235);
            this.lblCelkemHodin.Name = "lblCelkemHodin";
            this.lblCelkemHodin.Size = new System.Drawing.Size(255, 13);
            this.lblCelkemHodin.TabIndex = 22;
            this.lblCelkemHodin.Text = "Celkem hodin se neapliuje, kazdy zam muze mit jinak";
            this.lblCelkemHodin.Visible = false;
            // 
            // lblCelkemDnu
            // 
            this.lblCelkemDnu.AutoSize = true;
            this.lblCelkemDnu.Location = new System.Drawing.Point(322, 211);
            this.lblCelkemDnu.Name = "lblCelkemDnu";
            this.lblCelkemDnu.Size = new System.Drawing.Size(63, 13);
            this.lblCelkemDnu.TabIndex = 21;
            this.lblCelkemDnu.Text = "Celkem dnů";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(512, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "h.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(512, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "h.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(322, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Včetně dnů prac. volna";
            // 
            // chkVcetneDnuVolna_ED
            // 
            this.chkVcetneDnuVolna_ED.AutoSize = true;
            this.chkVcetneDnuVolna_ED.Location = new System.Drawing.Point(440, 177);
            this.chkVcetneDnuVolna_ED.Name = "chkVcetneDnuVolna_ED";
            this.chkVcetneDnuVolna_ED.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkVcetneDnuVolna_ED.Size = new System.Drawing.Size(15, 14);
            this.chkVcetneDnuVolna_ED.TabIndex = 20;
            this.chkVcetneDnuVolna_ED.UseVisualStyleBackColor = true;
            this.chkVcetneDnuVolna_ED.CheckedChanged += new System.EventHandler(this.chkVcetneDnuVolna_ED_CheckedChanged);
            // 
            // chkNeschvalenaAbsence_ED
            // 
            this.chkNeschvalenaAbsence_ED.AutoSize = true;
            this.chkNeschvalenaAbsence_ED.Location = new System.Drawing.Point(320, 255);
            this.chkNeschvalenaAbsence_ED.Name = "chkNeschvalenaAbsence_ED";
            this.chkNeschvalenaAbsence_ED.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkNeschvalenaAbsence_ED.Size = new System.Drawing.Size(133, 17);
            this.chkNeschvalenaAbsence_ED.TabIndex = 23;
            this.chkNeschvalenaAbsence_ED.Text = "Neschválená absence";
            this.chkNeschvalenaAbsence_ED.UseVisualStyleBackColor = true;
            // 
            // frmAbsenceHromadneVlozeniZaznamu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 445);
            this.Controls.Add(this.chkNeschvalenaAbsence_ED);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkVcetneDnuVolna_ED);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCelkemHodin);
            this.Controls.Add(this.lblCelkemDnu);
            this.Controls.Add(this.txtInfoPrevodFormatu);
            this.Controls.Add(this.lblDruhAbsence);
            this.Controls.Add(this.cmbDruhAbsence);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPosledniDenNepritomnostHod_ED);
            this.Controls.Add(this.txtPrvniDenNepritomnostHod_ED);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkPosledniDenPolovinaDne_ED);
            this.Controls.Add(this.chkPrvniDenPolovinaDne_ED);
            this.Controls.Add(this.lblAbsenceDo);
            this.Controls.Add(this.txtAbsenceDo_ED);
            this.Controls.Add(this.dtpAbsenceDo_ED);
            this.Controls.Add(this.txtAbsenceOd_ED);
            this.Controls.Add(this.dtpAbsenceOd_ED);
            this.Controls.Add(this.lblAbsenceOd);
            this.Controls.Add(this.txtPoznamka_ED);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.chkOznacitOdznacitVse);
            this.Controls.Add(this.dataGridView_Zamestnanci);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbsenceHromadneVlozeniZaznamu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hromadné vložení absence";
            this.Load += new System.EventHandler(this.frmAbsenceHromadneVlozeniZaznamu_Load);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmHromadneVlozeniAbsence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmHromadneVlozeniAbsence)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnVlozitHromadneAbsence;
        private System.Windows.Forms.CheckBox chkOznacitOdznacitVse;
        private System.Windows.Forms.DataGridView dataGridView_Zamestnanci;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanecID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanec;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtPosledniDenNepritomnostHod_ED;
        internal System.Windows.Forms.TextBox txtPrvniDenNepritomnostHod_ED;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkPosledniDenPolovinaDne_ED;
        private System.Windows.Forms.CheckBox chkPrvniDenPolovinaDne_ED;
        private System.Windows.Forms.Label lblAbsenceDo;
        internal System.Windows.Forms.TextBox txtAbsenceDo_ED;
        private System.Windows.Forms.DateTimePicker dtpAbsenceDo_ED;
        internal System.Windows.Forms.TextBox txtAbsenceOd_ED;
        private System.Windows.Forms.DateTimePicker dtpAbsenceOd_ED;
        private System.Windows.Forms.Label lblAbsenceOd;
        internal System.Windows.Forms.TextBox txtPoznamka_ED;
        private System.Windows.Forms.Label lblPoznamka;
        private System.Windows.Forms.Label lblDruhAbsence;
        internal System.Windows.Forms.ComboBox cmbDruhAbsence;
        private System.Windows.Forms.ErrorProvider errorProvider_frmHromadneVlozeniAbsence;
        private System.Windows.Forms.ErrorProvider warningProvider_frmHromadneVlozeniAbsence;
        private System.Windows.Forms.TextBox txtInfoPrevodFormatu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPracovniDny;
        internal System.Windows.Forms.TextBox txtAbsenceCelkemPracovnichDnu;
        internal System.Windows.Forms.TextBox txtAbsenceCelkemDnu;
        private System.Windows.Forms.Label lblCelkemHodin;
        private System.Windows.Forms.Label lblCelkemDnu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkVcetneDnuVolna_ED;
        private System.Windows.Forms.CheckBox chkNeschvalenaAbsence_ED;
    }
}
