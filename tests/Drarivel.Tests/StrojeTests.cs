/*
 * Drives frmMain's machine list and its maintenance and downtime page on the shared UI thread in
 * T, and checks both the controls and the rows the program writes. xUnit builds a new instance for
 * each test, so the constructor seeds fresh data and Dispose removes it around every test. The
 * constructor inserts two machines that share one workshop, plus helper values, tagged with a
 * per-instance prefix p. Tests add their own rows with T.Exec, act inside T.Main, and read the
 * results back with T.Scalar or T.Q, often after the window has closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Zoznam strojov (tabPage10), Údržby a opravy (tabPage11), through frmMain.</summary>
    public class StrojeTests : IDisposable
    {
        /// <summary>
        /// "TEST-stroje-" plus the first 8 hex digits of a new Guid, for example
        /// "TEST-stroje-3f9a0c1b". Workshops, operations, descriptions and surnames start with it,
        /// so Dispose can match them with LIKE p% and parallel leftovers of other runs stay apart.
        /// </summary>
        readonly string p = "TEST-stroje-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// IDStroj of machines A and B and the IDPomUdaj of the 'Plánovaná údržba' helper row, each
        /// taken from Exec's LAST_INSERT_ID. pu is kept because that value carries no prefix and
        /// Dispose cannot find it by LIKE.
        /// </summary>
        readonly int s1, s2, pu;

        public StrojeTests()
        {
            // Both machines share Vyrobca p and workshop p-D. A filter on p therefore returns
            // both, and the program shows machine B as "p - B" (Vyrobca, " - ", ModelStroja).
            s1 = T.Exec("INSERT INTO tabstroje (Vyrobca, ModelStroja, Dielna) VALUES ('" + p + "', 'A', '" + p + "-D')");
            s2 = T.Exec("INSERT INTO tabstroje (Vyrobca, ModelStroja, Dielna) VALUES ('" + p + "', 'B', '" + p + "-D')");
            // A multi-row insert whose id is discarded. Both values carry p and go through
            // Dispose's LIKE.
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať dieľňu', '" + p + "-D'), ('Pridať operáciu', '" + p + "-Oprava')");
            // Inserted alone so its id is known. The last test picks this operation by its text in
            // comboBox5.
            pu = T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať operáciu', 'Plánovaná údržba')");
        }

        public void Dispose()
        {
            // Rows that point at the machines are deleted before the machines themselves. Each
            // Exec sends two statements in one command.
            T.Exec("DELETE FROM tabudrzba WHERE IDStroja IN (" + s1 + "," + s2 + "); DELETE FROM tabudrzbyaopravy WHERE IDStroja IN (" + s1 + "," + s2 + ")");
            T.Exec("DELETE FROM tabzaradeniestrojov WHERE IDStroj IN (" + s1 + "," + s2 + "); DELETE FROM tabstroje WHERE IDStroj IN (" + s1 + "," + s2 + ")");
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota LIKE '" + p + "%' OR IDPomUdaj = " + pu);
            // The machine added through the UI has an unknown id, so it is found by its Vyrobca
            // p-nový. The test users are found by their surname prefix.
            T.Exec("DELETE FROM tabstroje WHERE Vyrobca = '" + p + "-nový'; DELETE FROM tabusers WHERE Priezvisko LIKE '" + p + "%'");
        }

        /// <summary>
        /// Focuses the button and pumps 50 ms first, so focus-change events of the previously
        /// edited control run before the click. The last pump lets the click's handlers and redraw
        /// finish.
        /// </summary>
        static void Klik(Button b) { b.Focus(); T.Pump(50); b.PerformClick(); T.Pump(); }

        /// <summary>
        /// The plus button opens a modal dialog. T.Modal hands it to the lambda, which types the
        /// value into tbHodnota and presses btnOK.
        /// </summary>
        static void Pridaj(Button plus, string hodnota) => T.Modal(() => Klik(plus), f => { T.C<TextBox>(f, "tbHodnota").Text = hodnota; T.C<Button>(f, "btnOK").PerformClick(); });

        [Fact]
        public void Planned_maintenance_is_added_with_its_month_to_the_chosen_machine_and_the_chosen_one_deleted()
        {
            // An existing 'Denne' plan on machine B with an empty month. It must survive: saving a
            // loaded plan must add a new row, and deleting must remove only the chosen row.
            int stara = T.Exec("INSERT INTO tabudrzba (IDStroja, PeriodaPU, MesiacPU, PopisPU) VALUES (" + s2 + ", 'Denne', '', '" + p + "-stará')");
            T.Main(main =>
            {
                T.Page(main, "tabPage10");
                var stroje = T.C<DataGridView>(main, "dGVStroje");
                T.Click(stroje, T.Row(stroje, "IDStroj", s2), "ModelStroja");
                Klik(T.C<Button>(main, "button71"));
                Assert.Equal(p + " - B", T.C<Label>(main, "label38").Text);
                Klik(T.C<Button>(main, "button78"));
                var existujuce = T.C<DataGridView>(main, "dataGridView6");
                // A double click on the old plan loads its period and description into the edit
                // controls, as the next assert checks.
                T.Click(existujuce, T.Row(existujuce, "PopisPU", p + "-stará"), "PopisPU", clicks: 2);
                Assert.Equal("Denne|" + p + "-stará", T.C<ComboBox>(main, "comboBox9").Text + "|" + T.C<TextBox>(main, "textBox28").Text);
                var perioda = T.C<ComboBox>(main, "comboBox9");
                var mesiac = T.C<ComboBox>(main, "comboBox4");
                // Choosing Štvrťročne leaves three month choices. Index 1 is saved as "02, 05, 08,
                // 11".
                perioda.SelectedItem = "Štvrťročne";
                Assert.Equal(3, mesiac.Items.Count);
                mesiac.Focus();
                mesiac.SelectedIndex = 1;
                T.C<TextBox>(main, "textBox28").Text = p + "-nová";
                Klik(T.C<Button>(main, "button77"));
                // All matching rows are joined with ";". A duplicate save would show as two
                // entries and fail the equality.
                Assert.Equal("Štvrťročne|02, 05, 08, 11", string.Join(";", T.Q("SELECT CONCAT(PeriodaPU, '|', MesiacPU) FROM tabudrzba WHERE IDStroja = " + s2 + " AND PopisPU = '" + p + "-nová'").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
                var pu = T.C<DataGridView>(main, "dGVPU");
                T.Click(pu, T.Row(pu, "PopisPU", p + "-nová"), "PopisPU");
                Klik(T.C<Button>(main, "button113"));
                Assert.DoesNotContain(pu.Rows.Cast<DataGridViewRow>(), r => r.Cells["PopisPU"].Value.Equals(p + "-nová"));
            });
            // Checked after the window has closed. If the new plan had stayed, GROUP_CONCAT would
            // give "p-stará,p-nová".
            Assert.Equal(p + "-stará", T.Scalar("SELECT GROUP_CONCAT(PopisPU) FROM tabudrzba WHERE IDStroja = " + s2));
        }

        [Fact]
        public void The_chosen_open_downtime_is_ended()
        {
            // Two open downtimes (no CasUkoncenia) on different machines, started two hours and
            // one hour ago. The test must end only o2.
            int o1 = T.Exec("INSERT INTO tabudrzbyaopravy (Datum, Operacia, IDStroja, CasZacatia, Poznamka) VALUES (CURDATE(), '" + p + "-Oprava', " + s1 + ", NOW() - INTERVAL 2 HOUR, 'prvá')");
            int o2 = T.Exec("INSERT INTO tabudrzbyaopravy (Datum, Operacia, IDStroja, CasZacatia, Poznamka) VALUES (CURDATE(), '" + p + "-Oprava', " + s2 + ", NOW() - INTERVAL 1 HOUR, 'druhá')");
            T.Main(main =>
            {
                T.Page(main, "tabPage11");
                var g = T.C<DataGridView>(main, "dataGridView8");
                T.Click(g, T.Row(g, "IDPUOPR", o2), "Stroj");
                Klik(T.C<Button>(main, "button145"));
                // button145 loads the selected downtime: its machine appears in comboBox14 and its
                // note in textBox37.
                Assert.Equal(p + " - B", T.C<ComboBox>(main, "comboBox14").Text);
                var poznamka = T.C<TextBox>(main, "textBox37");
                Assert.Equal("druhá", poznamka.Text);
                poznamka.Focus();
                poznamka.Text = "hotovo";
                Klik(T.C<Button>(main, "button147"));
                // Saving through button147 hides panel56.
                Assert.False(T.C<Panel>(main, "panel56").Visible);
            });
            // o1 stays open, so the end time was written by IDPUOPR and not to every open
            // downtime.
            Assert.Equal(DBNull.Value, T.Scalar("SELECT CasUkoncenia FROM tabudrzbyaopravy WHERE IDPUOPR = " + o1));
            // BETWEEN yields 1 when the end time was set within the last two minutes, giving
            // "1|hotovo".
            Assert.Equal("1|hotovo", T.Scalar("SELECT CONCAT(CasUkoncenia BETWEEN NOW() - INTERVAL 2 MINUTE AND NOW(), '|', Poznamka) FROM tabudrzbyaopravy WHERE IDPUOPR = " + o2));
        }

        [Fact]
        public void A_machine_is_added_with_a_new_type_and_workshop_and_found_by_the_filter()
        {
            T.Main(main =>
            {
                T.Page(main, "tabPage10");
                Klik(T.C<Button>(main, "button68"));
                // Each new type and workshop added through its dialog becomes the selection of
                // comboBox2 and comboBox3, as the assert after the panel check shows.
                Pridaj(T.C<Button>(main, "button74"), p + "-Typ");
                Pridaj(T.C<Button>(main, "button75"), p + "-Dielna");
                Assert.True(T.C<Panel>(main, "panelPridajStroj").Visible);
                Assert.Equal(p + "-Typ|" + p + "-Dielna", T.C<ComboBox>(main, "comboBox2").Text + "|" + T.C<ComboBox>(main, "comboBox3").Text);
                // Each entry is "control name|value", split on '|'.
                foreach (var t in new[] { "textBox24|" + p + "-nový", "textBox25|C", "textBox27|INV-7", "textBox26|nový stroj" })
                {
                    var tb = T.C<TextBox>(main, t.Split('|')[0]);
                    tb.Focus();
                    tb.Text = t.Split('|')[1];
                }
                Klik(T.C<Button>(main, "button76"));
                Assert.Contains(T.C<DataGridView>(main, "dGVStroje").Rows.Cast<DataGridViewRow>(), r => r.Cells["Vyrobca"].Value.Equals(p + "-nový"));
                Assert.Equal(p + "-Typ|" + p + "-Dielna|C|INV-7|nový stroj", T.Scalar("SELECT CONCAT_WS('|', TypStroja, Dielna, ModelStroja, INVCislo, Poznamka) FROM tabstroje WHERE Vyrobca = '" + p + "-nový'"));
                var g = T.C<DataGridView>(main, "dGVStroje");
                Klik(T.C<Button>(main, "button67"));
                // numericUpDown16 holds a column index, here that of Dielna. With text p, all
                // three machines (workshops p-D and p-Dielna) remain, in the order A, B, C.
                T.C<NumericUpDown>(main, "numericUpDown16").Value = g.Columns["Dielna"].Index;
                T.C<TextBox>(main, "textBox19").Text = p;
                Assert.Equal(new[] { "A", "B", "C" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ModelStroja"].Value));
                // The second column filter narrows the first: ModelStroja "B" among the p rows
                // leaves only machine s2.
                T.C<NumericUpDown>(main, "numericUpDown15").Value = g.Columns["ModelStroja"].Index;
                T.C<TextBox>(main, "textBox18").Text = "B";
                Assert.Equal(s2, g.Rows.Cast<DataGridViewRow>().Single().Cells["IDStroj"].Value);
            });
        }

        [Fact]
        public void Employees_are_assigned_to_the_chosen_machine_and_one_is_taken_off()
        {
            int u1 = T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Status, Zaradenie) VALUES ('Jozef', '" + p + "-A', 'Aktívny', 'Výroba')");
            int u2 = T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Status, Zaradenie) VALUES ('Peter', '" + p + "-B', 'Aktívny', 'Výroba')");
            // Lists the users assigned to either test machine, ordered by IDUser and joined with
            // '|'. For example "41|42" after both are assigned.
            Func<string> zaradenie = () => string.Join("|", T.Q("SELECT IDUser FROM tabzaradeniestrojov WHERE IDStroj IN (" + s1 + "," + s2 + ") ORDER BY IDUser").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            T.Main(main =>
            {
                T.Page(main, "tabPage10");
                var g = T.C<DataGridView>(main, "dGVStroje");
                T.Click(g, T.Row(g, "IDStroj", s2), "ModelStroja");
                T.Modal(() => Klik(T.C<Button>(main, "button151")), f =>
                {
                    var clb = T.C<CheckedListBox>(f, "clbZamestnanci");
                    // The list shows users as "Priezvisko Meno". IndexOf returns -1 for a missing
                    // entry, and SetItemChecked then throws.
                    clb.SetItemChecked(clb.Items.IndexOf(p + "-A Jozef"), true);
                    clb.SetItemChecked(clb.Items.IndexOf(p + "-B Peter"), true);
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(u1 + "|" + u2, zaradenie());
                T.Modal(() => Klik(T.C<Button>(main, "button151")), f =>
                {
                    var clb = T.C<CheckedListBox>(f, "clbZamestnanci");
                    // Reopening shows both test users already checked. Only entries starting with
                    // p are compared, so other users' assignments do not matter.
                    Assert.Equal(new object[] { p + "-A Jozef", p + "-B Peter" }, clb.CheckedItems.Cast<object>().Where(o => o.ToString().StartsWith(p)));
                    clb.SetItemChecked(clb.Items.IndexOf(p + "-A Jozef"), false);
                    T.C<Button>(f, "btnOK").PerformClick();
                });
            });
            // After unchecking the first user and pressing OK, only u2 remains assigned to the
            // test machines.
            Assert.Equal(u2 + "", zaradenie());
            // u2 must be assigned to s2 alone. A stray assignment to s1 would read "s1,s2".
            Assert.Equal(s2 + "", T.Scalar("SELECT GROUP_CONCAT(IDStroj) FROM tabzaradeniestrojov WHERE IDUser = " + u2).ToString());
        }

        [Fact]
        public void A_downtime_is_started_on_an_empty_list_and_ended_in_the_same_visit_then_a_planned_maintenance_recorded()
        {
            // A plan on machine B that the later planned maintenance refers to through comboBox15.
            int plan = T.Exec("INSERT INTO tabudrzba (IDStroja, PeriodaPU, MesiacPU, PopisPU) VALUES (" + s2 + ", 'Denne', '', '" + p + "-plán')");
            T.Main(main =>
            {
                T.Page(main, "tabPage11");
                var g = T.C<DataGridView>(main, "dataGridView8");
                Klik(T.C<Button>(main, "button144"));
                T.C<ComboBox>(main, "comboBox11").SelectedItem = p + "-D";
                // The machine is chosen by its value, the IDStroj s1, after the workshop combo is
                // set.
                T.C<ComboBox>(main, "comboBox14").SelectedValue = s1;
                Pridaj(T.C<Button>(main, "button146"), p + "-Výmena");
                Assert.Equal(p + "-Výmena", T.C<ComboBox>(main, "comboBox12").SelectedItem);
                // numericUpDown27 sets the start hour: 10 is stored as 10:00.
                T.C<NumericUpDown>(main, "numericUpDown27").Value = 10;
                T.C<TextBox>(main, "textBox37").Text = "porucha";
                Klik(T.C<Button>(main, "button147"));
                // Machine s1 has no other downtime, so this returns the one just saved.
                object odstavka = T.Scalar("SELECT IDPUOPR FROM tabudrzbyaopravy WHERE IDStroja = " + s1);
                T.Click(g, T.Row(g, "IDPUOPR", odstavka), "Stroj");
                Klik(T.C<Button>(main, "button145"));
                // Ends the downtime in the same visit, right after loading it with button145.
                Klik(T.C<Button>(main, "button147"));
                // A second load of the ended downtime raises a message box with an empty caption.
                // Modal reports it as caption "|" message.
                Assert.Equal(new[] { "|Odstávka je už ukončená!" }, T.Modal(() => Klik(T.C<Button>(main, "button145"))));
                Assert.Equal(p + "-Výmena|10:00|porucha|1", T.Scalar("SELECT CONCAT_WS('|', Operacia, TIME_FORMAT(CasZacatia, '%H:%i'), Poznamka, CasUkoncenia IS NOT NULL) FROM tabudrzbyaopravy WHERE IDPUOPR = " + odstavka));

                Klik(T.C<Button>(main, "button72"));
                T.C<ComboBox>(main, "comboBox8").SelectedItem = p + "-D";
                T.C<ComboBox>(main, "comboBox6").SelectedValue = s2;
                T.C<ComboBox>(main, "comboBox5").SelectedItem = "Plánovaná údržba";
                T.C<ComboBox>(main, "comboBox15").SelectedValue = plan;
                Pridaj(T.C<Button>(main, "button81"), p + "-Servis");
                Assert.True(T.C<Panel>(main, "panelPridatUdrzbu").Visible);
                // The hour 8 becomes the start 08:00, and 9 with 15 becomes the end 09:15.
                T.C<NumericUpDown>(main, "numericUpDown22").Value = 8;
                T.C<NumericUpDown>(main, "numericUpDown17").Value = 9;
                T.C<NumericUpDown>(main, "numericUpDown18").Value = 15;
                T.C<TextBox>(main, "textBox21").Text = "150";
                T.C<TextBox>(main, "textBox3").Text = "F-1";
                Klik(T.C<Button>(main, "button70"));
                Assert.Equal("Plánovaná údržba|" + plan + "|" + p + "-Servis|08:00|09:15|150|F-1", T.Scalar("SELECT CONCAT_WS('|', Operacia, IDUdrzba, NazovFirmy, TIME_FORMAT(CasZacatia, '%H:%i'), TIME_FORMAT(CasUkoncenia, '%H:%i'), Cena, CisloDokladu) FROM tabudrzbyaopravy WHERE DATE(CasZacatia) = CURDATE() AND IDStroja = " + s2));
                // Both records of this test appear in dataGridView8: the downtime on s1 and the
                // maintenance on s2.
                Assert.Equal(2, g.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["Stroj"].Value.ToString().StartsWith(p)));
            });
        }
    }
}
