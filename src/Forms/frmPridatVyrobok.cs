/*
 * A form for entering a product into tabvyrobok with its customer, shape, dimensions, other name
 * and drawings. The constructor gets the customer name and fills the two combos from the database.
 * Chosen drawing files are read into vykresy at once, and their names go into lbVykresy at the
 * same index, so a double-click can show the matching bytes. OK builds one SET list and either
 * inserts the row or updates the row with key ID. It then stores every collected drawing under
 * that key, numbered after the product's existing drawings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmPridatVyrobok : Form
    {
        protected int ID; // IDVyrobok, 0 = nový výrobok
        /// <summary>
        /// Raw bytes of each chosen file, in the same order as the names in lbVykresy, so a list
        /// index also picks the file; nothing reaches the database before OK.
        /// </summary>
        private List<byte[]> vykresy = new List<byte[]>();

        public frmPridatVyrobok(string zakaznik)
        {
            InitializeComponent();
            tbZakaznik.Text = zakaznik;
            classGlobal.FillCB(cbTvar, "tabvyrobok", "RozmerTvar");
            classGlobal.FillCB(cbInyNazov, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať iný názov");
        }

        private void tbRozmer_TextChanged(object sender, EventArgs e)
        {
            // Blank fields are left out, so 40, blank, 12 gives "40x12" rather than "40xx12".
            tbSpojene.Text = string.Join("x", new[] { tbRozmer1.Text, tbRozmer2.Text, tbRozmer3.Text }.Where(s => s.Trim() != ""));
        }

        private void btnInyNazov_Click(object sender, EventArgs e)
        {
            using (Form f = new frmAddPomUdaje { Text = "Pridať iný názov" })
                if (f.ShowDialog() != DialogResult.OK) return;
            // The combo is reloaded only when the dialog returned OK, and is then set to whatever
            // classGlobal.strNovyPomocnyUdaj holds.
            classGlobal.FillCB(cbInyNazov, "tabpomocnychudajov", "Hodnota", "Kategoria", "Pridať iný názov");
            cbInyNazov.Text = classGlobal.strNovyPomocnyUdaj;
        }

        private void btnVykres_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog { Filter = "Obrázky|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Všetky súbory|*.*", Multiselect = true };
            if (ofd.ShowDialog() != DialogResult.OK) return;
            foreach (string subor in ofd.FileNames)
            {
                // Each file is read whole as it comes; a file that cannot be read throws here, and
                // the files before it stay in the list.
                vykresy.Add(File.ReadAllBytes(subor));
                lbVykresy.Items.Add(Path.GetFileName(subor));
            }
        }

        private void lbVykresy_DoubleClick(object sender, EventArgs e)
        {
            // The bounds check covers SelectedIndex -1 (nothing selected) and any list entry that
            // has no bytes behind it.
            if (lbVykresy.SelectedIndex >= 0 && lbVykresy.SelectedIndex < vykresy.Count)
                using (Form f = new frmShowVykres(vykresy[lbVykresy.SelectedIndex]))
                    f.ShowDialog();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the name is required; every other field may be empty.
            if (tbNazov.Text.Trim() == "")
            {
                MessageBox.Show("Zadajte názov výrobku!");
                return;
            }
            // INSERT and UPDATE share this one SET list; each text value is escaped and quoted,
            // and the segment count goes in unquoted.
            string set = "`NazovVyrobku` = '" + MySqlHelper.EscapeString(tbNazov.Text.Trim()) + "', `RozmerTvar` = '" + MySqlHelper.EscapeString(cbTvar.Text)
                + "', `Rozmer1` = '" + MySqlHelper.EscapeString(tbRozmer1.Text) + "', `Rozmer2` = '" + MySqlHelper.EscapeString(tbRozmer2.Text) + "', `Rozmer3` = '" + MySqlHelper.EscapeString(tbRozmer3.Text)
                + "', `SpojeneRozmery` = '" + MySqlHelper.EscapeString(tbSpojene.Text) + "', `Zakaznik` = '" + MySqlHelper.EscapeString(tbZakaznik.Text) + "', `InyNazov` = '" + MySqlHelper.EscapeString(cbInyNazov.Text)
                + "', `RozlisZnakKonecnaOp` = '" + MySqlHelper.EscapeString(tbRozlisZnak.Text) + "', `Alias` = '" + MySqlHelper.EscapeString(tbAlias.Text) + "', `PocetSegmentov` = " + nudSegmenty.Value;
            // ID is passed out on insert so that the drawings saved below are stored under this
            // product's row.
            if (ID == 0)
                classSQL.SQL("INSERT INTO `drarivel`.`tabvyrobok` SET " + set + ";", out ID);
            else
                classSQL.SQL("UPDATE `drarivel`.`tabvyrobok` SET " + set + " WHERE `IDVyrobok` = " + ID + ";");
            // nové výkresy za doterajšími (IndexVykresu)
            classSQL.SQL("SELECT IFNULL(MAX(`IndexVykresu`), 0) FROM `drarivel`.`tabvykres` WHERE `IDVyrobok` = " + ID + ";", out string index);
            // Example: existing indexes 1 and 2 give index 2, so two new files get 3 and 4; with
            // no drawings IFNULL gives 0 and they start at 1.
            for (int i = 0; i < vykresy.Count; i++)
                classSQL.SaveVykresToSQL(ID, Convert.ToInt32(index) + i + 1, vykresy[i]);
            Close();
        }
    }
}
