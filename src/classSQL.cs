/*
 * Static data access to the drarivel MariaDB database at the address held in classUser. The blob
 * methods build their own connection in the shared MyConnection and MyCommand fields. They store
 * or fetch form, drawing and sketch files, and the export methods write the bytes to disk. The SQL
 * overloads run a common path: ConnectMariaDB opens a fresh connection, MariaDBCommand limits
 * SELECTs and counts rows into a shared adapter, the overload fills its result from that adapter,
 * and DisConnectMariaDB closes it. All of this state lives in static fields that each call
 * overwrites. When the main window is minimized or the computer is asleep, the overloads return
 * null, "" or 0 without contacting the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;

namespace Drarivel
{
    class classSQL
    {
        /// <summary>
        /// Used by the blob methods below. Each call replaces the connection and command left by
        /// the previous one.
        /// </summary>
        private static MySqlConnection MyConnection;
        private static MySqlCommand MyCommand;
        /// <summary>
        /// Reader opened by the export methods. It stays assigned after they return.
        /// </summary>
        public static MySqlDataReader myData;
        ///////////////MariaDB
        private static MySqlConnection MariaDBConnection;
        /// <summary>
        /// Table handed out by the SQL overloads. Each call creates a new instance, so a table
        /// returned earlier is not refilled.
        /// </summary>
        private static DataTable ReturnDataTable;
        /// <summary>
        /// Created by MariaDBCommand on the current connection. The SQL overloads call Fill on it
        /// afterwards.
        /// </summary>
        private static MySqlDataAdapter MariaDBdataAdapter;
        private static MySqlCommandBuilder MariaDBCommandBuilder;
        /// <summary>
        /// LAST_INSERT_ID from the latest SQL call with an int out parameter, or 0 when the server
        /// returned nothing.
        /// </summary>
        private static int MariaDBLastIndex;
        public static int intPocetNaStranu;
        /// <summary>
        /// Row count from the latest counting pass in MariaDBCommand. It keeps its old value when
        /// counting is off or the command fails. The string and byte overloads accept a result only
        /// when this is exactly 1.
        /// </summary>
        public static int intCelkovyPocetZazanmov;

        #region Images
        /// <summary>
        /// Writes the first tabformular row whose name contains _nazov to _filepath. Because of the
        /// surrounding % wildcards, "abc" matches any name containing "abc". If nothing matches, a
        /// message is shown and no file is written.
        /// </summary>
        public static void ExportFormToHDD(string _nazov, string _filepath)
        {
            string IP = classUser.MariaDBServerIPAddress;
            MyConnection = new MySqlConnection("server=" + IP + ";database=drarivel; User=drarivel;Password=<password>;;");

            byte[] FileData;
            string query = "SELECT `DataSuboru`,(LENGTH (`DataSuboru`)) AS `size` FROM `tabformular` WHERE `NazovSuboru` LIKE @NazovSuboru;";
            MyCommand = new MySqlCommand(query, MyConnection);
            MyCommand.Parameters.AddWithValue("@NazovSuboru", "%" + _nazov + "%");
            MyConnection.Open();
            myData = MyCommand.ExecuteReader();
            if (!myData.Read()) { MyConnection.Close(); MessageBox.Show("Formulár " + _nazov + " sa v databáze nenašiel!"); return; }
            // The size column is the blob's byte count from LENGTH, so exactly that many bytes are
            // copied.
            FileData = new byte[Convert.ToInt32(myData[1])];
            Array.Copy((byte[])myData[0], FileData, Convert.ToInt32(myData[1]));

            // FileMode.Create overwrites an existing file at the path.
            FileStream fs = new FileStream(_filepath, FileMode.Create, FileAccess.Write);
            fs.Write(FileData, 0, FileData.Length); 
            MyConnection.Close();
            fs.Close();
        }
        /// <summary>
        /// Every call inserts a new row. The blob is sent as a typed MediumBlob parameter, not as
        /// text.
        /// </summary>
        public static void SaveVykresToSQL(int _IDVyrobok, int _IndexVykresu, byte[] _VykresData)
        {
            string IP = classUser.MariaDBServerIPAddress;
            MyConnection = new MySqlConnection("server=" + IP + ";database=drarivel; User=drarivel;Password=<password>;;");
            string query = "INSERT INTO `drarivel`.`tabvykres` (IDVyrobok,IndexVykresu,VykresData) VALUES(@IDVyrobok,@IndexVykresu,@VykresData)";

            MyCommand = new MySqlCommand(query, MyConnection);
            MyCommand.Parameters.Add("@IDVyrobok", MySqlDbType.Int32);
            MyCommand.Parameters.Add("@IndexVykresu", MySqlDbType.Int32);
            MyCommand.Parameters.Add("@VykresData", MySqlDbType.MediumBlob);

            MyCommand.Parameters["@IDVyrobok"].Value = _IDVyrobok;
            MyCommand.Parameters["@IndexVykresu"].Value = _IndexVykresu;
            MyCommand.Parameters["@VykresData"].Value = _VykresData;
            MyConnection.Open();
            MyCommand.ExecuteNonQuery();
            MyConnection.Close();
        }
        /// <summary>
        /// Exports the drawing with the lowest IndexVykresu for the product. With indexes 2 and 5
        /// stored, index 2 is written. A portrait image is turned to landscape before writing.
        /// </summary>
        public static void ExportVykresToHDD(int _IDVyrobok, int _indexVykresu, string _filepath)
        {
            string IP = classUser.MariaDBServerIPAddress;
            MyConnection = new MySqlConnection("server=" + IP + ";database=drarivel; User=drarivel;Password=<password>;;");

            byte[] FileData;
            string query = "SELECT `VykresData`,(LENGTH (`VykresData`)) AS `size` FROM `tabvykres` WHERE `IDVyrobok` = " + _IDVyrobok.ToString() + " AND `IndexVykresu`= " +
                "(SELECT min(`IndexVykresu`) FROM `tabvykres` WHERE `IDVyrobok` = " + _IDVyrobok.ToString() + ");";

            MyCommand = new MySqlCommand(query, MyConnection);
            MyConnection.Open();
            myData = MyCommand.ExecuteReader();
            myData.Read();
            FileData = new byte[Convert.ToInt32(myData[1])];
            Array.Copy((byte[])myData[0], FileData, Convert.ToInt32(myData[1]));
            MyConnection.Close();

            RotateImage(ref FileData);

            // FileMode.CreateNew throws IOException if the file already exists.
            FileStream fs = new FileStream(_filepath, FileMode.CreateNew, FileAccess.Write);
            fs.Write(FileData, 0, FileData.Length);
            fs.Close();
        }
        /// <summary>
        /// Changes the array only when the image is taller than wide. Then it is rotated 90°
        /// clockwise and re-encoded as JPEG, so 600×800 becomes 800×600. Other images keep their
        /// original bytes and format.
        /// </summary>
        public static void RotateImage(ref byte[] _filedata)
        {
            using (MemoryStream ms = new MemoryStream(_filedata))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms))
            using (MemoryStream save = new MemoryStream())
            {
                if (image.Height > image.Width)
                {
                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    image.Save(save, System.Drawing.Imaging.ImageFormat.Jpeg);
                    _filedata = save.ToArray();
                }
            }
        }
        public static void SaveFormToSQL(string _meno, byte[] _FormularData)
        {
            string IP = classUser.MariaDBServerIPAddress;
            MyConnection = new MySqlConnection("server=" + IP + ";database=drarivel; User=drarivel;Password=<password>;;");
            // Blocks for the user's note. A cancelled box yields an empty string, which is stored
            // as the note.
            string poznamka = Microsoft.VisualBasic.Interaction.InputBox(null, "Zadaj poznámku k formuláru:");
            string query = "INSERT INTO `drarivel`.`tabformular` (NazovSuboru,DataSuboru,PoznamkaFormulara) VALUES(@NazovSuboru,@DataSuboru,@PoznamkaFormulara)";

            MyCommand = new MySqlCommand(query, MyConnection);
            MyCommand.Parameters.Add("@NazovSuboru", MySqlDbType.String);
            MyCommand.Parameters.Add("@DataSuboru", MySqlDbType.MediumBlob);
            MyCommand.Parameters.Add("@PoznamkaFormulara", MySqlDbType.String);

            MyCommand.Parameters["@NazovSuboru"].Value = _meno;
            MyCommand.Parameters["@DataSuboru"].Value = _FormularData;
            MyCommand.Parameters["@PoznamkaFormulara"].Value = poznamka;

            MyConnection.Open();
            MyCommand.ExecuteNonQuery();
            MyConnection.Close();
        }
        /// <summary>
        /// Reads through the SQL overload, so the LIMIT rule applies. With no matching row, or a
        /// null table while minimized, indexing row 0 throws.
        /// </summary>
        public static System.Drawing.Image VykresZSQLDoPictureBox(int _IDVykresu)
        {
            string sql = "SELECT `VykresData` FROM `tabvykres` WHERE `IDVykres` = " + _IDVykresu.ToString() + ";";

            DataTable table = new DataTable();
            SQL(sql, out table);
            DataRow row = table.Rows[0];

            // The stream is not disposed, because GDI+ needs the source stream open for as long as
            // the Image is used.
            MemoryStream ms = new MemoryStream((System.Byte[])row["VykresData"]);
            System.Drawing.Image img = System.Drawing.Image.FromStream(ms);

            return img;
        }
        public static void SaveNakresToSQL(int _IDZiadanka, byte[] _NakresData)
        {
            string IP = classUser.MariaDBServerIPAddress;
            MyConnection = new MySqlConnection("server=" + IP + ";database=drarivel; User=drarivel;Password=<password>;;");

            // Runs through the SQL overload on its own connection, clearing any previous sketch
            // for the request first. This keeps at most one row per IDZiadanka from this method.
            SQL("DELETE FROM `drarivel`.`tabziadankanakres` WHERE `IDZiadanka` = " + _IDZiadanka.ToString());

            string query = "INSERT INTO `drarivel`.`tabziadankanakres` (`IDZiadanka`, `NakresData`) VALUES(@IDZiadanka, @NakresData)";

            MyCommand = new MySqlCommand(query, MyConnection);
            MyCommand.Parameters.Add("@IDZiadanka", MySqlDbType.Int32);
            MyCommand.Parameters.Add("@NakresData", MySqlDbType.MediumBlob);

            MyCommand.Parameters["@IDZiadanka"].Value = _IDZiadanka;
            MyCommand.Parameters["@NakresData"].Value = _NakresData;

            MyConnection.Open();
            // A null sketch only clears the old row, and nothing is inserted.
            if (_NakresData != null)
                MyCommand.ExecuteNonQuery();
            MyConnection.Close();
        }
        #endregion


        #region MariaDB       
        /// <summary>
        /// Closes the previous shared connection and opens a new one with pooling off and a
        /// 3000-second command timeout. After a failure the user chooses. Yes calls
        /// classGlobal.SetServerIP, rebuilds the string from classUser.MariaDBServerIPAddress and
        /// retries once. No, or a second failure, ends the process, so a normal return leaves the
        /// connection open.
        /// </summary>
        private static void ConnectMariaDB()
        {
            if (MariaDBConnection != null)
                MariaDBConnection.Close();
            string strPopojeniaDB = string.Format("server={0}; database={1}; user id={2}; password={3}; pooling={4}; default command timeout={5};",
            classUser.MariaDBServerIPAddress, "drarivel", "drarivel", "<password>", "false", "3000");

            MariaDBConnection = new MySqlConnection(strPopojeniaDB);
            try
            {
                MariaDBConnection = new MySqlConnection(strPopojeniaDB);
                MariaDBConnection.Open();
            }
            catch (MySqlException ex)
            {
                DialogResult Tlacidlo = MessageBox.Show("Chyba pripojenia na server: " + ex.Message + Environment.NewLine + Environment.NewLine
                    + "Po stačení tlačidla Yes, sa program skúsi zistiť IP adresu servera MariaDB!" + Environment.NewLine + "Tlačidlo No ukončí program DRARIVEL", "MariaDB server nedostupný!", MessageBoxButtons.YesNo);
                if (Tlacidlo == System.Windows.Forms.DialogResult.Yes)
                {
                    classGlobal.SetServerIP();
                    strPopojeniaDB = string.Format("server={0}; database={1}; user id={2}; password={3}; pooling={4}; default command timeout={5};",
                    classUser.MariaDBServerIPAddress, "drarivel", "drarivel", "<password>", "false", "3000");

                    MariaDBConnection = new MySqlConnection(strPopojeniaDB);
                    try
                    {
                        MariaDBConnection = new MySqlConnection(strPopojeniaDB);
                        MariaDBConnection.Open();
                    }
                    catch (MySqlException exe)
                    {
                        MessageBox.Show("Chyba pripojenia na server MariaDB: " + exe.Message + Environment.NewLine + Environment.NewLine + "Program Drarivel bude ukončený! ");
                        Environment.Exit(0);
                    }
                }
                else Environment.Exit(0);
            }
        }
        /// <summary>
        /// Needs a prior ConnectMariaDB, since it closes the field that method sets.
        /// </summary>
        private static void DisConnectMariaDB()
        {
            MariaDBConnection.Close();
        }
        /// <summary>
        /// Prepares the statement and the shared adapter. It returns false after showing the error
        /// when a MySqlException is raised.
        /// </summary>
        private static bool MariaDBCommand(string Command, bool Zistipocet)
        {
            string pripravit = Command;
            // Only the first six characters decide, in any letter case. A command shorter than six
            // characters throws ArgumentOutOfRangeException here, outside the try.
            if (pripravit.Substring(0, 6).ToUpper() == "SELECT")
            {
                if (pripravit.EndsWith(";"))
                    pripravit = pripravit.Remove(pripravit.Length - 1, 1) + " LIMIT " + classUser.LimitSqlPrikazu.ToString() + ";";
                else
                    pripravit = pripravit + " LIMIT " + classUser.LimitSqlPrikazu.ToString() + ";";
            }
            Command = pripravit;

            try
            {
                DataTable FillMariaDB = new DataTable();
                MariaDBdataAdapter = new MySqlDataAdapter(Command, MariaDBConnection);
                // Vytvorenie typu update, insert a delete prikazov automaticky
                MariaDBCommandBuilder = new MySqlCommandBuilder(MariaDBdataAdapter);
                // The counting Fill executes the statement. For INSERT, UPDATE or DELETE this is
                // where it actually runs, and for a SELECT the caller's Fill reads it a second
                // time.
                if (Zistipocet)
                {
                    MariaDBdataAdapter.Fill(FillMariaDB);
                    intCelkovyPocetZazanmov = FillMariaDB.Rows.Count;
                }
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("MariaDB Chyba: " + ex.Message);
                return false; // príkaz zlyhal: volajúci ho nespúšťa znova ani nečíta jeho výsledok
            }
            return true;
        }
        /// <summary>
        /// Returns the whole limited result. While minimized or asleep it returns null rather than
        /// an empty table.
        /// </summary>
        public static void SQL(string _cmd, out DataTable outDataTable)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                bool bVykonany = MariaDBCommand(_cmd, true);
                ReturnDataTable = new DataTable();
                if (bVykonany) MariaDBdataAdapter.Fill(ReturnDataTable);
                outDataTable = ReturnDataTable;
                DisConnectMariaDB();
            }
            else
                outDataTable = null;
        }
        /// <summary>
        /// Z tabulky _cmd, vytvori Datatable od zaciatku _intStart v mnozstve _intCount.
        /// </summary>
        /// <param name="_cmd"></param>
        /// <param name="_intStart"></param>
        /// <param name="_intCount"></param>
        /// <param name="outDataTable"></param>
        public static void SQL(string _cmd, int _intStart, int _intCount, out DataTable outDataTable)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                bool bVykonany = MariaDBCommand(_cmd, true);
                ReturnDataTable = new DataTable();
                // Skips _intStart rows of the limited result and keeps up to _intCount. Start 40
                // and count 20 give rows 41–60, while intCelkovyPocetZazanmov holds the total for
                // paging.
                if (bVykonany) MariaDBdataAdapter.Fill(_intStart, _intCount, ReturnDataTable);
                outDataTable = ReturnDataTable;
                DisConnectMariaDB();
            }
            else
                outDataTable = null;
        }
        public static void SQL(string _cmd, out int outLastIndex)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                MariaDBCommand(_cmd, true);
                // LAST_INSERT_ID is kept per connection, so it must run here before
                // DisConnectMariaDB. The insert already ran in MariaDBCommand's counting Fill.
                object lastId = MySqlHelper.ExecuteScalar(MariaDBConnection, "SELECT LAST_INSERT_ID();");
                if (lastId != null)
                    MariaDBLastIndex = Convert.ToInt32(lastId);
                else
                    MariaDBLastIndex = 0;
                outLastIndex = MariaDBLastIndex;
                DisConnectMariaDB();
            }
            else
                outLastIndex = 0;
        }
        public static void SQL(string _cmd, out string outString)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                bool bVykonany = MariaDBCommand(_cmd, true);
                ReturnDataTable = new DataTable();
                if (bVykonany) MariaDBdataAdapter.Fill(ReturnDataTable);
                // Only a result of exactly one row yields a value, taken from its first column.
                // Zero rows, two rows or a failed command give "".
                if (bVykonany && intCelkovyPocetZazanmov == 1)
                    outString = ReturnDataTable.Rows[0][0].ToString();
                else
                    outString = "";
                DisConnectMariaDB();
            }
            else
                outString = "";
        }
        public static void SQL(string _cmd)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                // The counting Fill inside MariaDBCommand is this statement's only execution.
                MariaDBCommand(_cmd, true);
                DisConnectMariaDB();
            }
        }
        /// <summary>
        /// With zistiPocet false there is no counting pass, so the statement runs once and
        /// intCelkovyPocetZazanmov keeps its previous value.
        /// </summary>
        public static void SQL(string _cmd, Boolean zistiPocet, int _intStart, int _intCount, out DataTable outDataTable)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                bool bVykonany = MariaDBCommand(_cmd, zistiPocet);
                ReturnDataTable = new DataTable();
                if (bVykonany) MariaDBdataAdapter.Fill(_intStart, _intCount, ReturnDataTable);
                outDataTable = ReturnDataTable;
                DisConnectMariaDB();
            }
            else
                outDataTable = null;
        }
        ////<summary>
        /// Vráti v filedata pole bytov. Vidi metodu SaveVykresToSQL, kde sa vkladajú dáta do SQL do poľa bytov.
        /// </summary>
        /// <param name="_cmd"></param>
        /// <param name="filedata"></param>
        public static void SQL(string _cmd, out byte[] filedata)
        {
            if (classUser.mainWindowState != FormWindowState.Minimized && classUser.boolComputerAsleep != true)
            {
                ConnectMariaDB();
                bool bVykonany = MariaDBCommand(_cmd, true);
                ReturnDataTable = new DataTable();
                if (bVykonany) MariaDBdataAdapter.Fill(ReturnDataTable);

                // As with the string overload, only exactly one row is accepted, and its first
                // column is cast to a byte array.
                if (bVykonany && intCelkovyPocetZazanmov == 1)
                    filedata = (byte[])ReturnDataTable.Rows[0][0];
                else
                    filedata = null;
                DisConnectMariaDB();
            }
            else
                filedata = null;
        }

        #endregion MariaDB    
    }
}
