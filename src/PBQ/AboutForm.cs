/*
 * Builds a small fixed-layout window with two centred labels and one OK button, and fills the
 * labels with the application's product name and version when the form is constructed.
 */
using System;
using System.Windows.Forms;

namespace PBQ {
    /// <summary>
    /// The program's name and version; OK hides the window so that the menu opens it again.
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form {
        private Label lblName;
        private Label lblVersion;
        private Button btOk;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AboutForm() {
            InitializeComponent();
            // Application takes both values from the entry assembly's product attributes, so the
            // text follows the build rather than anything set in this form.
            lblName.Text = Application.ProductName;
            lblVersion.Text = "Версия " + Application.ProductVersion;
        }

        private void btOk_Click(object sender, EventArgs e) {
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(3, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(234, 20);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(3, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(234, 16);
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(92, 240);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(56, 21);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.Name = "AboutForm";
            this.Text = "О программе";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
