namespace Updater
{
    partial class frmUpdateApp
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
            this.lbluserInfo = new System.Windows.Forms.Label();
            this.backgroundWorkerUpdate = new System.ComponentModel.BackgroundWorker();
            this.lblAktualniInformace = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbluserInfo
            // 
            this.lbluserInfo.AutoSize = true;
            this.lbluserInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbluserInfo.Location = new System.Drawing.Point(112, 19);
            this.lbluserInfo.Name = "lbluserInfo";
            this.lbluserInfo.Size = new System.Drawing.Size(300, 17);
            this.lbluserInfo.TabIndex = 2;
            this.lbluserInfo.Text = "Čekejte prosím, probíhá aktualizace aplikace...";
            this.lbluserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backgroundWorkerUpdate
            // 
            this.backgroundWorkerUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpdate_DoWork);
            // 
            // lblAktualniInformace
            // 
            this.lblAktualniInformace.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAktualniInformace.Location = new System.Drawing.Point(12, 52);
            this.lblAktualniInformace.Name = "lblAktualniInformace";
            this.lblAktualniInformace.Size = new System.Drawing.Size(501, 17);
            this.lblAktualniInformace.TabIndex = 3;
            this.lblAktualniInformace.Text = "Doplnuje se programove...";
            this.lblAktualniInformace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmUpdateApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 89);
            this.Controls.Add(this.lblAktualniInformace);
            this.Controls.Add(this.lbluserInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateApp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktualizace aplikace";
            this.Shown += new System.EventHandler(this.frmUpdateApp_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lbluserInfo;
        private System.Windows.Forms.Label lblAktualniInformace;
        private System.ComponentModel.BackgroundWorker backgroundWorkerUpdate;
    }
}
