using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class DopytVyrobokDialogsTests : IDisposable
    {
        readonly string zak = "TEST-issue5-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int idv;

        public DopytVyrobokDialogsTests()
        {
            T.Exec("INSERT INTO tabpomocnychudajov (Kategoria, Hodnota) VALUES ('Pridať zákazníka', '" + zak + "')");
            idv = T.Exec("INSERT INTO tabvyrobok (NazovVyrobku, SpojeneRozmery, Zakaznik, PocetSegmentov) VALUES ('Kruh', '50x20', '" + zak + "', 2)");
        }

        public void Dispose()
        {
            string v = "(SELECT IDVyrobok FROM tabvyrobok WHERE Zakaznik = '" + zak + "')", d = "(SELECT IDCPOBJ FROM tabdopyt WHERE IDVyrobok IN " + v + ")";
            T.Exec("DELETE FROM tabvyroba WHERE IDDopyt IN " + d);
            T.Exec("DELETE FROM tabskladvyrobkov WHERE IDvyr IN " + v);
            T.Exec("DELETE FROM tabdopyt WHERE IDVyrobok IN " + v);
            T.Exec("DELETE FROM `tab-nacenovanie` WHERE IDVyrobokNac IN " + v);
            T.Exec("DELETE FROM tabvyrobok WHERE Zakaznik = '" + zak + "'");
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota = '" + zak + "'");
        }

        // fills frmNewDopyt (or the given edit form) as a user and clicks OK; returns the messages shown
        static string Fill(Form f, string typ, string cislo, int kusov, int zoSkladu = 0, string zakaznik = null, string kontrakt = null)
        {
            T.Show(f);
            T.C<ComboBox>(f, "cbTyp").SelectedItem = typ;
            if (zakaznik != null) T.C<ComboBox>(f, "cbZakaznik").SelectedItem = zakaznik;
            if (kontrakt != null) T.C<ComboBox>(f, "cbKontrakt").SelectedValue = kontrakt;
            T.C<TextBox>(f, "tbCisloOBJ").Text = cislo;
            T.C<ComboBox>(f, "cbMaterial").Text = "Oceľ";
            T.C<NumericUpDown>(f, "nudPocetKusov").Value = kusov;
            if (zoSkladu > 0) T.C<NumericUpDown>(f, "nudZoSkladu").Value = zoSkladu;
            string msg = string.Join(";", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()));
            f.Close(); f.Dispose();
            return msg;
        }

        string NewDopyt(string typ, string cislo, int kusov, int zoSkladu = 0, string kontrakt = null) =>
            Fill(new frmNewDopyt(), typ, cislo, kusov, zoSkladu, zak, kontrakt);

        object Dopyt(string col, string cislo) => T.Scalar("SELECT " + col + " FROM tabdopyt WHERE IDVyrobok = " + idv + " AND CisloOBJ = '" + cislo + "'");

        object Sklad(string cislo) => T.Scalar("SELECT CONCAT(SkladOperacia, '|', StatusSkladOperacie, '|', Pocet, '|', MaterialSUpravouMat) FROM tabskladvyrobkov WHERE IDDopyt = " + Dopyt("IDCPOBJ", cislo));

        [Fact]
        public void NewDopyt_Objednavka_CreatesOrderWithProductionRowAndStockReservation()
        {
            T.Ui(() => Assert.Equal("", NewDopyt("Objednávka", "OBJ-1", 10, 4)));
            Assert.Equal("Prijatá", Dopyt("StatusDopytu", "OBJ-1"));
            Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM pohladvyroba WHERE IDUsers = 1 AND IDCPOBJ = " + Dopyt("IDCPOBJ", "OBJ-1")));
            Assert.Equal("Rezervovaný výdaj|Nevybavený|4|Oceľ", Sklad("OBJ-1"));
        }

        [Fact]
        public void NewDopyt_KontraktAndCallOff_LinkedByContractNumber_CallOffIssuesFromStock()
        {
            T.Ui(() =>
            {
                Assert.Contains("kontrakt", NewDopyt("Call Off", "CO-1", 5));            // the product has no contract yet
                Assert.Equal("", NewDopyt("Kontrakt", "K-1", 100));
                Assert.Contains("jedinečné", NewDopyt("Objednávka", "K-1", 5));          // the contract's number is taken
                Assert.Equal("", NewDopyt("Call Off", "CO-1", 5, 0, "K-1"));
            });
            Assert.Equal("Prijatý", Dopyt("StatusDopytu", "K-1"));
            Assert.Equal("", Dopyt("NazovKontraktu", "K-1"));
            Assert.Equal("Prijatý|K-1|5", Dopyt("CONCAT(StatusDopytu, '|', NazovKontraktu, '|', PocetZoSkladu)", "CO-1"));
            Assert.Equal(0L, T.Scalar("SELECT COUNT(*) FROM tabvyroba WHERE IDDopyt IN (SELECT IDCPOBJ FROM tabdopyt WHERE IDVyrobok = " + idv + ")"));
            Assert.Null(Sklad("K-1"));
            Assert.Equal("Výdaj|Nevybavený|5|Oceľ", Sklad("CO-1"));
            Assert.Equal("Nevybavený", T.Scalar("SELECT `Výdaj zo skladu` FROM pohladexpedicia WHERE IDCPOBJ = " + Dopyt("IDCPOBJ", "CO-1")));
        }

        [Fact]
        public void EditDopyt_LoadsAndSavesByID_ReplacingTheReservation()
        {
            T.Ui(() =>
            {
                NewDopyt("Objednávka", "OBJ-2", 10, 4);
                var f = new frmEditDopyt(Dopyt("IDCPOBJ", "OBJ-2").ToString());
                Assert.Equal(zak, f.Controls.Find("cbZakaznik", true)[0].Text);
                Assert.Equal("", Fill(f, "Objednávka", "OBJ-2b", 12, 2));
            });
            Assert.Equal("Prijatá|12|2", Dopyt("CONCAT(StatusDopytu, '|', PocetKusov, '|', PocetZoSkladu)", "OBJ-2b"));
            Assert.Equal("Rezervovaný výdaj|Nevybavený|2|Oceľ", Sklad("OBJ-2b"));
            Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabvyroba WHERE IDDopyt = " + Dopyt("IDCPOBJ", "OBJ-2b")));
        }

        [Fact]
        public void AddCenovuPonuku_CreatesPricingRequest_WhichACenovaPonukaDopytLinks()
        {
            T.Ui(() =>
            {
                var f = T.Show(new frmAddCenovuPonuku("Kruh", idv, zak, "50x20", 2));
                Assert.Equal("50x20", T.C<TextBox>(f, "tbRozmery").Text);
                T.C<ComboBox>(f, "cbMaterial1").Text = "Oceľ";
                T.C<NumericUpDown>(f, "nudPocet").Value = 30;
                T.C<Button>(f, "btnOK").PerformClick();
                f.Dispose();
                Assert.Equal("", NewDopyt("Cenová ponuka", "CP-1", 30));
            });
            var n = T.Q("SELECT * FROM pohladnacenovanie WHERE IDVyrobokNac = " + idv).Rows[0];
            Assert.Equal("Prijatá|Oceľ|30|Drarivel Admin", n["Status"] + "|" + n["Materiál č.1"] + "|" + n["Počet naceňovaných kusov"] + "|" + n["Meno"]);
            var p = T.Q("SELECT * FROM pohladdopyty WHERE CisloOBJ = 'CP-1' AND IDVyrobok = " + idv).Rows[0];
            Assert.Equal("Prijatá|Prijatá|" + n["IDNacenovanie"], p["StatusDopytu"] + "|" + p["Status"] + "|" + p["IDNacenovanie"]);
        }

        [Fact]
        public void EditCenovuPonuku_EditsPrijata_RefusesNacenena()
        {
            int prijata = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Materiál č.1`, `Počet naceňovaných kusov`) VALUES (" + idv + ", 'Prijatá', CURDATE(), 'A', 5)");
            int nacenena = T.Exec("INSERT INTO `tab-nacenovanie` (IDVyrobokNac, Status, `Dátum prijatia`, `Materiál č.1`, `Počet naceňovaných kusov`) VALUES (" + idv + ", 'Nacenená', CURDATE(), 'B', 7)");
            T.Ui(() =>
            {
                foreach (int id in new[] { nacenena, prijata })
                {
                    var f = T.Show(new frmEditCenovuPonuku(idv));
                    var g = T.C<DataGridView>(f, "dgvNacenovania");
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["IDNacenovanie"].Value == id).Cells[0];
                    T.C<NumericUpDown>(f, "nudPocet").Value = 9;
                    var msg = T.Modal(() => T.C<Button>(f, "btnOK").PerformClick());
                    Assert.Equal(id == nacenena ? "|Záznam bol nacenený, nedá sa editovať!" : null, msg.SingleOrDefault());
                    f.Close(); f.Dispose();
                }
            });
            Assert.Equal("A|9", T.Scalar("SELECT CONCAT(`Materiál č.1`, '|', `Počet naceňovaných kusov`) FROM `tab-nacenovanie` WHERE IDNacenovanie = " + prijata));
            Assert.Equal("B|7", T.Scalar("SELECT CONCAT(`Materiál č.1`, '|', `Počet naceňovaných kusov`) FROM `tab-nacenovanie` WHERE IDNacenovanie = " + nacenena));
        }

        [Fact]
        public void PridatVyrobok_RequiresName_SavesProductOfCustomer_EditVyrobokUpdatesIt()
        {
            T.Ui(() =>
            {
                var f = T.Show(new frmPridatVyrobok(zak));
                Assert.Equal("|Zadajte názov výrobku!", T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()).Single());
                T.C<TextBox>(f, "tbNazov").Text = "Štvorec";
                T.C<TextBox>(f, "tbRozmer1").Text = "40";
                T.C<TextBox>(f, "tbRozmer2").Text = "30";
                T.C<NumericUpDown>(f, "nudSegmenty").Value = 3;
                T.C<Button>(f, "btnOK").PerformClick();
                f.Dispose();
                int id = Convert.ToInt32(T.Scalar("SELECT IDVyrobok FROM tabvyrobok WHERE NazovVyrobku = 'Štvorec' AND Zakaznik = '" + zak + "'"));
                var e = T.Show(new frmEditVyrobok(id.ToString()));
                Assert.Equal("40x30", T.C<TextBox>(e, "tbSpojene").Text);
                T.C<TextBox>(e, "tbAlias").Text = "S1";
                T.C<Button>(e, "btnOK").PerformClick();
                e.Dispose();
            });
            Assert.Equal("40x30|3|S1", T.Scalar("SELECT CONCAT(SpojeneRozmery, '|', PocetSegmentov, '|', Alias) FROM pohladvyrobok WHERE NazovVyrobku = 'Štvorec' AND Zakaznik = '" + zak + "'"));
        }
    }
}
