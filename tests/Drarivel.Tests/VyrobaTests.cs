/*
 * Drives frmMain's Výdaj materiálu and Riadenie výroby pages on T's UI thread and checks the grids
 * and the database. Each instance creates one product whose customer is a unique zak. Dopyt adds
 * an order for that product together with its tabvyroba row, and Db reads order and production
 * columns back through the same join. The tests cover the count panel, dates set by double click
 * or calendar, order notes, and, through List run once per page with that page's control names,
 * status filters, column search, paging, wheel paging and the drawing viewer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Výdaj materiálu (tabPage3) and Riadenie výroby (tabPage4), through frmMain.</summary>
    public class VyrobaTests : IDisposable
    {
        /// <summary>
        /// "TEST-vyroba-" plus 8 hex digits of a new Guid. It is the customer of the product and
        /// the prefix of every order number made here.
        /// </summary>
        readonly string zak = "TEST-vyroba-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// IDVyrobok of the product; orders, production rows and drawings are found through it.
        /// </summary>
        readonly int idv;

        public VyrobaTests()
        {
            // Orders link to this product by IDVyrobok, and the drawing viewer's title shows its
            // Zakaznik.
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik) VALUES ('Kruh', '50x20', '" + zak + "')");
        }

        public void Dispose()
        {
            // Production rows are removed through a join on the orders. They must go first,
            // because once the orders are deleted the join finds nothing.
            T.Exec("DELETE r FROM tabvyroba r JOIN tabdopyt d ON d.IDCPOBJ = r.IDDopyt WHERE d.IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok = " + idv);
            T.Exec("DELETE FROM tabvyrobok WHERE IDVyrobok = " + idv);
            // The requisition added by the date test is named zak.
            T.Exec("DELETE FROM tabziadanka WHERE `Názov` = '" + zak + "'");
        }

        /// <summary>
        /// Adds an order with ZakCislo zak-zc and CisloOBJ O-zc, where doVyroby sets both piece
        /// counts, and attaches a production row. Returns IDCPOBJ. For example, Dopyt("Prijatá",
        /// "C") orders 10 pieces numbered zak-C.
        /// </summary>
        int Dopyt(string status, string zc, int doVyroby = 10)
        {
            int d = T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, ZakCislo, CisloOBJ, Material, IDVyrobok, PocetKusov, PocetDoVyroby, DatumPrijatiaOBJ, DatumPotvrdeny) VALUES ('Objednávka', '"
                + status + "', '" + zak + "-" + zc + "', 'O-" + zc + "', 'Oceľ', " + idv + ", " + doVyroby + ", " + doVyroby + ", CURDATE(), '2199-12-31')");
            T.Exec("INSERT INTO tabvyroba (IDDopyt, IDUsers) VALUES (" + d + ", 1)");
            return d;
        }

        /// <summary>
        /// Callers wrap columns in CONCAT_WS, so the server returns dates as yyyy-MM-dd text,
        /// matching Today. Convert.ToString turns a NULL result into "".
        /// </summary>
        static string Db(int d, string col) => Convert.ToString(T.Scalar("SELECT " + col + " FROM tabdopyt d JOIN tabvyroba r ON r.IDDopyt = d.IDCPOBJ WHERE d.IDCPOBJ = " + d));

        static string Today => DateTime.Today.ToString("yyyy-MM-dd");

        // the count panel of Výdaj materiálu: its text box and "Uložiť počet"
        static Panel Panel(frmMain main) => (Panel)main.Controls.Find("pPocetKusov", false).SingleOrDefault();

        [Fact]
        public void Vydaj_materialu_count_panel_saves_prefilled_or_typed_count_and_next_order_opens()
        {
            // Three orders to issue, for 12, 8 and 5 pieces.
            int a = Dopyt("Zaradená do výroby", "A", 12), b = Dopyt("Zaradená do výroby", "B", 8), c = Dopyt("Zaradená do výroby", "C", 5);
            T.Main(main =>
            {
                T.Page(main, "tabPage3");
                var g = T.C<DataGridView>(main, "dGVVydajMat");
                T.Click(g, T.Row(g, "IDCPOBJ", a), "PocetVydKusov");
                // Clicking a count cell opens the panel prefilled with the order's piece count.
                Assert.Equal("12", Panel(main).Controls.OfType<TextBox>().Single().Text);
                Panel(main).Controls.OfType<Button>().Single().PerformClick();
                // Panel uses SingleOrDefault, so null means the save removed the panel from main.
                Assert.Null(Panel(main));
                Assert.Equal("Vo výrobe|12|" + Today, Db(a, "CONCAT_WS('|', StatusDopytu, PocetVydKusov, DatumVydMat)"));
                // After issuing, order a is Vo výrobe and drops out of the list.
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["IDCPOBJ"].Value.Equals(a));

                T.Click(g, T.Row(g, "IDCPOBJ", b), "PocetVydKusov");
                Assert.Equal("Počet pre: " + zak + "-B", Panel(main).Controls.OfType<Label>().Single().Text);
                Panel(main).Controls.OfType<TextBox>().Single().Text = "7";
                Panel(main).Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal("Vo výrobe|7", Db(b, "CONCAT_WS('|', StatusDopytu, PocetVydKusov)"));

                // With checkBox26 checked, order a is listed again: T.Row's Single would throw
                // otherwise.
                T.C<CheckBox>(main, "checkBox26").Checked = true;
                T.Click(g, T.Row(g, "IDCPOBJ", a), "PocetVydKusov", clicks: 2);
                Assert.Equal("12", Panel(main).Controls.OfType<TextBox>().Single().Text);
                Panel(main).Controls.OfType<TextBox>().Single().Text = "11";
                Panel(main).Controls.OfType<Button>().Single().PerformClick();
                // A right click opens the panel for b with its stored 7, while a's change to 11 is
                // saved as well.
                T.Click(g, T.Row(g, "IDCPOBJ", b), "PocetVydKusov", MouseButtons.Right);
                Assert.Equal("7", Panel(main).Controls.OfType<TextBox>().Single().Text);
                Panel(main).Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal("Vo výrobe|11", Db(a, "CONCAT_WS('|', StatusDopytu, PocetVydKusov)"));
                Assert.Equal("Vo výrobe|7", Db(b, "CONCAT_WS('|', StatusDopytu, PocetVydKusov)"));

                T.Click(g, T.Row(g, "IDCPOBJ", c), "PocetVydKusov", MouseButtons.Right); // one panel, none left after the save
                Panel(main).Controls.OfType<TextBox>().Single().Text = "4";
                Panel(main).Controls.OfType<Button>().Single().PerformClick();
                Assert.Null(Panel(main));
                Assert.Equal("Vo výrobe|4", Db(c, "CONCAT_WS('|', StatusDopytu, PocetVydKusov)"));
            });
        }

        [Fact]
        public void Riadenie_vyroby_date_by_double_click_and_calendar_and_note()
        {
            int c = Dopyt("Prijatá", "C"), d = Dopyt("Vo výrobe", "D"), e = Dopyt("Prijatá", "E");
            // The 15th of next month; for example, a run in March picks 15 April. It lies one
            // month forward, which the calendar reaches with a single next-month click.
            var day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 15).AddMonths(1);
            T.Main(main =>
            {
                T.Page(main, "tabPage4");
                var g = T.C<DataGridView>(main, "dGVRV");
                // Order d is Vo výrobe. All three orders must be in dGVRV, because T.Row throws
                // when a value is missing.
                T.C<CheckBox>(main, "checkBox12").Checked = T.C<CheckBox>(main, "checkBox14").Checked = T.C<CheckBox>(main, "checkBox17").Checked = true;
                // A double click on a date cell writes today's date and moves the status on: c
                // goes from Prijatá to Zaradená do výroby, and d to Na lapovni.
                T.Click(g, T.Row(g, "IDCPOBJ", c), "DatumPrijatiaDoVyr", clicks: 2);
                T.Click(g, T.Row(g, "IDCPOBJ", d), "DatumOdosNaKontr", clicks: 2);
                Assert.Equal("Zaradená do výroby|" + Today, Db(c, "CONCAT_WS('|', StatusDopytu, DatumPrijatiaDoVyr)"));
                Assert.Equal("Na lapovni|" + Today, Db(d, "CONCAT_WS('|', StatusDopytu, DatumOdosNaKontr)"));
                // The grid cell shows the new status without a reload.
                Assert.Equal("Na lapovni", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["StatusDopytu"].Value);

                T.Click(g, T.Row(g, "IDCPOBJ", e), "DatumPrijatiaDoVyr", MouseButtons.Right);
                var cal = main.Controls.OfType<MonthCalendar.Calendar>().Single();
                // Scans the calendar pixel by pixel, row by row, for the first point that hits the
                // next-month button, then clicks it.
                T.Mouse(cal, Enumerable.Range(0, cal.Width * cal.Height).Select(i => new Point(i % cal.Width, i / cal.Width)).First(q => cal.HitTest(q).HitArea == System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton));
                T.Day(cal, day);
                Assert.Equal("Zaradená do výroby", g.Rows[T.Row(g, "IDCPOBJ", e)].Cells["StatusDopytu"].Value);
                // Order e already holds the calendar's day, and a double click leaves that date in
                // place instead of writing today.
                T.Click(g, T.Row(g, "IDCPOBJ", e), "DatumPrijatiaDoVyr", clicks: 2);
                Assert.Equal("Zaradená do výroby|" + day.ToString("yyyy-MM-dd"), Db(e, "CONCAT_WS('|', StatusDopytu, DatumPrijatiaDoVyr)"));
                // Choosing a day removes the calendar from main.
                Assert.DoesNotContain(cal, main.Controls.Cast<Control>());

                T.Click(g, T.Row(g, "IDCPOBJ", d), "ZakCislo");
                T.C<Button>(main, "button114").PerformClick();
                Assert.True(T.C<Panel>(main, "panel9").Visible);
                // Apostrophes and a comma must come back unchanged in both the database and the
                // grid.
                T.C<TextBox>(main, "textBox7").Text = "Pozor, 'ostré' hrany";
                T.C<Button>(main, "button115").PerformClick();
                Assert.Equal("Pozor, 'ostré' hrany", Db(d, "PoznamkaOBJ"));
                Assert.Equal("Pozor, 'ostré' hrany", g.Rows[T.Row(g, "IDCPOBJ", d)].Cells["PoznamkaOBJ"].Value);

                // a calendar closed by a click on another cell, no day chosen: a Žiadanky date chosen later leaves the orders as they were
                T.Click(g, T.Row(g, "IDCPOBJ", e), "DatumPrijatiaDoVyr", MouseButtons.Right);
                T.Click(g, T.Row(g, "IDCPOBJ", c), "ZakCislo");
                // Snapshot of the date columns of every production row, compared at the end, so a
                // write to any order shows up.
                string sql = "SELECT GROUP_CONCAT(CONCAT_WS('|', IDVyroba, DatumPrijatiaDoVyr, DatumVydMat, DatumOdosNaKontr)) FROM tabvyroba", vyroba = Convert.ToString(T.Scalar(sql));
                int z = T.Exec("INSERT INTO tabziadanka (`Status žiadanky`, `Názov`, `Termín`, IDUser) VALUES ('Schválená', '" + zak + "', CURDATE(), 1)");
                T.Page(main, "tabPage19");
                var g16 = T.C<DataGridView>(main, "dataGridView16");
                T.Click(g16, T.Row(g16, "IDZiadanka", z), "Termín", MouseButtons.Right);
                T.Day(main.Controls.OfType<MonthCalendar.Calendar>().Single(), day.AddDays(1));
                // The requisition's Termín takes the chosen day, one day after day.
                Assert.Equal(day.AddDays(1), T.Scalar("SELECT `Termín` FROM tabziadanka WHERE IDZiadanka = " + z));
                Assert.Equal(vyroba, Convert.ToString(T.Scalar(sql)));
            });
        }

        // filter panel, a status filter, column search on "Zákazkové číslo" on and off, paging, the drawing of the selected order
        void List(string page, string grid, string filterButton, string filterPanel, string status, string search, string pager)
        {
            // The base status each page lists by default, so order a shows at once while b
            // (Pozastavená) appears only after the status box is checked.
            string st = page == "tabPage3" ? "Zaradená do výroby" : "Prijatá";
            int a = Dopyt(st, "A"), b = Dopyt("Pozastavená", "B");
            // 150 further orders numbered zak-P1 to zak-P150, one for each row of seq_1_to_150, so
            // the search results span several pages.
            T.Exec("INSERT INTO tabdopyt (TypDopytu, StatusDopytu, ZakCislo, IDVyrobok, DatumPotvrdeny) SELECT 'Objednávka', '" + st + "', CONCAT('" + zak + "-P', seq), " + idv + ", '2199-12-31' FROM seq_1_to_150");
            T.Exec("INSERT INTO tabvyroba (IDDopyt, IDUsers) SELECT IDCPOBJ, 1 FROM tabdopyt WHERE ZakCislo LIKE '" + zak + "-P%'");
            var png = new System.IO.MemoryStream();
            // A blank 23×9 PNG stored as drawing index 1. Its width of 23 identifies it in the
            // viewer.
            new Bitmap(23, 9).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            T.Exec("INSERT INTO tabvykres (IDVyrobok, IndexVykresu, VykresData) VALUES (" + idv + ", 1, 0x" + BitConverter.ToString(png.ToArray()).Replace("-", "") + ")");
            T.Main(main =>
            {
                T.Page(main, page);
                var g = T.C<DataGridView>(main, grid);
                Func<int, bool> has = d => g.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["IDCPOBJ"].Value.Equals(d));
                Assert.True(has(a) && !has(b));
                T.C<Button>(main, filterButton).PerformClick();
                Assert.True(T.C<Panel>(main, filterPanel).Visible);
                T.C<CheckBox>(main, status).Checked = true;
                Assert.True(has(a) && has(b));
                // A click on the ZakCislo header (row -1) turns column search on. The second
                // header click below turns it off, disables the search box and shows every order
                // again.
                T.Click(g, -1, "ZakCislo");
                T.C<TextBox>(main, search).Text = zak + "-P";
                var strana = T.C<NumericUpDown>(main, pager);
                var prva = g.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["IDCPOBJ"].Value).ToList();
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.StartsWith(zak + "-P", r.Cells["ZakCislo"].Value.ToString()));
                // The 150 P orders need at least two pages, and the pages times the rows shown
                // must hold at least 60.
                Assert.True(strana.Maximum >= 2 && strana.Maximum * prva.Count >= 60);
                strana.Value = 2;
                Assert.Equal("2/" + strana.Maximum, T.C<Label>(main, page == "tabPage3" ? "label22" : "label20").Text);
                // Page 2 shares no order with page 1.
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => prva.Contains((int)r.Cells["IDCPOBJ"].Value));
                strana.Value = 1;
                T.Page(main, "tabPage1"); T.Page(main, page); // the page entered twice: one wheel step still moves one page
                // One wheel notch (delta 120) on the grid moves from page 1 to page 2.
                T.Raise(g, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
                Assert.Equal(2, strana.Value);
                strana.Value = 1;
                T.C<TextBox>(main, search).Text = zak + "-A";
                Assert.True(has(a) && !has(b));
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Contains(zak + "-A", r.Cells["ZakCislo"].Value.ToString()));
                T.Click(g, -1, "ZakCislo");
                Assert.False(T.C<TextBox>(main, search).Enabled);
                Assert.True(has(a) && has(b));

                T.Click(g, T.Row(g, "IDCPOBJ", a), "ZakCislo");
                T.C<Button>(main, page == "tabPage3" ? "button85" : "button86").PerformClick();
                T.Pump(200);
                // Last takes the most recently opened viewer. Its title carries the customer zak.
                var v = Application.OpenForms.OfType<frmShowVykres>().Last();
                Assert.Equal("Výkres - " + zak, v.Text);
                Assert.Equal(23, T.C<PictureBox>(v, "pictureBox1").Image.Width);
                v.Close();
            });
        }

        /// <summary>
        /// Výdaj materiálu with its own grid, filter, status box, search box and pager.
        /// </summary>
        [Fact]
        public void Vydaj_materialu_list_filter_column_search_paging_and_drawing() => List("tabPage3", "dGVVydajMat", "button62", "panel19", "checkBox38", "textBox17", "numericUpDown14");

        /// <summary>
        /// Riadenie výroby with the controls of tabPage4.
        /// </summary>
        [Fact]
        public void Riadenie_vyroby_list_filter_column_search_paging_and_drawing() => List("tabPage4", "dGVRV", "button61", "panel17", "checkBox20", "textBox15", "numericUpDown12");
    }
}
