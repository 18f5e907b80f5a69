/*
 * Handles the shipping grid of the main form. Right-clicking an order row opens a floating entry
 * panel, and right-clicking an eligible call-off row ships it at once. The panel's save writes
 * status, shipping and stock rows to MySQL through classSQL. ZobrazVstupExp builds the panel near
 * the cursor, ltextExp re-checks the counts and toggles the save button on every edit, and either
 * SaveClosePanelExp or the panel's Leave handler removes it. The click handler sets the shared
 * bool_ZobrazVstupExp and eRowIndex before the panel opens, the save reads eRowIndex, and both
 * closing paths clear the flag. Header highlighting for the product list and per-paint column
 * layout of the shipping grid live here too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Toggles one highlighted search column in the product list, with intIndexZV holding its
        /// index or -1 for none. Clicking a new header colours it and enables textBox6. Clicking
        /// the highlighted header again clears it, disables the box and reloads the list.
        /// </summary>
        private void dGVZoznamVyrobkov_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            classGlobal.SetRowColorBack(dGVZoznamVyrobkov);

            // Clears the previously highlighted column first, so at most one column is coloured;
            // the -1 check keeps Columns[-1] from being indexed.
            if (intIndexZV != e.ColumnIndex && intIndexZV != -1)
                dGVZoznamVyrobkov.Columns[intIndexZV].DefaultCellStyle.BackColor = Color.Empty;
            // The column's own back colour is the toggle state, with Empty meaning not selected.
            // Example: with intIndexZV = -1, clicking column 3 turns it GreenYellow and sets
            // intIndexZV = 3; clicking column 3 again empties it, sets -1 and refreshes the list.
            if (dGVZoznamVyrobkov.Columns[e.ColumnIndex].DefaultCellStyle.BackColor == Color.Empty)
            {
                //Change cell back color
                dGVZoznamVyrobkov.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.GreenYellow;
                intIndexZV = e.ColumnIndex;
                // The search text is cleared on both paths, so a filter typed for the old column
                // does not carry over to the new one.
                textBox6.Text = "";
                textBox6.Enabled = true;
            }
            else
            {
                dGVZoznamVyrobkov.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.Empty;
                intIndexZV = -1;
                textBox6.Text = "";
                textBox6.Enabled = false;
                refreshZoznamVyrobkov();
            }
            dGVZoznamVyrobkov.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
        }
        private void dGVExpedicia_MouseDown(object sender, MouseEventArgs e)
        {
            // Keeps the press coordinates, which are relative to the grid because they come from
            // the grid's MouseDown event.
            xClickPos = e.X;
            yClickPos = e.Y;
        }

        /// <summary>
        /// Any click selects the clicked row and stores its index in classUser.IndexExpedicia. A
        /// right-click on a data row branches on Typ dopytu and StatusDopytu. Orders at lapping or
        /// partly sent open the panel directly. Orders in an earlier status first ask for
        /// confirmation, ensure a production count, stamp production dates and then open the panel.
        /// A stock-issued call-off at lapping is shipped without the panel.
        /// </summary>
        private void dGVExpedicia_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            classUser.IndexExpedicia = e.RowIndex;
            dGVExpedicia.ClearSelection();
            // A header click gives RowIndex -1, so row 0 is selected instead; this relies on the
            // grid having at least one row.
            if (classUser.IndexExpedicia < 0)
                dGVExpedicia.Rows[0].Selected = true;
            else
                dGVExpedicia.Rows[classUser.IndexExpedicia].Selected = true;
            if (e.Button == MouseButtons.Right)
            {
                // bool_ZobrazVstupExp keeps a second panel from opening while one is shown. Only
                // SaveClosePanelExp and pPocetKusovExp_Leave reset it.
                if (e.RowIndex > -1 && bool_ZobrazVstupExp == false)
                {
                    // Cell values are compared through ToString, so a row whose type matches
                    // neither order string falls through to the call-off test.
                    if (dGVExpedicia.Rows[e.RowIndex].Cells["Typ dopytu"].Value.ToString() == "Objednávka" ||
                        dGVExpedicia.Rows[e.RowIndex].Cells["Typ dopytu"].Value.ToString() == "Objednávka do kontraktu")
                    {
                        if(dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Na lapovni" ||
                            dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Čiastočne odoslaná")                        
                        {
                            // eRowIndex is stored before the panel opens because SaveClosePanelExp
                            // later reads the row's IDs from it, not from the current selection.
                            eRowIndex = e.RowIndex;
                            bool_ZobrazVstupExp = true;
                            ZobrazVstupExp(e.RowIndex);
                        }
                        // These statuses are earlier than lapping, so shipping from here first
                        // asks the user and back-fills the production record.
                        if (dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Prijatá" ||
                            dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Zaradená do výroby" ||
                            dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Vo výrobe")
                        {
                            var odpoved = MessageBox.Show("Objednávka má status: " + dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString()+ ", Expedovať ?", "Upozornenie!", MessageBoxButtons.YesNo);
                            if (odpoved == DialogResult.Yes)
                            {
                                Int32 iNumKusDoVyroby = 0;
                                string s_Pocet = "";
                                bool bol_cancel = false;
                                Int32 iIDDopytu = Convert.ToInt32(dGVExpedicia.Rows[e.RowIndex].Cells["IDCPOBJ"].Value.ToString());
                                string sRes;
                                // Reads the already recorded issued-piece count for this inquiry.
                                // The code treats an empty result as no count and then prompts the
                                // user for one.
                                classSQL.SQL("SELECT `PocetVydKusov` FROM `drarivel`.`tabvyroba` WHERE `IDDopyt`=" + iIDDopytu.ToString() + ";", out sRes);
                                if (sRes != "") 
                                    iNumKusDoVyroby = Convert.ToInt32(sRes);
                                else
                                    do
                                    {
                                        // The prompt repeats until the input parses as an int.
                                        // Empty input sets bol_cancel, which ends the loop and
                                        // skips both the update and the panel. Example: "abc"
                                        // prompts again, while "12" gives iNumKusDoVyroby = 12.
                                        bol_cancel = false;
                                        s_Pocet = Microsoft.VisualBasic.Interaction.InputBox("Zadať počet kusov do výroby", "Zadať počet kusov do výroby", "");

                                        if (s_Pocet == "")
                                        {
                                            bol_cancel = true;
                                        }
                                    } while (int.TryParse(s_Pocet, out iNumKusDoVyroby) == false && !bol_cancel);
                                if (!bol_cancel)
                                {
                                    // Sets the production accept, material-issue and
                                    // sent-to-control dates to today in one update, together with
                                    // the piece count, so the production row is filled before
                                    // shipping continues.
                                    String s_Update_tabVyroba = @"UPDATE `drarivel`.`tabvyroba` SET `DatumPrijatiaDoVyr` = DATE(NOW()), 
																	`DatumVydMat` = DATE(NOW()),
																	`DatumOdosNaKontr` = DATE(NOW()),
																	`PocetVydKusov` =" + iNumKusDoVyroby.ToString()
                                                                                                   + " WHERE `IDDopyt`=" + iIDDopytu.ToString() + ";";

                                    classSQL.SQL(s_Update_tabVyroba);

                                    // Same steps as the lapping branch: remember the row and open
                                    // the entry panel.
                                    eRowIndex = e.RowIndex;
                                    bool_ZobrazVstupExp = true;
                                    ZobrazVstupExp(e.RowIndex);
                                }
                            }
                        }
                    }

                    else if(dGVExpedicia.Rows[e.RowIndex].Cells["Typ dopytu"].Value.ToString() == "Call Off"
                         && dGVExpedicia.Rows[e.RowIndex].Cells["Výdaj zo skladu"].Value.ToString() == "Vybavený"
                         && dGVExpedicia.Rows[e.RowIndex].Cells["StatusDopytu"].Value.ToString() == "Na lapovni")
                    {
                        // This call-off branch needs type "Call Off", "Výdaj zo skladu" equal to
                        // "Vybavený" and status "Na lapovni". Any other combination does nothing
                        // on right-click.
                        var odpoved = MessageBox.Show("Výrobky pre tento Call Off boli vyskladnené!, Expedovať Call Off?", "Upozornenie!", MessageBoxButtons.YesNo);
                        if (odpoved == DialogResult.Yes)
                        {
                            // The same status string is written to the call-off here and, if its
                            // contract is filled, to the contract row below.
                            string StatusKontraktu = "Odoslaný";
                            string sql = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`='"+ StatusKontraktu + "' WHERE  `IDCPOBJ`=" + dGVExpedicia.Rows[e.RowIndex].Cells["IDCPOBJ"].Value.ToString() + ";";
                            classSQL.SQL(sql);
                            /*ZAPIS DO EXPEDICIE*/
                            sql = "INSERT INTO `drarivel`.`tabexpedicia` (`IDDopyt`, `PocetVyrDobrychKusov`, `PocetOdoslanychKusov`, `PocetKusovNaSklad`, `DatumOperacie`) VALUES (" + dGVExpedicia.Rows[e.RowIndex].Cells["IDCPOBJ"].Value.ToString() + ", 0, " + dGVExpedicia.Rows[e.RowIndex].Cells["Počet zo skladu"].Value.ToString() + ", 0, DATE(NOW()) );";
                            // Records the shipment with zero good and zero stock pieces. The
                            // shipped count is the call-off's "Počet zo skladu" value.
                            classSQL.SQL(sql);

                            // Sums PocetZoSkladu over all sent call-offs with the same contract
                            // name. This includes the call-off updated just above, so that update
                            // must run first. IFNULL makes the sum 0 when nothing matches.
                            sql = @"SELECT IFNULL(SUM(`PocetZoSkladu`),0) FROM pohladdopyty WHERE `NazovKontraktu` = '" + MySqlHelper.EscapeString(dGVExpedicia.Rows[e.RowIndex].Cells["Kontrakt"].Value.ToString()) + 
                                                                                        @"' 
																						AND `StatusDopytu` = 'Odoslaný';";
                            string Odoslane;
                            classSQL.SQL(sql, out Odoslane);
                            // Finds the contract row itself: the row whose CisloObj equals the
                            // call-off's Kontrakt value and whose NazovKontraktu is empty.
                            sql = "SELECT IFNULL(`IDCPOBJ`,0) FROM pohladdopyty WHERE `CisloObj` = '" + MySqlHelper.EscapeString(dGVExpedicia.Rows[e.RowIndex].Cells["Kontrakt"].Value.ToString()) + "' AND `NazovKontraktu` = '';";
                            string iIDKontraktu;
                            classSQL.SQL(sql, out iIDKontraktu);
                            // Reads the contract's ordered piece count, which serves as the target
                            // for the check below.
                            sql = "SELECT IFNULL(`PocetKusov`,0) FROM pohladdopyty WHERE `IDCPOBJ` = '" + iIDKontraktu + "';";
                            string iPocetKontraktCounter;
                            classSQL.SQL(sql, out iPocetKontraktCounter);

                            // Example: a contract of 100 pieces, earlier call-offs sending 60 and
                            // this one sending 40 gives Odoslane = 100 ≥ 100, so the contract row
                            // is also marked sent and the user is told.
                            if (Convert.ToInt32(Odoslane) >= Convert.ToInt32(iPocetKontraktCounter))
                            {
                                sql = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`='" + StatusKontraktu + "' WHERE  `IDCPOBJ`=" + Convert.ToInt32(iIDKontraktu).ToString() + ";";
                                classSQL.SQL(sql);

                                MessageBox.Show("Požadovaný počet kusov (" + Convert.ToInt32(iPocetKontraktCounter) + ") bol dosiahnutý. Celkový počet odoslaných kusov do kontraktu je: " + Convert.ToInt32(Odoslane) + ". Status kontraktu bol zmenený na odoslaný!");
                            }
                            BeginInvoke(new Action(refreshExpedicia)); // Mono: DataGridView.OnMouseClick číta kliknutý riadok až po tejto obsluhe
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the entry panel with a date picker, boxes for good, sent and stock pieces, the
        /// complete/incomplete radio buttons and the save button. It places the panel near the
        /// cursor and adds it to the form. The stock label and box start hidden; ltextExp shows
        /// them when the two counts differ.
        /// </summary>
        private void ZobrazVstupExp(Int32 eRI)
        {
            lPocetKusNaSklad = new Label(); lTextKusNaSklad = new TextBox(); lTextBoxDobVyrKus = new TextBox(); lTextBoxOdoslKus = new TextBox(); // nové prvky pre každý panel ako pre prvý: Mono nevloží skrytý prvok do okna nového panelu a obsluhy by sa pridali znova
            /////////// DATUM
            dtpDatum = new DateTimePicker();
            // The picked date becomes DatumOperacie of the shipping row and DatumVytvorenia of any
            // stock row written on save.
            dtpDatum.Value = DateTime.Now;
            dtpDatum.Location = new System.Drawing.Point(1, 1);
            dtpDatum.Size = new System.Drawing.Size(160, 20);

            /////////Pocet dobre vyrobenych
            Label lPocDobVyrKusy = new Label();
            lPocDobVyrKusy.AutoSize = true;
            lPocDobVyrKusy.Text = "Počet dobre vyrobených kusov:";
            lPocDobVyrKusy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lPocDobVyrKusy.Location = new System.Drawing.Point(1, 25);

            lTextBoxDobVyrKus.Size = new System.Drawing.Size(160, 20);
            lTextBoxDobVyrKus.Text = "";
            lTextBoxDobVyrKus.Location = new System.Drawing.Point(1, 42);
            lTextBoxDobVyrKus.TextChanged += new EventHandler(ltextExp);
            lTextBoxDobVyrKus.KeyPress += new KeyPressEventHandler(ltextExpKeyPress);
            lTextBoxDobVyrKus.Enter += new EventHandler(tbEnter);
            lTextBoxDobVyrKus.Leave += new EventHandler(tbLeave);


            /////////Pocet odosielanych
            lPocetOdoslKus.AutoSize = true;
            // This label, the radio buttons and the save button are not created again here, so the
            // same instances move into each new panel.
            lPocetOdoslKus.Text = "Počet odosielaných kusov: ";
            lPocetOdoslKus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lPocetOdoslKus.Location = new System.Drawing.Point(1, 66);

            lTextBoxOdoslKus.Size = new System.Drawing.Size(160, 20);
            lTextBoxOdoslKus.Text = "";
            lTextBoxOdoslKus.Location = new System.Drawing.Point(1, 83);
            lTextBoxOdoslKus.TextChanged += new EventHandler(ltextExp);
            lTextBoxOdoslKus.KeyPress += new KeyPressEventHandler(ltextExpKeyPress);
            lTextBoxOdoslKus.Enter += new EventHandler(tbEnter);
            lTextBoxOdoslKus.Leave += new EventHandler(tbLeave);


            /////////Pocet kusov na sklad
            lPocetKusNaSklad.AutoSize = true;
            lPocetKusNaSklad.Text = "Počet kusov na sklad: ";
            lPocetKusNaSklad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lPocetKusNaSklad.Location = new System.Drawing.Point(1, 108);
            lPocetKusNaSklad.Visible = false;

            lTextKusNaSklad.Size = new System.Drawing.Size(160, 20);
            // The stock box starts at "0", which SaveClosePanelExp treats as no stock movement.
            lTextKusNaSklad.Text = "0";
            lTextKusNaSklad.Location = new System.Drawing.Point(1, 125);
            lTextKusNaSklad.TextChanged += new EventHandler(ltextExp);
            lTextKusNaSklad.KeyPress += new KeyPressEventHandler(ltextExpKeyPress);
            lTextKusNaSklad.Visible = false;
            lTextKusNaSklad.Enter += new EventHandler(tbEnter);
            lTextKusNaSklad.Leave += new EventHandler(tbLeave);

            //rbUplna
            rbUplna.Text = "Úplná";
            rbUplna.Size = new System.Drawing.Size(55, rbUplna.Size.Height);
            // "Úplná" is preselected, so saving marks the order "Odoslaná" unless the user picks
            // the incomplete option.
            rbUplna.Checked = true;
            rbUplna.Location = new System.Drawing.Point(3, 145);
            rbNeuplna.Text = "Zatiaľ neúplná";
            rbNeuplna.Checked = false;
            // Puts the second radio button just right of the first, using the width set a few
            // lines above.
            rbNeuplna.Location = new System.Drawing.Point(rbUplna.Size.Width + 5, rbUplna.Location.Y);


            btnButtonExp.Size = new System.Drawing.Size(162, 38);
            btnButtonExp.Location = new System.Drawing.Point(0, 168);
            // Save stays disabled until ltextExp finds the entered counts consistent.
            btnButtonExp.Enabled = false;
            btnButtonExp.Text = "Uložiť počet";

            /// panel definition
            pPocetKusovExp = new Panel();
            pPocetKusovExp.Size = new System.Drawing.Size(164, 208);
            pPocetKusovExp.BorderStyle = BorderStyle.FixedSingle;
            pPocetKusovExp.Name = "pPocetKusovExp";
            Int32 eX = 0;
            Int32 eY = 0;

            // Flips the panel left of the cursor when it would come within 50 px of the form's
            // right edge. The vertical check does the same with 70 px at the bottom. Example: form
            // width 1000 and cursor X 900 give 900 + 164 + 50 > 1000, so eX = 736.
            if (Cursor.Position.X + pPocetKusovExp.Width + 50 > Width)
            {
                eX = Cursor.Position.X - pPocetKusovExp.Width;
            }
            else
            {
                eX = Cursor.Position.X;
            }

            if (Cursor.Position.Y + pPocetKusovExp.Height + 70 > Height)
            {
                eY = Cursor.Position.Y - pPocetKusovExp.Height;
            }
            else
            {
                eY = Cursor.Position.Y;
            }

            // The -10/-25 offset shifts the panel up and left of the computed point.
            pPocetKusovExp.Location = new System.Drawing.Point(eX - 10, eY - 25);

            pPocetKusovExp.Controls.Add(lPocDobVyrKusy);
            pPocetKusovExp.Controls.Add(lTextBoxDobVyrKus);
            pPocetKusovExp.Controls.Add(lPocetOdoslKus);
            pPocetKusovExp.Controls.Add(lTextBoxOdoslKus);
            pPocetKusovExp.Controls.Add(lPocetKusNaSklad);
            pPocetKusovExp.Controls.Add(lTextKusNaSklad);
            pPocetKusovExp.Controls.Add(rbUplna);
            pPocetKusovExp.Controls.Add(rbNeuplna);
            pPocetKusovExp.Controls.Add(dtpDatum);
            pPocetKusovExp.Controls.Add(btnButtonExp);

            ///event leave
            pPocetKusovExp.Leave += new EventHandler(pPocetKusovExp_Leave);
            ///add panel on screen
            Controls.Add(pPocetKusovExp);

            // The panel closes itself on Leave, so moving focus out of it discards it without
            // saving. Focusing the first box starts focus inside the panel.
            lTextBoxDobVyrKus.Focus();

            // The handler is attached for each panel, and both closing paths detach it. Because
            // btnButtonExp is reused, a missed detach would make one click run the save several
            // times. Removing with a new delegate works because delegates compare equal by target
            // and method.
            btnButtonExp.Click += new EventHandler(SaveClosePanelExp);

            pPocetKusovExp.BringToFront();
        }

        /// <summary>
        /// Gives the focused box an azure background; tbLeave sets it back to white.
        /// </summary>
        private void tbEnter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                tb.BackColor = System.Drawing.Color.Azure;
            }
        }
        private void tbLeave(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                tb.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Closes the panel without saving. It detaches the save handler, removes the panel and
        /// clears the flag so the next right-click can open a new one.
        /// </summary>
        private void pPocetKusovExp_Leave(object sender, EventArgs e)
        {
            btnButtonExp.Click -= new EventHandler(SaveClosePanelExp);
            Controls.Remove(pPocetKusovExp);
            bool_ZobrazVstupExp = false;
        }
        /// <summary>
        /// Saves the panel. It sets the order status from the radio buttons, inserts a tabexpedicia
        /// row and uses that call's Int32 out value as IDExpedicia for any stock row. It then
        /// removes the inquiry's reserved issue and may add a receipt or issue to tabskladvyrobkov.
        /// Finally it closes the panel and refreshes the grid.
        /// </summary>
        private void SaveClosePanelExp(object sender, EventArgs e)
        {
            // Uses the row stored in eRowIndex when the panel opened, not the current selection.
            Int32 iID = Convert.ToInt32(dGVExpedicia.Rows[eRowIndex].Cells["IDVyrobok"].Value);
            Int32 iIDDopyt = Convert.ToInt32(dGVExpedicia.Rows[eRowIndex].Cells["IDCPOBJ"].Value);

            var MaterialExp = dGVExpedicia.Rows[eRowIndex].Cells["Materiál"].Value.ToString();
            var UpravaMatExp = dGVExpedicia.Rows[eRowIndex].Cells["Úprava materiálu"].Value.ToString();
            var MAterialDoUtabuliky = "";
            // Builds the material label the same way ltextExp does for its stock query: "M" when
            // there is no treatment, "M + U" when there is one. Stock rows only match when the
            // labels match.
            if (UpravaMatExp == "")
                MAterialDoUtabuliky = MaterialExp;
            else
                MAterialDoUtabuliky = MaterialExp + " + " + UpravaMatExp;
            String NovyStatusExp = "";
            // The radio buttons are checked in order, so if both were checked the later test,
            // "Odoslaná", would win.
            if (rbNeuplna.Checked == true)
                NovyStatusExp = "Čiastočne odoslaná";
            if (rbUplna.Checked == true)
                NovyStatusExp = "Odoslaná";
            var s_status_insert = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu`='" + NovyStatusExp + "' WHERE  `IDCPOBJ`=" + iIDDopyt.ToString() + ";";
            classSQL.SQL(s_status_insert);
            Int32 eIDexp;
            // The parses below get numbers because ltextExp enables Save only when both count
            // boxes hold text, and the KeyPress filter admits only digits. The date is written as
            // yyyy-MM-dd.
            s_status_insert = @"INSERT INTO `drarivel`.`tabexpedicia` (`IDDopyt`, `PocetVyrDobrychKusov`, `PocetOdoslanychKusov`, `PocetKusovNaSklad`, `DatumOperacie`) VALUES ("
            + iIDDopyt.ToString() + ", "
            + Convert.ToInt32(lTextBoxDobVyrKus.Text).ToString() + ", "
            + Convert.ToInt32(lTextBoxOdoslKus.Text).ToString() + ", "
            + Convert.ToInt32(lTextKusNaSklad.Text).ToString() + ", '"
            + dtpDatum.Value.ToString("yyyy-MM-dd") + "');";
            classSQL.SQL(s_status_insert, out eIDexp);            
            // Stock is only touched for a nonzero stock count. Otherwise only the reserved issue
            // is removed.
            if (lTextKusNaSklad.Text != "" && lTextKusNaSklad.Text != "0")
            {
                // Removes this inquiry's reserved issue before the lookup below, so the
                // reservation never counts as an existing stock row.
                s_status_insert = @"DELETE FROM `drarivel`.`tabskladvyrobkov`
						WHERE `IDDopyt` = " + iIDDopyt.ToString() + @" AND `SkladOperacia`='Rezervovaný výdaj';";
                classSQL.SQL(s_status_insert);
                string EXPoperaciaOdosli;
                // When good pieces are at least the sent pieces, the surplus goes in as a receipt.
                // When they are fewer, the shortfall comes out of stock as an issue. The value is
                // quoted so it can be placed straight into the SQL.
                if (Convert.ToInt32(lTextBoxDobVyrKus.Text) >= Convert.ToInt32(lTextBoxOdoslKus.Text))
                    EXPoperaciaOdosli = "'Príjem'";
                else
                    EXPoperaciaOdosli = "'Výdaj'";

                // Looks up any remaining stock row for this inquiry and product, with 0 meaning
                // none. Only the issue case uses it, to avoid writing a second issue.
                s_status_insert = "SELECT IFNULL ((SELECT IDOperacia FROM tabskladvyrobkov WHERE IDDopyt = " + iIDDopyt.ToString() + " AND IDVyr = " + iID.ToString() + "),0) AS IDOperacia;";
                string IDskladvyrobkov;
                classSQL.SQL(s_status_insert, out IDskladvyrobkov);

                // The stock row is linked to the shipping row through IDExpedicia, and its IDDopyt
                // column is written as 0.
                s_status_insert = @"INSERT INTO `drarivel`.`tabskladvyrobkov` (`SkladOperacia`, `StatusSkladOperacie`, `IDvyr`, `IDExpedicia`, `IDDopyt`, `MaterialSUpravouMat`, `Pocet`, `DatumVytvorenia`) VALUES ("
                    + EXPoperaciaOdosli + ", 'Nevybavený', "
                    + iID.ToString() + ", "
                    + eIDexp.ToString() + ", "
                    + "0, "
                    + "'" + MySqlHelper.EscapeString(MAterialDoUtabuliky) + "', "
                    + Convert.ToInt32(lTextKusNaSklad.Text).ToString() + ", '"
                    + dtpDatum.Value.ToString("yyyy-MM-dd") + "');";
                // A receipt is written whenever the count is nonzero, but an issue only when no
                // stock row was found. Example: good 10, sent 7, stock 3 writes Príjem 3. Good 5,
                // sent 8, stock 3 writes Výdaj 3 if IDskladvyrobkov is "0".
                if (EXPoperaciaOdosli == "'Príjem'" && lTextKusNaSklad.Text != "0")
                    classSQL.SQL(s_status_insert);
                if (EXPoperaciaOdosli == "'Výdaj'" && lTextKusNaSklad.Text != "0" && IDskladvyrobkov == "0")
                    classSQL.SQL(s_status_insert);
            }
            else
            {
                s_status_insert = @"DELETE FROM `drarivel`.`tabskladvyrobkov`
						WHERE `IDDopyt` = " + iIDDopyt.ToString() + @" AND `SkladOperacia`='Rezervovaný výdaj';";
                classSQL.SQL(s_status_insert);
            }
            MessageBox.Show("Operácia úspešná!");
            // Closes the panel the same way as pPocetKusovExp_Leave, then reloads the grid so the
            // new status shows.
            btnButtonExp.Click -= new EventHandler(SaveClosePanelExp);
            Controls.Remove(pPocetKusovExp);
            bool_ZobrazVstupExp = false;
            refreshExpedicia();
        }
        private void dGVExpedicia_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        /// <summary>
        /// Runs on every text change of all three count boxes. It decides whether the stock box is
        /// shown, what its label says and whether Save is enabled. Missing counts disable Save,
        /// equal counts enable it with stock 0, and unequal counts need a matching stock quantity.
        /// </summary>
        private void ltextExp(object sender, EventArgs e)
        {
            if (lTextBoxDobVyrKus.Text != "" && lTextBoxOdoslKus.Text != "")
            {
                if (lTextBoxDobVyrKus.Text != lTextBoxOdoslKus.Text)
                {
                    string eInputZoSkl = "";
                    Int32 eKusNaSklad = 0, eNaSklade = 0;

                    Int32 eDobVyrKus = Convert.ToInt32(lTextBoxDobVyrKus.Text);
                    Int32 eOdoslKus = Convert.ToInt32(lTextBoxOdoslKus.Text);

                    // Reads the first selected row. The click handler selected the right-clicked
                    // row before opening the panel, so this is the same row as eRowIndex.
                    Int32 eIDvyr = Convert.ToInt32(dGVExpedicia.Rows[dGVExpedicia.SelectedRows[0].Index].Cells["IDVyrobok"].Value);
                    Int32 eIDdopyt = Convert.ToInt32(dGVExpedicia.Rows[dGVExpedicia.SelectedRows[0].Index].Cells["IDCPOBJ"].Value);
                    var eMaterial = dGVExpedicia.Rows[dGVExpedicia.SelectedRows[0].Index].Cells["Materiál"].Value.ToString();
                    var eUpravaMat = dGVExpedicia.Rows[dGVExpedicia.SelectedRows[0].Index].Cells["Úprava materiálu"].Value.ToString();
                    var eMaterialExp = "";
                    if (eUpravaMat == "")
                        eMaterialExp = eMaterial;
                    else
                        eMaterialExp = eMaterial + " + " + eUpravaMat;

                    // Available stock for this product and material label: completed receipts and
                    // inventory receipts, minus completed or pending issues and reservations, plus
                    // this inquiry's own PocetZoSkladu. Example: receipts 50, issues 20 and
                    // PocetZoSkladu 5 give 35.
                    var eSQLrealNaSklade = @"SELECT 
								IFNULL((SELECT SUM(`tabskladvyrobkov`.Pocet) FROM `tabskladvyrobkov` 
								WHERE   (`tabskladvyrobkov`.SkladOperacia = 'Príjem' OR `tabskladvyrobkov`.SkladOperacia = 'Inventárny príjem')AND
										`tabskladvyrobkov`.StatusSkladOperacie = 'Vybavený' AND
										`tabskladvyrobkov`.MaterialSUpravouMat = '" + MySqlHelper.EscapeString(eMaterialExp) + @"' AND
										`tabskladvyrobkov`.IDvyr = " + eIDvyr + @"),0)
							-   
								IFNULL((SELECT SUM(`tabskladvyrobkov`.Pocet) FROM `tabskladvyrobkov` 
								WHERE   (`tabskladvyrobkov`.SkladOperacia = 'Výdaj' OR `tabskladvyrobkov`.SkladOperacia = 'Rezervovaný výdaj' ) AND
										(`tabskladvyrobkov`.StatusSkladOperacie = 'Vybavený' OR `tabskladvyrobkov`.StatusSkladOperacie = 'Nevybavený') AND
										`tabskladvyrobkov`.MaterialSUpravouMat = '" + MySqlHelper.EscapeString(eMaterialExp) + @"' AND
										`tabskladvyrobkov`.IDvyr = " + eIDvyr + @"),0)
							+
								(SELECT `tabdopyt`.PocetZoSkladu FROM `tabdopyt` 
								 WHERE `tabdopyt`.IDCPOBJ = " + eIDdopyt + @")

								AS `TotalNaSklade`";
                    classSQL.SQL(eSQLrealNaSklade, out eInputZoSkl);
                    if (eInputZoSkl != "")
                        eNaSklade = Convert.ToInt32(eInputZoSkl);
                    else
                        eNaSklade = 0;
                    // Save is disabled first, so only a case below that checks out enables it
                    // again.
                    btnButtonExp.Enabled = false;
                    if (lTextKusNaSklad.Text != "")
                        eKusNaSklad = Convert.ToInt32(lTextKusNaSklad.Text);
                    else
                        eKusNaSklad = 0;

                    // Surplus case: Save is enabled when good ≥ sent + stock. Example: good 10,
                    // sent 7, stock 3 gives 10 ≥ 10, so it is enabled; stock 4 keeps it disabled.
                    if (eDobVyrKus > eOdoslKus)
                    {
                        lPocetKusNaSklad.Text = "Počet ks NA SKLAD:  (" + eNaSklade + ")";
                        if (eDobVyrKus >= eOdoslKus + eKusNaSklad && lTextKusNaSklad.Text != "")
                            btnButtonExp.Enabled = true;
                    }
                    // Shortfall case: the stock box is set to the difference. Changing its text
                    // raises TextChanged, which runs this method again with the new value.
                    // Example: good 5, sent 8 sets the box to 3. The nested run then enables Save
                    // when stock 35 ≥ 3 and 8 = 5 + 3.
                    if (eDobVyrKus < eOdoslKus)
                    {
                        lPocetKusNaSklad.Text = "Počet ks ZO SKLADU:  (" + eNaSklade + ")";
                        lTextKusNaSklad.Text = (eOdoslKus - eDobVyrKus).ToString();
                        if (eNaSklade >= eKusNaSklad && eOdoslKus == eDobVyrKus + eKusNaSklad)
                            btnButtonExp.Enabled = true;

                    }
                    lPocetKusNaSklad.Visible = true;
                    lTextKusNaSklad.Visible = true;
                }
                else
                {
                    // Equal counts mean no stock movement, so stock is reset to 0 and Save is
                    // enabled.
                    lPocetKusNaSklad.Visible = false;
                    lTextKusNaSklad.Text = "0";
                    lTextKusNaSklad.Visible = false;
                    btnButtonExp.Enabled = true;
                }
            }
            else
            {
                lPocetKusNaSklad.Visible = false;
                lTextKusNaSklad.Text = "0";
                lTextKusNaSklad.Visible = false;
                btnButtonExp.Enabled = false;
            }

        }
        /// <summary>
        /// Rejects a key unless the current text with the key appended parses as an int. Backspace
        /// (8) always passes. Example: "12" followed by 'a' is dropped. A lone "-" does not parse,
        /// so a leading minus cannot be typed.
        /// </summary>
        private void ltextExpKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            int result;
            if (!int.TryParse(tb.Text + e.KeyChar.ToString(), out result) && e.KeyChar != 8)
            {
                e.KeyChar = '\0';
            }
        }
        private void dGVExpedicia_Paint(object sender, PaintEventArgs e)
        {
            // Header text, hidden ID columns, widths and visibility are set again on every paint
            // of the grid.
            dGVExpedicia.Columns["StatusDopytu"].HeaderText = "Status dopytu";
            dGVExpedicia.Columns["IDCPOBJ"].Visible = false;
            dGVExpedicia.Columns["IDVyrobok"].Visible = false;

            dGVExpedicia.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVExpedicia.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dGVExpedicia.Columns["Potvrdený dátum"].Width = 70;
            dGVExpedicia.Columns["Zákazník"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Číslo objednávky"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Názov výrobku"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Rozmery"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Zákazkové číslo"].Width = 62;
            dGVExpedicia.Columns["Typ dopytu"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Kontrakt"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Objednaný počet kusov"].Width = 60;
            dGVExpedicia.Columns["Cena za kus"].Width = 50;
            dGVExpedicia.Columns["Materiál"].Width = 60;
            dGVExpedicia.Columns["Úprava materiálu"].Width = 60;
            dGVExpedicia.Columns["Počet kusov do výroby"].Width = 60;
            dGVExpedicia.Columns["Počet zo skladu"].Width = 60;
            dGVExpedicia.Columns["Počet vydaných kusov"].Width = 60;
            dGVExpedicia.Columns["Počet vyrobených dobrých kusov"].Width = 64;
            dGVExpedicia.Columns["Počet odoslaných kusov"].Width = 64;
            dGVExpedicia.Columns["Počet kusov na sklad"].Width = 60;
            dGVExpedicia.Columns["Dátum expedície"].Width = 70;
            dGVExpedicia.Columns["Dátum prijatia objenávky"].Width = 70;
            dGVExpedicia.Columns["StatusDopytu"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dGVExpedicia.Columns["Poznámka"].MinimumWidth = 60;
            dGVExpedicia.Columns["Poznámka"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;

            dGVExpedicia.Columns["Výdaj zo skladu"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;

            // The caption "Zobrazenie (min)" shows the ten extra columns; any other caption hides
            // them.
            if (button82.Text == "Zobrazenie (min)")
            {
                dGVExpedicia.Columns["Rozmery"].Visible = true;
                dGVExpedicia.Columns["Kontrakt"].Visible = true;
                dGVExpedicia.Columns["Cena za kus"].Visible = true;
                dGVExpedicia.Columns["Materiál"].Visible = true;
                dGVExpedicia.Columns["Úprava materiálu"].Visible = true;
                dGVExpedicia.Columns["Počet vydaných kusov"].Visible = true;
                dGVExpedicia.Columns["Dátum prijatia objenávky"].Visible = true;
                dGVExpedicia.Columns["StatusDopytu"].Visible = true;
                dGVExpedicia.Columns["Poznámka"].Visible = true;
                dGVExpedicia.Columns["Výdaj zo skladu"].Visible = true;
            }
            else
            {
                dGVExpedicia.Columns["Rozmery"].Visible = false;
                dGVExpedicia.Columns["Kontrakt"].Visible = false;
                dGVExpedicia.Columns["Cena za kus"].Visible = false;
                dGVExpedicia.Columns["Materiál"].Visible = false;
                dGVExpedicia.Columns["Úprava materiálu"].Visible = false;
                dGVExpedicia.Columns["Počet vydaných kusov"].Visible = false;
                dGVExpedicia.Columns["Dátum prijatia objenávky"].Visible = false;
                dGVExpedicia.Columns["StatusDopytu"].Visible = false;
                dGVExpedicia.Columns["Poznámka"].Visible = false;
                dGVExpedicia.Columns["Výdaj zo skladu"].Visible = false;
            }

            // EXPColorIndex -1 means no highlighted column, and rows are then coloured by status.
            // Otherwise the plain row background is used and the chosen column is painted
            // GreenYellow.
            if (EXPColorIndex == -1)
                classGlobal.SetRowColor2(dGVExpedicia, "StatusDopytu");
            else
                classGlobal.SetRowColorBack(dGVExpedicia);
            if (EXPColorIndex != -1) dGVExpedicia.Columns[EXPColorIndex].DefaultCellStyle.BackColor = Color.GreenYellow; // Mono vytvára stĺpce pri každom naviazaní znova
        }

        private void chbExp(object sender, EventArgs e)
        {
            // Unchecking the sending checkbox enables Save without any count check; checking it
            // changes nothing.
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
            }
            else
            {
                btnButtonExp.Enabled = true;
            }
        }
    }
}
