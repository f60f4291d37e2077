/*
 * Runs the daily attendance screen: a day picked in the calendar and an employee picked in the
 * tree drive ZobrazUdalostiZamestnanceVybranehoDneNEW, which fills the events grid, the
 * worked-time breakdown and the worked and break totals. Moving to another month rebuilds the tree
 * for that month and reselects the current employee. The flags bolFormIsLoading and
 * bolTreeJePlnenPogramem stop tree events from loading data during startup or a programmatic fill.
 * Event actions start from the grid's current row and its hidden ID; ignore and delete reload the
 * grid, while insert, edit and delete raise bolfrmDochazkaSouhrnRefreshData. The shown employee is
 * saved on closing and restored on Load or Activated.
 */
using System;
using system = global::System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace RalnoRia
{
	public partial class frmDochazkaDenni
	{

	#region "DEKLARACE PROM."

		private DateTime datPrvniDenObdobi;                 // 1. den aktuálního období
		private DateTime datPosledniDenObdobi;              // poslední den aktuálního období
		private DateTime datAktualniDen = default;                    // aktuální vybraný den
		private int intAktualniMesic;                    // měsíc aktuálního vybraného dne
		private int intAktualniRok;                    // rok aktuálního vybraného dne

		private bool bolZobrazitDetailniRozpisPD; // na základě jeho hodnoty budou zobrazeny nebo skryty některé položky
		/// <summary>
		/// Read once in Load from the global setting; while false, the refresh skips automatic
		/// break insertion entirely and datVkladatAutomatickyPrestavkyOd is never set.
		/// </summary>
		private bool bolVkladatAutomatickyPrestavky;

		/// <summary>
		/// ID of the employee whose day is shown, taken from the selected tree node's Tag in
		/// AfterSelect; 0 means none, in which case the refresh only clears both grids and insert
		/// and edit return at once.
		/// </summary>
		public int intAktualniZamestnanecID {get; set;}

		// Pro rychlejší načítání formu (nemusím číst před každým načtením bolzZamestnanciAktivniRoleSkryt)
		private bool bolFormIsLoading = true;
		private bool bolTreeJePlnenPogramem = true; // pokud je TRUE, tak tree procedura před/po nemá dělat nic, pokud je FALSE je plněn uživatelem
		/// <summary>
		/// Stays at DateTime.MaxValue unless Load has ClassAutomatickePrestavky set it, so the test
		/// datAktualniDen &gt;= datVkladatAutomatickyPrestavkyOd is false for every selectable day
		/// until then.
		/// </summary>
		private DateTime datVkladatAutomatickyPrestavkyOd = DateTime.MaxValue;

	#endregion

		/// <summary>
		/// Runs before Load: the controls are built, the legend grid is filled, and the period
		/// fields are derived from the calendar's initial selection so the tree can be filled for
		/// that month. bolFormIsLoading is still true here, so any node selection made while the
		/// tree fills loads no events.
		/// </summary>
		public frmDochazkaDenni()
		{
			InitializeComponent();
			ClassSpolecneMetody.NaplnLegendu(dataGridView_Legenda);

			// First and last day of the selected month, the bounds handed to the tree fill; e.g. a
			// selection in a 29-day February gives day 1 and day 29 through DaysInMonth.
			datPrvniDenObdobi = new DateTime(monthCalendar_VyberDne.SelectionStart.Year, monthCalendar_VyberDne.SelectionStart.Month, 1);
			datPosledniDenObdobi = new DateTime(monthCalendar_VyberDne.SelectionStart.Year, monthCalendar_VyberDne.SelectionStart.Month, System.DateTime.DaysInMonth(monthCalendar_VyberDne.SelectionStart.Year, monthCalendar_VyberDne.SelectionStart.Month));
			// The month and year snapshot lets DateChanged tell a move within the month from a
			// move to another month.
			intAktualniMesic = datPrvniDenObdobi.Month;
			intAktualniRok = datPrvniDenObdobi.Year;

			ZobrazStromZamestnancu();
		}

		/// <summary>
		/// Reads the automatic-break settings, writes the day caption, then clears bolFormIsLoading
		/// so later tree and calendar events refresh the grids. When
		/// intVyberZamestnancePoOtevreniAgendy is above 0, the employee saved for this form is
		/// selected here once; with 0, Activated does the selection instead.
		/// </summary>
		private void frmDochazkaDenni_Load(System.Object sender, System.EventArgs e)
		{
			// Vkládat automatické přestávky
			bolVkladatAutomatickyPrestavky = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("VkladatAutomatickyPrestavky", "bol"));
			// Od kterého datumu se mají automaticky vkládat
			if (bolVkladatAutomatickyPrestavky)
			{ ClassAutomatickePrestavky.NastavDatumAutomatickehoVkladaniPrestavekOd(ref datVkladatAutomatickyPrestavkyOd);}

			// Caption is the selected date in dd. MM. yyyy form followed by the lower-cased
			// weekday in parentheses, worded in the application language.
			txtVybranyDen.Text = String.Format("{0:dd. MM. yyyy}", monthCalendar_VyberDne.SelectionStart) + " (" + mirator.DateTimeTools.DenTydne(monthCalendar_VyberDne.SelectionStart, false, ClassGlobalniPromenne.strJazykAplikace).ToLower() + ")";
			bolFormIsLoading = false;
			// Načte se poslední známé nastavení a v TreeView se nastaví tento zaměstnanec
			if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy > 0)
			{
				// Same settings key that FormClosing passes to
				// ZapisPoslednihoZobrazenehoZamestnanceDleUsrCfg, so the form reopens on the
				// employee shown when it was last closed.
				int intPosledniZobrazenyZamestnanec = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniPosledniZobrazenyZamestnanec", "int"));
				ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intPosledniZobrazenyZamestnanec, true);
			}
		}

		/// <summary>
		/// Runs on every activation, including the return from modal dialogs opened by this form.
		/// In mode 0 it reselects the employee held in
		/// ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID, which AfterSelect keeps
		/// current, so the tree follows the user's last choice.
		/// </summary>
		private void frmDochazkaDenni_Activated(System.Object sender, System.EventArgs e)
		{
			if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy == 0)
			{
				if (ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID == 0)
				{
					// The global ID is 0 until something stores one, so the saved user setting
					// seeds it the first time.
					ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniPosledniZobrazenyZamestnanec", "int"));
				}
				ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID, true);
			}
		}

		/// <summary>
		/// Layout adjustments wait for Shown because the breakdown grid's position is derived from
		/// the final location and size of tableLayoutPanel1.
		/// </summary>
		private void frmDochazkaDenni_Shown(System.Object sender, System.EventArgs e)
		{
			if (ClassGlobalniPromenne.bolPrepnoutUSMonthCalendar)
			{ZmenRozmery("en-US");}

			NastavPoziciDgvRozpisPD();
		}

		/// <summary>
		/// Selects in the tree the employee saved under the frmAbsencePosledniZobrazenyZamestnanec
		/// settings key, then refreshes the name label from intAktualniZamestnanecID, which the
		/// resulting AfterSelect sets when the selection changes.
		/// </summary>
		public void PrejdiNaZamestnancePoPrepnutiFrm()
		{
			int intPosledniZobrazenyZamestnanec = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmAbsencePosledniZobrazenyZamestnanec", "int"));
			ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intPosledniZobrazenyZamestnanec, true);

			ZobrazJmenoAktualnihoZamestnance(intAktualniZamestnanecID);
		}

		/// <summary>
	/// Zobrazí TreeView zaměstnanců
	/// </summary>
		private void ZobrazStromZamestnancu()
		{
			// The flag is raised around the fill so BeforeSelect and AfterSelect ignore selections
			// made while nodes are rebuilt; it is lowered afterwards even when right 1 is missing
			// and nothing is filled.
			bolTreeJePlnenPogramem = true;

			if (ClassSpolecneMetody.PravoUzivatele(1, false))
			{
				// Toto je rozhodující:
				ClassZamestnanci.TreeView_NaplZamestnanci(treeView_Zamestnanci, false, new DateTime?(datPrvniDenObdobi), new DateTime?(datPosledniDenObdobi));
			}

			bolTreeJePlnenPogramem = false;
		}

		/// <summary>
		/// Recomputes the month bounds and the current day from the calendar, rebuilds the tree
		/// only when month or year differ from the snapshot, then reloads the day's events and
		/// rewrites the caption.
		/// </summary>
		private void monthCalendar_VyberDne_DateChanged(object sender, DateRangeEventArgs e)
		{
			datPrvniDenObdobi = new DateTime(monthCalendar_VyberDne.SelectionStart.Year, monthCalendar_VyberDne.SelectionStart.Month, 1);
			datPosledniDenObdobi = new DateTime(monthCalendar_VyberDne.SelectionStart.Year, monthCalendar_VyberDne.SelectionStart.Month, System.DateTime.DaysInMonth(monthCalendar_VyberDne.SelectionStart.Year, monthCalendar_VyberDne.SelectionStart.Month));
			datAktualniDen = monthCalendar_VyberDne.SelectionStart;

			// Pokud KALENDÁŘ přejde na jiný měsíc, změní se strucktura stromu
			if (datPrvniDenObdobi.Month != intAktualniMesic || datPrvniDenObdobi.Year != intAktualniRok)
			{
				// The snapshot is updated before the rebuild so later date changes within this
				// month skip it; the tree is refilled for the new month's bounds and
				// intAktualniZamestnanecID is looked up in it again.
				intAktualniMesic = monthCalendar_VyberDne.SelectionStart.Month;
				intAktualniRok = monthCalendar_VyberDne.SelectionStart.Year;
				ZobrazStromZamestnancu();
				ClassZamestnanci.TreeView_NastavZamestnanceDleVolby(treeView_Zamestnanci, intAktualniZamestnanecID, false);
			}

			// Runs on every date change, also within a month, because the listed events depend on
			// the day.
			ZobrazUdalostiZamestnanceVybranehoDneNEW();
			txtVybranyDen.Text = String.Format("{0:dd. MM. yyyy}", datAktualniDen) + " (" + mirator.DateTimeTools.DenTydne2(datAktualniDen, false).ToLower() + ")";
		}

		/// <summary>
		/// Empty label for an ID of 0 or below; otherwise the name in the globally chosen name
		/// format.
		/// </summary>
		private void ZobrazJmenoAktualnihoZamestnance(int intZamestnanecID)
		{
			string strZamestnanecJmeno = string.Empty;

			if (intZamestnanecID > 0)
			{
				strZamestnanecJmeno = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
			}
		lblAktualniZamestnanec.Text = strZamestnanecJmeno;
		}

		/// <summary>
		/// Right mouse down is handed to mirator.Other.DataGridView_RightMouseDown together with
		/// the grid; the context menu actions that follow all read the grid's current row.
		/// </summary>
		private void dataGridViewUdalosti_CellMouseDown(System.Object sender, DataGridViewCellMouseEventArgs e)
		{
			// Řešení DataGridView.RightMouseDown
			mirator.Other.DataGridView_RightMouseDown(dataGridViewUdalosti, e);
		}

		private void btnZobrazitZdroj_Click(System.Object sender, System.EventArgs e)
		{
			ZobrazBodyEmailu();
		}

		/// <summary>
		/// Shared by the button and the context menu. It stops when DataGridViewVicenasobnyVyber
		/// reports a multiple selection, then reads the hidden colEmailID of the current row; no
		/// current row or a value that can't be converted ends as 0 and shows the no-source message
		/// instead of opening the mail body.
		/// </summary>
		private void ZobrazBodyEmailu()
		{
			// Pokud je v menu potvrzeno více řádků, funkce skončí bez akce
			if (ClassSpolecneMetody.DataGridViewVicenasobnyVyber(dataGridViewUdalosti, true)){return;}
			// ------------------------------------------------------
			int intEmailID = 0;
			try
			{intEmailID = Convert.ToInt32(dataGridViewUdalosti["colEmailID", dataGridViewUdalosti.CurrentRow.Index].Value);}
			catch
			{intEmailID = 0;}

			if (intEmailID > 0)
			{
				// zobrazení těla mailu
				ClassZpracovaniObsahuMailu.ZobrazBodyMailu(intEmailID);
			}
			else
			{MessageBox.Show("K vybranému záznamu neexistuje zrdojový e-mail.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);}
		}

		/// <summary>
		/// Underlines the checkbox text while hidden events are included, then reloads because the
		/// row filter in ZobrazUdalostiZamestnanceVybranehoDneNEW reads this checkbox.
		/// </summary>
		private void chkZobrazISkryteUdalosti_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (chkZobrazISkryteUdalosti.Checked)
			{
				chkZobrazISkryteUdalosti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Underline);
			}
			else
			{
				chkZobrazISkryteUdalosti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
			}
			ZobrazUdalostiZamestnanceVybranehoDneNEW();
		}

		/// <summary>
		/// Shows a given day for a given employee. The date is set first, so a move to another
		/// month rebuilds the tree through DateChanged before the search; selecting the found node
		/// then raises AfterSelect, which loads the events.
		/// </summary>
		public void NastavDatumAZamestnance(System.DateTime datDatumZobrazeni, int intZamestnanecID)
		{
			int intSelectedStaffID = 0;
			// Proměnná, která drží strom
			System.Windows.Forms.TreeNodeCollection objTreeNodeCollection = treeView_Zamestnanci.Nodes;
			// Proměnná, která slouží k procházení jednotlivých položek
			System.Windows.Forms.TreeNodeCollection objTreeNodeActivedCollection = null;
			// Datum se nastaví před TreeView
			monthCalendar_VyberDne.SelectionStart = datDatumZobrazeni;
			// Only the first two tree levels are searched: top nodes are skipped and each child's
			// Tag is compared. A Tag that can't be converted counts as 0, and when several nodes
			// match, the last one stays selected.
			for (int i = 0; i < objTreeNodeCollection.Count; i++)
			{
				objTreeNodeActivedCollection = objTreeNodeCollection[i].Nodes;
				for (int j = 0; j < objTreeNodeCollection[i].Nodes.Count; j++)
				{
					try
					{intSelectedStaffID = Convert.ToInt32(objTreeNodeActivedCollection[j].Tag);}
					catch
					{intSelectedStaffID = 0;}

					if (intSelectedStaffID == intZamestnanecID)
					{
						treeView_Zamestnanci.SelectedNode = objTreeNodeActivedCollection[j];
					}
				}
			}
		}

		/// <summary>
	/// Ignoruje / vyřazuje příchod/odchod ze záznamu
	/// </summary>
		private void contextMenuStrip_frmDochazkaDenni_Ignorovat_Click(object sender, System.EventArgs e)
		{
			IgnorujAktualniUdalost();
		}

		private void contextMenuStrip_frmDochazkaDenni_Edit_Click(object sender, System.EventArgs e)
		{
			EditujUdalost();
		}

		private void contextMenuStrip_frmDochazkaDenni_Insert_Click(System.Object sender, System.EventArgs e)
		{
			VlozUdalost();
		}

		private void contextMenuStrip_frmDochazkaDenni_Delete_Click(System.Object sender, System.EventArgs e)
		{
			SmazAktualniUdalost();
		}

		private void contextMenuStrip_frmDochazkaDenni_Source_Click(object sender, System.EventArgs e)
		{
			ZobrazBodyEmailu();
		}

		/// <summary>
		/// Event ID from the hidden colUdalostID of the grid's current row, not from the tree; 0
		/// when there is no current row or the cell can't be converted, and every caller treats 0
		/// as nothing to act on.
		/// </summary>
		private int DgvVybranaUdalostID()
		{
			int intUdalostID = 0;
			try
			{intUdalostID = Convert.ToInt32(dataGridViewUdalosti["colUdalostID", dataGridViewUdalosti.CurrentRow.Index].Value);}
			catch
			{}
			return intUdalostID;
		}

		/// <summary>
		/// Needs a per-employee right of exactly 2. Toggles the stored Ignorovat flag: the record
		/// is loaded by ID and the UPDATE writes the opposite value, e.g. event 42 not yet ignored
		/// gives UPDATE tblPrichodyOdchody SET Ignorovat = 1 WHERE UdalostID = 42, and a second
		/// call sets it back to 0.
		/// </summary>
		private void IgnorujAktualniUdalost()
		{
			// Zjisti, zda uživatel má právo upravovat zostupný sektor zaměstnance
			if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
			{
				MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// zajistí, aby uživatel edotoval pouze událost která je na dgv označena (bývá odlišná od aktualní v tree)
			int intUdalostID = DgvVybranaUdalostID();
			if (intUdalostID == 0) {return;}
			// -------------------------------------
			ClassPrichodyOdchody.PrichodOdchod objPrichodOdchod = new ClassPrichodyOdchody.PrichodOdchod(intUdalostID);

			string sqlSelect = "UPDATE tblPrichodyOdchody SET ";
			string sqlFrom = "WHERE UdalostID = " + Convert.ToString(intUdalostID);

			if (!objPrichodOdchod.bolIgnorovat)
			{
			sqlSelect += "Ignorovat = 1 ";
			}
			else
			{
			sqlSelect += "Ignorovat = 0 ";
			}

			sqlSelect += sqlFrom;

			ClassSpolecneMetody.ExecuteNonQuery(sqlSelect);

			// Reload because ignored same-day rows are listed, struck through, only while hidden
			// events are shown, so the row disappears or changes style.
			ZobrazUdalostiZamestnanceVybranehoDneNEW();
		}

		private void btnSmazatPrichodOdchod_Click(object sender, System.EventArgs e)
		{
			SmazAktualniUdalost();
		}

		private void btnUpravitPrichodODchod_Click(object sender, System.EventArgs e)
		{
			EditujUdalost();
		}

		private void btnVlozitPrichodOdchod_Click(object sender, System.EventArgs e)
		{
			VlozUdalost();
		}

		/// <summary>
		/// Opens the event dialog in insert mode for the current employee and the calendar's
		/// selected date, after the same rights check as edit; once the dialog closes it raises
		/// bolfrmDochazkaSouhrnRefreshData.
		/// </summary>
		private void VlozUdalost()
		{
			// Neni vybrán zaměstnanec, konec
			if (intAktualniZamestnanecID == 0)
			{
				return;
			}

			// Zjisti, zda uživatel má právo upravovat zostupný sektor zaměstnance
			if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
			{
				MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

		System.DateTime datDatumUdalosti = monthCalendar_VyberDne.SelectionStart;

		// The using block disposes the modal dialog once ShowDialog returns, whatever the result.
		using (frmDochazkaDenni_EditaceUdalosti frm = new frmDochazkaDenni_EditaceUdalosti { intZamestnanecID = intAktualniZamestnanecID, datDatumUdalosti = datDatumUdalosti, bolInsert = true })
		{
			frm.ShowDialog(this);
		}
		ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
	}

/// <summary>
/// Edit path shared by the button, the context menu and a row double click: it needs a selected
/// employee, a right value of 2 and a current row with a nonzero event ID, and passes that ID with
/// bolInsert false to the same dialog used for inserting.
/// </summary>
private void EditujUdalost()
{
	// Neni vybrán zaměstnanec, konec
	if (intAktualniZamestnanecID == 0)
	{
		return;
	}

	// Zjisti, zda uživatel má právo upravovat zostupný sektor zaměstnance
	if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
	{
		MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		return;
	}

	// zajistí, aby uživatel edotoval pouze událost která je na dgv označena (bývá odlišná od aktualní v tree)
	int intUdalostID = DgvVybranaUdalostID();
	if (intUdalostID == 0) {return;}

	using (frmDochazkaDenni_EditaceUdalosti frm = new frmDochazkaDenni_EditaceUdalosti { intUdalostID = intUdalostID, intZamestnanecID = intAktualniZamestnanecID, datDatumUdalosti = System.DateTime.Today, bolInsert = false })
	{
		frm.ShowDialog(this);
	}

	ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
}

/// <summary>
/// Deletes the selected event after two rights checks, the per-employee value 2 and
/// PravoUzivatele(8, true), and a Yes/No confirmation whose default button is No.
/// </summary>
private void SmazAktualniUdalost()
{
	// Zjisti, zda uživatel má právo upravovat zostupný sektor zaměstnance
	if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
	{
		MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		return;
	}

	if (!ClassSpolecneMetody.PravoUzivatele(8, true))
	{
		return;
	}

	// zajistí, aby uživatel edotoval pouze událost která je na dgv označena (bývá odlišná od aktualní v tree)
	int intUdalostID = DgvVybranaUdalostID();
	if (intUdalostID == 0){return;}

	string strJmenoZamestnance = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intAktualniZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
	// A current row exists here because DgvVybranaUdalostID returned a nonzero ID from it;
	// colDatumCas holds the already formatted time text, e.g. 7:30 (7:23) for a rounded event.
	string strDatumCasUdalosti = dataGridViewUdalosti["colDatumCas", dataGridViewUdalosti.CurrentRow.Index].Value.ToString();
	string strUdalost = dataGridViewUdalosti["colUdalost", dataGridViewUdalosti.CurrentRow.Index].Value.ToString();
	DialogResult response = MessageBox.Show("Opravdu chcete odstranit položku:" + Environment.NewLine + "Jméno zaměstnance: " + strJmenoZamestnance + Environment.NewLine + "Čas: " + strDatumCasUdalosti + Environment.NewLine + "Událost: " + strUdalost,
	ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
	if (response == DialogResult.No) { return; }

	// The row is removed by ID in a single statement; afterwards the grid is reloaded and the
	// summary refresh flag is raised.
	string SqlDelete = "DELETE tblPrichodyOdchody ";
	string SqlFrom = "WHERE UdalostID = " + Convert.ToString(intUdalostID);
	ClassSpolecneMetody.ExecuteNonQuery(SqlDelete + SqlFrom);

	ZobrazUdalostiZamestnanceVybranehoDneNEW();
	ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
}

/// <summary>
/// Handles user selections only: during loading or a programmatic fill it returns before touching
/// colors or state. Otherwise it paints the new node, takes the employee ID from its Tag, records
/// it globally in mode 0 and reloads name and events.
/// </summary>
private void treeView_Zamestnanci_AfterSelect(System.Object sender, TreeViewEventArgs e)
{
	if (bolFormIsLoading || bolTreeJePlnenPogramem)
	{
		return;
	}

	TreeView tw = (TreeView)sender;
	if (tw.SelectedNode != null)
	{
		// The highlight colors are set on the node itself, so they stay visible when the tree
		// loses focus; BeforeSelect resets them on the node being left.
		tw.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
		tw.SelectedNode.ForeColor = System.Drawing.SystemColors.HighlightText;
	}

	try
	{
		// A null Tag converts to 0, and a Tag that can't be converted or a missing node lands in
		// the catch and also gives 0, which makes the refresh clear both grids.
		intAktualniZamestnanecID = Convert.ToInt32(tw.SelectedNode.Tag);

		// In mode 0 this global is what Activated reselects, so later activations return to this
		// employee.
		if (ClassGlobalniPromenne.intVyberZamestnancePoOtevreniAgendy == 0)
		{ClassGlobalniPromenne.intPosledniZobrazenyZamestnanecID = intAktualniZamestnanecID;}
	}
	catch
	{
		intAktualniZamestnanecID = 0;
	}
	ZobrazJmenoAktualnihoZamestnance(intAktualniZamestnanecID);
	ZobrazUdalostiZamestnanceVybranehoDneNEW();
}

/// <summary>
/// Counterpart of AfterSelect under the same skip conditions: the node about to lose the selection
/// gets its normal colors back, so only one node stays painted.
/// </summary>
private void treeView_Zamestnanci_BeforeSelect(System.Object sender, TreeViewCancelEventArgs e)
{
	if (bolFormIsLoading || bolTreeJePlnenPogramem)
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

		/// <summary>
	/// rpt04_DochazkaDenni
	/// </summary>
		/// <param name="bolNahledTisku"></param>
		/// <param name="bolHromadnyTisk"></param>
		/// <param name="strDatumCasTisku"></param>
		public void TiskSestavaID_04(bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
		{
			//Pokud tiskneme jen pro 1 zamestnance a žadný není v tree vybrán, funkce končí
			if (!bolHromadnyTisk && intAktualniZamestnanecID == 0)
			{
				System.Windows.Forms.MessageBox.Show("Vyberte uživatele, pro kterého chete tisknout tiskovou sestavu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			string strFirma = ClassSpolecneMetody.Firma(0);

			// The print table is cleared before filling; start and end are both the calendar's
			// selected day, and the hidden-events checkbox is passed along to decide what is
			// included.
			ClassTisky.Vymaz_tblTiskDochazkaPrehled();
			if (!bolHromadnyTisk)
			{
				ClassTisky.TiskPrehleduPrichoduOdchodu(intAktualniZamestnanecID, monthCalendar_VyberDne.SelectionStart, monthCalendar_VyberDne.SelectionStart, chkZobrazISkryteUdalosti.Checked, false);
			}
			else
			{
				// Hromadný tisk pro všechny zaměstnance ve stromu
				System.Windows.Forms.TreeNodeCollection objTreeNodeCollection = treeView_Zamestnanci.Nodes;
				System.Windows.Forms.TreeNodeCollection objTreeNodeActivedCollection = null;
				// Bulk printing walks the same two tree levels as NastavDatumAZamestnance and
				// fills the table for the employee ID in every child node's Tag.
				for (int i = 0; i < objTreeNodeCollection.Count; i++)
				{
					objTreeNodeActivedCollection = objTreeNodeCollection[i].Nodes;
					for (int j = 0; j < objTreeNodeCollection[i].Nodes.Count; j++)
					{
						ClassTisky.TiskPrehleduPrichoduOdchodu(Convert.ToInt32(objTreeNodeActivedCollection[j].Tag), monthCalendar_VyberDne.SelectionStart, monthCalendar_VyberDne.SelectionStart, chkZobrazISkryteUdalosti.Checked, false);
					}
				}
			}

			// The report definition and the Czech locale file come from the reports folder; the
			// first connection in the report dictionary is pointed at the application's connection
			// string before the parameters are set.
			string strZdrojovyDatabazovySoubor = ClassGlobalniPromenne.strReportsPath + "rpt04_DochazkaDenni.frx";

			FastReport.Report fr = new FastReport.Report();
			FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
			FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close | FastReport.PreviewButtons.DeletePage | FastReport.PreviewButtons.About;
			fr.Load(strZdrojovyDatabazovySoubor);
			fr.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;

			fr.SetParameterValue("strFirma", strFirma);
			fr.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
			fr.SetParameterValue("strDatumCasTisku", strDatumCasTisku);

			// bolNahledTisku picks the FastReport preview window; otherwise the report goes
			// straight to the printer.
			if (bolNahledTisku)
			{fr.Show();}
			else
			{fr.Print();}

		}

		/// <summary>
		/// A double click on the header row gives RowIndex -1 and is ignored; any data row opens
		/// the edit dialog for the current row.
		/// </summary>
		private void dataGridViewUdalosti_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) { return; }
			EditujUdalost();
		}

		private void contextMenuStrip_frmDochazkaDenni_HistorieZmen_Click(object sender, EventArgs e)
		{
			ZobrazHistoriiUdalosti();
		}

		/// <summary>
		/// Needs right 6 and a selected event; opens the change history dialog modally for that
		/// event ID and disposes it after it closes.
		/// </summary>
		private void ZobrazHistoriiUdalosti()
		{
			if (!ClassSpolecneMetody.PravoUzivatele(6, true))
			{
				return;
			}

			// zajistí, aby uživatel edotoval pouze událost která je na dgv označena (bývá odlišná od aktualní v tree)
			int intUdalostID = DgvVybranaUdalostID();
			if (intUdalostID == 0)
			{
				return;
			}

			frmDochazkaDenni_HistorieZmen fr = new frmDochazkaDenni_HistorieZmen();
			fr.intUdalostID = intUdalostID;
			fr.ShowDialog(this);
			fr.Dispose();

		}

		/// <summary>
		/// Saves the selected node's employee ID under the key Load reads; with no selected node
		/// the access throws inside the try and nothing is saved, and IDs of 0 or less are not
		/// saved either.
		/// </summary>
		private void frmDochazkaDenni_FormClosing(object sender, FormClosingEventArgs e)
		{
			int intPosledniZobrazenyZamestnanec = 0;
			try
			{
				intPosledniZobrazenyZamestnanec = Convert.ToInt32(treeView_Zamestnanci.SelectedNode.Tag);
				if (intPosledniZobrazenyZamestnanec > 0)
				{
					ClassSpolecneMetody.ZapisPoslednihoZobrazenehoZamestnanceDleUsrCfg(intPosledniZobrazenyZamestnanec, "frmDochazkaDenniPosledniZobrazenyZamestnanec");
				}
			}
			catch
			{
			}
		}

		// Při chybě ve vykreslení grafického prostředí po nastavení US locale
		private void ZmenRozmery(string strJazyk)
		{
			// Shown calls this with en-US only when bolPrepnoutUSMonthCalendar is set. That branch
			// widens the legend from 150 to 213 pixels, moves the calendar to the left edge and
			// shifts the tree, caption, checkbox, events grid and name label to the right.
			switch (strJazyk)
			{
				case "en-US":
					dataGridView_Legenda.Size = new System.Drawing.Size(213, 354);
					monthCalendar_VyberDne.Location = new System.Drawing.Point(0, 23);
					lblZamestnanci.Location = new System.Drawing.Point(232, 9);
					treeView_Zamestnanci.Location = new System.Drawing.Point(227, 24);
					txtVybranyDen.Location = new System.Drawing.Point(418, 4);
					chkZobrazISkryteUdalosti.Location = new System.Drawing.Point(870, 4);
					dataGridViewUdalosti.Location = new System.Drawing.Point(415, 24);
					lblAktualniZamestnanec.Location = new System.Drawing.Point(545, 2);

					return;
				case "cs-CZ":
					dataGridView_Legenda.Size = new System.Drawing.Size(150, 354);
					monthCalendar_VyberDne.Location = new System.Drawing.Point(6, 23);
					lblZamestnanci.Location = new System.Drawing.Point(166, 9);
					treeView_Zamestnanci.Location = new System.Drawing.Point(163, 24);
					txtVybranyDen.Location = new System.Drawing.Point(357, 4);
					chkZobrazISkryteUdalosti.Location = new System.Drawing.Point(562, 4);
					dataGridViewUdalosti.Location = new System.Drawing.Point(355, 24);
					lblAktualniZamestnanec.Location = new System.Drawing.Point(485, 2);

					return;
			}
		}

		/// <summary>
		/// Places the breakdown grid so its bottom-right corner sits just inside the bottom-right
		/// corner of tableLayoutPanel1, with one 22-pixel row per counted event type.
		/// </summary>
		private void NastavPoziciDgvRozpisPD()
		{
			int intPlaceX = 0;
			int intPlaceY = 0;

			// Původní umístění [575  650]
			int intX = 0;
			int intY = 0;

			int intWidth = 275;
			int intHeight = 0;

			int intHeightItem = 22; // Vysoka jedné řadky DGV rozpis PD
			int intSouhrnPocitanychUdalosti = ClassVypocetDochazky.PocetPocitanychUdalosti();
			// E.g. 5 counted types give 22 * 5 = 110 pixels of height.
			intHeight = intHeightItem * intSouhrnPocitanychUdalosti;

			//Konec definísí prom.

			// Umístění vůči pravému dolnímu rohu tableLayoutPanel1
			intPlaceX = tableLayoutPanel1.Location.X;
			intPlaceY = tableLayoutPanel1.Location.Y;
			// With the InitializeComponent values, location (353, 23) and size (509, 614), the
			// corner is (353 + 509 - 3, 23 + 614 - 4) = (859, 633).
			intX = intPlaceX + tableLayoutPanel1.Size.Width - 3;
			intY = intPlaceY + tableLayoutPanel1.Size.Height - 4;

			// Continuing the example, width 275 and height 110 put the grid at (584, 523).
			intPlaceX = intX - intWidth;
			intPlaceY = intY - intHeight;

			// With the US calendar layout the grid is moved 62 pixels further left and made 8
			// pixels wider.
			if (ClassGlobalniPromenne.bolPrepnoutUSMonthCalendar)
			{
				dataGridView_RozpisPD.Location = new System.Drawing.Point(intPlaceX - 62, intPlaceY);
				dataGridView_RozpisPD.Size = new System.Drawing.Size(intWidth + 8, intHeight);
			}
			else
			{
				dataGridView_RozpisPD.Location = new System.Drawing.Point(intPlaceX, intPlaceY);
				dataGridView_RozpisPD.Size = new System.Drawing.Size(intWidth, intHeight);
			}
		}

		/// <summary>
		/// Visibility follows bolZobrazitDetailniRozpisPD; the grid starts hidden in
		/// InitializeComponent, so it stays hidden until the checkbox is ticked.
		/// </summary>
		private void ZobrazSkryjDetailniRozpisPD()
		{
			if (bolZobrazitDetailniRozpisPD)
			{
				dataGridView_RozpisPD.Visible = true;
			}
			else if (!bolZobrazitDetailniRozpisPD)
			{
				dataGridView_RozpisPD.Visible = false;
			}
		}

		/// <summary>
		/// Copies the checkbox state into bolZobrazitDetailniRozpisPD before calling
		/// ZobrazSkryjDetailniRozpisPD, which reads only the field.
		/// </summary>
		private void chkZobrazitDetailniRozpisPD_CheckedChanged(object sender, EventArgs e)
		{
			if (chkZobrazitDetailniRozpisPD.Checked)
			{
				bolZobrazitDetailniRozpisPD = true;
				// Podle proměnné schová/zobrazí rozpis pracovní doby
				ZobrazSkryjDetailniRozpisPD();
			}
			else
			{
				bolZobrazitDetailniRozpisPD = false;
				// Podle proměnné schová/zobrazí rozpis pracovní doby
				ZobrazSkryjDetailniRozpisPD();
			}
		}

/// <summary>
/// Central refresh after every change of day, employee, filter or event: it clears both grids,
/// computes the day through ClassVypocetDochazky.VypoctenaDochazkaNEW, may insert automatic breaks
/// and recompute, loads the day note, adds a row per displayed item with icons, colors and font,
/// fills the breakdown of counted times and writes the worked and break totals.
/// </summary>
public void ZobrazUdalostiZamestnanceVybranehoDneNEW()
{
	// Skipped until Load finishes, so nothing is computed or shown before the break settings have
	// been read.
	if (bolFormIsLoading) return;

	string datCas = string.Empty;
	string typPO = string.Empty;
	string chyba2 = string.Empty;
	string poznamka = string.Empty;
	int intUdalostID = 0;
	int? intEmailID = null;

	Color dateColor;
	Color typeColor;
	Color backColor = SystemColors.ControlDark;

	string odpracovanyCas = string.Empty;
	string prestavkyCasy = string.Empty;
	int i = 0;
	bool bolZobrazitSkryteUdalosti = chkZobrazISkryteUdalosti.Checked;

	// Bitmaps for the source column and the warning column are built from the resources on each
	// call.
	System.Drawing.Bitmap prichodOdchodWebres = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_galsanix_16x16.ToBitmap());
	System.Drawing.Bitmap prichodOdchodEditedWebres = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_galsanix_edited_16x16.ToBitmap());
	System.Drawing.Bitmap prichodOdchodManualWebres = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_user_16x16.ToBitmap());
	System.Drawing.Bitmap prichodOdchodImportWebres = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_galsanix_imported_16x16.ToBitmap());
	System.Drawing.Bitmap prichodOdchodInsertedWebres = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_app_inserted_16x16.ToBitmap());
	object prichodOdchod;
	System.Drawing.Bitmap oWarningIcon = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_warning_16x16.ToBitmap());
	System.Drawing.Bitmap transparant = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_transparent_16x16.ToBitmap());
	System.Drawing.Bitmap oNocniSmena = new System.Drawing.Bitmap(RalnoRia.Properties.Resources.ico_nocni_smena_16x16.ToBitmap());
	object oIcoWarning = transparant;

	// No employee: both grids are emptied and nothing is computed.
	if (intAktualniZamestnanecID == 0)
	{
		dataGridViewUdalosti.Rows.Clear();
		dataGridView_RozpisPD.Rows.Clear();
		return;
	}
	Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
	// datAktualniDen is refreshed from the calendar here because NactiPoznamkuDne and the note
	// actions read the field.
	datAktualniDen = monthCalendar_VyberDne.SelectionStart;
	dataGridViewUdalosti.Rows.Clear();
	dataGridView_RozpisPD.Rows.Clear();

	// The last argument passes the global rounding setting, which decides whether items come back
	// with rounded times.
	ClassVypocetDochazky.VypoctenaDochazkaNEW vypoctenaDochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datAktualniDen.Date, intAktualniZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

	// automatická přestávka OFF, díky tomu proměnná datVkladatAutomatickyPrestavkyOd může ponechat hodnotu DateMax
	// když tak funkce celá projde
	if (bolVkladatAutomatickyPrestavky && datAktualniDen >= datVkladatAutomatickyPrestavkyOd)
	{
		// When breaks were inserted, the day is marked and the attendance is computed again so the
		// new breaks appear in this same refresh.
		if (ClassAutomatickePrestavky.VlozeniAutomatickychPrestavekNEW(datAktualniDen, intAktualniZamestnanecID, vypoctenaDochazka))
		{
			// Automatické přestávky se vložily, vyslovené události mají y předvolbě skrytí na FALSE proto je potřeba update
			ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(datAktualniDen, intAktualniZamestnanecID);
			// a proto je potřeba upravit aktualní den
			vypoctenaDochazka = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datAktualniDen.Date, intAktualniZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);
		}
	}

	// Poznámka den a případná událost
	NactiPoznamkuDne(intAktualniZamestnanecID);

	// Per item, the variables are reset and filled, and placement depends on where the item's time
	// falls relative to the selected day: before it, within [day, day + 1), or later;
	// neighbouring-day items appear only through the night-shift flags. Rows.Add appends at index
	// i because the grid was cleared, so i must grow by one per added row or the styling lands on
	// the wrong row.
	foreach (ClassVypocetDochazky.PolozkyDenniDochazky polozkaDochazky in vypoctenaDochazka.listPolozkyDenniDochazky)
	{
		int intPrvniRadek = i;
		datCas = string.Empty;
		typPO = string.Empty;
		chyba2 = string.Empty;
		poznamka = string.Empty;
		intUdalostID = 0;
		intEmailID = null;

		bool bolIgnorovat = polozkaDochazky.Ignorovat;

		// Rounded items show both times, e.g. rounded 7:30 with the raw 7:23 as 7:30 (7:23).
		if (polozkaDochazky.ZaokrouhlenyCas)
		{
			datCas = String.Format("{0:H:mm}", polozkaDochazky.DatumCasUdalosti) + " (" + String.Format("{0:H:mm}", polozkaDochazky.DatumCasUdalostiNezaokrouhleny) + ")";
		}
		else
		{
			datCas = String.Format("{0:H:mm}", polozkaDochazky.DatumCasUdalosti);
		}

		typPO = polozkaDochazky.TypPrichoduOdchodu;
		chyba2 = polozkaDochazky.ChybaZpracovaniPopis;
		poznamka = polozkaDochazky.Poznamka;
		intUdalostID = polozkaDochazky.UdalostID;
		intEmailID = polozkaDochazky.EmailID;
		bolIgnorovat = polozkaDochazky.Ignorovat;
		// Barva Pozadí a Textu
		var strBarvaPozadiRadku = polozkaDochazky.BarvaPozadiRadkuHex;
		var strBarvaPismaRadku = polozkaDochazky.BarvaPismaRadkuHex;
		// Konvert color from hex
		dateColor = System.Drawing.ColorTranslator.FromHtml(strBarvaPozadiRadku);
		typeColor = System.Drawing.ColorTranslator.FromHtml(strBarvaPismaRadku);

		// ZdrojID picks the source icon for colZdroj; values 1 to 5 each have their own bitmap and
		// any other value leaves the cell without an image.
		switch (polozkaDochazky.ZdrojID)
		{
			case 1: // UdalostID/EmailID
				prichodOdchod = prichodOdchodWebres;
				break;
			case 2: // UdalostID int but no EmailID(is null)
				prichodOdchod = prichodOdchodEditedWebres ;
				break;
			case 3: // Manuálně zadanou událost v offline
				prichodOdchod = prichodOdchodManualWebres;
				break;
			case 4: // Importováné data ze stávajícího systému
				prichodOdchod = prichodOdchodImportWebres;
				break;
			case 5: // aplikace vložila událost, která fyzicky neexistuje
				prichodOdchod = prichodOdchodInsertedWebres;
				break;
			default:
				prichodOdchod = null;
				break;
		}

		// Outer filter: an item flagged SkrytDuplicitniPolozku is considered only while hidden
		// events are shown.
		if (bolZobrazitSkryteUdalosti || !polozkaDochazky.SkrytDuplicitniPolozku)
		{
			// A processing error takes precedence over the night-shift icon; items with neither
			// get the transparent placeholder.
			if (polozkaDochazky.ChybaZpracovani)
			{oIcoWarning = oWarningIcon;}
			else if (polozkaDochazky.ZobrazitUdalostNasledujicihoDneJakoNocSm || polozkaDochazky.ZobrazitUdalostPredchozihoDneJakoNocSm)
			{oIcoWarning = oNocniSmena;}
			else
			{oIcoWarning = transparant;}


			// Previous-day items are listed only when flagged as part of the night shift, on the
			// dark control background in italics. Later font assignments replace earlier ones, so
			// an item that is both a hidden duplicate and ignored ends up struck through, not
			// underlined or italic.
			if (polozkaDochazky.DatumCasUdalosti < datAktualniDen)
			{
				if (polozkaDochazky.ZobrazitUdalostPredchozihoDneJakoNocSm)
				{
					if (bolZobrazitSkryteUdalosti)
					{
						dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka, chyba2, oIcoWarning);
						dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = backColor;
						dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Italic);
						if (polozkaDochazky.SkrytDuplicitniPolozku)
						{ dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);}
						if (polozkaDochazky.Ignorovat)
						{ dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Strikeout);}
					  i += 1;
					}
					else if (bolIgnorovat == false)
					{
					// Reached only when hidden events are not shown and the item is not ignored,
					// so no strikeout applies here.
					dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka,chyba2, oIcoWarning);
						dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = backColor;
						dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Italic);
						if (polozkaDochazky.SkrytDuplicitniPolozku)
						{dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);}
						i += 1;
					}
				}
			}
			else if (polozkaDochazky.DatumCasUdalosti >= datAktualniDen &&  polozkaDochazky.DatumCasUdalosti < datAktualniDen.AddDays(1))
			{
				// Zkouším zjistit, zda je v aktuálním dnu událost z předcházejícího dnu (noční smena!)
				// Zobrazí se pouze v případě, že je logon v aktuálním dnu - proto je potřeba hlídat - ZobrazitUdalostPredchozihoDneJakoNocSm
				if (polozkaDochazky.ZobrazitUdalostPredchozihoDneJakoNocSm)
				{
				// Same-day item belonging to a night shift started on the previous day: added
				// regardless of the ignore flag, on the dark background with the item's text
				// color.
				dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka, chyba2, oIcoWarning);
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = backColor;
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.ForeColor = typeColor;
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Italic);
					if (polozkaDochazky.SkrytDuplicitniPolozku)
					{dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);}
					i += 1;
				}
				// Ostatní události, které se zobrazí podle hodnoty bolZobrazitSkryteUdalosti (pokud je událost označena ke skrytu, tak se zobrazí pouze když je bolZobrazitSkryteUdalosti == True)
				else if (bolZobrazitSkryteUdalosti)
				{
					// Other same-day items while hidden events are shown: all are listed with the
					// item's own colors, underlined when a hidden duplicate and struck through
					// when ignored.
					dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka, chyba2, oIcoWarning);
					if (polozkaDochazky.SkrytDuplicitniPolozku)
					{dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);}
					if (bolIgnorovat)
					{dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Strikeout);}
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = dateColor;
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.ForeColor = typeColor;
					i += 1;
				}
				// Ostatní události, které se zobrazí pokud událost není označena jako igorováno a také není označena jako SkrytDuplicitniPolozku
				else if (bolIgnorovat == false && polozkaDochazky.SkrytDuplicitniPolozku == false)
				{
					// Default view: same-day items that are neither ignored nor hidden duplicates,
					// with the item's own colors and the grid's regular font.
					dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka, chyba2, oIcoWarning);
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = dateColor;
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.ForeColor = typeColor;
					i += 1;
				}
			}
			// Událost z nádledujícího dne
			else if (polozkaDochazky.DatumCasUdalosti > datAktualniDen)
			{
				// Items at or after the start of the next day land here, e.g. for day D an item at
				// D + 1 02:00; it is shown struck through only with hidden events on, the item
				// ignored and the computed day marked as a night shift.
				if (bolZobrazitSkryteUdalosti && bolIgnorovat && vypoctenaDochazka.bolNocniSmena)
				{
				dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka, chyba2, oIcoWarning);
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Strikeout);
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = dateColor;
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.ForeColor = typeColor;
					i += 1;
				}
				// Zkouším zjistit, zda je v aktuálním dnu událost z následujícího dnu (noční smena!)
				if (polozkaDochazky.ZobrazitUdalostNasledujicihoDneJakoNocSm && polozkaDochazky.DatumCasUdalosti > datAktualniDen)
				{
					// Independent of the block above, so a next-day item can be added by both;
					// this one covers items the calculation marks as belonging to the selected
					// day's night shift.
					dataGridViewUdalosti.Rows.Add(intUdalostID, prichodOdchod, datCas, intEmailID, typPO, poznamka, chyba2, oIcoWarning);
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.BackColor = dateColor;
					dataGridViewUdalosti.Rows[i].DefaultCellStyle.ForeColor = typeColor;
					if (polozkaDochazky.SkrytDuplicitniPolozku)
					{dataGridViewUdalosti.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);}
					i += 1;
				}
			}
		}
		// Every row added for this item gets the item's full timestamp as Tag; MouseHover reads it
		// for the time cell's tooltip.
		for (int k = intPrvniRadek; k < i; k++)
		{dataGridViewUdalosti.Rows[k].Tag = polozkaDochazky.DatumCasUdalosti;}
	}

	// Rozpis počítaných časů pracovní doby
	for (int j = 0; j < vypoctenaDochazka.listPocitanaDochazka.Count; j++)
	{
		// Decimal mode shows TotalHours with two decimals, e.g. 7 h 30 min is 7.5 and reads 7,50
		// hod. under Czech number formatting; otherwise the span is formatted by
		// mirator.DateTimeTools.TimeSpanToString.
		if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
		{ dataGridView_RozpisPD.Rows.Add(vypoctenaDochazka.listPocitanaDochazka[j].TypPrichoduOdchodu, Convert.ToString(String.Format("{0:N2}", vypoctenaDochazka.listPocitanaDochazka[j].CasSouhrn.TotalHours)) + " hod."); }
		else
		{ dataGridView_RozpisPD.Rows.Add(vypoctenaDochazka.listPocitanaDochazka[j].TypPrichoduOdchodu, mirator.DateTimeTools.TimeSpanToString(vypoctenaDochazka.listPocitanaDochazka[j].CasSouhrn, "tHH:mm")); }
		// Selection is cleared after each add so the read-only breakdown shows no highlighted row.
		dataGridView_RozpisPD.ClearSelection();
	}
	// Časy
	if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
	{
		// Totals use the same switch between decimal hours and time text as the breakdown rows.
		odpracovanyCas = Convert.ToString(String.Format("{0:N2}", vypoctenaDochazka.timCasOdpracovany.TotalHours)) + " hod.";
		prestavkyCasy = Convert.ToString(String.Format("{0:N2}", vypoctenaDochazka.timCasPrestavek.TotalHours)) + " hod.";
	}
	else
	{
		odpracovanyCas = String.Format("{0:HH:mm}", mirator.DateTimeTools.TimeSpanToString(vypoctenaDochazka.timCasOdpracovany, "tHH:mm"));
		prestavkyCasy = String.Format("{0:HH:mm}", mirator.DateTimeTools.TimeSpanToString(vypoctenaDochazka.timCasPrestavek, "tHH:mm"));
	}

	txtOdpracovano.Text = odpracovanyCas;
	txtPrestavky.Text = prestavkyCasy;

	Cursor.Current = System.Windows.Forms.Cursors.Default;
	// Aby nebylo v DGV žádný označené - default
	dataGridViewUdalosti.ClearSelection();
}

