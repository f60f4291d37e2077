namespace RalnoRia
{
  public partial class frmNastaveni_UzivatelskaPrava
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label lblUzivatel;
    internal System.Windows.Forms.Panel PanelBtn;
    internal System.Windows.Forms.Button btnNastavitPrava;
    internal System.Windows.Forms.Button btnVloziPrava;
    internal System.Windows.Forms.Button btnKopirovatPrava;
    private System.Windows.Forms.TextBox txtSchrankaPrav;
    private System.Windows.Forms.Label lblInfoSchranka;
    internal System.Windows.Forms.Button btnResetHesla;
    internal System.Windows.Forms.Button btnEditovatUzivatele;
    internal System.Windows.Forms.Button btnPridatUzivatele;
    private System.Windows.Forms.CheckBox chkNeaktivniUzivatele;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmNastaveni_UzivatelskaPrava;
    private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava;
    private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava;
    private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele;
    private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele;
    private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla;
    internal System.Windows.Forms.DataGridView dataGridView_Uzivatele;
    private System.Windows.Forms.DataGridViewTextBoxColumn colUzivatelID;
    private System.Windows.Forms.DataGridViewTextBoxColumn colUzivatelJmeno;
    private System.Windows.Forms.TabControl tabControlPrava;
    private System.Windows.Forms.TabPage tabPagePravaAplikace;
    private System.Windows.Forms.TreeView treeView_Prava;
    private System.Windows.Forms.TabPage tabPagePravaZamestnanci;
    private System.Windows.Forms.CheckBox chkZobrazitNeaktivniZamestnance;
    private System.Windows.Forms.DataGridView dataGridView_Zamestnanci;
    private System.Windows.Forms.CheckBox chkPravoEditaceCheckAll;
    private System.Windows.Forms.CheckBox chkPravoZobrazeniCheckAll;
    private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanecID;
    private System.Windows.Forms.DataGridViewTextBoxColumn colZamestnanec;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colZobrazeni;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colEditace;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_UzivatelskaPrava));
            this.dataGridView_Uzivatele = new System.Windows.Forms.DataGridView();
            this.colUzivatelID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUzivatelJmeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUzivatel = new System.Windows.Forms.Label();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnResetHesla = new System.Windows.Forms.Button();
            this.btnEditovatUzivatele = new System.Windows.Forms.Button();
            this.btnPridatUzivatele = new System.Windows.Forms.Button();
            this.btnVloziPrava = new System.Windows.Forms.Button();
            this.btnKopirovatPrava = new System.Windows.Forms.Button();
            this.btnNastavitPrava = new System.Windows.Forms.Button();
            this.txtSchrankaPrav = new System.Windows.Forms.TextBox();
            this.lblInfoSchranka = new System.Windows.Forms.Label();
            this.chkNeaktivniUzivatele = new System.Windows.Forms.CheckBox();
            this.tabControlPrava = new System.Windows.Forms.TabControl();
            this.tabPagePravaAplikace = new System.Windows.Forms.TabPage();
            this.treeView_Prava = new System.Windows.Forms.TreeView();
            this.tabPagePravaZamestnanci = new System.Windows.Forms.TabPage();
            this.chkPravoEditaceCheckAll = new System.Windows.Forms.CheckBox();
            this.chkPravoZobrazeniCheckAll = new System.Windows.Forms.CheckBox();
            this.chkZobrazitNeaktivniZamestnance = new System.Windows.Forms.CheckBox();
            this.dataGridView_Zamestnanci = new System.Windows.Forms.DataGridView();
            this.colZamestnanecID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZamestnanec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZobrazeni = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEditace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Uzivatele)).BeginInit();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava.SuspendLayout();
            this.PanelBtn.SuspendLayout();
            this.tabControlPrava.SuspendLayout();
            this.tabPagePravaAplikace.SuspendLayout();
            this.tabPagePravaZamestnanci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Uzivatele
            // 
            this.dataGridView_Uzivatele.AllowUserToAddRows = false;
            this.dataGridView_Uzivatele.AllowUserToDeleteRows = false;
            this.dataGridView_Uzivatele.AllowUserToResizeColumns = false;
            this.dataGridView_Uzivatele.AllowUserToResizeRows = false;
            this.dataGridView_Uzivatele.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Uzivatele.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_Uzivatele.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Uzivatele.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUzivatelID,
            this.colUzivatelJmeno});
            this.dataGridView_Uzivatele.ContextMenuStrip = this.contextMenuStrip_frmNastaveni_UzivatelskaPrava;
            this.dataGridView_Uzivatele.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Uzivatele.Location = new System.Drawing.Point(6, 44);
            this.dataGridView_Uzivatele.MultiSelect = false;
            this.dataGridView_Uzivatele.Name = "dataGridView_Uzivatele";
            this.dataGridView_Uzivatele.RowHeadersVisible = false;
            this.dataGridView_Uzivatele.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Uzivatele.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Uzivatele.Size = new System.Drawing.Size(213, 410);
            this.dataGridView_Uzivatele.TabIndex = 0;
            this.dataGridView_Uzivatele.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Uzivatele_CellMouseDown);
            this.dataGridView_Uzivatele.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Uzivatele_RowEnter);
            this.dataGridView_Uzivatele.SelectionChanged += new System.EventHandler(this.dataGridView_Uzivatele_SelectionChanged);
            // 
            // colUzivatelID
            // 
            this.colUzivatelID.HeaderText = "UzivatelID";
            this.colUzivatelID.Name = "colUzivatelID";
            this.colUzivatelID.Visible = false;
            // 
            // colUzivatelJmeno
            // 
            this.colUzivatelJmeno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUzivatelJmeno.FillWeight = 200F;
            this.colUzivatelJmeno.HeaderText = "Jméno uživatele ( login )";
            this.colUzivatelJmeno.Name = "colUzivatelJmeno";
            // 
            // contextMenuStrip_frmNastaveni_UzivatelskaPrava
            // 
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava,
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava,
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele,
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele,
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla});
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava.Name = "contextMenuStrip_frmNastaveni_UzivatelskaPrava";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava.Size = new System.Drawing.Size(203, 114);
            // 
            // contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava
            // 
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava.Name = "contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava.Size = new System.Drawing.Size(202, 22);
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava.Text = "Zkopírovat práva";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava.Click += new System.EventHandler(this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ZkopirovatPrava_Click);
            // 
            // contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava
            // 
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava.Name = "contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava.Size = new System.Drawing.Size(202, 22);
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava.Text = "Vložit zkopírovaná práva";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava.Click += new System.EventHandler(this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_VlozitPrava_Click);
            // 
            // contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele
            // 
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele.Name = "contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele.Size = new System.Drawing.Size(202, 22);
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele.Text = "Přidat uživatele";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele.Click += new System.EventHandler(this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_PridatUzivatele_Click);
            // 
            // contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele
            // 
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele.Name = "contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele.Size = new System.Drawing.Size(202, 22);
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele.Text = "Editovat uživatele";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele.Click += new System.EventHandler(this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_EditovatUzivatele_Click);
            // 
            // contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla
            // 
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla.Name = "contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla.Size = new System.Drawing.Size(202, 22);
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla.Text = "Reset hesla uživatele";
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla.Click += new System.EventHandler(this.contextMenuStrip_frmNastaveni_UzivatelskaPrava_ResetHesla_Click);
            // 
            // lblUzivatel
            // 
            this.lblUzivatel.AutoSize = true;
            this.lblUzivatel.Location = new System.Drawing.Point(9, 28);
            this.lblUzivatel.Name = "lblUzivatel";
            this.lblUzivatel.Size = new System.Drawing.Size(84, 13);
            this.lblUzivatel.TabIndex = 2;
            this.lblUzivatel.Text = "Vybraný uživatel";
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnResetHesla);
            this.PanelBtn.Controls.Add(this.btnEditovatUzivatele);
            this.PanelBtn.Controls.Add(this.btnPridatUzivatele);
            this.PanelBtn.Controls.Add(this.btnVloziPrava);
            this.PanelBtn.Controls.Add(this.btnKopirovatPrava);
            this.PanelBtn.Controls.Add(this.btnNastavitPrava);
            this.PanelBtn.Location = new System.Drawing.Point(647, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(115, 464);
            this.PanelBtn.TabIndex = 142;
            // 
            // btnResetHesla
            // 
            this.btnResetHesla.Location = new System.Drawing.Point(6, 289);
            this.btnResetHesla.Name = "btnResetHesla";
            this.btnResetHesla.Size = new System.Drawing.Size(104, 40);
            this.btnResetHesla.TabIndex = 172;
            this.btnResetHesla.TabStop = false;
            this.btnResetHesla.Text = "Reset hesla";
            this.btnResetHesla.UseVisualStyleBackColor = true;
            this.btnResetHesla.Click += new System.EventHandler(this.btnResetHesla_Click);
            // 
            // btnEditovatUzivatele
            // 
            this.btnEditovatUzivatele.Location = new System.Drawing.Point(6, 239);
            this.btnEditovatUzivatele.Name = "btnEditovatUzivatele";
            this.btnEditovatUzivatele.Size = new System.Drawing.Size(104, 40);
            this.btnEditovatUzivatele.TabIndex = 171;
            this.btnEditovatUzivatele.TabStop = false;
            this.btnEditovatUzivatele.Text = "Editovat uživatele";
            this.btnEditovatUzivatele.UseVisualStyleBackColor = true;
            this.btnEditovatUzivatele.Click += new System.EventHandler(this.btnEditovatUzivatele_Click);
            // 
            // btnPridatUzivatele
            // 
            this.btnPridatUzivatele.Location = new System.Drawing.Point(6, 189);
            this.btnPridatUzivatele.Name = "btnPridatUzivatele";
            this.btnPridatUzivatele.Size = new System.Drawing.Size(104, 40);
            this.btnPridatUzivatele.TabIndex = 170;
            this.btnPridatUzivatele.TabStop = false;
            this.btnPridatUzivatele.Text = "Přidat uživatele";
            this.btnPridatUzivatele.UseVisualStyleBackColor = true;
            this.btnPridatUzivatele.Click += new System.EventHandler(this.btnPridatUzivatele_Click);
            // 
            // btnVloziPrava
            // 
            this.btnVloziPrava.Location = new System.Drawing.Point(6, 138);
            this.btnVloziPrava.Name = "btnVloziPrava";
            this.btnVloziPrava.Size = new System.Drawing.Size(104, 40);
            this.btnVloziPrava.TabIndex = 169;
            this.btnVloziPrava.TabStop = false;
            this.btnVloziPrava.Text = "Vložit práva";
            this.btnVloziPrava.UseVisualStyleBackColor = true;
            this.btnVloziPrava.Click += new System.EventHandler(this.btnVloziPrava_Click);
            // 
            // btnKopirovatPrava
            // 
            this.btnKopirovatPrava.Location = new System.Drawing.Point(6, 89);
            this.btnKopirovatPrava.Name = "btnKopirovatPrava";
            this.btnKopirovatPrava.Size = new System.Drawing.Size(104, 40);
            this.btnKopirovatPrava.TabIndex = 168;
            this.btnKopirovatPrava.TabStop = false;
            this.btnKopirovatPrava.Text = "Zkopírovat práva";
            this.btnKopirovatPrava.UseVisualStyleBackColor = true;
            this.btnKopirovatPrava.Click += new System.EventHandler(this.btnKopirovatPrava_Click);
            // 
            // btnNastavitPrava
            // 
            this.btnNastavitPrava.Location = new System.Drawing.Point(5, 41);
            this.btnNastavitPrava.Name = "btnNastavitPrava";
            this.btnNastavitPrava.Size = new System.Drawing.Size(104, 40);
            this.btnNastavitPrava.TabIndex = 155;
            this.btnNastavitPrava.TabStop = false;
            this.btnNastavitPrava.Text = "Nastavit práva";
            this.btnNastavitPrava.UseVisualStyleBackColor = true;
            this.btnNastavitPrava.Click += new System.EventHandler(this.btnNastavitPrava_Click);
            // 
            // txtSchrankaPrav
            // 
            this.txtSchrankaPrav.BackColor = System.Drawing.SystemColors.Control;
            this.txtSchrankaPrav.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchrankaPrav.ForeColor = System.Drawing.Color.ForestGreen;
            this.txtSchrankaPrav.Location = new System.Drawing.Point(235, 8);
            this.txtSchrankaPrav.Name = "txtSchrankaPrav";
            this.txtSchrankaPrav.ReadOnly = true;
            this.txtSchrankaPrav.Size = new System.Drawing.Size(397, 13);
            this.txtSchrankaPrav.TabIndex = 144;
            this.txtSchrankaPrav.TabStop = false;
            this.txtSchrankaPrav.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSchrankaPrav.Visible = false;
            // 
            // lblInfoSchranka
            // 
            this.lblInfoSchranka.AutoSize = true;
            this.lblInfoSchranka.Location = new System.Drawing.Point(200, 8);
            this.lblInfoSchranka.Name = "lblInfoSchranka";
            this.lblInfoSchranka.Size = new System.Drawing.Size(240, 13);
            this.lblInfoSchranka.TabIndex = 145;
            this.lblInfoSchranka.Text = "Vpravo skryté pole pro popis schránky bez border";
            this.lblInfoSchranka.Visible = false;
            // 
            // chkNeaktivniUzivatele
            // 
            this.chkNeaktivniUzivatele.AutoSize = true;
            this.chkNeaktivniUzivatele.Location = new System.Drawing.Point(11, 8);
            this.chkNeaktivniUzivatele.Name = "chkNeaktivniUzivatele";
            this.chkNeaktivniUzivatele.Size = new System.Drawing.Size(157, 17);
            this.chkNeaktivniUzivatele.TabIndex = 146;
            this.chkNeaktivniUzivatele.Text = "Zobrazit neaktivní uživatele";
            this.chkNeaktivniUzivatele.UseVisualStyleBackColor = true;
            this.chkNeaktivniUzivatele.CheckStateChanged += new System.EventHandler(this.chkNeaktivniUzivatele_CheckStateChanged);
            // 
            // tabControlPrava
            // 
            this.tabControlPrava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPrava.Controls.Add(this.tabPagePravaAplikace);
            this.tabControlPrava.Controls.Add(this.tabPagePravaZamestnanci);
            this.tabControlPrava.Location = new System.Drawing.Point(225, 23);
            this.tabControlPrava.Name = "tabControlPrava";
            this.tabControlPrava.SelectedIndex = 0;
            this.tabControlPrava.Size = new System.Drawing.Size(417, 436);
            this.tabControlPrava.TabIndex = 147;
            // 
            // tabPagePravaAplikace
            // 
            this.tabPagePravaAplikace.Controls.Add(this.treeView_Prava);
            this.tabPagePravaAplikace.Location = new System.Drawing.Point(4, 22);
            this.tabPagePravaAplikace.Name = "tabPagePravaAplikace";
            this.tabPagePravaAplikace.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePravaAplikace.Size = new System.Drawing.Size(409, 410);
            this.tabPagePravaAplikace.TabIndex = 0;
            this.tabPagePravaAplikace.Text = "Oprávnění v aplikaci";
            this.tabPagePravaAplikace.UseVisualStyleBackColor = true;
            // 
            // treeView_Prava
            // 
            this.treeView_Prava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView_Prava.CheckBoxes = true;
            this.treeView_Prava.Location = new System.Drawing.Point(6, 9);
            this.treeView_Prava.Name = "treeView_Prava";
            this.treeView_Prava.Size = new System.Drawing.Size(397, 401);
            this.treeView_Prava.TabIndex = 4;
            this.treeView_Prava.TabStop = false;
            this.treeView_Prava.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(treeView_Prava_BeforeCheck);
            this.treeView_Prava.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Prava_AfterCheck);
            this.treeView_Prava.DoubleClick += new System.EventHandler(this.treeView_Prava_DoubleClick);
            // 
            // tabPagePravaZamestnanci
            // 
            this.tabPagePravaZamestnanci.Controls.Add(this.chkPravoEditaceCheckAll);
            this.tabPagePravaZamestnanci.Controls.Add(this.chkPravoZobrazeniCheckAll);
            this.tabPagePravaZamestnanci.Controls.Add(this.chkZobrazitNeaktivniZamestnance);
            this.tabPagePravaZamestnanci.Controls.Add(this.dataGridView_Zamestnanci);
            this.tabPagePravaZamestnanci.Location = new System.Drawing.Point(4, 22);
            this.tabPagePravaZamestnanci.Name = "tabPagePravaZamestnanci";
            this.tabPagePravaZamestnanci.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePravaZamestnanci.Size = new System.Drawing.Size(409, 410);
            this.tabPagePravaZamestnanci.TabIndex = 1;
            this.tabPagePravaZamestnanci.Text = "Opravnění pro zaměstnance";
            this.tabPagePravaZamestnanci.UseVisualStyleBackColor = true;
            // 
            // chkPravoEditaceCheckAll
            // 
            this.chkPravoEditaceCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPravoEditaceCheckAll.AutoSize = true;
            this.chkPravoEditaceCheckAll.Location = new System.Drawing.Point(336, 12);
            this.chkPravoEditaceCheckAll.Name = "chkPravoEditaceCheckAll";
            this.chkPravoEditaceCheckAll.Size = new System.Drawing.Size(68, 17);
            this.chkPravoEditaceCheckAll.TabIndex = 6;
            this.chkPravoEditaceCheckAll.Text = "Ozn. vše";
            this.chkPravoEditaceCheckAll.UseVisualStyleBackColor = true;
            this.chkPravoEditaceCheckAll.CheckedChanged += new System.EventHandler(this.chkPravoEditaceCheckAll_CheckedChanged);
            // 
            // chkPravoZobrazeniCheckAll
            // 
            this.chkPravoZobrazeniCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPravoZobrazeniCheckAll.AutoSize = true;
            this.chkPravoZobrazeniCheckAll.Location = new System.Drawing.Point(263, 12);
            this.chkPravoZobrazeniCheckAll.Name = "chkPravoZobrazeniCheckAll";
            this.chkPravoZobrazeniCheckAll.Size = new System.Drawing.Size(68, 17);
            this.chkPravoZobrazeniCheckAll.TabIndex = 5;
            this.chkPravoZobrazeniCheckAll.Text = "Ozn. vše";
            this.chkPravoZobrazeniCheckAll.UseVisualStyleBackColor = true;
            this.chkPravoZobrazeniCheckAll.CheckedChanged += new System.EventHandler(this.chkPravoZobrazeniCheckAll_CheckedChanged);
            // 
            // chkZobrazitNeaktivniZamestnance
            // 
            this.chkZobrazitNeaktivniZamestnance.AutoSize = true;
            this.chkZobrazitNeaktivniZamestnance.Location = new System.Drawing.Point(6, 12);
            this.chkZobrazitNeaktivniZamestnance.Name = "chkZobrazitNeaktivniZamestnance";
            this.chkZobrazitNeaktivniZamestnance.Size = new System.Drawing.Size(178, 17);
            this.chkZobrazitNeaktivniZamestnance.TabIndex = 3;
            this.chkZobrazitNeaktivniZamestnance.Text = "Zobrazit neaktivní zaměstnance";
            this.chkZobrazitNeaktivniZamestnance.UseVisualStyleBackColor = true;
            this.chkZobrazitNeaktivniZamestnance.CheckedChanged += new System.EventHandler(this.chkZobrazitNeaktivniZamestnance_CheckedChanged);
            // 
            // dataGridView_Zamestnanci
            // 
            this.dataGridView_Zamestnanci.AllowUserToAddRows = false;
            this.dataGridView_Zamestnanci.AllowUserToDeleteRows = false;
            this.dataGridView_Zamestnanci.AllowUserToResizeRows = false;
            this.dataGridView_Zamestnanci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Zamestnanci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Zamestnanci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Zamestnanci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Zamestnanci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZamestnanecID,
            this.colZamestnanec,
            this.colZobrazeni,
            this.colEditace});
            this.dataGridView_Zamestnanci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_Zamestnanci.Location = new System.Drawing.Point(6, 35);
            this.dataGridView_Zamestnanci.MultiSelect = false;
            this.dataGridView_Zamestnanci.Name = "dataGridView_Zamestnanci";
            this.dataGridView_Zamestnanci.RowHeadersVisible = false;
            this.dataGridView_Zamestnanci.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_Zamestnanci.Size = new System.Drawing.Size(397, 369);
            this.dataGridView_Zamestnanci.TabIndex = 4;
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
            // colZamestnanec
            // 
            this.colZamestnanec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colZamestnanec.HeaderText = "Jméno";
            this.colZamestnanec.Name = "colZamestnanec";
            this.colZamestnanec.ReadOnly = true;
            this.colZamestnanec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // frmNastaveni_UzivatelskaPrava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 464);
            this.Controls.Add(this.chkNeaktivniUzivatele);
            this.Controls.Add(this.lblInfoSchranka);
            this.Controls.Add(this.txtSchrankaPrav);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.lblUzivatel);
            this.Controls.Add(this.dataGridView_Uzivatele);
            this.Controls.Add(this.tabControlPrava);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(778, 503);
            this.Name = "frmNastaveni_UzivatelskaPrava";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Práva uživatelů";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNastaveni_UzivatelskaPrava_FormClosed);
            this.Load += new System.EventHandler(this.frmNastaveni_UzivatelskaPrava_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Uzivatele)).EndInit();
            this.contextMenuStrip_frmNastaveni_UzivatelskaPrava.ResumeLayout(false);
            this.PanelBtn.ResumeLayout(false);
            this.tabControlPrava.ResumeLayout(false);
            this.tabPagePravaAplikace.ResumeLayout(false);
            this.tabPagePravaZamestnanci.ResumeLayout(false);
            this.tabPagePravaZamestnanci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Zamestnanci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion
  }
}
