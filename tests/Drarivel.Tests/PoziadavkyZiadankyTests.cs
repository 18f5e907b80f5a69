/*
 * Drives two pages of frmMain. On the requests page (tabPage18) it covers paging, new entries,
 * status buttons and a filter. On the requisition page (tabPage19) it covers the button set
 * enabled per status, approval and ordering steps, date entry by calendar, filters and search, the
 * multi-requisition entry form, drawings and the DOPYT/OBJEDNÁVKA printouts. The constructor adds
 * one company, Z inserts requisitions for it, and Dispose deletes drawings, requisitions,
 * companies, auxiliary values and requests that carry the prefix U. Vyber selects a row as a user
 * would, and Q reads stored values back as strings.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Požiadavky/Pripomienky (tabPage18) and Žiadankový systém (tabPage19), through frmMain.</summary>
    public class PoziadavkyZiadankyTests : IDisposable
    {
        /// <summary>
        /// New for each test instance; every name these tests write starts with it.
        /// </summary>
        readonly string U = "TEST-ziad-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int idf;

        public PoziadavkyZiadankyTests()
        {
            // idf goes into each requisition's Firma column as text and is expected in the company
            // box as "name   (idf)".
            idf = T.Exec("INSERT INTO tabfirmy (FirmaMeno, FirmaUlica, FirmaMesto) VALUES ('" + U + "-F (SK)', 'Hlavná', 'Žilina')");
        }

        public void Dispose()
        {
            // Drawings are deleted first, because their requisitions are found by name, which only
            // works while those rows still exist.
            T.Exec("DELETE FROM tabziadankanakres WHERE IDZiadanka IN (SELECT IDZiadanka FROM tabziadanka WHERE `Názov` LIKE '" + U + "%')");
            T.Exec("DELETE FROM tabziadanka WHERE `Názov` LIKE '" + U + "%'");
            T.Exec("DELETE FROM tabfirmy WHERE FirmaMeno LIKE '" + U + "%'");
            T.Exec("DELETE FROM tabpomocnychudajov WHERE Hodnota LIKE '" + U + "%'");
            T.Exec("DELETE FROM tabpoziadavky WHERE Poziadavka LIKE '" + U + "%'");
        }

        /// <summary>
        /// By default the row is Prijatá, belongs to user 1 and has Status "True"; "False" marks a
        /// row the default list hides. Every row gets type M8, note VP, deadline 2091-05-01, 3
        /// pieces, 1.5 kg and price 12.5, and the result is what the tests pass to Vyber, Je and Q.
        /// </summary>
        int Z(string n, string st = "Prijatá", int user = 1, string status = "True") => T.Exec("INSERT INTO tabziadanka (`Dátum zadania`, `Status žiadanky`, Status, `Názov`, Typ, Firma, " +
            "`Poznámka`, `Termín`, `Počet kusov`, IDUser, `Množstvo`, Jednotka, Cena) VALUES (CURDATE(), '" + st + "', '" + status + "', '" + U + n + "', 'M8', '" + idf + "', 'VP', '2091-05-01', 3, " + user + ", 1.5, 'kg', 12.5)");

        /// <summary>
        /// Convert.ToString gives "" for NULL, which the checks rely on for dates never set; dates
        /// and decimals come out in the current culture.
        /// </summary>
        static string Q(int id, string col) => Convert.ToString(T.Scalar("SELECT `" + col + "` FROM tabziadanka WHERE IDZiadanka = " + id));

        static DataGridView G(frmMain main) => T.C<DataGridView>(main, "dataGridView16");

        /// <summary>
        /// Equals compares the boxed cell with an int, so it matches only while the column holds
        /// Int32 values.
        /// </summary>
        static bool Je(frmMain main, int id) => G(main).Rows.Cast<DataGridViewRow>().Any(r => r.Cells["IDZiadanka"].Value.Equals(id));

        // a user's click on the requisition's row (the one row then selected), then on the button
        static void Vyber(frmMain main, int id, string button = null)
        {
            var g = G(main);
            T.Click(g, T.Row(g, "IDZiadanka", id), "Názov");
            // Exactly one selected row, the chosen one, must follow the click, so the buttons act
            // on that row.
            Assert.Equal(new object[] { id }, g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["IDZiadanka"].Value));
            if (button != null) T.C<Button>(main, button).PerformClick();
            T.Pump(50);
        }

        static byte[] Png(int w, int h)
        {
            using (var bmp = new Bitmap(w, h)) using (var ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Png); return ms.ToArray(); }
        }

        static void PickFile(Form dlg, string path)
        {
            // Puts the path into the dialog's one editable combo box and presses its Open button,
            // both found among the dialog's own controls.
            dlg.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dlg.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        }

        [Fact]
        public void Poziadavky_ZoznamStrankovanieFilterNovaAStatusy()
        {
            // seq_1_to_60 yields the numbers 1 to 60, giving 60 requests named with suffixes -1 to
            // -60.
            T.Exec("INSERT INTO tabpoziadavky (Poziadavka, StatusPoziadavky, DatumZadania, Uzivatel) SELECT CONCAT('" + U + "-', seq), 'Zadaná', CURDATE(), 'x' FROM seq_1_to_60");
            T.Main(main =>
            {
                T.Page(main, "tabPage18");
                var g = T.C<DataGridView>(main, "dataGridView14");
                int id(string p) => Convert.ToInt32(T.Scalar("SELECT IDPoziadavka FROM tabpoziadavky WHERE Poziadavka = '" + U + p + "'"));
                T.Row(g, "IDPoziadavka", id("-60"));
                // Page 1 must hold -60 and exactly intPocetNaStranu rows, and page 2 starts with
                // row 60 − intPocetNaStranu; with 25 per page, for example, page 1 holds -60 to
                // -36 and page 2 starts at -35.
                Assert.Equal(classSQL.intPocetNaStranu, g.Rows.Count);
                T.C<NumericUpDown>(main, "numericUpDown23").Value = 2;
                T.Row(g, "IDPoziadavka", id("-" + (60 - classSQL.intPocetNaStranu)));
                T.C<NumericUpDown>(main, "numericUpDown23").Value = 1;

                T.C<Button>(main, "button104").PerformClick();
                // button109 stays disabled until textBox36 has text; saving hides panel45 and puts
                // the new request in row 0.
                Assert.False(T.C<Button>(main, "button109").Enabled);
                T.C<TextBox>(main, "textBox36").Text = U + "-nova";
                T.C<Button>(main, "button109").PerformClick();
                Assert.False(T.C<Panel>(main, "panel45").Visible);
                Assert.Equal(0, T.Row(g, "Poziadavka", U + "-nova"));
                // Each entry is button|suffix|expected status; -60, which is never touched, must
                // stay Zadaná.
                foreach (var b in new[] { "button103|-59|Čiastočne dokončená", "button106|-58|Dokončená", "button107|-57|Zrušená" })
                {
                    var c = b.Split('|');
                    T.Click(g, T.Row(g, "IDPoziadavka", id(c[1])), "Poziadavka");
                    T.C<Button>(main, c[0]).PerformClick();
                    Assert.Equal(c[2], T.Scalar("SELECT StatusPoziadavky FROM tabpoziadavky WHERE IDPoziadavka = " + id(c[1])));
                }
                Assert.Equal("Zadaná", T.Scalar("SELECT StatusPoziadavky FROM tabpoziadavky WHERE IDPoziadavka = " + id("-60")));
                T.C<CheckBox>(main, "checkBox55").Checked = false;
                // With checkBox55 cleared, the Zrušená request -57 is gone while the Dokončená
                // request -58 stays.
                Assert.Throws<InvalidOperationException>(() => T.Row(g, "IDPoziadavka", id("-57")));
                T.Row(g, "IDPoziadavka", id("-58"));
                main.Height = 200; // a window too low for one row, then a filter
                T.Pump();
                T.C<CheckBox>(main, "checkBox55").Checked = true;
                // Turning the filter back on in the low window must still leave exactly one row in
                // the grid.
                Assert.Equal(1, g.Rows.Count);
            });
            var r = T.Q("SELECT * FROM tabpoziadavky WHERE Poziadavka = '" + U + "-nova'").Rows[0];
            // The new request is Zadaná, dated today, and its user field holds the logged-in
            // user's name with a leading space.
            Assert.Equal("Zadaná| Admin Drarivel|" + DateTime.Today, r["StatusPoziadavky"] + "|" + r["Uzivatel"] + "|" + r["DatumZadania"]);
        }

        [Fact]
        public void Ziadanky_TlacidlaPodlaVybranehoRiadku()
        {
            // Each status maps to a 13-character mask of enabled buttons, in the order of the
            // button numbers listed in stav; Prijatá 1111000000000, for example, enables only 128,
            // 129, 123 and 124, Vybavená only 125, and Nevybavená none.
            var stavy = new[] { "Prijatá|1111000000000", "Zamietnutá|0010000000000", "Schválená|0001110010000", "Dopyt odoslaný|0000111010100",
                "Objednávka odoslaná|0000011110110", "Potvrdená|0000001110100", "Tovar doručený|0000000101111", "Vybavená|0000000000001", "Nevybavená|0000000000000" };
            var ids = stavy.Select(s => Z("-" + s.Split('|')[0], s.Split('|')[0])).ToList();
            T.Main(main =>
            {
                T.Page(main, "tabPage19");
                var g = G(main);
                Action stav = () =>
                {
                    // stav needs exactly one selected row and compares the expected mask for that
                    // row's status with the actual Enabled flags.
                    Assert.Single(g.SelectedRows);
                    string st = g.SelectedRows[0].Cells["Status žiadanky"].Value.ToString();
                    Assert.Equal(stavy.Single(s => s.StartsWith(st + "|")), st + "|" + string.Concat(new[] { 128, 129, 123, 124, 173, 172, 152, 174, 175, 156, 157, 126, 125 }
                        .Select(b => T.C<Button>(main, "button" + b).Enabled ? "1" : "0")));
                };
                // The first check is for whatever row is selected when the page opens.
                stav();
                for (int i = 0; i < ids.Count; i++)
                {
                    Vyber(main, ids[i]);
                    stav();
                }
                // Approving ids[0] changes its status, and the buttons must follow the new status
                // without another click.
                Vyber(main, ids[0], "button123");
                stav();
                T.Click(g, 0, "Názov");
                stav();
            });
        }

        [Fact]
        public void Ziadanky_SchvalitZamietnutAStatusy()
        {
            // a, b and c start as Prijatá, d and e as Schválená, and f as Tovar doručený.
            int a = Z("-a"), b = Z("-b"), c = Z("-c"), d = Z("-d", "Schválená"), e = Z("-e", "Schválená"), f = Z("-f", "Tovar doručený");
            T.Main(main =>
            {
                T.Page(main, "tabPage19");
                Vyber(main, a, "button123");
                Vyber(main, b, "button124");
                Vyber(main, d, "button173");
                Vyber(main, e, "button172");
                Vyber(main, d, "button152");
                // dateTimePicker6 with button153 serves more than one date: after button152 it
                // fills d's Potvrdený dátum, and after button174 e's Dátum prijatia, as the stored
                // values show.
                T.C<DateTimePicker>(main, "dateTimePicker6").Value = new DateTime(2090, 2, 3);
                T.C<Button>(main, "button153").PerformClick();
                Vyber(main, e, "button174");
                T.C<DateTimePicker>(main, "dateTimePicker6").Value = new DateTime(2090, 4, 5);
                T.C<Button>(main, "button153").PerformClick();
                Vyber(main, e, "button126");
                Vyber(main, d, "button175");
                // textBox12 with button159 likewise writes Číslo objednávky after button175 and
                // Faktúra after button156.
                T.C<TextBox>(main, "textBox12").Text = "OBJ-7";
                T.C<Button>(main, "button159").PerformClick();
                Vyber(main, d, "button157");
                T.C<NumericUpDown>(main, "numericUpDown30").Value = 44.5m;
                T.C<Button>(main, "button161").PerformClick();
                Vyber(main, f, "button156");
                T.C<TextBox>(main, "textBox12").Text = "FA-9";
                T.C<Button>(main, "button159").PerformClick();
                Vyber(main, f, "button125");
            });
            string dnes = DateTime.Today.ToString();
            Assert.Equal("Schválená|" + dnes + "| Drarivel Admin", Q(a, "Status žiadanky") + "|" + Q(a, "Dátum schválenia") + "|" + Q(a, "Schválil(a)"));
            Assert.Equal("Zamietnutá|" + dnes, Q(b, "Status žiadanky") + "|" + Q(b, "Dátum schválenia"));
            // c had no action, so it is still Prijatá with no approval date.
            Assert.Equal("Prijatá|", Q(c, "Status žiadanky") + "|" + Q(c, "Dátum schválenia"));
            // d's steps end in Potvrdená with today's send date, the chosen confirmed date, OBJ-7
            // and 44.50; Replace turns a decimal comma into a dot so the price compares in any
            // culture.
            Assert.Equal("Potvrdená|" + dnes + "|" + new DateTime(2090, 2, 3) + "|OBJ-7|44.50", string.Join("|", new[] { "Status žiadanky", "Dátum odoslania", "Potvrdený dátum", "Číslo objednávky", "Cena" }.Select(x => Q(d, x))).Replace(",", "."));
            Assert.Equal("Vybavená|" + dnes + "|" + new DateTime(2090, 4, 5) + "|" + dnes, string.Join("|", new[] { "Status žiadanky", "Dátum odoslania", "Dátum prijatia", "Dátum vybavenia" }.Select(x => Q(e, x))));
            // f ends Nevybavená after button125, yet Dátum vybavenia is still set to today.
            Assert.Equal("Nevybavená|FA-9|" + dnes, Q(f, "Status žiadanky") + "|" + Q(f, "Faktúra") + "|" + Q(f, "Dátum vybavenia"));
        }

        [Fact]
        public void Ziadanky_DatumPravymKlikom()
        {
            int a = Z("-a", "Schválená"), b = Z("-b", "Schválená");
            var den = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 15);
            T.Main(main =>
            {
                T.Page(main, "tabPage19");
                var g = G(main);
                // A right click on a's Potvrdený dátum cell is expected to place one
                // MonthCalendar.Calendar on the main form; choosing the day removes it and writes
                // the date into both the cell and the database.
                T.Click(g, T.Row(g, "IDZiadanka", a), "Potvrdený dátum", MouseButtons.Right);
                T.Day(main.Controls.OfType<MonthCalendar.Calendar>().Single(), den);
                Assert.Empty(main.Controls.OfType<MonthCalendar.Calendar>());
                Assert.Equal(den.ToString(), g.Rows[T.Row(g, "IDZiadanka", a)].Cells["Potvrdený dátum"].Value.ToString());
            });
            Assert.Equal(den.ToString(), Q(a, "Potvrdený dátum"));
            // b was never clicked and keeps an empty confirmed date.
            Assert.Equal("", Q(b, "Potvrdený dátum"));
        }

        [Fact]
        public void Ziadanky_ZoznamFilterHladanieVymazane()
        {
            // a is Prijatá of user 1, b is Zamietnutá, c has Status "False", and d belongs to user
            // 2.
            int a = Z("-a"), b = Z("-b", "Zamietnutá"), c = Z("-c", "Prijatá", 1, "False"), d = Z("-d", "Prijatá", 2);
            T.Main(main =>
            {
                T.Page(main, "tabPage19");
                var g = G(main);
                // By default the list shows a and b but neither c (Status False) nor d (another
                // user).
                Assert.True(Je(main, a) && Je(main, b) && !Je(main, c) && !Je(main, d));
                Assert.False(g.Columns["IDZiadanka"].Visible);
                // Clearing checkBox66 hides Zamietnutá; setting checkBox64 and checkBox63 brings c
                // and d into the list.
                T.C<CheckBox>(main, "checkBox66").Checked = false;
                Assert.True(Je(main, a) && !Je(main, b));
                T.C<CheckBox>(main, "checkBox64").Checked = true;
                T.C<CheckBox>(main, "checkBox63").Checked = true;
                Assert.True(Je(main, c) && Je(main, d));
                T.Click(g, -1, "Názov");
                // A click at row -1 of the Názov column sets the search label to that column, so
                // textBox38 then searches names and leaves only d.
                Assert.Equal("Názov", T.C<Label>(main, "label174").Text);
                T.C<TextBox>(main, "textBox38").Text = U + "-d";
                Assert.Equal(new object[] { d }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IDZiadanka"].Value));
            });
        }

        [Fact]
        public void Ziadanky_NovaEditovatZmazat()
        {
            // A 16×8 PNG in the temp folder is the drawing picked both in the new form and in the
            // edit form.
            string file = Path.Combine(Path.GetTempPath(), U + ".png");
            File.WriteAllBytes(file, Png(16, 8));
            int vzor = Z("-Vzor"), ed = Z("-ed"), zm = Z("-zm"), posledna = Z("-x");
            T.Main(main =>
            {
                T.Page(main, "tabPage19");
                System.Collections.Generic.List<string> seen = null;
                T.Modal(() => T.C<Button>(main, "button122").PerformClick(), f =>
                {
                    // Three clicks on button1 are expected to give panels named "1", "2" and "3",
                    // one for each new requisition.
                    for (int i = 0; i < 3; i++) T.C<Button>(f, "button1").PerformClick();
                    Panel p1 = T.C<Panel>(f, "1"), p2 = T.C<Panel>(f, "2"), p3 = T.C<Panel>(f, "3");
                    T.C<TextBox>(p1, "tbNazov").Text = U + "-Vzo";
                    Assert.Equal(U + "-F (SK)   (" + idf + ")", T.C<TextBox>(p1, "tbFirma").Text);
                    T.C<NumericUpDown>(p1, "nudPocet").Value = 5;
                    T.C<NumericUpDown>(p1, "nudMnozstvo").Value = 2.5m;
                    // Cancelling the unit dialog must not store its text, which is checked at the
                    // end by a count of 0.
                    T.Modal(() => T.C<Button>(p1, "btnJednotka").PerformClick(), m => { T.C<TextBox>(m, "tbHodnota").Text = U + "zrus"; T.C<Button>(m, "btnCancel").PerformClick(); });
                    T.Modal(() => T.C<Button>(p1, "btnJednotka").PerformClick(), m =>
                    {
                        // OK with an empty value is refused; U + "kg" is then accepted and becomes
                        // the unit.
                        Assert.Contains(T.Modal(() => T.C<Button>(m, "btnOK").PerformClick()), s => s.EndsWith("|Zadajte hodnotu!"));
                        T.C<TextBox>(m, "tbHodnota").Text = U + "kg";
                        T.C<Button>(m, "btnOK").PerformClick();
                    });
                    T.Modal(() => T.C<Button>(p1, "btnAddPicture").PerformClick(), m => PickFile(m, file));
                    T.C<TextBox>(p2, "tbNazov").Text = U + "-Druha";
                    T.C<TextBox>(p2, "tbFirma").Text = U + "-NovaN";
                    // Panel 2 is cancelled and then confirmed again, and is saved with a company
                    // name that did not exist; the first message on saving reports that company as
                    // added.
                    T.C<Button>(p2, "btnCancel").PerformClick();
                    T.C<Button>(p2, "btnOK").PerformClick();
                    T.C<TextBox>(p3, "tbNazov").Text = U + "-Zrusena";
                    // Panel 3 stays cancelled and is stored with Status "False".
                    T.C<Button>(p3, "btnCancel").PerformClick();
                    T.Modal(() => T.C<Button>(f, "button5").PerformClick(), m =>
                    {
                        T.C<TextBox>(m, "NázovFirmy").Text = U + "-Pridana";
                        T.C<Button>(m, "button4").PerformClick();
                    });
                    // button6 saves all panels, and the last expected message confirms the insert.
                    seen = T.Modal(() => T.C<Button>(f, "button6").PerformClick());
                });
                Assert.Equal("|Žiadanky vložené do systému!", seen.Last());
                Assert.StartsWith("|Nová firma s názvom '" + U + "-NovaN' bola pridaná!", seen[0]);
                T.Row(G(main), "Názov", U + "-Vzo");

                // On a Prijatá row, button128 opens the edit form, whose title must end with the
                // status.
                T.Modal(() => Vyber(main, ed, "button128"), f =>
                {
                    Assert.EndsWith("Status žiadanky: Prijatá", f.Text);
                    T.C<TextBox>(f, "tbNazov").Text = U + "-ed2";
                    T.C<TextBox>(f, "tbFirma").Text = U + "-NovaE";
                    T.C<NumericUpDown>(f, "nudPocet").Value = 7;
                    T.Modal(() => T.C<Button>(f, "btnAddPicture").PerformClick(), m => PickFile(m, file));
                    T.Modal(() => T.C<Button>(f, "btnOK").PerformClick());
                });
                // The renamed row keeps the id ed, so the edit updated the existing row rather
                // than adding one.
                Assert.Equal(ed, G(main).Rows[T.Row(G(main), "Názov", U + "-ed2")].Cells["IDZiadanka"].Value);
                // btnZamietnut in the edit form asks for confirmation; after Yes the row leaves
                // the list and is stored with Status "False".
                seen = T.Modal(() => Vyber(main, zm, "button128"), f =>
                    Assert.Equal(new[] { "Mazanie...|Naozaj vymazať žiadanku?" }, T.Modal(() => T.C<Button>(f, "btnZamietnut").PerformClick(), m => T.Answer(m, DialogResult.Yes))));
                Assert.False(Je(main, zm));
                // button129 also removes vzor from the list; its Status is expected as "false" in
                // lower case, unlike the "False" written by the edit form.
                Vyber(main, vzor, "button129");
                Assert.False(Je(main, vzor));
                // Opening posledna and pressing OK without changes must keep Status "True" and
                // firm idf.
                T.Modal(() => Vyber(main, posledna, "button128"), f => T.Modal(() => T.C<Button>(f, "btnOK").PerformClick()));
            });
            File.Delete(file);
            var r = T.Q("SELECT * FROM tabziadanka WHERE `Názov` = '" + U + "-Vzo'").Rows[0];
            // Typ M8, Poznámka VP and firm idf were never entered in panel 1, yet the new row must
            // hold them, the same values Z writes; InvariantCulture keeps 2.50 with a dot.
            Assert.Equal("Prijatá|True|" + idf + "|M8|VP|5|2.50|" + U + "kg|1", string.Join("|", new[] { "Status žiadanky", "Status", "Firma", "Typ", "Poznámka", "Počet kusov", "Množstvo", "Jednotka", "IDUser" }
                .Select(x => Convert.ToString(r[x], System.Globalization.CultureInfo.InvariantCulture))));
            // The picked file's bytes must be stored unchanged; the comparison relies on Png(16,
            // 8) producing the same bytes again.
            Assert.Equal(Png(16, 8), (byte[])T.Scalar("SELECT NakresData FROM tabziadankanakres WHERE IDZiadanka = " + r["IDZiadanka"]));
            Assert.Equal(T.Scalar("SELECT IDFirma FROM tabfirmy WHERE FirmaMeno = '" + U + "-NovaN'").ToString(), T.Scalar("SELECT Firma FROM tabziadanka WHERE `Názov` = '" + U + "-Druha'"));
            Assert.Equal("False", T.Scalar("SELECT Status FROM tabziadanka WHERE `Názov` = '" + U + "-Zrusena'"));
            Assert.Equal(1L, T.Scalar("SELECT COUNT(*) FROM tabfirmy WHERE FirmaMeno = '" + U + "-Pridana'"));
            Assert.Equal(0L, T.Scalar("SELECT COUNT(*) FROM tabpomocnychudajov WHERE Hodnota = '" + U + "zrus'"));
            // The edit stored 7 pieces and the id of the company it created, named U + "-NovaE".
            Assert.Equal("7|" + T.Scalar("SELECT IDFirma FROM tabfirmy WHERE FirmaMeno = '" + U + "-NovaE'"), Q(ed, "Počet kusov") + "|" + Q(ed, "Firma"));
            Assert.Equal(Png(16, 8), (byte[])T.Scalar("SELECT NakresData FROM tabziadankanakres WHERE IDZiadanka = " + ed));
            Assert.Equal("False|false|True|" + idf, Q(zm, "Status") + "|" + Q(vzor, "Status") + "|" + Q(posledna, "Status") + "|" + Q(posledna, "Firma"));
        }

        [Fact]
        public void Ziadanky_NakresZobrazitZmazat()
        {
            int a = Z("-a"), b = Z("-b"), c = Z("-c");
            // a gets a 20×10 PNG, c gets a few bytes that the viewer shows without an image, and b
            // gets no drawing.
            T.Exec("INSERT INTO tabziadankanakres (IDZiadanka, NakresData) VALUES (" + a + ", 0x" + BitConverter.ToString(Png(20, 10)).Replace("-", "") + "), (" + c + ", 0x255044462D)");
            T.Main(main =>
            {
                T.Page(main, "tabPage19");
                Size videne = Size.Empty;
                T.Modal(() => Vyber(main, a, "button135"), f => videne = T.C<PictureBox>(f, "pictureBox1").Image.Size);
                Assert.Equal(new Size(20, 10), videne);
                // After a drawing has been shown, button135 is expected to turn Coral.
                Assert.Equal(Color.Coral, T.C<Button>(main, "button135").BackColor);
                bool info = false;
                // For c the viewer must show lblInfo and no image.
                T.Modal(() => Vyber(main, c, "button135"), f => info = T.C<Label>(f, "lblInfo").Visible && T.C<PictureBox>(f, "pictureBox1").Image == null);
                Assert.True(info);
                T.Modal(() => Vyber(main, a, "button128"), f =>
                {
                    // The edit form's picture button is expected to show a's current 20×10
                    // drawing; adding its size to the earlier 20×10 gives 40×20.
                    T.Modal(() => T.C<Button>(f, "btnAddPicture").PerformClick(), m => videne = T.C<PictureBox>(m, "pictureBox1").Image.Size + videne);
                    T.C<Button>(f, "btnDeletePicture").PerformClick();
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(new Size(40, 20), videne);
                // Deleting the drawing and saving sets the Nákres column to "Nie"; b, which has no
                // drawing, gives only the message.
                Assert.Equal("Nie", G(main).Rows[T.Row(G(main), "IDZiadanka", a)].Cells["Nákres"].Value);
                Assert.Equal(new[] { "|K tejto žiadanke nebol priradený nákres!" }, T.Modal(() => Vyber(main, b, "button135")));
            });
        }

        [Fact]
        public void Ziadanky_FormularTlacAPdf()
        {
            int a = Z("-R1"), b = Z("-R2"), c = Z("-R3");
            // Each entry holds the page button, the print button, the heading expected in the PDF,
            // the requisition to print and the one that must not appear.
            foreach (var t in new[] { "button155|button163|DOPYT|-R2|-R3", "button130|button164|OBJEDNÁVKA|-R3|-R2" })
            {
                var x = t.Split('|');
                DateTime od = DateTime.Now.AddSeconds(-1);
                string adresat = "";
                T.Main(main =>
                {
                    T.Page(main, "tabPage19");
                    Vyber(main, x[3] == "-R2" ? b : c);
                    // The button is enabled by hand so that its panel can be reached at all.
                    T.C<Button>(main, x[0]).Enabled = true; // the state table keeps Tlačiť / Exportovať PDF disabled for every status
                    T.C<Button>(main, x[0]).PerformClick();
                    Assert.True(T.C<Panel>(main, "panel62").Visible);
                    var seen = T.Modal(() => T.C<Button>(main, x[1]).PerformClick(), f =>
                    {
                        adresat = T.C<TextBox>(f, "tbAdresat").Text;
                        // The 45 filler lines push the note's marker past the remaining space on
                        // the page, and the PDF must still contain it.
                        T.C<TextBox>(f, "tbPoznamka").Text = string.Concat(Enumerable.Repeat("riadok\r\n", 45)) + U + "-pozn"; // lower than the page's rest
                        T.C<Button>(f, "btnOK").PerformClick();
                    });
                    Assert.Single(seen);
                });
                // The addressee, captured inside the dialog, must have been prefilled with the
                // company name.
                Assert.Contains(U + "-F", adresat);
                string s = T.Pdf(od, U + x[3]);
                // The PDF must carry the heading, the company and its street, the printed name,
                // the unit, the deadline 2091-05-01 as 01.05.2091, the note's marker and the
                // author line, while the other requisition must not appear.
                foreach (string h in new[] { x[2], U + "-F", "Hlavná", U + x[3], "kg", "01.05.2091", U + "-pozn", "Vypracoval(a): Admin Drarivel" })
                    Assert.Contains(h, s);
                Assert.DoesNotContain(U + x[4], s);
            }
        }
    }
}
