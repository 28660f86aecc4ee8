using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace PBQ
{
    /// <summary>
    /// A list of lines kept in a file (UTF-8, one entry a line): loaded when it is created and
    /// written back after each change.
    /// </summary>
    public class HistoryList : Collection<string>
    {
        private string path;

        public HistoryList(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    Items.Add(line);
                }
            }
        }

        protected override void InsertItem(int index, string item)
        {
            base.InsertItem(index, item);
            Save();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Save();
        }

        protected override void SetItem(int index, string item)
        {
            base.SetItem(index, item);
            Save();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Save();
        }

        private void Save()
        {
            File.WriteAllLines(path, Items, Encoding.UTF8);
        }
    }
}
