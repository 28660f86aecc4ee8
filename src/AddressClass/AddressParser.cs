using System.Text.RegularExpressions;

namespace AddressClass
{
    /// <summary>
    /// Reads short addresses such as "Быт 2:1-2; Исх 1" into book, chapter and verses.
    /// </summary>
    public class AddressParser
    {
        private string address = "";
        public AddressValue[] items = new AddressValue[0];

        public struct AddressValue
        {
            public string book;
            public string chapter;
            public string verse1;
            public string verse2;
        }

        /// <summary>
        /// Pieces are separated by ";" and read "Book chapter[:verse1[-verse2]]"; a missing verse
        /// is "". A piece that does not read as an address leaves its item's book null.
        /// </summary>
        public string Address
        {
            get { return address; }
            set
            {
                address = value;
                items = new AddressValue[0];
                if (address == null || address.Trim() == "")
                    return;
                string[] pieces = address.Split(';');
                items = new AddressValue[pieces.Length];
                for (int i = 0; i < pieces.Length; i++)
                {
                    Match m = Regex.Match(pieces[i], @"^\s*(\d*[^\d\s:;-]+)\s*(\d+)\s*(:\s*(\d+)\s*(-\s*(\d+)\s*)?)?$");
                    if (!m.Success)
                        continue;
                    items[i].book = m.Groups[1].Value;
                    items[i].chapter = m.Groups[2].Value;
                    items[i].verse1 = m.Groups[4].Value;
                    items[i].verse2 = m.Groups[6].Value;
                }
            }
        }
    }
}
