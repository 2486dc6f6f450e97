/*
 * Tests Z_PrnDlg's printing through its All entry point. Most tests keep the pages in memory with
 * a PreviewPrintController, so they can count them and read the page settings. One lets the pages
 * go to the printer and checks the PDF that the CUPS PDF queue writes. Each test starts from
 * FreshMenu and sets the cc fields that choose the form, such as Menu, RyoshuSheet, RcYoshi,
 * MnTotal and YM1st, before printing, then closes the menu in finally. Assert.Null(cc.GrFont)
 * checks that no print font is still held afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WhiteNoise.Tests
{
    /// <summary>Printing through Z_PrnDlg; the printer is CUPS with a PDF queue.</summary>
    public class PrintTests
    {
        /// <summary>Runs All(optionS) with the pages kept in a preview instead of printed.</summary>
        private static PreviewPageInfo[] Preview(string optionS, out PageSettings settings, List<string> texts = null)
        {
            using (Z_PrnDlg dialog = new Z_PrnDlg(20261201, 20261214, 20261231))
            {
                PrintDocument doc = (PrintDocument) Ui.Get(dialog, "printDocument1");
                // Swapping in the preview controller before All runs keeps the pages as images in
                // memory, so no printer is involved.
                PreviewPrintController preview = new PreviewPrintController();
                doc.PrintController = preview;
                List<string> shown = Ui.Answering(() => dialog.All(optionS), Ui.Accept);
                if (texts != null)
                    texts.AddRange(shown);
                settings = doc.DefaultPageSettings;
                // A null page list becomes an empty array, so callers can count zero pages.
                return preview.GetPreviewPageInfo() ?? new PreviewPageInfo[0];
            }
        }

        /// <summary>The cups-pdf output folder: PDF in the home that /etc/passwd gives the user.</summary>
        private static string PdfFolder()
        {
            // The sixth colon-separated field of the user's passwd line is the home folder; First
            // throws if the user has no line there.
            string line = File.ReadAllLines("/etc/passwd").First(l => l.StartsWith(Environment.UserName + ":"));
            return Path.Combine(line.Split(':')[5], "PDF");
        }

        [Fact]
        public void ReceiptPrintsOneA5LandscapePageToThePrinter()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    string folder = PdfFolder();
                    // One second is taken off the start time, so a PDF written within the same
                    // second still counts as new.
                    DateTime start = DateTime.Now.AddSeconds(-1);
                    cc.Menu = cc.MiOneDay;
                    cc.RyoshuSheet = 1;
                    using (Z_PrnDlg dialog = new Z_PrnDlg(20261214, 20261214, 20261214))
                        Ui.Answering(() => dialog.All("RyoshuPrn"), Ui.Accept);
                    string pdf = null;
                    // The folder is polled every 100 ms for up to 300 tries, 30 seconds in all,
                    // for a non-empty PDF no older than start.
                    for (int i = 0; i < 300 && pdf == null; i++)
                    {
                        Thread.Sleep(100);
                        if (Directory.Exists(folder))
                            pdf = Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start && new FileInfo(f).Length > 0);
                    }
                    Assert.NotNull(pdf);
                    // pdfinfo prints the page count and the page size; A5 landscape is about 595
                    // by 420 points, and the pattern allows some slack on both sides.
                    Process info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                    string text = info.StandardOutput.ReadToEnd();
                    info.WaitForExit();
                    Assert.Matches(@"Pages:\s+1\n", text);
                    Assert.Matches(@"Page size:\s+59\d(\.\d+)? x 4[12]\d(\.\d+)? pts", text);
                    Assert.Null(cc.GrFont);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void NoReceiptWhenItsCountIsZero()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    cc.Menu = cc.MiOneDay;
                    // A receipt count of 0 yields no pages, only one notice.
                    cc.RyoshuSheet = 0;
                    PageSettings settings;
                    List<string> texts = new List<string>();
                    Assert.Empty(Preview("RyoshuPrn", out settings, texts));
                    Assert.Equal(new[] { "標準領収書の発行枚数が0枚と指定\r\n\r\nされているので標準領収書は印刷しません" }, texts);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void StatementsArePortraitA5AndClaimsPrintMnTotalPages()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    PageSettings settings;
                    cc.RyoshuSheet = 2;
                    cc.Menu = cc.MiOneDay;
                    Assert.Single(Preview("RyoshuPrn", out settings));
                    Assert.True(settings.Landscape);
                    Assert.Equal("A5", settings.PaperSize.PaperName);

                    foreach (int menu in new[] { cc.MiMeisaiDay, cc.MiMeisaiMonth })
                    {
                        cc.Menu = menu;
                        Assert.Single(Preview("MeisaiPrn", out settings));
                        Assert.False(settings.Landscape);
                        Assert.Equal("A5", settings.PaperSize.PaperName);
                    }
                    // A period statement longer than a page goes on to the next one.
                    cc.FileWrite("nen", BitConverter.GetBytes(cc.MeisaiLines + 5), cc.AdrRcptCount, 4);
                    Assert.Equal(2, Preview("MeisaiPrn", out settings).Length);

                    // With RcYoshi 0, MrPrn prints MnTotal pages, and MrCustom prints one page
                    // even when MnTotal is 0; with RcYoshi 1 and YM1st 202612, MrCustom again
                    // prints MnTotal pages, while MrTest prints one.
                    cc.RcYoshi = 0;
                    cc.Menu = cc.MrPrn;
                    cc.MnTotal = 3;
                    Assert.Equal(3, Preview("RcptPrn", out settings).Length);
                    cc.Menu = cc.MrCustom;
                    cc.MnTotal = 0;
                    Assert.Single(Preview("RcptPrn", out settings));
                    cc.RcYoshi = 1;
                    cc.YM1st = 202612;
                    cc.MnTotal = 2;
                    Assert.Equal(2, Preview("RcptPrn", out settings).Length);
                    cc.Menu = cc.MrTest;
                    Assert.Single(Preview("RcptPrn", out settings));
                    Assert.Null(cc.GrFont);
                }
                finally
                {
                    cc.RcYoshi = 0;
                    StartTests.CloseMenu(form);
                }
            });
        }

        /// <summary>The top strip of a claim page, where only the form bitmap draws.</summary>
        private static string ClaimTop(Z_PrnDlg dialog, int ym)
        {
            // YM1st is set before drawing. The 827 by 1169 bitmap is A4 at 100 pixels per inch,
            // and the red values of the top 300 by 28 pixels are joined into a string so that
            // pages can be compared for equality.
            cc.YM1st = ym;
            using (Bitmap page = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                Rectangle bounds = new Rectangle(0, 0, 827, 1169);
                // The page handler is called directly with one page's graphics, so nothing reaches
                // a printer.
                Ui.Call(dialog, "printDocument1_PrintPage", dialog, new PrintPageEventArgs(g, bounds, bounds, new PageSettings()));
                return string.Join(",", Enumerable.Range(0, 300 * 28).Select(i => page.GetPixel(i % 300, i / 300).R));
            }
        }

        [Fact]
        public void ClaimFormBitmapFollowsTheFirstMonth()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    cc.Menu = cc.MrPrn;
                    cc.RcYoshi = 1;
                    // Coordinates and fonts for RcptPrn are prepared by hand before the page
                    // handler is called directly, and FontPenDispose releases them in finally.
                    cc.GrInitXy("RcptPrn");
                    cc.FontPenNew("RcptPrn");
                    using (Z_PrnDlg dialog = new Z_PrnDlg(0, 0, 0))
                    {
                        // Each pair of months must draw the same top strip, and the four pairs
                        // must draw four different ones, so the form changes between 202003 and
                        // 202004, between 202203 and 202204, and between 202405 and 202406.
                        int[] months = { 201904, 202003, 202004, 202203, 202204, 202405, 202406, 202612 };
                        string[] tops = months.Select(ym => ClaimTop(dialog, ym)).ToArray();
                        for (int i = 0; i < 8; i += 2)
                            Assert.Equal(tops[i], tops[i + 1]);
                        Assert.Equal(4, new[] { tops[0], tops[2], tops[4], tops[6] }.Distinct().Count());
                    }
                }
                finally
                {
                    cc.FontPenDispose();
                    cc.RcYoshi = 0;
                    StartTests.CloseMenu(form);
                }
            });
        }
    }
}
