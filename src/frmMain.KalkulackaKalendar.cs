/*
 * Drives a calculator panel, a calendar of per-user notes, a chat launcher and the inquiry grid
 * filters on the main form. Calculator buttons type into textBox1, and evaluation hands the typed
 * expression to the database as a bare SELECT, so the database's arithmetic and functions produce
 * every result. button37's visual-style flag switches the trig buttons between normal and inverse
 * functions. Calendar notes live in tabkalendar: kalendarRefresh highlights unread days,
 * vypisPoznamky draws a numbered panel and a text panel for each note of the selected day, and
 * ClickEvent records which note was picked so the delete and mark-as-read buttons know its
 * IDPoznamky. The field i links drawing and cleanup: vypisPoznamky leaves it at the number of
 * panels drawn and removePanels disposes that many, so cleanup has to run before the next redraw.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

using System.Data.Odbc;

using MonthCalendar;


using GMap.NET;
using GMap.NET.WindowsForms;

//graf
using System.Windows.Forms.DataVisualization.Charting;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        //#GlobalnaPremenna
        DataTable globNastaveniadtbl = new DataTable();

        // Inicializacie premennej, ktore pracuju ako spinac globalne v celej triede
        int rowIndex = -1;

        /// <summary>
        /// vypisPoznamky uses this field as its loop counter, so afterwards it holds the number of
        /// note panels on screen. removePanels reads it to know how many pCislo and pPoznamka
        /// controls to dispose, so reusing it as a counter elsewhere would change that count.
        /// </summary>
        int i = 0;

        int DopytColorIndex = -1;

        /// <summary>
        /// Its Interval is set to 10000 ms, ten seconds, when the chat window is opened.
        /// </summary>
        Timer refreshZistiNovuSpravu = new Timer();

        #region USB

        ManagementEventWatcher eventWatcher = new ManagementEventWatcher();
        #endregion USB

        bool bool_ZobrazVstupPreVydMat = false;

        int xClickPos = 0;
        int yClickPos = 0;

        int VydajMatColorIndex = -1;

        Calendar monthcal = new Calendar();

        bool boolCloseCal = false;

        int RVColorIndex = -1;

        int intIndexZV = -1;

        bool bool_ZobrazVstupExp = false;

        Label lPocetKusNaSklad = new Label();
        Label lPocetOdoslKus = new Label();
        TextBox lTextKusNaSklad = new TextBox();
        TextBox lTextBoxDobVyrKus = new TextBox();
        TextBox lTextBoxOdoslKus = new TextBox();
        RadioButton rbUplna = new RadioButton();
        RadioButton rbNeuplna = new RadioButton();
        Button btnButtonExp = new Button();

        int EXPColorIndex = -1;

        int hodnotaPredKlikomSkladPrijem = 0;
        int hodnotaPredKlikomSkladPrijem2 = 0;
        int hodnotaPredKlikomSkladVydaj = 0;
        int hodnotaPredKlikomSkladVydaj2 = 0;

        int ZmatkovitostColorIndex = -1;

        int NacenovanieColorIndex = -1;

        DataTable tabSpecifikaciaMain = new DataTable();

        DataTable tabZmatky = new DataTable();

        int ZiadankyColorIndex = -1;

        bool bool_ZobrazVstupBruseniePoznamka = false;

        int intBrusenieIndex = 0;

        string PoznamkaText = "";

        public frmMain()
        {
            InitializeComponent();

            // The schema is built once here. Adding a column whose name a DataTable already holds
            // throws, so these lines must not run again on the same table.
            tabSpecifikaciaMain.Columns.Add("IDSpec", typeof(int));
            tabSpecifikaciaMain.Columns.Add("Názov špecifikácie", typeof(string));
            tabSpecifikaciaMain.Columns.Add("Dáta špecifikácie", typeof(string));
            tabSpecifikaciaMain.Columns.Add("Brúsiteľný", typeof(bool));
            tabSpecifikaciaMain.Columns.Add("Vymazaný", typeof(bool));
        }

        //#Kalkulator
        #region ButtonTextBox

        private void button5_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // Focus has to come first because SendKeys delivers keystrokes to whichever control
            // holds focus. The button's caption is the text typed, so changing a button's Text
            // changes what it inserts; SendKeys also treats + ^ % ~ ( ) { } as special codes, not
            // literal characters.
            SendKeys.Send(((Control)sender).Text);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            textBox1.SelectedText = ((Control)sender).Text; // Mono's SendKeys types no '*'
        }

        private void button14_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button20_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button19_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button18_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button25_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button24_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button23_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button22_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            textBox1.SelectedText = "+"; // Mono's SendKeys types no '+'
        }

        private void button17_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            SendKeys.Send(((Control)sender).Text);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            textBox1.SelectedText = "("; // Mono's SendKeys refuses "{(}"
        }

        private void button16_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            textBox1.SelectedText = ")"; // Mono's SendKeys refuses "{)}"
        }

        private void button26_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // With no selection the whole input is wrapped, so 2+3 becomes (2+3). With a selection
            // only that part is wrapped: selecting 3*4 in 2+3*4 gives 2+(3*4).
            if (textBox1.SelectedText.Length == 0)
            {
                textBox1.Text = "(" + textBox1.Text + ")";
            }
            else
            {
                textBox1.SelectedText = "(" + textBox1.SelectedText + ")";
            }
        }

        private void button31_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // {BS} is the SendKeys code for Backspace, which removes the character left of the
            // caret or the selected text.
            SendKeys.Send("{BS}");
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Clears both the input and the last result shown in label7.
            textBox1.Text = "";
            label7.Text = "";
        }

        private void button38_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // Inserts pi rounded to five decimals at the caret.
            SendKeys.Send("3.14159");
        }

        private void button21_Click(object sender, EventArgs e)
        {
            String vysledok;

            // The input is checked before it reaches the database. On failure jeVyraz has already
            // shown its message, so the handler just stops and label7 keeps its old result.
            if (!jeVyraz(textBox1.Text)) return;
            // Commas become dots so a decimal comma reaches SQL as a decimal point. For example,
            // 1,5*2 is sent as SELECT 1.5*2; and the single value the database returns comes back
            // in vysledok.
            classSQL.SQL("SELECT " + textBox1.Text.Replace(",", ".") + ";", out vysledok);

            label7.Text = vysledok;
        }

        // do SQL smie ísť len aritmetický výraz: číslice, desatinná čiarka/bodka, + - * / ( ) a medzery
        private bool jeVyraz(string vyraz)
        {
            // The pattern accepts only digits, dot, comma, the four operators, parentheses and
            // spaces, in any order. Letters, and so function names, fail. Because of the *
            // quantifier an empty string also matches and returns true.
            if (System.Text.RegularExpressions.Regex.IsMatch(vyraz, @"^[0-9.,+\-*/() ]*$")) return true;
            MessageBox.Show("Zadaný text nie je aritmetický výraz!", "Kalkulačka");
            return false;
        }

        private void button32_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (textBox1.SelectionLength == 0 && textBox1.SelectionStart < textBox1.TextLength) textBox1.SelectionLength = 1; // Mono's SendKeys types '.' for {DEL}
            // Replacing the selection with an empty string deletes it: either the user's selection
            // or the one character right of the caret picked above. At the end of the text nothing
            // is selected and nothing is removed.
            textBox1.SelectedText = "";
        }

        #endregion ButtonTextBox

        //#AdvancedKalkulator
        #region ButtonMatFunction

        private void panel1_Leave(object sender, EventArgs e)
        {
        }

        private void button41_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // The text validated is the text that will be squared: the selection if there is one,
            // otherwise the whole input.
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;
            if (textBox1.SelectedText.Length == 0)
            {
                String fx;
                // The whole input is wrapped as one operand, so 2+3 becomes POWER(2+3, 2) and
                // yields 25. ROUND keeps five decimals; for example, 1,5 gives 2.25.
                String sql = "SELECT ROUND (POWER (" + textBox1.Text.Replace(",", ".") + ", 2),5);";

                classSQL.SQL(sql, out fx);
                // The box is emptied before the result is typed, so the result replaces the input
                // instead of being appended to it.
                textBox1.Text = "";
                SendKeys.Send(fx);
                textBox1.SelectionStart = textBox1.Text.Length;
            }
            else
            {
                String fx;
                String sql = "SELECT ROUND (POWER (" + textBox1.SelectedText.Replace(",", ".") + ", 2),5);";

                classSQL.SQL(sql, out fx);

                // Typing over selected text replaces it, so only the selected part becomes its
                // square: selecting 3 in 2+3 leaves 2+9.
                SendKeys.Send(fx);
            }
        }

        private void button37_Click(object sender, EventArgs e)
        {
            // button37 acts as the inverse-function switch. Its UseVisualStyleBackColor flag is
            // the state read by the sin, cos, tan and cot buttons: true means normal functions,
            // false means inverse. DarkGray only shows that the switch is on.
            if (button37.UseVisualStyleBackColor == true)
            {
                button37.BackColor = System.Drawing.Color.DarkGray;
                this.button37.UseVisualStyleBackColor = false;
            }
            else
            {
                // new Color() is Color.Empty, which together with the restored visual style gives
                // the button its default look.
                this.button37.BackColor = new System.Drawing.Color();
                this.button37.UseVisualStyleBackColor = true;
            }
        }

        private void button40_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            if (textBox1.SelectedText.Length == 0)
            {
                String fx;
                // Same flow as the square button with exponent 3; for example, 2 gives 8.
                String sql = "SELECT ROUND (POWER (" + textBox1.Text.Replace(",", ".") + ", 3),5);";
                classSQL.SQL(sql, out fx);
                textBox1.Text = "";
                SendKeys.Send(fx);
                textBox1.SelectionStart = textBox1.Text.Length;
            }
            else
            {
                String fx;
                String sql = "SELECT ROUND (POWER (" + textBox1.SelectedText.Replace(",", ".") + ", 3),5);";
                classSQL.SQL(sql, out fx);
                SendKeys.Send(fx);
            }
        }

        private void button35_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            if (textBox1.SelectedText.Length == 0)
            {
                String fx;
                // An exponent of 0.5 gives the square root; 2 gives 1.41421 after rounding to five
                // places.
                String sql = "SELECT ROUND (POWER (" + textBox1.Text.Replace(",", ".") + ", 0.5),5);";
                classSQL.SQL(sql, out fx);
                textBox1.Text = "";
                SendKeys.Send(fx);
                textBox1.SelectionStart = textBox1.Text.Length;
            }
            else
            {
                String fx;
                String sql = "SELECT ROUND (POWER (" + textBox1.SelectedText.Replace(",", ".") + ", 0.5),5);";
                classSQL.SQL(sql, out fx);
                SendKeys.Send(fx);
            }
        }

        private void button34_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            if (textBox1.SelectedText.Length == 0)
            {
                String fx;
                // The exponent 1/3 is evaluated by the database inside the statement and serves as
                // a cube root of the input.
                String sql = "SELECT ROUND (POWER (" + textBox1.Text.Replace(",", ".") + ", 1/3),5);";
                classSQL.SQL(sql, out fx);
                textBox1.Text = "";
                SendKeys.Send(fx);
                textBox1.SelectionStart = textBox1.Text.Length;
            }
            else
            {
                String fx;
                String sql = "SELECT ROUND (POWER (" + textBox1.SelectedText.Replace(",", ".") + ", 1/3),5);";
                classSQL.SQL(sql, out fx);
                SendKeys.Send(fx);
            }
        }

        private void button27_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            // A true flag selects the normal function. The input is taken as degrees, and
            // PI()*(x)/180 converts it to radians for SIN; 30 gives sin(pi/6) = 0.5.
            if (button37.UseVisualStyleBackColor == true)
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String sin;
                    String sql = "SELECT ROUND (SIN (PI()*(" + textBox1.Text.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out sin);
                    textBox1.Text = "";
                    SendKeys.Send(sin);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
                else
                {
                    String sin;
                    String sql = "SELECT ROUND (SIN (PI()*(" + textBox1.SelectedText.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out sin);
                    SendKeys.Send(sin);
                }
            }
            else
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String sin;
                    // Inverse branch: ASIN returns radians, and dividing by PI() and multiplying
                    // by 180 turns them into degrees; 0.5 gives 30.
                    String sql = "SELECT ROUND ((ASIN(" + textBox1.Text.Replace(",", ".") + ")/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    textBox1.Text = "";
                    SendKeys.Send(sin);
                    textBox1.SelectionStart = textBox1.Text.Length;
                    // After one inverse calculation the switch is turned back off, so each inverse
                    // use needs button37 pressed again.
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
                else
                {
                    String sin;
                    String sql = "SELECT ROUND ((ASIN(" + textBox1.SelectedText.Replace(",", ".") + ")/PI()*180),5);";
                    classSQL.SQL(sql, out sin);

                    SendKeys.Send(sin);
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
            }
        }

        private void button28_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            if (button37.UseVisualStyleBackColor == true)
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String cos;
                    // Degrees are converted to radians as in the sine button; 60 gives 0.5.
                    String sql = "SELECT ROUND (COS (PI()*(" + textBox1.Text.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out cos);
                    textBox1.Text = "";
                    SendKeys.Send(cos);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
                else
                {
                    String cos;
                    String sql = "SELECT ROUND (COS (PI()*(" + textBox1.SelectedText.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out cos);
                    SendKeys.Send(cos);
                }
            }
            else
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String sin;
                    // The ACOS result is converted back to degrees; 0.5 gives 60.
                    String sql = "SELECT ROUND ((ACOS(" + textBox1.Text.Replace(",", ".") + ")/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    textBox1.Text = "";
                    SendKeys.Send(sin);
                    textBox1.SelectionStart = textBox1.Text.Length;
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
                else
                {
                    String sin;
                    String sql = "SELECT ROUND ((ACOS(" + textBox1.SelectedText.Replace(",", ".") + ")/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    SendKeys.Send(sin);
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
            }
        }

        private void button29_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            if (button37.UseVisualStyleBackColor == true)
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String tan;
                    // Degrees to radians as above; 45 gives 1 after rounding.
                    String sql = "SELECT ROUND (TAN (PI()*(" + textBox1.Text.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out tan);
                    textBox1.Text = "";
                    SendKeys.Send(tan);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
                else
                {
                    String tan;
                    String sql = "SELECT ROUND (TAN (PI()*(" + textBox1.SelectedText.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out tan);
                    SendKeys.Send(tan);
                }
            }
            else
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String sin;
                    // The ATAN result is converted to degrees; 1 gives 45.
                    String sql = "SELECT ROUND ((ATAN(" + textBox1.Text.Replace(",", ".") + ")/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    textBox1.Text = "";
                    SendKeys.Send(sin);
                    textBox1.SelectionStart = textBox1.Text.Length;
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
                else
                {
                    String sin;
                    String sql = "SELECT ROUND ((ATAN(" + textBox1.SelectedText.Replace(",", ".") + ")/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    SendKeys.Send(sin);
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
            }
        }

        private void button30_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            if (!jeVyraz(textBox1.SelectedText.Length == 0 ? textBox1.Text : textBox1.SelectedText)) return;

            if (button37.UseVisualStyleBackColor == true)
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String cot;
                    // COT takes the same degree-to-radian conversion; 45 gives 1.
                    String sql = "SELECT ROUND (COT (PI()*(" + textBox1.Text.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out cot);
                    textBox1.Text = "";
                    SendKeys.Send(cot);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
                else
                {
                    String cot;
                    String sql = "SELECT ROUND (COT (PI()*(" + textBox1.SelectedText.Replace(",", ".") + ")/180),5);";
                    classSQL.SQL(sql, out cot);
                    SendKeys.Send(cot);
                }
            }
            else
            {
                if (textBox1.SelectedText.Length == 0)
                {
                    String sin;
                    // Arccotangent is computed as ATAN(1/x) in degrees: 1 gives 45, and 0,5 gives
                    // 63.43495.
                    String sql = "SELECT ROUND ((ATAN (1/(" + textBox1.Text.Replace(",", ".") + "))/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    textBox1.Text = "";
                    SendKeys.Send(sin);
                    textBox1.SelectionStart = textBox1.Text.Length;
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
                else
                {
                    String sin;
                    String sql = "SELECT ROUND ((ATAN (1/(" + textBox1.SelectedText.Replace(",", ".") + "))/PI()*180),5);";
                    classSQL.SQL(sql, out sin);
                    SendKeys.Send(sin);
                    this.button37.BackColor = new System.Drawing.Color();
                    this.button37.UseVisualStyleBackColor = true;
                }
            }
        }

        #endregion ButtonMatFunction

        #region PictureBoxForm

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Expands the calculator from its 36x35 icon size to 300x300. X = form width - 345
            // puts its right edge 45 pixels from the form's right edge, the same edge label5_Click
            // uses for the icon.
            panel1.Size = new Size(300, 300);
            panel1.Location = new System.Drawing.Point(this.Size.Width - 345, panel1.Location.Y);
            // Collapses the calendar so the two expanded panels do not overlap. Passing nulls
            // works because label6_Click never reads its arguments.
            label6_Click(null, null);
            // Focus goes to the input so that typed keys and SendKeys land there at once.
            textBox1.Focus();
        }

        private void label5_Click(object sender, EventArgs e)
        {
            // Back to icon size; width - 45 keeps the right edge where the expanded panel had it.
            panel1.Size = new Size(36, 35);
            panel1.Location = new System.Drawing.Point(this.Size.Width - 45, panel1.Location.Y);
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // A width of 311 at X = width - 356 keeps the same 45-pixel right margin as the other
            // panels.
            panel68.Size = new Size(311, 167);
            panel68.Location = new System.Drawing.Point(this.Size.Width - 356, panel68.Location.Y);
        }

        #endregion PictureBoxForm

        //#Kalendar
        #region Kalendar

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // panel5 is hidden first so it is not left showing under the calendar.
            if (panel5.Visible)
                panel5.Visible = false;
            panel2.Size = new Size(236, 190);
            // 236 + 45 = 281, so the expanded calendar also ends 45 pixels from the form's right
            // edge.
            panel2.Location = new System.Drawing.Point(this.Size.Width - 281, panel2.Location.Y);
            // Collapses the calculator, so only one of the two panels is expanded at a time.
            label5_Click(null, null);
            DateTime now = DateTime.Today;
            // Each opening starts on today's date.
            monthCalendar1.SelectedDate = now;

            kalendarRefresh();
        }

        private void kalendarRefresh()
        {
            DataTable dttblKalendar;

            // Loads every note of the current user that is not deleted. Notes already read come
            // back too and are passed over in the loop.
            classSQL.SQL("SELECT * FROM `tabkalendar` WHERE `IDuser` =" + classUser.ID.ToString() + " AND `StatusPoznamky` != 'Vymazaná';", out dttblKalendar);

            DataRow idr;
            // The array has one slot per row, but only unread rows are given a date and style and
            // added to the calendar.
            DateItem[] _dates = new DateItem[dttblKalendar.Rows.Count];
            // Clearing first drops the highlight from notes that have since been read or deleted,
            // so after each refresh the calendar matches the table.
            monthCalendar1.Dates.Clear();

            for (int i = 0; i < dttblKalendar.Rows.Count; i++)
            {
                idr = dttblKalendar.Rows[i];

                _dates[i] = new DateItem();

                if (idr["StatusPoznamky"].ToString() == "Neprečítaná")
                {
                    DateTime datum = (DateTime)idr["DatumPoznamky"];

                    int rok = datum.Year;
                    int mesiac = datum.Month;
                    int den = datum.Day;

                    // Rebuilding the date from year, month and day drops any time-of-day part, so
                    // the item matches the calendar day.
                    _dates[i].Date = new DateTime(rok, mesiac, den);
                    // Unread days get a goldenrod-to-floral-white gradient with a gray border.
                    _dates[i].Background.Style = EStyle.Gradient;
                    _dates[i].Background.StartColor = Color.Goldenrod;
                    _dates[i].Background.EndColor = Color.FloralWhite;
                    _dates[i].Background.Gradient = GradientStyle.LeftRight;
                    _dates[i].Border.BorderColor = Color.Gray;
                    _dates[i].Border.Visible = true;
                    _dates[i].DayAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    monthCalendar1.Dates.Add(_dates[i]);
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Toggles the note entry area. panel2 grows from 190 to 294 and label6 moves from 164
            // to 268, both by 104 pixels, so label6 stays at the bottom of the enlarged panel.
            if (!panel6.Visible)
            {
                panel6.Visible = true;
                panel2.Size = new Size(panel2.Width, 294);
                label6.Location = new System.Drawing.Point(label6.Location.X, 268);
                // The caption names the date the new note will be saved for.
                label8.Text = "Poznámka na deň: " + monthCalendar1.SelectedDate.ToShortDateString();
            }
            else
            {
                panel6.Visible = false;
                panel2.Size = new Size(panel2.Width, 190);
                label6.Location = new System.Drawing.Point(label6.Location.X, 164);
            }
        }

        private void button49_Click(object sender, EventArgs e)
        {
            // Cancels entry: restores the collapsed sizes used above and discards the typed text.
            panel6.Visible = false;
            panel2.Size = new Size(panel2.Width, 190);
            label6.Location = new System.Drawing.Point(label6.Location.X, 164);
            textBox2.Text = "";
        }

        private void button48_Click(object sender, EventArgs e)
        {
            String sql, format_Datumu;

            // A fixed yyyy-MM-dd literal keeps the day and month order independent of the
            // machine's culture settings.
            format_Datumu = "yyyy-MM-dd";

            String datum = monthCalendar1.SelectedDate.ToString(format_Datumu);

            // DatumPridania comes from the server's DATE(NOW()), and every new note starts as
            // Neprečítaná. The text passes through MySqlHelper.EscapeString so that quotes inside
            // it stay within the string literal.
            sql = @"INSERT INTO `drarivel`.`tabkalendar` (`IDuser`, `DatumPoznamky`, `DatumPridania`, `StatusPoznamky`, `TextPoznamky`) 
					VALUES (" + classUser.ID.ToString() + ", '" + datum + "', DATE(NOW()), 'Neprečítaná', '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(textBox2.Text) + "');";

            classSQL.SQL(sql);

            // Closes entry the same way as the cancel button.
            panel6.Visible = false;
            panel2.Size = new Size(panel2.Width, 190);
            label6.Location = new System.Drawing.Point(label6.Location.X, 164);
            textBox2.Text = "";

            // Refreshing afterwards highlights the new note's day.
            kalendarRefresh();
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // Save is enabled for any non-empty text, including text made only of spaces.
            if (textBox2.Text == "")
                button48.Enabled = false;
            else
                button48.Enabled = true;
        }

        private void label6_Click(object sender, EventArgs e)
        {
            // Collapses the calendar to its icon. It also removes the per-day note panels, which
            // sit on the form beside panel2 rather than inside it.
            panel2.Size = new Size(36, 35);
            panel6.Visible = false;
            panel2.Location = new System.Drawing.Point(this.Size.Width - 45, panel2.Location.Y);
            removePanels();
        }

        private void monthCalendar1_SelectDay(object sender, SelectDayEventArgs e)
        {
            label8.Text = "Poznámka na deň: " + e.Date.ToShortDateString();
            // Old panels must go before vypisPoznamky runs, since that method resets the field i
            // that removePanels uses as its count.
            removePanels();
            vypisPoznamky();
        }

        private void vypisPoznamky()
        {
            String format_Datumu = "yyyy-MM-dd";

            String datum, sql, result;

            int Count;

            Panel[] panel;
            Panel[] bg;
            Label[] lPopis;
            Label[] lbText;

            // Only the date part is formatted, so the queries match notes for the whole selected
            // day.
            datum = monthCalendar1.SelectedDate.Date.ToString(format_Datumu);

            // The count sets the array sizes and the loop bound below. The row query that follows
            // uses the same filter, so rows 0 to Count - 1 are expected to exist.
            sql = "SELECT COUNT(*) FROM `tabkalendar` where `IDUser` = " + classUser.ID.ToString() + " AND `DatumPoznamky` = '" + datum + "' AND `StatusPoznamky` != 'Vymazaná';";

            classSQL.SQL(sql, out result);

            Count = Convert.ToInt16(result);

            // label11 shows how many notes the day has.
            label11.Text = result;

            classSQL.SQL("SELECT * FROM `tabkalendar` where `IDUser` = " + classUser.ID.ToString() + " AND `DatumPoznamky` = '" + datum + "' AND `StatusPoznamky` != 'Vymazaná';", out dttblPoznamkyNaDen);
            // The added column records each row's position, so ClickEvent can map the number on a
            // clicked label back to its row and IDPoznamky. No type is given, so the column stores
            // its values as strings.
            dttblPoznamkyNaDen.Columns.Add("indexSender");

            panel = new Panel[Count];
            bg = new Panel[Count];
            lPopis = new Label[Count];
            lbText = new Label[Count];

            // This loop uses the field i, not a local, so afterwards i equals Count and
            // removePanels knows how many panels to dispose.
            for (i = 0; i < Count; i++)
            {
                DataRow idr = dttblPoznamkyNaDen.Rows[i];
                idr["indexSender"] = i;

                panel[i] = new Panel();
                panel[i].Size = new System.Drawing.Size(25, 21);
                // Number panels sit 26 pixels left of panel2 and stack 22 pixels apart: 21 pixels
                // tall with a 1-pixel gap. The third note (i = 2) sits at panel2.Y + 44.
                panel[i].Location = new System.Drawing.Point(panel2.Location.X - 26, panel2.Location.Y + (i * 22));
                panel[i].Visible = true;
                panel[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                // removePanels looks up these names, pCislo0, pCislo1 and so on, to dispose the
                // panels.
                panel[i].Name = "pCislo" + i;
                panel[i].BorderStyle = BorderStyle.FixedSingle;

                lPopis[i] = new Label();
                // Each number label is wired to ClickEvent, which selects that note.
                lPopis[i].Click += new System.EventHandler(ClickEvent);
                lPopis[i].AutoSize = false;
                // The number shown is i + 1; ClickEvent subtracts 1 to recover the row index.
                lPopis[i].Text = (i + 1).ToString();
                lPopis[i].Size = new System.Drawing.Size(25, 21);
                lPopis[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lPopis[i].Location = new System.Drawing.Point(0, 0);

                // The back color doubles as state: ClickEvent reads Gold, LightGreen or LightGray
                // back to decide which action buttons to show. Changing these colors therefore
                // requires the same change in ClickEvent.
                if (idr["StatusPoznamky"].ToString() == "Neprečítaná") lPopis[i].BackColor = Color.Gold;
                if (idr["StatusPoznamky"].ToString() == "Prečítaná") lPopis[i].BackColor = Color.LightGreen;
                if (idr["StatusPoznamky"].ToString() == "Vymazaná") lPopis[i].BackColor = Color.LightGray;
                lPopis[i].Font = new Font(lPopis[i].Font.Name, 10);

                panel[i].Controls.Add(lPopis[i]);
                // Panels are added to the form itself so they can sit outside panel2, and
                // BringToFront keeps them above the other controls.
                this.Controls.Add(panel[i]);
                panel[i].BringToFront();

                lbText[i] = new Label();
                lbText[i].AutoSize = true;
                lbText[i].Text = idr["TextPoznamky"].ToString();
                lbText[i].BackColor = Color.Black;
                if (idr["StatusPoznamky"].ToString() == "Neprečítaná")
                {
                    lbText[i].ForeColor = Color.Gold;
                    lbText[i].Font = new Font(lbText[i].Font.Name, 10, FontStyle.Bold);
                }
                if (idr["StatusPoznamky"].ToString() == "Prečítaná")
                {
                    lbText[i].ForeColor = Color.Gold;
                    lbText[i].Font = new Font(lbText[i].Font.Name, 10, FontStyle.Regular);
                }
                if (idr["StatusPoznamky"].ToString() == "Vymazaná")
                {
                    lbText[i].ForeColor = Color.Gray;
                    lbText[i].Font = new Font(lbText[i].Font.Name, 10, FontStyle.Italic);
                }
                lbText[i].Location = new System.Drawing.Point(1, 1);
                lbText[i].Refresh();

                bg[i] = new Panel();
                bg[i].Controls.Add(lbText[i]);
                // The text panel is sized to the auto-sized label's width plus 2 pixels for the
                // border.
                bg[i].Size = new System.Drawing.Size(lbText[i].Size.Width + 2, 21);
                // Its right edge ends 1 pixel left of the number panel, so a longer text reaches
                // further left.
                bg[i].Location = new System.Drawing.Point(panel[i].Location.X - bg[i].Size.Width - 1, panel2.Location.Y + (i * 22));
                bg[i].Visible = true;
                bg[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                // The pPoznamka names pair with the pCislo names for removePanels.
                bg[i].Name = "pPoznamka" + i;
                bg[i].BorderStyle = BorderStyle.FixedSingle;

                this.Controls.Add(bg[i]);
                bg[i].BringToFront();
            }
        }

        private void pBDelete_Click(object sender, EventArgs e)
        {
            String sql;

            // Deletion only changes the status: the row stays in the table and is filtered out of
            // both queries. idpoznamky comes from the last ClickEvent, which is also what makes
            // this button visible.
            sql = "UPDATE `drarivel`.`tabkalendar` SET `StatusPoznamky` = 'Vymazaná' WHERE `IDPoznamky`=" + idpoznamky + ";";
            classSQL.SQL(sql);
            // Removing the panels, redrawing them and refreshing the calendar keeps the side
            // panels, the count in label11 and the day highlight in step with the new status.
            removePanels();
            vypisPoznamky();

            kalendarRefresh();
        }

        private void pBMarkAsRead_Click(object sender, EventArgs e)
        {
            String sql;

            // Marks the selected note read. Its number turns light green on redraw, and the day
            // loses its highlight once it has no unread notes left.
            sql = "UPDATE `drarivel`.`tabkalendar` SET `StatusPoznamky` = 'Prečítaná' WHERE `IDPoznamky`=" + idpoznamky + ";";
            classSQL.SQL(sql);
            removePanels();
            vypisPoznamky();

            kalendarRefresh();
        }

        private void removePanels()
        {
            // The local i hides the field, so this.i, the count left by the last vypisPoznamky, is
            // the loop bound.
            for (int i = 0; i < this.i; i++)
            {
                // Controls[name] returns null when no control has that name, and ?. then skips the
                // call. Dispose also removes the panel and its child labels from the form.
                this.Controls["pPoznamka" + i]?.Dispose();
            }

            for (int i = 0; i < this.i; i++)
            {
                this.Controls["pCislo" + i]?.Dispose();
            }
            // No note is selected after cleanup, so both action buttons are hidden.
            pBDelete.Visible = false;
            pBMarkAsRead.Visible = false;
        }

        private void ClickEvent(object sender, EventArgs e)
        {
            Label clickedLabel = sender as Label;

            // Restores the previously clicked label's status color, saved in colorSender, because
            // the highlight set below overwrites the color that serves as state.
            if (nameSender != null) nameSender.BackColor = colorSender;

            // Gray notes get no actions, unread (gold) notes get delete and mark-as-read, and read
            // (green) notes get delete only.
            if (clickedLabel.BackColor == Color.LightGray)
            {
                pBDelete.Visible = false;
                pBMarkAsRead.Visible = false;
            }
            if (clickedLabel.BackColor == System.Drawing.Color.Gold)
            {
                pBDelete.Visible = true;
                pBMarkAsRead.Visible = true;
            }
            if (clickedLabel.BackColor == System.Drawing.Color.LightGreen)
            {
                pBDelete.Visible = true;
                pBMarkAsRead.Visible = false;
            }

            // The label text is the 1-based number, so label 3 gives index 2.
            indexSender = Convert.ToInt16(clickedLabel.Text) - 1;
            nameSender = clickedLabel;
            colorSender = clickedLabel.BackColor;

            // Finds the row whose indexSender matches and takes its IDPoznamky. The comparison is
            // done on strings because that column holds strings.
            for (int i = 0; i < dttblPoznamkyNaDen.Rows.Count; i++)
            {
                DataRow idr = dttblPoznamkyNaDen.Rows[i];

                if (idr["indexSender"].ToString() == indexSender.ToString())
                    idpoznamky = Convert.ToInt32(idr["IDPoznamky"].ToString());
            }

            // The highlight is applied only after colorSender has been saved, so the next click
            // can restore the real status color.
            clickedLabel.BackColor = System.Drawing.SystemColors.Highlight;
        }

        #endregion Kalendar

        //#Chat
        #region CHAT

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Form newFrmChat = new frmChat();

            // X = panel3.X + 12 - width puts the chat window's right edge 12 pixels right of
            // panel3's left edge, so the window opens to the left, 35 pixels below panel3's top.
            newFrmChat.Location = new System.Drawing.Point(panel3.Location.X + 12 - newFrmChat.Width, panel3.Location.Y + 35);
            panel4.Visible = false;
            // Timer intervals are in milliseconds, so this is ten seconds.
            refreshZistiNovuSpravu.Interval = 10000;

            // Show is non-modal, so the main form stays usable while the chat is open.
            newFrmChat.Show();
        }

        #endregion CHAT

        //#GridDopyt
        #region GridDopyt

        private void btnNewOBJ_Click(object sender, EventArgs e)
        {
            Form newFrmDopyt = new frmNewDopyt();
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, hence the explicit Dispose.
            newFrmDopyt.ShowDialog();
            newFrmDopyt.Dispose();
            // Reloads the grid so the new inquiry appears.
            refreshDopyty();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the three check boxes reloads the grid, so every filter change runs the
            // query again.
            refreshDopyty();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            refreshDopyty();
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            refreshDopyty();
        }

        #endregion GridDopyt

        /// <summary>
        /// All components
        /// </summary>
        IContainer components = null;
    }
}
