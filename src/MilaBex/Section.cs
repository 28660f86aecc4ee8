using System;

namespace MilaBex
{
    /// <summary>
    /// One chapter. Items holds (verse number, text) pairs in file order.
    /// </summary>
    public class Section
    {
        int Number;
        public int NumberSection
        {
            get { return Number; }
            set { Number = value; }
        }
        public NameValue[] Items;

        public struct NameValue
        {
            public int name;
            public string value;
        }
        

        public NameValue FindField(int NumField)
        {
            NameValue field;
            field.name = 0;
            field.value = "";
            // Verse n stands at n - 1, so a number outside 1..Items.Length returns the default
            // pair (0, "").
            if (NumField > Items.Length)
                return field;
            if (NumField < 1) 
                return field;

            if (NumField == Items[NumField - 1].name)
            {
                return Items[NumField - 1];
            }
            else
            {
                // A verse out of step with its position, such as one after a repeated or
                // misplaced number, is looked for among all the items.
                foreach (NameValue item in Items)
                    if (item.name == NumField)
                        return item;
            }
            return field;
        }

        public void Add(NameValue Item)
        {
            // An entry with number 0 and empty text is dropped.
            if (Item.name == 0 && Item.value == "")
                return;

            if (Items == null)
                Items = new NameValue[0];

            Items = (NameValue[])ParseValue.Redim(Items, Items.Length + 1);
            Items[Items.Length - 1] = Item;
        }

        public void Add(Int32 name, string value)
        {
            // Number 0 with null text is dropped here. Number 0 with "" passes here and is dropped
            // by the other overload.
            if (name == 0 && value == null)
                return;

            NameValue field;
            field.name = name;
            field.value = value;
            Add(field);
        }
    }
}
