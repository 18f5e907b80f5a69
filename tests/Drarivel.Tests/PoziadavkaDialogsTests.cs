/*
 * Tests the product-drawing viewer and the add-company dialog against the database. Run deletes
 * this class's companies and the drawings of products Vyrobok and Vyrobok + 1, both before and
 * after each test, so even a failed test leaves no rows behind. Png makes blank images whose size
 * alone tells which drawing is shown, and Hex turns them into an SQL hex literal for the inserts.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>issue 3: frmShowVykres (product drawings), frmAddFirma.</summary>
    public class PoziadavkaDialogsTests
    {
        const string P = "TEST-issue3-";
        /// <summary>
        /// The viewer is opened for Vyrobok, which gets two drawings, and for Vyrobok + 1, which
        /// gets none.
        /// </summary>
        const int Vyrobok = 930003;

        static void Clean()
        {
            T.Exec("DELETE FROM tabfirmy WHERE FirmaMeno LIKE 'TEST-issue3-%'");
            T.Exec("DELETE FROM tabvykres WHERE IDVyrobok IN (" + Vyrobok + ", " + (Vyrobok + 1) + ")");
        }

        static void Run(Action test)
        {
            Clean();
            try { test(); } finally { Clean(); }
        }

        static byte[] Png(int w, int h)
        {
            using (var bmp = new Bitmap(w, h))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        static string Hex(byte[] b) => "0x" + BitConverter.ToString(b).Replace("-", "");

        static int Firma(string meno) => T.Exec("INSERT INTO tabfirmy (FirmaMeno) VALUES ('" + P + meno + "')");

        [Fact]
        public void ShowVykres_ShowsProductDrawings_WithChoice_OrSaysThereIsNone()
        {
            Run(() =>
            {
                // Index 2 is 30×20 and index 1 is 40×10; the viewer is expected to start on the
                // index-1 drawing and to show the index-2 one as combo item 1.
                T.Exec("INSERT INTO tabvykres (IDVyrobok, IndexVykresu, VykresData) VALUES (" + Vyrobok + ", 2, " + Hex(Png(30, 20)) + "), (" + Vyrobok + ", 1, " + Hex(Png(40, 10)) + ")");
                T.Ui(() =>
                {
                    var f = T.Show(new frmShowVykres(P + "zakaznik", Vyrobok));
                    var cb = T.C<ComboBox>(f, "cbVykres");
                    var pb = T.C<PictureBox>(f, "pictureBox1");
                    Assert.Contains(P + "zakaznik", f.Text);
                    Assert.True(cb.Visible);
                    Assert.Equal(2, cb.Items.Count);
                    Assert.Equal(new Size(40, 10), pb.Image.Size);
                    cb.SelectedIndex = 1;
                    Assert.Equal(new Size(30, 20), pb.Image.Size);
                    f.Close(); f.Dispose();

                    f = T.Show(new frmShowVykres(P + "zakaznik", Vyrobok + 1));
                    // Without drawings there is no image, and lblInfo shows the message in its
                    // place.
                    Assert.Null(T.C<PictureBox>(f, "pictureBox1").Image);
                    Assert.True(T.C<Label>(f, "lblInfo").Visible);
                    Assert.Equal("K tomuto výrobku nie je priradený výkres!", T.C<Label>(f, "lblInfo").Text);
                    f.Close(); f.Dispose();
                });
            });
        }

        [Fact]
        public void AddFirma_AddsCompany_WithCoordinates()
        {
            Run(() =>
            {
                T.Ui(() =>
                {
                    var f = T.Show(new frmAddFirma());
                    T.C<TextBox>(f, "NázovFirmy").Text = P + "Firma";
                    T.C<TextBox>(f, "Miesto").Text = "Žilina";
                    // Latitude is typed with a comma and longitude with a dot; both must be stored
                    // as 49.22 and 18.74, compared to six decimals.
                    T.C<TextBox>(f, "ZemepisnáŠírka").Text = "49,22";
                    T.C<TextBox>(f, "ZemepisnáDĺžka").Text = "18.74";
                    T.C<Button>(f, "button4").PerformClick();
                    f.Dispose();
                });
                var row = T.Q("SELECT * FROM tabfirmy WHERE FirmaMeno = '" + P + "Firma'").Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("Žilina", row["FirmaMesto"]);
                // The street that was never typed is stored as an empty string, not NULL.
                Assert.Equal("", row["FirmaUlica"]);
                Assert.Equal(49.22, Convert.ToDouble(row["Lat"]), 6);
                Assert.Equal(18.74, Convert.ToDouble(row["Long"]), 6);
            });
        }
    }
}
