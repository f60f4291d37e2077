/*
 * Holds process-wide static state shared by the updater: the decryption key, the connection
 * strings that the connection setup fills in, bracketed database names, message box captions and
 * flags that steer and report the upgrade.
 */
using System.Windows.Forms;

namespace CyreTec
{
    class ClassGlobalniPromenne
    {
        #region statické proměnné
        public static string strPasswd3DES = "PLACEHOLDER_3DES_KEY_24C";
        /// <summary>
        /// Built by NastavConnectionString from the decrypted server string plus "Initial Catalog"
        /// with the configured name.
        /// </summary>
        public static string gstrConnectionString = string.Empty;
        public static string gstrConnectionStringAllDB = string.Empty;
        public static string gstrConnectionStringCfgDB = string.Empty;
        public static string gstrConnectionStringDataDB = string.Empty;
        /// <summary>
        /// Holds the configured database name wrapped in square brackets.
        /// </summary>
        public static string strCfgDB = string.Empty;
        public static string strDataDB = string.Empty;
        public static string strMsgBoxPopisOkna = Application.ProductName;
        /// <summary>
        /// Read by the updater form to pick the error text when a data upgrade ran.
        /// </summary>
        public static bool bolPriUpdatuDosloKChybe = false;
        public static bool bolUpdateNezobrazovatVarovaniChybaZapisuLogu = false;    //pokud je update OK, ale nelze zapsat do logu, pak hlásit uživateli chybu
        public static bool bolOld2DBApp = false;                                    //pokud aplikace nemá konfigurační databázi na stejném serveru, pak se přechází z 2DB na 1DB   
        #endregion
        #region pokud je nutné mít dialog aplikace globálně dostupný
        public static frmAppUpdater pubfrmAppUpdater = null;            //pokud je třeba uchovávat reference statického frmAppUpdater objektu
        #endregion
    }
}
