/*
 * Holds the list tabs of the main form for expedition, warehouse receipts and issues, and
 * machines. Each refresh method builds a MySQL SELECT from the tab's checkboxes, text fields and
 * column pickers, runs it through classSQL.SQL and binds the returned DataTable to the tab's grid.
 * Checkbox clicks, text changes, numeric up-down changes and tab entry all call these refresh
 * methods. The expedition list is paged, with a page size taken from the grid's height. The fields
 * EXPColorIndex and hodnotaPredKlikom* keep the chosen search column and the last column picker
 * values between events, and modal dialogs are shown, disposed and followed by a refresh.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Management;
using Microsoft.Win32;
using System.Drawing;
using Drarivel;
using Drarivel.Properties;


using System.Data.SqlClient;

using MySql.Data.MySqlClient;




namespace Drarivel
{
    public partial class frmMain : Form
    {
        

        #region Expedicia

        /// <summary>
        /// Reloads one page of the expedition view and keeps the selected row. The query ANDs three
        /// parts: the checked request types, the checked statuses and an optional substring search
        /// in the highlighted column. Rows are fetched by offset and count, so the row total of the
        /// page decides whether a next page is allowed.
        /// </summary>
        void refreshExpedicia()
        {
            
            // Works out how many 22-pixel rows fit. Example: grid height 500, header height 57 and
            // no horizontal scroll bar gives (500 - 57 - 0 - 2) / 22 = 441 / 22 = 20 rows. The
            // division is between integers, so Math.Floor receives a whole number.
            int heightOfHScrollBar = 0;
            if (dGVExpedicia.Controls.OfType<HScrollBar>().First().Visible) heightOfHScrollBar = dGVExpedicia.Controls.OfType<HScrollBar>().First().Height;
            int heightOfColumnHeaders = dGVExpedicia.ColumnHeadersHeight;
            // A header height under 25 is counted as 57.
            if (heightOfColumnHeaders < 25) heightOfColumnHeaders = 57;
            classSQL.intPocetNaStranu = Convert.ToInt32(Math.Floor((double)((dGVExpedicia.Height - heightOfColumnHeaders - heightOfHScrollBar - 2) / 22)));
            // If the grid is too short for two rows, nothing is queried and the grid keeps its
            // previous content.
            if (classSQL.intPocetNaStranu > 1)
            {
                // The selected row index is saved before the DataSource is replaced, and setDGV
                // receives it at the end.
                if (dGVExpedicia.SelectedRows.Count > 0) classUser.IndexExpedicia = dGVExpedicia.SelectedRows[0].Index;
                else classUser.IndexExpedicia = 0;
                // The clause starts with a fixed value so that each checked box can be appended as
                // " OR ..." without special handling for the first one. Example: boxes "A" and "B"
                // checked gives " AND(`StatusDopytu` = 'Prázdna hodnota' OR `StatusDopytu` = 'A'
                // OR `StatusDopytu` = 'B')". With no box checked, only the fixed value matches.
                string sqlDotazStatus = " AND(`StatusDopytu` = 'Prázdna hodnota'";
                // The foreach casts every child of the group box to CheckBox, so any other control
                // placed in that group box would throw InvalidCastException.
                foreach (CheckBox ch in groupBox23.Controls)
                {
                    if (ch.Checked) sqlDotazStatus = sqlDotazStatus + " OR `StatusDopytu` = '" + ch.Text + "'";
                }
                sqlDotazStatus += ")";

                // The type clause comes first after WHERE, so unlike the status clause it has no
                // leading AND.
                string sqlDotazTyp = " (`Typ Dopytu` = 'Prázdna hodnota'";
                foreach (CheckBox chb in groupBox15.Controls)
                {
                    if (chb.Checked) sqlDotazTyp = sqlDotazTyp + " OR `Typ Dopytu` = '" + chb.Text + "'";
                }
                sqlDotazTyp += ")";

                string sqlDotazHladanie = "";
                // The search applies only while a column is highlighted (EXPColorIndex of 0 or
                // more). INSTR(...)>0 is a substring match on that column's Name, and the typed
                // text is escaped before being put in the quotes.
                if (!(EXPColorIndex < 0)) sqlDotazHladanie = " AND INSTR(`" + dGVExpedicia.Columns[EXPColorIndex].Name + "`, '" + MySqlHelper.EscapeString(textBox13.Text) + "')>0 ";

                string sql = "SELECT * FROM `pohladexpedicia` WHERE " + sqlDotazTyp + sqlDotazStatus + sqlDotazHladanie + " ORDER BY `Potvrdený dátum`, `Zákazník`, `IDCPOBJ`;";

                DataTable dtbl = new DataTable();
                // Offset of the first row of the page: (page - 1) * size. Example: page 3 with 20
                // rows per page gives 60 - 20 = 40.
                int positionSqlPage = Convert.ToInt32(numericUpDown10.Value) * classSQL.intPocetNaStranu - classSQL.intPocetNaStranu;
                classSQL.SQL(sql, checkBox60.Checked, positionSqlPage, classSQL.intPocetNaStranu, out dtbl);
                dGVExpedicia.DataSource = dtbl;
                dGVExpedicia.Visible = true;
                dGVExpedicia.AutoResizeColumns();

                label18.Text = "Strana: " + numericUpDown10.Value.ToString();
                // Uses the row count of the page just loaded to decide how far the page selector
                // may go.
                NUDmaximumChange(numericUpDown10, dGVExpedicia.Rows.Count, classSQL.intPocetNaStranu);
                // Click-sorting is turned off. A header click picks the search column instead, in
                // dGVExpedicia_ColumnHeaderMouseClick, and the row order comes from the ORDER BY
                // above.
                dataGVSetColumnSortMode(dGVExpedicia, DataGridViewColumnSortMode.NotSortable);
                setDGV(dGVExpedicia, classUser.IndexExpedicia, textBox13);
            }
        }

        /// <summary>
        /// Caps the page selector at the current page, plus one if the page came back full.
        /// Example: with 20 per page, a page of 20 rows sets the maximum to the current page + 1,
        /// while 13 rows keeps it at the current page. A result that ends exactly on a page
        /// boundary therefore still offers one empty next page.
        /// </summary>
        private void NUDmaximumChange(NumericUpDown nud, int dgvRowCount, int pocetNaStranu)
        {
            nud.Maximum = nud.Value;
            if (dgvRowCount == pocetNaStranu) nud.Maximum++;
        }


        /// <summary>
        /// Entering the expedition tab always reloads the list.
        /// </summary>
        private void tabPage6_Enter(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        /// <summary>
        /// Shows or hides the filter panel. It also sets numericUpDown10's maximum to the last
        /// column index and sets label18 to the first column's header. If that maximum is below the
        /// current value, NumericUpDown lowers the value, which raises ValueChanged and runs
        /// refreshExpedicia.
        /// </summary>
        private void button60_Click(object sender, EventArgs e)
        {
            if (!panel15.Visible) panel15.Visible = true;
            else panel15.Visible = false;
            numericUpDown10.Maximum = dGVExpedicia.Columns.Count - 1;

            label18.Text = dGVExpedicia.Columns[0].HeaderText;
        }

        /// <summary>
        /// Restores the default filters: an empty search, three type boxes checked and three status
        /// boxes checked. Setting Checked in code raises CheckedChanged but not Click, so none of
        /// the Click handlers below fire, and the list is queried once, at the end. textBox13's
        /// TextChanged handler is empty, so clearing the text queries nothing either.
        /// </summary>
        private void panel16_Click(object sender, EventArgs e)
        {
            textBox13.Text = "";
            checkBox22.Checked = true;
            checkBox23.Checked = true;
            checkBox21.Checked = true;
            checkBox36.Checked = false;
            checkBox31.Checked = false;
            checkBox32.Checked = false;
            checkBox30.Checked = true;
            checkBox33.Checked = true;
            checkBox34.Checked = true;
            checkBox35.Checked = false;
            refreshExpedicia();
        }

        /// <summary>
        /// Works as a select-all for the six boxes it sets. Because the assignments raise no Click
        /// events, only the final call queries the database.
        /// </summary>
        private void checkBox36_Click(object sender, EventArgs e)
        {
            if (checkBox36.Checked)
            {
                checkBox31.Checked = true;
                checkBox32.Checked = true;
                checkBox30.Checked = true;
                checkBox33.Checked = true;
                checkBox34.Checked = true;
                checkBox35.Checked = true;
            }
            else
            {
                checkBox31.Checked = false;
                checkBox32.Checked = false;
                checkBox30.Checked = false;
                checkBox33.Checked = false;
                checkBox34.Checked = false;
                checkBox35.Checked = false;
            }
            refreshExpedicia();
        }

        /// <summary>
        /// Each single-checkbox Click handler re-queries at once, so every user click on a filter
        /// box updates the list.
        /// </summary>
        private void checkBox22_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox23_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox21_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox31_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox32_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox30_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox33_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox34_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        private void checkBox35_Click(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        /// <summary>
        /// Typing in the expedition search field does not query. The search runs from button110, or
        /// when the page changes.
        /// </summary>
        private void textBox13_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any text change re-runs the expedition query.
        /// </summary>
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        /// <summary>
        /// Changing the page number reloads, and so does any value change made in code. button110
        /// relies on this.
        /// </summary>
        private void numericUpDown10_ValueChanged(object sender, EventArgs e)
        {
            refreshExpedicia();
        }

        /// <summary>
        /// Needs a selected row, because SelectedRows[0] throws when nothing is selected. Rows with
        /// the two blocked statuses get a message, and other rows open the edit dialog with the
        /// row's IDCPOBJ value.
        /// </summary>
        private void button66_Click(object sender, EventArgs e)
        {
            if (dGVExpedicia.SelectedRows[0].Cells["StatusDopytu"].Value.ToString() != "Pozastavená" && dGVExpedicia.SelectedRows[0].Cells["StatusDopytu"].Value.ToString() != "Zrušená")
            {
                Form f = new frmEditExpedicia(dGVExpedicia.SelectedRows[0].Cells["IDCPOBJ"].Value.ToString());
                f.ShowDialog();
                f.Dispose();
            }
            else MessageBox.Show("Expedičné záznamy nie je možné editovať!");
        }

        /// <summary>
        /// Switches the button text between the two display modes. The grid's Paint handler is then
        /// called directly, with null sender and null event args, instead of waiting for a repaint.
        /// </summary>
        private void button82_Click(object sender, EventArgs e)
        {
            if (button82.Text == "Zobrazenie (min)") button82.Text = "Zobrazenie (max)";
            else button82.Text = "Zobrazenie (min)";
            dGVExpedicia_Paint(null, null);
        }

       

        /// <summary>
        /// A header click toggles that column as the search column. It is marked GreenYellow, and
        /// its index is stored in EXPColorIndex, which refreshExpedicia reads. Only one column
        /// stays marked, because a previous marked column is cleared first.
        /// </summary>
        private void dGVExpedicia_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            classGlobal.SetRowColorBack(dGVExpedicia);
            if (EXPColorIndex != e.ColumnIndex && EXPColorIndex != -1)dGVExpedicia.Columns[EXPColorIndex].DefaultCellStyle.BackColor = Color.Empty;

            // An empty back colour means the clicked column is not yet marked, so it becomes the
            // search column. The search field and button110 are enabled, but nothing is queried
            // until the search is run.
            if (dGVExpedicia.Columns[e.ColumnIndex].DefaultCellStyle.BackColor == Color.Empty)
            {

                dGVExpedicia.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.GreenYellow;
                EXPColorIndex = e.ColumnIndex;
                textBox13.Text = "";
                textBox13.Enabled = true;
                button110.Enabled = true;
            }
            else
            {
                // Clicking the marked column again turns the search off. The field is cleared and
                // disabled, EXPColorIndex goes back to -1, the rows are recoloured, and the list
                // is reloaded so the INSTR clause is dropped.
                dGVExpedicia.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.Empty;
                EXPColorIndex = -1;
                textBox13.Text = "";
                textBox13.Enabled = false;
                button110.Enabled = false;
                classGlobal.SetRowColor2(dGVExpedicia, "StatusDopytu");
                refreshExpedicia();
            }
            dGVExpedicia.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }


        /// <summary>
        /// Runs the search from page 1. When the page is not already 1, setting it raises
        /// ValueChanged, and that handler does the refresh, so the query runs once in either case.
        /// </summary>
        private void button110_Click(object sender, EventArgs e)
        {
            if (numericUpDown10.Value != 1) numericUpDown10.Value = 1;
            else refreshExpedicia();
        }
        #endregion

        #region sklad

        /// <summary>
        /// Entering the warehouse tab reloads both grids, receipts first and then issues.
        /// </summary>
        private void tabPage5_Enter(object sender, EventArgs e)
        {
            refreshSkladPrijem();
            refreshSkladVydaj();
        }

        /// <summary>
        /// Loads the receipt view. The result is not paged; classSQL.SQL is called without an
        /// offset or count.
        /// </summary>
        private void refreshSkladPrijem()
        {
            string sqlStore1 = "";
            string sqlStore2 = "";
            string sqlStore = "";
            string operacia1 = "";
            // Each checkbox supplies a value or an empty string. Example: checkBox4 checked and
            // checkBox5 unchecked gives (`SkladOperacia` = 'Príjem' OR `SkladOperacia` = ''), so
            // an unchecked box adds a comparison with ''.
            if (checkBox4.Checked) operacia1 = "Príjem";
            string operacia2 = "";
            if (checkBox5.Checked) operacia2 = "Inventárny príjem";
            string status1 = "";
            if (checkBox9.Checked) status1 = "Vybavený";
            string status2 = "";
            if (checkBox8.Checked) status2 = "Nevybaveny";

            // Up to two substring filters, each on the column whose index is shown in its numeric
            // picker (numericUpDown6 and numericUpDown5). An empty text field adds no condition,
            // and both filters must match when both are filled.
            if (textBox9.Text == "") sqlStore1 = "";
            else sqlStore1 = " AND INSTR(`" + dGVSkladPrijem.Columns[Convert.ToInt32(numericUpDown6.Value)].Name + "`, '" + MySqlHelper.EscapeString(textBox9.Text) + "')>0";

            if (textBox8.Text == "") sqlStore2 = "";
            else sqlStore2 = " AND INSTR(`" + dGVSkladPrijem.Columns[Convert.ToInt32(numericUpDown5.Value)].Name + "`, '" + MySqlHelper.EscapeString(textBox8.Text) + "')>0";

            sqlStore = sqlStore1 + sqlStore2;

            string sql = "SELECT * FROM `pohladskladprijem` WHERE (`SkladOperacia` = '"
                + operacia1 + "' OR `SkladOperacia` = '"
                + operacia2 + "') AND (`StatusSkladOperacie` = '"
                + status1 + "' OR `StatusSkladOperacie` = '"
                + status2 + "')"
                + sqlStore + " ORDER BY `DatumPotvrdeny` ;";

            DataTable dtbl = new DataTable();
            classSQL.SQL(sql, out dtbl);
            dGVSkladPrijem.DataSource = dtbl;
            dGVSkladPrijem.Visible = true;

            // The shared count label shows receipts + issues, for example "12+7". Both refresh
            // methods write it, so it is correct after either one runs.
            lblZobrazenyPocet.Text = (dGVSkladPrijem.Rows.Count).ToString() + "+" + (dGVSkladVydaj.Rows.Count).ToString();
        }

        /// <summary>
        /// The same query logic as refreshSkladPrijem, applied to the issue view with its own
        /// checkboxes, text fields and column pickers (numericUpDown8 and numericUpDown7).
        /// </summary>
        private void refreshSkladVydaj()
        {
            string sqlStore1 = "";
            string sqlStore2 = "";
            string sqlStore = "";
            string operacia1 = "";
            if (checkBox7.Checked) operacia1 = "Výdaj";
            string operacia2 = "";
            if (checkBox6.Checked) operacia2 = "Inventárny výdaj";
            string status1 = "";
            if (checkBox11.Checked) status1 = "Vybavený";
            string status2 = "";
            if (checkBox10.Checked) status2 = "Nevybaveny";

            if (textBox11.Text == "") sqlStore1 = "";
            else sqlStore1 = " AND INSTR(`" + dGVSkladVydaj.Columns[Convert.ToInt32(numericUpDown8.Value)].Name + "`, '" + MySqlHelper.EscapeString(textBox11.Text) + "')>0";

            if (textBox10.Text == "") sqlStore2 = "";
            else sqlStore2 = " AND INSTR(`" + dGVSkladVydaj.Columns[Convert.ToInt32(numericUpDown7.Value)].Name + "`, '" + MySqlHelper.EscapeString(textBox10.Text) + "')>0";

            sqlStore = sqlStore1 + sqlStore2;

            string sql = "SELECT * FROM `pohladskladvydaj` WHERE (`SkladOperacia` = '"
                + operacia1 + "' OR `SkladOperacia` = '"
                + operacia2 + "') AND (`StatusSkladOperacie` = '"
                + status1 + "' OR `StatusSkladOperacie` = '"
                + status2 + "')"
                + sqlStore + " ORDER BY `DatumPotvrdeny`;";

            DataTable dtbl = new DataTable();
            classSQL.SQL(sql, out dtbl);
            dGVSkladVydaj.DataSource = dtbl;
            dGVSkladVydaj.Visible = true;
            lblZobrazenyPocet.Text = (dGVSkladPrijem.Rows.Count).ToString() + "+" + (dGVSkladVydaj.Rows.Count).ToString();
        }

        /// <summary>
        /// Picks the column for the first receipt filter and skips hidden columns. The value is
        /// compared with hodnotaPredKlikomSkladPrijem, the last accepted value, to tell the
        /// direction of the step. Example: from 2 up to hidden column 3, the value is set to 4.
        /// That assignment raises this handler again, which accepts 4 if it is visible, and then
        /// the outer call stores 4 and queries again. If the last column is hidden and is reached
        /// going up, the value stays on it.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            if (dGVSkladPrijem.Columns[Convert.ToInt32(numericUpDown6.Value)].Visible)
            {
                if (Convert.ToInt32(numericUpDown6.Value) < dGVSkladPrijem.Columns.Count) label14.Text = dGVSkladPrijem.Columns[Convert.ToInt32(numericUpDown6.Value)].HeaderText;
                hodnotaPredKlikomSkladPrijem = Convert.ToInt32(numericUpDown6.Value);
            }
            else
            {
                if (this.hodnotaPredKlikomSkladPrijem > Convert.ToInt32(numericUpDown6.Value))
                {
                    numericUpDown6.Value = numericUpDown6.Value - 1;
                }
                else if (Convert.ToInt32(numericUpDown6.Value) < dGVSkladPrijem.ColumnCount - 1) numericUpDown6.Value = numericUpDown6.Value + 1;

                this.hodnotaPredKlikomSkladPrijem = Convert.ToInt32(numericUpDown6.Value);
            }
            refreshSkladPrijem();
        }

        /// <summary>
        /// The same hidden-column skipping for the second receipt filter, tracked by
        /// hodnotaPredKlikomSkladPrijem2.
        /// </summary>
        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            if (dGVSkladPrijem.Columns[Convert.ToInt32(numericUpDown5.Value)].Visible)
            {
                if (Convert.ToInt32(numericUpDown5.Value) < dGVSkladPrijem.Columns.Count) label13.Text = dGVSkladPrijem.Columns[Convert.ToInt32(numericUpDown5.Value)].HeaderText;
                hodnotaPredKlikomSkladPrijem2 = Convert.ToInt32(numericUpDown5.Value);
            }
            else
            {
                if (this.hodnotaPredKlikomSkladPrijem2 > Convert.ToInt32(numericUpDown5.Value))
                {
                    numericUpDown5.Value = numericUpDown5.Value - 1;
                }
                else if (Convert.ToInt32(numericUpDown5.Value) < dGVSkladPrijem.ColumnCount - 1) numericUpDown5.Value = numericUpDown5.Value + 1;

                this.hodnotaPredKlikomSkladPrijem2 = Convert.ToInt32(numericUpDown5.Value);
            }
            refreshSkladPrijem();
        }

        /// <summary>
        /// On the warehouse tab the filter text is applied live: every keystroke re-queries the
        /// receipt view.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            refreshSkladPrijem();
        }

        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            refreshSkladPrijem();
        }

        private void checkBox4_Click(object sender, EventArgs e)
        {
            refreshSkladPrijem();
        }

        private void checkBox5_Click(object sender, EventArgs e)
        {
            refreshSkladPrijem();
        }

        private void checkBox9_Click(object sender, EventArgs e)
        {
            refreshSkladPrijem();
        }

        private void checkBox8_Click(object sender, EventArgs e)
        {
            refreshSkladPrijem();
        }

        /// <summary>
        /// The issue filters are applied live as well, and each change reloads only the issue grid.
        /// </summary>
        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            refreshSkladVydaj();
        }

        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            refreshSkladVydaj();
        }

        private void checkBox7_Click(object sender, EventArgs e)
        {
            refreshSkladVydaj();
        }

        private void checkBox6_Click(object sender, EventArgs e)
        {
            refreshSkladVydaj();
        }

        private void checkBox11_Click(object sender, EventArgs e)
        {
            refreshSkladVydaj();
        }

        private void checkBox10_Click(object sender, EventArgs e)
        {
            refreshSkladVydaj();
        }

        /// <summary>
        /// Shows or hides the receipt filter panel, sets both column pickers' maximum to the last
        /// column index and labels both with the first column's header. Lowering a maximum below a
        /// picker's value changes that value, which runs its ValueChanged handler.
        /// </summary>
        private void button58_Click(object sender, EventArgs e)
        {
            if (!panel11.Visible) panel11.Visible = true;
            else panel11.Visible = false;
            numericUpDown6.Maximum = dGVSkladPrijem.Columns.Count - 1;
            numericUpDown5.Maximum = dGVSkladPrijem.Columns.Count - 1;

            label14.Text = dGVSkladPrijem.Columns[0].HeaderText;
            label13.Text = dGVSkladPrijem.Columns[0].HeaderText;
        }

        /// <summary>
        /// The same as button58 for the issue panel and its pickers.
        /// </summary>
        private void button59_Click(object sender, EventArgs e)
        {
            if (!panel13.Visible) panel13.Visible = true;
            else panel13.Visible = false;
            numericUpDown8.Maximum = dGVSkladVydaj.Columns.Count - 1;
            numericUpDown7.Maximum = dGVSkladVydaj.Columns.Count - 1;

            label16.Text = dGVSkladVydaj.Columns[0].HeaderText;
            label15.Text = dGVSkladVydaj.Columns[0].HeaderText;
        }

        /// <summary>
        /// Hidden-column skipping for the first issue filter, tracked by
        /// hodnotaPredKlikomSkladVydaj. The steps are the same as in numericUpDown6_ValueChanged.
        /// </summary>
        private void numericUpDown8_ValueChanged(object sender, EventArgs e)
        {
            if (dGVSkladVydaj.Columns[Convert.ToInt32(numericUpDown8.Value)].Visible)
            {
                if (Convert.ToInt32(numericUpDown8.Value) < dGVSkladVydaj.Columns.Count) label16.Text = dGVSkladVydaj.Columns[Convert.ToInt32(numericUpDown8.Value)].HeaderText;
                hodnotaPredKlikomSkladVydaj = Convert.ToInt32(numericUpDown8.Value);
            }
            else
            {
                if (this.hodnotaPredKlikomSkladVydaj > Convert.ToInt32(numericUpDown8.Value))
                {
                    numericUpDown8.Value = numericUpDown8.Value - 1;
                }
                else if (Convert.ToInt32(numericUpDown8.Value) < dGVSkladVydaj.ColumnCount - 1) numericUpDown8.Value = numericUpDown8.Value + 1;

                this.hodnotaPredKlikomSkladVydaj = Convert.ToInt32(numericUpDown8.Value);
            }
            refreshSkladVydaj();
        }

        /// <summary>
        /// Hidden-column skipping for the second issue filter, tracked by
        /// hodnotaPredKlikomSkladVydaj2.
        /// </summary>
        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {
            if (dGVSkladVydaj.Columns[Convert.ToInt32(numericUpDown7.Value)].Visible)
            {
                if (Convert.ToInt32(numericUpDown7.Value) < dGVSkladVydaj.Columns.Count) label15.Text = dGVSkladVydaj.Columns[Convert.ToInt32(numericUpDown7.Value)].HeaderText;
                hodnotaPredKlikomSkladVydaj2 = Convert.ToInt32(numericUpDown7.Value);
            }
            else
            {
                if (this.hodnotaPredKlikomSkladVydaj2 > Convert.ToInt32(numericUpDown7.Value))
                {
                    numericUpDown7.Value = numericUpDown7.Value - 1;
                }
                else if (Convert.ToInt32(numericUpDown7.Value) < dGVSkladVydaj.ColumnCount - 1) numericUpDown7.Value = numericUpDown7.Value + 1;

                this.hodnotaPredKlikomSkladVydaj2 = Convert.ToInt32(numericUpDown7.Value);
            }
            refreshSkladVydaj();
        }

        /// <summary>
        /// Resets the receipt filters to both operations and one status. Clearing a non-empty text
        /// field raises its TextChanged handler and queries, while the Checked assignments raise no
        /// Click, so the last call applies the final state.
        /// </summary>
        private void panel12_Click(object sender, EventArgs e)
        {
            textBox9.Text = "";
            textBox8.Text = "";
            checkBox4.Checked = true;
            checkBox5.Checked = true;
            checkBox9.Checked = false;
            checkBox8.Checked = true;
            refreshSkladPrijem();
        }

        /// <summary>
        /// Resets the issue filters in the same way as panel12_Click.
        /// </summary>
        private void panel14_Click(object sender, EventArgs e)
        {
            textBox11.Text = "";
            textBox10.Text = "";
            checkBox7.Checked = true;
            checkBox6.Checked = true;
            checkBox11.Checked = false;
            checkBox10.Checked = true;
            refreshSkladVydaj();
        }

        /// <summary>
        /// The receipt and issue buttons open the same dialog class, and the window title set here
        /// is the only difference between them. The list is reloaded after the dialog closes,
        /// whatever its result.
        /// </summary>
        private void btnPridajInvPrijem_Click(object sender, EventArgs e)
        {
            Form f = new frmInventar();
            f.Text = "Inventárny príjem";
            f.ShowDialog();
            f.Dispose();
            refreshSkladPrijem();
        }

        private void btnPridajInvVydaj_Click(object sender, EventArgs e)
        {
            Form f = new frmInventar();
            f.Text = "Inventárny výdaj";
            f.ShowDialog();
            f.Dispose();
            refreshSkladVydaj();
        }

        /// <summary>
        /// Only rows whose status is "Nevybavený" open the receipt editor, which receives the row's
        /// IDOperacia. The grid is reloaded after the editor closes.
        /// </summary>
        private void dGVSkladPrijem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            #region Upraviť Príjem/Inventárny príjem
            if (dGVSkladPrijem.Rows[e.RowIndex].Cells["StatusSkladOperacie"].Value.ToString() == "Nevybavený")
            {
                int idOperacia = Convert.ToInt32(dGVSkladPrijem.Rows[e.RowIndex].Cells["IDOperacia"].Value);
                Form f = new frmPrijemDoSkladu(idOperacia);
                f.ShowDialog();
                f.Dispose();
                refreshSkladPrijem();
            }
            #endregion

        }

        /// <summary>
        /// The issue counterpart of the receipt double-click, which opens frmVydajZoSkladu.
        /// </summary>
        private void dGVSkladVydaj_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            #region Upraviť Výdaj/Inventárny výdaj
            if (dGVSkladVydaj.Rows[e.RowIndex].Cells["StatusSkladOperacie"].Value.ToString() == "Nevybavený")
            {     
                int idOperacia = Convert.ToInt32(dGVSkladVydaj.Rows[e.RowIndex].Cells["IDOperacia"].Value);
                Form f = new frmVydajZoSkladu(idOperacia);
                f.ShowDialog();
                f.Dispose();
                refreshSkladVydaj();
            }
            #endregion
        }

        /// <summary>
        /// A "-" on a button means its pane is open and "+" means it is collapsed. Collapsing the
        /// top pane moves the splitter to 25 pixels and marks the bottom button "-", because the
        /// bottom pane is now open. Expanding returns the splitter to half the height; example:
        /// height 600 gives 300.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (button6.Text == "-")
            {
                button6.Text = "+";
                button65.Text = "-";
                splitContainer1.SplitterDistance = 25;
            }
            else
            {
                button6.Text = "-";
                splitContainer1.SplitterDistance = splitContainer1.Size.Height / 2;
            }
        }

        /// <summary>
        /// Collapses the bottom pane by putting the splitter 25 pixels above the bottom edge;
        /// example: height 600 gives 575. Expanding again returns it to the middle.
        /// </summary>
        private void button65_Click(object sender, EventArgs e)
        {
            if (button65.Text == "-")
            {
                button65.Text = "+";
                button6.Text = "-";
                splitContainer1.SplitterDistance = splitContainer1.Size.Height - 25;
            }
            else
            {
                button65.Text = "-";
                splitContainer1.SplitterDistance = splitContainer1.Size.Height / 2;
            }
        }

        /// <summary>
        /// Sets header captions, centring and hidden ID columns on every repaint. It also autosizes
        /// the columns on each repaint. Each named column must exist in the bound view, because
        /// Columns["..."] returns null for an unknown name and the next property access would
        /// throw.
        /// </summary>
        private void dGVSkladPrijem_Paint(object sender, PaintEventArgs e)
        {
            dGVSkladPrijem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVSkladPrijem.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVSkladPrijem.Columns["SkladOperacia"].HeaderText = "Skladová operácia";
            dGVSkladPrijem.Columns["StatusSkladOperacie"].HeaderText = "Status skladovej operácie";
            dGVSkladPrijem.Columns["ZAKCIS"].HeaderText = "Zákazkové číslo";
            dGVSkladPrijem.Columns["IDvyr"].Visible = false;
            dGVSkladPrijem.Columns["NazovVyrobku2"].HeaderText = "Názov výrobku";
            dGVSkladPrijem.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
            dGVSkladPrijem.Columns["IDExpedicia"].Visible = false;
            dGVSkladPrijem.Columns["IDDopyt"].Visible = false;
            dGVSkladPrijem.Columns["MaterialSUpravouMat"].HeaderText = "Materiál + úprava materiálu";
            dGVSkladPrijem.Columns["Pocet"].HeaderText = "Počet kusov";
            dGVSkladPrijem.Columns["DatumVytvorenia"].HeaderText = "Dátum vytvorenia operácie";
            dGVSkladPrijem.Columns["DatumVykonania"].HeaderText = "Dátum vykonania operácie";
            dGVSkladPrijem.Columns["IDOperacia"].Visible = false;
            dGVSkladPrijem.AutoResizeColumns();
        }

        /// <summary>
        /// The same column setup as dGVSkladPrijem_Paint, applied to the issue grid.
        /// </summary>
        private void dGVSkladVydaj_Paint(object sender, PaintEventArgs e)
        {
            dGVSkladVydaj.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVSkladVydaj.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVSkladVydaj.Columns["SkladOperacia"].HeaderText = "Skladová operácia";
            dGVSkladVydaj.Columns["StatusSkladOperacie"].HeaderText = "Status skladovej operácie";
            dGVSkladVydaj.Columns["ZAKCIS"].HeaderText = "Zákazkové číslo";
            dGVSkladVydaj.Columns["IDvyr"].Visible = false;
            dGVSkladVydaj.Columns["NazovVyrobku2"].HeaderText = "Názov výrobku";
            dGVSkladVydaj.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
            dGVSkladVydaj.Columns["IDExpedicia"].Visible = false;
            dGVSkladVydaj.Columns["IDDopyt"].Visible = false;
            dGVSkladVydaj.Columns["MaterialSUpravouMat"].HeaderText = "Materiál + úprava materiálu";
            dGVSkladVydaj.Columns["Pocet"].HeaderText = "Počet kusov";
            dGVSkladVydaj.Columns["DatumVytvorenia"].HeaderText = "Dátum vytvorenia operácie";
            dGVSkladVydaj.Columns["DatumVykonania"].HeaderText = "Dátum vykonania operácie";
            dGVSkladVydaj.Columns["IDOperacia"].Visible = false;
            dGVSkladVydaj.AutoResizeColumns();
        }

        /// <summary>
        /// The same collapse and expand toggle as button6, for splitContainer2.
        /// </summary>
        private void button64_Click(object sender, EventArgs e)
        {
            if (button64.Text == "-")
            {
                button64.Text = "+";
                button69.Text = "-";
                splitContainer2.SplitterDistance = 25;
            }
            else
            {
                button64.Text = "-";
                splitContainer2.SplitterDistance = splitContainer2.Size.Height / 2;
            }
        }

        /// <summary>
        /// The same as button65, for splitContainer2.
        /// </summary>
        private void button69_Click(object sender, EventArgs e)
        {
            if (button69.Text == "-")
            {
                button69.Text = "+";
                button64.Text = "-";
                splitContainer2.SplitterDistance = splitContainer2.Size.Height - 25;
            }
            else
            {
                button69.Text = "-";
                splitContainer2.SplitterDistance = splitContainer2.Size.Height / 2;
            }
        }
        #endregion

        #region Stroje
        /// <summary>
        /// Opens the add-machine panel with empty fields and reloads both pick lists. The save
        /// button starts disabled. The TextChanged handlers below enable the fields one after
        /// another as each is filled: type, workshop, manufacturer, model, inventory number with
        /// date, and finally the note and save button.
        /// </summary>
        private void button68_Click(object sender, EventArgs e)
        {
            panelPridajStroj.Visible = true;
            button76.Enabled = false;

            comboBox2.Items.Clear();
            comboBox3.Items.Clear();

            textBox24.Text = "";
            textBox25.Text = "";
            textBox26.Text = "";
            textBox27.Text = "";

            classGlobal.FillCB(comboBox2, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať typ stroja");
            classGlobal.FillCB(comboBox3, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať dieľňu");

            comboBox2.SelectedItem = -1;
            comboBox3.SelectedItem = -1;
            comboBox2.Focus();
        }

        /// <summary>
        /// Leaving the panel hides it, and whatever was typed in it is not saved.
        /// </summary>
        private void panelPridajStroj_Leave(object sender, EventArgs e)
        {
            panelPridajStroj.Visible = false;
        }

        /// <summary>
        /// Needs a selected machine. The panel title joins the selected row's Vyrobca and
        /// ModelStroja with " - "; example: "A" and "B" give "A - B". The interval list is rebuilt
        /// here each time, so it never holds duplicates.
        /// </summary>
        private void button71_Click(object sender, EventArgs e)
        {
            string machineName = dGVStroje.Rows[dGVStroje.SelectedRows[0].Index].Cells["Vyrobca"].Value.ToString() + " - " + dGVStroje.Rows[dGVStroje.SelectedRows[0].Index].Cells["ModelStroja"].Value.ToString();

            label38.Text = machineName;

            panelPridatPU.Visible = true;
            button77.Enabled = false;

            comboBox9.Items.Clear();
            comboBox9.Text = "";
            textBox28.Text = "";

            comboBox9.Items.Add("Denne");
            comboBox9.Items.Add("Týždenne");
            comboBox9.Items.Add("Mesačne");
            comboBox9.Items.Add("Štvrťročne");
            comboBox9.Items.Add("Ročne");
            comboBox9.Items.Add("5-ročne");

            comboBox9.SelectedItem = -1;
            comboBox9.Focus();
        }

        /// <summary>
        /// The panel stays open while panel27 is visible, so moving focus into panel27 does not
        /// close it.
        /// </summary>
        private void panelPridatPU_Leave(object sender, EventArgs e)
        {
            if (!panel27.Visible) panelPridatPU.Visible = false;
        }

        /// <summary>
        /// Adds a new machine type through the helper dialog. The result is stored before Dispose.
        /// On OK the list is cleared and filled again so that the new value, read from
        /// classGlobal.strNovyPomocnyUdaj, is among the items before it is put in the text.
        /// </summary>
        private void button74_Click(object sender, EventArgs e)
        {
            var fAddPomUdaje = new frmAddPomUdaje();
            fAddPomUdaje.Text = "Pridať typ stroja";

            DialogResult res = fAddPomUdaje.ShowDialog();
            fAddPomUdaje.Dispose();

            if (res == DialogResult.OK)
            {
                comboBox2.Items.Clear();
                classGlobal.FillCB(comboBox2, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať typ stroja");
                comboBox2.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }

        /// <summary>
        /// The same as button74 for the workshop list.
        /// </summary>
        private void button75_Click(object sender, EventArgs e)
        {
            var fAddPomUdaje = new frmAddPomUdaje();
            fAddPomUdaje.Text = "Pridať dieľňu";

            DialogResult res = fAddPomUdaje.ShowDialog();
            fAddPomUdaje.Dispose();

            if (res == DialogResult.OK)
            {
                comboBox3.Items.Clear();
                classGlobal.FillCB(comboBox3, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať dieľňu");
                comboBox3.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }

        /// <summary>
        /// A machine type has to be chosen before the workshop combo and its add button are
        /// enabled.
        /// </summary>
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {
            if (comboBox2.Text != "")
            {
                button75.Enabled = true;
                label31.Enabled = true;
                comboBox3.Enabled = true;
            }
            else
            {
                button75.Enabled = false;
                label31.Enabled = false;
                comboBox3.Enabled = false;
            }
        }

        private void comboBox3_TextChanged(object sender, EventArgs e)
        {
            if (comboBox3.Text != "")
            {
                label32.Enabled = true;
                textBox24.Enabled = true;
            }
            else
            {
                label32.Enabled = false;
                textBox24.Enabled = false;
            }
        }

        /// <summary>
        /// After the manufacturer (textBox24, saved as Vyrobca) is entered, the model field
        /// (textBox25) is enabled.
        /// </summary>
        private void textBox24_TextChanged(object sender, EventArgs e)
        {
            if (textBox24.Text != "")
            {
                label33.Enabled = true;
                textBox25.Enabled = true;
            }
            else
            {
                label33.Enabled = false;
                textBox25.Enabled = false;
            }
        }

        /// <summary>
        /// After the model is entered, the inventory number field (textBox27) and the date picker
        /// are enabled.
        /// </summary>
        private void textBox25_TextChanged(object sender, EventArgs e)
        {
            if (textBox25.Text != "")
            {
                label36.Enabled = true;
                textBox27.Enabled = true;
                label34.Enabled = true;
                dateTimePicker1.Enabled = true;
            }
            else
            {
                label36.Enabled = false;
                textBox27.Enabled = false;
                label34.Enabled = false;
                dateTimePicker1.Enabled = false;
            }
        }

        /// <summary>
        /// The inventory number is the last required field. It enables the save button, and the
        /// note (textBox26) may stay empty.
        /// </summary>
        private void textBox27_TextChanged(object sender, EventArgs e)
        {
            if (textBox27.Text != "")
            {
                label35.Enabled = true;
                textBox26.Enabled = true;
                button76.Enabled = true;
            }
            else
            {
                label35.Enabled = false;
                textBox26.Enabled = false;
                button76.Enabled = false;
            }
        }

        /// <summary>
        /// Inserts the new machine. Text values are escaped, and the date is written as
        /// year-month-day digits. The line breaks and tabs in the column list are only whitespace
        /// in the SQL. After saving, the panel is hidden and the list is reloaded.
        /// </summary>
        private void button76_Click(object sender, EventArgs e)
        {
            string format = "yyyy-MM-dd";

            string sql = "INSERT INTO `drarivel`.`tabstroje` ( `Vyrobca`,\r\n" +
                                        "\t\t\t\t\t\t\t\t\t\t\t\t\t`ModelStroja`,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t`TypStroja`,\r\n" +
                                        "\t\t\t\t\t\t\t\t\t\t\t\t\t`DatumZaradenia`,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t`Dielna`,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t`Poznamka`,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t`INVCislo`) " +
                                        "VALUES ('" + MySqlHelper.EscapeString(textBox24.Text) +
                "', '" + MySqlHelper.EscapeString(textBox25.Text) +
                "', '" + MySqlHelper.EscapeString(comboBox2.Text) +
                "', '" + dateTimePicker1.Value.ToString(format) +
                "', '" + MySqlHelper.EscapeString(comboBox3.Text) +
                "', '" + MySqlHelper.EscapeString(textBox26.Text) +
                "', '" + MySqlHelper.EscapeString(textBox27.Text) + "')";

            classSQL.SQL(sql);
            panelPridajStroj.Visible = false;
            refreshStroje();
        }

        /// <summary>
        /// Loads the machine table with up to two substring filters on the columns chosen by
        /// numericUpDown16 and numericUpDown15. The fixed `Vyrobca` != '' condition lets both
        /// filters start with AND, and it also leaves out rows with an empty manufacturer.
        /// </summary>
        private void refreshStroje()
        {
            string strFiltr1 = "";
            string strFiltr2 = "";
            string strFiltr = "";

            if (textBox19.Text == "") strFiltr1 = "";
            else strFiltr1 = " AND INSTR(`" + dGVStroje.Columns[Convert.ToInt32(numericUpDown16.Value)].Name + "`, '" + MySqlHelper.EscapeString(textBox19.Text) + "')>0";

            if (textBox18.Text == "") strFiltr2 = "";
            else strFiltr2 = " AND INSTR(`" + dGVStroje.Columns[Convert.ToInt32(numericUpDown15.Value)].Name + "`, '" + MySqlHelper.EscapeString(textBox18.Text) + "')>0";

            strFiltr = strFiltr1 + strFiltr2;

            string sql = "SELECT * FROM `drarivel`.`tabstroje` WHERE `Vyrobca` != ''" + strFiltr + ";";

            var table = new DataTable();
            classSQL.SQL(sql, out table);
            dGVStroje.DataSource = table;

            // The count label shared with the warehouse tab shows only the machine count here.
            lblZobrazenyPocet.Text = dGVStroje.Rows.Count.ToString();
        }

        /// <summary>
        /// Entering the machines tab reloads the list.
        /// </summary>
        private void tabPage10_Enter(object sender, EventArgs e)
        {
            refreshStroje();
        }

        /// <summary>
        /// Clears both filters. Each field that had text raises TextChanged and re-queries, so up
        /// to two queries run.
        /// </summary>
        private void panel22_Click(object sender, EventArgs e)
        {
            textBox18.Text = "";
            textBox19.Text = "";
        }



        /// <summary>
        /// The machine filters are applied live: every keystroke reloads the list.
        /// </summary>
        private void textBox19_TextChanged(object sender, EventArgs e)
        {
            refreshStroje();
        }

        private void textBox18_TextChanged(object sender, EventArgs e)
        {
            refreshStroje();
        }


        #endregion
    }
}
