/*
 * Edits one row of tblUzivatele (name, login, active flag), or creates a new one with a password,
 * from a small dialog. The caller sets intUzivatelID before the form loads. When it is set, Load
 * fills the fields from the database; when it is null, the form inserts a new row. OK runs
 * CheckData, which also queries the database for a duplicate login, then updates or inserts. It
 * then refreshes or patches the user grid of the rights form held in ClassGlobalniPromenne and
 * closes. Each database call opens and closes its own connection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace RalnoRia
{
	public class frmNastaveni_Uzivatel : Form
	{
		private bool bolChecknoutDatum;

		/// <summary>
		/// Collects the result of every check in CheckData, so all failing fields get an error
		/// marker before it returns.
		/// </summary>
		private bool bolAnyError;

		/// <summary>
		/// Set by the name box's TextChanged; btnOK_Click uses it to decide whether to copy the
		/// edited name into the rights form's grid.
		/// </summary>
		private bool bolZmenenoJmeno;

		private IContainer components;

		private TextBox txtUzivatelJmeno;

		private Label lblUzivatelJmeno;

		private TextBox txtUzivatelLogin;

		private Label lblUzivatelLogin;

		private CheckBox chkAktivni;

		internal Panel PanelBtn;

		private Button btnStorno;

		private Button btnOK;

		private ErrorProvider errorProvider_frmNastaveni_Uzivatel;

		private TextBox txtNoveHesloPotvrzeni;

		private Label lblHesloPotvrzeni;

		private TextBox txtNoveHeslo;

		private Label lblHeslo1;

		/// <summary>
		/// Null means the dialog creates a new user; a value selects the row to load and update.
		/// CheckLoginName and btnOK_Click also branch on it.
		/// </summary>
		public int? intUzivatelID
		{
			get;
			set;
		}

		public frmNastaveni_Uzivatel()
		{
			InitializeComponent();
		}

		private void btnStorno_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void frmNastaveni_Uzivatel_Load(object sender, EventArgs e)
		{
			// Assigned here rather than in the designer, so Esc closes the dialog through
			// btnStorno.
			base.CancelButton = btnStorno;
			if (intUzivatelID.HasValue)
			{
				DoplnDataUzivatele(intUzivatelID.Value);
				// For user ID 1 the active checkbox is hidden, so it cannot be changed there; its
				// loaded value is still written back by UpdateUzivatele.
				if (intUzivatelID.Value == 1)
				{
					chkAktivni.Visible = false;
				}
			}
		}

		/// <summary>
		/// Copies at most one matching row into the controls. A database NULL leaves the designer
		/// default in place, for example the checkbox stays checked.
		/// </summary>
		private void DoplnDataUzivatele(int intVybranyUzivatelID)
		{
			string cmdText = "SELECT UzivatelJmeno, UzivatelLogin, UzivatelAktivni FROM tblUzivatele WHERE tblUzivatele.UzivatelID = @UzivatelID";
			using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
			{
			sqlConnection.Open();
			using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection))
			{
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelID", intVybranyUzivatelID));
				System.Data.IDataParameterCollection parameters = sqlCommand.Parameters;
				// SqlClient does not send a parameter whose Value is null, and the query then
				// fails, so nulls are turned into DBNull. The same loop appears before every
				// command in this form.
				foreach (System.Data.IDataParameter item in parameters)
				{
					if (item.Value == null)
					{
						item.Value = DBNull.Value;
					}
				}
				System.Data.SqlClient.SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				if (sqlDataReader.HasRows)
				{
					sqlDataReader.Read();
					if (sqlDataReader["UzivatelJmeno"] != System.DBNull.Value)
					{
						txtUzivatelJmeno.Text = Convert.ToString(sqlDataReader["UzivatelJmeno"]);
					}
					if (sqlDataReader["UzivatelLogin"] != System.DBNull.Value)
					{
						txtUzivatelLogin.Text = Convert.ToString(sqlDataReader["UzivatelLogin"]);
					}
					if (sqlDataReader["UzivatelAktivni"] != System.DBNull.Value)
					{
						chkAktivni.Checked = Convert.ToBoolean(sqlDataReader["UzivatelAktivni"]);
					}
				}
				sqlDataReader.Close();
			}
			sqlConnection.Close();
			}
		}

		/// <summary>
		/// Order matters: validate, write, refresh the rights form, then close. The form closes
		/// even when UpdateUzivatele reported a failure, because that method returns nothing.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!CheckData())
			{
				return;
			}
			if (intUzivatelID.HasValue)
			{
				UpdateUzivatele(intUzivatelID.Value);
			}
			else if (InsertUzivatele())
			{
				MessageBox.Show("Uživatel byl přidán. Nastavte novému uživateli oprávnění.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// This branch runs after any insert attempt, successful or not. It reloads the user
			// list on the rights form and selects the row whose text has the form "name ( login
			// )". For example, name "Jan" and login "jn" gives "Jan ( jn )".
			if (!intUzivatelID.HasValue)
			{
				ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.ZobrazSeznamUzivtelu();
				foreach (System.Windows.Forms.DataGridViewRow row in ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.dataGridView_Uzivatele.Rows)
				{
					if (row.Cells["colUzivatelJmeno"].Value.ToString() == txtUzivatelJmeno.Text.Trim() + " ( " + txtUzivatelLogin.Text.Trim() + " )")
					{
						row.Selected = true;
						ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.dataGridView_Uzivatele.CurrentCell = row.Cells["colUzivatelJmeno"];
						// Calls the grid's selection handler directly, so the rights form updates
						// its dependent view for the new row.
						ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.dataGridView_Uzivatele_SelectionChanged(ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava, e);
					}
				}
			}
			// After an edit only the current grid cell is patched, with the trimmed name. Any
			// exception, such as having no current cell, is ignored.
			if (bolZmenenoJmeno && intUzivatelID.HasValue)
			{
				try
				{
					ClassGlobalniPromenne.pubfrmNastaveni_UzivatelskaPrava.dataGridView_Uzivatele.CurrentCell.Value = txtUzivatelJmeno.Text.Trim();
				}
				catch
				{
				}
			}
			Close();
		}

		private void UpdateUzivatele(int intUzivatelID)
		{
			string text = "UPDATE tblUzivatele SET ";
			string text2 = "WHERE tblUzivatele.UzivatelID = @UzivatelID";
			text += "UzivatelJmeno = @UzivatelJmeno, ";
			text += "UzivatelLogin = @UzivatelLogin, ";
			text += "UzivatelAktivni = @UzivatelAktivni, ";
			text = text.Substring(0, text.Length - 2) + " ";
			text += text2;
			System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			sqlConnection.Open();
			using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(text, sqlConnection))
			{
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelJmeno", txtUzivatelJmeno.Text.Trim()));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelLogin", txtUzivatelLogin.Text.Trim()));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelAktivni", chkAktivni.Checked));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelID", intUzivatelID));
				System.Data.IDataParameterCollection parameters = sqlCommand.Parameters;
				foreach (System.Data.IDataParameter item in parameters)
				{
					if (item.Value == null)
					{
						item.Value = DBNull.Value;
					}
				}
				try
				{
					// A failure is reported to the user and swallowed, so the caller cannot tell
					// it apart from success.
					sqlCommand.ExecuteNonQuery();
				}
				catch
				{
					MessageBox.Show("Změny uživatele se nezdařily.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			sqlConnection.Close();
		}

		/// <summary>
		/// Returns true only when ExecuteNonQuery did not throw. The caller uses this solely to
		/// show the "user added" message.
		/// </summary>
		private bool InsertUzivatele()
		{
			bool result = false;
			string text = "INSERT INTO tblUzivatele (UzivatelJmeno, UzivatelLogin, Heslo, UzivatelAktivni) ";
			string value = string.Empty;
			string value2 = string.Empty;
			value += "@UzivatelJmeno, ";
			value += "@Uzivatellogin, ";
			value += "@Heslo, ";
			value += "@UzivatelAktivni, ";
			// Strips the last ", " so the statement ends in "VALUES (@UzivatelJmeno,
			// @Uzivatellogin, @Heslo, @UzivatelAktivni )".
			value = value.Substring(0, value.Length - 2) + " ";
			value = "VALUES (" + value + ")";
			string cmdText = text + value;
			System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			sqlConnection.Open();
			// A non-empty password is stored as the mirator.Other.GetSHA512Hash result of the
			// password with ClassGlobalniPromenne.strPasswdSalt appended. An empty password stores
			// the fixed literal instead. Only txtNoveHeslo is read here; CheckData has already
			// required the confirmation box to match it.
			value2 = ((!string.IsNullOrEmpty(txtNoveHeslo.Text)) ? mirator.Other.GetSHA512Hash(txtNoveHeslo.Text + ClassGlobalniPromenne.strPasswdSalt) : "DEFAULT_PASSWORD_HASH_PLACEHOLDER");
			using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection))
			{
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelJmeno", txtUzivatelJmeno.Text.Trim()));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelLogin", txtUzivatelLogin.Text.Trim()));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Heslo", value2));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelAktivni", chkAktivni.Checked));
				System.Data.IDataParameterCollection parameters = sqlCommand.Parameters;
				foreach (System.Data.IDataParameter item in parameters)
				{
					if (item.Value == null)
					{
						item.Value = DBNull.Value;
					}
				}
				try
				{
					sqlCommand.ExecuteNonQuery();
					result = true;
				}
				catch
				{
					MessageBox.Show("Přidání uživatele se nezdařilo.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			sqlConnection.Close();
			return result;
		}

		private void txtFunkceOd_TextChanged(object sender, EventArgs e)
		{
			bolChecknoutDatum = true;
		}

		private void txtFunkceDo_TextChanged(object sender, EventArgs e)
		{
			bolChecknoutDatum = true;
		}

		private void txtFunkceOd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (bolChecknoutDatum)
			{
				mirator.CheckData.DateField(System.DateTime.Today, "d.M.yyyy", false, 0, false, 0, false, errorProvider_frmNastaveni_Uzivatel, null, sender, e);
				bolChecknoutDatum = false;
			}
		}

		private void txtFunkceDo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (bolChecknoutDatum)
			{
				mirator.CheckData.DateField(System.DateTime.Today, "d.M.yyyy", false, 0, false, 0, false, errorProvider_frmNastaveni_Uzivatel, null, sender, e);
				bolChecknoutDatum = false;
			}
		}

		/// <summary>
		/// Clears old markers first, so only current problems are shown. The login uniqueness query
		/// runs only when the login box is not empty. Two empty password boxes count as matching.
		/// </summary>
		private bool CheckData()
		{
			errorProvider_frmNastaveni_Uzivatel.Clear();
			bolAnyError = false;
			if (string.IsNullOrEmpty(txtUzivatelJmeno.Text))
			{
				errorProvider_frmNastaveni_Uzivatel.SetError(txtUzivatelJmeno, "Jméno musí být vyplněno");
				bolAnyError = true;
			}
			if (string.IsNullOrEmpty(txtUzivatelLogin.Text))
			{
				errorProvider_frmNastaveni_Uzivatel.SetError(txtUzivatelLogin, "Přihlašovací jméno musí být vyplněno");
				bolAnyError = true;
			}
			else if (!CheckLoginName())
			{
				errorProvider_frmNastaveni_Uzivatel.SetError(txtUzivatelLogin, "Login již existuje, musíte zadat jiné přihlašovací jméno");
				bolAnyError = true;
			}
			if (txtNoveHeslo.Text != txtNoveHesloPotvrzeni.Text)
			{
				errorProvider_frmNastaveni_Uzivatel.SetError(txtNoveHeslo, "zadaná hesla se neshodují");
				errorProvider_frmNastaveni_Uzivatel.SetError(txtNoveHesloPotvrzeni, "zadaná hesla se neshodují");
				bolAnyError = true;
			}
			if (!bolAnyError)
			{
				errorProvider_frmNastaveni_Uzivatel.Clear();
				return true;
			}
			return false;
		}

		/// <summary>
		/// When editing, the row's own ID is excluded, so saving a user with an unchanged login
		/// passes. Any returned row means the login is taken, and the method returns false.
		/// </summary>
		private bool CheckLoginName()
		{
			bool result = true;
			string text = txtUzivatelLogin.Text.Trim();
			string text2 = string.Empty;
			string cmdText = "SELECT UzivatelLogin FROM tblUzivatele ";
			text2 = ((!intUzivatelID.HasValue) ? "WHERE (tblUzivatele.UzivatelLogin = @ZadanyLogin)" : "WHERE (tblUzivatele.UzivatelLogin = @ZadanyLogin AND tblUzivatele.UzivatelID <> @UzivatelID)");
			string cmdText2 = cmdText + text2;
			using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
			{
			sqlConnection.Open();
			using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText2, sqlConnection))
			{
				// Always added. For a new user it becomes DBNull through the loop below and is not
				// referenced by the query text.
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UzivatelID", intUzivatelID));
				sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ZadanyLogin", text));
				System.Data.IDataParameterCollection parameters = sqlCommand.Parameters;
				foreach (System.Data.IDataParameter item in parameters)
				{
					if (item.Value == null)
					{
						item.Value = DBNull.Value;
					}
				}
				System.Data.SqlClient.SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				if (sqlDataReader.HasRows)
				{
					result = false;
				}
				sqlDataReader.Close();
			}
			sqlConnection.Close();
			}
			if (result)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Also fires when Load fills the box from the database.
		/// </summary>
		private void txtUzivatelJmeno_TextChanged(object sender, EventArgs e)
		{
			bolZmenenoJmeno = true;
		}

		/// <summary>
		/// Disposes the designer container, which owns the ErrorProvider.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires Load, TextChanged and the two button
		/// handlers. It limits the name to 100 characters and the login to 15, and masks both
		/// password boxes with '*'. btnStorno's DialogResult is Cancel, so a modal caller gets
		/// Cancel from it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalnoRia.frmNastaveni_Uzivatel));
			this.txtUzivatelJmeno = new System.Windows.Forms.TextBox();
			this.lblUzivatelJmeno = new System.Windows.Forms.Label();
			this.txtUzivatelLogin = new System.Windows.Forms.TextBox();
			this.lblUzivatelLogin = new System.Windows.Forms.Label();
			this.chkAktivni = new System.Windows.Forms.CheckBox();
			this.PanelBtn = new System.Windows.Forms.Panel();
			this.btnStorno = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.errorProvider_frmNastaveni_Uzivatel = new System.Windows.Forms.ErrorProvider(this.components);
			this.txtNoveHesloPotvrzeni = new System.Windows.Forms.TextBox();
			this.lblHesloPotvrzeni = new System.Windows.Forms.Label();
			this.txtNoveHeslo = new System.Windows.Forms.TextBox();
			this.lblHeslo1 = new System.Windows.Forms.Label();
			this.PanelBtn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider_frmNastaveni_Uzivatel).BeginInit();
			base.SuspendLayout();
			this.txtUzivatelJmeno.Location = new System.Drawing.Point(111, 15);
			this.txtUzivatelJmeno.MaxLength = 100;
			this.txtUzivatelJmeno.Name = "txtUzivatelJmeno";
			this.txtUzivatelJmeno.Size = new System.Drawing.Size(217, 20);
			this.txtUzivatelJmeno.TabIndex = 1;
			this.txtUzivatelJmeno.TextChanged += new System.EventHandler(txtUzivatelJmeno_TextChanged);
			this.lblUzivatelJmeno.AutoSize = true;
			this.lblUzivatelJmeno.Location = new System.Drawing.Point(18, 18);
			this.lblUzivatelJmeno.Name = "lblUzivatelJmeno";
			this.lblUzivatelJmeno.Size = new System.Drawing.Size(83, 13);
			this.lblUzivatelJmeno.TabIndex = 0;
			this.lblUzivatelJmeno.Text = "Jméno uživatele";
			this.txtUzivatelLogin.Location = new System.Drawing.Point(111, 43);
			this.txtUzivatelLogin.MaxLength = 15;
			this.txtUzivatelLogin.Name = "txtUzivatelLogin";
			this.txtUzivatelLogin.Size = new System.Drawing.Size(133, 20);
			this.txtUzivatelLogin.TabIndex = 3;
			this.lblUzivatelLogin.AutoSize = true;
			this.lblUzivatelLogin.Location = new System.Drawing.Point(17, 46);
			this.lblUzivatelLogin.Name = "lblUzivatelLogin";
			this.lblUzivatelLogin.Size = new System.Drawing.Size(93, 13);
			this.lblUzivatelLogin.TabIndex = 2;
			this.lblUzivatelLogin.Text = "Přihl. jméno (login)";
			this.chkAktivni.AutoSize = true;
			this.chkAktivni.Checked = true;
			this.chkAktivni.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAktivni.Location = new System.Drawing.Point(20, 142);
			this.chkAktivni.Name = "chkAktivni";
			this.chkAktivni.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkAktivni.Size = new System.Drawing.Size(60, 17);
			this.chkAktivni.TabIndex = 8;
			this.chkAktivni.Text = "Aktivní";
			this.chkAktivni.UseVisualStyleBackColor = true;
			this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.btnStorno);
			this.PanelBtn.Controls.Add(this.btnOK);
			this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelBtn.Location = new System.Drawing.Point(337, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new System.Drawing.Size(104, 171);
			this.PanelBtn.TabIndex = 9;
			this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnStorno.Location = new System.Drawing.Point(5, 57);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(95, 35);
			this.btnStorno.TabIndex = 1;
			this.btnStorno.TabStop = false;
			this.btnStorno.Text = "Storno";
			this.btnStorno.UseVisualStyleBackColor = true;
			this.btnStorno.Click += new System.EventHandler(btnStorno_Click);
			this.btnOK.Location = new System.Drawing.Point(5, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(95, 35);
			this.btnOK.TabIndex = 0;
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			this.errorProvider_frmNastaveni_Uzivatel.ContainerControl = this;
			this.txtNoveHesloPotvrzeni.Location = new System.Drawing.Point(111, 103);
			this.txtNoveHesloPotvrzeni.Name = "txtNoveHesloPotvrzeni";
			this.txtNoveHesloPotvrzeni.PasswordChar = '*';
			this.txtNoveHesloPotvrzeni.Size = new System.Drawing.Size(133, 20);
			this.txtNoveHesloPotvrzeni.TabIndex = 7;
			this.lblHesloPotvrzeni.AutoSize = true;
			this.lblHesloPotvrzeni.Location = new System.Drawing.Point(18, 106);
			this.lblHesloPotvrzeni.Name = "lblHesloPotvrzeni";
			this.lblHesloPotvrzeni.Size = new System.Drawing.Size(81, 13);
			this.lblHesloPotvrzeni.TabIndex = 6;
			this.lblHesloPotvrzeni.Text = "Heslo (kontrola)";
			this.txtNoveHeslo.Location = new System.Drawing.Point(111, 74);
			this.txtNoveHeslo.Name = "txtNoveHeslo";
			this.txtNoveHeslo.PasswordChar = '*';
			this.txtNoveHeslo.Size = new System.Drawing.Size(133, 20);
			this.txtNoveHeslo.TabIndex = 5;
			this.lblHeslo1.AutoSize = true;
			this.lblHeslo1.Location = new System.Drawing.Point(18, 77);
			this.lblHeslo1.Name = "lblHeslo1";
			this.lblHeslo1.Size = new System.Drawing.Size(34, 13);
			this.lblHeslo1.TabIndex = 4;
			this.lblHeslo1.Text = "Heslo";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(441, 171);
			base.Controls.Add(this.txtNoveHesloPotvrzeni);
			base.Controls.Add(this.lblHesloPotvrzeni);
			base.Controls.Add(this.txtNoveHeslo);
			base.Controls.Add(this.lblHeslo1);
			base.Controls.Add(this.PanelBtn);
			base.Controls.Add(this.chkAktivni);
			base.Controls.Add(this.txtUzivatelLogin);
			base.Controls.Add(this.lblUzivatelLogin);
			base.Controls.Add(this.txtUzivatelJmeno);
			base.Controls.Add(this.lblUzivatelJmeno);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmNastaveni_Uzivatel";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Editace uživatele";
			base.Load += new System.EventHandler(frmNastaveni_Uzivatel_Load);
			this.PanelBtn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.errorProvider_frmNastaveni_Uzivatel).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
