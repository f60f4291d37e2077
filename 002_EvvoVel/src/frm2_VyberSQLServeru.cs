/*
 * Lists the database servers found on the local network in a grid and returns the chosen address
 * through strSQLServer. On load the grid is filled once from the enumerator. The visible column
 * shows a combined label, while hidden columns keep the server, instance and version apart. Each
 * selection change rebuilds strSQLServer from the hidden cells, and OK or a double-click closes
 * the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace EvvoVel
{
    public class frm2_VyberSQLServeru : Form
    {
        private IContainer components;
        private Label lblSeznamSQL;
        private Button btnStorno;
        private Button btnOK;
        private DataGridView dataGridView_SQLServery;
        private DataGridViewTextBoxColumn colZobrazeniUzivatelsky;
        private DataGridViewTextBoxColumn colServerName;
        private DataGridViewTextBoxColumn colInstanceName;
        private DataGridViewTextBoxColumn colVersion;

        /// <summary>
        /// Set only by SelectionChanged, as server or server\instance; stays null until a row is
        /// selected.
        /// </summary>
        public string strSQLServer { get; set; }
        public frm2_VyberSQLServeru()
        {
            InitializeComponent();
        }

            private void frmVyberSQLServeru_Load(object sender, EventArgs e)
        {
            this.DoplnSQLServery();
        }

        private void DoplnSQLServery()
        {
            Cursor.Current = Cursors.WaitCursor;
            // GetDataSources blocks until the network search ends, so the wait cursor covers it.
            // An empty table leaves the grid empty.
            DataTable dt = SqlDataSourceEnumerator.Instance.GetDataSources();
            Cursor.Current = Cursors.Default;
            string strZobrazeni = string.Empty;
            string strServerName = string.Empty;
            string strInstance = string.Empty;
            string strVersion = string.Empty;
            foreach (DataRow dataRow in dt.Rows)
            {
                strServerName = dataRow["ServerName"].ToString();
                strInstance = dataRow["InstanceName"].ToString();
                strVersion = dataRow["Version"].ToString();

                // For example, server DB01, instance SQLEXPRESS and version 15.0 give the label
                // "DB01\SQLEXPRESS    (15.0)".
                strZobrazeni = strServerName;
                if (!string.IsNullOrEmpty(strInstance))
                    strZobrazeni = strZobrazeni + @"\" + strInstance;
                if (!string.IsNullOrEmpty(strVersion))
                    strZobrazeni = strZobrazeni + "    (" + strVersion + ")";

                // Values are passed in column order (label, server, instance, version); the last
                // three columns are hidden.
                this.dataGridView_SQLServery.Rows.Add(strZobrazeni, strServerName, strInstance, strVersion);
            }
        }

        private void dataGridView_SQLServery_SelectionChanged(object sender, EventArgs e)
        {
            string strServerName = string.Empty;
            string strInstance = string.Empty;
            strServerName = this.dataGridView_SQLServery.CurrentRow.Cells["colServerName"].Value.ToString();
            strInstance = this.dataGridView_SQLServery.CurrentRow.Cells["colInstanceName"].Value.ToString();

            // Joined like the label but without the version, so the result is usable as a server
            // address.
            this.strSQLServer = strServerName;
            if (!string.IsNullOrEmpty(strInstance))
                this.strSQLServer = this.strSQLServer + @"\" + strInstance;
        }

        private void dataGridView_SQLServery_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Closes the modal dialog like the OK button; the choice was already stored by
            // SelectionChanged.
            this.DialogResult = DialogResult.OK;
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
        /// The grid is read-only with MultiSelect off, so at most one row is current when
        /// SelectionChanged reads it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm2_VyberSQLServeru));
            this.lblSeznamSQL = new Label();
            this.btnStorno = new Button();
            this.btnOK = new Button();
            this.dataGridView_SQLServery = new DataGridView();
            this.colZobrazeniUzivatelsky = new DataGridViewTextBoxColumn();
            this.colServerName = new DataGridViewTextBoxColumn();
            this.colInstanceName = new DataGridViewTextBoxColumn();
            this.colVersion = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridView_SQLServery).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeznamSQL
            // 
            this.lblSeznamSQL.AutoSize = true;
            this.lblSeznamSQL.Location = new Point(15, 13);
            this.lblSeznamSQL.Name = "lblSeznamSQL";
            this.lblSeznamSQL.Size = new Size(115, 13);
            this.lblSeznamSQL.TabIndex = 29;
            this.lblSeznamSQL.Text = "Nalezené SQL Servery";
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = DialogResult.Cancel;
            this.btnStorno.Location = new Point(168, 302);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new Size(75, 25);
            this.btnStorno.TabIndex = 27;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(248, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dataGridView_SQLServery
            // 
            this.dataGridView_SQLServery.AllowUserToAddRows = false;
            this.dataGridView_SQLServery.AllowUserToDeleteRows = false;
            this.dataGridView_SQLServery.AllowUserToResizeRows = false;
            this.dataGridView_SQLServery.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SQLServery.Columns.AddRange(new DataGridViewColumn[] {
                this.colZobrazeniUzivatelsky,
                this.colServerName,
                this.colInstanceName,
                this.colVersion});
            this.dataGridView_SQLServery.Location = new Point(12, 29);
            this.dataGridView_SQLServery.MultiSelect = false;
            this.dataGridView_SQLServery.Name = "dataGridView_SQLServery";
            this.dataGridView_SQLServery.ReadOnly = true;
            this.dataGridView_SQLServery.RowHeadersVisible = false;
            this.dataGridView_SQLServery.ScrollBars = ScrollBars.Vertical;
            this.dataGridView_SQLServery.Size = new Size(311, 258);
            this.dataGridView_SQLServery.TabIndex = 30;
            this.dataGridView_SQLServery.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_SQLServery_CellDoubleClick);
            this.dataGridView_SQLServery.SelectionChanged += new EventHandler(this.dataGridView_SQLServery_SelectionChanged);
            // 
            // colZobrazeniUzivatelsky
            // 
            this.colZobrazeniUzivatelsky.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colZobrazeniUzivatelsky.HeaderText = "SQL Server";
            this.colZobrazeniUzivatelsky.Name = "colZobrazeniUzivatelsky";
            this.colZobrazeniUzivatelsky.ReadOnly = true;
            // 
            // colServerName
            // 
            this.colServerName.HeaderText = "ServerName";
            this.colServerName.Name = "colServerName";
            this.colServerName.ReadOnly = true;
            this.colServerName.Visible = false;
            // 
            // colInstanceName
            // 
            this.colInstanceName.HeaderText = "Instance";
            this.colInstanceName.Name = "colInstanceName";
            this.colInstanceName.ReadOnly = true;
            this.colInstanceName.Visible = false;
            // 
            // colVersion
            // 
            this.colVersion.HeaderText = "Verze";
            this.colVersion.Name = "colVersion";
            this.colVersion.ReadOnly = true;
            this.colVersion.Visible = false;
            // 
            // frm2_VyberSQLServeru
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 338);
            this.Controls.Add(this.dataGridView_SQLServery);
            this.Controls.Add(this.lblSeznamSQL);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm2_VyberSQLServeru";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Výběr SQL Serveru";
            this.Load += new EventHandler(this.frmVyberSQLServeru_Load);
            ((ISupportInitialize)this.dataGridView_SQLServery).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
