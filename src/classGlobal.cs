/*
 * Shared helpers used across forms: build and tear down the mapped working drive, hash and verify
 * passwords, fill combo boxes from distinct column values of the drarivel database, colour
 * DataGridView rows and cells by status text, choose the database server by ping, and look up
 * hard-coded access rights. The drive helpers call classDiskOperations in a set order on one
 * letter. The combo box fillers build SQL text, run it through classSQL.SQL and replace the box's
 * items. The colouring methods either take one cell's indices and value or sweep every row, and
 * SetServerIP writes classUser.MariaDBServerIPAddress or ends the process.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Drarivel
{
    partial class classGlobal
    { // ######################################## R A M D I S K ######################################
        //####################################### G L O B A L N E ##############################################
        public static string strNovyPomocnyUdaj;
        /// <summary>
        /// Drive letter shared by CreateRamDisk and DeleteRamDisk so both act on the same mapping.
        /// </summary>
        private static char Disk = 'W'; 


        /// <summary>
        /// Runs only on NT-family Windows. Order matters: CreatePath empties the folder and denies
        /// it to the WMI-listed accounts, then the running user's deny entry is lifted so this
        /// process can use it, and only then is the letter mapped. A mapping failure throws
        /// Win32Exception after the folder is already prepared.
        /// </summary>
        public static void CreateRamDisk()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
              
                classDiskOperations.CreatePath();
                classDiskOperations.RemoveCurrentUserProtecion(classDiskOperations.TempPath);
                classDiskOperations.MapDrive(Disk, classDiskOperations.TempPath);
              
            
        }
        public static void DeleteRamDisk()
        {             
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
                // CreatePath runs again to empty the folder's content before the drive goes away;
                // it keeps the folder and ends with the deny entries in place.
                classDiskOperations.CreatePath();
                classDiskOperations.UnmapDrive(Disk);
                // After unmapping, the running user's deny entry is added back, undoing what
                // CreateRamDisk lifted.
                classDiskOperations.AddCurrentUserProtecion(classDiskOperations.TempPath);


        }
        //###################################### H E S L O ##############################################
        // heslo sa ukladá ako "soľ:odtlačok" (PBKDF2, Base64), nikdy nie ako text
        public static string HashHesla(string _heslo)
        {
            // A random 16-byte salt and 10,000 PBKDF2 iterations yield a 32-byte key; in Base64
            // the salt is 24 characters and the key 44, so a stored value is 69 characters with
            // the colon.
            using (var kdf = new System.Security.Cryptography.Rfc2898DeriveBytes(_heslo, 16, 10000))
                return Convert.ToBase64String(kdf.Salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
        }
        public static bool OverHeslo(string _heslo, string _hash)
        {
            // A null hash becomes an empty string, which splits into one part and returns false; a
            // value with more or fewer than one colon also returns false without throwing.
            string[] casti = (_hash ?? "").Split(':');
            if (casti.Length != 2) return false;
            // The salt is decoded from the first part and the key recomputed with the same
            // iteration count and length, then compared as Base64 text; a first part that is not
            // valid Base64 throws FormatException.
            using (var kdf = new System.Security.Cryptography.Rfc2898DeriveBytes(_heslo, Convert.FromBase64String(casti[0]), 10000))
                return Convert.ToBase64String(kdf.GetBytes(32)) == casti[1];
        }
        //######################################  C B ##############################################
        private static string EscapeSqlValue(string _value)
        {
            // Null turns into an empty string, and MySqlHelper.EscapeString escapes quote and
            // backslash characters so the value stays inside the single quotes of the WHERE
            // clauses below.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(_value ?? "");
        }

        /// <summary>
        /// FillCB(cb, "tab", "col") runs SELECT DISTINCT `col` FROM `drarivel`.`tab` ORDER BY col;
        /// the box is cleared and refilled with each value as text, so a NULL value adds an empty
        /// item.
        /// </summary>
        public static void FillCB(ComboBox cb, string strTab,  string strCollumn)
        {
            DataTable dt = new DataTable();
            string SQL = "SELECT DISTINCT `" + strCollumn + "` FROM `drarivel`.`" + strTab +  "` ORDER BY " + strCollumn +  ";";  
            // The result arrives through the out parameter, and items are read from the column of
            // the same name.
            classSQL.SQL(SQL, out dt);
            cb.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                cb.Items.Add(row[strCollumn].ToString());
            }
        }

        /// <summary>
        /// Same as the version above with a filter on one column: WHERE `strCollumnWhere` =
        /// 'escaped value'. A null or empty strHodnotaWhere matches only rows holding an empty
        /// string, not NULL ones.
        /// </summary>
        public static void FillCB(ComboBox cb, string strTab, string strCollumn, string strCollumnWhere, string strHodnotaWhere)
        {
            DataTable dt = new DataTable();
            string SQL = "SELECT DISTINCT `" + strCollumn + "` FROM `drarivel`.`" + strTab + "` WHERE `" + strCollumnWhere + "` = '" + EscapeSqlValue(strHodnotaWhere) + "' ORDER BY " + strCollumn + ";";
            classSQL.SQL(SQL, out dt);
            cb.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                cb.Items.Add(row[strCollumn].ToString());
            }
        }
        /// <summary>
        /// Converts the column to an integer aliased NUMBER, so DISTINCT and the sort work on
        /// numbers: text values '10', '9' and '09' give the items 9 and 10 in that order, instead
        /// of the text order '09', '10', '9'. Items are read from the NUMBER alias, not from the
        /// original column name.
        /// </summary>
        public static void FillCBSklad(ComboBox cb, string strTab, string strCollumn, string strCollumnWhere, string strHodnotaWhere)
        {
            DataTable dt = new DataTable();
            string SQL = "SELECT DISTINCT CONVERT (`" + strCollumn + "`,int) as NUMBER  FROM `drarivel`.`" + strTab + "` WHERE `" + strCollumnWhere + "` = '" + EscapeSqlValue(strHodnotaWhere) + "' ORDER BY NUMBER;";
            classSQL.SQL(SQL, out dt);
            cb.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                cb.Items.Add(row["NUMBER"].ToString());
            }
        }
        /// <summary>
        /// Adds INSTR(...) &gt; 0, so only values containing the text box's current text are kept;
        /// that text is escaped the same way. With an empty text box INSTR returns 1 for every
        /// non-null value, so the filter then keeps all rows matching the WHERE column.
        /// </summary>
        public static void FillCB(ComboBox cb, string strTab, string strCollumn, string strCollumnWhere, string strHodnotaWhere, TextBox tb)
        {
            DataTable dt = new DataTable();
            string SQL = "SELECT DISTINCT `" + strCollumn + "` FROM `drarivel`.`" + strTab + "` WHERE `" + strCollumnWhere + "` = '" + EscapeSqlValue(strHodnotaWhere) + "' AND INSTR(`" + strCollumn + "`, '" + EscapeSqlValue(tb.Text) + "')>0 ORDER BY " + strCollumn + ";";
            classSQL.SQL(SQL, out dt);
            cb.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                cb.Items.Add(row[strCollumn].ToString());
            }
        }
        //#################################### R O W ##############################################
        public static void SetRowColor(DataGridView dgv, int eColumnIndex, int eRowIndex, string eValue)
        {
            // Takes one cell's column, row and text. Only when the grid is bound, has a
            // StatusDopytu column and the cell is in that column does the status text pick colours
            // for the whole row through DefaultCellStyle. Masculine and feminine forms of a status
            // share colours, and a status that is not listed leaves the row's earlier colours
            // unchanged.
            if(dgv.DataSource != null && dgv.Columns["StatusDopytu"] != null)
            {
                if (eColumnIndex == dgv.Columns["StatusDopytu"].Index)
                    switch (eValue)
                    {

                        // 'Prijatý' and 'Prijatá' give black on light gray; 'Zrušená', 'Zrušený',
                        // 'Pozastavený' and 'Pozastavená' below all give red on MistyRose.
                        case "Prijatý":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                            break;
                        case "Prijatá":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                            break;
                        case "Zrušená":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                            break;
                        case "Zrušený":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                            break;
                        case "Vo výrobe":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGreen;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Honeydew;
                            break;
                        case "Zaradená do výroby":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.SaddleBrown;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.AntiqueWhite;
                            break;
                        case "Na lapovni":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.MidnightBlue;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Azure;
                            break;
                        case "Pozastavený":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                            break;
                        case "Pozastavená":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                            break;
                        // 'Skončený', 'Odoslaná' and 'Odoslaný' share olive on light goldenrod, so
                        // these rows look alike.
                        case "Skončený":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Olive;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                            break;
                        case "Odoslaná":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Olive;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                            break;
                        case "Odoslaný":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Olive;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                            break;
                        case "Nacenená":
                            dgv.Rows[eRowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkMagenta;
                            dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LavenderBlush;
                            break;
                    }
            }
            
        }
        /// <summary>
        /// Sweeps every row and colours it by the text in the column named str, using the same
        /// palette as SetRowColor plus 'Čiastočne odoslaná', which shares the 'Vo výrobe' colours.
        /// The column must exist and every row must hold a non-null value in it, since ToString is
        /// called directly.
        /// </summary>
        public static void SetRowColor2(DataGridView dgv, string str)
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                switch (dgv.Rows[i].Cells[str].Value.ToString())
                {
                    case "Vo výrobe":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGreen;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Honeydew;
                        break;
                    case "Čiastočne odoslaná":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGreen;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Honeydew;
                        break;
                   case "Prijatý":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        break;
                   case "Prijatá":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        break;
                   case "Zrušená":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                        break;
                    case "Zrušený":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                        break;
                    case "Zaradená do výroby":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.SaddleBrown;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.AntiqueWhite;
                        break;
                    case "Na lapovni":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.MidnightBlue;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Azure;
                        break;
                    case "Pozastavený":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                        break;
                    case "Pozastavená":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                        break;
                    case "Skončený":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Olive;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        break;
                    case "Odoslaná":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Olive;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        break;
                    case "Odoslaný":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Olive;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        break;
                    case "Nacenená":
                        dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkMagenta;
                        dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LavenderBlush;
                        break;
                }
            }
        }
        /// <summary>
        /// Color.Empty makes each row fall back to the grid's inherited styles; because the
        /// colouring methods leave unlisted statuses untouched, this is how earlier colours get
        /// cleared.
        /// </summary>
        public static void SetRowColorBack(DataGridView dgv)
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Empty;
                dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
            }
        }
        //####################################CELL##########################################
        public static void SetCellColor(DataGridView dgv, int eColumnIndex, int eRowIndex, string eValue)
        {

            // Needs the OnlineStatus, Meno and NoveSpravy columns, since a missing name makes
            // Columns[...] return null and reading its Index throws.
            if(dgv.DataSource != null)
            {
                // 'Online' turns the status cell's text green and 'Offline' turns it red; other
                // values leave the cell as it is.
                if (eColumnIndex == dgv.Columns["OnlineStatus"].Index)
                    switch (eValue)
                    {
                        case "Online":
                            dgv.Rows[eRowIndex].Cells[eColumnIndex].Style.ForeColor = System.Drawing.Color.Green;
                            break;
                        case "Offline":
                            dgv.Rows[eRowIndex].Cells[eColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
                            break;
                    }
                // For the name cell, a NoveSpravy value whose text is 'True', which is how a
                // boolean prints, turns the whole row gold and the name blue. The switch has only
                // a default branch, so the name itself plays no part.
                if (eColumnIndex == dgv.Columns["Meno"].Index) 
                    if(dgv.Rows[eRowIndex].Cells["NoveSpravy"].Value.ToString() == "True")
                        switch (eValue)
                        {
                            default:
                                dgv.Rows[eRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Gold;
                                dgv.Rows[eRowIndex].Cells[eColumnIndex].Style.ForeColor = System.Drawing.Color.Blue;
                                break;
                  
                        }
            }
            
        }

        //##################################EXPEDICNE ZAZNAMY#######################################
        public static void SetRowColorExpedicneZaznamy(DataGridView dgv, int eColumnIndex, int eRowIndex, string eValue)
        {
            // Acts only on the StatusSkladOperacie cell of a bound grid and then styles every cell
            // of that row.
            if (dgv.DataSource != null)
            {
                if (eColumnIndex == dgv.Columns["StatusSkladOperacie"].Index)
                    switch (eValue)
                    {

                        // 'Nevybavený' and 'Bez skladovej operácie' colour the row green and lock
                        // only DatumOperacie, SkladOperacia and StatusSkladOperacie, leaving the
                        // other cells editable.
                        case "Nevybavený":
                            for (int i = 0; i < dgv.Columns.Count; i++)
                            {
                                dgv.Rows[eRowIndex].Cells[i].Style.ForeColor = System.Drawing.Color.Green;
                                if (dgv.Columns[i].Name == "DatumOperacie" || dgv.Columns[i].Name == "SkladOperacia" || dgv.Columns[i].Name == "StatusSkladOperacie")
                                dgv.Rows[eRowIndex].Cells[i].ReadOnly = true;
                                
                            }
                                
                            break;
                        case "Bez skladovej operácie":
                            for (int i = 0; i < dgv.Columns.Count; i++)
                            {
                                dgv.Rows[eRowIndex].Cells[i].Style.ForeColor = System.Drawing.Color.Green;
                                if (dgv.Columns[i].Name == "DatumOperacie" || dgv.Columns[i].Name == "SkladOperacia" || dgv.Columns[i].Name == "StatusSkladOperacie")
                                dgv.Rows[eRowIndex].Cells[i].ReadOnly = true;

                            }
                            break;
                        // 'Vybavený' colours the row red and makes every cell read-only. This
                        // method never sets ReadOnly back to false, so a row keeps locks from an
                        // earlier status.
                        case "Vybavený":
                            for (int i = 0; i < dgv.Columns.Count; i++)
                            {
                                dgv.Rows[eRowIndex].Cells[i].Style.ForeColor = System.Drawing.Color.Red;
                                dgv.Rows[eRowIndex].Cells[i].ReadOnly = true;

                            }
                         
                            break;
                    }
             
            }
        }
        //####################################GENERALNE########################################
        public static void RowColor(DataGridView _dgv, int _cI)
        {
            // Dispatches on the grid's Name, so it acts only on dataGridView16 and dataGridView7
            // and leaves any other grid as it is. Only background colours are set.
            switch(_dgv.Name)
            {
                // Rows are coloured by the 'Status žiadanky' column; statuses not listed keep
                // their current background.
                case "dataGridView16":
                    for(int i = 0; i< _dgv.RowCount; i++)
                    {
                        switch (_dgv.Rows[i].Cells["Status žiadanky"].Value.ToString())
                        {
                            case "Prijatá":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Aqua;
                                break;
                            case "Zamietnutá":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
                                break;
                            case "Schválená":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                                break;
                            case "Dopyt odoslaný":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGoldenrod;
                                break;
                            case "Objednávka odoslaná":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Tan;
                                break;
                            case "Potvrdená":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
                                break;
                            case "Tovar doručený":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.PaleTurquoise;
                                break;
                            case "Vybavená":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
                                break;
                            case "Nevybavená":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                                break;
                        }
                    }
                  
                    break;
                // Here rows are coloured by 'Status'. Afterwards the column at index _cI gets a
                // GreenYellow background, so _cI 3 highlights the fourth column and -1 skips the
                // highlight.
                case "dataGridView7":
                    for (int i = 0; i < _dgv.RowCount; i++)
                    {
                        switch (_dgv.Rows[i].Cells["Status"].Value.ToString())
                        {
                            case "Prijatá":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;                               
                                break;
                            case "Zrušená":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
                                break;
                            case "Nacenená":
                                _dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
                                break;
                                
                        }
                    }
                    if(_cI >-1) _dgv.Columns[_cI].DefaultCellStyle.BackColor = System.Drawing.Color.GreenYellow;
                  
                    break;
                    
            }
        }
        //####################################PING SERVERA##################################

        public static void SetServerIP()
        {
            // Tries up to three candidate addresses in turn and stores the first one that answers
            // a ping in classUser.MariaDBServerIPAddress. Each attempt takes DRARIVEL_SERVER when
            // that variable is set and a built-in address otherwise.
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            string _strAddress = Environment.GetEnvironmentVariable("DRARIVEL_SERVER") ?? "192.168.1.12";
            System.Net.NetworkInformation.PingReply reply = pingSender.Send(_strAddress);        

            // The status is compared as text, so only IPStatus.Success counts; timeouts and
            // unreachable replies move on to the next candidate.
            if (reply.Status.ToString() == "Success")
            {
                classUser.MariaDBServerIPAddress = _strAddress;
            }
            else
            {
                _strAddress = Environment.GetEnvironmentVariable("DRARIVEL_SERVER") ?? "192.168.1.13";
                reply = pingSender.Send(_strAddress);
                if (reply.Status.ToString() == "Success")
                {
                    classUser.MariaDBServerIPAddress = _strAddress;
                }
                else
                {
                    _strAddress = Environment.GetEnvironmentVariable("DRARIVEL_SERVER") ?? "203.0.113.10";
                    reply = pingSender.Send(_strAddress);

                        if (reply.Status.ToString() == "Success")
                        {
                            classUser.MariaDBServerIPAddress = _strAddress;
                        }
                        else
                        {
                            // No candidate answered: the stored server address is reset, the user
                            // is told, and Environment.Exit(0) ends the whole process, so nothing
                            // after this branch runs.
                            classUser.MariaDBServerIPAddress = "0.0.0.0";
                            MessageBox.Show("Žiadny lokálny ani internetový MariaDB server nebol nájdený!" + Environment.NewLine + "Program Drarivel bude ukončený! ");
                            Environment.Exit(0);
                        }
                    
                }
            }
            pingSender.Dispose();
        }
        // ###############################DOUBLE BUFFERED DATAGRIDVIEW################################
        public class DoubleBufferedDataGridView : DataGridView
        {
            /// <summary>
            /// DoubleBuffered is a protected property, so a subclass is how it gets switched on to
            /// cut flicker when the grid repaints.
            /// </summary>
            public DoubleBufferedDataGridView()
            {
                DoubleBuffered = true;
            }
        }
        // ###############################KURZOR########################################
        public static void wait(bool _switch)
        {
            // Application.UseWaitCursor switches the wait cursor for all open forms at once, not
            // for a single control.
            if (_switch) Application.UseWaitCursor = true;
            else Application.UseWaitCursor = false;
        }
        //################################PRISTUPOVE PRAVA##############################
       public static bool PristupovePrava(int _IDUSER,string _NAZOVPRISTUPU)
        {
            // Rights are hard-coded: the access name picks a set of user IDs, and the result is
            // true only when _IDUSER is in that set. Names must match exactly and
            // case-sensitively, and an unknown name or ID yields false. User 9 may use
            // 'Ziadanka-schvalit' and 'Ziadanka-zobrazit vsetky' but not 'Ziadanka-zobrazit
            // vymazane'.
            bool bReturn = false;
            switch(_NAZOVPRISTUPU)
            {
                case "Ziadanka-zobrazit vymazane":
                    switch (_IDUSER)
                    {
                        case 1: bReturn = true; break;
                        case 4: bReturn = true; break;
                        case 13: bReturn = true; break;
                        case 28: bReturn = true; break;
                        case 29: bReturn = true; break;
                        default: bReturn = false; break; //defaultna hodnota
                    }
                    break;
                case "Ziadanka-zobrazit vsetky":
                    switch (_IDUSER)
                    {
                        case 1: bReturn = true; break;
                        case 4: bReturn = true; break;
                        case 9: bReturn = true; break;
                        case 13: bReturn = true; break;
                        case 26: bReturn = true; break;
                        case 28: bReturn = true; break;
                        case 29: bReturn = true; break;
                        case 30: bReturn = true; break;
                        default: bReturn = false; break; //defaultna hodnota
                    }
                    break;
                case "Ziadanka-schvalit":
                    switch (_IDUSER)
                    {
                        case 1: bReturn = true; break;
                        case 4: bReturn = true; break;
                        case 9: bReturn = true; break;
                        case 13: bReturn = true; break;
                        case 24: bReturn = true; break;
                        case 28: bReturn = true; break;
                        default: bReturn = false; break; //defaultna hodnota
                    }
                    break;
                // 'Ziadanka-operacie' is the only set that includes user 5.
                case "Ziadanka-operacie":
                    switch (_IDUSER)
                    {
                        case 1: bReturn = true; break;
                        case 4: bReturn = true; break;
                        case 5: bReturn = true; break;
                        case 13: bReturn = true; break;
                        case 24: bReturn = true; break;
                        case 28: bReturn = true; break;
                        default: bReturn = false; break; //defaultna hodnota
                    }
                    break;
                default: bReturn = false; break; //defaultna hodnota
            }
            return bReturn;
        }
    }
}
