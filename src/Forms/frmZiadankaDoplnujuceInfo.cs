/*
 * Prints the selected grid rows as a request form, either on the default printer or on an
 * installed PDF printer. The constructor fixes the rows and fills in the addressee. The OK handler
 * resets Index and prints. pd_PrintPage draws a heading on the first page, then table rows page by
 * page, then the note and author block, and keeps asking for pages until that block is drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmZiadankaDoplnujuceInfo : Form
    {
        /// <summary>Formuláre žiadaniek: Tag tlačidiel button163 - button166 vo frmMain.</summary>
        public static readonly string[] Formulare = { "Dopyt", "Objednávka", "Reklamácia", "Požiadavka na cenovú ponuku" };
        private DataGridViewRow[] Riadky;
        private string Rezim;
        private int Index;

        public frmZiadankaDoplnujuceInfo(DataGridViewSelectedRowCollection _rows, string _formular, string _rezim)
        {
            InitializeComponent();
            // Sorted by grid index so the printout follows grid order, whatever order the
            // selection collection returns.
            Riadky = _rows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToArray();
            Rezim = _rezim;
            Text = "Doplňujúce informácie - " + _rezim;
            cbFormular.Items.AddRange(Formulare);
            cbFormular.Text = _formular;
            lblPocet.Text = "Vybrané žiadanky: " + Riadky.Length;
            // adresát: firma, ak je pri všetkých vybraných žiadankách tá istá
            string idFirma = Riadky.Length > 0 ? Riadky[0].Cells["IDFirma"].Value.ToString() : "";
            if (idFirma != "" && Riadky.All(r => r.Cells["IDFirma"].Value.ToString() == idFirma))
            {
                // Expects the firm row to exist. Trim removes the stray space when street or
                // number is empty.
                classSQL.SQL("SELECT * FROM `tabfirmy` WHERE `IDFirma` = " + idFirma + ";", out DataTable tbl);
                DataRow f = tbl.Rows[0];
                tbAdresat.Text = f["FirmaMeno"] + "\r\n" + (f["FirmaUlica"] + " " + f["FirmaCisloDomu"]).Trim() + "\r\n" + (f["FirmaPSC"] + " " + f["FirmaMesto"]).Trim() + "\r\n" + f["FirmaKrajina"];
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Riadky.Length == 0) { MessageBox.Show("Nie je vybraná žiadna žiadanka!"); return; }
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = cbFormular.Text;
            if (Rezim == "Exportovať PDF")
            {
                // Takes the first printer whose name contains PDF in any letter case. Other modes
                // keep the default printer.
                string pdf = PrinterSettings.InstalledPrinters.Cast<string>().FirstOrDefault(p => p.ToUpper().Contains("PDF"));
                if (pdf == null) { MessageBox.Show("Nie je nainštalovaná PDF tlačiareň!"); return; }
                pd.PrinterSettings.PrinterName = pdf;
            }
            Index = 0;
            pd.PrintPage += pd_PrintPage;
            try { pd.Print(); }
            catch (Exception ex) { MessageBox.Show("Tlač sa nepodarila: " + ex.Message); return; }
            // OK is reported only after Print returns without an exception.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font f = new Font("Arial", 8), fb = new Font("Arial", 8, FontStyle.Bold), fn = new Font("Arial", 10);
            // Holds Index at the start of the page. If it is unchanged at the end, this page drew
            // no data rows.
            int od = Index;
            e.Graphics.PageUnit = GraphicsUnit.Point; // v bodoch (1/72"); MarginBounds je v 1/100"
            float l = e.MarginBounds.Left * 0.72f, y = e.MarginBounds.Top * 0.72f;
            if (Index == 0)
            {
                string hlavicka = "Dátum: " + DateTime.Today.ToString("dd.MM.yyyy") + "\n\nAdresát:\n" + tbAdresat.Text.Replace("\r", "");
                using (Font ft = new Font("Arial", 16, FontStyle.Bold)) e.Graphics.DrawString(cbFormular.Text.ToUpper(), ft, Brushes.Black, l, y);
                e.Graphics.DrawString(hlavicka, fn, Brushes.Black, l, y + 30);
                // With a one-line addressee the heading has 4 lines (date, blank line, 'Adresát:',
                // address), so y += 45 + 48 = 93.
                y += 45 + hlavicka.Split('\n').Length * 12;
            }
            string[] stlpce = { "Názov", "Typ", "Firma", "Počet kusov", "Množstvo", "Jednotka", "Termín", "Cena" };
            int[] sirky = { 120, 50, 90, 62, 52, 50, 55, 45 };
            for (int r = -1; r == -1 || (Index < Riadky.Length && y + 12 < e.MarginBounds.Bottom * 0.72f); r++)
            {
                // The table starts 30 points left of the margin and spans 524 points of columns.
                float x = l - 30;
                for (int i = 0; i < stlpce.Length; i++)
                {
                    // The header row prints the column names themselves, so each must match a grid
                    // column name.
                    object v = r == -1 ? stlpce[i] : Riadky[Index].Cells[stlpce[i]].Value;
                    string s = v is DateTime d ? d.ToString("dd.MM.yyyy") : Convert.ToString(v);
                    // At 8 pt one character counts as 5.2 points, so a 120-point column takes 23
                    // characters and a 45-point one takes 8.
                    s = s.Substring(0, Math.Min(s.Length, (int)(sirky[i] / (f.Size * 0.65f)))); // MeasureString meria pod Mono v 1/100"
                    e.Graphics.DrawString(s, r == -1 ? fb : f, Brushes.Black, x, y);
                    x += sirky[i];
                }
                if (r >= 0) Index++;
                y += 12;
            }
            // Trim drops the leading space when Titul is empty.
            string blok = "Poznámka:\n" + tbPoznamka.Text.Replace("\r", "") + "\n\nVypracoval(a): " + (classUser.Titul + " " + classUser.Meno + " " + classUser.Priezvisko).Trim();
            // poznámka a autor na ďalšiu stranu, ak sa nezmestia pod posledné riadky (na strane bez riadkov sa tlačia vždy); riadok písma fn má pod Mono ~13,6 b.
            bool tlacitBlok = Index >= Riadky.Length && (Index == od || y + 15 + blok.Split('\n').Length * 14 < e.MarginBounds.Bottom * 0.72f);
            if (tlacitBlok)
                e.Graphics.DrawString(blok, fn, Brushes.Black, l, y + 15);
            f.Dispose(); fb.Dispose(); fn.Dispose();
            // A page that finishes its rows without room for the block asks for one more page.
            // That page prints only the header row and the block.
            e.HasMorePages = !tlacitBlok;
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
