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
            texts = Ui.Answering(() => form.Show(), answer);
            Ui.Pump(100);
            return form;
        }

        internal static void CloseMenu(FormMain form)
        {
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
                    Assert.Equal(2, texts.Count);
                    Assert.Contains(string.Format("{0}年の年間ファイル({0}.wtn)", year - 1), texts[0]);
                    Assert.Contains(string.Format("{0}年の年間ファイル({0}.wtn)", year), texts[1]);

                    Button[] buttons = (Button[]) Ui.Get(form, "ButtonA");
                    Assert.Equal(90, cc.Mtotal);
                    Assert.All(buttons.Skip(1), b => Assert.Same(Ui.Control<Panel>(form, "panel1"), b.Parent));
                    Assert.Equal("終了", buttons[90].Text);
                    string[] headings = { "診療入力、領収書", "患者登録、検索", "レセプト", "診療集計", "患者リスト", "項目作成", "帳簿関係", "その他" };
                    for (int i = 0; i < 8; i++)
                        Assert.Contains(headings[i], Ui.Control<Label>(form, "label" + (i + 1)).Text);
                    Assert.Contains(cc.Ymd2Str(cc.Today, 20), form.Text);
                    Assert.Contains(DateTime.Now.ToString("yyyy年M月d日"), form.Text);

                    foreach (string name in new[] { "Versatile.wtn", "Patient.wtn", (year - 1) + ".wtn", year + ".wtn" })
                        Assert.True(File.Exists(Path.Combine(data, name)), name);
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
    }
}
