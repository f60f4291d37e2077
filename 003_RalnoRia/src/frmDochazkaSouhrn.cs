/*
 * Shows one employee's attendance for a chosen period, one grid row per day, and adds totals, an
 * absence summary, a breakdown per arrival/departure type and a breakdown of Saturdays, Sundays
 * and holidays. The same pass can instead write each row into print tables. The constructor fills
 * the year and month lists, sets the default period and builds the employee tree. Load reads the
 * break settings and may restore the last shown employee. Shown hides the optional breakdowns, and
 * Activated selects the employee again and redraws through ZobrazDochazkuDleVyberu. Boolean guard
 * fields decide when these steps may run, and icon bitmaps are cached in fields so every redraw
 * reuses them.
 */
using FastReport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using mirator;
using String = System.String;

namespace RalnoRia
{
    public partial class frmDochazkaSouhrn : Form
    {
        // Pomocna promenna k tomu, aby ke kodu v Index_Changed udalosti, ktery je sam plnen programem, nedochazelo
        private bool bolFormIsLoading = true;
        // Pomocna promenan k tomu, aby ke kodu v checkBox_ChangeEvent udalosti, ktery je sam plnen programem, nedochazelo
        private bool bolTreeJePlnenPogramem = true;
        // Pomocna promenna k tomu, aby ke kodu vyvolanemu zmenou roku nebo mesice v cmb boxu, kterou provadi sam program, nedochazelo
        private bool bolVyberObdobiZmenenProgramem = true;

        /// <summary>
        /// While true, ZobrazDochazkuDleVyberu returns at once. Activated sets it around the tree
        /// re-selection, so the attendance is drawn once, by the explicit call that follows.
        /// </summary>
        private bool bolFormIsActivated;
        /// <summary>
        /// Reset to false at the end of every ZobrazDochazkuDleVyberu run.
        /// </summary>
        private bool bolDataZmenena;
        /// <summary>
        /// Read from the global settings in Load. It turns on automatic break insertion during the
        /// day loop and the info message after it.
        /// </summary>
        private bool bolVkladatAutomatickyPrestavky;

        /// <summary>
        /// Displayed period. It is parsed from txtDatumOd/txtDatumDo and then narrowed to the
        /// employee's employment range, so it can be shorter than the text boxes show.
        /// </summary>
        private DateTime datZobrazovaneObdobiOd;
        private DateTime datZobrazovaneObdobiDo;
        /// <summary>
        /// Starts at DateTime.MaxValue, so no day passes the test datProCteni &gt;= this value
        /// until Load replaces it with a real start date.
        /// </summary>
        private DateTime datVkladatAutomatickyPrestavkyOd = DateTime.MaxValue;

        /// <summary>
        /// Both flags come from user settings in Shown. They decide whether the label of each
        /// breakdown grid may be shown again after a redraw.
        /// </summary>
        private bool bolSkrytDetailniRozpisPD;
        private bool bolSkrytRozpisSoNeSv;

        /// <summary>
        /// Row and cell indexes that the day loop tries to make current again after each row is
        /// added.
        /// </summary>
        private int intDGVLastRowIndex;
        private int intDGVLastCellIndex;

        /// <summary>
        /// Lazily created copies of the resource icons. They are made once on first use and reused
        /// by every later redraw.
        /// </summary>
        private Bitmap bmpIkonaWarning;
        private Bitmap bmpIkonaTransparent;
        private Bitmap bmpIkonaNocniSmena;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblZamestnanci;
        private System.Windows.Forms.GroupBox grpFiltr;
        private System.Windows.Forms.NumericUpDown numericUpDown_Obdobi;
        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.DateTimePicker dtpDatumOd;
        private System.Windows.Forms.Label lblDatumDo;
        internal System.Windows.Forms.DateTimePicker dtpDatumDo;
        /// <summary>
        /// Main daily grid. ZobrazDochazkuDleVyberu clears it and adds one row per day of the
        /// period when not printing.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_SouhrnMesic;
        private System.Windows.Forms.PictureBox pictureBox_WarningDochazka;
        private System.Windows.Forms.Label lblWarningDochazka;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmDochazkaSouhrn;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnZobrazitUdalostiDne;
        private System.Windows.Forms.TreeView treeView_Zamestnanci;
        private System.Windows.Forms.Label lblWarningObdobi;
        private System.Windows.Forms.GroupBox grpObdobi;
        private System.Windows.Forms.Label lblSvatky;
        private System.Windows.Forms.Label lblPracovniDny;
        private System.Windows.Forms.Label lblKalendarniDny;
        private System.Windows.Forms.Label lblRok;
        private System.Windows.Forms.Label lblMesic;
        private System.Windows.Forms.Label lblPocethodin;
        internal System.Windows.Forms.TextBox txtDatumOd;
        internal System.Windows.Forms.TextBox txtDatumDo;
        private System.Windows.Forms.ErrorProvider errorProvider_frmDochazkaSouhrn;
        private System.Windows.Forms.ErrorProvider warningProvider_frmDochazkaSouhrn;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_ZobrazitAbsence;
        private System.Windows.Forms.Button btnZobrazitAbsenceZamestnance;
        internal System.Windows.Forms.PictureBox pictureBox_WarningObdobi;
        internal System.Windows.Forms.TextBox txtObdobiMesic;
        internal System.Windows.Forms.TextBox txtObdobiRok;
        internal System.Windows.Forms.TextBox txtObdobiSvatky;
        internal System.Windows.Forms.TextBox txtObdobiPracovniDny;
        internal System.Windows.Forms.TextBox txtObdobiKalendarniDny;
        internal System.Windows.Forms.TextBox txtObdobiPocetHodin;
        private System.Windows.Forms.Button btnHromadneVlozeniUdalosti;
        private System.Windows.Forms.TextBox lblInfoAutomatickePrestavky;
        /// <summary>
        /// Started after automatic breaks were inserted. Its start is wrapped in try/catch because
        /// it may still be busy from an earlier run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_SkryjInfoAutoPresatvky;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomatickePrestavky;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_MenuAP_ZobrazitAutomatickyVlozenePrestavky;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavky;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickyVlozenePrestavky;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_MenuAP_VlozitAutomatickePrestavkyVsemZamestnancum;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_MenuAP_OdstranitAutomatickePrestavkyVsemZamestnancum;
        private System.Windows.Forms.Label lblAktualniZamestnanec;
        private System.Windows.Forms.ComboBox cmbRok;
        private System.Windows.Forms.ComboBox cmbMesic;
        internal System.Windows.Forms.Button btnDefaultObdobi;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomatickeAbsence;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomatickeAbsence_VlozitAbsenci;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutomatickeAbsence_ZobrazitAbsence;
        private System.Windows.Forms.TextBox txtCelkemOdpracovanoObdobi;
        private System.Windows.Forms.Label lblOdpracovano;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSouhrny;
        /// <summary>
        /// Per-type breakdown. Its height is set to 23 pixels per row after each fill, so an empty
        /// grid collapses to zero height.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_DetailniRozpisPD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSouhrn;
        private System.Windows.Forms.Label lblDetailniRozpisPD;
        private System.Windows.Forms.Label lblSouhrnAbsenci;
        private System.Windows.Forms.DataGridView dataGridView_SouhrnAbsence;
        private System.Windows.Forms.DataGridView dataGridView_RozpisSoNeSv;
        private System.Windows.Forms.Label lblRozpisSoNeSv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDenSoNeSv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSoNeSvDny;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSoNeSvCas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceSouhrn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceDny;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceHodiny;
        private System.Windows.Forms.TextBox txtObdobiRozdil;
        private System.Windows.Forms.Label lblRozdil;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZobrazeniSloupcu;
        private System.Windows.Forms.PictureBox pictureBox_NastaveniZobrazeni;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_PounamkaDneEditace;
        /// <summary>
        /// These thirteen columns, from colDatum to colWarning, take in order the thirteen values
        /// passed to Rows.Add in the day loop: date, weekday, absence, working hours from/to,
        /// arrival, departure, planned hours, worked time, difference, breaks, note and icon.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsence;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPracovniDobaOd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPracovniDobaDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrichod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOdchod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFond;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOdpracovano;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRozdil;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrestavky;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoznamka;
        /// <summary>
        /// Image column. It gets the transparent, night-shift or warning bitmap chosen for each
        /// day.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn colWarning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmDochazkaSouhrn_PounamkaDneOdstraneni;

