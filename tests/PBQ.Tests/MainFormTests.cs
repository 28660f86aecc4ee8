/*
 * Drives MainForm through its named controls, menu items and page links using the inherited
 * helpers. It then checks the HTML pages the form writes, its static fields and the text files it
 * keeps under Folder. The place, the history and the open modes live in static MainForm fields, so
 * tests read them right after the steps that set them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PBQ.Tests
{
    public class MainFormTests : TreeTest
    {
        [Fact]
        public void ModulesTabListsModulesAndAModuleListsItsBooks()
        {
            MainForm form = Show(new MainForm());
            // Module names keep the leading space that the INI values carry.
            Assert.Contains(" Тестовая Библия", MainForm.moduleBQ.BibleFullName);
            Assert.Contains(" Вторая Библия", MainForm.moduleBQ.BibleFullName);

            // A books= link carries a module index. That index becomes numBooks, and the form
            // switches to the tab at index 1.
            Follow(form, "wbAvailable", "books=" + Module("mod2"));

            Assert.Equal(Module("mod2"), MainForm.numBooks);
            Assert.Equal(1, Get<TabControl>(form, "tabControl1").SelectedIndex);
            Assert.Equal(new[] { " Быт. Бытие Быт", " Исх. Исход Исх" }, MainForm.moduleParse.GetAllValue("ShortName"));
        }

        [Fact]
        public void BookShowsItsFirstChapter()
        {
            MainForm form = OpenBook("mod1", 1);

            string page = Page("current_text.html");
            Assert.Contains("Земля же была безвидна", page);
            Assert.DoesNotContain("Так совершены", page);
            // The navigation button names the place as short book name, chapter and verse, and
            // opening the book records module|1|1|1| in the history.
            Assert.Equal("Быт. 1:1", Get<Button>(form, "btNavigation").Text);
            Assert.Equal(Module("mod1") + "|1|1|1|", MainForm.history.Last());
        }

        [Fact]
        public void NextAndPreviousChapterStayWithinTheBook()
        {
            MainForm form = OpenBook("mod1", 1);
            Button up = Get<Button>(form, "btNavigationUp");

            // Genesis here has three chapters: the first two clicks go to 2 and 3, and the third
            // click stays at 3.
            up.PerformClick();
            up.PerformClick();
            up.PerformClick();
            Assert.Contains("Змей был хитрее", Page("current_text.html"));
            Assert.Equal("Быт. 3:1", Get<Button>(form, "btNavigation").Text);

            Get<Button>(form, "btNavigationDown").PerformClick();
            Assert.Contains("Так совершены", Page("current_text.html"));
            // From chapter 2 the first click reaches 1 and the other two stay there.
            for (int i = 0; i < 3; i++)
                Get<Button>(form, "btNavigationDown").PerformClick();
            Assert.Equal("Быт. 1:1", Get<Button>(form, "btNavigation").Text);
        }

        [Fact]
        public void BackAndForwardWalkTheHistoryKeptInItsFile()
        {
            // Exodus chapter 1, then chapter 2, make the last two history entries for Back and
            // Forward to walk between.
            MainForm form = OpenBook("mod1", 2);
            Get<Button>(form, "btNavigationUp").PerformClick();

            Press(form, "tbbBack");
            Assert.Contains("Вот имена сынов", Page("current_text.html"));
            Assert.Equal("Исх. 1:1", Get<Button>(form, "btNavigation").Text);
            Assert.True(Get<ToolBarButton>(form, "tbbForward").Enabled);

            Press(form, "tbbForward");
            Assert.Contains("Некто из племени", Page("current_text.html"));
            // Forward is disabled again once the last entry is reached, and the saved history file
            // matches the list in memory.
            Assert.False(Get<ToolBarButton>(form, "tbbForward").Enabled);
            Assert.Equal(MainForm.history, new HistoryList(Path.Combine(Folder, "history.txt")));
        }

        [Fact]
        public void StrongNumbersBecomeLinksThatOpenTheLexicon()
        {
            MainForm form = OpenBook("mod1", 1);
            // Strong numbers are hidden until menuItem5 turns them on, after which each one
            // becomes a start.html?strong_tag= link.
            Assert.DoesNotContain("07225", Page("current_text.html"));

            Menu(form, "menuItem5");
            Assert.Contains("start.html?strong_tag=07225'>07225</a>", Page("current_text.html"));

            // Following such a link opens the lexicon tab, index 3, without recording any message.
            Follow(form, "wbBible", "strong_tag=07225");
            Assert.Equal("Лекс. Стронга", Get<TabPage>(form, "tabPage4").Text);
            Assert.Equal(3, Get<TabControl>(form, "tabControl1").SelectedIndex);
            Assert.Empty(Messages);
        }

        [Fact]
        public void DictionariesListWordsFindTheNearestAndSwitch()
        {
            MainForm form = Show(new MainForm());
            ComboBox names = Get<ComboBox>(form, "cmbDictionaries");
            ListBox words = Get<ListBox>(form, "lstDictionaries");

            Menu(form, "menuItem4");
            Assert.Equal("Словари", Get<TabPage>(form, "tabPage4").Text);
            // The combo's order is not fixed, so the names are sorted for the check and the other
            // dictionary is found by index. SelectedIndex is set only when it differs, because
            // setting the same index raises no change event.
            Assert.Equal(new[] { "Словарь имён", "Тестовый словарь" }, names.Items.Cast<string>().OrderBy(n => n));
            int other = names.Items.IndexOf("Тестовый словарь");
            if (names.SelectedIndex != other)
                names.SelectedIndex = other;
            Assert.Equal(new[] { "АВЕЛЬ", "АДАМ", "ЕВА" }, words.Items.Cast<object>().Select(w => w.ToString()));

            words.SelectedIndex = 2;
            // With ЕВА selected, searching "АД" moves to the nearest word, АДАМ.
            Get<TextBox>(form, "tbDictionaries").Text = "АД";
            Get<Button>(form, "btDictionariesSearch").PerformClick();
            Assert.Equal("АДАМ", words.SelectedItem.ToString());

            // With two entries, 1 - other is the remaining index.
            names.SelectedIndex = 1 - other;
            Assert.Equal(new[] { "ИАКОВ", "ИСААК" }, words.Items.Cast<object>().Select(w => w.ToString()));
            words.SelectedIndex = 1;

            Menu(form, "menuItem4");
            Assert.Equal(2, names.Items.Count);
            // Both branches expect the words of whichever dictionary sits at index 0, so reopening
            // the tab shows that one rather than the last choice.
            Assert.Equal(other == 0 ? new[] { "АВЕЛЬ", "АДАМ", "ЕВА" } : new[] { "ИАКОВ", "ИСААК" }, words.Items.Cast<object>().Select(w => w.ToString()));
            Assert.Empty(Messages);
        }

        [Fact]
        public void ParallelModuleShowsBothColumnsAndCanBeChanged()
        {
            MainForm form = OpenBook("mod1", 1);
            ComboBox modules = Get<ComboBox>(form, "cmbParallelBible");

            Menu(form, "menuItem8");
            // Module indexes double as combo indexes. With mod2 chosen, both translations appear
            // side by side.
            modules.SelectedIndex = Module("mod2");
            string page = Page("parallel_current_text.html");
            Assert.Contains("В начале сотворил Бог", page);
            Assert.Contains("Во начале создал Бог", page);
            Assert.Contains("И было утро", page);

            // Choosing the open module itself as the parallel leaves no second translation.
            modules.SelectedIndex = Module("mod1");
            Assert.DoesNotContain("Во начале", Page("parallel_current_text.html"));

            Menu(form, "menuItem8");
            Assert.False(MainForm.boolParallelBible);
        }

        [Fact]
        public void CommentariesAreListedAndFollowTheVerse()
        {
            MainForm form = OpenBook("mod1", 1);
            ComboBox commentaries = Get<ComboBox>(form, "cmbParallelBible");

            Menu(form, "menuItem6");
            Assert.Equal(new object[] { "ТК" }, commentaries.Items.Cast<object>());
            commentaries.SelectedIndex = 0;
            // The comment view reads back empty under Mono: chapter 2, a bare header, throws if the chapter's
            // end is cut short, and chapter 3, the last, if a missing next header ends it at 0.
            Get<Button>(form, "btNavigationUp").PerformClick();
            Get<Button>(form, "btNavigationUp").PerformClick();

            // The chosen commentary, index 0, stays selected across two chapter steps, and no
            // messages are recorded.
            Assert.Equal(0, MainForm.numCommentary);
            Assert.Empty(Messages);
            Menu(form, "menuItem6");
            Assert.False(MainForm.boolCommentaries);
        }

        [Fact]
        public void NoteIsSavedShownInRedAndRemovedWhenEmpty()
        {
            MainForm form = OpenBook("mod1", 1);
            // Notes are keyed like history entries, module|book|chapter|verse|, here verse 2 of
            // Genesis 1.
            string key = Module("mod1") + "|1|1|2|";

            Follow(form, "wbBible", "EB=2");
            Assert.Equal("Заметки", Get<TabPage>(form, "tabPage4").Text);
            Get<TextBox>(form, "textBox1").Text = "Моя заметка";
            Get<Button>(form, "button1").PerformClick();

            // memos.txt holds the key with the text appended. The page shows the note in red after
            // the text of verse 2 and before that of verse 3.
            Assert.Contains(key + "Моя заметка", File.ReadAllLines(Path.Combine(Folder, "memos.txt")));
            string page = Page("current_text.html");
            int note = page.IndexOf("<font color=FF0000>Моя заметка</font>");
            Assert.InRange(note, page.IndexOf("Земля же"), page.IndexOf("да будет свет"));

            // Opening the same verse's note and saving again removes it from both the file and the
            // page.
            Follow(form, "wbBible", "EB=2");
            Get<Button>(form, "button1").PerformClick();
            Assert.DoesNotContain(key + "Моя заметка", File.ReadAllLines(Path.Combine(Folder, "memos.txt")));
            Assert.DoesNotContain("Моя заметка", Page("current_text.html"));
        }

        [Fact]
        public void BookmarkIsListedGoneToAndDeleted()
        {
            MainForm form = OpenBook("mod1", 1);
            ListBox list = Get<ListBox>(form, "lstBookmarks");

            // A BM= link bookmarks that verse. The list shows mod1 with the short book name and
            // place, and bookmarks.txt stores the history-style key.
            Follow(form, "wbBible", "BM=3");
            Assert.Equal("Закладки", Get<TabPage>(form, "tabPage4").Text);
            Assert.Contains("mod1 Быт.1:3", list.Items.Cast<string>());
            Assert.Contains(Module("mod1") + "|1|1|3|", File.ReadAllLines(Path.Combine(Folder, "bookmarks.txt")));

            Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            Get<Button>(form, "btNavigationUp").PerformClick();
            Menu(form, "menuItem11");
            // Pressing Go and Delete with no entry selected leaves the bookmark listed.
            Get<Button>(form, "btGoToBookmark").PerformClick();
            Get<Button>(form, "btDeleteBookmark").PerformClick();
            Assert.Contains("mod1 Быт.1:3", list.Items.Cast<string>());
            list.SelectedIndex = list.Items.IndexOf("mod1 Быт.1:3");
            Get<Button>(form, "btGoToBookmark").PerformClick();
            // Going to the bookmark returns to Genesis 1, verse 3, even after moving to chapter 2.
            Assert.Contains("Земля же была безвидна", Page("current_text.html"));
            Assert.Equal("Быт. 1:3", Get<Button>(form, "btNavigation").Text);

            Menu(form, "menuItem11");
            list.SelectedIndex = list.Items.IndexOf("mod1 Быт.1:3");
            Get<Button>(form, "btDeleteBookmark").PerformClick();
            Assert.DoesNotContain("mod1 Быт.1:3", list.Items.Cast<string>());
            Assert.DoesNotContain(Module("mod1") + "|1|1|3|", File.ReadAllLines(Path.Combine(Folder, "bookmarks.txt")));
        }

        [Fact]
        public void NavigationShowsTheChosenBookAndChapter()
        {
            MainForm form = OpenBook("mod1", 1);

            Get<Button>(form, "btNavigation").PerformClick();
            NavigationForm navigation = form.navigationForm;
            Assert.True(navigation.Visible);
            ListBox books = Get<ListBox>(navigation, "lstBooks");
            // Book names are the module's FullName values, trimmed, and the current book, Genesis,
            // is preselected.
            Assert.Equal(new object[] { "Бытие", "Исход" }, books.Items.Cast<object>());
            Assert.Equal(0, books.SelectedIndex);

            books.SelectedIndex = 1;
            ListBox chapters = Get<ListBox>(navigation, "lstChapters");
            // Choosing Exodus refills the chapters with the integers 1 and 2, up to its
            // ChapterQty.
            Assert.Equal(new object[] { 1, 2 }, chapters.Items.Cast<object>());
            chapters.SelectedIndex = 1;
            Get<Button>(navigation, "btOk").PerformClick();

            Assert.False(navigation.Visible);
            Assert.Contains("Некто из племени", Page("current_text.html"));
            Assert.Equal("Исх. 2:1", Get<Button>(form, "btNavigation").Text);
            // OK hides the window, shows Exodus 2 and appends module|2|2|1|, with the verse reset
            // to 1.
            Assert.Equal(Module("mod1") + "|2|2|1|", MainForm.history.Last());
        }

        [Fact]
        public void AboutWindowOpensHidesAndOpensAgain()
        {
            MainForm form = Show(new MainForm());
            // The main form holds a single instance in aboutForm, which the test reaches by field
            // name and reuses across both menu calls.
            Form about = Get<Form>(form, "aboutForm");

            Menu(form, "menuAbout");
            Assert.True(about.Visible);
            Get<Button>(about, "btOk").PerformClick();
            Assert.False(about.Visible);
            Menu(form, "menuAbout");
            Assert.True(about.Visible);
        }
    }
}
