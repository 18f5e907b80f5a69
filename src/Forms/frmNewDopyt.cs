/*
 * Creates an inquiry in tabdopyt, or updates one when a subclass sets ID. The type chosen decides
 * which fields show and which counts stay enabled. Choosing a customer loads that customer's
 * products, and choosing a product loads its contracts and pricings. On saving, the form checks
 * that the number is unique among contracts and writes the inquiry. For orders it also creates the
 * production record, and it replaces the pending stock reservation or issue for the pieces taken
 * from stock.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmNewDopyt : Form
    {
        protected int ID; // IDCPOBJ, 0 = nový dopyt

        public frmNewDopyt()
        {
            InitializeComponent();
            classGlobal.FillCB(cbZakaznik, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať zákazníka");
            classGlobal.FillCB(cbMaterial, "tabdopyt", "Material");
            classGlobal.FillCB(cbUprava, "tabdopyt", "UpravaMaterialu");
            // Selecting the first type raises cbTyp_SelectedIndexChanged, which sets field
            // visibility for the start.
            cbTyp.SelectedIndex = 0;
        }

        /// <summary>
        /// True for the two types that belong to an existing contract.
        /// </summary>
        private bool DoKontraktu => cbTyp.Text == "Objednávka do kontraktu" || cbTyp.Text == "Call Off";

        // Call Off berie všetky kusy zo skladu (expedícia odosiela "Počet zo skladu")
        private void cbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            string typ = cbTyp.Text;
            bool ponuka = typ == "Cenová ponuka";
            cbKontrakt.Visible = DoKontraktu;
            cbNacenovanie.Visible = btnNacenovanie.Visible = ponuka;
            lblKontrakt.Visible = DoKontraktu || ponuka;
            lblKontrakt.Text = ponuka ? "Cenová ponuka:" : "Kontrakt:";
            // Only a contract has a starting state, and only types beginning with "Objednávka"
            // split pieces between production and stock.
            nudPociatStav.Enabled = typ == "Kontrakt";
            nudDoVyroby.Enabled = nudZoSkladu.Enabled = typ.StartsWith("Objednávka");
            // Disabled counts are set to 0, so values the user cannot see are not saved.
            foreach (NumericUpDown n in new[] { nudPociatStav, nudDoVyroby, nudZoSkladu })
                if (!n.Enabled) n.Value = 0;
            // For example, a Call Off for 50 pieces sets 50 pieces from stock; this copy happens
            // only when the type changes.
            if (typ == "Call Off") nudZoSkladu.Value = nudPocetKusov.Value;
        }

        private void cbZakaznik_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the named products of the chosen customer; the Vyrobok column joins name and
            // dimensions, with NULL dimensions shown as empty.
            classSQL.SQL("SELECT *, CONCAT(`NazovVyrobku`, '   ', IFNULL(`SpojeneRozmery`, '')) AS `Vyrobok` FROM `drarivel`.`pohladvyrobok` WHERE `NazovVyrobku` != '' AND `Zakaznik` = '"
                + MySqlHelper.EscapeString(cbZakaznik.Text) + "' ORDER BY `NazovVyrobku`;", out DataTable dt);
            cbVyrobok.DataSource = dt;
        }

        // kontrakty výrobku (Call Off a objednávka do kontraktu nesú v NazovKontraktu CisloOBJ kontraktu) a jeho naceňovania
        private void cbVyrobok_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue may not be an int, for example before binding completes; 0 then
            // matches no product and leaves both lists empty.
            object id = cbVyrobok.SelectedValue is int ? cbVyrobok.SelectedValue : 0;
            // Offers the contract numbers of inquiries of type Kontrakt for this product.
            classSQL.SQL("SELECT DISTINCT `CisloOBJ` FROM `drarivel`.`tabdopyt` WHERE `TypDopytu` = 'Kontrakt' AND `IDVyrobok` = " + id + " ORDER BY `CisloOBJ`;", out DataTable k);
            cbKontrakt.DataSource = k;
            // Cancelled pricings are hidden, and the newest is listed first.
            classSQL.SQL("SELECT `IDNacenovanie`, CONCAT('č. ', `IDNacenovanie`, ' - ', `Status`, ' - ', IFNULL(`Materiál č.1`, '')) AS `Popis` FROM `drarivel`.`tab-nacenovanie` WHERE `Status` != 'Zrušená' AND `IDVyrobokNac` = "
                + id + " ORDER BY `IDNacenovanie` DESC;", out DataTable n);
            cbNacenovanie.DataSource = n;
        }

        private void btnNacenovanie_Click(object sender, EventArgs e)
        {
            if (!(cbVyrobok.SelectedItem is DataRowView v)) return;
            using (Form f = new frmAddCenovuPonuku(v["NazovVyrobku"].ToString(), (int)v["IDVyrobok"], v["Zakaznik"].ToString(), v["SpojeneRozmery"].ToString(), Convert.ToInt32(v["PocetSegmentov"])))
                f.ShowDialog();
            // Reloads the lists so that a pricing just created in the dialog appears.
            cbVyrobok_SelectedIndexChanged(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string typ = cbTyp.Text;
            string cislo = tbCisloOBJ.Text.Trim();
            // Requires an int product id, a number, and a contract for the two contract-bound
            // types.
            if (!(cbVyrobok.SelectedValue is int) || cislo == "" || (DoKontraktu && cbKontrakt.Text == ""))
            {
                MessageBox.Show("Vyplňte výrobok, číslo dopytu a pri objednávke do kontraktu a Call Off aj kontrakt!");
                return;
            }
            // expedícia hľadá kontrakt podľa CisloObj medzi dopytmi bez kontraktu: číslo kontraktu tam musí byť jedinečné
            classSQL.SQL("SELECT COUNT(*) FROM `drarivel`.`tabdopyt` WHERE `NazovKontraktu` = '' AND `CisloOBJ` = '" + MySqlHelper.EscapeString(cislo) + "' AND `IDCPOBJ` != " + ID
                + " AND (`TypDopytu` = 'Kontrakt' OR '" + typ + "' = 'Kontrakt');", out string pocet);
            if (!DoKontraktu && pocet != "0")
            {
                MessageBox.Show("Číslo " + cislo + " už má iný dopyt, číslo kontraktu musí byť jedinečné!");
                return;
            }
            // This combined material string is used only for the stock row; tabdopyt keeps
            // material and treatment in separate columns.
            string material = cbUprava.Text == "" ? cbMaterial.Text : cbMaterial.Text + " + " + cbUprava.Text;
            // The contract name is stored only for contract-bound types and is otherwise empty,
            // which the uniqueness check above depends on; the pricing id is stored only for a
            // price offer with a selected pricing, and NULL otherwise.
            string set = "`TypDopytu` = '" + typ + "', `ZakCislo` = '" + MySqlHelper.EscapeString(tbZakCislo.Text) + "', `NazovKontraktu` = '" + (DoKontraktu ? MySqlHelper.EscapeString(cbKontrakt.Text) : "")
                + "', `CisloOBJ` = '" + MySqlHelper.EscapeString(cislo) + "', `Material` = '" + MySqlHelper.EscapeString(cbMaterial.Text) + "', `UpravaMaterialu` = '" + MySqlHelper.EscapeString(cbUprava.Text)
                + "', `DatumPrijatiaOBJ` = '" + dtpPrijatia.Value.ToString("yyyy-MM-dd") + "', `DatumPotvrdeny` = '" + dtpPotvrdeny.Value.ToString("yyyy-MM-dd")
                + "', `IDVyrobok` = " + cbVyrobok.SelectedValue + ", `PocetKusov` = " + nudPocetKusov.Value + ", `PocetDoVyroby` = " + nudDoVyroby.Value + ", `PocetZoSkladu` = " + nudZoSkladu.Value
                + ", `CenaOBJ` = " + nudCena.Value.ToString(CultureInfo.InvariantCulture) + ", `PociatStavKontraktu` = " + nudPociatStav.Value
                + ", `IDNacenovanie` = " + (typ == "Cenová ponuka" && cbNacenovanie.SelectedValue is int ? cbNacenovanie.SelectedValue : "NULL") + ", `PoznamkaOBJ` = '" + MySqlHelper.EscapeString(tbPoznamka.Text) + "'";
            if (ID == 0)
                classSQL.SQL("INSERT INTO `drarivel`.`tabdopyt` SET " + set + ", `StatusDopytu` = '" + (typ == "Kontrakt" || typ == "Call Off" ? "Prijatý" : "Prijatá") + "';", out ID);
            else
                classSQL.SQL("UPDATE `drarivel`.`tabdopyt` SET " + set + " WHERE `IDCPOBJ` = " + ID + ";");

            // záznam výroby objednávky: Výdaj materiálu a Riadenie výroby ho už len menia
            if (typ.StartsWith("Objednávka"))
                classSQL.SQL("INSERT IGNORE INTO `drarivel`.`tabvyroba` (`IDDopyt`, `IDUsers`) VALUES (" + ID + ", " + classUser.ID + ");");

            // kusy zo skladu: objednávka si ich rezervuje (expedícia rezerváciu zmaže), Call Off má výdaj zo skladu, ktorý sklad vybaví
            string operacia = typ == "Call Off" ? "Výdaj" : "Rezervovaný výdaj";
            // Pending issue and reservation rows of this inquiry are deleted first, so a new type
            // or count replaces them; rows that are already handled stay.
            classSQL.SQL("DELETE FROM `drarivel`.`tabskladvyrobkov` WHERE `IDDopyt` = " + ID + " AND `StatusSkladOperacie` = 'Nevybavený' AND `SkladOperacia` IN ('Výdaj', 'Rezervovaný výdaj');");
            // The insert runs only when no row with this operation is left for the inquiry and the
            // inquiry has no expedition yet; for example, a reservation that is already handled
            // blocks a new one.
            if (nudZoSkladu.Value > 0)
                classSQL.SQL("INSERT INTO `drarivel`.`tabskladvyrobkov` (`SkladOperacia`, `StatusSkladOperacie`, `IDvyr`, `IDDopyt`, `MaterialSUpravouMat`, `Pocet`, `DatumVytvorenia`) SELECT '"
                    + operacia + "', 'Nevybavený', " + cbVyrobok.SelectedValue + ", " + ID + ", '" + MySqlHelper.EscapeString(material) + "', " + nudZoSkladu.Value + ", DATE(NOW()) FROM DUAL WHERE NOT EXISTS "
                    + "(SELECT 1 FROM `drarivel`.`tabskladvyrobkov` WHERE `IDDopyt` = " + ID + " AND `SkladOperacia` = '" + operacia + "') AND NOT EXISTS (SELECT 1 FROM `drarivel`.`tabexpedicia` WHERE `IDDopyt` = " + ID + ");");
            Close();
        }
    }
}
