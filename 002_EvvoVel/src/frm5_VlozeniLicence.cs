/*
 * Runs the last wizard step, where a licence is entered by its key or loaded from a file. A
 * 19-character key that passes the format check starts an online download. The downloaded text is
 * decrypted, it must contain a LicencniKlic node, and then the encrypted text is stored in
 * tblLicence. The read-only fields are then refilled from the database rather than from the
 * downloaded XML. The file route decrypts the file, runs the fuller KontrolaLicence check and
 * stores the result the same way. The result of each step is shown in lblLicenceInfo, and the file
 * and online buttons stay hidden until an online load fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Xml;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using mirator;
using static EvvoVel.ClassLicence;

namespace EvvoVel
{
    public partial class frm5_VlozeniLicence : Form
    {
        /// <summary>
        /// Set to true only when KontrolaLicence accepts a licence; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool bolLicenceOK;
        /// <summary>
        /// Tracks whether the red "bad key" icon is showing, so a click on the icon clears the key
        /// only in that state.
        /// </summary>
        public bool bolIkonaBadLKVisible;

        //=================================================================================================
        public frm5_VlozeniLicence()
        {
            InitializeComponent();
        }

        //=================================================================================================
        private void frm5_VlozeniLicence_Load(object sender, EventArgs e)
        {
            // The stored licence is shown on load only when the global bolNevytvaretDB flag is
            // true; otherwise the fields start empty.
            if (ClassGlobalniPromenne.bolNevytvaretDB == true)
            {
                DoplnUlozenouLicenciZDB();
            }
        }

        //=================================================================================================
        private void btnKonec_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form, so leaving the wizard here stops the
            // program.
            Application.Exit();
        }

        //=================================================================================================
        private void LicenceInfoBox(string strMessage, int intState)
        {
            Color ErrorColor = Color.Tomato;
            Color WarningColor = Color.Yellow;
            Color OkColor = Color.LightGreen;
            Color OkInfoColor = Color.Black;

            lblLicenceInfo.Text = strMessage;

            // State 0 hides the label, 1 shows it with green and black colours, and 2 shows it
            // with tomato and yellow. Any other value changes only the text and keeps the previous
            // colours and visibility.
            switch (intState)
            {
                case 0:
                    lblLicenceInfo.Visible = false;
                    break;
                case 1:
                    {
                        lblLicenceInfo.BackColor = OkColor;
                        lblLicenceInfo.ForeColor = OkInfoColor;
                        lblLicenceInfo.Visible = true;
                        break;
                    }

                case 2:
                    {
                        lblLicenceInfo.BackColor = ErrorColor;
                        lblLicenceInfo.ForeColor = WarningColor;
                        lblLicenceInfo.Visible = true;
                        break;
                    }
            }
        }

        //=================================================================================================
        private bool KontrolaLicence(string strLicenceXML)
        {
            bool bolReturnValue = false;

            string strLicencniKlic = string.Empty;
            string strPlatnostLicenceDo = string.Empty;
            DateTime? dtPlatnostLicenceDo = null;
            DateTime? dtSWMDo = null;

            // Dates in the licence are parsed with Czech culture, so they are read in
            // day.month.year order.
            CultureInfo ciCzechCulture = new CultureInfo("cs-CZ");

            Licence licence = new Licence(strLicenceXML);

            //1. test na xml
            if (mirator.String.JeRetezecXML(strLicenceXML) == false)
            {
                LicenceInfoBox("Zadaný licenční soubor není platným licenčním souborem.", 2);
                return bolReturnValue;
            }

            //2. test na ID
            XmlDocument xmlDoc = new XmlDocument();
            // The string already passed the XML test above, so LoadXml works on text that the
            // helper accepted as XML.
            xmlDoc.LoadXml(strLicenceXML);
            try
            {
                // A missing node makes SelectSingleNode return null and InnerText throw, and the
                // catch turns that into an empty key, which is rejected below.
                strLicencniKlic = xmlDoc.DocumentElement.SelectSingleNode("/Licence/LicencniKlic").InnerText;
            }
            catch
            {
                strLicencniKlic = string.Empty;
            }

            if (string.IsNullOrEmpty(strLicencniKlic))
            {
                LicenceInfoBox("Zadaný licenční soubor není platným licenčním klíčem, nebo se jedná o starší licenční soubor, který není již podporován.", 2);
                return bolReturnValue;
            }

            //3. test na číslo licence
            if (string.IsNullOrEmpty(xmlDoc.DocumentElement.SelectSingleNode("/Licence/CisloLicence").InnerText))
            {
                LicenceInfoBox("Zadaný licenční soubor není platným licenčním souborem.", 2);
                return bolReturnValue;
            }

            //4.test na platnost licence
            XmlNode xmlnodePlatnostLicenceDo = xmlDoc.DocumentElement.SelectSingleNode("/Licence/PlatnostLicence");
            try
            {
                // A missing node or text that is not a Czech date throws, and the catch leaves
                // null, so there is no expiry to test.
                dtPlatnostLicenceDo = System.Convert.ToDateTime(xmlnodePlatnostLicenceDo.InnerText, ciCzechCulture);
            }
            catch
            {
                dtPlatnostLicenceDo = null;
            }

            if (dtPlatnostLicenceDo != null)
            {
                // The comparison is with today's date at midnight, so a licence valid until today
                // is still accepted and is rejected only from the next day.
                if (dtPlatnostLicenceDo < DateTime.Today)
                {
                    LicenceInfoBox("Platnost licence vypršela, licenci nelze akceptovat.", 2);
                    return bolReturnValue;
                }
            }

            //5.test na platnost SWM
            XmlNode xmlnodeSWMDo = xmlDoc.DocumentElement.SelectSingleNode("/Licence/SWM");
            try
            {
                dtSWMDo = System.Convert.ToDateTime(xmlnodeSWMDo.InnerText, ciCzechCulture);
            }
            catch
            {
                dtSWMDo = null;
            }

            // When dtSWMDo is null, comparing it with a DateTime gives false, so a missing SWM
            // date passes. Otherwise a SWM date even one day before the fixed date is rejected,
            // while the same day passes because the test is strictly greater-than.
            if (new DateTime(2020, 5, 20) > dtSWMDo)
            {
                LicenceInfoBox("Licenci nelze akceptovat v této verzi aplikace (vypršela platnost aktualizací a podpory).", 2);
                return bolReturnValue;
            }

            bolLicenceOK = true;
            bolReturnValue = true;
            // On success any earlier error message is hidden.
            LicenceInfoBox(string.Empty, 0);

            return bolReturnValue;
        }
        //=================================================================================================
        private void btnNacteniLicenceOnline_Click(object sender, EventArgs e)
        {
            NacteniLicenceOnline();
        }

        //=================================================================================================
        private void btnNacteniLicenceZeSouboru_Click(object sender, EventArgs e)
        {
            NacteniLicenceZeSouboru();
        }

        //=================================================================================================
        private bool NacteniLicenceOnline()
        {
            bool bolReturnValue = false;

            string strXMLsifr = string.Empty;
            string strLicenceXML = string.Empty;

            string strLicencniKlic = string.Empty;

            // The key is trimmed before it goes to the server. A key copied with surrounding
            // spaces is still sent as the bare key.
            strLicencniKlic = txtLicencniKlic.Text.Trim();

            // An empty result means the request failed, and GetOnlineXMLLicence has already shown
            // the error, so the method just returns false.
            strXMLsifr = GetOnlineXMLLicence(strLicencniKlic);
            if (string.IsNullOrEmpty(strXMLsifr) == false)
            {
                // The server returns encrypted text. It is decrypted only to be inspected, and the
                // encrypted form is what gets stored.
                strLicenceXML = mirator.Other.Decrypt3DES(strXMLsifr, ClassGlobalniPromenne.gstrPasswd3DES);

                if (mirator.String.JeRetezecXML(strLicenceXML))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(strLicenceXML);

                    try
                    {
                        // Unlike the file route, this path checks only that a LicencniKlic value
                        // exists, not the number, expiry or SWM dates.
                        strLicencniKlic = xmlDoc.DocumentElement.SelectSingleNode("/Licence/LicencniKlic").InnerText;
                    }
                    catch
                    {
                        strLicencniKlic = string.Empty;
                    }

                    if (string.IsNullOrEmpty(strLicencniKlic))
                    {
                        MessageBox.Show("Neplatný licenční soubor, licenci nelze aktualizovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return bolReturnValue;
                    }

                    // The encrypted string is saved, so the database always holds the same format
                    // regardless of whether the licence came from the server or a file.
                    if (UlozLicenciDoDB(strXMLsifr) == false)
                    {
                        LicenceInfoBox("Licenci se nepodařilo uložit do aplikace.", 2);
                        return bolReturnValue;
                    }

                    Thread.Sleep(500);
                    // The displayed fields come from the row just written to tblLicence, not from
                    // the XML parsed here.
                    DoplnUlozenouLicenciZDB();
                    LicenceInfoBox("Licence byla úspěšně vložena.", 1);
                    bolReturnValue = true;
                }
            }

            return bolReturnValue;
        }

        //=================================================================================================
        private void NacteniLicenceZeSouboru()
        {
            long intLicenceSouboruVelikost = 0;
            string strNazevLicencnihoSouboru = string.Empty;
            string strTestExtension = string.Empty;

            string strLicenceXMLsifrovano = string.Empty;
            string strLicenceXML = string.Empty;

            MessageBox.Show("Vložení licence ze souboru se používá pouze v případě, kdy nelze načíst licenci online. Před načtením licence ze souboru je třeba získat licenční soubor od uživatelské podpory firmy GARNOBEX s.r.o.", "Docházkový systém pro MyGALSANIX", MessageBoxButtons.OK, MessageBoxIcon.Information);

            string strDesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.InitialDirectory = strDesktopPath;
            openFileDialog.Filter = "Licenční soubory (*.lic)|*.lic|Všechny soubory (*.*)|*.*";
            openFileDialog.FileName = string.Empty; //předplněný název vypnut
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string LicencePath = openFileDialog.FileName;

                strLicenceXMLsifrovano = string.Empty;
                FileInfo FileBrowser = new FileInfo(LicencePath);
                if (FileBrowser.Exists == true)
                {
                    intLicenceSouboruVelikost = FileBrowser.Length;
                    strNazevLicencnihoSouboru = FileBrowser.Name;
                    strTestExtension = FileBrowser.Extension;
                    using (StreamReader sr = new StreamReader(LicencePath))
                    {
                        strLicenceXMLsifrovano = sr.ReadToEnd();
                    }

                    // The file is already fully read before this limit is checked. Anything over
                    // 512,000 bytes is refused, and the message is set directly, bypassing
                    // LicenceInfoBox, so its colours stay whatever they last were.
                    if (intLicenceSouboruVelikost > 512 * 1000)
                    {
                        lblLicenceInfo.Text = "Zadaný licenční soubor není platným licenčním souborem.";
                        lblLicenceInfo.Visible = true;
                        return;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(strLicenceXMLsifrovano) == false) //testujeme pouze je-li něco předáno
                        {
                            //licence se načítá ze souboru, je zašifrována a je nutno ji rozšifrovat
                            strLicenceXML = mirator.Other.Decrypt3DES(strLicenceXMLsifrovano, ClassGlobalniPromenne.gstrPasswd3DES);
                            if (KontrolaLicence(strLicenceXML) == false)
                            {
                                return;
                            }
                        }

                        // The encrypted file content, not the decrypted XML, is stored, matching
                        // what the online path saves.
                        if (UlozLicenciDoDB(strLicenceXMLsifrovano) == false)
                        {
                            return;
                        }

                        Thread.Sleep(500);
                        DoplnUlozenouLicenciZDB();
                        LicenceInfoBox("Licence byla úspěšně načtena.", 1);
                    }
                }
            }
        }

        //=================================================================================================
        private string GetOnlineXMLLicence(string strLicencniKlic)
        {
            string strOnlineQuery = string.Empty;
            string strOnlineAnswer = string.Empty;
            // The key is appended to the server address as the last path segment of the request
            // URL.
            strOnlineQuery = ClassGlobalniPromenne.strAktivacniServer + "/api/SetupLicenceRequest/" + strLicencniKlic;

            try
            {
                // The wait cursor is reset on both the failure path and the success path, so it
                // does not stay on after an error.
                Cursor.Current = Cursors.WaitCursor;

                HttpWebRequest webQuery = WebRequest.Create(strOnlineQuery) as HttpWebRequest;
                HttpWebResponse webResponse = (HttpWebResponse)webQuery.GetResponse();
                var webResponseHeader = webResponse.Headers;
                Encoding webResponseEncoding = System.Text.Encoding.UTF8;
                // The body is always decoded as UTF-8, whatever encoding the response headers
                // name.
                using (var webStream = new StreamReader(webResponse.GetResponseStream(), webResponseEncoding))
                {
                    strOnlineAnswer = webStream.ReadToEnd();
                }
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Nepodařilo se načíst licenci z aktivačního serveru.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any exception, from a bad URL to a network or HTTP error, ends here, and the
                // caller receives an empty string.
                return strOnlineAnswer;
            }

            Cursor.Current = Cursors.Default;
            return strOnlineAnswer;
        }

        //=================================================================================================
        private bool UlozLicenciDoDB(string strLicenceSifrovana)
        {
            bool bolReturnValue = false;
            string strSQL = string.Empty;

            //smažu
            strSQL = "DELETE FROM tblLicence";
            if (ClassSpolecneMetody.ExecuteNonQuery(ClassGlobalniPromenne.gstrConnectionStringWithCatalog, strSQL, false) == false)
            {
                return bolReturnValue;
            }

            //zapíšu
            strSQL = "INSERT INTO tblLicence (Licence) VALUES (@Licence)";
            System.Collections.Generic.Dictionary<string, object> oParameters = new System.Collections.Generic.Dictionary<string, object>();
            // The licence text is passed as a parameter rather than concatenated into the SQL.
            oParameters.Add("@Licence", strLicenceSifrovana);

            if (ClassSpolecneMetody.ExecuteNonQuery2(ClassGlobalniPromenne.gstrConnectionStringWithCatalog, strSQL, oParameters, false) == false)
            {
                return bolReturnValue;
            }

            bolReturnValue = true;
            return bolReturnValue;
        }

        //=================================================================================================
        private void txtLicencniKlic_TextChanged(object sender, EventArgs e)
        {
            string strLKInserted = txtLicencniKlic.Text;

            // The check starts only at exactly 19 characters, the box's MaxLength. Shorter text
            // just clears the icon. Text set in code, such as a paste from the menu, is not
            // limited by MaxLength, so a longer string never triggers the check.
            if (strLKInserted.Length == 19)
            {
                Thread.Sleep(100);
                // Refresh repaints the form so the complete key and its state are visible before
                // the synchronous check and web request block the UI thread.
                Refresh();
                if (KontrolaSyntaxeLK(strLKInserted) == true)
                {
                    // The buttons for loading online or from a file become visible only when the
                    // key is well-formed but the automatic online load fails.
                    if (NacteniLicenceOnline() == false)
                    {
                        ZobrazTlacitkaProVlozeniLicence();
                    }
                }
            }
            else
            {
                pictureBoxLicenceCheck.Image = null;
                bolIkonaBadLKVisible = false;
            }
        }

        //=================================================================================================
        private bool KontrolaSyntaxeLK(string strInsertedLK)
        {
            bool bolLKSyntaxOK = false;
            Bitmap bmpOK = new Bitmap(EvvoVel.Properties.Resources.ico_check_ok.ToBitmap());
            Bitmap bmpBad = new Bitmap(EvvoVel.Properties.Resources.ico_check_bad.ToBitmap());

            // Counts characters that are letters, digits or dashes. With 19 characters coming in,
            // a count of 19 means every character is allowed.
            if (Regex.Matches(strInsertedLK, @"[a-zA-Z0-9-]").Count == 19) //všechny znaky mohou být alfanum
            {
                // The dashes must sit at indexes 4, 9 and 14, giving the XXXX-XXXX-XXXX-XXXX
                // pattern, e.g. AB12-CD34-EF56-GH78. Extra dashes in other positions still pass
                // the character test above.
                if (strInsertedLK.Substring(4, 1) == "-" &&
                    strInsertedLK.Substring(9, 1) == "-" &&
                    strInsertedLK.Substring(14, 1) == "-")
                {
                    bolLKSyntaxOK = true;
                }
            }

            if (bolLKSyntaxOK)
            {
                pictureBoxLicenceCheck.Image = bmpOK;
                bolIkonaBadLKVisible = false;
            }
            else
            {
                pictureBoxLicenceCheck.Image = bmpBad;
                bolIkonaBadLKVisible = true;
            }

            return bolLKSyntaxOK;
        }

        //=================================================================================================
        private void ZobrazTlacitkaProVlozeniLicence()
        {
            btnNacteniLicenceOnline.Visible = true;
            btnNacteniLicenceZeSouboru.Visible = true;
        }

        //=================================================================================================
        private void contextMenuStripLK_Paste_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, so a pasted 19-character key is checked and loaded
            // online right away.
            txtLicencniKlic.Text = Clipboard.GetText();
        }

        //=================================================================================================
        private void contextMenuStripLK_File_Click(object sender, EventArgs e)
        {
            NacteniLicenceZeSouboru();
        }

        //=================================================================================================
        private void DoplnUlozenouLicenciZDB()
        {
            // The Licence(true) constructor loads the stored licence, per its comment. When it
            // yields no licence number, the method returns and the form's fields are left
            // unchanged.
            Licence licence = new Licence(true); //načte licenci z Db
            if (string.IsNullOrEmpty(licence.strCisloLicence))
            {
                return;
            }

            txtFirma.Text = licence.strFirmaNazev;
            txtICO.Text = licence.strFirmaIC;
            txtPocetZamestnancu.Text = licence.intPocetZamestnancu.ToString();
            txtPocetStanic.Text = licence.intPocetStanic.ToString();
            txtPlatnostLicenceDo.Text = licence.strPlatnostLicence;
            txtSWMDo.Text = licence.strSWMDo;
        }

        //=================================================================================================
        private void pictureBoxLicenceCheck_Click(object sender, EventArgs e)
        {
            if (bolIkonaBadLKVisible == true)
            {
                // Clearing the text raises TextChanged with length 0, which also removes the icon
                // and resets bolIkonaBadLKVisible.
                txtLicencniKlic.Text = string.Empty;
            }
        }
    }
}
