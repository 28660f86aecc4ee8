/*
 * Fills a book list from the FullName entries of the parsed module and, whenever the book
 * selection changes, a chapter list numbered 1 to that book's ChapterQty. OK copies the choice
 * into MainForm's static book, chapter and verse fields, shows the text and appends the place to
 * the history. OK and Cancel both only hide the window, so the same instance can be shown again.
 */
using System;
using System.Windows.Forms;

namespace PBQ {
    /// <summary>
    /// Chooses a book and chapter of the current module and shows it in the main window.
    /// </summary>
    public class NavigationForm : System.Windows.Forms.Form {
        private ListBox lstBooks;
        private ListBox lstChapters;
        private Button btOk;
        private Button btCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public NavigationForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the books of the module parsed into MainForm.moduleParse, with the current book and
        /// chapter selected.
        /// </summary>
        public void LoadCurrentBible() {
            lstBooks.Items.Clear();
            lstChapters.Items.Clear();
            foreach (string fullName in MainForm.moduleParse.GetAllValue("FullName")) {
                lstBooks.Items.Add(fullName.Trim());
            }
            // numBible counts from 1, with 0 meaning no book yet. The book is selected first
            // because that raises lstBooks_SelectedIndexChanged, which fills the chapter list that
            // the next line indexes into.
            if (MainForm.numBible > 0) {
                lstBooks.SelectedIndex = MainForm.numBible - 1;
                lstChapters.SelectedIndex = MainForm.currentChapter - 1;
            }
        }

        private void lstBooks_SelectedIndexChanged(object sender, EventArgs e) {
            lstChapters.Items.Clear();
            // Book n of the list is the n-th ChapterQty of the INI; no book selected gives none.
            int chapterQty = Convert.ToInt32(MainForm.moduleParse.GetValue("ChapterQty", lstBooks.SelectedIndex + 1));
            for (int i = 1; i <= chapterQty; i++) {
                lstChapters.Items.Add(i);
            }
            if (chapterQty > 0)
                lstChapters.SelectedIndex = 0;
        }

        private void btOk_Click(object sender, EventArgs e) {
            if (lstBooks.SelectedIndex < 0) {
                MessageBox.Show("Текст не выбран", "Bible Quote");
                return;
            }
            // List indexes start at 0 and the stored numbers at 1, so an empty chapter list stores
            // chapter 0.
            MainForm.numBible = lstBooks.SelectedIndex + 1;
            MainForm.currentChapter = lstChapters.SelectedIndex + 1;
            MainForm.currentVerse = 1;
            (Owner as MainForm).ReNew_wbBible(0);
            // The entry is built after the fields are set, so it records the new place: book 2,
            // chapter 2 in module m gives "m|2|2|1|". position then points at this last entry.
            MainForm.history.Add(MainForm.numBooks + "|" + MainForm.numBible + "|" + MainForm.currentChapter + "|" + MainForm.currentVerse + "|");
            MainForm.position = MainForm.history.Count - 1;
            (Owner as MainForm).tbbForwardBlock();
            this.Visible = false;
        }

        private void btCancel_Click(object sender, EventArgs e) {
            this.Visible = false;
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
        private void InitializeComponent() {
            this.lstBooks = new System.Windows.Forms.ListBox();
            this.lstChapters = new System.Windows.Forms.ListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstBooks
            // 
            this.lstBooks.Location = new System.Drawing.Point(3, 3);
            this.lstBooks.Name = "lstBooks";
            this.lstBooks.Size = new System.Drawing.Size(160, 232);
            this.lstBooks.TabIndex = 0;
            this.lstBooks.SelectedIndexChanged += new System.EventHandler(this.lstBooks_SelectedIndexChanged);
            // 
            // lstChapters
            // 
            this.lstChapters.Location = new System.Drawing.Point(166, 3);
            this.lstChapters.Name = "lstChapters";
            this.lstChapters.Size = new System.Drawing.Size(71, 232);
            this.lstChapters.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(121, 243);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(56, 21);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(180, 243);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(56, 21);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Отмена";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // NavigationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lstChapters);
            this.Controls.Add(this.lstBooks);
            this.Name = "NavigationForm";
            this.Text = "Переход";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
