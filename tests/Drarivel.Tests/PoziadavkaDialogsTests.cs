using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>issue 3: frmAddPomUdaje, frmShowVykres, frmAddFirma, frmEditPoziadavka, frmNovaPoziadavka.</summary>
    public class PoziadavkaDialogsTests
    {
        const string P = "TEST-issue3-";
        const int Vyrobok = 930003;

        static void Clean()
        {
            T.Exec("DELETE FROM tabziadankanakres WHERE IDZiadanka IN (SELECT IDZiadanka FROM tabziadanka WHERE `Názov` LIKE 'TEST-issue3-%')");
            T.Exec("DELETE FROM tabziadanka WHERE `Názov` LIKE 'TEST-issue3-%'");
            T.Exec("DELETE FROM tabfirmy WHERE FirmaMeno LIKE 'TEST-issue3-%'");
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Kategoria LIKE 'TEST-issue3-%' OR Hodnota LIKE 'TEST-issue3-%'");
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

        static int Ziadanka(string nazov, string firma) => T.Exec(
            "INSERT INTO tabziadanka (`Dátum zadania`, `Status žiadanky`, `Status`, `Názov`, `Typ`, `Firma`, `Poznámka`, `Termín`, `Počet kusov`, `IDUser`) " +
            "VALUES (CURDATE(), 'Prijatá', 'True', '" + P + nazov + "', 'VT', '" + firma + "', 'VP', '2030-01-02', 3, 1)");

        static int Firma(string meno) => T.Exec("INSERT INTO tabfirmy (FirmaMeno) VALUES ('" + P + meno + "')");

        /// <summary>Picks the file in Mono's open-file dialog.</summary>
        static void PickFile(Form dlg, string path)
        {
            dlg.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dlg.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        }

        [Fact]
        public void AddPomUdaje_RefusesEmpty_SavesUnderTextSetAfterConstruction_CancelSavesNothing()
        {
            Run(() => T.Ui(() =>
            {
                var f = new frmAddPomUdaje();
                f.Text = P + "kat";
                DialogResult r = DialogResult.None;
                var seen = T.Modal(() => r = f.ShowDialog(), m =>
                {
                    if (m != f) return;
                    f.BeginInvoke(new Action(() =>
                    {
                        T.C<TextBox>(f, "tbHodnota").Text = "  ";
                        T.C<Button>(f, "btnOK").PerformClick();
                        T.C<TextBox>(f, "tbHodnota").Text = P + "ks";
                        T.C<Button>(f, "btnOK").PerformClick();
                    }));
                });
                f.Dispose();
                Assert.Contains(seen, s => s.EndsWith("|Zadajte hodnotu!"));
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(P + "ks", classGlobal.strNovyPomocnyUdaj);
                Assert.Equal(new[] { P + "ks" }, T.Q("SELECT Hodnota FROM tabpomocnychudajov WHERE Kategoria = '" + P + "kat'").Rows.Cast<System.Data.DataRow>().Select(x => x[0].ToString()));

                f = new frmAddPomUdaje();
                f.Text = P + "kat";
                T.Modal(() => r = f.ShowDialog(), m => { T.C<TextBox>(m, "tbHodnota").Text = P + "zrusene"; T.C<Button>(m, "btnCancel").PerformClick(); });
                f.Dispose();
                Assert.Equal(DialogResult.Cancel, r);
                Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabpomocnychudajov WHERE Kategoria = '" + P + "kat'"));
            }));
        }

        [Fact]
        public void ShowVykres_ShowsProductDrawings_WithChoice_OrSaysThereIsNone()
        {
            Run(() =>
            {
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
                    Assert.Null(T.C<PictureBox>(f, "pictureBox1").Image);
                    Assert.True(T.C<Label>(f, "lblInfo").Visible);
                    Assert.Equal("K tomuto výrobku nie je priradený výkres!", T.C<Label>(f, "lblInfo").Text);
                    f.Close(); f.Dispose();
                });
            });
        }

        [Fact]
        public void ShowVykres_ShowsSketchBytes_OrSaysTheyAreNoImage()
        {
            T.Ui(() =>
            {
                var f = T.Show(new frmShowVykres(Png(50, 25)));
                Assert.Equal(new Size(50, 25), T.C<PictureBox>(f, "pictureBox1").Image.Size);
                Assert.False(T.C<Label>(f, "lblInfo").Visible);
                f.Close(); f.Dispose();

                f = T.Show(new frmShowVykres(System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 nie obrazok")));
                Assert.Null(T.C<PictureBox>(f, "pictureBox1").Image);
                Assert.True(T.C<Label>(f, "lblInfo").Visible);
                f.Close(); f.Dispose();
            });
        }

        [Fact]
        public void AddFirma_AddsAndEditsCompany_WithCoordinates()
        {
            Run(() =>
            {
                T.Ui(() =>
                {
                    var f = T.Show(new frmAddFirma());
                    T.C<TextBox>(f, "NázovFirmy").Text = P + "Firma";
                    T.C<TextBox>(f, "Miesto").Text = "Žilina";
                    T.C<TextBox>(f, "ZemepisnáŠírka").Text = "49,22";
                    T.C<TextBox>(f, "ZemepisnáDĺžka").Text = "18.74";
                    T.C<Button>(f, "button4").PerformClick();
                    f.Dispose();
                });
                var row = T.Q("SELECT * FROM tabfirmy WHERE FirmaMeno = '" + P + "Firma'").Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("Žilina", row["FirmaMesto"]);
                Assert.Equal("", row["FirmaUlica"]);
                Assert.Equal(49.22, Convert.ToDouble(row["Lat"]), 6);
                Assert.Equal(18.74, Convert.ToDouble(row["Long"]), 6);

                int id = Convert.ToInt32(row["IDFirma"]);
                T.Ui(() =>
                {
                    var f = T.Show(new frmAddFirma(id));
                    Assert.Equal("Žilina", T.C<TextBox>(f, "Miesto").Text);
                    T.C<TextBox>(f, "Miesto").Text = "Trnava";
                    T.C<TextBox>(f, "Ulica").Text = "Hlavná";
                    T.C<Button>(f, "button4").PerformClick();
                    f.Dispose();
                });
                row = T.Q("SELECT * FROM tabfirmy WHERE IDFirma = " + id).Rows[0];
                Assert.Equal("Trnava", row["FirmaMesto"]);
                Assert.Equal("Hlavná", row["FirmaUlica"]);
                Assert.Equal(49.22, Convert.ToDouble(row["Lat"]), 6);
            });
        }

        [Fact]
        public void AddFirma_DeletesCompany_ShownReadOnly()
        {
            Run(() =>
            {
                int id = Firma("Zmazat");
                T.Ui(() =>
                {
                    var f = T.Show(new frmAddFirma(id, true));
                    Assert.Equal(P + "Zmazat", T.C<TextBox>(f, "NázovFirmy").Text);
                    Assert.True(T.C<TextBox>(f, "NázovFirmy").ReadOnly);
                    T.C<Button>(f, "button4").PerformClick();
                    f.Dispose();
                });
                Assert.Equal(0L, T.Scalar("SELECT COUNT(*) FROM tabfirmy WHERE IDFirma = " + id));
            });
        }

        [Fact]
        public void EditPoziadavka_EditsRequisition_AndDeletesIt()
        {
            Run(() =>
            {
                int a = Firma("A"), b = Firma("B");
                int id = Ziadanka("Ziad", a.ToString());
                T.Ui(() =>
                {
                    var f = T.Show(new frmEditPoziadavka(id));
                    Assert.Equal(P + "A   (" + a + ")", T.C<TextBox>(f, "tbFirma").Text);
                    Assert.EndsWith("Status žiadanky: Prijatá", f.Text);
                    T.C<TextBox>(f, "tbNazov").Text = P + "Ziad2";
                    T.C<TextBox>(f, "tbFirma").Text = P + "B   (" + b + ")";
                    T.C<TextBox>(f, "tbTyp").Text = "T2";
                    T.C<TextBox>(f, "tbPoznamka").Text = "P2";
                    T.C<DateTimePicker>(f, "dtpTermin").Value = new DateTime(2031, 3, 4);
                    T.C<NumericUpDown>(f, "nudPocet").Value = 7;
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Dispose();
                });
                var row = T.Q("SELECT * FROM tabziadanka WHERE IDZiadanka = " + id).Rows[0];
                Assert.Equal(new object[] { P + "Ziad2", b.ToString(), "T2", "P2", new DateTime(2031, 3, 4), "7", "True" },
                    new object[] { row["Názov"], row["Firma"].ToString(), row["Typ"], row["Poznámka"], row["Termín"], row["Počet kusov"].ToString(), row["Status"] });

                T.Ui(() =>
                {
                    var f = T.Show(new frmEditPoziadavka(id));
                    var seen = T.Modal(() => T.C<Button>(f, "btnZamietnut").PerformClick(), m => m.DialogResult = DialogResult.Yes);
                    Assert.Equal(new[] { "Mazanie...|Naozaj vymazať žiadanku?" }, seen);
                    Assert.False(f.Visible);
                    f.Dispose();
                });
                Assert.Equal("False", T.Scalar("SELECT `Status` FROM tabziadanka WHERE IDZiadanka = " + id));
            });
        }

        [Fact]
        public void EditPoziadavka_SketchIsViewedReplacedAndRemoved()
        {
            string file = Path.Combine(Path.GetTempPath(), P + "nakres.png");
            byte[] nova = Png(60, 30);
            File.WriteAllBytes(file, nova);
            Run(() =>
            {
                int id = Ziadanka("Nakres", "");
                T.Exec("INSERT INTO tabziadankanakres (IDZiadanka, NakresData) VALUES (" + id + ", " + Hex(Png(20, 20)) + ")");
                T.Ui(() =>
                {
                    var f = T.Show(new frmEditPoziadavka(id));
                    Size videne = Size.Empty;
                    T.Modal(() => T.C<Button>(f, "btnAddPicture").PerformClick(), m => videne = T.C<PictureBox>(m, "pictureBox1").Image.Size);
                    Assert.Equal(new Size(20, 20), videne);
                    T.C<Button>(f, "btnDeletePicture").PerformClick();
                    T.Modal(() => T.C<Button>(f, "btnAddPicture").PerformClick(), m => PickFile(m, file));
                    Assert.True(T.C<Button>(f, "btnDeletePicture").Enabled);
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Dispose();
                });
                Assert.Equal(nova, (byte[])T.Scalar("SELECT NakresData FROM tabziadankanakres WHERE IDZiadanka = " + id));
                Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabziadankanakres WHERE IDZiadanka = " + id));

                T.Ui(() =>
                {
                    var f = T.Show(new frmEditPoziadavka(id));
                    T.C<Button>(f, "btnDeletePicture").PerformClick();
                    Assert.False(T.C<Button>(f, "btnDeletePicture").Enabled);
                    T.C<Button>(f, "btnOK").PerformClick();
                    f.Dispose();
                });
                Assert.Equal(0L, T.Scalar("SELECT COUNT(*) FROM tabziadankanakres WHERE IDZiadanka = " + id));
            });
            File.Delete(file);
        }

        [Fact]
        public void NewCompanyTypedByName_IsAddedToTabfirmy_InEditAndNovaPoziadavka()
        {
            Run(() =>
            {
                int id = Ziadanka("BezFirmy", "");
                T.Ui(() =>
                {
                    var f = T.Show(new frmEditPoziadavka(id));
                    T.C<TextBox>(f, "tbFirma").Text = P + "NovaE";
                    var seen = T.Modal(() => T.C<Button>(f, "btnOK").PerformClick());
                    Assert.StartsWith("|Nová firma s názvom '" + P + "NovaE' bola pridaná!", seen.Single());
                    f.Dispose();

                    var n = T.Show(new frmNovaPoziadavka());
                    T.C<Button>(n, "button1").PerformClick();
                    T.C<TextBox>(n, "tbNazov").Text = P + "NovaZ";
                    T.C<TextBox>(n, "tbFirma").Text = P + "NovaN";
                    seen = T.Modal(() => T.C<Button>(n, "button6").PerformClick());
                    Assert.StartsWith("|Nová firma s názvom '" + P + "NovaN' bola pridaná!", seen[0]);
                    n.Dispose();
                });
                Assert.Equal(T.Scalar("SELECT IDFirma FROM tabfirmy WHERE FirmaMeno = '" + P + "NovaE'").ToString(),
                    T.Scalar("SELECT Firma FROM tabziadanka WHERE IDZiadanka = " + id));
                Assert.Equal(T.Scalar("SELECT IDFirma FROM tabfirmy WHERE FirmaMeno = '" + P + "NovaN'").ToString(),
                    T.Scalar("SELECT Firma FROM tabziadanka WHERE `Názov` = '" + P + "NovaZ'"));
            });
        }

        [Fact]
        public void NovaPoziadavka_FillsPanels_AddsUnitCompanySketch_SavesAll()
        {
            string file = Path.Combine(Path.GetTempPath(), P + "nakres2.png");
            byte[] nakres = Png(16, 8);
            File.WriteAllBytes(file, nakres);
            Run(() =>
            {
                int a = Firma("FirmaN");
                Ziadanka("Vzor", a.ToString());
                T.Ui(() =>
                {
                    var f = T.Show(new frmNovaPoziadavka());
                    for (int i = 0; i < 3; i++) T.C<Button>(f, "button1").PerformClick();
                    Panel p1 = T.C<Panel>(f, "1"), p2 = T.C<Panel>(f, "2"), p3 = T.C<Panel>(f, "3");

                    T.C<TextBox>(p1, "tbNazov").Text = P + "Vzo";
                    Assert.Equal(P + "FirmaN   (" + a + ")", T.C<TextBox>(p1, "tbFirma").Text);
                    Assert.Equal("VT", T.C<TextBox>(p1, "tbTyp").Text);
                    Assert.Equal("VP", T.C<TextBox>(p1, "tbPoznamka").Text);
                    T.C<DateTimePicker>(p1, "dtpTermin").Value = new DateTime(2030, 5, 6);
                    T.C<NumericUpDown>(p1, "nudPocet").Value = 5;
                    T.C<NumericUpDown>(p1, "nudMnozstvo").Value = 2.5m;
                    T.C<NumericUpDown>(p1, "nudCena").Value = 1.2m;
                    T.Modal(() => T.C<Button>(p1, "btnJednotka").PerformClick(), m =>
                    {
                        Assert.Equal("Pridať jednotku", m.Text);
                        T.C<TextBox>(m, "tbHodnota").Text = P + "kg";
                        T.C<Button>(m, "btnOK").PerformClick();
                    });
                    Assert.Equal(P + "kg", T.C<ComboBox>(p1, "cbJednotka").Text);
                    T.Modal(() => T.C<Button>(p1, "btnAddPicture").PerformClick(), m => PickFile(m, file));
                    var seen = T.Modal(() => T.C<Button>(p1, "btnAddPicture").PerformClick());
                    Assert.Equal(new[] { "Nákres|" }, seen);

                    T.C<TextBox>(p2, "tbNazov").Text = P + "Druha";
                    T.Modal(() => T.C<Button>(p2, "btnAddPicture").PerformClick(), m => PickFile(m, file));
                    T.C<Button>(p2, "btnDeletePicture").PerformClick();
                    T.C<Button>(p2, "btnCancel").PerformClick();
                    Assert.False(T.C<TextBox>(p2, "tbNazov").Enabled);
                    T.C<Button>(p2, "btnOK").PerformClick();
                    Assert.True(T.C<TextBox>(p2, "tbNazov").Enabled);

                    T.C<TextBox>(p3, "tbNazov").Text = P + "Zrusena";
                    T.C<Button>(p3, "btnCancel").PerformClick();

                    T.Modal(() => T.C<Button>(f, "button5").PerformClick(), m =>
                    {
                        T.C<TextBox>(m, "NázovFirmy").Text = P + "Pridana";
                        T.C<Button>(m, "button4").PerformClick();
                    });
                    seen = T.Modal(() => T.C<Button>(f, "button6").PerformClick());
                    Assert.Equal(new[] { "|Žiadanky vložené do systému!" }, seen);
                    Assert.False(f.Visible);
                    f.Dispose();
                });
                Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabfirmy WHERE FirmaMeno = '" + P + "Pridana'"));
                var r = T.Q("SELECT * FROM tabziadanka WHERE `Názov` = '" + P + "Vzo'").Rows[0];
                Assert.Equal(new object[] { "Prijatá", "True", a.ToString(), "VT", "VP", new DateTime(2030, 5, 6), "5", "2.50", P + "kg", "1.20", "1" },
                    new object[] { r["Status žiadanky"], r["Status"], r["Firma"].ToString(), r["Typ"], r["Poznámka"], r["Termín"], r["Počet kusov"].ToString(),
                        Convert.ToDecimal(r["Množstvo"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), r["Jednotka"],
                        Convert.ToDecimal(r["Cena"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), r["IDUser"].ToString() });
                Assert.Equal(nakres, (byte[])T.Scalar("SELECT NakresData FROM tabziadankanakres WHERE IDZiadanka = " + r["IDZiadanka"]));
                Assert.Equal("True", T.Scalar("SELECT `Status` FROM tabziadanka WHERE `Názov` = '" + P + "Druha'"));
                Assert.Equal(0L, T.Scalar("SELECT COUNT(*) FROM tabziadankanakres n JOIN tabziadanka z USING (IDZiadanka) WHERE z.`Názov` = '" + P + "Druha'"));
                Assert.Equal("False", T.Scalar("SELECT `Status` FROM tabziadanka WHERE `Názov` = '" + P + "Zrusena'"));
            });
            File.Delete(file);
        }
    }
}
