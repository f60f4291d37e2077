/*
 * Loads an employee list from a semicolon-separated CSV export into a grid, lets the user tick
 * which rows to import, and writes the ticked rows as new employees to SQL Server. A file reaches
 * txtSoubor either from the file dialog or by drag and drop, and both paths then call
 * NactiDataCSV, which locates the needed columns from the header and fills the grid.
 * CheckUzivatele then greys out, unticks and locks rows whose name is already in the database. On
 * import, CheckData validates the options and the licence limit. Each ticked row's name is then
 * split into parts, inserted into tblZamestnanci, and given rights rows before the parent form is
 * refreshed and this form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace RalnoRia
{
	public partial class frmNastaveni_SeznamZamestnancu_ImportCSV : Form
	{
		/// <summary>
		/// Holds one row's name data between UrciJmenoPrijmeniUzivatele and ZapisUzivateleDoDB; a
		/// single instance is reused for every row, so each branch of the split must set all three
		/// properties.
		/// </summary>
		private class Uzivatel
		{
			public string strJmenoGalsanix { get; set; }
			public string strJmeno { get; set; }
			public string strPrijmeni { get; set; }
		}

		/// <summary>
		/// Zero-based column indexes found in the CSV header; -1 means the column was not found.
		/// They are reset on every header line so indexes from a previously loaded file cannot
		/// carry over.
		/// </summary>
		int intPozice = -1;
		int intJmeno = -1;
		int intOpravneni = -1;
		int intSekce = -1;
		int intPG = -1;

		public frmNastaveni_SeznamZamestnancu_ImportCSV()
		{
			InitializeComponent();
		}


		private void btnVyberSouboru_Click(object sender, EventArgs e)
		{
			string strSouborCSV = string.Empty;
			string strInitDir = string.Empty;

			// strInitDir is never filled before this check, so the dialog always opens on the
			// desktop.
			if (string.IsNullOrEmpty(strInitDir))
			{
				strInitDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			}

			openFileDialogCSV.InitialDirectory = strInitDir;
			openFileDialogCSV.Filter = "Soubory CSV (*.csv)|*.csv|Všechny soubory (*.*)|*.*";
			openFileDialogCSV.FileName = strSouborCSV;
			openFileDialogCSV.Multiselect = false;

			if (openFileDialogCSV.ShowDialog() == DialogResult.OK)
			{
				FileInfo fi = new FileInfo(openFileDialogCSV.FileName);

				if (fi.Exists)
				{
					long intVelikost = fi.Length;
					string strNazev = fi.Name;

					txtSoubor.Text = fi.FullName;


					//* načtení dat z Csv a naplnění grid
					NactiDataCSV();
					//-----------------------------------
				}
			}
		}


		private void NactiDataCSV()
		{
			string strSoubor = txtSoubor.Text;

			// This check matters for the drag-and-drop path, which puts an arbitrary dropped path
			// into txtSoubor without checking it.
			if (string.IsNullOrEmpty(strSoubor))
			{
				MessageBox.Show("Není zadán soubor pro import dat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else
			{
				FileInfo fi = new FileInfo(strSoubor);
				if (!fi.Exists)
				{
					MessageBox.Show("Vybraný soubor neexistuje.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			try
			{
				// Clearing first makes loading another file replace the grid rows instead of
				// appending to them.
				dataGridViewImport.Rows.Clear();

				//* načtení dat - začátek ---------------------
				int i = 1;
				// Code page 1250 is used unless the file starts with a byte order mark, which the
				// `true` argument lets override it. The 128 is the reader's buffer size.
				using (FileStream fs = File.OpenRead(strSoubor))
				using (StreamReader reader = new StreamReader(fs, Encoding.GetEncoding(1250), true, 128))
				{
					string strLine;
					while ((strLine = reader.ReadLine()) != null)
					{
						if (i == 1)
						{
							string[] words = strLine.Split(new string[] { ";" }, StringSplitOptions.None);
							this.intPozice = this.intJmeno = this.intOpravneni = this.intSekce = this.intPG = -1;

							// Czech header names are tried first and Slovak ones second. A header
							// containing neither keyword leaves every index at -1, which the check
							// below rejects. FindIndex takes the first column whose text contains
							// the keyword, so for example any earlier header containing "PG" would
							// win.
							if (strLine.Contains("Jméno"))
							{
								this.intPozice = Array.FindIndex(words, row => row.Contains("Pozice"));
								this.intJmeno = Array.FindIndex(words, row => row.Contains("Jméno"));
								this.intOpravneni = Array.FindIndex(words, row => row.Contains("Oprávnění"));
								this.intSekce = Array.FindIndex(words, row => row.Contains("Sekce"));	
								this.intPG = Array.FindIndex(words, row => row.Contains("PG"));
							}
							else if (strLine.Contains("Meno"))
							{
								this.intPozice = Array.FindIndex(words, row => row.Contains("Pozícia"));
								this.intJmeno = Array.FindIndex(words, row => row.Contains("Meno"));
								this.intOpravneni = Array.FindIndex(words, row => row.Contains("Oprávnenie"));
								this.intSekce = Array.FindIndex(words, row => row.Contains("Sekcia"));
								this.intPG = Array.FindIndex(words, row => row.Contains("PG"));
							}


							// If any required column is missing, the method leaves the cleared
							// grid empty and returns before CheckUzivatele.
							if (this.intPozice == -1 || this.intJmeno == -1 || this.intOpravneni == -1 || this.intSekce == -1 || this.intPG == -1)
							{
								MessageBox.Show("Struktura souboru neodpovídá očekávané struktuře " +
											"exportovaného CSV souboru z JA-100-Linku. Proveďte export uživatelů " +
											"z JA-100Linku nebo F-Linku a zvolte typ " +
											"'Text oddělený čárkami (CSV) (*.CSV)'" + Environment.NewLine +
											"Dále mohlo dojít ke změně struktury exportovaných dat. " +
											"V tomto případě bude potřeba provést aktualizaci programu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}

						if (i > 2)
						{
							bool bolImport = true;
							// Quotes are removed before splitting, so a semicolon inside a quoted
							// field still separates columns.
							foreach (string strReplaceLine in new string[] { "\"", "'" })
							{
								strLine = strLine.Replace(strReplaceLine, string.Empty);
							}

							string[] Columns = strLine.Split(new string[] { ";" }, StringSplitOptions.None);

							// Skips lines too short to contain the furthest needed column. For
							// example, with indexes 0, 2, 5, 7 and 9, a line with 9 fields
							// (indexes 0–8) is skipped. The counter is advanced here because
							// continue jumps past the increment at the end of the loop.
							if (Columns.Length <= new int[] { this.intPozice, this.intJmeno, this.intOpravneni, this.intSekce, this.intPG }.Max())
							{
								i++;
								continue;
							}

							// Rows whose name begins with "Uživatel " are still shown but start
							// unticked.
							if (Columns[this.intJmeno].StartsWith("Uživatel "))
							{
								bolImport = false;
							}

							dataGridViewImport.Rows.Add(new Object[] { bolImport, Columns[this.intPozice], Columns[this.intJmeno], Columns[this.intOpravneni], Columns[this.intSekce], Columns[this.intPG] });
						}

						i++;
					}
				}
				//-----------------------------------------------
			}
			catch
			{
				// Rows added before the failure stay in the grid, and they are still checked
				// against the database.
				MessageBox.Show("Došlo k chybě při zpracování souboru. " +
								"Zkontrolujte, zdali nemáte " +
								"importovaný soubor otevřen v jiném programu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
				CheckUzivatele();
				return;
			}

			CheckUzivatele();
		}


		/// <summary>
		/// Rows already in the database are unticked and made read-only. This keeps them out of
		/// both the licence count in JeMozneImportovatZamestnance and the import loop.
		/// </summary>
		private void CheckUzivatele()
		{
			string strJmenoGalsanix = string.Empty;
			Color myColor = SystemColors.Control;

			foreach (DataGridViewRow myRow in dataGridViewImport.Rows)
			{
				if (ClassSpolecneMetody.JeUzivatelGalsanixJizVDB(Convert.ToString(myRow.Cells["colJmenoGalsanix"].Value)))
				{
					myRow.DefaultCellStyle.BackColor = myColor;
					myRow.Cells["colImport"].Value = false;
					myRow.Cells["colImport"].ReadOnly = true;
				}
			}
		}


		private void btnImportovatUzivatele_Click(object sender, EventArgs e)
		{
			if (!CheckData())
			{
				return;
			}

			Uzivatel myUzivatel = new Uzivatel();
			int intRozpoznaniJmenaPrijmeni = 0;
			int intZamestnanecID = 0;
			string strJmenoGalsanix = string.Empty;
			int intUspesneVlozeno = 0;

			// CheckData has already required one option, so this maps it to the 0/1/2 mode that
			// UrciJmenoPrijmeniUzivatele switches on.
			if (opt0NerozpoznavatJmenoPrijmeni.Checked)
			{
				intRozpoznaniJmenaPrijmeni = 0;
			}
			else if (opt1PrijmeniJmeno.Checked)
			{
				intRozpoznaniJmenaPrijmeni = 1;
			}
			else if (opt2JmenoPrijmeni.Checked)
			{
				intRozpoznaniJmenaPrijmeni = 2;
			}

			// With no rows, CheckData still passes (zero ticked rows fit any licence), so this
			// returns silently and the form stays open.
			if (dataGridViewImport.Rows.Count == 0)
			{
				return;
			}

			foreach (DataGridViewRow myRow in dataGridViewImport.Rows)
			{
				if (Convert.ToBoolean(myRow.Cells["colImport"].Value))
				{
					intZamestnanecID = 0;
					strJmenoGalsanix = Convert.ToString(myRow.Cells["colJmenoGalsanix"].Value);

					UrciJmenoPrijmeniUzivatele(ref myUzivatel, strJmenoGalsanix, intRozpoznaniJmenaPrijmeni);
					// A return value above zero is the new ZamestnanecID, and 0 means the insert
					// or the ID lookup failed.
					intZamestnanecID = ZapisUzivateleDoDB(myUzivatel);

					if (intZamestnanecID > 0)
					{
						intUspesneVlozeno++;
						// Rights are written only for a row that was inserted. The row is counted
						// as imported even if writing its rights fails.
						if (!VlozOpravneniProImportovanehoZamestnance(intZamestnanecID))
						{
							MessageBox.Show("U zaměstnance se jménem " + strJmenoGalsanix + " se nepodařilo nastavit oprávnění.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						MessageBox.Show("Uživatele se jménem " + strJmenoGalsanix + " se nepodařilo vložit do docházkového systému.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}

			// Runs after all rights rows are written, before the parent form rebuilds its employee
			// tree from that data.
			ClassZamestnanci.dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel();

			MessageBox.Show("Počet importovaných uživatelů: " + intUspesneVlozeno.ToString(), ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);

			ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.ZobrazStromZamestnancu();
			ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.bolDataZmenena = true;

			this.Close();
		}


		private bool VlozOpravneniProImportovanehoZamestnance(int _intZamestnaneID)
		{
			bool bolReturnValue = false;

			string strSQL = string.Empty;

			string strSQL1 = "INSERT INTO tblZamestnanciPrava (ZamestnanecID, UzivatelID, Opravneni) VALUES ";
			string strValues = string.Empty;

			// Always adds a rights row for UzivatelID 1. The logged-in user gets a second row only
			// when it is a different user, so the same pair is not inserted twice.
			strValues = strValues + "(" + _intZamestnaneID.ToString() + ", " + "1" + ", " + "2" + "), ";

			if (ClassGlobalniPromenne.intPrihlasenyUzivatelID != 1)
			{
				strValues = strValues + "(" + _intZamestnaneID.ToString() + ", " + ClassGlobalniPromenne.intPrihlasenyUzivatelID + ", " + "2" + "), ";
			}

			// Drops the trailing ", " and ends the statement. For example "(15, 1, 2), (15, 7, 2),
			// " becomes "(15, 1, 2), (15, 7, 2);".
			strValues = strValues.Substring(0, strValues.Length - 2) + ";";
			strSQL = strSQL1 + strValues;

			// No parameters are needed because every value was built into the SQL text from
			// integers.
			Dictionary<string, object> myQueryParameters = new Dictionary<string, object>();

			if (ClassSpolecneMetody.ExecuteNonQuery2(strSQL, myQueryParameters, false))
			{
				bolReturnValue = true;
			}

			return bolReturnValue;
		}


		private bool CheckData()
		{
			bool bolCheckData = false;

			// Clearing first removes error icons left from an earlier attempt. Every check then
			// runs, so each failing control gets its own icon.
			errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV.Clear();

			if (!opt0NerozpoznavatJmenoPrijmeni.Checked &&
				!opt1PrijmeniJmeno.Checked &&
				!opt2JmenoPrijmeni.Checked)
			{
				errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV.SetError(grpStrukturaJmena, "Vyberte rozpoznávání jména a příjmení");
				bolCheckData = true;
			}

			if (string.IsNullOrEmpty(txtSoubor.Text))
			{
				errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV.SetError(btnVyberSouboru, "Není vybrán CSV soubor");
				bolCheckData = true;
			}

			// This check shows its own detailed message box in addition to the error icon.
			if (!JeMozneImportovatZamestnance())
			{
				errorProvider_frmNastaveni_SeznamZamestnancu_ImportCSV.SetError(dataGridViewImport, "Překročen počet zaměstnanců daný licencí");
				bolCheckData = true;
			}

			if (bolCheckData)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Only ticked rows are counted, so rows locked by CheckUzivatele do not count. For
		/// example, with 45 active employees, a licence maximum of 50 and 7 ticked rows, 52 &gt; 50
		/// and the message reports an excess of 2.
		/// </summary>
		private bool JeMozneImportovatZamestnance()
		{
			bool bolJeMozneImportovatZamestnance = false;
			int intPocetAktivnichZamestnancu = 0;
			int intPocetMaximalnichZamestnancu = 0;
			int intPCRow = 0;
			string str_PC = string.Empty;

			ClassLicence.LicenceInfo myVybavenostLicence = new ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);

			intPocetAktivnichZamestnancu = ClassLicence.PocetAktivnichZamestnancu();
			intPocetMaximalnichZamestnancu = myVybavenostLicence.intPocetZamestnancu;

			foreach (DataGridViewRow myRow in dataGridViewImport.Rows)
			{
				if (Convert.ToBoolean(myRow.Cells["colImport"].Value))
				{
					intPCRow++;
				}
			}

			if (intPocetAktivnichZamestnancu + intPCRow <= intPocetMaximalnichZamestnancu)
			{
				bolJeMozneImportovatZamestnance = true;
			}
			else
			{
				MessageBox.Show(
						"Vybrané zaměstnance nelze importovat, jelikož by byl překročen počet zaměstnanců daný licencí." + Environment.NewLine + Environment.NewLine +
						"Počet aktivních zaměstnanců: " + intPocetAktivnichZamestnancu.ToString() + Environment.NewLine +
						"Maximální počet zaměstnanců daný licencí: " + intPocetMaximalnichZamestnancu.ToString() + Environment.NewLine +
						"Počet importovaných zaměstnanců " + intPCRow.ToString() + " (překročeno o " + (intPocetAktivnichZamestnancu + intPCRow - intPocetMaximalnichZamestnancu).ToString() + ")",
						ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return bolJeMozneImportovatZamestnance;
		}


		/// <summary>
		/// The first word is the text before the first space and the rest is everything after it,
		/// trimmed. For example "Alfa Beta Gama" gives "Alfa" and "Beta Gama". Mode 1 stores the
		/// first word as the surname (Prijmeni) and mode 2 as the first name (Jmeno). Mode 0 leaves
		/// both parts null. A name that starts with a space gives an empty first word, and the
		/// whole trimmed name goes to the rest.
		/// </summary>
		private void UrciJmenoPrijmeniUzivatele(ref Uzivatel myUzivatel, string strJmenoGalsanix, int intTypRozpoznaniJmenaPrijmeni)
		{
			string strFirstWord = string.Empty;
			string strOtherWords = string.Empty;

			strFirstWord = strJmenoGalsanix.Split(new char[] { ' ' })[0];
			strOtherWords = strJmenoGalsanix.Substring(strFirstWord.Length, strJmenoGalsanix.Length - strFirstWord.Length).Trim();

			switch (intTypRozpoznaniJmenaPrijmeni)
			{
				case 0:
					myUzivatel.strJmenoGalsanix = strJmenoGalsanix;
					myUzivatel.strJmeno = null;
					myUzivatel.strPrijmeni = null;
					break;
				case 1:
					myUzivatel.strJmenoGalsanix = strJmenoGalsanix;
					myUzivatel.strJmeno = strOtherWords;
					myUzivatel.strPrijmeni = strFirstWord;
					break;
				case 2:
					myUzivatel.strJmenoGalsanix = strJmenoGalsanix;
					myUzivatel.strJmeno = strFirstWord;
					myUzivatel.strPrijmeni = strOtherWords;
					break;

			}

		}


		private int ZapisUzivateleDoDB(Uzivatel myUzivatel)
		{
			int intRowValue = 0;
			string strSql;
			string strSql1 = "INSERT INTO tblZamestnanci (JmenoGalsanix, Jmeno, Prijmeni) ";
			string strSql2 = string.Empty;
			string strLastID = "SELECT ZamestnanecID AS LastZamestnanecID FROM tblZamestnanci WHERE ZamestnanecID = @@Identity; ";
			

			strSql2 += "@JmenoGalsanix, ";
			strSql2 += "@Jmeno, ";
			strSql2 += "@Prijmeni, ";

			// Turns "@JmenoGalsanix, @Jmeno, @Prijmeni, " into the list without the final comma,
			// giving "VALUES (@JmenoGalsanix, @Jmeno, @Prijmeni )".
			strSql2 = strSql2.Substring(0, strSql2.Length - 2) + ' ';

			strSql2 = "VALUES (" + strSql2 + ")";

			strSql = strSql1 + strSql2;

			SqlConnection myConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			myConn.Open();

			using (SqlCommand myCmd = new SqlCommand(strSql, myConn))
			{
				myCmd.Parameters.Add(new SqlParameter("@JmenoGalsanix", myUzivatel.strJmenoGalsanix));
				myCmd.Parameters.Add(new SqlParameter("@Jmeno", myUzivatel.strJmeno));
				myCmd.Parameters.Add(new SqlParameter("@Prijmeni", myUzivatel.strPrijmeni));
				// A SqlParameter whose Value is null is not sent to the server, so the null names
				// from mode 0 are replaced with DBNull.Value to store SQL NULL.
				foreach (IDataParameter parameter in myCmd.Parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				
				try
				{
					myCmd.ExecuteNonQuery();

					// @@Identity is scoped to the connection, so the ID lookup must run on the
					// same open connection directly after the insert.
					using (SqlCommand myCmdLastID = new SqlCommand(strLastID, myConn))
					{
						SqlDataReader rdrLastID = myCmdLastID.ExecuteReader();
						
						if (rdrLastID.HasRows)
						{
							rdrLastID.Read();

							intRowValue = Convert.ToInt32(rdrLastID["LastZamestnanecID"]);
						}

						rdrLastID.Close();
					}
				}
				catch
				{
					intRowValue = 0;
				}
			}

			myConn.Close();

			return intRowValue;
		}


		private void frmNastaveni_SeznamZamestnancu_ImportCSV_DragEnter(object sender, DragEventArgs e)
		{
			// Either format enables the drop. Any other data leaves the effect at None, so Windows
			// refuses the drop.
			if (e.Data.GetDataPresent("FileGroupDescriptor"))
			{
				e.Effect = DragDropEffects.All;
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
			}
		}

		private void frmNastaveni_SeznamZamestnancu_ImportCSV_DragDrop(object sender, DragEventArgs e)
		{
			// Only the FileDrop format is read, so a drag that carried only FileGroupDescriptor
			// yields null here and is ignored.
			String[] strAllFormats = (String[])e.Data.GetData(DataFormats.FileDrop);
			if (strAllFormats == null || strAllFormats.Length == 0)
			{
				return;
			}
			string strFileName = strAllFormats[0];

			if (strAllFormats.Length > 1)
			{
				MessageBox.Show("Lze vložit pouze jeden soubor.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The path is not checked here; NactiDataCSV reports an empty or non-existent file.
			txtSoubor.Text = strFileName;

			NactiDataCSV();
		}
	}
}
