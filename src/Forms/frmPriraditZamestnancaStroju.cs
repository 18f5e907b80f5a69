/*
 * A dialog that sets which employees work on one machine. The constructor puts the machine's maker
 * and model in the title. It then loads the employees into tabZamestnanci and adds them to
 * clbZamestnanci in the same order, each one checked if already assigned. OK replaces all of the
 * machine's assignments with the checked employees.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmPriraditZamestnancaStroju : Form
    {
        int IDStroj;
        /// <summary>
        /// The row order matches clbZamestnanci's item order, so a checked index gives the IDUsers
        /// of its row.
        /// </summary>
        DataTable tabZamestnanci;

        public frmPriraditZamestnancaStroju(int _IDStroj)
        {
            InitializeComponent();
            IDStroj = _IDStroj;

            classSQL.SQL("SELECT concat(`Vyrobca`, ' - ', `ModelStroja`) FROM `drarivel`.`tabstroje` WHERE `IDStroj` = " + IDStroj + ";", out string stroj);
            Text = "Zamestnanci pracujúci na stroji: " + stroj;

            // aktívni užívatelia a tí, čo už na stroji pracujú
            classSQL.SQL("SELECT u.`IDUsers`, concat(u.`Priezvisko`, ' ', u.`Meno`) AS `Zamestnanec`, z.`IDStroj` IS NOT NULL AS `Priradený` FROM `drarivel`.`tabusers` u " +
                "LEFT JOIN `drarivel`.`tabzaradeniestrojov` z ON z.`IDUser` = u.`IDUsers` AND z.`IDStroj` = " + IDStroj +
                " WHERE u.`Status` = 'Aktívny' OR z.`IDStroj` IS NOT NULL ORDER BY u.`Priezvisko`, u.`Meno`;", out tabZamestnanci);
            // The query also returns inactive users who are still assigned, so they can be
            // unchecked. Priradený comes back as 1 or 0 from IS NOT NULL.
            foreach (DataRow r in tabZamestnanci.Rows)
                clbZamestnanci.Items.Add(r["Zamestnanec"].ToString(), Convert.ToInt32(r["Priradený"]) == 1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Delete-then-insert in one batch: unchecked employees lose the assignment, and
            // checked ones get exactly one row. With nothing checked, only the DELETE runs.
            string sql = "DELETE FROM `drarivel`.`tabzaradeniestrojov` WHERE `IDStroj` = " + IDStroj + ";";
            foreach (int i in clbZamestnanci.CheckedIndices)
                sql += "\r\nINSERT INTO `drarivel`.`tabzaradeniestrojov` (`IDStroj`, `IDUser`) VALUES (" + IDStroj + ", " + tabZamestnanci.Rows[i]["IDUsers"] + ");";
            classSQL.SQL(sql);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
