/*
 * Exercises the product list tab of frmMain end to end: each test instance registers its own
 * customer with two products, drives the main form through the T helpers, and then checks both the
 * grid and the database rows. Hladaj, G, Nazvy and Klik carry the shared steps of opening the tab,
 * choosing a search column, typing the filter, picking a row and clicking buttons whose dialogs
 * are handled in callbacks. Dispose removes every row tied to the test customer and to the extra
 * customer created by one test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Zoznam výrobkov (tabPage2), through frmMain.</summary>
    public class VyrobkyTests : IDisposable
    {
        /// <summary>
        /// A fresh customer name per instance; xUnit builds a new instance for every Fact, so each
        /// test gets its own data and Dispose can delete by this name.
        /// </summary>
        readonly string zak = "TEST-vyrobky-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Id of the first product, read back later in SQL checks and as the owner of pricing and
        /// drawing rows.
        /// </summary>
        readonly int idv;

        public VyrobkyTests()
        {
            // Registers the customer in the auxiliary table so it can be chosen in the add-product
            // panel.
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať zákazníka', '" + zak + "')");
            // The first product's name contains the customer name; the second one, Kruh, does not,
            // which lets a name search separate them.
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik, PocetSegmentov) VALUES ('" + zak + "-A', '50x20', '" + zak + "', 2)");
            T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik, PocetSegmentov) VALUES ('Kruh', '60x20', '" + zak + "', 1)");
        }

        public void Dispose()
        {
            // Subquery over the products of both this test's customer and the one with the N
            // suffix created in Pridat_zakaznika_from_the_panel_then_his_product.
            string v = "(SELECT IDVyrobok FROM tabvyrobok WHERE Zakaznik IN ('" + zak + "', '" + zak + "N'))";
            // Pricing and drawing rows that point to the products go first, before the products
            // they reference.
            T.Exec("DELETE FROM `tab-nacenovanie` WHERE IDVyrobokNac IN " + v);
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok IN " + v);
            T.Exec("DELETE FROM tabvyrobok WHERE Zakaznik IN ('" + zak + "', '" + zak + "N')");
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota IN ('" + zak + "', '" + zak + "N')");
        }

        static DataGridView G(frmMain m) => T.C<DataGridView>(m, "dGVZoznamVyrobkov");
        /// <summary>
        /// Names of the grid rows whose customer cell equals z, so rows of other data in the
        /// database do not affect the result.
        /// </summary>
        static List<string> Nazvy(frmMain m, string z) => G(m).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Zakaznik"].Value) == z).Select(r => r.Cells["NazovVyrobku"].Value.ToString()).ToList();
        /// <summary>
        /// Clicks the button inside T.Modal and returns what T.Modal records; onModal receives the
        /// form that the click opens.
        /// </summary>
        static List<string> Klik(frmMain m, string button, Action<Form> onModal = null) => T.Modal(() => T.C<Button>(m, button).PerformClick(), onModal);

        // the user searches the column for the text and clicks the product's row
        static void Hladaj(frmMain m, string column, string text, string nazov = null)
        {
            // Clicking the header (row -1) picks the column the search text box filters on; the
            // text is typed only after that.
            T.Page(m, "tabPage2");
            T.Click(G(m), -1, column);
            T.C<TextBox>(m, "textBox6").Text = text;
            // When a product name is given, its row is clicked so that the following buttons act
            // on that product.
            if (nazov != null) T.Click(G(m), T.Row(G(m), "NazovVyrobku", nazov), "NazovVyrobku");
        }

        [Fact]
        public void Column_search_in_Nazov_vyrobku_lists_matching_rows_and_off_shows_all()
        {
            T.Main(m =>
            {
                Hladaj(m, "NazovVyrobku", zak);
                // Kruh belongs to the same customer but its name lacks zak, so only the -A product
                // is left.
                Assert.Equal(new[] { zak + "-A" }, Nazvy(m, zak));
                Assert.All(G(m).Rows.Cast<DataGridViewRow>(), r => Assert.Contains(zak, r.Cells["NazovVyrobku"].Value.ToString()));
                DopytyTests.Stlpce(G(m), T.C<TextBox>(m, "textBox6"), "NazovVyrobku", zak + "-A");
                Hladaj(m, "NazovVyrobku", zak);
                T.C<TextBox>(m, "textBox6").Focus(); // the user typed there; under Mono a click on a header does not move the focus
                // A second click on the same header, 5 pixels inside its top-left corner, moves
                // focus to the grid and ends the search, so rows without zak come back.
                T.Mouse(G(m), G(m).GetCellDisplayRectangle(G(m).Columns["NazovVyrobku"].Index, -1, false).Location + new System.Drawing.Size(5, 5));
                Assert.True(G(m).Focused);
                Assert.Contains(G(m).Rows.Cast<DataGridViewRow>(), r => !r.Cells["NazovVyrobku"].Value.ToString().Contains(zak));
                // The header caption is expected to stay the same after the search is switched
                // off.
                Assert.Equal("Názov výrobku", G(m).Columns["NazovVyrobku"].HeaderText);
            });
        }

        [Fact]
        public void Pridat_vyrobok_for_the_chosen_customer_refuses_empty_name()
        {
            T.Main(m =>
            {
                T.Page(m, "tabPage2");
                T.C<Button>(m, "btnPridatVyrobok").PerformClick();
                Assert.True(T.C<Panel>(m, "panelPridatVyrobok").Visible);
                T.C<ComboBox>(m, "cBPridajvyrobok").SelectedItem = zak;
                // The dialog's callback first presses OK with an empty name and expects exactly
                // one refusal message, then checks that the customer chosen in the combo box was
                // passed in.
                Klik(m, "button50", f =>
                {
                    Assert.Equal("|Zadajte názov výrobku!", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()).Single());
                    Assert.Equal(zak, T.C<TextBox>(f, "tbZakaznik").Text);
                    T.C<TextBox>(f, "tbNazov").Text = "Štvorec";
                    T.C<TextBox>(f, "tbRozmer1").Text = "40";
                    T.C<TextBox>(f, "tbRozmer2").Text = "30";
                    T.C<NumericUpDown>(f, "nudSegmenty").Value = 3;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Hladaj(m, "Zakaznik", zak);
                Assert.Contains("Štvorec", Nazvy(m, zak));
            });
            // Dimensions 40 and 30 are stored joined as 40x30 and the segment count as 3, giving
            // 40x30|3.
            Assert.Equal("40x30|3", T.Scalar("SELECT CONCAT(SpojeneRozmery, '|', PocetSegmentov) FROM tabvyrobok WHERE NazovVyrobku = 'Štvorec' AND Zakaznik = '" + zak + "'"));
        }

        [Fact]
        public void Pridat_zakaznika_from_the_panel_then_his_product()
        {
            T.Main(m =>
            {
                T.Page(m, "tabPage2");
                T.C<Button>(m, "btnPridatVyrobok").PerformClick();
                Klik(m, "button51", f =>
                {
                    // OK with an empty value is refused with a single message before the
                    // N-suffixed customer is entered.
                    Assert.Equal("|Zadajte hodnotu!", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()).Single());
                    T.C<TextBox>(f, "tbHodnota").Text = zak + "N";
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                // The newly added customer becomes the selected text of the panel's combo box, so
                // the product added next belongs to him.
                Assert.Equal(zak + "N", T.C<ComboBox>(m, "cBPridajvyrobok").Text);
                Klik(m, "button50", f =>
                {
                    T.C<TextBox>(f, "tbNazov").Text = "Kosoštvorec";
                    T.C<Button>(f, "btnOK").PerformClick();
                });
            });
            // Exactly one auxiliary row must exist for the new customer.
            Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabpomocnychudajov WHERE Kategoria = 'Pridať zákazníka' AND Hodnota = '" + zak + "N'"));
            Assert.Equal("Kosoštvorec", T.Scalar("SELECT NazovVyrobku FROM tabvyrobok WHERE Zakaznik = '" + zak + "N'"));
        }

        [Fact]
        public void Editovat_vyrobok_and_Zobrazit_vykres_of_the_chosen_product()
        {
            DopytyTests.Vykres(idv);
            T.Main(m =>
            {
                Hladaj(m, "Zakaznik", zak, zak + "-A");
                DopytyTests.VykresOkno(() => T.C<Button>(m, "btnZobrazVykres").PerformClick(), zak);
                Klik(m, "btnEditVyrobok", f =>
                {
                    // The edit dialog shows the dimensions inserted by the constructor.
                    Assert.Equal("50x20", T.C<TextBox>(f, "tbSpojene").Text);
                    T.C<TextBox>(f, "tbAlias").Text = "S1";
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal("S1", G(m).Rows[T.Row(G(m), "NazovVyrobku", zak + "-A")].Cells["Alias"].Value);
            });
            // Dimensions and segment count keep their constructor values, 50x20 and 2; only the
            // alias changes.
            Assert.Equal("50x20|2|S1", T.Scalar("SELECT CONCAT(SpojeneRozmery, '|', PocetSegmentov, '|', Alias) FROM tabvyrobok WHERE IDVyrobok = " + idv));
        }

        [Fact]
        public void Nova_cenova_ponuka_then_Editovat_cenove_ponuky_refused_without_one_and_for_priced()
        {
            // A pricing row already in status Nacenená with count 7 is attached to the -A product;
            // prijata is filled in once the UI has created the second pricing.
            int nacenena = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Materiál č.1`, `Počet naceňovaných kusov`) VALUES (" + idv + ", 'Nacenená', CURDATE(), 'B', 7)"), prijata = 0;
            T.Main(m =>
            {
                Hladaj(m, "Zakaznik", zak, "Kruh");
                // Kruh has no pricing yet, so editing pricings is refused with one message.
                Assert.Equal(new[] { "|Nebol vybraný žiadny výrobok alebo počet naceňonaní pre výrobok je 0!" }, Klik(m, "button134"));
                Klik(m, "button133", f =>
                {
                    Assert.Equal("60x20", T.C<TextBox>(f, "tbRozmery").Text);
                    T.C<ComboBox>(f, "cbMaterial1").Text = "Oceľ";
                    T.C<NumericUpDown>(f, "nudPocet").Value = 30;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                // The pricing just created for Kruh is taken as the highest pricing id.
                prijata = Convert.ToInt32(T.Scalar("SELECT MAX(IDNacenovanie) FROM `tab-nacenovanie`"));
                foreach (int id in new[] { prijata, nacenena })
                {
                    Klik(m, "button134", f =>
                    {
                        var g = T.C<DataGridView>(f, "dgvNacenovania");
                        g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["IDNacenovanie"].Value == id).Cells[0];
                        T.C<NumericUpDown>(f, "nudPocet").Value = 9;
                        // The new pricing accepts the edit without a message; the priced one is
                        // refused.
                        Assert.Equal(id == nacenena ? "|Záznam bol nacenený, nedá sa editovať!" : null, T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()).SingleOrDefault());
                    });
                    T.Click(G(m), T.Row(G(m), "NazovVyrobku", zak + "-A"), "NazovVyrobku");
                }
            });
            // Ordered by id, so n[0] is the earlier inserted priced row and n[1] the one created
            // through the UI.
            var n = T.Q("SELECT * FROM pohladnacenovanie WHERE IDNacenovanie IN (" + nacenena + ", " + prijata + ") ORDER BY IDNacenovanie").Rows;
            // The refused edit left the priced row unchanged, still holding count 7.
            Assert.Equal("B|7|Nacenená", n[0]["Materiál č.1"] + "|" + n[0]["Počet naceňovaných kusov"] + "|" + n[0]["Status"]);
            // The accepted edit replaced the count 30 entered on creation with 9.
            Assert.Equal("Oceľ|9|Prijatá|Drarivel Admin", n[1]["Materiál č.1"] + "|" + n[1]["Počet naceňovaných kusov"] + "|" + n[1]["Status"] + "|" + n[1]["Meno"]);
        }
    }
}
