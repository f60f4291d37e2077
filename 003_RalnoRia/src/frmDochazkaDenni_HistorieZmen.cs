/*
 * Shows the change history of one arrival/departure event, chosen by intUdalostID, in a read-only
 * dialog. On Load the header boxes get the employee name and event date, then the grid is filled.
 * The first grid row is built from the event's current record and shaded grey. The rows below come
 * from the change table, newest first. A COUNT query runs before the reader so that the last row
 * read, the oldest one, can be rewritten as the creation row.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using RalnoRia.Properties;

namespace RalnoRia
{
    public partial class frmDochazkaDenni_HistorieZmen : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads. While it is 0, both load methods return
        /// at once, so the header boxes and the grid stay empty.
        /// </summary>
        public int intUdalostID { get; set; }

        public frmDochazkaDenni_HistorieZmen()
        {
            InitializeComponent();
        }

        private void frmDochazkaDenni_HistorieZmen_Load(object sender, EventArgs e)
        {
            // Header first, then grid. Each method builds its own PrichodOdchod from the same
            // intUdalostID, so the event record is loaded twice.
            DoplnZahlaviHistorieZmen();

            ZobrazHistoriiZmen();
        }

        private void DoplnZahlaviHistorieZmen()
        {
            if (intUdalostID == 0) return;

            var prichodOdchod = new ClassPrichodyOdchody.PrichodOdchod(intUdalostID);

            // The name is formatted according to the global setting
            // ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance.
            txtZamestnanec.Text = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID((int)prichodOdchod.intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            // Shows only the date part: two-digit day, two-digit month and four-digit year,
            // separated by a dot and a space.
            txtDatumPrichoduOdchodu.Text = string.Format("{0:dd. MM. yyyy}", prichodOdchod.datDatumCas);
        }

        /// <summary>
        /// Zobrazí historii záznamu
        /// Data zobrazí v pořadí od aktuálních (vrchní záznam v datagridu) k historickým (spodní záznam)
        ///
        /// Seskupeno dle: ZamestnanecID, DatumCasUdalosti (datum události)
        ///
        /// </summary>
        private void ZobrazHistoriiZmen()
        {
            //-----------------------------------------
            // DEKLARACE A NULOVÁNÍ PROMĚNNÝCH
            //-----------------------------------------
            int? intZmenaID = null;
            // Working variables are reused for the first row and then for every reader row, so the
            // loop resets them before each row.
            int intZmenaZdrojID = 0;
            DateTime? datCasEditace = null;
            DateTime? datDatumCas = null;
            string strUzivatelJmeno = string.Empty;
            string strTypPrichoduOdchoduNazev = string.Empty;
            string strPoznamka = string.Empty;

            int intPocetZaznamu = 0;
            int intCitac = 0;

            // One icon per source ID, shown in the colZdroj image column. The same Bitmap
            // instances are shared by every row.
            Bitmap bitGalsanixIco = new Bitmap(Resources.ico_galsanix_16x16.ToBitmap());
            Bitmap bitEditovanoAplikaciIco = new Bitmap(Resources.ico_galsanix_edited_16x16.ToBitmap());
            Bitmap bitEditovanoUzivatelemIco = new Bitmap(Resources.ico_user_16x16.ToBitmap());
            Bitmap bitImportovanoJA100Ico = new Bitmap(Resources.ico_galsanix_imported_16x16.ToBitmap());
            Bitmap bitVytvorenoProgramemIco = new Bitmap(Resources.ico_app_inserted_16x16.ToBitmap());
            Image objIco = null;

            // This guard sits after the bitmaps are created, so they are created even when no
            // history is shown.
            if (intUdalostID == 0) return;

            // Clearing first makes the current-state row below always Rows[0].
            dataGridViewHistorieZmen.Rows.Clear();

            var prichodOdchod = new ClassPrichodyOdchody.PrichodOdchod(intUdalostID);

            // Autor editace, pokud není zjištěn, autora vytvoření
            if (prichodOdchod.intNaposledyEditovalUzivatelID != null)
            {
                // Despite its name, intZmenaID holds a user ID here. It takes the last editor,
                // else the creator, else null, and is passed to Uzivatel below.
                intZmenaID = prichodOdchod.intNaposledyEditovalUzivatelID;
            }
            else if (prichodOdchod.intVytvorilUzivatelID != null)
            {
                intZmenaID = prichodOdchod.intVytvorilUzivatelID;
            }
            else
            {
                intZmenaID = null;
            }

            // Čas editace, pokud není zjištěn, čas vytvoření
            if (prichodOdchod.datTS_PosledniCasEditace == null)
            {
                // With no recorded edit time, the creation time is shown instead.
                datCasEditace = prichodOdchod.datTS_CasVytvoreni;
            }
            else
            {
                datCasEditace = prichodOdchod.datTS_PosledniCasEditace;
            }

            datDatumCas = prichodOdchod.datDatumCas;
            // The nullable type ID is cast to int, so this line needs the event to have a type.
            strTypPrichoduOdchoduNazev = ClassPrichodyOdchody.TypPrichoduOdchoduFromTypPrichoduOdchoduID((int)prichodOdchod.intTypPrichoduOdchoduID);
            strPoznamka = prichodOdchod.strPoznamka;

            // Built even for sources whose label is a fixed text. A null user ID is passed on as
            // is.
            ClassSpolecneMetody.Uzivatel uzivatel = new ClassSpolecneMetody.Uzivatel(intZmenaID);
            // Sources 1, 4 and 5 get a fixed label. Sources 2 and 3 show the user resolved above.
            // Any other value gets the source-1 icon and an empty name.
            switch (prichodOdchod.intZdrojID)
            {
                case 1:
                    objIco = bitGalsanixIco;
                    strUzivatelJmeno = "MyGALSANIX";
                    break;
                case 2:
                    objIco = bitEditovanoAplikaciIco;
                    strUzivatelJmeno = uzivatel.strUzivatelJmeno;
                    break;
                case 3:
                    objIco = bitEditovanoUzivatelemIco;
                    strUzivatelJmeno = uzivatel.strUzivatelJmeno;
                    break;
                case 4:
                    objIco = bitImportovanoJA100Ico;
                    strUzivatelJmeno = "Importováno z JA-100-Linku";
                    break;
                case 5:
                    objIco = bitVytvorenoProgramemIco;
                    strUzivatelJmeno = "Vloženo automaticky programem";
                    break;

                default:
                    objIco = bitGalsanixIco;
                    strUzivatelJmeno = string.Empty;
                    break;
            }

            // The current-state row keeps the same grey whether or not it is selected, which sets
            // it apart from the history rows.
            Color color = SystemColors.ControlDark;

            // Values follow the designer's column order: change ID, icon, change time, user,
            // original time, type, note. The change ID is 0 because this row does not come from
            // the change table.
            dataGridViewHistorieZmen.Rows.Add(0, objIco, datCasEditace, strUzivatelJmeno, datDatumCas, strTypPrichoduOdchoduNazev, strPoznamka);
            dataGridViewHistorieZmen.Rows[0].DefaultCellStyle.BackColor = color;
            dataGridViewHistorieZmen.Rows[0].DefaultCellStyle.SelectionBackColor = color;

            // The row count is needed to spot the last row of the ordered reader.
            string strQuery_PocetZaznamu = "SELECT COUNT(ZmenaID) FROM tblPrichodyOdchodyZmeny WHERE (tblPrichodyOdchodyZmeny.UdalostID = @UdalostID)";
            // LEFT OUTER JOINs keep change rows whose type or editing user is missing; those
            // columns come back as DBNull and end up as empty strings. The DESC order makes the
            // last row read the oldest change.
            string strQuery_Zmeny = "SELECT tblPrichodyOdchodyZmeny.ZmenaID, tblPrichodyOdchodyZmeny.TS_CasEditace, tblUzivatele.UzivatelJmeno, tblPrichodyOdchodyZmeny.DatumCas, tblPrichodyOdchodyZmeny.ZdrojID, tblPrichodyOdchodyTypy.TypPrichoduOdchodu, tblPrichodyOdchodyZmeny.Poznamka FROM tblPrichodyOdchodyZmeny LEFT OUTER JOIN tblPrichodyOdchodyTypy ON tblPrichodyOdchodyZmeny.TypPrichoduOdchoduID = tblPrichodyOdchodyTypy.TypPrichoduOdchoduID LEFT OUTER JOIN tblUzivatele ON tblPrichodyOdchodyZmeny.EditovalUzivatelID = tblUzivatele.UzivatelID WHERE (tblPrichodyOdchodyZmeny.UdalostID = @UdalostID) ORDER BY TS_CasZmeny DESC";

            // One connection serves both commands. The count command finishes before the reader
            // opens.
            using (SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            conn.Open();

            using (SqlCommand command = new SqlCommand(strQuery_PocetZaznamu, conn))
            {
                command.Parameters.Add(new SqlParameter("@UdalostID", intUdalostID));

                // Převod null hodnot v parametrech na DBNull
                foreach (SqlParameter p in command.Parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }

                // COUNT returns an int, so the direct cast holds. It is 0 when the event has no
                // change rows, and then the loop below never runs.
                intPocetZaznamu = (int)command.ExecuteScalar();
            }

            using (SqlCommand command = new SqlCommand(strQuery_Zmeny, conn))
            {
                command.Parameters.Add(new SqlParameter("@UdalostID", intUdalostID));

                // Převod null hodnot v parametrech na DBNull
                foreach (SqlParameter p in command.Parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }

                using (SqlDataReader rdr = command.ExecuteReader())
                {

                while (rdr.Read())
                {
                    //-----------------------------------------
                    // DEKLARACE A NULOVÁNÍ PROMĚNNÝCH
                    //-----------------------------------------
                    intZmenaID = null;
                    // Every field is reset so a NULL column does not keep the previous row's
                    // value.
                    intZmenaZdrojID = 0;
                    datCasEditace = null;
                    datDatumCas = null;
                    strUzivatelJmeno = string.Empty;
                    strTypPrichoduOdchoduNazev = string.Empty;
                    strPoznamka = string.Empty;

                    //-----------------------------------------
                    // NAČTENÍ HODNOT Z DB DO PROMĚNNÝCH
                    //-----------------------------------------
                    intCitac += 1;

                    // Each column is read only when it is not DBNull, leaving the reset default
                    // otherwise.
                    if (rdr["ZmenaID"] != DBNull.Value)
                    {
                        intZmenaID = Convert.ToInt32(rdr["ZmenaID"]);
                    }

                    if (rdr["ZdrojID"] != DBNull.Value)
                    {
                        intZmenaZdrojID = Convert.ToInt32(rdr["ZdrojID"]);
                    }

                    if (rdr["TS_CasEditace"] != DBNull.Value)
                    {
                        datCasEditace = Convert.ToDateTime(rdr["TS_CasEditace"]);
                    }

                    if (rdr["DatumCas"] != DBNull.Value)
                    {
                        datDatumCas = Convert.ToDateTime(rdr["DatumCas"]);
                    }

                    if (rdr["UzivatelJmeno"] != DBNull.Value)
                    {
                        strUzivatelJmeno = Convert.ToString(rdr["UzivatelJmeno"]);
                    }

                    if (rdr["TypPrichoduOdchodu"] != DBNull.Value)
                    {
                        strTypPrichoduOdchoduNazev = Convert.ToString(rdr["TypPrichoduOdchodu"]);
                    }

                    if (rdr["Poznamka"] != DBNull.Value)
                    {
                        strPoznamka = Convert.ToString(rdr["Poznamka"]);
                    }

                    // Unlike the first row, sources 2 and 3 keep the user name from the join on
                    // EditovalUzivatelID. Sources 1, 4 and 5 and unknown IDs overwrite it.
                    switch (intZmenaZdrojID)
                    {
                        case 1:
                            objIco = bitGalsanixIco;
                            strUzivatelJmeno = "MyGALSANIX";
                            break;
                        case 2:
                            objIco = bitEditovanoAplikaciIco;
                            break;
                        case 3:
                            objIco = bitEditovanoUzivatelemIco;
                            break;
                        case 4:
                            objIco = bitImportovanoJA100Ico;
                            strUzivatelJmeno = "Importováno z JA-100-Linku";
                            break;
                        case 5:
                            objIco = bitVytvorenoProgramemIco;
                            strUzivatelJmeno = "Vloženo automaticky programem";
                            break;

                        default:
                            objIco = bitGalsanixIco;
                            strUzivatelJmeno = string.Empty;
                            break;
                    }

                    // Oprava jména uživatele. Pokud čítač je shodný počtem záznamů, poslední evidovaný záznam pochází z RtPrichozi a jako editovna je uložen poslední uživatel dle řádku v tblUdalosti, ale ten ve skutečnosti není poslední, ale prví
                    if (intCitac == intPocetZaznamu)
                    {
                        // Čas vytvoření
                        datCasEditace = prichodOdchod.datTS_CasVytvoreni;

                        // Opravení jména uživatele pro řádek vytvoření
                        strUzivatelJmeno = new ClassSpolecneMetody.Uzivatel( prichodOdchod.intVytvorilUzivatelID).strUzivatelJmeno;
                        // The oldest change row stands for the event's creation, so its time and
                        // user are replaced with the creation time and the creator's name. For
                        // example, with a count of 3, the third row read gets this treatment.
                        // Sources 1 and 2 then show the fixed source-1 label and source 4 the
                        // import label; other sources keep the creator's name.
                        switch (intZmenaZdrojID)
                        {
                            case 1:
                            case 2:
                                strUzivatelJmeno = "MyGALSANIX";
                                break;
                            case 4:
                                strUzivatelJmeno = "Importováno z JA-100-Linku";
                                break;
                        }
                    }

                    // The grid has no bound data source, so each row is added as a plain value
                    // array in column order.
                    dataGridViewHistorieZmen.Rows.Add(intZmenaID, objIco, datCasEditace, strUzivatelJmeno, datDatumCas, strTypPrichoduOdchoduNazev, strPoznamka);
                }

                rdr.Close();
                }
            }

            // The using block would also close the connection if the queries throw.
            conn.Close();
            }
        }
    }
}
