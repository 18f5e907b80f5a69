/*
 * A splash window that closes on the first tick of timer1; the timer is stopped first so it cannot
 * fire again.
 */
using System;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmLogo : Form
    {
        public frmLogo()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
        }
    }
}
