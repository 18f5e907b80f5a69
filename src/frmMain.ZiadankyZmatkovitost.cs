/*
 * Event handlers for two areas of the main form. The first is the request list in dataGridView16:
 * status buttons, printing, a popup calendar for editing dates, and buttons enabled or disabled by
 * the row's status. Nearby handlers cover the firm filter, firm editing and renaming a priced
 * product. The second is the defect-rate tab, which loads the export view once into the shared
 * tabZmatky and then filters it in memory. That filtering uses a period range and the piece-count
 * thresholds in numericUpDown31 to numericUpDown36, and feeds labels and two chart series. The
 * calendar handlers share eRowIndexRV, eColumnIndexRV and bSignalRight, which CellMouseClick sets
 * and CellMouseUp and monthcalSelectRemove2 read. On the defect tab, tabPage8_Enter must fill
 * tabZmatky before refreshZmetkovitostExport can show anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using MonthCalendar;
using MySql.Data.MySqlClient;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Filters the firm grid as the user types. The text is trimmed and each single quote is
        /// doubled so it stays a literal inside the RowFilter expression; for example, typing
        /// O'Neil gives Názovfirmy like '%O''Neil%'. Any exception from the cast or the filter is
        /// swallowed, so the count label below is still updated.
        /// </summary>
        private void textBox32_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((DataTable)dataGridView11.DataSource).DefaultView.RowFilter = string.Format("Názovfirmy like '%{0}%'", this.textBox32.Text.Trim().Replace("'", "''"));
            }
            catch (Exception) { };

            // The grid is bound to the table's DefaultView, so Rows.Count here is the number of
            // rows left after filtering.
            label115.Text = dataGridView11.Rows.Count.ToString();
        }

        private void button155_Click(object sender, EventArgs e)
        {
            // label113 keeps the text "Tlačiť", which TlacitFormular later passes to the dialog.
            // The same click toggles the print-choice panel62 open or closed.
            label113.Text = "Tlačiť";
            if (panel62.Visible == false) panel62.Visible = true;
            else panel62.Visible = false;
        }

        /// <summary>
        /// Like the handlers below it, this reruns refreshNacenovanie, so any change to the search
        /// text, the numeric value or the four check boxes reloads the pricing list.
        /// </summary>
        private void textBox35_TextChanged(object sender, EventArgs e)
        {
            refreshNacenovanie();
        }

        private void numericUpDown13_ValueChanged(object sender, EventArgs e)
        {
            refreshNacenovanie();
        }

        private void checkBox59_CheckedChanged(object sender, EventArgs e)
        {
            refreshNacenovanie();
        }

        private void checkBox58_CheckedChanged(object sender, EventArgs e)
        {
            refreshNacenovanie();
        }

        private void checkBox57_CheckedChanged(object sender, EventArgs e)
        {
            refreshNacenovanie();
        }

        private void checkBox56_CheckedChanged(object sender, EventArgs e)
        {
            refreshNacenovanie();
        }

        /// <summary>
        /// The four print buttons share TlacitFormular and differ only in the Tag each carries,
        /// which is passed on as text.
        /// </summary>
        private void button163_Click(object sender, EventArgs e)
        {
            TlacitFormular(sender);
        }

        private void button164_Click(object sender, EventArgs e)
        {
            TlacitFormular(sender);
        }

        private void button165_Click(object sender, EventArgs e)
        {
            TlacitFormular(sender);
        }

        private void button166_Click(object sender, EventArgs e)
        {
            TlacitFormular(sender);
        }

        /// <summary>
        /// Hides the print panel and passes three things to frmZiadankaDoplnujuceInfo: the selected
        /// request rows, the clicked button's Tag and label113's text. The sender must be a Button
        /// with a non-null Tag, or ToString throws. ShowDialog blocks until the dialog closes, and
        /// only then is it disposed.
        /// </summary>
        private void TlacitFormular(object _sender)
        {
            panel62.Visible = false;
            Button btn = _sender as Button;
            DataGridViewSelectedRowCollection rows = dataGridView16.SelectedRows;
            Form frm = new frmZiadankaDoplnujuceInfo(rows, btn.Tag.ToString(), label113.Text);
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// The rename panel opens only when a pricing row is selected and its Status is not
        /// "Nacenená"; otherwise a message explains why. A second click while the panel is open
        /// just hides it.
        /// </summary>
        private void button169_Click(object sender, EventArgs e)
        {
            if (this.dataGridView7.SelectedRows.Count != 0)
            {
                if (this.dataGridView7.SelectedRows[0].Cells["Status"].Value.ToString() != "Nacenená")
                {
                    if (panel63.Visible == false)
                    {
                        // The choice list is refilled each time the panel opens, and only then is
                        // the box preset to the selected row's current "Iný názov".
                        classGlobal.FillCB(comboBox16, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať iný názov");
                        comboBox16.Text = this.dataGridView7.SelectedRows[0].Cells["Iný názov"].Value.ToString();
                        panel63.Visible = true;
                    }
                    else panel63.Visible = false;
                }
                else MessageBox.Show("Záznam bol nacenený, nedá sa editovať!");
            }
            else MessageBox.Show("Žiadne nacenenie nebolo vybrané na editovanie!");
        }

        private void button171_Click(object sender, EventArgs e)
        {
            // Cancel only hides the panel; nothing is written.
            panel63.Visible = false;
        }

        /// <summary>
        /// Saves the rename. It hides the panel and writes the box text, escaped with
        /// MySqlHelper.EscapeString, into InyNazov of the product whose ID is in the row's
        /// IDVyrobokNac cell. It depends on a row still being selected, as button169 checked when
        /// it opened the panel. The pricing list is reloaded afterwards so the new name appears.
        /// </summary>
        private void button170_Click(object sender, EventArgs e)
        {
            panel63.Visible = false;
            string sql = "UPDATE `drarivel`.`tabvyrobok` SET `InyNazov`= '" + MySqlHelper.EscapeString(comboBox16.Text) + "' WHERE  `IDVyrobok`= " + dataGridView7.SelectedRows[0].Cells["IDVyrobokNac"].Value.ToString() + "; ";
            classSQL.SQL(sql);
            MessageBox.Show("Iný názov opravený!");
            refreshNacenovanie();
        }

        /// <summary>
        /// Opens the edit dialog for the selected firm, placed 20 px right of and 116 px below
        /// trackBar1's location. After the modal dialog closes, RefreshFirmy reloads the list so
        /// any change shows. Nothing happens when no firm is selected.
        /// </summary>
        private void panel41_Click(object sender, EventArgs e)
        {
            if (dataGridView11.SelectedRows.Count == 0) return;
            Form frm = new frmAddFirma(Convert.ToInt32(dataGridView11.SelectedRows[0].Cells["IDFirma"].Value.ToString()));
            frm.Location = new Point(trackBar1.Location.X + 20, trackBar1.Location.Y + 116);
            frm.ShowDialog();
            frm.Dispose();
            RefreshFirmy();
        }

        /// <summary>
        /// Same as panel41_Click, but passes true as the second constructor argument of
        /// frmAddFirma.
        /// </summary>
        private void panel64_Click(object sender, EventArgs e)
        {
            if (dataGridView11.SelectedRows.Count == 0) return;
            Form frm = new frmAddFirma(Convert.ToInt32(dataGridView11.SelectedRows[0].Cells["IDFirma"].Value.ToString()), true);
            frm.Location = new Point(trackBar1.Location.X + 20, trackBar1.Location.Y + 116);
            frm.ShowDialog();
            frm.Dispose();
            RefreshFirmy();
        }

        private void checkBox63_CheckedChanged(object sender, EventArgs e)
        {
            // Without the "Ziadanka-zobrazit vsetky" right the box is forced back to unchecked.
            // Setting Checked inside its own CheckedChanged raises the event again, so an
            // unauthorised user triggers refreshZiadanky twice, both times with the box unchecked.
            if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-zobrazit vsetky")) checkBox63.Checked = false;
            refreshZiadanky();
        }

        /// <summary>
        /// Runs on every paint of the grid, so the layout is reapplied after each reload. All
        /// columns are made unsortable.
        /// </summary>
        private void dataGridView16_Paint(object sender, PaintEventArgs e)
        {
            dataGridView16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView16.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int x = 0; x < dataGridView16.Columns.Count; x++)
                dataGridView16.Columns[x].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Columns are looked up by name. If any name is missing, the exception jumps to the
            // empty catch and every later setting is skipped, including the rights-based hiding
            // and RowColor.
            try
            {
                dataGridView16.Columns["FirmaMenoID"].Visible = false;
                dataGridView16.Columns["IDZiadanka"].Visible = false;
                dataGridView16.Columns["IDFirma"].Visible = false;
                dataGridView16.Columns["Dátum zadania"].Width = 70;
                dataGridView16.Columns["Dátum schválenia"].Width = 70;
                dataGridView16.Columns["Dátum odoslania"].Width = 70;
                dataGridView16.Columns["Potvrdený dátum"].Width = 70;
                dataGridView16.Columns["Dátum prijatia"].Width = 70;
                dataGridView16.Columns["Dátum vybavenia"].Width = 70;
                dataGridView16.Columns["Status žiadanky"].MinimumWidth = 85;
                dataGridView16.Columns["Status žiadanky"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dataGridView16.Columns["Schválil(a)"].MinimumWidth = 100;
                dataGridView16.Columns["Schválil(a)"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dataGridView16.Columns["Status"].Visible = false;
                dataGridView16.Columns["Názov"].MinimumWidth = 100;
                dataGridView16.Columns["Názov"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dataGridView16.Columns["Typ"].MinimumWidth = 50;
                dataGridView16.Columns["Typ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dataGridView16.Columns["Firma"].MinimumWidth = 120;
                dataGridView16.Columns["Firma"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dataGridView16.Columns["Poznámka"].MinimumWidth = 100;
                dataGridView16.Columns["Poznámka"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dataGridView16.Columns["Termín"].Width = 70;
                dataGridView16.Columns["Počet kusov"].Width = 60;
                dataGridView16.Columns["Množstvo"].Width = 60;
                dataGridView16.Columns["Jednotka"].Width = 60;
                dataGridView16.Columns["Faktúra"].Width = 80;
                dataGridView16.Columns["Cena"].Width = 60;
                dataGridView16.Columns["IDUser"].Visible = false;
                dataGridView16.Columns["Meno"].MinimumWidth = 85;
                dataGridView16.Columns["Meno"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                // Users without the "Ziadanka-schvalit" right never see who entered a request or
                // its price.
                if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-schvalit"))
                {
                    dataGridView16.Columns["Meno"].Visible = false;
                    dataGridView16.Columns["Cena"].Visible = false;
                }

                // The invoice column is shown only with the "Ziadanka-operacie" right.
                if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-operacie"))
                {
                    dataGridView16.Columns["Faktúra"].Visible = false;
                }
                // Row colouring is left to classGlobal.RowColor and runs last, after every column
                // has been configured.
                classGlobal.RowColor(dataGridView16, -1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks the selected request "Dopyt odoslaný" and sets Dátum odoslania to the database
        /// server's current date. The ID is converted to int first, so only a number reaches the
        /// statement. RowEnter enables this button only for "Schválená" and "Dopyt odoslaný", and
        /// it needs a selected row.
        /// </summary>
        private void button173_Click(object sender, EventArgs e)
        {
            string sql = @"UPDATE `drarivel`.`tabziadanka`   
							SET `Status žiadanky` = 'Dopyt odoslaný',
								`Dátum odoslania` = DATE(NOW())
							WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString() + ";";
            // refreshZiadanky then reloads the grid, which raises RowEnter again and recomputes
            // the buttons for the new status.
            classSQL.SQL(sql);

            refreshZiadanky();
        }

        /// <summary>
        /// Same as button173 but sets "Objednávka odoslaná". RowEnter enables it for "Schválená",
        /// "Dopyt odoslaný" and "Objednávka odoslaná".
        /// </summary>
        private void button172_Click(object sender, EventArgs e)
        {
            string sql = @"UPDATE `drarivel`.`tabziadanka`   
							SET `Status žiadanky` = 'Objednávka odoslaná',
								`Dátum odoslania` = DATE(NOW())
							WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString() + ";";
            classSQL.SQL(sql);
            refreshZiadanky();
        }

        /// <summary>
        /// Every click first removes the popup calendar and detaches all four of its handlers. A
        /// calendar left open from an earlier cell can then never write into the wrong row, and
        /// removing a handler that was never attached does nothing.
        /// </summary>
        private void dataGridView16_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.Controls.Remove(monthcal);
            monthcal.SelectDay -= new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove);
            monthcal.SelectDay -= new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove2);
            monthcal.MonthChanged -= new MonthCalendar.ChangeMonthEventHandler(monthChange);
            monthcal.YearChanged -= new MonthCalendar.ChangeYearEventHandler(yearChange);

            // zneovidelnenie vysúvacieho menu na kliknutie - výber dňa
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The row, the column and the right-button flag are stored in fields because
                // CellMouseUp and the calendar's SelectDay handler have no access to this event's
                // arguments.
                eRowIndexRV = e.RowIndex;
                eColumnIndexRV = e.ColumnIndex;
                bSignalRight = true;
                // For these text columns a right click also offers to copy the cell's text to the
                // clipboard.
                if (dataGridView16.Columns[e.ColumnIndex].Name == "Názov" || dataGridView16.Columns[e.ColumnIndex].Name == "Typ" || dataGridView16.Columns[e.ColumnIndex].Name == "Poznámka" || dataGridView16.Columns[e.ColumnIndex].Name == "Firma" || dataGridView16.Columns[e.ColumnIndex].Name == "Číslo objednávky" || dataGridView16.Columns[e.ColumnIndex].Name == "Faktúra")
                {
                    if (MessageBox.Show("Kopírovať obsah bunky?", "Kopírovať..", MessageBoxButtons.YesNo) == DialogResult.Yes) Clipboard.SetText(dataGridView16.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                }
            }
            else bSignalRight = false;
        }

        /// <summary>
        /// Shows the calendar only for the date columns, and only when CellMouseClick flagged a
        /// right click on a data cell. Header clicks are excluded because the flag needs a row
        /// index of zero or more.
        /// </summary>
        private void dataGridView16_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            if (dataGridView16.Columns[e.ColumnIndex].Name == "Dátum schválenia" || dataGridView16.Columns[e.ColumnIndex].Name == "Dátum odoslania" || dataGridView16.Columns[e.ColumnIndex].Name == "Potvrdený dátum" || dataGridView16.Columns[e.ColumnIndex].Name == "Dátum prijatia" || dataGridView16.Columns[e.ColumnIndex].Name == "Dátum vybavenia" || dataGridView16.Columns[e.ColumnIndex].Name == "Termín")
            {
                if (bSignalRight)
                {
                    int x = 0, y = 0;
                    // The calendar flips to the left of the pointer if it would come within 50 px
                    // of the form's right edge. For example, with a form 1000 wide, a calendar 250
                    // wide and the pointer at 800, 800 + 250 + 50 = 1100 > 1000, so x becomes 550.
                    // The vertical check uses 70 px, and the final position is raised a further 35
                    // px.
                    if (MousePosition.X + monthcal.Width + 50 > this.Width)
                        x = MousePosition.X - monthcal.Width;
                    else x = MousePosition.X;
                    if (MousePosition.Y + monthcal.Height + 70 > this.Height)
                        y = MousePosition.Y - monthcal.Height;
                    else y = MousePosition.Y;
                    monthcal.Location = new Point(x, y - 35);
                    // Only monthcalSelectRemove2 is attached for selection here. CellMouseClick
                    // detached it beforehand, so repeated right clicks do not stack duplicate
                    // subscriptions.
                    monthcal.SelectDay += new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove2);
                    monthcal.MonthChanged += new MonthCalendar.ChangeMonthEventHandler(monthChange);
                    monthcal.YearChanged += new MonthCalendar.ChangeYearEventHandler(yearChange);
                    this.Controls.Add(monthcal);
                    monthcal.BringToFront();
                }
            }
        }

        /// <summary>
        /// Writes the picked day into the remembered cell unless boolCloseCal asks to ignore this
        /// selection. The database column is the grid column's name, so grid names and tabziadanka
        /// column names must match exactly. The date is sent as yyyy-MM-dd text, for example
        /// 2-digit month and day padded with zeros.
        /// </summary>
        private void monthcalSelectRemove2(object sender, MonthCalendar.SelectDayEventArgs e)
        {
            if (!boolCloseCal)
            {
                string dateFormat = "yyyy-MM-dd";
                editDateRV = e.Date.ToString(dateFormat);
                // eRowIndexRV and eColumnIndexRV still refer to the cell that was right-clicked,
                // even if the user has since selected another row.
                int id = Convert.ToInt32(dataGridView16.Rows[eRowIndexRV].Cells["IDZiadanka"].Value);
                string column = dataGridView16.Columns[eColumnIndexRV].Name;
                string sql = "UPDATE `drarivel`.`tabziadanka` SET `" + column + "` = '" + editDateRV + "' WHERE  `IDZiadanka`=" + id.ToString() + ";";
                classSQL.SQL(sql);
                // Detaching the handlers and removing the control before refreshZiadanky closes
                // the calendar after a single pick.
                monthcal.SelectDay -= new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove2);
                monthcal.MonthChanged -= new MonthCalendar.ChangeMonthEventHandler(monthChange);
                monthcal.YearChanged -= new MonthCalendar.ChangeYearEventHandler(yearChange);
                this.Controls.Remove(monthcal);
                refreshZiadanky();
            }
            // The flag is cleared on every call, so one set flag suppresses only one selection.
            boolCloseCal = false;
        }

        private void checkBox64_CheckedChanged(object sender, EventArgs e)
        {
            // Same rights pattern as checkBox63: without "Ziadanka-zobrazit vymazane" the box is
            // forced off, and the reload runs twice.
            if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-zobrazit vymazane")) checkBox64.Checked = false;
            refreshZiadanky();
        }

        private void label118_Click(object sender, EventArgs e)
        {
            // Clicking label118 shows panel66. Moving the mouse onto label119 hides it again.
            panel66.Visible = true;
        }

        private void label119_MouseEnter(object sender, EventArgs e)
        {
            panel66.Visible = false;
        }

        /// <summary>
        /// checkBox65 through checkBox73 each simply reload the request list with the changed
        /// filter.
        /// </summary>
        private void checkBox65_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox66_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox67_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox68_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox69_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox70_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox71_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox72_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        private void checkBox73_CheckedChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        /// <summary>
        /// Sets the toolbar for the row being entered. button135 turns coral when the row's Nákres
        /// cell is "Áno".
        /// </summary>
        private void dataGridView16_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (dataGridView16.Rows[e.RowIndex].Cells["Nákres"].Value.ToString() == "Áno") button135.BackColor = Color.Coral;
                else button135.BackColor = SystemColors.ControlLight;
            }

            // Each listed status enables its own set of buttons. A status not listed here leaves
            // every button as it was for the previously entered row. Every listed case enables
            // button122 and button135 and disables button127, button130 and button155.
            if (e.RowIndex >= 0)
                switch (dataGridView16.Rows[e.RowIndex].Cells["Status žiadanky"].Value.ToString())
                {
                    case "Prijatá":
                        button122.Enabled = true;
                        button128.Enabled = true;
                        button129.Enabled = true;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = false;
                        button124.Enabled = true;
                        button123.Enabled = true;
                        button127.Enabled = false;
                        button152.Enabled = false;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = false;
                        button156.Enabled = false;
                        button173.Enabled = false;
                        button172.Enabled = false;
                        button175.Enabled = false;
                        button174.Enabled = false;
                        break;

                    case "Zamietnutá":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = false;
                        button124.Enabled = false;
                        button123.Enabled = true;
                        button127.Enabled = false;
                        button152.Enabled = false;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = false;
                        button156.Enabled = false;
                        button173.Enabled = false;
                        button172.Enabled = false;
                        button175.Enabled = false;
                        button174.Enabled = false;
                        break;

                    case "Schválená":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = false;
                        button124.Enabled = true;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = false;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = false;
                        button156.Enabled = false;
                        button173.Enabled = true;
                        button172.Enabled = true;
                        button175.Enabled = true;
                        button174.Enabled = false;
                        break;

                    case "Dopyt odoslaný":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = false;
                        button124.Enabled = false;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = true;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = true;
                        button156.Enabled = false;
                        button173.Enabled = true;
                        button172.Enabled = true;
                        button175.Enabled = true;
                        button174.Enabled = false;
                        break;

                    case "Objednávka odoslaná":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = true;
                        button124.Enabled = false;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = true;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = true;
                        button156.Enabled = false;
                        button173.Enabled = false;
                        button172.Enabled = true;
                        button175.Enabled = true;
                        button174.Enabled = true;
                        break;

                    case "Potvrdená":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = false;
                        button124.Enabled = false;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = true;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = true;
                        button156.Enabled = false;
                        button173.Enabled = false;
                        button172.Enabled = false;
                        button175.Enabled = true;
                        button174.Enabled = true;
                        break;

                    case "Tovar doručený":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = true;
                        button126.Enabled = true;
                        button124.Enabled = false;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = false;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = true;
                        button156.Enabled = true;
                        button173.Enabled = false;
                        button172.Enabled = false;
                        button175.Enabled = false;
                        button174.Enabled = true;
                        break;

                    case "Vybavená":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = true;
                        button126.Enabled = false;
                        button124.Enabled = false;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = false;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = false;
                        button156.Enabled = false;
                        button173.Enabled = false;
                        button172.Enabled = false;
                        button175.Enabled = false;
                        button174.Enabled = false;
                        break;

                    case "Nevybavená":
                        button122.Enabled = true;
                        button128.Enabled = false;
                        button129.Enabled = false;
                        button135.Enabled = true;
                        button125.Enabled = false;
                        button126.Enabled = false;
                        button124.Enabled = false;
                        button123.Enabled = false;
                        button127.Enabled = false;
                        button152.Enabled = false;
                        button130.Enabled = false;
                        button155.Enabled = false;
                        button157.Enabled = false;
                        button156.Enabled = false;
                        button173.Enabled = false;
                        button172.Enabled = false;
                        button175.Enabled = false;
                        button174.Enabled = false;
                        break;
                }
        }

        private void button168_Click(object sender, EventArgs e)
        {
        }

        // -------------------------------------------------------------------------------
        // ---------------- Zmätkovitosť ------------------------------------------------
        // -------------------------------------------------------------------------------

        private void button99_Click(object sender, EventArgs e)
        {
            // A price quote can be cancelled only while its Status is "Prijatá", and only after
            // the user confirms. Any other status just shows a message. The list is reloaded in
            // both cases but not when nothing is selected.
            if (dataGridView7.SelectedRows.Count == 0) return;
            if (dataGridView7.SelectedRows[0].Cells["Status"].Value.ToString() == "Prijatá")
            {
                string sql = "UPDATE `drarivel`.`tab-nacenovanie` SET `Status` = 'Zrušená' WHERE `IDNacenovanie`= " + dataGridView7.SelectedRows[0].Cells["IDNacenovanie"].Value.ToString() + ";";
                if (MessageBox.Show("Naozaj zrušiť cenovú ponuku?", "Zrušiť cenovú ponuku", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    classSQL.SQL(sql);
                }
            }
            else MessageBox.Show("Cenová ponuka bola nacenená a nedá sa zrušiť.");
            refreshNacenovanie();
        }

        /// <summary>
        /// Entering the tab reloads the whole export view into the shared tabZmatky, sorted by
        /// Percento from highest to lowest. Every later filter works on this in-memory copy, so new
        /// database rows appear only after the tab is entered again.
        /// </summary>
        private void tabPage8_Enter(object sender, EventArgs e)
        {
            // ------------------ Inicializácia - naplnenie dát do daných comboboxov a tabPage dataGridView atď. -----------------
            string sql = "select * from `pohladzmetkovitost-export` order by `Percento` DESC";
            classSQL.SQL(sql, out tabZmatky);

            // comboBox17 gets an empty first item followed by each distinct Obdobie in ascending
            // order. Choosing the empty item makes refreshZmetkovitostExport do nothing.
            sql = "select distinct `Obdobie` from `pohladzmetkovitost-export` order by `Obdobie`;";
            DataTable tab = new DataTable();
            classSQL.SQL(sql, out tab);
            comboBox17.Items.Clear();
            comboBox17.Items.Add("");
            foreach (DataRow row in tab.Rows) comboBox17.Items.Add(row["Obdobie"].ToString());

            // Priebežné Labely pre opisy - hranice ---------------------------------
            label148.Text = "1 - " + numericUpDown31.Value.ToString();
            // Each bucket label starts one above the previous threshold. With thresholds 10 and
            // 50, label148 reads "1 - 10" and label149 reads "11 - 50", and the last label is
            // open-ended. The labels are refreshed only here, on entering the tab.
            label149.Text = (1 + numericUpDown31.Value).ToString() + " - " + numericUpDown32.Value.ToString();
            label150.Text = (1 + numericUpDown32.Value).ToString() + " - " + numericUpDown33.Value.ToString();
            label151.Text = (1 + numericUpDown33.Value).ToString() + " - " + numericUpDown34.Value.ToString();
            label152.Text = (1 + numericUpDown34.Value).ToString() + " - " + numericUpDown35.Value.ToString();
            label153.Text = (1 + numericUpDown35.Value).ToString() + " - " + numericUpDown36.Value.ToString();
            label154.Text = (1 + numericUpDown36.Value).ToString() + " - ∞";
        }

        /// <summary>
        /// Does nothing unless both period boxes hold text. The period texts go into the filter
        /// expression without quotes.
        /// </summary>
        private void refreshZmetkovitostExport()
        {
            if (comboBox17.Text != "" && comboBox18.Text != "")
            {
                DataView dwOdDo = new DataView(tabZmatky);
                string f = "Obdobie >= " + comboBox17.Text + " AND Obdobie <= " + comboBox18.Text;
                dwOdDo.RowFilter = f;

                // The grid shows a copy of the period-filtered rows, narrowed further by the
                // filter expression kept in dataGridView18.Tag. Tag must therefore hold a string.
                DataView dw = new DataView(dwOdDo.ToTable());
                if (dataGridView18.Tag.ToString() != null)
                    dw.RowFilter = dataGridView18.Tag.ToString();

                dataGridView18.DataSource = dw;
                string f1 = "";
                // label137 counts every row in the period, whatever its StatusZaznamu.
                DataView tc = new DataView(dwOdDo.ToTable());
                label137.Text = tc.Count.ToString(); //celkový výber záznamov

                // Rows with StatusZaznamu "Údaje vyplnené" are split into seven buckets by
                // ObjednanýPočetKusov: up to the first threshold, each half-open interval above
                // it, and above the last. With thresholds 10 and 50, a row with 50 pieces lands in
                // t1 because 50 <= 50 and 50 > 10. The thresholds must rise, or the middle buckets
                // match nothing.
                DataView t0 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov <= " + numericUpDown31.Value.ToString();
                t0.RowFilter = f1;
                label138.Text = t0.Count.ToString(); // interval 1 - Xcisla

                DataView t1 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov <= " + numericUpDown32.Value.ToString() + " AND ObjednanýPočetKusov > " + numericUpDown31.Value.ToString();
                t1.RowFilter = f1;
                label139.Text = t1.Count.ToString(); // interval XcisloO - Ycisla

                DataView t2 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov <= " + numericUpDown33.Value.ToString() + " AND ObjednanýPočetKusov > " + numericUpDown32.Value.ToString();
                t2.RowFilter = f1;
                label140.Text = t2.Count.ToString(); // interval YcisloY - Zcisla

                DataView t3 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov <= " + numericUpDown34.Value.ToString() + " AND ObjednanýPočetKusov > " + numericUpDown33.Value.ToString();
                t3.RowFilter = f1;
                label141.Text = t3.Count.ToString(); // interval ZcisloZ - Pcisla

                DataView t4 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov <= " + numericUpDown35.Value.ToString() + " AND ObjednanýPočetKusov > " + numericUpDown34.Value.ToString();
                t4.RowFilter = f1;
                label142.Text = t4.Count.ToString(); // interval ZcisloZ - Pcisla

                DataView t5 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov <= " + numericUpDown36.Value.ToString() + " AND ObjednanýPočetKusov > " + numericUpDown35.Value.ToString();
                t5.RowFilter = f1;
                label143.Text = t5.Count.ToString(); // interval PocetcisloP - Qcisla

                DataView t6 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Údaje vyplnené' AND ObjednanýPočetKusov > " + numericUpDown36.Value.ToString();
                t6.RowFilter = f1;
                label144.Text = t6.Count.ToString(); // interval cisloZ a viac

                // Rows with these three other statuses are only counted. They never reach the
                // chart buckets.
                DataView t7 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Nevyhodnocuje sa!'";
                t7.RowFilter = f1;
                label145.Text = t7.Count.ToString(); // interval Nevyhodnocuje sa

                DataView t8 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Bez záznamu'";
                t8.RowFilter = f1;
                label146.Text = t8.Count.ToString(); // interval Bez záznamu

                DataView t9 = new DataView(dwOdDo.ToTable());
                f1 = "StatusZaznamu = 'Chybný záznam'";
                t9.RowFilter = f1;
                label147.Text = t9.Count.ToString(); // interval Chybný záznam

                // When checkBox60 is checked, lblZobrazenyPocet shows the number of rows in the
                // period range.
                if (checkBox60.Checked) lblZobrazenyPocet.Text = dwOdDo.Count.ToString();

                // pridávanie dát do grafu
                chart1.Series["Priemerná zmätkovitosť"].Enabled = true;
                // Both series are cleared before refilling, so repeated refreshes replace points
                // instead of appending. Each series gets seven points in bucket order t0 to t6,
                // matching label138 to label144.
                chart1.Series["Priemer zmätkovitostí"].Enabled = true;

                chart1.Series["Priemerná zmätkovitosť"].Points.Clear();
                // PocitacZmatkov compares only against "Priemer zmetkovitostí", so this string
                // takes its pooled-rate branch.
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t0, "Priemerná zmetkovitosť") });
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t1, "Priemerná zmetkovitosť") });
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t2, "Priemerná zmetkovitosť") });
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t3, "Priemerná zmetkovitosť") });
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t4, "Priemerná zmetkovitosť") });
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t5, "Priemerná zmetkovitosť") });
                chart1.Series["Priemerná zmätkovitosť"].Points.Add(new double[] { (double)PocitacZmatkov(t6, "Priemerná zmetkovitosť") });

                chart1.Series["Priemer zmätkovitostí"].Points.Clear();
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t0, "Priemer zmetkovitostí") });
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t1, "Priemer zmetkovitostí") });
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t2, "Priemer zmetkovitostí") });
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t3, "Priemer zmetkovitostí") });
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t4, "Priemer zmetkovitostí") });
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t5, "Priemer zmetkovitostí") });
                chart1.Series["Priemer zmätkovitostí"].Points.Add(new double[] { (double)PocitacZmatkov(t6, "Priemer zmetkovitostí") });
            }
        }

        /// <summary>
        /// Returns one of two defect measures for the rows of the view, rounded to 3 decimals.
        /// "Priemer zmetkovitostí" is the plain mean of each row's Percento; any other string gives
        /// the pooled rate, total PocetZmatkov divided by total Počet vydaných kusov, times 100.
        /// For rows (100 issued, 5 defects, 5 %) and (900 issued, 9 defects, 1 %), the mean is 3
        /// while the pooled rate is 14 / 1000 * 100 = 1.4. An empty view or zero issued pieces
        /// yields 0. Convert.ToDecimal throws if a used cell holds DBNull.
        /// </summary>
        private decimal PocitacZmatkov(DataView _DataView, string _typvystupu)
        {
            decimal c = 0; decimal priemernyPriemer = 0;
            if (_typvystupu == "Priemer zmetkovitostí")
            {
                foreach (DataRowView t in _DataView)
                    priemernyPriemer += Convert.ToDecimal(t["Percento"]);

                if (_DataView.Count != 0) c = priemernyPriemer / _DataView.Count;
                else c = 0;
            }
            else
            {
                decimal vyrobneKusy = 0; decimal pocetZmatkov = 0;
                foreach (DataRowView t in _DataView)
                {
                    vyrobneKusy += Convert.ToDecimal(t["Počet vydaných kusov"]);
                    pocetZmatkov += Convert.ToDecimal(t["PocetZmatkov"]);
                }
                if (vyrobneKusy != 0) c = pocetZmatkov / vyrobneKusy * 100;
                else c = 0;
            }
            // Math.Round on a decimal without a MidpointRounding argument rounds halves to even,
            // so 1.2345 becomes 1.234.
            return Math.Round(c, 3);
        }

        private void PocitacZmatkov(DataView _DataView)
        {
            foreach (DataRow t in _DataView)
            {
            }
        }

        /// <summary>
        /// Choosing the end period moves focus to button176 and rebuilds the counts, grid and
        /// chart.
        /// </summary>
        private void comboBox18_SelectedValueChanged(object sender, EventArgs e)
        {
            button176.Focus();
            refreshZmetkovitostExport();
        }

        /// <summary>
        /// Choosing the start period calls setComboBoxDateTo and moves focus to the end-period box.
        /// It does not call refreshZmetkovitostExport itself.
        /// </summary>
        private void comboBox17_SelectedValueChanged(object sender, EventArgs e)
        {
            setComboBoxDateTo();
            comboBox18.Focus();
        }
    }
}
