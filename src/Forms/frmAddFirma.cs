/*
 * Shows one company record that adds, edits or deletes a row of the tabfirmy table, depending on
 * which constructor built the form. The constructor stores the company ID and a delete flag. In
 * add and edit modes, the Shown handler turns the text boxes into placeholder fields: an empty box
 * shows its own control Name in light gray. For a non-zero ID, the boxes are then filled from the
 * stored row. The header labels of four stacked panels act as an accordion, and each panel's
 * Resize handler restyles it as open or collapsed. The action button removes placeholders, builds
 * one INSERT, UPDATE or DELETE statement, runs it through classSQL.SQL and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Linq;

namespace Drarivel
{
    public partial class frmAddFirma : Form
    {
        /// <summary>
        /// Key of the company being edited or deleted; 0 means a new company is added, both when
        /// loading on Shown and when choosing the SQL in button4_Click.
        /// </summary>
        int IDFirma = 0;
        /// <summary>
        /// When true, Shown skips the placeholder handlers and button4_Click issues a DELETE
        /// instead of an INSERT or UPDATE.
        /// </summary>
        bool bDelete = false;

        /// <summary>
        /// Add mode: IDFirma stays 0, so nothing is loaded and the action button inserts a new row.
        /// </summary>
        public frmAddFirma()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Edit mode: the row with this ID is loaded on Shown, and the action button updates it in
        /// place.
        /// </summary>
        public frmAddFirma(int _IDFirma)
        {
            InitializeComponent();
            IDFirma = _IDFirma;
            button4.Text = "Upraviť údaje";
            return;
        }

        /// <summary>
        /// Delete mode: fields are locked so the row can only be viewed before the DELETE runs.
        /// </summary>
        public frmAddFirma(int _IDFirma, bool _delete)
        {
            InitializeComponent();
            IDFirma = _IDFirma;
            bDelete = _delete;
            button4.Text = "Zmazať firmu";

            // A box that still holds its placeholder (Text equal to Name) is disabled; any other
            // box is made read-only, so it can still be selected but not edited.
            if (NázovFirmy.Text == NázovFirmy.Name) NázovFirmy.Enabled = false; else NázovFirmy.ReadOnly = true;
            if ( Ulica.Text == Ulica.Name ) Ulica.Enabled = false; else Ulica.ReadOnly = true;
            if ( PopisnéČíslo.Text == PopisnéČíslo.Name ) PopisnéČíslo.Enabled = false; else PopisnéČíslo.ReadOnly = true;
            if ( Miesto.Text == Miesto.Name ) Miesto.Enabled = false; else Miesto.ReadOnly = true;
            if ( ČísloDomu.Text == ČísloDomu.Name ) ČísloDomu.Enabled = false; else ČísloDomu.ReadOnly = true;
            if ( PSČ.Text == PSČ.Name ) PSČ.Enabled = false; else PSČ.ReadOnly = true;
            if ( Krajina.Text == Krajina.Name ) Krajina.Enabled = false; else Krajina.ReadOnly = true;
            if ( IČO.Text == IČO.Name ) IČO.Enabled = false; else IČO.ReadOnly = true;
            if ( DIČ.Text == DIČ.Name ) DIČ.Enabled = false; else DIČ.ReadOnly = true;
            if(Poznámka.Text == Poznámka.Name) Poznámka.Enabled = false; else Poznámka.ReadOnly = true;
            if(EMail.Text == EMail.Name) EMail.Enabled = false; else EMail.ReadOnly = true;
            if(WEB.Text == WEB.Name) WEB.Enabled = false; else WEB.ReadOnly = true;
            if(ZemepisnáDĺžka.Text == ZemepisnáDĺžka.Name) ZemepisnáDĺžka.Enabled = false; else ZemepisnáDĺžka.ReadOnly = true;
            if(ZemepisnáŠírka.Text == ZemepisnáŠírka.Name) ZemepisnáŠírka.Enabled = false; else ZemepisnáŠírka.ReadOnly = true;
            if(Info1.Text == Info1.Name) Info1.Enabled = false; else Info1.ReadOnly = true;
            if(Info2.Text == Info2.Name) Info2.Enabled = false; else Info2.ReadOnly = true;
            if(Info3.Text == Info3.Name) Info3.Enabled = false; else Info3.ReadOnly = true;

        }
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
            return;
        }

        /// <summary>
        /// Restores the placeholder when a box is left empty. Otherwise it keeps the typed text in
        /// the default color; the green focus background is cleared either way.
        /// </summary>
        void tbLeave(object sender, EventArgs e)
        {
            TextBox c = sender as TextBox;
            c.BackColor = Color.Empty;

            if (c.Text.Length == 0)
            {
                c.Text = c.Name;
                c.ForeColor = Color.LightGray;
            }
            else
            {
                c.ForeColor = Color.Empty;
            }
            return;
        }
        /// <summary>
        /// Highlights the focused box and clears the placeholder so typing starts from an empty
        /// box; real text entered earlier is left untouched.
        /// </summary>
        void tbEnter(object sender, EventArgs e)
        {
            TextBox c = sender as TextBox;
            c.BackColor = Color.LightGreen;

            if (c.Text == c.Name)
            {
                c.Text = "";
                c.ForeColor = Color.Empty;
            }
            return;
        }

        private void frmAddFirma_Shown(object sender, EventArgs e)
        {
            // The address panel and the top name/coordinates panel are the only sources of boxes
            // that get placeholder handling; controls in the other panels are not touched here.
            var tbComponents = panel28.Controls.Cast<Control>().Concat(panel43.Controls.Cast<Control>());
            if (!bDelete)
            {
                foreach (Control xControl in tbComponents)
                {
                    if (xControl is TextBox)
                    {
                        // Handlers are attached before Text is set, so the TextChanged handler
                        // grays the placeholder at once.
                        xControl.Leave += new System.EventHandler(tbLeave);
                        xControl.Enter += new System.EventHandler(tbEnter);
                        xControl.TextChanged += new EventHandler(textBoxTextChanged);
                        xControl.Text = xControl.Name;
                        // Focusing each box in turn fires its Enter and Leave handlers, so each
                        // one passes through the placeholder logic before the database values
                        // arrive.
                        xControl.Focus();
                    }
                }
            }

            if (IDFirma != 0)
            {
                DataTable Firma_DT;
                // Reads the full row for IDFirma; the code then reads only Rows[0].
                string sqlz = "select * from `tabfirmy` where `IDFirma` = " + IDFirma.ToString() + ";";
                classSQL.SQL(sqlz, out Firma_DT);


                // A column is copied only when its string form is non-empty, so an empty or NULL
                // value leaves the placeholder in place. Note that Lat feeds the latitude box and
                // Long the longitude box.
                if (Firma_DT.Rows[0]["FirmaMeno"].ToString() != "") NázovFirmy.Text = Firma_DT.Rows[0]["FirmaMeno"].ToString();
                if (Firma_DT.Rows[0]["FirmaPopisneCislo"].ToString() != "") PopisnéČíslo.Text = Firma_DT.Rows[0]["FirmaPopisneCislo"].ToString();
                if (Firma_DT.Rows[0]["FirmaUlica"].ToString() != "") Ulica.Text = Firma_DT.Rows[0]["FirmaUlica"].ToString();
                if (Firma_DT.Rows[0]["FirmaMesto"].ToString() != "") Miesto.Text = Firma_DT.Rows[0]["FirmaMesto"].ToString();
                if (Firma_DT.Rows[0]["FirmaCisloDomu"].ToString() != "") ČísloDomu.Text = Firma_DT.Rows[0]["FirmaCisloDomu"].ToString();
                if (Firma_DT.Rows[0]["FirmaPSC"].ToString() != "") PSČ.Text = Firma_DT.Rows[0]["FirmaPSC"].ToString();
                if (Firma_DT.Rows[0]["FirmaKrajina"].ToString() != "") Krajina.Text = Firma_DT.Rows[0]["FirmaKrajina"].ToString();
                if (Firma_DT.Rows[0]["FirmaICO"].ToString() != "") IČO.Text = Firma_DT.Rows[0]["FirmaICO"].ToString();
                if (Firma_DT.Rows[0]["FirmaDIC"].ToString() != "") DIČ.Text = Firma_DT.Rows[0]["FirmaDIC"].ToString();
                if (Firma_DT.Rows[0]["FirmaPoznamka"].ToString() != "") Poznámka.Text = Firma_DT.Rows[0]["FirmaPoznamka"].ToString();
                if (Firma_DT.Rows[0]["FirmaEmail"].ToString() != "") EMail.Text = Firma_DT.Rows[0]["FirmaEmail"].ToString();
                if (Firma_DT.Rows[0]["FirmaWEB"].ToString() != "") WEB.Text = Firma_DT.Rows[0]["FirmaWEB"].ToString();
                if (Firma_DT.Rows[0]["Lat"].ToString() != "") ZemepisnáŠírka.Text = Firma_DT.Rows[0]["Lat"].ToString();
                if (Firma_DT.Rows[0]["Long"].ToString() != "") ZemepisnáDĺžka.Text = Firma_DT.Rows[0]["Long"].ToString();

                if (Firma_DT.Rows[0]["Info1"].ToString() != "") Info1.Text = Firma_DT.Rows[0]["Info1"].ToString();
                if (Firma_DT.Rows[0]["Info2"].ToString() != "") Info2.Text = Firma_DT.Rows[0]["Info2"].ToString();
                if (Firma_DT.Rows[0]["Info3"].ToString() != "") Info3.Text = Firma_DT.Rows[0]["Info3"].ToString();
            }
            // Moving focus to the close button fires Leave on the last focused box, so it is
            // restyled rather than left green.
            button87.Focus();
        }

        /// <summary>
        /// Keeps the gray placeholder look in step with the text whenever it changes from code,
        /// such as during loading, as well as from typing.
        /// </summary>
        void textBoxTextChanged(object sender, EventArgs e)
        {
            TextBox c = sender as TextBox;
            if (c.Text == c.Name)
            {
                c.ForeColor = Color.LightGray;
            }
            else
            {
                c.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void button87_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Accordion toggle for the address panel. A height of 25 is the collapsed state, showing
        /// only the header label. Expanding sets the panel to the flow panel height minus room for
        /// four headers; for example, 480 - 4*28 = 368. It also collapses the other three panels to
        /// 25. Clicking an open header only collapses it.
        /// </summary>
        private void label53_Click(object sender, EventArgs e)
        {
            if (panel28.Size.Height == 25)
            {
                panel28.Size = new Size(panel28.Size.Width, flowLayoutPanel1.Size.Height - (4 * 28));
                panel29.Size = new Size(panel28.Size.Width, 25);
                panel32.Size = new Size(panel28.Size.Width, 25);
                panel33.Size = new Size(panel28.Size.Width, 25);
            }
            else panel28.Size = new Size(panel28.Size.Width, 25);
            return;
        }

        /// <summary>
        /// Same accordion toggle as label53_Click, for the contacts panel; the other panels take
        /// panel28's width.
        /// </summary>
        private void label54_Click(object sender, EventArgs e)
        {
            if (panel29.Size.Height == 25)
            {
                panel29.Size = new Size(panel29.Size.Width, flowLayoutPanel1.Size.Height - (4 * 28));
                panel28.Size = new Size(panel28.Size.Width, 25);
                panel32.Size = new Size(panel28.Size.Width, 25);
                panel33.Size = new Size(panel28.Size.Width, 25);
            }
            else panel29.Size = new Size(panel29.Size.Width, 25);
            return;
        }


        /// <summary>
        /// Same accordion toggle, for the third panel.
        /// </summary>
        private void label56_Click(object sender, EventArgs e)
        {
            if (panel32.Size.Height == 25)
            {
                panel32.Size = new Size(panel32.Size.Width, flowLayoutPanel1.Size.Height - (4 * 28));
                panel28.Size = new Size(panel28.Size.Width, 25);
                panel29.Size = new Size(panel28.Size.Width, 25);
                panel33.Size = new Size(panel28.Size.Width, 25);
            }
            else panel32.Size = new Size(panel32.Size.Width, 25);
            return;
        }

        /// <summary>
        /// Same accordion toggle, for the fourth panel.
        /// </summary>
        private void label57_Click(object sender, EventArgs e)
        {
            if (panel33.Size.Height == 25)
            {
                panel33.Size = new Size(panel33.Size.Width, flowLayoutPanel1.Size.Height - (4 * 28));
                panel28.Size = new Size(panel28.Size.Width, 25);
                panel29.Size = new Size(panel28.Size.Width, 25);
                panel32.Size = new Size(panel28.Size.Width, 25);
            }
            else panel33.Size = new Size(panel33.Size.Width, 25);
            return;
        }

        /// <summary>
        /// Styles a panel by its height alone. A height of exactly 25 gives the plain collapsed
        /// look with an 8.25 pt regular header. Any other height gives a yellow body, a gold header
        /// and a 12 pt bold font, keeping the form's font family.
        /// </summary>
        private void setPanelColor(Panel pnl, Label lbl)
        {
            if (pnl.Size.Height == 25)
            {
                pnl.BackColor = Color.Transparent;
                lbl.BackColor = Color.Transparent;
                lbl.Font = new Font(this.Font.Name, 8.25F, FontStyle.Regular);
            } else
            {
                pnl.BackColor = Color.LightYellow;
                lbl.BackColor = Color.Gold;
                lbl.Font = new Font(this.Font.Name, 12F, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Every size change, including those made by the header click handlers, re-applies the
        /// open or collapsed style.
        /// </summary>
        private void panel28_Resize(object sender, EventArgs e)
        {
            setPanelColor(panel28, label53);
        }
        private void panel29_Resize(object sender, EventArgs e)
        {
            setPanelColor(panel29, label54);
        }

        private void panel32_Resize(object sender, EventArgs e)
        {
            setPanelColor(panel32, label56);
        }

        private void panel33_Resize(object sender, EventArgs e)
        {
            setPanelColor(panel33, label57);
        }

        /// <summary>
        /// Escapes a text value for a single-quoted MySQL literal via MySqlHelper.EscapeString;
        /// null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Saves, updates or deletes depending on bDelete and IDFirma, then closes the form
        /// whatever the outcome of the statement.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string _sql = "";

            // Placeholders must become empty strings first, or a field's control Name would be
            // stored as its value. The coordinate checks below also rely on this step.
            if (NázovFirmy.Text == NázovFirmy.Name) NázovFirmy.Text = "";

            if ( Ulica.Text == Ulica.Name ) Ulica.Text = "";
            if ( PopisnéČíslo.Text == PopisnéČíslo.Name ) PopisnéČíslo.Text = "";
            if ( Miesto.Text == Miesto.Name ) Miesto.Text = "";
            if ( ČísloDomu.Text == ČísloDomu.Name ) ČísloDomu.Text = "";
            if ( PSČ.Text == PSČ.Name ) PSČ.Text = "";
            if ( Krajina.Text == Krajina.Name ) Krajina.Text = "";
            if ( IČO.Text == IČO.Name ) IČO.Text = "";
            if ( DIČ.Text == DIČ.Name ) DIČ.Text = "";
            if ( Poznámka.Text == Poznámka.Name ) Poznámka.Text = "";
            if ( EMail.Text == EMail.Name ) EMail.Text = "";
            if ( WEB.Text == WEB.Name ) WEB.Text = "";
            if ( ZemepisnáDĺžka.Text == ZemepisnáDĺžka.Name ) ZemepisnáDĺžka.Text = "";
            if ( ZemepisnáŠírka.Text == ZemepisnáŠírka.Name ) ZemepisnáŠírka.Text = "";
            if ( Info1.Text == Info1.Name ) Info1.Text = "";
            if ( Info2.Text == Info2.Name ) Info2.Text = "";
            if ( Info3.Text == Info3.Name ) Info3.Text = "";


            if (!bDelete)
            {
                if (IDFirma == 0)
                {
               
                    // pridanie firmy
                    string _Add1 = "";
                    string _Add2 = "";

                    // Lat and Long are written only when both boxes have text. _Add2 always
                    // supplies the opening quote of the Info1 value. With coordinates it is
                    // preceded by the two quoted coordinate values, so the values line up with the
                    // column list in _Add1.
                    if (ZemepisnáDĺžka.Text == "" || ZemepisnáŠírka.Text == "")
                    {
                        _Add1 = "";
                        _Add2 = "'";
                    }
                    else
                    {
                        _Add1 = "`Lat`, `Long`, ";
                        // A decimal comma becomes a dot, so 48,15 is stored as 48.15.
                        _Add2 = "'" + EscapeSql(ZemepisnáŠírka.Text.Replace(",", ".")) + "', '" + EscapeSql(ZemepisnáDĺžka.Text.Replace(",", ".")) + "', '"; 
                    }
                        _sql = @"INSERT INTO `drarivel`.`tabfirmy` (" + System.Environment.NewLine +
                            "`FirmaMeno`, `FirmaPopisneCislo`, `FirmaUlica`, `FirmaMesto`, `FirmaCisloDomu`, `FirmaPSC`, `FirmaKrajina`, `FirmaICO`, `FirmaDIC`, `FirmaPoznamka`, `FirmaEmail`, `FirmaWEB`, " + _Add1 +
                            "`Info1`, `Info2`, `Info3`) VALUES ('" +
                            EscapeSql(NázovFirmy.Text) + "', " +
                            "'" + EscapeSql(PopisnéČíslo.Text) + "', " +
                            "'" + EscapeSql(Ulica.Text) + "', " +
                            "'" + EscapeSql(Miesto.Text) + "', " +
                            "'" + EscapeSql(ČísloDomu.Text) + "', " +
                            "'" + EscapeSql(PSČ.Text) + "', " +
                            "'" + EscapeSql(Krajina.Text) + "', " +
                            "'" + EscapeSql(IČO.Text) + "', " +
                            "'" + EscapeSql(DIČ.Text) + "', " +
                            "'" + EscapeSql(Poznámka.Text) + "', " +
                            "'" + EscapeSql(EMail.Text) + "', " +
                            "'" + EscapeSql(WEB.Text) + "', "+
                             _Add2 + EscapeSql(Info1.Text) + "', " +
                            "'" + EscapeSql(Info2.Text) + "', " +
                            "'" + EscapeSql(Info3.Text) + "');";

                }
                else
                {

                    // ------ Firma update
                    string _Add1 = "";

                    // When either coordinate is missing, the SET clause leaves Lat and Long as
                    // they are. _Add1 is then just the quote that closes the FirmaWEB value.
                    if (ZemepisnáDĺžka.Text == "" || ZemepisnáŠírka.Text == "")
                    {
                        _Add1 = "'";
                    }
                    else
                    {
                        // With both coordinates, _Add1 closes the FirmaWEB value and appends the
                        // two coordinate assignments, ending with the quote that closes Long.
                        _Add1 = "', `Lat` = '" + EscapeSql(ZemepisnáŠírka.Text.Replace(",", ".")) + "', `Long` = '" + EscapeSql(ZemepisnáDĺžka.Text.Replace(",", ".")) + "'";
                    }

                    _sql = "UPDATE `drarivel`.`tabfirmy` SET " + System.Environment.NewLine +
                        "`FirmaMeno`= '" + EscapeSql(NázovFirmy.Text) + "', `FirmaPopisneCislo` = '" + EscapeSql(PopisnéČíslo.Text) + "', " +
                        "`FirmaUlica`= '" + EscapeSql(Ulica.Text) + "', `FirmaMesto` = '" + EscapeSql(Miesto.Text) + "', `FirmaCisloDomu` = '" +
                        EscapeSql(ČísloDomu.Text) + "', `FirmaPSC` = '" + EscapeSql(PSČ.Text) + "', `FirmaKrajina` = '" + EscapeSql(Krajina.Text) +
                        "', `FirmaICO` = '" + EscapeSql(IČO.Text) + "', `FirmaDIC` = '" + EscapeSql(DIČ.Text) + "', `FirmaPoznamka` = '" + EscapeSql(Poznámka.Text) +
                        "', `FirmaEmail` = '" + EscapeSql(EMail.Text) + "', `FirmaWEB` = '" + EscapeSql(WEB.Text) +
                        _Add1 +
                        ", `Info1` = '" + EscapeSql(Info1.Text) +
                        "', `Info2` = '" + EscapeSql(Info2.Text) + "', `Info3` = '" + EscapeSql(Info3.Text) + "' WHERE `IDFirma` = " + IDFirma.ToString() + ";";
                }

            }
            else
            {
                // Vymazať danú Firmu
                _sql = "DELETE FROM `tabfirmy` WHERE `IDFirma`=" + IDFirma.ToString() + ";";
            }

            // A single statement runs for all three modes; the form closes right after, with no
            // check of the result.
            classSQL.SQL(_sql);
            Close();
            return;
        }
    }
}
