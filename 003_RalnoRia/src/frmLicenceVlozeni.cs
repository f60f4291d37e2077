/*
 * Shows the licence stored in the database and lets the user replace it in three ways: by typing
 * or pasting a 19-character key that is then looked up online, by refreshing the current licence
 * online, or by loading an encrypted licence file. Each way takes an encrypted licence string,
 * decrypts it with the 3DES password and checks its XML. The encrypted text is then saved through
 * ClassLicence.UlozLicenciDoDB, and DoplnUlozenouLicenciZDB rereads the database to refill the
 * read-only fields. LicenceInfoBox reports the outcome in lblLicenceInfo. Two flags steer the key
 * box: bolFrormIsLoading stops the first fill from starting a lookup, and bolVkladaniNoveLicence
 * decides whether clipboard paste is allowed.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using mirator_Other = mirator.Other;
using mirator_String = mirator.String;

namespace RalnoRia
{
    public partial class frmLicenceVlozeni : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true by KontrolaLicence or KontrolaLicenceOnlineNacteni once a licence passes
        /// every check, and public so the code that opened the form can read it afterwards. Nothing
        /// in this form sets it back to false.
        /// </summary>
        public bool bolLicenceOK;
        /// <summary>
        /// True from construction until Load has finished. While it is set,
        /// txtLicencniKlic_TextChanged returns at once, so the key filled in from the database does
        /// not start an online lookup.
        /// </summary>
        private bool bolFrormIsLoading = true;
        /// <summary>
        /// Becomes true when the user starts entering a new key from the button or the context
        /// menu, and this form never clears it. While it is false, the Paste item of the context
        /// menu is disabled.
        /// </summary>
        private bool bolVkladaniNoveLicence = false;
        /// <summary>
        /// Tracks whether the check icon currently shows the bad-key picture; it is written here
        /// but not read.
        /// </summary>
        private bool bolIkonaBadLKVisible = false;


        public frmLicenceVlozeni()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the fields from the stored licence. The key box is made editable only when no key
        /// was stored, so a first-time user can type at once, while an existing key stays locked
        /// until VlozeniNovehoLK unlocks it.
        /// </summary>
        private void frmLicenceVlozeni_Load(object sender, EventArgs e)
        {
            DoplnUlozenouLicenciZDB();

            if (string.IsNullOrEmpty(txtLicencniKlic.Text) == true)
            {
                txtLicencniKlic.ReadOnly = false;
            }

            // This is cleared only after the key text has been set, so the fill above is ignored
            // but later edits run the syntax check and lookup.
            bolFrormIsLoading = false;
        }


        /// <summary>
        /// Builds ClassLicence.LicenceInfo from the connection string and the 3DES password, then
        /// copies its values into the read-only boxes. The licensed employee and station counts are
        /// shown beside the active counts, which come from separate ClassLicence queries. If the
        /// stored licence number is empty, it returns before touching any box, so the boxes keep
        /// whatever they held before.
        /// </summary>
        private void DoplnUlozenouLicenciZDB()
        {
            var licenceInfo = new RalnoRia.ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);
            int intPocetAktivovanychStanic = RalnoRia.ClassLicence.PocetAktivovanychStanic();

            if (string.IsNullOrEmpty(licenceInfo.strCisloLicence) == true)
            {
                return;
            }

            txtLicencniKlic.Text = licenceInfo.strLicencniKlic;
            txtFirma.Text = licenceInfo.strFirmaNazev;
            txtIC.Text = licenceInfo.strFirmaIC;
            txtPocetZamestnancu.Text = licenceInfo.intPocetZamestnancu.ToString();
            txtPocetZamestnancuAktivnich.Text = ClassLicence.PocetAktivnichZamestnancu().ToString();
            txtPocetStanic.Text = licenceInfo.intPocetStanic.ToString();
            txtPocetStanicAktivnich.Text = intPocetAktivovanychStanic.ToString();
            txtPlatnostLicenceDo.Text = licenceInfo.strPlatnostLicence;
            txtSWMDo.Text = licenceInfo.strSWMDo;
        }

        /// <summary>
        /// Checks decrypted licence XML read from a file, in this order: the text must be XML,
        /// /Licence/LicencniKlic must be non-empty, /Licence/CisloLicence must be non-empty, the
        /// expiry date must not be past, and the installed version must not be newer than the
        /// update period. The first failure shows a red message and returns false. Success sets
        /// bolLicenceOK, hides the label and returns true.
        /// </summary>
        private bool KontrolaLicence(string strLicenceXML)
        {
            //Kontrola platnosti licence

            bool bolPlatnaLicence = false;
            string strLicencniKlic = string.Empty;
            string strCisloLicence = string.Empty;
            DateTime? datPlatnost = null;
            DateTime? datPlatnostAktualizaci = null;
            // Dates are parsed with Czech culture conventions rather than the user's current
            // regional settings, so the same licence file reads the same way on every machine.
            var strCs_CultureInfo = new System.Globalization.CultureInfo("cs-CZ");

            //Kontrola licenčního souboru
            if (mirator_String.JeRetezecXML(strLicenceXML) == false)
            {
                LicenceInfoBox("Zadaný licenční soubor není platným licenčním souborem.", 2);
                return bolPlatnaLicence; // Exit Function
            }

            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strLicenceXML);

            try
            {
                // When the node is missing, SelectSingleNode returns null and the exception on
                // InnerText is caught here, so the key simply counts as empty.
                strLicencniKlic = xmlDoc.DocumentElement.SelectSingleNode("/Licence/LicencniKlic").InnerText;
            }
            catch
            {
                strLicencniKlic = string.Empty;
            }

            if (string.IsNullOrEmpty(strLicencniKlic) == true)
            {
                LicenceInfoBox("Zadaný licenční soubor není platným licenčním klíčem, nebo se jedná o starší licenční soubor, který není již podporován.", 2);
                return bolPlatnaLicence; // Exit Function
            }

            strCisloLicence = xmlDoc.DocumentElement.SelectSingleNode("/Licence/CisloLicence").InnerText;
            if (string.IsNullOrEmpty(strCisloLicence))
            {
                LicenceInfoBox("Zadaný licenční soubor není platným licenčním souborem.", 2);
                return bolPlatnaLicence;  // Exit Function
            }

            //Kontrola platnosti licence
            var xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
            try
            {
                datPlatnost = Convert.ToDateTime(xmlNode2.InnerText, strCs_CultureInfo);
            }
            catch
            {
                // A missing or unparseable expiry date becomes null, and the expiry check below is
                // then skipped.
                datPlatnost = null;
            }

            if (datPlatnost != null)
            {
                // Because the comparison is with DateTime.Today, a licence is still accepted on
                // its expiry day and refused from the next day on.
                if (datPlatnost < DateTime.Today)
                {
                    LicenceInfoBox("Platnost licence vypršela, licenci nelze akceptovat.", 2);
                    return bolPlatnaLicence; // Exit Function
                }
            }

            //Kontrola platnosti aktualizací
            var xmlNode4 = xmlDoc.DocumentElement.SelectSingleNode("/Licence/SWM");
            try
            {
                datPlatnostAktualizaci = Convert.ToDateTime(xmlNode4.InnerText, strCs_CultureInfo);
            }
            catch
            {
                // When the update date is null, the lifted comparison below evaluates to false, so
                // the version check passes.
                datPlatnostAktualizaci = null;
            }

            //Updatovani verze bez platnosti licence
            var updateInfo = new ClassUpdateAplikace.VerzeAplikace(false); //nemusí se zjišťovat online, protože nyní víme, že nejsme online
            // The installed version string is turned into a date by
            // ClassUpdateAplikace.datAppVersionFromString so that it can be compared with the
            // update-period end.
            DateTime datAktualniVerzeAplikace = ClassUpdateAplikace.datAppVersionFromString(updateInfo.strInstalovanaVerzeApp);

            // A build dated after the end of the update period is refused even if the licence
            // itself is still valid. A build dated on or before that end is accepted.
            if (datAktualniVerzeAplikace > datPlatnostAktualizaci)
            {
                LicenceInfoBox("Licenci nelze akceptovat v této verzi aplikace (vypršela platnost aktualizací a podpory).", 2);
                return bolPlatnaLicence; // Exit Function
            }

            //Licence je platná
            bolLicenceOK = true;
            bolPlatnaLicence = true;
            // State 0 hides the label, which clears any earlier error message.
            LicenceInfoBox(string.Empty, 0);

            //Return
            return bolPlatnaLicence;
        }

        /// <summary>
        /// Runs the same expiry and update-period checks as KontrolaLicence, with its own message
        /// for an expired update period. It skips the XML, key and licence-number checks and calls
        /// LoadXml directly, so callers must pass well-formed XML.
        /// </summary>
        private bool KontrolaLicenceOnlineNacteni(string strLicenceXML)
        {
            //Kontrola platnosti licence

            bool bolPlatnaLicence = false;
            string strLicencniKlic = string.Empty;
            string strCisloLicence = string.Empty;
            DateTime? datPlatnost = null;
            DateTime? datPlatnostAktualizaci = null;
            var strCs_CultureInfo = new System.Globalization.CultureInfo("cs-CZ");

            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strLicenceXML);

            //Kontrola platnosti licence
            var xmlNode = xmlDoc.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
            try
            {
                datPlatnost = Convert.ToDateTime(xmlNode.InnerText, strCs_CultureInfo);
            }
            catch
            {
                datPlatnost = null;
            }

            if (datPlatnost != null)
            {
                if (datPlatnost < DateTime.Today)
                {
                    LicenceInfoBox("Platnost licence vypršela, licenci nelze akceptovat.", 2);
                    return bolPlatnaLicence; // Exit Function
                }
            }

            //Kontrola platnosti aktualizací
            var xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode("/Licence/SWM");
            try
            {
                datPlatnostAktualizaci = Convert.ToDateTime(xmlNode2.InnerText, strCs_CultureInfo);
            }
            catch
            {
                datPlatnostAktualizaci = null;
            }

            //Updatovani verze bez platnosti licence
            var updateInfo = new ClassUpdateAplikace.VerzeAplikace(false);
            DateTime datAktualniVerzeAplikace = ClassUpdateAplikace.datAppVersionFromString(updateInfo.strInstalovanaVerzeApp);

            if (datAktualniVerzeAplikace > datPlatnostAktualizaci)
            {
                LicenceInfoBox("Platnost aktualizací vypršela, licenci nelze akceptovat v novější verzi programu.", 2);
                return bolPlatnaLicence; // Exit Function
            }

            //Licence je platná
            bolLicenceOK = true;
            bolPlatnaLicence = true;
            LicenceInfoBox(string.Empty, 0);

            //Return
            return bolPlatnaLicence;
        }

        /// <summary>
        /// State 0 hides the label, state 1 shows it in green with black text, and state 2 shows it
        /// in tomato with yellow text. The message text is set first in every case. Any other state
        /// changes only the text and leaves visibility and colours as they were.
        /// </summary>
        private void LicenceInfoBox(string strMessage, int intState)
        {
            var clrContent_BackColor_Error = Color.Tomato;
            var clrContent_ForeColor_Error = Color.Yellow;
            var clrContent_BackColor_OK = Color.LightGreen;
            var clrContent_ForeColor_OK = Color.Black;

            lblLicenceInfo.Text = strMessage;
            switch (intState)
            {
                case 0:
                    lblLicenceInfo.Visible = false;
                    break;

                case 1:
                    lblLicenceInfo.BackColor = clrContent_BackColor_OK;
                    lblLicenceInfo.ForeColor = clrContent_ForeColor_OK;
                    lblLicenceInfo.Visible = true;
                    break;

                case 2:
                    lblLicenceInfo.BackColor = clrContent_BackColor_Error;
                    lblLicenceInfo.ForeColor = clrContent_ForeColor_Error;
                    lblLicenceInfo.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Ctrl+A selects all the text of the box that raised the event, and Handled stops the key
        /// from being processed further. The sender is cast to TextBox, so this handler suits only
        /// text boxes.
        /// </summary>
        private void txtLicenceZasifrovana_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.A)
            {
                if (sender != null)
                {
                    ((TextBox)sender).SelectAll();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Refreshes the stored licence from the server. With a stored key it calls
        /// GetOnlineXMLLicence; without one it calls GetOnlineXMLLicence2 with the licence number.
        /// An empty first reply ends the method without any message.
        /// </summary>
        private void btnNacteniLicenceOnline_Click(object sender, EventArgs e)
        {
            string strLicencniKlic = string.Empty;
            string strCisloLicence = string.Empty;
            string strLicenceEncrypt = string.Empty;
            string strLicenceDecrypt = string.Empty;

            var licenceInfo = new ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);
            strLicencniKlic = licenceInfo.strLicencniKlic;
            strCisloLicence = licenceInfo.strCisloLicence;

            if (string.IsNullOrEmpty(strLicencniKlic) == true)
            {
                strLicenceEncrypt = ClassLicence.GetOnlineXMLLicence2(strCisloLicence);
            }
            else
            {
                strLicenceEncrypt = ClassLicence.GetOnlineXMLLicence(strLicencniKlic, true);
            }

            if (string.IsNullOrEmpty(strLicenceEncrypt) == false)
            {
                strLicenceDecrypt = mirator_Other.Decrypt3DES(strLicenceEncrypt, ClassGlobalniPromenne.strPasswd3DES);
                if (mirator_String.JeRetezecXML(strLicenceDecrypt) == true)
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(strLicenceDecrypt);

                    try
                    {
                        strLicencniKlic = xmlDoc.DocumentElement.SelectSingleNode("/Licence/LicencniKlic").InnerText;
                    }
                    catch
                    {
                        strLicencniKlic = string.Empty;
                    }

                    if (string.IsNullOrEmpty(strLicencniKlic) == true)
                    {
                        System.Windows.Forms.MessageBox.Show("Neplatný licenční soubor, licenci nelze aktualizovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The encrypted reply, not the decrypted XML, is what gets saved. After a 500
                    // ms pause the fields are reread, and the main form's KontrolaSWMaLicence is
                    // called so the main window picks up the new licence.
                    ClassLicence.UlozLicenciDoDB(strLicenceEncrypt);
                    System.Threading.Thread.Sleep(500);
                    DoplnUlozenouLicenciZDB();
                    LicenceInfoBox("Licence byla úspěšně aktualizována.", 1);
                    ClassGlobalniPromenne.pubfrmMain.KontrolaSWMaLicence();
                }
                else
                {
                    // The first reply did not decrypt to XML, so the lookup is retried once by
                    // key. A key typed in the box takes precedence over the stored one.
                    if (string.IsNullOrEmpty(txtLicencniKlic.Text.Trim()) == false)
                    {
                        strLicencniKlic = txtLicencniKlic.Text.Trim();
                    }

                    // If this second reply also fails to decrypt to XML, the method ends silently.
                    strLicenceEncrypt = ClassLicence.GetOnlineXMLLicence(strLicencniKlic, true);
                    strLicenceDecrypt = mirator_Other.Decrypt3DES(strLicenceEncrypt, ClassGlobalniPromenne.strPasswd3DES);
                    if (mirator_String.JeRetezecXML(strLicenceDecrypt) == true)
                    {
                        var xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(strLicenceDecrypt);

                        try
                        {
                            strLicencniKlic = xmlDoc.DocumentElement.SelectSingleNode("/Licence/LicencniKlic").InnerText;
                        }
                        catch
                        {
                            strLicencniKlic = string.Empty;
                        }

                        if (string.IsNullOrEmpty(strLicencniKlic) == true)
                        {
                            MessageBox.Show("Neplatný licenční soubor, licenci nelze aktualizovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        ClassLicence.UlozLicenciDoDB(strLicenceEncrypt);
                        System.Threading.Thread.Sleep(500);
                        DoplnUlozenouLicenciZDB();
                        LicenceInfoBox("Licence byla úspěšně aktualizována.", 1);
                        ClassGlobalniPromenne.pubfrmMain.KontrolaSWMaLicence();
                    }
                }
            }
        }

        /// <summary>
        /// Loads an encrypted licence from a file the user picks. The dialog starts on the desktop,
        /// filters on .lic and allows one file. The content is decrypted and checked by
        /// KontrolaLicence, and the original encrypted text is then saved and shown.
        /// </summary>
        private void btnNacteniLicenceZeSouboru_Click(object sender, EventArgs e)
        {
            long lFileLength = 0;
            string strFullFileName = string.Empty;
            string strFilePathName = string.Empty;
            string strFileTipCoPrectu = string.Empty;
            string strLicenceOnlineParametr = string.Empty;
            string strLicenceEncrypt;
            string strLicenceDecrypt;

            // This notice appears each time the button is pressed, before the file dialog opens.
            MessageBox.Show("Aktualizace licence ze souboru se používá pouze v případě, kdy nelze načíst licenci online. Před načtením licence ze souboru je třeba získat licenční soubor od uživatelské podpory firmy GARNOBEX s.r.o.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //Usnadneni zadani adresare - vrati se na minuly / vychozi dir
            string strBasePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

            //Nastaveni dialogu pro zvoleni souboru s licenci
            openFileDialog.InitialDirectory = strBasePath;
            openFileDialog.Filter = "Licenční soubory (*.lic)|*.lic|Všechny soubory (*.*)|*.*";
            openFileDialog.FileName = string.Empty;
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                strFullFileName = openFileDialog.FileName;
                strFileTipCoPrectu = string.Empty;

                var fileInfo = new FileInfo(strFullFileName);
                if (fileInfo.Exists == true)
                {
                    lFileLength = fileInfo.Length;
                    var fileName = fileInfo.Name;
                    var fileExtension = fileInfo.Extension;

                    using (var reader = new StreamReader(strFullFileName))
                    {
                        strLicenceOnlineParametr = reader.ReadToEnd();
                    }

                    // The size comes from FileInfo, and the limit is 512000 bytes. A larger file
                    // shows the error text on the label directly, without LicenceInfoBox, so the
                    // label keeps whatever colours it had last.
                    if (lFileLength > 512000)
                    {
                        lblLicenceInfo.Text = "Zadaný licenční soubor není platným licenčním souborem.";
                        lblLicenceInfo.Visible = true;
                        return;
                    }
                    else
                    {
                        // An empty file skips decryption and KontrolaLicence and goes straight to
                        // UlozLicenciDoDB, whose result alone decides whether the fields are
                        // refreshed.
                        if (string.IsNullOrEmpty(strLicenceOnlineParametr) == false)
                        {
                            //Zadany soubor je licence, mel by se kontrolovat jeho platnost
                            strLicenceEncrypt = strLicenceOnlineParametr;
                            strLicenceDecrypt = mirator_Other.Decrypt3DES(strLicenceEncrypt, ClassGlobalniPromenne.strPasswd3DES);
                            if (KontrolaLicence(strLicenceDecrypt) == false)
                            {
                                return;
                            }
                        }

                        //Kontrola licenčního souboru je provedena, zkusit uložit licenci do DB
                        if (ClassLicence.UlozLicenciDoDB(strLicenceOnlineParametr) == false)
                        {
                            return;
                        }
                        else
                        {
                            //Pauza 500ms
                            System.Threading.Thread.Sleep(500);

                            DoplnUlozenouLicenciZDB();
                            LicenceInfoBox("Licence byla úspěšně načtena.", 1);
                        }
                    }
                }
                // This runs after a file was chosen, even when that file no longer exists.
                // Cancelling the dialog skips it.
                ClassGlobalniPromenne.pubfrmMain.KontrolaSWMaLicence();
            }
        }

        /// <summary>
        /// The Paste item always stays in the menu; only its Enabled state changes, so it is greyed
        /// out until entry of a new key has begun.
        /// </summary>
        private void contextMenuStrip_frmLicenceVlozeni_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // zobraz tlacitko Paste jen kdyz probiha vkladani noveho klice, jinak ho skryj
            if (bolVkladaniNoveLicence == true)
            {
                contextMenuStrip_frmLicenceVlozeni_Paste.Enabled = true;
            }
            else
            {
                contextMenuStrip_frmLicenceVlozeni_Paste.Enabled = false;
            }
        }

        private void contextMenuStrip_frmLicenceVlozeni_NewLK_Click(object sender, EventArgs e)
        {
            VlozeniNovehoLK();
        }

        /// <summary>
        /// Clears every displayed licence value and unlocks the key box for typing. The licence
        /// stored in the database is left alone until a new key has been fetched and saved.
        /// Clearing a non-empty key also raises TextChanged with length 0, which resets the icon
        /// and the message.
        /// </summary>
        private void VlozeniNovehoLK()
        {
            bolVkladaniNoveLicence = true;

            txtLicencniKlic.Text = string.Empty;      
            txtFirma.Text = string.Empty;                
            txtIC.Text = string.Empty;
            txtPocetZamestnancu.Text = string.Empty;
            txtPocetZamestnancuAktivnich.Text = string.Empty;
            txtPocetStanic.Text = string.Empty;
            txtPocetStanicAktivnich.Text = string.Empty;
            txtPlatnostLicenceDo.Text = string.Empty;
            txtSWMDo.Text = string.Empty;

            txtLicencniKlic.ReadOnly = false;
            txtLicencniKlic.Focus();

            lblLicenceInfo.Visible = false;
        }

        private void contextMenuStrip_frmLicenceVlozeni_Paste_Click(object sender, EventArgs e)
        {
            // Pasting replaces the whole box. The TextChanged handler then checks the pasted text,
            // so a pasted 19-character key is looked up at once.
            txtLicencniKlic.Text = Clipboard.GetText();
        }

        /// <summary>
        /// Runs after every edit of the key once loading is done. At exactly 19 characters, the
        /// designer's MaxLength, it checks the syntax and, if that passes, looks the key up online.
        /// Any other length clears the icon and hides the message.
        /// </summary>
        private void txtLicencniKlic_TextChanged(object sender, EventArgs e)
        {
            if (bolFrormIsLoading == true)
            {
                return;
            }

            string strLicencniKlic = txtLicencniKlic.Text;

            if (strLicencniKlic.Length == 19)
            {
                // The short sleep and Refresh repaint the form with the last typed character
                // before the check and the network call block the UI thread.
                System.Threading.Thread.Sleep(100);
                Refresh();
                if (KontrolaSyntaxeLK(strLicencniKlic) == true)
                {
                    NacteniLicenceOnline();
                }
            }
            else
            {
                pictureBoxLicenceCheck.Image = null;
                bolIkonaBadLKVisible = false;

                LicenceInfoBox(string.Empty, 0);
            }
        }

        /// <summary>
        /// Requires all 19 characters to match [a-zA-Z0-9-] and zero-based positions 4, 9 and 14 to
        /// be dashes. For example, ABCD-1234-EFGH-5678 passes, while a key containing a space, or
        /// with its first dash at position 5, fails. The caller ensures the length is 19, so the
        /// Substring calls stay in range. The method also sets the OK or bad icon and shows an
        /// error message on failure.
        /// </summary>
        private bool KontrolaSyntaxeLK(string strInsertedLK)
        {
            bool bolLKIsCorrect = false;
            // New bitmaps are made on each call from the embedded icons, and one of them is
            // assigned to the picture box.
            var pictureLK_OK = new Bitmap(RalnoRia.Properties.Resources.ico_check_ok.ToBitmap());
            var pictureLK_Bad = new Bitmap(RalnoRia.Properties.Resources.ico_check_bad.ToBitmap());

            int intPocetZnaku = System.Text.RegularExpressions.Regex.Matches(strInsertedLK, "[a-zA-Z0-9-]").Count;

            if (intPocetZnaku == 19 && strInsertedLK.Substring(4, 1) == "-" && strInsertedLK.Substring(9, 1) == "-" && strInsertedLK.Substring(14, 1) == "-")
            {
                bolLKIsCorrect = true;
            }

            if (bolLKIsCorrect == true)
            {
                pictureBoxLicenceCheck.Image = pictureLK_OK;
                bolIkonaBadLKVisible = false;
            }
            else
            {
                pictureBoxLicenceCheck.Image = pictureLK_Bad;
                bolIkonaBadLKVisible = true;

                LicenceInfoBox("Vložený liceční klíč není platný.", 2);
            }

            return bolLKIsCorrect;
        }

        /// <summary>
        /// Fetches the licence for the typed key, decrypts it, requires XML with a non-empty key
        /// node, saves the encrypted reply and reloads the fields. It returns true only when all of
        /// this succeeds. An empty or non-XML reply returns false without showing any message.
        /// </summary>
        private bool NacteniLicenceOnline()
        {
            bool bolOnlineOK = false;
            string strLicenceOnlineParametr = string.Empty;
            string strLicencniKlic = string.Empty;
            string strLicenceEncrypt = string.Empty;
            string strLicenceDecrypt = string.Empty;

            strLicencniKlic = txtLicencniKlic.Text.Trim();

            strLicenceEncrypt = ClassLicence.GetOnlineXMLLicence(strLicencniKlic, true);

            if (string.IsNullOrEmpty(strLicenceEncrypt) == false)
            {
                strLicenceDecrypt = mirator_Other.Decrypt3DES(strLicenceEncrypt, ClassGlobalniPromenne.strPasswd3DES);
                if (mirator_String.JeRetezecXML(strLicenceDecrypt) == true)
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(strLicenceDecrypt);

                    try
                    {
                        strLicencniKlic = xmlDoc.DocumentElement.SelectSingleNode("/Licence/LicencniKlic").InnerText;
                    }
                    catch
                    {
                        strLicencniKlic = string.Empty;
                    }

                    if (string.IsNullOrEmpty(strLicencniKlic) == true)
                    {
                        MessageBox.Show("Neplatný licenční soubor, licenci nelze aktualizovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return bolOnlineOK;
                    }

                    // A failed save is reported in the info label, and the fields are not
                    // reloaded.
                    if (ClassLicence.UlozLicenciDoDB(strLicenceEncrypt) == false)
                    {
                        LicenceInfoBox("Licenci se nepodařilo uložit do aplikace.", 2);
                        return bolOnlineOK;
                    }

                    // Pauza 500ms
                    System.Threading.Thread.Sleep(500);

                    DoplnUlozenouLicenciZDB();
                    LicenceInfoBox("Licence byla úspěšně vložena.", 1);

                    bolOnlineOK = true;
                }
            }

            return bolOnlineOK;
        }

        /// <summary>
        /// Does the same as the context menu item: it clears the fields and unlocks the key box.
        /// </summary>
        private void btnNovyLK_Click(object sender, EventArgs e)
        {
            VlozeniNovehoLK();
        }
    }
}
