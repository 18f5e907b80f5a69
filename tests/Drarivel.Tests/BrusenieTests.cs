/*
 * Drives the tool-grinding page of frmMain through its grids and buttons, then checks the rows in
 * `tab-evidenciabruseni`. Every row a test inserts has a Typ that starts with the per-instance
 * prefix P, so Dispose, which xUnit calls after each test, deletes exactly that test's rows. N
 * inserts a tool and returns what T.Exec gives back, and the tests use that value as the tool's
 * `Index brusenie`. S reads a tool back as Status|number|grinding count. Vyber clicks a tool's row
 * and can then click a button.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Evidencia brúsených nástrojov (tabPage20), through frmMain.</summary>
    public class BrusenieTests : IDisposable
    {
        readonly string P = "TEST-brus-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose() => T.Exec("DELETE FROM `tab-evidenciabruseni` WHERE Typ LIKE '" + P + "%'");

        /// <summary>
        /// cislo goes into the SQL unquoted, so "NULL" stores no tool number and "5" stores the
        /// number 5. typ is appended to P, so N("A", ...) and N("B", ...) make two separate types
        /// of this test.
        /// </summary>
        int N(string typ, string status, string cislo, int pocet = 0) => T.Exec("INSERT INTO `tab-evidenciabruseni` (`Číslo nástroja`, Typ, `Počet brúsení`, Status, `Poznámka`) VALUES ("
            + cislo + ", '" + P + typ + "', " + pocet + ", '" + status + "', '')");

        /// <summary>
        /// A NULL tool number comes back as DBNull, which adds nothing to the string, so a stock
        /// tool without a number reads "Na sklade||0".
        /// </summary>
        static string S(int id) { var r = T.Q("SELECT * FROM `tab-evidenciabruseni` WHERE `Index brusenie` = " + id).Rows[0]; return r["Status"] + "|" + r["Číslo nástroja"] + "|" + r["Počet brúsení"]; }

        // a user's click on the tool's row of that list, then on the button
        static void Vyber(frmMain main, string grid, int id, string button = null)
        {
            var g = T.C<DataGridView>(main, grid);
            // The click lands on the Typ cell of the row whose `Index brusenie` equals id,
            // wherever that row sits in the grid.
            T.Click(g, T.Row(g, "Index brusenie", id), "Typ");
            if (button != null) T.C<Button>(main, button).PerformClick();
            T.Pump(50);
        }

        /// <summary>
        /// Type B has only the number 2 in production, so label210 shows 2 and textBox40 proposes
        /// 3; type A's number 5 plays no part for B. Typing another number, here 4, disables
        /// button187 until the proposal is typed back. Tool c already has the number 7 and keeps it
        /// when it goes into production. Tool a is never chosen and stays in stock without a
        /// number.
        /// </summary>
        [Fact]
        public void DoVyroby_CisluNasledujucimCislomTypuVybranehoNastroja()
        {
            N("A", "Vo výrobe", "5"); N("B", "Vo výrobe", "2");
            int a = N("A", "Na sklade", "NULL"), b = N("B", "Na sklade", "NULL"), c = N("A", "Na sklade", "7");
            T.Main(main =>
            {
                T.Page(main, "tabPage20");
                Vyber(main, "dataGridView20", b, "button184");
                Assert.True(T.C<Panel>(main, "panel70").Visible);
                Assert.Equal("2", T.C<Label>(main, "label210").Text);
                var tb = T.C<TextBox>(main, "textBox40");
                Assert.Equal("3", tb.Text);
                tb.Text = "4";
                Assert.False(T.C<Button>(main, "button187").Enabled);
                tb.Text = "3";
                T.C<Button>(main, "button187").PerformClick();
                Vyber(main, "dataGridView20", c, "button184");
            });
            Assert.Equal("Vo výrobe|3|0", S(b));
            Assert.Equal("Na sklade||0", S(a));
            Assert.Equal("Vo výrobe|7|0", S(c));
        }

        /// <summary>
        /// v2 goes to Na brúsení from dataGridView21 with its count unchanged at 3, comes back from
        /// dataGridView19 with the count raised to 4, and button190 lowers it to 3 again. With v1's
        /// count at 0, button190 is disabled. button193 shows the current count, 3, in label213. A
        /// new count is taken from textBox44, where 9 is saved. v1 and b0 end as they started.
        /// </summary>
        [Fact]
        public void Brusenie_NaVybranomNastroji_ZBruseniaPlusJedenMinusJedenAPocet()
        {
            int v1 = N("A", "Vo výrobe", "1", 0), v2 = N("A", "Vo výrobe", "2", 3), b0 = N("A", "Na brúsení", "3", 1);
            T.Main(main =>
            {
                T.Page(main, "tabPage20");
                Vyber(main, "dataGridView21", v2, "button182");
                Assert.Equal("Na brúsení|2|3", S(v2));
                Vyber(main, "dataGridView19", v2, "button183");
                Assert.Equal("Vo výrobe|2|4", S(v2));
                Vyber(main, "dataGridView21", v2, "button190");
                Assert.Equal("Vo výrobe|2|3", S(v2));
                Vyber(main, "dataGridView21", v1);
                Assert.False(T.C<Button>(main, "button190").Enabled);
                Vyber(main, "dataGridView21", v2, "button193");
                Assert.Equal("3", T.C<Label>(main, "label213").Text);
                T.C<TextBox>(main, "textBox44").Text = "x"; // pasted text
                Assert.False(T.C<Button>(main, "button192").Enabled);
                T.C<TextBox>(main, "textBox44").Text = "9";
                T.C<Button>(main, "button192").PerformClick();
            });
            Assert.Equal("Vo výrobe|2|9", S(v2));
            Assert.Equal("Vo výrobe|1|0", S(v1));
            Assert.Equal("Na brúsení|3|1", S(b0));
        }

        /// <summary>
        /// Discarding from stock (button189) and from production (button185) each asks once and
        /// sets Vyradený on Yes. The stock tool stays without a number, and v1 keeps its number 2.
        /// button197 returns r1 to stock and button198 returns r0 to production, and both keep
        /// their numbers. Answering No leaves v0 in production, and s0 is never touched.
        /// </summary>
        [Fact]
        public void VyradenieANavrat_NaVybranomNastroji()
        {
            int s0 = N("A", "Na sklade", "NULL"), s1 = N("A", "Na sklade", "NULL"), v0 = N("A", "Vo výrobe", "1"), v1 = N("A", "Vo výrobe", "2"),
                r0 = N("A", "Vyradený", "3"), r1 = N("A", "Vyradený", "4");
            T.Main(main =>
            {
                T.Page(main, "tabPage20");
                var seen = T.Modal(() => Vyber(main, "dataGridView20", s1, "button189"), f => T.Answer(f, DialogResult.Yes));
                Assert.Equal("Vyradiť nástroj??|Naozaj vyradiť nástroj zo skladu?", seen.Single());
                seen = T.Modal(() => Vyber(main, "dataGridView21", v1, "button185"), f => T.Answer(f, DialogResult.Yes));
                Assert.Equal("Vyradiť nástroj??|Naozaj vyradiť nástroj číslo 2 z výroby?", seen.Single());
                Vyber(main, "dataGridView22", r1, "button197");
                Vyber(main, "dataGridView22", r0, "button198");
                T.Modal(() => Vyber(main, "dataGridView21", v0, "button185"), f => T.Answer(f, DialogResult.No));
            });
            Assert.Equal(new[] { "Na sklade||0", "Vyradený||0", "Vo výrobe|1|0", "Vyradený|2|0", "Vo výrobe|3|0", "Na sklade|4|0" },
                new[] { s0, s1, v0, v1, r0, r1 }.Select(S));
        }

        /// <summary>
        /// With textBox39 set to P, the stock list ends up holding exactly the two P+"C" tools that
        /// the dialog added.
        /// </summary>
        [Fact]
        public void PridatNastroje_ZoznamyAPoznamka()
        {
            N("A", "Vo výrobe", "9");
            int v = N("A", "Vo výrobe", "1"), b = N("B", "Na brúsení", "2"), r = N("A", "Vyradený", "3");
            T.Main(main =>
            {
                T.Page(main, "tabPage20");
                T.C<TextBox>(main, "textBox39").Text = P;
                T.Modal(() => T.C<Button>(main, "button186").PerformClick(), f =>
                {
                    T.C<ComboBox>(f, "cbTyp").Text = P + "C";
                    T.C<NumericUpDown>(f, "nudPocet").Value = 2;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                var sklad = T.C<DataGridView>(main, "dataGridView20");
                Assert.Equal(new[] { P + "C", P + "C" }, sklad.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["Typ"].Value.ToString()));
                T.Row(T.C<DataGridView>(main, "dataGridView21"), "Index brusenie", v);
                T.Row(T.C<DataGridView>(main, "dataGridView19"), "Index brusenie", b);
                T.Row(T.C<DataGridView>(main, "dataGridView22"), "Index brusenie", r);
                T.C<TextBox>(main, "textBox41").Text = P + "A";
                // Type P+"A" has tools in production and among the discarded ones, but none in
                // stock, and label211 shows 0 for it.
                Assert.Equal("0", T.C<Label>(main, "label211").Text);

                var g = T.C<DataGridView>(main, "dataGridView21");
                // A right click on v's row opens pBruseniePoznamka with one TextBox and one
                // Button. The note is then checked in the grid row and, after the body, in the
                // table.
                T.Click(g, T.Row(g, "Index brusenie", v), "Typ", MouseButtons.Right);
                var panel = T.C<Panel>(main, "pBruseniePoznamka");
                panel.Controls.OfType<TextBox>().Single().Text = "tupý";
                panel.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal("tupý", g.Rows[T.Row(g, "Index brusenie", v)].Cells["Poznámka"].Value);
            });
            Assert.Equal("tupý", T.Scalar("SELECT `Poznámka` FROM `tab-evidenciabruseni` WHERE `Index brusenie` = " + v));
        }
    }
}
