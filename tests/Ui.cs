/*
 * Gives the tests one STA thread that runs a Windows Forms message loop and drains a queue of
 * actions. Run posts an action to that queue, blocks until it finishes and rethrows its exception
 * on the test thread. Answering is meant to be called inside such an action: its timer ticks
 * inside the modal loops a step enters, so it can close message boxes and pass new modal windows
 * to a callback. The remaining helpers read private fields and call private methods by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WhiteNoise.Tests
{
    /// <summary>
    /// Runs every test's window work on one thread, so FormMain's named mutex stays with it, and
    /// answers the modal windows a step opens.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Test threads add to it through Run, and only the window thread's timer takes from it.
        /// </summary>
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        /// <summary>
        /// A trailing slash is removed, so "/a/bin/" becomes "/a/bin".
        /// </summary>
        public static readonly string ExeFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');

        /// <summary>
        /// The thread starts on the first use of Ui, so it exists before any Run posts work.
        /// </summary>
        static Ui()
        {
            // Application.Run's loop, not DoEvents alone, hands X key events to the controls.
            Thread thread = new Thread(() =>
            {
                // The timer is created on the window thread, so its ticks run there, and each tick
                // empties the whole queue; a posted action waits at most about one 20 ms interval.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (sender, e) =>
                {
                    Action action;
                    while (Queue.TryTake(out action))
                        action();
                };
                timer.Start();
                Application.Run();
            });
            // Application.Run never returns, so a foreground thread would keep the test process
            // alive.
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment, and it must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            // This is written on the window thread and read here only after done is set.
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Queue.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ExceptionDispatchInfo.Capture(ex);
                    }
                    // This runs after the catch, so the waiting thread is released even when the
                    // action throws.
                    done.Set();
                });
                if (!done.Wait(TimeSpan.FromSeconds(120)))
                    throw new TimeoutException("the window thread did not finish");
            }
            // Rethrowing through ExceptionDispatchInfo keeps the stack trace from the window
            // thread.
            if (error != null)
                error.Throw();
        }

        /// <summary>
        /// The data folder ($HOME/WhiteNoise) emptied; HOME must be a temporary folder, as README's
        /// test command gives it (Mono reads HOME once per process).
        /// </summary>
        public static string FreshData()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The check is a prefix test: "/tmp/tmp.Xy12" passes, while a real home folder throws
            // before anything is deleted.
            if (!home.StartsWith(Path.GetTempPath().TrimEnd('/')) && !home.StartsWith("/tmp"))
                throw new InvalidOperationException("run the tests with HOME=$(mktemp -d), as README says");
            string data = Path.Combine(home, "WhiteNoise");
            if (Directory.Exists(data))
                Directory.Delete(data, true);
            // Relative paths used later then resolve against the test binaries' folder.
            Directory.SetCurrentDirectory(ExeFolder);
            return data;
        }

        /// <summary>Lets the window thread handle its messages for ms milliseconds.</summary>
        public static void Pump(int ms)
        {
            // DoEvents pumps only the calling thread's messages, so this is meant to run inside
            // Run.
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs step while a timer hands each new modal window to answer (which closes it or sets
        /// its DialogResult); message boxes are closed by default. Returns the message box texts.
        /// </summary>
        public static List<string> Answering(Action step, Func<Form, bool> answer = null)
        {
            List<string> texts = new List<string>();
            // Forms already open before the step are never answered.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A form goes in here once it is handled, so later ticks skip it while it closes.
            HashSet<Form> done = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            ExceptionDispatchInfo error = null;
            // While the step is blocked in ShowDialog, the dialog's own message loop raises these
            // ticks.
            timer.Tick += (sender, e) =>
            {
                // The list is a copy because closing a form changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(form) || done.Contains(form) || !form.Visible)
                        continue;
                    try
                    {
                        // A message box is always marked done, and it is closed unless answer
                        // returns true.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            done.Add(form);
                            texts.Add(MessageText(form));
                            if (answer == null || !answer(form))
                                form.Close();
                        }
                        else if (form.Modal && answer != null && answer(form))
                        {
                            // When answer returns false, the form is not marked done and is
                            // offered again on the next tick.
                            done.Add(form);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed answer closes the window so that the step can return.
                        error = error ?? ExceptionDispatchInfo.Capture(ex);
                        done.Add(form);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                step();
            }
            finally
            {
                // The timer is stopped in finally, so it never answers windows opened by later
                // steps.
                timer.Stop();
                timer.Dispose();
            }
            // Only the first failure is rethrown, and the collected texts are then lost.
            if (error != null)
                error.Throw();
            return texts;
        }

        /// <summary>Presses the default button of Mono's print and file dialogs.</summary>
        public static bool Accept(Form form)
        {
            // Any other form returns false, so Answering offers it again on later ticks.
            if (form.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm")
                return false;
            ((Button) form.AcceptButton).PerformClick();
            return true;
        }

        public static string MessageText(Form messageBox)
        {
            // The text is read from the private field msgbox_text of the message box form.
            FieldInfo field = messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return (string) field.GetValue(messageBox);
        }

        public static object Get(object target, string name)
        {
            // Passing a Type reads a static field, so the target is null in GetValue.
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return field.GetValue(target is Type ? null : target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // The method is looked up by name only, so an overloaded name raises
            // AmbiguousMatchException.
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                // This is never reached, because Throw does not return.
                throw;
            }
        }

        /// <summary>
        /// The control is read from the form's field with that name, so name is the field name, not
        /// Control.Name.
        /// </summary>
        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T) Get(form, name);
        }
    }
}
