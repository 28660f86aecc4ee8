/*
 * Tests the find window of the main form end to end: each test opens a book of the first module,
 * opens the find window from the menu and drives it through its private controls. Search types a
 * query, presses the find button and returns what the result list shows. The tests check the
 * listed hits, the passage the main form opens, its navigation caption and history entry, and the
 * message boxes that the base class captures. One test reads the cross references that a verse
 * link loads from the Tsk files.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PBQ.Tests
{
    public class SearchTests : TreeTest
    {
        MainForm form;
        FindForm find;

        /// <summary>
        /// Must run before Search, which works on the find window that this menu item shows.
        /// </summary>
        MainForm OpenSearch()
        {
            form = OpenBook("mod1", 1);
            Menu(form, "menuItem3");
            find = form.findForm;
            return form;
        }

        string[] Search(string text)
        {
            Get<TextBox>(find, "txtFind").Text = text;
            Get<Button>(find, "btFind").PerformClick();
            // Cast<string> throws if the list holds anything other than strings.
            return Get<ListBox>(find, "listBox1").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void HitInAllBooksPreviewsAndOpensAtItsVerse()
        {
            OpenSearch();
            Assert.True(find.Visible);
            // The book entries carry a leading space, and hits found over all books keep the same
            // prefix.
            Assert.Equal(new object[] { "Все книги", " Бытие", " Исход" }, Get<ComboBox>(find, "comboBox1").Items.Cast<object>());

            // Only verse 1:3 of the first module contains this word.
            Assert.Equal(new[] { " Бытие 1:3" }, Search("свет"));
            // Pressing OK with nothing selected keeps the window open and only raises a message
            // box.
            Get<Button>(find, "btOk").PerformClick();
            Assert.True(find.Visible);
            Assert.Equal(new[] { "Для поиска нажмите пожалуйста кнопку Поиск" }, Messages);
            Get<ListBox>(find, "listBox1").SelectedIndex = 0;
            Get<Button>(find, "btOk").PerformClick();

            Assert.False(find.Visible);
            Assert.Contains("да будет свет", Page("current_text.html"));
            Assert.Equal("Быт. 1:3", Get<Button>(form, "btNavigation").Text);
            // The history entry joins the module index, the book, the chapter and the verse: for
            // verse 1:3 of Genesis in mod1 it is "<index>|1|1|3|".
            Assert.Equal(Module("mod1") + "|1|1|3|", MainForm.history.Last());
        }

        [Fact]
        public void OneBookCaseAndPhraseOptionsNarrowTheHits()
        {
            OpenSearch();

            // Index 0 is the all-books entry, so index 2 picks Exodus, and its hits have no
            // leading space.
            Get<ComboBox>(find, "comboBox1").SelectedIndex = 2;
            Assert.Equal(new[] { "Исход 1:1" }, Search("имена"));

            Get<ComboBox>(find, "comboBox1").SelectedIndex = 1;
            // The search ignores case here, so it matches the word in Genesis 1:1, 1:3, 2:2 and
            // 2:3.
            Assert.Equal(4, Search("бог").Length);
            Get<CheckBox>(find, "chbCase").CheckState = CheckState.Checked;
            Assert.Empty(Search("бог"));
            // Only one message appears, so the earlier searches that found hits raised none.
            Assert.Equal(new[] { "По этому запросу ни чего не найдено" }, Messages);

            // The phrase option is on at this point, and the two words never stand side by side.
            Assert.Empty(Search("Бог свет"));
            Get<CheckBox>(find, "chbPhrase").CheckState = CheckState.Unchecked;
            // With the phrase option off, every word only has to occur in the verse, and only 1:3
            // contains both.
            Assert.Equal(new[] { "Бытие 1:3" }, Search("Бог свет"));
        }

        [Fact]
        public void EmptySearchIsAnsweredWithItsMessage()
        {
            OpenSearch();
            Assert.Empty(Search(""));
            // OK stays disabled while the list is empty.
            Assert.False(Get<Button>(find, "btOk").Enabled);
            Assert.Equal(new[] { "По этому запросу ни чего не найдено" }, Messages);
        }

        [Fact]
        public void ShortAddressesFillTheListAndShowEachPassage()
        {
            OpenSearch();
            Get<RadioButton>(find, "rbtShortAddress").Checked = true;
            Search("Быт 2:1-2; Исх 1");

            ComboBox passages = Get<ComboBox>(form, "cmbShortAddress");
            // A reference to a whole chapter is listed as its verse 1.
            Assert.Equal(new object[] { "Быт2:1-2", "Исх1:1" }, passages.Items.Cast<object>());
            Assert.Equal("Быт.2:1-2", Get<Button>(form, "btNavigation").Text);
            passages.SelectedIndex = 1;
            Assert.Equal("Исх.1:1", Get<Button>(form, "btNavigation").Text);
            // The stored verse range of a whole chapter runs from 1 to 500.
            Assert.Equal(": 1-500", form.ShortAddress[1, 2]);
            // Exodus is book 2, so selecting its passage switches the current book.
            Assert.Equal(2, MainForm.numBible);
            Assert.Empty(Messages);

            Menu(form, "menuItem3");
            Get<RadioButton>(find, "rbtShortAddress").Checked = true;
            // The abbreviation matches no book name of the module.
            Search("Абв 1:1");
            Assert.Equal(new[] { "Ни чего не найдено" }, Messages);
        }

        [Fact]
        public void CrossReferencesOfAVerseAreReadFromTheTsk()
        {
            form = OpenBook("mod1", 1);
            // Verse 1 of Genesis 1 has the line "1=Исх 1:1; Быт 2:1-2" in Tsk/gen.ini.
            Follow(form, "wbBible", "Verse=1");

            Assert.Equal("Парал. места", Get<TabPage>(form, "tabPage4").Text);
            // References come back in file order, and a single verse leaves its end verse empty.
            Assert.Equal(new[] { "Исх 1:1-", "Быт 2:1-2" }, MainForm.addressParse.items.Select(a => a.book + " " + a.chapter + ":" + a.verse1 + "-" + a.verse2));
            Assert.Empty(Messages);
        }
    }
}
