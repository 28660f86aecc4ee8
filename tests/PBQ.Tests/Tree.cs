/*
 * Serves as the base class of the UI tests. The first constructor call in a process deletes the
 * program's history, bookmark and memo files. It then writes, beside the program, two Bible
 * modules, a commentary, a Hebrew Strong lexicon with its index, two dictionaries and the TSK
 * cross references, encoding every file except those of the TSK in code page 1251. Each instance
 * starts a timer that closes one message box per tick and keeps its text in Messages. The helpers
 * read private fields and raise protected event methods by reflection, and Dispose disposes the
 * timer's work and every form shown through Show. Tests run one at a time because the written flag
 * and the MainForm statics are shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PBQ;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PBQ.Tests
{
    /// <summary>
    /// Writes a small module tree beside PBQ.exe, once, before MainForm reads it, and drives the
    /// forms the way a person would; message boxes are closed and their texts kept.
    /// </summary>
    public abstract class TreeTest : IDisposable
    {
        /// <summary>
        /// This is the folder that holds the MainForm assembly, so every file is written where the
        /// program reads it.
        /// </summary>
        protected static readonly string Folder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
        /// <summary>
        /// Index offsets are counted in bytes of this code page, because the lexicon and
        /// dictionaries are written in it.
        /// </summary>
        static readonly Encoding Win1251 = Encoding.GetEncoding(1251);
        /// <summary>
        /// Static, so the files are written once per process rather than once per test instance.
        /// </summary>
        static bool written;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test sees only its own messages.
        /// </summary>
        protected readonly List<string> Messages = new List<string>();
        readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and a modal message box keeps pumping
        /// messages, so the tick can close it.
        /// </summary>
        readonly Timer closer = new Timer();

        protected TreeTest()
        {
            if (!written)
            {
                // File.Delete does not throw for a missing file, so a clean folder works too.
                foreach (string name in new[] { "history.txt", "bookmarks.txt", "bookmarks_view.txt", "memos.txt" })
                    File.Delete(Path.Combine(Folder, name));
                // Only mod1 declares Strong numbers, and its verse 1 carries the two numbers the
                // lexicon defines. The <p> marks inside verse3 add verses 4 and 5 to Genesis 1.
                WriteModule("mod1", "Тестовая Библия", "ТБ", "Y", "В начале 07225 сотворил 01254 Бог небо и землю.", "И сказал Бог: да будет свет.\n<p>4 И был вечер.\n<p>5 И было утро: день один.");
                WriteModule("mod2", "Вторая Библия", "ВБ", "N", "Во начале создал Бог небо и землю.", "И рече Бог: да будет свет.");
                // The suffix makes the commentary's book files gen_c.htm and exo_c.htm.
                Write("Commentaries/comm1/BIBLEQT.INI", Ini("Тестовый комментарий", "ТК", "N", "_c"));
                Write("Commentaries/comm1/gen_c.htm", "<h4>Бытие 1</h4>\n<p><b>1</b> О начале всего.\n<p><b>2-3</b> О земле и свете.\n<h4>Бытие 2</h4>\n<h4>Бытие 3</h4>\n<p><b>1</b> О змее.\n");
                Write("Commentaries/comm1/exo_c.htm", "<h4>Исход 1</h4>\n<p><b>1</b> Об именах сынов Израилевых.\n");
                string lexicon = "<b>07225</b> решит - начало\n<b>01254</b> бара - творить\n";
                Write("Strongs/Hebrew.htm", lexicon);
                // After the title line come pairs of a key and the byte offset of its entry: 07225
                // starts at 0, 01254 starts after the first line, and 99999 points at the end of
                // the file.
                Write("Strongs/Hebrew.idx", "Тестовый лексикон\n07225\n0\n01254\n" + Win1251.GetByteCount("<b>07225</b> решит - начало\n") + "\n99999\n" + Win1251.GetByteCount(lexicon) + "\n");
                WriteDictionary("words", "Тестовый словарь", "АВЕЛЬ", "АДАМ", "ЕВА");
                WriteDictionary("names", "Словарь имён", "ИАКОВ", "ИСААК");
                // These files use WriteAllText's default encoding instead of code page 1251.
                File.WriteAllText(Path.Combine(Folder, "TSK.xml"), "<NewDataSet><Table><file>gen.ini</file><name_ru>Бытие</name_ru><name_en>Genesis</name_en></Table></NewDataSet>");
                Directory.CreateDirectory(Path.Combine(Folder, "Tsk"));
                // Sections are chapters, keys are verse numbers and values are reference lists
                // separated by semicolons.
                File.WriteAllText(Path.Combine(Folder, "Tsk/gen.ini"), "[1]\n1=Исх 1:1; Быт 2:1-2\n2=Быт 1:1\n");
                written = true;
            }
            closer.Interval = 100;
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        // The text comes from the private msgbox_text field of the box's form.
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                        // Closing changes Application.OpenForms while it is being enumerated, so
                        // one box is handled per tick and the next waits for the following tick.
                        return;
                    }
                }
            };
            closer.Start();
        }

        /// <summary>
        /// Both books are declared for every module, Genesis with 3 chapters and Exodus with 2, and
        /// suffix is appended to each book file name.
        /// </summary>
        static string Ini(string name, string shortName, string strongs, string suffix)
        {
            return "// test module\nBibleName = " + name + "\nBibleShortName = " + shortName + "\nChapterSign = <h4>\nVerseSign = <p>\n" +
                "OldTestament = Y\nNewTestament = N\nStrongNumbers = " + strongs + "\n\n" +
                "PathName = gen" + suffix + ".htm\nFullName = Бытие\nShortName = Быт. Бытие Быт\nChapterQty = 3\n\n" +
                "PathName = exo" + suffix + ".htm\nFullName = Исход\nShortName = Исх. Исход Исх\nChapterQty = 2\n";
        }

        /// <summary>
        /// Only Genesis 1:1 and 1:3 differ between modules, and the rest of both books is shared.
        /// </summary>
        static void WriteModule(string folder, string name, string shortName, string strongs, string verse1, string verse3)
        {
            Write(folder + "/BIBLEQT.INI", Ini(name, shortName, strongs, ""));
            Write(folder + "/gen.htm", "<html><body>\n<h4>Бытие 1</h4>\n<p>1 " + verse1 + "\n<p>2 Земля же была безвидна и пуста.\n<p>3 " + verse3 + "\n" +
                "<h4>Бытие 2</h4>\n<p>1 Так совершены небо и земля.\n<p>2 И совершил Бог к седьмому дню дела Свои.\n<p>3 И благословил Бог седьмой день.\n" +
                "<h4>Бытие 3</h4>\n<p>1 Змей был хитрее всех зверей полевых.\n<p>2 И сказала жена змею.\n</body></html>\n");
            Write(folder + "/exo.htm", "<h4>Исход 1</h4>\n<p>1 Вот имена сынов Израилевых.\n<p>2 Рувим, Симеон, Левий и Иуда.\n<h4>Исход 2</h4>\n<p>1 Некто из племени Левиина.\n");
        }

        /// <summary>
        /// Each offset is taken before its article is appended, so it points at that word's
        /// &lt;h4&gt;: the first word at 0, and the second after the first article's bytes.
        /// </summary>
        static void WriteDictionary(string file, string title, params string[] words)
        {
            StringBuilder htm = new StringBuilder();
            StringBuilder idx = new StringBuilder(title + "\n");
            foreach (string word in words)
            {
                idx.Append(word + "\n" + Win1251.GetByteCount(htm.ToString()) + "\n");
                htm.Append("<h4>" + word + "</h4> статья о слове " + word + ".\n");
            }
            Write("Dictionaries/" + file + ".idx", idx.ToString());
            Write("Dictionaries/" + file + ".htm", htm.ToString());
        }

        static void Write(string file, string text)
        {
            string path = Path.Combine(Folder, file);
            // Creates the module's subfolders on first use.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, Win1251);
        }

        public void Dispose()
        {
            // Stopping the timer keeps it from closing message boxes after this test has ended.
            closer.Stop();
            foreach (Form form in forms)
                form.Dispose();
        }

        protected T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled field fails with a
        /// NullReferenceException.
        /// </summary>
        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Follows a link of the program's own pages, as a click in the browser would.</summary>
        protected static void Follow(object owner, string browser, string query)
        {
            // Only the Navigated event is raised, so start.html does not need to exist; the
            // handler reads just the query.
            typeof(WebBrowser).GetMethod("OnNavigated", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<WebBrowser>(owner, browser), new object[] { new WebBrowserNavigatedEventArgs(new Uri("file://" + Folder + "/start.html?" + query)) });
        }

        protected static void Press(MainForm form, string button)
        {
            // Raises the toolbar's ButtonClick event with the named button, as a click on it
            // would.
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<ToolBar>(form, "toolBar1"), new object[] { new ToolBarButtonClickEventArgs(Get<ToolBarButton>(form, button)) });
        }

        protected static void Menu(object form, string item)
        {
            Get<MenuItem>(form, item).PerformClick();
        }

        protected static string Page(string file)
        {
            // Reads a page the program wrote into its folder, such as current_text.html.
            return File.ReadAllText(Path.Combine(Folder, file));
        }

        protected static int Module(string folder)
        {
            // Returns -1 for a folder that is not loaded as a module.
            return Array.IndexOf(MainForm.moduleBQ.BiblePathName, folder);
        }

        /// <summary>A main window on the text tab, showing chapter 1 of a module's book.</summary>
        protected MainForm OpenBook(string module, int book)
        {
            MainForm form = Show(new MainForm());
            // The module has to be chosen before the book, because the book link is a book number
            // within the current module.
            Follow(form, "wbAvailable", "books=" + Module(module));
            Follow(form, "webBrowser1", "bible=" + book);
            return form;
        }
    }
}
