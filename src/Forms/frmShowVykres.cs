/*
 * Shows drawing images in a zoomed picture box. The image is either one of the drawings stored for
 * a product, chosen from a drop-down, or a single image passed in as bytes. Both paths end in
 * Zobraz, which swaps the shown image and shows a message label when the data cannot be read as an
 * image.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmShowVykres : Form
    {
        /// <summary>
        /// Holds the drawing IDs in the same order as the combo items, so a combo index is also a
        /// row index.
        /// </summary>
        private DataTable tblVykresy;

        public frmShowVykres(string zakaznik, int IDVyrobok)
        {
            InitializeComponent();
            Text = "Výkres - " + zakaznik;

            classSQL.SQL("SELECT `IDVykres`, `IndexVykresu` FROM `tabvykres` WHERE `IDVyrobok` = " + IDVyrobok + " ORDER BY `IndexVykresu`;", out tblVykresy);
            if (tblVykresy == null || tblVykresy.Rows.Count == 0)
            {
                lblInfo.Text = "K tomuto výrobku nie je priradený výkres!";
                lblInfo.Visible = true;
                return;
            }
            foreach (DataRow row in tblVykresy.Rows)
                cbVykres.Items.Add("Výkres č. " + row["IndexVykresu"]);
            cbVykres.Visible = tblVykresy.Rows.Count > 1;
            // Moving from -1 to 0 raises SelectedIndexChanged, which loads the first drawing even
            // when the combo stays hidden.
            cbVykres.SelectedIndex = 0;
        }

        public frmShowVykres(byte[] data)
        {
            InitializeComponent();
            Zobraz(() => Image.FromStream(new MemoryStream(data)));
        }

        private void cbVykres_SelectedIndexChanged(object sender, EventArgs e)
        {
            Zobraz(() => classSQL.VykresZSQLDoPictureBox(Convert.ToInt32(tblVykresy.Rows[cbVykres.SelectedIndex]["IDVykres"])));
        }

        private void Zobraz(Func<Image> obrazok)
        {
            // The old image is kept until the new one is set, so the picture box never holds a
            // disposed image.
            Image predosly = pictureBox1.Image;
            try
            {
                pictureBox1.Image = obrazok();
                lblInfo.Visible = false;
            }
            catch (Exception)
            {
                pictureBox1.Image = null;
                lblInfo.Text = "Súbor sa nedá zobraziť ako obrázok!";
                lblInfo.Visible = true;
            }
            predosly?.Dispose(); // predošlý výkres pri prepnutí
        }
    }
}
