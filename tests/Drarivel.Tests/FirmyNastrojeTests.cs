/*
 * Drives the main window's company list and tool register end to end: rows are seeded or entered
 * through the dialogs, the grids and labels are checked, and the database is read back. Every row
 * carries a per-instance prefix, and Dispose deletes rows by that prefix after each test.
 * Non-button controls are clicked through Klik, and tool specifications are compared as one joined
 * string built by Specs.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Xunit;

namespace Drarivel.Tests
{
    /// <summary>Zoznam firiem (tabPage14), Nástroje (tabPage15), through frmMain.</summary>
    public class FirmyNastrojeTests : IDisposable
    {
        /// <summary>
        /// Eight hex characters of a fresh GUID keep this instance's rows apart from any other run,
        /// and all cleanup and filtering match on this prefix with LIKE.
        /// </summary>
        readonly string p = "TEST-firnas-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose()
        {
            T.Exec("DELETE FROM tabfirmy WHERE FirmaMeno LIKE '" + p + "%'");
            // Specifications are deleted first because their subquery finds the tool ids through
            // the tool rows; deleting the tools first would leave their specifications behind.
            T.Exec("DELETE FROM `tabnastroje-spec` WHERE `IDNástrojSpec` IN (SELECT `IDNástroj` FROM tabnastroje WHERE `Poradové číslo` LIKE '" + p + "%'); DELETE FROM tabnastroje WHERE `Poradové číslo` LIKE '" + p + "%'");
        }

        /// <summary>
        /// Panels have no public PerformClick, so for anything but a Button the protected
        /// Control.OnClick is invoked through reflection, which raises the same Click event a mouse
        /// click would.
        /// </summary>
        static void Klik(Control c)
        {
            if (c.CanFocus) c.Focus();
            T.Pump(50);
            if (c is Button) ((Button)c).PerformClick(); else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            T.Pump();
        }

        /// <summary>
        /// Rows are ordered by IDSpec and each one becomes "grindable:name:data", joined with "|",
        /// as in "1:Priemer:12,5|0:Materiál:HSS"; a tool with no specifications gives "".
        /// </summary>
        static string Specs(object id) => string.Join("|", T.Q("SELECT * FROM `tabnastroje-spec` WHERE `IDNástrojSpec` = " + id + " ORDER BY IDSpec")
            .Rows.Cast<DataRow>().Select(r => r["Brúsiteľný"] + ":" + r["Názov špecifikácie"] + ":" + r["Dáta špecifikácie"]));

        [Fact]
        public void Companies_are_listed_filtered_zoomed_edited_and_deleted()
        {
            int a = T.Exec("INSERT INTO tabfirmy (FirmaMeno, FirmaMesto, Lat, `Long`) VALUES ('" + p + "-A', 'Nitra', 48.3, 18.1)");
            // Only B has a street, so the edit dialog can be checked for all three fields.
            int b = T.Exec("INSERT INTO tabfirmy (FirmaMeno, FirmaMesto, FirmaUlica, Lat, `Long`) VALUES ('" + p + "-B', 'Žilina', 'Stará', 49.2, 18.7)");
            T.Main(main =>
            {
                T.Page(main, "tabPage14");
                var g = T.C<DataGridView>(main, "dataGridView11");
                var filter = T.C<TextBox>(main, "textBox32");
                filter.Focus();
                filter.Text = p;
                // Both prefixed companies must be listed in name order, and label115 must show
                // their count.
                Assert.Equal(new[] { p + "-A", p + "-B" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Názovfirmy"].Value));
                Assert.Equal("2", T.C<Label>(main, "label115").Text);
                var zoom = T.C<TrackBar>(main, "trackBar1");
                var map = T.C<GMapControl>(main, "gMapControl1");
                // The trackbar and the map zoom are expected to follow each other in both
                // directions.
                zoom.Value = 15;
                T.Pump(200);
                Assert.Equal(15.0, map.Zoom);
                map.Zoom = 12;
                map.Refresh();
                T.Pump(200);
                Assert.Equal(12, zoom.Value);

                // Company B has to be the selected row before panel41 opens its edit dialog.
                T.Click(g, T.Row(g, "IDFirma", b), "Názovfirmy");
                T.Modal(() => Klik(T.C<Panel>(main, "panel41")), f =>
                {
                    Assert.Equal(p + "-B|Žilina|Stará", T.C<TextBox>(f, "NázovFirmy").Text + "|" + T.C<TextBox>(f, "Miesto").Text + "|" + T.C<TextBox>(f, "Ulica").Text);
                    T.C<TextBox>(f, "Miesto").Text = "Trnava";
                    // The latitude is typed with a decimal comma and must be stored as 49.25.
                    T.C<TextBox>(f, "ZemepisnáŠírka").Text = "49,25";
                    T.C<Button>(f, "button4").PerformClick();
                });
                // CONCAT_WS skips NULLs, so the trailing "|" shows that FirmaPSC was saved as an
                // empty string, while Long keeps its seeded 18.7.
                Assert.Equal("Trnava|Stará|49.25|18.7|", T.Scalar("SELECT CONCAT_WS('|', FirmaMesto, FirmaUlica, Lat, `Long`, FirmaPSC) FROM tabfirmy WHERE IDFirma = " + b));
                // The filter is cleared and applied again before B is looked up in the grid a
                // second time.
                filter.Text = "";
                filter.Text = p;
                T.Click(g, T.Row(g, "IDFirma", b), "Názovfirmy");
                T.Modal(() => Klik(T.C<Panel>(main, "panel64")), f =>
                {
                    // The delete dialog shows the company read-only, and its button4 confirms the
                    // deletion.
                    Assert.True(T.C<TextBox>(f, "NázovFirmy").ReadOnly);
                    Assert.Equal(p + "-B", T.C<TextBox>(f, "NázovFirmy").Text);
                    T.C<Button>(f, "button4").PerformClick();
                });
                // Only A may remain among the prefixed rows in the grid.
                Assert.Equal(new[] { p + "-A" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Názovfirmy"].Value).Where(n => n.ToString().StartsWith(p)));
                filter.Text = p + "-C";
                Assert.Empty(T.Modal(() => { Klik(T.C<Panel>(main, "panel41")); Klik(T.C<Panel>(main, "panel64")); })); // no company listed
            });
            // GROUP_CONCAT returning only A shows that the deletion reached the database.
            Assert.Equal(p + "-A", T.Scalar("SELECT GROUP_CONCAT(FirmaMeno) FROM tabfirmy WHERE FirmaMeno LIKE '" + p + "%'"));
        }

        [Fact]
        public void Tools_are_added_shown_with_their_specifications_and_the_chosen_one_edited()
        {
            T.Main(main =>
            {
                T.Page(main, "tabPage15");
                // Tool 1 gets a checked discard date and no specifications.
                T.Modal(() => Klik(T.C<Button>(main, "button138")), f =>
                {
                    T.C<TextBox>(f, "tbPoradoveCislo").Text = p + "-1";
                    T.C<ComboBox>(f, "cbKategoria").Text = "Fréza";
                    var vyradenie = T.C<DateTimePicker>(f, "dtpDatumVyradenia");
                    vyradenie.Value = new DateTime(2020, 1, 2);
                    vyradenie.Checked = true;
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                T.Modal(() => Klik(T.C<Button>(main, "button138")), f =>
                {
                    T.C<TextBox>(f, "tbPoradoveCislo").Text = p + "-2";
                    T.C<ComboBox>(f, "cbKategoria").Text = "Vrták";
                    T.C<TextBox>(f, "tbNazovSpec").Text = "Priemer"; T.C<TextBox>(f, "tbDataSpec").Text = "12,5";
                    T.C<CheckBox>(f, "chkBrusitelny").Checked = true;
                    // The grindable box is ticked only before the first spec, yet the second spec
                    // is expected with 0, so the dialog has to clear the box after each add.
                    T.C<Button>(f, "btnPridatSpec").PerformClick();
                    T.C<TextBox>(f, "tbNazovSpec").Text = "Materiál"; T.C<TextBox>(f, "tbDataSpec").Text = "HSS";
                    T.C<Button>(f, "btnPridatSpec").PerformClick();
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                object id1 = T.Scalar("SELECT `IDNástroj` FROM tabnastroje WHERE `Poradové číslo` = '" + p + "-1'");
                // Tool 1 must have no specification rows at all.
                Assert.Equal("", Specs(id1));
                object id = T.Scalar("SELECT `IDNástroj` FROM tabnastroje WHERE `Poradové číslo` = '" + p + "-2'");
                Assert.Equal("1:Priemer:12,5|0:Materiál:HSS", Specs(id));
                var g = T.C<DataGridView>(main, "dataGridView17");
                T.Click(g, T.Row(g, "IDNástroj", id1), "Poradové číslo");
                // The discard date is shown as yyyy.MM.dd, and for tool 2, which has none, label98
                // must be empty.
                Assert.Equal("2020.01.02", T.C<Label>(main, "label98").Text);
                T.Click(g, T.Row(g, "IDNástroj", id), "Poradové číslo");
                Assert.Equal(p + "-2|Vrták|", T.C<Label>(main, "label82").Text + "|" + T.C<Label>(main, "label78").Text + "|" + T.C<Label>(main, "label98").Text);
                // The stored text "12,5" has to come back as the decimal 12.5 in the first spec's
                // NumericUpDown.
                Assert.Equal(12.5m, T.C<FlowLayoutPanel>(main, "flowLayoutPanel3").Controls[0].Controls.OfType<NumericUpDown>().Single().Value);
                // The two specifications may be split between the two panels, but together the
                // panels must hold exactly two.
                Assert.Equal(2, T.C<FlowLayoutPanel>(main, "flowLayoutPanel2").Controls.Count + T.C<FlowLayoutPanel>(main, "flowLayoutPanel3").Controls.Count);
                T.Modal(() => Klik(T.C<Button>(main, "button137")), f =>
                {
                    Assert.Equal(p + "-2|Vrták", T.C<TextBox>(f, "tbPoradoveCislo").Text + "|" + T.C<ComboBox>(f, "cbKategoria").Text);
                    T.C<TextBox>(f, "tbPoznamka").Text = "upravený";
                    var dgv = T.C<DataGridView>(f, "dgvSpec");
                    // Row 1 is Materiál because rows follow IDSpec order; removing it must leave
                    // only Priemer.
                    dgv.CurrentCell = dgv.Rows[1].Cells["Názov špecifikácie"];
                    T.C<Button>(f, "btnOdobratSpec").PerformClick();
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal("1:Priemer:12,5", Specs(id));
                // The tool is selected again so the second edit opens on the saved state.
                T.Click(g, T.Row(g, "IDNástroj", id), "Poradové číslo");
                T.Modal(() => Klik(T.C<Button>(main, "button137")), f =>
                {
                    Assert.Equal("upravený", T.C<TextBox>(f, "tbPoznamka").Text);
                    T.C<NumericUpDown>(f, "nudPocetPouziti").Value = 3;
                    var dgv = T.C<DataGridView>(f, "dgvSpec");
                    // The new value stays in an open cell editor when OK is pressed, and it must
                    // still be saved as 13.
                    dgv.CurrentCell = dgv.Rows[0].Cells["Dáta špecifikácie"];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = "13"; // typed into the cell, then OK without leaving the row
                    T.C<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal("upravený|3", T.Scalar("SELECT CONCAT(`Poznámka`, '|', `Počet použití`) FROM tabnastroje WHERE `IDNástroj` = " + id));
                Assert.Equal("1:Priemer:13", Specs(id));
            });
        }
    }
}
