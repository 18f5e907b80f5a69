/*
 * Prices one pricing record. It loads the record with the product dimensions and the stored
 * calculation inputs, then computes the unit price from material cost, production time, hourly
 * rate and margin. Saving stores the inputs and the price and sets the status to Nacenená. The
 * constructor flags decide which inputs can be edited, whether costs and the save button show, and
 * whether an already priced record can be saved again. A priced record can be printed as an offer,
 * and a window whose title is "Print" prints itself on load and then closes.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmNacenovanie : Form
    {
        private int IDN;
        /// <summary>
        /// The loaded joined row; the info text, the totals, the material list and the printout all
        /// read from it.
        /// </summary>
        private DataRow Riadok;

        /// <summary>_Ulozit: uloženie ceny; _ZadatCenu: cena zadaná ručne; _Editovat: prenacenenie naceneného záznamu;
        /// _Kalkulacka: vstupy kalkulácie; _Naklady: zobrazenie nákladov a zisku. Parameter 2 sa nepoužíva.</summary>
        public frmNacenovanie(int _IDNacenovanie, int _IDVyrobok, bool _Ulozit, bool _b2, bool _ZadatCenu, bool _Editovat, bool _Kalkulacka, bool _Naklady)
        {
            InitializeComponent();
            IDN = _IDNacenovanie;
            // The row is chosen by IDNacenovanie, and the LEFT JOIN on the given product id adds
            // SpojeneRozmery.
            classSQL.SQL("SELECT p.*, v.`SpojeneRozmery`, n.`CenaMaterialu`, n.`CasVyroby`, n.`HodinovaSadzba`, n.`Marza`, n.`Cena` FROM `pohladnacenovanie` p " +
                "JOIN `tab-nacenovanie` n ON n.`IDNacenovanie` = p.`IDNacenovanie` LEFT JOIN `tabvyrobok` v ON v.`IDVyrobok` = " + _IDVyrobok +
                " WHERE p.`IDNacenovanie` = " + IDN + ";", out DataTable tbl);
            Riadok = tbl.Rows[0];
            lblInfo.Text = "Výrobok: " + Riadok["Názov výrobku"] + "   " + Riadok["Iný názov"] + "\nRozmery: " + Riadok["SpojeneRozmery"] +
                "\nZákazník: " + Riadok["Zákazník"] + "\nMateriál: " + Materialy() + "\nPočet kusov: " + Riadok["Počet naceňovaných kusov"] + "      Status: " + Riadok["Status"];
            nudMaterial.Value = Convert.ToDecimal(Riadok["CenaMaterialu"]);
            nudCas.Value = Convert.ToDecimal(Riadok["CasVyroby"]);
            nudSadzba.Value = Convert.ToDecimal(Riadok["HodinovaSadzba"]);
            nudMarza.Value = Convert.ToDecimal(Riadok["Marza"]);
            // A NULL price leaves the control at its current value.
            if (Riadok["Cena"] != DBNull.Value) nudCena.Value = Convert.ToDecimal(Riadok["Cena"]);
            // Called directly so the total and cost labels reflect the loaded values right away.
            nudCena_ValueChanged(null, null);

            nudMaterial.Enabled = nudCas.Enabled = nudSadzba.Enabled = nudMarza.Enabled = _Kalkulacka;
            nudCena.ReadOnly = !_ZadatCenu;
            lblNaklady.Visible = _Naklady;
            btnOK.Visible = _Ulozit;
            // Saving is enabled for records not yet priced, and for any record when re-pricing is
            // allowed.
            btnOK.Enabled = _Editovat || Riadok["Status"].ToString() != "Nacenená";
        }

        private string Materialy()
        {
            string m = "";
            // Empty material columns are skipped; for example, materials "A", "", "C", "" give "A,
            // C".
            for (int i = 1; i <= 4; i++)
                if (Riadok["Materiál č." + i].ToString() != "") m += (m == "" ? "" : ", ") + Riadok["Materiál č." + i];
            return m;
        }

        private void frmNacenovanie_Load(object sender, EventArgs e)
        {
            if (Text != "Print") return;
            Tlacit();
            // Close is queued with BeginInvoke, so the form closes only after Load has finished.
            BeginInvoke(new Action(Close));
        }

        /// <summary>
        /// Production time is divided by 60, which treats it as minutes against an hourly rate; for
        /// example, material 10 plus 30 minutes at 20 per hour gives 10 + 0.5 × 20 = 20 per piece.
        /// </summary>
        private decimal Naklady => nudMaterial.Value + nudCas.Value / 60 * nudSadzba.Value;

        private void Vstup_ValueChanged(object sender, EventArgs e)
        {
            // Price equals costs × (1 + margin / 100), rounded to 2 decimals and capped at the
            // control maximum; for example, costs of 20 with a 25 % margin give 25.00.
            nudCena.Value = Math.Min(nudCena.Maximum, Math.Round(Naklady * (1 + nudMarza.Value / 100), 2));
            // Called explicitly because ValueChanged does not fire when the rounded price stays
            // the same, and the labels still need refreshing.
            nudCena_ValueChanged(null, null);
        }

        private void nudCena_ValueChanged(object sender, EventArgs e)
        {
            // For example, 25.00 per piece for 40 pieces shows "Spolu: 1000.00 €".
            lblSpolu.Text = "Spolu: " + (nudCena.Value * Convert.ToDecimal(Riadok["Počet naceňovaných kusov"])).ToString("0.00") + " €";
            lblNaklady.Text = "Náklady: " + Naklady.ToString("0.00") + " €/ks      Zisk: " + (nudCena.Value - Naklady).ToString("0.00") + " €/ks";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A zero price is rejected.
            if (nudCena.Value <= 0) { MessageBox.Show("Cena nie je zadaná!"); return; }
            // The invariant culture writes a decimal point, which the SQL statement needs whatever
            // the Windows locale is.
            CultureInfo c = CultureInfo.InvariantCulture;
            classSQL.SQL("UPDATE `drarivel`.`tab-nacenovanie` SET `CenaMaterialu` = " + nudMaterial.Value.ToString(c) + ", `CasVyroby` = " + nudCas.Value.ToString(c) +
                ", `HodinovaSadzba` = " + nudSadzba.Value.ToString(c) + ", `Marza` = " + nudMarza.Value.ToString(c) + ", `Cena` = " + nudCena.Value.ToString(c) +
                ", `Status` = 'Nacenená' WHERE `IDNacenovanie` = " + IDN + ";");
            Close();
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnTlacit_Click(object sender, EventArgs e)
        {
            Tlacit();
        }

        private void Tlacit()
        {
            // Only records with the status Nacenená are printed, and the status is read from the
            // row loaded when the window opened.
            if (Riadok["Status"].ToString() != "Nacenená") { MessageBox.Show("Cenová ponuka nie je nacenená a nedá sa vytlačiť!"); return; }
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = "Cenová ponuka č. " + IDN;
            pd.PrintPage += pd_PrintPage;
            // Print sends the page to the default printer with no dialog.
            pd.Print();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The printed price comes from the loaded row, not from the control.
            decimal cena = Convert.ToDecimal(Riadok["Cena"]);
            using Font nadpis = new Font("Arial", 18, FontStyle.Bold), text = new Font("Arial", 12);
            e.Graphics.PageUnit = GraphicsUnit.Point; // v bodoch (1/72"); MarginBounds je v 1/100"
            // MarginBounds is in hundredths of an inch, so multiplying by 0.72 gives points; for
            // example, 100 becomes 72 pt, which is one inch.
            float l = e.MarginBounds.Left * 0.72f, y = e.MarginBounds.Top * 0.72f;
            e.Graphics.DrawString("Cenová ponuka č. " + IDN, nadpis, Brushes.Black, l, y);
            // The body starts 40 pt below the title; Trim drops the leading space when the user
            // has no title.
            e.Graphics.DrawString("Dátum: " + DateTime.Today.ToString("dd.MM.yyyy") + "\n\nZákazník: " + Riadok["Zákazník"] +
                "\n\nVýrobok: " + Riadok["Názov výrobku"] + "   " + Riadok["Iný názov"] + "\nRozmery: " + Riadok["SpojeneRozmery"] + "\nMateriál: " + Materialy() +
                "\n\nPočet kusov: " + Riadok["Počet naceňovaných kusov"] + "\nCena za kus: " + cena.ToString("0.00") + " €\nCena spolu: " +
                (cena * Convert.ToDecimal(Riadok["Počet naceňovaných kusov"])).ToString("0.00") + " €\n\n\nVypracoval(a): " +
                (classUser.Titul + " " + classUser.Meno + " " + classUser.Priezvisko).Trim(), text, Brushes.Black, l, y + 40);
        }
    }
}
