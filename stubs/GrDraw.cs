// STAND-IN: the page drawing of receipts, statements and claims (a renderer not part of this
// source). Each routine writes plain text naming the document, its dates and its page, in the fonts
// and pen cc.FontPenNew made, so a printed page shows what was asked; the period statement lists the
// year's receipt items over as many pages as they need. See README.md.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WhiteNoise
{
    public static partial class cc
    {
        // Top left of the text, set by GrInitXy; the claim page and the age FreeB2Item and
        // AgeFind chose.
        public static float GrX, GrY;
        public static int GrPage, GrAgeYmd;

        public static void GrInitXy(string optionS)
        {
            GrX = 40f;
            GrY = optionS == "RyoshuPrn" ? 30f : 40f;
        }

        private static void GrText(Graphics g, params string[] lineSA)
        {
            float y = GrY;
            g.DrawLine(GrPen, GrX - 10f, GrY - 10f, GrX + 410f, GrY - 10f);
            foreach (string lineS in lineSA)
            {
                g.DrawString(lineS, GrFont, Brushes.Black, GrX, y);
                y += GrFont.GetHeight(g) * 1.5f;
            }
            g.DrawString("（代替の印刷です）", GrFontS, Brushes.Black, GrX, y + 20f);
        }

        public static void GrMainYoko(int ymd0, int ymd1, int ymd9, int option, Graphics g)
        {
            GrText(g, "領収書", "診療日  " + Ymd2Str(ymd0, 0) + " - " + Ymd2Str(ymd9, 0), "発行日  " + Ymd2Str(ymd1, 0), "1 ページ");
        }

        public static void GrMainMeisaiDay(int ymd0, int ymd9, int option, Graphics g)
        {
            GrText(g, "診療明細書（日単位）", "診療日  " + Ymd2Str(ymd0, 0), "発行日  " + Ymd2Str(ymd9, 0), "1 ページ");
        }

        // Lines of the period statement on one page.
        public const int MeisaiLines = 30;

        /// <summary>
        /// The stand-in's lines are the year's receipt items. startLine is left at the first line
        /// of the next page, or at 0 once the statement has ended.
        /// </summary>
        public static void GrMainMeisaiMonth(ref int startLine, int ym, int ymd9, int option, Graphics g)
        {
            int n = Math.Min(ReadItems(FNnenS).Length / RcptLen, RrPcodeA.Length);
            int end = Math.Min(startLine + MeisaiLines, n);
            List<string> lineSA = new List<string> { "診療明細書（月単位）", string.Format("診療月  {0}年{1}月", ym / 100, ym % 100), "発行日  " + Ymd2Str(ymd9, 0), string.Format("{0} 行目から", startLine + 1) };
            for (int i = startLine; i < end; i++)
                lineSA.Add(string.Format("{0,4} {1}  {2}点", i + 1, RrNameSA[i], RrTenA[i]));
            GrText(g, lineSA.ToArray());
            startLine = end < n ? end : 0;
        }

        public static void FreeB2Item(int page)
        {
            GrPage = page;
        }

        public static void AgeFind(int ymd)
        {
            GrAgeYmd = ymd;
        }

        public static void GrRcptMain(Graphics g)
        {
            if (Menu == MrTest)
            {
                GrText(g, "レセプト テスト印刷", "基準日  " + Ymd2Str(GrAgeYmd, 0));
                return;
            }
            int total = MnTotal > 0 ? MnTotal : 1;
            GrText(g, "診療報酬請求書（レセプト）", string.Format("診療年月  {0}年{1}月", YM1st / 100, YM1st % 100), string.Format("{0} / {1} ページ", GrPage + 1, total));
        }
    }
}
