/*
 * Exercises the settings page of frmMain: editing users and their access bits, adding a user,
 * importing, exporting and deleting stored forms, and the IP and SQL-limit controls. Rows carry
 * the per-instance prefix p, which Dispose uses to delete the users and forms after each test.
 * Klik imitates a user's click, including on controls that have no PerformClick. Subor drives
 * frmMain's file dialogs through private fields read by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Nastavenia (tpNastavenia), through frmMain.</summary>
    public class NastaveniaTests : IDisposable
    {
        /// <summary>
        /// Unique per instance; test users carry it in Priezvisko or Meno, and test forms in
        /// NazovSuboru.
        /// </summary>
        readonly string p = "TEST-nast-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Selects private instance members, both for Control.OnClick and for the dialog fields.
        /// </summary>
        const BindingFlags F = BindingFlags.Instance | BindingFlags.NonPublic;

        public void Dispose()
        {
            T.Exec("DELETE FROM tabusers WHERE Priezvisko LIKE '" + p + "%' OR Meno LIKE '" + p + "%'");
            T.Exec("DELETE FROM tabformular WHERE NazovSuboru LIKE '" + p + "%'");
        }

        // a user's click: the control takes the focus, then its Click (a check box toggles)
        static void Klik(Control c)
        {
            c.Focus(); T.Pump(50);
            // CheckBox and Label have no PerformClick, so the protected Control.OnClick is invoked
            // by reflection; on a check box this toggles Checked just as a real click does.
            if (c is Button) ((Button)c).PerformClick(); else typeof(Control).GetMethod("OnClick", F).Invoke(c, new object[] { EventArgs.Empty });
            T.Pump();
        }

        // a user's choice in the program's open/save dialog: types the path and clicks Open/Save
        static void Subor(frmMain main, string dialog, Form f, string path)
        {
            // Reads the frmMain field named by dialog, then the FileDialog's private file-name box
            // and Open/Save button; if the runtime's FileDialog lacks a field of that name,
            // GetField returns null and the following GetValue throws.
            var d = (FileDialog)typeof(frmMain).GetField(dialog, F).GetValue(main);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", F).GetValue(d)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", F).GetValue(d)).PerformClick();
        }

        [Fact]
        public void Users_are_shown_on_a_click_edited_with_their_access_boxes_and_added()
        {
            // Boris is the list's first row (ORDER BY priezvisko), the row a click leaves unselected under Mono
            T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Titul, Heslo, PristupovePrava, Status, Zaradenie) VALUES ('Anna', '" + p + "-Z', '', 'a', 1, 'Aktívny', 'Výroba'), ('Boris', '" + p + "-B', 'Ing.', 'b', 5, 'Neaktívny', 'Administratíva')");
            T.Main(main =>
            {
                T.Page(main, "tpNastavenia");
                T.C<TextBox>(main, "textBox50").Text = "<ADMIN_UNLOCK_CODE>";
                // Typing the code into textBox50 and pressing button196 is expected to enable
                // groupBox1, which holds the user editor.
                Klik(T.C<Button>(main, "button196"));
                Assert.True(T.C<GroupBox>(main, "groupBox1").Enabled);
                var g = T.C<DataGridView>(main, "dataGridView2");
                T.Click(g, T.Row(g, "Priezvisko", p + "-B"), "Meno");
                // The four text boxes show first name, surname, title and an empty password box;
                // the two labels show status and placement.
                Assert.Equal("Boris|" + p + "-B|Ing.||Neaktívny|Administratíva", string.Join("|", new[] { "textBox46", "textBox47", "textBox48", "textBox49" }.Select(n => T.C<TextBox>(main, n).Text))
                    + "|" + T.C<Label>(main, "label222").Text + "|" + T.C<Label>(main, "label223").Text);
                // Rights 5 = 1 + 4 tick checkBox74 and checkBox76, while checkBox75 and checkBox79
                // stay clear.
                Assert.Equal(new[] { true, false, true, false }, new[] { "checkBox74", "checkBox75", "checkBox76", "checkBox79" }.Select(n => T.C<CheckBox>(main, n).Checked));
                T.C<TextBox>(main, "textBox46").Text = "Bohuš";
                Klik(T.C<CheckBox>(main, "checkBox85"));
                // Clicking the status label toggles it from Neaktívny to Aktívny.
                Klik(T.C<Label>(main, "label222"));
                Klik(T.C<CheckBox>(main, "checkBox89"));
                T.C<TextBox>(main, "textBox49").Text = "nove";
                Klik(T.C<Button>(main, "button195"));
                // 1049093 = 5 + 512 + 1048576: the two clicked boxes add 2^9 and 2^20 to the
                // original bits, and the new name and status are saved with them.
                Assert.Equal("Bohuš|1049093|Aktívny", T.Scalar("SELECT CONCAT(Meno, '|', PristupovePrava, '|', Status) FROM tabusers WHERE Priezvisko = '" + p + "-B'"));
                string hash = (string)T.Scalar("SELECT Heslo FROM tabusers WHERE Priezvisko = '" + p + "-B'");
                // The new password is stored hashed; classGlobal.OverHeslo must accept "nove"
                // against the stored value.
                Assert.True(classGlobal.OverHeslo("nove", hash), hash);
                T.Click(g, T.Row(g, "Priezvisko", p + "-B"), "Meno");
                Assert.True(T.C<CheckBox>(main, "checkBox89").Checked);
                // After reselecting the user the password box is empty, so saving again must leave
                // the stored hash unchanged.
                Assert.Equal("", T.C<TextBox>(main, "textBox49").Text);
                Klik(T.C<Button>(main, "button195"));
                Assert.Equal(hash, T.Scalar("SELECT Heslo FROM tabusers WHERE Priezvisko = '" + p + "-B'"));
                Klik(T.C<Button>(main, "btnPridatUzivatela"));
                // A new user starts with the name NoveMeno; only checkBox75 gets ticked, so the
                // stored rights are 2 and the status stays Neaktívny.
                Assert.Equal("NoveMeno", T.C<TextBox>(main, "textBox46").Text);
                T.C<TextBox>(main, "textBox47").Text = p + "-C";
                Klik(T.C<CheckBox>(main, "checkBox75"));
                Klik(T.C<Button>(main, "button195"));
            });
            Assert.Equal("NoveMeno|2|Neaktívny", T.Scalar("SELECT CONCAT(Meno, '|', PristupovePrava, '|', Status) FROM tabusers WHERE Priezvisko = '" + p + "-C'"));
        }

        [Fact]
        public void Save_without_a_chosen_user_changes_nothing()
        {
            T.Exec("INSERT INTO tabusers (Meno, Priezvisko, PristupovePrava, Status) VALUES ('Cyril', '" + p + "-A', 1, 'Aktívny')");
            T.Main(main =>
            {
                T.Page(main, "tpNastavenia");
                T.C<TextBox>(main, "textBox50").Text = "<ADMIN_UNLOCK_CODE>";
                Klik(T.C<Button>(main, "button196"));
                var g = T.C<DataGridView>(main, "dataGridView2");
                // Nothing is selected after the unlock, so button195 has no user to save and the
                // row keeps its name.
                Assert.Empty(g.SelectedRows);
                Klik(T.C<Button>(main, "button195"));
                Assert.Equal("Cyril", T.Scalar("SELECT Meno FROM tabusers WHERE Priezvisko = '" + p + "-A'"));
            });
        }

        [Fact]
        public void Stored_forms_are_imported_by_file_name_exported_over_a_file_and_deleted()
        {
            string dir = Path.Combine(Path.GetTempPath(), p), subor = Path.Combine(dir, p + "-2.txt"), von = Path.Combine(dir, "von.txt");
            Directory.CreateDirectory(dir);
            File.WriteAllText(subor, "druhý formulár");
            // von starts longer than the content exported into it, so the exact match later shows
            // the export replaces the whole file rather than writing over its start.
            File.WriteAllText(von, "starý obsah, dlhší ako nový obsah súboru");
            int f1 = T.Exec("INSERT INTO tabformular (NazovSuboru, DataSuboru, PoznamkaFormulara) VALUES ('" + p + "-1.txt', 'prvý', '')");
            try
            {
                T.Main(main =>
                {
                    T.Page(main, "tpNastavenia");
                    T.C<TextBox>(main, "textBox45").Text = "3";
                    Klik(T.C<Button>(main, "button194"));
                    T.Modal(() => Klik(T.C<Button>(main, "btnPridatFrm")), f =>
                    {
                        // One handler serves both windows that btnPridatFrm opens: the note
                        // prompt, which has a single text box, and otherwise the open dialog,
                        // which gets subor.
                        if (f.Controls.OfType<TextBox>().Any()) { f.Controls.OfType<TextBox>().Single().Text = "poznámka"; f.AcceptButton.PerformClick(); }
                        else Subor(main, "openFileDialog1", f, subor);
                    });
                    // DataSuboru is converted to utf8mb4 so the stored bytes compare as text; the
                    // import keeps the file name and the typed note.
                    Assert.Equal("druhý formulár|poznámka", T.Scalar("SELECT CONCAT(CONVERT(DataSuboru USING utf8mb4), '|', PoznamkaFormulara) FROM tabformular WHERE NazovSuboru = '" + p + "-2.txt'"));
                    var g = T.C<DataGridView>(main, "dataGridView9");
                    T.Click(g, T.Row(g, "NazovSuboru", p + "-2.txt"), "NazovSuboru");
                    var seen2 = new System.Collections.Generic.List<string>();
                    T.Modal(() => Klik(T.C<Button>(main, "btnExportFrm")), f =>
                    {
                        // Saving onto the existing von raises an overwrite question, which is
                        // answered OK; its text must contain "already exists".
                        seen2 = T.Modal(() => Subor(main, "saveFileDialog1", f, von), m => T.Answer(m, DialogResult.OK));
                    });
                    Assert.Equal("druhý formulár", File.ReadAllText(von));
                    Assert.Contains("already exists", seen2.Single());
                    T.Click(g, T.Row(g, "IDFormulara", f1), "NazovSuboru");
                    Klik(T.C<Button>(main, "btnZmazatFrm"));
                    // After btnZmazatFrm the row f1 is gone from the grid, and after the window
                    // closes only the imported form remains under the prefix.
                    Assert.Throws<InvalidOperationException>(() => T.Row(g, "IDFormulara", f1));
                });
                Assert.Equal(p + "-2.txt", T.Scalar("SELECT GROUP_CONCAT(NazovSuboru) FROM tabformular WHERE NazovSuboru LIKE '" + p + "%'"));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void Ip_information_and_the_sql_limit()
        {
            T.Main(main =>
            {
                T.Page(main, "tpNastavenia");
                var seen = new[] { "button53", "button54", "button55", "button52" }.SelectMany(b => T.Modal(() => T.C<Button>(main, b).PerformClick())).ToList();
                Assert.Equal(new[] { "|localhost", "|localhost" }, seen.Take(2));
                // Substring(1) drops the leading bar before the address is parsed.
                Assert.True(System.Net.IPAddress.TryParse(seen[2].Substring(1), out _), seen[2]);
                Assert.Equal("|127.0.0.1", seen[3]);
                T.C<NumericUpDown>(main, "numericUpDown40").Value = 7;
                // Setting numericUpDown40 is expected to change the static
                // classUser.LimitSqlPrikazu immediately.
                Assert.Equal(7, classUser.LimitSqlPrikazu);
            });
        }
    }
}
