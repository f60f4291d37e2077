/*
 * Dialog for adding one arrival or departure event for an employee, or editing an existing one, in
 * tblPrichodyOdchody. The constructor loads the event types into the combo box. Load then fills
 * the fields either from the stored record (when intUdalostID has a value) or from the caller's
 * day and employee. Only after that does it clear bolFormIsLoading, so these fills do not count as
 * user edits. Change handlers raise two flags: one for date, time and type, one for the note. OK
 * validates the fields, inserts when bolInsert is set or updates only when a flag was raised,
 * reloads the parent daily list and closes.
 */
using RalnoRia;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    public class frmDochazkaDenni_EditaceUdalosti : Form
    {
        /// <summary>
        /// Set once the user changes the date, time or event type after loading. An edited record
        /// is saved when this flag or bolPoznamkaZmenena is true. Only this flag turns a record
        /// with source 1 into source 2 in ZmenDataVDB.
        /// </summary>
        private bool bolDataZmenena = false;
        /// <summary>
        /// Set by any change to the note after loading. A note-only change still causes an UPDATE
        /// but keeps the record's source value.
        /// </summary>
        private bool bolPoznamkaZmenena = false;

        #region "Formular"

        public frmDochazkaDenni_EditaceUdalosti()
        {
            InitializeComponent();

            // The combo is filled before Load, so DoplnData can select the stored type by its
            // text. Adding items leaves the selection empty and raises no change flag.
            NaplnCmbTypyPrichoduOdchodu();
        }

        private void frmDochazkaDenni_EditaceUdalosti_Load(object sender, EventArgs e)
        {
            DoplnData();
            // Cleared only after DoplnData, because filling txtCas, txtPoznamka and the combo
            // fires their change handlers. Without this order, an untouched record would be marked
            // as changed.
            bolFormIsLoading = false;
        }

        #endregion

        #region "Deklarace"

        /// <summary>
        /// Key of the event being edited. When null, DoplnData treats the form as a new entry, and
        /// datDatumUdalosti must then have a value or its .Value throws. Whether OK inserts or
        /// updates is decided separately by bolInsert, so the caller has to set both consistently.
        /// </summary>
        public int? intUdalostID { get; set; }
        /// <summary>
        /// Employee of a new event. For an existing event, DoplnData replaces it with the employee
        /// stored on the record.
        /// </summary>
        public int intZamestnanecID { get; set; }
        public bool bolInsert { get; set; }
        public DateTime? datDatumUdalosti { get; set; }

        // true pri loadovani formu
        private bool bolFormIsLoading = true;

        #endregion

        #region "Navigace"

        private void btnStorno_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region "NaplnCmbTypyPrichoduOdchodu"

        /// <summary>
        ///     metoda naplni ComboBox typy prichodu a odchodu
        /// </summary>
        private void NaplnCmbTypyPrichoduOdchodu()
        {
            int intPrichodOdchodIdentifier;
            string strPrichodOdchodTyp = string.Empty;

            // Ordering by Poradi fixes the order in which the types appear in the drop-down list.
            string strSqlCommandText =
                "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu FROM tblPrichodyOdchodyTypy ORDER BY Poradi";
            using (SqlConnection cn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
                cn.Open();
                using (SqlCommand cm = new SqlCommand(strSqlCommandText, cn))
                {
                    SqlDataReader drd = cm.ExecuteReader();

                    while (drd.Read() == true)
                    {
                        intPrichodOdchodIdentifier = Convert.ToInt32(drd["TypPrichoduOdchoduID"]);
                        strPrichodOdchodTyp = Convert.ToString(drd["TypPrichoduOdchodu"]);

                        // Each row becomes an item holding both the ID and the display text. The
                        // save methods later cast SelectedItem back to this type to read the ID,
                        // so every item added must be of this type.
                        cmbTypPrichoduOdchodu.Items.Add(
                            new ClassLstOverride.lstTypPrichoduOdchodu(intPrichodOdchodIdentifier,
                                strPrichodOdchodTyp));
                    }

                    drd.Close();
                }
                cn.Close();
            }
        }

        #endregion

        #region "DoplnData"

        /// <summary>
        ///     metoda doplni data do formulare
        /// </summary>
        private void DoplnData()
        {
            // zadavame novy pohyb
            if (intUdalostID.HasValue == false)
            {
                txtDatumPrichoduOdchodu.Text = string.Format("{0:dd. MM. yyyy}", DateTime.Now);

                // The caller's day replaces the current date, so the new event defaults to the day
                // chosen in the parent form. txtCas stays empty, and CheckData will require it
                // before saving.
                txtDatumPrichoduOdchodu.Text = string.Format("{0:dd. MM. yyyy}", datDatumUdalosti.Value);
            }
            else
            {
                ClassPrichodyOdchody.PrichodOdchod objUdalostPrichoduOdchodu =
                    new ClassPrichodyOdchody.PrichodOdchod(intUdalostID.Value);

                // The stored DatumCas is split into the two text boxes using the formats the
                // validators expect, dd. MM. yyyy and H:mm. For example, a time of 07:05 is shown
                // as 7:05.
                txtDatumPrichoduOdchodu.Text =
                    string.Format("{0:dd. MM. yyyy}", objUdalostPrichoduOdchodu.datDatumCas.Value.Date);
                txtCas.Text = DateTimeTools.TimeSpanToString(objUdalostPrichoduOdchodu.datDatumCas.Value.TimeOfDay,
                    "H:mm");
                // The stored type ID is turned back into its name, and setting the Text of a
                // DropDownList combo selects the item with that text.
                cmbTypPrichoduOdchodu.Text = ClassPrichodyOdchody.TypPrichoduOdchoduFromTypPrichoduOdchoduID(
                    objUdalostPrichoduOdchodu.intTypPrichoduOdchoduID.Value);
                txtPoznamka.Text = objUdalostPrichoduOdchodu.strPoznamka;
                intZamestnanecID = objUdalostPrichoduOdchodu.intZamestnanecID.Value;
            }

            // formatovany text jmena a prijmeni zamestnance podle jeho ID
            string strZamestnanecJmeniPrijmeni = string.Empty;
            // The display form of the name follows the global intTypZobrazeniJmenaZamestnance
            // setting. The box is read-only, so the employee cannot be changed here.
            strZamestnanecJmeniPrijmeni =
                ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID,
                    ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

            txtZamestnanec.Text = strZamestnanecJmeniPrijmeni;
        }

        #endregion

        #region "txtCas + txtDatum"

        private void txtCas_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Checks the typed time against the H:mm pattern through the mirator helper, which
            // reports to the error provider. This runs when focus leaves txtCas, including after
            // Enter in txtCas_KeyPress.
            mirator.CheckData.TimeSpanField("H:mm", errorProvider_frmDochazkaDenni_EditaceUdalosti, sender, e);
        }

        #endregion

        #region changed

        private void cmbZamestnanec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            bolDataZmenena = true;
        }

        /// <summary>
        /// A user choosing another type marks the data as changed. The guard ignores the selection
        /// DoplnData makes while loading.
        /// </summary>
        private void cmbTypPrichoduOdchodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            bolDataZmenena = true;
        }

        #endregion

        #region "btnOk"

        private void btnOk_Click(object sender, EventArgs e)
        {
            // data nelze validovat
            if (CheckData() == false)
            {
                // Invalid input keeps the dialog open with the error marks set by CheckData.
                return;
            }
            // zapiseme novy zaznam
            if (bolInsert == true)
            {
                // A new record is written whatever the change flags say.
                ZapisDataDoDB();
            }
                // editujeme puvodni zaznam
            else if ((bolDataZmenena == true) || (bolPoznamkaZmenena == true))
            {
                // An existing record with no change to any field is not written at all.
                ZmenDataVDB();
            }

            // The parent list is reloaded and the dialog closed in every branch. This includes
            // when nothing was saved or a save error was shown, so a failed save does not keep the
            // dialog open for a retry.
            ClassGlobalniPromenne.pubfrmDochazkaDenni.ZobrazUdalostiZamestnanceVybranehoDneNEW();
            this.Close();
        }

        /// <summary>
        /// Builds a parameterised INSERT for a manually entered event, with DatumCas made from the
        /// date text and the time text and the logged-in user as creator. Parse failures are
        /// handled quietly: a bad date ends the method with no save and no message, and a bad time
        /// becomes midnight. CheckData normally prevents both.
        /// </summary>
        private void ZapisDataDoDB()
        {
            string strSqlInsertText = string.Empty;
            string strSqlValuesText = string.Empty;

            int intTypPrichoduOdchoduID = 0;
            TimeSpan timPrichodOdchodCas = TimeSpan.Zero;
            int intZdrojID = 3; // pro ruční zadání je zdroj = 3
            int intKontrolovalUzivatelID = 0;

            DateTime? datPrichodOdchodNaDen = null;
            DateTime? datPrichodOdchodDatumCas = null;

            // datum vznikly specifickym zpusobem parsovani a kombinovanim datumu z txtDatum a casu z txtCas
            System.Globalization.CultureInfo czCultureInfoZpracovaniData = new System.Globalization.CultureInfo("cs-CZ");

            // parent Date
            try
            {
                // Parsed with Czech culture to match the dd. MM. yyyy text written by DoplnData.
                // The time below is parsed with the current culture.
                datPrichodOdchodNaDen = DateTime.Parse(txtDatumPrichoduOdchodu.Text, czCultureInfoZpracovaniData);
            }
            catch
            {
                datPrichodOdchodNaDen = null;
            }

            // time
            try
            {
                // Only Hours and Minutes are used afterwards, so seconds or a day part in the text
                // are dropped. For example, 7:45:30 is stored as 07:45:00.
                timPrichodOdchodCas = TimeSpan.Parse(txtCas.Text);
            }
            catch
            {
                timPrichodOdchodCas = TimeSpan.Zero;
            }

            if (datPrichodOdchodNaDen != null)
            {
                // the date in question is Event Date + Event Time; (cas bere z txtCas)
                datPrichodOdchodDatumCas = new DateTime(datPrichodOdchodNaDen.Value.Year,
                    datPrichodOdchodNaDen.Value.Month, datPrichodOdchodNaDen.Value.Day, timPrichodOdchodCas.Hours,
                    timPrichodOdchodCas.Minutes, 0);
            }
            else
            {
                return;
            }

            // The cast needs an item to be selected. CheckData only checks that the combo text is
            // not empty, which for a DropDownList combo means an item is selected.
            intTypPrichoduOdchoduID =
                ((ClassLstOverride.lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu.SelectedItem).intTypPrichoduOdchoduID;

            intKontrolovalUzivatelID = (int)ClassGlobalniPromenne.intPrihlasenyUzivatelID;

            strSqlInsertText =
                "INSERT INTO tblPrichodyOdchody (ZamestnanecID, TypPrichoduOdchoduID, DatumCas, ZdrojID, VytvorilUzivatelID, Poznamka) ";

            strSqlValuesText = string.Empty;
            strSqlValuesText += "@ZamestnanecID, ";
            strSqlValuesText += "@TypPrichoduOdchoduID, ";
            strSqlValuesText += "@DatumCas, ";
            strSqlValuesText += "@ZdrojID, ";
            strSqlValuesText += "@VytvorilUzivatelID, ";
            strSqlValuesText += "@Poznamka, ";

            // vymaze se ", " z konce stringu
            strSqlValuesText = strSqlValuesText.Substring(0, strSqlValuesText.Length - 2) + " ";
            // After trimming the last ", ", this gives VALUES (@ZamestnanecID, ..., @Poznamka ),
            // with one placeholder per column in strSqlInsertText and in the same order.
            strSqlValuesText = "VALUES (" + strSqlValuesText + ")";

            // spojeni textu insertu a values
            string strSqlCommandText = strSqlInsertText + strSqlValuesText;

            using (SqlConnection cn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            using (SqlCommand cm = new SqlCommand(strSqlCommandText, cn))
            {
                cm.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                cm.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));
                cm.Parameters.Add(new SqlParameter("@DatumCas", datPrichodOdchodDatumCas));
                cm.Parameters.Add(new SqlParameter("@ZdrojID", intZdrojID));
                cm.Parameters.Add(new SqlParameter("@VytvorilUzivatelID", intKontrolovalUzivatelID));
                // The note is trimmed, so a note of only spaces is stored as an empty string, not
                // as NULL.
                cm.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka.Text.Trim()));

                // naplni nenaplnene (Nothing) SQL parameters day charem DBNull
                foreach (IDataParameter item in cm.Parameters)
                {
                    // A SqlParameter whose Value is null is treated as not supplied, so nulls are
                    // replaced by DBNull to send SQL NULL instead.
                    if (item.Value == null)
                    {
                        item.Value = DBNull.Value;
                    }
                }

                // Any exception from opening the connection or executing the command ends up in
                // the message box below; nothing is rethrown to btnOk_Click.
                try
                {
                    cn.Open();
                    cm.ExecuteNonQuery();
                    cn.Close();
                }
                catch
                {
                    MessageBox.Show("Událost se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Updates the event identified by intUdalostID with the form values, stamping the editing
        /// user and the current local time. The change runs inside a transaction that commits only
        /// when the previous state was logged successfully.
        /// </summary>
        private void ZmenDataVDB()
        {
            string strSqlUpdateText = string.Empty;
            string strSqlWhereText = string.Empty;

            int intTypPrichoduOdchoduID = 0;
            TimeSpan timPrichodOdchodCas = TimeSpan.Zero;
            // The source is read from the stored record before anything changes. The cast requires
            // intUdalostID to have a value.
            int intZdrojID = ClassPrichodyOdchody.ZdrojUdalostiPrichoduOdchoduFromUdalostID((int)intUdalostID);
            int intNaposledyEditovalUzivatelID = 0;
            // Taken once at method start, so the edit timestamp is the local time the save began.
            DateTime datTS_PosledniCasEditace = DateTime.Now;

            DateTime? datPrichodOdchodNaDen = null;
            DateTime? datPrichodOdchodDatumCas = null;

            // datum vznikly specifickym zpusobem parsovani a kombinovanim datumu z txtDatum a casu z txtCas
            System.Globalization.CultureInfo czCultureInfoZpracovaniData = new System.Globalization.CultureInfo("cs-CZ");

            // parent Date
            try
            {
                datPrichodOdchodNaDen = DateTime.Parse(txtDatumPrichoduOdchodu.Text, czCultureInfoZpracovaniData);
            }
            catch
            {
                datPrichodOdchodNaDen = null;
            }

            // time
            try
            {
                timPrichodOdchodCas = TimeSpan.Parse(txtCas.Text);
            }
            catch
            {
                timPrichodOdchodCas = TimeSpan.Zero;
            }

            if (datPrichodOdchodNaDen != null)
            {
                // the date in question is Event Date + Event Time; (cas bere z txtCas)
                datPrichodOdchodDatumCas = new DateTime(datPrichodOdchodNaDen.Value.Year,
                    datPrichodOdchodNaDen.Value.Month, datPrichodOdchodNaDen.Value.Day, timPrichodOdchodCas.Hours,
                    timPrichodOdchodCas.Minutes, 0);
            }
            else
            {
                return;
            }

            intTypPrichoduOdchoduID =
                ((ClassLstOverride.lstTypPrichoduOdchodu)cmbTypPrichoduOdchodu.SelectedItem).intTypPrichoduOdchoduID;

            intNaposledyEditovalUzivatelID = (int)ClassGlobalniPromenne.intPrihlasenyUzivatelID;

            // Source 1 becomes 2 only when the date, time or type changed. For example, source 1
            // with only a new note stays 1, and source 3 stays 3 whatever changed.
            if (intZdrojID == 1)
            {
                if (bolDataZmenena == true)
                {
                    intZdrojID = 2;
                }
            }

            strSqlUpdateText = "UPDATE tblPrichodyOdchody SET ";
            strSqlWhereText = " WHERE (UdalostID = @UdalostID)";

            strSqlUpdateText += "ZamestnanecID = @ZamestnanecID, ";
            strSqlUpdateText += "TypPrichoduOdchoduID = @TypPrichoduOdchoduID, ";
            strSqlUpdateText += "DatumCas = @DatumCas, ";
            strSqlUpdateText += "ZdrojID = @ZdrojID, ";
            strSqlUpdateText += "NaposledyEditovalUzivatelID = @NaposledyEditovalUzivatelID, ";
            strSqlUpdateText += "TS_PosledniCasEditace = @TS_PosledniCasEditace, ";
            strSqlUpdateText += "Poznamka = @Poznamka, ";

            // vymaze se ", " z konce stringu
            strSqlUpdateText = strSqlUpdateText.Substring(0, strSqlUpdateText.Length - 2) + " ";

            // spojeni textu update a where
            string strSqlCommandText = strSqlUpdateText + strSqlWhereText;

            // The command below is created with this transaction, so its UPDATE stays uncommitted
            // until the log result is known.
            SqlConnection cn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            cn.Open();

            // The transaction is disposed and the connection closed at the end of the method,
            // after either commit or rollback.
            SqlTransaction odata_stx = cn.BeginTransaction();

            using (SqlCommand cm = new SqlCommand(strSqlCommandText, cn, odata_stx))
            {
                cm.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));
                cm.Parameters.Add(new SqlParameter("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID));
                cm.Parameters.Add(new SqlParameter("@DatumCas", datPrichodOdchodDatumCas));
                cm.Parameters.Add(new SqlParameter("@ZdrojID", intZdrojID));
                cm.Parameters.Add(new SqlParameter("@NaposledyEditovalUzivatelID",
                    intNaposledyEditovalUzivatelID));
                cm.Parameters.Add(new SqlParameter("@TS_PosledniCasEditace", datTS_PosledniCasEditace));
                cm.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka.Text.Trim()));

                cm.Parameters.Add(new SqlParameter("@UdalostID", intUdalostID));

                // naplni nenaplnene (Nothing) SQL parameters DBNull charem
                foreach (IDataParameter item in cm.Parameters)
                {
                    if (item.Value == null)
                    {
                        item.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Snapshot of the record taken before the UPDATE, so the log receives the
                    // previous values rather than the new ones.
                    ClassPrichodyOdchody.PrichodOdchod objPrichodOdchodDoLogu =
                        new ClassPrichodyOdchody.PrichodOdchod((int)intUdalostID);

                    cm.ExecuteNonQuery();

                    // <> commit save or rollback back
                    if (ClassPrichodyOdchody.LogZmenyUdalostiPrichoduOdchodu(objPrichodOdchodDoLogu) == true)
                    {
                        odata_stx.Commit();
                    }
                    else
                    {
                        // A false result from the log call undoes the UPDATE without any message
                        // to the user, and the dialog still closes afterwards.
                        odata_stx.Rollback();
                    }
                }
                catch
                {
                    // restores data back to the previous state if something goes wrong
                    odata_stx.Rollback();

                    // The user sees only this message; the exception details are not shown or
                    // rethrown.
                    MessageBox.Show("Událost se nepodařilo zaktualizovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            odata_stx.Dispose();

            cn.Close();
        }

        #endregion

        #region "Validace"

        /// <summary>
        ///     ...kontroluje, zda je vse spravne vyplneno
        ///     true = validace dopadne dobre
        /// </summary>
        private bool CheckData()
        {
            // bolResult records whether any check failed, so all three fields are checked and
            // marked in one pass. It is inverted on return, so true means every field is valid.
            bool bolResult;
            bolResult = false;
            System.Globalization.CultureInfo czCultureInfoCheck = new System.Globalization.CultureInfo("cs-CZ");

            // Clearing first removes marks from earlier attempts, including marks set by the
            // Validating handlers on the same provider.
            errorProvider_frmDochazkaDenni_EditaceUdalosti.Clear();

            // <> txtDatumPrichoduOdchodu
            if (string.IsNullOrEmpty(txtDatumPrichoduOdchodu.Text) == false)
            {
                try
                {
                    // Parsed with Czech culture like the save methods, so a date accepted here
                    // also parses there and does not silently abort the save.
                    DateTime.Parse(txtDatumPrichoduOdchodu.Text, czCultureInfoCheck);
                }
                catch
                {
                    errorProvider_frmDochazkaDenni_EditaceUdalosti.SetError(txtDatumPrichoduOdchodu,
                        "Datum příchodu nebo odchodu není ve správném formátu");
                    bolResult = true;
                }
            }
            else
            {
                errorProvider_frmDochazkaDenni_EditaceUdalosti.SetError(txtDatumPrichoduOdchodu,
                    "Datum příchodu nebo odchodu musí být zadán");
                bolResult = true;
            }
            // <> / txtDatumPrichoduOdchodu

            // <> txtCas
            if (string.IsNullOrEmpty(txtCas.Text) == false)
            {
                try
                {
                    // Same TimeSpan.Parse call as the save methods, so a time accepted here will
                    // not fall back to midnight there.
                    TimeSpan.Parse(txtCas.Text);
                }
                catch
                {
                    errorProvider_frmDochazkaDenni_EditaceUdalosti.SetError(txtCas,
                        "Čas příchodu nebo odchodu není ve správném formátu");
                    bolResult = true;
                }
            }
            else
            {
                errorProvider_frmDochazkaDenni_EditaceUdalosti.SetError(txtCas,
                    "Čas příchodu nebo odchodu musí být zadán");
                bolResult = true;
            }
            // <> / txtCas

            // <> cmbTypPrichoduOdchodu
            if (string.IsNullOrEmpty(cmbTypPrichoduOdchodu.Text) == true)
            {
                // With a DropDownList combo, the text is empty only when no item is selected.
                errorProvider_frmDochazkaDenni_EditaceUdalosti.SetError(cmbTypPrichoduOdchodu,
                    "Není zadán typ příchodu nebo odchodu");
                bolResult = true;
            }
            else
            {
                errorProvider_frmDochazkaDenni_EditaceUdalosti.SetError(cmbTypPrichoduOdchodu, "");
            }
            // <> / cmbTypPrichoduOdchodu

            if (bolResult == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The date box is read-only and not a tab stop, so this runs only if it gets focus another
        /// way, such as a mouse click. Any such pass after loading marks the data as changed, even
        /// when the text is the same.
        /// </summary>
        private void txtDatumPrichoduOdchodu_Validated(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            bolDataZmenena = true;
        }

        private void txtDatumPrichoduOdchodu_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delegates to the mirator helper with today's date, the dd. MM. yyyy pattern
            // DoplnData writes, and both the error and the warning provider.
            mirator.CheckData.DateField(DateTime.Today, "dd. MM. yyyy", true, -30, true, 0, false,
                errorProvider_frmDochazkaDenni_EditaceUdalosti,
                warningProvider_frmDochazkaDenni_EditaceUdalosti, sender, e);
        }

        private void txtPoznamka_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            // Only the note flag is raised here, so a note-only edit keeps the record's source in
            // ZmenDataVDB.
            bolPoznamkaZmenena = true;
        }

        #endregion

        #region txtCas

        private void txtCas_TextChanged(object sender, EventArgs e)
        {
            if (bolFormIsLoading == true)
            {
                return;
            }
            // Any text change after loading, even retyping the same time, counts as a data change.
            bolDataZmenena = true;
        }

        #endregion

        #region "KeyPress"

        /// <summary>
        /// Enter moves focus to the next tab stop, from txtCas to the type combo, instead of being
        /// typed into the box. Leaving the box this way also triggers txtCas_Validating.
        /// </summary>
        private void txtCas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(
                    ActiveControl,
                    true, // True to move forward in the tab order; False to move backward in the tab order.
                    true, // True to include nested child controls in the search. If the parent control has nested children, all the children are searched before searching the siblings; otherwise, the siblings are searched first, then the children.
                    true, // True to include only controls with the System.Windows.Forms.Control.TabStop property value set to True.
                    true); // True to include only controls located in the same region as the parent control.

                // Sets the handled property. True to suppress further processing of the keypress; otherwise, False.
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Same Enter handling as txtCas. From the combo, the next tab stop is the note box,
        /// because the OK and Storno buttons are not tab stops.
        /// </summary>
        private void cmbTypPrichoduOdchodu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectNextControl(
                    ActiveControl,
                    true, // True to move forward in the tab order; False to move backward in the tab order.
                    true, // True to include nested child controls in the search. If the parent control has nested children, all the children are searched before searching the siblings; otherwise, the siblings are searched first, then the children.
                    true, // True to include only controls with the System.Windows.Forms.Control.TabStop property value set to True.
                    true); // True to include only controls located in the same region as the parent control.

                // Sets the handled property. True to suppress further processing of the keypress; otherwise, False.
                e.Handled = true;
            }
        }

        #region "Dispose"

        /// <summary>
        /// Disposes the designer container, which owns both ErrorProviders, before the base form
        /// cleanup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "InitializeComponent"

        internal ComboBox cmbTypPrichoduOdchodu;
        private Label lblTypPrichoduOdchodu;
        private Label lblZamestnanec;
        internal TextBox txtCas;
        private Label lblCas;
        internal Panel PanelBtn;
        internal Button btnStorno;
        internal Button btnOK;
        /// <summary>
        /// Error marks from CheckData and the Validating handlers appear here. CheckData clears
        /// only this provider, not the warning one.
        /// </summary>
        private ErrorProvider errorProvider_frmDochazkaDenni_EditaceUdalosti;
        internal TextBox txtDatumPrichoduOdchodu;
        private Label lblDatumPrichoduOdchodu;
        /// <summary>
        /// Second ErrorProvider, passed to the date validation helper next to the error provider.
        /// It shows its own icon loaded from the form resources.
        /// </summary>
        private ErrorProvider warningProvider_frmDochazkaDenni_EditaceUdalosti;
        internal TextBox txtPoznamka;
        private Label lblPoznamka;
        internal TextBox txtZamestnanec;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// btnStorno is set as CancelButton, so Esc closes the dialog without saving. The date and
        /// employee boxes are read-only, which leaves time, type and note as the fields the user
        /// edits.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(frmDochazkaDenni_EditaceUdalosti));
            this.cmbTypPrichoduOdchodu = new System.Windows.Forms.ComboBox();
            this.lblTypPrichoduOdchodu = new System.Windows.Forms.Label();
            this.lblZamestnanec = new System.Windows.Forms.Label();
            this.txtCas = new System.Windows.Forms.TextBox();
            this.lblCas = new System.Windows.Forms.Label();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.errorProvider_frmDochazkaDenni_EditaceUdalosti = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtDatumPrichoduOdchodu = new System.Windows.Forms.TextBox();
            this.lblDatumPrichoduOdchodu = new System.Windows.Forms.Label();
            this.warningProvider_frmDochazkaDenni_EditaceUdalosti = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtPoznamka = new System.Windows.Forms.TextBox();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.txtZamestnanec = new System.Windows.Forms.TextBox();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmDochazkaDenni_EditaceUdalosti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmDochazkaDenni_EditaceUdalosti)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbTypPrichoduOdchodu
            // 
            this.cmbTypPrichoduOdchodu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypPrichoduOdchodu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTypPrichoduOdchodu.FormattingEnabled = true;
            this.cmbTypPrichoduOdchodu.Location = new System.Drawing.Point(140, 90);
            this.cmbTypPrichoduOdchodu.Name = "cmbTypPrichoduOdchodu";
            this.cmbTypPrichoduOdchodu.Size = new System.Drawing.Size(206, 21);
            this.cmbTypPrichoduOdchodu.TabIndex = 7;
            this.cmbTypPrichoduOdchodu.SelectedIndexChanged += new System.EventHandler(this.cmbTypPrichoduOdchodu_SelectedIndexChanged);
            this.cmbTypPrichoduOdchodu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTypPrichoduOdchodu_KeyPress);
            // 
            // lblTypPrichoduOdchodu
            // 
            this.lblTypPrichoduOdchodu.AutoSize = true;
            this.lblTypPrichoduOdchodu.Location = new System.Drawing.Point(20, 93);
            this.lblTypPrichoduOdchodu.Name = "lblTypPrichoduOdchodu";
            this.lblTypPrichoduOdchodu.Size = new System.Drawing.Size(119, 13);
            this.lblTypPrichoduOdchodu.TabIndex = 6;
            this.lblTypPrichoduOdchodu.Text = "Typ příchodu/odchodu";
            // 
            // lblZamestnanec
            // 
            this.lblZamestnanec.AutoSize = true;
            this.lblZamestnanec.Location = new System.Drawing.Point(20, 15);
            this.lblZamestnanec.Name = "lblZamestnanec";
            this.lblZamestnanec.Size = new System.Drawing.Size(72, 13);
            this.lblZamestnanec.TabIndex = 0;
            this.lblZamestnanec.Text = "Zaměstnanec";
            // 
            // txtCas
            // 
            this.txtCas.Location = new System.Drawing.Point(140, 64);
            this.txtCas.Name = "txtCas";
            this.txtCas.Size = new System.Drawing.Size(72, 20);
            this.txtCas.TabIndex = 5;
            this.txtCas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCas.TextChanged += new System.EventHandler(this.txtCas_TextChanged);
            this.txtCas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCas_KeyPress);
            this.txtCas.Validating += new System.ComponentModel.CancelEventHandler(this.txtCas_Validating);
            // 
            // lblCas
            // 
            this.lblCas.AutoSize = true;
            this.lblCas.Location = new System.Drawing.Point(20, 67);
            this.lblCas.Name = "lblCas";
            this.lblCas.Size = new System.Drawing.Size(25, 13);
            this.lblCas.TabIndex = 4;
            this.lblCas.Text = "Čas";
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(372, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(112, 181);
            this.PanelBtn.TabIndex = 10;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(4, 53);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(104, 40);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.TabStop = false;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(4, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 40);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // errorProvider_frmDochazkaDenni_EditaceUdalosti
            // 
            this.errorProvider_frmDochazkaDenni_EditaceUdalosti.ContainerControl = this;
            // 
            // txtDatumPrichoduOdchodu
            // 
            this.txtDatumPrichoduOdchodu.Location = new System.Drawing.Point(140, 38);
            this.txtDatumPrichoduOdchodu.Name = "txtDatumPrichoduOdchodu";
            this.txtDatumPrichoduOdchodu.ReadOnly = true;
            this.txtDatumPrichoduOdchodu.Size = new System.Drawing.Size(72, 20);
            this.txtDatumPrichoduOdchodu.TabIndex = 3;
            this.txtDatumPrichoduOdchodu.TabStop = false;
            this.txtDatumPrichoduOdchodu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumPrichoduOdchodu.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatumPrichoduOdchodu_Validating);
            this.txtDatumPrichoduOdchodu.Validated += new System.EventHandler(this.txtDatumPrichoduOdchodu_Validated);
            // 
            // lblDatumPrichoduOdchodu
            // 
            this.lblDatumPrichoduOdchodu.AutoSize = true;
            this.lblDatumPrichoduOdchodu.Location = new System.Drawing.Point(20, 41);
            this.lblDatumPrichoduOdchodu.Name = "lblDatumPrichoduOdchodu";
            this.lblDatumPrichoduOdchodu.Size = new System.Drawing.Size(38, 13);
            this.lblDatumPrichoduOdchodu.TabIndex = 2;
            this.lblDatumPrichoduOdchodu.Text = "Datum";
            // 
            // warningProvider_frmDochazkaDenni_EditaceUdalosti
            // 
            this.warningProvider_frmDochazkaDenni_EditaceUdalosti.ContainerControl = this;
            this.warningProvider_frmDochazkaDenni_EditaceUdalosti.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider_frmDochazkaDenni_EditaceUdalosti.Icon")));
            // 
            // txtPoznamka
            // 
            this.txtPoznamka.Location = new System.Drawing.Point(140, 117);
            this.txtPoznamka.MaxLength = 255;
            this.txtPoznamka.Multiline = true;
            this.txtPoznamka.Name = "txtPoznamka";
            this.txtPoznamka.Size = new System.Drawing.Size(206, 53);
            this.txtPoznamka.TabIndex = 9;
            this.txtPoznamka.TextChanged += new System.EventHandler(this.txtPoznamka_TextChanged);
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.AutoSize = true;
            this.lblPoznamka.Location = new System.Drawing.Point(20, 120);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(57, 13);
            this.lblPoznamka.TabIndex = 8;
            this.lblPoznamka.Text = "Poznámka";
            // 
            // txtZamestnanec
            // 
            this.txtZamestnanec.Location = new System.Drawing.Point(140, 12);
            this.txtZamestnanec.Name = "txtZamestnanec";
            this.txtZamestnanec.ReadOnly = true;
            this.txtZamestnanec.Size = new System.Drawing.Size(206, 20);
            this.txtZamestnanec.TabIndex = 1;
            this.txtZamestnanec.TabStop = false;
            // 
            // frmDochazkaDenni_EditaceUdalosti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(484, 181);
            this.Controls.Add(this.txtZamestnanec);
            this.Controls.Add(this.txtPoznamka);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.txtDatumPrichoduOdchodu);
            this.Controls.Add(this.lblDatumPrichoduOdchodu);
            this.Controls.Add(this.lblTypPrichoduOdchodu);
            this.Controls.Add(this.lblZamestnanec);
            this.Controls.Add(this.txtCas);
            this.Controls.Add(this.lblCas);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.cmbTypPrichoduOdchodu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDochazkaDenni_EditaceUdalosti";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Docházka - editace události";
            this.Load += new System.EventHandler(this.frmDochazkaDenni_EditaceUdalosti_Load);
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmDochazkaDenni_EditaceUdalosti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmDochazkaDenni_EditaceUdalosti)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
