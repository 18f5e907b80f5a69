using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class NastrojeStrojeDialogsTests
    {
        static string Specs(int id) => string.Join("|", T.Q("SELECT * FROM `tabnastroje-spec` WHERE `IDNástrojSpec` = " + id + " ORDER BY `IDSpec`")
            .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Brúsiteľný"]) + ":" + r["Názov špecifikácie"] + ":" + r["Dáta špecifikácie"]));

        [Fact]
        public void NastrojSaPridaSDvomaSpecifikaciamiAUpravi()
        {
            T.Exec("DELETE FROM `tabnastroje` WHERE `Poradové číslo` = 'TEST-issue8-N1'");
            T.Ui(() =>
            {
                var f = T.Show(new frmPridatEditovatNastroj(null));
                T.C<TextBox>(f, "tbPoradoveCislo").Text = "TEST-issue8-N1";
                T.C<ComboBox>(f, "cbKategoria").Text = "Fréza";
                T.C<TextBox>(f, "tbNazovSpec").Text = "Priemer"; T.C<TextBox>(f, "tbDataSpec").Text = "12";
                T.C<CheckBox>(f, "chkBrusitelny").Checked = true;
                T.C<Button>(f, "btnPridatSpec").PerformClick();
                T.C<TextBox>(f, "tbNazovSpec").Text = "Materiál"; T.C<TextBox>(f, "tbDataSpec").Text = "HSS";
                T.C<Button>(f, "btnPridatSpec").PerformClick();
                T.C<Button>(f, "btnOK").PerformClick();
                f.Dispose();
            });
            int id = Convert.ToInt32(T.Scalar("SELECT `IDNástroj` FROM `pohladnastroje-zoznam` WHERE `Poradové číslo` = 'TEST-issue8-N1'"));
            try
            {
                Assert.Equal("1:Priemer:12|0:Materiál:HSS", Specs(id));
                T.Ui(() =>
                {
                    // the row as button137 passes it: a row of the grid over pohladnastroje-zoznam
                    var host = new Form();
                    var grid = new DataGridView { DataSource = T.Q("SELECT * FROM `pohladnastroje-zoznam` WHERE `IDNástroj` = " + id) };
                    host.Controls.Add(grid);
                    T.Show(host);
                    var f = T.Show(new frmPridatEditovatNastroj(grid.Rows[0]));
                    Assert.Equal("Fréza", T.C<ComboBox>(f, "cbKategoria").Text);
                    T.C<TextBox>(f, "tbPoznamka").Text = "upravený";
                    var dgv = T.C<DataGridView>(f, "dgvSpec");
                    dgv.CurrentCell = dgv.Rows[1].Cells["Názov špecifikácie"];
                    T.C<Button>(f, "btnOdobratSpec").PerformClick();
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Dispose(); host.Close(); host.Dispose();
                });
                Assert.Equal("upravený", T.Scalar("SELECT `Poznámka` FROM `pohladnastroje-zoznam` WHERE `IDNástroj` = " + id));
                Assert.Equal("1:Priemer:12", Specs(id));
            }
            finally { T.Exec("DELETE FROM `tabnastroje-spec` WHERE `IDNástrojSpec` = " + id + "; DELETE FROM `tabnastroje` WHERE `IDNástroj` = " + id); }
        }

        [Fact]
        public void BrusitelnaSpecifikaciaBezCelehoCislaSaNeulozi()
        {
            T.Ui(() =>
            {
                var f = T.Show(new frmPridatEditovatNastroj(null));
                T.C<TextBox>(f, "tbPoradoveCislo").Text = "TEST-issue8-N2";
                T.C<TextBox>(f, "tbNazovSpec").Text = "Uhol"; T.C<TextBox>(f, "tbDataSpec").Text = "12,5";
                T.C<CheckBox>(f, "chkBrusitelny").Checked = true;
                T.C<Button>(f, "btnPridatSpec").PerformClick();
                var seen = T.Modal(() => T.C<Button>(f, "btnOK").PerformClick());
                Assert.Contains("celé číslo", string.Join(";", seen));
                Assert.True(f.Visible);
                f.Close(); f.Dispose();
            });
            Assert.Equal(0L, Convert.ToInt64(T.Scalar("SELECT COUNT(*) FROM `tabnastroje` WHERE `Poradové číslo` = 'TEST-issue8-N2'")));
        }

        [Fact]
        public void ZamestnanciSaPriradiaStrojuAJedenSaOdoberie()
        {
            int stroj = T.Exec("INSERT INTO `tabstroje` (`Vyrobca`, `ModelStroja`, `Dielna`) VALUES ('TEST-issue8', 'M1', 'TEST-issue8')");
            int u1 = T.Exec("INSERT INTO `tabusers` (`Meno`, `Priezvisko`, `Status`, `Zaradenie`) VALUES ('Jozef', 'TEST-issue8-A', 'Aktívny', 'Výroba')");
            int u2 = T.Exec("INSERT INTO `tabusers` (`Meno`, `Priezvisko`, `Status`, `Zaradenie`) VALUES ('Peter', 'TEST-issue8-B', 'Aktívny', 'Výroba')");
            Func<string> view = () => string.Join("|", T.Q("SELECT * FROM `pohladstroje-zaradenie` WHERE `iduser` IN (" + u1 + "," + u2 + ") ORDER BY `iduser`")
                .Rows.Cast<DataRow>().Select(r => r["iduser"] + ":" + r["IDStrojZaradenie"] + ":" + r["Stroj"]));
            Action<Action<CheckedListBox>> dialog = act => T.Ui(() =>
            {
                var f = T.Show(new frmPriraditZamestnancaStroju(stroj));
                act(T.C<CheckedListBox>(f, "clbZamestnanci"));
                T.C<Button>(f, "btnOK").PerformClick();
                f.Dispose();
            });
            try
            {
                dialog(clb => { clb.SetItemChecked(clb.Items.IndexOf("TEST-issue8-A Jozef"), true); clb.SetItemChecked(clb.Items.IndexOf("TEST-issue8-B Peter"), true); });
                Assert.Equal(u1 + ":" + stroj + ":TEST-issue8 - M1|" + u2 + ":" + stroj + ":TEST-issue8 - M1", view());
                dialog(clb => { Assert.Equal(2, clb.CheckedItems.Count); clb.SetItemChecked(clb.Items.IndexOf("TEST-issue8-A Jozef"), false); });
                Assert.Equal(u2 + ":" + stroj + ":TEST-issue8 - M1", view());
            }
            finally { T.Exec("DELETE FROM `tabzaradeniestrojov` WHERE `IDStroj` = " + stroj + "; DELETE FROM `tabstroje` WHERE `IDStroj` = " + stroj + "; DELETE FROM `tabusers` WHERE `IDUsers` IN (" + u1 + "," + u2 + ")"); }
        }

        [Fact]
        public void TriKusySaPridajuNaSkladAPrazdnyTypSaOdmietne()
        {
            try
            {
                T.Ui(() =>
                {
                    var f = T.Show(new frmPridatNastrojeDoSkladu());
                    Assert.Contains("Zadajte typ", string.Join(";", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick())));
                    T.C<ComboBox>(f, "cbTyp").Text = "TEST-issue8-Fréza";
                    T.C<NumericUpDown>(f, "nudPocet").Value = 3;
                    T.C<TextBox>(f, "tbPoznamka").Text = "nové";
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Dispose();
                });
                var rows = T.Q("SELECT * FROM `tab-evidenciabruseni` WHERE `Typ` = 'TEST-issue8-Fréza'").Rows.Cast<DataRow>().ToList();
                Assert.Equal(3, rows.Count);
                Assert.All(rows, r => Assert.Equal("Na sklade|0|" + DateTime.Today.ToShortDateString() + "|nové|",
                    r["Status"] + "|" + r["Počet brúsení"] + "|" + Convert.ToDateTime(r["Dátum"]).ToShortDateString() + "|" + r["Poznámka"] + "|" + r["Číslo nástroja"]));
            }
            finally { T.Exec("DELETE FROM `tab-evidenciabruseni` WHERE `Typ` = 'TEST-issue8-Fréza'"); }
        }
    }
}