// Poznámka + Událost
private void NactiPoznamkuDne(int intZamestnanecID)
{
	// Reads the note for the employee and datAktualniDen, so the field must be current; the label
	// and the read-only text box are shown only when a note with an ID above 0 exists, and are
	// emptied and hidden otherwise.
	int intPoznamkaID = ClassPrichodyOdchody.JePoznamkaDne(intZamestnanecID, datAktualniDen);
	if (intPoznamkaID > 0) {
		ClassPrichodyOdchody.PoznamkaDne poznamkaDne = new ClassPrichodyOdchody.PoznamkaDne(intPoznamkaID);
		txtPoznamkaDen.Text = poznamkaDne.strPoznamka;
		lblPoznamkaDen.Visible = true;
		txtPoznamkaDen.Visible = true;
	} else {
		txtPoznamkaDen.Text = string.Empty;
		lblPoznamkaDen.Visible = false;
		txtPoznamkaDen.Visible = false;
	}
}

private void dataGridViewUdalosti_MouseHover(object sender, EventArgs e)
{
	// Converts the mouse position to grid coordinates and hit tests it; outside any row the index
	// is -1, Rows[-1] throws and the catch leaves the tooltip unchanged.
	System.Drawing.Point cursor = dataGridViewUdalosti.PointToClient(Control.MousePosition);
	DataGridView.HitTestInfo hitTest = dataGridViewUdalosti.HitTest(cursor.X, cursor.Y);

	int row = hitTest.RowIndex;
	string colValue = string.Empty;

	// The tooltip on the time cell shows the full date and time from the row Tag in the dd. MM.
	// yyyy HH:mm pattern, which the time column itself leaves out.
	try
	{colValue = string.Format("{0:dd. MM. yyyy HH:mm}", Convert.ToDateTime(dataGridViewUdalosti.Rows[row].Tag));}
	catch
	{colValue = string.Empty;}
	if (!string.IsNullOrEmpty(colValue))
	{dataGridViewUdalosti.Rows[row].Cells["colDatumCas"].ToolTipText = colValue;}
}

