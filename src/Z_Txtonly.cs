/*
 * Load picks the title, text and placement from OptionS, and Esc in the read-only box closes the
 * window. FormClosed then clears cc.FlagFloatFirst, or clears cc.FlagFloatManual once the static
 * ManualOpen count falls to zero.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Read-only text window. "Help first" shows cc.CommS; "Help manual" and "Help manual ex"
    /// show the data folder's Readme.txt side by side. Closing lets the Help menu open it again.
    /// </summary>
    public class Z_Txtonly : Form
    {
        // Manual windows still open; the manual item is enabled again when none is left.
        private static int ManualOpen;

        private string OptionS;

        private System.ComponentModel.IContainer components = null;
        private TextBox textBox1;

        public Z_Txtonly(string optionS)
        {
            InitializeComponent();

            OptionS = optionS;
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Needed because the form sets no CancelButton and the read-only box holds the focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void Z_Txtonly_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any OptionS other than Help first counts as a manual window, matching the increment
            // in Load.
            if (OptionS == "Help first")
            {
                cc.FlagFloatFirst = 0;
                return;
            }
            ManualOpen--;
            if (ManualOpen <= 0)
            {
                // Clamped so that the count never stays below zero.
                ManualOpen = 0;
                cc.FlagFloatManual = 0;
            }
        }

        private void Z_Txtonly_Load(object sender, EventArgs e)
        {
            textBox1.Font = cc.FontFix;
            this.Top = cc.FormTop;
            this.Height = cc.FormHeight;
            if (OptionS == "Help first")
            {
                this.Text = "初めて使用するときの練習";
                textBox1.Text = cc.CommS;
                this.Left = cc.FormLeft;
                this.Width = cc.FormWidth;
            }
            else
            {
                ManualOpen++;
                this.Text = OptionS == "Help manual" ? "マニュアル" : "マニュアル（２）";
                // Readme.txt is decoded with code page 932 (Shift_JIS).
                textBox1.Text = File.ReadAllText(cc.FolderDataS + "\\Readme.txt", Encoding.GetEncoding(932));
                // The two manual windows share the menu window's place, one half each.
                this.Width = cc.FormWidth / 2;
                // Example: cc.FormWidth 1001 gives each window 500 pixels, and the second starts
                // at cc.FormLeft + 500.
                this.Left = OptionS == "Help manual" ? cc.FormLeft : cc.FormLeft + cc.FormWidth / 2;
            }
            // Puts the caret at the start with nothing selected, so the text opens at its top.
            textBox1.Select(0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // Z_Txtonly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.textBox1);
            this.Name = "Z_Txtonly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Z_Txtonly";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Z_Txtonly_FormClosed);
            this.Load += new System.EventHandler(this.Z_Txtonly_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
