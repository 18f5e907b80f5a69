using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Zoznam strojov (tabPage10), Údržby a opravy (tabPage11), through frmMain.</summary>
    public class StrojeTests : IDisposable
    {
        readonly string p = "TEST-stroje-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int s1, s2;

        public StrojeTests()
        {
            s1 = T.Exec("INSERT INTO tabstroje (Vyrobca, ModelStroja, Dielna) VALUES ('" + p + "', 'A', '" + p + "-D')");
            s2 = T.Exec("INSERT INTO tabstroje (Vyrobca, ModelStroja, Dielna) VALUES ('" + p + "', 'B', '" + p + "-D')");
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať dieľňu', '" + p + "-D'), ('Pridať operáciu', '" + p + "-Oprava')");
        }

        public void Dispose()
        {
            T.Exec("DELETE FROM tabudrzba WHERE IDStroja IN (" + s1 + "," + s2 + "); DELETE FROM tabudrzbyaopravy WHERE IDStroja IN (" + s1 + "," + s2 + ")");
            T.Exec("DELETE FROM tabzaradeniestrojov WHERE IDStroj IN (" + s1 + "," + s2 + "); DELETE FROM tabstroje WHERE IDStroj IN (" + s1 + "," + s2 + ")");
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota LIKE '" + p + "%'");
        }

        static void Klik(Button b) { b.Focus(); T.Pump(50); b.PerformClick(); T.Pump(); }

        [Fact]
        public void Planned_maintenance_is_added_with_its_month_to_the_chosen_machine_and_the_chosen_one_deleted()
        {
            int stara = T.Exec("INSERT INTO tabudrzba (IDStroja, PeriodaPU, MesiacPU, PopisPU) VALUES (" + s2 + ", 'Denne', '', '" + p + "-stará')");
            T.Main(main =>
            {
                T.Page(main, "tabPage10");
                var stroje = T.C<DataGridView>(main, "dGVStroje");
                T.Click(stroje, T.Row(stroje, "IDStroj", s2), "ModelStroja");
                Klik(T.C<Button>(main, "button71"));
                Assert.Equal(p + " - B", T.C<Label>(main, "label38").Text);
                var perioda = T.C<ComboBox>(main, "comboBox9");
                var mesiac = T.C<ComboBox>(main, "comboBox4");
                perioda.SelectedItem = "Štvrťročne";
                Assert.Equal(3, mesiac.Items.Count);
                mesiac.Focus();
                mesiac.SelectedIndex = 1;
                T.C<TextBox>(main, "textBox28").Text = p + "-nová";
                Klik(T.C<Button>(main, "button77"));
                Assert.Equal("Štvrťročne|02, 05, 08, 11", string.Join(";", T.Q("SELECT CONCAT(PeriodaPU, '|', MesiacPU) FROM tabudrzba WHERE IDStroja = " + s2 + " AND PopisPU = '" + p + "-nová'").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
                var pu = T.C<DataGridView>(main, "dGVPU");
                T.Click(pu, T.Row(pu, "PopisPU", p + "-nová"), "PopisPU");
                Klik(T.C<Button>(main, "button113"));
            });
            Assert.Equal(p + "-stará", T.Scalar("SELECT GROUP_CONCAT(PopisPU) FROM tabudrzba WHERE IDStroja = " + s2));
        }

        [Fact]
        public void The_chosen_open_downtime_is_ended()
        {
            int o1 = T.Exec("INSERT INTO tabudrzbyaopravy (Datum, Operacia, IDStroja, CasZacatia, Poznamka) VALUES (CURDATE(), '" + p + "-Oprava', " + s1 + ", NOW() - INTERVAL 2 HOUR, 'prvá')");
            int o2 = T.Exec("INSERT INTO tabudrzbyaopravy (Datum, Operacia, IDStroja, CasZacatia, Poznamka) VALUES (CURDATE(), '" + p + "-Oprava', " + s2 + ", NOW() - INTERVAL 1 HOUR, 'druhá')");
            T.Main(main =>
            {
                T.Page(main, "tabPage11");
                var g = T.C<DataGridView>(main, "dataGridView8");
                T.Click(g, T.Row(g, "IDPUOPR", o2), "Stroj");
                Klik(T.C<Button>(main, "button145"));
                Assert.Equal(p + " - B", T.C<ComboBox>(main, "comboBox14").Text);
                var poznamka = T.C<TextBox>(main, "textBox37");
                Assert.Equal("druhá", poznamka.Text);
                poznamka.Focus();
                poznamka.Text = "hotovo";
                Klik(T.C<Button>(main, "button147"));
                Assert.False(T.C<Panel>(main, "panel56").Visible);
            });
            Assert.Equal(DBNull.Value, T.Scalar("SELECT CasUkoncenia FROM tabudrzbyaopravy WHERE IDPUOPR = " + o1));
            Assert.Equal("1|hotovo", T.Scalar("SELECT CONCAT(CasUkoncenia BETWEEN NOW() - INTERVAL 2 MINUTE AND NOW(), '|', Poznamka) FROM tabudrzbyaopravy WHERE IDPUOPR = " + o2));
        }
    }
}
