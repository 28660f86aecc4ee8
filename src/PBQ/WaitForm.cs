/*
 * Lays out a fixed-border 150 by 40 window holding one public label, with no handlers of its own.
 */
using System.Windows.Forms;

namespace PBQ {
    /// <summary>
    /// A small window shown while a long step runs; its callers move it and set the label text.
    /// </summary>
    public class WaitForm : System.Windows.Forms.Form {
        public Label label1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WaitForm() {
            InitializeComponent();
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
        /// Manual start position makes the window open at its Location, 53,114 unless a caller
        /// changes it, instead of where the system would place it.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 16);
            this.label1.Text = "Пожалуйста, ждите...";
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(150, 40);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(53, 114);
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WaitForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
