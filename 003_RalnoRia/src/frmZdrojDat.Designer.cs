using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmZdrojDat : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblMessageID;
        private TextBox txtMessageID;
        private Label lblMessageFrom;
        private TextBox txtMessageFrom;
        private Label lblMessageSubject;
        private TextBox txtMessageSubject;
        private Label lblDateSentLocalTime;
        private TextBox txtDateSentLocalTime;
        private TextBox txtMessageBodyAsText;
        private Button btnZavrit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.lblMessageID = new System.Windows.Forms.Label();
            this.txtMessageID = new System.Windows.Forms.TextBox();
            this.lblMessageFrom = new System.Windows.Forms.Label();
            this.txtMessageFrom = new System.Windows.Forms.TextBox();
            this.lblMessageSubject = new System.Windows.Forms.Label();
            this.txtMessageSubject = new System.Windows.Forms.TextBox();
            this.lblDateSentLocalTime = new System.Windows.Forms.Label();
            this.txtDateSentLocalTime = new System.Windows.Forms.TextBox();
            this.txtMessageBodyAsText = new System.Windows.Forms.TextBox();
            this.btnZavrit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessageID
            // 
            this.lblMessageID.AutoSize = true;
            this.lblMessageID.Location = new System.Drawing.Point(12, 15);
            this.lblMessageID.Name = "lblMessageID";
            this.lblMessageID.Text = "ID zprávy:";
            // 
            // txtMessageID
            // 
            this.txtMessageID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessageID.Location = new System.Drawing.Point(100, 12);
            this.txtMessageID.Name = "txtMessageID";
            this.txtMessageID.ReadOnly = true;
            this.txtMessageID.Size = new System.Drawing.Size(472, 20);
            this.txtMessageID.TabIndex = 0;
            // 
            // lblMessageFrom
            // 
            this.lblMessageFrom.AutoSize = true;
            this.lblMessageFrom.Location = new System.Drawing.Point(12, 41);
            this.lblMessageFrom.Name = "lblMessageFrom";
            this.lblMessageFrom.Text = "Odesílatel:";
            // 
            // txtMessageFrom
            // 
            this.txtMessageFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessageFrom.Location = new System.Drawing.Point(100, 38);
            this.txtMessageFrom.Name = "txtMessageFrom";
            this.txtMessageFrom.ReadOnly = true;
            this.txtMessageFrom.Size = new System.Drawing.Size(472, 20);
            this.txtMessageFrom.TabIndex = 1;
            // 
            // lblMessageSubject
            // 
            this.lblMessageSubject.AutoSize = true;
            this.lblMessageSubject.Location = new System.Drawing.Point(12, 67);
            this.lblMessageSubject.Name = "lblMessageSubject";
            this.lblMessageSubject.Text = "Předmět:";
            // 
            // txtMessageSubject
            // 
            this.txtMessageSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessageSubject.Location = new System.Drawing.Point(100, 64);
            this.txtMessageSubject.Name = "txtMessageSubject";
            this.txtMessageSubject.ReadOnly = true;
            this.txtMessageSubject.Size = new System.Drawing.Size(472, 20);
            this.txtMessageSubject.TabIndex = 2;
            // 
            // lblDateSentLocalTime
            // 
            this.lblDateSentLocalTime.AutoSize = true;
            this.lblDateSentLocalTime.Location = new System.Drawing.Point(12, 93);
            this.lblDateSentLocalTime.Name = "lblDateSentLocalTime";
            this.lblDateSentLocalTime.Text = "Odesláno:";
            // 
            // txtDateSentLocalTime
            // 
            this.txtDateSentLocalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDateSentLocalTime.Location = new System.Drawing.Point(100, 90);
            this.txtDateSentLocalTime.Name = "txtDateSentLocalTime";
            this.txtDateSentLocalTime.ReadOnly = true;
            this.txtDateSentLocalTime.Size = new System.Drawing.Size(472, 20);
            this.txtDateSentLocalTime.TabIndex = 3;
            // 
            // txtMessageBodyAsText
            // 
            this.txtMessageBodyAsText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessageBodyAsText.Location = new System.Drawing.Point(12, 116);
            this.txtMessageBodyAsText.Multiline = true;
            this.txtMessageBodyAsText.Name = "txtMessageBodyAsText";
            this.txtMessageBodyAsText.ReadOnly = true;
            this.txtMessageBodyAsText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessageBodyAsText.Size = new System.Drawing.Size(560, 300);
            this.txtMessageBodyAsText.TabIndex = 4;
            // 
            // btnZavrit
            // 
            this.btnZavrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZavrit.Location = new System.Drawing.Point(497, 426);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(75, 23);
            this.btnZavrit.TabIndex = 5;
            this.btnZavrit.Text = "Zavřít";
            this.btnZavrit.UseVisualStyleBackColor = true;
            this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // frmZdrojDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZavrit;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.lblMessageID);
            this.Controls.Add(this.txtMessageID);
            this.Controls.Add(this.lblMessageFrom);
            this.Controls.Add(this.txtMessageFrom);
            this.Controls.Add(this.lblMessageSubject);
            this.Controls.Add(this.txtMessageSubject);
            this.Controls.Add(this.lblDateSentLocalTime);
            this.Controls.Add(this.txtDateSentLocalTime);
            this.Controls.Add(this.txtMessageBodyAsText);
            this.Controls.Add(this.btnZavrit);
            this.MinimizeBox = false;
            this.Name = "frmZdrojDat";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zdroj dat";
            this.Load += new System.EventHandler(this.frmZdrojDat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
