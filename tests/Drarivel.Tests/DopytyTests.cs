/*
 * Drives the Dopyty page of frmMain and its new and edit dialogs, checking the grid and then the
 * rows in tabdopyt, tabvyroba and tabskladvyrobkov. Each instance makes a customer name unique to
 * itself, registers it, and adds one product plus four dopyty, N(1) to N(4), with confirmed dates
 * 2000-01-01 to 2000-01-04. Dispose deletes everything that hangs on that product. The helpers
 * read the grid only for this customer's rows and the tables only by this product's ID and an
 * order number, so other data in the database does not disturb the checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Dopyty (tabPage1), through frmMain.</summary>
    public class DopytyTests : IDisposable
    {
        readonly string zak = "TEST-dopyty-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int idv;
        string N(int i) => zak + "-" + i;

        public DopytyTests()
        {
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať zákazníka', '" + zak + "')");
            // idv, the value T.Exec returns here, is used below as the product's IDVyrobok.
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik, PocetSegmentov) VALUES ('Kruh', '50x20', '" + zak + "', 2)");
            int i = 0;
            // The statuses Prijatá, Vo výrobe, Prijatý and Na lapovni give the filter,
            // status-change and contract tests each their case.
            foreach (var d in new[] { "Objednávka|Prijatá", "Objednávka|Vo výrobe", "Kontrakt|Prijatý", "Objednávka|Na lapovni" })
                D(d, N(++i), "2000-01-0" + i);
        }

        /// <summary>
        /// typStatus is "type|status". ine is pasted into the SET list unchanged, so it must begin
        /// with a comma, as in ", NazovKontraktu = '...'".
        /// </summary>
        int D(string typStatus, string cislo, string potvrdeny = "2000-01-01", string ine = "", int kusov = 5)
        {
            var c = typStatus.Split('|');
            return T.Exec("INSERT INTO tabdopyt SET TypDopytu = '" + c[0] + "', StatusDopytu = '" + c[1] + "', CisloOBJ = '" + cislo + "', Material = 'Oceľ', IDVyrobok = "
                + idv + ", PocetKusov = " + kusov + ", DatumPrijatiaOBJ = CURDATE(), DatumPotvrdeny = '" + potvrdeny + "'" + ine);
        }

        public void Dispose()
        {
            // The subquery still needs the dopyty, so tabvyroba is cleared first, and tabdopyt is
            // cleared before the product it points to.
            string d = "(SELECT IDCPOBJ FROM tabdopyt WHERE IDVyrobok = " + idv + ")";
            T.Exec("DELETE FROM tabvyroba WHERE IDDopyt IN " + d);
            T.Exec("DELETE FROM tabskladvyrobkov WHERE IDvyr = " + idv);
            T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM `tab-nacenovanie` WHERE IDVyrobokNac = " + idv);
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota = '" + zak + "'");
        }

        static DataGridView G(frmMain m) => T.C<DataGridView>(m, "dataGridView1");
        /// <summary>
        /// Returns the CisloOBJ of this customer's rows in grid order, so sorting and filtering are
        /// checked on these rows alone.
        /// </summary>
        List<string> Mine(frmMain m) => G(m).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Zakaznik"].Value) == zak).Select(r => r.Cells["CisloOBJ"].Value.ToString()).ToList();
        void Sel(frmMain m, string cislo) => T.Click(G(m), T.Row(G(m), "CisloOBJ", cislo), "CisloOBJ");
        /// <summary>
        /// col may be any expression, such as CONCAT(...) or COUNT(*), so one query can check
        /// several columns at once.
        /// </summary>
        object Dopyt(string col, string cislo) => T.Scalar("SELECT " + col + " FROM tabdopyt WHERE IDVyrobok = " + idv + " AND CisloOBJ = '" + cislo + "'");
        /// <summary>
        /// Returns the stock row booked for the dopyt, as operation|status|pieces|material.
        /// </summary>
        object Sklad(string cislo) => T.Scalar("SELECT CONCAT(SkladOperacia, '|', StatusSkladOperacie, '|', Pocet, '|', MaterialSUpravouMat) FROM tabskladvyrobkov WHERE IDDopyt = " + Dopyt("IDCPOBJ", cislo));
        static List<string> Klik(frmMain m, string button, Action<Form> onModal = null) => T.Modal(() => T.C<Button>(m, button).PerformClick(), onModal);

        internal static void Vykres(int idv)
        {
            var ms = new MemoryStream();
            new Bitmap(40, 20).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // The PNG goes into the SQL as a hex literal, 0x followed by the bytes without dashes.
            // Its width, 40, is what VykresOkno checks.
            T.Exec("INSERT INTO tabvykres (IDVyrobok, IndexVykresu, VykresData) VALUES (" + idv + ", 1, 0x" + BitConverter.ToString(ms.ToArray()).Replace("-", "") + ")");
        }

        // the drawing window that the button opened (not modal): shows the product's drawing
        internal static void VykresOkno(Action klik, string zak)
        {
            // Windows already open before the click are left out, so Single finds exactly the one
            // the click opened and fails if there is none or more than one.
            var open = Application.OpenForms.OfType<frmShowVykres>().ToList();
            klik();
            T.Pump(200);
            var f = Application.OpenForms.OfType<frmShowVykres>().Except(open).Single();
            try
            {
                Assert.Equal("Výkres - " + zak, f.Text);
                Assert.Equal(40, T.C<PictureBox>(f, "pictureBox1").Image.Width);
            }
            finally { f.Close(); f.Dispose(); }
        }

        // column search on every visible column: the text of the row's cell lists the row and only rows holding the text
        internal static void Stlpce(DataGridView g, TextBox tb, string key, string value)
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture.CompareInfo;
            // Dates are compared as yyyy-MM-dd text, the form a user would type; other values go
            // through Convert.ToString.
            Func<object, string> text = v => v is DateTime d ? d.ToString("yyyy-MM-dd") : Convert.ToString(v);
            var row = g.Rows[T.Row(g, key, value)].Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).ToDictionary(c => c.OwningColumn.Name, c => text(c.Value));
            // A column coloured GreenYellow already has its search turned on. A header click (row
            // -1) turns that search off first.
            var on = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DefaultCellStyle.BackColor == Color.GreenYellow);
            if (on != null) T.Click(g, -1, on.Name);
            foreach (string c in row.Keys)
            {
                string s = row[c];
                if (s == "") continue;
                T.Click(g, -1, c);
                tb.Text = s;
                // The chosen row must still be listed, and every listed row must contain the text
                // in that column, ignoring case and diacritics.
                Assert.True(g.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[key].Value) == value), c);
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.True(ci.IndexOf(text(r.Cells[c].Value), s, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreNonSpace) >= 0, c));
                // The second header click turns this column's search off again before the next
                // column.
                T.Click(g, -1, c);
            }
        }

        // fills frmNewDopyt / frmEditDopyt as a user and clicks OK; returns the messages shown
        string Fill(Form f, string typ, string cislo, int kusov, int zoSkladu = 0, string kontrakt = null)
        {
            // A null typ keeps the type already chosen, and frmEditDopyt gets no customer. kusov
            // or zoSkladu of 0 leave those fields as the dialog set them. The messages shown after
            // OK are joined with ";", so "" means no message appeared.
            if (typ != null) T.C<ComboBox>(f, "cbTyp").SelectedItem = typ;
            if (!(f is frmEditDopyt)) T.C<ComboBox>(f, "cbZakaznik").SelectedItem = zak;
            if (kontrakt != null) T.C<ComboBox>(f, "cbKontrakt").SelectedValue = kontrakt;
            T.C<TextBox>(f, "tbCisloOBJ").Text = cislo;
            T.C<ComboBox>(f, "cbMaterial").Text = "Oceľ";
            if (kusov > 0) T.C<NumericUpDown>(f, "nudPocetKusov").Value = kusov;
            if (zoSkladu > 0) T.C<NumericUpDown>(f, "nudZoSkladu").Value = zoSkladu;
            return string.Join(";", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()));
        }

        string Novy(frmMain m, string typ, string cislo, int kusov, string kontrakt = null)
        {
            string msg = null;
            // msg is set inside the dialog callback and returned after the click.
            Klik(m, "btnNewOBJ", f => msg = Fill(f, typ, cislo, kusov, 0, kontrakt));
            return msg;
        }

        /// <summary>
        /// Switching tabs and setting page 1 three times must not duplicate rows, so the four
        /// dopyty appear once. After a 300 ms settle, an idle second may bring at most one paint of
        /// the grid.
        /// </summary>
        [Fact]
        public void List_is_entered_and_refreshed_again_and_again_then_idles_without_repainting()
        {
            T.Main(main =>
            {
                var grid = T.C<DataGridView>(main, "dataGridView1");
                for (int i = 0; i < 3; i++)
                {
                    T.Page(main, "tabPage2");
                    T.Page(main, "tabPage1");
                    T.C<NumericUpDown>(main, "numericUpDown1").Value = 1;
                }
                Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["Zakaznik"].Value.ToString() == zak));
                Assert.Equal("Status dopytu", grid.Columns["StatusDopytu"].HeaderText);
                int paints = 0;
                grid.Paint += (s, e) => paints++;
                T.Pump(300);
                paints = 0;
                T.Pump(1000);
                Assert.True(paints <= 1, paints + " paints in an idle second");
                T.C<Button>(main, "btnZobrazenie").PerformClick();
                Assert.False(grid.Columns["Alias"].Visible);
                T.C<Button>(main, "btnZobrazenie").PerformClick();
                Assert.True(grid.Columns["Alias"].Visible);
                // 80 more dopyty from MariaDB's seq_1_to_80 sequence table fill more than one
                // page. Leaving and re-entering tabPage1 loads them, because
                // tabControl1_LoadSelectedPage loads a page's list when that page is selected.
                T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, CisloOBJ, IDVyrobok) SELECT 'Objednávka', 'Prijatá', CONCAT('" + zak + "p', seq), " + idv + " FROM seq_1_to_80");
                T.Page(main, "tabPage2");
                T.Page(main, "tabPage1");
                Func<List<int>> ids = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["IDCPOBJ"].Value).ToList();
                var page1 = ids();
                // Page 1 holds intPocetNaStranu rows, and at 22 pixels a row they fit within the
                // grid's height.
                Assert.True(page1.Count == classSQL.intPocetNaStranu && page1.Count * 22 <= grid.Height, page1.Count + " rows, " + grid.Height + " px");
                T.C<NumericUpDown>(main, "numericUpDown1").Value = 2;
                Assert.StartsWith("2/", T.C<Label>(main, "lblStranka").Text);
                // Page 2 has as many rows, all with an IDCPOBJ below page 1's lowest, so the list
                // runs from higher IDCPOBJ downward.
                Assert.True(ids().Max() < page1.Min() && ids().Count == page1.Count);
            });
        }

        /// <summary>
        /// Unchecking checkBox42 and checkBox3 hides N(2) (Vo výrobe) and N(3) (Kontrakt), leaving
        /// N(4) before N(1). Ordering by confirmed date puts N(1), dated 2000-01-01, before N(4),
        /// dated 2000-01-04. A click on panel8 brings back all four in the first order.
        /// </summary>
        [Fact]
        public void Filter_panel_status_type_and_order_then_reset()
        {
            T.Main(m =>
            {
                T.C<Button>(m, "button56").PerformClick();
                Assert.True(T.C<Panel>(m, "panel7").Visible);
                T.C<CheckBox>(m, "checkBox42").Checked = false; // Vo výrobe
                T.C<CheckBox>(m, "checkBox3").Checked = false;  // Kontrakt
                Assert.Equal(new[] { N(4), N(1) }, Mine(m));
                T.C<RadioButton>(m, "radioButton9").Checked = true; // by confirmed date
                Assert.Equal(new[] { N(1), N(4) }, Mine(m));
                // Panel has no PerformClick, so Control.OnClick is invoked through reflection to
                // raise Click.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(T.C<Panel>(m, "panel8"), new object[] { EventArgs.Empty });
                Assert.Equal(new[] { N(4), N(3), N(2), N(1) }, Mine(m));
            });
        }

        /// <summary>
        /// A header click turns on the search for TypDopytu and enables textBox4. "Kontrakt" then
        /// leaves only N(3) of this customer. A second click turns the search off, disables
        /// textBox4 and shows all four again.
        /// </summary>
        [Fact]
        public void Column_search_in_Typ_dopytu_lists_matching_rows_and_off_shows_all()
        {
            T.Main(m =>
            {
                T.Click(G(m), -1, "TypDopytu");
                T.C<TextBox>(m, "textBox4").Text = "Kontrakt";
                Assert.Equal(new[] { N(3) }, Mine(m));
                Assert.All(G(m).Rows.Cast<DataGridViewRow>(), r => Assert.Contains("kontrakt", r.Cells["TypDopytu"].Value.ToString().ToLower()));
                T.Click(G(m), -1, "TypDopytu");
                Assert.Equal(4, Mine(m).Count);
                Assert.False(T.C<TextBox>(m, "textBox4").Enabled);
                Stlpce(G(m), T.C<TextBox>(m, "textBox4"), "CisloOBJ", N(2));
            });
        }

        /// <summary>
        /// OK on the empty dialog shows one message. The dialog then gets 8 pieces and 4 from
        /// stock, and the checks afterwards find exactly that.
        /// </summary>
        [Fact]
        public void Novy_dopyt_refuses_empty_input_and_saves_typed_pieces_with_production_row_and_reservation()
        {
            T.Main(m =>
            {
                Klik(m, "btnNewOBJ", f =>
                {
                    Assert.Equal("|Vyplňte výrobok, číslo dopytu a pri objednávke do kontraktu a Call Off aj kontrakt!", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()).Single());
                    var nud = T.C<NumericUpDown>(f, "nudPocetKusov");
                    // The 8 is typed as a key after selecting the box's text, which is the path
                    // frmMain's message filter marks as a user edit; TAB then moves the focus on.
                    // Fill gets kusov 0, so it leaves the typed count alone.
                    nud.Focus(); nud.Select(0, 9); SendKeys.SendWait("8"); SendKeys.SendWait("{TAB}");
                    Assert.Equal("", Fill(f, "Objednávka", N(9), 0, 4));
                });
                Assert.Contains(N(9), Mine(m));
            });
            // The dopyt is saved as Prijatá with the 8 typed pieces, one tabvyroba row for user 1,
            // and a reservation of the 4 pieces from stock.
            Assert.Equal("Prijatá|8", Dopyt("CONCAT(StatusDopytu, '|', PocetKusov)", N(9)));
            Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabvyroba WHERE IDUsers = 1 AND IDDopyt = " + Dopyt("IDCPOBJ", N(9))));
            Assert.Equal("Rezervovaný výdaj|Nevybavený|4|Oceľ", Sklad(N(9)));
        }

        /// <summary>
        /// An Objednávka with the Kontrakt's number N(6) is refused, and COUNT(*) of 1 shows it was
        /// not saved. CONCAT gives NULL on any NULL argument, so "Prijatý||1" means NazovKontraktu
        /// is stored as an empty string. The Call Off books all 5 pieces from stock as a Výdaj.
        /// Only one production row appears across all of these, and the Cenová ponuka links to idn.
        /// </summary>
        [Fact]
        public void Novy_dopyt_Kontrakt_number_unique_Call_Off_and_order_into_it_Cenova_ponuka_linked()
        {
            int idn = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Počet naceňovaných kusov`) VALUES (" + idv + ", 'Prijatá', CURDATE(), 30)");
            T.Main(m =>
            {
                Assert.Equal("", Novy(m, "Kontrakt", N(6), 100));
                Assert.Contains("jedinečné", Novy(m, "Objednávka", N(6), 5));
                Assert.Equal("", Novy(m, "Call Off", N(7), 5, N(6)));
                Assert.Equal("", Novy(m, "Objednávka do kontraktu", N(10), 5, N(6)));
                Assert.Equal("", Novy(m, "Cenová ponuka", N(8), 30));
            });
            Assert.Equal("Prijatý||1", Dopyt("CONCAT(StatusDopytu, '|', NazovKontraktu, '|', COUNT(*))", N(6)));
            Assert.Equal("Prijatý|" + N(6) + "|5", Dopyt("CONCAT(StatusDopytu, '|', NazovKontraktu, '|', PocetZoSkladu)", N(7)));
            Assert.Equal("Prijatá|" + N(6), Dopyt("CONCAT(StatusDopytu, '|', NazovKontraktu)", N(10)));
            Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabvyroba WHERE IDDopyt IN (SELECT IDCPOBJ FROM tabdopyt WHERE IDVyrobok = " + idv + ")"));
            Assert.Equal("Výdaj|Nevybavený|5|Oceľ", Sklad(N(7)));
            Assert.Equal(idn, Dopyt("IDNacenovanie", N(8)));
        }

        [Fact]
        public void Editovat_dopyt_saves_replacing_reservation_refused_for_shipped()
        {
            // N(5) is Odoslaná and cannot be edited, while N(1) starts with a reservation of 4
            // pieces.
            D("Objednávka|Odoslaná", N(5));
            T.Exec("INSERT INTO tabskladvyrobkov (SkladOperacia, StatusSkladOperacie, IDvyr, IDDopyt, MaterialSUpravouMat, Pocet) VALUES ('Rezervovaný výdaj', 'Nevybavený', " + idv + ", " + Dopyt("IDCPOBJ", N(1)) + ", 'Oceľ', 4)");
            T.Main(m =>
            {
                Sel(m, N(5));
                Assert.Equal(new[] { "|Dopyt nie je možné editovať!" }, Klik(m, "btnEditOBJ"));
                Sel(m, N(1));
                // The type is kept, the number is changed, and the dopyt gets 12 pieces with 2
                // from stock.
                Klik(m, "btnEditOBJ", f => Assert.Equal("", Fill(f, null, N(1) + "b", 12, 2)));
                Assert.Contains(N(1) + "b", Mine(m));
            });
            Assert.Equal("Prijatá|12|2", Dopyt("CONCAT(StatusDopytu, '|', PocetKusov, '|', PocetZoSkladu)", N(1) + "b"));
            // The reservation read back holds 2, the new from-stock count, not the earlier 4.
            Assert.Equal("Rezervovaný výdaj|Nevybavený|2|Oceľ", Sklad(N(1) + "b"));
        }

        /// <summary>
        /// Clicking button63 on N(1) moves it through Pozastavená and Zrušená and back to Prijatá.
        /// The Kontrakt N(3) goes to Pozastavený, and N(4), at Na lapovni, keeps its status. After
        /// each click the grid cell must match the table.
        /// </summary>
        [Fact]
        public void Pozastavit_zrusit_obnovit_but_not_at_lapping()
        {
            var seen = new List<string>();
            T.Main(m =>
            {
                foreach (int i in new[] { 1, 1, 1, 3, 4 })
                {
                    Sel(m, N(i));
                    T.C<Button>(m, "button63").PerformClick();
                    seen.Add((string)Dopyt("StatusDopytu", N(i)));
                    Assert.Equal(seen.Last(), G(m).Rows[T.Row(G(m), "CisloOBJ", N(i))].Cells["StatusDopytu"].Value);
                }
                T.Click(G(m), -1, "CisloOBJ");
                T.C<TextBox>(m, "textBox4").Text = zak + "-nikto"; // no row listed: the kept index is still a record ID
                // This click adds nothing to seen, so the check after the body covers only the
                // five clicks above.
                T.C<Button>(m, "button63").PerformClick();
            });
            Assert.Equal(new[] { "Pozastavená", "Zrušená", "Prijatá", "Pozastavený", "Na lapovni" }, seen);
        }

        [Fact]
        public void Selecting_a_Kontrakt_shows_its_call_offs_sent_in_production_in_stock()
        {
            // Contract N(3) has 100 pieces, 20 of them sent before. A sent Call Off of 10, an
            // order of 7 in production and a stock receipt of 12 complete the case.
            T.Exec("UPDATE tabdopyt SET PocetKusov = 100, PociatStavKontraktu = 20 WHERE CisloOBJ = '" + N(3) + "'");
            D("Call Off|Odoslaný", N(6), "2000-01-01", ", NazovKontraktu = '" + N(3) + "'", 10);
            D("Objednávka do kontraktu|Vo výrobe", N(7), "2000-01-01", ", NazovKontraktu = '" + N(3) + "'", 7);
            T.Exec("INSERT INTO tabskladvyrobkov (SkladOperacia, StatusSkladOperacie, IDvyr, MaterialSUpravouMat, Pocet) VALUES ('Príjem', 'Vybavený', " + idv + ", 'Oceľ', 12)");
            T.Main(m =>
            {
                var split = T.C<SplitContainer>(m, "splitContainer3");
                Sel(m, N(3));
                Assert.False(split.Panel2Collapsed);
                var r = T.C<DataGridView>(m, "dataGridView4").Rows[0];
                // Sent is 30, that is 20 + 10. In production is 7 and in stock 12, the receipt
                // counted as refreshSklad counts a Vybavený Príjem. Remaining is 70, that is 100 -
                // 30.
                Assert.Equal("30|7|12|70", string.Join("|", new[] { "Počet odoslaných kusov", "Počet kusov vo výrobe", "Počet kusov na sklade", "Zostávajúci počet kusov" }.Select(c => r.Cells[c].Value)));
                Assert.Equal(new[] { N(6), N(7) }, T.C<DataGridView>(m, "dataGridView5").Rows.Cast<DataGridViewRow>().Select(x => x.Cells["CisloOBJ"].Value).OrderBy(x => x));
                Sel(m, N(1));
                // Selecting a dopyt that is not a Kontrakt collapses the panel again.
                Assert.True(split.Panel2Collapsed);
            });
        }

        [Fact]
        public void Zobrazit_vykres_of_the_chosen_order()
        {
            // Stores a drawing 40 pixels wide for the product, which the window opened for N(2)
            // must show.
            Vykres(idv);
            T.Main(m =>
            {
                Sel(m, N(2));
                VykresOkno(() => T.C<Button>(m, "button84").PerformClick(), zak);
            });
        }

        [Fact]
        public void Tlacit_cenovu_ponuku_prints_priced_refuses_unpriced()
        {
            int idn = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Počet naceňovaných kusov`, Cena) VALUES (" + idv + ", 'Nacenená', CURDATE(), 10, 5.5)");
            int idn2 = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Počet naceňovaných kusov`) VALUES (" + idv + ", 'Prijatá', CURDATE(), 10)");
            D("Cenová ponuka|Prijatá", N(5), "2000-01-01", ", IDNacenovanie = " + idn);
            D("Cenová ponuka|Prijatá", N(6), "2000-01-01", ", IDNacenovanie = " + idn2);
            // od, one second before the body runs, is later passed to T.Pdf together with zak, and
            // the text it returns is checked.
            DateTime od = DateTime.Now.AddSeconds(-1);
            T.Main(m =>
            {
                Sel(m, N(6));
                // The unpriced offer is refused, since idn2 is still Prijatá and has no Cena.
                Assert.Equal(new[] { "|Cenová ponuka nie je nacenená a nedá sa vytlačiť!" }, Klik(m, "button121"));
                Sel(m, N(5));
                Klik(m, "button121", f => T.C<Button>(f, "btnTlacit").PerformClick());
            });
            string t = T.Pdf(od, zak);
            Assert.Contains("Cenová ponuka č. " + idn, t);
            // 10 pieces at 5.5 give 55, formatted as "0.00" in the current culture and followed by
            // " €".
            Assert.Contains(55m.ToString("0.00") + " €", t);
        }
    }
}
