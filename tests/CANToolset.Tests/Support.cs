using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one bus and the driver channels: they run one at a time, all on one thread,
// as Mono's Windows Forms wants.
[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly, MaxParallelThreads = 1)]

namespace CANToolset.Tests
{
    /// <summary>
    /// The bus the driver stand-ins share, as another node on it: the tests put frames on it as
    /// "peer" and read what the code under test sent.
    /// </summary>
    static class Bus
    {
        public static readonly string FilePath;
        static readonly string Registry;

        static Bus()
        {
            // Before any driver call or registry read: a bus file and settings of the test run's own.
            string dir = Path.Combine(Path.GetTempPath(), "cantoolset-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            FilePath = Path.Combine(dir, "canbus");
            Registry = Path.Combine(dir, "registry");
            Directory.CreateDirectory(Path.Combine(Registry, "LocalMachine", "canmon"));
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Bus).Assembly.Location), "registry", "LocalMachine", "canmon", "values.xml"),
                      Path.Combine(Registry, "LocalMachine", "canmon", "values.xml"), true);
            File.WriteAllText(FilePath, "");
            Environment.SetEnvironmentVariable("CANBUS", FilePath);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
        }

        public static long Mark() { return new FileInfo(FilePath).Length; }

        /// <summary>Puts one frame on the bus: "bit/s id ext rtr len error b0 .. b7".</summary>
        public static void Put(string frame) { File.AppendAllText(FilePath, "peer " + frame + "\n"); }

        /// <summary>The frames sent since mark by others than the tests, without their sender.</summary>
        public static List<string> Since(long mark)
        {
            using (var f = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(mark, SeekOrigin.Begin);
                return new StreamReader(f).ReadToEnd().Split('\n')
                    .Where(l => l.Length > 0 && !l.StartsWith("peer "))
                    .Select(l => l.Substring(l.IndexOf(' ') + 1)).ToList();
            }
        }

        /// <summary>Waits for count frames sent since mark.</summary>
        public static List<string> Wait(long mark, int count = 1)
        {
            Ui.Pump(() => Since(mark).Count >= count);
            return Since(mark);
        }
    }

    static class Ui
    {
        /// <summary>Runs the UI's messages until done holds, or fails after the time.</summary>
        public static void Pump(Func<bool> done, int ms = 5000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Lets a frame that must not arrive have its chance to.</summary>
        public static void Settle() { var until = DateTime.Now.AddMilliseconds(300); Pump(() => DateTime.Now > until); }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static void Click(object form, string button) { Get<Button>(form, button).PerformClick(); }

        public static void Set(object form, string box, string text) { Get<Control>(form, box).Text = text; }

        /// <summary>Checks a box as a click does: Mono raises CheckStateChanged only for this.</summary>
        public static void Check(object form, string box, bool on) { Get<CheckBox>(form, box).CheckState = on ? CheckState.Checked : CheckState.Unchecked; }

        /// <summary>
        /// Runs act, which shows a modal window now or from a message it leaves, and closes that
        /// window from its own message loop; read gets what it shows. Fails when none is shown.
        /// </summary>
        public static T Modal<T>(Action act, Func<Form, T> read)
        {
            T seen = default(T);
            bool shown = false;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                seen = read(dialog);
                shown = true;
                dialog.Close();
            };
            timer.Start();
            try
            {
                act();
                Pump(() => shown);
            }
            finally
            {
                // A failing act must leave no timer to close the next test's windows.
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The text of the message box that act shows.</summary>
        public static string Message(Action act)
        {
            return Modal(act, box => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
        }
    }
}
