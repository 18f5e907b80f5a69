using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class FrmMainStartTests
    {
        /// <summary>
        /// Runs the main window as Program.Main does (Application.Run), logs in through frmLogin, then runs the steps
        /// one per timer tick while the window is up and closes it. Modal dialogs the steps open are closed.
        /// Returns the exceptions that reached the message loop or a step.
        /// </summary>
        static List<string> RunMain(string user, string heslo, params Action<frmMain>[] steps)
        {
            var errors = new List<string>();
            Environment.SetEnvironmentVariable("DRARIVEL_SERVER", "127.0.0.1");
            classUser.MariaDBServerIPAddress = null;
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += handler;
            var main = new frmMain();
            var open = Application.OpenForms.Cast<Form>().ToList();
            var modals = new Timer { Interval = 200 };
            modals.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !open.Contains(f)).ToList())
                {
                    if (!(f is frmLogin)) { if (!(f is frmLogo)) f.Close(); continue; }
                    open.Add(f);
                    T.C<ComboBox>(f, "cbUzivatel").Text = user;
                    T.C<TextBox>(f, "tbHeslo").Text = heslo;
                    T.C<Button>(f, "btnOK").PerformClick();
                }
            };
            int step = 0;
            var stepper = new Timer { Interval = 700 };
            stepper.Tick += (s, e) =>
            {
                try { if (step < steps.Length) steps[step++](main); else main.Close(); }
                catch (Exception ex) { errors.Add(ex.ToString()); main.Close(); }
            };
            main.Shown += (s, e) => stepper.Start();
            modals.Start();
            try { Application.Run(main); }
            finally { modals.Dispose(); stepper.Dispose(); Application.ThreadException -= handler; main.Dispose(); }
            return errors;
        }

        [Fact]
        public void Seed_user_logs_in_sees_all_tabs_goes_online_and_offline()
        {
            T.Exec("UPDATE tabusers SET OnlineStatus = 'Offline' WHERE IDUsers = 1");
            var steps = new List<Action<frmMain>>
            {
                main =>
                {
                    var tabs = T.C<TabControl>(main, "tabControl1");
                    Assert.Equal(20, tabs.TabPages.Count);
                    Assert.Equal("tabPage19", tabs.TabPages[18].Name);
                    var status = main.Controls.OfType<StatusStrip>().Single().Items;
                    Assert.Contains("Admin Drarivel", status["toolStripStatusLabel1"].Text);
                    Assert.Contains("127.0.0.1", status["toolStripStatusLabel2"].Text);
                    Assert.Equal("Online", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = 1"));
                }
            };
            for (int i = 1; i < 20; i++)
            {
                int page = i;
                steps.Add(main => T.C<TabControl>(main, "tabControl1").SelectedIndex = page);
            }
            var errors = new List<string>();
            T.Ui(() => errors = RunMain("Admin Drarivel", "admin", steps.ToArray()));
            Assert.True(errors.Count == 0, string.Join("\n", errors));
            Assert.Equal("Offline", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = 1"));
        }

        [Fact]
        public void Access_mask_keeps_only_its_tab_pages()
        {
            int id = T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Titul, Heslo, OnlineStatus, PristupovePrava, Status, Zaradenie) VALUES ('TEST-main', 'Maska', '', 'm', 'Offline', " + (1 + (1 << 19)) + ", 'Aktívny', 'Výroba')");
            try
            {
                string[] pages = null;
                var errors = new List<string>();
                T.Ui(() => errors = RunMain("TEST-main Maska", "m",
                    main => pages = T.C<TabControl>(main, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(new[] { "Dopyty", "Evidencia brúsených nástrojov" }, pages);
            }
            finally { T.Exec("DELETE FROM tabusers WHERE IDUsers = " + id); }
        }
    }
}
