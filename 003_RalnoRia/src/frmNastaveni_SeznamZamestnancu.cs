/*
 * Backs a Windows Forms screen for maintaining employees. It inserts a new employee from the edit
 * fields, checks date, time and number fields through CheckData, and tracks whether the Galsanix
 * name was changed. It also manages the automatic-break settings and fills a grid of per-user view
 * and edit rights. Several flags shared between handlers control the order of work.
 * bolChecknoutDatum is set by text changes and read, then cleared, by validation.
 * bolDataPlnenaProgramem and bolInsert mute the Galsanix-name handlers, and
 * strPuvodniJmenoGalsanix is the baseline those handlers compare against. The rights grid's
 * check-all handlers raise bolDgvCheckBoxOznacenProgramove while they rewrite cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Windows.Forms;
using static RalnoRia.ClassLstOverride;
using mirator;



namespace RalnoRia
{ 
	public partial class frmNastaveni_SeznamZamestnancu : Form
	{
		/// <summary>
		/// Reads every edit field into a nullable or zero-default local, inserts one row into
		/// tblZamestnanci, then reads back the new ID into intAktualniZamestnanecID. Returns true
		/// only when the insert and the ID lookup both finish without an exception. Whatever the
		/// outcome, it clears bolInsert and resets the Galsanix-name baseline.
		/// </summary>
		bool VlozNovehoZamestnance()
		{
			bool bolVlozeno = false;
			// Nullable locals stay null when a field is empty or cannot be converted, and the
			// parameter loop below turns those nulls into DBNull.
			int? intFirmaOddeleniID = null;
			DateTime? dtZamestnanOd = null;
			DateTime? dtZamestnanDo = null;
			TimeSpan? tsPracovniDobaOd = null;
			TimeSpan? tsPracovniDobaDo = null;
			string strDelkaPrestavky = null;
			string strPrestavkaOdXZa = null;
			// The vacation and sick-day amounts default to 0 rather than null, so an empty or
			// unconvertible field is stored as zero.
			double dblDovolenaRocniNarok = 0d;
			double dblDovolenaStara = 0d;
			double dblDovolenaDodatkova = 0d;
			double dblDovolenaKraceni = 0d;
			double dblSickDays = 0d;
			// Czech culture lets day.month.year text, the form the date pickers write, convert to
			// a DateTime.
			CultureInfo ci = new CultureInfo("cs-CZ");
			double? dblDenniUvazek = null;
			double? dblTydenniUvazek = null;

			try
			{
				// If the selected item cannot be read as lstFirmaOddeleni, the exception is caught
				// and the department ID stays null, which is stored as NULL.
				lstFirmaOddeleni oddeleni = (lstFirmaOddeleni)cmbOddeleni_EV.SelectedItem;
				intFirmaOddeleniID = oddeleni.intFirmaOddeleniID;
			}
			catch
			{
			}
			try
			{
				dtZamestnanOd = Convert.ToDateTime(txtZamestnanOd_ED.Text, ci);
			}
			catch
			{
			}
			try
			{
				dtZamestnanDo = Convert.ToDateTime(txtZamestnanDo_ED.Text, ci);
			}
			catch
			{
			}
			// The TryParse result is ignored, so non-empty text that fails to parse gives
			// TimeSpan.Zero instead of null. For example, "8:00" gives 8 hours, while "abc" gives
			// 00:00.
			if (!string.IsNullOrEmpty(txtPracovniDobaOd_ED.Text))
			{
				TimeSpan tsOd;
				TimeSpan.TryParse(txtPracovniDobaOd_ED.Text, out tsOd);
				tsPracovniDobaOd = tsOd;
			}
			if (!string.IsNullOrEmpty(txtPracovniDobaDo_ED.Text))
			{
				TimeSpan tsDo;
				TimeSpan.TryParse(txtPracovniDobaDo_ED.Text, out tsDo);
				tsPracovniDobaDo = tsDo;
			}
			if (!string.IsNullOrEmpty(txtDenniUvazek_ED.Text))
			{
				try
				{
					dblDenniUvazek = Convert.ToDouble(txtDenniUvazek_ED.Text);
				}
				catch
				{
				}
			}
			if (!string.IsNullOrEmpty(txtTydenniUvazek_ED.Text))
			{
				try
				{
					dblTydenniUvazek = Convert.ToDouble(txtTydenniUvazek_ED.Text);
				}
				catch
				{
				}
			}
			// Both break fields are stored as their raw text, not as parsed times. An empty box
			// leaves null.
			if (!string.IsNullOrEmpty(txtPrestavkaOdXZa_ED.Text))
			{
				strPrestavkaOdXZa = txtPrestavkaOdXZa_ED.Text;
			}
			if (!string.IsNullOrEmpty(txtDelkaPrestavky_ED.Text))
			{
				strDelkaPrestavky = txtDelkaPrestavky_ED.Text;
			}
			if (!string.IsNullOrEmpty(txtDovolenaRocniNarok_ED.Text))
			{
				try
				{
					dblDovolenaRocniNarok = Convert.ToDouble(txtDovolenaRocniNarok_ED.Text);
				}
				catch
				{
				}
			}
			if (!string.IsNullOrEmpty(txtDovolenaStara_ED.Text))
			{
				try
				{
					dblDovolenaStara = Convert.ToDouble(txtDovolenaStara_ED.Text);
				}
				catch
				{
				}
			}
			if (!string.IsNullOrEmpty(txtDovolenaDodatkova_ED.Text))
			{
				try
				{
					dblDovolenaDodatkova = Convert.ToDouble(txtDovolenaDodatkova_ED.Text);
				}
				catch
				{
				}
			}
			if (!string.IsNullOrEmpty(txtDovolenaKraceni_ED.Text))
			{
				try
				{
					dblDovolenaKraceni = Convert.ToDouble(txtDovolenaKraceni_ED.Text);
				}
				catch
				{
				}
			}
			if (!string.IsNullOrEmpty(txtSickDaysNarok_ED.Text))
			{
				try
				{
					dblSickDays = Convert.ToDouble(txtSickDaysNarok_ED.Text);
				}
				catch
				{
				}
			}

			// Column names and @parameters pair up by position. Adding a column needs a name here,
			// a matching @parameter and a Parameters.Add below.
			string strSql = "INSERT INTO tblZamestnanci (FirmaOddeleniID, TitulPred, Jmeno, Prijmeni, TitulZa, JmenoGalsanix, OsobniCislo, Ulice, PSC, Mesto, Poznamka, ZamestnanOd, ZamestnanDo, SkrytDochazku, PracovniDobaOd, PracovniDobaDo, DenniUvazek, TydenniUvazek, AutomatickePrestavky, ZpusobVkladaniPrestavky, Prestavka_TypPrichoduOdchoduID, PrestavkaOdXZa, DelkaPrestavky, DovolenaRocniNarok, DovolenaStara, DovolenaDodatkova, DovolenaKraceni, SickDays, GalsanixCip1, GalsanixCip2 ) VALUES (@FirmaOddeleniID, @TitulPred, @Jmeno, @Prijmeni, @TitulZa, @JmenoGalsanix, @OsobniCislo, @Ulice, @PSC, @Mesto, @Poznamka, @ZamestnanOd, @ZamestnanDo, @SkrytDochazku, @PracovniDobaOd, @PracovniDobaDo, @DenniUvazek, @TydenniUvazek, @AutomatickePrestavky, @ZpusobVkladaniPrestavky, @Prestavka_TypPrichoduOdchoduID, @PrestavkaOdXZa, @DelkaPrestavky, @DovolenaRocniNarok, @DovolenaStara, @DovolenaDodatkova, @DovolenaKraceni, @SickDays, @GalsanixCip1, @GalsanixCip2 )";
			SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			conn.Open();
			using (SqlCommand cmd = new SqlCommand(strSql, conn))
			{
				// Casting a nullable to object keeps an empty value as a null reference, which the
				// loop below replaces with DBNull.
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
				cmd.Parameters.Add(new SqlParameter("@ZamestnanOd", (object)dtZamestnanOd));
				cmd.Parameters.Add(new SqlParameter("@ZamestnanDo", (object)dtZamestnanDo));
				cmd.Parameters.Add(new SqlParameter("@SkrytDochazku", chkSkrytDochazkuZamestnance_ED.Checked));
				cmd.Parameters.Add(new SqlParameter("@PracovniDobaOd", (object)tsPracovniDobaOd));
				cmd.Parameters.Add(new SqlParameter("@PracovniDobaDo", (object)tsPracovniDobaDo));
				cmd.Parameters.Add(new SqlParameter("@DenniUvazek", (object)dblDenniUvazek));
				cmd.Parameters.Add(new SqlParameter("@TydenniUvazek", (object)dblTydenniUvazek));
				cmd.Parameters.Add(new SqlParameter("@AutomatickePrestavky", chkAutomatickePrestavky_ED.Checked));
				// The break mode and break type come from ZpusobVkladaniPrestavky() and
				// Prestavka_TypPrichoduOdchoduID(). They are cast to object so that a null result,
				// if any, also goes through the DBNull step.
				cmd.Parameters.Add(new SqlParameter("@ZpusobVkladaniPrestavky", (object)ZpusobVkladaniPrestavky()));
				cmd.Parameters.Add(new SqlParameter("@Prestavka_TypPrichoduOdchoduID", (object)Prestavka_TypPrichoduOdchoduID()));
				cmd.Parameters.Add(new SqlParameter("@PrestavkaOdXZa", (object)strPrestavkaOdXZa));
				cmd.Parameters.Add(new SqlParameter("@DelkaPrestavky", (object)strDelkaPrestavky));
				cmd.Parameters.Add(new SqlParameter("@DovolenaRocniNarok", dblDovolenaRocniNarok));
				cmd.Parameters.Add(new SqlParameter("@DovolenaStara", dblDovolenaStara));
				cmd.Parameters.Add(new SqlParameter("@DovolenaDodatkova", dblDovolenaDodatkova));
				cmd.Parameters.Add(new SqlParameter("@DovolenaKraceni", dblDovolenaKraceni));
				cmd.Parameters.Add(new SqlParameter("@SickDays", dblSickDays));
				cmd.Parameters.Add(new SqlParameter("@GalsanixCip1", txtRFID1_ED.Text.Trim()));
				cmd.Parameters.Add(new SqlParameter("@GalsanixCip2", txtRFID2_ED.Text.Trim()));
				// A SqlParameter whose Value is null is treated as not supplied, so each null must
				// become DBNull.Value to send SQL NULL.
				foreach (IDataParameter param in cmd.Parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
					cmd.ExecuteNonQuery();
					int intNoveZamestnanecID = 0;
					// This runs on the same open connection right after the insert, so @@Identity
					// refers to the identity value that insert generated. If no row comes back,
					// the ID stays 0.
					using (SqlCommand cmdID = new SqlCommand("SELECT ZamestnanecID AS LastZamestnanecID FROM tblZamestnanci WHERE ZamestnanecID = @@Identity; ", conn))
					{
						SqlDataReader reader = cmdID.ExecuteReader();
						if (reader.HasRows)
						{
							reader.Read();
							intNoveZamestnanecID = Convert.ToInt32(reader["LastZamestnanecID"]);
						}
						reader.Close();
					}
					// Makes the inserted employee the form's current employee.
					intAktualniZamestnanecID = intNoveZamestnanecID;
					bolVlozeno = true;
				}
				catch
				{
				}
			}
			// Cleared whether or not the insert succeeded, so txtJmenoGalsanix_ED_Validated
			// resumes showing the rename notice.
			bolInsert = false;
			conn.Close();
			// Makes the just-saved name the new baseline, so the TextChanged and Validated
			// handlers do not treat it as a change.
			strPuvodniJmenoGalsanix = txtJmenoGalsanix_ED.Text.Trim();
			return bolVlozeno;
		}

		private void txtZamestnanOd_ED_TextChanged(object sender, EventArgs e)
		{
			// Both date boxes share this one flag. Editing either box sets it, and the next
			// validation of either box consumes it.
			bolChecknoutDatum = true;
		}

		private void txtZamestnanDo_ED_TextChanged(object sender, EventArgs e)
		{
			bolChecknoutDatum = true;
		}

		private void txtZamestnanOd_ED_Validating(object sender, CancelEventArgs e)
		{
			// Runs CheckData only after the text changed, so leaving an untouched field does not
			// re-check it.
			if (!bolChecknoutDatum)
			{
				return;
			}
			CheckData.DateField(DateTime.Today, "dd.MM.yyyy", true, -14, true, 7, false, errorProvider_frmNastaveni_SeznamZamestnancu, warningProvider_frmNastaveni_SeznamZamestnancu, sender, e);
			// Cleared after checking, so a second focus change without an edit is skipped.
			bolChecknoutDatum = false;
		}

		private void txtZamestnanDo_ED_Validating(object sender, CancelEventArgs e)
		{
			if (!bolChecknoutDatum)
			{
				return;
			}
			// Differs from the start-date check only in one numeric argument passed to
			// CheckData.DateField.
			CheckData.DateField(DateTime.Today, "dd.MM.yyyy", true, -14, true, 0, false, errorProvider_frmNastaveni_SeznamZamestnancu, warningProvider_frmNastaveni_SeznamZamestnancu, sender, e);
			bolChecknoutDatum = false;
		}

		private void txtJmenoGalsanix_ED_TextChanged(object sender, EventArgs e)
		{
			// Ignored while data is being filled by the program, so loading an employee does not
			// mark the name as changed.
			if (bolDataPlnenaProgramem)
			{
				return;
			}
			// Sets the flag while the text differs from the baseline. Typing the name back to its
			// saved value clears it again.
			if (txtJmenoGalsanix_ED.Text != strPuvodniJmenoGalsanix)
			{
				bolChecknoutJmenoGalsanix = true;
				return;
			}
			bolChecknoutJmenoGalsanix = false;
		}

		private void txtJmenoGalsanix_ED_Validated(object sender, EventArgs e)
		{
			if (bolDataPlnenaProgramem)
			{
				return;
			}
			// During an insert there is no saved name to compare against, so no rename notice is
			// shown.
			if (bolInsert)
			{
				return;
			}
			if (txtJmenoGalsanix_ED.Text != strPuvodniJmenoGalsanix)
			{
				ZobrazLinkLabelMyJablotorn();
			}
		}

		private void SkryjLinkLabelMyJablotorn()
		{
			// The label and its button are hidden together and sent behind other controls, and
			// bolLinkInfoZmenaJmenaGalsanixZobrazeno is kept in step.
			linkInfoZmenaJmenaGalsanix.SendToBack();
			linkInfoZmenaJmenaGalsanix.Visible = false;
			btnLinkInfoZmenaJmenaGalsanix.SendToBack();
			btnLinkInfoZmenaJmenaGalsanix.Visible = false;
			bolLinkInfoZmenaJmenaGalsanixZobrazeno = false;
		}

		private void ZobrazLinkLabelMyJablotorn()
		{
			// Brings both controls to the front before showing them, so overlapping controls do
			// not cover the notice.
			linkInfoZmenaJmenaGalsanix.BringToFront();
			linkInfoZmenaJmenaGalsanix.Visible = true;
			btnLinkInfoZmenaJmenaGalsanix.BringToFront();
			btnLinkInfoZmenaJmenaGalsanix.Visible = true;
			bolLinkInfoZmenaJmenaGalsanixZobrazeno = true;
		}

		private void cmbOddeleni_EV_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped during form load, so filling the combo does not overwrite txtOddeleni_EU.
			if (bolFormIsLoading)
			{
				return;
			}
			txtOddeleni_EU.Text = cmbOddeleni_EV.Text;
		}

		private void dtpDatumOd_ED_CloseUp(object sender, EventArgs e)
		{
			// Writes the picked date as dd.MM.yyyy. This raises TextChanged, which arms the date
			// check for the next validation.
			txtZamestnanOd_ED.Text = string.Format("{0:dd.MM.yyyy}", dtpDatumOd_ED.Value);
		}

		private void dtpDatumDo_ED_CloseUp(object sender, EventArgs e)
		{
			txtZamestnanDo_ED.Text = string.Format("{0:dd.MM.yyyy}", dtpDatumDo_ED.Value);
		}

		private void frmNastaveni_SeznamZamestnancu_FormClosing(object sender, FormClosingEventArgs e)
		{
			// In inactive-employee mode, the last shown employee is not saved. Only agendas are
			// closed, and only if data changed.
			if (bolZobrazovatNeaktivniZamestnance)
			{
				if (bolDataZmenena)
				{
					ClassGlobalniPromenne.pubfrmMain.ZavriVsechnyAgendy();
				}
				return;
			}
			try
			{
				// No selected node or a non-numeric Tag throws, and the catch skips saving. Only
				// IDs above 0 are written under the given key.
				int intZamestnanecID = Convert.ToInt32(treeView_Zamestnanci_ED.SelectedNode.Tag);
				if (intZamestnanecID > 0)
				{
					ClassSpolecneMetody.ZapisPoslednihoZobrazenehoZamestnanceDleUsrCfg(intZamestnanecID, "frmDochazkaDenniPosledniZobrazenyZamestnanec");
				}
			}
			catch
			{
			}
			// Any change to employee data closes every open agenda in the main form.
			if (bolDataZmenena)
			{
				ClassGlobalniPromenne.pubfrmMain.ZavriVsechnyAgendy();
			}
		}

		private void txtPracovniDobaOd_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus forward to the next tab stop, searching nested controls and
			// wrapping at the end. Handled stops the key from reaching the box.
			if (e.KeyChar == (char)Keys.Return)
			{
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}

		private void txtPracovniDobaDo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}

		private void txtPracovniDobaOd_Validating(object sender, CancelEventArgs e)
		{
			// Working-hour times must match the H:mm pattern checked by CheckData.
			CheckData.TimeSpanField("H:mm", errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtPracovniDobaDo_Validating(object sender, CancelEventArgs e)
		{
			CheckData.TimeSpanField("H:mm", errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtDenniUvazek_ED_Validating(object sender, CancelEventArgs e)
		{
			// Both workload fields are checked as numbers with the N2 pattern.
			CheckData.DoubleField("{0:N2}", errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtTydenniUvazek_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.DoubleField("{0:N2}", errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtZamestnanOd_ED_Validated(object sender, EventArgs e)
		{
			try
			{
				CultureInfo ci = new CultureInfo("cs-CZ");
				// Syncs the picker with valid typed text. Unparsable text leaves the picker's
				// previous value unchanged.
				dtpDatumOd_ED.Value = Convert.ToDateTime(txtZamestnanOd_ED.Text, ci);
			}
			catch
			{
			}
		}

		private void txtZamestnanDo_ED_Validated(object sender, EventArgs e)
		{
			try
			{
				CultureInfo ci = new CultureInfo("cs-CZ");
				dtpDatumDo_ED.Value = Convert.ToDateTime(txtZamestnanDo_ED.Text, ci);
			}
			catch
			{
			}
		}

		private void btnHromadnaZmenaZamestnancu_EU_Click(object sender, EventArgs e)
		{
			// The mass-change dialog gets the current active or inactive mode. After it closes,
			// DoplnDataZamestnance reloads the employee data.
			frmNastaveni_SeznamZamestnancuHromadnaZmena frm = new frmNastaveni_SeznamZamestnancuHromadnaZmena() { bolZobrazitNeaktivniZamestnance = bolZobrazovatNeaktivniZamestnance };
			frm.ShowDialog(this);
			frm.Dispose();
			DoplnDataZamestnance();
		}

		private void chkZobrazitNeaktivniZamestnance_CheckedChanged(object sender, EventArgs e)
		{
			// Only a user click clears the current employee, the edit fields and the rights grid.
			// A programmatic check skips that but still rebuilds the tree.
			if (!bolCheckBoxChecnutProgramem)
			{
				intAktualniZamestnanecID = 0;
				SmazEditacniPole();
				dataGridView_PravaUzivatelu_ED.Rows.Clear();
			}
			ZobrazStromZamestnancu();
		}

		private void cmbVkladanaPrestavka_ED_DropDown(object sender, EventArgs e)
		{
			// With no break types available, the box is unchecked. That unchecking fires
			// chkAutomatickePrestavky_ED_CheckedChanged through its Unchecked path.
			if (cmbVkladanaPrestavka_EV.Items.Count == 0)
			{
				MessageBox.Show("Nejsou definovány žádné odchody se započítáváním času do přestávek. Automatické vkládání přestávek nelze ve stávajícím nastavení aplikace použít.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				chkAutomatickePrestavky_ED.Checked = false;
			}
		}

		private void chkAutomatickePrestavky_ED_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking always refreshes which break controls are enabled.
			if (chkAutomatickePrestavky_ED.CheckState == CheckState.Unchecked)
			{
				EnablujDiablujAutoPrestavky();
				return;
			}
			// Checking needs at least one break type. Otherwise, setting Checked to false
			// re-enters this handler through the Unchecked branch, and that branch does the
			// refresh.
			if (cmbVkladanaPrestavka_EV.Items.Count == 0)
			{
				MessageBox.Show("Nejsou definovány žádné odchody se započítáváním času do přestávek. Automatické vkládání přestávek nelze ve stávajícím nastavení aplikace použít.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				chkAutomatickePrestavky_ED.Checked = false;
				return;
			}
			EnablujDiablujAutoPrestavky();
		}

		private void txtPrestavkaOdXZa_ED_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}

		private void txtDelkaPrestavky_ED_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}

		private void txtPrestavkaOdXZa_ED_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtDelkaPrestavky_ED_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtPrestavkaOdXZa_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.TimeSpanField("H:mm", errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtDelkaPrestavky_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.TimeSpanField("H:mm", errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void cmbZpusobVkladaniPrestavky_EV_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 switches the label to the worked-time wording. Every other index, including
			// -1 for no selection, shows the break-start wording.
			switch (cmbZpusobVkladaniPrestavky_EV.SelectedIndex)
			{
				case 1:
					lblZacatekXPrestavkaPo.Text = "Začátek přestávky";
					return;
				case 2:
					lblZacatekXPrestavkaPo.Text = "Přestávka po odpracování";
					return;
				default:
					lblZacatekXPrestavkaPo.Text = "Začátek přestávky";
					return;
			}
		}

		private void txtPrestavkaOdXZa_ED_Validated(object sender, EventArgs e)
		{
			KontrolaAutomatickePrestavkyOdXZa();
		}

		private void txtDelkaPrestavky_ED_Validated(object sender, EventArgs e)
		{
			KontrolaAutomatickePrestavkyDelkaPrestavky();
		}

		/// <summary>
		/// Warns on an implausible break time for the chosen mode: 10:00 to 14:00 for mode 1, and
		/// 4:00 to 6:00 worked for mode 2. Other modes do nothing. Text that cannot be parsed
		/// becomes 00:00 and warns in both modes. For example, "12:30" passes in mode 1, and "3:00"
		/// warns in mode 2.
		/// </summary>
		private void KontrolaAutomatickePrestavkyOdXZa()
		{
			int intZpusob = cmbZpusobVkladaniPrestavky_EV.SelectedIndex;
			TimeSpan tsZadano = TimeSpan.Zero;
			TimeSpan tsPoOdpracovaniMin = new TimeSpan(4, 0, 0);
			TimeSpan tsPoOdpracovaniMax = new TimeSpan(6, 0, 0);
			TimeSpan tsZacatekMin = new TimeSpan(10, 0, 0);
			TimeSpan tsZacatekMax = new TimeSpan(14, 0, 0);
			TimeSpan tsParsed;
			TimeSpan.TryParse(txtPrestavkaOdXZa_ED.Text, out tsParsed);
			tsZadano = tsParsed;
			switch (intZpusob)
			{
				case 1:
					if (tsZadano < tsZacatekMin || tsZadano > tsZacatekMax)
					{
						warningProvider_frmNastaveni_SeznamZamestnancu.SetError(txtPrestavkaOdXZa_ED, "Zkontrolujte zadaný čas");
						return;
					}
					// ErrorProvider.Clear removes warnings from every control on warningProvider,
					// not only this box.
					warningProvider_frmNastaveni_SeznamZamestnancu.Clear();
					return;
				case 2:
					if (tsZadano < tsPoOdpracovaniMin || tsZadano > tsPoOdpracovaniMax)
					{
						warningProvider_frmNastaveni_SeznamZamestnancu.SetError(txtPrestavkaOdXZa_ED, "Zkontrolujte zadaný čas");
						return;
					}
					warningProvider_frmNastaveni_SeznamZamestnancu.Clear();
					return;
			}
		}

		/// <summary>
		/// Accepts a break length from 0:30 to 1:00 inclusive. For example, "0:45" passes, while
		/// "1:15", empty text or unparsable text (read as 00:00) shows a warning.
		/// </summary>
		private void KontrolaAutomatickePrestavkyDelkaPrestavky()
		{
			TimeSpan tsZadano = TimeSpan.Zero;
			TimeSpan tsMin = new TimeSpan(0, 30, 0);
			TimeSpan tsMax = new TimeSpan(1, 0, 0);
			TimeSpan tsParsed;
			TimeSpan.TryParse(txtDelkaPrestavky_ED.Text, out tsParsed);
			tsZadano = tsParsed;
			if (tsZadano < tsMin || tsZadano > tsMax)
			{
				warningProvider_frmNastaveni_SeznamZamestnancu.SetError(txtDelkaPrestavky_ED, "Zkontrolujte zadaný čas");
				return;
			}
			warningProvider_frmNastaveni_SeznamZamestnancu.Clear();
		}

		private void cmbZpusobVkladaniPrestavky_EV_DropDownClosed(object sender, EventArgs e)
		{
			// Re-checks the break time when the mode changes, because the allowed range depends on
			// the mode.
			KontrolaAutomatickePrestavkyOdXZa();
		}

		private void txtDovolenaRocniNarok_ED_Validating(object sender, CancelEventArgs e)
		{
			// Vacation and sick-day amounts are limited to 0 through 365 by
			// CheckData.DoubleFieldMinMax.
			CheckData.DoubleFieldMinMax("{0:NX}", 0d, 365d, errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtDovolenaStara_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.DoubleFieldMinMax("{0:NX}", 0d, 365d, errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtDovolenaDodatkova_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.DoubleFieldMinMax("{0:NX}", 0d, 365d, errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtDovolenaKraceni_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.DoubleFieldMinMax("{0:NX}", 0d, 365d, errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void txtSickDaysNarok_ED_Validating(object sender, CancelEventArgs e)
		{
			CheckData.DoubleFieldMinMax("{0:NX}", 0d, 365d, errorProvider_frmNastaveni_SeznamZamestnancu, sender, e);
		}

		private void btnUkoncitPomer_EU_Click(object sender, EventArgs e)
		{
			// Continues only if PravoUzivatele grants right 108. The dialog then works on the
			// current employee and is disposed after closing.
			if (!ClassSpolecneMetody.PravoUzivatele(108, true))
			{
				return;
			}
			frmNastaveni_SeznamZamestnancuUkonceniPomeru frm = new frmNastaveni_SeznamZamestnancuUkonceniPomeru() { intAktualniZamestnanecID = intAktualniZamestnanecID };
			frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// Lists users whose UzivatelAktivni matches the mode: active users normally, inactive
		/// users when the flag is set. Each user's right comes from dicZamestnanecPravaUzivatelu. A
		/// value of 1 gives view only, 2 gives view and edit, and a missing key (caught as 0) or
		/// any other value gives neither. Rows are ID, "name ( login )", view, edit.
		/// </summary>
		public void ZobrazitPravaUzivateleDGV(DataGridView dgvUzivatele, bool bolZobrazitNeaktivniZamestnance)
		{
			int intPravo = 0;
			bool bolZobrazeni = false;
			bool bolEditace = false;
			int intUzivatelID;
			string strSql = string.Empty;
			string strUzivatelJmeno = string.Empty;
			string strUzivatelLogin = string.Empty;
			bool bolUzivatelAktivni = true;
			if (bolZobrazitNeaktivniZamestnance)
			{
				bolUzivatelAktivni = false;
			}
			dgvUzivatele.Rows.Clear();
			strSql = "SELECT UzivatelID, UzivatelJmeno, UzivatelLogin FROM tblUzivatele WHERE UzivatelAktivni = @UzivatelAktivni";
			Dictionary<string, object> dicParametry = new Dictionary<string, object>();
			dicParametry.Add("@UzivatelAktivni", bolUzivatelAktivni);
			SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			SqlDataReader reader = ClassSpolecneMetody.UnivesalSqlDataReader(conn, strSql, dicParametry, false);
			while (reader.Read())
			{
				intUzivatelID = Convert.ToInt32(reader["UzivatelID"]);
				strUzivatelJmeno = Convert.ToString(reader["UzivatelJmeno"]);
				strUzivatelLogin = Convert.ToString(reader["UzivatelLogin"]);
				strUzivatelJmeno = strUzivatelJmeno + " ( " + strUzivatelLogin + " )";
				try
				{
					// A user with no entry throws KeyNotFoundException, which is caught and
					// treated as no rights.
					intPravo = ClassZamestnanci.dicZamestnanecPravaUzivatelu[intUzivatelID];
				}
				catch
				{
					intPravo = 0;
				}
				switch (intPravo)
				{
					case 1:
						bolZobrazeni = true;
						bolEditace = false;
						break;
					case 2:
						bolZobrazeni = true;
						bolEditace = true;
						break;
					default:
						bolZobrazeni = false;
						bolEditace = false;
						break;
				}
				dgvUzivatele.Rows.Add(new object[] { intUzivatelID, strUzivatelJmeno, bolZobrazeni, bolEditace });
			}
			reader.Close();
			conn.Close();
		}

		/// <summary>
		/// Prepares rights for a new employee from all active users. The logged-in user and user ID
		/// 1 start with view and edit, and everyone else starts with neither. The name column has
		/// no login here.
		/// </summary>
		public void NovyZamestnanecNastaveniPravDGV(DataGridView dgvUzivatele)
		{
			int intUzivatelID;
			string strUzivatelJmeno = string.Empty;
			dgvUzivatele.Rows.Clear();
			string strSql = string.Empty;
			strSql = "SELECT UzivatelID, UzivatelJmeno FROM tblUzivatele WHERE UzivatelAktivni = @UzivatelAktivni";
			Dictionary<string, object> dicParametry = new Dictionary<string, object>();
			dicParametry.Add("@UzivatelAktivni", true);
			SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			SqlDataReader reader = ClassSpolecneMetody.UnivesalSqlDataReader(conn, strSql, dicParametry, false);
			while (reader.Read())
			{
				intUzivatelID = Convert.ToInt32(reader["UzivatelID"]);
				strUzivatelJmeno = Convert.ToString(reader["UzivatelJmeno"]);
				if (intUzivatelID == ClassGlobalniPromenne.intPrihlasenyUzivatelID || intUzivatelID == 1)
				{
					dgvUzivatele.Rows.Add(new object[] { intUzivatelID, strUzivatelJmeno, true, true });
				}
				else
				{
					dgvUzivatele.Rows.Add(new object[] { intUzivatelID, strUzivatelJmeno, false, false });
				}
			}
			reader.Close();
			conn.Close();
		}

		private void chkPravoZobrazeniCheckAll_CheckedChanged(object sender, EventArgs e)
		{
			bool bolHodnota = false;
			// The flag is up only while this loop rewrites cells, so code reading
			// bolDgvCheckBoxOznacenProgramove can tell these changes from user clicks.
			bolDgvCheckBoxOznacenProgramove = true;
			if (chkPravoZobrazeniCheckAll_ED.CheckState == CheckState.Checked)
			{
				bolHodnota = true;
			}
			foreach (DataGridViewRow row in dataGridView_PravaUzivatelu_ED.Rows)
			{
				row.Cells["colZobrazeni"].Value = bolHodnota;
				// Clearing view also clears edit, which keeps the rule that edit implies view.
				if (!bolHodnota)
				{
					row.Cells["colEditace"].Value = bolHodnota;
				}
			}
			bolDgvCheckBoxOznacenProgramove = false;
		}

		private void chkPravoEditaceCheckAll_CheckedChanged(object sender, EventArgs e)
		{
			bool bolHodnota = false;
			bolDgvCheckBoxOznacenProgramove = true;
			if (chkPravoEditaceCheckAll_ED.CheckState == CheckState.Checked)
			{
				// Setting view-all fires its own handler, which marks every view cell before this
				// loop runs.
				chkPravoZobrazeniCheckAll_ED.Checked = true;
				bolHodnota = true;
			}
			foreach (DataGridViewRow row in dataGridView_PravaUzivatelu_ED.Rows)
			{
				// View is only raised here and never lowered, so unchecking edit-all keeps
				// existing view rights.
				if (bolHodnota)
				{
					row.Cells["colZobrazeni"].Value = bolHodnota;
				}
				row.Cells["colEditace"].Value = bolHodnota;
			}
			bolDgvCheckBoxOznacenProgramove = false;
		}

		private void dataGridView_PravaUzivatelu_ED_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A checkbox cell otherwise keeps its click as a pending edit until focus leaves the
			// cell. Committing at once makes the new value visible to code reading the cell.
			dataGridView_PravaUzivatelu_ED.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}
	}
}
