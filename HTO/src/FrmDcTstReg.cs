/*
 * Reads, writes and displays the DC test registers of one CHTO instrument through its RegisterRead
 * and RegisterWrite calls. Every access goes through Read and Write, which use the block and
 * offset last stored in _blkNum and _regOffset, so callers set that address first:
 * GetStatIdAddress does it for status ids 1 to 8, and the start-register methods set it directly.
 * The Start button parses a hex channel mask and hands it to StartDCTest. StartDCTest writes the
 * mask, waits while the instrument's run timer counts Duration down, refreshes the eight status
 * lists, warns about channels with no completion status and writes 0 back. The Set and Clr buttons
 * each write a compare value into one status register, and exceptions at every level are shown by
 * SystemError while the method returns false or 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using HTO;
using ZalleNo;

namespace HTO
{
     /// <summary>
     /// This form shows and sets the DC test registers for eight converter channels on one CHTO
     /// instrument.
     /// </summary>
     public class FrmDcTstReg : Form
     {
        /// <summary>
        /// Block of the start register and of status ids 1 to 3; GetStatIdAddress adds 1 to it for
        /// ids 4 to 7 and 2 for id 8.
        /// </summary>
        private const byte DCTST_BASE_BLK_NUM = 3;
        /// <summary>
        /// Offset of the start register within the base block; a nonzero channel mask written here
        /// starts a test and 0 clears it.
        /// </summary>
        private const byte DCTST_START_REG = 2;

        /// <summary>
        /// Each of the eight status groups holds a one-row list view, a two-character hex compare
        /// box and Set and Clr buttons; the digit in a control's name is the status id its handlers
        /// pass on.
        /// </summary>
        private GroupBox grpBoxStat8;
        private GroupBox groupBox9;
        private Button btn_ClrCompare8;
        private Button btn_SetCompare8;
        private TextBox stat8_CompareVal;
        private Label label9;
        private ListView listStat8Reg;
        private ColumnHeader adcStat8_Blk;
        private ColumnHeader adcStat8_Offset;
        private ColumnHeader adcStat8_Status;
        private ColumnHeader adcStat8_Value;
        private Button btnRefresh;
        private GroupBox grpBoxStat4;
        private GroupBox groupBox7;
        private Button btn_ClrCompare4;
        private Button btn_SetCompare4;
        private TextBox stat4_CompareVal;
        private Label label6;
        private ListView listStat4Reg;
        private ColumnHeader adcStat4_Blk;
        private ColumnHeader adcStat4_Offset;
        private ColumnHeader adcStat4_Status;
        private ColumnHeader adcStat4_Value;
        private GroupBox grpBoxStat7;
        private GroupBox groupBox8;
        private Button btn_ClrCompare7;
        private Button btn_SetCompare7;
        private TextBox stat7_CompareVal;
        private Label label8;
        private ListView listStat7Reg;
        private ColumnHeader adcStat7_Blk;
        private ColumnHeader adcStat7_Offset;
        private ColumnHeader adcStat7_Status;
        private ColumnHeader adcStat7_ErrCnt;
        private GroupBox grpBoxStat3;
        private GroupBox groupBox6;
        private Button btn_ClrCompare3;
        private Button btn_SetCompare3;
        private TextBox stat3_CompareVal;
        private Label label5;
        private ListView listStat3Reg;
        private ColumnHeader adcStat3_Blk;
        private ColumnHeader adcStat3_Offset;
        private ColumnHeader adcStat3_Status;
        private ColumnHeader ADcStat3_Value;
        private GroupBox grpBoxStat2;
        private GroupBox groupBox5;
        private Button btn_ClrCompare2;
        private Button btn_SetCompare2;
        private TextBox stat2_CompareVal;
        private Label label4;
        private ListView listStat2Reg;
        private ColumnHeader adcStat2_Blk;
        private ColumnHeader adcStat2_Offset;
        private ColumnHeader adcStat2_Status;
        private ColumnHeader adcStat2_Value;
        private GroupBox grpBoxStat6;
        private GroupBox groupBox3;
        private Button btn_ClrCompare6;
        private Button btn_SetCompare6;
        private TextBox stat6_CompareVal;
        private Label label7;
        private ListView listStat6Reg;
        private ColumnHeader adcStat6_Blk;
        private ColumnHeader adcStat6_Offset;
        private ColumnHeader adcStat6_Status;
        private ColumnHeader adcStat6__Value;
        private GroupBox grpBoxStat1;
        private GroupBox groupBox4;
        private Button btn_ClrCompare1;
        private Button btn_SetCompare1;
        private TextBox stat1_CompareVal;
        private Label label3;
        private ListView listStat1Reg;
        private ColumnHeader adcStat1_Blk;
        private ColumnHeader adcStat1_Offset;
        private ColumnHeader adcStat1_Status;
        private ColumnHeader adcStat1_Value;
        private GroupBox grpBoxStat5;
        private GroupBox groupBox1;
        private Button btn_ClrCompare5;
        private Button btn_SetCompare5;
        private TextBox stat5_CompareVal;
        private Label label2;
        private ListView listStat5Reg;
        private ColumnHeader adcStat5_Blk;
        private ColumnHeader adcStat5_Offset;
        private ColumnHeader adcStat5_Status;
        private ColumnHeader adcStat5_ErrCnt;
        private GroupBox groupBox2;
        private Button btn_DCIdentify;
        private Label label1;
        private TextBox DC_TestSel;
        private Button btn_DCstart;
        private uint[] _RespPacket = new uint[8];
        /// <summary>
        /// Set by View and re-enabled by Dispose; while View has never been called it stays null
        /// and Dispose leaves it alone.
        /// </summary>
        private Button _btnView = null;
        /// <summary>
        /// The instrument behind every register access, state change and timer call on this form;
        /// the constructor dereferences it at once, so it must not be null.
        /// </summary>
        private CHTO _hto = null;
        /// <summary>
        /// GetStatIdAddress sets _blkNum and _regOffset, and Read and Write use whatever those two
        /// fields hold at the moment of the call. Any new register access must set both fields
        /// first, or it goes to the address left by the previous call.
        /// </summary>
        private byte _regOffset = 0;
        private byte _blkNum = DCTST_BASE_BLK_NUM;
        private int _maxChs = 0;
        /// <summary>
        /// True from a Start click that begins a test until StartDCTest resets it, and decides
        /// whether the next click of the same button starts a run or stops one.
        /// </summary>
        private bool _startBtnState = false;
        /// <summary>
        /// Shown in the title and passed to DisplayUserRsrcMsgBox when no channel is selected.
        /// </summary>
        private string _testerId = null;
        /// <summary>
        /// InitializeComponent as shown never assigns this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDcTstReg(CHTO theHto)
        {
            // Controls must exist before anything else runs; no register is read until View opens
            // the form or Refresh is clicked.
            InitializeComponent();

            _hto = theHto;
            // "UNDEF" is kept until UpdateIdentifier copies the instrument's identifier.
            _testerId = "UNDEF";
            _maxChs = theHto.MaxDcChans;
            // The title is replaced once UpdateIdentifier runs.
            this.Text = "DC Test Register Control";
        }

        public void UpdateIdentifier()
        {
            // The identifier is read at the moment of the call, so the title only follows a later
            // change if this is called again.
            _testerId = _hto.Identifier;
            this.Text = _testerId + " DC Test Register Control";
        }

        //Open or close the instrument's DC Register view.
        public void View(bool open, Button btnView)
        {
            // The button that opened the view stays disabled while the form is open. Dispose
            // enables it again.
            _btnView = btnView;
            _btnView.Enabled = !open;
            // Closing only re-enables the button; it neither hides the form nor touches any
            // register.
            if (open) RefreshView();
        }

        //write a zero value to the DC test start register
        public bool SetIdle()
        {
            // The start register is block 3, offset 2, and writing 0 there leaves no channel
            // selected.
            _regOffset = DCTST_START_REG;
            _blkNum = DCTST_BASE_BLK_NUM;
            // The result is Write's: false when RegisterWrite reports failure or throws.
            return Write(0);
        }

        /// <summary>
        /// writes a user-defined compare value to one of the ADC state registers
        /// </summary>
        /// <param name="statId">status register id</param>
        /// <param name="value">value to be placed in register</param>
        public bool SetCompareValue(int statId, uint value)
        {
            bool status = false;
            try
            {
                // An id outside 1 to 8 makes GetStatIdAddress return false, so nothing is written
                // and false is returned. The full 32-bit value is written unmasked; only the text
                // box limit keeps button input at 0xFF or below.
                if (GetStatIdAddress(statId))
                    status = Write(value);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return status;
        }

        /// <summary>
        /// read the status of the conversion complete for the specified register set
        /// </summary>
        /// <param name="id">status register id</param>
        /// <returns>returns the 3-bit stat_x register</returns>
        public uint ADCStatus(int id)
        {
            uint regVal = 0;
            try
            {
                if (GetStatIdAddress(id))
                {
                    // Bits 13 to 15 hold the status. Example: a register value of 0xA3FF masks to
                    // 0xA000 and shifts to 5. A bad id or a failed read returns 0, which looks the
                    // same as a status of 0.
                    if (Read(out regVal))
                        regVal = (regVal & (uint)0xE000) >> 13;
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return regVal;
        }

        /// <summary>
        /// read the bottom 10 bits of the ADC_sate_x register data
        /// </summary>
        /// <param name="id">status register id</param>
        public uint ADCValue(int id)
        {
            uint regVal = 0;
            try
            {
                if (GetStatIdAddress(id))
                {
                    // Keeps bits 0 to 9 only, so 0xA2C5 gives 0x2C5, which is 709 decimal; the
                    // status bits above are dropped. A bad id or a failed read returns 0.
                    if (Read(out regVal))
                        regVal &= ((1 << 10) - 1);
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }

            return regVal;
        }

        //Test the subsystem then
        //read and display the tdc register set
        private bool StartDCTest(uint startChans)
        {
            bool status = false;

            // The caller's TestAvailable and Duration are saved here so they can be restored after
            // the test. Duration is put back after the catch block, so it is restored even when an
            // exception is thrown.
            bool testAvail = _hto.TestAvailable;
            ushort testDuration = _hto.Duration;

            try
            {
                // This object is handed to the instrument with SetDCTest so per-channel completion
                // can be recorded into it, and it is queried by its ADCStatus after the wait.
                DC_TEST dcTest = new DC_TEST();

                // The address is reset here because an earlier read or compare write may have left
                // it on a status register.
                _blkNum = DCTST_BASE_BLK_NUM;
                _regOffset = DCTST_START_REG;

                _hto.TestAvailable = true;
                // A nonzero mask gives the wait loop a Duration of 10 for the run timer to count
                // down. A mask of 0 sets Duration to 0, which skips the loop, so the call only
                // writes 0 to the start register.
                _hto.Duration = (ushort)((startChans > 0)? 10 : 0);

                if (startChans != 0)
                {
                    // The state goes to running and the DC_TEST object is registered before the
                    // start register is written. This lets the per-channel completion status be
                    // collected while the hardware runs.
                    _hto.State = HSIT_STATUS.RUNNING;
                    _hto.UpdateCompletionStatus();
                    _hto.SetDCTest(dcTest);
                }

                // With a zero mask this is the stop path: it writes 0 and nothing else is started.
                status = Write(startChans);

                if (startChans != 0)
                {
                    // The run timer starts only after the mask write, so its countdown of Duration
                    // begins once the hardware has been told to start.
                    _hto.StartRunTimer(1);
                }

                // The loop ends when the timer brings Duration down to 0, or when the state leaves
                // running. Application.DoEvents keeps the form pumping messages, so a second
                // Start/Stop click can run while this loop is still active.
                while (_hto.Duration > 0)
                {
                    HSIT_STATUS hsistatus = _hto.State;
                    // RUNNING and START are not in this list, so those states keep the loop going
                    // until Duration reaches 0.
                    if (hsistatus == HSIT_STATUS.STOP || hsistatus == HSIT_STATUS.COMPLETE || hsistatus == HSIT_STATUS.IDLE || hsistatus == HSIT_STATUS.ABORT || hsistatus == HSIT_STATUS.COMPLETE_FAIL)
                        break;

                    Application.DoEvents();
                }

                // Stopped whichever way the loop ended, by timeout or by a terminal state.
                _hto.StopRunTimer();

                _hto.TestAvailable = testAvail;

                // The view is read while the start register still holds the mask, before the
                // clearing write below.
                RefreshView();
                // These lines run for a stop call too, so both the nested stop call and the outer
                // run leave the button showing Start.
                _startBtnState = false;
                btn_DCstart.BackColor = SystemColors.Control;
                btn_DCstart.Text = "Start";

                // A run with channels ends in the stopping state, while a zero mask leaves the
                // unit idle.
                _hto.State = (startChans > 0) ? HSIT_STATUS.STOP : HSIT_STATUS.IDLE;

                if (startChans != 0)
                {
                    // Only the mask bits 0..7 are checked, one bit per channel. For example, mask
                    // 0x05 checks channels 0 and 2. The warning lists every channel that has no
                    // completion status, using 1-based numbers.
                    for (int i = 0; i <= 7; i++)
                        if (((startChans >> i) & 0x01) == 1)
                        {
                            // A channel still reporting START after the wait has not completed.
                            // The inner loop below reuses i, and the break then also ends the
                            // outer loop, so at most one warning is shown per run.
                            if (dcTest.ADCStatus(i) == HSIT_STATUS.START)
                            {
                                string title = _hto.ResMgr.GetString("WRN_STATUS_ERROR");
                                string msg = String.Format(_hto.ResMgr.GetString("WRN_NO_COMPLETION_STATUS"));
                                for (i = 0; i <= 7; i++)
                                {
                                    // This listing checks all eight channels, not only those in
                                    // the mask.
                                    if (dcTest.ADCStatus(i) == HSIT_STATUS.START)
                                        msg += String.Format(" {0:d} ", i + 1);
                                }
                                // The box is modal, so the clearing write below waits until the
                                // user closes it.
                                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                }

                //clear ADC defines
                status = Write(0);

                // The test object is unregistered only after the clearing write, and the
                // completion status is then updated with no test registered.
                _hto.SetDCTest(null);

                _hto.UpdateCompletionStatus();
            }
            catch (Exception e)
            {
                SystemError(e);
            }

            // Restoring here, outside the try, puts back the Duration saved at entry; for a nested
            // stop call that is the outer run's remaining count at the time of the click.
            _hto.Duration = testDuration;

            // For a nonzero mask the result is that of the final clearing write, not of the mask
            // write.
            return status;
        }

        //Write the selected channels to the DC test start register
        public bool StartTest(uint startChans)
        {
            bool status = false;

            try
            {
                // Unlike StartDCTest, this only writes the mask; it does not wait, time, or change
                // the instrument's state.
                _blkNum = DCTST_BASE_BLK_NUM;
                _regOffset = DCTST_START_REG;
                // The mask stays in the register; SetIdle or StartTest(0) writes 0 to the same
                // address.
                status = Write(startChans);
            }
            catch (Exception e)
            {
                SystemError(e);
            }

            return status;
        }

        //Read 32-bit register value from current DC Test register location
        private bool Read(out uint regData)
        {
            bool status = false;
            // An out parameter must be assigned before any return, and the try may throw before
            // RegisterRead assigns it, so 0 is stored first and is what callers see on failure.
            regData = 0;
            try
            {
                status = _hto.RegisterRead(out regData, _blkNum, _regOffset);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return status;
        }

        //Write 32-bit register value to current DC Test register location
        private bool Write(uint regData)
        {
            bool status = false;
            try
            {
                // Writes to whatever address the caller last set; nothing here checks it.
                status = _hto.RegisterWrite(regData, _blkNum, _regOffset);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return status;
        }

        private void RefreshView()
        {
            //silence exception trace during update.
            bool traceMode = _hto.DoTrace;
            // UpdateStateRegView catches its own exceptions, so the loop runs through to the line
            // that restores the saved trace mode.
            _hto.DoTrace = false;

            // Ids run from 1 to 8, matching the eight status groups and GetStatIdAddress.
            for (int i = 1; i <= 8; i++)
                UpdateStateRegView(i);

            _hto.DoTrace = traceMode;
        }

        private void UpdateStateRegView(int id)
        {
            uint stateVal = 0;
            try
            {
                if (GetStatIdAddress(id))
                {
                    // A failed read leaves that list as the previous refresh left it.
                    if (Read(out stateVal))
                        UpdateListStateRegItem(id, stateVal);
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
        }

        //map the stat id to DC Test register addresses
        private bool GetStatIdAddress(int statId)
        {
            // Every id starts at block 3, offset 4. An id outside 1..8 returns false with that
            // address still set, and callers then skip the read or write. Worked examples: id 2
            // gives block 3, offset 8; id 4 gives block 4, offset 0; id 8 gives block 5, offset 0.
            _blkNum = DCTST_BASE_BLK_NUM;
            _regOffset = 0x4;
            switch (statId)
            {
                //3: DATA_REG1
                case 1:
                    _regOffset = 0x4;
                    break;
                //4:  DATA_REG2 
                case 2:
                    _regOffset = 0x8;
                    break;
                //5:  DATA_REG3 
                case 3:
                    _regOffset = 0xC;
                    break;
                //6:  DATA_REG4 
                case 4:
                    _blkNum = (byte)(DCTST_BASE_BLK_NUM + 1);
                    _regOffset = 0;
                    break;
                //7:  DATA_REG5 
                case 5:
                    _blkNum = (byte)(DCTST_BASE_BLK_NUM + 1);
                    _regOffset = 0x4;
                    break;
                //8:  DATA_REG6 
                case 6:
                    _blkNum = (byte)(DCTST_BASE_BLK_NUM + 1);
                    _regOffset = 0x8;
                    break;
                //9:  DATA_REG7 
                case 7:
                    _blkNum = (byte)(DCTST_BASE_BLK_NUM + 1);
                    _regOffset = 0xC;
                    break;
                //10: DATA_REG8 
                case 8:
                    _blkNum = (byte)(DCTST_BASE_BLK_NUM + 2);
                    _regOffset = 0;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Must be called right after GetStatIdAddress for the same id, since the Blk and Offset
        /// columns come from the shared address fields.
        /// </summary>
        private void UpdateListStateRegItem(int statId, uint Value)
        {
            ListView pListView = null;
            ListViewItem p = null;
            ListViewItem.ListViewSubItem pSubItem = null;
            uint val32 = 0;
            // These hold the address that GetStatIdAddress set just before this call, and they are
            // what the Blk and Offset columns display.
            byte block = _blkNum;
            byte offset = _regOffset;
            try
            {
                p = new ListViewItem();
                p.Text = block.ToString();
                p.ImageIndex = 0x01;
                p.Tag = "Block";

                pSubItem = new ListViewItem.ListViewSubItem();
                // The offset is shown in hex with at least one digit, so offset 12 appears as "C".
                pSubItem.Text = String.Format("{0:X1}", offset);
                pSubItem.Tag = "Offset";
                p.SubItems.Add(pSubItem);

                pSubItem = new ListViewItem.ListViewSubItem();
                // Same decoding as ADCStatus and ADCValue. Example: a value of 0x6005 shows status
                // 3 and value 5, both in decimal.
                val32 = (Value & 0xE000) >> 13;
                pSubItem.Text = String.Format("{0}", val32);
                p.SubItems.Add(pSubItem);

                pSubItem = new ListViewItem.ListViewSubItem();
                val32 = Value & 0x3FF; // get bottom 10 bits
                pSubItem.Text = String.Format("{0}", val32);
                p.SubItems.Add(pSubItem);

                // This id-to-list mapping must stay in step with the id-to-address mapping in
                // GetStatIdAddress and with the ids the button handlers pass.
                switch (statId)
                {
                    case 1:
                        pListView = listStat1Reg;
                        break;
                    case 2:
                        pListView = listStat2Reg;
                        break;
                    case 3:
                        pListView = listStat3Reg;
                        break;
                    case 4:
                        pListView = listStat4Reg;
                        break;
                    case 5:
                        pListView = listStat5Reg;
                        break;
                    case 6:
                        pListView = listStat6Reg;
                        break;
                    case 7:
                        pListView = listStat7Reg;
                        break;
                    case 8:
                        pListView = listStat8Reg;
                        break;
                }

                // An id outside 1..8 leaves pListView null, and then nothing is displayed.
                if (pListView != null)
                {
                    // Each list always shows a single row, which is replaced on every refresh.
                    pListView.BeginUpdate();
                    pListView.Items.Clear();
                    pListView.Items.Add(p);
                    pListView.EndUpdate();
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
        }

        /// <summary>
        /// Every register helper reports exceptions through this message box and then returns its
        /// default value, false or 0.
        /// </summary>
        private void SystemError(Exception e)
        {
            // TargetSite may be null, which String.Format renders as an empty string. The box is
            // modal, so the caller continues only after it is closed.
            MessageBox.Show(String.Format("Exception: {0} in method {1}", e.Message, e.TargetSite), "DC Test Registers", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Each click flips the instrument's Attention flag.
        /// </summary>
        private void btn_DCIdentify_Click(object sender, EventArgs e)
        {
            // Attention is read back after it is set, so the button colour changes only if the
            // instrument reports the new value.
            if (_hto.Attention)   
            {
                _hto.Attention = false;
                if (!_hto.Attention)
                    btn_DCIdentify.BackColor = SystemColors.Control;
            }
            else
            {
                _hto.Attention = true;
                if (_hto.Attention)
                    btn_DCIdentify.BackColor = Color.Green;
            }
        }

        private void btn_SetCompare1_Click(object sender, EventArgs e)
        {
            // The text is parsed as hex. The text box allows two characters, so values range from
            // 0x00 to 0xFF. Other text is reported and nothing is written.
            try
            {
                // Text that is empty or not hex makes Convert throw; that is reported here and
                // nothing is written. SetCompareValue reports its own register errors separately.
                uint val = Convert.ToUInt32(stat1_CompareVal.Text, 16);
                SetCompareValue(1, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare1_Click(object sender, EventArgs e)
        {
            // Clearing both resets the text box and writes 0 to the register.
            stat1_CompareVal.Text = "0";
            // The result of SetCompareValue is ignored, so a failed write shows only through its
            // message box.
            SetCompareValue(1, 0);
        }

        /// <summary>
        /// The handlers for ids 2 to 8 repeat the id-1 pair. Each hard-codes its id, which must
        /// match its text box and list.
        /// </summary>
        private void btn_SetCompare2_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat2_CompareVal.Text, 16);
                SetCompareValue(2, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare2_Click(object sender, EventArgs e)
        {
            stat2_CompareVal.Text = "0";
            SetCompareValue(2, 0);
        }

        private void btn_SetCompare3_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat3_CompareVal.Text, 16);
                SetCompareValue(3, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare3_Click(object sender, EventArgs e)
        {
            stat3_CompareVal.Text = "0";
            SetCompareValue(3, 0);
        }

        private void btn_SetCompare4_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat4_CompareVal.Text, 16);
                SetCompareValue(4, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare4_Click(object sender, EventArgs e)
        {
            stat4_CompareVal.Text = "0";
            SetCompareValue(4, 0);
        }

        private void btn_SetCompare5_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat5_CompareVal.Text, 16);
                SetCompareValue(5, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare5_Click(object sender, EventArgs e)
        {
            stat5_CompareVal.Text = "0";
            SetCompareValue(5, 0);
        }

        private void btn_SetCompare6_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat6_CompareVal.Text, 16);
                SetCompareValue(6, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare6_Click(object sender, EventArgs e)
        {
            stat6_CompareVal.Text = "0";
            SetCompareValue(6, 0);
        }

        private void btn_SetCompare7_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat7_CompareVal.Text, 16);
                SetCompareValue(7, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare7_Click(object sender, EventArgs e)
        {
            stat7_CompareVal.Text = "0";
            SetCompareValue(7, 0);
        }

        private void btn_SetCompare8_Click(object sender, EventArgs e)
        {
            try
            {
                uint val = Convert.ToUInt32(stat8_CompareVal.Text, 16);
                SetCompareValue(8, val);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_ClrCompare8_Click(object sender, EventArgs e)
        {
            stat8_CompareVal.Text = "0";
            SetCompareValue(8, 0);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh.BackColor = Color.Green;
            RefreshView();
            btnRefresh.BackColor = SystemColors.Control;
        }

        private void btn_DCstart_Click(object sender, EventArgs e)
        {
            uint testChans = 0;

            // While a test is running, _startBtnState is true and testChans stays 0. The click
            // then calls StartDCTest(0), which writes 0 to the start register. Text that is empty
            // or contains a space also yields 0, which shows the no-channel warning when no test
            // is running.
            if (DC_TestSel.Text != "" && !DC_TestSel.Text.Contains(" ") && !_startBtnState)
            {
                try
                {
                    // Parsed as hex, so "05" gives mask 5 and selects channels 1 and 3 in 1-based
                    // numbers. The box allows five characters, so values up to 0xFFFFF are written
                    // whole, though only bits 0 to 7 are checked afterwards.
                    testChans = Convert.ToUInt32(DC_TestSel.Text, 16);
                }
                catch (Exception ex)
                {
                    SystemError(ex);
                    // A parse error is reported and the click ends without changing the button or
                    // any register.
                    return;
                }
            }

            if (!_startBtnState && testChans == 0)
            {
                _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_NO_CHANNEL_SELECTED");
                return;
            }

            // The button toggles between Start and Stop before the test runs. StartDCTest puts it
            // back to Start when it finishes.
            _startBtnState = !_startBtnState;
            if (_startBtnState)
            {
                btn_DCstart.Text = "Stop";
            }
            else
            {
                btn_DCstart.Text = "Start";
            }
            btn_DCstart.BackColor = (_startBtnState) ? Color.Green : SystemColors.Control;
            // On a Stop click this call runs inside the first call's DoEvents loop. It sets the
            // state to IDLE, which the outer loop treats as terminal, so the running test ends and
            // the outer call goes on with its refresh and clearing write.
            StartDCTest(testChans);
        }

        /// <summary>
        /// Wired to Load in InitializeComponent and left empty; setup happens in the constructor
        /// and in View.
        /// </summary>
        private void FrmDcTstReg_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing) {
		    if (disposing && (components != null)) {
			    components.Dispose();
		    }
		    base.Dispose(disposing);

		    // This runs after base.Dispose, so the opening button is re-enabled however the form
		    // was closed.
		    if (_btnView != null) _btnView.Enabled = true;
        }

        // NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDcTstReg));
            this.grpBoxStat8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare8 = new System.Windows.Forms.Button();
            this.btn_SetCompare8 = new System.Windows.Forms.Button();
            this.stat8_CompareVal = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.listStat8Reg = new System.Windows.Forms.ListView();
            this.adcStat8_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat8_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat8_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat8_Value = new System.Windows.Forms.ColumnHeader();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grpBoxStat4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare4 = new System.Windows.Forms.Button();
            this.btn_SetCompare4 = new System.Windows.Forms.Button();
            this.stat4_CompareVal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.listStat4Reg = new System.Windows.Forms.ListView();
            this.adcStat4_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat4_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat4_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat4_Value = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare7 = new System.Windows.Forms.Button();
            this.btn_SetCompare7 = new System.Windows.Forms.Button();
            this.stat7_CompareVal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.listStat7Reg = new System.Windows.Forms.ListView();
            this.adcStat7_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat7_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat7_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat7_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat3 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare3 = new System.Windows.Forms.Button();
            this.btn_SetCompare3 = new System.Windows.Forms.Button();
            this.stat3_CompareVal = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.listStat3Reg = new System.Windows.Forms.ListView();
            this.adcStat3_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat3_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat3_Status = new System.Windows.Forms.ColumnHeader();
            this.ADcStat3_Value = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare2 = new System.Windows.Forms.Button();
            this.btn_SetCompare2 = new System.Windows.Forms.Button();
            this.stat2_CompareVal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.listStat2Reg = new System.Windows.Forms.ListView();
            this.adcStat2_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat2_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat2_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat2_Value = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat6 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare6 = new System.Windows.Forms.Button();
            this.btn_SetCompare6 = new System.Windows.Forms.Button();
            this.stat6_CompareVal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.listStat6Reg = new System.Windows.Forms.ListView();
            this.adcStat6_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat6_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat6_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat6__Value = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare1 = new System.Windows.Forms.Button();
            this.btn_SetCompare1 = new System.Windows.Forms.Button();
            this.stat1_CompareVal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.listStat1Reg = new System.Windows.Forms.ListView();
            this.adcStat1_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat1_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat1_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat1_Value = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat5 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ClrCompare5 = new System.Windows.Forms.Button();
            this.btn_SetCompare5 = new System.Windows.Forms.Button();
            this.stat5_CompareVal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listStat5Reg = new System.Windows.Forms.ListView();
            this.adcStat5_Blk = new System.Windows.Forms.ColumnHeader();
            this.adcStat5_Offset = new System.Windows.Forms.ColumnHeader();
            this.adcStat5_Status = new System.Windows.Forms.ColumnHeader();
            this.adcStat5_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_DCIdentify = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.DC_TestSel = new System.Windows.Forms.TextBox();
            this.btn_DCstart = new System.Windows.Forms.Button();
            this.grpBoxStat8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.grpBoxStat4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpBoxStat7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grpBoxStat3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.grpBoxStat2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpBoxStat6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpBoxStat1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpBoxStat5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxStat8
            // 
            this.grpBoxStat8.Controls.Add(this.groupBox9);
            this.grpBoxStat8.Controls.Add(this.listStat8Reg);
            this.grpBoxStat8.Location = new System.Drawing.Point(295, 412);
            this.grpBoxStat8.Name = "grpBoxStat8";
            this.grpBoxStat8.Size = new System.Drawing.Size(282, 109);
            this.grpBoxStat8.TabIndex = 22;
            this.grpBoxStat8.TabStop = false;
            this.grpBoxStat8.Text = "DC Status 8";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btn_ClrCompare8);
            this.groupBox9.Controls.Add(this.btn_SetCompare8);
            this.groupBox9.Controls.Add(this.stat8_CompareVal);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Location = new System.Drawing.Point(5, 62);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(177, 41);
            this.groupBox9.TabIndex = 32;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Compare Value";
            // 
            // btn_ClrCompare8
            // 
            this.btn_ClrCompare8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare8.Location = new System.Drawing.Point(130, 14);
            this.btn_ClrCompare8.Name = "btn_ClrCompare8";
            this.btn_ClrCompare8.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare8.TabIndex = 32;
            this.btn_ClrCompare8.Text = "Clr";
            this.btn_ClrCompare8.UseVisualStyleBackColor = true;
            this.btn_ClrCompare8.Click += new System.EventHandler(this.btn_ClrCompare8_Click);
            // 
            // btn_SetCompare8
            // 
            this.btn_SetCompare8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare8.Location = new System.Drawing.Point(88, 14);
            this.btn_SetCompare8.Name = "btn_SetCompare8";
            this.btn_SetCompare8.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare8.TabIndex = 31;
            this.btn_SetCompare8.Text = "Set";
            this.btn_SetCompare8.UseVisualStyleBackColor = true;
            this.btn_SetCompare8.Click += new System.EventHandler(this.btn_SetCompare8_Click);
            // 
            // stat8_CompareVal
            // 
            this.stat8_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat8_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat8_CompareVal.MaxLength = 2;
            this.stat8_CompareVal.Name = "stat8_CompareVal";
            this.stat8_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat8_CompareVal.TabIndex = 27;
            this.stat8_CompareVal.Text = "0";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "0x";
            // 
            // listStat8Reg
            // 
            this.listStat8Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat8Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat8Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat8Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat8_Blk,
            this.adcStat8_Offset,
            this.adcStat8_Status,
            this.adcStat8_Value});
            this.listStat8Reg.FullRowSelect = true;
            this.listStat8Reg.GridLines = true;
            this.listStat8Reg.Location = new System.Drawing.Point(5, 14);
            this.listStat8Reg.Name = "listStat8Reg";
            this.listStat8Reg.Scrollable = false;
            this.listStat8Reg.Size = new System.Drawing.Size(268, 43);
            this.listStat8Reg.TabIndex = 1;
            this.listStat8Reg.UseCompatibleStateImageBehavior = false;
            this.listStat8Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat8_Blk
            // 
            this.adcStat8_Blk.Text = "Blk";
            this.adcStat8_Blk.Width = 35;
            // 
            // adcStat8_Offset
            // 
            this.adcStat8_Offset.Text = "Offset";
            this.adcStat8_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat8_Offset.Width = 45;
            // 
            // adcStat8_Status
            // 
            this.adcStat8_Status.Text = "ADC_Stat8";
            this.adcStat8_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat8_Status.Width = 68;
            // 
            // adcStat8_Value
            // 
            this.adcStat8_Value.Text = "ADC_Value8";
            this.adcStat8_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat8_Value.Width = 117;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(256, 530);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(57, 24);
            this.btnRefresh.TabIndex = 18;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grpBoxStat4
            // 
            this.grpBoxStat4.Controls.Add(this.groupBox7);
            this.grpBoxStat4.Controls.Add(this.listStat4Reg);
            this.grpBoxStat4.Location = new System.Drawing.Point(292, 182);
            this.grpBoxStat4.Name = "grpBoxStat4";
            this.grpBoxStat4.Size = new System.Drawing.Size(282, 109);
            this.grpBoxStat4.TabIndex = 17;
            this.grpBoxStat4.TabStop = false;
            this.grpBoxStat4.Text = "DC Status 4";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btn_ClrCompare4);
            this.groupBox7.Controls.Add(this.btn_SetCompare4);
            this.groupBox7.Controls.Add(this.stat4_CompareVal);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Location = new System.Drawing.Point(9, 62);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(176, 41);
            this.groupBox7.TabIndex = 30;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Compare Value";
            // 
            // btn_ClrCompare4
            // 
            this.btn_ClrCompare4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare4.Location = new System.Drawing.Point(130, 14);
            this.btn_ClrCompare4.Name = "btn_ClrCompare4";
            this.btn_ClrCompare4.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare4.TabIndex = 32;
            this.btn_ClrCompare4.Text = "Clr";
            this.btn_ClrCompare4.UseVisualStyleBackColor = true;
            this.btn_ClrCompare4.Click += new System.EventHandler(this.btn_ClrCompare4_Click);
            // 
            // btn_SetCompare4
            // 
            this.btn_SetCompare4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare4.Location = new System.Drawing.Point(88, 14);
            this.btn_SetCompare4.Name = "btn_SetCompare4";
            this.btn_SetCompare4.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare4.TabIndex = 31;
            this.btn_SetCompare4.Text = "Set";
            this.btn_SetCompare4.UseVisualStyleBackColor = true;
            this.btn_SetCompare4.Click += new System.EventHandler(this.btn_SetCompare4_Click);
            // 
            // stat4_CompareVal
            // 
            this.stat4_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat4_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat4_CompareVal.MaxLength = 2;
            this.stat4_CompareVal.Name = "stat4_CompareVal";
            this.stat4_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat4_CompareVal.TabIndex = 27;
            this.stat4_CompareVal.Text = "0";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "0x";
            // 
            // listStat4Reg
            // 
            this.listStat4Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat4Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat4Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat4Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat4_Blk,
            this.adcStat4_Offset,
            this.adcStat4_Status,
            this.adcStat4_Value});
            this.listStat4Reg.FullRowSelect = true;
            this.listStat4Reg.GridLines = true;
            this.listStat4Reg.Location = new System.Drawing.Point(8, 16);
            this.listStat4Reg.Name = "listStat4Reg";
            this.listStat4Reg.Scrollable = false;
            this.listStat4Reg.Size = new System.Drawing.Size(268, 43);
            this.listStat4Reg.TabIndex = 1;
            this.listStat4Reg.UseCompatibleStateImageBehavior = false;
            this.listStat4Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat4_Blk
            // 
            this.adcStat4_Blk.Text = "Blk";
            this.adcStat4_Blk.Width = 32;
            // 
            // adcStat4_Offset
            // 
            this.adcStat4_Offset.Text = "Offset";
            this.adcStat4_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat4_Offset.Width = 45;
            // 
            // adcStat4_Status
            // 
            this.adcStat4_Status.Text = "ADC_Stat4";
            this.adcStat4_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat4_Status.Width = 69;
            // 
            // adcStat4_Value
            // 
            this.adcStat4_Value.Text = "ADC_Value4";
            this.adcStat4_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat4_Value.Width = 120;
            // 
            // grpBoxStat7
            // 
            this.grpBoxStat7.Controls.Add(this.groupBox8);
            this.grpBoxStat7.Controls.Add(this.listStat7Reg);
            this.grpBoxStat7.Location = new System.Drawing.Point(8, 411);
            this.grpBoxStat7.Name = "grpBoxStat7";
            this.grpBoxStat7.Size = new System.Drawing.Size(279, 110);
            this.grpBoxStat7.TabIndex = 21;
            this.grpBoxStat7.TabStop = false;
            this.grpBoxStat7.Text = "DC Status 7";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btn_ClrCompare7);
            this.groupBox8.Controls.Add(this.btn_SetCompare7);
            this.groupBox8.Controls.Add(this.stat7_CompareVal);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Location = new System.Drawing.Point(8, 62);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(172, 41);
            this.groupBox8.TabIndex = 32;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Compare Value";
            // 
            // btn_ClrCompare7
            // 
            this.btn_ClrCompare7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare7.Location = new System.Drawing.Point(130, 14);
            this.btn_ClrCompare7.Name = "btn_ClrCompare7";
            this.btn_ClrCompare7.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare7.TabIndex = 32;
            this.btn_ClrCompare7.Text = "Clr";
            this.btn_ClrCompare7.UseVisualStyleBackColor = true;
            this.btn_ClrCompare7.Click += new System.EventHandler(this.btn_ClrCompare7_Click);
            // 
            // btn_SetCompare7
            // 
            this.btn_SetCompare7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare7.Location = new System.Drawing.Point(88, 14);
            this.btn_SetCompare7.Name = "btn_SetCompare7";
            this.btn_SetCompare7.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare7.TabIndex = 31;
            this.btn_SetCompare7.Text = "Set";
            this.btn_SetCompare7.UseVisualStyleBackColor = true;
            this.btn_SetCompare7.Click += new System.EventHandler(this.btn_SetCompare7_Click);
            // 
            // stat7_CompareVal
            // 
            this.stat7_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat7_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat7_CompareVal.MaxLength = 2;
            this.stat7_CompareVal.Name = "stat7_CompareVal";
            this.stat7_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat7_CompareVal.TabIndex = 27;
            this.stat7_CompareVal.Text = "0";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "0x";
            // 
            // listStat7Reg
            // 
            this.listStat7Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat7Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat7Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat7Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat7_Blk,
            this.adcStat7_Offset,
            this.adcStat7_Status,
            this.adcStat7_ErrCnt});
            this.listStat7Reg.FullRowSelect = true;
            this.listStat7Reg.GridLines = true;
            this.listStat7Reg.Location = new System.Drawing.Point(8, 15);
            this.listStat7Reg.Name = "listStat7Reg";
            this.listStat7Reg.Scrollable = false;
            this.listStat7Reg.Size = new System.Drawing.Size(265, 43);
            this.listStat7Reg.TabIndex = 1;
            this.listStat7Reg.UseCompatibleStateImageBehavior = false;
            this.listStat7Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat7_Blk
            // 
            this.adcStat7_Blk.Text = "Blk";
            this.adcStat7_Blk.Width = 32;
            // 
            // adcStat7_Offset
            // 
            this.adcStat7_Offset.Text = "Offset";
            this.adcStat7_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat7_Offset.Width = 45;
            // 
            // adcStat7_Status
            // 
            this.adcStat7_Status.Text = "ADC_Stat7";
            this.adcStat7_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat7_Status.Width = 71;
            // 
            // adcStat7_ErrCnt
            // 
            this.adcStat7_ErrCnt.Text = "ADC_Value7";
            this.adcStat7_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat7_ErrCnt.Width = 114;
            // 
            // grpBoxStat3
            // 
            this.grpBoxStat3.Controls.Add(this.groupBox6);
            this.grpBoxStat3.Controls.Add(this.listStat3Reg);
            this.grpBoxStat3.Location = new System.Drawing.Point(3, 182);
            this.grpBoxStat3.Name = "grpBoxStat3";
            this.grpBoxStat3.Size = new System.Drawing.Size(279, 109);
            this.grpBoxStat3.TabIndex = 16;
            this.grpBoxStat3.TabStop = false;
            this.grpBoxStat3.Text = "DC Status 3";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btn_ClrCompare3);
            this.groupBox6.Controls.Add(this.btn_SetCompare3);
            this.groupBox6.Controls.Add(this.stat3_CompareVal);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(9, 62);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(176, 41);
            this.groupBox6.TabIndex = 30;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Compare Value";
            // 
            // btn_ClrCompare3
            // 
            this.btn_ClrCompare3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare3.Location = new System.Drawing.Point(132, 14);
            this.btn_ClrCompare3.Name = "btn_ClrCompare3";
            this.btn_ClrCompare3.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare3.TabIndex = 32;
            this.btn_ClrCompare3.Text = "Clr";
            this.btn_ClrCompare3.UseVisualStyleBackColor = true;
            this.btn_ClrCompare3.Click += new System.EventHandler(this.btn_ClrCompare3_Click);
            // 
            // btn_SetCompare3
            // 
            this.btn_SetCompare3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare3.Location = new System.Drawing.Point(90, 14);
            this.btn_SetCompare3.Name = "btn_SetCompare3";
            this.btn_SetCompare3.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare3.TabIndex = 31;
            this.btn_SetCompare3.Text = "Set";
            this.btn_SetCompare3.UseVisualStyleBackColor = true;
            this.btn_SetCompare3.Click += new System.EventHandler(this.btn_SetCompare3_Click);
            // 
            // stat3_CompareVal
            // 
            this.stat3_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat3_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat3_CompareVal.MaxLength = 2;
            this.stat3_CompareVal.Name = "stat3_CompareVal";
            this.stat3_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat3_CompareVal.TabIndex = 27;
            this.stat3_CompareVal.Text = "0";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "0x";
            // 
            // listStat3Reg
            // 
            this.listStat3Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat3Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat3Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat3Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat3_Blk,
            this.adcStat3_Offset,
            this.adcStat3_Status,
            this.ADcStat3_Value});
            this.listStat3Reg.FullRowSelect = true;
            this.listStat3Reg.GridLines = true;
            this.listStat3Reg.Location = new System.Drawing.Point(8, 16);
            this.listStat3Reg.Name = "listStat3Reg";
            this.listStat3Reg.Scrollable = false;
            this.listStat3Reg.Size = new System.Drawing.Size(265, 43);
            this.listStat3Reg.TabIndex = 1;
            this.listStat3Reg.UseCompatibleStateImageBehavior = false;
            this.listStat3Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat3_Blk
            // 
            this.adcStat3_Blk.Text = "Blk";
            this.adcStat3_Blk.Width = 32;
            // 
            // adcStat3_Offset
            // 
            this.adcStat3_Offset.Text = "Offset";
            this.adcStat3_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat3_Offset.Width = 45;
            // 
            // adcStat3_Status
            // 
            this.adcStat3_Status.Text = "ADC_Stat3";
            this.adcStat3_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat3_Status.Width = 69;
            // 
            // ADcStat3_Value
            // 
            this.ADcStat3_Value.Text = "ADC_Value3";
            this.ADcStat3_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ADcStat3_Value.Width = 119;
            // 
            // grpBoxStat2
            // 
            this.grpBoxStat2.Controls.Add(this.groupBox5);
            this.grpBoxStat2.Controls.Add(this.listStat2Reg);
            this.grpBoxStat2.Location = new System.Drawing.Point(292, 67);
            this.grpBoxStat2.Name = "grpBoxStat2";
            this.grpBoxStat2.Size = new System.Drawing.Size(284, 109);
            this.grpBoxStat2.TabIndex = 15;
            this.grpBoxStat2.TabStop = false;
            this.grpBoxStat2.Text = "DC Status 2";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btn_ClrCompare2);
            this.groupBox5.Controls.Add(this.btn_SetCompare2);
            this.groupBox5.Controls.Add(this.stat2_CompareVal);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Location = new System.Drawing.Point(9, 62);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(176, 41);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Compare Value";
            // 
            // btn_ClrCompare2
            // 
            this.btn_ClrCompare2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare2.Location = new System.Drawing.Point(130, 14);
            this.btn_ClrCompare2.Name = "btn_ClrCompare2";
            this.btn_ClrCompare2.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare2.TabIndex = 32;
            this.btn_ClrCompare2.Text = "Clr";
            this.btn_ClrCompare2.UseVisualStyleBackColor = true;
            this.btn_ClrCompare2.Click += new System.EventHandler(this.btn_ClrCompare2_Click);
            // 
            // btn_SetCompare2
            // 
            this.btn_SetCompare2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare2.Location = new System.Drawing.Point(88, 14);
            this.btn_SetCompare2.Name = "btn_SetCompare2";
            this.btn_SetCompare2.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare2.TabIndex = 31;
            this.btn_SetCompare2.Text = "Set";
            this.btn_SetCompare2.UseVisualStyleBackColor = true;
            this.btn_SetCompare2.Click += new System.EventHandler(this.btn_SetCompare2_Click);
            // 
            // stat2_CompareVal
            // 
            this.stat2_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat2_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat2_CompareVal.MaxLength = 2;
            this.stat2_CompareVal.Name = "stat2_CompareVal";
            this.stat2_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat2_CompareVal.TabIndex = 27;
            this.stat2_CompareVal.Text = "0";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "0x";
            // 
            // listStat2Reg
            // 
            this.listStat2Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat2Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat2Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat2Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat2_Blk,
            this.adcStat2_Offset,
            this.adcStat2_Status,
            this.adcStat2_Value});
            this.listStat2Reg.FullRowSelect = true;
            this.listStat2Reg.GridLines = true;
            this.listStat2Reg.Location = new System.Drawing.Point(9, 16);
            this.listStat2Reg.Name = "listStat2Reg";
            this.listStat2Reg.Scrollable = false;
            this.listStat2Reg.Size = new System.Drawing.Size(267, 43);
            this.listStat2Reg.TabIndex = 1;
            this.listStat2Reg.UseCompatibleStateImageBehavior = false;
            this.listStat2Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat2_Blk
            // 
            this.adcStat2_Blk.Text = "Blk";
            this.adcStat2_Blk.Width = 33;
            // 
            // adcStat2_Offset
            // 
            this.adcStat2_Offset.Text = "Offset";
            this.adcStat2_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat2_Offset.Width = 45;
            // 
            // adcStat2_Status
            // 
            this.adcStat2_Status.Text = "ADC_Stat2";
            this.adcStat2_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat2_Status.Width = 69;
            // 
            // adcStat2_Value
            // 
            this.adcStat2_Value.Text = "ADC_Value2";
            this.adcStat2_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat2_Value.Width = 115;
            // 
            // grpBoxStat6
            // 
            this.grpBoxStat6.Controls.Add(this.groupBox3);
            this.grpBoxStat6.Controls.Add(this.listStat6Reg);
            this.grpBoxStat6.Location = new System.Drawing.Point(294, 297);
            this.grpBoxStat6.Name = "grpBoxStat6";
            this.grpBoxStat6.Size = new System.Drawing.Size(280, 109);
            this.grpBoxStat6.TabIndex = 20;
            this.grpBoxStat6.TabStop = false;
            this.grpBoxStat6.Text = "DC Status 6";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_ClrCompare6);
            this.groupBox3.Controls.Add(this.btn_SetCompare6);
            this.groupBox3.Controls.Add(this.stat6_CompareVal);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(8, 63);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(175, 41);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Compare Value";
            // 
            // btn_ClrCompare6
            // 
            this.btn_ClrCompare6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare6.Location = new System.Drawing.Point(128, 14);
            this.btn_ClrCompare6.Name = "btn_ClrCompare6";
            this.btn_ClrCompare6.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare6.TabIndex = 32;
            this.btn_ClrCompare6.Text = "Clr";
            this.btn_ClrCompare6.UseVisualStyleBackColor = true;
            this.btn_ClrCompare6.Click += new System.EventHandler(this.btn_ClrCompare6_Click);
            // 
            // btn_SetCompare6
            // 
            this.btn_SetCompare6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare6.Location = new System.Drawing.Point(86, 14);
            this.btn_SetCompare6.Name = "btn_SetCompare6";
            this.btn_SetCompare6.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare6.TabIndex = 31;
            this.btn_SetCompare6.Text = "Set";
            this.btn_SetCompare6.UseVisualStyleBackColor = true;
            this.btn_SetCompare6.Click += new System.EventHandler(this.btn_SetCompare6_Click);
            // 
            // stat6_CompareVal
            // 
            this.stat6_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat6_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat6_CompareVal.MaxLength = 2;
            this.stat6_CompareVal.Name = "stat6_CompareVal";
            this.stat6_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat6_CompareVal.TabIndex = 27;
            this.stat6_CompareVal.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "0x";
            // 
            // listStat6Reg
            // 
            this.listStat6Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat6Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat6Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat6Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat6_Blk,
            this.adcStat6_Offset,
            this.adcStat6_Status,
            this.adcStat6__Value});
            this.listStat6Reg.FullRowSelect = true;
            this.listStat6Reg.GridLines = true;
            this.listStat6Reg.Location = new System.Drawing.Point(8, 17);
            this.listStat6Reg.Name = "listStat6Reg";
            this.listStat6Reg.Scrollable = false;
            this.listStat6Reg.Size = new System.Drawing.Size(266, 42);
            this.listStat6Reg.TabIndex = 1;
            this.listStat6Reg.UseCompatibleStateImageBehavior = false;
            this.listStat6Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat6_Blk
            // 
            this.adcStat6_Blk.Text = "Blk";
            this.adcStat6_Blk.Width = 32;
            // 
            // adcStat6_Offset
            // 
            this.adcStat6_Offset.Text = "Offset";
            this.adcStat6_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat6_Offset.Width = 45;
            // 
            // adcStat6_Status
            // 
            this.adcStat6_Status.Text = "ADC_Stat6";
            this.adcStat6_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat6_Status.Width = 68;
            // 
            // adcStat6__Value
            // 
            this.adcStat6__Value.Text = "ADC_Value6";
            this.adcStat6__Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat6__Value.Width = 118;
            // 
            // grpBoxStat1
            // 
            this.grpBoxStat1.Controls.Add(this.groupBox4);
            this.grpBoxStat1.Controls.Add(this.listStat1Reg);
            this.grpBoxStat1.Location = new System.Drawing.Point(3, 67);
            this.grpBoxStat1.Name = "grpBoxStat1";
            this.grpBoxStat1.Size = new System.Drawing.Size(283, 109);
            this.grpBoxStat1.TabIndex = 14;
            this.grpBoxStat1.TabStop = false;
            this.grpBoxStat1.Text = "DC Status 1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_ClrCompare1);
            this.groupBox4.Controls.Add(this.btn_SetCompare1);
            this.groupBox4.Controls.Add(this.stat1_CompareVal);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(11, 62);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(174, 41);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Compare Value";
            // 
            // btn_ClrCompare1
            // 
            this.btn_ClrCompare1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare1.Location = new System.Drawing.Point(130, 14);
            this.btn_ClrCompare1.Name = "btn_ClrCompare1";
            this.btn_ClrCompare1.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare1.TabIndex = 30;
            this.btn_ClrCompare1.Text = "Clr";
            this.btn_ClrCompare1.UseVisualStyleBackColor = true;
            this.btn_ClrCompare1.Click += new System.EventHandler(this.btn_ClrCompare1_Click);
            // 
            // btn_SetCompare1
            // 
            this.btn_SetCompare1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare1.Location = new System.Drawing.Point(88, 14);
            this.btn_SetCompare1.Name = "btn_SetCompare1";
            this.btn_SetCompare1.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare1.TabIndex = 29;
            this.btn_SetCompare1.Text = "Set";
            this.btn_SetCompare1.UseVisualStyleBackColor = true;
            this.btn_SetCompare1.Click += new System.EventHandler(this.btn_SetCompare1_Click);
            // 
            // stat1_CompareVal
            // 
            this.stat1_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat1_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat1_CompareVal.MaxLength = 2;
            this.stat1_CompareVal.Name = "stat1_CompareVal";
            this.stat1_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat1_CompareVal.TabIndex = 27;
            this.stat1_CompareVal.Text = "0";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "0x";
            // 
            // listStat1Reg
            // 
            this.listStat1Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat1Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat1Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat1Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat1_Blk,
            this.adcStat1_Offset,
            this.adcStat1_Status,
            this.adcStat1_Value});
            this.listStat1Reg.FullRowSelect = true;
            this.listStat1Reg.GridLines = true;
            this.listStat1Reg.Location = new System.Drawing.Point(9, 16);
            this.listStat1Reg.Name = "listStat1Reg";
            this.listStat1Reg.Scrollable = false;
            this.listStat1Reg.Size = new System.Drawing.Size(266, 43);
            this.listStat1Reg.TabIndex = 1;
            this.listStat1Reg.UseCompatibleStateImageBehavior = false;
            this.listStat1Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat1_Blk
            // 
            this.adcStat1_Blk.Text = "Blk";
            this.adcStat1_Blk.Width = 32;
            // 
            // adcStat1_Offset
            // 
            this.adcStat1_Offset.Text = "Offset";
            this.adcStat1_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat1_Offset.Width = 45;
            // 
            // adcStat1_Status
            // 
            this.adcStat1_Status.Text = "ADC_Stat1";
            this.adcStat1_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat1_Status.Width = 69;
            // 
            // adcStat1_Value
            // 
            this.adcStat1_Value.Text = "ADC_Value1";
            this.adcStat1_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat1_Value.Width = 116;
            // 
            // grpBoxStat5
            // 
            this.grpBoxStat5.Controls.Add(this.groupBox1);
            this.grpBoxStat5.Controls.Add(this.listStat5Reg);
            this.grpBoxStat5.Location = new System.Drawing.Point(5, 297);
            this.grpBoxStat5.Name = "grpBoxStat5";
            this.grpBoxStat5.Size = new System.Drawing.Size(279, 109);
            this.grpBoxStat5.TabIndex = 19;
            this.grpBoxStat5.TabStop = false;
            this.grpBoxStat5.Text = "DC Status 5";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_ClrCompare5);
            this.groupBox1.Controls.Add(this.btn_SetCompare5);
            this.groupBox1.Controls.Add(this.stat5_CompareVal);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(9, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(174, 41);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Compare Value";
            // 
            // btn_ClrCompare5
            // 
            this.btn_ClrCompare5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ClrCompare5.Location = new System.Drawing.Point(130, 14);
            this.btn_ClrCompare5.Name = "btn_ClrCompare5";
            this.btn_ClrCompare5.Size = new System.Drawing.Size(36, 23);
            this.btn_ClrCompare5.TabIndex = 32;
            this.btn_ClrCompare5.Text = "Clr";
            this.btn_ClrCompare5.UseVisualStyleBackColor = true;
            this.btn_ClrCompare5.Click += new System.EventHandler(this.btn_ClrCompare5_Click);
            // 
            // btn_SetCompare5
            // 
            this.btn_SetCompare5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetCompare5.Location = new System.Drawing.Point(88, 14);
            this.btn_SetCompare5.Name = "btn_SetCompare5";
            this.btn_SetCompare5.Size = new System.Drawing.Size(36, 23);
            this.btn_SetCompare5.TabIndex = 31;
            this.btn_SetCompare5.Text = "Set";
            this.btn_SetCompare5.UseVisualStyleBackColor = true;
            this.btn_SetCompare5.Click += new System.EventHandler(this.btn_SetCompare5_Click);
            // 
            // stat5_CompareVal
            // 
            this.stat5_CompareVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stat5_CompareVal.Location = new System.Drawing.Point(29, 17);
            this.stat5_CompareVal.MaxLength = 2;
            this.stat5_CompareVal.Name = "stat5_CompareVal";
            this.stat5_CompareVal.Size = new System.Drawing.Size(53, 20);
            this.stat5_CompareVal.TabIndex = 27;
            this.stat5_CompareVal.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "0x";
            // 
            // listStat5Reg
            // 
            this.listStat5Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat5Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat5Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat5Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adcStat5_Blk,
            this.adcStat5_Offset,
            this.adcStat5_Status,
            this.adcStat5_ErrCnt});
            this.listStat5Reg.FullRowSelect = true;
            this.listStat5Reg.GridLines = true;
            this.listStat5Reg.Location = new System.Drawing.Point(10, 16);
            this.listStat5Reg.Name = "listStat5Reg";
            this.listStat5Reg.Scrollable = false;
            this.listStat5Reg.Size = new System.Drawing.Size(263, 42);
            this.listStat5Reg.TabIndex = 1;
            this.listStat5Reg.UseCompatibleStateImageBehavior = false;
            this.listStat5Reg.View = System.Windows.Forms.View.Details;
            // 
            // adcStat5_Blk
            // 
            this.adcStat5_Blk.Text = "Blk";
            this.adcStat5_Blk.Width = 32;
            // 
            // adcStat5_Offset
            // 
            this.adcStat5_Offset.Text = "Offset";
            this.adcStat5_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat5_Offset.Width = 45;
            // 
            // adcStat5_Status
            // 
            this.adcStat5_Status.Text = "ADC_Stat5";
            this.adcStat5_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat5_Status.Width = 69;
            // 
            // adcStat5_ErrCnt
            // 
            this.adcStat5_ErrCnt.Text = "ADC_Value5";
            this.adcStat5_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adcStat5_ErrCnt.Width = 113;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_DCIdentify);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.DC_TestSel);
            this.groupBox2.Controls.Add(this.btn_DCstart);
            this.groupBox2.Location = new System.Drawing.Point(3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(202, 57);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select";
            // 
            // btn_DCIdentify
            // 
            this.btn_DCIdentify.Location = new System.Drawing.Point(128, 19);
            this.btn_DCIdentify.Name = "btn_DCIdentify";
            this.btn_DCIdentify.Size = new System.Drawing.Size(49, 22);
            this.btn_DCIdentify.TabIndex = 8;
            this.btn_DCIdentify.Text = "Identify";
            this.btn_DCIdentify.UseVisualStyleBackColor = true;
            this.btn_DCIdentify.Click += new System.EventHandler(this.btn_DCIdentify_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "0x";
            // 
            // DC_TestSel
            // 
            this.DC_TestSel.Location = new System.Drawing.Point(26, 19);
            this.DC_TestSel.MaxLength = 5;
            this.DC_TestSel.Name = "DC_TestSel";
            this.DC_TestSel.Size = new System.Drawing.Size(25, 20);
            this.DC_TestSel.TabIndex = 6;
            this.DC_TestSel.Text = "00";
            // 
            // btn_DCstart
            // 
            this.btn_DCstart.Location = new System.Drawing.Point(64, 19);
            this.btn_DCstart.Name = "btn_DCstart";
            this.btn_DCstart.Size = new System.Drawing.Size(49, 22);
            this.btn_DCstart.TabIndex = 0;
            this.btn_DCstart.Text = "Start";
            this.btn_DCstart.UseVisualStyleBackColor = true;
            this.btn_DCstart.Click += new System.EventHandler(this.btn_DCstart_Click);
            // 
            // FrmDcTstReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 561);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpBoxStat8);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grpBoxStat4);
            this.Controls.Add(this.grpBoxStat7);
            this.Controls.Add(this.grpBoxStat3);
            this.Controls.Add(this.grpBoxStat2);
            this.Controls.Add(this.grpBoxStat6);
            this.Controls.Add(this.grpBoxStat1);
            this.Controls.Add(this.grpBoxStat5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDcTstReg";
            this.Load += new System.EventHandler(this.FrmDcTstReg_Load);
            this.grpBoxStat8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grpBoxStat4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpBoxStat7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.grpBoxStat3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.grpBoxStat2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpBoxStat6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpBoxStat1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpBoxStat5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
