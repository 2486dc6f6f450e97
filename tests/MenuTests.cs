/*
 * Drives the menu form FormMain through its private handlers, reached by name with Ui.Call and
 * Ui.Get. The tests check keyboard and mouse moves over the button grid, relayout on resize, and
 * the checks ButtonClick makes before a screen opens. Each test builds the form with WideMenu
 * inside Ui.Run and closes it with StartTests.CloseMenu in finally. Many settings live in static
 * cc fields, so tests that change one, such as OpLan or MenuPassS, put it back in finally. When
 * every check passes, the menu shows the Expiry text and opens no screen, so that text marks a
 * menu that got through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WhiteNoise.Tests
{
    /// <summary>The menu's moves, relayout and the checks before a screen opens.</summary>
    public class MenuTests
    {
        /// <summary>
        /// The notice a menu reaches once its checks pass; tests compare message box texts with it
        /// exactly, so every line break in it must match.
        /// </summary>
        internal const string Expiry = "このアプリケーションは有効期限を過ぎています\r\n下のサイトから新しいものをダウンロードしてください\r\n\r\n　http://software-download.example/\r\n";

        /// <summary>The menu on fresh data, laid out 9 buttons wide (FormWidth 996).</summary>
        private static FormMain WideMenu()
        {
            // A width of 1000 gives FormWidth 996, and calling the ResizeEnd handler directly lays
            // the grid out at once: (996 - 20 - 30) / 101 = 9 columns.
            FormMain form = StartTests.FreshMenu();
            form.Bounds = new Rectangle(0, 0, 1000, 700);
            Ui.Call(form, "FormMain_ResizeEnd", form, EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// The index of the button the menu treats as focused, read from the private FocusNo field;
        /// a fresh menu starts at 1.
        /// </summary>
        private static int Focus(FormMain form)
        {
            return (int) Ui.Get(form, "FocusNo");
        }

        /// <summary>
        /// Sends key to the PreviewKeyDown handler with the focused button as sender, so each call
        /// carries on from where the last move left the focus.
        /// </summary>
        private static void Key(FormMain form, Keys key)
        {
            Button[] buttons = (Button[]) Ui.Get(form, "ButtonA");
            Ui.Call(form, "FormMain_PreviewKeyDown", buttons[Focus(form)], new PreviewKeyDownEventArgs(key));
        }

        /// <summary>Message box texts shown while ButtonClick runs for menu.</summary>
        internal static List<string> Open(FormMain form, int menu, Func<Form, bool> answer = null)
        {
            // ButtonClick takes the menu number from the static cc.Menu rather than from an
            // argument, so it is set first; answer lets a test handle dialogs such as the password
            // prompt itself.
            cc.Menu = menu;
            return Ui.Answering(() => Ui.Call(form, "ButtonClick"), answer);
        }

        /// <summary>Answers Z_Msg: the password prompt gets typed, notices are kept in shown.</summary>
        internal static Func<Form, bool> ZMsg(string typed, List<string> shown)
        {
            // Forms other than Z_Msg get false, meaning this callback did not answer them; Option
            // 9 marks the password prompt, which gets the typed text, or Cancel when typed is
            // null, and Cancel records nothing in shown.
            return form =>
            {
                if (!(form is Z_Msg))
                    return false;
                if ((int) Ui.Get(form, "Option") == 9)
                {
                    if (typed == null)
                    {
                        Ui.Call(form, "buttonCancel_Click", form, EventArgs.Empty);
                        return true;
                    }
                    Ui.Control<TextBox>(form, "textBox1").Text = typed;
                }
                // The label is recorded before OK, so a wrong password leaves the prompt followed
                // by the refusal notice in shown.
                shown.Add(Ui.Control<Label>(form, "label1").Text);
                Ui.Call(form, "buttonOK_Click", form, EventArgs.Empty);
                return true;
            };
        }

        [Fact]
        public void ArrowAndPageKeysMoveOverTheGrid()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    // A fresh menu focuses button 1; eight Rights cross the first row of nine,
                    // from 1 to 9.
                    Assert.Equal(1, Focus(form));
                    for (int i = 0; i < 8; i++)
                        Key(form, Keys.Right);
                    Assert.Equal(9, Focus(form));
                    // Right at a row's end goes to the next row's start; Down keeps the column.
                    Key(form, Keys.Right);
                    Assert.Equal(10, Focus(form));
                    // Button 10 is at column 0 of row 1, so Down goes to 11 at column 0 of the
                    // next row.
                    Key(form, Keys.Down);
                    Assert.Equal(11, Focus(form));
                    // Buttons 11 to 19 fill that row, which leaves 19 at column 8.
                    for (int i = 0; i < 8; i++)
                        Key(form, Keys.Right);
                    Assert.Equal(19, Focus(form));
                    // A short row takes its last button, and the remembered column comes back.
                    Key(form, Keys.Down);
                    // The row below holds only 20 and 21, so column 8 falls back to 21; the next
                    // Down restores column 8, where 30 is, and Up lands back on 21.
                    Assert.Equal(21, Focus(form));
                    Key(form, Keys.Down);
                    Assert.Equal(30, Focus(form));
                    Key(form, Keys.Up);
                    Assert.Equal(21, Focus(form));
                    // Home and End stay inside the row of 20 and 21.
                    Key(form, Keys.Home);
                    Assert.Equal(20, Focus(form));
                    Key(form, Keys.End);
                    Assert.Equal(21, Focus(form));
                    Key(form, Keys.Home);
                    // Left at a row's start goes to the end of the row above.
                    Key(form, Keys.Left);
                    Assert.Equal(19, Focus(form));
                    Key(form, Keys.Left);
                    Assert.Equal(18, Focus(form));
                    // Keys.Next (Page Down) jumps to the last button, 90, and Keys.Prior (Page Up)
                    // goes back to 1.
                    Key(form, Keys.Next);
                    Assert.Equal(90, Focus(form));
                    Key(form, Keys.Prior);
                    Assert.Equal(1, Focus(form));
                    // From button 1 at column 0, Down reaches 10 and Up returns to 1.
                    Key(form, Keys.Down);
                    Key(form, Keys.Up);
                    Assert.Equal(1, Focus(form));
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void CtrlHomeAndCtrlEndGoToTheFirstAndLastButton()
        {
            // Control.ModifierKeys is the keyboard's state, so real keys are sent, and the
            // window thread's loop handles them between the steps.
            FormMain form = null;
            // The form is built in one Ui.Run call and used in later ones, so the window thread
            // keeps running its message loop while the test thread sleeps.
            Ui.Run(() => form = WideMenu());
            try
            {
                // xdotool picks the window by its handle; the 500 ms sleep outside Ui.Run gives
                // the keys time to arrive and be handled before the focus is read.
                Ui.Run(() => Child.Xdotool("key --window " + form.Handle + " ctrl+End"));
                Thread.Sleep(500);
                Ui.Run(() => Assert.Equal(90, Focus(form)));
                Ui.Run(() => Child.Xdotool("key --window " + form.Handle + " ctrl+Home"));
                Thread.Sleep(500);
                Ui.Run(() => Assert.Equal(1, Focus(form)));
            }
            finally
            {
                Ui.Run(() => StartTests.CloseMenu(form));
            }
        }

        [Fact]
        public void SingleClickOpensAfterTheDelayDoubleClickAndEnterAtOnce()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    Button[] buttons = (Button[]) Ui.Get(form, "ButtonA");
                    // A single left click on button 12 only selects it: cc.Menu and the focus
                    // move, but nothing opens yet.
                    List<string> texts = Ui.Answering(() => Ui.Call(form, "FormMain_MouseDown", buttons[12], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    Assert.Empty(texts);
                    Assert.Equal(12, cc.Menu);
                    Assert.Equal(12, Focus(form));
                    // Pumping messages for 700 ms lets the click delay run out, and the menu then
                    // opens and reaches the Expiry notice.
                    texts = Ui.Answering(() => Ui.Pump(700));
                    Assert.Equal(new[] { Expiry }, texts);

                    // A click count of 2 opens button 30 at once; the later 500 ms pump shows
                    // nothing, so the double click leaves no delayed open behind.
                    texts = Ui.Answering(() => Ui.Call(form, "FormMain_MouseDown", buttons[30], new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
                    Assert.Equal(new[] { Expiry }, texts);
                    Assert.Equal(30, Focus(form));
                    texts = Ui.Answering(() => Ui.Pump(500));
                    Assert.Empty(texts);

                    // Right moves the focus from 30 to 31, and Return opens the focused button,
                    // which also sets cc.Menu to 31.
                    Key(form, Keys.Right);
                    texts = Ui.Answering(() => Key(form, Keys.Return));
                    Assert.Equal(new[] { Expiry }, texts);
                    Assert.Equal(31, cc.Menu);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void NarrowerWindowHasFewerColumnsAndFocusGoesBackToTheFirstButton()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    // RowcolA maps [row, column] to button numbers, with 0 marking an empty cell.
                    int[,] grid = (int[,]) Ui.Get(form, "RowcolA");
                    Assert.Equal(9, grid[0, 8]);
                    Assert.Equal(10, grid[1, 0]);
                    // The focus is moved to 90 first, so the reset to button 1 after relayout can
                    // be seen.
                    Key(form, Keys.Next);
                    // A width of 600 gives FormWidth 596, four less, just as 1000 gave 996.
                    form.Width = 600;
                    Ui.Call(form, "FormMain_ResizeEnd", form, EventArgs.Empty);
                    grid = (int[,]) Ui.Get(form, "RowcolA");
                    // (596 - 20 - 30) / 101 = 5 columns.
                    Assert.Equal(596, cc.FormWidth);
                    Assert.Equal(5, grid[0, 4]);
                    // grid[0,5] is 0 because row 0 now ends at column 4, and 6 starts row 1.
                    Assert.Equal(0, grid[0, 5]);
                    Assert.Equal(6, grid[1, 0]);
                    Assert.Equal(1, Focus(form));
                    // The docked menu bar follows the window only when the layout is not left suspended.
                    Assert.Equal(form.ClientSize.Width, Ui.Control<MenuStrip>(form, "menuStrip1").Width);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void ExpiryNoticeShowsAndNoScreenOpens()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    List<Form> opened = new List<Form>();
                    // The callback sees every form shown during the click and answers none of
                    // them; it only lists them so the test can check that no ScreenStub was among
                    // them.
                    List<string> texts = Open(form, cc.MpReg, f => { opened.Add(f); return false; });
                    Assert.Equal(new[] { Expiry }, texts);
                    Assert.DoesNotContain(opened, f => f is ScreenStub);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void FontSizeOutOfRangeIsResetAndOneTooFarFromTheOptimalIsReplaced()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    // FNpatS is the patient file, which keeps the display font size as a float at
                    // offset 306.
                    string pat = cc.FNpatS;
                    // A size of 20 is out of range, so opening a menu resets it to 0 both in
                    // memory and in the file; the fonts then fall back to FontSizeOptimal, with
                    // Font3 two points below Font5.
                    cc.OpFontSizeDsp = 20f;
                    Assert.Equal(new[] { Expiry }, Open(form, 1));
                    Assert.Equal(0f, cc.OpFontSizeDsp);
                    Assert.Equal(0f, BitConverter.ToSingle(File.ReadAllBytes(pat), 306));
                    Assert.Equal(cc.FontSizeOptimal(), cc.Font5.Size);
                    Assert.Equal(cc.FontSizeOptimal() - 2f, cc.Font3.Size);

                    float optimal = cc.FontSizeOptimal();
                    // A size two points above the optimal is kept as set and used for Font5.
                    cc.OpFontSizeDsp = optimal + 2f;
                    Assert.Equal(new[] { Expiry }, Open(form, 1));
                    Assert.Equal(optimal + 2f, cc.Font5.Size);

                    // Three points above is too far: a notice comes before Expiry, and the optimal
                    // size replaces the setting both in memory and in the file.
                    cc.OpFontSizeDsp = optimal + 3f;
                    List<string> texts = Open(form, 1);
                    Assert.Equal(2, texts.Count);
                    Assert.Contains("適当ではありません", texts[0]);
                    Assert.Equal(optimal, cc.OpFontSizeDsp);
                    Assert.Equal(optimal, BitConverter.ToSingle(File.ReadAllBytes(pat), 306));
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void LanModeReloadsTheDataFilesBeforeEachScreen()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    // A byte of 1 is written at offset 300 of the versatile file and 5 at offset
                    // 312 of the patient file; with OpLan 0 the open does not read the files
                    // again, so OpLan stays 0.
                    Files.Put(cc.FNvstS, 300, new byte[] { 1 });
                    Files.Put(cc.FNpatS, 312, new byte[] { 5 });
                    Open(form, 1);
                    Assert.Equal(0, cc.OpLan);
                    // With OpLan 1 the data files are read again before the screen opens, which
                    // brings RyoshuSheet 5 from the patient file while OpLan stays 1.
                    cc.OpLan = 1;
                    Open(form, 1);
                    Assert.Equal(1, cc.OpLan);
                    Assert.Equal(5, cc.RyoshuSheet);
                }
                finally
                {
                    // OpLan is static, so it is reset for the tests that follow.
                    cc.OpLan = 0;
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void MenuPasswordGuardsTheFlaggedMenus()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    // With a password set and MkEdit flagged in MenuOpenB, opening MkEdit shows
                    // the password prompt first.
                    cc.MenuPassS = "pw";
                    cc.MenuOpenB[cc.MkEdit] = 1;
                    List<string> shown = new List<string>();
                    // A wrong entry shows the prompt and then a refusal, both answered inside
                    // ZMsg, so Open itself collects no text and no screen opens.
                    Assert.Empty(Open(form, cc.MkEdit, ZMsg("no", shown)));
                    Assert.Equal(new[] { "\r\nメニューパスワードを入力してください", "メニューパスワードが違います\r\n\r\nこのメニューは開くことができません" }, shown);

                    shown.Clear();
                    // Cancelling the prompt also ends the open without a notice, while the right
                    // password lets the open reach Expiry.
                    Assert.Empty(Open(form, cc.MkEdit, ZMsg(null, shown)));
                    Assert.Equal(new[] { Expiry }, Open(form, cc.MkEdit, ZMsg("pw", shown)));
                    // A menu not flagged asks nothing.
                    shown.Clear();
                    Assert.Equal(new[] { Expiry }, Open(form, cc.MkList, ZMsg("pw", shown)));
                    Assert.Empty(shown);
                }
                finally
                {
                    // Both settings are static and are reset so that later tests open menus
                    // without the prompt.
                    cc.MenuPassS = "";
                    cc.MenuOpenB[cc.MkEdit] = 0;
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void MissingPatientFileAndWindowShapeStopBeforeTheScreen()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    // A width of 390 is refused. The height check depends on the width: a height
                    // of 400 is refused at 1200 wide but passes at 1199.
                    form.Size = new Size(390, 300);
                    Assert.Equal(new[] { "横幅が狭すぎるため表示できません" }, Open(form, 1));
                    form.Size = new Size(1200, 400);
                    Assert.Equal(new[] { "もう少し縦幅を広げて表示してください" }, Open(form, 1));
                    form.Size = new Size(1199, 400);
                    Assert.Equal(new[] { Expiry }, Open(form, 1));

                    // The patient file's bytes are kept so the file can be restored once the
                    // missing-file notice has been checked.
                    byte[] pat = File.ReadAllBytes(cc.FNpatS);
                    File.Delete(cc.FNpatS);
                    Assert.Equal(new[] { "患者ファイルが存在しません" }, Open(form, 1));
                    File.WriteAllBytes(cc.FNpatS, pat);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        [Fact]
        public void FileRandomCheckSeesAnotherStartTakingTheFilesOver()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    string message;
                    // On fresh data the year file and the patient file both agree with FileRandom,
                    // so the check returns 0.
                    Assert.Equal(0, cc.FileRandomCheck(out message));
                    // FNpatS may contain backslashes, which Path does not treat as separators
                    // here, so they become slashes before the folder is taken; the current year's
                    // file sits beside it.
                    string nen = Path.Combine(Path.GetDirectoryName(cc.FNpatS.Replace('\\', '/')), DateTime.Now.Year + ".wtn");
                    // An int at offset 199987 of the year file that is one off from FileRandom
                    // gives a positive result and a notice.
                    Files.Put(nen, 199987, BitConverter.GetBytes(cc.FileRandom + 1));
                    Assert.True(cc.FileRandomCheck(out message) > 0);
                    Assert.Contains("引き継がれました", message);
                    // With the year file restored, FileRandom - 1 at offset 2126 of the patient
                    // file also trips the check, so both files are compared.
                    Files.Put(nen, 199987, BitConverter.GetBytes(cc.FileRandom));
                    Files.Put(cc.FNpatS, 2126, BitConverter.GetBytes(cc.FileRandom - 1));
                    Assert.True(cc.FileRandomCheck(out message) > 0);
                    // A missing file is left to the patient-file check that follows.
                    byte[] pat = File.ReadAllBytes(cc.FNpatS);
                    File.Delete(cc.FNpatS);
                    Assert.Equal(0, cc.FileRandomCheck(out message));
                    File.WriteAllBytes(cc.FNpatS, pat);
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }

        /// <summary>
        /// Maps the name of each menu-number field on cc to the screen class that menu opens.
        /// Several menus share one screen, such as X_Listr or S_Ryoshu, and a duplicate key would
        /// throw when the class is first used.
        /// </summary>
        private static readonly Dictionary<string, string> Dispatch = new Dictionary<string, string>
        {
            {"MeByomeiAdd", "E_ByomeiAdd"}, {"MeByomeiCorrect", "X_List2h"}, {"MeColor", "E_Color"}, {"MeHyojunYoko", "E_Ryoshu"}, {"MeIyakuhinAdd", "E_IyakuhinAdd"}, {"MeIyakuhinDel", "X_Listb"}, {"MeKohi", "E_Kohi"}, {"MeMedicine", "E_Medicine"}, {"MeMpass", "X_Listr"}, {"MeSetting", "E_Setting"}, {"MePost", "X_List3e"}, {"MeStaffNew", "X_Listr"}, {"MeStaffOld", "X_Listr"}, {"MeTekiyoFixed", "X_Listb"}, {"MeUtility", "E_Utility"}, {"MfBirth", "X_Listr"}, {"MfBt", "X_List3e"}, {"MfFurigana", "X_Listr"}, {"MfHokensho", "F_Hokensho"}, {"MfLast", "X_Listr"}, {"MfName", "X_Listr"}, {"MfPhone", "X_Listr"}, {"MfShishiki", "F_Shishiki"}, {"MiDenpyo", "I_Denpyo"}, {"MiHenmi", "X_Listb"}, {"MiHiyoshueki", "X_List12"}, {"MiHokensho", "I_Hokensho"}, {"MiJihi", "S_Ryoshu"}, {"MiKarte", "I_Karte"}, {"MiKishu", "X_Listb"}, {"MiMatome", "S_Ryoshu"}, {"MiMeisaiDay", "S_Meisai"}, {"MiMeisaiMonth", "S_Meisai"}, {"MiMoneyh", "S_Ryoshu"}, {"MiOneDay", "S_Ryoshu"}, {"MiShochi0", "I_Shochi"}, {"MiShochi1", "I_Shochi"}, {"MiZasshu", "S_Ryoshu"}, {"MkEdit", "K_Edit"}, {"MkIncome", "X_Listr"}, {"MkList", "K_List"}, {"MkMonth", "X_List3e"}, {"MkMotocho", "X_Listb"}, {"MkSearch", "X_Listb"}, {"MkShiwake", "X_Listb"}, {"MkTrial", "X_Listb"}, {"MkWorksheet", "X_Listb"}, {"Mp2hokensho", "X_Listr"}, {"MpExport", "P_Export"}, {"MpFree", "P_Free"}, {"MpImport", "X_Listb"}, {"MpJihi", "X_List3e"}, {"MpJitsugai", "X_List3e"}, {"MpKabu", "X_Listr"}, {"MpKaishibiFix", "X_Listr"}, {"MpList", "X_List3e"}, {"MpMemo", "X_Listr"}, {"MpMonth", "P_Month"}, {"MpNinteisho", "X_Listr"}, {"MpReg", "P_Reg"}, {"MpReg2", "P_Reg2"}, {"MpYear", "X_Listb"}, {"MpZasshu", "X_List3e"}, {"MrAdd", "R_Add"}, {"MrBox", "R_Box"}, {"MrCheck", "X_List3e"}, {"MrCustom", "R_Custom"}, {"MrDay", "R_Day"}, {"MrDenshi", "R_Denshi"}, {"MrFreq", "R_Freq"}, {"MrList", "X_List2h"}, {"MrMonth", "R_Month"}, {"MrOption", "R_Option"}, {"MrPatternMake", "R_PatternMake"}, {"MrPatternEdit", "R_PatternEdit"}, {"MrPrn", "R_Prn"}, {"MrScreen", "R_Screen"}, {"MrSearchCode", "X_List3e"}, {"MrSummary", "X_Listr"}, {"MrTest", "X_List3e"}, {"MrTodokede", "R_Todokede"}, {"MsDay", "S_Day"}, {"MsMeisaiMonth", "X_Listb"}, {"MsMatome", "X_Listb"}, {"MsMontht", "S_Montht"}, {"MsNewPat", "S_Ten"}, {"MsTen", "S_Ten"}, {"MsTrace", "X_List3e"}, {"MsYeart", "X_Listb"},
        };

        [Fact]
        public void EveryMenuNumberNamesAScreenTitledWithItsMenu()
        {
            Ui.Run(() =>
            {
                FormMain form = WideMenu();
                try
                {
                    HashSet<int> numbers = new HashSet<int>();
                    foreach (KeyValuePair<string, string> pair in Dispatch)
                    {
                        // The static field is read through the type, and cc.Menu is set before the
                        // screen is built; the screen's title is then expected to be MenuSA at
                        // that number, with its line breaks removed.
                        cc.Menu = (int) Ui.Get(typeof(cc), pair.Key);
                        numbers.Add(cc.Menu);
                        Type type = typeof(cc).Assembly.GetType("WhiteNoise." + pair.Value);
                        // I_Shochi takes a string and R_Month takes an int; every other screen has
                        // a parameterless constructor.
                        object[] args = pair.Value == "I_Shochi" ? new object[] { "iShochi0" } : pair.Value == "R_Month" ? new object[] { 0 } : new object[0];
                        // using disposes each screen without ever showing it.
                        using (Form screen = (Form) Activator.CreateInstance(type, args))
                        {
                            Assert.Equal(cc.MenuSA[cc.Menu].Replace("\r\n", ""), screen.Text);
                            Assert.Equal(new Rectangle(cc.FormLeft, cc.FormTop, cc.FormWidth, cc.FormHeight), screen.Bounds);
                        }
                    }
                    // MEnd has no entry in Dispatch; once it is added, the numbers must be exactly
                    // 1 to 90, so no menu number is missing and none is shared.
                    numbers.Add(cc.MEnd);
                    Assert.Equal(Enumerable.Range(1, 90), numbers.OrderBy(n => n));
                }
                finally
                {
                    StartTests.CloseMenu(form);
                }
            });
        }
    }
}
