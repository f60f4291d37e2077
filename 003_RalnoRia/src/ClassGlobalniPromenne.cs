/*
 * Holds the application-wide state that forms and helper classes read and write directly. This
 * includes encryption salts and the 3DES key, the report folder, and server addresses taken from
 * app config with fallbacks. It also holds connection strings, the active company and logged-in
 * user, display options, references to open forms, rounding settings and default grid column
 * widths. Every field is public and static, so any code may overwrite any value at any time. The
 * only method fills the four rounding fields from global settings, and they keep their false/0
 * defaults until it runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    /// <summary>
    /// ClassGlobalniPromenne
    /// </summary>
    public static class ClassGlobalniPromenne
    {
        #region Proměnné

        /// <summary>
        /// Keyed by an int and left null here, so any code that reads it must run after something
        /// has assigned a dictionary.
        /// </summary>
        public static Dictionary<int, TypPrichoduOdchodu1> pubDictTypPrichoduOdchodu1;

        //Šifrovací klíče...
        public static string strPasswdSalt = "PASSWD_SALT_PLACEHOLDER";
        public static string strHashSalt = "HASH_SALT_PLACEHOLDER";
        /// <summary>
        /// ClassLicence passes this same value when it encrypts licence XML and when it decrypts
        /// the content of tblLicence, so both directions depend on it staying unchanged.
        /// </summary>
        public static string strPasswd3DES = "PLACEHOLDER_3DES_KEY_24C";

        //Obecná nastavení
        public static string strReportsPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Reports\";

        //Adresy serverů aktualizací a aktivace licencí - nastavení UpdateServer / AktivacniServer v .config, jinak výchozí adresa...
        public static string strUpdateServer = System.Configuration.ConfigurationManager.AppSettings["UpdateServer"] ?? "https://updates.example";
        /// <summary>
        /// ClassLicence appends paths such as "/api/LicenceCheck/" to this value, so it is expected
        /// without a trailing slash. The ?? fallback applies only when the key is absent from
        /// config; a key present with an empty value yields an empty string.
        /// </summary>
        public static string strAktivacniServer = System.Configuration.ConfigurationManager.AppSettings["AktivacniServer"] ?? "http://activation.licence-server.example";

        //globální connection stringu...
        public static string gstrConnectionStringAllDBXXX = string.Empty;
        public static string gstrConnectionStringAllDB = string.Empty;
        /// <summary>
        /// Every database call in ClassLicence opens its connection with this string, so licence
        /// and activation checks only work after it has been assigned.
        /// </summary>
        public static string gstrConnectionString = string.Empty;
        public static string gstrConnectionStringInitialCatalog = string.Empty;

        //aktivní firma (frmVyberFirmy)...
        public static string strDBGalsanixCfg = string.Empty;
        public static string strDBAktivniFirmaDochazka = string.Empty;
        public static string strAktivniFirma = string.Empty;
        /// <summary>
        /// Stays 0 until the active company is chosen and set together with the two strings above.
        /// </summary>
        public static int intAktivniDochazkaDatabazeID = 0;

        //Aktuálně přihlášený uživatel...
        public static int? intPrihlasenyUzivatelID = null;
        /// <summary>
        /// Both the user ID and the name start null and stay null until a login assigns them.
        /// </summary>
        public static string strPrihlasenyUzivatelJmeno = null;

        //Typ zobrazení jména...
        public static int intTypZobrazeniJmenaZamestnance = 0;

        //Uač se při otevření agendy provádí výběr zaměstnance...
        public static int intVyberZamestnancePoOtevreniAgendy = 0;

        //ID posledního zobrazeného zaměstnance ve stromu...
        public static int intPosledniZobrazenyZamestnanecID = 0;

        //Titulek v MsgBoxu...
        public static string strMsgBoxPopisOkna = Application.ProductName;

        //Zobrazovat souhrn času v desítkovém tvaru...
        public static bool bolZobrazovatSouhrnCasuDesitkove = false;

        //Zda stahovat data pouze po zadaném intervalu...
        public static bool bolStahovatDataPoIntervalu = false;

        //Jazyk aplikace...
        public static string strJazykAplikace = "CZ";

        //Použít český kalendář v aplikaci...
        public static bool bolPrepnoutUSMonthCalendar = false;

        //Je zapnut režim terminálu?
        public static bool bolTerminalMode = false;

        //Při updatu aplikace nezobrazit varování o chybě zápisu do logu...
        //důvod: problém s chybnou podmínkou v update části E-mailů
        public static bool bolUpdateNezobrazovatVarovaniChybaZapisuLogu = false;

        //instance formulářů
        public static frmMain pubfrmMain = null;
        /// <summary>
        /// Each reference is null until a form instance is created and stored here; callers must
        /// test for null before using one.
        /// </summary>
        public static frmMailyZpracovani pubfrmMailyZpracovani = null;
        public static frmSeznamPrichoduOdchodu pubfrmSeznamPrichoduOdchodu = null;
        public static frmDochazkaSouhrn pubfrmDochazkaSouhrn = null;
        public static frmDochazkaDenni pubfrmDochazkaDenni = null;
        public static frmDochazkaDenniVsichniZamestnanci pubfrmDochazkaDenniVsichniZamestnanci = null;
        public static frmAbsence pubfrmAbsence = null;
        public static frmAbsenceSouhrn pubfrmAbsenceSouhrn = null;
        public static frmMailyNacteni pubfrmMailyNacteni = null;
        public static frmMailyNacteniMK pubfrmMailyNacteniMK = null;
        public static frmNastaveni_UzivatelskaPrava pubfrmNastaveni_UzivatelskaPrava = null;
        public static frmNastaveni_SeznamZamestnancu pubfrmNastaveni_SeznamZamestnancu = null;
        public static frmUpdateStrukturySQL pubfrmUpdateStrukturySQL = null;
        public static string strDBJaDoDBO = string.Empty;

        //Pokud v editované tabulce neprobíhá edit, dojde k refreshi dat...
        public static bool bolfrmDochazkaSouhrnRefreshData = false;
        /// <summary>
        /// Set by other code to ask the summary forms to reload their data when no row is being
        /// edited.
        /// </summary>
        public static bool bolfrmAbsenceSouhrnRefreshData = false;

        //globální proměnné zaokrouhlování...
        public static bool bolZaokrouhlovatVsechnyUdalosti = false;
        /// <summary>
        /// These four fields keep the defaults shown until NactiGlobalniPromenneProZaokrouhlovani
        /// reads the stored settings into them.
        /// </summary>
        public static bool bolZaokrouhlovatJenPrvniPosledniUdalost = false;
        public static int intZaokrouhlovatNaCeleMinuty = 0;
        public static int intZaokrouhlovaniTolerance = 0;

        //Práva zaměstnance
        public static Dictionary<int, int> dictUzivatelskaPravaNaZamestnance = new Dictionary<int, int>();

        //galobální proměnná webview frmDochazkaSouhrn...
        public static int frmDochazkaSouhrncolDatumWidth = 60;
        /// <summary>
        /// Initial widths for the grid columns of frmDochazkaSouhrn, one field per column; the
        /// daily all-employees view has its own set below.
        /// </summary>
        public static int frmDochazkaSouhrncolDenWidth = 45;
        public static int frmDochazkaSouhrncolAbsenceWidth = 55;
        public static int frmDochazkaSouhrncolPracovniDobaOdWidth = 55;
        public static int frmDochazkaSouhrncolPracovniDobaDoWidth = 55;
        public static int frmDochazkaSouhrncolPrichodWidth = 55;
        public static int frmDochazkaSouhrncolOdchodWidth = 55;
        public static int frmDochazkaSouhrncolFondWidth = 45;
        public static int frmDochazkaSouhrncolOdpracovanoWidth = 55;
        public static int frmDochazkaSouhrncolRozdilWidth = 60;
        public static int frmDochazkaSouhrncolPrestavkyWidth = 60;
        public static int frmDochazkaSouhrncolPoznamkaWidth = 111;

        //galobální proměnná webview frmDochazkaDenniVsichniZamestnanci...
        public static int frmDochazkaDenniVsichniZamestnancicolZamestnanecWidth = 480;
        public static int frmDochazkaDenniVsichniZamestnancicolAbsenceWidth = 55;
        public static int frmDochazkaDenniVsichniZamestnancicolPracovniDobaOdWidth = 55;
        public static int frmDochazkaDenniVsichniZamestnancicolPracovniDobaDoWidth = 55;
        public static int frmDochazkaDenniVsichniZamestnancicolPrichodWidth = 55;
        public static int frmDochazkaDenniVsichniZamestnancicolOdchodWidth = 55;
        public static int frmDochazkaDenniVsichniZamestnancicolFondWidth = 45;
        public static int frmDochazkaDenniVsichniZamestnancicolOdpracovanoWidth = 55;

        #endregion Proměnné

        #region Metody

        /// <summary>
        /// Načtení globálních proměnných pro zaokrouhlování z nastavení...
        /// </summary>
        public static void NactiGlobalniPromenneProZaokrouhlovani()
        {
            // Each setting is fetched with its type tag ("bol" or "int") and passed through
            // Convert. A null result becomes false or 0, while text that cannot be converted
            // throws FormatException out of the method. In that case the fields assigned before
            // the failing line have already changed and the later ones have not.
            bolZaokrouhlovatVsechnyUdalosti = System.Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("ZaokrouhlovatVsechnyUdalosti", "bol"));
            bolZaokrouhlovatJenPrvniPosledniUdalost = System.Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("ZaokrouhlovatJenPrvniPosledni", "bol"));
            intZaokrouhlovatNaCeleMinuty = System.Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("ZaokrouhlovatCasDochazkyCeleMinuty", "int"));
            intZaokrouhlovaniTolerance = System.Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("ZaokrouhlovatCasDochazkyTolerance", "int"));
        }

        #endregion Metody
    }
}
