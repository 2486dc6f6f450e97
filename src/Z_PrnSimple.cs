/*
 * The constructor splits the text into lines, and Shown picks the font and paper direction, then
 * opens the print dialog. Print then raises BeginPrint, which rewinds LineNo, and PrintPage once
 * per page until every line is drawn. The window closes itself after the dialog, whether the user
 * printed or cancelled.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WhiteNoise
{
    /// <summary>
    /// Prints a text through the print dialog, as many pages as its lines need. landscape 1 turns
    /// the paper; useFontComm 1 prints in cc.FontComm when one is set, else in cc.FontFix.
    /// </summary>
    public class Z_PrnSimple : Form
    {
        private string[] LineSA;
        private int LineNo;
        private int Landscape, UseFontComm;
        private Font PrnFont;

        private System.ComponentModel.IContainer components = null;
        private PrintDocument printDocument1;
        private PrintDialog printDialog1;

        public Z_PrnSimple(string textS, int landscape, int useFontComm)
        {
            InitializeComponent();

            // CRLF becomes LF first so that both kinds of line end split alike. A trailing newline
            // yields a last empty line, which prints as a blank.
            LineSA = textS.Replace("\r\n", "\n").Split('\n');
            Landscape = landscape;
            UseFontComm = useFontComm;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Rewinds so that each print job starts again from the first line.
            LineNo = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            float height = PrnFont.GetHeight(e.Graphics);
            // Fits as many whole lines as the margin height holds: a margin of 900 and a line
            // height of 18 give 50 lines, so 120 lines print as 50, 50 and 20.
            while (LineNo < LineSA.Length && y + height <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(LineSA[LineNo], PrnFont, Brushes.Black, e.MarginBounds.Left, y);
                y += height;
                LineNo++;
            }
            e.HasMorePages = LineNo < LineSA.Length;
        }

        private void Z_PrnSimple_Shown(object sender, EventArgs e)
        {
            // PrnFont must be set before Print, because PrintPage reads it. It falls back to the
            // form's own font when neither shared font is set.
            PrnFont = (UseFontComm == 1 && cc.FontComm != null) ? cc.FontComm : cc.FontFix;
            if (PrnFont == null)
                PrnFont = this.Font;
            printDocument1.DefaultPageSettings.Landscape = Landscape == 1;
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
            Close();
        }

        private void Z_PrnSimple_Load(object sender, EventArgs e)
        {
            this.Text = "印刷";
            this.Left = cc.FormLeft + (cc.FormWidth - this.Width) / 2;
            this.Top = cc.FormTop + (cc.FormHeight - this.Height) / 2;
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
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // Z_PrnSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 60);
            this.Name = "Z_PrnSimple";
            this.Text = "Z_PrnSimple";
            this.Load += new System.EventHandler(this.Z_PrnSimple_Load);
            this.Shown += new System.EventHandler(this.Z_PrnSimple_Shown);
            this.ResumeLayout(false);
        }

    }
}