private void contextMenuStrip_frmDochazkaDenni_PoznamkaInsert_Click(object sender, EventArgs e)
{
	VlozitPoznamku();
}

/// <summary>
/// Shared by the insert and edit menu items: after the rights check it opens the day note dialog
/// for the current employee and datAktualniDen, then reloads the note so the label and text box
/// match what was saved.
/// </summary>
private void VlozitPoznamku()
{
	// Zjisti, zda uživatel má právo upravovat zostupný sektor zaměstnance
	if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
	{
		MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		return;
	}
	using (frmPoznamkaDne_Editace frm = new frmPoznamkaDne_Editace { intZamestnanecID = intAktualniZamestnanecID, datDatumPoznamky = datAktualniDen })
	{
		frm.ShowDialog(this);
	}
	NactiPoznamkuDne(intAktualniZamestnanecID);
}

/// <summary>
/// The rights check and a confirmation defaulting to No come first; the note ID is then looked up
/// for the current employee and day, and only an existing note is deleted, after which the display
/// is reloaded.
/// </summary>
private void OdstranitPoznamku()
{
	if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intAktualniZamestnanecID) != 2)
	{
		MessageBox.Show("Nemáte oprávnění pro editaci vybraného zaměstnance.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		return;
	}

	DialogResult response = MessageBox.Show("Opravdu chcete odstranit poznámku?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
	if (response == DialogResult.No) { return; }
		int intPoznamkaID = ClassPrichodyOdchody.JePoznamkaDne(intAktualniZamestnanecID, datAktualniDen);
		if (intPoznamkaID > 0) {
		string SqlDelete = "DELETE tblDochazkaPoznamky ";
		string SqlFrom = "WHERE PoznamkaID = " + Convert.ToString(intPoznamkaID);
		ClassSpolecneMetody.ExecuteNonQuery(SqlDelete + SqlFrom);
		NactiPoznamkuDne(intAktualniZamestnanecID);
	}
}

private void contextMenuStrip_frmDochazkaDenni_Poznamka_EditovatPoznamku_Click(object sender, EventArgs e)
{
	VlozitPoznamku();
}

private void contextMenuStrip_frmDochazkaDenni_Poznamka_OdstranitPoznamku_Click(object sender, EventArgs e)
{
	OdstranitPoznamku();
}

private void button1_Click(object sender, EventArgs e)
{
	PrevestPoznamky();
}

// Převod poznámek do formátu V6.30: poznámky + Události
private void PrevestPoznamky()
{
	// Načtu události, které mají poznámky
	string strSqlCommandText = string.Empty;

	 strSqlCommandText = "SELECT ZamestnanecID, DatumCas, Poznamka FROM tblPrichodyOdchody WHERE Poznamka<> ''";

	System.Collections.Generic.Dictionary<string, object> parametry = new System.Collections.Generic.Dictionary<string, object>();
	System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
	System.Data.SqlClient.SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(cn, strSqlCommandText, parametry, false);

	while (dr.Read())
	{
		int intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
		System.DateTime dtDatumCasUdalosti = Convert.ToDateTime(dr["DatumCas"]);
		string sPoznamka = Convert.ToString(dr["Poznamka"]);
	}
	dr.Close();
	cn.Close();
}
	}

}
