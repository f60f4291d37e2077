namespace RalnoRia
{
    partial class frmNastaveni_SeznamPrichoduOdchodu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SeznamPrichoduOdchodu));
            this.dataGridViewSeznamPrichoduOdchodu_ED = new System.Windows.Forms.DataGridView();
            this.colTypPrichoduOdchoduID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoradi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypPrichoduOdchodu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnSmazat_EU = new System.Windows.Forms.Button();
            this.btnVlozit_EU = new System.Windows.Forms.Button();
            this.btnStorno_EV = new System.Windows.Forms.Button();
            this.btnUpravit_EU = new System.Windows.Forms.Button();
            this.btnUlozitZmeny_EV = new System.Windows.Forms.Button();
            this.txtTypPrichoduOdchodu_ED = new System.Windows.Forms.TextBox();
            this.lblTypPrichoduOdchodu = new System.Windows.Forms.Label();
            this.txtBarvaPozadi = new System.Windows.Forms.TextBox();
            this.lblBarvaPozadi = new System.Windows.Forms.Label();
            this.grpPrichodOdchod = new System.Windows.Forms.GroupBox();
            this.opt1Pruchod_ED = new System.Windows.Forms.RadioButton();
            this.optPruchod_ED = new System.Windows.Forms.RadioButton();
            this.optOdchod_ED = new System.Windows.Forms.RadioButton();
            this.optPrichod_ED = new System.Windows.Forms.RadioButton();
            this.grpZapocitavaniCasu = new System.Windows.Forms.GroupBox();
            this.optZapocitatDoPreruseni_ED = new System.Windows.Forms.RadioButton();
            this.chkAutomatickePrestavky_ED = new System.Windows.Forms.CheckBox();
            this.optNezapocitavatCas_ED = new System.Windows.Forms.RadioButton();
            this.lblAutomatickePrestavky = new System.Windows.Forms.Label();
            this.optZapocitatDoPrestavek_ED = new System.Windows.Forms.RadioButton();
            this.optZapocitatDoPracovniDoby_ED = new System.Windows.Forms.RadioButton();
            this.chkPriorita_ED = new System.Windows.Forms.CheckBox();
            this.lblPriorita = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnVyberBarvyPozadi_ED = new System.Windows.Forms.Button();
            this.errorProvider_frmNastaveni_SeznamPrichoduOdchodu = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnDown_EV = new System.Windows.Forms.Button();
            this.btnUp_EV = new System.Windows.Forms.Button();
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu = new System.Windows.Forms.ToolTip(this.components);
            this.btnVyberBarvyPisma_ED = new System.Windows.Forms.Button();
            this.txtBarvaPisma = new System.Windows.Forms.TextBox();
            this.lblBarvaPisma = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeznamPrichoduOdchodu_ED)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.grpPrichodOdchod.SuspendLayout();
            this.grpZapocitavaniCasu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamPrichoduOdchodu)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewSeznamPrichoduOdchodu_ED
            // 
            this.dataGridViewSeznamPrichoduOdchodu_ED.AllowUserToAddRows = false;
            this.dataGridViewSeznamPrichoduOdchodu_ED.AllowUserToDeleteRows = false;
            this.dataGridViewSeznamPrichoduOdchodu_ED.AllowUserToResizeRows = false;
            this.dataGridViewSeznamPrichoduOdchodu_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSeznamPrichoduOdchodu_ED.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSeznamPrichoduOdchodu_ED.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTypPrichoduOdchoduID,
            this.colPoradi,
            this.colTypPrichoduOdchodu});
            this.dataGridViewSeznamPrichoduOdchodu_ED.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewSeznamPrichoduOdchodu_ED.MultiSelect = false;
            this.dataGridViewSeznamPrichoduOdchodu_ED.Name = "dataGridViewSeznamPrichoduOdchodu_ED";
            this.dataGridViewSeznamPrichoduOdchodu_ED.ReadOnly = true;
            this.dataGridViewSeznamPrichoduOdchodu_ED.RowHeadersVisible = false;
            this.dataGridViewSeznamPrichoduOdchodu_ED.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSeznamPrichoduOdchodu_ED.Size = new System.Drawing.Size(184, 332);
            this.dataGridViewSeznamPrichoduOdchodu_ED.TabIndex = 0;
            this.dataGridViewSeznamPrichoduOdchodu_ED.TabStop = false;
            this.dataGridViewSeznamPrichoduOdchodu_ED.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSeznamPrichoduOdchodu_ED_CellMouseDown);
            this.dataGridViewSeznamPrichoduOdchodu_ED.SelectionChanged += new System.EventHandler(this.dataGridViewSeznamPrichoduOdchodu_ED_SelectionChanged);
            // 
            // colTypPrichoduOdchoduID
            // 
            this.colTypPrichoduOdchoduID.HeaderText = "TypPrichoduOdchoduID";
            this.colTypPrichoduOdchoduID.Name = "colTypPrichoduOdchoduID";
            this.colTypPrichoduOdchoduID.ReadOnly = true;
            this.colTypPrichoduOdchoduID.Visible = false;
            this.colTypPrichoduOdchoduID.Width = 30;
            // 
            // colPoradi
            // 
            this.colPoradi.HeaderText = "Poř.";
            this.colPoradi.Name = "colPoradi";
            this.colPoradi.ReadOnly = true;
            this.colPoradi.Width = 30;
            // 
            // colTypPrichoduOdchodu
            // 
            this.colTypPrichoduOdchodu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTypPrichoduOdchodu.HeaderText = "Typ události";
            this.colTypPrichoduOdchodu.Name = "colTypPrichoduOdchodu";
            this.colTypPrichoduOdchodu.ReadOnly = true;
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnSmazat_EU);
            this.PanelBtn.Controls.Add(this.btnVlozit_EU);
            this.PanelBtn.Controls.Add(this.btnStorno_EV);
            this.PanelBtn.Controls.Add(this.btnUpravit_EU);
            this.PanelBtn.Controls.Add(this.btnUlozitZmeny_EV);
            this.PanelBtn.Location = new System.Drawing.Point(577, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 349);
            this.PanelBtn.TabIndex = 15;
            // 
            // btnSmazat_EU
            // 
            this.btnSmazat_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSmazat_EU.Location = new System.Drawing.Point(7, 124);
            this.btnSmazat_EU.Name = "btnSmazat_EU";
            this.btnSmazat_EU.Size = new System.Drawing.Size(115, 40);
            this.btnSmazat_EU.TabIndex = 252;
            this.btnSmazat_EU.TabStop = false;
            this.btnSmazat_EU.Text = "Smazat příchod/odchod";
            this.btnSmazat_EU.UseVisualStyleBackColor = true;
            this.btnSmazat_EU.Click += new System.EventHandler(this.btnSmazatPO_EU_Click);
            // 
            // btnVlozit_EU
            // 
            this.btnVlozit_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVlozit_EU.Location = new System.Drawing.Point(7, 75);
            this.btnVlozit_EU.Name = "btnVlozit_EU";
            this.btnVlozit_EU.Size = new System.Drawing.Size(115, 40);
            this.btnVlozit_EU.TabIndex = 251;
            this.btnVlozit_EU.TabStop = false;
            this.btnVlozit_EU.Text = "Vložit příchod/odchod";
            this.btnVlozit_EU.UseVisualStyleBackColor = true;
            this.btnVlozit_EU.Click += new System.EventHandler(this.btnVlozit_EU_Click);
            // 
            // btnStorno_EV
            // 
            this.btnStorno_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorno_EV.Location = new System.Drawing.Point(7, 74);
            this.btnStorno_EV.Name = "btnStorno_EV";
            this.btnStorno_EV.Size = new System.Drawing.Size(115, 40);
            this.btnStorno_EV.TabIndex = 255;
            this.btnStorno_EV.TabStop = false;
            this.btnStorno_EV.Text = "Storno";
            this.btnStorno_EV.UseVisualStyleBackColor = true;
            this.btnStorno_EV.Visible = false;
            this.btnStorno_EV.Click += new System.EventHandler(this.btnStorno_EV_Click);
            // 
            // btnUpravit_EU
            // 
            this.btnUpravit_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpravit_EU.Location = new System.Drawing.Point(7, 25);
            this.btnUpravit_EU.Name = "btnUpravit_EU";
            this.btnUpravit_EU.Size = new System.Drawing.Size(115, 40);
            this.btnUpravit_EU.TabIndex = 250;
            this.btnUpravit_EU.TabStop = false;
            this.btnUpravit_EU.Text = "Upravit příchod/odchod";
            this.btnUpravit_EU.UseVisualStyleBackColor = true;
            this.btnUpravit_EU.Click += new System.EventHandler(this.btnUpravit_EU_Click);
            // 
            // btnUlozitZmeny_EV
            // 
            this.btnUlozitZmeny_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozitZmeny_EV.Location = new System.Drawing.Point(7, 25);
            this.btnUlozitZmeny_EV.Name = "btnUlozitZmeny_EV";
            this.btnUlozitZmeny_EV.Size = new System.Drawing.Size(115, 40);
            this.btnUlozitZmeny_EV.TabIndex = 254;
            this.btnUlozitZmeny_EV.TabStop = false;
            this.btnUlozitZmeny_EV.Text = "Uložit změny";
            this.btnUlozitZmeny_EV.UseVisualStyleBackColor = true;
            this.btnUlozitZmeny_EV.Visible = false;
            this.btnUlozitZmeny_EV.Click += new System.EventHandler(this.btnUlozitZmeny_EV_Click);
            // 
            // txtTypPrichoduOdchodu_ED
            // 
            this.txtTypPrichoduOdchodu_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTypPrichoduOdchodu_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtTypPrichoduOdchodu_ED.Location = new System.Drawing.Point(323, 25);
            this.txtTypPrichoduOdchodu_ED.Name = "txtTypPrichoduOdchodu_ED";
            this.txtTypPrichoduOdchodu_ED.ReadOnly = true;
            this.txtTypPrichoduOdchodu_ED.Size = new System.Drawing.Size(222, 20);
            this.txtTypPrichoduOdchodu_ED.TabIndex = 2;
            // 
            // lblTypPrichoduOdchodu
            // 
            this.lblTypPrichoduOdchodu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypPrichoduOdchodu.AutoSize = true;
            this.lblTypPrichoduOdchodu.Location = new System.Drawing.Point(238, 28);
            this.lblTypPrichoduOdchodu.Name = "lblTypPrichoduOdchodu";
            this.lblTypPrichoduOdchodu.Size = new System.Drawing.Size(77, 13);
            this.lblTypPrichoduOdchodu.TabIndex = 1;
            this.lblTypPrichoduOdchodu.Text = "Název události";
            // 
            // txtBarvaPozadi
            // 
            this.txtBarvaPozadi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarvaPozadi.BackColor = System.Drawing.SystemColors.Window;
            this.txtBarvaPozadi.Location = new System.Drawing.Point(323, 56);
            this.txtBarvaPozadi.Name = "txtBarvaPozadi";
            this.txtBarvaPozadi.ReadOnly = true;
            this.txtBarvaPozadi.Size = new System.Drawing.Size(50, 20);
            this.txtBarvaPozadi.TabIndex = 4;
            this.txtBarvaPozadi.TabStop = false;
            // 
            // lblBarvaPozadi
            // 
            this.lblBarvaPozadi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarvaPozadi.AutoSize = true;
            this.lblBarvaPozadi.Location = new System.Drawing.Point(238, 59);
            this.lblBarvaPozadi.Name = "lblBarvaPozadi";
            this.lblBarvaPozadi.Size = new System.Drawing.Size(71, 13);
            this.lblBarvaPozadi.TabIndex = 3;
            this.lblBarvaPozadi.Text = "Barva pozadí";
            // 
            // grpPrichodOdchod
            // 
            this.grpPrichodOdchod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPrichodOdchod.Controls.Add(this.opt1Pruchod_ED);
            this.grpPrichodOdchod.Controls.Add(this.optPruchod_ED);
            this.grpPrichodOdchod.Controls.Add(this.optOdchod_ED);
            this.grpPrichodOdchod.Controls.Add(this.optPrichod_ED);
            this.grpPrichodOdchod.Location = new System.Drawing.Point(241, 238);
            this.grpPrichodOdchod.Name = "grpPrichodOdchod";
            this.grpPrichodOdchod.Size = new System.Drawing.Size(304, 99);
            this.grpPrichodOdchod.TabIndex = 9;
            this.grpPrichodOdchod.TabStop = false;
            this.grpPrichodOdchod.Text = "Typ události";
            this.grpPrichodOdchod.Visible = false;
            // 
            // opt1Pruchod_ED
            // 
            this.opt1Pruchod_ED.AutoSize = true;
            this.opt1Pruchod_ED.Enabled = false;
            this.opt1Pruchod_ED.Location = new System.Drawing.Point(92, 54);
            this.opt1Pruchod_ED.Name = "opt1Pruchod_ED";
            this.opt1Pruchod_ED.Size = new System.Drawing.Size(183, 17);
            this.opt1Pruchod_ED.TabIndex = 3;
            this.opt1Pruchod_ED.TabStop = true;
            this.opt1Pruchod_ED.Text = "První příchod, následně průchod";
            this.opt1Pruchod_ED.UseVisualStyleBackColor = true;
            this.opt1Pruchod_ED.CheckedChanged += new System.EventHandler(this.opt1Pruchod_ED_CheckedChanged);
            // 
            // optPruchod_ED
            // 
            this.optPruchod_ED.AutoSize = true;
            this.optPruchod_ED.Enabled = false;
            this.optPruchod_ED.Location = new System.Drawing.Point(11, 54);
            this.optPruchod_ED.Name = "optPruchod_ED";
            this.optPruchod_ED.Size = new System.Drawing.Size(65, 17);
            this.optPruchod_ED.TabIndex = 2;
            this.optPruchod_ED.TabStop = true;
            this.optPruchod_ED.Text = "Průchod";
            this.optPruchod_ED.UseVisualStyleBackColor = true;
            this.optPruchod_ED.CheckedChanged += new System.EventHandler(this.optPruchod_ED_CheckedChanged);
            // 
            // optOdchod_ED
            // 
            this.optOdchod_ED.AutoSize = true;
            this.optOdchod_ED.Enabled = false;
            this.optOdchod_ED.Location = new System.Drawing.Point(92, 19);
            this.optOdchod_ED.Name = "optOdchod_ED";
            this.optOdchod_ED.Size = new System.Drawing.Size(63, 17);
            this.optOdchod_ED.TabIndex = 1;
            this.optOdchod_ED.TabStop = true;
            this.optOdchod_ED.Text = "Odchod";
            this.optOdchod_ED.UseVisualStyleBackColor = true;
            this.optOdchod_ED.CheckedChanged += new System.EventHandler(this.optOdchod_ED_CheckedChanged);
            // 
            // optPrichod_ED
            // 
            this.optPrichod_ED.AutoSize = true;
            this.optPrichod_ED.Enabled = false;
            this.optPrichod_ED.Location = new System.Drawing.Point(11, 19);
            this.optPrichod_ED.Name = "optPrichod_ED";
            this.optPrichod_ED.Size = new System.Drawing.Size(64, 17);
            this.optPrichod_ED.TabIndex = 0;
            this.optPrichod_ED.TabStop = true;
            this.optPrichod_ED.Text = "Příchod";
            this.optPrichod_ED.UseVisualStyleBackColor = true;
            this.optPrichod_ED.CheckedChanged += new System.EventHandler(this.optPrichod_ED_CheckedChanged);
            // 
            // grpZapocitavaniCasu
            // 
            this.grpZapocitavaniCasu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpZapocitavaniCasu.Controls.Add(this.optZapocitatDoPreruseni_ED);
            this.grpZapocitavaniCasu.Controls.Add(this.chkAutomatickePrestavky_ED);
            this.grpZapocitavaniCasu.Controls.Add(this.optNezapocitavatCas_ED);
            this.grpZapocitavaniCasu.Controls.Add(this.lblAutomatickePrestavky);
            this.grpZapocitavaniCasu.Controls.Add(this.optZapocitatDoPrestavek_ED);
            this.grpZapocitavaniCasu.Controls.Add(this.optZapocitatDoPracovniDoby_ED);
            this.grpZapocitavaniCasu.Location = new System.Drawing.Point(241, 97);
            this.grpZapocitavaniCasu.Name = "grpZapocitavaniCasu";
            this.grpZapocitavaniCasu.Size = new System.Drawing.Size(304, 111);
            this.grpZapocitavaniCasu.TabIndex = 10;
            this.grpZapocitavaniCasu.TabStop = false;
            this.grpZapocitavaniCasu.Text = "Započítávání času";
            // 
            // optZapocitatDoPreruseni_ED
            // 
            this.optZapocitatDoPreruseni_ED.AutoSize = true;
            this.optZapocitatDoPreruseni_ED.Enabled = false;
            this.optZapocitatDoPreruseni_ED.Location = new System.Drawing.Point(11, 64);
            this.optZapocitatDoPreruseni_ED.Name = "optZapocitatDoPreruseni_ED";
            this.optZapocitatDoPreruseni_ED.Size = new System.Drawing.Size(240, 17);
            this.optZapocitatDoPreruseni_ED.TabIndex = 4;
            this.optZapocitatDoPreruseni_ED.TabStop = true;
            this.optZapocitatDoPreruseni_ED.Text = "Započítávat čas do přerušení pracovní doby";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.optZapocitatDoPreruseni_ED, "Např. oběd");
            this.optZapocitatDoPreruseni_ED.UseVisualStyleBackColor = true;
            // 
            // chkAutomatickePrestavky_ED
            // 
            this.chkAutomatickePrestavky_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutomatickePrestavky_ED.AutoSize = true;
            this.chkAutomatickePrestavky_ED.Enabled = false;
            this.chkAutomatickePrestavky_ED.Location = new System.Drawing.Point(205, 20);
            this.chkAutomatickePrestavky_ED.Name = "chkAutomatickePrestavky_ED";
            this.chkAutomatickePrestavky_ED.Size = new System.Drawing.Size(15, 14);
            this.chkAutomatickePrestavky_ED.TabIndex = 12;
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.chkAutomatickePrestavky_ED, "Priorita v případě více událostí v jeden čas. Používá se zejména pokud je se zajištěním a odjištěním zaznamenán odchod nebo příchod.");
            this.chkAutomatickePrestavky_ED.UseVisualStyleBackColor = true;
            // 
            // optNezapocitavatCas_ED
            // 
            this.optNezapocitavatCas_ED.AutoSize = true;
            this.optNezapocitavatCas_ED.Enabled = false;
            this.optNezapocitavatCas_ED.Location = new System.Drawing.Point(11, 88);
            this.optNezapocitavatCas_ED.Name = "optNezapocitavatCas_ED";
            this.optNezapocitavatCas_ED.Size = new System.Drawing.Size(116, 17);
            this.optNezapocitavatCas_ED.TabIndex = 5;
            this.optNezapocitavatCas_ED.TabStop = true;
            this.optNezapocitavatCas_ED.Text = "Nezapočítávat čas";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.optNezapocitavatCas_ED, "Např. konec pracovního dne, soukromé přerušení pracovní doby atd.");
            this.optNezapocitavatCas_ED.UseVisualStyleBackColor = true;
            // 
            // lblAutomatickePrestavky
            // 
            this.lblAutomatickePrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAutomatickePrestavky.AutoSize = true;
            this.lblAutomatickePrestavky.Location = new System.Drawing.Point(221, 20);
            this.lblAutomatickePrestavky.Name = "lblAutomatickePrestavky";
            this.lblAutomatickePrestavky.Size = new System.Drawing.Size(76, 13);
            this.lblAutomatickePrestavky.TabIndex = 11;
            this.lblAutomatickePrestavky.Text = "Aut. přestávky";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.lblAutomatickePrestavky, "Pokud je nastaveno automatické vkládání přestávek, vkládají se přestávky do této události");
            // 
            // optZapocitatDoPrestavek_ED
            // 
            this.optZapocitatDoPrestavek_ED.AutoSize = true;
            this.optZapocitatDoPrestavek_ED.Enabled = false;
            this.optZapocitatDoPrestavek_ED.Location = new System.Drawing.Point(11, 39);
            this.optZapocitatDoPrestavek_ED.Name = "optZapocitatDoPrestavek_ED";
            this.optZapocitatDoPrestavek_ED.Size = new System.Drawing.Size(170, 17);
            this.optZapocitatDoPrestavek_ED.TabIndex = 3;
            this.optZapocitatDoPrestavek_ED.TabStop = true;
            this.optZapocitatDoPrestavek_ED.Text = "Započítávat čas do přestávek";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.optZapocitatDoPrestavek_ED, "Např. oběd");
            this.optZapocitatDoPrestavek_ED.UseVisualStyleBackColor = true;
            // 
            // optZapocitatDoPracovniDoby_ED
            // 
            this.optZapocitatDoPracovniDoby_ED.AutoSize = true;
            this.optZapocitatDoPracovniDoby_ED.Enabled = false;
            this.optZapocitatDoPracovniDoby_ED.Location = new System.Drawing.Point(11, 17);
            this.optZapocitatDoPracovniDoby_ED.Name = "optZapocitatDoPracovniDoby_ED";
            this.optZapocitatDoPracovniDoby_ED.Size = new System.Drawing.Size(191, 17);
            this.optZapocitatDoPracovniDoby_ED.TabIndex = 2;
            this.optZapocitatDoPracovniDoby_ED.TabStop = true;
            this.optZapocitatDoPracovniDoby_ED.Text = "Započítávat čas do pracovní doby";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.optZapocitatDoPracovniDoby_ED, "Např. služební cesta, lékař, home office atd.");
            this.optZapocitatDoPracovniDoby_ED.UseVisualStyleBackColor = true;
            this.optZapocitatDoPracovniDoby_ED.CheckedChanged += new System.EventHandler(this.optZapocitatDoPracovniDoby_ED_CheckedChanged);
            // 
            // chkPriorita_ED
            // 
            this.chkPriorita_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPriorita_ED.AutoSize = true;
            this.chkPriorita_ED.Enabled = false;
            this.chkPriorita_ED.Location = new System.Drawing.Point(487, 219);
            this.chkPriorita_ED.Name = "chkPriorita_ED";
            this.chkPriorita_ED.Size = new System.Drawing.Size(15, 14);
            this.chkPriorita_ED.TabIndex = 14;
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.chkPriorita_ED, "Priorita v případě více událostí v jeden čas. Používá se zejména pokud je se zajištěním a odjištěním zaznamenán odchod nebo příchod.");
            this.chkPriorita_ED.UseVisualStyleBackColor = true;
            // 
            // lblPriorita
            // 
            this.lblPriorita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPriorita.AutoSize = true;
            this.lblPriorita.Location = new System.Drawing.Point(238, 218);
            this.lblPriorita.Name = "lblPriorita";
            this.lblPriorita.Size = new System.Drawing.Size(235, 13);
            this.lblPriorita.TabIndex = 13;
            this.lblPriorita.Text = "Priorita v případě více událostí ve stejném čase";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.lblPriorita, "Priorita v případě více událostí v jeden čas. Používá se zejména pokud je se zajištěním a odjištěním zaznamenán odchod nebo příchod.");
            // 
            // colorDialog1
            // 
            this.colorDialog1.Color = System.Drawing.Color.White;
            // 
            // btnVyberBarvyPozadi_ED
            // 
            this.btnVyberBarvyPozadi_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVyberBarvyPozadi_ED.Location = new System.Drawing.Point(372, 55);
            this.btnVyberBarvyPozadi_ED.Name = "btnVyberBarvyPozadi_ED";
            this.btnVyberBarvyPozadi_ED.Size = new System.Drawing.Size(24, 22);
            this.btnVyberBarvyPozadi_ED.TabIndex = 5;
            this.btnVyberBarvyPozadi_ED.TabStop = false;
            this.btnVyberBarvyPozadi_ED.Text = "...";
            this.btnVyberBarvyPozadi_ED.UseVisualStyleBackColor = true;
            this.btnVyberBarvyPozadi_ED.Click += new System.EventHandler(this.btnVyberBarvyPozadi_ED_Click);
            // 
            // errorProvider_frmNastaveni_SeznamPrichoduOdchodu
            // 
            this.errorProvider_frmNastaveni_SeznamPrichoduOdchodu.ContainerControl = this;
            // 
            // btnDown_EV
            // 
            this.btnDown_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown_EV.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnDown_EV.Location = new System.Drawing.Point(199, 147);
            this.btnDown_EV.Name = "btnDown_EV";
            this.btnDown_EV.Size = new System.Drawing.Size(23, 25);
            this.btnDown_EV.TabIndex = 17;
            this.btnDown_EV.Text = "-";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.btnDown_EV, "Posunout dolu");
            this.btnDown_EV.UseVisualStyleBackColor = true;
            this.btnDown_EV.Click += new System.EventHandler(this.btnDown_EV_Click);
            // 
            // btnUp_EV
            // 
            this.btnUp_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp_EV.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnUp_EV.Location = new System.Drawing.Point(199, 121);
            this.btnUp_EV.Name = "btnUp_EV";
            this.btnUp_EV.Size = new System.Drawing.Size(23, 25);
            this.btnUp_EV.TabIndex = 16;
            this.btnUp_EV.Text = "+";
            this.toolTip_frmNastaveni_SeznamPrichoduOdchodu.SetToolTip(this.btnUp_EV, "Posunout nahoru");
            this.btnUp_EV.UseVisualStyleBackColor = true;
            this.btnUp_EV.Click += new System.EventHandler(this.btnUp_EV_Click);
            // 
            // btnVyberBarvyPisma_ED
            // 
            this.btnVyberBarvyPisma_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVyberBarvyPisma_ED.Location = new System.Drawing.Point(521, 55);
            this.btnVyberBarvyPisma_ED.Name = "btnVyberBarvyPisma_ED";
            this.btnVyberBarvyPisma_ED.Size = new System.Drawing.Size(24, 22);
            this.btnVyberBarvyPisma_ED.TabIndex = 8;
            this.btnVyberBarvyPisma_ED.TabStop = false;
            this.btnVyberBarvyPisma_ED.Text = "...";
            this.btnVyberBarvyPisma_ED.UseVisualStyleBackColor = true;
            this.btnVyberBarvyPisma_ED.Click += new System.EventHandler(this.btnVyberBarvyPisma_ED_Click);
            // 
            // txtBarvaPisma
            // 
            this.txtBarvaPisma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarvaPisma.BackColor = System.Drawing.SystemColors.Window;
            this.txtBarvaPisma.Location = new System.Drawing.Point(472, 56);
            this.txtBarvaPisma.Name = "txtBarvaPisma";
            this.txtBarvaPisma.ReadOnly = true;
            this.txtBarvaPisma.Size = new System.Drawing.Size(50, 20);
            this.txtBarvaPisma.TabIndex = 7;
            this.txtBarvaPisma.TabStop = false;
            // 
            // lblBarvaPisma
            // 
            this.lblBarvaPisma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarvaPisma.AutoSize = true;
            this.lblBarvaPisma.Location = new System.Drawing.Point(402, 59);
            this.lblBarvaPisma.Name = "lblBarvaPisma";
            this.lblBarvaPisma.Size = new System.Drawing.Size(67, 13);
            this.lblBarvaPisma.TabIndex = 6;
            this.lblBarvaPisma.Text = "Barva písma";
            // 
            // frmNastaveni_SeznamPrichoduOdchodu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 349);
            this.Controls.Add(this.btnVyberBarvyPisma_ED);
            this.Controls.Add(this.txtBarvaPisma);
            this.Controls.Add(this.lblBarvaPisma);
            this.Controls.Add(this.btnDown_EV);
            this.Controls.Add(this.btnUp_EV);
            this.Controls.Add(this.btnVyberBarvyPozadi_ED);
            this.Controls.Add(this.chkPriorita_ED);
            this.Controls.Add(this.grpZapocitavaniCasu);
            this.Controls.Add(this.txtBarvaPozadi);
            this.Controls.Add(this.lblBarvaPozadi);
            this.Controls.Add(this.txtTypPrichoduOdchodu_ED);
            this.Controls.Add(this.lblTypPrichoduOdchodu);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.dataGridViewSeznamPrichoduOdchodu_ED);
            this.Controls.Add(this.lblPriorita);
            this.Controls.Add(this.grpPrichodOdchod);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastaveni_SeznamPrichoduOdchodu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seznam příchodů a odchodů";
            this.Load += new System.EventHandler(this.frmNastaveni_SeznamPrichoduOdchodu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeznamPrichoduOdchodu_ED)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.grpPrichodOdchod.ResumeLayout(false);
            this.grpPrichodOdchod.PerformLayout();
            this.grpZapocitavaniCasu.ResumeLayout(false);
            this.grpZapocitavaniCasu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamPrichoduOdchodu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridViewSeznamPrichoduOdchodu_ED;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnSmazat_EU;
        private System.Windows.Forms.Button btnUlozitZmeny_EV;
        private System.Windows.Forms.Button btnStorno_EV;
        private System.Windows.Forms.Button btnVlozit_EU;
        private System.Windows.Forms.Button btnUpravit_EU;
        private System.Windows.Forms.TextBox txtTypPrichoduOdchodu_ED;
        private System.Windows.Forms.Label lblTypPrichoduOdchodu;
        private System.Windows.Forms.TextBox txtBarvaPozadi;
        private System.Windows.Forms.Label lblBarvaPozadi;
        private System.Windows.Forms.GroupBox grpPrichodOdchod;
        private System.Windows.Forms.RadioButton optOdchod_ED;
        private System.Windows.Forms.RadioButton optPrichod_ED;
        private System.Windows.Forms.GroupBox grpZapocitavaniCasu;
        private System.Windows.Forms.RadioButton optZapocitatDoPrestavek_ED;
        private System.Windows.Forms.RadioButton optZapocitatDoPracovniDoby_ED;
        private System.Windows.Forms.CheckBox chkPriorita_ED;
        private System.Windows.Forms.Label lblPriorita;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.RadioButton optNezapocitavatCas_ED;
        private System.Windows.Forms.Button btnVyberBarvyPozadi_ED;
        private System.Windows.Forms.ErrorProvider errorProvider_frmNastaveni_SeznamPrichoduOdchodu;
        private System.Windows.Forms.Button btnDown_EV;
        private System.Windows.Forms.ToolTip toolTip_frmNastaveni_SeznamPrichoduOdchodu;
        private System.Windows.Forms.Button btnUp_EV;
        private System.Windows.Forms.Button btnVyberBarvyPisma_ED;
        private System.Windows.Forms.TextBox txtBarvaPisma;
        private System.Windows.Forms.Label lblBarvaPisma;
        private System.Windows.Forms.RadioButton optPruchod_ED;
        private System.Windows.Forms.RadioButton opt1Pruchod_ED;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypPrichoduOdchoduID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoradi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypPrichoduOdchodu;
        private System.Windows.Forms.CheckBox chkAutomatickePrestavky_ED;
        private System.Windows.Forms.Label lblAutomatickePrestavky;
        private System.Windows.Forms.RadioButton optZapocitatDoPreruseni_ED;
    }
}
