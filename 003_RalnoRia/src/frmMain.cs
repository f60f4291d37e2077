/*
 * Drives the main MDI window of an attendance program. Each agenda window has one shared instance
 * held in ClassGlobalniPromenne; the open ones are tracked in lstOtevreneAgendy and the focused
 * one in frmAktualniAgenda, and the close-agenda button and the interval-download flag follow that
 * list. Menu and toolbar handlers check login and a numbered permission through
 * ClassSpolecneMetody, then open either a modal dialog or a reusable MDI child. On load a
 * background worker compares the stored licence with an online copy, and on first show the notice
 * strips are hidden and the login child opens. The update worker touches controls only through
 * Invoke, and the close paths clear the matching global reference by form Name.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Drawing; 
using System.Linq; 
using System.Windows.Forms; 
using System.Security; 
using System.Diagnostics;
using System.Threading;
using System.Xml;
using mirator;
using System.Globalization;
using System.Xml.Linq;
using MimeKit;
using RalnoRia;


namespace RalnoRia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Open MDI agenda children in the order they were first shown. Each form appears at most
        /// once, because every Zobraz method checks Contains before adding it. The close paths
        /// remove entries here, and when the focused agenda goes, the first remaining entry becomes
        /// the new focus.
        /// </summary>
        private List<Form> lstOtevreneAgendy = new List<Form>();
        //global
        frmLogin fLogin;
        /// <summary>
        /// The single schema-update child, or null when none is shown. Its FormClosed handler
        /// resets it, so the next request builds a new form instead of touching a closed one.
        /// </summary>
        frmUpdateStrukturySQL fUpdateSQL;
        /// <summary>
        /// The agenda that the print buttons and the close-agenda commands act on. Each Zobraz
        /// method sets it, and it becomes null once no agenda remains in lstOtevreneAgendy.
        /// </summary>
        System.Windows.Forms.Form frmAktualniAgenda;                 //aktivní podformulář

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the licence refresh worker as soon as the form loads, through the shared
        /// pubfrmMain reference. Its DoWork body runs on a worker thread and touches no controls,
        /// so it needs no marshalling.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            ClassGlobalniPromenne.pubfrmMain.backgroundWorker_CheckLicence.RunWorkerAsync();
        }

        /// <summary>
        /// Runs once when the window first appears. It records whether the culture name contains
        /// "en-" (for example "en-US" sets the flag and "cs-CZ" clears it), hides the notice
        /// strips, blanks the status bar and opens the login child.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // pro zpracování jazyka pro kulturu US
            if (CultureInfo.CurrentCulture.Name.Contains("en-")) { ClassGlobalniPromenne.bolPrepnoutUSMonthCalendar = true; }
            else { ClassGlobalniPromenne.bolPrepnoutUSMonthCalendar = false; }

            // The designer layout leaves these three strips visible, so they are hidden here
            // before the licence check or the update worker decides to show one of them.
            toolStrip_frmMain_InfoSWM.Visible = false;
            toolStrip_frmMain_UpdateApp.Visible = false;
            toolStrip_frmMain_Alert.Visible = false;

            VymazStatusBar();

            ZobrazFrmLogin();

        }
        #region ZpracovaniFocusFormulare

        /// <summary>
        /// Blanks every status-bar label, separators included, so that a logged-out window shows no
        /// leftover user, version, company or data-date text.
        /// </summary>
        private void VymazStatusBar()
        {
            toolStripStatusLabel_PrihlasenyUzivatel.Text = string.Empty;
            toolStripStatusLabel_Separator1.Text = string.Empty;
            toolStripStatusLabel_VerzeProgramu.Text = string.Empty;
            toolStripStatusLabel_Separator2.Text = string.Empty;
            toolStripStatusLabel_Firma.Text = string.Empty;
            toolStripStatusLabel_Separator3.Text = string.Empty;
            toolStripStatusLabel_DataK.Text = string.Empty;
        }

        /// <summary>
        /// Shows the login child as an MDI window and creates it only when no instance exists. The
        /// FormClosed hook sets fLogin back to null, so after that form closes a later call builds
        /// a fresh one instead of reusing a disposed form.
        /// </summary>
        public void ZobrazFrmLogin()
        {
            if (fLogin == null)
            {
                fLogin = new frmLogin();
                fLogin.MdiParent = this;
                fLogin.FormClosed += new FormClosedEventHandler(fLogin_FormClosed);
                fLogin.Show();
            }
            else
            {
                // An existing login form is brought to the front and shown again rather than
                // duplicated.
                fLogin.Activate();
                fLogin.Show();
            }
        }

        /// <summary>
        /// Opens the schema-update child for the given update type and starts the update straight
        /// away. The type is assigned before UpdateDletypu so it is in place when that call runs.
        /// If the form already exists it is only activated, and no second update starts.
        /// </summary>
        public void ZobrazFrmUpdateStrukturySQL(TypUpdatu _TypUpdatu)
        {
            if (fUpdateSQL == null)
            {
                fUpdateSQL = new frmUpdateStrukturySQL();
                fUpdateSQL.MdiParent = this;
                fUpdateSQL.FormClosed += new FormClosedEventHandler(fUpdateSQL_FormClosed);
                fUpdateSQL.TypUpdatuDB = _TypUpdatu;
                fUpdateSQL.Show();
                // Refresh repaints the main window and its children. The half-second sleep then
                // holds the UI thread before UpdateDletypu runs synchronously on that same thread,
                // so the new child is drawn before the update begins.
                ClassGlobalniPromenne.pubfrmMain.Refresh();
                System.Threading.Thread.Sleep(500); // 500 milisec
                fUpdateSQL.UpdateDletypu();
            }
            else
            {
                fUpdateSQL.Activate();
                fUpdateSQL.Show();
            }
        }
     
        /// <summary>
        /// Clearing the field is how ZobrazFrmLogin tells a closed login form from a live one.
        /// </summary>
        private void fLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            fLogin = null;
        }
        /// <summary>
        /// Same reset for the schema-update child, so ZobrazFrmUpdateStrukturySQL can run a new
        /// update later.
        /// </summary>
        private void fUpdateSQL_FormClosed(object sender, FormClosedEventArgs e)
        {
            fUpdateSQL = null;
        }

    
        #endregion

        #region Metody
      
        /// <summary>
        /// Fills the licence/support notice strip from the stored licence. When the licence has its
        /// own expiry date, the strip always shows the days left. Otherwise the support end date
        /// picks one of four bands, and only more than 30 days left hides the label. When neither
        /// date is set, nothing changes.
        /// </summary>
        public void KontrolaSWMaLicence()
        {
            int intZbyvaDniPlatnosti = 0;
            int intZbyvaDni = 0;
            string strDen = string.Empty;

            // Reads the licence data with the global connection string and the shared 3DES
            // password. The background licence worker below builds the same object.
            ClassLicence.LicenceInfo myLicenceInfo = new ClassLicence.LicenceInfo(
              ClassGlobalniPromenne.gstrConnectionString
            , ClassGlobalniPromenne.strPasswd3DES
            );


            if (myLicenceInfo.datPlatnostLicence.HasValue)    // kontrola platnosti licence
            {
                // Whole days until expiry: Convert rounds the TotalDays of the difference from
                // today to the nearest Int16. An expiry 3 days ahead gives 3, and one 2 days ago
                // gives -2.
                intZbyvaDniPlatnosti = System.Convert.ToInt16((myLicenceInfo.datPlatnostLicence.Value - DateTime.Today).TotalDays);

                // Picks the Czech plural ending for the count. 1 gives den; 0 and 5 or more give
                // dnů; 2 to 4 and every negative count fall through to dny.
                if (intZbyvaDniPlatnosti > 4) { strDen = " dnů"; }
                else if (intZbyvaDniPlatnosti == 0) { strDen = " dnů"; }
                else if (intZbyvaDniPlatnosti == 1) { strDen = " den"; }
                else { strDen = " dny"; }

                // The licence-expiry notice is shown for any count, zero and negative ones
                // included, and its buttons get system colours and text colour.
                toolStrip_frmMain_InfoSWM.Visible = true;
                toolStripButtonSWM_Skryt.BackColor = System.Drawing.SystemColors.Control;
                toolStripButtonSWM_Licence.BackColor = System.Drawing.SystemColors.Control;
                toolStripButtonSWM_Skryt.ForeColor = System.Drawing.SystemColors.ControlText;
                toolStripButtonSWM_Licence.ForeColor = System.Drawing.SystemColors.ControlText;
                toolStripStatusLabel_KonecSWMNew.Text = "Platnost zkušební licence skončí za " + intZbyvaDniPlatnosti.ToString() + strDen + ".";
                
                // More than 7 days keeps the pale yellow background. 7 or fewer, for example 3,
                // switches the label to red with pale text.
                if (intZbyvaDniPlatnosti > 7)
                {
                    toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    toolStripStatusLabel_KonecSWMNew.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                else
                {
                    toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    toolStripStatusLabel_KonecSWMNew.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
                }
            }
            else if(myLicenceInfo.datSWMDo.HasValue) // pokud licence nemá platnost kontrola SWM
            {
                #region NovelProveritPodminku
                // A failed conversion, such as a difference outside the Int16 range, counts as
                // zero days and so lands in the 0 to 7 band.
                try
                {
                    intZbyvaDni = System.Convert.ToInt16((myLicenceInfo.datSWMDo.Value - DateTime.Today).TotalDays);
                }
                catch { intZbyvaDni = 0; }

                // Same plural rule as the licence branch: 1 gives den, 0 or more than 4 give dnů,
                // and the rest give dny.
                if (intZbyvaDni > 4) { strDen = " dnů"; }
                else if (intZbyvaDni == 0) { strDen = " dnů"; }
                else if (intZbyvaDni == 1) { strDen = " den"; }
                else { strDen = " dny"; }


                #region PlatnostOd30
                // The bands are tested from the top, and each one fills the strip, attaches the
                // context menu and returns. 8 to 30 days gives a yellow early notice; for example,
                // 20 days left shows "Za 20 dnů" followed by the fixed text.
                if (intZbyvaDni <= 30 && intZbyvaDni > 7)
                {
                    toolStrip_frmMain_InfoSWM.Visible = true;
                    toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    toolStripStatusLabel_KonecSWMNew.ForeColor = System.Drawing.SystemColors.ControlText;   
                    toolStripStatusLabel_KonecSWMNew.Text =
                          "Za " + intZbyvaDni.ToString() + strDen
                        + " končí možnost aktualizací programu a podpory. "
                        + "Pro více informací kontaktujte svého montážního "
                        + "partnera GALSANIX nebo firmu GARNOBEX s.r.o.";
                     toolStrip_frmMain_InfoSWM.ContextMenuStrip = contextMenuStrip_InfoSWM;
                    return;
                }
                #endregion

                #region Platnost0a7
                // 0 to 7 days uses the red colours; a support end 5 days away shows "Za 5 dnů"
                // followed by the same text.
                if (intZbyvaDni >= 0 && intZbyvaDni <= 7)
                {
                    toolStrip_frmMain_InfoSWM.Visible = true;
                    toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    toolStripStatusLabel_KonecSWMNew.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    toolStripStatusLabel_KonecSWMNew.Text =
                          "Za " + intZbyvaDni.ToString() + strDen
                        + " končí možnost aktualizací programu a podpory. "
                        + "Pro více informací kontaktujte svého montážního "
                        + "partnera GALSANIX nebo firmu GARNOBEX s.r.o.";
                    toolStrip_frmMain_InfoSWM.ContextMenuStrip = contextMenuStrip_InfoSWM;
                    return;
                }
                #endregion

                #region PlatnostdoUr
                // Up to 15 days past the end, for example -3, shows the ended message with no day
                // count.
                if (intZbyvaDni >= -15 && intZbyvaDni < 0)
                {
                    toolStrip_frmMain_InfoSWM.Visible = true;
                    toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    toolStripStatusLabel_KonecSWMNew.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    toolStripStatusLabel_KonecSWMNew.Text = "Skončila možnost aktualizací programu a podpory. Pro více informací kontaktujte svého montážního partnera GALSANIX nebo firmu GARNOBEX s.r.o.";
                    toolStrip_frmMain_InfoSWM.ContextMenuStrip = contextMenuStrip_InfoSWM;
                    return;
                }

                // Further past the end, for example -20, the message names the stored end date
                // string strSWMDo instead of a count.
                if (intZbyvaDni <= -15)
                {
                    toolStrip_frmMain_InfoSWM.Visible = true;
                    toolStripStatusLabel_KonecSWMNew.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    toolStripStatusLabel_KonecSWMNew.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    toolStripStatusLabel_KonecSWMNew.Text
                        =
                          "Dne " + myLicenceInfo.strSWMDo + " vypršela podpora aplikace! "
                        + "Aplikaci nelze aktualizovat. "
                        + "Pro obnovení podpory kontaktujte firmu GARNOBEX s.r.o.";

                    toolStrip_frmMain_InfoSWM.ContextMenuStrip = contextMenuStrip_InfoSWM;
                    return;
                }
                #endregion

                // Only reached when more than 30 days remain, say 45. The label itself is hidden,
                // and the strip keeps whatever visibility it already had.
                toolStripStatusLabel_KonecSWMNew.Visible = false;
                #endregion
            }
        }
        #endregion Metody

        #region Menu
        #region Menu_Soubor_Prace_S_Datami_Manipulace
        /// <summary>
        /// The menu item and the toolbar button both call ZavriAktualniAgendu, so the two close
        /// routes behave the same.
        /// </summary>
        private void menuStrip_frmMain_Soubor_ZavritAgendu_Click(object sender, EventArgs e)
        {
            ZavriAktualniAgendu();
        }
        private void toolStripButton_ZavritAgendu_Click(object sender, EventArgs e)
        {
            ZavriAktualniAgendu();
        }
        /// <summary>
        /// Toolbar buttons call the same Zobraz methods as the matching menu items, so the login
        /// and permission checks live in one place per agenda.
        /// </summary>
        private void toolStripButton_DochazkaSouhrn_Click(object sender, EventArgs e)
        {
            ZobrazFrmDochazkaSouhrn();
        }

        private void toolStripButton_Absence_Click(object sender, EventArgs e)
        {
            ZobrazFrmAbsence();
        }

        private void toolStripButton_AbsenceSouhrn_Click(object sender, EventArgs e)
        {
            ZobrazFrmAbsenceSouhrn();
        }

        private void toolStripButton_DochazkaDenni_Click(object sender, EventArgs e)
        {
            ZobrazFrmDochazkaDenni();
        }

        private void toolStripButton_DochazkaDenniVsichniZamestnanci_Click(object sender, EventArgs e)
        {
            ZobrazFrmDochazkaDenniVsichniZamestnanci();
        }

        /// <summary>
        /// Opens the user-rights editor as a modal dialog through
        /// Zobraz_frmNastaveni_UzivatelskaPrava, which holds its own checks.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_UzivatelePrava_Click(object sender, EventArgs e)
        {
            Zobraz_frmNastaveni_UzivatelskaPrava();
            return;
        }
        /// <summary>
        /// Closes every agenda child and clears the related global references through
        /// ZavriVsechnyAgendy.
        /// </summary>
        private void menuStrip_frmMain_Soubor_ZavritVsechnyAgendy_Click(object sender, EventArgs e)
        {
            ZavriVsechnyAgendy();
        }

        /// <summary>
        /// Application.Exit closes all open forms, which raises frmMain_FormClosed, so the window
        /// placement is still saved on this route.
        /// </summary>
        private void menuStrip_frmMain_Soubor_Konec_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The log dialogs share one gate: login, then permission 111. Both checks are called with
        /// true, whereas the agenda methods that build their own warning pass false. A failed check
        /// ends the handler before any dialog is created.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Logy_StazeniDochazky_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(111, true))
            {
                return;
            }
            #endregion

            // ShowDialog blocks until the log window closes. Dispose follows because a form shown
            // modally is not disposed when it closes.
            frmLog_StazeniMailu obj = new frmLog_StazeniMailu();
            obj.ShowDialog(this);
            obj.Dispose();
        }
        
        /// <summary>
        /// Same gate as the download log: login plus permission 111.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Logy_PrihlaseniUzivatelu_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(111, true))
            {
                return;
            }
            #endregion

            frmLog_UzivatelePristupy obj = new frmLog_UzivatelePristupy();
            obj.ShowDialog(this);
            obj.Dispose();
        }

        /// <summary>
        /// Passes this window as owner to ClassZpracovaniObsahuMailu; this handler makes no login
        /// or permission check of its own.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Logy_ChybyZpracovaniDat_Click(object sender, EventArgs e)
        {
            ClassZpracovaniObsahuMailu.ZobrazLogChybyZpracovaniMailu(this);
        }

        /// <summary>
        /// The three data-control dialogs check only login, with no numbered permission. Their
        /// parent menu starts hidden in the designer layout.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_KontrolyDat_Dochazka_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            #endregion

            frmKontrola_ManipulaceDochazka obj = new frmKontrola_ManipulaceDochazka();
            obj.ShowDialog(this);
            obj.Dispose();

            return;
        }

        private void menuStrip_frmMain_Nastaveni_KontrolyDat_Maily_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            #endregion

            frmKontrola_ManipulaceZdrojoveMaily obj = new frmKontrola_ManipulaceZdrojoveMaily();
            obj.ShowDialog(this);
            obj.Dispose();

            return;
        }

        private void menuStrip_frmMain_Nastaveni_KontrolyDat_UzivatelskaPrava_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            #endregion

            frmKontrola_ManipulacePrava obj = new frmKontrola_ManipulacePrava();
            obj.ShowDialog(this);
            obj.Dispose();

            return;
        }

        /// <summary>
        /// Global settings need permission 101 on top of login.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_GlobalniNastaveni_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(101, true))
            {
                return;
            }
            #endregion

            frmNastaveni_GlobalniNastaveniPogramu obj = new frmNastaveni_GlobalniNastaveniPogramu();
            obj.ShowDialog(this);
            obj.Dispose();

            return;
        }
        /// <summary>
        /// User settings check login only; each user reaches their own settings dialog without a
        /// numbered permission.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_UzivatelskeNastaveni_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            #endregion

            frmNastaveni_UzivatelskaNastaveniProgramu obj = new frmNastaveni_UzivatelskaNastaveniProgramu();
            obj.ShowDialog(this);
            obj.Dispose();

            return;
        }

        /// <summary>
        /// The employee list goes through Zobraz_frmNastaveni_SeznamZamestnancu, which the toolbar
        /// button also calls.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Seznamy_Zamestnanci_Click(object sender, EventArgs e)
        {
            //volani procedury
            Zobraz_frmNastaveni_SeznamZamestnancu();
        }

        /// <summary>
        /// Departments are guarded by permission 107, the same number that guards the employee
        /// list.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Seznamy_Oddeleni_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(107, true))
            {
                return;
            }
            #endregion

            frmNastaveni_SeznamOddeleni f1_frmNastaveni_SeznamOddeleni = new frmNastaveni_SeznamOddeleni();
            f1_frmNastaveni_SeznamOddeleni.ShowDialog(this);
            f1_frmNastaveni_SeznamOddeleni.Dispose();
        }

        /// <summary>
        /// The output list requires permission 109 after login.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Seznamy_PGVystupy_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(109, true))
            {
                return;
            }
            #endregion

            frmNastaveni_SeznamPG frm = new frmNastaveni_SeznamPG();
            frm.ShowDialog(this);
            frm.Dispose();
        }
        /// <summary>
        /// Arrival and departure types require permission 114, the same number the absence-type
        /// list uses.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Seznamy_PrichodyOdchody_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(114, true))
            {
                return;
            }
            #endregion

            frmNastaveni_SeznamPrichoduOdchodu f1_frmNastaveni_SeznamPrichoduOdchodu = new frmNastaveni_SeznamPrichoduOdchodu();
            f1_frmNastaveni_SeznamPrichoduOdchodu.ShowDialog(this);
            f1_frmNastaveni_SeznamPrichoduOdchodu.Dispose();
        }

        private void menuStrip_frmMain_Dochazka_Zamestnanec_Click(object sender, EventArgs e)
        {
            ZobrazFrmDochazkaDenni();
        }

        private void menuStrip_frmMain_frmDochazkaDenniVsichniZamestnanci_Click(object sender, EventArgs e)
        {
            ZobrazFrmDochazkaDenniVsichniZamestnanci();
        }
        private void menuStrip_frmMain_Dochazka_Souhrn_Click(object sender, EventArgs e)
        {
            ZobrazFrmDochazkaSouhrn();
        }
       
        /// <summary>
        /// Relies on the login check having passed, so that intPrihlasenyUzivatelID has a value;
        /// .Value throws if it is null. The dialog receives the current user's ID.
        /// </summary>
        private void menuStrip_frmMain_Soubor_ZmenaHesla_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            #endregion

            frmNastaveni_ZmenaHesla f2_frmNastaveni_ZmenaHesla = new frmNastaveni_ZmenaHesla();
            f2_frmNastaveni_ZmenaHesla.intUzivatelID = ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value;
            f2_frmNastaveni_ZmenaHesla.ShowDialog(this);
            f2_frmNastaveni_ZmenaHesla.Dispose();
        }
        /// <summary>
        /// Logs out in a fixed order: it closes all agendas while the user is still set, blanks the
        /// status bar, clears the user ID, then shows the login child.
        /// </summary>
        private void menuStrip_frmMain_Soubor_NewLogin_Click(object sender, EventArgs e)
        {
            ZavriVsechnyAgendy();
            VymazStatusBar();
            ClassGlobalniPromenne.intPrihlasenyUzivatelID = null;

            ZobrazFrmLogin();
        }
        private void toolStripButton_StahnoutDochazku_Click(object sender, EventArgs e)
        {
            StazeniNovychMailu();
        }

        private void toolStripButton_StahnoutDochazkuMK_Click(object sender, EventArgs e)
        {
            StazeniNovychMailuMK();
        }

        /// <summary>
        /// Needs login and permission 5. The download dialog runs modally and is held in
        /// pubfrmMailyNacteni while it is open, where other code can reach it. The reference is
        /// then cleared, and RefreshDataPoStazeniMailu updates the screen data and the status bar.
        /// </summary>
        public void StazeniNovychMailu()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }

            if (!ClassSpolecneMetody.PravoUzivatele(5, true))
            {
                return;
            }
            #endregion

            ClassGlobalniPromenne.pubfrmMailyNacteni = new frmMailyNacteni();

            ClassGlobalniPromenne.pubfrmMailyNacteni.ShowDialog(this);
            ClassGlobalniPromenne.pubfrmMailyNacteni.Dispose();
            ClassGlobalniPromenne.pubfrmMailyNacteni.Close();
            // Nulling the global after the dialog returns means the reference points only to a
            // dialog that is open.
            ClassGlobalniPromenne.pubfrmMailyNacteni = null;
           
            // refresh obsahu data obrazovky a statusbaru

            ClassSpolecneMetody.RefreshDataPoStazeniMailu();
        }

        /// <summary>
        /// Same flow as StazeniNovychMailu, but with the alternative download dialog and its own
        /// global reference; its toolbar button starts hidden in the designer layout.
        /// </summary>
        public void StazeniNovychMailuMK()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }

            if (!ClassSpolecneMetody.PravoUzivatele(5, true))
            {
                return;
            }
            #endregion

            ClassGlobalniPromenne.pubfrmMailyNacteniMK = new frmMailyNacteniMK();

            ClassGlobalniPromenne.pubfrmMailyNacteniMK.ShowDialog(this);
            ClassGlobalniPromenne.pubfrmMailyNacteniMK.Dispose();
            ClassGlobalniPromenne.pubfrmMailyNacteniMK.Close();
            ClassGlobalniPromenne.pubfrmMailyNacteniMK = null;

            // refresh obsahu data obrazovky a statusbaru

            ClassSpolecneMetody.RefreshDataPoStazeniMailu();
        }


        /// <summary>
        /// Modal about box, disposed as soon as it returns.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_OProgramu_Click(object sender, EventArgs e)
        {
            frmAboutBox frm = new frmAboutBox();
            frm.ShowDialog(this);
            frm.Dispose();
        }
        /// <summary>
        /// Returns the Name of frmAktualniAgenda, or an empty string after telling the user that no
        /// agenda is open. When frmAktualniAgenda is null, reading .Name throws, and the empty
        /// catch leaves the name empty; that is how the null case reaches the message.
        /// </summary>
        private string AktualniFormular()
        {
            string strVybranyForm = string.Empty;
            string strCurrentFormNazev = string.Empty;

            try { strCurrentFormNazev = Convert.ToString(frmAktualniAgenda.Name); }
            catch { }

            if (string.IsNullOrEmpty(strCurrentFormNazev))
            {
                System.Windows.Forms.MessageBox.Show("Není otevřena žádná agenda.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
           
            else
            {
                strVybranyForm = strCurrentFormNazev;
            }
            return strVybranyForm;
        }

        /// <summary>
        /// Opens the report chooser for the current agenda. ClassTisky maps the agenda Name to a
        /// form ID; no mapping shows a message, and only a positive ID opens the dialog, so 0 or a
        /// negative ID ends with no message.
        /// </summary>
        private void toolStripButton_TiskoveSestavy_Click(object sender, EventArgs e)
        {
            string strVybranyForm = string.Empty;
            int? intVybranaSestavaID = null;
            strVybranyForm = AktualniFormular();
            if (string.IsNullOrEmpty(strVybranyForm)) {return;}
            
            intVybranaSestavaID = ClassTisky.FormIDFromFormSystemName(strVybranyForm);
            if (!intVybranaSestavaID.HasValue)
            {
                System.Windows.Forms.MessageBox.Show("Pro aktuální agendu nejsou k dispozici žádné tiskové sestavy.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            if (intVybranaSestavaID.Value > 0)
            {
                frmTiskoveSestavy frm = new frmTiskoveSestavy();
                {
                    frm.intFormID = intVybranaSestavaID.Value;
                    frm.ShowDialog(this);
                    frm.Dispose();
                }
            }
        }

        /// <summary>
        /// Preview of the default report uses the same lookup as printing. A missing default ends
        /// with no message, and the second argument to TiskTiskoveSetsavy is true here, where the
        /// print handler passes false.
        /// </summary>
        private void toolStripButton_TiskNahledVychoziSestavy_Click(object sender, EventArgs e)
        {
            string strVybranyForm = string.Empty;
            int? intVybranaSestavaID = null;
            strVybranyForm = AktualniFormular();
            if (string.IsNullOrEmpty(strVybranyForm)) { return; }

            intVybranaSestavaID = ClassTisky.DefaultTiskSestavaIDFromFormSystemName(strVybranyForm);
            if (!intVybranaSestavaID.HasValue) { return; }
            ClassTisky.TiskTiskoveSetsavy(intVybranaSestavaID.Value, true, false, ClassTisky.VychoziDatumCasTiskuVZapati());
        }

        /// <summary>
        /// Prints the default report of the current agenda with the second argument false; both the
        /// missing-agenda and the missing-default cases stop before printing.
        /// </summary>
        private void toolStripButton_TiskVychoziSestavy_Click(object sender, EventArgs e)
        {
            string strVybranyForm = string.Empty;
            int? intVybranaSestavaID = null;
            
            strVybranyForm = AktualniFormular();
            if (string.IsNullOrEmpty(strVybranyForm)) {return;}

            intVybranaSestavaID=ClassTisky.DefaultTiskSestavaIDFromFormSystemName(strVybranyForm);
            if (!intVybranaSestavaID.HasValue) {return;}

            ClassTisky.TiskTiskoveSetsavy(intVybranaSestavaID.Value,false, false, ClassTisky.VychoziDatumCasTiskuVZapati());
        }

        private void menuStrip_frmMain_Dochazka_Absence_Click(object sender, EventArgs e)
        {
            ZobrazFrmAbsence();
        }
        private void menuStrip_frmMain_Dochazka_AbsenceSouhrn_Click(object sender, EventArgs e)
        {
            ZobrazFrmAbsenceSouhrn();
        }

        /// <summary>
        /// Licence entry needs login and permission 102, and it closes all agendas before the
        /// dialog opens.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_Licence_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }

            if (!ClassSpolecneMetody.PravoUzivatele(102, true))
            {
                return;
            }
            #endregion

            ZavriVsechnyAgendy();

            frmLicenceVlozeni frm = new frmLicenceVlozeni();
            frm.ShowDialog(this);
            frm.Dispose();

            return;
        }

        /// <summary>
        /// The update check needs login and permission 103. It closes all agendas first, as the
        /// update strip's button does.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_Aktualizace_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(103, true))
            {
                return;
            }
            #endregion

            ZavriVsechnyAgendy();

            // Zobrazeni okna pro Update
            frmUpdateCheck frm = new frmUpdateCheck();
            frm.ShowDialog(this);
            frm.Dispose();
        }
      

        #endregion Menu_Soubor
        #endregion Menu
        #region Prace_S_Datami_Manipulace

        /// <summary>
        /// Opens the support contact web page through the shell, with whatever handler the system
        /// has for web addresses.
        /// </summary>
        private void toolStripButton_Napoveda_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.garnobex.cz/Kontakt");
        }

    
        #endregion
        #region StazeniDat
        /// <summary>
        /// The toolbar button and the menu item both open the downloaded-data agenda through
        /// ZobrazFrmMailyZpracovani.
        /// </summary>
        private void toolStripButton_StazenaDochazka_Click(object sender, EventArgs e)
        {
            ZobrazFrmMailyZpracovani();
        }

        private void menuStrip_frmMain_Dochazka_StazeniDat_Click(object sender, EventArgs e)
        {
            ZobrazFrmMailyZpracovani();
        }
        #endregion StazeniDat

        #region Seznamy
        

        /// <summary>
        /// Data backup needs login and permission 117; the backup dialog is modal and disposed
        /// afterwards.
        /// </summary>
        private void menuStrip_frmMain_Soubor_Zalohovani_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(117, true))
            {
                return;
            }
            #endregion

            frmZalohaDat frm = new frmZalohaDat();
            frm.ShowDialog(this);
            frm.Dispose();
        }
      


        #endregion Manipulace


        /// <summary>
        /// DoWork body that runs on a worker thread. After a 5-second pause it reads settings, asks
        /// ClassUpdateAplikace for the published version data, and marshals any strip change to the
        /// UI thread with Invoke. An alert is shown unless its ID is the one this user ignores. The
        /// update notice needs automatic updates switched on, an update that can be installed, a
        /// passed next-check date and a version other than the ignored one.
        /// </summary>
        private void backgroundWorker_CheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            #region Promenne
            bool bolNepouzivatAutomatickeAktualizace = false;
            int intIgnorovatAlertID = 0;
            int intIgnorovatVerziAktualizaci = 0;
            #endregion

            // cekat 5s před kontroloou aktualizací
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));


            #region nacist přistup a nastaveni z csv
            try
            {
                // Unreadable or missing settings fall back to defaults: automatic updates stay on,
                // and alert ID 0 counts as ignored.
                bolNepouzivatAutomatickeAktualizace = System.Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("NepouzivatAutomatickeAktualizace", "bol"));
            }
            catch { bolNepouzivatAutomatickeAktualizace = false; }

            try
            {
                intIgnorovatAlertID = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("IngnorovatAlertID", "int"));
            }
            catch { intIgnorovatAlertID = 0; }
            #endregion

            ClassUpdateAplikace.VerzeAplikace myVerzeApp = new ClassUpdateAplikace.VerzeAplikace(false);

            if (myVerzeApp.bolAlert)
            {
                // The ignored alert ID comes from the user settings and is written by the alert
                // strip's Již nezobrazovat button. Equal IDs, for example 12 stored and 12
                // published, show nothing.
                if (intIgnorovatAlertID == myVerzeApp.intAlertID) { }
                else
                {
                    // zobrazi alert
                    toolStrip_frmMain_Alert.Invoke((MethodInvoker)(() => {
                        // Controls belong to the UI thread, so every change goes through Invoke on
                        // the strip, and the worker waits while the lambda runs there.
                        toolStrip_frmMain_Alert.Visible = true;
                        toolStripStatusLabel_Alert.Text = myVerzeApp.strAlertText;
                        toolStripStatusLabel_Alert.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                        toolStripStatusLabel_Alert.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);

                    }));                  
                }
            }
            // The alert check above runs even with automatic updates switched off; only the update
            // notice is suppressed from here on.
            if (bolNepouzivatAutomatickeAktualizace) {return;}

            if (myVerzeApp.bolUpdateJeDostupny)
            {
                if (myVerzeApp.bolUpdateNelzeProvest) { return; }            
                // A stored next-check date still in the future postpones the notice; a date of
                // tomorrow, for example, ends this run here.
                if (System.Convert.ToDateTime(ClassSpolecneMetody.CtiGlobalniNastaveni("PristiKontrolaAktualizaci", "dat")) > System.DateTime.Now) { return; }

                // The ignored version is read from the global settings, whereas the ignored alert
                // ID is read from the user settings.
                intIgnorovatVerziAktualizaci = System.Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("IngnorovatVerziAktualizace", "int"));

                // The comparison uses integers, so the ignored value must have the same numeric
                // form as intDostupnaVerzeApp; that is the value the Již nezobrazovat handler
                // writes.
                if (myVerzeApp.intDostupnaVerzeApp == intIgnorovatVerziAktualizaci) { return; }

                // viditelny tolstrip

                toolStrip_frmMain_UpdateApp.Invoke((MethodInvoker)(() => { toolStrip_frmMain_UpdateApp.Visible = true; }));
               
                // The label shows the display string of the version, whereas the comparison above
                // used its integer form.
                toolStrip_frmMain_UpdateApp.Invoke((MethodInvoker)(() => {
                    toolStripStatusLabel_UpdateApp.Text = "Je dostupná aktualizace aplikace " + myVerzeApp.strDostupnaVerzeApp;
                    toolStripStatusLabel_UpdateApp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                }));
            }
        }

        /// <summary>
        /// Refreshes the stored licence from an online copy when the support end date lies between
        /// 30 days past and 60 days ahead. A download equal to the stored encrypted text ends the
        /// run. A different one is decrypted and saved only if it parses as XML with a non-empty
        /// /Licence/LicencniKlic element. Nothing here touches controls.
        /// </summary>
        private void backgroundWorker_CheckLicence_DoWork(object sender, DoWorkEventArgs e)
        {
            string strUUID = string.Empty;
            string strXmlSifrovaneLicence = string.Empty;
            string strStoredXmlSifrovaneLicence = string.Empty;
            string strDecLicence = string.Empty;
            System.DateTime datDnes = System.DateTime.Now;

            ClassLicence.LicenceInfo myLicenceInfo = new ClassLicence.LicenceInfo(
            ClassGlobalniPromenne.gstrConnectionString
            , ClassGlobalniPromenne.strPasswd3DES
        );
            // With no support end date there is nothing to compare, so no online request is made.
            if (!myLicenceInfo.datSWMDo.HasValue) { return; }
            
            // TimeSpan.Days counts whole days toward zero from the current moment, time of day
            // included. An end date 45 days ahead passes both checks, 90 days ahead fails the
            // upper check, and 40 days past fails this one.
            if ((myLicenceInfo.datSWMDo.Value - datDnes).Days >= -30)
            {
                if ((myLicenceInfo.datSWMDo.Value - datDnes).Days <= 60)
                {
                    strUUID = myLicenceInfo.strLicencniKlic;
                    strStoredXmlSifrovaneLicence = myLicenceInfo.strLicenceSifrovana;
                    // Fetches the online copy by the stored licence key; an empty result leaves
                    // the stored licence as it is.
                    strXmlSifrovaneLicence = ClassLicence.GetOnlineXMLLicence(strUUID, false); // force=False

                    if (!string.IsNullOrEmpty(strXmlSifrovaneLicence))
                    {
                        // The encrypted texts are compared as strings, so an unchanged licence is
                        // detected without decrypting it.
                        if (strStoredXmlSifrovaneLicence == strXmlSifrovaneLicence) { return; }

                        // stažená a šifrovaná licence je jiná než v SQL zkontrolujeme platnost
                        strDecLicence = mirator.Other.Decrypt3DES(strXmlSifrovaneLicence, ClassGlobalniPromenne.strPasswd3DES);

                        // The decrypted text is tested as XML before LoadXml sees it, so text that
                        // fails the test skips the parse and the save.
                        if (mirator.String.JeRetezecXML(strDecLicence))
                        {
                            XmlDocument xmlDecLicence = new XmlDocument();
                            xmlDecLicence.LoadXml(strDecLicence);
                            try
                            {
                                // A missing element throws on InnerText and is treated as an empty
                                // key, which blocks the save.
                                strUUID = xmlDecLicence.DocumentElement
                                    .SelectSingleNode("/Licence/LicencniKlic").InnerText;
                            }
                            catch { strUUID = string.Empty; }

                            // The save stores the encrypted text exactly as downloaded, not the
                            // decrypted XML.
                            if (!string.IsNullOrEmpty(strUUID))
                            {
                                // licence je v pořádku lze do SQL uložit
                                ClassLicence.UlozLicenciDoDB(strXmlSifrovaneLicence);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the update strip; the Skrýt and Již nezobrazovat buttons of that strip call it.
        /// </summary>
        public void SkryjUpdateInfo()
        {
            toolStrip_frmMain_UpdateApp.Visible = false;
        }
        
        /// <summary>
        /// The designer enables this timer with a 60,000 ms interval. Each tick opens the download
        /// dialog modally and refreshes screen data, but only while bolStahovatDataPoIntervalu is
        /// set. The close paths clear that flag whenever no agenda is left.
        /// </summary>
        private void timer_StazeniDat_Tick(object sender, EventArgs e)
        {
            if (!ClassGlobalniPromenne.bolStahovatDataPoIntervalu) { return; }


            // spustí se frmMailyNacteni
            frmMailyNacteni f = new frmMailyNacteni();
            f.ShowDialog(this);
            f.Dispose();


            // refresh obsahu data obrazovky a statusbaru
            ClassSpolecneMetody.RefreshDataPoStazeniMailu();
        }

        /// <summary>
        /// Switches parsing to Czech. It does nothing if Czech is already checked and needs
        /// permission 102. Only on success does it store Jazyk=CZ in the global settings and in
        /// strJazykAplikace. All agendas are closed in both outcomes.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_Jazyk_CZ_Click(object sender, EventArgs e)
        {
            // The Checked state is set by the DropDownOpened handler, so it reflects
            // strJazykAplikace as it was when the submenu opened.
            if (menuStrip_frmMain_Napoveda_Jazyk_CZ.Checked) { return; }

            #region KontrolaVstupu
            if (!ClassSpolecneMetody.PravoUzivatele(102, true)) { return; }
            #endregion

            bool bolNastaveno = ClassSpolecneMetody.NastavParsovaniCZ();

            if (bolNastaveno == false)
            {
                System.Windows.Forms.MessageBox.Show("Při přepínání programu na českou verzi se nepodařio nastavit všechny výrazy pro parsování. Kontaktujte technickou podporu firmy GARNOBEX s.r.o.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                ClassSpolecneMetody.ZapisGlobalniNastaveni("Jazyk", "CZ", "str");
                ClassGlobalniPromenne.strJazykAplikace = "CZ";
                System.Windows.Forms.MessageBox.Show("Program je nyní nastaven na českou verzi MyGALSANIX a české státní svátky a dny volna.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                
            }
            ClassGlobalniPromenne.pubfrmMain.ZavriVsechnyAgendy();
        }

        /// <summary>
        /// Slovak counterpart of the Czech handler, with the same early return, permission 102 and
        /// order of steps, storing SK on success.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_Jazyk_SK_Click(object sender, EventArgs e)
        {
            if (menuStrip_frmMain_Napoveda_Jazyk_SK.Checked) { return; }

            #region KontrolaVstupu
            if (!ClassSpolecneMetody.PravoUzivatele(102, true)) { return; }
            #endregion
            bool bolNastaveno = ClassSpolecneMetody.NastavParsovaniSK();

            if (bolNastaveno == false)
            {
                System.Windows.Forms.MessageBox.Show("Při přepínání programu na českou verzi se nepodařio nastavit všechny výrazy pro parsování. Kontaktujte technickou podporu firmy GARNOBEX s.r.o.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                ClassSpolecneMetody.ZapisGlobalniNastaveni("Jazyk", "SK", "str");
                ClassGlobalniPromenne.strJazykAplikace = "SK";
                System.Windows.Forms.MessageBox.Show("Program je nyní nastaven na slovenskou verzi MyGALSANIX a slovenské státní svátky a dny volna.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            ClassGlobalniPromenne.pubfrmMain.ZavriVsechnyAgendy();
        }

        /// <summary>
        /// Syncs the check marks with strJazykAplikace each time the submenu opens. CZ or SK checks
        /// exactly one item; any other value checks Czech and leaves the Slovak item as it was.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_Jazyk_DropDownOpened(object sender, EventArgs e)
        {
            switch (ClassGlobalniPromenne.strJazykAplikace)
            {
                case "CZ":
                    menuStrip_frmMain_Napoveda_Jazyk_CZ.Checked = true;
                    menuStrip_frmMain_Napoveda_Jazyk_SK.Checked = false;
                    break;
                case "SK":
                    menuStrip_frmMain_Napoveda_Jazyk_SK.Checked = true;
                    menuStrip_frmMain_Napoveda_Jazyk_CZ.Checked = false;
                    break;
                default:
                    menuStrip_frmMain_Napoveda_Jazyk_CZ.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Modal information window, reached from the notice strip's context menu.
        /// </summary>
        private void ZobrazInfoSWM()
        {
            frmAboutSWM objSWM = new frmAboutSWM();
            objSWM.ShowDialog(this);
            objSWM.Dispose();
        }
        /// <summary>
        /// Hides the notice strip and detaches its context menu; KontrolaSWMaLicence attaches the
        /// menu again whenever it shows a support band.
        /// </summary>
        private void SkrytInfoSWMtoolStrip()
        {
            toolStrip_frmMain_InfoSWM.Visible = false;
            toolStrip_frmMain_InfoSWM.ContextMenuStrip = null;
        }

        private void toolStripMenuItem_ViceInformaci_Click(object sender, EventArgs e)
        {
            ZobrazInfoSWM();
        }

        private void toolStripMenuItem_SkrytSWMInfo_Click(object sender, EventArgs e)
        {
            SkrytInfoSWMtoolStrip();
        }

        /// <summary>
        /// The bulk-insert log uses the same gate as the other logs: login plus permission 111.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Logy_HromadneVlozeniDat_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(111, true))
            {
                return;
            }
            #endregion

            frmHromadneVlozeneZaznamy obj = new frmHromadneVlozeneZaznamy();
            obj.ShowDialog(this);
            obj.Dispose();
        }

        private void toolStripButton_Zamestnanci_Click(object sender, EventArgs e)
        {
            Zobraz_frmNastaveni_SeznamZamestnancu();
        }

        /// <summary>
        /// Absence types share permission 114 with the arrival and departure type list.
        /// </summary>
        private void menuStrip_frmMain_Nastaveni_Seznamy_Absence_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(114, true))
            {
                return;
            }
            #endregion

            frmNastaveni_SeznamAbsenci f1_frmNastaveni_SeznamAbsenci = new frmNastaveni_SeznamAbsenci();
            f1_frmNastaveni_SeznamAbsenci.ShowDialog(this);
            f1_frmNastaveni_SeznamAbsenci.Dispose();
        }

        /// <summary>
        /// Starts remote support through a shared helper, with no login or permission check here.
        /// </summary>
        private void menuStrip_frmMain_Napoveda_Podpora_Click(object sender, EventArgs e)
        {
            ClassSpolecneMetody.SpustTeamViewer();
        }
        /// <summary>
        /// The events overview is opened by the menu item and by the toolbar button alike through
        /// ZobrazFrmSeznamPrichoduOdchodu.
        /// </summary>
        private void menuStrip_frmMain_Dochazka_SouhrnnyPrehledUdalosti_Click(object sender, EventArgs e)
        {
            ZobrazFrmSeznamPrichoduOdchodu();
        }
        private void toolStripButton_SeznamPrichoduOdchodu_Click(object sender, EventArgs e)
        {
            ZobrazFrmSeznamPrichoduOdchodu();
        }
        #region EventsFormMainForm     
        /// <summary>
        /// Saves the window state as text (Normal, Maximized or Minimized) plus the size and
        /// position of the main window into the current user's settings when it closes.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region Ulozeni WindowState

            string strWindowState = WindowState.ToString();
            int intWindowWitdh = Size.Width;
            int intWindowHeight = Size.Height;
            int intWindowPositionX = Location.X;
            int intWindowPositionY = Location.Y;

            // Comparing a nullable ID with > 0 gives false when it is null, so after a logout
            // nothing is written. An ID of 3 saves the values; an ID of 0 does not.
            if (ClassGlobalniPromenne.intPrihlasenyUzivatelID > 0)
            {
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmMainLastWindowsState", strWindowState, "str");
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmMainLastWidth", intWindowWitdh, "int");
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmMainLastHeight", intWindowHeight, "int");
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmMainLastLocationX", intWindowPositionX, "int");
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmMainLastLocationY", intWindowPositionY, "int");
            }

            #endregion
        }

        #region licence
        private void toolStripButtonSWM_Skryt_Click(object sender, EventArgs e)
        {
            SkrytInfoSWMtoolStrip();
        }

        /// <summary>
        /// The licence dialog opened from the strip needs permission 102; unlike the Nápověda menu
        /// route, it makes no login check and closes no agendas.
        /// </summary>
        private void toolStripButtonSWM_Licence_Click(object sender, EventArgs e)
        {
            if (!ClassSpolecneMetody.PravoUzivatele(102, true)) { return; }

            frmLicenceVlozeni frm = new frmLicenceVlozeni();
            frm.ShowDialog(this);
            frm.Dispose();
        }
        #endregion licence

        #region Update

        /// <summary>
        /// Same update dialog as the menu route, with permission 103 and closing of all agendas,
        /// but without the login check.
        /// </summary>
        private void toolStripButtonUpdateApp_Update_Click(object sender, EventArgs e)
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.PravoUzivatele(103, true))
            {
                return;
            }
            #endregion

            ZavriVsechnyAgendy();
            // Zobrazeni okna pro Update
            frmUpdateCheck frm = new frmUpdateCheck();
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// Marks the currently published version as ignored. The version data is fetched again
        /// here, not taken from the worker. Only a positive version number is stored in the global
        /// IngnorovatVerziAktualizace, followed by a message and hiding the strip; a non-positive
        /// number leaves the strip as it is.
        /// </summary>
        private void toolStripButtonUpdateApp_JizNezobrazovat_Click(object sender, EventArgs e)
        {
            int intDostupnaVerzeApp = 0;
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.PravoUzivatele(103, true))
            {
                return;
            }
            #endregion

            ClassUpdateAplikace.VerzeAplikace verzeApp = new ClassUpdateAplikace.VerzeAplikace(false);

            intDostupnaVerzeApp = verzeApp.intDostupnaVerzeApp;
            if (intDostupnaVerzeApp > 0)
            {
                ClassSpolecneMetody.ZapisGlobalniNastaveni("IngnorovatVerziAktualizace", intDostupnaVerzeApp, "int");
                System.Windows.Forms.MessageBox.Show("Aktualizace " + verzeApp.strDostupnaVerzeApp + " již nebude nabízena. Pokud budte chtít přejít na tuto aktualizaci, zvolte příkaz Aktualizace programu v nabídce Nápověda.", ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                SkryjUpdateInfo();
            }
        }

        private void toolStripButtonUpdateApp_Skryt_Click(object sender, EventArgs e)
        {
            SkryjUpdateInfo();
        }
        #endregion update
        #region Alert

        /// <summary>
        /// Stores the published alert ID in the user settings, so the update worker skips that
        /// alert on later runs. A non-positive ID is not stored, but the strip is hidden in both
        /// cases.
        /// </summary>
        private void toolStripButtonAlert_JizNezobrazovat_Click(object sender, EventArgs e)
        {
            int intAlertID = 0;

            ClassUpdateAplikace.VerzeAplikace verzeApp = new ClassUpdateAplikace.VerzeAplikace(false);

            intAlertID = verzeApp.intAlertID;
            if (intAlertID > 0)
            {
                ClassSpolecneMetody.ZapisUzivatelskeNastaveni("IngnorovatAlertID", intAlertID, "int");
            }

            SkryjAlertInfo();
        }

        private void toolStripButtonAlert_Skryt_Click(object sender, EventArgs e)
        {
            SkryjAlertInfo();
        }

        /// <summary>
        /// Hides the alert strip; unless the ID was stored, the worker can show it again on a later
        /// run.
        /// </summary>
        public void SkryjAlertInfo()
        {
            toolStrip_frmMain_Alert.Visible = false;
        }
        #endregion Alert
        #region FormCloseAGensy
        /// <summary>
        /// Closes the focused agenda and moves focus to the oldest agenda still open. The form is
        /// removed from lstOtevreneAgendy before Close, so its FormClosed handler finds nothing to
        /// remove and returns early instead of handling the same form twice.
        /// </summary>
        public void ZavriAktualniAgendu()
        {
            if (frmAktualniAgenda!=null)
            {
                lstOtevreneAgendy.Remove(frmAktualniAgenda);

                // Clearing the global reference first makes the next Zobraz call build a new form
                // rather than reach this disposed one.
                UvolniOdkazNaAgendu(frmAktualniAgenda);
                frmAktualniAgenda.Close();
                frmAktualniAgenda.Dispose();
                // The first list entry is the earliest-opened agenda still open, not the
                // previously active one. For example, opening A, B and C and then closing C
                // activates A.
                if (lstOtevreneAgendy.Count > 0)
                {
                    frmAktualniAgenda = lstOtevreneAgendy.First();
                    frmAktualniAgenda.Activate();
                    frmAktualniAgenda.WindowState = FormWindowState.Maximized;
                    frmAktualniAgenda.Show();

                    // Three agenda types call their display methods when they become current
                    // again; any other agenda is shown as it was.
                    switch (frmAktualniAgenda.Name.ToString())
                    {
                        case ("frmDochazkaDenni"):
                            ClassGlobalniPromenne.pubfrmDochazkaDenni.ZobrazUdalostiZamestnanceVybranehoDneNEW();
                            break;
                        case ("frmDochazkaDenniVsichniZamestnanci"):
                            ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.ZobrazitDataVybranehoDne(
                                bolObnovitRozsireni: false);
                            break;
                        case ("frmDochazkaSouhrn"):
                            ClassGlobalniPromenne.pubfrmDochazkaSouhrn.ZobrazDochazkuDleVyberu(
                                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.intAktualniZamestnanecID, false);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // With no agenda left, interval downloads stop and the close button is
                    // disabled.
                    frmAktualniAgenda = null;
                    ClassGlobalniPromenne.bolStahovatDataPoIntervalu = false ;
                    toolStripButton_ZavritAgendu.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Closes every open agenda and clears each global reference by form Name. This switch also
        /// covers the download and settings form names, which UvolniOdkazNaAgendu does not list.
        /// </summary>
        public void ZavriVsechnyAgendy()
        {
            // Iterates over a copy because Close raises frm_FormClosed, which removes the form
            // from lstOtevreneAgendy and would otherwise invalidate the foreach enumerator.
            foreach (var agenda in lstOtevreneAgendy.ToList())
            {
                switch (agenda.Name.ToString())
                {
                    case ("frmMailyZpracovani"):
                        ClassGlobalniPromenne.pubfrmMailyZpracovani = null;
                        break;
                    case ("frmDochazkaSouhrn"):
                        ClassGlobalniPromenne.pubfrmDochazkaSouhrn = null;
                        break;
                    case ("frmDochazkaDenni"):
                        ClassGlobalniPromenne.pubfrmDochazkaDenni = null;
                        break;
                    case ("frmDochazkaDenniVsichniZamestnanci"):
                        ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci = null;
                        break;
                    case ("frmAbsence"):
                        ClassGlobalniPromenne.pubfrmAbsence = null;
                        break;
                    case ("frmAbsenceSouhrn"):
                        ClassGlobalniPromenne.pubfrmAbsenceSouhrn = null;
                        break;
                    case ("frmMailyNacteni"):
                        ClassGlobalniPromenne.pubfrmMailyNacteni = null;
                        break;
                    case ("frmMailyNacteniMK"):
                        ClassGlobalniPromenne.pubfrmMailyNacteniMK = null;
                        break;
                    case ("frmNastaveni_UzivatelskaPrava"):
                        ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava = null;
                        break;
                    case ("frmNastaveni_SeznamZamestnancu"):
                        ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu = null;
                        break;
                    case ("frmSeznamPrichoduOdchodu"):
                        ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu = null;
                        break;
                    default:
                        break;
                }
                agenda.Close();
                agenda.Dispose();
            }
            // Leaves the list empty and the window in the same state as after closing the last
            // agenda on its own: no current agenda, close button off, downloads off.
            lstOtevreneAgendy.Clear();
            frmAktualniAgenda = null;
            toolStripButton_ZavritAgendu.Enabled = false;
            ClassGlobalniPromenne.bolStahovatDataPoIntervalu = false;
        }
        #endregion
        #region OdkazyNaFormy
        /// <summary>
        /// Each Zobraz method follows one pattern. It checks login and a numbered permission,
        /// creates the shared MDI child once and hooks frm_FormClosed, or else activates and
        /// re-maximizes the existing one. It then makes the child current, adds it to the list if
        /// absent and enables the close button. The events list needs permission 2.
        /// </summary>
        public void ZobrazFrmSeznamPrichoduOdchodu()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true)) {return;}
            if (!ClassSpolecneMetody.PravoUzivatele(2, true)) { return; }
            #endregion

            // The global reference is null both before first use and after a close path has
            // cleared it, so this test decides between building a form and reusing one.
            if (ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu == null)
            {
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu = new frmSeznamPrichoduOdchodu();
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.MdiParent = this;
                // FormClosed is hooked only at creation, so each instance gets one handler;
                // closing through the child's own window button still updates the list and the
                // focus.
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.Show();
            }
            else
            {
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.Activate();
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu.Show();
                
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu;
            // Contains keeps lstOtevreneAgendy free of duplicates when an agenda that is already
            // open is opened again.
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);                 
            }
            toolStripButton_ZavritAgendu.Enabled = true;
        }
        /// <summary>
        /// The downloaded-data agenda needs permission 4 and otherwise follows the same
        /// create-or-reuse pattern.
        /// </summary>
        public void ZobrazFrmMailyZpracovani()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }

            if (!ClassSpolecneMetody.PravoUzivatele(4, true))
            {
                return;
            }
            #endregion

            if (ClassGlobalniPromenne.pubfrmMailyZpracovani == null)
            {
                ClassGlobalniPromenne.pubfrmMailyZpracovani = new frmMailyZpracovani();
                ClassGlobalniPromenne.pubfrmMailyZpracovani.MdiParent = this;
                ClassGlobalniPromenne.pubfrmMailyZpracovani.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmMailyZpracovani.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmMailyZpracovani.Show();
            }
            else
            {
                ClassGlobalniPromenne.pubfrmMailyZpracovani.Activate();
                ClassGlobalniPromenne.pubfrmMailyZpracovani.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmMailyZpracovani.Show();
                
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmMailyZpracovani;
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);
            }
            toolStripButton_ZavritAgendu.Enabled = true;
        }

        /// <summary>
        /// The daily summary checks permission 2 with false and builds its own warning, naming the
        /// missing right through PravoPopis.
        /// </summary>
        public void ZobrazFrmDochazkaSouhrn()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(2, false))
            {
                string strMessage =
                    "Nemáte oprávnění pro tuto akci" + Environment.NewLine
                    + "Je třeba mít minimálně jedno z následujícíh oprávnění:" + Environment.NewLine;
                string strPravaUzivatele = "\"" + ClassSpolecneMetody.PravoPopis(2) + "\"" + Environment.NewLine;

                System.Windows.Forms.MessageBox.Show(strMessage + strPravaUzivatele, ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            #endregion

            if (ClassGlobalniPromenne.pubfrmDochazkaSouhrn == null)
            {
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn = new frmDochazkaSouhrn();
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.MdiParent = this;
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.Show();
                
            }
            else
            {
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.Activate();
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.WindowState = FormWindowState.Maximized;
                // When bolfrmDochazkaSouhrnRefreshData is set, the reused form redisplays the data
                // of its current employee and the flag is reset, so the refresh happens once per
                // request.
                if (ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData)
                {
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn.ZobrazDochazkuDleVyberu(ClassGlobalniPromenne.pubfrmDochazkaSouhrn.intAktualniZamestnanecID,false);
                    ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = false;
                }
                ClassGlobalniPromenne.pubfrmDochazkaSouhrn.Show();
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmDochazkaSouhrn;
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);
            }
            toolStripButton_ZavritAgendu.Enabled = true;
        }

        /// <summary>
        /// Daily attendance checks permission 1 with false and builds its own warning, in the same
        /// way as the summary.
        /// </summary>
        public void ZobrazFrmDochazkaDenni()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(1, false))
            {
                string strMessage =
                    "Nemáte oprávnění pro tuto akci" + Environment.NewLine
                    + "Je třeba mít minimálně jedno z následujícíh oprávnění:" + Environment.NewLine;
                string strPravaUzivatele = "\"" + ClassSpolecneMetody.PravoPopis(1) + "\"" + Environment.NewLine;

                System.Windows.Forms.MessageBox.Show(strMessage + strPravaUzivatele, ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            #endregion
       
            if (ClassGlobalniPromenne.pubfrmDochazkaDenni == null)
            {
                ClassGlobalniPromenne.pubfrmDochazkaDenni = new frmDochazkaDenni();
                ClassGlobalniPromenne.pubfrmDochazkaDenni.MdiParent = this;
                ClassGlobalniPromenne.pubfrmDochazkaDenni.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmDochazkaDenni.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmDochazkaDenni.Show();
                
            }
            else
            {
                ClassGlobalniPromenne.pubfrmDochazkaDenni.Activate();
                ClassGlobalniPromenne.pubfrmDochazkaDenni.WindowState = FormWindowState.Maximized;
                // Only a reused form receives this call; a newly created one does not.
                ClassGlobalniPromenne.pubfrmDochazkaDenni.PrejdiNaZamestnancePoPrepnutiFrm();
                ClassGlobalniPromenne.pubfrmDochazkaDenni.Show();
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmDochazkaDenni;
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);
            }
            toolStripButton_ZavritAgendu.Enabled = true;
        }

        /// <summary>
        /// Opens the daily agenda and points it at the given date and employee. The permission is
        /// checked again without a message because the parameterless call may have returned early.
        /// </summary>
        public void ZobrazFrmDochazkaDenni(DateTime datDatumZobrazeni, int intZamestnanecID)
        {
            ZobrazFrmDochazkaDenni();
            if (ClassSpolecneMetody.PravoUzivatele(1, false))
            {
                ClassGlobalniPromenne.pubfrmDochazkaDenni.intAktualniZamestnanecID = intZamestnanecID;
                ClassGlobalniPromenne.pubfrmDochazkaDenni.NastavDatumAZamestnance(datDatumZobrazeni, intZamestnanecID);
            }
        }
        /// <summary>
        /// The all-employees daily view uses permission 1 with true. After being made current it
        /// always redisplays the selected day, whether it is new or reused.
        /// </summary>
        public void ZobrazFrmDochazkaDenniVsichniZamestnanci()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(1, true))
            {
                return;
            }
            #endregion

            if (ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci == null)
            {
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci = new frmDochazkaDenniVsichniZamestnanci();
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.MdiParent = this;
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.Show();
                
            }
            else
            {
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.Activate();
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.WindowState = FormWindowState.Maximized;                
                ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.Show();
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci;
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);
            }
            toolStripButton_ZavritAgendu.Enabled = true;
            ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci.ZobrazitDataVybranehoDne(bolObnovitRozsireni: false);
        }

        /// <summary>
        /// Absence needs permission 12, checked with false and followed by its own warning; a
        /// reused form receives PrejdiNaZamestnancePoPrepnutiFrm.
        /// </summary>
        public void ZobrazFrmAbsence()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(12, false))
            {
                string strMessage =
                    "Nemáte oprávnění pro tuto akci" + Environment.NewLine
                    + "Je třeba mít minimálně jedno z následujícíh oprávnění:" + Environment.NewLine;
                string strPravaUzivatele = "\"" + ClassSpolecneMetody.PravoPopis(12) + "\"" + Environment.NewLine;

                System.Windows.Forms.MessageBox.Show(strMessage + strPravaUzivatele, ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            #endregion
           
            if (ClassGlobalniPromenne.pubfrmAbsence == null)
            {
                ClassGlobalniPromenne.pubfrmAbsence = new frmAbsence();
                ClassGlobalniPromenne.pubfrmAbsence.MdiParent = this;
                ClassGlobalniPromenne.pubfrmAbsence.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmAbsence.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmAbsence.Show();                
            }
            else
            {
                ClassGlobalniPromenne.pubfrmAbsence.Activate();
                ClassGlobalniPromenne.pubfrmAbsence.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmAbsence.PrejdiNaZamestnancePoPrepnutiFrm();
                ClassGlobalniPromenne.pubfrmAbsence.Show();
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmAbsence;
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);
            }
            toolStripButton_ZavritAgendu.Enabled = true;
        }

        /// <summary>
        /// The employee is set only when pubfrmAbsence exists after the parameterless call; the ID
        /// is stored on the form before NastavZamestnance runs.
        /// </summary>
        public void ZobrazFrmAbsence(int intZamestnanecID)
        {
            ZobrazFrmAbsence();
            if (ClassGlobalniPromenne.pubfrmAbsence != null)
            {
                ClassGlobalniPromenne.pubfrmAbsence.intAktualniZamestnanecID = intZamestnanecID;
                ClassGlobalniPromenne.pubfrmAbsence.NastavZamestnance(intZamestnanecID);
            }
        }

        /// <summary>
        /// The absence summary shares permission 12 with Absence. When
        /// bolfrmAbsenceSouhrnRefreshData is set, the reused form rebuilds its calendar layout once
        /// and the flag is reset.
        /// </summary>
        public void ZobrazFrmAbsenceSouhrn()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(12, false))
            {
                string strMessage =
                    "Nemáte oprávnění pro tuto akci" + Environment.NewLine
                    + "Je třeba mít minimálně jedno z následujícíh oprávnění:" + Environment.NewLine;
                string strPravaUzivatele = "\"" + ClassSpolecneMetody.PravoPopis(12) + "\"" + Environment.NewLine;

                System.Windows.Forms.MessageBox.Show(strMessage + strPravaUzivatele, ClassGlobalniPromenne.strMsgBoxPopisOkna, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            #endregion

            if (ClassGlobalniPromenne.pubfrmAbsenceSouhrn == null)
            {
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn = new frmAbsenceSouhrn();
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.MdiParent = this;
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.WindowState = FormWindowState.Maximized;
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.Show();

            }
            else
            {
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.Activate();
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.WindowState = FormWindowState.Maximized;
                if (ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData)
                {
                    ClassGlobalniPromenne.pubfrmAbsenceSouhrn.ZobrazCalendarTbLayout();
                    ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData =false;
                }
                
                ClassGlobalniPromenne.pubfrmAbsenceSouhrn.Show();
            }
            frmAktualniAgenda = ClassGlobalniPromenne.pubfrmAbsenceSouhrn;
            if (!lstOtevreneAgendy.Contains(frmAktualniAgenda))
            {
                lstOtevreneAgendy.Add(frmAktualniAgenda);
            }
            toolStripButton_ZavritAgendu.Enabled = true;
        }

        /// <summary>
        /// The rights editor is a modal dialog, not an agenda. It needs login and permission 105,
        /// is held in its global reference while shown, and is disposed afterwards.
        /// </summary>
        private void Zobraz_frmNastaveni_UzivatelskaPrava()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(105, true))
            {
                return;
            }
            #endregion

            ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava = new frmNastaveni_UzivatelskaPrava();
            ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.ShowDialog(this);
            ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.Dispose();
        }

        /// <summary>
        /// Opens the rights overview dialog modally; it requires permission 605 and makes no login
        /// check.
        /// </summary>
        private void Zobraz_frmNastaveni_PrehledUzivatelskychPrav()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.PravoUzivatele(605, true))
            {
                return;
            }
            #endregion

            _frmNastaveni_PrehledUzivatelskychPrav f = new _frmNastaveni_PrehledUzivatelskychPrav();
            f.ShowDialog(this);
            f.Dispose();
        }



        /// <summary>
        /// Opens the user settings dialog modally behind permission 605, without the login check
        /// that the menu route makes.
        /// </summary>
        private void Zobraz_frmNastaveni_UzivatelskaNastaveni()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.PravoUzivatele(605, true))
            {
                return;
            }
            #endregion

            frmNastaveni_UzivatelskaNastaveniProgramu f = new frmNastaveni_UzivatelskaNastaveniProgramu();
            f.ShowDialog(this);
            f.Dispose();
        }

        /// <summary>
        /// The employee list needs login and permission 107 and is shown modally through its global
        /// reference.
        /// </summary>
        private void Zobraz_frmNastaveni_SeznamZamestnancu()
        {
            #region KontrolaVstupu
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true))
            {
                return;
            }
            if (!ClassSpolecneMetody.PravoUzivatele(107, true))
            {
                return;
            }
            #endregion
            ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu = new frmNastaveni_SeznamZamestnancu();
            ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.ShowDialog(this);
            ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.Dispose();

        }
        /// <summary>
        /// Maps an agenda's Name to its global reference and clears it, so the matching Zobraz
        /// method builds a new form next time; names not listed are left alone.
        /// </summary>
        private void UvolniOdkazNaAgendu(Form frm)
        {
            switch (frm.Name.ToString())
            {
                case ("frmMailyZpracovani"):
                    ClassGlobalniPromenne.pubfrmMailyZpracovani = null;
                    break;
                case ("frmDochazkaDenni"):
                    ClassGlobalniPromenne.pubfrmDochazkaDenni = null;
                    break;
                case ("frmDochazkaDenniVsichniZamestnanci"):
                    ClassGlobalniPromenne.pubfrmDochazkaDenniVsichniZamestnanci = null;
                    break;
                case ("frmDochazkaSouhrn"):
                    ClassGlobalniPromenne.pubfrmDochazkaSouhrn = null;
                    break;
                case ("frmAbsence"):
                    ClassGlobalniPromenne.pubfrmAbsence = null;
                    break;
                case ("frmAbsenceSouhrn"):
                    ClassGlobalniPromenne.pubfrmAbsenceSouhrn = null;
                    break;
                case ("frmSeznamPrichoduOdchodu"):
                    ClassGlobalniPromenne.pubfrmSeznamPrichoduOdchodu = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs whenever an agenda closes, by any route. A false Remove means ZavriAktualniAgendu
        /// or ZavriVsechnyAgendy has already taken the form out of the list and done its cleanup,
        /// so nothing is repeated.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frm = (Form)sender;
            if (!lstOtevreneAgendy.Remove(frm)) { return; }

            UvolniOdkazNaAgendu(frm);
            // Focus moves only when the closed form was the current one; it goes to the oldest
            // remaining agenda, or to null if the list is empty.
            if (frmAktualniAgenda == frm)
            {
                frmAktualniAgenda = lstOtevreneAgendy.FirstOrDefault();
            }
            // With no current agenda left, interval downloads stop and the close button is
            // disabled, as in ZavriAktualniAgendu.
            if (frmAktualniAgenda == null)
            {
                ClassGlobalniPromenne.bolStahovatDataPoIntervalu = false;
                toolStripButton_ZavritAgendu.Enabled = false;
            }
        }
        #endregion OdkazyNaFormy

        #endregion
    }
}
