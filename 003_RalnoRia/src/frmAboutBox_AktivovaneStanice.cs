/*
 * A dialog that lists the rows of tblAktivace (station name, hash, activation time) in a read-only
 * grid and lets the user deactivate one of them from the grid's context menu. Loading the form
 * fills the grid. The menu handler first checks user right 116 and
 * ClassSpolecneMetody.DataGridViewVicenasobnyVyber. It then reads the hidden hash and the name
 * from the current row and asks for confirmation. After that it calls
 * ClassLicence.DektivaceStanice and refills the grid when that returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using mirator;



namespace RalnoRia
{
	public class frmAboutBox_AktivovaneStanice : Form
	{
		private IContainer components;

		private DataGridView dataGridView_AktivovaneStanice;

		private ContextMenuStrip contextMenuStrip_frmAboutBox_AktivovaneStanice;

		private ToolStripMenuItem contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici;

		private DataGridViewTextBoxColumn colHash;

		private DataGridViewTextBoxColumn colNazevStanice;

		private DataGridViewTextBoxColumn colDatumAktivace;

		public frmAboutBox_AktivovaneStanice()
		{
			this.InitializeComponent();
		}

		private void frmAboutBox_AktivovaneStanice_Load(object sender, EventArgs e)
		{
			this.NaplnSeznamAktivovanychStanic();
		}

		private void NaplnSeznamAktivovanychStanic()
		{
			// These are declared outside the loop, so a NULL column keeps the previous row's
			// value; before the first row it is an empty string or DateTime.MinValue.
			string strHash = string.Empty;
			string strNazevStanice = string.Empty;
			DateTime dtAktivace = DateTime.MinValue;
			// Clearing first lets the method run again after a deactivation without duplicating
			// rows.
			this.dataGridView_AktivovaneStanice.Rows.Clear();
			string cmdText = "SELECT NazevStanice, Hash, TS_Aktivace FROM tblAktivace ORDER BY TS_Aktivace";
			SqlConnection sqlConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
			sqlConnection.Open();
			using (SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection))
			{
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read())
				{
					if (sqlDataReader["NazevStanice"] != System.DBNull.Value)
					{
						strNazevStanice = Convert.ToString(sqlDataReader["NazevStanice"]);
					}
					if (sqlDataReader["Hash"] != System.DBNull.Value)
					{
						strHash = Convert.ToString(sqlDataReader["Hash"]);
					}
					if (sqlDataReader["TS_Aktivace"] != System.DBNull.Value)
					{
						dtAktivace = Convert.ToDateTime(sqlDataReader["TS_Aktivace"]);
					}
					// The value order must match the column order set in InitializeComponent:
					// colHash, colNazevStanice, colDatumAktivace.
					this.dataGridView_AktivovaneStanice.Rows.Add(new object[]
					{
						strHash,
						strNazevStanice,
						dtAktivace
					});
				}
				sqlDataReader.Close();
			}
			sqlConnection.Close();
			// On an empty result Rows[0] throws, and the empty catch ignores it.
			try
			{
				this.dataGridView_AktivovaneStanice.Rows[0].Selected = true;
			}
			catch
			{
			}
		}

		private void dataGridView_Log_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			Other.DataGridView_RightMouseDown(this.dataGridView_AktivovaneStanice, e);
		}

		private void deaktivovatStaniciToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!ClassSpolecneMetody.PravoUzivatele(116, true))
			{
				return;
			}
			if (ClassSpolecneMetody.DataGridViewVicenasobnyVyber(this.dataGridView_AktivovaneStanice, true))
			{
				return;
			}
			string strHash = string.Empty;
			string strNazevStanice = string.Empty;
			try
			{
				// If CurrentRow is null the indexer throws; the catch resets both strings, so the
				// check below skips the dialog.
				strHash = Convert.ToString(this.dataGridView_AktivovaneStanice["colHash", this.dataGridView_AktivovaneStanice.CurrentRow.Index].Value);
				strNazevStanice = Convert.ToString(this.dataGridView_AktivovaneStanice["colNazevStanice", this.dataGridView_AktivovaneStanice.CurrentRow.Index].Value);
			}
			catch
			{
				strHash = string.Empty;
				strNazevStanice = string.Empty;
			}
			if (!string.IsNullOrEmpty(strHash) && !string.IsNullOrEmpty(strNazevStanice))
			{
				// Button2 makes No the default answer.
				DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Opravdu chcete deaktivovat stanici '" + strNazevStanice + "'?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				// Short-circuit evaluation means the deactivation runs only after Yes, and the
				// grid is refilled only when it reports success.
				if (dialogResult == DialogResult.Yes && ClassLicence.DektivaceStanice(strHash))
				{
					this.NaplnSeznamAktivovanychStanic();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// colHash is hidden but still holds the value read by the deactivate handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.dataGridView_AktivovaneStanice = new DataGridView();
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice = new ContextMenuStrip(this.components);
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici = new ToolStripMenuItem();
			this.colHash = new DataGridViewTextBoxColumn();
			this.colNazevStanice = new DataGridViewTextBoxColumn();
			this.colDatumAktivace = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.dataGridView_AktivovaneStanice).BeginInit();
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice.SuspendLayout();
			base.SuspendLayout();
			this.dataGridView_AktivovaneStanice.AllowUserToAddRows = false;
			this.dataGridView_AktivovaneStanice.AllowUserToDeleteRows = false;
			this.dataGridView_AktivovaneStanice.AllowUserToResizeColumns = false;
			this.dataGridView_AktivovaneStanice.AllowUserToResizeRows = false;
			this.dataGridView_AktivovaneStanice.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dataGridView_AktivovaneStanice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_AktivovaneStanice.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colHash,
				this.colNazevStanice,
				this.colDatumAktivace
			});
			this.dataGridView_AktivovaneStanice.ContextMenuStrip = this.contextMenuStrip_frmAboutBox_AktivovaneStanice;
			this.dataGridView_AktivovaneStanice.Location = new System.Drawing.Point(12, 12);
			this.dataGridView_AktivovaneStanice.MultiSelect = false;
			this.dataGridView_AktivovaneStanice.Name = "dataGridView_AktivovaneStanice";
			this.dataGridView_AktivovaneStanice.ReadOnly = true;
			this.dataGridView_AktivovaneStanice.RowHeadersVisible = false;
			this.dataGridView_AktivovaneStanice.ScrollBars = ScrollBars.Vertical;
			this.dataGridView_AktivovaneStanice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_AktivovaneStanice.Size = new System.Drawing.Size(325, 255);
			this.dataGridView_AktivovaneStanice.TabIndex = 1;
			this.dataGridView_AktivovaneStanice.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView_Log_CellMouseDown);
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice.Items.AddRange(new ToolStripItem[]
			{
				this.contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici
			});
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice.Name = "contextMenuStrip_";
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice.Size = new System.Drawing.Size(174, 26);
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici.Name = "contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici";
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici.Size = new System.Drawing.Size(173, 22);
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici.Text = "Deaktivovat stanici";
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice_DeaktivovatStanici.Click += new System.EventHandler(this.deaktivovatStaniciToolStripMenuItem_Click);
			this.colHash.HeaderText = "Hash";
			this.colHash.Name = "colHash";
			this.colHash.ReadOnly = true;
			this.colHash.Visible = false;
			this.colNazevStanice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colNazevStanice.HeaderText = "Název stanice";
			this.colNazevStanice.Name = "colNazevStanice";
			this.colNazevStanice.ReadOnly = true;
			dataGridViewCellStyle.Format = "G";
			dataGridViewCellStyle.NullValue = null;
			this.colDatumAktivace.DefaultCellStyle = dataGridViewCellStyle;
			this.colDatumAktivace.HeaderText = "Datum aktivace";
			this.colDatumAktivace.Name = "colDatumAktivace";
			this.colDatumAktivace.ReadOnly = true;
			this.colDatumAktivace.Width = 130;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(349, 279);
			base.Controls.Add(this.dataGridView_AktivovaneStanice);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmAboutBox_AktivovaneStanice";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Aktivované stanice";
			base.Load += new System.EventHandler(this.frmAboutBox_AktivovaneStanice_Load);
			((System.ComponentModel.ISupportInitialize)this.dataGridView_AktivovaneStanice).EndInit();
			this.contextMenuStrip_frmAboutBox_AktivovaneStanice.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
