/*
 * Event handlers for the main form cover several areas: picking dGVStroje columns, entering
 * planned maintenance for machines, a cascading maintenance form in production, dispatch status
 * and drawing viewers, self-update, a paged defect list and a firm map. Most handlers read
 * controls and build SQL strings, run them through classSQL.SQL, and bind the resulting DataTable
 * to a grid or combo box. The defect list relies on shared state: ZmatkovitostColorIndex marks the
 * highlighted search column, classSQL.intPocetNaStranu and intCelkovyPocetZazanmov drive paging,
 * and boolUp/boolDown pass a pending cursor correction from KeyDown to SelectionChanged. In the
 * production form, each choice enables the next group of inputs, and leaving the panel disables
 * them all again.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using Drarivel;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using System.Security.Authentication.ExtendedProtection;
using MonthCalendar;
using System.Data.Odbc;

using MySql.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

using Newtonsoft.Json;
using System.Windows.Forms.DataVisualization.Charting;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        #region Stavy
        //--------------------------------------------------------------------------- Stroje ----------------------------------------------------
        private void numericUpDown16_ValueChanged(object sender, EventArgs e)
        {
            // Indexing Columns before the bounds check depends on button67_Click having set
            // Maximum to Columns.Count - 1, so Value is always a valid column index. A visible
            // column updates label25 and becomes the new reference position in
            // hodnotaPredKlikomStroje.
            if (dGVStroje.Columns[Convert.ToInt32(numericUpDown16.Value)].Visible == true)
            {
                if (Convert.ToInt32(numericUpDown16.Value) < dGVStroje.Columns.Count) label25.Text = dGVStroje.Columns[Convert.ToInt32(numericUpDown16.Value)].HeaderText;
                hodnotaPredKlikomStroje = Convert.ToInt32(numericUpDown16.Value);
            }
            else
            {
                // Skips hidden columns in the direction the user moved. Setting Value re-raises
                // this handler, so the skip repeats until a visible column is reached. Example:
                // reference 3, user steps to 4, column 4 is hidden, so Value becomes 5; if column
                // 5 is visible the nested call labels it and stores 5. Stepping down from 5 to a
                // hidden 4 goes to 3 instead.
                if (hodnotaPredKlikomStroje > Convert.ToInt32(numericUpDown16.Value))
                {
                    numericUpDown16.Value = numericUpDown16.Value - 1;
                }
                else if (Convert.ToInt32(numericUpDown16.Value) < dGVStroje.ColumnCount - 1) numericUpDown16.Value = numericUpDown16.Value + 1;
                hodnotaPredKlikomStroje = Convert.ToInt32(numericUpDown16.Value);
            }
            // This runs once per nested ValueChanged call, so skipping over hidden columns
            // refreshes the grid several times.
            refreshStroje();
        }

        private void numericUpDown15_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of numericUpDown16_ValueChanged for the second selector. It uses label24 and
            // its own reference position hodnotaPredKlikomStroje2, so the two selectors move
            // independently.
            if (dGVStroje.Columns[Convert.ToInt32(numericUpDown15.Value)].Visible == true)
            {
                if (Convert.ToInt32(numericUpDown15.Value) < dGVStroje.Columns.Count) label24.Text = dGVStroje.Columns[Convert.ToInt32(numericUpDown15.Value)].HeaderText;
                hodnotaPredKlikomStroje2 = Convert.ToInt32(numericUpDown15.Value);
            }
            else
            {
                if (hodnotaPredKlikomStroje2 > Convert.ToInt32(numericUpDown15.Value))
                {
                    numericUpDown15.Value = numericUpDown15.Value - 1;
                }
                else if (Convert.ToInt32(numericUpDown15.Value) < dGVStroje.ColumnCount - 1) numericUpDown15.Value = numericUpDown15.Value + 1;
                hodnotaPredKlikomStroje2 = Convert.ToInt32(numericUpDown15.Value);
            }
            refreshStroje();
        }

        private void button67_Click(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------------------ Stróje
            if (panel21.Visible != true) panel21.Visible = true;
            else panel21.Visible = false;
            // Bounding both selectors to the last column index keeps the Columns[Value] lookups in
            // the ValueChanged handlers in range.
            numericUpDown16.Maximum = dGVStroje.Columns.Count - 1;
            numericUpDown15.Maximum = dGVStroje.Columns.Count - 1;
            // Both labels are reset to the first column's header, whatever values the selectors
            // currently hold.
            label25.Text = dGVStroje.Columns[0].HeaderText;
            label24.Text = dGVStroje.Columns[0].HeaderText;
        }

        private void dGVStroje_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each time a machine row is entered, its maintenance rows from tabudrzba are loaded
            // into dGVPU by the IDStroj cell, replacing the previous machine's list.
            string IDStroj = dGVStroje.Rows[e.RowIndex].Cells["IDStroj"].Value.ToString();
            DataTable dt = new DataTable();
            classSQL.SQL("SELECT * FROM tabudrzba WHERE `IDStroja` = " + IDStroj + ";", out dt);
            dGVPU.DataSource = dt;
        }

        private void button78_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // DISTINCT over period, month and text gives a pick list of existing maintenance
            // templates, without the rows repeated per machine.
            classSQL.SQL("SELECT DISTINCT `PeriodaPU`, `MesiacPU`, `PopisPU` FROM tabudrzba ORDER BY IDUdrzba;", out dt);
            dataGridView6.DataSource = dt;
            panel27.Visible = true;
            // Focusing the grid makes panel27_Leave fire once focus moves anywhere outside the
            // panel, which closes the picker.
            dataGridView6.Focus();
        }

        //-------------------------------------------------------------------------- Pridať PU -----------------------------------------
        private void panel27_Leave(object sender, EventArgs e)
        {
            panel27.Visible = false;
        }

        private void textBox28_TextChanged(object sender, EventArgs e)
        {
            // button77 stays disabled until both the description and the period are filled.
            // comboBox9_TextChanged repeats the same check, so either field can be edited last.
            if (textBox28.Text == "" || comboBox9.Text == "") button77.Enabled = false;
            else button77.Enabled = true;
        }

        private void comboBox9_TextChanged(object sender, EventArgs e)
        {
            if (textBox28.Text == "" || comboBox9.Text == "") button77.Enabled = false;
            else button77.Enabled = true;
            // The chosen period decides what comboBox4 offers as month choices. The list is always
            // cleared first so options from a previous period never remain.
            switch (comboBox9.Text)
            {
                case "Týždenne":
                    comboBox4.Items.Clear();
                    comboBox4.Text = "";
                    comboBox4.DropDownWidth = comboBox4.Size.Width;
                    comboBox4.Enabled = false;
                    break;

                case "Mesačne":
                    comboBox4.Items.Clear();
                    comboBox4.Text = "";
                    comboBox4.DropDownWidth = comboBox4.Size.Width;
                    comboBox4.Enabled = false;
                    break;

                // For quarterly, each entry is a set of three-month offsets covering the year,
                // e.g. 01, 04, 07, 10.
                case "Štvrťročne":
                    comboBox4.Items.Clear();
                    comboBox4.Text = "";
                    comboBox4.Items.Add("01, 04, 07, 10");
                    comboBox4.Items.Add("02, 05, 08, 11");
                    comboBox4.Items.Add("03, 06, 09, 12");
                    comboBox4.DropDownWidth = comboBox4.Size.Width;
                    comboBox4.Enabled = true;
                    comboBox4.Focus();
                    break;

                case "Ročne":
                    comboBox4.Items.Clear();
                    comboBox4.Text = "";
                    // For yearly, the twelve month names come from the current culture's
                    // DateTimeFormatInfo, so they follow the system language.
                    for (int i = 1; i < 13; i++)
                    {
                        comboBox4.Items.Add(DateTimeFormatInfo.CurrentInfo.GetMonthName(i));
                    }
                    comboBox4.DropDownWidth = comboBox4.Size.Width;
                    comboBox4.Enabled = true;
                    comboBox4.Focus();
                    break;

                case "5-ročne":
                    comboBox4.Items.Clear();
                    comboBox4.Text = "";
                    // For 5-yearly, there are six entries starting at the current year and the
                    // next five. Each lists three dates five years apart; for a start year Y the
                    // entry reads 8/Y, 8/Y+5, 8/Y+10.
                    for (int i = 0; i < 6; i++)
                    {
                        comboBox4.Items.Add("8/" + (DateTime.Now.Year + i).ToString() + ", " + "8/" + (DateTime.Now.Year + i + 5).ToString() + ", " + "8/" + (DateTime.Now.Year + i + 10).ToString());
                    }
                    // These entries are longer than the combo box, so the drop-down is widened to
                    // a fixed 170 instead of matching the control width.
                    comboBox4.DropDownWidth = 170;
                    comboBox4.Enabled = true;
                    comboBox4.Focus();
                    break;

                // Weekly, monthly and any unknown text need no month, so comboBox4 is emptied and
                // disabled.
                default:
                    comboBox4.Items.Clear();
                    comboBox4.Text = "";
                    comboBox4.Enabled = false;
                    break;
            }
            comboBox4.SelectedItem = -1;
        }


        private void button77_Click(object sender, EventArgs e)
        {
            // Needs a selected row in dGVStroje; the machine ID is taken from its IDStroj cell and
            // inserted unquoted as a number.
            string IDStroj = dGVStroje.Rows[dGVStroje.SelectedRows[0].Index].Cells["IDStroj"].Value.ToString();
            // The three user texts go through MySqlHelper.EscapeString before being placed inside
            // the quoted SQL literals.
            string StrSQL = "INSERT INTO `drarivel`.`tabudrzba` ( `IDstroja`, `PeriodaPU`, `MesiacPU`, `PopisPU`) VALUES (" + IDStroj + ", '" + MySqlHelper.EscapeString(comboBox9.Text) + "', '" + MySqlHelper.EscapeString(comboBox4.Text) + "', '" + MySqlHelper.EscapeString(textBox28.Text) + "')";
            classSQL.SQL(StrSQL);
            DataTable dt2 = new DataTable();
            // This reloads dGVPU with the same query dGVStroje_RowEnter uses, so the new row shows
            // at once, and then closes the add panel.
            classSQL.SQL("SELECT * FROM tabudrzba WHERE `IDStroja` = " + IDStroj + ";", out dt2);
            dGVPU.DataSource = dt2;
            panelPridatPU.Visible = false;
        }

        private void dataGridView6_Paint(object sender, PaintEventArgs e)
        {
            // Headers and alignments are set on every paint because the columns come from a
            // freshly bound DataTable.
            dataGridView6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView6.Columns["MesiacPU"].HeaderText = "Mesiac";
            dataGridView6.Columns["MesiacPU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView6.Columns["PeriodaPU"].HeaderText = "Perióda";
            dataGridView6.Columns["PeriodaPU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView6.Columns["PopisPU"].HeaderText = "Text plánovanej údržby";
            dataGridView6.Columns["PopisPU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView6.AutoResizeColumns();
        }

        private void dataGridView6_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Order matters here. Setting comboBox9.Text raises comboBox9_TextChanged, which
            // clears comboBox4, so the month must be assigned after the period or it would be
            // wiped.
            comboBox9.Text = dataGridView6.Rows[e.RowIndex].Cells["PeriodaPU"].Value.ToString();
            comboBox4.Text = dataGridView6.Rows[e.RowIndex].Cells["MesiacPU"].Value.ToString();
            textBox28.Text = dataGridView6.Rows[e.RowIndex].Cells["PopisPU"].Value.ToString();
            panel27.Visible = false;
        }
        //--------------------------------------------------------------------------- Výroba ------------------------------------------------------
        private void button72_Click(object sender, EventArgs e)
        {
            // Toggles the add-maintenance panel; panelPridatUdrzbu_Leave also hides it when focus
            // leaves.
            if (panelPridatUdrzbu.Visible != true) panelPridatUdrzbu.Visible = true;
            else panelPridatUdrzbu.Visible = false;
        }

        private void panelPridatUdrzbu_Leave(object sender, EventArgs e)
        {
            // Closing the panel unbinds the machine list and disables every step of the cascade,
            // so the next opening starts again from the workshop choice.
            comboBox6.DataSource = null;
            comboBox6.Enabled = false;
            label45.Enabled = false;
            panelPridatUdrzbu.Visible = false;
            comboBox5.Enabled = false;
            button79.Enabled = false;
            label44.Enabled = false;
            label42.Enabled = false;
            dateTimePicker5.Enabled = false;
            numericUpDown22.Enabled = false;
            numericUpDown21.Enabled = false;
            label41.Enabled = false;
            dateTimePicker2.Enabled = false;
            numericUpDown17.Enabled = false;
            numericUpDown18.Enabled = false;
            comboBox7.Enabled = false;
            button81.Enabled = false;
            label43.Enabled = false;
            label27.Enabled = false;
            label26.Enabled = false;
            label3.Enabled = false;
            textBox21.Enabled = false;
            textBox20.Enabled = false;
            textBox3.Enabled = false;
            button70.Enabled = false;
        }

        private void comboBox8_SelectedValueChanged(object sender, EventArgs e)
        {
            // DataSource is cleared before Items.Clear because WinForms does not allow changing
            // Items while a DataSource is bound.
            comboBox6.DataSource = null;
            comboBox6.Items.Clear();
            // Machines in the chosen workshop are listed as "manufacturer - model", with IDStroj
            // as the value behind each entry.
            string StrSQL = "SELECT CONCAT (`Vyrobca`, ' - ', `ModelStroja`) AS `Stroj`, `IDStroj` FROM `drarivel`.tabstroje WHERE `Dielna` = '" + MySqlHelper.EscapeString(comboBox8.Text) + "';";
            DataTable dtStroje = new DataTable();
            classSQL.SQL(StrSQL, out dtStroje);
            comboBox6.DataSource = dtStroje;
            comboBox6.ValueMember = "IDStroj";
            comboBox6.DisplayMember = "Stroj";
            // Setting the index to -1 avoids preselecting a machine, so the user must pick one
            // before the operation step enables.
            comboBox6.SelectedIndex = -1;
            comboBox6.Enabled = true;
            // With an empty workshop the machine list stays disabled, although label45 is still
            // enabled on the next line.
            if (comboBox8.Text == "") comboBox6.Enabled = false;
            label45.Enabled = true;
        }

        private void comboBox6_SelectedValueChanged(object sender, EventArgs e)
        {
            // Picking a machine opens the operation step (comboBox5 and its add button); clearing
            // it closes that step again.
            if (comboBox6.Text != "")
            {
                comboBox5.Enabled = true;
                button79.Enabled = true;
                label44.Enabled = true;
            }
            else
            {
                comboBox5.Enabled = false;
                button79.Enabled = false;
                label44.Enabled = false;
            }
        }

        private void comboBox7_SelectedValueChanged(object sender, EventArgs e)
        {
            // A chosen company enables the remaining fields, including both date pickers, and
            // button70. An empty choice disables them all.
            if (comboBox7.Text != "")
            {
                label42.Enabled = true;
                dateTimePicker5.Enabled = true;
                numericUpDown22.Enabled = true;
                numericUpDown21.Enabled = true;
                label41.Enabled = true;
                dateTimePicker2.Enabled = true;
                numericUpDown17.Enabled = true;
                numericUpDown18.Enabled = true;
                label27.Enabled = true;
                label26.Enabled = true;
                label3.Enabled = true;
                textBox21.Enabled = true;
                textBox20.Enabled = true;
                textBox3.Enabled = true;
                button70.Enabled = true;
            }
            else
            {
                label42.Enabled = false;
                dateTimePicker5.Enabled = false;
                numericUpDown22.Enabled = false;
                numericUpDown21.Enabled = false;
                label41.Enabled = false;
                dateTimePicker2.Enabled = false;
                numericUpDown17.Enabled = false;
                numericUpDown18.Enabled = false;
                label27.Enabled = false;
                label26.Enabled = false;
                label3.Enabled = false;
                textBox21.Enabled = false;
                textBox20.Enabled = false;
                textBox3.Enabled = false;
                button70.Enabled = false;
            }
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A chosen operation opens the company step. For "Plánovaná údržba" it also loads that
            // machine's planned maintenance items into comboBox15.
            if (comboBox5.Text != "")
            {
                comboBox7.Enabled = true;
                button81.Enabled = true;
                label43.Enabled = true;
                //-------------------- Plánovaná údržba -----------------
                if (comboBox5.Text == "Plánovaná údržba")
                {
                    comboBox15.DataSource = null;
                    comboBox15.Items.Clear();
                    // This reads comboBox6.SelectedValue, which is the IDStroj of the machine
                    // chosen one step earlier, so it needs a machine selection.
                    string StrSQL = "select `popisPU`, `IDUdrzba` from `tabudrzba` where IDstroja =" + comboBox6.SelectedValue.ToString() + ";";
                    DataTable dt = new DataTable();
                    classSQL.SQL(StrSQL, out dt);
                    comboBox15.DataSource = dt;
                    comboBox15.ValueMember = "IDUdrzba";
                    comboBox15.DisplayMember = "popisPU";
                    comboBox15.SelectedIndex = -1;
                    comboBox15.Enabled = true;
                    label110.Enabled = true;
                }
                else
                {
                    comboBox15.Enabled = false;
                    label110.Enabled = false;
                }
            }
            else
            {
                comboBox7.Enabled = false;
                button81.Enabled = false;
                label43.Enabled = false;
            }
        }

        private void button79_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and its result is captured before Dispose so it can still be
            // checked afterwards.
            Form frmNewSting = new frmAddPomUdaje();
            frmNewSting.Text = "Pridať operáciu";
            DialogResult dialogResult = frmNewSting.ShowDialog();
            frmNewSting.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                //class globalne sa pouziva tu, kvôli zápisu do pomocných údajov
                classGlobal.FillCB(comboBox5, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať operáciu");
                comboBox5.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }

        private void button81_Click(object sender, EventArgs e)
        {
            Form frmNewSting = new frmAddPomUdaje();
            frmNewSting.Text = "Pridať firmu";
            DialogResult dialogResult = frmNewSting.ShowDialog();
            frmNewSting.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                //class globalne sa pouziva tu, kvôli zápisu do pomocných údajov
                classGlobal.FillCB(comboBox7, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať firmu");
                comboBox7.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }
        //--------------------------------------------------------------------------- Expedícia -----------------------------------------
        private void button83_Click(object sender, EventArgs e)
        {
            // Only an already sent record ("Odoslaná") of order type "Objednávka" or "Objednávka
            // do kontraktu" can be moved to partially sent. Everything else gets the refusal
            // message.
            if (dGVExpedicia.CurrentRow.Cells["StatusDopytu"].Value.ToString() == "Odoslaná" && (dGVExpedicia.CurrentRow.Cells["Typ Dopytu"].Value.ToString() == "Objednávka" || dGVExpedicia.CurrentRow.Cells["Typ Dopytu"].Value.ToString() == "Objednávka do kontraktu"))
            {
                string StatusDopytu = "Čiastočne odoslaná";
                string StrSQL = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = '" + StatusDopytu + "' WHERE `IDCPOBJ`= " + dGVExpedicia.CurrentRow.Cells["IDCPOBJ"].Value.ToString() + ";";
                classSQL.SQL(StrSQL);
                MessageBox.Show("Status zmenený na: 'Čiastočne odoslaná' !");
            }
            else MessageBox.Show("Status nie je možné zmeniť!");
            // The dispatch grid is reloaded whether or not the status was changed.
            refreshExpedicia();
        }

        private void button84_Click(object sender, EventArgs e)
        {
            // Needs a selected row. This grid names the customer column "Zakaznik" without
            // accents, while dGVExpedicia and dataGridView3 use "Zákazník".
            string Zakaznik = dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells["Zakaznik"].Value.ToString();
            string IDVyrobok = dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells["IDVyrobok"].Value.ToString();
            // The drawing viewer opens non-modally, so several viewers can stay open alongside the
            // main form.
            Form frmNewForm = new frmShowVykres(Zakaznik, Convert.ToInt32(IDVyrobok));
            frmNewForm.Show();
        }

        private void button86_Click(object sender, EventArgs e)
        {
            //zobraziť výrobkový lístok
            string Zakaznik = dGVRV.Rows[dGVRV.SelectedRows[0].Index].Cells["Zakaznik"].Value.ToString();
            string IDVyrobok = dGVRV.Rows[dGVRV.SelectedRows[0].Index].Cells["IDVyrobok"].Value.ToString();
            Form frmNewForm = new frmShowVykres(Zakaznik, Convert.ToInt32(IDVyrobok));
            frmNewForm.Show();
        }

        private void button89_Click(object sender, EventArgs e)
        {
            //zobraziť výkres
            string Zakaznik = dGVExpedicia.Rows[dGVExpedicia.SelectedRows[0].Index].Cells["Zákazník"].Value.ToString();
            string IDVyrobok = dGVExpedicia.Rows[dGVExpedicia.SelectedRows[0].Index].Cells["IDVyrobok"].Value.ToString();
            Form frmNewForm = new frmShowVykres(Zakaznik, Convert.ToInt32(IDVyrobok));
            frmNewForm.Show();
        }

        private void button90_Click(object sender, EventArgs e)
        {
            //zobraziť výkres
            string Zakaznik = dataGridView3.Rows[dataGridView3.SelectedRows[0].Index].Cells["Zákazník"].Value.ToString();
            string IDVyrobok = dataGridView3.Rows[dataGridView3.SelectedRows[0].Index].Cells["IDVyrobok"].Value.ToString();
            Form frmNewForm = new frmShowVykres(Zakaznik, Convert.ToInt32(IDVyrobok));
            frmNewForm.Show();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The Enabled check repeats here because the handler can also be called directly, not
            // only by a click.
            if (btnUpdate.Enabled == true)
            {
                // The RAM disk is deleted and recreated before the export writes the installer to
                // a fresh W: location.
                classGlobal.DeleteRamDisk();
                classGlobal.CreateRamDisk();

                // classSQL.ExportFormToHDD writes the stored "DRARIVEL-install.exe" to the given
                // path on W:.
                classSQL.ExportFormToHDD
                (
                    "DRARIVEL-install.exe"
                    ,
                    @"W:\DRARIVEL-install.exe"
                );

                // The installer is started and the application exits right after, without waiting
                // for the installer.
                Process.Start(@"W:\DRARIVEL-install.exe");
                Application.Exit();
            }
        }
        int selectIndex;
        private void dGVZoznamVyrobkov_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Stores only the clicked row index in classUser.IndexVyrobok, not an ID.
            classUser.IndexVyrobok = e.RowIndex;
        }

        //--------------------------------------------------------------------------- Evidencia špinavosti ----------------------------------
        private void tabPage7_Enter(object sender, EventArgs e)
        {
            // This temporary "/x" text is overwritten by refreshZmatkovitost on the next line.
            label48.Text = numericUpDown1.Value.ToString() + "/x";
            refreshZmatkovitost();
        }

        void refreshZmatkovitost()
        {
            // Available grid height leaves out the horizontal scroll bar only while that bar is
            // visible.
            int intScrollBarH = 0;
            if (dataGridView3.Controls.OfType<HScrollBar>().First().Visible == true) intScrollBarH = dataGridView3.Controls.OfType<HScrollBar>().First().Height;
            int intCHeaderHeight = dataGridView3.ColumnHeadersHeight;
            // A header height below 25 is treated as 34, so the page-size estimate does not
            // overcount rows while the header is still small.
            if (intCHeaderHeight < 25) intCHeaderHeight = 34;
            // Rows per page assumes 22 px per row, and the division is in integers before the
            // cast. Example: height 300, header 34, no scroll bar gives (300 - 34 - 0 - 2) / 22 =
            // 12. Math.Max keeps at least 1.
            classSQL.intPocetNaStranu = Math.Max(1, Convert.ToInt32(Math.Floor((double)((dataGridView3.Height - intCHeaderHeight - intScrollBarH - 2) / 22))));
            // Before rebinding, the selected row's IDCPOBJ is kept in classUser.IndexZmatkovitost,
            // or 0 when nothing is selected.
            if (dataGridView3.SelectedRows.Count > 0) classUser.IndexZmatkovitost = Convert.ToInt32(dataGridView3[dataGridView3.Columns["IDCPOBJ"].Index, dataGridView3.SelectedRows[0].Index].Value.ToString());
            else classUser.IndexZmatkovitost = 0;
            string strChangedColorColumn = "";
            string StrStatusWhere = "";
            // The radio buttons choose the status filter: radioButton2 takes all three statuses,
            // radioButton1 only "Bez záznamu", radioButton3 only "Chybný záznam".
            if (radioButton2.Checked == true) StrStatusWhere = " `StatusZaznamu` = 'Bez záznamu' OR `StatusZaznamu` = 'Chybný záznam' OR `StatusZaznamu` = 'Údaje vyplnené'";
            if (radioButton1.Checked == true) StrStatusWhere = " `StatusZaznamu` = 'Bez záznamu'";
            if (radioButton3.Checked == true) StrStatusWhere = " `StatusZaznamu` = 'Chybný záznam'";
            // The search filter applies only when ZmatkovitostColorIndex is above 0. INSTR(...) >
            // 0 keeps rows whose highlighted column contains the escaped text from textBox30.
            if (ZmatkovitostColorIndex > 0) strChangedColorColumn = " AND INSTR(`" + dataGridView3.Columns[ZmatkovitostColorIndex].Name + "`, '" + MySqlHelper.EscapeString(textBox30.Text) + "')>0 ";
            // Only records whose dopyt status is "Odoslaná" are listed, newest IDCPOBJ first.
            string StrSQL = "SELECT * FROM `pohladzmatkovitost` WHERE `StatusDopytu` = 'Odoslaná' AND (" + StrStatusWhere + ")" + strChangedColorColumn + " ORDER BY `IDCPOBJ` DESC;";
            DataTable dt = new DataTable();
            // Offset = (page - 1) × page size. Example: page 3 with 12 rows per page skips 24
            // rows.
            Int32 intOffset = Convert.ToInt32(numericUpDown24.Value) * classSQL.intPocetNaStranu - classSQL.intPocetNaStranu;
            classSQL.SQL(StrSQL, intOffset, classSQL.intPocetNaStranu, out dt);
            dataGridView3.DataSource = dt;

            // Page count is the ceiling of total records over page size, e.g. 30 records at 12 per
            // page gives 3 pages.
            Int32 intNumberOfPages = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));
            //zmena pocti stran
            label48.Text = numericUpDown24.Value.ToString() + "/" + intNumberOfPages.ToString();
            //nastavenie rozsahu stranok
            if (intNumberOfPages < 1) intNumberOfPages = 1;
            // The label above shows the raw count, but Maximum is raised to at least 1 so page 1
            // stays selectable when nothing matches.
            numericUpDown24.Maximum = intNumberOfPages;
            //ovladanie sortu
            dataGVSetColumnSortMode(dataGridView3, DataGridViewColumnSortMode.NotSortable);

            dataGridView3.Visible = true;
            // Column setup is applied directly after binding rather than waiting for a repaint.
            dataGridView3_Paint(null, null);
            lblZobrazenyPocet.Text = classSQL.intCelkovyPocetZazanmov.ToString();
        }

        private void dataGridView3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a different header first clears the previous highlight, so at most one
            // column is highlighted as the search target.
            if (!ZmatkovitostColorIndex.Equals(e.ColumnIndex) && !ZmatkovitostColorIndex.Equals(-1)) dataGridView3.Columns[ZmatkovitostColorIndex].DefaultCellStyle.BackColor = Color.Empty;
            // A click toggles the clicked column. An unhighlighted column becomes the search
            // column with an empty, enabled textBox30; clicking it again sets the index to -1 and
            // disables the search box.
            if (dataGridView3.Columns[e.ColumnIndex].DefaultCellStyle.BackColor == Color.Empty)
            {
                dataGridView3.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.GreenYellow;
                ZmatkovitostColorIndex = e.ColumnIndex;
                textBox30.Text = "";
                textBox30.Enabled = true;
            }
            else
            {
                dataGridView3.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.Empty;
                ZmatkovitostColorIndex = -1;
                textBox30.Text = "";
                textBox30.Enabled = false;
            }
            dataGridView3.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }

        private void panel24_Click(object sender, EventArgs e)
        {
            // Resets the defect filters: clears and disables the search text, selects the
            // all-status radio button and removes the column highlight.
            textBox30.Text = "";
            textBox30.Enabled = false;
            radioButton2.Checked = true;
            if (!ZmatkovitostColorIndex.Equals(-1)) dataGridView3.Columns[ZmatkovitostColorIndex].DefaultCellStyle.BackColor = Color.Empty;
            ZmatkovitostColorIndex = -1;
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // dateTimePicker2 is never allowed to be earlier than dateTimePicker5. Whichever
            // picker changes, dateTimePicker2 is pulled up to dateTimePicker5.
            if (dateTimePicker2.Value < dateTimePicker5.Value) dateTimePicker2.Value = dateTimePicker5.Value;
        }

        private void dateTimePicker5_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePicker2.Value < dateTimePicker5.Value) dateTimePicker2.Value = dateTimePicker5.Value;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Each filter control refreshes the defect list by itself, so changing a radio button
            // or typing a character requeries the database.
            refreshZmatkovitost();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            refreshZmatkovitost();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            refreshZmatkovitost();
        }

        private void textBox30_TextChanged(object sender, EventArgs e)
        {
            refreshZmatkovitost();
        }

        private void numericUpDown24_ValueChanged(object sender, EventArgs e)
        {
            refreshZmatkovitost();
        }

        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            classUser.IndexZmatkovitost = e.RowIndex;
        }

        bool boolUp = false;
        bool boolDown = false;
        private void dataGridView3_KeyDown(object sender, KeyEventArgs e)
        {
            Int32 intNumberOfPages = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));
            // Pressing Down on the last row of a full page moves to the next page, which refreshes
            // through numericUpDown24_ValueChanged, and puts the cursor on the first row. boolUp
            // is set only after that jump, so SelectionChanged undoes just the grid's own move
            // caused by the same Down key.
            if (e.KeyCode == Keys.Down && dataGridView3.CurrentRow.Index == (classSQL.intPocetNaStranu - 1) && numericUpDown24.Value < intNumberOfPages)
            {
                numericUpDown24.Value += 1;
                dataGridView3.CurrentCell = dataGridView3.FirstDisplayedCell;
                boolUp = true;
            }
            if (e.KeyCode == Keys.Up && dataGridView3.CurrentRow.Index == 0 && numericUpDown24.Value > 1)
            {
                numericUpDown24.Value -= 1;
                // Going back always lands on a full page, because only the last page can be short,
                // so row intPocetNaStranu - 1 exists. boolDown then undoes the grid's own step up
                // from it.
                dataGridView3.CurrentCell = dataGridView3[1, classSQL.intPocetNaStranu - 1];
                boolDown = true;
            }
            // Page Down and Page Up change the page directly, within 1 and the page count.
            if (e.KeyCode == Keys.Next && numericUpDown24.Value < intNumberOfPages) numericUpDown24.Value += 1;
            if (e.KeyCode == Keys.Prior && numericUpDown24.Value > 1) numericUpDown24.Value -= 1;
        }

        private void dataGridView3_SelectionChanged(object sender, EventArgs e)
        {
            // Each flag sends one opposite arrow key and resets itself, so the correction happens
            // only once per page jump.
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

        private void dataGridView3_Paint(object sender, PaintEventArgs e)
        {
            // Besides painting, this is called directly with null arguments after each rebind and
            // on the min/max toggle. It must therefore not use sender or e.
            dataGridView3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //názvy stĺpcov
            dataGridView3.Columns["StatusDopytu"].HeaderText = "Status dopytu";
            dataGridView3.Columns["StatusDopytu"].Visible = false;
            dataGridView3.Columns["PocetZmatkov"].HeaderText = "Počet zmätkov";
            dataGridView3.Columns["DatumZaznamu"].HeaderText = "Dátum záznamu";
            dataGridView3.Columns["StatusZaznamu"].HeaderText = "Status záznamu";
            dataGridView3.Columns["Impregnacia"].HeaderText = "Impregnácia";
            dataGridView3.Columns["KontrolaLapovanie"].HeaderText = "Kontrola a lapovanie";
            dataGridView3.Columns["ChybyMaterialu"].HeaderText = "Chyby materiálu";

            // The ID columns stay in the DataTable for lookups, such as IDCPOBJ in
            // refreshZmatkovitost, but are hidden.
            dataGridView3.Columns["IDZmatky"].Visible = false;
            dataGridView3.Columns["IDCPOBJ"].Visible = false;
            dataGridView3.Columns["IDVyrobok"].Visible = false;
            dataGridView3.Columns["Zákazkové číslo"].Width = 62;
            dataGridView3.Columns["Názov výrobku"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView3.Columns["Spojené rozmery"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView3.Columns["Materiál"].MinimumWidth = 60;
            dataGridView3.Columns["Materiál"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView3.Columns["Úprava materiálu"].MinimumWidth = 60;
            dataGridView3.Columns["Úprava materiálu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView3.Columns["Zákazník"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView3.Columns["Objednaný počet kusov"].Width = 60;
            dataGridView3.Columns["Počet kusov do výroby"].Width = 60;
            dataGridView3.Columns["Počet vydaných kusov"].Width = 60;
            dataGridView3.Columns["Počet vyrobených dobrých kusov"].Width = 64;
            dataGridView3.Columns["PocetZmatkov"].Width = 60;
            dataGridView3.Columns["Počet odoslaných kusov"].Width = 64;
            dataGridView3.Columns["Počet kusov na sklad"].Width = 60;
            dataGridView3.Columns["DatumZaznamu"].Width = 70;
            dataGridView3.Columns["StatusZaznamu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridView3.Columns["Rezanie"].Width = 70;
            dataGridView3.Columns["Klasika"].Width = 70;
            dataGridView3.Columns["Impregnacia"].Width = 70;
            dataGridView3.Columns["CNC"].Width = 70;
            dataGridView3.Columns["KontrolaLapovanie"].Width = 70;
            dataGridView3.Columns["ChybyMaterialu"].Width = 70;
            // The button shows the action it will perform: with "Zobrazenie (min)" the full set of
            // columns is visible, otherwise only the compact set is shown.
            if (button80.Text == "Zobrazenie (min)")
            {
                dataGridView3.Columns["Názov výrobku"].Visible = true;
                dataGridView3.Columns["Spojené rozmery"].Visible = true;
                dataGridView3.Columns["Zákazník"].Visible = true;
                dataGridView3.Columns["Objednaný počet kusov"].Visible = true;
                dataGridView3.Columns["Počet kusov do výroby"].Visible = true;
                dataGridView3.Columns["Počet vydaných kusov"].Visible = true;
                dataGridView3.Columns["Počet vyrobených dobrých kusov"].Visible = true;
                dataGridView3.Columns["Počet odoslaných kusov"].Visible = true;
                dataGridView3.Columns["Počet kusov na sklad"].Visible = true;
                dataGridView3.Columns["DatumZaznamu"].Visible = true;
                dataGridView3.Columns["StatusZaznamu"].Visible = true;
            }
            else
            {
                dataGridView3.Columns["Názov výrobku"].Visible = false;
                dataGridView3.Columns["Spojené rozmery"].Visible = false;
                dataGridView3.Columns["Zákazník"].Visible = false;
                dataGridView3.Columns["Objednaný počet kusov"].Visible = false;
                dataGridView3.Columns["Počet kusov do výroby"].Visible = false;
                dataGridView3.Columns["Počet vydaných kusov"].Visible = false;
                dataGridView3.Columns["Počet vyrobených dobrých kusov"].Visible = false;
                dataGridView3.Columns["Počet odoslaných kusov"].Visible = false;
                dataGridView3.Columns["Počet kusov na sklad"].Visible = false;
                dataGridView3.Columns["DatumZaznamu"].Visible = false;
                dataGridView3.Columns["StatusZaznamu"].Visible = false;
            }
            if (ZmatkovitostColorIndex != -1) dataGridView3.Columns[ZmatkovitostColorIndex].DefaultCellStyle.BackColor = Color.GreenYellow; // Mono vytvára stĺpce pri každom naviazaní znova
        }

        private void button80_Click(object sender, EventArgs e)
        {
            // Flips the label and reapplies column visibility right away, without requerying the
            // database.
            if (button80.Text == "Zobrazenie (min)") button80.Text = "Zobrazenie (max)";
            else button80.Text = "Zobrazenie (min)";
            dataGridView3_Paint(null, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        //--------------------------------------------------------------------------- Firmy -------------------------------------

        private void tabPage14_Enter(object sender, EventArgs e)
        {
            // The map is configured each time the tab is entered and the firm list reloaded, so it
            // always opens at the same center and at the track bar's zoom.
            gMapControl1.MapProvider = GMapProviders.GoogleMap; //set map provider
            // ServerOnly makes GMap.NET fetch tiles from the provider instead of a local cache.
            GMaps.Instance.Mode = GMap.NET.AccessMode.ServerOnly;
            gMapControl1.DragButton = MouseButtons.Left; //left mouse button - use for navigation
            gMapControl1.Position = new PointLatLng(48.55419, 18.16242); //latlon of the center of map
            gMapControl1.Zoom = trackBar1.Value; //default zoom when the control initializes, use value between 1 and 20
            RefreshFirmy();
        }

        void RefreshFirmy()
        {
            // Only the company name and ID are selected; the ID column is hidden right after
            // binding.
            string StrSQLSelect = "select `FirmaMeno` as `Názovfirmy`, IDFirma as `IDFirma` from `tabfirmy`";
            DataTable dt = new DataTable();
            classSQL.SQL(StrSQLSelect, out dt);
            dataGridView11.DataSource = dt;
            dataGridView11.Columns["IDFirma"].Visible = false;
            dataGridView11.Columns["Názovfirmy"].Width = 220;
        }

        private void gMapControl1_Paint(object sender, PaintEventArgs e)
        {
            // Keeps the track bar in step with zoom changes made on the map itself. Assigning a
            // Value outside trackBar1's Minimum–Maximum throws, so its range has to cover the
            // map's zoom levels.
            trackBar1.Value = Convert.ToInt32(gMapControl1.Zoom);
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Setting the same zoom that the map's paint just reported does not change anything,
            // so these two handlers do not keep triggering each other.
            gMapControl1.Zoom = trackBar1.Value;
        }
        #endregion
    }
}
