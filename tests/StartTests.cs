/*
 * Starts FormMain on fresh data folders and checks what start-up creates and reports. That covers
 * the year and data files, the menu buttons and headings, a new year file carried over from the
 * previous one, a damaged year file, and the limits on the receipt master. StartMenu, FreshMenu
 * and CloseMenu are shared with the other test classes, which build and close the menu through
 * them. The texts of message boxes shown during start-up are returned, so the tests can assert on
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WhiteNoise.Tests
{
    public class StartTests
    {
        /// <summary>FormMain shown on a fresh data folder; texts of the message boxes it showed.</summary>
        internal static FormMain StartMenu(out List<string> texts, Func<Form, bool> answer = null)
        {
            FormMain form = new FormMain();
            // Show runs inside Ui.Answering so start-up message boxes are answered and their texts
            // kept; a 100 ms pump then lets messages posted during start-up be handled before the
            // form is returned.
            texts = Ui.Answering(() => form.Show(), answer);
            Ui.Pump(100);
            return form;
        }

        /// <summary>FormMain shown on a fresh data folder, its creation messages answered.</summary>
        internal static FormMain FreshMenu()
        {
            Ui.FreshData();
            List<string> texts;
            return StartMenu(out texts);
        }

        internal static void CloseMenu(FormMain form)
        {
            // Closing may show message boxes, which are answered so the test does not block; the
            // form is disposed afterwards.
            Ui.Answering(() => form.Close());
            form.Dispose();
        }

        [Fact]
        public void FreshStartMakesTheDataFilesAndShowsTheMenu()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                List<string> texts;
                FormMain form = StartMenu(out texts);
                try
                {
                    int year = DateTime.Now.Year;
                    // Fresh data has neither the previous nor the current year file, so each one
                    // that is created brings a notice, the previous year's first.
                    Assert.Equal(2, texts.Count);
                    Assert.Contains(string.Format("{0}年の年間ファイル({0}.wtn)", year - 1), texts[0]);
                    Assert.Contains(string.Format("{0}年の年間ファイル({0}.wtn)", year), texts[1]);

                    Button[] buttons = (Button[]) Ui.Get(form, "ButtonA");
                    Assert.Equal(90, cc.Mtotal);
                    // Buttons are numbered from 1, so element 0 is skipped; all 90 buttons sit in
                    // panel1, and button 90 carries the end label.
                    Assert.All(buttons.Skip(1), b => Assert.Same(Ui.Control<Panel>(form, "panel1"), b.Parent));
                    Assert.Equal("終了", buttons[90].Text);
                    string[] headings = { "診療入力、領収書", "患者登録、検索", "レセプト", "診療集計", "患者リスト", "項目作成", "帳簿関係", "その他" };
                    for (int i = 0; i < 8; i++)
                        Assert.Contains(headings[i], Ui.Control<Label>(form, "label" + (i + 1)).Text);
                    Assert.Contains(cc.Ymd2Str(cc.Today, 20), form.Text);
                    Assert.Contains(DateTime.Now.ToString("yyyy年M月d日"), form.Text);

                    foreach (string name in new[] { "Versatile.wtn", "Patient.wtn", (year - 1) + ".wtn", year + ".wtn" })
                        Assert.True(File.Exists(Path.Combine(data, name)), name);
                    // The item count stored at offset 199991 of each year file must equal the
                    // number of non-blank lines in Master/SS.csv.
                    int items = File.ReadAllLines(Path.Combine(Ui.ExeFolder, "Master", "SS.csv")).Count(l => l.Trim() != "");
                    foreach (int y in new[] { year - 1, year })
                    {
                        byte[] nen = File.ReadAllBytes(Path.Combine(data, y + ".wtn"));
                        Assert.Equal(items, BitConverter.ToInt32(nen, 199991));
                    }
                }
                finally
                {
                    CloseMenu(form);
                }
            });
        }
        [Fact]
        public void NewYearFileInheritsTheUserAreasItemValuesAndNotificationsOfThePreviousYear()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                List<string> texts;
                CloseMenu(StartMenu(out texts));
                int year = DateTime.Now.Year;
                string prev = Path.Combine(data, (year - 1) + ".wtn");
                // Markers go into the previous year's file at offsets the new file is expected to
                // copy, and the current year's file is deleted so the restart creates it again
                // with a single notice.
                Files.Put(prev, 26179, Encoding.ASCII.GetBytes("HDR"));
                Files.Put(prev, 150000, Encoding.ASCII.GetBytes("PAT"));
                Files.Put(prev, 200000 + 12, new byte[] { 7 });
                Files.Put(prev, 200000 + 32, BitConverter.GetBytes(1.5f));
                Files.Put(prev, 1000, Encoding.ASCII.GetBytes("TD"));
                File.Delete(Path.Combine(data, year + ".wtn"));

                FormMain form = StartMenu(out texts);
                CloseMenu(form);
                Assert.Equal(new[] { string.Format("{0}年の年間ファイル({0}.wtn)が存在しないので新しく作ります", year) }, texts);
                byte[] nen = File.ReadAllBytes(Path.Combine(data, year + ".wtn"));
                Assert.Equal("HDR", Encoding.ASCII.GetString(nen, 26179, 3));
                Assert.Equal("PAT", Encoding.ASCII.GetString(nen, 150000, 3));
                Assert.Equal("TD", Encoding.ASCII.GetString(nen, 1000, 2));
                Assert.Equal(7, nen[200000 + 12]);
                Assert.Equal(1.5f, BitConverter.ToSingle(nen, 200000 + 32));
                // The byte 7 written at offset 200012 of the previous year's file shows up as
                // RrFreqB[0] after the restart.
                Assert.Equal(7, cc.RrFreqB[0]);
                Assert.Equal(301000110L, cc.RrPcodeA[0]);
                Assert.Equal("歯科初診料", cc.RrNamelSA[0]);
                // cc.Ymd is today as yyyymmdd; for example, 2026, 12 and 14 give 20261214.
                Assert.Equal(year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day, cc.Ymd);
            });
        }

        [Fact]
        public void DamagedYearFileAndTheClinicNumberAreSeenAtStart()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                List<string> texts;
                CloseMenu(StartMenu(out texts));
                string nen = Path.Combine(data, DateTime.Now.Year + ".wtn");
                // Cutting the year file to 1000 bytes damages it, and a clinic name in code page
                // 932 is written at offset 904 of the patient file.
                using (FileStream fs = new FileStream(nen, FileMode.Open))
                    fs.SetLength(1000);
                Files.Put(Path.Combine(data, "Patient.wtn"), 904, Encoding.GetEncoding(932).GetBytes("歯科　４６５５５４３２　医院"));

                FormMain form = StartMenu(out texts);
                CloseMenu(form);
                Assert.Single(texts);
                // Start-up reports the damage only once, and with that clinic name FlagBradalia is
                // 1 and FlagDorrarex is 0.
                Assert.StartsWith("年間ファイルが壊れている可能性があります  0, 4, ", texts[0]);
                Assert.Equal(1, cc.FlagBradalia);
                Assert.Equal(0, cc.FlagDorrarex);
            });
        }
        [Fact]
        public void ReceiptItemsAreRefusedFromAMissingOrTooLongMaster()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                string exe = Path.Combine(data, "exe");
                Directory.CreateDirectory(Path.Combine(exe, "Master"));
                string saveExe = cc.FolderExeS;
                string saveData = cc.FolderDataS;
                try
                {
                    // The exe and data folders point into the fresh folder, so SS.csv can be
                    // rewritten without touching the master under Ui.ExeFolder; both are restored
                    // in finally.
                    cc.FolderExeS = exe;
                    cc.FolderDataS = data;
                    cc.RCPTMAX = 2000;
                    cc.MakeNenFile(2000);
                    // With no SS.csv, UpdateRcpt returns 1. With 1901 lines it returns 9, and with
                    // 1900 it returns 0 and stores 1900 at offset 199991, so 1900 lines is the
                    // most it accepts here.
                    Assert.Equal(1, cc.UpdateRcpt(2000));
                    File.WriteAllLines(Path.Combine(exe, "Master", "SS.csv"), Enumerable.Range(1, 1901).Select(i => string.Format("\"{0}\",\"n\",\"name\",\"1\"", 300000000 + i)));
                    Assert.Equal(9, cc.UpdateRcpt(2000));
                    File.WriteAllLines(Path.Combine(exe, "Master", "SS.csv"), Enumerable.Range(1, 1900).Select(i => string.Format("\"{0}\",\"n\",\"name\",\"1\"", 300000000 + i)));
                    Assert.Equal(0, cc.UpdateRcpt(2000));
                    Assert.Equal(1900, BitConverter.ToInt32(File.ReadAllBytes(Path.Combine(data, "2000.wtn")), 199991));
                }
                finally
                {
                    cc.FolderExeS = saveExe;
                    cc.FolderDataS = saveData;
                }
            });
        }
    }
}
