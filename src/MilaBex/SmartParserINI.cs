/*
 * Keeps a list of parsed Bible texts gathered from a folder of ".ini" files. Optional display
 * names come from an XML file read into a DataSet whose first table has file, name_ru and name_en
 * columns. Execute loads every file in the folder, SingleExecute loads the one whose name matches,
 * and QuickExecute skips parsing and reads one verse straight from the matching file. Every load
 * goes through Add, which creates the Bible and parses it at once; FindBibleByName and
 * FindBibleByFileName then search Items.
 */
using System;
using System.IO;
using System.Data;

namespace MilaBex
{
    public class SmartParserINI
    {
        private string DirName;
        private string lastError = "";
        private string nameXML = "";
        public Bible[] Items;
        public SmartParserINI()
        {
            Items = new Bible[0];
        }
        public string FullPath
        {
            get
            {
                return DirName;
            }
            set
            {
                DirName = value;
            }
        }

        public string GetLastError
        {
            get { return lastError; }
        }

        public string FileXML
        {
            get { return nameXML; }
            set { nameXML = value; }
        }

        public void Execute()
        {
            DataSet dataSet = new DataSet();
            // With no XML file the DataSet has no tables, which picks the branch below that adds
            // files without names.
            if (nameXML != "")
            {
                dataSet.ReadXml(nameXML);
            }


            DirectoryInfo di = new DirectoryInfo(DirName);
            FileInfo[] filenames = di.GetFiles("*.ini");

            if (dataSet.Tables.Count == 0)
                foreach (FileInfo fi in filenames)
                {
                    Add(fi.FullName);
                }
            else
                foreach (FileInfo fi in filenames)
                {
                    // Single quotes are doubled for the Select filter. A file with no matching row
                    // makes the [0] index throw.
                    DataRow dr = dataSet.Tables[0].Select("file='" + fi.Name.Replace("'", "''") + "'")[0];
                    Add(fi.FullName, fi.Name, dr["name_ru"].ToString(), dr["name_en"].ToString());
                }
        }
        public void SingleExecute(string nameBible)
        {
            DataSet dataSet = new DataSet();
            if (nameXML != "")
            {
                dataSet.ReadXml(nameXML);
            }
            // The trimmed Russian name is tried first. The English name is compared untrimmed, and
            // only when no Russian name matched. The file path is FullPath joined to the file
            // column by plain concatenation, so FullPath needs a trailing separator.
            bool flagAdd = false;
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                if (dr["name_ru"].ToString().Trim() == nameBible)
                {
                    Add(FullPath + dr["file"].ToString().Trim(), dr["file"].ToString().Trim(), dr["name_ru"].ToString(), dr["name_en"].ToString());
                    flagAdd = true;
                    break;
                }
            }
            if (!flagAdd)
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    if (dr["name_en"].ToString() == nameBible)
                    {
                        Add(FullPath + dr["file"].ToString().Trim(), dr["file"].ToString().Trim(), dr["name_ru"].ToString(), dr["name_en"].ToString());
                        break;
                    }
                }
        }
        /// <summary>
        /// Returns "" when no row matches either name, and null when the file has no such verse.
        /// </summary>
        public string QuickExecute(string nameBible, int currentChapter, int currentVerse)
        {
            string quickResult = "";
            DataSet dataSet = new DataSet();
            if (nameXML != "")
            {
                dataSet.ReadXml(nameXML);
            }
            bool flagAdd = false;
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                if (dr["name_ru"].ToString().Trim() == nameBible)
                {
                    quickResult = QuickSearch(FullPath + dr["file"].ToString().Trim(), "[" + currentChapter.ToString() + "]", currentVerse.ToString());
                    flagAdd = true;
                    break;
                }
            }
            if (!flagAdd)
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    if (dr["name_en"].ToString() == nameBible)
                    {
                        quickResult = QuickSearch(FullPath + dr["file"].ToString().Trim(), "[" + currentChapter.ToString() + "]", currentVerse.ToString());
                        break;
                    }
                }
            return quickResult;
        }
        private string QuickSearch(string path, string chapter, string verse)
        {
            string s = null;
            string result = null;
            bool flagStartCurrentChapter = false;
            // The file is read with StreamReader's default encoding, not code page 1251 as in
            // Bible.
            using (StreamReader sr = new StreamReader(path))
            {
                while ((s = sr.ReadLine()) != null)
                {
                    // The flag turns on at the first line starting with the chapter marker and
                    // never turns off, so the first later line starting with the verse digits
                    // wins. For chapter 2, verse 5, lines after "[2]" are scanned for one starting
                    // "5", and "5=Text" returns "Text". Verse "1" also matches "12=..." if that
                    // line comes first.
                    if (s.Trim().StartsWith(chapter))
                    {
                        flagStartCurrentChapter = true;
                    }
                    if (flagStartCurrentChapter)
                        if (s.Trim().StartsWith(verse))
                        {
                            result = s.Substring(s.IndexOf("=") + 1).Trim();
                            break;
                        }
                }
            }
            return result;
        }
        public void Execute(string Path)
        {
            DirName = Path;
            Execute();
        }
        public Bible FindBibleByFileName(string NameBible)
        {
            foreach (Bible item in Items)
            {
                if (item.FileName == NameBible)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Parsing happens here, so each Add reads the whole file before returning.
        /// </summary>
        public void Add(string path, string fileName, string nameRU, string nameEN)
        {
            Items = (Bible[])ParseValue.Redim(Items, Items.Length + 1);
            Items[Items.Length - 1] = new Bible();
            Items[Items.Length - 1].FullPath = path;
            Items[Items.Length - 1].FileName = fileName;
            Items[Items.Length - 1].NameRu = nameRU;
            Items[Items.Length - 1].NameEn = nameEN;
            Items[Items.Length - 1].ExecuteParse();
        }
        public void Add(string path, string fileName)
        {
            Add(path, fileName, "", "");
        }
        /// <summary>
        /// Uses the bare file name from the path and leaves both display names empty.
        /// </summary>
        public void Add(string path)
        {
            FileInfo fi = new FileInfo(path);
            Add(path, fi.Name);
        }
        public Bible FindBibleByName(string NameBible)
        {
            foreach (Bible b in Items)
            {
                if (b.NameRu == NameBible || b.NameEn == NameBible)
                    return b;
            }
            return null;
        }
    }
}
