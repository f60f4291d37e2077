namespace RalnoRia
{
    partial class frmAbsenceSouhrn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbsenceSouhrn));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.grpFiltr = new System.Windows.Forms.GroupBox();
            this.cmbMesic = new System.Windows.Forms.ComboBox();
            this.pictureBox_WarningObdobi = new System.Windows.Forms.PictureBox();
            this.btnDefaultObdobi = new System.Windows.Forms.Button();
            this.cmbRok = new System.Windows.Forms.ComboBox();
            this.lblNeschvaleneAbsence = new System.Windows.Forms.TextBox();
            this.grpFiltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningObdobi)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(6, 56);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 665F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1035, 665);
            this.tableLayoutPanelMain.TabIndex = 2;
            // 
            // grpFiltr
            // 
            this.grpFiltr.Controls.Add(this.cmbMesic);
            this.grpFiltr.Controls.Add(this.pictureBox_WarningObdobi);
            this.grpFiltr.Controls.Add(this.btnDefaultObdobi);
            this.grpFiltr.Controls.Add(this.cmbRok);
            this.grpFiltr.Location = new System.Drawing.Point(6, 4);
            this.grpFiltr.Name = "grpFiltr";
            this.grpFiltr.Size = new System.Drawing.Size(247, 46);
            this.grpFiltr.TabIndex = 3;
            this.grpFiltr.TabStop = false;
            this.grpFiltr.Text = "Období";
            // 
            // cmbMesic
            // 
            this.cmbMesic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbMesic.FormattingEnabled = true;
            this.cmbMesic.Location = new System.Drawing.Point(8, 19);
            this.cmbMesic.Name = "cmbMesic";
            this.cmbMesic.Size = new System.Drawing.Size(100, 21);
            this.cmbMesic.TabIndex = 264;
            this.cmbMesic.SelectedIndexChanged += new System.EventHandler(this.cmbMesic_SelectedIndexChanged);
            // 
            // pictureBox_WarningObdobi
            // 
            this.pictureBox_WarningObdobi.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningObdobi.Image")));
            this.pictureBox_WarningObdobi.Location = new System.Drawing.Point(51, -2);
            this.pictureBox_WarningObdobi.Name = "pictureBox_WarningObdobi";
            this.pictureBox_WarningObdobi.Size = new System.Drawing.Size(20, 21);
            this.pictureBox_WarningObdobi.TabIndex = 262;
            this.pictureBox_WarningObdobi.TabStop = false;
            this.pictureBox_WarningObdobi.Visible = false;
            // 
            // btnDefaultObdobi
            // 
            this.btnDefaultObdobi.Image = ((System.Drawing.Image)(resources.GetObject("btnDefaultObdobi.Image")));
            this.btnDefaultObdobi.Location = new System.Drawing.Point(84, 18);
            this.btnDefaultObdobi.Name = "btnDefaultObdobi";
            this.btnDefaultObdobi.Size = new System.Drawing.Size(24, 23);
            this.btnDefaultObdobi.TabIndex = 268;
            this.btnDefaultObdobi.TabStop = false;
            this.btnDefaultObdobi.UseVisualStyleBackColor = true;
            // 
            // cmbRok
            // 
            this.cmbRok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbRok.FormattingEnabled = true;
            this.cmbRok.Location = new System.Drawing.Point(136, 19);
            this.cmbRok.Name = "cmbRok";
            this.cmbRok.Size = new System.Drawing.Size(100, 21);
            this.cmbRok.TabIndex = 267;
            this.cmbRok.SelectedIndexChanged += new System.EventHandler(this.cmbRok_SelectedIndexChanged);
            // 
            // lblNeschvaleneAbsence
            // 
            this.lblNeschvaleneAbsence.BackColor = System.Drawing.SystemColors.Info;
            this.lblNeschvaleneAbsence.Location = new System.Drawing.Point(290, 25);
            this.lblNeschvaleneAbsence.Multiline = true;
            this.lblNeschvaleneAbsence.Name = "lblNeschvaleneAbsence";
            this.lblNeschvaleneAbsence.ReadOnly = true;
            this.lblNeschvaleneAbsence.Size = new System.Drawing.Size(187, 19);
            this.lblNeschvaleneAbsence.TabIndex = 327;
            this.lblNeschvaleneAbsence.Text = "Počet absencí ke schválení: ";
            this.lblNeschvaleneAbsence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblNeschvaleneAbsence.Visible = false;
            // 
            // frmAbsenceSouhrn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 728);
            this.ControlBox = false;
            this.Controls.Add(this.lblNeschvaleneAbsence);
            this.Controls.Add(this.grpFiltr);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmAbsenceSouhrn";
            this.Text = "Absence - všichni zaměstnanci";
            this.Activated += new System.EventHandler(this.frmAbsenceSouhrn_Activated);
            this.Load += new System.EventHandler(this.frmAbsenceSouhrn_Load);
            this.grpFiltr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningObdobi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox grpFiltr;
        private System.Windows.Forms.ComboBox cmbMesic;
        internal System.Windows.Forms.PictureBox pictureBox_WarningObdobi;
        internal System.Windows.Forms.Button btnDefaultObdobi;
        private System.Windows.Forms.ComboBox cmbRok;
        private System.Windows.Forms.TextBox lblNeschvaleneAbsence;
    }
}
