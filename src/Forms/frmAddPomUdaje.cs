/*
 * Adds one value to the helper-data table under the category given by the window title. It hands
 * the value back to the caller through classGlobal.strNovyPomocnyUdaj and returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmAddPomUdaje : Form
    {
        public frmAddPomUdaje()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The value is trimmed, and a blank value is rejected before anything is written.
            string hodnota = tbHodnota.Text.Trim();
            if (hodnota == "")
            {
                MessageBox.Show("Zadajte hodnotu!");
                return;
            }
            // Kategória je text okna, ktorý nastavuje volajúci až po konštruktore
            classSQL.SQL("INSERT INTO `drarivel`.`tabpomocnychudajov` (`Kategoria`, `Hodnota`) VALUES ('" +
                MySqlHelper.EscapeString(Text) + "', '" + MySqlHelper.EscapeString(hodnota) + "');");
            classGlobal.strNovyPomocnyUdaj = hodnota;
            // Setting DialogResult closes the modal dialog, so the caller can read the new value
            // afterwards.
            DialogResult = DialogResult.OK;
        }
    }
}
