using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivel
{
    // members the frmMain files use but do not declare
    public partial class frmMain
    {
        int lpocet;
        Button lButton;
        Panel pPocetKusov;
        Panel pPocetKusovExp;
        DateTimePicker dtpDatum;
        int eRowIndex;
        int eRowIndexRV;
        int eColumnIndexRV;
        bool bSignalRight;
        string editDateRV;
        HScrollBar hScrollbar;
        DataTable dttblPoznamkyNaDen;
        int idpoznamky;
        int indexSender;
        Label nameSender;
        Color colorSender;
        Button lBrusenieButton;
        Panel pBruseniePoznamka;
        int hodnotaPredKlikomStroje = 0;
        int hodnotaPredKlikomStroje2 = 0;

        // after a paged refresh: select the remembered row again and give the focus back to the column search box
        private void setDGV(DataGridView dgv, int index, TextBox tb)
        {
            setDGV(dgv, index);
            if (tb.Enabled)
                tb.Focus();
        }

        // the refreshes of these grids remember the row's key (IDCPOBJ / IDNacenovanie), the others its row index
        private void setDGV(DataGridView dgv, int index)
        {
            if (dgv.Rows.Count == 0)
                return;
            string key = dgv == dataGridView7 ? "IDNacenovanie" : dgv == dataGridView1 || dgv == dGVVydajMat || dgv == dGVRV ? "IDCPOBJ" : null;
            int row = key == null ? index : 0;
            if (key != null)
                foreach (DataGridViewRow r in dgv.Rows)
                    if (Convert.ToString(r.Cells[key].Value) == index.ToString())
                        row = r.Index;
            if (row < 0 || row >= dgv.Rows.Count)
                row = 0;
            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Visible)
                {
                    dgv.CurrentCell = dgv.Rows[row].Cells[c.Index];
                    break;
                }
            dgv.ClearSelection();
            dgv.Rows[row].Selected = true;
            if (dgv == dataGridView1)
                classUser.IndexDopyt = row; // button63 reads it as the row index that dataGridView1_CellClick sets
        }

        private void dataGVSetColumnSortMode(DataGridView dgv, DataGridViewColumnSortMode mode)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
                c.SortMode = mode;
        }

        private void tabPage16_Enter(object sender, EventArgs e)
        {
            refreshVykres();
        }

        private void tabPage17_Enter(object sender, EventArgs e)
        {
            refreshSklad();
        }

        // tab "Výkresy": the drawings with their product and customer
        private void refreshVykres()
        {
            DataTable dt;
            classSQL.SQL(@"SELECT k.`IDVykres`, k.`IDVyrobok`, v.`NazovVyrobku` AS `Názov výrobku`, v.`Zakaznik` AS `Zákazník`,
                v.`SpojeneRozmery` AS `Spojené rozmery`, k.`IndexVykresu` AS `Index výkresu`
                FROM `tabvykres` k JOIN `tabvyrobok` v ON v.`IDVyrobok` = k.`IDVyrobok` ORDER BY v.`Zakaznik`, v.`NazovVyrobku`, k.`IndexVykresu`;", out dt);
            dGVVykresy.DataSource = dt;
        }

        // tab "Sklad": pieces in stock per product and material, summed as TotalNaSklade is
        private void refreshSklad()
        {
            DataTable dt;
            classSQL.SQL(@"SELECT s.`IDvyr`, v.`NazovVyrobku` AS `Názov výrobku`, v.`Zakaznik` AS `Zákazník`, v.`SpojeneRozmery` AS `Spojené rozmery`,
                s.`MaterialSUpravouMat` AS `Materiál + úprava materiálu`,
                CAST(SUM(IF(s.`SkladOperacia` IN ('Príjem', 'Inventárny príjem') AND s.`StatusSkladOperacie` = 'Vybavený', s.`Pocet`, 0))
                - SUM(IF(s.`SkladOperacia` IN ('Výdaj', 'Inventárny výdaj') AND s.`StatusSkladOperacie` IN ('Vybavený', 'Nevybavený'), s.`Pocet`, 0)) AS SIGNED) AS `Počet kusov na sklade`
                FROM `tabskladvyrobkov` s JOIN `tabvyrobok` v ON v.`IDVyrobok` = s.`IDvyr`
                GROUP BY s.`IDvyr`, s.`MaterialSUpravouMat` ORDER BY v.`NazovVyrobku`, s.`MaterialSUpravouMat`;", out dt);
            dGVSklad.DataSource = dt;
        }
    }
}
