/*
 * Prepares a working folder under the application's startup directory, sets or lifts Deny
 * FullControl entries in its access list, and maps or unmaps it as a DOS drive letter through
 * kernel32. CreatePath empties or creates the folder and ends with deny entries for each account
 * that WMI reports. The Remove and Add methods lift or restore those entries, either for all WMI
 * accounts or for the running user alone. The drive calls take a single letter that devName turns
 * into an 'X:' device name, and they raise Win32Exception from the last Win32 error when the
 * kernel call fails.
 */
using System;
using System.Text;
using System.Management;
using System.Runtime;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace Drarivel
{
    static class classDiskOperations
    {
        //********************************************RAM DISK****************************************
        static public string TempPath = Application.StartupPath + "\\DrarivelTemp";

        #region Create and Delete Ramdisk
        /// <summary>
        /// Leaves TempPath existing and empty, with deny entries for the WMI-listed accounts; the
        /// two branches differ only in whether old content has to be cleared first.
        /// </summary>
        static public void CreatePath()
        {
            //ak existue adresar
            if (System.IO.Directory.Exists(TempPath))
            {
                // Deny entries are lifted before clearing, because a Deny FullControl entry on the
                // folder also denies listing it and deleting its children.
                RemovePathProtection(TempPath);
                //zmaze sa cely obsah adresara
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(TempPath);
                // Files are deleted first, then each subfolder recursively; the folder itself is
                // kept.
                foreach (System.IO.FileInfo file in dir.GetFiles()) file.Delete();
                foreach (System.IO.DirectoryInfo subDirectory in dir.GetDirectories()) subDirectory.Delete(true);
                // Deny entries are restored once the folder is empty.
                AddPathProtection(TempPath);
            }
            else //ak neexistuje adresar
            {
                System.IO.Directory.CreateDirectory(TempPath);
                AddPathProtection(TempPath);
            }
        }

        /// <summary>
        /// Queries WMI Win32_UserAccount and, for each account returned, adds a Deny FullControl
        /// entry named 'Domain\Name' to the folder's access list. The list is read and written back
        /// once per account, so an exception partway leaves the earlier accounts' entries in place.
        /// </summary>
        public static void AddPathProtection(string _Directory)
        {
            var username = "";

            //pre potreby pridania prav na vytvorenie pre vsetkych - voci prekazkam daju sa ziskat domain a name aktualneho usera
            SelectQuery query = new SelectQuery("Win32_UserAccount");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject envVar in searcher.Get())
            {
                username = (envVar["Domain"]).ToString() + "\\" + (envVar["Name"]).ToString();

                System.Security.AccessControl.DirectorySecurity ds = System.IO.Directory.GetAccessControl(_Directory);
                System.Security.AccessControl.FileSystemAccessRule fsar = new System.Security.AccessControl.FileSystemAccessRule(username, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Deny);
                ds.AddAccessRule(fsar);
                System.IO.Directory.SetAccessControl(_Directory, ds); 
            }
            
            
        }

        /// <summary>
        /// Mirror of AddPathProtection: rebuilds the same rule for each WMI account and removes the
        /// matching Deny entry, writing the list back each time; an account with no such entry
        /// leaves the list unchanged.
        /// </summary>
        public static void RemovePathProtection(string _Directory)
        {
            var username = "";
            //pre potreby pridania prav na vytvorenie pre vsetkych - voci prekazkam daju sa ziskat domain a name aktualneho usera
            SelectQuery query = new SelectQuery("Win32_UserAccount");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject envVar in searcher.Get())
            {
                username = (envVar["Domain"]).ToString() + "\\" + (envVar["Name"]).ToString();

                System.Security.AccessControl.DirectorySecurity ds = System.IO.Directory.GetAccessControl(_Directory);
                System.Security.AccessControl.FileSystemAccessRule fsar = new System.Security.AccessControl.FileSystemAccessRule(username, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Deny);
                ds.RemoveAccessRule(fsar);
                System.IO.Directory.SetAccessControl(_Directory, ds); 
            }
            
        }

        /// <summary>
        /// Lifts the Deny entry only for the account running the process, built from
        /// Environment.UserDomainName and UserName instead of WMI, so the other accounts stay
        /// denied.
        /// </summary>
        public static void RemoveCurrentUserProtecion(string _Directory)
        {
            //pre potreby pridania prav na vytvorenie pre vsetkych - je mozne zistit hodnoty aktualneho uzivatela
            var username = Environment.UserDomainName + "\\" + Environment.UserName;

            System.Security.AccessControl.DirectorySecurity ds = System.IO.Directory.GetAccessControl(_Directory);
            System.Security.AccessControl.FileSystemAccessRule fsar = new System.Security.AccessControl.FileSystemAccessRule(username, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Deny);
            ds.RemoveAccessRule(fsar);
            System.IO.Directory.SetAccessControl(_Directory, ds);

        }

        /// <summary>
        /// Puts back the Deny entry for the running account alone; DeleteRamDisk calls it after
        /// unmapping to lock the folder for this user again.
        /// </summary>
        public static void AddCurrentUserProtecion(string _Directory)
        {

            //pre potreby pridania prav na vytvorenie pre vsetkych - je mozne zistit hodnoty aktualneho uzivatela
            var username = Environment.UserDomainName + "\\" + Environment.UserName;

            System.Security.AccessControl.DirectorySecurity ds = System.IO.Directory.GetAccessControl(_Directory);
            System.Security.AccessControl.FileSystemAccessRule fsar = new System.Security.AccessControl.FileSystemAccessRule(username, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Deny);
            ds.AddAccessRule(fsar);
            System.IO.Directory.SetAccessControl(_Directory, ds);
        }

        /// <summary>
        /// Deletes the folder with its content: files, then subfolders recursively, then the
        /// emptied folder, since Directory.Delete without the recursive flag throws on a non-empty
        /// folder. Deny entries are not touched here.
        /// </summary>
        public static void RemovePath(string _Directory)
        {
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(_Directory);
            foreach (System.IO.FileInfo file in dir.GetFiles()) file.Delete();
            foreach (System.IO.DirectoryInfo subDirectory in dir.GetDirectories()) subDirectory.Delete(true);
            System.IO.Directory.Delete(_Directory);

        }
        #endregion


        /// <summary>
        /// Flag 0 creates a mapping from the device name to the path; flag 2
        /// (DDD_REMOVE_DEFINITION) removes it.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool DefineDosDevice(int flags, string devname, string path);

        /// <summary>
        /// Fills the buffer with the target of a device name and returns the character count, or 0
        /// on failure with the error kept for GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern int QueryDosDevice(string devname, StringBuilder buffer, int bufSize);

        public static void MapDrive(char letter, string path)
        {
            // MapDrive('w', TempPath) defines 'W:' as that folder; a false return becomes a
            // Win32Exception carrying the last error.
            if (!DefineDosDevice(0, devName(letter), path))
                throw new Win32Exception();
        }

        public static void UnmapDrive(char letter)
        {
            // The path is null because removal needs only the device name; a failed call becomes a
            // Win32Exception.
            if (!DefineDosDevice(2, devName(letter), null))
                throw new Win32Exception();
        }

        public static string GetDriveMapping(char letter)
        {
                StringBuilder sb = new StringBuilder(259);
                if (QueryDosDevice(devName(letter), sb, sb.Capacity) == 0)
                {
                    int err = Marshal.GetLastWin32Error();
                    // Error 2 (file not found) means the letter has no mapping and is reported as
                    // an empty string; any other error is thrown.
                    if (err == 2)
                        return "";
                    throw new Win32Exception();
                }
                // Mappings made by DefineDosDevice without the raw flag come back prefixed with
                // '\??\', so four characters are cut: '\??\C:\App\DrarivelTemp' becomes
                // 'C:\App\DrarivelTemp'.
                return sb.ToString().Substring(4);
        

        }

        static string devName(char letter)
        {
            // Uppercases the letter and appends a colon: 'w' gives 'W:'.
            return (new string(char.ToUpper(letter), 1)) + ":";
        }

    }
}
