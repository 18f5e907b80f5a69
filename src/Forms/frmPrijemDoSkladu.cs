/*
 * A dialog that shows one pending stock operation and marks it as done. Load reads the operation's
 * row by IDOperacia from the view named by Pohlad, keeps it in Operacia for subclasses, and lists
 * its fields in lblUdaje. OK sets the status to 'Vybavený' with the chosen date and returns
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    // Vybavenie nevybaveného príjmu (a cez frmVydajZoSkladu výdaja) zo Skladových operácií
    public partial class frmPrijemDoSkladu : Form
    {
        protected int IDOperacia;
        protected DataRow Operacia;

        public frmPrijemDoSkladu(int IDOperacia)
        {
            InitializeComponent();
            this.IDOperacia = IDOperacia;
        }

        /// <summary>
        /// A subclass returns another view here, and Load reads the same columns from that view.
        /// </summary>
        protected virtual string Pohlad => "pohladskladprijem";

        private void frmPrijemDoSkladu_Load(object sender, EventArgs e)
        {
            DataTable dt;
            classSQL.SQL("SELECT * FROM `" + Pohlad + "` WHERE `IDOperacia` = " + IDOperacia + ";", out dt);
            // An ID that is not in the view gives no rows, and Rows[0] throws.
            Operacia = dt.Rows[0];
            lblUdaje.Text = "Skladová operácia: " + Operacia["SkladOperacia"] + "\nZákazkové číslo: " + Operacia["ZAKCIS"]
                + "\nVýrobok: " + Operacia["NazovVyrobku2"] + "  " + Operacia["SpojeneRozmery"] + "\nMateriál: " + Operacia["MaterialSUpravouMat"]
                + "\nPočet kusov: " + Operacia["Pocet"] + "\nDátum vytvorenia: " + Convert.ToDateTime(Operacia["DatumVytvorenia"]).ToString("dd.MM.yyyy");
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date part of the picker is written; the time is dropped.
            classSQL.SQL("UPDATE `drarivel`.`tabskladvyrobkov` SET `StatusSkladOperacie` = 'Vybavený', `DatumVykonania` = '"
                + dtpDatum.Value.ToString("yyyy-MM-dd") + "' WHERE `IDOperacia` = " + IDOperacia + ";");
            DialogResult = DialogResult.OK;
        }
    }
}
