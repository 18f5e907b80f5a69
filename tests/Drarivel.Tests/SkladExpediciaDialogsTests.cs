using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class SkladExpediciaDialogsTests
    {
        const string Mat = "TEST-issue6-M";

        static int Vyrobok() => T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik) VALUES ('TEST-issue6-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "', '10x20', 'TEST-issue6')");

        static int Operacia(string druh, string status, int vyr, int pocet, int dopyt = 0, int exp = 0) =>
            T.Exec("INSERT INTO tabskladvyrobkov (SkladOperacia, StatusSkladOperacie, IDvyr, IDExpedicia, IDDopyt, MaterialSUpravouMat, Pocet, DatumVytvorenia) VALUES ('"
                + druh + "', '" + status + "', " + vyr + ", " + exp + ", " + dopyt + ", '" + Mat + "', " + pocet + ", DATE(NOW()))");

        static void Zmaz(int vyr, int dopyt = 0)
        {
            T.Exec("DELETE FROM tabskladvyrobkov WHERE IDvyr = " + vyr);
            T.Exec("DELETE FROM tabexpedicia WHERE IDDopyt = " + dopyt);
            T.Exec("DELETE FROM tabdopyt WHERE IDCPOBJ = " + dopyt);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + vyr);
        }

        static void Vyber(Form f, string sufix, int vyr, string uprava)
        {
            T.C<ComboBox>(f, "cbVyrobok" + sufix).SelectedValue = vyr;
            T.C<ComboBox>(f, "cbMaterial" + sufix).Text = Mat;
            T.C<ComboBox>(f, "cbUprava" + sufix).Text = uprava;
        }

        [Theory]
        [InlineData("Inventárny príjem")]
        [InlineData("Inventárny výdaj")]
        public void Inventar_ZapiseOperaciuDruhuPodlaTextuOkna(string druh)
        {
            int v = Vyrobok();
            try
            {
                T.Ui(() =>
                {
                    var f = new frmInventar();
                    f.Text = druh;
                    T.Show(f);
                    var seen = T.Modal(() => T.C<Button>(f, "btnOK").PerformClick());
                    Assert.Equal(new[] { "|Vyberte výrobok a materiál!" }, seen);
                    Vyber(f, "", v, "Zn");
                    T.C<NumericUpDown>(f, "nudPocet").Value = 7;
                    T.C<Button>(f, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    f.Close(); f.Dispose();
                });
                DataTable r = T.Q("SELECT * FROM tabskladvyrobkov WHERE IDvyr = " + v);
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal(druh, r.Rows[0]["SkladOperacia"]);
                Assert.Equal("Nevybavený", r.Rows[0]["StatusSkladOperacie"]);
                Assert.Equal(Mat + " + Zn", r.Rows[0]["MaterialSUpravouMat"]);
                Assert.Equal(7, r.Rows[0]["Pocet"]);
                Assert.Equal(0, r.Rows[0]["IDDopyt"]);
                Assert.Equal(DateTime.Today, r.Rows[0]["DatumVytvorenia"]);
            }
            finally { Zmaz(v); }
        }

        [Fact]
        public void InventarnaVymena_ZapiseVydajAPrijemSpolu()
        {
            int v1 = Vyrobok(), v2 = Vyrobok();
            try
            {
                T.Ui(() =>
                {
                    var f = T.Show(new frmInventarnaVymena());
                    Vyber(f, "", v1, "");
                    Vyber(f, "2", v2, "Zn");
                    T.C<NumericUpDown>(f, "nudPocet").Value = 3;
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Close(); f.Dispose();
                });
                Assert.Equal("Inventárny výdaj|" + Mat + "|3", T.Scalar("SELECT CONCAT_WS('|', SkladOperacia, MaterialSUpravouMat, Pocet) FROM tabskladvyrobkov WHERE IDvyr = " + v1));
                Assert.Equal("Inventárny príjem|" + Mat + " + Zn|3", T.Scalar("SELECT CONCAT_WS('|', SkladOperacia, MaterialSUpravouMat, Pocet) FROM tabskladvyrobkov WHERE IDvyr = " + v2));
            }
            finally { Zmaz(v1); Zmaz(v2); }
        }

        [Fact]
        public void PrijemDoSkladu_VybaviOperaciuKZvolenemuDatumu()
        {
            int v = Vyrobok();
            try
            {
                int op = Operacia("Príjem", "Nevybavený", v, 5);
                T.Ui(() =>
                {
                    var f = T.Show(new frmPrijemDoSkladu(op));
                    Assert.Contains("Materiál: " + Mat, T.C<Label>(f, "lblUdaje").Text);
                    T.C<DateTimePicker>(f, "dtpDatum").Value = new DateTime(2024, 3, 5);
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Close(); f.Dispose();
                });
                Assert.Equal("Vybavený|2024-03-05", T.Scalar("SELECT CONCAT(StatusSkladOperacie, '|', DatumVykonania) FROM tabskladvyrobkov WHERE IDOperacia = " + op));
            }
            finally { Zmaz(v); }
        }

        [Fact]
        public void VydajZoSkladu_UkazeStavSkladuAVybavenieUmozniExpediciuCallOffu()
        {
            int v = Vyrobok();
            int d = T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, IDVyrobok, Material, PocetKusov, PocetZoSkladu) VALUES ('Call Off', 'Na lapovni', " + v + ", '" + Mat + "', 4, 4)");
            try
            {
                Operacia("Príjem", "Vybavený", v, 10);
                Operacia("Inventárny výdaj", "Nevybavený", v, 1);
                int op = Operacia("Výdaj", "Nevybavený", v, 4, d);
                string vydaj = "SELECT `Výdaj zo skladu` FROM pohladexpedicia WHERE IDCPOBJ = " + d;
                Assert.Equal("Nevybavený", T.Scalar(vydaj));
                T.Ui(() =>
                {
                    var f = T.Show(new frmVydajZoSkladu(op));
                    Assert.EndsWith("\nNa sklade po všetkých výdajoch: 5 ks", T.C<Label>(f, "lblUdaje").Text);
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Close(); f.Dispose();
                });
                Assert.Equal("Vybavený", T.Scalar(vydaj));
            }
            finally { Zmaz(v, d); }
        }

        [Fact]
        public void EditExpedicia_VybavenyZaznamJeZamknutyOstatnePocetOpravi()
        {
            int v = Vyrobok();
            int d = T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, IDVyrobok, Material, PocetKusov) VALUES ('Objednávka', 'Čiastočne odoslaná', " + v + ", '" + Mat + "', 20)");
            try
            {
                int[] e = new int[3];
                for (int i = 0; i < 3; i++)
                    e[i] = T.Exec("INSERT INTO tabexpedicia (IDDopyt, PocetVyrDobrychKusov, PocetOdoslanychKusov, PocetKusovNaSklad, DatumOperacie) VALUES (" + d + ", 5, 3, 2, '2024-01-0" + (i + 1) + "')");
                Operacia("Príjem", "Vybavený", v, 2, 0, e[0]);
                int op = Operacia("Príjem", "Nevybavený", v, 2, 0, e[1]);
                T.Ui(() =>
                {
                    var f = T.Show(new frmEditExpedicia(d.ToString()));
                    var g = T.C<DataGridView>(f, "dGVZaznamy");
                    Assert.Equal(3, g.Rows.Count);
                    Assert.True(g.Rows[0].Cells["PocetKusovNaSklad"].ReadOnly);
                    Assert.False(g.Rows[1].Cells["PocetKusovNaSklad"].ReadOnly);
                    Assert.True(g.Rows[1].Cells["StatusSkladOperacie"].ReadOnly);
                    Assert.Equal("Bez skladovej operácie", g.Rows[2].Cells["StatusSkladOperacie"].Value);
                    Assert.False(g.Rows[2].Cells["PocetOdoslanychKusov"].ReadOnly);
                    foreach (var (row, col, val) in new[] { (1, "PocetKusovNaSklad", "1"), (2, "PocetOdoslanychKusov", "4") })
                    {
                        g.CurrentCell = g.Rows[row].Cells[col];
                        g.BeginEdit(true);
                        g.EditingControl.Text = val;
                        g.EndEdit();
                    }
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Close(); f.Dispose();
                });
                Assert.Equal("5|3|2,5|3|1,5|4|2", T.Scalar("SELECT GROUP_CONCAT(CONCAT_WS('|', PocetVyrDobrychKusov, PocetOdoslanychKusov, PocetKusovNaSklad) ORDER BY IDExpedicia) FROM tabexpedicia WHERE IDDopyt = " + d));
                Assert.Equal(1, T.Scalar("SELECT Pocet FROM tabskladvyrobkov WHERE IDOperacia = " + op));
            }
            finally { Zmaz(v, d); }
        }
    }
}
