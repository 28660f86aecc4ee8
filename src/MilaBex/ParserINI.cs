using System;
using System.IO;
using System.Text;

namespace MilaBex
{
    /// <summary>
    /// Reads a module's INI file (Windows-1251, lines "Key = Value") into its key/value entries.
    /// Values keep the text after "=" as it stands, leading space included.
    /// </summary>
    public class ParserINI : ParseValue
    {
        private string fileName = "";

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Starts empty, then adds every line that holds "=" and no comment.
        /// </summary>
        public void ExecuteParse()
        {
            Items = new INIvalue[0];
            Count = -1;
            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(1251)))
            {
                string s;
                while ((s = sr.ReadLine()) != null)
                {
                    if (isStringHaveComment(s) || s.IndexOf("=") < 0)
                        continue;
                    Add(s.Substring(0, s.IndexOf("=")).Trim(), s.Substring(s.IndexOf("=") + 1));
                }
            }
        }

        /// <summary>
        /// The trimmed value of the first line with this name, without parsing the whole file;
        /// null when no line has it.
        /// </summary>
        public static string QuickSearch(string path, string name)
        {
            using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding(1251)))
            {
                string s;
                while ((s = sr.ReadLine()) != null)
                {
                    if (!isStringHaveComment(s) && s.IndexOf("=") > 0 && s.Substring(0, s.IndexOf("=")).Trim() == name)
                        return s.Substring(s.IndexOf("=") + 1).Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// The code page of the module's text: its CharacterSet value, or 1251 without one.
        /// </summary>
        public static int CharacterSet(string path)
        {
            string value = QuickSearch(path, "CharacterSet");
            if (value == null)
                return 1251;
            return Convert.ToInt32(value);
        }

        public static bool isStringHaveComment(string value)
        {
            return value.IndexOf("//") >= 0;
        }
    }
}
