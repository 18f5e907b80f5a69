/*
 * Drives several tabs of the main form. The first is an export view: the user picks a start
 * period, and a set of Coral/Beige labels chooses how many later periods are offered as the end
 * period. Six linked spinners define count ranges, and a Tag-held percentage threshold is applied
 * before `refreshZmetkovitostExport` is called. The second is a tool register: one table is loaded
 * and split by `Status` into four grids, and SQL updates move a row between statuses before the
 * register is reloaded. Other handlers decode a user's integer permission mask into checkboxes,
 * compute segment dimensions, and toggle panels. State is shared through control colours, `Tag`
 * values, `label210`, `ZiadankyColorIndex` and `rowIndex`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using System.Management;
using System.Security.Cryptography;
using System.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using MonthCalendar;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using GMap.NET.MapProviders;
using Drarivel.Properties;
using Microsoft.VisualBasic;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        
        /// <summary>
        /// Rebuilds the end-period list from the distinct `Obdobie` values at or after the chosen
        /// start, sorted ascending. The Coral label of the 158/159/160 group caps the list at 12, 1
        /// or 3 entries; label161 or no selection means no cap. An empty start disables the end
        /// controls and leaves the old items in place.
        /// </summary>
        private void setComboBoxDateTo()
        {
            if (comboBox17.Text != "")
            {
                label121.Enabled = true;
                comboBox18.Enabled = true;

                string limitText = "";
                // Only one label of the group is Coral at a time, because each click handler
                // resets the other three to Beige. The order of these checks therefore never
                // decides between two selections.
                if (label158.BackColor == Color.Coral) limitText = "limit 1";
                else if (label160.BackColor == Color.Coral) limitText = "limit 3";
                else if (label159.BackColor == Color.Coral) limitText = "limit 12";
                else limitText = "";

                // The start value is escaped before it is embedded. `limitText` follows ORDER BY,
                // so with label160 selected only the start period and the next two are offered,
                // since the comparison is `>=`.
                string sqll = "(select distinct `Obdobie` from `pohladzmetkovitost-export` where `Obdobie` >= '" + MySqlHelper.EscapeString(comboBox17.Text) + "' order by `Obdobie` " + limitText + ");";
                DataTable dt = new DataTable();
                classSQL.SQL(sqll, out dt);
                // The list and the text are cleared first, so no stale period from an earlier
                // start survives the refill.
                comboBox18.Items.Clear();
                comboBox18.Text = "";
                foreach (DataRow dr in dt.Rows) comboBox18.Items.Add(dr["Obdobie"].ToString());
            }
            else
            {
                label121.Enabled = false;
                comboBox18.Enabled = false;
            }
        }

        /// <summary>
        /// On hover, the panel shows the arrow for the direction the next click will move its left
        /// edge. A true Tag (collapsed) shows the left arrow, and a false Tag shows the right
        /// arrow; a null Tag reads as false.
        /// </summary>
        private void panel67_MouseEnter(object sender, EventArgs e)
        {
            panel67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            if (Convert.ToBoolean(panel67.Tag)) panel67.BackgroundImage = Properties.Resources.Arrow_left;
            else panel67.BackgroundImage = Properties.Resources.Arrow_right;
        }
        /// <summary>
        /// The border and arrow are removed only in the collapsed state, so the expanded panel
        /// keeps showing its right arrow after the mouse leaves.
        /// </summary>
        private void panel67_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(panel67.Tag) == true)
            {
                panel67.BorderStyle = System.Windows.Forms.BorderStyle.None;
                panel67.BackgroundImage = null;
            }
        }
        /// <summary>
        /// Moving X and changing Width by the same 100 px in opposite directions keeps the right
        /// edge fixed, so the panel grows or shrinks toward the left. Tag records which state it is
        /// now in.
        /// </summary>
        private void panel67_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(panel67.Tag) == true)
            {
                panel67.Tag = false;
                panel67.Location = new System.Drawing.Point(panel67.Location.X - 100, panel67.Location.Y);
                panel67.Size = new System.Drawing.Size(panel67.Size.Width + 100, panel67.Size.Height);

                panel67.BackgroundImage = Properties.Resources.Arrow_right;
            }
            else
            {
                panel67.Location = new System.Drawing.Point(panel67.Location.X + 100, panel67.Location.Y);
                panel67.Size = new System.Drawing.Size(panel67.Size.Width - 100, panel67.Size.Height);
                panel67.BackgroundImage = Properties.Resources.Arrow_left;

                panel67.Tag = true;
            }
        }


        /// <summary>
        /// Spinners 31 to 36 are ascending boundaries. Each handler pushes its neighbours'
        /// Minimum/Maximum so every boundary stays strictly between its neighbours, then relabels
        /// the ranges. For example, 5 and 10 give "1 - 5" and "6 - 10". Raising a neighbour's
        /// Minimum above its Value moves that Value up and fires its own handler, so one change can
        /// cascade through several refreshes.
        /// </summary>
        private void numericUpDown31_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown32.Minimum = numericUpDown31.Value + 1;
            label148.Text = "1 - " + numericUpDown31.Value.ToString();
            label149.Text = (1 + numericUpDown31.Value).ToString() + " - " + numericUpDown32.Value.ToString();

            refreshZmetkovitostExport();
        }

        private void numericUpDown32_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown31.Maximum = numericUpDown32.Value - 1;
            numericUpDown33.Minimum = numericUpDown32.Value + 1;
            label149.Text = (1 + numericUpDown31.Value).ToString() + " - " + numericUpDown32.Value.ToString();
            label150.Text = (1 + numericUpDown32.Value).ToString() + " - " + numericUpDown33.Value.ToString();

            refreshZmetkovitostExport();
        }

        private void numericUpDown33_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown32.Maximum = numericUpDown33.Value - 1;
            numericUpDown34.Minimum = numericUpDown33.Value + 1;
            label150.Text = (1 + numericUpDown32.Value).ToString() + " - " + numericUpDown33.Value.ToString();
            label151.Text = (1 + numericUpDown33.Value).ToString() + " - " + numericUpDown34.Value.ToString();

            refreshZmetkovitostExport();
        }

        private void numericUpDown34_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown33.Maximum = numericUpDown34.Value - 1;
            numericUpDown35.Minimum = numericUpDown34.Value + 1;
            label151.Text = (1 + numericUpDown33.Value).ToString() + " - " + numericUpDown34.Value.ToString();
            label152.Text = (1 + numericUpDown34.Value).ToString() + " - " + numericUpDown35.Value.ToString();

            refreshZmetkovitostExport();
        }

        private void numericUpDown35_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown34.Maximum = numericUpDown35.Value - 1;
            numericUpDown36.Minimum = numericUpDown35.Value + 1;
            label152.Text = (1 + numericUpDown34.Value).ToString() + " - " + numericUpDown35.Value.ToString();
            label153.Text = (1 + numericUpDown35.Value).ToString() + " - " + numericUpDown36.Value.ToString();

            refreshZmetkovitostExport();
        }

        private void numericUpDown36_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown35.Maximum = numericUpDown36.Value - 1;
            label153.Text = (1 + numericUpDown35.Value).ToString() + " - " + numericUpDown36.Value.ToString();
            // The last range has no upper boundary, so it is shown as open-ended.
            label154.Text = (1 + numericUpDown36.Value).ToString() + " - ∞";

            refreshZmetkovitostExport();
        }

        /// <summary>
        /// Labels 158 to 161 act as a radio group. A click selects only a Beige label, but the
        /// end-period list is rebuilt even when the clicked label was already selected.
        /// </summary>
        private void label158_Click(object sender, EventArgs e)
        {
            if (label158.BackColor == Color.Beige)
            {
                label158.BackColor = Color.Coral;
                label159.BackColor = Color.Beige;
                label160.BackColor = Color.Beige;
                label161.BackColor = Color.Beige;
            }

            setComboBoxDateTo();
        }

        private void label159_Click(object sender, EventArgs e)
        {
            if (label159.BackColor == Color.Beige)
            {
                label159.BackColor = Color.Coral;
                label158.BackColor = Color.Beige;
                label160.BackColor = Color.Beige;
                label161.BackColor = Color.Beige;
            }

            setComboBoxDateTo();
        }

        private void label160_Click(object sender, EventArgs e)
        {
            if (label160.BackColor == Color.Beige)
            {
                label160.BackColor = Color.Coral;
                label159.BackColor = Color.Beige;
                label158.BackColor = Color.Beige;
                label161.BackColor = Color.Beige;
            }

            setComboBoxDateTo();
        }

        private void label161_Click(object sender, EventArgs e)
        {
            if (label161.BackColor == Color.Beige)
            {
                label161.BackColor = Color.Coral;
                label159.BackColor = Color.Beige;
                label160.BackColor = Color.Beige;
                label158.BackColor = Color.Beige;
            }

            setComboBoxDateTo();
        }

        /// <summary>
        /// Labels 122 to 125 form a second radio group. The chosen threshold expression is kept in
        /// `dataGridView18.Tag`, and a refresh happens only when the selection actually changes.
        /// </summary>
        private void label122_Click(object sender, EventArgs e)
        {
            if (label122.BackColor == Color.Beige)
            {
                label122.BackColor = Color.Coral;
                label123.BackColor = Color.Beige;
                label124.BackColor = Color.Beige;
                label125.BackColor = Color.Beige;

                dataGridView18.Tag = "Percento >=0";
                refreshZmetkovitostExport();
            }
        }

        private void label123_Click(object sender, EventArgs e)
        {
            if (label123.BackColor == Color.Beige)
            {
                label123.BackColor = Color.Coral;
                label122.BackColor = Color.Beige;
                label124.BackColor = Color.Beige;
                label125.BackColor = Color.Beige;

                dataGridView18.Tag = "Percento >=10";
                refreshZmetkovitostExport();
            }
        }

        private void label124_Click(object sender, EventArgs e)
        {
            if (label124.BackColor == Color.Beige)
            {
                label124.BackColor = Color.Coral;
                label123.BackColor = Color.Beige;
                label122.BackColor = Color.Beige;
                label125.BackColor = Color.Beige;

                dataGridView18.Tag = "Percento >=25";
                refreshZmetkovitostExport();
            }
        }

        private void label125_Click(object sender, EventArgs e)
        {
            if (label125.BackColor == Color.Beige)
            {
                label125.BackColor = Color.Coral;
                label123.BackColor = Color.Beige;
                label124.BackColor = Color.Beige;
                label122.BackColor = Color.Beige;

                dataGridView18.Tag = "Percento >=50";
                refreshZmetkovitostExport();
            }
        }

        private void button176_Click(object sender, EventArgs e)
        {
            refreshZmetkovitostExport();
        }

        /// <summary>
        /// Runs only when the new source has rows. It hides every column and then shows four by
        /// name, so the source must contain these column names. The hidden columns still hold
        /// values that the row-enter handler and the drawing button read.
        /// </summary>
        private void dataGridView18_DataSourceChanged(object sender, EventArgs e)
        {
            if (dataGridView18.Rows.Count > 0)
            {
                dataGridView18.SuspendLayout();
                dataGridView18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView18.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                foreach (DataGridViewColumn cc in dataGridView18.Columns) cc.Visible = false;

                dataGridView18.Columns["Zákazkové číslo"].Visible = true;
                dataGridView18.Columns["Počet vydaných kusov"].Visible = true;
                dataGridView18.Columns["PocetZmatkov"].Visible = true;
                dataGridView18.Columns["Percento"].Visible = true;

                dataGridView18.Columns["Zákazkové číslo"].HeaderText = "Zákazkové číslo";
                dataGridView18.Columns["Počet vydaných kusov"].HeaderText = "Vydané kusy";
                dataGridView18.Columns["PocetZmatkov"].HeaderText = "Zmätky";
                dataGridView18.Columns["Percento"].HeaderText = "Percento";

                dataGridView18.Columns["Zákazkové číslo"].Width = 77;
                dataGridView18.Columns["Počet vydaných kusov"].Width = 77;
                dataGridView18.Columns["PocetZmatkov"].Width = 76;
                dataGridView18.Columns["Percento"].Width = 76;

                classGlobal.RowColor(dataGridView18, -1);
                dataGridView18.ResumeLayout();
            }
        }

        private void button179_Click(object sender, EventArgs e)
        {
            // Opens the drawing dialog for the first selected row, using the hidden `Zákazník` and
            // `IDVyrobok` columns. A row must be selected and `IDVyrobok` must parse as an
            // integer.
            Form frmShowVykres = new frmShowVykres(dataGridView18.SelectedRows[0].Cells["Zákazník"].Value.ToString(), Convert.ToInt32(dataGridView18.SelectedRows[0].Cells["IDVyrobok"].Value.ToString()));
            frmShowVykres.ShowDialog();
            frmShowVykres.Dispose();
        }

        private void button102_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Fills the detail labels from the hidden columns of the entered row (`e.RowIndex`), but
        /// only while the grid reports a selection.
        /// </summary>
        private void dataGridView18_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView18.SelectedRows.Count > 0)
            {
                label176.Text = dataGridView18.Rows[e.RowIndex].Cells["Zákazník"].Value.ToString();
                label178.Text = dataGridView18.Rows[e.RowIndex].Cells["Spojené rozmery"].Value.ToString();
                label180.Text = dataGridView18.Rows[e.RowIndex].Cells["Materiál"].Value.ToString() + "+" + dataGridView18.Rows[e.RowIndex].Cells["Úprava materiálu"].Value.ToString();
                label162.Text = dataGridView18.Rows[e.RowIndex].Cells["Rezanie"].Value.ToString();
                label163.Text = dataGridView18.Rows[e.RowIndex].Cells["Klasika"].Value.ToString();
                label164.Text = dataGridView18.Rows[e.RowIndex].Cells["Impregnacia"].Value.ToString();
                label165.Text = dataGridView18.Rows[e.RowIndex].Cells["CNC"].Value.ToString();
                label166.Text = dataGridView18.Rows[e.RowIndex].Cells["KontrolaLapovanie"].Value.ToString();
                label167.Text = dataGridView18.Rows[e.RowIndex].Cells["ChybyMaterialu"].Value.ToString();
            }
        }

        /// <summary>
        /// Row index -1 is the header row. Only the header of the column stored in
        /// `NacenovanieColorIndex` is filled yellow-green and then has its content drawn over it;
        /// setting Handled suppresses the default header painting.
        /// </summary>
        private void dataGridView7_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.RowIndex == -1)
            {
				if (e.ColumnIndex == NacenovanieColorIndex)
                {
                    using (Brush gridBrush = new SolidBrush(Color.YellowGreen))
                    {
                        e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                        e.PaintContent(e.ClipBounds);
                        e.Handled = true;
                    }

                }
            }
        }

        /// <summary>
        /// A header click toggles the search column. With none chosen, the click picks this column
        /// and enables the search box; with one chosen, any header click clears it. Clearing
        /// `textBox38` fires its TextChanged and so reloads the list, and the new `label174` text
        /// recolours the label.
        /// </summary>
        private void dataGridView16_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (ZiadankyColorIndex != -1)
            {
                ZiadankyColorIndex = -1;
                textBox38.Text = "";
                label174.Text = "Stĺpec nevybraný";
                textBox38.Enabled = false;
            }
            else
            {
                ZiadankyColorIndex = e.ColumnIndex;
                textBox38.Text = "";
                label174.Text = dataGridView16.Columns[e.ColumnIndex].Name;
                textBox38.Enabled = true;

            }
            dataGridView16.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }

        /// <summary>
        /// Every edit of the search text reloads the list.
        /// </summary>
        private void textBox38_TextChanged(object sender, EventArgs e)
        {
            refreshZiadanky();
        }

        /// <summary>
        /// The two placeholder texts mean no column is chosen and get the default colour. Any real
        /// column name marks the label Coral.
        /// </summary>
        private void label174_TextChanged(object sender, EventArgs e)
        {
            if (label174.Text == "Stĺpec nevybraný" || label174.Text == "Stĺpec") label174.BackColor = System.Drawing.Color.Empty;
            else label174.BackColor = System.Drawing.Color.Coral;
        }

        /// <summary>
        /// Rights are checked each time the tab is selected. Missing rights disable panel49 or
        /// panel50, and this handler never re-enables them.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabPage19"])
            {
                if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-schvalit")) panel49.Enabled = false;
                if (!classGlobal.PristupovePrava(classUser.ID, "Ziadanka-operacie")) panel50.Enabled = false;
                refreshZiadanky();
            }
        }

        /// <summary>
        /// The exchange dialog is modal, so both stock lists are reloaded only after it closes.
        /// </summary>
        private void button180_Click(object sender, EventArgs e)
        {
            Form frn = new frmInventarnaVymena();
            frn.ShowDialog();
            frn.Dispose();
            refreshSkladPrijem();
            refreshSkladVydaj();
        }

        private void button181_Click(object sender, EventArgs e)
        {
            Form frn = new frmVybratTypVyhodnotenia();
            frn.Text = "Naceňovanie - vyhodnocovanie";
            frn.ShowDialog();
            frn.Dispose();
        }

        /// <summary>
        /// Shrinks panel68 to 36×35 px and places it 45 px from the form's right edge; the height
        /// position is unchanged.
        /// </summary>
        private void label182_Click(object sender, EventArgs e)
        {
            panel68.Size = new System.Drawing.Size(36, 35);
            panel68.Location = new System.Drawing.Point(this.Size.Width - 45, panel68.Location.Y);
        }

        private void numericUpDown37_ValueChanged(object sender, EventArgs e)
        {
            refreshSegment(numericUpDown37.Value, numericUpDown38.Value, numericUpDown39.Value);
        }

        /// <summary>
        /// alfa = π/n3, y1 = n1·sin(alfa), y2 = n1/2 − (n2/2)·cos(alfa), each rounded to three
        /// decimals. For example, n1=100, n2=80, n3=6 gives alfa=π/6, so y1 = 100·0.5 = 50 and y2 =
        /// 50 − 40·0.8660 = 15.359.
        /// </summary>
        private void refreshSegment(decimal _n1, decimal _n2, decimal _n3)
        {
            decimal y1 = 0, y2 = 0;
            double alfa = (Math.PI) / (double)_n3;
            y1 = Math.Round(Convert.ToDecimal((double)_n1 * Math.Sin(alfa)), 3);
            y2 = Math.Round((_n1 / 2) - Convert.ToDecimal(((double)_n2 / 2) * Math.Cos(alfa)), 3);

            label188.Text = y1.ToString();
            label190.Text = y2.ToString();
        }

        private void numericUpDown38_ValueChanged(object sender, EventArgs e)
        {
            refreshSegment(numericUpDown37.Value, numericUpDown38.Value, numericUpDown39.Value);
        }

        private void numericUpDown39_ValueChanged(object sender, EventArgs e)
        {
            refreshSegment(numericUpDown37.Value, numericUpDown38.Value, numericUpDown39.Value);
        }

        private void numericUpDown40_ValueChanged(object sender, EventArgs e)
        {
            // The value is stored on `classUser` as an integer for later use; fractional spinner
            // values are rounded by `Convert.ToInt32`.
            classUser.LimitSqlPrikazu = Convert.ToInt32(numericUpDown40.Value);
        }

        /// <summary>
        /// Flips `grboxFormulare` between enabled and disabled. This button can be clicked only
        /// while `textBox45` holds the expected text.
        /// </summary>
        private void button194_Click(object sender, EventArgs e)
        {
            if (!grboxFormulare.Enabled) grboxFormulare.Enabled = true;
            else grboxFormulare.Enabled = false;
        }

        /// <summary>
        /// The group box can stay enabled only while the box text equals the literal "3". Any other
        /// text disables both the button and the group.
        /// </summary>
        private void textBox45_TextChanged(object sender, EventArgs e)
        {
            string zadane = "3";
            if (textBox45.Text == zadane) button194.Enabled = true;
            else
            {
                button194.Enabled = false;
                grboxFormulare.Enabled = false;
            }
        }

        /// <summary>
        /// Clicks on the header (row -1) are ignored. Otherwise the edit fields and status labels
        /// are loaded from the clicked row, and the panel is tinted by status. A status other than
        /// the two tested values keeps the previous tint.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            dataGridView2.ClearSelection(); dataGridView2.Rows[e.RowIndex].Selected = true; // Mono vyvolá CellClick skôr, ako označí kliknutý riadok (riadok na pozícii zdroja dát neoznačí vôbec)
            textBox46.Text = dataGridView2.SelectedRows[0].Cells["Meno"].Value.ToString();
            textBox47.Text = dataGridView2.SelectedRows[0].Cells["Priezvisko"].Value.ToString();
            textBox48.Text = dataGridView2.SelectedRows[0].Cells["Titul"].Value.ToString();
            textBox49.Text = ""; // heslo sa nezobrazuje, prázdne pole ho pri uložení nemení

            label221.Text = dataGridView2.SelectedRows[0].Cells["OnlineStatus"].Value.ToString();
            label222.Text = dataGridView2.SelectedRows[0].Cells["Status"].Value.ToString();
            label223.Text = dataGridView2.SelectedRows[0].Cells["Zaradenie"].Value.ToString();
            label225.Text = dataGridView2.SelectedRows[0].Cells["PristupovePrava"].Value.ToString();
            if (dataGridView2.SelectedRows[0].Cells["Status"].Value.ToString() == "Aktívny") panel73.BackColor = System.Drawing.Color.MintCream;
            if (dataGridView2.SelectedRows[0].Cells["Status"].Value.ToString() == "Neaktívny") panel73.BackColor = System.Drawing.Color.MistyRose;

            // Turns the permission number just shown in `label225` into the checkbox states.
            converToBoolArray(label225.Text);
            // The selected row's index is kept in the shared `rowIndex` field.
            rowIndex = dataGridView2.SelectedRows[0].Index;
        }


        /// <summary>
        /// `ToBin` yields 20 characters, most significant bit first, so `arr[19]` is bit 0
        /// (`checkBox74`) and `arr[0]` is bit 19 (`checkBox90`). For example, "5" checks
        /// `checkBox74` and `checkBox76`. Bit 20 is read directly by mask, and higher bits are
        /// ignored. Non-numeric text throws from `Convert.ToInt32`.
        /// </summary>
        private void converToBoolArray(string text)
        {
            
            string binaryString = ToBin(Convert.ToInt32(text), 20);

            bool[] arr = binaryString.Select(c => c == '1').ToArray();

            checkBox74.Checked = arr[19];
            checkBox75.Checked = arr[18];
            checkBox76.Checked = arr[17];
            checkBox79.Checked = arr[16];
            checkBox78.Checked = arr[15];
            checkBox77.Checked = arr[14];
            checkBox82.Checked = arr[13];
            checkBox81.Checked = arr[12];
            checkBox80.Checked = arr[11];
            checkBox85.Checked = arr[10];
            checkBox84.Checked = arr[9];
            checkBox83.Checked = arr[8];
            checkBox88.Checked = arr[7];
            checkBox87.Checked = arr[6];
            checkBox86.Checked = arr[5];
            checkBox94.Checked = arr[4];
            checkBox93.Checked = arr[3];
            checkBox92.Checked = arr[2];
            checkBox91.Checked = arr[1];
            checkBox90.Checked = arr[0];

            checkBox89.Checked = (Convert.ToInt32(text) & (1 << 20)) != 0;
        }

        /// <summary>
        /// Writes the array in reverse, so element 0 becomes the last (least significant)
        /// character. For example, {true,false,true,true} gives "1101", which `convertToInt` turns
        /// into "13".
        /// </summary>
        private string convertToBinary(bool[] array)
        {
            byte[] bits = array.Select(x => x ? (byte)1 : (byte)0).ToArray();

            string str = "";
            for (int i = bits.Length - 1; i > -1; i--)
            {
                str = str + bits[i].ToString();
            }
            return str;


        }

        /// <summary>
        /// Parses a base-2 string. Characters other than 0/1, or more than 32 digits, make
        /// `Convert.ToInt32` throw.
        /// </summary>
        private string convertToInt(string binaryString)
        {
            return Convert.ToInt32(binaryString, 2).ToString();
        }

        /// <summary>
        /// Recurses on value&gt;&gt;1 so the higher bits come first, always producing exactly `len`
        /// characters; bits above `len` are dropped. ToBin(5,4) → ToBin(2,3)+'1' → ToBin(1,2)+"01"
        /// → "0"+"101" = "0101". At len 1 the null prefix concatenates as empty.
        /// </summary>
        public static string ToBin(int value, int len)
        {
            return (len > 1 ? ToBin(value >> 1, len - 1) : null) + "01"[value & 1];
        }

        private void button186_Click(object sender, EventArgs e)
        {
            Form ff = new frmPridatNastrojeDoSkladu();
            ff.ShowDialog();
            ff.Dispose();
            // The modal add dialog has closed by this point, so the reload shows the newly added
            // tools.
            refreshEvidenciuBruseni();
        }

        private void tabPage20_Enter(object sender, EventArgs e)
        {
            refreshEvidenciuBruseni();
        }

        /// <summary>
        /// Reads the whole table once and builds four DataViews over the same DataTable. Each view
        /// keeps one `Status` value and the rows whose `Typ` contains that tab's filter text. Each
        /// view is then bound to its grid, and the action buttons are enabled according to which
        /// grids have rows.
        /// </summary>
        private void refreshEvidenciuBruseni()
        {
            //nacitanie cez sql do datatable
            DataTable dt = new DataTable();
            string sqll = "select * from `drarivel`.`tab-evidenciabruseni`";
            classSQL.SQL(sqll, out dt);


            //rozdelenie pomocou roznych filtrovani
            DataView na_sklade = new DataView(dt);
            DataView na_brusenii = new DataView(dt);
            DataView vo_vyrobe = new DataView(dt);
            DataView zo_skladu = new DataView(dt);

            // Single quotes are doubled for the filter's string literal, and [ ] * % are wrapped
            // in brackets so LIKE matches them literally. For example, "A*B" becomes "A[*]B".
            string vyraz = "Status = 'Na sklade' AND Typ LIKE '%" + System.Text.RegularExpressions.Regex.Replace(textBox39.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "%'";
            na_sklade.RowFilter = vyraz;

            string vyraz2 = "Status = 'Na brúsení' AND Typ LIKE '%" + System.Text.RegularExpressions.Regex.Replace(textBox41.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "%'";
            na_brusenii.RowFilter = vyraz2;
            // Only the count of tools currently on grinding is shown.
            label211.Text = na_brusenii.Count.ToString();

            string vyraz3 = "Status = 'Vo výrobe' AND Typ LIKE '%" + System.Text.RegularExpressions.Regex.Replace(textBox43.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "%'";
            vo_vyrobe.RowFilter = vyraz3;

            string vyraz4 = "Status = 'Vyradený' AND Typ LIKE '%" + System.Text.RegularExpressions.Regex.Replace(textBox42.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "%'";
            zo_skladu.RowFilter = vyraz4;

            //zobrazenie v dgv
            dataGridView20.DataSource = na_sklade;
            dataGridView19.DataSource = na_brusenii;
            dataGridView21.DataSource = vo_vyrobe;
            dataGridView22.DataSource = zo_skladu;


            //tlacidla obsadenosti
            if (dataGridView21.Rows.Count == 0)
            {
                button182.Enabled = false;
                button185.Enabled = false;
            }
            else
            {
                button182.Enabled = true;
                button185.Enabled = true;
            }
            if (dataGridView20.Rows.Count == 0)
            {
                button184.Enabled = false;
                button189.Enabled = false;
            }
            else
            {
                button184.Enabled = true;
                button189.Enabled = true;
            }
            if (dataGridView19.Rows.Count == 0) button183.Enabled = false;
            else button183.Enabled = true;

            // `button190` is disabled when more than one production row is selected, or when the
            // first selected row has a grinding count of 0.
            if (dataGridView21.SelectedRows.Count > 1 || ((dataGridView21.SelectedRows.Count != 0) && (Convert.ToInt32(dataGridView21.SelectedRows[0].Cells["Počet brúsení"].Value.ToString()) == 0))) button190.Enabled = false;
            else button190.Enabled = true;
        }

        /// <summary>
        /// Formatting is reapplied on every paint, but only once a data source is bound.
        /// </summary>
        private void dataGridView19_Paint(object sender, PaintEventArgs e)
        {
            if (dataGridView19.DataSource != null)
                formatDGV(dataGridView19);
            
        }

        /// <summary>
        /// Hides the index, production-date and status columns and sets fixed widths, so every grid
        /// passed in must contain these column names.
        /// </summary>
        private void formatDGV(DataGridView dgv)
        {
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //uprava sirok bunkiek
            dgv.Columns["Index brusenie"].Visible = false;
            dgv.Columns["Dátum zaradenia do výroby"].Visible = false;
            dgv.Columns["Status"].Visible = false;

            dgv.Columns["Číslo nástroja"].Width = 62;
            dgv.Columns["Typ"].Width = 190;
            dgv.Columns["Počet brúsení"].Width = 60;
            dgv.Columns["Dátum"].Width = 70;
            dgv.Columns["Poznámka"].Width = 165;
        }

        private void dataGridView20_Paint(object sender, PaintEventArgs e)
        {
            if (dataGridView20.DataSource != null)
                formatDGV(dataGridView20);
        }

        private void dataGridView22_Paint(object sender, PaintEventArgs e)
        {
            if (dataGridView22.DataSource != null)
                formatDGV(dataGridView22);
        }

        /// <summary>
        /// Unlike `formatDGV`, this keeps the production-date column visible and gives the note
        /// column more width.
        /// </summary>
        private void dataGridView21_Paint(object sender, PaintEventArgs e)
        {
            dataGridView21.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView21.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //uprava sirok bunkiek
            dataGridView21.Columns["Index brusenie"].Visible = false;
            dataGridView21.Columns["Status"].Visible = false;

            dataGridView21.Columns["Číslo nástroja"].Width = 62;
            dataGridView21.Columns["Typ"].Width = 190;
            dataGridView21.Columns["Počet brúsení"].Width = 60;
            dataGridView21.Columns["Dátum"].Width = 70;
            dataGridView21.Columns["Poznámka"].Width = 365;
            dataGridView21.Columns["Dátum zaradenia do výroby"].Width = 70;
            
        }

        private void dataGridView19_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView19.SelectedRows.Count > 0) infoNastroja(dataGridView19.Rows[e.RowIndex]);
        }

        /// <summary>
        /// Empty cells (a DBNull converts to "") clear the date labels. Otherwise dates are
        /// reformatted as yyyy-MM-dd, and the other labels copy the cell text.
        /// </summary>
        private void infoNastroja(DataGridViewRow dgvr)
        {
            DateTime date = new DateTime(); DateTime date2 = new DateTime();
            string sablona = "yyyy-MM-dd";
            if (dgvr.Cells["Dátum zaradenia do výroby"].Value.ToString() != "")
            {
                date2 = Convert.ToDateTime(dgvr.Cells["Dátum zaradenia do výroby"].Value.ToString());
                label207.Text = date2.ToString(sablona);
            }
            else label207.Text = "";

            if (dgvr.Cells["Dátum"].Value.ToString() != "")
            {
                date = Convert.ToDateTime(dgvr.Cells["Dátum"].Value.ToString());
                label205.Text = date.ToString(sablona);
            }
            else label205.Text = "";
            label197.Text = dgvr.Cells["Číslo nástroja"].Value.ToString();
            label199.Text = dgvr.Cells["Typ"].Value.ToString();
            label201.Text = dgvr.Cells["Počet brúsení"].Value.ToString();
            label203.Text = dgvr.Cells["Status"].Value.ToString();
            label209.Text = dgvr.Cells["Poznámka"].Value.ToString();
        }

        private void dataGridView20_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView20.SelectedRows.Count > 0) infoNastroja(dataGridView20.Rows[e.RowIndex]);
        }

        private void dataGridView22_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView22.SelectedRows.Count > 0) infoNastroja(dataGridView22.Rows[e.RowIndex]);
        }

        private void dataGridView21_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView21.SelectedRows.Count > 0) infoNastroja(dataGridView21.Rows[e.RowIndex]);
        }

        /// <summary>
        /// A stock tool that already has a number goes straight to production with today's date and
        /// keeps its number. Without a number, the click toggles `panel70` so a new number can be
        /// assigned.
        /// </summary>
        private void button184_Click(object sender, EventArgs e)
        {
            if (dataGridView20.SelectedRows[0].Cells["Číslo nástroja"].Value.ToString() != "")
            {
                int index = Convert.ToInt32(dataGridView20.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
                string sqll1 = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Vo výrobe', `Dátum zaradenia do výroby` = DATE(NOW()), `Číslo nástroja` = " + dataGridView20.SelectedRows[0].Cells["Číslo nástroja"] .Value.ToString()+ " where `Index brusenie` = " + index + ";";
                classSQL.SQL(sqll1);
                refreshEvidenciuBruseni();
            }
            else
            {
                if(!panel70.Visible) panel70.Visible = true;
                else panel70.Visible = false;
            }
        }

        private void button188_Click(object sender, EventArgs e)
        {
            // Cancel hides the numbering panel and clears the proposed number.
            panel70.Visible = false;
            textBox40.Clear();
        }

        private void button187_Click(object sender, EventArgs e)
        {
            int cisloNastroja;
            // Text that is not an integer leaves everything as it is.
            if (!int.TryParse(textBox40.Text, out cisloNastroja)) return;
            int index = Convert.ToInt32(dataGridView20.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
            // Moves the selected stock row to production under the typed number, then hides the
            // panel and reloads.
            string sqll1 = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Vo výrobe', `Dátum zaradenia do výroby` = DATE(NOW()), `Číslo nástroja` = " + cisloNastroja + " where `Index brusenie` = " + index + ";";
            classSQL.SQL(sqll1);
            panel70.Visible = false;
            refreshEvidenciuBruseni();
        }

        /// <summary>
        /// When the panel is shown, the highest tool number of the same `Typ` (0 if none) goes into
        /// `label210` and max+1 is proposed. For example, max 7 proposes 8.
        /// </summary>
        private void panel70_VisibleChanged(object sender, EventArgs e)
        {
            if (panel70.Visible)
            {
                //vybratie max cisla nastroja 
                string typ = dataGridView20.SelectedRows[0].Cells["Typ"].Value.ToString();
                string sqll = "select ifnull(max(`Číslo nástroja`),0) as `Max` from `tab-evidenciabruseni` where `Typ` = '" + MySqlHelper.EscapeString(typ) + "';";

                string x;
                classSQL.SQL(sqll, out x);
                label210.Text = x;
                textBox40.Text = (1 + Convert.ToInt32(x)).ToString();
                button187.Focus();
            }
        }

        private void textBox40_KeyPress(object sender, KeyPressEventArgs e)
        {
            int x;
            // The key is tested as if appended at the end of the text, whatever the caret
            // position. Any key that would not leave an integer is dropped, except backspace (8).
            if (int.TryParse((textBox40.Text + e.KeyChar.ToString()), out x) == false) // try to parse
            {
                if (e.KeyChar != 8) e.KeyChar = '\0'; // ignore the unwanted character
            }
        }

        private void textBox40_TextChanged(object sender, EventArgs e)
        {
            if (textBox40.Text != "")
            {
                // Confirm is enabled only for exactly `label210`+1. An empty box leaves the
                // button's previous state unchanged.
                if (int.TryParse(textBox40.Text, out int cislo) && cislo - Convert.ToInt32(label210.Text) == 1) button187.Enabled = true;
                else button187.Enabled = false;
            }
        }

        /// <summary>
        /// Each keystroke in any of the four type filters reloads the whole table from the
        /// database.
        /// </summary>
        private void textBox39_TextChanged(object sender, EventArgs e)
        {
            refreshEvidenciuBruseni();
        }

        private void textBox43_TextChanged(object sender, EventArgs e)
        {
            refreshEvidenciuBruseni();
        }

        private void textBox42_TextChanged(object sender, EventArgs e)
        {
            refreshEvidenciuBruseni();
        }

        private void textBox41_TextChanged(object sender, EventArgs e)
        {
            refreshEvidenciuBruseni();
        }

        private void button189_Click(object sender, EventArgs e)
        {
            // After confirmation, the selected stock row becomes 'Vyradený' and its `Dátum` is set
            // to today.
            if (MessageBox.Show("Naozaj vyradiť nástroj zo skladu?", "Vyradiť nástroj??", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int index = Convert.ToInt32(dataGridView20.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
                string sqll1 = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Vyradený', `Dátum` = DATE(NOW()) where `Index brusenie` = " + index + ";";
                classSQL.SQL(sqll1);
                refreshEvidenciuBruseni();
            }
        }

        private void button185_Click(object sender, EventArgs e)
        {
            // Same retirement as for stock, but for the selected production row; the prompt names
            // its tool number.
            if (MessageBox.Show("Naozaj vyradiť nástroj číslo "+ dataGridView21.SelectedRows[0].Cells["Číslo nástroja"].Value.ToString() +" z výroby?", "Vyradiť nástroj??", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int index = Convert.ToInt32(dataGridView21.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
                string sqll1 = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Vyradený', `Dátum` = DATE(NOW()) where `Index brusenie` = " + index + ";";
                classSQL.SQL(sqll1);
                refreshEvidenciuBruseni();
            }
        }

        /// <summary>
        /// Sends every selected production row to grinding with one UPDATE per row, and reloads the
        /// register only once after all updates.
        /// </summary>
        private void button182_Click(object sender, EventArgs e)
        {
            int index = 0;
            for (int i = 0; i < dataGridView21.SelectedRows.Count; i++)
            {
                index = Convert.ToInt32(dataGridView21.SelectedRows[i].Cells["Index brusenie"].Value.ToString());
                string sqll1 = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Na brúsení', `Dátum` = DATE(NOW()) where `Index brusenie` = " + index + ";";
                classSQL.SQL(sqll1);
            }
            refreshEvidenciuBruseni();
            
        }
    }
}
