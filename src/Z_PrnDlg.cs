/*
 * Prints receipt, statement or bill pages through a print dialog, using a PrintDocument whose
 * PrintPage handler chooses what to draw. The constructor stores three integers that are handed on
 * to the drawing calls. All prepares drawing resources through cc, shows the dialog and prints,
 * and PrintPage then runs once per page until HasMorePages stays false. The OptionS string picks
 * the receipt layout and cc.Menu picks the others. StartLine and PageZero carry the position from
 * one page to the next.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WhiteNoise
{
    public class Z_PrnDlg : Form
    {
        private int Ymd0, Ymd1, Ymd9;
        private int StartLine;
        private int PageZero;
        private string OptionS;

        //整数 レセ：１件あたり印刷枚数
        public static int Zn;

        private System.ComponentModel.IContainer components = null;
        private PrintDocument printDocument1;
        private PrintDialog printDialog1;

        
        /// <summary>
        /// The early return for receipts comes before cc.FontPenNew, so it leaves nothing to
        /// release. Once cc.FontPenNew has run, cc.FontPenDispose follows on every path: after
        /// printing, after the dialog is cancelled, and in the catch before rethrowing.
        /// </summary>
        public void All(string optionS)
        {

            OptionS = optionS;

            //領収書　基本枚数が０枚の場合、領収書を印刷しない
            if (optionS == "RyoshuPrn" && cc.RyoshuSheet <= 0)
            {
                MessageBox.Show("標準領収書の発行枚数が0枚と指定\r\n\r\nされているので標準領収書は印刷しません");
                return;
            }


            //長さ初期化
            cc.GrInitXy(optionS);

            //フォントとペンを作る
            cc.FontPenNew(optionS);

            //プリンターのポップアップ指定　
            if (optionS == "RyoshuPrn")
            {
                cc.PrintA5(ref printDocument1, 1);
            }
            if (optionS == "MeisaiPrn")
            {
                cc.PrintA5(ref printDocument1, 0);
            }

            //サービス実行、null:アクティブホルム
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Print raises PrintPage for each page before it returns.
                    printDocument1.Print();
                }
                catch
                {
                    // So does a printer error, before it goes on to the caller.
                    cc.FontPenDispose();
                    throw;
                }
            }

            //フォントとペンを削除する
            cc.FontPenDispose();

        }


        /// <summary>
        /// The checks are separate ifs, not else-ifs. The receipt check reads OptionS and the rest
        /// read cc.Menu, so one page can get more than one drawing when both match. Only the bill
        /// branch returns early.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {

            //領収書　
            if (OptionS == "RyoshuPrn")
            {
                cc.GrMainYoko(Ymd0, Ymd1, Ymd9, 1, e.Graphics);
            }
            //明細　当日
            if (cc.Menu == cc.MiMeisaiDay)
            {
                cc.GrMainMeisaiDay(Ymd0, Ymd9, 1, e.Graphics);
            }
            //明細　期間
            if (cc.Menu == cc.MiMeisaiMonth)
            {
                // StartLine is passed by ref and kept in the field so the period statement resumes
                // where the last page stopped, and is back at 0 once it has ended; /100 drops the
                // last two digits of Ymd0.
                cc.GrMainMeisaiMonth(ref StartLine, Ymd0 / 100, Ymd9, 1, e.Graphics);
                // A non-zero StartLine after the call means the statement goes on to another page.
                if (StartLine > 0)
                {
                    e.HasMorePages = true;
                }
            }
            //請求書テスト
            if (cc.Menu == cc.MrTest)
            {
                cc.AgeFind(cc.Today);
                cc.GrRcptMain(e.Graphics);
            }

            //請求書　印刷区分、印刷　かオリジナル
            if (cc.Menu == cc.MrPrn || cc.Menu == cc.MrCustom)
            {
                // PageZero counts the bill pages already drawn and starts at 0 for each instance.
                // With cc.MnTotal 3 the handler runs for pages 0, 1 and 2 and stops after the
                // third; a total of 0 or less still prints one page.
                cc.FreeB2Item(PageZero);

                if (cc.RcYoshi == 1)
                {
                    float axis_x;
                    float axis_y;
                    float scale_x;
                    float scale_y;

                    Bitmap a_Bmp;
                    // The newest sheet is loaded first and swapped, with the old bitmap disposed,
                    // when cc.YM1st falls in an earlier range: 202305 selects RcptPaper2022,
                    // 201912 selects RcptPaper2018_NoGengo, and 202406 or later keeps
                    // RcptPaper2024.
                    Bitmap backBmp = new Bitmap(Properties.Resources.RcptPaper2024);

                    if (cc.YM1st < 202004)          //2020年４月診療報酬改訂
                    {
                        backBmp.Dispose();
                        backBmp = new Bitmap(Properties.Resources.RcptPaper2018_NoGengo);
                    }
                    if (cc.YM1st >= 202004 && cc.YM1st < 202204)          //2022年４月診療報酬改訂
                    {
                        backBmp.Dispose();
                        backBmp = new Bitmap(Properties.Resources.RcptPaper2020);
                    }
                    if (cc.YM1st >= 202204 && cc.YM1st < 202406)          //2024年４月診療報酬改訂
                    {
                        backBmp.Dispose();
                        backBmp = new Bitmap(Properties.Resources.RcptPaper2022);
                    }

                    // Graphicsオブジェクトを作成する
                    var g = System.Drawing.Graphics.FromImage(backBmp);

                    // 描画する  請求書帳票
                    cc.GrRcptMain(g);

                    // Bitmapオブジェクトからビットマップ仮想領域を作成する
                    a_Bmp = new Bitmap(backBmp, backBmp.Width, backBmp.Height);

                    //C#リソース解放 貼り付けコードを作る前に リソースを解放する
                    backBmp.Dispose();
                    // a_Bmp is a separate copy, so the sheet bitmap and its Graphics can be
                    // released before the copy is drawn.
                    g.Dispose();

                    //貼り付けるコードエリア モノクロのレセプト帳票原紙
                    axis_x = -8f;      // 原紙の、横位置の指定値
                    axis_y = -11f;     // 原紙の、縦位置の指定値
                    // Mono's printer Graphics reports an empty visible clip; the page stands in.
                    RectangleF clip = e.Graphics.VisibleClipBounds;
                    if (clip.Width <= 0f)
                        clip = e.PageBounds;
                    // The sheet is stretched to 1.025 times the clip width and 1.0286 times its
                    // height, then drawn from (-8, -11); an 800 by 1100 clip gives 820 by about
                    // 1131.5 units.
                    scale_x = 1.025f * clip.Width / a_Bmp.Width;
                    scale_y = 1.0286f * clip.Height / a_Bmp.Height;

                    e.Graphics.DrawImage(a_Bmp, axis_x, axis_y, a_Bmp.Width * scale_x, a_Bmp.Height * scale_y);
                    a_Bmp.Dispose();
                }
                else
                {
                    //通常請求書　バイナリーデータ直結型
                    cc.GrRcptMain(e.Graphics);
                }

                PageZero++;

                if (PageZero < cc.MnTotal)
                {
                    e.HasMorePages = true;
                }

                return;
            }

        }

        /// <summary>
        /// Values are only stored here; All must be called to print.
        /// </summary>
        public Z_PrnDlg(int ymd0, int ymd1, int ymd9)
        {
            InitializeComponent();

            Ymd0 = ymd0;
            Ymd1 = ymd1;
            Ymd9 = ymd9;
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
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // Z_PrnDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 240);
            this.Name = "Z_PrnDlg";
            this.Text = "Z_PrnDlg";
            this.ResumeLayout(false);
        }

    }
}
