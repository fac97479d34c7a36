/*
 * Drives one tester unit through the QPSdk register calls and keeps the run state that the
 * list-view row shows. The constructor opens a connection and checks the connector saver ROM, the
 * version and the calibration. It builds the helper forms, sets the test blocks idle, and
 * registers the object in a static adapter/connection table so the static packet callback can find
 * it. A test run writes start registers through the helper forms and then loops on State and
 * _TestDuration, which a 1 ms thread-pool timer counts down. Results arrive as unsolicited
 * packets: PktNotifyCallBack marshals each one to the UI thread, TestResponse_Handler queues it,
 * and ParseUnSolicitedResp drains the queue on a worker into currentDCTst or currentSPDTst. State
 * is the shared hub, guarded by the one-slot _Qpool semaphore and written by the run loops, the
 * packet parser and the programming worker, so the current test object must be set before its
 * status packets arrive.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Diagnostics;

using QPVpLib;
using ZalleNo;

namespace HTO
{
    public class CHTO
    {
        #region Constant definitions
        /// <summary>
        /// Mask tested against rawQuadlet0 in TestResponse_Handler; a packet counts as unsolicited
        /// only when all six of these bits are set.
        /// </summary>
        private const ushort _UN_RESP_TL = 0xFC00;
        /// <summary>
        /// Bit 3 of the tester control register; Group reads it back and shifts it right by 3, so
        /// its result compares as 0 or 1.
        /// </summary>
        private const ushort GROUP_MODE = 0x0008;

        /* VersaPhyPacketTypes */
        private const int _WRT_RESP = 0x06;
        /// <summary>
        /// Sizes both dimensions of the static _myHtos table, so an adapter index or connection id
        /// of 63 or more would throw on lookup or registration.
        /// </summary>
        private const int MAX_ADAPTER = 63;

        /// <summary>
        /// Sleep lengths in milliseconds, used between a register write and the next access.
        /// </summary>
        private const int RESP_WAIT_10MS = 10;
        private const int RESP_WAIT_50MS = 50;
        private const int RESP_WAIT_100MS = 100;
        private const int RESP_WAIT_200MS = 200;
        /// <summary>
        /// Registers are addressed as a (block, offset) pair in every read and write below. Several
        /// names share a value; DC_TST_REG_BLK and DC_TST_STAT123_BLK are both 3, for example. A C#
        /// switch cannot repeat a case value, so ParseResponseStatus can use only one name per
        /// value in each switch.
        /// </summary>
        private const byte GEN_TST_STAT_BLK = 0x03;
        private const byte GEN_TST_STAT_REG = 0x00;
        /// <summary>
        /// ADC results arrive in blocks 3, 4 and 5. Offsets 4, 8 and 12 of block 3 carry channels
        /// 0-2, offsets 0, 4, 8 and 12 of block 4 carry channels 3-6, and block 5 carries channel
        /// 7.
        /// </summary>
        private const byte DC_TST_REG_BLK = 0x03;
        private const byte DC_TST_STAT123_BLK = 0x03;
        private const byte DC_TST_STAT4567_BLK = 0x04;
        private const byte DC_TST_STAT8_BLK = 0x05;
        private const byte DC_TST_START_REG = 0x02;
        /// <summary>
        /// Speed status for lanes 1-5 arrives at the even offsets 6 to 14 of block 6, and for lanes
        /// 6-8 at offsets 0, 2 and 4 of block 7. The LS blocks 0x0a and 0x0b use the same layout.
        /// </summary>
        private const byte HS_TST_REG_BLK = 0x06;
        private const byte HS_TST_TIMER_REG = 0x02;
        private const byte HS_TST_START_REG = 0x04;
        private const byte HS_TST_STAT12345_BLK = 0x06;
        private const byte HS_TST_STAT678_BLK = 0x07;
        /// <summary>
        /// ParseResponseStatus also reads this block as lanes 6-8, plus the HS header-lock report
        /// at HEADER_LOCK_HSREG; SkipState keeps that report from changing State.
        /// </summary>
        private const byte HS_STATCTRL_REG_BLK = 0x0C;
        private const byte HS_TRANS_RECFG_REG_BLK = 0x0E;
        // HS lock register 15:8 BLK 11
        private const byte HEADER_LOCK_BLK_NUM = 0x0B;
        /// <summary>
        /// Offsets of the LS and HS header-lock reports; the lock mask is taken from bits 16-23 of
        /// the packet's second quadlet.
        /// </summary>
        private const byte HEADER_LOCK_LSREG = 0x0A;
        private const byte HEADER_LOCK_HSREG = 0x08;
        // Debug register for HS and LS
        private const byte DEBUG_ERR_REG = 0x08;

        private const byte LS_TST_REG_BLK = 0x0a;
        private const byte LS_TST_STAT12345_BLK = 0x0a;
        /// <summary>
        /// SkipState ignores the state bits of packets from this block at any offset above
        /// LS_WIPER_CH_BASE_REG.
        /// </summary>
        private const byte LS_WIPER_CH_BLK = 0x0f;
        private const byte LS_TST_STAT678_BLK = 0x0b;
        private const byte LS_TST_START_REG = 0x04;
        private const byte LS_TST_TIMER_REG = 0x02;
        private const byte LS_WIPER_CH_BASE_REG = 0x00;

        /// <summary>
        /// Tester control register, changed by read-modify-write: Identify owns bit 0x20 and Group
        /// owns bit 0x08.
        /// </summary>
        private const byte TSTR_CTRL_BLK = 0x03;
        private const byte TSTR_CTRL_REG = 0x00;
        private const byte TSTR_STAT_REG = 0x06;

        private const byte TSTR_BASE_BLK = 0x00;
        private const byte TSTR_BASE_REG = 0x00;

        private const byte TROM_DATA_REG = 0x00;
        private const byte TROM_CTRL_BLK = 0x06;
        private const byte TROM_WRADDR_REG = 0x02;
        private const byte RDY_BIT = 0x02;

        /// <summary>
        /// SkipState matches these offsets, together with the CR_ offsets below, in packets from
        /// block 8.
        /// </summary>
        private const byte TR_BLK_NUM = 0x08;
        private const byte TR_WRITE_REG = 0x02;
        private const byte TR_READ_REG = 0x04;

        /// <summary>
        /// Within block 9, SkipState excludes only the GPIO_REG and LED_REG packets from state
        /// changes.
        /// </summary>
        private const byte CR_BLK_NUM = 0x09;
        private const byte CR_ADDR_REG = 0x08;
        private const byte CR_WRITE_REG = 0x0A;
        private const byte CR_READ_REG = 0x0E;
        private const byte GPIO_REG = 0x04;
        private const byte LED_REG = 0x06;

        /// <summary>
        /// Bits 21-23 of a status packet's second quadlet hold the state code. StateChanged masks
        /// it and shifts it right by 21, so 0x00600000 gives 3.
        /// </summary>
        private const UInt32 STATE_MASK = 0x00E00000;

        /// <summary>
        /// Done flags in the low nibble of the register that WaitDone polls: 0x08 is tested in
        /// write mode and 0x04 in read mode.
        /// </summary>
        private const uint REG_WRDN = 0x08;
        private const uint REG_RDDN = 0x04;

        #region DC Line test TIMING Constants
        /// <summary>
        /// State codes as they sit in bits 21-23 (see STATE_MASK); TEST_PASS 0x00400000 shifted
        /// right by 21 gives 2.
        /// </summary>
        private const uint TEST_START = 0x00000000;
        private const uint TEST_READY = 0x00200000;
        private const uint TEST_PASS = 0x00400000;
        private const uint TEST_FAIL = 0x00600000;
        private const uint TEST_RUN = 0x600000;
        /// <summary>
        /// Both bit 24 and bit 25 must be set in the second quadlet of a block 3 offset 0 packet
        /// before ParseResponseStatus treats the tester as ready.
        /// </summary>
        private const uint TEST_READY_REMOTE = 0x3000000; // ready at blk3 register 0
        private const int DC_ADC_RANGE = 1024; // 10bits
        /// <summary>
        /// Millivolts per ADC count, applied both ways. 500 mV / 3.2 gives 156.25, stored as 156
        /// counts; 156 * 3.2 gives 499.2, which GetDcTestThreshold truncates to 499 and then raises
        /// to 500.
        /// </summary>
        private const decimal DC_ADC_STEP = 3.2m;
        #endregion
        #endregion

        #region Member Declarations
        /// <summary>
        /// Colors that UpdateProgress paints into the list-view sub-items. They are set once in the
        /// constructor; pass and fail text share black, so the background carries the result.
        /// </summary>
        public  STATUS_COLOR status_color = new STATUS_COLOR();
        /// <summary>
        /// TestRunTimer is created stopped and calls TimerEventProcessor with this object as its
        /// state. StartRunTimer and RunSpeedTest arm it at a 1 ms period to count _TestDuration
        /// down.
        /// </summary>
        private System.Threading.TimerCallback tcb = null;
        private System.Threading.Timer TestRunTimer = null;
        private System.Threading.AutoResetEvent autoEvent = null;

        private String _guidStr;
        /// <summary>
        /// Response buffer of eight words, reused by every write this object issues.
        /// </summary>
        private uint[] _wrtRspBuffer = new uint[8];
        private byte[] _rdRESPBuff = new byte[64];

        /// <summary>
        /// Placeholder serial number that LogResult writes unless SerialNumber was set.
        /// </summary>
        private String _SerialNum = "0000000000-0000000000-0000000000";
        private String _technologyName = "Unspecified";
        private String _ConfigFile = null;

        /// <summary>
        /// Input bitmasks last written through AdcUse and SpdUse; bit i selects input i.
        /// </summary>
        private byte _AdcUseBits = 0;
        private byte _SpdUseBits = 0;

        /// <summary>
        /// When set, RunSpeedTest keeps waiting past its tick budget until a stop or an abort, and
        /// the HS/LS control forms are put in continuous mode for the run.
        /// </summary>
        private bool _bContinuous = false;
        private bool _isActive = false;
        private bool _InProcess = false;
        /// <summary>
        /// Holds what Group read back from the hardware, which may differ from the value requested.
        /// </summary>
        private bool _bGroupMode = false;
        private bool _bBarScan = false;
        private bool _bConfigTestLoaded = false;
        private bool _identifyON = false;
        private bool _isSelected = false;
        private bool _logResults = false;
        /// <summary>
        /// While set with a diagnostics form open, register reads and writes go through that form
        /// and packets are echoed to it. Long register sequences (WaitDone, LoadUpdateRPD,
        /// ParseConfig) clear it and restore it afterwards.
        /// </summary>
        private bool _doTrace = false;
        private bool _completeTestPass = false;
        private bool _ready = false;
        private bool _enabled = false;
        /// <summary>
        /// Starts true, so TestLoaded reports a configured test as usable before any parse.
        /// ParseConfig sets it false first and leaves it true only on a successful parse with a
        /// matching connector.
        /// </summary>
        private bool _validParse = true;
        private bool _csavrValid = false;

        /// <summary>
        /// COE sets both fields. LocalContinueOnErr is the working copy: the run methods return
        /// true in place of the pass result while it is set, and RunSpeedTest may change it by
        /// comparing a lane's errors with CoeCount.
        /// </summary>
        private bool _continueOnErr = true;
        private bool LocalContinueOnErr = true;
        /// <summary>
        /// Setting BusReset to true also counts the event in _busResetCount, which ResetCount
        /// exposes.
        /// </summary>
        private bool _busReset = false;
        private int _busResetCount = 0;
        private bool _testRunning = false;
        /// <summary>
        /// While true, TestResponse_Handler drops every packet and ParseUnSolicitedResp stops
        /// draining. It is raised around config parsing, RPD programming and insertion-count
        /// updates.
        /// </summary>
        private bool _filterRsp = false;
        private bool _diagnosticsMode = false;

        private bool _GPIOConfigPresent = false;
        private ushort _GPIOCtrl1Val = 0;
        private ushort _GPIOCtrl2Val = 0;
        private ushort _GPIOCtrlOutputVal = 0;

        /// <summary>
        /// Cable PROM settings kept here and exposed through the CblPROM properties below.
        /// </summary>
        private Int16 _CblEPROMPresent = 0;
        private Int16 _CblPROMNumAddrBytes = 1;
        private Int16 _CblPROMSeqRdSz = 128;
        private Int16 _CblPROMI2CAddr = 0;
        private byte _CblPROMSDALeft = 0;
        private byte _CblPROMSCLLeft = 0;
        private byte _CblPROMSDARight = 0;
        private byte _CblPROMSCLRight = 0; 
      
        /// <summary>
        /// Gate for speed-status parsing: lane packets from blocks 6/7 and 0x0a/0x0b are ignored
        /// unless one of these is set. SpeedTest sets them per phase, and SetSpdTest sets both
        /// together.
        /// </summary>
        private bool HSSpeedTestRunning = false;
        private bool LSSpeedTestRunning = false;

        /// <summary>
        /// Latest values decoded from a packet by AdcValue, ErrorCount and TestTimer.
        /// ParseResponseStatus copies them into the current test object right after decoding.
        /// </summary>
        private ushort _ADCValue = 0;
        private ushort _ErrorCount = 0;
        private ushort _InsertionCount = 0;

        private ushort _TestTimer = 0;
        /// <summary>
        /// Countdown in run-timer ticks that every run loop uses as its timeout. Each run method
        /// saves it on entry and restores it on exit; Duration reads it truncated to 16 bits.
        /// </summary>
        private uint _TestDuration = 0;

        private int _lvIndex = 0;
        private int _testerID = 0;
             
        private int _AdapterIndex = 0;
        private ushort _VpLabel = 0;
        /// <summary>
        /// Low six bits of the value Present reads, used as the physical node in the *Phy register
        /// calls.
        /// </summary>
        ushort _uPhysical = 0;
        /// <summary>
        /// Connection handle from VPOpenConnectionCallback, used by all the *Connection register
        /// calls.
        /// </summary>
        private UInt32 _hDevice = 0;
        private ToolStripMenuItem _diagMenuItem = null;
        private ToolStripMenuItem _StartStopMenuItem = null;
       
        private Label _statusTxtBox = null;

        /// <summary>
        /// An empty start time means no run has been stamped; the StartTime setter stamps only in
        /// that case.
        /// </summary>
        private string _StartTime = "";
        private string _StopTime = "";

        /// <summary>
        /// Configured tests. GetDcTest and GetSpeedTestRun return the last entry of the requested
        /// kind, while the run methods iterate over all of them.
        /// </summary>
        public List<DC_TEST> _dcTest = new List<DC_TEST>();
        /// <summary>
        /// DC test that incoming ADC packets are written into. DcLineTest or SetDCTest sets it, and
        /// it stays set after the run.
        /// </summary>
        private DC_TEST currentDCTst = null;

        public List <SPD_TEST> _spdTest = new List <SPD_TEST>();
        /// <summary>
        /// Speed test that lane, lock and error packets are written into. The run methods and
        /// SetSpdTest set it before starting the hardware.
        /// </summary>
        private SPD_TEST currentSPDTst = null;
        /// <summary>
        /// Toggle and counter for the blinking progress text: TimerEventProcessor flips
        /// progressState every 70 ticks while running or programming.
        /// </summary>
        public bool progressState = false;
        public short tickCount = 0;

        /// <summary>
        /// Backing field of State. StateChanged compares against it directly; everything else goes
        /// through the semaphore-guarded property.
        /// </summary>
        private HSIT_STATUS _HsitStatus = HSIT_STATUS.INVALID;

        /// <summary>
        /// Version read by GetHSITversionInfo; valid stays false unless both version registers were
        /// read.
        /// </summary>
        private struct HSITversion
        {
            public bool valid;
            public int major, minor, revision;
        };
        private HSITversion _hsitVersion;
        /// <summary>
        /// Unsolicited packets waiting for ParseUnSolicitedResp; it is enqueued and dequeued only
        /// while _Qpool is held.
        /// </summary>
        private Queue RespQ = new Queue();
        /// <summary>
        /// Semaphore with a maximum count of one, created with no free slot; the constructor's
        /// single Release turns it into a mutex over RespQ, InProcess hand-off and _HsitStatus. A
        /// semaphore does not recognise its holder, so State must not be touched by a thread that
        /// already holds it, or that thread blocks.
        /// </summary>
        private System.Threading.Semaphore _Qpool = new System.Threading.Semaphore(0, 1);
        public delegate void HTOState(CHTO teseterOBJ);
        private HTOState ItaUpdateUiCallback = null;
        public delegate void HTOTestResUpdate(CHTO teseterOBJ, HSIT_TEST_ID TestID, HSIT_CHAN_ID ChanID);
        private HTOTestResUpdate ItaUpdateLiveResultsCB = null;
        private static TextBox _txtActivity = null;
        /// <summary>
        /// Static table shared by all instances, indexed by [adapter index, connection id]. The
        /// static packet callback looks up its target tester here.
        /// </summary>
        private static object[,] _myHtos = new object[MAX_ADAPTER, MAX_ADAPTER];
        private ListView _TesterLv = null;
        private ListViewItem _listVi = null;
        private QPSdk.VP_STATUS _VpStatus = QPSdk.VP_STATUS.ERROR_NOT_OPEN;
        /// <summary>
        /// Held in a field, which keeps the delegate handed to VPOpenConnectionCallback reachable
        /// for as long as this object lives.
        /// </summary>
        private QPSdk.fVpPktNotifyCallBack myRespCallBack = new QPSdk.fVpPktNotifyCallBack(PktNotifyCallBack);
        private delegate void AsyncThread();
        /// <summary>
        /// Eight GUID bytes read in the constructor and formatted into _guidStr.
        /// </summary>
        private byte[] _devGUID = new byte[8];
        /// <summary>
        /// Helper forms, each built with this object. Register-level work on the DC, HS, LS, FPGA,
        /// test ROM and connector saver blocks is done through them.
        /// </summary>
        public FrmDiag frmDiagnostics = null;
        public FrmConfig frmConfiguration = null;
        public FrmCblROM frmCblPROM = null;
        public ZalleNo.TACommon Ita = null;
        public ResourceManager RsrcMgr = null;
        public FrmHsTstReg HsTstCtrl = null;
        public FrmLsTstReg LsTstCtrl = null;
        public FrmTROM TestROMCtrl = null;
        public FrmCROM CSaverROMCtrl = null;
        public FrmDcTstReg DCtestCtrl = null;
        public FrmCtrlFpga FpgaCtrl = null;
        private delegate void UpDateUI(QPSdk.VPIO_VERSAPHY_PACKET_INFO VPpktInfo);
        /// <summary>
        /// Countdown for WaitDone, decremented every millisecond by TimerWaitProcessor on a timer
        /// thread.
        /// </summary>
        private long _waitCnt = 0;
        private System.Threading.Timer WaitDoneTimer = null;
        #endregion

        #region Initial start up and validation
        /// <summary>
        /// Several steps here may stop at a modal dialog, so construction needs the UI thread and a
        /// user.
        /// </summary>
        public CHTO(int adpIndex, int tIndex, int lvIndex, ushort vpLabel, ZalleNo.TACommon theITA, ResourceManager theRsrcMgr)
        {
            int ConnId = 0;
            status_color.PASS_COLOR = Color.Black;
            status_color.FAIL_COLOR = Color.Black;
            status_color.WARN_COLOR = Color.OrangeRed;
            status_color.DEFAULT_COLOR = Color.Black;
            status_color.IDLE_COLOR = Color.Blue;
            status_color.BCKGRND_IDLE = Color.LightGray;
            status_color.BCKGRND_DEFAULT = Color.White;
            status_color.BCKGRND_PASS = Color.Green;
            status_color.BCKGRND_FAIL = Color.Red;

            // The run timer starts disabled, with infinite due time and period; the run loops arm
            // it.
            tcb = new System.Threading.TimerCallback(TimerEventProcessor);
            autoEvent = new System.Threading.AutoResetEvent(false);
            TestRunTimer = new System.Threading.Timer(tcb, this, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);

            _AdapterIndex = adpIndex;
            _testerID = tIndex;
            _lvIndex = lvIndex;     // this is the same as sens# - 1
            _VpLabel = vpLabel;
            Ita = theITA;
            RsrcMgr = theRsrcMgr;
            // _txtActivity is static, so each new tester replaces the control that
            // PktNotifyCallBack uses to reach the UI thread for every tester.
            _txtActivity = Ita.OutBox;
            // The semaphore was created with zero free slots, so any State access before this
            // Release would block.
            _Qpool.Release();   // initialize semaphor

            // When the probe fails, nothing else is set up: the forms stay null and the object is
            // not registered. Members that go through those forms cannot be used on such a tester.
            if (Present())
            {
                // The VP label is passed in ConnId, but ConnId is an out parameter and the call
                // overwrites it.
                ConnId = VPLabel;
                _VpStatus = QPSdk.VPOpenConnectionCallback(_AdapterIndex,
                                                            out ConnId,
                                                            myRespCallBack,
                                                            out _hDevice);
                if (_VpStatus == QPSdk.VP_STATUS.ERROR_NONE)
                {
                    // ConnId is reset to 0 for the GUID query and keeps that value as the _myHtos
                    // column at the end.
                    ConnId = 0;
                    _VpStatus = QPSdk.VPGetDeviceGUID(_AdapterIndex, ConnId, _devGUID);
                    if (_VpStatus == QPSdk.VP_STATUS.ERROR_NONE)
                    {
                        // Each of the eight bytes is printed as two hex digits in array order,
                        // giving 16 digits after "0x".
                        _guidStr = "Tester GUID: "+"0x" + string.Format("{0:X2}", _devGUID[0]) +
                                     string.Format("{0:X2}", _devGUID[1]) +
                                     string.Format("{0:X2}", _devGUID[2]) +
                                     string.Format("{0:X2}", _devGUID[3]) +
                                     string.Format("{0:X2}", _devGUID[4]) +
                                     string.Format("{0:X2}", _devGUID[5]) +
                                     string.Format("{0:X2}", _devGUID[6]) +
                                     string.Format("{0:X2}", _devGUID[7]);
                    }

                    // Read VPLabel Location and type
                    CSaverROMCtrl = new FrmCROM(this);
                    DialogResult the_response;
                    UInt16 ver, cblType;

                    // Only the refresh of ValidROM matters here; ver and cblType are not used
                    // afterwards.
                    CSaverROMCtrl.ConnectorInfo(out ver, out cblType);

                    ValidCsavr = CSaverROMCtrl.ValidROM;
                    // With no valid saver the user is asked in a loop. Retry re-reads the ROM and
                    // leaves the loop on success. Ignore carries on with an invalid saver. Abort
                    // returns, leaving the object unregistered and most of its forms null.
                    if (!ValidCsavr)
                    {
                        Attention = true;
                        while ((the_response = MessageBox.Show(RsrcMgr.GetString("ERR_NO_CONNECTOR_SAVER"),
                        RsrcMgr.GetString("ERR_INIT_FAIL") + " Tester " + Identifier, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning)) == DialogResult.Retry)
                        {
                            // Attention was set just above, which turns on the identify bit in the
                            // tester control register while the dialog is up; it is cleared after
                            // the loop.
                            if (VerifyROM())
                            {
                                the_response = DialogResult.OK;
                                break;
                            }
                        }
                        Attention = false;
                        if (the_response == DialogResult.Abort) return; // invalid configuration return now
                    }

                    // The bool result is not used; _hsitVersion.valid records whether the read
                    // worked.
                    GetHSITversionInfo();

                    // These forms must exist before TesterStateIdle, which calls SetIdle on
                    // DCtestCtrl, HsTstCtrl and LsTstCtrl.
                    TestROMCtrl = new FrmTROM(this);
                    DCtestCtrl = new FrmDcTstReg(this);
                    FpgaCtrl = new FrmCtrlFpga(this);
                    HsTstCtrl = new FrmHsTstReg(this);
                    LsTstCtrl = new FrmLsTstReg(this, true);   // poll for status completion


                    // If any block fails to go idle, the user can still enable the tester by
                    // answering Yes. State then stays INVALID, as TesterStateIdle left it.
                    if (HSIT_STATUS.IDLE != TesterStateIdle())
                    {
                        Attention = true;
                        the_response = MessageBox.Show(RsrcMgr.GetString("ERR_UNABLE_SET_IDLE"),
                                RsrcMgr.GetString("ERR_INIT_FAIL") + " Tester " + Identifier, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (the_response == DialogResult.Yes)
                            _enabled = true;
                        Attention = false;
                    }
                    else
                    {
                        // A tester that did go idle is enabled even with an invalid saver, but its
                        // state is marked INVALID.
                        _enabled = true;
                        if (!ValidCsavr)
                            State = HSIT_STATUS.INVALID;
                    }

                    if (_enabled)
                    {
                        // Set to No so the run-calibration prompt below appears only when the
                        // first prompt was answered No. Answering Yes there skips calibration.
                        the_response = DialogResult.No;
                        // test for calibration
                        Ita.Config.Calibrated = TestROMCtrl.TestForCalibration();
                        if (!Ita.Config.Calibrated)
                        {
                            Attention = true;
                            the_response = MessageBox.Show(ResMgr.GetString("WRN_NO_WIPER_CAL"),
                                ResMgr.GetString("WRN_NO_CAL") + String.Format(" Tester ID: {0:X3}", VPLabel) + "-" + ConnTypeName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            Attention = false;
                        }

                        // OK on this second prompt runs the wiper calibration through LsTstCtrl.
                        if (the_response == DialogResult.No && !Ita.Config.Calibrated)
                        {
                            Attention = true;
                            if (DialogResult.OK == MessageBox.Show(ResMgr.GetString("WRN_RUN_CALIBRATION"),
                                    ResMgr.GetString("WRN_NO_CAL") + String.Format(" Tester ID: {0:X3}", VPLabel) + "-" + ConnTypeName,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                            {
                                Attention = false;
                                this.LsTstCtrl.DoCalibration();
                            }
                            Attention = false;
                        }

                        if(_csavrValid)
                            CSaverROMCtrl.UpdateConnectorStats();
                    }
                    // Registration happens only after a successful open. From here on, packets
                    // reported for [adapter, 0] reach this object.
                    _myHtos[_AdapterIndex, ConnId] = this;
                }
            }
        }
        #endregion

        #region HTO Interface functions
        /// <summary>
        /// This method verifies that a valid Cable/Connector Saver is present
        /// </summary>
        /// <returns>true if it passes, false if it fails</returns>
     
        public bool VerifyCSROM()
        {
            // Re-reads the connector info so that ValidROM is refreshed, then caches the result in
            // ValidCsavr.
            UInt16 ver, type;
            CSaverROMCtrl.ConnectorInfo(out ver, out type);
            ValidCsavr = CSaverROMCtrl.ValidROM;
            return ValidCsavr;
        }

        /// <summary>
        /// The bool result of the read is dropped; the value returned is whatever FirmwareRevision
        /// wrote to ver.
        /// </summary>
        public uint GetActFWVersion()
        {
            uint ver = 0;
            FpgaCtrl.FirmwareRevision(out ver);
            return ver;
        }

        /// <summary>
        /// Same pattern as GetActFWVersion, for the hardware and test ROM revisions.
        /// </summary>
        public ushort GetActHWVersion()
        {
            ushort ver = 0;
            TestROMCtrl.HardwareRevision(out ver);
            return ver;
        }

        public ushort GetActTROMVersion()
        {
            ushort ver = 0;
            TestROMCtrl.TROMRevision(out ver);
            return ver;
        }

        /// <summary>
        /// The type name comes from the connector saver form, not from the ROM read just made.
        /// </summary>
        public void GetCSVRInfo(out UInt16 ver, out UInt16 type, out String type_name)
        {
            CSaverROMCtrl.ConnectorInfo(out ver, out type);
            type_name = this.CSROMtypeName;
        }

        /// <summary>
        /// Compares the assembly's minor version with the firmware revision read from the FPGA. On
        /// a mismatch, a factory image is swapped to the app image; otherwise the user may load an
        /// .rpd file and swap to it. If that path fails, the user is told no app image is present
        /// and is offered the load once more. Returns false when a revision read fails or no path
        /// ends in success.
        /// </summary>
        public bool TestHwSwCompatibility()
        {
            bool ret = true;
            UInt32 ver = 0;
            UInt16 revision;
            System.Reflection.AssemblyName assyVerName = this.AssyVersionName();

            // ret is assigned inside each condition, so a failed firmware or hardware read is
            // returned as false at once.
            if (ret = FpgaCtrl.FirmwareRevision(out ver))
            {
                if (ret = TestROMCtrl.HardwareRevision(out revision))
                {
                    // Only the minor field is compared: assembly 1.5.x matches firmware revision
                    // 5, while revision 4 enters the update path.
                    if (assyVerName.Version.Minor != ver)
                    {
                        UInt16 imgCntrl = 0;

                        if (FpgaCtrl.IsFactImg())
                        {
                            ret = FpgaCtrl.AppImgSwap(out imgCntrl);
                        }
                        else
                        {
                            if (DialogResult.OK == MessageBox.Show(String.Format(ResMgr.GetString("WRN_MISS_MATCH_IMAGE"), ver, assyVerName.Version.Minor),
                                ResMgr.GetString("WRN_INVALID_APP_IMAGE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error))
                            {
                                if (ret = UpdateAppImage())
                                    ret = FpgaCtrl.SwapImageUpdate();
                            }
                            else
                                ret = false;
                        }

                        // Any failure above, whether a failed swap, a cancelled prompt or a failed
                        // load, leads to the second offer to load an image.
                        if (!ret)
                        {
                            if ((0x80 & imgCntrl) != 0 || !ret)
                            {
                                MessageBox.Show(ResMgr.GetString("WRN_NO_APP_IMAGE"),
                                    ResMgr.GetString("WRN_INVALID_APP_IMAGE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (ret = UpdateAppImage())
                                    ret = FpgaCtrl.SwapImageUpdate();
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks for confirmation and then for an .rpd file, programs it through LoadUpdateRPD and
        /// reports the outcome in StatusTextBox. Returns false when either dialog is cancelled or
        /// programming does not finish.
        /// </summary>
        public bool UpdateAppImage()
        {
            bool ret = false;

            if (MessageBox.Show(ResMgr.GetString("WRN_REPROGRAM_FPGA"),
                ResMgr.GetString("LOAD_CONFIG"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    == DialogResult.OK)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "RPD (*.rpd)|*.rpd";
                dlg.Title = "Load RPD File";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    String filename = dlg.FileName;
                    // StatusTextBox must have been assigned by the owner before this runs.
                    StatusTextBox.Text = this.Identifier + " updating. Please wait...";
                    // Blocks, while pumping UI events, until programming ends. Success is reported
                    // only when the programmer reaches PROGRAM_COMPLETE.
                    if (LoadUpdateRPD(filename))
                    {
                        StatusTextBox.Text = this.Identifier + " Update Complete";
                        ret = true;
                    }
                    else
                        StatusTextBox.Text = this.Identifier + " Update Failed";
                }
            }
            return ret;
        }

        public void UpdateIdentifiers(int conType)
        {
            // _csavrValid takes the match result, so a mismatch also marks the connector saver
            // invalid; ParseConfig then copies that into _validParse.
            if (_csavrValid = CSaverROMCtrl.VerifyMatch(conType))
            {
                // Update the Identifiers when connector type has been confirmed as a match.
                // Updaing these identifiers may have been done before, BUT, they 
                // needed to be  updated at this time so that we are sure they reflect
                // the correct connector or cable type
                UpdateHtoId();
                CSaverROMCtrl.UpdateIdentifier();
                TestROMCtrl.UpdateIdentifier();
                DCtestCtrl.UpdateIdentifier();
                FpgaCtrl.UpdateIdentifier();
                HsTstCtrl.UpdateIdentifier();
                LsTstCtrl.UpdateIdentifier();
            }
            else
            {
                MessageBox.Show(ResMgr.GetString("WRN_NO_TECH_MATCH"),
                        ResMgr.GetString("WRN_INVALID_CSVAR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The row label is the VP label as three hex digits plus the connector type name; label
        /// 0x1A gives "01A-" followed by the name. _listVi must already be assigned.
        /// </summary>
        private void UpdateHtoId()
        {
            this._listVi.Text = String.Format("{0:X3}", VPLabel) + "-" + ConnTypeName;
        }

        public string TechnologyName
        {
            get { return _technologyName; }
            set { _technologyName = value; }
        }

        /// <summary>
        /// Looks for a speed test of the requested kind, HS when hSPd is true. Returns false when
        /// none is configured, and otherwise whether the last config parsed.
        /// </summary>
        public bool TestLoaded(bool hSPd)
        {
            SPD_TEST test = null;
            foreach (SPD_TEST testSpd in _spdTest)
            {
                if (hSPd && !testSpd.HSType)
                    continue;
                else if (!hSPd && testSpd.HSType)
                    continue;
                else
                    test = testSpd;
            }
            if (test == null)
                return false;   // there is no speed tests of the specified type
            return _validParse; // if the config file parsed, then speed test ok.
        }
       
        /// <summary>
        /// Clearing the field first lets the setter stamp a fresh time, because it stamps only when
        /// the field is empty.
        /// </summary>
        private void ResetStartTime()
        {
            _StartTime = "";
            StartTime = "start";
        }

        public string GetErrorMessage()
        {
            return QPSdk.VpGetStatus1394MessageString();
        }

        /// <summary>
        /// Zeroes all eight lane error counts of the last HS or LS test. With no such test nothing
        /// changes, though GetSpeedTestRun may show a warning on the config form.
        /// </summary>
        public void ClearErrorCounts(bool hSpeed)
        {
            SPD_TEST test = GetSpeedTestRun(hSpeed);
            if (test != null)
            {
                for (int chan = 0; chan <= 7; chan++)
                    test.ErrorCount(chan, 0);
            }
        }
        #endregion

        #region DC Continuity functions to set/get and manage DC Test levels
        /// <summary>
        /// Converts the stored ADC threshold of the last DC test back to millivolts; 0 is returned
        /// when no DC test exists.
        /// </summary>
        public ushort GetDcTestThreshold(bool isLow)
        {
            ushort mVlevel = 0;
            ushort adcLevel = 0;
            DC_TEST dcTest = GetDcTest();
            if (dcTest != null)
            {
                adcLevel = isLow ? dcTest.LoLevel : dcTest.HiLevel;
                // The decimal product is truncated by the cast, not rounded; LoLevel 156 gives
                // 499.2, then 499.
                mVlevel = (ushort)(adcLevel * DC_ADC_STEP);
                mVlevel++; // this will force us to set the closest mV to the asked adc level
            }
            return mVlevel;
        }

        /// <summary>
        /// Stores the millivolt value as given and the ADC count derived from it on the last DC
        /// test; 500 mV gives 156 counts. Nothing happens when no DC test is configured.
        /// </summary>
        public void SetDcTestThreshold(bool isLow, ushort mvLevel)
        {
            ushort adcLevel = 0;
            DC_TEST dcTest = GetDcTest();
            if (dcTest != null)
            {
                adcLevel = (ushort)(mvLevel / DC_ADC_STEP);
                if(isLow)
                {
                    dcTest.LoMvLevel = mvLevel;
                    dcTest.LoLevel = adcLevel;
                }
                else
                {
                    dcTest.HiMvLevel = mvLevel;
                    dcTest.HiLevel = adcLevel;
                }
            }
        }

        /// <summary>
        /// Same conversion as the overload above, applied to a test supplied by the caller; a null
        /// test is ignored.
        /// </summary>
        public void SetDcTestThreshold(bool isLow, ushort mvLevel, DC_TEST dcTest)
        {
            ushort adcLevel = 0;
            if (dcTest != null)
            {
                adcLevel = (ushort)(mvLevel / DC_ADC_STEP);
                if (isLow)
                {
                    dcTest.LoMvLevel = mvLevel;
                    dcTest.LoLevel = adcLevel;
                }
                else
                {
                    dcTest.HiMvLevel = mvLevel;
                    dcTest.HiLevel = adcLevel;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the resource text named by resId; the caption carries the tester id when one is
        /// given.
        /// </summary>
        public void DisplayUserRsrcMsgBox(String testerId, String resId)
        {
            String messag = testerId != null ? RsrcMgr.GetString("USER_PARAM_INVALID") + " " + testerId : RsrcMgr.GetString("USER_PARAM_INVALID");
            MessageBox.Show(RsrcMgr.GetString(resId),
                messag, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Probes the device with a register read addressed by VP label, at block 0 offset 0. On
        /// success the low six bits of the value are kept as the physical node; 0x8C5 gives 5.
        /// Enable calls this too, so each Enable re-probes and may update _uPhysical.
        /// </summary>
        public bool Present()
        {
            uint uConfig = 0;
            bool ret = false;

            _VpStatus = QPSdk.VPReadDeviceRegVpLabel(_AdapterIndex,
                                        _VpLabel, 0, 0, 0, out uConfig);            
            if (_VpStatus == QPSdk.VP_STATUS.ERROR_NONE)
            {
                ret = true;
                _uPhysical = (ushort)(uConfig & 63);
            }

            return ret;
        }

        /// <summary>
        /// The registered callback runs on the parsing worker thread after each packet that changes
        /// State, and from UpdateCompletionStatus.
        /// </summary>
        public void StateCallback(HTOState itaUpdateCallback)
        {
            ItaUpdateUiCallback = itaUpdateCallback;
        }
        /// <summary>
        /// Register the HTO parent callback for Live Results GUI Updates
        /// This will be called when SPEED TEST test BLOCK registers have results
        /// </summary>
        /// <param name="itaLiveResCallback">Callback (delegate) for the HTO parent </param>
        public void SetLiveResCallback(HTOTestResUpdate itaLiveResCallback)
        { 
            ItaUpdateLiveResultsCB = itaLiveResCallback;
        }
        /// <summary>
        /// Requires StateCallback to have been called first.
        /// </summary>
        public void UpdateCompletionStatus()
        {
            ItaUpdateUiCallback.Invoke(this);
        }
        public System.Reflection.AssemblyName AssyVersionName()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName();
        }
        /// <summary>
        /// Disables the menu item passed in, keeps it for ToolMenuItem, and sets DiagnosticMode
        /// while a new diagnostics form is shown. Each call builds a new form.
        /// </summary>
        public void OpenDiagForm(ToolStripMenuItem tsMItem)
        {
            frmDiagnostics = new FrmDiag(this);
            if (frmDiagnostics != null)
            {
                _diagMenuItem = tsMItem;
                _diagMenuItem.Enabled = false;
                DiagnosticMode = true;
                frmDiagnostics.Show();
            }
        }

        /// <summary>
        /// Builds the cable PROM form on the first call only; later calls just refresh the open
        /// one.
        /// </summary>
        public void OpenCblPROMUtilityForm(string title)
        {
            if (frmCblPROM == null)
            {
                frmCblPROM = new FrmCblROM(this);
                if (frmCblPROM != null)
                {
                    frmCblPROM.InitDisplay(title);
                    frmCblPROM.Show();
                }
            }
            else
                frmCblPROM.RefreshView();
        }

        /// <summary>
        /// Shares the _diagMenuItem slot with the diagnostics form, so the item remembered belongs
        /// to whichever form was opened last.
        /// </summary>
        public void OpenConfigForm(ToolStripMenuItem tsMItem)
        {
            frmConfiguration = new FrmConfig(this);
            if (frmConfiguration != null)
            {
                _diagMenuItem = tsMItem;
                _diagMenuItem.Enabled = false;
                frmConfiguration.Show();
            }
        }

        public void ClearPassFailIndicator()
        {
            TestROMCtrl.ClearPassFailIndicator();
            if (frmConfiguration != null)
                frmConfiguration.ClearStatus();
        }

        /// <summary>
        /// Rebuilds the configuration form only when one exists, so that it shows current data.
        /// </summary>
        public void UpdateCfgFrmData()
        {
            if (frmConfiguration != null)
            {
                frmConfiguration.CloseConfig();
                frmConfiguration = new FrmConfig(this);
                if (frmConfiguration != null)
                {
                    frmConfiguration.Show();
                }
            }
        }

        /// <summary>
        /// Applies one HS pre-emphasis tap by loading the HS test with only that tap's change flag
        /// set, then restores the test's earlier flags. A tap outside 0-2 leaves the flags at 0, so
        /// the load writes duration and channels but no PMA setting. LoadSpdTestCfg returns true in
        /// every case, so false here only means no HS test exists.
        /// </summary>
        public bool PremphasisTapUdate(int tap, decimal val)
        {
            bool ret = false;
            // we will always update the HS preemph controls via the FGPA
            SPD_TEST test = this.GetSpeedTestRun(true);
            if (test != null)
            {
                ushort saveSetParamChange = test.SetParamChange;
                test.SetParamChange = 0;
                switch (tap)
                {
                    case 0:
                        test.SetParamChange = (ushort)PARAM_CHANGE.ePMA_PREEMPH_T0;
                        test.PremphTap0 = val;
                        break;
                    case 1:
                        test.SetParamChange = (ushort)PARAM_CHANGE.ePMA_PREEMPH_T1;
                        test.PremphTap1 = val;
                        break;
                    case 2:
                        test.SetParamChange = (ushort)PARAM_CHANGE.ePMA_PREEMPH_T2;
                        test.PremphTap2 = val;
                        break;
                }
                ret = this.LoadSpdTestCfg(test);
                test.SetParamChange = saveSetParamChange;
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 for a tap outside 0-2 or when no HS test is configured.
        /// </summary>
        public decimal PremphasisTap(int tap)
        {
            decimal val = 0.0m;

            SPD_TEST test = this.GetSpeedTestRun(true);
            if (test != null)
            {
                switch (tap)
                {
                    case 0:
                        val = test.PremphTap0;
                        break;
                    case 1:
                        val = test.PremphTap1;
                        break;
                    case 2:
                        val = test.PremphTap2;
                        break;
                }
            }
            return val;
        }
        public UInt16 GetRunTestTime(bool hSPeed)
        {
            UInt16 ret = 0;
            SPD_TEST speedTest = GetSpeedTestRun(hSPeed);
            if (speedTest != null)
            {
                ret = speedTest.Duration;
            }
            return ret;
        }

        /// <summary>
        /// CoeCount is the error count up to which RunSpeedTest turns continue-on-error back on for
        /// a failing lane.
        /// </summary>
        public void ContinueOnErrCnt(bool hSPeed, int count)
        {
            SPD_TEST speedTest = GetSpeedTestRun(hSPeed);
            if (speedTest != null)
            {
                speedTest.CoeCount = count;
            }
        }

        public int ContinueOnErrCnt(bool hSPeed)
        {
            int ret = 0;

            SPD_TEST speedTest = GetSpeedTestRun(hSPeed);
            if (speedTest != null)
            {
                ret = speedTest.CoeCount;
            }
            return ret;
        }

        public void SetRunTestTime(bool hSPeed, UInt16 duration)
        {
            SPD_TEST speedTest = GetSpeedTestRun(hSPeed);
            if (speedTest != null)
            {
                speedTest.Duration = duration;
            }
        }

        /// <summary>
        /// chan is 0-based; 0 is returned when no test of that kind exists.
        /// </summary>
        public UInt16 GetChannelErrorCount(bool hSpeed, int chan)
        {
            UInt16 ret = 0;
            SPD_TEST test = GetSpeedTestRun(hSpeed);
            if (test != null)
            {
                ret = test.ErrorCount(chan);
            }
            return ret;
        }
        /// <summary>
        /// Read-modify-write of block 3 register 0 that clears bit 1. The 0xFFFD mask also drops
        /// everything above bit 15: 0x12347 becomes 0x2345.
        /// </summary>
        public void ClearReadyBit()
        {
            UInt32 rspData = 0;

            RegisterRead(out rspData, DC_TST_REG_BLK, GEN_TST_STAT_REG);
            rspData &= 0xFFFD;
            RegisterWrite(rspData, DC_TST_REG_BLK, GEN_TST_STAT_REG);
        }

        /// <summary>
        /// Polls a register until its write-done (0x08) or read-done (0x04) bit is set, or until
        /// about period milliseconds pass on the 1 ms wait timer. Tracing is off during the poll,
        /// so the diagnostics form is bypassed, and UI events are pumped on each pass. Returns
        /// false on a timeout or a failed read.
        /// </summary>
        public bool WaitDone(WAIT_PERIOD period, bool tstWrDn, byte blkNum, byte regOffset)
        {
            UInt32 rspData = 0;
            int rdData = 0;
            bool done = false;
            bool trace = DoTrace;
            DoTrace = false;
            
            _waitCnt = (int)period;
            rdData = 0;

            StartWaitTimer((int)period);
            while (done != true && _waitCnt > 0)
            {
                if (!Read(out rspData, blkNum, regOffset))
                {
                    break;
                }
                // Only the low nibble counts: 0x2C has both 0x08 and 0x04 set, so it satisfies
                // either mode.
                rdData = ((int)rspData & 0x00F);
                done = tstWrDn ? (rdData & REG_WRDN) != 0 : (rdData & REG_RDDN) != 0;

                if(!done)
                    System.Threading.Thread.Sleep(1);
                // Pumping events here means UI handlers, including further register access, can
                // run in the middle of the poll.
                Application.DoEvents();
            }
            StopWaitTimer();

            DoTrace = trace;
            return done;
        }

        /// <summary>
        /// Reads the version from block 0: major from the low byte at offset 8, then minor and
        /// revision from the high and low bytes at offset 0x0A. A value of 0x0305 at 0x0A gives
        /// minor 3 and revision 5.
        /// </summary>
        private bool GetHSITversionInfo()
        {
            bool ret = false;

            byte BlockNum = 0;
            uint rspData = 0;
            byte regOffset = 0x08;

            _hsitVersion.valid = false;
            //This code should happen only after the vaidity of the device is established
            if (ret = RdReg(BlockNum, regOffset, out rspData))
            {
                _hsitVersion.major = (int)rspData & 0xFF;

                regOffset = 0x0A;

                if (ret = RdReg(BlockNum, regOffset, out rspData))
                {
                    _hsitVersion.minor = (int)((rspData >> 8) & 0x0000FF);
                    _hsitVersion.revision = (int)rspData & 0xFF;
                    _hsitVersion.valid = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same routing as RegisterRead: through the diagnostics form while tracing, otherwise a
        /// direct register read. An exception is shown in a message box and reported as false.
        /// </summary>
        private bool Read(out UInt32 regData, byte blkNum, byte regOffset)
        {
            bool ret = false;

            regData = 0;
            try
            {
                if (frmDiagnostics != null && DoTrace)
                    ret = frmDiagnostics.Read(true, blkNum, regOffset, out regData);
                else
                    ret = RdReg(blkNum, regOffset, out regData);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return ret;
        }

        /// <summary>
        /// Each call creates a new timer that fires at once and then every 1 ms; StopWaitTimer
        /// disposes it. The local tcb hides the field of the same name.
        /// </summary>
        private void StartWaitTimer(int waitT)
        {
            System.Threading.TimerCallback tcb = new System.Threading.TimerCallback(TimerWaitProcessor);
            _waitCnt = waitT;
            WaitDoneTimer = new System.Threading.Timer(tcb, this, 0, 1);
        }

        private void StopWaitTimer()
        {
            if (WaitDoneTimer != null)
                WaitDoneTimer.Dispose();
            WaitDoneTimer = null;
        }

        /// <summary>
        /// Runs on a thread-pool thread and stops counting at zero.
        /// </summary>
        private void TimerWaitProcessor(Object content)
        {
            CHTO hto = (CHTO)content;
            if (hto._waitCnt > 0)
                hto._waitCnt--;
        }

        #region Get Properties

        /// <summary>
        /// The VP label in three hex digits plus the saver type name; label 0x2F gives "ID: 02F-"
        /// followed by the name.
        /// </summary>
        public string Identifier { get { return String.Format("ID: {0:X3}", VPLabel) 
                                            + "-" + CSROMtypeName; } }
        /// <summary>
        /// Null until the GUID read in the constructor succeeds.
        /// </summary>
        public string GUID { get { return _guidStr; } }
        public String CSROMtypeName
        {
            get { return CSaverROMCtrl.CSROMtypeName; }
            set { CSaverROMCtrl.CSROMtypeName = value; }
        }

        public String CSROMfullName
        {
            get { return CSaverROMCtrl.CSROMfullName; }
            set { CSaverROMCtrl.CSROMfullName = value; }
        }

        public ushort MaxDuration { get { return Ita.MaxDuration; } }
        public ushort MaxInserts { get { return CSaverROMCtrl.MaxInsertionCount; } }

        #endregion

        #region get/set properties
        public bool Calibrated 
        { 
            get {return Ita.Config.Calibrated; }
            set { Ita.Config.Calibrated = value; }
        }

        /// <summary>
        /// Get returns the duration of the first speed test, or 0 when there are none. Set writes
        /// the value to the tester's Duration and to every speed test.
        /// </summary>
        public ushort RunTime
        {
            get
            {
                    UInt16 ret = 0;
                    foreach (SPD_TEST test in _spdTest)
                    {
                        ret = test.Duration;
                        break;
                    }
                    return ret;
            }
            set
            {
                    Duration = value;
                    foreach (SPD_TEST test in _spdTest)
                    {
                        test.Duration = value;
                    }
            }
        }

        /// <summary>
        /// Each assignment of true counts once, even when the flag was already set.
        /// </summary>
        public bool BusReset
        {
            get { return _busReset; }
            set
            {
                if (value)
                    _busResetCount++;
                _busReset = value;
            }
        }

        public int ResetCount
        {
            get { return _busResetCount; }
            set { _busResetCount = value; }
        }

        /// <summary>
        /// Setting COE also resets the working copy LocalContinueOnErr, undoing any change
        /// RunSpeedTest made to it.
        /// </summary>
        public bool COE
        {
            get { return _continueOnErr; }
            set
            {
                _continueOnErr = value;
                LocalContinueOnErr = _continueOnErr;
            }
        }

        public bool LocalCOE
        {
            set { LocalContinueOnErr = value; }
        }

        public int MaxHSpdChans
        {
            get { return TestROMCtrl.MaxHSpeedChans; }
        }

        public int MaxLSpdChans
        {
            get { return TestROMCtrl.MaxLSpeedChans; }
        }

        public int MaxDcChans
        {
            get { return TestROMCtrl.MaxDcChans; }
        }

        public string ConfigFile
        {
            get { return _ConfigFile; }
        }

        /// <summary>
        /// True as soon as any speed test is configured, whether or not the config parsed.
        /// </summary>
        public bool SpeedTestReady
        {
            get { return _spdTest.Count > 0; }
        }

        public bool TestRunning
        {
            get { return _testRunning; }
            set { _testRunning = value; }
        }

        public bool PassFailIndicator
        {
            set { TestROMCtrl.PassFailIndicator = value; }
        }

        public bool ValidCSROM
        {
            get { return CSaverROMCtrl.ValidROM; }
        }
        public bool ReplaceConnector
        {
            get { return CSaverROMCtrl.ReplaceConnector; }
            set { this.CSaverROMCtrl.ReplaceConnector = value; }
        }

        public System.Resources.ResourceManager ResMgr
        {
            get { return RsrcMgr; }
        }

        public ZalleNo.UUT_TECHNOLOGY ConnType
        {
            get { return this.CSaverROMCtrl.Technology; }
        }

        public string ConnTypeName
        {
            get { return CSaverROMCtrl.CSROMtypeName; }
        }

        public bool Log
        {
            get { return _logResults; }
            set { _logResults = value; }
        }

        public ListView TesterLv { set { _TesterLv = value; } }
        public System.Windows.Forms.ListViewItem ListItem { get { return _listVi; } set { _listVi = value; } }
        public ToolStripMenuItem StartStopMenuItem { set { _StartStopMenuItem = value; } }
        public Label StatusTextBox
        {
            get { return _statusTxtBox; }
            set { _statusTxtBox = value; }
        }
        public int ListItemIndex { get { return _listVi.Index; } }

        public bool IsActiveList
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>
        /// Get returns the stored index plus one while set stores the value as given, so setting 3
        /// reads back as 4.
        /// </summary>
        public int ID
        {
            get { return _testerID + 1; }
            set { _testerID = value; }
        }

        public int Adapter
        {
            get { return _AdapterIndex; }
        }

        public UInt16 VPLabel
        {
            get { return _VpLabel; }
        }

        public int Index
        {
            get { return _lvIndex; }
            set { _lvIndex = value; }
        }

        public ToolStripMenuItem ToolMenuItem { get { return _diagMenuItem; } }

        public bool DoTrace
        {
            get { return _doTrace; }
            set
            {
                _doTrace = value;
            }
        }

        public bool Pass { get { return _completeTestPass; } }

        public bool FilterResponse
        {
            get { return _filterRsp; }
            set { _filterRsp = value; }
        }

        public bool DiagnosticMode
        {
            get { return _diagnosticsMode; }
            set { _diagnosticsMode = value; }
        }
        public bool InProcess {get{return _InProcess;}set{_InProcess = value;}}
        /// <summary>
        /// Get needs both a loaded test and a valid parse; set changes only the loaded flag.
        /// </summary>
        public bool TestAvailable
        {
            get { return _bConfigTestLoaded && _validParse; }
            set { _bConfigTestLoaded = value; }
        }

        public bool Ready
        {
            get { return _ready; }
            set { _ready = value; }
        }

        public bool IsEnabled
        {
            get { return _enabled; }
        }

        public bool ValidCsavr
        {
            get { return _csavrValid; }
            set { _csavrValid = value; }
        }

        /// <summary>
        /// The value is applied only when the device answers the Present probe, which also
        /// refreshes _uPhysical.
        /// </summary>
        public bool Enable
        {
            set { if (Present()) _enabled = value; }
        }

        /// <summary>
        /// Set writes the identify bit; the stored value is the one requested, whether or not the
        /// register write succeeded.
        /// </summary>
        public bool Attention
        {
            get { return _identifyON; }
            set { _identifyON = Identify(value); }
        }

        /// <summary>
        /// Set stores what the hardware reported after the write, so it may differ from the value
        /// given.
        /// </summary>
        public bool Grp
        {
            get { return _bGroupMode; }
            set { _bGroupMode = Group(value); }
        }

        public bool BarCodeScan
        {
            get { return _bBarScan; }
            set { _bBarScan = value; }
        }

        /// <summary>
        /// Get truncates to 16 bits, so 70000 reads as 4464.
        /// </summary>
        public UInt16 Duration
        {
            get { return (UInt16)_TestDuration;}
            set { _TestDuration = value; }
        }

        public bool Continuous
        {
            get { return _bContinuous; }
            set { _bContinuous = value; }
        }

        public bool GPIOConfigPresent
        {
            get { return _GPIOConfigPresent; }
            set { _GPIOConfigPresent = value; }
        }

        public ushort GPIOCtrl1Val
        {
            get { return _GPIOCtrl1Val; }
            set { _GPIOCtrl1Val = value; }
        }

        public ushort GPIOCtrl2Val
        {
            get { return _GPIOCtrl2Val; }
            set { _GPIOCtrl2Val = value; }
        }

        public ushort GPIOCtrlOutputVal
        {
            get { return _GPIOCtrlOutputVal; }
            set { _GPIOCtrlOutputVal = value; }
        }

        public Int16 CableEEPROMPresent
        {
            get { return _CblEPROMPresent; }
            set { _CblEPROMPresent = value; }
        }
        public Int16 CblPROMNumAddrBytes
        {
            get { return _CblPROMNumAddrBytes; }
            set { _CblPROMNumAddrBytes = value; }
        }

        public Int16 CblPROMSeqRdSz
        {
            get { return _CblPROMSeqRdSz; }
            set { _CblPROMSeqRdSz = value; }
        }

        public Int16 CblPROMI2CAddr
        {
            get { return _CblPROMI2CAddr; }
            set { _CblPROMI2CAddr = value; }
        }

        public byte CblPROMSDALeft
        {
            get { return _CblPROMSDALeft; }
            set { _CblPROMSDALeft = value; }
        }

        public byte CblPROMSCLLeft
        {
            get { return _CblPROMSCLLeft; }
            set { _CblPROMSCLLeft = value; }
        }

        public byte CblPROMSDARight
        {
            get { return _CblPROMSDARight; }
            set { _CblPROMSDARight = value; }
        }

        public byte CblPROMSCLRight
        {
            get { return _CblPROMSCLRight; }
            set { _CblPROMSCLRight = value; }
        }
        ///<summary>
        ///Check for Adc Input in use, set or get
        /// </summary>
        /// <returns> 8 bit value of bits that are set indicating Adc inputs in use</returns>
        public byte AdcUse
        {
            // Each set rewrites the registers of all 8 ADC inputs, not only those whose bits
            // changed.
            get { return _AdcUseBits; }
            set 
            {
               _AdcUseBits = this.UpdateUseBits(true, value); 
            }
        }

        public byte SpdUse
        {
            get { return _SpdUseBits; }
            set 
            {
                // Each set rewrites the registers of all 4 speed inputs.
                _SpdUseBits = this.UpdateUseBits(false, value);
            }
        }

        public UInt16 Adc_Value
        {
            get { return _ADCValue; }
        }

        public UInt16 Error_Count
        {
            get { return _ErrorCount; }
        }

        public UInt16 Timer
        {
            get { return _TestTimer; }
        }
        public string TestConnectionCount{get{return CSaverROMCtrl.TestConnectionCount;}}
        /// <summary>
        /// A getter with side effects. Each read increments the connector saver's insertion count,
        /// with packets filtered while the ROM is updated, and refreshes the config form's insert
        /// display.
        /// </summary>
        public UInt16 UpdateInsertionCount
        {
            get
            {
                FilterResponse = true;
                _InsertionCount = CSaverROMCtrl.TestCountIncrement();
                if (frmConfiguration != null)
                    frmConfiguration.UpdateInserts();
                FilterResponse = false;
                return _InsertionCount;
            }
        }
        /// <summary>
        /// Get returns 0 with no LS test. Set stores the level on the LS test and writes it to the
        /// LS control form at once.
        /// </summary>
        public UInt16 LowSpeedTestAmplitude
        {
           get 
           {
               UInt16 ret = 0;

               SPD_TEST test = this.GetSpeedTestRun(false);
               if (test != null)
                   ret = test.Level;
               return ret;
           }
           set
           {
               SPD_TEST test = this.GetSpeedTestRun(false);

               if (test != null)
               {
                   test.Level = value;
                   this.LsTstCtrl.TestAmplitude = value;
               }
           }
        }

        /// <summary>
        /// Setters from here down push a single change to the hardware the same way. The test's
        /// change flags are saved and zeroed, the value is assigned, only the matching flag is set
        /// for LoadSpdTestCfg, and the saved flags are restored.
        /// </summary>
        public UInt16 RxDCgain
        {
            get
            {
                UInt16 ret = 0;

                SPD_TEST test = this.GetSpeedTestRun(true);

                if (test != null)
                {
                    ret = test.DcGain;
                }
                return ret;
            }
            set 
            {
                SPD_TEST test = this.GetSpeedTestRun(true);

                if (test != null)
                {
                    ushort setParamChange = test.SetParamChange;
                    test.SetParamChange = 0; 
                    test.DcGain = value;
                    test.SetParamChange = (ushort)PARAM_CHANGE.ePMA_DC_GAIN;
                    this.LoadSpdTestCfg(test);
                    test.SetParamChange = setParamChange;
                }
            }
        }

        public UInt16 RxEqualitation
        {
            get
            {
                UInt16 ret = 0;

                SPD_TEST test = this.GetSpeedTestRun(true);

                if (test != null)
                {
                    ret = test.RxEqual;
                }
                return ret;
            }
            set
            {
                SPD_TEST test = this.GetSpeedTestRun(true);

                if (test != null)
                {
                    ushort setParamChange = test.SetParamChange;
                    test.SetParamChange = 0; 
                    test.RxEqual = value;
                    test.SetParamChange = (ushort)PARAM_CHANGE.ePMA_RX_EQUAL;
                    this.LoadSpdTestCfg(test);
                    test.SetParamChange = setParamChange;
                }
            }
        }

        /// <summary>
        /// PRBS_HS and PRBS_LS act on the last HS and LS test respectively and return 0 when none
        /// exists.
        /// </summary>
        public int PRBS_HS
        {
            get
            {
                SPD_TEST test = this.GetSpeedTestRun(true);
                if (test != null)
                    return test.PRBS;
                else
                    return 0;
            }
            set
            {
                SPD_TEST test = this.GetSpeedTestRun(true);
                if (test != null)
                {
                    ushort setParamChange = test.SetParamChange;
                    test.SetParamChange = 0;      // disable the load setting change flags
                    test.PRBS = (ushort)value;
                    test.SetParamChange = (ushort)PARAM_CHANGE.ePRBS;
                    this.LoadSpdTestCfg(test);
                    test.SetParamChange = setParamChange;
                }
            }
        }

        public int PRBS_LS
        {
            get
            {
                SPD_TEST test = this.GetSpeedTestRun(false);
                if (test != null)
                    return test.PRBS;
                else
                    return 0;
            }
            set
            {
                SPD_TEST test = this.GetSpeedTestRun(false);
                if (test != null)
                {
                    ushort setParamChange = test.SetParamChange;
                    test.SetParamChange = 0;      // disable the load setting change flags
                    test.PRBS = (ushort)value;
                    test.SetParamChange = (ushort)PARAM_CHANGE.ePRBS;
                    this.LoadSpdTestCfg(test);
                    test.SetParamChange = setParamChange;
                }
            }
        }

        // voltage differential
        public UInt16 HighSpeedTestAmplitude
        {
            get
            {
                UInt16 ret = 0;

                SPD_TEST Spd_Test = this.GetSpeedTestRun(true);

                if (Spd_Test != null)
                {
                    ret = Spd_Test.VOD;
                }
                return ret;
            }
            set
            {
                SPD_TEST test = this.GetSpeedTestRun(true);

                if (test != null)
                {
                    ushort setParamChange = test.SetParamChange;
                    ushort vodAmp = 0;
                    test.SetParamChange = 0; 
                    test.VOD = value;
                    // The setting is an index from 0 to 7 mapped to a VodAmplitude from 200 to
                    // 1200. Any other index gives 800, so 4 and 9 give the same amplitude, while
                    // VOD itself keeps the raw index.
                    switch(value)
                    {
                        case 0:
                            vodAmp = 200;
                            break;
                        case 1:
                            vodAmp = 400;
                            break;
                        case 2:
                            vodAmp = 600;
                            break;
                        case 3:
                            vodAmp = 700;
                            break;
                        case 4:
                            vodAmp = 800;
                            break;
                        case 5:
                            vodAmp = 900;
                            break;
                        case 6:
                            vodAmp = 1000;
                            break;
                        case 7:
                            vodAmp = 1200;
                            break;
                        default:
                            vodAmp = 800;
                            break;
                    }
                    test.VodAmplitude = vodAmp;

                    test.SetParamChange = (ushort)PARAM_CHANGE.ePMA_VOD;
                    this.LoadSpdTestCfg(test);
                    test.SetParamChange = setParamChange;
                }

            }
        }

        /// <summary>
        /// "start" stamps the current time only if none is stored; "stop" clears it; any other
        /// value is ignored.
        /// </summary>
        public string StartTime
        {
            get { return _StartTime; }
            set
            {
                if(value=="start" && _StartTime=="")
                    _StartTime = "Start Time: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                else if(value=="stop")
                    _StartTime = "";
            }
        }

        public bool ValidConfigLoaded
        {
            get { return _validParse; }
        }
         #endregion

        #region Local Diagnostics functions
        /// <summary>
        /// Reached from worker threads as well, where the box is shown off the UI thread.
        /// </summary>
        private void SystemError(Exception e)
        {
            MessageBox.Show(string.Format(
                "Exception: {0} in method {1}",
                  e.Message, e.TargetSite
            ), "HTO", MessageBoxButtons.OK);
        }
        #endregion

        #region for DC TEST
        /// <summary>
        /// Returns the last DC test in the list. With none it warns through the config form, if one
        /// is open, and returns null.
        /// </summary>
        public DC_TEST GetDcTest()
        {
            DC_TEST ret = null;
            foreach (DC_TEST dcTest in _dcTest)
            {
                ret = dcTest;
            }
            if (ret == null)
            {
                if(frmConfiguration != null)
                    frmConfiguration.WarningMessage("WRN_NO_DC_TEST");
            }
            return ret;
        }

        /// <summary>
        /// These getters dereference GetSpeedTestRun directly, so they require a test of that kind
        /// to be configured.
        /// </summary>
        public bool HSLineTestComplete
        {
            get { return GetSpeedTestRun(true).LineTestComplete; }
        }

        public bool LSLineTestComplete
        {
            get { return GetSpeedTestRun(false).LineTestComplete; }
        }

        public bool HSpeedTestComplete
        {
            get { return GetSpeedTestRun(true).SpdTestComplete; }
        }

        public bool HSpeedTestCmpltOnHW
        {
            get { return GetSpeedTestRun(true).SpdTestCmpltOnHW; }
        }

        public bool LSpeedTestComplete
        {
            get { return GetSpeedTestRun(false).SpdTestComplete; }
        }
        
        public bool LSpeedTestPass {get{return GetSpeedTestRun(false).passFlag;}}
        public bool HSpeedTestPass{get{return GetSpeedTestRun(true).passFlag;}}
        public int GetHSpeedChannels
        {
            get { return GetSpeedTestRun(true).PairCount; }
        }

        public int GetLSpeedChannels
        {
            get { return GetSpeedTestRun(false).PairCount; }
        }

        /// <summary>
        /// ch is 0-based; until the line test has completed the answer is good continuity.
        /// </summary>
        public bool GetHSpeedContinuity(int ch)
        {
            if (GetSpeedTestRun(true).LineTestComplete)
                return GetSpeedTestRun(true).Continuity[ch];
            else
                return true; // always default to a true return of good continuity
        }
        public byte GetTxPair(int index)
        {
            return  GetSpeedTestRun(true).TxPair(index);
        }
        /// <summary>
        /// Crosstalk is reported only after the line test has completed; any non-zero crosstalk
        /// mask counts.
        /// </summary>
        public bool GetHSpeedContXtalk(int ch)
        {
            bool ret = false;
            if (GetSpeedTestRun(true).LineTestComplete)
                ret = GetSpeedTestRun(true).Cross_Talk[ch] == 0 ? false : true;
            return ret;
        }

        public bool GetLSpeedContinuity(int ch)
        {
            if (GetSpeedTestRun(false).LineTestComplete)
                return GetSpeedTestRun(false).Continuity[ch];
            else
                return true; // always default to a true return of good continuity
        }

        public bool GetLSpeedContXtalk(int ch)
        {
            bool ret = false;
            if (GetSpeedTestRun(false).LineTestComplete)
                ret = GetSpeedTestRun(false).Cross_Talk[ch] == 0 ? false : true;
            return ret;
        }

        public string RxPinName(bool isHspd, int chan)
        {
            return GetSpeedTestRun(isHspd).RxPinName(chan);
        }

        public string TxPinName(bool isHspd, int chan)
        {
            return GetSpeedTestRun(isHspd).TxPinName(chan);
        }

        public string RxContinuityPinName(int chan)
        {
            return GetDcTest().RxPinName(chan);
        }

        public string TxContinuityPinName(int chan)
        {
            return GetDcTest().TxPinName(chan);
        }

        /// <summary>
        /// chan is not used; the rate is that of the last HS or LS test.
        /// </summary>
        public string DataRate(bool isHspd, int chan)
        {
            return isHspd ? GetSpeedTestRun(isHspd).HSRate.ToString() : GetSpeedTestRun(isHspd).LSRate.ToString();
        }
        #endregion

        #region General Speed Test Private functions

        /// <summary>
        /// Scans every speed test and keeps the last of the requested kind, so with two HS tests
        /// configured the second is returned. With none it warns through the config form, if open,
        /// and returns null.
        /// </summary>
        private SPD_TEST GetSpeedTestRun(bool hSPd)
        {
            SPD_TEST test = null;
            foreach (SPD_TEST testSpd in _spdTest)
            {
                if (hSPd && !testSpd.HSType)
                    continue;
                else if (!hSPd && testSpd.HSType)
                    continue;
                else
                    test = testSpd;
            }
            if (test == null)
            {
                if(frmConfiguration != null)
                    frmConfiguration.WarningMessage(hSPd ? "WRN_NO_HSPEED_TEST" : "WRN_NO_LSPEED_TEST");
            }
            return test;
        }

        private bool VerifyROM()
        {
            _csavrValid = CSaverROMCtrl.VerifyROM();
            return _csavrValid;
        }

        /// <summary>
        /// Read-modify-write of bit 0x20 in the tester control register: 0x004B with identify on
        /// becomes 0x006B. If the read fails nothing is written, yet the requested value is still
        /// returned.
        /// </summary>
        private bool Identify(bool bToggle)
        {
            UInt16 wrtData = 0;
            UInt16 newData = 0;
            UInt32 rspData = 0;

            _identifyON = bToggle;
            newData = bToggle ? (ushort)0x0020 : (ushort)0x0000;
            _VpStatus = QPSdk.VPReadDeviceRegConnection(
                                                    _hDevice,
                                                    TSTR_CTRL_BLK,
                                                    TSTR_CTRL_REG,
                                                    out rspData);
            if(_VpStatus == QPSdk.VP_STATUS.ERROR_NONE)
            {
                wrtData = (UInt16)(rspData & ~0x0020);
                wrtData |= newData;

                _VpStatus = QPSdk.VPWriteDeviceRegConnection(
                                            _hDevice, TSTR_CTRL_BLK, TSTR_CTRL_REG,
                                            wrtData, _wrtRspBuffer);
            }
            return _identifyON;
        }

        /// <summary>
        /// Writes the group bit and returns the bit read back 50 ms later. A failure before the
        /// readback returns false, because newData then holds 0x08 or 0, neither of which equals 1.
        /// </summary>
        private bool Group(bool grpMode)
        {
            UInt16 wrtData;
            UInt16 newData = (ushort)(grpMode ? GROUP_MODE : 0);
            UInt32 rspData = 0;

            _VpStatus = QPSdk.VPReadDeviceRegConnection(
                                                    _hDevice,
                                                    TSTR_CTRL_BLK,
                                                    TSTR_CTRL_REG,
                                                    out rspData);

            if (_VpStatus == QPSdk.VP_STATUS.ERROR_NONE)
            {
                // Only bits 1-6 of the old value survive: 0xA5 & 0x7E gives 0x24, and with group
                // on the write is 0x2C.
                wrtData = (UInt16)(rspData & 0x7E & ~GROUP_MODE);
                wrtData |= newData;

                _VpStatus = QPSdk.VPWriteDeviceRegConnection(
                                                    _hDevice,
                                                    TSTR_CTRL_BLK,
                                                    TSTR_CTRL_REG,
                                                    wrtData, _wrtRspBuffer);

                if (_VpStatus== QPSdk.VP_STATUS.ERROR_NONE)
                {
                    System.Threading.Thread.Sleep(RESP_WAIT_50MS);
                    _VpStatus = QPSdk.VPReadDeviceRegConnection(
                                                           _hDevice,
                                                           TSTR_CTRL_BLK,
                                                           TSTR_CTRL_REG,
                                                           out rspData);
                    newData = (UInt16)((rspData & GROUP_MODE) >> 3);
                }
            }
            return newData == 1 ? true : false;
        }
        
        /// <summary>
        /// Writes one register per input: 8 for ADC inputs, 4 for speed inputs. Bit 0x1000 is set
        /// in the register of each input whose bit is set in useBits; the other registers keep
        /// their low byte only. The value returned is useBits as given, not what was read back.
        /// </summary>
        private byte UpdateUseBits(bool adcStatReg, byte useBits)
        {
            // ADC registers start at block 2 offset 8 and step by 4, rolling to offset 0 of the
            // next block past 0x0E: block 2 offsets 8 and 12, block 3 offsets 0 to 12, then block
            // 4 offsets 0 and 4. Speed registers are block 4 offsets 8, 10, 12 and 14.
            UInt16 setBits = 0;
            UInt32 rspData = 0;
            byte regOffset = 0x08;
            byte blkNum = (byte)(adcStatReg ? 0x02 : 0x04);
            int regCount = adcStatReg ?  8 : 4;

            for (int i = 0; i < regCount; i++)
            {
                _VpStatus = QPSdk.VPReadDeviceRegConnection(
                                                          _hDevice,
                                                          blkNum,
                                                          regOffset,
                                                          out rspData);

                // Setting keeps the whole value read and ORs in 0x1000; clearing keeps only the
                // low byte, so 0x12AB becomes 0xAB.
                if ((useBits >> i & 1) == 1)
                {
                    setBits = (UInt16)(0x1000 | rspData);
                }
                else
                {
                    setBits = (UInt16)(rspData & 0xFF);
                }

                _VpStatus = QPSdk.VPWriteDeviceRegConnection(
                                            _hDevice, blkNum, regOffset,
                                            setBits, _wrtRspBuffer);
                // The read result is not checked, so a failed read writes from whatever rspData
                // holds.
                System.Threading.Thread.Sleep(RESP_WAIT_10MS);

                if (adcStatReg)
                {
                    regOffset += 0x04;
                    if (regOffset > 0x0E)
                    {
                        regOffset = 0;
                        blkNum++;
                    }
                }
                else
                    regOffset += 0x02;
            }

            return useBits;
        }

        /// <summary>
        /// Both accessors hold the one-slot semaphore for a single read or write. They are used
        /// from the UI thread, the parser worker, the timer thread and the programming worker.
        /// </summary>
        public HSIT_STATUS State
        {
            get {
                _Qpool.WaitOne();
                HSIT_STATUS state = this._HsitStatus;
                _Qpool.Release();
                return state;
            }
            set
            {
               
                _Qpool.WaitOne();
                _HsitStatus = value;
                _Qpool.Release();
            }
        }

        /// <summary>
        /// A START code never changes the state; any other code that differs from the current one
        /// is stored and reported as a change. quad1 0x00600000 decodes to 3.
        /// </summary>
        private bool StateChanged(int pktData)
        {
            bool changed = false;
            HSIT_STATUS state = (HSIT_STATUS)((pktData &
                                    (int)STATE_MASK) >> 21);
            if (state != HSIT_STATUS.START)
            {
                if (_HsitStatus != state)
                    changed = true;
            }
            if(changed)
                State = state;
            return changed;
        }

        /// <summary>
        /// Sets the DC, HS and LS blocks idle in that order and stops at the first failure. State
        /// becomes IDLE only when all three succeed, and INVALID otherwise.
        /// </summary>
        private HSIT_STATUS TesterStateIdle()
        {
            bool ret = false;

            if (DCtestCtrl.SetIdle())
            {
                if (HsTstCtrl.SetIdle())
                    ret = LsTstCtrl.SetIdle();
            }
          
            this.State = ret ? HSIT_STATUS.IDLE : HSIT_STATUS.INVALID;
            return State;
        }
        // if all signal lines are complete we will update the SpdTestCmpltOnHW
        // state so we can stop early at HW
        private void UpdateSpdTstCmplt()
        {
            // SpdTestCmpltOnHW is set only when every signal line reports COMPLETE. RunSpeedTest
            // uses it to stop waiting early.
            byte cnt; // line cnt = hcnt

            // A SignalLineCnt of 0 skips the loop, so an empty test counts as complete.
            bool complete = true;
            for (cnt = 0; cnt < currentSPDTst.SignalLineCnt; cnt++)
            {
                if (!(currentSPDTst.SpdStatus(cnt) == HSIT_STATUS.COMPLETE))
                {
                    complete = false;
                    break;
                }
            }
            currentSPDTst.SpdTestCmpltOnHW = complete;
        }

        /// <summary>
        /// Static entry point called by the SDK for every packet on any connection. Packets whose
        /// [adapter, connection] slot is empty are dropped. The fields are copied into a struct and
        /// passed to TestResponse_Handler, on the UI thread through the static output box when
        /// called from another thread; Invoke blocks this thread until the handler returns.
        /// </summary>
        private static void PktNotifyCallBack(int AdapterIndex, int connId, int VPPacketType, UInt16 VPLabel,
                byte LRegOff, byte Block, UInt16 Data, byte CRC, bool bValidCRC8,
                int rawQuadlet0, int rawQuadlet1, ulong TimeStamp)
        {
            if (_myHtos[AdapterIndex, connId] != null)
            {
                QPSdk.VPIO_VERSAPHY_PACKET_INFO VPpktInfo;
                VPpktInfo = new QPSdk.VPIO_VERSAPHY_PACKET_INFO();
                VPpktInfo.VPPacketType = VPPacketType;
                VPpktInfo.AdapterIndex = AdapterIndex;
                VPpktInfo.connId = connId;
                VPpktInfo.VPLabel = VPLabel;
                VPpktInfo.LRegOff = LRegOff;
                VPpktInfo.Block = Block;
                VPpktInfo.Data = Data;
                VPpktInfo.CRC = CRC;
                VPpktInfo.bValidCRC8 = bValidCRC8;
                VPpktInfo.rawQuadlet0 = rawQuadlet0;
                VPpktInfo.rawQuadlet1 = rawQuadlet1;
                VPpktInfo.TimeStamp = TimeStamp;

                try
                {
                    // Exceptions from marshaling or handling are swallowed, so none propagates
                    // back into the SDK.
                    if (_txtActivity.InvokeRequired)
                    {
                        UpDateUI upDate = new UpDateUI(TestResponse_Handler);
                        _txtActivity.Invoke(upDate, new object[] { VPpktInfo });
                    }
                    else
                        TestResponse_Handler(VPpktInfo);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. Unsolicited packets for this tester's VP label are queued, and a
        /// worker is started when none is draining. Other packets are only echoed to the
        /// diagnostics form while tracing.
        /// </summary>
        private static void TestResponse_Handler(QPSdk.VPIO_VERSAPHY_PACKET_INFO VPpktInfo)
        {
            // All six mask bits must be set: 0x0000FC10 matches, 0x0000F810 does not.
            bool unsolicited = ((VPpktInfo.rawQuadlet0 & _UN_RESP_TL) == _UN_RESP_TL);
            // get our saved object created on initialization
            CHTO hto = (CHTO)_myHtos[VPpktInfo.AdapterIndex, VPpktInfo.connId];

            if (hto == null)
                return;

            if (hto.FilterResponse)
                return;

            bool activeTrace = (hto.frmDiagnostics != null && hto.DoTrace);

            // The adapter and label header is written only while the diagnostics form is active,
            // ahead of the packet details below.
            if (activeTrace ? hto.frmDiagnostics.FormActive : false)
                hto.frmDiagnostics.OutputText(String.Format("Adapter:{0:D2} VPLabel:0x{1:X4}",
                    VPpktInfo.AdapterIndex, VPpktInfo.VPLabel));
            if (unsolicited && VPpktInfo.VPLabel == hto.VPLabel && !hto.FilterResponse)
            {
                ResponsePkt respPkt;
                respPkt = new ResponsePkt();
                respPkt.quad0 = VPpktInfo.rawQuadlet0;
                respPkt.quad1 = VPpktInfo.rawQuadlet1;
                respPkt.Block = VPpktInfo.Block;
                respPkt.LRegOff = VPpktInfo.LRegOff;
                respPkt.lvi = hto._lvIndex;
                // The queue is shared with the worker in ParseUnSolicitedResp, so both sides take
                // the semaphore.
                // A worker is started under the semaphore too, so a worker that has just found
                // the queue empty cannot miss this packet.
                hto._Qpool.WaitOne();
                hto.RespQ.Enqueue(respPkt);
                // Only the first packet of a burst starts a worker; later ones find InProcess set
                // and are drained by that worker.
                bool startWorker = !hto.InProcess && !hto.FilterResponse;
                if (startWorker)
                    hto.InProcess = true;
                hto._Qpool.Release();

                if (activeTrace)
                {
                    hto.frmDiagnostics.OutputText(" Unsolicted Resp:");
                    hto.frmDiagnostics.OutputText(String.Format("  Block 0x{0:X2}", VPpktInfo.Block));
                    hto.frmDiagnostics.OutputText(String.Format("  LRegOff 0x{0:X2}", VPpktInfo.LRegOff));
                    hto.frmDiagnostics.OutputText(String.Format("  Data 0x{0:X4}", VPpktInfo.Data));
                    hto.frmDiagnostics.OutputText(String.Format("  CRC 0x{0:X2}", VPpktInfo.CRC));
                    hto.frmDiagnostics.OutputText(String.Format("  bValidCRC8 {0}", VPpktInfo.bValidCRC8));
                    hto.frmDiagnostics.OutputText(String.Format("  Timestamp 0x{0:X16}", VPpktInfo.TimeStamp));
                    hto.frmDiagnostics.OutputText(" ");
                }

                if (startWorker)
                {
                    AsyncThread asyncTask = new AsyncThread(hto.ParseUnSolicitedResp);
                    // The worker runs on a thread-pool thread and nothing waits for it to finish.
                    asyncTask.BeginInvoke(null, null);
                }
            }
            else
            {
                // Solicited responses are never parsed; they only appear in the trace.
                if (activeTrace)
                {
                    if (VPpktInfo.VPPacketType == _WRT_RESP)
                        hto.frmDiagnostics.OutputText(" WrtResp:");
                    else
                        hto.frmDiagnostics.OutputText(" RdResp:");
                    hto.frmDiagnostics.OutputText(String.Format("  Quadlet0 0x{0:X8}", VPpktInfo.rawQuadlet0));
                    hto.frmDiagnostics.OutputText(String.Format("  Quadlet1 0x{0:X8}", VPpktInfo.rawQuadlet1));
                    hto.frmDiagnostics.OutputText(" ");
                }
            }

        }

        /// <summary>
        /// Worker that drains RespQ one packet at a time. It holds the semaphore only around each
        /// dequeue, so parsing runs unlocked and may take State itself. Each packet that changes
        /// State triggers the UI callback on this worker thread. Setting FilterResponse stops the
        /// drain and leaves packets queued.
        /// </summary>
        private void ParseUnSolicitedResp()
        {
            while (RespQ.Count != 0 && !FilterResponse)
            {
                _Qpool.WaitOne();
                // Dequeue happens under the semaphore because the UI thread enqueues concurrently.
                ResponsePkt qResp = (ResponsePkt)RespQ.Dequeue();
                _Qpool.Release();

                if (ParseResponseStatus(qResp) && !FilterResponse)
                {
                    if (ItaUpdateUiCallback != null)
                        ItaUpdateUiCallback(this);
                }
            }
            // Cleared only when the queue is seen empty under the semaphore, so the handler can
            // start a new worker for later packets; a packet queued meanwhile is drained here.
            _Qpool.WaitOne();
            InProcess = RespQ.Count != 0 && !FilterResponse;
            _Qpool.Release();
            if (InProcess)
                ParseUnSolicitedResp();
        }

        private struct ResponsePkt
        {
            public int quad0;
            public int quad1;
            public byte Block;
            public byte LRegOff;
            public int lvi;

        }
 
        /// <summary>
        /// Returns true when the packet changed State. Block 3 offset 0 is the ready report and is
        /// handled apart. Other packets count only while enabled, with a config loaded, a test
        /// running and State not START, ABORT or STOP. Their state bits are applied unless a result
        /// was already reached or SkipState excludes the register. Their data bits then go into the
        /// current DC or speed test. Exceptions are swallowed, so a faulty packet only ends its own
        /// parsing.
        /// </summary>
        private bool ParseResponseStatus(ResponsePkt theRspState)
        {
            bool stateChanged = false;
            try
            {
                HSIT_STATUS presentState;
                HSIT_TEST_ID TestId;
                HSIT_CHAN_ID ChanId;

                if (theRspState.Block == DC_TST_REG_BLK &&
                       theRspState.LRegOff == GEN_TST_STAT_REG)
                {
                    // quad1 0x03000000 reads as ready, 0x02000000 does not.
                    bool ready = ((theRspState.quad1 & (int)TEST_READY_REMOTE) == TEST_READY_REMOTE);
                    // Ready is ignored while a test is running and until a config with tests is
                    // loaded.
                    if (ready && _bConfigTestLoaded && State != HSIT_STATUS.RUNNING)
                    {
                        State = HSIT_STATUS.READY;
                        presentState = HSIT_STATUS.READY;
                        return true; // cascade to main HTO Window , we need this change ASAP

                    }
                    return false; // we dont need to do more
                }

                // The state is read once, so every check below sees the same value even if another
                // thread changes State meanwhile.
                presentState = State;
                // ignore the start, abort and stop states
                if (_enabled && _bConfigTestLoaded && presentState != HSIT_STATUS.START &&
                    presentState != HSIT_STATUS.ABORT && presentState != HSIT_STATUS.STOP
                    && TestRunning)
                {

                    // ignore these state changes once a result has been reached
                    if (presentState != HSIT_STATUS.COMPLETE && presentState != HSIT_STATUS.COMPLETE_FAIL
                        && presentState != HSIT_STATUS.COMPLETE_PASS)
                    {
                        // Once a COMPLETE result is reached, later packets no longer move the
                        // state, but their data is still recorded below.
                        if (!SkipState(theRspState.Block, theRspState.LRegOff))
                        {
                            if (stateChanged = StateChanged(theRspState.quad1))
                                presentState = State;
                        }
                    }

                    // The first switch decodes the raw value into _ADCValue, _ErrorCount or
                    // _TestTimer; the second routes the decoded value to a channel of the current
                    // test object.
                    switch (theRspState.Block)
                    {
                        case DC_TST_STAT123_BLK:
                        case DC_TST_STAT4567_BLK:
                        case DC_TST_STAT8_BLK:
                            AdcValue((UInt32)theRspState.quad1);
                            break;
                        case HS_TST_STAT12345_BLK:
                        case HS_TST_STAT678_BLK:
                            if (theRspState.LRegOff == HS_TST_TIMER_REG)
                                TestTimer((UInt32)theRspState.quad1);
                            break;
                        case LS_TST_STAT12345_BLK:
                        case LS_TST_STAT678_BLK:
                            if (theRspState.LRegOff == LS_TST_TIMER_REG)
                                TestTimer((UInt32)theRspState.quad1);
                            else if (theRspState.LRegOff == HEADER_LOCK_LSREG && !currentSPDTst.hdrLock)
                            {
                                // Only the first lock report after a reset counts. If the line
                                // test has not yet completed, State becomes COMPLETE, which ends
                                // RunLineTest's wait loop.
                                currentSPDTst.hdrLock = true;
                                // quad1 0x00050000 gives lock mask 0x05, meaning lanes 1 and 3.
                                currentSPDTst.hdrLockChannels = (ushort)((theRspState.quad1 & 0x00FF0000) >> 16);

                                if (!currentSPDTst.LineTestComplete)
                                    State = HSIT_STATUS.COMPLETE;
                            }
                            break;
                        default:
                            break;
                    }

                    switch (theRspState.Block)
                    {
                        case DC_TST_STAT123_BLK:
                            // ADC packets that arrive while no DC test is set are dropped.
                            if (currentDCTst == null)
                                break;

                            // Offsets 4, 8 and 12 hold channels 0-2; offset 0 of this block is the
                            // ready report, handled above.
                            switch (theRspState.LRegOff)
                            {
                                case 4:
                                    currentDCTst.ADCValue(0, _ADCValue);
                                    currentDCTst.ADCStatus(0, HSIT_STATUS.COMPLETE);
                                    break;
                                case 8:
                                    currentDCTst.ADCValue(1, _ADCValue);
                                    currentDCTst.ADCStatus(1, HSIT_STATUS.COMPLETE);
                                    break;
                                case 12:
                                    currentDCTst.ADCValue(2, _ADCValue);
                                    currentDCTst.ADCStatus(2, HSIT_STATUS.COMPLETE);
                                    break;
                            }
                            break;
                        case DC_TST_STAT4567_BLK:
                            if (currentDCTst == null)
                                break;

                            switch (theRspState.LRegOff)
                            {
                                case 0:
                                    currentDCTst.ADCValue(3, _ADCValue);
                                    currentDCTst.ADCStatus(3, HSIT_STATUS.COMPLETE);
                                    break;
                                case 4:
                                    currentDCTst.ADCValue(4, _ADCValue);
                                    currentDCTst.ADCStatus(4, HSIT_STATUS.COMPLETE);
                                    break;
                                case 8:
                                    currentDCTst.ADCValue(5, _ADCValue);
                                    currentDCTst.ADCStatus(5, HSIT_STATUS.COMPLETE);
                                    break;
                                case 12:
                                    currentDCTst.ADCValue(6, _ADCValue);
                                    currentDCTst.ADCStatus(6, HSIT_STATUS.COMPLETE);
                                    break;
                            }
                            break;
                        case DC_TST_STAT8_BLK:
                            if (currentDCTst == null)
                                break;
                            // Block 5 holds only channel 7, at any offset; DcLineTest waits for
                            // this channel's COMPLETE status.
                            currentDCTst.ADCValue(7, _ADCValue);
                            currentDCTst.ADCStatus(7, HSIT_STATUS.COMPLETE);
                            break;
                        case HS_TST_STAT12345_BLK:
                        case LS_TST_STAT12345_BLK:
                            if (currentSPDTst == null)
                                break;
                            // Lane packets outside a speed phase, or with no diagnostics test set,
                            // are ignored.
                            if (!HSSpeedTestRunning && !LSSpeedTestRunning)
                                break;

                            if (theRspState.Block == HS_TST_STAT12345_BLK)
                                TestId = HSIT_TEST_ID.LR_HSIT_TEST_HI_SPD_UPDATE;
                            else
                                TestId = HSIT_TEST_ID.LR_HSIT_TEST_LO_SPD_UPDATE;

                            ErrorCount((UInt32)theRspState.quad1);
                            // Even offsets 6 to 14 hold lanes 0-4 (HSIT_CHAN_1 to _5). The status
                            // stored is the state after this packet's state bits were applied, and
                            // each update re-checks whether every lane is complete.
                            switch (theRspState.LRegOff)
                            {
                                case 6:
                                    currentSPDTst.SpdStatus(0, presentState);
                                    currentSPDTst.ErrorCount(0, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_1;
                                    break;
                                case 8:
                                    currentSPDTst.SpdStatus(1, presentState);
                                    currentSPDTst.ErrorCount(1, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_2;
                                    break;
                                case 10:
                                    currentSPDTst.SpdStatus(2, presentState);
                                    currentSPDTst.ErrorCount(2, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_3;
                                    break;
                                case 12:
                                    currentSPDTst.SpdStatus(3, presentState);
                                    currentSPDTst.ErrorCount(3, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_4;
                                    break;
                                case 14:
                                    currentSPDTst.SpdStatus(4, presentState);
                                    currentSPDTst.ErrorCount(4, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_5;
                                    break;
                                default:
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_INVALID;
                                    break;
                            }
                            // A live-results update is sent only for recognised lanes.
                            if (ItaUpdateLiveResultsCB != null && ChanId != HSIT_CHAN_ID.HSIT_CHAN_INVALID)
                                ItaUpdateLiveResultsCB(this, TestId, ChanId);
                            break;
                        // These blocks carry channels 5..7. Block 0x0C is the HS status/control
                        // block, reported under no test.
                        case HS_TST_STAT678_BLK:
                        case LS_TST_STAT678_BLK:
                        case HS_STATCTRL_REG_BLK:
                            if (currentSPDTst == null)
                                break;

                            // Block 0x0C belongs to neither speed kind, so its TestId is invalid
                            // and it never triggers a live-results callback below.
                            if (theRspState.Block == HS_TST_STAT678_BLK)
                                TestId = HSIT_TEST_ID.LR_HSIT_TEST_HI_SPD_UPDATE;
                            else if (theRspState.Block == LS_TST_STAT678_BLK)
                                TestId = HSIT_TEST_ID.LR_HSIT_TEST_LO_SPD_UPDATE;
                            else
                                TestId = HSIT_TEST_ID.HSIT_TEST_INVALID;
                            
                             // hs and ls register completion grouped but, hs or ls running
                            if (theRspState.Block != HS_STATCTRL_REG_BLK && (!HSSpeedTestRunning && !LSSpeedTestRunning))
                                break;

                            // Error counts are decoded only from the two status blocks, not from
                            // block 0x0C.
                            if (!(theRspState.Block == HS_STATCTRL_REG_BLK))
                                ErrorCount((UInt32)theRspState.quad1);
                            // Offsets 0, 2 and 4 hold lanes 5-7 (HSIT_CHAN_6 to _8);
                            // HEADER_LOCK_HSREG carries the lock mask.
                            switch (theRspState.LRegOff)
                            {
                                case 0:
                                    currentSPDTst.SpdStatus(5, presentState);
                                    currentSPDTst.ErrorCount(5, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_6;
                                    break;
                                case 2:
                                    currentSPDTst.SpdStatus(6, presentState);
                                    currentSPDTst.ErrorCount(6, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_7;
                                    break;
                                case 4:
                                    currentSPDTst.SpdStatus(7, presentState);
                                    currentSPDTst.ErrorCount(7, _ErrorCount);
                                    UpdateSpdTstCmplt();
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_8;
                                    break;
                                case HEADER_LOCK_HSREG:
                                    // just a notification of the updated hdr lock !!
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_INVALID;
                                    // Same first-report rule as the LS lock above.
                                    if (!currentSPDTst.hdrLock)
                                    {
                                        currentSPDTst.hdrLock = true;
                                        currentSPDTst.hdrLockChannels = (ushort)((theRspState.quad1 & 0x00FF0000) >> 16);

                                        if (!currentSPDTst.LineTestComplete)
                                            State = HSIT_STATUS.COMPLETE;
                                    }
                                    break;
                                default:
                                    ChanId = HSIT_CHAN_ID.HSIT_CHAN_INVALID;
                                    break;
                            }
                            if (ItaUpdateLiveResultsCB != null && ChanId != HSIT_CHAN_ID.HSIT_CHAN_INVALID && TestId != HSIT_TEST_ID.HSIT_TEST_INVALID)
                                ItaUpdateLiveResultsCB(this, TestId, ChanId);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }

            return stateChanged;
        }

        /// <summary>
        /// Decides whether a packet's state bits are ignored. The answer is yes in the
        /// PROGRAM_START, PROGRAM_ERASE and START states, and otherwise for the listed registers of
        /// blocks 8, 9, 0x0B, 0x0C and 0x0F.
        /// </summary>
        private bool SkipState(byte blk, byte regOff)
        {
            bool skip = false;

            HSIT_STATUS state = State;
            // skip while programming, erasing or at start
            if (state == HSIT_STATUS.PROGRAM_START ||
                state == HSIT_STATUS.START || state == HSIT_STATUS.PROGRAM_ERASE)
                return true;

            if (blk == TR_BLK_NUM)
            {
                skip = (regOff == TR_WRITE_REG ||
                    regOff == TR_READ_REG ||
                    regOff == CR_ADDR_REG ||
                    regOff == CR_WRITE_REG ||
                   regOff == CR_READ_REG);
            }
            else if (blk == CR_BLK_NUM)
            {
                skip = (regOff == GPIO_REG ||
                    regOff == LED_REG);
            }
            else if (blk == LS_WIPER_CH_BLK && regOff > LS_WIPER_CH_BASE_REG)
            {
                skip = true;
            }
            else if (blk == HEADER_LOCK_BLK_NUM)
            {
                // hdr lock condition state updated in the parsing method !!
                skip = (regOff == HEADER_LOCK_LSREG);
            }
            else if (blk == HS_STATCTRL_REG_BLK)
            {
                skip = (regOff == HEADER_LOCK_HSREG);
            }
            return skip;
        }

        /// <summary>
        /// Bits 8-17 hold the 10-bit reading: 0x00012300 gives 0x123, which is 291.
        /// </summary>
        private void AdcValue(UInt32 pktData)
        {
            _ADCValue = (UInt16)((pktData & 0x3FF00) >> 8);
        }
        /// <summary>
        /// Bits 8-20, thirteen bits with a maximum of 8191: 0x001FFF00 gives 8191.
        /// </summary>
        private void ErrorCount(UInt32 pktData)
        {                
            _ErrorCount = (UInt16)((pktData & 0x1FFF00) >> 8);
        }

        /// <summary>
        /// Bits 8-23: 0x00ABCD00 gives 0xABCD.
        /// </summary>
        private void TestTimer(UInt32 pktData)
        {
            _TestTimer = (UInt16)((pktData & 0xFFFF00) >> 8);
        }

        /// <summary>
        /// Thin wrappers over the QPSdk calls. The *Reg forms address the device through the
        /// connection handle, and the *Phy forms through the adapter index and the physical node
        /// from Present. Each stores the call status in _VpStatus and returns true on ERROR_NONE.
        /// </summary>
        public bool RdRegW(byte blkNum, byte regOff, uint[] rspPkt)
        {
            _VpStatus = QPSdk.VPReadDeviceRegConnectionW(_hDevice, blkNum, regOff, rspPkt);
            return _VpStatus == QPSdk.VP_STATUS.ERROR_NONE;
        }
        public bool RdReg(byte blkNum, byte regOff, out UInt32 rspBuff)
        {
            _VpStatus = QPSdk.VPReadDeviceRegConnection(_hDevice, blkNum, regOff, out rspBuff);
            return _VpStatus == QPSdk.VP_STATUS.ERROR_NONE;
        }
        public bool RdRegPhyW(byte blkNum, byte regOff, UInt32[] respPkt)
        {
            _VpStatus = QPSdk.VPReadDeviceRegPhysicalW(_AdapterIndex, 
                        _uPhysical, 0, blkNum, regOff, respPkt);
            return _VpStatus == QPSdk.VP_STATUS.ERROR_NONE;
        }

        public bool RdRegPhy(byte blkNum, byte regOff, out UInt32 rspBuff)
        {
            _VpStatus = QPSdk.VPReadDeviceRegPhysical(_AdapterIndex, 
                        _uPhysical, 0, blkNum, regOff, out rspBuff);
            return _VpStatus == QPSdk.VP_STATUS.ERROR_NONE;
        }

        public bool WrtReg(byte blkNum, byte regOff, uint wrtData, uint[] wrtRspPkt)
        {
            _VpStatus = QPSdk.VPWriteDeviceRegConnection(_hDevice,
                                    blkNum, regOff, wrtData, wrtRspPkt);
            return _VpStatus == QPSdk.VP_STATUS.ERROR_NONE;
        }

         public bool WrtRegPhy(byte blkNum, byte regOff, uint wrtData, uint[] wrtRspPkt)
        {
            // The data is cast to 16 bits here, so 0x12345 writes 0x2345.
            _VpStatus = QPSdk.VPWriteDeviceRegPhysical(_AdapterIndex,
                     _uPhysical, 0, blkNum, regOff, (ushort)wrtData, wrtRspPkt);
            return _VpStatus == QPSdk.VP_STATUS.ERROR_NONE;
        }

        /// <summary>
        /// When tracing is on, the access goes through the diagnostics form so it is logged there.
        /// An exception is shown in a message box and reported as false.
        /// </summary>
        public bool RegisterWrite(UInt32 regData, byte blkNum, byte regOffset)
        {
            bool ret = false;

            try
            {
                // use the diagnostic form for standard register access if active
                if (frmDiagnostics != null && DoTrace)
                    ret = frmDiagnostics.Write(true, blkNum, regOffset, regData);
                else
                    ret = WrtReg(blkNum, regOffset, regData, _wrtRspBuffer);
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return ret;
        }

        /// <summary>
        /// regData is 0 whenever the access throws, so a caller that ignores the result sees 0.
        /// </summary>
        public bool RegisterRead(out UInt32 regData, byte blkNum, byte regOffset)
        {
            bool ret = false;

            regData = 0;
            try
            {
                // use the diagnostic form for standard register access !!  here ..
                if (frmDiagnostics != null && DoTrace)
                    ret = frmDiagnostics.Read(true, blkNum, regOffset, out regData);
                else
                    ret = RdReg(blkNum, regOffset, out regData);
            }
            catch (Exception e) 
            {
                SystemError(e);
            }

            return ret;
        }

        public void VpErrMessageBox()
        {
            MessageBox.Show(QPSdk.VpGetStatus1394MessageString());
        }
        #endregion
        #region Speed & DC Test and speed test functions

        public string SerialNumber
        {
            get { return _SerialNum; }
            set { _SerialNum = value; }
        }
        public void SetDCTest(DC_TEST testItem)
        {
            currentDCTst = testItem;
        }

        /// <summary>
        /// Passing null turns speed-status parsing off as well as clearing the target.
        /// </summary>
        public SPD_TEST SetSpdTest(SPD_TEST testItem)
        {
            currentSPDTst = testItem;
            // A diagnostics panel's run: its lane status packets are parsed while its object is set.
            HSSpeedTestRunning = LSSpeedTestRunning = testItem != null;
            return currentSPDTst;
        }

        /// <summary>
        /// STOP and ABORT share a case and are told apart again inside it.
        /// </summary>
        public string StatusMsg
        {
            get
            {
                string ret = " ";

                switch (State)
                {
                    case HSIT_STATUS.READY:
                        ret = "Ready";
                        break;
                    case HSIT_STATUS.COMPLETE:
                        ret = "Complete";
                        break;
                    case HSIT_STATUS.COMPLETE_PASS:
                        ret = "Pass";
                        break;
                    case HSIT_STATUS.COMPLETE_FAIL:
                        ret = "Fail";
                        break;
                    case HSIT_STATUS.RUNNING:
                        ret = "Running";
                        break;
                    case HSIT_STATUS.START:
                        ret = "Start";
                        break;
                    case HSIT_STATUS.IDLE:
                        ret = "Idle";
                        break;
                    case HSIT_STATUS.ABORT:
                    case HSIT_STATUS.STOP:
                        ret = State == HSIT_STATUS.ABORT ? "Abort" : "Stop";
                        break;
                    case HSIT_STATUS.INVALID:
                        ret = "Invalid Configuration";
                        break;
                    default:
                        ret = "-";
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// At or above the ROM's limit, for example 500 of 500, the connector is flagged for
        /// replacement and the insertion warning is raised.
        /// </summary>
        public bool TestInsertsExceeded()
        {
            bool ret = false;
            ushort maxInserts = CSaverROMCtrl.MaxInsertionCount;
            ushort insert = CSaverROMCtrl.TestInsertionCount;
            if (ret = (insert >= maxInserts))
            {
                CSaverROMCtrl.ReplaceConnector = true;
                CSaverROMCtrl.InsertionCountWarning(0);
            }
            return ret;
        }

        /// <summary>
        /// Runs every DC test not flagged to abort, on the calling thread. For each line it drives
        /// the input pair and waits up to about 2000 timer ticks for channel 7's ADC result. A
        /// driven output channel below HiLevel is then marked open, and an undriven channel above
        /// LoLevel is marked shorted. It ends in COMPLETE_PASS or COMPLETE_FAIL unless stopped or
        /// aborted, and returns true whatever the result while continue-on-error is on.
        /// </summary>
        public bool DcLineTest()
        {
            bool passFlag = true;
            bool localFlag = true;
            byte channelCount = 0;
            byte numLines = 0;
            byte ch = 0;
            byte[] inPair = new byte[8];
            byte[] outPair = new byte[8];
            byte drivePair;
            byte idx;
            byte bit;
            HSIT_STATUS state = HSIT_STATUS.RUNNING;
            uint duration = _TestDuration;

            foreach (DC_TEST test in _dcTest)
            {
                test.Reset();
            }
            ResetStartTime();
            this.State = HSIT_STATUS.RUNNING;
            UpdateProgress(true);
            foreach (DC_TEST dcTest in _dcTest)
            {
                if (dcTest.abortTest)
                    continue;

                currentDCTst = dcTest;
                numLines = dcTest.LineCount;
                ch = 0;
                // Non-zero input pairs are packed to the front with their output pairs aligned:
                // InPair 0,3,0,5 gives inPair 3,5.
                for (idx = 0; idx < 8; idx++)
                {
                    if (dcTest.InPair(idx) != 0)
                    {
                        inPair[ch] = dcTest.InPair(idx);
                        outPair[ch++] = dcTest.OutPair(idx);
                    }
                }

                // Line idx uses the packed entry at the same position.
                for (idx = 0; idx < numLines; idx++)
                {
                    System.Threading.Thread.Sleep(250); 
                    // _TestDuration is reused as a 2000-tick timeout counted down by the 1 ms run
                    // timer; the caller's value is restored at the end.
                    _TestDuration = 2000;
                    if (!(State == HSIT_STATUS.RUNNING))
                        State = HSIT_STATUS.RUNNING;

                    drivePair = inPair[idx];

                    for (channelCount = 0; channelCount <= 7; channelCount++)
                    {
                        // All eight statuses go back to START, so channel 7's COMPLETE can only
                        // come from this drive.
                        currentDCTst.ADCStatus(channelCount, HSIT_STATUS.START);
                    }

                    // The ADC packets produced by this drive are recorded into currentDCTst, which
                    // was set just above.
                    DCtestCtrl.StartTest(drivePair);
                    progressState = false;

                    localFlag = false;
                    StartRunTimer(1);

                    // A busy loop that pumps UI events without sleeping. It ends when channel 7
                    // completes, on abort or stop, or when the timer reaches zero.
                    while (_TestDuration != 0)
                    {
                        state = State;
                        if ((currentDCTst.ADCStatus(7) == HSIT_STATUS.COMPLETE || state == HSIT_STATUS.ABORT) ||
                            state == HSIT_STATUS.STOP)
                        {
                            localFlag = true;
                            break;
                        }

                        Application.DoEvents();
                    }
                    StopRunTimer();
                    // After a timeout the results are still evaluated, from whatever values
                    // arrived.
                    if (!localFlag)
                    {
                    MessageBox.Show("DC Line Test Timed Out.  Results may not be accurate.  Pleae re-run test",
                        "DC Line Test Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (!currentDCTst.abortTest && !(state == HSIT_STATUS.ABORT))
                    {
                        // Open test
                        channelCount = 1;
                        ch = 0;
                        for (; ch < 8; channelCount *= 2, ch++)
                        {
                            // channelCount doubles on each pass and serves as channel ch's bit: 1,
                            // 2, 4 and so on up to 128.
                            if ((channelCount & outPair[idx]) > 0)
                            {
                                if (currentDCTst.ADCValue(ch) < currentDCTst.HiLevel)
                                {
                                    passFlag = false;
                                    currentDCTst.Open_Circuit[ch] = true;
                                    currentDCTst.passFlag = false;
                                }
                            }

                            // Every channel not in the output mask should read low; a reading
                            // above LoLevel counts as a short.
                            for (bit = 0; bit < 8; bit++)
                            {
                                if ((outPair[idx] >> bit & 1) == 0)
                                {
                                    if (currentDCTst.ADCValue(bit) > currentDCTst.LoLevel)
                                    {
                                        drivePair = 1;
                                        drivePair <<= bit;
                                        // The shorted channel's own bit is stored; channel 2 gets
                                        // 0x04.
                                        currentDCTst.Short_Circuit[bit] |= drivePair;
                                        currentDCTst.passFlag = false;
                                        passFlag = false;
                                    }
                                }
                            }
                        }
                        // Driving stops before the next pair is started.
                        DCtestCtrl.StartTest(0);
                        if (state == HSIT_STATUS.STOP)
                        {
                            this.State = HSIT_STATUS.STOP;
                            break; // avoid the reetting of HTO state
                        }
                    }
                    else
                    {
                        this.State = HSIT_STATUS.ABORT;
                        break;
                    }
                }// end for idx < line count
                // passFlag is not reset between tests, so each test's flag reflects every line
                // checked so far in this run.
                dcTest.passFlag = passFlag;
            }// end of foreach line detect
            // After an abort or a stop the result counts as a fail and the pass/fail state is not
            // set.
            if (!(state == HSIT_STATUS.ABORT || state == HSIT_STATUS.STOP))
            {
                State = passFlag ? HSIT_STATUS.COMPLETE_PASS : HSIT_STATUS.COMPLETE_FAIL;
                currentDCTst.TestComplete = true;
            }
            else
               passFlag = false;

            UpdateProgress(false);
            _TestDuration = duration;
            _completeTestPass = passFlag;
            // When speed tests follow and DC passed, the main control keeps its run state and no
            // stop time is stamped here.
            if (!SpeedTestReady || !_completeTestPass)
            {
                UpdateMainControl();
                _StopTime = "Stop  Time: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // Continue-on-error makes the caller carry on to the speed tests even after a DC
            // failure.
            return LocalContinueOnErr ? true : passFlag; 
        }

        /// <summary>
        /// Runs SpeedTest on a thread-pool thread and returns at once; Pass reads true until that
        /// run updates it.
        /// </summary>
        public void LaunchSpeedTest()
        {
            AsyncThread asyncTask = new AsyncThread(this.SpeedTest);
            _completeTestPass = true; // this value will be updated wen the background thread completes
            asyncTask.BeginInvoke(null, null);
        }

        /// <summary>
        /// Flags every test to abort; the run loops poll abortTest and State and end on their next
        /// pass. The Continuous flag of the last speed test in the list chooses between STOP and
        /// ABORT.
        /// </summary>
        public void StopTestRun()
        {
            bool continuous = false;
            foreach (DC_TEST test in _dcTest)
            {
                test.abortTest = true;
            }
            foreach (SPD_TEST test in _spdTest)
            {
                test.abortTest = true;
                continuous = test.Continuous;
            }
            _StopTime = "Stop  Time: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Continuous runs end as Stop; single runs end as Abort (ABORT).
            this.State = continuous ? HSIT_STATUS.STOP : HSIT_STATUS.ABORT;
            this.StopRunTimer();
            this.progressState = false;
            UpdateProgress(false);
            tickCount = 0;
        }

        /// <summary>
        /// Also turns speed-status parsing off.
        /// </summary>
        public void ResetAllTests()
        {
            foreach (SPD_TEST test in _spdTest)
            {
                test.Reset();
            }
            HSSpeedTestRunning = false;
            LSSpeedTestRunning = false;
        }

        /// <summary>
        /// Runs the HS line test, the LS line test, the HS speed test and then the LS speed test.
        /// Each phase starts only if the previous one returned true and State is not ABORT or STOP.
        /// Live-result callbacks mark the start and the end of each speed phase, and any exception
        /// ends up in a message box.
        /// </summary>
        public void SpeedTest()
        {
            try
            {
                StartTime = "start";
                foreach (SPD_TEST test in _spdTest)
                {
                    test.Reset();
                }
                _completeTestPass = true; //initialize to pass for speed tests.
                if (_spdTest != null && _spdTest.Count > 0)
                {

                    if (HSpeedLineTest() && State != HSIT_STATUS.ABORT && State != HSIT_STATUS.STOP)
                    {

                        if (LSpeedLineTest() && State != HSIT_STATUS.ABORT && State != HSIT_STATUS.STOP)
                        {

                            if (ItaUpdateLiveResultsCB != null && TestLoaded(true))
                            {
                                ItaUpdateLiveResultsCB(this, HSIT_TEST_ID.LR_HSIT_TEST_HI_SPD_START, HSIT_CHAN_ID.HSIT_CHAN_INVALID);
                            }

                            // Set before HSpeedTestRun so the HS lane packets are parsed during
                            // the run.
                            HSSpeedTestRunning = true;

                            if (HSpeedTestRun() && State != HSIT_STATUS.ABORT && State != HSIT_STATUS.STOP)
                            {
                                if (ItaUpdateLiveResultsCB != null)
                                { // updates the last result and then line test results
                                    if (TestLoaded(true))
                                    {
                                        ItaUpdateLiveResultsCB(this, HSIT_TEST_ID.LR_HSIT_TEST_HI_SPD_CMPLT, HSIT_CHAN_ID.HSIT_CHAN_INVALID);
                                    }

                                    if (TestLoaded(false))
                                    {
                                        ItaUpdateLiveResultsCB(this, HSIT_TEST_ID.LR_HSIT_TEST_LO_SPD_START, HSIT_CHAN_ID.HSIT_CHAN_INVALID);
                                    }
                                }

                                HSSpeedTestRunning = false;
                                LSSpeedTestRunning = true;

                                _completeTestPass = true;
                                // The LS result is not checked; its pass flag and State carry the
                                // outcome.
                                LSpeedTestRun();
                                if (TestLoaded(false))
                                {
                                    ItaUpdateLiveResultsCB(this, HSIT_TEST_ID.LR_HSIT_TEST_LO_SPD_CMPLT, HSIT_CHAN_ID.HSIT_CHAN_INVALID);
                                }
                                LSSpeedTestRunning = false;
                            }
                        }
                    }
                }
                // Cleared on every path, including early exits from the chain above.
                HSSpeedTestRunning = false;
                LSSpeedTestRunning = false;

                // Stamped first: the main window ends the run when UpdateMainControl resets the
                // Start/Stop item.
                _StopTime = "Stop  Time: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                UpdateMainControl();
            }
            catch (Exception e)
            {
                SystemError(e);
            }
        }

        /// <summary>
        /// Re-invokes itself on the list view's thread when needed. It refreshes the config form's
        /// error counts for each kind configured and sets the Start/Stop item back to "Start".
        /// </summary>
        private void UpdateMainControl()
        {
            if (_TesterLv.InvokeRequired)
            {
                AsyncThread asyncTask = new AsyncThread(UpdateMainControl);
                _TesterLv.Invoke(asyncTask);
            }
            else
            {
                if (frmConfiguration != null && frmConfiguration.Visible)
                {
                    if (TestLoaded(true)) // HS
                    {
                        frmConfiguration.UpdateChannelErrCnts(true);
                    }
                    if (TestLoaded(false))  // LS
                    {
                        frmConfiguration.UpdateChannelErrCnts(false);
                    }
                }
                _StartStopMenuItem.Text = "Start";
            }
        }

        /// <summary>
        /// Runs every HS test not flagged to abort through RunSpeedTest, with currentSPDTst
        /// pointing at it so its packets land there. An aborted test ends the loop with STOP for
        /// continuous runs and ABORT otherwise. Returns true while continue-on-error is on, else
        /// the last pass result.
        /// </summary>
        public bool HSpeedTestRun()
        {
            try
            {
                foreach (SPD_TEST speedTest in _spdTest)
                {
                    if (speedTest.abortTest || !speedTest.HSType)
                        continue;

                    currentSPDTst = speedTest; // store this for use in timing callback
                    // The pass flag starts from the test's previous passFlag, so a line-test
                    // failure carries into the speed result.
                    _completeTestPass = currentSPDTst.passFlag;
                    RunSpeedTest();
                    if (currentSPDTst.abortTest)
                    {
                        State = currentSPDTst.Continuous ? HSIT_STATUS.STOP : HSIT_STATUS.ABORT;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return LocalContinueOnErr || _completeTestPass;
        }

        /// <summary>
        /// Same as HSpeedTestRun, for the LS tests.
        /// </summary>
        public bool LSpeedTestRun()
        {
            try
            {

                foreach (SPD_TEST speedTest in _spdTest)
                {
                    if (speedTest.abortTest || speedTest.HSType)
                        continue;

                    currentSPDTst = speedTest; // store this for use in timing callback
                    _completeTestPass = currentSPDTst.passFlag;
                    RunSpeedTest();
                    if (currentSPDTst.abortTest)
                    {
                        State = currentSPDTst.Continuous ? HSIT_STATUS.STOP : HSIT_STATUS.ABORT;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }

            return LocalContinueOnErr || _completeTestPass;
        }

        /// <summary>
        /// Runs RunLineTest on every HS test not flagged to abort, resetting each one first. The
        /// result follows the same continue-on-error rule as the run methods; LSpeedLineTest below
        /// does the same for LS tests.
        /// </summary>
        public bool HSpeedLineTest()
        {
            try
            {
                _completeTestPass = true;
                foreach (SPD_TEST speedTest in _spdTest)
                {
                    if (speedTest.abortTest || !speedTest.HSType)
                        continue;

                    currentSPDTst = speedTest; // store this for use in timing callback
                    currentSPDTst.Reset(); // reset flags and previous results
                    RunLineTest();

                    if (currentSPDTst.abortTest)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return LocalContinueOnErr || _completeTestPass;
        }

        public bool LSpeedLineTest()
        {
            try
            {
                _completeTestPass = true;
                foreach (SPD_TEST speedTest in _spdTest)
                {
                    if (speedTest.abortTest || speedTest.HSType)
                        continue;

                    currentSPDTst = speedTest; // store this for use in timing callback
                    currentSPDTst.Reset(); // reset flags and previous results
                    RunLineTest();

                    if (currentSPDTst.abortTest)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return LocalContinueOnErr || _completeTestPass;
        }

        /// <summary>
        /// For each configured pair, drives only that pair and waits for a header lock. A pair
        /// without lock or with a partial lock mask fails continuity, and one with errors fails
        /// the test. Any other pair with a non-zero status is marked as crosstalk.
        /// </summary>
        private void RunLineTest()
        {
            byte channelCount = 0;
            byte numLines = 0;
            byte ch = 0;
            byte[] drivePair = new byte[8];
            byte[] rcvPair = new byte[8];
            byte outPair;
            byte idx;
            UInt32 headerLock;
            HSIT_STATUS state = HSIT_STATUS.RUNNING;
            uint duration = _TestDuration;

            // The state is set to RUNNING so the parser accepts this test's packets.
            State = HSIT_STATUS.RUNNING;
            UpdateProgress(true);

            channelCount = 0; ch = 0;
            // Configured TX pairs are packed to the front; TX entries of 0 mean unused.
            for (idx = 0; idx < 8; idx++)
            {
                if (currentSPDTst.TxPair(idx) != 0)
                {
                    channelCount++;
                    drivePair[ch] = currentSPDTst.TxPair(idx);
                    rcvPair[ch++] = currentSPDTst.RxPair(idx);
                }
            }

            // we only need to set the wiper locks forthe HDMI version
            if (currentSPDTst.HSType)
            {
                // Continuous mode and the wiper-lock continuity register are set before any pair
                // is driven, and cleared after the last.
                this.HsTstCtrl.Continuous = true;
                this.HsTstCtrl.SetContinuityReg(currentSPDTst.WLock);
            }
            else
            {
                this.LsTstCtrl.Continuous = true;
                this.LsTstCtrl.SetContinuityReg(currentSPDTst.WLock);
            }

            // use lcount to optimize drive times.
            for (idx = 0; idx < channelCount; idx++)
            {
                State = HSIT_STATUS.RUNNING;

                if (currentSPDTst.HSType)
                {
                    // drivePair values are 1-based lane numbers, so lane 3 gives mask 0x04.
                    outPair = 1;
                    outPair <<= drivePair[idx] - 1;
                    HsTstCtrl.Channels = outPair;
                }
                else
                {
                    outPair = 1;
                    outPair <<= drivePair[idx] - 1;
                    LsTstCtrl.Channels = outPair;
                    LsTstCtrl.TestAmplitude = currentSPDTst.Level;
                    LsTstCtrl.DataRate = currentSPDTst.LSRate;
                }
                System.Threading.Thread.Sleep(250);
                // Lock state is cleared before starting, so only a lock report for this drive
                // counts.
                currentSPDTst.hdrLock = false;
                currentSPDTst.hdrLockChannels = 0;

                if (currentSPDTst.HSType)
                    HsTstCtrl.StartTest(true);
                else
                    LsTstCtrl.StartTest(true);

                // Timeout in run-timer ticks: 1000 when WLock is 0, otherwise WLock + 1000, so
                // WLock 500 gives 1500.
                _TestDuration = (currentSPDTst.WLock == 0 ? (uint)1000 : (uint)(currentSPDTst.WLock + 1000)); // this uses _TestDuration as a timeout

                StartRunTimer(1);

                // Sleeps 1 ms per pass. It ends when the parser sets COMPLETE on header lock, on
                // abort or stop, or when the timer reaches zero.
                while (_TestDuration > 0 && !currentSPDTst.abortTest)
                {
                    state = State;
                    if ((state == HSIT_STATUS.COMPLETE || state == HSIT_STATUS.ABORT || state == HSIT_STATUS.STOP))
                    {
                        Trace.WriteLine("RunLineTest(): Line Test Complete!!!...");
                        break;
                    }
                    System.Threading.Thread.Sleep(1);
                }

                if (_TestDuration == 0)
                {
                    Trace.WriteLine("RunLineTest(): Line Test Timed Out!!!...");
                }
                StopRunTimer();

                if (!currentSPDTst.abortTest && state != HSIT_STATUS.ABORT)
                {
                    if (currentSPDTst.hdrLock)
                    {
                        // A full lock equals the driven mask. Driving 0x04 and locking 0x06 fails
                        // continuity and stores 0x06 in Hdr_Lock.
                        headerLock = currentSPDTst.hdrLockChannels;

                        // must hardware mask the lines and then we can check for partial locks like this
                        if (headerLock != outPair)
                        {
                            currentSPDTst.Continuity[drivePair[idx] - 1] = false;
                            currentSPDTst.Hdr_Lock[drivePair[idx] - 1] = (byte)headerLock;
                            _completeTestPass = false;
                        }
                    }
                    else
                        currentSPDTst.Continuity[drivePair[idx] - 1] = false;

                    // Every other configured lane whose status is non-zero is marked with its own
                    // bit; lane 5 gets 0x10.
                    for (ch = 0; ch < channelCount; ch++)
                    {
                        if (ch == idx)
                            continue;

                        if ((uint)currentSPDTst.SpdStatus(drivePair[ch] - 1) != 0)
                        {
                            outPair = 1;
                            outPair <<= drivePair[ch] - 1;
                            currentSPDTst.Cross_Talk[drivePair[ch] - 1] |= outPair;
                            _completeTestPass = false;
                        }
                    }
                    // we need to check the errors also !!! if header lock is not set
                    // or errror count has an error the test fails
                    if( currentSPDTst.ErrorCount(drivePair[idx] -1) != 0 ||
                        !currentSPDTst.hdrLock
                        )
                    {
                        _completeTestPass = false;
                    }
                }

                // A stop or an abort ends the line loop early, leaving later pairs untested.
                if (currentSPDTst.abortTest || state == HSIT_STATUS.ABORT || state == HSIT_STATUS.STOP)
                    break;
            }

            if (currentSPDTst.HSType)
            {
                this.HsTstCtrl.Continuity = false;
                this.HsTstCtrl.Continuous = false;
            }
            else
            {
                this.LsTstCtrl.Continuity = false;
                this.LsTstCtrl.Continuous = false;
            }

            // The test's pass flag is the result accumulated over all of its lines.
            currentSPDTst.passFlag = _completeTestPass;
            // line test complete local flag / result flag
            if (!currentSPDTst.abortTest && !(state == HSIT_STATUS.ABORT))
            {
                // A pass leaves State unchanged; a failure sets COMPLETE_FAIL.
                State = !_completeTestPass ? HSIT_STATUS.COMPLETE_FAIL : State;
                currentSPDTst.LineTestComplete = true;
            }
            else
            {
                _completeTestPass = false;
                State = HSIT_STATUS.ABORT;
            }
            UpdateProgress(false);
            _TestDuration = duration;
        }

        /// <summary>
        /// Sets up the HS or LS block for the current test, writing duration, continuous mode,
        /// drive mask and PRBS, plus amplitude and rate for LS, then starts it and waits. The wait
        /// ends on abort, when every lane reports COMPLETE, on a non-continuous STOP, or when the
        /// Duration * 71 tick budget runs out; continuous runs ignore the budget. It then checks
        /// the lock mask and each lane's errors and status, sets passFlag, returns the block to
        /// idle and sets COMPLETE_FAIL or ABORT.
        /// </summary>
        private void RunSpeedTest()
        {
            byte channelCount = 0;
            byte numLines = 0;
            byte ch = 0;
            byte[] drivePair = new byte[8];
            byte[] rcvPair = new byte[8];
            UInt16 maxBlkDuration = 0;
            UInt32 headerLock = 0;
            HSIT_STATUS state = HSIT_STATUS.RUNNING;
            uint duration = _TestDuration;

            State = HSIT_STATUS.RUNNING;
            UpdateProgress(true);

            channelCount = 0; ch = 0;

            for (int i = 0; i < 8; i++)
            {
                if (currentSPDTst.TxPair(i) != 0)
                {
                    channelCount++;
                    drivePair[ch] = currentSPDTst.TxPair(i);
                    rcvPair[ch++] = currentSPDTst.RxPair(i);
                }
            }
            // Enable the speed test to run for hSpeed and low speed
            if (currentSPDTst.HSType)
            {
                // The tester-wide Continuous flag is copied into the test object, where
                // StopTestRun later reads it.
                this.HsTstCtrl.Duration = currentSPDTst.Duration;
                this.HsTstCtrl.Continuous = this.Continuous;
                currentSPDTst.Continuous = this.Continuous;
                currentSPDTst.SignalLineCnt = channelCount;

                HsTstCtrl.Channels = currentSPDTst.TxDrive;
                FpgaCtrl.PrbsRegister(currentSPDTst.PRBS);
            }
            else
            {
                this.LsTstCtrl.Duration = currentSPDTst.Duration;
                this.LsTstCtrl.Continuous = this.Continuous;
                currentSPDTst.Continuous = this.Continuous;

                currentSPDTst.SignalLineCnt = channelCount;
                LsTstCtrl.TestAmplitude = currentSPDTst.Level;
                LsTstCtrl.DataRate = currentSPDTst.LSRate;
                LsTstCtrl.Channels = currentSPDTst.TxDrive;
                LsTstCtrl.PrbsRegister(currentSPDTst.PRBS);
            }

            // Lock state is cleared after the settle delay and before the start, so only locks
            // from this run count.
            System.Threading.Thread.Sleep(250);
            currentSPDTst.hdrLock = false;
            currentSPDTst.hdrLockChannels = 0;

            maxBlkDuration = currentSPDTst.Duration;

            if (currentSPDTst.HSType)
                HsTstCtrl.StartTest(true);
            else
                LsTstCtrl.StartTest(true);

            // Budget in 1 ms ticks: Duration 10 gives 710. The progress toggle flips every 70
            // ticks, so about once per Duration unit.
            _TestDuration = maxBlkDuration * 71u;
            progressState = false;
            tickCount = 0;
            // Arms the run timer directly at 1 ms; the progress fields were reset just above, as
            // StartRunTimer would do.
            TestRunTimer.Change(0, 1);

            // In continuous mode only an abort flag, ABORT or all lanes complete end the wait.
            while ((_TestDuration > 0 || Continuous) && !currentSPDTst.abortTest)
            {
                state = State;
                if ((state == HSIT_STATUS.ABORT || currentSPDTst.SpdTestCmpltOnHW) ||
                    ( state == HSIT_STATUS.STOP && !Continuous))
                {
                    break;
                }

                 System.Threading.Thread.Sleep(1);
            }

            // Continuous mode is cleared on the hardware before the timer stops and the results
            // are read.
            if (Continuous)
            {
                if (currentSPDTst.HSType)
                    HsTstCtrl.ClearContinuos();
                else
                    LsTstCtrl.ClearContinuos();
            }

            StopRunTimer();

            // Results are checked after a normal end, and always in continuous mode even after an
            // abort.
            if ((!currentSPDTst.abortTest && !(state == HSIT_STATUS.ABORT)) || Continuous)
            {
                headerLock = currentSPDTst.hdrLockChannels;

                UInt16 testChannels;
                if(currentSPDTst.HSType)
                    testChannels = HsTstCtrl.Channels;
                else
                    testChannels = LsTstCtrl.Channels;

                // Lanes missing from the lock mask fail continuity: driving 0x0F with lock 0x0B
                // fails lane 3 only (bit 0x04).
                if(headerLock != testChannels)
                {
                    for (int i = 0; i < channelCount; i++)
                    {
                        // The lock mask holds one bit per lane, so each configured pair is checked
                        // at its own lane's bit.
                        if((1 << (drivePair[i] - 1) & headerLock) == 0)
                        {
                            currentSPDTst.Continuity[drivePair[i] - 1] = false;
                            currentSPDTst.Hdr_Lock[drivePair[i] - 1] = (byte)headerLock;
                        }
                    }
                    _completeTestPass = false;
                }
                ch = 0;
                // Stops at the first lane with errors or without COMPLETE status and marks it
                // open. With continue-on-error off, an error count at or below CoeCount turns it
                // back on, so the remaining phases still run.
                for (; ch < channelCount; ch++)
                {
                    if (currentSPDTst.ErrorCount(drivePair[ch] - 1) != 0 ||
                        currentSPDTst.SpdStatus(drivePair[ch] - 1) != HSIT_STATUS.COMPLETE)
                        {
                            if (!LocalContinueOnErr)
                            {
                                LocalContinueOnErr = currentSPDTst.ErrorCount(drivePair[ch] - 1) > currentSPDTst.CoeCount ? false : true;
                            }
                            _completeTestPass = false;
                            currentSPDTst.Open_Circuit[drivePair[ch] - 1] = true;
                            break;
                        }
                }
            }

            // The block goes idle and leaves continuous mode whatever the outcome.
            currentSPDTst.passFlag = _completeTestPass;
            if (currentSPDTst.HSType)
            {
                HsTstCtrl.SetIdle();
                this.HsTstCtrl.Continuous = false;
            }
            else
            {
                LsTstCtrl.SetIdle();
                this.LsTstCtrl.Continuous = false;
            }

            // A non-continuous abort sets ABORT and a failed result; otherwise the test is marked
            // complete, with COMPLETE_FAIL on failure.
            if (Continuous || !(state == HSIT_STATUS.ABORT || currentSPDTst.abortTest))
            {
                currentSPDTst.SpdTestComplete = true;
                State = !_completeTestPass ? HSIT_STATUS.COMPLETE_FAIL : State;
            }
            else
            {
                State = HSIT_STATUS.ABORT;
                _completeTestPass = false;
            }
            _TestDuration = duration;
            UpdateProgress(false);
        }
        #endregion

        #region Speed Test Config 
        /// <summary>
        /// For HS, writes duration and drive mask, then for each driven lane applies every PMA
        /// setting whose change flag is set, each as select channel, select mode, write value and
        /// reconfigure. PRBS is applied once for all lanes. For LS, only the level (400 when the
        /// test's is 0) and PRBS are written. An exception is shown and true is still returned.
        /// </summary>
        private bool LoadSpdTestCfg(SPD_TEST spdTest)
        {
            bool ret = true;

            try
            {
                int drivePair = spdTest.TxDrive;

                if (spdTest.HSType)
                {
                    HsTstCtrl.Duration = spdTest.Duration;
                    HsTstCtrl.Channels = spdTest.TxDrive;
                    // Only driven lanes are changed: TxDrive 0x05 applies to lanes 0 and 2.
                    for (int i = 0; i < 8; i++)
                    {
                        if (((drivePair >> i) & 1) == 1)
                        {
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePMA_VOD))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.PMA_CONTROLS);
                                FpgaCtrl.VoltOffsetDiffChange(spdTest.VOD);
                                FpgaCtrl.ReConfigControl(true);
                            }
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePMA_DC_GAIN))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.PMA_CONTROLS);
                                FpgaCtrl.RxDCgainUpdate(spdTest.DcGain);
                                FpgaCtrl.ReConfigControl(true);
                            }
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePMA_RX_EQUAL))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.PMA_CONTROLS);
                                FpgaCtrl.RxEqualitationUpdate(spdTest.RxEqual);
                                FpgaCtrl.ReConfigControl(true);
                            }
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePMA_PREEMPH_T0))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.PMA_CONTROLS);
                                FpgaCtrl.PreEmphT0Update((short)spdTest.PremphTap0);
                                FpgaCtrl.ReConfigControl(true);
                            }
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePMA_PREEMPH_T1))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.PMA_CONTROLS);
                                FpgaCtrl.PreEmphT1Update((short)spdTest.PremphTap1);
                                FpgaCtrl.ReConfigControl(true);
                            }
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePMA_PREEMPH_T2))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.PMA_CONTROLS);
                                FpgaCtrl.PreEmphT2Update((short)spdTest.PremphTap2);
                                FpgaCtrl.ReConfigControl(true);
                            }
                            if (spdTest.ParamChange((ushort)PARAM_CHANGE.eSER_DIVISOR))
                            {
                                FpgaCtrl.SelectChannel(i);
                                FpgaCtrl.SelectMode((int)MODE_SELECT.TX_DATA_RATE_DIV); // set the mode to DPC manual config
                                FpgaCtrl.ClockDivisorChange(spdTest.ClkDivisor);
                                FpgaCtrl.ReConfigControl(true);
                            }
                        }
                    }
                    // test pattern is set once for all channels
                    if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePRBS))
                    {
                        FpgaCtrl.PrbsRegister(spdTest.PRBS);
                        FpgaCtrl.ReConfigControl(true);
                    }
                }
                else
                {
                    // A level of 0 is replaced by 400 on the hardware; the test object keeps its
                    // 0.
                    this.LsTstCtrl.SetTestLevel(spdTest.Level != 0 ? spdTest.Level : 400);
                    if (spdTest.ParamChange((ushort)PARAM_CHANGE.ePRBS))
                    {
                        this.LsTstCtrl.PrbsRegister(spdTest.PRBS);
                    }
                }
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return ret;
        }

        #endregion

        #region Run timer functionality
        /// <summary>
        /// Resets the progress counters and arms the run timer to fire at once and then every waitT
        /// milliseconds.
        /// </summary>
        public void StartRunTimer(int waitT)
        {
            progressState = false;
            tickCount = 0;
            this.TestRunTimer.Change(0, waitT);
        }
        /// <summary>
        /// Disarms the timer but keeps it for reuse; a tick already running may still finish.
        /// </summary>
        public void StopRunTimer()
        {
            if (this.TestRunTimer != null)
                this.TestRunTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
        }
        /// <summary>
        /// Runs on a thread-pool thread each tick. It counts _TestDuration down to zero and, while
        /// running or programming, flips progressState every 70 ticks and repaints, which
        /// UpdateProgress marshals to the UI thread.
        /// </summary>
        private void TimerEventProcessor(Object stateInfo)
        {
            CHTO hto = (CHTO)stateInfo;

            // the timer will decrement the test time 
            if (hto._TestDuration != 0)
                hto._TestDuration--;

            // for progress bar we need to maintain this model
            if (hto.State == HSIT_STATUS.RUNNING || hto.State == HSIT_STATUS.PROGRAM_START || hto.State == HSIT_STATUS.PROGRAM_ERASE)
            {
                hto.tickCount++;
                if (hto.tickCount >= 70)
                {
                    hto.tickCount = 0;
                    hto.progressState = !hto.progressState;
                    hto.UpdateProgress(hto.progressState);
                }
            }
        }
        #endregion

        #region LvMenu item and status update functions
        private delegate void HtoProgress(bool runFlag);

        /// <summary>
        /// Repaints this tester's list-view row for the current State. Sub-item 1 shows the state,
        /// 2 the progress text and 4 an extra status, while 0 and 3 only get default colors.
        /// runFlag picks between the two blink texts. A selected tester also updates the status
        /// label. Calls from other threads are marshaled to the list view's thread, and exceptions
        /// are swallowed.
        /// </summary>
        public void UpdateProgress(bool runFlag)
        {
            try
            {
                if (_TesterLv.InvokeRequired)
                {
                    HtoProgress progressState = new HtoProgress(UpdateProgress);
                    _TesterLv.Invoke(progressState, new object[] { runFlag });
                }
                else
                {
                    if (_listVi != null)
                    {
                        int subItemIdx = 0;
                        HSIT_STATUS state = State;

                        // must change the background color on each subitem in this menu item before modifying the value//text
                        foreach (ListViewItem.ListViewSubItem subItem in _listVi.SubItems)
                        {
                            // Colors are reset for each sub-item before its case sets its own.
                            subItem.BackColor = status_color.BCKGRND_DEFAULT;
                            subItem.ForeColor = status_color.DEFAULT_COLOR;

                            // Sub-item positions are fixed: 0 name, 1 state, 2 progress, 3 id, 4
                            // extra status.
                            switch (subItemIdx++)
                            {
                                case 0:// name
                                    break;
                                case 1:// state 
                                    switch (state)
                                    {
                                        case HSIT_STATUS.RUNNING:
                                        case HSIT_STATUS.PROGRAM_START:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = subItem.Text = runFlag ? "Wait" : "    ";
                                            if (_isSelected)
                                                _statusTxtBox.Text = this.Identifier +
                                                            (state == HSIT_STATUS.PROGRAM_START ? " Programming" :
                                                            " Testing");
                                            break;
                                        case HSIT_STATUS.COMPLETE_FAIL:
                                        case HSIT_STATUS.PROGRAM_FAIL:
                                            subItem.ForeColor = status_color.FAIL_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_FAIL;
                                            subItem.Text = "Fail";
                                            if (_isSelected)
                                                _statusTxtBox.Text = this.Identifier + " Fail";
                                            break;
                                        case HSIT_STATUS.COMPLETE_PASS:
                                            subItem.ForeColor = status_color.PASS_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_PASS;
                                            subItem.Text = "Pass";
                                            if (_isSelected)
                                                _statusTxtBox.Text = this.Identifier + " Pass";
                                            break;
                                        case HSIT_STATUS.COMPLETE:
                                        case HSIT_STATUS.PROGRAM_COMPLETE:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = "Complete";
                                            break;
                                        case HSIT_STATUS.ABORT:
                                        case HSIT_STATUS.STOP:
                                            subItem.Text = state == HSIT_STATUS.ABORT ?
                                                            "Abort" : "Stop";
                                            if (_isSelected)
                                                _statusTxtBox.Text = this.Identifier
                                                    + (Continuous ? " Stop" : " Abort");
                                            subItem.BackColor = status_color.WARN_COLOR;
                                            break;
                                        case HSIT_STATUS.INVALID:
                                            subItem.BackColor = status_color.WARN_COLOR;
                                            subItem.Text = StatusMsg;
                                            break;
                                        default:
                                            subItem.Text = "-";
                                            if (_isSelected)
                                                _statusTxtBox.Text = this.Identifier + " Idle";
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            break;
                                    }
                                    break;
                                case 2:// progress 
                                    switch (state)
                                    {
                                        case HSIT_STATUS.START:
                                        case HSIT_STATUS.COMPLETE:
                                        case HSIT_STATUS.COMPLETE_PASS:
                                        case HSIT_STATUS.COMPLETE_FAIL:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = "Wait On Start";
                                            break;
                                        case HSIT_STATUS.RUNNING:
                                            subItem.Text = "Running";
                                            break;
                                        case HSIT_STATUS.STOP:
                                        case HSIT_STATUS.ABORT:
                                            subItem.BackColor = status_color.WARN_COLOR;
                                            subItem.Text = state == HSIT_STATUS.ABORT ?
                                                            "Abort" : "Stop";
                                            break;
                                        case HSIT_STATUS.READY:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = "Ready";
                                            break;
                                        case HSIT_STATUS.IDLE:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = "Idle";
                                            break;
                                        case HSIT_STATUS.PROGRAM_ERASE:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.Text = "Erasing CFG...";
                                            break;
                                        case HSIT_STATUS.PROGRAM_START:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.Text = "Programming...";
                                            break;
                                        default:
                                            subItem.Text = "-";
                                            break;
                                    }
                                    break;
                                case 3:// id 
                                    break;
                                case 4:// Other : timer, technology..
                                    switch (state)
                                    {
                                        case HSIT_STATUS.RUNNING: // updates when starting
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = runFlag ? "Testing.." : "... ";
                                            break;
                                        case HSIT_STATUS.PROGRAM_ERASE:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = subItem.Text = runFlag ?
                                                        "Erasing CFG..." : "... ";
                                            break;
                                        case HSIT_STATUS.PROGRAM_START:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = subItem.Text = runFlag ?
                                                        "Programming..." : "... ";
                                            break;
                                        case HSIT_STATUS.COMPLETE:
                                        case HSIT_STATUS.COMPLETE_PASS:
                                        case HSIT_STATUS.COMPLETE_FAIL:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = "Complete";
                                            break;
                                        case HSIT_STATUS.STOP:
                                        case HSIT_STATUS.ABORT:
                                            subItem.BackColor = status_color.WARN_COLOR;
                                            subItem.Text = state == HSIT_STATUS.STOP ? "Stop" : "Abort";
                                            break;
                                        case HSIT_STATUS.IDLE:
                                            subItem.ForeColor = status_color.IDLE_COLOR;
                                            subItem.BackColor = status_color.BCKGRND_IDLE;
                                            subItem.Text = "Idle";
                                            break;
                                        default:
                                            subItem.Text = "-";
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // Only the first five sub-items are touched.
                            if (subItemIdx == 5)
                            {
                                break;
                            }
                        }//end foreach item in subitems
                        // set the start button to start if spdTests are not loaded.
                        if (!runFlag && _spdTest.Count == 0)
                            _StartStopMenuItem.Text = "Start";
                    }// end if _listVi != null
                    // Pumps events so the repaint shows while the caller keeps looping.
                    Application.DoEvents();
                }//end tester_lv invoke !!
            }
            catch 
            {
            }
        }

        /// <summary>
        /// State becomes COMPLETE_PASS unless any DC or speed test has a false passFlag, in which
        /// case it becomes COMPLETE_FAIL; Pass follows the final state.
        /// </summary>
        public void UpdateTestResult()
        {
            State = HSIT_STATUS.COMPLETE_PASS;

            foreach (DC_TEST test in _dcTest)
            {
                State = test.passFlag == false ? HSIT_STATUS.COMPLETE_FAIL : State;
            }

            foreach (SPD_TEST test in _spdTest)
            {
                State = test.passFlag == false ? HSIT_STATUS.COMPLETE_FAIL : State;
            }

            UpdateProgress(false);
            _completeTestPass = State == HSIT_STATUS.COMPLETE_PASS ? true: false;
        }
        #endregion

        #region logging interface and results and cfg wndow updating

        /// <summary>
        /// Logs only when logging is on. It waits, pumping UI events, until the shared logger's
        /// Lock flag is clear, holds it while writing, then asks the logger to flush. The config
        /// form is refreshed in either case.
        /// </summary>
        public void LogResult()
        {
            if (_logResults)
            {
                TestRunTag testData;
                testData = new TestRunTag();

                testData.UUTtype = CSaverROMCtrl.Technology;
                testData.technologyName = TechnologyName;
                testData.guid = _guidStr;
                testData.pass = _completeTestPass;
                testData.serialNum = SerialNumber;
                testData.startT = StartTime;
                testData.stopT = _StopTime;
                testData.testerId = Identifier;
                // An abort is recorded from State at the moment of logging, so a STOP is logged as
                // not aborted.
                testData.abort = State == HSIT_STATUS.ABORT ? true : false;

                // is logger free !!  
                while (Ita.theLogger.Lock)
                    Application.DoEvents();

                //lock it down .
                Ita.theLogger.Lock = true;
                // The test lists are passed by reference to the shared logger.
                Ita.LogTestResults(testData, ref _dcTest, ref _spdTest);
                // return key 
                Ita.theLogger.Lock = false;

                //let theLogger write to disk when it can !!
                Ita.theLogger.FlushLog();
            }

            this.UpdateConfigStatus();
        }

        /// <summary>
        /// The continuity display is refreshed every time; error counts only for the kinds
        /// configured.
        /// </summary>
        public void UpdateConfigStatus()
        {
            if (frmConfiguration != null)
            {
                // always update the directional continuity select box
                frmConfiguration.UpdateContinuityPF();
                if (TestLoaded(false)) // LS
                {
                    frmConfiguration.UpdateChannelErrCnts(false);
                }
                if (TestLoaded(true))  // HS
                {
                    frmConfiguration.UpdateChannelErrCnts(true);
                }
            }
        }

        #endregion

        #region Configuration upadte: Only for the Version 2 (2.0) HDMI controller
        private delegate void LoadRpdAsync(String config, CHTO teseterOBJ);

        /// <summary>
        /// Programming runs on a worker while this loop pumps UI events. The worker moves State
        /// through PROGRAM_ERASE and PROGRAM_START to PROGRAM_COMPLETE on success, or PROGRAM_FAIL on failure.
        /// Packets are filtered throughout, and only PROGRAM_COMPLETE counts as success.
        /// </summary>
        public bool LoadUpdateRPD(String configFile)
        {
            // Starts as PROGRAM_ERASE so the wait loop runs at least once.
            HSIT_STATUS ItaState = HSIT_STATUS.PROGRAM_ERASE;
            bool trace = DoTrace;
            DoTrace = false;
            LoadRpdAsync asyncTask = new LoadRpdAsync(ProgramRpdAsync);
            State = HSIT_STATUS.PROGRAM_ERASE;
            UpdateProgress(true);
            // Packets are filtered while programming, so the parser cannot overwrite the
            // programming states.
            FilterResponse = true;
            asyncTask.BeginInvoke(configFile, this, null, null);
            progressState = false;

            // The run timer provides the progress blink during programming.
            StartRunTimer(1); // 1MS

            // ItaState starts as PROGRAM_ERASE so the loop runs at least once.
            while (ItaState == HSIT_STATUS.PROGRAM_START || ItaState == HSIT_STATUS.PROGRAM_ERASE)
            {
                ItaState = State;

                if (ItaState == HSIT_STATUS.ABORT || ItaState == HSIT_STATUS.STOP ||
                        ItaState == HSIT_STATUS.PROGRAM_COMPLETE || ItaState == HSIT_STATUS.PROGRAM_FAIL)
                {
                    break;
                }
                Application.DoEvents();
            }
            FilterResponse = false;
            StopRunTimer();
            UpdateProgress(false);
            DoTrace = trace;
            // Any exit other than PROGRAM_COMPLETE, such as abort, stop or failure, counts as
            // failure.
            return ItaState == HSIT_STATUS.PROGRAM_COMPLETE;
        }

        /// <summary>
        /// Worker side of LoadUpdateRPD. It erases the ROM configuration and then parses and
        /// programs the .rpd file, setting State at each step; a failed step ends in PROGRAM_FAIL.
        /// </summary>
        private void ProgramRpdAsync(String configFile, CHTO teseterOBJ)
        {
            CParser rpdParser = new CParser(teseterOBJ);
            if (rpdParser != null)
            {
                teseterOBJ.State = HSIT_STATUS.PROGRAM_ERASE;
                if(teseterOBJ.FpgaCtrl.ClearROMConfiguration())
                {
                    teseterOBJ.State = HSIT_STATUS.PROGRAM_START;
                    if (rpdParser.ParseRPD(configFile))
                        teseterOBJ.State = HSIT_STATUS.PROGRAM_COMPLETE; // success
                    else
                        teseterOBJ.State = HSIT_STATUS.PROGRAM_FAIL;
                }
                else
                    teseterOBJ.State = HSIT_STATUS.PROGRAM_FAIL;
            }
            else
                teseterOBJ.State = HSIT_STATUS.PROGRAM_FAIL;
        }

        /// <summary>
        /// With no config loaded, _ConfigFile is null and the result is false.
        /// </summary>
        public bool ReloadTestConfig()
        {
            return ParseConfig(_ConfigFile);
        }

        /// <summary>
        /// Parses the config with packets filtered and tracing off. On success it remembers the
        /// file and, when tests were loaded, pushes each speed test's settings to the hardware,
        /// then checks the connector type. The result is true only when the parse succeeded and the
        /// connector matches. On failure the remembered file is cleared.
        /// </summary>
        public bool ParseConfig(String configFile)
        {
            CParser rpdParser = new CParser(this);
            // Cleared first, so any early exit reports the config as not valid.
            _validParse = false;
            if (rpdParser != null)
            {
                bool trace = DoTrace;
                DoTrace = false;
                FilterResponse = true;
                if (configFile != null)
                    _validParse = rpdParser.ParseConfig(configFile);
                else
                    _validParse = false;
                if (_validParse)
                    _ConfigFile = configFile;
                else
                    _ConfigFile = null;

                DoTrace = trace;
                // The loaded flag comes from the parser even when the parse failed.
                _bConfigTestLoaded = rpdParser.TestLoaded;

                // Speed settings are written while packets are still filtered.
                if (_validParse && _bConfigTestLoaded)
                {
                    // config created now set the SpdTest params
                    foreach (SPD_TEST test in _spdTest)
                    {
                        LoadSpdTestCfg(test);
                    }
                }

                FilterResponse = false;
                if (_validParse)
                {
                    // A parse that succeeds with a mismatched connector still returns false.
                    UpdateIdentifiers(rpdParser.ConnType);
                    _validParse = _csavrValid;
                }
            }
            return _validParse;
        }
        #endregion
    }
}
