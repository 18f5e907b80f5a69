/*
 * Code behind three screens of the main form, all reading from and writing to a MySQL database
 * through classSQL: the paged pricing list (dataGridView7), the paged list of tooling requests
 * (dataGridView14) and the list of requisitions (dataGridView16), plus a few handlers for orders,
 * maintenance and the tool register. Each refresh method builds a SELECT string from the checkbox
 * filters and an optional per-column text filter, loads a DataTable into a grid and then restores
 * a selection with setDGV. Writes are UPDATE, INSERT or DELETE strings that use the ID of the
 * first selected grid row, and each is followed by the matching refresh so the grid shows the new
 * state. Paging depends on classSQL.intPocetNaStranu and on classSQL.intCelkovyPocetZazanmov as it
 * stands after the query, and many refreshes share those two fields and lblZobrazenyPocet.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Management;
using System.Data;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Drawing.Printing;

using System.Windows.Forms.DataVisualization.Charting;

using System.Data.SqlClient;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;


namespace Drarivel
{
    public partial class frmMain : Form
    {
        #region Naceňovanie
        /// <summary>
        /// Reloads the pricing grid one page at a time, with as many rows as fit in the grid's
        /// height, and keeps a row selected afterwards.
        /// </summary>
        private void refreshNacenovanie()
        {
            // Row index selected before the reload, used as the fallback when setDGV leaves no
            // current row.
            int selectedRow = 0;
            if(dataGridView7.SelectedRows.Count > 0)
            selectedRow =  dataGridView7.SelectedRows[0].Index;

            #region automaticke zistenie poctu noznamov
            // A visible horizontal scrollbar covers the bottom of the grid, so its height is
            // subtracted from the space available for rows.
            int posunuty = 0;
            if (dataGridView7.Controls.OfType<HScrollBar>().First().Visible)
                posunuty = dataGridView7.Controls.OfType<HScrollBar>().First().Height;
            int vyskaHeaders = dataGridView7.ColumnHeadersHeight;
            // A header height below 25 is replaced by a fixed 47 px, so the row count does not
            // grow when headers are not yet laid out.
            if (vyskaHeaders<25)
                vyskaHeaders = 47 ;
            // The division is integer division inside the cast, so Floor changes nothing. Example:
            // Height 500, headers 47, no scrollbar gives (500-47-0-2)/22 = 451/22 = 20 rows at 22
            // px each.
            classSQL.intPocetNaStranu = Convert.ToInt32(Math.Floor((Double)((dataGridView7.Height - vyskaHeaders - posunuty - 2) / 22))); //nastavenie poctu zaznamov

        // With room for one row or none, no query runs and the grid keeps its old data, but the
        // selection step below still runs.
        if(classSQL.intPocetNaStranu > 1)
            {
                // Stores the database ID, not the row index, of the selected record, so setDGV can
                // select the same record again after the page is reloaded.
                if (dataGridView7.SelectedRows.Count > 0) classUser.IndexNacenovanie = Convert.ToInt32(dataGridView7[dataGridView7.Columns["IDNacenovanie"].Index, dataGridView7.SelectedRows[0].Index].Value.ToString());
                else classUser.IndexNacenovanie = 0;

                string queryFilter = "";
                // The seed condition lets every checked box be appended as " OR ..." without a
                // special case for the first one. If no box is checked, only rows with that seed
                // status match.
                string queryFilter2 = " WHERE (`Status` = 'Prázdna hodnota'";
                // Each control in groupBox2 is cast to CheckBox, so the group must contain only
                // checkboxes. The checkbox caption is used as the status value.
                foreach (CheckBox box in groupBox2.Controls)
                {
                    if (box.Checked)
                    {
                        queryFilter2 = queryFilter2 + " OR `Status` = '" + box.Text + "'";
                    }
                }
                queryFilter2 += ")";

                string queryOrder = " ORDER BY `IDNacenovanie` DESC";
                // NacenovanieColorIndex holds the column picked by a header click. It must be
                // above 0 for the filter to apply, so -1 (filter off) leaves the list unfiltered.
                // INSTR keeps rows whose column contains the typed text anywhere.
                if (NacenovanieColorIndex > 0)  queryFilter = " AND INSTR(`" + dataGridView7.Columns[NacenovanieColorIndex].Name + "`, '" + MySqlHelper.EscapeString(textBox35.Text) + "')>0 ";

                string queryMySql = "SELECT * FROM `drarivel`.`pohladnacenovanie`" + queryFilter2 + queryFilter + queryOrder + ";";

                DataTable dataTable1 = new DataTable();
                // Offset of the first row on the chosen page: (page - 1) * rows per page. Example:
                // page 3 with 20 rows per page gives 40.
                int offset = Convert.ToInt32(numericUpDown13.Value) * classSQL.intPocetNaStranu - classSQL.intPocetNaStranu;

                classSQL.SQL(queryMySql, offset, classSQL.intPocetNaStranu, out dataTable1);
                dataGridView7.DataSource = dataTable1;
                // Page count rounded up from the total. Example: 45 records at 20 per page gives
                // ceil(2.25) = 3.
                int pocetStran = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(classSQL.intCelkovyPocetZazanmov) / Convert.ToDecimal(classSQL.intPocetNaStranu)));
                // With no records the count is 0, so it is raised to 1 and numericUpDown13.Maximum
                // never drops below its first page.
                if (pocetStran < 1) pocetStran = 1;
                label64.Text = (numericUpDown13.Value) + "/" + pocetStran.ToString();
                numericUpDown13.Maximum = pocetStran;
                dataGVSetColumnSortMode(dataGridView7, DataGridViewColumnSortMode.NotSortable);
                setDGV(dataGridView7, classUser.IndexNacenovanie, textBox35);
            }
            #endregion

            if (dataGridView7.CurrentRow != null) selectedRow = dataGridView7.CurrentRow.Index; // riadok zo setDGV: Mono pri Selected = true neodznačí iný riadok (MultiSelect = false)
            // Reselects the remembered row if it is still on the page. If the page got shorter,
            // the last row is selected in both remaining branches, for example a remembered index
            // of 5 on a 5-row page selects row 4.
            if (dataGridView7.Rows.Count != 0)
            {
                if (selectedRow <= dataGridView7.Rows.Count - 1)
                {
                    dataGridView7.Rows[selectedRow].Selected = true;
                }
                else if (selectedRow - 1 >= dataGridView7.Rows.Count)
                {
                    dataGridView7.Rows[dataGridView7.Rows.Count - 1].Selected = true;
                }
                else dataGridView7.Rows[selectedRow - 1].Selected = true;
            }
            lblZobrazenyPocet.Text = classSQL.intCelkovyPocetZazanmov.ToString();
        }
        #endregion


        /// <summary>
        /// A header click toggles the column text filter. If a filter is active it is switched off.
        /// Otherwise the clicked column becomes the filter column and the search box is enabled and
        /// cleared.
        /// </summary>
        private void dataGridView7_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (NacenovanieColorIndex != -1)
            {
                NacenovanieColorIndex = -1;
                textBox35.Text = "";
                textBox35.Enabled = false;
            }
            else
            {
                NacenovanieColorIndex = e.ColumnIndex;
                textBox35.Text = "";
                textBox35.Enabled = true;
            }
            dataGridView7.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }

        /// <summary>
        /// Shows whether checkBox60 is on by colouring the checkbox, the count label and panel46
        /// green. Color.Empty returns them to their default colours.
        /// </summary>
        private void checkBox60_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBox60.Checked)
            {
                checkBox60.Text = "Aktívne";
                label23.BackColor = Color.PaleGreen;
                lblZobrazenyPocet.BackColor = Color.PaleGreen;
                checkBox60.BackColor = Color.PaleGreen;
                panel46.BackColor = Color.PaleGreen;
            }
            else
            {
                checkBox60.Text = "Neaktívne";
                label23.BackColor = Color.Empty;
                lblZobrazenyPocet.BackColor = Color.Empty;
                checkBox60.BackColor = Color.Empty;
                panel46.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Shows or hides panel45, which holds the form for a new request.
        /// </summary>
        private void button104_Click(object sender, EventArgs e)
        {
            if (panel45.Visible == false)
                panel45.Visible = true;
            else
                panel45.Visible = false;

        }

        private void button108_Click(object sender, EventArgs e)
        {
            panel45.Visible = false;
        }

        /// <summary>
        /// Saves a new request with status 'Zadaná' and today's database date, signed with the
        /// logged-in user's title, first name and surname. Both user texts go through
        /// MySqlHelper.EscapeString before being put into the SQL string.
        /// </summary>
        private void button109_Click(object sender, EventArgs e)
        {
            string meno = classUser.Titul + " " + classUser.Meno + " " + classUser.Priezvisko;
            string query1 = @"INSERT INTO `drarivel`.`tabpoziadavky` (`Poziadavka`, `StatusPoziadavky`, `DatumZadania`, `Uzivatel`) 
						VALUES ('" + MySqlHelper.EscapeString(textBox36.Text) + "', 'Zadaná', DATE(NOW()), '"+MySqlHelper.EscapeString(meno)+"');";
            classSQL.SQL(query1);
            panel45.Visible = false;
            // The box is cleared after the insert, so textBox36_TextChanged disables the save
            // button again until new text is typed.
            textBox36.Text = "";
            refreshPoziadavky();
        }

        /// <summary>
        /// The save button is enabled only while the request text is not empty, so no empty request
        /// can be inserted.
        /// </summary>
        private void textBox36_TextChanged(object sender, EventArgs e)
        {
            if (textBox36.Text != "")
                button109.Enabled = true;
            else
                button109.Enabled = false;

        }
        #region výrobné náradie


        /// <summary>
        /// Reloads the paged request grid, using the same row-count and paging scheme as
        /// refreshNacenovanie but a 34 px header fallback.
        /// </summary>
        private void refreshPoziadavky()
        {
            int posunuty = 0;
            if (dataGridView14.Controls.OfType<HScrollBar>().First().Visible)
                posunuty = dataGridView14.Controls.OfType<HScrollBar>().First().Height;


            int vyskaHeaders = dataGridView14.ColumnHeadersHeight;
            if (vyskaHeaders < 25)
                vyskaHeaders = 34;

            // Unlike the pricing grid, this stores the row index of the selected row, not its
            // IDPoziadavka, and setDGV later receives that index.
            if (dataGridView14.SelectedRows.Count > 0)
                classUser.IndexPoziadavka = dataGridView14[dataGridView14.Columns["IDPoziadavka"].Index,dataGridView14.SelectedRows[0].Index].RowIndex;
            else
                classUser.IndexPoziadavka = 0;

            #region automaticke zistenie poctu noznamov
            // Math.Max keeps at least one row per page, so the page-count division below never
            // divides by zero and a query always runs.
            classSQL.intPocetNaStranu = Math.Max(1, Convert.ToInt32(Math.Floor((Double)((dataGridView14.Height - vyskaHeaders - posunuty - 2) / 22)))); //nastavenie poctu zaznamov
            #endregion

            string queryFilter2 = " (`StatusPoziadavky` = 'Prázdna hodnota'";
            // Each control in groupBox4 is cast to CheckBox. Every checked caption adds one status
            // alternative to the OR list.
            foreach (CheckBox box in groupBox4.Controls)
            {
                if (box.Checked)
                {
                    queryFilter2 = queryFilter2 + " OR `StatusPoziadavky` = '" + box.Text + "'";
                }
            }
            queryFilter2 += ")";

            string queryMySql = "SELECT * FROM `tabpoziadavky` WHERE " + queryFilter2 +" ORDER BY `IDPoziadavka` DESC;";


            DataTable dataTable2 = new DataTable();
            // Offset = (page - 1) * rows per page, as in refreshNacenovanie.
            int OFFSET1 = Convert.ToInt32(numericUpDown23.Value) * classSQL.intPocetNaStranu - classSQL.intPocetNaStranu;
            classSQL.SQL(queryMySql, OFFSET1, classSQL.intPocetNaStranu, out dataTable2);
            dataGridView14.DataSource = dataTable2;
            int pocetStran1 = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(classSQL.intCelkovyPocetZazanmov) / Convert.ToDecimal(classSQL.intPocetNaStranu)));
            // The label is written from the page count before it is raised to 1, while
            // numericUpDown23.Maximum gets the raised value.
            label65.Text = (numericUpDown23.Value) + "/" + pocetStran1.ToString();

            if (pocetStran1 < 1) pocetStran1 = 1;
            numericUpDown23.Maximum = pocetStran1;
            dataGVSetColumnSortMode(dataGridView14, DataGridViewColumnSortMode.NotSortable);
            setDGV(dataGridView14, classUser.IndexPoziadavka);
            lblZobrazenyPocet.Text = classSQL.intCelkovyPocetZazanmov.ToString();
        }

        /// <summary>
        /// Loads the requests each time their tab is entered.
        /// </summary>
        private void tabPage18_Enter(object sender, EventArgs e)
        {
            refreshPoziadavky();
        }

        private void button105_Click(object sender, EventArgs e)
        {
            if (panel43.Visible == false)
                panel43.Visible = true;
            else
                panel43.Visible = false;
        }

        /// <summary>
        /// Checks all four status boxes. Each box that actually changes raises its CheckedChanged
        /// handler, so this can run refreshPoziadavky up to four times.
        /// </summary>
        private void panel44_Click(object sender, EventArgs e)
        {
            checkBox52.Checked = true;
            checkBox53.Checked = true;
            checkBox54.Checked = true;
            checkBox55.Checked = true;
        }

        /// <summary>
        /// Each of the four status filters reloads the list as soon as it changes.
        /// </summary>
        private void checkBox55_CheckedChanged(object sender, EventArgs e)
        {
            refreshPoziadavky();
        }

        private void checkBox54_CheckedChanged(object sender, EventArgs e)
        {
            refreshPoziadavky();
        }

        private void checkBox53_CheckedChanged(object sender, EventArgs e)
        {
            refreshPoziadavky();
        }

        private void checkBox52_CheckedChanged(object sender, EventArgs e)
        {
            refreshPoziadavky();
        }

        /// <summary>
        /// Moving to another page reloads the grid, and the offset is derived from the new value.
        /// </summary>
        private void numericUpDown23_ValueChanged(object sender, EventArgs e)
        {
            refreshPoziadavky();
        }

        /// <summary>
        /// Marks the selected request as partly done. Like the two handlers below, it reads
        /// SelectedRows[0], so it needs a selected row, and it refreshes so the new status is
        /// filtered and shown.
        /// </summary>
        private void button103_Click(object sender, EventArgs e)
        {
            string query = "UPDATE `drarivel`.`tabpoziadavky` SET `StatusPoziadavky` = 'Čiastočne dokončená' WHERE `IDPoziadavka`=" + dataGridView14.SelectedRows[0].Cells["IDPoziadavka"].Value.ToString() + ";";
            classSQL.SQL(query);
            refreshPoziadavky();
        }

        private void button106_Click(object sender, EventArgs e)
        {
            string query = "UPDATE `drarivel`.`tabpoziadavky` SET `StatusPoziadavky` = 'Dokončená' WHERE `IDPoziadavka`=" + dataGridView14.SelectedRows[0].Cells["IDPoziadavka"].Value.ToString() + ";";
            classSQL.SQL(query);
            refreshPoziadavky();
        }

        private void button107_Click(object sender, EventArgs e)
        {
            string query = "UPDATE `drarivel`.`tabpoziadavky` SET `StatusPoziadavky` = 'Zrušená' WHERE `IDPoziadavka`=" + dataGridView14.SelectedRows[0].Cells["IDPoziadavka"].Value.ToString() + ";";
            classSQL.SQL(query);
            refreshPoziadavky();
        }

        /// <summary>
        /// Stores the clicked row index for the next refresh. Header clicks give a RowIndex of -1.
        /// </summary>
        private void dataGridView14_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            classUser.IndexPoziadavka = e.RowIndex;
        }

        /// <summary>
        /// Runs on every repaint and sets header captions, alignment and widths by column name, so
        /// it depends on the columns of tabpoziadavky having exactly these names.
        /// </summary>
        private void dataGridView14_Paint(object sender, PaintEventArgs e)
        {
            dataGridView14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView14.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView14.Columns["Poziadavka"].HeaderText = "Požiadavka";
            dataGridView14.Columns["StatusPoziadavky"].HeaderText = "Status požiadavky";
            dataGridView14.Columns["DatumZadania"].HeaderText = "Dátum zadania";
            dataGridView14.Columns["Uzivatel"].HeaderText = "Meno zadavajúceho";
            dataGridView14.Columns["Poznamka"].HeaderText = "Poznámka";
            dataGridView14.Columns["IDPoziadavka"].Visible = false;
            dataGridView14.Columns["Poziadavka"].Width = 900;
            dataGridView14.Columns["StatusPoziadavky"].MinimumWidth = 100;
            dataGridView14.Columns["StatusPoziadavky"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView14.Columns["DatumZadania"].MinimumWidth = 60;
            dataGridView14.Columns["DatumZadania"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView14.Columns["Uzivatel"].MinimumWidth = 60;
            dataGridView14.Columns["Uzivatel"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView14.Columns["Poznamka"].MinimumWidth = 100;
            dataGridView14.Columns["Poznamka"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
        }
        #endregion
        /// <summary>
        /// Opens the pricing dialog for the selected record and waits until it closes. It then
        /// refreshes the pricing list even if no row was selected.
        /// </summary>
        private void button57_Click(object sender, EventArgs e)
        {
            if(dataGridView7.SelectedRows.Count > 0)
            {
                // Users with ID 1 or 4 get the dialog with the first flag set. Everyone else gets
                // a flag set where only the fifth flag is true.
                if(classUser.ID == 1 || classUser.ID == 4)  //kompletny pristup
                {
                    frmNacenovanie frmNacenovanie = new frmNacenovanie(Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDNacenovanie"].Value),
                       Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDVyrobokNac"].Value), true, false, true, true, true, true);
                    frmNacenovanie.Text = "Naceňovanie - vyhodnocovanie";

                    // ShowDialog blocks until the dialog closes, so Dispose and the refresh run
                    // only after the user is done.
                    frmNacenovanie.ShowDialog();
                    frmNacenovanie.Dispose();
                }
                else //len calculator
                {
                    frmNacenovanie frmNacenovanie = new frmNacenovanie(Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDNacenovanie"].Value),
                   Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDVyrobokNac"].Value), false, false, false, false, true, false);
                    frmNacenovanie.Text = "Naceňovanie - vyhodnocovanie";

                    frmNacenovanie.ShowDialog();
                    frmNacenovanie.Dispose();
				}
            }
            refreshNacenovanie();
        }

        /// <summary>
        /// Double-clicking opens the same dialog as button57 with the same flag sets per user ID,
        /// but the list is not refreshed afterwards.
        /// </summary>
        private void dataGridView7_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView7.SelectedRows.Count == 0) return;
            if (classUser.ID == 1 || classUser.ID == 4)  //kompletny pristup
            {
                frmNacenovanie frmNacenovanie = new frmNacenovanie(Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDNacenovanie"].Value),
                   Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDVyrobokNac"].Value), true, false, true, true, true, true );
                frmNacenovanie.Text = "Naceňovanie - vyhodnocovanie";

                frmNacenovanie.ShowDialog();
                frmNacenovanie.Dispose();
			}
            else
            {
                frmNacenovanie frmNacenovanie = new frmNacenovanie(Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDNacenovanie"].Value),
                Convert.ToInt32(dataGridView7.SelectedRows[0].Cells["IDVyrobokNac"].Value), false, false, false, false, true, false);
                frmNacenovanie.Text = "Naceňovanie - vyhodnocovanie";

                frmNacenovanie.ShowDialog();
                frmNacenovanie.Dispose();
			}
        }

        /// <summary>
        /// Deletes the selected maintenance record. It then calls dGVStroje_RowEnter for the
        /// current machine row to reload that machine's details, so dGVStroje must have a current
        /// row.
        /// </summary>
        private void button113_Click(object sender, EventArgs e)
        {
            string query = "DELETE FROM tabudrzba WHERE IDUdrzba = " + dGVPU.SelectedRows[0].Cells["IDUdrzba"].Value.ToString() +";";
            classSQL.SQL(query);
            dGVStroje_RowEnter(sender, new DataGridViewCellEventArgs(0, dGVStroje.CurrentRow.Index));
        }

        /// <summary>
        /// Opens panel9 with the selected order's note already filled in for editing. Saving is
        /// done by button115.
        /// </summary>
        private void button114_Click(object sender, EventArgs e)
        {
            string poznamka = dGVRV.Rows[dGVRV.SelectedRows[0].Index].Cells["PoznamkaOBJ"].Value.ToString();
            panel9.Visible = true;
            textBox7.Focus();
            textBox7.Text = poznamka;
        }

        /// <summary>
        /// Writes the edited note back to the selected order, matching the row by IDCPOBJ. It then
        /// closes the panel and reloads through refreshRV.
        /// </summary>
        private void button115_Click(object sender, EventArgs e)
        {
            string idopyt = dGVRV.Rows[dGVRV.SelectedRows[0].Index].Cells["IDCPOBJ"].Value.ToString();
            string query = @"UPDATE `tabdopyt` SET `PoznamkaOBJ` = '" + MySqlHelper.EscapeString(textBox7.Text)+ "' WHERE `IDCPOBJ`="+ idopyt + ";";
            classSQL.SQL(query);
            panel9.Visible = false;
            textBox7.Text = "";
            refreshRV();
        }

        /// <summary>
        /// Hides the note panel when focus leaves it, and the edited text stays in textBox7.
        /// </summary>
        private void panel9_Leave(object sender, EventArgs e)
        {
            panel9.Visible = false;
        }

        private void btnTlacitForm_Click(object sender, EventArgs e)
        {
        }


        //--------Žiadanky-------//
        #region Žiadanky
        private void button120_Click(object sender, EventArgs e)
        {
            if (panel48.Visible == false)
                panel48.Visible = true;
            else
                panel48.Visible = false;
        }

        /// <summary>
        /// Changes the caption of button57 to match the selected record: 'Naceniť' for status
        /// 'Prijatá' and 'Editovať' for any other status. Nothing changes when zero rows or several
        /// rows are selected.
        /// </summary>
        private void dataGridView7_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView7.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dataGridView7.SelectedRows[0];
                if(row.Cells["Status"].Value.ToString() == "Prijatá")
                {
                    button57.Text = "Naceniť";
                }
                else
                {
                    button57.Text = "Editovať";
                }

            }
        }

        private void button98_Click(object sender, EventArgs e)
        {
            if (panel23.Visible == false)
                panel23.Visible = true;
            else
                panel23.Visible = false;
        }

        /// <summary>
        /// Opens the finished pricing for the selected row of dataGridView1 with the restricted
        /// flag set. Only rows of type 'Cenová ponuka' are handled, and those not yet priced get a
        /// message instead of the dialog.
        /// </summary>
        private void button121_Click(object sender, EventArgs e)
        {
            DataGridViewRow selectedRow = dataGridView1.SelectedRows[0];
            if(selectedRow.Cells["TypDopytu"].Value.ToString() == "Cenová ponuka")
            {
                if(selectedRow.Cells["Status"].Value.ToString() == "Nacenená")
                {
                    frmNacenovanie frmNacenovanie = new frmNacenovanie(Convert.ToInt32(dataGridView1.SelectedRows[0].Cells["IDNacenovanie"].Value),
                    Convert.ToInt32(dataGridView1.SelectedRows[0].Cells["IDVyrobok"].Value), false, false, false, false, true, false);
                    frmNacenovanie.Text = "Naceňovanie - vyhodnocovanie";

                    frmNacenovanie.ShowDialog();
                    frmNacenovanie.Dispose();
				}
                else
                {
                    MessageBox.Show("Cenová ponuka nie je nacenená a nedá sa vytlačiť!");
                }
            }
        }

        /// <summary>
        /// Opens the new-requisition dialog and reloads the requisitions once it closes.
        /// </summary>
        private void button122_Click(object sender, EventArgs e)
        {
            frmNovaPoziadavka frmNovaPoziadavka = new frmNovaPoziadavka();
            frmNovaPoziadavka.ShowDialog();
            frmNovaPoziadavka.Dispose();
            refreshZiadanky();
        }

        private void button131_Click(object sender, EventArgs e)
        {
        }

        private void button132_Click(object sender, EventArgs e)
        {
            frmTlacitStatistiku frmTlacitStatistiku = new frmTlacitStatistiku();
            frmTlacitStatistiku.ShowDialog();
            frmTlacitStatistiku.Dispose();
        }

        /// <summary>
        /// Opens the add-offer dialog for the selected product, passing its name, ID, customer,
        /// dimensions and segment count. Convert.ToInt32 throws if the ID or segment cell does not
        /// hold a number.
        /// </summary>
        private void button133_Click(object sender, EventArgs e)
        {
            if (dGVZoznamVyrobkov.SelectedRows.Count != 0)
            {
                frmAddCenovuPonuku frmAddCenovuPonuku = new frmAddCenovuPonuku(dGVZoznamVyrobkov.SelectedRows[0].Cells["NazovVyrobku"].Value.ToString(),
                    Convert.ToInt32(dGVZoznamVyrobkov.SelectedRows[0].Cells["IDVyrobok"].Value.ToString()),
                    dGVZoznamVyrobkov.SelectedRows[0].Cells["Zakaznik"].Value.ToString(),
                    dGVZoznamVyrobkov.SelectedRows[0].Cells["SpojeneRozmery"].Value.ToString(),
                    Convert.ToInt32(dGVZoznamVyrobkov.SelectedRows[0].Cells["PocetSegmentov"].Value.ToString()));
                frmAddCenovuPonuku.ShowDialog();
                frmAddCenovuPonuku.Dispose();
                refreshZoznamVyrobkov();
            }
            else
            {
                MessageBox.Show("Nebol vybraný žiadny výrobok!");
            }
        }

        private void button134_Click(object sender, EventArgs e)
        {
            // The && stops before the cell is read when no row is selected. The edit dialog opens
            // only for a product that already has at least one pricing.
            if (dGVZoznamVyrobkov.SelectedRows.Count != 0 && Convert.ToInt32(dGVZoznamVyrobkov.SelectedRows[0].Cells["Počet naceňovaní"].Value) != 0)
            {
                frmEditCenovuPonuku frmEditCenovuPonuku = new frmEditCenovuPonuku(Convert.ToInt32(dGVZoznamVyrobkov.SelectedRows[0].Cells["IDVyrobok"].Value.ToString()));
                frmEditCenovuPonuku.ShowDialog();
                frmEditCenovuPonuku.Dispose();
            }
            else
            {
                MessageBox.Show("Nebol vybraný žiadny výrobok alebo počet naceňonaní pre výrobok je 0!");
            }
        }

        /// <summary>
        /// Opens the selected requisition for editing, but unlike button128 it does not reload the
        /// list afterwards.
        /// </summary>
        private void button125_Click(object sender, EventArgs e)
        {
            frmEditPoziadavka frmEditPoziadavka = new frmEditPoziadavka(Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value));
            frmEditPoziadavka.ShowDialog();
            frmEditPoziadavka.Dispose();
        }

        /// <summary>
        /// Each entry into the tab checks the user's rights and disables the approval panel or the
        /// operations panel if they are missing. Nothing here enables them again.
        /// </summary>
        private void tabPage19_Enter(object sender, EventArgs e)
        {
            if(!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-schvalit"))
                panel49.Enabled = false;
            if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-operacie"))
                panel50.Enabled = false;
            refreshZiadanky();
        }

        /// <summary>
        /// Reloads all requisitions that match the filters in one query, without paging, and
        /// restores the selection by row index.
        /// </summary>
        private void refreshZiadanky()
        {

            int selectedRow = 0;
            if (dataGridView16.SelectedRows.Count > 0)
                selectedRow = dataGridView16.SelectedRows[0].Index;

            string queryFilter = "";
            // The same column filter as the pricing list. It applies only when ZiadankyColorIndex
            // is above 0.
            if (ZiadankyColorIndex > 0) queryFilter = " AND INSTR(`" + dataGridView16.Columns[ZiadankyColorIndex].Name + "`, '" + MySqlHelper.EscapeString(textBox38.Text) + "')>0 ";

            string queryMySql;
            string SqlSelected = "WHERE (`IDUser` = " + classUser.ID.ToString() + ")";
            string StateSql = "";


            //selected rows
            if (checkBox64.Checked)
            {
                StateSql = "";
                if (checkBox63.Checked)
                    SqlSelected = "";
                else
                    SqlSelected = "WHERE (`IDUser` = " + classUser.ID.ToString() + ")";
            }
            else
            {
                StateSql = "`Status` = 'True'";
                if (checkBox63.Checked)
                    SqlSelected = "WHERE " + StateSql;
                else
                    SqlSelected = "WHERE (`IDUser` = " + classUser.ID.ToString() + " AND " + StateSql + ")";
            }

            //filtre
            string queryFilter2 = "(`Status žiadanky` = '#&@'";//nesmie byt vynechany aby sa dostali na spravny index
            if (checkBox65.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Prijatá'";
            if (checkBox66.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Zamietnutá'";
            if (checkBox67.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Schválená'";
            if (checkBox68.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Dopyt odoslaný'";
            if (checkBox69.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Objednávka odoslaná'";
            if (checkBox70.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Potvrdená'";
            if (checkBox71.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Tovar doručený'";
            if (checkBox72.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Vybavená'";
            if (checkBox73.Checked)
                queryFilter2 += " OR `Status žiadanky` = 'Nevybavená'";
            // The opening parenthesis is already in queryFilter2, so only the closing one is added
            // here. Example for user 7 with only checkBox65 checked: WHERE (`IDUser` = 7 AND
            // `Status` = 'True') AND (`Status žiadanky` = '#&@' OR `Status žiadanky` = 'Prijatá')
            if (SqlSelected == "")
                SqlSelected = "WHERE " + queryFilter2 + ")";
            else
                SqlSelected = SqlSelected + " AND " + queryFilter2 + ")";

            queryMySql = "SELECT * FROM `pohlad-ziadanka` " + SqlSelected + queryFilter + " ORDER BY `IDZiadanka` DESC;";
            DataTable dataTable1 = new DataTable();

            classSQL.SQL(queryMySql, out dataTable1);
            dataGridView16.DataSource = dataTable1;

            // The remembered index is passed to setDGV if it is still in range. If the list got
            // shorter, the last row is used in both remaining branches.
            if (dataGridView16.Rows.Count != 0)
            {
                if (selectedRow <= dataGridView16.Rows.Count - 1)
                {
                    setDGV(dataGridView16, selectedRow);
                }
                else if (selectedRow - 1 >= dataGridView16.Rows.Count)
                {
                    setDGV(dataGridView16, dataGridView16.Rows.Count - 1);
                }
                else setDGV(dataGridView16, selectedRow - 1);
            }
            lblZobrazenyPocet.Text = classSQL.intCelkovyPocetZazanmov.ToString();
        }

        /// <summary>
        /// Switches multi-row selection on the requisition grid and shows the new state on the
        /// button in text and colour.
        /// </summary>
        private void button127_Click(object sender, EventArgs e)
        {
            dataGridView16.MultiSelect = !dataGridView16.MultiSelect;
            button127.Text = "Multiselect: " + dataGridView16.MultiSelect.ToString();
            if (dataGridView16.MultiSelect)
                button127.BackColor = Color.PaleGreen;
            else
                button127.BackColor = Color.Transparent;
        }

        private void button128_Click(object sender, EventArgs e)
        {
            frmEditPoziadavka frmEditPoziadavka = new frmEditPoziadavka(Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value));
            frmEditPoziadavka.ShowDialog();
            frmEditPoziadavka.Dispose();
            refreshZiadanky();
        }

        /// <summary>
        /// Hides a requisition by setting its `Status` to 'false'. After that it matches neither
        /// `Status` = 'True' filter, so it is listed only while checkBox64 is checked.
        /// </summary>
        private void button129_Click(object sender, EventArgs e)
        {
            string query = "UPDATE `drarivel`.`tabziadanka` SET `Status` = 'false' WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString()+ ";"; 
            classSQL.SQL(query);
            refreshZiadanky();
        }


        /// <summary>
        /// Approves the selected requisition and records the approver and today's date. The name is
        /// built as title, surname, first name, which is a different order from the one used in
        /// button109.
        /// </summary>
        private void button123_Click(object sender, EventArgs e)
        {
            string query = @"UPDATE `drarivel`.`tabziadanka` 
							SET `Status žiadanky` = 'Schválená', 
								`Schválil(a)` = '" + MySqlHelper.EscapeString(classUser.Titul + " " + classUser.Priezvisko +" "+ classUser.Meno) + "', `Dátum schválenia` = DATE(NOW()) WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString() + ";";
            classSQL.SQL(query);
            refreshZiadanky();
        }

        /// <summary>
        /// Rejects the selected requisition. The approver and date fields are filled in the same
        /// way as for an approval.
        /// </summary>
        private void button124_Click(object sender, EventArgs e)
        {
            string query = @"UPDATE `drarivel`.`tabziadanka`   
							SET `Status žiadanky` = 'Zamietnutá',
								`Schválil(a)` = '" + MySqlHelper.EscapeString(classUser.Titul + " " + classUser.Priezvisko + " " + classUser.Meno) + "', `Dátum schválenia` = DATE(NOW()) WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString() + ";";
            classSQL.SQL(query);
            refreshZiadanky();
        }

        /// <summary>
        /// Marks the requisition as done and sets the completion date. button125_Click_1 does the
        /// same with the opposite status.
        /// </summary>
        private void button126_Click(object sender, EventArgs e)
        {
            string query = @"UPDATE `drarivel`.`tabziadanka` 
							SET `Status žiadanky` = 'Vybavená', 
								`Dátum vybavenia` = DATE(NOW())
							WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString() + ";";
            classSQL.SQL(query);
            refreshZiadanky();
        }

        private void button125_Click_1(object sender, EventArgs e)
        {
            string query = @"UPDATE `drarivel`.`tabziadanka` 
							SET `Status žiadanky` = 'Nevybavená', 
								`Dátum vybavenia` = DATE(NOW())
							WHERE `IDZiadanka`=" + Convert.ToInt32(dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value).ToString() + ";";
            classSQL.SQL(query);
            refreshZiadanky();
        }

        /// <summary>
        /// Loads the drawing stored for the selected requisition and shows it. File stays null when
        /// no row is selected or no drawing comes back, and then a message is shown instead.
        /// </summary>
        private void button135_Click(object sender, EventArgs e)
        {
            byte[] File = null;
            string query = "";
            if (dataGridView16.SelectedRows.Count > 0)
            {
                query = "SELECT `NakresData` FROM `tabziadankanakres` WHERE IDZiadanka = " + dataGridView16.SelectedRows[0].Cells["IDZiadanka"].Value.ToString() + ";";
                classSQL.SQL(query, out File);
            }

            if (File != null)
            {
                frmShowVykres frmShowVykres = new frmShowVykres(File);
                frmShowVykres.ShowDialog();
                frmShowVykres.Dispose();
            }
            else
            {
                MessageBox.Show("K tejto žiadanke nebol priradený nákres!");
            }
            refreshZiadanky();
        }
        #endregion

        /// <summary>
        /// Loads the tool register into dataGridView17 each time the tab is entered, with column
        /// sorting turned off.
        /// </summary>
        private void tabPage15_Enter(object sender, EventArgs e)
        {
            string query = "SELECT * FROM `pohladnastroje-zoznam`;";
            DataTable dataTable = new DataTable();
            classSQL.SQL(query, out dataTable);
            dataGridView17.DataSource = dataTable;
            dataGVSetColumnSortMode(dataGridView17, DataGridViewColumnSortMode.NotSortable);
        }

        /// <summary>
        /// Flips Enabled on every sibling control of label104 one by one. The label's own
        /// background colour is what records whether the filter is on.
        /// </summary>
        private void label104_Click(object sender, EventArgs e)
        {
            foreach (Control c in label104.Parent.Controls)
            if (c.Name != "label104")
            c.Enabled = !c.Enabled;

            if (label104.BackColor == Color.DarkGray)
            {
                label104.BackColor = Color.PaleGreen;
                label104.Text = "Filter zapnutý";
            }
            else
            {
                label104.BackColor = Color.DarkGray;
                label104.Text = "Filter vypnutý";
            }
        }

        /// <summary>
        /// The label colour is the on/off state. Each click swaps it and sets multi-selection on
        /// dataGridView17 to match.
        /// </summary>
        private void label77_Click(object sender, EventArgs e)
        {
            if (label77.BackColor == Color.DarkGray)
            {
                label77.BackColor = Color.PaleGreen;
                label77.Text = "Multiselect zapnutý";
                dataGridView17.MultiSelect = true;
            }
            else
            {
                label77.BackColor = Color.DarkGray;
                label77.Text = "Multiselect vypnutý";
                dataGridView17.MultiSelect = false;
            }
        }

        /// <summary>
        /// Fills the detail labels from the row being entered, taken by e.RowIndex and not from
        /// SelectedRows, and then loads that tool's specifications.
        /// </summary>
        private void dataGridView17_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridView17.Rows[e.RowIndex];

            label66.Text = row.Cells["IDNástroj"].Value.ToString();
            label90.Text = Convert.ToDateTime(row.Cells["Dátum zaradenia"].Value).ToString("yyyy.MM.dd");
            label88.Text = row.Cells["Status"].Value.ToString();
            label82.Text = row.Cells["Poradové číslo"].Value.ToString();
            label78.Text = row.Cells["Kategória"].Value.ToString();
            label80.Text = row.Cells["Výrobné číslo"].Value.ToString();
            label100.Text = row.Cells["Poznámka"].Value.ToString();
            label96.Text = row.Cells["Dôvod vyradenia"].Value.ToString();
            label94.Text = row.Cells["Počet použití"].Value.ToString();
            label92.Text = row.Cells["Počet brúsení"].Value.ToString();
            // A null date from the database becomes DBNull, whose ToString is empty. The check
            // avoids Convert.ToDateTime, which would throw on DBNull.
            if(row.Cells["Dátum vyradenia"].Value.ToString() != "")
            label98.Text = Convert.ToDateTime(row.Cells["Dátum vyradenia"].Value).ToString("yyyy.MM.dd");
            else label98.Text = "";
            // Removes the specification controls of the previous tool before specifikaciaMain adds
            // the new ones.
            flowLayoutPanel2.Controls.Clear();
            flowLayoutPanel3.Controls.Clear();
            DataTable dataTable = new DataTable();
            string query = "select * from `tabnastroje-spec` where `IDNástrojSpec` = " + row.Cells["IDNástroj"].Value.ToString() + ";";
            classSQL.SQL(query, out dataTable);
            // Field<int> and Field<string> read the columns with fixed types. Field<int> throws on
            // a null value, and any nonzero Brúsiteľný becomes true.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                specifikaciaMain(dataRow.Field<int>("IDSpec"), dataRow.Field<string>("Názov špecifikácie"), dataRow.Field<string>("Dáta špecifikácie"), Convert.ToBoolean(dataRow.Field<int>("Brúsiteľný")));
                // A copy of each specification is added to tabSpecifikaciaMain with Vymazaný set
                // to false. This method never clears that table, so its rows build up across row
                // changes.
                DataRow dataRow2 = tabSpecifikaciaMain.NewRow();
                dataRow2["IDSpec"] = dataRow.Field<int>("IDSpec");
                dataRow2["Názov špecifikácie"] = dataRow.Field<string>("Názov špecifikácie");
                dataRow2["Dáta špecifikácie"] = dataRow.Field<string>("Dáta špecifikácie");
                dataRow2["Brúsiteľný"] = Convert.ToBoolean(dataRow.Field<int>("Brúsiteľný"));
                dataRow2["Vymazaný"] = false;
                tabSpecifikaciaMain.Rows.Add(dataRow2);
            }

        }
    }
}
