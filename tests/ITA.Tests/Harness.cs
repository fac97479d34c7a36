using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HTO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ITA.Tests
{
    /// <summary>
    /// Starts the program's main window on the device stand-in and drives it as a user would.
    /// </summary>
    internal static class Harness
    {
        public const string DcConfig =
            "[ITA]\nCSAVR-1 DEMO\nVERSION 0\n[GLOBAL]\nLOGFILE results.log\nGROUP 0\n[DCTEST]\nLO 300\nHI 1000\nCONN 2\n" +
            "[RXNAME]\nRX0 00000001\nRX1 00000010\n[TXNAME]\nTX0 00000001\nTX1 00000010\n" +
            "[DCPAIR]\n00000001\n00000001\n00000010\n00000010\n";

        public const string FullConfig = DcConfig +
            "[LSPEEDTEST]\nDURATION 10\nLEVEL 400\nRATE 0x01\nPRBS 0\n[RXNAME]\nLRX0 00000001\nLRX1 00000010\n[TXNAME]\nLTX0 00000001\nLTX1 00000010\n" +
            "[LSSTATUS]\nTX 00000011\nRX 00000011\n[LSPAIR]\n00000001\n00000001\n00000010\n00000010\n" +
            "[HSPEEDTEST]\nDURATION 10\nRATE 2.5\nVOD 800\nDCGAIN 3\nRXEQ 0\nPRBS 1\n[RXNAME]\nHRX0 00000001\nHRX1 00000010\n[TXNAME]\nHTX0 00000001\nHTX1 00000010\n" +
            "[HSSTATUS]\nTX 00000011\nRX 00000011\n[HSPAIR]\n00000001\n00000001\n00000010\n00000010\n";

        /// <summary>
        /// A fresh working folder, so trace.log and the results log land apart from other tests.
        /// </summary>
        public static string NewWorkDir()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ita-" + Path.GetRandomFileName())).FullName;
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        public static string WriteConfig(string text)
        {
            string file = Path.Combine(Directory.GetCurrentDirectory(), "config.txt");
            File.WriteAllText(file, text);
            return file;
        }

        public static FrmMain Start(int testers, string faults = "")
        {
            Environment.SetEnvironmentVariable("HSIT_TESTERS", testers.ToString());
            Environment.SetEnvironmentVariable("HSIT_FAULTS", faults);
            FrmMain main = new FrmMain();
            CloseStrayModals();
            if (main.VP_Status == QPVpLib.QPSdk.VP_STATUS.VP_NO_ERR)
            {
                main.Show();
                Application.DoEvents();
            }
            return main;
        }

        public static ListView Testers(Form main)
        {
            return Find<ListView>(main, "lvTesters");
        }

        public static CHTO Tester(Form main, int row)
        {
            return (CHTO)Testers(main).Items[row].Tag;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(Form main, string name)
        {
            MenuStrip menu = Find<MenuStrip>(main, "menuMain");
            foreach (ToolStripMenuItem top in menu.Items)
                foreach (ToolStripItem item in top.DropDownItems)
                    if (item.Name == name)
                        return (ToolStripMenuItem)item;
            throw new ArgumentException(name);
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Opens a diagnostics panel as a user does: Tester > Diagnostics, then the panel's button.
        /// </summary>
        public static T OpenPanel<T>(FrmMain main, string button) where T : Form
        {
            Menu(main, "mnuDiagnostics").PerformClick();
            Find<Button>(OpenForm<FrmDiag>(), button).PerformClick();
            return OpenForm<T>();
        }

        /// <summary>
        /// Pumps the UI until the condition holds, and fails after the time-out. A UI thread that
        /// stops answering ends the test run, so a frozen window fails instead of hanging.
        /// </summary>
        public static void Until(Func<bool> done, int timeoutMs = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            using (new System.Threading.Timer(delegate { Environment.FailFast("the UI thread froze"); }, null, 2 * timeoutMs, Timeout.Infinite))
                while (!done())
                {
                    Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
        }

        /// <summary>
        /// Runs the action on the next modal form that opens (a dialog or a message box), from a UI
        /// timer, so a modal call in the tested path returns.
        /// </summary>
        public static void OnModal(Action<Form> action)
        {
            int before = Application.OpenForms.Count;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    action(modal);
                }
            };
            timer.Start();
        }

        private static System.Windows.Forms.Timer _watchdog = null;

        /// <summary>
        /// A modal box that no test expects (a time-out warning, say) would wait for a person:
        /// this closes one that is still open on the next tick, so the test goes on and fails.
        /// </summary>
        private static void CloseStrayModals()
        {
            if (_watchdog != null)
                return;
            Form seen = null;
            _watchdog = new System.Windows.Forms.Timer();
            _watchdog.Interval = 3000;
            _watchdog.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null && modal == seen)
                    modal.Close();
                seen = modal;
            };
            _watchdog.Start();
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Close();
            Application.DoEvents();
        }
    }
}
