/*
 * Decides at start-up how far the program may run, using a file at a fixed path that holds either
 * a key derived from the machine name or an encoded install timestamp. InstallProgram writes the
 * current timestamp there and, when given a key matching CreateKey, replaces it with that key.
 * CheckIsInstalled also requires the database file, grants full access when the file's first line
 * equals the key, and otherwise decodes the timestamp and checks a 30-day window. DaysToTmpProgram
 * reports the days left in that same window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace Nikkud
{
    class Install
    {
        #region Fields and Properties

        /// <summary>
        /// Key given to the constructor; while empty, InstallProgram skips the key check and writes
        /// only the timestamp.
        /// </summary>
        string _password = string.Empty;

        /// <summary>
        /// CheckIsInstalled returns NotAccessed, DatePassed, TempReadWrite or ReadWrite from this
        /// set.
        /// </summary>
        public enum PermissionLevel
        {
            NotAccessed,    // 0
            DatePassed,     // 1
            TmpRead,        // 2
            TempReadWrite,  // 3
            Read,           // 4
            ReadWrite,      // 5
        }

        #endregion
        #region Constructors

        public Install()
        { }

        public Install(string pPassword)
        {
            _password = pPassword;
        }

        #endregion
        #region Methods        

        /// <summary>
        /// Returns the first IPv4 address in this host's DNS entry, and throws when there is none.
        /// </summary>
        private string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }

            throw new Exception("Local IP Address Not Found!");
        }

        /// <summary>
        /// TimeSpan.Days truncates toward zero, so the result turns negative once the 30 days have
        /// passed; read and decode errors propagate.
        /// </summary>
        public static int DaysToTmpProgram()
        {
            long installDateMispar;
            installDateMispar = GetInstallDate();

            TimeSpan t = MisparToDate(installDateMispar).AddDays((double)30) - DateTime.Now;
            return t.Days;
        }

        /// <summary>
        /// Each character becomes its UTF-16 code plus its index, followed by a dot; for example, a
        /// name of AB gives "65.67.".
        /// </summary>
        public static string GetEncriptedComputerName()
        {
            string computerName = Environment.MachineName;
            string computerNameIO = string.Empty;
            for (int i = 0; i < computerName.Length; i++)
                computerNameIO += (Convert.ToInt32(computerName[i]) + i).ToString() + ".";
            return computerNameIO;
        }

        /// <summary>
        /// reads the installation date from the file in the operating system 
        /// and return it as a date long dataType
        /// </summary>
        /// <returns></returns>
        private static long GetInstallDate()
        {
            string filePath = GetPasswordFile();
            try
            {
                // The whole file is parsed as one number; a 14-digit timestamp fits a double
                // exactly, so the cast to long loses nothing.
                return (long)Convert.ToDouble(File.ReadAllText(filePath));

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns false without writing when a key was given that differs from CreateKey; any
        /// write failure becomes an exception with a Hebrew message.
        /// </summary>
        public bool InstallProgram()
        {
            long installDateInt = DateToMispar(DateTime.Now);

            if (_password != null && _password != string.Empty)
            {
                //On this condition the program is allready installed and the user needs authentication that he is the admin.
                string comnputerName = CreateKey();
                if (comnputerName != _password)
                    return false;
            }

            try
            {
                File.WriteAllText(GetPasswordFile(), installDateInt.ToString());
                // WriteAllText replaces rather than appends, so with a key the file ends up
                // holding only the key.
                if (_password != string.Empty)
                    File.WriteAllText(GetPasswordFile(), _password);
            }
            catch (Exception)
            {
                throw new Exception("אין למשתמש זה הרשאת מנהל מערכת.");
            }

            return true;
        }

        #region Helper Functions

        /// <summary>
        /// <para>Creates serial number to the given date</para>
        /// <para>Algorithm: Hebrew year, month, day, hour, minutes, secounds</para>
        /// </summary>
        /// <param name="pDate">Creates serial number to the input date.</param>
        /// <returns></returns>
        static long DateToMispar(DateTime pDate)
        {
            DateTime pDateTime;
            long InstallDateInt;

            HebrewCalendar hCalendar = new HebrewCalendar();

            pDateTime = pDate;

            int year = hCalendar.GetYear(pDateTime);
            int month = hCalendar.GetMonth(pDateTime);
            int day = hCalendar.GetDayOfMonth(pDateTime);
            // Packs the Hebrew-calendar date and the time as yyyyMMddHHmmss digits; for example,
            // year 5000, month 3, day 2 at 04:05:06 gives 50000302040506.
            InstallDateInt = ((long)year) * 10000000000 +
                             ((long)month) *   100000000 +
                             ((long)day) *     1000000 +
                             pDateTime.Hour * 10000 +
                             pDateTime.Minute * 100 +
                             pDateTime.Second;

            return InstallDateInt;
        }

        static string GetDBFileName()
        {
            return "NikkudDataBase.accdb";
        }

        static string GetPasswordFile()
        {
            return "C:/Windows/System32/nhfl.hfl";
        }

        /// <summary>
        /// changes the computerName to represent a working password.
        /// </summary>
        /// <returns></returns>
        private static string CreateKey()
        {
            string computerName = Environment.MachineName;
            string computerNameIO = string.Empty;

            for (int i = 0; i < computerName.Length; i++)
                computerNameIO += (Convert.ToInt32(computerName[i]) + 148 - (i * 3));
            // Each character code plus 148 minus three times its position is appended as decimal
            // digits, then the first two and last three digits are dropped; AB gives 213 and 211,
            // so 213211, and Substring(2, 1) leaves 3. A digit string shorter than five characters
            // makes Substring throw.
            computerNameIO = computerNameIO.Substring(2, computerNameIO.Length - 5);
            return computerNameIO;
        }

        #endregion
        #endregion
        static DateTime MisparToDate(long pDate)
        {
            try
            {
                HebrewCalendar hCalendar = new HebrewCalendar();
                DateTime installDate;

                long copyOfDate = pDate;

                // Peels two digits at a time from the right, undoing DateToMispar: 50000302040506
                // yields second 6, minute 5, hour 4, day 2, month 3, year 5000.
                int seconds = (int)(pDate % 100);
                copyOfDate /= 100;

                int minute = (int)(copyOfDate % 100);
                copyOfDate /= 100;

                int hour = (int)(copyOfDate % 100);
                copyOfDate /= 100;

                int day = (int)(copyOfDate % 100);
                copyOfDate /= 100;

                int month = (int)(copyOfDate % 100);
                copyOfDate /= 100;

                int year = (int)copyOfDate;

                installDate = hCalendar.ToDateTime(year, month, day, hour, minute, seconds, 0);
                return installDate;
            }
            catch (Exception)
            {
                // Out-of-range parts rejected by ToDateTime surface here with a Hebrew message.
                throw new Exception("קובצי מערכת שובשו.");
            }
        }

        /// <summary>
        /// Converts a string into a long data-type date
        /// </summary>
        /// <param name="pInstallDate"></param>
        /// <returns>long</returns>
        private static long GetInstallDate(string pInstallDate)
        {
            try
            {
                return (long)Convert.ToDouble(pInstallDate);
            }
            catch (Exception)
            {
                throw new Exception("ארעה שגיאה 001 במהלך בדיקת התקנת התוכנה על מחשב זה.");
            }
        }

        /// <summary>
        /// Ckeck if the program is installed and if it has permissions to read Write.
        /// </summary>
        /// <returns></returns>
        internal static PermissionLevel CheckIsInstalled()
        {
            string filePath = GetDBFileName();
            string tmpInstallFile = GetPasswordFile();
            string encryptedMachineKey;
            PermissionLevel permission = PermissionLevel.NotAccessed;

            // Without the database file, the level stays NotAccessed whatever the install file
            // holds.
            if (File.Exists(filePath))
            {
                encryptedMachineKey = CreateKey();
                if (File.Exists(tmpInstallFile))
                {
                    // Only the first line counts; an empty file gives an empty array, and indexing
                    // it throws.
                    string[] installLinesFromFile = File.ReadAllLines(tmpInstallFile);

                    if (installLinesFromFile[0] == encryptedMachineKey)
                    {
                        permission = PermissionLevel.ReadWrite;
                    }
                    else
                    {
                        // This parse sits outside the try below, so unparsable text reaches the
                        // caller.
                        long installDate = GetInstallDate(installLinesFromFile[0]);
                        try
                        {
                            // A decode failure in MisparToDate is swallowed and leaves
                            // NotAccessed.
                            if (MisparToDate(installDate).AddDays((double)30) < DateTime.Now)
                                permission = PermissionLevel.DatePassed;
                            else
                                permission = PermissionLevel.TempReadWrite;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return permission;
        }
    }
}