        //==========================================================================================
        public int intAktualniZamestnanecID { get; set; }
        //==========================================================================================
        public frmDochazkaSouhrn()
        {
            // Runs first so that the controls exist before the lists, the period and the tree are
            // filled.
            InitializeComponent();

            // Years and months are filled before SetDefaultObdobi, and the employee tree is built
            // last.
            DoplnRoky();
            DoplnMesice();
            SetDefaultObdobi();

            ZobrazStromZamestnancu();
        }
        //==========================================================================================
        private void frmDochazkaSouhrn_Load(object sender, EventArgs e)
        {
            // Detekce zda zobrazovat informaci o vkladani formou vkladani automatickych prestavek
            bolVkladatAutomatickyPrestavky = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("VkladatAutomatickyPrestavky", "bol"));
            // The start date for automatic breaks is looked up only when the feature is on.
            // Otherwise it stays at DateTime.MaxValue and breaks are never inserted.
            if (bolVkladatAutomatickyPrestavky)
            {
                ClassAutomatickePrestavky.NastavDatumAutomatickehoVkladaniPrestavekOd(ref datVkladatAutomatickyPrestavkyOd);
            }

            // From here on, index-change handlers treat changes as user actions.
            bolFormIsLoading = false;

            // When this global option is positive, the last employee stored in user settings is
            // selected in the tree at load time. When it is zero, Activated does the equivalent on
            // every activation.
            if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy > 0)
            {
                int intPosledniZobrazenyZamestnanec = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnPosledniZobrazenyZamestnanec", "int"));
                ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intPosledniZobrazenyZamestnanec, true);
            }

            // Cleared last, after the employee selection, so that only later period changes count
            // as made by the user.
            bolVyberObdobiZmenenProgramem = false;
        }
        //==========================================================================================
        private void frmDochazkaSouhrn_Shown(object sender, EventArgs e)
        {
            // Detekce zda skrit detailni rozpis PD
            bolSkrytDetailniRozpisPD = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("SkrytDetailniRozpisPD", "bol"));
            // Both flags are read here, after the form is shown. Each one hides a breakdown label
            // and its grid.
            bolSkrytRozpisSoNeSv = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("SkrytRozpisSoNeSv", "bol"));

            if (bolSkrytDetailniRozpisPD)
            {
                lblDetailniRozpisPD.Visible = false;
                dataGridView_DetailniRozpisPD.Visible = false;
            }

            if (bolSkrytRozpisSoNeSv)
            {
                lblRozpisSoNeSv.Visible = false;
                dataGridView_RozpisSoNeSv.Visible = false;
            }

            // Applies the user's column visibility settings to the grids once they are on screen.
            NastavSloupceDleUzivatelskehoNastaveni();
        }

        //==========================================================================================
        public void ZobrazDochazkuDleVyberu(int intZamestnanecID, bool bolTisk)
        {
            // udalost zavola prve pri nastaveni hodnot ve formu, kdy je zapotrebi ukoncit predcatsne nacitani //

            if (bolFormIsActivated)
            {
                // Suppressed while Activated re-selects the employee in the tree. That method
                // calls this one itself afterwards.
                return;
            }

            // Zero means no employee is selected, so the grid keeps whatever it already shows.
            if (intZamestnanecID == 0)
            {
                return;
            }

            // Walks the period day by day, computes worked time, breaks, planned hours and the
            // difference for each day, and sends each day either to the grid or, when bolTisk is
            // true, to the print tables. After the loop it writes the totals and the three
            // breakdowns.
            DateTime datProCteni;
            // The period text boxes are parsed with Czech culture, so the text is read as
            // day.month.year.
            CultureInfo objCSCulture = new System.Globalization.CultureInfo("cs-CZ");

            // Nacteni zamestnance dle jeho ID
            ClassZamestnanci.Zamestnanec objAktualniZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);

            // Bezpecna konverze formularovych casu vyslednych z rocniku a mesice do promennych
            try
            {
                // If either text fails to parse, the catch below leaves the method before anything
                // is cleared or changed.
                datZobrazovaneObdobiOd = Convert.ToDateTime(txtDatumOd.Text, objCSCulture);
                datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, objCSCulture);

                // The pickers get the requested dates before employment clamping, so they can show
                // a wider range than the rows drawn.
                dtpDatumOd.Value = datZobrazovaneObdobiOd;
                dtpDatumDo.Value = datZobrazovaneObdobiDo;

                // datProCteni is the day cursor that the loop advances by one day per row.
                datProCteni = datZobrazovaneObdobiOd;
            }
            catch
            { return; }

            // Osetreni ohledne datum Od a Do pokud rozsah presahuje datum prijmu nebo ukonceni prace
            if (objAktualniZamestnanec.datZamestnanOd > datZobrazovaneObdobiOd)
            {
                datZobrazovaneObdobiOd = (DateTime)objAktualniZamestnanec.datZamestnanOd;
                datProCteni = datZobrazovaneObdobiOd;
            }
            // Likewise, an employment end of 20.3. ends the loop at 20.3.
            if (objAktualniZamestnanec.datZamestnanDo < datZobrazovaneObdobiDo)
            {
                datZobrazovaneObdobiDo = (DateTime)objAktualniZamestnanec.datZamestnanDo;
            }


            // Row backgrounds: holidays get colorCervenaBarva, Sundays colorSvatkyPismoBarva (the
            // same hex string), Saturdays colorZelenaBarva and other days colorBilaBarva.
            Color colorBarvaRadku;
            Color colorBilaBarva = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            Color colorCervenaBarva = System.Drawing.ColorTranslator.FromHtml("#FF0000");
            Color colorZelenaBarva = System.Drawing.ColorTranslator.FromHtml("#9ACD32");
            Color colorSvatkyPismoBarva = System.Drawing.ColorTranslator.FromHtml("#FF0000");
            // Defaults only; each computed day overwrites these four from the colour strings of
            // its attendance result.
            Color ColPrvniPosledniUdalostPozadiBarva = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            Color ColPrvniPosledniUdalostTextBarva = System.Drawing.ColorTranslator.FromHtml("#000000");
            Color ColPrvniPosledniUdalostPozadiBarvaZkraceny = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            Color ColPrvniPosledniUdalostTextBarvaZkraceny = System.Drawing.ColorTranslator.FromHtml("#000000");

            object objAutoWarning = null;
            bool bolWarning = false;
            // The ?? assignment creates each copy only when its field is still null, so later
            // redraws reuse the same bitmap objects.
            Bitmap objWarning = bmpIkonaWarning ?? (bmpIkonaWarning = KopieIkony(RalnoRia.Properties.Resources.ico_warning_16x16));
            Bitmap objTransparnent = bmpIkonaTransparent ?? (bmpIkonaTransparent = KopieIkony(RalnoRia.Properties.Resources.ico_transparent_16x16));
            Bitmap objIcoNocniSmena = bmpIkonaNocniSmena ?? (bmpIkonaNocniSmena = KopieIkony(RalnoRia.Properties.Resources.ico_nocni_smena_16x16));

            // Rows get the transparent icon until a computed day picks another.
            objAutoWarning = objTransparnent;

            // Vytvoreni promennych proces nasledujici projizdeni dochazkou dle vybraneho obdobi //
            string strDenTydne = string.Empty;
            string strPritomnostPoznamka = string.Empty;
            string strPritomnostPoznamkaProTisk = string.Empty;
            string strCasSouhrn = string.Empty;
            string strCasSouhrnDesitkove = string.Empty;
            TimeSpan timCasProRozdIntegral = TimeSpan.Zero;
            TimeSpan timCasProRozdFond = TimeSpan.Zero;
            TimeSpan timCasProRozdIntegralSum = TimeSpan.Zero;
            TimeSpan timCasProRozdFondSum = TimeSpan.Zero;
            TimeSpan timCasProRozdRozdil = TimeSpan.Zero;
            TimeSpan timCasProRozdRozdilSum = TimeSpan.Zero;
            TimeSpan timCasFondPracovniDoby = TimeSpan.Zero;
            string strPlannedHoursDesitkove = string.Empty;
            string strPlannedHours = string.Empty;
            string strCasPrestavky = string.Empty;
            string strDochazkovaAkceType = string.Empty;
            // Holiday dates are loaded for the start year and, if the period reaches into a later
            // year, for the end year too.
            List<DateTime> listSvatky = ClassSpolecneMetody.SvatkyVolneDny(datZobrazovaneObdobiOd.Year);
            if (datZobrazovaneObdobiDo.Year > datZobrazovaneObdobiOd.Year)
            {
                listSvatky.AddRange(ClassSpolecneMetody.SvatkyVolneDny(datZobrazovaneObdobiDo.Year));
            }
            // Running totals per arrival/departure type over the whole period. Index j is paired
            // with the same index of each day's listPocitanaDochazka, so both lists must have the
            // same order and the daily list must be at least as long.
            List<PocitaneUdalostiDochazky> alistPocitaneUdalostiDochazky = ClassVypocetDochazky.ListPocitaneUdalosti();


            // The employee's working hours from and to, shown only on ordinary workdays.
            TimeSpan? dteFondPracovniDobyOd = objAktualniZamestnanec.timPracovniDobaOd;
            TimeSpan? dteFondPracovniDobyDo = objAktualniZamestnanec.timPracovniDobaDo;
            string strFondPracovniDobyOd = string.Empty;
            string strFondPracovniDobyDo = string.Empty;
            string strFondHodin = string.Empty;

            int intCelkemSobotyOdpracovanoDnu = 0;
            TimeSpan timCelkemSobotyOdpracovanoCasu = TimeSpan.Zero;
            int intCelkemNedeleOdpracovanoDnu = 0;
            TimeSpan timCelkemNedeleOdpracovanoCasu = TimeSpan.Zero;
            int intCelkemSvatkyVolnoOdpracovanoDnu = 0;
            TimeSpan timCelkemSvatkyVolnoOdpracovanoCasu = TimeSpan.Zero;

            DateTime? datPrvniUdalostPD = null;
            DateTime? datPosledniUdalostPD = null;

            // When this user setting is true, the arrival and departure cells keep the row colour
            // instead of the per-day colours.
            bool bolNezobrazovatBarevnePrvniPosledniUdalost = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("NezobrazovatBarevnePrvniPosledniUdalost", "bol"));

            Cursor.Current = Cursors.WaitCursor;

            // Pred nactenim se vymaze obsah gridu
            if (!bolTisk)
            {
                // In print mode the grid is left as it is, because rows go to the print table
                // instead.
                dataGridView_SouhrnMesic.Rows.Clear();
            }

            // Runs before the loop. The txtObdobiPocetHodin text read after the loop is passed on
            // to the employee summary.
            ZobrazDnyHodinyObdobi(objAktualniZamestnanec.dblDenniUvazek);

            Dictionary<DateTime, string> dicSvatkyVolneDenyPopis = ClassSpolecneMetody.SvatkyVolneDnyVcetnePopisuSvatku(datZobrazovaneObdobiOd.Year);
            if (datZobrazovaneObdobiDo.Year > datZobrazovaneObdobiOd.Year)
            {
                Dictionary<DateTime, string> dicSvatkyVolneDenyPopisNaDalsiRok = ClassSpolecneMetody.SvatkyVolneDnyVcetnePopisuSvatku(datZobrazovaneObdobiDo.Year);
                foreach (KeyValuePair<DateTime, string> kvp in dicSvatkyVolneDenyPopisNaDalsiRok)
                {
                    // Keys from the two years cannot collide, so Add does not hit a duplicate key
                    // here.
                    dicSvatkyVolneDenyPopis.Add(kvp.Key, kvp.Value);
                }
            }

            // Nacte absence do naseho dict
            // kde key je datum dne kdy je absence uplatnena a value je zkraceny nazev
            Dictionary<DateTime, string> dicAbsence = ClassAbsence.AbsenceDatumZkratka(intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, bolTisk);

            // Nacte poznamky (komentaar) k zaznamum do naseho dictionary
            // kde key je datum dne kde je poznamka ulozena a value je plny text poznamky
            Dictionary<DateTime, string> dicPoznamky = ClassPrichodyOdchody.PoznamkyDne(intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo);

            // Nacte typy absenci vztazene k odectu od planovaneho dena zamestance (idealni case ci fondu pracovni doby)
            // kde key je datum datumu, kdy cas z absence zapricinil odecteni od fondu pracovni doby a value je tento kratvy TimeSpan fondu odecteny
            Dictionary<DateTime, TimeSpan> dicAbsenceCasFondAbsence = ClassAbsence.AbsenceDatumHodiny(intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, objAktualniZamestnanec);
            //------------------------
            int rowCnt = 0;

            // Whole days between start and end. The loop runs one more time than this, so both end
            // days are included; 1.3.–31.3. gives 30 and 31 rows.
            int intPocetDnu = (int)(datZobrazovaneObdobiDo - datZobrazovaneObdobiOd).TotalDays;
            // The warning is hidden before the loop and shown again only if some day sets
            // bolWarning.
            pictureBox_WarningDochazka.Visible = false;
            lblWarningDochazka.Visible = false;
            for (int i = 0; i < (intPocetDnu + 1); i++)
            {
                // Per-day values are reset. The totals and weekend counters declared above keep
                // adding up across days.
                timCasProRozdIntegral = TimeSpan.Zero;
                timCasProRozdFond = TimeSpan.Zero;
                strPritomnostPoznamka = string.Empty;
                strPritomnostPoznamkaProTisk = string.Empty;
                strDochazkovaAkceType = string.Empty;
                datPrvniUdalostPD = null;
                datPosledniUdalostPD = null;

                // The calculation runs only for a positive ID. For any other ID the day's worked
                // and break times stay zero.
                if (intZamestnanecID > 0)
                {
                    // Aktualni fond pracovni doby
                    if (objAktualniZamestnanec.dblDenniUvazek != null)
                    {
                        if (objAktualniZamestnanec.dblDenniUvazek > 0)
                        {
                            timCasFondPracovniDoby = ClassPlanovacSmen.DenniPlanZamestnance(datProCteni, objAktualniZamestnanec);
                        }
                    }
                    else
                    {
                        timCasFondPracovniDoby = TimeSpan.Zero;
                    }

                    // Calculates the day's attendance from the stored events; the global flag
                    // decides whether all events are rounded.
                    ClassVypocetDochazky.VypoctenaDochazkaNEW objVypoctenaDochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datProCteni, intZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

                    // Overeni zda je treba vkladat automaticke prestavky, vlozeni a znovu vypocet
                    if (bolVkladatAutomatickyPrestavky)
                    {
                        // Breaks are inserted only on days on or after the configured start date.
                        // When the insert reports true, the day is calculated again so the new
                        // break records are counted, and the day is marked.
                        if (datProCteni >= datVkladatAutomatickyPrestavkyOd)
                        {
                            if (ClassAutomatickePrestavky.VlozeniAutomatickychPrestavek(datProCteni, intZamestnanecID, objVypoctenaDochazka))
                            {
                                objVypoctenaDochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datProCteni, intZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);
                                ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(datProCteni, intZamestnanecID);
                            }
                        }
                    }

                    //-----------------------------
                    // nasledujici casy budou opet pouzity v rozpisu prop. druhy prichodu/odchodu
                    for (int j = 0; j < alistPocitaneUdalostiDochazky.Count; j++)
                    {
                        alistPocitaneUdalostiDochazky[j].CasSouhrn = alistPocitaneUdalostiDochazky[j].CasSouhrn + objVypoctenaDochazka.listPocitanaDochazka[j].CasSouhrn;
                    }
                    //-----------------------------

                    datPrvniUdalostPD = objVypoctenaDochazka.datPrvniUdalostPD;
                    datPosledniUdalostPD = objVypoctenaDochazka.datPosledniUdalostPD;

                    // The day's attendance result supplies HTML colour strings for the first and
                    // last event cells, and they are converted here.
                    ColPrvniPosledniUdalostPozadiBarva = System.Drawing.ColorTranslator.FromHtml(objVypoctenaDochazka.strColBarvaPozadiPrvniUdalostPD);
                    ColPrvniPosledniUdalostTextBarva = System.Drawing.ColorTranslator.FromHtml(objVypoctenaDochazka.strColBarvaPismaPrvniUdalostPD);
                    ColPrvniPosledniUdalostPozadiBarvaZkraceny = System.Drawing.ColorTranslator.FromHtml(objVypoctenaDochazka.strColBarvaPozadiPosledniUdalostPD);
                    ColPrvniPosledniUdalostTextBarvaZkraceny = System.Drawing.ColorTranslator.FromHtml(objVypoctenaDochazka.strColBarvaPismaPosledniUdalostPD);

                    // Once any day is ambiguous, bolWarning stays true for the rest of the loop,
                    // and the warning label is shown after it.
                    if (objVypoctenaDochazka.bolVypocetJednoznacny == true)
                    {
                        // Pokud je vypocet dne jednoznacny, ikona je pruhledna, u nocni smeny je ikona nocni smeny
                        if (objVypoctenaDochazka.bolNocniSmena == true)
                        {
                            objAutoWarning = objIcoNocniSmena;
                        }
                        else
                        {
                            objAutoWarning = objTransparnent;
                        }
                    }
                    else
                    {
                        // Vypocet dne neni jednoznacny, ikona Warning
                        // Nastavena pomocna hodnota, ktera po projiti vsech dnu zobrazi upozorneni
                        bolWarning = true;
                        objAutoWarning = objWarning;
                    }


                    // Souhrn casu dne dle zapocitavani udalosti
                    //====================================================
                    for (int j = 0; j < objVypoctenaDochazka.listPocitanaDochazka.Count; j++)
                    {
                        if (objVypoctenaDochazka.listPocitanaDochazka[j].ZapocitavatDoPracovniDoby)
                        {
                            timCasProRozdIntegral = timCasProRozdIntegral + objVypoctenaDochazka.listPocitanaDochazka[j].CasSouhrn;
                        }
                        if (objVypoctenaDochazka.listPocitanaDochazka[j].ZapocitavatDoPrestavek)
                        {
                            timCasProRozdFond = timCasProRozdFond + objVypoctenaDochazka.listPocitanaDochazka[j].CasSouhrn;
                        }
                    }
                    //====================================================
                }

                // Period totals for worked time and break time, formatted after the loop.
                timCasProRozdIntegralSum = timCasProRozdIntegralSum + timCasProRozdIntegral;
                timCasProRozdFondSum = timCasProRozdFondSum + timCasProRozdFond;

                // nacist den v tydnu
                strDenTydne = mirator.DateTimeTools.DenTydne2(datProCteni, true);

                // nacteni absenci ze slovniku dat do kterych se absnece promitly KEY slovniku je datum
                if (dicAbsence.ContainsKey(datProCteni))
                {
                    strPritomnostPoznamka = string.Format("{0}", dicAbsence[datProCteni]);
                    strPritomnostPoznamkaProTisk = string.Format("{0}", dicAbsence[datProCteni]);
                }

                // nacteni rozdilu abslenci KEY slovniku je datum
                if (dicAbsenceCasFondAbsence.ContainsKey(datProCteni))
                {
                    // Lowers the planned time by the absence time on the same date. It runs before
                    // the planned hours string is formatted, so the row shows the reduced value.
                    timCasFondPracovniDoby = timCasFondPracovniDoby - dicAbsenceCasFondAbsence[datProCteni];
                }

                // Nacteni poznamek KEY slovniku je datum
                if (dicPoznamky.ContainsKey(datProCteni))
                {
                    // The day's note goes to the note column or to the print record.
                    strDochazkovaAkceType = dicPoznamky[datProCteni];
                }


                // Prirazeni spravne barvy podle typu dat
                if (listSvatky.Contains(datProCteni))
                {
                    colorBarvaRadku = colorCervenaBarva;
                    // Clearing the planned hours string makes the difference zero for this day at
                    // the check further down.
                    strFondPracovniDobyOd = string.Empty;
                    strFondPracovniDobyDo = string.Empty;
                    strPlannedHours = string.Empty;

                    // Every date in listSvatky must also be a key of dicSvatkyVolneDenyPopis,
                    // otherwise this indexer throws KeyNotFoundException. When there is no
                    // absence, the leading space is removed by Trim before printing.
                    strPritomnostPoznamkaProTisk = string.Format("{0} {1}", strPritomnostPoznamkaProTisk, dicSvatkyVolneDenyPopis[datProCteni]);

                    // A holiday counts as worked only when some worked time was recorded on it;
                    // its time adds to the holiday breakdown.
                    if (timCasProRozdIntegral.TotalSeconds > 0)
                    {
                        intCelkemSvatkyVolnoOdpracovanoDnu++;
                        timCelkemSvatkyVolnoOdpracovanoCasu += timCasProRozdIntegral;
                    }
                }
                else
                {
                    if (datProCteni.DayOfWeek == DayOfWeek.Sunday) // Nedele
                    {
                        // Sundays use the same hex colour as holidays but are counted separately.
                        colorBarvaRadku = colorSvatkyPismoBarva;
                        strFondPracovniDobyOd = string.Empty;
                        strFondPracovniDobyDo = string.Empty;
                        strPlannedHours = string.Empty;
                        if (timCasProRozdIntegral.TotalSeconds > 0)
                        {
                            intCelkemNedeleOdpracovanoDnu++;
                            timCelkemNedeleOdpracovanoCasu += timCasProRozdIntegral;
                        }
                    }
                    else if (datProCteni.DayOfWeek == DayOfWeek.Saturday) // Sobota
                    {
                        // Saturdays have no working hours or planned time, so their difference is
                        // zero.
                        colorBarvaRadku = colorZelenaBarva;
                        strFondPracovniDobyOd = string.Empty;
                        strFondPracovniDobyDo = string.Empty;
                        strPlannedHours = string.Empty;
                        if (timCasProRozdIntegral.TotalSeconds > 0)
                        {
                            intCelkemSobotyOdpracovanoDnu++;
                            timCelkemSobotyOdpracovanoCasu += timCasProRozdIntegral;
                        }
                    }
                    else
                    {
                        // Ordinary workdays are the only days that show working hours and, with a
                        // daily load set, planned hours.
                        colorBarvaRadku = colorBilaBarva;

                        // Nastaveni zobrazovane pracovni doby zamestnance od - do
                        strFondPracovniDobyOd = mirator.DateTimeTools.TimeSpanToString(dteFondPracovniDobyOd, "H:mm");
                        strFondPracovniDobyDo = mirator.DateTimeTools.TimeSpanToString(dteFondPracovniDobyDo, "H:mm");

                        // nastaveni fondu hodin dne, pokud ma zamestnanec nastaveny denni uvazek
                        if (objAktualniZamestnanec.dblDenniUvazek != null)
                        {
                            // Global display mode: 7.5 planned hours become "7.50", with the
                            // current culture's decimal separator, in decimal mode, and otherwise
                            // H:mm text.
                            if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                            {
                                strPlannedHours = string.Format("{0:N2}", timCasFondPracovniDoby.TotalHours);
                            }
                            else
                            {
                                strPlannedHours = mirator.DateTimeTools.TimeSpanToString(timCasFondPracovniDoby, "H:mm");
                            }
                        }
                    }
                }

                // Vypocet rozdilu
                if (!string.IsNullOrEmpty(strPlannedHours))
                {
                    // A past day with an arrival counts fully: worked minus planned time goes into
                    // the row and the total.
                    if (datPrvniUdalostPD != null && System.DateTime.Today > datProCteni)
                    {
                        // Den je v minulosti
                        timCasProRozdRozdil = timCasProRozdIntegral - timCasFondPracovniDoby;
                        timCasProRozdRozdilSum = timCasProRozdRozdilSum + timCasProRozdRozdil;
                    }
                    else if (datPrvniUdalostPD != null && System.DateTime.Today == datProCteni)
                    {
                        // Den je DNES
                        if (timCasProRozdIntegral.TotalMinutes > 0)
                        {
                            timCasProRozdRozdil = timCasProRozdIntegral - timCasFondPracovniDoby;
                            timCasProRozdRozdilSum = timCasProRozdRozdilSum + timCasProRozdRozdil;
                        }
                        else
                        {
                            timCasProRozdRozdil = TimeSpan.Zero;
                        }
                    }
                    else if (datPrvniUdalostPD == null && (System.DateTime.Today <= datProCteni))
                    {
                        // Den je DNES NEBO BUDOUCI A NEEXISTUJE UDALOST O PRICHODU
                        timCasProRozdRozdil = TimeSpan.Zero;
                    }
                    else
                    {
                        // Den je v minulosti
                        timCasProRozdRozdil = timCasProRozdIntegral - timCasFondPracovniDoby;
                        timCasProRozdRozdilSum = timCasProRozdRozdilSum + timCasProRozdRozdil;
                    }
                }
                else
                {
                    timCasProRozdRozdil = TimeSpan.Zero;
                }


                //Zapsani promennych do DGV
                if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                {
                    strCasSouhrnDesitkove = string.Format("{0:N2}", (timCasProRozdIntegral).TotalHours);
                    strCasPrestavky = string.Format("{0:N2}", (timCasProRozdFond).TotalHours);
                    strCasSouhrn = string.Format("{0:N2}", (timCasProRozdRozdil).TotalHours);
                }
                else
                {
                    strCasSouhrnDesitkove = mirator.DateTimeTools.TimeSpanToString(timCasProRozdIntegral, "tH:mm");
                    strCasPrestavky = mirator.DateTimeTools.TimeSpanToString(timCasProRozdFond, "tH:mm");
                    strCasSouhrn = mirator.DateTimeTools.TimeSpanToString(timCasProRozdRozdil, "tH:mm");
                }

                // rowCnt equals the index of the row just added, because the grid was cleared
                // before the loop and one row is added per pass.
                if (!bolTisk)
                {
                    dataGridView_SouhrnMesic.Rows.Add(
                        datProCteni,
                        strDenTydne,
                        strPritomnostPoznamka,
                        strFondPracovniDobyOd,
                        strFondPracovniDobyDo,
                        datPrvniUdalostPD,
                        datPosledniUdalostPD,
                        strPlannedHours,
                        strCasSouhrnDesitkove,
                        strCasSouhrn,
                        strCasPrestavky,
                        strDochazkovaAkceType,
                        objAutoWarning);
                    dataGridView_SouhrnMesic.Rows[rowCnt].DefaultCellStyle.BackColor = colorBarvaRadku;
                    // The per-day colours for the arrival and departure cells are applied only
                    // when the user has not turned them off.
                    if (!bolNezobrazovatBarevnePrvniPosledniUdalost)
                    {
                        dataGridView_SouhrnMesic.Rows[rowCnt].Cells["colPrichod"].Style.BackColor = ColPrvniPosledniUdalostPozadiBarva;
                        dataGridView_SouhrnMesic.Rows[rowCnt].Cells["colPrichod"].Style.ForeColor = ColPrvniPosledniUdalostTextBarva;
                        dataGridView_SouhrnMesic.Rows[rowCnt].Cells["colOdchod"].Style.BackColor = ColPrvniPosledniUdalostPozadiBarvaZkraceny;
                        dataGridView_SouhrnMesic.Rows[rowCnt].Cells["colOdchod"].Style.ForeColor = ColPrvniPosledniUdalostTextBarvaZkraceny;
                    }
                }
                else
                {
                    // In print mode the record gets the print note, which may include the holiday
                    // description and is trimmed of the space added before it.
                    ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrn(intZamestnanecID, datProCteni, strDenTydne, strPritomnostPoznamkaProTisk.Trim(), strFondPracovniDobyOd, strFondPracovniDobyDo, datPrvniUdalostPD, datPosledniUdalostPD, strPlannedHours, strCasSouhrnDesitkove, strCasSouhrn, strCasPrestavky, strDochazkovaAkceType);
                }


                // Nasledujici den
                datProCteni = datProCteni.AddDays(1);
                rowCnt++;


                // VZDY posledni prvek, POZOR!!!
                try
                {
                    // Until the remembered row exists, the indexer throws and the catch ignores
                    // it. Once enough rows exist, that cell becomes current again, so the earlier
                    // selection survives a redraw.
                    dataGridView_SouhrnMesic.CurrentCell = dataGridView_SouhrnMesic.Rows[intDGVLastRowIndex].Cells[intDGVLastCellIndex];
                }
                catch
                { }
            }
            //-------------

            // Nastaveni promenne, ktera je vykreslena do naseho gridu o kvantite odpracovaneho casu v desetinnem tvaru 00,00
            if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
            {
                // Totals are rounded to two decimals before formatting. strPlannedHoursDesitkove
                // holds total worked time, strFondHodin total break time, and
                // strCasSouhrnDesitkove is reused for the total difference.
                strPlannedHoursDesitkove = string.Format("{0:N2}", (Math.Round(timCasProRozdIntegralSum.TotalHours, 2)));
                strFondHodin = string.Format("{0:N2}", (Math.Round(timCasProRozdFondSum.TotalHours, 2)));
                strCasSouhrnDesitkove = string.Format("{0:N2}", (Math.Round(timCasProRozdRozdilSum.TotalHours, 2)));
            }
            else
            {
                strPlannedHoursDesitkove = mirator.DateTimeTools.TimeSpanToString(timCasProRozdIntegralSum, "tH:mm");
                strFondHodin = mirator.DateTimeTools.TimeSpanToString(timCasProRozdFondSum, "tH:mm");
                strCasSouhrnDesitkove = mirator.DateTimeTools.TimeSpanToString(timCasProRozdRozdilSum, "tH:mm");
            }

            //-------------
            // Celkove soucty od do
            //-------------
            txtCelkemOdpracovanoObdobi.Text = strPlannedHoursDesitkove + " hod.";
            // Both text boxes are filled in print mode too.
            txtObdobiRozdil.Text = strCasSouhrnDesitkove + " hod.";

            // Naplneni souhrnu pro aktualni zamestnance vybranem obdobi
            DoplnSouhrnyZamestnanceVybranehoObdobi(intZamestnanecID, bolTisk, txtObdobiPocetHodin.Text, strPlannedHoursDesitkove, strCasSouhrnDesitkove, strFondHodin);

            // Naplneni gridu sumarizacniho Absence 
            DoplnSouhrnyAbsence(intZamestnanecID, bolTisk);
            //-------------
            // Detailni rozpis odpracoveneho casu pro jednotlive prichody/odchody
            //-------------


            dataGridView_DetailniRozpisPD.Rows.Clear();
            for (int i = 0; i < alistPocitaneUdalostiDochazky.Count; i++)
            {
                strPlannedHours = string.Empty;
                if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                {
                    strPlannedHours = string.Format("{0:N2}", alistPocitaneUdalostiDochazky[i].CasSouhrn.TotalHours);
                }
                else
                {
                    strPlannedHours = mirator.DateTimeTools.TimeSpanToString(alistPocitaneUdalostiDochazky[i].CasSouhrn, "tH:mm");
                }

                // Types with no recorded time are left out of the grid, and the print check below
                // uses the same rule.
                if (alistPocitaneUdalostiDochazky[i].CasSouhrn.TotalHours > 0)
                {
                    dataGridView_DetailniRozpisPD.Rows.Add(alistPocitaneUdalostiDochazky[i].TypPrichoduOdchodu, strPlannedHours);
                    dataGridView_DetailniRozpisPD.ClearSelection();
                }

                // Vlozeni do tiskove tabulky
                // zobrazi se pouze polozka, ktera obsahuje nejakou kvantitu odpracovaneho casu
                if (bolTisk)
                {
                    if (alistPocitaneUdalostiDochazky[i].CasSouhrn > TimeSpan.Zero)
                    {
                        ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnRozpisPD(intZamestnanecID, alistPocitaneUdalostiDochazky[i].TypPrichoduOdchoduID, alistPocitaneUdalostiDochazky[i].TypPrichoduOdchodu, strPlannedHours);
                    }
                }
            }

            // Grid height follows the row count at 23 pixels per row. The label comes back only
            // when rows exist and the user has not hidden the breakdown.
            int count = dataGridView_DetailniRozpisPD.Rows.Count;
            dataGridView_DetailniRozpisPD.Height = 23 * count;
            if (count > 0)
            {
                if (!bolSkrytDetailniRozpisPD)
                {
                    lblDetailniRozpisPD.Visible = true;
                }
            }
            else
            {
                lblDetailniRozpisPD.Visible = false;
            }


            //-------------
            // Rozpis soboty, nedele a svatky a dny volna
            //-------------
            if (bolTisk)
            {
                // Vlozeni do tiskove tabulky call, protoze se neplni do DGV,
                // zobrazi se pouze ty radky, ktere obsahuji integracni cas
                strPlannedHours = string.Empty;
                // Each category gets a print row only if at least one day in it was worked.
                // strPlannedHours is reused for each category's time.
                if (intCelkemSobotyOdpracovanoDnu > 0)
                {
                    if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    {
                        strPlannedHours = string.Format("{0:N2}", (Math.Round(timCelkemSobotyOdpracovanoCasu.TotalHours, 2)));
                    }
                    else
                    {
                        strPlannedHours = mirator.DateTimeTools.TimeSpanToString(timCelkemSobotyOdpracovanoCasu, "tH:mm");
                    }
                    ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnRozpisSoNeSv(intZamestnanecID, "Soboty", intCelkemSobotyOdpracovanoDnu.ToString(), strPlannedHours);
                }
                if (intCelkemNedeleOdpracovanoDnu > 0)
                {
                    if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    {
                        strPlannedHours = string.Format("{0:N2}", (Math.Round(timCelkemNedeleOdpracovanoCasu.TotalHours, 2)));
                    }
                    else
                    {
                        strPlannedHours = mirator.DateTimeTools.TimeSpanToString(timCelkemNedeleOdpracovanoCasu, "tH:mm");
                    }
                    ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnRozpisSoNeSv(intZamestnanecID, "Neděle", intCelkemNedeleOdpracovanoDnu.ToString(), strPlannedHours);
                }
                if (intCelkemSvatkyVolnoOdpracovanoDnu > 0)
                {
                    if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                    {
                        strPlannedHours = string.Format("{0:N2}", (Math.Round(timCelkemSvatkyVolnoOdpracovanoCasu.TotalHours, 2)));
                    }
                    else
                    {
                        strPlannedHours = mirator.DateTimeTools.TimeSpanToString(timCelkemSvatkyVolnoOdpracovanoCasu, "tH:mm");
                    }
                    ClassTisky.InsertZaznamDo_tblTiskDochazkaSouhrnRozpisSoNeSv(intZamestnanecID, "Svátky a dny volna", intCelkemSvatkyVolnoOdpracovanoDnu.ToString(), strPlannedHours);
                }
            }
            else
            {
                // On screen the same six counters fill the weekend and holiday grid, and its
                // height and label then follow its row count.
                DoplnDGVSouhrnySoNeSv(intCelkemSobotyOdpracovanoDnu, timCelkemSobotyOdpracovanoCasu,
                    intCelkemNedeleOdpracovanoDnu, timCelkemNedeleOdpracovanoCasu,
                    intCelkemSvatkyVolnoOdpracovanoDnu, timCelkemSvatkyVolnoOdpracovanoCasu);

                count = dataGridView_RozpisSoNeSv.Rows.Count;
                dataGridView_RozpisSoNeSv.Height = 23 * count;
                if (count > 0)
                {
                    lblRozpisSoNeSv.Visible = true;
                }
                else
                {
                    lblRozpisSoNeSv.Visible = false;
                }
            }

            //---------------------
            if (bolWarning)
            {
                // Set once after the loop if any day's calculation was ambiguous.
                pictureBox_WarningDochazka.Visible = true;
                lblWarningDochazka.Visible = true;
            }

            // The wait cursor is reset here, after all grids and totals are filled.
            bolDataZmenena = false;
            Cursor.Current = Cursors.Default;

            // Clears the highlight; the current cell set in the loop stays.
            dataGridView_SouhrnMesic.ClearSelection();

            // Zobrazi info hlasku o vlozeni automatickaych prestavek
            if (bolVkladatAutomatickyPrestavky && ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu > 0)
            {
                // The insert counter is shown here and then reset to zero below, so the next
                // redraw reports only breaks inserted after this one.
                lblInfoAutomatickePrestavky.Text = "Byly vloženy automatické přestávky.\r\nPočet vložených záznamů: " + String.Format("{0:N0}", ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu);
                try
                {
                    // RunWorkerAsync throws InvalidOperationException when the worker is still
                    // busy; the catch lets the earlier run continue while the label text is
                    // updated.
                    backgroundWorker_SkryjInfoAutoPresatvky.RunWorkerAsync();
                }
                catch
                { }
                lblInfoAutomatickePrestavky.Visible = true;
                ClassAutomatickePrestavky.intPocetAutomatickyVlozenychVlozenychZaznamu = 0;
            }
        }
        //==========================================================================================
        private void frmDochazkaSouhrn_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, but only when the option to select an employee at load
            // time is zero, so Load and this handler never both restore the selection.
            if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy == 0)
            {
                // Blocks ZobrazDochazkuDleVyberu while the tree selection is set, so the display
                // runs once, through the call below.
                bolFormIsActivated = true;

                // The last shown employee is read from user settings only while the global value
                // is still zero; after that the global value is reused.
                if (ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID == 0)
                {
                    ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnPosledniZobrazenyZamestnanec", "int"));
                }

                ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID, true);

                bolFormIsActivated = false;

                // Redraws on screen for the current employee property and the period in the text
                // boxes.
                ZobrazDochazkuDleVyberu(intAktualniZamestnanecID, false);
            }
        }
        //==========================================================================================
        private static Bitmap KopieIkony(Icon ico)
        {
            // The temporary bitmap from ToBitmap is disposed when the using block ends. The
            // returned copy does not depend on it and is kept by the callers in the icon fields.
            using (Bitmap bmp = ico.ToBitmap())
            {
                return new Bitmap(bmp);
            }
        }
        //==========================================================================================
    }
}
