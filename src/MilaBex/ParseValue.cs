using System;
using Microsoft.Win32;
using System.Windows.Forms;
namespace MilaBex {
    /// <summary>
    /// Класс разбора INI-файла на уровне пар ключ-значение
    /// </summary>
    public class ParseValue {
        /// <summary>
        /// Entries in file order. index is a 1-based ordinal among entries sharing the same name,
        /// so the third "PathName" has index 3.
        /// </summary>
        public INIvalue[] Items;

        public struct INIvalue {
            public string name;
            public string value;
            public int index;
        }
        private int count;

        public int Count {
            get {
                return count;
            }
            set {
                count = value;
            }
        }


        public ParseValue() {
            Items = new INIvalue[0];
            // count is the last used slot, so -1 means empty.
            count = -1;
        }

        public void Add(string _name, string _value) {
            count++;
            Items = (INIvalue[])Redim(Items, count + 1);
            Items[count].name = _name;
            Items[count].value = _value;
            // Next ordinal for this name: one more than the highest so far, computed before the
            // new slot is filled, whose default index 0 does not affect the maximum.
            Items[count].index = FindIndex(_name) + 1;
        }

        private int FindIndex(string _name) {
            int n = 0;
            // Cikl po massiv obektov:
            foreach (INIvalue item in Items) {
                if (item.name == _name && item.index > n) n = item.index;
            }
            return n;
        }

        /// <summary>
        /// Функция выдает значение по заданному имени и атрибуту
        /// </summary>
        /// <param name="_name">Имя ключа</param>
        /// <param name="_index">Атрибут</param>
        /// <returns>Значение</returns>
        public string GetValue(string _name, int _index) {
            // Cikl po massiv obektov:
            foreach (INIvalue item in Items) {
                // Returns null when no entry has this name and ordinal.
                if (item.name == _name && item.index == _index) return item.value;
            }
            return null;
        }

        /// <summary>
        /// Функция выдает массив значений по заданному имени ключа
        /// </summary>
        /// <param name="_name">Имя ключа</param>
        /// <returns>Массив значений</returns>
        public string[] GetAllValue(string _name) {
            // Returns values in file order; an absent name gives an empty array, not null.
            string[] retMas = new string[0];
            int i = -1;
            // Cikl po massiv obektov:
            foreach (INIvalue item in Items) {
                if (item.name == _name) {
                    i++;
                    retMas = (string[])Redim(retMas, i + 1);
                    retMas[i] = item.value;
                }
            }
            return retMas;
        }

        /// <summary>
        /// Copies at most newSize elements, so shrinking truncates instead of throwing.
        /// </summary>
        public static Array Redim(Array origArray, int newSize) {
            // Get the type of Original Array
            Type elemType = origArray.GetType().GetElementType();

            // Create another Array with same type, but new size
            Array newArray = Array.CreateInstance(elemType, newSize);

            // Copy elements from Original to New
            Array.Copy(origArray, 0, newArray, 0, Math.Min(origArray.Length, newSize));
            return newArray;
        }

        /// <summary>
        /// Returns the ordinal of the last entry whose value has _value among its space-separated
        /// words, ignoring case; 0 means none, which no ordinal uses since they start at 1.
        /// </summary>
        public int FindIndexByValue(string _value) {
            int n = 0;
            // Cikl po massiv obektov:
            foreach (INIvalue item in Items) {
                if (item.value != null && _value != null) {
                    _value = _value.ToUpper().Trim();
                    string[] words = item.value.ToUpper().Split(' ');
                    for (int i = 0; i < words.Length; i++)
                        if (_value == words[i]) n = item.index;
                }
            }
            return n;
        }
    }
}
