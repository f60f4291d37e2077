/*
 * Shows the attendance of every employee the user may see for the day picked in the month
 * calendar, and prints that same list as a report. Load reads the automatic-break setting and the
 * column layout, then clears bolFormIsLoading so calendar changes start reloading.
 * ZobrazitDataVybranehoDne gathers the matching employees first, then computes each one's day,
 * inserting automatic breaks and recomputing where needed, and adds one grid row each.
 * TiskSestavaID_05 copies the grid rows into a print table for the FastReport template, so a print
 * reflects the grid as it was last filled.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    /// <summary>
    /// Denní přehled docházky všech zaměstnanců ve vybraném dni
    /// </summary>
    public partial class frmDochazkaDenniVsichniZamestnanci : Form
    {
        /// <summary>
        /// Stays true until Load ends, so a DateChanged raised while the form initializes does not
        /// start a database load.
        /// </summary>
        private bool bolFormIsLoading = true;
        private bool bolVkladatAutomatickyPrestavky;
        /// <summary>
        /// With MaxValue no day compares as &gt;= this, so automatic breaks are never inserted
        /// unless Load replaces it with a real start date.
        /// </summary>
        private DateTime datVkladatAutomatickyPrestavkyOd = DateTime.MaxValue;

        public frmDochazkaDenniVsichniZamestnanci()
        {
            InitializeComponent();
        }

        private void frmDochazkaDenniVsichniZamestnanci_Load(object sender, EventArgs e)
        {
            // Vkládat automatické přestávky
            bolVkladatAutomatickyPrestavky = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("VkladatAutomatickyPrestavky", "bol"));
            // The start date is fetched only when the feature is on; otherwise the field keeps
            // MaxValue and the flag alone blocks insertion.
            if (bolVkladatAutomatickyPrestavky)
            { ClassAutomatickePrestavky.NastavDatumAutomatickehoVkladaniPrestavekOd(ref datVkladatAutomatickyPrestavkyOd); }

            // Columns are configured before the loading flag is cleared, so the first data load
            // already sees the final layout.
            NastavSloupceDleUzivatelskehoNastaveni();
            bolFormIsLoading = false;
        }

        private void monthCalendar_VyberDne_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Ignores date changes raised during initialization.
            if (bolFormIsLoading) { return; }
            ZobrazitDataVybranehoDne(false);
        }

        /// <summary>
        /// Zobrazí docházku všech zaměstnanců ve vybraném dni
        /// </summary>
        /// <param name="bolObnovitRozsireni">po načtení znovu vybere dříve vybraného zaměstnance</param>
        public void ZobrazitDataVybranehoDne(bool bolObnovitRozsireni)
        {
            // The time part is dropped so the day compares equal to the holiday list and to the
            // dictionary keys used below.
            DateTime datDen = monthCalendar_VyberDne.SelectionStart.Date;
            CultureInfo cultureinfo = new CultureInfo("cs-CZ");
            int intVybranyZamestnanecID = 0;
            // The selected employee must be read before Rows.Clear destroys the row; 0 means
            // nothing to restore, and the selection is then cleared at the end.
            if (bolObnovitRozsireni && dataGridView_Zamestnanci.CurrentRow != null)
            { intVybranyZamestnanecID = Convert.ToInt32(dataGridView_Zamestnanci.CurrentRow.Cells["colZamestnanecID"].Value); }

            // Shows the date as day, month and year separated by dots and spaces, followed by the
            // lowercase weekday name in parentheses.
            txtVybranyDen.Text = string.Format("{0:dd. MM. yyyy}", datDen) + " (" + DateTimeTools.DenTydne2(datDen, false).ToLower() + ")";

            // A day is free when it is a Saturday, a Sunday or listed among that year's holidays;
            // on free days the working-time and plan columns stay empty.
            bool bolDenVolna = datDen.DayOfWeek == DayOfWeek.Saturday || datDen.DayOfWeek == DayOfWeek.Sunday || ClassSpolecneMetody.SvatkyVolneDny(datDen.Year).Contains(datDen);
            // The setting is phrased negatively: true switches the coloured first and last event
            // cells off.
            bool bolNezobrazovatBarevnePrvniPosledniUdalost = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("NezobrazovatBarevnePrvniPosledniUdalost", "bol"));
            // The three icons are created once per refresh and shared by every row that needs
            // them.
            Bitmap objWarning = new Bitmap(RalnoRia.Properties.Resources.ico_warning_16x16.ToBitmap());
            Bitmap objTransparnent = new Bitmap(RalnoRia.Properties.Resources.ico_transparent_16x16.ToBitmap());
            Bitmap objIcoNocniSmena = new Bitmap(RalnoRia.Properties.Resources.ico_nocni_smena_16x16.ToBitmap());

            Cursor.Current = Cursors.WaitCursor;
            dataGridView_Zamestnanci.Rows.Clear();

            // Zaměstnanci zaměstnaní ve vybraném dni, na které má uživatel právo
            List<int> lstZamestnanci = new List<int>();
            // Employees without a department survive the LEFT OUTER JOIN and sort as order 1000,
            // after departments with a lower order, then by surname and first name. Rights and the
            // employment period are checked in code, not in SQL.
            string Dotaz = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo " +
                "FROM tblZamestnanci LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                "WHERE (SkrytDochazku = @SkrytDochazku) " +
                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";
            Dictionary<string, Object> parametry = new Dictionary<string, object>();
            parametry.Add("@SkrytDochazku", false);
            SqlConnection Connection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // The reader is read to the end and closed before any attendance is computed; the IDs
            // are buffered in a list so the per-employee calculations run after this connection is
            // closed.
            SqlDataReader dbRead = ClassSpolecneMetody.UnivesalSqlDataReader(Connection, Dotaz, parametry, false);
            while (dbRead.Read())
            {
                int intZamestnanecID = Convert.ToInt32(dbRead["ZamestnanecID"]);
                DateTime? datZamestnanOd = null;
                DateTime? datZamestnanDo = null;
                // Employment bounds may be NULL; they stay null and are passed on as open ends.
                if (dbRead["ZamestnanOd"] != DBNull.Value) { datZamestnanOd = Convert.ToDateTime(dbRead["ZamestnanOd"], cultureinfo); }
                if (dbRead["ZamestnanDo"] != DBNull.Value) { datZamestnanDo = Convert.ToDateTime(dbRead["ZamestnanDo"], cultureinfo); }

                // An employee is kept only with a right level of at least 1 and an employment
                // period covering the single day datDen to datDen.
                if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) >= 1 && ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datDen, datDen, false))
                { lstZamestnanci.Add(intZamestnanecID); }
            }
            dbRead.Close();
            Connection.Close();

            foreach (int intZamestnanecID in lstZamestnanci)
            {
                ClassZamestnanci.Zamestnanec objZamestnanec = new ClassZamestnanci.Zamestnanec(intZamestnanecID);
                // Computes the day's attendance; the flag passed in decides whether all events are
                // rounded.
                ClassVypocetDochazky.VypoctenaDochazkaNEW objDochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datDen, intZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

                // Overeni zda je treba vkladat automaticke prestavky, vlozeni a znovu vypocet
                if (bolVkladatAutomatickyPrestavky && datDen >= datVkladatAutomatickyPrestavkyOd)
                {
                    // When breaks were actually inserted, the object computed above no longer
                    // matches the stored events, so it is rebuilt and the day is marked as having
                    // automatic breaks.
                    if (ClassAutomatickePrestavky.VlozeniAutomatickychPrestavek(datDen, intZamestnanecID, objDochazka))
                    {
                        objDochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datDen, intZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);
                        ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(datDen, intZamestnanecID);
                    }
                }

                // Pracovní doba a fond se zobrazí jen v pracovní den
                string strPracovniDobaOd = string.Empty;
                string strPracovniDobaDo = string.Empty;
                string strFond = string.Empty;
                if (!bolDenVolna)
                {
                    strPracovniDobaOd = DateTimeTools.TimeSpanToString(objZamestnanec.timPracovniDobaOd, "H:mm");
                    strPracovniDobaDo = DateTimeTools.TimeSpanToString(objZamestnanec.timPracovniDobaDo, "H:mm");
                    // The plan is shown only for a positive daily workload. Example: a plan of
                    // 8:00 with 4:00 of absence that day displays 4:00, or 4 hours with two
                    // decimals in decimal mode.
                    if (objZamestnanec.dblDenniUvazek != null && objZamestnanec.dblDenniUvazek > 0)
                    {
                        TimeSpan timFond = ClassPlanovacSmen.DenniPlanZamestnance(datDen, objZamestnanec);
                        Dictionary<DateTime, TimeSpan> dicAbsenceCasFond = ClassAbsence.AbsenceDatumHodiny(intZamestnanecID, datDen, datDen, objZamestnanec);
                        if (dicAbsenceCasFond.ContainsKey(datDen)) { timFond = timFond - dicAbsenceCasFond[datDen]; }
                        strFond = FormatCasu(timFond);
                    }
                }

                // Holds the absence abbreviation for the day, or an empty string when there is
                // none.
                Dictionary<DateTime, string> dicAbsence = ClassAbsence.AbsenceDatumZkratka(intZamestnanecID, datDen, datDen, false);
                string strAbsence = dicAbsence.ContainsKey(datDen) ? dicAbsence[datDen] : string.Empty;

                // Priority is warning, then night shift, then a transparent placeholder, so the
                // image cell always gets an image.
                object objIkona = objTransparnent;
                if (!objDochazka.bolVypocetJednoznacny) { objIkona = objWarning; }
                else if (objDochazka.bolNocniSmena) { objIkona = objIcoNocniSmena; }

                // Values are positional and must follow the grid's column order; Add returns the
                // new row index used for styling and reselection.
                int intRadek = dataGridView_Zamestnanci.Rows.Add(
                    intZamestnanecID,
                    ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance),
                    strAbsence,
                    strPracovniDobaOd,
                    strPracovniDobaDo,
                    objDochazka.datPrvniUdalostPD,
                    objDochazka.datPosledniUdalostPD,
                    strFond,
                    FormatCasu(objDochazka.timCasOdpracovany),
                    FormatCasu(objDochazka.timCasPrestavek),
                    objIkona);

                if (!bolNezobrazovatBarevnePrvniPosledniUdalost)
                {
                    DataGridViewRow radek = dataGridView_Zamestnanci.Rows[intRadek];
                    // Colours come from HTML colour strings computed by the attendance
                    // calculation.
                    radek.Cells["colPrichod"].Style.BackColor = ColorTranslator.FromHtml(objDochazka.strColBarvaPozadiPrvniUdalostPD);
                    radek.Cells["colPrichod"].Style.ForeColor = ColorTranslator.FromHtml(objDochazka.strColBarvaPismaPrvniUdalostPD);
                    radek.Cells["colOdchod"].Style.BackColor = ColorTranslator.FromHtml(objDochazka.strColBarvaPozadiPosledniUdalostPD);
                    radek.Cells["colOdchod"].Style.ForeColor = ColorTranslator.FromHtml(objDochazka.strColBarvaPismaPosledniUdalostPD);
                }

                // Restores the previously selected employee if that employee is still in the
                // rebuilt list.
                if (intZamestnanecID == intVybranyZamestnanecID)
                { dataGridView_Zamestnanci.CurrentCell = dataGridView_Zamestnanci.Rows[intRadek].Cells["colZamestnanec"]; }
            }

            // Without a restored employee no row stays highlighted after the refill.
            if (intVybranyZamestnanecID == 0) { dataGridView_Zamestnanci.ClearSelection(); }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Decimal mode prints TotalHours with two decimals in the current culture, e.g. 7 h 30 min
        /// gives 7.50 with that culture's separator; otherwise the time is formatted by
        /// DateTimeTools with the given pattern.
        /// </summary>
        private string FormatCasu(TimeSpan timCas)
        {
            if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
            { return string.Format("{0:N2}", timCas.TotalHours); }
            return DateTimeTools.TimeSpanToString(timCas, "tH:mm");
        }

        /// <summary>
        /// Nastavení zobrazení a šířky sloupců dle uživatelského nastavení
        /// </summary>
        private void NastavSloupceDleUzivatelskehoNastaveni()
        {
            // One setting controls both the from and the to working-time columns together.
            bool bolZobrazitPDOdDo = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPDOdDo", "bol"));
            colPracovniDobaOd.Visible = bolZobrazitPDOdDo;
            colPracovniDobaDo.Visible = bolZobrazitPDOdDo;
            colFond.Visible = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPlan", "bol"));
            colPrestavky.Visible = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPrestavka", "bol"));

            colZamestnanec.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolZamestnanecWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolZamestnanecWidth);
            colAbsence.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolAbsenceWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolAbsenceWidth);
            colPracovniDobaOd.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolPracovniDobaOdWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolPracovniDobaOdWidth);
            colPracovniDobaDo.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolPracovniDobaDoWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolPracovniDobaDoWidth);
            colPrichod.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolPrichodWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolPrichodWidth);
            colOdchod.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolOdchodWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolOdchodWidth);
            colFond.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolFondWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolFondWidth);
            colOdpracovano.Width = SirkaSloupce("frmDochazkaDenniVsichniZamestnancicolOdpracovanoWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolOdpracovanoWidth);
        }

        /// <summary>
        /// A stored width of 0 means no user width, so the default from ClassGlobalniPromenne is
        /// used; a stored 120 gives 120.
        /// </summary>
        private static int SirkaSloupce(string strPole, int intVychoziSirka)
        {
            int intWidth = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni(strPole, "int"));
            return intWidth == 0 ? intVychoziSirka : intWidth;
        }

        private void contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazeniSloupcu_Click(object sender, EventArgs e)
        {
            frmDochazkaDenniVsichniZamestnanci_Sloupce frm = new frmDochazkaDenniVsichniZamestnanci_Sloupce();
            // The dialog is modal; its bolRefreshnoutSloupce field is read after Dispose, and
            // columns are reapplied only when it is set.
            frm.ShowDialog(this);
            frm.Dispose();
            if (frm.bolRefreshnoutSloupce) { NastavSloupceDleUzivatelskehoNastaveni(); }
        }

        private void contextMenuStrip_frmDochazkaDenniVsichniZamestnanci_ZobrazitDochazku_Click(object sender, EventArgs e)
        {
            ZobrazDochazkuVybranehoZamestnance();
        }

        private void dataGridView_Zamestnanci_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header arrives with RowIndex -1 and is ignored.
            if (e.RowIndex < 0) { return; }
            ZobrazDochazkuVybranehoZamestnance();
        }

        private void dataGridView_Zamestnanci_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Delegates right-button handling in the grid to the shared helper.
            Other.DataGridView_RightMouseDown(dataGridView_Zamestnanci, e);
        }

        /// <summary>
        /// Přejde na denní docházku vybraného zaměstnance ve vybraném dni
        /// </summary>
        private void ZobrazDochazkuVybranehoZamestnance()
        {
            // Nothing happens when the grid has no current row, for example on an empty day.
            if (dataGridView_Zamestnanci.CurrentRow == null) { return; }
            int intZamestnanecID = Convert.ToInt32(dataGridView_Zamestnanci.CurrentRow.Cells["colZamestnanecID"].Value);
            // Opens, through the main form, the daily attendance of the chosen employee for the
            // calendar's current date.
            ClassGlobalniPromenne.pubfrmMain.ZobrazFrmDochazkaDenni(monthCalendar_VyberDne.SelectionStart.Date, intZamestnanecID);
        }

        /// <summary>
        /// rpt05 Denní přehled všech zaměstnanců
        /// </summary>
        public void TiskSestavaID_05(bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
        {
            // @Datum uses the calendar's current selection, while the strDatum report parameter
            // uses the text written by the last refresh.
            DateTime datDen = monthCalendar_VyberDne.SelectionStart.Date;
            string strSQL = "INSERT INTO tblTiskDenniPrehledVsechZamestnancu (UzivatelID, ZamestnanecID, Zamestnanec, Datum, Absence, PracovniDobaOd, PracovniDobaDo, PrvniPrichodDne, PosledniOdchodDne, DenniUvazek, Odpracovano, Prestavky) " +
                "VALUES (@UzivatelID, @ZamestnanecID, @Zamestnanec, @Datum, @Absence, @PracovniDobaOd, @PracovniDobaDo, @PrvniPrichodDne, @PosledniOdchodDne, @DenniUvazek, @Odpracovano, @Prestavky)";

            // The print table is emptied through the helper before the inserts; one row is then
            // inserted per grid row, tagged with the logged-in user's ID.
            ClassTisky.Vymaz_tblTiskDenniPrehledVsechZamestnancu();
            foreach (DataGridViewRow radek in dataGridView_Zamestnanci.Rows)
            {
                Dictionary<string, object> parametry = new Dictionary<string, object>();
                parametry.Add("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
                parametry.Add("@ZamestnanecID", radek.Cells["colZamestnanecID"].Value);
                parametry.Add("@Zamestnanec", radek.Cells["colZamestnanec"].Value);
                parametry.Add("@Datum", datDen);
                parametry.Add("@Absence", radek.Cells["colAbsence"].Value);
                parametry.Add("@PracovniDobaOd", radek.Cells["colPracovniDobaOd"].Value);
                parametry.Add("@PracovniDobaDo", radek.Cells["colPracovniDobaDo"].Value);
                // The first and last event cells can hold null when there were no events, so they
                // are sent as DBNull; the text cells hold strings, possibly empty.
                parametry.Add("@PrvniPrichodDne", radek.Cells["colPrichod"].Value ?? DBNull.Value);
                parametry.Add("@PosledniOdchodDne", radek.Cells["colOdchod"].Value ?? DBNull.Value);
                parametry.Add("@DenniUvazek", radek.Cells["colFond"].Value);
                parametry.Add("@Odpracovano", radek.Cells["colOdpracovano"].Value);
                parametry.Add("@Prestavky", radek.Cells["colPrestavky"].Value);
                ClassSpolecneMetody.ExecuteNonQuery2(strSQL, parametry, true);
            }

            FastReport.Report frxRpt = new FastReport.Report();
            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            // Sets the preview toolbar in the global FastReport configuration, not only for this
            // report.
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close | FastReport.PreviewButtons.DeletePage | FastReport.PreviewButtons.About;
            frxRpt.Load(ClassGlobalniPromenne.strReportsPath + "rpt05_DenniPrehledVsechZamestnancu.frx");
            // Redirects the template's first data connection to the application's database so the
            // report reads the rows just inserted.
            frxRpt.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            frxRpt.SetParameterValue("strFirma", ClassSpolecneMetody.Firma(0));
            frxRpt.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            frxRpt.SetParameterValue("strDatum", txtVybranyDen.Text);
            frxRpt.SetParameterValue("strDatumCasTisku", strDatumCasTisku);

            // A preview shows the report on screen; otherwise it is sent straight to printing.
            if (bolNahledTisku)
            { frxRpt.Show(); }
            else
            { frxRpt.Print(); }
        }
    }
}
