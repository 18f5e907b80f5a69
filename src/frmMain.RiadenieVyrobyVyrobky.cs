/*
 * Drives three paged grids on the main form: the production overview (dGVRV), the product list
 * (dGVZoznamVyrobkov) and the keyboard and wheel paging of dGVVydajMat. refreshRV and
 * refreshZoznamVyrobkov work out how many 22-pixel rows fit in the grid, build a filtered SELECT,
 * load one page through classSQL.SQL, and then set the page label and the NumericUpDown maximum
 * from classSQL.intCelkovyPocetZazanmov. Almost every filter, page or search control just calls
 * the matching refresh, so changing one reloads that grid. On dGVRV a double-click stamps today's
 * date, or a right-click opens the monthcal calendar to pick one; either way the date is written
 * to tabvyroba and the order status in tabdopyt moves forward. The shared boolUp and boolDown
 * flags carry a page jump from a KeyDown handler to the next SelectionChanged.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MonthCalendar;

using MySql.Data.MySqlClient; // pre pracu s mySQL

namespace Drarivel
{
    partial class frmMain : Form
    {
        #region checkboxy
        // zmenena hodnota v zaskrtavatku --> obnov mat. --kontrola
        private void checkBox27_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these three checkboxes only calls refreshVydajMat, so any toggle reloads the
            // material-issue grid.
            refreshVydajMat();
        }

        // zmenena hodnota v zaskrtavatku --> obnov mat. --vyroba
        private void checkBox26_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        // zmenena hodnota v zaskrtavatku --> obnov mat. --lapovna
        private void checkBox25_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }
        #endregion

        #region kolecko, nahrate
        // pri stlaceni klavesy sa pohybujem do dalsej strany
        private void dGVVydajMat_KeyDown(object sender, KeyEventArgs e)
        {
            // The page count is the ceiling of total records over rows per page, for example 45
            // records at 20 per page gives ceil(2.25) = 3. Both values live in classSQL and hold
            // whatever the most recent paged refresh set.
            int intMaxZazNastranku = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));

            // Down on the last row of a full page, index intPocetNaStranu - 1, moves to the next
            // page if one exists. The current cell is reset to the first displayed cell and boolUp
            // makes the next SelectionChanged send one Up keystroke.
            if (e.KeyCode == Keys.Down && dGVVydajMat.SelectedRows[0].Index == classSQL.intPocetNaStranu - 1 && numericUpDown14.Value < intMaxZazNastranku)
            {
                numericUpDown14.Value++;
                dGVVydajMat.CurrentCell = dGVVydajMat.FirstDisplayedCell;
                boolUp = true;
            }
            // Up on the first row of any page after the first steps back one page and puts the
            // current cell on the last row, column 1. boolDown then queues one Down keystroke. Any
            // page before the last is full, so that row index exists.
            if (e.KeyCode == Keys.Up && dGVVydajMat.SelectedRows[0].Index == 0 && numericUpDown14.Value > 1)
            {
                numericUpDown14.Value--;
                dGVVydajMat.CurrentCell = dGVVydajMat[1, classSQL.intPocetNaStranu - 1];
                boolDown = true;
            }
            // PageDown (Keys.Next) and PageUp (Keys.Prior) only step the page counter within 1 to
            // max and leave the selection alone.
            if (e.KeyCode == Keys.Next && numericUpDown14.Value < intMaxZazNastranku) numericUpDown14.Value++;
            if (e.KeyCode == Keys.Prior && numericUpDown14.Value > 1) numericUpDown14.Value--;
        }

        // po prechode na dalsiu stranu posun vyber
        private void dGVVydajMat_SelectionChanged(object sender, EventArgs e)
        {
            // Each flag is used once: the first selection change after a page jump sends a single
            // arrow key and clears the flag, so the synthetic key's own selection change does not
            // repeat it. The flags are shared with the dGVRV handlers.
            if (boolUp)
            {
                SendKeys.Send("{UP}");
                boolUp = false;
            }
            if (boolDown)
            {
                SendKeys.Send("{DOWN}");
                boolDown = false;
            }
        }

        private void button94_Click(object sender, EventArgs e)
        {
            // The button caption is the only record of the view mode. The paint handler is then
            // called directly with null sender and arguments to reapply the layout.
            if (button94.Text == "Zobrazenie (min)") button94.Text = "Zobrazenie (max)";
            else button94.Text = "Zobrazenie (min)";
            dGVVydajMat_Paint(null, null);
        }
        #endregion

        #region pohlad na vyrobu - 6.zalozka - ZOZNAM RV
        // tlacidlo - ukaz vykres
        private void button85_Click(object sender, EventArgs e)
        {
            // Customer and product ID come from the first selected row of dGVVydajMat, so a row
            // must be selected. IDVyrobok is converted to int for frmShowVykres.
            string zakaznik = dGVVydajMat.Rows[dGVVydajMat.SelectedRows[0].Index].Cells["Zakaznik"].Value.ToString();
            string id = dGVVydajMat.Rows[dGVVydajMat.SelectedRows[0].Index].Cells["IDVyrobok"].Value.ToString();
            Form f = new frmShowVykres(zakaznik, Convert.ToInt32(id));
            f.Show();
        }

        private void dGVRV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        // aktualizovat RV
        private void refreshRV()
        {
            // refreshRV keeps the selected order's IDCPOBJ, builds the status, type, column-search
            // and sort clauses, loads the current page and updates the paging controls. Rows per
            // page = (height - header - scrollbar - 2) / 22, for example (500 - 47 - 0 - 2) / 22 =
            // 451 / 22 = 20. A grid too small for two rows is not reloaded at all.
            int intScrollBarH = 0;

            // kontrola zobrazenia scrollbaru -- horizont
            if (dGVRV.Controls.OfType<HScrollBar>().First().Visible == true) intScrollBarH = dGVRV.Controls.OfType<HScrollBar>().First().Height;

            // A header reported shorter than 25 pixels is counted as 47 in the row calculation.
            int intCHeaderHeight = dGVRV.ColumnHeadersHeight; //vyska headeru
            if (intCHeaderHeight < 25) intCHeaderHeight = 47;

            // vypocitat pocet zobrazenych zaznamov
            classSQL.intPocetNaStranu = Convert.ToInt32(Math.Floor((double)((dGVRV.Height - intCHeaderHeight - intScrollBarH - 2) / 22)));

            // aby nedoslo k preteceniu
            if (classSQL.intPocetNaStranu > 1)
            {
                // The remembered value is the order ID from the hidden IDCPOBJ column, not a row
                // position, so it still identifies the order after reordering. It is 0 when
                // nothing is selected.
                if (dGVRV.SelectedRows.Count > 0) classUser.IndexRV = Convert.ToInt32(dGVRV[dGVRV.Columns["IDCPOBJ"].Index, dGVRV.SelectedRows[0].Index].Value.ToString());
                else classUser.IndexRV = 0;

                string Filter = "";
                // Starting the OR group with 'Prázdna hodnota' keeps the SQL valid when no box is
                // checked. In that case only rows with that status match.
                string strDop = " AND(`StatusDopytu` = 'Prázdna hodnota'";

                // Every control in groupBox18 is cast to CheckBox, so that group may hold only
                // checkboxes.
                foreach (CheckBox chkBox in groupBox18.Controls)
                {
                    // The checkbox caption is the status value, escaped before quoting. Checking
                    // 'Prijatá' and 'Vo výrobe' gives AND(`StatusDopytu` = 'Prázdna hodnota' OR
                    // `StatusDopytu` = 'Prijatá' OR `StatusDopytu` = 'Vo výrobe').
                    if (chkBox.Checked == true) strDop = strDop + " OR `StatusDopytu` = '" + MySqlHelper.EscapeString(chkBox.Text) + "'";
                    
                }
                strDop += ")";

                string order = "";
                // radioButton4 sorts by confirmed date, then customer, then order date.
                // radioButton5 sorts by order number. It is assigned second, so it wins if both
                // were checked, and with neither checked no ORDER BY is added.
                if (radioButton4.Checked == true) order = " ORDER BY `DatumPotvrdeny` DESC, `Zakaznik` ASC, `DatumPrijatiaOBJ` DESC";
                if (radioButton5.Checked == true) order = " ORDER BY `ZakCislo` DESC";
                 
                // The substring search applies only while a header is highlighted. RVColorIndex
                // names the column, and the grid column name matches the view column because the
                // grid is bound to SELECT *.
                if (RVColorIndex != -1) Filter = " AND INSTR(`" + dGVRV.Columns[RVColorIndex].Name + "`, '" + MySqlHelper.EscapeString(textBox15.Text) + "')>0 ";

                // Only the two order types are listed. Other inquiry types never appear in this
                // grid.
                string sql = "SELECT * FROM `drarivel`.`pohladvyroba` WHERE " +
                             "(`TypDopytu` = 'Objednávka' OR `TypDopytu` = 'Objednávka do kontraktu') " + strDop + Filter + order + ";";

                DataTable dt = new DataTable();
                // Offset is (page - 1) * page size, for example page 3 at 20 rows gives 40. The
                // total record count is read right after this call, so classSQL.SQL is expected to
                // have set it.
                int offset = (Convert.ToInt32(numericUpDown12.Value) * classSQL.intPocetNaStranu) - classSQL.intPocetNaStranu;
                classSQL.SQL(sql, offset, classSQL.intPocetNaStranu, out dt);

                dGVRV.DataSource = dt;

                int intMaxZazNastranku = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));
                // With no matching rows the ceiling is 0. Clamping to 1 shows "1/1" and keeps a
                // valid maximum for the page selector.
                if (intMaxZazNastranku < 1) intMaxZazNastranku = 1;
                label20.Text = numericUpDown12.Value.ToString() + "/" + intMaxZazNastranku.ToString();

                // If the new maximum is below the current page, NumericUpDown lowers Value to fit.
                // That raises ValueChanged, which calls refreshRV again for the last existing
                // page.
                numericUpDown12.Maximum = intMaxZazNastranku;

                // Header sorting is turned off: it would only reorder the one loaded page, while
                // the real order comes from the SQL ORDER BY.
                dataGVSetColumnSortMode(dGVRV, DataGridViewColumnSortMode.NotSortable);
                setDGV(dGVRV, classUser.IndexRV, textBox15);
            }
        }

        /// <summary>
        /// Removing the wheel handler before adding it keeps exactly one attached however often the
        /// tab is entered. Removing a handler that is not attached does nothing.
        /// </summary>
        private void tabPage4_Enter(object sender, EventArgs e)
        {
            // pre kolecko myske
            dGVRV.MouseWheel -= new MouseEventHandler(dGVRV_MouseWheel);
            dGVRV.MouseWheel += new MouseEventHandler(dGVRV_MouseWheel);
            refreshRV();
        }

        private void dGVRV_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel forward (positive Delta) goes to the next page and wheel back to the previous
            // one, within the selector's bounds. The value change then reloads the grid.
            if (e.Delta > 0 && numericUpDown12.Value < numericUpDown12.Maximum) numericUpDown12.Value++;
            if (e.Delta < 0 && numericUpDown12.Value > numericUpDown12.Minimum) numericUpDown12.Value--;
        }

        // checkbox
        private void rBVsetkyOBJRV_CheckedChanged(object sender, EventArgs e)
        {
            // These radio buttons only trigger a reload.
            refreshRV();
        }
        // checkbox
        private void rBPrijateRV_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }
        // checkbox
        private void rBZaradeneDoVyrRV_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }
        // checkbox
        private void rBVoVyrobeRV_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        // editing dvojklikom--------------
        private void dGVRV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // zmena statusu --> Zaradena/Na lapovni
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 &&
                ((dGVRV.Columns[e.ColumnIndex].Name == "DatumPrijatiaDoVyr" && dGVRV.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Prijatá") ||
                (dGVRV.Columns[e.ColumnIndex].Name == "DatumOdosNaKontr" && dGVRV.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Vo výrobe")))
            {
                // Only two double-click cases pass the check: the acceptance date on a 'Prijatá'
                // row, or the sent-to-inspection date on a 'Vo výrobe' row. Once its status has
                // moved on, the same row no longer qualifies.
                int IDVyroba = Convert.ToInt32(dGVRV.Rows[e.RowIndex].Cells["IDVyroba"].Value);
                int IDDopyt = Convert.ToInt32(dGVRV.Rows[e.RowIndex].Cells["IDDopyt"].Value);

                string cVybranyStlpec = dGVRV.Columns[e.ColumnIndex].Name;

                // The clicked column's name becomes the SQL column; the check above limits it to
                // the two date columns. DATE(NOW()) takes the date from the database server, not
                // from this PC.
                string SQLDatum = "UPDATE `drarivel`.`tabvyroba` SET `" + cVybranyStlpec + "` = DATE(NOW()) WHERE  `IDVyroba`=" + IDVyroba.ToString() + ";";
                classSQL.SQL(SQLDatum);

                // Exactly one of these two reassignments applies given the check. Each advances
                // the status to match the date column that was filled.
                if (cVybranyStlpec == "DatumPrijatiaDoVyr") SQLDatum = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`= 'Zaradená do výroby' WHERE  `IDCPOBJ`=" + IDDopyt.ToString() + ";";
                if (cVybranyStlpec == "DatumOdosNaKontr") SQLDatum = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`= 'Na lapovni' WHERE  `IDCPOBJ`=" + IDDopyt.ToString() + ";";
                classSQL.SQL(SQLDatum);

                // After the reload the row may leave the grid if its new status is not checked in
                // groupBox18.
                refreshRV();
            }
        }

        // miesto kliku
        private void dGVRV_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any cell click first removes the calendar and detaches every handler it might carry,
            // so an open calendar closes and handlers never pile up. A right-click also keeps the
            // cell position and sets bSignalRight for CellMouseUp.
            this.Controls.Remove(monthcal);
            monthcal.SelectDay -= new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove);
            monthcal.SelectDay -= new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove2);
            monthcal.MonthChanged -= new ChangeMonthEventHandler(monthChange);
            monthcal.YearChanged -= new ChangeYearEventHandler(yearChange);
            if (e.Button == MouseButtons.Right)
            {
                eRowIndexRV = e.RowIndex;
                eColumnIndexRV = e.ColumnIndex;
                bSignalRight = true;
            }
            else bSignalRight = false;
        }

        // aktualny mesiac sa zmenil
        private void monthChange(object sender, ChangeMonthEventArgs e)
        {
            // The flag makes monthcalSelectRemove skip the next SelectDay once, so moving to
            // another month or year does not write a date.
            boolCloseCal = true;
        }

        // aktualny rok sa zmenil
        private void yearChange(object sender, ChangeYearEventArgs e)
        {
            boolCloseCal = true;
        }

        // miesto kliku
        private void dGVRV_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The calendar opens only on the two date columns, for rows waiting for that step or
            // already past it. This lets an existing date be changed, and only after a right-click
            // recorded by CellMouseClick.
            if(e.RowIndex >= 0 && e.ColumnIndex >= 0 &&
               ((dGVRV.Columns[e.ColumnIndex].Name == "DatumPrijatiaDoVyr" && dGVRV.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Prijatá") ||
               (dGVRV.Columns[e.ColumnIndex].Name == "DatumPrijatiaDoVyr" && dGVRV.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Zaradená do výroby") ||
               (dGVRV.Columns[e.ColumnIndex].Name == "DatumOdosNaKontr" && dGVRV.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Vo výrobe") ||
               (dGVRV.Columns[e.ColumnIndex].Name == "DatumOdosNaKontr" && dGVRV.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Na lapovni")))
            {
                if (bSignalRight == true) // len pre pravy klik
                {
                    int xpos = 0;
                    int ypos = 0;

                    // If the calendar plus a 50-pixel margin would pass the form's right edge, it
                    // opens to the left of the cursor. For example, with width 1000, calendar 300
                    // and X 700: 700 + 300 + 50 = 1050 > 1000, so x = 400. The vertical check
                    // works the same way with a 70-pixel margin.
                    if (Control.MousePosition.X + monthcal.Width + 50 > this.Width) xpos = Control.MousePosition.X - monthcal.Width;
                    else xpos = Control.MousePosition.X;

                    if (Control.MousePosition.Y + monthcal.Height + 70 > this.Height) ypos = Control.MousePosition.Y - monthcal.Height;
                    else ypos = Control.MousePosition.Y;

                    // The calendar is drawn 35 pixels above the computed point.
                    monthcal.Location = new System.Drawing.Point(xpos, ypos-35);

                    // vyber datumu
                    monthcal.SelectDay += new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove);
                    // zmena mesiaca
                    monthcal.MonthChanged += new ChangeMonthEventHandler(monthChange);
                    // zmena roka
                    monthcal.YearChanged += new ChangeYearEventHandler(yearChange);

                    // Adding the calendar to the form and bringing it to front makes it float over
                    // the grid. CellMouseClick or a completed selection removes it.
                    this.Controls.Add(monthcal);
                    monthcal.BringToFront();
                }
            }
        }

        // vyber datumu z kalendara --> zapis datumu a zmena statusu
        private void monthcalSelectRemove(object sender, SelectDayEventArgs e)
        {
            // Unless a month or year change is pending, the picked day is written as yyyy-MM-dd
            // into the column remembered at right-click. The status update matches the
            // double-click case. Row and column positions are read against the grid as it is now.
            if (boolCloseCal == false)
            {
                string formatter = "yyyy-MM-dd";
                editDateRV = e.Date.ToString(formatter);

                int IDVyroba = Convert.ToInt32(dGVRV.Rows[eRowIndexRV].Cells["IDVyroba"].Value);
                int IDDopyt = Convert.ToInt32(dGVRV.Rows[eRowIndexRV].Cells["IDDopyt"].Value);

                string cVybranyStlpec = dGVRV.Columns[eColumnIndexRV].Name;


                string SQLDatum = "UPDATE `drarivel`.`tabvyroba` SET `" + cVybranyStlpec + "` = '" + editDateRV + "' WHERE  `IDVyroba`=" + IDVyroba.ToString() + ";";
                classSQL.SQL(SQLDatum);

                // Rows already 'Zaradená do výroby' or 'Na lapovni' get the same status again, so
                // for them only the date changes.
                if (cVybranyStlpec == "DatumPrijatiaDoVyr") SQLDatum = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`= 'Zaradená do výroby' WHERE  `IDCPOBJ`=" + IDDopyt.ToString() + ";";
                if (cVybranyStlpec == "DatumOdosNaKontr") SQLDatum = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`= 'Na lapovni' WHERE  `IDCPOBJ`=" + IDDopyt.ToString() + ";";
                classSQL.SQL(SQLDatum);

                // Handlers are detached before the calendar is removed, so the next right-click
                // attaches a fresh set.
                monthcal.SelectDay -= new MonthCalendar.SelectDayEventHandler(monthcalSelectRemove);
                monthcal.MonthChanged -= new ChangeMonthEventHandler(monthChange);
                monthcal.YearChanged -= new ChangeYearEventHandler(yearChange);

                this.Controls.Remove(monthcal);
                refreshRV();
            }
            // Reset on every call, so one month or year change suppresses only one selection.
            boolCloseCal = false;
        }
       
        // nastavenie obsahu buniek
        private void dGVRV_Paint(object sender, PaintEventArgs e)
        {
            // cell number alignment
            dGVRV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The paint handler reapplies captions, hidden IDs, fonts and widths on every repaint.
            // Columns are looked up by name, so the view must supply every column named here.
            dGVRV.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //rucne detaily tabulky
            dGVRV.Columns["TypDopytu"].HeaderText = "Typ dopytu";
            dGVRV.Columns["StatusDopytu"].HeaderText = "Status dopytu";
            dGVRV.Columns["ZakCislo"].HeaderText = "Zákazkové číslo";
            dGVRV.Columns["NazovKontraktu"].Visible = false;
            dGVRV.Columns["CisloOBJ"].HeaderText = "Číslo dopytu";
            dGVRV.Columns["Material"].HeaderText = "Materiál";
            dGVRV.Columns["UpravaMaterialu"].HeaderText = "Úprava materiálu";
            dGVRV.Columns["DatumPrijatiaOBJ"].Visible = false;
            dGVRV.Columns["DatumPotvrdeny"].HeaderText = "Potvrdený dátum";
            dGVRV.Columns["Zakaznik"].HeaderText = "Zákazník";
            dGVRV.Columns["IDVyrobok"].Visible = false;
            dGVRV.Columns["PoznamkaOBJ"].HeaderText = "Poznámka";
            dGVRV.Columns["PocetDoVyroby"].HeaderText = "Počet kusov do výroby";
            dGVRV.Columns["CenaOBJ"].Visible = false;
            dGVRV.Columns["IDUsers"].Visible = false;
            dGVRV.Columns["IDCPOBJ"].Visible = false;
            dGVRV.Columns["DatumPrijatiaDoVyr"].HeaderText = "Dátum prijatia do výroby";
            dGVRV.Columns["DatumPrijatiaDoVyr"].DefaultCellStyle.Font = new System.Drawing.Font(dGVRV.Font.Name, dGVRV.Font.Size, System.Drawing.FontStyle.Bold);
            dGVRV.Columns["DatumVydMat"].HeaderText = "Dátum vydania materiálu";
            dGVRV.Columns["PocetVydKusov"].HeaderText = "Počet vydaných kusov";
            dGVRV.Columns["DatumOdosNaKontr"].HeaderText = "Dátum odoslania na kontrolu";
            dGVRV.Columns["DatumOdosNaKontr"].DefaultCellStyle.Font = new System.Drawing.Font(dGVRV.Font.Name, dGVRV.Font.Size, System.Drawing.FontStyle.Bold);
            dGVRV.Columns["IDDopyt"].Visible = false;
            dGVRV.Columns["IDVyroba"].Visible = false;
            dGVRV.Columns["NazovVyrobku"].HeaderText = "Názov výrobku";
            dGVRV.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
            //osobny format
            dGVRV.Columns["TypDopytu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["StatusDopytu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["ZakCislo"].Width = 62;
            dGVRV.Columns["CisloOBJ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["Material"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["UpravaMaterialu"].MinimumWidth = 60;
            dGVRV.Columns["UpravaMaterialu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["DatumPotvrdeny"].MinimumWidth = 75;
            dGVRV.Columns["Zakaznik"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["PoznamkaOBJ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["PocetDoVyroby"].Width = 60;
            dGVRV.Columns["DatumPrijatiaDoVyr"].Width = 75;
            dGVRV.Columns["DatumVydMat"].Width = 70;
            dGVRV.Columns["PocetVydKusov"].Width = 60;
            dGVRV.Columns["DatumOdosNaKontr"].Width = 75;
            dGVRV.Columns["NazovVyrobku"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dGVRV.Columns["SpojeneRozmery"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            // While the caption reads "Zobrazenie (min)" the four detail columns are shown;
            // otherwise they are hidden.
            if (button87.Text == "Zobrazenie (min)")
            {
                dGVRV.Columns["TypDopytu"].Visible = true;
                dGVRV.Columns["CisloOBJ"].Visible = true;
                dGVRV.Columns["DatumVydMat"].Visible = true;
                dGVRV.Columns["PocetVydKusov"].Visible = true;
            }
            else
            {

                dGVRV.Columns["TypDopytu"].Visible = false;
                dGVRV.Columns["CisloOBJ"].Visible = false;
                dGVRV.Columns["DatumVydMat"].Visible = false;
                dGVRV.Columns["PocetVydKusov"].Visible = false;
            }
            if (RVColorIndex != -1) dGVRV.Columns[RVColorIndex].DefaultCellStyle.BackColor = System.Drawing.Color.GreenYellow; // Mono vytvára stĺpce pri každom naviazaní znova
        }

        private void button61_Click(object sender, EventArgs e)
        {
            // Toggles panel17's visibility.
            if (panel17.Visible == false) panel17.Visible = true;
            else panel17.Visible = false;
        }

        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in the search box reloads the current page.
            refreshRV();
        }
       

        private void numericUpDown12_ValueChanged(object sender, EventArgs e)
        {
            // Changing the page, whether by the user, by keys, by the wheel or by a clamped
            // Maximum, reloads the grid.
            refreshRV();
        }

        private void panel18_Click(object sender, EventArgs e)
        {
            // Resets the filters to their default: search cleared and only checkBox13 checked.
            // Each checkbox whose state actually changes raises CheckedChanged, so this can reload
            // the grid several times.
            textBox15.Text = "";
            checkBox12.Checked = false;
            checkBox20.Checked = false;
            checkBox13.Checked = true;
            checkBox14.Checked = false;
            checkBox17.Checked = false;
            checkBox18.Checked = false;
            checkBox19.Checked = false;
            checkBox24.Checked = false;
            
        }

        private void panel47_Click(object sender, EventArgs e)
        {
            // Clears the search and checks all eight status boxes. Again, each real change reloads
            // the grid.
            textBox15.Text = "";
            checkBox12.Checked = true;
            checkBox20.Checked = true;
            checkBox13.Checked = true;
            checkBox14.Checked = true;
            checkBox17.Checked = true;
            checkBox18.Checked = true;
            checkBox19.Checked = true;
            checkBox24.Checked = true;
        }

        private void button87_Click(object sender, EventArgs e)
        {
            // Flips the caption that dGVRV_Paint reads, then calls it directly; it does not use
            // its arguments.
            if (button87.Text == "Zobrazenie (min)") button87.Text = "Zobrazenie (max)";
            else button87.Text = "Zobrazenie (min)";
            dGVRV_Paint(null, null);
        }

        /// <summary>
        /// Switching between the two sort buttons raises CheckedChanged on both, so the grid
        /// reloads twice.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            // Each status checkbox in groupBox18 reloads the grid on change.
            refreshRV();
        }

        private void checkBox20_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox17_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox18_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox19_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {
            refreshRV();
        }

        //Vyfarbovanie Headeru
        private void dGVRV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a different header clears the old highlight, so at most one column is
            // highlighted. RVColorIndex is -1 or that column's index.
            if (RVColorIndex != e.ColumnIndex && RVColorIndex != -1) dGVRV.Columns[RVColorIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
            // An unhighlighted column becomes the search column and the search box is enabled.
            // Clicking the same column again turns the search off. Clearing a non-empty textBox15
            // itself triggers a reload.
            if (dGVRV.Columns[e.ColumnIndex].DefaultCellStyle.BackColor == System.Drawing.Color.Empty)
            {
                dGVRV.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.GreenYellow;
                RVColorIndex = e.ColumnIndex;
                textBox15.Text = "";
                textBox15.Enabled = true;
            }
            else
            {
                dGVRV.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                RVColorIndex = -1;
                textBox15.Text = "";
                textBox15.Enabled = false;
            }
            dGVRV.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }

        // pri stlaceni klavesy sa pohybujem do dalsej strany
        private void dGVRV_KeyDown(object sender, KeyEventArgs e)
        {
            // Same paging as the dGVVydajMat key handler, driving numericUpDown12.
            // intPocetNaStranu is whatever the last refresh of any grid computed.
            int intMaxZazNastranku = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));

            if (e.KeyCode == Keys.Down && dGVRV.SelectedRows[0].Index == classSQL.intPocetNaStranu - 1 && numericUpDown12.Value < intMaxZazNastranku)
            {
                numericUpDown12.Value++;
                dGVRV.CurrentCell = dGVRV.FirstDisplayedCell;
                boolUp = true;
            }
            if (e.KeyCode == Keys.Up && dGVRV.SelectedRows[0].Index == 0 && numericUpDown12.Value > 1)
            {
                numericUpDown12.Value--;
                dGVRV.CurrentCell = dGVRV[1, classSQL.intPocetNaStranu - 1];
                boolDown = true;
            }
            if (e.KeyCode == Keys.Next && numericUpDown12.Value < intMaxZazNastranku) numericUpDown12.Value++;
            if (e.KeyCode == Keys.Prior && numericUpDown12.Value > 1) numericUpDown12.Value--;
        }

        private void dGVRV_SelectionChanged(object sender, EventArgs e)
        {
            // Uses the same one-shot boolUp and boolDown flags as the dGVVydajMat handler.
            if (boolUp)
            {
                SendKeys.Send("{UP}");
                boolUp = false;
            }
            if (boolDown)
            {
                SendKeys.Send("{DOWN}");
                boolDown = false;
            }
        }

        // miesto kliku
        private void dGVRV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Stores the clicked row position, -1 for a header click. refreshRV replaces this with
            // the IDCPOBJ of the selected row before using it.
            classUser.IndexRV = e.RowIndex;
        }
        #endregion

        #region   ZOZNAM VYROBKOV/ZARIADENI
        private void btnZobrazVykres_Click(object sender, EventArgs e)
        {
            // Unlike the overview grid, this uses CurrentRow, so the focused row decides which
            // drawing opens.
            string zakaznik = dGVZoznamVyrobkov.Rows[dGVZoznamVyrobkov.CurrentRow.Index].Cells["Zakaznik"].Value.ToString();
            string id = dGVZoznamVyrobkov.Rows[dGVZoznamVyrobkov.CurrentRow.Index].Cells["IDVyrobok"].Value.ToString();
            Form f = new frmShowVykres(zakaznik, Convert.ToInt32(id));
            f.Show();
        }

        // aktualizovat ZV
        private void refreshZoznamVyrobkov()
        {
            // Same rows-per-page arithmetic and early stop as refreshRV, applied to the product
            // list.
            int intScrollBarH = 0;

            // kontrola zobrazenia scrollbaru -- horizont
            if (dGVZoznamVyrobkov.Controls.OfType<HScrollBar>().First().Visible == true) intScrollBarH = dGVZoznamVyrobkov.Controls.OfType<HScrollBar>().First().Height;

            int intCHeaderHeight = dGVZoznamVyrobkov.ColumnHeadersHeight; //vyska headeru
            if (intCHeaderHeight < 25) intCHeaderHeight = 47;

            // vypocitat pocet zobrazenych zaznamov
            classSQL.intPocetNaStranu = Convert.ToInt32(Math.Floor((double)((dGVZoznamVyrobkov.Height - intCHeaderHeight - intScrollBarH - 2) / 22)));

            // aby nedoslo k preteceniu
            if (classSQL.intPocetNaStranu > 1)
            {
                // Here the remembered value is the row position, not an ID.
                if (dGVZoznamVyrobkov.SelectedRows.Count > 0) classUser.IndexZoznamVyrobkov = dGVZoznamVyrobkov.SelectedRows[0].Index;
                else classUser.IndexZoznamVyrobkov = 0;

                // The search uses the column at intIndexZV, so intIndexZV must be a valid column
                // index whenever textBox6 is not empty.
                string str = "";
                // filter podla vybraneho stlpca
                if (textBox6.Text == "") str = "";
                else str = " AND INSTR(`" + dGVZoznamVyrobkov.Columns[intIndexZV].Name + "`, '" + MySqlHelper.EscapeString(textBox6.Text) + "')>0";

                // Products with an empty name are left out.
                string sql = "SELECT * FROM `drarivel`.`pohladvyrobok` WHERE `NazovVyrobku` != ''" + str + ";";

                DataTable dt = new DataTable();
                int offset = (Convert.ToInt32(numericUpDown4.Value) * classSQL.intPocetNaStranu) - classSQL.intPocetNaStranu;
                classSQL.SQL(sql, offset, classSQL.intPocetNaStranu, out dt);

                dGVZoznamVyrobkov.DataSource = dt;
                dGVZoznamVyrobkov.Visible = true;

                int intMaxZazNastranku = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));
                if (intMaxZazNastranku < 1) intMaxZazNastranku = 1;
                label12.Text = numericUpDown4.Value.ToString() + "/" + intMaxZazNastranku.ToString();

                // Lowering Maximum below the current page clamps it, and the clamp reloads the
                // grid through numericUpDown4_ValueChanged.
                numericUpDown4.Maximum = intMaxZazNastranku;

                dataGVSetColumnSortMode(dGVZoznamVyrobkov, DataGridViewColumnSortMode.NotSortable);
                setDGV(dGVZoznamVyrobkov, classUser.IndexZoznamVyrobkov, textBox6);
            }
        }

        private void tabPage2_Enter(object sender, EventArgs e)
        {
            // Entering the tab, changing the page or typing in the search box each reload the
            // product list.
            refreshZoznamVyrobkov();
        }

        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            refreshZoznamVyrobkov();
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            refreshZoznamVyrobkov();
        }

        private void panel10_Click(object sender, EventArgs e)
        {
            // Clearing the search reloads through TextChanged when it was not empty.
            textBox6.Text = "";
        }

        private void btnPridatVyrobok_Click(object sender, EventArgs e)
        {
            // The confirm button stays disabled until a customer is picked. The list is cleared
            // before FillCB refills it so entries are not duplicated.
            button50.Enabled = false;
            cBPridajvyrobok.Items.Clear();
            classGlobal.FillCB(cBPridajvyrobok, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať zákazníka");
            cBPridajvyrobok.SelectedIndex = -1;
            panelPridatVyrobok.Visible = true;
            cBPridajvyrobok.Focus();
        }

        private void panelPridatVyrobok_Leave(object sender, EventArgs e)
        {
            // Leaving the panel hides it and drops the selection, which also disables button50.
            panelPridatVyrobok.Visible = false;
            cBPridajvyrobok.SelectedIndex = -1;
        }

        private void button50_Click(object sender, EventArgs e)
        {
            // The chosen customer text goes to frmPridatVyrobok. The modal dialog is disposed
            // after it closes, and the list reloads to show a new product.
            panelPridatVyrobok.Visible = false;
            Form f2 = new frmPridatVyrobok(cBPridajvyrobok.Text);
            cBPridajvyrobok.SelectedIndex = -1;
            f2.ShowDialog();
            f2.Dispose();
            refreshZoznamVyrobkov();
        }

        private void cBPridajvyrobok_SelectedValueChanged(object sender, EventArgs e)
        {
            // button50 is enabled only while an item is selected.
            if (cBPridajvyrobok.SelectedIndex != -1) button50.Enabled = true;
            else button50.Enabled = false;
        }

        private void button51_Click(object sender, EventArgs e)
        {
            Form f1 = new frmAddPomUdaje();
            f1.Text = "Pridať zákazníka";
            // The result is kept before Dispose. On OK the list is refilled and the newly added
            // value from classGlobal.strNovyPomocnyUdaj is put in the box.
            DialogResult r = f1.ShowDialog();
            f1.Dispose();
            if (r == DialogResult.OK)
            {
                cBPridajvyrobok.Items.Clear();
                classGlobal.FillCB(cBPridajvyrobok, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať zákazníka");
                cBPridajvyrobok.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }

        private void dGVZoznamVyrobkov_Paint(object sender, PaintEventArgs e)
        {
            // Captions, the hidden ID, alignment and column sizing are reapplied on every repaint,
            // including the search-column highlight.
            dGVZoznamVyrobkov.Columns["NazovVyrobku"].HeaderText = "Názov výrobku";
            dGVZoznamVyrobkov.Columns["RozmerTvar"].HeaderText = "Tvar výrobku";
            dGVZoznamVyrobkov.Columns["Rozmer1"].HeaderText = "1. rozmer";
            dGVZoznamVyrobkov.Columns["Rozmer2"].HeaderText = "2. rozmer";
            dGVZoznamVyrobkov.Columns["Rozmer3"].HeaderText = "3. rozmer";
            dGVZoznamVyrobkov.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
            dGVZoznamVyrobkov.Columns["Zakaznik"].HeaderText = "Zákazník";
            dGVZoznamVyrobkov.Columns["InyNazov"].HeaderText = "Iný názov";
            dGVZoznamVyrobkov.Columns["RozlisZnakKonecnaOp"].HeaderText = "Rozliš. znak, koneč. operácia";
            dGVZoznamVyrobkov.Columns["Alias"].HeaderText = "Alias";
            dGVZoznamVyrobkov.Columns["PocetSegmentov"].HeaderText = "Počet segmentov";
            dGVZoznamVyrobkov.Columns["IDVyrobok"].HeaderText = "ID výrobok";
            dGVZoznamVyrobkov.Columns["IDVyrobok"].Visible = false;
            dGVZoznamVyrobkov.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVZoznamVyrobkov.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (intIndexZV != -1) dGVZoznamVyrobkov.Columns[intIndexZV].DefaultCellStyle.BackColor = System.Drawing.Color.GreenYellow; // Mono vytvára stĺpce pri každom naviazaní znova
            dGVZoznamVyrobkov.AutoResizeColumns();
        }

        private void btnEditVyrobok_Click(object sender, EventArgs e)
        {
            // The product ID comes from the current row. After the modal editor closes the list
            // reloads to show the changes.
            Form f = new frmEditVyrobok(dGVZoznamVyrobkov.CurrentRow.Cells["IDVyrobok"].Value.ToString());
            f.ShowDialog();
            f.Dispose();
            refreshZoznamVyrobkov();
        }
        #endregion
    }
}
