/*
 * Seeds one product with a drawing and four shipped requests in a random period, then drives the
 * defect categorization tab and the defect statistics tab of frmMain. The constructor fills
 * products, requests, production, shipping and defect rows that both tests read, and ids keeps the
 * request ids so Dispose can remove the dependent rows before the requests, the drawing and the
 * product. Klik raises a control's Click handlers directly and is also available to other test
 * classes. The statistics test ends by printing a report and checking the text returned by T.Pdf.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Kategorizácia zmätkovitosti (tabPage7), Zmätkovitosť (tabPage8), through frmMain.</summary>
    public class ZmatkovitostTests : IDisposable
    {
        readonly string U = "TEST-zmat-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// For example 4521*100+3 gives 452103; dividing by 100 gives 4521, the year of the
        /// shipping date below, whose month 03 matches the last two digits.
        /// </summary>
        readonly int idv, obdobie = new Random().Next(3000, 9000) * 100 + 3;
        /// <summary>
        /// Comma-joined ids of the four seeded requests, used in Dispose.
        /// </summary>
        readonly string ids;

        // orders of customer U shipped in the period: (ordered, issued, defects, record status); U-3 has no record
        public ZmatkovitostTests()
        {
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, Zakaznik, SpojeneRozmery) VALUES ('" + U + "-V', '" + U + "', '10x20')");
            T.Exec("INSERT INTO tabvykres (IDVyrobok, IndexVykresu, VykresData) VALUES (" + idv + ", 1, 0x" + Png() + ")");
            // Defect rates per request: 10/200 = 5%, 20/100 = 20%, 5/50 = 10%, and no record for
            // the fourth.
            ids = string.Join(",", new[] { (5, 200, 10, "Údaje vyplnené"), (20, 100, 20, "Údaje vyplnené"), (30, 50, 5, "Chybný záznam"), (40, 10, 0, "") }.Select((x, i) =>
            {
                int d = T.Exec("INSERT INTO tabdopyt (StatusDopytu, ZakCislo, IDVyrobok, PocetKusov, Material) VALUES ('Odoslaná', '" + U + "-" + i + "', " + idv + ", " + x.Item1 + ", 'Oceľ')");
                T.Exec("INSERT INTO tabvyroba (IDDopyt, PocetVydKusov) VALUES (" + d + ", " + x.Item2 + ")");
                T.Exec("INSERT INTO tabexpedicia (IDDopyt, DatumOperacie) VALUES (" + d + ", '" + obdobie / 100 + "-03-15')");
                // Rezanie is set to i+7, so U-1 gets 8 and U-2 gets 9, values read back by both
                // tests.
                if (x.Item4 != "") T.Exec("INSERT INTO tabzmatky (IDDopyt, PocetZmatkov, StatusZaznamu, Rezanie) VALUES (" + d + ", " + x.Item3 + ", '" + x.Item4 + "', " + (i + 7) + ")");
                return d;
            }));
        }

        public void Dispose()
        {
            // Rows pointing to the requests are removed before the requests themselves.
            foreach (string tab in new[] { "tabzmatky", "tabexpedicia", "tabvyroba" }) T.Exec("DELETE FROM " + tab + " WHERE IDDopyt IN (" + ids + ")");
            // Deleting by product id also removes the extra requests added in the categorization
            // test, which are not in ids.
            T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
        }

        static string Png()
        {
            var ms = new MemoryStream();
            new Bitmap(4, 4).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // Hex digits without dashes, placed after 0x in the INSERT as a binary literal.
            return BitConverter.ToString(ms.ToArray()).Replace("-", "");
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string instead of throwing.
        /// </summary>
        static string[] Col(DataGridView g, string c) => g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value)).ToArray();

        // a user's click on a panel or label
        internal static void Klik(Control c)
        {
            // OnClick is protected, so it is called through reflection; this runs the control's
            // Click handlers for panels and labels.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            T.Pump();
        }

        [Fact]
        public void Kategorizacia_StatusyHladanieStrankyVykresZobrazenieReset()
        {
            T.Main(main =>
            {
                T.Page(main, "tabPage7");
                var g = T.C<DataGridView>(main, "dataGridView3");
                var hladaj = T.C<TextBox>(main, "textBox30");
                T.Click(g, -1, "Zákazkové číslo");
                Assert.True(hladaj.Enabled);
                hladaj.Text = U;
                // Requests appear with the newest first; U-3, with no defect row, is shown as Bez
                // záznamu.
                Assert.Equal(new[] { U + "-3", U + "-2", U + "-1", U + "-0" }, Col(g, "Zákazkové číslo"));
                Assert.Equal(new[] { "Bez záznamu", "Chybný záznam", "Údaje vyplnené", "Údaje vyplnené" }, Col(g, "StatusZaznamu"));
                T.C<RadioButton>(main, "radioButton1").Checked = true;
                Assert.Equal(new[] { U + "-3" }, Col(g, "Zákazkové číslo"));
                T.C<RadioButton>(main, "radioButton3").Checked = true;
                Assert.Equal(new[] { U + "-2" }, Col(g, "Zákazkové číslo"));
                // U-2 is the third seeded request, so its Rezanie is 2+7 = 9.
                Assert.Equal("9", Col(g, "Rezanie")[0]);
                // Adds one page's worth of extra requests so the list grows to a second page,
                // which label48 then reports as 1/2.
                T.Exec("INSERT INTO tabdopyt (StatusDopytu, ZakCislo, IDVyrobok) VALUES " + string.Join(",", Enumerable.Repeat("('Odoslaná', '" + U + "-x', " + idv + ")", classSQL.intPocetNaStranu)));
                T.C<RadioButton>(main, "radioButton2").Checked = true;
                Assert.Equal("1/2", T.C<Label>(main, "label48").Text);
                T.C<NumericUpDown>(main, "numericUpDown24").Value = 2;
                Assert.Equal(new[] { U + "-3", U + "-2", U + "-1", U + "-0" }, Col(g, "Zákazkové číslo"));
                T.Click(g, 1, "Zákazkové číslo");
                T.C<Button>(main, "button90").PerformClick();
                T.Pump(300);
                var vykres = Application.OpenForms.OfType<frmShowVykres>().Single();
                Assert.Equal("Výkres - " + U, vykres.Text);
                Assert.NotNull(T.C<PictureBox>(vykres, "pictureBox1").Image);
                vykres.Close(); vykres.Dispose();
                Assert.True(g.Columns["Názov výrobku"].Visible);
                T.C<Button>(main, "button80").PerformClick();
                Assert.False(g.Columns["Názov výrobku"].Visible);
                T.C<RadioButton>(main, "radioButton1").Checked = true;
                Klik(T.C<Panel>(main, "panel24"));
                Assert.True(T.C<RadioButton>(main, "radioButton2").Checked);
                Assert.False(hladaj.Enabled);
                Assert.Equal(Color.Empty, g.Columns["Zákazkové číslo"].DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void Zmatkovitost_StatistikaGrafDetailVykresATlacStatistiky()
        {
            DateTime od = DateTime.Now.AddSeconds(-1);
            T.Main(main =>
            {
                T.Page(main, "tabPage8");
                var g = T.C<DataGridView>(main, "dataGridView18");
                T.C<ComboBox>(main, "comboBox17").SelectedItem = obdobie.ToString();
                var doObd = T.C<ComboBox>(main, "comboBox18");
                Assert.Equal(obdobie.ToString(), doObd.Items[0]);
                doObd.SelectedItem = obdobie.ToString();
                T.Pump();
                // Reads label137 through label147 in order.
                Assert.Equal("4|1|1|0|0|0|0|0|0|1|1", string.Join("|", Enumerable.Range(137, 11).Select(i => T.C<Label>(main, "label" + i).Text)));
                var graf = T.C<Chart>(main, "chart1").Series;
                // Only the two complete records give points: U-0 at 5% and U-1 at 20%.
                Assert.Equal(new[] { 5.0, 20, 0, 0, 0, 0, 0 }, graf["Priemerná zmätkovitosť"].Points.Select(p => p.YValues[0]));
                Assert.Equal(4, g.Rows.Count);
                T.C<NumericUpDown>(main, "numericUpDown31").Value = 20;
                // With the value set to 20, label148 is expected to show 1 - 20, label138 2 and
                // label139 0.
                Assert.Equal("1 - 20|2|0", T.C<Label>(main, "label148").Text + "|" + T.C<Label>(main, "label138").Text + "|" + T.C<Label>(main, "label139").Text);
                Assert.Equal("Zmätky", g.Columns["PocetZmatkov"].HeaderText);
                Klik(T.C<Label>(main, "label123"));
                Assert.Equal(new[] { U + "-1", U + "-2" }, Col(g, "Zákazkové číslo"));
                T.Click(g, 0, "Zákazkové číslo");
                // Row 0 is U-1, whose Rezanie is 1+7 = 8.
                Assert.Equal(U + "|10x20|Oceľ+|8", T.C<Label>(main, "label176").Text + "|" + T.C<Label>(main, "label178").Text + "|" + T.C<Label>(main, "label180").Text + "|" + T.C<Label>(main, "label162").Text);
                var seen = T.Modal(() => T.C<Button>(main, "button179").PerformClick(), f => Assert.NotNull(T.C<PictureBox>(f, "pictureBox1").Image));
                Assert.Equal("Výkres - " + U + "|", seen.Single());
                T.Page(main, "tabPage12");
                T.Modal(() => T.C<Button>(main, "button132").PerformClick(), f =>
                {
                    T.C<ComboBox>(f, "cbOd").SelectedItem = obdobie.ToString();
                    T.C<ComboBox>(f, "cbDo").SelectedItem = obdobie.ToString();
                    T.C<Button>(f, "btnOK").PerformClick();
                });
            });
            string t = T.Pdf(od, U);
            // Totals count only the two complete records: 200+100 issued pieces and 10+20 defects
            // give 30/300 = 10%, while the mean of 5% and 20% is 12.5%.
            foreach (string s in new[] { "Obdobie: " + obdobie + " - " + obdobie, "Počet záznamov: 4", "Údaje vyplnené: 2", "Bez záznamu: 1", "Chybný záznam: 1", "Vydané kusy: 300", "Zmätky: 30",
                "Priemerná zmätkovitosť: " + 10m.ToString("0.000"), "Priemer zmätkovitostí: " + 12.5m.ToString("0.000"), U + "-1", 20.000m.ToString() })
                Assert.Contains(s, t);
        }
    }
}
