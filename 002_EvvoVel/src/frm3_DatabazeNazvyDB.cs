/*
 * Runs the third wizard step, which collects the attendance database name and the company name and
 * checks them against the SQL Server before moving on. The shared flag
 * ClassGlobalniPromenne.bolNevytvaretDB is set by the checkbox and read by both validators. It
 * switches between requiring a free name for a new database and requiring an existing database
 * that has the application's tables. Only when both validators pass does "Další" write the trimmed
 * name, the company and a catalog connection string into ClassGlobalniPromenne. Then it shows the
 * next form through ClassObsluhaFormularu. Moving between steps hides forms instead of closing
 * them, because closing this one ends the application.
 */
using System;
using System.Windows.Forms;

namespace EvvoVel
{
    public partial class frm3_DatabazeNazvyDB : System.Windows.Forms.Form
    {
        public frm3_DatabazeNazvyDB()
        {            
            // Toto volání vyžaduje Návrhář formulářů Windows Form.
            InitializeComponent();
        }

        // ===================================================================================
        // Uzavření aplikace pouhým křížkem formuláře
        private void frm5_DatabazeNazvyDB_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hide does not raise FormClosed, so the wizard's own navigation never reaches this
            // line.
            Application.Exit();
        }

        // ====================================================================================
        // Přechod na předchozí SQL_CS formulář      
        private void btnPredchozi_Click(object sender, EventArgs e)
        {          
            // The previous step is shown before this one is hidden, so a wizard window stays on
            // screen.
            ClassObsluhaFormularu.Zobraz_frm2_SQL_CS();

            this.Hide();
        }        

        // =================================================================================
        // Přechod na další formulář
        private void btnDalsi_Click(object sender, EventArgs e)
        {
            // The field check runs first, so the server is not queried while a field is still
            // marked as missing.
            if (!CheckData())
            {
                return;
            }

            if (!KontrolaExistenceDB())
            {
                return;
            }

            // Nothing in ClassGlobalniPromenne is changed unless both checks have passed. The
            // trimmed name is the same one KontrolaExistenceDB tested.
            ClassGlobalniPromenne.gstrDBName = txtNazevDB.Text.Trim();
            ClassGlobalniPromenne.gstrFirmaNazev = txtNazevFirmy.Text.Trim();

            // For example, a server string "Data Source=srv;Integrated Security=True" and the name
            // "Dochazka" give "Data Source=srv;Integrated Security=True;Initial Catalog=Dochazka".
            ClassGlobalniPromenne.gstrConnectionStringWithCatalog = ClassGlobalniPromenne.gstrConnectionStringAllDB + ";Initial Catalog=" + ClassGlobalniPromenne.gstrDBName;

            ClassObsluhaFormularu.Zobraz_frm4_DatabazeVytvoreniTabulek();

            this.Hide();
        }


        // =================================================================================
        // Kontrola zadaných údajů na formuláři
        private bool CheckData()
        {
            // Here boolChyba becomes true when a field fails. Every check runs without returning
            // early, so all empty fields get their marker at once.
            bool boolChyba = false;

            // Nejdříve vymaže všechny chyby na formuláři
            errorProvider_frm5_DatabazeNazvyDB.Clear();

            // The fields are required only when a new database is created. In attach mode an empty
            // name is left for the server lookup to reject.
            if (!(ClassGlobalniPromenne.bolNevytvaretDB) && string.IsNullOrEmpty(txtNazevDB.Text.Trim()))
            {
                // Chyba v poli "txtNazevDB"
                errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevDB, "Jméno databáze pro data firmy musí být zadáno");
                
                boolChyba = true;
            }

            // In attach mode the company box is cleared and disabled by the checkbox handler, so
            // it is not required there.
            if (!(ClassGlobalniPromenne.bolNevytvaretDB) && string.IsNullOrEmpty(txtNazevFirmy.Text.Trim()))
            {
                // Chyba v poli "txtNazevFirmy"
                errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevFirmy, "Název firmy musí být zadán");

