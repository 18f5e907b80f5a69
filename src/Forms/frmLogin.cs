/*
 * Lets a user pick a name from tabusers and enter a password. On success it fills the static
 * classUser fields and closes the window. If the window closes without a login, FormClosed ends
 * the whole process.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmLogin : Form
    {
        /// <summary>
        /// Bound to cbUzivatel, so a combo box index matches the row index in this table.
        /// </summary>
        private DataTable tblUzivatelia;
        /// <summary>
        /// Set only after a successful login and checked when the form closes.
        /// </summary>
        private bool bPrihlaseny = false;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            classSQL.SQL("SELECT `IDUsers`, CONCAT_WS(' ', `Meno`, `Priezvisko`) AS `Uzivatel`, `Titul`, `Meno`, `Priezvisko`, `Status`, `Zaradenie`, `PristupovePrava` FROM `tabusers` ORDER BY `Priezvisko`, `Meno`;", out tblUzivatelia);
            cbUzivatel.DisplayMember = "Uzivatel";
            cbUzivatel.DataSource = tblUzivatelia;
            cbUzivatel.SelectedIndex = -1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The typed text has to match a list entry exactly, although FindStringExact ignores
            // case.
            int i = cbUzivatel.FindStringExact(cbUzivatel.Text);
            if (i < 0)
            {
                MessageBox.Show("Neznámy užívateľ!", "Prihlásenie");
                return;
            }
            DataRow row = tblUzivatelia.Rows[i];
            // The stored password is fetched only for the chosen user and is compared by
            // classGlobal.OverHeslo.
            classSQL.SQL("SELECT `Heslo` FROM `tabusers` WHERE `IDUsers` = " + row["IDUsers"].ToString() + ";", out string heslo);
            if (!classGlobal.OverHeslo(tbHeslo.Text, heslo))
            {
                MessageBox.Show("Nesprávne heslo!", "Prihlásenie");
                tbHeslo.Clear();
                return;
            }
            // Status is checked after the password, so the inactive message appears only when the
            // password is correct.
            if (row["Status"].ToString() != "Aktívny")
            {
                MessageBox.Show("Užívateľ nie je aktívny!", "Prihlásenie");
                return;
            }
            classUser.ID = Convert.ToInt32(row["IDUsers"]);
            classUser.Titul = row["Titul"].ToString();
            classUser.Meno = row["Meno"].ToString();
            classUser.Priezvisko = row["Priezvisko"].ToString();
            classUser.Zaradenie = row["Zaradenie"].ToString();
            // When PristupovePrava is not a number, TryParse leaves classUser.Tab at 0.
            int.TryParse(row["PristupovePrava"].ToString(), out classUser.Tab);
            bPrihlaseny = true;
            Close();
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Covers the Zrušiť button and the window's close box alike: without a login, the
            // process exits.
            if (!bPrihlaseny)
                Environment.Exit(0);
        }
    }
}
