/*
 * A Windows Forms dialog that shows and drives a device's high-speed test registers through CHTO's
 * RegisterRead and RegisterWrite. All access goes through private Read and Write, which use the
 * shared _blkNum and _regOffset. Each caller therefore selects an address right before accessing
 * it, and the list fillers label rows from whatever address is still selected. StartRun takes the
 * duration and channel mask from the text boxes and writes them, then polls _hto.Duration and
 * _hto.State while pumping messages via Application.DoEvents. Afterwards it refreshes every view
 * and records pass or fail from the header-lock bits and per-channel status. Exceptions are shown
 * by SystemError, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace HTO
{
    /// <summary>
    /// The form keeps the device reference, the currently selected register address and the test
    /// settings entered through its controls. Public methods such as SetIdle, SetContinuityReg and
    /// StartTest change the shared address as a side effect.
    /// </summary>
    public class FrmHsTstReg : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Block 6 holds the duration, timer and start registers at offsets 0, 2 and 4, followed by
        /// the first five status registers. Block 7 holds three status registers at offsets 0, 2
        /// and 4, then the continuity time and lock registers at 6 and 8.
        /// </summary>
        private const byte HSTST_BASE_BLK_NUM = 6;
        private const byte HSTST_CONTINUITY_BLK_NUM = 7;

        /// <summary>
        /// Offsets step by 2 within a block, and each is paired with one of the two block numbers
        /// above before Read or Write is called.
        /// </summary>
        private const byte TIMER_DURATION_REG = 0x0;
        private const byte TIMER_REG = 0x2;
        private const byte HSTST_START_REG = 0x4;
        private const byte HSTST_CONT_TIME_REG = 0x06;
        private const byte HSTST_CONT_LOCK_REG = 0x08;
        /// <summary>
        /// The maximum is the cap applied when the lock retry count box is edited.
        /// </summary>
        private const ushort HSTST_DFLT_LCKRETRY = 3;
        private const ushort HSTST_MAX_LCKRETRY = 14;
        private const uint HSTST_CONT_DEFAULT_TIME = 300;

        /// <summary>
        /// Button passed to View. It is disabled while the form is open and enabled again in
        /// Dispose.
        /// </summary>
        System.Windows.Forms.Button _btnView = null;
        private CHTO _hto = null;
        uint[] _RespPacket = new uint[8];
        /// <summary>
        /// Read and Write always use _blkNum and _regOffset. Every caller must set both right
        /// before the access, because other methods leave them pointing elsewhere.
        /// </summary>
        byte _regOffset = 0;
        byte _blkNum = HSTST_BASE_BLK_NUM;
        /// <summary>
        /// Cleared while a TextChanged handler writes a clamped value back into its own text box,
        /// so the nested TextChanged call returns at once. Each handler sets it true again
        /// afterwards.
        /// </summary>
        bool _doEvent = true;
        /// <summary>
        /// Start/Stop toggle. It is true from the first Start click until StartRun's polling loop
        /// ends, and a second click during the loop flips it back.
        /// </summary>
        bool _startBtnState = false;
        /// <summary>
        /// Continuous flag, written as bit 15 of the duration register. Both checkboxes and the
        /// Continuous property write it, and a continuity run sets it too.
        /// </summary>
        bool _cBit = false;        
        /// <summary>
        /// Continuity mode. Besides choosing the run type, it selects which register and which list
        /// UpdateDurationRegView uses.
        /// </summary>
        bool _continuityTest = false;
        /// <summary>
        /// Value typed into txtDurationReg. StartRun and DurationWrt parse the box again before
        /// they use it.
        /// </summary>
        ushort _testDuration = 0;
        /// <summary>
        /// Channel bit mask. HS_TestSel's handler keeps it at 0..7, and bit n is reported as
        /// channel n+1 in the messages StartRun shows.
        /// </summary>
        ushort _testChannels = 0;
        /// <summary>
        /// Number of status ids RefreshView walks, taken from the device when the form is built.
        /// </summary>
        int _maxChs = 0;
        /// <summary>
        /// PrbsItems returns this same array object, so a caller that changes an element changes it
        /// here too.
        /// </summary>
        string[] _PrbsItems = { "7", "23", "10101010...", "11001100...", "11110000...", "CJPAT", "JTPAT" };
        /// <summary>
        /// Prefix for the form title and first argument of every DisplayUserRsrcMsgBox call. It
        /// stays "UNDEF" until UpdateIdentifier runs.
        /// </summary>
        string _testerId = null;

        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listTimerReg;
        private System.Windows.Forms.ColumnHeader Blk_field;
        private System.Windows.Forms.ColumnHeader Offset_field;
        private System.Windows.Forms.ColumnHeader HS_Test_Timer;
        private System.Windows.Forms.GroupBox groupTimer;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtDurationReg;
        private System.Windows.Forms.ListView listDurationReg;
        private System.Windows.Forms.ColumnHeader tmrBlk_field;
        private System.Windows.Forms.ColumnHeader tmrOffset_field;
        private System.Windows.Forms.ColumnHeader tmrCM_field;
        private System.Windows.Forms.ColumnHeader tmrDuration_field;
        private System.Windows.Forms.GroupBox grpBoxStat1;
        private System.Windows.Forms.ListView listStat1Reg;
        private System.Windows.Forms.ColumnHeader spdStat1_Blk;
        private System.Windows.Forms.ColumnHeader spdStat1_Offset;
        private System.Windows.Forms.ColumnHeader spdStat1_Status;
        private System.Windows.Forms.ColumnHeader spdStat1_ErrCnt;
        private System.Windows.Forms.GroupBox grpBoxStat4;
        private System.Windows.Forms.ListView listStat4Reg;
        private System.Windows.Forms.ColumnHeader SpdStat4_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat4_Offset;
        private System.Windows.Forms.ColumnHeader SPdStat4_Status;
        private System.Windows.Forms.ColumnHeader SpsStat4_ErrCnt;
        private System.Windows.Forms.GroupBox grpBoxStat3;
        private System.Windows.Forms.ListView listStat3Reg;
        private System.Windows.Forms.ColumnHeader SpdStat3_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat3_Offset;
        private System.Windows.Forms.ColumnHeader SpdStat3_Status;
        private System.Windows.Forms.ColumnHeader SpdStat3_ErrCnt;
        private System.Windows.Forms.GroupBox grpBoxStat2;
        private System.Windows.Forms.ListView listStat2Reg;
        private System.Windows.Forms.ColumnHeader spdStat2_Blk;
        private System.Windows.Forms.ColumnHeader spdStat2_Offset;
        private System.Windows.Forms.ColumnHeader spdStat2_Status;
        private System.Windows.Forms.ColumnHeader SpdStat2_ErrCnt;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox grpBoxStat8;
        private System.Windows.Forms.ListView listStat8Reg;
        private System.Windows.Forms.ColumnHeader SpdStat8_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat8_Offset;
        private System.Windows.Forms.ColumnHeader SpdStat8_Status;
        private System.Windows.Forms.ColumnHeader SpdStat8_ErrCnt;
        private System.Windows.Forms.GroupBox grpBoxStat7;
        private System.Windows.Forms.ListView listStat7Reg;
        private System.Windows.Forms.ColumnHeader SpdStat7_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat7_Offset;
        private System.Windows.Forms.ColumnHeader SpdStat7_Status;
        private System.Windows.Forms.ColumnHeader SpdStat7_ErrCnt;
        private System.Windows.Forms.GroupBox grpBoxStat6;
        private System.Windows.Forms.ListView listStat6Reg;
        private System.Windows.Forms.ColumnHeader SpdStat6_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat6_Offset;
        private System.Windows.Forms.ColumnHeader SpdStat6_Status;
        private System.Windows.Forms.ColumnHeader SpdStat6__ErrCnt;
        private System.Windows.Forms.GroupBox grpBoxStat5;
        private System.Windows.Forms.ListView listStat5Reg;
        private System.Windows.Forms.ColumnHeader SpdStat5_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat5_Offset;
        private System.Windows.Forms.ColumnHeader SpdStat5_Status;
        private System.Windows.Forms.ColumnHeader SpdStat5_ErrCnt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox HS_TestSel;
        private System.Windows.Forms.Button btn_HSstart;
        private System.Windows.Forms.Button btn_HsIdentify;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chk_hsCont;
        private System.Windows.Forms.Button btn_ParamSet;
        private System.Windows.Forms.CheckBox chk_hsContinuity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox lckRetryCnt;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ListView listContTimerReg;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox headerLckBits;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox freqLckBits;
        private System.Windows.Forms.Label label15;

        /// <summary>
        /// Builds the controls, then sets a default title and caches the device. The constructor
        /// reads no registers; View does that on opening.
        /// </summary>
        public FrmHsTstReg(CHTO theHto)
        {
            InitializeComponent();
            _testerId = "UNDEF";
            this.Text = "HSpeed Control";
            _hto = theHto;
            // If the device reports zero high-speed channels, eight status views are refreshed.
            _maxChs = theHto.MaxHSpdChans;
            if (_maxChs == 0)
                _maxChs = 8;
        }

        /// <summary>
        /// Copies the device identifier into _testerId so the title and later warning boxes carry
        /// it.
        /// </summary>
        public void UpdateIdentifier()
        { 
            _testerId = _hto.Identifier;
            this.Text = _testerId + " HSpeed Control";
        }

        public void View(bool open, System.Windows.Forms.Button btnView)
        {
            _btnView = btnView;
            // The opening button stays disabled while the window is open. Dispose enables it
            // again.
            _btnView.Enabled = open ? false : true;            

            if( open)
            {
                // The lock retry count is read before RefreshView. See UpdateLockRetryCount for
                // the write-back its text change causes.
                UpdateLockRetryCount();
                RefreshView();
            }
        }

        /// <summary>
        /// Each step runs only if the previous write succeeded, so the first failure ends the
        /// sequence and its result is returned.
        /// </summary>
        public bool SetIdle()
        {
            bool rtnStatus = false;
            // The sequence zeroes the base duration register, then the start mask, then the
            // continuity time and lock registers in block 7.
            _blkNum = HSTST_BASE_BLK_NUM;
            _regOffset = TIMER_DURATION_REG;

            if (rtnStatus = Write(0x00))
            {
                _regOffset = HSTST_START_REG;
                if (rtnStatus = Write(0x00))
                {
                    // _continuityTest is cleared before the continuity writes, so it is false even
                    // if a later write fails.
                    _continuityTest = false;
                    if (rtnStatus = ClearContinuity())
                    {
                        // ClearContinuity left block 7 and the continuity time offset selected, so
                        // this write goes to that same register again.
                        if(rtnStatus = Write(0x00))
                        {
                            // Writing zero here also zeroes the lock retry field, bits 11..9, so
                            // the box shows 0 after the next UpdateLockRetryCount.
                            _regOffset = HSTST_CONT_LOCK_REG;
                            rtnStatus = Write(0x00);
                        }
                    }
                }
            }
            return rtnStatus;
        }

        /// <summary>
        /// Writes the continuity lock time to block 7 and turns continuity mode on only when that
        /// write succeeds. A failed write leaves _continuityTest unchanged.
        /// </summary>
        public bool SetContinuityReg( ushort lockTime )
        {
            bool rtnStatus = false;
            _blkNum = HSTST_CONTINUITY_BLK_NUM;
            _regOffset = HSTST_CONT_TIME_REG;
            // A lock time of zero falls back to the default of 300.
            uint tOut = (lockTime != 0) ? lockTime : HSTST_CONT_DEFAULT_TIME;
                        
            if ( rtnStatus = Write(tOut) )
                _continuityTest = true;

            return rtnStatus;
        }

        /// <summary>
        /// Zeroes the base start register, which holds the channel mask that ChannelStart writes.
        /// Block 6 and the start offset stay selected afterwards.
        /// </summary>
        public bool ClearContinuos()
        {
            _blkNum = HSTST_BASE_BLK_NUM;
            _regOffset = HSTST_START_REG;
 
            return Write(0x0);
        }
        //
        public bool ClearContinuity()
        {
            // Block 7 and the continuity time offset stay selected on return, and SetIdle's next
            // write relies on that.
            _blkNum = HSTST_CONTINUITY_BLK_NUM;
            _regOffset = HSTST_CONT_TIME_REG;

            return Write(0x0);
        }
        //
        public ushort SpdStatus( int id )
        {
            // The lookup and the read both go through the shared address, so on return _blkNum and
            // _regOffset point at this id's status register, which UpdateStateRegView depends on.
            // The cast keeps the low 16 bits of the read value.
            uint regData = 0;
            bool rtnStatus = false;

            if (GetStatIdAddress(id))
              rtnStatus = Read(out regData);

            // A failed lookup or read returns 0, which also shows as status 0 and count 0.
            return (ushort)(rtnStatus ? regData : 0x00);
        }
        //
        public bool Continuity
        {
            // Written by the continuity checkbox handler. StartTest, StartRun, DurationWrt and the
            // duration views all branch on it.
            get { return _continuityTest; }
            set { _continuityTest = value; }
        }
        //
        public string[] PrbsItems
        {
            get { return _PrbsItems; }
        }
        //
        public ushort Duration
        {
            // Raw value from the duration box. StartTest writes it unscaled, while StartRun
            // separately loads _hto.Duration with 70 times it.
            get { return _testDuration; }
            set { _testDuration = value; }
        }
        //
        public ushort Channels
        {
            // StartRun sets this to the mask it was given just before StartTest reads it.
            get { return _testChannels; }
            set { _testChannels = value; }
        }
        //
        public bool Continuous
        {
            // This is the same field the checkboxes write, so setting the property does not update
            // either checkbox.
            get { return _cBit; }
            set { _cBit = value; }
        }
        //
        //don't modify the register values, set from controls
        public bool StartTest(bool bStart)
        {
            bool rtnStatus = false;
            // Stopping writes a zero mask and leaves the duration register as it is.
            ushort chans = bStart ? _testChannels : (ushort)0x00;
            //for continuity tests, only turn the channels on via chanStart command
            ushort duration = (ushort)(!_continuityTest? _testDuration : 0);
            // In a continuity run the duration part is forced to 0, so the word written is 0x8000
            // whatever the box holds.
            if (bStart)
            {
                // Bit 15 is the continuous flag and bits 14..0 are the duration. For example, 100
                // is written as 0x0064 normally and 0x8064 when continuous.
                if (_cBit || _continuityTest)
                    duration |= 0x8000;
                else
                    duration &= 0x7fff;

                //not a great method since register not read and depends on the values
                _blkNum = HSTST_BASE_BLK_NUM;
                _regOffset = TIMER_DURATION_REG;

                // A failed duration write skips the channel start, so this call does not change
                // State.
                if (rtnStatus = Write(duration))
                {
                    rtnStatus = ChannelStart(chans);
                }
                else
                    _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_DURATION_WRT_FAIL");
            }
            else
            {
                // With a zero mask, ChannelStart sets State to IDLE when the write succeeds.
                rtnStatus = ChannelStart(chans);
            }

            return rtnStatus;
        }
        //
        //
        private bool SetChannelLoopBack(ushort chanSel)
        {
            // Loopback is turned on for the masked channels first. False is returned if either
            // step fails or throws.
            bool rtnStatus = false;

            try
            {
                // Loopback must be enabled before the channel mask is written to the start
                // register. If it fails, nothing is written.
                if (rtnStatus = _hto.FpgaCtrl.LoopBackEnable(chanSel))
                {
                    _blkNum = HSTST_BASE_BLK_NUM;
                    _regOffset = HSTST_START_REG;

                    if (!(rtnStatus = Write(chanSel)))
                        _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_TEST_START_FAIL");
                }
                else
                    _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_LOOPBKENABLE_WRT_FAIL");
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

            return rtnStatus;
        }
        //
        //
        private bool ChannelStart( ushort chanSel )
        {
            // The result and State follow the start-register write: a failure gives COMPLETE_FAIL
            // and a warning, a nonzero mask gives RUNNING, and zero gives IDLE. StartRun's polling
            // loop reads this State.
            bool rtnStatus = false;

            try
            {
                _blkNum = HSTST_BASE_BLK_NUM;
                _regOffset = HSTST_START_REG;

                if (!(rtnStatus = Write(chanSel)))
                {
                    _hto.State = ZalleNo.HSIT_STATUS.COMPLETE_FAIL;
                    _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_TEST_START_FAIL");
                }
                else
                    _hto.State = (chanSel != 0) ? ZalleNo.HSIT_STATUS.RUNNING : ZalleNo.HSIT_STATUS.IDLE;

            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

            return rtnStatus;
        }
        //
        //        
        private bool Read( out uint regData)
        {
            // Returns RegisterRead's own result for the selected block and offset. An exception
            // gives false after SystemError has shown it.
            bool rtnStatus = false;

            // regData is assigned before the try so the out value is 0 when RegisterRead throws.
            regData = 0;

            try
            {
                rtnStatus = _hto.RegisterRead ( out regData, _blkNum, _regOffset );
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

            return rtnStatus;
        }
        //
        //
        private bool Write( uint regData)
        {
            // Writes to whatever block and offset are selected when it is called. An exception is
            // shown by SystemError and gives false.
            bool rtnStatus = false;

            try
            {
                 rtnStatus = _hto.RegisterWrite( regData, _blkNum, _regOffset);
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

            return rtnStatus;
        }
        //
        private void UpdateStateRegView( int id )
        {
            // SpdStatus is evaluated as the argument before UpdateListStateRegItem runs, so the
            // row is labelled with the address SpdStatus selected. No other register access may
            // come between the two.
            try
            {
                UpdateListStateRegItem( id, SpdStatus(id));
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        /// <summary>
        /// Maps a zero-based status id to a block and offset. Ids 0..4 use block 6 at offsets 6, 8,
        /// A, C, E. Ids 5..7 use block 7 at offsets 0, 2, 4. Any other id returns false and leaves
        /// _blkNum set to the base block.
        /// </summary>
        private bool GetStatIdAddress(int statId)
        {
            // The base block is set before the switch, so ids 0..4 only set the offset. For
            // example, id 6 becomes case 7, which is block 7 offset 2.
            _blkNum = HSTST_BASE_BLK_NUM;
            //okay if statId is greater than max channels, it wll never find anything to update
            ///start with 1 not 0
            switch( statId + 1 )
            {
                case 1:
                    _regOffset = 0x6;

                    break;

                case 2:
                    _regOffset = 0x8;
                    break;

                case 3:
                    _regOffset = 0xa;
                    break;

                case 4:
                    _regOffset = 0x0c;
                    break;

                case 5:
                    _regOffset = 0x0e;
                    break;

                case 6:
                    _blkNum = HSTST_CONTINUITY_BLK_NUM;
                    _regOffset = 0x0;
                    break;

                case 7:
                    _blkNum = HSTST_CONTINUITY_BLK_NUM;
                    _regOffset = 0x2;
                    break;

                case 8:
                    _blkNum = HSTST_CONTINUITY_BLK_NUM;
                    _regOffset = 0x4;
                    break;

                default:
                    return false;
            }
            return true;
        }
        //
        private void UpdateListStateRegItem( int statId, uint Value)
        {

            // Builds one four-column row: block, offset, status field and error count.
            ListView selListView = null;
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            uint temp = 0;          
            // The block and offset are captured first. SpdStatus has just set them for this id,
            // and they label the row.
            byte curBlk = _blkNum;
            byte curRegOffset = _regOffset;

            try
            {
                item = new ListViewItem();
                item.Text = curBlk.ToString();
                item.ImageIndex = 1;
                item.Tag = "Block";

                subItem = new ListViewItem.ListViewSubItem();
                // X1 gives at least one hex digit, so offset 0x0E shows as E and 0x6 as 6.
                subItem.Text = String.Format("{0:X1}", curRegOffset);
                subItem.Tag = "Offset";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                // Bits 15..13 give the status (0..7) and the low byte gives the error count. For
                // example, 0xA005 shows status 5 and count 5.
                temp = (Value & 0xE000) >> 13;
                subItem.Text = String.Format("{0}", temp);
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                // The count column shows only the low 8 bits, so counts range 0..255 and bits
                // 12..8 are not shown.
                temp = (Value & 0xff);
                subItem.Text = String.Format("{0}", temp);
                item.SubItems.Add(subItem);

                // The list is picked with the same statId+1 numbering as GetStatIdAddress, so id 0
                // fills Speed Status 1.
                switch( statId + 1)
                {
                    case 1:
                        selListView = listStat1Reg;
                        break;
                    case 2:
                        selListView = listStat2Reg;
                        break;

                    case 3:
                        selListView = listStat3Reg;
                        break;

                    case 4:
                        selListView = listStat4Reg;
                        break;

                    case 5:
                        selListView = listStat5Reg;
                        break;

                    case 6:
                        selListView = listStat6Reg;
                        break;

                    case 7:
                        selListView = listStat7Reg;
                        break;

                    case 8:
                        selListView = listStat8Reg;
                        break;
                }

                // Ids above 7 match no list, so nothing is shown.
                if (selListView != null)
                {
                    // Clearing before the add keeps exactly one row per list. BeginUpdate and
                    // EndUpdate keep the list from redrawing in between.
                    selListView.BeginUpdate();
                    selListView.Items.Clear();
                    selListView.Items.Add(item);
                    selListView.EndUpdate();
                }
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        //
        private void UpdateTimerRegView()
        {
            uint regData = 0;

            // The list is cleared before the read, so a failed read leaves it empty.
            listTimerReg.Items.Clear();

            _blkNum = HSTST_BASE_BLK_NUM;
            _regOffset = TIMER_REG;
            if (Read(out regData))
            {
                listTimerReg.BeginUpdate();
                // Bit 15 is masked off, so the timer shows bits 14..0 only.
                UpdateListTimerRegItem( regData & 0x7fff );  // No High Bit Message
                listTimerReg.EndUpdate();
            }
        }
        //
        private void UpdateListTimerRegItem(uint Value)
        {

            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            uint temp = 0;
            // The address comes from the shared fields, so the caller must still have block 6
            // offset 2 selected.
            byte curBlk = _blkNum;
            byte curRegOffset = _regOffset;

            try
            {
                item = new ListViewItem();
                item.Text = curBlk.ToString();
                item.ImageIndex = 1;
                item.Tag = "Block";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = String.Format("{0:X1}", curRegOffset);
                subItem.Tag = "Offset";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                // After the caller's 0x7fff mask the value is at most 7FFF. It is shown as four
                // hex digits, so 300 shows as 012C.
                temp = (Value & 0xffff);
                subItem.Text = String.Format("{0:X4}", temp);
                item.SubItems.Add(subItem);
                
                listTimerReg.Items.Add(item);
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        //continuity
        private void UpdateDurationRegView()
        {
            uint regData = 0;

            // _continuityTest chooses which register is read and which list is filled: block 6
            // duration or block 7 continuity timer.
            if (!_continuityTest)
                listDurationReg.Items.Clear();
            else
                listContTimerReg.Items.Clear();

            // Continuity reads block 7 offset 6; otherwise the read is block 6 offset 0.
            _blkNum = _continuityTest ? HSTST_CONTINUITY_BLK_NUM : HSTST_BASE_BLK_NUM;
            _regOffset = _continuityTest ? HSTST_CONT_TIME_REG : TIMER_DURATION_REG;
            // On a failed read the cleared list stays empty and the text box keeps its text.
            // Setting the text box raises txtDurationReg_TextChanged when the text changes, and
            // that handler sets _testDuration from the shown value unless it exceeds MaxDuration.
            // For example, a register holding 0x8064 sets it to 100.
            if (Read(out regData))
            {
                //fill in text field if test off and text box read enabled
                bool txtEnable = false;
                //cannot do reads during tests because interfering with unsolicited status reads
                if (chk_hsContinuity.Checked && _continuityTest)
                    txtEnable = false;
                else if (!_continuityTest)
                    txtEnable = true;

                // The text box is refreshed only from the base duration register, never from the
                // continuity timer.
                if (txtEnable)
                    txtDurationReg.Text = String.Format("{0:d}", (regData & 0x7fff));

                if (!_continuityTest)
                    listDurationReg.BeginUpdate();
                else
                    listContTimerReg.BeginUpdate();

                // UpdateListDurationRegItem reads _continuityTest and the selected address again,
                // so neither may change between the read and this call.
                UpdateListDurationRegItem(regData);

                if (!_continuityTest)
                    listDurationReg.EndUpdate();
                else
                    listContTimerReg.EndUpdate();

            }
        }
        //
        private void UpdateLockRetryCount()
        {
            uint regData = 0;

            // Lock register, block 7 offset 8.
            _blkNum = HSTST_CONTINUITY_BLK_NUM;
            _regOffset = HSTST_CONT_LOCK_REG;

            if (Read(out regData))
            {
                //calc the PLL count and update
                regData = (0xe00 & regData) >> 9;
                // For example, register 0x0601 gives 0x600 >> 9 = 3. A changed text raises
                // lckRetryCnt_TextChanged, which reads the register and writes the same count
                // back, leaving the other bits as read.
                lckRetryCnt.Text = regData.ToString();
            }

        }
        //
        private void UpdateListDurationRegItem(uint Value)
        {
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            uint temp = 0;
            // The row is labelled from the address UpdateDurationRegView still has selected.
            byte curBlk = _blkNum;
            byte curRegOffset = _regOffset;

            try
            {
                item = new ListViewItem();
                item.Text = curBlk.ToString();
                item.ImageIndex = 1;
                item.Tag = "Block";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = String.Format("{0:X1}", curRegOffset);
                subItem.Tag = "Offset";
                item.SubItems.Add(subItem);

                if (!_continuityTest)
                {
                    subItem = new ListViewItem.ListViewSubItem();
                    // The C column shows bit 15 only for the base duration register. The remaining
                    // 15 bits are shown in hex, so 0x8064 shows C=1 and 0064.
                    temp = (Value & 0x8000) >> 15;
                    subItem.Text = String.Format("{0}", temp);
                    item.SubItems.Add(subItem);
                }

                subItem = new ListViewItem.ListViewSubItem();
                // Continuity rows have three columns and no C column. A continuity timer of 300
                // shows as 012C.
                temp = (Value & 0x7fff);
                subItem.Text = String.Format("{0:X4}", temp);
                item.SubItems.Add(subItem);

                // The same flag picks the target list, matching the four-column duration list or
                // the three-column continuity list.
                if (!_continuityTest)
                    listDurationReg.Items.Add(item);
                else
                    listContTimerReg.Items.Add(item);

            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        //
        private void RefreshView()
        {
            // Tracing is switched off for the burst of reads and restored afterwards to its
            // previous setting.
            bool bTrace = _hto.DoTrace;

            _hto.DoTrace = false;

            // Order: timer, both duration registers, status registers for ids 0.._maxChs-1, then
            // the frequency lock bits from FpgaCtrl.
            UpdateTimerRegView();  

            RefreshDurationViews();
          
            // If _maxChs is above 8, the extra ids read nothing and change no list, because
            // SpdStatus gives 0 for them.
            for (int i = 0; i < _maxChs; i++)
                UpdateStateRegView(i);

            UpdateFrequencyLockView();         

            _hto.DoTrace = bTrace;
        }
        //
        private void RefreshDurationViews()
        {
            // The flag is toggled so both the base duration register and the continuity timer are
            // read, then restored. Read catches its own exceptions, so the restore is reached.
            bool cTest = _continuityTest;

            _continuityTest = false;
            UpdateDurationRegView();
            _continuityTest = true;
            UpdateDurationRegView();  

            _continuityTest = cTest;
        }
        //
        private void UpdateFrequencyLockView()
        {
            try
            {
                // The box is emptied first, so if FreqLockReg throws it stays blank rather than
                // showing the last value. PadLeft only adds zeros, so a value wider than 8 bits
                // shows all its digits.
                freqLckBits.Text = string.Empty;
                freqLckBits.Text = System.Convert.ToString(_hto.FpgaCtrl.FreqLockReg(), 2).PadLeft(8, '0');
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        //channels are sequenced in this value not pin x
        private void UpdateHeaderLockView( uint hdrLckBits )
        {
            // Called only from StartRun after a run, so Refresh leaves the header lock bits from
            // the last run on screen.
            try
            {
                headerLckBits.Text = string.Empty;
                // This is shown as 8 binary digits, so 5 becomes 00000101. The bit order follows
                // the channel sequence in the value, not pin order.
                headerLckBits.Text = System.Convert.ToString(hdrLckBits, 2).PadLeft(8, '0');
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        //
        private void SystemError(Exception e)
        {
            // Shows a modal box with the exception message and e.TargetSite, the method that
            // threw. The caller then continues with whatever result it had so far.
            MessageBox.Show("Exception: " + e.Message + " in method " + e.TargetSite, "High Speed Test Registers",
                              System.Windows.Forms.MessageBoxButtons.OK);

        }
        //
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Reads the lock retry count first, as View does, then every register view.
            btnRefresh.BackColor = System.Drawing.Color.Green;
            UpdateLockRetryCount();
            RefreshView();
            btnRefresh.BackColor = System.Drawing.SystemColors.Control;
        }
        //
        private void btn_HsIdentify_Click(object sender, System.EventArgs e)
         {            
             // Attention is read back after each set, and the colour changes only if the new value
             // took.
             if (_hto.Attention)
             {
                 _hto.Attention = false;
                 //check it
                 if (!_hto.Attention)
                     btn_HsIdentify.BackColor = System.Drawing.SystemColors.Control;
             }
             else//has color
             {
                 _hto.Attention = true;
                 if (_hto.Attention)
                     btn_HsIdentify.BackColor = System.Drawing.Color.Green;
             }
         }
        //
        private void btn_HSstart_Click(object sender, System.EventArgs e)
        {
             try
             {
               // The toggle flips first, so a click while StartRun is polling lands in the else
               // branch below.
               _startBtnState = !_startBtnState;
               btn_HSstart.BackColor = _startBtnState ? System.Drawing.Color.Green : System.Drawing.SystemColors.Control;
               btn_HSstart.Text = _startBtnState ? "Stop" : "Start";
               // StartRun returns only after its loop ends, so the reset below runs after the run.
               // A click handled by StartRun's DoEvents re-enters this handler.
               if (_startBtnState)
               {
                   // Passes the current mask, which StartRun copies into Channels before starting.
                   StartRun(_testChannels);
                   // A run that was refused or failed returns without resetting the button.
                   _startBtnState = false;
                   btn_HSstart.BackColor = System.Drawing.SystemColors.Control;
                   btn_HSstart.Text = "Start";
               }
               else
               {
                   // This only changes the state. The StartRun loop, which is still running under
                   // DoEvents, sees the new state and finishes the run.
                   _hto.State = Continuous ? ZalleNo.HSIT_STATUS.STOP : ZalleNo.HSIT_STATUS.ABORT;
               }
             }
             catch (Exception SpdEx)
             {
                 SystemError(SpdEx);
             }
         }
        //
        private void StartRun(ushort testChans)
        {
            // TestAvailable is saved here and written back near the end of the try block.
            bool bState = _hto.TestAvailable;
            bool statErr = false;
            bool bConLockErr = false;
            // One flag for each mask bit 0..7, set when a selected channel did not report
            // COMPLETE.
            bool[] unFinishedTests = new bool[8];
            string TestErrorStr;
            ZalleNo.HSIT_STATUS state = ZalleNo.HSIT_STATUS.IDLE;
            
            try
            {
                // readDataObj is handed to SetSpdTest before the run and read afterwards for
                // hdrLockChannels and each channel's status. setDataObj is what SetSpdTest
                // returns, and its hdrLock is checked too. SetSpdTest(null) is called near the
                // end.
                ZalleNo.SPD_TEST readDataObj = new ZalleNo.SPD_TEST();            
                ZalleNo.SPD_TEST setDataObj = null;

                //last chance clear before test
                if (_startBtnState)
                {
                    // Continuous non-continuity runs clear the continuity timer first. The same
                    // mode clears the start register again after the run.
                    if (Continuous && !_continuityTest)
                    {
                        ClearContinuity();
                    }

                    // A non-numeric duration throws here and the run is not started.
                    _testDuration = Convert.ToUInt16(txtDurationReg.Text, 10);

                    if (_continuityTest)
                    {
                        // Continuous stays true after the run because the checkboxes are not
                        // updated. The next checkbox change rewrites it.
                        Continuous = true;
                        SetContinuityReg(_testDuration);
                    }

                    // A channel mask and a duration are both required unless _cBit is set.
                    // Continuity sets _cBit too.
                    if( (_testChannels == 0 || _testDuration == 0) && !_cBit )
                    {
                        // A zero mask is reported before a zero duration, so when both are zero
                        // the message is WRN_NO_CHANNEL_SELECTED. Returning here skips the
                        // after-run part, so TestAvailable and SetSpdTest are untouched.
                        _hto.DisplayUserRsrcMsgBox(_testerId, (_testChannels == 0) ? "WRN_NO_CHANNEL_SELECTED" : "WRN_NO_DURATION_SELECTED");
                        return;
                    }     

                    // State is set to RUNNING before the writes, and ChannelStart may set it again
                    // from the start-register write.
                    _hto.State = ZalleNo.HSIT_STATUS.RUNNING;
                    _hto.UpdateProgress(true);
                    //this info is set in the Doevents queue                   
                    setDataObj = _hto.SetSpdTest(readDataObj);

                    // The product is cast to ushort, which keeps only the low 16 bits. For
                    // example, 100 gives 7000, while 1000 gives 70000, which is stored as 4464.
                    // Continuity runs always use 300.
                    _hto.Duration = !_continuityTest ? (ushort)(70 * _testDuration) : (ushort)300;

                    // Sets _testChannels, which StartTest reads for the mask.
                    Channels = testChans;
                    readDataObj.hdrLock = false;
                    // StartTest writes the duration word, then the channel mask.
                    StartTest(true);
                    // StartRunTimer here pairs with StopRunTimer after the loop.
                    _hto.StartRunTimer(1);

                    // The loop ends when the duration counter reaches zero. Continuous
                    // non-continuity runs have no end condition here, so they stay in the loop
                    // until the Start/Stop click sets the state to ABORT or
                    // STOP.
                    while (_hto.Duration > 0 || (!_continuityTest && Continuous))
                    {                   
                        // State is sampled before DoEvents, so a Stop click handled inside
                        // DoEvents is acted on in the next pass. For example, the loop samples
                        // RUNNING and the click sets ABORT, so there is no break. The next pass
                        // samples ABORT, pumps once more, then breaks.
                        state = _hto.State;

                        // COMPLETE ends the loop early only in continuity runs. Other runs wait
                        // for Duration or a stop.
                        if (state == ZalleNo.HSIT_STATUS.COMPLETE && _continuityTest)                    
                            break;

                        //2013_0515 - don't lock up the sched handling in case of an error
                        Application.DoEvents();
                        //return state from here if stopped via the button
                        if (state == ZalleNo.HSIT_STATUS.ABORT || state == ZalleNo.HSIT_STATUS.STOP)
                            break;
                    }
                }
                //clear after test if duration timed out and test not stopped by the user                
                if (Continuous && !_continuityTest)
                {
                    ClearContinuos();
                }

                // The run timer is stopped on every path that reaches here.
                _hto.StopRunTimer();
                // _startBtnState is cleared before the check below, so "!_startBtnState" is true
                // and the completion branch and header-lock block always run.
                _startBtnState = false;
                //refresh display after run
                RefreshView();
                //read and update display after test complete
                if (_hto.Duration == 0 || !_startBtnState)
                {                    
                    //enable start button for all tests
                    btn_HSstart.BackColor = System.Drawing.SystemColors.Control;
                    btn_HSstart.Text = "Start";
                    // This state is replaced by the pass, fail or abort result set a few lines
                    // below.
                    _hto.State = (testChans > 0) ? ZalleNo.HSIT_STATUS.COMPLETE : ZalleNo.HSIT_STATUS.STOP;

                    if (testChans > 0 || !_startBtnState)
                    {
                        //header check registers
                        uint hdrStat = readDataObj.hdrLockChannels;
                        UpdateHeaderLockView(hdrStat);

                        // A lock error is raised unless the header-lock bits match the selected
                        // channel mask exactly. For example, mask 5 needs hdrStat 5; 7 would also
                        // fail.
                        if ((hdrStat != testChans) || !setDataObj.hdrLock)
                            bConLockErr = true;

                        // Per-channel completion is checked only outside continuity runs.
                        // Continuity runs rely on the header lock check alone.
                        if (!_continuityTest)
                        {
                            // Only bits 0..7 of the mask are checked, matching the eight-entry
                            // unFinishedTests array. The channels in the message are reported
                            // 1-based.
                            for (int chan = 0; chan <= 7; chan++)
                            {
                                // For example, mask 5 checks bits 0 and 2, which are channels 1
                                // and 3 in the message.
                                if (((testChans >> chan) & 0x01) == 0x01)
                                {
                                    if (readDataObj.SpdStatus(chan) != ZalleNo.HSIT_STATUS.COMPLETE)
                                    {
                                        statErr = true;
                                        unFinishedTests[chan] = true;
                                    }
                                }
                            }
                        }
                    }

                    // Pass or fail is recorded unless the user stopped a non-continuous run or the
                    // test object reports an abort.
                    if( _hto.Continuous || (state != ZalleNo.HSIT_STATUS.ABORT &&  !readDataObj.abortTest))
                        _hto.State = !(statErr || bConLockErr) ? ZalleNo.HSIT_STATUS.COMPLETE_PASS : ZalleNo.HSIT_STATUS.COMPLETE_FAIL;
                    else
                        _hto.State = ZalleNo.HSIT_STATUS.ABORT;

                    // Pairs with UpdateProgress(true) before the run. The early return for a
                    // missing mask or duration reaches neither call.
                    _hto.UpdateProgress(false);

                    // The lock warning and the status warning are separate boxes, so both can
                    // appear after one run.
                    if (bConLockErr)
                        MessageBox.Show(_hto.ResMgr.GetString("WRN_LOCK_ERROR"), _hto.ResMgr.GetString("WRN_STATUS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (statErr && !_continuityTest)
                    {
                        // For example, unfinished channels at bits 0 and 2 append " 1 " and " 3 ",
                        // giving the resource text followed by " 1  3 ".
                        TestErrorStr = string.Format(_hto.ResMgr.GetString("WRN_NO_COMPLETION_STATUS"));
                        for (int chan = 0; chan <= 7; chan++)
                        {
                            if (unFinishedTests[chan])
                                TestErrorStr += string.Format(" {0:d} ", chan + 1);
                        }
                        MessageBox.Show(TestErrorStr, _hto.ResMgr.GetString("WRN_STATUS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }                        
                }
                // Restores the value read at entry, even if the run changed it.
                _hto.TestAvailable = bState;
                _hto.SetSpdTest(null);
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        //
        private bool DurationWrt()
        {
            // Writes the duration box straight to the registers without starting a run. Outside
            // continuity mode it writes the plain or continuous word to block 6. In continuity
            // mode it writes the flag word and then the continuity timer. Returns false if any
            // write fails or the text does not parse.
            bool rtnValue = false;
            ushort data = 0;       

            try
            {
                _blkNum = HSTST_BASE_BLK_NUM;
                _regOffset = TIMER_DURATION_REG;
                // Non-digit text or a value above 65535 throws here. SystemError shows it and
                // false is returned.
                data = Convert.ToUInt16(txtDurationReg.Text, 10);
                _testDuration = data;

                //if the continuity setup bit is already set, don't set it, ruins setup of timer for actual test write
                if (!_continuityTest)
                {
                    // For example, 100 with _cBit set writes 0x8064, and without it writes 0x0064.
                    if(_cBit)
                        data |= 0x8000;

                    rtnValue = Write(data);
                }

                // Block 6 offset 0 is still selected, so 0x8000 goes to the duration register with
                // a zero duration field before SetContinuityReg switches to block 7.
                if(_continuityTest)
                {
                    if( rtnValue = Write(0x8000) )
                        rtnValue = SetContinuityReg(data);
                }

                // Both duration views are refreshed whatever the write results.
                RefreshDurationViews();

   
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

            return rtnValue;
        }

        private void btn_ParamSet_Click(object sender, System.EventArgs e)
        {
            DurationWrt();
        }

        private void chk_hsCont_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unticking Continuous clears _cBit even while Continuity is ticked.
            _cBit = chk_hsCont.Checked;            
        }

        private void HS_TestSel_TextChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (!_doEvent)
                    return;

                // The mask is parsed as hex and capped at 7, so only bits 0..2 can be selected.
                // For example, "A" becomes 7. Text that is not hex throws and is reported by
                // SystemError.
                if (HS_TestSel.Text != "" && !HS_TestSel.Text.Contains(" "))
                {
                    // Parsed as hex, so "10" is 16 and is clamped to 7, while "05" gives 5.
                    ushort chans = Convert.ToUInt16(HS_TestSel.Text, 16);

                    if (chans > 7)
                    {
                        // Setting Text fires this handler again, so _doEvent blocks re-entry while
                        // the clamped value is written back.
                        _doEvent = false;
                        chans = 7;
                        HS_TestSel.Text = "7";
                        _doEvent = true;
                    }
                    // This also runs after a clamp, storing 7.
                    _testChannels = chans;
                }
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

        }
        //
        private void txtDurationReg_TextChanged(object sender, System.EventArgs e)
        {
            if( !_doEvent )
                return;

            try
            {
                if (txtDurationReg.Text != "" && !txtDurationReg.Text.Contains(" "))
                {
                    // Parsed as decimal. Text such as "1a", or "99999", which does not fit a
                    // ushort, throws, and SystemError shows it on that keystroke.
                    ushort duration = Convert.ToUInt16(txtDurationReg.Text, 10);

                    // Values above MaxDuration are replaced by MaxDuration in the box, and
                    // _testDuration is not updated in this call.
                    if (duration > _hto.MaxDuration)
                    {
                        _doEvent = false;//block text infinite looping
                        _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_MAX_DURATION_EXCEEDED");
                        duration = _hto.MaxDuration;
                        txtDurationReg.Text = string.Format("{0:d}", duration);                       
                    }
                    else
                        _testDuration = duration;

                    // Set back only after the clamped text was assigned, so the nested TextChanged
                    // it raised returned early.
                    _doEvent = true;
                }
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }

        }
        //
        //when enabling contiuity, disable test duration
        //when looping, disable continuity
        private void chk_hsContinuity_CheckedChanged(object sender, System.EventArgs e)
        {
            // The continuity box sets _cBit as well and enables the retry count field. Unticking it
            // leaves _cBit as the Continuous checkbox shows.
            _cBit = chk_hsContinuity.Checked;
            // The retry count box is editable only while Continuity is ticked.
            lckRetryCnt.Enabled = _cBit;
            // Continuity takes this box's state alone, before Continuous is merged into _cBit.
            Continuity = _cBit;
            _cBit |= chk_hsCont.Checked;
        }
        //
        private void lckRetryCnt_TextChanged(object sender, System.EventArgs e)
        {
            if (!_doEvent)
                return;

            try
            {
                if (lckRetryCnt.Text != "" && !lckRetryCnt.Text.Contains(" "))
                {
                    // Parsed as decimal. The box allows two characters, so values are 0..99 before
                    // the cap.
                    ushort retryCnt = Convert.ToUInt16(lckRetryCnt.Text, 10);

                    // The retry count is capped at HSTST_MAX_LCKRETRY. It is written to bits
                    // 11..9 of the lock register, where UpdateLockRetryCount reads it.
                    if (retryCnt > HSTST_MAX_LCKRETRY)
                    {
                        _doEvent = false;//block text infinite looping
                        _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_MAX_LCKRTRY_EXCEEDED");
                        retryCnt = HSTST_MAX_LCKRETRY;
                        lckRetryCnt.Text = string.Format("{0:d}", retryCnt);
                    }
                    _doEvent = true;

                    uint regData = 0;
                    _blkNum = HSTST_CONTINUITY_BLK_NUM;
                    _regOffset = HSTST_CONT_LOCK_REG;
                    // The read-modify-write keeps the other bits. For example, register 0x0001 and
                    // count 3 give 0x0601. If the read fails, nothing is written.
                    if (Read(out regData))
                        Write((regData & ~(uint)0xe00) | (((uint)retryCnt << 9) & 0xe00));
                }
            }
            catch (Exception SpdEx)
            {
                SystemError(SpdEx);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            // This runs after base disposal so the view button is enabled again even when the
            // window closes.
            if (_btnView != null) _btnView.Enabled = true;
        }
        //

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHsTstReg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.listContTimerReg = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.headerLckBits = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.freqLckBits = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lckRetryCnt = new System.Windows.Forms.TextBox();
            this.chk_hsContinuity = new System.Windows.Forms.CheckBox();
            this.btn_ParamSet = new System.Windows.Forms.Button();
            this.chk_hsCont = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.HS_TestSel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDurationReg = new System.Windows.Forms.TextBox();
            this.btn_HsIdentify = new System.Windows.Forms.Button();
            this.btn_HSstart = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grpBoxStat8 = new System.Windows.Forms.GroupBox();
            this.listStat8Reg = new System.Windows.Forms.ListView();
            this.SpdStat8_Blk = new System.Windows.Forms.ColumnHeader();
            this.SpdStat8_Offset = new System.Windows.Forms.ColumnHeader();
            this.SpdStat8_Status = new System.Windows.Forms.ColumnHeader();
            this.SpdStat8_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat4 = new System.Windows.Forms.GroupBox();
            this.listStat4Reg = new System.Windows.Forms.ListView();
            this.SpdStat4_Blk = new System.Windows.Forms.ColumnHeader();
            this.SpdStat4_Offset = new System.Windows.Forms.ColumnHeader();
            this.SPdStat4_Status = new System.Windows.Forms.ColumnHeader();
            this.SpsStat4_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.groupTimer = new System.Windows.Forms.GroupBox();
            this.listTimerReg = new System.Windows.Forms.ListView();
            this.Blk_field = new System.Windows.Forms.ColumnHeader();
            this.Offset_field = new System.Windows.Forms.ColumnHeader();
            this.HS_Test_Timer = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat7 = new System.Windows.Forms.GroupBox();
            this.listStat7Reg = new System.Windows.Forms.ListView();
            this.SpdStat7_Blk = new System.Windows.Forms.ColumnHeader();
            this.SpdStat7_Offset = new System.Windows.Forms.ColumnHeader();
            this.SpdStat7_Status = new System.Windows.Forms.ColumnHeader();
            this.SpdStat7_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat3 = new System.Windows.Forms.GroupBox();
            this.listStat3Reg = new System.Windows.Forms.ListView();
            this.SpdStat3_Blk = new System.Windows.Forms.ColumnHeader();
            this.SpdStat3_Offset = new System.Windows.Forms.ColumnHeader();
            this.SpdStat3_Status = new System.Windows.Forms.ColumnHeader();
            this.SpdStat3_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat2 = new System.Windows.Forms.GroupBox();
            this.listStat2Reg = new System.Windows.Forms.ListView();
            this.spdStat2_Blk = new System.Windows.Forms.ColumnHeader();
            this.spdStat2_Offset = new System.Windows.Forms.ColumnHeader();
            this.spdStat2_Status = new System.Windows.Forms.ColumnHeader();
            this.SpdStat2_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat6 = new System.Windows.Forms.GroupBox();
            this.listStat6Reg = new System.Windows.Forms.ListView();
            this.SpdStat6_Blk = new System.Windows.Forms.ColumnHeader();
            this.SpdStat6_Offset = new System.Windows.Forms.ColumnHeader();
            this.SpdStat6_Status = new System.Windows.Forms.ColumnHeader();
            this.SpdStat6__ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat1 = new System.Windows.Forms.GroupBox();
            this.listStat1Reg = new System.Windows.Forms.ListView();
            this.spdStat1_Blk = new System.Windows.Forms.ColumnHeader();
            this.spdStat1_Offset = new System.Windows.Forms.ColumnHeader();
            this.spdStat1_Status = new System.Windows.Forms.ColumnHeader();
            this.spdStat1_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.grpBoxStat5 = new System.Windows.Forms.GroupBox();
            this.listStat5Reg = new System.Windows.Forms.ListView();
            this.SpdStat5_Blk = new System.Windows.Forms.ColumnHeader();
            this.SpdStat5_Offset = new System.Windows.Forms.ColumnHeader();
            this.SpdStat5_Status = new System.Windows.Forms.ColumnHeader();
            this.SpdStat5_ErrCnt = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listDurationReg = new System.Windows.Forms.ListView();
            this.tmrBlk_field = new System.Windows.Forms.ColumnHeader();
            this.tmrOffset_field = new System.Windows.Forms.ColumnHeader();
            this.tmrCM_field = new System.Windows.Forms.ColumnHeader();
            this.tmrDuration_field = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpBoxStat8.SuspendLayout();
            this.grpBoxStat4.SuspendLayout();
            this.groupTimer.SuspendLayout();
            this.grpBoxStat7.SuspendLayout();
            this.grpBoxStat3.SuspendLayout();
            this.grpBoxStat2.SuspendLayout();
            this.grpBoxStat6.SuspendLayout();
            this.grpBoxStat1.SuspendLayout();
            this.grpBoxStat5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.grpBoxStat8);
            this.groupBox1.Controls.Add(this.grpBoxStat4);
            this.groupBox1.Controls.Add(this.groupTimer);
            this.groupBox1.Controls.Add(this.grpBoxStat7);
            this.groupBox1.Controls.Add(this.grpBoxStat3);
            this.groupBox1.Controls.Add(this.grpBoxStat2);
            this.groupBox1.Controls.Add(this.grpBoxStat6);
            this.groupBox1.Controls.Add(this.grpBoxStat1);
            this.groupBox1.Controls.Add(this.grpBoxStat5);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 490);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "High Speed Test Registers";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listContTimerReg);
            this.groupBox5.Location = new System.Drawing.Point(6, 155);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(308, 64);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Continuity";
            // 
            // listContTimerReg
            // 
            this.listContTimerReg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listContTimerReg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listContTimerReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listContTimerReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            this.listContTimerReg.FullRowSelect = true;
            this.listContTimerReg.GridLines = true;
            this.listContTimerReg.Location = new System.Drawing.Point(11, 16);
            this.listContTimerReg.Name = "listContTimerReg";
            this.listContTimerReg.Scrollable = false;
            this.listContTimerReg.Size = new System.Drawing.Size(291, 42);
            this.listContTimerReg.TabIndex = 1;
            this.listContTimerReg.UseCompatibleStateImageBehavior = false;
            this.listContTimerReg.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Blk";
            this.columnHeader1.Width = 32;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Offset";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 44;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Continuity Timer";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 228;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.btn_HsIdentify);
            this.groupBox2.Controls.Add(this.btn_HSstart);
            this.groupBox2.Controls.Add(this.btnRefresh);
            this.groupBox2.Location = new System.Drawing.Point(320, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(245, 207);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Test Control";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.headerLckBits);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.freqLckBits);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.lckRetryCnt);
            this.groupBox4.Controls.Add(this.chk_hsContinuity);
            this.groupBox4.Controls.Add(this.btn_ParamSet);
            this.groupBox4.Controls.Add(this.chk_hsCont);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.HS_TestSel);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtDurationReg);
            this.groupBox4.Location = new System.Drawing.Point(72, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(168, 185);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Params";
            // 
            // headerLckBits
            // 
            this.headerLckBits.Enabled = false;
            this.headerLckBits.Location = new System.Drawing.Point(15, 157);
            this.headerLckBits.MaxLength = 8;
            this.headerLckBits.Name = "headerLckBits";
            this.headerLckBits.Size = new System.Drawing.Size(58, 20);
            this.headerLckBits.TabIndex = 29;
            this.headerLckBits.Text = "00000000";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 141);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 13);
            this.label16.TabIndex = 30;
            this.label16.Text = "HDR Lock";
            // 
            // freqLckBits
            // 
            this.freqLckBits.Enabled = false;
            this.freqLckBits.Location = new System.Drawing.Point(81, 158);
            this.freqLckBits.MaxLength = 8;
            this.freqLckBits.Name = "freqLckBits";
            this.freqLckBits.Size = new System.Drawing.Size(58, 20);
            this.freqLckBits.TabIndex = 27;
            this.freqLckBits.Text = "00000000";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(78, 141);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 28;
            this.label15.Text = "Freq Lock";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Lock Retry Count";
            // 
            // lckRetryCnt
            // 
            this.lckRetryCnt.Enabled = false;
            this.lckRetryCnt.Location = new System.Drawing.Point(128, 109);
            this.lckRetryCnt.MaxLength = 2;
            this.lckRetryCnt.Name = "lckRetryCnt";
            this.lckRetryCnt.Size = new System.Drawing.Size(25, 20);
            this.lckRetryCnt.TabIndex = 22;
            this.lckRetryCnt.Text = "3";
            this.lckRetryCnt.TextChanged += new System.EventHandler(this.lckRetryCnt_TextChanged);
            // 
            // chk_hsContinuity
            // 
            this.chk_hsContinuity.AutoSize = true;
            this.chk_hsContinuity.Location = new System.Drawing.Point(81, 88);
            this.chk_hsContinuity.Name = "chk_hsContinuity";
            this.chk_hsContinuity.Size = new System.Drawing.Size(72, 17);
            this.chk_hsContinuity.TabIndex = 21;
            this.chk_hsContinuity.Text = "Continuity";
            this.chk_hsContinuity.UseVisualStyleBackColor = true;
            this.chk_hsContinuity.CheckedChanged += new System.EventHandler(this.chk_hsContinuity_CheckedChanged);
            // 
            // btn_ParamSet
            // 
            this.btn_ParamSet.Location = new System.Drawing.Point(17, 71);
            this.btn_ParamSet.Name = "btn_ParamSet";
            this.btn_ParamSet.Size = new System.Drawing.Size(45, 22);
            this.btn_ParamSet.TabIndex = 20;
            this.btn_ParamSet.Text = "Set";
            this.btn_ParamSet.UseVisualStyleBackColor = true;
            this.btn_ParamSet.Click += new System.EventHandler(this.btn_ParamSet_Click);
            // 
            // chk_hsCont
            // 
            this.chk_hsCont.AutoSize = true;
            this.chk_hsCont.Location = new System.Drawing.Point(81, 68);
            this.chk_hsCont.Name = "chk_hsCont";
            this.chk_hsCont.Size = new System.Drawing.Size(79, 17);
            this.chk_hsCont.TabIndex = 17;
            this.chk_hsCont.Text = "Continuous";
            this.chk_hsCont.UseVisualStyleBackColor = true;
            this.chk_hsCont.CheckedChanged += new System.EventHandler(this.chk_hsCont_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Channel(s)";
            // 
            // HS_TestSel
            // 
            this.HS_TestSel.Location = new System.Drawing.Point(37, 36);
            this.HS_TestSel.MaxLength = 2;
            this.HS_TestSel.Name = "HS_TestSel";
            this.HS_TestSel.Size = new System.Drawing.Size(25, 20);
            this.HS_TestSel.TabIndex = 6;
            this.HS_TestSel.Text = "00";
            this.HS_TestSel.TextChanged += new System.EventHandler(this.HS_TestSel_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(79, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Duration Secs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "0x";
            // 
            // txtDurationReg
            // 
            this.txtDurationReg.Location = new System.Drawing.Point(82, 36);
            this.txtDurationReg.MaxLength = 5;
            this.txtDurationReg.Name = "txtDurationReg";
            this.txtDurationReg.Size = new System.Drawing.Size(62, 20);
            this.txtDurationReg.TabIndex = 5;
            this.txtDurationReg.Text = "00000";
            this.txtDurationReg.TextChanged += new System.EventHandler(this.txtDurationReg_TextChanged);
            // 
            // btn_HsIdentify
            // 
            this.btn_HsIdentify.Location = new System.Drawing.Point(12, 51);
            this.btn_HsIdentify.Name = "btn_HsIdentify";
            this.btn_HsIdentify.Size = new System.Drawing.Size(49, 22);
            this.btn_HsIdentify.TabIndex = 8;
            this.btn_HsIdentify.Text = "Identify";
            this.btn_HsIdentify.UseVisualStyleBackColor = true;
            this.btn_HsIdentify.Click += new System.EventHandler(this.btn_HsIdentify_Click);
            // 
            // btn_HSstart
            // 
            this.btn_HSstart.Location = new System.Drawing.Point(12, 19);
            this.btn_HSstart.Name = "btn_HSstart";
            this.btn_HSstart.Size = new System.Drawing.Size(49, 22);
            this.btn_HSstart.TabIndex = 0;
            this.btn_HSstart.Text = "Start";
            this.btn_HSstart.UseVisualStyleBackColor = true;
            this.btn_HSstart.Click += new System.EventHandler(this.btn_HSstart_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(11, 84);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(52, 24);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grpBoxStat8
            // 
            this.grpBoxStat8.Controls.Add(this.listStat8Reg);
            this.grpBoxStat8.Location = new System.Drawing.Point(291, 415);
            this.grpBoxStat8.Name = "grpBoxStat8";
            this.grpBoxStat8.Size = new System.Drawing.Size(273, 64);
            this.grpBoxStat8.TabIndex = 13;
            this.grpBoxStat8.TabStop = false;
            this.grpBoxStat8.Text = "Speed Status 8";
            // 
            // listStat8Reg
            // 
            this.listStat8Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat8Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat8Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat8Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SpdStat8_Blk,
            this.SpdStat8_Offset,
            this.SpdStat8_Status,
            this.SpdStat8_ErrCnt});
            this.listStat8Reg.FullRowSelect = true;
            this.listStat8Reg.GridLines = true;
            this.listStat8Reg.Location = new System.Drawing.Point(8, 17);
            this.listStat8Reg.Name = "listStat8Reg";
            this.listStat8Reg.Scrollable = false;
            this.listStat8Reg.Size = new System.Drawing.Size(259, 41);
            this.listStat8Reg.TabIndex = 1;
            this.listStat8Reg.UseCompatibleStateImageBehavior = false;
            this.listStat8Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat8_Blk
            // 
            this.SpdStat8_Blk.Text = "Blk";
            this.SpdStat8_Blk.Width = 33;
            // 
            // SpdStat8_Offset
            // 
            this.SpdStat8_Offset.Text = "Offset";
            this.SpdStat8_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat8_Offset.Width = 45;
            // 
            // SpdStat8_Status
            // 
            this.SpdStat8_Status.Text = "SpdStat8";
            this.SpdStat8_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat8_Status.Width = 59;
            // 
            // SpdStat8_ErrCnt
            // 
            this.SpdStat8_ErrCnt.Text = "Error Count8";
            this.SpdStat8_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat8_ErrCnt.Width = 117;
            // 
            // grpBoxStat4
            // 
            this.grpBoxStat4.Controls.Add(this.listStat4Reg);
            this.grpBoxStat4.Location = new System.Drawing.Point(291, 287);
            this.grpBoxStat4.Name = "grpBoxStat4";
            this.grpBoxStat4.Size = new System.Drawing.Size(273, 60);
            this.grpBoxStat4.TabIndex = 8;
            this.grpBoxStat4.TabStop = false;
            this.grpBoxStat4.Text = "Speed Status 4";
            // 
            // listStat4Reg
            // 
            this.listStat4Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat4Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat4Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat4Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SpdStat4_Blk,
            this.SpdStat4_Offset,
            this.SPdStat4_Status,
            this.SpsStat4_ErrCnt});
            this.listStat4Reg.FullRowSelect = true;
            this.listStat4Reg.GridLines = true;
            this.listStat4Reg.Location = new System.Drawing.Point(8, 15);
            this.listStat4Reg.Name = "listStat4Reg";
            this.listStat4Reg.Scrollable = false;
            this.listStat4Reg.Size = new System.Drawing.Size(259, 42);
            this.listStat4Reg.TabIndex = 1;
            this.listStat4Reg.UseCompatibleStateImageBehavior = false;
            this.listStat4Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat4_Blk
            // 
            this.SpdStat4_Blk.Text = "Blk";
            this.SpdStat4_Blk.Width = 32;
            // 
            // SpdStat4_Offset
            // 
            this.SpdStat4_Offset.Text = "Offset";
            this.SpdStat4_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat4_Offset.Width = 46;
            // 
            // SPdStat4_Status
            // 
            this.SPdStat4_Status.Text = "SpdStat4";
            this.SPdStat4_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SPdStat4_Status.Width = 59;
            // 
            // SpsStat4_ErrCnt
            // 
            this.SpsStat4_ErrCnt.Text = "Error Count4";
            this.SpsStat4_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpsStat4_ErrCnt.Width = 120;
            // 
            // groupTimer
            // 
            this.groupTimer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupTimer.Controls.Add(this.listTimerReg);
            this.groupTimer.Location = new System.Drawing.Point(6, 85);
            this.groupTimer.Name = "groupTimer";
            this.groupTimer.Size = new System.Drawing.Size(308, 64);
            this.groupTimer.TabIndex = 2;
            this.groupTimer.TabStop = false;
            this.groupTimer.Text = "Test Timer";
            // 
            // listTimerReg
            // 
            this.listTimerReg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listTimerReg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listTimerReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listTimerReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Blk_field,
            this.Offset_field,
            this.HS_Test_Timer});
            this.listTimerReg.FullRowSelect = true;
            this.listTimerReg.GridLines = true;
            this.listTimerReg.Location = new System.Drawing.Point(10, 16);
            this.listTimerReg.Name = "listTimerReg";
            this.listTimerReg.Scrollable = false;
            this.listTimerReg.Size = new System.Drawing.Size(292, 42);
            this.listTimerReg.TabIndex = 1;
            this.listTimerReg.UseCompatibleStateImageBehavior = false;
            this.listTimerReg.View = System.Windows.Forms.View.Details;
            // 
            // Blk_field
            // 
            this.Blk_field.Text = "Blk";
            this.Blk_field.Width = 32;
            // 
            // Offset_field
            // 
            this.Offset_field.Text = "Offset";
            this.Offset_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Offset_field.Width = 45;
            // 
            // HS_Test_Timer
            // 
            this.HS_Test_Timer.Text = "HS Timer";
            this.HS_Test_Timer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HS_Test_Timer.Width = 212;
            // 
            // grpBoxStat7
            // 
            this.grpBoxStat7.Controls.Add(this.listStat7Reg);
            this.grpBoxStat7.Location = new System.Drawing.Point(9, 415);
            this.grpBoxStat7.Name = "grpBoxStat7";
            this.grpBoxStat7.Size = new System.Drawing.Size(271, 64);
            this.grpBoxStat7.TabIndex = 12;
            this.grpBoxStat7.TabStop = false;
            this.grpBoxStat7.Text = "Speed Status 7";
            // 
            // listStat7Reg
            // 
            this.listStat7Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat7Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat7Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat7Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SpdStat7_Blk,
            this.SpdStat7_Offset,
            this.SpdStat7_Status,
            this.SpdStat7_ErrCnt});
            this.listStat7Reg.FullRowSelect = true;
            this.listStat7Reg.GridLines = true;
            this.listStat7Reg.Location = new System.Drawing.Point(6, 17);
            this.listStat7Reg.Name = "listStat7Reg";
            this.listStat7Reg.Scrollable = false;
            this.listStat7Reg.Size = new System.Drawing.Size(259, 41);
            this.listStat7Reg.TabIndex = 1;
            this.listStat7Reg.UseCompatibleStateImageBehavior = false;
            this.listStat7Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat7_Blk
            // 
            this.SpdStat7_Blk.Text = "Blk";
            this.SpdStat7_Blk.Width = 32;
            // 
            // SpdStat7_Offset
            // 
            this.SpdStat7_Offset.Text = "Offset";
            this.SpdStat7_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat7_Offset.Width = 45;
            // 
            // SpdStat7_Status
            // 
            this.SpdStat7_Status.Text = "SpdStat7";
            this.SpdStat7_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat7_Status.Width = 62;
            // 
            // SpdStat7_ErrCnt
            // 
            this.SpdStat7_ErrCnt.Text = "Error Count7";
            this.SpdStat7_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat7_ErrCnt.Width = 119;
            // 
            // grpBoxStat3
            // 
            this.grpBoxStat3.Controls.Add(this.listStat3Reg);
            this.grpBoxStat3.Location = new System.Drawing.Point(9, 288);
            this.grpBoxStat3.Name = "grpBoxStat3";
            this.grpBoxStat3.Size = new System.Drawing.Size(273, 59);
            this.grpBoxStat3.TabIndex = 7;
            this.grpBoxStat3.TabStop = false;
            this.grpBoxStat3.Text = "Speed Status 3";
            // 
            // listStat3Reg
            // 
            this.listStat3Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat3Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat3Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat3Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SpdStat3_Blk,
            this.SpdStat3_Offset,
            this.SpdStat3_Status,
            this.SpdStat3_ErrCnt});
            this.listStat3Reg.FullRowSelect = true;
            this.listStat3Reg.GridLines = true;
            this.listStat3Reg.Location = new System.Drawing.Point(8, 14);
            this.listStat3Reg.Name = "listStat3Reg";
            this.listStat3Reg.Scrollable = false;
            this.listStat3Reg.Size = new System.Drawing.Size(257, 41);
            this.listStat3Reg.TabIndex = 1;
            this.listStat3Reg.UseCompatibleStateImageBehavior = false;
            this.listStat3Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat3_Blk
            // 
            this.SpdStat3_Blk.Text = "Blk";
            this.SpdStat3_Blk.Width = 32;
            // 
            // SpdStat3_Offset
            // 
            this.SpdStat3_Offset.Text = "Offset";
            this.SpdStat3_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat3_Offset.Width = 45;
            // 
            // SpdStat3_Status
            // 
            this.SpdStat3_Status.Text = "SpdStat3";
            this.SpdStat3_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat3_Status.Width = 62;
            // 
            // SpdStat3_ErrCnt
            // 
            this.SpdStat3_ErrCnt.Text = "Error Count3";
            this.SpdStat3_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat3_ErrCnt.Width = 118;
            // 
            // grpBoxStat2
            // 
            this.grpBoxStat2.Controls.Add(this.listStat2Reg);
            this.grpBoxStat2.Location = new System.Drawing.Point(290, 223);
            this.grpBoxStat2.Name = "grpBoxStat2";
            this.grpBoxStat2.Size = new System.Drawing.Size(275, 62);
            this.grpBoxStat2.TabIndex = 6;
            this.grpBoxStat2.TabStop = false;
            this.grpBoxStat2.Text = "Speed Status 2";
            // 
            // listStat2Reg
            // 
            this.listStat2Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat2Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat2Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat2Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.spdStat2_Blk,
            this.spdStat2_Offset,
            this.spdStat2_Status,
            this.SpdStat2_ErrCnt});
            this.listStat2Reg.FullRowSelect = true;
            this.listStat2Reg.GridLines = true;
            this.listStat2Reg.Location = new System.Drawing.Point(8, 16);
            this.listStat2Reg.Name = "listStat2Reg";
            this.listStat2Reg.Scrollable = false;
            this.listStat2Reg.Size = new System.Drawing.Size(257, 42);
            this.listStat2Reg.TabIndex = 1;
            this.listStat2Reg.UseCompatibleStateImageBehavior = false;
            this.listStat2Reg.View = System.Windows.Forms.View.Details;
            // 
            // spdStat2_Blk
            // 
            this.spdStat2_Blk.Text = "Blk";
            this.spdStat2_Blk.Width = 32;
            // 
            // spdStat2_Offset
            // 
            this.spdStat2_Offset.Text = "Offset";
            this.spdStat2_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spdStat2_Offset.Width = 45;
            // 
            // spdStat2_Status
            // 
            this.spdStat2_Status.Text = "SpdStat2";
            this.spdStat2_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spdStat2_Status.Width = 65;
            // 
            // SpdStat2_ErrCnt
            // 
            this.SpdStat2_ErrCnt.Text = "Error Count2";
            this.SpdStat2_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat2_ErrCnt.Width = 113;
            // 
            // grpBoxStat6
            // 
            this.grpBoxStat6.Controls.Add(this.listStat6Reg);
            this.grpBoxStat6.Location = new System.Drawing.Point(290, 350);
            this.grpBoxStat6.Name = "grpBoxStat6";
            this.grpBoxStat6.Size = new System.Drawing.Size(273, 63);
            this.grpBoxStat6.TabIndex = 11;
            this.grpBoxStat6.TabStop = false;
            this.grpBoxStat6.Text = "Speed Status 6";
            // 
            // listStat6Reg
            // 
            this.listStat6Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat6Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat6Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat6Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SpdStat6_Blk,
            this.SpdStat6_Offset,
            this.SpdStat6_Status,
            this.SpdStat6__ErrCnt});
            this.listStat6Reg.FullRowSelect = true;
            this.listStat6Reg.GridLines = true;
            this.listStat6Reg.Location = new System.Drawing.Point(8, 16);
            this.listStat6Reg.Name = "listStat6Reg";
            this.listStat6Reg.Scrollable = false;
            this.listStat6Reg.Size = new System.Drawing.Size(257, 41);
            this.listStat6Reg.TabIndex = 1;
            this.listStat6Reg.UseCompatibleStateImageBehavior = false;
            this.listStat6Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat6_Blk
            // 
            this.SpdStat6_Blk.Text = "Blk";
            this.SpdStat6_Blk.Width = 32;
            // 
            // SpdStat6_Offset
            // 
            this.SpdStat6_Offset.Text = "Offset";
            this.SpdStat6_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat6_Offset.Width = 45;
            // 
            // SpdStat6_Status
            // 
            this.SpdStat6_Status.Text = "SpdStat6";
            this.SpdStat6_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat6_Status.Width = 66;
            // 
            // SpdStat6__ErrCnt
            // 
            this.SpdStat6__ErrCnt.Text = "Error Count6";
            this.SpdStat6__ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat6__ErrCnt.Width = 113;
            // 
            // grpBoxStat1
            // 
            this.grpBoxStat1.Controls.Add(this.listStat1Reg);
            this.grpBoxStat1.Location = new System.Drawing.Point(5, 223);
            this.grpBoxStat1.Name = "grpBoxStat1";
            this.grpBoxStat1.Size = new System.Drawing.Size(275, 62);
            this.grpBoxStat1.TabIndex = 5;
            this.grpBoxStat1.TabStop = false;
            this.grpBoxStat1.Text = "Speed Status 1";
            // 
            // listStat1Reg
            // 
            this.listStat1Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat1Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat1Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat1Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.spdStat1_Blk,
            this.spdStat1_Offset,
            this.spdStat1_Status,
            this.spdStat1_ErrCnt});
            this.listStat1Reg.FullRowSelect = true;
            this.listStat1Reg.GridLines = true;
            this.listStat1Reg.Location = new System.Drawing.Point(10, 15);
            this.listStat1Reg.Name = "listStat1Reg";
            this.listStat1Reg.Scrollable = false;
            this.listStat1Reg.Size = new System.Drawing.Size(257, 42);
            this.listStat1Reg.TabIndex = 1;
            this.listStat1Reg.UseCompatibleStateImageBehavior = false;
            this.listStat1Reg.View = System.Windows.Forms.View.Details;
            // 
            // spdStat1_Blk
            // 
            this.spdStat1_Blk.Text = "Blk";
            this.spdStat1_Blk.Width = 32;
            // 
            // spdStat1_Offset
            // 
            this.spdStat1_Offset.Text = "Offset";
            this.spdStat1_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spdStat1_Offset.Width = 45;
            // 
            // spdStat1_Status
            // 
            this.spdStat1_Status.Text = "SpdStat1";
            this.spdStat1_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spdStat1_Status.Width = 66;
            // 
            // spdStat1_ErrCnt
            // 
            this.spdStat1_ErrCnt.Text = "Error Count1";
            this.spdStat1_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spdStat1_ErrCnt.Width = 113;
            // 
            // grpBoxStat5
            // 
            this.grpBoxStat5.Controls.Add(this.listStat5Reg);
            this.grpBoxStat5.Location = new System.Drawing.Point(9, 349);
            this.grpBoxStat5.Name = "grpBoxStat5";
            this.grpBoxStat5.Size = new System.Drawing.Size(271, 64);
            this.grpBoxStat5.TabIndex = 10;
            this.grpBoxStat5.TabStop = false;
            this.grpBoxStat5.Text = "Speed Status 5";
            // 
            // listStat5Reg
            // 
            this.listStat5Reg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listStat5Reg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.listStat5Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listStat5Reg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SpdStat5_Blk,
            this.SpdStat5_Offset,
            this.SpdStat5_Status,
            this.SpdStat5_ErrCnt});
            this.listStat5Reg.FullRowSelect = true;
            this.listStat5Reg.GridLines = true;
            this.listStat5Reg.Location = new System.Drawing.Point(8, 17);
            this.listStat5Reg.Name = "listStat5Reg";
            this.listStat5Reg.Scrollable = false;
            this.listStat5Reg.Size = new System.Drawing.Size(257, 41);
            this.listStat5Reg.TabIndex = 1;
            this.listStat5Reg.UseCompatibleStateImageBehavior = false;
            this.listStat5Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat5_Blk
            // 
            this.SpdStat5_Blk.Text = "Blk";
            this.SpdStat5_Blk.Width = 32;
            // 
            // SpdStat5_Offset
            // 
            this.SpdStat5_Offset.Text = "Offset";
            this.SpdStat5_Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat5_Offset.Width = 45;
            // 
            // SpdStat5_Status
            // 
            this.SpdStat5_Status.Text = "SpdStat5";
            this.SpdStat5_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat5_Status.Width = 66;
            // 
            // SpdStat5_ErrCnt
            // 
            this.SpdStat5_ErrCnt.Text = "Error Count5";
            this.SpdStat5_ErrCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpdStat5_ErrCnt.Width = 113;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listDurationReg);
            this.groupBox3.Location = new System.Drawing.Point(5, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(309, 64);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Duration";
            // 
            // listDurationReg
            // 
            this.listDurationReg.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listDurationReg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listDurationReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listDurationReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tmrBlk_field,
            this.tmrOffset_field,
            this.tmrCM_field,
            this.tmrDuration_field});
            this.listDurationReg.FullRowSelect = true;
            this.listDurationReg.GridLines = true;
            this.listDurationReg.Location = new System.Drawing.Point(12, 16);
            this.listDurationReg.Name = "listDurationReg";
            this.listDurationReg.Scrollable = false;
            this.listDurationReg.Size = new System.Drawing.Size(293, 42);
            this.listDurationReg.TabIndex = 1;
            this.listDurationReg.UseCompatibleStateImageBehavior = false;
            this.listDurationReg.View = System.Windows.Forms.View.Details;
            // 
            // tmrBlk_field
            //
            this.tmrBlk_field.Text = "Blk";
            this.tmrBlk_field.Width = 32;
            // 
            // tmrOffset_field
            // 
            this.tmrOffset_field.Text = "Offset";
            this.tmrOffset_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tmrOffset_field.Width = 44;
            // 
            // tmrCM_field
            // 
            this.tmrCM_field.Text = "C";
            this.tmrCM_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tmrCM_field.Width = 37;
            // 
            // tmrDuration_field
            // 
            this.tmrDuration_field.Text = "Test Duration";
            this.tmrDuration_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tmrDuration_field.Width = 204;
            // 
            // FrmHsTstReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 496);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHsTstReg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpBoxStat8.ResumeLayout(false);
            this.grpBoxStat4.ResumeLayout(false);
            this.groupTimer.ResumeLayout(false);
            this.grpBoxStat7.ResumeLayout(false);
            this.grpBoxStat3.ResumeLayout(false);
            this.grpBoxStat2.ResumeLayout(false);
            this.grpBoxStat6.ResumeLayout(false);
            this.grpBoxStat1.ResumeLayout(false);
            this.grpBoxStat5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
