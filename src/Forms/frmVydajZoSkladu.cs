/*
 * The issue variant of frmPrijemDoSkladu. It reads the operation from the issue view and adds to
 * the label how much stock is left after all issues. On OK it marks the operation as done through
 * the base class, and for a plain issue it moves the Call Off order to 'Na lapovni'.
 */
using System;
using MySql.Data.MySqlClient;

namespace Drarivel
{
    public partial class frmVydajZoSkladu : frmPrijemDoSkladu
    {
        public frmVydajZoSkladu(int IDOperacia) : base(IDOperacia)
        {
            InitializeComponent();
        }

        protected override string Pohlad => "pohladskladvydaj";

        /// <summary>
        /// Reads Operacia, so the base form's Load handler must already have filled it when this
        /// runs.
        /// </summary>
        private void frmVydajZoSkladu_Load(object sender, EventArgs e)
        {
            // TotalNaSklade ako na karte Dopyty: vybavené príjmy mínus vybavené aj nevybavené výdaje (vrátane tohto)
            string podmienka = " AND `tabskladvyrobkov`.MaterialSUpravouMat = '" + MySqlHelper.EscapeString(Operacia["MaterialSUpravouMat"].ToString())
                + "' AND `tabskladvyrobkov`.IDvyr = " + Operacia["IDvyr"] + "),0)";
            string count;
            // podmienka closes each subquery and its IFNULL, so the text reads IFNULL((SELECT
            // ...),0) - IFNULL((SELECT ...),0). Example: 100 pieces received and done, 30 issued
            // and done, and 20 issued and pending (this one included) give 50.
            classSQL.SQL(@"SELECT IFNULL((SELECT SUM(`tabskladvyrobkov`.Pocet) FROM `tabskladvyrobkov`
                WHERE (`tabskladvyrobkov`.SkladOperacia = 'Príjem' OR `tabskladvyrobkov`.SkladOperacia = 'Inventárny príjem') AND
                `tabskladvyrobkov`.StatusSkladOperacie = 'Vybavený'" + podmienka + @"
                - IFNULL((SELECT SUM(`tabskladvyrobkov`.Pocet) FROM `tabskladvyrobkov`
                WHERE (`tabskladvyrobkov`.SkladOperacia = 'Výdaj' OR `tabskladvyrobkov`.SkladOperacia = 'Inventárny výdaj') AND
                (`tabskladvyrobkov`.StatusSkladOperacie = 'Vybavený' OR `tabskladvyrobkov`.StatusSkladOperacie = 'Nevybavený')" + podmienka + " AS `TotalNaSklade`;", out count);
            lblUdaje.Text += "\nNa sklade po všetkých výdajoch: " + count + " ks";
        }

        // vyskladnený Call Off ide na expedíciu: Expedícia odošle Call Off v stave 'Na lapovni' s vybaveným výdajom
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // The base marks the operation 'Vybavený' and sets DialogResult first.
            base.btnOK_Click(sender, e);
            // Only a plain 'Výdaj' moves its order; an 'Inventárny výdaj' leaves tabdopyt
            // untouched. The UPDATE changes a row only if it is a Call Off whose IDCPOBJ equals
            // the operation's IDDopyt.
            if (Operacia["SkladOperacia"].ToString() == "Výdaj")
                classSQL.SQL("UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = 'Na lapovni' WHERE `TypDopytu` = 'Call Off' AND `IDCPOBJ` = " + Operacia["IDDopyt"] + ";");
        }
    }
}
