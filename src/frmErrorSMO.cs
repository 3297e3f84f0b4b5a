/*
 * Dialog telling the user SMO is missing; its Close button, wired in InitializeComponent, closes
 * it.
 */
using System;
using System.Windows.Forms;

namespace SQLServerInstanceFinder
{
    public partial class frmErrorSMO : Form
    {
        public frmErrorSMO()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
