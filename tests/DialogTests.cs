/*
 * Opens the small dialogs directly in the test host and inspects them from Ui.Answering callbacks,
 * which run once a dialog is shown, read its private controls, press its buttons by calling their
 * click handlers and return true once handled. Z_MsgFont and Z_Msg are checked for placement,
 * which buttons are reachable and how text passes through cc.CommS. T_Single is opened over a
 * started menu and driven through its list, file, print, line-spacing and font buttons, with
 * CountPages standing in for the printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WhiteNoise.Tests
{
    /// <summary>The notices Z_MsgFont and Z_Msg and the list window T_Single.</summary>
    public class DialogTests
    {
        /// <summary>
        /// ShowDialog returns only after the callback closes the dialog; a form shown modally is
        /// not disposed by closing, so it is disposed here.
        /// </summary>
        private static DialogResult Show(Form dialog, Func<Form, bool> answer)
        {
            DialogResult result = DialogResult.None;
            Ui.Answering(() => result = dialog.ShowDialog(), answer);
            dialog.Dispose();
            return result;
        }

        [Fact]
        public void MsgFontShowsCommSAtTheGivenSizeAndOptionZeroLeavesOnlyOk()
        {
            Ui.Run(() =>
            {
                cc.CommS = "お知らせです";
                // Main-window geometry the dialog is placed against.
                cc.FormLeft = 100;
                cc.FormTop = 50;
                cc.FormWidth = 800;
                cc.FormHeight = 600;
                Point cancel = Point.Empty;
                string text = null;
                Assert.Equal(DialogResult.OK, Show(new Z_MsgFont(600, 300, 0), f =>
                {
                    text = Ui.Control<TextBox>(f, "textBox99").Text;
                    // Centred on that window: left 100 + (800 - 600) / 2 = 200 and top 50 + (600 -
                    // 300) / 2 = 200.
                    Assert.Equal(new Rectangle(200, 200, 600, 300), f.Bounds);
                    Assert.Equal(400, Ui.Control<Button>(f, "buttonOK").Left);
                    // Read inside the callback because the form is disposed once Show returns.
                    cancel = Ui.Control<Button>(f, "buttonCancel").Location;
                    Ui.Call(f, "buttonOK_Click", f, EventArgs.Empty);
                    return true;
                }));
                Assert.Equal("お知らせです", text);
                // With option 0 Cancel is moved off the form to (-100, -100), leaving only OK
                // reachable.
                Assert.Equal(new Point(-100, -100), cancel);

                Assert.Equal(DialogResult.Cancel, Show(new Z_MsgFont(600, 300, 1), f =>
                {
                    cancel = Ui.Control<Button>(f, "buttonCancel").Location;
                    Ui.Call(f, "buttonCancel_Click", f, EventArgs.Empty);
                    return true;
                }));
                // With option 1 Cancel sits on the form at (500, 250) and gives Cancel.
                Assert.Equal(new Point(500, 250), cancel);
            });
        }

        [Fact]
        public void MsgOptionsZeroAndOneInformNineAsksForTheMaskedCode()
        {
            Ui.Run(() =>
            {
                // Makes sure a fixed font exists before Z_Msg is built.
                cc.FontFix = cc.FontFix ?? new Font("ＭＳ ゴシック", 12f);
                foreach (int option in new[] { 0, 1 })
                {
                    Assert.Equal(DialogResult.OK, Show(new Z_Msg("notice", option), f =>
                    {
                        Assert.False(Ui.Control<TextBox>(f, "textBox1").Visible);
                        Assert.Equal(new Point(-100, -100), Ui.Control<Button>(f, "buttonCancel").Location);
                        Assert.Equal("notice", Ui.Control<Label>(f, "label1").Text);
                        Ui.Call(f, "buttonOK_Click", f, EventArgs.Empty);
                        return true;
                    }));
                }
                // A known value that Cancel must leave in CommS.
                cc.CommS = "before";
                Assert.Equal(DialogResult.Cancel, Show(new Z_Msg("code", 9), f =>
                {
                    // Option 9 masks what is typed.
                    Assert.Equal('*', Ui.Control<TextBox>(f, "textBox1").PasswordChar);
                    Ui.Control<TextBox>(f, "textBox1").Text = "typed";
                    Ui.Call(f, "buttonCancel_Click", f, EventArgs.Empty);
                    return true;
                }));
                Assert.Equal("before", cc.CommS);
                Assert.Equal(DialogResult.OK, Show(new Z_Msg("code", 9), f =>
                {
                    Ui.Control<TextBox>(f, "textBox1").Text = "typed";
                    Ui.Call(f, "buttonOK_Click", f, EventArgs.Empty);
                    return true;
                }));
                // OK copies the typed text into cc.CommS.
                Assert.Equal("typed", cc.CommS);
            });
        }

        /// <summary>Counts the pages a Z_PrnSimple prints, instead of sending them to the printer.</summary>
        internal static Func<Form, bool> CountPages(List<int> pages)
        {
            // A Z_PrnSimple's document gets a preview controller, so pages are rendered in memory
            // and counted at EndPrint instead of printed; every other form goes to Ui.Accept.
            return f =>
            {
                if (f is Z_PrnSimple)
                {
                    PrintDocument doc = (PrintDocument) Ui.Get(f, "printDocument1");
                    PreviewPrintController preview = new PreviewPrintController();
                    doc.PrintController = preview;
                    // One entry per print run, so the list also shows how many prints happened.
                    doc.EndPrint += (sender, e) => pages.Add(preview.GetPreviewPageInfo().Length);
                    return true;
                }
                return Ui.Accept(f);
            };
        }

        [Fact]
        public void ListWindowListsTheYearsItemsAndShowsPrintsAndFilesThem()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                List<string> texts;
                FormMain form = StartTests.StartMenu(out texts);
                T_Single single = new T_Single();
                try
                {
                    single.Show();
                    // Lets Load run, which fills the list.
                    Ui.Pump(100);
                    ListBox list = Ui.Control<ListBox>(single, "listBox1");
                    RichTextBox rich = Ui.Control<RichTextBox>(single, "richTextBox1");
                    Assert.Equal(10, list.Items.Count);
                    // Number right-aligned to four characters, then code, name and points.
                    Assert.Equal("   1 301000110 初診  267点", list.Items[0].ToString());

                    list.SelectedIndex = 2;
                    Ui.Call(single, "listBox1_DoubleClick", list, EventArgs.Empty);
                    Assert.Equal(list.Items[2].ToString(), rich.Text);
                    // OK acts as a double click only while the list has the focus.
                    list.SelectedIndex = 3;
                    rich.Focus();
                    Ui.Call(single, "buttonOK_Click", single, EventArgs.Empty);
                    Assert.Equal(list.Items[2].ToString(), rich.Text);
                    list.Focus();
                    Ui.Call(single, "buttonOK_Click", single, EventArgs.Empty);
                    Assert.Equal(list.Items[3].ToString(), rich.Text);

                    texts = Ui.Answering(() => Ui.Call(single, "buttonList2File_Click", single, EventArgs.Empty));
                    Assert.Equal(new[] { "Completed" }, texts);
                    // Read with the system default encoding; every list row ends with CRLF.
                    string file = File.ReadAllText(Path.Combine(data, "list2file.txt"), Encoding.Default);
                    Assert.Equal(string.Join("", list.Items.Cast<object>().Select(o => o + "\r\n")), file);

                    List<int> pages = new List<int>();
                    Ui.Answering(() => Ui.Call(single, "buttonPrn_Click", single, EventArgs.Empty), CountPages(pages));
                    // Ten rows fit on one page.
                    Assert.Equal(new[] { 1 }, pages);
                    list.Items.Clear();
                    texts = Ui.Answering(() => Ui.Call(single, "buttonPrn_Click", single, EventArgs.Empty), CountPages(pages));
                    // An empty list gives a notice and no print, so pages keeps only the earlier
                    // entry.
                    Assert.Equal(new[] { "印刷させる症例はありません" }, texts);
                    Assert.Equal(new[] { 1 }, pages);

                    // Line spacing keeps the user's selection.
                    rich.Select(2, 3);
                    Ui.Call(single, "buttonLineSpace_Click", single, EventArgs.Empty);
                    Assert.Equal(2, rich.SelectionStart);
                    Assert.Equal(3, rich.SelectionLength);
                }
                finally
                {
                    single.Close();
                    single.Dispose();
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void ListWindowFontComesFromTheFontDialog()
        {
            Ui.Run(() =>
            {
                FormMain form = StartTests.FreshMenu();
                T_Single single = new T_Single();
                try
                {
                    single.Show();
                    Ui.Pump(100);
                    RichTextBox rich = Ui.Control<RichTextBox>(single, "richTextBox1");
                    string chosen = null;
                    Ui.Answering(() => Ui.Call(single, "buttonFont_Click", single, EventArgs.Empty), f =>
                    {
                        ListBox fonts = Ui.Control<ListBox>(f, "listBox1");
                        // Only fonts with a non-empty name whose FontCA flag is 'R' are offered,
                        // in their order.
                        Assert.Equal(cc.FontNameSA.Where((n, i) => n != "" && cc.FontCA[i] == 'R'), fonts.Items.Cast<string>());
                        fonts.SelectedIndex = fonts.Items.Count - 1;
                        chosen = fonts.SelectedItem.ToString();
                        Ui.Control<NumericUpDown>(f, "numericUpDown1").Value = 14;
                        Ui.Call(f, "buttonOK_Click", f, EventArgs.Empty);
                        return true;
                    });
                    Assert.Equal(14f, rich.Font.SizeInPoints);
                    // The rich box uses the very object stored in cc.FontComm.
                    Assert.Same(cc.FontComm, rich.Font);
                    Assert.Equal(cc.FontInfo(rich.Font, 1), Ui.Control<Label>(single, "label9").Text);
                    // A family can be substituted, so the chosen name may appear as either Name or
                    // OriginalFontName.
                    Assert.Contains(chosen, new[] { rich.Font.Name, rich.Font.OriginalFontName });

                    // Cancel leaves the font as it was.
                    Ui.Answering(() => Ui.Call(single, "buttonFont_Click", single, EventArgs.Empty), f =>
                    {
                        Ui.Call(f, "buttonCancel_Click", f, EventArgs.Empty);
                        return true;
                    });
                    // Still 14 after Cancel.
                    Assert.Equal(14f, rich.Font.SizeInPoints);
                }
                finally
                {
                    single.Close();
                    single.Dispose();
                    StartTests.CloseMenu(form);
                }
            });
        }
    }
}
