using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;

namespace Nikkud
{
    /// <summary>
    /// Each instance owns one OleDbConnection. Every reader and SaveOnDisk open it and close it
    /// again around their own work, on success and on exception.
    /// </summary>
    internal class DBAccess
    {
        /// <summary>
        /// Placeholder letters in mishkal patterns for the first to fourth root letters.
        /// IsShoreshChar tests for them, and SetMishkalWithShoresh replaces them in this order.
        /// </summary>
        public const char A_ROOT = 'ק';
        public const char B_ROOT = 'ט';
        public const char C_ROOT = 'ז';
        public const char D_ROOT = 'ר';

        /// <summary>
        /// Its connection string is set in the constructor before any read.
        /// </summary>
        OleDbConnection connection = new OleDbConnection();
        /// <summary>
        /// Ordered by Word, then by DottedWord for equal Word, which is the order Save inserts in;
        /// IsExist and the word searches rely on it.
        /// </summary>
        private List<WordsRecord> mAllWords;
        /// <summary>
        /// Ordered by Shoresh, then by gizra, which is the order Save inserts in and FindShoresh
        /// searches.
        /// </summary>
        private List<ShoreshRecord> mAllShorashim;
        /// <summary>
        /// Grouped by NotDotted length in rising order, as InsertMishkal inserts, for the binary
        /// search in GetMishkalimByLength.
        /// </summary>
        private List<MishkalRecord> mAllMishkalim;
        /// <summary>
        /// Set by ChangeDateFile to two hours before the current clock time.
        /// </summary>
        private DateTime mLastUpdated;
        /// <summary>
        /// Pending SQL statements in the order they must run. Entries are found again by substring,
        /// so the text built in UpdateDate, Delete and Save must keep the same shapes.
        /// </summary>
        private List<string> ToDoCommands = new List<string>();
        /// <summary>
        /// CheckIsInstalled returns only NotAccessed, DatePassed, TempReadWrite or ReadWrite.
        /// </summary>
        public enum PermissionLevel { NotAccessed, DatePassed, TmpRead, TempReadWrite, Read, ReadWrite };      

        /// <summary>
        /// This funcation opens the connection, reads all words, shorashim and mishkalim from database.
        /// </summary>
        public DBAccess()
        {
           
            // Must be set before the three readers run, because each of them opens the connection
            // itself.
            connection.ConnectionString = DBAccess.GetAccessDbPath();

            // Each reader opens and closes the connection on its own, so they run one after
            // another. An exception from any of them escapes the constructor and no object is
            // built.
            mAllWords = ReadWords();
            mAllShorashim = ReadShorashim();
            mAllMishkalim = ReadMishkalim();

            mLastUpdated = DateTime.Now.AddHours(-2);
        }

        /// <summary>
        /// Thsi fuction will change the latest date of change.
        /// </summary>
        public void ChangeDateFile()
        {
            mLastUpdated = DateTime.Now.AddHours(-2);
        }

        /// <summary>
        /// This function returns the connection string to the database
        /// </summary>
        /// <returns></returns>
        public static string GetAccessDbPath()
        {
            
            // Uses the ACE OLE DB provider with the bare file name from GetDBFilePath.
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + GetDBFilePath();
        }



        /// <summary>
        /// The path of the database file.
        /// </summary>
        /// <returns></returns>
        private static string GetDBFilePath()
        {
            // A relative name, so File.Exists in CheckIsInstalled resolves it against the
            // process's current directory.
            return "NikkudDataBase.accdb";
        }

        private static string GetFolder()
        {
            return @"C:/Program Files/Nikkud/Folder";  
        }


        /// <summary>
        ///Install date stored in the file nhfl.hfl. 
        /// </summary>
        /// <returns></returns>
        public static long GetInstallDate()
        {
            string lanInstallFilePath = @"C:/Windows/System32/nhfl.hfl";
            
            try
            {
                // The file holds a number in the packed form written by DateToLong and read by
                // LongToDate. It is parsed as a double and truncated to long. A missing file, an
                // unreadable file or non-numeric text throws to the caller.
                return (long)Convert.ToDouble(File.ReadAllText(lanInstallFilePath));
            }
            catch (Exception)
            {

                // Only rethrows, keeping the original exception and its stack trace.
                throw;
            }

        }

        /// <summary>
        /// Path to password for install the software permanent.
        /// </summary>
        /// <returns></returns>
        private static string GetPasswordFile()
        {
            return  @"C:/Program Files/Nikkud/Properties/Prop1.txt";
        }

        public static int DaysToTmpProgram()
        {
            // Throws the same way GetInstallDate does if the install file is missing.
            long idInstallDate = GetInstallDate();

            DateTime installDate = LongToDate(idInstallDate);

            // Gives the days left in the 30-day period. TimeSpan.Days truncates toward zero, so
            // 29.9 days left gives 29, and the result only goes negative a full day after the
            // period ends.
            TimeSpan n = (installDate.AddDays(30) - DateTime.Now);
            return n.Days;
        }

        internal static PermissionLevel CheckIsInstalled()
        {
            string db = GetDBFilePath();
            string host = System.Environment.MachineName;
            string lPasswordFilePath = GetPasswordFile();
            string tmpHost;
            long lanInstallDate;

            // Stays NotAccessed if the database file is absent, and then nothing else is checked.
            PermissionLevel permission = PermissionLevel.NotAccessed;

            if (File.Exists(db)==true)
            {
                tmpHost = "";
                // Each character of the machine name adds the decimal digits of its code plus 148
                // minus three times its index, all concatenated into one string.
                for (int i = 0; i < host.Length; i++)
                    tmpHost += Convert.ToInt32(host[i]) + 148 - i * 3;

                // Drops the first two and the last three characters. The concatenated string must
                // be at least five characters long, or Substring throws.
                tmpHost = tmpHost.Substring(2, tmpHost.Length - 5);

                // The whole text of the password file must equal the derived string exactly, with
                // no trimming of spaces or line breaks.
                if (File.Exists(lPasswordFilePath) == true &&
                    File.ReadAllText(lPasswordFilePath) == tmpHost)
                {
                    permission=PermissionLevel.ReadWrite; 
                }
                else
                {
                    // Reached only without a matching password file. A missing install file makes
                    // GetInstallDate throw, and that exception leaves this method.
                    lanInstallDate = GetInstallDate();
                    if (LongToDate(lanInstallDate).AddDays(30) < DateTime.Now)
                        permission = PermissionLevel.DatePassed;
                    else
                    {
                        
                        permission = PermissionLevel.TempReadWrite;
                    }
                }

            }

            return permission;

        }

        /// <summary>
        /// Get this moments date and convert it to string.
        /// </summary>
        /// <returns>String represention of now's date.</returns>
        private static string GetNowDate()
        {
            // Produces the comma-separated text that the queued SQL stores in last_updated and
            // that SetDate parses back.
            return GetNowDate(DateTime.Now);
        }


