using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace MilaBex
{
    public class Strongs
    {
        string fileName = "";
        private string fileNameIDX = "";

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FileNameIDX
        {
            get { return fileNameIDX; }
            set { fileNameIDX = value; }
        }

        public string Copyright
        {
            get 
            {
                // Opens the index file on every read and returns only its first line. An empty
                // index name gives "" without touching the disk.
                if (fileNameIDX == "") return "";
                StreamReader sr = new StreamReader(fileNameIDX, Encoding.GetEncoding(1251));
                string s = sr.ReadLine();
                sr.Close();
                return s;
            }
        }

        public string FindWord(string NumWord)
        {
            // Numeric keys are normalized to five digits so they match the index keys: "73"
            // becomes "00073" and "000123" becomes "00123". Keys longer than five digits are left
            // unpadded, and keys holding other characters are looked up as they are.
            if (Regex.IsMatch(NumWord, @"^\d+$"))
            {
                Int32 Num = Convert.ToInt32(NumWord);
                NumWord = Num.ToString();
                while (NumWord.Length < 5)
                    NumWord = "0" + NumWord;
            }

            StreamReader srIDX = new StreamReader(fileNameIDX, Encoding.GetEncoding(1251) );
            string Content = "";
            // Scanning stops at end of file or once some content has been read, and an unknown key
            // returns "". After a key line, the index must hold the start offset, one skipped line
            // and then the end offset.
            while (!srIDX.EndOfStream && Content == "")
            {
                string s = srIDX.ReadLine();
                if (s == null)
                    continue;
                if (NumWord.Trim() == s.Trim())
                {
                    System.IO.FileStream fs = System.IO.File.OpenRead(fileName);
                    Int32 posStart = Convert.ToInt32(srIDX.ReadLine());
                    s = srIDX.ReadLine();
                    s = srIDX.ReadLine();
                    Int32 posEnd = Convert.ToInt32(s);
                    fs.Seek(posStart, SeekOrigin.Begin);
                    // The entry is the bytes from start up to, but not including, end: offsets 100
                    // and 160 read 60 bytes.
                    byte[] b = new Byte[posEnd - posStart];
                    fs.Read(b, 0, b.Length);
                    fs.Close();
                    Content = Encoding.GetEncoding(1251).GetString(b);
                }
            }
            srIDX.Close();
            return Content;
        }

        /// <summary>
        /// Each non-empty line is split into a head, before "&lt;/sup&gt;" or else before the first
        /// space, and a tail, and only numbers in the tail are touched. With show set,
        /// "&lt;sup&gt;5&lt;/sup&gt; word 1234" becomes "&lt;sup&gt;5&lt;/sup&gt; word &lt;a
        /// href='strong_tag=1234'&gt;1234&lt;/a&gt;"; without it, " 1234" is dropped. Empty lines
        /// vanish and every kept line ends with "\n".
        /// </summary>
        public string ShowTag(string text, bool show)
        {
            string[] ss;
            string tag;
            string comment;
            if (show)
            {
            ss = text.Split('\n');
             tag = "";
            text = "";
            foreach (string item in ss)
            {
                if (item != "")
                {
                    comment = "";
                    tag = item;
                    if (tag.IndexOf("</sup>") > 0)
                    {
                        comment = tag.Substring(tag.IndexOf("</sup>"));
                        tag = tag.Substring(0, tag.IndexOf("</sup>"));
                    }
                    else
                        if (tag.IndexOf(" ") > 0)
                        {
                            comment = tag.Substring(tag.IndexOf(" "));
                            tag = tag.Substring(0, tag.IndexOf(" "));
                        }

                    // Bracketed numbers are handled first: the pattern matches "[" or a space,
                    // then digits, then "]", so "[123]" and " 123]" each become one link. Numbers
                    // preceded by a space are handled next.
                    if (Regex.IsMatch(comment, @"[[]\d+[]]"))
                    {
                        comment = Regex.Replace(comment, @"[ []\d+[]]", new MatchEvaluator(ReplaceStrongs));
                    }
                    if (Regex.IsMatch(comment, @"\d+"))
                    {
                        comment = Regex.Replace(comment, @"[ ]\d+", new MatchEvaluator(ReplaceStrongs));
                    }

                    text += tag + comment + "\n";
                }
            }
            }
            else
            {
                ss = text.Split('\n');
                tag = "";
                text = "";
                foreach (string item in ss)
                {
                    if (item != "")
                    {
                        comment = "";
                        tag = item;
                        if (tag.IndexOf("</sup>") > 0)
                        {
                            comment = tag.Substring(tag.IndexOf("</sup>"));
                            tag = tag.Substring(0, tag.IndexOf("</sup>"));
                        }
                        else
                            if (tag.IndexOf(" ") > 0)
                            {
                                comment = tag.Substring(tag.IndexOf(" "));
                                tag = tag.Substring(0, tag.IndexOf(" "));
                            }

                        if (Regex.IsMatch(comment, @"[[]\d+[]]"))
                        {
                            comment = Regex.Replace(comment, @"[ []\d+[]]", "");
                        }
                        if (Regex.IsMatch(comment, @"\d+"))
                        {
                            comment = Regex.Replace(comment, @"[ ]\d+", "");

                        }
                        text += tag + comment + "\n";
                    }
                }
            }
            return text;
        }
        /// <summary>
        /// Trims the match and strips the brackets, so " 42", "[42]" and " 42]" all give " &lt;a
        /// href='strong_tag=42'&gt;42&lt;/a&gt;", keeping one leading space.
        /// </summary>
        private string ReplaceStrongs(Match m)
        {
            string mS = m.ToString().Trim();
            mS = mS.Replace("[", "");
            mS = mS.Replace("]", "");
            mS = " <a href='strong_tag=" + mS + "'>" + mS + "</a>";
            return mS;
        }

        /// <summary>
        /// Removes everything from the first "[" through the first "]" inclusive: "a[12]b" gives
        /// "ab".
        /// </summary>
        private string ClearBrackets(string text)
        {
            return text.Remove(text.IndexOf("["), text.IndexOf("]") - text.IndexOf("[") + 1);
        }
    }
}
