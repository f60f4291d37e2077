namespace RalnoRia
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip_frmMain = new System.Windows.Forms.MenuStrip();
            this.menuStrip_frmMain_Soubor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Soubor_NewLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Soubor_ZmenaHesla = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip_frmMain_Soubor_Nastroje = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Soubor_Zalohovani = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip_frmMain_Soubor_ZavritAgendu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip_frmMain_Soubor_Konec = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka_Zamestnanec = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka_Souhrn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka_Absence = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Dochazka_StazeniDat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_UzivatelePrava = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip_frmMain_Nastaveni_Seznamy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Seznamy_Absence = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Logy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_KontrolyDat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_Licence = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_Aktualizace = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_Podpora = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_Jazyk = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_Jazyk_CZ = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_Jazyk_SK = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_frmMain_Napoveda_OProgramu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip_frmMain = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip_frmMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_PrihlasenyUzivatel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Separator1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_VerzeProgramu = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Separator2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Firma = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Separator3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_DataK = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripButton_ZavritAgendu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_TiskVychoziSestavy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_TiskNahledVychoziSestavy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_TiskoveSestavy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_DochazkaDenni = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DochazkaSouhrn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_StahnoutDochazku = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_StazenaDochazka = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Napoveda = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_frmMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_DochazkaDenniVsichniZamestnanci = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Absence = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AbsenceSouhrn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Zamestnanci = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SeznamPrichoduOdchodu = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_StahnoutDochazkuMK = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.backgroundWorker_CheckUpdate = new System.ComponentModel.BackgroundWorker();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.timer_StazeniDat = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_InfoSWM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ViceInformaci = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SkrytSWMInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_frmMain_InfoSWM = new System.Windows.Forms.ToolStrip();
            this.toolStripStatusLabel_KonecSWMNew = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripButtonSWM_Skryt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSWM_Licence = new System.Windows.Forms.ToolStripButton();
            this.backgroundWorker_CheckLicence = new System.ComponentModel.BackgroundWorker();
            this.toolStrip_frmMain_UpdateApp = new System.Windows.Forms.ToolStrip();
            this.toolStripStatusLabel_UpdateApp = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripButtonUpdateApp_Skryt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdateApp_JizNezobrazovat = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdateApp_Update = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_frmMain_Alert = new System.Windows.Forms.ToolStrip();
            this.toolStripStatusLabel_Alert = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripButtonAlert_Skryt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAlert_JizNezobrazovat = new System.Windows.Forms.ToolStripButton();
            this.menuStrip_frmMain.SuspendLayout();
            this.statusStrip_frmMain.SuspendLayout();
            this.toolStrip_frmMain.SuspendLayout();
            this.contextMenuStrip_InfoSWM.SuspendLayout();
            this.toolStrip_frmMain_InfoSWM.SuspendLayout();
            this.toolStrip_frmMain_UpdateApp.SuspendLayout();
            this.toolStrip_frmMain_Alert.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_frmMain
            // 
            this.menuStrip_frmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Soubor,
            this.menuStrip_frmMain_Dochazka,
            this.menuStrip_frmMain_Nastaveni,
            this.menuStrip_frmMain_Napoveda});
            this.menuStrip_frmMain.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_frmMain.Name = "menuStrip_frmMain";
            this.menuStrip_frmMain.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip_frmMain.TabIndex = 1;
            this.menuStrip_frmMain.Text = "menuStrip1";
            // 
            // menuStrip_frmMain_Soubor
            // 
            this.menuStrip_frmMain_Soubor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Soubor_NewLogin,
            this.menuStrip_frmMain_Soubor_ZmenaHesla,
            this.toolStripSeparator2,
            this.menuStrip_frmMain_Soubor_Nastroje,
            this.menuStrip_frmMain_Soubor_Zalohovani,
            this.toolStripSeparator3,
            this.menuStrip_frmMain_Soubor_ZavritAgendu,
            this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy,
            this.toolStripSeparator4,
            this.menuStrip_frmMain_Soubor_Konec});
            this.menuStrip_frmMain_Soubor.Name = "menuStrip_frmMain_Soubor";
            this.menuStrip_frmMain_Soubor.Size = new System.Drawing.Size(57, 20);
            this.menuStrip_frmMain_Soubor.Text = "Soubor";
            // 
            // menuStrip_frmMain_Soubor_NewLogin
            // 
            this.menuStrip_frmMain_Soubor_NewLogin.Name = "menuStrip_frmMain_Soubor_NewLogin";
            this.menuStrip_frmMain_Soubor_NewLogin.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_NewLogin.Text = "Odhlásit uživatele";
            this.menuStrip_frmMain_Soubor_NewLogin.Click += new System.EventHandler(this.menuStrip_frmMain_Soubor_NewLogin_Click);
            // 
            // menuStrip_frmMain_Soubor_ZmenaHesla
            // 
            this.menuStrip_frmMain_Soubor_ZmenaHesla.Name = "menuStrip_frmMain_Soubor_ZmenaHesla";
            this.menuStrip_frmMain_Soubor_ZmenaHesla.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_ZmenaHesla.Text = "Změnit heslo";
            this.menuStrip_frmMain_Soubor_ZmenaHesla.Click += new System.EventHandler(this.menuStrip_frmMain_Soubor_ZmenaHesla_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
            // 
            // menuStrip_frmMain_Soubor_Nastroje
            // 
            this.menuStrip_frmMain_Soubor_Nastroje.Enabled = false;
            this.menuStrip_frmMain_Soubor_Nastroje.Name = "menuStrip_frmMain_Soubor_Nastroje";
            this.menuStrip_frmMain_Soubor_Nastroje.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_Nastroje.Text = "Nástroje";
            this.menuStrip_frmMain_Soubor_Nastroje.Visible = false;
            // 
            // menuStrip_frmMain_Soubor_Zalohovani
            // 
            this.menuStrip_frmMain_Soubor_Zalohovani.Name = "menuStrip_frmMain_Soubor_Zalohovani";
            this.menuStrip_frmMain_Soubor_Zalohovani.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_Zalohovani.Text = "Zálohování dat";
            this.menuStrip_frmMain_Soubor_Zalohovani.Click += new System.EventHandler(this.menuStrip_frmMain_Soubor_Zalohovani_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
            // 
            // menuStrip_frmMain_Soubor_ZavritAgendu
            // 
            this.menuStrip_frmMain_Soubor_ZavritAgendu.Name = "menuStrip_frmMain_Soubor_ZavritAgendu";
            this.menuStrip_frmMain_Soubor_ZavritAgendu.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_ZavritAgendu.Text = "Zavřít agendu";
            this.menuStrip_frmMain_Soubor_ZavritAgendu.Click += new System.EventHandler(this.menuStrip_frmMain_Soubor_ZavritAgendu_Click);
            // 
            // menuStrip_frmMain_Soubor_ZavritVsechnyAgendy
            // 
            this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy.Name = "menuStrip_frmMain_Soubor_ZavritVsechnyAgendy";
            this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy.Text = "Zavřít všechny agendy";
            this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy.Click += new System.EventHandler(this.menuStrip_frmMain_Soubor_ZavritVsechnyAgendy_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(189, 6);
            // 
            // menuStrip_frmMain_Soubor_Konec
            // 
            this.menuStrip_frmMain_Soubor_Konec.Name = "menuStrip_frmMain_Soubor_Konec";
            this.menuStrip_frmMain_Soubor_Konec.Size = new System.Drawing.Size(192, 22);
            this.menuStrip_frmMain_Soubor_Konec.Text = "Konec";
            this.menuStrip_frmMain_Soubor_Konec.Click += new System.EventHandler(this.menuStrip_frmMain_Soubor_Konec_Click);
            // 
            // menuStrip_frmMain_Dochazka
            // 
            this.menuStrip_frmMain_Dochazka.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Dochazka_Zamestnanec,
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci,
            this.menuStrip_frmMain_Dochazka_Souhrn,
            this.menuStrip_frmMain_Dochazka_Absence,
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn,
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti,
            this.menuStrip_frmMain_Dochazka_StazeniDat});
            this.menuStrip_frmMain_Dochazka.Name = "menuStrip_frmMain_Dochazka";
            this.menuStrip_frmMain_Dochazka.Size = new System.Drawing.Size(70, 20);
            this.menuStrip_frmMain_Dochazka.Text = "Docházka";
            // 
            // menuStrip_frmMain_Dochazka_Zamestnanec
            // 
            this.menuStrip_frmMain_Dochazka_Zamestnanec.Image = ((System.Drawing.Image)(resources.GetObject("menuStrip_frmMain_Dochazka_Zamestnanec.Image")));
            this.menuStrip_frmMain_Dochazka_Zamestnanec.Name = "menuStrip_frmMain_Dochazka_Zamestnanec";
            this.menuStrip_frmMain_Dochazka_Zamestnanec.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_Dochazka_Zamestnanec.Text = "Denní docházka";
            this.menuStrip_frmMain_Dochazka_Zamestnanec.Click += new System.EventHandler(this.menuStrip_frmMain_Dochazka_Zamestnanec_Click);
            // 
            // menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci
            // 
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci.Image = ((System.Drawing.Image)(resources.GetObject("menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci.Image")));
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci.Name = "menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci";
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci.Text = "Denní přehled docházky - všichni zaměstnanci";
            this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci.Click += new System.EventHandler(this.menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci_Click);
            // 
            // menuStrip_frmMain_Dochazka_Souhrn
            // 
            this.menuStrip_frmMain_Dochazka_Souhrn.Image = ((System.Drawing.Image)(resources.GetObject("menuStrip_frmMain_Dochazka_Souhrn.Image")));
            this.menuStrip_frmMain_Dochazka_Souhrn.Name = "menuStrip_frmMain_Dochazka_Souhrn";
            this.menuStrip_frmMain_Dochazka_Souhrn.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_Dochazka_Souhrn.Text = "Souhrnná docházka";
            this.menuStrip_frmMain_Dochazka_Souhrn.Click += new System.EventHandler(this.menuStrip_frmMain_Dochazka_Souhrn_Click);
            // 
            // menuStrip_frmMain_Dochazka_Absence
            // 
            this.menuStrip_frmMain_Dochazka_Absence.Image = ((System.Drawing.Image)(resources.GetObject("menuStrip_frmMain_Dochazka_Absence.Image")));
            this.menuStrip_frmMain_Dochazka_Absence.Name = "menuStrip_frmMain_Dochazka_Absence";
            this.menuStrip_frmMain_Dochazka_Absence.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_Dochazka_Absence.Text = "Absence";
            this.menuStrip_frmMain_Dochazka_Absence.Click += new System.EventHandler(this.menuStrip_frmMain_Dochazka_Absence_Click);
            // 
            // menuStrip_frmMain_Dochazka_AbsenceSouhrn
            // 
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn.Image = global::RalnoRia.Properties.Resources.icon_absence_vsichni_zam_16x16;
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn.Name = "menuStrip_frmMain_Dochazka_AbsenceSouhrn";
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn.Text = "Absence - všichni zaměstnanci";
            this.menuStrip_frmMain_Dochazka_AbsenceSouhrn.Click += new System.EventHandler(this.menuStrip_frmMain_Dochazka_AbsenceSouhrn_Click);
            // 
            // menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti
            // 
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti.Image = ((System.Drawing.Image)(resources.GetObject("menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti.Image")));
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti.Name = "menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti";
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti.Text = "Souhrnný přehled událostí";
            this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti.Click += new System.EventHandler(this.menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti_Click);
            // 
            // menuStrip_frmMain_Dochazka_StazeniDat
            // 
            this.menuStrip_frmMain_Dochazka_StazeniDat.Image = ((System.Drawing.Image)(resources.GetObject("menuStrip_frmMain_Dochazka_StazeniDat.Image")));
            this.menuStrip_frmMain_Dochazka_StazeniDat.Name = "menuStrip_frmMain_Dochazka_StazeniDat";
            this.menuStrip_frmMain_Dochazka_StazeniDat.Size = new System.Drawing.Size(318, 22);
            this.menuStrip_frmMain_Dochazka_StazeniDat.Text = "Stažená data docházky";
            this.menuStrip_frmMain_Dochazka_StazeniDat.Click += new System.EventHandler(this.menuStrip_frmMain_Dochazka_StazeniDat_Click);
            // 
            // menuStrip_frmMain_Nastaveni
            // 
            this.menuStrip_frmMain_Nastaveni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni,
            this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni,
            this.menuStrip_frmMain_Nastaveni_UzivatelePrava,
            this.toolStripSeparator5,
            this.menuStrip_frmMain_Nastaveni_Seznamy,
            this.menuStrip_frmMain_Nastaveni_Logy,
            this.menuStrip_frmMain_Nastaveni_KontrolyDat});
            this.menuStrip_frmMain_Nastaveni.Name = "menuStrip_frmMain_Nastaveni";
            this.menuStrip_frmMain_Nastaveni.Size = new System.Drawing.Size(71, 20);
            this.menuStrip_frmMain_Nastaveni.Text = "Nastavení";
            // 
            // menuStrip_frmMain_Nastaveni_GlobalniNastaveni
            // 
            this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni.Name = "menuStrip_frmMain_Nastaveni_GlobalniNastaveni";
            this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni.Size = new System.Drawing.Size(221, 22);
            this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni.Text = "Globální nastavení";
            this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_GlobalniNastaveni_Click);
            // 
            // menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni
            // 
            this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni.Name = "menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni";
            this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni.Size = new System.Drawing.Size(221, 22);
            this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni.Text = "Uživatelské nastavení";
            this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni_Click);
            // 
            // menuStrip_frmMain_Nastaveni_UzivatelePrava
            // 
            this.menuStrip_frmMain_Nastaveni_UzivatelePrava.Name = "menuStrip_frmMain_Nastaveni_UzivatelePrava";
            this.menuStrip_frmMain_Nastaveni_UzivatelePrava.Size = new System.Drawing.Size(221, 22);
            this.menuStrip_frmMain_Nastaveni_UzivatelePrava.Text = "Uživatelé a přístupová práva";
            this.menuStrip_frmMain_Nastaveni_UzivatelePrava.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_UzivatelePrava_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(218, 6);
            // 
            // menuStrip_frmMain_Nastaveni_Seznamy
            // 
            this.menuStrip_frmMain_Nastaveni_Seznamy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci,
            this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni,
            this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody,
            this.menuStrip_frmMain_Nastaveni_Seznamy_Absence,
            this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy});
            this.menuStrip_frmMain_Nastaveni_Seznamy.Name = "menuStrip_frmMain_Nastaveni_Seznamy";
            this.menuStrip_frmMain_Nastaveni_Seznamy.Size = new System.Drawing.Size(221, 22);
            this.menuStrip_frmMain_Nastaveni_Seznamy.Text = "Seznamy";
            // 
            // menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci
            // 
            this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci.Name = "menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci";
            this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci.Size = new System.Drawing.Size(209, 22);
            this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci.Text = "Zaměstnanci";
            this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni
            // 
            this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni.Name = "menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni";
            this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni.Size = new System.Drawing.Size(209, 22);
            this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni.Text = "Oddělení firmy";
            this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody
            // 
            this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody.Name = "menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody";
            this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody.Size = new System.Drawing.Size(209, 22);
            this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody.Text = "Typy příchodů a odchodů";
            this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Seznamy_Absence
            // 
            this.menuStrip_frmMain_Nastaveni_Seznamy_Absence.Name = "menuStrip_frmMain_Nastaveni_Seznamy_Absence";
            this.menuStrip_frmMain_Nastaveni_Seznamy_Absence.Size = new System.Drawing.Size(209, 22);
            this.menuStrip_frmMain_Nastaveni_Seznamy_Absence.Text = "Typy absencí";
            this.menuStrip_frmMain_Nastaveni_Seznamy_Absence.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Seznamy_Absence_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy
            // 
            this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy.Name = "menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy";
            this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy.Size = new System.Drawing.Size(209, 22);
            this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy.Text = "PG výstupy";
            this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Logy
            // 
            this.menuStrip_frmMain_Nastaveni_Logy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky,
            this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu,
            this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat,
            this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat});
            this.menuStrip_frmMain_Nastaveni_Logy.Name = "menuStrip_frmMain_Nastaveni_Logy";
            this.menuStrip_frmMain_Nastaveni_Logy.Size = new System.Drawing.Size(221, 22);
            this.menuStrip_frmMain_Nastaveni_Logy.Text = "Logy";
            // 
            // menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky
            // 
            this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky.Name = "menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky";
            this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky.Size = new System.Drawing.Size(191, 22);
            this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky.Text = "Stažení docházky";
            this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu
            // 
            this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu.Name = "menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu";
            this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu.Size = new System.Drawing.Size(191, 22);
            this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu.Text = "Přihlášení uživatelů";
            this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat
            // 
            this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat.Name = "menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat";
            this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat.Size = new System.Drawing.Size(191, 22);
            this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat.Text = "Chyby zpracování dat";
            this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat_Click);
            // 
            // menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat
            // 
            this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat.Name = "menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat";
            this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat.Size = new System.Drawing.Size(191, 22);
            this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat.Text = "Hromadné vložení dat";
            this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat_Click);
            // 
            // menuStrip_frmMain_Nastaveni_KontrolyDat
            // 
            this.menuStrip_frmMain_Nastaveni_KontrolyDat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka,
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily,
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava});
            this.menuStrip_frmMain_Nastaveni_KontrolyDat.Name = "menuStrip_frmMain_Nastaveni_KontrolyDat";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat.Size = new System.Drawing.Size(221, 22);
            this.menuStrip_frmMain_Nastaveni_KontrolyDat.Text = "Kontroly dat";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat.Visible = false;
            // 
            // menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka
            // 
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka.Name = "menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka.Size = new System.Drawing.Size(276, 22);
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka.Text = "Neoprávněné změny docházky";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka_Click);
            // 
            // menuStrip_frmMain_Nastaveni_KontrolyDat_Maily
            // 
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily.Name = "menuStrip_frmMain_Nastaveni_KontrolyDat_Maily";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily.Size = new System.Drawing.Size(276, 22);
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily.Text = "Neoprávněné změny stažených dat";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_KontrolyDat_Maily_Click);
            // 
            // menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava
            // 
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava.Name = "menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava.Size = new System.Drawing.Size(276, 22);
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava.Text = "Noprávněné změny uživatelských práv";
            this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava.Click += new System.EventHandler(this.menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava_Click);
            // 
            // menuStrip_frmMain_Napoveda
            // 
            this.menuStrip_frmMain_Napoveda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Napoveda_Licence,
            this.menuStrip_frmMain_Napoveda_Aktualizace,
            this.menuStrip_frmMain_Napoveda_Podpora,
            this.menuStrip_frmMain_Napoveda_Jazyk,
            this.menuStrip_frmMain_Napoveda_OProgramu});
            this.menuStrip_frmMain_Napoveda.Name = "menuStrip_frmMain_Napoveda";
            this.menuStrip_frmMain_Napoveda.Size = new System.Drawing.Size(73, 20);
            this.menuStrip_frmMain_Napoveda.Text = "Nápověda";
            // 
            // menuStrip_frmMain_Napoveda_Licence
            // 
            this.menuStrip_frmMain_Napoveda_Licence.Name = "menuStrip_frmMain_Napoveda_Licence";
            this.menuStrip_frmMain_Napoveda_Licence.Size = new System.Drawing.Size(235, 22);
            this.menuStrip_frmMain_Napoveda_Licence.Text = "Licence";
            this.menuStrip_frmMain_Napoveda_Licence.Click += new System.EventHandler(this.menuStrip_frmMain_Napoveda_Licence_Click);
            // 
            // menuStrip_frmMain_Napoveda_Aktualizace
            // 
            this.menuStrip_frmMain_Napoveda_Aktualizace.Name = "menuStrip_frmMain_Napoveda_Aktualizace";
            this.menuStrip_frmMain_Napoveda_Aktualizace.Size = new System.Drawing.Size(235, 22);
            this.menuStrip_frmMain_Napoveda_Aktualizace.Text = "Aktualizace programu";
            this.menuStrip_frmMain_Napoveda_Aktualizace.Click += new System.EventHandler(this.menuStrip_frmMain_Napoveda_Aktualizace_Click);
            // 
            // menuStrip_frmMain_Napoveda_Podpora
            // 
            this.menuStrip_frmMain_Napoveda_Podpora.Image = global::RalnoRia.Properties.Resources.TV_16x16;
            this.menuStrip_frmMain_Napoveda_Podpora.Name = "menuStrip_frmMain_Napoveda_Podpora";
            this.menuStrip_frmMain_Napoveda_Podpora.Size = new System.Drawing.Size(235, 22);
            this.menuStrip_frmMain_Napoveda_Podpora.Text = "Vzdálená podpora TeamViewer";
            this.menuStrip_frmMain_Napoveda_Podpora.Click += new System.EventHandler(this.menuStrip_frmMain_Napoveda_Podpora_Click);
            // 
            // menuStrip_frmMain_Napoveda_Jazyk
            // 
            this.menuStrip_frmMain_Napoveda_Jazyk.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_frmMain_Napoveda_Jazyk_CZ,
            this.menuStrip_frmMain_Napoveda_Jazyk_SK});
            this.menuStrip_frmMain_Napoveda_Jazyk.Name = "menuStrip_frmMain_Napoveda_Jazyk";
            this.menuStrip_frmMain_Napoveda_Jazyk.Size = new System.Drawing.Size(235, 22);
            this.menuStrip_frmMain_Napoveda_Jazyk.Text = "Jazyk";
            this.menuStrip_frmMain_Napoveda_Jazyk.DropDownOpened += new System.EventHandler(this.menuStrip_frmMain_Napoveda_Jazyk_DropDownOpened);
            // 
            // menuStrip_frmMain_Napoveda_Jazyk_CZ
            // 
            this.menuStrip_frmMain_Napoveda_Jazyk_CZ.Name = "menuStrip_frmMain_Napoveda_Jazyk_CZ";
            this.menuStrip_frmMain_Napoveda_Jazyk_CZ.Size = new System.Drawing.Size(131, 22);
            this.menuStrip_frmMain_Napoveda_Jazyk_CZ.Text = "Čeština";
            this.menuStrip_frmMain_Napoveda_Jazyk_CZ.Click += new System.EventHandler(this.menuStrip_frmMain_Napoveda_Jazyk_CZ_Click);
            // 
            // menuStrip_frmMain_Napoveda_Jazyk_SK
            // 
            this.menuStrip_frmMain_Napoveda_Jazyk_SK.Name = "menuStrip_frmMain_Napoveda_Jazyk_SK";
            this.menuStrip_frmMain_Napoveda_Jazyk_SK.Size = new System.Drawing.Size(131, 22);
            this.menuStrip_frmMain_Napoveda_Jazyk_SK.Text = "Slovenčina";
            this.menuStrip_frmMain_Napoveda_Jazyk_SK.Click += new System.EventHandler(this.menuStrip_frmMain_Napoveda_Jazyk_SK_Click);
            // 
            // menuStrip_frmMain_Napoveda_OProgramu
            // 
            this.menuStrip_frmMain_Napoveda_OProgramu.Name = "menuStrip_frmMain_Napoveda_OProgramu";
            this.menuStrip_frmMain_Napoveda_OProgramu.Size = new System.Drawing.Size(235, 22);
            this.menuStrip_frmMain_Napoveda_OProgramu.Text = "O programu";
            this.menuStrip_frmMain_Napoveda_OProgramu.Click += new System.EventHandler(this.menuStrip_frmMain_Napoveda_OProgramu_Click);
            // 
            // statusStrip_frmMain
            // 
            this.statusStrip_frmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_PrihlasenyUzivatel,
            this.toolStripStatusLabel_Separator1,
            this.toolStripStatusLabel_VerzeProgramu,
            this.toolStripStatusLabel_Separator2,
            this.toolStripStatusLabel_Firma,
            this.toolStripStatusLabel_Separator3,
            this.toolStripStatusLabel_DataK});
            this.statusStrip_frmMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip_frmMain.Location = new System.Drawing.Point(0, 870);
            this.statusStrip_frmMain.Name = "statusStrip_frmMain";
            this.statusStrip_frmMain.Size = new System.Drawing.Size(1264, 20);
            this.statusStrip_frmMain.TabIndex = 6;
            // 
            // toolStripStatusLabel_PrihlasenyUzivatel
            // 
            this.toolStripStatusLabel_PrihlasenyUzivatel.Name = "toolStripStatusLabel_PrihlasenyUzivatel";
            this.toolStripStatusLabel_PrihlasenyUzivatel.Size = new System.Drawing.Size(107, 15);
            this.toolStripStatusLabel_PrihlasenyUzivatel.Text = "Přihlášený uživatel:";
            // 
            // toolStripStatusLabel_Separator1
            // 
            this.toolStripStatusLabel_Separator1.Name = "toolStripStatusLabel_Separator1";
            this.toolStripStatusLabel_Separator1.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel_Separator1.Text = "|";
            // 
            // toolStripStatusLabel_VerzeProgramu
            // 
            this.toolStripStatusLabel_VerzeProgramu.Name = "toolStripStatusLabel_VerzeProgramu";
            this.toolStripStatusLabel_VerzeProgramu.Size = new System.Drawing.Size(93, 15);
            this.toolStripStatusLabel_VerzeProgramu.Text = "Verze programu:";
            // 
            // toolStripStatusLabel_Separator2
            // 
            this.toolStripStatusLabel_Separator2.Name = "toolStripStatusLabel_Separator2";
            this.toolStripStatusLabel_Separator2.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel_Separator2.Text = "|";
            // 
            // toolStripStatusLabel_Firma
            // 
            this.toolStripStatusLabel_Firma.Name = "toolStripStatusLabel_Firma";
            this.toolStripStatusLabel_Firma.Size = new System.Drawing.Size(40, 15);
            this.toolStripStatusLabel_Firma.Text = "Firma:";
            // 
            // toolStripStatusLabel_Separator3
            // 
            this.toolStripStatusLabel_Separator3.Name = "toolStripStatusLabel_Separator3";
            this.toolStripStatusLabel_Separator3.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel_Separator3.Text = "|";
            // 
            // toolStripStatusLabel_DataK
            // 
            this.toolStripStatusLabel_DataK.Name = "toolStripStatusLabel_DataK";
            this.toolStripStatusLabel_DataK.Size = new System.Drawing.Size(58, 15);
            this.toolStripStatusLabel_DataK.Text = "Stav dat k";
            // 
            // toolStripButton_ZavritAgendu
            // 
            this.toolStripButton_ZavritAgendu.AutoSize = false;
            this.toolStripButton_ZavritAgendu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZavritAgendu.Enabled = false;
            this.toolStripButton_ZavritAgendu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ZavritAgendu.Image")));
            this.toolStripButton_ZavritAgendu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_ZavritAgendu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ZavritAgendu.Name = "toolStripButton_ZavritAgendu";
            this.toolStripButton_ZavritAgendu.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_ZavritAgendu.Text = "Zavřít agendu";
            this.toolStripButton_ZavritAgendu.Click += new System.EventHandler(this.toolStripButton_ZavritAgendu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 56);
            // 
            // toolStripButton_TiskVychoziSestavy
            // 
            this.toolStripButton_TiskVychoziSestavy.AutoSize = false;
            this.toolStripButton_TiskVychoziSestavy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_TiskVychoziSestavy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_TiskVychoziSestavy.Image")));
            this.toolStripButton_TiskVychoziSestavy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_TiskVychoziSestavy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_TiskVychoziSestavy.Name = "toolStripButton_TiskVychoziSestavy";
            this.toolStripButton_TiskVychoziSestavy.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_TiskVychoziSestavy.Text = "&Tisk výchozí sestavy";
            this.toolStripButton_TiskVychoziSestavy.Click += new System.EventHandler(this.toolStripButton_TiskVychoziSestavy_Click);
            // 
            // toolStripButton_TiskNahledVychoziSestavy
            // 
            this.toolStripButton_TiskNahledVychoziSestavy.AutoSize = false;
            this.toolStripButton_TiskNahledVychoziSestavy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_TiskNahledVychoziSestavy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_TiskNahledVychoziSestavy.Image")));
            this.toolStripButton_TiskNahledVychoziSestavy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_TiskNahledVychoziSestavy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_TiskNahledVychoziSestavy.Name = "toolStripButton_TiskNahledVychoziSestavy";
            this.toolStripButton_TiskNahledVychoziSestavy.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_TiskNahledVychoziSestavy.Text = "&Náhled tisku výchozí sestavy";
            this.toolStripButton_TiskNahledVychoziSestavy.Click += new System.EventHandler(this.toolStripButton_TiskNahledVychoziSestavy_Click);
            // 
            // toolStripButton_TiskoveSestavy
            // 
            this.toolStripButton_TiskoveSestavy.AutoSize = false;
            this.toolStripButton_TiskoveSestavy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_TiskoveSestavy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_TiskoveSestavy.Image")));
            this.toolStripButton_TiskoveSestavy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_TiskoveSestavy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_TiskoveSestavy.Name = "toolStripButton_TiskoveSestavy";
            this.toolStripButton_TiskoveSestavy.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_TiskoveSestavy.Text = "Tiskové &sestavy";
            this.toolStripButton_TiskoveSestavy.Click += new System.EventHandler(this.toolStripButton_TiskoveSestavy_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 56);
            // 
            // toolStripButton_DochazkaDenni
            // 
            this.toolStripButton_DochazkaDenni.AutoSize = false;
            this.toolStripButton_DochazkaDenni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_DochazkaDenni.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DochazkaDenni.Image")));
            this.toolStripButton_DochazkaDenni.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_DochazkaDenni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DochazkaDenni.Name = "toolStripButton_DochazkaDenni";
            this.toolStripButton_DochazkaDenni.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_DochazkaDenni.Text = "Denní docházka";
            this.toolStripButton_DochazkaDenni.Click += new System.EventHandler(this.toolStripButton_DochazkaDenni_Click);
            // 
            // toolStripButton_DochazkaSouhrn
            // 
            this.toolStripButton_DochazkaSouhrn.AutoSize = false;
            this.toolStripButton_DochazkaSouhrn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_DochazkaSouhrn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DochazkaSouhrn.Image")));
            this.toolStripButton_DochazkaSouhrn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_DochazkaSouhrn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DochazkaSouhrn.Name = "toolStripButton_DochazkaSouhrn";
            this.toolStripButton_DochazkaSouhrn.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_DochazkaSouhrn.Text = "Souhrnná docházka";
            this.toolStripButton_DochazkaSouhrn.Click += new System.EventHandler(this.toolStripButton_DochazkaSouhrn_Click);
            // 
            // toolStripButton_StahnoutDochazku
            // 
            this.toolStripButton_StahnoutDochazku.AutoSize = false;
            this.toolStripButton_StahnoutDochazku.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_StahnoutDochazku.Image = global::RalnoRia.Properties.Resources.icons8_update_left_rotation_32;
            this.toolStripButton_StahnoutDochazku.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_StahnoutDochazku.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_StahnoutDochazku.Name = "toolStripButton_StahnoutDochazku";
            this.toolStripButton_StahnoutDochazku.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_StahnoutDochazku.Text = "Stažení docházky";
            this.toolStripButton_StahnoutDochazku.Click += new System.EventHandler(this.toolStripButton_StahnoutDochazku_Click);
            // 
            // toolStripButton_StazenaDochazka
            // 
            this.toolStripButton_StazenaDochazka.AutoSize = false;
            this.toolStripButton_StazenaDochazka.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_StazenaDochazka.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_StazenaDochazka.Image")));
            this.toolStripButton_StazenaDochazka.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_StazenaDochazka.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_StazenaDochazka.Name = "toolStripButton_StazenaDochazka";
            this.toolStripButton_StazenaDochazka.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_StazenaDochazka.Text = "Stažená data docházky";
            this.toolStripButton_StazenaDochazka.Click += new System.EventHandler(this.toolStripButton_StazenaDochazka_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 56);
            // 
            // toolStripButton_Napoveda
            // 
            this.toolStripButton_Napoveda.AutoSize = false;
            this.toolStripButton_Napoveda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Napoveda.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Napoveda.Image")));
            this.toolStripButton_Napoveda.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Napoveda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Napoveda.Name = "toolStripButton_Napoveda";
            this.toolStripButton_Napoveda.Size = new System.Drawing.Size(40, 40);
            this.toolStripButton_Napoveda.Text = "Nápověda";
            this.toolStripButton_Napoveda.ToolTipText = "Technická podpora";
            this.toolStripButton_Napoveda.Click += new System.EventHandler(this.toolStripButton_Napoveda_Click);
            // 
            // toolStrip_frmMain
            // 
            this.toolStrip_frmMain.AutoSize = false;
            this.toolStrip_frmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ZavritAgendu,
            this.toolStripSeparator7,
            this.toolStripButton_TiskVychoziSestavy,
            this.toolStripButton_TiskNahledVychoziSestavy,
            this.toolStripButton_TiskoveSestavy,
            this.toolStripSeparator6,
            this.toolStripButton_DochazkaDenni,
            this.toolStripButton_DochazkaDenniVsichniZamestnanci,
            this.toolStripButton_DochazkaSouhrn,
            this.toolStripButton_Absence,
            this.toolStripButton_AbsenceSouhrn,
            this.toolStripButton_Zamestnanci,
            this.toolStripSeparator9,
            this.toolStripButton_SeznamPrichoduOdchodu,
            this.toolStripButton_StazenaDochazka,
            this.toolStripButton_StahnoutDochazku,
            this.toolStripButton_StahnoutDochazkuMK,
            this.toolStripSeparator8,
            this.toolStripButton_Napoveda});
            this.toolStrip_frmMain.Location = new System.Drawing.Point(0, 24);
            this.toolStrip_frmMain.Name = "toolStrip_frmMain";
            this.toolStrip_frmMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip_frmMain.Size = new System.Drawing.Size(1264, 56);
            this.toolStrip_frmMain.TabIndex = 2;
            this.toolStrip_frmMain.Text = "toolStrip1";
            // 
            // toolStripButton_DochazkaDenniVsichniZamestnanci
            // 
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.AutoSize = false;
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DochazkaDenniVsichniZamestnanci.Image")));
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.Name = "toolStripButton_DochazkaDenniVsichniZamestnanci";
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.Text = "Denní přehled docházky - všichni zaměstnanci";
            this.toolStripButton_DochazkaDenniVsichniZamestnanci.Click += new System.EventHandler(this.toolStripButton_DochazkaDenniVsichniZamestnanci_Click);
            // 
            // toolStripButton_Absence
            // 
            this.toolStripButton_Absence.AutoSize = false;
            this.toolStripButton_Absence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Absence.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Absence.Image")));
            this.toolStripButton_Absence.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Absence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Absence.Name = "toolStripButton_Absence";
            this.toolStripButton_Absence.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_Absence.Text = "Absence";
            this.toolStripButton_Absence.Click += new System.EventHandler(this.toolStripButton_Absence_Click);
            // 
            // toolStripButton_AbsenceSouhrn
            // 
            this.toolStripButton_AbsenceSouhrn.AutoSize = false;
            this.toolStripButton_AbsenceSouhrn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_AbsenceSouhrn.Image = global::RalnoRia.Properties.Resources.icon_absence_vsichni_zam_32x32;
            this.toolStripButton_AbsenceSouhrn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_AbsenceSouhrn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AbsenceSouhrn.Name = "toolStripButton_AbsenceSouhrn";
            this.toolStripButton_AbsenceSouhrn.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_AbsenceSouhrn.Text = "Absence - všichni zaměstnanci";
            this.toolStripButton_AbsenceSouhrn.Click += new System.EventHandler(this.toolStripButton_AbsenceSouhrn_Click);
            // 
            // toolStripButton_Zamestnanci
            // 
            this.toolStripButton_Zamestnanci.AutoSize = false;
            this.toolStripButton_Zamestnanci.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Zamestnanci.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Zamestnanci.Image")));
            this.toolStripButton_Zamestnanci.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Zamestnanci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Zamestnanci.Name = "toolStripButton_Zamestnanci";
            this.toolStripButton_Zamestnanci.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_Zamestnanci.Text = "Seznam zaměstnanců";
            this.toolStripButton_Zamestnanci.Click += new System.EventHandler(this.toolStripButton_Zamestnanci_Click);
            // 
            // toolStripButton_SeznamPrichoduOdchodu
            // 
            this.toolStripButton_SeznamPrichoduOdchodu.AutoSize = false;
            this.toolStripButton_SeznamPrichoduOdchodu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SeznamPrichoduOdchodu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SeznamPrichoduOdchodu.Image")));
            this.toolStripButton_SeznamPrichoduOdchodu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_SeznamPrichoduOdchodu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SeznamPrichoduOdchodu.Name = "toolStripButton_SeznamPrichoduOdchodu";
            this.toolStripButton_SeznamPrichoduOdchodu.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_SeznamPrichoduOdchodu.Text = "Souhrnný přehled událostí";
            this.toolStripButton_SeznamPrichoduOdchodu.Click += new System.EventHandler(this.toolStripButton_SeznamPrichoduOdchodu_Click);
            // 
            // toolStripButton_StahnoutDochazkuMK
            // 
            this.toolStripButton_StahnoutDochazkuMK.AutoSize = false;
            this.toolStripButton_StahnoutDochazkuMK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_StahnoutDochazkuMK.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_StahnoutDochazkuMK.Image")));
            this.toolStripButton_StahnoutDochazkuMK.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_StahnoutDochazkuMK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_StahnoutDochazkuMK.Name = "toolStripButton_StahnoutDochazkuMK";
            this.toolStripButton_StahnoutDochazkuMK.Size = new System.Drawing.Size(50, 50);
            this.toolStripButton_StahnoutDochazkuMK.Text = "Stažení docházky";
            this.toolStripButton_StahnoutDochazkuMK.Visible = false;
            this.toolStripButton_StahnoutDochazkuMK.Click += new System.EventHandler(this.toolStripButton_StahnoutDochazkuMK_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 56);
            // 
            // backgroundWorker_CheckUpdate
            // 
            this.backgroundWorker_CheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_CheckUpdate_DoWork);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 80);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 790);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // timer_StazeniDat
            // 
            this.timer_StazeniDat.Enabled = true;
            this.timer_StazeniDat.Interval = 60000;
            this.timer_StazeniDat.Tick += new System.EventHandler(this.timer_StazeniDat_Tick);
            // 
            // contextMenuStrip_InfoSWM
            // 
            this.contextMenuStrip_InfoSWM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ViceInformaci,
            this.toolStripMenuItem_SkrytSWMInfo});
            this.contextMenuStrip_InfoSWM.Name = "contextMenuStrip_Update";
            this.contextMenuStrip_InfoSWM.Size = new System.Drawing.Size(196, 48);
            // 
            // toolStripMenuItem_ViceInformaci
            // 
            this.toolStripMenuItem_ViceInformaci.Name = "toolStripMenuItem_ViceInformaci";
            this.toolStripMenuItem_ViceInformaci.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem_ViceInformaci.Text = "Zobrazit více informací";
            this.toolStripMenuItem_ViceInformaci.Click += new System.EventHandler(this.toolStripMenuItem_ViceInformaci_Click);
            // 
            // toolStripMenuItem_SkrytSWMInfo
            // 
            this.toolStripMenuItem_SkrytSWMInfo.Name = "toolStripMenuItem_SkrytSWMInfo";
            this.toolStripMenuItem_SkrytSWMInfo.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem_SkrytSWMInfo.Text = "Skrýt";
            this.toolStripMenuItem_SkrytSWMInfo.Click += new System.EventHandler(this.toolStripMenuItem_SkrytSWMInfo_Click);
            // 
            // toolStrip_frmMain_InfoSWM
            // 
            this.toolStrip_frmMain_InfoSWM.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_frmMain_InfoSWM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_KonecSWMNew,
            this.toolStripButtonSWM_Skryt,
            this.toolStripButtonSWM_Licence});
            this.toolStrip_frmMain_InfoSWM.Location = new System.Drawing.Point(3, 80);
            this.toolStrip_frmMain_InfoSWM.Name = "toolStrip_frmMain_InfoSWM";
            this.toolStrip_frmMain_InfoSWM.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_frmMain_InfoSWM.Size = new System.Drawing.Size(1261, 25);
            this.toolStrip_frmMain_InfoSWM.TabIndex = 10;
            // 
            // toolStripStatusLabel_KonecSWMNew
            // 
            this.toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toolStripStatusLabel_KonecSWMNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_KonecSWMNew.Name = "toolStripStatusLabel_KonecSWMNew";
            this.toolStripStatusLabel_KonecSWMNew.Size = new System.Drawing.Size(125, 20);
            this.toolStripStatusLabel_KonecSWMNew.Text = "Blíží se konec podpory";
            // 
            // toolStripButtonSWM_Skryt
            // 
            this.toolStripButtonSWM_Skryt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSWM_Skryt.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonSWM_Skryt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSWM_Skryt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSWM_Skryt.Image")));
            this.toolStripButtonSWM_Skryt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSWM_Skryt.Name = "toolStripButtonSWM_Skryt";
            this.toolStripButtonSWM_Skryt.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonSWM_Skryt.Text = "  Skrýt  ";
            this.toolStripButtonSWM_Skryt.Click += new System.EventHandler(this.toolStripButtonSWM_Skryt_Click);
            // 
            // toolStripButtonSWM_Licence
            // 
            this.toolStripButtonSWM_Licence.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSWM_Licence.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonSWM_Licence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSWM_Licence.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSWM_Licence.Image")));
            this.toolStripButtonSWM_Licence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSWM_Licence.Name = "toolStripButtonSWM_Licence";
            this.toolStripButtonSWM_Licence.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonSWM_Licence.Text = "Licence";
            this.toolStripButtonSWM_Licence.Click += new System.EventHandler(this.toolStripButtonSWM_Licence_Click);
            // 
            // backgroundWorker_CheckLicence
            // 
            this.backgroundWorker_CheckLicence.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_CheckLicence_DoWork);
            // 
            // toolStrip_frmMain_UpdateApp
            // 
            this.toolStrip_frmMain_UpdateApp.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_frmMain_UpdateApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_UpdateApp,
            this.toolStripButtonUpdateApp_Skryt,
            this.toolStripButtonUpdateApp_JizNezobrazovat,
            this.toolStripButtonUpdateApp_Update});
            this.toolStrip_frmMain_UpdateApp.Location = new System.Drawing.Point(3, 105);
            this.toolStrip_frmMain_UpdateApp.Name = "toolStrip_frmMain_UpdateApp";
            this.toolStrip_frmMain_UpdateApp.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_frmMain_UpdateApp.Size = new System.Drawing.Size(1261, 25);
            this.toolStrip_frmMain_UpdateApp.TabIndex = 12;
            // 
            // toolStripStatusLabel_UpdateApp
            // 
            this.toolStripStatusLabel_UpdateApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toolStripStatusLabel_UpdateApp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_UpdateApp.Name = "toolStripStatusLabel_UpdateApp";
            this.toolStripStatusLabel_UpdateApp.Size = new System.Drawing.Size(181, 20);
            this.toolStripStatusLabel_UpdateApp.Text = "Je k dispozici update YYYY.M.D.X";
            // 
            // toolStripButtonUpdateApp_Skryt
            // 
            this.toolStripButtonUpdateApp_Skryt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUpdateApp_Skryt.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonUpdateApp_Skryt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUpdateApp_Skryt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUpdateApp_Skryt.Image")));
            this.toolStripButtonUpdateApp_Skryt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpdateApp_Skryt.Name = "toolStripButtonUpdateApp_Skryt";
            this.toolStripButtonUpdateApp_Skryt.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonUpdateApp_Skryt.Text = "  Skrýt  ";
            this.toolStripButtonUpdateApp_Skryt.Click += new System.EventHandler(this.toolStripButtonUpdateApp_Skryt_Click);
            // 
            // toolStripButtonUpdateApp_JizNezobrazovat
            // 
            this.toolStripButtonUpdateApp_JizNezobrazovat.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUpdateApp_JizNezobrazovat.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonUpdateApp_JizNezobrazovat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUpdateApp_JizNezobrazovat.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUpdateApp_JizNezobrazovat.Image")));
            this.toolStripButtonUpdateApp_JizNezobrazovat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpdateApp_JizNezobrazovat.Name = "toolStripButtonUpdateApp_JizNezobrazovat";
            this.toolStripButtonUpdateApp_JizNezobrazovat.Size = new System.Drawing.Size(96, 22);
            this.toolStripButtonUpdateApp_JizNezobrazovat.Text = "Již nezobrazovat";
            this.toolStripButtonUpdateApp_JizNezobrazovat.Click += new System.EventHandler(this.toolStripButtonUpdateApp_JizNezobrazovat_Click);
            // 
            // toolStripButtonUpdateApp_Update
            // 
            this.toolStripButtonUpdateApp_Update.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUpdateApp_Update.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonUpdateApp_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUpdateApp_Update.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUpdateApp_Update.Image")));
            this.toolStripButtonUpdateApp_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpdateApp_Update.Name = "toolStripButtonUpdateApp_Update";
            this.toolStripButtonUpdateApp_Update.Size = new System.Drawing.Size(76, 22);
            this.toolStripButtonUpdateApp_Update.Text = "Aktualizovat";
            this.toolStripButtonUpdateApp_Update.Click += new System.EventHandler(this.toolStripButtonUpdateApp_Update_Click);
            // 
            // toolStrip_frmMain_Alert
            // 
            this.toolStrip_frmMain_Alert.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_frmMain_Alert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Alert,
            this.toolStripButtonAlert_Skryt,
            this.toolStripButtonAlert_JizNezobrazovat});
            this.toolStrip_frmMain_Alert.Location = new System.Drawing.Point(3, 130);
            this.toolStrip_frmMain_Alert.Name = "toolStrip_frmMain_Alert";
            this.toolStrip_frmMain_Alert.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_frmMain_Alert.Size = new System.Drawing.Size(1261, 25);
            this.toolStrip_frmMain_Alert.TabIndex = 14;
            // 
            // toolStripStatusLabel_Alert
            // 
            this.toolStripStatusLabel_Alert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toolStripStatusLabel_Alert.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel_Alert.Name = "toolStripStatusLabel_Alert";
            this.toolStripStatusLabel_Alert.Size = new System.Drawing.Size(104, 20);
            this.toolStripStatusLabel_Alert.Text = "Alert z Update.xml";
            // 
            // toolStripButtonAlert_Skryt
            // 
            this.toolStripButtonAlert_Skryt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonAlert_Skryt.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonAlert_Skryt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAlert_Skryt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAlert_Skryt.Image")));
            this.toolStripButtonAlert_Skryt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAlert_Skryt.Name = "toolStripButtonAlert_Skryt";
            this.toolStripButtonAlert_Skryt.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonAlert_Skryt.Text = "  Skrýt  ";
            this.toolStripButtonAlert_Skryt.Click += new System.EventHandler(this.toolStripButtonAlert_Skryt_Click);
            // 
            // toolStripButtonAlert_JizNezobrazovat
            // 
            this.toolStripButtonAlert_JizNezobrazovat.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonAlert_JizNezobrazovat.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonAlert_JizNezobrazovat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAlert_JizNezobrazovat.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAlert_JizNezobrazovat.Image")));
            this.toolStripButtonAlert_JizNezobrazovat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAlert_JizNezobrazovat.Name = "toolStripButtonAlert_JizNezobrazovat";
            this.toolStripButtonAlert_JizNezobrazovat.Size = new System.Drawing.Size(96, 22);
            this.toolStripButtonAlert_JizNezobrazovat.Text = "Již nezobrazovat";
            this.toolStripButtonAlert_JizNezobrazovat.Click += new System.EventHandler(this.toolStripButtonAlert_JizNezobrazovat_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1264, 890);
            this.Controls.Add(this.toolStrip_frmMain_Alert);
            this.Controls.Add(this.toolStrip_frmMain_UpdateApp);
            this.Controls.Add(this.toolStrip_frmMain_InfoSWM);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip_frmMain);
            this.Controls.Add(this.statusStrip_frmMain);
            this.Controls.Add(this.menuStrip_frmMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip_frmMain;
            this.MinimumSize = new System.Drawing.Size(1050, 768);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Docházkový systém pro MyGALSANIX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.menuStrip_frmMain.ResumeLayout(false);
            this.menuStrip_frmMain.PerformLayout();
            this.statusStrip_frmMain.ResumeLayout(false);
            this.statusStrip_frmMain.PerformLayout();
            this.toolStrip_frmMain.ResumeLayout(false);
            this.toolStrip_frmMain.PerformLayout();
            this.contextMenuStrip_InfoSWM.ResumeLayout(false);
            this.toolStrip_frmMain_InfoSWM.ResumeLayout(false);
            this.toolStrip_frmMain_InfoSWM.PerformLayout();
            this.toolStrip_frmMain_UpdateApp.ResumeLayout(false);
            this.toolStrip_frmMain_UpdateApp.PerformLayout();
            this.toolStrip_frmMain_Alert.ResumeLayout(false);
            this.toolStrip_frmMain_Alert.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_frmMain;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_NewLogin;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_ZmenaHesla;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_Nastroje;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_Zalohovani;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_ZavritAgendu;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_ZavritVsechnyAgendy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Soubor_Konec;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_GlobalniNastaveni;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_UzivatelePrava;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Seznamy;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka_Zamestnanec;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka_Souhrn;
        private System.Windows.Forms.ToolTip toolTip_frmMain;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka_StazeniDat;
        public System.Windows.Forms.StatusStrip statusStrip_frmMain;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_PrihlasenyUzivatel;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Separator1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DataK;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_VerzeProgramu;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Separator2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Firma;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Separator3;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Logy;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_OProgramu;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody;
        private System.Windows.Forms.ToolStrip toolStrip_frmMain;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZavritAgendu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton_TiskVychoziSestavy;
        private System.Windows.Forms.ToolStripButton toolStripButton_TiskNahledVychoziSestavy;
        private System.Windows.Forms.ToolStripButton toolStripButton_TiskoveSestavy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton_DochazkaDenni;
        private System.Windows.Forms.ToolStripButton toolStripButton_DochazkaSouhrn;
        private System.Windows.Forms.ToolStripButton toolStripButton_StahnoutDochazku;
        private System.Windows.Forms.ToolStripButton toolStripButton_StazenaDochazka;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton_Napoveda;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_KontrolyDat;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_KontrolyDat_Maily;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_Licence;
        private System.Windows.Forms.ToolStripButton toolStripButton_Absence;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka_Absence;
        private System.Windows.Forms.ToolStripButton toolStripButton_DochazkaDenniVsichniZamestnanci;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_Aktualizace;
        internal System.ComponentModel.BackgroundWorker backgroundWorker_CheckUpdate;
        private System.Windows.Forms.Splitter splitter1;
        internal System.Windows.Forms.Timer timer_StazeniDat;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_Jazyk;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_Jazyk_CZ;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_Jazyk_SK;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_InfoSWM;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ViceInformaci;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SkrytSWMInfo;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat;
        private System.Windows.Forms.ToolStripButton toolStripButton_Zamestnanci;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Nastaveni_Seznamy_Absence;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Napoveda_Podpora;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti;
        private System.Windows.Forms.ToolStripButton toolStripButton_SeznamPrichoduOdchodu;
        private System.Windows.Forms.ToolStrip toolStrip_frmMain_InfoSWM;
        private System.Windows.Forms.ToolStripButton toolStripButtonSWM_Skryt;
        private System.Windows.Forms.ToolStripButton toolStripButtonSWM_Licence;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_KonecSWMNew;
        internal System.ComponentModel.BackgroundWorker backgroundWorker_CheckLicence;
        private System.Windows.Forms.ToolStrip toolStrip_frmMain_UpdateApp;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_UpdateApp;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdateApp_Skryt;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdateApp_Update;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdateApp_JizNezobrazovat;
        private System.Windows.Forms.ToolStripButton toolStripButton_StahnoutDochazkuMK;
        private System.Windows.Forms.ToolStrip toolStrip_frmMain_Alert;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Alert;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlert_Skryt;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlert_JizNezobrazovat;
        private System.Windows.Forms.ToolStripButton toolStripButton_AbsenceSouhrn;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_frmMain_Dochazka_AbsenceSouhrn;
    }
}
