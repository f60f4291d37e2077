/*
 * Runs the employee list form. It fills a tree of employees under the chosen filter and shows the
 * selected employee's personal, work-time, break, vacation and permission data. It also switches
 * the form into edit mode to insert or change an employee, and deletes employees who have no
 * attendance or absence records. Load fills the combo boxes, restores the filter and fills the
 * tree. Selecting a node sets intAktualniZamestnanecID, and DoplnDataZamestnance reads that ID to
 * fill the fields. Saving validates the input, writes the employee record, then the permissions,
 * and reloads the tree. Several boolean fields mark programmatic changes, so event handlers
 * triggered by filling controls return early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using static RalnoRia.ClassLstOverride;

namespace RalnoRia
{
	public partial class frmNastaveni_SeznamZamestnancu : Form
	{
		/// <summary>
		/// Raised only while Load sets the option buttons, so their CheckedChanged handlers do not
		/// clear and reload everything.
		/// </summary>
		public bool bolCheckBoxChecnutProgramem;
		/// <summary>
		/// Set after a successful path through save or delete; nothing in this form reads it back.
		/// </summary>
		public bool bolDataZmenena;
		private int intAktualniZamestnanecID;
		/// <summary>
		/// True from the insert button until save or cancel; it chooses between insert and update
		/// and is also passed to the chip check.
		/// </summary>
		private bool bolInsert;
		private bool bolChecknoutDatum;
		private bool bolDataPlnenaProgramem;
		private string strPuvodniJmenoGalsanix = string.Empty;
		private bool bolChecknoutJmenoGalsanix;
		private bool bolLinkInfoZmenaJmenaGalsanixZobrazeno;
		private bool bolFormIsLoading;
		private bool bolZobrazovatNeaktivniZamestnance;
		/// <summary>
		/// Raised while the grid is filled in code, so the cell change handler leaves those values
		/// alone.
		/// </summary>
		private bool bolDgvCheckBoxOznacenProgramove;
		private bool bolInsertPravaZobrazena;
		/// <summary>
		/// Employee filter: 0 all, 1 active, 2 inactive.
		/// </summary>
		private int intTypZobrazeniZam;
		/// <summary>
		/// Raised while the tree is filled, so the select handlers neither recolour nodes nor
		/// reload data.
		/// </summary>
		private bool bolTreeJePlnenPogramem;

		public frmNastaveni_SeznamZamestnancu()
		{
			InitializeComponent();
		}

		private void frmNastaveni_SeznamZamestnancu_Load(object sender, EventArgs e)
		{
			bolFormIsLoading = true;
			NaplnCmbOddeleni();
			NaplnCmbVkladanaPrestavka();

			//filtr zaměstnanců dle uživatelského nastavení (0 vše, 1 aktivní, 2 neaktivní)
			intTypZobrazeniZam = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmNastaveni_SeznamZamestnancuTypZobrazeniZamestnancu", "int"));
			// Setting Checked raises CheckedChanged, so the flag makes those handlers return; the
			// tree is filled once, below. Any stored value other than 1 or 2 falls back to 0.
			bolCheckBoxChecnutProgramem = true;
			switch (intTypZobrazeniZam)
			{
				case 1:
					optAktivni_ER.Checked = true;
					break;
				case 2:
					optNeaktivni_ER.Checked = true;
					break;
				default:
					intTypZobrazeniZam = 0;
					optVse_ER.Checked = true;
					break;
			}
			bolCheckBoxChecnutProgramem = false;

			ZobrazStromZamestnancu();
			// The same call runs after save and cancel; it is the counterpart of FormToEdit, which
			// the insert and edit buttons use.
			ClassSpolecneMetody.FormFromEdit(this.Controls);
			SkryjLinkLabelMyJablotorn();
			bolFormIsLoading = false;
		}

		private void frmNastaveni_SeznamZamestnancu_Shown(object sender, EventArgs e)
		{
			//naposledy zobrazený zaměstnanec
			ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci_ED, ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID, false);
			treeView_Zamestnanci_ED.Focus();
		}

		private void frmNastaveni_SeznamZamestnancu_Activated(object sender, EventArgs e)
		{
			// During Load the licence count is already shown through ZobrazStromZamestnancu, so it
			// is refreshed only on later activations.
			if (bolFormIsLoading)
			{
				return;
			}
			ZobrazPocetZamestnancuDleLicence();
		}

		/// <summary>
		/// Naplní strom zaměstnanců dle zvoleného filtru a znovu vybere aktuálního zaměstnance
		/// </summary>
		public void ZobrazStromZamestnancu()
		{
			bolTreeJePlnenPogramem = true;
			// The returned count is the number of employees shown under the current filter and is
			// displayed below.
			int intPocet = ClassZamestnanci.TreeView_NaplZamestnanciSeznamNastaveni(treeView_Zamestnanci_ED, intTypZobrazeniZam, DateTime.Today);
			bolTreeJePlnenPogramem = false;

			// Only the inactive filter (2) sets this to true.
			bolZobrazovatNeaktivniZamestnance = (intTypZobrazeniZam == 2);
			lblPocetAktivnichZamestnancu.Text = "Počet zobrazených zaměstnanců: " + intPocet.ToString();
			ZobrazPocetZamestnancuDleLicence();

			if (intAktualniZamestnanecID > 0)
			{
				ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci_ED, intAktualniZamestnanecID, false);
			}
		}

		private void ZobrazPocetZamestnancuDleLicence()
		{
			// A new licence object is built from the connection string and key on every call, so
			// the label reflects the current database state.
			ClassLicence.LicenceInfo licence = new ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);
			lblMaxPocetAktivnichZamestnancu.Text = "Maximální počet aktivních zaměstnanců dle licence: " + licence.intPocetZamestnancu.ToString() + " (aktivních: " + ClassLicence.PocetAktivnichZamestnancu().ToString() + ")";
		}

		/// <summary>
		/// Walks only two levels, top nodes and their direct children, comparing each child's Tag
		/// with the current ID; it returns false when the filter has hidden the employee.
		/// </summary>
		public bool JeAktualniZamestnanecZobrazenVTreeView()
		{
			foreach (TreeNode nodeOddeleni in treeView_Zamestnanci_ED.Nodes)
			{
				foreach (TreeNode node in nodeOddeleni.Nodes)
				{
					if (Convert.ToInt32(node.Tag) == intAktualniZamestnanecID)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Resets the colours of the node losing the selection; AfterSelect paints the new one.
		/// </summary>
		private void treeView_Zamestnanci_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (bolTreeJePlnenPogramem)
			{
				return;
			}

			TreeView tw = (TreeView)sender;
			if (tw.SelectedNode != null)
			{
				tw.SelectedNode.BackColor = System.Drawing.SystemColors.Control;
				tw.SelectedNode.ForeColor = System.Drawing.SystemColors.WindowText;
			}
		}

		private void treeView_Zamestnanci_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (bolTreeJePlnenPogramem)
			{
				return;
			}

			TreeView tw = (TreeView)sender;
			if (tw.SelectedNode != null)
			{
				tw.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
				tw.SelectedNode.ForeColor = System.Drawing.SystemColors.HighlightText;
			}

			try
			{
				// A null Tag converts to 0, and a Tag that cannot be converted (or no selected
				// node) is caught and also gives 0; with 0, DoplnDataZamestnance clears the
				// fields.
				intAktualniZamestnanecID = Convert.ToInt32(tw.SelectedNode.Tag);
			}
			catch
			{
				intAktualniZamestnanecID = 0;
			}
			errorProvider_frmNastaveni_SeznamZamestnancu.Clear();
			warningProvider_frmNastaveni_SeznamZamestnancu.Clear();
			DoplnDataZamestnance();
		}

		private void NaplnCmbOddeleni()
		{
			cmbOddeleni_EV.Items.Clear();
			// The empty first item means "no department"; when it is selected, the save writes
			// NULL because the item is not an lstFirmaOddeleni.
			cmbOddeleni_EV.Items.Add(string.Empty);

			SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(cnn, "SELECT FirmaOddeleniID, FirmaOddeleni FROM tblFirmaOddeleni ORDER BY Poradi", new Dictionary<string, object>(), false);
			while (dr.Read())
			{
				cmbOddeleni_EV.Items.Add(new lstFirmaOddeleni(Convert.ToInt32(dr["FirmaOddeleniID"]), Convert.ToString(dr["FirmaOddeleni"])));
			}
			dr.Close();
			cnn.Close();
		}

		/// <summary>
		/// Vkládat lze jen odchody, jejichž čas se započítává do přestávek
		/// </summary>
		private void NaplnCmbVkladanaPrestavka()
		{
			// No empty item is added here, so index -1 means no break type and
			// Prestavka_TypPrichoduOdchoduID returns null.
			cmbVkladanaPrestavka_EV.Items.Clear();

			SqlConnection cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(cnn, "SELECT TypPrichoduOdchoduID, TypPrichoduOdchodu FROM tblPrichodyOdchodyTypy WHERE Odchod = 1 AND ZapocitavatDoPrestavek = 1 ORDER BY Poradi", new Dictionary<string, object>(), false);
			while (dr.Read())
			{
				cmbVkladanaPrestavka_EV.Items.Add(new lstTypPrichoduOdchodu(Convert.ToInt32(dr["TypPrichoduOdchoduID"]), Convert.ToString(dr["TypPrichoduOdchodu"])));
			}
			dr.Close();
			cnn.Close();
		}

		/// <summary>
		/// Zobrazí údaje aktuálního zaměstnance
		/// </summary>
		public void DoplnDataZamestnance()
		{
			// With no employee selected the fields and permission grid are emptied instead.
			if (intAktualniZamestnanecID == 0)
			{
				SmazEditacniPole();
				dataGridView_PravaUzivatelu_ED.Rows.Clear();
				return;
			}

			bolDataPlnenaProgramem = true;
			ClassZamestnanci.Zamestnanec zam = new ClassZamestnanci.Zamestnanec(intAktualniZamestnanecID);

			txtTitulPred_ED.Text = zam.strTitulPred;
			txtJmeno_ED.Text = zam.strJmeno;
			txtPrijmeni_ED.Text = zam.strPrijmeni;
			txtTitulZa_ED.Text = zam.strTitulZa;
			txtJmenoGalsanix_ED.Text = zam.strJmenoGalsanix;
			strPuvodniJmenoGalsanix = zam.strJmenoGalsanix;
			txtOsobniCislo_ED.Text = zam.strOsobniCislo;
			txtUlice_ED.Text = zam.strUlice;
			txtPSC_ED.Text = zam.strPSC;
			txtMesto_ED.Text = zam.strMesto;
			txtPoznamka_ED.Text = zam.strPoznamka;
			txtRFID1_ED.Text = zam.strGalsanixCip1;
			txtRFID2_ED.Text = zam.strGalsanixCip2;
			txtZamestnanOd_ED.Text = string.Format("{0:dd.MM.yyyy}", zam.datZamestnanOd);
			txtZamestnanDo_ED.Text = string.Format("{0:dd.MM.yyyy}", zam.datZamestnanDo);
			// The date pickers cannot hold null, so a missing date shows today's date.
			dtpDatumOd_ED.Value = zam.datZamestnanOd ?? DateTime.Today;
			dtpDatumDo_ED.Value = zam.datZamestnanDo ?? DateTime.Today;
			bolChecknoutDatum = false;
			chkSkrytDochazkuZamestnance_ED.Checked = zam.bolSkrytDochazku;
			txtPracovniDobaOd_ED.Text = string.Format("{0:h\\:mm}", zam.timPracovniDobaOd);
			txtPracovniDobaDo_ED.Text = string.Format("{0:h\\:mm}", zam.timPracovniDobaDo);
			txtDenniUvazek_ED.Text = string.Format("{0:N2}", zam.dblDenniUvazek);
			txtTydenniUvazek_ED.Text = string.Format("{0:N2}", zam.dblTydenniUvazek);

			// Starts at the empty item, so an unknown department ID leaves "no department"
			// selected.
			cmbOddeleni_EV.SelectedIndex = 0;
			foreach (object item in cmbOddeleni_EV.Items)
			{
				if (item is lstFirmaOddeleni oddeleni && oddeleni.intFirmaOddeleniID == zam.intFirmaOddeleniID)
				{
					cmbOddeleni_EV.SelectedItem = item;
				}
			}
			txtOddeleni_EU.Text = cmbOddeleni_EV.Text;

			//přestávky
			chkAutomatickePrestavky_ED.Checked = zam.bolAutomatickePrestavky;
			// A null or out-of-range stored value selects index 0; for example, a stored 5 with
			// three items gives 0.
			cmbZpusobVkladaniPrestavky_EV.SelectedIndex = (zam.intZpusobVkladaniPrestavky ?? 0) < cmbZpusobVkladaniPrestavky_EV.Items.Count ? (zam.intZpusobVkladaniPrestavky ?? 0) : 0;
			txtZpusobVkladaniPrestavky_EU.Text = cmbZpusobVkladaniPrestavky_EV.Text.Trim();
			cmbVkladanaPrestavka_EV.SelectedIndex = -1;
			foreach (object item in cmbVkladanaPrestavka_EV.Items)
			{
				// The direct cast holds because NaplnCmbVkladanaPrestavka adds only
				// lstTypPrichoduOdchodu items.
				if (((lstTypPrichoduOdchodu)item).intTypPrichoduOdchoduID == zam.intPrestavka_TypPrichoduOdchoduID)
				{
					cmbVkladanaPrestavka_EV.SelectedItem = item;
				}
			}
			txtVkladanaPrestavka_EU.Text = cmbVkladanaPrestavka_EV.Text;
			txtPrestavkaOdXZa_ED.Text = string.Format("{0:h\\:mm}", zam.timPrestavkaOdXZa);
			txtDelkaPrestavky_ED.Text = string.Format("{0:h\\:mm}", zam.timDelkaPrestavky);
			EnablujDiablujAutoPrestavky();

			//dovolená a sick days
			txtDovolenaRocniNarok_ED.Text = zam.dblDovolenaRocniNarok.ToString();
			txtDovolenaStara_ED.Text = zam.dblDovolenaStara.ToString();
			txtDovolenaDodatkova_ED.Text = zam.dblDovolenaDodatkova.ToString();
			txtDovolenaKraceni_ED.Text = zam.dblDovolenaKraceni.ToString();
			txtSickDaysNarok_ED.Text = zam.dblSickDays.ToString();
			int intRok = DateTime.Today.Year;
			// Vacation and sick-day figures are computed for the whole current calendar year and,
			// separately, for the previous year.
			ClassAbsence.DovolenaSickDaysCerpani cerpani = new ClassAbsence.DovolenaSickDaysCerpani(zam, new DateTime(intRok, 1, 1), new DateTime(intRok, 12, 31));
			ClassAbsence.DovolenaSickDaysCerpani cerpaniVloni = new ClassAbsence.DovolenaSickDaysCerpani(zam, new DateTime(intRok - 1, 1, 1), new DateTime(intRok - 1, 12, 31));
			txtDovolenaCelkovyNarok.Text = cerpani.strDovolenaCelkemNarokHodin;
			txtDovolenaLetosCerpano.Text = cerpani.strDovolenaVycerpanoHodin;
			// Remaining vacation is total entitlement hours minus hours used, e.g. 160 − 37.5
			// shows as 122.5.
			txtDovolenaZbyvajici.Text = string.Format("{0:0.##}", cerpani.dblDovolenaCelkemNarokHodin - cerpani.dblDovolenaVycerpanoHodin);
			lblDovolenaVloniVycerpano.Text = (intRok - 1).ToString() + " vyčerpáno";
			txtDovolenaVloniVycerpano.Text = cerpaniVloni.strDovolenaVycerpanoDnu;
			txtSickDaysVycerpano.Text = cerpani.strSickDaysVycerpano;
			txtSickDaysZbyvajici.Text = string.Format("{0:0.##}", cerpani.dblSickDaysNarok - cerpani.dblSickDaysVycerpano);

			//oprávnění uživatelů na zaměstnance
			ClassZamestnanci.dicZamestnanecPravaUzivateleFill(intAktualniZamestnanecID);
			bolDgvCheckBoxOznacenProgramove = true;
			ZobrazitPravaUzivateleDGV(dataGridView_PravaUzivatelu_ED, false);
			bolDgvCheckBoxOznacenProgramove = false;

			linkInfoDuplicitniRFID.Visible = false;
			SkryjLinkLabelMyJablotorn();
			bolChecknoutJmenoGalsanix = false;
			bolDataPlnenaProgramem = false;
		}

		private void SmazEditacniPole()
		{
			bolDataPlnenaProgramem = true;
			foreach (TextBox txt in new TextBox[] { txtTitulPred_ED, txtJmeno_ED, txtPrijmeni_ED, txtTitulZa_ED, txtJmenoGalsanix_ED, txtOsobniCislo_ED, txtUlice_ED, txtPSC_ED, txtMesto_ED, txtPoznamka_ED, txtRFID1_ED, txtRFID2_ED, txtZamestnanOd_ED, txtZamestnanDo_ED, txtPracovniDobaOd_ED, txtPracovniDobaDo_ED, txtDenniUvazek_ED, txtTydenniUvazek_ED, txtOddeleni_EU, txtZpusobVkladaniPrestavky_EU, txtVkladanaPrestavka_EU, txtPrestavkaOdXZa_ED, txtDelkaPrestavky_ED, txtDovolenaRocniNarok_ED, txtDovolenaStara_ED, txtDovolenaDodatkova_ED, txtDovolenaKraceni_ED, txtSickDaysNarok_ED, txtDovolenaCelkovyNarok, txtDovolenaLetosCerpano, txtDovolenaZbyvajici, txtDovolenaVloniVycerpano, txtSickDaysVycerpano, txtSickDaysZbyvajici })
			{
				txt.Text = string.Empty;
			}
			strPuvodniJmenoGalsanix = string.Empty;
			chkSkrytDochazkuZamestnance_ED.Checked = false;
			chkAutomatickePrestavky_ED.Checked = false;
			// Index 0 is the empty "no department" item when the list has been filled.
			cmbOddeleni_EV.SelectedIndex = cmbOddeleni_EV.Items.Count > 0 ? 0 : -1;
			cmbZpusobVkladaniPrestavky_EV.SelectedIndex = 0;
			cmbVkladanaPrestavka_EV.SelectedIndex = -1;
			linkInfoDuplicitniRFID.Visible = false;
			SkryjLinkLabelMyJablotorn();
			bolDataPlnenaProgramem = false;
		}

		private void EnablujDiablujAutoPrestavky()
		{
			bool bolAuto = chkAutomatickePrestavky_ED.Checked;
			cmbZpusobVkladaniPrestavky_EV.Enabled = bolAuto;
			cmbVkladanaPrestavka_EV.Enabled = bolAuto;
			txtPrestavkaOdXZa_ED.Enabled = bolAuto;
			txtDelkaPrestavky_ED.Enabled = bolAuto;
		}

		private int? ZpusobVkladaniPrestavky()
		{
			// Index 0 counts as not set and is stored as NULL; index n > 0 is stored as n, and
			// DoplnDataZamestnance maps it back to index n.
			if (cmbZpusobVkladaniPrestavky_EV.SelectedIndex > 0)
			{
				return cmbZpusobVkladaniPrestavky_EV.SelectedIndex;
			}
			return null;
		}

		private int? Prestavka_TypPrichoduOdchoduID()
		{
			if (cmbVkladanaPrestavka_EV.SelectedItem is lstTypPrichoduOdchodu typ)
			{
				return typ.intTypPrichoduOdchoduID;
			}
			return null;
		}

		private void btnVlozitZamestnance_EU_Click(object sender, EventArgs e)
		{
			// Right 108 guards insert, edit, delete and import alike.
			if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

			ClassSpolecneMetody.FormToEdit(this.Controls);
			dataGridView_PravaUzivatelu_ED.Enabled = true; //oprávnění se zadávají v editaci
			bolInsert = true;
			SmazEditacniPole();
			dataGridView_PravaUzivatelu_ED.Rows.Clear();
			bolDgvCheckBoxOznacenProgramove = true;
			// The new employee's default permissions are put into the grid with the change handler
			// suppressed.
			NovyZamestnanecNastaveniPravDGV(dataGridView_PravaUzivatelu_ED);
			bolDgvCheckBoxOznacenProgramove = false;
			bolInsertPravaZobrazena = false;
			EnablujDiablujAutoPrestavky();
			tabControl.SelectedTab = tabPageZamestnanec;
			txtTitulPred_ED.Focus();
		}

		private void btnUpravitZamestnance_EU_Click(object sender, EventArgs e)
		{
			if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

			// With no employee selected there is nothing to edit, so edit mode is not entered.
			if (intAktualniZamestnanecID == 0) { return; }

			ClassSpolecneMetody.FormToEdit(this.Controls);
			dataGridView_PravaUzivatelu_ED.Enabled = true; //oprávnění se zadávají v editaci
			EnablujDiablujAutoPrestavky();
		}

		private void btnStorno_EV_Click(object sender, EventArgs e)
		{
			errorProvider_frmNastaveni_SeznamZamestnancu.Clear();
			warningProvider_frmNastaveni_SeznamZamestnancu.Clear();
			bolInsert = false;
			ClassSpolecneMetody.FormFromEdit(this.Controls);
			// Reloads the stored data, discarding whatever was typed in edit mode.
			DoplnDataZamestnance();
		}

		private void btnUlozitZmeny_EV_Click(object sender, EventArgs e)
		{
			if (!CheckDataZamestnance()) { return; }

			// Kept so the error text names the operation that was attempted.
			bool bolVlozeni = bolInsert;
			bool bolUlozeno = bolInsert ? VlozNovehoZamestnance() : UlozZmenyZamestnance();
			if (!bolUlozeno)
			{
				MessageBox.Show(bolVlozeni ? "Zaměstnance se nepodařilo vložit." : "Změny zaměstnance se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (!UlozOpravneniZamestnance())
			{
				MessageBox.Show("Oprávnění uživatelů na zaměstnance se nepodařilo uložit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Whatever the outcome, the form leaves edit mode, refreshes the logged-in user's
			// permission dictionary and reloads the tree.
			bolInsert = false;
			bolDataZmenena = true;
			ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();

			ClassSpolecneMetody.FormFromEdit(this.Controls);
			ZobrazStromZamestnancu();
			// When the filter hides the current employee, the fields are refilled explicitly here.
			if (!JeAktualniZamestnanecZobrazenVTreeView())
			{
				DoplnDataZamestnance();
			}
		}

		private bool CheckDataZamestnance()
		{
			errorProvider_frmNastaveni_SeznamZamestnancu.Clear();

			// Surname is the only required field; a blank one switches to the employee tab and
			// marks the box.
			if (string.IsNullOrEmpty(txtPrijmeni_ED.Text.Trim()))
			{
				tabControl.SelectedTab = tabPageZamestnanec;
				errorProvider_frmNastaveni_SeznamZamestnancu.SetError(txtPrijmeni_ED, "Příjmení zaměstnance musí být zadáno");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uloží změny editovaného zaměstnance (stejná pole jako VlozNovehoZamestnance)
		/// </summary>
		private bool UlozZmenyZamestnance()
		{
			bool bolUlozeno = false;
			// Czech culture parses the dd.MM.yyyy text that DoplnDataZamestnance writes into the
			// date boxes.
			CultureInfo ci = new CultureInfo("cs-CZ");
			int? intFirmaOddeleniID = (cmbOddeleni_EV.SelectedItem as lstFirmaOddeleni)?.intFirmaOddeleniID;

			string strSql = "UPDATE tblZamestnanci SET FirmaOddeleniID = @FirmaOddeleniID, TitulPred = @TitulPred, Jmeno = @Jmeno, Prijmeni = @Prijmeni, TitulZa = @TitulZa, JmenoGalsanix = @JmenoGalsanix, OsobniCislo = @OsobniCislo, Ulice = @Ulice, PSC = @PSC, Mesto = @Mesto, Poznamka = @Poznamka, ZamestnanOd = @ZamestnanOd, ZamestnanDo = @ZamestnanDo, SkrytDochazku = @SkrytDochazku, PracovniDobaOd = @PracovniDobaOd, PracovniDobaDo = @PracovniDobaDo, DenniUvazek = @DenniUvazek, TydenniUvazek = @TydenniUvazek, AutomatickePrestavky = @AutomatickePrestavky, ZpusobVkladaniPrestavky = @ZpusobVkladaniPrestavky, Prestavka_TypPrichoduOdchoduID = @Prestavka_TypPrichoduOdchoduID, PrestavkaOdXZa = @PrestavkaOdXZa, DelkaPrestavky = @DelkaPrestavky, DovolenaRocniNarok = @DovolenaRocniNarok, DovolenaStara = @DovolenaStara, DovolenaDodatkova = @DovolenaDodatkova, DovolenaKraceni = @DovolenaKraceni, SickDays = @SickDays, GalsanixCip1 = @GalsanixCip1, GalsanixCip2 = @GalsanixCip2 WHERE (ZamestnanecID = @ZamestnanecID)";
			SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			conn.Open();
			using (SqlCommand cmd = new SqlCommand(strSql, conn))
			{
				// A department of null (empty item) becomes DBNull in the loop below.
				cmd.Parameters.Add(new SqlParameter("@FirmaOddeleniID", (object)intFirmaOddeleniID));
				cmd.Parameters.Add(new SqlParameter("@TitulPred", txtTitulPred_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@Jmeno", txtJmeno_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@Prijmeni", txtPrijmeni_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@TitulZa", txtTitulZa_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@JmenoGalsanix", txtJmenoGalsanix_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@OsobniCislo", txtOsobniCislo_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@Ulice", txtUlice_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@PSC", txtPSC_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@Mesto", txtMesto_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@Poznamka", txtPoznamka_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@ZamestnanOd", SqlDbType.Date) { Value = (object)DatumZPole(txtZamestnanOd_ED.Text, ci) });
				cmd.Parameters.Add(new SqlParameter("@ZamestnanDo", SqlDbType.Date) { Value = (object)DatumZPole(txtZamestnanDo_ED.Text, ci) });
				cmd.Parameters.Add(new SqlParameter("@SkrytDochazku", chkSkrytDochazkuZamestnance_ED.Checked));
				cmd.Parameters.Add(new SqlParameter("@PracovniDobaOd", SqlDbType.Time) { Value = (object)CasZPole(txtPracovniDobaOd_ED.Text) });
				cmd.Parameters.Add(new SqlParameter("@PracovniDobaDo", SqlDbType.Time) { Value = (object)CasZPole(txtPracovniDobaDo_ED.Text) });
				cmd.Parameters.Add(new SqlParameter("@DenniUvazek", SqlDbType.Float) { Value = (object)CisloZPole(txtDenniUvazek_ED.Text) });
				cmd.Parameters.Add(new SqlParameter("@TydenniUvazek", SqlDbType.Float) { Value = (object)CisloZPole(txtTydenniUvazek_ED.Text) });
				cmd.Parameters.Add(new SqlParameter("@AutomatickePrestavky", chkAutomatickePrestavky_ED.Checked));
				cmd.Parameters.Add(new SqlParameter("@ZpusobVkladaniPrestavky", SqlDbType.Int) { Value = (object)ZpusobVkladaniPrestavky() });
				cmd.Parameters.Add(new SqlParameter("@Prestavka_TypPrichoduOdchoduID", SqlDbType.Int) { Value = (object)Prestavka_TypPrichoduOdchoduID() });
				cmd.Parameters.Add(new SqlParameter("@PrestavkaOdXZa", SqlDbType.Time) { Value = (object)CasZPole(txtPrestavkaOdXZa_ED.Text) });
				cmd.Parameters.Add(new SqlParameter("@DelkaPrestavky", SqlDbType.Time) { Value = (object)CasZPole(txtDelkaPrestavky_ED.Text) });
				// Vacation and sick-day fields fall back to 0 when empty or unparseable, while
				// other numbers, times and dates are sent as NULL.
				cmd.Parameters.Add(new SqlParameter("@DovolenaRocniNarok", CisloZPole(txtDovolenaRocniNarok_ED.Text) ?? 0d));
				cmd.Parameters.Add(new SqlParameter("@DovolenaStara", CisloZPole(txtDovolenaStara_ED.Text) ?? 0d));
				cmd.Parameters.Add(new SqlParameter("@DovolenaDodatkova", CisloZPole(txtDovolenaDodatkova_ED.Text) ?? 0d));
				cmd.Parameters.Add(new SqlParameter("@DovolenaKraceni", CisloZPole(txtDovolenaKraceni_ED.Text) ?? 0d));
				cmd.Parameters.Add(new SqlParameter("@SickDays", CisloZPole(txtSickDaysNarok_ED.Text) ?? 0d));
				cmd.Parameters.Add(new SqlParameter("@GalsanixCip1", txtRFID1_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@GalsanixCip2", txtRFID2_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intAktualniZamestnanecID));
				foreach (IDataParameter param in cmd.Parameters)
				{
					// An SqlParameter whose Value is null is not sent to the server, so nulls are
					// replaced by DBNull.Value to store NULL.
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
					// Any exception is swallowed and reported to the caller as false.
					cmd.ExecuteNonQuery();
					bolUlozeno = true;
				}
				catch
				{
				}
			}
			conn.Close();
			// Set from the text box after the attempt, whatever bolUlozeno is.
			strPuvodniJmenoGalsanix = txtJmenoGalsanix_ED.Text.Trim();
			return bolUlozeno;
		}

		/// <summary>
		/// Empty or whitespace text gives null, and text that the culture cannot parse is caught
		/// and also gives null.
		/// </summary>
		private static DateTime? DatumZPole(string strText, CultureInfo ci)
		{
			try
			{
				return string.IsNullOrEmpty(strText.Trim()) ? (DateTime?)null : Convert.ToDateTime(strText, ci);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Parses with the current culture, e.g. "7:30" gives 7 h 30 min; empty or invalid text
		/// gives null.
		/// </summary>
		private static TimeSpan? CasZPole(string strText)
		{
			TimeSpan ts;
			if (string.IsNullOrEmpty(strText) || !TimeSpan.TryParse(strText, out ts))
			{
				return null;
			}
			return ts;
		}

		/// <summary>
		/// Parses with the current culture, e.g. "8" gives 8.0; empty or invalid text gives null.
		/// </summary>
		private static double? CisloZPole(string strText)
		{
			double dbl;
			if (string.IsNullOrEmpty(strText) || !double.TryParse(strText, out dbl))
			{
				return null;
			}
			return dbl;
		}

		private void btnSmazatZamestnance_EU_Click(object sender, EventArgs e)
		{
			if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

			if (intAktualniZamestnanecID == 0) { return; }

			Dictionary<string, object> dicParametry = new Dictionary<string, object>();
			dicParametry.Add("@ZamestnanecID", intAktualniZamestnanecID);

			SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			// Any row in attendance or absence for this employee blocks deletion; the query only
			// needs to know whether a row exists.
			SqlDataReader reader = ClassSpolecneMetody.UnivesalSqlDataReader(conn, "SELECT ZamestnanecID FROM tblPrichodyOdchody WHERE (ZamestnanecID = @ZamestnanecID) UNION SELECT ZamestnanecID FROM tblAbsence WHERE (ZamestnanecID = @ZamestnanecID)", dicParametry, false);
			bool bolPouzit = reader.HasRows;
			reader.Close();
			conn.Close();

			if (bolPouzit)
			{
				MessageBox.Show("Zaměstnance nelze smazat, jelikož má záznamy v příchodech a odchodech nebo v absencích. Ukončete jeho pracovní poměr.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string strZamestnanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intAktualniZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
			// No is the default button, so pressing Enter does not delete.
			if (MessageBox.Show("Opravdu chcete smazat zaměstnance " + strZamestnanec + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}

			//oprávnění se smažou kaskádou (FK_tblZamestnanciPrava_tblZamestnanci)
			if (!ClassSpolecneMetody.ExecuteNonQuery2("DELETE tblZamestnanci WHERE (ZamestnanecID = @ZamestnanecID)", dicParametry, false))
			{
				MessageBox.Show("Zaměstnance se nepodařilo smazat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			bolDataZmenena = true;
			ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();
			// The ID is cleared before the reload, so nothing is reselected and
			// DoplnDataZamestnance empties the fields.
			intAktualniZamestnanecID = 0;
			ZobrazStromZamestnancu();
			DoplnDataZamestnance();
		}

		private void btnImportCSV_EU_Click(object sender, EventArgs e)
		{
			if (!ClassSpolecneMetody.PravoUzivatele(108, true)) { return; } //uživatel nemá oprávnění

			// Shown modally and disposed once it closes.
			frmNastaveni_SeznamZamestnancu_ImportCSV frm = new frmNastaveni_SeznamZamestnancu_ImportCSV();
			frm.ShowDialog(this);
			frm.Dispose();
		}
	}
}
