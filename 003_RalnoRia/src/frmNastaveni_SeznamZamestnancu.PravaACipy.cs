/*
 * Shows and maintains which application users may view or edit the current employee's records, and
 * warns when an entered chip is already assigned to another employee. Grid edits pass through a
 * change handler that keeps view and edit marks consistent. UlozOpravneniZamestnance then rewrites
 * the employee's permission rows from the grid. Option-button handlers change the employee filter:
 * they clear the current selection and reload the tree. Programmatic changes are kept from
 * re-entering handlers by the flags bolDgvCheckBoxOznacenProgramove and
 * bolCheckBoxChecnutProgramem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoRia;

public partial class frmNastaveni_SeznamZamestnancu : Form
{
	/// <summary>
	/// Keeps each grid row consistent so that an edit mark implies a view mark; rows with a
	/// negative index are ignored, and the flag is raised around this handler's own writes so they
	/// do not re-enter it.
	/// </summary>
	private void dataGridView_PravaUzivatelu_ED_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex < 0)
		{
			return;
		}
		if (bolDgvCheckBoxOznacenProgramove)
		{
			return;
		}
		int rowIndex = e.RowIndex;
		_ = dataGridView_PravaUzivatelu_ED.Rows.Count;
		bolDgvCheckBoxOznacenProgramove = true;
		// When column 2 changes and the view value is not 1, any edit mark is cleared, so removing
		// view also removes edit.
		if (e.ColumnIndex == 2)
		{
			if (Convert.ToInt16(dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colZobrazeni"].Value) == 1)
			{
				dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colZobrazeni"].Value = 1;
			}
			else if (Convert.ToInt16(dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colEditace"].Value) == 1)
			{
				dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colEditace"].Value = 0;
			}
		}
		// Setting edit in column 3 forces view on as well.
		if (e.ColumnIndex == 3 && Convert.ToInt16(dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colEditace"].Value) == 1)
		{
			dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colZobrazeni"].Value = 1;
			dataGridView_PravaUzivatelu_ED.Rows[rowIndex].Cells["colEditace"].Value = 1;
		}
		bolDgvCheckBoxOznacenProgramove = false;
	}

	/// <summary>
	/// Replaces the current employee's stored permissions for every user listed in the grid: it
	/// deletes those users' rows, then inserts one row per user. If the delete fails it returns
	/// false and the insert is not attempted.
	/// </summary>
	private bool UlozOpravneniZamestnance()
	{
		bool result = false;
		_ = string.Empty;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		bool value = false;
		bool value2 = false;
		int num = 0;
		int num2 = 0;
		text = "WHERE ZamestnanecID = @ZamestnanecID AND (";
		foreach (DataGridViewRow row in dataGridView_PravaUzivatelu_ED.Rows)
		{
			num = 0;
			num = Convert.ToInt32(row.Cells["colUzivatelID"].Value);
			if (num > 0)
			{
				// With users 3 and 5 the clause becomes "(UzivatelID = 3 OR UzivatelID = 5)" once
				// the trailing " OR " is cut below.
				text = text + "UzivatelID = " + num + " OR ";
			}
		}
		// Drops the last four characters, the trailing " OR ", and closes the bracket.
		text = text.Substring(0, text.Length - 4) + ")";
		string commandText = "DELETE FROM tblZamestnanciPrava " + text;
		Dictionary<string, object> obj = new Dictionary<string, object> { 
		{
			"@ZamestnanecID",
			intAktualniZamestnanecID
		} };
		if (!ClassSpolecneMetody.ExecuteNonQuery2(commandText, obj, false))
		{
			return result;
		}
		text2 = "INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES ";
		foreach (DataGridViewRow row2 in dataGridView_PravaUzivatelu_ED.Rows)
		{
			num2 = 0;
			num = 0;
			num = Convert.ToInt32(row2.Cells["colUzivatelID"].Value);
			try
			{
				value = Convert.ToBoolean(row2.Cells["colZobrazeni"].Value);
			}
			catch
			{
				value = false;
			}
			try
			{
				value2 = Convert.ToBoolean(row2.Cells["colEditace"].Value);
			}
			catch
			{
				value2 = false;
			}
			// Opravneni is 0 for none, 1 for view and 2 for edit; edit wins when both marks are
			// set.
			if (value)
			{
				num2 = 1;
			}
			if (value2)
			{
				num2 = 2;
			}
			if (num > 0)
			{
				// For employee 7 and user 3 with edit this appends "(7, 3, 2), "; the final ", "
				// is replaced by ";" below.
				text3 = text3 + "(" + intAktualniZamestnanecID + ", " + num + ", " + num2 + "), ";
			}
		}
		text3 = text3.Substring(0, text3.Length - 2) + ";";
		text2 += text3;
		// All values are written into the text itself, so an empty parameter set is passed.
		Dictionary<string, object> prd = new Dictionary<string, object>();
		if (ClassSpolecneMetody.ExecuteNonQuery2(text2, prd, false))
		{
			result = true;
		}
		return result;
	}

	private void tabPagePravaUzivatele_ED_Enter(object sender, EventArgs e)
	{
		bolInsertPravaZobrazena = true;
	}

	private void frmNastaveni_SeznamZamestnancu_HelpButtonClicked(object sender, CancelEventArgs e)
	{
		ClassSpolecneMetody.HelpWeb("NavodyPridaniZamestnance");
	}

	private void btnLinkInfoZmenaJmenaGalsanix_Click(object sender, EventArgs e)
	{
		SkryjLinkLabelMyJablotorn();
	}

	private void linkInfoZmenaJmenaGalsanix_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ClassSpolecneMetody.HelpWeb("NavodyPridaniZamestnance");
	}

	/// <summary>
	/// Hides the warning and checks this box; only if no clash shows is the other box checked, so
	/// the warning stays visible while either chip is taken.
	/// </summary>
	private void txtRFID1_ED_Validated(object sender, EventArgs e)
	{
		string strRFID = txtRFID1_ED.Text.Trim();
		linkInfoDuplicitniRFID.Visible = false;
		CheckRFID(strRFID);
		if (!linkInfoDuplicitniRFID.Visible)
		{
			CheckRFID(txtRFID2_ED.Text.Trim());
		}
	}

	private void txtRFID2_ED_Validated(object sender, EventArgs e)
	{
		string strRFID = txtRFID2_ED.Text.Trim();
		linkInfoDuplicitniRFID.Visible = false;
		CheckRFID(strRFID);
		if (!linkInfoDuplicitniRFID.Visible)
		{
			CheckRFID(txtRFID1_ED.Text.Trim());
		}
	}

	/// <summary>
	/// An empty value leaves the warning unchanged. A positive result is taken as the ID of the
	/// employee holding the chip, and that employee's name is appended to the message.
	/// </summary>
	private void CheckRFID(string _strRFID)
	{
		int num = 0;
		string text = "Zadaný čip je již přiřazen zaměstnanci" + Environment.NewLine;
		string strZamestnanec = string.Empty;
		if (!string.IsNullOrEmpty(_strRFID))
		{
			num = ClassZamestnanci.CheckZamestnanecIDFromRFID(intAktualniZamestnanecID, bolInsert, _strRFID);
			if (num > 0)
			{
				strZamestnanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(num, 2);
				linkInfoDuplicitniRFID.Text = text + strZamestnanec;
				linkInfoDuplicitniRFID.Visible = true;
			}
			else
			{
				linkInfoDuplicitniRFID.Visible = false;
			}
		}
	}

	private void optVse_CheckedChanged(object sender, EventArgs e)
	{
		ZmenaZobrazeniZamestnancu();
	}

	private void optAktivni_CheckedChanged(object sender, EventArgs e)
	{
		ZmenaZobrazeniZamestnancu();
	}

	private void optNeaktivni_CheckedChanged(object sender, EventArgs e)
	{
		ZmenaZobrazeniZamestnancu();
	}

	/// <summary>
	/// Returns at once while Load sets the option buttons. Otherwise it clears the selection,
	/// fields and grid, maps the checked button to 0, 1 or 2, and saves that value as the user
	/// setting Load reads back. It then reloads the tree.
	/// </summary>
	private void ZmenaZobrazeniZamestnancu()
	{
		if (!bolCheckBoxChecnutProgramem)
		{
			intAktualniZamestnanecID = 0;
			SmazEditacniPole();
			dataGridView_PravaUzivatelu_ED.Rows.Clear();
		}
		else
		{
			return;
		}
		if (optVse_ER.Checked)
		{
			intTypZobrazeniZam = 0;
		}
		else if (optAktivni_ER.Checked)
		{
			intTypZobrazeniZam = 1;
		}
		else if (optNeaktivni_ER.Checked)
		{
			intTypZobrazeniZam = 2;
		}
		ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmNastaveni_SeznamZamestnancuTypZobrazeniZamestnancu", intTypZobrazeniZam, "int");
		ZobrazStromZamestnancu();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
