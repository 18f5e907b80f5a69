using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class FrmMainStartTests
    {
        [Fact]
        public void Seed_user_logs_in_sees_all_tabs_goes_online_and_offline()
        {
            T.Exec("UPDATE tabusers SET OnlineStatus = 'Offline' WHERE IDUsers = 1");
            T.Main(main =>
            {
                var tabs = T.C<TabControl>(main, "tabControl1");
                Assert.Equal(20, tabs.TabPages.Count);
                var status = main.Controls.OfType<StatusStrip>().Single().Items;
                Assert.Contains("Admin Drarivel", status["toolStripStatusLabel1"].Text);
                Assert.Contains("127.0.0.1", status["toolStripStatusLabel2"].Text);
                Assert.Equal("Online", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = 1"));
                foreach (TabPage p in tabs.TabPages.Cast<TabPage>().ToList())
                    T.Page(main, p.Name);
            });
            Assert.Equal("Offline", T.Scalar("SELECT OnlineStatus FROM tabusers WHERE IDUsers = 1"));
        }

        [Fact]
        public void User_without_Dopyty_gets_exactly_the_pages_of_the_mask()
        {
            int id = T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Titul, Heslo, OnlineStatus, PristupovePrava, Status, Zaradenie) VALUES ('TEST-main', 'Maska', '', 'm', 'Offline', " + ((1 << 11) + (1 << 13)) + ", 'Aktívny', 'Výroba')");
            try
            {
                T.Main(main => Assert.Equal(new[] { "Naceňovanie", "Zoznam firiem" },
                    T.C<TabControl>(main, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()),
                    login => T.Login(login, "TEST-main Maska", "m"));
            }
            finally { T.Exec("DELETE FROM tabusers WHERE IDUsers = " + id); }
        }
    }
}
