/*
 * Opens the new-inquiry form filled in from one pohladdopyty row, selected by its number, and
 * appends that number to the window title.
 */
using System;
using System.Data;

namespace Drarivel
{
    // rovnaké polia ako nový dopyt, uloženie podľa IDCPOBJ (frmNewDopyt.btnOK_Click)
    public partial class frmEditDopyt : frmNewDopyt
    {
        public frmEditDopyt(string IDCPOBJ)
        {
            // The base constructor has already run at this point, filling the lists and selecting
            // the first type.
            InitializeComponent();
            ID = Convert.ToInt32(IDCPOBJ);
            classSQL.SQL("SELECT * FROM pohladdopyty WHERE `IDCPOBJ` = " + ID + ";", out DataTable dt);
            DataRow r = dt.Rows[0];
            Text += " č. " + ID;
            // Setting the type raises the type handler, which zeroes disabled counts, so the
            // counts have to be set after this line.
            cbTyp.SelectedItem = r["TypDopytu"].ToString();
            // A customer who is missing from the helper list is added so the customer can still be
            // selected.
            if (!cbZakaznik.Items.Contains(r["Zakaznik"].ToString()))
                cbZakaznik.Items.Add(r["Zakaznik"].ToString());
            // Selecting the customer binds that customer's products, and selecting the product
            // then loads its contracts and pricings; this order lets the following SelectedValue
            // assignments find their items.
            cbZakaznik.SelectedItem = r["Zakaznik"].ToString();
            cbVyrobok.SelectedValue = r["IDVyrobok"];
            cbKontrakt.SelectedValue = r["NazovKontraktu"].ToString();
            // Applied only when the column holds an int; a NULL value leaves no pricing selected.
            if (r["IDNacenovanie"] is int) cbNacenovanie.SelectedValue = r["IDNacenovanie"];
            tbCisloOBJ.Text = r["CisloOBJ"].ToString();
            tbZakCislo.Text = r["ZakCislo"].ToString();
            cbMaterial.Text = r["Material"].ToString();
            cbUprava.Text = r["UpravaMaterialu"].ToString();
            dtpPrijatia.Value = Convert.ToDateTime(r["DatumPrijatiaOBJ"]);
            dtpPotvrdeny.Value = Convert.ToDateTime(r["DatumPotvrdeny"]);
            nudPocetKusov.Value = Convert.ToDecimal(r["PocetKusov"]);
            nudDoVyroby.Value = Convert.ToDecimal(r["PocetDoVyroby"]);
            nudZoSkladu.Value = Convert.ToDecimal(r["PocetZoSkladu"]);
            // A NULL price becomes 0.
            nudCena.Value = r["CenaOBJ"] as decimal? ?? 0;
            nudPociatStav.Value = Convert.ToDecimal(r["PociatStavKontraktu"]);
            tbPoznamka.Text = r["PoznamkaOBJ"].ToString();
        }
    }
}
