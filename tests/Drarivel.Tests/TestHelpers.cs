using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drarivel.Tests
{
    /// <summary>Shared helpers: the database as the program reaches it, and one UI thread for all forms.</summary>
    public static class T
    {
        /// <summary>
        /// With pooling off, every helper call opens and closes a connection of its own, so no
        /// session state carries over between calls.
        /// </summary>
        public const string Connection = "server=127.0.0.1;database=drarivel;user id=drarivel;password=<password>;pooling=false;";
        static Thread uiThread;
        /// <summary>
        /// An AutoResetEvent releases the UI thread once per Set, so each job runs exactly once.
        /// </summary>
        static readonly AutoResetEvent work = new AutoResetEvent(false);
        static Action pending;
        static Exception failure;
        static readonly ManualResetEvent done = new ManualResetEvent(false);

        /// <summary>The program's state after a login of the seed administrator, against the local server.</summary>
        public static void Init()
        {
            classUser.MariaDBServerIPAddress = "127.0.0.1";
            classUser.LimitSqlPrikazu = 1000;
            classUser.mainWindowState = FormWindowState.Normal;
            classUser.boolComputerAsleep = false;
            classUser.ID = 1;
            classUser.Titul = ""; classUser.Meno = "Admin"; classUser.Priezvisko = "Drarivel"; classUser.Zaradenie = "Administratíva";
            // 1048575 (0xFFFFF): bits 0 to 19 all set.
            classUser.Tab = (1 << 20) - 1;
        }

        /// <summary>Runs the action on the one UI thread (STA) that every test shares, and rethrows what it threw.</summary>
        public static void Ui(Action action)
        {
            // Runs before every job, so state left by an earlier test is reset.
            Init();
            if (uiThread == null)
            {
                uiThread = new Thread(() =>
                {
                    // The loop never ends. IsBackground lets the process exit anyway.
                    while (true)
                    {
                        work.WaitOne();
                        // failure is cleared on success, so an earlier failure is not rethrown.
                        try { pending(); failure = null; } catch (Exception e) { failure = e; }
                        done.Set();
                    }
                }) { IsBackground = true };
                // Windows Forms needs STA, and the apartment can only be set before Start.
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.Start();
            }
            // Reset comes before the job is published, so WaitOne waits for this job and not for
            // the previous Set. pending and failure are shared; this holds only because test
            // parallelization is off.
            done.Reset();
            pending = action;
            work.Set();
            done.WaitOne();
            if (failure != null) throw new Exception("UI: " + failure.Message, failure);
        }

        /// <summary>Lets the message loop run for a while (on the UI thread).</summary>
        public static void Pump(int ms = 100)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            // The do-while runs DoEvents at least once, even for ms <= 0.
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>Shows a form as the user would see it and lets it load.</summary>
        public static T1 Show<T1>(T1 form) where T1 : Form
        {
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// Runs the action (on the UI thread); every modal form that opens meanwhile (a dialog or a MessageBox)
        /// is handed to onModal, which may fill it and click; a modal form still open afterwards is closed.
        /// Returns the texts of the modal forms seen (caption and, for a MessageBox, its message).
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> onModal = null)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // Forms already open are ignored; only forms that appear during the action are
            // handled.
            var open = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread, including inside the nested message
            // loop of ShowDialog or MessageBox. That is how it reaches forms opened by the action.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.Contains(f) || !f.Visible || !f.Modal) continue;
                    if (!handled.Contains(f))
                    {
                        handled.Add(f);
                        // For example "|Odstávka je už ukončená!" for a message box with an empty
                        // caption.
                        seen.Add(f.Text + "|" + MessageText(f));
                        // The tick stops after handing over one form; the others are handled on
                        // later ticks.
                        if (onModal != null) { onModal(f); return; }
                    }
                    // Reached by a form already seen that is still open. Without onModal, a form
                    // is recorded and closed on the same tick.
                    f.Close();
                }
            };
            timer.Start();
            // About two more ticks catch forms that open late. The timer is stopped even when the
            // action throws.
            try { action(); Pump(200); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Starts the main window as Program.Main does: frmMain_Load finds the server (DRARIVEL_SERVER), shows the splash
        /// and frmLogin, where login types the user's name and password and clicks OK (by default the seed administrator);
        /// then frmMain_Shown. Runs the test on the shown window, closes it (frmMain_FormClosed) and fails on any exception
        /// that reached the message loop, as such an exception ends the program under Mono. Every other dialog or message
        /// box that opens during the start is closed; the test handles its own with Modal.
        /// </summary>
        public static void Main(Action<frmMain> test, Action<Form> login = null)
        {
            var errors = new List<string>();
            // Exceptions raised in handlers reach ThreadException instead of ending the loop; they
            // are collected and asserted after the window closes.
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception.ToString());
            Ui(() =>
            {
                Application.ThreadException += handler;
                Environment.SetEnvironmentVariable("DRARIVEL_SERVER", "127.0.0.1");
                // Clearing the address makes frmMain_Load look for the server again, through the
                // variable above.
                classUser.MariaDBServerIPAddress = null;
                var main = new frmMain();
                try
                {
                    // Only frmLogin is filled in; every other modal form is closed by Modal.
                    Modal(() => main.Show(), f => { if (f is frmLogin) (login ?? (l => Login(l, "Admin Drarivel", "admin")))(f); });
                    Pump(300);
                    test(main);
                }
                finally { main.Close(); main.Dispose(); Application.ThreadException -= handler; }
            });
            // Runs on the test thread after Ui returns. The handler was already removed, so later
            // tests add nothing to this list.
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        /// <summary>Types the user and password into frmLogin and clicks OK.</summary>
        public static void Login(Form login, string user, string heslo)
        {
            C<ComboBox>(login, "cbUzivatel").Text = user;
            C<TextBox>(login, "tbHeslo").Text = heslo;
            C<Button>(login, "btnOK").PerformClick();
        }

        /// <summary>Selects a tab page of frmMain, as a click on its tab does.</summary>
        public static TabPage Page(frmMain main, string page)
        {
            var tabs = C<TabControl>(main, "tabControl1");
            tabs.SelectedTab = tabs.TabPages[page];
            Pump();
            return tabs.SelectedTab;
        }

        /// <summary>
        /// A user's click on a grid cell (row -1: the column header): the grid takes the focus, the pointer moves onto the
        /// cell and the button is pressed and released, once or twice.
        /// </summary>
        public static void Click(DataGridView g, int row, string column, MouseButtons button = MouseButtons.Left, int clicks = 1)
        {
            g.Focus();
            // A row off screen has an empty display rectangle, which would put the click at 0,0.
            // Row -1 returns the header cell.
            if (row >= 0) g.FirstDisplayedScrollingRowIndex = row;
            var r = g.GetCellDisplayRectangle(g.Columns[column].Index, row, false);
            Mouse(g, new Point(r.X + r.Width / 2, r.Y + r.Height / 2), button, clicks);
        }

        /// <summary>A user's click at a point of a control: the pointer moves there, then down, click (or double click), up, in Mono's order.</summary>
        public static void Mouse(Control c, Point p, MouseButtons button = MouseButtons.Left, int clicks = 1)
        {
            // Handlers that read Cursor.Position see the clicked point.
            Cursor.Position = c.PointToScreen(p);
            for (int i = 1; i <= clicks; i++)
            {
                var e = new MouseEventArgs(button, i, p.X, p.Y, 0);
                Raise(c, "OnMouseDown", e);
                // With clicks 2, the second round raises DoubleClick in place of Click, with
                // Clicks = 2.
                Raise(c, i == 2 ? "OnDoubleClick" : "OnClick", e);
                Raise(c, i == 2 ? "OnMouseDoubleClick" : "OnMouseClick", e);
                Raise(c, "OnMouseUp", e);
            }
            Pump(50);
        }

        /// <summary>A user's click on a day shown by a calendar.</summary>
        public static void Day(MonthCalendar.Calendar cal, DateTime day)
        {
            // Hit-tests every pixel row by row. First throws if the day is not shown.
            Mouse(cal, Enumerable.Range(0, cal.Width * cal.Height).Select(i => new Point(i % cal.Width, i / cal.Width)).First(q =>
                { var h = cal.HitTest(q); return h.HitArea == System.Windows.Forms.MonthCalendar.HitArea.Date && h.Time.Date == day; }));
        }

        /// <summary>The text of a PDF that cups-pdf wrote since 'od' and that contains 'hladat' ("" after 30 s), the UI thread pumping meanwhile.</summary>
        public static string Pdf(DateTime od, string hladat)
        {
            string dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // 60 rounds with a 500 ms pump after each: about 30 s.
            for (int i = 0; i < 60; i++, Ui(() => Pump(500)))
                foreach (string f in System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    if (System.IO.File.GetLastWriteTime(f) < od) continue;
                    var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + f + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    // Output is read to the end before WaitForExit, so a full pipe cannot block
                    // the process.
                    string t = p.StandardOutput.ReadToEnd().Replace("\uFB00", "ff"); // pdftotext gives "ff" as a ligature
                    p.WaitForExit();
                    if (t.Contains(hladat)) return t;
                }
            return "";
        }

        /// <summary>Raises a control's event through its protected On... method (e.g. OnClick of a PictureBox or Label).</summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            // Invoke calls the control's override, for example DataGridView.OnMouseDown.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>The row of the grid whose column holds the value.</summary>
        public static int Row(DataGridView g, string column, object value)
        {
            // Compared as strings, so an int id matches a long cell. Throws unless exactly one row
            // matches.
            return g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == Convert.ToString(value)).Index;
        }

        /// <summary>Answers a message box by clicking its button (Mono's are labelled Yes, No, OK, Cancel).</summary>
        public static void Answer(Form box, DialogResult answer)
        {
            box.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick();
        }

        /// <summary>The message of Mono's MessageBox form (empty for other forms).</summary>
        public static string MessageText(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? "" : Convert.ToString(field.GetValue(f));
        }

        /// <summary>The control of that name anywhere inside the form.</summary>
        public static TC C<TC>(Control form, string name) where TC : Control
        {
            // Throws if the name is absent or duplicated, or if the type differs.
            return (TC)form.Controls.Find(name, true).Single();
        }

        /// <summary>A query straight to the server (no LIMIT added), for checking what the program wrote.</summary>
        public static DataTable Q(string sql)
        {
            using (var c = new MySqlConnection(Connection))
            {
                var t = new DataTable();
                new MySqlDataAdapter(sql, c).Fill(t);
                return t;
            }
        }

        public static object Scalar(string sql)
        {
            using (var c = new MySqlConnection(Connection))
            {
                c.Open();
                // Returns null when there is no row, and DBNull.Value when the column is NULL.
                object o = new MySqlCommand(sql, c).ExecuteScalar();
                c.Close();
                return o;
            }
        }

        /// <summary>Executes a statement and returns LAST_INSERT_ID().</summary>
        public static int Exec(string sql)
        {
            using (var c = new MySqlConnection(Connection))
            {
                c.Open();
                new MySqlCommand(sql, c).ExecuteNonQuery();
                // Read on the same connection. For a multi-row insert it is the first row's id;
                // after a statement that inserts nothing on a fresh connection it is 0.
                int id = Convert.ToInt32(new MySqlCommand("SELECT LAST_INSERT_ID();", c).ExecuteScalar());
                c.Close();
                return id;
            }
        }
    }
}
