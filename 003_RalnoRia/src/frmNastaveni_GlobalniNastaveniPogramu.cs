/*
 * Loads global program settings into the form's controls when it opens and writes every one back
 * when OK is pressed. Each value is read with CtiGlobalniNastaveni and written with
 * ZapisGlobalniNastaveni under a key and a type tag (str, bol, int, dat); the tag used when
 * reading matches the one used when writing. Without right 102 the form still loads, but OK is
 * disabled. The POP3 password is decrypted with 3DES for display and encrypted again before it is
 * stored. After saving, the rounding globals are reloaded so the new rounding rules take effect.
 */
using System;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    public partial class frmNastaveni_GlobalniNastaveniPogramu : Form
    {
        public frmNastaveni_GlobalniNastaveniPogramu()
        {
            InitializeComponent();
        }

        private void frmNastaveni_GlobalniNastaveniPogramu_Load(object sender, EventArgs e)
        {
            // bez práva editace globálního nastavení lze nastavení jen prohlížet
            if (!ClassSpolecneMetody.PravoUzivatele(102, false))
            {
                // The controls are not locked here; without OK, their changes simply cannot be
                // saved.
                btnOK.Enabled = false;
            }

            txtFirmaNazev.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaNazev", "str"));
            txtFirmaIC.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaIC", "str"));

            // zaokrouhlování
            if (Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("ZaokrouhlovatVsechnyUdalosti", "bol")))
            {
                optZaokrouhlovatVsechnyUdalosti.Checked = true;
            }
            else if (Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("ZaokrouhlovatJenPrvniPosledni", "bol")))
            {
                optZaokrouhlovatJenPrvniPosledni.Checked = true;
            }
            else
            {
                opt0Nezaokrouhlovat.Checked = true;
            }
            // NastavHodnotu keeps the designer default when the stored number lies outside the
            // control's range.
            NastavHodnotu(numZaokrouhlovatCasDochazkyCeleMinuty, "ZaokrouhlovatCasDochazkyCeleMinuty");
            NastavHodnotu(numZaokrouhlovatCasDochazkyTolerance, "ZaokrouhlovatCasDochazkyTolerance");

            // docházka (výchozí hodnoty dle ClassVypocetDochazky: 12 a 2 hodiny)
            NastavHodnotu(numMaxDelkaPD, "MaxDelkaPD");
            NastavHodnotu(numMaxDelkaPrestavky, "MaxDelkaPrestavky");
            chkVkladatAutomatickyPrestavky.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("VkladatAutomatickyPrestavky", "bol"));

            // stahování dat
            cmbMailServerProtokol.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("MailServerProtokol", "str"));
            // A stored text that is not in the combo's list leaves SelectedIndex at -1, so the
            // first item is chosen instead; an empty stored value behaves the same way.
            if (cmbMailServerProtokol.SelectedIndex < 0)
            {
                cmbMailServerProtokol.SelectedIndex = 0;
            }
            txtPOP3Server.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Server", "str"));
            txtPOP3User.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3User", "str"));
            // The stored value is ciphertext; the text box shows it decrypted.
            txtPOP3Passwd.Text = Other.Decrypt3DES(Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Passwd", "str")), ClassGlobalniPromenne.strPasswd3DES);
            NastavHodnotu(numPOP3Port, "POP3Port");
            chkPOP3UseSSL.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3UseSSL", "bol"));
            cmbMailSecureSocketOptions.Text = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("MailSecureSocketOptions", "str"));
            // The same fallback to the first item applies when the stored option text is not in
            // the list.
            if (cmbMailSecureSocketOptions.SelectedIndex < 0)
            {
                cmbMailSecureSocketOptions.SelectedIndex = 0;
            }
            NastavHodnotu(numPOP3KeepMails, "POP3KeepMails");
            NastavHodnotu(numMaxDelkaJmena, "MaxDelkaJmenaMyGALSANIX");
            NastavHodnotu(numMaxDelkaPG, "MaxDelkaPGMyGALSANIX");

            // aktualizace
            chkNepouzivatAutomatickeAktualizace.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("NepouzivatAutomatickeAktualizace", "bol"));
            // Assigning a date earlier than the picker's MinDate to Value throws, so such a stored
            // date is replaced with today.
            DateTime dtPristiKontrola = Convert.ToDateTime(ClassSpolecneMetody.CtiGlobalniNastaveni("PristiKontrolaAktualizaci", "dat"));
            if (dtPristiKontrola < dtpPristiKontrolaAktualizaci.MinDate)
            {
                dtPristiKontrola = DateTime.Today;
            }
            dtpPristiKontrolaAktualizaci.Value = dtPristiKontrola;
        }

        /// <summary>
        /// Hodnota mimo rozsah prvku (u délek i 0 = výchozí) ponechá výchozí hodnotu z návrhu formuláře.
        /// </summary>
        private void NastavHodnotu(NumericUpDown num, string strPole)
        {
            // The setting is read with the int tag and converted. For example, with a control
            // range of 1 to 24, a stored 0 leaves the designer value, while a stored 10 is
            // applied.
            int intHodnota = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni(strPole, "int"));
            if (intHodnota >= num.Minimum && intHodnota <= num.Maximum)
            {
                num.Value = intHodnota;
            }
        }

        /// <summary>
        /// Every setting is written, changed or not. Because the two rounding booleans come
        /// straight from the radio buttons, choosing no rounding stores both as false.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ClassSpolecneMetody.ZapisGlobalniNastaveni("FirmaNazev", txtFirmaNazev.Text, "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("FirmaIC", txtFirmaIC.Text, "str");

            ClassSpolecneMetody.ZapisGlobalniNastaveni("ZaokrouhlovatVsechnyUdalosti", optZaokrouhlovatVsechnyUdalosti.Checked, "bol");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("ZaokrouhlovatJenPrvniPosledni", optZaokrouhlovatJenPrvniPosledni.Checked, "bol");
            // NumericUpDown values are decimals; Convert.ToInt32 rounds any fraction before the
            // value is stored as int.
            ClassSpolecneMetody.ZapisGlobalniNastaveni("ZaokrouhlovatCasDochazkyCeleMinuty", Convert.ToInt32(numZaokrouhlovatCasDochazkyCeleMinuty.Value), "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("ZaokrouhlovatCasDochazkyTolerance", Convert.ToInt32(numZaokrouhlovatCasDochazkyTolerance.Value), "int");

            ClassSpolecneMetody.ZapisGlobalniNastaveni("MaxDelkaPD", Convert.ToInt32(numMaxDelkaPD.Value), "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("MaxDelkaPrestavky", Convert.ToInt32(numMaxDelkaPrestavky.Value), "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("VkladatAutomatickyPrestavky", chkVkladatAutomatickyPrestavky.Checked, "bol");

            ClassSpolecneMetody.ZapisGlobalniNastaveni("MailServerProtokol", cmbMailServerProtokol.Text, "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3Server", txtPOP3Server.Text, "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3User", txtPOP3User.Text, "str");
            // heslo se ukládá šifrované
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3Passwd", Other.Encrypt3DES(txtPOP3Passwd.Text, ClassGlobalniPromenne.strPasswd3DES), "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3Port", Convert.ToInt32(numPOP3Port.Value), "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3UseSSL", chkPOP3UseSSL.Checked, "bol");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("MailSecureSocketOptions", cmbMailSecureSocketOptions.Text, "str");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("POP3KeepMails", Convert.ToInt32(numPOP3KeepMails.Value), "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("MaxDelkaJmenaMyGALSANIX", Convert.ToInt32(numMaxDelkaJmena.Value), "int");
            ClassSpolecneMetody.ZapisGlobalniNastaveni("MaxDelkaPGMyGALSANIX", Convert.ToInt32(numMaxDelkaPG.Value), "int");

            ClassSpolecneMetody.ZapisGlobalniNastaveni("NepouzivatAutomatickeAktualizace", chkNepouzivatAutomatickeAktualizace.Checked, "bol");
            // Only the date part is stored; the time of day is dropped.
            ClassSpolecneMetody.ZapisGlobalniNastaveni("PristiKontrolaAktualizaci", dtpPristiKontrolaAktualizaci.Value.Date, "dat");

            // Runs after the rounding values are written, so the in-memory globals pick up the new
            // values.
            ClassGlobalniPromenne.NactiGlobalniPromenneProZaokrouhlovani();

            Close();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; changes made in the controls are discarded.
            Close();
        }
    }
}
