using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace WhiteNoise.Tests
{
    internal static class Files
    {
        public static void Put(string path, int offset, byte[] data)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Write))
            {
                fs.Position = offset;
                fs.Write(data, 0, data.Length);
            }
        }
    }

    /// <summary>
    /// The program started as a child process on the same display, for the paths that end it
    /// with Kill. Its windows are driven with xdotool.
    /// </summary>
    internal sealed class Child : IDisposable
    {
        public readonly Process Process;
        public readonly string Home;

        public Child(string workingFolder, Action<string> prepare = null)
        {
            Home = Path.Combine(Path.GetTempPath(), "wn-child-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Home, "WhiteNoise"));
            if (prepare != null)
                prepare(Path.Combine(Home, "WhiteNoise"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Ui.ExeFolder, "WhiteNoise.exe") + "\"")
            {
                WorkingDirectory = workingFolder,
                UseShellExecute = false,
            };
            psi.EnvironmentVariables["HOME"] = Home;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process = Process.Start(psi);
        }

        public static string Xdotool(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// The topmost visible window other than except once it stays on top for 0.5 s (the
        /// splash comes and goes), waited for up to 30 s.
        /// </summary>
        public static string WaitTopWindow(string except)
        {
            string last = null;
            for (int i = 0; i < 60; i++)
            {
                string[] ids = Xdotool("search --onlyvisible --maxdepth 1 --name \"\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string top = ids.Length > 1 && ids.Last() != except ? ids.Last() : null;
                if (top != null && top == last)
                    return top;
                last = top;
                Thread.Sleep(500);
            }
            throw new TimeoutException("no window came up");
        }

        /// <summary>Clicks the middle of the topmost new window and types keys; returns its id.</summary>
        public static string Answer(string except, string typed, string key)
        {
            string id = WaitTopWindow(except);
            string[] geometry = Xdotool("getwindowgeometry --shell " + id).Split('\n');
            int x = int.Parse(geometry.First(l => l.StartsWith("X=")).Substring(2));
            int y = int.Parse(geometry.First(l => l.StartsWith("Y=")).Substring(2));
            int w = int.Parse(geometry.First(l => l.StartsWith("WIDTH=")).Substring(6));
            int h = int.Parse(geometry.First(l => l.StartsWith("HEIGHT=")).Substring(7));
            Xdotool(string.Format("mousemove {0} {1} click 1", x + w / 2, y + h / 3));
            Thread.Sleep(300);
            if (typed != "")
                Xdotool("type " + typed);
            Xdotool("key " + key);
            return id;
        }

        /// <summary>True when the program ended itself with Kill (exit code 137 under Mono).</summary>
        public bool WaitKilled(int ms)
        {
            return Process.WaitForExit(ms) && Process.ExitCode == 137;
        }

        public void Dispose()
        {
            if (!Process.HasExited)
                Process.Kill();
            Process.WaitForExit();
            Directory.Delete(Home, true);
        }
    }
}
