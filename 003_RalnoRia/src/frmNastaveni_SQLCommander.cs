/*
 * Runs any SQL typed into a text box against a connection string that starts as the program's
 * global one but can be edited. The Run SQL button and F5 in the query box both call RunSQL, which
 * opens a new connection each time and branches on the two radio buttons. Reader loads the result
 * into a grid, while Non Query executes and reports success or failure as text. The grid and the
 * response text box sit at the same spot, and RunSQL switches their visibility so only one shows.
 */
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    public class frmNastaveni_SQLCommander : Form
    {

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        private System.ComponentModel.IContainer components;

        public frmNastaveni_SQLCommander()
        {
            InitializeComponent();
        }

        private void frmNastaveni_SQLCommander_Load(object sender, System.EventArgs e)
        {
            // Editing txtCS after load changes only what RunSQL connects with, not the global
            // connection string.
            txtCS.Text = ClassGlobalniPromenne.gstrConnectionString;
        }

        private void btnRunSQL_Click(object sender, System.EventArgs e)
        {
            RunSQL();
        }

        private void txtSQLDotaz_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F5
            if (e.KeyValue == 116)
            {
                RunSQL();
            }
        }

        private void RunSQL()
        {
            // Only the connection string is trimmed; the query text is sent exactly as typed.
            string strConnectionString = txtCS.Text.Trim();
            string strSQLDotaz = txtSQLDotaz.Text;
            SqlConnection connectionObject = null;

            // An empty query returns before connecting, but a query of only spaces still reaches
            // the server.
            if (string.IsNullOrEmpty(strSQLDotaz))
            {
                return;
            }

            try
            {
                connectionObject = new SqlConnection(strConnectionString);
                connectionObject.Open();
            }
            catch
            {
                txtSQLOdpoved.Text = "Nepodařilo se připojit k databázi. Zkontrolujte Connection String.";
                return;
            }

            var myCMD = new SqlCommand(strSQLDotaz, connectionObject);

            // The designer checks neither radio button, so until the user picks one, neither
            // branch runs and the connection is just closed again.
            if (optReader.Checked == true)
            {
                txtSQLOdpoved.Visible = false;
                dataGridViewSQLResponse.Visible = true;
                try
                {
                    var tbl = new DataTable();
                    // CloseConnection makes the reader close the connection once DataTable.Load
                    // has read it, ahead of the Close call at the end.
                    tbl.Load(myCMD.ExecuteReader(CommandBehavior.CloseConnection));
                    // With zero rows the grid is bound to the empty table, so only its columns
                    // show.
                    if (tbl.Rows.Count > 0)
                    {
                        if (tbl != null)
                        {
                            dataGridViewSQLResponse.DataSource = tbl;
                            foreach (DataGridViewRow r in dataGridViewSQLResponse.Rows)
                            {
                                // Row headers are numbered from 1, so the first row shows "1" and
                                // the tenth shows "10".
                                dataGridViewSQLResponse.Rows[r.Index].HeaderCell.Value = (r.Index + 1).ToString();
                            }
                        }
                    }
                    else
                    {
                        dataGridViewSQLResponse.DataSource = tbl;
                    }
                }
                catch
                {
                    // On error the grid is hidden again so the message appears in its place.
                    txtSQLOdpoved.Visible = true;
                    dataGridViewSQLResponse.Visible = false;
                    txtSQLOdpoved.Text = "Chyba v SQL dotazu";
                }
            }
            else if (optNonQuery.Checked == true)
            {
                txtSQLOdpoved.Visible = true;
                dataGridViewSQLResponse.Visible = false;
                try
                {
                    myCMD.ExecuteNonQuery();
                    myCMD.Dispose();
                    txtSQLOdpoved.Text = "SQL příkaz byl úspěšně proveden";
                }
                catch
                {
                    txtSQLOdpoved.Text = "SQL příkaz se nepodařilo provést";
                }
            }
            connectionObject.Close();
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

        private System.Windows.Forms.Label lblCS;
        private System.Windows.Forms.GroupBox grpTypSQLDotazu;
        private System.Windows.Forms.RadioButton optNonQuery;
        private System.Windows.Forms.RadioButton optReader;
        private System.Windows.Forms.TextBox txtSQLDotaz;
        private System.Windows.Forms.TextBox txtSQLOdpoved;
        private System.Windows.Forms.Label lblSQLDotaz;
        private System.Windows.Forms.Label lblSQLOdpoved;
        private System.Windows.Forms.TextBox txtCS;
        private System.Windows.Forms.Button btnRunSQL;
        private System.Windows.Forms.DataGridView dataGridViewSQLResponse;

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SQLCommander));
            lblCS = new System.Windows.Forms.Label();
            grpTypSQLDotazu = new System.Windows.Forms.GroupBox();
            optNonQuery = new System.Windows.Forms.RadioButton();
            optReader = new System.Windows.Forms.RadioButton();
            txtSQLDotaz = new System.Windows.Forms.TextBox();
            txtSQLOdpoved = new System.Windows.Forms.TextBox();
            lblSQLDotaz = new System.Windows.Forms.Label();
            lblSQLOdpoved = new System.Windows.Forms.Label();
            txtCS = new System.Windows.Forms.TextBox();
            btnRunSQL = new System.Windows.Forms.Button();
            dataGridViewSQLResponse = new System.Windows.Forms.DataGridView();
            grpTypSQLDotazu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewSQLResponse).BeginInit();
            SuspendLayout();
            // 
            // lblCS
            // 
            lblCS.AutoSize = true;
            lblCS.Location = new Point(9, 33);
            lblCS.Name = "lblCS";
            lblCS.Size = new Size(91, 13);
            lblCS.TabIndex = 1;
            lblCS.Text = "Connection String";
            // 
            // grpTypSQLDotazu
            // 
            grpTypSQLDotazu.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            grpTypSQLDotazu.Controls.Add(optNonQuery);
            grpTypSQLDotazu.Controls.Add(optReader);
            grpTypSQLDotazu.Location = new Point(603, 19);
            grpTypSQLDotazu.Name = "grpTypSQLDotazu";
            grpTypSQLDotazu.Size = new Size(175, 38);
            grpTypSQLDotazu.TabIndex = 2;
            grpTypSQLDotazu.TabStop = false;
            grpTypSQLDotazu.Text = "Typ SQL dotazu";
            // 
            // optNonQuery
            // 
            optNonQuery.AutoSize = true;
            optNonQuery.Location = new Point(91, 15);
            optNonQuery.Name = "optNonQuery";
            optNonQuery.Size = new Size(76, 17);
            optNonQuery.TabIndex = 1;
            optNonQuery.TabStop = true;
            optNonQuery.Text = "Non Query";
            optNonQuery.UseVisualStyleBackColor = true;
            // 
            // optReader
            // 
            optReader.AutoSize = true;
            optReader.Location = new Point(14, 15);
            optReader.Name = "optReader";
            optReader.Size = new Size(60, 17);
            optReader.TabIndex = 0;
            optReader.TabStop = true;
            optReader.Text = "Reader";
            optReader.UseVisualStyleBackColor = true;
            // 
            // txtSQLDotaz
            // 
            txtSQLDotaz.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtSQLDotaz.Location = new Point(12, 81);
            txtSQLDotaz.Multiline = true;
            txtSQLDotaz.Name = "txtSQLDotaz";
            txtSQLDotaz.ScrollBars = ScrollBars.Both;
            txtSQLDotaz.Size = new Size(766, 192);
            txtSQLDotaz.TabIndex = 3;
            txtSQLDotaz.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(txtSQLDotaz_PreviewKeyDown);
            // 
            // txtSQLOdpoved
            // 
            txtSQLOdpoved.BackColor = SystemColors.Control;
            txtSQLOdpoved.BorderStyle = BorderStyle.None;
            txtSQLOdpoved.Location = new Point(12, 296);
            txtSQLOdpoved.Multiline = true;
            txtSQLOdpoved.Name = "txtSQLOdpoved";
            txtSQLOdpoved.Size = new Size(766, 218);
            txtSQLOdpoved.TabIndex = 4;
            txtSQLOdpoved.Visible = false;
            // 
            // lblSQLDotaz
            // 
            lblSQLDotaz.AutoSize = true;
            lblSQLDotaz.Location = new Point(11, 65);
            lblSQLDotaz.Name = "lblSQLDotaz";
            lblSQLDotaz.Size = new Size(57, 13);
            lblSQLDotaz.TabIndex = 5;
            lblSQLDotaz.Text = "SQL dotaz";
            // 
            // lblSQLOdpoved
            // 
            lblSQLOdpoved.AutoSize = true;
            lblSQLOdpoved.Location = new Point(11, 280);
            lblSQLOdpoved.Name = "lblSQLOdpoved";
            lblSQLOdpoved.Size = new Size(75, 13);
            lblSQLOdpoved.TabIndex = 6;
            lblSQLOdpoved.Text = "SQL odpověď";
            // 
            // txtCS
            // 
            txtCS.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtCS.Location = new Point(102, 30);
            txtCS.Name = "txtCS";
            txtCS.Size = new Size(496, 20);
            txtCS.TabIndex = 7;
            // 
            // btnRunSQL
            // 
            btnRunSQL.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnRunSQL.Location = new Point(719, 275);
            btnRunSQL.Name = "btnRunSQL";
            btnRunSQL.Size = new Size(59, 21);
            btnRunSQL.TabIndex = 8;
            btnRunSQL.Text = "Run SQL";
            btnRunSQL.UseVisualStyleBackColor = true;
            btnRunSQL.Click += new System.EventHandler(btnRunSQL_Click);
            // 
            // dataGridViewSQLResponse
            // 
            dataGridViewSQLResponse.AllowUserToAddRows = false;
            dataGridViewSQLResponse.AllowUserToDeleteRows = false;
            dataGridViewSQLResponse.AllowUserToOrderColumns = true;
            dataGridViewSQLResponse.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            dataGridViewSQLResponse.BackgroundColor = SystemColors.Control;
            dataGridViewSQLResponse.BorderStyle = BorderStyle.None;
            dataGridViewSQLResponse.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewSQLResponse.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridViewSQLResponse.Location = new Point(12, 296);
            dataGridViewSQLResponse.Name = "dataGridViewSQLResponse";
            dataGridViewSQLResponse.Size = new Size(766, 217);
            dataGridViewSQLResponse.TabIndex = 9;
            // 
            // frmNastaveni_SQLCommander
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(790, 525);
            Controls.Add(btnRunSQL);
            Controls.Add(lblSQLOdpoved);
            Controls.Add(lblSQLDotaz);
            Controls.Add(txtSQLDotaz);
            Controls.Add(grpTypSQLDotazu);
            Controls.Add(dataGridViewSQLResponse);
            Controls.Add(txtCS);
            Controls.Add(lblCS);
            Controls.Add(txtSQLOdpoved);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmNastaveni_SQLCommander";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SQL Commander";
            Load += new System.EventHandler(frmNastaveni_SQLCommander_Load);
            grpTypSQLDotazu.ResumeLayout(false);
            grpTypSQLDotazu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewSQLResponse).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
