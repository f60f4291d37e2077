/*
 * First step of the configuration wizard. When shown, it appends the assembly version to a label
 * and tests whether the application folder is writable, warning the user if it is not. The Další
 * button opens the next form through ClassObsluhaFormularu and hides this one, because closing
 * this form ends the whole application.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.IO;
using System.Threading;
using mirator;

namespace EvvoVel
{
    public partial class frm1_Uvod : Form
    {

        public frm1_Uvod()
        {
            InitializeComponent();
        }

        private void frm1_Uvod_Shown(object sender, EventArgs e)
        {
            string strVerzeKonfigurace = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The text is appended, so the label keeps its designer prefix. Shown fires only the
            // first time a form is displayed, so showing the form again does not append the
            // version twice.
            lblVerzePruvodce.Text += strVerzeKonfigurace;

            KontrolaZapisuDoInstalacniSlozky();
        }

        private void frm1_Uvod_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the application's message loop, so any other open wizard forms close with it.
            Application.Exit();
        }

        private void btnDalsi_Click(object sender, EventArgs e)
        {
            ClassObsluhaFormularu.Zobraz_frm2_SQL_CS();
            // Hide rather than Close: closing would raise FormClosed, which exits the application.
            this.Hide();
        }

        #region Kontroloa přístupů do složek
        private void KontrolaZapisuDoInstalacniSlozky()
        {
            string strDefaultConfigPath = AppDomain.CurrentDomain.BaseDirectory;

            // A GUID name avoids clashing with an existing file. The file is deleted right after,
            // and a failure to create, write or delete it shows the warning.
            string strTestFile = Guid.NewGuid().ToString() + ".tmp";
            string firstPath = Path.Combine(strDefaultConfigPath, strTestFile);
            string textContent = "Tento soubor je možné smazat.";
            try
            {
                System.IO.StreamWriter testFile = new System.IO.StreamWriter(firstPath, false);
                testFile.WriteLine(textContent);
                Thread.Sleep(200);
                testFile.Close();

                Thread.Sleep(500);
                File.Delete(firstPath);
            }
            catch
            {
		        MessageBox.Show("Nemáte oprávnění zápisu do programové složky. Zkuste spustit znovu konfigraci systému jako správce, případně se obraťte na správce vašeho systému.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Opens the application's subkey under HKEY_LOCAL_MACHINE for writing, then writes and
        /// deletes a value named Test. If the subkey does not exist, the method returns without any
        /// message.
        /// </summary>
        private void KontrolaZapisuDoRegistru()
        {
            try
            {
                RegistryKey loColKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GARNOBEX\\DochazkaGalsanix\\", true);

                if (loColKey != null)
                {
                    try
                    {
                        loColKey.SetValue("Test", "Test", RegistryValueKind.String);
                        loColKey.DeleteValue("Test");
                    }
                    catch
                    {
                        MessageBox.Show("Nemáte oprávnění zápisu do registru. Zkuste spustit znovu konfigraci systému jako správce, případně se obraťte na správce vašeho systému.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Nemáte oprávnění zápisu do registru. Zkuste spustit znovu konfigraci systému jako správce, případně se obraťte na správce vašeho systému.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
