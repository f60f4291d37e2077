/*
 * Lets the user enter or edit one text note for one employee on one date. The caller must set
 * intZamestnanecID and datDatumPoznamky before the form loads, because Load passes them to
 * ClassPrichodyOdchody.JePoznamkaDne. A result of zero selects insert mode. Any other result is
 * kept as the note ID, and that note's text is loaded into the text box. OK checks that the text
 * is not blank, then runs either a parameterized INSERT or an UPDATE on tblDochazkaPoznamky over a
 * new connection, and closes the form.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmPoznamkaDne_Editace : Form
    {
        /// <summary>
        /// Employee and date that identify the note; both are read in Load and written by the
        /// INSERT.
        /// </summary>
        public int intZamestnanecID { get; set; }
        /// <summary>
        /// Filled only in edit mode; the UPDATE uses it in its WHERE clause.
        /// </summary>
        public int intPoznamkaID { get; set; }
        public String strPoznamka { get; set; }
        public DateTime datDatumPoznamky { get; set; }

        // řízení zpracování dat/akcí
        public Boolean bolPoznamkaInsert = false;
        /// <summary>
        /// Only Load sets these flags, and it sets exactly one of them; if neither is set, OK
        /// closes without saving.
        /// </summary>
        public Boolean bolPoznamkaEdit = false;

        public frmPoznamkaDne_Editace()
        {
            InitializeComponent();
        }

        private void frmPoznamkaDne_Editace_Load(object sender, EventArgs e)
        {
            // Zero means no note exists for this employee and date.
            int intPoznamkaFound = ClassPrichodyOdchody.JePoznamkaDne(intZamestnanecID, datDatumPoznamky);
            if (intPoznamkaFound == 0)
            {
                bolPoznamkaInsert = true;
                return;
            }
            else
            {
                bolPoznamkaEdit = true;
                intPoznamkaID = intPoznamkaFound;

                //načtu co je v záznamu
                ClassPrichodyOdchody.PoznamkaDne poznam = new ClassPrichodyOdchody.PoznamkaDne(intPoznamkaID);
                txtPoznamka.Text = poznam.strPoznamka;
                // Holds the loaded text until OK replaces it with the trimmed text box value.
                strPoznamka = poznam.strPoznamka;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the form stays open and the error icon marks the text box.
            if (CheckData() == false)
            {
                return;
            }
            
            // The save methods read and trim txtPoznamka again themselves rather than using this
            // property.
            strPoznamka = txtPoznamka.Text.Trim();
            
            // je to insert 
            if (bolPoznamkaInsert == true)
            {
                ZapisDataDoDB();
            }
            // je to edit
            else if (bolPoznamkaEdit == true)
            {
                ZmenDataVDB();
            }
            // Closes after either branch; this handler sets no DialogResult of its own.
            Close();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool CheckData()
        {
            bool bolChyba = false;

            // Clears any earlier error first, so a corrected field loses its icon on the next
            // check.
            errorProvider1.Clear();

            // kontrola že je zadaná poznámka
            if (string.IsNullOrWhiteSpace(txtPoznamka.Text))
            {
                // Whitespace-only text counts as empty, so the trimmed note saved later is never
                // blank.
                errorProvider1.SetError(txtPoznamka, "Není zadána poznámka");
                bolChyba = true;
            }

            if (bolChyba == true) return false;
            return true;
        }

        private void ZapisDataDoDB()
        {
            string strINSERTCasKod = string.Empty;
            string strINSERTOstatniSloupceKod = string.Empty;

            // příkaz pro vložení dat
            string strSqlPrikaz = "INSERT INTO tblDochazkaPoznamky (ZamestnanecID, Datum, Poznamka, VytvorilUzivatelID) ";

            // příkaz zbytek
            strINSERTCasKod = string.Empty;
            // Each placeholder ends with ", " so that the trim below removes only the last
            // separator.
            strINSERTCasKod += "@ZamestnanecID, ";
            strINSERTCasKod += "@Datum, ";
            strINSERTCasKod += "@Poznamka, ";
            strINSERTCasKod += "@VytvorilUzivatelID, ";
            // Drops the final two characters, so "@VytvorilUzivatelID, " becomes
            // "@VytvorilUzivatelID " before the list is wrapped in VALUES ( ).
            strINSERTCasKod = strINSERTCasKod.Substring(0, strINSERTCasKod.Length - 2) + " ";

            strINSERTOstatniSloupceKod = "VALUES (" + strINSERTCasKod + ")";

            // složený příkaz
            string strInsertPrikazKompletni = strSqlPrikaz + strINSERTOstatniSloupceKod;

            // provedení uložení
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            conn.Open();

            using (SqlCommand cmd = new SqlCommand(strInsertPrikazKompletni, conn))
            {
                // priprava parametru
                cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                cmd.Parameters.Add(new SqlParameter("@Datum", datDatumPoznamky));
                cmd.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value));

                // projde parametry a kde je hodnota NULL, tak přiřadí DBNull
                foreach (SqlParameter par in cmd.Parameters)
                {
                    // Converts any null parameter value to DBNull so ADO.NET sends SQL NULL; the
                    // note text is already checked as non-blank.
                    if (par.Value == null) par.Value = DBNull.Value;
                }

                // proveď uložení
                cmd.ExecuteNonQuery();
            }
            // uzavřu spojení
            conn.Close();
            }
        }

        private void ZmenDataVDB()
        {
            // inicializace programu pro data update
            string strProgramUpdate = string.Empty;
            string strWhereCondition = string.Empty;
            // Local machine time is stored as the last edit timestamp.
            DateTime datZmenaCasuZaznamu = DateTime.Now;

            strProgramUpdate = "UPDATE tblDochazkaPoznamky SET ";
            strWhereCondition = " WHERE (PoznamkaID = @PoznamkaID)";

            strProgramUpdate += "Poznamka = @Poznamka, ";
            strProgramUpdate += "EditovalUzivatelID     = @EditovalUzivatelID, ";
            strProgramUpdate += "TS_PosledniCasEditace = @TS_PosledniCasEditace, ";

            // zkráceno o poslední čárku a zakončení mezerou
            strProgramUpdate = strProgramUpdate.Substring(0, strProgramUpdate.Length - 2) + " ";
            // The WHERE clause is appended only after the trailing ", " is trimmed, giving "...
            // TS_PosledniCasEditace = @TS_PosledniCasEditace  WHERE (PoznamkaID = @PoznamkaID)".
            strProgramUpdate += strWhereCondition;

            // provedení uložení
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            conn.Open();

            using (SqlCommand cmd = new SqlCommand(strProgramUpdate, conn))
            {
                // priprava parametru
                cmd.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka.Text.Trim()));
                cmd.Parameters.Add(new SqlParameter("@EditovalUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID.Value));
                cmd.Parameters.Add(new SqlParameter("@TS_PosledniCasEditace", datZmenaCasuZaznamu));
                // Uses the ID found in Load, so only the one existing note for this employee and
                // date is changed.
                cmd.Parameters.Add(new SqlParameter("@PoznamkaID", intPoznamkaID));

                // projde parametry a kde je hodnota NULL, tak přiřadí DBNull
                foreach (SqlParameter par in cmd.Parameters)
                {
                    if (par.Value == null) par.Value = DBNull.Value;
                }

                // proveď uložení a uzavři spojení
                cmd.ExecuteNonQuery();
            }
            conn.Close();
            }
        }

    }
}
