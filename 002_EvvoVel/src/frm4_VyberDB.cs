/*
 * A dialog that lists the databases on the configured SQL Server and lets the user pick one. Load
 * fills the list using the server-wide connection string. OK, Storno or a double-click closes the
 * dialog with a DialogResult, and the caller can then read lstSeznamDB.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace EvvoVel
{
    /// <summary>Výběr existující databáze ze seznamu databází zadaného SQL Serveru (tlačítko "..." na straně 3/5).</summary>
    public partial class frm4_VyberDB : Form
    {
        public frm4_VyberDB()
        {
            InitializeComponent();
        }

        private void frm4_VyberDB_Load(object sender, EventArgs e)
        {
            DoplnSeznamDB();
        }

        // Naplní seznam uživatelských databází SQL Serveru (bez systémových databází)
        private void DoplnSeznamDB()
        {
            // The four system databases are left out, so only user databases appear, in
            // alphabetical order by name.
            string strSQL = "SELECT name FROM master.dbo.sysdatabases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') ORDER BY name";

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (SqlConnection cn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionStringAllDB))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand(strSQL, cn))
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            lstSeznamDB.Items.Add(dr["name"].ToString());
                        }
                    }
                }
            }
            catch
            {
                // Any failure, such as an unreachable server or a refused login, only shows a
                // message. The list then keeps the names already added, possibly none.
                MessageBox.Show("Nepodařilo se načíst seznam databází z SQL Serveru.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        private void lstSeznamDB_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no selected item does nothing. With an item selected, it closes
            // the dialog as OK, the same as the OK button.
            if (lstSeznamDB.SelectedItem != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
