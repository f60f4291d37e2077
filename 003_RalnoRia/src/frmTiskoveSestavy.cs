/*
 * Windows Forms dialog that lists print reports in a tree, shows the chosen report's description,
 * and prints or previews it with an optional date and time footer. On Load the tree is filled for
 * intFormID through ClassTisky, which also returns the starting report ID. Selecting a node
 * updates intAktualniTiskovaSestavaID, and btnTisk and btnNahled pass that ID, the all-employees
 * choice and the footer text to ClassTisky.TiskTiskoveSetsavy. The footer choice is read from a
 * user setting at load and written back as 0, 1 or 2 when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
	public class frmTiskoveSestavy : Form
	{
		/// <summary>
		/// Stays true until the end of Load, so tree selection events raised while the tree is
		/// being filled are ignored.
		/// </summary>
		private bool bolFormIsLoading = true;

		/// <summary>
		/// Set only in Validating; AfterSelect restores this node's colors once a different node is
		/// selected.
		/// </summary>
		public TreeNode previousSelectedNode;

		/// <summary>
		/// ID of the report to print; 0 means no report, which DoplnPopisSestavyAZobrazVolbyTisku
		/// skips.
		/// </summary>
		private int intAktualniTiskovaSestavaID;

		private IContainer components;

		private TreeView treeView_TiskoveSestavy;

		internal Panel PanelBtn;

		private Button btnNahled;

		private Button btnTisk;

		private TextBox txtPopisSestavy;

		private GroupBox grpDatmCasZapatiTisku;

		private CheckBox chkCasTisku;

		private CheckBox chkDatumTisku;

		private TextBox txtCasTisku;

		internal TextBox txtDatumTisku;

		internal DateTimePicker dtpDatumTisku;

		private GroupBox grpVolbaTiskuHromadnyTisk;

		private RadioButton optTiskVybranehoZamestnance;

		private RadioButton optTisknoutVsechnyZamestnance;

		private ErrorProvider errorProvider_frmTiskoveSestavy;

		private ErrorProvider warningProvider_frmTiskoveSestavy;
        /// <summary>
        /// Set by the caller before showing; at 0 or less the tree is not filled and the current ID
        /// stays 0.
        /// </summary>
        public int intFormID { get; set; }

        public frmTiskoveSestavy()
		{
			InitializeComponent();
		}

		private void frmTiskoveSestavy_Load(object sender, EventArgs e)
		{
			if (intFormID > 0)
			{
				intAktualniTiskovaSestavaID = RalnoRia.ClassTisky.NaplnTreeViewTiskoveSestavy(treeView_TiskoveSestavy, intFormID);
			}
			dtpDatumTisku.Value = DateTime.Today;
			DoplnDatumTisku();
			// Runs after the date text is filled, because unchecking chkDatumTisku here fires its
			// CheckedChanged, which clears that text.
			NastavDatumCasTiskuDleUzivatelskeVolby();
			bolFormIsLoading = false;
		}

		private void NastavDatumCasTiskuDleUzivatelskeVolby()
		{
			// 0 means date only, 1 date and time, 2 neither, matching FormClosed; any other value
			// keeps the designer defaults.
			switch (Convert.ToInt32(RalnoRia.ClassSpolecneMetody.CtiUzivatelskeNastaveni("ZapatiSestavyDatumCas", "int")))
			{
			case 0:
				chkDatumTisku.Checked = true;
				chkCasTisku.Checked = false;
				// Disabled directly because chkCasTisku may already be unchecked, and then its
				// CheckedChanged does not run.
				txtCasTisku.Enabled = false;
				break;
			case 1:
				chkDatumTisku.Checked = true;
				chkCasTisku.Checked = true;
				break;
			case 2:
				chkDatumTisku.Checked = false;
				chkCasTisku.Checked = false;
				txtDatumTisku.Enabled = false;
				txtCasTisku.Enabled = false;
				break;
			}
		}

		private void DoplnDatumTisku()
		{
			txtDatumTisku.Text = $"{dtpDatumTisku.Value:d. M. yyyy}";
		}

		private void DoplnCasTisku()
		{
		}

		private void treeView_TiskoveSestavy_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Resets the outgoing node's colors before the selection moves.
			if (!bolFormIsLoading && treeView_TiskoveSestavy.SelectedNode != null)
			{
				TreeView treeView = (TreeView)sender;
				treeView.SelectedNode.BackColor = SystemColors.Control;
				treeView.SelectedNode.ForeColor = SystemColors.WindowText;
			}
		}

		private void treeView_TiskoveSestavy_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (bolFormIsLoading)
			{
				return;
			}
			TreeView treeView = (TreeView)sender;
			treeView.SelectedNode.BackColor = SystemColors.Highlight;
			treeView.SelectedNode.ForeColor = SystemColors.HighlightText;
            try
            {
                // A null Tag converts to 0 and a non-numeric one is caught, so either case leaves
                // no current report.
                intAktualniTiskovaSestavaID = Convert.ToInt32(treeView.SelectedNode.Tag);
            }
            catch
            {
                intAktualniTiskovaSestavaID = 0;
            }
            if (previousSelectedNode != null && previousSelectedNode != treeView.SelectedNode)
            {
                // Set the previously selected item back to the normal color
                previousSelectedNode.BackColor = treeView_TiskoveSestavy.BackColor;
                previousSelectedNode.ForeColor = treeView_TiskoveSestavy.ForeColor;
            }
            // When the ID is 0 the previous description and options stay on screen.
            DoplnPopisSestavyAZobrazVolbyTisku(intAktualniTiskovaSestavaID);
		}

		/// <summary>
		/// When focus leaves the tree, the selected node keeps highlight colors and is remembered
		/// for the next AfterSelect.
		/// </summary>
		private void treeView_TiskoveSestavy_Validating(object sender, CancelEventArgs e)
		{
			if (treeView_TiskoveSestavy.SelectedNode == null)
			{
				return;
			}
			treeView_TiskoveSestavy.SelectedNode.BackColor = SystemColors.Highlight;
			treeView_TiskoveSestavy.SelectedNode.ForeColor = Color.White;
			previousSelectedNode = treeView_TiskoveSestavy.SelectedNode;
		}

		private void DoplnPopisSestavyAZobrazVolbyTisku(int intTiskovaSestavaID)
		{
			if (intTiskovaSestavaID != 0)
			{
				RalnoRia.ClassTisky.TiskovaSestava tiskovaSestava = new RalnoRia.ClassTisky.TiskovaSestava(intAktualniTiskovaSestavaID);
				txtPopisSestavy.Text = tiskovaSestava.strPopisSestavy;
				if (tiskovaSestava.bolHromadnyTisk)
				{
					grpVolbaTiskuHromadnyTisk.Visible = true;
					// Both branches pick the single-employee option, so each newly chosen report
					// starts from that choice.
					optTiskVybranehoZamestnance.Select();
				}
				else
				{
					grpVolbaTiskuHromadnyTisk.Visible = false;
					optTiskVybranehoZamestnance.Select();
				}
			}
		}

		private void btnTisk_Click(object sender, EventArgs e)
		{
			TiskVybraneSestavy(bolNahledTisku: false);
		}

		private void btnNahled_Click(object sender, EventArgs e)
		{
			TiskVybraneSestavy(bolNahledTisku: true);
		}

		private void TiskVybraneSestavy(bool bolNahledTisku)
		{
			bool bolTiskVsechnyZamestnance = false;
			if (optTisknoutVsechnyZamestnance.Checked)
			{
				bolTiskVsechnyZamestnance = true;
			}
			RalnoRia.ClassTisky.TiskTiskoveSetsavy(intAktualniTiskovaSestavaID, bolNahledTisku, bolTiskVsechnyZamestnance, DatumCasTisku());
		}

		/// <summary>
		/// Returns an empty string when the date is unchecked; otherwise it returns the date text,
		/// followed by a space and the time text if the time is checked.
		/// </summary>
		private string DatumCasTisku()
		{
			string text = string.Empty;
			if (chkDatumTisku.Checked)
			{
				text = txtDatumTisku.Text;
				if (chkCasTisku.Checked)
				{
					text = text + " " + txtCasTisku.Text;
				}
			}
			return text;
		}

		private void txtCasTisku_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus to the next tab stop and the key is swallowed.
			if (e.KeyChar == Convert.ToChar(Keys.Return))
			{
				SelectNextControl(base.ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
				e.Handled = true;
			}
		}

		private void txtCasTisku_Validating(object sender, CancelEventArgs e)
		{
			CheckData.TimeSpanField("H:mm", errorProvider_frmTiskoveSestavy, sender, e);
		}

		private void txtCasTisku_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtDatumTisku_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				// Enter is swallowed and a Tab keystroke is sent instead, moving focus on.
				SendKeys.Send("{TAB}");
			}
		}

		private void txtDatumTisku_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtDatumTisku_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(txtDatumTisku.Text))
			{
				errorProvider_frmTiskoveSestavy.SetError(txtDatumTisku, "Datum musí být zadáno");
				// Cancelling keeps focus in the box until a date is typed.
				e.Cancel = true;
			}
			else
			{
				CheckData.DateField(DateTime.Today, "d. M. yyyy", false, 0, false, 0, false, errorProvider_frmTiskoveSestavy, warningProvider_frmTiskoveSestavy, sender, e);
			}
		}

		private void dtpDatumTisku_CloseUp(object sender, EventArgs e)
		{
			// The picker sits at the same spot as the text box, so closing its dropdown rewrites
			// the text.
			txtDatumTisku.Text = $"{dtpDatumTisku.Value:d. M. yyyy}";
		}

		private void chkDatumTisku_CheckedChanged(object sender, EventArgs e)
		{
			if (chkDatumTisku.CheckState == CheckState.Checked)
			{
				txtDatumTisku.Text = $"{dtpDatumTisku.Value:d. M. yyyy}";
				txtDatumTisku.Enabled = true;
				dtpDatumTisku.Enabled = true;
				chkCasTisku.Enabled = true;
				return;
			}
			txtDatumTisku.Text = string.Empty;
			txtDatumTisku.Enabled = false;
			dtpDatumTisku.Enabled = false;
			chkCasTisku.Enabled = false;
			chkCasTisku.Checked = false;
			txtCasTisku.Enabled = false;
			txtCasTisku.Text = string.Empty;
		}

		private void chkCasTisku_CheckedChanged(object sender, EventArgs e)
		{
			if (chkCasTisku.CheckState == CheckState.Checked)
			{
				// Fills in the current time in 24-hour form, so 2:05 PM gives "14:05".
				txtCasTisku.Text = $"{DateTime.Now:HH:mm}";
				txtCasTisku.Enabled = true;
			}
			else
			{
				txtCasTisku.Text = string.Empty;
				txtCasTisku.Enabled = false;
			}
		}

		private void txtDatumTisku_Validated(object sender, EventArgs e)
		{
			DateTime? dateTime = null;
			CultureInfo provider = new CultureInfo("cs-CZ");
			try
			{
				// Parses with Czech culture and copies the result to the picker; text that cannot
				// be parsed leaves the picker unchanged.
				dateTime = Convert.ToDateTime(txtDatumTisku.Text, provider);
				dtpDatumTisku.Value = dateTime.Value;
			}
			catch
			{
			}
		}

		private void frmTiskoveSestavy_Shown(object sender, EventArgs e)
		{
			// Repeats the description lookup for the ID from Load, which AfterSelect ignored while
			// bolFormIsLoading was true.
			if (intAktualniTiskovaSestavaID > 0)
			{
				DoplnPopisSestavyAZobrazVolbyTisku(intAktualniTiskovaSestavaID);
			}
		}

		private void frmTiskoveSestavy_FormClosed(object sender, FormClosedEventArgs e)
		{
			int value = 0;
			// Time checked without a date cannot arise, because unchecking the date unchecks the
			// time.
			if (chkDatumTisku.Checked && !chkCasTisku.Checked)
			{
				value = 0;
			}
			else if (chkDatumTisku.Checked && chkCasTisku.Checked)
			{
				value = 1;
			}
			else if (!chkDatumTisku.Checked && !chkCasTisku.Checked)
			{
				value = 2;
			}
			RalnoRia.ClassSpolecneMetody.ZapisUzivatelskeNastaveni("ZapatiSestavyDatumCas", value, "int");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTiskoveSestavy));
			this.treeView_TiskoveSestavy = new System.Windows.Forms.TreeView();
			this.PanelBtn = new System.Windows.Forms.Panel();
			this.btnNahled = new System.Windows.Forms.Button();
			this.btnTisk = new System.Windows.Forms.Button();
			this.txtPopisSestavy = new System.Windows.Forms.TextBox();
			this.grpDatmCasZapatiTisku = new System.Windows.Forms.GroupBox();
			this.txtDatumTisku = new System.Windows.Forms.TextBox();
			this.dtpDatumTisku = new System.Windows.Forms.DateTimePicker();
			this.txtCasTisku = new System.Windows.Forms.TextBox();
			this.chkCasTisku = new System.Windows.Forms.CheckBox();
			this.chkDatumTisku = new System.Windows.Forms.CheckBox();
			this.grpVolbaTiskuHromadnyTisk = new System.Windows.Forms.GroupBox();
			this.optTiskVybranehoZamestnance = new System.Windows.Forms.RadioButton();
			this.optTisknoutVsechnyZamestnance = new System.Windows.Forms.RadioButton();
			this.errorProvider_frmTiskoveSestavy = new System.Windows.Forms.ErrorProvider(this.components);
			this.warningProvider_frmTiskoveSestavy = new System.Windows.Forms.ErrorProvider(this.components);
			this.PanelBtn.SuspendLayout();
			this.grpDatmCasZapatiTisku.SuspendLayout();
			this.grpVolbaTiskuHromadnyTisk.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmTiskoveSestavy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmTiskoveSestavy)).BeginInit();
			base.SuspendLayout();
			this.treeView_TiskoveSestavy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.treeView_TiskoveSestavy.BackColor = System.Drawing.SystemColors.Control;
			this.treeView_TiskoveSestavy.Location = new System.Drawing.Point(197, 4);
			this.treeView_TiskoveSestavy.Name = "treeView_TiskoveSestavy";
			this.treeView_TiskoveSestavy.Size = new System.Drawing.Size(348, 288);
			this.treeView_TiskoveSestavy.TabIndex = 261;
			this.treeView_TiskoveSestavy.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(treeView_TiskoveSestavy_BeforeSelect);
			this.treeView_TiskoveSestavy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeView_TiskoveSestavy_AfterSelect);
			this.treeView_TiskoveSestavy.Validating += new System.ComponentModel.CancelEventHandler(treeView_TiskoveSestavy_Validating);
			this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.btnNahled);
			this.PanelBtn.Controls.Add(this.btnTisk);
			this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelBtn.Location = new System.Drawing.Point(554, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new System.Drawing.Size(128, 417);
			this.PanelBtn.TabIndex = 262;
			this.btnNahled.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnNahled.Location = new System.Drawing.Point(7, 70);
			this.btnNahled.Name = "btnNahled";
			this.btnNahled.Size = new System.Drawing.Size(115, 40);
			this.btnNahled.TabIndex = 249;
			this.btnNahled.Text = "Náhled tisku";
			this.btnNahled.UseVisualStyleBackColor = true;
			this.btnNahled.Click += new System.EventHandler(btnNahled_Click);
			this.btnTisk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnTisk.Location = new System.Drawing.Point(7, 24);
			this.btnTisk.Name = "btnTisk";
			this.btnTisk.Size = new System.Drawing.Size(115, 40);
			this.btnTisk.TabIndex = 250;
			this.btnTisk.Text = "Tisk";
			this.btnTisk.UseVisualStyleBackColor = true;
			this.btnTisk.Click += new System.EventHandler(btnTisk_Click);
			this.txtPopisSestavy.BackColor = System.Drawing.SystemColors.Info;
			this.txtPopisSestavy.Location = new System.Drawing.Point(5, 298);
			this.txtPopisSestavy.Multiline = true;
			this.txtPopisSestavy.Name = "txtPopisSestavy";
			this.txtPopisSestavy.ReadOnly = true;
			this.txtPopisSestavy.Size = new System.Drawing.Size(540, 113);
			this.txtPopisSestavy.TabIndex = 263;
			this.grpDatmCasZapatiTisku.Controls.Add(this.txtDatumTisku);
			this.grpDatmCasZapatiTisku.Controls.Add(this.dtpDatumTisku);
			this.grpDatmCasZapatiTisku.Controls.Add(this.txtCasTisku);
			this.grpDatmCasZapatiTisku.Controls.Add(this.chkCasTisku);
			this.grpDatmCasZapatiTisku.Controls.Add(this.chkDatumTisku);
			this.grpDatmCasZapatiTisku.Location = new System.Drawing.Point(5, 24);
			this.grpDatmCasZapatiTisku.Name = "grpDatmCasZapatiTisku";
			this.grpDatmCasZapatiTisku.Size = new System.Drawing.Size(186, 90);
			this.grpDatmCasZapatiTisku.TabIndex = 268;
			this.grpDatmCasZapatiTisku.TabStop = false;
			this.grpDatmCasZapatiTisku.Text = "Datum a čas v zápatí sestavy";
			this.txtDatumTisku.Location = new System.Drawing.Point(83, 28);
			this.txtDatumTisku.Name = "txtDatumTisku";
			this.txtDatumTisku.Size = new System.Drawing.Size(69, 20);
			this.txtDatumTisku.TabIndex = 272;
			this.txtDatumTisku.TabStop = false;
			this.txtDatumTisku.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDatumTisku.TextChanged += new System.EventHandler(txtDatumTisku_TextChanged);
			this.txtDatumTisku.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtDatumTisku_KeyPress);
			this.txtDatumTisku.Validating += new System.ComponentModel.CancelEventHandler(txtDatumTisku_Validating);
			this.txtDatumTisku.Validated += new System.EventHandler(txtDatumTisku_Validated);
			this.dtpDatumTisku.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumTisku.Location = new System.Drawing.Point(83, 28);
			this.dtpDatumTisku.Name = "dtpDatumTisku";
			this.dtpDatumTisku.Size = new System.Drawing.Size(100, 20);
			this.dtpDatumTisku.TabIndex = 273;
			this.dtpDatumTisku.TabStop = false;
			this.dtpDatumTisku.CloseUp += new System.EventHandler(dtpDatumTisku_CloseUp);
			this.txtCasTisku.Location = new System.Drawing.Point(83, 53);
			this.txtCasTisku.Name = "txtCasTisku";
			this.txtCasTisku.Size = new System.Drawing.Size(69, 20);
			this.txtCasTisku.TabIndex = 269;
			this.txtCasTisku.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtCasTisku.TextChanged += new System.EventHandler(txtCasTisku_TextChanged);
			this.txtCasTisku.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCasTisku_KeyPress);
			this.txtCasTisku.Validating += new System.ComponentModel.CancelEventHandler(txtCasTisku_Validating);
			this.chkCasTisku.AutoSize = true;
			this.chkCasTisku.Location = new System.Drawing.Point(4, 55);
			this.chkCasTisku.Name = "chkCasTisku";
			this.chkCasTisku.Size = new System.Drawing.Size(69, 17);
			this.chkCasTisku.TabIndex = 271;
			this.chkCasTisku.Text = "Čas tisku";
			this.chkCasTisku.UseVisualStyleBackColor = true;
			this.chkCasTisku.CheckedChanged += new System.EventHandler(chkCasTisku_CheckedChanged);
			this.chkDatumTisku.AutoSize = true;
			this.chkDatumTisku.Checked = true;
			this.chkDatumTisku.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDatumTisku.Location = new System.Drawing.Point(4, 29);
			this.chkDatumTisku.Name = "chkDatumTisku";
			this.chkDatumTisku.Size = new System.Drawing.Size(82, 17);
			this.chkDatumTisku.TabIndex = 270;
			this.chkDatumTisku.Text = "Datum tisku";
			this.chkDatumTisku.UseVisualStyleBackColor = true;
			this.chkDatumTisku.CheckedChanged += new System.EventHandler(chkDatumTisku_CheckedChanged);
			this.grpVolbaTiskuHromadnyTisk.Controls.Add(this.optTiskVybranehoZamestnance);
			this.grpVolbaTiskuHromadnyTisk.Controls.Add(this.optTisknoutVsechnyZamestnance);
			this.grpVolbaTiskuHromadnyTisk.Location = new System.Drawing.Point(5, 156);
			this.grpVolbaTiskuHromadnyTisk.Name = "grpVolbaTiskuHromadnyTisk";
			this.grpVolbaTiskuHromadnyTisk.Size = new System.Drawing.Size(186, 66);
			this.grpVolbaTiskuHromadnyTisk.TabIndex = 269;
			this.grpVolbaTiskuHromadnyTisk.TabStop = false;
			this.grpVolbaTiskuHromadnyTisk.Text = "Tisknout";
			this.optTiskVybranehoZamestnance.AutoSize = true;
			this.optTiskVybranehoZamestnance.Checked = true;
			this.optTiskVybranehoZamestnance.Location = new System.Drawing.Point(7, 17);
			this.optTiskVybranehoZamestnance.Name = "optTiskVybranehoZamestnance";
			this.optTiskVybranehoZamestnance.Size = new System.Drawing.Size(141, 17);
			this.optTiskVybranehoZamestnance.TabIndex = 1;
			this.optTiskVybranehoZamestnance.TabStop = true;
			this.optTiskVybranehoZamestnance.Text = "vybraného zaměstnance";
			this.optTiskVybranehoZamestnance.UseVisualStyleBackColor = true;
			this.optTisknoutVsechnyZamestnance.AutoSize = true;
			this.optTisknoutVsechnyZamestnance.Location = new System.Drawing.Point(7, 41);
			this.optTisknoutVsechnyZamestnance.Name = "optTisknoutVsechnyZamestnance";
			this.optTisknoutVsechnyZamestnance.Size = new System.Drawing.Size(131, 17);
			this.optTisknoutVsechnyZamestnance.TabIndex = 0;
			this.optTisknoutVsechnyZamestnance.Text = "všechny zaměstnance";
			this.optTisknoutVsechnyZamestnance.UseVisualStyleBackColor = true;
			this.errorProvider_frmTiskoveSestavy.ContainerControl = this;
			this.warningProvider_frmTiskoveSestavy.ContainerControl = this;
			this.warningProvider_frmTiskoveSestavy.Icon = (System.Drawing.Icon)resources.GetObject("warningProvider_frmTiskoveSestavy.Icon");
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(682, 417);
			base.Controls.Add(this.grpVolbaTiskuHromadnyTisk);
			base.Controls.Add(this.grpDatmCasZapatiTisku);
			base.Controls.Add(this.txtPopisSestavy);
			base.Controls.Add(this.PanelBtn);
			base.Controls.Add(this.treeView_TiskoveSestavy);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmTiskoveSestavy";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tiskové sestavy";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmTiskoveSestavy_FormClosed);
			base.Load += new System.EventHandler(frmTiskoveSestavy_Load);
			base.Shown += new System.EventHandler(frmTiskoveSestavy_Shown);
			this.PanelBtn.ResumeLayout(false);
			this.grpDatmCasZapatiTisku.ResumeLayout(false);
			this.grpDatmCasZapatiTisku.PerformLayout();
			this.grpVolbaTiskuHromadnyTisk.ResumeLayout(false);
			this.grpVolbaTiskuHromadnyTisk.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmTiskoveSestavy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningProvider_frmTiskoveSestavy)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
