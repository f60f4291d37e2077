using System.Windows.Forms;

namespace EvvoVel
{
    partial class frm1_Uvod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm1_Uvod));
            this.btnDalsi = new System.Windows.Forms.Button();
            this.txtUvodniInfo = new System.Windows.Forms.TextBox();
            this.lblVerzePruvodce = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDalsi
            // 
            this.btnDalsi.Location = new System.Drawing.Point(500, 305);
            this.btnDalsi.Name = "btnDalsi";
            this.btnDalsi.Size = new System.Drawing.Size(75, 25);
            this.btnDalsi.TabIndex = 0;
            this.btnDalsi.Text = "Další";
            this.btnDalsi.UseVisualStyleBackColor = true;
            this.btnDalsi.Click += new System.EventHandler(this.btnDalsi_Click);
            // 
            // txtUvodniInfo
            // 
            this.txtUvodniInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtUvodniInfo.Location = new System.Drawing.Point(176, 12);
            this.txtUvodniInfo.Multiline = true;
            this.txtUvodniInfo.Name = "txtUvodniInfo";
            this.txtUvodniInfo.ReadOnly = true;
            this.txtUvodniInfo.Size = new System.Drawing.Size(397, 286);
            this.txtUvodniInfo.TabIndex = 5;
            this.txtUvodniInfo.Text = resources.GetString("txtUvodniInfo.Text");
            // 
            // lblVerzePruvodce
            // 
            this.lblVerzePruvodce.AutoSize = true;
            this.lblVerzePruvodce.Location = new System.Drawing.Point(171, 312);
            this.lblVerzePruvodce.Name = "lblVerzePruvodce";
            this.lblVerzePruvodce.Size = new System.Drawing.Size(163, 13);
            this.lblVerzePruvodce.TabIndex = 6;
            this.lblVerzePruvodce.Text = "Verze konfiguračního průvodce: ";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.LogoPictureBox);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 336);
            this.panel1.TabIndex = 18;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.Location = new System.Drawing.Point(0, 75);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(165, 165);
            this.LogoPictureBox.TabIndex = 18;
            this.LogoPictureBox.TabStop = false;
            // 
            // frm1_Uvod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 336);
            this.Controls.Add(this.lblVerzePruvodce);
            this.Controls.Add(this.txtUvodniInfo);
            this.Controls.Add(this.btnDalsi);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm1_Uvod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Průvodce konfigurací 1/5";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm1_Uvod_FormClosed);
            this.Shown += new System.EventHandler(this.frm1_Uvod_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDalsi;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.TextBox txtUvodniInfo;
        private Label lblVerzePruvodce;
        private Panel panel1;
    }
}
