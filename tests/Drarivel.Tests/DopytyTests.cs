using System;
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

        public DopytyTests()
        {
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik) VALUES ('Kruh', '50x20', '" + zak + "')");
            foreach (var d in new[] { "Objednávka|Prijatá|D-1", "Objednávka|Vo výrobe|D-2", "Kontrakt|Prijatý|D-3", "Objednávka|Na lapovni|D-4" })
            {
                var c = d.Split('|');
                T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, CisloOBJ, Material, IDVyrobok, PocetKusov, DatumPrijatiaOBJ, DatumPotvrdeny) VALUES ('"
                    + c[0] + "', '" + c[1] + "', '" + c[2] + "', 'Oceľ', " + idv + ", 5, CURDATE(), CURDATE())");
            }
        }

        public void Dispose()
        {
            T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
        }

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
            });
        }
    }
}
