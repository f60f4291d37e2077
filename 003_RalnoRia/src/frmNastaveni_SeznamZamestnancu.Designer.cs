namespace RalnoRia
{
    public partial class frmNastaveni_SeznamZamestnancu : System.Windows.Forms.Form
    {

        /// <remarks>
        /// Tento kód je poskytován designerem Windows formulářů
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SeznamZamestnancu));
            this.treeView_Zamestnanci_ED = new System.Windows.Forms.TreeView();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnUkoncitPomer_EU = new System.Windows.Forms.Button();
            this.btnHromadnaZmenaZamestnancu_EU = new System.Windows.Forms.Button();
            this.btnImportCSV_EU = new System.Windows.Forms.Button();
            this.btnSmazatZamestnance_EU = new System.Windows.Forms.Button();
            this.btnUlozitZmeny_EV = new System.Windows.Forms.Button();
            this.btnUpravitZamestnance_EU = new System.Windows.Forms.Button();
            this.btnVlozitZamestnance_EU = new System.Windows.Forms.Button();
            this.btnStorno_EV = new System.Windows.Forms.Button();
            this.errorProvider_frmNastaveni_SeznamZamestnancu = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider_frmNastaveni_SeznamZamestnancu = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblPocetAktivnichZamestnancu = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageZamestnanec = new System.Windows.Forms.TabPage();
            this.linkInfoDuplicitniRFID = new System.Windows.Forms.LinkLabel();
            this.txtRFID2_ED = new System.Windows.Forms.TextBox();
            this.txtRFID1_ED = new System.Windows.Forms.TextBox();
            this.lblRFID = new System.Windows.Forms.Label();
            this.btnLinkInfoZmenaJmenaGalsanix = new System.Windows.Forms.Button();
            this.lblJmenoJLink = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPoznamka_ED = new System.Windows.Forms.TextBox();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.txtOsobniCislo_ED = new System.Windows.Forms.TextBox();
            this.lblOsobniCislo = new System.Windows.Forms.Label();
            this.txtTydenniUvazek_ED = new System.Windows.Forms.TextBox();
            this.lblTydenniUvazek = new System.Windows.Forms.Label();
            this.txtDenniUvazek_ED = new System.Windows.Forms.TextBox();
            this.lblDenniUvazek = new System.Windows.Forms.Label();
            this.txtPracovniDobaDo_ED = new System.Windows.Forms.TextBox();
            this.txtPracovniDobaOd_ED = new System.Windows.Forms.TextBox();
            this.lblPracovniDobaDo = new System.Windows.Forms.Label();
            this.lblPracovniDobaOd = new System.Windows.Forms.Label();
            this.txtZamestnanDo_ED = new System.Windows.Forms.TextBox();
            this.dtpDatumDo_ED = new System.Windows.Forms.DateTimePicker();
            this.txtZamestnanOd_ED = new System.Windows.Forms.TextBox();
            this.dtpDatumOd_ED = new System.Windows.Forms.DateTimePicker();
            this.lblSkrytDochazkuZamestnance = new System.Windows.Forms.Label();
            this.txtPSC_ED = new System.Windows.Forms.TextBox();
            this.chkSkrytDochazkuZamestnance_ED = new System.Windows.Forms.CheckBox();
            this.lblOddeleni = new System.Windows.Forms.Label();
            this.lblZamestnanDo = new System.Windows.Forms.Label();
            this.lblZamestnanOd = new System.Windows.Forms.Label();
            this.txtMesto_ED = new System.Windows.Forms.TextBox();
            this.lblPscMesto = new System.Windows.Forms.Label();
            this.txtTitulZa_ED = new System.Windows.Forms.TextBox();
            this.lblTitulZa = new System.Windows.Forms.Label();
            this.txtUlice_ED = new System.Windows.Forms.TextBox();
            this.lblUlice = new System.Windows.Forms.Label();
            this.txtJmenoGalsanix_ED = new System.Windows.Forms.TextBox();
            this.lblJmenoJablotorn = new System.Windows.Forms.Label();
            this.txtPrijmeni_ED = new System.Windows.Forms.TextBox();
            this.lblPrijemni = new System.Windows.Forms.Label();
            this.txtJmeno_ED = new System.Windows.Forms.TextBox();
            this.lblJmeno = new System.Windows.Forms.Label();
            this.txtTitulPred_ED = new System.Windows.Forms.TextBox();
            this.lblTitulPred = new System.Windows.Forms.Label();
            this.txtOddeleni_EU = new System.Windows.Forms.TextBox();
            this.cmbOddeleni_EV = new System.Windows.Forms.ComboBox();
            this.linkInfoZmenaJmenaGalsanix = new System.Windows.Forms.LinkLabel();
            this.tabPagePrestavky = new System.Windows.Forms.TabPage();
            this.panelPrestavky = new System.Windows.Forms.Panel();
            this.lblDelkaPrestavky_Hod = new System.Windows.Forms.Label();
            this.lblZacatekXPrestavkaPo_Hod = new System.Windows.Forms.Label();
            this.lblAutomatickePrestavky = new System.Windows.Forms.Label();
            this.chkAutomatickePrestavky_ED = new System.Windows.Forms.CheckBox();
            this.lblZacatekXPrestavkaPo = new System.Windows.Forms.Label();
            this.lblVkladanaPrestavka = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDelkaPrestavky_ED = new System.Windows.Forms.TextBox();
            this.lblDelkaPrestavky = new System.Windows.Forms.Label();
            this.txtPrestavkaOdXZa_ED = new System.Windows.Forms.TextBox();
            this.cmbZpusobVkladaniPrestavky_EV = new System.Windows.Forms.ComboBox();
            this.cmbVkladanaPrestavka_EV = new System.Windows.Forms.ComboBox();
            this.txtZpusobVkladaniPrestavky_EU = new System.Windows.Forms.TextBox();
            this.txtVkladanaPrestavka_EU = new System.Windows.Forms.TextBox();
            this.tabPageDovolena = new System.Windows.Forms.TabPage();
            this.groupBoxDovolena = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDovolenaKraceni_ED = new System.Windows.Forms.TextBox();
            this.lblDovolenaKraceni = new System.Windows.Forms.Label();
            this.txtDovolenaDodatkova_ED = new System.Windows.Forms.TextBox();
            this.lblDovolenaDodatkova = new System.Windows.Forms.Label();
            this.txtDovolenaStara_ED = new System.Windows.Forms.TextBox();
            this.lblDovolenaStara = new System.Windows.Forms.Label();
            this.txtDovolenaRocniNarok_ED = new System.Windows.Forms.TextBox();
            this.lblDovolenaRocniNarok = new System.Windows.Forms.Label();
            this.txtDovolenaVloniVycerpano = new System.Windows.Forms.TextBox();
            this.lblDovolenaVloniVycerpano = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDovolenaCelkovyNarok = new System.Windows.Forms.TextBox();
            this.lblDovolenaCelkovyNarok = new System.Windows.Forms.Label();
            this.txtDovolenaZbyvajici = new System.Windows.Forms.TextBox();
            this.lblDovolenaZbyvajici = new System.Windows.Forms.Label();
            this.txtDovolenaLetosCerpano = new System.Windows.Forms.TextBox();
            this.lblDovolenaLetosCerpano = new System.Windows.Forms.Label();
            this.lblDovolenaVloniVycerpanoJednotky = new System.Windows.Forms.Label();
            this.groupBoxSickDays = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSickDaysZbyvajici = new System.Windows.Forms.Label();
            this.lblSickDaysVycerpano = new System.Windows.Forms.Label();
            this.lblSickDaysNarok_ED = new System.Windows.Forms.Label();
            this.txtSickDaysZbyvajici = new System.Windows.Forms.TextBox();
            this.txtSickDaysVycerpano = new System.Windows.Forms.TextBox();
            this.txtSickDaysNarok_ED = new System.Windows.Forms.TextBox();
            this.tabPagePravaUzivatele_ED = new System.Windows.Forms.TabPage();
            this.chkPravoEditaceCheckAll_ED = new System.Windows.Forms.CheckBox();
            this.chkPravoZobrazeniCheckAll_ED = new System.Windows.Forms.CheckBox();
            this.dataGridView_PravaUzivatelu_ED = new System.Windows.Forms.DataGridView();
            this.colUzivatelID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUzivatel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZobrazeni = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEditace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grpFiltrZamestnancu = new System.Windows.Forms.GroupBox();
            this.optNeaktivni_ER = new System.Windows.Forms.RadioButton();
            this.optAktivni_ER = new System.Windows.Forms.RadioButton();
            this.optVse_ER = new System.Windows.Forms.RadioButton();
            this.lblMaxPocetAktivnichZamestnancu = new System.Windows.Forms.Label();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamZamestnancu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmNastaveni_SeznamZamestnancu)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageZamestnanec.SuspendLayout();
            this.tabPagePrestavky.SuspendLayout();
            this.panelPrestavky.SuspendLayout();
            this.tabPageDovolena.SuspendLayout();
            this.groupBoxDovolena.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxSickDays.SuspendLayout();
            this.tabPagePravaUzivatele_ED.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PravaUzivatelu_ED)).BeginInit();
            this.grpFiltrZamestnancu.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView_Zamestnanci_ED
            // 
            this.treeView_Zamestnanci_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView_Zamestnanci_ED.BackColor = System.Drawing.SystemColors.Control;
            this.treeView_Zamestnanci_ED.Location = new System.Drawing.Point(10, 44);
            this.treeView_Zamestnanci_ED.MinimumSize = new System.Drawing.Size(210, 4);
            this.treeView_Zamestnanci_ED.Name = "treeView_Zamestnanci_ED";
            this.treeView_Zamestnanci_ED.RightToLeftLayout = true;
            this.treeView_Zamestnanci_ED.Size = new System.Drawing.Size(210, 446);
            this.treeView_Zamestnanci_ED.TabIndex = 1;
            this.treeView_Zamestnanci_ED.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_Zamestnanci_BeforeSelect);
            this.treeView_Zamestnanci_ED.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Zamestnanci_AfterSelect);
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnUkoncitPomer_EU);
            this.PanelBtn.Controls.Add(this.btnHromadnaZmenaZamestnancu_EU);
            this.PanelBtn.Controls.Add(this.btnImportCSV_EU);
            this.PanelBtn.Controls.Add(this.btnSmazatZamestnance_EU);
            this.PanelBtn.Controls.Add(this.btnUpravitZamestnance_EU);
            this.PanelBtn.Controls.Add(this.btnUlozitZmeny_EV);
            this.PanelBtn.Controls.Add(this.btnVlozitZamestnance_EU);
            this.PanelBtn.Controls.Add(this.btnStorno_EV);
            this.PanelBtn.Location = new System.Drawing.Point(600, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(137, 520);
            this.PanelBtn.TabIndex = 40;
            // 
            // btnUkoncitPomer_EU
            // 
            this.btnUkoncitPomer_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUkoncitPomer_EU.Location = new System.Drawing.Point(8, 120);
            this.btnUkoncitPomer_EU.Name = "btnUkoncitPomer_EU";
            this.btnUkoncitPomer_EU.Size = new System.Drawing.Size(118, 40);
            this.btnUkoncitPomer_EU.TabIndex = 256;
            this.btnUkoncitPomer_EU.Text = "Ukončení pracovního poměru";
            this.btnUkoncitPomer_EU.UseVisualStyleBackColor = true;
            this.btnUkoncitPomer_EU.Click += new System.EventHandler(this.btnUkoncitPomer_EU_Click);
            // 
            // btnHromadnaZmenaZamestnancu_EU
            // 
            this.btnHromadnaZmenaZamestnancu_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHromadnaZmenaZamestnancu_EU.Location = new System.Drawing.Point(8, 216);
            this.btnHromadnaZmenaZamestnancu_EU.Name = "btnHromadnaZmenaZamestnancu_EU";
            this.btnHromadnaZmenaZamestnancu_EU.Size = new System.Drawing.Size(118, 40);
            this.btnHromadnaZmenaZamestnancu_EU.TabIndex = 3;
            this.btnHromadnaZmenaZamestnancu_EU.Text = "Hromadná změna zaměstnanců";
            this.btnHromadnaZmenaZamestnancu_EU.UseVisualStyleBackColor = true;
            this.btnHromadnaZmenaZamestnancu_EU.Click += new System.EventHandler(this.btnHromadnaZmenaZamestnancu_EU_Click);
            // 
            // btnImportCSV_EU
            // 
            this.btnImportCSV_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportCSV_EU.Location = new System.Drawing.Point(8, 263);
            this.btnImportCSV_EU.Name = "btnImportCSV_EU";
            this.btnImportCSV_EU.Size = new System.Drawing.Size(118, 40);
            this.btnImportCSV_EU.TabIndex = 4;
            this.btnImportCSV_EU.Text = "Import z CSV (J-Link)";
            this.btnImportCSV_EU.UseVisualStyleBackColor = true;
            this.btnImportCSV_EU.Click += new System.EventHandler(this.btnImportCSV_EU_Click);
            // 
            // btnSmazatZamestnance_EU
            // 
            this.btnSmazatZamestnance_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSmazatZamestnance_EU.Location = new System.Drawing.Point(8, 169);
            this.btnSmazatZamestnance_EU.Name = "btnSmazatZamestnance_EU";
            this.btnSmazatZamestnance_EU.Size = new System.Drawing.Size(118, 40);
            this.btnSmazatZamestnance_EU.TabIndex = 2;
            this.btnSmazatZamestnance_EU.Text = "Smazat zaměstnance";
            this.btnSmazatZamestnance_EU.UseVisualStyleBackColor = true;
            this.btnSmazatZamestnance_EU.Click += new System.EventHandler(this.btnSmazatZamestnance_EU_Click);
            // 
            // btnUlozitZmeny_EV
            // 
            this.btnUlozitZmeny_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozitZmeny_EV.Location = new System.Drawing.Point(8, 24);
            this.btnUlozitZmeny_EV.Name = "btnUlozitZmeny_EV";
            this.btnUlozitZmeny_EV.Size = new System.Drawing.Size(118, 40);
            this.btnUlozitZmeny_EV.TabIndex = 0;
            this.btnUlozitZmeny_EV.Text = "Uložit změny";
            this.btnUlozitZmeny_EV.UseVisualStyleBackColor = true;
            this.btnUlozitZmeny_EV.Click += new System.EventHandler(this.btnUlozitZmeny_EV_Click);
            // 
            // btnUpravitZamestnance_EU
            // 
            this.btnUpravitZamestnance_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpravitZamestnance_EU.Location = new System.Drawing.Point(8, 24);
            this.btnUpravitZamestnance_EU.Name = "btnUpravitZamestnance_EU";
            this.btnUpravitZamestnance_EU.Size = new System.Drawing.Size(118, 40);
            this.btnUpravitZamestnance_EU.TabIndex = 0;
            this.btnUpravitZamestnance_EU.Text = "Upravit zaměstnance";
            this.btnUpravitZamestnance_EU.UseVisualStyleBackColor = true;
            this.btnUpravitZamestnance_EU.Click += new System.EventHandler(this.btnUpravitZamestnance_EU_Click);
            // 
            // btnVlozitZamestnance_EU
            // 
            this.btnVlozitZamestnance_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVlozitZamestnance_EU.Location = new System.Drawing.Point(8, 71);
            this.btnVlozitZamestnance_EU.Name = "btnVlozitZamestnance_EU";
            this.btnVlozitZamestnance_EU.Size = new System.Drawing.Size(118, 40);
            this.btnVlozitZamestnance_EU.TabIndex = 1;
            this.btnVlozitZamestnance_EU.Text = "Vložit zaměstnance";
            this.btnVlozitZamestnance_EU.UseVisualStyleBackColor = true;
            this.btnVlozitZamestnance_EU.Click += new System.EventHandler(this.btnVlozitZamestnance_EU_Click);
            // 
            // btnStorno_EV
            // 
            this.btnStorno_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorno_EV.Location = new System.Drawing.Point(8, 71);
            this.btnStorno_EV.Name = "btnStorno_EV";
            this.btnStorno_EV.Size = new System.Drawing.Size(118, 40);
            this.btnStorno_EV.TabIndex = 255;
            this.btnStorno_EV.Text = "Storno";
            this.btnStorno_EV.UseVisualStyleBackColor = true;
            this.btnStorno_EV.Click += new System.EventHandler(this.btnStorno_EV_Click);
            // 
            // errorProvider_frmNastaveni_SeznamZamestnancu
            // 
            this.errorProvider_frmNastaveni_SeznamZamestnancu.ContainerControl = this;
            // 
            // warningProvider_frmNastaveni_SeznamZamestnancu
            // 
            this.warningProvider_frmNastaveni_SeznamZamestnancu.ContainerControl = this;
            this.warningProvider_frmNastaveni_SeznamZamestnancu.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmNastaveni_SeznamZamestnancu.Icon")));
            // 
            // lblPocetAktivnichZamestnancu
            // 
            this.lblPocetAktivnichZamestnancu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPocetAktivnichZamestnancu.AutoSize = true;
            this.lblPocetAktivnichZamestnancu.Location = new System.Drawing.Point(9, 499);
            this.lblPocetAktivnichZamestnancu.Name = "lblPocetAktivnichZamestnancu";
            this.lblPocetAktivnichZamestnancu.Size = new System.Drawing.Size(170, 13);
            this.lblPocetAktivnichZamestnancu.TabIndex = 2;
            this.lblPocetAktivnichZamestnancu.Text = "Počet zobrazených zaměstnanců: ";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageZamestnanec);
            this.tabControl.Controls.Add(this.tabPagePrestavky);
            this.tabControl.Controls.Add(this.tabPageDovolena);
            this.tabControl.Controls.Add(this.tabPagePravaUzivatele_ED);
            this.tabControl.Location = new System.Drawing.Point(225, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(369, 490);
            this.tabControl.TabIndex = 41;
            // 
            // tabPageZamestnanec
            // 
            this.tabPageZamestnanec.BackColor = System.Drawing.Color.Transparent;
            this.tabPageZamestnanec.Controls.Add(this.linkInfoDuplicitniRFID);
            this.tabPageZamestnanec.Controls.Add(this.txtRFID2_ED);
            this.tabPageZamestnanec.Controls.Add(this.txtRFID1_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblRFID);
            this.tabPageZamestnanec.Controls.Add(this.btnLinkInfoZmenaJmenaGalsanix);
            this.tabPageZamestnanec.Controls.Add(this.lblJmenoJLink);
            this.tabPageZamestnanec.Controls.Add(this.label16);
            this.tabPageZamestnanec.Controls.Add(this.label15);
            this.tabPageZamestnanec.Controls.Add(this.label3);
            this.tabPageZamestnanec.Controls.Add(this.label2);
            this.tabPageZamestnanec.Controls.Add(this.txtPoznamka_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblPoznamka);
            this.tabPageZamestnanec.Controls.Add(this.txtOsobniCislo_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblOsobniCislo);
            this.tabPageZamestnanec.Controls.Add(this.txtTydenniUvazek_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblTydenniUvazek);
            this.tabPageZamestnanec.Controls.Add(this.txtDenniUvazek_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblDenniUvazek);
            this.tabPageZamestnanec.Controls.Add(this.txtPracovniDobaDo_ED);
            this.tabPageZamestnanec.Controls.Add(this.txtPracovniDobaOd_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblPracovniDobaDo);
            this.tabPageZamestnanec.Controls.Add(this.lblPracovniDobaOd);
            this.tabPageZamestnanec.Controls.Add(this.txtZamestnanDo_ED);
            this.tabPageZamestnanec.Controls.Add(this.dtpDatumDo_ED);
            this.tabPageZamestnanec.Controls.Add(this.txtZamestnanOd_ED);
            this.tabPageZamestnanec.Controls.Add(this.dtpDatumOd_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblSkrytDochazkuZamestnance);
            this.tabPageZamestnanec.Controls.Add(this.txtPSC_ED);
            this.tabPageZamestnanec.Controls.Add(this.chkSkrytDochazkuZamestnance_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblOddeleni);
            this.tabPageZamestnanec.Controls.Add(this.lblZamestnanDo);
            this.tabPageZamestnanec.Controls.Add(this.lblZamestnanOd);
            this.tabPageZamestnanec.Controls.Add(this.txtMesto_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblPscMesto);
            this.tabPageZamestnanec.Controls.Add(this.txtTitulZa_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblTitulZa);
            this.tabPageZamestnanec.Controls.Add(this.txtUlice_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblUlice);
            this.tabPageZamestnanec.Controls.Add(this.txtJmenoGalsanix_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblJmenoJablotorn);
            this.tabPageZamestnanec.Controls.Add(this.txtPrijmeni_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblPrijemni);
            this.tabPageZamestnanec.Controls.Add(this.txtJmeno_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblJmeno);
            this.tabPageZamestnanec.Controls.Add(this.txtTitulPred_ED);
            this.tabPageZamestnanec.Controls.Add(this.lblTitulPred);
            this.tabPageZamestnanec.Controls.Add(this.txtOddeleni_EU);
            this.tabPageZamestnanec.Controls.Add(this.cmbOddeleni_EV);
            this.tabPageZamestnanec.Controls.Add(this.linkInfoZmenaJmenaGalsanix);
            this.tabPageZamestnanec.Location = new System.Drawing.Point(4, 22);
            this.tabPageZamestnanec.Name = "tabPageZamestnanec";
            this.tabPageZamestnanec.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZamestnanec.Size = new System.Drawing.Size(361, 464);
            this.tabPageZamestnanec.TabIndex = 0;
            this.tabPageZamestnanec.Text = "Zaměstnanec";
            // 
            // linkInfoDuplicitniRFID
            // 
            this.linkInfoDuplicitniRFID.BackColor = System.Drawing.Color.IndianRed;
            this.linkInfoDuplicitniRFID.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(0)))));
            this.linkInfoDuplicitniRFID.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.linkInfoDuplicitniRFID.LinkArea = new System.Windows.Forms.LinkArea(219, 30);
            this.linkInfoDuplicitniRFID.LinkVisited = true;
            this.linkInfoDuplicitniRFID.Location = new System.Drawing.Point(129, 396);
            this.linkInfoDuplicitniRFID.Name = "linkInfoDuplicitniRFID";
            this.linkInfoDuplicitniRFID.Size = new System.Drawing.Size(217, 32);
            this.linkInfoDuplicitniRFID.TabIndex = 174;
            this.linkInfoDuplicitniRFID.Text = "Zadaný čip je již přiřazen zaměstnanci\r\nXYZ\r\n";
            this.linkInfoDuplicitniRFID.UseCompatibleTextRendering = true;
            this.linkInfoDuplicitniRFID.Visible = false;
            // 
            // txtRFID2_ED
            // 
            this.txtRFID2_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRFID2_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtRFID2_ED.Location = new System.Drawing.Point(241, 375);
            this.txtRFID2_ED.MaxLength = 25;
            this.txtRFID2_ED.Name = "txtRFID2_ED";
            this.txtRFID2_ED.ReadOnly = true;
            this.txtRFID2_ED.Size = new System.Drawing.Size(105, 20);
            this.txtRFID2_ED.TabIndex = 173;
            this.txtRFID2_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRFID2_ED.Visible = false;
            this.txtRFID2_ED.Validated += new System.EventHandler(this.txtRFID2_ED_Validated);
            // 
            // txtRFID1_ED
            // 
            this.txtRFID1_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRFID1_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtRFID1_ED.Location = new System.Drawing.Point(129, 375);
            this.txtRFID1_ED.MaxLength = 25;
            this.txtRFID1_ED.Name = "txtRFID1_ED";
            this.txtRFID1_ED.ReadOnly = true;
            this.txtRFID1_ED.Size = new System.Drawing.Size(108, 20);
            this.txtRFID1_ED.TabIndex = 172;
            this.txtRFID1_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRFID1_ED.Visible = false;
            this.txtRFID1_ED.Validated += new System.EventHandler(this.txtRFID1_ED_Validated);
            // 
            // lblRFID
            // 
            this.lblRFID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRFID.AutoSize = true;
            this.lblRFID.Location = new System.Drawing.Point(3, 378);
            this.lblRFID.Name = "lblRFID";
            this.lblRFID.Size = new System.Drawing.Size(32, 13);
            this.lblRFID.TabIndex = 171;
            this.lblRFID.Text = "RFID";
            this.lblRFID.Visible = false;
            // 
            // btnLinkInfoZmenaJmenaGalsanix
            // 
            this.btnLinkInfoZmenaJmenaGalsanix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnLinkInfoZmenaJmenaGalsanix.Location = new System.Drawing.Point(308, 34);
            this.btnLinkInfoZmenaJmenaGalsanix.Name = "btnLinkInfoZmenaJmenaGalsanix";
            this.btnLinkInfoZmenaJmenaGalsanix.Size = new System.Drawing.Size(39, 20);
            this.btnLinkInfoZmenaJmenaGalsanix.TabIndex = 170;
            this.btnLinkInfoZmenaJmenaGalsanix.Text = "Skrýt";
            this.btnLinkInfoZmenaJmenaGalsanix.UseVisualStyleBackColor = true;
            this.btnLinkInfoZmenaJmenaGalsanix.Visible = false;
            this.btnLinkInfoZmenaJmenaGalsanix.Click += new System.EventHandler(this.btnLinkInfoZmenaJmenaGalsanix_Click);
            // 
            // lblJmenoJLink
            // 
            this.lblJmenoJLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJmenoJLink.AutoSize = true;
            this.lblJmenoJLink.Location = new System.Drawing.Point(4, 25);
            this.lblJmenoJLink.Name = "lblJmenoJLink";
            this.lblJmenoJLink.Size = new System.Drawing.Size(81, 13);
            this.lblJmenoJLink.TabIndex = 84;
            this.lblJmenoJLink.Text = "a v JA-100-Link";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(314, 319);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 13);
            this.label16.TabIndex = 82;
            this.label16.Text = "h.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(200, 323);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 13);
            this.label15.TabIndex = 81;
            this.label15.Text = "h.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(331, 350);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "h.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 350);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 79;
            this.label2.Text = "h.";
            // 
            // txtPoznamka_ED
            // 
            this.txtPoznamka_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoznamka_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtPoznamka_ED.Location = new System.Drawing.Point(7, 411);
            this.txtPoznamka_ED.MaxLength = 255;
            this.txtPoznamka_ED.Multiline = true;
            this.txtPoznamka_ED.Name = "txtPoznamka_ED";
            this.txtPoznamka_ED.ReadOnly = true;
            this.txtPoznamka_ED.Size = new System.Drawing.Size(340, 47);
            this.txtPoznamka_ED.TabIndex = 78;
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPoznamka.AutoSize = true;
            this.lblPoznamka.Location = new System.Drawing.Point(3, 395);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(57, 13);
            this.lblPoznamka.TabIndex = 77;
            this.lblPoznamka.Text = "Poznámka";
            // 
            // txtOsobniCislo_ED
            // 
            this.txtOsobniCislo_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOsobniCislo_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtOsobniCislo_ED.Location = new System.Drawing.Point(131, 71);
            this.txtOsobniCislo_ED.Name = "txtOsobniCislo_ED";
            this.txtOsobniCislo_ED.ReadOnly = true;
            this.txtOsobniCislo_ED.Size = new System.Drawing.Size(102, 20);
            this.txtOsobniCislo_ED.TabIndex = 45;
            // 
            // lblOsobniCislo
            // 
            this.lblOsobniCislo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOsobniCislo.AutoSize = true;
            this.lblOsobniCislo.Location = new System.Drawing.Point(4, 74);
            this.lblOsobniCislo.Name = "lblOsobniCislo";
            this.lblOsobniCislo.Size = new System.Drawing.Size(68, 13);
            this.lblOsobniCislo.TabIndex = 76;
            this.lblOsobniCislo.Text = "Osobní číslo";
            // 
            // txtTydenniUvazek_ED
            // 
            this.txtTydenniUvazek_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTydenniUvazek_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtTydenniUvazek_ED.Location = new System.Drawing.Point(281, 346);
            this.txtTydenniUvazek_ED.Name = "txtTydenniUvazek_ED";
            this.txtTydenniUvazek_ED.ReadOnly = true;
            this.txtTydenniUvazek_ED.Size = new System.Drawing.Size(47, 20);
            this.txtTydenniUvazek_ED.TabIndex = 73;
            this.txtTydenniUvazek_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTydenniUvazek_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtTydenniUvazek_ED_Validating);
            // 
            // lblTydenniUvazek
            // 
            this.lblTydenniUvazek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTydenniUvazek.AutoSize = true;
            this.lblTydenniUvazek.Location = new System.Drawing.Point(196, 349);
            this.lblTydenniUvazek.Name = "lblTydenniUvazek";
            this.lblTydenniUvazek.Size = new System.Drawing.Size(85, 13);
            this.lblTydenniUvazek.TabIndex = 72;
            this.lblTydenniUvazek.Text = "Týdenní úvazek";
            // 
            // txtDenniUvazek_ED
            // 
            this.txtDenniUvazek_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDenniUvazek_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtDenniUvazek_ED.Location = new System.Drawing.Point(129, 346);
            this.txtDenniUvazek_ED.Name = "txtDenniUvazek_ED";
            this.txtDenniUvazek_ED.ReadOnly = true;
            this.txtDenniUvazek_ED.Size = new System.Drawing.Size(51, 20);
            this.txtDenniUvazek_ED.TabIndex = 71;
            this.txtDenniUvazek_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDenniUvazek_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtDenniUvazek_ED_Validating);
            // 
            // lblDenniUvazek
            // 
            this.lblDenniUvazek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDenniUvazek.AutoSize = true;
            this.lblDenniUvazek.Location = new System.Drawing.Point(3, 349);
            this.lblDenniUvazek.Name = "lblDenniUvazek";
            this.lblDenniUvazek.Size = new System.Drawing.Size(75, 13);
            this.lblDenniUvazek.TabIndex = 70;
            this.lblDenniUvazek.Text = "Denní úvazek";
            // 
            // txtPracovniDobaDo_ED
            // 
            this.txtPracovniDobaDo_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPracovniDobaDo_ED.Location = new System.Drawing.Point(241, 320);
            this.txtPracovniDobaDo_ED.Name = "txtPracovniDobaDo_ED";
            this.txtPracovniDobaDo_ED.Size = new System.Drawing.Size(70, 20);
            this.txtPracovniDobaDo_ED.TabIndex = 69;
            this.txtPracovniDobaDo_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPracovniDobaDo_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPracovniDobaDo_KeyPress);
            this.txtPracovniDobaDo_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPracovniDobaDo_Validating);
            // 
            // txtPracovniDobaOd_ED
            // 
            this.txtPracovniDobaOd_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPracovniDobaOd_ED.Location = new System.Drawing.Point(130, 319);
            this.txtPracovniDobaOd_ED.Name = "txtPracovniDobaOd_ED";
            this.txtPracovniDobaOd_ED.Size = new System.Drawing.Size(67, 20);
            this.txtPracovniDobaOd_ED.TabIndex = 67;
            this.txtPracovniDobaOd_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPracovniDobaOd_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPracovniDobaOd_KeyPress);
            this.txtPracovniDobaOd_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPracovniDobaOd_Validating);
            // 
            // lblPracovniDobaDo
            // 
            this.lblPracovniDobaDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPracovniDobaDo.AutoSize = true;
            this.lblPracovniDobaDo.Location = new System.Drawing.Point(216, 323);
            this.lblPracovniDobaDo.Name = "lblPracovniDobaDo";
            this.lblPracovniDobaDo.Size = new System.Drawing.Size(19, 13);
            this.lblPracovniDobaDo.TabIndex = 68;
            this.lblPracovniDobaDo.Text = "do";
            // 
            // lblPracovniDobaOd
            // 
            this.lblPracovniDobaOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPracovniDobaOd.AutoSize = true;
            this.lblPracovniDobaOd.Location = new System.Drawing.Point(4, 322);
            this.lblPracovniDobaOd.Name = "lblPracovniDobaOd";
            this.lblPracovniDobaOd.Size = new System.Drawing.Size(93, 13);
            this.lblPracovniDobaOd.TabIndex = 66;
            this.lblPracovniDobaOd.Text = "Pracovní doba od";
            // 
            // txtZamestnanDo_ED
            // 
            this.txtZamestnanDo_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZamestnanDo_ED.Location = new System.Drawing.Point(250, 262);
            this.txtZamestnanDo_ED.Name = "txtZamestnanDo_ED";
            this.txtZamestnanDo_ED.Size = new System.Drawing.Size(67, 20);
            this.txtZamestnanDo_ED.TabIndex = 62;
            this.txtZamestnanDo_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtZamestnanDo_ED.TextChanged += new System.EventHandler(this.txtZamestnanDo_ED_TextChanged);
            this.txtZamestnanDo_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtZamestnanDo_ED_Validating);
            this.txtZamestnanDo_ED.Validated += new System.EventHandler(this.txtZamestnanDo_ED_Validated);
            // 
            // dtpDatumDo_ED
            // 
            this.dtpDatumDo_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDatumDo_ED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumDo_ED.Location = new System.Drawing.Point(250, 262);
            this.dtpDatumDo_ED.Name = "dtpDatumDo_ED";
            this.dtpDatumDo_ED.Size = new System.Drawing.Size(96, 20);
            this.dtpDatumDo_ED.TabIndex = 63;
            this.dtpDatumDo_ED.TabStop = false;
            this.dtpDatumDo_ED.CloseUp += new System.EventHandler(this.dtpDatumDo_ED_CloseUp);
            // 
            // txtZamestnanOd_ED
            // 
            this.txtZamestnanOd_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZamestnanOd_ED.Location = new System.Drawing.Point(131, 262);
            this.txtZamestnanOd_ED.Name = "txtZamestnanOd_ED";
            this.txtZamestnanOd_ED.Size = new System.Drawing.Size(72, 20);
            this.txtZamestnanOd_ED.TabIndex = 59;
            this.txtZamestnanOd_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtZamestnanOd_ED.TextChanged += new System.EventHandler(this.txtZamestnanOd_ED_TextChanged);
            this.txtZamestnanOd_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtZamestnanOd_ED_Validating);
            this.txtZamestnanOd_ED.Validated += new System.EventHandler(this.txtZamestnanOd_ED_Validated);
            // 
            // dtpDatumOd_ED
            // 
            this.dtpDatumOd_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDatumOd_ED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumOd_ED.Location = new System.Drawing.Point(131, 262);
            this.dtpDatumOd_ED.Name = "dtpDatumOd_ED";
            this.dtpDatumOd_ED.Size = new System.Drawing.Size(101, 20);
            this.dtpDatumOd_ED.TabIndex = 60;
            this.dtpDatumOd_ED.TabStop = false;
            this.dtpDatumOd_ED.CloseUp += new System.EventHandler(this.dtpDatumOd_ED_CloseUp);
            // 
            // lblSkrytDochazkuZamestnance
            // 
            this.lblSkrytDochazkuZamestnance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSkrytDochazkuZamestnance.AutoSize = true;
            this.lblSkrytDochazkuZamestnance.Location = new System.Drawing.Point(4, 48);
            this.lblSkrytDochazkuZamestnance.Name = "lblSkrytDochazkuZamestnance";
            this.lblSkrytDochazkuZamestnance.Size = new System.Drawing.Size(158, 13);
            this.lblSkrytDochazkuZamestnance.TabIndex = 43;
            this.lblSkrytDochazkuZamestnance.Text = "Skrýt zaměstnance v sestavách";
            // 
            // txtPSC_ED
            // 
            this.txtPSC_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPSC_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtPSC_ED.Location = new System.Drawing.Point(131, 236);
            this.txtPSC_ED.Name = "txtPSC_ED";
            this.txtPSC_ED.ReadOnly = true;
            this.txtPSC_ED.Size = new System.Drawing.Size(63, 20);
            this.txtPSC_ED.TabIndex = 56;
            // 
            // chkSkrytDochazkuZamestnance_ED
            // 
            this.chkSkrytDochazkuZamestnance_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSkrytDochazkuZamestnance_ED.AutoSize = true;
            this.chkSkrytDochazkuZamestnance_ED.Enabled = false;
            this.chkSkrytDochazkuZamestnance_ED.Location = new System.Drawing.Point(163, 48);
            this.chkSkrytDochazkuZamestnance_ED.Name = "chkSkrytDochazkuZamestnance_ED";
            this.chkSkrytDochazkuZamestnance_ED.Size = new System.Drawing.Size(15, 14);
            this.chkSkrytDochazkuZamestnance_ED.TabIndex = 44;
            this.chkSkrytDochazkuZamestnance_ED.UseVisualStyleBackColor = true;
            // 
            // lblOddeleni
            // 
            this.lblOddeleni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOddeleni.AutoSize = true;
            this.lblOddeleni.Location = new System.Drawing.Point(4, 296);
            this.lblOddeleni.Name = "lblOddeleni";
            this.lblOddeleni.Size = new System.Drawing.Size(51, 13);
            this.lblOddeleni.TabIndex = 64;
            this.lblOddeleni.Text = "Oddělení";
            // 
            // lblZamestnanDo
            // 
            this.lblZamestnanDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZamestnanDo.AutoSize = true;
            this.lblZamestnanDo.Location = new System.Drawing.Point(233, 265);
            this.lblZamestnanDo.Name = "lblZamestnanDo";
            this.lblZamestnanDo.Size = new System.Drawing.Size(19, 13);
            this.lblZamestnanDo.TabIndex = 61;
            this.lblZamestnanDo.Text = "do";
            // 
            // lblZamestnanOd
            // 
            this.lblZamestnanOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZamestnanOd.AutoSize = true;
            this.lblZamestnanOd.Location = new System.Drawing.Point(4, 265);
            this.lblZamestnanOd.Name = "lblZamestnanOd";
            this.lblZamestnanOd.Size = new System.Drawing.Size(75, 13);
            this.lblZamestnanOd.TabIndex = 58;
            this.lblZamestnanOd.Text = "Zaměstnán od";
            // 
            // txtMesto_ED
            // 
            this.txtMesto_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMesto_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtMesto_ED.Location = new System.Drawing.Point(196, 236);
            this.txtMesto_ED.Name = "txtMesto_ED";
            this.txtMesto_ED.ReadOnly = true;
            this.txtMesto_ED.Size = new System.Drawing.Size(150, 20);
            this.txtMesto_ED.TabIndex = 57;
            // 
            // lblPscMesto
            // 
            this.lblPscMesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPscMesto.AutoSize = true;
            this.lblPscMesto.Location = new System.Drawing.Point(4, 239);
            this.lblPscMesto.Name = "lblPscMesto";
            this.lblPscMesto.Size = new System.Drawing.Size(62, 13);
            this.lblPscMesto.TabIndex = 55;
            this.lblPscMesto.Text = "PSČ, město";
            // 
            // txtTitulZa_ED
            // 
            this.txtTitulZa_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitulZa_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitulZa_ED.Location = new System.Drawing.Point(131, 183);
            this.txtTitulZa_ED.Name = "txtTitulZa_ED";
            this.txtTitulZa_ED.ReadOnly = true;
            this.txtTitulZa_ED.Size = new System.Drawing.Size(102, 20);
            this.txtTitulZa_ED.TabIndex = 52;
            // 
            // lblTitulZa
            // 
            this.lblTitulZa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulZa.AutoSize = true;
            this.lblTitulZa.Location = new System.Drawing.Point(4, 186);
            this.lblTitulZa.Name = "lblTitulZa";
            this.lblTitulZa.Size = new System.Drawing.Size(91, 13);
            this.lblTitulZa.TabIndex = 51;
            this.lblTitulZa.Text = "Titul(y) za jménem";
            // 
            // txtUlice_ED
            // 
            this.txtUlice_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUlice_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtUlice_ED.Location = new System.Drawing.Point(131, 210);
            this.txtUlice_ED.Name = "txtUlice_ED";
            this.txtUlice_ED.ReadOnly = true;
            this.txtUlice_ED.Size = new System.Drawing.Size(215, 20);
            this.txtUlice_ED.TabIndex = 54;
            // 
            // lblUlice
            // 
            this.lblUlice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUlice.AutoSize = true;
            this.lblUlice.Location = new System.Drawing.Point(4, 213);
            this.lblUlice.Name = "lblUlice";
            this.lblUlice.Size = new System.Drawing.Size(31, 13);
            this.lblUlice.TabIndex = 53;
            this.lblUlice.Text = "Ulice";
            // 
            // txtJmenoGalsanix_ED
            // 
            this.txtJmenoGalsanix_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJmenoGalsanix_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtJmenoGalsanix_ED.Location = new System.Drawing.Point(131, 14);
            this.txtJmenoGalsanix_ED.Name = "txtJmenoGalsanix_ED";
            this.txtJmenoGalsanix_ED.ReadOnly = true;
            this.txtJmenoGalsanix_ED.Size = new System.Drawing.Size(215, 20);
            this.txtJmenoGalsanix_ED.TabIndex = 40;
            this.txtJmenoGalsanix_ED.TextChanged += new System.EventHandler(this.txtJmenoGalsanix_ED_TextChanged);
            this.txtJmenoGalsanix_ED.Validated += new System.EventHandler(this.txtJmenoGalsanix_ED_Validated);
            // 
            // lblJmenoJablotorn
            // 
            this.lblJmenoJablotorn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJmenoJablotorn.AutoSize = true;
            this.lblJmenoJablotorn.Location = new System.Drawing.Point(4, 12);
            this.lblJmenoJablotorn.Name = "lblJmenoJablotorn";
            this.lblJmenoJablotorn.Size = new System.Drawing.Size(128, 13);
            this.lblJmenoJablotorn.TabIndex = 39;
            this.lblJmenoJablotorn.Text = "Jméno v MyGALSANIX";
            // 
            // txtPrijmeni_ED
            // 
            this.txtPrijmeni_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrijmeni_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrijmeni_ED.Location = new System.Drawing.Point(131, 156);
            this.txtPrijmeni_ED.Name = "txtPrijmeni_ED";
            this.txtPrijmeni_ED.ReadOnly = true;
            this.txtPrijmeni_ED.Size = new System.Drawing.Size(215, 20);
            this.txtPrijmeni_ED.TabIndex = 50;
            // 
            // lblPrijemni
            // 
            this.lblPrijemni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrijemni.AutoSize = true;
            this.lblPrijemni.Location = new System.Drawing.Point(4, 159);
            this.lblPrijemni.Name = "lblPrijemni";
            this.lblPrijemni.Size = new System.Drawing.Size(48, 13);
            this.lblPrijemni.TabIndex = 49;
            this.lblPrijemni.Text = "Příjmení";
            // 
            // txtJmeno_ED
            // 
            this.txtJmeno_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJmeno_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtJmeno_ED.Location = new System.Drawing.Point(131, 127);
            this.txtJmeno_ED.Name = "txtJmeno_ED";
            this.txtJmeno_ED.ReadOnly = true;
            this.txtJmeno_ED.Size = new System.Drawing.Size(215, 20);
            this.txtJmeno_ED.TabIndex = 48;
            // 
            // lblJmeno
            // 
            this.lblJmeno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJmeno.AutoSize = true;
            this.lblJmeno.Location = new System.Drawing.Point(4, 130);
            this.lblJmeno.Name = "lblJmeno";
            this.lblJmeno.Size = new System.Drawing.Size(38, 13);
            this.lblJmeno.TabIndex = 47;
            this.lblJmeno.Text = "Jméno";
            // 
            // txtTitulPred_ED
            // 
            this.txtTitulPred_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitulPred_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitulPred_ED.Location = new System.Drawing.Point(131, 100);
            this.txtTitulPred_ED.Name = "txtTitulPred_ED";
            this.txtTitulPred_ED.ReadOnly = true;
            this.txtTitulPred_ED.Size = new System.Drawing.Size(102, 20);
            this.txtTitulPred_ED.TabIndex = 46;
            // 
            // lblTitulPred
            // 
            this.lblTitulPred.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulPred.AutoSize = true;
            this.lblTitulPred.Location = new System.Drawing.Point(4, 103);
            this.lblTitulPred.Name = "lblTitulPred";
            this.lblTitulPred.Size = new System.Drawing.Size(102, 13);
            this.lblTitulPred.TabIndex = 45;
            this.lblTitulPred.Text = "Titul(y) před jménem";
            // 
            // txtOddeleni_EU
            // 
            this.txtOddeleni_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOddeleni_EU.BackColor = System.Drawing.SystemColors.Window;
            this.txtOddeleni_EU.Location = new System.Drawing.Point(131, 289);
            this.txtOddeleni_EU.Multiline = true;
            this.txtOddeleni_EU.Name = "txtOddeleni_EU";
            this.txtOddeleni_EU.ReadOnly = true;
            this.txtOddeleni_EU.Size = new System.Drawing.Size(215, 21);
            this.txtOddeleni_EU.TabIndex = 75;
            // 
            // cmbOddeleni_EV
            // 
            this.cmbOddeleni_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOddeleni_EV.FormattingEnabled = true;
            this.cmbOddeleni_EV.Location = new System.Drawing.Point(131, 289);
            this.cmbOddeleni_EV.Name = "cmbOddeleni_EV";
            this.cmbOddeleni_EV.Size = new System.Drawing.Size(211, 21);
            this.cmbOddeleni_EV.TabIndex = 65;
            this.cmbOddeleni_EV.SelectedIndexChanged += new System.EventHandler(this.cmbOddeleni_EV_SelectedIndexChanged);
            // 
            // linkInfoZmenaJmenaGalsanix
            // 
            this.linkInfoZmenaJmenaGalsanix.BackColor = System.Drawing.SystemColors.Info;
            this.linkInfoZmenaJmenaGalsanix.LinkArea = new System.Windows.Forms.LinkArea(219, 30);
            this.linkInfoZmenaJmenaGalsanix.LinkVisited = true;
            this.linkInfoZmenaJmenaGalsanix.Location = new System.Drawing.Point(131, 34);
            this.linkInfoZmenaJmenaGalsanix.Name = "linkInfoZmenaJmenaGalsanix";
            this.linkInfoZmenaJmenaGalsanix.Size = new System.Drawing.Size(215, 124);
            this.linkInfoZmenaJmenaGalsanix.TabIndex = 169;
            this.linkInfoZmenaJmenaGalsanix.TabStop = true;
            this.linkInfoZmenaJmenaGalsanix.Text = resources.GetString("linkInfoZmenaJmenaGalsanix.Text");
            this.linkInfoZmenaJmenaGalsanix.UseCompatibleTextRendering = true;
            this.linkInfoZmenaJmenaGalsanix.Visible = false;
            this.linkInfoZmenaJmenaGalsanix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInfoZmenaJmenaGalsanix_LinkClicked);
            // 
            // tabPagePrestavky
            // 
            this.tabPagePrestavky.BackColor = System.Drawing.Color.Transparent;
            this.tabPagePrestavky.Controls.Add(this.panelPrestavky);
            this.tabPagePrestavky.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrestavky.Name = "tabPagePrestavky";
            this.tabPagePrestavky.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrestavky.Size = new System.Drawing.Size(361, 464);
            this.tabPagePrestavky.TabIndex = 2;
            this.tabPagePrestavky.Text = "Přestávky";
            // 
            // panelPrestavky
            // 
            this.panelPrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPrestavky.BackColor = System.Drawing.Color.Transparent;
            this.panelPrestavky.Controls.Add(this.lblDelkaPrestavky_Hod);
            this.panelPrestavky.Controls.Add(this.lblZacatekXPrestavkaPo_Hod);
            this.panelPrestavky.Controls.Add(this.lblAutomatickePrestavky);
            this.panelPrestavky.Controls.Add(this.chkAutomatickePrestavky_ED);
            this.panelPrestavky.Controls.Add(this.lblZacatekXPrestavkaPo);
            this.panelPrestavky.Controls.Add(this.lblVkladanaPrestavka);
            this.panelPrestavky.Controls.Add(this.label1);
            this.panelPrestavky.Controls.Add(this.txtDelkaPrestavky_ED);
            this.panelPrestavky.Controls.Add(this.lblDelkaPrestavky);
            this.panelPrestavky.Controls.Add(this.txtPrestavkaOdXZa_ED);
            this.panelPrestavky.Controls.Add(this.cmbZpusobVkladaniPrestavky_EV);
            this.panelPrestavky.Controls.Add(this.cmbVkladanaPrestavka_EV);
            this.panelPrestavky.Controls.Add(this.txtZpusobVkladaniPrestavky_EU);
            this.panelPrestavky.Controls.Add(this.txtVkladanaPrestavka_EU);
            this.panelPrestavky.Location = new System.Drawing.Point(3, 16);
            this.panelPrestavky.Name = "panelPrestavky";
            this.panelPrestavky.Size = new System.Drawing.Size(354, 139);
            this.panelPrestavky.TabIndex = 40;
            // 
            // lblDelkaPrestavky_Hod
            // 
            this.lblDelkaPrestavky_Hod.AutoSize = true;
            this.lblDelkaPrestavky_Hod.Location = new System.Drawing.Point(225, 116);
            this.lblDelkaPrestavky_Hod.Name = "lblDelkaPrestavky_Hod";
            this.lblDelkaPrestavky_Hod.Size = new System.Drawing.Size(16, 13);
            this.lblDelkaPrestavky_Hod.TabIndex = 13;
            this.lblDelkaPrestavky_Hod.Text = "h.";
            // 
            // lblZacatekXPrestavkaPo_Hod
            // 
            this.lblZacatekXPrestavkaPo_Hod.AutoSize = true;
            this.lblZacatekXPrestavkaPo_Hod.Location = new System.Drawing.Point(225, 90);
            this.lblZacatekXPrestavkaPo_Hod.Name = "lblZacatekXPrestavkaPo_Hod";
            this.lblZacatekXPrestavkaPo_Hod.Size = new System.Drawing.Size(16, 13);
            this.lblZacatekXPrestavkaPo_Hod.TabIndex = 12;
            this.lblZacatekXPrestavkaPo_Hod.Text = "h.";
            // 
            // lblAutomatickePrestavky
            // 
            this.lblAutomatickePrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAutomatickePrestavky.AutoSize = true;
            this.lblAutomatickePrestavky.Location = new System.Drawing.Point(2, 7);
            this.lblAutomatickePrestavky.Name = "lblAutomatickePrestavky";
            this.lblAutomatickePrestavky.Size = new System.Drawing.Size(153, 13);
            this.lblAutomatickePrestavky.TabIndex = 0;
            this.lblAutomatickePrestavky.Text = "Vkládat automaticky přestávky";
            // 
            // chkAutomatickePrestavky_ED
            // 
            this.chkAutomatickePrestavky_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutomatickePrestavky_ED.AutoSize = true;
            this.chkAutomatickePrestavky_ED.Enabled = false;
            this.chkAutomatickePrestavky_ED.Location = new System.Drawing.Point(159, 7);
            this.chkAutomatickePrestavky_ED.Name = "chkAutomatickePrestavky_ED";
            this.chkAutomatickePrestavky_ED.Size = new System.Drawing.Size(15, 14);
            this.chkAutomatickePrestavky_ED.TabIndex = 1;
            this.chkAutomatickePrestavky_ED.UseVisualStyleBackColor = true;
            this.chkAutomatickePrestavky_ED.CheckedChanged += new System.EventHandler(this.chkAutomatickePrestavky_ED_CheckedChanged);
            // 
            // lblZacatekXPrestavkaPo
            // 
            this.lblZacatekXPrestavkaPo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZacatekXPrestavkaPo.AutoSize = true;
            this.lblZacatekXPrestavkaPo.Location = new System.Drawing.Point(2, 89);
            this.lblZacatekXPrestavkaPo.Name = "lblZacatekXPrestavkaPo";
            this.lblZacatekXPrestavkaPo.Size = new System.Drawing.Size(97, 13);
            this.lblZacatekXPrestavkaPo.TabIndex = 6;
            this.lblZacatekXPrestavkaPo.Text = "Začatek přestávky";
            // 
            // lblVkladanaPrestavka
            // 
            this.lblVkladanaPrestavka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVkladanaPrestavka.AutoSize = true;
            this.lblVkladanaPrestavka.Location = new System.Drawing.Point(2, 62);
            this.lblVkladanaPrestavka.Name = "lblVkladanaPrestavka";
            this.lblVkladanaPrestavka.Size = new System.Drawing.Size(103, 13);
            this.lblVkladanaPrestavka.TabIndex = 4;
            this.lblVkladanaPrestavka.Text = "Vkládaná přestávka";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Způsob vkládání přestávky";
            // 
            // txtDelkaPrestavky_ED
            // 
            this.txtDelkaPrestavky_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelkaPrestavky_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtDelkaPrestavky_ED.Location = new System.Drawing.Point(159, 112);
            this.txtDelkaPrestavky_ED.Name = "txtDelkaPrestavky_ED";
            this.txtDelkaPrestavky_ED.ReadOnly = true;
            this.txtDelkaPrestavky_ED.Size = new System.Drawing.Size(64, 20);
            this.txtDelkaPrestavky_ED.TabIndex = 9;
            this.txtDelkaPrestavky_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDelkaPrestavky_ED.TextChanged += new System.EventHandler(this.txtDelkaPrestavky_ED_TextChanged);
            this.txtDelkaPrestavky_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelkaPrestavky_ED_KeyPress);
            this.txtDelkaPrestavky_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtDelkaPrestavky_ED_Validating);
            this.txtDelkaPrestavky_ED.Validated += new System.EventHandler(this.txtDelkaPrestavky_ED_Validated);
            // 
            // lblDelkaPrestavky
            // 
            this.lblDelkaPrestavky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelkaPrestavky.AutoSize = true;
            this.lblDelkaPrestavky.Location = new System.Drawing.Point(2, 115);
            this.lblDelkaPrestavky.Name = "lblDelkaPrestavky";
            this.lblDelkaPrestavky.Size = new System.Drawing.Size(85, 13);
            this.lblDelkaPrestavky.TabIndex = 8;
            this.lblDelkaPrestavky.Text = "Délka přestávky";
            // 
            // txtPrestavkaOdXZa_ED
            // 
            this.txtPrestavkaOdXZa_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrestavkaOdXZa_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrestavkaOdXZa_ED.Location = new System.Drawing.Point(159, 86);
            this.txtPrestavkaOdXZa_ED.Name = "txtPrestavkaOdXZa_ED";
            this.txtPrestavkaOdXZa_ED.ReadOnly = true;
            this.txtPrestavkaOdXZa_ED.Size = new System.Drawing.Size(64, 20);
            this.txtPrestavkaOdXZa_ED.TabIndex = 7;
            this.txtPrestavkaOdXZa_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrestavkaOdXZa_ED.TextChanged += new System.EventHandler(this.txtPrestavkaOdXZa_ED_TextChanged);
            this.txtPrestavkaOdXZa_ED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrestavkaOdXZa_ED_KeyPress);
            this.txtPrestavkaOdXZa_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtPrestavkaOdXZa_ED_Validating);
            this.txtPrestavkaOdXZa_ED.Validated += new System.EventHandler(this.txtPrestavkaOdXZa_ED_Validated);
            // 
            // cmbZpusobVkladaniPrestavky_EV
            // 
            this.cmbZpusobVkladaniPrestavky_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbZpusobVkladaniPrestavky_EV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZpusobVkladaniPrestavky_EV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbZpusobVkladaniPrestavky_EV.FormattingEnabled = true;
            this.cmbZpusobVkladaniPrestavky_EV.Items.AddRange(new object[] {
            " ",
            "v pevně zadaný čas",
            "po stanovené odpracované době"});
            this.cmbZpusobVkladaniPrestavky_EV.Location = new System.Drawing.Point(159, 30);
            this.cmbZpusobVkladaniPrestavky_EV.Name = "cmbZpusobVkladaniPrestavky_EV";
            this.cmbZpusobVkladaniPrestavky_EV.Size = new System.Drawing.Size(172, 21);
            this.cmbZpusobVkladaniPrestavky_EV.TabIndex = 3;
            this.cmbZpusobVkladaniPrestavky_EV.SelectedIndexChanged += new System.EventHandler(this.cmbZpusobVkladaniPrestavky_EV_SelectedIndexChanged);
            this.cmbZpusobVkladaniPrestavky_EV.DropDownClosed += new System.EventHandler(this.cmbZpusobVkladaniPrestavky_EV_DropDownClosed);
            // 
            // cmbVkladanaPrestavka_EV
            // 
            this.cmbVkladanaPrestavka_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVkladanaPrestavka_EV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVkladanaPrestavka_EV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVkladanaPrestavka_EV.FormattingEnabled = true;
            this.cmbVkladanaPrestavka_EV.Location = new System.Drawing.Point(159, 59);
            this.cmbVkladanaPrestavka_EV.Name = "cmbVkladanaPrestavka_EV";
            this.cmbVkladanaPrestavka_EV.Size = new System.Drawing.Size(172, 21);
            this.cmbVkladanaPrestavka_EV.TabIndex = 5;
            this.cmbVkladanaPrestavka_EV.DropDown += new System.EventHandler(this.cmbVkladanaPrestavka_ED_DropDown);
            // 
            // txtZpusobVkladaniPrestavky_EU
            // 
            this.txtZpusobVkladaniPrestavky_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZpusobVkladaniPrestavky_EU.BackColor = System.Drawing.SystemColors.Window;
            this.txtZpusobVkladaniPrestavky_EU.Location = new System.Drawing.Point(159, 30);
            this.txtZpusobVkladaniPrestavky_EU.Multiline = true;
            this.txtZpusobVkladaniPrestavky_EU.Name = "txtZpusobVkladaniPrestavky_EU";
            this.txtZpusobVkladaniPrestavky_EU.ReadOnly = true;
            this.txtZpusobVkladaniPrestavky_EU.Size = new System.Drawing.Size(172, 21);
            this.txtZpusobVkladaniPrestavky_EU.TabIndex = 10;
            // 
            // txtVkladanaPrestavka_EU
            // 
            this.txtVkladanaPrestavka_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVkladanaPrestavka_EU.BackColor = System.Drawing.SystemColors.Window;
            this.txtVkladanaPrestavka_EU.Location = new System.Drawing.Point(159, 59);
            this.txtVkladanaPrestavka_EU.Multiline = true;
            this.txtVkladanaPrestavka_EU.Name = "txtVkladanaPrestavka_EU";
            this.txtVkladanaPrestavka_EU.ReadOnly = true;
            this.txtVkladanaPrestavka_EU.Size = new System.Drawing.Size(172, 21);
            this.txtVkladanaPrestavka_EU.TabIndex = 11;
            // 
            // tabPageDovolena
            // 
            this.tabPageDovolena.BackColor = System.Drawing.Color.Transparent;
            this.tabPageDovolena.Controls.Add(this.groupBoxDovolena);
            this.tabPageDovolena.Controls.Add(this.groupBoxSickDays);
            this.tabPageDovolena.Location = new System.Drawing.Point(4, 22);
            this.tabPageDovolena.Name = "tabPageDovolena";
            this.tabPageDovolena.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDovolena.Size = new System.Drawing.Size(361, 464);
            this.tabPageDovolena.TabIndex = 1;
            this.tabPageDovolena.Text = "Dovolená";
            // 
            // groupBoxDovolena
            // 
            this.groupBoxDovolena.Controls.Add(this.label11);
            this.groupBoxDovolena.Controls.Add(this.label10);
            this.groupBoxDovolena.Controls.Add(this.label9);
            this.groupBoxDovolena.Controls.Add(this.label4);
            this.groupBoxDovolena.Controls.Add(this.txtDovolenaKraceni_ED);
            this.groupBoxDovolena.Controls.Add(this.lblDovolenaKraceni);
            this.groupBoxDovolena.Controls.Add(this.txtDovolenaDodatkova_ED);
            this.groupBoxDovolena.Controls.Add(this.lblDovolenaDodatkova);
            this.groupBoxDovolena.Controls.Add(this.txtDovolenaStara_ED);
            this.groupBoxDovolena.Controls.Add(this.lblDovolenaStara);
            this.groupBoxDovolena.Controls.Add(this.txtDovolenaRocniNarok_ED);
            this.groupBoxDovolena.Controls.Add(this.lblDovolenaRocniNarok);
            this.groupBoxDovolena.Controls.Add(this.txtDovolenaVloniVycerpano);
            this.groupBoxDovolena.Controls.Add(this.lblDovolenaVloniVycerpano);
            this.groupBoxDovolena.Controls.Add(this.panel1);
            this.groupBoxDovolena.Controls.Add(this.lblDovolenaVloniVycerpanoJednotky);
            this.groupBoxDovolena.Location = new System.Drawing.Point(6, 8);
            this.groupBoxDovolena.Name = "groupBoxDovolena";
            this.groupBoxDovolena.Size = new System.Drawing.Size(351, 225);
            this.groupBoxDovolena.TabIndex = 25;
            this.groupBoxDovolena.TabStop = false;
            this.groupBoxDovolena.Text = "Dovolená";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(206, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 13);
            this.label11.TabIndex = 84;
            this.label11.Text = "h.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(206, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 13);
            this.label10.TabIndex = 83;
            this.label10.Text = "h.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(206, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 13);
            this.label9.TabIndex = 82;
            this.label9.Text = "h.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(207, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 80;
            this.label4.Text = "h.";
            // 
            // txtDovolenaKraceni_ED
            // 
            this.txtDovolenaKraceni_ED.Location = new System.Drawing.Point(157, 97);
            this.txtDovolenaKraceni_ED.Name = "txtDovolenaKraceni_ED";
            this.txtDovolenaKraceni_ED.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaKraceni_ED.TabIndex = 32;
            this.txtDovolenaKraceni_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDovolenaKraceni_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtDovolenaKraceni_ED_Validating);
            // 
            // lblDovolenaKraceni
            // 
            this.lblDovolenaKraceni.AutoSize = true;
            this.lblDovolenaKraceni.Location = new System.Drawing.Point(20, 100);
            this.lblDovolenaKraceni.Name = "lblDovolenaKraceni";
            this.lblDovolenaKraceni.Size = new System.Drawing.Size(92, 13);
            this.lblDovolenaKraceni.TabIndex = 31;
            this.lblDovolenaKraceni.Text = "Krácení dovolené";
            // 
            // txtDovolenaDodatkova_ED
            // 
            this.txtDovolenaDodatkova_ED.Location = new System.Drawing.Point(157, 71);
            this.txtDovolenaDodatkova_ED.Name = "txtDovolenaDodatkova_ED";
            this.txtDovolenaDodatkova_ED.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaDodatkova_ED.TabIndex = 30;
            this.txtDovolenaDodatkova_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDovolenaDodatkova_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtDovolenaDodatkova_ED_Validating);
            // 
            // lblDovolenaDodatkova
            // 
            this.lblDovolenaDodatkova.AutoSize = true;
            this.lblDovolenaDodatkova.Location = new System.Drawing.Point(20, 74);
            this.lblDovolenaDodatkova.Name = "lblDovolenaDodatkova";
            this.lblDovolenaDodatkova.Size = new System.Drawing.Size(107, 13);
            this.lblDovolenaDodatkova.TabIndex = 29;
            this.lblDovolenaDodatkova.Text = "Dodatková dovolená";
            // 
            // txtDovolenaStara_ED
            // 
            this.txtDovolenaStara_ED.Location = new System.Drawing.Point(157, 46);
            this.txtDovolenaStara_ED.Name = "txtDovolenaStara_ED";
            this.txtDovolenaStara_ED.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaStara_ED.TabIndex = 28;
            this.txtDovolenaStara_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDovolenaStara_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtDovolenaStara_ED_Validating);
            // 
            // lblDovolenaStara
            // 
            this.lblDovolenaStara.AutoSize = true;
            this.lblDovolenaStara.Location = new System.Drawing.Point(20, 49);
            this.lblDovolenaStara.Name = "lblDovolenaStara";
            this.lblDovolenaStara.Size = new System.Drawing.Size(79, 13);
            this.lblDovolenaStara.TabIndex = 27;
            this.lblDovolenaStara.Text = "Stará dovolená";
            // 
            // txtDovolenaRocniNarok_ED
            // 
            this.txtDovolenaRocniNarok_ED.Location = new System.Drawing.Point(157, 20);
            this.txtDovolenaRocniNarok_ED.Name = "txtDovolenaRocniNarok_ED";
            this.txtDovolenaRocniNarok_ED.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaRocniNarok_ED.TabIndex = 26;
            this.txtDovolenaRocniNarok_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDovolenaRocniNarok_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtDovolenaRocniNarok_ED_Validating);
            // 
            // lblDovolenaRocniNarok
            // 
            this.lblDovolenaRocniNarok.AutoSize = true;
            this.lblDovolenaRocniNarok.Location = new System.Drawing.Point(20, 23);
            this.lblDovolenaRocniNarok.Name = "lblDovolenaRocniNarok";
            this.lblDovolenaRocniNarok.Size = new System.Drawing.Size(135, 13);
            this.lblDovolenaRocniNarok.TabIndex = 25;
            this.lblDovolenaRocniNarok.Text = "Roční nárok na dovolenou";
            // 
            // txtDovolenaVloniVycerpano
            // 
            this.txtDovolenaVloniVycerpano.Location = new System.Drawing.Point(307, 47);
            this.txtDovolenaVloniVycerpano.Name = "txtDovolenaVloniVycerpano";
            this.txtDovolenaVloniVycerpano.ReadOnly = true;
            this.txtDovolenaVloniVycerpano.Size = new System.Drawing.Size(27, 20);
            this.txtDovolenaVloniVycerpano.TabIndex = 24;
            this.txtDovolenaVloniVycerpano.Text = "999";
            this.txtDovolenaVloniVycerpano.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDovolenaVloniVycerpano
            // 
            this.lblDovolenaVloniVycerpano.Location = new System.Drawing.Point(217, 50);
            this.lblDovolenaVloniVycerpano.Name = "lblDovolenaVloniVycerpano";
            this.lblDovolenaVloniVycerpano.Size = new System.Drawing.Size(91, 13);
            this.lblDovolenaVloniVycerpano.TabIndex = 23;
            this.lblDovolenaVloniVycerpano.Text = "202x vyčerpáno";
            this.lblDovolenaVloniVycerpano.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txtDovolenaCelkovyNarok);
            this.panel1.Controls.Add(this.lblDovolenaCelkovyNarok);
            this.panel1.Controls.Add(this.txtDovolenaZbyvajici);
            this.panel1.Controls.Add(this.lblDovolenaZbyvajici);
            this.panel1.Controls.Add(this.txtDovolenaLetosCerpano);
            this.panel1.Controls.Add(this.lblDovolenaLetosCerpano);
            this.panel1.Location = new System.Drawing.Point(12, 123);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 85);
            this.panel1.TabIndex = 22;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(194, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 13);
            this.label14.TabIndex = 87;
            this.label14.Text = "h.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(194, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 13);
            this.label13.TabIndex = 86;
            this.label13.Text = "h.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(194, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 85;
            this.label12.Text = "h.";
            // 
            // txtDovolenaCelkovyNarok
            // 
            this.txtDovolenaCelkovyNarok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtDovolenaCelkovyNarok.Location = new System.Drawing.Point(144, 8);
            this.txtDovolenaCelkovyNarok.Name = "txtDovolenaCelkovyNarok";
            this.txtDovolenaCelkovyNarok.ReadOnly = true;
            this.txtDovolenaCelkovyNarok.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaCelkovyNarok.TabIndex = 25;
            this.txtDovolenaCelkovyNarok.TabStop = false;
            this.txtDovolenaCelkovyNarok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDovolenaCelkovyNarok
            // 
            this.lblDovolenaCelkovyNarok.AutoSize = true;
            this.lblDovolenaCelkovyNarok.Location = new System.Drawing.Point(6, 11);
            this.lblDovolenaCelkovyNarok.Name = "lblDovolenaCelkovyNarok";
            this.lblDovolenaCelkovyNarok.Size = new System.Drawing.Size(140, 13);
            this.lblDovolenaCelkovyNarok.TabIndex = 24;
            this.lblDovolenaCelkovyNarok.Text = "Celkem nárok na dovolenou";
            // 
            // txtDovolenaZbyvajici
            // 
            this.txtDovolenaZbyvajici.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtDovolenaZbyvajici.Location = new System.Drawing.Point(144, 58);
            this.txtDovolenaZbyvajici.Name = "txtDovolenaZbyvajici";
            this.txtDovolenaZbyvajici.ReadOnly = true;
            this.txtDovolenaZbyvajici.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaZbyvajici.TabIndex = 23;
            this.txtDovolenaZbyvajici.TabStop = false;
            this.txtDovolenaZbyvajici.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDovolenaZbyvajici
            // 
            this.lblDovolenaZbyvajici.AutoSize = true;
            this.lblDovolenaZbyvajici.Location = new System.Drawing.Point(6, 61);
            this.lblDovolenaZbyvajici.Name = "lblDovolenaZbyvajici";
            this.lblDovolenaZbyvajici.Size = new System.Drawing.Size(100, 13);
            this.lblDovolenaZbyvajici.TabIndex = 22;
            this.lblDovolenaZbyvajici.Text = "Zbývající dovolená";
            // 
            // txtDovolenaLetosCerpano
            // 
            this.txtDovolenaLetosCerpano.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtDovolenaLetosCerpano.Location = new System.Drawing.Point(144, 33);
            this.txtDovolenaLetosCerpano.Name = "txtDovolenaLetosCerpano";
            this.txtDovolenaLetosCerpano.ReadOnly = true;
            this.txtDovolenaLetosCerpano.Size = new System.Drawing.Size(48, 20);
            this.txtDovolenaLetosCerpano.TabIndex = 21;
            this.txtDovolenaLetosCerpano.TabStop = false;
            this.txtDovolenaLetosCerpano.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDovolenaLetosCerpano
            // 
            this.lblDovolenaLetosCerpano.AutoSize = true;
            this.lblDovolenaLetosCerpano.Location = new System.Drawing.Point(6, 36);
            this.lblDovolenaLetosCerpano.Name = "lblDovolenaLetosCerpano";
            this.lblDovolenaLetosCerpano.Size = new System.Drawing.Size(86, 13);
            this.lblDovolenaLetosCerpano.TabIndex = 20;
            this.lblDovolenaLetosCerpano.Text = "Letos vyčerpáno";
            // 
            // lblDovolenaVloniVycerpanoJednotky
            // 
            this.lblDovolenaVloniVycerpanoJednotky.AutoSize = true;
            this.lblDovolenaVloniVycerpanoJednotky.Location = new System.Drawing.Point(334, 51);
            this.lblDovolenaVloniVycerpanoJednotky.Name = "lblDovolenaVloniVycerpanoJednotky";
            this.lblDovolenaVloniVycerpanoJednotky.Size = new System.Drawing.Size(16, 13);
            this.lblDovolenaVloniVycerpanoJednotky.TabIndex = 81;
            this.lblDovolenaVloniVycerpanoJednotky.Text = "d.";
            // 
            // groupBoxSickDays
            // 
            this.groupBoxSickDays.Controls.Add(this.label8);
            this.groupBoxSickDays.Controls.Add(this.label7);
            this.groupBoxSickDays.Controls.Add(this.label6);
            this.groupBoxSickDays.Controls.Add(this.lblSickDaysZbyvajici);
            this.groupBoxSickDays.Controls.Add(this.lblSickDaysVycerpano);
            this.groupBoxSickDays.Controls.Add(this.lblSickDaysNarok_ED);
            this.groupBoxSickDays.Controls.Add(this.txtSickDaysZbyvajici);
            this.groupBoxSickDays.Controls.Add(this.txtSickDaysVycerpano);
            this.groupBoxSickDays.Controls.Add(this.txtSickDaysNarok_ED);
            this.groupBoxSickDays.Location = new System.Drawing.Point(18, 246);
            this.groupBoxSickDays.Name = "groupBoxSickDays";
            this.groupBoxSickDays.Size = new System.Drawing.Size(216, 100);
            this.groupBoxSickDays.TabIndex = 24;
            this.groupBoxSickDays.TabStop = false;
            this.groupBoxSickDays.Text = "Sick days";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(194, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 13);
            this.label8.TabIndex = 84;
            this.label8.Text = "d.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 83;
            this.label7.Text = "d.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(194, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "d.";
            // 
            // lblSickDaysZbyvajici
            // 
            this.lblSickDaysZbyvajici.AutoSize = true;
            this.lblSickDaysZbyvajici.Location = new System.Drawing.Point(6, 75);
            this.lblSickDaysZbyvajici.Name = "lblSickDaysZbyvajici";
            this.lblSickDaysZbyvajici.Size = new System.Drawing.Size(100, 13);
            this.lblSickDaysZbyvajici.TabIndex = 28;
            this.lblSickDaysZbyvajici.Text = "Zbývající sick days";
            // 
            // lblSickDaysVycerpano
            // 
            this.lblSickDaysVycerpano.AutoSize = true;
            this.lblSickDaysVycerpano.Location = new System.Drawing.Point(5, 50);
            this.lblSickDaysVycerpano.Name = "lblSickDaysVycerpano";
            this.lblSickDaysVycerpano.Size = new System.Drawing.Size(58, 13);
            this.lblSickDaysVycerpano.TabIndex = 27;
            this.lblSickDaysVycerpano.Text = "Vyčerpáno";
            // 
            // lblSickDaysNarok_ED
            // 
            this.lblSickDaysNarok_ED.AutoSize = true;
            this.lblSickDaysNarok_ED.Location = new System.Drawing.Point(6, 23);
            this.lblSickDaysNarok_ED.Name = "lblSickDaysNarok_ED";
            this.lblSickDaysNarok_ED.Size = new System.Drawing.Size(129, 13);
            this.lblSickDaysNarok_ED.TabIndex = 26;
            this.lblSickDaysNarok_ED.Text = "Roční nárok na sick days";
            // 
            // txtSickDaysZbyvajici
            // 
            this.txtSickDaysZbyvajici.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSickDaysZbyvajici.Location = new System.Drawing.Point(144, 72);
            this.txtSickDaysZbyvajici.Name = "txtSickDaysZbyvajici";
            this.txtSickDaysZbyvajici.ReadOnly = true;
            this.txtSickDaysZbyvajici.Size = new System.Drawing.Size(48, 20);
            this.txtSickDaysZbyvajici.TabIndex = 25;
            this.txtSickDaysZbyvajici.TabStop = false;
            this.txtSickDaysZbyvajici.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSickDaysVycerpano
            // 
            this.txtSickDaysVycerpano.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSickDaysVycerpano.Location = new System.Drawing.Point(144, 46);
            this.txtSickDaysVycerpano.Name = "txtSickDaysVycerpano";
            this.txtSickDaysVycerpano.ReadOnly = true;
            this.txtSickDaysVycerpano.Size = new System.Drawing.Size(48, 20);
            this.txtSickDaysVycerpano.TabIndex = 24;
            this.txtSickDaysVycerpano.TabStop = false;
            this.txtSickDaysVycerpano.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSickDaysNarok_ED
            // 
            this.txtSickDaysNarok_ED.Location = new System.Drawing.Point(144, 22);
            this.txtSickDaysNarok_ED.Name = "txtSickDaysNarok_ED";
            this.txtSickDaysNarok_ED.Size = new System.Drawing.Size(48, 20);
            this.txtSickDaysNarok_ED.TabIndex = 16;
            this.txtSickDaysNarok_ED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSickDaysNarok_ED.Validating += new System.ComponentModel.CancelEventHandler(this.txtSickDaysNarok_ED_Validating);
            // 
            // tabPagePravaUzivatele_ED
            // 
            this.tabPagePravaUzivatele_ED.BackColor = System.Drawing.Color.Transparent;
            this.tabPagePravaUzivatele_ED.Controls.Add(this.chkPravoEditaceCheckAll_ED);
            this.tabPagePravaUzivatele_ED.Controls.Add(this.chkPravoZobrazeniCheckAll_ED);
            this.tabPagePravaUzivatele_ED.Controls.Add(this.dataGridView_PravaUzivatelu_ED);
            this.tabPagePravaUzivatele_ED.Location = new System.Drawing.Point(4, 22);
            this.tabPagePravaUzivatele_ED.Name = "tabPagePravaUzivatele_ED";
            this.tabPagePravaUzivatele_ED.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePravaUzivatele_ED.Size = new System.Drawing.Size(361, 464);
            this.tabPagePravaUzivatele_ED.TabIndex = 3;
            this.tabPagePravaUzivatele_ED.Text = "Opravnění uživatelů";
            this.tabPagePravaUzivatele_ED.Enter += new System.EventHandler(this.tabPagePravaUzivatele_ED_Enter);
            // 
            // chkPravoEditaceCheckAll_ED
            // 
            this.chkPravoEditaceCheckAll_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPravoEditaceCheckAll_ED.AutoSize = true;
            this.chkPravoEditaceCheckAll_ED.Enabled = false;
            this.chkPravoEditaceCheckAll_ED.Location = new System.Drawing.Point(288, 12);
            this.chkPravoEditaceCheckAll_ED.Name = "chkPravoEditaceCheckAll_ED";
            this.chkPravoEditaceCheckAll_ED.Size = new System.Drawing.Size(68, 17);
            this.chkPravoEditaceCheckAll_ED.TabIndex = 6;
            this.chkPravoEditaceCheckAll_ED.Text = "Ozn. vše";
            this.chkPravoEditaceCheckAll_ED.UseVisualStyleBackColor = true;
            this.chkPravoEditaceCheckAll_ED.CheckedChanged += new System.EventHandler(this.chkPravoEditaceCheckAll_CheckedChanged);
            // 
            // chkPravoZobrazeniCheckAll_ED
            // 
            this.chkPravoZobrazeniCheckAll_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPravoZobrazeniCheckAll_ED.AutoSize = true;
            this.chkPravoZobrazeniCheckAll_ED.Enabled = false;
            this.chkPravoZobrazeniCheckAll_ED.Location = new System.Drawing.Point(215, 12);
            this.chkPravoZobrazeniCheckAll_ED.Name = "chkPravoZobrazeniCheckAll_ED";
            this.chkPravoZobrazeniCheckAll_ED.Size = new System.Drawing.Size(68, 17);
            this.chkPravoZobrazeniCheckAll_ED.TabIndex = 5;
            this.chkPravoZobrazeniCheckAll_ED.Text = "Ozn. vše";
            this.chkPravoZobrazeniCheckAll_ED.UseVisualStyleBackColor = true;
            this.chkPravoZobrazeniCheckAll_ED.CheckedChanged += new System.EventHandler(this.chkPravoZobrazeniCheckAll_CheckedChanged);
            // 
            // dataGridView_PravaUzivatelu_ED
            // 
            this.dataGridView_PravaUzivatelu_ED.AllowUserToAddRows = false;
            this.dataGridView_PravaUzivatelu_ED.AllowUserToDeleteRows = false;
            this.dataGridView_PravaUzivatelu_ED.AllowUserToResizeRows = false;
            this.dataGridView_PravaUzivatelu_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_PravaUzivatelu_ED.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_PravaUzivatelu_ED.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_PravaUzivatelu_ED.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PravaUzivatelu_ED.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUzivatelID,
            this.colUzivatel,
            this.colZobrazeni,
            this.colEditace});
            this.dataGridView_PravaUzivatelu_ED.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_PravaUzivatelu_ED.Location = new System.Drawing.Point(4, 35);
            this.dataGridView_PravaUzivatelu_ED.MultiSelect = false;
            this.dataGridView_PravaUzivatelu_ED.Name = "dataGridView_PravaUzivatelu_ED";
            this.dataGridView_PravaUzivatelu_ED.RowHeadersVisible = false;
            this.dataGridView_PravaUzivatelu_ED.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_PravaUzivatelu_ED.Size = new System.Drawing.Size(352, 358);
            this.dataGridView_PravaUzivatelu_ED.TabIndex = 4;
            this.dataGridView_PravaUzivatelu_ED.TabStop = false;
            this.dataGridView_PravaUzivatelu_ED.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PravaUzivatelu_ED_CellContentClick);
            this.dataGridView_PravaUzivatelu_ED.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PravaUzivatelu_ED_CellValueChanged);
            // 
            // colUzivatelID
            // 
            this.colUzivatelID.HeaderText = "UzivatelID";
            this.colUzivatelID.Name = "colUzivatelID";
            this.colUzivatelID.Visible = false;
            // 
            // colUzivatel
            // 
            this.colUzivatel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUzivatel.HeaderText = "Jméno uživatele ( login )";
            this.colUzivatel.Name = "colUzivatel";
            this.colUzivatel.ReadOnly = true;
            this.colUzivatel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colZobrazeni
            // 
            this.colZobrazeni.FalseValue = "0";
            this.colZobrazeni.HeaderText = "Zobrazení";
            this.colZobrazeni.Name = "colZobrazeni";
            this.colZobrazeni.TrueValue = "1";
            this.colZobrazeni.Width = 70;
            // 
            // colEditace
            // 
            this.colEditace.FalseValue = "0";
            this.colEditace.HeaderText = "Editace";
            this.colEditace.Name = "colEditace";
            this.colEditace.TrueValue = "1";
            this.colEditace.Width = 70;
            // 
            // grpFiltrZamestnancu
            // 
            this.grpFiltrZamestnancu.Controls.Add(this.optNeaktivni_ER);
            this.grpFiltrZamestnancu.Controls.Add(this.optAktivni_ER);
            this.grpFiltrZamestnancu.Controls.Add(this.optVse_ER);
            this.grpFiltrZamestnancu.Location = new System.Drawing.Point(10, 4);
            this.grpFiltrZamestnancu.Name = "grpFiltrZamestnancu";
            this.grpFiltrZamestnancu.Size = new System.Drawing.Size(210, 40);
            this.grpFiltrZamestnancu.TabIndex = 42;
            this.grpFiltrZamestnancu.TabStop = false;
            this.grpFiltrZamestnancu.Text = "Zobrazit zaměstnance";
            // 
            // optNeaktivni_ER
            // 
            this.optNeaktivni_ER.AutoSize = true;
            this.optNeaktivni_ER.Location = new System.Drawing.Point(127, 17);
            this.optNeaktivni_ER.Name = "optNeaktivni_ER";
            this.optNeaktivni_ER.Size = new System.Drawing.Size(72, 17);
            this.optNeaktivni_ER.TabIndex = 2;
            this.optNeaktivni_ER.TabStop = true;
            this.optNeaktivni_ER.Text = "Neaktivní";
            this.optNeaktivni_ER.UseVisualStyleBackColor = true;
            this.optNeaktivni_ER.CheckedChanged += new System.EventHandler(this.optNeaktivni_CheckedChanged);
            // 
            // optAktivni_ER
            // 
            this.optAktivni_ER.AutoSize = true;
            this.optAktivni_ER.Location = new System.Drawing.Point(61, 17);
            this.optAktivni_ER.Name = "optAktivni_ER";
            this.optAktivni_ER.Size = new System.Drawing.Size(59, 17);
            this.optAktivni_ER.TabIndex = 1;
            this.optAktivni_ER.TabStop = true;
            this.optAktivni_ER.Text = "Aktivní";
            this.optAktivni_ER.UseVisualStyleBackColor = true;
            this.optAktivni_ER.CheckedChanged += new System.EventHandler(this.optAktivni_CheckedChanged);
            // 
            // optVse_ER
            // 
            this.optVse_ER.AutoSize = true;
            this.optVse_ER.Location = new System.Drawing.Point(9, 17);
            this.optVse_ER.Name = "optVse_ER";
            this.optVse_ER.Size = new System.Drawing.Size(43, 17);
            this.optVse_ER.TabIndex = 0;
            this.optVse_ER.TabStop = true;
            this.optVse_ER.Text = "Vše";
            this.optVse_ER.UseVisualStyleBackColor = true;
            this.optVse_ER.CheckedChanged += new System.EventHandler(this.optVse_CheckedChanged);
            // 
            // lblMaxPocetAktivnichZamestnancu
            // 
            this.lblMaxPocetAktivnichZamestnancu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxPocetAktivnichZamestnancu.AutoSize = true;
            this.lblMaxPocetAktivnichZamestnancu.Location = new System.Drawing.Point(227, 499);
            this.lblMaxPocetAktivnichZamestnancu.Name = "lblMaxPocetAktivnichZamestnancu";
            this.lblMaxPocetAktivnichZamestnancu.Size = new System.Drawing.Size(259, 13);
            this.lblMaxPocetAktivnichZamestnancu.TabIndex = 43;
            this.lblMaxPocetAktivnichZamestnancu.Text = "Maximální počet aktivních zaměstnanců dle licence: ";
            // 
            // frmNastaveni_SeznamZamestnancu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 520);
            this.Controls.Add(this.lblMaxPocetAktivnichZamestnancu);
            this.Controls.Add(this.grpFiltrZamestnancu);
            this.Controls.Add(this.lblPocetAktivnichZamestnancu);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.treeView_Zamestnanci_ED);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(750, 559);
            this.Name = "frmNastaveni_SeznamZamestnancu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seznam zaměstnanců";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmNastaveni_SeznamZamestnancu_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.frmNastaveni_SeznamZamestnancu_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNastaveni_SeznamZamestnancu_FormClosing);
            this.Load += new System.EventHandler(this.frmNastaveni_SeznamZamestnancu_Load);
            this.Shown += new System.EventHandler(this.frmNastaveni_SeznamZamestnancu_Shown);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamZamestnancu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmNastaveni_SeznamZamestnancu)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageZamestnanec.ResumeLayout(false);
            this.tabPageZamestnanec.PerformLayout();
            this.tabPagePrestavky.ResumeLayout(false);
            this.panelPrestavky.ResumeLayout(false);
            this.panelPrestavky.PerformLayout();
            this.tabPageDovolena.ResumeLayout(false);
            this.groupBoxDovolena.ResumeLayout(false);
            this.groupBoxDovolena.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxSickDays.ResumeLayout(false);
            this.groupBoxSickDays.PerformLayout();
            this.tabPagePravaUzivatele_ED.ResumeLayout(false);
            this.tabPagePravaUzivatele_ED.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PravaUzivatelu_ED)).EndInit();
            this.grpFiltrZamestnancu.ResumeLayout(false);
            this.grpFiltrZamestnancu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView_Zamestnanci_ED;
        private System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnUkoncitPomer_EU;
        private System.Windows.Forms.Button btnHromadnaZmenaZamestnancu_EU;
        private System.Windows.Forms.Button btnImportCSV_EU;
        private System.Windows.Forms.Button btnSmazatZamestnance_EU;
        private System.Windows.Forms.Button btnUlozitZmeny_EV;
        private System.Windows.Forms.Button btnUpravitZamestnance_EU;
        private System.Windows.Forms.Button btnVlozitZamestnance_EU;
        private System.Windows.Forms.Button btnStorno_EV;
        private System.Windows.Forms.ErrorProvider errorProvider_frmNastaveni_SeznamZamestnancu;
        private System.Windows.Forms.ErrorProvider warningProvider_frmNastaveni_SeznamZamestnancu;
        private System.Windows.Forms.Label lblPocetAktivnichZamestnancu;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageZamestnanec;
        private System.Windows.Forms.LinkLabel linkInfoDuplicitniRFID;
        private System.Windows.Forms.TextBox txtRFID2_ED;
        private System.Windows.Forms.TextBox txtRFID1_ED;
        private System.Windows.Forms.Label lblRFID;
        private System.Windows.Forms.Button btnLinkInfoZmenaJmenaGalsanix;
        private System.Windows.Forms.Label lblJmenoJLink;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPoznamka_ED;
        private System.Windows.Forms.Label lblPoznamka;
        private System.Windows.Forms.TextBox txtOsobniCislo_ED;
        private System.Windows.Forms.Label lblOsobniCislo;
        private System.Windows.Forms.TextBox txtTydenniUvazek_ED;
        private System.Windows.Forms.Label lblTydenniUvazek;
        private System.Windows.Forms.TextBox txtDenniUvazek_ED;
        private System.Windows.Forms.Label lblDenniUvazek;
        private System.Windows.Forms.TextBox txtPracovniDobaDo_ED;
        private System.Windows.Forms.TextBox txtPracovniDobaOd_ED;
        private System.Windows.Forms.Label lblPracovniDobaDo;
        private System.Windows.Forms.Label lblPracovniDobaOd;
        private System.Windows.Forms.TextBox txtZamestnanDo_ED;
        private System.Windows.Forms.DateTimePicker dtpDatumDo_ED;
        private System.Windows.Forms.TextBox txtZamestnanOd_ED;
        private System.Windows.Forms.DateTimePicker dtpDatumOd_ED;
        private System.Windows.Forms.Label lblSkrytDochazkuZamestnance;
        private System.Windows.Forms.TextBox txtPSC_ED;
        private System.Windows.Forms.CheckBox chkSkrytDochazkuZamestnance_ED;
        private System.Windows.Forms.Label lblOddeleni;
        private System.Windows.Forms.Label lblZamestnanDo;
        private System.Windows.Forms.Label lblZamestnanOd;
        private System.Windows.Forms.TextBox txtMesto_ED;
        private System.Windows.Forms.Label lblPscMesto;
        private System.Windows.Forms.TextBox txtTitulZa_ED;
        private System.Windows.Forms.Label lblTitulZa;
        private System.Windows.Forms.TextBox txtUlice_ED;
        private System.Windows.Forms.Label lblUlice;
        private System.Windows.Forms.TextBox txtJmenoGalsanix_ED;
        private System.Windows.Forms.Label lblJmenoJablotorn;
        private System.Windows.Forms.TextBox txtPrijmeni_ED;
        private System.Windows.Forms.Label lblPrijemni;
        private System.Windows.Forms.TextBox txtJmeno_ED;
        private System.Windows.Forms.Label lblJmeno;
        private System.Windows.Forms.TextBox txtTitulPred_ED;
        private System.Windows.Forms.Label lblTitulPred;
        private System.Windows.Forms.TextBox txtOddeleni_EU;
        private System.Windows.Forms.ComboBox cmbOddeleni_EV;
        private System.Windows.Forms.LinkLabel linkInfoZmenaJmenaGalsanix;
        private System.Windows.Forms.TabPage tabPagePrestavky;
        private System.Windows.Forms.Panel panelPrestavky;
        private System.Windows.Forms.Label lblDelkaPrestavky_Hod;
        private System.Windows.Forms.Label lblZacatekXPrestavkaPo_Hod;
        private System.Windows.Forms.Label lblAutomatickePrestavky;
        private System.Windows.Forms.CheckBox chkAutomatickePrestavky_ED;
        private System.Windows.Forms.Label lblZacatekXPrestavkaPo;
        private System.Windows.Forms.Label lblVkladanaPrestavka;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDelkaPrestavky_ED;
        private System.Windows.Forms.Label lblDelkaPrestavky;
        private System.Windows.Forms.TextBox txtPrestavkaOdXZa_ED;
        private System.Windows.Forms.ComboBox cmbZpusobVkladaniPrestavky_EV;
        private System.Windows.Forms.ComboBox cmbVkladanaPrestavka_EV;
        private System.Windows.Forms.TextBox txtZpusobVkladaniPrestavky_EU;
        private System.Windows.Forms.TextBox txtVkladanaPrestavka_EU;
        private System.Windows.Forms.TabPage tabPageDovolena;
        private System.Windows.Forms.GroupBox groupBoxDovolena;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDovolenaKraceni_ED;
        private System.Windows.Forms.Label lblDovolenaKraceni;
        private System.Windows.Forms.TextBox txtDovolenaDodatkova_ED;
        private System.Windows.Forms.Label lblDovolenaDodatkova;
        private System.Windows.Forms.TextBox txtDovolenaStara_ED;
        private System.Windows.Forms.Label lblDovolenaStara;
        private System.Windows.Forms.TextBox txtDovolenaRocniNarok_ED;
        private System.Windows.Forms.Label lblDovolenaRocniNarok;
        private System.Windows.Forms.TextBox txtDovolenaVloniVycerpano;
        private System.Windows.Forms.Label lblDovolenaVloniVycerpano;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtDovolenaCelkovyNarok;
        private System.Windows.Forms.Label lblDovolenaCelkovyNarok;
        private System.Windows.Forms.TextBox txtDovolenaZbyvajici;
        private System.Windows.Forms.Label lblDovolenaZbyvajici;
        private System.Windows.Forms.TextBox txtDovolenaLetosCerpano;
        private System.Windows.Forms.Label lblDovolenaLetosCerpano;
        private System.Windows.Forms.Label lblDovolenaVloniVycerpanoJednotky;
        private System.Windows.Forms.GroupBox groupBoxSickDays;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSickDaysZbyvajici;
        private System.Windows.Forms.Label lblSickDaysVycerpano;
        private System.Windows.Forms.Label lblSickDaysNarok_ED;
        private System.Windows.Forms.TextBox txtSickDaysZbyvajici;
        private System.Windows.Forms.TextBox txtSickDaysVycerpano;
        private System.Windows.Forms.TextBox txtSickDaysNarok_ED;
        private System.Windows.Forms.TabPage tabPagePravaUzivatele_ED;
        private System.Windows.Forms.CheckBox chkPravoEditaceCheckAll_ED;
        private System.Windows.Forms.CheckBox chkPravoZobrazeniCheckAll_ED;
        private System.Windows.Forms.DataGridView dataGridView_PravaUzivatelu_ED;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUzivatelID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUzivatel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colZobrazeni;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEditace;
        private System.Windows.Forms.GroupBox grpFiltrZamestnancu;
        private System.Windows.Forms.RadioButton optNeaktivni_ER;
        private System.Windows.Forms.RadioButton optAktivni_ER;
        private System.Windows.Forms.RadioButton optVse_ER;
        private System.Windows.Forms.Label lblMaxPocetAktivnichZamestnancu;
    }
}
