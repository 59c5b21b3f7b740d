using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The forms share one display and each test its own profile folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MibeNia.Tests
{
    /// <summary>
    /// Points the local application data folder (XDG_DATA_HOME under Mono) at a new empty folder,
    /// so that each test starts with no profile.ini.
    /// </summary>
    internal sealed class TempProfile : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mibenia-" + Guid.NewGuid().ToString("N"));
        private readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public TempProfile()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
        }

        public bool Exists
        {
            get { return Directory.GetFiles(dir, "profile.ini", SearchOption.AllDirectories).Length > 0; }
        }

        /// <summary>
        /// The value of key in [section] of profile.ini, or null.
        /// </summary>
        public string Read(string section, string key)
        {
            string file = Directory.GetFiles(dir, "profile.ini", SearchOption.AllDirectories).Single();
            string current = null;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith("["))
                {
                    current = line.Trim('[', ']');
                }
                else if (current == section && line.StartsWith(key + "="))
                {
                    return line.Substring(key.Length + 1);
                }
            }
            return null;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            Directory.Delete(dir, true);
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Runs the message loop for a while, so that forms paint and lay out.
        /// </summary>
        public static void Pump(int milliseconds = 600)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs action from the message loop once the modal window that the caller opens next is up.
        /// </summary>
        public static void WhenShown(Action action)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                Pump();
                action();
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            Pump(200);
        }

        /// <summary>
        /// Starts the program as a user does.
        /// </summary>
        public static void RunMain(params string[] args)
        {
            typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
