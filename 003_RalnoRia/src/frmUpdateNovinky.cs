/*
 * Lists the changes in the available update. On load it fetches the change texts for the channel
 * given by bolValidacniUpdate and adds one read-only grid row per text. OK closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// Formulář třídy frmUpdateNovinky
    /// </summary>
    public class frmUpdateNovinky : Form
    {
		/// <summary>
		/// The caller must set this before the form loads; Load reads it once.
		/// </summary>
		public bool bolValidacniUpdate;

		private IContainer components;

		internal Button btnOK;

		internal Panel PanelBtn;

		private DataGridView dataGridViewPrehledNovinek;

		private DataGridViewTextBoxColumn colNovinka;

		/// <summary>
		/// Konstruktor tridy frmUpdateNovinky | Initializes a new instance of the <see cref="frmUpdateNovinky" /> class.
		/// </summary>
		public frmUpdateNovinky()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Each string becomes one row in the single fill-width column, and text wraps within the
		/// row.
		/// </summary>
		private void frmUpdateNovinky_Load(object sender, EventArgs e)
		{
			// Novinky z XML fajlu
			List<string> lstNovinkyNaNoveVerzi =  ClassUpdateAplikace.NovinkyNoveVerze(bolValidacniUpdate);

			// Naplnění DataGridView Novinky
			for (int intCounter = 0; intCounter < lstNovinkyNaNoveVerzi.Count; intCounter++)
			{
				dataGridViewPrehledNovinek.Rows.Add(lstNovinkyNaNoveVerzi[intCounter]);
			}
		}




		#region --- Start TLACITKA ---
		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// With EditMode EditProgrammatically, ReadOnly set and add and delete turned off, users
		/// cannot change the grid rows.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle columnCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUpdateNovinky));
			this.btnOK = new Button();
			this.PanelBtn = new Panel();
			this.dataGridViewPrehledNovinek = new DataGridView();
			this.colNovinka = new DataGridViewTextBoxColumn();
			this.PanelBtn.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewPrehledNovinek)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(6, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(100, 38);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// PanelBtn
			// 
			this.PanelBtn.BackColor = Color.Gainsboro;
			this.PanelBtn.Controls.Add(this.btnOK);
			this.PanelBtn.Dock = DockStyle.Right;
			this.PanelBtn.Location = new Point(548, 0);
			this.PanelBtn.Name = "PanelBtn";
			this.PanelBtn.Size = new Size(113, 365);
			this.PanelBtn.TabIndex = 40;
			// 
			// dataGridViewPrehledNovinek
			// 
			this.dataGridViewPrehledNovinek.AllowUserToAddRows = false;
			this.dataGridViewPrehledNovinek.AllowUserToDeleteRows = false;
			this.dataGridViewPrehledNovinek.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewPrehledNovinek.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dataGridViewPrehledNovinek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPrehledNovinek.Columns.AddRange(new DataGridViewColumn[] { this.colNovinka });
			gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			gridCellStyle.BackColor = SystemColors.Window;
			gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			gridCellStyle.ForeColor = SystemColors.ControlText;
			gridCellStyle.SelectionBackColor = SystemColors.Highlight;
			gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
			gridCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridViewPrehledNovinek.DefaultCellStyle = gridCellStyle;
			this.dataGridViewPrehledNovinek.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewPrehledNovinek.Location = new Point(7, 8);
			this.dataGridViewPrehledNovinek.MultiSelect = false;
			this.dataGridViewPrehledNovinek.Name = "dataGridViewPrehledNovinek";
			this.dataGridViewPrehledNovinek.ReadOnly = true;
			this.dataGridViewPrehledNovinek.RowHeadersVisible = false;
			this.dataGridViewPrehledNovinek.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
			this.dataGridViewPrehledNovinek.RowTemplate.Resizable = DataGridViewTriState.True;
			this.dataGridViewPrehledNovinek.ScrollBars = ScrollBars.Vertical;
			this.dataGridViewPrehledNovinek.Size = new Size(533, 350);
			this.dataGridViewPrehledNovinek.TabIndex = 47;
			// 
			// colNovinka
			// 
			this.colNovinka.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			columnCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
			this.colNovinka.DefaultCellStyle = columnCellStyle;
			this.colNovinka.HeaderText = "Novinka";
			this.colNovinka.Name = "colNovinka";
			this.colNovinka.ReadOnly = true;
			// 
			// frmUpdateNovinky
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(661, 365);
			this.Controls.Add(this.dataGridViewPrehledNovinek);
			this.Controls.Add(this.PanelBtn);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdateNovinky";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Novinky v dostupné aktualizaci";
			this.Load += new EventHandler(this.frmUpdateNovinky_Load);
			this.PanelBtn.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewPrehledNovinek)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
