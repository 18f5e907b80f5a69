/*
 * Fills the product form from one pohladvyrobok row and shows how many drawings are already stored
 * for the product. The static Vyrobok method also serves frmEditCenovuPonuku for loading a product
 * row.
 */
using System;
using System.Data;

namespace Drarivel
{
    // rovnaké polia ako nový výrobok, uloženie podľa IDVyrobok (frmPridatVyrobok.btnOK_Click)
    public partial class frmEditVyrobok : frmPridatVyrobok
    {
        public frmEditVyrobok(string IDVyrobok) : base("")
        {
            InitializeComponent();
            DataRow r = Vyrobok(IDVyrobok);
            ID = Convert.ToInt32(IDVyrobok);
            tbZakaznik.Text = r["Zakaznik"].ToString();
            tbNazov.Text = r["NazovVyrobku"].ToString();
            cbTvar.Text = r["RozmerTvar"].ToString();
            tbRozmer1.Text = r["Rozmer1"].ToString();
            tbRozmer2.Text = r["Rozmer2"].ToString();
            tbRozmer3.Text = r["Rozmer3"].ToString();
            tbSpojene.Text = r["SpojeneRozmery"].ToString();
            cbInyNazov.Text = r["InyNazov"].ToString();
            tbRozlisZnak.Text = r["RozlisZnakKonecnaOp"].ToString();
            tbAlias.Text = r["Alias"].ToString();
            nudSegmenty.Value = Convert.ToDecimal(r["PocetSegmentov"]);
            // Uses the overload that returns a single value as a string, and that value goes
            // straight into the label.
            classSQL.SQL("SELECT COUNT(*) FROM `drarivel`.`tabvykres` WHERE `IDVyrobok` = " + ID + ";", out string pocet);
            lblVykresy.Text = "Výkresy (uložené: " + pocet + ", pridať nové):";
        }

        /// <summary>
        /// Takes an object, so both int and string ids can be passed in; the value is concatenated
        /// into the query, and the first row of the result is returned.
        /// </summary>
        internal static DataRow Vyrobok(object IDVyrobok)
        {
            classSQL.SQL("SELECT * FROM `drarivel`.`pohladvyrobok` WHERE `IDVyrobok` = " + IDVyrobok + ";", out DataTable dt);
            return dt.Rows[0];
        }
    }
}
