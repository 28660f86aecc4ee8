/*
 * Loads one Bible text from a code page 1251 INI-style file into numbered sections of numbered
 * verses. ExecuteParse reads the file at FullPath. It starts a new Section through Add at each
 * "[n]" header and files each "number=text" line under a section. FindSection then fetches a
 * section by its number. Items is not cleared between parses, so a second parse appends to the
 * first.
 */
using System;
using System.Text;
using System.IO;

namespace MilaBex
{
    public class Bible
    {
        string name_ru;
        string name_en;
        string path;
        string fileName;
        public Section[] Items;
        public string NameRu
        {
            get { return name_ru; }
            set { name_ru = value; }
        }
        public string NameEn
        {
            get { return name_en; }
            set { name_en = value; }
        }
        public string FullPath
        {
            get { return path; }
            set { path = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public void ExecuteParse(string FullPath)
        {
            path = FullPath;
            ExecuteParse();
        }

        public void ExecuteParse()
        {
            // An empty path loads nothing. Any exception while reading is swallowed by the catch
            // below, such as a missing file or a non-numeric verse number, and whatever was loaded
            // before it is kept.
            if (FullPath == "")
                return;
            try
            {
                using (StreamReader sr = new StreamReader(FullPath, Encoding.GetEncoding(1251)))
                {
                    string s;
                    Int32 number = 0;
                    while ((s = sr.ReadLine()) != null)
                    {

                        // A line with "//" anywhere in it is skipped whole.
                        if (isStringHaveComment(s))
                            continue;
                        if (s.Trim() == "")
                            continue;

                        // The leading space puts a header's "[" at index 1, while a verse line
                        // holding brackets has it further on. Substring(2, ...) then takes the
                        // digits: " [12]" gives 12.
                        s = " " + s;

                        if (s.IndexOf("[") == 1 && s.IndexOf("]") > 0)
                        {
                            number = Convert.ToInt32(s.Substring(2, s.IndexOf("]") - 2));
                            Add(number);
                            continue;
                        }

                        // Text left of the first "=" is the verse number and the rest is the verse
                        // text: "3=Word" gives 3 and "Word".
                        string name = s.Substring(0, s.IndexOf("=")).Trim();

                        string value = s.Substring(s.IndexOf("=") + 1);

                        // The verse goes to Items[number - 1], so headers must run 1, 2, 3 in file
                        // order for verses to land in their own section.
                        Items[number - 1].Add(Convert.ToInt32(name), value);


                    }
                }
            }
            catch { return; }
        }

        public Section FindSection(string sectionNumberS)
        {
            // Non-numeric input throws FormatException. Section n stands at n - 1, so a number
            // outside 1..Items.Length returns null.
            Int32 sectionNumber = Convert.ToInt32(sectionNumberS);
            if (sectionNumber > Items.Length) return null;
            if (sectionNumber < 1) return null;

            // If the section at position n - 1 has another number, the search recurses on n - 1 or
            // n + 1, depending on how the stored number compares.
            if (sectionNumber == Items[sectionNumber - 1].NumberSection)
            {
                return Items[sectionNumber - 1];
            }
            else
            {
                if (sectionNumber > Items[sectionNumber - 1].NumberSection) return FindSection((sectionNumber - 1).ToString());
                if (sectionNumber < Items[sectionNumber - 1].NumberSection) return FindSection((sectionNumber + 1).ToString());
            }
            return null;
        }

        /// <summary>
        /// Section number 0 is ignored. Otherwise ParseValue.Redim makes Items one longer and a new
        /// Section goes in the last slot.
        /// </summary>
        public void Add(Int32 Number)
        {
            if (Number == 0)
                return;

            if (Items == null)
                Items = new Section[0];

            Items = (Section[])ParseValue.Redim(Items, Items.Length + 1);
            Items[Items.Length - 1] = new Section();
            Items[Items.Length - 1].NumberSection = Number;
        }
        private bool isStringHaveComment(string value)
        {
            string[] comment = new string[1] { "//" };
            value = " " + value;
            foreach (string item in comment)
            {
                if (value.IndexOf(item) > 0)
                    return true;
            }
            return false;
        }
        }
}
