/*
 * Static session state shared across the program: user details, the server address classSQL builds
 * connections from, the LIMIT it appends to SELECTs, and the window and sleep flags that make its
 * SQL overloads skip the database.
 */
using System.Windows.Forms;

namespace Drarivel
{
    class classUser
    {
        public static int ID; 
        public static string Titul;
        public static string Meno;
        public static string Priezvisko;
        public static string Zaradenie;
        public static int Tab;
        public static FormWindowState mainWindowState = FormWindowState.Normal;
        public static bool boolComputerAsleep = false;
        public static string MariaDBServerIPAddress;

        public static int IndexZmatkovitost;
        public static int IndexExpedicia;
        public static int IndexDopyt;
        public static int IndexVyrobok;
        public static int IndexVydajMat;
        public static int IndexRV;
        public static int IndexChat;
        public static int IndexNacenovanie;
        public static int IndexPoziadavka;
        /// <summary>
        /// An int field defaults to 0, so SELECTs get LIMIT 0 and return no rows until this is
        /// assigned.
        /// </summary>
        public static int LimitSqlPrikazu;
        public static int IndexZoznamVyrobkov;

        public static string strLastSelect;
        public static bool boolEnableRowEnter = true;
        /*titul, meno, priezvisko, oddelenie*/
    }
}
