using System;
using System.Windows.Forms;

namespace EvvoVel
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace. Průvodce začíná stranou 1/5, další strany zobrazuje ClassObsluhaFormularu,
        /// zavření kterékoliv strany ukončí aplikaci (Application.Exit).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ClassObsluhaFormularu.Zobraz_frm1_Uvod();
            Application.Run();
        }
    }
}
