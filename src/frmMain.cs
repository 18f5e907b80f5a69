/*
 * Shows a paged, filtered list of inquiries from the pohladdopyty view in dataGridView1.
 * refreshDopyty builds one SELECT from several inputs: the type and status checkbox groups, the
 * sort radio buttons, and a text search in the highlighted header column. It then fetches only the
 * page picked in numericUpDown1, sized to how many rows fit in the grid. Entering a row of type
 * Kontrakt fills two lower grids with the contract's summary and its related inquiries. State
 * shared between handlers includes classSQL.intPocetNaStranu, classUser.IndexDopyt,
 * classUser.boolEnableRowEnter, DopytColorIndex and the boolUp/boolDown flags.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using System.Management;



using GMap.NET.WindowsForms;
using GMap.NET;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using System.Web;


namespace Drarivel
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Rebuilds the query from the current filters and loads one page into dataGridView1, then
		/// updates the page label and the page limit. Filter, sort, page and tab handlers below all
		/// call it.
		/// </summary>
		private void refreshDopyty()
		{
			// Page size comes from the grid's free height at an assumed 22 px per row, minus the
			// column header and any visible horizontal scroll bar.
			int dataGridViewScrollBarHeight = 0;
			if (dataGridView1.Controls.OfType<HScrollBar>().First().Visible)
				dataGridViewScrollBarHeight = dataGridView1.Controls.OfType<HScrollBar>().First().Height;
			int dataGridViewColumnHeaderHeight = dataGridView1.ColumnHeadersHeight;
			// A header height under 25 is replaced by 47 before the page size is worked out.
			if (dataGridViewColumnHeaderHeight < 25)
				dataGridViewColumnHeaderHeight = 47;

			// The subtraction and the division by 22 are integer operations done before the
			// Decimal cast, so the result is already truncated. Example: height 500, header 47, no
			// scroll bar gives (500-47-0-2)/22 = 451/22 = 20 rows per page.
			classSQL.intPocetNaStranu = Convert.ToInt32(Math.Floor((Decimal)((dataGridView1.Height - dataGridViewColumnHeaderHeight - dataGridViewScrollBarHeight - 2) / 22)));

			// When one row or none fits, nothing is queried and the grid keeps its previous
			// contents.
			if (classSQL.intPocetNaStranu > 1)
			{
				// Stores the selected record's IDCPOBJ, not its row index, so setDGV can find the
				// same record again after the reload.
				if (dataGridView1.SelectedRows.Count > 0)
					classUser.IndexDopyt = Convert.ToInt32(dataGridView1[dataGridView1.Columns["IDCPOBJ"].Index, dataGridView1.SelectedRows[0].Index].Value.ToString());
				else
					classUser.IndexDopyt = 0;

				string SQLText, SQLPoradie;
				SQLPoradie = "";
				// When neither radio button is checked, SQLPoradie stays empty and the query has
				// no ORDER BY.
				if (radioButton9.Checked)
					SQLPoradie = " ORDER BY `DatumPotvrdeny` ASC, `Zakaznik` ASC, `DatumPrijatiaOBJ` DESC";
				if (radioButton8.Checked)
					SQLPoradie = " ORDER BY `IDCPOBJ` DESC";
				// Values above 0 mean a search column is highlighted, and -1 means none; column
				// index 0 is never searched. INSTR(...)>0 keeps rows whose chosen column contains
				// the escaped search text anywhere.
				if (DopytColorIndex > 0)
					SQLText = " AND INSTR(`" + dataGridView1.Columns[DopytColorIndex].Name + "`, '" + MySqlHelper.EscapeString(textBox4.Text) + "')>0 ";
				else
					SQLText = "";

				// The 'Prázdna hodnota' term gives the OR chain a fixed first member, so the
				// parentheses stay valid even when no box is checked. In that case only rows with
				// that value match. Each checked box adds its own Text as a value, so the labels
				// must equal the stored status strings. Every control in groupBox19 is cast to
				// CheckBox, so any other control in that group makes the loop throw.
				string strDopyty_Status = " AND(`StatusDopytu` = 'Prázdna hodnota'";
				foreach (CheckBox item in groupBox19.Controls)
				{
					if (item.Checked)
						strDopyty_Status += " OR `StatusDopytu` = '" + item.Text + "'";
				}
				strDopyty_Status += ")";

				// The type filter comes right after WHERE. With "Kontrakt" checked the start reads
				// "WHERE (`TypDopytu` = 'Prázdna hodnota' OR `TypDopytu` = 'Kontrakt')
				// AND(`StatusDopytu` = ...)".
				string strDopyty_Typ = " (`TypDopytu` = 'Prázdna hodnota'";
				foreach (CheckBox item in groupBox3.Controls)
				{
					if (item.Checked)
						strDopyty_Typ += " OR `TypDopytu` = '" + item.Text + "'";
				}
				strDopyty_Typ += ")";

				string strDopyty_SQL_State = "SELECT * FROM pohladdopyty WHERE" + strDopyty_Typ + strDopyty_Status + SQLText + SQLPoradie + ";";
				classUser.strLastSelect = strDopyty_SQL_State;
				// Turning RowEnter off while the DataSource is replaced stops
				// dataGridView1_RowEnter from running detail queries for rows that pass by during
				// the rebind. It is turned back on only after binding and paging are done.
				classUser.boolEnableRowEnter = false;
				DataTable results = new DataTable(); // Declare a results variable that will contain the results of the query

				// The offset counts the rows of all earlier pages, (page - 1) * page size.
				// Example: page 3 with 20 rows per page gives 40.
				int offset = Convert.ToInt32(numericUpDown1.Value) * classSQL.intPocetNaStranu - classSQL.intPocetNaStranu;

				// The overload with offset and count returns only one page. The page total below
				// is then worked out from classSQL.intCelkovyPocetZazanmov.
				classSQL.SQL(strDopyty_SQL_State, offset, classSQL.intPocetNaStranu, out results);
				dataGridView1.DataSource = results;

				// The Decimal cast comes before the division, so this is a true ceiling. Example:
				// 45 records at 20 per page gives 3 pages. Zero records gives 0, which is raised
				// to 1 so the label and the Maximum are never zero.
				int max = Convert.ToInt32(Math.Ceiling((Decimal)classSQL.intCelkovyPocetZazanmov / classSQL.intPocetNaStranu));
				if (max < 1)
					max = 1;
				lblStranka.Text = numericUpDown1.Value.ToString() + "/" + max.ToString();
				// If the current page is now above the new Maximum, NumericUpDown lowers its Value
				// to match. That raises numericUpDown1_ValueChanged and reloads the last valid
				// page.
				numericUpDown1.Maximum = max;

				classUser.boolEnableRowEnter = true;
				// Header clicks must not sort the bound page locally. Order comes from the SQL
				// ORDER BY across all pages, and a header click instead selects the search column.
				dataGVSetColumnSortMode(dataGridView1, DataGridViewColumnSortMode.NotSortable);
				setDGV(dataGridView1, classUser.IndexDopyt, textBox4);
			}
		}

		/// <summary>
		/// Toggles which column the search box filters. A second click on the highlighted column
		/// turns the search off, and a click on another column moves the highlight there.
		/// </summary>
		private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The old highlight is cleared first, so at most one column is ever GreenYellow.
			if (DopytColorIndex != e.ColumnIndex)
			{
				if (!(DopytColorIndex == -1))
					dataGridView1.Columns[DopytColorIndex].DefaultCellStyle.BackColor = Color.Empty;
			}

			// An uncolored column counts as not selected, so the cell back color itself holds the
			// toggle state.
			if (dataGridView1.Columns[e.ColumnIndex].DefaultCellStyle.BackColor == Color.Empty)
			{
				dataGridView1.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.GreenYellow;
				DopytColorIndex = e.ColumnIndex;
				// DopytColorIndex is set before the text is cleared. Clearing non-empty text fires
				// textBox4_TextChanged, and the reload it triggers already sees the new column.
				textBox4.Text = "";
				textBox4.Enabled = true;
				label19.Text = "Hľadať v stĺpci: " + dataGridView1.Columns[e.ColumnIndex].HeaderText;
			}
			else
			{
				dataGridView1.Columns[e.ColumnIndex].DefaultCellStyle.BackColor = Color.Empty;
				// In the off branch, -1 is stored before the text is cleared, so the reload
				// triggered by the cleared text runs without the INSTR filter.
				DopytColorIndex = -1;
				textBox4.Text = "";
				textBox4.Enabled = false;
				label19.Text = "Hľadať v stĺpci: ---";
			}
			dataGridView1.Focus(); // fokus tabuľke ako v .NET: pod Mono by ostal vo vyhľadávacom poli, ktoré aj vypnuté berie klávesy
		}

		/// <summary>
		/// Ignored while refreshDopyty is rebinding. For a Kontrakt row it loads the contract's own
		/// record into dataGridView4 with four computed quantities, and every record whose
		/// NazovKontraktu equals the contract's CisloObj into dataGridView5.
		/// </summary>
		private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (classUser.boolEnableRowEnter == true)
			{
				string strIDVyrobok = dataGridView1.Rows[e.RowIndex].Cells["IDVyrobok"].Value.ToString();
				string strIDCPOBJ = dataGridView1.Rows[e.RowIndex].Cells["IDCPOBJ"].Value.ToString();
				string strNazovKontraktu = dataGridView1.Rows[e.RowIndex].Cells["CisloObj"].Value.ToString();

				string xQuerry;
				// Only contracts open the lower panel. For any other type, the panel is collapsed
				// and the two lower grids keep their previous data.
				if (dataGridView1.Rows[e.RowIndex].Cells["TypDopytu"].Value.ToString() == "Kontrakt")
				{
					splitContainer3.Panel2Collapsed = false;
					DataTable results = new DataTable();
					classSQL.SQL("SELECT * FROM pohladdopyty WHERE `IDCPOBJ` = " + strIDCPOBJ + ";", out results);

					DataTable resultsCallOffs = new DataTable();
					classSQL.SQL("SELECT * FROM pohladdopyty WHERE `NazovKontraktu` = '" + MySqlHelper.EscapeString(strNazovKontraktu) + "';", out resultsCallOffs);
					dataGridView5.DataSource = resultsCallOffs;

					int CountOpenCallOffs = 0;
					int CountRemainingCallOffs = 0;
					int CountOpenKontrakts = 0;
					int CountProductInStore = 0;


					// Sums piece counts over the related records. Call Off rows with status
					// Odoslaný count as shipped. "Objednávka do kontraktu" rows in any of the five
					// open production statuses count as in production.
					foreach (DataRow item in resultsCallOffs.Rows)
					{
						if (item["TypDopytu"].ToString() == "Call Off" && item["StatusDopytu"].ToString() == "Odoslaný")
						{
							CountOpenCallOffs = CountOpenCallOffs + Convert.ToInt32(item["PocetKusov"].ToString());
						}
						if (item["TypDopytu"].ToString() == "Objednávka do kontraktu" && (item["StatusDopytu"].ToString() == "Prijatá" || item["StatusDopytu"].ToString() == "Zaradená do výroby" || item["StatusDopytu"].ToString() == "Vo výrobe" || item["StatusDopytu"].ToString() == "Na lapovni" || item["StatusDopytu"].ToString() == "Čiastočne odoslaná"))
						{
							CountOpenKontrakts = CountOpenKontrakts + Convert.ToInt32(item["PocetKusov"].ToString());
						}
					}

					// Row 0 is the contract itself, fetched by its IDCPOBJ. The code reads it
					// without checking that the query returned a row.
					DataRow row = results.Rows[0];
					string IDV = row["IDVyrobok"].ToString();
					string MAT;

					// Joins material and treatment as "Material + Uprava", or uses the material
					// alone when there is no treatment, to match the text stored in
					// tabskladvyrobkov.MaterialSUpravouMat.
					if (row["UpravaMaterialu"].ToString() == "")
						MAT = row["Material"].ToString();
					else
						MAT = row["Material"].ToString() + " + " + row["UpravaMaterialu"].ToString();
					MAT = MySqlHelper.EscapeString(MAT);


					// Stock equals completed receipts minus issues that are completed or still
					// pending, so pending issues already lower the count. IFNULL turns an empty
					// sum into 0. Example: receipts of 100, one completed issue of 30 and one
					// pending issue of 10 give 60.
					xQuerry = @"SELECT 
								IFNULL((SELECT SUM(`tabskladvyrobkov`.Pocet) FROM `tabskladvyrobkov` 
								WHERE   (`tabskladvyrobkov`.SkladOperacia = 'Príjem' OR `tabskladvyrobkov`.SkladOperacia = 'Inventárny príjem') AND
										`tabskladvyrobkov`.StatusSkladOperacie = 'Vybavený' AND
										`tabskladvyrobkov`.MaterialSUpravouMat = '" + MAT + @"' AND
										`tabskladvyrobkov`.IDvyr = " + IDV + @"),0)
							-   
								IFNULL((SELECT SUM(`tabskladvyrobkov`.Pocet) FROM `tabskladvyrobkov` 
								WHERE   (`tabskladvyrobkov`.SkladOperacia = 'Výdaj' OR `tabskladvyrobkov`.SkladOperacia = 'Inventárny výdaj') AND
										(`tabskladvyrobkov`.StatusSkladOperacie = 'Vybavený' OR `tabskladvyrobkov`.StatusSkladOperacie = 'Nevybavený') AND
										`tabskladvyrobkov`.MaterialSUpravouMat = '" + MAT + @"' AND
										`tabskladvyrobkov`.IDvyr = " + IDV + @"),0)
								AS `TotalNaSklade`";
					string count;
					classSQL.SQL(xQuerry, out count);
					// An empty scalar result is treated as zero stock.
					if (count != "")
						CountProductInStore = Convert.ToInt32(count);
					else
						CountProductInStore = 0;

					// DataColumnCollection.Add(name) creates string columns, so the integers
					// assigned below are stored as text.
					results.Columns.Add("Počet odoslaných kusov");
					results.Columns.Add("Počet kusov vo výrobe");
					results.Columns.Add("Počet kusov na sklade");
					results.Columns.Add("Zostávajúci počet kusov");

					// Remaining = ordered pieces - initial contract state - shipped call-offs.
					// Example: 1000 ordered, initial state 200 and 300 shipped give 500 remaining,
					// and the shipped column shows 200 + 300 = 500.
					CountRemainingCallOffs = Convert.ToInt32(row["PocetKusov"].ToString()) - Convert.ToInt32(row["PociatStavKontraktu"].ToString()) - CountOpenCallOffs;

					row["Počet odoslaných kusov"] = Convert.ToInt32(row["PociatStavKontraktu"].ToString()) + CountOpenCallOffs;
					row["Počet kusov vo výrobe"] = CountOpenKontrakts;
					row["Počet kusov na sklade"] = CountProductInStore;
					row["Zostávajúci počet kusov"] = CountRemainingCallOffs;

					dataGridView4.DataSource = results;
				}
				else
				{
					splitContainer3.Panel2Collapsed = true;
				}

				// Both detail grids end up with no highlighted row, including when they kept data
				// from an earlier contract.
				dataGridView4.ClearSelection();
				dataGridView5.ClearSelection();
			}
		}

		/// <summary>
		/// Row coloring is handed to classGlobal.SetRowColor with the text of each cell as it is
		/// formatted.
		/// </summary>
		private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			classGlobal.SetRowColor(dataGridView1, e.ColumnIndex, e.RowIndex, e.Value.ToString());		
		}

		private void dataGridView4_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			classGlobal.SetRowColor(dataGridView4, e.ColumnIndex, e.RowIndex, e.Value.ToString());
		}

		private void dataGridView5_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			classGlobal.SetRowColor(dataGridView5, e.ColumnIndex, e.RowIndex, e.Value.ToString());
		}

		/// <summary>
		/// Runs on every repaint and rewrites header text, width, auto-size mode and visibility by
		/// column name. Any column setting changed elsewhere is overwritten on the next paint.
		/// Every name used here must exist in the bound table, because the name indexer returns
		/// null for an unknown column.
		/// </summary>
		private void dataGridView1_Paint(object sender, PaintEventArgs e)
		{
			dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridView1.Columns["TypDopytu"].HeaderText = "Typ dopytu";
			dataGridView1.Columns["TypDopytu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["StatusDopytu"].HeaderText = "Status dopytu";
			dataGridView1.Columns["StatusDopytu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["ZakCislo"].HeaderText = "Zákazkové číslo";
			dataGridView1.Columns["ZakCislo"].Width = 62;
			dataGridView1.Columns["NazovKontraktu"].HeaderText = "Názov kontraktu";
			dataGridView1.Columns["NazovKontraktu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["CisloOBJ"].HeaderText = "Číslo dopytu";
			dataGridView1.Columns["CisloOBJ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["Material"].HeaderText = "Materiál";
			dataGridView1.Columns["Material"].Width = 60;
			dataGridView1.Columns["UpravaMaterialu"].HeaderText = "Úprava materiálu";
			dataGridView1.Columns["UpravaMaterialu"].Width = 60;
			dataGridView1.Columns["DatumPrijatiaOBJ"].HeaderText = "Dátum prijatia";
			dataGridView1.Columns["DatumPrijatiaOBJ"].Width = 70;
			dataGridView1.Columns["DatumPotvrdeny"].HeaderText = "Potvrdený dátum";
			dataGridView1.Columns["DatumPotvrdeny"].Width = 70;
			dataGridView1.Columns["Zakaznik"].HeaderText = "Zákazník";
			dataGridView1.Columns["Zakaznik"].MinimumWidth = 56;
			dataGridView1.Columns["Zakaznik"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["IDVyrobok"].Visible = false;
			dataGridView1.Columns["DatumOdosNaKontr"].Visible = false;
			dataGridView1.Columns["IDCPOBJ"].Visible = false;
			dataGridView1.Columns["PocetDoVyroby"].HeaderText = "Počet kusov do výroby";
			dataGridView1.Columns["PocetDoVyroby"].Width = 60;
			dataGridView1.Columns["PocetZoSkladu"].HeaderText = "Počet kusov zo skladu";
			dataGridView1.Columns["PocetZoSkladu"].Width = 60;

			dataGridView1.Columns["CenaOBJ"].HeaderText = "Cena za kus";
			dataGridView1.Columns["CenaOBJ"].Width = 50;
			dataGridView1.Columns["PociatStavKontraktu"].HeaderText = "Počiatočný stav kontraktu";
			dataGridView1.Columns["PociatStavKontraktu"].Visible = false;
			dataGridView1.Columns["PocetKusov"].HeaderText = "Objednaný počet kusov";
			dataGridView1.Columns["PocetKusov"].Width = 60;
			dataGridView1.Columns["PoznamkaOBJ"].HeaderText = "Poznámka";
			dataGridView1.Columns["PoznamkaOBJ"].MinimumWidth = 60;
			dataGridView1.Columns["PoznamkaOBJ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["NazovVyrobku"].HeaderText = "Názov výrobku";
			dataGridView1.Columns["NazovVyrobku"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
			dataGridView1.Columns["SpojeneRozmery"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["RozlisZnakKonecnaOp"].HeaderText = "Rozliš. znak, koneč. operácia";
			dataGridView1.Columns["RozlisZnakKonecnaOp"].MinimumWidth = 60;
			dataGridView1.Columns["RozlisZnakKonecnaOp"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["Alias"].HeaderText = "Alias";
			dataGridView1.Columns["Alias"].MinimumWidth = 60;
			dataGridView1.Columns["Alias"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["InyNazov"].HeaderText = "Iný názov";
			dataGridView1.Columns["InyNazov"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			dataGridView1.Columns["VytlacenyKL-PS"].Visible = false;
			dataGridView1.Columns["VytlacenyKL-ZS"].Visible = false;

			// The button text names the view that the next click switches to. While it reads
			// "Zobrazenie (min)", the seven optional columns are shown.
			if (btnZobrazenie.Text == "Zobrazenie (min)")
			{
				dataGridView1.Columns["PocetDoVyroby"].Visible = true;
				dataGridView1.Columns["CenaOBJ"].Visible = true;
				dataGridView1.Columns["SpojeneRozmery"].Visible = true;
				dataGridView1.Columns["UpravaMaterialu"].Visible = true;
				dataGridView1.Columns["RozlisZnakKonecnaOp"].Visible = true;
				dataGridView1.Columns["InyNazov"].Visible = true;
				dataGridView1.Columns["Alias"].Visible = true;
			}
			else
			{
				dataGridView1.Columns["PocetDoVyroby"].Visible = false;
				dataGridView1.Columns["CenaOBJ"].Visible = false;
				dataGridView1.Columns["SpojeneRozmery"].Visible = false;
				dataGridView1.Columns["UpravaMaterialu"].Visible = false;
				dataGridView1.Columns["RozlisZnakKonecnaOp"].Visible = false;
				dataGridView1.Columns["InyNazov"].Visible = false;
				dataGridView1.Columns["Alias"].Visible = false;
			}
			if (DopytColorIndex != -1) dataGridView1.Columns[DopytColorIndex].DefaultCellStyle.BackColor = Color.GreenYellow; // Mono vytvára stĺpce pri každom naviazaní znova

		}

		private void tabPage1_Enter(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		/// <summary>
		/// Skipped while the grid has no rows, when the named columns may not exist yet. Otherwise
		/// it labels the contract columns, hides the columns not needed for a contract and fits the
		/// widths, including the four added count columns.
		/// </summary>
		private void dataGridView4_Paint(object sender, PaintEventArgs e)
		{
			if (dataGridView4.Rows.Count != 0)
			{
				dataGridView4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView4.Columns["TypDopytu"].HeaderText = "Typ dopytu";
				dataGridView4.Columns["StatusDopytu"].HeaderText = "Status dopytu";
				dataGridView4.Columns["ZakCislo"].HeaderText = "Zákazkové číslo";
				dataGridView4.Columns["ZakCislo"].Visible = false;
				dataGridView4.Columns["NazovKontraktu"].Visible = false;
				dataGridView4.Columns["CisloOBJ"].HeaderText = "Číslo Kontraktu";
				dataGridView4.Columns["Material"].HeaderText = "Materiál";
				dataGridView4.Columns["UpravaMaterialu"].HeaderText = "Úprava materiálu";
				dataGridView4.Columns["DatumPrijatiaOBJ"].HeaderText = "Dátum prijatia kontraktu";
				dataGridView4.Columns["DatumPrijatiaOBJ"].Visible = false;
				dataGridView4.Columns["DatumPotvrdeny"].HeaderText = "Potvrdený dátum";
				dataGridView4.Columns["Zakaznik"].HeaderText = "Zákazník";
				dataGridView4.Columns["IDVyrobok"].Visible = false;
				dataGridView4.Columns["IDCPOBJ"].Visible = false;
				dataGridView4.Columns["PocetDoVyroby"].HeaderText = "Počet kusov do výroby";
				dataGridView4.Columns["PocetDoVyroby"].Visible = false;
				dataGridView4.Columns["PocetZoSkladu"].HeaderText = "Počet kusov zo skladu";
				dataGridView4.Columns["PocetZoSkladu"].Visible = false;
				dataGridView4.Columns["PociatStavKontraktu"].HeaderText = "Počiatočný stav kontraktu";
				dataGridView4.Columns["PocetKusov"].HeaderText = "Počet kusov";
				dataGridView4.Columns["PoznamkaOBJ"].HeaderText = "Poznámka";
				dataGridView4.Columns["NazovVyrobku"].HeaderText = "Názov výrobku";
				dataGridView4.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
				dataGridView4.Columns["SpojeneRozmery"].Visible = false;
				dataGridView4.Columns["RozlisZnakKonecnaOp"].HeaderText = "Rozliš. znak, koneč. operácia";
				dataGridView4.Columns["RozlisZnakKonecnaOp"].Visible = false;
				dataGridView4.Columns["Alias"].HeaderText = "Alias";
				dataGridView4.Columns["Alias"].Visible = false;
				dataGridView4.Columns["InyNazov"].HeaderText = "Iný názov";
				dataGridView4.Columns["VytlacenyKL-PS"].Visible = false;
				dataGridView4.Columns["VytlacenyKL-ZS"].Visible = false;
				dataGridView4.AutoResizeColumns();
			}
		}

		/// <summary>
		/// Same layout as dataGridView4 for the related records, except that DatumPrijatiaOBJ and
		/// the dimension, marking, alias and other-name columns stay visible.
		/// </summary>
		private void dataGridView5_Paint(object sender, PaintEventArgs e)
		{
			if (dataGridView5.Rows.Count != 0)
			{
				dataGridView5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView5.Columns["TypDopytu"].HeaderText = "Typ dopytu";
				dataGridView5.Columns["StatusDopytu"].HeaderText = "Status dopytu";
				dataGridView5.Columns["ZakCislo"].HeaderText = "Zákazkové číslo";
				dataGridView5.Columns["ZakCislo"].Visible = false;
				dataGridView5.Columns["NazovKontraktu"].Visible = false;
				dataGridView5.Columns["CisloOBJ"].HeaderText = "Číslo Kontraktu";
				dataGridView5.Columns["Material"].HeaderText = "Materiál";
				dataGridView5.Columns["UpravaMaterialu"].HeaderText = "Úprava materiálu";
				dataGridView5.Columns["DatumPrijatiaOBJ"].HeaderText = "Dátum prijatia kontraktu";
				dataGridView5.Columns["DatumPotvrdeny"].HeaderText = "Potvrdený dátum";
				dataGridView5.Columns["Zakaznik"].HeaderText = "Zákazník";
				dataGridView5.Columns["IDVyrobok"].Visible = false;
				dataGridView5.Columns["IDCPOBJ"].Visible = false;
				dataGridView5.Columns["PocetDoVyroby"].HeaderText = "Počet kusov do výroby";
				dataGridView5.Columns["PocetDoVyroby"].Visible = false;
				dataGridView5.Columns["PocetZoSkladu"].HeaderText = "Počet kusov zo skladu";
				dataGridView5.Columns["PocetZoSkladu"].Visible = false;
				dataGridView5.Columns["PociatStavKontraktu"].HeaderText = "Počiatočný stav kontraktu";
				dataGridView5.Columns["PocetKusov"].HeaderText = "Počet kusov";
				dataGridView5.Columns["PoznamkaOBJ"].HeaderText = "Poznámka";
				dataGridView5.Columns["NazovVyrobku"].HeaderText = "Názov výrobku";
				dataGridView5.Columns["SpojeneRozmery"].HeaderText = "Spojené rozmery";
				dataGridView5.Columns["RozlisZnakKonecnaOp"].HeaderText = "Rozliš. znak, koneč. operácia";
				dataGridView5.Columns["Alias"].HeaderText = "Alias";
				dataGridView5.Columns["InyNazov"].HeaderText = "Iný názov";
				dataGridView5.Columns["VytlacenyKL-PS"].Visible = false;
				dataGridView5.Columns["VytlacenyKL-ZS"].Visible = false;
				dataGridView5.AutoResizeColumns();
			}
		}

		/// <summary>
		/// Lets the arrow keys cross page boundaries and lets Page Down and Page Up step whole
		/// pages. Changing numericUpDown1.Value triggers the reload through its ValueChanged
		/// handler.
		/// </summary>
		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			// Same page count as in refreshDopyty, but without the minimum of 1.
			int max = Convert.ToInt32(Math.Ceiling((Decimal)classSQL.intCelkovyPocetZazanmov / classSQL.intPocetNaStranu));

			// The last row of a full page has index page size - 1. Only then, and only when a
			// further page exists, does Down move to the next page.
			if (e.KeyCode == Keys.Down && dataGridView1.SelectedRows[0].Index == classSQL.intPocetNaStranu - 1 && numericUpDown1.Value < max)
			{
				numericUpDown1.Value++;
				dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
				// e.Handled stays false, so the grid still applies the arrow key after this
				// handler. The flag makes the next SelectionChanged send the opposite key once.
				boolUp = true;
			}
			if (e.KeyCode == Keys.Up && dataGridView1.SelectedRows[0].Index == 0 && numericUpDown1.Value > 1)
			{
				numericUpDown1.Value--;
				// Column 1 of the last row is used because any earlier page is full and so has
				// page size rows.
				dataGridView1.CurrentCell = dataGridView1[1, classSQL.intPocetNaStranu - 1];
				boolDown = true;
			}
			if (e.KeyCode == Keys.Next && numericUpDown1.Value < max)
			{
				numericUpDown1.Value++;
			}
			if (e.KeyCode == Keys.Prior && numericUpDown1.Value > 1)
			{
				numericUpDown1.Value--;
			}
		}

		/// <summary>
		/// Each flag is used once. It is cleared right after its key press is queued, so the key
		/// that SendKeys produces does not start another round.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (boolUp == true)
			{
				SendKeys.Send("{UP}");
				boolUp = false;
			}
			if (boolDown == true)
			{
				SendKeys.Send("{DOWN}");
				boolDown = false;
			}
		}

		/// <summary>
		/// Each of these checkbox, radio button and text handlers reruns the whole query. The
		/// current page number is kept.
		/// </summary>
		private void checkBox47_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox46_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox45_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox44_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox43_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox42_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox41_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox40_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox50_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox49_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox48_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox51_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void radioButton9_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void radioButton8_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void textBox4_TextChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		/// <summary>
		/// The background color shows whether the column search is active.
		/// </summary>
		private void textBox4_EnabledChanged(object sender, EventArgs e)
		{
			if (textBox4.Enabled)
				textBox4.BackColor = Color.BlanchedAlmond;
			else
				textBox4.BackColor = Color.LightGray;
		}

		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void textBox5_TextChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		/// <summary>
		/// Resets the filters: the search text is emptied and the box disabled, the listed boxes
		/// are checked, and sorting goes back to newest IDCPOBJ first. Every box that actually
		/// changes state raises its CheckedChanged, so one reset can run refreshDopyty several
		/// times. DopytColorIndex is not reset, so the highlighted column stays highlighted.
		/// </summary>
		private void panel8_Click(object sender, EventArgs e)
		{
			textBox4.Text = "";
			textBox4.Enabled = false;

			checkBox1.Checked = true;
			checkBox2.Checked = true;
			checkBox3.Checked = true;
			checkBox16.Checked = true;
			checkBox15.Checked = true;
			checkBox40.Checked = true;
			checkBox41.Checked = true;
			checkBox42.Checked = true;
			checkBox43.Checked = true;
			checkBox44.Checked = true;
			checkBox45.Checked = true;
			checkBox46.Checked = true;
			checkBox47.Checked = true;
			checkBox48.Checked = true;
			checkBox49.Checked = true;
			checkBox50.Checked = true;
			checkBox51.Checked = true;
			radioButton8.Checked = true;
		}

		private void button56_Click(object sender, EventArgs e)
		{
			if (!panel7.Visible)
				panel7.Visible = true;
			else
				panel7.Visible = false;
		}

		private void checkBox16_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		private void checkBox15_CheckedChanged(object sender, EventArgs e)
		{
			refreshDopyty();
		}

		/// <summary>
		/// The Paint handler is called directly, with null arguments it never reads, so the new
		/// column visibility shows at once without waiting for a repaint.
		/// </summary>
		private void btnZobrazenie_Click(object sender, EventArgs e)
		{
			if (btnZobrazenie.Text == "Zobrazenie (min)")
				btnZobrazenie.Text = "Zobrazenie (max)";
			else
				btnZobrazenie.Text = "Zobrazenie (min)";

			dataGridView1_Paint(null, null);
		}

		/// <summary>
		/// Moves the selected inquiry one step through pause, cancel and back to accepted. The
		/// feminine or masculine word form is chosen by type: Kontrakt and Call Off use the
		/// masculine form. Example: a Prijatá order goes to Pozastavená, then Zrušená, then Prijatá
		/// again.
		/// </summary>
		private void button63_Click(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count == 0) return; // prázdny zoznam: setDGV nezmenil IndexDopyt z ID záznamu na riadok
			DataGridViewRow row = dataGridView1.Rows[classUser.IndexDopyt];

			string xQuerry;
			// Active records other than price quotes are paused. Shipped, finished, paused and
			// cancelled records are left to the checks below.
			if (row.Cells["StatusDopytu"].Value.ToString() != "Odoslaná" && row.Cells["StatusDopytu"].Value.ToString() != "Odoslaný" && row.Cells["StatusDopytu"].Value.ToString() != "Na lapovni" && row.Cells["StatusDopytu"].Value.ToString() != "Čiastočne odoslaná" && row.Cells["StatusDopytu"].Value.ToString() != "Skončený" && row.Cells["StatusDopytu"].Value.ToString() != "Pozastavená" && row.Cells["StatusDopytu"].Value.ToString() != "Pozastavený" && row.Cells["StatusDopytu"].Value.ToString() != "Zrušená" && row.Cells["StatusDopytu"].Value.ToString() != "Zrušený" && row.Cells["TypDopytu"].Value.ToString() != "Cenová ponuka")
			{
				string newStatus = "";
				if (row.Cells["TypDopytu"].Value.ToString() == "Kontrakt" || row.Cells["TypDopytu"].Value.ToString() == "Call Off")
					newStatus = "Pozastavený";
				else
					newStatus = "Pozastavená";

				xQuerry = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = '" + newStatus + "' WHERE `IDCPOBJ`= " + row.Cells["IDCPOBJ"].Value.ToString() + ";";
				classSQL.SQL(xQuerry);
			}
			// These checks read the grid cell, which still holds the status from before any UPDATE
			// here. So one click applies only one change, and a record paused just above is not
			// cancelled in the same click.
			if (row.Cells["StatusDopytu"].Value.ToString() == "Pozastavená")
			{
				xQuerry = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = 'Zrušená' WHERE `IDCPOBJ`= " + row.Cells["IDCPOBJ"].Value.ToString() + ";";
				classSQL.SQL(xQuerry);
			}
			if (row.Cells["StatusDopytu"].Value.ToString() == "Pozastavený")
			{
				xQuerry = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = 'Zrušený' WHERE `IDCPOBJ`= " + row.Cells["IDCPOBJ"].Value.ToString() + ";";
				classSQL.SQL(xQuerry);
			}
			if (row.Cells["StatusDopytu"].Value.ToString() == "Zrušená")
			{
				xQuerry = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = 'Prijatá' WHERE `IDCPOBJ`= " + row.Cells["IDCPOBJ"].Value.ToString() + ";";
				classSQL.SQL(xQuerry);
			}
			if (row.Cells["StatusDopytu"].Value.ToString() == "Zrušený")
			{
				xQuerry = "UPDATE `drarivel`.`tabdopyt` SET `StatusDopytu` = 'Prijatý' WHERE `IDCPOBJ`= " + row.Cells["IDCPOBJ"].Value.ToString() + ";";
				classSQL.SQL(xQuerry);
			}

			refreshDopyty();
			// Reselects the row at classUser.IndexDopyt after the reload.
			dataGridView1.Rows[classUser.IndexDopyt].Selected = true;
		}

		private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Stores the clicked row index. button63_Click reads it as a row index.
			classUser.IndexDopyt = e.RowIndex;
		}

		/// <summary>
		/// Opens the modal edit form for the record, identified by its IDCPOBJ, unless its status
		/// is shipped, paused or cancelled in either word form. The form is disposed after it
		/// closes, and the list is reloaded to show any edits.
		/// </summary>
		private void btnEditOBJ_Click(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow == null) return;
			if (dataGridView1.CurrentRow.Cells["StatusDopytu"].Value.ToString() != "Odoslaná" && dataGridView1.CurrentRow.Cells["StatusDopytu"].Value.ToString() != "Pozastavená" && dataGridView1.CurrentRow.Cells["StatusDopytu"].Value.ToString() != "Zrušená"
				&& dataGridView1.CurrentRow.Cells["StatusDopytu"].Value.ToString() != "Odoslaný" && dataGridView1.CurrentRow.Cells["StatusDopytu"].Value.ToString() != "Pozastavený" && dataGridView1.CurrentRow.Cells["StatusDopytu"].Value.ToString() != "Zrušený")
			{
				Form frm = new frmEditDopyt(dataGridView1.SelectedRows[0].Cells["IDCPOBJ"].Value.ToString());
				frm.ShowDialog();
				frm.Dispose();
				refreshDopyty();
			}
			else
			{
				MessageBox.Show("Dopyt nie je možné editovať!");
			}
		}

		private void tabPage11_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Entering the settings tab reloads its contents through tpNastavenia_Refresh.
		/// </summary>
		private void tabPage11_Enter(object sender, EventArgs e)
		{
			tpNastavenia_Refresh();
		}
	}
}
