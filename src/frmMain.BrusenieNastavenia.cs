/*
 * Handles the grinding-records tabs and the user-administration tab of the main form. The grinding
 * handlers change rows of `tab-evidenciabruseni`: they move a row between statuses, raise, lower
 * or overwrite its grind count, and edit its note. Each change is a single UPDATE built as a
 * string and sent through classSQL.SQL, followed by refreshEvidenciuBruseni to reload the grids. A
 * right-click on any of four grids opens a floating note editor that shares state through the
 * fields intBrusenieIndex, PoznamkaText, pBruseniePoznamka, lBrusenieButton and
 * bool_ZobrazVstupBruseniePoznamka. The user tab turns twenty-one check boxes into an
 * access-rights value shown in label225 and saves it with the other user fields to tabusers.
 */
using GMap.NET.MapProviders;
using MonthCalendar;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sends every row selected in dataGridView19 back to production. Each row gets status 'Vo
        /// výrobe', today's date and its grind count plus one, with one UPDATE per row. The grids
        /// are reloaded once, after the loop. With no rows selected the loop does nothing, but the
        /// refresh still runs.
        /// </summary>
        private void button183_Click(object sender, EventArgs e)
        {
            int id = 0;
            int pocet = 0;
            for (int i = 0; i < dataGridView19.SelectedRows.Count; i++)
            {
                id = Convert.ToInt32(dataGridView19.SelectedRows[i].Cells["Index brusenie"].Value.ToString());
                // The new count comes from the value shown in the grid cell, not from the
                // database. For example, a cell showing 3 is written back as 4.
                pocet = Convert.ToInt32(dataGridView19.SelectedRows[i].Cells["Počet brúsení"].Value.ToString()) + 1;
                string sql = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Vo výrobe', `Dátum` = DATE(NOW()), `Počet brúsení` = " + pocet.ToString() + " where `Index brusenie` = " + id.ToString() + ";";
                classSQL.SQL(sql);
            }
            refreshEvidenciuBruseni();
        }

        /// <summary>
        /// Lowers the grind count of the first selected row in dataGridView21 by one, for example
        /// from 2 to 1. dataGridView21_SelectionChanged disables this button when the count shown
        /// is 0 or more than one row is selected.
        /// </summary>
        private void button190_Click(object sender, EventArgs e)
        {
            if (dataGridView21.SelectedRows.Count != 0)
            {
                int id = Convert.ToInt32(dataGridView21.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
                int pocet = Convert.ToInt32(dataGridView21.SelectedRows[0].Cells["Počet brúsení"].Value.ToString()) - 1;
                string sql = "update `drarivel`.`tab-evidenciabruseni` SET `Počet brúsení` = " + pocet.ToString() + " where `Index brusenie` = " + id.ToString() + ";";
                classSQL.SQL(sql);
                refreshEvidenciuBruseni();
            }
        }

        private void dataGridView21_SelectionChanged(object sender, EventArgs e)
        {
            // The button is enabled only when exactly one row is selected and its count is not 0,
            // or when nothing is selected. The empty case is caught by the Count check in
            // button190_Click.
            if (dataGridView21.SelectedRows.Count > 1 || (dataGridView21.SelectedRows.Count != 0 &&
                Convert.ToInt32(dataGridView21.SelectedRows[0].Cells["Počet brúsení"].Value.ToString()) == 0))
            {
                button190.Enabled = false;
            }
            else
            {
                button190.Enabled = true;
            }
        }

        private void dataGridView19_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView20_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView22_SelectionChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Toggles the count editor panel71, but only while exactly one row is selected; otherwise
        /// it forces the panel closed. panel71_VisibleChanged depends on this, because it reads
        /// SelectedRows[0] without a check.
        /// </summary>
        private void button193_Click(object sender, EventArgs e)
        {
            if (dataGridView21.SelectedRows.Count == 1)
            {
                if (!panel71.Visible)
                    panel71.Visible = true;
                else
                    panel71.Visible = false;
            }
            else
                panel71.Visible = false;
        }

        /// <summary>
        /// Closes the count editor and clears textBox44 without writing anything.
        /// </summary>
        private void button191_Click(object sender, EventArgs e)
        {
            panel71.Visible = false;
            textBox44.Clear();
        }

        /// <summary>
        /// Runs on every show and hide, but does work only when the panel becomes visible. It
        /// copies the selected row's current count into label213 for reference and moves focus to
        /// the save button.
        /// </summary>
        private void panel71_VisibleChanged(object sender, EventArgs e)
        {
            if (panel71.Visible)
            {
                label213.Text = dataGridView21.SelectedRows[0].Cells["Počet brúsení"].Value.ToString();
                textBox40.Text = "";
                button192.Focus();
            }
        }

        private void textBox44_KeyPress(object sender, KeyPressEventArgs e)
        {
            int hodnota;
            // Builds the text as it would be after this key and drops the key unless that text
            // parses as an int; backspace (8) is always allowed. For example, "12" plus 'a' gives
            // "12a", which fails, so the key is dropped, while "12" plus '3' gives 123, which is
            // kept. A leading '-' on its own also fails to parse, so it is blocked.
            if ((!int.TryParse(textBox44.Text + e.KeyChar.ToString(), out hodnota) && (e.KeyChar != 8)))
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Enables button192 only for an integer above zero. When the box becomes empty, the outer
        /// check skips the body and the button keeps its previous state.
        /// </summary>
        private void textBox44_TextChanged(object sender, EventArgs e)
        {
            if (textBox44.Text != "")
            {
                if (int.TryParse(textBox44.Text, out int pocet) && pocet > 0)
                    button192.Enabled = true;
                else
                    button192.Enabled = false;
            }
        }

        /// <summary>
        /// Overwrites the grind count of the first selected row in dataGridView21 with the typed
        /// value. If the text does not parse, no UPDATE is sent, but the panel is still closed, the
        /// box cleared and the grids reloaded.
        /// </summary>
        private void button192_Click(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(dataGridView21.SelectedRows[0].Cells["Index brusenie"].Value.ToString());

            int pocet;
            if (int.TryParse(textBox44.Text, out pocet))
            {
                string sql = "update `drarivel`.`tab-evidenciabruseni` SET `Počet brúsení` = " + pocet.ToString() + " where `Index brusenie` = " + id.ToString() + ";";
                classSQL.SQL(sql);
            }
            panel71.Visible = false;
            textBox44.Clear();
            refreshEvidenciuBruseni();
        }

        private void button195_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A right-click on a data row opens the note editor for that row; RowIndex -1 is the
        /// header row. The row's id and current note are copied into the shared fields before the
        /// editor is built. While an editor is already open, the flag makes further right-clicks do
        /// nothing.
        /// </summary>
        private void dataGridView20_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    if (!bool_ZobrazVstupBruseniePoznamka)
                    {
                        intBrusenieIndex = Convert.ToInt32(dataGridView20.Rows[e.RowIndex].Cells["Index brusenie"].Value);
                        PoznamkaText = dataGridView20.Rows[e.RowIndex].Cells["Poznámka"].Value.ToString();
                        bool_ZobrazVstupBruseniePoznamka = true;
                        ZobrazVstupBruseniePoznamka();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the note editor in code each time it opens: a 253x24 bordered panel holding a
        /// 150-wide text box at the left and a 100-wide save button next to it. It places the panel
        /// near the mouse and shifts it left or up when the panel plus a margin would run past the
        /// form's width or height. For example, with the mouse at X=900 on a 1100-wide form,
        /// 900+253+50=1203, which exceeds 1100, so x becomes 647 and the panel's left edge 637.
        /// MousePosition is in screen coordinates and is compared with the form's size.
        /// </summary>
        private void ZobrazVstupBruseniePoznamka()
        {
            TextBox textBox_Poznamka = new TextBox();
            textBox_Poznamka.Size = new Size(150, 20);
            textBox_Poznamka.Location = new Point(1, 1);
            textBox_Poznamka.Text = PoznamkaText;
            // Every edit is copied into PoznamkaText, and the save handler writes that field
            // rather than reading the text box.
            textBox_Poznamka.TextChanged += new EventHandler(lTextBoxPoznamkaChanged);
            lBrusenieButton = new System.Windows.Forms.Button();
            lBrusenieButton.Size = new Size(100, 22);
            lBrusenieButton.Location = new Point(151, 0);
            lBrusenieButton.Text = "Uložiť poznámku";
            pBruseniePoznamka = new Panel();
            pBruseniePoznamka.Size = new Size(253, 24);

            pBruseniePoznamka.BorderStyle = BorderStyle.FixedSingle;
            pBruseniePoznamka.Name = "pBruseniePoznamka";
            int x = 0;
            int y = 0;
            if (System.Windows.Forms.Control.MousePosition.X + pBruseniePoznamka.Width + 50 > this.Width)
                x = System.Windows.Forms.Control.MousePosition.X - pBruseniePoznamka.Width;
            else
                x = System.Windows.Forms.Control.MousePosition.X;

            if (System.Windows.Forms.Control.MousePosition.Y + pBruseniePoznamka.Height + 70 > this.Height)
                y = System.Windows.Forms.Control.MousePosition.Y - pBruseniePoznamka.Height;
            else
                y = System.Windows.Forms.Control.MousePosition.Y;

            // The -10/-25 offset places the panel slightly up and to the left of the computed
            // point.
            pBruseniePoznamka.Location = new Point(x - 10, y - 25);
            pBruseniePoznamka.Controls.Add(lBrusenieButton);
            pBruseniePoznamka.Controls.Add(textBox_Poznamka);
            this.Controls.Add(pBruseniePoznamka);
            lBrusenieButton.Focus();
            lBrusenieButton.Click += new EventHandler(SaveClosePanelBruseniePoznamka);
            // Leave fires when focus moves out of the panel. That closes the editor without
            // saving.
            pBruseniePoznamka.Leave += new EventHandler(pBruseniePoznamka_Leave);
            pBruseniePoznamka.BringToFront();

        }

        /// <summary>
        /// Closes the note editor without saving. It detaches both handlers, clears the open flag
        /// so another right-click can open an editor, and removes the panel from the form.
        /// PoznamkaText keeps the discarded text until the next right-click overwrites it.
        /// </summary>
        private void pBruseniePoznamka_Leave(object sender, EventArgs e)
        {
            // Removing a new delegate for the same method on the same instance detaches the one
            // attached in ZobrazVstupBruseniePoznamka, because delegates compare by target and
            // method.
            lBrusenieButton.Click -= new EventHandler(SaveClosePanelBruseniePoznamka);
            pBruseniePoznamka.Leave -= new EventHandler(pBruseniePoznamka_Leave);
            bool_ZobrazVstupBruseniePoznamka = false;
            this.Controls.Remove(pBruseniePoznamka);
        }

        /// <summary>
        /// Saves PoznamkaText as the note of the row captured at right-click time. The text is
        /// escaped with MySqlHelper.EscapeString, and a null value is written as an empty note. The
        /// handler then clears the text, detaches the Click handler, removes the panel, clears the
        /// open flag and reloads the grids.
        /// </summary>
        private void SaveClosePanelBruseniePoznamka(object sender, EventArgs e)
        {
            string sql = "update `drarivel`.`tab-evidenciabruseni` SET `Poznámka` = '" + MySqlHelper.EscapeString(PoznamkaText ?? "") + "' where `Index brusenie` = " + intBrusenieIndex.ToString() + ";";

            classSQL.SQL(sql);
            PoznamkaText = "";
            lBrusenieButton.Click -= new EventHandler(SaveClosePanelBruseniePoznamka);
            this.Controls.Remove(pBruseniePoznamka);
            bool_ZobrazVstupBruseniePoznamka = false;
            refreshEvidenciuBruseni();
        }

        /// <summary>
        /// Copies the edited text into PoznamkaText; an empty box stores "".
        /// </summary>
        private void lTextBoxPoznamkaChanged(object sender, EventArgs e)
        {
            TextBox txt = (sender as TextBox);
            if (txt.Text != "")
                PoznamkaText = txt.Text;
            else
                PoznamkaText = "";
        }

        private void dataGridView19_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    if (!bool_ZobrazVstupBruseniePoznamka)
                    {
                        intBrusenieIndex = Convert.ToInt32(dataGridView19.Rows[e.RowIndex].Cells["Index brusenie"].Value);
                        PoznamkaText = dataGridView19.Rows[e.RowIndex].Cells["Poznámka"].Value.ToString();
                        bool_ZobrazVstupBruseniePoznamka = true;
                        ZobrazVstupBruseniePoznamka();
                    }
                }
            }
        }

        private void dataGridView21_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    if (!bool_ZobrazVstupBruseniePoznamka)
                    {
                        intBrusenieIndex = Convert.ToInt32(dataGridView21.Rows[e.RowIndex].Cells["Index brusenie"].Value);
                        PoznamkaText = dataGridView21.Rows[e.RowIndex].Cells["Poznámka"].Value.ToString();
                        bool_ZobrazVstupBruseniePoznamka = true;
                        ZobrazVstupBruseniePoznamka();
                    }
                }
            }
        }

        private void dataGridView22_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    if (!bool_ZobrazVstupBruseniePoznamka)
                    {
                        intBrusenieIndex = Convert.ToInt32(dataGridView22.Rows[e.RowIndex].Cells["Index brusenie"].Value);
                        PoznamkaText = dataGridView22.Rows[e.RowIndex].Cells["Poznámka"].Value.ToString();
                        bool_ZobrazVstupBruseniePoznamka = true;
                        ZobrazVstupBruseniePoznamka();
                    }
                }
            }
        }

        private void dataGridView19_CellMouseClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Reads the twenty-one access check boxes into an array and passes it to convertToBinary,
        /// then passes that result to convertToInt. The number is shown in label225, and
        /// button195_Click_1 writes that label into `PristupovePrava`. The array follows the fixed
        /// order listed here, not the numeric order of the control names.
        /// </summary>
        private void refreshPristup()
        {
            bool[] list = {
            checkBox74.Checked, checkBox75.Checked, checkBox76.Checked, checkBox79.Checked,
            checkBox78.Checked, checkBox77.Checked, checkBox82.Checked, checkBox81.Checked,
            checkBox80.Checked, checkBox85.Checked, checkBox84.Checked, checkBox83.Checked,
            checkBox88.Checked, checkBox87.Checked, checkBox86.Checked, checkBox94.Checked,
            checkBox93.Checked, checkBox92.Checked, checkBox91.Checked, checkBox90.Checked, checkBox89.Checked};
            label225.Text = convertToInt(convertToBinary(list));
        }

        /// <summary>
        /// Each of these Click handlers only recalculates the value. Click fires after a CheckBox
        /// has toggled Checked, so the value already includes the new state.
        /// </summary>
        private void checkBox75_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox76_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox79_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox78_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox77_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox82_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox81_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox80_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox85_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox84_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox83_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox88_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox87_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox86_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox94_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox93_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox92_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox91_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox90_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox89_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        private void checkBox74_Click(object sender, EventArgs e)
        {
            refreshPristup();
        }

        /// <summary>
        /// Toggles the user's state label between "Aktívny" and "Neaktívny" and colours the panel
        /// to match. The label text itself is what is saved as `Status`.
        /// </summary>
        private void label222_Click(object sender, EventArgs e)
        {
            if (label222.Text == "Neaktívny")
            {
                label222.Text = "Aktívny";
                panel73.BackColor = Color.MintCream;
            }
            else
            {
                label222.Text = "Neaktívny";
                panel73.BackColor = Color.MistyRose;
            }
        }

        /// <summary>
        /// Toggles the role label. Any text other than "Administratíva", including the first value
        /// set, becomes "Administratíva".
        /// </summary>
        private void label223_Click(object sender, EventArgs e)
        {
            if (label223.Text == "Administratíva")
                label223.Text = "Výroba";
            else
                label223.Text = "Administratíva";
        }

        /// <summary>
        /// Saves the edits for the user selected in dataGridView2 and does nothing when no row is
        /// selected. It first sets the logged-in user (classUser.ID) to Offline and then updates
        /// the selected user. If both are the same user, the second statement replaces OnlineStatus
        /// with the text of label221. Afterwards the user list is reloaded through
        /// btnObnovit_Click.
        /// </summary>
        private void button195_Click_1(object sender, EventArgs e)
        {
            if (dataGridView2.SelectedRows.Count == 0) return;
            classSQL.SQL("UPDATE `drarivel`.`tabusers` SET `OnlineStatus`='Offline' WHERE  `IDUsers`=" + classUser.ID.ToString() + ";");
            // The closing quote of each text value is supplied by the next segment. When the
            // password segment is left out, "', `OnlineStatus`" closes `Titul`; when it is
            // present, it closes `Titul` and the following segment closes `Heslo`.
            // `PristupovePrava` is written without quotes because it is numeric.
            string sql = "UPDATE `drarivel`.`tabusers` SET `Meno` = '" + MySqlHelper.EscapeString(textBox46.Text) +
                "', `Priezvisko` = '" + MySqlHelper.EscapeString(textBox47.Text) +
                "', `Titul` = '" + MySqlHelper.EscapeString(textBox48.Text) +
                (textBox49.Text == "" ? "" : "', `Heslo` = '" + MySqlHelper.EscapeString(classGlobal.HashHesla(textBox49.Text))) + // prázdne pole: heslo sa nemení
                "', `OnlineStatus` = '" + MySqlHelper.EscapeString(label221.Text) +
                "', `PristupovePrava` = " + label225.Text +
                ", `Status` = '" + MySqlHelper.EscapeString(label222.Text) +
                "', `Zaradenie` = '" + MySqlHelper.EscapeString(label223.Text) +
                "' WHERE  `IDUsers` = " + dataGridView2.SelectedRows[0].Cells["IDUsers"].Value.ToString() + ";";

            classSQL.SQL(sql);
            btnObnovit_Click(null, null);
        }

        /// <summary>
        /// Enables button196 only when the text matches the code exactly. Any other text also locks
        /// groupBox1 and panel73 again, even if they were unlocked.
        /// </summary>
        private void textBox50_TextChanged(object sender, EventArgs e)
        {
            string Kod = "<ADMIN_UNLOCK_CODE>";
            if (textBox50.Text == Kod)
                button196.Enabled = true;
            else
            {
                button196.Enabled = false;
                groupBox1.Enabled = false;
                panel73.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles editing of the user tab. On the first unlock, if the user grid is still empty,
        /// it loads the list.
        /// </summary>
        private void button196_Click(object sender, EventArgs e)
        {
            if (!groupBox1.Enabled)
            {
                groupBox1.Enabled = true;
                panel73.Enabled = true;
                if (dataGridView2.RowCount == 0)
                    btnObnovit_Click(null, null);
            }
            else
            {
                groupBox1.Enabled = false;
                panel73.Enabled = false;
            }
        }

        /// <summary>
        /// Marks the first selected row in dataGridView22 as 'Na sklade' with the database server's
        /// current date. Unlike button183, it leaves the grind count unchanged.
        /// </summary>
        private void button197_Click(object sender, EventArgs e)
        {
            if (dataGridView22.SelectedRows.Count > 0)
            {
                int id = Convert.ToInt32(dataGridView22.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
                string sql = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Na sklade', `Dátum` = DATE(NOW()) where `Index brusenie` = " + id.ToString() + ";";
                classSQL.SQL(sql);
                refreshEvidenciuBruseni();
            }
        }

        /// <summary>
        /// Returns the first selected row in dataGridView22 to 'Vo výrobe' with today's date and
        /// does not change the grind count.
        /// </summary>
        private void button198_Click(object sender, EventArgs e)
        {
            if (dataGridView22.SelectedRows.Count > 0)
            {
                int id = Convert.ToInt32(dataGridView22.SelectedRows[0].Cells["Index brusenie"].Value.ToString());
                string sql = "update `drarivel`.`tab-evidenciabruseni` SET `Status` = 'Vo výrobe', `Dátum` = DATE(NOW()) where `Index brusenie` = " + id.ToString() + ";";
                classSQL.SQL(sql);
                refreshEvidenciuBruseni();
            }
        }

        /// <summary>
        /// Releases the designer components container only when called with disposing true, then
        /// lets the base Form release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
