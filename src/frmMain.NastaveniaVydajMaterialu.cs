using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using System.Media;
using Microsoft.VisualBasic;
using System.IO;
using System.Management;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        #region Nastavenia

        private void btnObnovit_Click(object sender, EventArgs e)
        {
            DataTable newDT = new DataTable();
            // IDs 1 and 2 are left out of the list. frmMain_Shown also treats those two IDs apart.
            classSQL.SQL("SELECT `IDUsers`, `Meno`, `Priezvisko`, `Titul`, `OnlineStatus`, `PristupovePrava`, `Status`, `Zaradenie` from tabusers where `IDUsers` > 2 ORDER BY priezvisko", out newDT);
            dataGridView2.DataSource = newDT;
            dataGridView2.Columns["IDUsers"].Visible = false;
            dataGridView2.ClearSelection();
            if (rowIndex > 0)
                dataGridView2.Rows[rowIndex].Selected = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPridatUzivatela_Click(object sender, EventArgs e)
        {
            string Prikaz = "INSERT INTO `drarivel`.`tabusers` (`Meno`, `Priezvisko`, `OnlineStatus`, `PristupovePrava`, `Status`, `Zaradenie`) VALUES ('NoveMeno', '', 'Offline', 0, 'Neaktívny', 'Administratíva');";
            int newIDUser;
            classSQL.SQL(Prikaz, out newIDUser);

            btnObnovit_Click(null, null);
            dataGridView2.ClearSelection();
            // The new user has an empty surname, so with ORDER BY priezvisko it normally lands in
            // row 0.
            dataGridView2.Rows[0].Selected = true;
            textBox46.Text = dataGridView2.SelectedRows[0].Cells["Meno"].Value.ToString();
            textBox47.Text = dataGridView2.SelectedRows[0].Cells["Priezvisko"].Value.ToString();
            textBox48.Text = dataGridView2.SelectedRows[0].Cells["Titul"].Value.ToString();
            textBox49.Text = ""; // heslo sa nezobrazuje, prázdne pole ho pri uložení nemení
            label221.Text = dataGridView2.SelectedRows[0].Cells["OnlineStatus"].Value.ToString();
            label222.Text = dataGridView2.SelectedRows[0].Cells["Status"].Value.ToString();
            label223.Text = dataGridView2.SelectedRows[0].Cells["Zaradenie"].Value.ToString();
            label225.Text = dataGridView2.SelectedRows[0].Cells["PristupovePrava"].Value.ToString();
            if (dataGridView2.SelectedRows[0].Cells["Status"].Value.ToString() == "Aktívny")
                panel73.BackColor = Color.MintCream;
            if (dataGridView2.SelectedRows[0].Cells["Status"].Value.ToString() == "Neaktívny")
                panel73.BackColor = Color.MistyRose;
            converToBoolArray(label225.Text);
            rowIndex = dataGridView2.SelectedRows[0].Index;
        }

        private void btnExportFrm_Click(object sender, EventArgs e)
        {
            if (dataGridView9.CurrentRow == null) return;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // CurrentRow.Index is used as a row index into globNastaveniadtbl. That matches
                // only while the grid shows the table's rows in their own order.
                DataRow drceko = globNastaveniadtbl.Rows[dataGridView9.CurrentRow.Index];
                classSQL.ExportFormToHDD(drceko["NazovSuboru"].ToString(), saveFileDialog1.FileName);
            }

        }

        System.Windows.Forms.ToolTip nastaveniaToolTip = null;

        private void tpNastavenia_Refresh()
        {
            classSQL.SQL("SELECT `NazovSuboru`,`PoznamkaFormulara`,`IDFormulara` FROM `tabformular`", out globNastaveniadtbl);
            dataGridView9.DataSource = globNastaveniadtbl;
            nastaveniaToolTip?.Dispose(); // predošlý ToolTip (a jeho okno) sa uvoľní
            System.Windows.Forms.ToolTip myToolTip = nastaveniaToolTip = new System.Windows.Forms.ToolTip();
            myToolTip.AutoPopDelay = 7000;
            myToolTip.InitialDelay = 150;
            myToolTip.ReshowDelay = 100;
            // Force the ToolTip text to be displayed whether or not the form is active.
            myToolTip.ShowAlways = true;
            myToolTip.SetToolTip(this.checkBox74, "Dopyty");
            myToolTip.SetToolTip(this.checkBox75, "Zoznam výrobkov");
            myToolTip.SetToolTip(this.checkBox76, "Výdaj materiálu");
            myToolTip.SetToolTip(this.checkBox79, "Riadenie výroby");
            myToolTip.SetToolTip(this.checkBox78, "Skladové operácie");
            myToolTip.SetToolTip(this.checkBox77, "Expedícia");
            myToolTip.SetToolTip(this.checkBox82, "Kategorizácia zmätkovitosti");
            myToolTip.SetToolTip(this.checkBox81, "Zmätkovitosť");
            myToolTip.SetToolTip(this.checkBox80, "Nastavenia");
            myToolTip.SetToolTip(this.checkBox85, "Zoznam Strojov");
            myToolTip.SetToolTip(this.checkBox84, "Údržby a opravy");
            myToolTip.SetToolTip(this.checkBox83, "Naceňovanie");
            myToolTip.SetToolTip(this.checkBox88, "Vyhodnocovanie");
            myToolTip.SetToolTip(this.checkBox87, "Zoznam firiem");
            myToolTip.SetToolTip(this.checkBox86, "Nástroje");
            myToolTip.SetToolTip(this.checkBox94, "Výkresy");
            myToolTip.SetToolTip(this.checkBox93, "Sklad");
            myToolTip.SetToolTip(this.checkBox92, "Požiadavky/Pripomienky");
            myToolTip.SetToolTip(this.checkBox91, "Žiadankový systém");
            myToolTip.SetToolTip(this.checkBox90, "Evidencia brúsených nástrojov");
            myToolTip.SetToolTip(this.checkBox89, "Zatiaľ nepridelené");
        }

        private void btnPridatFrm_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int fileLength;
                byte[] rawdata;

                FileStream fStream =
               new FileStream(openFileDialog1.FileName,
               FileMode.Open, FileAccess.Read);
                fileLength = (int)fStream.Length;
                rawdata = new byte[fileLength];
                fStream.Read(rawdata, 0, fileLength);
                fStream.Close();

                // Only the file name without its directory is stored. Name stays readable after
                // Close.
                string nazovSuboru = Path.GetFileName(fStream.Name);

                classSQL.SaveFormToSQL(nazovSuboru, rawdata);

                tpNastavenia_Refresh();
            }

        }

        private void btnZmazatFrm_Click(object sender, EventArgs e)
        {
            if (dataGridView9.CurrentRow == null) return;
            DataRow drceko = globNastaveniadtbl.Rows[dataGridView9.CurrentRow.Index];
            classSQL.SQL("DELETE FROM `tabformular` WHERE `IDFormulara`=" + drceko["IDFormulara"].ToString() + ";");
            tpNastavenia_Refresh();
        }

        private void button52_Click(object sender, EventArgs e)
        {
            WebClient webClient = new WebClient();
            string Ip = webClient.DownloadString("http://ifconfig.me/ip");
            MessageBox.Show(Ip);
        }

        private void button53_Click(object sender, EventArgs e)
        {
            string Prikaz = "select SUBSTRING_INDEX(host,':',1) as 'ip' from information_schema.processlist WHERE ID=connection_id();";
            string Ip;
            classSQL.SQL(Prikaz, out Ip);
            MessageBox.Show(Ip);
        }

        private void button54_Click(object sender, EventArgs e)
        {
            // USER() returns user@host, and this keeps the part after '@'.
            string Prikaz = "SELECT SUBSTRING(USER(), LOCATE('@', USER())+1) as ip;";
            string Ip;
            classSQL.SQL(Prikaz, out Ip);
            MessageBox.Show(Ip);
        }

        private void button55_Click(object sender, EventArgs e)
        {
            MessageBox.Show(LocalIPAddress()?.ToString() ?? "Sieť nie je dostupná!");
        }

        private IPAddress LocalIPAddress()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return null;
            }

            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            // Returns the first IPv4 address of this host. It returns null with no network, or
            // when the host has only non-IPv4 addresses.
            return host.AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork);
        }
        #endregion

        #region Hlavne

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The user is marked Offline before the power watcher is stopped.
            classSQL.SQL("UPDATE `drarivel`.`tabusers` SET `OnlineStatus`='Offline' WHERE  `IDUsers`=" + classUser.ID.ToString() + ";");
            eventWatcher.Stop();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width - 10;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height - 10;
            Width = screenWidth;
            Height = screenHeight;
            Location = new Point(5, 5);
            classGlobal.SetServerIP();
            classUser.LimitSqlPrikazu = Convert.ToInt32(numericUpDown40.Value);

            if (classUser.MariaDBServerIPAddress != "0.0.0.0")
            {
                Form formLogo = new frmLogo();
                formLogo.ShowDialog();
                formLogo.Dispose();
                Form formLogin = new frmLogin();
                formLogin.ShowDialog();
                formLogin.Dispose();
                refreshZistiNovuSpravu.Enabled = true;
                refreshZistiNovuSpravu.Interval = 10000;
                refreshZistiNovuSpravu.Tick += new EventHandler(ZistiNovuSpravu);

                WqlEventQuery query = new WqlEventQuery("Win32_PowerManagementEvent");
                eventWatcher.Query = query;
                eventWatcher.EventArrived += new EventArrivedEventHandler(eventWatcher_EventArrived);
                eventWatcher.Start();
            }
            else
            {
                MessageBox.Show("Aplikácia DRARIVEL bude kliknutím OK ukončená!");
                Environment.Exit(0);
            }
        }

        private void ZistiNovuSpravu(Object sender, EventArgs e)
        {
            // The timer's Interval doubles as its mode: 10000 means polling for unread messages,
            // 500 means blinking panel4. Polling stops once the mode switches to 500.
            if (refreshZistiNovuSpravu.Interval == 10000)
            {
                panel4.Visible = false;
                string prikaz = "SELECT COUNT(*) FROM `Drarivel`.`tabchat` WHERE `Status`= 'Neprečítaná' AND `Komu`= " + classUser.ID.ToString() + ";";
                string pocet = "0";
                classSQL.SQL(prikaz, out pocet);
                // An empty query result counts as no unread messages.
                if (pocet == "") pocet = "0";
                if (Convert.ToInt32(pocet) != 0)
                    refreshZistiNovuSpravu.Interval = 500;
                ZistiUpdate();
            }
            // In the tick that finds messages, this block runs right after the switch to 500. It
            // turns the just-hidden panel4 visible at once.
            if (refreshZistiNovuSpravu.Interval == 500)
            {
                panel4.Visible = !panel4.Visible;
            }
        }

        void eventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {

            // In Win32_PowerManagementEvent, EventType 4 is entering suspend and 7 is resuming.
            int EventType = Convert.ToInt32(e.NewEvent.Properties["EventType"].Value);

            switch (EventType)
            {
                // Suspending 
                case 4:
                    classUser.boolComputerAsleep = true;
                    break;

                // Resuming
                case 7:
                    classUser.boolComputerAsleep = false;
                    break;

            }
        }


        private void frmMain_Shown(object sender, EventArgs e)
        {

            if (classUser.ID == 1 || classUser.ID == 2)
                numericUpDown40.Value = 100;

            int i = 0;
            int j = this.tabControl1.TabCount;
            int k = 0;
            int h = 1;
            k = 0;
            // Bit i of classUser.Tab keeps the i-th original tab. k indexes the shrinking
            // collection and advances only past kept tabs. Example: Tab = 5 (binary 101) with 3
            // tabs keeps tabs 0 and 2. From bit 31 on, h overflows to a negative value and then to
            // 0.
            for (; i < j; i++, h *= 2)
            {
                int bitvalue = classUser.Tab & h;
                if (bitvalue == 0) 
                    this.tabControl1.TabPages.Remove(tabControl1.TabPages[k]);
                else
                    k++;
            }

            this.tabControl1.Visible = true;

            classGlobal.DeleteRamDisk();

            classSQL.SQL("UPDATE `drarivel`.`tabusers` SET `OnlineStatus`='Online' WHERE  `IDUsers`=" + classUser.ID.ToString() + ";");
            toolStripStatusLabel1.Text = "Prihásený užívateľ: " + classUser.Titul + " " + classUser.Meno + " " + classUser.Priezvisko;
            tabControl1.TabPages[0].Select();
            toolStripStatusLabel2.Text = "IP adresa servera MariaDB: " + classUser.MariaDBServerIPAddress;
            toolStripStatusLabel5.Text = classUser.Zaradenie + ":";
            if (classUser.Zaradenie == "Administratíva")
                toolStripStatusLabel6.Visible = false;

            ZistiUpdate();
        }

        private void ZistiUpdate()
        {
            string Prikaz = "SELECT `PoznamkaFormulara` FROM `tabformular` WHERE `NazovSuboru` = 'DRARIVEL-install.exe';";
            string Verzia;
            classSQL.SQL(Prikaz, out Verzia);
            if (Verzia == "") Verzia = "0";
            // A version of 0 or less, including an empty result, leaves btnUpdate as it is. Both
            // values are parsed with the current culture's decimal separator.
            if (Convert.ToDouble(Verzia) > 0)
                if (Convert.ToDouble(Verzia) > Convert.ToDouble(lblVerzia.Text))
                    btnUpdate.Enabled = true;
                else
                    btnUpdate.Enabled = false;
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            classUser.mainWindowState = this.WindowState;

            switch (tabControl1.SelectedTab.Text)
            {
                case "Kategorizácia zmätkovitosti":
                    refreshZmatkovitost();
                    break;
                case "Dopyty":
                    hScrollbar = dataGridView4.Controls.OfType<HScrollBar>().First();

                    if (hScrollbar.Visible && hScrollbar != null)
                    {
                        splitContainer4.Panel1MinSize = 88;
                        splitContainer4.SplitterDistance = 88;
                    }
                    else
                    {
                        splitContainer4.SplitterDistance = 71;
                        splitContainer4.Panel1MinSize = 71;
                    }

                    break;
                case "Zoznam firiem":
                    // A panel exactly 25 px high keeps its height. The others follow the flow
                    // panel's height minus 112, so 600 becomes 488.
                    if (panel28.Size.Height != 25)
                        panel28.Size = new System.Drawing.Size(panel28.Size.Width, flowLayoutPanel1.Size.Height - 112);
                    if (panel29.Size.Height != 25)
                        panel29.Size = new System.Drawing.Size(panel29.Size.Width, flowLayoutPanel1.Size.Height - 112);
                    if (panel31.Size.Height != 25)
                        panel31.Size = new System.Drawing.Size(panel31.Size.Width, flowLayoutPanel1.Size.Height - 112);
                    if (panel32.Size.Height != 25)
                        panel32.Size = new System.Drawing.Size(panel32.Size.Width, flowLayoutPanel1.Size.Height - 112);
                    if (panel33.Size.Height != 25)
                        panel33.Size = new System.Drawing.Size(panel33.Size.Width, flowLayoutPanel1.Size.Height - 112);
                    break;
                case "Riadenie výroby":
                    refreshRV();
                    break;
                case "Výkresy":
                    refreshVykres();
                    break;
                case "Sklad":
                    refreshSklad();
                    break;
            }
        }

        private void frmMain_ResizeBegin(object sender, EventArgs e)
        {
            hScrollbar = dataGridView4.Controls.OfType<HScrollBar>().First();
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            hScrollbar = null;
        }

        #endregion

        #region VydajMaterialu

        private void tabPage3_Enter(object sender, EventArgs e)
        {
            // The handler is removed before it is added, so entering the tab again never attaches
            // it twice.
            dGVVydajMat.MouseWheel -= dGVVydajMat_MouseWheel;
            dGVVydajMat.MouseWheel += dGVVydajMat_MouseWheel;
            refreshVydajMat();
        }

        private void dGVVydajMat_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel up goes to the next page and wheel down to the previous one, within the
            // selector's bounds. Each change raises ValueChanged, which reloads the grid.
            if (e.Delta > 0 && numericUpDown14.Value < numericUpDown14.Maximum)
                numericUpDown14.Value ++;
            if (e.Delta < 0 && numericUpDown14.Value > numericUpDown14.Minimum)
                numericUpDown14.Value --;
        }

        private void refreshVydajMat()
        {
            int PanelR = 0;
            if (dGVVydajMat.Controls.OfType<HScrollBar>().First().Visible)
                PanelR = dGVVydajMat.Controls.OfType<HScrollBar>().First().Height;
            int a = dGVVydajMat.ColumnHeadersHeight;
            // A header reported shorter than 25 px is counted as 47 px, so the page size is not
            // overestimated.
            if (a < 25) a = 47;
            // Rows per page are the grid's free height divided by 22 px per row. The free height
            // leaves out the header, a visible horizontal scrollbar and 2 px. The division is
            // integer, so Floor has no further effect. Example: height 500, header 47, no
            // scrollbar gives (500 - 47 - 0 - 2) / 22 = 451 / 22 = 20 rows.
            classSQL.intPocetNaStranu = Convert.ToInt32(Math.Floor((double)((dGVVydajMat.Height - a - PanelR - 2) / 22)));

            // The selected row's IDCPOBJ is read before DataSource is replaced below, and is then
            // passed to setDGV. No selection stores 0.
            if (dGVVydajMat.SelectedRows.Count > 0)
                classUser.IndexVydajMat = Convert.ToInt32(dGVVydajMat[dGVVydajMat.Columns["IDCPOBJ"].Index, dGVVydajMat.SelectedRows[0].Index].Value.ToString());
            else
                classUser.IndexVydajMat = 0;

            string Sort;
            string filterCol = "";
            // The OR group starts with a fixed status, so it is never empty when no box is
            // checked. Each checked box adds its own Text as one more accepted status. Every
            // control in groupBox21 is cast to CheckBox, so groupBox21 must hold only check boxes.
            string kde = " AND(`StatusDopytu` = 'Prázdna hodnota'";
            foreach (CheckBox cb in groupBox21.Controls)
            {
                if (cb.Checked)
                    kde = kde + " OR `StatusDopytu` = '" + cb.Text + "'";
            }
            kde += ")";
            Sort = "";
            // If neither radio button is checked, no ORDER BY is added.
            if (radioButton7.Checked) Sort = " ORDER BY `DatumPotvrdeny` DESC, `Zakaznik` ASC, `DatumPrijatiaOBJ` DESC";
            if (radioButton6.Checked) Sort = " ORDER BY `ZakCislo` DESC";
            // The column filter applies only when VydajMatColorIndex is above 0, so column 0 and
            // the value -1 never filter. INSTR > 0 matches the escaped text anywhere inside the
            // chosen column.
            if (VydajMatColorIndex > 0) filterCol = " AND INSTR(`" + dGVVydajMat.Columns[VydajMatColorIndex].Name + "`, '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(textBox17.Text) + "')>0 ";
            string Prikaz = "SELECT * FROM `drarivel`.`pohladvyroba` WHERE (TypDopytu = 'Objednávka' OR TypDopytu = 'Objednávka do kontraktu')" + kde + filterCol + Sort + ";";

            DataTable DatTab = new DataTable();
            // Page n starts at offset (n - 1) * page size. Page 3 at 20 rows per page starts at
            // record 40.
            int Start = Convert.ToInt32(numericUpDown14.Value) * classSQL.intPocetNaStranu - classSQL.intPocetNaStranu;
            classSQL.SQL(Prikaz, Start, classSQL.intPocetNaStranu, out DatTab);
            dGVVydajMat.DataSource = DatTab;


            // The page count is the total divided by the page size, rounded up, and never less
            // than 1. That keeps the page selector's Maximum from reaching 0. Example: 41 records
            // at 20 per page gives 3 pages.
            int pocetStran = Convert.ToInt32(Math.Ceiling((double)classSQL.intCelkovyPocetZazanmov / (double)classSQL.intPocetNaStranu));
            if (pocetStran < 1) pocetStran = 1;
            label22.Text = numericUpDown14.Value.ToString() + "/" + pocetStran.ToString();
            numericUpDown14.Maximum = pocetStran;
            dataGVSetColumnSortMode(dGVVydajMat, DataGridViewColumnSortMode.NotSortable);
            setDGV(dGVVydajMat, classUser.IndexVydajMat, textBox17);
        }

        private void rBVydMatNezadane_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }
        private void rBVydMatVsetky_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void dGVVydajMat_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
        private void SaveClosePanel(object sender, EventArgs e)
        {
            // The row values are read before refreshVydajMat rebinds the grid, since eRowIndex
            // refers to the rows that were shown when the panel opened.
            int IDVyr = Convert.ToInt32(dGVVydajMat.Rows[eRowIndex].Cells["IDVyroba"].Value);
            int IDDopyt = Convert.ToInt32(dGVVydajMat.Rows[eRowIndex].Cells["IDDopyt"].Value);
            string StatusDopytu = dGVVydajMat.Rows[eRowIndex].Cells["StatusDopytu"].Value.ToString();
            string Prikaz = "UPDATE `drarivel`.`tabvyroba` SET `PocetVydkusov`=" + lpocet.ToString() + ", `DatumVydMat` = DATE(NOW()) WHERE  `IDVyroba`=" + IDVyr.ToString() + ";";
            classSQL.SQL(Prikaz);
            Prikaz = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`= 'Vo výrobe' WHERE  `IDCPOBJ`=" + IDDopyt.ToString() + ";";
            // Only an order still marked 'Zaradená do výroby' moves to 'Vo výrobe'. Later edits
            // change just the count and the date.
            if (StatusDopytu == "Zaradená do výroby") classSQL.SQL(Prikaz);
            refreshVydajMat();
            lButton.Click -= new EventHandler(SaveClosePanel);
            this.Controls.Remove(pPocetKusov);
            bool_ZobrazVstupPreVydMat = false;

        }
        private void dGVVydajMat_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            classUser.IndexVydajMat = e.RowIndex;
            if (e.RowIndex != -1)
            {
                // A single click opens the count panel only for orders not yet in production.
                // Double click covers 'Vo výrobe'. The flag keeps a second panel from opening.
                if (dGVVydajMat.Columns[e.ColumnIndex].Name == "PocetVydKusov" &&
                    dGVVydajMat.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Zaradená do výroby" &&
                    !bool_ZobrazVstupPreVydMat)
                {
                    eRowIndex = e.RowIndex;
                    bool_ZobrazVstupPreVydMat = true;
                    ZobrazVstupPreVydMat(e.RowIndex);
                }
            }
        }

        private void dGVVydajMat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (dGVVydajMat.Columns[e.ColumnIndex].Name == "PocetVydKusov" &&
                    dGVVydajMat.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Vo výrobe" &&
                    !bool_ZobrazVstupPreVydMat)
                {
                    eRowIndex = e.RowIndex;
                    bool_ZobrazVstupPreVydMat = true;
                    ZobrazVstupPreVydMat(e.RowIndex);
                }
            }
        }

        private void dGVVydajMat_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click opens the panel on any data row, whatever its column or status.
                if (e.RowIndex != -1 && !bool_ZobrazVstupPreVydMat) // Mono: CellClick na pravom tlačidle už panel otvoril
                {
                    eRowIndex = e.RowIndex;
                    bool_ZobrazVstupPreVydMat = true;
                    ZobrazVstupPreVydMat(e.RowIndex);
                }
            }
        }

        private void ZobrazVstupPreVydMat(int eRI)
        {
            Label lPocetZVw = new Label();
            lPocetZVw.AutoSize = true;
            lPocetZVw.Text = "Počet pre: " + dGVVydajMat.Rows[eRI].Cells["ZakCislo"].Value.ToString();
            lPocetZVw.TextAlign = ContentAlignment.MiddleCenter;
            lPocetZVw.Location = new Point(0, 0);

            TextBox tbPocetKusov = new TextBox();
            tbPocetKusov.Size = new Size(lPocetZVw.Size.Width + 47, 20);
            tbPocetKusov.Location = new Point(1, lPocetZVw.Size.Height - 7);
            // TextChanged is attached before Text is set, so lpocet already holds the prefilled
            // count if the user saves without typing. If both cells are empty, Text stays empty,
            // no event fires, and lpocet keeps its previous value.
            tbPocetKusov.TextChanged += new System.EventHandler(ltext);
            // An empty issued count is prefilled with the count sent to production.
            if (dGVVydajMat.Rows[eRI].Cells["PocetVydKusov"].Value.ToString() == "")
                tbPocetKusov.Text = dGVVydajMat.Rows[eRI].Cells["PocetDoVyroby"].Value.ToString();
            else
                tbPocetKusov.Text = dGVVydajMat.Rows[eRI].Cells["PocetVydKusov"].Value.ToString();
            tbPocetKusov.KeyPress += new KeyPressEventHandler(ltextkeypress);

            lButton = new Button();
            lButton.Size = new Size(100, 38);
            lButton.Location = new Point(lPocetZVw.Size.Width + 48, 0);
            lButton.Text = "Uložiť počet";

            pPocetKusov = new Panel();
            pPocetKusov.Size = new Size(250, 40);
            pPocetKusov.BorderStyle = BorderStyle.FixedSingle;
            pPocetKusov.Name = "pPocetKusov";
            //Location
            int x = 0;
            int y = 0;
            // The panel opens at the cursor and is flipped to the cursor's left or top when it
            // would come within 50 px of the form's right edge or 70 px of its bottom. Example:
            // form width 1900, cursor X 1700: 1700 + 250 + 50 = 2000 > 1900, so x = 1450.
            if (Control.MousePosition.X + pPocetKusov.Width + 50 > this.Width) x = Control.MousePosition.X - pPocetKusov.Width; else x = Control.MousePosition.X;
            if (Control.MousePosition.Y + pPocetKusov.Height + 70 > this.Height) y = Control.MousePosition.Y - pPocetKusov.Height; else y = Control.MousePosition.Y;

            // The final position is shifted 10 px left and 25 px up from the computed point.
            pPocetKusov.Location = new Point(x - 10, y - 25);

            pPocetKusov.Controls.Add(lPocetZVw);
            pPocetKusov.Controls.Add(tbPocetKusov);
            pPocetKusov.Controls.Add(lButton);
            this.Controls.Add(pPocetKusov);
            tbPocetKusov.Focus();
            lButton.Click += new EventHandler(SaveClosePanel);
            pPocetKusov.Leave += new System.EventHandler(pPocetKusov_Leave);
            pPocetKusov.BringToFront();

        }

        private void pPocetKusov_Leave(object sender, EventArgs e)
        {
            lButton.Click -= new System.EventHandler(SaveClosePanel);
            pPocetKusov.Leave -= new System.EventHandler(pPocetKusov_Leave);
            bool_ZobrazVstupPreVydMat = false;
            this.Controls.Remove(pPocetKusov);
        }

        private void dGVVydajMat_MouseDown(object sender, MouseEventArgs e)
        {
            xClickPos = e.X;
            yClickPos = e.Y;
        }

        private void ltextkeypress(object sender, KeyPressEventArgs e)
        {
            int lpocet;
            // The key is accepted only if the current text with the key appended still parses as
            // an int. Backspace (8) is always accepted. A lone minus sign and digits past
            // int.MaxValue are rejected. The check assumes typing at the end and does not apply to
            // pasted text.
            if (!int.TryParse(((TextBox)sender).Text + e.KeyChar.ToString(), out lpocet) && (e.KeyChar != 8)) e.KeyChar = '\0';
        }

        private void ltext(Object sender, EventArgs e)
        {
            TextBox tB = sender as TextBox;
            if (tB.Text != "")
                int.TryParse(tB.Text, out lpocet); // vložený text nemusí byť číslo: 0
            else
                lpocet = 0;
        }

        private void dGVVydajMat_Paint(object sender, PaintEventArgs e)
        {
            // This runs on every paint, so headers and visibility are reapplied after each rebind.
            // Every column named here must be present in the view's result, or the lookup fails.
            dGVVydajMat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVVydajMat.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVVydajMat.Columns["TypDopytu"].HeaderText = "Typ dopytu";
            dGVVydajMat.Columns["TypDopytu"].Visible = false;
            dGVVydajMat.Columns["StatusDopytu"].HeaderText = "Status dopytu";
            dGVVydajMat.Columns["ZakCislo"].HeaderText = "Zákazkové číslo";
            dGVVydajMat.Columns["NazovKontraktu"].Visible = false;
            dGVVydajMat.Columns["CisloOBJ"].HeaderText = "Číslo dopytu";
            dGVVydajMat.Columns["CisloOBJ"].Visible = false;
            dGVVydajMat.Columns["Material"].HeaderText = "Materiál";
            dGVVydajMat.Columns["UpravaMaterialu"].HeaderText = "Úprava materiálu";
            dGVVydajMat.Columns["DatumPrijatiaOBJ"].Visible = false;
            dGVVydajMat.Columns["Zakaznik"].HeaderText = "Zákazník";
            dGVVydajMat.Columns["IDVyrobok"].Visible = false;
            dGVVydajMat.Columns["PoznamkaOBJ"].HeaderText = "Poznámka";
            dGVVydajMat.Columns["PocetDoVyroby"].HeaderText = "Počet kusov do výroby";
            dGVVydajMat.Columns["CenaOBJ"].Visible = false;
            dGVVydajMat.Columns["IDUsers"].Visible = false;
            dGVVydajMat.Columns["IDCPOBJ"].Visible = false;
            dGVVydajMat.Columns["DatumPrijatiaDoVyr"].HeaderText = "Dátum prijatia do výroby";
            dGVVydajMat.Columns["DatumPrijatiaDoVyr"].Visible = false;
            dGVVydajMat.Columns["DatumVydMat"].HeaderText = "Dátum vydania materiálu";
            dGVVydajMat.Columns["PocetVydKusov"].HeaderText = "Počet vydaných kusov";
            dGVVydajMat.Columns["DatumOdosNaKontr"].Visible = false;
            dGVVydajMat.Columns["IDDopyt"].Visible = false;
            dGVVydajMat.Columns["IDVyroba"].Visible = false;
            dGVVydajMat.Columns["NazovVyrobku"].Visible = false;
            if (button94.Text == "Zobrazenie (min)")
            {
                dGVVydajMat.Columns["SpojeneRozmery"].Visible = true;
                dGVVydajMat.Columns["PoznamkaOBJ"].Visible = true;
                dGVVydajMat.Columns["DatumVydMat"].Visible = true;
                dGVVydajMat.Columns["DatumPotvrdeny"].Visible = true;
            }
            else
            {
                dGVVydajMat.Columns["SpojeneRozmery"].Visible = false;
                dGVVydajMat.Columns["PoznamkaOBJ"].Visible = false;
                dGVVydajMat.Columns["DatumVydMat"].Visible = false;
                dGVVydajMat.Columns["DatumPotvrdeny"].Visible = false;
            }
            if (VydajMatColorIndex != -1) dGVVydajMat.Columns[VydajMatColorIndex].DefaultCellStyle.BackColor = Color.GreenYellow; // Mono vytvára stĺpce pri každom naviazaní znova
       
            dGVVydajMat.AutoResizeColumns();
        }

        private void tabPage3_Leave(object sender, EventArgs e)
        {

        }

        #endregion

        private void button62_Click(object sender, EventArgs e)
        {
            if (!panel19.Visible) panel19.Visible = true;
            else panel19.Visible = false;
        }

        private void numericUpDown14_ValueChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void panel20_Click(object sender, EventArgs e)
        {
            // Each assignment that changes a value can raise that control's own handler and
            // another reload.
            textBox17.Text = "";
            checkBox39.Checked = false;
            checkBox38.Checked = false;
            checkBox37.Checked = false;
            checkBox29.Checked = true;
            checkBox28.Checked = false;
            checkBox27.Checked = false;
            checkBox26.Checked = false;
            checkBox25.Checked = false;
        }

        private void textBox16_TextChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void textBox17_TextChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void dGVVydajMat_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (VydajMatColorIndex != e.ColumnIndex && VydajMatColorIndex != -1)
                dGVVydajMat.Columns[VydajMatColorIndex].DefaultCellStyle.BackColor = Color.Empty;
            if (dGVVydajMat.Columns[e.ColumnIndex].DefaultCellStyle.BackColor == System.Drawing.Color.Empty)
            {
                dGVVydajMat.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.GreenYellow;
                // VydajMatColorIndex is set before the search text is cleared. Clearing raises
                // TextChanged, which refreshes with the new column. Clicking the highlighted
                // column again removes the filter.
                VydajMatColorIndex = e.ColumnIndex;
                textBox17.Text = "";
                textBox17.Enabled = true;
            }
            else
            {
                dGVVydajMat.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                VydajMatColorIndex = -1;
                textBox17.Text = "";
                textBox17.Enabled = false;
            }
            dGVVydajMat.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }

        private void checkBox29_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void checkBox39_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void checkBox38_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void checkBox37_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }

        private void checkBox28_CheckedChanged(object sender, EventArgs e)
        {
            refreshVydajMat();
        }
    }
}
