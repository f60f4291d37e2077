using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnKonec_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!OvereniUzivatele(txtUzivatelLogin.Text.Trim(), txtHeslo.Text))
            {
                MessageBox.Show("Nesprávné přihlašovací jméno nebo heslo.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtHeslo.Text = string.Empty;
                txtHeslo.Focus();
                return;
            }

            if (!KontrolaLicenceAStanice() || !KontrolaVerzeDat())
            {
                //bez platné licence, aktivace stanice nebo se strukturou dat jiné verze program nepokračuje
                ClassGlobalniPromenne.intPrihlasenyUzivatelID = null;
                ClassGlobalniPromenne.strPrihlasenyUzivatelJmeno = null;
                Application.Exit();
                return;
            }

            NastaveniPoPrihlaseni();
            Close();
            ZobrazeniPoPrihlaseni();
        }

        /// <summary>
        /// Ověření jména a hesla (SHA-512 hesla se solí proti tblUzivatele.Heslo, jen aktivní uživatelé), každý pokus se zapíše do tblLogPrihlaseniUzivatelu.
        /// </summary>
        private bool OvereniUzivatele(string strLogin, string strHeslo)
        {
            bool bolPrihlasen = false;
            int intUzivatelID = 0;
            string strUzivatelJmeno = string.Empty;

            string strSQL = "SELECT UzivatelID, UzivatelJmeno, Heslo FROM tblUzivatele WHERE UzivatelLogin = @UzivatelLogin AND UzivatelAktivni = 1";
            Dictionary<string, object> parametry = new Dictionary<string, object>();
            parametry.Add("@UzivatelLogin", strLogin);

            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(conn, strSQL, parametry, true);
                while (dr.Read())
                {
                    if (Convert.ToString(dr["Heslo"]) == Other.GetSHA512Hash(strHeslo + ClassGlobalniPromenne.strPasswdSalt))
                    {
                        intUzivatelID = Convert.ToInt32(dr["UzivatelID"]);
                        strUzivatelJmeno = Convert.ToString(dr["UzivatelJmeno"]);
                        bolPrihlasen = true;
                    }
                }
                dr.Close();
            }

            Dictionary<string, object> parametryLog = new Dictionary<string, object>();
            parametryLog.Add("@LoginName", strLogin);
            parametryLog.Add("@LoginSuccess", bolPrihlasen);
            parametryLog.Add("@IP", IPStanice());
            ClassSpolecneMetody.ExecuteNonQuery2("INSERT INTO tblLogPrihlaseniUzivatelu (LoginName, LoginSuccess, IP) VALUES (@LoginName, @LoginSuccess, @IP)", parametryLog, false);

            if (bolPrihlasen)
            {
                ClassGlobalniPromenne.intPrihlasenyUzivatelID = intUzivatelID;
                ClassGlobalniPromenne.strPrihlasenyUzivatelJmeno = strUzivatelJmeno;
            }
            return bolPrihlasen;
        }

        private static string IPStanice()
        {
            try
            {
                return Dns.GetHostAddresses(Dns.GetHostName()).First(a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Licence a aktivace stanice; false = program nepokračuje.
        /// </summary>
        private bool KontrolaLicenceAStanice()
        {
            //licence - bez platné licence se zobrazí formulář pro vložení licence
            if (!ClassLicence.JePlatnaLicence(true))
            {
                frmLicenceVlozeni frm = new frmLicenceVlozeni();
                frm.ShowDialog(this);
                frm.Dispose();

                if (!ClassLicence.JePlatnaLicence(false))
                {
                    return false;
                }
            }

            //aktivace stanice
            if (!ClassLicence.KontrolaAktivaceStanice())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verze struktury dat proti verzi aplikace; false = program nepokračuje.
        /// </summary>
        private bool KontrolaVerzeDat()
        {
            //struktura dat novější než aplikace - je třeba aktualizovat aplikaci
            if (ClassUpdateAplikace.NovejsiStrukturaDatNespoustetAplikaci())
            {
                MessageBox.Show("Data na SQL Serveru mají novější strukturu než aktuálně spuštěná verze docházkového systému. Aplikaci je třeba aktualizovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                frmUpdateCheck frmUpdate = new frmUpdateCheck();
                frmUpdate.bolVynucenyUpdate = true;
                frmUpdate.ShowDialog(this);
                frmUpdate.Dispose();
                return false;
            }

            //struktura dat starší než aplikace - spustí se updater struktury dat
            if (ClassUpdateAplikace.NeaktualniDBSpustitAppUpdater())
            {
                MessageBox.Show("Data na SQL Serveru mají starší strukturu než aktuálně spuštěná verze docházkového systému. Spustí se aktualizace struktury dat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClassUpdateAplikace.AppDataSpustUpdater(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stavový řádek, globální proměnné a uživatelská nastavení přihlášeného uživatele.
        /// </summary>
        private void NastaveniPoPrihlaseni()
        {
            frmMain fMain = ClassGlobalniPromenne.pubfrmMain;

            //stavový řádek
            fMain.toolStripStatusLabel_PrihlasenyUzivatel.Text = "Přihlášený uživatel: " + ClassGlobalniPromenne.strPrihlasenyUzivatelJmeno;
            fMain.toolStripStatusLabel_Separator1.Text = "|";
            fMain.toolStripStatusLabel_VerzeProgramu.Text = "Verze programu: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            fMain.toolStripStatusLabel_Separator2.Text = "|";
            fMain.toolStripStatusLabel_Firma.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaNazev", "str"));
            fMain.toolStripStatusLabel_Separator3.Text = "|";
            ClassZpracovaniObsahuMailu.NastavStavDatK_InToolStrip();

            //globální proměnné
            ClassGlobalniPromenne.NactiGlobalniPromenneProZaokrouhlovani();
            ClassVypocetDochazky.NaplnPubListTypyPrichoduOdchodu1();
            ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();

            //uživatelská nastavení
            ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("TypZobrazeniZamestnance", "int"));
            ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", "int"));
            ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("ZobrazovatSouhrnCasuDesitkove", "bol"));
            string strJazyk = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("Jazyk", "str"));
            if (!string.IsNullOrEmpty(strJazyk)) { ClassGlobalniPromenne.strJazykAplikace = strJazyk; }

            //okno aplikace dle posledního uložení
            FormWindowState stavOkna;
            if (Enum.TryParse(Convert.ToString(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmMainLastWindowsState", "str")), out stavOkna) && stavOkna != FormWindowState.Minimized)
            {
                if (stavOkna == FormWindowState.Normal)
                {
                    fMain.Size = new Size(Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmMainLastWidth", "int")), Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmMainLastHeight", "int")));
                    fMain.Location = new Point(Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmMainLastLocationX", "int")), Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmMainLastLocationY", "int")));
                }
                fMain.WindowState = stavOkna;
            }

            //stahování dat po intervalu
            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("StahovatDataPoIntervalu", "bol")))
            {
                ClassSpolecneMetody.NastavTimerStahovaniDat(Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("IntervalStahovaniDat", "int")));
            }
            else
            {
                ClassSpolecneMetody.NastavTimerStahovaniDat(0);
            }

            //kontrola aktualizací na pozadí a informace o licenci
            if (!fMain.backgroundWorker_CheckUpdate.IsBusy)
            {
                fMain.backgroundWorker_CheckUpdate.RunWorkerAsync();
            }
            fMain.KontrolaSWMaLicence();
        }

        /// <summary>
        /// Po zavření přihlášení: agenda po spuštění, stažení dat a upozornění pro starší Windows.
        /// </summary>
        private static void ZobrazeniPoPrihlaseni()
        {
            frmMain fMain = ClassGlobalniPromenne.pubfrmMain;

            switch (Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("PoSpusteniZobrazitAgendu", "int")))
            {
                case 1: fMain.ZobrazFrmDochazkaDenni(); break;
                case 2: fMain.ZobrazFrmDochazkaDenniVsichniZamestnanci(); break;
                case 3: fMain.ZobrazFrmDochazkaSouhrn(); break;
                case 4: fMain.ZobrazFrmAbsence(); break;
                case 5: fMain.ZobrazFrmAbsenceSouhrn(); break;
                case 6: fMain.ZobrazFrmMailyZpracovani(); break;
            }

            if (Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("StahovatDataPriSpusteni", "bol")))
            {
                fMain.StazeniNovychMailu();
            }

            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version < new Version(6, 1)
                && !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("WinXP", "bol")))
            {
                frmUpdateInfoWinXP frm = new frmUpdateInfoWinXP();
                frm.ShowDialog(fMain);
                frm.Dispose();
            }
        }
    }
}
