/*
 * Loads one order's expedition records, each joined with its warehouse operation, into an editable
 * grid and writes the edited counts back on OK. Load fills tblZaznamy and binds the grid to it, so
 * btnOK_Click reads the user's edits from that same table. Rows whose warehouse operation is
 * "Vybavený" are skipped. Rows whose operation is "Nevybavený" also get the new to-stock count
 * copied into tabskladvyrobkov. CellFormatting colours rows through classGlobal.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    // Expedičné záznamy objednávky: počty záznamov bez vybavenej skladovej operácie sa dajú opraviť
    public partial class frmEditExpedicia : Form
    {
        /// <summary>
        /// Order ID matched against tabexpedicia.IDDopyt; Load converts it with Convert.ToInt32,
        /// which throws if it is not an integer.
        /// </summary>
        private string IDCPOBJ;
        private DataTable tblZaznamy;

        public frmEditExpedicia(string IDCPOBJ)
        {
            InitializeComponent();
            this.IDCPOBJ = IDCPOBJ;
        }

        private void frmEditExpedicia_Load(object sender, EventArgs e)
        {
            // The LEFT JOIN keeps records that have no warehouse operation. Their status reads
            // 'Bez skladovej operácie', so btnOK_Click updates only tabexpedicia for them.
            classSQL.SQL(@"SELECT e.`IDExpedicia`, s.`IDOperacia`, e.`DatumOperacie`, e.`PocetVyrDobrychKusov`, e.`PocetOdoslanychKusov`, e.`PocetKusovNaSklad`,
                IFNULL(s.`SkladOperacia`, '') AS `SkladOperacia`, IFNULL(s.`StatusSkladOperacie`, 'Bez skladovej operácie') AS `StatusSkladOperacie`
                FROM `tabexpedicia` e LEFT JOIN `tabskladvyrobkov` s ON s.`IDExpedicia` = e.`IDExpedicia`
                WHERE e.`IDDopyt` = " + Convert.ToInt32(IDCPOBJ) + " ORDER BY e.`DatumOperacie`, e.`IDExpedicia`;", out tblZaznamy);
            dGVZaznamy.DataSource = tblZaznamy;
            dGVZaznamy.Columns["IDExpedicia"].Visible = false;
            dGVZaznamy.Columns["IDOperacia"].Visible = false;
            dGVZaznamy.Columns["DatumOperacie"].HeaderText = "Dátum operácie";
            dGVZaznamy.Columns["PocetVyrDobrychKusov"].HeaderText = "Počet vyrobených dobrých kusov";
            dGVZaznamy.Columns["PocetOdoslanychKusov"].HeaderText = "Počet odoslaných kusov";
            dGVZaznamy.Columns["PocetKusovNaSklad"].HeaderText = "Počet kusov na sklad";
            dGVZaznamy.Columns["SkladOperacia"].HeaderText = "Skladová operácia";
            dGVZaznamy.Columns["StatusSkladOperacie"].HeaderText = "Status skladovej operácie";
            dGVZaznamy.AutoResizeColumns();
        }

        private void frmEditExpedicia_Shown(object sender, EventArgs e)
        {
            dGVZaznamy.Refresh(); // farby z CellFormatting sa ukážu až pri ďalšom prekreslení
        }

        private void dGVZaznamy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            classGlobal.SetRowColorExpedicneZaznamy(dGVZaznamy, e.ColumnIndex, e.RowIndex, Convert.ToString(e.Value));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited into tblZaznamy before the rows are read.
            dGVZaznamy.EndEdit();
            foreach (DataRow r in tblZaznamy.Rows)
            {
                if (r["StatusSkladOperacie"].ToString() == "Vybavený") continue;
                Func<string, int> pocet = stlpec => r.IsNull(stlpec) ? 0 : Convert.ToInt32(r[stlpec]); // vymazaná bunka drží DBNull: počet 0
                // Computed once so the same count goes to both tables.
                string naSklad = pocet("PocetKusovNaSklad").ToString();
                classSQL.SQL("UPDATE `drarivel`.`tabexpedicia` SET `PocetVyrDobrychKusov` = " + pocet("PocetVyrDobrychKusov")
                    + ", `PocetOdoslanychKusov` = " + pocet("PocetOdoslanychKusov") + ", `PocetKusovNaSklad` = " + naSklad
                    + " WHERE `IDExpedicia` = " + r["IDExpedicia"] + ";");
                // nevybavená skladová operácia záznamu drží počet kusov na sklad
                if (r["StatusSkladOperacie"].ToString() == "Nevybavený")
                    classSQL.SQL("UPDATE `drarivel`.`tabskladvyrobkov` SET `Pocet` = " + naSklad + " WHERE `IDOperacia` = " + r["IDOperacia"] + ";");
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
