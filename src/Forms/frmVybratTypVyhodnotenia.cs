/*
 * Summarises pricing records over a date range, grouped as chosen in cbTyp: by month of receipt,
 * customer, status or name. For each group it shows the number of records, how many are priced,
 * the pieces and the sum of price times pieces, and it binds the result to dgvVysledok.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmVybratTypVyhodnotenia : Form
    {
        // zoskupenie pre každý typ v cbTyp (v tom istom poradí)
        private static readonly string[] Skupiny = { "DATE_FORMAT(p.`Dátum prijatia`, '%Y-%m')", "p.`Zákazník`", "p.`Status`", "p.`Meno`" };

        public frmVybratTypVyhodnotenia()
        {
            InitializeComponent();
            // Selecting index 0 here means btnOK always has a valid index into Skupiny.
            cbTyp.SelectedIndex = 0;
            // The range defaults to January 1 of this year through today.
            dtpOd.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtpDo.Value = DateTime.Today;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // GROUP BY 1 groups by the chosen expression. SUM of a comparison counts the matching
            // rows, since MySQL gives 1 or 0 for it. A missing price counts as 0; for example,
            // Cena 2.5 with 4 pieces adds 10 to the sum.
            classSQL.SQL("SELECT " + Skupiny[cbTyp.SelectedIndex] + " AS `" + cbTyp.Text + "`, COUNT(*) AS `Počet naceňovaní`, " +
                "SUM(p.`Status` = 'Nacenená') AS `Nacenené`, SUM(p.`Počet naceňovaných kusov`) AS `Počet kusov`, " +
                "SUM(IFNULL(n.`Cena`, 0) * p.`Počet naceňovaných kusov`) AS `Suma cien (€)` FROM `pohladnacenovanie` p " +
                "JOIN `tab-nacenovanie` n ON n.`IDNacenovanie` = p.`IDNacenovanie` WHERE p.`Dátum prijatia` BETWEEN '" + dtpOd.Value.ToString("yyyy-MM-dd") +
                "' AND '" + dtpDo.Value.ToString("yyyy-MM-dd") + "' GROUP BY 1 ORDER BY 1;", out DataTable tbl);
            dgvVysledok.DataSource = tbl;
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
