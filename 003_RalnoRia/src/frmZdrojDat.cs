/*
 * Shows, read-only, the source e-mail of an event or log entry. The caller sets the public fields
 * after construction and before showing the form. Load copies them into the text boxes, so later
 * changes to the fields aren't shown. The close button is also the CancelButton, so Esc closes the
 * form.
 */
using System;
using System.Windows.Forms;

namespace RalnoRia
{
    //Zobrazení zdrojového e-mailu, ze kterého vznikla událost nebo záznam logu
    public partial class frmZdrojDat : Form
    {
        public string strMessageID = string.Empty;
        public string strMessageFrom = string.Empty;
        public string strMessageSubject = string.Empty;
        public string strMessageBodyAsText = string.Empty;
        public string strDateSentLocalTime = string.Empty;

        public frmZdrojDat()
        {
            InitializeComponent();
        }

        private void frmZdrojDat_Load(object sender, EventArgs e)
        {
            txtMessageID.Text = strMessageID;
            txtMessageFrom.Text = strMessageFrom;
            txtMessageSubject.Text = strMessageSubject;
            txtDateSentLocalTime.Text = strDateSentLocalTime;
            txtMessageBodyAsText.Text = strMessageBodyAsText;
        }

        private void btnZavrit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
