/*
 * Adds tools to stock as one tab-evidenciabruseni row per piece, each with the chosen or typed
 * type, zero grindings, today's date, the note and the status Na sklade.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmPridatNastrojeDoSkladu : Form
    {
        public frmPridatNastrojeDoSkladu()
        {
            InitializeComponent();

            classSQL.SQL("SELECT DISTINCT `Typ` FROM `drarivel`.`tab-evidenciabruseni` ORDER BY `Typ`;", out DataTable tabTypy);
            // Offers the distinct types already recorded, and a new type can still be typed in.
            foreach (DataRow r in tabTypy.Rows) cbTyp.Items.Add(r[0].ToString());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbTyp.Text.Trim() == "")
            {
                MessageBox.Show("Zadajte typ nástroja!");
                return;
            }
            // každý kus je samostatný záznam, číslo nástroja dostane pri zaradení do výroby
            string sql = "INSERT INTO `drarivel`.`tab-evidenciabruseni` (`Typ`, `Počet brúsení`, `Dátum`, `Poznámka`, `Status`) VALUES ";
            // Builds one value tuple per piece into a single INSERT; for example, a count of 3
            // gives three tuples.
            for (int i = 0; i < nudPocet.Value; i++)
                sql += (i > 0 ? ", " : "") + "('" + MySqlHelper.EscapeString(cbTyp.Text.Trim()) + "', 0, DATE(NOW()), '" + MySqlHelper.EscapeString(tbPoznamka.Text) + "', 'Na sklade')";
            classSQL.SQL(sql + ";");
            // Reports success to the caller before closing.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
