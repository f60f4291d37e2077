/*
 * Loads a semicolon-separated event log from a CSV file, shows the rows that pass the chosen
 * event-type and date filters in a grid, and writes the selected rows into the table
 * tblMailyPrijate as message records. A file picked in the dialog or dropped on the form is read
 * by NactiDataCSV. NactiDataCSV skips lines until NalezeniPrvnihoRadkuCSV recognises the header
 * and stores the column positions, then passes each later line to ZpracujRadekCSV. Every change of
 * a filter control reads the whole file again. Importing converts the selected rows' date, source,
 * event and section cells and inserts one row per event through ZapisUdalostDoDB.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using mirator;
using String = System.String;


namespace RalnoRia
{
    /// <summary>
    /// The form keeps no parsed rows of its own: the grid is the only store of loaded events, and
    /// importing reads them back from the grid cells.
    /// </summary>
    public class frmMailyZpracovaniImportJLink : Form
    {
        bool bolFormIsLoading = false; // zabraneni prepocitavani pri inicializaci

        /// <summary>
        /// Set by the date text boxes' TextChanged handlers outside loading. The Validated handlers
        /// read it to decide whether to reload.
        /// </summary>
        bool bolDataZmenena = false;
        /// <summary>
        /// The user's PG expressions, fetched once in the Load handler. ZpracujRadekCSV keeps a PG
        /// output line only if it contains one of these strings, so the list must be loaded before
        /// any CSV is read.
        /// </summary>
        System.Collections.Generic.List<string> listParsovaneUzivatelskeVyrazyPG = null;
        /// <summary>
        /// Column positions found in the CSV header by NalezeniPrvnihoRadkuCSV and used by
        /// ZpracujRadekCSV for every data line. A column missing from the header keeps position 0,
        /// so the first field is read in its place.
        /// </summary>
        int intIndexDatumCas = 0;
        int intIndexUdalost = 0;
        int intIndexZdroj = 0;
        int intIndexSekce = 0;
        /// <summary>
        /// Rows added to the grid during the current load. It is reset at the start of each
        /// NactiDataCSV and shown in txtPocetUdalosti.
        /// </summary>
        int intPocetNactenychUdalosti = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtInfoJakImportovat;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnInvertovatVyber;
        private System.Windows.Forms.Button btnVybratVsechnyPolozky;
        private System.Windows.Forms.Button btnImportovatUdalosti;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.DataGridView dataGridViewImport;
        private System.Windows.Forms.TextBox txtPocetUdalosti;
        private System.Windows.Forms.Label lblPocetUdalosti;
        private System.Windows.Forms.Button btnVyberSouboru;
        private System.Windows.Forms.TextBox txtSoubor;
        private System.Windows.Forms.Label lblSoubor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZdroj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUdalost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSekce;
        internal System.Windows.Forms.Button btnFiltrZrusit;
        private System.Windows.Forms.GroupBox grpDatumVystaveni;
        internal System.Windows.Forms.TextBox txtDatumDo;
        private System.Windows.Forms.DateTimePicker dtpDatumDo;
        internal System.Windows.Forms.TextBox txtDatumOd;
        private System.Windows.Forms.DateTimePicker dtpDatumOd;
        private System.Windows.Forms.NumericUpDown numericUpDown_Obdobi;
        private System.Windows.Forms.Label lbldatumPodaniZalobyDo;
        private System.Windows.Forms.Label lbldatumPodaniZalobyOd;
        private System.Windows.Forms.GroupBox grpVysledekZpracovani;
        private System.Windows.Forms.RadioButton optFiltrUdalostiZajisteniOdjisteni;
        private System.Windows.Forms.RadioButton optFiltrUdalostiJenPG;
        private System.Windows.Forms.RadioButton optFiltrUdalostiVse;
        private System.Windows.Forms.ToolTip toolTip_frmMailyZpracovaniImportJLink;
        private System.Windows.Forms.ErrorProvider errorProvider_frmMailyZpracovaniImportJLink;
        private System.Windows.Forms.ErrorProvider warningProvider_frmMailyZpracovaniImportJLink;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frmMailyZpracovaniImportJLink;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber;

        public frmMailyZpracovaniImportJLink()
        {
            InitializeComponent();
        }

        private void frmMailyZpracovaniImportJLink_Load(object sender, EventArgs e)
        {
            // The flag is raised while the expression list is fetched, so handlers that check it
            // do not mark data as changed or trigger a reload.
            bolFormIsLoading = true;

            listParsovaneUzivatelskeVyrazyPG = ClassPrichodyOdchody.ParsovaneUzivatelskeVyrazyPG();

            bolFormIsLoading = false;
        }

        private void btnVyberSouboru_Click(object sender, EventArgs e)
        {
            string strPathMyDocuments = string.Empty; // vychozi hodnota - nepouziva se
            string strPathApplication = string.Empty; // vychozi hodnota - nepouziva se
            // Both path variables stay empty, so the dialog always opens on the Desktop.
            string strLastUsedPath = strPathMyDocuments;

            if (string.IsNullOrEmpty(strLastUsedPath))
            {
                strLastUsedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            openFileDialog.InitialDirectory = strLastUsedPath;
            openFileDialog.Filter = "Soubory CSV (*.csv)|*.csv|Všechny soubory (*.*)|*.*";
            openFileDialog.FileName = string.Empty;
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fiFileToOpen = new FileInfo(openFileDialog.FileName);

                if (fiFileToOpen.Exists)
                {
                    long intSize = fiFileToOpen.Length;
                    string strName = fiFileToOpen.Name;
                    string strExtension = fiFileToOpen.Extension;

                    txtSoubor.Text = fiFileToOpen.FullName;

                    // The extension check is case-sensitive. A file ending in ".CSV" falls to the
                    // error message.
                    if (strExtension == ".csv")
                    {
                        NactiDataCSV(); // import z csv formatu JLink
                    } // if (strExtension == ".csv")
                    else
                    {
                        MessageBox.Show("Importovat lze jen soubory ve formátu CSV. Pro více informací kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } // else if (strExtension == ".csv")
                } // if (fiFileToOpen.Exists)
            } // if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        }

        /// <summary>
        /// Nacteni dat ze souboru CSV format.
        /// </summary>
        private void NactiDataCSV()
        {
            // The file path comes from the read-only txtSoubor box, not from a parameter. This
            // lets the filter handlers call this method again with no arguments and re-read the
            // last chosen file. If no file has been chosen yet, they get the "no file given"
            // message.
            string strFileName = txtSoubor.Text;
            bool bolIsContainTableHeader = false;

            if (string.IsNullOrEmpty(strFileName))
            {
                MessageBox.Show("Není zadán soubor pro import dat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                FileInfo fiFile = new FileInfo(strFileName);

                if (fiFile.Exists == true)
                {
                    try
                    {
                        // The grid and counter are cleared before reading, so each call rebuilds
                        // the list from scratch with the filters as they are now.
                        dataGridViewImport.Rows.Clear();
                        intPocetNactenychUdalosti = 0;

                        // The file is decoded as Windows code page 1250. The `true` argument lets
                        // a byte-order mark override that, and 128 is the read buffer size.
                        using (var fs = File.OpenRead(strFileName))
                        using (var reader = new StreamReader(fs, System.Text.Encoding.GetEncoding(1250), true, 128))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Lines before the header are discarded, and the header line
                                // itself is never passed to ZpracujRadekCSV. If no header appears,
                                // the loop reads the whole file and adds nothing.
                                if (bolIsContainTableHeader == false)
                                {
                                    if (NalezeniPrvnihoRadkuCSV(line))
                                    {
                                        bolIsContainTableHeader = true;
                                    }
                                } // if (bolIsContainTableHeader == false)
                                else
                                {
                                    ZpracujRadekCSV(line);

                                    // The counter is refreshed after every data line, so it grows
                                    // as a long file loads.
                                    txtPocetUdalosti.Text = String.Format("{0:N0}", intPocetNactenychUdalosti);
                                } // else if (bolIsContainTableHeader == false)
                            } // while ((line = reader.ReadLine()) != null)
                        } // using (var reader = new StreamReader(...))
                    } // try
                    catch
                    {
                        MessageBox.Show("Došlo k chybě při zpracování souboru. Zkontrolujte, zdali nemáte importovaný soubor otevřen v jiném programu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    } // try/catch

                    // This is reached after a full read in which no line qualified as a header, so
                    // the grid stays empty.
                    if (bolIsContainTableHeader == false)
                    {
                        MessageBox.Show("CSV soubor není platným souborem vyexportovaným z JA-100-Linku.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } // if (bolIsContainTableHeader == false)
                } // if (fiFile.Exists==true)
                else
                {
                    MessageBox.Show("Vybraný soubor neexistuje.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                } // else
            } // else if (string.IsNullOrEmpty(strFileName))

            txtPocetUdalosti.Text = String.Format("{0:N0}", intPocetNactenychUdalosti);
        }

        /// <summary>
        /// Funkce slouzi pro nalezeni prvniho radku importovaneho CSV souboru (hlavicky tabulky).
        /// V pripade, ze tento radek neni nalezen, importovany soubor neni validni soubor vyexportovany z JA-100-Linku.
        /// </summary>
        /// <param name="strLine">Jedna radka CSV souboru</param>
        /// <returns>True v pripade, ze se na radce nachazi hlavicna tabulky, jinak false</returns>
        private bool NalezeniPrvnihoRadkuCSV(string strLine)
        {
            // The test runs in two stages. A cheap Contains check on the whole line comes first,
            // then an exact field match finds the column positions. Example: the header
            // "Čas";"Zdroj";"Událost";"Sekce" gives positions 0, 1, 2 and 3.
            bool bolRetValue = false;
            int intPocetSloupcuTabulky = 0;

            // prvni radek obsahuje text, ktery ma vest k indexaci (Datum a cas, Zdroj, Udalost a Sekce)
            if (strLine.Contains("Čas"))
            {
                // Both spellings of the event column name are accepted, so headers in either
                // language variant qualify.
                if ((strLine.Contains("Událost")) || (strLine.Contains("Udalosť")))
                {
                    string[] strSplitLine = strLine.Split(new string[] { ";" }, StringSplitOptions.None);
                    intPocetSloupcuTabulky = strSplitLine.Length;
                    // The positions are reset to 0 before matching, so positions from an earlier
                    // file do not survive into this one.
                    intIndexDatumCas = intIndexZdroj = intIndexUdalost = intIndexSekce = 0;

                    for (int intLoop = 0; intLoop < intPocetSloupcuTabulky; intLoop++)
                    {
                        // Fields are compared with their surrounding double quotes still present.
                        // A header whose names are not quoted passes the Contains test, but every
                        // position then stays 0.
                        if (strSplitLine[intLoop] == "\"Čas\"")
                        {
                            intIndexDatumCas = intLoop;
                        }

                        if (strSplitLine[intLoop] == "\"Zdroj\"")
                        {
                            intIndexZdroj = intLoop;
                        }

                        if ((strSplitLine[intLoop] == "\"Událost\"") || (strSplitLine[intLoop] == "\"Udalosť\""))
                        {
                            intIndexUdalost = intLoop;
                        }

                        if ((strSplitLine[intLoop] == "\"Sekce\"") || (strSplitLine[intLoop] == "\"Sekcia\""))
                        {
                            intIndexSekce = intLoop;
                        }
                    } // for (int intLoop = 0; intLoop < intPocetSloupcuTabulky ; intLoop++)

                    // tady v pripade, ze je vsechno podle potreby, nalezena hlavicka tabulky
                    bolRetValue = true;
                } // if ((strLine.Contains("Událost")) || (strLine.Contains("Udalosť")))
            } // if (strLine.Contains("Čas"))

            return bolRetValue;
        }

        /// <summary>
        /// Zpracovani samotneho radku CSV souboru.
        /// </summary>
        /// <param name="strLine">Jedna radka CSV souboru</param>
        private void ZpracujRadekCSV(string strLine)
        {
            string strDatumCas        = string.Empty;
            string strZdroj           = string.Empty;
            string strUdalost         = string.Empty;
            string strUdalostFilter   = string.Empty;
            string strUdalostPouziteRegexy = string.Empty;
            string strSekce           = string.Empty;
            string strUdalostPGRegEx  = string.Empty;
            string strUdalostZapRegEx = string.Empty;
            string strUdalostZajRegEx = string.Empty;
            string strUdalostOdjRegEx = string.Empty;
            bool   bolImportPodleDatumu = false;
            DateTime dtmDatumOd       = DateTime.MinValue;
            DateTime dtmDatumDo       = DateTime.MaxValue;
            DateTime dtmDatumAct      = DateTime.Today;

            // Every language value gets the same four patterns. Only the selection mechanism
            // differs from the converters below.
            switch (ClassGlobalniPromenne.strJazykAplikace)
            {
                case "CZ":
                    strUdalostPGRegEx  = "PG";
                    strUdalostZapRegEx = "Zap.";
                    strUdalostZajRegEx = "Zajištěno";
                    strUdalostOdjRegEx = "Odjištěno";
                    break;

                case "SK":
                    strUdalostPGRegEx  = "PG";
                    strUdalostZapRegEx = "Zap.";
                    strUdalostZajRegEx = "Zajištěno";
                    strUdalostOdjRegEx = "Odjištěno";
                    break;

                default:
                    strUdalostPGRegEx  = "PG";
                    strUdalostZapRegEx = "Zap.";
                    strUdalostZajRegEx = "Zajištěno";
                    strUdalostOdjRegEx = "Odjištěno";
                    break;
            }

            // All double quotes are removed before splitting, so the fields are compared and
            // stored without them.
            strLine = strLine.Replace("\"", "");
            string[] strSplitLine = strLine.Split(new string[] { ";" }, StringSplitOptions.None);

            if (optFiltrUdalostiVse.Checked)
            {
                // For the "all" option, the alternation accepts a PG output line or a Zajištěno or
                // Odjištěno line. Example: a line containing "PG 12: Vstup Zap." matches the first
                // branch. The patterns are tested against the whole line, not only the event
                // column.
                strUdalostFilter = "(" + strUdalostPGRegEx + "[ ]\\d{1,3}[:].+(" + strUdalostZapRegEx + "))" + "|" + 
                                   "(" + strUdalostZajRegEx + ")" + "|" +
                                   "(" + strUdalostOdjRegEx + ")";
            }
            else if (optFiltrUdalostiJenPG.Checked)
            {
                strUdalostFilter = "(" + strUdalostPGRegEx + "[ ]\\d{1,3}[:].+(" + strUdalostZapRegEx + "))";
            }
            else if (optFiltrUdalostiZajisteniOdjisteni.Checked)
            {
                strUdalostFilter = "(" + strUdalostZajRegEx + ")" + "|" +
                                   "(" + strUdalostOdjRegEx + ")";
            }

            // nastaveni regularniho vyrazu pro PG vystupy MyJaltavel, tento vyraz vyhodnocuje vystupy v radku CSV
            strUdalostPouziteRegexy = "(" + strUdalostPGRegEx + "[ ]\\d{1,3}[:].+(" + strUdalostZapRegEx + "))";

            // Vyhodnoceni zda funguje filtr podle datumu
            if (!string.IsNullOrEmpty(txtDatumOd.Text))
            {
                try
                {
                    dtmDatumOd = Convert.ToDateTime(txtDatumOd.Text);
                    bolImportPodleDatumu = true;
                }
                catch { }
            }

            if (!string.IsNullOrEmpty(txtDatumDo.Text))
            {
                try
                {
                    dtmDatumDo = Convert.ToDateTime(txtDatumDo.Text);
                    // One day is added to the "to" date so that the strict less-than test below
                    // still takes in every time on the last day. A "to" date D becomes midnight at
                    // the start of D+1.
                    dtmDatumDo = dtmDatumDo.AddDays(1);
                    bolImportPodleDatumu = true;
                }
                catch { }
            }

            System.Text.RegularExpressions.Regex reVestoupy = new System.Text.RegularExpressions.Regex(strUdalostFilter);
            // A line is kept only if the filter yields exactly one match. A line that matches
            // twice, for example one containing both Zajištěno and Odjištěno, is skipped.
            if (reVestoupy.Matches(strLine).Count == 1)
            {
                System.Text.RegularExpressions.Regex reVystupy = new System.Text.RegularExpressions.Regex(strUdalostPouziteRegexy);
                if (reVystupy.Matches(strLine).Count == 1)
                {
                    // Kontrola pouziteho uzivatelskeho regexu:
                    if (!listParsovaneUzivatelskeVyrazyPG.Any(strLine.Contains))
                    {
                        return;
                    }
                } // if (reVystupy.Matches(strLine).Count == 1)

                if (!string.IsNullOrEmpty(strSplitLine[intIndexDatumCas]))
                {
                    strDatumCas = strSplitLine[intIndexDatumCas];
                }
                if (!string.IsNullOrEmpty(strSplitLine[intIndexZdroj]))
                {
                    strZdroj = strSplitLine[intIndexZdroj];
                }
                if (!string.IsNullOrEmpty(strSplitLine[intIndexUdalost]))
                {
                    strUdalost = strSplitLine[intIndexUdalost];
                }
                if (!string.IsNullOrEmpty(strSplitLine[intIndexSekce]))
                {
                    strSekce = strSplitLine[intIndexSekce];
                }

                // Pridani do seznamu DataGridView
                if ((!String.IsNullOrEmpty(strDatumCas)) && (!String.IsNullOrEmpty(strUdalost)))
                {
                    if (bolImportPodleDatumu)
                    {
                        // The row's date is parsed with the current culture. It is only parsed
                        // when a date filter is active.
                        dtmDatumAct = Convert.ToDateTime(strDatumCas);
                        if ((dtmDatumAct > dtmDatumOd) && (dtmDatumAct < dtmDatumDo))
                        {
                            // The grid receives the split fields in header order (date, source,
                            // event, section), matching the order of the designer's four columns.
                            dataGridViewImport.Rows.Add(new object[]
                                    {
                                        strSplitLine[intIndexDatumCas],
                                        strSplitLine[intIndexZdroj],
                                        strSplitLine[intIndexUdalost],
                                        strSplitLine[intIndexSekce]                        
                                    });
                            intPocetNactenychUdalosti = intPocetNactenychUdalosti + 1;
                        }
                    }
                    else
                    {
                        dataGridViewImport.Rows.Add(new object[]
                                {
                                    strSplitLine[intIndexDatumCas],
                                    strSplitLine[intIndexZdroj],
                                    strSplitLine[intIndexUdalost],
                                    strSplitLine[intIndexSekce]                        
                                });
                        intPocetNactenychUdalosti = intPocetNactenychUdalosti + 1;
                    }
                } // if ((!String.IsNullOrEmpty(strDatumCas)) && (!String.IsNullOrEmpty(strUdalost)))
            } // if (reVestoupy.Matches(strLine).Count == 1)
        }

        private void frmMailyZpracovaniImportJLink_DragDrop(object sender, DragEventArgs e)
        {
            // If the drop carries no file-path list, the handler ends here without action. This
            // covers data that DragEnter accepted only as FileGroupDescriptor.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null)
            {
                return;
            }
            string file = files[0];

            string strPathMyDocuments = string.Empty; // vychozi hodnota - nepouziva se
            string strPathApplication = string.Empty; // vychozi hodnota - nepouziva se

            // test na jeden prenos souboru:
            if (files.Length > 1)
            {
                MessageBox.Show("Lze vložit pouze jeden soubor.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            txtSoubor.Text = file;

            FileInfo fiFileToOpen = new FileInfo(file);

            if (fiFileToOpen.Exists)
            {
                long intSize = fiFileToOpen.Length;
                string strName = fiFileToOpen.Name;
                string strExtension = fiFileToOpen.Extension;

                txtSoubor.Text = fiFileToOpen.FullName;

                if (strExtension == ".csv")
                {
                    NactiDataCSV(); // import z csv formatu JLink
                } // if (strExtension == ".csv")
                else
                {
                    MessageBox.Show("Importovat lze jen soubory ve formátu XLS nebo CSV. Pro více informací kontaktujte technickou podporu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                } // else if (strExtension == ".csv")
            } // if (fiFileToOpen.Exists)
        }

        private void frmMailyZpracovaniImportJLink_DragEnter(object sender, DragEventArgs e)
        {
            // Both dropped file contents and dropped file paths enable the drop cursor. Without
            // setting Effect, the DragDrop event would not fire.
            if (e.Data.GetDataPresent("FileGroupDescriptor")) // the file contents are dropped
            {
                e.Effect = DragDropEffects.All;
            } // if (e.Data.GetDataPresent("FileGroupDescriptor"))
            else if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) // FileDrop, the file path is dropped
            {
                e.Effect = DragDropEffects.All;
            } // else if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
        }

        private void btnVybratVsechnyPolozky_Click(object sender, EventArgs e)
        {
            VybratVsechnyPolozky();
        }

        private void btnInvertovatVyber_Click(object sender, EventArgs e)
        {
            InvertovatVyber();
        }

        private void btnImportovatUdalosti_Click(object sender, EventArgs e)
        {
            ImportovatVybraneUdalosti();
        }

        /// <summary>
        /// Prevedeni struktury ulozene ve sloupci "Zdroj" na strukturu pouzivanou v MyJaltavel na sloupec Uzivatel v tabulce prichodů.
        /// </summary>
        /// <param name="strZdrojJLink"></param>
        /// <returns>Vraci nalezeneho uzivatele</returns>
        private string ZdrojJLinkToUzivatelMyJaltavel(string strZdrojJLink)
        {
            // Takes the user name as the text after "Uživatel n:" (or the Slovak "Užívateľ n:") in
            // the source column. Example: "Uživatel 7: Recepce" matches up to index 12 and returns
            // "Recepce". Without a match the index is -1 and an empty string is returned, which
            // makes the import skip the row.
            string strRetUzivatel = string.Empty;
            string strRegEx = string.Empty;
            int intIndexKonecUzivatele = 0;

            switch (ClassGlobalniPromenne.strJazykAplikace)
            {
                case "CZ":
                    strRegEx = "Uživatel[ ]\\d{1,3}[:]";
                    break;

                case "SK":
                    strRegEx = "Užívateľ[ ]\\d{1,3}[:]";
                    break;

                default:
                    strRegEx = "Uživatel[ ]\\d{1,3}[:]";
                    break;
            }

            intIndexKonecUzivatele = NajdiIndexKoncePodretezceDleRegEx(strZdrojJLink, strRegEx);
            // A successful match always ends at a positive index, so this test only rejects the -1
            // "not found" result.
            if (intIndexKonecUzivatele > 0)
            {
                strRetUzivatel = strZdrojJLink.Substring(intIndexKonecUzivatele, strZdrojJLink.Length - intIndexKonecUzivatele).Trim();
            }

            return strRetUzivatel;
        }

        /// <summary>
        /// Prevedeni struktury ulozene ve sloupci "Udalost" na strukturu pouzivanou v MyJaltavel.
        /// </summary>
        /// <param name="strUdalostJLink"></param>
        /// <returns>Vraci nazev PG brany spolu s udalosti MyJaltavel format</returns>
        private string UdalostJLinkToUdalostMyJaltavel(string strUdalostJLink)
        {
            // Returns the event text, with Zajištěno and Odjištěno handled separately. For a PG
            // output it returns the text between the end of "PG n:" and the start of " Zap.".
            // Example: in "PG 12: Vstup A/B Zap." the PG prefix ends at 6 and " Zap." starts at
            // 16. Substring(6, 10) trimmed gives "Vstup A/B", which becomes "Vstup A⁄B" after the
            // slash replacement.
            string strRetUdalost = string.Empty;
            string strRegExPG = string.Empty;
            string strRegExPGZap = string.Empty;
            string strRegExZajOdj = string.Empty;
            int intIndexKonecPGJLink = 0;
            int intIndexKonecPGZap = 0;
            int intSirkaPodretezce = 0;

            switch (ClassGlobalniPromenne.strJazykAplikace)
            {
                case "CZ":
                    strRegExPG = "PG[ ]\\d{1,3}[:]";
                    strRegExPGZap = "[ ]Zap.";
                    strRegExZajOdj = "(Zajištěno)|(Odjištěno)";
                    break;

                case "SK":
                    strRegExPG = "PG[ ]\\d{1,3}[:]";
                    strRegExPGZap = "[ ]Zap.";
                    strRegExZajOdj = "(Zajištěno)|(Odjištěno)";
                    break;

                default:
                    strRegExPG = "PG[ ]\\d{1,3}[:]";
                    strRegExPGZap = "[ ]Zap.";
                    strRegExZajOdj = "(Zajištěno)|(Odjištěno)";
                    break;
            }

            // Hleda se regex "(Zajištěno)|(Odjištěno)" => pokud se nejedna o clear string, vracim tento string v original tvaru
            System.Text.RegularExpressions.Regex reVstupy = new System.Text.RegularExpressions.Regex(strRegExZajOdj);
            // Zajištěno and Odjištěno events are returned whole (only trimmed). ZapisUdalostDoDB
            // tests for these same words to pick its body layout.
            if (reVstupy.Match(strUdalostJLink).Success)
            {
                strRetUdalost = strUdalostJLink.Trim();
                return strRetUdalost;
            }

            // Hleda se regex "za PGROZE"
            intIndexKonecPGJLink = NajdiIndexKoncePodretezceDleRegEx(strUdalostJLink, strRegExPG);
            intIndexKonecPGZap = NajdiIndexZacatkuPodretezceDleRegEx(strUdalostJLink, strRegExPGZap);
            intSirkaPodretezce = intIndexKonecPGZap-intIndexKonecPGJLink;
            // If either marker is missing, the result stays empty, and ImportovatVybraneUdalosti
            // then leaves the row out of the import.
            if ((intIndexKonecPGJLink > 0) && (intIndexKonecPGZap > 0))
            {
                strRetUdalost = strUdalostJLink.Substring(intIndexKonecPGJLink, intSirkaPodretezce).Trim();
                // Ordinary slashes are swapped for the fraction slash character (U+2044). The
                // existing note says the stored records require this.
                strRetUdalost = strRetUdalost.Replace("/", "⁄"); // nize je potreba toto nahradit, jinak se neulozi do prichodu ani do prichodu_hlavicky
            }

            return strRetUdalost;
        }

        /// <summary>
        /// Prevedeni struktury ulozene ve sloupci "Sekce" na strukturu pouzivanou v MyJaltavel.
        /// </summary>
        /// <param name="strZdrojJLink"></param>
        /// <returns>Vraci zadanou sekci</returns>
        private string SekceJLinkToSekceMyJaltavel(string strZdrojJLink)
        {
            // Takes the section name as the text after the first "n: " with one or two digits.
            // Example: "2: Kancelář" matches "2: ", ends at index 3 and returns "Kancelář". With
            // no match, an empty section is returned. Section is the one value the import does not
            // require.
            string strRetSekce = string.Empty;
            string strRegEx = string.Empty;
            int intIndexKonecSekce = 0;

            switch (ClassGlobalniPromenne.strJazykAplikace)
            {
                case "CZ":
                    strRegEx = "\\d{1,2}[:][ ]";
                    break;

                case "SK":
                    strRegEx = "\\d{1,2}[:][ ]";
                    break;

                default:
                    strRegEx = "\\d{1,2}[:][ ]";
                    break;
            }

            intIndexKonecSekce = NajdiIndexKoncePodretezceDleRegEx(strZdrojJLink, strRegEx);
            if (intIndexKonecSekce > 0)
            {
                strRetSekce = strZdrojJLink.Substring(intIndexKonecSekce, strZdrojJLink.Length - intIndexKonecSekce).Trim();
            }

            return strRetSekce;
        }

        private bool ZapisUdalostDoDB(string strDatumUdalosti, string strCasUdalosti, string strUzivatel, string strNazevPGorUdalosti, string strSekce)
        {
            // Builds a text message for one event and inserts it as a row into tblMailyPrijate. It
            // returns true only when the insert ran without an exception. It returns false, before
            // any connection is opened, when the date or time cannot be parsed.
            bool blRetValue = false;

            // A new GUID is made on each call, so importing the same event twice inserts two rows
            // with different MessageIDs.
            Guid g = Guid.NewGuid();
            string strMessageID = g.ToString() + "@galsanix.com";
            string strMessageFrom = "mygalsanix@galsanix.com";  // pevne natvrdo
            string strMessageSubject = "Import z JA-100-Linku"; // pevne natvrdo
            string strMessageBodyAsText = string.Empty;
            string strMessageBodyAsTextIsInternalError = string.Empty;
            DateTime dtmDateSentLocalTime = DateTime.Now;
            DateTime dtmDatumUdalosti = new DateTime();
            DateTime dtmCasUdalosti = new DateTime();
            System.Globalization.CultureInfo MyCultureInfo = new System.Globalization.CultureInfo("cs-CZ");

            string strAkceZaPGROZE = string.Empty;
            string strAkceZajisteniSystemu = string.Empty;
            string strAkceOdjisteniSystemu = string.Empty;
            string strAkceZajisteniSystemuRegExPattern = string.Empty;
            string strAkceOdjisteniSystemuRegExPattern = string.Empty;
            string strTestSekceRegExPattern = string.Empty;
            // The language value selects the wording added to the body. Only the Slovak case uses
            // different text. The regex patterns are the same for all language values.
            switch (ClassGlobalniPromenne.strJazykAplikace)
            {
                case "CZ":
                    strAkceZaPGROZE = " - Zapnuto uživatelem ";
                    strAkceZajisteniSystemu = " Zajištěno uživatelem ";
                    strAkceOdjisteniSystemu = " Odjištěno uživatelem ";
                    strAkceZajisteniSystemuRegExPattern = "(Zajištěno)";
                    strAkceOdjisteniSystemuRegExPattern = "(Odjištěno)";
                    strTestSekceRegExPattern = " - Sekce ";
                    break;

                case "SK":
                    strAkceZaPGROZE = " - Zapnuté užívateľom ";
                    strAkceZajisteniSystemu = " Zapnutie ochrany, užívateľom ";
                    strAkceOdjisteniSystemu = " Vypnutie ochrany, užívateľom ";
                    strAkceZajisteniSystemuRegExPattern = "(Zajištěno)";
                    strAkceOdjisteniSystemuRegExPattern = "(Odjištěno)";
                    strTestSekceRegExPattern = " - Sekcia ";
                    break;

                default:
                    strAkceZaPGROZE = " - Zapnuto uživatelem ";
                    strAkceZajisteniSystemu = " Zajištěno uživatelem ";
                    strAkceOdjisteniSystemu = " Odjištěno uživatelem ";
                    strAkceZajisteniSystemuRegExPattern = "(Zajištěno)";
                    strAkceOdjisteniSystemuRegExPattern = "(Odjištěno)";
                    strTestSekceRegExPattern = " - Sekce ";
                    break;
            }

            try
            {
                // The date and time arrive as text from the date/time parsing struct ("dd. MM.
                // yyyy" and "HH:mm"). They are parsed with cs-CZ, then the time of day is added to
                // the date to give the local timestamp. Example: "05. 03. 2021" with "14:07" gives
                // that day at 14:07:00.
                dtmDatumUdalosti = Convert.ToDateTime(strDatumUdalosti, MyCultureInfo);
                
                dtmCasUdalosti = Convert.ToDateTime(strCasUdalosti, MyCultureInfo);
                dtmDateSentLocalTime = dtmDatumUdalosti.Add(dtmCasUdalosti.TimeOfDay);
            }
            catch // zpracovani chyb v datumu nebo v case
            {
                return false;
            }

            System.Text.RegularExpressions.Regex reAkceZajisteni = new System.Text.RegularExpressions.Regex(strAkceZajisteniSystemuRegExPattern);
            System.Text.RegularExpressions.Match reMatchsAkceZajisteni = reAkceZajisteni.Match(strNazevPGorUdalosti);
            System.Text.RegularExpressions.Regex reAkceOdjisteni = new System.Text.RegularExpressions.Regex(strAkceOdjisteniSystemuRegExPattern);
            System.Text.RegularExpressions.Match reMatchsAkceOdjisteni = reAkceOdjisteni.Match(strNazevPGorUdalosti);
            // Zajištěno is tested before Odjištěno. These two events put the user and the section
            // into the body. Every other event is written as the PG name followed by the "switched
            // on by user" wording, without the section.
            if (reMatchsAkceZajisteni.Success)
            {
                strMessageBodyAsText = "Import z JA-100-Linku"  + Environment.NewLine + Environment.NewLine + 
                                        strDatumUdalosti + Environment.NewLine + Environment.NewLine +
                                        "- " + strCasUdalosti + " [*] " + strAkceZajisteniSystemu + strUzivatel +
                                        strTestSekceRegExPattern + strSekce + Environment.NewLine + Environment.NewLine +
                                        "Více informací o importu událostí z JA-100-Linku najdete v uživatelském manuálu nebo Vám sdělí technická podpora firmy GARNOBEX s.r.o.";
            }
            else if (reMatchsAkceOdjisteni.Success)
            {
                strMessageBodyAsText = "Import z JA-100-Linku" + Environment.NewLine + Environment.NewLine +
                                        strDatumUdalosti + Environment.NewLine + Environment.NewLine +
                                        "- " + strCasUdalosti + " [*] " + strAkceOdjisteniSystemu + strUzivatel +
                                        strTestSekceRegExPattern + strSekce + Environment.NewLine + Environment.NewLine +
                                        "Více informací o importu událostí z JA-100-Linku najdete v uživatelském manuálu nebo Vám sdělí technická podpora firmy GARNOBEX s.r.o.";
            }
            else
            {
                strMessageBodyAsText = "Import z JA-100-Linku" + Environment.NewLine + Environment.NewLine +
                                        strDatumUdalosti + Environment.NewLine + Environment.NewLine +
                                        "- " + strCasUdalosti + " [*] " + strNazevPGorUdalosti + strAkceZaPGROZE + strUzivatel + Environment.NewLine + Environment.NewLine +
                                        "Více informací o importu událostí z JA-100-Linku najdete v uživatelském manuálu nebo Vám sdělí technická podpora firmy GARNOBEX s.r.o.";
            }

            // The connection string comes from the shared globals.
            SqlConnection cnDB = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cnDB.Open();

            string strQueryDatabase = "INSERT tblMailyPrijate " +
                         "(MessageID, MessageFrom, MessageSubject, MessageBodyAsText, DateSentUTC, DateSentLocalTime) ";

            string strQueryDatabaseValues = string.Empty;
            strQueryDatabaseValues = strQueryDatabaseValues + "@MessageID, " +
                "@MessageFrom, " +
                "@MessageSubject, " +
                "@MessageBodyAsText, " +
                "@DateSentUTC, " +
                "@DateSentLocalTime, ";
            // Each placeholder was appended with a trailing ", ". Dropping the last two characters
            // removes the final separator before the list is wrapped in "VALUES ( ... )".
            strQueryDatabaseValues = strQueryDatabaseValues.Substring(0, strQueryDatabaseValues.Length -2) + " ";
            strQueryDatabaseValues = "VALUES (" + strQueryDatabaseValues + ")";

            using (SqlCommand cmd = new SqlCommand(strQueryDatabase + strQueryDatabaseValues, cnDB))
            {
                cmd.Parameters.Add(new SqlParameter("@MessageID", strMessageID));
                cmd.Parameters.Add(new SqlParameter("@MessageFrom", strMessageFrom));
                cmd.Parameters.Add(new SqlParameter("@MessageSubject", strMessageSubject));
                cmd.Parameters.Add(new SqlParameter("@MessageBodyAsText", strMessageBodyAsText));
                // No UTC time is stored. This parameter starts as null and is turned into DBNull
                // by the loop below.
                cmd.Parameters.Add(new SqlParameter("@DateSentUTC", null));
                cmd.Parameters.Add(new SqlParameter("@DateSentLocalTime", dtmDateSentLocalTime));

                // definice pro nasi aplikaci, o null zmenim na DBNull
                foreach (IDataParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                } // foreach (IDataParameter param in cmd.Parameters)


                // An insert failure is reported only through the return value. The caller shows
                // one message per failed row and continues with the next.
                try
                {
                    cmd.ExecuteNonQuery();
                    blRetValue = true;
                }
                catch
                {
                    blRetValue = false;
                }
            }

            cnDB.Close();
            return blRetValue;
        }

        private void dataGridViewImport_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Kontrolni funkce zda se jedna o pravy mouse klik a pripadne podle toho zachazim s markedRows v datagridview
            mirator.Other.DataGridView_RightMouseDown(dataGridViewImport, e);
        }

        /// <summary>
        /// Funkce je urcena pro nalezeni indexu na konci nalezeneho podretezce, vraci index konce nalezeneho podretezce nebo -1, pokud nebyl nalezen
        /// </summary>
        /// <param name="strRetezec">Retezec ve kterem se retezec hleda</param>
        /// <param name="strRegEx">RegEx co je treba najit</param>
        /// <returns>Vraci index pozice na konci nalezeneho retezce</returns>
        private int NajdiIndexKoncePodretezceDleRegEx(string strRetezec, string strRegEx)
        {
            // Returns the position just after the first match, which is Match.Index plus
            // Match.Length, or -1 when nothing matches. The converters use this result as the
            // start of the text they cut out.
            int intReturnIndex = -1;

            System.Text.RegularExpressions.Regex reHledanaRegEx = new System.Text.RegularExpressions.Regex(strRegEx);

            System.Text.RegularExpressions.Match reVysledekHledani = reHledanaRegEx.Match(strRetezec);
            if (reVysledekHledani.Success)
            {
                intReturnIndex = reVysledekHledani.Index + reVysledekHledani.Length;
            }

            return intReturnIndex;
        }

        /// <summary>
        /// Funkce je urcena pro nalezeni indexu na zacatku nalezeneho podretezce, vraci index (pozici v retezci) nebo -1, pokud nebyl nalezen
        /// </summary>
        /// <param name="strRetezec">Retezec ve kterem se retezec hleda</param>
        /// <param name="strRegEx">RegEx co je treba najit</param>
        /// <returns>Vraci index pozice na zacatku nalezeneho retezce</returns>
        private int NajdiIndexZacatkuPodretezceDleRegEx(string strRetezec, string strRegEx)
        {
            // Returns the position where the first match begins, or -1 when nothing matches. The
            // PG event converter uses it as the end of the cut.
            int intReturnIndex = -1;

            System.Text.RegularExpressions.Regex reHledanaRegEx = new System.Text.RegularExpressions.Regex(strRegEx);

            System.Text.RegularExpressions.Match reVysledekHledani = reHledanaRegEx.Match(strRetezec);
            if (reVysledekHledani.Success)
            {
                intReturnIndex = reVysledekHledani.Index;
            }

            return intReturnIndex;
        }

        /// <summary>
        /// Each radio handler reloads only when its own button becomes checked. Handling both the
        /// unchecked and the checked event would read the file twice per switch.
        /// </summary>
        private void optFiltrUdalostiVse_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optFiltrUdalostiVse.Checked)
            {
                NactiDataCSV();
            }
        }

        private void optFiltrUdalostiJenPG_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optFiltrUdalostiJenPG.Checked)
            {
                NactiDataCSV();
            }
        }

        private void optFiltrUdalostiZajisteniOdjisteni_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optFiltrUdalostiZajisteniOdjisteni.Checked)
            {
                NactiDataCSV();
            }
        }

        /// <summary>
        /// Generovani datumu od a datumu do pri zmene kalendare.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpDatumOd_CloseUp(object sender, EventArgs e)
        {
            // The text box is filled first because ZpracujRadekCSV reads the date range from the
            // text boxes, not from the pickers.
            txtDatumOd.Text = String.Format("{0:dd.MM.yyyy}", dtpDatumOd.Value);

            NactiDataCSV();
        }

        /// <summary>
        /// Generovani datumu od a datumu do pri zmene kalendare.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpDatumDo_CloseUp(object sender, EventArgs e)
        {
            txtDatumDo.Text = String.Format("{0:dd.MM.yyyy}", dtpDatumDo.Value);

            NactiDataCSV();
        }

        /// <summary>
        /// Generovani datumu od a datumu do pri zmene obdobi.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Obdobi_ValueChanged(object sender, EventArgs e)
        {
            // Sets the range to a whole calendar month, offset from the current month by the spin
            // value. The designer limits that value to -12 through 12. Example: a value of -1
            // during month M starts the range on day 1 of M-1. Moving to the first of M and
            // subtracting the day number of the first of M+1 (which is 1) gives the last day of
            // M-1 as the end.
            int intValue = (int)numericUpDown_Obdobi.Value;
            int intYear = DateTime.Today.Year;
            int intMonth = DateTime.Today.Month;

            DateTime dtm_DatumDo;

            DateTime dtmDatum = new DateTime(intYear, intMonth, 1);

            DateTime dtmDatumOd = dtmDatum.AddMonths(intValue);

            DateTime dtmFinalDatumOd = dtmDatumOd.AddDays(-(dtmDatumOd.Day - 1));

            dtmDatumOd = dtmDatumOd.AddMonths(1);

            dtm_DatumDo = dtmDatumOd.AddDays(-(dtmDatumOd.AddMonths(1).Day));

            txtDatumOd.Text = String.Format("{0:dd.MM.yyyy}", dtmFinalDatumOd);
            txtDatumDo.Text = String.Format("{0:dd.MM.yyyy}", dtm_DatumDo);

            dtpDatumOd.Value = dtmFinalDatumOd;
            dtpDatumDo.Value = dtm_DatumDo;

            // The pickers and text boxes are updated even during loading. Only the file reload is
            // held back.
            if (!bolFormIsLoading)
            {
                NactiDataCSV();
            }
        }

        private void btnFiltrZrusit_Click(object sender, EventArgs e)
        {
            // Checking the "all" option can already trigger a reload through its CheckedChanged
            // handler while the old dates are still set. The final call reloads with both filters
            // cleared.
            optFiltrUdalostiVse.Checked = true;
            txtDatumOd.Text = string.Empty;
            txtDatumDo.Text = string.Empty;

            NactiDataCSV();
        }

        private void txtDatumOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into Tab so focus leaves the box. Leaving the box runs Validating
            // and then Validated, which applies the typed date and reloads.
            if (e.KeyChar == (Char)13) // znak <ENTER>
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtDatumDo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13) // znak <ENTER>
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtDatumOd_TextChanged(object sender, EventArgs e)
        {
            if (!bolFormIsLoading)
            {
                bolDataZmenena = true;
            }
        }

        private void txtDatumOd_Validated(object sender, EventArgs e)
        {
            if ((!bolFormIsLoading) && (bolDataZmenena))
            {
                // Text that does not parse under cs-CZ leaves the picker unchanged. The reload
                // still runs, and ZpracujRadekCSV parses the text on its own.
                try
                {
                    CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");
                    dtpDatumOd.Value = Convert.ToDateTime(txtDatumOd.Text, MyCultureInfo);
                }
                catch { }

                NactiDataCSV();
            }
        }

        private void txtDatumOd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The date check is handed to CheckData.DateField with the expected format
            // "dd.MM.yyyy" and this form's error and warning providers.
            CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmMailyZpracovaniImportJLink, warningProvider_frmMailyZpracovaniImportJLink, sender, e);
        }

        private void txtDatumDo_TextChanged(object sender, System.EventArgs e)
        {
            if (!bolFormIsLoading)
            {
                bolDataZmenena = true;
            }
        }

        private void txtDatumDo_Validated(object sender, EventArgs e)
        {
            if ((!bolFormIsLoading) && (bolDataZmenena))
            {
                try
                {
                    CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");
                    dtpDatumDo.Value = Convert.ToDateTime(txtDatumDo.Text, MyCultureInfo);
                }
                catch { }

                NactiDataCSV();
            }
        }

        private void txtDatumDo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmMailyZpracovaniImportJLink, warningProvider_frmMailyZpracovaniImportJLink, sender, e);
        }

        /// <summary>
        /// Walks the grid rows, converts each selected row and writes it with ZapisUdalostDoDB.
        /// Rows that are not selected, and rows whose event, date, time or user converts to empty,
        /// are skipped without a message. Only successful inserts are counted.
        /// </summary>
        private void ImportovatVybraneUdalosti()
        {
            string strDatum;
            string strZdroj;
            string strUdalost;
            string strSekce;
            string strTime;
            string strDate;
            string strUzivatel;
            string strUdalostPGorSystemUdalost;
            string strSekceToDB;
            int intIndexLastUdalost = 0;

            // The check covers an empty grid only. If rows exist but none is selected, the import
            // still runs, reports zero, refreshes the parent list and closes.
            if (dataGridViewImport.Rows.Count == 0)
            {
                MessageBox.Show("Nejsou vybrány žádné záznamy pro import.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow row in dataGridViewImport.Rows)
            {
                if (row.Selected)
                {
                    // Cells are read by the column names set in the designer, so renaming a column
                    // breaks this lookup.
                    strDatum = Convert.ToString(row.Cells["colDatum"].Value);
                    strZdroj = Convert.ToString(row.Cells["colZdroj"].Value);
                    strUdalost = Convert.ToString(row.Cells["colUdalost"].Value);
                    strSekce = Convert.ToString(row.Cells["colSekce"].Value);

                    DatumCasJLinkToDatumCasMyJaltavel sDatumCasJLinkToDatumCasMyJaltavel = new DatumCasJLinkToDatumCasMyJaltavel(strDatum);

                    strDate = sDatumCasJLinkToDatumCasMyJaltavel.strDatum;
                    strTime = sDatumCasJLinkToDatumCasMyJaltavel.strCas;

                    strUzivatel = ZdrojJLinkToUzivatelMyJaltavel(strZdroj);
                    strUdalostPGorSystemUdalost = UdalostJLinkToUdalostMyJaltavel(strUdalost);
                    strSekceToDB = SekceJLinkToSekceMyJaltavel(strSekce);

                    if ( (strUdalostPGorSystemUdalost != string.Empty)
                        && (strDate != string.Empty)
                        && (strTime != string.Empty)
                        && (strUzivatel != string.Empty) )
                    {
                        if (ZapisUdalostDoDB(strDate, strTime, strUzivatel, strUdalostPGorSystemUdalost, strSekceToDB))
                        {
                            intIndexLastUdalost = intIndexLastUdalost + 1;
                        }
                        else
                        {
                            MessageBox.Show("Událost " + strDatum + ", " + strUdalostPGorSystemUdalost + " se nepodařilo vložit do docházkového systému.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                } // if (row.Selected)
            }

            Cursor.Current = Cursors.Default;

            MessageBox.Show("Počet importovaných událostí: " + intIndexLastUdalost.ToString(), ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The shared main form refreshes its list so the newly inserted rows show before this
            // dialog closes.
            ClassGlobalniPromenne.pubfrmMailyZpracovani.ZobrazDataDleVyberu();
            this.Close();
        }

        /// <summary>
        /// Marks every grid row as selected. The import later takes every selected row.
        /// </summary>
        private void VybratVsechnyPolozky()
        {
            foreach (DataGridViewRow row in dataGridViewImport.Rows)
            {
                row.Selected = true;
            }
        }

        /// <summary>
        /// Flips each row's selection independently, so selected rows become unselected and the
        /// rest become selected.
        /// </summary>
        private void InvertovatVyber()
        {
            foreach (DataGridViewRow row in dataGridViewImport.Rows)
            {
                if (row.Selected != true)
                {
                    row.Selected = true;
                }
                else
                {
                    row.Selected = false;
                }
            }
        }

        private void contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti_Click(object sender, EventArgs e)
        {
            ImportovatVybraneUdalosti();
        }

        private void contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse_Click(object sender, EventArgs e)
        {
            VybratVsechnyPolozky();
        }

        private void contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber_Click(object sender, EventArgs e)
        {
            InvertovatVyber();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer code places each date text box at the same spot as its DateTimePicker, with
        /// the picker the wider control. The grid columns' Name values here are the keys
        /// ImportovatVybraneUdalosti uses to read cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMailyZpracovaniImportJLink));
            this.txtInfoJakImportovat = new System.Windows.Forms.TextBox();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnInvertovatVyber = new System.Windows.Forms.Button();
            this.btnVybratVsechnyPolozky = new System.Windows.Forms.Button();
            this.btnImportovatUdalosti = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dataGridViewImport = new System.Windows.Forms.DataGridView();
            this.colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZdroj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUdalost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSekce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_frmMailyZpracovaniImportJLink = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber = new System.Windows.Forms.ToolStripMenuItem();
            this.txtPocetUdalosti = new System.Windows.Forms.TextBox();
            this.lblPocetUdalosti = new System.Windows.Forms.Label();
            this.btnVyberSouboru = new System.Windows.Forms.Button();
            this.txtSoubor = new System.Windows.Forms.TextBox();
            this.lblSoubor = new System.Windows.Forms.Label();
            this.btnFiltrZrusit = new System.Windows.Forms.Button();
            this.grpDatumVystaveni = new System.Windows.Forms.GroupBox();
            this.txtDatumDo = new System.Windows.Forms.TextBox();
            this.dtpDatumDo = new System.Windows.Forms.DateTimePicker();
            this.txtDatumOd = new System.Windows.Forms.TextBox();
            this.dtpDatumOd = new System.Windows.Forms.DateTimePicker();
            this.numericUpDown_Obdobi = new System.Windows.Forms.NumericUpDown();
            this.lbldatumPodaniZalobyDo = new System.Windows.Forms.Label();
            this.lbldatumPodaniZalobyOd = new System.Windows.Forms.Label();
            this.grpVysledekZpracovani = new System.Windows.Forms.GroupBox();
            this.optFiltrUdalostiZajisteniOdjisteni = new System.Windows.Forms.RadioButton();
            this.optFiltrUdalostiJenPG = new System.Windows.Forms.RadioButton();
            this.optFiltrUdalostiVse = new System.Windows.Forms.RadioButton();
            this.toolTip_frmMailyZpracovaniImportJLink = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider_frmMailyZpracovaniImportJLink = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider_frmMailyZpracovaniImportJLink = new System.Windows.Forms.ErrorProvider(this.components);
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImport)).BeginInit();
            this.contextMenuStrip_frmMailyZpracovaniImportJLink.SuspendLayout();
            this.grpDatumVystaveni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Obdobi)).BeginInit();
            this.grpVysledekZpracovani.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmMailyZpracovaniImportJLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmMailyZpracovaniImportJLink)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInfoJakImportovat
            // 
            this.txtInfoJakImportovat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfoJakImportovat.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfoJakImportovat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtInfoJakImportovat.Location = new System.Drawing.Point(9, 7);
            this.txtInfoJakImportovat.Multiline = true;
            this.txtInfoJakImportovat.Name = "txtInfoJakImportovat";
            this.txtInfoJakImportovat.ReadOnly = true;
            this.txtInfoJakImportovat.Size = new System.Drawing.Size(683, 97);
            this.txtInfoJakImportovat.TabIndex = 43;
            this.txtInfoJakImportovat.Text = resources.GetString("txtInfoJakImportovat.Text");
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnInvertovatVyber);
            this.PanelBtn.Controls.Add(this.btnVybratVsechnyPolozky);
            this.PanelBtn.Controls.Add(this.btnImportovatUdalosti);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(700, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 657);
            this.PanelBtn.TabIndex = 38;
            // 
            // btnInvertovatVyber
            // 
            this.btnInvertovatVyber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInvertovatVyber.Location = new System.Drawing.Point(7, 140);
            this.btnInvertovatVyber.Name = "btnInvertovatVyber";
            this.btnInvertovatVyber.Size = new System.Drawing.Size(115, 40);
            this.btnInvertovatVyber.TabIndex = 253;
            this.btnInvertovatVyber.Text = "Invertovat výběr";
            this.btnInvertovatVyber.UseVisualStyleBackColor = true;
            this.btnInvertovatVyber.Click += new System.EventHandler(this.btnInvertovatVyber_Click);
            // 
            // btnVybratVsechnyPolozky
            // 
            this.btnVybratVsechnyPolozky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVybratVsechnyPolozky.Location = new System.Drawing.Point(7, 91);
            this.btnVybratVsechnyPolozky.Name = "btnVybratVsechnyPolozky";
            this.btnVybratVsechnyPolozky.Size = new System.Drawing.Size(115, 40);
            this.btnVybratVsechnyPolozky.TabIndex = 252;
            this.btnVybratVsechnyPolozky.Text = "Vybrat všechny události";
            this.btnVybratVsechnyPolozky.UseVisualStyleBackColor = true;
            this.btnVybratVsechnyPolozky.Click += new System.EventHandler(this.btnVybratVsechnyPolozky_Click);
            // 
            // btnImportovatUdalosti
            // 
            this.btnImportovatUdalosti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportovatUdalosti.Location = new System.Drawing.Point(7, 41);
            this.btnImportovatUdalosti.Name = "btnImportovatUdalosti";
            this.btnImportovatUdalosti.Size = new System.Drawing.Size(115, 40);
            this.btnImportovatUdalosti.TabIndex = 251;
            this.btnImportovatUdalosti.Text = "Importovat vybrané události";
            this.btnImportovatUdalosti.UseVisualStyleBackColor = true;
            this.btnImportovatUdalosti.Click += new System.EventHandler(this.btnImportovatUdalosti_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // dataGridViewImport
            // 
            this.dataGridViewImport.AllowUserToAddRows = false;
            this.dataGridViewImport.AllowUserToDeleteRows = false;
            this.dataGridViewImport.AllowUserToResizeColumns = false;
            this.dataGridViewImport.AllowUserToResizeRows = false;
            this.dataGridViewImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDatum,
            this.colZdroj,
            this.colUdalost,
            this.colSekce});
            this.dataGridViewImport.ContextMenuStrip = this.contextMenuStrip_frmMailyZpracovaniImportJLink;
            this.dataGridViewImport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewImport.Location = new System.Drawing.Point(9, 184);
            this.dataGridViewImport.Name = "dataGridViewImport";
            this.dataGridViewImport.RowHeadersVisible = false;
            this.dataGridViewImport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewImport.Size = new System.Drawing.Size(683, 451);
            this.dataGridViewImport.TabIndex = 42;
            this.dataGridViewImport.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewImport_CellMouseDown);
            // 
            // colDatum
            // 
            this.colDatum.HeaderText = "Datum - čas";
            this.colDatum.Name = "colDatum";
            this.colDatum.ReadOnly = true;
            this.colDatum.Width = 120;
            // 
            // colZdroj
            // 
            this.colZdroj.FillWeight = 178.7234F;
            this.colZdroj.HeaderText = "Zdroj";
            this.colZdroj.Name = "colZdroj";
            this.colZdroj.Width = 180;
            // 
            // colUdalost
            // 
            this.colUdalost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUdalost.FillWeight = 21.2766F;
            this.colUdalost.HeaderText = "Událost";
            this.colUdalost.Name = "colUdalost";
            this.colUdalost.ReadOnly = true;
            // 
            // colSekce
            // 
            this.colSekce.HeaderText = "Sekce";
            this.colSekce.Name = "colSekce";
            this.colSekce.Width = 120;
            // 
            // contextMenuStrip_frmMailyZpracovaniImportJLink
            // 
            this.contextMenuStrip_frmMailyZpracovaniImportJLink.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti,
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse,
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber});
            this.contextMenuStrip_frmMailyZpracovaniImportJLink.Name = "contextMenuStrip_frmMailyZpracovaniImportJLink";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink.Size = new System.Drawing.Size(224, 70);
            // 
            // contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti
            // 
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti.Name = "contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti.Size = new System.Drawing.Size(223, 22);
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti.Text = "Importovat vybrané události";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti.Click += new System.EventHandler(this.contextMenuStrip_frmMailyZpracovaniImportJLink_ImportUdalosti_Click);
            // 
            // contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse
            // 
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse.Name = "contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse.Size = new System.Drawing.Size(223, 22);
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse.Text = "Vybrat všechny události";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse.Click += new System.EventHandler(this.contextMenuStrip_frmMailyZpracovaniImportJLink_VybratVse_Click);
            // 
            // contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber
            // 
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber.Name = "contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber.Size = new System.Drawing.Size(223, 22);
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber.Text = "Invertovat výběr";
            this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber.Click += new System.EventHandler(this.contextMenuStrip_frmMailyZpracovaniImportJLink_InvertovatVyber_Click);
            // 
            // txtPocetUdalosti
            // 
            this.txtPocetUdalosti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPocetUdalosti.Location = new System.Drawing.Point(637, 636);
            this.txtPocetUdalosti.Name = "txtPocetUdalosti";
            this.txtPocetUdalosti.ReadOnly = true;
            this.txtPocetUdalosti.Size = new System.Drawing.Size(55, 20);
            this.txtPocetUdalosti.TabIndex = 45;
            this.txtPocetUdalosti.Text = "0";
            this.txtPocetUdalosti.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPocetUdalosti
            // 
            this.lblPocetUdalosti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPocetUdalosti.AutoSize = true;
            this.lblPocetUdalosti.Location = new System.Drawing.Point(558, 639);
            this.lblPocetUdalosti.Name = "lblPocetUdalosti";
            this.lblPocetUdalosti.Size = new System.Drawing.Size(76, 13);
            this.lblPocetUdalosti.TabIndex = 44;
            this.lblPocetUdalosti.Text = "Počet událostí";
            // 
            // btnVyberSouboru
            // 
            this.btnVyberSouboru.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVyberSouboru.Image = ((System.Drawing.Image)(resources.GetObject("btnVyberSouboru.Image")));
            this.btnVyberSouboru.Location = new System.Drawing.Point(670, 159);
            this.btnVyberSouboru.Name = "btnVyberSouboru";
            this.btnVyberSouboru.Size = new System.Drawing.Size(24, 22);
            this.btnVyberSouboru.TabIndex = 41;
            this.btnVyberSouboru.UseVisualStyleBackColor = true;
            this.btnVyberSouboru.Click += new System.EventHandler(this.btnVyberSouboru_Click);
            // 
            // txtSoubor
            // 
            this.txtSoubor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoubor.BackColor = System.Drawing.SystemColors.Window;
            this.txtSoubor.Location = new System.Drawing.Point(48, 160);
            this.txtSoubor.Name = "txtSoubor";
            this.txtSoubor.ReadOnly = true;
            this.txtSoubor.Size = new System.Drawing.Size(623, 20);
            this.txtSoubor.TabIndex = 40;
            // 
            // lblSoubor
            // 
            this.lblSoubor.AutoSize = true;
            this.lblSoubor.Location = new System.Drawing.Point(7, 164);
            this.lblSoubor.Name = "lblSoubor";
            this.lblSoubor.Size = new System.Drawing.Size(41, 13);
            this.lblSoubor.TabIndex = 39;
            this.lblSoubor.Text = "Soubor";
            // 
            // btnFiltrZrusit
            // 
            this.btnFiltrZrusit.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltrZrusit.Image")));
            this.btnFiltrZrusit.Location = new System.Drawing.Point(666, 125);
            this.btnFiltrZrusit.Name = "btnFiltrZrusit";
            this.btnFiltrZrusit.Size = new System.Drawing.Size(24, 24);
            this.btnFiltrZrusit.TabIndex = 48;
            this.btnFiltrZrusit.TabStop = false;
            this.btnFiltrZrusit.UseVisualStyleBackColor = true;
            this.btnFiltrZrusit.Click += new System.EventHandler(this.btnFiltrZrusit_Click);
            // 
            // grpDatumVystaveni
            // 
            this.grpDatumVystaveni.Controls.Add(this.txtDatumDo);
            this.grpDatumVystaveni.Controls.Add(this.dtpDatumDo);
            this.grpDatumVystaveni.Controls.Add(this.txtDatumOd);
            this.grpDatumVystaveni.Controls.Add(this.dtpDatumOd);
            this.grpDatumVystaveni.Controls.Add(this.numericUpDown_Obdobi);
            this.grpDatumVystaveni.Controls.Add(this.lbldatumPodaniZalobyDo);
            this.grpDatumVystaveni.Controls.Add(this.lbldatumPodaniZalobyOd);
            this.grpDatumVystaveni.Location = new System.Drawing.Point(334, 109);
            this.grpDatumVystaveni.Name = "grpDatumVystaveni";
            this.grpDatumVystaveni.Size = new System.Drawing.Size(328, 44);
            this.grpDatumVystaveni.TabIndex = 47;
            this.grpDatumVystaveni.TabStop = false;
            this.grpDatumVystaveni.Text = "Datum události";
            // 
            // txtDatumDo
            // 
            this.txtDatumDo.Location = new System.Drawing.Point(180, 17);
            this.txtDatumDo.Name = "txtDatumDo";
            this.txtDatumDo.Size = new System.Drawing.Size(84, 20);
            this.txtDatumDo.TabIndex = 5;
            this.txtDatumDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumDo.TextChanged += new System.EventHandler(this.txtDatumDo_TextChanged);
            this.txtDatumDo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatumDo_KeyPress);
            this.txtDatumDo.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumDo_Validating);
            this.txtDatumDo.Validated += new System.EventHandler(this.txtDatumDo_Validated);
            // 
            // dtpDatumDo
            // 
            this.dtpDatumDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumDo.Location = new System.Drawing.Point(180, 17);
            this.dtpDatumDo.Name = "dtpDatumDo";
            this.dtpDatumDo.Size = new System.Drawing.Size(116, 20);
            this.dtpDatumDo.TabIndex = 6;
            this.dtpDatumDo.TabStop = false;
            this.dtpDatumDo.CloseUp += new System.EventHandler(this.dtpDatumDo_CloseUp);
            // 
            // txtDatumOd
            // 
            this.txtDatumOd.Location = new System.Drawing.Point(31, 17);
            this.txtDatumOd.Name = "txtDatumOd";
            this.txtDatumOd.Size = new System.Drawing.Size(84, 20);
            this.txtDatumOd.TabIndex = 1;
            this.txtDatumOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumOd.TextChanged += new System.EventHandler(this.txtDatumOd_TextChanged);
            this.txtDatumOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatumOd_KeyPress);
            this.txtDatumOd.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumOd_Validating);
            this.txtDatumOd.Validated += new System.EventHandler(this.txtDatumOd_Validated);
            // 
            // dtpDatumOd
            // 
            this.dtpDatumOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumOd.Location = new System.Drawing.Point(31, 17);
            this.dtpDatumOd.Name = "dtpDatumOd";
            this.dtpDatumOd.Size = new System.Drawing.Size(116, 20);
            this.dtpDatumOd.TabIndex = 2;
            this.dtpDatumOd.TabStop = false;
            this.dtpDatumOd.CloseUp += new System.EventHandler(this.dtpDatumOd_CloseUp);
            // 
            // numericUpDown_Obdobi
            // 
            this.numericUpDown_Obdobi.Location = new System.Drawing.Point(297, 17);
            this.numericUpDown_Obdobi.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_Obdobi.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDown_Obdobi.Name = "numericUpDown_Obdobi";
            this.numericUpDown_Obdobi.Size = new System.Drawing.Size(17, 20);
            this.numericUpDown_Obdobi.TabIndex = 0;
            this.numericUpDown_Obdobi.TabStop = false;
            this.numericUpDown_Obdobi.ValueChanged += new System.EventHandler(this.numericUpDown_Obdobi_ValueChanged);
            // 
            // lbldatumPodaniZalobyDo
            // 
            this.lbldatumPodaniZalobyDo.AutoSize = true;
            this.lbldatumPodaniZalobyDo.Location = new System.Drawing.Point(155, 20);
            this.lbldatumPodaniZalobyDo.Name = "lbldatumPodaniZalobyDo";
            this.lbldatumPodaniZalobyDo.Size = new System.Drawing.Size(19, 13);
            this.lbldatumPodaniZalobyDo.TabIndex = 3;
            this.lbldatumPodaniZalobyDo.Text = "do";
            // 
            // lbldatumPodaniZalobyOd
            // 
            this.lbldatumPodaniZalobyOd.AutoSize = true;
            this.lbldatumPodaniZalobyOd.Location = new System.Drawing.Point(6, 20);
            this.lbldatumPodaniZalobyOd.Name = "lbldatumPodaniZalobyOd";
            this.lbldatumPodaniZalobyOd.Size = new System.Drawing.Size(19, 13);
            this.lbldatumPodaniZalobyOd.TabIndex = 0;
            this.lbldatumPodaniZalobyOd.Text = "od";
            // 
            // grpVysledekZpracovani
            // 
            this.grpVysledekZpracovani.Controls.Add(this.optFiltrUdalostiZajisteniOdjisteni);
            this.grpVysledekZpracovani.Controls.Add(this.optFiltrUdalostiJenPG);
            this.grpVysledekZpracovani.Controls.Add(this.optFiltrUdalostiVse);
            this.grpVysledekZpracovani.Location = new System.Drawing.Point(9, 109);
            this.grpVysledekZpracovani.Name = "grpVysledekZpracovani";
            this.grpVysledekZpracovani.Size = new System.Drawing.Size(319, 44);
            this.grpVysledekZpracovani.TabIndex = 46;
            this.grpVysledekZpracovani.TabStop = false;
            this.grpVysledekZpracovani.Text = "Filtr událostí";
            // 
            // optFiltrUdalostiZajisteniOdjisteni
            // 
            this.optFiltrUdalostiZajisteniOdjisteni.AutoSize = true;
            this.optFiltrUdalostiZajisteniOdjisteni.BackColor = System.Drawing.SystemColors.Control;
            this.optFiltrUdalostiZajisteniOdjisteni.Location = new System.Drawing.Point(168, 17);
            this.optFiltrUdalostiZajisteniOdjisteni.Name = "optFiltrUdalostiZajisteniOdjisteni";
            this.optFiltrUdalostiZajisteniOdjisteni.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.optFiltrUdalostiZajisteniOdjisteni.Size = new System.Drawing.Size(129, 17);
            this.optFiltrUdalostiZajisteniOdjisteni.TabIndex = 3;
            this.optFiltrUdalostiZajisteniOdjisteni.Text = "jen zajištění/odjištění";
            this.toolTip_frmMailyZpracovaniImportJLink.SetToolTip(this.optFiltrUdalostiZajisteniOdjisteni, "zobrazení jen událostí zajištění a odjištění");
            this.optFiltrUdalostiZajisteniOdjisteni.UseVisualStyleBackColor = false;
            this.optFiltrUdalostiZajisteniOdjisteni.CheckedChanged += new System.EventHandler(this.optFiltrUdalostiZajisteniOdjisteni_CheckedChanged);
            // 
            // optFiltrUdalostiJenPG
            // 
            this.optFiltrUdalostiJenPG.AutoSize = true;
            this.optFiltrUdalostiJenPG.BackColor = System.Drawing.SystemColors.Control;
            this.optFiltrUdalostiJenPG.Location = new System.Drawing.Point(53, 17);
            this.optFiltrUdalostiJenPG.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.optFiltrUdalostiJenPG.Name = "optFiltrUdalostiJenPG";
            this.optFiltrUdalostiJenPG.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.optFiltrUdalostiJenPG.Size = new System.Drawing.Size(109, 17);
            this.optFiltrUdalostiJenPG.TabIndex = 1;
            this.optFiltrUdalostiJenPG.Text = "jen PG docházky";
            this.toolTip_frmMailyZpracovaniImportJLink.SetToolTip(this.optFiltrUdalostiJenPG, "zobrazení jen PG výstupů pro docházku naimportovaných z JA-100-Linku");
            this.optFiltrUdalostiJenPG.UseVisualStyleBackColor = false;
            this.optFiltrUdalostiJenPG.CheckedChanged += new System.EventHandler(this.optFiltrUdalostiJenPG_CheckedChanged);
            // 
            // optFiltrUdalostiVse
            // 
            this.optFiltrUdalostiVse.AutoSize = true;
            this.optFiltrUdalostiVse.Checked = true;
            this.optFiltrUdalostiVse.Location = new System.Drawing.Point(9, 17);
            this.optFiltrUdalostiVse.Name = "optFiltrUdalostiVse";
            this.optFiltrUdalostiVse.Size = new System.Drawing.Size(42, 17);
            this.optFiltrUdalostiVse.TabIndex = 0;
            this.optFiltrUdalostiVse.TabStop = true;
            this.optFiltrUdalostiVse.Text = "vše";
            this.toolTip_frmMailyZpracovaniImportJLink.SetToolTip(this.optFiltrUdalostiVse, "zobrazení všech událostí naimportovaných z JA-100-Linku");
            this.optFiltrUdalostiVse.UseVisualStyleBackColor = true;
            this.optFiltrUdalostiVse.CheckedChanged += new System.EventHandler(this.optFiltrUdalostiVse_CheckedChanged);
            // 
            // errorProvider_frmMailyZpracovaniImportJLink
            // 
            this.errorProvider_frmMailyZpracovaniImportJLink.ContainerControl = this;
            // 
            // warningProvider_frmMailyZpracovaniImportJLink
            // 
            this.warningProvider_frmMailyZpracovaniImportJLink.ContainerControl = this;
            this.warningProvider_frmMailyZpracovaniImportJLink.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmMailyZpracovaniImportJLink.Icon")));
            // 
            // frmMailyZpracovaniImportJLink
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 657);
            this.Controls.Add(this.btnFiltrZrusit);
            this.Controls.Add(this.grpDatumVystaveni);
            this.Controls.Add(this.grpVysledekZpracovani);
            this.Controls.Add(this.txtInfoJakImportovat);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.dataGridViewImport);
            this.Controls.Add(this.txtPocetUdalosti);
            this.Controls.Add(this.lblPocetUdalosti);
            this.Controls.Add(this.btnVyberSouboru);
            this.Controls.Add(this.txtSoubor);
            this.Controls.Add(this.lblSoubor);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailyZpracovaniImportJLink";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import dat z JA-100-Linku";
            this.Load += new System.EventHandler(this.frmMailyZpracovaniImportJLink_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMailyZpracovaniImportJLink_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMailyZpracovaniImportJLink_DragEnter);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImport)).EndInit();
            this.contextMenuStrip_frmMailyZpracovaniImportJLink.ResumeLayout(false);
            this.grpDatumVystaveni.ResumeLayout(false);
            this.grpDatumVystaveni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Obdobi)).EndInit();
            this.grpVysledekZpracovani.ResumeLayout(false);
            this.grpVysledekZpracovani.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmMailyZpracovaniImportJLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmMailyZpracovaniImportJLink)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Splits one grid date/time cell into separate date and time strings. The value is parsed
        /// with cs-CZ and formatted as "dd. MM. yyyy" and "HH:mm", so seconds are dropped. If
        /// parsing fails, both strings stay empty, and ImportovatVybraneUdalosti skips the row.
        /// </summary>
        private struct DatumCasJLinkToDatumCasMyJaltavel
        {
            public string strDatum;
            public string strCas;

            public DatumCasJLinkToDatumCasMyJaltavel(string strDatumCas)
            {
                strDatum = string.Empty;
                strCas = string.Empty;

                CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");

                try
                {
                    DateTime dtmDatumCas = Convert.ToDateTime(strDatumCas, MyCultureInfo);
                    strDatum = String.Format("{0:dd. MM. yyyy}", dtmDatumCas);
                    strCas = String.Format("{0:HH:mm}", dtmDatumCas);
                }
                catch { }
            }
        }
    }
}
