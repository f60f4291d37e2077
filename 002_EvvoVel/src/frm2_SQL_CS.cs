/*
 * Implements one wizard page on which the user picks a SQL Server, chooses Windows or SQL login
 * and gets a connection string built from those inputs. The string lives in
 * ClassGlobalniPromenne.gstrConnectionStringAllDB, which later pages read. Every input handler
 * rebuilds it through CreateCS and mirrors it into txtCS. A hand edit of txtCS flows the other
 * way, into the shared string, when that box is validated. The Next button rejects an empty string
 * or one that names a catalog, then tests the connection before showing the database page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVel
{

    public class frm2_SQL_CS : Form
    {
        /// <summary>
        /// Owns the error provider and tooltip created with it, so Dispose releases them together.
        /// </summary>
        private IContainer components;
        private Button btnPredchozi;
        private Button btnDalsi;
        private Label lblCS;
        private TextBox txtCS;
        private Button btnNajitSQLServery;
        private GroupBox grpPrihlaseniKServeru;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblUsername;
        private TextBox txtUsername;
        private RadioButton optSQLAuthentication;
        private RadioButton optWindowsAuthentication;
        private Label lblSQLServer;
        private TextBox txtSQLServer;
        private ErrorProvider errorProvider_frm4_SQL_CS;
        private ToolTip toolTip_frm4_SQL_CS;
        private Panel panel1;
        internal PictureBox LogoPictureBox;
        private Button btnConnectionTest2;
        private Label lblPopisPruvodce;

        public frm2_SQL_CS()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Navigation hides pages instead of closing them, so this fires only when the user closes
        /// the window, and then the whole application ends.
        /// </summary>
        private void frm4_SQL_CS_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }


        private void btnPredchozi_Click(object sender, EventArgs e)
        {
            // The previous page is shown before this one is hidden, so a visible window always
            // remains.
            ClassObsluhaFormularu.Zobraz_frm1_Uvod();
            Hide();
        }


        /// <summary>
        /// Checks run in order, and each failure returns before the page changes. The connection
        /// test uses the shared string rather than txtCS, so it relies on txtCS_Validated having
        /// copied any hand edits when focus left the box.
        /// </summary>
        private void btnDalsi_Click(object sender, EventArgs e)
        {
            // kontrola zadani connection string
            if (string.IsNullOrEmpty(txtCS.Text))
            {
                MessageBox.Show("Nejsou zadány parametry pro připojení k SQL serveru. Zadejte název SQL serveru a způsob ověřování nebo připojovací řetezec (Connection String).", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                                                                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // 1. kontrola text.boxu Connection String, v poli nesmi byt zadan Initial Catalog
            if (txtCS.Text.ToLower().Contains("initial catalog"))
            {
                MessageBox.Show("Připojovací řetezec (Connection String) obsahuje 'Initial Catalog'. Je třeba zadat Connection String bez tohoto parametru, minimálně však SQL Server a způsob autentizace.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                                                                                          MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }


            // 2. kontrola connection stringu testem spojeni
            if (!ClassCreateDB.TestSQLServerConnection(ClassGlobalniPromenne.gstrConnectionStringAllDB, false))
            {
                // A failed test doesn't block the step. The default button is No, so pressing
                // Enter stays on this page.
                if (MessageBox.Show("S nastavenými parametry připojení k SQL Serveru se nepodařilo navázat spojení s SQL Serverem. Opravdu chcete pokračovat v konfiguraci?", ClassGlobalniPromenne.strMsgBoxPopisOkna, 
                                                                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }


            ClassObsluhaFormularu.Zobraz_frm3_DatabazeNazvyDB();
            Hide();
        }


        /// <summary>
        /// Toggling the radio pair raises CheckedChanged on both buttons. Acting only on the one
        /// that became checked rebuilds the string once per toggle.
        /// </summary>
        private void optWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            if (optWindowsAuthentication.Checked)
            {
                // The credential boxes are cleared so that stale SQL login values can't reach the
                // Windows-authentication string.
                txtUsername.Text = string.Empty;
                txtUsername.Enabled = false;
                txtUsername.ReadOnly = true;
                txtPassword.Text = string.Empty;
                txtPassword.Enabled = false;
                txtPassword.ReadOnly = true;

                ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
                txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
            }
        }


        private void optSQLAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            if (optSQLAuthentication.Checked)
            {
                txtUsername.Enabled = true;
                txtUsername.ReadOnly = false;
                txtPassword.Enabled = true;
                txtPassword.ReadOnly = false;

                ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
                txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
            }
        }


        private void btnNajitSQLServery_Click(object sender, EventArgs e)
        {
            // The enumeration can block for several seconds while it queries the network, hence
            // the wait cursor.
            Cursor.Current = Cursors.WaitCursor;

            // najde SQL servery, i vzdalene
            DataTable dtSourcesSQL = SqlDataSourceEnumerator.Instance.GetDataSources();

            Cursor.Current = Cursors.Default;

            string strServerName = string.Empty;
            string strInstanceName = string.Empty;
            string strVersion = string.Empty;

            string strAktualniServer = string.Empty;

            int iCount = 0;
            // The loop keeps only the last row's values. That is all the single-server branch
            // below needs, and the count decides which branch runs.
            foreach (DataRow drSource in dtSourcesSQL.Rows)
            {
                strServerName = drSource["ServerName"].ToString();
                strInstanceName = drSource["InstanceName"].ToString();
                strVersion = drSource["Version"].ToString();

                iCount += 1;
            }

            // nastavi, na jaky SQL server budeme pripojovat
            if (iCount > 1)
            {
                // With several servers, the choice is left to a separate dialog. Cancelling it
                // leaves the server box and the string unchanged.
                using (frm2_VyberSQLServeru frmVyberSQLServeru = new frm2_VyberSQLServeru())
                {
                    if (frmVyberSQLServeru.ShowDialog(this) == DialogResult.OK)
                    {
                        txtSQLServer.Text = frmVyberSQLServeru.strSQLServer;

                        ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
                        txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
                    }
                }
            }
            else if (iCount == 1)
            {
                // A default instance has an empty InstanceName, which ToString returns for DBNull
                // too. For example, "SRV" with "SQLEXPRESS" becomes "SRV\SQLEXPRESS", while "SRV"
                // with no instance stays "SRV".
                strAktualniServer = strServerName;
                if (!string.IsNullOrEmpty(strInstanceName))
                {
                    strAktualniServer = strAktualniServer + @"\" + strInstanceName;
                }
                txtSQLServer.Text = strAktualniServer;

                ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
                txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
            }
            else
            {
                // neni nalezen dle SQLDataSourceEnumerator zadny SQL Server
                MessageBox.Show("Nebyl nalezen žádný SQL Server.", ClassGlobalniPromenne.strMsgBoxPopisOkna,
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }


        /// <summary>
        /// Reads the current box values and the radio state each time, so the result always
        /// reflects the controls at the moment of the call.
        /// </summary>
        private string CreateCS()
        {
            string strSQLServer = txtSQLServer.Text;
            string strUsername = txtUsername.Text;
            string strPassword = txtPassword.Text;

            bool booWinNT = false;
            if (optWindowsAuthentication.Checked)
            {
                booWinNT = true;
            }

            return ClassCreateDB.CreateCS(strSQLServer, string.Empty, strUsername, strPassword, booWinNT);
        }


        /// <summary>
        /// Clears earlier marks first, so only current problems are shown. A server name is always
        /// required, and a username only under SQL login.
        /// </summary>
        private bool CheckData()
        {
            bool booError = false;

            errorProvider_frm4_SQL_CS.Clear();


            if (string.IsNullOrEmpty(txtSQLServer.Text))
            {
                errorProvider_frm4_SQL_CS.SetError(txtSQLServer, "SQL Server musí být zadán");
                booError = true;
            }


            if (optSQLAuthentication.Checked)
            {
                if (string.IsNullOrEmpty(txtUsername.Text))
                {
                    errorProvider_frm4_SQL_CS.SetError(txtUsername, "Uživatel SQL Serveru musí být zadán");
                    booError = true;
                }
            }

            if (booError == true)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Each of these three Validated handlers overwrites txtCS, so any hand edits in it are
        /// lost once the server or a credential box changes.
        /// </summary>
        private void txtSQLServer_Validated(object sender, EventArgs e)
        {
            ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
            txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
        }


        private void txtUsername_Validated(object sender, EventArgs e)
        {
            ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
            txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
        }


        private void txtPassword_Validated(object sender, EventArgs e)
        {
            ClassGlobalniPromenne.gstrConnectionStringAllDB = CreateCS();
            txtCS.Text = ClassGlobalniPromenne.gstrConnectionStringAllDB;
        }


        private void txtCS_Validated(object sender, EventArgs e)
        {
            // Only this handler copies text from the box into the shared string. The text is
            // trimmed so that stray spaces from pasting are dropped.
            ClassGlobalniPromenne.gstrConnectionStringAllDB = txtCS.Text.Trim();
        }


        private void btnConnectionTest_Click(object sender, EventArgs e)
        {
            // Tests the visible text directly, whether or not it has reached the shared string,
            // and ignores the returned result.
            ClassCreateDB.TestSQLServerConnection(txtCS.Text.Trim(), true);
        }


        /// <summary>
        /// Shows one message box per enumerated server, with its name, instance and version.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // najde SQL servery, i vzdalene
            DataTable dtSourcesSQL = SqlDataSourceEnumerator.Instance.GetDataSources();

            Cursor.Current = Cursors.Default;

            string strServerName = string.Empty;
            string strInstanceName = string.Empty;
            string strVersion = string.Empty;

            foreach (DataRow drSource in dtSourcesSQL.Rows)
            {
                strServerName = drSource["ServerName"].ToString();
                strInstanceName = drSource["InstanceName"].ToString();
                strVersion = drSource["Version"].ToString();

                MessageBox.Show("Nalezen: " + strServerName + ", " + strInstanceName + ", " + strVersion);
            }
        }


        /// <summary>
        /// Runs the standard Windows Forms disposal: the container's components go first, then the
        /// base form.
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
        /// Layout is suspended until every property is set. Windows authentication is checked
        /// before its CheckedChanged handler is attached, so no handler runs at construction and
        /// txtCS starts empty. The credential boxes start disabled and read-only to match that
        /// state.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm2_SQL_CS));
            btnPredchozi = new Button();
            btnDalsi = new Button();
            lblCS = new Label();
            txtCS = new TextBox();
            btnNajitSQLServery = new Button();
            grpPrihlaseniKServeru = new GroupBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            lblUsername = new Label();
            txtUsername = new TextBox();
            optSQLAuthentication = new RadioButton();
            optWindowsAuthentication = new RadioButton();
            lblSQLServer = new Label();
            txtSQLServer = new TextBox();
            errorProvider_frm4_SQL_CS = new ErrorProvider(components);
            toolTip_frm4_SQL_CS = new ToolTip(components);
            panel1 = new Panel();
            LogoPictureBox = new PictureBox();
            btnConnectionTest2 = new Button();
            lblPopisPruvodce = new Label();
            grpPrihlaseniKServeru.SuspendLayout();
            ((ISupportInitialize)errorProvider_frm4_SQL_CS).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)LogoPictureBox).BeginInit();
            SuspendLayout();
            // 
            // btnPredchozi
            // 
            btnPredchozi.Location = new Point(420, 305);
            btnPredchozi.Name = "btnPredchozi";
            btnPredchozi.Size = new Size(75, 25);
            btnPredchozi.TabIndex = 3;
            btnPredchozi.Text = "Předchozí";
            btnPredchozi.UseVisualStyleBackColor = true;
            btnPredchozi.Click += new EventHandler(btnPredchozi_Click);
            // 
            // btnDalsi
            // 
            btnDalsi.Location = new Point(500, 305);
            btnDalsi.Name = "btnDalsi";
            btnDalsi.Size = new Size(75, 25);
            btnDalsi.TabIndex = 2;
            btnDalsi.Text = "Další";
            btnDalsi.UseVisualStyleBackColor = true;
            btnDalsi.Click += new EventHandler(btnDalsi_Click);
            // 
            // lblCS
            // 
            lblCS.AutoSize = true;
            lblCS.Location = new Point(177, 223);
            lblCS.Name = "lblCS";
            lblCS.Size = new Size(91, 13);
            lblCS.TabIndex = 23;
            lblCS.Text = "Connection String";
            // 
            // txtCS
            // 
            txtCS.Location = new Point(180, 239);
            txtCS.Name = "txtCS";
            txtCS.Size = new Size(321, 20);
            txtCS.TabIndex = 24;
            txtCS.Validated += new EventHandler(txtCS_Validated);
            // 
            // btnNajitSQLServery
            // 
            btnNajitSQLServery.Location = new Point(470, 47);
            btnNajitSQLServery.Name = "btnNajitSQLServery";
            btnNajitSQLServery.Size = new Size(105, 22);
            btnNajitSQLServery.TabIndex = 25;
            btnNajitSQLServery.Text = "Najít SQL server(y)";
            btnNajitSQLServery.UseVisualStyleBackColor = true;
            btnNajitSQLServery.Click += new EventHandler(btnNajitSQLServery_Click);
            // 
            // grpPrihlaseniKServeru
            // 
            grpPrihlaseniKServeru.Controls.Add(lblPassword);
            grpPrihlaseniKServeru.Controls.Add(txtPassword);
            grpPrihlaseniKServeru.Controls.Add(lblUsername);
            grpPrihlaseniKServeru.Controls.Add(txtUsername);
            grpPrihlaseniKServeru.Controls.Add(optSQLAuthentication);
            grpPrihlaseniKServeru.Controls.Add(optWindowsAuthentication);
            grpPrihlaseniKServeru.Location = new Point(180, 92);
            grpPrihlaseniKServeru.Name = "grpPrihlaseniKServeru";
            grpPrihlaseniKServeru.Size = new Size(392, 122);
            grpPrihlaseniKServeru.TabIndex = 22;
            grpPrihlaseniKServeru.TabStop = false;
            grpPrihlaseniKServeru.Text = "Přihlášení k SQL serveru";
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(47, 97);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(34, 13);
            lblPassword.TabIndex = 4;
            lblPassword.Text = "Heslo";
            // 
            // txtPassword
            // 
            txtPassword.Enabled = false;
            txtPassword.Location = new Point(109, 94);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '●';
            txtPassword.ReadOnly = true;
            txtPassword.Size = new Size(264, 20);
            txtPassword.TabIndex = 5;
            txtPassword.Validated += new EventHandler(txtPassword_Validated);
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(47, 71);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(38, 13);
            lblUsername.TabIndex = 2;
            lblUsername.Text = "Jméno";
            // 
            // txtUsername
            // 
            txtUsername.Enabled = false;
            txtUsername.Location = new Point(109, 68);
            txtUsername.Name = "txtUsername";
            txtUsername.ReadOnly = true;
            txtUsername.Size = new Size(264, 20);
            txtUsername.TabIndex = 3;
            txtUsername.Validated += new EventHandler(txtUsername_Validated);
            // 
            // optSQLAuthentication
            // 
            optSQLAuthentication.AutoSize = true;
            optSQLAuthentication.Location = new Point(23, 46);
            optSQLAuthentication.Name = "optSQLAuthentication";
            optSQLAuthentication.Size = new Size(151, 17);
            optSQLAuthentication.TabIndex = 1;
            optSQLAuthentication.Text = "SQL Server Authentication";
            optSQLAuthentication.UseVisualStyleBackColor = true;
            optSQLAuthentication.CheckedChanged += new EventHandler(optSQLAuthentication_CheckedChanged);
            // 
            // optWindowsAuthentication
            // 
            optWindowsAuthentication.AutoSize = true;
            optWindowsAuthentication.Checked = true;
            optWindowsAuthentication.Location = new Point(23, 23);
            optWindowsAuthentication.Name = "optWindowsAuthentication";
            optWindowsAuthentication.Size = new Size(140, 17);
            optWindowsAuthentication.TabIndex = 0;
            optWindowsAuthentication.TabStop = true;
            optWindowsAuthentication.Text = "Windows Authentication";
            optWindowsAuthentication.UseVisualStyleBackColor = true;
            optWindowsAuthentication.CheckedChanged += new EventHandler(optWindowsAuthentication_CheckedChanged);
            // 
            // lblSQLServer
            // 
            lblSQLServer.AutoSize = true;
            lblSQLServer.Location = new Point(183, 51);
            lblSQLServer.Name = "lblSQLServer";
            lblSQLServer.Size = new Size(62, 13);
            lblSQLServer.TabIndex = 20;
            lblSQLServer.Text = "SQL Server";
            // 
            // txtSQLServer
            // 
            txtSQLServer.Location = new Point(251, 48);
            txtSQLServer.Name = "txtSQLServer";
            txtSQLServer.Size = new Size(219, 20);
            txtSQLServer.TabIndex = 21;
            toolTip_frm4_SQL_CS.SetToolTip(txtSQLServer, "Název nebo IP adresa SQL Serveru");
            txtSQLServer.Validated += new EventHandler(txtSQLServer_Validated);
            // 
            // errorProvider_frm4_SQL_CS
            // 
            errorProvider_frm4_SQL_CS.ContainerControl = this;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(190, 190, 190);
            panel1.Controls.Add(LogoPictureBox);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(165, 336);
            panel1.TabIndex = 262;
            // 
            // LogoPictureBox
            // 
            LogoPictureBox.Image = (Image)resources.GetObject("LogoPictureBox.Image");
            LogoPictureBox.Location = new Point(0, 75);
            LogoPictureBox.Name = "LogoPictureBox";
            LogoPictureBox.Size = new Size(165, 165);
            LogoPictureBox.TabIndex = 18;
            LogoPictureBox.TabStop = false;
            // 
            // btnConnectionTest2
            // 
            btnConnectionTest2.Location = new Point(501, 238);
            btnConnectionTest2.Name = "btnConnectionTest2";
            btnConnectionTest2.Size = new Size(74, 22);
            btnConnectionTest2.TabIndex = 263;
            btnConnectionTest2.Text = "Test spojení";
            btnConnectionTest2.UseVisualStyleBackColor = true;
            btnConnectionTest2.Click += new EventHandler(btnConnectionTest_Click);
            // 
            // lblPopisPruvodce
            // 
            lblPopisPruvodce.AutoSize = true;
            lblPopisPruvodce.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblPopisPruvodce.Location = new Point(177, 9);
            lblPopisPruvodce.Name = "lblPopisPruvodce";
            lblPopisPruvodce.Size = new Size(255, 17);
            lblPopisPruvodce.TabIndex = 264;
            lblPopisPruvodce.Text = "Připojení k databázovému serveru";
            // 
            // frm2_SQL_CS
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(584, 336);
            Controls.Add(lblPopisPruvodce);
            Controls.Add(btnConnectionTest2);
            Controls.Add(panel1);
            Controls.Add(lblCS);
            Controls.Add(txtCS);
            Controls.Add(btnNajitSQLServery);
            Controls.Add(grpPrihlaseniKServeru);
            Controls.Add(lblSQLServer);
            Controls.Add(txtSQLServer);
            Controls.Add(btnPredchozi);
            Controls.Add(btnDalsi);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm2_SQL_CS";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Průvodce konfigurací 2/5";
            FormClosed += new FormClosedEventHandler(frm4_SQL_CS_FormClosed);
            grpPrihlaseniKServeru.ResumeLayout(false);
            grpPrihlaseniKServeru.PerformLayout();
            ((ISupportInitialize)errorProvider_frm4_SQL_CS).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)LogoPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
