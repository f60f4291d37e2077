/*
 * A WinForms window that, once shown, stops the running application process, runs the update on a
 * BackgroundWorker, and then either restarts the application or reports an error. The worker
 * writes its progress text and outcome flags into ClassGlobalniPromenne. The Shown handler polls
 * those fields on the UI thread and repaints the status label every 200 ms until bolUpdateUkoncen
 * becomes true. The update checks write access to the install folder, prepares the Update\Files
 * and Update\Backup folders, and confirms with a HEAD request that the zip exists on the server.
 * It then downloads and extracts the zip, copies its tree over the install folder and keeps the
 * zip in Backup. strUpdateSlozkaAplikace, strUrlFiles, strUpdateFile and
 * strVerzeAplikacePredUpdatem are read but not set here, so they must hold values before the form
 * is shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Updater
{
    public partial class frmUpdateApp : System.Windows.Forms.Form
    {
        public frmUpdateApp()
        {
            InitializeComponent();
        }

        private void frmUpdateApp_Shown(object sender, EventArgs e)
        {
            // Everything in this handler runs on the UI thread. After a one-second pause it kills
            // each process whose lower-cased name matches the compared name. It then starts the
            // worker and keeps refreshing the status label until the worker sets bolUpdateUkoncen.
            Thread.Sleep(1000);
            //Je potřeba ukončit proces aplikace
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // ProcessName has no .exe extension, and lowering it makes any casing match. A
                    // process that exits between enumeration and Kill throws
                    // InvalidOperationException, which is ignored.
                    if (p.ProcessName.ToLower().CompareTo("ralnoria") == 0)
                    {
                        p.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                    //Proces mezitím skončil
                }
            }
            // Refresh repaints at once, which is needed because the loop below keeps the UI thread
            // busy, so normal message-driven painting does not run until the handler returns.
            lbluserInfo.Refresh();
            //Nastavení informace o stavu updatu
            ClassGlobalniPromenne.strAktualniAkce = "Připravuje se aktualizace";
            RefreshLblAktualniInformace();
            //Spustení provedení updatu
            backgroundWorkerUpdate.RunWorkerAsync();

            // Each pass copies the worker's latest strAktualniAkce into the label and sleeps 200
            // ms, so a new status appears about 200 ms late at most. The loop ends only once the
            // worker sets bolUpdateUkoncen.
            do
            {
                RefreshLblAktualniInformace();
            }
            while (!ClassGlobalniPromenne.bolUpdateUkoncen);

            //Update provádí ukončení aplikace, kontroluje hlášení chybové stavy
            if (ClassGlobalniPromenne.bolKritickaChyba)
            {
                // The critical flag is checked first, so a run that also set the non-critical or
                // OK flag still ends here without a restart. For example, one failed file copy
                // sets bolKritickaChyba, yet the worker still reaches its end and sets
                // bolUpdateProvedenOK, and this branch wins.
                ClassGlobalniPromenne.strLogHlaseni = "Při aktualizaci aplikace došlo k chybě. " +
                                                      "Bližší informace o chybách při průběhu updatu naleznete v logu umístěném ve složce aplikace v podsložce Update.";
                MessageBox.Show(ClassGlobalniPromenne.strLogHlaseni,
                "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else
                if (ClassGlobalniPromenne.bolNekritickaChyba)
            {
                // Non-critical problems are a Files folder that was not cleared, a zip that was
                // not backed up, or a zip that was not deleted. They only raise a warning, and the
                // application is restarted as if updated.
                ClassGlobalniPromenne.strLogHlaseni = "Při aktualizaci aplikace došlo k méně závažným chybám, které však neměly vliv na provedení updatu. " +
                                                      "Doporučujeme zkontrolovat informace o chybách průběhu updatu v logu umístěném ve složce aplikace v podsložce Update.";
                MessageBox.Show(ClassGlobalniPromenne.strLogHlaseni,
                "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //Spustíme aplikaci
                SpustDochazkovySystem();
            } else
                if (ClassGlobalniPromenne.bolUpdateProvedenOK)
            {
                //Spustíme aplikaci
                SpustDochazkovySystem();
            }
            //Ukončíme updater
            Application.Exit();
        }

        //Pomocná metoda- obnovení informace uživateli o tom, co updater aktuálně dělá
        private void RefreshLblAktualniInformace()
        {
            // Shows whatever text the worker last assigned. The 200 ms sleep sets the pace of the
            // polling loop in the Shown handler.
            lblAktualniInformace.Text = ClassGlobalniPromenne.strAktualniAkce;
            lblAktualniInformace.Refresh();
            Thread.Sleep(200);
        }

        //Pomocná sub procedura pro spuštění Docházkového systému MyGalsanix
        private void SpustDochazkovySystem()
        {
            string strAppFile = string.Empty;
            // The executable is started from the updater's own base directory, so the updater must
            // sit in the application's install folder.
            string strCurrentDir = AppDomain.CurrentDomain.BaseDirectory;
            //Poslední kontola složky aplikace
            if (!String.IsNullOrEmpty(strCurrentDir))
            {
                strAppFile = Path.Combine(strCurrentDir, "RalnoRia.exe");
                // Shell execute with the runas verb asks for elevation. Any failure, such as the
                // user turning down the elevation prompt, is swallowed.
                var startInfo = new ProcessStartInfo
                {
                    FileName = strAppFile,
                    UseShellExecute = true,
                    Verb = "runas"  //Spoušteně as Admin
                };

                try
                {
                    Process.Start(startInfo);
                }
                catch { } //Není naším cílem kontrolovat výsledek - někdy jedeme s admin právy...
            }
        }

        //Provedení update aplikace
        private void backgroundWorkerUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Steps that cannot be recovered log the cause, set bolKritickaChyba and
            // bolUpdateUkoncen, and return early. Non-critical problems set bolNekritickaChyba and
            // the run continues.
            try
            {
            string strZipCelyFileName = string.Empty;

            //Provedení kontroly složky update s podsložkou Files
            //a než se něco download a udělá, tak odstranění výsledku předchozího updatu

            //************************************************
            //Součástí Update jsou i kontroly zda nelze updatovat
            //především kvůli právům na používání programových složek v Win
            //*************************************************
            ClassUpdateApp.LogPrubehuUpdatu(Environment.NewLine);
            // Each call reopens the log file. The header records the time, the previous version,
            // the zip name and the updater assembly version. These lines are lost without notice
            // if the Update folder does not exist yet.
            ClassUpdateApp.LogPrubehuUpdatu("--------------------------------------------------------------------------------");
            ClassUpdateApp.LogPrubehuUpdatu("Datum: " + string.Format("{0:dd.MM.yyyy HH:mm:ss}", DateTime.Now));
            ClassUpdateApp.LogPrubehuUpdatu("Verze aplikace před aktualizací: " + ClassGlobalniPromenne.strVerzeAplikacePredUpdatem);
            ClassUpdateApp.LogPrubehuUpdatu("Soubor s aktualizací: " + ClassGlobalniPromenne.strUpdateFile);
            ClassUpdateApp.LogPrubehuUpdatu("Verze Updateru: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            ClassUpdateApp.LogPrubehuUpdatu("--------------------------------------------------------------------------------");

            //Kontrola programové složky - kam se nainstalovala aplikace
            ClassGlobalniPromenne.strProgramovaSlozkaAplikace = AppDomain.CurrentDomain.BaseDirectory;
            // The install folder is the updater's own base directory, so both the write test and
            // the later copy target the folder the updater runs from. An empty value stops the run
            // as critical.
            if (String.IsNullOrEmpty(ClassGlobalniPromenne.strProgramovaSlozkaAplikace))
            {
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se získat z registru instalační složku aplikace Docházkový systém pro MyGALSANIX");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }

            // Write access is checked before anything is downloaded, so a user without rights to
            // the install folder gets a critical error before any file is changed.
            if (!ClassUpdateApp.KontrolaPravFS(ClassGlobalniPromenne.strProgramovaSlozkaAplikace))
            {
                ClassUpdateApp.LogPrubehuUpdatu("Přihlášený uživatel nemá oprávnění k zápisu do složky s programovými soubory aplikace Docházkový systém pro MyGALSANIX");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }

            //Smazání podsložky Files - od update na klientské straně
            if (!ClassUpdateApp.SmazaniSlozky(Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Files")))
            {
                // Leftovers from an earlier run are removed because ExtractToDirectory throws when
                // a target file already exists. A failed delete is only non-critical here, but
                // leftover files can then make the extraction step fail.
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se smazat obsah složky Files ve složce Update");
                ClassGlobalniPromenne.bolNekritickaChyba = true;
            }
            //Kontrola, zda existuje podsložka Files - od update na klientské straně
            if (!ClassUpdateApp.KontrolaSlozky(Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Files")))
            {
                // Creating Update\Files also creates the Update folder if it is missing, so the
                // log lines after this point have a folder to go to.
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se vytvořit podsložku Files ve složce Update ve složce aplikace Docházkový systém pro MyGALSANIX");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }
            //Kontrola, zda existuje podsložka Backup - od update na klientské straně
            if (!ClassUpdateApp.KontrolaSlozky(Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Backup")))
            {
                // Backup receives the applied zip near the end of the run, but a Backup folder
                // that cannot be created already counts as critical here.
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se vytvořit podsložku Backup ve složce Update ve složce aplikace Docházkový systém pro MyGALSANIX");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }

            //-----------------------------------------------------------------------------------
            //Je potřeba ověřit, zda na serveru existuje soubor se zipnutou aktulaizací aplikace
            HttpWebResponse response = null;
            // The URL is the base path, a slash and the file name; for example, a base of
            // "updates" and a file "app.zip" give "updates/app.zip". The HEAD method checks that
            // the file exists without transferring its body.
            var request = (HttpWebRequest)WebRequest.Create(ClassGlobalniPromenne.strUrlFiles + @"/" + ClassGlobalniPromenne.strUpdateFile);
            request.Method = "HEAD";

            try
            {
                // GetResponse throws for error status codes as well as for network failures, so
                // any non-success reply lands in the catch and is logged as a missing file.
                response = (HttpWebResponse)request.GetResponse();

            }
            catch
            {
                ClassUpdateApp.LogPrubehuUpdatu("Soubor s aktualizací " + ClassGlobalniPromenne.strUpdateFile + " nebyl nalezen na serveru s aktualizacemi");

                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }
            finally
            {
                // The finally block also runs after the return in catch. Closing the response
                // releases the connection before the download opens a new one.
                if (response != null)
                {
                    response.Close();
                }
            }

            //Kontroly za mnou, je smysl pokračovat aktualizací
            if (ClassGlobalniPromenne.bolKritickaChyba)
            {
                return;
            }

            //-----------------------------------------------------------------------------------
            //Downloade zip souboru s aktualizací
            ClassGlobalniPromenne.strAktualniAkce = "Stahuje se soubor s aktualizací";
            string strUpdateUrlName = ClassGlobalniPromenne.strUrlFiles + @"/" + ClassGlobalniPromenne.strUpdateFile;
            // The zip is saved straight into the Update folder under its server name. The same
            // path is later extracted, copied to Backup and deleted.
            string strUpdateDownloadName = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, ClassGlobalniPromenne.strUpdateFile);
            //-----------------------------------------------------------------------------------
            try
            {
                using (WebClient DownloadFile = new WebClient())
                {
                    // Blocks the worker thread until the whole file has been written, and any
                    // failure is critical.
                    DownloadFile.DownloadFile(new Uri(strUpdateUrlName), strUpdateDownloadName);
                }
            }
            catch
            {
                ClassUpdateApp.LogPrubehuUpdatu("Soubor s aktualizací " + ClassGlobalniPromenne.strUpdateFile + " se nepodařilo stáhnout");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }

            //-----------------------------------------------------------------------------------
            //Rozzipování update souboru do update podsložky
            ClassGlobalniPromenne.strAktualniAkce = "Rozbaluje se stažený soubor s aktualizací";
            try
            {
                strZipCelyFileName = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, ClassGlobalniPromenne.strUpdateFile);
                string strZipDestinationFile = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Files");
                // Extracts into Update\Files and keeps the zip's folder structure. This overload
                // throws if a file for an entry already exists, which is why Files was emptied
                // first.
                ZipFile.ExtractToDirectory(strZipCelyFileName, strZipDestinationFile);
            }
            catch
            {
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se rozbalit soubor s aktualizací");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }

            //-----------------------------------------------------------------------------------
            //Překopírování aktualizovaných souborů z \Update\Files do programové složky aplikace
            ClassUpdateApp.LogPrubehuUpdatu("Aktualizované soubory:");
            // Each target path is made by replacing the Files folder prefix with the install
            // folder. For example, Update\Files\sub\a.dll becomes the install folder followed by
            // sub\a.dll.
            string strOdkud = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Files");
            string strKam = ClassGlobalniPromenne.strProgramovaSlozkaAplikace;
            string strKamFiles = string.Empty;

            //Nejdříve zkopírujeme adresářovou strukturu
            try
            {
                // Directories are created first, so every file's target folder exists before
                // copying starts. Existing directories are left as they are.
                foreach (string dirPath in Directory.GetDirectories(strOdkud, "*",
                SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(strOdkud, strKam));

                //Nyní jednotlivé soubory
                foreach (string filePath in Directory.GetFiles(strOdkud, "*.*",
                SearchOption.AllDirectories))
                {
                    try
                    {
                        // Existing files are overwritten. If one file fails, it is logged and the
                        // run is marked critical, but the remaining files are still copied.
                        File.Copy(filePath, filePath.Replace(strOdkud, strKam), true);
                        ClassUpdateApp.LogPrubehuUpdatu("Aktualizován soubor " + filePath.ToString());
                        //Chci výpis name files
                        strKamFiles = Path.GetFileName(filePath);
                        // The status text shows only the file name, while the log gets the full
                        // source path.
                        ClassGlobalniPromenne.strAktualniAkce = "Kopíruje se soubor " + strKamFiles;
                        Thread.Sleep(100); //Pauza kvuli FS
                    }
                    catch
                    {
                        ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se zkopírovat soubor " + filePath.ToString());
                        ClassGlobalniPromenne.bolKritickaChyba = true;
                    }
                }
            }
            catch
            {
                // Reached when listing the extracted tree or creating a directory fails. Single
                // file copies have their own catch and do not end up here.
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se zkopírovat aktualizované soubory do programové složky Docházkového systému pro MyGALSANIX");
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
                return;
            }

            //-----------------------------------------------------------------------------------
            //Ještě je potřeba provést backup zip souboru do bakcup složky
            strZipCelyFileName = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, ClassGlobalniPromenne.strUpdateFile);
            // The backup keeps the same file name under Update\Backup and overwrites any earlier
            // backup with that name. A failure here is only non-critical.
            strKamFiles = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, "Backup", ClassGlobalniPromenne.strUpdateFile);
            try
            {
                File.Copy(strZipCelyFileName, strKamFiles, true);
            }
            catch
            {
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se zkopírovat soubor s updatem do složky záloh");
                ClassGlobalniPromenne.bolNekritickaChyba = true;
            }

            //-----------------------------------------------------------------------------------
            //Vyčištění určeného zip souboru v update složce
            try
            {
                // Removes the downloaded zip from the Update folder. The Backup copy and the
                // extracted Files tree stay until the next run clears Files.
                strZipCelyFileName = Path.Combine(ClassGlobalniPromenne.strUpdateSlozkaAplikace, ClassGlobalniPromenne.strUpdateFile);
                if (File.Exists(strZipCelyFileName))
                {
                    File.Delete(strZipCelyFileName);
                }
            }
            catch
            {
                ClassUpdateApp.LogPrubehuUpdatu("Nepodařilo se smazat soubor s updatem po provedení updatu");
                ClassGlobalniPromenne.bolNekritickaChyba = true;
            }

            //-----------------------------------------------------------------------------------
            ClassUpdateApp.LogPrubehuUpdatu("Konec aktualizace");
            ClassUpdateApp.LogPrubehuUpdatu("--------------------------------------------------------------------------------");

            ClassGlobalniPromenne.strAktualniAkce = "Akutualizace byla dokončena";
            // The pause gives the UI loop, which reads strAktualniAkce every 200 ms, time to show
            // the completion text before the flags below end that loop.
            Thread.Sleep(1000);

            // bolUpdateProvedenOK is set before bolUpdateUkoncen because the UI loop waits only on
            // bolUpdateUkoncen and reads the result flags after it.
            ClassGlobalniPromenne.bolUpdateProvedenOK = true;
            ClassGlobalniPromenne.bolUpdateUkoncen = true;
            }
            catch
            {
                // Any exception not handled above ends the run as critical and finished. One
                // example is an ArgumentNullException from Path.Combine when a
                // ClassGlobalniPromenne path was never set. Setting bolUpdateUkoncen here lets the
                // UI loop finish.
                ClassGlobalniPromenne.bolKritickaChyba = true;
                ClassGlobalniPromenne.bolUpdateUkoncen = true;
            }
        }
    }
}
