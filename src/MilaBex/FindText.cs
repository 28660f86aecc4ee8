/*
 * Finds and extracts verses in the text file of one Bible book, whose path is held in fileName and
 * must be set before any search, either through FileName or through an overload that takes a file
 * name. Find, Find2, Find3, Find4 and FindByText read the file line by line in code page 1251.
 * They treat lines holding "h4", or matching an "<h2>" pattern, as chapter headers and take verse
 * numbers from "<p>", "<sup>" or "<BR>" lines. QuickFind, NewQuickFind, NewQuickFind_ and
 * QuickFindByText instead read the whole file, taking its encoding and its chapter and verse
 * separators from BIBLEQT.INI in the same folder, and count chapters and verses by the pieces
 * those separators make. Hits come back as "bookchapter:verse" strings, as three-column rows of
 * book, chapter and verse grown one row at a time through Redim, or as the verse text itself;
 * countVerse is shared by the two text extractors.
 */
namespace MilaBex
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    /// <summary>
    /// Класс поиска стихов в библейском тексте
    /// </summary>
    public partial class FindText
    {
        /// <summary>
        /// Backed by countVerse; FindByText adds one for every line it reads inside the requested
        /// chapter and never resets it, while QuickFindByText resets it to 1 and adds one per verse
        /// piece it passes.
        /// </summary>
        public int CountVerse
        {
            get { return countVerse; }
            set { countVerse = value; }
        }


        /// <summary>
        /// Имя файла текста в формате Html
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }


        /// <summary>
        /// Scans the HTML lines for FindText and returns one "bookchapter:verse" string per hit,
        /// where the book is turned into a short name through the FullName and ShortName entries of
        /// BIBLEQT.INI beside the book file.
        /// </summary>
        public string[] Find2(string FindText)
        {
            // The code page is fixed at 1251 here rather than read from the INI as the Quick
            // methods do.
            StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(1251));
            string[] s = new string[0];
            string book = "";
            string chapter = "";
            string verse = "";
            ParserINI parseINI = new ParserINI();
            // The INI path is built from everything before the last backslash of FileName, so a
            // name without a backslash makes Substring get -1 and throw.
            parseINI.FileName = FileName.Substring(0, FileName.LastIndexOf('\\')) + "\\BIBLEQT.INI";
            parseINI.ExecuteParse();
            while (!sr.EndOfStream)
            {
                string FileLine = sr.ReadLine();
                // "h4" must sit past index 0, which "<h4>" satisfies with its "h4" at index 1;
                // such a line is taken as a chapter header.
                if (FileLine.IndexOf("h4") > 0)
                {
                    // The chapter is the text between the last space and the last '<', so
                    // "<h4>Genesis 12</h4>" gives "12".
                    chapter = FileLine.Substring(FileLine.LastIndexOf(" ") + 1, FileLine.LastIndexOf("<") - FileLine.LastIndexOf(" ") - 1);
                    if (book == "")
                    {
                        // Only the first header sets the book, as the text between the first '>'
                        // and the last space: "<h4>Genesis 12</h4>" gives "Genesis".
                        book = FileLine.Substring(FileLine.IndexOf(">") + 1, FileLine.LastIndexOf(" ") - FileLine.IndexOf(">") - 1);
                        string[] FullName = parseINI.GetAllValue("FullName");
                        for (int i = 0; i < FullName.Length; i++)
                        {
                            if (book.ToUpper().Trim() == FullName[i].ToUpper().Trim())
                            {
                                // On a case-insensitive, trimmed match, i is advanced before the
                                // ShortName lookup, so the value read is the one at the next
                                // index; the second space-separated word of it becomes the book,
                                // and the loop then goes on from that advanced index while
                                // comparing against the new book.
                                i++;
                                string[] ShortName=parseINI.GetValue("ShortName", i).Split(' ');
                                book = ShortName[1];
                            }
                        }
                    }
                }
                else
                {
                    // FindText must be found past index 0 of the line, using the current culture
                    // and case, and the line must hold "<p>" or "<sup>"; the leading space lets a
                    // tag at the very start of the line pass the greater-than-zero test.
                    if ((FileLine.IndexOf(FindText) > 0) && (((" "+FileLine).IndexOf("<p>") > 0) || ((" "+FileLine).IndexOf("<sup>") > 0)))
                    {
                        // The verse runs from the first '>' to the next space or '<', so
                        // "<p>12 In the beginning" and "<sup>12</sup> In the beginning" give "12".
                        verse = FileLine.Substring(FileLine.IndexOf(">")+1, FileLine.IndexOfAny(new char[] { ' ', '<' }, FileLine.IndexOf(">") + 1) - FileLine.IndexOf(">") - 1).Trim();
                        // s is swapped for a one-longer array from ParseValue.Redim, and the new
                        // hit is written into its last slot.
                        s = (string[])ParseValue.Redim(s, s.GetLength(0) + 1);
                        // Book, chapter and verse are joined with no space before the colon, so
                        // "Gen", "12" and "7" give "Gen12:7".
                        s[s.Length - 1] = book + chapter + ":" + verse;
                    }
                }
            }
            sr.Close();
            return s;
        }
        /// <summary>
        /// Same scan and result format as Find2, but without the INI lookup, so the book part is
        /// the raw header text.
        /// </summary>
        public string[] Find3(string FindText)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(1251));
            string[] s = new string[0];
            string book = "";
            string chapter = "";
            string verse = "";
            while (!sr.EndOfStream)
            {
                string FileLine = sr.ReadLine();
                if (FileLine.IndexOf("h4") > 0)
                {
                    chapter = FileLine.Substring(FileLine.LastIndexOf(" ") + 1, FileLine.LastIndexOf("<") - FileLine.LastIndexOf(" ") - 1);
                    if (book == "")
                    {
                        // With no short-name lookup, "<h4>Genesis 12</h4>" leaves the book as
                        // "Genesis" and a hit reads "Genesis12:7".
                        book = FileLine.Substring(FileLine.IndexOf(">") + 1, FileLine.LastIndexOf(" ") - FileLine.IndexOf(">") - 1);
                    }
                }
                else
                {
                    if ((FileLine.IndexOf(FindText) > 0) && (((" " + FileLine).IndexOf("<p>") > 0) || ((" " + FileLine).IndexOf("<sup>") > 0)))
                    {
                        verse = FileLine.Substring(FileLine.IndexOf(">") + 1, FileLine.IndexOfAny(new char[] { ' ', '<' }, FileLine.IndexOf(">") + 1) - FileLine.IndexOf(">") - 1).Trim();
                        s = (string[])ParseValue.Redim(s, s.GetLength(0) + 1);
                        s[s.Length - 1] = book + chapter + ":" + verse;
                    }
                }
            }
            sr.Close();
            return s;
        }

        /// <summary>
        /// Splits testString at every non-overlapping occurrence of split and returns the pieces
        /// without the separators, keeping empty pieces; with n separators the result has n+1
        /// pieces.
        /// </summary>
        private static string[] SplitByString(string testString, string split)
        {
            int count = 0;
            int start = 0;
            // A non-empty separator can occur at most once per character, so Length+1 slots always
            // hold every match position.
            int[] index = new int[testString.Length + 1];

            while (start < testString.Length)
            {
                int tmp_index = testString.IndexOf(split, start);

                if (tmp_index != -1)
                {
                    index[count++] = tmp_index;
                    // The search resumes after the whole separator, so matches never overlap:
                    // "aaa" split by "aa" finds only the one at 0.
                    start = tmp_index + split.Length;
                }
                else
                    start = testString.Length;
            }

            string[] splitArray = new string[count + 1];


            // With no separator, the one piece is the whole input.
            if (count == 0)
            {
                splitArray[0] = testString;
            }
            else
            {
                // Worked through for "a--b--c" split by "--": the positions are 1 and 4 and count
                // becomes 1, so the first piece is "a", the loop gives Substring(3, 1) = "b", and
                // the tail from 6 gives "c".
                count--;
                splitArray[0] = testString.Substring(0, index[0]);

                for (int i = 0; i < count; i++)
                    splitArray[i + 1] = testString.Substring(index[i] + split.Length,
                                                             index[i + 1] - index[i] - split.Length);

                // The tail after the last separator is always added, so a separator at the end of
                // the text gives an empty last piece.
                splitArray[count + 1] = testString.Substring(index[count] + split.Length);

            }
            return splitArray;
        }

        /// <summary>
        /// Whole-file phrase search that splits the text with SplitByString on the INI's chapter
        /// and verse separators and returns one row per verse holding FindText as book, chapter and
        /// verse numbers.
        /// </summary>
        public string[,] NewQuickFind_(string FindText, string book, bool isCase)
        {
            string[,] s = new string[0, 0];
            int chapt = 1, vers = 1;
            string allText = "";
            // BIBLEQT.INI is read from the folder of the book file, so FileName must contain a
            // backslash.
            string iniPath = fileName.Substring(0, fileName.LastIndexOf("\\")) + "\\BIBLEQT.INI";
            // The separator strings come from the INI and are used as plain text here, not as
            // patterns.
            string ChapterSign = ParserINI.QuickSearch(iniPath, "ChapterSign");
            string VerseSign = ParserINI.QuickSearch(iniPath, "VerseSign");
            try
            {
                using (StreamReader sr = new StreamReader(fileName,
                                                          Encoding.GetEncoding(ParserINI.CharacterSet(iniPath))))
                {

                    allText = sr.ReadToEnd();
                    // A cheap case-insensitive check on the whole text skips all splitting when
                    // the phrase cannot be found; it runs even when isCase asks for a
                    // case-sensitive match.
                    if (allText.IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        // Piece 0 is the text before the first chapter separator and piece 0 of
                        // each chapter is the text before its first verse separator, so both loops
                        // start at 1.
                        string[] chapters = SplitByString(allText, ChapterSign);
                       
                        for (int i = 1; i < chapters.Length; i++)
                        {
                           
                            string[] verses = SplitByString(chapters[i], VerseSign);
                           
                            // Numbers come from the piece count, not from digits in the text: the
                            // third verse piece of the second chapter piece is reported as chapter
                            // 2, verse 3.
                            vers = 1;
                            for (int k = 1; k < verses.Length; k++)
                            {
                                if (!isCase)
                                {
                                    // A hit must start after the first character of the piece;
                                    // isCase picks the current-culture case-sensitive IndexOf in
                                    // the other branch.
                                    if (verses[k].IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) > 0)
                                    {
                                        // Redim returns a table one row longer with the old rows
                                        // kept, and the new last row is filled in.
                                        s = (string[,])Redim(s, s.GetLength(0) + 1);
                                        s[s.GetLength(0) - 1, 0] = book;
                                        s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                        s[s.GetLength(0) - 1, 2] = vers.ToString();
                                    }
                                }
                                else
                                {
                                    if (verses[k].IndexOf(FindText) > 0)
                                    {
                                        s = (string[,])Redim(s, s.GetLength(0) + 1);
                                        s[s.GetLength(0) - 1, 0] = book;
                                        s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                        s[s.GetLength(0) - 1, 2] = vers.ToString();
                                    }
                                }
                                // vers advances for every piece, hit or not, so it stays equal to
                                // the piece index k.
                                vers++;

                            }
                            chapt++;
                        }
                    }
                }
            }
            catch (PlatformNotSupportedException)
            {
                // A PlatformNotSupportedException from the block shows a message about the
                // CharacterSet setting and returns whatever rows s holds, which is none if the
                // failure came before reading.
                MessageBox.Show("Не корректное значение параметра CharacterSet в файле BibleQT.ini", "BibleQuote");
            }
            return s;
        }



        /// <summary>
        /// Like NewQuickFind_, but the separators are split as regular expressions, and when
        /// isFullPhrase is false a verse matches if it holds every whitespace-separated word of
        /// FindText in any order.
        /// </summary>
        public string[,] NewQuickFind(string FindText, string book, bool isCase , bool isFullPhrase)
        {
            string[,] s = new string[0, 0];
            int chapt = 1, vers = 1;
            string allText = "";
            string iniPath = fileName.Substring(0, fileName.LastIndexOf("\\")) + "\\BIBLEQT.INI";
            string ChapterSign = ParserINI.QuickSearch(iniPath, "ChapterSign");
            string VerseSign = ParserINI.QuickSearch(iniPath, "VerseSign");
            string[] FindWords = null;
            try
            {
                using (StreamReader sr = new StreamReader(fileName,
                                                          Encoding.GetEncoding(ParserINI.CharacterSet(iniPath))))
                {

                    allText = sr.ReadToEnd();

                    if (isFullPhrase)
                    {
                        if (allText.IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) > 0)
                        {
                            // Regex.Split treats ChapterSign as a pattern, so regex metacharacters
                            // in the INI value act as such.
                            var chapters = Regex.Split(allText, ChapterSign);

                            for (int i = 1; i < chapters.Length; i++)
                            {
                                var verses = Regex.Split(chapters[i], VerseSign);

                                vers = 1;
                                for (int k = 1; k < verses.Length; k++)
                                {
                                    if (!isCase)
                                    {
                                        if (verses[k].IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) > 0)
                                        {
                                            s = (string[,]) Redim(s, s.GetLength(0) + 1);
                                            s[s.GetLength(0) - 1, 0] = book;
                                            s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                            s[s.GetLength(0) - 1, 2] = vers.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (verses[k].IndexOf(FindText) > 0)
                                        {
                                            s = (string[,]) Redim(s, s.GetLength(0) + 1);
                                            s[s.GetLength(0) - 1, 0] = book;
                                            s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                            s[s.GetLength(0) - 1, 2] = vers.ToString();
                                        }
                                    }
                                    vers++;
                                }
                                chapt++;
                            }
                        }
                    }
                    else
                    {
                        bool isIndexed = true;
                        bool isIndexedLine = true;
                        // Words are split on runs of whitespace; leading whitespace in FindText
                        // gives an empty first word, which IndexOf finds at 0, so it never
                        // excludes a verse.
                        FindWords = Regex.Split(FindText, @"\s+");

                        for (int i = 0; i < FindWords.Length; i++)
                        {
                            // The whole-text check uses greater-or-equal zero here and always
                            // ignores case; a single absent word ends the search with no rows.
                            if (allText.IndexOf(FindWords[i], StringComparison.CurrentCultureIgnoreCase) < 0)
                            {
                                isIndexed = false;
                                break;
                            }
                        }
                        if (isIndexed)
                        {
                            var chapters = Regex.Split(allText, ChapterSign);

                            for (int i = 1; i < chapters.Length; i++)
                            {                                
                                var verses = Regex.Split(chapters[i], VerseSign);

                                vers = 1;
                                for (int k = 1; k < verses.Length; k++)
                                {
                                    // Reset for each verse so a miss in one verse does not carry
                                    // into the next.
                                    isIndexedLine = true;
                                    if (!isCase)
                                    {
                                        // Each word may sit anywhere, at index 0 included: "love
                                        // God" matches "God is love".
                                        for (int w = 0; w < FindWords.Length; w++)
                                        {
                                            if (verses[k].IndexOf(FindWords[w], StringComparison.CurrentCultureIgnoreCase) <0)
                                            {
                                                isIndexedLine = false;
                                                break;
                                            }
                                        }
                                        if (isIndexedLine)
                                        {
                                            s = (string[,])Redim(s, s.GetLength(0) + 1);
                                            s[s.GetLength(0) - 1, 0] = book;
                                            s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                            s[s.GetLength(0) - 1, 2] = vers.ToString();
                                        }

                                    }
                                    else
                                    {
                                        for (int w = 0; w < FindWords.Length; w++)
                                        {
                                            if (verses[k].IndexOf(FindWords[w]) < 0)
                                            {
                                                isIndexedLine = false;
                                                break;
                                            }
                                        }
                                        if (isIndexedLine)
                                        {
                                            s = (string[,])Redim(s, s.GetLength(0) + 1);
                                            s[s.GetLength(0) - 1, 0] =book;
                                            s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                            s[s.GetLength(0) - 1, 2] = vers.ToString();
                                        }
                                    }
                                    vers++;

                                }
                                chapt++;
                            }
                        }
                    }
                }
            }
            catch (PlatformNotSupportedException)
            {
                MessageBox.Show("Не корректное значение параметра CharacterSet в файле BibleQT.ini", "BibleQuote");
            }
            return s;
        }

        /// <summary>
        /// Whole-file phrase search that cuts chapters and verses with string Replace and Split, so
        /// each piece keeps its separator at its start; rows are book, chapter and verse as in
        /// NewQuickFind_.
        /// </summary>
        public string[,] QuickFind(string FindText, string book, bool isCase)
        {
            string[,] s = new string[0, 0];
            int chapt = 1, vers = 1;
            string allText = "";
            string iniPath = fileName.Substring(0, fileName.LastIndexOf("\\")) + "\\BIBLEQT.INI";
            string ChapterSign = ParserINI.QuickSearch(iniPath, "ChapterSign");
            string VerseSign = ParserINI.QuickSearch(iniPath, "VerseSign");
            try
            {
                using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(ParserINI.CharacterSet(iniPath))))
                {

                    allText = sr.ReadToEnd();
                    if (allText.IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        // A '\0' is put before every chapter separator and the text is split on
                        // it, so each chapter piece begins with ChapterSign; any '\0' already in
                        // the text would also start a new piece.
                        allText = allText.Replace(ChapterSign, '\0' + ChapterSign);
                        string[] chapters = allText.Split('\0');
                        for (int i = 1; i < chapters.Length; i++)
                        {
                            // The same trick with '\x01' cuts verses, each piece beginning with
                            // VerseSign.
                            chapters[i] = chapters[i].Replace(VerseSign, '\x01' + VerseSign);
                            string[] verses = chapters[i].Split('\x01');
                            vers = 1;
                            // Piece 0 is the chapter text before its first verse separator, so
                            // verse numbering starts with piece 1.
                            for (int k = 1; k < verses.Length; k++)
                            {
                                if (!isCase)
                                {
                                    // Since each piece starts with VerseSign, index 0 would only
                                    // match a FindText that begins with the separator itself.
                                    if (verses[k].IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) > 0)
                                    {
                                        s = (string[,])Redim(s, s.GetLength(0) + 1);
                                        s[s.GetLength(0) - 1, 0] = book;
                                        s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                        s[s.GetLength(0) - 1, 2] = vers.ToString();
                                    }
                                }
                                else
                                {
                                    if (verses[k].IndexOf(FindText) > 0)
                                    {
                                        s = (string[,])Redim(s, s.GetLength(0) + 1);
                                        s[s.GetLength(0) - 1, 0] = book;
                                        s[s.GetLength(0) - 1, 1] = chapt.ToString();
                                        s[s.GetLength(0) - 1, 2] = vers.ToString();
                                    }
                                }
                                vers++;

                            }
                            chapt++;
                        }
                    }
                }
            }
            catch (PlatformNotSupportedException)
            {
                MessageBox.Show("Не корректное значение параметра CharacterSet в файле BibleQT.ini", "BibleQuote");
            }

            return s;
        }

        /// <summary>
        /// Line scan for FindText that also takes "&lt;h2&gt;" headers and "&lt;BR&gt;" verse lines
        /// and returns rows of the given book, the chapter text and the verse number.
        /// </summary>
        public string[,] Find4(string FindText,string book)
        {
            StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(1251));
            string[,] s = new string[0,0];
            string chapter = "";
            string verse = "";
            while (!sr.EndOfStream)
            {
                string FileLine = sr.ReadLine();
                if (FileLine.IndexOf("h4") > 0)
                {
                    chapter = FileLine.Substring(FileLine.LastIndexOf(" ") + 1, FileLine.LastIndexOf("<") - FileLine.LastIndexOf(" ") - 1);
                }
                else
                {
                    // A line with "<h2>", optional word characters and spaces, then digits is also
                    // a chapter header, parsed as in the h4 case.
                    if (Regex.IsMatch(FileLine, @"<h2>\w*\s*\d+"))
                    {
                        chapter = FileLine.Substring(FileLine.LastIndexOf(" ") + 1, FileLine.LastIndexOf("<") - FileLine.LastIndexOf(" ") - 1);
                    }
                    else
                    {
                        if ((FileLine.IndexOf(FindText) > 0) && ((" " + FileLine).IndexOf("<p>") > 0))
                        {
                            // The length counts on "<p>" opening the line: "<p>12 And" has '>' at
                            // 2 and the space at 5, giving Substring(3, 2) = "12".
                            verse = FileLine.Substring(FileLine.IndexOf(">") + 1, FileLine.IndexOf(" ") - 3).Trim();
                            s=(string[,])Redim(s, s.GetLength(0) + 1);
                            s[s.GetLength(0)-1,0]=book;
                            s[s.GetLength(0)-1,1]=chapter;
                            s[s.GetLength(0)-1,2]=verse;
                        }
                        else
                        {
                            if ((FileLine.IndexOf(FindText) > 0) && ((" " + FileLine).IndexOf("<sup>") > 0))
                            {
                                // The length counts on "<sup>" opening the line: "<sup>12</sup>
                                // And" has '>' at 4 and "</" at 7, giving Substring(5, 2) = "12".
                                verse = FileLine.Substring(FileLine.IndexOf(">") + 1, FileLine.IndexOf("</") - 5).Trim();
                                s = (string[,])Redim(s, s.GetLength(0) + 1);
                                s[s.GetLength(0) - 1, 0] = book;
                                s[s.GetLength(0) - 1, 1] = chapter;
                                s[s.GetLength(0) - 1, 2] = verse;
                            }
                            else
                            {
                                if ((FileLine.IndexOf(FindText) > 0) && ((" " + FileLine).IndexOf("<BR>") > 0))
                                {
                                    // A "<BR>" line only counts when the tag opens it, since
                                    // nothing may come before "<BR>".
                                    if (FileLine.Substring(0, FileLine.IndexOf("<BR>")) == "")
                                    {
                                        // "<BR>12 And" has '>' at 3 and the space at 6, giving
                                        // Substring(4, 3) = "12 ", which Trim turns into "12".
                                        verse = FileLine.Substring(FileLine.IndexOf(">") + 1, FileLine.IndexOf(" ") - 3).Trim();
                                        s = (string[,])Redim(s, s.GetLength(0) + 1);
                                        s[s.GetLength(0) - 1, 0] = book;
                                        s[s.GetLength(0) - 1, 1] = chapter;
                                        s[s.GetLength(0) - 1, 2] = verse;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            sr.Close();
            return s;
        }

        /// <summary>
        /// Same scan as Find3, but each hit is the last chapter header line and the verse line,
        /// joined by "\n".
        /// </summary>
        public string[] Find(string FindText)
        {
            // The header starts empty, so a hit before any header comes back as "\n" followed by
            // the line.
            StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(1251));
            string[] s = new string[0];
            string chapter = "";
            while (!sr.EndOfStream)
            {
                string FileLine = sr.ReadLine();
                if (FileLine.IndexOf("h4") > 0)
                {
                    // The whole header line is kept, tags included, for FindByChapterLine to
                    // parse.
                    chapter = FileLine;
                }
                else
                {
                    if ((FileLine.IndexOf(FindText) > 0) && (((" " + FileLine).IndexOf("<p>") > 0) || ((" " + FileLine).IndexOf("<sup>") > 0)))
                    {
                        s = (string[])ParseValue.Redim(s, s.GetLength(0) + 1);
                        s[s.Length - 1] = chapter + "\n" + FileLine;
                    }
                }
            }
            sr.Close();
            return s;
        }

        /// <summary>
        /// Sets FileName first, so later calls on this instance also read the new file.
        /// </summary>
        public string[] Find(string FindText,string FileName)
        {
            this.FileName = FileName;
            return Find(FindText);
        }

        /// <summary>
        /// Turns each Find hit into "chapter: verse" by stripping the tags and reading leading
        /// numbers; returns null, not an empty array, when there are no hits.
        /// </summary>
        public string[] FindByChapterLine(string FindText)
        {
            string[] FoundLine = Find(FindText);
            string[] s;
            if (FoundLine.Length <= 0)
                return null;

            s = new string[0];

            foreach (string Line in FoundLine)
            {
                string[] LinkLine = Line.Split('\n');
                LinkLine[0] = LinkLine[0].Replace("<h4>", "");
                LinkLine[0] = LinkLine[0].Replace("</h4>", "");
                LinkLine[1] = LinkLine[1].Replace("<p>", "");
                LinkLine[1] = LinkLine[1].Replace("</p>", "");
                LinkLine[1] = LinkLine[1].Replace("<sup>", "");
                LinkLine[1] = LinkLine[1].Replace("</sup>", "");
                LinkLine[1] = LinkLine[1].Replace("<br>", "");
                // The chapter is the header text up to its first tab, so "<h4>5\tName</h4>" gives
                // 5; a header without a tab, or a hit with an empty header, makes Remove get -1
                // and throw.
                int CurrentChapter = Convert.ToInt32(LinkLine[0].Remove(LinkLine[0].IndexOf("\t"), LinkLine[0].Length - LinkLine[0].IndexOf("\t")));
                // The verse is the text before the first '.', so "<p>12. And" gives 12; a line
                // without '.' throws the same way, and a non-numeric prefix makes Convert.ToInt32
                // throw.
                string Ver = LinkLine[1].Remove(LinkLine[1].IndexOf("."), LinkLine[1].Length - LinkLine[1].IndexOf("."));
                int CurrentVerse = Convert.ToInt32(Ver);
                s = (string[])ParseValue.Redim(s, s.GetLength(0) + 1);
                s[s.Length - 1] = CurrentChapter.ToString() + ": " + CurrentVerse.ToString();
            }
            return s;
        }

        public string[] FindByChapterLine(string FindText, string FileName)
        {
            this.FileName = FileName;
            return FindByChapterLine(FindText);
        }

        /// <summary>
        /// Returns the lines of one verse or a verse range from a reference such as "3:16" or
        /// "3:16-18", reading the file line by line.
        /// </summary>
        public string FindByText(string LinkLine)
        {
            // "3:16-18" gives chapter 3, begin 16 and end 18, while "3:16" gives begin 16 and end
            // 0, which marks a single verse.
            int CurrentChapter = Convert.ToInt32(LinkLine.Substring(0, LinkLine.IndexOf(':')));
            LinkLine = LinkLine.Substring(LinkLine.IndexOf(':') + 1);
            int CurrentBeginVerse = 0; int CurrentEndVerse = 0;
            if (LinkLine.IndexOf('-') > 0)
            {
                CurrentBeginVerse = Convert.ToInt32(LinkLine.Substring(0, LinkLine.IndexOf('-')));
                CurrentEndVerse = Convert.ToInt32(LinkLine.Substring(LinkLine.IndexOf('-') + 1));
            }
            else
            {
                CurrentBeginVerse = Convert.ToInt32(LinkLine);
                CurrentEndVerse = 0;
            }

            StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(1251));
            string CurrChapter = "";
            int Chap = 0;
            string FileLine = "";
            string FindText = "";
            while (!sr.EndOfStream)
            {
                string Line = sr.ReadLine();
                // Each header line, h4 or h2, advances Chap, so chapters are counted by order in
                // the file, not by the number written in the header.
                if (Line.IndexOf("h4") > 0)
                {
                    CurrChapter = Line;
                    CurrChapter = CurrChapter.Replace("<h4>", "");
                    CurrChapter = CurrChapter.Replace("</h4>", "");
                    Chap++;
                    // CurrChapter is non-empty only from the requested chapter's header up to the
                    // next header, which makes the block below run just for that chapter.
                    if (Chap == CurrentChapter)
                        CurrChapter = CurrentChapter.ToString();
                    else
                        CurrChapter = "";
                }
                else
                {
                    if (Regex.IsMatch(Line, @"<h2>\w*\s*\d+"))
                    {
                        CurrChapter = Line;
                        CurrChapter = CurrChapter.Replace("<h2>", "");
                        CurrChapter = CurrChapter.Replace("</h2>", "");
                        Chap++;
                        if (Chap == CurrentChapter)
                            CurrChapter = CurrentChapter.ToString();
                        else
                            CurrChapter = "";
                    }
                }
                if (CurrChapter != "")
                {
                    // This counts lines of the chapter, header included, not verses, and adds to
                    // whatever earlier calls left.
                    CountVerse += 1;
                    FileLine = Line;
                    // Lines opening with "<p><b>" are left to the last branch instead of being
                    // read as verses.
                    if ((" " + Line).IndexOf("<p>") > 0 && (" " + Line).IndexOf("<p><b>") < 0)
                    {
                        FileLine = FileLine.Replace("<p>", "");
                        FileLine = FileLine.Replace("</p>", "");
                        int FindVerse = 0;
                        // The number is read from the start of the stripped line, so "<p>16 For"
                        // gives 16; a line that holds digits and a space but does not open with
                        // them makes Convert.ToInt32 throw, and a line with no such digits counts
                        // as verse 1.
                        if (Regex.IsMatch(FileLine, @"\d+[\s]"))
                            FindVerse = Convert.ToInt32(FileLine.Substring(0, FileLine.IndexOf(' ')));
                        else
                            FindVerse = 1;
                        if ((FindVerse == 0) && (Line != ""))
                            FindText = FindText + "\n" + Line;
                        if ((CurrentEndVerse <= 0) && (CurrentBeginVerse == FindVerse))
                            FindText = Line;
                        if ((CurrentBeginVerse <= FindVerse) && (CurrentEndVerse >= FindVerse))
                            FindText = FindText + "\n" + Line;
                    }
                    else
                    {
                        if ((" " + Line).IndexOf("<sup>") > 0)
                        {
                            FileLine = FileLine.Replace("<sup>", "");
                            // Turning "</sup>" into "." lets "<sup>16</sup> For" read as "16.
                            // For", and the number before the first '.' is 16.
                            FileLine = FileLine.Replace("</sup>", ".");
                            FileLine = FileLine.Replace("<br>", "");
                            int FindVerse = 0;
                            if (Regex.IsMatch(FileLine, @"\d+[.]"))
                                FindVerse = Convert.ToInt32(FileLine.Substring(0, FileLine.IndexOf('.')));
                            else
                                FindVerse = 1;
                            if ((FindVerse == 0) && (Line != ""))
                                FindText = FindText + "\n" + Line;
                            if ((CurrentEndVerse <= 0) && (CurrentBeginVerse == FindVerse))
                                FindText = Line;
                            if ((CurrentBeginVerse <= FindVerse) && (CurrentEndVerse >= FindVerse))
                                FindText = FindText + "\n" + Line;
                        }
                        else
                        {
                            // Lines opening with "<BR>" and digits are read like "<p>" lines once
                            // the tag is removed.
                            if (Regex.IsMatch(FileLine, @"<BR>\d+\s*"))
                            {
                                FileLine = FileLine.Replace("<BR>", "");
                                int FindVerse = 0;
                                if (Regex.IsMatch(FileLine, @"\d+[\s]"))
                                    FindVerse = Convert.ToInt32(FileLine.Substring(0, FileLine.IndexOf(' ')));
                                else
                                    FindVerse = 1;
                                if ((FindVerse == 0) && (Line != ""))
                                    FindText = FindText + "\n" + Line;
                                if ((CurrentEndVerse <= 0) && (CurrentBeginVerse == FindVerse))
                                    FindText = Line;
                                if ((CurrentBeginVerse <= FindVerse) && (CurrentEndVerse >= FindVerse))
                                    FindText = FindText + "\n" + Line;
                            }
                            else
                            {
                                // The first pattern can match an empty string, so it holds for
                                // every line; only the header patterns filter, and every other
                                // line of the chapter is appended without a newline, whatever the
                                // verse range.
                                if ((Regex.IsMatch(Line, @"\s*\w*") && !Regex.IsMatch(Line, @"<h2>\w*\s*")) && !Regex.IsMatch(Line, @"<h4>\w*\s*"))
                                {
                                    FindText += Line;
                                }
                            }
                        }
                    }
                }
            }
            sr.Close();
            return FindText;
        }
       
        /// <summary>
        /// Returns the text of one verse or a verse range by cutting the requested chapter out of
        /// the whole file with the INI separators, then splitting it into verse pieces.
        /// </summary>
        public string QuickFindByText(string LinkLine)
        {
            string FindText = "";
            string FullFile = "";
            string iniPath = fileName.Substring(0, fileName.LastIndexOf("\\")) + "\\BIBLEQT.INI";
            string ChapterSign = ParserINI.QuickSearch(iniPath, "ChapterSign");
            string VerseSign = ParserINI.QuickSearch(iniPath, "VerseSign");
            int CurrentChapter = Convert.ToInt32(LinkLine.Substring(0, LinkLine.IndexOf(':')));
            LinkLine = LinkLine.Substring(LinkLine.IndexOf(':') + 1);
            int CurrentBeginVerse = 0; int CurrentEndVerse = 0;
            if (LinkLine.IndexOf('-') > 0)
            {
                CurrentBeginVerse = Convert.ToInt32(LinkLine.Substring(0, LinkLine.IndexOf('-')));
                CurrentEndVerse = Convert.ToInt32(LinkLine.Substring(LinkLine.IndexOf('-') + 1));
            }
            else
            {
                CurrentBeginVerse = Convert.ToInt32(LinkLine);
                CurrentEndVerse = 0;
            }


            // && binds tighter than ||, so the chapter must be positive and the reference either a
            // single verse or a range whose end is above its begin; "3:16-16" and "3:18-16" return
            // an empty string.
            if ((CurrentChapter > 0) && (CurrentEndVerse > CurrentBeginVerse) || ((CurrentChapter > 0) && (CurrentEndVerse == 0)))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(ParserINI.CharacterSet(iniPath))))
                    {
                        FullFile = sr.ReadToEnd();
                        
                        // The chapter heading is found as ChapterSign, used as a pattern, then
                        // optional digits, dashes, words and spaces, then the chapter number and a
                        // tag; the verses start right after that match.
                        Match m = Regex.Match(FullFile, ChapterSign + @"\d*\-*\w*\s*\w*\s*"+ CurrentChapter.ToString()+ "<.*?>");
                        int start = m.Index + m.Length;
                        Match m2 = Regex.Match(FullFile, ChapterSign + @"\d*\-*\w*\s*\w*\s*" + (CurrentChapter + 1).ToString()+
                                                         "<.*?>");
                        // When the next chapter is not found, m2.Index is 0, so the rest of the
                        // file is taken as the chapter.
                        int end = m2.Index;
                        if (end > 0)
                        {
                            FullFile = FullFile.Substring(start, end - start);
                        }
                        else
                        {
                            FullFile = FullFile.Substring(start);
                        }
                        // A chapter that is not in the file gives no verses.
                        if (!m.Success)
                            FullFile = "";
                    }
                 }
                catch (PlatformNotSupportedException)
                {
                    MessageBox.Show("Не корректное значение параметра CharacterSet в файле BibleQT.ini", "BibleQuote");
                    // After the message, one placeholder verse piece is used, so verse 1 is what a
                    // single-verse call returns.
                    FullFile = VerseSign + "1   ";
                }


                // As in QuickFind, each piece starts with VerseSign and piece 0 is the text before
                // the first verse, so piece i is verse i.
                FullFile = FullFile.Replace(VerseSign, '\0' + VerseSign);
                string[] s = FullFile.Split('\0');
                // CountVerse is reset here and raised once per piece passed; it is not raised on
                // the pass that breaks.
                CountVerse = 1;

                for (int i = 1; i < s.Length; i++)
                {
                    // With "<BR>" as the verse separator, a "<p>" followed by a newline inside a
                    // piece is joined into one tag.
                    if (VerseSign == "<BR>")
                    {
                        s[i] = s[i].Replace("<p>\n", "<p>");
                    }
                        // For a single verse the matching piece is returned alone; a begin past
                        // the last verse leaves the result empty.
                        if ((CurrentBeginVerse == i) && (CurrentEndVerse == 0))
                        {
                            FindText = s[i];
                            break;
                        }
                        else
                        {
                            // Range pieces are concatenated from begin through end and the loop
                            // stops at the first piece past end: "3:2-4" joins pieces 2, 3 and 4.
                            if (i >= CurrentBeginVerse)
                            {
                                if (i > CurrentEndVerse)
                                {
                                    break;
                                }
                                else
                                {
                                    FindText += s[i];
                                }
                            }
                        }
                    // For a single verse 5 the passes for pieces 1 to 4 leave CountVerse at 5; for
                    // "3:2-4" it reaches 5 whether the loop stops on a piece 5 or on running out
                    // of pieces after piece 4.
                    CountVerse += 1;                            

                }            
            }
            return FindText;
        }
        /// <summary>
        /// Sets FileName first, so the INI is then read from the new file's folder.
        /// </summary>
        public string QuickFindByText(string LinkLine, string FileName)
        {
            this.FileName = FileName;
            return QuickFindByText(LinkLine);
        }
        /// <summary>
        /// Sets FileName first, then reads the verse lines from the new file.
        /// </summary>
        public string FindByText(string LinkLine, string FileName)
        {
            this.FileName = FileName;
            return FindByText(LinkLine);
        }

        /// <summary>
        /// Builds a two-dimensional array of newSize rows by 3 columns with the old element type
        /// and copies the old elements in, so rows can be added one at a time.
        /// </summary>
        public Array Redim(Array origArray, int newSize)
        {
            Type elementType = origArray.GetType().GetElementType();
            Array newArray = Array.CreateInstance(elementType, newSize, 3);
            // Array.Copy walks both arrays in flat row-major order, so with 3 columns on both
            // sides old rows keep their places: a 2 by 3 table copies its 6 elements into the
            // first two rows of a 3 by 3 one, and an empty 0 by 0 start copies nothing.
            Array.Copy(origArray, 0, newArray, 0, origArray.Length);
            return newArray;
        }

        /// <summary>
        /// Verse counter shared by FindByText, which only adds to it, and QuickFindByText, which
        /// resets it to 1.
        /// </summary>
        private int countVerse = 0;
        /// <summary>
        /// Path of the book text; it starts empty, and every search opens it, so it must be set
        /// before the first call.
        /// </summary>
        private string fileName = "";
       
    }
}
