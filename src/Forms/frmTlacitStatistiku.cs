/*
 * Prints a defect-rate statistic for a range of periods chosen from two drop-downs. The OK handler
 * puts the filtered rows and a text summary into fields, resets Index and starts printing.
 * pd_PrintPage reads those fields on each page and advances Index until every row is drawn. The
 * form closes only after a successful print.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmTlacitStatistiku : Form
    {
        /// <summary>
        /// Holds the rows with status 'Údaje vyplnené', highest Percento first. Index is the next
        /// row to print across pages.
        /// </summary>
        private DataRow[] Riadky;
        private string Suhrn;
        private int Index;

        public frmTlacitStatistiku()
        {
            InitializeComponent();
            classSQL.SQL("SELECT DISTINCT `Obdobie` FROM `pohladzmetkovitost-export` ORDER BY `Obdobie`;", out DataTable tbl);
            foreach (DataRow row in tbl.Rows)
            {
                cbOd.Items.Add(row["Obdobie"].ToString());
                cbDo.Items.Add(row["Obdobie"].ToString());
            }
            if (cbOd.Items.Count > 0)
            {
                cbOd.SelectedIndex = 0;
                // Defaults to the whole range, from the earliest period to the latest, because the
                // query sorts them.
                cbDo.SelectedIndex = cbDo.Items.Count - 1;
            }
        }

        private static decimal Sum(DataTable tbl, string stlpec, string filter)
        {
            // Compute yields DBNull when no row matches the filter, and that becomes 0.
            object o = tbl.Compute("Sum(" + stlpec + ")", filter);
            return o == DBNull.Value ? 0 : Convert.ToDecimal(o);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbOd.Text == "" || cbDo.Text == "") { MessageBox.Show("Vyberte obdobie!"); return; }
            // Periods are compared as text, and both ends of the range are included.
            classSQL.SQL("SELECT * FROM `pohladzmetkovitost-export` WHERE `Obdobie` >= '" + MySqlHelper.EscapeString(cbOd.Text) + "' AND `Obdobie` <= '" +
                MySqlHelper.EscapeString(cbDo.Text) + "' ORDER BY `Percento` DESC;", out DataTable tbl);
            string v = "StatusZaznamu = 'Údaje vyplnené'";
            Riadky = tbl.Select(v, "Percento DESC");
            // Only filled-in rows count. For example, 2000 pieces with 30 defects give 30 / 2000 *
            // 100 = 1.500 %. The second average is the plain mean of the per-row percentages. Both
            // fall back to 0 when there is nothing to divide by.
            decimal kusy = Sum(tbl, "[Počet vydaných kusov]", v), zmatky = Sum(tbl, "PocetZmatkov", v);
            Suhrn = "Obdobie: " + cbOd.Text + " - " + cbDo.Text + "\n\nPočet záznamov: " + tbl.Rows.Count + "\nÚdaje vyplnené: " + Riadky.Length +
                "\nNevyhodnocuje sa: " + tbl.Select("StatusZaznamu = 'Nevyhodnocuje sa!'").Length + "\nBez záznamu: " + tbl.Select("StatusZaznamu = 'Bez záznamu'").Length +
                "\nChybný záznam: " + tbl.Select("StatusZaznamu = 'Chybný záznam'").Length + "\n\nVydané kusy: " + kusy + "\nZmätky: " + zmatky +
                "\nPriemerná zmätkovitosť: " + (kusy != 0 ? zmatky / kusy * 100 : 0).ToString("0.000") + " %" +
                "\nPriemer zmätkovitostí: " + (Riadky.Length != 0 ? Sum(tbl, "Percento", v) / Riadky.Length : 0).ToString("0.000") + " %";
            Index = 0;
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = "Štatistika zmätkovitosti";
            pd.PrintPage += pd_PrintPage;
            try { pd.Print(); }
            catch (Exception ex) { MessageBox.Show("Tlač sa nepodarila: " + ex.Message); return; }
            Close();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font f = new Font("Arial", 10), fb = new Font("Arial", 10, FontStyle.Bold);
            e.Graphics.PageUnit = GraphicsUnit.Point; // v bodoch (1/72"); MarginBounds je v 1/100"
            // A margin of 100 hundredths of an inch becomes 72 points.
            float l = e.MarginBounds.Left * 0.72f, y = e.MarginBounds.Top * 0.72f;
            if (Index == 0)
            {
                using (Font ft = new Font("Arial", 16, FontStyle.Bold)) e.Graphics.DrawString("Štatistika zmätkovitosti", ft, Brushes.Black, l, y);
                e.Graphics.DrawString(Suhrn, f, Brushes.Black, l, y + 30);
                // The summary has 12 lines, so the table starts 60 + 12 * 12 = 204 points below
                // the top margin.
                y += 60 + Suhrn.Split('\n').Length * 12;
            }
            string[] stlpce = { "Zákazkové číslo", "Zákazník", "Počet vydaných kusov", "PocetZmatkov", "Percento" };
            string[] hlavicky = { "Zákazkové číslo", "Zákazník", "Vydané kusy", "Zmätky", "Percento" };
            int[] sirky = { 130, 130, 75, 55, 60 };
            // At r = -1 the header row is drawn on every page. Data rows follow while rows remain
            // and the next 14-point line still fits above the bottom margin.
            for (int r = -1; r == -1 || (Index < Riadky.Length && y + 14 < e.MarginBounds.Bottom * 0.72f); r++)
            {
                float x = l;
                for (int i = 0; i < stlpce.Length; i++)
                {
                    string s = r == -1 ? hlavicky[i] : Riadky[Index][stlpce[i]].ToString();
                    // At 10 pt a 130-point column takes 130 / 6.5 = 20 characters.
                    s = s.Substring(0, Math.Min(s.Length, (int)(sirky[i] / (f.Size * 0.65f)))); // MeasureString meria pod Mono v 1/100"
                    e.Graphics.DrawString(s, r == -1 ? fb : f, Brushes.Black, x, y);
                    x += sirky[i];
                }
                if (r >= 0) Index++;
                y += 14;
            }
            f.Dispose(); fb.Dispose();
            // With no filled-in rows, one page with the summary and header is printed.
            e.HasMorePages = Index < Riadky.Length;
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
