/*
 * Lists bulk-insert batches from tblHromadneVlozeniDat with the creating user's name and the count
 * of tblPrichodyOdchody rows carrying each batch ID, newest first. The Load event fills the grid
 * through ZobrazHromadneVlozeniDat, which also reloads it after a delete. Double-click or the
 * first menu item opens frmHromadneZobrazeniZaznamu for the selected batch, and the second item
 * deletes the batch after a permission check and confirmation. Both actions read the ID from the
 * hidden first column, so the SELECT column order must stay fixed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using mirator;

namespace RalnoRia
{
public class frmHromadneVlozeneZaznamy : Form
{
	private IContainer components;
	private DataGridView dataGridView_Log;
	private ContextMenuStrip contextMenuStrip_HromadneVlozeneZaznamy;
	private ToolStripMenuItem contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy;
	private ToolStripMenuItem contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy;

	public frmHromadneVlozeneZaznamy()
	{
		this.InitializeComponent();
	}

	private void frmLog_HromadneVlozeneZaznamy_Load(object sender, EventArgs e)
	{
		this.ZobrazHromadneVlozeniDat();
	}

	private void ZobrazHromadneVlozeniDat()
	{
		string strSql = string.Empty;
		string strConnString = ClassGlobalniPromenne.gstrConnectionString;
		// The LEFT OUTER JOIN keeps batches whose creator has no matching user row, leaving their
		// user cell empty; the correlated subquery yields 0 for a batch with no rows.
		var daParovani = new SqlDataAdapter("SELECT HromadneVlozeniID, DatumCasVlozeni, tblUzivatele.UzivatelJmeno, (SELECT COUNT(HromadneVlozeniID) FROM tblPrichodyOdchody WHERE HromadneVlozeniID=tblHromadneVlozeniDat.HromadneVlozeniID) AS Pocet FROM tblHromadneVlozeniDat LEFT OUTER JOIN tblUzivatele ON tblHromadneVlozeniDat.VytvorilUzivatelID = tblUzivatele.UzivatelID ORDER BY" + "[tblHromadneVlozeniDat].[DatumCasVlozeni] DESC", strConnString);
		var dsParovani = new DataSet();
		dsParovani.Tables.Add("log_grupenadd");
		daParovani.Fill(dsParovani, "log_grupenadd");
		dataGridView_Log.DataSource = dsParovani;
		dataGridView_Log.DataMember = "log_grupenadd";
		// Columns are addressed by position in SELECT order: 0 ID (hidden but still read by the
		// handlers), 1 timestamp, 2 user, 3 count.
		DataGridViewColumn col;
		col = dataGridView_Log.Columns[0];
		col.Visible = false;
		col.Name = "HromadneVlozeniID";
		col.HeaderText = "HromadneVlozeniID";
		col = dataGridView_Log.Columns[1];
		col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		col.HeaderText = "Datum a čas vložení";
		col.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
		col = dataGridView_Log.Columns[2];
		col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		col.HeaderText = "Uživatel";
		col = dataGridView_Log.Columns[3];
		col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		col.HeaderText = "Počet záznamů";
	}

	private void dataGridView_Log_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		Other.DataGridView_RightMouseDown(dataGridView_Log, e);
	}


	private void contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy_Click(object sender, EventArgs e)
	{
		if (!ClassSpolecneMetody.PravoUzivatele(8, true))
			return;
		if (dataGridView_Log.CurrentRow == null)
			return;
		int intHromadneVlozeniID = Convert.ToInt32(dataGridView_Log.Rows[dataGridView_Log.CurrentRow.Index].Cells[0].Value);
		string strHromadneVlozeniCas= dataGridView_Log.Rows[dataGridView_Log.CurrentRow.Index].Cells[1].Value.ToString();
		string strPocet = dataGridView_Log.Rows[dataGridView_Log.CurrentRow.Index].Cells[3].Value.ToString();
		// No is the default button, so pressing Enter does not delete.
		var response = MessageBox.Show("Opravdu chcete smazat všech " + strPocet + " hromadně vložených záznamů dne " + strHromadneVlozeniCas + "?", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
		if (response == DialogResult.No)
		{
			return;
		}

		// The DELETE targets the batch row by its ID; on failure the grid is not reloaded.
		if (!ClassSpolecneMetody.ExecuteNonQuery("DELETE FROM tblHromadneVlozeniDat WHERE HromadneVlozeniID = " + intHromadneVlozeniID))
		{
			MessageBox.Show("Záznamy se nepodařilo odstranit.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}

		ZobrazHromadneVlozeniDat();
	}

	private void ZobrazHromadneVlozeneZaznamy()
	{
		if (!ClassSpolecneMetody.PravoUzivatele(2, true))
			return;
		if (dataGridView_Log.CurrentRow == null)
			return;
		int intHromadneVlozeniID = Convert.ToInt32(dataGridView_Log.Rows[dataGridView_Log.CurrentRow.Index].Cells[0].Value);
		var frmHromadneZobraziZaznamu = new frmHromadneZobrazeniZaznamu();
		frmHromadneZobraziZaznamu.intHromadneVlozeniID = intHromadneVlozeniID;
		frmHromadneZobraziZaznamu.ShowDialog();
		if (frmHromadneZobraziZaznamu.bolRefreshPoDelete)
		{
			// The index is saved first because reloading rebinds the grid and resets its current
			// row; the same position is then reselected and scrolled into view.
			int intSelectedRowIndex = dataGridView_Log.CurrentRow.Index;
			ZobrazHromadneVlozeniDat();
			dataGridView_Log.Rows[intSelectedRowIndex].Selected = true;
			dataGridView_Log.FirstDisplayedScrollingRowIndex = intSelectedRowIndex;
			dataGridView_Log.Focus();
		}

		// A form shown with ShowDialog is not disposed on close, so it is disposed here after its
		// flag has been read.
		frmHromadneZobraziZaznamu.Dispose();
	}

		private void contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy_Click(object sender, EventArgs e)
	{
		ZobrazHromadneVlozeneZaznamy();
	}

	private void DataGridView_Log_DoubleClick(object sender, EventArgs e)
	{
		ZobrazHromadneVlozeneZaznamy();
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
	/// Makes the grid read-only with single full-row selection, attaches the context menu and wires
	/// the grid, menu and Load handlers.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.dataGridView_Log = new DataGridView();
		this.contextMenuStrip_HromadneVlozeneZaznamy = new ContextMenuStrip(this.components);
		this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy = new ToolStripMenuItem();
		this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy = new ToolStripMenuItem();
		((ISupportInitialize)this.dataGridView_Log).BeginInit();
		this.contextMenuStrip_HromadneVlozeneZaznamy.SuspendLayout();
		this.SuspendLayout();
		// 
		// dataGridView_Log
		// 
		this.dataGridView_Log.AllowUserToAddRows = false;
		this.dataGridView_Log.AllowUserToDeleteRows = false;
		this.dataGridView_Log.AllowUserToResizeColumns = false;
		this.dataGridView_Log.AllowUserToResizeRows = false;
		this.dataGridView_Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.dataGridView_Log.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView_Log.ContextMenuStrip = this.contextMenuStrip_HromadneVlozeneZaznamy;
		this.dataGridView_Log.Location = new Point(12, 12);
		this.dataGridView_Log.MultiSelect = false;
		this.dataGridView_Log.Name = "dataGridView_Log";
		this.dataGridView_Log.ReadOnly = true;
		this.dataGridView_Log.RowHeadersVisible = false;
		this.dataGridView_Log.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.dataGridView_Log.Size = new Size(461, 547);
		this.dataGridView_Log.TabIndex = 2;
		this.dataGridView_Log.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView_Log_CellMouseDown);
		this.dataGridView_Log.DoubleClick += new EventHandler(this.DataGridView_Log_DoubleClick);
		// 
		// contextMenuStrip_HromadneVlozeneZaznamy
		// 
		this.contextMenuStrip_HromadneVlozeneZaznamy.Items.AddRange(new ToolStripItem[] {
			this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy,
			this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy});
		this.contextMenuStrip_HromadneVlozeneZaznamy.Name = "contextMenuStrip_HromadneVlozeneZaznamy";
		this.contextMenuStrip_HromadneVlozeneZaznamy.Size = new Size(320, 48);
		// 
		// contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy
		// 
		this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy.Name = "contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy";
		this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy.Size = new Size(319, 22);
		this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy.Text = "Zobrazit vložené záznamy";
		this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy.Click += new EventHandler(this.contextMenuStrip_HromadneVlozeneZaznamy_ZobrazitZaznamy_Click);
		// 
		// contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy
		// 
		this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy.Name = "contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy";
		this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy.Size = new Size(319, 22);
		this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy.Text = "Odstranit všechny hromadně vložené záznamy";
		this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy.Click += new EventHandler(this.contextMenuStrip_HromadneVlozeneZaznamy_OdstranitZaznamy_Click);
		// 
		// frmHromadneVlozeneZaznamy
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(485, 571);
		this.Controls.Add(this.dataGridView_Log);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmHromadneVlozeneZaznamy";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Hromadně vložené záznamy";
		this.Load += new EventHandler(this.frmLog_HromadneVlozeneZaznamy_Load);
		((ISupportInitialize)this.dataGridView_Log).EndInit();
		this.contextMenuStrip_HromadneVlozeneZaznamy.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
