/*
 * A dialog that makes a full SQL Server backup of the database named in
 * ClassGlobalniPromenne.gstrConnectionStringInitialCatalog. On load it shows that name read-only
 * and asks the server for its backup folder through dbo.fnSQLServerBackupDir; the user may choose
 * another folder in a folder browser. Zálohovat runs BACKUP DATABASE into a time-stamped .bak file
 * in that folder and shows either the created file name or the SQL error text. The server process
 * writes the file, so the folder must be reachable from the server.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace RalnoRia
{
    public class frmZalohaDat : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox txtDatabazeFirmy;
        private Label lblDatabazeNazev;
        private TextBox txtUmisteniZaloh;
        private Label lblUmisteniZaloh;
        private Label lblVysledekZalohy;
        private PictureBox pictureBoxUmisteniZaloh;
        private ToolTip toolTip_frmZalohaDat;
        internal Panel PanelBtn;
        private Button btnZalohovat;
        internal Button btnStorno;
        private FolderBrowserDialog folderBrowserDialog_frmZalohaDat;
        private Button btnUmisteniZaloh;
        private TextBox txtVysledekZalohy;

        public frmZalohaDat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SQLBackupDir returns an empty string when the function call fails or yields NULL, which
        /// leaves the folder box empty.
        /// </summary>
        private void frmZalohaDat_Load(object sender, EventArgs e)
        {
            txtDatabazeFirmy.Text = ClassGlobalniPromenne.gstrConnectionStringInitialCatalog;

            // umístění zálohy vychozi dle serveru
            txtUmisteniZaloh.Text = this.SQLBackupDir();
        }

        private void btnZalohovat_Click(object sender, EventArgs e)
        {
            // An empty name returns silently, with no message shown to the user.
            if (string.IsNullOrEmpty(txtDatabazeFirmy.Text))
            {
                // musí být znám název databáze
                return;
            }

            // Only the cursor changes. The backup runs on the UI thread, so the window does not
            // respond until it finishes.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // vysledek zalohy    
            this.lblVysledekZalohy.Visible = true;
            this.txtVysledekZalohy.Text = string.Empty;
            System.Threading.Thread.Sleep(100);
            // Repaints so the result label appears and the old result text is cleared before the
            // blocking backup starts.
            this.Refresh();
            System.Threading.Thread.Sleep(500);
            // provedení zálohy
            ZalohaDB();

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The file name follows the pattern folder\catalog-yyyy-MM-dd-HH-mm.bak. Because the time
        /// stamp stops at minutes, two backups started in the same minute target the same file
        /// name.
        /// </summary>
        private void ZalohaDB()
        {
            // connection string pro zalohu
            string strConnectionLineDB = ClassGlobalniPromenne.gstrConnectionStringAllDB;

            // kam zalohuji
            string strBackupDir = txtUmisteniZaloh.Text + @"\";

            // instance pro Coonnection string
            var conStrBuilder = new SqlConnectionStringBuilder(strConnectionLineDB);

            // jmeno souboru + timestamp
            string strNazevZalohy = string.Format("{0}{1}-{2}.bak", strBackupDir,
                ClassGlobalniPromenne.gstrConnectionStringInitialCatalog,
                DateTime.Now.ToString("yyyy-MM-dd-HH-mm"));

            try
            {
                using (SqlConnection connection = new SqlConnection(conStrBuilder.ConnectionString))
                {
                    // The database name and the target file are passed as SQL variables, which
                    // BACKUP DATABASE accepts in place of literal names.
                    string strSQLBackup = @"BACKUP DATABASE @nazevDB TO DISK=@nazevZalohy";
                    using (SqlCommand cmd_dodavatel = new SqlCommand(strSQLBackup, connection))
                    {
                        cmd_dodavatel.Parameters.AddWithValue("@nazevDB", ClassGlobalniPromenne.gstrConnectionStringInitialCatalog);
                        cmd_dodavatel.Parameters.AddWithValue("@nazevZalohy", strNazevZalohy);
                        connection.Open();
                        cmd_dodavatel.ExecuteNonQuery();
                        txtVysledekZalohy.Text = "Vytvořena záloha " + strNazevZalohy;
                    }
                }
            }
            catch (SqlException ex)
            {
                 // Only SqlException is caught here; any other exception goes up to the click
                 // handler.
                 txtVysledekZalohy.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns an empty string when config.xml is missing, when JeRetezecXML rejects its text,
        /// when the /DatabaseCfg/InitialCatalog node is missing, or when that node is empty.
        /// </summary>
        private string KonfiguracniDB()
        {
            // vraci nazev konfiguracni databaze, ktera je ulozena v souboru config.xml

            string strKonfiguracniDB = string.Empty;
            string pomInit = string.Empty;
            string strFilePlat = string.Empty;
            string strXmlPlat = string.Empty;

            strFilePlat = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "config.xml");

            if (!ClassSpolecneMetody.FileExist(strFilePlat))
            {
                return strKonfiguracniDB;
            }

            strXmlPlat = System.IO.File.ReadAllText(strFilePlat);

            if (!mirator.String.JeRetezecXML(strXmlPlat))
            {
                return strKonfiguracniDB;
            }

            // akceptuji jen XML platny format
            var xmlDocPlat = new System.Xml.XmlDocument();
            xmlDocPlat.LoadXml(strXmlPlat);

            try
            {
                // When the node is missing, SelectSingleNode returns null and reading InnerText
                // throws. The empty catch swallows that, so pomInit stays empty.
                pomInit = xmlDocPlat.DocumentElement.SelectSingleNode("/DatabaseCfg/InitialCatalog").InnerText;
            }
            catch
            {
                // nic jen nezapisu
            }

            // pokud se udaj povedl cist z XML a neni prazdny, jde do promenne
            if (!string.IsNullOrEmpty(pomInit))
            {
                strKonfiguracniDB = pomInit;
            }

            return strKonfiguracniDB;
        }

        private string SQLBackupDir()
        {
            // vraci SQL Backup path dle nastaveni SQL serveru a funkce fnSQLServerBackupDir
            string pomZaloha = string.Empty;

            object rs = null;

            string sql_backupdir = @"SELECT dbo.fnSQLServerBackupDir() AS SQLBackupDir ";
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // Open sits outside the try, so a connection failure propagates to the Load handler
            // instead of showing the message below.
            myConnection.Open();

            using (SqlCommand sql_prikaz = new SqlCommand(sql_backupdir, myConnection))
            {
                // inicializace mista na disku, kde SQL SERVER provadi backup - volá se funkce fnSQLServerBackupDir

                try
                {
                    rs = sql_prikaz.ExecuteScalar();
                }
                catch
                {
                    // On failure rs stays null.
                    MessageBox.Show("Nepodařilo se spustit SQL funkci dbo.fnSQLServerBackupDir. Pravděpodobně nemáte dostatečná práva k databázi (db_owner)."
                        , ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // A null rs is not DBNull, so it also reaches Convert.ToString, which turns null
                // into an empty string. Both a failed call and a NULL result therefore give "".
                if (rs != System.DBNull.Value)
                {
                    pomZaloha = Convert.ToString(rs);
                }
            }

            myConnection.Close();

            return pomZaloha;

        }

        /// <summary>
        /// The dialog result is not checked. On Cancel, SelectedPath keeps the value preset from
        /// the text box, so the text is left as it was.
        /// </summary>
        private void btnUmisteniZaloh_Click(object sender, EventArgs e)
        {
            // nastaveni zalozky, ktera se otevre
            folderBrowserDialog_frmZalohaDat.SelectedPath = this.txtUmisteniZaloh.Text;

            // spusteni
            this.folderBrowserDialog_frmZalohaDat.ShowDialog();

            // nova cesta
            txtUmisteniZaloh.Text = this.folderBrowserDialog_frmZalohaDat.SelectedPath.ToString();
        }

        #region Vzhled a chování okna

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both text boxes are read-only, so the folder can change only through the browse button.
        /// The result label starts hidden until the first backup, and btnStorno carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZalohaDat));
            this.txtDatabazeFirmy = new TextBox();
            this.lblDatabazeNazev = new Label();
            this.txtUmisteniZaloh = new TextBox();
            this.lblUmisteniZaloh = new Label();
            this.lblVysledekZalohy = new Label();
            this.pictureBoxUmisteniZaloh = new PictureBox();
            this.toolTip_frmZalohaDat = new ToolTip(this.components);
            this.PanelBtn = new Panel();
            this.btnZalohovat = new Button();
            this.btnStorno = new Button();
            this.folderBrowserDialog_frmZalohaDat = new FolderBrowserDialog();
            this.btnUmisteniZaloh = new Button();
            this.txtVysledekZalohy = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUmisteniZaloh)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDatabazeFirmy
            // 
            this.txtDatabazeFirmy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDatabazeFirmy.Location = new Point(121, 14);
            this.txtDatabazeFirmy.Name = "txtDatabazeFirmy";
            this.txtDatabazeFirmy.ReadOnly = true;
            this.txtDatabazeFirmy.Size = new Size(322, 20);
            this.txtDatabazeFirmy.TabIndex = 3;
            this.txtDatabazeFirmy.TabStop = false;
            // 
            // lblDatabazeNazev
            // 
            this.lblDatabazeNazev.AutoSize = true;
            this.lblDatabazeNazev.Location = new Point(12, 17);
            this.lblDatabazeNazev.Name = "lblDatabazeNazev";
            this.lblDatabazeNazev.Size = new Size(85, 13);
            this.lblDatabazeNazev.TabIndex = 2;
            this.lblDatabazeNazev.Text = "Jméno databáze";
            // 
            // txtUmisteniZaloh
            // 
            this.txtUmisteniZaloh.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUmisteniZaloh.Location = new Point(121, 50);
            this.txtUmisteniZaloh.Name = "txtUmisteniZaloh";
            this.txtUmisteniZaloh.ReadOnly = true;
            this.txtUmisteniZaloh.Size = new Size(299, 20);
            this.txtUmisteniZaloh.TabIndex = 5;
            this.txtUmisteniZaloh.TabStop = false;
            // 
            // lblUmisteniZaloh
            // 
            this.lblUmisteniZaloh.AutoSize = true;
            this.lblUmisteniZaloh.Location = new Point(12, 53);
            this.lblUmisteniZaloh.Name = "lblUmisteniZaloh";
            this.lblUmisteniZaloh.Size = new Size(79, 13);
            this.lblUmisteniZaloh.TabIndex = 4;
            this.lblUmisteniZaloh.Text = "Umístění záloh";
            // 
            // lblVysledekZalohy
            // 
            this.lblVysledekZalohy.AutoSize = true;
            this.lblVysledekZalohy.Location = new Point(12, 82);
            this.lblVysledekZalohy.Name = "lblVysledekZalohy";
            this.lblVysledekZalohy.Size = new Size(83, 13);
            this.lblVysledekZalohy.TabIndex = 7;
            this.lblVysledekZalohy.Text = "Výsledek zálohy";
            this.lblVysledekZalohy.Visible = false;
            // 
            // pictureBoxUmisteniZaloh
            // 
            this.pictureBoxUmisteniZaloh.Image = RalnoRia.Properties.Resources.Information_16x16;
            this.pictureBoxUmisteniZaloh.Location = new Point(98, 51);
            this.pictureBoxUmisteniZaloh.Name = "pictureBoxUmisteniZaloh";
            this.pictureBoxUmisteniZaloh.Size = new Size(16, 16);
            this.pictureBoxUmisteniZaloh.TabIndex = 10;
            this.pictureBoxUmisteniZaloh.TabStop = false;
            this.toolTip_frmZalohaDat.SetToolTip(this.pictureBoxUmisteniZaloh, "Výchozí umístění na počítači, kde je nainstalován MS SQL Server. Pokud změníte umístění, je potřeba mít přístup na umístění z místa a s oprávněními, kde běži MS SQL Server.");
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.PanelBtn.BackColor = Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnZalohovat);
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Location = new Point(452, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new Size(112, 184);
            this.PanelBtn.TabIndex = 252;
            // 
            // btnZalohovat
            // 
            this.btnZalohovat.Location = new Point(6, 11);
            this.btnZalohovat.Name = "btnZalohovat";
            this.btnZalohovat.Size = new Size(100, 41);
            this.btnZalohovat.TabIndex = 22;
            this.btnZalohovat.Text = "Zálohovat";
            this.btnZalohovat.UseVisualStyleBackColor = true;
            this.btnZalohovat.Click += new EventHandler(this.btnZalohovat_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = DialogResult.Cancel;
            this.btnStorno.Location = new Point(6, 68);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new Size(100, 41);
            this.btnStorno.TabIndex = 21;
            this.btnStorno.Text = "Storno";
            this.btnStorno.Click += new EventHandler(this.btnStorno_Click);
            // 
            // btnUmisteniZaloh
            // 
            this.btnUmisteniZaloh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUmisteniZaloh.Image = ((Image)(resources.GetObject("btnUmisteniZaloh.Image")));
            this.btnUmisteniZaloh.Location = new Point(420, 49);
            this.btnUmisteniZaloh.Name = "btnUmisteniZaloh";
            this.btnUmisteniZaloh.Size = new Size(23, 22);
            this.btnUmisteniZaloh.TabIndex = 253;
            this.btnUmisteniZaloh.UseVisualStyleBackColor = true;
            this.btnUmisteniZaloh.Click += new EventHandler(this.btnUmisteniZaloh_Click);
            // 
            // txtVysledekZalohy
            // 
            this.txtVysledekZalohy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtVysledekZalohy.BorderStyle = BorderStyle.None;
            this.txtVysledekZalohy.Location = new Point(15, 98);
            this.txtVysledekZalohy.Multiline = true;
            this.txtVysledekZalohy.Name = "txtVysledekZalohy";
            this.txtVysledekZalohy.ReadOnly = true;
            this.txtVysledekZalohy.Size = new Size(428, 74);
            this.txtVysledekZalohy.TabIndex = 254;
            this.txtVysledekZalohy.TabStop = false;
            // 
            // frmZalohaDat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(564, 184);
            this.Controls.Add(this.txtVysledekZalohy);
            this.Controls.Add(this.btnUmisteniZaloh);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.pictureBoxUmisteniZaloh);
            this.Controls.Add(this.lblVysledekZalohy);
            this.Controls.Add(this.txtUmisteniZaloh);
            this.Controls.Add(this.lblUmisteniZaloh);
            this.Controls.Add(this.txtDatabazeFirmy);
            this.Controls.Add(this.lblDatabazeNazev);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZalohaDat";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Záloha dat";
            this.Load += new EventHandler(this.frmZalohaDat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUmisteniZaloh)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
