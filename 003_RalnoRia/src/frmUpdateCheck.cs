/*
 * Shows whether a newer version of the application is available and, if the user confirms, starts
 * the update. On load and on every toggle of the hidden validation checkbox, Checkupdates builds a
 * ClassUpdateAplikace.VerzeAplikace for the current channel flag and fills the labels, button
 * states and result colours from it. The update button first checks the user's SQL rights, then
 * offers a database backup through ZalohaDB and SQLBackupDir, and finally UpdateApp hands off to
 * the external updater and exits. The caller sets bolVynucenyUpdate before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace RalnoRia
{
	/// <summary>
	/// Formulář třídy frmUpdateCheck
	/// </summary>
	public class frmUpdateCheck : Form
	{
		/// <summary>
		/// Copy of chkValidacniUpdate.Checked; it is the channel flag passed to every VerzeAplikace
		/// this form creates.
		/// </summary>
		private bool bolValidacniUpdate = false;

		/// <summary>
		/// Public so the caller can set it before showing the form; when true, the postpone button
		/// is kept disabled.
		/// </summary>
		public bool bolVynucenyUpdate = false;

		private IContainer components;

		private Label lblOverovaniNoveVerze;

		private Label lblVysledekOvereni;

		private Label lblSWMVarovani;

		private Label lblAktualniVerze;

		private Label lblInstalovanaVerze;

		internal Panel PanelBtn;

		private Button btnAktualizovatAplikaci;

		private Button btnOdlozitAktualizaci;

		private Label lblInfoSkrytyBtn;

		private Button btnValidacniUpdate;

		private Button btnNovinkyNoveVerze;

		private CheckBox chkValidacniUpdate;

		/// <summary>
		/// Konstruktor tridy frmUpdateCheck | Initializes a new instance of the <see cref="frmUpdateCheck" /> class.
		/// </summary>
		public frmUpdateCheck()
		{
			InitializeComponent();
		}

		private void frmUpdateCheck_Load(object sender, EventArgs e)
		{
			// Runs before the forced-update check below, so the disable at the next step wins over
			// any state Checkupdates set.
			Checkupdates();

			if (bolVynucenyUpdate)
			{
				btnOdlozitAktualizaci.Enabled = false;
			}
		}

		/// <summary>
		/// Builds a new version check each time it is called, so toggling the validation channel
		/// fully refreshes the labels and button states from the other channel.
		/// </summary>
		private void Checkupdates()
		{
			ClassUpdateAplikace.VerzeAplikace verzeAplikace = new ClassUpdateAplikace.VerzeAplikace(bolValidacniUpdate);

			lblAktualniVerze.Text = "Aktuální dostupná verze: " + verzeAplikace.strDostupnaVerzeApp;
			lblInstalovanaVerze.Text = "Vaše instalovaná verze: " + verzeAplikace.strInstalovanaVerzeApp;

			lblOverovaniNoveVerze.Visible = false;

			if (verzeAplikace.bolUpdateJeDostupny)
			{
				btnAktualizovatAplikaci.Enabled = true;
				// Postponing is offered only when an update exists and it is not forced.
				btnOdlozitAktualizaci.Enabled = !bolVynucenyUpdate;
				btnNovinkyNoveVerze.Enabled = true;
			}
			else
			{
				btnAktualizovatAplikaci.Enabled = false;
				btnOdlozitAktualizaci.Enabled = false;
				btnNovinkyNoveVerze.Enabled = false;
			}
			lblVysledekOvereni.Text = verzeAplikace.strVysledekOvereni;


			// The branches are ordered, so an available update takes the yellow style even if the
			// other flags are also set; the green style is reached only when no update is
			// available, nothing blocks it and the XML loaded.
			if (verzeAplikace.bolUpdateJeDostupny)
			{
				lblVysledekOvereni.BackColor = Color.FromArgb(255, 255, 192);
				lblVysledekOvereni.ForeColor = Color.Black;
			}
			else if (verzeAplikace.bolUpdateNelzeProvest)
			{
				lblVysledekOvereni.BackColor = Color.Tomato;
				lblVysledekOvereni.ForeColor = Color.Yellow;
			}
			else if (!verzeAplikace.bolNacteniXMLUpdateOK)
			{
				lblVysledekOvereni.BackColor = Color.LightSeaGreen;
				lblVysledekOvereni.ForeColor = Color.Yellow;
			}
			else
			{
				lblVysledekOvereni.BackColor = Color.MediumSpringGreen;
				lblVysledekOvereni.ForeColor = Color.Black;
			}

			// The warning label is only made visible here; an empty warning leaves its visibility
			// as it was.
			if (!string.IsNullOrEmpty(verzeAplikace.strVarovaniVyprseniSWM))
			{
				lblSWMVarovani.Visible = true;
				lblSWMVarovani.Text = verzeAplikace.strVarovaniVyprseniSWM;
			}
		}


		/// <summary>
		/// Runs in order: validation-channel confirmation, then the SQL rights check, then the
		/// optional backup; any refusal or failure answered with No returns before UpdateApp is
		/// reached.
		/// </summary>
		private void btnAktualizovatAplikaci_Click(object sender, EventArgs e)
		{
			if (chkValidacniUpdate.Checked)
			{
				if (MessageBox.Show("Zvolený příkaz provede update na validační verzi programu. Toto se zpravidla provádí pouze na pokyn technické podpory!!!\n\r\nOpravdu chcete provést update na validační verzi?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
			}
			
			// Kontroluje se prava uzivatele na vytvoření zálohy databáze. Zda ma uzivatel db_owner @SQL.
			if (!ClassUpdateAplikace.CheckSQLRights())
			{
				MessageBox.Show("Nemáte dostatečná práva pro změnu struktury dat na SQL Server. V aktualizaci aplikace nelze pokračovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);

				// Update nelze spustit bez práv db_owner.
				return;
			}
			// Konec - Kontroluje se prava uzivatele na vytvoření zálohy databáze. Zda ma uzivatel db_owner @SQL.

			// Provede se záloha databáze na výchozí místo SQL Serveru.
			if (MessageBox.Show("Chcete provést zálohu databáze před aktualizací?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				if (ZalohaDB())
				{
					MessageBox.Show("Záloha byla úspěšně vytvořena do výchozího úložiště záloh SQL Serveru.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					if(MessageBox.Show("Zálohu se nepodařilo vytvořit? Přejete si pokračovat v updatu aplikace?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}
				}
			}
			// Konec - Provede se záloha databáze na výchozí místo SQL Serveru.

			UpdateApp(bolValidacniUpdate);
		}

		/// <summary>
		/// Creates its own VerzeAplikace for the given channel rather than reusing the one
		/// Checkupdates built, so the URL and file come from a fresh read.
		/// </summary>
		private void UpdateApp(bool bolValidacniUpdate)
		{
			ClassUpdateAplikace.VerzeAplikace verzeAplikace = new ClassUpdateAplikace.VerzeAplikace(bolValidacniUpdate);

			string strBaseFolder = AppDomain.CurrentDomain.BaseDirectory;
			string strDownloadURL = verzeAplikace.strDownloadURL;
			string strUpdateFile = verzeAplikace.strUpdateFile;
			string strUpdateDir = Path.Combine(strBaseFolder, "Update");

			string strInstalovanaVerze = verzeAplikace.strInstalovanaVerzeApp;

			// The Update subfolder under the program folder is the download target handed to the
			// updater; if it cannot be created, the update stops.
			if (!Directory.Exists(strUpdateDir))
			{
				try
				{
					Directory.CreateDirectory(strUpdateDir);
				}
				catch
				{
					MessageBox.Show("V programové složce aplikace neexistuje podsložka Update a tuto složku se nepodařilo ani vytvořit, což může být nedostatečnými právy. V aktualizaci nelze pokračovat.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}

			ClassUpdateAplikace.SpustUpdater(strDownloadURL, strUpdateFile, strUpdateDir, strInstalovanaVerze);

			// The application exits right after the updater is started.
			Application.Exit();
		}

		private void btnOdlozitAktualizaci_Click(object sender, EventArgs e)
		{
			ClassGlobalniPromenne.pubfrmMain.SkryjUpdateInfo();

			Close();
		}

		/// <summary>
		/// The checkbox is invisible, so this small flat button (mnemonic V) is the only way to
		/// switch channels; flipping Checked raises CheckedChanged, which re-runs Checkupdates.
		/// </summary>
		private void btnValidacniUpdate_Click(object sender, EventArgs e)
		{
			chkValidacniUpdate.Checked = !chkValidacniUpdate.Checked;
		}


		private void btnNovinkyNoveVerze_Click(object sender, EventArgs e)
		{
			ClassUpdateAplikace.ZobrazFrmNovinky(this, chkValidacniUpdate.Checked);
		}


		private void chkValidacniUpdate_CheckedChanged(object sender, EventArgs e)
		{
			bolValidacniUpdate = chkValidacniUpdate.Checked;
			Checkupdates();
		}

		/// <summary>
		/// Returns true only when BACKUP DATABASE ran without an SqlException; failing to get the
		/// backup folder also yields false.
		/// </summary>
		private bool ZalohaDB()
		{
			bool bolZaloha = false;

			// ConnectionString
			string strConnectionString = ClassGlobalniPromenne.gstrConnectionStringAllDB;

			// Adresar pro zalohu
			string strDirTarget;
			try
			{
				// SQLBackupDir opens its connection outside any try, so an SqlException from that
				// call is caught here.
				strDirTarget = SQLBackupDir() + @"\";
			}
			catch (SqlException)
			{
				return false;
			}

			// SqlConnectionStringBuilder
			SqlConnectionStringBuilder sqlStringBuilder = new SqlConnectionStringBuilder(strConnectionString);

			// Cesta pro umisteni + nazev zalohy
			string strFileTarget = string.Format("{0}{1}-{2}.bak", strDirTarget, ClassGlobalniPromenne.gstrConnectionStringInitialCatalog, (DateTime.Now.ToString("yyyy-MM-dd-HH-mm") + "-update"));

			// The target file name has the form <backup
			// dir>\<catalog>-yyyy-MM-dd-HH-mm-update.bak, built from the current local time to the
			// minute.
			try
			{
				using (SqlConnection sqlCon = new SqlConnection(sqlStringBuilder.ConnectionString))
				{
					using (SqlCommand sqlCmd = new SqlCommand("BACKUP DATABASE @DatabaseName TO DISK = @FileTarget", sqlCon))
					{
						// A null catalog is sent as DBNull.
						sqlCmd.Parameters.AddWithValue("@DatabaseName", (object)ClassGlobalniPromenne.gstrConnectionStringInitialCatalog ?? DBNull.Value);
						sqlCmd.Parameters.AddWithValue("@FileTarget", strFileTarget);
						sqlCon.Open();
						sqlCmd.ExecuteNonQuery();
						bolZaloha = true;
					}
				}

			}
			catch (SqlException)
			{
				bolZaloha = false;
			}

			return bolZaloha;
		}

		/// <summary>
		/// Asks the server for its default backup folder through dbo.fnSQLServerBackupDir. A failed
		/// query only shows a warning, and then an empty string is returned.
		/// </summary>
		private string SQLBackupDir()
		{
			string strBackupDir = string.Empty;
			object dbResultBackupDir = null;

			// SQL dotaz
			string strSQLDotaz = "SELECT dbo.fnSQLServerBackupDir() AS SQLBackupDir ";
			SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			myConnection.Open();
			using (SqlCommand SqlDotaz = new SqlCommand(strSQLDotaz, myConnection))
			{
				// Ziskej adresar pro zalohy
				try
				{
					// On failure the result stays null; Convert.ToString(null) gives an empty
					// string.
					dbResultBackupDir = SqlDotaz.ExecuteScalar();
				}
				catch
				{
					MessageBox.Show("Nepodařilo se spustit SQL funkci dbo.fnSQLServerBackupDir. Pravděpodobně nemáte dostatečná práva k databázi (db_owner).", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Zjisti navratovou hodnotu
				if (dbResultBackupDir != DBNull.Value)
				{
					strBackupDir = Convert.ToString(dbResultBackupDir);
				}
			}
			myConnection.Close();

			return strBackupDir;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls added earlier sit higher in the z-order. btnValidacniUpdate is added last, so
		/// it lies beneath lblVysledekOvereni, which overlaps its position.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblOverovaniNoveVerze = new Label();
			this.lblVysledekOvereni = new Label();
			this.lblSWMVarovani = new Label();
			this.lblAktualniVerze = new Label();
			this.lblInstalovanaVerze = new Label();
			this.PanelBtn = new Panel();
			this.btnNovinkyNoveVerze = new Button();
			this.btnAktualizovatAplikaci = new Button();
			this.btnOdlozitAktualizaci = new Button();
			this.lblInfoSkrytyBtn = new Label();
			this.btnValidacniUpdate = new Button();
			this.chkValidacniUpdate = new CheckBox();
			this.PanelBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblOverovaniNoveVerze
			// 
			this.lblOverovaniNoveVerze.AutoSize = true;
			this.lblOverovaniNoveVerze.Location = new Point(110, 11);
			this.lblOverovaniNoveVerze.Name = "lblOverovaniNoveVerze";
			this.lblOverovaniNoveVerze.Size = new Size(263, 13);
			this.lblOverovaniNoveVerze.TabIndex = 1;
			this.lblOverovaniNoveVerze.Text = "Probíhá ověřování dostupnosti nové verze aplikace...";
			// 
			// lblVysledekOvereni
			// 
			this.lblVysledekOvereni.BackColor = Color.MediumSpringGreen;
			this.lblVysledekOvereni.Location = new Point(42, 29);
			this.lblVysledekOvereni.Name = "lblVysledekOvereni";
			this.lblVysledekOvereni.Size = new Size(370, 29);
			this.lblVysledekOvereni.TabIndex = 2;
			this.lblVysledekOvereni.Text = "Vysledek doplnovan programove";
			this.lblVysledekOvereni.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblSWMVarovani
			// 
			this.lblSWMVarovani.BackColor = Color.Tomato;
			this.lblSWMVarovani.ForeColor = Color.Yellow;
			this.lblSWMVarovani.Location = new Point(42, 115);
			this.lblSWMVarovani.Name = "lblSWMVarovani";
			this.lblSWMVarovani.Size = new Size(370, 50);
			this.lblSWMVarovani.TabIndex = 3;
			this.lblSWMVarovani.Text = "Vysledek doplnovan programove";
			this.lblSWMVarovani.TextAlign = ContentAlignment.MiddleCenter;
			this.lblSWMVarovani.Visible = false;
			// 
			// lblAktualniVerze
			// 
			this.lblAktualniVerze.AutoSize = true;
			this.lblAktualniVerze.Location = new Point(120, 64);
			this.lblAktualniVerze.Name = "lblAktualniVerze";
			this.lblAktualniVerze.Size = new Size(126, 13);
			this.lblAktualniVerze.TabIndex = 4;
			this.lblAktualniVerze.Text = "Aktuální dostupná verze:";
			// 
			// lblInstalovanaVerze
			// 
			this.lblInstalovanaVerze.AutoSize = true;
			this.lblInstalovanaVerze.Location = new Point(126, 90);
			this.lblInstalovanaVerze.Name = "lblInstalovanaVerze";
			this.lblInstalovanaVerze.Size = new Size(120, 13);
			this.lblInstalovanaVerze.TabIndex = 5;
			this.lblInstalovanaVerze.Text = "Vaše instalovaná verze:";
			// 
			// PanelBtn
			// 
			this.PanelBtn.BackColor = Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.btnNovinkyNoveVerze);
			this.PanelBtn.Controls.Add(this.btnAktualizovatAplikaci);
			this.PanelBtn.Controls.Add(this.btnOdlozitAktualizaci);
			this.PanelBtn.Dock = DockStyle.Right;
			this.PanelBtn.Location = new Point(456, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new Size(128, 175);
			this.PanelBtn.TabIndex = 265;
			// 
			// btnNovinkyNoveVerze
			// 
			this.btnNovinkyNoveVerze.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnNovinkyNoveVerze.Enabled = false;
			this.btnNovinkyNoveVerze.Location = new Point(7, 119);
			this.btnNovinkyNoveVerze.Name = "btnNovinkyNoveVerze";
			this.btnNovinkyNoveVerze.Size = new Size(115, 40);
			this.btnNovinkyNoveVerze.TabIndex = 256;
			this.btnNovinkyNoveVerze.Text = "Přehled novinek";
			this.btnNovinkyNoveVerze.UseVisualStyleBackColor = true;
			this.btnNovinkyNoveVerze.Click += new EventHandler(this.btnNovinkyNoveVerze_Click);
			// 
			// btnAktualizovatAplikaci
			// 
			this.btnAktualizovatAplikaci.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnAktualizovatAplikaci.Enabled = false;
			this.btnAktualizovatAplikaci.Location = new Point(7, 20);
			this.btnAktualizovatAplikaci.Name = "btnAktualizovatAplikaci";
			this.btnAktualizovatAplikaci.Size = new Size(115, 40);
			this.btnAktualizovatAplikaci.TabIndex = 250;
			this.btnAktualizovatAplikaci.Text = "Aktualizovat aplikaci";
			this.btnAktualizovatAplikaci.UseVisualStyleBackColor = true;
			this.btnAktualizovatAplikaci.Click += new EventHandler(this.btnAktualizovatAplikaci_Click);
			// 
			// btnOdlozitAktualizaci
			// 
			this.btnOdlozitAktualizaci.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOdlozitAktualizaci.Enabled = false;
			this.btnOdlozitAktualizaci.Location = new Point(7, 70);
			this.btnOdlozitAktualizaci.Name = "btnOdlozitAktualizaci";
			this.btnOdlozitAktualizaci.Size = new Size(115, 40);
			this.btnOdlozitAktualizaci.TabIndex = 251;
			this.btnOdlozitAktualizaci.Text = "Odložit aktualizaci";
			this.btnOdlozitAktualizaci.UseVisualStyleBackColor = true;
			this.btnOdlozitAktualizaci.Click += new EventHandler(this.btnOdlozitAktualizaci_Click);
			// 
			// lblInfoSkrytyBtn
			// 
			this.lblInfoSkrytyBtn.AutoSize = true;
			this.lblInfoSkrytyBtn.Location = new Point(0, 19);
			this.lblInfoSkrytyBtn.Name = "lblInfoSkrytyBtn";
			this.lblInfoSkrytyBtn.Size = new Size(204, 13);
			this.lblInfoSkrytyBtn.TabIndex = 266;
			this.lblInfoSkrytyBtn.Text = "Nize za panelem je maly skryty update btn";
			this.lblInfoSkrytyBtn.Visible = false;
			// 
			// btnValidacniUpdate
			// 
			this.btnValidacniUpdate.FlatStyle = FlatStyle.Flat;
			this.btnValidacniUpdate.ForeColor = SystemColors.Control;
			this.btnValidacniUpdate.Location = new Point(45, 29);
			this.btnValidacniUpdate.Name = "btnValidacniUpdate";
			this.btnValidacniUpdate.Size = new Size(11, 12);
			this.btnValidacniUpdate.TabIndex = 267;
			this.btnValidacniUpdate.TabStop = false;
			this.btnValidacniUpdate.Text = "&V";
			this.btnValidacniUpdate.UseVisualStyleBackColor = true;
			this.btnValidacniUpdate.Click += new EventHandler(this.btnValidacniUpdate_Click);
			// 
			// chkValidacniUpdate
			// 
			this.chkValidacniUpdate.AutoSize = true;
			this.chkValidacniUpdate.Location = new Point(3, 2);
			this.chkValidacniUpdate.Name = "chkValidacniUpdate";
			this.chkValidacniUpdate.Size = new Size(69, 17);
			this.chkValidacniUpdate.TabIndex = 268;
			this.chkValidacniUpdate.Text = "&Validacni";
			this.chkValidacniUpdate.UseVisualStyleBackColor = true;
			this.chkValidacniUpdate.Visible = false;
			this.chkValidacniUpdate.CheckedChanged += new EventHandler(this.chkValidacniUpdate_CheckedChanged);
			// 
			// frmUpdateCheck
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(584, 175);
			this.Controls.Add(this.lblOverovaniNoveVerze);
			this.Controls.Add(this.lblInfoSkrytyBtn);
			this.Controls.Add(this.chkValidacniUpdate);
			this.Controls.Add(this.PanelBtn);
			this.Controls.Add(this.lblInstalovanaVerze);
			this.Controls.Add(this.lblAktualniVerze);
			this.Controls.Add(this.lblSWMVarovani);
			this.Controls.Add(this.lblVysledekOvereni);
			this.Controls.Add(this.btnValidacniUpdate);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdateCheck";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Kontrola aktualizací";
			this.Load += new EventHandler(this.frmUpdateCheck_Load);
			this.PanelBtn.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
