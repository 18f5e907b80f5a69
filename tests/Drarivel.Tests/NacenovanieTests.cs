/*
 * Drives the pricing-request page of frmMain end to end against the database, checking both the
 * screen and the stored rows. The constructor creates one product with three pricing requests, in
 * the states Prijatá, Nacenená and Zrušená. Dispose removes every request of that product and then
 * the product itself. xUnit builds a new instance for every test, so each test starts from the
 * same three rows. Vyber, Grid and Col find and read dataGridView7, Vstupy fills the calculator of
 * the pricing dialog, and Db reads a stored request back to confirm what the UI wrote.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Naceňovanie (tabPage12), through frmMain.</summary>
    public class NacenovanieTests : IDisposable
    {
        /// <summary>
        /// The eight random hex characters keep this instance's names apart from other runs; every
        /// inserted name, customer and search text starts with this prefix.
        /// </summary>
        readonly string U = "TEST-nac-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int idv, idP, idN, idZ;

        public NacenovanieTests()
        {
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, Zakaznik, SpojeneRozmery) VALUES ('" + U + "-V', '" + U + "', '10x20')");
            // nac inserts a request for product idv with today's date; cena is pasted into the SQL
            // as written, so "NULL" leaves the price empty and "5.5" stores a price.
            Func<string, int, string, int> nac = (status, kusov, cena) => T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Počet naceňovaných kusov`, Cena) VALUES (" +
                idv + ", '" + status + "', CURDATE(), " + kusov + ", " + cena + ")");
            idP = nac("Prijatá", 10, "NULL");
            idN = nac("Nacenená", 10, "5.5");
            // Zrušená with 4 pieces makes the per-customer totals distinguishable from the two
            // 10-piece rows: 10 + 10 + 4 = 24.
            idZ = nac("Zrušená", 4, "NULL");
        }

        public void Dispose()
        {
            // Deletes by product rather than by the three ids, so extra requests a test adds for
            // idv are removed too; the requests go before the product they refer to.
            T.Exec("DELETE FROM `tab-nacenovanie` WHERE IDVyrobokNac = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
        }

        static DataGridView Grid(frmMain main) => T.C<DataGridView>(main, "dataGridView7");

        /// <summary>
        /// Returns one column's values in grid row order; Convert.ToString turns a null cell into
        /// "".
        /// </summary>
        static string[] Col(frmMain main, string c) => Grid(main).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value)).ToArray();

        // opens the page and clicks the row of the pricing request
        static void Vyber(frmMain main, int id)
        {
            T.Page(main, "tabPage12");
            T.Click(Grid(main), T.Row(Grid(main), "IDNacenovanie", id), "Zákazník");
        }

        /// <summary>
        /// Rows[0] throws when the id has no row, so a missing request fails the test instead of
        /// being compared to nothing.
        /// </summary>
        DataRow Db(int id) => T.Q("SELECT * FROM `tab-nacenovanie` WHERE IDNacenovanie = " + id).Rows[0];

        // inputs 2 €/ks material, 6 min at 30 €/h, 10 % margin: (2 + 3) * 1.1 = 5.50 €/ks
        static void Vstupy(Form f)
        {
            foreach (var v in new[] { ("nudMaterial", 2), ("nudCas", 6), ("nudSadzba", 30), ("nudMarza", 10) })
                T.C<NumericUpDown>(f, v.Item1).Value = v.Item2;
            // nudCena must already show 5.50 after only the four inputs change, with no button
            // pressed.
            Assert.Equal(5.50m, T.C<NumericUpDown>(f, "nudCena").Value);
            // 55 is the 5.50 €/ks price times the 10 pieces of the request; ToString("0.00") uses
            // the current culture, so the expected text carries the same decimal separator as the
            // label.
            Assert.Contains(55m.ToString("0.00"), T.C<Label>(f, "lblSpolu").Text);
        }

        [Fact]
        public void Zoznam_OtvorenimStranky_FilterHladanieStrankovanieZobrazenie()
        {
            T.Main(main =>
            {
                // idX has only a product, with no status or price, yet it still has to appear in
                // the list.
                int idX = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac) VALUES (" + idv + ")");
                T.Page(main, "tabPage12");
                // Superset rather than Equal, because the page may also list requests of other
                // products.
                Assert.Superset(new[] { idX, idP, idN, idZ }.Select(i => i.ToString()).ToHashSet(), Col(main, "IDNacenovanie").ToHashSet());
                T.Click(Grid(main), T.Row(Grid(main), "IDNacenovanie", idN), "Zákazník");
                // With checkBox58 cleared, the Zrušená request idZ is expected to drop out of the
                // list while the selection stays on idN.
                T.C<CheckBox>(main, "checkBox58").Checked = false;
                Assert.Equal(idN, Convert.ToInt32(Grid(main).SelectedRows.Cast<DataGridViewRow>().Single().Cells["IDNacenovanie"].Value));
                decimal cena = 0;
                // The dialog opened for the selected Nacenená row is expected to show its stored
                // price of 5.5.
                T.Modal(() => T.C<Button>(main, "button57").PerformClick(), f => cena = T.C<NumericUpDown>(f, "nudCena").Value);
                Assert.Equal(5.5m, cena);
                Assert.DoesNotContain(idZ.ToString(), Col(main, "IDNacenovanie"));
                T.Click(Grid(main), -1, "Zákazník");
                var hladaj = T.C<TextBox>(main, "textBox35");
                hladaj.Text = U;
                // The search leaves only this test's listed requests, in the order idX, idN, idP,
                // which is the reverse of their insert order.
                Assert.Equal(new[] { idX, idN, idP }.Select(i => i.ToString()), Col(main, "IDNacenovanie"));
                // Adds exactly intPocetNaStranu more requests; with the 3 matching ones that makes
                // one full page plus 3 rows, hence "1/2", with the original three on page 2.
                T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac) VALUES " + string.Join(",", Enumerable.Repeat("(" + idv + ")", classSQL.intPocetNaStranu)));
                Assert.False(Grid(main).Columns["Meno"].Visible);
                // The Meno column is hidden before button101 and shown after it; the page counter
                // is checked only after this click.
                T.C<Button>(main, "button101").PerformClick();
                Assert.True(Grid(main).Columns["Meno"].Visible);
                Assert.Equal("1/2", T.C<Label>(main, "label64").Text);
                T.C<NumericUpDown>(main, "numericUpDown13").Value = 2;
                Assert.Equal("2/2", T.C<Label>(main, "label64").Text);
                Assert.Equal(new[] { idX, idN, idP }.Select(i => i.ToString()), Col(main, "IDNacenovanie"));
            });
        }

        [Fact]
        public void Nacenit_PlnyPristup_CenaZKalkulacieRucnaAPrecenenie()
        {
            T.Main(main =>
            {
                // idP is Prijatá, so button57 is expected to read "Naceniť" now and "Editovať"
                // once the request is priced.
                Vyber(main, idP);
                var b = T.C<Button>(main, "button57");
                Assert.Equal("Naceniť", b.Text);
                T.Modal(() => b.PerformClick(), f =>
                {
                    // OK without a price is refused with this single message, and the dialog stays
                    // open for the inputs that follow.
                    Assert.Equal(new[] { "|Cena nie je zadaná!" }, T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()));
                    Vstupy(f);
                    Assert.True(T.C<Label>(f, "lblNaklady").Visible);
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                var r = Db(idP);
                // The stored price is the 5.50 computed by Vstupy, stored together with the hourly
                // rate 30 and the margin 10 used to get it.
                Assert.Equal(new object[] { "Nacenená", 5.50m, 30m, 10m }, new[] { r["Status"], r["Cena"], r["HodinovaSadzba"], r["Marza"] });
                Assert.Equal("Nacenená", Col(main, "Status")[T.Row(Grid(main), "IDNacenovanie", idP)]);
                Assert.Equal("Editovať", b.Text);
                // A double-click on the now priced row is expected to open the same dialog again
                // for editing.
                T.Modal(() => T.Click(Grid(main), T.Row(Grid(main), "IDNacenovanie", idP), "Zákazník", clicks: 2), f =>
                {
                    var cena = T.C<NumericUpDown>(f, "nudCena");
                    f.Activate(); T.Pump(300);
                    // SendKeys goes to the active window, hence Activate and Focus first; the
                    // selection covers the old text so "7" replaces it, and TAB leaves the box,
                    // which is when NumericUpDown parses the typed text into Value.
                    cena.Focus(); cena.Select(0, 9); SendKeys.SendWait("7"); SendKeys.SendWait("{TAB}");
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(7m, Db(idP)["Cena"]);
            });
        }

        [Fact]
        public void Nacenit_PouzivatelBezPrav_LenKalkulacka()
        {
            // An id in 900000–989999 for the temporary user, who is deleted in finally even when
            // an assertion fails.
            int idu = 900000 + new Random().Next(90000);
            // Access rights 1 << 11 = 2048 set a single right bit; the password is stored via
            // classGlobal.HashHesla, and the login below uses the plain "k".
            T.Exec("INSERT INTO tabusers (IDUsers, Meno, Priezvisko, Titul, Heslo, OnlineStatus, PristupovePrava, Status, Zaradenie) VALUES (" + idu + ", '" + U + "', 'Kalk', '', '" + classGlobal.HashHesla("k") + "', 'Offline', " + (1 << 11) + ", 'Aktívny', 'Výroba')");
            try
            {
                T.Main(main =>
                {
                    Vyber(main, idP);
                    var seen = T.Modal(() => T.C<Button>(main, "button57").PerformClick(), f =>
                    {
                        Vstupy(f);
                        // Without the pricing right the calculator still computes 5.50, but the
                        // price is read-only, costs are hidden and there is no OK button, so
                        // nothing can be saved.
                        Assert.True(T.C<NumericUpDown>(f, "nudCena").ReadOnly);
                        Assert.False(T.C<Label>(f, "lblNaklady").Visible);
                        Assert.False(T.C<Button>(f, "btnOK").Visible);
                    });
                    Assert.Equal("Naceňovanie - vyhodnocovanie|", seen.Single());
                }, login => T.Login(login, U + " Kalk", "k"));
            }
            finally { T.Exec("DELETE FROM tabusers WHERE IDUsers = " + idu); }
            // Checked after the window is gone: the request keeps Prijatá and an empty price.
            Assert.Equal(new object[] { "Prijatá", DBNull.Value }, new[] { Db(idP)["Status"], Db(idP)["Cena"] });
        }

        [Fact]
        public void Zrusit_AnoZrusena_NacenenaSaNeda_ProgramOstava()
        {
            T.Main(main =>
            {
                Vyber(main, idN);
                // A priced request refuses cancellation with this message.
                Assert.Equal(new[] { "|Cenová ponuka bola nacenená a nedá sa zrušiť." }, T.Modal(() => T.C<Button>(main, "button99").PerformClick()));
                Vyber(main, idP);
                // Yes answers the confirmation box; the single expected entry holds its title and
                // question.
                var seen = T.Modal(() => T.C<Button>(main, "button99").PerformClick(), box => T.Answer(box, DialogResult.Yes));
                Assert.Equal(new[] { "Zrušiť cenovú ponuku|Naozaj zrušiť cenovú ponuku?" }, seen);
                T.Pump(300);
                // After the cancellation the main window must still be shown and not disposed.
                Assert.True(main.Visible && !main.IsDisposed);
                Assert.Equal("Zrušená", Col(main, "Status")[T.Row(Grid(main), "IDNacenovanie", idP)]);
                T.Click(Grid(main), -1, "Zákazník");
                T.C<TextBox>(main, "textBox35").Text = U + "-nikto"; // no row listed, none selected
                // With no row selected, the button is expected to produce nothing at all.
                Assert.Empty(T.Modal(() => T.C<Button>(main, "button99").PerformClick()));
            });
            Assert.Equal("Zrušená", Db(idP)["Status"]);
            // Only idP changed; idN, which was refused above, keeps Nacenená.
            Assert.Equal("Nacenená", Db(idN)["Status"]);
        }

        [Fact]
        public void InyNazov_UlozenyVyrobku_NacenenaSaNeda()
        {
            T.Main(main =>
            {
                Vyber(main, idN);
                // A priced request refuses the other-name edit.
                Assert.Equal(new[] { "|Záznam bol nacenený, nedá sa editovať!" }, T.Modal(() => T.C<Button>(main, "button169").PerformClick()));
                Vyber(main, idP);
                T.C<Button>(main, "button169").PerformClick();
                // For a Prijatá request, button169 opens panel63; button170 saves the comboBox16
                // text and hides the panel again.
                Assert.True(T.C<Panel>(main, "panel63").Visible);
                T.C<ComboBox>(main, "comboBox16").Text = U + "-iny";
                Assert.Equal(new[] { "|Iný názov opravený!" }, T.Modal(() => T.C<Button>(main, "button170").PerformClick()));
                Assert.False(T.C<Panel>(main, "panel63").Visible);
                Assert.Equal(U + "-iny", Col(main, "Iný názov")[T.Row(Grid(main), "IDNacenovanie", idP)]);
            });
            // The other name is stored on the product in tabvyrobok.InyNazov, not on the request,
            // and the grid's Iný názov column shows it.
            Assert.Equal(U + "-iny", T.Scalar("SELECT InyNazov FROM tabvyrobok WHERE IDVyrobok = " + idv));
        }

        [Fact]
        public void Tlacit_NacenenuDoPdf_NenacenenuNie()
        {
            DateTime od = DateTime.Now.AddSeconds(-1);
            T.Main(main =>
            {
                Vyber(main, idP);
                // The unpriced idP cannot be printed, while the priced idN prints without any
                // message.
                Assert.Equal(new[] { "|Cenová ponuka nie je nacenená a nedá sa vytlačiť!" }, T.Modal(() => T.C<Button>(main, "button162").PerformClick()));
                Vyber(main, idN);
                Assert.Empty(T.Modal(() => T.C<Button>(main, "button162").PerformClick()));
            });
            string t = T.Pdf(od, U);
            // The PDF must carry the request number idN, the product name, the 10 pieces, the unit
            // price 5.50 and the total 55 = 5.5 × 10, both formatted in the current culture.
            foreach (string s in new[] { "Cenová ponuka č. " + idN, U + "-V", "Počet kusov: 10", 5.5m.ToString("0.00") + " €", 55m.ToString("0.00") + " €", "Admin Drarivel" })
                Assert.Contains(s, t);
        }

        [Fact]
        public void Vyhodnotenie_PodlaZakaznika()
        {
            T.Main(main =>
            {
                T.Page(main, "tabPage12");
                var seen = T.Modal(() => T.C<Button>(main, "button181").PerformClick(), f =>
                {
                    // Index 1 of cbTyp picks the summary with a Zákazník column, which is filtered
                    // below to this test's customer.
                    T.C<ComboBox>(f, "cbTyp").SelectedIndex = 1;
                    T.C<Button>(f, "btnOK").PerformClick();
                    var r = ((DataTable)T.C<DataGridView>(f, "dgvVysledok").DataSource).Select("`Zákazník` = '" + U + "'").Single();
                    // For customer U: 3 requests (P, N, Z), 1 of them Nacenená, 10 + 10 + 4 = 24
                    // pieces, and 55, which equals 5.50 × 10 for the only priced request.
                    Assert.Equal(new[] { 3m, 1m, 24m, 55m }, new[] { "Počet naceňovaní", "Nacenené", "Počet kusov", "Suma cien (€)" }.Select(c => Convert.ToDecimal(r[c])));
                });
                Assert.Equal("Naceňovanie - vyhodnocovanie|", seen.Single());
            });
        }
    }
}
