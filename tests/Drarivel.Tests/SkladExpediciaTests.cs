using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Skladové operácie (tabPage5), Expedícia (tabPage6), Výkresy (tabPage16) and Sklad (tabPage17), through frmMain.</summary>
    public class SkladExpediciaTests : IDisposable
    {
        readonly string zak = "TEST-sklad-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int idv;

        public SkladExpediciaTests()
        {
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik) VALUES ('" + zak + "', '10x20', '" + zak + "')");
        }

        public void Dispose()
        {
            T.Exec("DELETE FROM tabskladvyrobkov WHERE IDvyr = " + idv);
            T.Exec("DELETE e FROM tabexpedicia e JOIN tabdopyt d ON d.IDCPOBJ = e.IDDopyt WHERE d.IDVyrobok = " + idv);
            T.Exec("DELETE r FROM tabvyroba r JOIN tabdopyt d ON d.IDCPOBJ = r.IDDopyt WHERE d.IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota = '" + zak + "'");
        }

        int Dopyt(string typ, string status, string cislo, int kusy = 10)
        {
            int d = T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, CisloOBJ, ZakCislo, Material, IDVyrobok, PocetKusov, PocetDoVyroby) VALUES ('"
                + typ + "', '" + status + "', '" + zak + cislo + "', '" + cislo + "', 'Oceľ', " + idv + ", " + kusy + ", " + kusy + ")");
            if (typ == "Objednávka") T.Exec("INSERT INTO tabvyroba (IDDopyt, IDUsers, PocetVydKusov) VALUES (" + d + ", 1, " + kusy + ")");
            return d;
        }

        int Operacia(string druh, string status, int pocet, int dopyt = 0, int exp = 0) =>
            T.Exec("INSERT INTO tabskladvyrobkov (SkladOperacia, StatusSkladOperacie, IDvyr, IDExpedicia, IDDopyt, MaterialSUpravouMat, Pocet, DatumVytvorenia) VALUES ('"
                + druh + "', '" + status + "', " + idv + ", " + exp + ", " + dopyt + ", 'Oceľ', " + pocet + ", CURDATE())");

        static string S(string sql) => Convert.ToString(T.Scalar(sql));

        static void Raise(Control c, string method) =>
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

        static bool Has(DataGridView g, string col, object v) => g.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[col].Value) == Convert.ToString(v));

        // Expedícia with its column search on one column (a click on its header, the text, "Hľadať")
        static DataGridView Expedicia(frmMain main, string column, string text)
        {
            T.Page(main, "tabPage6");
            var g = T.C<DataGridView>(main, "dGVExpedicia");
            T.Click(g, -1, column);
            T.C<TextBox>(main, "textBox13").Text = text;
            T.C<Button>(main, "button110").PerformClick();
            return g;
        }

        [Fact]
        public void Expedicia_list_filters_by_type_and_column_search_until_it_is_turned_off()
        {
            int x = Dopyt("Objednávka", "Na lapovni", "-X1"), y = Dopyt("Objednávka", "Vo výrobe", "-Y2"), c = Dopyt("Call Off", "Na lapovni", "-X3");
            T.Main(main =>
            {
                var g = Expedicia(main, "Číslo objednávky", zak + "-X");
                Assert.True(T.C<TextBox>(main, "textBox13").Enabled);
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Contains(zak + "-X", r.Cells["Číslo objednávky"].Value.ToString()));
                Assert.True(Has(g, "IDCPOBJ", x) && Has(g, "IDCPOBJ", c) && !Has(g, "IDCPOBJ", y));
                Assert.Equal("Na lapovni", g.Rows[T.Row(g, "IDCPOBJ", x)].Cells["StatusDopytu"].Value);
                Raise(T.C<CheckBox>(main, "checkBox23"), "OnClick");
                Assert.True(Has(g, "IDCPOBJ", x) && !Has(g, "IDCPOBJ", c));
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
                Func<TextBox[]> panel = () =>
                {
                    T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky", MouseButtons.Right);
                    return main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<TextBox>().ToArray();
                };
                Func<Button> ulozit = () => main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<Button>().Single();
                var tb = panel();
                tb[0].Text = "10"; tb[1].Text = "6"; tb[2].Text = "5";
                Assert.False(ulozit().Enabled);
                tb[2].Text = "4";
                main.Controls.Find("pPocetKusovExp", false).Single().Controls.OfType<RadioButton>().Last().Checked = true;
                Assert.Equal(new[] { "|Operácia úspešná!" }, T.Modal(() => ulozit().PerformClick()));
                Assert.Equal("Čiastočne odoslaná", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["StatusDopytu"].Value);
                Assert.Equal("Príjem|Nevybavený|4", S("SELECT CONCAT_WS('|', SkladOperacia, StatusSkladOperacie, Pocet) FROM tabskladvyrobkov s JOIN tabexpedicia e ON e.IDExpedicia = s.IDExpedicia WHERE e.IDDopyt = " + d));

                tb = panel();
                tb[0].Text = "2"; tb[1].Text = "6";
                Assert.Equal("4", tb[2].Text);
                Assert.False(ulozit().Enabled);
                Operacia("Príjem", "Vybavený", 4);
                tb[1].Text = ""; tb[1].Text = "6";
                Assert.True(ulozit().Enabled);
                T.Modal(() => ulozit().PerformClick());
                Assert.False(Has(g, "IDCPOBJ", d));
                Raise(T.C<CheckBox>(main, "checkBox32"), "OnClick");
                Assert.Equal("Odoslaná", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["StatusDopytu"].Value);
                Assert.Empty(T.Modal(() => T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky", MouseButtons.Right)));
                Assert.Empty(main.Controls.Find("pPocetKusovExp", false));
            });
            Assert.Equal("Odoslaná", S("SELECT StatusDopytu FROM tabdopyt WHERE IDCPOBJ = " + d));
            Assert.Equal("10|6|4,2|6|4", S("SELECT GROUP_CONCAT(CONCAT_WS('|', PocetVyrDobrychKusov, PocetOdoslanychKusov, PocetKusovNaSklad) ORDER BY IDExpedicia) FROM tabexpedicia WHERE IDDopyt = " + d));
            Assert.Equal("Výdaj|4", S("SELECT CONCAT_WS('|', SkladOperacia, Pocet) FROM tabskladvyrobkov s JOIN tabexpedicia e ON e.IDExpedicia = s.IDExpedicia WHERE e.IDDopyt = " + d + " AND SkladOperacia = 'Výdaj'"));
        }

        [Fact]
        public void Call_Off_from_Novy_dopyt_through_its_stock_issue_to_shipment()
        {
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať zákazníka', '" + zak + "')");
            Dopyt("Kontrakt", "Prijatý", "-K", 100);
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
                Assert.EndsWith("\nNa sklade po všetkých výdajoch: 5 ks", udaje);
                Assert.False(Has(s, "IDOperacia", op));
                Assert.Equal("Vybavený", S("SELECT StatusSkladOperacie FROM tabskladvyrobkov WHERE IDOperacia = " + op));
                Assert.Equal("Na lapovni", S("SELECT StatusDopytu FROM tabdopyt WHERE IDCPOBJ = " + d));

                var g = Expedicia(main, "Číslo objednávky", zak + "-CO");
                Assert.Equal("Vybavený", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["Výdaj zo skladu"].Value);
                var seen = T.Modal(() => T.Click(g, T.Row(g, "IDCPOBJ", d), "Číslo objednávky", MouseButtons.Right), box => T.Answer(box, DialogResult.Yes));
                Assert.Equal(new[] { "Upozornenie!|Výrobky pre tento Call Off boli vyskladnené!, Expedovať Call Off?" }, seen);
                Assert.False(Has(g, "IDCPOBJ", d));
                Assert.Equal("Odoslaný|0|4", S("SELECT CONCAT_WS('|', StatusDopytu, PocetVyrDobrychKusov, PocetOdoslanychKusov) FROM tabdopyt d JOIN tabexpedicia e ON e.IDDopyt = d.IDCPOBJ WHERE d.IDCPOBJ = " + d));
            });
        }
    }
}
