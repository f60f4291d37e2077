using System.Windows.Forms;

namespace RalnoRia
{
    partial class frmDochazkaDenni_HistorieZmen
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewHistorieZmen = new System.Windows.Forms.DataGridView();
            this.txtZamestnanec = new System.Windows.Forms.TextBox();
            this.txtDatumPrichoduOdchodu = new System.Windows.Forms.TextBox();
            this.lblZamestnanec = new System.Windows.Forms.Label();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.colZmenaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZdroj = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDatumCasZmeny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZmenilUzivatel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPuvodniCas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPuvodniTypPrichoduOdchodu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPuvodniPoznamka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistorieZmen)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewHistorieZmen
            // 
            this.dataGridViewHistorieZmen.AllowUserToAddRows = false;
            this.dataGridViewHistorieZmen.AllowUserToDeleteRows = false;
            this.dataGridViewHistorieZmen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHistorieZmen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHistorieZmen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZmenaID,
            this.colZdroj,
            this.colDatumCasZmeny,
            this.colZmenilUzivatel,
            this.colPuvodniCas,
            this.colPuvodniTypPrichoduOdchodu,
            this.colPuvodniPoznamka});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHistorieZmen.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewHistorieZmen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewHistorieZmen.Location = new System.Drawing.Point(12, 39);
            this.dataGridViewHistorieZmen.MultiSelect = false;
            this.dataGridViewHistorieZmen.Name = "dataGridViewHistorieZmen";
            this.dataGridViewHistorieZmen.ReadOnly = true;
            this.dataGridViewHistorieZmen.RowHeadersVisible = false;
            this.dataGridViewHistorieZmen.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHistorieZmen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewHistorieZmen.Size = new System.Drawing.Size(764, 408);
            this.dataGridViewHistorieZmen.TabIndex = 3;
            // 
            // txtZamestnanec
            // 
            this.txtZamestnanec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtZamestnanec.Location = new System.Drawing.Point(85, 13);
            this.txtZamestnanec.Name = "txtZamestnanec";
            this.txtZamestnanec.ReadOnly = true;
            this.txtZamestnanec.Size = new System.Drawing.Size(206, 20);
            this.txtZamestnanec.TabIndex = 5;
            // 
            // txtDatumPrichoduOdchodu
            // 
            this.txtDatumPrichoduOdchodu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtDatumPrichoduOdchodu.Location = new System.Drawing.Point(294, 13);
            this.txtDatumPrichoduOdchodu.Name = "txtDatumPrichoduOdchodu";
            this.txtDatumPrichoduOdchodu.ReadOnly = true;
            this.txtDatumPrichoduOdchodu.Size = new System.Drawing.Size(98, 20);
            this.txtDatumPrichoduOdchodu.TabIndex = 7;
            this.txtDatumPrichoduOdchodu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblZamestnanec
            // 
            this.lblZamestnanec.AutoSize = true;
            this.lblZamestnanec.Location = new System.Drawing.Point(11, 16);
            this.lblZamestnanec.Name = "lblZamestnanec";
            this.lblZamestnanec.Size = new System.Drawing.Size(72, 13);
            this.lblZamestnanec.TabIndex = 4;
            this.lblZamestnanec.Text = "Zaměstnanec";
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(783, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(112, 456);
            this.PanelBtn.TabIndex = 254;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(6, 39);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 38);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            // 
            // colZmenaID
            // 
            this.colZmenaID.HeaderText = "ZmenaID";
            this.colZmenaID.Name = "colZmenaID";
            this.colZmenaID.ReadOnly = true;
            this.colZmenaID.Visible = false;
            this.colZmenaID.Width = 60;
            // 
            // colZdroj
            // 
            this.colZdroj.HeaderText = "";
            this.colZdroj.Name = "colZdroj";
            this.colZdroj.ReadOnly = true;
            this.colZdroj.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colZdroj.Width = 20;
            // 
            // colDatumCasZmeny
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            this.colDatumCasZmeny.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDatumCasZmeny.HeaderText = "Vytvořeno/změněno";
            this.colDatumCasZmeny.MinimumWidth = 125;
            this.colDatumCasZmeny.Name = "colDatumCasZmeny";
            this.colDatumCasZmeny.ReadOnly = true;
            this.colDatumCasZmeny.Width = 125;
            // 
            // colZmenilUzivatel
            // 
            this.colZmenilUzivatel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colZmenilUzivatel.DefaultCellStyle = dataGridViewCellStyle3;
            this.colZmenilUzivatel.FillWeight = 141.1765F;
            this.colZmenilUzivatel.HeaderText = "Vytvořil/změnil uživatel";
            this.colZmenilUzivatel.MinimumWidth = 50;
            this.colZmenilUzivatel.Name = "colZmenilUzivatel";
            this.colZmenilUzivatel.ReadOnly = true;
            this.colZmenilUzivatel.Width = 140;
            // 
            // colPuvodniCas
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Format = "t";
            dataGridViewCellStyle4.NullValue = null;
            this.colPuvodniCas.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPuvodniCas.HeaderText = "Čas";
            this.colPuvodniCas.MinimumWidth = 45;
            this.colPuvodniCas.Name = "colPuvodniCas";
            this.colPuvodniCas.ReadOnly = true;
            this.colPuvodniCas.Width = 45;
            // 
            // colPuvodniTypPrichoduOdchodu
            // 
            this.colPuvodniTypPrichoduOdchodu.HeaderText = "Typ příchodu/odchodu";
            this.colPuvodniTypPrichoduOdchodu.Name = "colPuvodniTypPrichoduOdchodu";
            this.colPuvodniTypPrichoduOdchodu.ReadOnly = true;
            this.colPuvodniTypPrichoduOdchodu.Width = 200;
            // 
            // colPuvodniPoznamka
            // 
            this.colPuvodniPoznamka.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPuvodniPoznamka.HeaderText = "Poznámka";
            this.colPuvodniPoznamka.Name = "colPuvodniPoznamka";
            this.colPuvodniPoznamka.ReadOnly = true;
            // 
            // frmDochazkaDenni_HistorieZmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 456);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.txtZamestnanec);
            this.Controls.Add(this.txtDatumPrichoduOdchodu);
            this.Controls.Add(this.lblZamestnanec);
            this.Controls.Add(this.dataGridViewHistorieZmen);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 450);
            this.Name = "frmDochazkaDenni_HistorieZmen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historie změn události";
            this.Load += new System.EventHandler(this.frmDochazkaDenni_HistorieZmen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistorieZmen)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridView dataGridViewHistorieZmen;
        internal TextBox txtZamestnanec;
        internal TextBox txtDatumPrichoduOdchodu;
        private Label lblZamestnanec;
        internal Panel PanelBtn;
        internal Button btnOK;
        private DataGridViewTextBoxColumn colZmenaID;
        private DataGridViewImageColumn colZdroj;
        private DataGridViewTextBoxColumn colDatumCasZmeny;
        private DataGridViewTextBoxColumn colZmenilUzivatel;
        private DataGridViewTextBoxColumn colPuvodniCas;
        private DataGridViewTextBoxColumn colPuvodniTypPrichoduOdchodu;
        private DataGridViewTextBoxColumn colPuvodniPoznamka;
    }
}
