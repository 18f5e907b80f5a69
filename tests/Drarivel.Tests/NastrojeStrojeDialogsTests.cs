/*
 * Checks that two dialogs refuse invalid input and stay open: a tool whose grindable specification
 * has non-numeric data, and a stock entry with no type.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class NastrojeStrojeDialogsTests
    {
        [Fact]
        public void BrusitelnaSpecifikaciaBezCislaSaNeulozi()
        {
            T.Ui(() =>
            {
                var f = T.Show(new frmPridatEditovatNastroj(null));
                T.C<TextBox>(f, "tbPoradoveCislo").Text = "TEST-issue8-N2";
                T.C<TextBox>(f, "tbNazovSpec").Text = "Uhol"; T.C<TextBox>(f, "tbDataSpec").Text = "12 mm";
                // With chkBrusitelny set, the spec data "12 mm" is not a number in 0–9999, so OK
                // is refused and no tool with this Poradové číslo is stored.
                T.C<CheckBox>(f, "chkBrusitelny").Checked = true;
                T.C<Button>(f, "btnPridatSpec").PerformClick();
                var seen = T.Modal(() => T.C<Button>(f, "btnOK").PerformClick());
                Assert.Contains("dáta číslo 0 - 9999", string.Join(";", seen));
                Assert.True(f.Visible);
                f.Close(); f.Dispose();
            });
            Assert.Equal(0L, Convert.ToInt64(T.Scalar("SELECT COUNT(*) FROM `tabnastroje` WHERE `Poradové číslo` = 'TEST-issue8-N2'")));
        }

        [Fact]
        public void PrazdnyTypSaOdmietne()
        {
            T.Ui(() =>
            {
                var f = T.Show(new frmPridatNastrojeDoSkladu());
                // OK with the type left empty is refused with the "Zadajte typ" message.
                Assert.Contains("Zadajte typ", string.Join(";", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick())));
                Assert.True(f.Visible);
                f.Close(); f.Dispose();
            });
        }
    }
}
