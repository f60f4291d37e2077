using System;
using System.Windows.Forms;

namespace Updater
{
    static class Program
    {
        //Updater spouští docházka se čtyřmi parametry: URL složky s update, jméno zip souboru, složka Update aplikace a verze aplikace
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 4)
                return;
            ClassGlobalniPromenne.strUrlFiles = args[0];
            ClassGlobalniPromenne.strUpdateFile = args[1];
            ClassGlobalniPromenne.strUpdateSlozkaAplikace = args[2];
            ClassGlobalniPromenne.strVerzeAplikacePredUpdatem = args[3];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmUpdateApp());
        }
    }
}