        public static string GetNowDate(DateTime Date)
        {

            DateTime now = Date;
            HebrewCalendar hc = new HebrewCalendar();
            string year = hc.GetYear(now).ToString();
            string month = hc.GetMonth(now).ToString();
            string day = hc.GetDayOfMonth(now).ToString();

            // The fields are Hebrew year, month and day, then hour, minute and second, with no
            // zero padding. A time of 9:05:07 therefore ends in ",9,5,7".
            string nowStr = year + "," + month + "," + day + "," + now.Hour + "," + now.Minute + "," + now.Second;

            return nowStr;
        }

        /// <summary>
        /// Converts a date to long
        /// </summary>
        /// <param name="Date">Date to be converted</param>
        /// <returns>A long represention of the date</returns>
        private static long DateToLong(DateTime Date)
        {
            DateTime now = Date;
            HebrewCalendar hc = new HebrewCalendar();
            int year = hc.GetYear(now);
            int month = hc.GetMonth(now);
            int day = hc.GetDayOfMonth(now);
            // Packs the fields into decimal digits: two each for second, minute, hour, day and
            // month, and the rest for the year. Hour 9, minute 5 and second 7 give 090507 in the
            // low six digits. The long literal makes the year product long, so it does not
            // overflow.
            long nowdate = year * 10000000000 + month * 100000000 + day * 1000000 + now.Hour * 10000 + now.Minute * 100 + now.Second;
            return nowdate;
        }

        /// <summary>
        /// Converts a long to a date
        /// </summary>
        /// <param name="pDate">Long to be converted</param>
        /// <returns>A DateTime object, converted from long</returns>
        private static DateTime LongToDate(long pDate)
        {
            DateTime dt;
            long numToConvert = pDate;
            // Undoes DateToLong by taking two decimal digits at a time from the right: A is the
            // second, B the minute, C the hour, D the day, E the month, and what remains is the
            // year. For a value ending in 090507, A is 7, B is 5 and C is 9.
            int A = (int)(pDate % 100); numToConvert /= 100;
            int B = (int)(numToConvert % 100); numToConvert /= 100;
            int C = (int)(numToConvert % 100); numToConvert /= 100;
            int D = (int)(numToConvert % 100); numToConvert /= 100;
            int E = (int)(numToConvert % 100); numToConvert /= 100;
            int F = (int)numToConvert;
            HebrewCalendar hc = new HebrewCalendar();
            // HebrewCalendar.ToDateTime throws ArgumentOutOfRangeException for a field outside the
            // Hebrew calendar's range, so a malformed number fails here.
            dt = hc.ToDateTime(F, E, D, C, B, A, 0);
            return dt;
        }



