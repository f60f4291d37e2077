/*
 * Lets the user enter one absence for many employees at once and saves it for each selected
 * employee. The constructor fills the absence-type combo, and Load then fills the grid with
 * department header rows and the employees the user may edit. While the user edits, the date,
 * half-day and hour controls are kept in step with each other and with the day totals. On insert,
 * CheckData validates the input, checks rights and checks each selected employee against existing
 * absences, one query per employee. HromadneVlozeniAbsence then writes one row per employee
 * through ZapisDataDoDB, all on one connection and one transaction, so either every row is
 * committed or none is. Department header rows are recognised everywhere only by their
 * SystemColors.ControlDark background, so that colour must stay reserved for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmAbsenceHromadneVlozeniZaznamu : System.Windows.Forms.Form
    {
        //promenna pro ulozeni rozpoznani zmeny obsahu DateTimePicker
        private bool bolDataZmenena;
        // promenna pro rozpoznani, jestli bylo nastaveno zatrzeni/odtrzeni radky v DGV
        private bool bolDgvCheckBoxOznacenProgramove;
        // promenna pro ulozeni celkoveho poctu vlozenych zaznamu
        private int intCelkovyPocetVlozenychZaznamu;
        // promenna pro popis prvotni fuknce load formu
        private bool bolFormIsLoading = true;
        // seznamy oznacenych zamestnancu a oddeleni
        List<int> lstSeznamOznacenychRadku = new List<int>();
        /// <summary>
        /// Names of department header rows whose checkbox is ticked; it is kept in step with the
        /// employee ID list by the select-all and cell-change handlers.
        /// </summary>
        List<string> lstSeznamOznacenychOddeleni = new List<string>();

        /// <summary>
        /// Period the employee list is filtered by: only employees employed in this range are
        /// shown. The start-date picker's CloseUp overwrites it, and its year is passed to
        /// SvatkyVolneDny before the inserts.
        /// </summary>
        public DateTime datZobrazovaneObdobiOd { get; set; }
        /// <summary>
        /// End of the filtering period; the end-date picker's CloseUp overwrites it.
        /// </summary>
        public DateTime datZobrazovaneObdobiDo { get; set; }

        /// <summary>
        /// The combo is filled here, before Load, so that NastavLogikuOvladacichPrvku called from
        /// Load already has items to read.
        /// </summary>
        public frmAbsenceHromadneVlozeniZaznamu()
        {
            InitializeComponent();
            //nejprve naplnim Combo Druh absence, abz se nasledne mohlo vypocitat pocet dnu
            NaplnCmbDruhAbsence();
        }
        /// <summary>
        /// Naplnim combo s druhama absence
        /// </summary>
        private void NaplnCmbDruhAbsence()
        {
            int intDruhAbsenceID;
            int intTypDilciAbsence;
            string strDruhAbsence = string.Empty;

            // Ordered by Poradi so the combo shows the types in the configured order rather than
            // by ID.
            string strSqlText = "SELECT DruhAbsenceID, DruhAbsence, TypDilciAbsence FROM tblAbsenceDruhy ORDER BY Poradi";
            //open connection
            SqlConnection dbReadrConnectionDruhAbsenceKontrola = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbReadrConnectionDruhAbsenceKontrola.Open();

            SqlCommand dbReaderCommandDruhAbsenceKontrola = new SqlCommand(strSqlText, dbReadrConnectionDruhAbsenceKontrola);
            // The finally block disposes the command even when reading throws, but the connection
            // is closed only after the try block, so it stays open if an exception escapes.
            try
            {
                SqlDataReader sqlNorDataReaderDruhAbsenceKontrola = dbReaderCommandDruhAbsenceKontrola.ExecuteReader();
                while (sqlNorDataReaderDruhAbsenceKontrola.Read())
                {
                    // Reset per row so a NULL column yields 0 or an empty string instead of the
                    // previous row's value.
                    intDruhAbsenceID = 0;
                    strDruhAbsence = string.Empty;
                    intTypDilciAbsence = 0;

                    if (sqlNorDataReaderDruhAbsenceKontrola["DruhAbsenceID"] != DBNull.Value)
                    {
                        intDruhAbsenceID = Convert.ToInt32(sqlNorDataReaderDruhAbsenceKontrola["DruhAbsenceID"]);
                    }
                    if (sqlNorDataReaderDruhAbsenceKontrola["DruhAbsence"] != DBNull.Value)
                    {
                        strDruhAbsence = Convert.ToString(sqlNorDataReaderDruhAbsenceKontrola["DruhAbsence"]);
                    }
                    if (sqlNorDataReaderDruhAbsenceKontrola["TypDilciAbsence"] != DBNull.Value)
                    {
                        // Read through Convert.ToInt16 and widened to int; the value decides which
                        // partial-day controls NastavLogikuOvladacichPrvku enables.
                        intTypDilciAbsence = Convert.ToInt16(sqlNorDataReaderDruhAbsenceKontrola["TypDilciAbsence"]);
                    }

                    // Each item carries the ID that is saved with the absence and the partial type
                    // that drives which controls are enabled, so code reading SelectedItem must
                    // cast to this type.
                    cmbDruhAbsence.Items.Add(new ClassLstOverride.lstDruhAbsence(intDruhAbsenceID, strDruhAbsence, intTypDilciAbsence));
                }
                sqlNorDataReaderDruhAbsenceKontrola.Close();
            }
            finally
            {
                if (dbReaderCommandDruhAbsenceKontrola != null)
                {
                    dbReaderCommandDruhAbsenceKontrola.Dispose();
                }
            }
            //close connection to DB
            dbReadrConnectionDruhAbsenceKontrola.Close();
        }
        /// <summary>
        /// Nastavim formular pro editaci zaznamu
        /// </summary>
        private void frmAbsenceHromadneVlozeniZaznamu_Load(object sender, EventArgs e)
        {
            ZobrazitZamestnanceVeZvolenemObdobi();
            NastavLogikuOvladacichPrvku();
            bolFormIsLoading = false;
        }
        /// <summary>
        /// Zobrazim vsechny zamestnance ve vybranem obdobi
        /// </summary>
        public void ZobrazitZamestnanceVeZvolenemObdobi()
        {
            int intZamestnanecID;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            // cs-CZ is used so that date parsing here matches the dd.MM.yyyy text written into the
            // date boxes.
            CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");

            bool bolUzivatelMuzevybratZamestnance = false;
            bool zapsanoOddeleni = false;
            bool bylaFirmaOddeleniID = false;
            string strFirmaOddeleniID = string.Empty;
            string strFirmaOddeleni = string.Empty;
            string strJmenoAPrijmeni = string.Empty;
            int radek = 0;
            // This colour marks department header rows; CheckData, the insert and the checkbox
            // handlers skip or cascade rows by comparing against it.
            Color barvaPodkladu = SystemColors.ControlDark;

            //vymazu predchozi rows
            dataGridView_Zamestnanci.Rows.Clear();
            //odznate vse
            chkOznacitOdznacitVse.Checked = false;

            string strSqlText = string.Empty;
            // Only employees with SkrytDochazku false are loaded; the parameter is bound as a
            // boolean.
            string strSqlWhere = "WHERE (SkrytDochazku = @SkrytDochazku) ";
            // Employees come grouped by department: a department without Poradi, including
            // employees with no department after the left join, sorts as 1000, which places it
            // after every department ordered below 1000; inside a group the order is surname, then
            // first name.
            strSqlText = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " + strSqlWhere + "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";
            Dictionary<string, object> lstParametryDotazu = new Dictionary<string, object>();
            lstParametryDotazu.Add("@SkrytDochazku", false);

            SqlConnection dbConnectionZamestnanci = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);

            //nactu vsechny zamestnance
            SqlDataReader sqlNorDataReaderZamestnanci = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnectionZamestnanci, strSqlText, lstParametryDotazu, false);

            // Each employee passes a rights check and an employment-in-period check, and a header
            // row is added before the first employee of each new department name.
            while (sqlNorDataReaderZamestnanci.Read())
            {
                bolUzivatelMuzevybratZamestnance = false;
                intZamestnanecID = Convert.ToInt32(sqlNorDataReaderZamestnanci["ZamestnanecID"]);
                // Convert.ToString turns a DBNull department into an empty string, which is how
                // employees without a department are recognised below.
                strFirmaOddeleni = Convert.ToString(sqlNorDataReaderZamestnanci["FirmaOddeleni"]);
                //nyni naplnim datum zamestnan od
                if (sqlNorDataReaderZamestnanci["ZamestnanOd"] != DBNull.Value)
                {
                    datZamestnanOd = Convert.ToDateTime(sqlNorDataReaderZamestnanci["ZamestnanOd"], MyCultureInfo);
                }
                else
                {
                    datZamestnanOd = null;
                }
                //nyni naplnim datum zamestnan do
                if (sqlNorDataReaderZamestnanci["ZamestnanDo"] != DBNull.Value)
                {
                    datZamestnanDo = Convert.ToDateTime(sqlNorDataReaderZamestnanci["ZamestnanDo"], MyCultureInfo);
                }
                else
                {
                    datZamestnanDo = null;
                }
                // nyni provedu kontrolu, jestli uzivatel muze vkladat docistu danemu zamestnanci
                if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) == 2)
                {
                    // The final false argument is passed through as it stands to the
                    // employment-period check.
                    bolUzivatelMuzevybratZamestnance = ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo,false);
                }
                else if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) == 1)
                {
                    if (ClassSpolecneMetody.PravoUzivatele(13, false))
                    {
                        bolUzivatelMuzevybratZamestnance = ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo,false);
                    }
                }
                //pokud muze, zobrazim ho v DGV
                if (bolUzivatelMuzevybratZamestnance)
                {
                    //nejprve kontrola pro zamestnance bez oddeleni
                    if (String.IsNullOrEmpty(strFirmaOddeleni) && zapsanoOddeleni == false)
                    {
                        // The header row for employees without a department is written at most
                        // once, guarded by zapsanoOddeleni; header rows carry a null ID and an
                        // unchecked box.
                        dataGridView_Zamestnanci.Rows.Add(new object[] { null, bylaFirmaOddeleniID, strFirmaOddeleni });
                        // radek counts every row added since the grid was cleared, so Rows[radek]
                        // is always the row just added; this holds only because the grid starts
                        // empty and users cannot add rows.
                        dataGridView_Zamestnanci.Rows[radek].DefaultCellStyle.BackColor = barvaPodkladu;
                        zapsanoOddeleni = true;
                        radek++;
                    }
                    //cim mam dany zaznam jinak, tim se zobrazi jmeno oddeleni, pod ktery patri
                    if (strFirmaOddeleniID != strFirmaOddeleni && zapsanoOddeleni == false)
                    {
                        dataGridView_Zamestnanci.Rows.Add(new object[] { null, bylaFirmaOddeleniID, strFirmaOddeleni });
                        dataGridView_Zamestnanci.Rows[radek].DefaultCellStyle.BackColor = barvaPodkladu;
                        strFirmaOddeleniID = strFirmaOddeleni;
                        radek++;
                    }

                    new ClassZamestnanci.Zamestnanec(intZamestnanecID);
                    strJmenoAPrijmeni = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                    // Employee rows get the ID in the hidden first column and the display name
                    // built in the globally configured name format.
                    dataGridView_Zamestnanci.Rows.Add(new object[] { intZamestnanecID, bylaFirmaOddeleniID, strJmenoAPrijmeni });
                    radek++;
                }

            }
            // The reader is closed before the connection so that no open reader is left on it.
            sqlNorDataReaderZamestnanci.Close();
            dbConnectionZamestnanci.Close();
        }
        /// <summary>
        /// Funkce po kliknuti na tlacitko Vlozit hromadne absence
        /// Provede se kontrola dat a nasledne se zavola funkce HromadneVlozeniAbsence
        /// </summary>
        private void btnVlozitHromadneAbsence_Click(object sender, EventArgs e)
        {
            // nejprve kontrola dat
            if (!CheckData())
            {
                // No dialog is shown when validation fails; the error provider icons set by
                // CheckData carry the messages.
                return;
            }

            string strResult = string.Empty;

            // Reset before each run because ZapisDataDoDB only ever increments this count.
            intCelkovyPocetVlozenychZaznamu = 0;
            // nasledne hormadne vlozim absence
            strResult = HromadneVlozeniAbsence();

            // On OK the message reports how many rows were inserted, formatted with thousands
            // separators.
            if (strResult == "OK")
            {
                // nasledne zobrazim informaci o poctu zaznamu, ktere byly do DB vlozeny
                MessageBox.Show("Události pro vybrané období a zaměstnance byly vloženy do evidence docházky." + Environment.NewLine + Environment.NewLine + "Celkový počet vložených záznamů: " + String.Format("{0:N0}", intCelkovyPocetVlozenychZaznamu), ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (strResult == "Cancel")
            {
                MessageBox.Show("Hromadné vkládání událostí bylo stornováno.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Provedu kontrolu dat pro export na zamestnance
        /// </summary>
        private bool CheckData()
        {
            // All checks run even after an error is found, so every faulty control gets its error
            // icon in one pass.
            bool bolChybaNalezena = false;
            DateTime? datDatumAbsenceOd = null;
            DateTime? datDatumAbsenceDo = null;
            int intZamestnanecID = 0;
            bool bolNeschvalenaAbsence = chkNeschvalenaAbsence_ED.Checked;
            bool bolZaznamNalezen = false;
            List<DataGridViewRow> lstKolizniRadky = new List<DataGridViewRow>();
            Color barvaPodkladu = SystemColors.ControlDark;
            CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");

            //vymazu predchozi chybove hlasky
            errorProvider_frmHromadneVlozeniAbsence.Clear();

            // Header rows are skipped by colour; Convert.ToInt16 reads the checkbox value whether
            // it holds "1", true or null, which gives 1, 1 and 0.
            foreach (DataGridViewRow rows in dataGridView_Zamestnanci.Rows)
            {
                if (rows.DefaultCellStyle.BackColor != barvaPodkladu)
                {
                    if (Convert.ToInt16(rows.Cells["colVyber"].Value) == 1)
                    {
                        bolZaznamNalezen = true;
                    }
                }
            }
            if (!bolZaznamNalezen)
            {
                errorProvider_frmHromadneVlozeniAbsence.SetError(dataGridView_Zamestnanci, "Není vybrán žádný zaměstnanec pro hromadné vložení dat");
                bolChybaNalezena = true;
            }
            else
            {
                // Setting an empty message removes the error icon left over from an earlier run.
                errorProvider_frmHromadneVlozeniAbsence.SetError(dataGridView_Zamestnanci, "");
            }

            // nyni provedu kontrolu jednotlivych policek pro data
            if (!String.IsNullOrEmpty(txtAbsenceOd_ED.Text))
            {
                try
                {
                    // Parsed with cs-CZ, so the text must be in day.month.year form; a parse
                    // failure only sets the error and leaves the date null.
                    datDatumAbsenceOd = DateTime.Parse(txtAbsenceOd_ED.Text, MyCultureInfo);
                }
                catch
                {
                    errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceOd_ED, "Datum počátku absence je zadáno ve špatném formátu");
                    bolChybaNalezena = true;
                }
            }
            else
            {
                errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceOd_ED, "Datum počátku absence musí být zadáno");
                bolChybaNalezena = true;
            }
            if (!String.IsNullOrEmpty(txtAbsenceDo_ED.Text))
            {
                try
                {
                    datDatumAbsenceDo = DateTime.Parse(txtAbsenceDo_ED.Text, MyCultureInfo);
                }
                catch
                {
                    errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceDo_ED, "Datum konce je zadáno ve špatném formátu");
                    bolChybaNalezena = true;
                }
            }
            else
            {
                errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceDo_ED, "Datum konce absence musí být zadáno");
                bolChybaNalezena = true;
            }
            #region check roku
            // 20201-12-30 nyni provedu doplnujici kontrolu - pokud absence je zanesena pres kalendarni rok, bude to brano jako chyba
            try
            {
                // If either date failed to parse, .Value throws and the empty catch skips the year
                // check; the parse errors are already reported. A range from late December into
                // January is rejected here.
                if (datDatumAbsenceOd.Value.Year != datDatumAbsenceDo.Value.Year)
                {
                    errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceOd_ED, "Rozsah absence musí být zadán v rámci kalendářního roku");
                    errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceDo_ED, "Rozsah absence musí být zadán v rámci kalendářního roku");
                    bolChybaNalezena = true;
                }
            }
            catch
            { }
            #endregion
            // nyni kontrola, jestli zadany datum neni v kolizi se zadanymi daty
            if (datDatumAbsenceOd.HasValue && datDatumAbsenceDo.HasValue)
            {
                // The overlap check runs only when both dates parsed, and it queries the database
                // once for each selected employee.
                foreach (DataGridViewRow rows in dataGridView_Zamestnanci.Rows)
                {
                    if (rows.DefaultCellStyle.BackColor != barvaPodkladu)
                    {
                        if (Convert.ToInt16(rows.Cells["colVyber"].Value) == 1)
                        {
                            if (rows.Cells["colZamestnanecID"].Value != null)
                            {
                                try
                                {
                                    // Header rows carry a null ID, so a selected row without an ID
                                    // is checked as employee 0.
                                    intZamestnanecID = Convert.ToInt32(rows.Cells["colZamestnanecID"].Value);
                                }
                                catch
                                {
                                    intZamestnanecID = 0;
                                }
                            }
                            else
                            {
                                intZamestnanecID = 0;
                            }

                            if (!KontrolaPrekrytiAbsence(intZamestnanecID, datDatumAbsenceOd.Value, datDatumAbsenceDo.Value, chkPrvniDenPolovinaDne_ED.Checked, chkPosledniDenPolovinaDne_ED.Checked))
                            {
                                // Yellow marks an employee whose new absence clashes; the row is
                                // still not ControlDark, so it keeps counting as an employee row.
                                rows.DefaultCellStyle.BackColor = Color.Yellow;
                                lstKolizniRadky.Add(rows);
                                errorProvider_frmHromadneVlozeniAbsence.SetError(dataGridView_Zamestnanci, "U žlutě podbarvených zaměstnanců je vkládaná absence v kolizi s jinou existující absencí");
                                bolChybaNalezena = true;
                            }
                            else
                            {
                                // Rows that pass are reset to white, so a highlight from an
                                // earlier attempt disappears once the clash is gone.
                                rows.DefaultCellStyle.BackColor = Color.White;
                            }
                        }
                    }
                }
            }
            // nyni provedu kontrolu dat - jestli je datum od <= datu do
            if (!String.IsNullOrEmpty(txtAbsenceOd_ED.Text) && !String.IsNullOrEmpty(txtAbsenceDo_ED.Text))
            {
                DateTime tmpDatOd;
                try
                {
                    tmpDatOd = DateTime.Parse(txtAbsenceOd_ED.Text, MyCultureInfo);
                    // Both texts are parsed again here; a parse failure only marks an error,
                    // because its message was already set above.
                    if (DateTime.Parse(txtAbsenceDo_ED.Text, MyCultureInfo) < tmpDatOd)
                    {
                        errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceDo_ED, "Datum počátku absence následuje po datu konce absence");
                        errorProvider_frmHromadneVlozeniAbsence.SetError(dtpAbsenceOd_ED, "Datum počátku absence následuje po datu konce absence");
                        bolChybaNalezena = true;
                    }
                }
                catch
                {
                    bolChybaNalezena = true;
                }
                // u jednodenni absence nemuze byt soucasne 1/2 dne u prvniho i posledniho dne
                if (datDatumAbsenceOd == datDatumAbsenceDo && chkPrvniDenPolovinaDne_ED.Checked && chkPosledniDenPolovinaDne_ED.Checked)
                {
                    errorProvider_frmHromadneVlozeniAbsence.SetError(chkPosledniDenPolovinaDne_ED, "U jednodenní dovolené nemůže být současně 1/2 dne u prvního i posledního dne dovolené");
                    bolChybaNalezena = true;
                }
            }
            // nyni zkontroluju combo pro druh absence
            if (String.IsNullOrEmpty(cmbDruhAbsence.Text))
            {
                errorProvider_frmHromadneVlozeniAbsence.SetError(cmbDruhAbsence, "Není zadán druh absence");
                bolChybaNalezena = true;
            }
            else
            {
                errorProvider_frmHromadneVlozeniAbsence.SetError(cmbDruhAbsence, "");
            }
            //pokud absence neni oznacena jako neschvalena, zkontroluju pravo uzivatele na vybrane zamestnance
            if (!bolNeschvalenaAbsence)
            {
                // Absences flagged as unapproved skip this check; approved ones need right level 2
                // for every selected employee.
                foreach (DataGridViewRow rows in dataGridView_Zamestnanci.Rows)
                {
                    if (rows.DefaultCellStyle.BackColor != barvaPodkladu)
                    {
                        if (Convert.ToInt16(rows.Cells["colVyber"].Value) == 1)
                        {
                            if (rows.Cells["colZamestnanecID"].Value != null)
                            {
                                try
                                {
                                    intZamestnanecID = Convert.ToInt32(rows.Cells["colZamestnanecID"].Value);
                                }
                                catch
                                {
                                    intZamestnanecID = 0;
                                }
                            }
                            else
                            {
                                intZamestnanecID = 0;
                            }
                            // Any level other than 2, including the 0 returned for an employee-0
                            // row, marks the row yellow and blocks the insert.
                            if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) != 2)
                            {
                                // The rows walked here are the same ones the overlap loop
                                // coloured, so this loop's yellow or white replaces the colour set
                                // there.
                                rows.DefaultCellStyle.BackColor = Color.Yellow;
                                errorProvider_frmHromadneVlozeniAbsence.SetError(dataGridView_Zamestnanci, (lstKolizniRadky.Count > 0 ? "U žlutě podbarvených zaměstnanců je vkládaná absence v kolizi s jinou existující absencí" + Environment.NewLine : "") + "U žlutě podbarvených zaměstnanců můžete vkládat jen neschválené absence");
                                bolChybaNalezena = true;
                            }
                            else if (!lstKolizniRadky.Contains(rows))
                            {
                                rows.DefaultCellStyle.BackColor = Color.White;
                            }
                        }
                    }
                }
            }
            // exit sub
            if (bolChybaNalezena)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// Vlozim absence vybranym zamestnancum do DB v ramci jedne transakce
        /// </summary>
        private string HromadneVlozeniAbsence()
        {
            string strResult = string.Empty;
            int intVytvorilUzivatelID;
            int intZamestnanecID;
            int intDruhAbsenceID = 0;
            DateTime? datDatumAbsenceOdNew = null;
            DateTime? datDatumAbsenceDoNew = null;
            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;
            bool bolVcetneDnuVolna = false;
            bool bolNeschvalenaAbsence = false;
            Double dblPrvniDenAbsenceHod = 0;
            Double dblPosledniDenAbsenceHod = 0;
            string strPoznamka = string.Empty;
            Color barvaPodkladu = SystemColors.ControlDark;
            CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");

            //2020-10-20
            intVytvorilUzivatelID = ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value;
            ClassSpolecneMetody.SvatkyVolneDny(datZobrazovaneObdobiOd.Year);

            // CheckData has already rejected an empty combo, so SelectedItem is an absence-type
            // item here.
            intDruhAbsenceID = ((ClassLstOverride.lstDruhAbsence)cmbDruhAbsence.SelectedItem).intDruhAbsenceID;
            // nyni nactu a zkontroluju buynky pro vkladani dat
            #region load Textboxy
            if (!String.IsNullOrEmpty(txtAbsenceOd_ED.Text))
            {
                try
                {
                    // Re-parsed with the same culture as CheckData, so the values that passed
                    // validation are the ones saved.
                    datDatumAbsenceOdNew = DateTime.Parse(txtAbsenceOd_ED.Text, MyCultureInfo);
                }
                catch
                {
                    datDatumAbsenceOdNew = null;
                }

            }
            if (!String.IsNullOrEmpty(txtAbsenceDo_ED.Text))
            {
                try
                {
                    datDatumAbsenceDoNew = DateTime.Parse(txtAbsenceDo_ED.Text, MyCultureInfo);
                }
                catch
                {
                    datDatumAbsenceDoNew = null;
                }
            }

            if (!String.IsNullOrEmpty(txtPrvniDenNepritomnostHod_ED.Text))
            {
                try
                {
                    dblPrvniDenAbsenceHod = Convert.ToDouble(txtPrvniDenNepritomnostHod_ED.Text);
                }
                catch
                {
                    dblPrvniDenAbsenceHod = 0;
                }
            }
            {
                if (!String.IsNullOrEmpty(txtPosledniDenNepritomnostHod_ED.Text))
                    try
                    {
                        dblPosledniDenAbsenceHod = Convert.ToDouble(txtPosledniDenNepritomnostHod_ED.Text);
                    }
                    catch
                    {
                        dblPosledniDenAbsenceHod = 0;
                    }
            }
            bolPrvniDenPolovinaDne = chkPrvniDenPolovinaDne_ED.Checked;
            bolPosledniDenPolovinaDne = chkPosledniDenPolovinaDne_ED.Checked;
            bolVcetneDnuVolna = chkVcetneDnuVolna_ED.Checked;
            bolNeschvalenaAbsence = chkNeschvalenaAbsence_ED.Checked;
            // The note is trimmed; the text box limits it to 255 characters.
            strPoznamka = txtPoznamka_ED.Text.Trim();
            #endregion

            //open connection
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // One connection and one transaction serve every insert, so either all employees get
            // the absence or, after a rollback, none do.
            dbConnection.Open();
            //create instance of dbTransaction for insert
            SqlTransaction TransakceHromadneVlozeni = dbConnection.BeginTransaction();

            // Header rows are skipped by colour, and only ticked employee rows are inserted.
            try
            {
            foreach (DataGridViewRow rows in dataGridView_Zamestnanci.Rows)
            {
                if (rows.DefaultCellStyle.BackColor != barvaPodkladu)
                {
                    if (Convert.ToInt16(rows.Cells["colVyber"].Value) == 1)
                    {
                        intZamestnanecID = Convert.ToInt32(rows.Cells["colZamestnanecID"].Value);

                        // .Value is safe here because CheckData only passes when both dates
                        // parsed.
                        strResult = ZapisDataDoDB(dbConnection, TransakceHromadneVlozeni, intVytvorilUzivatelID, intZamestnanecID, intDruhAbsenceID, datDatumAbsenceOdNew.Value, datDatumAbsenceDoNew.Value, bolPrvniDenPolovinaDne, bolPosledniDenPolovinaDne, dblPrvniDenAbsenceHod, dblPosledniDenAbsenceHod, bolVcetneDnuVolna, bolNeschvalenaAbsence, strPoznamka);
                        if (strResult == "Cancel")
                        {
                            strResult = "Cancel";
                            // On Cancel the transaction is rolled back and the connection closed
                            // at once, so rows already written for earlier employees are
                            // discarded.
                            TransakceHromadneVlozeni.Rollback();
                            TransakceHromadneVlozeni.Dispose();
                            dbConnection.Close();
                            return strResult;
                        }
                    }
                }
                // Set after every grid row, so after the loop the result reads OK unless Cancel
                // returned early.
                strResult = "OK";
            }
            }
            catch (Exception ex)
            {
                try
                {
                    TransakceHromadneVlozeni.Rollback();
                }
                catch
                { }
                TransakceHromadneVlozeni.Dispose();
                dbConnection.Close();
                MessageBox.Show("Hromadné vkládání událostí se nezdařilo." + Environment.NewLine + Environment.NewLine + ex.Message, ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "Error";
            }
            if (strResult == "OK")
            {
                // The commit makes every insert visible at once.
                TransakceHromadneVlozeni.Commit();
            }
            else if (strResult == "Cancel")
            {
                TransakceHromadneVlozeni.Rollback();
            }
            // The transaction is disposed and the connection closed on both the commit and the
            // rollback path.
            TransakceHromadneVlozeni.Dispose();
            dbConnection.Close();
            return strResult;
        }
        /// <summary>
        /// Zapise absenci zamestnance do DB v ramci predaneho spojeni a transakce
        /// </summary>
        private string ZapisDataDoDB(SqlConnection dbConnection, SqlTransaction TransakceHromadneVlozeniAbsence, int intVytvorilUzivatelID, int intZamestnanecID, int intDruhAbsenceID, DateTime datDatumAbsenceOd, DateTime datDatumAbsenceDo, bool bolPrvniDenPolovinaDne, bool bolPosledniDenPolovinaDne, double dblPrvniDenAbsenceHod, double dblPosledniDenAbsenceHod, bool bolVcetneDnuVolna, bool bolNeschvalenaAbsence, string strPoznamka)
        {
            string strKontrolaAbsence = string.Empty;

            // One INSERT adds one absence row for one employee, with all values sent as
            // parameters.
            string strSQLcommandText = "INSERT INTO tblAbsence (ZamestnanecID, VytvorilUzivatelID, DruhAbsenceID,  DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne, PrvniDenAbsenceHod, PosledniDenAbsenceHod, VcetneDnuVolna, Neschvaleno, Poznamka) ";
            string strParametry = string.Empty;

            strParametry = string.Empty;
            strParametry += "@ZamestnanecID, ";
            strParametry += "@VytvorilUzivatelID, ";
            strParametry += "@DruhAbsenceID, ";
            strParametry += "@DatumOd, ";
            strParametry += "@DatumDo, ";
            strParametry += "@PrvniDenPolovinaDne, ";
            strParametry += "@PosledniDenPolovinaDne, ";
            strParametry += "@PrvniDenAbsenceHod, ";
            strParametry += "@PosledniDenAbsenceHod, ";
            strParametry += "@VcetneDnuVolna, ";
            strParametry += "@Neschvaleno, ";
            strParametry += "@Poznamka, ";
            // Cuts the trailing ", " from the last placeholder: "... @Neschvaleno, @Poznamka, "
            // becomes "... @Neschvaleno, @Poznamka " before it is wrapped in VALUES ( ).
            strParametry = strParametry.Substring(0, strParametry.Length - 2) + " ";
            strParametry = "VALUES (" + strParametry + ")";

            // The command must be bound to the shared transaction; SqlClient refuses to run a
            // command without it while the connection has a pending local transaction.
            using (SqlCommand dbCommandWrite = new SqlCommand(strSQLcommandText + strParametry, dbConnection, TransakceHromadneVlozeniAbsence))
            {
                dbCommandWrite.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                dbCommandWrite.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", intVytvorilUzivatelID));
                dbCommandWrite.Parameters.Add(new SqlParameter("@DruhAbsenceID", intDruhAbsenceID));
                dbCommandWrite.Parameters.Add(new SqlParameter("@DatumOd", datDatumAbsenceOd));
                dbCommandWrite.Parameters.Add(new SqlParameter("@DatumDo", datDatumAbsenceDo));
                dbCommandWrite.Parameters.Add(new SqlParameter("@PrvniDenPolovinaDne", bolPrvniDenPolovinaDne));
                dbCommandWrite.Parameters.Add(new SqlParameter("@PosledniDenPolovinaDne", bolPosledniDenPolovinaDne));
                dbCommandWrite.Parameters.Add(new SqlParameter("@PrvniDenAbsenceHod", dblPrvniDenAbsenceHod));
                dbCommandWrite.Parameters.Add(new SqlParameter("@PosledniDenAbsenceHod", dblPosledniDenAbsenceHod));
                dbCommandWrite.Parameters.Add(new SqlParameter("@VcetneDnuVolna", bolVcetneDnuVolna));
                dbCommandWrite.Parameters.Add(new SqlParameter("@Neschvaleno", bolNeschvalenaAbsence));
                dbCommandWrite.Parameters.Add(new SqlParameter("@Poznamka", strPoznamka));

                // set null into cells in DB, if control is with empty value
                foreach (IDataParameter param in dbCommandWrite.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                dbCommandWrite.ExecuteNonQuery();

                // nyni budu pocitat pocet vlozenych zaznamu
                intCelkovyPocetVlozenychZaznamu += 1;
            }
            // Returns the initial empty string; the caller compares the result only against
            // Cancel.
            return strKontrolaAbsence;
        }
        /// <summary>
        /// Funkce po uzavreni combo - provede prepocet poctu dnu absence
        /// </summary>
        private void dtpAbsenceOd_ED_CloseUp(object sender, EventArgs e)
        {
            //nejdrive orpavim text v textboxu (nahraje se puvodni hodnota)
            if (bolDataZmenena == true)
            {
                // Copies the picker value into the text box in dd.MM.yyyy, the same format the
                // parsers and the validator expect.
                txtAbsenceOd_ED.Text = String.Format("{0:dd.MM.yyyy}", dtpAbsenceOd_ED.Value);
                datZobrazovaneObdobiOd = dtpAbsenceOd_ED.Value;
                NastavLogikuOvladacichPrvku();
                VypocitejDelkuAbsence();
            }
        }
        /// <summary>
        /// Testovani zmeny hodnoty v dtpAbsenceOd
        /// </summary>
        private void dtpAbsenceOd_ED_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while the form loads are ignored, so only user edits mark the data as
            // changed.
            if (bolFormIsLoading == false)
            {
                bolDataZmenena = true;
            }
        }
        /// <summary>
        /// Funkce po uzavreni combo - provede prepocet poctu dnu absence
        /// </summary>
        private void dtpAbsenceDo_ED_CloseUp(object sender, EventArgs e)
        {
            //nejdrive orpavim text v textboxu (nahraje se puvodni hodnota)
            if (bolDataZmenena == true)
            {
                txtAbsenceDo_ED.Text = String.Format("{0:dd.MM.yyyy}", dtpAbsenceDo_ED.Value);
                datZobrazovaneObdobiDo = dtpAbsenceDo_ED.Value;
                NastavLogikuOvladacichPrvku();
                VypocitejDelkuAbsence();
            }
        }
        /// <summary>
        /// Testovani zmeny hodnoty v dtpAbsenceDo
        /// </summary>
        private void dtpAbsenceDo_ED_ValueChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == false)
            {
                bolDataZmenena = true;
            }
        }
        /// <summary>
        /// Potvrzeni vkladani dat pomoci klavesnice
        /// </summary>
        private void txtAbsenceOd_ED_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control so Validating and Validated run as they do
            // when focus leaves; Handled stops the key from reaching the text box.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Testovani zmeny hodnoty v txtAbsenceOd - dochazi ke zmene textboxu, pokud se pri zadani hodnoty provede ENT, event LostFocus se neprovede. Proto je doplene i tato udalost
        /// </summary>
        private void txtAbsenceOd_ED_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            bolDataZmenena = true;
        }
        /// <summary>
        /// Po validaci textboxu prepocitam delku absence
        /// </summary>
        private void txtAbsenceOd_ED_Validated(object sender, EventArgs e)
        {
            VypocitejDelkuAbsence();
        }
        /// <summary>
        /// Validace textboxu s datem pocatku absence
        /// </summary>
        private void txtAbsenceOd_ED_Validating(object sender, CancelEventArgs e)
        {
            // Checks the text against the dd.MM.yyyy format and reports through the error and
            // warning providers; the other arguments are passed as they stand.
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmHromadneVlozeniAbsence, warningProvider_frmHromadneVlozeniAbsence, sender, e);
        }
        /// <summary>
        /// Potvrzeni vkladani dat pomoci klavesnice
        /// </summary>
        private void txtAbsenceDo_ED_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Testovani zmeny hodnoty v txtAbsenceDo - dochazi ke zmene textboxu, pokud se pri zadani hodnoty provede ENT, event LostFocus se neprovede. Proto je doplene i tato udalost
        /// </summary>
        private void txtAbsenceDo_ED_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            bolDataZmenena = true;
        }
        /// <summary>
        /// Po validaci textboxu prepocitam delku absence
        /// </summary>
        private void txtAbsenceDo_ED_Validated(object sender, EventArgs e)
        {
            VypocitejDelkuAbsence();
        }
        /// <summary>
        /// Validace textboxu s datem konce absence
        /// </summary>
        private void txtAbsenceDo_ED_Validating(object sender, CancelEventArgs e)
        {
            // Same check as the start-date box, with the same arguments.
            mirator.CheckData.DateField(DateTime.Today, "dd.MM.yyyy", false, 0, false, 0, false, errorProvider_frmHromadneVlozeniAbsence, warningProvider_frmHromadneVlozeniAbsence, sender, e);
        }
        /// <summary>
        /// Funkce pro vypocet poctu dnu absence, a pracovnich dnu
        /// </summary>
        private void VypocitejDelkuAbsence()
        {
            DateTime datDatumOd;
            DateTime datDatumDo;
            bool bolPrvniDenPolovinaDne = false;
            bool bolPosledniDenPolovinaDne = false;
            bool bolVcetneDnuVolna = false;
            CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");

            try
            {
                //nejpreve nactu datumy
                datDatumOd = DateTime.Parse(txtAbsenceOd_ED.Text, MyCultureInfo);
                datDatumDo = DateTime.Parse(txtAbsenceDo_ED.Text, MyCultureInfo);
                //nacitani hodnot  - pokud je datum zadane ve spatnem formatu, bude vyvolana vynimka
                bolPrvniDenPolovinaDne = chkPrvniDenPolovinaDne_ED.Checked;
                bolPosledniDenPolovinaDne = chkPosledniDenPolovinaDne_ED.Checked;
                bolVcetneDnuVolna = chkVcetneDnuVolna_ED.Checked;
                // Syncing the pickers to the typed dates raises their ValueChanged, which sets
                // bolDataZmenena once loading is over.
                dtpAbsenceOd_ED.Value = datDatumOd;
                dtpAbsenceDo_ED.Value = datDatumDo;
            }
            catch
            {
                //pokud je v prvnim / druhem poli text, ktery nelze konvertovat, vysledky vymazu
                txtAbsenceCelkemDnu.Text = string.Empty;
                txtAbsenceCelkemPracovnichDnu.Text = string.Empty;
                return;
            }

            try  {Double.Parse(txtPrvniDenNepritomnostHod_ED.Text);  }
            catch    { }
            
            try  {Double.Parse(txtPosledniDenNepritomnostHod_ED.Text);    }
            catch    {      }

            // vypocet provede spolecna funkce pro pocet dnu absence
            ClassAbsence.AbsencePocetDnu dny = new ClassAbsence.AbsencePocetDnu(datDatumOd,datDatumDo, bolPrvniDenPolovinaDne, bolPosledniDenPolovinaDne, bolVcetneDnuVolna);
            // Shown with ToString in the current culture; these totals are for display only and
            // are not saved.
            txtAbsenceCelkemDnu.Text = dny.dblAbsenceCelkemDnu.ToString();
            txtAbsenceCelkemPracovnichDnu.Text = dny.dblAbsenceCelkemPracovnichDnu.ToString();
        }
        /// <summary>
        /// Po zmene druhu absence nastavim dostupnost ovladacich prvku
        /// </summary>
        private void cmbDruhAbsence_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == false)
            {
                bolDataZmenena = true;
            }
            // Runs even during load, so the controls match whatever type is selected at that
            // moment.
            NastavLogikuOvladacichPrvku();
        }
        /// <summary>
        /// Funkce na nastaveni dostupnosti ovladacich prvku formulare
        /// </summary>
        private void NastavLogikuOvladacichPrvku()
        {
            //nejdrive ziskam hodnotu z cmb o typu dilci absence
            int intTypDilciAbsence = 0;
            try
            {
                // With no item selected the cast yields null, reading the field throws, and the
                // empty catch leaves type 0, which disables all partial-day controls.
                intTypDilciAbsence = ((ClassLstOverride.lstDruhAbsence)cmbDruhAbsence.SelectedItem).intTypDilciAbsence;
            }
            catch
            { }
            // stejne tak zjistim jeslti se jedna o absenci presahujici obdobi vice dnu
            DateTime? datDatumOdAbsence=null;
            DateTime? datDatumDoAbsence=null;
            bool bolJednodenniAbsence = false;
            CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");
            try
            {
                datDatumOdAbsence = DateTime.Parse(txtAbsenceOd_ED.Text, MyCultureInfo);
                datDatumDoAbsence = DateTime.Parse(txtAbsenceDo_ED.Text, MyCultureInfo);
                // The range counts as single-day only when both dates parse and are equal; any
                // parse failure keeps it multi-day.
                if (datDatumOdAbsence.Value == datDatumDoAbsence.Value)
                {
                    bolJednodenniAbsence = true;
                }
            }
            catch
            { }

            //pokud se jedna o dilci absenci v delce (0.5, 1 nebo 2 dny)
            if (intTypDilciAbsence == 1)
            {
                // Type 1 works in half days: the half-day boxes are enabled and the hour boxes are
                // disabled and cleared.
                chkPrvniDenPolovinaDne_ED.Enabled = true;
                txtPrvniDenNepritomnostHod_ED.Enabled = false;
                //u jednodenni absence neni posledni den dostupny
                if (bolJednodenniAbsence)
                {
                    // For a single-day absence only the first-day half can apply, so the last-day
                    // box is unticked and disabled.
                    chkPosledniDenPolovinaDne_ED.Enabled = false;
                    txtPosledniDenNepritomnostHod_ED.Enabled = false;
                    chkPosledniDenPolovinaDne_ED.Checked = false;
                }
                else
                {
                    chkPosledniDenPolovinaDne_ED.Enabled = true;
                    txtPosledniDenNepritomnostHod_ED.Enabled = false;
                }
                // Clearing the text raises TextChanged, which marks the data as changed after
                // loading.
                txtPrvniDenNepritomnostHod_ED.Text = null;
                txtPosledniDenNepritomnostHod_ED.Text = null;
            }
            //pokud se jedna o dilci absenci zadavanou v hodinach
            else if (intTypDilciAbsence == 2)
            {
                chkPrvniDenPolovinaDne_ED.Enabled = false;
                // Type 2 works in hours: the hour boxes are enabled and both half-day boxes are
                // unticked and disabled.
                txtPrvniDenNepritomnostHod_ED.Enabled = true;
                //u jednodenni absence neni posledni den dostupny
                if (bolJednodenniAbsence)
                {
                    chkPosledniDenPolovinaDne_ED.Enabled = false;
                    txtPosledniDenNepritomnostHod_ED.Enabled = false;
                    // For a single day only the first-day hours apply, so the last-day hours are
                    // cleared.
                    txtPosledniDenNepritomnostHod_ED.Text = null;
                }
                else
                {
                    chkPosledniDenPolovinaDne_ED.Enabled = false;
                    txtPosledniDenNepritomnostHod_ED.Enabled = true;
                }

                chkPrvniDenPolovinaDne_ED.Checked = false;
                chkPosledniDenPolovinaDne_ED.Checked = false;
            }
            else
            {
                // Any other type is a whole-day absence, so every partial-day control is disabled
                // and cleared.
                chkPrvniDenPolovinaDne_ED.Enabled = false;
                chkPosledniDenPolovinaDne_ED.Enabled = false;
                txtPrvniDenNepritomnostHod_ED.Enabled = false;
                txtPosledniDenNepritomnostHod_ED.Enabled = false;
                txtPrvniDenNepritomnostHod_ED.Text = null;
                txtPosledniDenNepritomnostHod_ED.Text = null;
                chkPrvniDenPolovinaDne_ED.Checked = false;
                chkPosledniDenPolovinaDne_ED.Checked = false;
            }
        }
        /// <summary>
        /// Funkce na kontrolu prekryti vkladane absence s existujicimi absencemi zamestnance v tabulce tblAbsence
        /// Vraci true, pokud zadna absence v obdobi neexistuje, nebo pokud se s jedinou nalezenou absenci doplnuji poloviny dne
        /// </summary>
        bool KontrolaPrekrytiAbsence(int intZamestnanecID, DateTime datDatumAnsenceOd, DateTime datDatumAnsenceDo, bool bolAbsencePrvniDenPolovinaDne, bool bolAbsencePosledniDenPolovinaDne)
        {
            // Despite its name, a true value here means the insert is allowed, and the method
            // returns it as such.
            bool bolKolize = false;
            DateTime datDatumTestOd = DateTime.MinValue;
            DateTime datDatumTestDo = DateTime.MinValue;
            CultureInfo MyCultureInfo = new CultureInfo("cs-CZ");
            bool bolTestPrvniDenPolovinaDne = false;
            bool bolTestPosledniDenPolovinaDne = false;
            int intPocetNalezenychAbsenci = 0;

            string strSqlText = string.Empty;
            string strSqlWhere = string.Empty;
            strSqlText = "SELECT DatumOd, DatumDo, PrvniDenPolovinaDne, PosledniDenPolovinaDne FROM tblAbsence ";
            // vyhledam vsechny absence zamestnance, ktere se s danym obdobim prekryvaji
            strSqlWhere = "WHERE ((ZamestnanecID = @ZamestnanecID AND DatumOd BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo) OR (ZamestnanecID = @ZamestnanecID AND DatumDo BETWEEN @DatumAbsenceOd AND @DatumAbsenceDo) OR ((ZamestnanecID = @ZamestnanecID AND @DatumAbsenceOd BETWEEN DatumOd AND DatumDo) OR (ZamestnanecID = @ZamestnanecID AND @DatumAbsenceDo BETWEEN DatumOd AND DatumDo)))";

            string strSqlSource = strSqlText + strSqlWhere;

            //open connection
            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // Each call opens its own connection outside the insert transaction, once per checked
            // employee.
            dbConnection.Open();

            using (SqlCommand dbTestAbsence = new SqlCommand(strSqlSource, dbConnection))
            {
                dbTestAbsence.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                dbTestAbsence.Parameters.Add(new SqlParameter("@DatumAbsenceOd", datDatumAnsenceOd));
                dbTestAbsence.Parameters.Add(new SqlParameter("@DatumAbsenceDo", datDatumAnsenceDo));

                SqlDataReader sqlNorDataReaderTestAbsence = dbTestAbsence.ExecuteReader();

                // No overlapping absence means the insert is allowed.
                if (sqlNorDataReaderTestAbsence.HasRows == false)
                {
                    bolKolize = true;
                    sqlNorDataReaderTestAbsence.Close();
                }
                else
                {
                    // Found ranges are allowed only when they share exactly one edge day and both
                    // absences take just half of that day; any other overlap leaves the result
                    // false.
                    while (sqlNorDataReaderTestAbsence.Read())
                    {
                        if (sqlNorDataReaderTestAbsence["DatumOd"] != DBNull.Value)
                        {
                            datDatumTestOd = Convert.ToDateTime(sqlNorDataReaderTestAbsence["DatumOd"], MyCultureInfo);
                        }
                        if (sqlNorDataReaderTestAbsence["PrvniDenPolovinaDne"] != DBNull.Value)
                        {
                            bolTestPrvniDenPolovinaDne = Convert.ToBoolean(sqlNorDataReaderTestAbsence["PrvniDenPolovinaDne"]);
                        }
                        if (sqlNorDataReaderTestAbsence["DatumDo"] != DBNull.Value)
                        {
                            datDatumTestDo = Convert.ToDateTime(sqlNorDataReaderTestAbsence["DatumDo"], MyCultureInfo);
                        }
                        if (sqlNorDataReaderTestAbsence["PosledniDenPolovinaDne"] != DBNull.Value)
                        {
                            bolTestPosledniDenPolovinaDne = Convert.ToBoolean(sqlNorDataReaderTestAbsence["PosledniDenPolovinaDne"]);
                        }
                        //pokud se jedna o 1denni absenci a bolAbsencePrvniDenPolovinaDne je true, plati pulden i pro posledni den
                        if (datDatumAnsenceOd == datDatumAnsenceDo & bolAbsencePrvniDenPolovinaDne == true)
                        {
                            // For a single-day absence the first-day half also counts as the
                            // last-day half, so it may touch an existing absence on either side.
                            bolAbsencePosledniDenPolovinaDne = true;
                        }

                        //vkladana absence zacina v den, kdy existujici konci - lze, pokud jsou oba dny jen 1/2 dne
                        if (datDatumAnsenceOd == datDatumTestDo)
                        {
                            if (bolAbsencePrvniDenPolovinaDne)
                            {
                                if (bolTestPosledniDenPolovinaDne)
                                {
                                    bolKolize = true;
                                }
                            }
                        }
                        //vkladana absence konci v den, kdy existujici zacina - lze, pokud jsou oba dny jen 1/2 dne
                        if (datDatumAnsenceDo == datDatumTestOd)
                        {
                            if (bolAbsencePosledniDenPolovinaDne)
                            {
                                if (bolTestPrvniDenPolovinaDne)
                                {
                                    bolKolize = true;
                                }
                            }
                        }

                        // A second overlapping absence always blocks the insert, whatever the
                        // first one allowed, and reading stops there.
                        intPocetNalezenychAbsenci += 1;
                        if (intPocetNalezenychAbsenci > 1)
                        {
                            bolKolize = false;
                            break;
                        }
                    }
                }
            }
            dbConnection.Close();
            return bolKolize;
        }
        /// <summary>
        /// Pokud je zaskrtnuty chkOznacitVse, provede se zaskrtnuti vsech checkboxu v DGV
        /// </summary>
        private void chkOznacitOdznacitVse_CheckedChanged(object sender, EventArgs e)
        {
            bool bolPoznamka;
            int intZamestnanecID = 0;
            string strJmenoZamestnancehoVOddeleni = null;
            // Raised so that the CellValueChanged events fired by the writes below do not cascade
            // through department groups.
            bolDgvCheckBoxOznacenProgramove = true;
             if (chkOznacitOdznacitVse.CheckState == CheckState.Checked)
            {
                bolPoznamka = true;
            }
            else
            {
                bolPoznamka = false;
            }

            foreach (DataGridViewRow rows in dataGridView_Zamestnanci.Rows)
            {
                // Writes a bool into header and employee rows alike; Convert.ToInt16 later reads
                // true as 1, so it behaves like the column's "1" and "0" values.
                rows.Cells["colVyber"].Value = bolPoznamka;

                try
                {
                    // Header rows have a null ID, which converts to 0; that is how rows with ID 0
                    // are sent to the department list below.
                    intZamestnanecID = Convert.ToInt32(rows.Cells["colZamestnanecID"].Value);
                }
                catch
                {
                    intZamestnanecID = 0;
                }
                try
                {
                    strJmenoZamestnancehoVOddeleni = Convert.ToString(rows.Cells["colZamestnanec"].Value);
                }
                catch
                {
                    strJmenoZamestnancehoVOddeleni = null;
                }
                if (intZamestnanecID > 0)
                {
                    // nyni ziskane id ulozim do listu vybranych zamestnancu
                    if (bolPoznamka == true && !lstSeznamOznacenychRadku.Contains(intZamestnanecID))
                    {
                        lstSeznamOznacenychRadku.Add(intZamestnanecID);
                    }

                    if (bolPoznamka == false && lstSeznamOznacenychRadku.Contains(intZamestnanecID))
                    {
                        lstSeznamOznacenychRadku.Remove(intZamestnanecID);
                    }
                }
                else
                {
                    //jedna se o oddeleni
                    // nyni ziskane oddeleni ulozim do listu vybranych oddeleni 
                    if (bolPoznamka == true && !lstSeznamOznacenychOddeleni.Contains(strJmenoZamestnancehoVOddeleni))
                    {
                        lstSeznamOznacenychOddeleni.Add(strJmenoZamestnancehoVOddeleni);
                    }

                    if (bolPoznamka == false && lstSeznamOznacenychOddeleni.Contains(strJmenoZamestnancehoVOddeleni))
                    {
                        lstSeznamOznacenychOddeleni.Remove(strJmenoZamestnancehoVOddeleni);
                    }
                }
            }
            // Cleared only at the end, so user clicks after this cascade again.
            bolDgvCheckBoxOznacenProgramove = false;
        }
        /// <summary>
        /// Zmena checkboxu v DGV se potvrdi ihned po kliknuti
        /// </summary>
        private void dataGridView_Zamestnanci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Without this commit a checkbox change is held in edit mode until the cell loses
            // focus, so CellValueChanged would not fire on the click itself.
            dataGridView_Zamestnanci.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Po zmene hodnoty v checkboxu - pokud se jedna o radek oddeleni, nastavi se stejna hodnota vsem zamestnancum oddeleni
        /// </summary>
        private void dataGridView_Zamestnanci_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int intZamestnanecID = 0;
            string strJmenoZamestnancehoVOddeleni = string.Empty;

            //pokud se checkbox meni programove, funkce se neprovadi (jinak by se zacyklila)
            if (e.RowIndex < 0)
            {
                return;
            }
            if (bolDgvCheckBoxOznacenProgramove)
            {
                return;
            }

            Color barvaOddeleni;
            Color barvaPodkladu = SystemColors.ControlDark;
            int intIndexPrvnihoprvku = e.RowIndex;
            int intPocetVsechRadku = dataGridView_Zamestnanci.Rows.Count;
            int intNovaHodnotaCheckBox = 0;
            int intAktualniCheckBoxOznacen = 0;
            // radek oddeleni se pozna podle barvy pozadi
            bolDgvCheckBoxOznacenProgramove = true;
            barvaOddeleni = dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].DefaultCellStyle.BackColor;
            // Only the ControlDark colour tells a department header apart from an employee row.
            if (barvaOddeleni == barvaPodkladu)  // radek je oddeleni
            {
                // The committed value is the column's "1" or "0" string, which Convert.ToInt16
                // turns into 1 or 0.
                intAktualniCheckBoxOznacen = Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colVyber"].Value);
                strJmenoZamestnancehoVOddeleni = Convert.ToString(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colZamestnanec"].Value);
                if (intAktualniCheckBoxOznacen == 1)
                {
                    intNovaHodnotaCheckBox = 1;
                    // pokud je 1 pridam do seznamu oddeleni s nastavenym oznacenim
                    if (!lstSeznamOznacenychOddeleni.Contains(strJmenoZamestnancehoVOddeleni))
                    {
                        lstSeznamOznacenychOddeleni.Add(strJmenoZamestnancehoVOddeleni);
                    }
                }
                else if (intAktualniCheckBoxOznacen == 0)
                {
                    intNovaHodnotaCheckBox = 0;
                    // pokud je 0 odeberu ze seznamu oddeleni s nastavenym oznacenim
                    if (lstSeznamOznacenychOddeleni.Contains(strJmenoZamestnancehoVOddeleni))
                    {
                        lstSeznamOznacenychOddeleni.Remove(strJmenoZamestnancehoVOddeleni);
                    }
                }
                // Starting at the header, each pass writes the header's new value into the current
                // row and then moves to the next one; the loop index and intIndexPrvnihoprvku
                // advance together.
                for (int index = intIndexPrvnihoprvku; index < intPocetVsechRadku; index++)
                {
                    dataGridView_Zamestnanci.Rows[index].Cells["colVyber"].Value = intNovaHodnotaCheckBox;
                    // Stops at the last grid row so the next-row reads below never go past the
                    // end.
                    if (intIndexPrvnihoprvku == intPocetVsechRadku - 1)
                    {
                        break;
                    }
                    intIndexPrvnihoprvku++;
                    intAktualniCheckBoxOznacen = Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colVyber"].Value);
                    barvaOddeleni = dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].DefaultCellStyle.BackColor;
                    //nacist data pro porovnani s prvkem v listu
                    try
                    {
                        intZamestnanecID = Convert.ToInt32(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colZamestnanecID"].Value);
                    }
                    catch
                    {
                        intZamestnanecID = 0;
                    }

                    if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colVyber"].Value) == 1)
                    {
                        dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colVyber"].Value = true;
                        if (intZamestnanecID > 0 && lstSeznamOznacenychRadku.Contains(intZamestnanecID))
                        {
                            lstSeznamOznacenychRadku.Remove(intZamestnanecID);
                        }
                    }
                    else
                    {
                        if (intZamestnanecID > 0 && !lstSeznamOznacenychRadku.Contains(intZamestnanecID))
                        {
                            lstSeznamOznacenychRadku.Add(intZamestnanecID);
                        }
                    }
                    // The next department's header ends the cascade before its checkbox is
                    // written. Example: ticking the header in row 0 with employees in rows 1 to 3
                    // and the next header in row 4 writes rows 0 to 3 and stops.
                    if (barvaOddeleni == barvaPodkladu)
                    {
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    intZamestnanecID = Convert.ToInt32(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colZamestnanecID"].Value);
                }
                catch
                {
                    intZamestnanecID = 0;
                }

                if (Convert.ToInt16(dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colVyber"].Value) == 1)
                {
                    // Replaces the "1" string with true; this write raises the handler again, but
                    // the flag stops the re-entry.
                    dataGridView_Zamestnanci.Rows[intIndexPrvnihoprvku].Cells["colVyber"].Value = true;
                    if (intZamestnanecID > 0 && !lstSeznamOznacenychRadku.Contains(intZamestnanecID))
                    {
                        lstSeznamOznacenychRadku.Add(intZamestnanecID);
                    }
                }
                else
                {
                    if (intZamestnanecID > 0 && lstSeznamOznacenychRadku.Contains(intZamestnanecID))
                    {
                        lstSeznamOznacenychRadku.Remove(intZamestnanecID);
                    }
                }
            }
            bolDgvCheckBoxOznacenProgramove = false;
        }
        private void txtPrvniDenNepritomnostHod_ED_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            // Any edit after loading marks the data as changed, just as the date boxes do.
            bolDataZmenena = true;
        }
        private void txtPrvniDenNepritomnostHod_ED_Validated(object sender, EventArgs e)
        {
            // Recalculates the totals once the hour value has passed validation.
            VypocitejDelkuAbsence();
        }
        private void txtPrvniDenNepritomnostHod_ED_Validating(object sender, CancelEventArgs e)
        {
            // Accepts values from 0 to 23.999 hours; a result of 2 shows the info box saying the
            // entry was converted from hour format to a decimal number, and any other result hides
            // it.
            if (ClassSpolecneMetody.TimeParseBagr("{0:#,##0.##}", 0, 23.999, errorProvider_frmHromadneVlozeniAbsence, sender, e) == 2)
            {
                txtInfoPrevodFormatu.Visible = true;
            }
            else
            {
                txtInfoPrevodFormatu.Visible = false;
            }
        }
        private void txtPosledniDenNepritomnostHod_ED_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            bolDataZmenena = true;
        }
        private void txtPosledniDenNepritomnostHod_ED_Validated(object sender, EventArgs e)
        {
            // Recalculates the totals once the last-day hours have passed validation.
            VypocitejDelkuAbsence();
        }
        private void txtPosledniDenNepritomnostHod_ED_Validating(object sender, CancelEventArgs e)
        {
            // Same range and info-box handling as for the first-day hours.
            if (ClassSpolecneMetody.TimeParseBagr("{0:#,##0.##}", 0, 23.999, errorProvider_frmHromadneVlozeniAbsence, sender, e) == 2)
            {
                txtInfoPrevodFormatu.Visible = true;
            }
            else
            {
                txtInfoPrevodFormatu.Visible = false;
            }
        }
        private void chkVcetneDnuVolna_ED_CheckedChanged(object sender, EventArgs e)
        {
            // Including days off changes the day totals, so they are recalculated on every toggle.
            VypocitejDelkuAbsence();
        }
    }
}
