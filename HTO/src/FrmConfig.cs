/*
 * Shows one tester's identity and test settings, and lets the operator edit them through the CHTO
 * object passed to the constructor. The constructor reads everything once. After that, CHTO calls
 * the public methods, which may come from other threads; each one re-posts itself to the UI thread
 * through RunOnUiThread before it touches a control. Apply compares every control with the
 * tester's current value, calls only the setters whose values differ, and then reloads the
 * controls from the tester. The lane lists are built with "-" placeholders by FillLanes. Later
 * refreshes rewrite single columns and recompute the Result column from the cell texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace HTO
{
    /// <summary>
    /// This class implements the Configuration window of one tester. It shows the tester's
    /// identity, versions, connector saver and loaded configuration, lets the operator change the
    /// parameters of the loaded DC, high speed and low speed tests, and shows the per lane pin
    /// names, continuity, crosstalk and error counts of the speed tests.
    /// </summary>
    public class FrmConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// A speed test keeps results for lanes 0..7.
        /// </summary>
        private const int MAX_LANES = 8;
        /// <summary>
        /// Highest DC threshold in mV that still converts to 1023 ADC counts at 3.2 mV a count.
        /// </summary>
        private const int MAX_DC_MV = 3276;

        // Lane list sub-item columns.
        private const int COL_LANE = 0;
        /// <summary>
        /// These indices must match both the column order in InitLaneList and the order in which
        /// FillLanes adds sub-items.
        /// </summary>
        private const int COL_TX_PIN = 1;
        private const int COL_RX_PIN = 2;
        private const int COL_CONTINUITY = 3;
        private const int COL_CROSSTALK = 4;
        private const int COL_ERRORS = 5;
        private const int COL_RESULT = 6;

        /// <summary>
        /// UpdateLaneResult reads these texts back out of the cells to decide a lane's result, so
        /// cells must be written only with these constants.
        /// </summary>
        private const string PASS_TEXT = "Pass";
        private const string FAIL_TEXT = "Fail";
        private const string NONE_TEXT = "-";

        /// <summary>
        /// VOD codes 0..7 of the high speed amplitude, in mV (the same table as
        /// CHTO.HighSpeedTestAmplitude).
        /// </summary>
        private static readonly ushort[] VodMv = { 200, 400, 600, 700, 800, 900, 1000, 1200 };
        /// <summary>
        /// The PRBS codes the config parser accepts (0..4, 0xA, 0xB), in the order of the test
        /// forms' PrbsItems names.
        /// </summary>
        private static readonly int[] PrbsCodes = { 0, 1, 2, 3, 4, 10, 11 };
        /// <summary>
        /// RX DC gain codes 0..4 (0, 3, 6, 9 and 12 dB).
        /// </summary>
        private static readonly int[] DcGainCodes = { 0, 1, 2, 3, 4 };

        /// <summary>
        /// Set once in the constructor and used by every method; nothing here handles it being
        /// null.
        /// </summary>
        private CHTO _hto = null;
        /// <summary>
        /// Set by LoadParameters. They decide which groups are enabled and which groups Apply
        /// sends. FillLanes and UpdateHsAmplitudeMv also read them, so LoadParameters must run
        /// before those.
        /// </summary>
        private bool _dcLoaded = false;
        private bool _hsLoaded = false;
        private bool _lsLoaded = false;

        /// <summary>
        /// The control fields below are created and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTester;
        private System.Windows.Forms.Label lblIdentifier;
        private System.Windows.Forms.Label lblGuid;
        private System.Windows.Forms.Label lblConnSaver;
        private System.Windows.Forms.Label lblInserts;
        private System.Windows.Forms.Label lblFwVersion;
        private System.Windows.Forms.Label lblHwVersion;
        private System.Windows.Forms.Label lblTromVersion;
        private System.Windows.Forms.Label lblConfigFile;

        private System.Windows.Forms.GroupBox grpDc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numDcLowThreshold;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numDcHighThreshold;

        private System.Windows.Forms.GroupBox grpHs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numHsRunTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numHsCoeCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numHsAmplitude;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbHsPrbs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numPreEmphTap0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numPreEmphTap1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numPreEmphTap2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbRxDcGain;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numRxEqualization;
        private System.Windows.Forms.Label lblHsAmplitudeMv;
        private System.Windows.Forms.ListView lvHsLanes;
        private System.Windows.Forms.Button btnHsClearErrors;

        private System.Windows.Forms.GroupBox grpLs;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numLsRunTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numLsCoeCount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numLsAmplitude;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbLsPrbs;
        private System.Windows.Forms.ListView lvLsLanes;
        private System.Windows.Forms.Button btnLsClearErrors;

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblStatus;

        /// <summary>
        /// Constructor for the form class. It reads the tester information and the loaded test
        /// settings and results from the tester object.
        /// </summary>
        public FrmConfig(CHTO theHto)
        {
            // Must come first, because every later step writes to controls it creates.
            InitializeComponent();
            _hto = theHto;
            // The status line always uses the tester's warning colour, including for the "Settings
            // applied." text.
            lblStatus.ForeColor = _hto.status_color.WARN_COLOR;
            this.Text = _hto.Identifier + " Configuration";

            // The order matters: LoadParameters sets the loaded flags that FillLanes reads.
            // FillLanes must build the eight rows before the refresh calls index Items[lane].
            LoadTesterInfo();
            LoadParameters();
            FillLanes(true);
            FillLanes(false);
            UpdateContinuityPF();
            UpdateChannelErrCnts(true);
            UpdateChannelErrCnts(false);
            UpdateInserts();
        }

        #region Methods called by CHTO
        /// <summary>
        /// Clears the status line.
        /// </summary>
        public void ClearStatus()
        {
            // Called off the UI thread, this posts itself and returns at once. On a disposed
            // window it does nothing.
            if (RunOnUiThread(ClearStatus))
                return;
            lblStatus.Text = "";
        }

        /// <summary>
        /// Closes the window. CHTO calls it before it builds a new one for a reloaded config.
        /// </summary>
        public void CloseConfig()
        {
            if (RunOnUiThread(CloseConfig))
                return;
            this.Close();
        }

        /// <summary>
        /// Shows the resource string named by resourceKey in the status line.
        /// </summary>
        public void WarningMessage(string resourceKey)
        {
            // The anonymous delegate captures resourceKey, so the posted call repeats with the
            // same argument.
            if (RunOnUiThread(delegate { WarningMessage(resourceKey); }))
                return;
            lblStatus.Text = _hto.ResMgr.GetString(resourceKey);
        }

        /// <summary>
        /// Shows the connector saver's test insertion count against its maximum.
        /// </summary>
        public void UpdateInserts()
        {
            if (RunOnUiThread(UpdateInserts))
                return;
            // For example, a count of 12 and a maximum of 500 show "Insertions: 12 of 500".
            lblInserts.Text = "Insertions: " + _hto.TestConnectionCount + " of " + _hto.MaxInserts;
        }

        /// <summary>
        /// Refreshes the Errors column of the HS (hSpeed true) or LS lane list.
        /// </summary>
        public void UpdateChannelErrCnts(bool hSpeed)
        {
            if (RunOnUiThread(delegate { UpdateChannelErrCnts(hSpeed); }))
                return;
            // With the test not loaded, the rows keep their "-" placeholders and no counts are
            // read.
            if (!_hto.TestLoaded(hSpeed))
                return;
            ListView lv = hSpeed ? lvHsLanes : lvLsLanes;
            lv.BeginUpdate();
            for (int lane = 0; lane < MAX_LANES; lane++)
            {
                // Relies on FillLanes having created exactly MAX_LANES rows in lane order.
                ListViewItem item = lv.Items[lane];
                item.SubItems[COL_ERRORS].Text = _hto.GetChannelErrorCount(hSpeed, lane).ToString();
                // A changed count can turn a lane to Fail or back, so the Result cell and row
                // colour are recomputed.
                UpdateLaneResult(item);
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// Refreshes the Continuity and Crosstalk columns of both lane lists. A lane shows "-"
        /// until the line test of its kind has completed, and always when the test names no pin
        /// for it.
        /// </summary>
        public void UpdateContinuityPF()
        {
            // One marshal covers both lists; the private overload is then called directly on the
            // UI thread.
            if (RunOnUiThread(UpdateContinuityPF))
                return;
            UpdateContinuityPF(true);
            UpdateContinuityPF(false);
        }
        #endregion

        #region Display
        /// <summary>
        /// Reads the tester identity, versions, connector saver and config file.
        /// </summary>
        private void LoadTesterInfo()
        {
            UInt16 ver, type;
            String name;
            // The out values are the connector saver's version, type and name, shown together on
            // its label below.
            _hto.GetCSVRInfo(out ver, out type, out name);

            lblIdentifier.Text = "Tester: " + _hto.Identifier;
            lblGuid.Text = _hto.GUID;
            lblFwVersion.Text = "Firmware version: " + _hto.GetActFWVersion();
            lblHwVersion.Text = "Hardware version: " + _hto.GetActHWVersion();
            lblTromVersion.Text = "Test ROM version: " + _hto.GetActTROMVersion();
            lblConnSaver.Text = String.Format("Connector saver: {0} (type {1}, version {2})", name, type, ver);
            // A null ConfigFile shows "(none loaded)" instead of an empty name.
            lblConfigFile.Text = "Config file: " + (_hto.ConfigFile != null ? _hto.ConfigFile : "(none loaded)");
        }

        /// <summary>
        /// Loads the editable parameters of the loaded tests into the controls. A group whose
        /// test is not loaded is disabled. With no DC test, GetDcTest shows the warning through
        /// WarningMessage once this window is the tester's frmConfiguration.
        /// </summary>
        private void LoadParameters()
        {
            // GetDcTest only tells whether a DC test is loaded; the thresholds come through CHTO.
            _dcLoaded = _hto.GetDcTest() != null;
            // Disabling the group disables all its child controls, so a test that is not loaded
            // cannot be edited.
            grpDc.Enabled = _dcLoaded;
            if (_dcLoaded)
            {
                SetNum(numDcLowThreshold, _hto.GetDcTestThreshold(true));
                SetNum(numDcHighThreshold, _hto.GetDcTestThreshold(false));
            }

            _hsLoaded = _hto.TestLoaded(true);
            grpHs.Enabled = _hsLoaded;
            // The combos are filled even when the test is not loaded, so their Tag always holds a
            // code list for SelectCode and SelectedCode. Each code is paired with names[i], so the
            // names arrays need at least as many entries as the code arrays.
            FillCodeCombo(cmbHsPrbs, PrbsCodes, _hto.HsTstCtrl.PrbsItems, "");
            FillCodeCombo(cmbRxDcGain, DcGainCodes, _hto.FpgaCtrl.DcGainItems, " dB");
            // When the HS test is not loaded, the numerics keep their designer values and the
            // combos keep no selection.
            if (_hsLoaded)
            {
                SetNum(numHsRunTime, _hto.GetRunTestTime(true));
                SetNum(numHsCoeCount, _hto.ContinueOnErrCnt(true));
                SetNum(numHsAmplitude, _hto.HighSpeedTestAmplitude);
                SetNum(numPreEmphTap0, _hto.PremphasisTap(0));
                SetNum(numPreEmphTap1, _hto.PremphasisTap(1));
                SetNum(numPreEmphTap2, _hto.PremphasisTap(2));
                SetNum(numRxEqualization, _hto.RxEqualitation);
                SelectCode(cmbHsPrbs, _hto.PRBS_HS);
                SelectCode(cmbRxDcGain, _hto.RxDCgain);
            }
            // Called outside the if block so the mV label is cleared when no HS test is loaded.
            UpdateHsAmplitudeMv();

            _lsLoaded = _hto.TestLoaded(false);
            grpLs.Enabled = _lsLoaded;
            FillCodeCombo(cmbLsPrbs, PrbsCodes, _hto.LsTstCtrl.PrbsItems, "");
            if (_lsLoaded)
            {
                SetNum(numLsRunTime, _hto.GetRunTestTime(false));
                SetNum(numLsCoeCount, _hto.ContinueOnErrCnt(false));
                SetNum(numLsAmplitude, _hto.LowSpeedTestAmplitude);
                SelectCode(cmbLsPrbs, _hto.PRBS_LS);
            }

            // Apply stays usable if at least one of the three tests is loaded.
            btnApply.Enabled = _dcLoaded || _hsLoaded || _lsLoaded;
        }

        /// <summary>
        /// Builds the eight lane rows of a lane list with the speed test's pin names.
        /// </summary>
        private void FillLanes(bool hSpeed)
        {
            // Each call clears and rebuilds the whole list, so earlier continuity, crosstalk and
            // error cells are lost until the refresh methods run again.
            ListView lv = hSpeed ? lvHsLanes : lvLsLanes;
            bool loaded = hSpeed ? _hsLoaded : _lsLoaded;

            lv.BeginUpdate();
            lv.Items.Clear();
            for (int lane = 0; lane < MAX_LANES; lane++)
            {
                // Lanes are shown 1-based: lane 0 is the row "1".
                ListViewItem item = new ListViewItem((lane + 1).ToString());
                // With this set, the ForeColor chosen in UpdateLaneResult colours the whole row,
                // sub-items included.
                item.UseItemStyleForSubItems = true;
                // With the test not loaded the pin cells stay empty. UpdateContinuityPF treats an
                // empty Tx pin cell as a lane without a pin.
                item.SubItems.Add(loaded ? _hto.TxPinName(hSpeed, lane) : "");
                item.SubItems.Add(loaded ? _hto.RxPinName(hSpeed, lane) : "");
                // These four placeholders fill the Continuity, Crosstalk, Errors and Result
                // columns, indices 3 to 6.
                item.SubItems.Add(NONE_TEXT);
                item.SubItems.Add(NONE_TEXT);
                item.SubItems.Add(NONE_TEXT);
                item.SubItems.Add(NONE_TEXT);
                lv.Items.Add(item);
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// Per-list body of the public UpdateContinuityPF; callers must already be on the UI
        /// thread.
        /// </summary>
        private void UpdateContinuityPF(bool hSpeed)
        {
            if (!_hto.TestLoaded(hSpeed))
                return;
            ListView lv = hSpeed ? lvHsLanes : lvLsLanes;
            bool lineDone = hSpeed ? _hto.HSLineTestComplete : _hto.LSLineTestComplete;

            lv.BeginUpdate();
            for (int lane = 0; lane < MAX_LANES; lane++)
            {
                ListViewItem item = lv.Items[lane];
                string cont = NONE_TEXT;
                string xtalk = NONE_TEXT;
                // Only the Tx pin cell decides whether a lane has a pin; the Rx pin cell is not
                // checked.
                if (lineDone && item.SubItems[COL_TX_PIN].Text != "")
                {
                    bool good = hSpeed ? _hto.GetHSpeedContinuity(lane) : _hto.GetLSpeedContinuity(lane);
                    bool crossTalk = hSpeed ? _hto.GetHSpeedContXtalk(lane) : _hto.GetLSpeedContXtalk(lane);
                    // The two flags have opposite senses: continuity true means Pass, while
                    // crosstalk true means crosstalk was found and shows Fail.
                    cont = good ? PASS_TEXT : FAIL_TEXT;
                    xtalk = crossTalk ? FAIL_TEXT : PASS_TEXT;
                }
                item.SubItems[COL_CONTINUITY].Text = cont;
                item.SubItems[COL_CROSSTALK].Text = xtalk;
                UpdateLaneResult(item);
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// A lane fails on a continuity or crosstalk failure or any errors. It passes once its
        /// line test has passed with no errors, and shows "-" before any result.
        /// </summary>
        private void UpdateLaneResult(ListViewItem item)
        {
            string cont = item.SubItems[COL_CONTINUITY].Text;
            string xtalk = item.SubItems[COL_CROSSTALK].Text;
            int errors = 0;
            // On failure TryParse yields 0, so a "-" error cell never fails a lane by itself.
            Int32.TryParse(item.SubItems[COL_ERRORS].Text, out errors);

            // Example: continuity Pass, crosstalk Pass and errors "3" give Fail in red. Continuity
            // "-" with errors "0" gives "-".
            bool fail = cont == FAIL_TEXT || xtalk == FAIL_TEXT || errors > 0;
            if (fail)
                item.SubItems[COL_RESULT].Text = FAIL_TEXT;
            else if (cont == PASS_TEXT)
                item.SubItems[COL_RESULT].Text = PASS_TEXT;
            else
                item.SubItems[COL_RESULT].Text = NONE_TEXT;
            // The colour is reset when a lane no longer fails, so clearing errors removes the red.
            item.ForeColor = fail ? Color.Red : SystemColors.WindowText;
        }

        private void UpdateHsAmplitudeMv()
        {
            // The control value indexes the VOD table: value 3 shows "Amplitude 700 mV".
            lblHsAmplitudeMv.Text = _hsLoaded ? "Amplitude " + VodMv[(int)numHsAmplitude.Value] + " mV" : "";
        }
        #endregion

        #region Events
        /// <summary>
        /// Sends each parameter that differs from the tester's current value through its CHTO
        /// setter, then reloads the controls from the tester.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor covers the setter calls; the finally block always restores it.
                Cursor.Current = Cursors.WaitCursor;
                if (_dcLoaded)
                {
                    // The numeric range 0 to MAX_DC_MV keeps these values within ushort.
                    ushort lo = (ushort)numDcLowThreshold.Value;
                    ushort hi = (ushort)numDcHighThreshold.Value;
                    // A setter is called only when the value differs, so unchanged fields cause no
                    // write to the tester.
                    if (lo != _hto.GetDcTestThreshold(true))
                        _hto.SetDcTestThreshold(true, lo);
                    if (hi != _hto.GetDcTestThreshold(false))
                        _hto.SetDcTestThreshold(false, hi);
                }

                if (_hsLoaded)
                {
                    ushort runTime = (ushort)numHsRunTime.Value;
                    int coe = (int)numHsCoeCount.Value;
                    ushort amplitude = (ushort)numHsAmplitude.Value;
                    ushort rxEq = (ushort)numRxEqualization.Value;
                    // These need a selected item. LoadParameters calls SelectCode whenever the
                    // test is loaded, and this block runs only in that case.
                    int prbs = SelectedCode(cmbHsPrbs);
                    int dcGain = SelectedCode(cmbRxDcGain);

                    if (runTime != _hto.GetRunTestTime(true))
                        _hto.SetRunTestTime(true, runTime);
                    if (coe != _hto.ContinueOnErrCnt(true))
                        _hto.ContinueOnErrCnt(true, coe);
                    if (amplitude != _hto.HighSpeedTestAmplitude)
                        _hto.HighSpeedTestAmplitude = amplitude;
                    // The array index doubles as the tap number passed to PremphasisTap and
                    // PremphasisTapUdate, so tap 0 to 2 match the three controls.
                    NumericUpDown[] taps = { numPreEmphTap0, numPreEmphTap1, numPreEmphTap2 };
                    for (int tap = 0; tap < taps.Length; tap++)
                    {
                        if (taps[tap].Value != _hto.PremphasisTap(tap))
                            _hto.PremphasisTapUdate(tap, taps[tap].Value);
                    }
                    if (dcGain != _hto.RxDCgain)
                        _hto.RxDCgain = (ushort)dcGain;
                    if (rxEq != _hto.RxEqualitation)
                        _hto.RxEqualitation = rxEq;
                    if (prbs != _hto.PRBS_HS)
                        _hto.PRBS_HS = prbs;
                }

                if (_lsLoaded)
                {
                    ushort runTime = (ushort)numLsRunTime.Value;
                    int coe = (int)numLsCoeCount.Value;
                    ushort amplitude = (ushort)numLsAmplitude.Value;
                    int prbs = SelectedCode(cmbLsPrbs);

                    if (runTime != _hto.GetRunTestTime(false))
                        _hto.SetRunTestTime(false, runTime);
                    if (coe != _hto.ContinueOnErrCnt(false))
                        _hto.ContinueOnErrCnt(false, coe);
                    if (amplitude != _hto.LowSpeedTestAmplitude)
                        _hto.LowSpeedTestAmplitude = amplitude;
                    if (prbs != _hto.PRBS_LS)
                        _hto.PRBS_LS = prbs;
                }

                // The reload shows what the tester now holds. It also refills both combos,
                // resetting their code lists.
                LoadParameters();
                // A text already in the status line is kept; the success text appears only when
                // the line is empty.
                if (lblStatus.Text == "")
                    lblStatus.Text = "Settings applied.";
            }
            catch (Exception ex)
            {
                // An exception stops the remaining setters, but those already called have taken
                // effect, and the controls are not reloaded.
                SystemError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnHsClearErrors_Click(object sender, System.EventArgs e)
        {
            ClearErrors(true);
        }

        private void btnLsClearErrors_Click(object sender, System.EventArgs e)
        {
            ClearErrors(false);
        }

        /// <summary>
        /// Clears the tester's counts first, then rereads them, which also recomputes each lane's
        /// result.
        /// </summary>
        private void ClearErrors(bool hSpeed)
        {
            try
            {
                _hto.ClearErrorCounts(hSpeed);
                UpdateChannelErrCnts(hSpeed);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void numHsAmplitude_ValueChanged(object sender, System.EventArgs e)
        {
            // Keeps the mV label in step as the operator changes the VOD code.
            UpdateHsAmplitudeMv();
        }

        /// <summary>
        /// Drops CHTO's reference to the window; the main window enables its menu item again.
        /// </summary>
        private void FrmConfig_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Cleared only if CHTO still points at this window, so a newer window that replaced it
            // keeps its reference.
            if (_hto.frmConfiguration == this)
                _hto.frmConfiguration = null;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Runs method on the UI thread when called from another thread and returns true; the
        /// caller then returns. Returns false when the caller is already on the UI thread. A
        /// closed window ignores the call.
        /// </summary>
        private bool RunOnUiThread(MethodInvoker method)
        {
            // A disposed window returns true, so the caller returns without touching destroyed
            // controls.
            if (IsDisposed)
                return true;
            if (!InvokeRequired)
                return false;
            // BeginInvoke does not wait. The caller returns now, and the posted call re-enters the
            // method on the UI thread, where InvokeRequired is false.
            BeginInvoke(method);
            return true;
        }

        /// <summary>
        /// Sets a NumericUpDown, widening its range when the tester holds a value outside it.
        /// </summary>
        private static void SetNum(NumericUpDown num, decimal value)
        {
            // Widening comes before setting Value because NumericUpDown rejects a Value outside
            // Minimum..Maximum. The wider range then stays for later edits.
            if (value > num.Maximum)
                num.Maximum = value;
            if (value < num.Minimum)
                num.Minimum = value;
            num.Value = value;
        }

        /// <summary>
        /// Fills a combo box with codes, each shown as "code: name", and no selection. The codes
        /// are kept in Tag.
        /// </summary>
        private static void FillCodeCombo(ComboBox cmb, int[] codes, string[] names, string unit)
        {
            // Clearing the items drops any selection, so SelectCode must run after each fill.
            cmb.Items.Clear();
            for (int i = 0; i < codes.Length; i++)
                cmb.Items.Add(codes[i] + ": " + names[i] + unit);
            // A fresh list is stored on each fill, so codes added earlier by SelectCode are
            // dropped. Tag indices line up with Items because both are appended in step.
            cmb.Tag = new List<int>(codes);
        }

        /// <summary>
        /// Selects code in a combo box filled by FillCodeCombo. A code not in the list is added.
        /// </summary>
        private static void SelectCode(ComboBox cmb, int code)
        {
            List<int> codes = (List<int>)cmb.Tag;
            int index = codes.IndexOf(code);
            // A code the table lacks, such as 7, is appended to both lists, as the bare item "7"
            // with no name, and selected.
            if (index < 0)
            {
                codes.Add(code);
                index = cmb.Items.Add(code.ToString());
            }
            cmb.SelectedIndex = index;
        }

        private static int SelectedCode(ComboBox cmb)
        {
            // Requires a selection; a SelectedIndex of -1 is not a valid index into the code list.
            return ((List<int>)cmb.Tag)[cmb.SelectedIndex];
        }

        /// <summary>
        /// This routine will be executed if there is a failure somewhere in the system
        /// </summary>
        private void SystemError(Exception e)
        {
            // TargetSite names the method in which the exception was thrown.
            MessageBox.Show(string.Format("Exception: {0} in method {1}", e.Message, e.TargetSite), "Configuration", MessageBoxButtons.OK);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Routine to dispose obj resources used by form
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when there is one, then lets the base form release
            // its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds one lane list column with a header text and a pixel width.
        /// </summary>
        private static System.Windows.Forms.ColumnHeader NewColumn(string text, int width)
        {
            System.Windows.Forms.ColumnHeader column = new System.Windows.Forms.ColumnHeader();
            column.Text = text;
            column.Width = width;
            return column;
        }

        /// <summary>
        /// Both lane lists share this column set, in the order the COL_ constants index. They get
        /// the same location because each sits inside its own group box.
        /// </summary>
        private static void InitLaneList(System.Windows.Forms.ListView lv, string name, int tabIndex)
        {
            lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                NewColumn("Lane", 40),
                NewColumn("Tx pin", 70),
                NewColumn("Rx pin", 70),
                NewColumn("Continuity", 66),
                NewColumn("Crosstalk", 62),
                NewColumn("Errors", 50),
                NewColumn("Result", 48)});
            lv.FullRowSelect = true;
            lv.GridLines = true;
            lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lv.HideSelection = false;
            lv.Location = new System.Drawing.Point(10, 152);
            lv.MultiSelect = false;
            lv.Name = name;
            lv.Size = new System.Drawing.Size(414, 165);
            lv.TabIndex = tabIndex;
            lv.UseCompatibleStateImageBehavior = false;
            lv.View = System.Windows.Forms.View.Details;
        }

        /// <summary>
        /// Places a label of fixed height 17 at the given position, width and text.
        /// </summary>
        private static void InitLabel(System.Windows.Forms.Label label, string name, string text, int x, int y, int width)
        {
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Size = new System.Drawing.Size(width, 17);
            label.Text = text;
        }

        /// <summary>
        /// Sets the range that SetNum may later widen when the tester holds a value outside it.
        /// </summary>
        private static void InitNum(System.Windows.Forms.NumericUpDown num, string name, int x, int y, int min, int max, int tabIndex)
        {
            num.Location = new System.Drawing.Point(x, y);
            num.Minimum = min;
            num.Maximum = max;
            num.Name = name;
            num.Size = new System.Drawing.Size(80, 20);
            num.TabIndex = tabIndex;
        }

        /// <summary>
        /// DropDownList lets the operator pick only listed items, so SelectedIndex always matches
        /// an entry of the Tag code list.
        /// </summary>
        private static void InitCombo(System.Windows.Forms.ComboBox cmb, string name, int x, int y, int tabIndex)
        {
            cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb.FormattingEnabled = true;
            cmb.Location = new System.Drawing.Point(x, y);
            cmb.Name = name;
            cmb.Size = new System.Drawing.Size(95, 21);
            cmb.TabIndex = tabIndex;
        }

        /// <summary>
        /// This routine contains the form layout objs added by the designer
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTester = new System.Windows.Forms.GroupBox();
            this.lblIdentifier = new System.Windows.Forms.Label();
            this.lblGuid = new System.Windows.Forms.Label();
            this.lblConnSaver = new System.Windows.Forms.Label();
            this.lblInserts = new System.Windows.Forms.Label();
            this.lblFwVersion = new System.Windows.Forms.Label();
            this.lblHwVersion = new System.Windows.Forms.Label();
            this.lblTromVersion = new System.Windows.Forms.Label();
            this.lblConfigFile = new System.Windows.Forms.Label();
            this.grpDc = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numDcLowThreshold = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numDcHighThreshold = new System.Windows.Forms.NumericUpDown();
            this.grpHs = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numHsRunTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numHsCoeCount = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numHsAmplitude = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbHsPrbs = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numPreEmphTap0 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numPreEmphTap1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numPreEmphTap2 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbRxDcGain = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numRxEqualization = new System.Windows.Forms.NumericUpDown();
            this.lblHsAmplitudeMv = new System.Windows.Forms.Label();
            this.lvHsLanes = new System.Windows.Forms.ListView();
            this.btnHsClearErrors = new System.Windows.Forms.Button();
            this.grpLs = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numLsRunTime = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numLsCoeCount = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numLsAmplitude = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbLsPrbs = new System.Windows.Forms.ComboBox();
            this.lvLsLanes = new System.Windows.Forms.ListView();
            this.btnLsClearErrors = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpTester.SuspendLayout();
            this.grpDc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDcLowThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDcHighThreshold)).BeginInit();
            this.grpHs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHsRunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHsCoeCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHsAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreEmphTap0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreEmphTap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreEmphTap2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRxEqualization)).BeginInit();
            this.grpLs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLsRunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLsCoeCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLsAmplitude)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTester
            // 
            this.grpTester.Controls.Add(this.lblIdentifier);
            this.grpTester.Controls.Add(this.lblGuid);
            this.grpTester.Controls.Add(this.lblConnSaver);
            this.grpTester.Controls.Add(this.lblInserts);
            this.grpTester.Controls.Add(this.lblFwVersion);
            this.grpTester.Controls.Add(this.lblHwVersion);
            this.grpTester.Controls.Add(this.lblTromVersion);
            this.grpTester.Controls.Add(this.lblConfigFile);
            this.grpTester.Location = new System.Drawing.Point(12, 12);
            this.grpTester.Name = "grpTester";
            this.grpTester.Size = new System.Drawing.Size(876, 125);
            this.grpTester.TabIndex = 0;
            this.grpTester.TabStop = false;
            this.grpTester.Text = "Tester";
            InitLabel(this.lblIdentifier, "lblIdentifier", "Tester:", 10, 20, 420);
            InitLabel(this.lblGuid, "lblGuid", "Tester GUID:", 10, 40, 420);
            InitLabel(this.lblConnSaver, "lblConnSaver", "Connector saver:", 10, 60, 420);
            InitLabel(this.lblInserts, "lblInserts", "Insertions:", 10, 80, 420);
            InitLabel(this.lblFwVersion, "lblFwVersion", "Firmware version:", 445, 20, 420);
            InitLabel(this.lblHwVersion, "lblHwVersion", "Hardware version:", 445, 40, 420);
            InitLabel(this.lblTromVersion, "lblTromVersion", "Test ROM version:", 445, 60, 420);
            InitLabel(this.lblConfigFile, "lblConfigFile", "Config file:", 10, 100, 855);
            this.lblConfigFile.AutoEllipsis = true;
            // 
            // grpDc
            // 
            this.grpDc.Controls.Add(this.label1);
            this.grpDc.Controls.Add(this.numDcLowThreshold);
            this.grpDc.Controls.Add(this.label2);
            this.grpDc.Controls.Add(this.numDcHighThreshold);
            this.grpDc.Location = new System.Drawing.Point(12, 143);
            this.grpDc.Name = "grpDc";
            this.grpDc.Size = new System.Drawing.Size(876, 50);
            this.grpDc.TabIndex = 1;
            this.grpDc.TabStop = false;
            this.grpDc.Text = "DC Test";
            InitLabel(this.label1, "label1", "Low threshold (mV)", 10, 22, 110);
            InitNum(this.numDcLowThreshold, "numDcLowThreshold", 120, 20, 0, MAX_DC_MV, 0);
            InitLabel(this.label2, "label2", "High threshold (mV)", 225, 22, 110);
            InitNum(this.numDcHighThreshold, "numDcHighThreshold", 335, 20, 0, MAX_DC_MV, 1);
            // 
            // grpHs
            // 
            this.grpHs.Controls.Add(this.label3);
            this.grpHs.Controls.Add(this.numHsRunTime);
            this.grpHs.Controls.Add(this.label4);
            this.grpHs.Controls.Add(this.numHsCoeCount);
            this.grpHs.Controls.Add(this.label5);
            this.grpHs.Controls.Add(this.numHsAmplitude);
            this.grpHs.Controls.Add(this.label6);
            this.grpHs.Controls.Add(this.cmbHsPrbs);
            this.grpHs.Controls.Add(this.label7);
            this.grpHs.Controls.Add(this.numPreEmphTap0);
            this.grpHs.Controls.Add(this.label8);
            this.grpHs.Controls.Add(this.numPreEmphTap1);
            this.grpHs.Controls.Add(this.label9);
            this.grpHs.Controls.Add(this.numPreEmphTap2);
            this.grpHs.Controls.Add(this.label10);
            this.grpHs.Controls.Add(this.cmbRxDcGain);
            this.grpHs.Controls.Add(this.label11);
            this.grpHs.Controls.Add(this.numRxEqualization);
            this.grpHs.Controls.Add(this.lblHsAmplitudeMv);
            this.grpHs.Controls.Add(this.lvHsLanes);
            this.grpHs.Controls.Add(this.btnHsClearErrors);
            this.grpHs.Location = new System.Drawing.Point(12, 199);
            this.grpHs.Name = "grpHs";
            this.grpHs.Size = new System.Drawing.Size(434, 355);
            this.grpHs.TabIndex = 2;
            this.grpHs.TabStop = false;
            this.grpHs.Text = "High Speed Test";
            InitLabel(this.label3, "label3", "Run time (s)", 10, 22, 110);
            InitNum(this.numHsRunTime, "numHsRunTime", 120, 20, 0, 65535, 0);
            InitLabel(this.label4, "label4", "Continue on errors", 215, 22, 110);
            InitNum(this.numHsCoeCount, "numHsCoeCount", 325, 20, 0, 65535, 1);
            InitLabel(this.label5, "label5", "Amplitude (VOD)", 10, 48, 110);
            InitNum(this.numHsAmplitude, "numHsAmplitude", 120, 46, 0, 7, 2);
            this.numHsAmplitude.ValueChanged += new System.EventHandler(this.numHsAmplitude_ValueChanged);
            InitLabel(this.label6, "label6", "PRBS", 215, 48, 110);
            InitCombo(this.cmbHsPrbs, "cmbHsPrbs", 325, 46, 3);
            InitLabel(this.label7, "label7", "Pre-emphasis tap 0", 10, 74, 110);
            InitNum(this.numPreEmphTap0, "numPreEmphTap0", 120, 72, -15, 15, 4);
            InitLabel(this.label8, "label8", "Pre-emphasis tap 1", 215, 74, 110);
            InitNum(this.numPreEmphTap1, "numPreEmphTap1", 325, 72, -15, 15, 5);
            InitLabel(this.label9, "label9", "Pre-emphasis tap 2", 10, 100, 110);
            InitNum(this.numPreEmphTap2, "numPreEmphTap2", 120, 98, -15, 15, 6);
            InitLabel(this.label10, "label10", "RX DC gain", 215, 100, 110);
            InitCombo(this.cmbRxDcGain, "cmbRxDcGain", 325, 98, 7);
            InitLabel(this.label11, "label11", "RX equalization", 10, 126, 110);
            InitNum(this.numRxEqualization, "numRxEqualization", 120, 124, 0, 15, 8);
            InitLabel(this.lblHsAmplitudeMv, "lblHsAmplitudeMv", "", 215, 126, 200);
            InitLaneList(this.lvHsLanes, "lvHsLanes", 9);
            // 
            // btnHsClearErrors
            // 
            this.btnHsClearErrors.Location = new System.Drawing.Point(10, 323);
            this.btnHsClearErrors.Name = "btnHsClearErrors";
            this.btnHsClearErrors.Size = new System.Drawing.Size(100, 23);
            this.btnHsClearErrors.TabIndex = 10;
            this.btnHsClearErrors.Text = "Clear Errors";
            this.btnHsClearErrors.UseVisualStyleBackColor = true;
            this.btnHsClearErrors.Click += new System.EventHandler(this.btnHsClearErrors_Click);
            // 
            // grpLs
            // 
            this.grpLs.Controls.Add(this.label12);
            this.grpLs.Controls.Add(this.numLsRunTime);
            this.grpLs.Controls.Add(this.label13);
            this.grpLs.Controls.Add(this.numLsCoeCount);
            this.grpLs.Controls.Add(this.label14);
            this.grpLs.Controls.Add(this.numLsAmplitude);
            this.grpLs.Controls.Add(this.label15);
            this.grpLs.Controls.Add(this.cmbLsPrbs);
            this.grpLs.Controls.Add(this.lvLsLanes);
            this.grpLs.Controls.Add(this.btnLsClearErrors);
            this.grpLs.Location = new System.Drawing.Point(454, 199);
            this.grpLs.Name = "grpLs";
            this.grpLs.Size = new System.Drawing.Size(434, 355);
            this.grpLs.TabIndex = 3;
            this.grpLs.TabStop = false;
            this.grpLs.Text = "Low Speed Test";
            InitLabel(this.label12, "label12", "Run time (s)", 10, 22, 110);
            InitNum(this.numLsRunTime, "numLsRunTime", 120, 20, 0, 65535, 0);
            InitLabel(this.label13, "label13", "Continue on errors", 215, 22, 110);
            InitNum(this.numLsCoeCount, "numLsCoeCount", 325, 20, 0, 65535, 1);
            InitLabel(this.label14, "label14", "Amplitude (mV)", 10, 48, 110);
            InitNum(this.numLsAmplitude, "numLsAmplitude", 120, 46, 0, 2000, 2);
            this.numLsAmplitude.Increment = 10;
            InitLabel(this.label15, "label15", "PRBS", 215, 48, 110);
            InitCombo(this.cmbLsPrbs, "cmbLsPrbs", 325, 46, 3);
            InitLaneList(this.lvLsLanes, "lvLsLanes", 4);
            // 
            // btnLsClearErrors
            // 
            this.btnLsClearErrors.Location = new System.Drawing.Point(10, 323);
            this.btnLsClearErrors.Name = "btnLsClearErrors";
            this.btnLsClearErrors.Size = new System.Drawing.Size(100, 23);
            this.btnLsClearErrors.TabIndex = 5;
            this.btnLsClearErrors.Text = "Clear Errors";
            this.btnLsClearErrors.UseVisualStyleBackColor = true;
            this.btnLsClearErrors.Click += new System.EventHandler(this.btnLsClearErrors_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(12, 562);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new System.Drawing.Point(110, 566);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(778, 17);
            this.lblStatus.TabIndex = 5;
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 595);
            this.Controls.Add(this.grpTester);
            this.Controls.Add(this.grpDc);
            this.Controls.Add(this.grpHs);
            this.Controls.Add(this.grpLs);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmConfig";
            this.Text = "Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConfig_FormClosed);
            this.grpTester.ResumeLayout(false);
            this.grpDc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDcLowThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDcHighThreshold)).EndInit();
            this.grpHs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numHsRunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHsCoeCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHsAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreEmphTap0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreEmphTap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreEmphTap2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRxEqualization)).EndInit();
            this.grpLs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLsRunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLsCoeCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLsAmplitude)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
