/*
 * Checks the parsing and search classes on small INI and HTML files written to a shared temporary
 * folder, and on module and dictionary files under the inherited Folder. Most checks trace exact
 * outputs, including the leading spaces and the null or empty results the classes give at their
 * edges.
 */
using System.IO;
using System.Linq;
using System.Text;
using AddressClass;
using MilaBex;
using Xunit;

namespace PBQ.Tests
{
    public class LibraryTests : TreeTest
    {
        /// <summary>
        /// Writes in code page 1251, the encoding ParserINI reads, into one pbq-tests folder. Files
        /// with the same name are overwritten and nothing is deleted.
        /// </summary>
        static string Temp(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "pbq-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, Encoding.GetEncoding(1251));
            return path;
        }

        [Fact]
        public void ParserINIKeepsPairsInOrderAndStartsEachParseEmpty()
        {
            // The "//" line and the line without "=" are skipped, which leaves four pairs. Values
            // keep the space after "=", and index 2 picks the second PathName.
            string first = Temp("first.ini", "// BibleName = comment\nBibleName = Тест\nline without pair\nPathName = a.htm\nShortName = Быт. Бытие Быт\nPathName = b.htm\n");
            ParserINI parser = new ParserINI();
            parser.FileName = first;
            parser.ExecuteParse();
            Assert.Equal(new[] { " Тест" }, parser.GetAllValue("BibleName"));
            Assert.Equal(" b.htm", parser.GetValue("PathName", 2));
            Assert.Equal(4, parser.Items.Length);

            // Reparsing starts from an empty list, so BibleName from the first file is gone and
            // index 1 is the new file's first PathName.
            parser.FileName = Temp("second.ini", "PathName = c.htm\nCharacterSet = 1252\n");
            parser.ExecuteParse();
            Assert.Equal(new[] { " c.htm" }, parser.GetAllValue("PathName"));
            Assert.Equal(" c.htm", parser.GetValue("PathName", 1));
            Assert.Empty(parser.GetAllValue("BibleName"));

            // QuickSearch trims its value, unlike ExecuteParse. The first file has no CharacterSet
            // line, so the default 1251 comes back.
            Assert.Equal("Быт. Бытие Быт", ParserINI.QuickSearch(first, "ShortName"));
            Assert.Null(ParserINI.QuickSearch(first, "ChapterSign"));
            Assert.Equal(1251, ParserINI.CharacterSet(first));
            Assert.Equal(1252, ParserINI.CharacterSet(parser.FileName));
        }

        [Fact]
        public void SectionsAndVersesAreFoundByTheirNumbers()
        {
            Temp("module/a.ini", "[1]\n1=In the beginning\n2=And the earth\n[2]\n1=Thus the heavens\n");
            SmartParserINI parser = new SmartParserINI();
            parser.Execute(Path.Combine(Path.GetTempPath(), "pbq-tests", "module"));
            Bible bible = parser.FindBibleByFileName("a.ini");

            Assert.Equal("And the earth", bible.FindSection("1").FindField(2).value);
            Assert.Equal("Thus the heavens", bible.FindSection("2").FindField(1).value);
            Assert.Null(bible.FindSection("3"));
            // A field number the section lacks gives back an item whose name is 0 rather than
            // null.
            Assert.Equal(0, bible.FindSection("2").FindField(2).name);

            // These fields are out of order and one value holds brackets: lookup goes by the
            // number before "=", and "[and more]" does not start a section.
            Temp("module/b.ini", "[1]\n1=one [and more]\n3=three\n2=two\n[2]\n1=next\n");
            parser.Execute(Path.Combine(Path.GetTempPath(), "pbq-tests", "module"));
            bible = parser.FindBibleByFileName("b.ini");
            Assert.Equal("one [and more]", bible.FindSection("1").FindField(1).value);
            Assert.Equal("two", bible.FindSection("1").FindField(2).value);
            Assert.Equal("next", bible.FindSection("2").FindField(1).value);
        }

