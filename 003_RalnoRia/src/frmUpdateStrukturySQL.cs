/*
 * A borderless progress window that brings stored database data up to the running application's
 * version. The caller sets TypUpdatuDB and then calls UpdateDletypu, which runs either the
 * configuration or the company database path. Each path reads the stored data version and stops
 * the application with a message and log entry if that version is below 2018.04.13.1. Otherwise it
 * runs, in ascending order, every versioned update step newer than the stored version. It then
 * records the application version with a flag saying whether all steps succeeded, and closes the
 * window; the configuration path also opens the login window first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    public class frmUpdateStrukturySQL : Form
    {

        /// <summary>
        /// Must be set before UpdateDletypu is called, because that method decides which path to
        /// run from this value alone.
        /// </summary>
        public TypUpdatu TypUpdatuDB; // odkud se volá update

        private System.ComponentModel.IContainer components;
        private Label lblInfo;
        private Label lblAktualniOperace;

        public frmUpdateStrukturySQL()
        {
            InitializeComponent();
        }

        private void frmUpdateStrukturySQL_Shown(object sender, EventArgs e)
        {

            // jenom kvuli zobrazeni form, abych videl co se deje probiha to rychle
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// A value other than CfgDB or FiremniDB matches no case, so no update runs and the window
        /// is not closed.
        /// </summary>
        public void UpdateDletypu()
        {

            switch (TypUpdatuDB)
            {
                case TypUpdatu.CfgDB:
                    UpdateDatCfg();
                    break;

                case TypUpdatu.FiremniDB:
                    UpdateDatFirmy();
                    break;
            }
        }

        private void UpdateDatCfg()
        {

            // Starts true and is only ever cleared. One failed step therefore marks the whole run
            // incomplete, while the later steps still run.
            bool vsechnyUpdateProvedeny = true;

            // aktualni verze aplikace
            string strVerzeAplikace = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // aktualizuji data
            lblAktualniOperace.Text = "Aktualizují se data konfigurační databáze";
            // Repaints the label now, because the sleep and the update calls that follow block the
            // UI thread and no paint messages are processed meanwhile.
            this.Refresh();
            System.Threading.Thread.Sleep(1000);

            // aktualni verze dat v cfg DB (odpovida verzi aplikace)
            int intAktualniVerzeDat = ClassUpdateAplikace.intAktualniStrukturaCfgDat();
            // The int form is used for every version comparison below; the string form is passed
            // to each update step and written into the log message.
            string startAppState = ClassUpdateAplikace.strAktualniStrukturaCfgDat();

            // nejnižší verze dat, kterou lze ještě aktualizovat
            string minimalniVerzeAplikace = "2018.04.13.1";
            // The minimum is given as a version string and converted to the same int form as the
            // stored version, so the two compare numerically.
            int minVerzeDatFirmy = ClassUpdateAplikace.intAppVersionFromString(minimalniVerzeAplikace);
            if (intAktualniVerzeDat < minVerzeDatFirmy)
            {
                // nelze nainstalovat update na novejsi verzi, protoze zadny update pred timto datem by nebyl schopen nainstalovat aktualizace do stavajici DB
                // vypisu hlasku, zaloguji, koncim

                MessageBox.Show("Vaši aplikaci již nelze aktualizovat. Pro vyřešení problému kontaktujte technickou podporu.",
                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                string strZpravaNelzeUpdatovatApp = "--------------------------------------------------------------------------------" +
                    Environment.NewLine;
                strZpravaNelzeUpdatovatApp = strZpravaNelzeUpdatovatApp + DateTime.Now.ToString() + " instalovanou verzi aplikace (strukturu dat) "
                    + startAppState + " nelze updatovat, minimální verze aplikace je " + minimalniVerzeAplikace;
                strZpravaNelzeUpdatovatApp = strZpravaNelzeUpdatovatApp + Environment.NewLine +
                    "--------------------------------------------------------------------------------" + Environment.NewLine;
                ClassUpdateAplikace.LogPrubehuUpdatu(strZpravaNelzeUpdatovatApp);

                // Application.Exit does not end this method, so the return is what keeps the
                // version write and the login window from running on data too old to update.
                Application.Exit();
                return;
            }

            // update konfiguracni DB na verzi 2020062401
            if (intAktualniVerzeDat < 2020062401 && !ClassUpdateAplikace.UpdateCfg_2020062401(startAppState, strVerzeAplikace))
            {
                // Reached only when the stored version is below 2020062401 and the step returned
                // false. Each threshold is compared with the version read at the start, so a
                // stored 2020062401 skips this step and runs only the 2020121601 step.
                vsechnyUpdateProvedeny = false;
            }

            // update konfiguracni DB na verzi 2020121601
            if (intAktualniVerzeDat < 2020121601 && !ClassUpdateAplikace.UpdateCfg_2020121601(startAppState, strVerzeAplikace))
            {
                vsechnyUpdateProvedeny = false;
            }

            // zápis informace o inalovane verzi DAT (verze aplikace) do konfiguracni DB
            ClassUpdateAplikace.ZapisAktualniVerziDatDoCfgDB(strVerzeAplikace, vsechnyUpdateProvedeny);

            // zahajuji nove prihlaseni
            ClassGlobalniPromenne.pubfrmMain.ZobrazFrmLogin();

            // zavru zpravu - aktualizace dat
            this.Close();
        }

        /// <summary>
        /// Same flow as UpdateDatCfg but for the company database, with five steps. It ends by
        /// closing the window without opening the login window.
        /// </summary>
        private void UpdateDatFirmy()
        {

            bool vsechnyUpdateProvedeny = true;

            // aktualni verze aplikace
            string strVerzeAplikace = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // aktualizuji data
            lblAktualniOperace.Text = "Update dat aktualní firmy";
            this.Refresh();
            System.Threading.Thread.Sleep(2000);

            // aktualni verze dat v db
            int intAktualniVerzeDat = ClassUpdateAplikace.intAktualniStrukturaFiremnichDat();
            string startAppState = ClassUpdateAplikace.strAktualniStrukturaFiremnichDat();

            // nejnižší verze dat, kterou lze ještě aktualizovat
            string minimalniVerzeAplikace = "2018.04.13.1";
            int minVerzeDatFirmy = ClassUpdateAplikace.intAppVersionFromString(minimalniVerzeAplikace);
            if (intAktualniVerzeDat < minVerzeDatFirmy)
            {
                // nelze nainstalovat update na novejsi verzi, protoze zadny update pred timto datem by nebyl schopen nainstalovat aktualizace do stavajici DB
                // vypisu hlasku, zaloguji, koncim

                MessageBox.Show("Vaši aplikaci již nelze aktualizovat. Pro vyřešení problému kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // log do LogPrubehuAplikace
                string strZpravaNelzeUpdatovatApp = "--------------------------------------------------------------------------------" +
                    Environment.NewLine;
                // Unlike the configuration path, the log message here shows the int form of the
                // stored version, not the string form.
                strZpravaNelzeUpdatovatApp = strZpravaNelzeUpdatovatApp + DateTime.Now.ToString() + " instalovanou verzi aplikace (strukturu dat) "
                    + intAktualniVerzeDat.ToString() + " nelze updatovat, minimální verze aplikace je "
                    + minimalniVerzeAplikace;
                strZpravaNelzeUpdatovatApp = strZpravaNelzeUpdatovatApp + Environment.NewLine +
                    "--------------------------------------------------------------------------------" + Environment.NewLine;
                ClassUpdateAplikace.LogPrubehuUpdatu(strZpravaNelzeUpdatovatApp);

                Application.Exit();
                return;
            }

            // update firemni DB na verzi 2018102901
            if (intAktualniVerzeDat < 2018102901 && !ClassUpdateAplikace.Update_2018102901(startAppState, strVerzeAplikace))
            {
                // Set when a step whose version is newer than the stored one returns false; the
                // steps after it still run, each checked against the starting version.
                vsechnyUpdateProvedeny = false;
            }

            // update firemni DB na verzi 2019043001
            if (intAktualniVerzeDat < 2019043001 && !ClassUpdateAplikace.Update_2019043001(startAppState, strVerzeAplikace))
            {
                vsechnyUpdateProvedeny = false;
            }

            // update firemni DB na verzi 2020062401
            if (intAktualniVerzeDat < 2020062401 && !ClassUpdateAplikace.Update_2020062401(startAppState, strVerzeAplikace))
            {
                vsechnyUpdateProvedeny = false;
            }

            // update firemni DB na verzi 2020121601
            if (intAktualniVerzeDat < 2020121601 && !ClassUpdateAplikace.Update_2020121601(startAppState, strVerzeAplikace))
            {
                vsechnyUpdateProvedeny = false;
            }

            // update firemni DB na verzi 20210304
            if (intAktualniVerzeDat < 2021030499 && !ClassUpdateAplikace.Update_20210304(startAppState, strVerzeAplikace))
            {
                // The threshold for this step is 2021030499 rather than the 20210304 in the
                // method's name, so any stored version below 2021030499 runs Update_20210304.
                vsechnyUpdateProvedeny = false;
            }

            // zápis informace o inalovane verzi aplikace do firemni DB
            ClassUpdateAplikace.ZapisAktualniVerziDatDoDBFirmy(strVerzeAplikace, vsechnyUpdateProvedeny);

            // zpatky do menu
            this.Close();
        }

        #region Vzhled a chování okna

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The window has no border and no control box, so the user cannot close it. Only the
        /// update methods close it, by calling Close, or end the application. The Shown handler is
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            lblInfo = new Label();
            lblAktualniOperace = new Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblInfo.Location = new Point(187, 31);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(268, 17);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "Čekejte prosím, probíhá aktualizace dat...";
            // 
            // lblAktualniOperace
            // 
            lblAktualniOperace.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblAktualniOperace.Location = new Point(17, 71);
            lblAktualniOperace.Name = "lblAktualniOperace";
            lblAktualniOperace.Size = new Size(609, 17);
            lblAktualniOperace.TabIndex = 1;
            lblAktualniOperace.Text = "Příprava aktualizace";
            lblAktualniOperace.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmUpdateStrukturySQL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(597, 118);
            this.ControlBox = false;
            this.Controls.Add(lblAktualniOperace);
            this.Controls.Add(lblInfo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateStrukturySQL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aktualizace dat";
            this.Shown += new EventHandler(this.frmUpdateStrukturySQL_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
