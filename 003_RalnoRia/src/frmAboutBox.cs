using System;
using System.Reflection;
using System.Windows.Forms;

namespace RalnoRia
{
    public partial class frmAboutBox : Form
    {
        public frmAboutBox()
        {
            InitializeComponent();
        }

        private void frmAboutBox_Load(object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            lblProgram.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            lblVerzeProgramu.Text = "Verze: " + assembly.GetName().Version.ToString();

            // údaje o licenci uložené v databázi
            var licenceInfo = new ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES);

            txtFirma.Text = licenceInfo.strFirmaNazev;
            txtCisloLicence.Text = licenceInfo.strCisloLicence;
            txtPlatnostLicenceDo.Text = licenceInfo.strPlatnostLicence;
            txtSWMDo.Text = licenceInfo.strSWMDo;
            txtPocetStanic.Text = ClassLicence.PocetAktivovanychStanic().ToString() + " / " + licenceInfo.intPocetStanic.ToString();
        }

        private void linkLabelAktivovaneStanice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmAboutBox_AktivovaneStanice frm = new frmAboutBox_AktivovaneStanice();
            frm.ShowDialog(this);
            frm.Dispose();

            txtPocetStanic.Text = ClassLicence.PocetAktivovanychStanic().ToString() + " / " + new ClassLicence.LicenceInfo(ClassGlobalniPromenne.gstrConnectionString, ClassGlobalniPromenne.strPasswd3DES).intPocetStanic.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