        [Fact]
        public void LineScansReadTheVerseAfterASuperscriptTagAndSkipEmptyChapters()
        {
            Temp("sup/BIBLEQT.INI", "ChapterSign = <h4>\nVerseSign = <sup>\nPathName = a.htm\nFullName = Genesis\nShortName = Gen. Genesis Gen\n");
            FindText find = new FindText();
            find.FileName = Path.GetDirectoryName(Temp("sup/a.htm", "<h4>Genesis 1</h4>\n<sup>1</sup> God made light\n<sup>2</sup> and saw it\n<h4>Genesis 2</h4>\n")) + "\\a.htm";
            // Find2 gives "Gen." followed by chapter and verse, while Find3 gives "Genesis" with
            // no space. Chapter 2 ends the file with no verses.
            Assert.Equal(new[] { "Gen.1:1" }, find.Find2("light"));
            Assert.Equal(new[] { "Genesis1:2" }, find.Find3("saw"));
            string[,] hits = find.NewQuickFind_("light", "Genesis", false);
            // Cast flattens the two-dimensional result row by row, so the single hit reads as
            // book, chapter, verse.
            Assert.Equal(new[] { "Genesis", "1", "1" }, hits.Cast<string>());
        }

        [Fact]
        public void FindByChapterLineGivesChapterAndVerseOfEachHit()
        {
            string file = Temp("chapters.htm", "<h4>1\tGenesis</h4>\n<p>1. In the beginning God created\n<p>2. And the earth\n<h4>2\tGenesis</h4>\n<p>1. Thus God finished\n");
            FindText find = new FindText();
            // Headers read "<h4>chapter\tname" and verses "<p>n.". A search with no hit returns
            // null, not an empty array.
            Assert.Equal(new[] { "1: 1", "2: 1" }, find.FindByChapterLine("God", file));
            Assert.Null(find.FindByChapterLine("nowhere", file));
        }

        [Fact]
        public void PassageIsReadByChapterAndVerseRange()
        {
            string passage = new FindText().QuickFindByText("2:1-2", Folder + "\\mod1\\gen.htm");
            Assert.Equal("<p>1 Так совершены небо и земля.\n<p>2 И совершил Бог к седьмому дню дела Свои.\n", passage);
            // A chapter the file lacks gives an empty string.
            Assert.Equal("", new FindText().QuickFindByText("4:1", Folder + "\\mod1\\gen.htm"));
        }

        [Fact]
        public void DictionaryLooksUpTheWordInUpperCase()
        {
            Dictionar dictionary = new Dictionar();
            dictionary.FileName = Path.Combine(Folder, "Dictionaries", "words.htm");
            dictionary.FileNameIDX = Path.Combine(Folder, "Dictionaries", "words.idx");
            Assert.Equal("Тестовый словарь", dictionary.Copyright);
            Assert.Equal("<h4>АДАМ</h4> статья о слове АДАМ.\n", dictionary.FindWord("адам"));
            Assert.Equal("", dictionary.FindWord("адам2"));
        }

        [Fact]
        public void AddressesAreReadPieceByPiece()
        {
            AddressParser parser = new AddressParser();
            // "что-то" has no chapter number, so its item keeps a null book and concatenates to "
            // :-". Spaces around ":" and "-" are accepted, and so is a leading digit in the book
            // name.
            parser.Address = "Быт 1:1; Быт. 2 : 1 - 3 ;Исх 1; что-то; 1Ин 4:9";
            Assert.Equal(new[] { "Быт 1:1-", "Быт. 2:1-3", "Исх 1:-", " :-", "1Ин 4:9-" },
                parser.items.Select(a => a.book + " " + a.chapter + ":" + a.verse1 + "-" + a.verse2));
            Assert.Null(parser.items[3].book);

            parser.Address = "";
            Assert.Empty(parser.items);
            parser.Address = null;
            Assert.Empty(parser.items);
        }
    }
}
