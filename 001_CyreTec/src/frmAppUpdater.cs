/*
 * Runs the database upgrade when the form first appears and reports the outcome in a coloured
 * result label. The Shown handler reads the updater's assembly version and, for older two-database
 * installs, first upgrades the configuration database. It then upgrades the company-data database
 * and picks the label text from two things: the boolean UpdateDataDB returns and the global error
 * flag in ClassGlobalniPromenne. Each upgrade reads the installed structure version once and
 * rejects anything below a fixed minimum. It then runs every staged step whose threshold is above
 * that version, in ascending order. Finally it records the new version together with a success
 * flag.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CyreTec
{
    public partial class frmAppUpdater : Form
    {

        #region "Konstruktor, destruktor"
        private bool bolCfgUpdateOdmitnut = false;

        public frmAppUpdater()
        {
            InitializeComponent();
        }
        #endregion

        #region "Nastavení a zobrazení dialogu"
        /// <summary>
        /// Runs synchronously on the UI thread, so the window stays unresponsive until both upgrade
        /// passes finish.
        /// </summary>
        private void frmAppUpdater_Shown(object sender, EventArgs e)
        {
            var vVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Appends the executing assembly's version to the "Verze: " text set in the designer.
            toolStripStatusLabel_VerzeUpdateru.Text += vVersion;
            // Forces the logo to paint now; otherwise the sleep and the blocking database work
            // that follow could leave the window unpainted.
            LogoPictureBox.Refresh();
            Thread.Sleep(500);
            // The configuration database is upgraded before the data database, so the
            // configuration pass always finishes first when both run.
            if (ClassGlobalniPromenne.bolOld2DBApp)     //pokud není konfigurační databáze na stejném SQL serverem jako databáze firemních dat (přechází na 100% z 2DB na 1DB)
            {
                Update2DBCfgDB();        //update konfigurační databáze - je třeba poté znovu načíst řetězec
                if (bolCfgUpdateOdmitnut) return;
            }
            // A true result means at least one data stage reported success (or the 2DB-to-1DB
            // stage was entered), or the installed version was below the minimum and the error flag
            // was set; false means nothing ran.
            if (UpdateDataDB())
            {
                // Apart from the minimum-version rejection in UpdateDataDB, the global error flag is set elsewhere.
                if (ClassGlobalniPromenne.bolPriUpdatuDosloKChybe == true)
                {
                    lblDatabazeVysledek.BackColor = Color.Tomato;
                    lblDatabazeVysledek.ForeColor = Color.Yellow;
                    lblDatabazeVysledek.Text = "Při updatu aplikace došlo k chybě. Aplikace nebude pravděpodobně správně pracovat.";
                }
                else
                {
                    lblDatabazeVysledek.BackColor = Color.MediumSpringGreen;
                    lblDatabazeVysledek.ForeColor = Color.Black;
                    lblDatabazeVysledek.Text = "Update aplikace proběhl úspěšně.";
                }
            }
            else
            {
                lblDatabazeVysledek.BackColor = Color.MediumSpringGreen;
                lblDatabazeVysledek.ForeColor = Color.Black;
                lblDatabazeVysledek.Text = "Aplikace je aktuální.";
            }
            // The label is hidden in the designer and only shown once one of the three results has
            // been written.
            lblDatabazeVysledek.Visible = true;
        }
        #endregion

        #region "Update aplikace"
        /// <summary>
        /// Upgrades the separate configuration database of an old two-database install. Below the
        /// minimum version it shows an error, logs the rejection, calls Application.Exit and
        /// returns before any stage or version write. Application.Exit closes the forms through the
        /// message loop, so control still returns to the Shown handler first.
        /// </summary>
        private void Update2DBCfgDB()
        {
            var vVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Cleared when any stage fails; later stages still run, and the flag is passed on when
            // the version is recorded.
            bool bolDuleziUpdate2DBCfgDBOK = true;
            //zjistit verzi konfigurační databáze
            var intCfgDBAktualniStruktura = ClassUpdateAplikace.intAktualniStrukturaCfgDat();
            var strCfgDBAktualniStruktura = ClassUpdateAplikace.strAktualniStrukturaCfgDat();
            //zjistit poslední verzi databáze s minimální možností provedení updatu
            var strAppVersionMuzeUpdatovat = "2018.04.13.1";                                                                //2018.04.13.1
            var intAppVersionMuzeUpdatovat = ClassUpdateAplikace.intAppVersionFromString(strAppVersionMuzeUpdatovat);       //2018041301
            //nejdříve zjistit, jestli aktuální startrukura aplikace odpovídá min. verzi AppVersionMuzeUpdatovat
            if (intCfgDBAktualniStruktura < intAppVersionMuzeUpdatovat)
            {
                MessageBox.Show("Vaši aplikaci již nelze aktualizovat! Je třeba mít aplikaci minimálně verze " + strAppVersionMuzeUpdatovat + ". Pro vyřešení problému kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                var strUpdateLogTXT = "--------------------------------------------------------------------------------" + Environment.NewLine;
                strUpdateLogTXT = strUpdateLogTXT + DateTime.Now.ToString() + " instalovanou verzi aplikace (strukturu dat) " + strCfgDBAktualniStruktura + " nelze updatovat, minimální verze aplikace je " + strAppVersionMuzeUpdatovat + Environment.NewLine;
                strUpdateLogTXT = strUpdateLogTXT + "--------------------------------------------------------------------------------" + Environment.NewLine;
                ClassUpdateAplikace.LogPrubehuUpdatu(strUpdateLogTXT);
                bolCfgUpdateOdmitnut = true;
                Application.Exit();
                return;
            }
            //start updatu, začíná se od vysledka z funkce intAktualniStruktura       

            if (intCfgDBAktualniStruktura < 2020062401)
            {
                if (ClassUpdateAplikace.UpdateCfg_2020062401(strCfgDBAktualniStruktura, vVersion) == false) bolDuleziUpdate2DBCfgDBOK = false;
            }
            if (intCfgDBAktualniStruktura < 2020121601)
            {
                if (ClassUpdateAplikace.UpdateCfg_2020121601(strCfgDBAktualniStruktura, vVersion) == false) bolDuleziUpdate2DBCfgDBOK = false;
            }

            //zápis informace o aktuální struktuře konfigurační databáze
            ClassUpdateAplikace.ZapisAktualniVerziDatDoCfgDB(vVersion, bolDuleziUpdate2DBCfgDBOK);
        }

        /// <summary>
        /// Upgrades the company-data database in staged steps. Returns bolShowMessage, which tells
        /// the caller whether to show an update result instead of "up to date".
        /// </summary>
        private bool UpdateDataDB()
        {
            var vVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bool bolDuleziUpdateDataDBOK = true;
            // Stays false unless some stage succeeds, so an installation already at the newest
            // structure makes the form report that the application is current.
            bool bolShowMessage = false;
            //zjistit verzi databáze firemních dat
            var intFirmaAktualniStruktura = ClassUpdateAplikace.intAktualniStrukturaFiremnichDat();
            var strFirmaAktualniStruktura = ClassUpdateAplikace.strAktualniStrukturaFiremnichDat();
            //zjistit poslední verzi databáze s minimální možností provedení updatu
            var strAppVersionMuzeUpdatovat = "2018.04.13.1";                                                                //2018.04.13.1
            var intAppVersionMuzeUpdatovat = ClassUpdateAplikace.intAppVersionFromString(strAppVersionMuzeUpdatovat);       //2018041301
            //nejdříve zjistit, jestli aktuální startrukura aplikace odpovídá min. verzi AppVersionMuzeUpdatovat
            if (intFirmaAktualniStruktura < intAppVersionMuzeUpdatovat)
            {
                //instalovaná verze aplikace je starší než minimální možná verze pro update, nelze uplatnit update
                MessageBox.Show("Vaši aplikaci již nelze aktualizovat! Je třeba mít aplikaci minimálně verze " + strAppVersionMuzeUpdatovat + ". Pro vyřešení problému kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                var strUpdateLogTXT = "--------------------------------------------------------------------------------" + Environment.NewLine;
                // This log line uses the numeric version, while the configuration pass logs the
                // text form.
                strUpdateLogTXT = strUpdateLogTXT + DateTime.Now.ToString() + " instalovanou verzi aplikace (strukturu dat) " + intFirmaAktualniStruktura.ToString() + " nelze updatovat, minimální verze aplikace je " + strAppVersionMuzeUpdatovat + Environment.NewLine;
                strUpdateLogTXT = strUpdateLogTXT + "--------------------------------------------------------------------------------" + Environment.NewLine;
                ClassUpdateAplikace.LogPrubehuUpdatu(strUpdateLogTXT);
                ClassGlobalniPromenne.bolPriUpdatuDosloKChybe = true;
                Application.Exit();
                return true;
            }
            //start updatu, začíná se od vysledka z funkce intAktualniStruktura

            if (intFirmaAktualniStruktura < 2018102901)
            {
                if (ClassUpdateAplikace.Update_2018102901(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2019043001)
            {
                if (ClassUpdateAplikace.Update_2019043001(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2020062401)
            {
                if (ClassUpdateAplikace.Update_2020062401(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2020121601)
            {
                if (ClassUpdateAplikace.Update_2020121601(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            // This threshold is 2021030499, so any stored value below it, including ones in the
            // 20210304xx range, runs this stage.
            if (intFirmaAktualniStruktura < 2021030499)
            {
                if (ClassUpdateAplikace.Update_20210304(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            // Besides the success branch, the line after the if/else also sets bolShowMessage once
            // this stage is entered. A failure here still makes the caller pick between the
            // success and error texts, based on the global flag.
            if (intFirmaAktualniStruktura < 2021060901)     //2DB to 1DB přejmenování sloupců v tblNastaveni
            {
                if (ClassUpdateAplikace.Update_2DBto1DB(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
                bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2021081801)     // 2021081801  27.1.2021 - užívání SipkaAktivita, nejčastěji zamykací a odemykací relé, an
            {
                if (ClassUpdateAplikace.Update_2021081801(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2022020101)     // 2022020101 - přidán sloupec chkPouzivatIDProDochazkuVKancelari
            {
                if (ClassUpdateAplikace.Update_2022020101(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2023022201)     // 2023022201
            {
                if (ClassUpdateAplikace.Update_2023022201(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            if (intFirmaAktualniStruktura < 2026121801)     // 2026121801 - schvalování absencí, čipy zaměstnanců, právo 13
            {
                if (ClassUpdateAplikace.Update_2026121801(strFirmaAktualniStruktura, vVersion) == false)
                    bolDuleziUpdateDataDBOK = false;
                else
                    bolShowMessage = true;
            }
            //zápis informace o aktuální struktuře firemních databáze
            ClassUpdateAplikace.ZapisAktualniVerziDatDoDBFirmy(vVersion, bolDuleziUpdateDataDBOK);

            return bolShowMessage;
        }        
        #endregion

        #region "Akce na formuláři"
        private void UpdateDB()
        {
           
        }

        /// <summary>
        /// Only closes the form; the upgrade work has already finished in the Shown handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


    }
}
