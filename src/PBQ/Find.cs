/*
 * Provides a search window for a Bible module: it either turns typed short references into rows
 * for the owning MainForm or runs a text search over one or all books and lists the hits.
 * LoadCurrentBible has to run before a search, since it points dir at the current module folder,
 * parses that module's BIBLEQT.INI into Parser and fills the book combo box. Text hits are shown
 * as "book chapter:verse" strings. Selecting one parses that string back, previews the verse and
 * stores the chapter, verse and book position. btOk_Click later hands these to MainForm together
 * with a history entry. A small word/offset holder class is declared alongside.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using MilaBex;

/// <summary>
/// Pairs a word with an integer offset; ToString returns only the word, so a list control holding
/// these objects displays the word text.
/// </summary>
public class Dictionary {
    private string word = null;
    private int offset = 0;

    public Dictionary(string word, int offset) {
        this.word = word;
        this.offset = offset;
    }

    public override string ToString() {
        return word;
    }

    public string Word {
        get {
            return word;
        }
        set {
            word = value;
        }
    }

    public int Offset {
        get {
            return offset;
        }
        set {
            offset = value;
        }
    }
}

namespace PBQ {
    public class FindForm : System.Windows.Forms.Form {
        private WaitForm waitForm = new WaitForm();
        public MilaBex.FindText findText = new MilaBex.FindText();
        private MilaBex.ParserINI Parser = new MilaBex.ParserINI();
        /// <summary>
        /// Text search results; each row holds book name, chapter and verse in columns 0, 1 and 2,
        /// as used to build the list entries.
        /// </summary>
        private string[,] allLinks = null;
        /// <summary>
        /// 1-based position of the chosen book among the FullName entries; also used as the index
        /// for PathName and ShortName lookups.
        /// </summary>
        private int currentBible = 1;
        /// <summary>
        /// Chapter and verse of the last selected hit, kept as strings; empty until a hit is
        /// selected, which btOk_Click relies on to notice that no search was made.
        /// </summary>
        private string currentChapter = "";
        private string currentVerse = "";
        private string content = "";
        public System.IO.DirectoryInfo dir;

        /// <summary>
        /// Module index for which Parser and the combo box were last loaded; -1 makes the first
        /// LoadCurrentBible call always load.
        /// </summary>
        private int numBooks = -1;
        /// <summary>
        /// These defaults match the designer states (case box unchecked, phrase box checked),
        /// because the handlers only update them when the state changes.
        /// </summary>
        private bool isCase = false;
        private bool isFullPhrase = true;
        private TextBox txtFind;
        private Button btFind;
        private Panel panel1;
        private Panel panel2;

        private RadioButton rbtFindText;
        private RadioButton rbtShortAddress;
        private ComboBox comboBox1;
        private ListBox listBox1;
        private ComboBox comboBox2;
        private ListBox listBox2;
        private Button btCancel;
        private Button btOk;

        private WebBrowser wbPreview;
        private MainMenu mainMenu1;
        private MilaBex.Strongs strong = new MilaBex.Strongs();
        private CheckBox chbCase;
        private CheckBox chbPhrase;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FindForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Grows a two-dimensional array to newSize rows of three columns. Array.Copy treats
        /// same-rank arrays as flat in row-major order, so copying Length elements keeps each old
        /// row in place when the old array had three columns or no elements; the initial [0,0]
        /// array works because it is empty. A newSize smaller than the old row count makes the copy
        /// throw.
        /// </summary>
        public System.Array Redim(System.Array origArray, int newSize) {
            // Get the type of Original Array
            Type elemType = origArray.GetType().GetElementType();

            // Create another Array with same type, but new size

            System.Array newArray = Array.CreateInstance(elemType, newSize, 3);

            // Copy elements from Original to New
            Array.Copy(origArray, 0, newArray, 0, origArray.Length);
            return newArray;
        }

        /// <summary>
        /// Runs the search for the chosen mode; both branches are tested in turn, but the radio
        /// buttons leave only one of them active.
        /// </summary>
        private void btFind_Click(object sender, EventArgs e) {
            #region ShortAddress
            if (rbtShortAddress.Checked) {
                // id counts the rows placed in the owner's ShortAddress table, which is reset to
                // an empty array before parsing so earlier results do not remain.
                int id = 0;
                (Owner as MainForm).ShortAddress = new string[0, 0];
                MainForm.addressParse.Address = txtFind.Text.Trim();
                AddressClass.AddressParser.AddressValue[] add = MainForm.addressParse.items;

                for (int q = 0; q < add.Length; q++) {
                    AddressClass.AddressParser.AddressValue addr = add[q];
                    // Each ShortName value holds several space-separated short names for one book;
                    // the typed book is compared against every one, ignoring case.
                    string[] bibles = Parser.GetAllValue("ShortName");
                    foreach (string bible in bibles) {
                        string[] shortNames = bible.Split(' ');
                        for (int k = 0; k < shortNames.Length; k++)
                            if (addr.book != null) {
                                // A match appends one row: book as typed, chapter, and a verse
                                // part. Example: chapter "3", verse1 "16", verse2 "18" gives
                                // ":16-18"; verse1 "16" alone gives ":16"; no verse gives ":
                                // 1-500", the whole chapter; no chapter leaves both parts empty.
                                if (addr.book.Trim().ToUpper() == shortNames[k].ToUpper()) {
                                    (Owner as MainForm).ShortAddress = (string[,])Redim((Owner as MainForm).ShortAddress, id + 1);
                                    id++;
                                    (Owner as MainForm).ShortAddress[id - 1, 0] = addr.book;
                                    string _chap = ""; string _verse = "";
                                    if (addr.chapter != null && addr.chapter != "") {
                                        _chap = addr.chapter;
                                        if (addr.verse1 != null && addr.verse1 != "") _verse = ":" + addr.verse1;
                                        else _verse = ": 1-500";
                                        if (addr.verse1 != null && addr.verse1 != "" && addr.verse2 != null && addr.verse2 != "")
                                            _verse += "-" + addr.verse2;
                                        else
                                            if ((addr.verse1 == null || addr.verse1 == "") && (addr.verse2 == null || addr.verse2 == ""))
                                            _verse = ": 1-500";
                                    }
                                    (Owner as MainForm).ShortAddress[id - 1, 1] = _chap;
                                    (Owner as MainForm).ShortAddress[id - 1, 2] = _verse;
                                    // Leaves only the loop over this entry's short names; the
                                    // remaining ShortName entries and addresses are still checked.
                                    break;
                                }
                            }
                    }
                }


                // Length counts all cells, so it is zero only when no row was added.
                if ((Owner as MainForm).ShortAddress.Length != 0) (Owner as MainForm).ShortAddressFill();
                else MessageBox.Show("Ни чего не найдено", "Bible Quote");

                btOk.Visible = false;

                this.Visible = false;
            }
            #endregion ShortAddress

            #region FindText
            if (rbtFindText.Checked) {
                string PathName = null;
                listBox1.Items.Clear();
                // The search runs on the UI thread, so Update forces the wait form to paint before
                // the window stops processing messages.
                waitForm.Visible = true;
                waitForm.Update();
                // Item 0 of the combo box is the all-books entry added by LoadCurrentBible; it
                // counts as chosen whether picked from the list or left as the box text.
                if (comboBox1.SelectedItem == comboBox1.Items[0] || comboBox1.Text == comboBox1.Items[0].ToString()) { // Все книги
                    int vs = 0;

                    // vs counts FullName entries from 1 and is used as the index for the matching
                    // PathName, so the two lists are paired by their order in the INI file.
                    foreach (string fullName in Parser.GetAllValue("FullName")) {
                        vs++;
                        PathName = Parser.GetValue("PathName", vs);
                        findText.FileName = dir + PathName.Trim();
                        allLinks = findText.NewQuickFind(txtFind.Text.Trim(), fullName, isCase, isFullPhrase);
                        for (int i = 0; i < allLinks.GetLength(0); i++) {
                            listBox1.Items.Add(allLinks[i, 0] + " " + allLinks[i, 1] + ":" + allLinks[i, 2]);
                        }
                    }
                    waitForm.Visible = false;
                }
                else if (comboBox1.SelectedItem != null) {
                    string fullName = comboBox1.SelectedItem.ToString().Trim();
                    int i = 0;
                    foreach (string name in Parser.GetAllValue("FullName")) {
                        i++;
                        if (name.Trim() == fullName) {
                            PathName = Parser.GetValue("PathName", i);
                            break;
                        }
                    }
                    findText.FileName = dir + PathName.Trim();
                    allLinks = findText.NewQuickFind(txtFind.Text.Trim(), fullName, isCase, isFullPhrase);
                    for (i = 0; i < allLinks.GetLength(0); i++) {
                        listBox1.Items.Add(allLinks[i, 0] + " " + allLinks[i, 1] + ":" + allLinks[i, 2]);
                    }
                    waitForm.Visible = false;
                }
                // Hits from every searched book are in the list by now; with none, a message is
                // shown and OK is disabled.
                try {
                    waitForm.Visible = false;

                    if (listBox1.Items.Count != 0) { btOk.Enabled = true; wbPreview.DocumentText = ""; }
                    else {
                        MessageBox.Show("По этому запросу ни чего не найдено", "Bible Quote");
                        btOk.Enabled = false;
                        wbPreview.DocumentText = "";
                    }
                } catch (NullReferenceException) { MessageBox.Show("Задайте область поиска", "Bible Quote"); }
            }
            #endregion FindText
        }

        /// <summary>
        /// Cancel only hides the form, so its results and loaded module stay for the next opening.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            this.Visible = false;
        }

        private void FindForm_Load(object sender, EventArgs e) {
            waitForm.Visible = false;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void rbtFindText_CheckedChanged(object sender, EventArgs e) {
                chbCase.Enabled = true;
                comboBox1.Enabled = true;
        }

        private void rbtShortAddress_CheckedChanged(object sender, EventArgs e) {
                chbCase.Enabled = false;
                comboBox1.Enabled = false;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e) {
            // Clearing the list for a new search leaves no hit selected.
            if (listBox1.SelectedItem == null) return;
            // Splits a hit back into its parts. Example "1 Kings 3:5": the first colon gives verse
            // "5" and "1 Kings 3"; the last space then separates chapter "3" from the book name "1
            // Kings", so names with spaces survive.
            string s = listBox1.SelectedItem.ToString();
            #region Ищем стих
            int n = s.IndexOf(":");
            string vs = s.Substring(n + 1, s.Length - (n + 1)).Trim();
            string adr = s.Substring(0, n).Trim();
            int m = adr.LastIndexOf(" ");
            string fn = adr.Substring(0, m).Trim();
            string cp = adr.Substring(m, adr.Length - m).Trim();
            #endregion Ищем стих

            string PathName = "";
            int i = 0;
            #region Номер и путь для перевода
            // The book's position among FullName entries becomes currentBible and selects its
            // PathName.
            foreach (string name in Parser.GetAllValue("FullName")) {
                i++;
                if (fn == name.Trim()) {
                    PathName = Parser.GetValue("PathName", i);
                    currentBible = i;
                    break;
                }
            }
            #endregion Номер и путь для перевода
            findText.FileName = dir + PathName.Trim();
            string verseText = findText.QuickFindByText(cp + ": " + vs);
            currentChapter = cp;
            currentVerse = vs;
            // The module's BIBLEQT.INI is read on every selection; only when StrongNumbers is "Y"
            // is the verse text passed through strong.ShowTag before preview.
            if (ParserINI.QuickSearch(dir + "BIBLEQT.INI", "StrongNumbers") == "Y") verseText = strong.ShowTag(verseText, false);
            wbPreview.DocumentText = verseText;
        }
        /// <summary>
        /// Prepares the form for the module MainForm currently shows; reloading happens only when
        /// its index differs from the cached numBooks, so reopening for the same module keeps the
        /// previous hits.
        /// </summary>
        public void LoadCurrentBible() {
            comboBox1.Enabled = false;
          if (numBooks != MainForm.numBooks) {
              comboBox1.Items.Clear();
              // The trailing backslash lets later code append a file name from the INI straight
              // onto dir.
              dir = new DirectoryInfo(MainForm.moduleBQ.Path + "\\" + MainForm.moduleBQ.BiblePathName[MainForm.numBooks] + "\\");
                Parser.FileName = dir + "BIBLEQT.INI";
                Parser.ExecuteParse();
                numBooks = MainForm.numBooks;
                comboBox1.Items.Add("Все книги");
                foreach (string pathName in Parser.GetAllValue("PathName")) {
                    // For each book path, the index of the entry holding that path selects the
                    // FullName shown, so combo items after the first follow the PathName order.
                    comboBox1.Items.Add(Parser.GetValue("FullName", Parser.FindIndexByValue(pathName.Trim())));
                }
                comboBox1.Text = comboBox1.Items[0].ToString();
              listBox1.Items.Clear();
                wbPreview.DocumentText = "";
          }
            // Always reopens in text search mode; setting the radio buttons raises their
            // CheckedChanged handlers, which re-enable the case box and the combo box.
            rbtShortAddress.Checked = false;
            rbtFindText.Checked = true;
            comboBox1.Enabled = true;
            btOk.Visible = true;
        }
        
        /// <summary>
        /// Opens the chapter of the selected hit in the main window and records it in the
        /// navigation history.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e) {

            // A FormatException here means no hit was selected, leaving the chapter empty; the
            // message asks the user to run a search first, and the window stays open.
            try {
                // ": 1-500" asks for the whole chapter, the same range used for short addresses
                // without verses.
                content = findText.QuickFindByText(currentChapter + ": 1-500");
                content = (Owner as MainForm).ShowStrong(content);
                content = (Owner as MainForm).CreateText(content, Parser.GetAllValue("VerseSign")[0].Trim(), numBooks, currentBible, Convert.ToInt32(currentChapter), true);

            #region Create History
                MainForm.currentChapter = Convert.ToInt32(currentChapter);
                // The second space-separated short name of the book is used in the address string,
                // so a ShortName value needs at least two names.
                string[] shortName = Parser.GetValue("ShortName", currentBible).Split(' ');
                (Owner as MainForm).AddressString = shortName[1] + " " + currentChapter + ":" + currentVerse;
            } catch (FormatException) { MessageBox.Show("Для поиска нажмите пожалуйста кнопку Поиск", "Bible Quote"); return; }
            #endregion Create History

            this.Visible = false;
            btOk.Visible = false;
            MainForm.numBible = currentBible;
            MainForm.currentChapter = Convert.ToInt32(currentChapter);
            MainForm.currentVerse = Convert.ToInt32(currentVerse);
            (Owner as MainForm).VerseFocused(content, currentVerse, false);
            if (MainForm.boolParallelBible) {
                (Owner as MainForm).ShowParallelBible(MainForm.numParallelBible, currentBible, Convert.ToInt32(currentChapter), Convert.ToInt32(currentVerse));
            }
            if (MainForm.boolCommentaries) {
                (Owner as MainForm).ShowCommentaries(MainForm.numCommentary, currentBible, Convert.ToInt32(currentChapter), Convert.ToInt32(currentVerse));
            }
            // History entries have the form module|book|chapter|verse|, and the position is moved
            // to the newly added last entry.
            MainForm.history.Add(numBooks + "|" + currentBible + "|" + currentChapter + "|" + currentVerse + "|");
            MainForm.position = MainForm.history.Count - 1;
            (Owner as MainForm).tbbForwardBlock();
        }

        private void chbCase_CheckStateChanged(object sender, EventArgs e) {
            isCase = chbCase.Checked;
        }

        private void chbPhrase_CheckStateChanged(object sender, EventArgs e) {
            isFullPhrase = chbPhrase.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: short-address mode is checked at start, OK is disabled until a text
        /// search finds hits, and comboBox2 is hidden.
        /// </summary>
        private void InitializeComponent() {
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btFind = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtFindText = new System.Windows.Forms.RadioButton();
            this.rbtShortAddress = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chbCase = new System.Windows.Forms.CheckBox();
            this.wbPreview = new System.Windows.Forms.WebBrowser();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.chbPhrase = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(3, 3);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(174, 21);
            this.txtFind.TabIndex = 0;
            // 
            // btFind
            // 
            this.btFind.Location = new System.Drawing.Point(180, 3);
            this.btFind.Name = "btFind";
            this.btFind.Size = new System.Drawing.Size(56, 21);
            this.btFind.TabIndex = 1;
            this.btFind.Text = "Поиск";
            this.btFind.Click += new System.EventHandler(this.btFind_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtFindText);
            this.panel1.Controls.Add(this.rbtShortAddress);
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 42);
            // 
            // rbtFindText
            // 
            this.rbtFindText.Location = new System.Drawing.Point(9, 22);
            this.rbtFindText.Name = "rbtFindText";
            this.rbtFindText.Size = new System.Drawing.Size(110, 16);
            this.rbtFindText.TabIndex = 1;
            this.rbtFindText.Text = "Поиск текста";
            this.rbtFindText.CheckedChanged += new System.EventHandler(this.rbtFindText_CheckedChanged);
            // 
            // rbtShortAddress
            // 
            this.rbtShortAddress.Checked = true;
            this.rbtShortAddress.Location = new System.Drawing.Point(9, 4);
            this.rbtShortAddress.Name = "rbtShortAddress";
            this.rbtShortAddress.Size = new System.Drawing.Size(184, 16);
            this.rbtShortAddress.TabIndex = 0;
            this.rbtShortAddress.Text = "Поиск по коротким адресам";
            this.rbtShortAddress.CheckedChanged += new System.EventHandler(this.rbtShortAddress_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chbPhrase);
            this.panel2.Controls.Add(this.chbCase);
            this.panel2.Controls.Add(this.wbPreview);
            this.panel2.Controls.Add(this.listBox2);
            this.panel2.Controls.Add(this.btOk);
            this.panel2.Controls.Add(this.btCancel);
            this.panel2.Controls.Add(this.comboBox2);
            this.panel2.Controls.Add(this.listBox1);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Location = new System.Drawing.Point(0, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 193);
            // 
            // chbCase
            // 
            this.chbCase.Location = new System.Drawing.Point(125, 18);
            this.chbCase.Name = "chbCase";
            this.chbCase.Size = new System.Drawing.Size(110, 15);
            this.chbCase.TabIndex = 7;
            this.chbCase.Text = "Учит. регистр";
            this.chbCase.CheckStateChanged += new System.EventHandler(this.chbCase_CheckStateChanged);
            // 
            // wbPreview
            // 
            this.wbPreview.Location = new System.Drawing.Point(121, 37);
            this.wbPreview.Name = "wbPreview";
            this.wbPreview.Size = new System.Drawing.Size(114, 126);
            // 
            // listBox2
            // 
            this.listBox2.Location = new System.Drawing.Point(120, 36);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(116, 128);
            this.listBox2.TabIndex = 6;
            // 
            // btOk
            // 
            this.btOk.Enabled = false;
            this.btOk.Location = new System.Drawing.Point(121, 171);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(56, 21);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(180, 171);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(56, 21);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Отмена";
            this.btCancel.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(120, 3);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(116, 22);
            this.comboBox2.TabIndex = 3;
            this.comboBox2.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(3, 36);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(116, 156);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(3, 1);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(116, 22);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // chbPhrase
            // 
            this.chbPhrase.Checked = true;
            this.chbPhrase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPhrase.Location = new System.Drawing.Point(125, 1);
            this.chbPhrase.Name = "chbPhrase";
            this.chbPhrase.Size = new System.Drawing.Size(110, 15);
            this.chbPhrase.TabIndex = 9;
            this.chbPhrase.Text = "Точная фраза";
            this.chbPhrase.CheckStateChanged += new System.EventHandler(this.chbPhrase_CheckStateChanged);
            // 
            // FindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btFind);
            this.Controls.Add(this.txtFind);
            this.Menu = this.mainMenu1;
            this.Name = "FindForm";
            this.Text = "FindForm";
            this.Load += new System.EventHandler(this.FindForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
