/*
 * Static helpers for the updater's file-system steps: checking that a folder can be written to by
 * writing and deleting a test file, making sure a folder exists, deleting a folder tree, and
 * appending lines to Update.log. Each helper catches every exception and reports only success as a
 * bool, or nothing in the logging case, so the caller decides whether a failure is critical. The
 * log path is built from ClassGlobalniPromenne.strUpdateSlozkaAplikace, so that field must be set
 * before anything is logged.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Updater
{
    class ClassUpdateApp
    {  //Kontrola práv zapisovat do složky v FS
        public static bool KontrolaPravFS(string strSlozka)
        {
            // Returns true only when the test file could be written in the folder and was then
            // found and deleted. Any exception, including one from a null or invalid folder path,
            // gives false. Because AppendText is used, a test file already in the folder is
            // extended, not replaced, before it is deleted.
            bool bolateZapisPravozide = false;
            //Ověření práv zapisovat
            string strPutTestFile = Path.Combine(strSlozka, "updatetest.txt");
            try
            {
                using (StreamWriter streamFile = File.AppendText(strPutTestFile))
                {
                    streamFile.WriteLine("Test možnosti provedení aktualizace");
                    streamFile.WriteLine("Soubor je možné odstranit");
                }
                Thread.Sleep(300); //Pauza kvuli FS
                // If the file is not found after the pause, the method returns false even though
                // the write itself succeeded.
                if (File.Exists(strPutTestFile))
                {
                    File.Delete(strPutTestFile);
                    bolateZapisPravozide = true;
                }
            }
            catch
            {
                bolateZapisPravozide = false;
            }
            return bolateZapisPravozide;
        }

        //Kontrola a příadně vytvoření složky
        public static bool KontrolaSlozky(string strDirectoryFullPath)
        {
            // A folder that already exists counts as ready without any further check. Otherwise
            // the result is true only if CreateDirectory succeeds, and that call also creates any
            // missing parent folders.
            bool bolSlozkaExistujePripravena = false;

            //Úvodní kontrola, zda složka exituje v FS
            if (!Directory.Exists(strDirectoryFullPath))
            {
                try
                {
                    //Vytvoření složky v FS
                    Directory.CreateDirectory(strDirectoryFullPath);
                    bolSlozkaExistujePripravena = true;
                }
                catch
                {
                    bolSlozkaExistujePripravena = false;
                }
            }
            else
            {
                bolSlozkaExistujePripravena = true;
            }
            return bolSlozkaExistujePripravena;
        }

        //Smazaní složky
        public static bool SmazaniSlozky(string strDirectoryFullPath)
        {
            // A folder that does not exist counts as success, so callers can clean up without
            // checking first. An existing folder is deleted recursively with all its contents, and
            // any failure returns false.
            bool bolSlozka = false;

            //Úvodní kontrola, zda složka exituje v FS
            if (Directory.Exists(strDirectoryFullPath))
            {
                try
                {
                    //Smazani složky v FS
                    Directory.Delete(strDirectoryFullPath,true);
                    bolSlozka = true;
                }
                catch
                {
                    bolSlozka = false;
                }
            }
            else
            {
                bolSlozka = true;
            }
            return bolSlozka;
        }

        //Log průběhu Update
        public static void LogPrubehuUpdatu(string strZpravaDoLogu)
        {
            // Each message opens Update.log in append mode, writes one line in code page 1250 and
            // closes the file again. If the Update folder does not exist, the base path is null or
            // any I/O error occurs, the message is dropped and the update goes on.
            string strLogSoubor = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Update.log");

            //Pokusíme se otevřít soubor
            try
            {
                StreamWriter writer = new StreamWriter(new FileStream(strLogSoubor,
                                                       FileMode.Append, FileAccess.Write), Encoding.GetEncoding(1250));
                writer.WriteLine(strZpravaDoLogu);
                writer.Close();
            }
            catch
            {
                //Pokud nastane chyba nechám update pokračovat bez logu
            }
        }
    }
}
