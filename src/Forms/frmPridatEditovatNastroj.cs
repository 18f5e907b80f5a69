/*
 * Dialog for adding or editing one tool row in `tabnastroje` together with its specification rows
 * in `tabnastroje-spec`. The constructor fills the category list from existing categories and,
 * when given a grid row, copies that row's cells into the controls and loads its specifications
 * into `tabSpec`. The add and remove buttons change only `tabSpec`, so nothing reaches the
 * database until OK. OK first checks grindable specifications, then saves the tool, then turns
 * each spec row's `RowState` into a DELETE, INSERT or UPDATE keyed by the tool's id.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmPridatEditovatNastroj : Form
    {
        /// <summary>
        /// Zero means add mode; any other value is the edited tool's `IDNástroj`, and the INSERT in
        /// btnOK_Click replaces it with its out value.
        /// </summary>
        int IDNastroj = 0;
        /// <summary>
        /// In-memory copy of the tool's specifications; the `RowState` of each row decides which
        /// SQL btnOK_Click issues for it.
        /// </summary>
        DataTable tabSpec = new DataTable();

        public frmPridatEditovatNastroj(DataGridViewRow _row)
        {
            InitializeComponent();

            // Holds the database key; rows added in the dialog leave it null.
            tabSpec.Columns.Add("IDSpec", typeof(int)).ColumnMapping = MappingType.Hidden;
            tabSpec.Columns.Add("Názov špecifikácie", typeof(string));
            tabSpec.Columns.Add("Dáta špecifikácie", typeof(string));
            tabSpec.Columns.Add("Brúsiteľný", typeof(bool));

            classSQL.SQL("SELECT DISTINCT `Kategória` FROM `tabnastroje` ORDER BY `Kategória`;", out DataTable tabKategorie);
            foreach (DataRow r in tabKategorie.Rows) cbKategoria.Items.Add(r[0].ToString());

            if (_row == null)
            {
                Text = "Pridať nástroj";
                cbStatus.Text = "Na sklade";
            }
            else
            {
                IDNastroj = Convert.ToInt32(_row.Cells["IDNástroj"].Value);
                Text = "Editovať nástroj č. " + IDNastroj;
                dtpDatumZaradenia.Value = Convert.ToDateTime(_row.Cells["Dátum zaradenia"].Value);
                cbStatus.Text = _row.Cells["Status"].Value.ToString();
                tbPoradoveCislo.Text = _row.Cells["Poradové číslo"].Value.ToString();
                cbKategoria.Text = _row.Cells["Kategória"].Value.ToString();
                tbVyrobneCislo.Text = _row.Cells["Výrobné číslo"].Value.ToString();
                tbPoznamka.Text = _row.Cells["Poznámka"].Value.ToString();
                tbDovodVyradenia.Text = _row.Cells["Dôvod vyradenia"].Value.ToString();
                nudPocetPouziti.Value = Convert.ToInt32(_row.Cells["Počet použití"].Value);
                nudPocetBruseni.Value = Convert.ToInt32(_row.Cells["Počet brúsení"].Value);
                // An empty database date arrives as DBNull, whose ToString is "", so the picker
                // then stays unchecked and saves as NULL.
                if (_row.Cells["Dátum vyradenia"].Value.ToString() != "")
                {
                    dtpDatumVyradenia.Value = Convert.ToDateTime(_row.Cells["Dátum vyradenia"].Value);
                    dtpDatumVyradenia.Checked = true;
                }

                classSQL.SQL("select * from `tabnastroje-spec` where `IDNástrojSpec` = " + IDNastroj + ";", out DataTable dataTable);
                foreach (DataRow r in dataTable.Rows)
                    tabSpec.Rows.Add(r["IDSpec"], r["Názov špecifikácie"], r["Dáta špecifikácie"], Convert.ToBoolean(r["Brúsiteľný"]));
                // Marks loaded rows Unchanged; otherwise they would count as Added and be inserted
                // again on OK.
                tabSpec.AcceptChanges();
            }
            dgvSpec.DataSource = tabSpec;
        }

        private void btnPridatSpec_Click(object sender, EventArgs e)
        {
            // A specification without a name is ignored.
            if (tbNazovSpec.Text.Trim() == "") return;
            tabSpec.Rows.Add(null, tbNazovSpec.Text.Trim(), tbDataSpec.Text.Trim(), chkBrusitelny.Checked);
            tbNazovSpec.Clear();
            tbDataSpec.Clear();
            chkBrusitelny.Checked = false;
        }

        private void btnOdobratSpec_Click(object sender, EventArgs e)
        {
            // Deleting a row added in this dialog drops it entirely, while a loaded row only
            // becomes Deleted so OK can send its DELETE.
            if (dgvSpec.CurrentRow != null && dgvSpec.CurrentRow.DataBoundItem is DataRowView drv) drv.Row.Delete();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvSpec.EndEdit();
            BindingContext[tabSpec].EndCurrentEdit(); // aj úprava riadku, inak ostane Unchanged a UPDATE sa nevykoná
            // Example: "12,5" becomes "12.5" and passes, while "abc" or "10000" shows the message
            // and returns before any SQL runs.
            foreach (DataRow r in tabSpec.Rows)
            {
                // frmMain ukazuje brúsiteľnú špecifikáciu v NumericUpDown (číslo 0 - 9999, desatinná čiarka alebo bodka)
                if (r.RowState != DataRowState.Deleted && r["Brúsiteľný"] is bool b && b && !(decimal.TryParse(r["Dáta špecifikácie"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal d) && d >= 0 && d <= 9999))
                {
                    MessageBox.Show("Brúsiteľná špecifikácia '" + r["Názov špecifikácie"] + "' musí mať dáta číslo 0 - 9999!");
                    return;
                }
            }

            // An unchecked picker writes SQL NULL; a checked one writes a quoted yyyy-MM-dd
            // literal.
            string datumVyradenia = dtpDatumVyradenia.Checked ? "'" + dtpDatumVyradenia.Value.ToString("yyyy-MM-dd") + "'" : "NULL";
            string hodnoty = "`Dátum zaradenia` = '" + dtpDatumZaradenia.Value.ToString("yyyy-MM-dd") + "', `Status` = '" + MySqlHelper.EscapeString(cbStatus.Text) +
                "', `Poradové číslo` = '" + MySqlHelper.EscapeString(tbPoradoveCislo.Text) + "', `Kategória` = '" + MySqlHelper.EscapeString(cbKategoria.Text) +
                "', `Výrobné číslo` = '" + MySqlHelper.EscapeString(tbVyrobneCislo.Text) + "', `Poznámka` = '" + MySqlHelper.EscapeString(tbPoznamka.Text) +
                "', `Dôvod vyradenia` = '" + MySqlHelper.EscapeString(tbDovodVyradenia.Text) + "', `Počet použití` = " + nudPocetPouziti.Value +
                ", `Počet brúsení` = " + nudPocetBruseni.Value + ", `Dátum vyradenia` = " + datumVyradenia;
            // The tool is saved before its specifications so that Added spec rows below can use
            // its id.
            if (IDNastroj == 0)
                classSQL.SQL("INSERT INTO `drarivel`.`tabnastroje` SET " + hodnoty + ";", out IDNastroj);
            else
                classSQL.SQL("UPDATE `drarivel`.`tabnastroje` SET " + hodnoty + " WHERE `IDNástroj` = " + IDNastroj + ";");

            // Unchanged rows match no branch and send no SQL.
            foreach (DataRow r in tabSpec.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                {
                    // A Deleted row's current values cannot be read, so its key comes from the
                    // Original version.
                    classSQL.SQL("DELETE FROM `drarivel`.`tabnastroje-spec` WHERE `IDSpec` = " + r["IDSpec", DataRowVersion.Original] + ";");
                    continue;
                }
                string spec = "`Názov špecifikácie` = '" + MySqlHelper.EscapeString(r["Názov špecifikácie"].ToString()) + "', `Dáta špecifikácie` = '" +
                    MySqlHelper.EscapeString(r["Dáta špecifikácie"].ToString()) + "', `Brúsiteľný` = " + (r["Brúsiteľný"] is bool b && b ? 1 : 0);
                if (r.RowState == DataRowState.Added)
                    classSQL.SQL("INSERT INTO `drarivel`.`tabnastroje-spec` SET `IDNástrojSpec` = " + IDNastroj + ", " + spec + ";");
                else if (r.RowState == DataRowState.Modified)
                    classSQL.SQL("UPDATE `drarivel`.`tabnastroje-spec` SET " + spec + " WHERE `IDSpec` = " + r["IDSpec"] + ";");
            }
            // Only this path returns OK; Cancel closes without touching the database and discards
            // all spec edits.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
