using System;

namespace MilaBex
{
    /// <summary>
    /// Upper-cases the key before the lookup. Index matching is case-sensitive, so non-numeric keys
    /// must be stored upper-case.
    /// </summary>
    public class Dictionar
    {
        Strongs dict = new Strongs();
        public string FileName
        {
            get { return dict.FileName; }
            set { dict.FileName = value; }
        }

        public string FileNameIDX
        {
            get { return dict.FileNameIDX; }
            set { dict.FileNameIDX = value; }
        }

        public string Copyright
        {
            get { return dict.Copyright; }
        }

        public string FindWord(string Word)
        {
            return dict.FindWord(Word.ToUpper());
        }
    }
}
