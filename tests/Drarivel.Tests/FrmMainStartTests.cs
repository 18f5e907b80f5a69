/*
 * Exercises frmMain around its tabs: login and logout, tab visibility from the rights mask,
 * calendar notes, the calculators, chat between two users and the maintenance planner. The
 * constructor inserts two users that share a per-instance surname prefix in Meno, one with all
 * twenty low rights bits and one with only bit 19. As logs in as "prefix surname" with password
 * "h". Dispose deletes dependent rows before the users and machines they point to.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Start, login, exit and the chrome of frmMain: calendar notes, calculators, chat, maintenance planner.</summary>
    public class FrmMainStartTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own users and prefix.
        /// </summary>
        readonly string p = "TEST-start-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Hold what the user inserts return, which the tests then use as IDUsers, Od, Komu and
        /// IDUser values.
        /// </summary>
        readonly int a, b;

        public FrmMainStartTests()
        {
            // (1 << 20) - 1 is 1048575, every bit from 0 to 19 set, and 1 << 19 is 524288, only
            // bit 19.
            a = User("A", "Aktívny", (1 << 20) - 1);
            b = User("B", "Aktívny", 1 << 19);
        }

        public void Dispose()
        {
            // Chat, calendar, maintenance and assignment rows go before the machines and users
            // they refer to; maintenance rows are found through the machines, so they are deleted
            // while those machines still exist.
            T.Exec("DELETE FROM tabchat WHERE Od IN (" + a + ", " + b + ") OR Komu IN (" + a + ", " + b + ")");
            T.Exec("DELETE FROM tabkalendar WHERE IDuser = " + a);
            T.Exec("DELETE FROM tabudrzba WHERE IDStroja IN (SELECT IDStroj FROM tabstroje WHERE Vyrobca = '" + p + "')");
            T.Exec("DELETE FROM tabzaradeniestrojov WHERE IDUser = " + a);
            T.Exec("DELETE FROM tabstroje WHERE Vyrobca = '" + p + "'");
            T.Exec("DELETE FROM tabusers WHERE Meno = '" + p + "'");
        }

        /// <summary>
        /// The password is stored as classGlobal.HashHesla("h"), so logging in with "h" has to
        /// match that hash.
        /// </summary>
        int User(string priezvisko, string status, int tab) =>
            T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Titul, Heslo, OnlineStatus, PristupovePrava, Status, Zaradenie) VALUES ('"
                + p + "', '" + priezvisko + "', '', '" + classGlobal.HashHesla("h") + "', 'Offline', " + tab + ", '" + status + "', 'Výroba')");

        void As(string priezvisko, Action<frmMain> test) => T.Main(test, login => T.Login(login, p + " " + priezvisko, "h"));

        [Fact]
        public void Seed_user_logs_in_sees_all_tabs_goes_online_and_offline()
        {
            // The seed user is reset to Offline first, so the Online read inside the window can
            // only come from this login.
            T.Exec("UPDATE tabusers SET OnlineStatus = 'Offline' WHERE IDUsers = 1");
            T.Main(main =>
            {
                var tabs = T.C<TabControl>(main, "tabControl1");
                Assert.Equal(20, tabs.TabPages.Count);
                var status = main.Controls.OfType<StatusStrip>().Single().Items;
                Assert.Contains("Admin Drarivel", status["toolStripStatusLabel1"].Text);
                Assert.Contains("127.0.0.1", status["toolStripStatusLabel2"].Text);
                Assert.Equal("Online", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = 1"));
                // Every page is opened once, and the pages are copied to a list before any are
                // visited.
                foreach (TabPage page in tabs.TabPages.Cast<TabPage>().ToList())
                    T.Page(main, page.Name);
            });
            // Once the main window is gone, the seed user must be Offline again.
            Assert.Equal("Offline", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = 1"));
        }

        [Fact]
        public void User_without_Dopyty_gets_exactly_the_pages_of_the_mask()
        {
            // 2048 + 8192 = 10240 sets bits 11 and 13, and exactly those two pages are expected,
            // in this order.
            T.Exec("UPDATE tabusers SET PristupovePrava = " + ((1 << 11) + (1 << 13)) + " WHERE IDUsers = " + a);
            As("A", main => Assert.Equal(new[] { "Naceňovanie", "Zoznam firiem" },
                T.C<TabControl>(main, "tabControl1").TabPages.Cast<TabPage>().Select(x => x.Text).ToArray()));
        }

        [Fact]
        public void Login_refuses_unknown_user_wrong_password_and_inactive_user_then_logs_in()
        {
            User("Neaktivny", "Neaktívny", 1);
            var seen = new System.Collections.Generic.List<string>();
            // The first callback checks that the user finally logged in is A.
            T.Main(main => Assert.Equal(a, classUser.ID), login =>
            {
                // The login form's private user table is read through reflection and must not
                // carry the Heslo column.
                Assert.False(((System.Data.DataTable)typeof(frmLogin).GetField("tblUzivatelia", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(login)).Columns.Contains("Heslo"));
                seen.AddRange(T.Modal(() => T.Login(login, p + " Nikto", "h")));
                seen.AddRange(T.Modal(() => T.Login(login, p + " A", "zle")));
                seen.AddRange(T.Modal(() => T.Login(login, p + " Neaktivny", "h")));
                T.Login(login, p + " A", "h");
            });
            // Each refused attempt must have produced exactly one message, as "caption|text", in
            // attempt order.
            Assert.Equal(new[] { "Prihlásenie|Neznámy užívateľ!", "Prihlásenie|Nesprávne heslo!", "Prihlásenie|Užívateľ nie je aktívny!" }, seen);
        }

        [Fact]
        public void Ukoncit_program_closes_the_main_window_and_sets_the_user_offline()
        {
            As("A", main =>
            {
                Assert.Equal("Online", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = " + a));
                T.Page(main, "tpNastavenia");
                // button1 on the settings page must hide the main window and set A Offline.
                T.C<Button>(main, "button1").PerformClick();
                T.Pump();
                Assert.False(main.Visible);
                Assert.Equal("Offline", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = " + a));
            });
        }

        [Fact]
        public void Calendar_note_is_added_listed_bold_marked_read_and_deleted()
        {
            As("A", main =>
            {
                var cal = T.C<MonthCalendar.Calendar>(main, "monthCalendar1");
                // The 20th is picked before the 15th and the 10th otherwise, so the note day is
                // always in this month and never today; on the 3rd it is the 20th, on the 22nd it
                // is the 10th.
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day < 15 ? 20 : 10);
                T.Raise(T.C<PictureBox>(main, "pictureBox2"), "OnClick", EventArgs.Empty);
                T.Day(cal, day);
                T.C<Button>(main, "button3").PerformClick();
                T.C<TextBox>(main, "textBox2").Text = "Kalibrácia";
                T.C<Button>(main, "button48").PerformClick();
                // A new note is stored as unread on the chosen date and bolds that date.
                Assert.Equal("Neprečítaná", T.Scalar("SELECT StatusPoznamky FROM tabkalendar WHERE IDuser = " + a + " AND DatumPoznamky = '" + day.ToString("yyyy-MM-dd") + "' AND TextPoznamky = 'Kalibrácia'"));
                Assert.Contains(day, cal.BoldedDates);
                T.Day(cal, day);
                Assert.Equal("Kalibrácia", main.Controls["pPoznamka0"].Controls[0].Text);
                // Clicking the number panel selects the note; marking it read must also unbold the
                // date.
                T.Raise(main.Controls["pCislo0"].Controls[0], "OnClick", EventArgs.Empty);
                T.Raise(T.C<PictureBox>(main, "pBMarkAsRead"), "OnClick", EventArgs.Empty);
                Assert.Equal("Prečítaná", T.Scalar("SELECT StatusPoznamky FROM tabkalendar WHERE IDuser = " + a));
                Assert.DoesNotContain(day, cal.BoldedDates);
                T.Raise(main.Controls["pCislo0"].Controls[0], "OnClick", EventArgs.Empty);
                // For a note already read, the mark-read picture stays hidden.
                Assert.False(T.C<PictureBox>(main, "pBMarkAsRead").Visible);
                T.Raise(T.C<PictureBox>(main, "pBDelete"), "OnClick", EventArgs.Empty);
                // Deleting only sets the status to Vymazaná, but the note's panel must disappear.
                Assert.Equal("Vymazaná", T.Scalar("SELECT StatusPoznamky FROM tabkalendar WHERE IDuser = " + a));
                Assert.Null(main.Controls["pCislo0"]);
            });
        }

        [Fact]
        public void Calculator_keys_and_functions_give_the_results()
        {
            As("A", main =>
            {
                var box = T.C<TextBox>(main, "textBox1");
                // The helper clicks panel1's buttons by caption, waits 150 ms after each, and
                // returns the display text.
                Func<string, string> keys = k =>
                {
                    foreach (string n in k.Split(' '))
                    {
                        T.C<Panel>(main, "panel1").Controls.OfType<Button>().First(x => x.Text == n).PerformClick();
                        T.Pump(150);
                    }
                    return box.Text;
                };
                T.Raise(T.C<PictureBox>(main, "pictureBox1"), "OnClick", EventArgs.Empty);
                Assert.Equal("49", keys("7 x²"));
                keys("C");
                Assert.StartsWith("1.41421", keys("2 √x"));
                keys("C");
                // sin of 30 giving 0.5 means angles are taken in degrees.
                Assert.Equal("0.5", keys("3 0 sin"));
                keys("C 1 + 2 =");
                Assert.Equal("3", T.C<Label>(main, "label7").Text);
                // π enters 3.14159 and ← removes the 7, so 3.14159*(1+2) later evaluates to
                // 9.42477.
                Assert.Equal("3.14159*(1+2)", keys("C π * ( 1 + 7 ← 2 )"));
                keys("=");
                Assert.Equal("9.42477", T.C<Label>(main, "label7").Text);
                box.Text = "2^3"; // v SQL XOR, nie mocnina: text, ktorý nie je aritmetický výraz, sa odmietne
                Assert.Equal(new[] { "Kalkulačka|Zadaný text nie je aritmetický výraz!" }, T.Modal(() => keys("=")));
                box.Text = "2*(3"; // chybný výraz: chyba servera sa ukáže a program beží ďalej
                // The server error comes with an empty caption, and the result label must be
                // cleared.
                Assert.StartsWith("|MariaDB Chyba", T.Modal(() => keys("=")).Single());
                Assert.Equal("", T.C<Label>(main, "label7").Text);
                keys("C 1 2 3");
                // With the caret at the start, Del removes the character after it, so "123"
                // becomes "23".
                box.SelectionStart = 0;
                Assert.Equal("23", keys("Del"));
            });
        }

        [Fact]
        public void Segment_calculator_computes_the_two_heights()
        {
            As("A", main =>
            {
                T.Raise(T.C<PictureBox>(main, "pictureBox4"), "OnClick", EventArgs.Empty);
                Assert.Equal(new Size(311, 167), T.C<Panel>(main, "panel68").Size);
                T.C<NumericUpDown>(main, "numericUpDown39").Value = 6;
                T.C<NumericUpDown>(main, "numericUpDown38").Value = 80;
                T.C<NumericUpDown>(main, "numericUpDown37").Value = 100;
                Assert.Equal("50", T.C<Label>(main, "label188").Text);
                // The decimal separator is normalised so the check holds whatever the culture.
                Assert.Equal("15.359", T.C<Label>(main, "label190").Text.Replace(',', '.'));
            });
        }

        [Fact]
        public void Chat_message_reaches_the_recipient_with_the_new_message_dot_and_opening_marks_it_read()
        {
            // Opens the chat window and returns the user grid of the single open frmChat.
            Func<frmMain, DataGridView> chat = main =>
            {
                T.Raise(T.C<PictureBox>(main, "pictureBox3"), "OnClick", EventArgs.Empty);
                T.Pump();
                return T.C<DataGridView>(Application.OpenForms.OfType<frmChat>().Single(), "dgvUzivatelia");
            };
            As("A", main =>
            {
                var g = chat(main);
                g.CurrentCell = g.Rows[T.Row(g, "IDUsers", b)].Cells["Meno"];
                T.C<TextBox>(g.FindForm(), "tbSprava").Text = "Ahoj";
                T.C<Button>(g.FindForm(), "btnOdoslat").PerformClick();
                g.FindForm().Close();
            });
            // The message from A to B is stored unread.
            Assert.Equal("Ahoj|Neprečítaná", T.Scalar("SELECT CONCAT(Sprava, '|', Status) FROM tabchat WHERE Od = " + a + " AND Komu = " + b));
            As("B", main =>
            {
                var dot = T.C<Panel>(main, "panel4");
                bool blinked = false;
                // Visibility changes are OR-ed together, so a single blink within the 11.5 seconds
                // of pumping is enough.
                dot.VisibleChanged += (s, e) => blinked |= dot.Visible;
                T.Pump(11500);
                Assert.True(blinked);
                var g = chat(main);
                // Opening the chat window must hide B's new-message dot.
                Assert.False(dot.Visible);
                g.CurrentCell = g.Rows[T.Row(g, "IDUsers", a)].Cells["Meno"];
                T.Pump();
                Assert.Contains("Ahoj", T.C<TextBox>(g.FindForm(), "tbKonverzacia").Text);
                g.FindForm().Close();
            });
            // Once B has opened the conversation, the message must be marked read.
            Assert.Equal("Prečítaná", T.Scalar("SELECT Status FROM tabchat WHERE Od = " + a + " AND Komu = " + b));
        }

        [Fact]
        public void Maintenance_planner_shows_the_due_maintenance_of_the_users_machines()
        {
            int stroj = T.Exec("INSERT INTO tabstroje (Vyrobca, ModelStroja, Dielna) VALUES ('" + p + "', 'Sústruh', 'D1')");
            T.Exec("INSERT INTO tabzaradeniestrojov (IDStroj, IDUser) VALUES (" + stroj + ", " + a + ")");
            // A monthly task on a machine assigned to A, with no date given.
            T.Exec("INSERT INTO tabudrzba (IDStroja, PeriodaPU, PopisPU) VALUES (" + stroj + ", 'Mesačne', 'Mazanie')");
            As("A", main =>
            {
                main.Controls.OfType<StatusStrip>().Single().Items["toolStripStatusLabel6"].PerformClick();
                T.Pump();
                var plan = T.C<FlowLayoutPanel>(main, "flowLayoutPanel4");
                var cb = plan.Controls[0].Controls.OfType<ComboBox>().Single();
                cb.SelectedValue = stroj;
                T.Pump();
                var labels = plan.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Label>().ToList();
                // With no date given, the task is expected to be due in 0 days and shown in red.
                Assert.Equal("Mesačne|za 0 dní|Mazanie", string.Join("|", labels.Select(l => l.Text)));
                Assert.Equal(Color.Red, labels[0].BackColor);
            });
        }
    }
}
