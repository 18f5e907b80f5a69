/*
 * Adds to the pricing form a grid of every pricing record of one product, newest first. Selecting
 * a grid row copies its values into the inherited fields and sets ID and Status, so the inherited
 * OK button updates that record.
 */
using System;
using System.Data;

namespace Drarivel
{
    // naceňovania výrobku: editovať sa dajú len tie, ktoré sú ešte 'Prijatá' (frmAddCenovuPonuku.btnOK_Click)
    public partial class frmEditCenovuPonuku : frmAddCenovuPonuku
    {
        /// <summary>
        /// Loads the product row once through frmEditVyrobok.Vyrobok and passes it to the private
        /// constructor, which spreads its columns over the base constructor's arguments.
        /// </summary>
        public frmEditCenovuPonuku(int IDVyrobok) : this(frmEditVyrobok.Vyrobok(IDVyrobok)) { }

        private frmEditCenovuPonuku(DataRow v) : base(v["NazovVyrobku"].ToString(), (int)v["IDVyrobok"], v["Zakaznik"].ToString(), v["SpojeneRozmery"].ToString(), Convert.ToInt32(v["PocetSegmentov"]))
        {
            InitializeComponent();
            // The form grows by the grid's height to make room for it.
            Height += dgvNacenovania.Height;
            // Uses the IDVyrobok field that the base constructor has already set.
            classSQL.SQL("SELECT `IDNacenovanie`, `Status`, `Dátum prijatia`, `Materiál č.1`, `Materiál č.2`, `Materiál č.3`, `Materiál č.4`, `Počet naceňovaných kusov`, `Poznámka`, `Meno` FROM `drarivel`.`pohladnacenovanie` WHERE `IDVyrobokNac` = "
                + IDVyrobok + " ORDER BY `IDNacenovanie` DESC;", out DataTable dt);
            dgvNacenovania.DataSource = dt;
        }

        private void dgvNacenovania_SelectionChanged(object sender, EventArgs e)
        {
            // The event is skipped when there is no current row or the row is not bound to a
            // DataRowView, for example while the grid is empty.
            if (!(dgvNacenovania.CurrentRow?.DataBoundItem is DataRowView r)) return;
            ID = (int)r["IDNacenovanie"];
            Status = r["Status"].ToString();
            dtpPrijatia.Value = Convert.ToDateTime(r["Dátum prijatia"]);
            cbMaterial1.Text = r["Materiál č.1"].ToString();
            cbMaterial2.Text = r["Materiál č.2"].ToString();
            cbMaterial3.Text = r["Materiál č.3"].ToString();
            cbMaterial4.Text = r["Materiál č.4"].ToString();
            nudPocet.Value = Convert.ToDecimal(r["Počet naceňovaných kusov"]);
            tbPoznamka.Text = r["Poznámka"].ToString();
        }
    }
}
