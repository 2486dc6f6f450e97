/*
 * Drives the Help menu of a started FormMain in the test host. Enabled raises the menu's
 * DropDownOpening handler before reading an item, so each check sees the state that handler
 * leaves. The manual and practice commands open Z_Txtonly windows owned by the form; the tests
 * close them and pump messages to see the menu item come back.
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
    /// <summary>The Help menu: manual, first-use practice and version.</summary>
    public class HelpTests
    {
        private static bool Enabled(FormMain form, string item)
        {
            Ui.Call(form, "MenuHelp_DropDownOpening", form, EventArgs.Empty);
            // False also when the field is not a ToolStripMenuItem.
            return Ui.Get(form, item) is ToolStripMenuItem menuItem && menuItem.Enabled;
        }

        [Fact]
        public void ManualOpensTwoWindowsWithTheDataFoldersReadme()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                List<string> texts;
                FormMain form = StartTests.StartMenu(out texts);
                try
                {
                    // Read as code page 932 (Shift_JIS) to compare with the text the windows show.
                    string readme = File.ReadAllText(Path.Combine(data, "Readme.txt"), Encoding.GetEncoding(932));
                    Assert.Contains("初めて使用するときの練習", readme);
                    Assert.True(Enabled(form, "MenuHelpManual"));
                    Ui.Call(form, "MenuHelpManual_Click", form, EventArgs.Empty);
                    Ui.Pump(200);
                    // Both windows are owned by the menu form, which is how they are found.
                    Z_Txtonly[] windows = form.OwnedForms.OfType<Z_Txtonly>().ToArray();
                    Assert.Equal(2, windows.Length);
                    Assert.All(windows, w => Assert.Equal(readme, Ui.Control<TextBox>(w, "textBox1").Text));
                    // The item stays disabled while either window is open.
                    Assert.False(Enabled(form, "MenuHelpManual"));
                    windows[0].Close();
                    Ui.Pump(100);
                    Assert.False(Enabled(form, "MenuHelpManual"));
                    windows[1].Close();
                    Ui.Pump(100);
                    // Only closing the second window re-enables it.
                    Assert.True(Enabled(form, "MenuHelpManual"));

                    File.Delete(Path.Combine(data, "Readme.txt"));
                    // Without Readme.txt a notice names the missing manual and the item stays
                    // enabled.
                    texts = Ui.Answering(() => Ui.Call(form, "MenuHelpManual_Click", form, EventArgs.Empty));
                    Assert.Equal(new[] { "インストールされているフォルダにマニュアル(Readme.txt)が存在しません" }, texts);
                    Assert.True(Enabled(form, "MenuHelpManual"));
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void FirstUsePracticeShowsThePartBetweenTheA4AndA5Headings()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    Ui.Call(form, "MenuHelpFirst_Click", form, EventArgs.Empty);
                    Ui.Pump(200);
                    Z_Txtonly window = form.OwnedForms.OfType<Z_Txtonly>().Single();
                    string text = Ui.Control<TextBox>(window, "textBox1").Text;
                    // The text begins at the A4 heading and stops before A5.
                    Assert.StartsWith("\r\n==========　Ａ４　初めて使用するときの練習", text);
                    Assert.Contains("練習用の患者", text);
                    Assert.DoesNotContain("Ａ５", text);
                    Assert.False(Enabled(form, "MenuHelpFirst"));
                    // Opening the practice disables only its own item, not the manual's.
                    Assert.True(Enabled(form, "MenuHelpManual"));
                    window.Close();
                    Ui.Pump(100);
                    Assert.True(Enabled(form, "MenuHelpFirst"));
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void VersionInformationShowsTheNameAndVersion()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    string shown = null;
                    Ui.Answering(() => Ui.Call(form, "MenuHelpAbout_Click", form, EventArgs.Empty), f =>
                    {
                        shown = Ui.Control<Label>(f, "label1").Text;
                        // Closing the version window lets the menu handler return.
                        f.Close();
                        return true;
                    });
                    Assert.Contains("WhiteNoise", shown);
                    Assert.Contains("20250826", shown);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }
    }
}
