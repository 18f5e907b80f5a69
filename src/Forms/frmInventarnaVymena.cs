using System;

namespace Drarivel
{
    // Inventárna výmena: kusy jedného výrobku/materiálu sa vydajú ("Inventárny výdaj") a prijmú ako iné ("Inventárny príjem")
    public partial class frmInventarnaVymena : frmInventar
    {
        public frmInventarnaVymena()
        {
            InitializeComponent();
        }

        private void frmInventarnaVymena_Load(object sender, EventArgs e)
        {
            Napln(cbVyrobok2, cbMaterial2, cbUprava2);
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (Vybrane(cbVyrobok, cbMaterial) && Vybrane(cbVyrobok2, cbMaterial2))
                Zapis(Riadok("Inventárny výdaj", cbVyrobok, cbMaterial, cbUprava), Riadok("Inventárny príjem", cbVyrobok2, cbMaterial2, cbUprava2));
        }
    }
}
