/*
 * Loads each stored user setting into the dialog's controls when it opens and writes them all back
 * when OK is pressed. Settings are read with ClassSpolecneMetody.CtiUzivatelskeNastaveni and
 * written with ZapisUzivatelskeNastaveni, each with a type tag of "int" or "bol". Some values are
 * also copied into ClassGlobalniPromenne, so the running program gets them without reading them
 * again. After saving, OK resets the download timer, closes every open view in the main form and
 * then closes the dialog. Storno closes the dialog without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;
using System.IO.Ports;
using System.Media;


namespace RalnoRia
{
	public class frmNastaveni_UzivatelskaNastaveniProgramu : System.Windows.Forms.Form
	{
			
		#region  Windows Form Designer generated code 
		/// <summary>
		/// The previous-month combo is filled here, after InitializeComponent creates it and before
		/// Load sets its Text, because a DropDownList combo can only select an item that already
		/// exists.
		/// </summary>
		public frmNastaveni_UzivatelskaNastaveniProgramu() : base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
            DoplnCmbZobrazeniPredchozihoMesice();
		}
        private void frmNastaveni_UzivatelskaNastaveni_Load(System.Object sender, System.EventArgs e)
        {

            int intPoSpusteniZobrazitAgendu = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("PoSpusteniZobrazitAgendu", "int"));
            // The stored number is used directly as an index into the seven designer entries,
            // where 0 is "žádnou". It must lie between 0 and 6, or SelectedIndex throws.
            cmbFrmPoSpusteni.SelectedIndex = intPoSpusteniZobrazitAgendu;
            
            chkStahovatDataPriSpusteni.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("StahovatDataPriSpusteni", "bol"));

            bool bolStahovatDataPoIntervalu = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("StahovatDataPoIntervalu", "bol"));

            // The NumericUpDown throws if the value lies outside its range of 5 to 180. The empty
            // catch then keeps the designer default of 30, so a stored 2 shows as 30.
            try
            {
                numericUpDown_StahovatDataPoIntervalu.Value = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("IntervalStahovaniDat", "int"));
            }
            catch
            {}

            // Enabled is set here as well as in CheckedChanged. Setting Checked to false when it
            // is already false raises no event, so the handler alone would not run.
            if (bolStahovatDataPoIntervalu == true)
            {
                chkStahovatDataPoIntervalu.Checked = true;
                numericUpDown_StahovatDataPoIntervalu.Enabled = true;
            }
            else
            {
                chkStahovatDataPoIntervalu.Checked = false;
                numericUpDown_StahovatDataPoIntervalu.Enabled = false;
            }

            int intVyberZamestnancePoOtevreniAgendy = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", "int"));

            // The stored codes are 0, 1 and 3; there is no 2. Any other value, such as 2 or 7,
            // falls back to the first option, so exactly one radio button is always checked after
            // Load.
            switch (intVyberZamestnancePoOtevreniAgendy)
            {
                case 0:
                    opt0PosledniZobrazenyZamestnanec.Checked = true;
                    break;
                case 1:
                    opt1PosledniZobrazenyZamestnanecAgendy.Checked = true;
                    break;
                case 3:
                    opt3NevybiratZamestnance.Checked = true;
                    break;
                default:
                    opt0PosledniZobrazenyZamestnanec.Checked = true;
                    break;
            }

            int intTypZobrazeniJmenaZamestnance = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("TypZobrazeniZamestnance", "int"));
            // This index selects one of seven name layouts, where 0 is "výchozí". It must lie
            // between 0 and 6, as for the startup view.
            cmbZobrazeniJmenaZamestnance.SelectedIndex = intTypZobrazeniJmenaZamestnance;

            chkZobrazovatSouhrnCasuDesitkove.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("ZobrazovatSouhrnCasuDesitkove", "bol"));

            chkSkrytDetailniRozpisPD.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("SkrytDetailniRozpisPD", "bol"));

            chkSkrytRozpisSoNeSv.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("SkrytRozpisSoNeSv", "bol"));

            chkNezobrazovatBarevnePrvniPosledniUdalost.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("NezobrazovatBarevnePrvniPosledniUdalost", "bol"));


            int intDoXDneZobrazitPredchoziMesic = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("DoXDneZobrazitPredchoziMesic", "int"));
            // The value is matched by its text against the items 0 to 31. For example, 10 becomes
            // "10" and selects the eleventh item.
            cmbZobrazovaniPredchozihoMesice.Text = (intDoXDneZobrazitPredchoziMesic).ToString();


        }

        /// <summary>
        /// Adds the day numbers 0 through 31 as integers, 32 items in all. Their text is what Load
        /// matches and what btnOK_Click parses.
        /// </summary>
        private void DoplnCmbZobrazeniPredchozihoMesice()
        {
            for (int I = 0; I <= 31; ++I)
            {
                cmbZobrazovaniPredchozihoMesice.Items.Add(I);

            }
        }

        /// <summary>
        /// Nothing is written, so the stored settings and the globals keep their earlier values.
        /// </summary>
        private void btnStorno_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Writes every setting, updates the matching globals and the download timer, and only then
        /// closes the main form's views and this dialog.
        /// </summary>
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("PoSpusteniZobrazitAgendu", cmbFrmPoSpusteni.SelectedIndex, "int");

            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("StahovatDataPriSpusteni", chkStahovatDataPriSpusteni.Checked, "bol");

            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("StahovatDataPoIntervalu", chkStahovatDataPoIntervalu.Checked, "bol");

            // Value is a decimal from 5 to 180 in steps of 5, and it is stored with the "int" tag.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("IntervalStahovaniDat", numericUpDown_StahovatDataPoIntervalu.Value, "int");

            ClassGlobalniPromenne.bolStahovatDataPoIntervalu = chkStahovatDataPoIntervalu.Checked;

            // The timer receives the interval in minutes, for example 30 when the box is checked.
            // It receives 0 when the box is unchecked.
            if (chkStahovatDataPoIntervalu.Checked == true)
            {
                ClassSpolecneMetody.NastavTimerStahovaniDat(Convert.ToInt32(numericUpDown_StahovatDataPoIntervalu.Value));
            }
            else
            {
                ClassSpolecneMetody.NastavTimerStahovaniDat(0);
            }

            
            // These are three separate ifs, not an if-else chain. The radio buttons share one
            // group box, and Load checks one of them, so exactly one branch writes the code 0, 1
            // or 3.
            if (opt0PosledniZobrazenyZamestnanec.Checked == true)
	        {
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", 0 , "int");
                ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy = 0;
	        }
	        
            if (opt1PosledniZobrazenyZamestnanecAgendy.Checked == true)
	        {
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", 1, "int");
                ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy = 1;
	        }
	        if (opt3NevybiratZamestnance.Checked == true)
	        {
	            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", 3, "int");
                ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy = 3;
	        }



            // The global is set together with the stored value. SkrytDetailniRozpisPD,
            // SkrytRozpisSoNeSv and NezobrazovatBarevnePrvniPosledniUdalost are only stored here
            // and are not copied into globals.
            ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance = cmbZobrazeniJmenaZamestnance.SelectedIndex;
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("TypZobrazeniZamestnance", cmbZobrazeniJmenaZamestnance.SelectedIndex, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("ZobrazovatSouhrnCasuDesitkove", chkZobrazovatSouhrnCasuDesitkove.Checked, "bol");

            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("SkrytDetailniRozpisPD", chkSkrytDetailniRozpisPD.Checked, "bol");

            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("SkrytRozpisSoNeSv", chkSkrytRozpisSoNeSv.Checked, "bol");



            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("NezobrazovatBarevnePrvniPosledniUdalost", chkNezobrazovatBarevnePrvniPosledniUdalost.Checked, "bol");

            // This copies the checkbox state into the global flag, so decimal time totals take
            // effect without reading the setting again.
            if (chkZobrazovatSouhrnCasuDesitkove.Checked == true)
            {
                ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove = true;
            }
            else
            {
                ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove = false;
            }

            // The combo's text is parsed back into a day number. If it is not a number, for
            // example when no item is selected, the catch stores 0.
            int intDoXDneZobrazitPredchoziMesic = 0;
            try
            {
                intDoXDneZobrazitPredchoziMesic = Convert.ToInt32(cmbZobrazovaniPredchozihoMesice.Text);
            }
            catch
            {
                intDoXDneZobrazitPredchoziMesic = 0;
            }
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("DoXDneZobrazitPredchoziMesic", intDoXDneZobrazitPredchoziMesic, "int");

            // This runs only after every setting and global above has been written.
            ClassGlobalniPromenne.pubfrmMain.ZavriVsechnyAgendy();

            Close();

        }
		#endregion 

        /// <summary>
        /// Keeps the interval box usable only while interval downloading is checked. It also runs
        /// during Load whenever Checked actually changes.
        /// </summary>
        private void chkStahovatDataPoIntervalu_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStahovatDataPoIntervalu.Checked == true)
            {
                numericUpDown_StahovatDataPoIntervalu.Enabled = true;
            }
            else
            {
                numericUpDown_StahovatDataPoIntervalu.Enabled = false;
            }

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider and the ToolTip. It is disposed only when the
            // form is disposed explicitly, not when it is finalized.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_UzivatelskaNastaveniProgramu));
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.errorProvider_frmNastaveni_UzivatelskaNastaveni = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip_frmNastaveni_UzivatelskaNastaveni = new System.Windows.Forms.ToolTip(this.components);
            this.chkSkrytDetailniRozpisPD = new System.Windows.Forms.CheckBox();
            this.chkZobrazovatSouhrnCasuDesitkove = new System.Windows.Forms.CheckBox();
            this.chkSkrytRozpisSoNeSv = new System.Windows.Forms.CheckBox();
            this.chkNezobrazovatBarevnePrvniPosledniUdalost = new System.Windows.Forms.CheckBox();
            this.tabPage_NastaveniUzivatele = new System.Windows.Forms.TabPage();
            this.lblStahovatDataPoIntervalu = new System.Windows.Forms.Label();
            this.numericUpDown_StahovatDataPoIntervalu = new System.Windows.Forms.NumericUpDown();
            this.chkStahovatDataPoIntervalu = new System.Windows.Forms.CheckBox();
            this.grpOtevreniAgendyVyberZamestnance = new System.Windows.Forms.GroupBox();
            this.opt1PosledniZobrazenyZamestnanecAgendy = new System.Windows.Forms.RadioButton();
            this.opt3NevybiratZamestnance = new System.Windows.Forms.RadioButton();
            this.opt0PosledniZobrazenyZamestnanec = new System.Windows.Forms.RadioButton();
            this.cmbFrmPoSpusteni = new System.Windows.Forms.ComboBox();
            this.lblFrmPoSpusteni = new System.Windows.Forms.Label();
            this.chkStahovatDataPriSpusteni = new System.Windows.Forms.CheckBox();
            this.tabControlNastaveni = new System.Windows.Forms.TabControl();
            this.tabPage_ZobrazeniDatATisk = new System.Windows.Forms.TabPage();
            this.cmbZobrazovaniPredchozihoMesice = new System.Windows.Forms.ComboBox();
            this.lblZobrazeniPredchozihoMesice2 = new System.Windows.Forms.Label();
            this.lblZobrazeniPredchozihoMesice1 = new System.Windows.Forms.Label();
            this.cmbZobrazeniJmenaZamestnance = new System.Windows.Forms.ComboBox();
            this.lblZobrazeniJmenaZamestnance = new System.Windows.Forms.Label();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_UzivatelskaNastaveni)).BeginInit();
            this.tabPage_NastaveniUzivatele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StahovatDataPoIntervalu)).BeginInit();
            this.grpOtevreniAgendyVyberZamestnance.SuspendLayout();
            this.tabControlNastaveni.SuspendLayout();
            this.tabPage_ZobrazeniDatATisk.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(443, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(113, 280);
            this.PanelBtn.TabIndex = 1;
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(4, 68);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(104, 40);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.TabStop = false;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(4, 22);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 40);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // errorProvider_frmNastaveni_UzivatelskaNastaveni
            // 
            this.errorProvider_frmNastaveni_UzivatelskaNastaveni.ContainerControl = this;
            // 
            // chkSkrytDetailniRozpisPD
            // 
            this.chkSkrytDetailniRozpisPD.AutoSize = true;
            this.chkSkrytDetailniRozpisPD.Location = new System.Drawing.Point(13, 75);
            this.chkSkrytDetailniRozpisPD.Name = "chkSkrytDetailniRozpisPD";
            this.chkSkrytDetailniRozpisPD.Size = new System.Drawing.Size(321, 17);
            this.chkSkrytDetailniRozpisPD.TabIndex = 3;
            this.chkSkrytDetailniRozpisPD.Text = "Skrýt detalní rozpis pracovní doby ve formulářích a sestavách";
            this.toolTip_frmNastaveni_UzivatelskaNastaveni.SetToolTip(this.chkSkrytDetailniRozpisPD, "Detailní rozpis obsahuje např. rozdělení pracovní doby na pracovišti, služební ces" +
        "ty, lékař atd.");
            this.chkSkrytDetailniRozpisPD.UseVisualStyleBackColor = true;
            // 
            // chkZobrazovatSouhrnCasuDesitkove
            // 
            this.chkZobrazovatSouhrnCasuDesitkove.AutoSize = true;
            this.chkZobrazovatSouhrnCasuDesitkove.Location = new System.Drawing.Point(13, 54);
            this.chkZobrazovatSouhrnCasuDesitkove.Name = "chkZobrazovatSouhrnCasuDesitkove";
            this.chkZobrazovatSouhrnCasuDesitkove.Size = new System.Drawing.Size(252, 17);
            this.chkZobrazovatSouhrnCasuDesitkove.TabIndex = 2;
            this.chkZobrazovatSouhrnCasuDesitkove.Text = "Zobrazovat souhrny časů v desítkovém formátu";
            this.toolTip_frmNastaveni_UzivatelskaNastaveni.SetToolTip(this.chkZobrazovatSouhrnCasuDesitkove, "Např. 8:30 bude zobrazeno jako 8,5");
            this.chkZobrazovatSouhrnCasuDesitkove.UseVisualStyleBackColor = true;
            // 
            // chkSkrytRozpisSoNeSv
            // 
            this.chkSkrytRozpisSoNeSv.AutoSize = true;
            this.chkSkrytRozpisSoNeSv.Location = new System.Drawing.Point(13, 97);
            this.chkSkrytRozpisSoNeSv.Name = "chkSkrytRozpisSoNeSv";
            this.chkSkrytRozpisSoNeSv.Size = new System.Drawing.Size(225, 17);
            this.chkSkrytRozpisSoNeSv.TabIndex = 8;
            this.chkSkrytRozpisSoNeSv.Text = "Skrýt detalní rozpis sobot, nedělí a svátků";
            this.toolTip_frmNastaveni_UzivatelskaNastaveni.SetToolTip(this.chkSkrytRozpisSoNeSv, "Detailní rozpis obsahuje např. rozdělení pracovní doby na pracovišti, služební ces" +
        "ty, lékař atd.");
            this.chkSkrytRozpisSoNeSv.UseVisualStyleBackColor = true;
            // 
            // chkNezobrazovatBarevnePrvniPosledniUdalost
            // 
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.AutoSize = true;
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.Location = new System.Drawing.Point(13, 120);
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.Name = "chkNezobrazovatBarevnePrvniPosledniUdalost";
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.Size = new System.Drawing.Size(364, 17);
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.TabIndex = 9;
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.Text = "Nezobrazovat barevně první a poslední událost dne v souhr. docházce";
            this.toolTip_frmNastaveni_UzivatelskaNastaveni.SetToolTip(this.chkNezobrazovatBarevnePrvniPosledniUdalost, "Detailní rozpis obsahuje např. rozdělení pracovní doby na pracovišti, služební ces" +
        "ty, lékař atd.");
            this.chkNezobrazovatBarevnePrvniPosledniUdalost.UseVisualStyleBackColor = true;
            // 
            // tabPage_NastaveniUzivatele
            // 
            this.tabPage_NastaveniUzivatele.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_NastaveniUzivatele.Controls.Add(this.lblStahovatDataPoIntervalu);
            this.tabPage_NastaveniUzivatele.Controls.Add(this.numericUpDown_StahovatDataPoIntervalu);
            this.tabPage_NastaveniUzivatele.Controls.Add(this.chkStahovatDataPoIntervalu);
            this.tabPage_NastaveniUzivatele.Controls.Add(this.grpOtevreniAgendyVyberZamestnance);
            this.tabPage_NastaveniUzivatele.Controls.Add(this.cmbFrmPoSpusteni);
            this.tabPage_NastaveniUzivatele.Controls.Add(this.lblFrmPoSpusteni);
            this.tabPage_NastaveniUzivatele.Controls.Add(this.chkStahovatDataPriSpusteni);
            this.tabPage_NastaveniUzivatele.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NastaveniUzivatele.Name = "tabPage_NastaveniUzivatele";
            this.tabPage_NastaveniUzivatele.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NastaveniUzivatele.Size = new System.Drawing.Size(433, 254);
            this.tabPage_NastaveniUzivatele.TabIndex = 2;
            this.tabPage_NastaveniUzivatele.Text = "Nastavení programu";
            // 
            // lblStahovatDataPoIntervalu
            // 
            this.lblStahovatDataPoIntervalu.AutoSize = true;
            this.lblStahovatDataPoIntervalu.Location = new System.Drawing.Point(272, 207);
            this.lblStahovatDataPoIntervalu.Name = "lblStahovatDataPoIntervalu";
            this.lblStahovatDataPoIntervalu.Size = new System.Drawing.Size(32, 13);
            this.lblStahovatDataPoIntervalu.TabIndex = 6;
            this.lblStahovatDataPoIntervalu.Text = "minut";
            // 
            // numericUpDown_StahovatDataPoIntervalu
            // 
            this.numericUpDown_StahovatDataPoIntervalu.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_StahovatDataPoIntervalu.Location = new System.Drawing.Point(228, 205);
            this.numericUpDown_StahovatDataPoIntervalu.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_StahovatDataPoIntervalu.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_StahovatDataPoIntervalu.Name = "numericUpDown_StahovatDataPoIntervalu";
            this.numericUpDown_StahovatDataPoIntervalu.Size = new System.Drawing.Size(38, 20);
            this.numericUpDown_StahovatDataPoIntervalu.TabIndex = 5;
            this.numericUpDown_StahovatDataPoIntervalu.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // chkStahovatDataPoIntervalu
            // 
            this.chkStahovatDataPoIntervalu.AutoSize = true;
            this.chkStahovatDataPoIntervalu.Location = new System.Drawing.Point(18, 206);
            this.chkStahovatDataPoIntervalu.Name = "chkStahovatDataPoIntervalu";
            this.chkStahovatDataPoIntervalu.Size = new System.Drawing.Size(205, 17);
            this.chkStahovatDataPoIntervalu.TabIndex = 4;
            this.chkStahovatDataPoIntervalu.Text = "Stahovat data v pravidelném intervalu";
            this.chkStahovatDataPoIntervalu.UseVisualStyleBackColor = true;
            this.chkStahovatDataPoIntervalu.CheckedChanged += new System.EventHandler(this.chkStahovatDataPoIntervalu_CheckedChanged);
            // 
            // grpOtevreniAgendyVyberZamestnance
            // 
            this.grpOtevreniAgendyVyberZamestnance.Controls.Add(this.opt1PosledniZobrazenyZamestnanecAgendy);
            this.grpOtevreniAgendyVyberZamestnance.Controls.Add(this.opt3NevybiratZamestnance);
            this.grpOtevreniAgendyVyberZamestnance.Controls.Add(this.opt0PosledniZobrazenyZamestnanec);
            this.grpOtevreniAgendyVyberZamestnance.Location = new System.Drawing.Point(9, 67);
            this.grpOtevreniAgendyVyberZamestnance.Name = "grpOtevreniAgendyVyberZamestnance";
            this.grpOtevreniAgendyVyberZamestnance.Size = new System.Drawing.Size(317, 101);
            this.grpOtevreniAgendyVyberZamestnance.TabIndex = 2;
            this.grpOtevreniAgendyVyberZamestnance.TabStop = false;
            this.grpOtevreniAgendyVyberZamestnance.Text = "Při otevření agendy";
            // 
            // opt1PosledniZobrazenyZamestnanecAgendy
            // 
            this.opt1PosledniZobrazenyZamestnanecAgendy.AutoSize = true;
            this.opt1PosledniZobrazenyZamestnanecAgendy.Location = new System.Drawing.Point(9, 44);
            this.opt1PosledniZobrazenyZamestnanecAgendy.Name = "opt1PosledniZobrazenyZamestnanecAgendy";
            this.opt1PosledniZobrazenyZamestnanecAgendy.Size = new System.Drawing.Size(305, 17);
            this.opt1PosledniZobrazenyZamestnanecAgendy.TabIndex = 1;
            this.opt1PosledniZobrazenyZamestnanecAgendy.TabStop = true;
            this.opt1PosledniZobrazenyZamestnanecAgendy.Text = "vybrat posledního zobrazeného zaměstnance dané agendy";
            this.opt1PosledniZobrazenyZamestnanecAgendy.UseVisualStyleBackColor = true;
            // 
            // opt3NevybiratZamestnance
            // 
            this.opt3NevybiratZamestnance.AutoSize = true;
            this.opt3NevybiratZamestnance.Location = new System.Drawing.Point(9, 68);
            this.opt3NevybiratZamestnance.Name = "opt3NevybiratZamestnance";
            this.opt3NevybiratZamestnance.Size = new System.Drawing.Size(180, 17);
            this.opt3NevybiratZamestnance.TabIndex = 3;
            this.opt3NevybiratZamestnance.TabStop = true;
            this.opt3NevybiratZamestnance.Text = "nevybírat žádného zaměstnance";
            this.opt3NevybiratZamestnance.UseVisualStyleBackColor = true;
            // 
            // opt0PosledniZobrazenyZamestnanec
            // 
            this.opt0PosledniZobrazenyZamestnanec.AutoSize = true;
            this.opt0PosledniZobrazenyZamestnanec.Location = new System.Drawing.Point(9, 20);
            this.opt0PosledniZobrazenyZamestnanec.Name = "opt0PosledniZobrazenyZamestnanec";
            this.opt0PosledniZobrazenyZamestnanec.Size = new System.Drawing.Size(293, 17);
            this.opt0PosledniZobrazenyZamestnanec.TabIndex = 0;
            this.opt0PosledniZobrazenyZamestnanec.TabStop = true;
            this.opt0PosledniZobrazenyZamestnanec.Text = "vybrat posledního (aktuálně)  zobrazeného zaměstnance";
            this.opt0PosledniZobrazenyZamestnanec.UseVisualStyleBackColor = true;
            // 
            // cmbFrmPoSpusteni
            // 
            this.cmbFrmPoSpusteni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrmPoSpusteni.FormattingEnabled = true;
            this.cmbFrmPoSpusteni.Items.AddRange(new object[] {
            "žádnou",
            "Denní docházka",
            "Denní docházka všech zaměstnanců",
            "Souhrnná docházka",
            "Absence",
            "Absence všech zaměstnanců",
            "Stažená data"});
            this.cmbFrmPoSpusteni.Location = new System.Drawing.Point(9, 31);
            this.cmbFrmPoSpusteni.Name = "cmbFrmPoSpusteni";
            this.cmbFrmPoSpusteni.Size = new System.Drawing.Size(317, 21);
            this.cmbFrmPoSpusteni.TabIndex = 1;
            // 
            // lblFrmPoSpusteni
            // 
            this.lblFrmPoSpusteni.AutoSize = true;
            this.lblFrmPoSpusteni.Location = new System.Drawing.Point(6, 14);
            this.lblFrmPoSpusteni.Name = "lblFrmPoSpusteni";
            this.lblFrmPoSpusteni.Size = new System.Drawing.Size(185, 13);
            this.lblFrmPoSpusteni.TabIndex = 0;
            this.lblFrmPoSpusteni.Text = "Po spuštění programu otevřít agendu";
            // 
            // chkStahovatDataPriSpusteni
            // 
            this.chkStahovatDataPriSpusteni.AutoSize = true;
            this.chkStahovatDataPriSpusteni.Location = new System.Drawing.Point(18, 183);
            this.chkStahovatDataPriSpusteni.Name = "chkStahovatDataPriSpusteni";
            this.chkStahovatDataPriSpusteni.Size = new System.Drawing.Size(220, 17);
            this.chkStahovatDataPriSpusteni.TabIndex = 3;
            this.chkStahovatDataPriSpusteni.Text = "Stahovat data po přihlášení do programu";
            this.chkStahovatDataPriSpusteni.UseVisualStyleBackColor = true;
            // 
            // tabControlNastaveni
            // 
            this.tabControlNastaveni.Controls.Add(this.tabPage_NastaveniUzivatele);
            this.tabControlNastaveni.Controls.Add(this.tabPage_ZobrazeniDatATisk);
            this.tabControlNastaveni.Location = new System.Drawing.Point(0, 0);
            this.tabControlNastaveni.Name = "tabControlNastaveni";
            this.tabControlNastaveni.SelectedIndex = 0;
            this.tabControlNastaveni.Size = new System.Drawing.Size(441, 280);
            this.tabControlNastaveni.TabIndex = 0;
            // 
            // tabPage_ZobrazeniDatATisk
            // 
            this.tabPage_ZobrazeniDatATisk.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.chkNezobrazovatBarevnePrvniPosledniUdalost);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.chkSkrytRozpisSoNeSv);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.cmbZobrazovaniPredchozihoMesice);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.lblZobrazeniPredchozihoMesice2);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.lblZobrazeniPredchozihoMesice1);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.chkSkrytDetailniRozpisPD);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.chkZobrazovatSouhrnCasuDesitkove);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.cmbZobrazeniJmenaZamestnance);
            this.tabPage_ZobrazeniDatATisk.Controls.Add(this.lblZobrazeniJmenaZamestnance);
            this.tabPage_ZobrazeniDatATisk.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ZobrazeniDatATisk.Name = "tabPage_ZobrazeniDatATisk";
            this.tabPage_ZobrazeniDatATisk.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ZobrazeniDatATisk.Size = new System.Drawing.Size(433, 254);
            this.tabPage_ZobrazeniDatATisk.TabIndex = 3;
            this.tabPage_ZobrazeniDatATisk.Text = "Zobrazení dat";
            // 
            // cmbZobrazovaniPredchozihoMesice
            // 
            this.cmbZobrazovaniPredchozihoMesice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZobrazovaniPredchozihoMesice.FormattingEnabled = true;
            this.cmbZobrazovaniPredchozihoMesice.Location = new System.Drawing.Point(172, 143);
            this.cmbZobrazovaniPredchozihoMesice.Name = "cmbZobrazovaniPredchozihoMesice";
            this.cmbZobrazovaniPredchozihoMesice.Size = new System.Drawing.Size(37, 21);
            this.cmbZobrazovaniPredchozihoMesice.TabIndex = 7;
            // 
            // lblZobrazeniPredchozihoMesice2
            // 
            this.lblZobrazeniPredchozihoMesice2.AutoSize = true;
            this.lblZobrazeniPredchozihoMesice2.Location = new System.Drawing.Point(212, 146);
            this.lblZobrazeniPredchozihoMesice2.Name = "lblZobrazeniPredchozihoMesice2";
            this.lblZobrazeniPredchozihoMesice2.Size = new System.Drawing.Size(117, 13);
            this.lblZobrazeniPredchozihoMesice2.TabIndex = 6;
            this.lblZobrazeniPredchozihoMesice2.Text = "dne aktuálního měsíce";
            // 
            // lblZobrazeniPredchozihoMesice1
            // 
            this.lblZobrazeniPredchozihoMesice1.AutoSize = true;
            this.lblZobrazeniPredchozihoMesice1.Location = new System.Drawing.Point(11, 146);
            this.lblZobrazeniPredchozihoMesice1.Name = "lblZobrazeniPredchozihoMesice1";
            this.lblZobrazeniPredchozihoMesice1.Size = new System.Drawing.Size(160, 13);
            this.lblZobrazeniPredchozihoMesice1.TabIndex = 5;
            this.lblZobrazeniPredchozihoMesice1.Text = "Zobrazovat předchozí měsíc do";
            // 
            // cmbZobrazeniJmenaZamestnance
            // 
            this.cmbZobrazeniJmenaZamestnance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZobrazeniJmenaZamestnance.FormattingEnabled = true;
            this.cmbZobrazeniJmenaZamestnance.Items.AddRange(new object[] {
            "výchozí",
            "Příjmení Jméno",
            "Jméno Příjmení",
            "TitulPřed Příjmení Jméno, TitulZa",
            "TitulPřed Jméno Příjmení, TitulZa",
            "Příjmení Jméno,  TitulPřed, TitulZa",
            "Jméno Příjmení ,  TitulPřed, TitulZa"});
            this.cmbZobrazeniJmenaZamestnance.Location = new System.Drawing.Point(13, 28);
            this.cmbZobrazeniJmenaZamestnance.Name = "cmbZobrazeniJmenaZamestnance";
            this.cmbZobrazeniJmenaZamestnance.Size = new System.Drawing.Size(289, 21);
            this.cmbZobrazeniJmenaZamestnance.TabIndex = 1;
            // 
            // lblZobrazeniJmenaZamestnance
            // 
            this.lblZobrazeniJmenaZamestnance.AutoSize = true;
            this.lblZobrazeniJmenaZamestnance.Location = new System.Drawing.Point(10, 11);
            this.lblZobrazeniJmenaZamestnance.Name = "lblZobrazeniJmenaZamestnance";
            this.lblZobrazeniJmenaZamestnance.Size = new System.Drawing.Size(292, 13);
            this.lblZobrazeniJmenaZamestnance.TabIndex = 0;
            this.lblZobrazeniJmenaZamestnance.Text = "Zobrazování jmen zaměstnanců ve formulářích a sestavách";
            // 
            // frmNastaveni_UzivatelskaNastaveniProgramu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 280);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.tabControlNastaveni);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastaveni_UzivatelskaNastaveniProgramu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uživatelské nastavení programu";
            this.Load += new System.EventHandler(this.frmNastaveni_UzivatelskaNastaveni_Load);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_UzivatelskaNastaveni)).EndInit();
            this.tabPage_NastaveniUzivatele.ResumeLayout(false);
            this.tabPage_NastaveniUzivatele.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StahovatDataPoIntervalu)).EndInit();
            this.grpOtevreniAgendyVyberZamestnance.ResumeLayout(false);
            this.grpOtevreniAgendyVyberZamestnance.PerformLayout();
            this.tabControlNastaveni.ResumeLayout(false);
            this.tabPage_ZobrazeniDatATisk.ResumeLayout(false);
            this.tabPage_ZobrazeniDatATisk.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// This is the container that owns the ErrorProvider and the ToolTip created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ErrorProvider errorProvider_frmNastaveni_UzivatelskaNastaveni;
        private System.Windows.Forms.ToolTip toolTip_frmNastaveni_UzivatelskaNastaveni;
        private System.Windows.Forms.TabControl tabControlNastaveni;
        private System.Windows.Forms.TabPage tabPage_NastaveniUzivatele;
        private System.Windows.Forms.ComboBox cmbFrmPoSpusteni;
        private System.Windows.Forms.Label lblFrmPoSpusteni;
        private System.Windows.Forms.CheckBox chkStahovatDataPriSpusteni;
        private System.Windows.Forms.GroupBox grpOtevreniAgendyVyberZamestnance;
        private System.Windows.Forms.RadioButton opt3NevybiratZamestnance;
        private System.Windows.Forms.RadioButton opt0PosledniZobrazenyZamestnanec;
        private System.Windows.Forms.TabPage tabPage_ZobrazeniDatATisk;
        private System.Windows.Forms.CheckBox chkZobrazovatSouhrnCasuDesitkove;
        private System.Windows.Forms.ComboBox cmbZobrazeniJmenaZamestnance;
        private System.Windows.Forms.Label lblZobrazeniJmenaZamestnance;
        private System.Windows.Forms.CheckBox chkStahovatDataPoIntervalu;
        private System.Windows.Forms.Label lblStahovatDataPoIntervalu;
        /// <summary>
        /// Holds the download interval in minutes: from 5 to 180 in steps of 5, with a default of
        /// 30.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_StahovatDataPoIntervalu;
        private System.Windows.Forms.CheckBox chkSkrytDetailniRozpisPD;
        private System.Windows.Forms.RadioButton opt1PosledniZobrazenyZamestnanecAgendy;
        /// <summary>
        /// Holds the day numbers 0 to 31 added by DoplnCmbZobrazeniPredchozihoMesice. Its Text
        /// carries the value between Load and btnOK_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbZobrazovaniPredchozihoMesice;
        private System.Windows.Forms.Label lblZobrazeniPredchozihoMesice2;
        private System.Windows.Forms.Label lblZobrazeniPredchozihoMesice1;
        private System.Windows.Forms.CheckBox chkSkrytRozpisSoNeSv;
        private System.Windows.Forms.CheckBox chkNezobrazovatBarevnePrvniPosledniUdalost;
    }
    #endregion
}
