/*
 * Lets the user choose which optional columns are shown, storing each choice as a boolean user
 * setting. On load, the five check boxes are filled from the stored settings. OK writes their
 * states back under the same keys. The defaults button writes true to all five keys and resets
 * twelve stored column widths from global values. Both of those paths set bolRefreshnoutSloupce
 * before closing, while Storno closes with it still false, so the flag tells the opener whether
 * stored settings changed.
 */
using System;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmDochazkaSouhrn_Sloupce: Form
    {
        /// <summary>
        /// Starts false and is set true only by OK or the defaults button, just before Close. It is
        /// public so the opener can read it after the dialog closes.
        /// </summary>
        public bool bolRefreshnoutSloupce = false;

        public frmDochazkaSouhrn_Sloupce()
        {
            InitializeComponent();
        }

        private void frmDochazkaSouhrn_Sloupce_Load(object sender, EventArgs e)
        {
            // Each key is read with the type tag "bol", the same tag the write calls use, and
            // converted with Convert.ToBoolean. The key names here must match those in both click
            // handlers exactly.
            chkPD_Od_Do.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo", "bol"));
            chkPlan.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPlan", "bol"));
            chkRozdil.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitRozdil", "bol"));
            chkPrestavky.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPrestavka", "bol"));
            chkPoznamka.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPoznamka", "bol"));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves the check box states as they are at click time. A key spelled differently from
            // the one read in Load would be saved but never shown again.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo", chkPD_Od_Do.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPlan", chkPlan.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitRozdil", chkRozdil.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPrestavka", chkPrestavky.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPoznamka", chkPoznamka.Checked, "bol");

            bolRefreshnoutSloupce = true;
            this.Close();
        }

        private void btnVychoziNastaveni_Click(object sender, EventArgs e)
        {
            // Writes true straight to storage, ignoring what the user ticked. The check boxes are
            // not updated because the form closes right after.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPlan", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitRozdil", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPrestavka", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPoznamka", true, "bol");


            // Overwrites twelve stored column widths with the values held in
            // ClassGlobalniPromenne, tagged "int", so the defaults also replace any widths saved
            // earlier.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolDatumWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolDatumWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolDenWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolDenWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolAbsenceWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolAbsenceWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolPracovniDobaOdWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolPracovniDobaOdWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolPracovniDobaDoWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolPracovniDobaDoWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolPrichodWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolPrichodWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolOdchodWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolOdchodWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolFondWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolFondWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolOdpracovanoWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolOdpracovanoWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolRozdilWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolRozdilWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolPrestavkyWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolPrestavkyWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaSouhrncolPoznamkaWidth", ClassGlobalniPromenne.frmDochazkaSouhrncolPoznamkaWidth, "int");


            bolRefreshnoutSloupce = true;
            this.Close();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Leaves every setting and bolRefreshnoutSloupce untouched, so cancelling stores
            // nothing.
            this.Close();
        }
    }
}
