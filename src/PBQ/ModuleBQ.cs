/*
 * Inventories modules kept as subfolders of Path, each recognised by a BIBLEQT.INI file inside it.
 * The constructor counts such folders once into CountBooks and allocates the three name arrays,
 * empty, at that length. SetBibleName and SetBiblePath size their results by that count and walk
 * the folders in the order GetDirectories returns them. Their entries line up by position when
 * every folder yields a name.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using MilaBex;
namespace PBQ
{
    public class ModuleBQ
    {
        private string path;
        private int countBooks;
        private string lasterror;
        private string[] bibleShortName;
        private string[] bibleFullName;
        private string[] biblePathName;
        public ModuleBQ() { }
        /// <summary>
        /// An error while counting, such as a missing folder, is kept in GetLastError and
        /// CountBooks stays 0, so the arrays below are empty.
        /// </summary>
        public ModuleBQ(string path)
        {
            try
            {
                Path = path;
                CountBooks = SetCountBooks();
            }
            catch (Exception err)
            {
                lasterror = err.Message;
            }
            bibleShortName = new string[CountBooks];
            bibleFullName = new string[CountBooks];
            biblePathName = new string[CountBooks];
        }
        public Int32 SetCountBooks()
        {
            Int32 Count = 0;
            DirectoryInfo di = new DirectoryInfo(Path);
            DirectoryInfo[] directories = di.GetDirectories();
            foreach (DirectoryInfo item in directories)
            {
                // Only a folder directly holding BIBLEQT.INI counts; deeper folders are not
                // searched.
                FileInfo[] BibleQT = item.GetFiles("BIBLEQT.INI");
                if (BibleQT.Length > 0)
                {
                    Count++;
                }
            }
            return Count;
        }
        /// <summary>
        /// Name is used as a regular expression. In each BIBLEQT.INI, the first line that matches
        /// it, is not blank and is not flagged by ParserINI.isStringHaveComment gives its text
        /// after "=": pattern "BibleName" on "BibleName=Some Bible" yields "Some Bible". A folder
        /// with no such line takes no slot, so later names move up and the tail stays null.
        /// </summary>
        public string[] SetBibleName(string Name)
        {
            Int32 Count = 0;

            string[] result = new string[CountBooks];
            DirectoryInfo di = new DirectoryInfo(Path);
            DirectoryInfo[] directories = di.GetDirectories();
            string s;
            foreach (DirectoryInfo item in directories)
            {
                FileInfo[] BibleQT = item.GetFiles("BIBLEQT.INI");

                if (BibleQT.Length > 0)
                {
                    // The path is joined with a backslash and the file is read as code page 1251.
                    using (StreamReader sr = new StreamReader(item.FullName + "\\BIBLEQT.INI", Encoding.GetEncoding(1251)))
                    {
                        while ((s = sr.ReadLine()) != null)
                        {
                            Regex regex = new Regex(Name);
                            Match match = regex.Match(s);
                            if (match.Success)
                            {
                                if (!ParserINI.isStringHaveComment(s) && s.Trim() != "")
                                {
                                    result[Count] = s.Substring(s.IndexOf("=") + 1);
                                    Count++;
                                    break;
                                }
                            }
                        }
                        sr.Close();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns bare folder names, not full paths, of the folders holding BIBLEQT.INI.
        /// </summary>
        public string[] SetBiblePath()
        {
            Int32 Count = 0;

            string[] result = new string[CountBooks];
            DirectoryInfo di = new DirectoryInfo(Path);
            DirectoryInfo[] directories = di.GetDirectories();

            foreach (DirectoryInfo item in directories)
            {
                FileInfo[] BibleQT = item.GetFiles("BIBLEQT.INI");

                if (BibleQT.Length > 0)
                {
                    result[Count] = item.Name;
                    Count++;
                }
            }
            return result;
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        public Int32 CountBooks
        {
            get { return countBooks; }
            set { countBooks = value; }
        }
        public string GetLastError
        {
            get { return lasterror; }
        }
        public string[] BibleShortName
        {
            get { return bibleShortName; }
            set { bibleShortName = value; }
        }
        public string[] BibleFullName
        {
            get { return bibleFullName; }
            set { bibleFullName = value; }
        }
        public string[] BiblePathName
        {
            get { return biblePathName; }
            set { biblePathName = value; }
        }
    }
}
