/*
 * Lets the user enter several new requests at once. Each press of the add button appends a row to
 * an in-memory DataTable and a matching bordered panel of input controls to a vertical flow panel.
 * The panel's Name holds its 1-based number, so every handler finds its row at index Name − 1, and
 * change handlers copy each edit straight into that row. OK and Cancel flip the row's Status and
 * the panel's look, and the picture buttons store or clear a file's bytes. The save button then
 * inserts each named row into tabziadanka, creating a firm first when needed; nothing here removes
 * a panel or row, which keeps the two in step.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Drarivel.Properties;
using MySql.Data.MySqlClient;

#endregion

namespace Drarivel
{
    /// <summary>
    /// Form whose rows in tabNoveZiadanky and panels in flowLayoutPanel1 are created together in
    /// button1_Click. The position of a row in the table matches the number stored in its panel's
    /// Name, and each per-panel handler depends on that match.
    /// </summary>
    public class frmNovaPoziadavka : Form
    {

        /// <summary>
        /// Holds one row per added panel, in the order the panels were added. The row index is the
        /// panel's Name minus one. Columns are defined in the constructor, and a row that the user
        /// never edits keeps DBNull in those columns.
        /// </summary>
        private DataTable tabNoveZiadanky = new DataTable();
        /// <summary>
        /// Rows of the pohlad-ziadanka view loaded once in the constructor. tbNazovChanged filters
        /// them by name to prefill firm, type and note. The filter is set on its DefaultView, so it
        /// stays applied between calls.
        /// </summary>
        private DataTable tabZoznamZiadanky;
        /// <summary>
        /// Firm list whose FirmaMenoID column joins the name and id as "name   (id)". button6_Click
        /// later parses that shape back to get the id.
        /// </summary>
        private DataTable tabZoznamFiriem;

        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel4;
        private Button button1;
        private Button button6;
        private Button button5;
        private Button button3;
        private Button button2;

        /// <summary>
        /// These four autocomplete sources are filled once in the constructor and shared by the
        /// matching text box of every panel, so each panel offers the same suggestions.
        /// </summary>
        private AutoCompleteStringCollection acscNazov = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection acscFirmy = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection acscTypy = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection acscPoznamky = new AutoCompleteStringCollection();

        private System.ComponentModel.IContainer components = null;

        //===========================================================================
        public frmNovaPoziadavka()
        {
            // The designer controls must exist before anything else runs, because the table setup
            // below does not touch them but later handlers read flowLayoutPanel1.
            InitializeComponent();
            
            string SQLstring = "SELECT * FROM `pohlad-ziadanka`";
            // Loads the existing requests used for name lookup, including the FirmaMenoID column
            // that tbNazovChanged copies into the firm box.
            classSQL.SQL(SQLstring, out tabZoznamZiadanky);

            // The column names set here are the keys every handler and the save routine use
            // through SetField and Columns[...]. Renaming one means changing all of them together.
            tabNoveZiadanky.Columns.Add("Status", typeof(bool));
            tabNoveZiadanky.Columns.Add("Názov", typeof(string));
            tabNoveZiadanky.Columns.Add("Typ", typeof(string));
            tabNoveZiadanky.Columns.Add("Firma", typeof(string));
            tabNoveZiadanky.Columns.Add("Poznámka", typeof(string));
            tabNoveZiadanky.Columns.Add("Termín", typeof(DateTime));
            tabNoveZiadanky.Columns.Add("Počet kusov", typeof(int));

            // Doplnene 24.11.2015
            tabNoveZiadanky.Columns.Add("Číslo panela", typeof(int));
            // A byte[] column holds the attached file. When it is empty the cell is DBNull, whose
            // ToString() is "", and that is the test the picture and OK handlers use.
            tabNoveZiadanky.Columns.Add("Súborove Dáta", typeof(byte[]));
            // Koniec doplendy

            // Doplnene 29.12.2015
            tabNoveZiadanky.Columns.Add("Množstvo", typeof(decimal));
            // Jednotka receives cbJednotka's text, so it holds whatever the user typed or picked,
            // not an id.
            tabNoveZiadanky.Columns.Add("Jednotka", typeof(string));
            tabNoveZiadanky.Columns.Add("Cena", typeof(decimal));
            // Koniec doplendy

            // Magia s COMBO BOXMI ==============================================================================================================

            // Naplnim NAZOV a druhe udaje do ComboBoxov pre Nazov =========================================================================

            SQLstring = "SELECT Názov, Typ, Poznámka, Cena FROM tabziadanka";
            // Existing requests from tabziadanka are read only to feed the name, type and note
            // suggestion lists.
            DataTable Ziadanky;
            classSQL.SQL(SQLstring, out Ziadanky);
            foreach (DataRow Ziadanky_row in Ziadanky.Rows)
            {
                // One entry is added per source row, so a name that occurs in several rows is
                // added several times.
                acscNazov.Add(Ziadanky_row["Názov"].ToString());
                acscTypy.Add(Ziadanky_row["Typ"].ToString());
                acscPoznamky.Add(Ziadanky_row["Poznámka"].ToString());
            }

            // Naplnim FIRMA ==============================================================================================================
            SQLstring = "select `IDFirma`, `FirmaMeno`, concat(`FirmaMeno`,'   (',`IDFirma`, ')') as FirmaMenoID from `tabfirmy`";
            // Firm suggestions use the "name   (id)" form so that a picked entry carries its id in
            // trailing parentheses for the save step.
            classSQL.SQL(SQLstring, out tabZoznamFiriem);

            foreach (DataRow Firmy_row in tabZoznamFiriem.Rows)
            {
                acscFirmy.Add(Firmy_row["FirmaMenoID"].ToString());
            }

            // Koniec Magií s COMBO BOXMI ======================================================================================================
        }

        private void frmNovaPoziadavka_Load(object sender, EventArgs e)
        {
        }// koniec formLoad


        private void button1_Click(object sender, EventArgs e)
        {
            // SKOPIROVAT ZAZNAM ALEBO NA PRAZDNY RIADOK =================================================================
            DataRow NewRow = tabNoveZiadanky.NewRow();
             // The number is taken from the panel count before the new panel is added, so the
             // first row gets 1. It equals the Name given to the panel below, e.g. with 2 panels
             // present both become 3.
             NewRow["Číslo panela"] = flowLayoutPanel1.Controls.Count + 1;
             // Termín starts at the current time, which means the save step always finds a date to
             // convert even if the picker is never touched.
             NewRow["Termín"] = DateTime.Now;      

            // The row must be added before the panel, because SetField on Status later in this
            // method and every control handler index the table by the panel number.
            tabNoveZiadanky.Rows.Add(NewRow);
            // Koniec SKOPIROVAT ZAZNAM ALEBO NA PRAZDNY RIADOK =================================================================

            // Magia s panelom ===========================================================================================================
            // Vytvorim novy panel, pre novu ziadanku
            var pnlZiadanka = new Panel();
            var nudPocet = new NumericUpDown();
            var dtpTermin = new DateTimePicker();
            var lblFirma = new Label();
            var lblTermin = new Label();
            var btnOK = new Button();
            var cbJednotka = new ComboBox();
            var tbPoznamka = new TextBox();
            var nudMnozstvo = new NumericUpDown();
            var lblPocet = new Label();
            var lblNazov = new Label();
            var tbFirma = new TextBox();
            var btnCancel = new Button();
            var lblMnozstvo = new Label();
            var lblJednotka = new Label();
            var btnJednotka = new Button();
            var nudCena = new NumericUpDown();
            var lblCena = new Label();
            var btnAddPicture = new Button();
            var btnDeletePicture = new Button();
            var tbNazov = new TextBox();
            var lblTyp = new Label();
            var tbTyp = new TextBox();
            var lblPoznamka = new Label();

            // Builds the per-request panel in code, one set of controls per click. Each control's
            // Name is fixed text and is later found with Parent.Controls.Find, so names must stay
            // unique inside one panel.
            pnlZiadanka.BorderStyle = BorderStyle.FixedSingle;
            pnlZiadanka.Controls.Add(btnAddPicture);
            pnlZiadanka.Controls.Add(btnDeletePicture);
            pnlZiadanka.Controls.Add(lblPocet);
            pnlZiadanka.Controls.Add(cbJednotka);
            pnlZiadanka.Controls.Add(nudMnozstvo);
            pnlZiadanka.Controls.Add(lblJednotka);
            pnlZiadanka.Controls.Add(lblMnozstvo);
            pnlZiadanka.Controls.Add(tbPoznamka);
            pnlZiadanka.Controls.Add(lblCena);
            pnlZiadanka.Controls.Add(nudCena);
            pnlZiadanka.Controls.Add(btnJednotka);
            pnlZiadanka.Controls.Add(btnCancel);
            pnlZiadanka.Controls.Add(nudPocet);
            pnlZiadanka.Controls.Add(dtpTermin);
            pnlZiadanka.Controls.Add(lblPoznamka);
            pnlZiadanka.Controls.Add(lblTermin);
            pnlZiadanka.Controls.Add(lblFirma);
            pnlZiadanka.Controls.Add(tbNazov);
            pnlZiadanka.Controls.Add(lblTyp);
            pnlZiadanka.Controls.Add(tbTyp);
            pnlZiadanka.Controls.Add(lblNazov);
            pnlZiadanka.Controls.Add(tbFirma);
            pnlZiadanka.Controls.Add(btnOK);
            pnlZiadanka.Location = new Point(0, 0);
            pnlZiadanka.Margin = new Padding(1);
            pnlZiadanka.Name = "pnlZiadanka";
            pnlZiadanka.Size = new Size(604, 87);
            pnlZiadanka.TabIndex = 1;
            // Same count-plus-one as the row above. The panel's Name becomes this number,
            // replacing the "pnlZiadanka" set a few lines earlier, and all handlers convert it
            // back with Convert.ToInt32.
            int p = flowLayoutPanel1.Controls.Count + 1;
            pnlZiadanka.Name = p.ToString();
            // Enter colours the panel light blue. Leave restores the default colour only while the
            // row's Status is True, so a cancelled panel keeps its red tint.
            pnlZiadanka.Enter += pnlEnter;
            pnlZiadanka.Leave += pnlLeave;

            tbPoznamka.Location = new Point(63, 64);
            tbPoznamka.Name = "tbPoznamka";
            tbPoznamka.Size = new Size(354, 20);
            tbPoznamka.TabIndex = 10;
            tbPoznamka.Enter += controlEnter;
            tbPoznamka.Leave += controlLeave;
            // Every keystroke rewrites the Poznámka cell of this panel's row.
            tbPoznamka.TextChanged += tbPoznamkaChanged;
            tbPoznamka.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbPoznamka.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbPoznamka.AutoCompleteCustomSource = acscPoznamky;

            // 
            // btnJednotka
            // 
            btnJednotka.Location = new Point(278, 42);
            btnJednotka.Name = "btnJednotka";
            btnJednotka.Size = new Size(22, 22);
            btnJednotka.TabIndex = 20;
            btnJednotka.Text = "+";
            btnJednotka.UseVisualStyleBackColor = true;
            // Opens a dialog to add a new unit and then refreshes this panel's unit list.
            btnJednotka.Click += btnJednotkaClick;
            // 
            // cbJednotka
            // 
            cbJednotka.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            cbJednotka.FormattingEnabled = true;
            cbJednotka.Location = new Point(197, 43);
            cbJednotka.Name = "cbJednotka";
            cbJednotka.Size = new Size(81, 20);
            cbJednotka.TabIndex = 19;
            // Fills the unit list before the change handler is attached on the next lines, so only
            // later picks by the user reach the row's Jednotka cell.
            classGlobal.FillCB(cbJednotka, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať jednotku");
            cbJednotka.Enter += controlEnter;
            cbJednotka.Leave += controlLeave;
            cbJednotka.SelectedValueChanged += cbJednotkaSelectedValueChanged;

            // 
            // nudMnozstvo
            // 
            nudMnozstvo.DecimalPlaces = 2;
            nudMnozstvo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            // The decimal bit array has scale 2, giving a step of 0.01 to match the two decimal
            // places shown.
            nudMnozstvo.Increment = new decimal(new int[] { 1, 0, 0, 0x20000 });
            nudMnozstvo.Location = new Point(64, 43);
            nudMnozstvo.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudMnozstvo.Name = "nudMnozstvo";
            // The value is set before ValueChanged is attached, so Množstvo in the row stays
            // DBNull until the user changes it. The save step then treats it as 0.
            nudMnozstvo.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nudMnozstvo.Size = new Size(67, 20);
            nudMnozstvo.TabIndex = 18;
            nudMnozstvo.Enter += controlEnter;
            nudMnozstvo.Leave += controlLeave;
            nudMnozstvo.ValueChanged += nudMnozstvoChanged;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnCancel.Image = Resources.erase_3D;
            btnCancel.Location = new Point(559, 42);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(43, 43);
            btnCancel.TabIndex = 17;
            btnCancel.UseVisualStyleBackColor = true;
            // Cancel and OK share btnOKCancelClick, which tells them apart by the button's Name.
            btnCancel.Click += btnOKCancelClick;
            // 
            // nudPocet
            // 
            nudPocet.Location = new Point(371, 43);
            nudPocet.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            nudPocet.Name = "nudPocet";
            // Počet kusov also stays DBNull until changed. The handler stores the decimal value
            // into the int column.
            nudPocet.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nudPocet.Size = new Size(146, 20);
            nudPocet.TabIndex = 15;
            nudPocet.Enter += controlEnter;
            nudPocet.Leave += controlLeave;
            nudPocet.ValueChanged += nudPocetChanged;
            // 
            // dtpTermin
            // 
            dtpTermin.Format = DateTimePickerFormat.Short;
            dtpTermin.Location = new Point(371, 22);
            dtpTermin.Name = "dtpTermin";
            dtpTermin.Size = new Size(146, 20);
            dtpTermin.TabIndex = 14;
            dtpTermin.Enter += controlEnter;
            dtpTermin.Leave += controlLeave;
            // A picked date replaces the DateTime.Now written when the row was created.
            dtpTermin.ValueChanged += dtpTerminChanged;
            // 
            // lblFirma
            // 
            lblFirma.BorderStyle = BorderStyle.FixedSingle;
            lblFirma.Location = new Point(1, 22);
            lblFirma.Name = "lblFirma";
            lblFirma.Size = new Size(61, 20);
            lblFirma.TabIndex = 6;
            lblFirma.Text = "Firma";
            lblFirma.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTermin
            // 
            lblTermin.BorderStyle = BorderStyle.FixedSingle;
            lblTermin.Location = new Point(300, 22);
            lblTermin.Name = "lblTermin";
            lblTermin.Size = new Size(70, 20);
            lblTermin.TabIndex = 11;
            lblTermin.Text = "Termín";
            lblTermin.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            btnOK.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnOK.Image = Resources.OK_3D;
            btnOK.Location = new Point(559, 0);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(43, 43);
            btnOK.TabIndex = 0;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOKCancelClick;
            // 
            // lblPoznamka
            // 
            lblPoznamka.BorderStyle = BorderStyle.FixedSingle;
            lblPoznamka.Location = new Point(1, 64);
            lblPoznamka.Name = "lblPoznamka";
            lblPoznamka.Size = new Size(61, 20);
            lblPoznamka.TabIndex = 13;
            lblPoznamka.Text = "Poznámka";
            lblPoznamka.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPocet
            // 
            lblPocet.BorderStyle = BorderStyle.FixedSingle;
            lblPocet.Location = new Point(300, 43);
            lblPocet.Name = "lblPocet";
            lblPocet.Size = new Size(70, 20);
            lblPocet.TabIndex = 8;
            lblPocet.Text = "Počet kusov";
            lblPocet.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNazov
            // 
            lblNazov.BorderStyle = BorderStyle.FixedSingle;
            lblNazov.Location = new Point(1, 1);
            lblNazov.Name = "lblNazov";
            lblNazov.Size = new Size(61, 20);
            lblNazov.TabIndex = 2;
            lblNazov.Text = "Názov";
            lblNazov.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbFirma
            // 
            tbFirma.Location = new Point(63, 22);
            tbFirma.Name = "tbFirma";
            tbFirma.Size = new Size(236, 20);
            tbFirma.TabIndex = 1;
            tbFirma.Enter += controlEnter;
            tbFirma.Leave += controlLeave;
            // Typed or prefilled firm text is stored as is. The save step later decides from the
            // trailing "(id)" whether the firm already exists.
            tbFirma.TextChanged += tbFirmaChanged;
            tbFirma.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbFirma.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbFirma.AutoCompleteCustomSource = acscFirmy;
            // 
            // lblMnozstvo
            // 
            lblMnozstvo.BorderStyle = BorderStyle.FixedSingle;
            lblMnozstvo.Location = new Point(1, 43);
            lblMnozstvo.Name = "lblMnozstvo";
            lblMnozstvo.Size = new Size(61, 20);
            lblMnozstvo.TabIndex = 21;
            lblMnozstvo.Text = "Množstvo";
            lblMnozstvo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblJednotka
            // 
            lblJednotka.BorderStyle = BorderStyle.FixedSingle;
            lblJednotka.Location = new Point(132, 43);
            lblJednotka.Name = "lblJednotka";
            lblJednotka.Size = new Size(64, 20);
            lblJednotka.TabIndex = 22;
            lblJednotka.Text = "Jednotka";
            lblJednotka.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDeletePicture
            // 
            btnDeletePicture.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnDeletePicture.BackColor = SystemColors.Control;
            btnDeletePicture.BackgroundImageLayout = ImageLayout.Center;
            // Starts disabled because a new row has no file. It is enabled once a file is loaded,
            // or on OK when data is present.
            btnDeletePicture.Enabled = false;
            btnDeletePicture.Image = Resources.image_remove_icon;
            btnDeletePicture.Location = new Point(517, 42);
            btnDeletePicture.Name = "btnDeletePicture";
            btnDeletePicture.Size = new Size(43, 43);
            btnDeletePicture.TabIndex = 23;
            btnDeletePicture.UseVisualStyleBackColor = false;
            btnDeletePicture.Click += btnDeletePictureClick;
            // 
            // btnAddPicture
            // 
            btnAddPicture.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnAddPicture.BackColor = SystemColors.Control;
            btnAddPicture.BackgroundImageLayout = ImageLayout.Center;
            btnAddPicture.ForeColor = SystemColors.Control;
            btnAddPicture.Image = Resources.image_add_icon;
            btnAddPicture.Location = new Point(517, 0);
            btnAddPicture.Name = "btnAddPicture";
            btnAddPicture.Size = new Size(43, 43);
            btnAddPicture.TabIndex = 24;
            btnAddPicture.UseVisualStyleBackColor = false;
            // The same button loads a file when none is stored and otherwise opens the stored file
            // in a viewer.
            btnAddPicture.Click += btnAddPictureClick;
            // 
            // tbNazov
            // 
            tbNazov.Location = new Point(63, 1);
            tbNazov.Name = "tbNazov";
            tbNazov.Size = new Size(236, 20);
            tbNazov.TabIndex = 5;
            tbNazov.Enter += controlEnter;
            tbNazov.Leave += controlLeave;
            // Typing a name triggers a lookup that may overwrite the firm, type and note boxes of
            // this panel.
            tbNazov.TextChanged += tbNazovChanged;
            tbNazov.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbNazov.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbNazov.AutoCompleteCustomSource = acscNazov;
            // 
            // lblTyp
            // 
            lblTyp.BorderStyle = BorderStyle.FixedSingle;
            lblTyp.Location = new Point(300, 1);
            lblTyp.Name = "lblTyp";
            lblTyp.Size = new Size(70, 20);
            lblTyp.TabIndex = 4;
            lblTyp.Text = "Typ (Kód)";
            lblTyp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbTyp
            // 
            tbTyp.Location = new Point(371, 1);
            tbTyp.Name = "tbTyp";
            tbTyp.Size = new Size(146, 20);
            tbTyp.TabIndex = 3;
            tbTyp.Enter += controlEnter;
            tbTyp.Leave += controlLeave;
            tbTyp.TextChanged += tbTypChanged;
            tbTyp.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbTyp.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbTyp.AutoCompleteCustomSource = acscTypy;
            // 
            // nudCena
            // 
            nudCena.Location = new Point(418, 64);
            nudCena.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            nudCena.Name = "nudCena";
            nudCena.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 131072 is the same scale-2 value as the quantity increment, a step of 0.01.
            nudCena.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nudCena.DecimalPlaces = 2;
            nudCena.Size = new Size(65, 20);
            nudCena.TabIndex = 25;
            nudCena.Enter += controlEnter;
            nudCena.Leave += controlLeave;
            // nudCena is not listed in controlEnter or controlLeave, so focusing it does not
            // highlight lblCena.
            nudCena.ValueChanged += nudCenaChanged;
            // 
            // lblCena
            // 
            lblCena.BorderStyle = BorderStyle.FixedSingle;
            lblCena.Location = new Point(484, 64);
            lblCena.Name = "lblCena";
            lblCena.Size = new Size(33, 20);
            lblCena.TabIndex = 26;
            lblCena.Text = "€/Ks";
            lblCena.TextAlign = ContentAlignment.MiddleLeft;

            // Marks the new row active. The save step writes this flag's text, "True" or "False",
            // into the Status column.
            tabNoveZiadanky.Rows[Convert.ToInt32(pnlZiadanka.Name) - 1].
                SetField("Status", true);

            // prebarvim panel (vratim na defaultnu farbu a oznacim panel, ktory pridavam
            // tym oznacenym bude vzdy moct editovat jeho vstupne prvky
            foreach (var pnl in flowLayoutPanel1.Controls.OfType<Panel>())
                pnl.BackColor = Color.Empty;

            // The flow panel is top-down without wrapping, so the new panel is stacked under the
            // previous ones and the area scrolls.
            flowLayoutPanel1.Controls.Add(pnlZiadanka);
            
        }// koniec btnPlus_Click

        /// <summary>
        /// Runs the unit dialog modally and disposes it before reading its result. On OK it
        /// re-fills this panel's combo box and shows the value left in
        /// classGlobal.strNovyPomocnyUdaj.
        /// </summary>
        private void btnJednotkaClick(object sender, EventArgs e)
        {
            Button btnJednotka = sender as Button;

            Form frm = new frmAddPomUdaje();
            frm.Text = "Pridať jednotku";
            DialogResult dr = frm.ShowDialog();
            frm.Dispose();
            if (dr == DialogResult.OK)
            {
                // Find searches only this button's own panel, so the refresh affects one panel and
                // other panels keep their old list until rebuilt.
                ComboBox cb = btnJednotka.Parent.Controls.Find("cbJednotka", true)[0] as ComboBox;
                classGlobal.FillCB(cb, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať jednotku");
                cb.Text = classGlobal.strNovyPomocnyUdaj;
            }
        }

        /// <summary>
        /// Highlights the caption label beside the focused input by finding it by name within the
        /// same panel. Controls not in the switch, such as nudCena, get no highlight.
        /// </summary>
        private void controlEnter(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            switch (ctrl.Name)
            {
                case "tbTyp":
                    ctrl.Parent.Controls.Find("lblTyp", true)[0].BackColor = Color.Coral;
                    break;
                case "tbFirma":
                    ctrl.Parent.Controls.Find("lblFirma", true)[0].BackColor = Color.Coral;
                    break;
                case "tbNazov":
                    ctrl.Parent.Controls.Find("lblNazov", true)[0].BackColor = Color.Coral;
                    break;
                case "tbPoznamka":
                    ctrl.Parent.Controls.Find("lblPoznamka", true)[0].BackColor = Color.Coral;
                    break;
                case "dtpTermin":
                    ctrl.Parent.Controls.Find("lblTermin", true)[0].BackColor = Color.Coral;
                    break;
                case "nudPocet":
                    ctrl.Parent.Controls.Find("lblPocet", true)[0].BackColor = Color.Coral;
                    break;
                case "nudMnozstvo":
                    ctrl.Parent.Controls.Find("lblMnozstvo", true)[0].BackColor = Color.Coral;
                    break;
                case "cbJednotka":
                    ctrl.Parent.Controls.Find("lblJednotka", true)[0].BackColor = Color.Coral;
                    break;
            } // koniec switch
        }// koniec controlEnter

        /// <summary>
        /// Mirror of controlEnter: it resets the same label to Color.Empty, which makes it take the
        /// parent's colour again.
        /// </summary>
        private void controlLeave(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            switch (ctrl.Name)
            {
                case "tbTyp":
                    ctrl.Parent.Controls.Find("lblTyp", true)[0].BackColor = Color.Empty;
                    break;
                case "tbFirma":
                    ctrl.Parent.Controls.Find("lblFirma", true)[0].BackColor = Color.Empty;
                    break;
                case "tbNazov":
                    ctrl.Parent.Controls.Find("lblNazov", true)[0].BackColor = Color.Empty;
                    break;
                case "tbPoznamka":
                    ctrl.Parent.Controls.Find("lblPoznamka", true)[0].BackColor = Color.Empty;
                    break;
                case "dtpTermin":
                    ctrl.Parent.Controls.Find("lblTermin", true)[0].BackColor = Color.Empty;
                    break;
                case "nudPocet":
                    ctrl.Parent.Controls.Find("lblPocet", true)[0].BackColor = Color.Empty;
                    break;
                case "nudMnozstvo":
                    ctrl.Parent.Controls.Find("lblMnozstvo", true)[0].BackColor = Color.Empty;
                    break;
                case "cbJednotka":
                    ctrl.Parent.Controls.Find("lblJednotka", true)[0].BackColor = Color.Empty;
                    break;
            } // koniec switch
        }// koniec controlLeave

        /// <summary>
        /// Copies the combo text, not a bound value, into Jednotka of the row picked by the panel
        /// number.
        /// </summary>
        private void cbJednotkaSelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            tabNoveZiadanky.Rows[Convert.ToInt32(cb.Parent.Name) - 1].
                 SetField("Jednotka", cb.Text);
        }

        /// <summary>
        /// Each change writes the current decimal value, so the row always holds the last shown
        /// quantity.
        /// </summary>
        private void nudMnozstvoChanged(object sender, EventArgs e)
        {
            NumericUpDown nudMnozstvo = sender as NumericUpDown;
            tabNoveZiadanky.Rows[Convert.ToInt32(nudMnozstvo.Parent.Name) - 1].
               SetField("Množstvo", nudMnozstvo.Value);
        }

        private void nudPocetChanged(object sender, EventArgs e)
        {
            NumericUpDown nudPocet = sender as NumericUpDown;
            tabNoveZiadanky.Rows[Convert.ToInt32(nudPocet.Parent.Name) - 1].
                  SetField("Počet kusov", nudPocet.Value);

        }

        /// <summary>
        /// Cena is stored as the picker's decimal and later formatted with a dot decimal separator
        /// for SQL.
        /// </summary>
        private void nudCenaChanged(object sender, EventArgs e)
        {
            NumericUpDown nudCena = sender as NumericUpDown;
            tabNoveZiadanky.Rows[Convert.ToInt32(nudCena.Parent.Name) - 1].
                  SetField("Cena", nudCena.Value);
        }

        private void dtpTerminChanged(object sender, EventArgs e)
        {
            DateTimePicker dtpTermin = sender as DateTimePicker;
            tabNoveZiadanky.Rows[Convert.ToInt32(dtpTermin.Parent.Name) - 1].
                SetField("Termín", dtpTermin.Value);
        }

        private void tbPoznamkaChanged(object sender, EventArgs e)
        {
            TextBox tbPoznamka = sender as TextBox;
            tabNoveZiadanky.Rows[Convert.ToInt32(tbPoznamka.Parent.Name) - 1].
                 SetField("Poznámka", tbPoznamka.Text);
        }

        /// <summary>
        /// Looks up the typed name among existing requests and prefills the panel from the first
        /// match, then records the name itself.
        /// </summary>
        private void tbNazovChanged(object sender, EventArgs e)
        //prepisanie textboxu na 'Nový Kód' a 'Nové meno'
        {
            // Empty defaults used to clear the dependent boxes when nothing matches.
            string pFirma = "";
            string pTyp = "";
            string pPoznamka = "";

            TextBox tbNazov = sender as TextBox;

            DataView tabZoznamZiadankyDataView = tabZoznamZiadanky.DefaultView;
            // The filter matches any name containing the typed text; apostrophes are doubled so
            // the filter expression stays valid. For example, "kol" matches every Názov with "kol"
            // anywhere in it.
            tabZoznamZiadankyDataView.RowFilter = "Názov LIKE " + "'%" + tbNazov.Text.Replace("'", "''") + "%'";

            // Both conditions are checked. With an empty box, the filter "%%" would match every
            // row, so the text test forces the clearing branch instead.
            if (tabZoznamZiadankyDataView.Count > 0 & tbNazov.Text != "")
            {
                // Setting these Text properties fires tbFirmaChanged, tbTypChanged and
                // tbPoznamkaChanged, so the row picks up the prefilled values through those
                // handlers and not through code here.
                tbNazov.Parent.Controls.Find("tbFirma", true)[0].Text = (
                    tabZoznamZiadankyDataView.ToTable().Rows[0].ItemArray[tabZoznamZiadankyDataView.ToTable().Columns["FirmaMenoID"].Ordinal]).ToString();
                tbNazov.Parent.Controls.Find("tbTyp", true)[0].Text = (
                    tabZoznamZiadankyDataView.ToTable().Rows[0].ItemArray[tabZoznamZiadankyDataView.ToTable().Columns["Typ"].Ordinal]).ToString();
                tbNazov.Parent.Controls.Find("tbPoznamka", true)[0].Text = (
                    tabZoznamZiadankyDataView.ToTable().Rows[0].ItemArray[tabZoznamZiadankyDataView.ToTable().Columns["Poznámka"].Ordinal]).ToString();
            }
            else
            {
                // Clearing also fires the three change handlers, which overwrite any firm, type or
                // note the user had typed in this panel.
                tbNazov.Parent.Controls.Find("tbFirma", true)[0].Text = pFirma;
                tbNazov.Parent.Controls.Find("tbTyp", true)[0].Text = pTyp;
                tbNazov.Parent.Controls.Find("tbPoznamka", true)[0].Text = pPoznamka;
            }


            // The name is written after the prefill, so the row ends with both the typed name and
            // the values copied from the matching request.
            tabNoveZiadanky.Rows[Convert.ToInt32(tbNazov.Parent.Name) - 1].
                  SetField("Názov", tbNazov.Text);
        }// koniec tbNazovLeave

        private void tbTypChanged(object sender, EventArgs e)
        {
            TextBox tbTyp = sender as TextBox;
            tabNoveZiadanky.Rows[Convert.ToInt32(tbTyp.Parent.Name) - 1].
                 SetField("Typ", tbTyp.Text);
        }// koniec tbTypLeave

        private void tbFirmaChanged(object sender, EventArgs e)
        {
            TextBox tbFirma = sender as TextBox;
            tabNoveZiadanky.Rows[Convert.ToInt32(tbFirma.Parent.Name) - 1].
                 SetField("Firma", tbFirma.Text);
        }// koniec tbFirmaLeave


        /// <summary>
        /// Marks the panel the user is working in, while focus is anywhere inside it.
        /// </summary>
        private void pnlEnter(object sender, EventArgs e)
        {
            Panel pnl = sender as Panel;
            pnl.BackColor = Color.LightBlue;
        }// koniec pnlEnter

        private void pnlLeave(object sender, EventArgs e)
        {
            Panel pnl = sender as Panel;

            string tmpString = "False";

            // Reads Status as text. A DBNull would give "", which is not "True", so only an active
            // row gets its colour reset.
            if (tabNoveZiadanky.Rows[Convert.ToInt32(pnl.Name) - 1].
                            ItemArray[tabNoveZiadanky.Columns["Status"].Ordinal].ToString() == null)
                tmpString = "False";
            else
                tmpString = tabNoveZiadanky.Rows[Convert.ToInt32(pnl.Name) - 1].
                        ItemArray[tabNoveZiadanky.Columns["Status"].Ordinal].ToString();

            if (tmpString == "True")
                pnl.BackColor = Color.Empty;
        }// koniec pnlLeave

        /// <summary>
        /// One handler for both panel buttons. Cancel locks the panel and sets Status false; OK
        /// unlocks it and sets Status true. The row itself stays in the table either way.
        /// </summary>
        private void btnOKCancelClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            if (btn.Name == "btnCancel")
            {
                // Pre vsetky controly okrem buttonov v paneli
                foreach (Control Ctrl in btn.Parent.Controls)
                    if (!(Ctrl is Button))
                        Ctrl.Enabled = false;

                btn.Parent.Controls.Find("btnAddPicture", true)[0].Enabled = false;
                btn.Parent.Controls.Find("btnDeletePicture", true)[0].Enabled = false;

                // The red tint persists because pnlLeave only resets colour for rows whose Status
                // is True.
                btn.Parent.BackColor = Color.LightCoral;

                tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                    SetField("Status", false);
            }
            else // hodnota je 'btnOK'
            {
                foreach (Control Ctrl in btn.Parent.Controls)
                    if (!(Ctrl is Button))
                        Ctrl.Enabled = true;

                btn.Parent.Controls.Find("btnAddPicture", true)[0].Enabled = true;

                // A stored byte[] prints as its type name, not "", so delete is re-enabled only
                // when a file is present.
                if (tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                    ItemArray[tabNoveZiadanky.Columns["Súborove Dáta"].Ordinal].ToString() != "")
                    btn.Parent.Controls.Find("btnDeletePicture", true)[0].Enabled = true;

                btn.Parent.BackColor = Color.Empty;

                tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                    SetField("Status", true);
            }
        }// koniec OKCancelClikc

        /// <summary>
        /// If the row has no file, it asks for one and reads the whole file into the row. If a file
        /// is already stored, it shows that file in frmShowVykres instead.
        /// </summary>
        private void btnAddPictureClick(object sender, EventArgs e)
        {
            int iFileLength;
            byte[] NakresData;

            OpenFileDialog fd = new OpenFileDialog();
            FileStream fsLogo;
            Button btn = sender as Button;

            if (tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                ItemArray[tabNoveZiadanky.Columns["Súborove Dáta"].Ordinal].ToString() == "")
            {
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    fsLogo = new FileStream(fd.FileName, FileMode.Open, FileAccess.Read);
                    // The length is cast to int and a single Read call is expected to fill the
                    // buffer.
                    iFileLength = (int)fsLogo.Length;

                    NakresData = new Byte[iFileLength];

                    fsLogo.Read(NakresData, 0, iFileLength);
                    fsLogo.Close();

                    tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                                        SetField("Súborove Dáta", NakresData);

                    btn.Parent.Controls.Find("btnDeletePicture", true)[0].Enabled = true;
                    // Swaps the icon to show that a file is attached, which also signals that the
                    // next click opens the viewer.
                    btn.Image = Resources.image_icon;
                }
                else MessageBox.Show("Obrázok nebol vybraný!");
            }
            else
            {
                // Casting is safe here only because the branch is taken when the cell is not
                // empty, and only byte[] is ever stored in it.
                NakresData = (byte[])tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                ItemArray[tabNoveZiadanky.Columns["Súborove Dáta"].Ordinal];

                Form frm = new frmShowVykres(NakresData);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Clears the stored file for this panel's row and resets the picture buttons to their
        /// empty state.
        /// </summary>
        private void btnDeletePictureClick(object sender, EventArgs e)
        {
            byte[] NakresData;
            // vymaze obrazok 
            Button btn = sender as Button;


            NakresData = null;

            // SetField turns null into DBNull, so the "" checks in the add, OK and save handlers
            // treat the row as having no file again.
            tabNoveZiadanky.Rows[Convert.ToInt32(btn.Parent.Name) - 1].
                        SetField("Súborove Dáta", NakresData);

            btn.Enabled = false;

            Button btnAdd = btn.Parent.Controls.Find("btnAddPicture", true)[0] as Button;
            // Restores the add icon so the next click on the add button loads a file instead of
            // opening the viewer.
            btnAdd.Image = Resources.image_add_icon;
        }

        private void lblVykresHover(object sender, EventArgs e)
        {

        }

        private void lblVykresLeave(object sender, EventArgs e)
        {

        }

        private void frmNovaPoziadavka_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves every row with a non-empty name, including rows whose Status is False, then
        /// reports and closes the form. Empty number cells default to 0 before they are written
        /// into the INSERT text.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            foreach (DataRow dr in tabNoveZiadanky.Rows)
            {
                // Rows for panels whose name was never filled are skipped entirely.
                if (dr.ItemArray[dr.Table.Columns["Názov"].Ordinal].ToString() != "")
                {
                    int pocet_kusov = 0;
                    // DBNull prints as "", so an untouched count, quantity or price is saved as 0.
                    if (dr.ItemArray[dr.Table.Columns["Počet kusov"].Ordinal].ToString() != "")
                        pocet_kusov = Convert.ToInt32(dr.ItemArray[dr.Table.Columns["Počet kusov"].Ordinal]);

                    decimal mnozstvo = 0;
                    if (dr.ItemArray[dr.Table.Columns["Množstvo"].Ordinal].ToString() != "")
                        mnozstvo = Convert.ToDecimal(dr.ItemArray[dr.Table.Columns["Množstvo"].Ordinal]);


                    decimal cena = 0;
                    if (dr.ItemArray[dr.Table.Columns["Cena"].Ordinal].ToString() != "")
                        cena = Convert.ToDecimal(dr.ItemArray[dr.Table.Columns["Cena"].Ordinal]);


                    string IDfirma = "";

                    // KONTROLA A PRIPADNE DOPLNENIE NOVEJ FIRMY
                string firma = dr.ItemArray[dr.Table.Columns["Firma"].Ordinal].ToString();
                    if (firma != "")
                    {
                        // z krajneho textu orezem text medzi zatvorkami
                        IDfirma = firma.Substring(firma.LastIndexOf("(") + 1, firma.Length - firma.LastIndexOf("(") - 2); // '231'
                        int n;
                        // A numeric result is taken as an existing firm id; otherwise the whole
                        // firm text is inserted below as a new firm name.
                        bool isNumeric = int.TryParse(IDfirma, out n); // ak nie je cislo tak je to text, cize nova firma

                        if (!isNumeric)
                        {
                            int newFirmID = 0;
                            string newFirmaSQLstring = "INSERT INTO `drarivel`.`tabfirmy` (`FirmaMeno`) VALUES ('" + MySqlHelper.EscapeString(firma) + "');";
                            // The number classSQL.SQL writes to newFirmID is used as the firm id
                            // for this request.
                            classSQL.SQL(newFirmaSQLstring, out newFirmID); // pridam novu firmu, do pomocneho udaja                        
                            IDfirma = newFirmID.ToString();
                            MessageBox.Show("Nová firma s názvom '" + firma + "' bola pridaná! \n" +
                                "Pre doplnenie údajov o firme treba editovať firmu na karte 'Zoznam firiem'.");
                        }
                    }
                    // KONIEC - KONTROLA A PRIPADNE DOPLNENIE NOVEJ FIRMY

                    int newID = 0;
                    // Values are escaped with MySqlHelper.EscapeString and joined into one INSERT.
                    // Status is written as the text of the bool ("True" or "False"), and Termín is
                    // formatted as yyyy-MM-dd.
                    string newSQLstring = "INSERT INTO `drarivel`.`tabziadanka` " +
                            "(`Dátum zadania`, `Status žiadanky`, `Status`, `Názov`, `Typ`, `Firma`, `Poznámka`, `Termín`, `Počet kusov`, " +
                            "`IDUser`, `Množstvo`, `Jednotka`, Cena) " +
                            "VALUES (DATE(NOW()), " +
                            "'Prijatá', '" +
                            dr.ItemArray[dr.Table.Columns["Status"].Ordinal].ToString() + "', '" +
                            MySqlHelper.EscapeString(dr.ItemArray[dr.Table.Columns["Názov"].Ordinal].ToString()) + "', '" +
                            MySqlHelper.EscapeString(dr.ItemArray[dr.Table.Columns["Typ"].Ordinal].ToString()) + "', '" +
                            MySqlHelper.EscapeString(IDfirma) + "', '" + // ID Firmy
                            MySqlHelper.EscapeString(dr.ItemArray[dr.Table.Columns["Poznámka"].Ordinal].ToString()) + "', '" +
                            Convert.ToDateTime(dr.ItemArray[dr.Table.Columns["Termín"].Ordinal]).ToString("yyyy-MM-dd") + "', " +
                            pocet_kusov.ToString() + ", " +
                            classUser.ID.ToString() + ", " +
                            mnozstvo.ToString().Replace(",", ".") + ", '" +
                            MySqlHelper.EscapeString(dr.ItemArray[dr.Table.Columns["Jednotka"].Ordinal].ToString()) + "', " +
                            cena.ToString().Replace(",", ".") + " );";

                    // vytvorenie noveho zaznamu na zaklade poli, ktore odchadzaju do DB
                    if (newSQLstring != "")
                        classSQL.SQL(newSQLstring, out newID);

                    // zapis nakresu
                    if (dr.ItemArray[dr.Table.Columns["Súborove Dáta"].Ordinal].ToString() != "")
                        classSQL.SaveNakresToSQL(newID, (byte[])dr.ItemArray[dr.Table.Columns["Súborove Dáta"].Ordinal]);

                }
            }
            // Shown after all rows are processed, and the form then closes, discarding the panels.
            MessageBox.Show("Žiadanky vložené do systému!");
            this.Close();
        }

        /// <summary>
        /// Opens the add-firm dialog just to the right of this form; the 7-pixel offset pulls it
        /// slightly onto the form's right edge.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Form frm = new frmAddFirma();

            frm.Location = new Point(this.Location.X + this.Size.Width - 7, this.Location.Y);
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Closes the form without saving; unsaved rows are lost with it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Uvolni zdroje
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is disposed only on an explicit
            // Dispose call, then the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed part of the form: the scrolling flow panel that receives request
        /// panels, and a bottom bar with add, a disabled button without a handler, add-firm, save
        /// and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(625, 616);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.button2);
            this.panel4.Controls.Add(this.button6);
            this.panel4.Controls.Add(this.button5);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Location = new System.Drawing.Point(1, 618);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(625, 28);
            this.panel4.TabIndex = 1;
            // 
            // button6
            // 
            this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button6.Location = new System.Drawing.Point(432, 0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(96, 26);
            this.button6.TabIndex = 5;
            this.button6.Text = "Uložiť žiadanky";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(148, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(103, 26);
            this.button5.TabIndex = 4;
            this.button5.Text = "Pridať dodávateľa";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(74, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 26);
            this.button3.TabIndex = 2;
            this.button3.Text = "Prevzať";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 26);
            this.button1.TabIndex = 0;
            this.button1.Text = "Pridať";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(527, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 26);
            this.button2.TabIndex = 6;
            this.button2.Text = "Zavrieť";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmNovaPoziadavka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 647);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNovaPoziadavka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmNovaPoziadavka";
            this.Load += new System.EventHandler(this.frmNovaPoziadavka_Load);
            this.Shown += new System.EventHandler(this.frmNovaPoziadavka_Shown);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
