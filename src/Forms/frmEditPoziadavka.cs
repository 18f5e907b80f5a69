/*
 * Edits one request record chosen by its ID. The constructor reads the record from a view, fills
 * the fields, loads autocomplete suggestions from existing requests and firms, and loads any
 * attached drawing. OK writes all fields back in one UPDATE. Before that it creates a firm when
 * the firm text carries no numeric ID, and it saves the drawing only if the picture buttons
 * replaced the loaded byte array. The add, delete and OK handlers share the picture state in
 * FileData, and nothing reaches the database until OK or reject is pressed.
 */
using Drarivel.Properties;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmEditPoziadavka : Form
    {
        /// <summary>
        /// Key of the edited request, used in every query and in the window title.
        /// </summary>
        private int IDZ;
        private DataTable tblPoziadavka;
        /// <summary>
        /// Current drawing bytes, null when there is no picture; the add and delete buttons replace
        /// this reference.
        /// </summary>
        private byte[] FileData = null;
        /// <summary>
        /// Keeps the reference loaded in the constructor so OK can tell whether add or delete
        /// replaced FileData.
        /// </summary>
        private byte[] originalFileData = null;
        private AutoCompleteStringCollection acscNazov = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection acscFirmy = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection acscTypy = new AutoCompleteStringCollection();
        private AutoCompleteStringCollection acscPoznamky = new AutoCompleteStringCollection();

        public frmEditPoziadavka(int _IDZiadanka)
        {
            InitializeComponent();

            IDZ = _IDZiadanka;

            // The view must return a row for this ID, because every field below reads Rows[0].
            string SQLquery = "SELECT * FROM `pohlad-ziadanka` WHERE `IDZiadanka` = " + IDZ + ";";
            classSQL.SQL(SQLquery, out tblPoziadavka);

            Text = "Požiadavka č.: " + IDZ + "    Status žiadanky: " + tblPoziadavka.Rows[0]["Status žiadanky"].ToString();
            tbNazov.Text = tblPoziadavka.Rows[0]["Názov"].ToString();
            // Firm text arrives as "name   (ID)", the same form as the firm suggestions built
            // below, and btnOK_Click parses the ID back out of it.
            tbFirma.Text = tblPoziadavka.Rows[0]["FirmaMenoID"].ToString();
            tbTyp.Text = tblPoziadavka.Rows[0]["Typ"].ToString();
            tbPoznamka.Text = tblPoziadavka.Rows[0]["Poznámka"].ToString();
            dtpTermin.Value = Convert.ToDateTime(tblPoziadavka.Rows[0]["Termín"]);
            nudPocet.Value = Convert.ToInt32(tblPoziadavka.Rows[0]["Počet kusov"]);

            // Every existing name, type and note becomes a suggestion for the matching text box.
            SQLquery = "SELECT Názov, Typ, Poznámka, Cena FROM tabziadanka";
            classSQL.SQL(SQLquery, out DataTable tblZiadanka);
            foreach (DataRow row in tblZiadanka.Rows)
            {
                acscNazov.Add(row["Názov"].ToString());
                acscTypy.Add(row["Typ"].ToString());
                acscPoznamky.Add(row["Poznámka"].ToString());
            }

            SQLquery = "select `IDFirma`, `FirmaMeno`, concat(`FirmaMeno`,'   (',`IDFirma`, ')') as FirmaMenoID from `tabfirmy`";
            classSQL.SQL(SQLquery, out DataTable tblFirma);
            foreach (DataRow row in tblFirma.Rows)
            {
                acscFirmy.Add(row["FirmaMenoID"].ToString());
            }

            tbNazov.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbNazov.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbNazov.AutoCompleteCustomSource = acscNazov;

            tbPoznamka.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbPoznamka.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbPoznamka.AutoCompleteCustomSource = acscPoznamky;

            tbTyp.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbTyp.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbTyp.AutoCompleteCustomSource = acscTypy;

            tbFirma.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbFirma.AutoCompleteMode = AutoCompleteMode.Suggest;
            tbFirma.AutoCompleteCustomSource = acscFirmy;

            // A null result means the request has no drawing, so the add button keeps its add icon
            // and delete stays disabled.
            SQLquery = "select `NakresData` from `tabziadankanakres` where `IDZiadanka` = " + IDZ + ";";
            classSQL.SQL(SQLquery, out FileData);
            originalFileData = FileData;
            if (FileData != null)
            {
                btnDeletePicture.Enabled = true;
                btnAddPicture.Image = Resources.image_icon;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            string SQLquery;
            string FirmaMenoID = tbFirma.Text;
            string IDfirma = "";

            // With empty firm text, IDfirma stays "" and the Firma column is set to an empty
            // string.
            if (FirmaMenoID != "")
            {
                // Takes the text between the last "(" and the final character. For "Acme   (12)"
                // the "(" is at 7 and the length is 11, giving Substring(8, 2) = "12". With no
                // "(", LastIndexOf gives -1, so everything but the last character is taken.
                IDfirma = FirmaMenoID.Substring(FirmaMenoID.LastIndexOf("(") + 1, FirmaMenoID.Length - FirmaMenoID.LastIndexOf("(") - 2);
                if (!int.TryParse(IDfirma, out int _))
                {
                    // A non-numeric result is treated as a name missing from the list, so the
                    // whole typed text is stored as a new firm and the int returned by
                    // classSQL.SQL becomes its ID.
                    int firmaID = 0;
                    string SQLquery1 = "INSERT INTO `drarivel`.`tabfirmy` (`FirmaMeno`) VALUES ('" + MySqlHelper.EscapeString(FirmaMenoID) + "');";
                    classSQL.SQL(SQLquery1, out firmaID);

                    IDfirma = firmaID.ToString();
                    MessageBox.Show("Nová firma s názvom '" + FirmaMenoID + "' bola pridaná! \nPre doplnenie údajov o firme treba editovať firmu na karte 'Zoznam firiem'."); 
                }
            }

            // Text fields are escaped, the date is sent as yyyy-MM-dd, and the count is inserted
            // as an unquoted number.
            SQLquery = "UPDATE `drarivel`.`tabziadanka` SET \r\n                " +
                "`Názov` = '" + MySqlHelper.EscapeString(tbNazov.Text) + "', `Firma` = '" + MySqlHelper.EscapeString(IDfirma) + "', `Typ` = '" + MySqlHelper.EscapeString(tbTyp.Text) + "'" +
                ", `Poznámka` = '" + MySqlHelper.EscapeString(tbPoznamka.Text) + "', `Termín` = '" + dtpTermin.Value.ToString("yyyy-MM-dd") +
                "', `Počet kusov` = " + nudPocet.Value + " WHERE `IDZiadanka`=" + IDZ + ";";
            classSQL.SQL(SQLquery);
            // This is a reference comparison, so any add or delete counts as a change. Adding and
            // then deleting a picture on a record that had none leaves both values null and skips
            // the save.
            if (FileData != originalFileData)
                classSQL.SaveNakresToSQL(IDZ, FileData);

            Close();
        }

        private void btnZamietnut_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Naozaj vymazať žiadanku?", "Mazanie...", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Rejecting marks the record with Status 'False' instead of deleting the row.
                string SQLquery = "UPDATE `drarivel`.`tabziadanka` SET `Status` = 'False' WHERE `IDZiadanka`=" + IDZ + ";";
                classSQL.SQL(SQLquery);
                Close();
            }
        }

        /// <summary>
        /// Each Enter/Leave pair colours its label coral while the control has focus. Color.Empty
        /// then lets the label show its parent panel's blue again.
        /// </summary>
        private void tbNazov_Enter(object sender, EventArgs e)
        {
            lblNazov.BackColor = Color.Coral;
        }

        private void tbNazov_Leave(object sender, EventArgs e)
        {
            lblNazov.BackColor = Color.Empty;
        }

        private void tbTyp_Enter(object sender, EventArgs e)
        {
            lblTyp.BackColor = Color.Coral;
        }

        private void tbTyp_Leave(object sender, EventArgs e)
        {
            lblTyp.BackColor = Color.Empty;
        }

        private void tbFirma_Enter(object sender, EventArgs e)
        {
            lblFirma.BackColor = Color.Coral;
        }

        private void tbFirma_Leave(object sender, EventArgs e)
        {
            lblFirma.BackColor = Color.Empty;
        }

        private void tbPoznamka_Enter(object sender, EventArgs e)
        {
            lblPoznamka.BackColor = Color.Coral;
        }

        private void tbPoznamka_Leave(object sender, EventArgs e)
        {
            lblPoznamka.BackColor = Color.Empty;
        }

        private void dtpTermin_Enter(object sender, EventArgs e)
        {
            lblTermin.BackColor = Color.Coral;
        }

        private void dtpTermin_Leave(object sender, EventArgs e)
        {
            lblTermin.BackColor = Color.Empty;
        }

        private void nudPocet_Enter(object sender, EventArgs e)
        {
            lblPocet.BackColor = Color.Coral;
        }

        private void nudPocet_Leave(object sender, EventArgs e)
        {
            lblPocet.BackColor = Color.Empty;
        }

        private void nudMnozstvo_Enter(object sender, EventArgs e)
        {
            lblMnozstvo.BackColor = Color.Coral;
        }

        private void nudMnozstvo_Leave(object sender, EventArgs e)
        {
            lblMnozstvo.BackColor = Color.Empty;
        }

        private void cbJednotka_Enter(object sender, EventArgs e)
        {
            lblJednotka.BackColor = Color.Coral;
        }

        private void cbJednotka_Leave(object sender, EventArgs e)
        {
            lblJednotka.BackColor = Color.Empty;
        }

        /// <summary>
        /// The button has two roles: with no drawing it picks a file and reads it into FileData;
        /// with a drawing it opens a preview.
        /// </summary>
        private void btnAddPicture_Click(object sender, EventArgs e)
        {
            int FileSize;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (FileData == null)
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                    // The file length sizes the buffer, so the whole file is requested in one
                    // read.
                    FileSize = (int)fileStream.Length;
                    FileData = new byte[FileSize];
                    fileStream.Read(FileData, 0, FileSize);
                    fileStream.Close();

                    btnDeletePicture.Enabled = true;
                    btnAddPicture.Image = Resources.image_icon;
                }
                else
                    MessageBox.Show("Obrázok nebol vybraný!");
            }
            else
            {
                // The preview is modal and is disposed as soon as it closes.
                Form vykres = new frmShowVykres(FileData);
                vykres.ShowDialog();
                vykres.Dispose();
            }
        }

        /// <summary>
        /// Only memory is cleared. When a drawing was loaded, FileData now differs from
        /// originalFileData, so OK passes null to SaveNakresToSQL.
        /// </summary>
        private void btnDeletePicture_Click(object sender, EventArgs e)
        {
            FileData = null;

            btnDeletePicture.Enabled = false;
            btnAddPicture.Image = Resources.image_add_icon;
        }
    }
}
