using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using MilaBex;

namespace PBQ
{
    public class MainForm : Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.Panel pnlStrongs;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.Button btNavigation;
        private System.Windows.Forms.Button btNavigationUp;
        private System.Windows.Forms.Button btNavigationDown;
        private System.Windows.Forms.Panel pnlEditComment;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox cmbShortAddress;
        private System.Windows.Forms.Panel pnlTSK;
        private System.Windows.Forms.WebBrowser wbTSK;
        private System.Windows.Forms.WebBrowser wbAvailable;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.WebBrowser wbBible;
        private System.Windows.Forms.ToolBarButton tbbBack;
        private System.Windows.Forms.ToolBarButton tbbForward;
        private System.Windows.Forms.Panel pnlBookmarks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btDeleteBookmark;
        private System.Windows.Forms.ListBox lstBookmarks;
        private System.Windows.Forms.Button btGoToBookmark;
        private System.Windows.Forms.Panel pnlDictionaries;
        private System.Windows.Forms.WebBrowser wbDictionaries;
        private System.Windows.Forms.ListBox lstDictionaries;
        private System.Windows.Forms.TextBox tbDictionaries;
        private System.Windows.Forms.ComboBox cmbDictionaries;
        private System.Windows.Forms.Button btDictionariesSearch;
        private System.Windows.Forms.ListBox lstBackground;
        private System.Windows.Forms.ComboBox cmbParallelBible;
        private System.Windows.Forms.WebBrowser wbParallelBible;
        private System.Windows.Forms.ListBox lstBackground2;
        private System.Windows.Forms.ListBox lstBackground3;
        private System.Windows.Forms.MenuItem menuAbout;
        public MainForm mainForm;
        public NavigationForm navigationForm;
        public FindForm findForm;
        private AboutForm aboutForm;
        private IList<string> bookmarks;
        private IList<string> bookmarksView;
        private IList<string> memos;
        private List<string> commentaries;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.wbAvailable = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.wbBible = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbParallelBible = new System.Windows.Forms.ComboBox();
            this.cmbShortAddress = new System.Windows.Forms.ComboBox();
            this.btNavigationUp = new System.Windows.Forms.Button();
            this.btNavigationDown = new System.Windows.Forms.Button();
            this.btNavigation = new System.Windows.Forms.Button();
            this.wbParallelBible = new System.Windows.Forms.WebBrowser();
            this.lstBackground2 = new System.Windows.Forms.ListBox();
            this.lstBackground3 = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnlDictionaries = new System.Windows.Forms.Panel();
            this.btDictionariesSearch = new System.Windows.Forms.Button();
            this.wbDictionaries = new System.Windows.Forms.WebBrowser();
            this.lstDictionaries = new System.Windows.Forms.ListBox();
            this.tbDictionaries = new System.Windows.Forms.TextBox();
            this.cmbDictionaries = new System.Windows.Forms.ComboBox();
            this.lstBackground = new System.Windows.Forms.ListBox();
            this.pnlBookmarks = new System.Windows.Forms.Panel();
            this.btGoToBookmark = new System.Windows.Forms.Button();
            this.lstBookmarks = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btDeleteBookmark = new System.Windows.Forms.Button();
            this.pnlTSK = new System.Windows.Forms.Panel();
            this.wbTSK = new System.Windows.Forms.WebBrowser();
            this.pnlEditComment = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pnlStrongs = new System.Windows.Forms.Panel();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tbbBack = new System.Windows.Forms.ToolBarButton();
            this.tbbForward = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlDictionaries.SuspendLayout();
            this.pnlBookmarks.SuspendLayout();
            this.pnlTSK.SuspendLayout();
            this.pnlEditComment.SuspendLayout();
            this.pnlStrongs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 268);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.wbAvailable);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 245);
            this.tabPage1.Text = "Переводы";
            // 
            // wbAvailable
            // 
            this.wbAvailable.Location = new System.Drawing.Point(0, 0);
            this.wbAvailable.Name = "wbAvailable";
            this.wbAvailable.Size = new System.Drawing.Size(240, 245);
            this.wbAvailable.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wbAvailable_Navigated);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.webBrowser1);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(232, 242);
            this.tabPage2.Text = "Книги        ";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(240, 245);
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.wbBible);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.wbParallelBible);
            this.tabPage3.Controls.Add(this.lstBackground2);
            this.tabPage3.Controls.Add(this.lstBackground3);
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(232, 242);
            this.tabPage3.Text = "Текст        ";
            // 
            // wbBible
            // 
            this.wbBible.Location = new System.Drawing.Point(0, 30);
            this.wbBible.Name = "wbBible";
            this.wbBible.Size = new System.Drawing.Size(240, 215);
            this.wbBible.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wbBible_Navigated);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.cmbParallelBible);
            this.panel1.Controls.Add(this.cmbShortAddress);
            this.panel1.Controls.Add(this.btNavigationUp);
            this.panel1.Controls.Add(this.btNavigationDown);
            this.panel1.Controls.Add(this.btNavigation);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 30);
            // 
            // cmbParallelBible
            // 
            this.cmbParallelBible.Location = new System.Drawing.Point(129, 18);
            this.cmbParallelBible.Name = "cmbParallelBible";
            this.cmbParallelBible.Size = new System.Drawing.Size(108, 22);
            this.cmbParallelBible.TabIndex = 4;
            this.cmbParallelBible.Visible = false;
            this.cmbParallelBible.SelectedIndexChanged += new System.EventHandler(this.cmbParallelBible_SelectedIndexChanged);
            // 
            // cmbShortAddress
            // 
            this.cmbShortAddress.Location = new System.Drawing.Point(129, 3);
            this.cmbShortAddress.Name = "cmbShortAddress";
            this.cmbShortAddress.Size = new System.Drawing.Size(108, 22);
            this.cmbShortAddress.TabIndex = 3;
            this.cmbShortAddress.Visible = false;
            this.cmbShortAddress.SelectedIndexChanged += new System.EventHandler(this.cmbShortAddress_SelectedIndexChanged);
            // 
            // btNavigationUp
            // 
            this.btNavigationUp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btNavigationUp.Location = new System.Drawing.Point(113, 3);
            this.btNavigationUp.Name = "btNavigationUp";
            this.btNavigationUp.Size = new System.Drawing.Size(14, 21);
            this.btNavigationUp.TabIndex = 2;
            this.btNavigationUp.Text = ">";
            this.btNavigationUp.Click += new System.EventHandler(this.btNavigationUp_Click);
            // 
            // btNavigationDown
            // 
            this.btNavigationDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btNavigationDown.Location = new System.Drawing.Point(3, 3);
            this.btNavigationDown.Name = "btNavigationDown";
            this.btNavigationDown.Size = new System.Drawing.Size(14, 21);
            this.btNavigationDown.TabIndex = 1;
            this.btNavigationDown.Text = "<";
            this.btNavigationDown.Click += new System.EventHandler(this.btNavigationDown_Click);
            // 
            // btNavigation
            // 
            this.btNavigation.Location = new System.Drawing.Point(19, 3);
            this.btNavigation.Name = "btNavigation";
            this.btNavigation.Size = new System.Drawing.Size(92, 21);
            this.btNavigation.TabIndex = 0;
            this.btNavigation.Click += new System.EventHandler(this.btNavigation_Click);
            // 
            // wbParallelBible
            // 
            this.wbParallelBible.Location = new System.Drawing.Point(2, 137);
            this.wbParallelBible.Name = "wbParallelBible";
            this.wbParallelBible.Size = new System.Drawing.Size(237, 98);
            // 
            // lstBackground2
            // 
            this.lstBackground2.Location = new System.Drawing.Point(0, 30);
            this.lstBackground2.Name = "lstBackground2";
            this.lstBackground2.Size = new System.Drawing.Size(240, 100);
            this.lstBackground2.TabIndex = 3;
            // 
            // lstBackground3
            // 
            this.lstBackground3.Location = new System.Drawing.Point(0, 136);
            this.lstBackground3.Name = "lstBackground3";
            this.lstBackground3.Size = new System.Drawing.Size(240, 100);
            this.lstBackground3.TabIndex = 4;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pnlDictionaries);
            this.tabPage4.Controls.Add(this.pnlBookmarks);
            this.tabPage4.Controls.Add(this.pnlTSK);
            this.tabPage4.Controls.Add(this.pnlEditComment);
            this.tabPage4.Controls.Add(this.pnlStrongs);
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(232, 242);
            this.tabPage4.Text = "          ";
            // 
            // pnlDictionaries
            // 
            this.pnlDictionaries.Controls.Add(this.btDictionariesSearch);
            this.pnlDictionaries.Controls.Add(this.wbDictionaries);
            this.pnlDictionaries.Controls.Add(this.lstDictionaries);
            this.pnlDictionaries.Controls.Add(this.tbDictionaries);
            this.pnlDictionaries.Controls.Add(this.cmbDictionaries);
            this.pnlDictionaries.Controls.Add(this.lstBackground);
            this.pnlDictionaries.Location = new System.Drawing.Point(71, 77);
            this.pnlDictionaries.Name = "pnlDictionaries";
            this.pnlDictionaries.Size = new System.Drawing.Size(137, 188);
            // 
            // btDictionariesSearch
            // 
            this.btDictionariesSearch.Location = new System.Drawing.Point(168, 35);
            this.btDictionariesSearch.Name = "btDictionariesSearch";
            this.btDictionariesSearch.Size = new System.Drawing.Size(68, 21);
            this.btDictionariesSearch.TabIndex = 3;
            this.btDictionariesSearch.Text = "Поиск";
            this.btDictionariesSearch.Click += new System.EventHandler(this.btDictionariesSearch_Click);
            // 
            // wbDictionaries
            // 
            this.wbDictionaries.Location = new System.Drawing.Point(3, 140);
            this.wbDictionaries.Name = "wbDictionaries";
            this.wbDictionaries.Size = new System.Drawing.Size(233, 98);
            // 
            // lstDictionaries
            // 
            this.lstDictionaries.Location = new System.Drawing.Point(3, 62);
            this.lstDictionaries.Name = "lstDictionaries";
            this.lstDictionaries.Size = new System.Drawing.Size(233, 72);
            this.lstDictionaries.TabIndex = 2;
            this.lstDictionaries.SelectedIndexChanged += new System.EventHandler(this.lstDictionaries_SelectedIndexChanged);
            // 
            // tbDictionaries
            // 
            this.tbDictionaries.Location = new System.Drawing.Point(3, 35);
            this.tbDictionaries.Name = "tbDictionaries";
            this.tbDictionaries.Size = new System.Drawing.Size(160, 21);
            this.tbDictionaries.TabIndex = 1;
            // 
            // cmbDictionaries
            // 
            this.cmbDictionaries.Location = new System.Drawing.Point(3, 7);
            this.cmbDictionaries.Name = "cmbDictionaries";
            this.cmbDictionaries.Size = new System.Drawing.Size(233, 22);
            this.cmbDictionaries.TabIndex = 0;
            this.cmbDictionaries.SelectedIndexChanged += new System.EventHandler(this.cmbDictionaries_SelectedIndexChanged);
            // 
            // lstBackground
            // 
            this.lstBackground.Location = new System.Drawing.Point(2, 139);
            this.lstBackground.Name = "lstBackground";
            this.lstBackground.Size = new System.Drawing.Size(235, 100);
            this.lstBackground.TabIndex = 5;
            // 
            // pnlBookmarks
            // 
            this.pnlBookmarks.Controls.Add(this.btGoToBookmark);
            this.pnlBookmarks.Controls.Add(this.lstBookmarks);
            this.pnlBookmarks.Controls.Add(this.label1);
            this.pnlBookmarks.Controls.Add(this.btDeleteBookmark);
            this.pnlBookmarks.Location = new System.Drawing.Point(131, 126);
            this.pnlBookmarks.Name = "pnlBookmarks";
            this.pnlBookmarks.Size = new System.Drawing.Size(102, 91);
            // 
            // btGoToBookmark
            // 
            this.btGoToBookmark.Location = new System.Drawing.Point(85, 216);
            this.btGoToBookmark.Name = "btGoToBookmark";
            this.btGoToBookmark.Size = new System.Drawing.Size(72, 20);
            this.btGoToBookmark.TabIndex = 11;
            this.btGoToBookmark.Text = "Перейти";
            this.btGoToBookmark.Click += new System.EventHandler(this.btGoToBookmark_Click);
            // 
            // lstBookmarks
            // 
            this.lstBookmarks.Location = new System.Drawing.Point(3, 22);
            this.lstBookmarks.Name = "lstBookmarks";
            this.lstBookmarks.Size = new System.Drawing.Size(227, 184);
            this.lstBookmarks.TabIndex = 9;
            this.lstBookmarks.SelectedIndexChanged += new System.EventHandler(this.lstBookmarks_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.Text = "Закладки:";
            // 
            // btDeleteBookmark
            // 
            this.btDeleteBookmark.Location = new System.Drawing.Point(158, 216);
            this.btDeleteBookmark.Name = "btDeleteBookmark";
            this.btDeleteBookmark.Size = new System.Drawing.Size(72, 20);
            this.btDeleteBookmark.TabIndex = 8;
            this.btDeleteBookmark.Text = "Удалить";
            this.btDeleteBookmark.Click += new System.EventHandler(this.btDeleteBookmark_Click);
            // 
            // pnlTSK
            // 
            this.pnlTSK.Controls.Add(this.wbTSK);
            this.pnlTSK.Location = new System.Drawing.Point(134, 7);
            this.pnlTSK.Name = "pnlTSK";
            this.pnlTSK.Size = new System.Drawing.Size(77, 87);
            // 
            // wbTSK
            // 
            this.wbTSK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbTSK.Location = new System.Drawing.Point(0, 0);
            this.wbTSK.Name = "wbTSK";
            this.wbTSK.Size = new System.Drawing.Size(77, 87);
            // 
            // pnlEditComment
            // 
            this.pnlEditComment.Controls.Add(this.button1);
            this.pnlEditComment.Controls.Add(this.textBox1);
            this.pnlEditComment.Location = new System.Drawing.Point(7, 126);
            this.pnlEditComment.Name = "pnlEditComment";
            this.pnlEditComment.Size = new System.Drawing.Size(109, 92);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(152, 220);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "Сохранить";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(4, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(229, 210);
            this.textBox1.TabIndex = 0;
            // 
            // pnlStrongs
            // 
            this.pnlStrongs.Controls.Add(this.webBrowser2);
            this.pnlStrongs.Location = new System.Drawing.Point(7, 7);
            this.pnlStrongs.Name = "pnlStrongs";
            this.pnlStrongs.Size = new System.Drawing.Size(121, 113);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser2.Location = new System.Drawing.Point(0, 0);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(121, 113);
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.tbbBack);
            this.toolBar1.Buttons.Add(this.tbbForward);
            this.toolBar1.Buttons.Add(this.toolBarButton1);
            this.toolBar1.Buttons.Add(this.toolBarButton2);
            this.toolBar1.Buttons.Add(this.toolBarButton3);
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // tbbBack
            // 
            this.tbbBack.ImageIndex = 3;
            // 
            // tbbForward
            // 
            this.tbbForward.ImageIndex = 4;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            this.toolBarButton1.ToolTipText = "Commentaries";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Enabled = false;
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.ToolTipText = "Search...";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 2;
            this.toolBarButton3.ToolTipText = "Strong's Lexicons";
            // 
            // imageList1
            // 
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.MenuItems.Add(this.menuItem4);
            this.menuItem1.MenuItems.Add(this.menuItem5);
            this.menuItem1.MenuItems.Add(this.menuItem6);
            this.menuItem1.MenuItems.Add(this.menuItem8);
            this.menuItem1.MenuItems.Add(this.menuItem11);
            this.menuItem1.MenuItems.Add(this.menuAbout);
            this.menuItem1.Text = "Действия";
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Поиск...";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Словари";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "Лексиконы Стронга";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click_1);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "Комментарии";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Text = "Параллельная Библия";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Text = "Закладки";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Text = "О программе";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "BibleQuote бета до 01/07/2008";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pnlDictionaries.ResumeLayout(false);
            this.pnlBookmarks.ResumeLayout(false);
            this.pnlTSK.ResumeLayout(false);
            this.pnlEditComment.ResumeLayout(false);
            this.pnlStrongs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region properties

        public string AddressString
        {
            get { return addressString; }
            set { addressString = value; }
        }

        public string[,] ShortAddress
        {
            get { return shortAddress; }
            set { shortAddress = value; }
        }

        #endregion
        #region Fields
        public WaitForm waitForm = new WaitForm();
        public SmartParserINI smartParse = new SmartParserINI();

        bool showStrong = false;
        int numStrong = 0;
        int numLine = 0;
        string addressString = "";
        string[,] shortAddress = null;
        string memosText = "";
        private FileInfo[] dictionaries = null;
        private int dictionaryNum = 0;
        List<string> dictList = new List<string>();
        ParserINI parserParallelBible = new ParserINI();
        bool goBack = false;

        public static ModuleBQ moduleBQ = new ModuleBQ(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
        public static ParserINI moduleParse = new ParserINI();
        public static AddressClass.AddressParser addressParse = new AddressClass.AddressParser();

        static public int numBooks = 0;
        static public int numBible = 0;
        static public int currentChapter = 1;
        static public int currentVerse = 1;
        static public int position = 0;
        static public IList<string> history = new HistoryList(moduleBQ.Path + "\\history.txt");
        static public bool boolParallelBible = false;
        static public int numParallelBible = 0;
        static public bool boolCommentaries = false;
        static public int numCommentary = 0;
        static public bool isChangeBook = false;
        #endregion

        #region ctor()
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            position = history.Count;
            if (position == 0) tbbBack.Enabled = false;
            tbbForward.Enabled = false;

            bookmarks = new HistoryList(moduleBQ.Path + "\\bookmarks.txt");
            bookmarksView = new HistoryList(moduleBQ.Path + "\\bookmarks_view.txt");
            memos = new HistoryList(moduleBQ.Path + "\\memos.txt");
        }
        #endregion

        #region tabControl
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    wbAvailable.Visible = true;
                    wbAvailable.BringToFront();
                    webBrowser1.Visible = false;
                    wbBible.Visible = false;
                    break;
                case 1:
                    webBrowser1.Visible = true;
                    webBrowser1.BringToFront();
                    wbAvailable.Visible = false;
                    wbBible.Visible = false;
                    break;
                case 2:
                    wbBible.Visible = true;
                    wbBible.BringToFront();
                    wbAvailable.Visible = false;
                    webBrowser1.Visible = false;
                    if (goBack)
                    {
                        if (!boolParallelBible)
                        {
                            wbBible.Navigate(new Uri("file://" + moduleBQ.Path + "/current_text.html#ancor" + currentVerse));
                        }
                        else
                        {
                            wbBible.Navigate(new Uri("file://" + moduleBQ.Path + "/parallel_current_text.html#ancor" + currentVerse));
                        }
                        AddressStringWrite(numBible, currentChapter, currentVerse);
                    }
                    goBack = false;
                    break;
                case 3:
                    wbAvailable.Visible = false;
                    webBrowser1.Visible = false;
                    wbBible.Visible = false;
                    HideAll();
                    switch (tabPage4.Text)
                    {
                        case "Лекс. Стронга":
                            pnlStrongs.Visible = true;
                            pnlStrongs.Dock = DockStyle.Fill;
                            break;
                        case "Заметки":
                            pnlEditComment.Visible = true;
                            pnlEditComment.Dock = DockStyle.Fill;
                            break;
                        case "Парал. места":
                            pnlTSK.Visible = true;
                            pnlTSK.Dock = DockStyle.Fill;
                            break;
                        case "Закладки":
                            pnlBookmarks.Visible = true;
                            pnlBookmarks.Dock = DockStyle.Fill;
                            break;
                        case "Словари":
                            pnlDictionaries.Visible = true;
                            pnlDictionaries.Dock = DockStyle.Fill;
                            break;
                        default:
                            break;
                    }
                    goBack = true;
                    break;
            }
        }
        #endregion

        #region events
        public void VerseFocused(string content, string verse, bool workParallelBible)
        {
            string text = moduleBQ.Path;
            FileInfo fileInfo = null;

            if (!workParallelBible)
            {
                fileInfo = new FileInfo(text + "\\current_text.html");
            }
            else
            {
                fileInfo = new FileInfo(text + "\\parallel_current_text.html");
            }

            using (StringReader stringReader = new StringReader(content))
            {
                using (StreamWriter streamWriter = fileInfo.CreateText())
                {
                    string value;
                    while ((value = stringReader.ReadLine()) != null)
                    {
                        streamWriter.WriteLine(value);
                    }

                    streamWriter.Close();
                }
            }

            text = text.Replace("\\", "/");

            if (!workParallelBible)
            {
                btNavigation.Visible = false;
                wbBible.Navigate(new Uri("file://" + text + "/current_text.html#ancor" + verse));
                wbBible.Navigate(new Uri("file://" + text + "/current_text.html#ancor" + verse));
                btNavigation.Visible = true;
                btNavigation.Text = AddressString;
            }
            else
            {
                wbBible.Navigate(new Uri("file://" + text + "/parallel_current_text.html#ancor" + verse));
                wbBible.Navigate(new Uri("file://" + text + "/parallel_current_text.html#ancor" + verse));
            }
        }

        public void ShortAddressFill()
        {
            cmbShortAddress.Visible = true;
            cmbShortAddress.Items.Clear();

            for (int i = 0; i <= ShortAddress.GetUpperBound(0); i++)
            {
                if (ShortAddress[i, 2] != ": 1-500")
                {
                    cmbShortAddress.Items.Add(ShortAddress[i, 0] + ShortAddress[i, 1] + ShortAddress[i, 2]);
                }
                else
                {
                    ShortAddress[i, 2] = ":1";
                    cmbShortAddress.Items.Add(ShortAddress[i, 0] + ShortAddress[i, 1] + ShortAddress[i, 2]);
                    ShortAddress[i, 2] = ": 1-500";
                }
            }

            cmbShortAddress.SelectedIndexChanged -= new EventHandler(this.cmbShortAddress_SelectedIndexChanged);
            cmbShortAddress.SelectedIndex = 0;
            cmbShortAddress.SelectedIndexChanged += new EventHandler(this.cmbShortAddress_SelectedIndexChanged);

            ReNew_ShortAddress(0);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            menuItem3.Enabled = false;

            navigationForm = new NavigationForm();
            navigationForm.Owner = this;
            findForm = new FindForm();
            findForm.Owner = this;

            ShortAddress = new string[0, 0];
            aboutForm = new AboutForm();

            if (moduleBQ.GetLastError != null)
            {
                MessageBox.Show(moduleBQ.GetLastError, "Bible Quote");
            }

            string[] s1 = moduleBQ.SetBibleName("BibleShortName");
            int i = 0;
            foreach (string s in s1)
            {
                moduleBQ.BibleShortName[i] = s;
                i++;
            }

            string[] s2 = moduleBQ.SetBibleName("BibleName");
            i = 0;
            foreach (string s in s2)
            {
                moduleBQ.BibleFullName[i] = s;
                i++;
            }

            string[] s3 = moduleBQ.SetBiblePath();
            i = 0;
            foreach (string s in s3)
            {
                moduleBQ.BiblePathName[i] = s;
                i++;
            }

            DirectoryInfo directory = new DirectoryInfo(moduleBQ.Path);
            FileInfo[] startFiles = directory.GetFiles("start.html");
            if (startFiles.Length == 0)
            {
                FileInfo start = new FileInfo(moduleBQ.Path + "\\start.html");
                using (StreamWriter sw = start.CreateText())
                {
                    sw.WriteLine("<html>");
                    sw.WriteLine("<head>");
                    sw.WriteLine("</head>");
                    sw.WriteLine("<body>");
                    sw.WriteLine("</body>");
                    sw.WriteLine("</html>");
                    sw.Close();
                }
            }

            ReNew_wbAvailable();
        }

        public void Trial()
        {
            DateTime date = DateTime.Now;
            DateTime trialEnd = new DateTime(2008, 7, 1);
            if (DateTime.Compare(date, trialEnd) > 0)
            {
                MessageBox.Show("Данная версия программы является тестовой, время действия программы истекло. На сайте bible-software.example/software вы можете найти полную версию программы.", "Bible Quote");
                Application.Exit();
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            navigationForm.Visible = true;
        }

        private void wbAvailable_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void wbAvailable_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (e.Url != null)
            {
                if (e.Url.ToString().IndexOf("books") > 0)
                {
                    string text = e.Url.ToString();
                    text = text.Substring(text.IndexOf("books") + "books".Length + 1);
                    numBooks = Convert.ToInt32(text);
                    tabControl1.SelectedIndex = 1;
                    ReNew_webBrowser1();
                    ReNew_wbAvailable();
                }
            }
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (e.Url != null)
            {
                if (e.Url.ToString().IndexOf("bible") > 0)
                {
                    string text = e.Url.ToString();
                    text = text.Substring(text.IndexOf("bible") + "bible".Length + 1);
                    numBible = Convert.ToInt32(text);
                    currentChapter = 1;
                    currentVerse = 1;
                    tabControl1.SelectedIndex = 2;
                    ReNew_wbBible(0);
                    webBrowser1.Stop();
                    ReNew_webBrowser1();
                }

                if (e.Url.AbsoluteUri != "about:blank")
                {
                    history.Add(numBooks + "|" + numBible + "|" + currentChapter + "|1|");
                    position = history.Count - 1;
                    tbbForward.Enabled = false;
                }
            }
        }

        public void ReNew_wbAvailable()
        {
            int i = 0;
            wbAvailable.Stop();
            StringBuilder htmlBuilder = new StringBuilder();
            htmlBuilder.Append("<html>");
            htmlBuilder.Append("<body>");
            htmlBuilder.Append("<p>Внимание, это предварительная тестовая версия! Следите за обновлениями на сайте http://bible-software.example/software/</p>");
            for (i = 0; i < moduleBQ.CountBooks; i++)
            {
                htmlBuilder.Append("<a href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?books=" + i.ToString() + "'");
                htmlBuilder.Append(">" + moduleBQ.BibleFullName[i] + "</a><br><br>");
            }
            htmlBuilder.Append("</body></html>");
            wbAvailable.Parent = tabControl1.Parent;
            wbAvailable.BringToFront();
            wbAvailable.DocumentText = htmlBuilder.ToString();
        }

        public void ReNew_webBrowser1()
        {
            int count = 0;
            StringBuilder htmlBuilder = new StringBuilder("");
            htmlBuilder.Append("<html>");
            htmlBuilder.Append("<body><table border='0' width='100%'>");
            moduleParse.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI";
            moduleParse.ExecuteParse();
            string[] shortNames = moduleParse.GetAllValue("ShortName");
            foreach (string shortName in shortNames)
            {
                count++;
                if (count == 1) htmlBuilder.Append("<tr>");
                htmlBuilder.Append("<td><a href=\"file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?bible=" + count.ToString() + "\"");
                string[] nameParts = shortName.Split(new char[] { ' ' });
                htmlBuilder.Append(">" + nameParts[1] + "</a></td>");
                if (count % 4 == 0) htmlBuilder.Append("</tr><tr>");
                htmlBuilder.Append("  ");
            }
            htmlBuilder.Append("</table></body></html>");
            wbAvailable.SendToBack();
            webBrowser1.Parent = tabControl1.Parent;
            webBrowser1.BringToFront();
            webBrowser1.DocumentText = htmlBuilder.ToString();
            menuItem3.Enabled = true;
            toolBarButton2.Enabled = true;
            isChangeBook = true;
        }
        #endregion

        #region Strongs
        public string ShowStrong(string text)
        {
            Strongs hst = new Strongs();
            return strong(hst.ShowTag(text, showStrong));
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region toolBar
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            string path = "", text = "";
            FindText findText = new FindText();
            string[] value = null;

            if (e.Button == toolBarButton1)
            {
                lstBookmarks.Items.Clear();

                foreach (string s in bookmarksView)
                {
                    lstBookmarks.Items.Add(s);
                }

                tabPage4.Text = "Закладки";
                tabControl1.SelectedIndex = 3;
            }

            if (e.Button == toolBarButton2)
            {
                waitForm.Left = 53;
                waitForm.Width = 150;
                waitForm.label1.Left = 10;
                waitForm.label1.Width = 135;
                waitForm.label1.Text = "Пожалуйста, ждите...";
                waitForm.Visible = true;
                waitForm.Update();
                findForm.Visible = true;
                findForm.LoadCurrentBible();
                goBack = false;
                tabControl1.SelectedIndex = 2;
                waitForm.Visible = false;
            }

            if (e.Button == toolBarButton3)
            {
                SetStrongShow();
            }

            if (e.Button == tbbBack)
            {
                position--;
                value = history[position].Split(new char[] { '|' });

                moduleParse.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(value[0])] + "\\BIBLEQT.INI";
                moduleParse.ExecuteParse();
                path = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(value[0])] + "\\" + moduleParse.GetValue("PathName", Convert.ToInt32(value[1])).Trim();
                text = findText.QuickFindByText(value[2] + ": 1-500", path);

                numBooks = Convert.ToInt32(value[0]);
                numBible = Convert.ToInt32(value[1]);
                currentChapter = Convert.ToInt32(value[2]);
                currentVerse = Convert.ToInt32(value[3]);

                text = CreateText(ShowStrong(text), moduleParse.GetAllValue("VerseSign")[0].Trim(), Convert.ToInt32(value[0]), Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), true);
                VerseFocused(text, value[3], false);

                if (boolParallelBible)
                {
                    ShowParallelBible(numParallelBible, Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
                }
                if (boolCommentaries)
                {
                    ShowCommentaries(numCommentary, Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
                }

                AddressStringWrite(Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
            }

            if (e.Button == tbbForward)
            {
                position++;
                value = history[position].Split(new char[] { '|' });

                moduleParse.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(value[0])] + "\\BIBLEQT.INI";
                moduleParse.ExecuteParse();
                path = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(value[0])] + "\\" + moduleParse.GetValue("PathName", Convert.ToInt32(value[1])).Trim();
                text = findText.QuickFindByText(value[2] + ": 1-500", path);

                numBooks = Convert.ToInt32(value[0]);
                numBible = Convert.ToInt32(value[1]);
                currentChapter = Convert.ToInt32(value[2]);
                currentVerse = Convert.ToInt32(value[3]);

                text = CreateText(ShowStrong(text), moduleParse.GetAllValue("VerseSign")[0].Trim(), Convert.ToInt32(value[0]), Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), true);
                VerseFocused(text, value[3], false);

                if (boolParallelBible)
                {
                    ShowParallelBible(numParallelBible, Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
                }
                if (boolCommentaries)
                {
                    ShowCommentaries(numCommentary, Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
                }

                AddressStringWrite(Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
            }

            if (position == 0) tbbBack.Enabled = false; else tbbBack.Enabled = true;
            if (position + 1 == history.Count) tbbForward.Enabled = false; else tbbForward.Enabled = true;
        }

        public void tbbForwardBlock()
        {
            tbbForward.Enabled = false;
        }
        #endregion

        #region mainMenu
        private void menuItem5_Click_1(object sender, EventArgs e)
        {
            SetStrongShow();
        }

        private void SetStrongShow()
        {
            if (numBible != 0)
            {
                menuItem5.Checked = !menuItem5.Checked;
                showStrong = menuItem5.Checked;
                toolBarButton3.Pushed = !toolBarButton3.Pushed;

                FindText findText = new FindText();
                findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + moduleParse.GetValue("PathName", numBible).Trim();
                string text = findText.QuickFindByText(Convert.ToString(currentChapter) + ": 1-500");
                text = CreateText(ShowStrong(text), moduleParse.GetAllValue("VerseSign")[0].Trim(), numBooks, numBible, currentChapter, true);
                VerseFocused(text, currentVerse.ToString(), false);

                if (boolParallelBible)
                {
                    ShowParallelBible(numParallelBible, numBible, currentChapter, currentVerse);
                }
                if (boolCommentaries)
                {
                    ShowCommentaries(numCommentary, numBible, currentChapter, currentVerse);
                }
            }
            else
            {
                MessageBox.Show("Текст не выбран", "Bible Quote");
            }
        }

        public void ReNew_wbBible(int i)
        {
            currentChapter += i;
            if (currentChapter < 1)
            {
                currentChapter = 1;
            }
            if (currentChapter > Convert.ToInt32(moduleParse.GetValue("ChapterQty", numBible)))
            {
                currentChapter = Convert.ToInt32(moduleParse.GetValue("ChapterQty", numBible));
            }

            btNavigation.Visible = false;
            string[] pathNames = moduleParse.GetAllValue("PathName");
            string pathName = pathNames[numBible - 1];

            FindText findText = new FindText();
            findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + pathName.Trim();
            string text = findText.QuickFindByText(Convert.ToString(currentChapter) + ": 1-500");
            text = CreateText(ShowStrong(text), moduleParse.GetAllValue("VerseSign")[0].Trim(), numBooks, numBible, currentChapter, true);
            VerseFocused(text, currentVerse.ToString(), false);

            if (boolParallelBible)
            {
                ShowParallelBible(numParallelBible, numBible, currentChapter, 1);
            }
            if (boolCommentaries)
            {
                ShowCommentaries(numCommentary, numBible, currentChapter, 1);
            }

            menuItem5.Enabled = true;
            string[] shortName = moduleParse.GetValue("ShortName", numBible).Split(new char[] { ' ' });
            AddressString = shortName[1] + " " + Convert.ToString(currentChapter) + ":1";
            btNavigation.Visible = true;
            btNavigation.Text = AddressString;
            wbAvailable.SendToBack();
            webBrowser1.SendToBack();
            wbBible.Parent = tabControl1.Parent;
            wbBible.BringToFront();
        }

        private string strong(string text)
        {
            return text.Replace("strong_tag", "file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?strong_tag");
        }

        /// <summary>
        /// Обрабатывает событие перехода на веб страницу.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        /// <param name="e">Данные, которые связаны с событием.</param>
        private void wbBible_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (e.Url != null && e.Url.AbsoluteUri != "about:blank")
            {
                string text;

                if (e.Url.ToString().IndexOf("strong_tag") > 0)
                {
                    text = e.Url.ToString();
                    text = text.Substring(text.IndexOf("strong_tag") + "strong_tag".Length + 1);
                    numStrong = Convert.ToInt32(text);
                    tabPage4.Text = "Лекс. Стронга";
                    tabControl1.SelectedIndex = 3;
                    ReNew_Strong();
                    wbBible.Stop();
                }

                if (e.Url.ToString().IndexOf("EB") > 0)
                {
                    text = e.Url.ToString();
                    text = text.Substring(text.IndexOf("EB") + "EB".Length + 1);
                    numLine = Convert.ToInt32(text);
                    tabPage4.Text = "Заметки";
                    tabControl1.SelectedIndex = 3;
                    currentVerse = numLine;
                    wbBible.Stop();
                }

                if (e.Url.ToString().IndexOf("BM") > 0)
                {
                    text = e.Url.ToString();
                    text = text.Substring(text.IndexOf("BM") + "BM".Length + 1);
                    bookmarks.Add(numBooks + "|" + numBible + "|" + currentChapter + "|" + text + "|");

                    string[] bookmark = bookmarks[bookmarks.Count - 1].Split(new char[] { '|' });
                    moduleParse.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(bookmark[0])] + "\\BIBLEQT.INI";
                    moduleParse.ExecuteParse();
                    string[] shortName = moduleParse.GetValue("ShortName", numBible).Split(new char[] { ' ' });
                    bookmarksView.Add(moduleBQ.BiblePathName[Convert.ToInt32(bookmark[0])] + " " + shortName[1] + bookmark[2] + ":" + bookmark[3]);

                    lstBookmarks.Items.Clear();
                    foreach (string s in bookmarksView)
                    {
                        lstBookmarks.Items.Add(s);
                    }

                    tabPage4.Text = "Закладки";
                    tabControl1.SelectedIndex = 3;
                    currentVerse = Convert.ToInt32(text);
                    wbBible.Stop();
                }

                if (e.Url.ToString().IndexOf("Verse") > 0)
                {
                    text = e.Url.ToString();
                    text = text.Substring(text.IndexOf("Verse") + "Verse".Length + 1);
                    numLine = Convert.ToInt32(text);
                    tabPage4.Text = "Парал. места";
                    tabControl1.SelectedIndex = 3;

                    waitForm.Left = 35;
                    waitForm.Width = 180;
                    waitForm.label1.Left = 7;
                    waitForm.label1.Width = 170;
                    waitForm.label1.Text = "Выбор параллельных мест...";
                    waitForm.Visible = true;
                    waitForm.Update();

                    currentVerse = numLine;

                    smartParse.FullPath = moduleBQ.Path + "\\Tsk\\";
                    smartParse.FileXML = moduleBQ.Path + "\\TSK.xml";
                    addressParse.Address = smartParse.QuickExecute(moduleParse.GetValue("FullName", numBible).Trim(), currentChapter, currentVerse);

                    string pathName = "";
                    FindText findText = new FindText();
                    string parallelPlaces = "";

                    foreach (AddressClass.AddressParser.AddressValue address in addressParse.items)
                    {
                        if (address.book != null)
                        {
                            pathName = moduleParse.GetValue("PathName", moduleParse.FindIndexByValue(address.book));
                            findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + pathName.Trim();

                            if (address.verse2 == "")
                            {
                                parallelPlaces = parallelPlaces + "<sup>" + address.book + '\u0001' + address.chapter + " : </sup>" + findText.QuickFindByText(address.chapter + ": " + address.verse1) + "<br><br>";
                            }
                            else
                            {
                                parallelPlaces = parallelPlaces + "<sup>" + address.book + '\u0001' + address.chapter + " : </sup>" + findText.QuickFindByText(address.chapter + ": " + address.verse1 + "-" + address.verse2) + "<br><br>";
                            }
                        }
                    }

                    wbBible.Stop();

                    string strongNumbers = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "StrongNumbers");
                    if (strongNumbers == "N" || strongNumbers == null)
                    {
                        wbTSK.DocumentText = "<html><body>" + parallelPlaces + "</body></html>";
                    }
                    else
                    {
                        Strongs strongs = new Strongs();
                        wbTSK.DocumentText = strong(strongs.ShowTag("<html><body>" + parallelPlaces + "</body></html>", false));
                    }

                    waitForm.Visible = false;
                }

                if (e.Url.ToString().IndexOf("ancor") <= 0)
                {
                    FindText findText = new FindText();
                    findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + moduleParse.GetValue("PathName", numBible).Trim();
                    string chapterText = findText.QuickFindByText(Convert.ToString(currentChapter) + ": 1-500");
                    chapterText = CreateText(ShowStrong(chapterText), moduleParse.GetAllValue("VerseSign")[0].Trim(), numBooks, numBible, currentChapter, true);
                    VerseFocused(chapterText, currentVerse.ToString(), false);
                }
            }
        }

        private void ReNew_Strong()
        {
            Strongs strongs = new Strongs();
            string strongNumbers = moduleParse.GetAllValue("StrongNumbers")[0].Trim();
            string strongsDirectory = "";
            try
            {
                if (strongNumbers == "Y")
                {
                    try
                    {
                        strongsDirectory = moduleParse.GetAllValue("StrongsDirectory")[0].Trim();
                    }
                    catch (IndexOutOfRangeException)
                    {
                        if (strongsDirectory == "")
                        {
                            strongsDirectory = "Strongs";
                        }
                    }

                    if (numBible > 39)
                    {
                        strongs.FileName = moduleBQ.Path + "\\" + strongsDirectory + "\\Greek.htm";
                        strongs.FileNameIDX = moduleBQ.Path + "\\" + strongsDirectory + "\\Greek.idx";
                    }
                    else
                    {
                        strongs.FileName = moduleBQ.Path + "\\" + strongsDirectory + "\\Hebrew.htm";
                        strongs.FileNameIDX = moduleBQ.Path + "\\" + strongsDirectory + "\\Hebrew.idx";
                    }
                }

                string text = strongs.FindWord(numStrong.ToString());
                text = "<html><body>" + text + "</body></html>";
                webBrowser2.DocumentText = text;
            }
            catch
            {
                MessageBox.Show("Словарь не найден", "Bible Quote");
            }
        }
        #endregion

        #region navigationTop
        private void btNavigation_Click(object sender, EventArgs e)
        {
            navigationForm.Visible = true;
            navigationForm.LoadCurrentBible();
        }
        #endregion

        #region text
        public string CreateText(string text, string verseSign, int numBooks, int currentBible, int currentChapter, bool flag)
        {
            bool hasMemos = false;

            if (flag)
            {
                foreach (string memo in memos)
                {
                    string[] memoParts = memo.Split(new char[] { '|' });
                    if (memoParts[0] != "")
                    {
                        if (Convert.ToInt32(memoParts[0]) == numBooks && Convert.ToInt32(memoParts[1]) == currentBible && Convert.ToInt32(memoParts[2]) == currentChapter)
                        {
                            hasMemos = true;
                            break;
                        }
                    }
                }
            }

            text = text.Replace(verseSign, "\0" + verseSign);

            string commentEnd = "'> Написать комментарий </a>";
            string commentLink = "<a href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?EB=";
            string bookmarkEnd = "'> Поставить закладку </a>";
            string bookmarkLink = "<a href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?BM=";
            string verseLink = "file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?Verse=";
            string menuBegin = "<span><a href=\"javascript:openHideMenu('menu";
            string menuMiddle = "');\">";
            string menuEnd = "</a><span id=\"menu";
            string menuClass = "\" class=\"ClassMenu\">";

            string[] verses = text.Split('\0');
            int verse = Convert.ToInt32(verses[1].Substring(verseSign.Length, 1));
            string result = verses[0];

            for (int i = 1; i < verses.Length; i++, verse++)
            {
                int digits = 0;
                if (verse < 10) digits = 1;
                else if (verse < 100) digits = 2;
                else if (verse < 1000) digits = 3;

                result = result + "<A name='ancor" + verse + "'>" + verseSign + menuBegin + verse + menuMiddle + verse + menuEnd + verse + menuClass +
                    "<div><a href='" + verseLink + verse + "'>Открыть параллельные места</a></div><div>" +
                    commentLink + verse + commentEnd + "</div><div>" + bookmarkLink + verse + bookmarkEnd + "</div></span>";
                result = result + "</span>" + verses[i].Substring(verseSign.Length + digits) + "</A>";

                if (flag && hasMemos)
                {
                    foreach (string memo in memos)
                    {
                        if (memo != "")
                        {
                            string memoKey = memo.Substring(0, memo.LastIndexOf("|"));
                            if (memoKey == numBooks + "|" + currentBible + "|" + currentChapter + "|" + verse)
                            {
                                string memoText = memo.Substring(memo.LastIndexOf("|") + 1, memo.Length - (memo.LastIndexOf("|") + 1));
                                result = result + " <font color=FF0000>" + memoText + "</font>";
                            }
                        }
                    }
                }
            }

            result = "<html><head><meta http-equiv=\"Content-Type\"content=\"text/html; charset=UTF-8\"/><script type=\"text/javascript\">function closeHideMenu() {\r\n                var content = document.getElementsByTagName(\"span\");var i = 0;\t\t\r\n                while ( i < content.length)\r\n                {\r\n                    var element = content.item(i);\r\n\t\t\r\n\r\n                    if (element[\"id\"].substring(0, 4) == 'menu')\r\n                    {\r\n                        element.style.display = \"none\";\r\n                    }\r\n\t\t\t        i=i+1;\r\n                }\r\n          }function openHideMenu(text) {\t\t\t\t\r\n                var content = document.getElementById(text);\r\n                if (content.style.display == \"none\")\r\n                {\r\n                   content.style.display = \"block\";\r\n                }\r\n                else\r\n                {\r\n                   content.style.display = \"none\";\r\n                }\r\n          }</script>\r\n     <style type=\"text/css\">.ClassMenu {\r\n                margin-top: 4px; \r\n                position: absolute; \r\n                display: none;\r\n                background-color: #FFFFFF;\r\n                border: 1px solid black;\r\n          }\r\n          \r\n          .changeFolderLink {\r\n                border: 1px solid rgb(204, 204, 204); \r\n                background-color: rgb(236, 236, 236); \r\n                float: right; \r\n                width: 130px;\r\n          }\r\n     </style>\r\n</head><body onload=\"closeHideMenu()\">" + result + "</body></html>";
            return result;
        }

        public string CreateText_(string text, string verseSign, int numBooks, int currentBible, int currentChapter, bool flag)
        {
            bool hasMemos = false;

            if (flag)
            {
                foreach (string memo in memos)
                {
                    string[] memoParts = memo.Split(new char[] { '|' });
                    if (memoParts[0] != "")
                    {
                        if (Convert.ToInt32(memoParts[0]) == numBooks && Convert.ToInt32(memoParts[1]) == currentBible && Convert.ToInt32(memoParts[2]) == currentChapter)
                        {
                            hasMemos = true;
                            break;
                        }
                    }
                }
            }

            text = text.Replace(verseSign, "\0" + verseSign);

            string commentEnd = "'><img src='file://" + moduleBQ.Path + "\\images\\documentedit.gif' alt='View or add comment'></a>";
            string commentLink = "<a disabled href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?EB=";
            string bookmarkEnd = "'><img src='file://" + moduleBQ.Path + "\\images\\bookmark.gif' alt='Add bookmark'></a><br>";
            string bookmarkLink = "<a disabled href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?BM=";
            string verseLink = "file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?Verse=";

            string[] verses = text.Split('\0');
            int verse = Convert.ToInt32(verses[1].Substring(verseSign.Length, 1));
            string result = verses[0];

            for (int i = 1; i < verses.Length; i++, verse++)
            {
                int digits = 0;
                if (verse < 10) digits = 1;
                else if (verse < 100) digits = 2;
                else if (verse < 1000) digits = 3;

                result = result + verseSign + "<A name='ancor" + verse + "'><a href='" + verseLink + verse + "'>" + verse + "</a></A>";
                result += verses[i].Substring(verseSign.Length + digits);

                if (flag && hasMemos)
                {
                    foreach (string memo in memos)
                    {
                        if (memo != "")
                        {
                            string memoKey = memo.Substring(0, memo.LastIndexOf("|"));
                            if (memoKey == numBooks + "|" + currentBible + "|" + currentChapter + "|" + verse)
                            {
                                string memoText = memo.Substring(memo.LastIndexOf("|") + 1, memo.Length - (memo.LastIndexOf("|") + 1));
                                result = result + " <font color=FF0000>" + memoText + "</font>";
                            }
                        }
                    }
                }

                result = result + commentLink + verse + commentEnd + bookmarkLink + verse + bookmarkEnd;
            }

            result = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" /></head><body>" + result + "</body></html>";
            return result;
        }

        public string[] CreateParallelText_(string text, string verseSign, int numBooks, int currentBible, int currentChapter, bool flag)
        {
            bool hasMemos = false;

            if (flag)
            {
                foreach (string memo in memos)
                {
                    string[] memoParts = memo.Split(new char[] { '|' });
                    if (memoParts[0] != "")
                    {
                        if (Convert.ToInt32(memoParts[0]) == numBooks && Convert.ToInt32(memoParts[1]) == currentBible && Convert.ToInt32(memoParts[2]) == currentChapter)
                        {
                            hasMemos = true;
                            break;
                        }
                    }
                }
            }

            text = text.Replace(verseSign, "\0" + verseSign);

            string commentEnd = "'><img src='file://" + moduleBQ.Path + "\\images\\documentedit.gif' alt='View or add comment'></a>";
            string commentLink = "<a disabled href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?EB=";
            string bookmarkEnd = "'><img src='file://" + moduleBQ.Path + "\\images\\bookmark.gif' alt='Add bookmark'></a><br>";
            string bookmarkLink = "<a disabled href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?BM=";
            string verseLink = "file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?Verse=";

            string[] verses = text.Split('\0');
            int verse = Convert.ToInt32(verses[1].Substring(verseSign.Length, 1));

            for (int i = 1; i < verses.Length; i++, verse++)
            {
                string result = "";
                int digits = 0;
                if (verse < 10) digits = 1;
                else if (verse < 100) digits = 2;
                else if (verse < 1000) digits = 3;

                result = result + verseSign + "<A name='ancor" + verse + "'><a disabled href='" + verseLink + verse + "'>" + verse + "</a></A>";
                result += verses[i].Substring(verseSign.Length + digits);

                if (flag && hasMemos)
                {
                    foreach (string memo in memos)
                    {
                        if (memo != "")
                        {
                            string memoKey = memo.Substring(0, memo.LastIndexOf("|"));
                            if (memoKey == numBooks + "|" + currentBible + "|" + currentChapter + "|" + verse)
                            {
                                string memoText = memo.Substring(memo.LastIndexOf("|") + 1, memo.Length - (memo.LastIndexOf("|") + 1));
                                result = result + " <font color=FF0000>" + memoText + "</font>";
                            }
                        }
                    }
                }

                result = result + commentLink + verse + commentEnd + bookmarkLink + verse + bookmarkEnd;
                verses[i] = result;
            }

            return verses;
        }

        public string[] CreateParallelText(string text, string verseSign, int numBooks, int currentBible, int currentChapter, bool flag)
        {
            bool hasMemos = false;

            if (flag)
            {
                foreach (string memo in memos)
                {
                    string[] memoParts = memo.Split(new char[] { '|' });
                    if (memoParts[0] != "")
                    {
                        if (Convert.ToInt32(memoParts[0]) == numBooks && Convert.ToInt32(memoParts[1]) == currentBible && Convert.ToInt32(memoParts[2]) == currentChapter)
                        {
                            hasMemos = true;
                            break;
                        }
                    }
                }
            }

            text = text.Replace(verseSign, "\0" + verseSign);

            string commentEnd = "'> Написать комментарий </a>";
            string commentLink = "<a href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?EB=";
            string bookmarkEnd = "'> Поставить закладку </a>";
            string bookmarkLink = "<a href='file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?BM=";
            string verseLink = "file://" + moduleBQ.Path.Replace("\\", "/") + "/start.html?Verse=";
            string menuBegin = "<span><a href=\"javascript:openHideMenu('menu";
            string menuMiddle = "');\">";
            string menuEnd = "</a><span id=\"menu";
            string menuClass = "\" class=\"ClassMenu\">";

            string[] verses = text.Split('\0');
            int verse = Convert.ToInt32(verses[1].Substring(verseSign.Length, 1));

            for (int i = 1; i < verses.Length; i++, verse++)
            {
                string result = "";
                int digits = 0;
                if (verse < 10) digits = 1;
                else if (verse < 100) digits = 2;
                else if (verse < 1000) digits = 3;

                result = "<A name='ancor" + verse + "'>" + verseSign + menuBegin + verse + menuMiddle + verse + menuEnd + verse + menuClass +
                    "<div><a href='" + verseLink + verse + "'>Открыть параллельные места</a></div><div>" +
                    commentLink + verse + commentEnd + "</div><div>" + bookmarkLink + verse + bookmarkEnd + "</div></span>";
                result = result + "</span>" + verses[i].Substring(verseSign.Length + digits) + "</A>";

                if (flag && hasMemos)
                {
                    foreach (string memo in memos)
                    {
                        if (memo != "")
                        {
                            string memoKey = memo.Substring(0, memo.LastIndexOf("|"));
                            if (memoKey == numBooks + "|" + currentBible + "|" + currentChapter + "|" + verse)
                            {
                                string memoText = memo.Substring(memo.LastIndexOf("|") + 1, memo.Length - (memo.LastIndexOf("|") + 1));
                                result = result + " <font color=FF0000>" + memoText + "</font>";
                            }
                        }
                    }
                }

                verses[i] = result;
            }

            return verses;
        }

        public string[] CreateParallelText2(string text, string verseSign)
        {
            text = text.Replace(verseSign, "\0" + verseSign);
            return text.Split('\0');
        }

        public void AddressStringWrite(int currentBible, int currentChapter, int currentVerse)
        {
            string[] shortName = moduleParse.GetValue("ShortName", currentBible).Split(new char[] { ' ' });
            AddressString = shortName[1] + " " + currentChapter.ToString() + ":" + currentVerse.ToString();
            btNavigation.Text = AddressString;
        }

        private void HideAll()
        {
            foreach (Control c in tabPage4.Controls)
            {
                if (c is Panel)
                {
                    c.Visible = false;
                }
            }
        }
        #endregion

        #region navigation
        private void btNavigationDown_Click(object sender, EventArgs e)
        {
            currentVerse = 1;
            ReNew_wbBible(-1);
            history.Add(numBooks + "|" + numBible + "|" + currentChapter + "|" + currentVerse + "|");
            position = history.Count - 1;
            tbbForward.Enabled = false;
        }

        private void btNavigationUp_Click(object sender, EventArgs e)
        {
            currentVerse = 1;
            ReNew_wbBible(1);
            history.Add(numBooks + "|" + numBible + "|" + currentChapter + "|" + currentVerse + "|");
            position = history.Count - 1;
            tbbForward.Enabled = false;
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            waitForm.Left = 53;
            waitForm.Width = 150;
            waitForm.label1.Left = 10;
            waitForm.label1.Width = 135;
            waitForm.label1.Text = "Пожалуйста, ждите...";
            waitForm.Visible = true;
            waitForm.Update();
            findForm.Visible = true;
            findForm.LoadCurrentBible();
            goBack = false;
            tabControl1.SelectedIndex = 2;
            waitForm.Visible = false;
        }

        private void cmbShortAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i <= ShortAddress.GetUpperBound(0); i++)
            {
                if (cmbShortAddress.SelectedIndex == i)
                {
                    ReNew_ShortAddress(i);
                }
            }
        }

        private void ReNew_ShortAddress(int i)
        {
            string pathName = moduleParse.GetValue("PathName", moduleParse.FindIndexByValue(ShortAddress[i, 0]));
            FindText findText = new FindText();
            findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + pathName.Trim();
            try
            {
                string strongNumbers = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "StrongNumbers");
                if (strongNumbers == "N" || strongNumbers == null)
                {
                    wbBible.DocumentText = findText.QuickFindByText(ShortAddress[i, 1] + ShortAddress[i, 2]);
                }
                else
                {
                    Strongs strongs = new Strongs();
                    wbBible.DocumentText = strong(strongs.ShowTag(findText.QuickFindByText(ShortAddress[i, 1] + ShortAddress[i, 2]), false));
                }

                string[] shortName = moduleParse.GetValue("ShortName", moduleParse.FindIndexByValue(ShortAddress[i, 0])).Split(new char[] { ' ' });
                if (ShortAddress[i, 2] != ": 1-500")
                {
                    AddressString = shortName[1] + ShortAddress[i, 1] + ShortAddress[i, 2];
                }
                else
                {
                    ShortAddress[i, 2] = ":1";
                    AddressString = shortName[1] + ShortAddress[i, 1] + ShortAddress[i, 2];
                    ShortAddress[i, 2] = ": 1-500";
                }

                btNavigation.Visible = true;
                btNavigation.Text = AddressString;
                currentChapter = Convert.ToInt32(ShortAddress[i, 1]);
                numBible = moduleParse.FindIndexByValue(ShortAddress[i, 0]);
            }
            catch
            {
                MessageBox.Show("Не корректный адрес", "Bible Quote");
            }
        }
        #endregion

        #region Memos
        private void button1_Click(object sender, EventArgs e)
        {
            memosText = textBox1.Text.Replace("\r\n", " ");
            memosText = memosText.Replace("|", " ");

            if (memosText != "")
            {
                memos.Add(numBooks + "|" + numBible + "|" + currentChapter + "|" + numLine + "|" + memosText);
            }
            else
            {
                int index = 0;
                foreach (string memo in memos)
                {
                    if (memo.Substring(0, memo.LastIndexOf("|")) == numBooks + "|" + numBible + "|" + currentChapter + "|" + currentVerse)
                    {
                        memos.RemoveAt(index);
                        break;
                    }
                    index++;
                }
            }

            FindText findText = new FindText();
            moduleParse.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI";
            moduleParse.ExecuteParse();

            string path = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + moduleParse.GetValue("PathName", numBible).Trim();
            string text = findText.QuickFindByText(currentChapter.ToString() + ": 1-500", path);

            if (!boolParallelBible)
            {
                text = CreateText(ShowStrong(text), moduleParse.GetAllValue("VerseSign")[0].Trim(), numBooks, numBible, currentChapter, true);
                VerseFocused(text, numLine.ToString(), false);
            }
            else
            {
                ShowParallelBible(numParallelBible, numBible, currentChapter, currentVerse);
            }

            textBox1.Text = "";
            AddressStringWrite(numBible, currentChapter, numLine);
            tabControl1.SelectedIndex = 2;
        }
        #endregion

        #region bookmarks
        private void menuItem11_Click(object sender, EventArgs e)
        {
            lstBookmarks.Items.Clear();

            foreach (string s in bookmarksView)
            {
                lstBookmarks.Items.Add(s);
            }

            tabPage4.Text = "Закладки";
            tabControl1.SelectedIndex = 3;
        }

        private void lstBookmarks_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btGoToBookmark_Click(object sender, EventArgs e)
        {
            if (lstBookmarks.SelectedIndex < 0) return;
            FindText findText = new FindText();
            string[] value = bookmarks[lstBookmarks.SelectedIndex].Split(new char[] { '|' });

            moduleParse.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(value[0])] + "\\BIBLEQT.INI";
            moduleParse.ExecuteParse();

            string path = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[Convert.ToInt32(value[0])] + "\\" + moduleParse.GetValue("PathName", Convert.ToInt32(value[1])).Trim();
            string chapterText = findText.QuickFindByText(value[2] + ": 1-500", path);

            numBooks = Convert.ToInt32(value[0]);
            numBible = Convert.ToInt32(value[1]);
            currentChapter = Convert.ToInt32(value[2]);
            currentVerse = Convert.ToInt32(value[3]);

            if (!boolParallelBible)
            {
                chapterText = CreateText(ShowStrong(chapterText), moduleParse.GetAllValue("VerseSign")[0].Trim(), Convert.ToInt32(value[0]), Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), true);
                VerseFocused(chapterText, value[3], false);
            }
            else
            {
                ShowParallelBible(numParallelBible, Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
            }

            if (boolCommentaries)
            {
                ShowCommentaries(numCommentary, Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
            }
            AddressStringWrite(Convert.ToInt32(value[1]), Convert.ToInt32(value[2]), Convert.ToInt32(value[3]));
            tabControl1.SelectedIndex = 2;

            history.Add(numBooks + "|" + numBible + "|" + currentChapter + "|" + currentVerse + "|");
            position = history.Count - 1;
            tbbForward.Enabled = false;
        }

        private void btDeleteBookmark_Click(object sender, EventArgs e)
        {
            if (lstBookmarks.SelectedIndex < 0) return;
            bookmarks.RemoveAt(lstBookmarks.SelectedIndex);
            bookmarksView.RemoveAt(lstBookmarks.SelectedIndex);
            lstBookmarks.Items.Clear();

            foreach (string s in bookmarksView)
            {
                lstBookmarks.Items.Add(s);
            }
        }
        #endregion

        #region Dictionaries
        private void menuItem4_Click(object sender, EventArgs e)
        {
            DirectoryInfo directory = new DirectoryInfo(moduleBQ.Path + "\\Dictionaries\\");
            dictionaries = directory.GetFiles("*.idx");
            cmbDictionaries.Items.Clear();
            lstDictionaries.Items.Clear();
            dictList.Clear();
            dictionaryNum = 0;

            foreach (FileInfo file in dictionaries)
            {
                using (StreamReader reader = new StreamReader(file.FullName, Encoding.GetEncoding(1251)))
                {
                    cmbDictionaries.Items.Add(reader.ReadLine());
                }
                cmbDictionaries.Text = cmbDictionaries.Items[0].ToString();
            }

            using (StreamReader reader = new StreamReader(dictionaries[0].FullName, Encoding.GetEncoding(1251)))
            {
                string word = null;
                string offset = null;
                int count = 0;
                reader.ReadLine();
                while ((word = reader.ReadLine()) != null)
                {
                    offset = reader.ReadLine();
                    lstDictionaries.Items.Add(new Dictionary(word, Convert.ToInt32(offset)));
                    dictList.Add(lstDictionaries.Items[count].ToString());
                    count++;
                }
            }

            tabPage4.Text = "Словари";
            tabControl1.SelectedIndex = 3;
        }

        private void cmbDictionaries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dictionaryNum != cmbDictionaries.SelectedIndex)
            {
                cmbDictionaries.Text = cmbDictionaries.Items[cmbDictionaries.SelectedIndex].ToString();
                lstDictionaries.Items.Clear();
                dictList.Clear();

                using (StreamReader reader = new StreamReader(dictionaries[cmbDictionaries.SelectedIndex].FullName, Encoding.GetEncoding(1251)))
                {
                    string word = null;
                    string offset = null;
                    int count = 0;
                    reader.ReadLine();
                    lstDictionaries.BeginUpdate();
                    while ((word = reader.ReadLine()) != null)
                    {
                        offset = reader.ReadLine();
                        lstDictionaries.Items.Add(new Dictionary(word, Convert.ToInt32(offset)));
                        dictList.Add(lstDictionaries.Items[count].ToString());
                        count++;
                    }
                    lstDictionaries.EndUpdate();
                }

                dictionaryNum = cmbDictionaries.SelectedIndex;
            }
        }

        private void lstDictionaries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDictionaries.SelectedItem == null) return;

            Dictionary current = (Dictionary)lstDictionaries.SelectedItem;
            Dictionary next = new Dictionary("", 0);

            if (lstDictionaries.SelectedIndex < lstDictionaries.Items.Count - 1)
            {
                next = (Dictionary)lstDictionaries.Items[lstDictionaries.SelectedIndex + 1];
            }

            string dictName = dictionaries[dictionaryNum].Name.Substring(0, dictionaries[dictionaryNum].Name.IndexOf("."));
            string text = "";

            FileStream fs = new FileStream(moduleBQ.Path + "\\Dictionaries\\" + dictName + ".htm", FileMode.Open, FileAccess.Read);
            try
            {
                if (next.Offset == 0)
                {
                    next.Offset = Convert.ToInt32(fs.Length);
                }

                fs.Position = current.Offset;
                TextReader stRead = new StreamReader(fs, Encoding.GetEncoding(1251));
                char[] cText = new char[next.Offset - current.Offset + 1];
                stRead.ReadBlock(cText, 0, next.Offset - current.Offset);
                text = new string(cText);

                text = text.Remove(text.IndexOf(current.Word), current.Word.Length);
                text = Regex.Replace(text, "<a .*?\\s*>", "");
                text = Regex.Replace(text, "</a>", "");
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            wbDictionaries.DocumentText = text;
        }

        private void btDictionariesSearch_Click(object sender, EventArgs e)
        {
            int index = dictList.BinarySearch(tbDictionaries.Text.Trim());
            if (index >= 0)
            {
                lstDictionaries.SelectedIndex = index;
            }
            else
            {
                index = ~index;
                if (index >= lstDictionaries.Items.Count) index = lstDictionaries.Items.Count - 1;
                lstDictionaries.SelectedIndex = index;
            }
        }
        #endregion

        #region ParallelBible
        private void menuItem8_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 2 && !boolCommentaries)
            {
                menuItem8.Checked = !menuItem8.Checked;
                boolParallelBible = menuItem8.Checked;
                if (boolParallelBible)
                {
                    cmbParallelBible.Left = 129;
                    cmbParallelBible.Top = 3;
                    cmbParallelBible.Visible = true;
                    cmbParallelBible.Items.Clear();

                    for (int i = 0; i < moduleBQ.CountBooks; i++)
                    {
                        cmbParallelBible.Items.Add(moduleBQ.BibleShortName[i]);
                    }

                    numParallelBible = 0;
                    cmbParallelBible.SelectedIndexChanged -= new EventHandler(this.cmbParallelBible_SelectedIndexChanged);
                    cmbParallelBible.Text = moduleBQ.BibleShortName[0];
                    cmbParallelBible.SelectedIndexChanged += new EventHandler(this.cmbParallelBible_SelectedIndexChanged);

                    ShowParallelBible(numParallelBible, numBible, currentChapter, currentVerse);
                }
                else
                {
                    FindText findText = new FindText();
                    findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + moduleParse.GetValue("PathName", numBible).Trim();
                    string text = CreateText(ShowStrong(findText.QuickFindByText(Convert.ToString(currentChapter) + ": 1-500")), moduleParse.GetAllValue("VerseSign")[0].Trim(), numBooks, numBible, currentChapter, true);

                    VerseFocused(text, currentVerse.ToString(), true);

                    cmbParallelBible.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("Перейдите на закладку с текстом Библии и повторите попытку", "Bible Quote");
            }
        }

        public void ShowParallelBible_(int bible, int book, int chapter, int verse)
        {
            string oldTestament = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "OldTestament").Trim();
            string newTestament = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "NewTestament").Trim();
            int compareChapter = 0;
            int comparePChapter = 0;
            bool bookExists = true;

            try
            {
                if (parserParallelBible.GetAllValue("BibleShortName")[0].Trim() != ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI", "BibleShortName").Trim())
                {
                    parserParallelBible.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI";
                    parserParallelBible.ExecuteParse();
                }
            }
            catch (IndexOutOfRangeException)
            {
                parserParallelBible.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI";
                parserParallelBible.ExecuteParse();
            }
            catch (NullReferenceException)
            {
                parserParallelBible.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI";
                parserParallelBible.ExecuteParse();
            }

            string parallelOldTestament = parserParallelBible.GetAllValue("OldTestament")[0].Trim();
            string parallelNewTestament = parserParallelBible.GetAllValue("NewTestament")[0].Trim();
            FindText findText = new FindText();

            if (oldTestament == "Y") compareChapter = 45; else compareChapter = 6;
            if (parallelOldTestament == "Y") comparePChapter = 45; else comparePChapter = 6;
            if (newTestament == "Y" && parallelNewTestament == "N" && book > 39) bookExists = false;
            if (oldTestament == "N" && parallelOldTestament == "Y") book += 39;
            if (oldTestament == "Y" && parallelOldTestament == "N" && book <= 39) bookExists = false;
            if (oldTestament == "Y" && parallelOldTestament == "N" && book > 39) book -= 39;

            if (bookExists)
            {
                if (parallelNewTestament == "Y" && newTestament == "Y")
                {
                    book = Shift(book, parallelOldTestament, compareChapter, comparePChapter);
                }

                findText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\" + parserParallelBible.GetValue("PathName", book).Trim();
                string text = findText.QuickFindByText(Convert.ToString(chapter) + ": 1-500");
                text = CreateText(ShowStrong(text), parserParallelBible.GetAllValue("VerseSign")[0].Trim(), bible, book, chapter, true);
                VerseFocused(text, verse.ToString(), true);
            }
            else
            {
                MessageBox.Show("Этой книги нет в параллельной Библии", "Bible Quote");
            }
        }

        public void ShowParallelBible(int bible, int book, int chapter, int verse)
        {
            string oldTestament = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "OldTestament").Trim();
            string newTestament = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "NewTestament").Trim();
            int compareChapter = 0;
            int comparePChapter = 0;
            bool bookExists = true;

            try
            {
                if (parserParallelBible.GetAllValue("BibleShortName")[0].Trim() != ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI", "BibleShortName").Trim())
                {
                    parserParallelBible.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI";
                    parserParallelBible.ExecuteParse();
                }
            }
            catch (IndexOutOfRangeException)
            {
                parserParallelBible.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI";
                parserParallelBible.ExecuteParse();
            }
            catch (NullReferenceException)
            {
                parserParallelBible.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\BIBLEQT.INI";
                parserParallelBible.ExecuteParse();
            }

            string parallelOldTestament = parserParallelBible.GetAllValue("OldTestament")[0].Trim();
            string parallelNewTestament = parserParallelBible.GetAllValue("NewTestament")[0].Trim();

            if (oldTestament == "Y") compareChapter = 45; else compareChapter = 6;
            if (parallelOldTestament == "Y") comparePChapter = 45; else comparePChapter = 6;
            if (newTestament == "Y" && parallelNewTestament == "N" && book > 39) bookExists = false;
            if (oldTestament == "N" && parallelOldTestament == "Y") book += 39;
            if (oldTestament == "Y" && parallelOldTestament == "N" && book <= 39) bookExists = false;
            if (oldTestament == "Y" && parallelOldTestament == "N" && book > 39) book -= 39;

            if (bookExists)
            {
                if (parallelNewTestament == "Y" && newTestament == "Y")
                {
                    book = Shift(book, parallelOldTestament, compareChapter, comparePChapter);
                }

                FindText mainText = new FindText();
                mainText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\" + moduleParse.GetValue("PathName", numBible).Trim();
                FindText parallelText = new FindText();
                parallelText.FileName = moduleBQ.Path + "\\" + moduleBQ.BiblePathName[bible] + "\\" + parserParallelBible.GetValue("PathName", book).Trim();

                string[] mainVerses = CreateParallelText(ShowStrong(mainText.QuickFindByText(Convert.ToString(chapter) + ": 1-500")), moduleParse.GetAllValue("VerseSign")[0].Trim(), numBooks, numBible, chapter, true);
                string[] parallelVerses = CreateParallelText2(ShowStrong(parallelText.QuickFindByText(Convert.ToString(chapter) + ": 1-500")), parserParallelBible.GetAllValue("VerseSign")[0].Trim());

                int count = mainVerses.Length;
                if (count < parallelVerses.Length) count = parallelVerses.Length;

                string html = "<html><head><meta http-equiv=\"Content-Type\"content=\"text/html; charset=UTF-8\"/><script type=\"text/javascript\">function closeHideMenu() {\r\n                    var content = document.getElementsByTagName(\"span\");var i = 0;\t\t\r\n                    while ( i < content.length)\r\n                    {\r\n                        var element = content.item(i);\r\n    \t\t\r\n\r\n                        if (element[\"id\"].substring(0, 4) == 'menu')\r\n                        {\r\n                            element.style.display = \"none\";\r\n                        }\r\n\t\t                i=i+1;\r\n                    }\r\n              }function openHideMenu(text) {\t\t\t\t\r\n                    var content = document.getElementById(text);\r\n                    if (content.style.display == \"none\")\r\n                    {\r\n                       content.style.display = \"block\";\r\n                    }\r\n                    else\r\n                    {\r\n                       content.style.display = \"none\";\r\n                    }\r\n              }</script>\r\n             <style type=\"text/css\">.ClassMenu {\r\n                        margin-top: 4px; \r\n                        position: absolute; \r\n                        display: none;\r\n                        background-color: #FFFFFF;\r\n                        border: 1px solid black;\r\n                  }\r\n                  \r\n                  .changeFolderLink {\r\n                        border: 1px solid rgb(204, 204, 204); \r\n                        background-color: rgb(236, 236, 236); \r\n                        float: right; \r\n                        width: 130px;\r\n                  }\r\n             </style>\r\n             </head><body onload=\"closeHideMenu()\"><table border='0' width='100%'>";

                for (int i = 1; i < count; i++)
                {
                    try
                    {
                        if (i > 1)
                        {
                            html = html + "<TR><TD valign='top'>" + mainVerses[i] + "</TD><TD>&nbsp;</TD><TD valign='top'>" + parallelVerses[i] + "</TD></TR>";
                        }
                        else if (i == 1)
                        {
                            html = html + "<TR><TD valign='top' width='50%'>" + mainVerses[1] + "</TD><TD>&nbsp;</TD><TD valign='top' width='50%'>" + parallelVerses[1] + "</TD></TR>";
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                        string mainVerse = "";
                        string parallelVerse = "";
                        if (mainVerses.Length > i) mainVerse = mainVerses[i];
                        if (parallelVerses.Length > i) parallelVerse = parallelVerses[i];
                        html = html + "<TR><TD valign='top' width='50%'>" + mainVerse + "</TD><TD>&nbsp;</TD><TD valign='top' width='50%'>" + parallelVerse + "</TD></TR>";
                    }
                }

                html += "</table></body></html>";
                VerseFocused(html, verse.ToString(), true);
            }
            else
            {
                MessageBox.Show("Этой книги нет в параллельной Библии", "Bible Quote");
            }
        }

        private int Shift(int book, string oldTestament, int compareChapter, int comparePChapter)
        {
            int chapterQty = Convert.ToInt32(parserParallelBible.GetValue("ChapterQty", comparePChapter).Trim()) - 1;
            string parallelChapterQty = parserParallelBible.GetValue("ChapterQty", comparePChapter).Trim();
            string mainChapterQty = moduleParse.GetValue("ChapterQty", compareChapter).Trim();

            if (oldTestament == "Y")
            {
                if (parallelChapterQty != mainChapterQty)
                {
                    if (chapterQty.ToString() != mainChapterQty)
                    {
                        if (parallelChapterQty == "16" || parallelChapterQty == "17")
                        {
                            if (book >= 52 && book <= 65) book -= 7;
                            else if (book >= 45 && book <= 51) book += 14;
                        }
                        else
                        {
                            if (book >= 45 && book <= 58) book += 7;
                            else if (book >= 59 && book <= 65) book -= 14;
                        }
                    }
                }
            }
            else if (oldTestament == "N")
            {
                if (parallelChapterQty != mainChapterQty)
                {
                    if (chapterQty.ToString() != mainChapterQty)
                    {
                        if (parallelChapterQty == "16" || parallelChapterQty == "17")
                        {
                            if (book >= 13 && book <= 26) book -= 7;
                            else if (book >= 6 && book <= 12) book += 14;
                        }
                        else
                        {
                            if (book >= 6 && book <= 19) book += 7;
                            else if (book >= 20 && book <= 26) book -= 14;
                        }
                    }
                }
            }

            return book;
        }

        private void cmbParallelBible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (boolParallelBible)
            {
                numParallelBible = cmbParallelBible.SelectedIndex;
                ShowParallelBible(numParallelBible, numBible, currentChapter, currentVerse);
            }
            else
            {
                numCommentary = cmbParallelBible.SelectedIndex;
                ShowCommentaries(numCommentary, numBible, currentChapter, currentVerse);
            }
        }
        #endregion

        #region commentaries
        public void ShowCommentaries(int numComm, int book, int chapter, int verse)
        {
            string oldTestament = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "OldTestament").Trim();
            string newTestament = ParserINI.QuickSearch(moduleBQ.Path + "\\" + moduleBQ.BiblePathName[numBooks] + "\\BIBLEQT.INI", "NewTestament").Trim();
            int compareChapter = 0;
            int comparePChapter = 0;
            bool bookExists = true;

            try
            {
                if (parserParallelBible.GetAllValue("BibleShortName")[0].Trim() != ParserINI.QuickSearch(commentaries[numComm] + "\\BIBLEQT.INI", "BibleShortName").Trim())
                {
                    parserParallelBible.FileName = commentaries[numComm] + "\\BIBLEQT.INI";
                    parserParallelBible.ExecuteParse();
                }
            }
            catch (IndexOutOfRangeException)
            {
                parserParallelBible.FileName = commentaries[numComm] + "\\BIBLEQT.INI";
                parserParallelBible.ExecuteParse();
            }
            catch (NullReferenceException)
            {
                parserParallelBible.FileName = commentaries[numComm] + "\\BIBLEQT.INI";
                parserParallelBible.ExecuteParse();
            }

            string parallelOldTestament = parserParallelBible.GetAllValue("OldTestament")[0].Trim();
            string parallelNewTestament = parserParallelBible.GetAllValue("NewTestament")[0].Trim();

            if (oldTestament == "Y") compareChapter = 45; else compareChapter = 6;
            if (parallelOldTestament == "Y") comparePChapter = 45; else comparePChapter = 6;
            if (newTestament == "Y" && parallelNewTestament == "N" && book > 39) bookExists = false;
            if (oldTestament == "N" && parallelOldTestament == "Y") book += 39;
            if (oldTestament == "Y" && parallelOldTestament == "N" && book <= 39) bookExists = false;
            if (oldTestament == "Y" && parallelOldTestament == "N" && book > 39) book -= 39;

            if (bookExists)
            {
                if (parallelNewTestament == "Y" && newTestament == "Y")
                {
                    book = Shift(book, parallelOldTestament, compareChapter, comparePChapter);
                }

                string path = commentaries[numComm] + "\\" + parserParallelBible.GetValue("PathName", book).Trim();
                string content = null;
                string versePattern = "<.*?>(?<verseBegin>\\d+)\\s*\\-*\\s*(?<verseEnd>\\d+)*";

                try
                {
                    using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding(ParserINI.CharacterSet(commentaries[numComm] + "\\BIBLEQT.INI"))))
                    {
                        content = reader.ReadToEnd();
                        Match chapterBegin = Regex.Match(content, "<h4>\\w*\\s*" + chapter.ToString());
                        int start = chapterBegin.Index + chapterBegin.Length + 5;
                        Match chapterEnd = Regex.Match(content, "<h4>\\w*\\s*" + (chapter + 1).ToString());
                        int end = chapterEnd.Success ? chapterEnd.Index : -1;
                        if (end > -1)
                        {
                            content = content.Substring(start, end - start);
                        }
                        else
                        {
                            content = content.Substring(start);
                        }
                    }
                }
                catch (PlatformNotSupportedException)
                {
                    MessageBox.Show("Не корректное значение параметра CharacterSet в файле BibleQT.ini", "BibleQuote");
                    content = "";
                }

                wbParallelBible.DocumentText = "";
                string[] parts = Regex.Split(content, versePattern);

                int i = 1;
                while (i < parts.Length)
                {
                    int verseBegin = Convert.ToInt32(parts[i]);
                    int verseEnd = 0;
                    bool isRange = false;
                    try
                    {
                        verseEnd = Convert.ToInt32(parts[i + 1]);
                        isRange = true;
                    }
                    catch (FormatException)
                    {
                    }

                    if (isRange)
                    {
                        if (verse >= verseBegin && verse <= verseEnd)
                        {
                            wbParallelBible.DocumentText = parts[i + 2];
                            break;
                        }
                        i += 3;
                    }
                    else
                    {
                        if (verse == verseBegin)
                        {
                            wbParallelBible.DocumentText = parts[i + 1];
                            break;
                        }
                        i += 2;
                    }
                }

                wbParallelBible.Stop();
            }
            else
            {
                wbParallelBible.DocumentText = "";
                MessageBox.Show("На эту книгу Библии комментариев нет", "Bible Quote");
            }
        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 2 && !boolParallelBible)
            {
                menuItem6.Checked = !menuItem6.Checked;
                boolCommentaries = menuItem6.Checked;

                if (boolCommentaries)
                {
                    cmbParallelBible.Left = 129;
                    cmbParallelBible.Top = 3;
                    cmbParallelBible.Visible = true;

                    wbBible.Left = 2;
                    wbBible.Top = 31;
                    wbBible.Height = 98;
                    wbBible.Width = 237;

                    DirectoryInfo di = new DirectoryInfo(moduleBQ.Path + "\\Commentaries\\");
                    commentaries = new List<string>();

                    foreach (DirectoryInfo dir in di.GetDirectories())
                    {
                        FileInfo[] files = dir.GetFiles("BIBLEQT.INI");
                        if (files.Length > 0)
                        {
                            commentaries.Add(dir.FullName);
                        }
                    }

                    cmbParallelBible.Items.Clear();

                    foreach (string s in commentaries)
                    {
                        try
                        {
                            cmbParallelBible.Items.Add(ParserINI.QuickSearch(s + "\\BIBLEQT.INI", "BibleShortName"));
                        }
                        catch (ArgumentNullException)
                        {
                            cmbParallelBible.Items.Add(new DirectoryInfo(s).Name);
                        }
                    }

                    try
                    {
                        cmbParallelBible.Text = cmbParallelBible.Items[0].ToString();
                    }
                    catch
                    {
                        MessageBox.Show("Комментарии к Библии не найдены", "Bible Quote");
                    }
                }
                else
                {
                    wbBible.Left = 0;
                    wbBible.Top = 30;
                    wbBible.Height = 215;
                    wbBible.Width = 240;

                    cmbParallelBible.Visible = false;
                }
            }
        }
        #endregion

        private void menuAbout_Click(object sender, EventArgs e)
        {
            aboutForm.Visible = true;
        }
    }
}
