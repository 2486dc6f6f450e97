/*
 * Opens the system-code picker Z_Listw modally for a chosen cc.YearKi and works it from inside the
 * shown callback. Pick sets the year, runs the dialog under Ui.Answering, accepts any other window
 * that appears and presses Cancel if the work left the dialog open, so its result tells whether a
 * pick was made. A pick is read back from cc.Comm, the code, and cc.Comm2; Row finds a code's list
 * index and Type enters a one-based row number and presses Return, the way of picking besides a
 * double click.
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
    /// <summary>The system-code picker Z_Listw, opened directly as a screen would.</summary>
    public class ListwTests
    {
        /// <summary>Opens Z_Listw for yearKi and hands it to work once shown; returns its result.</summary>
        private static DialogResult Pick(int yearKi, Action<Z_Listw, ListBox> work, List<string> texts = null)
        {
            // Set before the dialog opens; the rows it lists follow it.
            cc.YearKi = yearKi;
            DialogResult result = DialogResult.None;
            List<string> shown = Ui.Answering(() =>
            {
                using (Z_Listw dialog = new Z_Listw())
                    result = dialog.ShowDialog();
            }, f =>
            {
                Z_Listw dialog = f as Z_Listw;
                if (dialog == null)
                    return Ui.Accept(f);
                work(dialog, Ui.Control<ListBox>(dialog, "listBox1"));
                // Cancel only if the work did not close it, so ShowDialog always returns.
                if (dialog.Visible)
                    Ui.Call(dialog, "buttonCancel_Click", dialog, EventArgs.Empty);
                return true;
            });
            if (texts != null)
                texts.AddRange(shown);
            return result;
        }

        private static int Row(ListBox list, int code)
        {
            // Spaces on both sides keep a code from matching inside a longer number; -1 when
            // absent.
            return list.Items.Cast<object>().ToList().FindIndex(item => item.ToString().Contains(" " + code + " "));
        }

        private static void Type(Z_Listw dialog, string number)
        {
            TextBox box = Ui.Control<TextBox>(dialog, "textBox1");
            box.Text = number;
            box.Focus();
            // The key handler is called directly with Return after the box gets focus.
            Ui.Call(dialog, "textBox1_KeyDown", box, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void DentalTableFollowsTheYearKiRangeAndTakesTextsFromTheMaster()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    int[] counts = new int[3];
                    string[] rows = new string[3];
                    // Three YearKi values give three table lengths, and code 830100893 appears
                    // only in the last.
                    int[] yearKis = { 20202, 20210, 20262 };
                    for (int i = 0; i < 3; i++)
                    {
                        Assert.Equal(DialogResult.Cancel, Pick(yearKis[i], (dialog, list) =>
                        {
                            // The lambda captures i, but it runs inside Pick before the loop moves
                            // on, so each result lands in its own slot.
                            counts[i] = list.Items.Count;
                            int row = Row(list, 830100893);
                            rows[i] = row < 0 ? null : list.Items[row].ToString();
                        }));
                    }
                    Assert.Equal(new[] { 265, 225, 263 }, counts);
                    Assert.Null(rows[0]);
                    Assert.Null(rows[1]);
                    // The row text comes from the master, with full-width space padding after the
                    // name.
                    Assert.Matches(@"^ +\d+ 830100893 歯冠修復及び欠損補綴　+: 歯冠修復の材料を記載する$", rows[2]);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void PickingByNumberOrRowHandsBackTheCodeAndItsShibeValue()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    // Typed numbers are one-based, so the row index plus one picks code 820100328.
                    Assert.Equal(DialogResult.OK, Pick(20202, (dialog, list) => Type(dialog, (Row(list, 820100328) + 1).ToString())));
                    Assert.Equal(820100328, cc.Comm);
                    // Comm2 carries the table's value for that code, 44 here.
                    Assert.Equal(44, cc.Comm2);

                    Assert.Equal(DialogResult.OK, Pick(20262, (dialog, list) =>
                    {
                        list.Focus();
                        list.SelectedIndex = Row(list, 830100893);
                        Ui.Call(dialog, "listBox1_DoubleClick", list, EventArgs.Empty);
                    }));
                    Assert.Equal(830100893, cc.Comm);
                    Assert.Equal(64, cc.Comm2);

                    // A code from the whole master that the table lacks comes back with 99.
                    Assert.Equal(DialogResult.OK, Pick(20262, (dialog, list) =>
                    {
                        // Switches the list to the whole master.
                        Ui.Call(dialog, "radioAll_Click", dialog, EventArgs.Empty);
                        Type(dialog, (Row(list, 810000002) + 1).ToString());
                    }));
                    Assert.Equal(810000002, cc.Comm);
                    Assert.Equal(99, cc.Comm2);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void NumberPastTheListIsRefusedAndEscCancels()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    // Preset values that a refused pick must leave alone.
                    cc.Comm = 5;
                    cc.Comm2 = 6;
                    bool open = false;
                    List<string> texts = new List<string>();
                    Assert.Equal(DialogResult.Cancel, Pick(20202, (dialog, list) =>
                    {
                        // 999 is past the end of the list, so a notice appears and the dialog
                        // stays open.
                        texts.AddRange(Ui.Answering(() => Type(dialog, "999")));
                        open = dialog.Visible;
                    }));
                    Assert.Equal(new[] { "選択が不適当です.." }, texts);
                    Assert.True(open);
                    Assert.Equal(5, cc.Comm);
                    Assert.Equal(6, cc.Comm2);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void WholeMasterSearchAndListToFile()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                try
                {
                    List<string> all = null;
                    List<string> found = null;
                    List<string> texts = new List<string>();
                    Pick(20262, (dialog, list) =>
                    {
                        Ui.Call(dialog, "radioAll_Click", dialog, EventArgs.Empty);
                        all = list.Items.Cast<object>().Select(o => o.ToString()).ToList();
                        // Cleared before the search dialog opens.
                        cc.Comm3S = "";
                        Ui.Answering(() => Ui.Call(dialog, "buttonSearch_Click", dialog, EventArgs.Empty), f =>
                        {
                            Ui.Control<TextBox>(f, "textBox1").Text = "部位";
                            Ui.Call(f, "buttonOK_Click", f, EventArgs.Empty);
                            return true;
                        });
                        found = list.Items.Cast<object>().Select(o => o.ToString()).ToList();
                        texts.AddRange(Ui.Answering(() => Ui.Call(dialog, "buttonFile_Click", dialog, EventArgs.Empty), Ui.Accept));
                    });
                    Assert.Equal(10, all.Count);
                    Assert.Equal("   1 850100296 初診時の主訴を記載する", all[0]);
                    // The search keeps rows containing the text and numbers them again from 1.
                    Assert.Equal(new[] { "   1 820100328 残根削合の部位を記載する" }, found);
                    Assert.Equal(new[] { "ファイルに出力しました" }, texts);
                    // Backslashes in the data folder path become '/', for a host whose separator
                    // is '/'.
                    string file = Path.Combine(cc.FolderDataS.Replace('\\', '/'), "list2file.txt");
                    // The file gets a CRLF, the full-width heading, a blank line, then the found
                    // rows.
                    Assert.Equal("\r\n　　　　　　　　システム用コード（全項目）\r\n\r\n   1 820100328 残根削合の部位を記載する\r\n", File.ReadAllText(file, Encoding.Default));
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }
    }
}