                boolChyba = true;
            }

            if (!(ClassGlobalniPromenne.bolNevytvaretDB == true) &&string.IsNullOrEmpty(txtNazevDB.Text))
            {
                // Chyba v poli "txtNazevDB"
                errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevDB, "Jméno databáze pro data firmy musí být zadáno");

                boolChyba = true;
            }

            // Pokud je boolChyba True, znamená to že byla nalezena chybně zadaná hodnota
            if (boolChyba)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the entered name suits the mode. A new database needs a name unused on
        /// the server. An existing database must exist, hold tblAktivace and tblLicence, and not
        /// hold both tblAktivace and tblDatabaze.
        /// </summary>
        private bool KontrolaExistenceDB()
        { 
            // Here boolChyba stays true while every check passes, and any failing branch sets it
            // false.
            bool boolChyba = true;

            // The server lookups below can take a while, so the wait cursor is shown until the
            // method restores the default before returning.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string strNameDB = txtNazevDB.Text.Trim();

            // The flag set by chkDBNevytvaret_CheckedChanged decides which set of rules applies.
            if (!(ClassGlobalniPromenne.bolNevytvaretDB))
            {
                // Je vytvářena nová databáze, zkusí se najít, zda databáze již neexistuje
                if (ClassCreateDB.CheckExistingDB(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNameDB))
                {
                    // A new database may not take a name already on the server.
                    MessageBox.Show("Databáze " + strNameDB + 
                                    " již na SQL Serveru existuje! Zadejte jiný název databáze"
                                    , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevDB, "Název databáze již na SQL Serveru existuje");

                    boolChyba = false;
                }
            }
            else
            { 
                // Je nastaveno nevytvářet databázi, pouze se k ní připojit
                // Musí se zkontrolovat, zda databáze existuje
                if (!(ClassCreateDB.CheckExistingDB(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNameDB)))
                {
                    // In attach mode the database must already exist before its tables are
                    // checked.
                    MessageBox.Show("Dtabáze " + strNameDB + 
                                    " na SQL Serveru neexistuje! Zadejte existující název databáze, případně použijte tlačítko pro výběr databáze ze zadaného SQL Serveru."
                                    , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevDB, "Název databáze na SQL Serveru neexistuje");

                    boolChyba = false;                
                }
                else
                { 
                    // Databáze na SQL Server existuje, je potřeba ještě zkontrolopvat, zda se k ní lze 
                    // připojit a zda má správnou strukturu

                    // Kontrola 1
                    if (!(ClassCreateDB.CheckIfDatabaseExists(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNameDB,"tblAktivace")) || 
                        !(ClassCreateDB.CheckIfDatabaseExists(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNameDB, "tblLicence")))
                    {
                        // Zvolená databáze není databází aplikace
                        MessageBox.Show("Databáze " + strNameDB + " není databází aplikace Docházkový systém pro MyGALSANIX, nebo nemá uživatel práva pro čtení a zápis k uvedené databázi!",
                                         ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevDB, "Zvolená databáze není databází aplikace Docházkový systém pro MyGALSANIX");

                        boolChyba = false;
                    }

                    // This check runs even when the previous one failed. For example, a database
                    // with tblAktivace and tblDatabaze but no tblLicence shows both messages, and
                    // the second SetError replaces the first marker text.
                    if (ClassCreateDB.CheckIfDatabaseExists(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNameDB, "tblAktivace") &&
                        ClassCreateDB.CheckIfDatabaseExists(ClassGlobalniPromenne.gstrConnectionStringAllDB, strNameDB, "tblDatabaze"))
                    {
                        // Zvolená databáze je konfigurační databáze starší verze
                        MessageBox.Show("Databáze " + strNameDB + " je konfigurační databáze starší verze aplikace! Konfigurační databáze se již nepoužívá, vyberte jinou databázi, dříve označovanou jako databáze docházky firmy.",
                                         ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        errorProvider_frm5_DatabazeNazvyDB.SetError(txtNazevDB, "Zvolená databáze není databází aplikace Docházkový systém pro MyGALSANIX");

                        boolChyba = false;
                    }
                }
            }

            // Pokud došlo k chybě tak se vrací False
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // The wait cursor has already been restored, so both return paths leave the default
            // cursor.
            if (!(boolChyba))
            {
                return false;
            }
            
            return true;
        }             

        /// <summary>
        /// Switches the step between creating and attaching, and stores the choice in the shared
        /// flag read by CheckData and KontrolaExistenceDB.
        /// </summary>
        private void chkDBNevytvaret_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDBNevytvaret.CheckState == CheckState.Checked)
            {
                // An existing database brings its own data, so the company name is emptied and
                // locked.
                txtNazevFirmy.Text = string.Empty;

                txtNazevFirmy.Enabled = false;

                // The server picker is usable only in attach mode. It starts disabled in the
                // designer.
                btnVyberExistujiciDB.Enabled = true;

                ClassGlobalniPromenne.bolNevytvaretDB = true;
            }
            else
            { 
                txtNazevDB.Enabled = true;

                txtNazevFirmy.Enabled = true;

                btnVyberExistujiciDB.Enabled = false;

                ClassGlobalniPromenne.bolNevytvaretDB = false;
            }
        }

        // Obsluha tlačítka pro výběr existující databáze
        private void btnVyberExistujiciDB_Click(object sender, EventArgs e)
        {
            VyberDBFromSQL();
        }

        // Funkce pro výběr existující databáze ze seznamu databází SQL Serveru
        private void VyberDBFromSQL()
        {
            // The text box keeps its current value unless the dialog returns OK with an item
            // selected.
            string strVybranaDatabaze = string.Empty;

            // A new dialog is created on each click and disposed at the end, because a form shown
            // with ShowDialog is not disposed when it closes.
            frm4_VyberDB frm4_Referenci = new frm4_VyberDB();

            if (frm4_Referenci.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {                
                // Pressing OK with nothing selected leaves strVybranaDatabaze empty, so the text
                // box is not overwritten.
                if (frm4_Referenci.lstSeznamDB.SelectedItem != null)
                {
                    // Uživatel si vybral z uvedeného seznamu databáz
                    // Když si uživatel nevybere databázi a stiskne OK, ponechá se dosavadní název databáze
                    strVybranaDatabaze = frm4_Referenci.lstSeznamDB.SelectedItem.ToString();
                }

                if (!string.IsNullOrEmpty(strVybranaDatabaze))
                {                    
                    // Pokud se našla databáze, tak se vloží do textboxu
                    txtNazevDB.Text = strVybranaDatabaze;
                }
            }

            frm4_Referenci.Dispose();
        }
    }
}
