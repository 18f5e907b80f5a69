/*
 * Drives the main window through its stock-operations, shipping, drawings and stock pages, and
 * checks both what the grids show and what ends up in the database tables. The constructor inserts
 * two products tagged with a random key, and Dispose deletes every row the tests hang off them, so
 * each test starts and ends with only its own data. The Dopyt and Operacia helpers seed orders and
 * stock operations against the first product. Assertions read rows back as pipe- and comma-joined
 * strings through S and Ops, so one string compares a whole table state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Skladové operácie (tabPage5), Expedícia (tabPage6), Výkresy (tabPage16) and Sklad (tabPage17), through frmMain.</summary>
    public class SkladExpediciaTests : IDisposable
    {
        /// <summary>
        /// Eight hex characters of a new GUID make the key unique per test instance, so searches
        /// such as zak + "-X" only match rows this instance inserted.
        /// </summary>
        readonly string zak = "TEST-sklad-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int idv, idv2;

        public SkladExpediciaTests()
        {
            // The returned value is kept as the product id that every later insert and delete in
            // this class uses; the two products differ in name suffix and dimensions.
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik) VALUES ('" + zak + "', '10x20', '" + zak + "')");
            idv2 = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik) VALUES ('" + zak + "-2', '30x40', '" + zak + "')");
        }

        public void Dispose()
        {
            // Both products are cleaned up the same way.
            foreach (int v in new[] { idv, idv2 })
            {
                T.Exec("DELETE FROM tabskladvyrobkov WHERE IDvyr = " + v);
                // Shipping and production rows are removed through a join on tabdopyt, so they
                // must go before the tabdopyt delete below; once those rows are gone, the join
                // finds nothing to delete.
                T.Exec("DELETE e FROM tabexpedicia e JOIN tabdopyt d ON d.IDCPOBJ = e.IDDopyt WHERE d.IDVyrobok = " + v);
                T.Exec("DELETE r FROM tabvyroba r JOIN tabdopyt d ON d.IDCPOBJ = r.IDDopyt WHERE d.IDVyrobok = " + v);
                T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok = " + v);
                T.Exec("DELETE FROM tabvykres WHERE IDVyrobok = " + v);
                // The product row goes last, after every row that carries its id.
                T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + v);
            }
            // Removes the customer entry the Call Off test adds; the other tests add none, so the
            // delete is then a no-op.
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota = '" + zak + "'");
        }

        int Dopyt(string typ, string status, string cislo, int kusy = 10)
        {
            // CisloOBJ is the key plus the suffix, for example "TEST-sklad-ab12cd34-X1", while
            // ZakCislo holds the bare suffix; PocetKusov and PocetDoVyroby both get the piece
            // count.
            int d = T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, CisloOBJ, ZakCislo, Material, IDVyrobok, PocetKusov, PocetDoVyroby) VALUES ('"
                + typ + "', '" + status + "', '" + zak + cislo + "', '" + cislo + "', 'Oceľ', " + idv + ", " + kusy + ", " + kusy + ")");
            // Only orders of type "Objednávka" also get a tabvyroba row, with PocetVydKusov equal
            // to the piece count; Call Off and Kontrakt rows get none.
            if (typ == "Objednávka") T.Exec("INSERT INTO tabvyroba (IDDopyt, IDUsers, PocetVydKusov) VALUES (" + d + ", 1, " + kusy + ")");
            return d;
        }

        /// <summary>
        /// Inserts one stock operation for the first product with material "Oceľ" and today's
        /// creation date; IDDopyt and IDExpedicia default to 0 when the operation belongs to no
        /// order or shipment.
        /// </summary>
        int Operacia(string druh, string status, int pocet, int dopyt = 0, int exp = 0) =>
            T.Exec("INSERT INTO tabskladvyrobkov (SkladOperacia, StatusSkladOperacie, IDvyr, IDExpedicia, IDDopyt, MaterialSUpravouMat, Pocet, DatumVytvorenia) VALUES ('"
                + druh + "', '" + status + "', " + idv + ", " + exp + ", " + dopyt + ", 'Oceľ', " + pocet + ", CURDATE())");

        // a dialog's product, material and its treatment (frmInventar, frmInventarnaVymena)
        static void Vyber(Form f, string sufix, int vyr, string uprava)
        {
            // The suffix picks the first or second set of combo boxes, so the exchange dialog can
            // be filled twice with "" and "2".
            T.C<ComboBox>(f, "cbVyrobok" + sufix).SelectedValue = vyr;
            T.C<ComboBox>(f, "cbMaterial" + sufix).Text = "Oceľ";
            T.C<ComboBox>(f, "cbUprava" + sufix).Text = uprava;
        }

        /// <summary>
        /// Lists a product's operations in insert order as "kind|status|material|count|date"
        /// entries joined by commas. IFNULL keeps the date slot as "-", since CONCAT_WS would drop
        /// a NULL and shift the fields.
        /// </summary>
        static string Ops(int v) => S("SELECT GROUP_CONCAT(CONCAT_WS('|', SkladOperacia, StatusSkladOperacie, MaterialSUpravouMat, Pocet, IFNULL(DatumVykonania, '-')) ORDER BY IDOperacia) FROM tabskladvyrobkov WHERE IDvyr = " + v);

        /// <summary>
        /// Convert.ToString turns a null result into an empty string, so a query that finds no row
        /// compares as "".
        /// </summary>
        static string S(string sql) => Convert.ToString(T.Scalar(sql));

        /// <summary>
        /// Looks up a non-public Control method by name, such as OnClick, and invokes it with empty
        /// event args. Reflection calls on a virtual method dispatch to the override, so the
        /// control reacts as it would to a real click.
        /// </summary>
        static void Raise(Control c, string method) =>
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

        // shown on screen: visible, and its window lies in its parent's (Mono leaves a hidden control moved into a new panel outside it)
        static bool Shown(Control c) => c.Visible && c.Parent.Handle == (IntPtr)typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
            .GetMethod("GetParent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { c.Handle, false });

        /// <summary>
        /// Compares cell and value as strings, so an int id matches a cell holding a long or a
        /// string of the same digits.
        /// </summary>
        static bool Has(DataGridView g, string col, object v) => g.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[col].Value) == Convert.ToString(v));

        // Expedícia with its column search on one column (a click on its header, the text, "Hľadať")
        static DataGridView Expedicia(frmMain main, string column, string text)
        {
            // Clicking the header (row -1) selects the column that the search box then filters on,
            // before the text is entered and the search button is pressed.
            T.Page(main, "tabPage6");
            var g = T.C<DataGridView>(main, "dGVExpedicia");
            T.Click(g, -1, column);
            T.C<TextBox>(main, "textBox13").Text = text;
            T.C<Button>(main, "button110").PerformClick();
            return g;
        }

        [Fact]
        public void Expedicia_list_filters_by_type_column_search_until_turned_off_and_Aktivne()
        {
            // x and c share the "-X" prefix and differ only in type; y is an order with a
            // different number and status.
            int x = Dopyt("Objednávka", "Na lapovni", "-X1"), y = Dopyt("Objednávka", "Vo výrobe", "-Y2"), c = Dopyt("Call Off", "Na lapovni", "-X3");
            T.Main(main =>
            {
                // The search is a substring match: zak + "-X" finds both "-X1" and "-X3" but not
                // "-Y2".
                var g = Expedicia(main, "Číslo objednávky", zak + "-X");
                Assert.True(T.C<TextBox>(main, "textBox13").Enabled);
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Contains(zak + "-X", r.Cells["Číslo objednávky"].Value.ToString()));
                Assert.True(Has(g, "IDCPOBJ", x) && Has(g, "IDCPOBJ", c) && !Has(g, "IDCPOBJ", y));
                Assert.Equal("Na lapovni", g.Rows[T.Row(g, "IDCPOBJ", x)].Cells["StatusDopytu"].Value);
                // Clicking checkBox23 keeps the order x but drops the Call Off c, so this box
                // filters by type while the search still applies.
                Raise(T.C<CheckBox>(main, "checkBox23"), "OnClick");
                Assert.True(Has(g, "IDCPOBJ", x) && !Has(g, "IDCPOBJ", c));
                // Aktívne is turned on and the search rerun; y stays out because the column search
                // is still active.
                T.C<CheckBox>(main, "checkBox60").Checked = true;
                T.C<Button>(main, "button110").PerformClick();
                Assert.Equal("Aktívne", T.C<CheckBox>(main, "checkBox60").Text);
                Assert.True(Has(g, "IDCPOBJ", x) && !Has(g, "IDCPOBJ", y));
                // A second click on the same header turns the column search off, which disables
                // the text box and brings y back into the list.
                T.Click(g, -1, "Číslo objednávky");
                Assert.False(T.C<TextBox>(main, "textBox13").Enabled);
                Assert.True(Has(g, "IDCPOBJ", y));
            });
        }

        [Fact]
        public void Expedicia_shipment_partial_to_stock_then_full_from_stock_is_listed_and_not_shipped_twice()
        {
            int d = Dopyt("Objednávka", "Na lapovni", "-S");
            T.Main(main =>
            {
                var g = Expedicia(main, "Číslo objednávky", zak + "-S");
                // Each right click on the order's row builds the count panel anew, so the text
                // boxes are fetched again after each save.
                Func<TextBox[]> panel = () =>
                {
                    T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky", MouseButtons.Right);
                    return main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<TextBox>().ToArray();
                };
                Func<Button> ulozit = () => main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<Button>().Single();
                var tb = panel();
                // Order of boxes: good pieces, shipped, to stock. With 10 good, 6 shipped and 5 to
                // stock the sum is 11, not 10, so Save stays disabled; an empty stock count also
                // keeps it disabled.
                tb[0].Text = "10"; tb[1].Text = "6"; tb[2].Text = "5";
                Assert.False(ulozit().Enabled);
                tb[2].Text = "";
                Assert.False(ulozit().Enabled);
                // 6 shipped plus 4 to stock equals the 10 good pieces, so Save becomes enabled.
                tb[2].Text = "4";
                main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<RadioButton>().Last().Checked = true;
                Assert.Equal(new[] { "|Operácia úspešná!" }, T.Modal(() => ulozit().PerformClick()));
                Assert.Equal("Čiastočne odoslaná", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["StatusDopytu"].Value);
                // A partial shipment that sends pieces to stock also creates one unsettled
                // "Príjem" operation of 4 pieces tied to that shipment row.
                Assert.Equal("Príjem|Nevybavený|4", S("SELECT CONCAT_WS('|', SkladOperacia, StatusSkladOperacie, Pocet) FROM tabskladvyrobkov s JOIN tabexpedicia e ON e.IDExpedicia = s.IDExpedicia WHERE e.IDDopyt = " + d));

                tb = panel();
                // With 5 good and 3 shipped, the stock box and the "(0)" label must both be on
                // screen.
                tb[0].Text = "5"; tb[1].Text = "3";
                Assert.True(Shown(tb[2]) && Shown(main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<Label>().Single(l => l.Text == "Počet ks NA SKLAD:  (0)")));
                tb[2].Text = "2";
                main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<RadioButton>().Last().Checked = true;
                T.Modal(() => ulozit().PerformClick());

                tb = panel();
                // Shipping 6 with only 2 good pieces fills the stock box with 4, the 6 − 2 pieces
                // to take from stock. Save stays disabled while no settled receipt of 4 pieces
                // exists.
                tb[0].Text = "2"; tb[1].Text = "6";
                Assert.Equal("4", tb[2].Text);
                Assert.False(ulozit().Enabled);
                // This receipt has IDExpedicia 0, so it is absent from the join checked at the end
                // of the test.
                Operacia("Príjem", "Vybavený", 4);
                // Setting the same text raises no TextChanged, so the box is cleared and refilled
                // to make the panel recount stock after the new receipt.
                tb[1].Text = ""; tb[1].Text = "6";
                Assert.True(ulozit().Enabled);
                T.Modal(() => ulozit().PerformClick());
                // The order drops out of the default list once fully shipped; checkBox32 brings it
                // back with status "Odoslaná".
                Assert.False(Has(g, "IDCPOBJ", d));
                Raise(T.C<CheckBox>(main, "checkBox32"), "OnClick");
                Assert.Equal("Odoslaná", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["StatusDopytu"].Value);
                // A right click on a shipped order shows no message and builds no panel.
                Assert.Empty(T.Modal(() => T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky", MouseButtons.Right)));
                Assert.Empty(main.Controls.Find("pPocetKusovExp", false));
            });
            Assert.Equal("Odoslaná", S("SELECT StatusDopytu FROM tabdopyt WHERE IDCPOBJ = " + d));
            // One tabexpedicia row per save, in order: 10/6/4, 5/3/2 and 2/6/4.
            Assert.Equal("10|6|4,5|3|2,2|6|4", S("SELECT GROUP_CONCAT(CONCAT_WS('|', PocetVyrDobrychKusov, PocetOdoslanychKusov, PocetKusovNaSklad) ORDER BY IDExpedicia) FROM tabexpedicia WHERE IDDopyt = " + d));
            // The first two saves stored pieces as "Príjem"; the third took 4 pieces out with a
            // "Výdaj".
            Assert.Equal("Príjem|4,Príjem|2,Výdaj|4", S("SELECT GROUP_CONCAT(CONCAT_WS('|', SkladOperacia, Pocet) ORDER BY IDOperacia) FROM tabskladvyrobkov s JOIN tabexpedicia e ON e.IDExpedicia = s.IDExpedicia WHERE e.IDDopyt = " + d));
        }

        [Fact]
        public void Call_Off_from_Novy_dopyt_through_its_stock_issue_to_shipment()
        {
            // The customer must exist in tabpomocnychudajov so the new-order dialog can offer it.
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať zákazníka', '" + zak + "')");
            // A Kontrakt of 100 pieces for the same product, which the Call Off is expected to
            // link to by its CisloOBJ.
            Dopyt("Kontrakt", "Prijatý", "-K", 100);
            // Stock before the Call Off: 10 pieces received and settled, 1 piece already to be
            // issued.
            Operacia("Príjem", "Vybavený", 10);
            Operacia("Výdaj", "Nevybavený", 1);
            T.Main(main =>
            {
                T.Page(main, "tabPage1");
                T.Modal(() => T.C<Button>(main, "btnNewOBJ").PerformClick(), f =>
                {
                    T.C<ComboBox>(f, "cbTyp").SelectedItem = "Call Off";
                    T.C<ComboBox>(f, "cbZakaznik").SelectedItem = zak;
                    T.C<ComboBox>(f, "cbVyrobok").SelectedValue = idv;
                    T.C<TextBox>(f, "tbCisloOBJ").Text = zak + "-CO";
                    T.C<ComboBox>(f, "cbMaterial").Text = "Oceľ";
                    T.C<NumericUpDown>(f, "nudPocetKusov").Value = 4;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                int d = Convert.ToInt32(T.Scalar("SELECT IDCPOBJ FROM tabdopyt WHERE CisloOBJ = '" + zak + "-CO'"));
                // The new Call Off is linked to the contract by name and takes all 4 of its pieces
                // from stock.
                Assert.Equal("Call Off|Prijatý|" + zak + "-K|4", S("SELECT CONCAT_WS('|', TypDopytu, StatusDopytu, NazovKontraktu, PocetZoSkladu) FROM tabdopyt WHERE IDCPOBJ = " + d));

                T.Page(main, "tabPage5");
                var s = T.C<DataGridView>(main, "dGVSkladVydaj");
                int op = Convert.ToInt32(T.Scalar("SELECT IDOperacia FROM tabskladvyrobkov WHERE SkladOperacia = 'Výdaj' AND IDDopyt = " + d));
                string udaje = null;
                T.Modal(() => T.Click(s, T.Row(s, "IDOperacia", op), "Pocet", clicks: 2), f =>
                {
                    udaje = T.C<Label>(f, "lblUdaje").Text;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                // 10 received − 1 earlier issue − 4 for this Call Off = 5 pieces left.
                Assert.EndsWith("\nNa sklade po všetkých výdajoch: 5 ks", udaje);
                // Confirming the dialog settles the issue, which leaves the unsettled list and
                // moves the Call Off to "Na lapovni".
                Assert.False(Has(s, "IDOperacia", op));
                Assert.Equal("Vybavený", S("SELECT StatusSkladOperacie FROM tabskladvyrobkov WHERE IDOperacia = " + op));
                Assert.Equal("Na lapovni", S("SELECT StatusDopytu FROM tabdopyt WHERE IDCPOBJ = " + d));

                var g = Expedicia(main, "Číslo objednávky", zak + "-CO");
                Assert.Equal("Vybavený", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["Výdaj zo skladu"].Value);
                // A Call Off whose stock issue is settled asks for confirmation before shipping;
                // the answer is Yes.
                var seen = T.Modal(() => T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky", MouseButtons.Right), box => T.Answer(box, DialogResult.Yes));
                Assert.Equal(new[] { "Upozornenie!|Výrobky pre tento Call Off boli vyskladnené!, Expedovať Call Off?" }, seen);
                Assert.False(Has(g, "IDCPOBJ", d));
                // Shipping the Call Off records 0 good pieces and 4 shipped, all taken from stock.
                Assert.Equal("Odoslaný|0|4", S("SELECT CONCAT_WS('|', StatusDopytu, PocetVyrDobrychKusov, PocetOdoslanychKusov) FROM tabdopyt d JOIN tabexpedicia e ON e.IDDopyt = d.IDCPOBJ WHERE d.IDCPOBJ = " + d));
            });
        }

        [Fact]
        public void Skladove_operacie_inventory_receipt_and_issue_settled_receipt_exchange_and_filters()
        {
            T.Main(main =>
            {
                T.Page(main, "tabPage5");
                string[] refused = null;
                T.Modal(() => T.C<Button>(main, "btnPridajInvPrijem").PerformClick(), f =>
                {
                    // Pressing OK with nothing chosen is refused with a message, and the dialog
                    // stays open for the next inputs.
                    refused = T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()).ToArray();
                    Vyber(f, "", idv, "Zn");
                    T.C<NumericUpDown>(f, "nudPocet").Value = 7;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(new[] { "|Vyberte výrobok a materiál!" }, refused);
                T.Modal(() => T.C<Button>(main, "btnPridajInvVydaj").PerformClick(), f =>
                {
                    Vyber(f, "", idv, "");
                    T.C<NumericUpDown>(f, "nudPocet").Value = 2;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                // The treatment is appended to the material with " + "; an empty treatment leaves
                // plain "Oceľ".
                Assert.Equal("Inventárny príjem|Nevybavený|Oceľ + Zn|7|-,Inventárny výdaj|Nevybavený|Oceľ|2|-", Ops(idv));
                var p = T.C<DataGridView>(main, "dGVSkladPrijem");
                // The receipt was inserted first, so it has the smallest id, and the issue
                // inserted right after it is expected at op + 1.
                int op = Convert.ToInt32(T.Scalar("SELECT MIN(IDOperacia) FROM tabskladvyrobkov WHERE IDvyr = " + idv));
                Assert.True(Has(T.C<DataGridView>(main, "dGVSkladVydaj"), "IDOperacia", op + 1));
                T.Modal(() => T.Click(p, T.Row(p, "IDOperacia", op), "Pocet", clicks: 2), f =>
                {
                    Assert.Contains("Materiál: Oceľ + Zn", T.C<Label>(f, "lblUdaje").Text);
                    // The chosen date becomes DatumVykonania, shown as 2024-03-05 in the final Ops
                    // check.
                    T.C<DateTimePicker>(f, "dtpDatum").Value = new DateTime(2024, 3, 5);
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.False(Has(p, "IDOperacia", op));
                // The settled receipt leaves the default list; checkBox9 shows it with status
                // "Vybavený", and checkBox5 hides it again.
                Raise(T.C<CheckBox>(main, "checkBox9"), "OnClick");
                Assert.Equal("Vybavený", p.Rows[T.Row(p, "IDOperacia", op)].Cells["StatusSkladOperacie"].Value);
                Raise(T.C<CheckBox>(main, "checkBox5"), "OnClick");
                Assert.False(Has(p, "IDOperacia", op));

                // The exchange dialog takes the outgoing product from the first set of combo boxes
                // and the incoming one from the set with suffix "2".
                T.Modal(() => T.C<Button>(main, "button180").PerformClick(), f =>
                {
                    Vyber(f, "", idv, "");
                    Vyber(f, "2", idv2, "Zn");
                    T.C<NumericUpDown>(f, "nudPocet").Value = 3;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.True(Has(T.C<DataGridView>(main, "dGVSkladVydaj"), "IDOperacia", T.Scalar("SELECT MAX(IDOperacia) FROM tabskladvyrobkov WHERE IDvyr = " + idv)));
            });
            // The exchange added a 3-piece inventory issue of plain "Oceľ" for the first product.
            Assert.Equal("Inventárny príjem|Vybavený|Oceľ + Zn|7|2024-03-05,Inventárny výdaj|Nevybavený|Oceľ|2|-,Inventárny výdaj|Nevybavený|Oceľ|3|-", Ops(idv));
            // And a 3-piece inventory receipt of "Oceľ + Zn" for the second product.
            Assert.Equal("Inventárny príjem|Nevybavený|Oceľ + Zn|3|-", Ops(idv2));
        }

        [Fact]
        public void Expedicia_back_to_partly_shipped_edit_records_and_drawing()
        {
            // o is already fully shipped; d is partly shipped with 20 pieces.
            int o = Dopyt("Objednávka", "Odoslaná", "-O"), d = Dopyt("Objednávka", "Čiastočne odoslaná", "-P", 20);
            int[] e = new int[3];
            // Three shipment rows of 5 good, 3 shipped and 2 to stock, dated the 1st to the 3rd;
            // the single-digit day works for these three only.
            for (int i = 0; i < 3; i++)
                e[i] = T.Exec("INSERT INTO tabexpedicia (IDDopyt, PocetVyrDobrychKusov, PocetOdoslanychKusov, PocetKusovNaSklad, DatumOperacie) VALUES (" + d + ", 5, 3, 2, '2024-01-0" + (i + 1) + "')");
            // The first shipment has a settled receipt, the second an unsettled one (op), and the
            // third no stock operation at all.
            Operacia("Príjem", "Vybavený", 2, 0, e[0]);
            int op = Operacia("Príjem", "Nevybavený", 2, 0, e[1]);
            var bmp = new System.IO.MemoryStream();
            // A blank 31×17 PNG, written into the insert as a hex literal once BitConverter's
            // dashes are removed.
            new System.Drawing.Bitmap(31, 17).Save(bmp, System.Drawing.Imaging.ImageFormat.Png);
            T.Exec("INSERT INTO tabvykres (IDVyrobok, IndexVykresu, VykresData) VALUES (" + idv + ", 1, 0x" + BitConverter.ToString(bmp.ToArray()).Replace("-", "") + ")");
            T.Main(main =>
            {
                var g = Expedicia(main, "Číslo objednávky", zak + "-");
                Raise(T.C<CheckBox>(main, "checkBox32"), "OnClick");
                T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky");
                // The status change is refused for d, which is already partly shipped, but
                // accepted for o.
                Assert.Equal(new[] { "|Status nie je možné zmeniť!" }, T.Modal(() => T.C<Button>(main, "button83").PerformClick()));
                T.Click(g, T.Row(g, "IDCPOBJ", o), "Číslo objednávky");
                Assert.Equal(new[] { "|Status zmenený na: 'Čiastočne odoslaná' !" }, T.Modal(() => T.C<Button>(main, "button83").PerformClick()));
                Assert.Equal("Čiastočne odoslaná", g.Rows[T.Row(g, "IDCPOBJ", o)].Cells["StatusDopytu"].Value);

                T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky");
                T.Modal(() => T.C<Button>(main, "button66").PerformClick(), f =>
                {
                    var z = T.C<DataGridView>(f, "dGVZaznamy");
                    Assert.Equal(3, z.Rows.Count);
                    // Only the row whose receipt is unsettled allows its stock count to be edited.
                    Assert.True(z.Rows[0].Cells["PocetKusovNaSklad"].ReadOnly);
                    Assert.False(z.Rows[1].Cells["PocetKusovNaSklad"].ReadOnly);
                    Assert.Equal("Bez skladovej operácie", z.Rows[2].Cells["StatusSkladOperacie"].Value);
                    z.Rows[2].Cells["PocetVyrDobrychKusov"].Value = DBNull.Value; // a cleared cell, as .NET's grid stores it (Mono's refuses the empty text)
                    // Each edit goes through the grid's editing control, then EndEdit commits it
                    // as a user edit would.
                    foreach (var (row, col, val) in new[] { (1, "PocetKusovNaSklad", "1"), (2, "PocetOdoslanychKusov", "4") })
                    {
                        z.CurrentCell = z.Rows[row].Cells[col];
                        z.BeginEdit(true);
                        z.EditingControl.Text = val;
                        z.EndEdit();
                    }
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                T.C<Button>(main, "button89").PerformClick();
                T.Pump(200);
                var v = Application.OpenForms.OfType<frmShowVykres>().Last();
                Assert.Equal("Výkres - " + zak, v.Text);
                // The width of the loaded image proves the stored PNG bytes were read back.
                Assert.Equal(31, T.C<PictureBox>(v, "pictureBox1").Image.Width);
                v.Close();
            });
            Assert.Equal("Čiastočne odoslaná", S("SELECT StatusDopytu FROM tabdopyt WHERE IDCPOBJ = " + o));
            // The cleared good count was saved as 0, giving 0/4/2 for the third row; the second
            // row's stock count is now 1.
            Assert.Equal("5|3|2,5|3|1,0|4|2", S("SELECT GROUP_CONCAT(CONCAT_WS('|', PocetVyrDobrychKusov, PocetOdoslanychKusov, PocetKusovNaSklad) ORDER BY IDExpedicia) FROM tabexpedicia WHERE IDDopyt = " + d));
            // Editing the stock count also updated the unsettled receipt linked to that shipment.
            Assert.Equal("1", S("SELECT Pocet FROM tabskladvyrobkov WHERE IDOperacia = " + op));
        }

        [Fact]
        public void Vykresy_and_Sklad_list_drawings_and_pieces_in_stock()
        {
            // A drawing with index 2 and no image data; the list shows product name, customer and
            // dimensions from tabvyrobok.
            int k = T.Exec("INSERT INTO tabvykres (IDVyrobok, IndexVykresu) VALUES (" + idv + ", 2)");
            Operacia("Príjem", "Vybavený", 10);
            // This unsettled 5-piece inventory receipt does not count toward stock.
            Operacia("Inventárny príjem", "Nevybavený", 5);
            Operacia("Výdaj", "Nevybavený", 3);
            T.Main(main =>
            {
                T.Page(main, "tabPage16");
                var g = T.C<DataGridView>(main, "dGVVykresy");
                var r = g.Rows[T.Row(g, "IDVykres", k)];
                Assert.Equal(zak + "|" + zak + "|10x20|2", string.Join("|", new[] { "Názov výrobku", "Zákazník", "Spojené rozmery", "Index výkresu" }.Select(c => r.Cells[c].Value)));
                T.Page(main, "tabPage17");
                var s = T.C<DataGridView>(main, "dGVSklad");
                // Stock is 10 settled received − 3 issued = 7; adding the unsettled receipt would
                // give 12.
                Assert.Equal(7L, Convert.ToInt64(s.Rows[T.Row(s, "IDvyr", idv)].Cells["Počet kusov na sklade"].Value));
                Assert.Equal("Oceľ", s.Rows[T.Row(s, "IDvyr", idv)].Cells["Materiál + úprava materiálu"].Value);
            });
        }
    }
}
