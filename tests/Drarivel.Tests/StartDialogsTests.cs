using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drarivel.Tests
{
    public class StartDialogsTests
    {
        static readonly string P = "TEST-issue4-" + DateTime.Now.Ticks + "-";

        static int User(string meno, string status) =>
            T.Exec("INSERT INTO tabusers (Meno, Priezvisko, Titul, Heslo, OnlineStatus, PristupovePrava, Status, Zaradenie) VALUES ('" + P + meno + "', 'Skúška', 'Ing.', 'tajne', 'Offline', 5, '" + status + "', 'Výroba')");

        static void Login(Form f, string meno, string heslo)
        {
            T.C<ComboBox>(f, "cbUzivatel").Text = P + meno + " Skúška";
            T.C<TextBox>(f, "tbHeslo").Text = heslo;
            T.C<Button>(f, "btnOK").PerformClick();
            T.Pump();
        }

        [Fact]
        public void Login_GoodPassword_FillsClassUser()
        {
            int id = User("Dobry", "Aktívny");
            try
            {
                T.Ui(() =>
                {
                    classUser.ID = 0; classUser.Tab = 0; classUser.Titul = null;
                    var f = T.Show(new frmLogin());
                    Login(f, "Dobry", "tajne");
                    Assert.False(f.Visible);
                    f.Dispose();
                    Assert.Equal(id, classUser.ID);
                    Assert.Equal(5, classUser.Tab);
                    Assert.Equal("Ing.|" + P + "Dobry|Skúška|Výroba", string.Join("|", classUser.Titul, classUser.Meno, classUser.Priezvisko, classUser.Zaradenie));
                });
            }
            finally { T.Exec("DELETE FROM tabusers WHERE IDUsers = " + id); }
        }

        [Theory]
        [InlineData("Aktívny", "zle", "Nesprávne heslo!")]
        [InlineData("Neaktívny", "tajne", "Užívateľ nie je aktívny!")]
        public void Login_WrongPasswordOrInactiveUser_IsRefused(string status, string heslo, string sprava)
        {
            int id = User("Zly", status), ok = User("Dobry", "Aktívny");
            try
            {
                T.Ui(() =>
                {
                    var f = T.Show(new frmLogin());
                    var seen = T.Modal(() => Login(f, "Zly", heslo));
                    bool open = f.Visible;
                    int idPo = classUser.ID;
                    Login(f, "Dobry", "tajne"); // closing it any other way would end the program
                    f.Dispose();
                    Assert.Equal(new[] { "Prihlásenie|" + sprava }, seen);
                    Assert.True(open);
                    Assert.Equal(1, idPo);
                });
            }
            finally { T.Exec("DELETE FROM tabusers WHERE IDUsers IN (" + id + ", " + ok + ")"); }
        }

        [Fact]
        public void Chat_MessageIsStoredUnread_RecipientOpeningItMarksRead()
        {
            int a = User("Odosielatel", "Aktívny"), b = User("Prijemca", "Aktívny");
            string neprecitane = "SELECT COUNT(*) FROM `Drarivel`.`tabchat` WHERE `Status`= 'Neprečítaná' AND `Komu`= " + b;
            try
            {
                T.Ui(() =>
                {
                    classUser.ID = a;
                    var f = T.Show(new frmChat());
                    var g = T.C<DataGridView>(f, "dgvUzivatelia");
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["IDUsers"].Value) == b).Cells["Meno"];
                    T.C<TextBox>(f, "tbSprava").Text = "Ahoj";
                    T.C<Button>(f, "btnOdoslat").PerformClick();
                    T.Pump();
                    f.Close(); f.Dispose();
                    var m = T.Q("SELECT Od, Sprava, Status FROM tabchat WHERE Komu = " + b).Rows.Cast<System.Data.DataRow>().Single();
                    Assert.Equal(a + "|Ahoj|Neprečítaná", string.Join("|", m.ItemArray));

                    classUser.ID = b;
                    f = T.Show(new frmChat());
                    g = T.C<DataGridView>(f, "dgvUzivatelia");
                    Assert.Empty(g.SelectedRows);
                    var row = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["IDUsers"].Value) == a);
                    Assert.Equal(true, row.Cells["NoveSpravy"].Value);
                    Assert.Equal(Color.Gold, row.DefaultCellStyle.BackColor);
                    Assert.Equal("1", T.Scalar(neprecitane).ToString());
                    g.CurrentCell = row.Cells["Meno"];
                    T.Pump();
                    Assert.EndsWith(P + "Odosielatel: Ahoj" + Environment.NewLine, T.C<TextBox>(f, "tbKonverzacia").Text);
                    Assert.Equal("0", T.Scalar(neprecitane).ToString());
                    f.Close(); f.Dispose();
                });
            }
            finally
            {
                T.Exec("DELETE FROM tabchat WHERE Od IN (" + a + ", " + b + ") OR Komu IN (" + a + ", " + b + ")");
                T.Exec("DELETE FROM tabusers WHERE IDUsers IN (" + a + ", " + b + ")");
            }
        }
    }
}
