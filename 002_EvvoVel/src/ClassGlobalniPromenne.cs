using System.Windows.Forms;

namespace EvvoVel
{
    /// <summary>Obsahuje globální proměnné a objekt dostupné z celé aplikace.</summary>
    public static class ClassGlobalniPromenne
    {
        /// <summary>Text defaultní zprávy v úvodním formuláři. Zprávy používané v klíčových formulářích. Zprávy se zobrazují v info okně.</summary>
        public static string strMsgBoxPopisOkna = Application.ProductName;

        /// <summary>Připojovací řetězec do databáze - bez specifikace databáze.</summary>
        public static string gstrConnectionStringAllDB = string.Empty;

        /// <summary>Připojovací řetězec do databáze - s názvem databáze v Initial Catalog.</summary>
        public static string gstrConnectionStringWithCatalog = string.Empty;

        /// <summary>Název databáze </summary>
        public static string gstrDBName = string.Empty;

        /// <summary>Název firmy ne se kterou se ověřuje licence.</summary>
        public static string gstrFirmaNazev = string.Empty;

        /// <summary>Přeruší provádění systémové konfigurace.</summary>
        public static bool bolNevytvaretDB = false;

        /// <summary>Heslo pro šifrování tripleDES</summary>
        public static string gstrPasswd3DES = "PLACEHOLDER_3DES_KEY_24C";
        
        /// <summary>Došlo k chybě při konfigraci => spuštění aplikace chybu ukáže.</summary>
        public static bool bolPriKonfiguraciDosloKChybe = false;

        /// <summary>Referenční objekt provádějící operace u formuláře frm1_Uvod.</summary>
        public static frm1_Uvod pubfrm1_Uvod = null;

        /// <summary>Referenční objekt provádějící operace u formuláře frm2_SQL_CS.</summary>
        public static frm2_SQL_CS pubfrm2_SQL_CS = null;

        /// <summary>Referenční objekt provádějící operace u formuláře frm3_DatabazeNazvyDB.</summary>
        public static frm3_DatabazeNazvyDB pubfrm3_DatabazeNazvyDB = null;

        /// <summary>Referenční objekt provádějící operace u formuláře frm4_DatabazeVytvoreniTabulek.</summary>
        public static frm4_DatabazeVytvoreniTabulek pubfrm4_DatabazeVytvoreniTabulek = null;

        /// <summary>Referenční objekt provádějící operace u formuláře frm5_VlozeniLicence.</summary>
        public static frm5_VlozeniLicence pubfrm5_VlozeniLicence = null;

        /// <summary>Vlastní kontrolní klíč pro 3DES.</summary>
        public static string str3DESPassword = "PLACEHOLDER_3DES_KEY_24C";

        /// <summary>Vlastní kontrolní klíč pro hash - součást klíče.</summary>
        public static string strPasswdSalt = "PLACEHOLDER_SALT";

        /// <summary>Adresa aktivačního serveru licencí - nastavení AktivacniServer v .config, jinak výchozí adresa.</summary>
        public static string strAktivacniServer = System.Configuration.ConfigurationManager.AppSettings["AktivacniServer"] ?? "http://aktivace.garnobex.example";
    }
}
