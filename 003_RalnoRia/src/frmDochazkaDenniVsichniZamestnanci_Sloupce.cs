/*
 * Lets the user choose which optional columns of a daily attendance view for all employees are
 * shown, and stores those choices as per-user boolean settings. On load, the four check boxes take
 * their state from stored settings. OK writes the boxes' current states back. The defaults button
 * writes every option as true and resets eight stored column widths from values held in
 * ClassGlobalniPromenne. Storno closes without saving. Only OK and the defaults button set the
 * public flag bolRefreshnoutSloupce before closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RalnoRia
{
	/// <summary>
	/// Popis zobrazeni aplikace ve formulari
	/// </summary> 
	public class frmDochazkaDenniVsichniZamestnanci_Sloupce : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts false and is only ever set to true here, so it stays false when the form is
		/// closed with Storno or the window's close box.
		/// </summary>
		public bool bolRefreshnoutSloupce;
        #region Windows Form Designer generated code

        internal Panel PanelBtn;
        private Button btnStorno;
        private Button btnOK;
        private Button btnVychoziNastaveni;
        private System.ComponentModel.IContainer components;
        #endregion
        private CheckBox chkPrestavky;
        private CheckBox chkPlan;
        private CheckBox chkPD_Od_Do;
        /// <summary>
        /// This box is hidden in InitializeComponent but is still loaded and saved, so OK writes
        /// back whatever value was read for it.
        /// </summary>
        private CheckBox chkRozdil;

        #region Procedures

		public frmDochazkaDenniVsichniZamestnanci_Sloupce()
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void frmDochazkaDenniVsichniZamestnanci_Sloupce_Load(object sender, EventArgs e)
        {
            // The key strings here must match those written in btnOK_Click and
            // btnVychoziNastaveni_Click character for character, or a saved choice is not read
            // back.
            chkPD_Od_Do.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPDOdDo", "bol"));
            chkPlan.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPlan", "bol"));
            chkRozdil.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitRozdil", "bol"));
            chkPrestavky.Checked = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPrestavka", "bol"));
        }

        #endregion



        #region Buttons

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves the four boxes as they stand, including the hidden chkRozdil, under the same
            // keys read on load, each tagged with the "bol" type.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPDOdDo", chkPD_Od_Do.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPlan", chkPlan.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitRozdil", chkRozdil.Checked, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPrestavka", chkPrestavky.Checked, "bol");

            // Set before Close so the flag is already true once the form has closed.
            bolRefreshnoutSloupce = true;
            Close();
        }

        /// <summary>
        /// The check boxes are not updated here, because the form closes right after writing.
        /// </summary>
        private void btnVychoziNastaveni_Click(object sender, EventArgs e)
        {
            // Every visibility option is reset to true, so all four columns are shown after the
            // defaults are restored.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPDOdDo", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPlan", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitRozdil", true, "bol");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnanciZobrazitPrestavka", true, "bol");

            // Each stored width is overwritten from its matching ClassGlobalniPromenne field with
            // the "int" type tag, eight columns in all.
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolZamestnanecWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolZamestnanecWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolAbsenceWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolAbsenceWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolPracovniDobaOdWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolPracovniDobaOdWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolPracovniDobaDoWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolPracovniDobaDoWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolPrichodWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolPrichodWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolOdchodWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolOdchodWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolFondWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolFondWidth, "int");
            ClassSpolecneMetody.ZapisUzivatelskeNastaveni("frmDochazkaDenniVsichniZamestnancicolOdpracovanoWidth", ClassGlobalniPromenne.frmDochazkaDenniVsichniZamestnancicolOdpracovanoWidth, "int");
            

            // Set for the same reason as in btnOK_Click.
            bolRefreshnoutSloupce = true;
            Close();
        }

        /// <summary>
        /// Nothing is written, so stored settings and bolRefreshnoutSloupce are left as they were.
        /// </summary>
        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, not from a finalizer, so
            // components is released only then.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDochazkaDenniVsichniZamestnanci_Sloupce));
            this.chkPrestavky = new System.Windows.Forms.CheckBox();
            this.chkPlan = new System.Windows.Forms.CheckBox();
            this.chkPD_Od_Do = new System.Windows.Forms.CheckBox();
            this.PanelBtn = new System.Windows.Forms.Panel();
            this.btnVychoziNastaveni = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkRozdil = new System.Windows.Forms.CheckBox();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkPrestavky
            // 
            this.chkPrestavky.AutoSize = true;
            this.chkPrestavky.Location = new System.Drawing.Point(12, 64);
            this.chkPrestavky.Name = "chkPrestavky";
            this.chkPrestavky.Size = new System.Drawing.Size(74, 17);
            this.chkPrestavky.TabIndex = 19;
            this.chkPrestavky.Text = "Přestávky";
            this.chkPrestavky.UseVisualStyleBackColor = true;
            // 
            // chkPlan
            // 
            this.chkPlan.AutoSize = true;
            this.chkPlan.Location = new System.Drawing.Point(12, 41);
            this.chkPlan.Name = "chkPlan";
            this.chkPlan.Size = new System.Drawing.Size(47, 17);
            this.chkPlan.TabIndex = 17;
            this.chkPlan.Text = "Plán";
            this.chkPlan.UseVisualStyleBackColor = true;
            // 
            // chkPD_Od_Do
            // 
            this.chkPD_Od_Do.AutoSize = true;
            this.chkPD_Od_Do.Location = new System.Drawing.Point(12, 18);
            this.chkPD_Od_Do.Name = "chkPD_Od_Do";
            this.chkPD_Od_Do.Size = new System.Drawing.Size(127, 17);
            this.chkPD_Od_Do.TabIndex = 16;
            this.chkPD_Od_Do.Text = "Pracovní doba od-do";
            this.chkPD_Od_Do.UseVisualStyleBackColor = true;
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnVychoziNastaveni);
            this.PanelBtn.Controls.Add(this.btnStorno);
            this.PanelBtn.Controls.Add(this.btnOK);
            this.PanelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelBtn.Location = new System.Drawing.Point(282, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new System.Drawing.Size(104, 148);
            this.PanelBtn.TabIndex = 15;
            // 
            // btnVychoziNastaveni
            // 
            this.btnVychoziNastaveni.Location = new System.Drawing.Point(5, 57);
            this.btnVychoziNastaveni.Name = "btnVychoziNastaveni";
            this.btnVychoziNastaveni.Size = new System.Drawing.Size(95, 35);
            this.btnVychoziNastaveni.TabIndex = 2;
            this.btnVychoziNastaveni.TabStop = false;
            this.btnVychoziNastaveni.Text = "Výchozí nastavení";
            this.btnVychoziNastaveni.UseVisualStyleBackColor = true;
            this.btnVychoziNastaveni.Click += new System.EventHandler(this.btnVychoziNastaveni_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(5, 101);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(95, 35);
            this.btnStorno.TabIndex = 1;
            this.btnStorno.TabStop = false;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(5, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkRozdil
            // 
            this.chkRozdil.AutoSize = true;
            this.chkRozdil.Location = new System.Drawing.Point(12, 111);
            this.chkRozdil.Name = "chkRozdil";
            this.chkRozdil.Size = new System.Drawing.Size(150, 17);
            this.chkRozdil.TabIndex = 18;
            this.chkRozdil.Text = "Rozdíl (přesčas) - invisible";
            this.chkRozdil.UseVisualStyleBackColor = true;
            this.chkRozdil.Visible = false;
            // 
            // frmDochazkaDenniVsichniZamestnanci_Sloupce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 148);
            this.Controls.Add(this.chkPrestavky);
            this.Controls.Add(this.chkRozdil);
            this.Controls.Add(this.chkPlan);
            this.Controls.Add(this.chkPD_Od_Do);
            this.Controls.Add(this.PanelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDochazkaDenniVsichniZamestnanci_Sloupce";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zobrazení/skrytí sloupců";
            this.Load += new System.EventHandler(this.frmDochazkaDenniVsichniZamestnanci_Sloupce_Load);
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
