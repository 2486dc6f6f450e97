/*
 * Runs the program as a separate process on prepared data folders and checks that each bad start
 * or takeover ends it by Kill within a time limit. PreparedData builds a valid data set once in
 * the test host and returns an action that copies it into the child's folder and then applies a
 * per-test change. Child drives the child's windows through Answer, WaitTopWindow and Xdotool, and
 * WaitKilled reports whether the process ended in time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace WhiteNoise.Tests
{
    /// <summary>The paths that end the program with Kill, tried in a child process.</summary>
    public class ChildTests
    {
        /// <summary>Data files made by a start in the test host, copied into the child's folder.</summary>
        private static Action<string> PreparedData(Action<string> change = null)
        {
            string source = null;
            Ui.Run(() =>
            {
                source = Ui.FreshData();
                List<string> texts;
                StartTests.CloseMenu(StartTests.StartMenu(out texts));
            });
            // The action copies from source each time it runs, so one prepared set can seed
            // several children; the change runs after the copy so it overwrites copied bytes.
            return folder =>
            {
                foreach (string file in Directory.GetFiles(source))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                if (change != null)
                    change(folder);
            };
        }

        /// <summary>Six bytes that CipherIntDecode turns into value.</summary>
        private static byte[] CipherIntEncode(int value)
        {
            byte[] plain = BitConverter.GetBytes((long) value);
            byte[] b = new byte[6];
            // Each byte is the plain byte XOR the previous encoded byte, so XOR-ing an encoded
            // byte with the one before it restores the plain byte; for value 1 the plain
            // 1,0,0,0,0,0 becomes 1,1,1,1,1,1.
            for (int i = 0; i < 6; i++)
                b[i] = (byte) (plain[i] ^ (i > 0 ? b[i - 1] : 0));
            return b;
        }

        [Fact]
        public void WrongOrCancelledStartPasswordEndsTheProgram()
        {
            Action<string> prepare = PreparedData(folder =>
            {
                // Offsets 320 and 620 hold the two copies of the start password, as PutPasswords
                // in CloseTests writes them; both match, so only the typed answer is wrong.
                Files.Put(Path.Combine(folder, "Versatile.wtn"), 320, Encoding.ASCII.GetBytes("abc"));
                Files.Put(Path.Combine(folder, "Patient.wtn"), 620, Encoding.ASCII.GetBytes("abc"));
            });
            using (Child child = new Child(Ui.ExeFolder, prepare))
            {
                // The window returned here is passed on, so the second answer presses Return with
                // no text on what follows it.
                string prompt = Child.Answer(null, "wrong", "Return");
                Child.Answer(prompt, "", "Return");
                Assert.True(child.WaitKilled(10000));
            }
            using (Child child = new Child(Ui.ExeFolder, prepare))
            {
                Child.Answer(null, "", "Escape");
                Assert.True(child.WaitKilled(10000));
            }
        }

        [Fact]
        public void MissingMasterFileEndsTheProgram()
        {
            string bare = Path.Combine(Path.GetTempPath(), "wn-bare-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bare);
            try
            {
                using (Child child = new Child(bare))
                {
                    string created = Child.Answer(null, "", "Return");
                    Child.Answer(created, "", "Return");
                    Assert.True(child.WaitKilled(10000));
                    // Ending this way must not leave a previous-year file in the child's data
                    // folder.
                    Assert.False(File.Exists(Path.Combine(child.Home, "WhiteNoise", (DateTime.Now.Year - 1) + ".wtn")));
                }
            }
            finally
            {
                Directory.Delete(bare, true);
            }
        }

        [Fact]
        public void PatientFileThatCannotBeMadeEndsTheProgram()
        {
            // A directory named Patient.wtn takes the file's place, so the file cannot be written.
            using (Child child = new Child(Ui.ExeFolder, folder => Directory.CreateDirectory(Path.Combine(folder, "Patient.wtn"))))
            {
                Assert.True(child.WaitKilled(20000));
            }
        }

        [Fact]
        public void TakenOverFilesOrATooOldProgramEndTheProgramAtTheNextScreen()
        {
            using (Child child = new Child(Ui.ExeFolder, PreparedData()))
            {
                string menu = Child.WaitTopWindow(null);
                // Written after the menu is up, as if another start had changed the running
                // child's file.
                Files.Put(Path.Combine(child.Home, "WhiteNoise", "Patient.wtn"), 2126, BitConverter.GetBytes(12345));
                Child.Xdotool("key --window " + menu + " Return");
                Child.Answer(menu, "", "Return");
                Assert.True(child.WaitKilled(10000));
            }
            // Six encoded bytes at offset 228, written before the child starts; again the end is
            // expected at the menu's next screen.
            Action<string> prepare = PreparedData(folder => Files.Put(Path.Combine(folder, "Patient.wtn"), 228, CipherIntEncode(20991231)));
            using (Child child = new Child(Ui.ExeFolder, prepare))
            {
                string menu = Child.WaitTopWindow(null);
                Child.Xdotool("key --window " + menu + " Return");
                Child.Answer(menu, "", "Return");
                Assert.True(child.WaitKilled(10000));
            }
        }
    }
}
