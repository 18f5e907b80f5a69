/*
 * Collects the acceptance date, up to four materials, a piece count and a note for one pricing
 * record of a product, and writes that record to tab-nacenovanie. The constructor fills the
 * read-only product fields and the four material lists. btnOK_Click inserts a new row while ID is
 * 0 and otherwise updates the row with that ID. The protected fields ID and Status are meant to be
 * set by a subclass that loads an existing record, which lets the same OK button edit that record.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    // cenová ponuka = záznam naceňovania výrobku (tab-nacenovanie), ktorý potom nacení frmNacenovanie
    public partial class frmAddCenovuPonuku : Form
    {
        protected int IDVyrobok;
        protected int ID; // IDNacenovanie, 0 = nová
        /// <summary>
        /// Saving is allowed only while this is "Prijatá"; a subclass overwrites it from the record
        /// it loads.
        /// </summary>
        protected string Status = "Prijatá";

        public frmAddCenovuPonuku(string NazovVyrobku, int IDVyrobok, string Zakaznik, string SpojeneRozmery, int PocetSegmentov)
        {
            InitializeComponent();
            this.IDVyrobok = IDVyrobok;
            tbVyrobok.Text = NazovVyrobku;
            tbZakaznik.Text = Zakaznik;
            tbRozmery.Text = SpojeneRozmery;
            tbSegmenty.Text = PocetSegmentov.ToString();
            // All four material lists get the same choices, taken from the Material column of
            // tabdopyt.
            foreach (ComboBox cb in new[] { cbMaterial1, cbMaterial2, cbMaterial3, cbMaterial4 })
                classGlobal.FillCB(cb, "tabdopyt", "Material");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Status != "Prijatá")
            {
                MessageBox.Show(Status == "Nacenená" ? "Záznam bol nacenený, nedá sa editovať!" : "Záznam bol zrušený, nedá sa editovať!");
                return;
            }
            // Material 1 and a nonzero count are required; materials 2 to 4 may stay empty and are
            // then saved as empty strings.
            if (cbMaterial1.Text == "" || nudPocet.Value == 0)
            {
                MessageBox.Show("Zadajte materiál č.1 a počet naceňovaných kusov!");
                return;
            }
            string set = "`Dátum prijatia` = '" + dtpPrijatia.Value.ToString("yyyy-MM-dd") + "', `Materiál č.1` = '" + MySqlHelper.EscapeString(cbMaterial1.Text)
                + "', `Materiál č.2` = '" + MySqlHelper.EscapeString(cbMaterial2.Text) + "', `Materiál č.3` = '" + MySqlHelper.EscapeString(cbMaterial3.Text)
                + "', `Materiál č.4` = '" + MySqlHelper.EscapeString(cbMaterial4.Text) + "', `Počet naceňovaných kusov` = " + nudPocet.Value + ", `Poznámka` = '" + MySqlHelper.EscapeString(tbPoznamka.Text) + "'";
            // A new record also gets the product, the status Prijatá and the logged-in user; ID is
            // passed as the out argument, so this call writes into it.
            if (ID == 0)
                classSQL.SQL("INSERT INTO `drarivel`.`tab-nacenovanie` SET " + set + ", `IDVyrobokNac` = " + IDVyrobok + ", `Status` = 'Prijatá', `IDUser` = " + classUser.ID + ";", out ID);
            else
                classSQL.SQL("UPDATE `drarivel`.`tab-nacenovanie` SET " + set + " WHERE `IDNacenovanie` = " + ID + ";");
            Close();
        }
    }
}
