/*
 * Drives the main window end to end against the simulated testers. Each test starts the window
 * with a number of testers and an optional fault spec, then loads a config into a tester. It
 * presses the Start/Stop menu item and waits until the item reads Start again. It then checks the
 * list row, the tester's state and the shared RESULTS.LOG in the work directory. Run is the common
 * path for one full run. The other tests change the config, stop a run part way or answer a modal
 * box through Harness.OnModal.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HTO;
using QPVpLib;
using Xunit;

namespace ITA.Tests
{
    /// <summary>
    /// The start and a full run, through the main window on the device stand-in.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own work directory. The log checks read RESULTS.LOG from it,
        /// which is the log name the full config sets (TesterTests asserts this).
        /// </summary>
        private readonly string _dir = Harness.NewWorkDir();

        /// <summary>
        /// xUnit makes a new instance for every test and disposes it afterwards, so
        /// Harness.CloseAll runs once after each test.
        /// </summary>
        public void Dispose()
        {
            Harness.CloseAll();
        }

        [Fact]
        public void StartListsOneRowPerStandInTester()
        {
            FrmMain main = Harness.Start(2);

            Assert.Equal(QPSdk.VP_STATUS.VP_NO_ERR, main.VP_Status);
            ListView testers = Harness.Testers(main);
            Assert.Equal(2, testers.Items.Count);
            Assert.StartsWith("101-", testers.Items[0].Text);
            Assert.StartsWith("102-", testers.Items[1].Text);
            // The second tester must be enabled too, not only the first.
            Assert.True(Harness.Tester(main, 1).IsEnabled);
        }

        [Fact]
        public void NoAdapterMeansTheFrameworkFailedToLoad()
        {
            FrmMain main = Harness.Start(0);

            Assert.NotEqual(QPSdk.VP_STATUS.VP_NO_ERR, main.VP_Status);
            Assert.Empty(Harness.Testers(main).Items);
            main.Dispose();
        }

        /// <summary>
        /// Loads the full config into tester 0 and starts it from the menu. It then blocks until
        /// the menu item reads Start again and the tester has left RUNNING; both conditions must
        /// hold. It returns the row's second column, the result text such as Pass or Fail.
        /// </summary>
        private string Run(FrmMain main)
        {
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig)));
            ToolStripMenuItem startStop = Harness.Menu(main, "mnuStartStop");

            startStop.PerformClick();
            Harness.Until(() => startStop.Text == "Start" && hto.State != ZalleNo.HSIT_STATUS.RUNNING);
            return Harness.Testers(main).Items[0].SubItems[1].Text;
        }

        [Fact]
        public void RunWithGoodWiringPassesAndIsLogged()
        {
            FrmMain main = Harness.Start(1);

            // There is no fault spec, so the row must read Pass. The log must hold the PASS result
            // and the HS line for pin HTX1 with zero errors. It must also hold a stop-time line
            // whose value starts with four digits and a dash.
            Assert.Equal("Pass", Run(main));
            string log = File.ReadAllText(Path.Combine(_dir, "RESULTS.LOG"));
            Assert.Contains("Result: PASS", log);
            Assert.Contains("HS lane 2 HTX1: PASS  errors 0", log);
            Assert.Matches(@"Stop  Time: \d{4}-", log);
        }

        [Fact]
        public void FullRunsInARowEachEnd()
        {
            // Five runs back to back on one window must each reach Pass. Afterwards the activity
            // box must hold more than 40 lines.
            FrmMain main = Harness.Start(1);

            for (int run = 0; run < 5; run++)
                Assert.Equal("Pass", Run(main));
            Assert.True(Harness.Find<TextBox>(main, "txtActivity").Lines.Length > 40);
        }

        /// <summary>
        /// The two testers load the same config, so they share one RESULTS.LOG. Each row is
        /// selected before Start/Stop is pressed for it. The log is read right after the two
        /// clicks, with no wait, and must name both tester IDs.
        /// </summary>
        [Fact]
        public void TestersSharingALogFileBothLogTheirRuns()
        {
            FrmMain main = Harness.Start(2);
            string config = Harness.WriteConfig(Harness.DcConfig);
            for (int row = 0; row < 2; row++)
            {
                Harness.Testers(main).Items[row].Selected = true;
                Assert.True(Harness.Tester(main, row).ParseConfig(config));
                Harness.Menu(main, "mnuStartStop").PerformClick();
            }

            string log = File.ReadAllText(Path.Combine(_dir, "RESULTS.LOG"));
            Assert.Contains("Tester: ID: 101-DEMO", log);
            Assert.Contains("Tester: ID: 102-DEMO", log);
        }

        [Fact]
        public void StoppedRunEndsAsAbortAndIsLoggedAborted()
        {
            // Raising DURATION from 10 to 60 keeps the run going past its LS line test, which is
            // when the second click stops it. The tester must end in ABORT, the row must read
            // Abort, and the log must mark the run as aborted.
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig.Replace("DURATION 10", "DURATION 60"))));
            ToolStripMenuItem startStop = Harness.Menu(main, "mnuStartStop");
            startStop.PerformClick();
            Harness.Until(() => hto.LSLineTestComplete);

            startStop.PerformClick();
            Harness.Until(() => startStop.Text == "Start");

            Assert.Equal(ZalleNo.HSIT_STATUS.ABORT, hto.State);
            Assert.Equal("Abort", Harness.Testers(main).Items[0].SubItems[1].Text);
            Assert.Contains("(aborted)", File.ReadAllText(Path.Combine(_dir, "RESULTS.LOG")));
        }

        [Fact]
        public void ContinuousRunStoppedInItsDcTestIsNotJudged()
        {
            // Adding CONTMODE 1 under GROUP 0 selects continuous mode for the run.
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig.Replace("GROUP 0", "GROUP 0\nCONTMODE 1"))));
            ToolStripMenuItem startStop = Harness.Menu(main, "mnuStartStop");
            // This is the WinForms timer, so its Tick runs on the UI thread, and only while
            // messages are being pumped. On the first tick that sees RUNNING, it stops itself and
            // presses Start/Stop.
            Timer stop = new Timer();
            stop.Interval = 10;
            stop.Tick += delegate
            {
                // Ticks run only while the DC test waits for its ADC results.
                if (hto.State == ZalleNo.HSIT_STATUS.RUNNING)
                {
                    stop.Stop();
                    startStop.PerformClick();
                }
            };
            stop.Start();

            startStop.PerformClick();
            Harness.Until(() => startStop.Text == "Start");

            // Stop() clears Enabled, so a false value here proves the tick fired and its click was
            // made. Either ABORT or STOP is accepted as the end state, but the log must still say
            // aborted.
            Assert.False(stop.Enabled);
            Assert.Contains(hto.State, new[] { ZalleNo.HSIT_STATUS.ABORT, ZalleNo.HSIT_STATUS.STOP });
            Assert.Contains("(aborted)", File.ReadAllText(Path.Combine(_dir, "RESULTS.LOG")));
        }

        /// <summary>
        /// A [CSROM] section writing connector-saver page 0: type 3, the maximum and count given,
        /// the name "HDMI-A".
        /// </summary>
        internal static string ConnectorSaverPage(int max, int count)
        {
            string text = "[CSROM]\n0 0x1003 " + max + " " + count + " 0x4844 0x4D49 0x2D41 0 0\n";
            for (int line = 1; line < 8; line++)
                text += "0 0 0 0 0 0 0 0 0\n";
            return text;
        }

        [Fact]
        public void ConnectorSaverPageWrittenByAConfigIsCountedOn()
        {
            // The stored page has max 13 and count 3. After one start, the page must verify,
            // MaxInserts must read 13 and TestConnectionCount must read "4", one more than the
            // stored count.
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig + ConnectorSaverPage(13, 3))));

            Harness.Menu(main, "mnuStartStop").PerformClick();

            Assert.True(hto.VerifyCSROM());
            Assert.Equal(13, hto.MaxInserts);
            Assert.Equal("4", hto.TestConnectionCount);
        }

        [Fact]
        public void FirstInsertionBelowTwentyPercentWarns()
        {
            // The stored page has max 50 and count 39, so this start brings the count to 40. The
            // expected modal caption is WARN_CONNECTION_CHANGE formatted with 10, which is 50 less
            // 40.
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig + ConnectorSaverPage(50, 39))));
            string caption = null;
            Harness.OnModal(box => { caption = box.Text; box.Close(); });

            Harness.Menu(main, "mnuStartStop").PerformClick();

            Assert.Equal(String.Format(hto.RsrcMgr.GetString("WARN_CONNECTION_CHANGE"), 10), caption);
        }

        [Fact]
        public void RunWithOpenDcLineFailsAndIsLogged()
        {
            FrmMain main = Harness.Start(1, "0:dcopen=1");

            Assert.Equal("Fail", Run(main));
            string log = File.ReadAllText(Path.Combine(_dir, "RESULTS.LOG"));
            Assert.Contains("Result: FAIL", log);
            Assert.Contains("DC line 2 RX1: FAIL", log);
        }
    }
}