        private static DateTime SetDate(string Date)
        {
            // Parses the form written by GetNowDate. The first five fields each end at a comma,
            // the seconds run to the end of the string, and all values are taken as
            // Hebrew-calendar fields.
            HebrewCalendar hc = new HebrewCalendar();
            string year = "";
            string month = "";
            string day = "";
            string hour = "";
            string minute = "";
            string second = "";

            int i = 0;
            while(Date[i]!=',' && i < Date.Length)
            {
                year += Date[i];
                i++;
            }
            i++;
            while (Date[i] != ',' && i < Date.Length)
            {
                month += Date[i];
                i++;
            }
            i++;
            while (Date[i] != ',' && i < Date.Length)
            {
                day += Date[i];
                i++;
            }
            i++;
            while (Date[i] != ',' && i < Date.Length)
            {
                hour += Date[i];
                i++;
            }
            i++;
            while (Date[i] != ',' && i < Date.Length)
            {
                minute += Date[i];
                i++;
            }
            i++;
            while (Date.Length != i && i < Date.Length)
            {
                second += Date[i];
                i++;
            }

            // Convert.ToInt32 throws on an empty or non-numeric field, so a malformed last_updated
            // value stops the table read that called this.
            return  hc.ToDateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day), Convert.ToInt32(hour),Convert.ToInt32(minute), Convert.ToInt32(second), 0);
        }

     

        

        /// <summary>
        /// Enter a word change as to do. Called by other object.
        /// </summary>
        /// <param name="pWord"></param>
        /// <param name="pWordDotted"></param>
        public void UpdateDate(string pWord, string pWordDotted)
        {

            // Finds the pair by a linear scan. If it is listed, the queue is checked before a date
            // update is queued; if it is not, the call goes on to Save, which inserts it.
            bool found = false;

            int i = 0;
            if (mAllWords.Count > 0)
            {
                while (mAllWords.Count > i)
                {
                    if (mAllWords[i].Word == pWord && mAllWords[i].DottedWord == pWordDotted)
                    {
                        // Both strings must match text already queued: findLine is the where
                        // clause of an earlier update, and insertLine is the values part of an
                        // insert queued by Save.
                        string findLine = "not_dotted = '" + pWord.Replace("'", "''") +
                            "' and dotted = '" + pWordDotted.Replace("'", "''") + "'";
                        string insertLine = "'" + pWord.Replace("'", "''") + "','" + pWordDotted.Replace("'", "''") + "'";
                        bool bCanChange = true;
                        // Only the first queued command matching either way is handled. An earlier
                        // update is removed, so the new one replaces it at the end of the queue. A
                        // pending insert means the row is not in the database yet, so no update is
                        // queued and the insert keeps its queued date.
                        for (int j = 0; j < ToDoCommands.Count; j++)
                        {
                            if (ToDoCommands[j].Contains(findLine) &&
                                ToDoCommands[j].StartsWith("update"))
                            {
                                ToDoCommands.RemoveAt(j);
                                break;
                            }
                            else if (ToDoCommands[j].Contains(insertLine))
                            {
                                bCanChange = false;
                                break;
                            }
                        }
                        found = true;
                        if (bCanChange)
                        {
                            // WordsRecord is a value type here, so the changed copy has to be
                            // written back into the list. Word and DottedWord stay the same, so
                            // the sort order is kept.
                            WordsRecord n;
                            n.Id = mAllWords[i].Id;
                            n.DottedWord = pWordDotted;
                            n.Word = pWord;
                            n.LastUpdated = DateTime.Now;


                            mAllWords[i] = n;
                            ToDoCommands.Add("update Words set last_updated = '" + GetNowDate() +
                             "' where " + findLine);

                        }

                        break;
                    }
                    i++;
                }

            }
            if (found == false)
            {
                // Save queues an insert for the new pair and places it in sorted position.
                Save(pWord, pWordDotted);
            }

            ChangeDateFile();

        }

        /// <summary>
        /// Enter a shoresh change as to do. Called by other object.
        /// </summary>
        /// <param name="pShoresh"></param>
        /// <param name="pGizra"></param>
        public void UpdateDate(string pShoresh, Gizra pGizra)
        {

            // Works like the word overload but does not look at the queue. A shoresh still waiting
            // in a queued insert therefore gets an update queued behind it, which SaveOnDisk runs
            // after the insert.
            bool found = false;

            int i = 0;
            if (mAllShorashim.Count > 0)
            {
                while (mAllShorashim.Count > i)
                {
                    if (mAllShorashim[i].Shoresh == pShoresh && mAllShorashim[i].gizra == pGizra 
                        )
                    {
                        found = true;
                        // A new record object replaces the listed one at the same index, keeping
                        // the list order.
                        ShoreshRecord n = new ShoreshRecord();
                        n.Shoresh = pShoresh;
                        n.gizra = pGizra;
                        n.LastUpdated = DateTime.Now;
                        // The new record keeps the ID and Sug of the record it replaces. The
                        // database row is only touched through the last_updated update below.
                        n.ID = mAllShorashim[i].ID;
                        n.Sug = mAllShorashim[i].Sug;
                        mAllShorashim[i] = n;
                        // The where clause matches on the shoresh text and on the gizra's integer
                        // value, the same columns Save writes.
                        ToDoCommands.Add("update Shorashim set last_updated = '" + GetNowDate() + "' where shoresh = '" +
                             pShoresh.Replace("'", "''") + "' and gizra = " + ((int)pGizra));

                        break;
                    }
                    i++;
                }

            }
            if (found == false)
            {
                Save(pShoresh, pGizra);
            }

            ChangeDateFile();
        }

        /// <summary>
        /// Updates the latest updated date of a mishkel.
        /// </summary>
        /// <param name="pId">מזהה המשקל.</param>
        public void UpdateMishkalDate(int pId)
        {
            // Find scans the whole list by Id, because the list is ordered by pattern length, not
            // by Id.
            MishkalRecord m = mAllMishkalim.Find(t => t.Id == pId);
            m.LastUpdated = DateTime.Now;
            ToDoCommands.Add("update Mishkalim set last_updated = '" + GetNowDate() +
            "' where Id = " + pId);
            ChangeDateFile();
        }

        /// <summary>
        /// Deletes a word from the list and queues its removal from the database.
        /// </summary>
        /// <param name="pWord">The word without dots.</param>
        /// <param name="pWordDotted">The dotted word.</param>
        public void Delete(string pWord, string pWordDotted)
        {

            // Removes the first matching entry, then cancels or queues the database side. Nothing
            // is thrown for an empty list; the exception comes only when a non-empty list lacks
            // the pair.
            int i = 0;
            bool found = false;

            if (mAllWords.Count > 0)
            {
                while (mAllWords.Count > i)
                {
                    if (mAllWords[i].Word == pWord && mAllWords[i].DottedWord == pWordDotted)
                    {
                        string findLine = "Not_Dotted = '" + pWord.Replace("'", "''") + "' and dotted = '" + pWordDotted.Replace("'", "''") + "'";
                        // in case the removed word is still waiting to be inserted, the insert is removed instead
                        string notMatchingLine = "'" + pWord.Replace("'", "''") + "','" + pWordDotted.Replace("'", "''") + "'";

                        bool bCanDelete = true;
                     
                        // RemoveAt keeps the order of the remaining entries, so the sorted
                        // searches still hold.
                        mAllWords.RemoveAt(i);
                        
                      

                        // Only the first matching queued command is handled. A command containing
                        // findLine is dropped, and the delete is still queued after it.
                        for (int j = 0; j < ToDoCommands.Count; j++)
                        {
                            if (ToDoCommands[j].Contains(findLine))
                            {
                                ToDoCommands.RemoveAt(j);
                                break;
                            }
                            else if (ToDoCommands[j].Contains(notMatchingLine))
                            {
                                ToDoCommands.RemoveAt(j);
                                bCanDelete = false;
                                break;
                            }
                        }
                        if (bCanDelete)
                        {
                            ToDoCommands.Add("delete from Words where " + findLine);
                        }
                        found = true;
                        break;

                    }
                    i++;
                }


                if (found == false)
                {
                    throw new Exception("המילה לא נמצאה במאגר");
                }

            }

        }

        /// <summary>
        /// Deletes a shoresh from the list and queues its removal from the database.
        /// </summary>
        /// <param name="pShoresh">The shoresh to delete.</param>
        public void Delete(string pShoresh)
        {

            // Any row with this shoresh triggers removal of all of its rows. Queued inserts or
            // updates for the shoresh stay in the queue and run before the delete.
            int i = 0;
            bool found = false;

            if (mAllShorashim.Count > 0)
            {
                while (mAllShorashim.Count > i)
                {
                    if (mAllShorashim[i].Shoresh == pShoresh )
                    {
                        // Every gizra of the shoresh goes, as the delete below takes all its rows.
                        mAllShorashim.RemoveAll(t => t.Shoresh == pShoresh);



                        
                       
                        ToDoCommands.Add("delete from Shorashim where shoresh = '" + pShoresh.Replace("'", "''") + "'" );
                        found = true;
                        break;

                    }
                    i++;
                }
                    // As in the word overload, the not-found exception is thrown only for a
                    // non-empty list.
                    if (found == false)
                    {
                        throw new Exception("המילה לא נמצאה במאגר");
                    }
                
            }
         }

        /// <summary>
        /// Saves a word 
        /// </summary>
        /// <param name="pWord">The word without dots.</param>
        /// <param name="pWordDotted">The dotted word.</param>
        public void Save(string pWord, string pWordDotted)
        {

            // IsExist decides between inserting and refreshing the date through UpdateDate.
            // UpdateDate calls back into Save only when its own scan finds no match.
            if (IsExist(pWord, pWordDotted) == false)
            {
                WordsRecord n;
                // One above the highest Id in memory, which also counts rows that are queued but
                // not yet saved.
                n.Id = GetNextNounId();
                n.Word = pWord;
                n.DottedWord = pWordDotted;
                n.LastUpdated = DateTime.Now;


                // The values part holds the escaped pair as 'word','dotted', the text that
                // UpdateDate and Delete search for to detect a pending insert.
                ToDoCommands.Add("insert into Words (Id, Not_Dotted, Dotted, Last_Updated) values(" + n.Id + ",'" + pWord.Replace("'", "''") + "','" +
                    pWordDotted.Replace("'", "''") + "','" + GetNowDate() + "')");

                bool inserted = false;
                for (int i = 0; i < mAllWords.Count; i++)
                {

                    // Inserts before the first greater Word, or equal Word with a greater DottedWord.
                    // This keeps the order that SortedFindWordForInitials, FindSynonyms and
                    // IsExist search by.
                    if (mAllWords[i].Word.CompareTo(pWord) > 0 ||
                        (mAllWords[i].Word == pWord && mAllWords[i].DottedWord.CompareTo(pWordDotted) > 0))
                    {
                        mAllWords.Insert(i, n);
                        inserted = true;
                        break;
                    }

                }
                // If no listed entry sorts after the new one, it goes last.
                if (!inserted)
                    mAllWords.Add(n);
                ChangeDateFile();
            }
            else
            {
                UpdateDate(pWord, pWordDotted);
            }
        }


        /// <summary>
        /// Saves a shoresh 
        /// </summary>
        /// <param name="pShoresh">The shoresh to save.</param>
        /// <param name="pGizra">The gizra of the shoresh.</param>
        public void Save(string pShoresh, Gizra pGizra)
        {

            // FindShoresh returns null when no row has this shoresh and gizra; then a new record
            // is built, queued and inserted. Otherwise only the date is refreshed.
            ShoreshRecord n = FindShoresh(pShoresh, pGizra);
            if (n == null)
            {
                n = new ShoreshRecord();
                n.ID = GetNextShoreshId();
                n.Shoresh = pShoresh;
                n.gizra = pGizra;
                n.LastUpdated = DateTime.Now;

                // Sug is written from the new record as constructed, since nothing in this method
                // sets it.
                ToDoCommands.Add("insert into Shorashim (Id, Shoresh, Gizra, F3, Last_Updated) values(" + n.ID + ",'" + n.Shoresh.Replace("'", "''") + "'," + ((int)n.gizra) + "," + n.Sug + ",'" +
                    GetNowDate(n.LastUpdated) + "')");
                bool inserted = false;
                for (int i = 0; i < mAllShorashim.Count; i++)
                {

                    // Inserts before the first entry with a greater Shoresh, or with an equal
                    // Shoresh and a greater gizra by enum comparison.
                    if (mAllShorashim[i].Shoresh.CompareTo(pShoresh) > 0 ||
                         (mAllShorashim[i].Shoresh == pShoresh && mAllShorashim[i].gizra.CompareTo(pGizra) > 0)
                        )
                    {
                        mAllShorashim.Insert(i, n);
                        inserted = true;
                        break;
                    }

                }
                if (!inserted)
                    mAllShorashim.Add(n);
                ChangeDateFile();
            }
            else
            {
                UpdateDate(pShoresh, pGizra);
            }

        }

        public void InsertMishkal(MishkalRecord pNewMishkal)
        {
            // A pattern with the same NotDotted, Dotted, Gizra and Zeman is rejected with an
            // exception before anything is queued. The Id comes from the record, so the caller
            // must supply it, for example from GetNextMishkalId.
            MishkalRecord query = mAllMishkalim.FirstOrDefault(Mish => Mish.NotDotted == pNewMishkal.NotDotted && Mish.Dotted == pNewMishkal.Dotted && Mish.Gizra == pNewMishkal.Gizra && Mish.Zeman == pNewMishkal.Zeman);
            if (query != null)
            {
                throw new Exception("ערך כפול");
            }
            // Enums are written as integers, in the column order that ReadMishkalim reads back by
            // position.
            ToDoCommands.Add("insert into Mishkalim (Id, Not_Dotted, Dotted, Zeman, Binyan, Guf, Gizra, Mussa, Last_Updated) values (" + pNewMishkal.Id +
                ",'" + pNewMishkal.NotDotted.Replace("'", "''") + "','" + pNewMishkal.Dotted.Replace("'", "''") + "'," +
                ((int)pNewMishkal.Zeman) + "," + ((int)pNewMishkal.Binyan) + "," + ((int)pNewMishkal.Guf) + "," + ((int)pNewMishkal.Gizra) + "," + ((int)pNewMishkal.Mussa) +
               ",'" + GetNowDate(pNewMishkal.LastUpdated) + "')");


            // Inserts before the first pattern with a longer NotDotted, so the new one goes last
            // among those of its own length and the list stays grouped by length.
            for (int i = 0; i < mAllMishkalim.Count; i++)
            {

                if (mAllMishkalim[i].NotDotted.Length.CompareTo(pNewMishkal.NotDotted.Length) > 0)
                {
                    mAllMishkalim.Insert(i, pNewMishkal);
                    return;
                }

            }
            mAllMishkalim.Add(pNewMishkal);
        }


    

        /// <summary>
        /// Saves all data on the disk
        /// </summary>
        public void SaveOnDisk()
        {
            // Every failure is collected into one message that is thrown after the batch, so one
            // bad statement does not stop the others from running.
            string retString = string.Empty;
            if (ToDoCommands.Count > 0)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand();
                    command.Connection = connection;

                    // One open connection serves every queued command.
                    connection.Open();
                    for (int i = 0; i < ToDoCommands.Count; i++)
                    {
                        if (ToDoCommands[i] != string.Empty)
                        {
                            command.CommandText = ToDoCommands[i];
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                retString += ToDoCommands[i] + " - " + ex.Message + "; ";
                            }
                        }
                        // Each entry is blanked once tried, whether it succeeded or not. If the
                        // outer catch keeps the queue, a later call skips blanked entries instead
                        // of running them again.
                        ToDoCommands[i] = string.Empty;
                    }
                    connection.Close();
                    // The queue is emptied only after the loop finishes; a failed statement is
                    // reported but never retried.
                    ToDoCommands.Clear();
                }
                catch (Exception ex)
                {
                    // Reached when opening the connection or the loop itself fails. The queue then
                    // keeps its entries, with the ones already tried blanked.
                    connection.Close();
                    retString += ex.Message;
                }
            }

            if (retString != string.Empty)
            {
                throw new Exception(retString);
            }
        }


        /// <summary>
        /// Reads All shorashim data.
        /// </summary>
        /// <returns>List of Shorashim</returns>
        private List<ShoreshRecord> ReadShorashim()
        {
            ShoreshRecord rec;

            List<ShoreshRecord> rets = new List<ShoreshRecord>();
            // On any failure the connection is closed and the exception passed on, so the
            // constructor fails.
            try
            {
                connection.Open();
                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                command.CommandText = "select * from Shorashim";

                OleDbDataReader reader = command.ExecuteReader();
                object[] rowVal = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(rowVal);
                    rec = new ShoreshRecord();

                    // Columns are read by position: Id, shoresh, gizra as an integer, Sug, and
                    // last_updated as GetNowDate text.
                    rec.ID = (int)rowVal[0];
                    rec.Shoresh = (string)rowVal[1];
                    rec.gizra = (Gizra)Convert.ToInt32(rowVal[2]);
                    rec.Sug = Convert.ToInt32(rowVal[3]);
                    rec.LastUpdated = SetDate((string)rowVal[4]);

                    rets.Add(rec);
                }

                connection.Close();
            }
            catch
            {
                connection.Close();
                throw;
            }

            // Sets up the order that FindShoresh's binary search and Save's insertion depend on.
            ShoreshComparer comparer = new ShoreshComparer();
            rets.Sort(comparer);

            return rets;
        }

        /// <summary>
        /// Reads All words data.
        /// </summary>
        /// <returns>List of Words</returns>
        private List<WordsRecord> ReadWords()
        {
            WordsRecord rec;

            List<WordsRecord> rets = new List<WordsRecord>();
            try
            {
                connection.Open();
                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                command.CommandText = "select * from Words";

                OleDbDataReader reader = command.ExecuteReader();
                object[] rowVal = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(rowVal);
                    // rec is a value type reused for every row. Add stores a copy, so overwriting
                    // its fields for the next row leaves earlier entries unchanged.
                    rec.Id = (int)rowVal[0];
                    rec.Word = (string)rowVal[1];
                    rec.DottedWord = (string)rowVal[2];
                    rec.LastUpdated = SetDate((string)rowVal[3]);

                    rets.Add(rec);
                }

                connection.Close();
            }
            catch
            {
                connection.Close();
                throw;
            }

            // Sets up the order that IsExist, FindSynonyms, SortedFindWordForInitials and Save's
            // insertion depend on.
            NounComparer comparer = new NounComparer();
            rets.Sort(comparer);

            return rets;
        }

        /// <summary>
        /// Reads All mishkelim data.
        /// </summary>
        /// <returns>List of Mishkalim</returns>
        private List<MishkalRecord> ReadMishkalim()
        {
            MishkalRecord rec;
            List<MishkalRecord> rets = new List<MishkalRecord>();
            try
            {
                connection.Open();
                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                command.CommandText = "select * from Mishkalim";

                OleDbDataReader reader = command.ExecuteReader();
                object[] rowVal = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(rowVal);
                    // The positions match the column order of InsertMishkal's insert; column 7 is
                    // read as a Guf like column 5.
                    int Id = (int)rowVal[0];
                    string NotDotted = (string)rowVal[1];
                    string Dotted = (string)rowVal[2];
                    Zeman zeman = (Zeman)Convert.ToInt32(rowVal[3]);
                    Binyan binyan = (Binyan)Convert.ToInt32(rowVal[4]);
                    Guf guf = (Guf)Convert.ToInt32(rowVal[5]);
                    Gizra gizra = (Gizra)Convert.ToInt32(rowVal[6]);
                    Guf mussa = (Guf)Convert.ToInt32(rowVal[7]);
                    DateTime LastUpdated = SetDate((string)rowVal[8]);
                    rec = new MishkalRecord(Id,NotDotted,Dotted,zeman,binyan,guf,gizra,mussa,LastUpdated);
                
                    rets.Add(rec);
                }

                connection.Close();
            }
            catch
            {
                connection.Close();
                throw;
            }

            // GetMishkalimByLength's binary search on NotDotted length works only if this order
            // groups patterns by length.
            MishkalComparer comparer = new MishkalComparer();
            rets.Sort(comparer);

            return rets;
        }

        public ShoreshRecord FindShoresh(string pShoresh, Gizra pGizra)
        {
            // Binary search on Shoresh with exclusive bounds i and end. Once end - i is below 2,
            // one last probe is made at j + 1 (clamped to the last row) and the loop ends whatever
            // it finds. Returns the matching record or null.
            int i, end, j;
            bool found = false;
            int lResult;
            ShoreshRecord checkIt = null;

            end = mAllShorashim.Count;
            i = -1; // i and end lie just outside the rows still searched, so row 0 is tested too
            while (found == false)
            {
                j = (i + end) / 2;

                // Example with 4 rows and a shoresh greater than all of them: probes at rows 1, 2
                // and 3 move i to 3, then end - i is 1, the final probe is row 3, and the loop
                // stops with null.
                if (end - i < 2)
                {
                    found = true;
                    if (j < mAllShorashim.Count - 1)
                        j++;


                }
                lResult = mAllShorashim[j].Shoresh.CompareTo(pShoresh);
                if (lResult > 0)
                    end = j;
                else if (lResult < 0)
                    i = j;
                else // equals
                {
                    lResult = mAllShorashim[j].gizra.CompareTo(pGizra);
                    // Only one can have empty gizra. both empty will be same gizra3
                    if (lResult == 0 || ((int)pGizra == 0 && mAllShorashim[j].Shoresh.Length == 3))
                    {
                        found = true;
                        checkIt = mAllShorashim[j];
                        break;
                    }
                    // Otherwise the rows with the same Shoresh are scanned forward, then backward,
                    // from j for an exact gizra. A match from the backward scan replaces one from
                    // the forward scan, and with neither, checkIt stays null.
                    for (int h = j; h < mAllShorashim.Count && mAllShorashim[h].Shoresh == pShoresh; h++)
                    {
                        lResult = mAllShorashim[h].gizra.CompareTo(pGizra);
                        if (lResult == 0)
                        {
                            found = true;
                            checkIt = mAllShorashim[h];
                            break;
                        }

                    }
                    for (int h = j; h >= 0 && mAllShorashim[h].Shoresh == pShoresh; h--)
                    {
                        lResult = mAllShorashim[h].gizra.CompareTo(pGizra);
                        if (lResult == 0)
                        {
                            found = true;
                            checkIt = mAllShorashim[h];
                            break;
                        }

                    }


                    break;
                }

            }
            return checkIt;
        }

        private Noun BuildNoun(string pNotDotted, string pDotted, DateTime pLastUpdated, bool pIsKisur)
        {
            // Both forms take the searched text as the not-dotted word and the stored dotted form.
            // Only the Kisur case adds the extra tag.
            if (pIsKisur)
                return new Noun(pNotDotted, pDotted, pLastUpdated, שיוך.Kisur);
            else
                return new Noun(pNotDotted, pDotted, pLastUpdated);
        }


        public List<Milla> SortedFindWordForInitials(string pWord, int pMaxResults)
        {
            // Returns stored words that begin with pWord. Stored words at least as long as pWord
            // are compared on their first pWord.Length letters. A shorter stored word is compared
            // whole and can never be equal, so every match begins with pWord.
            List<Milla> temp = new List<Milla>();
            int i, end, j, lResult;

            bool found = false;
            int phraseLength = 100;
            bool isKisur = false;

            end = mAllWords.Count;
            i = -1; // i and end lie just outside the rows still searched, so row 0 is tested too
            while (found == false)
            {
                j = (i + end) / 2;

                // Same closing rule as in FindShoresh: one final probe at j + 1, clamped to the
                // last row.
                if (end - i < 2)
                {
                    found = true;
                    if (j < mAllWords.Count - 1)
                        j++;
                }
                if (pWord.Length <= mAllWords[j].Word.Length)
                {
                    phraseLength = Math.Min(mAllWords[j].Word.Length, pWord.Length);
                    lResult = mAllWords[j].Word.Substring(0, phraseLength).CompareTo(pWord.Substring(0, phraseLength));
                }
                else
                    lResult = mAllWords[j].Word.CompareTo(pWord);



                if (lResult > 0)
                    end = j;
                else if (lResult < 0)
                    i = j;
                else // equals
                {
                    found = true;
                    // A match needs the stored word to be at least as long as pWord, so isKisur is
                    // true for every result this method returns.
                    isKisur = (pWord.Length <= mAllWords[j].Word.Length);

                    Noun noun = BuildNoun(pWord, mAllWords[j].DottedWord, mAllWords[j].LastUpdated, isKisur);


                    temp.Add(noun);

                    // The first match is added even when pMaxResults is zero or less; neighbours
                    // are added only while the count stays positive.
                    pMaxResults--;

                    // Matches sit next to each other in the sorted list, so the scan goes forward
                    // and then backward from j until the prefix stops matching. With pWord "ab"
                    // and entries "aa", "ab", "abc", "abd", "b", a hit at "abc" also collects
                    // "abd" and then "ab".
                    for (int h = j + 1; h < mAllWords.Count && (mAllWords[h].Word.Length >= phraseLength) &&
                        (mAllWords[h].Word.Substring(0, phraseLength).CompareTo(pWord.Substring(0, phraseLength))==0) && pMaxResults > 0; h++)
                    {
                        isKisur = pWord.Length <= mAllWords[h].Word.Length;
                        noun = BuildNoun(pWord, mAllWords[h].DottedWord, mAllWords[h].LastUpdated, isKisur);

                        temp.Add(noun);
                        pMaxResults--;
                    }

                    for (int h = j - 1; h >= 0 && (mAllWords[h].Word.Length >= phraseLength) && 
                        (mAllWords[h].Word.Substring(0, phraseLength).CompareTo(pWord.Substring(0, phraseLength)) == 0) && pMaxResults > 0; h--)
                    {
                        isKisur = (pWord.Length <= mAllWords[h].Word.Length);

                        noun = BuildNoun(pWord, mAllWords[h].DottedWord, mAllWords[h].LastUpdated, isKisur);

                        temp.Add(noun);

                        pMaxResults--;
                    }
                    break;
                }
            }


            // Empty when no stored word starts with pWord.
            return temp;
        }

        /// <summary>
        /// Finds all words that are like the word in the db.
        /// </summary>
        /// <param name="Word">The word to look for.</param>
        /// <param name="pTakeFullWords">has to take words with *word* identicall</param>
        /// <param name="pMaximumRows">until wich index it will take in the word and mishkalim</param>
        /// 
        /// <returns>Array of words</returns>
        ///   
        public List<Milla> מצא_מילים(string Word, bool pTakeFullWords, int pMaximumRows)
        {

            // Combines exact, prefix and pattern searches. With pTakeFullWords, a one-letter word
            // first gets its exact matches and then prefix matches are appended; otherwise only
            // exact matches are taken. Mishkal results are added only if fewer than pMaximumRows
            // rows were found. FindMishkalim has no limit of its own, so the total can exceed
            // pMaximumRows.
            List<Milla> retResult = new List<Milla>();
            if (pTakeFullWords)
            {
                if (Word.Length == 1) // can be synonyms identical
                    retResult = FindSynonyms(Word, pMaximumRows);

                retResult.AddRange(SortedFindWordForInitials(Word, pMaximumRows));

            }
            else
            {
                retResult.AddRange(FindSynonyms(Word, pMaximumRows));
            }

            pMaximumRows -= retResult.Count;
            if (pMaximumRows > 0)
            {
                retResult.AddRange(FindMishkalim(Word));
            }

            return retResult;
        }

        public List<Milla> FindSynonyms(string Word, int pMaximumRows)
        {
            // Returns every stored dotted form of exactly Word, up to pMaximumRows, but the first
            // match is always added. The search uses exclusive bounds and returns an empty list
            // once they close without a match.
            List<Milla> tempList = new List<Milla>();
            int i, end, j;
            bool found = false;
            int result = 0;

            end = mAllWords.Count;
            i = -1; // i and end lie just outside the rows still searched, so row 0 is tested too
            while (found == false)
            {
                j = (i + end) / 2;
                result = mAllWords[j].Word.CompareTo(Word);
                if (result > 0)
                    end = j;
                else if (result < 0)
                    i = j;
                else // equals
                {
                    found = true;
                    tempList.Add(new Noun(Word, mAllWords[j].DottedWord, mAllWords[j].LastUpdated));

                    pMaximumRows--;

                    // Equal words are adjacent in the sorted list, so both scans stop at the first
                    // different word.
                    for (int h = j + 1; h < mAllWords.Count && mAllWords[h].Word == Word && pMaximumRows > 0; h++)
                    {
                        tempList.Add(new Noun(Word, mAllWords[h].DottedWord, mAllWords[h].LastUpdated));
                        pMaximumRows--;
                    }

                    for (int h = j - 1; h >= 0 && mAllWords[h].Word == Word && pMaximumRows > 0; h--)
                    {
                        tempList.Add(new Noun(Word, mAllWords[h].DottedWord, mAllWords[h].LastUpdated));
                        pMaximumRows--;
                    }
                    break;
                }
                // Checked after the probe, so a one-row list is still compared before the loop
                // gives up.
                if (end - i < 2)
                {
                    break;
                }

            }

            return tempList;
        }

        private List<MishkalRecord> GetMishkalimByLength(int pNum)
        {
            // Binary search on NotDotted length with inclusive bounds: end is the lowest row still
            // searched and start the highest. After a hit, neighbours of the same length are
            // gathered in both directions. The result is empty when no pattern has that length,
            // because the bounds cross.
            List<MishkalRecord> retVal = new List<MishkalRecord>();
            int end = 0;
            int start = mAllMishkalim.Count - 1; // end and start are the lowest and highest rows still searched
            int j;
            bool found = false;
            while (found == false)
            {
                // With lengths 3, 3, 4, 5 and pNum 4: j is 1 and its length 3 moves end to 2; then
                // j is 2, a hit. Rows 3 and 1 differ in length, so one pattern is returned.
                j = (start + end) / 2;
                int lResult = this.mAllMishkalim[j].NotDotted.Length.CompareTo(pNum);
                if (lResult > 0)
                    start = j - 1;
                else if (lResult < 0)
                    end = j + 1;
                else // equals
                {
                    found = true;
                    retVal.Add(mAllMishkalim[j]);

                    for (int h = j + 1; h < mAllMishkalim.Count && mAllMishkalim[h].NotDotted.Length == pNum; h++)
                        retVal.Add(mAllMishkalim[h]);


                    for (int h = j - 1; h >= 0 && mAllMishkalim[h].NotDotted.Length == pNum; h--)
                        retVal.Add(mAllMishkalim[h]);

                }

                if (start < end)
                {
                    break;
                }

            }

            return retVal;

        }

       
        public List<Milla> FindMishkalim(string pWord)
        {
            // Tries every pattern as long as pWord. Pattern letters that are not root placeholders
            // must equal the word's letters, and the word's letters at placeholder positions form
            // the root. The root is adjusted for the gizra and looked up with FindShoresh; each
            // hit becomes a Poal through buildMishkal, and one pattern can give up to three hits.
            List<Milla> retVal = new List<Milla>();
            ShoreshRecord ShoreshFound;
            string shoreshToFind;
            bool found;
            string ModifiedNotDotted;
            string ModifiedDotted;
            char movedTaw = '\0';
            // Only patterns with exactly pWord's letter count are tried, and the Hitpael rewrite
            // keeps the length, so the indexing below stays within both strings.
            List<MishkalRecord> mishkels = GetMishkalimByLength(pWord.Length);

            for (int k = 0; k < mishkels.Count; k++)
            {
                MishkalRecord mish = mishkels[k];
                shoreshToFind = "";

                ModifiedNotDotted = mish.NotDotted;
                ModifiedDotted = mish.Dotted;
                // Reset for each pattern so that a Hitpael rewrite from one pattern does not carry
                // into the next.
                movedTaw = '\0';

                found = true;
                bool IsHitpael = false;
                if (mish.Binyan == Binyan.Hitpael)
                {
                    // taw is the word's letter at the pattern's first ת after position 0. movedTaw
                    // is the word's letter at the pattern's ק position.
                    char taw = pWord[mish.NotDotted.IndexOf('ת', 1)];
                    movedTaw = pWord[mish.NotDotted.IndexOf('ק')];

                    // For the pairs ש/ת, ס/ת, ז/ד and צ/ט in these positions, the word has its
                    // first root letter before the ת slot. The pattern is rewritten with ק one
                    // place earlier and the word's following letter in the slot after it.
                    if (((taw == 'ש' && movedTaw == 'ת') | (taw == 'ס' && movedTaw == 'ת') | (taw == 'ז' && movedTaw == 'ד') |
                        (taw == 'צ' && movedTaw == 'ט')) == true)
                    {
                        IsHitpael = true;
                        if (mish.NotDotted[1] == 'ת')
                        {
                            ModifiedNotDotted = mish.NotDotted[0] + "" + DBAccess.A_ROOT + movedTaw + mish.NotDotted.Substring(3);
                            // Treats the dotted pattern as alternating letters and marks: ת, its
                            // mark and ק are replaced by ק, a sheva and movedTaw, and the mark
                            // that followed ק now follows movedTaw.
                            ModifiedDotted = mish.Dotted.Substring(0, 2) + DBAccess.A_ROOT + 'ְ' + movedTaw + mish.Dotted.Substring(5);
                        }
                        else if (mish.NotDotted[2] == 'ת')
                        {
                            ModifiedNotDotted = mish.NotDotted.Substring(0, 2) + DBAccess.A_ROOT + movedTaw + mish.NotDotted.Substring(4);
                            ModifiedDotted = mish.Dotted.Substring(0, 4) + DBAccess.A_ROOT + 'ְ' + movedTaw + mish.Dotted.Substring(7);
                        }
                    }
                }

                // A letter passes if it equals the pattern's letter or sits at a root placeholder.
                // In a rewritten Hitpael, it also passes if the pattern letter there is movedTaw
                // and the letter is neither first nor last.
                for (int j = 0; j < pWord.Length; j++)
                {
                    if (j >= mish.NotDotted.Length || (ModifiedNotDotted[j] != pWord[j] && !IsShoreshChar(ModifiedNotDotted[j]) &&
                        !(mish.Binyan == Binyan.Hitpael && IsHitpael && ModifiedNotDotted[j] == movedTaw && j != 0 && j != pWord.Length - 1)))
                    {
                        found = false;
                        break;
                    }
                    else if (IsShoreshChar(ModifiedNotDotted[j]) && !(movedTaw == DBAccess.B_ROOT && j == ModifiedNotDotted.IndexOf('ט')))
                        shoreshToFind += pWord[j];
                }
                if (found)
                {
                    // A final-form last letter is turned into its normal form. Replace changes
                    // every occurrence of that letter in the root, not only the last one.
                    if (Dot.IsMansefachSofit(shoreshToFind.Last()))
                        shoreshToFind = shoreshToFind.Replace(shoreshToFind.Last(), Dot.GetMansefachKefufa(shoreshToFind.Last()));
                    // Restores a root letter the gizra drops: נ in front for Hafan and HafanNala,
                    // י in front for Hafis, Nafi and NafiNala. For Naa, a two-letter root doubles
                    // its second letter, so "ab" becomes "abb".
                    if (mish.Gizra != Gizra.Shalem)
                    {
                        if (mish.Gizra == Gizra.Hafan || mish.Gizra == Gizra.HafanNala)
                            shoreshToFind = "נ" + shoreshToFind;
                        else if (mish.Gizra == Gizra.Hafis)
                            shoreshToFind = "י" + shoreshToFind;
                        else if (mish.Gizra == Gizra.Naa && shoreshToFind.Length == 2)
                            shoreshToFind += shoreshToFind[1];
                        else if (mish.Gizra == Gizra.Nafi || mish.Gizra == Gizra.NafiNala)
                            shoreshToFind = "י" + shoreshToFind;
                    }

                    ShoreshFound = FindShoresh(shoreshToFind, mish.Gizra);
                    if (ShoreshFound != null)
                    {

                        retVal.Add(buildMishkal(ShoreshFound, mish, ModifiedNotDotted, ModifiedDotted));
                    }
                    // For Nau in a heavy binyan, a three-letter root whose last two letters are
                    // equal is also tried as just its first two letters.
                    if (mish.Gizra == Gizra.Nau)
                    {
                        if (Tesura.IsHeavyBinyan(mish.Binyan) && shoreshToFind.Length == 3 &&
                        shoreshToFind[1] == shoreshToFind[2])
                        {
                            ShoreshFound = FindShoresh(shoreshToFind.Substring(0, 2), mish.Gizra);
                            if (ShoreshFound != null)
                            {
                                retVal.Add(buildMishkal(ShoreshFound, mish, ModifiedNotDotted, ModifiedDotted));
                            }

                        }
                    }

                    // A root containing ש is tried again with each ש replaced by '^', and a hit
                    // adds another result.
                    if (shoreshToFind.Contains('ש'))
                    {
                        ShoreshFound = FindShoresh(shoreshToFind.Replace('ש', '^'), mish.Gizra);
                        if (ShoreshFound != null)
                        {
                            retVal.Add(buildMishkal(ShoreshFound, mish, ModifiedNotDotted, ModifiedDotted));
                        }
                    }
                }

            }
            return retVal;
        }

        private bool IsExist(string pWord, string pWordDotted)
        {
            // Binary search first on Word, then, once Word is equal, on DottedWord within the same
            // bounds; this relies on the list being sorted by both. Returns false as soon as a
            // probe misses while the bounds are less than two apart.
            int i, end, j;
            bool found = false;
            int lResult;

            end = mAllWords.Count;
            i = 0;
            while (found == false)
            {
                j = (i + end) / 2;

                lResult = mAllWords[j].Word.CompareTo(pWord);
                if (lResult != 0)
                {
                    if (end - i < 2)
                    {
                        return false;
                    }
                    if (lResult > 0)
                        end = j;
                    else if (lResult < 0)
                        i = j;
                }
                else // before we asked initial letter now the whole word
                {
                    lResult = mAllWords[j].DottedWord.CompareTo(pWordDotted);
                    if (lResult != 0)
                    {
                        if (end - i < 2)
                        {
                            return false;
                        }
                        if (lResult > 0)
                            end = j;
                        else if (lResult < 0)
                            i = j;
                    }
                    else
                    {
                        found = true;
                        break;

                    }
                }

            }
            return found;
        }

        /// <summary>
        /// Is the given char one of the root chars.
        /// </summary>
        /// <param name="pChar">Char to check. Is Hebrew only. (and in unicode encoding)</param>
        /// <returns>If the char is a root char.</returns>
        public static bool IsShoreshChar(char pChar)
        {
            // True only for the four placeholder letters, so only pattern letters, never the
            // word's own letters, are expected here.
            return (DBAccess.A_ROOT == pChar || DBAccess.B_ROOT == pChar || DBAccess.C_ROOT == pChar || DBAccess.D_ROOT == pChar);
        }

        public int GetNextMishkalId()
        {
            // One above the highest Id in memory, or 1 for an empty list. Gaps left by removed
            // entries are never reused.
            int ret = 0;

            foreach (MishkalRecord m in mAllMishkalim)
            {
                if (m.Id > ret)
                    ret = m.Id;
            }
            return ret + 1;
        }

        public int GetNextShoreshId()
        {
            // Same rule as GetNextMishkalId, over the shorashim in memory.
            int ret = 0;

            foreach (ShoreshRecord m in mAllShorashim)
            {
                if (m.ID > ret)
                    ret = m.ID;
            }
            return ret + 1;
        }

        public int GetNextNounId()
        {
            // Same rule over the words in memory. Save uses it, so queued but unsaved words are
            // counted.
            int ret = 0;

            foreach (WordsRecord m in mAllWords)
            {
                if (m.Id > ret)
                    ret = m.Id;
            }
            return ret + 1;
        }


        private Poal buildMishkal(ShoreshRecord pShoresh, MishkalRecord pMishkal, string pNotDotted, string pDotted)
        {

            string dotted, NotDotted;
            Gizra gizra;
            DateTime shoreshDate, mishkalDate;
            // For a Hitpael whose root starts with צ, the rewritten pattern's first ט is the moved
            // slot. SetMishkalWithShoresh is told to put ט back there after filling in the root.
            bool sadikSikkulIssurim = pMishkal.Binyan == Binyan.Hitpael && pShoresh.Shoresh[0] == 'צ';
            NotDotted = SetMishkalWithShoresh(pNotDotted, pShoresh.Shoresh, sadikSikkulIssurim);
            dotted = SetMishkalWithShoresh(pDotted, pShoresh.Shoresh, sadikSikkulIssurim);

            gizra = pShoresh.gizra;

            // The earlier of the two dates goes in the shoresh-date argument and the later in the
            // mishkal-date argument, whichever record each came from. A shoresh at time 5 and a
            // mishkal at time 3 pass 3 first.
            if (pShoresh.LastUpdated < pMishkal.LastUpdated)
            {
                shoreshDate = pShoresh.LastUpdated;
                mishkalDate = pMishkal.LastUpdated;
            }
            else
            {
                shoreshDate = pMishkal.LastUpdated;
                mishkalDate = pShoresh.LastUpdated;
            }
            // The Poal gets the filled-in patterns, the shoresh's gizra rather than the mishkal's,
            // and null as its last argument.
            return new Poal(gizra, pShoresh.Shoresh, pMishkal.Id, NotDotted, dotted, pMishkal.Zeman,
                 pMishkal.Binyan, pMishkal.Guf, pMishkal.Mussa, shoreshDate, mishkalDate, null);


        }





        /// <summary>
        /// Sets a given mishkal with a given shoresh to find where the shoresh chars are delivered.
        /// </summary>
        /// <param name="pMishkal">The mishkal, need heavily the character of * Qof* to set root a letter first.</param>
        /// <param name="pShoresh">The shoresh will replace the chars in follow order1 - ק, 2 - ט, 3 - ז, 4 - ר.</param>
        /// <returns>String that represents the mishkal set with the given shoresh</returns>
        private string SetMishkalWithShoresh(string pMishkal, string pShoresh, bool SadikSikkulIssurim)
        {
            // Two passes through the Latin letters a to d keep a root letter that is itself a
            // placeholder from being replaced again. For the root "טקס", the pattern's ק, ט, ז
            // become a, b, c and then ט, ק, ס. Replacing ק with ט directly, then ט with ק, would
            // turn both into ק.
            const char lA = 'a';
            const char lB = 'b';
            const char lC = 'c';
            const char lD = 'd';

            string ret = pMishkal.Replace(DBAccess.A_ROOT, lA);
            // Placeholders beyond the root's length stay as they are, so a two-letter root leaves
            // ז and ר in the pattern.
            if (pShoresh.Length >= 2)
                ret = ret.Replace(DBAccess.B_ROOT, lB);
            if (pShoresh.Length >= 3)
                ret = ret.Replace(DBAccess.C_ROOT, lC);

            if (pShoresh.Length == 4)
                ret = ret.Replace(DBAccess.D_ROOT, lD);

            ret = ret.Replace(lA, pShoresh[0]);
            if (pShoresh.Length >= 2)
                ret = ret.Replace(lB, pShoresh[1]);
            if (pShoresh.Length >= 3)
                ret = ret.Replace(lC, pShoresh[2]);

            if (pShoresh.Length == 4)
                ret = ret.Replace(lD, pShoresh[3]);

            if (SadikSikkulIssurim)
            {
                // The index comes from the pattern before filling, which holds ט at the moved
                // slot, and only that one letter is set back to ט.
                int i = pMishkal.IndexOf('ט');
                ret = ret.Substring(0, i) + 'ט' + ret.Substring(i + 1);
            }


            return ret;
        }


        private bool FindMishkalWithSikulIssurim(string pNotDotted, string pDotted, string pWordToCheck, out string pShoresh)
        {
            // Checks the word against a pattern with ת at position 1, after the same rewrite
            // FindMishkalim does. Returns whether the word fits, and sets pShoresh to the letters
            // at root positions, skipping position 2 when movedTaw is ט.
            char movedTaw = pWordToCheck[pNotDotted.IndexOf('ק')];
            string ModifiedNotDotted = pNotDotted[0] + "" + DBAccess.A_ROOT + movedTaw + pNotDotted.Substring(3);
            pShoresh = "";
            bool found = true;
            for (int j = 0; j < pWordToCheck.Length; j++)
            {
                // A mismatch passes only at a placeholder, or at a movedTaw slot that is neither
                // the first nor the last letter.
                if (j >= pNotDotted.Length || (ModifiedNotDotted[j] != pWordToCheck[j] && !IsShoreshChar(ModifiedNotDotted[j]) &&
                    (ModifiedNotDotted[j] != movedTaw || j == 0 || j == pWordToCheck.Length - 1)))
                {
                    found = false;
                    break;
                }
                else if (IsShoreshChar(ModifiedNotDotted[j]) && !(movedTaw == DBAccess.B_ROOT && j == 2))
                    pShoresh += pWordToCheck[j];
            }
            return found;
        }

    }
}
