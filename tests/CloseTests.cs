/*
 * Checks in the test host what closing the menu writes and what the next start reads back: window
 * bounds stored as ten-thousandths of the screen's working area in Versatile.wtn, the focused
 * button number in Patient.wtn, backup copies made when cc.OpBackup is 1, and the start password
 * whose two copies sit in the two files. Geometry and PutPasswords read and write those offsets
 * directly, and FocusOn moves focus by button number through the form's private grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WhiteNoise.Tests
{
    /// <summary>Closing and starting again and the start password.</summary>
    public class CloseTests
    {
        /// <summary>
        /// Four 32-bit integers at bytes 1308 to 1323 of Versatile.wtn: left, top, width and
        /// height.
        /// </summary>
        private static int[] Geometry()
        {
            byte[] vst = File.ReadAllBytes(cc.FNvstS);
            return Enumerable.Range(0, 4).Select(i => BitConverter.ToInt32(vst, 1308 + 4 * i)).ToArray();
        }

        private static void FocusOn(FormMain form, int no)
        {
            // Every cell holding no gets ButtonFocus in turn, so with duplicates the last wins and
            // an absent number changes nothing.
            int[,] grid = (int[,]) Ui.Get(form, "RowcolA");
            for (int row = 0; row < grid.GetLength(0); row++)
                for (int col = 0; col < grid.GetLength(1); col++)
                    if (grid[row, col] == no)
                        Ui.Call(form, "ButtonFocus", row, col);
        }

        [Fact]
        public void CloseSavesTheWindowAndFocusAndTheNextStartRestoresThem()
        {
            Ui.Run(() =>
            {
                string data = Ui.FreshData();
                List<string> texts;
                FormMain form = StartTests.StartMenu(out texts);
                Rectangle area = Screen.GetWorkingArea(form);
                form.Bounds = new Rectangle(128, 102, 640, 512);
                FocusOn(form, 37);
                // Backup is on for this close only; resetting it lets the later exit be checked
                // for making no Backup folder.
                cc.OpBackup = 1;
                StartTests.CloseMenu(form);
                cc.OpBackup = 0;
                // Integer division: on a working area 1920 wide, a left of 128 is stored as 10000
                // * 128 / 1920 = 666.
                int[] saved = { 10000 * 128 / area.Width, 10000 * 102 / area.Height, 10000 * 640 / area.Width, 10000 * 512 / area.Height };
                Assert.Equal(saved, Geometry());
                // Byte 2125 of Patient.wtn holds the focused button number.
                Assert.Equal(37, File.ReadAllBytes(cc.FNpatS)[2125]);
                foreach (string name in new[] { "Versatile.wtn", "Patient.wtn", DateTime.Now.Year + ".wtn" })
                    Assert.True(File.Exists(Path.Combine(data, "Backup", name)), name);
                // Removed so the later check can tell whether the exit made a new backup.
                Directory.Delete(Path.Combine(data, "Backup"), true);

                form = StartTests.StartMenu(out texts);
                Assert.Empty(texts);
                // Restoring multiplies back and truncates again, so 666 on a 1920 width gives 127,
                // not 128.
                Assert.Equal(new Rectangle(area.Width * saved[0] / 10000, area.Height * saved[1] / 10000, area.Width * saved[2] / 10000, area.Height * saved[3] / 10000), form.Bounds);
                Assert.Equal(37, (int) Ui.Get(form, "FocusNo"));
                // File > Exit closes the same way. The values lost to rounding are kept (no creep).
                FocusOn(form, 90);
                Ui.Answering(() => Ui.Call(form, "MenuFileExit_Click", form, EventArgs.Empty));
                form.Dispose();
                // Saving again must keep the stored numbers rather than recompute them from the
                // rounded bounds, which for 127 on 1920 would give 661 instead of 666.
                Assert.Equal(saved, Geometry());
                Assert.False(Directory.Exists(Path.Combine(data, "Backup")));

                // The exit button is not restored; a window off the left or top edge is kept at 0.
                form = StartTests.StartMenu(out texts);
                // Focus was left on 90 before Exit, yet the next start focuses 1.
                Assert.Equal(1, (int) Ui.Get(form, "FocusNo"));
                form.Bounds = new Rectangle(-50, -40, 640, 512);
                StartTests.CloseMenu(form);
                // A negative left and top are stored as 0.
                Assert.Equal(0, Geometry()[0]);
                Assert.Equal(0, Geometry()[1]);
            });
        }

        /// <summary>
        /// Padding with NUL to 20 bytes means an empty text clears the whole field.
        /// </summary>
        private static void PutPasswords(string fix, string pat)
        {
            Files.Put(cc.FNvstS, 320, Encoding.ASCII.GetBytes(fix.PadRight(20, '\0')));
            Files.Put(cc.FNpatS, 620, Encoding.ASCII.GetBytes(pat.PadRight(20, '\0')));
        }

        [Fact]
        public void StartPasswordIsAskedAndTheTwoCopiesAreCompared()
        {
            Ui.Run(() =>
            {
                Ui.FreshData();
                List<string> texts;
                // One start and close first, so both files exist before the passwords are written
                // into them.
                StartTests.CloseMenu(StartTests.StartMenu(out texts));

                PutPasswords("abc", "abc");
                List<string> shown = new List<string>();
                FormMain form = StartTests.StartMenu(out texts, MenuTests.ZMsg("abc", shown));
                Assert.Equal(new[] { "\r\n起動パスワードを入力してください" }, shown);
                Assert.Empty(texts);
                Assert.True(form.Visible);
                StartTests.CloseMenu(form);

                // An empty copy in the patient file is filled from the Versatile file's.
                PutPasswords("abc", "");
                shown.Clear();
                form = StartTests.StartMenu(out texts, MenuTests.ZMsg("abc", shown));
                Assert.Single(shown);
                Assert.Empty(texts);
                // The empty patient copy is filled into KidoPassPatS.
                Assert.Equal("abc", cc.KidoPassPatS);
                StartTests.CloseMenu(form);

                // Differing copies: a notice, then the patient file's copy is asked for.
                PutPasswords("abc", "xyz");
                shown.Clear();
                form = StartTests.StartMenu(out texts, MenuTests.ZMsg("xyz", shown));
                // With differing copies a notice appears, and the answer accepted is the patient
                // file's, xyz.
                Assert.Equal(new[] { "起動パスワードが不正に書きかえられた可能性があります" }, texts);
                Assert.Single(shown);
                StartTests.CloseMenu(form);
                // Both cleared so later starts in this host ask for no password.
                PutPasswords("", "");
            });
        }
    }
}
