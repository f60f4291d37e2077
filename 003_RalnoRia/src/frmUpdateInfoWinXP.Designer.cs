using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    partial class frmUpdateInfoWinXP 
    {
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Panel PanelBtn;
		internal System.Windows.Forms.Button btnBeruNaVedomi;
		internal System.Windows.Forms.Button btnJizNepripominat;
		private System.Windows.Forms.TextBox txtUserInfo;
		
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateInfoWinXP));
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnJizNepripominat = new System.Windows.Forms.Button();
            this.btnBeruNaVedomi = new System.Windows.Forms.Button();
            this.txtUserInfo = new System.Windows.Forms.TextBox();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnJizNepripominat);
            this.PanelBtn.Controls.Add(this.btnBeruNaVedomi);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(423, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(113, 200);
            this.PanelBtn.TabIndex = 41;
            // 
            // btnJizNepripominat
            // 
            this.btnJizNepripominat.Location = new System.Drawing.Point(6, 59);
            this.btnJizNepripominat.Name = "btnJizNepripominat";
            this.btnJizNepripominat.Size = new System.Drawing.Size(100, 38);
            this.btnJizNepripominat.TabIndex = 1;
            this.btnJizNepripominat.Text = "Již nepřipomínat";
            this.btnJizNepripominat.Click += new System.EventHandler(this.BtnJizNepripominat_Click);
            // 
            // btnBeruNaVedomi
            // 
            this.btnBeruNaVedomi.Location = new System.Drawing.Point(6, 12);
            this.btnBeruNaVedomi.Name = "btnBeruNaVedomi";
            this.btnBeruNaVedomi.Size = new System.Drawing.Size(100, 38);
            this.btnBeruNaVedomi.TabIndex = 0;
            this.btnBeruNaVedomi.Text = "OK, beru na vědomí";
            this.btnBeruNaVedomi.Click += new System.EventHandler(this.BtnBeruNaVedomi_Click);
            // 
            // txtUserInfo
            // 
            this.txtUserInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.txtUserInfo.Enabled = false;
            this.txtUserInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtUserInfo.Location = new System.Drawing.Point(12, 12);
            this.txtUserInfo.Multiline = true;
            this.txtUserInfo.Name = "txtUserInfo";
            this.txtUserInfo.Size = new System.Drawing.Size(405, 176);
            this.txtUserInfo.TabIndex = 43;
            this.txtUserInfo.Text = resources.GetString("txtUserInfo.Text");
            // 
            // frmUpdateInfoWinXP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 200);
            this.Controls.Add(this.txtUserInfo);
            this.Controls.Add(this.PanelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateInfoWinXP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "Upozornění";
            this.Load += new System.EventHandler(this.FrmUpdateInfoWinXP_Load);
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
