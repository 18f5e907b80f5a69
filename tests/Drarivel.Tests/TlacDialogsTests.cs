using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class TlacDialogsTests
    {
        readonly string U = "TEST-issue7-" + Guid.NewGuid().ToString("N").Substring(0, 6);

        // text of a PDF that cups-pdf wrote since 'od' and that contains 'hladat' ("" after 30 s)
        static string Pdf(DateTime od, string hladat)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            for (int i = 0; i < 60; i++, T.Ui(() => T.Pump(500))) // the UI thread keeps pumping: Mono may hand the job to CUPS from it
                foreach (string f in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    if (File.GetLastWriteTime(f) < od) continue;
                    var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + f + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string t = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (t.Contains(hladat)) return t;
                }
            return "";
        }

        // a product of customer U with one pricing record; returns (IDVyrobok, IDNacenovanie)
        (int, int) Nacenovanie(string status, string cena, int kusov)
        {
            int idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, Zakaznik, SpojeneRozmery) VALUES ('" + U + "-V', '" + U + "', '10x20')");
            return (idv, T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Počet naceňovaných kusov`, Cena) VALUES (" + idv + ", '" + status + "', CURDATE(), " + kusov + ", " + cena + ")"));
        }

        void Zmaz(int idv)
        {
            T.Exec("DELETE FROM `tab-nacenovanie` WHERE IDVyrobokNac = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
        }

        // inputs 2 €/ks material, 6 min at 30 €/h, 10 % margin: (2 + 3) * 1.1 = 5.50 €/ks
        static frmNacenovanie Cena(int idv, int idn, bool plny)
        {
            var f = new frmNacenovanie(idn, idv, plny, false, plny, plny, true, plny) { Text = "Naceňovanie - vyhodnocovanie" };
            T.Show(f);
            T.C<NumericUpDown>(f, "nudMaterial").Value = 2;
            T.C<NumericUpDown>(f, "nudCas").Value = 6;
            T.C<NumericUpDown>(f, "nudSadzba").Value = 30;
            T.C<NumericUpDown>(f, "nudMarza").Value = 10;
            return f;
        }

        [Fact]
        public void PlnyPristup_UloziCenuANacenena()
        {
            var (idv, idn) = Nacenovanie("Prijatá", "NULL", 10);
            try
            {
                T.Ui(() =>
                {
                    var f = Cena(idv, idn, true);
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Dispose();
                });
                var r = T.Q("SELECT * FROM `tab-nacenovanie` WHERE IDNacenovanie = " + idn).Rows[0];
                Assert.Equal("Nacenená", r["Status"]);
                Assert.Equal(5.50m, r["Cena"]);
                Assert.Equal(30m, r["HodinovaSadzba"]);
            }
            finally { Zmaz(idv); }
        }

        [Fact]
        public void Kalkulacka_VypocitaAleNeulozi()
        {
            var (idv, idn) = Nacenovanie("Prijatá", "NULL", 10);
            try
            {
                T.Ui(() =>
                {
                    var f = Cena(idv, idn, false);
                    Assert.Equal(5.50m, T.C<NumericUpDown>(f, "nudCena").Value);
                    Assert.Contains("55", T.C<Label>(f, "lblSpolu").Text);
                    Assert.False(T.C<Button>(f, "btnOK").Visible);
                    f.Close(); f.Dispose();
                });
                var r = T.Q("SELECT * FROM `tab-nacenovanie` WHERE IDNacenovanie = " + idn).Rows[0];
                Assert.Equal("Prijatá", r["Status"]);
                Assert.Equal(DBNull.Value, r["Cena"]);
            }
            finally { Zmaz(idv); }
        }

        [Fact]
        public void Print_TlaciCenovuPonuku_NenacenenuNie()
        {
            var (idv, idn) = Nacenovanie("Nacenená", "5.5", 10);
            var (idv2, idn2) = Nacenovanie("Prijatá", "NULL", 10);
            try
            {
                DateTime od = DateTime.Now.AddSeconds(-1);
                var seen = new System.Collections.Generic.List<string>();
                T.Ui(() => seen = T.Modal(() =>
                {
                    foreach (var (v, n) in new[] { (idv, idn), (idv2, idn2) })
                    {
                        var f = new frmNacenovanie(n, v, true, false, true, true, true, true);
                        f.Text = "Print";
                        f.Visible = false;
                        f.Show();
                        T.Pump(300);
                        Assert.True(f.IsDisposed);
                    }
                }));
                Assert.Equal(new[] { "|Cenová ponuka nie je nacenená a nedá sa vytlačiť!" }, seen);
                string t = Pdf(od, U);
                Assert.Contains("Cenová ponuka č. " + idn, t);
                Assert.Contains(5.5m.ToString("0.00") + " €", t);
                Assert.Contains(55m.ToString("0.00") + " €", t);
            }
            finally { Zmaz(idv); Zmaz(idv2); }
        }

        [Fact]
        public void Vyhodnotenie_PodlaZakaznika()
        {
            var (idv, idn) = Nacenovanie("Nacenená", "5", 10);
            T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, `Dátum prijatia`, `Počet naceňovaných kusov`) VALUES (" + idv + ", CURDATE(), 4)");
            try
            {
                T.Ui(() =>
                {
                    var f = T.Show(new frmVybratTypVyhodnotenia { Text = "Naceňovanie - vyhodnocovanie" });
                    T.C<ComboBox>(f, "cbTyp").SelectedIndex = 1;
                    T.C<Button>(f, "btnOK").PerformClick();
                    var r = ((DataTable)T.C<DataGridView>(f, "dgvVysledok").DataSource).Select("`Zákazník` = '" + U + "'").Single();
                    Assert.Equal(new[] { 2m, 1m, 14m, 50m }, new[] { "Počet naceňovaní", "Nacenené", "Počet kusov", "Suma cien (€)" }.Select(c => Convert.ToDecimal(r[c])));
                    f.Close(); f.Dispose();
                });
            }
            finally { Zmaz(idv); }
        }

        [Fact]
        public void Statistika_TlaciZmatkovitostObdobia()
        {
            int idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, Zakaznik) VALUES ('" + U + "', '" + U + "')");
            var dopyty = new[] { (200, 10), (100, 20) }.Select((x, i) =>
            {
                int d = T.Exec("INSERT INTO tabdopyt (StatusDopytu, ZakCislo, IDVyrobok, PocetKusov) VALUES ('Odoslaná', '" + U + "-" + i + "', " + idv + ", 50)");
                T.Exec("INSERT INTO tabvyroba (IDDopyt, PocetVydKusov) VALUES (" + d + ", " + x.Item1 + ")");
                T.Exec("INSERT INTO tabexpedicia (IDDopyt, DatumOperacie) VALUES (" + d + ", '2091-03-15')");
                T.Exec("INSERT INTO tabzmatky (IDDopyt, PocetZmatkov) VALUES (" + d + ", " + x.Item2 + ")");
                return d;
            }).ToList();
            try
            {
                DateTime od = DateTime.Now.AddSeconds(-1);
                T.Ui(() =>
                {
                    var f = T.Show(new frmTlacitStatistiku());
                    T.C<ComboBox>(f, "cbOd").SelectedItem = "209103";
                    T.C<ComboBox>(f, "cbDo").SelectedItem = "209103";
                    T.C<Button>(f, "btnOK").PerformClick();
                    Assert.True(f.IsDisposed);
                });
                string t = Pdf(od, U);
                foreach (string s in new[] { "Obdobie: 209103 - 209103", "Údaje vyplnené: 2", "Vydané kusy: 300", "Zmätky: 30", "Priemerná zmätkovitosť: 10", "Priemer zmätkovitostí: 12", 20.000m.ToString(), 5.000m.ToString() })
                    Assert.Contains(s, t);
            }
            finally
            {
                string ids = string.Join(",", dopyty);
                foreach (string tab in new[] { "tabzmatky", "tabexpedicia", "tabvyroba" }) T.Exec("DELETE FROM " + tab + " WHERE IDDopyt IN (" + ids + ")");
                T.Exec("DELETE FROM tabdopyt WHERE IDCPOBJ IN (" + ids + ")");
                T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
            }
        }
    }
}
