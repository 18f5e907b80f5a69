/*
 * Records a stock movement of finished products. The user picks a product, a material, an optional
 * treatment and a count, and one row is inserted into tabskladvyrobkov with the window title as
 * the operation. The helpers Napln, Vybrane, Riadok and Zapis are protected so a derived exchange
 * form can reuse them with a second set of lists and write two rows in one statement.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmInventar : Form
    {
        public frmInventar()
        {
            InitializeComponent();
        }

        private void frmInventar_Load(object sender, EventArgs e)
        {
            Napln(cbVyrobok, cbMaterial, cbUprava);
        }

        protected static void Napln(ComboBox vyrobok, ComboBox material, ComboBox uprava)
        {
            DataTable dt;
            // Products without a name are left out; each entry joins the name, dimensions and
            // customer with " | ", and CONCAT_WS skips NULL parts.
            classSQL.SQL("SELECT `IDVyrobok`, CONCAT_WS(' | ', `NazovVyrobku`, `SpojeneRozmery`, `Zakaznik`) AS `Vyrobok` FROM `tabvyrobok` WHERE `NazovVyrobku` != '' ORDER BY `NazovVyrobku`;", out dt);
            vyrobok.DisplayMember = "Vyrobok";
            vyrobok.ValueMember = "IDVyrobok";
            // DisplayMember and ValueMember are set before DataSource so that binding uses them
            // right away.
            vyrobok.DataSource = dt;
            // Nothing is selected at first, so Vybrane rejects the form until the user picks a
            // product.
            vyrobok.SelectedIndex = -1;
            classGlobal.FillCB(material, "tabdopyt", "Material");
            classGlobal.FillCB(uprava, "tabdopyt", "UpravaMaterialu");
        }

        // Riadok pre INSERT do tabskladvyrobkov; materiál sa zapisuje ako v expedícii: "Materiál" alebo "Materiál + Úprava"
        protected string Riadok(string operacia, ComboBox vyrobok, ComboBox material, ComboBox uprava)
        {
            // For example, material "A" with treatment "B" gives "A + B", and "A" alone is written
            // when no treatment is given.
            string mat = uprava.Text.Trim() == "" ? material.Text.Trim() : material.Text.Trim() + " + " + uprava.Text.Trim();
            // Each row gets status Nevybavený, zero expedition and inquiry ids, and today's date;
            // the count comes from this form's nudPocet and is converted to a whole number.
            return "('" + MySqlHelper.EscapeString(operacia) + "', 'Nevybavený', " + vyrobok.SelectedValue + ", 0, 0, '"
                + MySqlHelper.EscapeString(mat) + "', " + Convert.ToInt32(nudPocet.Value) + ", DATE(NOW()))";
        }

        protected static bool Vybrane(ComboBox vyrobok, ComboBox material)
        {
            // A selected product and a non-blank material are required, while the treatment is
            // optional.
            if (vyrobok.SelectedIndex >= 0 && material.Text.Trim() != "") return true;
            MessageBox.Show("Vyberte výrobok a materiál!");
            return false;
        }

        protected void Zapis(params string[] riadky)
        {
            // All rows are joined into one multi-row INSERT, so an exchange writes both of its
            // rows in a single statement.
            classSQL.SQL("INSERT INTO `drarivel`.`tabskladvyrobkov` (`SkladOperacia`, `StatusSkladOperacie`, `IDvyr`, `IDExpedicia`, `IDDopyt`, `MaterialSUpravouMat`, `Pocet`, `DatumVytvorenia`) VALUES "
                + string.Join(", ", riadky) + ";");
            // Setting DialogResult closes the modal dialog and reports success to the caller.
            DialogResult = DialogResult.OK;
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            // Druh operácie je text okna ("Inventárny príjem"/"Inventárny výdaj"), nastavuje ho volajúci
            if (Vybrane(cbVyrobok, cbMaterial)) Zapis(Riadok(Text, cbVyrobok, cbMaterial, cbUprava));
        }
    }
}
