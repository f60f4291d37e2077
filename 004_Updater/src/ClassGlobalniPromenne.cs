namespace Updater
{
    class ClassGlobalniPromenne
    {
        public static string strUrlFiles; //Cesta k serveru na kterém je uložen soubor s update aplikace
        public static string strUpdateFile; //Jméno zip souboru s update aplikace
        public static string strUpdateSlozkaAplikace; //Složka aplikace s update podsložkou na klientské stanici
        public static string strVerzeAplikacePredUpdatem; //Verze aplikace před updatem
        public static string strProgramovaSlozkaAplikace; //Složka instalace aplikace
        public static string strAktualniAkce;
        //Chybové stavy při update aplikace
        public static bool bolKritickaChyba = false; //Příznak, že došlo k závažné chybě, která brání aktualizaci
        public static bool bolNekritickaChyba = false; //Příznak, že došlo k méně závažné chybě, která nebrání aktualizaci
        public static bool bolUpdateProvedenOK = false; //Příznak, že update byl proveden bez problémů
        public static bool bolUpdateUkoncen = false; //Příznak, že update byl ukončen bez ohledu na chyby
        public static string strLogHlaseni = string.Empty; //Informace o průběhu provedení update s výsledkem updatu
    }
}
