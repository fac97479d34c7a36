/*
 * Reads and writes an FPGA's transceiver reconfiguration registers through the CHTO object and
 * shows them in this window; each register is addressed as a block number plus an even offset.
 * Every hardware access goes through the private Read and Write methods. Both take their address
 * from the shared fields _blkNum and _regOffset, so each caller sets both just before the call,
 * and any later call may have moved them. Block 14 holds the control words, blocks 12 and 13 the
 * status words, and block 19 the configuration port; ushort fields cache these words, and most
 * updaters change one bit field in a cache and write the whole word back. A read or write cycle is
 * started by setting bit 0 or 1 of the control register, then polling the status register while a
 * thread-pool timer counts _waitCnt down. While _doEvents is false the control handlers write
 * nothing, so InitializeControls and UpdateRegisterView can load controls from the caches without
 * echoing the values to the hardware.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalleNo;
using System.Threading;

namespace HTO
{
    /// <summary>
    /// Besides the designer controls, the instance holds the register caches, the current
    /// block/offset pair used by Read and Write, and the polling state shared with the timer
    /// callback.
    /// </summary>
    public class FrmCtrlFpga : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls from here down to HS_statusMDne are created and laid out in
        /// InitializeComponent; the handlers and view methods reach them by these field names.
        /// </summary>
        private Label dataLbl;
        private Label OffsetLbl;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private Button btnRegWrite;
        private Button btnRegRead;
        private TextBox txtRegData;
        private TextBox regTxtBox;
        private Label BlockLbl;
        private Label label6;
        private GroupBox groupBox2;
        private GroupBox groupBox11;
        private GroupBox groupBox7;
        private ComboBox RxDCgain;
        private GroupBox groupBox9;
        private Label label7;
        private NumericUpDown RxEqualitation;
        private GroupBox groupBox10;
        private GroupBox groupBox12;
        private Label label10;
        private Label label9;
        private Label label8;
        private Button PllSelEnBtn;
        private RadioButton PllSecondary;
        private RadioButton PllPrimary;
        private Button ResetAddrBtn;
        private Button ResetLogicBtn;
        private GroupBox groupBox5;
        private ComboBox ModeSelect;
        private GroupBox groupBox4;
        private GroupBox groupBox13;

        private NumericUpDown XcvrChSel;
        private GroupBox ClkDivisor;
        private ComboBox ClockDivisor;
        private GroupBox groupBox8;
        private Label label5;
        private NumericUpDown preemphTap2;
        private Label label4;
        private NumericUpDown preemphTap1;
        private Label label3;
        private NumericUpDown preemphTap0;
        private GroupBox groupBox6;
        private ComboBox VoltOffsetDiff;
        private Label label11;
        private TextBox txScvrLoopBkEn;
        private GroupBox groupBox15;
        private Label label14;
        private TextBox rxLockToData;
        private GroupBox groupBox14;
        private Label label13;
        private TextBox RxPLLlock;
        private GroupBox groupBox3;
        private Label label12;
        private TextBox RxFreqLock;
        private GroupBox groupBox16;
        private Label label15;
        private TextBox rxLockToRefClk;
        private GroupBox groupBox17;
        private GroupBox groupBox20;
        private Label label18;
        private TextBox TxDigitalRst;
        private GroupBox groupBox18;
        private Label label16;
        private TextBox RxAnalogRst;
        private GroupBox groupBox19;
        private Label label17;
        private TextBox RxDigitalRst;
        private GroupBox groupBox22;
        private Label label20;
        private TextBox RxBistDone;
        private GroupBox groupBox21;
        private Label label19;
        private TextBox RxBistError;
        private NumericUpDown regOffset;
        private GroupBox groupBox24;
        private Button btnLoadMIF;
        private GroupBox groupBox25;
        private GroupBox groupBox26;
        private Label label23;
        private TextBox LbkBistErrCnt0;
        private Label label22;
        private TextBox LbkBistErrCnt1;
        private Label label30;
        private Label label31;
        private Label label32;
        private TextBox LbkBistErrCnt6;
        private Label label33;
        private TextBox LbkBistErrCnt7;
        private Label label34;
        private Label label35;
        private Label label36;
        private TextBox LbkBistErrCnt4;
        private Label label37;
        private TextBox LbkBistErrCnt5;
        private Label label26;
        private Label label27;
        private Label label28;
        private TextBox LbkBistErrCnt2;
        private Label label29;
        private TextBox LbkBistErrCnt3;
        private Label label25;
        private Label label24;
        private GroupBox groupBox27;
        private Label label38;
        private TextBox PLL_lockL;
        private TextBox PLL_lockLA;
        private Label label39;
        private GroupBox groupBox28;
        private Button btn_SelPD;
        private Button btnIdentify;
        private Button btnMasterWr;
        private Button btntxScvrLoopBkSel;
        private Button btnMasterRd;
        private NumericUpDown regBlock;
        private Button btnRxAnalogRst;
        private Button btnRxDigRst;
        private Button btnTxDigitalRst;
        private ListView listStatReg;
        private ColumnHeader HS_statusRdDn;
        private ColumnHeader HS_statusErr;
        private ColumnHeader HS_statusBsy;
        private ColumnHeader HS_statusWrDn;
        private Button btnErrRst;
        private NumericUpDown PllAlternatePD;
        private NumericUpDown PllPrimaryPD;
        private NumericUpDown TxScvrGroupPD;
        private CheckBox Check_CkSL;
        private Button btn_LckToRefClk;
        private Button btn_LckToData;
        private Button btn_Clr;
        private ColumnHeader HS_statusMDne;
        /// <summary>
        /// Button that opened this window. View disables it and Dispose enables it again.
        /// </summary>
        private Button _btnView = null;
        /// <summary>
        /// Every register access, the run timer, the resource strings and the progress indicator go
        /// through this object. Only the constructor assigns it.
        /// </summary>
        private CHTO _hto = null;
        /// <summary>
        /// Set by btnLoadMIF_Click and handed to _hto.ParseConfig by ParseMIF; the file dialog is
        /// seeded with it once it is non-empty.
        /// </summary>
        private string _mifFile = "";
        /// <summary>
        /// Order matches SetMode and the mode switch in InitializeControls. Index n in this list is
        /// mode code 0,3,4,5,6,7 in turn.
        /// </summary>
        private string[] ModeItems = {"PMA Controls", "TX Data Rate Divison", "CMU PLL", "Channel+CMU PLL","Channel+TX PLL", "Central Ctrl Unit"};
        /// <summary>
        /// The list index, not the text, is written to the 3-bit VOD field (bits 2:0). Eight
        /// entries fill all values 0..7.
        /// </summary>
        private string[] VodItems = { "200", "400", "600", "700", "800","900","1000","1200" };
        /// <summary>
        /// The list index, not the text, goes to the DC gain field (bits 2:0 of the RX control
        /// register).
        /// </summary>
        private string[] GainItems = { "0", "3", "6", "9", "12" };
        /// <summary>
        /// The list index is written to bits 9:8 of the clock/VOD register, so "4" is sent as 2.
        /// </summary>
        private string[] ClkDivItems = { "1", "2" ,"4"};
        /// <summary>
        /// Gate for the control event handlers. While false, changing a control only updates the
        /// view and writes nothing to the hardware.
        /// </summary>
        private bool _doEvents = false;
        private const byte _MAX_ROM_ADDR = 0x7F;   // Max 7 address lines and
        private const byte _MAX_DISPLAY_ADDR = 0x80;  // 8 data lines on ram data port bus
        /// <summary>
        /// Bit 2 of the operation status register, the flag shown in the Err column. ResetError
        /// writes it as the whole word, so every other bit goes out as 0.
        /// </summary>
        private const uint _RESET_ERR = 0x04;
        /// <summary>
        /// Offset half of the current register address. Read and Write use it together with
        /// _blkNum, so it must be set after any call that may move it and before the access.
        /// </summary>
        private byte _regOffset = 0;
        /// <summary>
        /// Block 14 is the control block. Block 12 is the base status block and 13 the extended
        /// status block.
        /// </summary>
        private byte _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
        private uint[] _RespPacket = new uint[8];
        /// <summary>
        /// Set by SetMode and by the mode switch in InitializeControls, and exposed through
        /// ModeSelectVal.
        /// </summary>
        private MODE_SELECT _modeSel = MODE_SELECT.PMA_CONTROLS;
        /// <summary>
        /// Last value read from the operation status register by InitializeControls, WaitDone,
        /// WaitForMDne or ResetError. UpdateOpStatusView draws from this cache and never reads the
        /// hardware itself.
        /// </summary>
        private ushort _ctrlOpCompleteReg = 0;
        /// <summary>
        /// Cache of the control word at block 14 offset 2: bits 1:0 request a cycle, bits 4:2 hold
        /// the mode code, 10:8 the channel, 11 and 12 the PLL selection, and 13 ClkSL. Most
        /// updaters change one field here, then write the whole word.
        /// </summary>
        private ushort _ctrlRDWRregister = 0;
        /// <summary>
        /// Block 14 offset 4 word with the VOD index in bits 2:0 and the divisor index in bits 9:8.
        /// It starts at 0 and is only changed by ClockDivisorChange and VoltOffsetDiffChange, never
        /// loaded from the hardware.
        /// </summary>
        private ushort _ctrlClkVodReg = 0;
        /// <summary>
        /// Block 14 offset 6 word: tap 0 in bits 4:0, tap 1 in 9:5, tap 2 in 14:10. It starts at 0
        /// and only the three PreEmph updaters change it.
        /// </summary>
        private ushort _ctrlPreEmphTapsReg = 0;
        /// <summary>
        /// Block 14 offset 8 word: DC gain index in bits 2:0 and equalization in bits 11:8. It
        /// starts at 0 and only the two RX updaters change it.
        /// </summary>
        private ushort _ctrlRxEqDCGainReg = 0;
        /// <summary>
        /// Status caches mirror block 12 offsets 0..14 and block 13 offsets 0..10. GetRegisterStats
        /// loads them and UpdateRegisterView draws them. The loopback, lock and digital reset
        /// caches also serve as the base word when those registers are written.
        /// </summary>
        private ushort _statClkVodReg = 0;
        private ushort _statPreEmphTapsReg = 0;
        private ushort _statRxEqDCGainReg = 0;
        private ushort _statPllLockedReg = 0;
        private ushort _statRxLockFreqPllReg = 0;
        private ushort _statRxLockDataRefClkReg = 0;
        private ushort _statLoopBkPwrDwnReg = 0;
        private ushort _statTxRxDigRstReg = 0;
        private ushort _statRxAnalogRstReg = 0;
        private ushort _statBistErrDnReg = 0;
        private ushort _statBistCnt01Reg = 0;
        private ushort _statBistCnt23Reg = 0;
        private ushort _statBistCnt45Reg = 0;
        private ushort _statBistCnt67Reg = 0;
        // Operation status and Control bit masks. RD and WR are written to bits [1:0] of the
        // read/write control register to start a transfer; WaitDone then polls for the done bit.
        private const byte TRANSCVR_CTRL_RD = 1;
        private const byte TRANSCVR_CTRL_WR = 2;
        private const byte TRANSCVR_CTRL_BASE_BLK_NUM = 14;
        private const byte TRANSCVR_STATUS_BASE_BLK_NUM = 12;
        private const byte TRANSCVR_STATUS_EXT_BLK_NUM = 13;
        /// <summary>
        /// Offsets within each block are even; the GetRegisterStats loops step them by 2.
        /// </summary>
        private const byte TRANSCVR_CTRL_STATUS_REG = 0;
        private const byte TRANSCVR_CTRL_RDWR_REG = 2;
        private const byte TRANSCVR_CTRL_CLK_VOD_REG = 4;
        private const byte TRANSCVR_CTRL_TXPRETAPS_REG = 6;
        private const byte TRANSCVR_CTRL_RX_REG = 8;
        private const byte TRANSCVR_CTRL_MIF_REG = 10;
        private const byte TRANSCVR_CTRL_PRBS_REG = 14;
        /// <summary>
        /// Offsets within status block 12.
        /// </summary>
        private const byte TRANSCVR_STAT_CLKVOD_REG = 0;
        private const byte TRANSCVR_STAT_TXPRETAPS_REG = 2;
        private const byte TRANSCVR_STAT_RX_REG = 4;
        private const byte TRANSCVR_STAT_PLL_LCKD_REG = 6;
        private const byte TRANSCVR_STAT_RXLCK_FREQPLL_REG = 8;
        private const byte TRANSCVR_STAT_RXLCK_DATACLK_REG = 10;
        private const byte TRANSCVR_STAT_LOOPBK_PWRDWN_REG = 12;
        private const byte TRANSCVR_STAT_TXRX_DIGRST_REG = 14;
        /// <summary>
        /// Offsets within extended status block 13; they restart at 0 because block 13 has its own
        /// offset range.
        /// </summary>
        private const byte TRANSCVR_STAT_RX_ANLRST_REG = 0;
        private const byte TRANSCVR_STAT_BIST_ERRDN_REG = 2;
        private const byte TRANSCVR_STAT_BISTCNT01_REG = 4;
        private const byte TRANSCVR_STAT_BISTCNT23_REG = 6;
        private const byte TRANSCVR_STAT_BISTCNT45_REG = 8;
        private const byte TRANSCVR_STAT_BISTCNT67_REG = 10;
        /// <summary>
        /// Block of the configuration port used by the page-write, ROM reset and image swap
        /// methods. Its control register at offset 0 carries both the request bits and the status
        /// bits listed below.
        /// </summary>
        private const byte CONFIG_PORT_BLK = 19;
        private const byte CONFIG_PORT_CTRL_REG = 0;
        private const byte CONFIG_PORT_PAGE_REG = 2;
        /// <summary>
        /// Bit masks for the configuration port control register. PAGE_WRITE, RESET_CONFIG and
        /// REMOTE_CFG_UPDATE are written alone as requests; PAGE_WRITE_COMPLETE, PAGE_CFG_ROM_BSY,
        /// REMOTE_CFG_COMPLETE and the error bits are tested after reads.
        /// </summary>
        private const ushort RELOAD_FACTORY = 2;
        private const ushort CONFIG_CRC_ERR = 4;
        private const ushort CONFIG_NSTAT_ERR = 8;
        private const ushort CONFIG_CORE_STAT = 16;
        private const ushort NCONFIG_ASSERT = 32;
        private const ushort WD_ASSERT = 64;
        public const ushort CONFIG_POF_ERR = 128;
        private const ushort REMOTE_CFG_BSY = 256;
        private const ushort PAGE_CFG_ROM_BSY = 512;
        private const ushort REMOTE_CFG_COMPLETE = 1024;
        private const ushort PAGE_WRITE_COMPLETE = 2048;
        private const ushort RESET_CONFIG = 4096;
        private const ushort REMOTE_CFG_UPDATE = 8192;
        private const ushort PAGE_WRT_RESET = 16384;
        private const ushort PAGE_WRITE = 32768;
        /// <summary>
        /// Passed as the wr argument of ReConfigControl by the master read and write buttons.
        /// </summary>
        private const bool READ = false;
        private const bool WRITE = true;
        /// <summary>
        /// These hold the same array references as VodItems and GainItems, set in the constructor,
        /// and are what VDiffItems and DcGainItems return.
        /// </summary>
        private string[] _VodItems;
        private string[] _DcGainItems;
        /// <summary>
        /// These serve both as millisecond periods and as tick counts; WAIT_10MS is the timer
        /// period in WaitDone and WaitForMDne, and WAIT_100MS the starting _hto.Duration in
        /// CompletePageWrite.
        /// </summary>
        private const int WAIT_1MS = 1;
        private const int WAIT_5MS = 5;
        private const int WAIT_10MS = 10;
        private const int WAIT_50MS = 50;
        private const int WAIT_100MS = 100;
        /// <summary>
        /// Runs on a thread-pool thread. It counts _waitCnt down while WaitDone or WaitForMDne
        /// polls on the UI thread.
        /// </summary>
        public System.Threading.Timer WaitTimer = null;
        /// <summary>
        /// Counted down by TimerEventProcessor; WaitDone and WaitForMDne stop polling when it
        /// reaches 0.
        /// </summary>
        public long _waitCnt = 0;
        /// <summary>
        /// Result of the last WaitDone or WaitForMDne poll; Completion exposes it.
        /// </summary>
        private bool _doneBit = false;
        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer leaves the form disabled. View enables it once the controls have been
        /// filled from the hardware.
        /// </summary>
        public FrmCtrlFpga(CHTO theHto)
        {
            // The controls must exist before the title is set or anything else touches them.
            InitializeComponent();
            // Set the window title
            this.Text = "XSVR Register Control";
            _hto = theHto;
            // The item properties return these same arrays, so callers see the lists used to fill
            // the combo boxes.
            _VodItems = VodItems;
            _DcGainItems = GainItems;
        }

        public void UpdateIdentifier()
        {
            // Replaces the title set in the constructor, with the instrument identifier in front.
            this.Text = _hto.Identifier + " XSVR Register Control";
        }
        /// <summary>
        /// Selects the channel, starts a hardware read cycle, then loads the mode and status views
        /// from the registers. Nothing is shown unless the window has been opened with View.
        /// </summary>
        public void Status(int chan)
        {
            // A failed channel select skips the read cycle and the view update, so the controls
            // keep their old values.
            if (SelectChannel(chan))
            {
                // false requests a read cycle and waits for read done before the caches are
                // reloaded.
                if (ReConfigControl(false))
                {
                    if (_btnView != null)
                    {
                        int modeItemSelect = 0;
                        UpdateOpStatusView();
                         // Strip off the write bit (bit[1] and down shift the 
                        // mode select bits by 2
                        modeItemSelect = (_ctrlRDWRregister & 0x3C) >> 2;
                        // Control mode in register bits [5:2] are Mode Select.
                        // As described in the Altera Documents for 10GBase-KR
                        // Mode(5) = mode select bits(5)               
                        // Mode(4) = mode select bits(4)                    
                        // Mode(3) = (mode select bits(3)) - 2                 
                        // Mode(2) = (mode select bits(2)) - 2 
                        modeItemSelect = (modeItemSelect > 0) ? modeItemSelect - 2 : modeItemSelect;
                        // Example: a raw word 0x0214 has (0x14 >> 2) = 5, minus 2 gives index 3,
                        // Channel+CMU PLL. _doEvents is already true here, so if the index
                        // changes, ModeSelect_SelectedIndexChanged also writes the mode back
                        // through SelectMode.
                        ModeSelect.SelectedIndex = modeItemSelect;
                        // Called only to update _modeSel; the mode bits it returns are discarded.
                        SetMode(modeItemSelect);
                        // The caches must be loaded before UpdateRegisterView draws them.
                        GetRegisterStats();
                        UpdateRegisterView();
                    }
                }
            }
        }

        /// <summary>
        /// Must run before the event handlers are allowed to write, because InitializeControls sets
        /// control values that would otherwise echo back to the hardware.
        /// </summary>
        public void View(bool open, Button btnView)
        {
            _btnView = btnView;
            // With open true the caller's button is disabled until Dispose enables it again.
            _btnView.Enabled = !open;
            InitializeControls();
            // UpdateRegisterView inside InitializeControls already sets this to true when it
            // completes; this line also covers the path where the first status read fails and
            // UpdateRegisterView never runs.
            _doEvents = true;
            // The designer creates the form disabled, so nothing can be clicked until this point.
            this.Enabled = true;
        }

        /// <summary>
        /// Reads block 1 directly through _hto.RdReg, leaving _blkNum and _regOffset untouched.
        /// </summary>
        public bool FirmwareRevision(out uint fwRev)
        {
            fwRev = 0;
            // Block 1, offset 4 holds the firmware revision word.
            return _hto.RdReg(1, 4, out fwRev);

        }
        // Master Write Button Click Event
        public void MasterWrite()
        {
            // SetRegisterMasks already runs a write cycle and, on success, a stats refresh, so
            // this reads the status caches a second time. The controls are not redrawn here; only
            // the caches and the status list change.
            SetRegisterMasks();
            UpdateOpStatusView();
            GetRegisterStats();
        }

        // Master Read Button Click Event
        public void MasterRead()
        {
            // The read cycle result is ignored; the caches are reloaded whether or not read done
            // was seen.
            ReConfigControl(false);
            GetRegisterStats();
        }

        /// <summary>
        /// Pulses the RX digital reset for the channels in the low byte. The first write sends the
        /// channel mask alone. The second restores the cached high byte with the low byte cleared.
        /// Example: channels 0x05, cache 0x3200 writes 0x0005, then 0x3200.
        /// </summary>
        public bool RxDigitalReset(uint channels)
        {
            bool retVal = false;
            // Block 12 offset 14 is written even though it lies in the status block; the digital
            // reset pulses and PrbsRegister all use this word.
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_TXRX_DIGRST_REG;
            _statTxRxDigRstReg &= 0xFF00;
            _statTxRxDigRstReg |= (ushort)channels;
            // The raw channels value is sent rather than the cache, so the TX byte is 0 during the
            // pulse.
            retVal = Write(channels);
            _statTxRxDigRstReg &= 0xFF00;
            // The release write is skipped for mask 0, since nothing was asserted.
            if(retVal && channels != 0 )
                retVal = Write(_statTxRxDigRstReg);
            return retVal;
        }

        /// <summary>
        /// Same pulse as RxDigitalReset, but for TX in the high byte. Example: channels 0x03 writes
        /// 0x0300, then the cached low byte alone.
        /// </summary>
        public bool TxDigitalReset(uint channels)
        {
            uint txChannels = channels;
            bool retVal = false;

            // The mask moves to bits 15:8; only the (ushort) cast below drops any bits that land
            // above bit 15.
            txChannels <<= 8;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_TXRX_DIGRST_REG;
            _statTxRxDigRstReg &= 0x00FF;
            _statTxRxDigRstReg |= (ushort)txChannels;
            retVal = Write(txChannels);
            _statTxRxDigRstReg &= 0x00FF;

            // channels is still the unshifted mask here, so mask 0 skips the release write just as
            // in RxDigitalReset.
            if (retVal && channels != 0)
                retVal = Write(_statTxRxDigRstReg);
            return retVal;
        }

        /// <summary>
        /// Read-modify-write on the same register as the digital resets. The high byte is kept and
        /// the low byte is replaced by the bottom 8 bits of prbs.
        /// </summary>
        public bool PrbsRegister(uint prbs)
        {
            bool retVal = false;
            uint regDat = 0;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_TXRX_DIGRST_REG;
            // This reads the live register rather than the cache, and _statTxRxDigRstReg is not
            // updated afterwards, so the cache keeps the old low byte until GetRegisterStats runs.
            retVal = Read(out regDat);
            if(retVal)
            {
                regDat &= 0xFF00;
                // Example: prbs 0x1A5 keeps 0xA5; with 0x3200 read back, the write is 0x32A5.
                prbs = prbs & 0x00FF;
                regDat |= prbs;
                retVal = Write(regDat);
            }
            return retVal;
        }

        /// <summary>
        /// Only the low 8 channel bits are sent, to block 13 offset 0. It is a single write with no
        /// release write.
        /// </summary>
        public bool RxAnalogReset(uint channels)
        {
            _blkNum = TRANSCVR_STATUS_EXT_BLK_NUM;
            _regOffset = TRANSCVR_STAT_RX_ANLRST_REG;
            // _statRxAnalogRstReg is not changed here, so a redraw from the cache shows the old
            // value until GetRegisterStats runs.
            return Write(channels & 0x00FF);
        }

        /// <summary>
        /// Writes bit 2 (error status) of the operation status register, then reads back the
        /// register so the status view shows the result.
        /// </summary>
        public bool ResetError()
        {
            bool retVal = false;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_STATUS_REG;
            retVal = Write(_RESET_ERR);

            if (retVal)
            {
                uint rdData = 0;
                // Only the offset is set again; the block is still 14 from above because Write
                // does not change it.
                _regOffset = TRANSCVR_CTRL_STATUS_REG;
                if (Read(out rdData))
                    _ctrlOpCompleteReg = (ushort)rdData;
            }
            return retVal;
        }

        /// <summary>
        /// Keeps the channel bits 10:8 and bit 12 from the cached control word. Clears the old mode
        /// bits and the RD/WR request bits, then ORs in the new mode.
        /// </summary>
        public bool  SelectMode(int val)
        {
            // Bits 0 and 1 are cleared here, so this write itself never starts a read or write
            // cycle.
            _ctrlRDWRregister &= 0x1700;
            // Example: index 3 gives 0x14; with channel 2 cached (0x0200) the write is 0x0214.
            _ctrlRDWRregister |= SetMode(val);
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            // The cache is updated before the write and stays updated even if the write fails.
            return Write(_ctrlRDWRregister);
          
        }

        public bool XcvrChSelChange(int value)
        {
            // The value comes from the channel spinner, which the designer limits to 0..7.
            return SelectChannel(value);
        }

        /// <summary>
        /// value is the divisor list index. It is placed in bits 9:8 and the VOD bits 2:0 are kept.
        /// Example: index 2 with VOD 5 gives 0x0205.
        /// </summary>
        public bool ClockDivisorChange(int value)
        {
            // value is the combo index 0..2 and is not masked, so it must stay within 0..3 to
            // remain in bits 9:8.
            ushort clkdiv = (ushort)value;
            clkdiv <<= 8;
            _ctrlClkVodReg &= 0x0007;
            _ctrlClkVodReg |= clkdiv;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_CLK_VOD_REG;
            return Write(_ctrlClkVodReg);

        }

        /// <summary>
        /// Bit 13 carries the ClkSL checkbox. The mask also clears the RD/WR request bits 1:0, so
        /// toggling it does not start a transfer.
        /// </summary>
        public bool UpdateCkSLBit(bool set)
        {
            // 0x1FFC keeps bits 12:2, so bits 15:13 and 1:0 are cleared before bit 13 is set
            // again. Example: cache 0x0214 with set writes 0x2214; with clear it writes 0x0214.
            _ctrlRDWRregister &= 0x1FFC;
            _ctrlRDWRregister |= (ushort)((set) ? 0x2000 : 0x0000);
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            return Write(_ctrlRDWRregister);

        }

        /// <summary>
        /// True when either of bits 1:0 of the PLL locked status is set.
        /// </summary>
        public bool  PLLlocked()
        {
            uint rdData = 0;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_PLL_LCKD_REG;
            if (Read(out rdData))
            {
                // UpdateRegisterView shows these same bits 1:0 in the PLL_lockLA box.
                return ((rdData & 0x03) != 0);
            }
            else
                return false;
        }

        /// <summary>
        /// True when either of bits 3:2 of the PLL locked status is set.
        /// </summary>
        public bool AltPLLlocked()
        {
            uint rdData = 0;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_PLL_LCKD_REG;
            if (Read(out rdData))
            {
                // UpdateRegisterView shows these same bits 3:2 in the PLL_lockL box.
                return ((rdData & 0x0C) != 0);
            }
            else
                return false;
        }

        /// <summary>
        /// Low byte of the RX lock/frequency register. Returns 0 if the read fails, which cannot be
        /// told apart from "nothing locked".
        /// </summary>
        public byte FreqLockReg()
        {
            uint value = 0;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_RXLCK_FREQPLL_REG;
            if (Read(out value))
            {
                // UpdateRegisterView shows this low byte in the RxPLLlock box and the high byte in
                // RxFreqLock.
                return (byte)(value & 0xFF);
            }
            else
                return 0;
        }

        /// <summary>
        /// High byte of the same register that FreqLockReg reads.
        /// </summary>
        public byte HeaderLockReg()
        {
            uint value = 0;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_RXLCK_FREQPLL_REG;
            if (Read(out value))
            {
                // Example: a register value of 0x3C05 returns 0x3C.
                return (byte)((value & 0xFF00) >> 8);
            }
            else
                return 0;
        }

        /// <summary>
        /// On set it writes 0x3 &lt;&lt; 4 = 0x30, the transceiver group field 5:4. On clear it
        /// writes 0. The cached loopback high byte goes with it.
        /// </summary>
        public bool GXBpowerDown(bool setBits)
        {
            uint value = (uint)((setBits) ? 0x3 : 0x0);
            if (setBits)
                value <<= 4;
            // Bits 7:0 are all replaced, so this write also sets the two PLL power-down fields
            // (bits 3:0) to 0; the three power-down methods do not combine their fields.
            _statLoopBkPwrDwnReg &= 0xFF00;
            _statLoopBkPwrDwnReg |= (ushort)value;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_LOOPBK_PWRDWN_REG;
            // The cache is changed before the write, so after a failed write it holds a value the
            // hardware never received.
            return Write(_statLoopBkPwrDwnReg);
        }

        /// <summary>
        /// On set it writes 0x3 &lt;&lt; 2 = 0x0C, the primary PLL field 3:2. On clear it writes 0.
        /// This follows the same pattern as GXBpowerDown.
        /// </summary>
        public bool PLLpowerDown(bool setBits)
        {
            uint value = (uint)((setBits) ? 0x3 : 0x0);
            if (setBits)
                value <<= 2;
            _statLoopBkPwrDwnReg &= 0xFF00;
            _statLoopBkPwrDwnReg |= (ushort)value;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_LOOPBK_PWRDWN_REG;
            return Write(_statLoopBkPwrDwnReg);
        }

        /// <summary>
        /// Bits 1:0 are not shifted. On set it writes 0x0003 with the cached loopback high byte.
        /// </summary>
        public bool AltPLLpowerDown(bool setBits)
        {
            uint value = (uint)((setBits) ? 0x3 : 0x0);
            // Example: cache 0x0F3C with set writes 0x0F03, and the primary and group fields drop
            // to 0.
            _statLoopBkPwrDwnReg &= 0xFF00;
            _statLoopBkPwrDwnReg |= (ushort)value;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_LOOPBK_PWRDWN_REG;
            return Write(_statLoopBkPwrDwnReg);
        }

        /// <summary>
        /// Text is one or two hex digits. Convert.ToUInt16 throws on any other text, and the click
        /// handler reports it.
        /// </summary>
        private void RxLockToRefClkUpdate()
        {
            // If the text field is empty the the update is not
            // read the HTO or send to the HSIT; so return garbage
            // data.
            if (rxLockToRefClk.Text != ""
                && !rxLockToRefClk.Text.Contains(" "))
            {
                uint refClkMask = 0;
                // RxLockToRefClock leaves the address at block 12 offset 10, and the Read below
                // reads back from there without setting it. The write result itself is ignored;
                // the box shows whatever is read back.
                RxLockToRefClock(Convert.ToUInt16(rxLockToRefClk.Text, 16));
                // keep the lock-to-refclk mask in the low byte
                if (Read(out refClkMask))
                {
                    refClkMask &= 0xFF;
                    // Example: a read-back of 0x0F03 shows "03".
                    rxLockToRefClk.Text = String.Format("{0:X2}", refClkMask);
                }
            }
        }

        /// <summary>
        /// Lock-to-refclk channel mask in the low byte. The lock-to-data mask in the cached high
        /// byte is kept.
        /// </summary>
        public bool RxLockToRefClock(ushort val)
        {
            _statRxLockDataRefClkReg &= 0xFF00;
            // val is not masked; callers pass at most 0xFF, since the text box allows two hex
            // digits, so the lock-to-data byte is kept.
            _statRxLockDataRefClkReg |= val;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_RXLCK_DATACLK_REG;
            return Write(_statRxLockDataRefClkReg);
        }

        /// <summary>
        /// Mirror of RxLockToRefClkUpdate for the high byte. The read-back again relies on the
        /// register selected by RxLockToData.
        /// </summary>
        private void RxLockToDataUpdate()
        {
            if (rxLockToData.Text != ""
                && !rxLockToData.Text.Contains(" "))
            {
                uint dataMask = 0;
                // The write result is ignored; the box is refreshed from the read-back only.
                RxLockToData(Convert.ToUInt16(rxLockToData.Text, 16));
                if (Read(out dataMask))
                {
                    // Example: a read-back of 0x0F03 shows "0F".
                    dataMask = (dataMask & 0xFF00) >> 8;
                    rxLockToData.Text = String.Format("{0:X2}", dataMask);
                }
            }
        }

        /// <summary>
        /// Lock-to-data mask goes in bits 15:8. Example: 0x0F with refclk mask 0x03 writes 0x0F03.
        /// </summary>
        public bool RxLockToData(ushort val)
        {
            // val is a ushort, so bits shifted past bit 15 are dropped: 0x1FF becomes 0xFF00.
            val <<= 8;
            _statRxLockDataRefClkReg &= 0x00FF;
            _statRxLockDataRefClkReg |= val;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_RXLCK_DATACLK_REG;
            return Write(_statRxLockDataRefClkReg);
        }

        /// <summary>
        /// DC gain index in bits 2:0. Equalization in bits 11:8 is kept. val is not masked, so it
        /// must be 0..7.
        /// </summary>
        public void  RxDCgainUpdate(ushort val)
        {
            _ctrlRxEqDCGainReg &= 0x0F00;
            // Example: gain index 4 with equalization 6 cached (0x0600) writes 0x0604.
            _ctrlRxEqDCGainReg |= val;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RX_REG;
            // The write result is dropped; the method returns nothing.
            Write(_ctrlRxEqDCGainReg);
        }

        /// <summary>
        /// Equalization in bits 11:8 and DC gain in bits 2:0 are kept. Example: eq 6 with gain 2
        /// writes 0x0602.
        /// </summary>
        public void  RxEqualitationUpdate(ushort val)
        {
            // The spinner limits val to 0..15, which fills bits 11:8 exactly.
            val <<= 8;
            _ctrlRxEqDCGainReg &= 0x0007;
            _ctrlRxEqDCGainReg |= val;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RX_REG;
            Write(_ctrlRxEqDCGainReg);
        }

        /// <summary>
        /// Tap 2 occupies bits 14:10 (5 bits). Any nonzero value gets 16 added and zero stays 0.
        /// UpdateRegisterView subtracts 16 from nonzero fields. Example: 3 becomes 19 (0x13) and -3
        /// becomes 13, both reading back as 3 and -3.
        /// </summary>
        public void PreEmphT2Update(short  val)
        {
            // Example: -15 becomes 1 and reads back as 1 - 16 = -15; 15 becomes 31, the field
            // maximum.
            if (val < 0)
                val += 16;  // Convert to 4 bit signed integer
            else if (val > 0)
                val += 16;
            // After the shift, 19 << 10 = 0x4C00. The mask below keeps taps 0 and 1 (bits 9:0).
            val <<= 10;
            _ctrlPreEmphTapsReg &= 0x03FF;
            // The shifted value is at most 31 << 10 = 0x7C00, so it stays positive and the cast
            // keeps the bit pattern.
            _ctrlPreEmphTapsReg |= (ushort)val;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_TXPRETAPS_REG;
            Write(_ctrlPreEmphTapsReg);
        }

        /// <summary>
        /// Tap 1 occupies bits 9:5 and is written without the +16 offset, so its control runs
        /// 0..15. UpdateRegisterView also reads it back unchanged.
        /// </summary>
        public void PreEmphT1Update(short  val)
        {
            
            // The spinner limits val to 0..15, so 15 << 5 = 0x01E0 and no sign bits reach the
            // word.
            val <<= 5;
            // 0x7C1F keeps tap 2 (bits 14:10) and tap 0 (bits 4:0).
            _ctrlPreEmphTapsReg &= 0x7C1F;
            _ctrlPreEmphTapsReg |= (ushort)val;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_TXPRETAPS_REG;
            Write(_ctrlPreEmphTapsReg);
        }

        /// <summary>
        /// Tap 0 occupies bits 4:0 and uses the same +16 rule for nonzero values as tap 2.
        /// </summary>
        public void PreEmphT0Update(short   val)
        {
            if (val < 0)
                val += 16;  // Convert to 4 bit signed integer
            else if (val > 0)
                val += 16;
            // 0x7FE0 keeps taps 1 and 2.
            _ctrlPreEmphTapsReg &= 0x7FE0;
            // There is no shift here. Example: -1 becomes 15 (0x0F) and 1 becomes 17 (0x11) in
            // bits 4:0, read back as -1 and 1.
            _ctrlPreEmphTapsReg |= (ushort)val;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_TXPRETAPS_REG;
            Write(_ctrlPreEmphTapsReg);
        }

        /// <summary>
        /// VOD index in bits 2:0. The clock divisor in bits 9:8 is kept.
        /// </summary>
        public void  VoltOffsetDiffChange(ushort val)
        {
            _ctrlClkVodReg &= 0x0300;
            // val is the combo index; VodItems has exactly eight entries, so every index fits bits
            // 2:0.
            _ctrlClkVodReg |= val;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_CLK_VOD_REG;
            Write(_ctrlClkVodReg);
        }

        /// <summary>
        /// Returns bits 2:0 of the clock/VOD status. If the read fails, the value stays 0.
        /// </summary>
        public ushort VoltOffsetDiffValue()
        {
            uint value = 0;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_CLKVOD_REG;
            if (Read(out value))
                value &= 0x0007;
            return (ushort)value;
        }

        /// <summary>
        /// Sends one data word to the configuration port page register in block 19.
        /// </summary>
        public bool  WriteConfigPageWord(ushort dataWord)
        {
            // Only the address differs from WriteConfigPortControl: offset 2 instead of 0.
            _blkNum = CONFIG_PORT_BLK;
            _regOffset = CONFIG_PORT_PAGE_REG;
            return Write(dataWord);
        }

        public bool PageRamReset()
        {
            // Performs no hardware access and returns true.
            return true;
        }

        /// <summary>
        /// Requests a page write, then polls for PAGE_WRITE_COMPLETE. _hto.Duration starts at 100
        /// and the run timer is started with a 10 ms period. The loop ends when the bit is set, a
        /// read fails, or Duration reaches 0. Any of the last two shows an error naming the page
        /// and the last status word.
        /// </summary>
        public bool  CompletePageWrite(int page)
        {// Monitor the write complete and write error bit
            bool retVal = true;
            _blkNum = CONFIG_PORT_BLK;
            _regOffset = CONFIG_PORT_CTRL_REG;
            // The request write is PAGE_WRITE alone, so every other control bit is written as 0.
            // On failure the method returns false without showing a message.
            if (retVal = WriteConfigPortControl(PAGE_WRITE))
            {
                ushort regVal = 0;
                _hto.Duration = WAIT_100MS;
                _hto.StartRunTimer(WAIT_10MS);
                // The single & is a non-short-circuit AND of two bools; both sides are evaluated
                // each pass, with the same result as &&.
                while (((regVal & PAGE_WRITE_COMPLETE) == 0) & retVal && _hto.Duration > 0)
                {
                    retVal = ReadConfigPortControl(out regVal);
                    // Keeps the UI responsive while polling on the UI thread.
                    Application.DoEvents();
                }
                _hto.StopRunTimer();
                // regVal holds the last value read, or 0 if the first poll read failed.
                if (((regVal & PAGE_WRITE_COMPLETE) == 0) || !retVal)
                {
                    MessageBox.Show(String.Format(_hto.ResMgr.GetString("ERR_PAGE_WRT_FPGA"),
                        page, regVal), _hto.ResMgr.GetString("LOAD_CONFIG"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// True only when the status read succeeds, no error or busy bit is set, and
        /// REMOTE_CFG_COMPLETE is clear.
        /// </summary>
        public bool IsFactImg()
        {
            bool retVal = false;
            ushort regVal;    // Read status bits and determine done before write      
            if (retVal = ReadConfigPortControl(out regVal))
            {
                // Examples: a word of 0 returns true; WD_ASSERT alone returns false;
                // REMOTE_CFG_COMPLETE alone passes the error checks but still returns false.
                if (!(((regVal & CONFIG_POF_ERR) == 0) &&
                    ((regVal & PAGE_CFG_ROM_BSY) == 0) &&
                    ((regVal & WD_ASSERT) == 0) &&
                    ((regVal & CONFIG_CRC_ERR) == 0)) ||
                    ((regVal & CONFIG_NSTAT_ERR) != 0))
                {
                    retVal = false;
                }
                else if ((regVal & REMOTE_CFG_COMPLETE) != 0)
                    retVal = false;
                else
                    retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Sets _hto.BusReset to false before requesting the remote configuration update. regVal is
        /// always returned as 0.
        /// </summary>
        public bool AppImgSwap(out ushort regVal)
        {
            regVal = 0;
            // BusReset stays false even if the request write fails.
            _hto.BusReset = false;
            return WriteConfigPortControl(REMOTE_CFG_UPDATE);
        }

        /// <summary>
        /// Because errVal is always 0 on return from AppImgSwap, a failure shows the "no remote
        /// complete" message.
        /// </summary>
        public bool SwapImageUpdate()
        {
            bool retVal = true;
            ushort errVal = 0;
            // The assignment inside the condition stores the result and tests it in one step.
            if (!(retVal = AppImgSwap(out errVal)))
            {
                MessageBox.Show((errVal == 0) ? String.Format(_hto.ResMgr.GetString("ERR_NO_REMOTE_COMPLETE")) :
                    String.Format(_hto.ResMgr.GetString("ERR_CFG_COMPLETE"), errVal), _hto.ResMgr.GetString("LOAD_CONFIG"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);               
            }
            return retVal;
        }

        public bool WriteConfigPortControl(ushort dataWord)
        {

            // The whole word is written, so a single request bit per call leaves every other
            // control bit at 0.
            _blkNum = CONFIG_PORT_BLK;
            _regOffset = CONFIG_PORT_CTRL_REG;
            return Write(dataWord);
        }

        /// <summary>
        /// Only the low 16 bits of the control register are returned. dataWord is 0 when the read
        /// fails.
        /// </summary>
        public bool ReadConfigPortControl(out ushort dataWord)
        {
            bool retVal = false;
            uint regData = 0;
            dataWord = 0;
            _blkNum = CONFIG_PORT_BLK;
            _regOffset = CONFIG_PORT_CTRL_REG;
            if (retVal = Read(out regData))
                dataWord = (ushort)(regData & 0xFFFF);

            return retVal;
        }

        /// <summary>
        /// Asks for a configuration reset, then polls until PAGE_CFG_ROM_BSY clears. _hto.Duration
        /// 4200 counts with a 1 ms timer. It sleeps 300 ms between busy polls, so about 14 polls
        /// fit. A failed read ends the wait with false.
        /// </summary>
        public bool ClearROMConfiguration()
        {
            bool retVal = false;
            ushort regData = 0;
            // The write result is ignored; a failed request still leads into the busy poll.
            WriteConfigPortControl(RESET_CONFIG);  // Address the ROM and check or wait for the busy bit
            // Wait for Interface Operation to complete
            _hto.Duration = 4200;
            _hto.StartRunTimer(WAIT_1MS);
            while (!retVal && _hto.Duration > 0)
            {
                if (!ReadConfigPortControl(out regData))
                    break;
                // If the first read already shows not busy, the sleep is skipped and the loop ends
                // after one pass.
                retVal = ((regData & PAGE_CFG_ROM_BSY) == 0);
                // Wait for ROM interface not busy to write the device.
                if(!retVal)
                    Thread.Sleep(300);   // Wait for 300ms
                // DoEvents runs after each sleep, so the window redraws between polls.
                Application.DoEvents();
            }
            _hto.StopRunTimer();
            // If the ROM busy bit is not cleared we have a problem so don't look at other bits
            if (!retVal)
                MessageBox.Show(_hto.ResMgr.GetString("ERR_ROMBUSY_NOT_CLEAR"), 
                    _hto.ResMgr.GetString("LOAD_CONFIG"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return retVal;
        }

        /// <summary>
        /// Reads one register and appends one line to the dump box. Example: block 0x0C, offset 2
        /// gives "Read Blk:000C Offset:0002 Data:0x1234".
        /// </summary>
        private void RegisterDump(byte block, byte offset)
        {
            uint regData = 0;
            string regState;
            
            try
            {

                // A failed read appends nothing to the dump box.
                if (RegisterRead(block, offset, out regData))
                {
                    regState = String.Format("Read Blk:{0:X4} Offset:{1:X4} Data:0x{2:X4}",
                        block, offset, regData) + "\r\n";
                    regTxtBox.AppendText(regState);
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
        }

        // Bit #   DEFINATIONS
        // [0] .. Write done
        // [1] .. Busy
        // [2] .. Error status
        // [3] .. Read done
        // [4] .. MDne
        public uint UpdateOpStatusView()
        {
            ListViewItem lstView;
            ListViewItem.ListViewSubItem lstViewSubItem;
            uint uintFld = 0;
            // Only the cached value is shown, so callers refresh _ctrlOpCompleteReg before calling
            // this.
            uint regData = _ctrlOpCompleteReg;
            try
            {

                // Column order matches listStatReg's headers, MDne, RdDn, Err, Bsy, Wrdn: the item
                // text is bit 4 and the sub-items are bits 3, 2, 1 and 0 in turn. Example: 0x09
                // shows 0 1 0 0 1.
                lstView = new ListViewItem();
                uintFld = (regData & 0x0010) >> 4;
                lstView.Text = String.Format("{0}", uintFld);
                lstView.Tag = "MDne";
                lstView.ImageIndex = 1;

                lstViewSubItem = new ListViewItem.ListViewSubItem();
                uintFld = (regData & 0x0008) >> 3;
                lstViewSubItem.Text = String.Format("{0}", uintFld);
                lstView.SubItems.Add(lstViewSubItem);

                uintFld = (regData & 0x0004) >> 2;
                lstViewSubItem = new ListViewItem.ListViewSubItem();
                lstViewSubItem.Text = String.Format("{0}", uintFld);
                lstViewSubItem.Tag = "Err";
                lstView.SubItems.Add(lstViewSubItem);

                lstViewSubItem = new ListViewItem.ListViewSubItem();
                uintFld = (regData & 0x0002) >> 1;
                lstViewSubItem.Text = String.Format("{0}", uintFld);
                lstView.SubItems.Add(lstViewSubItem);

                lstViewSubItem = new ListViewItem.ListViewSubItem();
                uintFld = (regData & 0x0001);
                lstViewSubItem.Text = String.Format("{0}", uintFld);
                lstView.SubItems.Add(lstViewSubItem);

                if (listStatReg != null)
                {
                    listStatReg.BeginUpdate();
                    // Clearing first keeps the list at a single row.
                    listStatReg.Items.Clear();
                    listStatReg.Items.Add(lstView);
                    listStatReg.EndUpdate();
                }
            }
            catch (Exception Ex)
            {
                SystemError(Ex);
            }
            // Returns the same cached value it displayed.
            return regData;
        }

        /// <summary>
        /// Refreshes the status caches from block 12 (offsets 0..14) and then block 13 (offsets
        /// 0..10). A failed read stops that block's loop. The second loop still runs, and the
        /// return value reflects the last read attempted.
        /// </summary>
        public bool GetRegisterStats()
        {
            bool retVal = false;
            byte offset = 0; 
            uint regData = 0;
            // offset takes 0, 2, ..., 14: eight reads from block 12.
            for (offset = TRANSCVR_STAT_CLKVOD_REG; offset <= TRANSCVR_STAT_TXRX_DIGRST_REG; offset += 2)
            {
                _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
                _regOffset = offset;
                // _blkNum and _regOffset are set on every pass because Read takes its address from
                // them.
                if(retVal = Read(out regData))
                {
                    switch(offset)
                    {
                        case TRANSCVR_STAT_CLKVOD_REG:
                            _statClkVodReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_TXPRETAPS_REG:
                            _statPreEmphTapsReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_RX_REG:
                            _statRxEqDCGainReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_PLL_LCKD_REG:
                            _statPllLockedReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_RXLCK_FREQPLL_REG:
                            _statRxLockFreqPllReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_RXLCK_DATACLK_REG:
                            _statRxLockDataRefClkReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_LOOPBK_PWRDWN_REG:
                            _statLoopBkPwrDwnReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_TXRX_DIGRST_REG:
                            _statTxRxDigRstReg = (ushort)(regData & 0xFFFF);
                            break;
                        default:
                            break;
                    }
                }
                else
                    break;
            }

             // offset takes 0, 2, ..., 10: six reads from block 13.
             for (offset = TRANSCVR_STAT_RX_ANLRST_REG; offset <= TRANSCVR_STAT_BISTCNT67_REG; offset += 2)
            {
                _blkNum = TRANSCVR_STATUS_EXT_BLK_NUM;
                _regOffset = offset;
                if (retVal = Read(out regData))
                {
                    switch (offset)
                    {
                        case TRANSCVR_STAT_RX_ANLRST_REG:
                            _statRxAnalogRstReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_BIST_ERRDN_REG:
                            _statBistErrDnReg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_BISTCNT01_REG:
                            _statBistCnt01Reg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_BISTCNT23_REG:
                            _statBistCnt23Reg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_BISTCNT45_REG:
                            _statBistCnt45Reg = (ushort)(regData & 0xFFFF);
                            break;
                        case TRANSCVR_STAT_BISTCNT67_REG:
                            _statBistCnt67Reg = (ushort)(regData & 0xFFFF);
                            break;
                        default:
                            break;
                    }
                }
                else
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Return the same arrays that fill the VOD and DC gain combo boxes.
        /// </summary>
        public string[] VDiffItems
        {
            get 
            { 
                return _VodItems; 
            }
        }
        public string[] DcGainItems
        {
            get 
            { 
                return _DcGainItems; 
            }
        }



        /// <summary>
        /// True once the last WaitDone or WaitForMDne has seen its done bit.
        /// </summary>
        public bool Completion
        {
            get { return _doneBit; }
        }

        public MODE_SELECT ModeSelectVal
        {
            get { return _modeSel; }
        }

        /// <summary>
        /// These getters return the status caches as GetRegisterStats or the write helpers last
        /// left them; none of them touches the hardware.
        /// </summary>
        public ushort BistErrDnStatusReg
        {
            get { return _statBistErrDnReg; }
        }


        public ushort ClkVodRegStatus
        {
            get { return _statClkVodReg; }
        }

        public ushort PreEmphTapsRegStatus
        {
            get { return _statPreEmphTapsReg; }
        }

        public ushort RxEqDCGainRegStatus
        {
            get { return _statRxEqDCGainReg; }
        }

        public ushort PllLockedRegStatus
        {
            get { return _statPllLockedReg; }
        }

        public ushort RxLockFreqPllRegStatus
        {
            get { return _statRxLockFreqPllReg; }
        }

        public ushort RxLockDataRefClkRegStatus
        {
            get { return _statRxLockDataRefClkReg; }
        }

        public ushort LoopBkPwrDwnRegStatus
        {
            get { return _statLoopBkPwrDwnReg; }
        }

        public ushort TxRxDigRstRegStatus
        {
            get { return _statTxRxDigRstReg; }
        }

        public ushort RxAnalogRstStatusReg
        {
            get { return _statRxAnalogRstReg; }
        }

        public ushort BistCnt01Reg
        {
            get { return _statBistCnt01Reg; }
        }

        public ushort BistCnt23Reg
        {
            get { return _statBistCnt23Reg; }
        }

        public ushort BistCnt45Reg
        {
            get { return _statBistCnt45Reg; }
        }

        public ushort BistCnt67Reg
        {
            get { return _statBistCnt67Reg; }
        }

        /// <summary>
        /// Uses the current _blkNum/_regOffset. On an exception it shows a message box and returns
        /// false with regData 0.
        /// </summary>
        private bool Read(out uint regData)
        {
            bool retVal = false;
            regData = 0;
            try
            {
                // _hto.RegisterRead takes the data argument first, then block and offset, unlike
                // the local RegisterRead.
                retVal = _hto.RegisterRead(out regData, _blkNum, _regOffset);

            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return retVal;
        }

        /// <summary>
        /// Uses the current _blkNum/_regOffset. On an exception it shows a message box and returns
        /// false.
        /// </summary>
        private bool Write(uint regData)
        {
            bool retVal = false;

            try
            {
                // Same argument order for writes: data, block, offset.
                retVal = _hto.RegisterWrite(regData, _blkNum, _regOffset);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return retVal;
        }


        /// <summary>
        /// Sets the address and returns only the low 16 bits of the data.
        /// </summary>
        private bool RegisterRead(byte block, byte offset, out uint regData)
        {
            bool retVal = false;
            regData = 0;
            // This moves the shared address, so any caller that relies on _blkNum or _regOffset
            // afterwards sees this block and offset.
            _blkNum = block;
            _regOffset = offset;
            if (retVal = Read(out regData))
                regData = regData & 0xFFFF;
            return retVal;
        }

        /// <summary>
        /// Logs the write to the dump box before sending it, so a failed write is still listed.
        /// </summary>
        private bool RegisterWrite(byte block, byte offset, uint data)
        {
            bool retVal = false;
            try
            {
                string regState;
                // Example: block 0x0E, offset 4, data 0x0205 logs "Write Blk:000E Offset:0004
                // Data:0205", without the 0x prefix that read lines carry.
                regState = String.Format("Write Blk:{0:X4} Offset:{1:X4} Data:{2:X4}",
                    block, offset, data) + "\r\n";
                regTxtBox.AppendText(regState);
                _blkNum = block;
                _regOffset = offset;
                // This bypasses the caches, so a value written here is not reflected in the cached
                // words that later updaters write back.
                retVal = Write(data);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return retVal;
        }

        /// <summary>
        /// Fills the combo boxes, then loads the status, channel, mode and register views from the
        /// hardware. It runs while _doEvents is still false, so setting these controls writes
        /// nothing back.
        /// </summary>
        private void InitializeControls()
        {
            int index = 0;
            uint regData = 0;
            try
            {

                for (index = 0; index < ModeItems.Length; index++)
                    ModeSelect.Items.Add(ModeItems[index]);
                // Setting SelectedIndex fires the SelectedIndexChanged handlers; they return at
                // once while _doEvents is still false.
                ModeSelect.SelectedIndex = 0;

                for (index = 0; index < VodItems.Length; index++)
                    VoltOffsetDiff.Items.Add(VodItems[index]);
                VoltOffsetDiff.SelectedIndex = 0;

                // DcGainItems is the property, which returns the same GainItems array.
                for (index = 0; index < DcGainItems.Length; index++)
                    RxDCgain.Items.Add(DcGainItems[index]);
                RxDCgain.SelectedIndex = 0;

                for (index = 0; index < ClkDivItems.Length; index++)
                    ClockDivisor.Items.Add(ClkDivItems[index]);
                ClockDivisor.SelectedIndex = 0;


                // Step 1:
                // Initialize the Op Status register.
                _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
                _regOffset = TRANSCVR_CTRL_STATUS_REG;
                // If this read fails nothing else is loaded, and the controls keep the designer
                // defaults.
                if (Read(out regData))
                {
                    // Only bits 4:0 are status flags.
                    _ctrlOpCompleteReg = (ushort)(regData & 0x001F);
                    UpdateOpStatusView();
                    // Step 2:
                    // Initialize the read/write control register and extract the
                    // lane select field
                    _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
                    _regOffset = TRANSCVR_CTRL_RDWR_REG;
                    if (Read(out regData))
                    {
                        // Channel select is in bits 10:8. The value 0..7 must lie within the
                        // XcvrChSel range of 0..7, which three bits always do.
                        XcvrChSel.Value = (((int)regData & 0x700) >> 8);
                        // Bits 15:11 (PLL select, ClkSL) are dropped from the cache here.
                        _ctrlRDWRregister = (ushort)(regData & 0x7FF);
                        // Bits 4:2 map to list indices: code 0 gives 0, and codes 3..7 give 1..5,
                        // as in SetMode.
                        switch (((int)regData & 0x1C) >> 2)
                        {
                            case 0:
                                index = 0;
                                _modeSel = MODE_SELECT.PMA_CONTROLS;
                                break;
                            case 3:
                                _modeSel = MODE_SELECT.TX_DATA_RATE_DIV;
                                index = 1;
                                break;
                            case 4:
                                _modeSel = MODE_SELECT.CMU_PLL;
                                index = 2;
                                break;
                            case 5:
                                _modeSel = MODE_SELECT.CMU_PLL;
                                index = 3;
                                break;
                            case 6:
                                _modeSel = MODE_SELECT.CH_TX_PLL;
                                index = 4;
                                break;
                            case 7:
                                _modeSel = MODE_SELECT.CENTRAL_CTRL_UNIT;
                                index = 5;
                                break;
                        }

                        // With _doEvents still false, the mode handler does not write this back.
                        ModeSelect.SelectedIndex = index;
                    }
                    // The status caches are loaded even when the control register read failed.
                    GetRegisterStats();
                    UpdateRegisterView();
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }

        }

        /// <summary>
        /// Copies the status caches into the controls. _doEvents is cleared so the changed-value
        /// handlers do not write these values back. It must reach the final line to re-enable the
        /// handlers.
        /// </summary>
        private void UpdateRegisterView()
        {
            byte offset;
            int fieldVal;
            // Updating the masked register value so do not throw the control event.
           _doEvents = false;
            for (offset = TRANSCVR_STAT_CLKVOD_REG; offset <= TRANSCVR_STAT_TXRX_DIGRST_REG; offset += 2)
            {
                switch (offset)
                {
                    case TRANSCVR_STAT_CLKVOD_REG:
                        fieldVal = (_statClkVodReg & 0x0300) >> 8;
                        // Divisor field 0 shows "1", 1 shows "2", and any other value shows "4".
                        ClockDivisor.SelectedIndex = (fieldVal == 0) ? 0 :
                            (fieldVal == 1) ? 1 : 2;
                        // The VOD field 0..7 maps one to one onto the eight VodItems entries.
                        VoltOffsetDiff.SelectedIndex = _statClkVodReg & 0x0007;
                        break;
                    case TRANSCVR_STAT_TXPRETAPS_REG:
                        // Examples: a tap 0 field of 0x0F shows -1, 0x11 shows 1, and 0 shows 0.
                        fieldVal = _statPreEmphTapsReg & 0x001F;
                        if (fieldVal != 0)
                            fieldVal -= 16;
                        preemphTap0.Value = fieldVal;
                        fieldVal = (_statPreEmphTapsReg & 0x03E0) >> 5;
                        // The tap 1 field is 5 bits wide but the spinner stops at 15;
                        // NumericUpDown throws ArgumentOutOfRangeException for field values
                        // 16..31.
                        preemphTap1.Value = fieldVal;
                        fieldVal = (_statPreEmphTapsReg & 0x7C00) >> 10;
                        if (fieldVal != 0)
                            fieldVal -= 16;
                        preemphTap2.Value = fieldVal;
                        break;
                    case TRANSCVR_STAT_RX_REG:
                        // The field can hold 0..7, but the combo has five GainItems entries, so
                        // only 0..4 can be selected; a larger index throws
                        // ArgumentOutOfRangeException.
                        RxDCgain.SelectedIndex = _statRxEqDCGainReg & 0x0007; 
                        // The 4-bit field 0..15 matches RxEqualitation's range exactly.
                        RxEqualitation.Value = (_statRxEqDCGainReg & 0x0F00) >> 8;
                        break;
                    case TRANSCVR_STAT_PLL_LCKD_REG:
                        // PLL_lockL shows the bits AltPLLlocked tests (3:2), and PLL_lockLA the
                        // bits PLLlocked tests (1:0).
                        PLL_lockL.Text = ((_statPllLockedReg & 0x000C) > 0) ? "1" : "0";
                        PLL_lockLA.Text = ((_statPllLockedReg & 0x0003) > 0) ? "1" : "0";                       
                        break;
                    case TRANSCVR_STAT_RXLCK_FREQPLL_REG:
                        // Example: 0x3C05 shows "3C" as frequency lock and "05" as PLL lock.
                        RxFreqLock.Text = String.Format("{0:X2}", ((_statRxLockFreqPllReg & 0xFF00) >> 8));
                        RxPLLlock.Text = String.Format("{0:X2}", ((_statRxLockFreqPllReg & 0x00FF)));
                        break;
                    case TRANSCVR_STAT_RXLCK_DATACLK_REG:
                        rxLockToData.Text = String.Format("{0:X2}", ((_statRxLockDataRefClkReg & 0xFF00) >> 8));
                        rxLockToRefClk.Text = String.Format("{0:X2}", (_statRxLockDataRefClkReg & 0x00FF));
                        break;
                    case TRANSCVR_STAT_LOOPBK_PWRDWN_REG:
                        txScvrLoopBkEn.Text = String.Format("{0:X2}", ((_statLoopBkPwrDwnReg & 0xFF00) >> 8));
                        // Each power-down box shows 1 if either bit of its 2-bit field is set.
                        // Alternate PLL is bits 1:0, primary is 3:2, and the transceiver group is
                        // 5:4.
                        PllAlternatePD.Value = (((_statLoopBkPwrDwnReg & 0x0003) > 0) ? 1 : 0);
                        PllPrimaryPD.Value = (((_statLoopBkPwrDwnReg & 0x000C) > 0) ? 1 : 0);
                        TxScvrGroupPD.Value = (((_statLoopBkPwrDwnReg & 0x0030) > 0) ? 1 : 0);
                        break;
                    case TRANSCVR_STAT_TXRX_DIGRST_REG:
                        // Example: 0x0300 shows "03" for TX and "00" for RX.
                        TxDigitalRst.Text = String.Format("{0:X2}", ((_statTxRxDigRstReg & 0xFF00) >> 8));
                        RxDigitalRst.Text = String.Format("{0:X2}", (_statTxRxDigRstReg & 0x00FF)); 
                        break;
                    default:
                        break;
                 }
            }

            for (offset = TRANSCVR_STAT_RX_ANLRST_REG; offset <= TRANSCVR_STAT_BISTCNT67_REG; offset += 2)
            {
                switch (offset)
                {
                    case TRANSCVR_STAT_RX_ANLRST_REG:
                        RxAnalogRst.Text = String.Format("{0:X2}", (_statRxAnalogRstReg & 0x00FF));
                        break;
                    case TRANSCVR_STAT_BIST_ERRDN_REG:
                        // The error flags are the high byte and the done flags the low byte of one
                        // word.
                        RxBistError.Text = String.Format("{0:X2}", ((_statBistErrDnReg & 0xFF00) >> 8));
                        RxBistDone.Text = String.Format("{0:X2}", (_statBistErrDnReg & 0x00FF));
                        break;
                    case TRANSCVR_STAT_BISTCNT01_REG:
                        // Counts are packed two to a word: the even channel in the low byte and
                        // the odd channel in the high byte.
                        LbkBistErrCnt0.Text = String.Format("{0:X2}", (_statBistCnt01Reg & 0x00FF));
                        LbkBistErrCnt1.Text = String.Format("{0:X2}", ((_statBistCnt01Reg & 0xFF00) >> 8));
                        break;
                    case TRANSCVR_STAT_BISTCNT23_REG:
                        LbkBistErrCnt2.Text = String.Format("{0:X2}", (_statBistCnt23Reg & 0x00FF));
                        LbkBistErrCnt3.Text = String.Format("{0:X2}", ((_statBistCnt23Reg & 0xFF00) >> 8));
                        break;
                    case TRANSCVR_STAT_BISTCNT45_REG:
                        LbkBistErrCnt4.Text = String.Format("{0:X2}", (_statBistCnt45Reg & 0x00FF));
                        LbkBistErrCnt5.Text = String.Format("{0:X2}", ((_statBistCnt45Reg & 0xFF00) >> 8));
                        break;
                    case TRANSCVR_STAT_BISTCNT67_REG:
                        LbkBistErrCnt6.Text = String.Format("{0:X2}", (_statBistCnt67Reg & 0x00FF));
                        LbkBistErrCnt7.Text = String.Format("{0:X2}", ((_statBistCnt67Reg & 0xFF00) >> 8));
                        break;
                    default:
                        break;
                }
            }

           _doEvents = true;
        }

        /// <summary>
        /// Keeps the channel bits and bit 12 and ORs in the given mask.
        /// </summary>
        private void UpdateCtrlMask(uint regMask)
        {

            // Example: cache 0x0714 with mask 0x18 gives 0x0718; the old mode bits and the request
            // bits are dropped.
            _ctrlRDWRregister &= 0x1700;
            _ctrlRDWRregister |= (ushort)(regMask);

        }

        /// <summary>
        /// Pushes the cached clock/VOD and RX words to the control block. It then runs a write
        /// cycle and refreshes the status caches only if that cycle completes.
        /// </summary>
        private void SetRegisterMasks()
        {   // Update the control bits based on the user GUI
            try
            {
                // Block 14 is set once; each step below only moves the offset.
                _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
                // Step 1 Update the Clock Divisor and Voltage Offset and Differential
                _regOffset = TRANSCVR_CTRL_CLK_VOD_REG;
                // The cached words go out as they stand. They start at 0 and change only through
                // the updaters, so a field the user never touched is written as 0.
                Write(_ctrlClkVodReg);
                // Step 1 Update the Clock Divisor and Voltage Offset and Differential
                _regOffset = TRANSCVR_CTRL_CLK_VOD_REG;
                Write(_ctrlClkVodReg);

                // Step 1 Update the Rx Equalization (EqDc).
                _regOffset = TRANSCVR_CTRL_RX_REG;
                Write(_ctrlRxEqDCGainReg);
                // Step 3 Write the master control register and wait for acknowledgment
                if(ReConfigControl(true))
                {
                    GetRegisterStats();
                }

            }
            catch (Exception e)
            {
                SystemError(e);
            }
               
        }

        /// <summary>
        /// Channel goes in bits 10:8, and only the mode bits 4:2 of the current register are kept.
        /// All other fields, including the RD/WR request bits, are cleared. Example: chan 5 with
        /// register 0x0014 writes 0x0514.
        /// </summary>
        public bool SelectChannel(int chan)
        {
            bool retVal = false;
            uint regData = 0;
            // The (ushort) cast keeps only the low 16 bits of chan before the shift.
            uint chanVal = (ushort)chan;
            // The cache changes before the read. If the read or write then fails, it keeps the new
            // channel with only the old mode bits.
            _ctrlRDWRregister &= 0x001C;
            chanVal <<= 8;
            _ctrlRDWRregister |= (ushort)chanVal;
            try
            {
                _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
                _regOffset = TRANSCVR_CTRL_RDWR_REG;
                if (Read(out regData))
                {
                    // The mode bits come from the hardware read, not from the cache.
                    regData &= 0x001C; 
                    regData |= chanVal;
                    if(retVal = Write(regData))
                        _ctrlRDWRregister = (ushort)regData;
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return retVal;
        }

        /// <summary>
        /// For a write cycle it sends the cached control word plus bit 1. For a read cycle it sends
        /// the register as read plus bit 0. It then waits for the matching done bit. The
        /// preliminary read has to succeed in either case.
        /// </summary>
        public bool ReConfigControl(bool wr)
        {

            bool retVal = false;
            uint regData = 0;
            try
            {

                _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
                _regOffset = TRANSCVR_CTRL_RDWR_REG;
                if (Read(out regData))
                {
                    // In a write cycle the value just read is discarded and only the cache is
                    // sent.
                    regData = (wr) ? _ctrlRDWRregister : regData;
                    // The |= inside the conditional also assigns regData, so either branch leaves
                    // it with bit 1 (write) or bit 0 (read) set. Example: a read cycle on 0x0214
                    // sends 0x0215. _ctrlRDWRregister itself never receives the request bit here.
                    regData = (wr) ? regData |= TRANSCVR_CTRL_WR : regData |= TRANSCVR_CTRL_RD;
                    // Write the register
                    if (Write(regData))
                        retVal = WaitDone(wr);
                }
            }
            catch (Exception e)
            {
                SystemError(e);
                retVal = false;
            }
            return retVal;

        }


        /// <summary>
        /// Polls the status register until write done (bit 0) or read done (bit 3) is set.
        /// StartWaitTimer resets _waitCnt to 10, which the timer decrements every 10 ms, so the
        /// wait lasts about 100 ms. A failed read ends the wait as not done.
        /// </summary>
        private bool WaitDone(bool tstWrDn)
        {

            uint regData = 0;
            _doneBit = false;
            _waitCnt = WAIT_100MS;
            // Cleared so that a failed first poll read leaves the status cache at 0.
            _ctrlOpCompleteReg = 0;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_STATUS_REG;

            StartWaitTimer(WAIT_10MS);
            while (!_doneBit && _waitCnt  > 0)
            {
                if (!Read(out regData))
                    break;
                _ctrlOpCompleteReg = (ushort)(regData & 0x001F);
                // Example: flags 0x09 satisfy both tests, while 0x01 satisfies only the write
                // test.
                _doneBit = (tstWrDn) ? ((_ctrlOpCompleteReg & 0x0001) != 0) :
                    ((_ctrlOpCompleteReg & 0x0008) != 0);
                // Thread.Sleep blocks the calling thread, and no DoEvents runs in this loop, so
                // the window does not repaint while it polls.
                System.Threading.Thread.Sleep(WAIT_1MS);
            }
            StopWaitTimer();
            return _doneBit;
        }

        /// <summary>
        /// Due time is 1 ms and the period equals waitT in ms. _waitCnt is also set to waitT, so
        /// the number of ticks and the tick length are tied together.
        /// </summary>
        private void StartWaitTimer(int waitT)
        {
            TimerCallback TimerDelegate = new TimerCallback(TimerEventProcessor);

            _waitCnt = waitT;
            // Passing this as the state lets the callback reach _waitCnt and _hto through a cast.
            // The timer's first tick comes 1 ms after creation.
            WaitTimer = new System.Threading.Timer(TimerDelegate, this, WAIT_1MS, _waitCnt);
        }

        private void StopWaitTimer()
        {
            // After Dispose no new callbacks are queued, but one already queued on the thread pool
            // may still run.
            if (WaitTimer != null)
                WaitTimer.Dispose();
            // null marks that no wait timer is running.
            WaitTimer = null;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It decrements _waitCnt and stops at zero. While the
        /// instrument is running or initializing, it also flips the progress indicator every 70
        /// ticks.
        /// </summary>
        private void TimerEventProcessor(Object content)
        {
            FrmCtrlFpga frmCtrlFpga = (FrmCtrlFpga)content;
            // The check keeps the count from going below 0.
            if (frmCtrlFpga._waitCnt > 0)
                frmCtrlFpga._waitCnt--;
            if (frmCtrlFpga._hto.State == HSIT_STATUS.RUNNING || 
                    frmCtrlFpga._hto.State == HSIT_STATUS.PROGRAM_START)
            {
                frmCtrlFpga._hto.tickCount++;
                // Example: with the 10 ms period used by WaitDone, 70 ticks flip the indicator
                // about every 700 ms.
                if (frmCtrlFpga._hto.tickCount >= 70)
                {
                    frmCtrlFpga._hto.tickCount = 0;
                    frmCtrlFpga._hto.progressState = !frmCtrlFpga._hto.progressState;
                    frmCtrlFpga._hto.UpdateProgress(frmCtrlFpga._hto.progressState);
                }
            }
        }

        private bool WriteCtrlRegister()
        {
            // This sends the cached word with bit 1 set but does not wait for done, and the cache
            // does not keep bit 1.
            uint val = (uint)(_ctrlRDWRregister | TRANSCVR_CTRL_WR);
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            return Write(val);
        }


        /// <summary>
        /// Maps a list index to a mode code and returns it already shifted into bits [5:2].
        /// Example: index 4 gives code 6, which becomes 0x18. Index 0 and unknown indices give 0.
        /// </summary>
        private ushort SetMode(int index)
        {
            ushort val = 0;
            // Indices 1..5 map to codes 3..7; codes 1 and 2 are never produced.
            switch (index)
            {
                case 0:
                    _modeSel = MODE_SELECT.PMA_CONTROLS;
                    break;
                case 1:
                    _modeSel = MODE_SELECT.TX_DATA_RATE_DIV;
                    val = 3;
                    break;
                case 2:
                    _modeSel = MODE_SELECT.CMU_PLL;
                    val = 4;
                    break;
                case 3:
                    _modeSel = MODE_SELECT.CMU_PLL;
                    val = 5;
                    break;
                case 4:
                    _modeSel = MODE_SELECT.CH_TX_PLL;
                    val = 6;
                    break;
                case 5:
                    _modeSel = MODE_SELECT.CENTRAL_CTRL_UNIT;
                    val = 7;
                    break;
            }
            // Control mode in register bits [5:2] are Mode Select.
            // As described in the Altera Documents for 10GBase-KR
            // Mode(5) = mode select bits(5)               
            // Mode(4) = mode select bits(4)                    
            // Mode(3) = (mode select bits(3)) - 2                 
            // Mode(2) = (mode select bits(2)) - 2 
            val <<= 2;
            // Example: index 5 gives 7 << 2 = 0x1C; codes up to 7 never reach bit 5.
            return val;
        }

        /// <summary>
        /// Hands the chosen MIF path to _hto.ParseConfig. It returns false if an exception was
        /// caught.
        /// </summary>
        public bool ParseMIF()
        {
            bool retValue = true;

            try
            {
                // The result of ParseConfig is returned unchanged; only an exception turns it into
                // false.
                retValue = _hto.ParseConfig(_mifFile);
            }
            catch (Exception e)
            {
                SystemError(e);
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Builds a fresh control word: the channel in bits 10:8 and mode code 5 in bits [5:2].
        /// Example: ch 2 gives 0x0200 | 0x14 = 0x0214. Every other control bit is cleared.
        /// </summary>
        public void SetChannelMifMode(ushort ch)
        {   // Clear mode register and select the channel base
            // on the mif channel number.
            _ctrlRDWRregister = 0;
            // ch is a ushort, so the shift keeps channels up to 0xFF, but only 0..7 fit bits 10:8.
            ch <<= 8;
            _ctrlRDWRregister = ch;
            // SelectMode keeps bits 10:8 and 12 of the cache, which now holds only the channel,
            // then writes the word.
            SelectMode((int)MODE_SELECT.CH_CMU_PLL);  // Select Channel+CMU PLL mode
        }

        public bool WriteMifReconfigPort(ushort regData)
        {
            // Offset 10 of block 14 takes one MIF data word per call; no cache in this class keeps
            // it.
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_MIF_REG;
            return Write(regData);
            
        }

       

        /// <summary>
        /// Starts a write cycle by read-modify-write with bit 1. It then polls until MDne (bit 4)
        /// sets, within the same timer limit as WaitDone. It returns false if the request write or
        /// a poll read fails.
        /// </summary>
        public bool WaitForMDne()
        {
            uint regData = 0;
            _doneBit = false;
            _waitCnt = WAIT_100MS;
            _ctrlOpCompleteReg = 0;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            // Initiate the Write.
            if (Read(out regData))
            {
                // This is a read-modify-write, so the other control bits keep what the hardware
                // holds, unlike ReConfigControl's write cycle, which sends the cache. Example:
                // 0x0214 read gives 0x0216.
                regData |= TRANSCVR_CTRL_WR;
                // _doneBit briefly holds the write result here and is reset to false before
                // polling.
                if (_doneBit = Write(regData))
                {
                    // Then poll the MDne bit for acknowledgment
                    _regOffset = TRANSCVR_CTRL_STATUS_REG;
                    _doneBit = false;
                    StartWaitTimer(WAIT_10MS);
                    while (!_doneBit && _waitCnt > 0)
                    {
                        if (!Read(out regData))
                            break;
                        // Only bit 4 is kept, so the status view then shows all other flags as 0.
                        _ctrlOpCompleteReg = (ushort)(regData & 0x00010);
                        _doneBit = (_ctrlOpCompleteReg & 0x010) != 0;
                        System.Threading.Thread.Sleep(WAIT_1MS);
                    }
                    StopWaitTimer();
                }
                // Update the Write Complete, Read Complete, Error Bits, Core Configuration Bits
                // and Reconfiguration Busy Bits.
                if (this.Enabled)
                    UpdateOpStatusView();
            }
            return _doneBit;

        }

        private void SystemError(Exception e)
        {
            // TargetSite names the method that threw, which can be inside _hto rather than in this
            // form.
            MessageBox.Show(String.Format("Exception: {0} in method {1}",
                e.Message, e.TargetSite), "Reg Control", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Wired to the Load event but does nothing.
        /// </summary>
        private void FrmCtrlFpga_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Block and offset are hex text truncated to a byte. Data is up to 4 hex digits. Empty
        /// text or text with a space writes 0 and resets the box to "0".
        /// </summary>
        private void btnRegWrite_Click(object sender, EventArgs e)
        {
            byte block = 0;
            byte offset = 0;
            uint data = 0;
            try
            {
                // regBlock and regOffset are hexadecimal spinners, so their text parses as hex;
                // the cast keeps the low byte.
                block = (byte)Convert.ToUInt16(regBlock.Text, 16);
                offset = (byte)Convert.ToUInt16(regOffset.Text, 16);
                if (txtRegData.Text != "" && !txtRegData.Text.Contains(" "))
                    data = Convert.ToUInt16(txtRegData.Text, 16);
                else
                    txtRegData.Text = "0";
                // The result is not checked; RegisterWrite has already logged the line.
                RegisterWrite(block, offset, data);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btnRegRead_Click(object sender, EventArgs e)
        {
            byte block = 0;
            byte offset = 0;
            try
            {
                // Same parsing as the write button; RegisterDump does the read and logs it.
                block = (byte)Convert.ToUInt16(regBlock.Text, 16);
                offset = (byte)Convert.ToUInt16(regOffset.Text, 16);
                RegisterDump(block, offset);
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btnMasterRd_Click(object sender, EventArgs e)
        {
            // The views are refreshed even when the read cycle failed, from whatever the registers
            // then hold.
            if (!ReConfigControl(READ))
                MessageBox.Show("Read update indicates failure. The RdDn Bit never set", "Reconfig Control", MessageBoxButtons.OK);
            UpdateOpStatusView();
            GetRegisterStats();
            UpdateRegisterView();
        }

        private void btnMasterWr_Click(object sender, EventArgs e)
        {
            // Only the cached control word is sent, with bit 1 set; unlike MasterWrite, the
            // separately cached field words are not written.
            if (!ReConfigControl(WRITE))
                MessageBox.Show("Write update indicates failure. The Dne Bit never set", "Reconfig Control", MessageBoxButtons.OK);
            UpdateOpStatusView();
            GetRegisterStats();
            UpdateRegisterView();
        }

        /// <summary>
        /// ResetError sets the same block and offset itself.
        /// </summary>
        private void btnErrRst_Click(object sender, EventArgs e)
        {
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_STATUS_REG;
            if (ResetError())
            {
                UpdateOpStatusView();
            }
        }

        /// <summary>
        /// The text box holds a hex channel mask. Convert.ToUInt32 throws on empty or non-hex text,
        /// which is reported.
        /// </summary>
        private void btnRxDigRst_Click(object sender, EventArgs e)
        {
            try
            {
                uint channels = Convert.ToUInt32(RxDigitalRst.Text, 16);
                if (RxDigitalReset(channels))
                {
                    // A read cycle follows the reset, so the status caches are reloaded from the
                    // hardware before the redraw.
                    if (ReConfigControl(false))
                    {
                        GetRegisterStats();
                        UpdateRegisterView();
                        UpdateOpStatusView();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        /// <summary>
        /// No hardware read cycle follows, so the view is redrawn from the existing caches.
        /// </summary>
        private void btnRxAnalogRst_Click(object sender, EventArgs e)
        {
            try
            {
                uint channels = Convert.ToUInt32(RxAnalogRst.Text, 16);
                if (RxAnalogReset(channels))
                {
                    // The redraw replaces the entered mask with the cached analog reset value.
                    UpdateRegisterView();
                    UpdateOpStatusView();
                }
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btnTxDigitalRst_Click(object sender, EventArgs e)
        {
            try
            {
                uint channels = Convert.ToUInt32(TxDigitalRst.Text, 16);
                if (TxDigitalReset(channels))
                {
                    // Same follow-up as the RX digital reset: a read cycle, then the caches and
                    // both views are refreshed.
                    if (ReConfigControl(false))
                    {
                        GetRegisterStats();
                        UpdateRegisterView();
                        UpdateOpStatusView();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns without writing while controls are being loaded from the hardware.
            if (!_doEvents)
                return;
            SelectMode(ModeSelect.SelectedIndex);
        }

        private void XcvrChSel_ValueChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // The designer limits the spinner to 0..7, matching the 3-bit channel field.
            XcvrChSelChange((int)XcvrChSel.Value);
        }

        private void ClockDivisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // The index 0..2 goes to bits 9:8 as is.
            ClockDivisorChange(ClockDivisor.SelectedIndex);
        }

        private void VoltOffsetDiff_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // The index, not the item text, is sent.
            VoltOffsetDiffChange((ushort)VoltOffsetDiff.SelectedIndex);
        }

        private void preemphTap0_ValueChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // The decimal is cast to short; the spinner holds -15..15.
            PreEmphT0Update((short)preemphTap0.Value);
        }

        private void preemphTap1_ValueChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            PreEmphT1Update((short)preemphTap1.Value);
        }

        private void preemphTap2_ValueChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // Same range as tap 0, -15..15, before the +16 rule.
            PreEmphT2Update((short)preemphTap2.Value);
        }

        private void RxEqualitation_ValueChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // The spinner holds 0..15, matching the 4-bit field.
            RxEqualitationUpdate((ushort)RxEqualitation.Value);
        }

        private void RxDCgain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // The index 0..4 is sent, not the item text.
            RxDCgainUpdate((ushort)RxDCgain.SelectedIndex);
        }

        /// <summary>
        /// A hex mask of up to 2 digits. Empty text or text with a space is ignored.
        /// </summary>
        private void btntxScvrLoopBkSel_Click(object sender, EventArgs e)
        {
            // Unlike the other button handlers, this one is also gated by _doEvents.
            if (!_doEvents)
                return;
            try
            {
                if (txScvrLoopBkEn.Text != ""
                    && !txScvrLoopBkEn.Text.Contains(" "))
                {
                    // Example: text "F" gives 0x0F; the box allows two hex digits, so the value
                    // fits the high byte.
                    ushort chanVal = Convert.ToUInt16(txScvrLoopBkEn.Text, 16);
                    // The caches and the view are refreshed only when the write succeeds.
                    if (LoopBackEnable(chanVal))
                    {
                        GetRegisterStats();
                        UpdateRegisterView();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        /// <summary>
        /// Loopback channel mask in bits 15:8. The power-down bits 5:0 in the cache are kept.
        /// Example: 0x0F with power-down 0x1B writes 0x0F1B.
        /// </summary>
        public bool LoopBackEnable(ushort chanVal)
        {
            chanVal <<= 8;
            // 0x003F keeps the three power-down fields in bits 5:0 and clears bits 7:6.
            _statLoopBkPwrDwnReg &= 0x003F;
            _statLoopBkPwrDwnReg |= chanVal;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_LOOPBK_PWRDWN_REG;
            return Write(_statLoopBkPwrDwnReg);
        }

        /// <summary>
        /// Clears bit 12 (secondary select) and bit 11 (select enable) as well as bits 1:0 and 7:6.
        /// Keeps channel bits 10:8 and mode bits 5:2.
        /// </summary>
        private void PllPrimary_Click(object sender, EventArgs e)
        {
            // Bit 13 and bits 15:14 are cleared too, so ClkSL drops from the cache while the
            // checkbox stays as it was. Example: 0x1A14 becomes 0x0214.
            _ctrlRDWRregister &= 0x073C;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            Write(_ctrlRDWRregister);
        }

        /// <summary>
        /// Sets bit 12 and writes the cached word without starting a read or write cycle.
        /// </summary>
        private void PllSecondary_Click(object sender, EventArgs e)
        {
            // Only bit 12 changes; bit 11 keeps its cached state.
            _ctrlRDWRregister |= 0x1000;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            Write(_ctrlRDWRregister);
        }

        /// <summary>
        /// Sets bit 11. Nothing in this form clears it except the primary selection.
        /// </summary>
        private void PllSelEnBtn_Click(object sender, EventArgs e)
        {
            // Example: 0x0214 becomes 0x0A14.
            _ctrlRDWRregister |= 0x0800;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            Write(_ctrlRDWRregister);
        }

        private void btnLoadMIF_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "MIF (*.mif)|*.mif";
            openDlg.Title = "Load MIF File";
            // Reopening the dialog starts at the last file chosen.
            if ("" != _mifFile)
                openDlg.FileName = _mifFile;
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                _mifFile = openDlg.FileName;
                // The parse result is not shown; ParseMIF reports only exceptions.
                ParseMIF();
            }
        }

        /// <summary>
        /// Writes 0x60 as the whole control word, replacing channel and mode. It then starts a read
        /// cycle and refreshes the view.
        /// </summary>
        private void ResetAddrBtn_Click(object sender, EventArgs e)
        {
            uint regVal = 0x60;
            if (!_doEvents)
                return;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            if (Write(regVal))
            {
                // The cache _ctrlRDWRregister still holds the old word, so the next cached write
                // restores the old channel and mode. This read cycle sends whatever is read back
                // with bit 0 set, such as 0x61 if 0x60 is still there.
                ReConfigControl(false);
                GetRegisterStats();
                UpdateRegisterView();
            }
        }

        /// <summary>
        /// Writes 0x80 as the whole control word, then refreshes just as Rst Addr does.
        /// </summary>
        private void ResetLogicBtn_Click(object sender, EventArgs e)
        {
            uint regVal = 0x80;
            if (!_doEvents)
                return;
            _blkNum = TRANSCVR_CTRL_BASE_BLK_NUM;
            _regOffset = TRANSCVR_CTRL_RDWR_REG;
            if (Write(regVal))
            {
                // Same sequence as ResetAddrBtn_Click; the cached control word keeps its old
                // value.
                ReConfigControl(false);
                GetRegisterStats();
                UpdateRegisterView();
            }
        }

        /// <summary>
        /// Reads Attention back after setting it and only changes the colour if the new state took
        /// effect.
        /// </summary>
        private void btnIdentify_Click(object sender, EventArgs e)
        {
            if (_hto.Attention)
            {
                _hto.Attention = false;
                // Reading the property back right after setting it confirms the change before the
                // colour follows.
                if (!_hto.Attention)
                    btnIdentify.BackColor = SystemColors.Control;
            }
            else
            {
                _hto.Attention = true;
                if (_hto.Attention)
                    btnIdentify.BackColor = Color.Green;
            }
        }

        private void Check_CkSL_CheckedChanged(object sender, EventArgs e)
        {
            if (!_doEvents)
                return;
            // Bit 13 is written at once, without a read or write cycle.
            UpdateCkSLBit(Check_CkSL.Checked);
        }

        /// <summary>
        /// Packs the three 2-bit boxes as (group &lt;&lt; 4) | (primary &lt;&lt; 2) | alternate.
        /// Example: 1, 2, 3 gives 0x10 | 0x08 | 0x03 = 0x1B. The loopback high byte is kept.
        /// </summary>
        private void btn_SelPD_Click(object sender, EventArgs e)
        {
            uint pdVal = (uint)TxScvrGroupPD.Value;
            pdVal <<= 2;
            // Each spinner is limited to 0..3, so each value fits its 2-bit field.
            pdVal |= (uint)PllPrimaryPD.Value;
            pdVal <<= 2;
            pdVal |= (uint)PllAlternatePD.Value;
            _statLoopBkPwrDwnReg &= 0xFF00;
            _statLoopBkPwrDwnReg |= (ushort)pdVal;
            _blkNum = TRANSCVR_STATUS_BASE_BLK_NUM;
            _regOffset = TRANSCVR_STAT_LOOPBK_PWRDWN_REG;
            // No refresh follows; the spinners keep the values entered, and the write result is
            // ignored.
            Write(_statLoopBkPwrDwnReg);
        }

        private void btn_LckToData_Click(object sender, EventArgs e)
        {
            try
            {
                // Conversion errors from the text box end up in this catch.
                RxLockToDataUpdate();
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_LckToRefClk_Click(object sender, EventArgs e)
        {
            try
            {
                RxLockToRefClkUpdate();
            }
            catch (Exception ex)
            {
                SystemError(ex);
            }
        }

        private void btn_Clr_Click(object sender, EventArgs e)
        {
            // Clears only the dump log; there is no hardware access.
            regTxtBox.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Re-enables the button that opened this window, whether or not disposing is true.
            if (_btnView != null)
                _btnView.Enabled = true;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCtrlFpga));
            this.dataLbl = new System.Windows.Forms.Label();
            this.OffsetLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Clr = new System.Windows.Forms.Button();
            this.regBlock = new System.Windows.Forms.NumericUpDown();
            this.regOffset = new System.Windows.Forms.NumericUpDown();
            this.BlockLbl = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnRegWrite = new System.Windows.Forms.Button();
            this.btnRegRead = new System.Windows.Forms.Button();
            this.txtRegData = new System.Windows.Forms.TextBox();
            this.regTxtBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.btnMasterRd = new System.Windows.Forms.Button();
            this.btnIdentify = new System.Windows.Forms.Button();
            this.btnMasterWr = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt6 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt7 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt4 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt5 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt3 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt0 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.LbkBistErrCnt1 = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.RxBistDone = new System.Windows.Forms.TextBox();
            this.btntxScvrLoopBkSel = new System.Windows.Forms.Button();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.RxBistError = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txScvrLoopBkEn = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.btnTxDigitalRst = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.TxDigitalRst = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.preemphTap2 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.preemphTap1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.preemphTap0 = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.VoltOffsetDiff = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.btnRxAnalogRst = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.RxAnalogRst = new System.Windows.Forms.TextBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.btnRxDigRst = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.RxDigitalRst = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.btn_LckToRefClk = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.rxLockToRefClk = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.btn_LckToData = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.rxLockToData = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.RxPLLlock = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.RxFreqLock = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.RxDCgain = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.RxEqualitation = new System.Windows.Forms.NumericUpDown();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.btnErrRst = new System.Windows.Forms.Button();
            this.listStatReg = new System.Windows.Forms.ListView();
            this.HS_statusMDne = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.HS_statusRdDn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.HS_statusErr = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.HS_statusBsy = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.HS_statusWrDn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ResetLogicBtn = new System.Windows.Forms.Button();
            this.btnLoadMIF = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.Check_CkSL = new System.Windows.Forms.CheckBox();
            this.TxScvrGroupPD = new System.Windows.Forms.NumericUpDown();
            this.PllPrimaryPD = new System.Windows.Forms.NumericUpDown();
            this.PllAlternatePD = new System.Windows.Forms.NumericUpDown();
            this.btn_SelPD = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.PLL_lockL = new System.Windows.Forms.TextBox();
            this.PLL_lockLA = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.PllSelEnBtn = new System.Windows.Forms.Button();
            this.PllSecondary = new System.Windows.Forms.RadioButton();
            this.PllPrimary = new System.Windows.Forms.RadioButton();
            this.ClkDivisor = new System.Windows.Forms.GroupBox();
            this.ClockDivisor = new System.Windows.Forms.ComboBox();
            this.ResetAddrBtn = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ModeSelect = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.XcvrChSel = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regOffset)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preemphTap2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preemphTap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preemphTap0)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RxEqualitation)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxScvrGroupPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PllPrimaryPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PllAlternatePD)).BeginInit();
            this.ClkDivisor.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XcvrChSel)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLbl
            // 
            this.dataLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataLbl.AutoSize = true;
            this.dataLbl.Location = new System.Drawing.Point(90, 314);
            this.dataLbl.Name = "dataLbl";
            this.dataLbl.Size = new System.Drawing.Size(30, 13);
            this.dataLbl.TabIndex = 22;
            this.dataLbl.Text = "Data";
            // 
            // OffsetLbl
            // 
            this.OffsetLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OffsetLbl.AutoSize = true;
            this.OffsetLbl.Location = new System.Drawing.Point(171, 270);
            this.OffsetLbl.Name = "OffsetLbl";
            this.OffsetLbl.Size = new System.Drawing.Size(35, 13);
            this.OffsetLbl.TabIndex = 21;
            this.OffsetLbl.Text = "Offset";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(154, 286);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "0x";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "0x";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btn_Clr);
            this.groupBox1.Controls.Add(this.regBlock);
            this.groupBox1.Controls.Add(this.regOffset);
            this.groupBox1.Controls.Add(this.BlockLbl);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dataLbl);
            this.groupBox1.Controls.Add(this.OffsetLbl);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnRegWrite);
            this.groupBox1.Controls.Add(this.btnRegRead);
            this.groupBox1.Controls.Add(this.txtRegData);
            this.groupBox1.Controls.Add(this.regTxtBox);
            this.groupBox1.Location = new System.Drawing.Point(404, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 357);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Register Dump";
            // 
            // btn_Clr
            // 
            this.btn_Clr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Clr.Location = new System.Drawing.Point(170, 325);
            this.btn_Clr.Name = "btn_Clr";
            this.btn_Clr.Size = new System.Drawing.Size(49, 22);
            this.btn_Clr.TabIndex = 28;
            this.btn_Clr.Text = "Clear";
            this.btn_Clr.UseVisualStyleBackColor = true;
            this.btn_Clr.Click += new System.EventHandler(this.btn_Clr_Click);
            // 
            // regBlock
            // 
            this.regBlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.regBlock.Hexadecimal = true;
            this.regBlock.Location = new System.Drawing.Point(93, 284);
            this.regBlock.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.regBlock.Name = "regBlock";
            this.regBlock.Size = new System.Drawing.Size(45, 20);
            this.regBlock.TabIndex = 27;
            this.regBlock.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // regOffset
            // 
            this.regOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.regOffset.Hexadecimal = true;
            this.regOffset.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.regOffset.Location = new System.Drawing.Point(174, 285);
            this.regOffset.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.regOffset.Name = "regOffset";
            this.regOffset.Size = new System.Drawing.Size(45, 20);
            this.regOffset.TabIndex = 26;
            // 
            // BlockLbl
            // 
            this.BlockLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BlockLbl.AutoSize = true;
            this.BlockLbl.Location = new System.Drawing.Point(90, 270);
            this.BlockLbl.Name = "BlockLbl";
            this.BlockLbl.Size = new System.Drawing.Size(34, 13);
            this.BlockLbl.TabIndex = 25;
            this.BlockLbl.Text = "Block";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(73, 287);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "0x";
            // 
            // btnRegWrite
            // 
            this.btnRegWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegWrite.Location = new System.Drawing.Point(9, 325);
            this.btnRegWrite.Name = "btnRegWrite";
            this.btnRegWrite.Size = new System.Drawing.Size(52, 23);
            this.btnRegWrite.TabIndex = 16;
            this.btnRegWrite.Text = "Write";
            this.btnRegWrite.UseVisualStyleBackColor = true;
            this.btnRegWrite.Click += new System.EventHandler(this.btnRegWrite_Click);
            // 
            // btnRegRead
            // 
            this.btnRegRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegRead.Location = new System.Drawing.Point(9, 281);
            this.btnRegRead.Name = "btnRegRead";
            this.btnRegRead.Size = new System.Drawing.Size(52, 23);
            this.btnRegRead.TabIndex = 15;
            this.btnRegRead.Text = "Read";
            this.btnRegRead.UseVisualStyleBackColor = true;
            this.btnRegRead.Click += new System.EventHandler(this.btnRegRead_Click);
            // 
            // txtRegData
            // 
            this.txtRegData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRegData.Location = new System.Drawing.Point(93, 328);
            this.txtRegData.MaxLength = 4;
            this.txtRegData.Name = "txtRegData";
            this.txtRegData.Size = new System.Drawing.Size(45, 20);
            this.txtRegData.TabIndex = 17;
            this.txtRegData.Text = "0";
            // 
            // regTxtBox
            // 
            this.regTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.regTxtBox.Location = new System.Drawing.Point(10, 15);
            this.regTxtBox.Multiline = true;
            this.regTxtBox.Name = "regTxtBox";
            this.regTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.regTxtBox.Size = new System.Drawing.Size(221, 250);
            this.regTxtBox.TabIndex = 8;
            this.regTxtBox.WordWrap = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.groupBox28);
            this.groupBox2.Controls.Add(this.groupBox25);
            this.groupBox2.Controls.Add(this.groupBox17);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox11);
            this.groupBox2.Controls.Add(this.groupBox10);
            this.groupBox2.Location = new System.Drawing.Point(4, -2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(650, 583);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.btnMasterRd);
            this.groupBox28.Controls.Add(this.btnIdentify);
            this.groupBox28.Controls.Add(this.btnMasterWr);
            this.groupBox28.Location = new System.Drawing.Point(305, 417);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(91, 156);
            this.groupBox28.TabIndex = 12;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Master Control";
            // 
            // btnMasterRd
            // 
            this.btnMasterRd.Location = new System.Drawing.Point(15, 47);
            this.btnMasterRd.Name = "btnMasterRd";
            this.btnMasterRd.Size = new System.Drawing.Size(59, 23);
            this.btnMasterRd.TabIndex = 17;
            this.btnMasterRd.Text = "Refresh";
            this.btnMasterRd.UseVisualStyleBackColor = true;
            this.btnMasterRd.Click += new System.EventHandler(this.btnMasterRd_Click);
            // 
            // btnIdentify
            // 
            this.btnIdentify.Location = new System.Drawing.Point(15, 19);
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.Size = new System.Drawing.Size(60, 22);
            this.btnIdentify.TabIndex = 14;
            this.btnIdentify.Text = "Identify";
            this.btnIdentify.UseVisualStyleBackColor = true;
            this.btnIdentify.Click += new System.EventHandler(this.btnIdentify_Click);
            // 
            // btnMasterWr
            // 
            this.btnMasterWr.Location = new System.Drawing.Point(15, 74);
            this.btnMasterWr.Name = "btnMasterWr";
            this.btnMasterWr.Size = new System.Drawing.Size(60, 23);
            this.btnMasterWr.TabIndex = 16;
            this.btnMasterWr.Text = "Write";
            this.btnMasterWr.UseVisualStyleBackColor = true;
            this.btnMasterWr.Click += new System.EventHandler(this.btnMasterWr_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.groupBox26);
            this.groupBox25.Controls.Add(this.groupBox13);
            this.groupBox25.Location = new System.Drawing.Point(404, 11);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(237, 211);
            this.groupBox25.TabIndex = 10;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Loopback Control";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.label30);
            this.groupBox26.Controls.Add(this.label31);
            this.groupBox26.Controls.Add(this.label32);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt6);
            this.groupBox26.Controls.Add(this.label33);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt7);
            this.groupBox26.Controls.Add(this.label34);
            this.groupBox26.Controls.Add(this.label35);
            this.groupBox26.Controls.Add(this.label36);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt4);
            this.groupBox26.Controls.Add(this.label37);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt5);
            this.groupBox26.Controls.Add(this.label26);
            this.groupBox26.Controls.Add(this.label27);
            this.groupBox26.Controls.Add(this.label28);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt2);
            this.groupBox26.Controls.Add(this.label29);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt3);
            this.groupBox26.Controls.Add(this.label25);
            this.groupBox26.Controls.Add(this.label24);
            this.groupBox26.Controls.Add(this.label23);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt0);
            this.groupBox26.Controls.Add(this.label22);
            this.groupBox26.Controls.Add(this.LbkBistErrCnt1);
            this.groupBox26.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox26.Location = new System.Drawing.Point(111, 14);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(121, 191);
            this.groupBox26.TabIndex = 6;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "BIST Err";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(72, 144);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(44, 13);
            this.label30.TabIndex = 38;
            this.label30.Text = "Count 6";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 144);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(44, 13);
            this.label31.TabIndex = 37;
            this.label31.Text = "Count 7";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(64, 162);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(18, 13);
            this.label32.TabIndex = 36;
            this.label32.Text = "0x";
            // 
            // LbkBistErrCnt6
            // 
            this.LbkBistErrCnt6.Location = new System.Drawing.Point(82, 159);
            this.LbkBistErrCnt6.Name = "LbkBistErrCnt6";
            this.LbkBistErrCnt6.ReadOnly = true;
            this.LbkBistErrCnt6.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt6.TabIndex = 35;
            this.LbkBistErrCnt6.Text = "0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(7, 162);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(18, 13);
            this.label33.TabIndex = 34;
            this.label33.Text = "0x";
            // 
            // LbkBistErrCnt7
            // 
            this.LbkBistErrCnt7.Location = new System.Drawing.Point(25, 159);
            this.LbkBistErrCnt7.Name = "LbkBistErrCnt7";
            this.LbkBistErrCnt7.ReadOnly = true;
            this.LbkBistErrCnt7.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt7.TabIndex = 33;
            this.LbkBistErrCnt7.Text = "0";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(71, 105);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(44, 13);
            this.label34.TabIndex = 32;
            this.label34.Text = "Count 4";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(14, 105);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 13);
            this.label35.TabIndex = 31;
            this.label35.Text = "Count 5";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label36.Location = new System.Drawing.Point(63, 123);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(18, 13);
            this.label36.TabIndex = 30;
            this.label36.Text = "0x";
            // 
            // LbkBistErrCnt4
            // 
            this.LbkBistErrCnt4.Location = new System.Drawing.Point(81, 120);
            this.LbkBistErrCnt4.Name = "LbkBistErrCnt4";
            this.LbkBistErrCnt4.ReadOnly = true;
            this.LbkBistErrCnt4.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt4.TabIndex = 29;
            this.LbkBistErrCnt4.Text = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label37.Location = new System.Drawing.Point(6, 123);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(18, 13);
            this.label37.TabIndex = 28;
            this.label37.Text = "0x";
            // 
            // LbkBistErrCnt5
            // 
            this.LbkBistErrCnt5.Location = new System.Drawing.Point(24, 120);
            this.LbkBistErrCnt5.Name = "LbkBistErrCnt5";
            this.LbkBistErrCnt5.ReadOnly = true;
            this.LbkBistErrCnt5.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt5.TabIndex = 27;
            this.LbkBistErrCnt5.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(71, 53);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 13);
            this.label26.TabIndex = 26;
            this.label26.Text = "Count 2";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(14, 53);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 13);
            this.label27.TabIndex = 25;
            this.label27.Text = "Count 3";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(63, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(18, 13);
            this.label28.TabIndex = 24;
            this.label28.Text = "0x";
            // 
            // LbkBistErrCnt2
            // 
            this.LbkBistErrCnt2.Location = new System.Drawing.Point(81, 68);
            this.LbkBistErrCnt2.Name = "LbkBistErrCnt2";
            this.LbkBistErrCnt2.ReadOnly = true;
            this.LbkBistErrCnt2.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt2.TabIndex = 23;
            this.LbkBistErrCnt2.Text = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(6, 71);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(18, 13);
            this.label29.TabIndex = 22;
            this.label29.Text = "0x";
            // 
            // LbkBistErrCnt3
            // 
            this.LbkBistErrCnt3.Location = new System.Drawing.Point(24, 68);
            this.LbkBistErrCnt3.Name = "LbkBistErrCnt3";
            this.LbkBistErrCnt3.ReadOnly = true;
            this.LbkBistErrCnt3.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt3.TabIndex = 21;
            this.LbkBistErrCnt3.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(70, 14);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 13);
            this.label25.TabIndex = 20;
            this.label25.Text = "Count 0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(13, 14);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "Count 1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.Location = new System.Drawing.Point(62, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(18, 13);
            this.label23.TabIndex = 18;
            this.label23.Text = "0x";
            // 
            // LbkBistErrCnt0
            // 
            this.LbkBistErrCnt0.Location = new System.Drawing.Point(80, 29);
            this.LbkBistErrCnt0.Name = "LbkBistErrCnt0";
            this.LbkBistErrCnt0.ReadOnly = true;
            this.LbkBistErrCnt0.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt0.TabIndex = 17;
            this.LbkBistErrCnt0.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(5, 32);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(18, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "0x";
            // 
            // LbkBistErrCnt1
            // 
            this.LbkBistErrCnt1.Location = new System.Drawing.Point(23, 29);
            this.LbkBistErrCnt1.Name = "LbkBistErrCnt1";
            this.LbkBistErrCnt1.ReadOnly = true;
            this.LbkBistErrCnt1.Size = new System.Drawing.Size(34, 20);
            this.LbkBistErrCnt1.TabIndex = 15;
            this.LbkBistErrCnt1.Text = "0";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBox22);
            this.groupBox13.Controls.Add(this.btntxScvrLoopBkSel);
            this.groupBox13.Controls.Add(this.groupBox21);
            this.groupBox13.Controls.Add(this.label11);
            this.groupBox13.Controls.Add(this.txScvrLoopBkEn);
            this.groupBox13.Location = new System.Drawing.Point(7, 14);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(98, 191);
            this.groupBox13.TabIndex = 5;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Channel Enable";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.label20);
            this.groupBox22.Controls.Add(this.RxBistDone);
            this.groupBox22.Location = new System.Drawing.Point(12, 129);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(78, 48);
            this.groupBox22.TabIndex = 14;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "BIST Done";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(18, 13);
            this.label20.TabIndex = 16;
            this.label20.Text = "0x";
            // 
            // RxBistDone
            // 
            this.RxBistDone.Location = new System.Drawing.Point(25, 14);
            this.RxBistDone.Name = "RxBistDone";
            this.RxBistDone.ReadOnly = true;
            this.RxBistDone.Size = new System.Drawing.Size(34, 20);
            this.RxBistDone.TabIndex = 15;
            this.RxBistDone.Text = "0";
            // 
            // btntxScvrLoopBkSel
            // 
            this.btntxScvrLoopBkSel.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btntxScvrLoopBkSel.Location = new System.Drawing.Point(29, 45);
            this.btntxScvrLoopBkSel.Name = "btntxScvrLoopBkSel";
            this.btntxScvrLoopBkSel.Size = new System.Drawing.Size(41, 19);
            this.btntxScvrLoopBkSel.TabIndex = 16;
            this.btntxScvrLoopBkSel.Text = "Sel";
            this.btntxScvrLoopBkSel.UseVisualStyleBackColor = true;
            this.btntxScvrLoopBkSel.Click += new System.EventHandler(this.btntxScvrLoopBkSel_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.label19);
            this.groupBox21.Controls.Add(this.RxBistError);
            this.groupBox21.Location = new System.Drawing.Point(12, 78);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(72, 47);
            this.groupBox21.TabIndex = 13;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "BIST Error";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 17);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(18, 13);
            this.label19.TabIndex = 16;
            this.label19.Text = "0x";
            // 
            // RxBistError
            // 
            this.RxBistError.Location = new System.Drawing.Point(25, 14);
            this.RxBistError.Name = "RxBistError";
            this.RxBistError.ReadOnly = true;
            this.RxBistError.Size = new System.Drawing.Size(34, 20);
            this.RxBistError.TabIndex = 15;
            this.RxBistError.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "0x";
            // 
            // txScvrLoopBkEn
            // 
            this.txScvrLoopBkEn.Location = new System.Drawing.Point(31, 20);
            this.txScvrLoopBkEn.MaxLength = 2;
            this.txScvrLoopBkEn.Name = "txScvrLoopBkEn";
            this.txScvrLoopBkEn.Size = new System.Drawing.Size(34, 20);
            this.txScvrLoopBkEn.TabIndex = 0;
            this.txScvrLoopBkEn.Text = "0";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.groupBox20);
            this.groupBox17.Controls.Add(this.groupBox8);
            this.groupBox17.Controls.Add(this.groupBox6);
            this.groupBox17.Location = new System.Drawing.Point(12, 417);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(289, 156);
            this.groupBox17.TabIndex = 11;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Transmit";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.btnTxDigitalRst);
            this.groupBox20.Controls.Add(this.label18);
            this.groupBox20.Controls.Add(this.TxDigitalRst);
            this.groupBox20.Location = new System.Drawing.Point(132, 78);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(96, 71);
            this.groupBox20.TabIndex = 12;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Digital Rst";
            // 
            // btnTxDigitalRst
            // 
            this.btnTxDigitalRst.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnTxDigitalRst.Location = new System.Drawing.Point(28, 42);
            this.btnTxDigitalRst.Name = "btnTxDigitalRst";
            this.btnTxDigitalRst.Size = new System.Drawing.Size(41, 19);
            this.btnTxDigitalRst.TabIndex = 17;
            this.btnTxDigitalRst.Text = "Rst";
            this.btnTxDigitalRst.UseVisualStyleBackColor = true;
            this.btnTxDigitalRst.Click += new System.EventHandler(this.btnTxDigitalRst_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "0x";
            // 
            // TxDigitalRst
            // 
            this.TxDigitalRst.Location = new System.Drawing.Point(31, 16);
            this.TxDigitalRst.MaxLength = 2;
            this.TxDigitalRst.Name = "TxDigitalRst";
            this.TxDigitalRst.Size = new System.Drawing.Size(34, 20);
            this.TxDigitalRst.TabIndex = 15;
            this.TxDigitalRst.Text = "0";
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.preemphTap2);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.preemphTap1);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.preemphTap0);
            this.groupBox8.Location = new System.Drawing.Point(7, 14);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(118, 135);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Preemphasis";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Tap 2";
            // 
            // preemphTap2
            // 
            this.preemphTap2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.preemphTap2.Location = new System.Drawing.Point(14, 111);
            this.preemphTap2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.preemphTap2.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.preemphTap2.Name = "preemphTap2";
            this.preemphTap2.Size = new System.Drawing.Size(45, 20);
            this.preemphTap2.TabIndex = 16;
            this.preemphTap2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.preemphTap2.ValueChanged += new System.EventHandler(this.preemphTap2_ValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Tap 1";
            // 
            // preemphTap1
            // 
            this.preemphTap1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.preemphTap1.Location = new System.Drawing.Point(14, 74);
            this.preemphTap1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.preemphTap1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.preemphTap1.Name = "preemphTap1";
            this.preemphTap1.Size = new System.Drawing.Size(45, 20);
            this.preemphTap1.TabIndex = 14;
            this.preemphTap1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.preemphTap1.ValueChanged += new System.EventHandler(this.preemphTap1_ValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Tap 0";
            // 
            // preemphTap0
            // 
            this.preemphTap0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.preemphTap0.Location = new System.Drawing.Point(14, 34);
            this.preemphTap0.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.preemphTap0.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.preemphTap0.Name = "preemphTap0";
            this.preemphTap0.Size = new System.Drawing.Size(45, 20);
            this.preemphTap0.TabIndex = 12;
            this.preemphTap0.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.preemphTap0.ValueChanged += new System.EventHandler(this.preemphTap0_ValueChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.VoltOffsetDiff);
            this.groupBox6.Location = new System.Drawing.Point(131, 14);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(97, 61);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Diff Amplitude";
            // 
            // VoltOffsetDiff
            // 
            this.VoltOffsetDiff.FormattingEnabled = true;
            this.VoltOffsetDiff.Location = new System.Drawing.Point(6, 26);
            this.VoltOffsetDiff.Name = "VoltOffsetDiff";
            this.VoltOffsetDiff.Size = new System.Drawing.Size(86, 21);
            this.VoltOffsetDiff.TabIndex = 0;
            this.VoltOffsetDiff.SelectedIndexChanged += new System.EventHandler(this.VoltOffsetDiff_SelectedIndexChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.groupBox18);
            this.groupBox11.Controls.Add(this.groupBox19);
            this.groupBox11.Controls.Add(this.groupBox16);
            this.groupBox11.Controls.Add(this.groupBox15);
            this.groupBox11.Controls.Add(this.groupBox14);
            this.groupBox11.Controls.Add(this.groupBox3);
            this.groupBox11.Controls.Add(this.groupBox7);
            this.groupBox11.Controls.Add(this.groupBox9);
            this.groupBox11.Location = new System.Drawing.Point(12, 237);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(385, 177);
            this.groupBox11.TabIndex = 10;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Receive";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.btnRxAnalogRst);
            this.groupBox18.Controls.Add(this.label16);
            this.groupBox18.Controls.Add(this.RxAnalogRst);
            this.groupBox18.Location = new System.Drawing.Point(293, 94);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(83, 71);
            this.groupBox18.TabIndex = 12;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Analog Rst";
            // 
            // btnRxAnalogRst
            // 
            this.btnRxAnalogRst.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRxAnalogRst.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnRxAnalogRst.Location = new System.Drawing.Point(21, 42);
            this.btnRxAnalogRst.Name = "btnRxAnalogRst";
            this.btnRxAnalogRst.Size = new System.Drawing.Size(41, 19);
            this.btnRxAnalogRst.TabIndex = 17;
            this.btnRxAnalogRst.Text = "Rst";
            this.btnRxAnalogRst.UseVisualStyleBackColor = true;
            this.btnRxAnalogRst.Click += new System.EventHandler(this.btnRxAnalogRst_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "0x";
            // 
            // RxAnalogRst
            // 
            this.RxAnalogRst.Location = new System.Drawing.Point(24, 16);
            this.RxAnalogRst.MaxLength = 2;
            this.RxAnalogRst.Name = "RxAnalogRst";
            this.RxAnalogRst.Size = new System.Drawing.Size(34, 20);
            this.RxAnalogRst.TabIndex = 15;
            this.RxAnalogRst.Text = "0";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.btnRxDigRst);
            this.groupBox19.Controls.Add(this.label17);
            this.groupBox19.Controls.Add(this.RxDigitalRst);
            this.groupBox19.Location = new System.Drawing.Point(293, 19);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(83, 66);
            this.groupBox19.TabIndex = 11;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Digital Rst";
            // 
            // btnRxDigRst
            // 
            this.btnRxDigRst.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnRxDigRst.Location = new System.Drawing.Point(21, 42);
            this.btnRxDigRst.Name = "btnRxDigRst";
            this.btnRxDigRst.Size = new System.Drawing.Size(41, 19);
            this.btnRxDigRst.TabIndex = 17;
            this.btnRxDigRst.Text = "Rst";
            this.btnRxDigRst.UseVisualStyleBackColor = true;
            this.btnRxDigRst.Click += new System.EventHandler(this.btnRxDigRst_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 13);
            this.label17.TabIndex = 16;
            this.label17.Text = "0x";
            // 
            // RxDigitalRst
            // 
            this.RxDigitalRst.Location = new System.Drawing.Point(24, 16);
            this.RxDigitalRst.MaxLength = 2;
            this.RxDigitalRst.Name = "RxDigitalRst";
            this.RxDigitalRst.Size = new System.Drawing.Size(34, 20);
            this.RxDigitalRst.TabIndex = 15;
            this.RxDigitalRst.Text = "0";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.btn_LckToRefClk);
            this.groupBox16.Controls.Add(this.label15);
            this.groupBox16.Controls.Add(this.rxLockToRefClk);
            this.groupBox16.Location = new System.Drawing.Point(196, 94);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(93, 71);
            this.groupBox16.TabIndex = 10;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Lock to RefClk";
            // 
            // btn_LckToRefClk
            // 
            this.btn_LckToRefClk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_LckToRefClk.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btn_LckToRefClk.Location = new System.Drawing.Point(26, 42);
            this.btn_LckToRefClk.Name = "btn_LckToRefClk";
            this.btn_LckToRefClk.Size = new System.Drawing.Size(41, 19);
            this.btn_LckToRefClk.TabIndex = 18;
            this.btn_LckToRefClk.Text = "Set";
            this.btn_LckToRefClk.UseVisualStyleBackColor = true;
            this.btn_LckToRefClk.Click += new System.EventHandler(this.btn_LckToRefClk_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "0x";
            // 
            // rxLockToRefClk
            // 
            this.rxLockToRefClk.Location = new System.Drawing.Point(29, 16);
            this.rxLockToRefClk.MaxLength = 2;
            this.rxLockToRefClk.Name = "rxLockToRefClk";
            this.rxLockToRefClk.Size = new System.Drawing.Size(34, 20);
            this.rxLockToRefClk.TabIndex = 15;
            this.rxLockToRefClk.Text = "0";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.btn_LckToData);
            this.groupBox15.Controls.Add(this.label14);
            this.groupBox15.Controls.Add(this.rxLockToData);
            this.groupBox15.Location = new System.Drawing.Point(196, 19);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(93, 66);
            this.groupBox15.TabIndex = 9;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Lock to Data";
            // 
            // btn_LckToData
            // 
            this.btn_LckToData.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btn_LckToData.Location = new System.Drawing.Point(26, 42);
            this.btn_LckToData.Name = "btn_LckToData";
            this.btn_LckToData.Size = new System.Drawing.Size(41, 19);
            this.btn_LckToData.TabIndex = 18;
            this.btn_LckToData.Text = "Set";
            this.btn_LckToData.UseVisualStyleBackColor = true;
            this.btn_LckToData.Click += new System.EventHandler(this.btn_LckToData_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "0x";
            // 
            // rxLockToData
            // 
            this.rxLockToData.Location = new System.Drawing.Point(29, 16);
            this.rxLockToData.MaxLength = 2;
            this.rxLockToData.Name = "rxLockToData";
            this.rxLockToData.Size = new System.Drawing.Size(34, 20);
            this.rxLockToData.TabIndex = 15;
            this.rxLockToData.Text = "0";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label13);
            this.groupBox14.Controls.Add(this.RxPLLlock);
            this.groupBox14.Location = new System.Drawing.Point(112, 67);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(79, 48);
            this.groupBox14.TabIndex = 8;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "PLL Lock";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "0x";
            // 
            // RxPLLlock
            // 
            this.RxPLLlock.Location = new System.Drawing.Point(25, 14);
            this.RxPLLlock.Name = "RxPLLlock";
            this.RxPLLlock.ReadOnly = true;
            this.RxPLLlock.Size = new System.Drawing.Size(34, 20);
            this.RxPLLlock.TabIndex = 15;
            this.RxPLLlock.Text = "0";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.RxFreqLock);
            this.groupBox3.Location = new System.Drawing.Point(112, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(79, 45);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Freq Lock";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "0x";
            // 
            // RxFreqLock
            // 
            this.RxFreqLock.Location = new System.Drawing.Point(25, 14);
            this.RxFreqLock.Name = "RxFreqLock";
            this.RxFreqLock.ReadOnly = true;
            this.RxFreqLock.Size = new System.Drawing.Size(34, 20);
            this.RxFreqLock.TabIndex = 15;
            this.RxFreqLock.Text = "0";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.RxDCgain);
            this.groupBox7.Location = new System.Drawing.Point(6, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(103, 46);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "DC Gain";
            // 
            // RxDCgain
            // 
            this.RxDCgain.FormattingEnabled = true;
            this.RxDCgain.Location = new System.Drawing.Point(6, 16);
            this.RxDCgain.Name = "RxDCgain";
            this.RxDCgain.Size = new System.Drawing.Size(86, 21);
            this.RxDCgain.TabIndex = 0;
            this.RxDCgain.SelectedIndexChanged += new System.EventHandler(this.RxDCgain_SelectedIndexChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.RxEqualitation);
            this.groupBox9.Location = new System.Drawing.Point(7, 67);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(102, 48);
            this.groupBox9.TabIndex = 6;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Equalization";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(52, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "dB";
            // 
            // RxEqualitation
            // 
            this.RxEqualitation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.RxEqualitation.Location = new System.Drawing.Point(6, 18);
            this.RxEqualitation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.RxEqualitation.Name = "RxEqualitation";
            this.RxEqualitation.Size = new System.Drawing.Size(45, 20);
            this.RxEqualitation.TabIndex = 12;
            this.RxEqualitation.ValueChanged += new System.EventHandler(this.RxEqualitation_ValueChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox24);
            this.groupBox10.Controls.Add(this.ResetLogicBtn);
            this.groupBox10.Controls.Add(this.btnLoadMIF);
            this.groupBox10.Controls.Add(this.groupBox12);
            this.groupBox10.Controls.Add(this.ClkDivisor);
            this.groupBox10.Controls.Add(this.ResetAddrBtn);
            this.groupBox10.Controls.Add(this.groupBox5);
            this.groupBox10.Controls.Add(this.groupBox4);
            this.groupBox10.Location = new System.Drawing.Point(12, 11);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(385, 224);
            this.groupBox10.TabIndex = 9;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Transceiver";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.btnErrRst);
            this.groupBox24.Controls.Add(this.listStatReg);
            this.groupBox24.Location = new System.Drawing.Point(142, 8);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(237, 59);
            this.groupBox24.TabIndex = 8;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Status";
            // 
            // btnErrRst
            // 
            this.btnErrRst.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnErrRst.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnErrRst.Location = new System.Drawing.Point(200, 22);
            this.btnErrRst.Name = "btnErrRst";
            this.btnErrRst.Size = new System.Drawing.Size(32, 21);
            this.btnErrRst.TabIndex = 18;
            this.btnErrRst.Text = "Rst";
            this.btnErrRst.UseVisualStyleBackColor = true;
            this.btnErrRst.Click += new System.EventHandler(this.btnErrRst_Click);
            // 
            // listStatReg
            // 
            this.listStatReg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStatReg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStatReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStatReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HS_statusMDne,
            this.HS_statusRdDn,
            this.HS_statusErr,
            this.HS_statusBsy,
            this.HS_statusWrDn});
            this.listStatReg.Enabled = false;
            this.listStatReg.FullRowSelect = true;
            this.listStatReg.GridLines = true;
            this.listStatReg.Location = new System.Drawing.Point(4, 13);
            this.listStatReg.MultiSelect = false;
            this.listStatReg.Name = "listStatReg";
            this.listStatReg.Scrollable = false;
            this.listStatReg.Size = new System.Drawing.Size(190, 41);
            this.listStatReg.TabIndex = 2;
            this.listStatReg.UseCompatibleStateImageBehavior = false;
            this.listStatReg.View = System.Windows.Forms.View.Details;
            // 
            // HS_statusMDne
            // 
            this.HS_statusMDne.Text = "MDne";
            this.HS_statusMDne.Width = 43;
            // 
            // HS_statusRdDn
            // 
            this.HS_statusRdDn.Text = "RdDn";
            this.HS_statusRdDn.Width = 42;
            // 
            // HS_statusErr
            // 
            this.HS_statusErr.Text = "Err";
            this.HS_statusErr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HS_statusErr.Width = 27;
            // 
            // HS_statusBsy
            // 
            this.HS_statusBsy.Text = "Bsy";
            this.HS_statusBsy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HS_statusBsy.Width = 34;
            // 
            // HS_statusWrDn
            // 
            this.HS_statusWrDn.Text = "Wrdn";
            this.HS_statusWrDn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HS_statusWrDn.Width = 39;
            // 
            // ResetLogicBtn
            // 
            this.ResetLogicBtn.Location = new System.Drawing.Point(123, 199);
            this.ResetLogicBtn.Name = "ResetLogicBtn";
            this.ResetLogicBtn.Size = new System.Drawing.Size(60, 23);
            this.ResetLogicBtn.TabIndex = 2;
            this.ResetLogicBtn.Text = "Rst Logic";
            this.ResetLogicBtn.UseVisualStyleBackColor = true;
            this.ResetLogicBtn.Click += new System.EventHandler(this.ResetLogicBtn_Click);
            // 
            // btnLoadMIF
            // 
            this.btnLoadMIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnLoadMIF.Location = new System.Drawing.Point(13, 199);
            this.btnLoadMIF.Name = "btnLoadMIF";
            this.btnLoadMIF.Size = new System.Drawing.Size(39, 23);
            this.btnLoadMIF.TabIndex = 9;
            this.btnLoadMIF.Text = "MIF";
            this.btnLoadMIF.UseVisualStyleBackColor = true;
            this.btnLoadMIF.Click += new System.EventHandler(this.btnLoadMIF_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.groupBox27);
            this.groupBox12.Controls.Add(this.label38);
            this.groupBox12.Controls.Add(this.PLL_lockL);
            this.groupBox12.Controls.Add(this.PLL_lockLA);
            this.groupBox12.Controls.Add(this.label39);
            this.groupBox12.Controls.Add(this.PllSelEnBtn);
            this.groupBox12.Controls.Add(this.PllSecondary);
            this.groupBox12.Controls.Add(this.PllPrimary);
            this.groupBox12.Location = new System.Drawing.Point(7, 68);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(290, 125);
            this.groupBox12.TabIndex = 4;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "PLL Select";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.Check_CkSL);
            this.groupBox27.Controls.Add(this.TxScvrGroupPD);
            this.groupBox27.Controls.Add(this.PllPrimaryPD);
            this.groupBox27.Controls.Add(this.PllAlternatePD);
            this.groupBox27.Controls.Add(this.btn_SelPD);
            this.groupBox27.Controls.Add(this.label10);
            this.groupBox27.Controls.Add(this.label8);
            this.groupBox27.Controls.Add(this.label9);
            this.groupBox27.Location = new System.Drawing.Point(166, 7);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(118, 114);
            this.groupBox27.TabIndex = 10;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Power Dwn";
            // 
            // Check_CkSL
            // 
            this.Check_CkSL.AutoSize = true;
            this.Check_CkSL.Location = new System.Drawing.Point(8, 85);
            this.Check_CkSL.Name = "Check_CkSL";
            this.Check_CkSL.Size = new System.Drawing.Size(54, 17);
            this.Check_CkSL.TabIndex = 14;
            this.Check_CkSL.Text = "ClkSL";
            this.Check_CkSL.UseVisualStyleBackColor = true;
            this.Check_CkSL.CheckedChanged += new System.EventHandler(this.Check_CkSL_CheckedChanged);
            // 
            // TxScvrGroupPD
            // 
            this.TxScvrGroupPD.Location = new System.Drawing.Point(80, 61);
            this.TxScvrGroupPD.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.TxScvrGroupPD.Name = "TxScvrGroupPD";
            this.TxScvrGroupPD.Size = new System.Drawing.Size(30, 20);
            this.TxScvrGroupPD.TabIndex = 13;
            // 
            // PllPrimaryPD
            // 
            this.PllPrimaryPD.Location = new System.Drawing.Point(80, 37);
            this.PllPrimaryPD.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.PllPrimaryPD.Name = "PllPrimaryPD";
            this.PllPrimaryPD.Size = new System.Drawing.Size(30, 20);
            this.PllPrimaryPD.TabIndex = 12;
            // 
            // PllAlternatePD
            // 
            this.PllAlternatePD.Location = new System.Drawing.Point(80, 12);
            this.PllAlternatePD.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.PllAlternatePD.Name = "PllAlternatePD";
            this.PllAlternatePD.Size = new System.Drawing.Size(30, 20);
            this.PllAlternatePD.TabIndex = 11;
            // 
            // btn_SelPD
            // 
            this.btn_SelPD.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btn_SelPD.Location = new System.Drawing.Point(67, 86);
            this.btn_SelPD.Name = "btn_SelPD";
            this.btn_SelPD.Size = new System.Drawing.Size(47, 19);
            this.btn_SelPD.TabIndex = 9;
            this.btn_SelPD.Text = "Sel PD";
            this.btn_SelPD.UseVisualStyleBackColor = true;
            this.btn_SelPD.Click += new System.EventHandler(this.btn_SelPD_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "GXP_PD";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "PLL_PD";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "PLL_PDA";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(88, 53);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(45, 13);
            this.label38.TabIndex = 9;
            this.label38.Text = "PLL_LA";
            // 
            // PLL_lockL
            // 
            this.PLL_lockL.Location = new System.Drawing.Point(135, 26);
            this.PLL_lockL.Name = "PLL_lockL";
            this.PLL_lockL.ReadOnly = true;
            this.PLL_lockL.Size = new System.Drawing.Size(25, 20);
            this.PLL_lockL.TabIndex = 8;
            this.PLL_lockL.Text = "0";
            // 
            // PLL_lockLA
            // 
            this.PLL_lockLA.Location = new System.Drawing.Point(135, 50);
            this.PLL_lockLA.Name = "PLL_lockLA";
            this.PLL_lockLA.ReadOnly = true;
            this.PLL_lockLA.Size = new System.Drawing.Size(25, 20);
            this.PLL_lockLA.TabIndex = 7;
            this.PLL_lockLA.Text = "0";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(88, 30);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(38, 13);
            this.label39.TabIndex = 10;
            this.label39.Text = "PLL_L";
            // 
            // PllSelEnBtn
            // 
            this.PllSelEnBtn.Location = new System.Drawing.Point(6, 94);
            this.PllSelEnBtn.Name = "PllSelEnBtn";
            this.PllSelEnBtn.Size = new System.Drawing.Size(44, 22);
            this.PllSelEnBtn.TabIndex = 2;
            this.PllSelEnBtn.Text = "PLSE";
            this.PllSelEnBtn.UseVisualStyleBackColor = true;
            this.PllSelEnBtn.Click += new System.EventHandler(this.PllSelEnBtn_Click);
            // 
            // PllSecondary
            // 
            this.PllSecondary.AutoSize = true;
            this.PllSecondary.Location = new System.Drawing.Point(12, 52);
            this.PllSecondary.Name = "PllSecondary";
            this.PllSecondary.Size = new System.Drawing.Size(76, 17);
            this.PllSecondary.TabIndex = 1;
            this.PllSecondary.Text = "Secondary";
            this.PllSecondary.UseVisualStyleBackColor = true;
            this.PllSecondary.Click += new System.EventHandler(this.PllSecondary_Click);
            // 
            // PllPrimary
            // 
            this.PllPrimary.AutoSize = true;
            this.PllPrimary.Checked = true;
            this.PllPrimary.Location = new System.Drawing.Point(12, 30);
            this.PllPrimary.Name = "PllPrimary";
            this.PllPrimary.Size = new System.Drawing.Size(59, 17);
            this.PllPrimary.TabIndex = 0;
            this.PllPrimary.TabStop = true;
            this.PllPrimary.Text = "Primary";
            this.PllPrimary.UseVisualStyleBackColor = true;
            this.PllPrimary.Click += new System.EventHandler(this.PllPrimary_Click);
            // 
            // ClkDivisor
            // 
            this.ClkDivisor.Controls.Add(this.ClockDivisor);
            this.ClkDivisor.Location = new System.Drawing.Point(303, 133);
            this.ClkDivisor.Name = "ClkDivisor";
            this.ClkDivisor.Size = new System.Drawing.Size(75, 59);
            this.ClkDivisor.TabIndex = 4;
            this.ClkDivisor.TabStop = false;
            this.ClkDivisor.Text = "CLK Div";
            // 
            // ClockDivisor
            // 
            this.ClockDivisor.FormattingEnabled = true;
            this.ClockDivisor.Location = new System.Drawing.Point(11, 19);
            this.ClockDivisor.Name = "ClockDivisor";
            this.ClockDivisor.Size = new System.Drawing.Size(48, 21);
            this.ClockDivisor.TabIndex = 0;
            this.ClockDivisor.SelectedIndexChanged += new System.EventHandler(this.ClockDivisor_SelectedIndexChanged);
            // 
            // ResetAddrBtn
            // 
            this.ResetAddrBtn.Location = new System.Drawing.Point(58, 199);
            this.ResetAddrBtn.Name = "ResetAddrBtn";
            this.ResetAddrBtn.Size = new System.Drawing.Size(59, 23);
            this.ResetAddrBtn.TabIndex = 3;
            this.ResetAddrBtn.Text = "Rst Addr";
            this.ResetAddrBtn.UseVisualStyleBackColor = true;
            this.ResetAddrBtn.Click += new System.EventHandler(this.ResetAddrBtn_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ModeSelect);
            this.groupBox5.Location = new System.Drawing.Point(6, 11);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(135, 56);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Mode Select";
            // 
            // ModeSelect
            // 
            this.ModeSelect.FormattingEnabled = true;
            this.ModeSelect.Location = new System.Drawing.Point(6, 19);
            this.ModeSelect.Name = "ModeSelect";
            this.ModeSelect.Size = new System.Drawing.Size(125, 21);
            this.ModeSelect.TabIndex = 0;
            this.ModeSelect.SelectedIndexChanged += new System.EventHandler(this.ModeSelect_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.XcvrChSel);
            this.groupBox4.Location = new System.Drawing.Point(303, 68);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(75, 60);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Channel";
            // 
            // XcvrChSel
            // 
            this.XcvrChSel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.XcvrChSel.Location = new System.Drawing.Point(14, 20);
            this.XcvrChSel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.XcvrChSel.Name = "XcvrChSel";
            this.XcvrChSel.Size = new System.Drawing.Size(45, 20);
            this.XcvrChSel.TabIndex = 12;
            this.XcvrChSel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XcvrChSel.ValueChanged += new System.EventHandler(this.XcvrChSel_ValueChanged);
            // 
            // FrmCtrlFpga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 589);
            this.Controls.Add(this.groupBox2);
            this.Enabled = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCtrlFpga";
            this.Load += new System.EventHandler(this.FrmCtrlFpga_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regOffset)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preemphTap2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preemphTap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preemphTap0)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RxEqualitation)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxScvrGroupPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PllPrimaryPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PllAlternatePD)).EndInit();
            this.ClkDivisor.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.XcvrChSel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
