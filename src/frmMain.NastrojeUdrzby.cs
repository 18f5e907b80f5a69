/*
 * Handles the maintenance, downtime, purchase-request and pricing parts of the main form, mostly
 * through panels that are shown and hidden by toggling Visible. Each panel's VisibleChanged
 * handler resets and refills its inputs on show and restores defaults on hide. In the downtime
 * panel, a chain of combo-box handlers enables one field after another: workshop, then machine,
 * then operation, then times. The text of button147 acts as a shared mode flag ("Zahájiť odstávku"
 * or "Ukončiť odstávku") that is set by button144 and button145 and read by
 * comboBox12_SelectedValueChanged and button147_Click. Writes go through classSQL.SQL as SQL
 * strings built from the controls, and each write in this file is followed by a grid reload.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Data;
using MySql.Data.MySqlClient;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using MonthCalendar;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using System.Security.Policy;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Adds one specification entry as a bordered FlowLayoutPanel. When _Brusitelny is false,
        /// the entry gets two read-only labels (name and data) and goes into flowLayoutPanel2. When
        /// it is true, the entry gets a name label and an editable NumericUpDown parsed from
        /// _DataSpec, and goes into flowLayoutPanel3.
        /// </summary>
        public void specifikaciaMain(int _IDSpec, string _NazovSpec, string _DataSpec, bool _Brusitelny)
        {
            if (_Brusitelny == false)
            {
                

                FlowLayoutPanel panel = new FlowLayoutPanel();
                // The panel name is the row count of tabSpecifikaciaMain at the time of the call,
                // not anything taken from the specification, while Tag keeps the specification ID
                // as a string.
                panel.Name = tabSpecifikaciaMain.Rows.Count.ToString();
                panel.Tag = _IDSpec.ToString();
                panel.Size = new System.Drawing.Size(20, 12);
                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                panel.AutoSize = true;

                Label lbl1 = new Label();
                // Every entry's labels get the same fixed Name strings, so looking a child up by
                // name is only unique within one entry panel.
                lbl1.Name = "Názov špecifikácie";
                lbl1.Text = _NazovSpec;
                lbl1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                lbl1.AutoSize = true;
                lbl1.BorderStyle = BorderStyle.FixedSingle;
                lbl1.TextAlign = ContentAlignment.TopCenter;
                lbl1.TabIndex = 6;
                panel.Controls.Add(lbl1);

                Label lbl2 = new Label();
                lbl2.Name = "Dáta špecifikácie";
                lbl2.Text = _DataSpec;
                lbl2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                lbl2.BorderStyle = BorderStyle.FixedSingle;
                lbl2.TextAlign = ContentAlignment.TopCenter;
                lbl2.AutoSize = true;
                lbl2.TabIndex = 6;
                panel.Controls.Add(lbl2);

                flowLayoutPanel2.Controls.Add(panel);
            }
            else
            {
                FlowLayoutPanel panel2 = new FlowLayoutPanel();
                // Named and tagged the same way as the non-grindable branch: row count as Name,
                // specification ID as Tag.
                panel2.Name = tabSpecifikaciaMain.Rows.Count.ToString();
                panel2.Tag = _IDSpec.ToString();
                panel2.Size = new System.Drawing.Size(20, 12);
                panel2.BorderStyle = BorderStyle.FixedSingle;
                panel2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                panel2.AutoSize = true;

                Label lbl1B = new Label();
                lbl1B.Name = "Názov špecifikácie";
                lbl1B.Text = _NazovSpec;
                lbl1B.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                lbl1B.BorderStyle = BorderStyle.FixedSingle;
                lbl1B.AutoSize = true;
                lbl1B.TabIndex = 6;
                panel2.Controls.Add(lbl1B);

                NumericUpDown numeric1B = new NumericUpDown();
                // no AutoSize: Mono draws an AutoSize NumericUpDown 3 px high, without its value
                numeric1B.DecimalPlaces = 3;
                // The NumericUpDown reuses the data label's Name, so a lookup by "Dáta
                // špecifikácie" finds the data control in either kind of entry.
                numeric1B.Name = "Dáta špecifikácie";
                // Maximum is raised before Value is assigned. With the default maximum of 100, a
                // value such as 250 would be rejected. Values below the default minimum of 0 or
                // above 9999 still throw ArgumentOutOfRangeException on assignment.
                numeric1B.Maximum = 9999;
                // A decimal comma is turned into a dot and the text is parsed with the invariant
                // culture, so "12,5" and "12.5" both become 12.5 whatever the machine's locale.
                // Text that already holds both separators, such as "1.234,5", becomes "1.234.5"
                // and fails to parse.
                numeric1B.Value = Convert.ToDecimal(_DataSpec.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                // Tag keeps the value as it was loaded, separate from whatever the user later
                // types into the control.
                numeric1B.Tag = numeric1B.Value;
                numeric1B.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);


                panel2.Controls.Add(numeric1B);

                flowLayoutPanel3.Controls.Add(panel2);
            }
        }

        private void button138_Click(object sender, EventArgs e)
        {
            // Passing null instead of a grid row opens the tool dialog without an existing row.
            // After the modal dialog closes, it is disposed and the tab's Enter handler is run
            // again.
            frmPridatEditovatNastroj f = new frmPridatEditovatNastroj(null);
            f.ShowDialog();
            f.Dispose();
            tabPage15_Enter(sender, e);
        }

        private void button137_Click(object sender, EventArgs e)
        {
            // Needs at least one selected row in dataGridView17; with none selected,
            // SelectedRows[0] throws. The row itself is handed to the dialog.
            frmPridatEditovatNastroj f = new frmPridatEditovatNastroj(dataGridView17.SelectedRows[0]);
            f.ShowDialog();
            f.Dispose();
            tabPage15_Enter(sender, e);
        }

        /// <summary>
        /// Inserts a complete maintenance or repair record into tabudrzbyaopravy. The record holds
        /// operation, machine, company, start time, end time, price, note and document number, and
        /// Datum is taken from the server's current date.
        /// </summary>
        private void button70_Click(object sender, EventArgs e)
        {
            string col = " `IDUdrzba`,";
            string var = "";
            // The optional IDUdrzba column and its value are added or dropped together, so the
            // column list and the VALUES list always have the same length. With comboBox15 empty
            // or disabled, both strings are empty and the column is left out of the insert.
            if (comboBox15.Text != "" & comboBox15.Enabled == true)
            {
                var = comboBox15.SelectedValue.ToString() + ", ";
                col = " `IDUdrzba`,";
            }
            else
            {
                var = "";
                col = "";
            }

            string dateFormat = "yyyy-MM-dd";

            // Text fields go through MySqlHelper.EscapeString, while IDs and time parts are
            // concatenated directly. A time is built from a picker date plus two numerics without
            // zero padding: hour 9 and minute 5 give "… 9:5:00". With comboBox15 value 7 and
            // machine 12, the values read "…, 'operation', 7, 12, 'company', …".
            string sql = "INSERT INTO `drarivel`.`tabudrzbyaopravy` (`Datum`, `Operacia`," + col + " `IDStroja`, `NazovFirmy`, `CasZacatia`, `CasUkoncenia`, `Cena`, `Poznamka`, `CisloDokladu`) \r\n" +
                "\t\t\t\t\t VALUES (    DATE(NOW()), '" + MySqlHelper.EscapeString(comboBox5.Text) + "', " + var + comboBox6.SelectedValue.ToString() +
                ", '" + MySqlHelper.EscapeString(comboBox7.Text) + "', '" +
                dateTimePicker5.Value.ToString(dateFormat) + " " + numericUpDown22.Value.ToString() + ":" + numericUpDown21.Value.ToString() + ":" +
                "00', '" + dateTimePicker2.Value.ToString(dateFormat) + " " + numericUpDown17.Value.ToString() + ":" + numericUpDown18.Value.ToString() + ":" +
                 "00', '" + MySqlHelper.EscapeString(textBox21.Text) + "', '" + MySqlHelper.EscapeString(textBox20.Text) + "', '" + MySqlHelper.EscapeString(textBox3.Text) + "');";

            classSQL.SQL(sql);

            // Hiding the panel runs panelPridatUdrzbu_VisibleChanged, which moves it back to its
            // parked location. The maintenance grid is then reloaded so the new row appears.
            panelPridatUdrzbu.Visible = false;
            tabPage11_Enter_1(sender, e);
        }

        /// <summary>
        /// Runs on every visibility change of the add-maintenance panel. On show, it hides the
        /// downtime panel (panel56), so only one of the two entry panels is open at a time;
        /// panel56's handler does the same in reverse. It also disables the save button and refills
        /// the workshop, operation and company lists from tabpomocnychudajov by category.
        /// </summary>
        private void panelPridatUdrzbu_VisibleChanged(object sender, EventArgs e)
        {
            if (panelPridatUdrzbu.Visible)
            {
                panelPridatUdrzbu.Location = new Point(196, 36);
                panel56.Visible = false;

                // The save button starts disabled whenever the panel opens; nothing in this
                // handler enables it again.
                button70.Enabled = false;

                comboBox8.Items.Clear();
                comboBox6.Items.Clear();
                comboBox5.Items.Clear();
                comboBox7.Items.Clear();

                textBox21.Text = "";
                textBox20.Text = "";
                textBox3.Text = "";

                classGlobal.FillCB(comboBox8, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať dieľňu");
                classGlobal.FillCB(comboBox5, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať operáciu");
                classGlobal.FillCB(comboBox7, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať firmu");

                comboBox8.Focus();
            }
            else
                panelPridatUdrzbu.Location = new Point(300, 248);
        }

        /// <summary>
        /// On show, the downtime panel is cleared and its workshop and operation lists are
        /// refilled. On hide, the field cascade is reset so that only the workshop combo is
        /// enabled, and every later field waits for its predecessor to be chosen.
        /// </summary>
        private void panel56_VisibleChanged(object sender, EventArgs e)
        {
            if (panel56.Visible)
            {
                panel56.Location = new Point(3, 36);
                panelPridatUdrzbu.Visible = false;
                
                button147.Enabled = false;

                comboBox11.Items.Clear();

                // comboBox14 is data-bound by comboBox11_SelectedIndexChanged, so it is unbound by
                // setting DataSource to null. Calling Items.Clear on a bound ComboBox throws
                // ArgumentException.
                comboBox14.DataSource = null;

                comboBox12.Items.Clear();

                textBox37.Text = "";

                classGlobal.FillCB(comboBox11, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať dieľňu");
                classGlobal.FillCB(comboBox12, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať operáciu");

                comboBox11.Focus();
            }
            else
            {
                // Disables every field after the workshop combo, which is the same starting state
                // that the cascade handlers build on.
                panel56.Location = new Point(3, 300);

                label109.Enabled = true;
                comboBox11.Enabled = true;

                label117.Enabled = false;
                comboBox14.Enabled = false;

                label107.Enabled = false;
                comboBox12.Enabled = false;

                button146.Enabled = false;

                label111.Enabled = false;
                dateTimePicker3.Enabled = false;
                numericUpDown27.Enabled = false;
                numericUpDown26.Enabled = false;

                label114.Enabled = false;
                dateTimePicker4.Enabled = false;
                numericUpDown29.Enabled = false;
                numericUpDown28.Enabled = false;

                label112.Enabled = false;
                textBox37.Enabled = false;

                button147.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the downtime panel in start mode, or closes it if it is already open. Visible is
        /// set first so the VisibleChanged reset runs, and only then is the mode flag on button147
        /// set.
        /// </summary>
        private void button144_Click(object sender, EventArgs e)
        {
            if (panel56.Visible == false)
            {
                panel56.Visible = true;

                button147.Text = "Zahájiť odstávku";
            }
            else
                panel56.Visible = false;
        }

        /// <summary>
        /// Focus leaving the downtime panel closes it, which also discards anything entered there.
        /// </summary>
        private void panel56_Leave(object sender, EventArgs e)
        {
            panel56.Visible = false;
        }

        /// <summary>
        /// Loads the pohladudrzby view into dataGridView8. Besides the tab's Enter event, both save
        /// paths call this method directly to refresh the grid after a write.
        /// </summary>
        private void tabPage11_Enter_1(object sender, EventArgs e)
        {
            DataTable tab = new DataTable();

            string sql = "select * from `pohladudrzby`;";
            classSQL.SQL(sql, out tab);

            dataGridView8.DataSource = tab;
        }

        private void button148_Click(object sender, EventArgs e)
        {
            panel56.Visible = false;
        }

        private void button149_Click(object sender, EventArgs e)
        {
            panelPridatUdrzbu.Visible = false;
        }

        /// <summary>
        /// Reloads the machine list for the chosen workshop. Each item shows "Vyrobca -
        /// ModelStroja" and has IDStroj as its value; for example, manufacturer "A" and model "B"
        /// appear as "A - B".
        /// </summary>
        private void comboBox11_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DataSource must be cleared before Items.Clear, because a bound combo refuses direct
            // changes to its item list.
            comboBox14.DataSource = null;
            comboBox14.Items.Clear();

            string sql = "SELECT CONCAT (`Vyrobca`, ' - ', `ModelStroja`) AS `Stroj`, `IDStroj` FROM `drarivel`.tabstroje WHERE `Dielna` = '" + MySqlHelper.EscapeString(comboBox11.Text) + "';";

            DataTable tab = new DataTable();

            classSQL.SQL(sql, out tab);

            comboBox14.DataSource = tab;
            comboBox14.ValueMember = "IDStroj";
            comboBox14.DisplayMember = "Stroj";
            // Binding selects the first row by default. Resetting to -1 leaves no machine chosen,
            // so comboBox14_SelectedValueChanged sees empty text and keeps the operation fields
            // disabled.
            comboBox14.SelectedIndex = -1;
            comboBox14.Enabled = true;

            // An empty workshop text leaves the machine combo disabled even though its list was
            // reloaded.
            if (comboBox11.Text == "") comboBox14.Enabled = false;

            label117.Enabled = true;
        }

        /// <summary>
        /// Unlocks the operation combo, its add button and its label only while a machine is shown;
        /// clearing the machine locks them again.
        /// </summary>
        private void comboBox14_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBox14.Text != "")
            {
                comboBox12.Enabled = true;
                button146.Enabled = true;
                label107.Enabled = true;
            }
            else
            {
                comboBox12.Enabled = false;
                button146.Enabled = false;
                label107.Enabled = false;
            }
        }

        private void button146_Click(object sender, EventArgs e)
        {
            // Opens the dialog that adds a new auxiliary value. The result is kept in a local
            // variable so the dialog can be disposed before the result is checked.
            Form frmNewSting = new frmAddPomUdaje();
            frmNewSting.Text = "Pridať operáciu";
            DialogResult dialogResult = frmNewSting.ShowDialog();
            frmNewSting.Dispose();
            // On OK, the operation list is refilled from the table and the newly added value, as
            // published by classGlobal.strNovyPomocnyUdaj, is selected.
            if (dialogResult == DialogResult.OK)
            {
                classGlobal.FillCB(comboBox12, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať operáciu");
                comboBox12.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }

        /// <summary>
        /// Sets which downtime fields are editable according to the mode held in button147.Text. In
        /// end mode, everything except end time, note and the confirm button is locked, and the
        /// method returns early. In start mode, the start fields are enabled and the end fields are
        /// disabled.
        /// </summary>
        private void comboBox12_SelectedValueChanged(object sender, EventArgs e)
        {
            // button145 sets this text before it fills comboBox12, so an operation assigned while
            // closing an open downtime still lands in end mode.
            if (button147.Text == "Ukončiť odstávku")
            {
                label109.Enabled = false;
                comboBox11.Enabled = false;

                label117.Enabled = false;
                comboBox14.Enabled = false;

                label107.Enabled = false;
                comboBox12.Enabled = false;

                button146.Enabled = false;

                label111.Enabled = false;
                comboBox13.Enabled = false;
                label108.Enabled = false;
                dateTimePicker3.Enabled = false;
                numericUpDown27.Enabled = false;
                numericUpDown26.Enabled = false;

                label114.Enabled = true;
                dateTimePicker4.Enabled = true;
                numericUpDown29.Enabled = true;
                numericUpDown28.Enabled = true;

                label112.Enabled = true;
                textBox37.Enabled = true;

                button147.Enabled = true;

                return;
            }

            label109.Enabled = true;
            comboBox11.Enabled = true;

            label117.Enabled = true;
            comboBox14.Enabled = true;

            label107.Enabled = true;
            comboBox12.Enabled = true;

            button146.Enabled = true;

            label111.Enabled = true;

            // Only the "Plánovaná údržba" operation offers a planned-maintenance item from
            // tabudrzba for the chosen machine. Any other operation empties and disables that
            // list, which also makes button147_Click leave out IDUdrzba.
            if (comboBox12.Text == "Plánovaná údržba")
            {
                comboBox13.DataSource = null;
                comboBox13.Items.Clear();

                // Needs a selected machine; comboBox12 is only enabled while comboBox14 shows one,
                // and a null SelectedValue would throw here.
                string sql = "select `popisPU`, `IDUdrzba` from `tabudrzba` where IDstroja =" + comboBox14.SelectedValue.ToString() + ";";
                DataTable tab = new DataTable();

                classSQL.SQL(sql, out tab);

                comboBox13.DataSource = tab;
                comboBox13.ValueMember = "IDUdrzba";
                comboBox13.DisplayMember = "popisPU";
                // No plan is preselected, so the optional IDUdrzba stays empty until the user
                // picks one.
                comboBox13.SelectedIndex = -1;
                comboBox13.Enabled = true;

                label108.Enabled = true;
            }
            else
            {
                comboBox13.DataSource = null;
                comboBox13.Items.Clear();

                comboBox13.Enabled = false;
                label108.Enabled = false;
            }


            dateTimePicker3.Enabled = true;
            numericUpDown27.Enabled = true;
            numericUpDown26.Enabled = true;

            label114.Enabled = false;
            dateTimePicker4.Enabled = false;
            numericUpDown29.Enabled = false;
            numericUpDown28.Enabled = false;

            label112.Enabled = true;
            textBox37.Enabled = true;

            button147.Enabled = true;
        }

        /// <summary>
        /// Prepares the selected downtime for closing. The stored start time is split into date,
        /// hour and minute for display, the end time defaults to now, and the row's IDPUOPR is kept
        /// in button147.Tag for the UPDATE. Without a selected row, the method does nothing.
        /// </summary>
        private void button145_Click(object sender, EventArgs e)
        {
            if (dataGridView8.SelectedRows.Count == 0) return;
            // A NULL end time comes through as DBNull, whose ToString() is "", so an empty string
            // marks a downtime that is still open.
            if (dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["CasUkoncenia"].Value.ToString() == "")
            {
                DateTime casZaciatku = Convert.ToDateTime(dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["CasZacatia"].Value);

                // The mode is set before the panel is shown and before the combo texts below are
                // assigned, so that comboBox12_SelectedValueChanged reads end mode when the
                // operation text changes.
                button147.Text = "Ukončiť odstávku";
                panel56.Visible = true;
                comboBox11.Text = dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["Dielna"].Value.ToString();
                comboBox14.Text = dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["Stroj"].Value.ToString();
                comboBox12.Text = dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["Operacia"].Value.ToString();
                textBox37.Text = dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["Poznamka"].Value.ToString();

                // A start of 14:05 splits into the picker date, hour 14 and minute 5; seconds are
                // dropped.
                dateTimePicker3.Value = casZaciatku.Date;
                numericUpDown27.Value = casZaciatku.Hour;
                numericUpDown26.Value = casZaciatku.Minute;

                dateTimePicker4.Value = DateTime.Now.Date;
                numericUpDown29.Value = DateTime.Now.Hour;
                numericUpDown28.Value = DateTime.Now.Minute;
                // The record ID travels in button147.Tag to button147_Click, where it becomes the
                // WHERE value of the UPDATE.
                button147.Tag = dataGridView8.Rows[dataGridView8.SelectedRows[0].Index].Cells["IDPUOPR"].Value.ToString();
            }
            else
            {
                panel56.Visible = false;
                MessageBox.Show("Odstávka je už ukončená!");
            }
        }

        /// <summary>
        /// Saves the downtime according to the mode in button147.Text. Start mode inserts a new row
        /// with only the start time set. End mode updates CasUkoncenia and Poznamka of the row
        /// whose ID is in Tag. Any other text runs no SQL, but the panel is still closed and the
        /// grid reloaded.
        /// </summary>
        private void button147_Click(object sender, EventArgs e)
        {
            string sql = "";
            string dateFormat = "yyyy-MM-dd";

            switch (button147.Text)
            {
                case "Zahájiť odstávku":
                    string column = " `IDUdrzba`,";
                    string var = "";
                    // IDUdrzba is included only when a planned-maintenance item is chosen and its
                    // combo is enabled; the column and its value are added or dropped as a pair.
                    if (comboBox13.Text != "" & comboBox13.Enabled == true)
                    {
                        var = comboBox13.SelectedValue.ToString() + ", ";
                        column = " `IDUdrzba`,";
                    }
                    else
                    {
                        var = "";
                        column = "";
                    }

                    // Example: operation "X", plan 3, machine 12, start hour 8 and minute 0 give
                    // VALUES(DATE(NOW()), 'X', 3, 12, '<date> 8:0:00', 'note').
                    sql = "insert into `drarivel`.`tabudrzbyaopravy` (`Datum`, `Operacia`," + column + " `IDStroja`, `CasZacatia`, `Poznamka`)" +
                        "\r\n\t\t\t\t\t\t\tVALUES(DATE(NOW()), '" + MySqlHelper.EscapeString(comboBox12.Text) + "', " + var + comboBox14.SelectedValue.ToString() + ", " +
                        "'" + dateTimePicker3.Value.ToString(dateFormat) + " " + numericUpDown27.Value.ToString() + ":" + numericUpDown26.Value.ToString() + ":" + "00', '" + MySqlHelper.EscapeString(textBox37.Text) + "');";

                    classSQL.SQL(sql);

                    break;

                case "Ukončiť odstávku":
                    // Only the end time and the note change; the start time and the operation
                    // already stored in the row are left as they were. The note field replaces the
                    // stored note.
                    sql = "UPDATE `drarivel`.`tabudrzbyaopravy` SET `CasUkoncenia` = '" + dateTimePicker4.Value.ToString(dateFormat) + " " + numericUpDown29.Value.ToString() + ":" + numericUpDown28.Value.ToString() + ":00'," +
                        "\r\n\t\t\t\t\t\t`Poznamka` = '" + MySqlHelper.EscapeString(textBox37.Text) + "' WHERE `IDPUOPR`= " + button147.Tag + ";";

                    classSQL.SQL(sql);

                    break;
            }

            panel56.Visible = false;
            tabPage11_Enter_1(sender, e);
        }

        /// <summary>
        /// Toggles the planned-maintenance overview and highlights its status-bar label while it is
        /// open. Showing the panel runs flowLayoutPanel4_VisibleChanged, which builds the machine
        /// picker.
        /// </summary>
        private void toolStripStatusLabel6_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel4.Visible == false)
            {
                flowLayoutPanel4.Visible = true;
                toolStripStatusLabel6.BackColor = Color.LightGreen;
                toolStripStatusLabel6.BorderSides = ToolStripStatusLabelBorderSides.All;
            }
            else
            {
                flowLayoutPanel4.Visible = false;
                toolStripStatusLabel6.BackColor = System.Drawing.Color.Empty;
                toolStripStatusLabel6.BorderSides = ToolStripStatusLabelBorderSides.None;
            }

        }

        /// <summary>
        /// SelectedValueChanged handler of the machine combo created in
        /// flowLayoutPanel4_VisibleChanged. It replaces the listed plans with one row per record in
        /// pohladudrzbyplanovanie for the chosen machine; each row shows the period, the days until
        /// the next maintenance and the description, all coloured by urgency.
        /// </summary>
        private void strojeLoad(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            DataTable tab = new DataTable();
            // The loop runs backwards because disposing a control removes it from the collection
            // and shifts the later indexes. Only FlowLayoutPanel rows are disposed, so the Panel
            // that holds the machine combo survives.
            for (int index = flowLayoutPanel4.Controls.Count - 1; index >= 0; index--) if (flowLayoutPanel4.Controls[index] is FlowLayoutPanel) flowLayoutPanel4.Controls[index].Dispose();
            string sql = "select * from `pohladudrzbyplanovanie` where `IDStroja` = " + cb.SelectedValue.ToString() + ";";
            classSQL.SQL(sql, out tab);
            foreach (DataRow row in tab.Rows)
            {
                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.Name = row["IDUdrzba"].ToString();
                panel.Size = new System.Drawing.Size(20, 12);
                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                panel.AutoSize = true;

                Label lbl1 = new Label();
                lbl1.Text = row["Perióda plánovanej údržby"].ToString();
                lbl1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
                lbl1.Size = new System.Drawing.Size(65, 17);
                lbl1.TextAlign = ContentAlignment.MiddleCenter;
                lbl1.BorderStyle = BorderStyle.FixedSingle;
                panel.Controls.Add(lbl1);

                Label lbl2 = new Label();
                string d;
                // The unit after the day count depends on the number: 1 gives "za 1 deň", 2 to 4
                // give "dni", and everything else, including 0, 12 or negative counts, gives
                // "dní".
                switch (row["Počet dní do ďaľšej údržby"].ToString())
                {
                    case "1":
                        d = " deň";
                        break;
                    case "2":
                        d = " dni";
                        break;
                    case "3":
                        d = " dni";
                        break;
                    case "4":
                        d = " dni";
                        break;
                    default:
                        d = " dní";
                        break;
                }
                lbl2.Text = "za " + row["Počet dní do ďaľšej údržby"].ToString() + d;
                // The raw day count is kept in Tag so the colour switch below can convert it to a
                // number.
                lbl2.Tag = row["Počet dní do ďaľšej údržby"];
                lbl2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
                lbl2.Size = new System.Drawing.Size(65, 17);
                lbl2.TextAlign = ContentAlignment.MiddleCenter;
                lbl2.BorderStyle = BorderStyle.FixedSingle;
                panel.Controls.Add(lbl2);

                Label lbl3 = new Label();
                lbl3.Text = row["Popis plánovanej údržby"].ToString();
                lbl3.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                lbl3.Size = new System.Drawing.Size(20, 15);
                lbl3.AutoSize = true;
                lbl3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                lbl3.TextAlign = ContentAlignment.MiddleCenter;

                lbl3.BorderStyle = BorderStyle.FixedSingle;
                panel.Controls.Add(lbl3);

                // The default colour is light green. For each period, fewer than 1 day gives red,
                // and two further bands give coral and then light yellow, with thresholds that
                // widen for longer periods. Example: monthly with 3 days is coral, 10 is light
                // yellow and 20 stays green. Weekly uses exact matches, so 2 is yellow and 3 or
                // more is green. An unknown period stays green.
                Color c = Color.LightGreen;
                switch (row["Perióda plánovanej údržby"].ToString())
                {
                    case "Týždenne":
                        int tyzden = Convert.ToInt32(lbl2.Tag);
                        if (tyzden < 1) c = Color.Red;
                        if (tyzden == 1) c = Color.Coral;
                        if (tyzden == 2) c = Color.LightYellow;
                        break;
                    case "Mesačne":
                        int mesiac = Convert.ToInt32(lbl2.Tag);
                        if (mesiac < 1) c = Color.Red;
                        if (mesiac >= 1 && mesiac < 7) c = Color.Coral;
                        if (mesiac >= 7 && mesiac < 14) c = Color.LightYellow;
                        break;
                    case "Štvrťročne":
                        int stvrt = Convert.ToInt32(lbl2.Tag);
                        if (stvrt < 1) c = Color.Red;
                        if (stvrt >= 1 && stvrt < 7) c = Color.Coral;
                        if (stvrt >= 7 && stvrt < 21) c = Color.LightYellow;
                        break;
                    case "Ročne":
                        int rok = Convert.ToInt32(lbl2.Tag);
                        if (rok < 1) c = Color.Red;
                        if (rok >= 1 && rok < 14) c = Color.Coral;
                        if (rok >= 14 && rok < 30) c = Color.LightYellow;
                        break;
                    case "5-ročne":
                        int rok5 = Convert.ToInt32(lbl2.Tag);
                        if (rok5 < 1) c = Color.Red;
                        if (rok5 >= 1 && rok5 < 30) c = Color.Coral;
                        if (rok5 >= 30 && rok5 < 90) c = Color.LightYellow;
                        break;
                }
                lbl3.BackColor = c;
                lbl1.BackColor = c;
                lbl2.BackColor = c;

                flowLayoutPanel4.Controls.Add(panel);
            }
        }

        /// <summary>
        /// On show, rebuilds the overview from scratch: every child is disposed, the machines
        /// linked to the current user (classUser.ID) are loaded, and a single combo bound to them
        /// is placed in a docked panel. On hide, every child is disposed, so the plan rows do not
        /// outlive the panel.
        /// </summary>
        private void flowLayoutPanel4_VisibleChanged(object sender, EventArgs e)
        {
            if (flowLayoutPanel4.Visible == true)
            {
                for (int index = flowLayoutPanel4.Controls.Count - 1; index >= 0; index--) flowLayoutPanel4.Controls[index].Dispose();

                Padding p = new Padding(1, 1, 1, 1);

                string sql = "select * from `pohladstroje-zaradenie` where `iduser` = " + classUser.ID.ToString() + ";";
                DataTable tab;

                classSQL.SQL(sql, out tab);

                Panel panel = new Panel();
                panel.AutoSize = true;
                panel.Margin = p;
                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.Dock = DockStyle.Top;

                ComboBox cbx = new ComboBox();
                cbx.DataSource = tab;
                // The selected value is IDStrojZaradenie, which strojeLoad uses to filter the
                // planning view by IDStroja.
                cbx.ValueMember = "IDStrojZaradenie";
                cbx.DisplayMember = "Stroj";
                // No machine is preselected. The handler is attached only after this reset, so
                // neither binding nor resetting calls strojeLoad while no value is selected.
                cbx.SelectedIndex = -1;
                cbx.Margin = p;
                cbx.Location = new System.Drawing.Point(1, 1);
                cbx.Size = new System.Drawing.Size(panel.Size.Width - 2, panel.Size.Height - 2);
                cbx.SelectedValueChanged += new EventHandler(strojeLoad);

                panel.Controls.Add(cbx);

                flowLayoutPanel4.Controls.Add(panel);
                // Raises the overview to the top of the z-order so it is drawn above any controls
                // it overlaps.
                flowLayoutPanel4.BringToFront();
            }
            else
                for (int index = flowLayoutPanel4.Controls.Count - 1; index >= 0; index--) flowLayoutPanel4.Controls[index].Dispose();
        }

        private void button151_Click(object sender, EventArgs e)
        {
            // Opens the employee-assignment dialog modally for the machine selected in dGVStroje;
            // this needs a selected row.
            Form f = new frmPriraditZamestnancaStroju(Convert.ToInt32(dGVStroje.SelectedRows[0].Cells["IDStroj"].Value));
            f.ShowDialog();
            f.Dispose();
        }

        private void button152_Click(object sender, EventArgs e)
        {
            UpdateDate("Potvrdený dátum", sender);
        }

        private void button174_Click(object sender, EventArgs e)
        {
            UpdateDate("Dátum prijatia", sender);
        }

        /// <summary>
        /// Shared by the two date buttons. It highlights the pressed button, stores the target
        /// column name in panel57.Tag for button153_Click, and toggles the date panel. Pressing the
        /// other button while the panel is open changes the Tag and closes the panel.
        /// </summary>
        private void UpdateDate(string _column, object sender)
        {
            Button b = sender as Button;
            b.BackColor = Color.LightYellow;
            panel57.Tag = _column;
            if (panel57.Visible == false)
                panel57.Visible = true;
            else
                panel57.Visible = false;
        }

        private void button154_Click(object sender, EventArgs e)
        {
            panel57.Visible = false;
        }

        /// <summary>
        /// Writes the picked date into the column named in panel57.Tag and sets the request status
        /// to match: "Potvrdený dátum" gives "Potvrdená" and "Dátum prijatia" gives "Tovar
        /// doručený". Any other Tag leaves the status as an empty string. Needs a selected request
        /// in dataGridView16.
        /// </summary>
        private void button153_Click(object sender, EventArgs e)
        {
            string column = panel57.Tag.ToString();
            string status = "";

            if (column == "Potvrdený dátum")
                status = "Potvrdená";
            if (column == "Dátum prijatia")
                status = "Tovar doručený";

            string dateFormat = "yyyy-MM-dd";

            string sql = "UPDATE `drarivel`.`tabziadanka` \r\n" +
                            "\t\t\t\t\t\t\tSET `Status žiadanky` = '" + status + "', `" + column + "` = '" + dateTimePicker6.Value.ToString(dateFormat) + "' " +
                            "WHERE `IDZiadanka` =" + dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value.ToString() + ";";

            classSQL.SQL(sql);

            panel57.Visible = false;
            refreshZiadanky();
        }

        /// <summary>
        /// On hide, returns a button to ControlLight only if it still has the highlight colour set
        /// by UpdateDate, so buttons with any other colour are left alone.
        /// </summary>
        private void panel57_VisibleChanged(object sender, EventArgs e)
        {
            if (panel57.Visible == false)
            {
                if (button174.BackColor == Color.LightYellow) button174.BackColor = SystemColors.ControlLight;
                if (button152.BackColor == Color.LightYellow) button152.BackColor = SystemColors.ControlLight;
            }
        }

        /// <summary>
        /// Toggles the price panel; button161 saves from it and button160 closes it.
        /// </summary>
        private void button157_Click(object sender, EventArgs e)
        {
            if (panel61.Visible == false)
                panel61.Visible = true;
            else
                panel61.Visible = false;
        }

        private void button156_Click(object sender, EventArgs e)
        {
            UpdateText("Faktúra", sender);
        }

        private void button175_Click(object sender, EventArgs e)
        {
            UpdateText("Číslo objednávky", sender);
        }

        /// <summary>
        /// Text counterpart of UpdateDate. It highlights the pressed button, stores the column name
        /// ("Faktúra" or "Číslo objednávky") in panel60.Tag, clears the input box and toggles
        /// panel60.
        /// </summary>
        private void UpdateText(string _column, object sender)
        {
            Button b = sender as Button;
            b.BackColor = Color.LightYellow;
            panel60.Tag = _column;
            textBox12.Text = "";
            if (panel60.Visible == false)
                panel60.Visible = true;
            else
                panel60.Visible = false;
        }

        /// <summary>
        /// Removes the highlight from either text button once the text panel closes.
        /// </summary>
        private void panel60_VisibleChanged(object sender, EventArgs e)
        {
            if (panel60.Visible == false)
            {
                if (button175.BackColor == Color.LightYellow) button175.BackColor = SystemColors.ControlLight;
                if (button156.BackColor == Color.LightYellow) button156.BackColor = SystemColors.ControlLight;
            }
        }

        private void button160_Click(object sender, EventArgs e)
        {
            panel61.Visible = false;
        }

        private void button158_Click(object sender, EventArgs e)
        {
            panel60.Visible = false;
        }

        private void button161_Click(object sender, EventArgs e)
        {
            // The decimal is formatted with the current culture, so a comma separator is replaced
            // with a dot: 12,50 is stored as '12.50'.
            string sql = "UPDATE `drarivel`.`tabziadanka` SET `Cena` = '" + numericUpDown30.Value.ToString().Replace(",", ".") + "' " +
                "WHERE `IDZiadanka` =" + dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value.ToString() + ";";

            classSQL.SQL(sql);

            panel61.Visible = false;
            refreshZiadanky();
        }

        private void button159_Click(object sender, EventArgs e)
        {
            string column = panel60.Tag.ToString();

            // Writes the escaped text into whichever column UpdateText stored in panel60.Tag, for
            // the request selected in dataGridView16.
            string sql = "UPDATE `drarivel`.`tabziadanka` SET `" + column + "` = '" + MySqlHelper.EscapeString(textBox12.Text) + "' " +
                "WHERE `IDZiadanka` =" + dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value.ToString() + ";";

            classSQL.SQL(sql);

            panel60.Visible = false;
            refreshZiadanky();
        }

        /// <summary>
        /// Runs on every repaint of the pricing grid. It re-applies centred alignment, sets the six
        /// optional columns to match the text on button101 (hidden while the button reads
        /// "Zobrazenie (max)", shown otherwise), and applies row colours through
        /// classGlobal.RowColor.
        /// </summary>
        private void dataGridView7_Paint(object sender, PaintEventArgs e)
        {
            dataGridView7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (button101.Text == "Zobrazenie (max)")
            {
                // The named columns exist only after a data source is bound; without one,
                // Columns["Meno"] would return null.
                if (dataGridView7.DataSource != null)
                {
                    dataGridView7.Columns["Meno"].Visible = false;
                    dataGridView7.Columns["Alias"].Visible = false;
                    dataGridView7.Columns["Rozlišovací znak"].Visible = false;
                    dataGridView7.Columns["Počet segmentov"].Visible = false;
                    dataGridView7.Columns["Materiál č.3"].Visible = false;
                    dataGridView7.Columns["Materiál č.4"].Visible = false;
                }
            }
            else
            {
                if (dataGridView7.DataSource != null)
                {
                    dataGridView7.Columns["Meno"].Visible = true;
                    dataGridView7.Columns["Alias"].Visible = true;
                    dataGridView7.Columns["Rozlišovací znak"].Visible = true;
                    dataGridView7.Columns["Počet segmentov"].Visible = true;
                    dataGridView7.Columns["Materiál č.3"].Visible = true;
                    dataGridView7.Columns["Materiál č.4"].Visible = true;
                }
            }
            classGlobal.RowColor(dataGridView7, NacenovanieColorIndex);
        }

        /// <summary>
        /// Flips the view-mode text and reloads the pricing data. The column visibility change
        /// itself is applied by dataGridView7_Paint on the next repaint.
        /// </summary>
        private void button101_Click(object sender, EventArgs e)
        {
            if (button101.Text == "Zobrazenie (max)")
            {
                button101.Text = "Zobrazenie (min)";
            }
            else
            {
                button101.Text = "Zobrazenie (max)";
            }
            refreshNacenovanie();
        }

        /// <summary>
        /// Sets column widths and hides the two ID columns each time new data is bound. Every
        /// listed column must exist in the new source, because Columns[name] returns null for a
        /// missing name and the property access then throws.
        /// </summary>
        private void dataGridView7_DataSourceChanged(object sender, EventArgs e)
        {
            dataGridView7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView7.Columns["IDNacenovanie"].Visible = false;
            dataGridView7.Columns["IDVyrobokNac"].Visible = false;
            dataGridView7.Columns["Názov výrobku"].Width = 130;
            dataGridView7.Columns["Zákazník"].Width = 120;
            dataGridView7.Columns["Iný názov"].Width = 70;
            dataGridView7.Columns["Status"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridView7.Columns["Dátum prijatia"].Width = 70;
            dataGridView7.Columns["Materiál č.1"].Width = 70;
            dataGridView7.Columns["Materiál č.2"].Width = 70;
            dataGridView7.Columns["Materiál č.3"].Width = 70;
            dataGridView7.Columns["Materiál č.4"].Width = 70;
            dataGridView7.Columns["Počet naceňovaných kusov"].Width = 80;
            dataGridView7.Columns["Poznámka"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridView7.Columns["Meno"].Width = 120;
            dataGridView7.Columns["Alias"].Width = 70;
            dataGridView7.Columns["Rozlišovací znak"].Width = 70;
            dataGridView7.Columns["Počet segmentov"].Width = 70;
        }

        private void button162_Click(object sender, EventArgs e)
        {
            if (dataGridView7.SelectedRows.Count > 0)
            {
                // Passes the selected row's pricing ID and product ID, plus the fixed set of flags
                // shown, and opens the form non-modally under the title "Print".
                Form f = new frmNacenovanie(Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDNacenovanie"].Value),
                    Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDVyrobokNac"].Value), true, false, true, true, true, true);
                f.Text = "Print";
                f.Visible = false;
                f.Show();
            }
        }

        private void button167_Click(object sender, EventArgs e)
        {
            panel62.Visible = false;
        }

        /// <summary>
        /// Focus leaving the export panel closes it, in the same way as the downtime panel.
        /// </summary>
        private void panel62_Leave(object sender, EventArgs e)
        {
            panel62.Visible = false;
        }

        /// <summary>
        /// Sets the panel's heading to PDF export before toggling it, so the same panel can serve
        /// other headings.
        /// </summary>
        private void button130_Click(object sender, EventArgs e)
        {
            label113.Text = "Exportovať PDF";
            if (panel62.Visible == false)
                panel62.Visible = true;
            else
                panel62.Visible = false;
        }

        private void button100_Click(object sender, EventArgs e)
        {
            
        }
    }
}
