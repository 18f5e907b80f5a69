/*
 * Lists the other active users with a count of their unread messages to the current user, and
 * shows the conversation with the selected user. Selecting a user marks that user's messages as
 * read, both in the database and in the bound row. Sending a message inserts it as unread and then
 * redraws the conversation. bObnova keeps the selection handler idle while the grid is being
 * bound.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivel
{
    public partial class frmChat : Form
    {
        /// <summary>
        /// True while frmChat_Shown binds the grid, because binding and ClearSelection raise
        /// SelectionChanged for rows nobody chose.
        /// </summary>
        private bool bObnova = false;

        public frmChat()
        {
            InitializeComponent();
        }

        private void frmChat_Shown(object sender, EventArgs e)
        {
            DataTable dt;
            bObnova = true;
            // The subquery counts messages from each listed user to the current user that are
            // still unread; the current user is left out of the list.
            classSQL.SQL("SELECT `IDUsers`, `Meno`, `Priezvisko`, `OnlineStatus`, (SELECT COUNT(*) FROM `tabchat` WHERE `Od` = u.`IDUsers` AND `Komu` = " + classUser.ID +
                " AND `Status` = 'Neprečítaná') AS `Nove` FROM `tabusers` u WHERE `Status` = 'Aktívny' AND `IDUsers` <> " + classUser.ID + " ORDER BY `Priezvisko`, `Meno`;", out dt);
            // An expression column that the DataTable recomputes from Nove, so it follows
            // automatically when Nove is later set to 0; for example, Nove = 3 gives true.
            dt.Columns.Add("NoveSpravy", typeof(bool), "Nove > 0");
            dgvUzivatelia.DataSource = dt;
            dgvUzivatelia.Columns["IDUsers"].Visible = false;
            dgvUzivatelia.Columns["Nove"].Visible = false;
            dgvUzivatelia.Columns["NoveSpravy"].Visible = false;
            dgvUzivatelia.Columns["OnlineStatus"].HeaderText = "Stav";
            dgvUzivatelia.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Nothing starts out selected, so no conversation loads until the user picks a row.
            dgvUzivatelia.ClearSelection();
            bObnova = false;
        }

        private void dgvUzivatelia_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            classGlobal.SetCellColor(dgvUzivatelia, e.ColumnIndex, e.RowIndex, e.Value.ToString());
        }

        private void dgvUzivatelia_SelectionChanged(object sender, EventArgs e)
        {
            if (bObnova || dgvUzivatelia.SelectedRows.Count == 0)
                return;
            DataGridViewRow r = dgvUzivatelia.SelectedRows[0];
            classSQL.SQL("UPDATE `tabchat` SET `Status` = 'Prečítaná' WHERE `Status` = 'Neprečítaná' AND `Komu` = " + classUser.ID + " AND `Od` = " + r.Cells["IDUsers"].Value + ";");
            ((DataRowView)r.DataBoundItem).Row["Nove"] = 0;
            // Empty colors fall back to the grid's default styles, which drops any highlighting of
            // this row.
            r.DefaultCellStyle.BackColor = Color.Empty;
            r.Cells["Meno"].Style.ForeColor = Color.Empty;
            refreshKonverzacia();
        }

        private void refreshKonverzacia()
        {
            // Both callers check that a row is selected before calling this method.
            string ID = dgvUzivatelia.SelectedRows[0].Cells["IDUsers"].Value.ToString();
            DataTable dt;
            // Fetches messages in both directions between the two users, newest first by IDSpravy.
            classSQL.SQL("SELECT c.`Datum`, u.`Meno`, c.`Sprava` FROM `tabchat` c JOIN `tabusers` u ON u.`IDUsers` = c.`Od` WHERE (c.`Od` = " + classUser.ID + " AND c.`Komu` = " + ID +
                ") OR (c.`Od` = " + ID + " AND c.`Komu` = " + classUser.ID + ") ORDER BY c.`IDSpravy` DESC;", out dt);
            string s = "";
            // Each row is put in front of the text built so far, so rows arriving as 7, 5, 2
            // produce 2, 5, 7: oldest at the top and newest at the bottom.
            foreach (DataRow row in dt.Rows)
                s = Convert.ToDateTime(row["Datum"]).ToString("dd.MM.yyyy HH:mm") + "  " + row["Meno"] + ": " + row["Sprava"] + Environment.NewLine + s;
            tbKonverzacia.Text = s;
            // Moving the caret to the end and scrolling to it shows the newest message.
            tbKonverzacia.SelectionStart = tbKonverzacia.TextLength;
            tbKonverzacia.ScrollToCaret();
        }

        private void btnOdoslat_Click(object sender, EventArgs e)
        {
            // Nothing is sent without a selected user or when the message is only whitespace; a
            // message that passes is stored untrimmed.
            if (dgvUzivatelia.SelectedRows.Count == 0 || tbSprava.Text.Trim() == "")
                return;
            classSQL.SQL("INSERT INTO `tabchat` (`Od`, `Komu`, `Sprava`, `Datum`, `Status`) VALUES (" + classUser.ID + ", " + dgvUzivatelia.SelectedRows[0].Cells["IDUsers"].Value +
                ", '" + MySqlHelper.EscapeString(tbSprava.Text) + "', NOW(), 'Neprečítaná');");
            tbSprava.Clear();
            refreshKonverzacia();
        }
    }
}
