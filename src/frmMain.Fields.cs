using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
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

        // Mono's NumericUpDown drops the first key typed after its text was set to the text it had (shared/mono.md T3):
        // a key typed into any NumericUpDown of the program, in frmMain or a dialog, marks the edit as the user's, as on .NET
        static frmMain()
        {
            Application.AddMessageFilter(new NumericUpDownUserEdit());
        }

        class NumericUpDownUserEdit : IMessageFilter
        {
            static readonly PropertyInfo userEdit = typeof(UpDownBase).GetProperty("UserEdit", BindingFlags.Instance | BindingFlags.NonPublic);

            public bool PreFilterMessage(ref Message m)
            {
                Control box = m.Msg == 0x0102 ? Control.FromHandle(m.HWnd) : null; // WM_CHAR
                if (box != null && box.Parent is UpDownBase)
                    userEdit.SetValue(box.Parent, true, null);
                return false;
            }
        }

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

        // Mono raises a page's Enter on every focus move inside the page (shared/mono.md T1), which reloaded the lists under
        // the user's hand: a page's list is loaded when the page is selected, and when the tabs are first shown
        private void tabControl1_LoadSelectedPage(object sender, EventArgs e)
        {
            var loaders = new Dictionary<TabPage, EventHandler> {
                { tabPage1, tabPage1_Enter }, { tabPage2, tabPage2_Enter }, { tabPage3, tabPage3_Enter }, { tabPage4, tabPage4_Enter },
                { tabPage5, tabPage5_Enter }, { tabPage6, tabPage6_Enter }, { tabPage7, tabPage7_Enter }, { tabPage8, tabPage8_Enter },
                { tpNastavenia, tabPage11_Enter }, { tabPage10, tabPage10_Enter }, { tabPage11, tabPage11_Enter_1 },
                { tabPage12, (s, a) => refreshNacenovanie() }, { tabPage14, tabPage14_Enter }, { tabPage15, tabPage15_Enter },
                { tabPage16, tabPage16_Enter }, { tabPage17, tabPage17_Enter }, { tabPage18, tabPage18_Enter }, { tabPage20, tabPage20_Enter } };
            EventHandler load;
            if (tabControl1.Visible && tabControl1.SelectedTab != null && loaders.TryGetValue(tabControl1.SelectedTab, out load))
                load(sender, e);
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
