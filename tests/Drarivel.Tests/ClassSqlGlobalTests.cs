/*
 * Calls classSQL, classGlobal and two custom controls directly, without frmMain. The constructor
 * stores four values, "10", "9", "beta" and "alfa", under category Kat. Dispose removes those rows
 * together with the form, drawing and sketch rows the tests write; drawings and sketches use the
 * key -77 so they can be found and deleted. Several tests set static classUser fields before
 * calling classSQL, and T.Init runs both before the setup and before the cleanup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class ClassSqlGlobalTests : IDisposable
    {
        const string Kat = "TEST-classSQL";

        public ClassSqlGlobalTests()
        {
            T.Init();
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Kategoria LIKE 'TEST-classSQL%'");
            foreach (string h in new[] { "10", "9", "beta", "alfa" })
                T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('" + Kat + "', '" + h + "')");
        }

        public void Dispose()
        {
            T.Init();
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Kategoria LIKE 'TEST-classSQL%'");
            T.Exec("DELETE FROM tabformular WHERE NazovSuboru LIKE 'TEST-classSQL%'");
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok = -77");
            T.Exec("DELETE FROM tabziadankanakres WHERE IDZiadanka = -77");
        }

        /// <summary>
        /// Encodes an empty w×h bitmap as PNG bytes so it can be stored as a drawing.
        /// </summary>
        static byte[] Png(int w, int h)
        {
            using (var bmp = new Bitmap(w, h))
            using (var ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Png); return ms.ToArray(); }
        }

        [Fact]
        public void Select_gets_the_users_limit_and_pages()
        {
            // ORDER BY Hodnota sorts as text, which gives "10", "9", "alfa", "beta".
            string cmd = "SELECT Hodnota FROM tabpomocnychudajov WHERE Kategoria = '" + Kat + "' ORDER BY Hodnota;";
            // With the user's limit at 3, the plain overload returns only 3 rows, and the total it
            // reports is also 3 rather than 4.
            classUser.LimitSqlPrikazu = 3;
            classSQL.SQL(cmd, out DataTable dt);
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal(3, classSQL.intCelkovyPocetZazanmov);

            classUser.LimitSqlPrikazu = 100;
            // The two numbers give the starting row and the row count. From row 1 of "10", "9",
            // "alfa", "beta", two rows give "9" and "alfa", while the total still counts all 4.
            classSQL.SQL(cmd, 1, 2, out DataTable page);
            Assert.Equal(new[] { "9", "alfa" }, page.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(4, classSQL.intCelkovyPocetZazanmov);
            // Starting at row 3 and asking for 5 rows leaves only "beta".
            classSQL.SQL(cmd, false, 3, 5, out page);
            Assert.Equal("beta", page.Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void Insert_returns_last_id_and_string_needs_exactly_one_row()
        {
            // The int overload returns the new row's key, and that key finds the inserted row.
            classSQL.SQL("INSERT INTO tabformular (NazovSuboru, PoznamkaFormulara) VALUES ('TEST-classSQL-a', 'x');", out int id);
            Assert.True(id > 0);
            Assert.Equal("TEST-classSQL-a", T.Scalar("SELECT NazovSuboru FROM tabformular WHERE IDFormulara = " + id));

            classSQL.SQL("SELECT Hodnota FROM tabpomocnychudajov WHERE Kategoria = '" + Kat + "' AND Hodnota = 'alfa'", out string one);
            Assert.Equal("alfa", one);
            // The string overload returns a value only when the query gives exactly one row; four
            // rows or none both give "".
            classSQL.SQL("SELECT Hodnota FROM tabpomocnychudajov WHERE Kategoria = '" + Kat + "'", out string many);
            Assert.Equal("", many);
            classSQL.SQL("SELECT Hodnota FROM tabpomocnychudajov WHERE Kategoria = 'TEST-classSQL-none'", out string none);
            Assert.Equal("", none);
        }

        [Fact]
        public void Sketch_is_replaced_read_as_bytes_and_removed()
        {
            // Saving twice for the same request keeps only the second sketch. Saving null removes
            // it, so the read then gives null.
            classSQL.SaveNakresToSQL(-77, new byte[] { 1, 2, 3 });
            classSQL.SaveNakresToSQL(-77, new byte[] { 4, 5 });
            classSQL.SQL("SELECT NakresData FROM tabziadankanakres WHERE IDZiadanka = -77", out byte[] data);
            Assert.Equal(new byte[] { 4, 5 }, data);

            classSQL.SaveNakresToSQL(-77, null);
            classSQL.SQL("SELECT NakresData FROM tabziadankanakres WHERE IDZiadanka = -77", out data);
            Assert.Null(data);
        }

        [Fact]
        public void Drawing_and_form_export_to_disk()
        {
            string dir = Path.Combine(Path.GetTempPath(), "drarivel-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Two drawings are stored for one product. The exported file is 40 wide and 20
                // high: this is the 20×40 image with width and height swapped, so the 30×30 one
                // was not the one written.
                classSQL.SaveVykresToSQL(-77, 2, Png(20, 40));
                classSQL.SaveVykresToSQL(-77, 5, Png(30, 30));
                classSQL.ExportVykresToHDD(-77, 0, Path.Combine(dir, "v.jpg"));
                using (var img = Image.FromFile(Path.Combine(dir, "v.jpg")))
                    Assert.Equal(new Size(40, 20), img.Size);

                T.Exec("INSERT INTO tabformular (NazovSuboru, DataSuboru) VALUES ('TEST-classSQL-form.txt', 'obsah')");
                // The name passed lacks the ".txt" stored in NazovSuboru, yet the row is found and
                // its DataSuboru is written out as the file.
                classSQL.ExportFormToHDD("TEST-classSQL-form", Path.Combine(dir, "f.txt"));
                Assert.Equal("obsah", File.ReadAllText(Path.Combine(dir, "f.txt")));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void Rotated_label_draws_its_text_and_float_track_bar_rounds()
        {
            // Value is kept as a TrackBar position in steps of Precision. 1.3F / 0.1F comes out
            // just below 13, and the position is 13, not the 12 that truncation would give.
            var t = new CustomControls.FloatTrackBar { Precision = 0.1F, Maximum = 10 };
            t.Value = 1.3F; // 1.3 / 0.1 vychádza tesne pod 13
            Assert.Equal(13, ((TrackBar)t).Value);
            // kresli paints onto a white 20×80 bitmap with the origin moved to the bottom edge and
            // returns the PNG bytes, so the two drawings below can be compared byte for byte.
            Func<Action<Graphics>, byte[]> kresli = d =>
            {
                using (var bmp = new Bitmap(20, 80))
                using (var ms = new MemoryStream())
                {
                    using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.TranslateTransform(0, 80); d(g); } // libgdiplus kreslí zvislý text nad počiatok
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            };
            var l = new CustomControls.RotatedLabel { Text = "Dopyty", Size = new Size(20, 80) };
            new Panel { Name = "panel1" }.Controls.Add(l);
            // The label's own painting must match vertical Tahoma 10 text drawn at that moved
            // origin.
            Assert.Equal(kresli(g => g.DrawString("Dopyty", new Font("Tahoma", 10), Brushes.Black, 0, 0, new StringFormat(StringFormatFlags.DirectionVertical))),
                kresli(g => T.Raise(l, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 20, 80)))));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Nothing_runs_while_minimized_or_asleep(bool minimized)
        {
            // Either flag alone makes every classSQL.SQL overload below do nothing. Tables and
            // bytes come back null, the string comes back "" and the id 0, and neither insert adds
            // a row, so Kat still holds the 4 setup rows.
            if (minimized) classUser.mainWindowState = FormWindowState.Minimized;
            else classUser.boolComputerAsleep = true;
            string sel = "SELECT Hodnota FROM tabpomocnychudajov WHERE Kategoria = '" + Kat + "' AND Hodnota = 'alfa'";
            classSQL.SQL(sel, out DataTable dt);
            classSQL.SQL(sel, 0, 1, out DataTable page);
            classSQL.SQL(sel, true, 0, 1, out DataTable page2);
            classSQL.SQL(sel, out string s);
            classSQL.SQL("SELECT NakresData FROM tabziadankanakres", out byte[] b);
            classSQL.SQL("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('" + Kat + "', 'x')", out int id);
            classSQL.SQL("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('" + Kat + "', 'y')");
            Assert.True(dt == null && page == null && page2 == null && b == null && s == "" && id == 0);
            Assert.Equal(4L, Convert.ToInt64(T.Scalar("SELECT COUNT(*) FROM tabpomocnychudajov WHERE Kategoria = '" + Kat + "'")));
        }

        [Fact]
        public void FillCB_overloads_list_the_category_values()
        {
            var cb = new ComboBox();
            // The three-argument form lists the values of one column, here every category, Kat
            // among them.
            classGlobal.FillCB(cb, "tabpomocnychudajov", "Kategoria");
            Assert.Contains(Kat, cb.Items.Cast<string>());
            classGlobal.FillCB(cb, "tabpomocnychudajov", "Hodnota", "Kategoria", Kat);
            Assert.Equal(new[] { "10", "9", "alfa", "beta" }, cb.Items.Cast<string>());
            // The TextBox narrows the list to values that contain its text: "lf" keeps only
            // "alfa".
            classGlobal.FillCB(cb, "tabpomocnychudajov", "Hodnota", "Kategoria", Kat, new TextBox { Text = "lf" });
            Assert.Equal(new[] { "alfa" }, cb.Items.Cast<string>());
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Kategoria = '" + Kat + "' AND Hodnota IN ('alfa', 'beta')");
            classGlobal.FillCBSklad(cb, "tabpomocnychudajov", "Hodnota", "Kategoria", Kat);
            // After "alfa" and "beta" are deleted, FillCBSklad puts "9" before "10", which differs
            // from the text order FillCB produced.
            Assert.Equal(new[] { "9", "10" }, cb.Items.Cast<string>());
        }

        /// <summary>
        /// Each case pairs a user ID with a right. ID 1 has "Ziadanka-zobrazit vymazane" but not an
        /// unlisted name. 9 has "Ziadanka-zobrazit vsetky" but neither "vymazane" nor "operacie".
        /// 24 has "Ziadanka-schvalit". 5 has "Ziadanka-operacie" but neither "vsetky" nor
        /// "schvalit".
        /// </summary>
        [Theory]
        [InlineData(1, "Ziadanka-zobrazit vymazane", true)]
        [InlineData(9, "Ziadanka-zobrazit vymazane", false)]
        [InlineData(9, "Ziadanka-zobrazit vsetky", true)]
        [InlineData(5, "Ziadanka-zobrazit vsetky", false)]
        [InlineData(24, "Ziadanka-schvalit", true)]
        [InlineData(5, "Ziadanka-schvalit", false)]
        [InlineData(5, "Ziadanka-operacie", true)]
        [InlineData(9, "Ziadanka-operacie", false)]
        [InlineData(1, "Iny pristup", false)]
        public void PristupovePrava_rules(int id, string pristup, bool expected)
        {
            Assert.Equal(expected, classGlobal.PristupovePrava(id, pristup));
        }

        [Fact]
        public void Rows_are_coloured_by_status()
        {
            T.Ui(() =>
            {
                var table = new DataTable();
                table.Columns.Add("StatusDopytu"); table.Columns.Add("Status"); table.Columns.Add("Status žiadanky");
                table.Rows.Add("Zrušená", "Nacenená", "Zamietnutá");
                table.Rows.Add("Vo výrobe", "Prijatá", "Vybavená");
                var form = new Form();
                // AllowUserToAddRows is off so the grid holds only the two data rows. The form is
                // shown so the bound grid builds those rows before any colouring.
                var dgv = new DataGridView { Name = "dataGridView7", Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = table };
                form.Controls.Add(dgv);
                T.Show(form);

                // Row 0's cell in column 0 is "Zrušená", so the row turns red. Row 1's cell in
                // column 1 holds "Prijatá", so that row gets no colour.
                classGlobal.SetRowColor(dgv, 0, 0, "Zrušená");
                classGlobal.SetRowColor(dgv, 1, 1, "Zrušená");
                Assert.Equal(Color.Red, dgv.Rows[0].DefaultCellStyle.ForeColor);
                Assert.Equal(Color.Empty, dgv.Rows[1].DefaultCellStyle.ForeColor);

                // Colours rows by the named status column, so row 1, "Vo výrobe", turns dark
                // green. SetRowColorBack then clears row 0's red.
                classGlobal.SetRowColor2(dgv, "StatusDopytu");
                Assert.Equal(Color.DarkGreen, dgv.Rows[1].DefaultCellStyle.ForeColor);
                classGlobal.SetRowColorBack(dgv);
                Assert.Equal(Color.Empty, dgv.Rows[0].DefaultCellStyle.ForeColor);

                // Under the name dataGridView7, the rows get background colours from their status
                // and column 2 gets GreenYellow. Renamed to dataGridView16, the same rows get
                // other colours, so the grid's name chooses the rule.
                classGlobal.RowColor(dgv, 2);
                Assert.Equal(Color.PaleGreen, dgv.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(Color.LightGoldenrodYellow, dgv.Rows[1].DefaultCellStyle.BackColor);
                Assert.Equal(Color.GreenYellow, dgv.Columns[2].DefaultCellStyle.BackColor);
                dgv.Name = "dataGridView16";
                classGlobal.RowColor(dgv, -1);
                Assert.Equal(Color.LightSalmon, dgv.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(Color.LightSkyBlue, dgv.Rows[1].DefaultCellStyle.BackColor);
                form.Close(); form.Dispose();
            });
        }
    }
}
