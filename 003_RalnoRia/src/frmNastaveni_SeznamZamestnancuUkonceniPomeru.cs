/*
 * Ends an employee's employment from a modal dialog. Load reads intAktualniZamestnanecID, which
 * the caller must set before showing the form. It uses that ID to fill the read-only alarm-service
 * name and display name, and limits the date picker to today or earlier. OK calls UlozZmeny, which
 * writes the end date and clears the service name and both chip columns in tblZamestnanci for that
 * ID. It then rebuilds the employee tree on the shared list form held in ClassGlobalniPromenne and
 * closes. Storno only closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    public class frmNastaveni_SeznamZamestnancuUkonceniPomeru : Form
    {

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        internal Panel PanelBtn;
        internal Button btnStorno;
        internal Button btnOK;
        private TextBox txtInfoJakImportovat;
        private TextBox txtJmenoGalsanix;
        private Label lblJmenoJablotorn;
        private TextBox txtJmenoZamestnance;
        private Label lblJmenoZamestnance;
        private DateTimePicker datDatumUkonceniPomeru;
        private Label lblDatumUkonceniPomeru;
        private IContainer components;

        /// <summary>
        /// Row key of the employee being ended; both Load and UlozZmeny read it, so it must be
        /// assigned before the form is shown, otherwise both use ID 0.
        /// </summary>
        public int intAktualniZamestnanecID { get; set; }

        public frmNastaveni_SeznamZamestnancuUkonceniPomeru()
        {
            InitializeComponent();
        }

        private void frmNastaveni_SeznamZamestnancuUkonceniPomeru_Load(object sender, EventArgs e)
        {
            var objAktualniZamestnanec = new ClassZamestnanci.Zamestnanec(intAktualniZamestnanecID);
            txtJmenoGalsanix.Text = objAktualniZamestnanec.strJmenoGalsanix;
            txtJmenoZamestnance.Text = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intAktualniZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            // MaxDate set to today keeps the user from picking a future end date; the picker also
            // starts on today.
            datDatumUkonceniPomeru.MaxDate = DateTime.Today;
            datDatumUkonceniPomeru.Value = DateTime.Today;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // A failed save only shows a warning; the tree refresh and Close below run whether or
            // not the save succeeded.
            if (UlozZmeny() == false)
            {
                MessageBox.Show("Nepodařilo se uložit změny do databáze!", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


            // Překreslím strom zaměstnanců v hlavním okně
            ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.ZobrazStromZamestnancu();

            // When the rebuilt tree does not show the current employee, the tree is built once
            // more before the employee's detail fields are refilled.
            if (ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.JeAktualniZamestnanecZobrazenVTreeView() == false)
            {
                ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.bolCheckBoxChecnutProgramem = true;
                // Odchytím checkbox, aby ho nenastavil programem
                ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.bolCheckBoxChecnutProgramem = false;
                ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.ZobrazStromZamestnancu();
            }
            ClassGlobalniPromenne.pubfrmNastaveni_SeznamZamestnancu.DoplnDataZamestnance();
            Close();
        }

        /// <summary>
        /// Returns true only when the UPDATE ran without throwing; any exception from the command
        /// is caught and leaves the result false.
        /// </summary>
        private bool UlozZmeny()
        {
            bool Vrat = false;
            DateTime? datDatum;


            datDatum = null;
            System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("cs-CZ");
            try
            {
                // Value is already a DateTime, so this conversion returns it as is; datDatum stays
                // null only if the call throws.
                datDatum = Convert.ToDateTime(datDatumUkonceniPomeru.Value, newCulture);
            }
            catch (Exception ex)
            {
            }

            string strSQL = "UPDATE tblZamestnanci SET ";
            string strWhere = " WHERE (ZamestnanecID = @ZamestnanecID)";

            // Update
            strSQL += "JmenoGalsanix = @JmenoGalsanix, ";
            strSQL += "ZamestnanDo = @ZamestnanDo, ";
            strSQL += "GalsanixCip1 = @GalsanixCip1, ";
            strSQL += "GalsanixCip2 = @GalsanixCip2, ";
            // Odřežu poslední čárku v UPDATE příkazu
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + " ";
            strSQL += strWhere;

            var cnn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            try
            {
                cnn.Open();
            }
            catch (Exception ex)
            {
                cnn.Dispose();
                return Vrat;
            }
            using (var cmm = new SqlCommand(strSQL, cnn))
            {
                // The service name and both chip columns are always written as NULL, so the
                // employee loses the chip assignment; only ZamestnanDo receives a real value.
                cmm.Parameters.Add(new SqlParameter("@JmenoGalsanix", DBNull.Value));
                // Casting a null DateTime? to object gives null, which the loop below replaces
                // with DBNull.Value.
                cmm.Parameters.Add(new SqlParameter("@ZamestnanDo", (object)datDatum));
                cmm.Parameters.Add(new SqlParameter("@GalsanixCip1", DBNull.Value));
                cmm.Parameters.Add(new SqlParameter("@GalsanixCip2", DBNull.Value));
                cmm.Parameters.Add(new SqlParameter("@ZamestnanecID", intAktualniZamestnanecID));

                // Datový typ Date nemůže akceptovat hodnotu Nothing, musí se nahradit hodnotou null
                // Rozkouskuju pole Parameters objektu SqlCommand (SQL příkaz) a kontroluji jestli některé pole nemá hodnotu null
                // Pokud má, nastavím dané pole na DbNull.Value místo null

                foreach (System.Data.IDataParameter item in cmm.Parameters)
                {
                    if (item.Value == null)
                    {
                        item.Value = DBNull.Value;
                    }
                }

                try
                {
                    cmm.ExecuteNonQuery();
                    Vrat = true;
                }
                catch (Exception ex)
                {
                }
            }

            cnn.Close();
            return Vrat;
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // REQUIRED BY THE WINDOWS FORM DESIGNER
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmNastaveni_SeznamZamestnancuUkonceniPomeru));
            PanelBtn = new Panel();
            btnStorno = new Button();
            btnStorno.Click += new EventHandler(btnStorno_Click);
            btnOK = new Button();
            btnOK.Click += new EventHandler(btnOK_Click);
            txtInfoJakImportovat = new TextBox();
            txtJmenoGalsanix = new TextBox();
            lblJmenoJablotorn = new Label();
            txtJmenoZamestnance = new TextBox();
            lblJmenoZamestnance = new Label();
            datDatumUkonceniPomeru = new DateTimePicker();
            lblDatumUkonceniPomeru = new Label();
            PanelBtn.SuspendLayout();
            SuspendLayout();
            // 
            // PanelBtn
            // 
            PanelBtn.BackColor = Color.Gainsboro;
            PanelBtn.Controls.Add(btnStorno);
            PanelBtn.Controls.Add(btnOK);
            PanelBtn.Dock = DockStyle.Right;
            PanelBtn.Location = new Point(566, 0);
            PanelBtn.Name = "PanelBtn";
            PanelBtn.Size = new Size(112, 410);
            PanelBtn.TabIndex = 1;
            // 
            // btnStorno
            // 
            btnStorno.DialogResult = DialogResult.Cancel;
            btnStorno.Location = new Point(4, 53);
            btnStorno.Name = "btnStorno";
            btnStorno.Size = new Size(104, 40);
            btnStorno.TabIndex = 1;
            btnStorno.TabStop = false;
            btnStorno.Text = "Storno";
            btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(4, 9);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(104, 40);
            btnOK.TabIndex = 0;
            btnOK.TabStop = false;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // txtInfoJakImportovat
            // 
            txtInfoJakImportovat.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtInfoJakImportovat.BackColor = SystemColors.Control;
            txtInfoJakImportovat.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            txtInfoJakImportovat.Location = new Point(11, 9);
            txtInfoJakImportovat.Multiline = true;
            txtInfoJakImportovat.Name = "txtInfoJakImportovat";
            txtInfoJakImportovat.ReadOnly = true;
            txtInfoJakImportovat.Size = new Size(549, 121);
            txtInfoJakImportovat.TabIndex = 44;
            txtInfoJakImportovat.TabStop = false;
            txtInfoJakImportovat.Text = resources.GetString("txtInfoJakImportovat.Text");
            // 
            // txtJmenoGalsanix
            // 
            txtJmenoGalsanix.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtJmenoGalsanix.BackColor = SystemColors.InactiveBorder;
            txtJmenoGalsanix.Enabled = false;
            txtJmenoGalsanix.Location = new Point(206, 147);
            txtJmenoGalsanix.Name = "txtJmenoGalsanix";
            txtJmenoGalsanix.ReadOnly = true;
            txtJmenoGalsanix.Size = new Size(294, 20);
            txtJmenoGalsanix.TabIndex = 46;
            txtJmenoGalsanix.TabStop = false;
            // 
            // lblJmenoJablotorn
            // 
            lblJmenoJablotorn.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            lblJmenoJablotorn.AutoSize = true;
            lblJmenoJablotorn.Location = new Point(12, 150);
            lblJmenoJablotorn.Name = "lblJmenoJablotorn";
            lblJmenoJablotorn.Size = new Size(179, 13);
            lblJmenoJablotorn.TabIndex = 45;
            lblJmenoJablotorn.Text = "Jméno v MyGALSANIX (RFID čip)";
            // 
            // txtJmenoZamestnance
            // 
            txtJmenoZamestnance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtJmenoZamestnance.BackColor = SystemColors.InactiveBorder;
            txtJmenoZamestnance.Enabled = false;
            txtJmenoZamestnance.Location = new Point(206, 183);
            txtJmenoZamestnance.Name = "txtJmenoZamestnance";
            txtJmenoZamestnance.ReadOnly = true;
            txtJmenoZamestnance.Size = new Size(294, 20);
            txtJmenoZamestnance.TabIndex = 48;
            txtJmenoZamestnance.TabStop = false;
            // 
            // lblJmenoZamestnance
            // 
            lblJmenoZamestnance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            lblJmenoZamestnance.AutoSize = true;
            lblJmenoZamestnance.Location = new Point(12, 186);
            lblJmenoZamestnance.Name = "lblJmenoZamestnance";
            lblJmenoZamestnance.Size = new Size(104, 13);
            lblJmenoZamestnance.TabIndex = 47;
            lblJmenoZamestnance.Text = "Jméno zaměstnance";
            // 
            // datDatumUkonceniPomeru
            // 
            datDatumUkonceniPomeru.Location = new Point(206, 221);
            datDatumUkonceniPomeru.Name = "datDatumUkonceniPomeru";
            datDatumUkonceniPomeru.Size = new Size(164, 20);
            datDatumUkonceniPomeru.TabIndex = 49;
            // 
            // lblDatumUkonceniPomeru
            // 
            lblDatumUkonceniPomeru.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            lblDatumUkonceniPomeru.AutoSize = true;
            lblDatumUkonceniPomeru.Location = new Point(12, 225);
            lblDatumUkonceniPomeru.Name = "lblDatumUkonceniPomeru";
            lblDatumUkonceniPomeru.Size = new Size(183, 13);
            lblDatumUkonceniPomeru.TabIndex = 50;
            lblDatumUkonceniPomeru.Text = "Datum ukončení pracovního poměru";
            // 
            // frmNastaveni_SeznamZamestnancuUkonceniPomeru
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(678, 410);
            Controls.Add(lblDatumUkonceniPomeru);
            Controls.Add(datDatumUkonceniPomeru);
            Controls.Add(txtJmenoZamestnance);
            Controls.Add(lblJmenoZamestnance);
            Controls.Add(txtJmenoGalsanix);
            Controls.Add(lblJmenoJablotorn);
            Controls.Add(txtInfoJakImportovat);
            Controls.Add(PanelBtn);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNastaveni_SeznamZamestnancuUkonceniPomeru";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ukončení pracovního poměru";
            Load += new EventHandler(frmNastaveni_SeznamZamestnancuUkonceniPomeru_Load);
            PanelBtn.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
