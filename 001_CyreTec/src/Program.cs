/*
 * Prepares the connection strings first and only then runs the updater window as the main form of
 * the message loop. If NastavPripojeni fails, Main returns and no window opens.
 */
using System;
using System.Windows.Forms;

namespace CyreTec
{
    static class Program
    {
        //Updater struktury dat spouští docházka bez parametrů, vše načte z config.xml
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!NastavPripojeni())
                return;

            ClassGlobalniPromenne.pubfrmAppUpdater = new frmAppUpdater();
            Application.Run(ClassGlobalniPromenne.pubfrmAppUpdater);
        }

        //připojovací řetězce z config.xml, pro starou aplikaci se 2DB (konfigurační + firemní data) podle tblDatabaze
        internal static bool NastavPripojeni()
        {
            if (!ClassSpolecneMetody.NastavConnectionString(true))
                return false;

            // The database layout decides which strings are used. With two databases, the
            // data-database string becomes the main one. With one database, its single string
            // serves as both the configuration and the data string, and the data database name
            // copies the configuration name.
            ClassGlobalniPromenne.bolOld2DBApp = ClassUpdateAplikace.CheckIf2DB();
            if (ClassGlobalniPromenne.bolOld2DBApp)
            {
                if (!ClassSpolecneMetody.NastavConnectionStringy2DB(true))
                    return false;
                ClassGlobalniPromenne.gstrConnectionString = ClassGlobalniPromenne.gstrConnectionStringDataDB;
            }
            else
            {
                ClassGlobalniPromenne.gstrConnectionStringCfgDB = ClassGlobalniPromenne.gstrConnectionString;
                ClassGlobalniPromenne.gstrConnectionStringDataDB = ClassGlobalniPromenne.gstrConnectionString;
                ClassGlobalniPromenne.strDataDB = ClassGlobalniPromenne.strCfgDB;
            }
            return true;
        }
    }
}
