using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVel
{
    /// <summary>
    /// Strana 4/5: podle volby na straně 3/5 vytvoří databázi s tabulkami a výchozími daty (každý krok je řádkem
    /// v dataGridView_Status), nebo se připojí k existující databázi; v obou případech zapíše do programové
    /// složky config.xml se zašifrovaným připojovacím řetězcem.
    /// </summary>
    public partial class frm4_DatabazeVytvoreniTabulek : Form
    {
        /// <summary>Konfigurace proběhne jednou po každém příchodu ze strany 3/5.</summary>
        private bool bolKonfiguraceSpustena = false;

        public frm4_DatabazeVytvoreniTabulek()
        {
            InitializeComponent();
        }

        // Uzavření aplikace pouhým křížkem formuláře
        private void frm4_DatabazeVytvoreniTabulek_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        // Po zobrazení strany se spustí konfigurace (až po vykreslení formuláře)
        private void frm4_DatabazeVytvoreniTabulek_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !bolKonfiguraceSpustena)
            {
                bolKonfiguraceSpustena = true;
                this.BeginInvoke(new MethodInvoker(ProvedKonfiguraci));
            }
        }

        // Přechod na předchozí formulář, po novém zadání se konfigurace provede znovu
        private void btnPredchozi_Click(object sender, EventArgs e)
        {
            bolKonfiguraceSpustena = false;
            ClassObsluhaFormularu.Zobraz_frm3_DatabazeNazvyDB();
            this.Hide();
        }

        // Přechod na vložení licence
        private void btnDalsi_Click(object sender, EventArgs e)
        {
            ClassObsluhaFormularu.Zobraz_frm5_VlozeniLicence();
            this.Hide();
        }

        // Vytvoření databáze a tabulek (není-li zvoleno připojení k existující databázi) a zápis config.xml
        private void ProvedKonfiguraci()
        {
            string strNazevDB = ClassGlobalniPromenne.gstrDBName;
            bool bolDatabazeOK = true;

            btnPredchozi.Enabled = false;
            btnDalsi.Enabled = false;
            lblVysledek.Visible = false;
            dataGridView_Status.Rows.Clear();
            ClassGlobalniPromenne.bolPriKonfiguraciDosloKChybe = false;
            // Kroky běží ve vlákně formuláře, strana se proto nejdříve celá vykreslí
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            if (!ClassGlobalniPromenne.bolNevytvaretDB)
            {
                bolDatabazeOK = ClassCreateDB.CreateDB(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNazevDB);
                ClassCreateDB.VysledekSQLDoDGV(bolDatabazeOK, "Vytvořena databáze " + strNazevDB, "Chyba při vytváření databáze " + strNazevDB);
                if (bolDatabazeOK)
                {
                    ClassCreateDB.CreateTables(ClassGlobalniPromenne.gstrConnectionStringWithCatalog);
                }
            }
            else
            {
                ClassCreateDB.DoplnInfoProvedeneUdalostiDoDGV(ClassCreateDB.TypUdalosti.OK, "Databáze se nevytváří, použije se existující databáze " + strNazevDB);
            }

            if (bolDatabazeOK)
            {
                // config.xml: připojovací řetězec bez Initial Catalog zašifrovaný 3DES, název databáze zvlášť
                string strCSSifrovany = mirator.Other.Encrypt3DES(ClassGlobalniPromenne.gstrConnectionStringAllDB, ClassGlobalniPromenne.gstrPasswd3DES);
                string strConfigXML = ClassSpolecneMetody.CreateConfigXML(strCSSifrovany, strNazevDB, string.Empty);
                ClassCreateDB.VysledekSQLDoDGV(ClassSpolecneMetody.UlozSoubor(strConfigXML, AppDomain.CurrentDomain.BaseDirectory),
                                               "Uložen konfigurační soubor config.xml", "Chyba při ukládání konfiguračního souboru config.xml");
            }

            Cursor.Current = Cursors.Default;

            if (ClassGlobalniPromenne.bolPriKonfiguraciDosloKChybe)
            {
                lblVysledek.Text = "Při konfiguraci došlo k chybě, viz seznam provedených kroků.";
                lblVysledek.BackColor = Color.Tomato;
            }
            else
            {
                lblVysledek.Text = "Konfigurace databáze proběhla úspěšně.";
                lblVysledek.BackColor = Color.LightGreen;
            }
            lblVysledek.Visible = true;

            btnPredchozi.Enabled = true;
            btnDalsi.Enabled = bolDatabazeOK;
        }
    }
}
