/*
 * Picks a notice text from the running Windows version when the form loads and puts it in the
 * read-only text box. Both buttons close the form. Only the second one first records a persistent
 * don't-remind flag. The first records nothing.
 */
using System;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmUpdateInfoWinXP : Form
    {
        public frmUpdateInfoWinXP()
        {
            InitializeComponent();
        }
        #region BUTTON

        /// <summary>
        /// Closes without writing any setting, so dismissing here leaves no record that the notice
        /// was seen.
        /// </summary>
        private void BtnBeruNaVedomi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnJizNepripominat_Click(object sender, EventArgs e)
        {
            // Stores true under the "WinXP" key with the "bol" tag before closing; this form only
            // writes that flag and never reads it back.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("WinXP", true, "bol");
            this.Close();
        }

        #endregion


        private void FrmUpdateInfoWinXP_Load(object sender, EventArgs e)
        {
            // These zero defaults are never used to pick a message: if reading the version throws,
            // the catch shows the generic text regardless.
            int iVerzeMajor = 0;
            int iVerzeMinor = 0;
            string strUserInfo = string.Empty;
            try
            {
                //ziskam podrobné informace o operačním systému
                iVerzeMajor = System.Environment.OSVersion.Version.Major;
                iVerzeMinor = System.Environment.OSVersion.Version.Minor;
                // Only exact major/minor pairs match, so a version such as 5.0 or 6.1 falls
                // through to the generic message in the else branch.
                if (iVerzeMajor == 5 && iVerzeMinor == 1) // WindowsXP
                {
                    strUserInfo = "Vážený uživateli, používáte operační systém WindowsXP, jehož podpora byla ze strany firmy Microsoft ukončena již 8. dubna 2014. Toto je poslední verze aplikace docházkového systému, kterou lze spustit na Vašem systému." +
                        System.Environment.NewLine + System.Environment.NewLine +
                        "V případě dotazů kontaktujte podporu firmy GARNOBEX" + System.Environment.NewLine +
                        "Tel.: +420 555 000 000";
                }
                else if (iVerzeMajor == 5 && iVerzeMinor == 2) // Windows 2003 Server
                {
                    strUserInfo = "Vážený uživateli, používáte operační systém Windows 2003 Server, jehož podpora byla ze strany firmy Microsoft ukončena již 14. července 2015. Toto je poslední verze aplikace docházkového systému, kterou lze spustit na Vašem systému." +
                        System.Environment.NewLine + System.Environment.NewLine +
                        "V případě dotazů kontaktujte podporu firmy GARNOBEX" + System.Environment.NewLine +
                        "Tel.: +420 555 000 000";
                }
                else
                {
                    strUserInfo = "Vážený uživateli, používáte operační systém, jehož podpora byla ze strany firmy Microsoft ukončena. Toto je poslední verze aplikace docházkového systému, kterou lze spustit na Vašem systému." +
                        System.Environment.NewLine + System.Environment.NewLine +
                        "V případě dotazů kontaktujte podporu firmy GARNOBEX" + System.Environment.NewLine +
                        "Tel.: +420 555 000 000";
                }
            }
            catch
            {
                // Same text as the else branch, so a failure reading the OS version still shows
                // the generic notice rather than an empty box.
                strUserInfo = "Vážený uživateli, používáte operační systém, jehož podpora byla ze strany firmy Microsoft ukončena. Toto je poslední verze aplikace docházkového systému, kterou lze spustit na Vašem systému." +
                        System.Environment.NewLine + System.Environment.NewLine +
                        "V případě dotazů kontaktujte podporu firmy GARNOBEX" + System.Environment.NewLine +
                        "Tel.: +420 555 000 000";
            }
            // Replaces the text loaded from resources in InitializeComponent; that box is disabled
            // there, so the user can read it but not edit it.
            txtUserInfo.Text = strUserInfo;
        }
    }
}
