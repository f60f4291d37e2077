/*
 * Builds a fixed-size, non-resizable dialog with a grey logo strip on the left, an OK button strip
 * on the right, and two headed text blocks plus contact lines between them. The long texts, logo
 * and icon come from the form's resources. OK closes the dialog, and the link opens its address
 * outside the application.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRia
{
    public class frmAboutSWM : Form
    {
        public frmAboutSWM()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void linkLabelwebGARNOBEX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the address to the operating system to open; the dialog stays open.
            Process.Start(new ProcessStartInfo("https://www.garnobex.example"));
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it may be null here, and the check
            // guards against that.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set and resumed at the end, so controls are
        /// arranged once; with both panels docked, 584 − 165 − 113 leaves 306 pixels for the middle
        /// content.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAboutSWM));
            this.panel1 = new Panel();
            this.LogoPictureBox = new PictureBox();
            this.lblProgram = new Label();
            this.txtBoxDescription = new TextBox();
            this.btnOK = new Button();
            this.PanelBtn = new Panel();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.lblVerzeProgramu = new Label();
            this.linkLabelwebGARNOBEX = new LinkLabel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.LogoPictureBox).BeginInit();
            this.PanelBtn.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(190, 190, 190);
            this.panel1.Controls.Add(this.LogoPictureBox);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(165, 430);
            this.panel1.TabIndex = 16;
            this.LogoPictureBox.Image = (Image)resources.GetObject("LogoPictureBox.Image");
            this.LogoPictureBox.Location = new Point(0, 133);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new Size(165, 165);
            this.LogoPictureBox.TabIndex = 18;
            this.LogoPictureBox.TabStop = false;
            this.lblProgram.AutoSize = true;
            this.lblProgram.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lblProgram.Location = new Point(173, 14);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new Size(132, 15);
            this.lblProgram.TabIndex = 17;
            this.lblProgram.Text = "Nákup nové licence";
            this.txtBoxDescription.BackColor = SystemColors.Control;
            this.txtBoxDescription.Location = new Point(176, 32);
            this.txtBoxDescription.Multiline = true;
            this.txtBoxDescription.Name = "txtBoxDescription";
            this.txtBoxDescription.Size = new Size(289, 94);
            this.txtBoxDescription.TabIndex = 27;
            this.txtBoxDescription.TabStop = false;
            this.txtBoxDescription.Text = resources.GetString("txtBoxDescription.Text");
            this.btnOK.Location = new Point(6, 32);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 38);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.PanelBtn.BackColor = Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = DockStyle.Right;
            this.PanelBtn.Location = new Point(471, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new Size(113, 430);
            this.PanelBtn.TabIndex = 30;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.label1.Location = new Point(173, 133);
            this.label1.Name = "label1";
            this.label1.Size = new Size(149, 15);
            this.label1.TabIndex = 31;
            this.label1.Text = "Aktualizace a podpora";
            this.textBox1.BackColor = SystemColors.Control;
            this.textBox1.Location = new Point(176, 151);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(289, 218);
            this.textBox1.TabIndex = 32;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.lblVerzeProgramu.AutoSize = true;
            this.lblVerzeProgramu.Location = new Point(173, 387);
            this.lblVerzeProgramu.Name = "lblVerzeProgramu";
            this.lblVerzeProgramu.Size = new Size(60, 13);
            this.lblVerzeProgramu.TabIndex = 33;
            this.lblVerzeProgramu.Text = "Informace: ";
            this.linkLabelwebGARNOBEX.AutoSize = true;
            this.linkLabelwebGARNOBEX.Location = new Point(229, 387);
            this.linkLabelwebGARNOBEX.Name = "linkLabelwebGARNOBEX";
            this.linkLabelwebGARNOBEX.Size = new Size(89, 13);
            this.linkLabelwebGARNOBEX.TabIndex = 34;
            this.linkLabelwebGARNOBEX.TabStop = true;
            this.linkLabelwebGARNOBEX.Text = "www.garnobex.example";
            this.linkLabelwebGARNOBEX.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelwebGARNOBEX_LinkClicked);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(173, 407);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Telefon:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(228, 407);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "123 456 789";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(584, 430);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.linkLabelwebGARNOBEX);
            base.Controls.Add(this.lblVerzeProgramu);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.lblProgram);
            base.Controls.Add(this.txtBoxDescription);
            base.Controls.Add(this.PanelBtn);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAboutSWM";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Informace o zakoupení licence a služby Aktualizace a podpora";
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.LogoPictureBox).EndInit();
            this.PanelBtn.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;

        private Panel panel1;

        internal PictureBox LogoPictureBox;

        private Label lblProgram;

        private TextBox txtBoxDescription;

        internal Button btnOK;

        internal Panel PanelBtn;

        private Label label1;

        private TextBox textBox1;

        private Label lblVerzeProgramu;

        private LinkLabel linkLabelwebGARNOBEX;

        private Label label2;

        private Label label3;
    }
}
