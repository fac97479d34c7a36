/*
 * Creates one list row, one CHTO and one Start/Stop menu item for each adapter the QPSdk reports
 * at start-up, and wires each tester's state and live-result callbacks back into this form. A run
 * starts from its menu item or from a READY state. StartRun counts the insertion, runs the DC
 * tests on the calling thread, and then either hands over to the speed tests or ends at once. A
 * later run end shows up as the item's text turning back to "Start", except while DC tests run, so
 * _running, _dcRunning and that text together track each run. Callbacks arriving on other threads
 * are moved to the UI thread before they touch controls, and the form shares its activity box,
 * settings, logger and file dialog through TACommon.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using HTO;
using QPVpLib;
using ZalleNo;

namespace ITA
{
    /// <summary>
    /// The main window: one list row per tester found on the bus, the menus that act on the
    /// selected tester, and the activity box. It is the TACommon the testers and their forms use.
    /// </summary>
    public class FrmMain : System.Windows.Forms.Form, TACommon
    {
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadConfig;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuTester;
        private System.Windows.Forms.ToolStripMenuItem mnuDiagnostics;
        private System.Windows.Forms.ToolStripMenuItem mnuConfiguration;
        private System.Windows.Forms.ToolStripMenuItem mnuCableROM;
        private System.Windows.Forms.ListView lvTesters;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colOther;
        private System.Windows.Forms.TextBox txtActivity;
        private System.Windows.Forms.Label lblStatus;

        /// <summary>
        /// WRN_MAX_DURATION_EXCEEDED names the limit: 10 minutes.
        /// </summary>
        private const ushort MAX_DURATION = 600;
        /// <summary>
        /// The settings file sits next to the executable, and Load returns defaults when it is
        /// absent.
        /// </summary>
        private static readonly string SETTINGS_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ITA.settings");

        /// <summary>
        /// Holds the adapter-count status. It stays non-OK when counting failed, and no testers are
        /// created in that case.
        /// </summary>
        private QPSdk.VP_STATUS _vpStatus = QPSdk.VP_STATUS.ERROR_NOT_OPEN;
        private CfgSettings _config = null;
        /// <summary>
        /// Created with the form and closed in FrmMain_FormClosed.
        /// </summary>
        private ResultLogger _logger = new ResultLogger();
        /// <summary>
        /// Each tester has its own Start/Stop item; the one of the selected tester stands first in
        /// the Tester menu. CHTO sets its text back to "Start" when a run ends.
        /// </summary>
        private Dictionary<CHTO, ToolStripMenuItem> _startStop = new Dictionary<CHTO, ToolStripMenuItem>();
        /// <summary>
        /// Holds the testers between StartRun and EndRun. EndRun acts only on members, so a second
        /// end of the same run is ignored.
        /// </summary>
        private List<CHTO> _running = new List<CHTO>();
        /// <summary>
        /// While a tester's DC tests run, the "Start" they may set is not the end of its run.
        /// </summary>
        private List<CHTO> _dcRunning = new List<CHTO>();

        public FrmMain()
        {
            InitializeComponent();
            _config = CfgSettings.Load(SETTINGS_FILE);
            // Routes Trace output into the activity box. The listener is taken out again when the
            // box is disposed, so Trace stops writing to a disposed control.
            TraceOverride trace = new TraceOverride(false, txtActivity);
            Trace.Listeners.Add(trace);
            txtActivity.Disposed += delegate { Trace.Listeners.Remove(trace); };

            int count;
            // If counting fails, no rows are made, so every Tester menu action only warns that no
            // tester is selected.
            _vpStatus = QPSdk.VPGetAdapterCount(out count);
            if (_vpStatus != QPSdk.VP_STATUS.VP_NO_ERR)
            {
                txtActivity.AppendText(Properties.Resources.GET_ADAPTER_COUNT_FAIL + "\r\n");
                return;
            }

            // One tester per adapter: CHTO routes every packet of an adapter to one tester.
            for (int adapter = 0; adapter < count; adapter++)
            {
                ushort label;
                // An adapter whose label cannot be read gets no row, tester or menu item.
                if (QPSdk.VPGetAdapterVpLabel(adapter, out label) != QPSdk.VP_STATUS.ERROR_NONE)
                    continue;

                // Formats the label as three upper-case hex digits, e.g. 26 gives "01A". The value
                // fills both the Tester and the ID columns, and the Progress column starts as
                // "Idle".
                string id = String.Format("{0:X3}", label);
                ListViewItem row = new ListViewItem(new string[] { id, "-", "Idle", id, "" });
                lvTesters.Items.Add(row);
                // _startStop.Count is the number of testers made so far, so it is this tester's
                // zero-based position even when adapters were skipped. For example, if adapter 1
                // is skipped, adapters 0 and 2 get positions 0 and 1.
                CHTO hto = new CHTO(adapter, _startStop.Count, row.Index, label, this, Properties.Resources.ResourceManager);

                ToolStripMenuItem startStop = new ToolStripMenuItem("Start");
                startStop.Name = "mnuStartStop";
                // Both handlers find their tester through Tag. Click starts or stops a run, and
                // TextChanged notices when the text turns back to "Start".
                startStop.Click += new EventHandler(mnuStartStop_Click);
                startStop.TextChanged += new EventHandler(mnuStartStop_TextChanged);
                startStop.Tag = hto;
                _startStop.Add(hto, startStop);

                row.Tag = hto;
                hto.TesterLv = lvTesters;
                hto.ListItem = row;
                hto.StartStopMenuItem = startStop;
                hto.StatusTextBox = lblStatus;
                // These callbacks may arrive on other threads; both handlers marshal themselves
                // onto the UI thread.
                hto.StateCallback(new CHTO.HTOState(TesterStateChanged));
                hto.SetLiveResCallback(new CHTO.HTOTestResUpdate(LiveResults));
                // Test packets are parsed only while this is set, for runs from here and from the
                // diagnostics panels alike.
                hto.TestRunning = true;
                if (hto.IsEnabled)
                {
                    // An enabled tester shows the connection type after its label, e.g. "01A-"
                    // followed by ConnTypeName.
                    row.Text = id + "-" + hto.ConnTypeName;
                    hto.TestHwSwCompatibility();
                }
                hto.UpdateProgress(false);
            }
            // Preselects the first tester, so menu actions have a target without a click.
            if (lvTesters.Items.Count > 0)
                lvTesters.Items[0].Selected = true;
        }

        public QPSdk.VP_STATUS VP_Status
        {
            get { return _vpStatus; }
        }

        #region TACommon
        public TextBox OutBox
        {
            get { return txtActivity; }
        }

        public CfgSettings Config
        {
            get { return _config; }
        }

        public ResultLogger theLogger
        {
            get { return _logger; }
        }

        public ushort MaxDuration
        {
            get { return MAX_DURATION; }
        }

        /// <summary>
        /// Opens a file dialog seeded with arg. file is set from the dialog whatever the result, so
        /// callers must check for OK before using it.
        /// </summary>
        public DialogResult LoadConfigFile(out string file, string arg)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CFG (*.txt)|*.txt";
            dlg.Title = "Load Configuration File";
            dlg.FileName = arg;

            DialogResult result = dlg.ShowDialog();
            file = dlg.FileName;
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// The lists are passed on to the logger as they are. ref only lets the caller's variables
        /// be shared; they are not reassigned here.
        /// </summary>
        public void LogTestResults(TestRunTag tag, ref List<DC_TEST> dcTests, ref List<SPD_TEST> spdTests)
        {
            _logger.WriteResults(tag, dcTests, spdTests);
        }

        public void SaveCfgSettings()
        {
            _config.Save(SETTINGS_FILE);
        }
        #endregion

        /// <summary>
        /// Warns and returns null when no row is selected, so every caller checks for null. The
        /// row's Tag holds the CHTO stored at construction.
        /// </summary>
        private CHTO SelectedTester
        {
            get
            {
                if (lvTesters.SelectedItems.Count == 0)
                {
                    MessageBox.Show(Properties.Resources.WRN_NO_TESTER_SELECTED, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                return (CHTO)lvTesters.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// Counts the connector insertion, runs the DC line tests and then launches the speed tests
        /// on a worker. Without speed tests to follow, the run ends here.
        /// </summary>
        private void StartRun(CHTO hto)
        {
            // Without a loaded configuration, nothing changes: the tester is not added to _running
            // and the menu text stays as it was.
            if (!hto.TestAvailable)
            {
                MessageBox.Show(Properties.Resources.WRN_NO_CFGFILE_LOADED, hto.Identifier, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The connector saver is read again, so a page a config wrote is counted on; reading
            // UpdateInsertionCount counts the insertion.
            hto.VerifyCSROM();
            _ = hto.UpdateInsertionCount;
            // When the insertion limit is exceeded, the run stops before _running or the menu text
            // change, so no EndRun follows.
            if (hto.TestInsertsExceeded())
                return;

            ToolStripMenuItem startStop = _startStop[hto];
            // The tester joins _running before the text becomes "Stop", so any later "Start" finds
            // it running and ends the run. Setting "Stop" raises TextChanged, but that handler
            // acts only on "Start".
            _running.Add(hto);
            startStop.Text = "Stop";
            hto.ClearPassFailIndicator();
            hto.ResetAllTests();

            // While the tester is in _dcRunning, a "Start" set on its item does not end the run;
            // the decision is made right after DC instead. With no DC tests configured, next is
            // true and the speed stage is reached directly.
            _dcRunning.Add(hto);
            bool next = hto._dcTest.Count == 0 || hto.DcLineTest();
            _dcRunning.Remove(hto);

            HSIT_STATUS state = hto.State;
            // Speed tests follow only if DcLineTest returned true or there were no DC tests, the
            // tester reports SpeedTestReady, and no Stop or Abort came in during DC. Otherwise
            // EndRun finishes the run now.
            if (next && hto.SpeedTestReady && state != HSIT_STATUS.ABORT && state != HSIT_STATUS.STOP)
            {
                // Sets "Stop" again in case the DC stage set it to "Start". The run then ends when
                // the text returns to "Start" through mnuStartStop_TextChanged.
                startStop.Text = "Stop";
                hto.LaunchSpeedTest();
            }
            else
                EndRun(hto);
        }

        /// <summary>
        /// Judges the run, lights the tester's pass/fail indicator and logs the record. A run ended
        /// by Stop keeps the Abort or Stop state StopTestRun set and is logged unjudged.
        /// </summary>
        private void EndRun(CHTO hto)
        {
            // The "Start" set below raises TextChanged, which calls EndRun again. That second call
            // returns here because the tester was already removed.
            if (!_running.Remove(hto))
                return;

            _startStop[hto].Text = "Start";
            HSIT_STATUS state = hto.State;
            // A stopped or aborted run only refreshes its progress. Only other runs get a result
            // and a pass/fail indicator.
            if (state == HSIT_STATUS.ABORT || state == HSIT_STATUS.STOP)
                hto.UpdateProgress(false);
            else
            {
                hto.UpdateTestResult();
                hto.PassFailIndicator = hto.Pass;
            }
            // Both judged and stopped runs are logged and reported in the activity box.
            hto.LogResult();
            txtActivity.AppendText(hto.Identifier + " " + hto.StatusMsg + "\r\n");
        }

        private void mnuStartStop_Click(object sender, EventArgs e)
        {
            CHTO hto = (CHTO)((ToolStripMenuItem)sender).Tag;

            // The same item toggles between starting and stopping, based on _running rather than
            // on its text.
            if (_running.Contains(hto))
                hto.StopTestRun();
            else
                StartRun(hto);
        }

        private void mnuStartStop_TextChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem startStop = (ToolStripMenuItem)sender;
            // A "Start" set outside the DC stage ends the run. During DC, StartRun makes the
            // decision itself after DcLineTest returns.
            if (startStop.Text == "Start" && !_dcRunning.Contains((CHTO)startStop.Tag))
                EndRun((CHTO)startStop.Tag);
        }

        /// <summary>
        /// Called from the packet worker whenever a tester's state changed.
        /// </summary>
        private void TesterStateChanged(CHTO hto)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so the state is
            // read later, when the queued call runs.
            if (lvTesters.InvokeRequired)
            {
                lvTesters.BeginInvoke(new CHTO.HTOState(TesterStateChanged), new object[] { hto });
                return;
            }

            // A READY from a tester that is not running starts a run, with its ready bit cleared
            // first. A READY during a run only refreshes progress.
            if (hto.State == HSIT_STATUS.READY && !_running.Contains(hto))
            {
                // The tester's own start button.
                hto.ClearReadyBit();
                StartRun(hto);
            }
            else
                hto.UpdateProgress(false);
        }

        private void LiveResults(CHTO hto, HSIT_TEST_ID testId, HSIT_CHAN_ID chanId)
        {
            if (txtActivity.InvokeRequired)
            {
                txtActivity.BeginInvoke(new CHTO.HTOTestResUpdate(LiveResults), new object[] { hto, testId, chanId });
                return;
            }

            // Speed updates print a one-based lane number, e.g. channel 0 appears as "lane 1" with
            // that channel's error count. Any other test id is printed by its enum name.
            bool hSpeed = testId == HSIT_TEST_ID.LR_HSIT_TEST_HI_SPD_UPDATE;
            if (hSpeed || testId == HSIT_TEST_ID.LR_HSIT_TEST_LO_SPD_UPDATE)
                txtActivity.AppendText(String.Format("{0} {1} lane {2}: {3} errors\r\n", hto.Identifier, hSpeed ? "HS" : "LS",
                    (int)chanId + 1, hto.GetChannelErrorCount(hSpeed, (int)chanId)));
            else
                txtActivity.AppendText(hto.Identifier + " " + testId + "\r\n");
        }

        private void lvTesters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Marks each tester as selected or not, and moves the selected tester's Start/Stop
            // item to the top of the Tester menu. Beyond the three fixed items, the first entry is
            // the previous tester's item, so it is removed before the insert; switching from A to
            // B leaves B's item, then Diagnostics, Configuration and Cable ROM Utility. When the
            // selection is cleared, the last item stays.
            foreach (ListViewItem row in lvTesters.Items)
            {
                CHTO hto = (CHTO)row.Tag;
                hto.IsSelected = row.Selected;
                if (row.Selected)
                {
                    if (mnuTester.DropDownItems.Count > 3)
                        mnuTester.DropDownItems.RemoveAt(0);
                    mnuTester.DropDownItems.Insert(0, _startStop[hto]);
                }
            }
        }

        private void mnuLoadConfig_Click(object sender, EventArgs e)
        {
            CHTO hto = SelectedTester;
            string file;

            // With no tester selected, the && stops before the file dialog opens.
            if (hto != null && LoadConfigFile(out file, "") == DialogResult.OK)
            {
                // ParseConfig's result only decides the log line. The configuration window is
                // refreshed and watched even when parsing fails.
                if (hto.ParseConfig(file))
                    txtActivity.AppendText(hto.Identifier + " " + file + "\r\n");
                hto.UpdateCfgFrmData();
                WatchConfigForm(hto);
                hto.UpdateProgress(false);
            }
        }

        private void mnuDiagnostics_Click(object sender, EventArgs e)
        {
            CHTO hto = SelectedTester;
            if (hto != null)
            {
                hto.OpenDiagForm(mnuDiagnostics);
                // Re-enables the item whenever that window closes. Each click adds another
                // handler, and every one of them only sets Enabled to true.
                hto.frmDiagnostics.FormClosed += delegate { mnuDiagnostics.Enabled = true; };
            }
        }

        private void mnuConfiguration_Click(object sender, EventArgs e)
        {
            CHTO hto = SelectedTester;
            if (hto != null)
            {
                hto.OpenConfigForm(mnuConfiguration);
                WatchConfigForm(hto);
            }
        }

        /// <summary>
        /// Keeps the Configuration item disabled while the tester's window is open, also after a
        /// reload rebuilt it.
        /// </summary>
        private void WatchConfigForm(CHTO hto)
        {
            // With no window open for this tester, the item is left as it is.
            if (hto.frmConfiguration == null)
                return;
            mnuConfiguration.Enabled = false;
            hto.frmConfiguration.FormClosed += delegate { mnuConfiguration.Enabled = true; };
        }

        private void mnuCableROM_Click(object sender, EventArgs e)
        {
            CHTO hto = SelectedTester;
            // The utility window's title is the tester's identifier followed by " Cable ROM
            // Utility".
            if (hto != null)
                hto.OpenCblPROMUtilityForm(hto.Identifier + " Cable ROM Utility");
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, whose handler closes the logger.
            Close();
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for every way the window closes, Exit included.
            _logger.LogClose();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTester = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiagnostics = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCableROM = new System.Windows.Forms.ToolStripMenuItem();
            this.lvTesters = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colOther = new System.Windows.Forms.ColumnHeader();
            this.txtActivity = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFile, this.mnuTester });
            this.menuMain.Name = "menuMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuLoadConfig, this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuLoadConfig
            // 
            this.mnuLoadConfig.Name = "mnuLoadConfig";
            this.mnuLoadConfig.Text = "&Load Config...";
            this.mnuLoadConfig.Click += new System.EventHandler(this.mnuLoadConfig_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuTester
            // 
            this.mnuTester.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuDiagnostics, this.mnuConfiguration, this.mnuCableROM });
            this.mnuTester.Name = "mnuTester";
            this.mnuTester.Text = "&Tester";
            // 
            // mnuDiagnostics
            // 
            this.mnuDiagnostics.Name = "mnuDiagnostics";
            this.mnuDiagnostics.Text = "&Diagnostics";
            this.mnuDiagnostics.Click += new System.EventHandler(this.mnuDiagnostics_Click);
            // 
            // mnuConfiguration
            // 
            this.mnuConfiguration.Name = "mnuConfiguration";
            this.mnuConfiguration.Text = "&Configuration";
            this.mnuConfiguration.Click += new System.EventHandler(this.mnuConfiguration_Click);
            // 
            // mnuCableROM
            // 
            this.mnuCableROM.Name = "mnuCableROM";
            this.mnuCableROM.Text = "Cable &ROM Utility";
            this.mnuCableROM.Click += new System.EventHandler(this.mnuCableROM_Click);
            // 
            // lvTesters
            // 
            this.lvTesters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colStatus, this.colProgress, this.colId, this.colOther });
            this.lvTesters.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvTesters.FullRowSelect = true;
            this.lvTesters.HideSelection = false;
            this.lvTesters.MultiSelect = false;
            this.lvTesters.Name = "lvTesters";
            this.lvTesters.Size = new System.Drawing.Size(640, 160);
            this.lvTesters.View = System.Windows.Forms.View.Details;
            this.lvTesters.SelectedIndexChanged += new System.EventHandler(this.lvTesters_SelectedIndexChanged);
            this.colName.Text = "Tester";
            this.colName.Width = 140;
            this.colStatus.Text = "Status";
            this.colStatus.Width = 120;
            this.colProgress.Text = "Progress";
            this.colProgress.Width = 120;
            this.colId.Text = "ID";
            this.colId.Width = 60;
            this.colOther.Text = "Other";
            this.colOther.Width = 180;
            // 
            // txtActivity
            // 
            this.txtActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtActivity.Multiline = true;
            this.txtActivity.Name = "txtActivity";
            this.txtActivity.ReadOnly = true;
            this.txtActivity.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(640, 20);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.txtActivity);
            this.Controls.Add(this.lvTesters);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FrmMain";
            this.Text = "ITA";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
