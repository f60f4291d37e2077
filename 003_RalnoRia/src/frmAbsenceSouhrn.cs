/*
 * Shows one month of absences for every employee the current user may see, as a calendar with
 * seven columns. Each day gets a date label and a small DataGridView, filled by its own database
 * query. The period lives in intMonth and intYear; SetDefaultObdobi picks the first value and the
 * two combo boxes change it later. ZobrazCalendarTbLayout rebuilds the whole calendar from those
 * two fields on Load, on every Activated, on combo changes and after an edit or an approval.
 * bolFormIsLoading keeps combo events and Activated from rebuilding before Load has filled the
 * combos. Day rows carry hidden absence and employee IDs, which double-click and the context menu
 * use, through the shared intCurrentRowIndex, to edit or approve an absence.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using mirator;
using static RalnoRia.ClassAbsence;
using static RalnoRia.ClassGlobalniPromenne;
using static RalnoRia.ClassLstOverride;
using static RalnoRia.ClassSpolecneMetody;
using static RalnoRia.ClassVypocetDochazky;
using static RalnoRia.ClassZamestnanci;

namespace RalnoRia
{
    public partial class frmAbsenceSouhrn : Form
    {
        /// <summary>
        /// Selected month (1 to 12) and year. SetDefaultObdobi and NastavObdobiDleCmb write them,
        /// and ZobrazCalendarTbLayout reads them to build the calendar.
        /// </summary>
        int intMonth;
        int intYear;
        /// <summary>
        /// Number of distinct unapproved absences in the displayed month. It is reset at the start
        /// of each rebuild and raised inside AbsenceDne.
        /// </summary>
        int intPocetNeschvalenychAbsenci = 0;
        /// <summary>
        /// IDs of the unapproved absences already counted in this rebuild. An absence that spans
        /// several days appears in several day grids, and this set lets it add only 1 to the count.
        /// </summary>
        HashSet<int> hsNeschvaleneAbsence = new HashSet<int>();
        /// <summary>
        /// Row index of the last clicked row, shared by every day grid on the form. The context
        /// menu handlers read it, so it must be set by the mouse events on the grid that opened the
        /// menu. It can be -1 after a click on a header.
        /// </summary>
        int intCurrentRowIndex = 0;

        /// <summary>
        /// Stays true until Load has filled both combos and set the default period. While it is
        /// true, combo SelectedIndexChanged events and Activated do nothing, because the combo
        /// values are not complete yet.
        /// </summary>
        bool bolFormIsLoading = true;

        public frmAbsenceSouhrn()
        {
            InitializeComponent();
            // Double buffering reduces flicker, because each refresh disposes and re-creates
            // dozens of labels and grids.
            this.DoubleBuffered = true; //viz https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.control.doublebuffered?view=netframework-4.8
        }

        private void frmAbsenceSouhrn_Load(object sender, EventArgs e)
        {
            // The order matters. The combos need their items before SetDefaultObdobi can select
            // them by text. The flag is cleared only afterwards, so the selection changes made
            // while loading do not trigger a rebuild.
            DoplnRoky();
            DoplnMesice();
            SetDefaultObdobi();
            bolFormIsLoading = false;
            // This is the first build of the calendar; from here on, Activated and the combos
            // trigger the rebuilds.
            ZobrazCalendarTbLayout(); // pod Mono přišlo Activated už před Load
        }

        private void frmAbsenceSouhrn_Activated(object sender, EventArgs e)
        {
            if (bolFormIsLoading) return; // Mono aktivuje MDI formulář už v Show(), před Load
            // Each time the form is activated, the calendar is rebuilt from the database. Changes
            // made in other windows then show up when the user returns here.
            ZobrazCalendarTbLayout();
        }

        private void DoplnRoky()
        {
            //první rok v DB
            int intRokPrvniZaznam = 2015;
            // The year of the first record replaces the starting value, so the list begins at the
            // first year that has data.
            intRokPrvniZaznam = RokPrvnihoZaznamu();

            // Adds each year from the first record's year to the current year plus one. For
            // example, with first year Y and current year N, the items are Y, Y+1, …, N+1. The
            // loop is do-while, so at least one year is added even if the first year is later than
            // that range.
            do
            {
                cmbRok.Items.Add(intRokPrvniZaznam);
                intRokPrvniZaznam++;
            }
            while (intRokPrvniZaznam < DateTime.Now.Year + 2);
        }

        private void DoplnMesice()
        {
            string strMesicText = string.Empty;
            for (int i = 1; i < 13; i++)
            {
                // Each item pairs the month number with a Czech month name. NastavObdobiDleCmb
                // reads the number back through intMesicID.
                strMesicText = ClassSpolecneMetody.MesicHezkyCeskyBezWindows(i);
                cmbMesic.Items.Add(new lstMesic(i, strMesicText));
            }
        }

        private void SetDefaultObdobi()
        {
            DateTime datDateTime = DateTime.Today;

            //první den ve vybranémměsíci
            DateTime datDateFrom = datDateTime.AddDays(-(datDateTime.Day - 1));
            //tohle určí datum DateTo od DateTo, jak bude vypadat v samotném rozpisu
            DateTime datDateTo = datDateFrom.AddMonths(1);
            datDateTo.AddDays(-(datDateTo.AddMonths(1).Day));

            // The user setting decides which month is the default. If today's day of the month is
            // at most that value, the previous month is shown. For example, with a setting of 5,
            // the previous month is shown on the 3rd and the current month on the 6th.
            if (Convert.ToInt32(CtiUzivatelskeNastaveni("DoXDneZobrazitPredchoziMesic", "int")) >= datDateTime.Day)
            {
                //první den ve vybraném měsíci
                datDateFrom = datDateFrom.AddMonths(-1);
                //tohle určí datum DateTo od DateTo, jak bude vypadat v samotném rozpisu
                datDateTo = datDateFrom.AddMonths(1);
                datDateTo.AddDays(-(datDateTo.AddMonths(1).Day));
            }

            intMonth = datDateFrom.Month;
            intYear = datDateFrom.Year;
            // The combos are DropDownList style, so setting Text selects the item whose display
            // text matches. The resulting SelectedIndexChanged events fire while bolFormIsLoading
            // is still true and are ignored.
            cmbRok.Text = intYear.ToString();
            // This month text must match the text produced by the same MesicHezkyCeskyBezWindows
            // helper in DoplnMesice, or no month item gets selected.
            cmbMesic.Text = MesicHezkyCeskyBezWindows(datDateFrom);
        }

        private void cmbMesic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos go through one handler, so a change to either one reads both values
            // again.
            NastavObdobiDleCmb();
        }

        private void cmbRok_SelectedIndexChanged(object sender, EventArgs e)
        {
            NastavObdobiDleCmb();
        }

        private void NastavObdobiDleCmb()
        {
            // Ignores the selection changes made while Load sets the default period.
            if (bolFormIsLoading)
                return;

            // The cast depends on an item being selected in cmbMesic. Year items are ints, so the
            // year is parsed from the combo's display text.
            lstMesic polozka = (lstMesic)cmbMesic.SelectedItem;

            intYear = Convert.ToInt32(cmbRok.Text);
            intMonth = polozka.intMesicID;

            //Refresh
            ZobrazCalendarTbLayout();
        }

        /// <summary>
        /// Rebuilds the calendar completely. It clears tableLayoutPanelMain, builds a header panel
        /// with the weekdays and a day panel, then adds a date label and an AbsenceDne grid for
        /// every day of the selected month. Because AbsenceDne runs one query per day, a month
        /// costs 28 to 31 database round trips. Every caller uses this method as its refresh.
        /// </summary>
        public void ZobrazCalendarTbLayout()
        {
            //removing existing rows that we added previously (we reuse it)
            RemoveRow(tableLayoutPanelMain);

            // The counter and the set are reset here because AbsenceDne fills them again during
            // this build. Without the reset, counts would pile up across refreshes.
            intPocetNeschvalenychAbsenci = 0;
            hsNeschvaleneAbsence.Clear();

            //vytvoření TableLayout pro hlavičku - dny v týdnu
            TableLayoutPanel tableLayoutPanelH = new TableLayoutPanel();
            tableLayoutPanelH.RowCount = 1;
            tableLayoutPanelH.ColumnCount = 7;
            tableLayoutPanelH.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanelH.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            tableLayoutPanelH.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelH.AutoSize = true;
            tableLayoutPanelH.Dock = DockStyle.Fill;

            //vytvoření dalšího TableLayout TL pro dny v měsíci
            TableLayoutPanel tableLayoutPanelD = new TableLayoutPanel();
            // The day panel has 12 rows used in pairs: even rows are 20 px date labels, and odd
            // rows share the remaining height (16.66% each) for the absence grids. That gives six
            // weeks, enough for any month layout.
            tableLayoutPanelD.RowCount = 12;
            tableLayoutPanelD.ColumnCount = 7;
            tableLayoutPanelD.Dock = DockStyle.Fill;
            tableLayoutPanelD.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tableLayoutPanelD.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Form layout is suspended while the many child controls are added. The ResumeLayout
            // at the end does one layout pass instead of one pass per control.
            this.SuspendLayout();

            for (int i = 0; i < 12; i++)
            {
                if (i % 2 == 0)
                    tableLayoutPanelD.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
                else
                    tableLayoutPanelD.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            }

            for (int i = 0; i < 7; i++)
            {
                tableLayoutPanelH.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
                tableLayoutPanelD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            }

            // The weekday labels are in Slovak when the application language is "SK" and in Czech
            // otherwise. Columns run Monday (0) to Sunday (6).
            if (strJazykAplikace == "SK")
            {
                Label lblPondelokH = new Label()
                {
                    Text = "Pondelok",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblUtorokH = new Label()
                {
                    Text = "Utorok",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblStredaH = new Label()
                {
                    Text = "Streda",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblStvrtokH = new Label()
                {
                    Text = "Štvrtok",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblPiatokH = new Label()
                {
                    Text = "Piatok",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };
                Label lblSobotaH = new Label()
                {
                    Text = "Sobota",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblNedelaH = new Label()
                {
                    Text = "Nedeľa",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                //dny v týdnu
                tableLayoutPanelH.Controls.Add(lblPondelokH, 0, 0);
                tableLayoutPanelH.Controls.Add(lblUtorokH, 1, 0);
                tableLayoutPanelH.Controls.Add(lblStredaH, 2, 0);
                tableLayoutPanelH.Controls.Add(lblStvrtokH, 3, 0);
                tableLayoutPanelH.Controls.Add(lblPiatokH, 4, 0);
                tableLayoutPanelH.Controls.Add(lblSobotaH, 5, 0);
                tableLayoutPanelH.Controls.Add(lblNedelaH, 6, 0);
            }
            else
            {
                Label lblPondělíH = new Label()
                {
                    Text = "Pondělí",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblÚterýH = new Label()
                {
                    Text = "Úterý",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblStředaH = new Label()
                {
                    Text = "Středa",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblČtvrtekH = new Label()
                {
                    Text = "Čtvrtek",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblPátekH = new Label()
                {
                    Text = "Pátek",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };
                Label lblSobotaH = new Label()
                {
                    Text = "Sobota",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                Label lblNedeleH = new Label()
                {
                    Text = "Neděle",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Control.DefaultFont, FontStyle.Bold)
                };

                //dny v týdnu
                tableLayoutPanelH.Controls.Add(lblPondělíH, 0, 0);
                tableLayoutPanelH.Controls.Add(lblÚterýH, 1, 0);
                tableLayoutPanelH.Controls.Add(lblStředaH, 2, 0);
                tableLayoutPanelH.Controls.Add(lblČtvrtekH, 3, 0);
                tableLayoutPanelH.Controls.Add(lblPátekH, 4, 0);
                tableLayoutPanelH.Controls.Add(lblSobotaH, 5, 0);
                tableLayoutPanelH.Controls.Add(lblNedeleH, 6, 0);
            }

            //přidání tableLayoutPanelH do panelu Form - přídání hlavičky dnů v týdnu
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelH);

            //načtení prvního dne v měsíci
            DateTime datDatumPrvniDen = new DateTime(intYear, intMonth, 1);

            //načtení počtu dní v měsíci
            int intPocetDnuVMesici = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);

            // Changes .NET's Sunday-first DayOfWeek into a Monday-first column index. Sunday (0)
            // becomes (0+6)%7 = 6, and Monday (1) becomes 0. The value is also how many leading
            // cells stay empty in the first week.
            int intDenPrvnihoDnuVMesici = (((int)datDatumPrvniDen.DayOfWeek + 6) % 7);
            // datTest walks forward one day for each cell that gets filled.
            DateTime datTest = datDatumPrvniDen;

            // The value of iRow is both the grid row of the date label and, plus one, the row of
            // that day's absence grid. So days are placed only on even iRow values.
            for (int iRow = 0; iRow < 14; iRow++)
            {
                for (int iCol = 0; iCol < 7; iCol++)
                {
                    // Uses up the leading empty cells of the first week. The count is at most 6,
                    // so this only happens in row 0.
                    if (intDenPrvnihoDnuVMesici > 0)
                    {
                        intDenPrvnihoDnuVMesici--;
                    }
                    else
                    {
                        //https://code.i-harness.com/en/q/da1153
                        //https://docs.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
                        if (datTest.Month != intMonth)
                        {
                            // Once datTest has moved into the next month, this ends the current
                            // row. Every later row stops at its first cell the same way, so
                            // nothing is placed after the last day.
                            break;
                        }

                        if (iRow % 2 == 0)
                        {
                            tableLayoutPanelD.Controls.Add(new Label() { Text = string.Format("{0:d.M.yyyy}", datTest), TextAlign = ContentAlignment.MiddleCenter, Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold) }, iCol, iRow);
                            // The absence grid goes directly below its date label. AbsenceDne also
                            // updates the unapproved count as a side effect.
                            tableLayoutPanelD.Controls.Add(AbsenceDne(datTest), iCol, iRow + 1);

                            datTest = datTest.AddDays(1.0);
                        }
                    }
                }
            }

            //přidání tableLayoutPanelD do panelu Form - přídání dnů v měsíci
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelD);

            //načtení prvního dne v měsíci
            DateTime datDatumPrvniDenVMesici = new DateTime(intYear, intMonth, 1);

            //načtení posledního dne v měsíci
            DateTime datDatumPoslDenVMesici = new DateTime(intYear, intMonth, DateTime.DaysInMonth(intYear, intMonth));

            // By this point every day's grid has been built, so the count covers the whole month.
            // The label shows only when at least one absence is waiting for approval.
            if(intPocetNeschvalenychAbsenci > 0)
            {
                lblNeschvaleneAbsence.Visible = true;
                lblNeschvaleneAbsence.Text = "Počet absencí ke schválení: " + intPocetNeschvalenychAbsenci.ToString();
            }
            else
            {
                lblNeschvaleneAbsence.Visible = false;
            }

            this.ResumeLayout();
        }

        //removing existing rows that we added previously (we reuse it)
        private void RemoveRow(TableLayoutPanel panel)//table
        {
            // Disposing in reverse order keeps the indices valid, because disposing a child
            // control removes it from its parent's Controls collection. It also frees the grids
            // and labels from the previous build instead of only detaching them.
            panel.SuspendLayout();
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
                panel.Controls[i].Dispose();
            panel.Controls.Clear();
            // The styles and counts are also cleared, so the main panel starts empty and the
            // header and day panels added next take its cells in order.
            panel.RowStyles.Clear();
            panel.ColumnStyles.Clear();
            panel.RowCount = 0;
            panel.ColumnCount = 0;
            panel.ResumeLayout();

        }

        /// <summary>
        /// Builds a read-only DataGridView listing the absences that cover datDatum. The hidden
        /// columns 0 and 1 hold AbsenceID and ZamestnanecID, and the visible columns hold the
        /// absence abbreviation and the employee name. As a side effect, it adds each unapproved
        /// absence to the form's count. It also attaches the click handlers and a context menu with
        /// edit and approve actions.
        /// </summary>
        private DataGridView AbsenceDne(DateTime datDatum)
        {
            int intAbsenceID = 0;
            int intZamestnanecID = 0;
            string strAbsenceZkratka = string.Empty;
            string strZamestnanecJmeno = string.Empty;
            bool bolCelyDenVcVolna = false;
            bool bolAbsenceNeschvalena = false;

            int intRowItemDataGridView = 0;

            //zobrazení dat celkové absence
            DataGridView TxBxAbsence = new DataGridView();

            // Users cannot add, delete or reorder rows here. Changes go only through the edit
            // dialog and the approval method.
            TxBxAbsence.AllowUserToAddRows = false;
            TxBxAbsence.AllowUserToDeleteRows = false;
            TxBxAbsence.AllowUserToOrderColumns = false;
            TxBxAbsence.AllowUserToResizeColumns = false;
            TxBxAbsence.AllowUserToResizeRows = false;
            TxBxAbsence.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            TxBxAbsence.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            TxBxAbsence.Dock = DockStyle.Fill;
            TxBxAbsence.RowHeadersVisible = false;
            TxBxAbsence.ColumnHeadersVisible = false;

            TxBxAbsence.EditMode = DataGridViewEditMode.EditProgrammatically;
            // The selection colors are set equal to the normal colors so that a clicked row is not
            // highlighted. Unapproved rows keep their own background color.
            TxBxAbsence.DefaultCellStyle.SelectionBackColor = TxBxAbsence.DefaultCellStyle.BackColor;
            TxBxAbsence.DefaultCellStyle.SelectionForeColor = TxBxAbsence.DefaultCellStyle.ForeColor;

            TxBxAbsence.Columns.Add("colAbsenceID", "AbsenceID");
            TxBxAbsence.Columns.Add("colZamestnanecID", "ZamestnanecID");
            TxBxAbsence.Columns.Add("colAbsenceZkratka", "AbsenceZkratka");
            TxBxAbsence.Columns.Add("colZamestnanecJmeno", "ZamestnanecJmeno");

            // These IDs are hidden from view, but the click and context menu handlers read them
            // back by column index 0 and 1.
            TxBxAbsence.Columns[0].Visible = false;
            TxBxAbsence.Columns[1].Visible = false;

            TxBxAbsence.Columns[2].Width = 25;
            TxBxAbsence.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            TxBxAbsence.Columns[2].ReadOnly = true;

            TxBxAbsence.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            TxBxAbsence.Columns[3].ReadOnly = true;

            Color clrInfo = System.Drawing.SystemColors.Info;

            // The holidays and days off for the year decide, together with weekends, whether an
            // absence counts on this date.
            List<DateTime> listSvatkyVolneDny = SvatkyVolneDny(datDatum.Year);

            // This selects every absence whose DatumOd–DatumDo range includes @Datum. The WHERE
            // condition on tblZamestnanci.SkrytDochazku = 0 also drops rows with no matching
            // employee, because NULL = 0 is not true. The LEFT JOIN on tblZamestnanci therefore
            // acts like an inner join.
            string strSQLSelect = "SELECT tblAbsence.AbsenceID, tblAbsenceDruhy.Zkratka, tblAbsence.ZamestnanecID, tblAbsence.VcetneDnuVolna, tblAbsence.Neschvaleno" +
                            " FROM tblAbsence LEFT OUTER JOIN tblZamestnanci ON tblAbsence.ZamestnanecID = tblZamestnanci.ZamestnanecID LEFT OUTER JOIN tblAbsenceDruhy ON tblAbsence.DruhAbsenceID = tblAbsenceDruhy.DruhAbsenceID" +
                            " WHERE (@Datum BETWEEN tblAbsence.DatumOd AND tblAbsence.DatumDo) AND (tblZamestnanci.SkrytDochazku = 0)" +
                            " ORDER BY tblAbsence.DatumOd, tblAbsence.DatumDo";

            Dictionary<string, object> dictParametry = new Dictionary<string, object>();
            dictParametry.Add("@Datum", datDatum);

            SqlConnection objSqlConnection = new SqlConnection(gstrConnectionString);
            SqlDataReader drResult = UnivesalSqlDataReader(objSqlConnection, strSQLSelect, dictParametry, false);

            while (drResult.Read())
            {
                //vyčtení AbsenceID
                intAbsenceID = 0;
                intZamestnanecID = 0;
                strAbsenceZkratka = string.Empty;
                strZamestnanecJmeno = string.Empty;
                bolCelyDenVcVolna = false;
                bolAbsenceNeschvalena = false;

                intAbsenceID = Convert.ToInt32(drResult["AbsenceID"]);
                //vyčtení ZKRATKA
                strAbsenceZkratka = drResult["Zkratka"].ToString();
                //vyčtení EmployeeID
                intZamestnanecID = Convert.ToInt32(drResult["ZamestnanecID"]);
                //vyčtení VcVolna - zda se příznak
                bolCelyDenVcVolna = Convert.ToBoolean(drResult["VcetneDnuVolna"]);

                // A right of 0 hides the absence; any other value shows it. Editing and approving
                // later require exactly 2.
                if (UzivatelskePravoNaZamestnance(intZamestnanecID) != 0)
                {                    
                    // A NULL in Neschvaleno is treated as approved.
                    if(drResult["Neschvaleno"] != DBNull.Value)
                    {
                        bolAbsenceNeschvalena = Convert.ToBoolean(drResult["Neschvaleno"]);
                    }

                    strZamestnanecJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, intTypZobrazeniJmenaZamestnance);

                    //pokud je volný den nebo jde o běžný den, tak se načítají informace
                    if (bolCelyDenVcVolna || (listSvatkyVolneDny.Contains(datDatum) != true && datDatum.DayOfWeek != DayOfWeek.Saturday && datDatum.DayOfWeek != DayOfWeek.Sunday))
                    {
                        TxBxAbsence.Rows.Add(intAbsenceID, intZamestnanecID, strAbsenceZkratka, strZamestnanecJmeno);

                        // intRowItemDataGridView counts only the rows actually added, so it points
                        // to the row just inserted even when earlier records were filtered out.
                        if (bolAbsenceNeschvalena)
                        {
                            TxBxAbsence.Rows[intRowItemDataGridView].DefaultCellStyle.BackColor = clrInfo;
                            TxBxAbsence.Rows[intRowItemDataGridView].DefaultCellStyle.Font = new Font(this.Font, FontStyle.Italic); //https://docs.microsoft.com/en-us/dotnet/api/system.drawing.color?view=netframework-4.5

                            // HashSet.Add returns false for an ID already counted on an earlier
                            // day. A five-day unapproved absence therefore adds 1, not 5.
                            if (hsNeschvaleneAbsence.Add(intAbsenceID))
                                intPocetNeschvalenychAbsenci++;
                        }

                        intRowItemDataGridView++;
                    }
                }
            }
            // The reader and the connection are closed as soon as the rows are read, before the
            // grid is returned. This matters because this method runs once per day of the month.
            drResult.Close();
            objSqlConnection.Close();

            //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
            TxBxAbsence.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_CellDoubleClick);

            //https://stackoverflow.com/questions/8338585/datagridview-right-click-mouse-select
            TxBxAbsence.CellMouseClick += new DataGridViewCellMouseEventHandler(DataGridView_CellMouseClick);
            // Both click and mouse-down record the row index, so intCurrentRowIndex is already set
            // when a right-click opens the context menu.
            TxBxAbsence.CellMouseDown += new DataGridViewCellMouseEventHandler(DataGridView_CellMouseDown);

            //TxBxAbsence.MouseClick doesn't work, because in the DataGridView the clicked cell stays selected.
            //https://stackoverflow.com/questions/8338585/datagridview-right-click-mouse-select

            // adding context menu strip to run some action
            TxBxAbsence.ContextMenuStrip = new ContextMenuStrip();
            // The lambdas read intCurrentRowIndex when the menu item is clicked, not when the menu
            // is built. The row passed in is the last row clicked, and it can belong to a
            // different day's grid than this one.
            TxBxAbsence.ContextMenuStrip.Items.Add("Editovat absenci", null, (sender, e) =>
            {
                DataGridView_ContentMenuEditovatAbsenci(TxBxAbsence, new DataGridViewCellEventArgs(0, intCurrentRowIndex));
            });

            TxBxAbsence.ContextMenuStrip.Items.Add("Schválit absenci", null, (sender, e) => 
            { 
                DataGridView_ContentMenuSchvalitAbsenci(TxBxAbsence, new DataGridViewCellEventArgs(0, intCurrentRowIndex));
            });

            return TxBxAbsence;
        }

        //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
            DataGridView dataGridView = sender as DataGridView;

            int intAbsenceID = 0;

            if (dataGridView != null)
            {
                // A row index of -1 means the header row. Headers are hidden here, but a click on
                // one would still arrive with -1.
                if (e.RowIndex >= 0) // condition to exclude header row selection
                {
                    intCurrentRowIndex = e.RowIndex;
                    // The hidden columns give the database IDs of the clicked absence and its
                    // employee.
                    string strAbsenceID = dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                    string strZamestnanecID = dataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();

                    intAbsenceID = Convert.ToInt32(strAbsenceID);
                    int intZamestnanecID = Convert.ToInt32(strZamestnanecID);

                    if (intAbsenceID > 0)
                    {
                        // The edit dialog rebuilds the calendar itself if data was saved. The
                        // rebuild below then runs again, whether or not anything was saved.
                        EditujAbsenci(intAbsenceID, intZamestnanecID);

                        ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData = true;
                        ZobrazCalendarTbLayout(); //refresh data
                    }
                }
            }
        }

        //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
        private void DataGridView_ContentMenuEditovatAbsenci(object sender, DataGridViewCellEventArgs e)
        {
            //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
            DataGridView dataGridView = sender as DataGridView;

            int intAbsenceID = 0;

            if (dataGridView != null)
            {
                // The stored index may be -1, or it may come from a different day's grid that has
                // more rows. The bounds check stops both cases from indexing past this grid.
                if (intCurrentRowIndex >= 0 && intCurrentRowIndex < dataGridView.Rows.Count) // condition to exclude header row selection
                {                    
                    string strAbsenceID = dataGridView.Rows[intCurrentRowIndex].Cells[0].Value.ToString();
                    string strZamestnanecID = dataGridView.Rows[intCurrentRowIndex].Cells[1].Value.ToString();
                    intAbsenceID = Convert.ToInt32(strAbsenceID);
                    int intZamestnanecID = Convert.ToInt32(strZamestnanecID);

                    if (intAbsenceID > 0)
                    {
                        // After an edit, both the shared refresh flag and a local rebuild are set,
                        // the same as after a double-click.
                        EditujAbsenci(intAbsenceID, intZamestnanecID);
                        ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData = true;
                        ZobrazCalendarTbLayout(); //refresh data
                    }
                }
            }
        }

        //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
        private void DataGridView_ContentMenuSchvalitAbsenci(object sender, DataGridViewCellEventArgs e)
        {
            //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
            DataGridView dataGridView = sender as DataGridView;

            int intAbsenceID = 0;

            if (dataGridView != null)
            {
                // The same bounds check as for editing, since the stored index is shared across
                // all day grids.
                if (intCurrentRowIndex >= 0 && intCurrentRowIndex < dataGridView.Rows.Count) // condition to exclude header row selection
                {
                    string strAbsenceID = dataGridView.Rows[intCurrentRowIndex].Cells[0].Value.ToString();
                    string strZamestnanecID = dataGridView.Rows[intCurrentRowIndex].Cells[1].Value.ToString();
                    intAbsenceID = Convert.ToInt32(strAbsenceID);
                    int intZamestnanecID = Convert.ToInt32(strZamestnanecID);

                    // SchvalAbsenci does its own permission and zero-ID checks and rebuilds the
                    // calendar after a successful approval.
                    SchvalAbsenci(intAbsenceID, intZamestnanecID);
                }
            }
        }

        //https://stackoverflow.com/questions/8338585/datagridview-right-click-mouse-select
        private void DataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The row index is stored after calling Other.DataGridView_RightMouseDown, for use by
            // the context menu actions.
            Other.DataGridView_RightMouseDown(sender as Control, e);
            intCurrentRowIndex = e.RowIndex;
        }

        //https://stackoverflow.com/questions/4454250/attaching-mouseclick-in-datagridview
        private void DataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Other.DataGridView_RightMouseDown(sender as Control, e);

            intCurrentRowIndex = e.RowIndex;
        }

        //https://stackoverflow.com/questions/8338585/datagridview-right-click-mouse-select
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only records the row index. No grid in this file subscribes to this handler.
            intCurrentRowIndex = e.RowIndex;
        }

        /// <summary>
        /// Opens the modal edit dialog for one absence, but only if the user has right 2 on the
        /// employee. The calendar is rebuilt only if the dialog reports that it saved data.
        /// </summary>
        private void EditujAbsenci(int intAbsenceID, int intZamestnanecID)//metoda přesunuta z frmRozpDochazkySouhrn.cs
        {
            if (UzivatelskePravoNaZamestnance(intZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmAbsence_Editace frmAbsence_Editace = new frmAbsence_Editace
            {
                intZamestnanecID = intZamestnanecID,
                intAbsenceID = intAbsenceID
            };
            // ShowDialog blocks until the edit dialog closes, so bolDataUlozena is read only after
            // the user has finished.
            frmAbsence_Editace.ShowDialog(this);

            if (frmAbsence_Editace.bolDataUlozena == true)
                ZobrazCalendarTbLayout();

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            frmAbsence_Editace.Dispose();

            //Refresh = Form has been changed and needs to be refreshed the other forms = first = form about data
            ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
        }

        /// <summary>
        /// Approves one absence after a permission check and a Yes/No confirmation, then writes the
        /// approval and rebuilds the calendar.
        /// </summary>
        private void SchvalAbsenci(int intAbsenceID, int intZamestnanecID)//metoda přesunuta z frmRozpDochazkySouhrn.cs
        {
            if (UzivatelskePravoNaZamestnance(intZamestnanecID) != 2)
            {
                MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An ID of 0 means no absence, so the method exits without loading anything.
            if(intAbsenceID == 0)
            {
                return;
            }

            ClassAbsence.Absence absence = new ClassAbsence.Absence(intAbsenceID);
            // An absence that is already approved is skipped without a message.
            if(!absence.bolNeschvaleno)
                return;

            ClassZamestnanci.Zamestnanec zamestnanec = new ClassZamestnanci.Zamestnanec((int)absence.intZamestnanecID);

            string strZamestnanecJmeno = ZamestnanecJmenoFromZamestnanecID((int)absence.intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            string strDruhAbsence = absence.strDruhAbsence;
            string strDatumOd = string.Format("{0:dd.MM.yyyy}", absence.datDatumOd);
            string strDatumDo = string.Format("{0:dd.MM.yyyy}", absence.datDatumDo);

            // Button2 (No) is the default button, so pressing Enter by accident does not approve
            // the absence.
            DialogResult result = MessageBox.Show(
                "Opravdu chcete schválit absenci?" + Environment.NewLine + Environment.NewLine +
                "Jméno zaměstnance: " + strZamestnanecJmeno + Environment.NewLine +
                "Druh absence: " + strDruhAbsence + Environment.NewLine +
                "Datum od: " + strDatumOd + Environment.NewLine +
                "Datum do: " + strDatumDo
                , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            // No is the only other result a YesNo box can return, so any answer other than Yes
            // exits here.
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // After this write, the rebuild below reads the new approval state from the database.
            // The highlight disappears and the count drops.
            ClassAbsence.ZapisSchvaleniAbsence(intAbsenceID, true);

            //Refresh = Form has been changed and needs to be refreshed the other forms = first = form about data
            ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData = true;

            ZobrazCalendarTbLayout();
        }
    }
}
