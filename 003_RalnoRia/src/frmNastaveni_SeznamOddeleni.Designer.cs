namespace RalnoRia
{
    public partial class frmNastaveni_SeznamOddeleni : System.Windows.Forms.Form
    {

        /// <remarks>
        /// Tento kód je poskytován designerem Windows formulářů
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastaveni_SeznamOddeleni));
            this.dataGridViewSeznamOddeleni_ED = new System.Windows.Forms.DataGridView();
            this.colFirmaOddeleniID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoradi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirmaOddeleni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUp_EV = new System.Windows.Forms.Button();
            this.btnDown_EV = new System.Windows.Forms.Button();
            this.lblFirmaOddeleni = new System.Windows.Forms.Label();
            this.txtFirmaOddeleni_ED = new System.Windows.Forms.TextBox();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnSmazat_EU = new System.Windows.Forms.Button();
            this.btnUpravit_EU = new System.Windows.Forms.Button();
            this.btnVlozit_EU = new System.Windows.Forms.Button();
            this.btnStorno_EV = new System.Windows.Forms.Button();
            this.btnUlozitZmeny_EV = new System.Windows.Forms.Button();
            this.errorProvider_frmNastaveni_SeznamOddeleni = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeznamOddeleni_ED)).BeginInit();
            this.PanelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamOddeleni)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewSeznamOddeleni_ED
            // 
            this.dataGridViewSeznamOddeleni_ED.AllowUserToAddRows = false;
            this.dataGridViewSeznamOddeleni_ED.AllowUserToDeleteRows = false;
            this.dataGridViewSeznamOddeleni_ED.AllowUserToResizeRows = false;
            this.dataGridViewSeznamOddeleni_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSeznamOddeleni_ED.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSeznamOddeleni_ED.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFirmaOddeleniID,
            this.colPoradi,
            this.colFirmaOddeleni});
            this.dataGridViewSeznamOddeleni_ED.Location = new System.Drawing.Point(6, 12);
            this.dataGridViewSeznamOddeleni_ED.MultiSelect = false;
            this.dataGridViewSeznamOddeleni_ED.Name = "dataGridViewSeznamOddeleni_ED";
            this.dataGridViewSeznamOddeleni_ED.ReadOnly = true;
            this.dataGridViewSeznamOddeleni_ED.RowHeadersVisible = false;
            this.dataGridViewSeznamOddeleni_ED.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSeznamOddeleni_ED.Size = new System.Drawing.Size(200, 289);
            this.dataGridViewSeznamOddeleni_ED.TabIndex = 18;
            this.dataGridViewSeznamOddeleni_ED.TabStop = false;
            this.dataGridViewSeznamOddeleni_ED.SelectionChanged += new System.EventHandler(this.dataGridViewSeznamOddeleni_ED_SelectionChanged);
            // 
            // colFirmaOddeleniID
            // 
            this.colFirmaOddeleniID.HeaderText = "FirmaOddeleniID";
            this.colFirmaOddeleniID.Name = "colFirmaOddeleniID";
            this.colFirmaOddeleniID.ReadOnly = true;
            this.colFirmaOddeleniID.Visible = false;
            // 
            // colPoradi
            // 
            this.colPoradi.HeaderText = "Poř.";
            this.colPoradi.Name = "colPoradi";
            this.colPoradi.ReadOnly = true;
            this.colPoradi.Width = 30;
            // 
            // colFirmaOddeleni
            // 
            this.colFirmaOddeleni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFirmaOddeleni.HeaderText = "Oddělení";
            this.colFirmaOddeleni.Name = "colFirmaOddeleni";
            this.colFirmaOddeleni.ReadOnly = true;
            // 
            // btnUp_EV
            // 
            this.btnUp_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp_EV.Location = new System.Drawing.Point(212, 136);
            this.btnUp_EV.Name = "btnUp_EV";
            this.btnUp_EV.Size = new System.Drawing.Size(23, 25);
            this.btnUp_EV.TabIndex = 32;
            this.btnUp_EV.Text = "+";
            this.btnUp_EV.UseVisualStyleBackColor = true;
            this.btnUp_EV.Click += new System.EventHandler(this.btnUp_EV_Click);
            // 
            // btnDown_EV
            // 
            this.btnDown_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown_EV.Location = new System.Drawing.Point(212, 162);
            this.btnDown_EV.Name = "btnDown_EV";
            this.btnDown_EV.Size = new System.Drawing.Size(23, 25);
            this.btnDown_EV.TabIndex = 33;
            this.btnDown_EV.Text = "-";
            this.btnDown_EV.UseVisualStyleBackColor = true;
            this.btnDown_EV.Click += new System.EventHandler(this.btnDown_EV_Click);
            // 
            // lblFirmaOddeleni
            // 
            this.lblFirmaOddeleni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirmaOddeleni.AutoSize = true;
            this.lblFirmaOddeleni.Location = new System.Drawing.Point(245, 38);
            this.lblFirmaOddeleni.Name = "lblFirmaOddeleni";
            this.lblFirmaOddeleni.Size = new System.Drawing.Size(50, 13);
            this.lblFirmaOddeleni.TabIndex = 19;
            this.lblFirmaOddeleni.Text = "Oddělení";
            // 
            // txtFirmaOddeleni_ED
            // 
            this.txtFirmaOddeleni_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirmaOddeleni_ED.BackColor = System.Drawing.SystemColors.Window;
            this.txtFirmaOddeleni_ED.Location = new System.Drawing.Point(305, 35);
            this.txtFirmaOddeleni_ED.MaxLength = 50;
            this.txtFirmaOddeleni_ED.Name = "txtFirmaOddeleni_ED";
            this.txtFirmaOddeleni_ED.ReadOnly = true;
            this.txtFirmaOddeleni_ED.Size = new System.Drawing.Size(222, 20);
            this.txtFirmaOddeleni_ED.TabIndex = 20;
            // 
            // PanelBtn
            // 
            this.PanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnSmazat_EU);
            this.PanelBtn.Controls.Add(this.btnUpravit_EU);
            this.PanelBtn.Controls.Add(this.btnVlozit_EU);
            this.PanelBtn.Controls.Add(this.btnStorno_EV);
            this.PanelBtn.Controls.Add(this.btnUlozitZmeny_EV);
            this.PanelBtn.Location = new System.Drawing.Point(541, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(128, 305);
            this.PanelBtn.TabIndex = 31;
            // 
            // btnSmazat_EU
            // 
            this.btnSmazat_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSmazat_EU.Location = new System.Drawing.Point(6, 134);
            this.btnSmazat_EU.Name = "btnSmazat_EU";
            this.btnSmazat_EU.Size = new System.Drawing.Size(115, 40);
            this.btnSmazat_EU.TabIndex = 252;
            this.btnSmazat_EU.TabStop = false;
            this.btnSmazat_EU.Text = "Smazat oddělení";
            this.btnSmazat_EU.UseVisualStyleBackColor = true;
            this.btnSmazat_EU.Click += new System.EventHandler(this.btnSmazat_EU_Click);
            // 
            // btnUpravit_EU
            // 
            this.btnUpravit_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpravit_EU.Location = new System.Drawing.Point(6, 35);
            this.btnUpravit_EU.Name = "btnUpravit_EU";
            this.btnUpravit_EU.Size = new System.Drawing.Size(115, 40);
            this.btnUpravit_EU.TabIndex = 250;
            this.btnUpravit_EU.TabStop = false;
            this.btnUpravit_EU.Text = "Upravit oddělení";
            this.btnUpravit_EU.UseVisualStyleBackColor = true;
            this.btnUpravit_EU.Click += new System.EventHandler(this.btnUpravit_EU_Click);
            // 
            // btnVlozit_EU
            // 
            this.btnVlozit_EU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVlozit_EU.Location = new System.Drawing.Point(6, 85);
            this.btnVlozit_EU.Name = "btnVlozit_EU";
            this.btnVlozit_EU.Size = new System.Drawing.Size(115, 40);
            this.btnVlozit_EU.TabIndex = 251;
            this.btnVlozit_EU.TabStop = false;
            this.btnVlozit_EU.Text = "Vložit oddělení";
            this.btnVlozit_EU.UseVisualStyleBackColor = true;
            this.btnVlozit_EU.Click += new System.EventHandler(this.btnVlozit_EU_Click);
            // 
            // btnStorno_EV
            // 
            this.btnStorno_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorno_EV.Location = new System.Drawing.Point(6, 84);
            this.btnStorno_EV.Name = "btnStorno_EV";
            this.btnStorno_EV.Size = new System.Drawing.Size(115, 40);
            this.btnStorno_EV.TabIndex = 255;
            this.btnStorno_EV.TabStop = false;
            this.btnStorno_EV.Text = "Storno";
            this.btnStorno_EV.UseVisualStyleBackColor = true;
            this.btnStorno_EV.Visible = false;
            this.btnStorno_EV.Click += new System.EventHandler(this.btnStorno_EV_Click);
            // 
            // btnUlozitZmeny_EV
            // 
            this.btnUlozitZmeny_EV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozitZmeny_EV.Location = new System.Drawing.Point(6, 35);
            this.btnUlozitZmeny_EV.Name = "btnUlozitZmeny_EV";
            this.btnUlozitZmeny_EV.Size = new System.Drawing.Size(115, 40);
            this.btnUlozitZmeny_EV.TabIndex = 254;
            this.btnUlozitZmeny_EV.TabStop = false;
            this.btnUlozitZmeny_EV.Text = "Uložit změny";
            this.btnUlozitZmeny_EV.UseVisualStyleBackColor = true;
            this.btnUlozitZmeny_EV.Visible = false;
            this.btnUlozitZmeny_EV.Click += new System.EventHandler(this.btnUlozitZmeny_EV_Click);
            // 
            // errorProvider_frmNastaveni_SeznamOddeleni
            // 
            this.errorProvider_frmNastaveni_SeznamOddeleni.ContainerControl = this;
            // 
            // frmNastaveni_SeznamOddeleni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 305);
            this.Controls.Add(this.btnDown_EV);
            this.Controls.Add(this.btnUp_EV);
            this.Controls.Add(this.dataGridViewSeznamOddeleni_ED);
            this.Controls.Add(this.PanelBtn);
            this.Controls.Add(this.txtFirmaOddeleni_ED);
            this.Controls.Add(this.lblFirmaOddeleni);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastaveni_SeznamOddeleni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seznam oddělení";
            this.Load += new System.EventHandler(this.frmNastaveni_SeznamOddeleni_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeznamOddeleni_ED)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_frmNastaveni_SeznamOddeleni)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridViewSeznamOddeleni_ED;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirmaOddeleniID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoradi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirmaOddeleni;
        private System.Windows.Forms.Button btnUp_EV;
        private System.Windows.Forms.Button btnDown_EV;
        private System.Windows.Forms.Label lblFirmaOddeleni;
        private System.Windows.Forms.TextBox txtFirmaOddeleni_ED;
        internal System.Windows.Forms.Panel PanelBtn;
        private System.Windows.Forms.Button btnSmazat_EU;
        private System.Windows.Forms.Button btnUpravit_EU;
        private System.Windows.Forms.Button btnVlozit_EU;
        private System.Windows.Forms.Button btnStorno_EV;
        private System.Windows.Forms.Button btnUlozitZmeny_EV;
        private System.Windows.Forms.ErrorProvider errorProvider_frmNastaveni_SeznamOddeleni;
    }
}
