using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using ZalleNo;

namespace HTO {
	/// <summary>
	/// Register addressing state is kept per instance and every helper overwrites _blkNum and
	/// _regOffset. A display method that labels its row from them must therefore run right after
	/// the read it shows, with no other register access in between.
	/// </summary>
	public class FrmLsTstReg : System.Windows.Forms.Form {

        /// <summary>
        /// Width of each channel row in _wiperChMvTbl, so the table holds wiper positions 0..254.
        /// </summary>
        private const int MAX_TABLE_RANGE = 255;
        /// <summary>
        /// Upper bound of the position scan in FindRdacValue and of the position counter in
        /// CalculateTableValues.
        /// </summary>
        private const int MAX_RDAC_VAL = 255;
        /// <summary>
        /// FindRdacValue uses this as a window in millivolts: an entry at most this far below the
        /// target triggers a comparison with its neighbour.
        /// </summary>
        private const int MIN_RDAC_VAL = 6;
        private const int MIN_RANGE_EDGE = 240;
        private const int MAX_RANGE_INTERCEPT = 770;
        private const uint ARRAY_BOUNDS_ERR = 0x08013158;
        /// <summary>
        /// Passed to WaitDone to say which wiper handshake is being awaited. WiperWrite and
        /// SetTestLevel pass WRITE, and WiperRead passes READ.
        /// </summary>
        private const bool WRITE = true;
        private const bool READ  = false;

        /// <summary>
        /// Default wiper positions for the five calibration levels when the configuration is not
        /// calibrated. Each 100 mV step is 35 positions lower, so a higher output level needs a
        /// smaller position, which is why every row of the mV table descends.
        /// </summary>
        private const ushort DEFAULT_RDAC_100MV = 224;
        private const ushort DEFAULT_RDAC_200MV = 189;
        private const ushort DEFAULT_RDAC_300MV = 154;
        private const ushort DEFAULT_RDAC_400MV = 119;
        private const ushort DEFAULT_RDAC_500MV = 84;

        /// <summary>
        /// Highest level index in the second dimension of _wiperChRdacCal, giving five levels 0..4
        /// that line up with _RefCalMvTbl.
        /// </summary>
        private const int MAX_CH_CAL_INDEX = 4;
        private const ushort TROM_PAGE_SIZE = 8;
        private const ushort TROM_BASE_CAL_PAGE = 0x80;

        /// <summary>
        /// Block holding the duration register (offset 0), the running timer (2), the start
        /// register (4) and status registers 1 to 5 (offsets 6 to 14).
        /// </summary>
        private const byte LSTST_BASE_BLK_NUM = 10;
        /// <summary>
        /// Wiper block. Offset 0 is the control register that takes WIPER_WR or WIPER_RD, offsets 2
        /// to 8 hold one channel pair each, and offset 10 is pair 0-1's 100 mV calibration
        /// register.
        /// </summary>
        private const byte LSTST_WIPER_BLK_NUM = 15;
        private const byte TIMER_DURATION_REG = 0;
        private const byte TIMER_REG          = 2;
        /// <summary>
        /// Start register: the low byte is the channel mask that starts or stops channels and the
        /// high byte is the data rate, as read by UpdateDataRateView and kept by ClearContinuos.
        /// </summary>
        private const byte LSTST_START_REG = 4;
        /// <summary>
        /// This block also holds status registers 6 to 8 at offsets 0 to 4, the continuity time at
        /// offset 6, and the lock register at offset 10.
        /// </summary>
        private const byte LSTST_CONTINUITY_BLK_NUM = 11;
        private const byte LSTST_CONT_TIME_REG  = 6;

        private const byte LSPEED_PRBS_BLK_NUM = 19;
        private const byte LSPEED_CTRL_PRBS_REG = 0;

        private const byte WIPER_BASE_REG = 0;
        private const byte WIPER_BASE_CAL_REG = 10;

        /// <summary>
        /// SERDES and header lock bits share block 11 offset 10: SerdesLockReg takes the low byte
        /// and HeaderLockReg the high byte.
        /// </summary>
        private const byte SERDES_LOCK_BLK_NUM  = 11;
        private const byte SERDES_LOCK_REG = 10;
        private const byte HEADER_LOCK_BLK_NUM  = 11;
        private const byte HEADER_LOCK_LSREG = 10;

        /// <summary>
        /// Continuity time that SetContinuityReg writes when it is given 0.
        /// </summary>
        private const uint LSTST_CONT_DEFAULT_TIME = 300;

        /// <summary>
        /// Command words for the wiper control register. WIPER_WR commits the pair registers and
        /// WIPER_RD reads positions back into them; WaitDone then waits for completion.
        /// </summary>
        private const uint WIPER_WR = 0x0012;
        private const uint WIPER_RD = 0x0001;

        #region FormControlComponents

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Channel mask typed in hex. Its handler caps it at 7 and stores it in _testChannels.
		/// </summary>
		private System.Windows.Forms.TextBox LS_TestSel;
		private System.Windows.Forms.Button btn_LSstart;
		private System.Windows.Forms.GroupBox grpBoxStat8;
		private System.Windows.Forms.ListView listStat8Reg;
		private System.Windows.Forms.ColumnHeader SpdStat8_Blk;
        private System.Windows.Forms.ColumnHeader SpdStat8_Offset;
        private System.Windows.Forms.ColumnHeader SpdStat8_Status;
        private System.Windows.Forms.ColumnHeader SpdStat8_ErrCnt;
        private System.Windows.Forms.Button btnRefresh;

        private System.Windows.Forms.GroupBox grpBoxStat4;
        private System.Windows.Forms.ListView listStat4Reg;
        private System.Windows.Forms.ColumnHeader SpdStat4_Blk;
        private ColumnHeader SpdStat4_Offset;
        private ColumnHeader SPdStat4_Status;
        private ColumnHeader SpsStat4_ErrCnt;
        private GroupBox groupTimer;
        private ListView listTimerReg;
        private ColumnHeader Blk_field;
        private ColumnHeader Offset_field;
        private ColumnHeader LS_Test_Timer;
        private GroupBox grpBoxStat7;
        private ListView listStat7Reg;
        private ColumnHeader SpdStat7_Blk;
        private ColumnHeader SpdStat7_Offset;
        private ColumnHeader SpdStat7_Status;
        private ColumnHeader SpdStat7_ErrCnt;
        private GroupBox grpBoxStat3;
        private ListView listStat3Reg;
        private ColumnHeader SpdStat3_Blk;
        private ColumnHeader SpdStat3_Offset;
        private ColumnHeader SpdStat3_Status;
        private ColumnHeader SpdStat3_ErrCnt;
        private GroupBox grpBoxStat2;
        private ListView listStat2Reg;
        private ColumnHeader spdStat2_Blk;
        private ColumnHeader spdStat2_Offset;
        private ColumnHeader spdStat2_Status;
        private ColumnHeader SpdStat2_ErrCnt;
        private GroupBox grpBoxStat6;
        private ListView listStat6Reg;
        private ColumnHeader SpdStat6_Blk;
        private ColumnHeader SpdStat6_Offset;
        private ColumnHeader SpdStat6_Status;
        private ColumnHeader SpdStat6__ErrCnt;
        private GroupBox grpBoxStat1;
        private ListView listStat1Reg;
        private ColumnHeader spdStat1_Blk;
        private ColumnHeader spdStat1_Offset;
        private ColumnHeader spdStat1_Status;
        private ColumnHeader spdStat1_ErrCnt;
        private GroupBox grpBoxStat5;
        private ListView listStat5Reg;
        private ColumnHeader SpdStat5_Blk;
        private ColumnHeader SpdStat5_Offset;
        private ColumnHeader SpdStat5_Status;
        private ColumnHeader SpdStat5_ErrCnt;
        private GroupBox groupBox3;
        /// <summary>
        /// Duration in decimal. Its handler clamps it to the tester maximum, and DurationWrt and
        /// StartRun parse it again when it is used.
        /// </summary>
        private TextBox txtDurationReg;
        private ListView listDurationReg;
        private ColumnHeader tmrBlk_field;
        private ColumnHeader tmrOffset_field;
        private ColumnHeader tmrCM_field;
        private ColumnHeader tmrDuration_field;
        private Label label2;
        private TextBox LS_dataRate;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox10;
        private Label label7;
        private TextBox Wpr7_Value;
        private GroupBox groupBox11;
        private Label label8;
        private TextBox Wpr6_Value;
        private GroupBox groupBox12;
        private Label label9;
        private TextBox Wpr5_Value;
        private GroupBox groupBox13;
        private Label label10;
        private TextBox Wpr4_Value;
        private GroupBox groupBox9;
        private Label label6;
        private TextBox Wpr3_Value;
        private GroupBox groupBox8;
        private Label label5;
        private TextBox Wpr2_Value;
        private GroupBox groupBox7;
        private Label label4;
        private TextBox Wpr1_Value;
        private Label label3;
        private TextBox Wpr0_Value;
        private Button btnWiperSet;
        private Button btnWiperReset;
        private Button btnWiperCal;
        private Button btn_LsIdentify;
        private GroupBox groupBox24;
        private Button btnRdDn;
        private Button btnWrDn;
        private Label label12;
        private Label label11;
        private GroupBox grpBox;
        private RadioButton selAll;
        private RadioButton selIndivual;
        private Label label13;
        private TextBox setAllVal;
        private GroupBox groupBox14;
        private Label label14;
        private FontDialog fontDialog1;
        private CheckBox chck_LsCont;
        private Button btn_ParamSet;
        private CheckBox chk_lsContinuity;
        private TextBox serdesLckBits;
        private Label label15;
        private TextBox headerLckBits;
        private Label label16;
        private GroupBox groupBox2;
        private ListView listContTimerReg;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private GroupBox groupBox4;
        /// <summary>
        /// Channel number 0..7 for an individual wiper update. Its Maximum of 7 is set in
        /// InitializeComponent.
        /// </summary>
        private NumericUpDown wiperChanSet;

        #endregion

        /// <summary>
        /// The enum values are the millivolt levels themselves. SetWiperCalAddress switches on them
        /// to pick a calibration register.
        /// </summary>
        public enum CAL_MV_LEVEL {
            OUT_100_MV = 100,
            OUT_200_MV = 200,
            OUT_300_MV = 300,
            OUT_400_MV = 400,
            OUT_500_MV = 500,
        }

        /// <summary>
        /// Row is the channel, column is the calibration level 0..4 (100 to 500 mV), and the value
        /// is the wiper position giving that level. The whole array reference may be replaced by
        /// the calibration dialog's table, by StoreRdacCalPoints, or by the shared form's table.
        /// </summary>
        private ushort[,] _wiperChRdacCal = new ushort[8, 5]; 
        /// <summary>
        /// Millivolt value of each column of _wiperChRdacCal. CalculateTableValues uses adjacent
        /// pairs as the endpoints of each line segment.
        /// </summary>
        private double[] _RefCalMvTbl = new double[] { 100, 200, 300, 400, 500 };

        /// <summary>
        /// Row is the channel, column is the wiper position, and the value is the output in mV.
        /// CalculateTableValues keeps each row strictly descending over positions 0..253, and
        /// position 254 stays 0.
        /// </summary>
        private ushort[,] _wiperChMvTbl = new ushort[8, MAX_TABLE_RANGE]; 
        /// <summary>
        /// Button that opened the form. View disables it and Dispose re-enables it.
        /// </summary>
        private Button _btnView = null;

        /// <summary>
        /// Tester that every register access, state change and message box goes through.
        /// </summary>
        public CHTO _hto = null;
		private uint[] _RespPacket = new uint[8];

		/// <summary>
		/// Number of channel rows that the table builders fill and the status views refresh.
		/// </summary>
		private int _maxChs = 0;
        /// <summary>
        /// Offset of the register that the next Read or Write addresses. Every helper sets it
        /// together with _blkNum.
        /// </summary>
        private byte _regOffset = 0;
        /// <summary>
        /// Block of the register that the next Read or Write addresses.
        /// </summary>
        private byte _blkNum = LSTST_BASE_BLK_NUM;
        /// <summary>
        /// Cleared around a programmatic rewrite of the duration box, so txtDurationReg_TextChanged
        /// returns at once instead of reprocessing its own change.
        /// </summary>
        private bool _doEvent = true;
        /// <summary>
        /// True from the Start click until StartRun finishes. A second click during a run flips it
        /// to false and sets STOP or ABORT.
        /// </summary>
        private bool _startBtnState = false;
        /// <summary>
        /// Continuous flag that StartTest and DurationWrt put into bit 15 of the duration register.
        /// </summary>
        private bool _cBit          = false;
        /// <summary>
        /// Continuity mode. It selects the continuity time register in the duration views, makes
        /// StartTest send only bit 15, and makes StartRun force continuous mode and skip
        /// per-channel status checks.
        /// </summary>
        private bool _continuityTest = false;

        /// <summary>
        /// Duration as typed into the duration box. StartTest writes its low 15 bits.
        /// </summary>
        private ushort _testDuration = 0;
        private ushort _testChannels = 0;
        private ushort _dataRate = 0;

        /// <summary>
        /// Last level given to TestAmplitude. It is kept even if the wiper writes fail.
        /// </summary>
        private int _amplitude = 0;

        /// <summary>
        /// Pattern names exposed read-only through PrbsItems.
        /// </summary>
        private string[] _PrbsItems = { "7", "23", "10101010...", "11001100...", "11110000...", 
                                        "CJPAT", "JTPAT" };

        /// <summary>
        /// Title passed with every warning to DisplayUserRsrcMsgBox. It reads "UNDEF" until
        /// UpdateIdentifier runs.
        /// </summary>
        private string _testerId = null;

        private System.ComponentModel.IContainer components = null;

        #region FormConstructorMethods

        /// <summary>
        /// When createCalTable is false, the tables come from _hto.LsTstCtrl if that is a
        /// different, non-null form; otherwise the form keeps its own zeroed arrays. A shared
        /// form's tables are then the same array objects, not copies.
        /// </summary>
        public FrmLsTstReg(CHTO theHto, bool createCalTable) : base() {
            // Controls must exist before the table build, because the calibrated path ends in
            // WiperWrite, which colours the WrDn and RdDn buttons.
            InitializeComponent();

            _testerId = "UNDEF";
            this.Text = "LSpeed Control";

            _hto = theHto;
            // A tester that reports 0 low-speed channels is treated as having 8, matching the
            // 8-row tables.
            _maxChs = theHto.MaxLSpdChans;
            if (_maxChs == 0)
                _maxChs = 8;

            // A calibrated configuration reads the points from ROM and also writes and commits the
            // pair registers, so constructing with true touches the hardware. The uncalibrated
            // path only fills the tables.
            if(createCalTable) {
                CreateWiperRdacCalibTable(_hto.Ita.Config.Calibrated);
             }
             else {
                _wiperChRdacCal = (this != _hto.LsTstCtrl && _hto.LsTstCtrl != null) ? 
                    _wiperChRdacCal = _hto.LsTstCtrl.WiperRdacTable : _wiperChRdacCal = WiperRdacTable;
                    _wiperChMvTbl = (this != _hto.LsTstCtrl && _hto.LsTstCtrl != null) ? 
                            _wiperChMvTbl = _hto.LsTstCtrl.WiperMvTable : _wiperChMvTbl = WiperMvTable;
             }
        }

        /// <summary>
        /// From here on, message box titles and the form caption use the tester's identifier.
        /// </summary>
        public void UpdateIdentifier() {
            _testerId = _hto.Identifier;
            this.Text = _testerId + " LSpeed Control";
        }

		/// <summary>
		/// Returns the tester to idle in a fixed order: duration to 0, channel start register to 0,
		/// then continuity time to 0. Each step runs only if the previous write succeeded, and
		/// _continuityTest is cleared only after all three.
		/// </summary>
		public bool SetIdle() {
            bool response = false;

            _blkNum = LSTST_BASE_BLK_NUM;
            _regOffset = TIMER_DURATION_REG;
            // Write reports failure by returning false rather than throwing, so the assignment
            // inside the condition both records and tests the result.
            if(response = Write((uint)0x00)) {
                _regOffset = LSTST_START_REG;
                if(response = Write((uint)0x00)) {
                    response = ClearContinuity();
                    // Continuity mode is dropped even if clearing the continuity time failed; the
                    // return value still carries that failure.
                    _continuityTest = false;
                }
            }
            return response;
        }

        /// <summary>
        /// A lock time of 0 selects LSTST_CONT_DEFAULT_TIME (300). Continuity mode is set only when
        /// the write succeeds.
        /// </summary>
        public bool SetContinuityReg(ushort lockTime) {
            bool response = false;

            uint contTime = 0;
            _blkNum = LSTST_CONTINUITY_BLK_NUM;
            _regOffset = LSTST_CONT_TIME_REG;
            contTime = (lockTime != 0) ? lockTime : LSTST_CONT_DEFAULT_TIME;

            if(response = Write(contTime))
                _continuityTest = true;
            
            return response;
        }

        /// <summary>
        /// Runs the calibration dialog with tracing off. If the user accepts and the table rebuild
        /// succeeds, the calibrated flag is saved in the configuration. A secondary form then takes
        /// the shared form's tables again. If an exception is thrown, tracing is not restored.
        /// </summary>
        public void DoCalibration() {
            // Tracing is switched off so the many register accesses of the table rebuild and the
            // dialog are not logged.
            bool savedTraceState = _hto.DoTrace;
            _hto.DoTrace = false;
            try {
                    bool isCal = _hto.Ita.Config.Calibrated;
                    // Rebuilds both tables from the current calibration state before the dialog is
                    // shown.
                    CreateWiperRdacCalibTable(isCal);
                    FrmCalib calDlg = new FrmCalib(this);
                    ushort[,] localCalTbl;
                    
                    calDlg.ShowDialog();
                    // When the dialog makes no update, the tables stay as just rebuilt and the
                    // configuration is untouched.
                    if(calDlg.CalUpdate) {
                        localCalTbl = calDlg.TheTable;     
                        // The form now holds the dialog's array itself, so later changes through
                        // either reference affect both.
                        _wiperChRdacCal = localCalTbl;
                        // If the rebuild fails, the calibrated flag is neither set nor saved, and
                        // the form keeps the dialog's table.
                        if (CalculateTableValues()) {
                              _hto.Ita.Config.Calibrated = isCal = true;
                              _hto.Ita.SaveCfgSettings();

                            if (this != _hto.LsTstCtrl) {
                                _wiperChRdacCal = 
                                   _hto.LsTstCtrl.WiperRdacTable;
                                _wiperChMvTbl = 
                                   _hto.LsTstCtrl.WiperMvTable;
                            }
                        }
                    } 
                _hto.DoTrace = savedTraceState;
            }catch(Exception ex) {
                this.SystemError(ex);
            }
        }

        /// <summary>
        /// Fills the five calibration points per channel with fixed defaults when uncalibrated, or
        /// reads them from ROM and loads them into the wiper calibration registers, then rebuilds
        /// the mV table. Only _maxChs rows are filled; the array itself always has 8 rows.
        /// </summary>
        public bool CreateWiperRdacCalibTable(bool isCal) {
            bool response = true;

            if(!isCal) {
                ushort rdacVal = 0;
                // Rows from _maxChs up to 7 keep whatever they held before.
                for (int ch = 0; ch < _maxChs; ch++) {
                    for(int level = 0; level <= MAX_CH_CAL_INDEX; level++) {
                        // level only runs 0..4, so every case sets rdacVal before the store below.
                        switch(level) {
                            case 0: {
                                rdacVal = DEFAULT_RDAC_100MV;
                                break;
                            }
                            case 1: {
                                rdacVal = DEFAULT_RDAC_200MV;
                                break;
                            }
                            case 2 : {
                                rdacVal = DEFAULT_RDAC_300MV;
                                break;
                            }
                            case 3 : {
                                rdacVal = DEFAULT_RDAC_400MV;
                                break;
                            }
                            case 4 : {
                                rdacVal = DEFAULT_RDAC_500MV;
                                break;
                            }
                        }
                       _wiperChRdacCal[ch, level] = rdacVal;
                    }
                }
            }else {
                // The ROM path replaces the points and also writes the four pair registers before
                // committing them.
                FillWiperChRdacCal();
             }
            // Both branches end by rebuilding the mV table, and that result is the method's
            // result.
            response = CalculateTableValues();
            return response;
        }

	    /// <summary>
	    /// The opening button stays disabled while the view is open, which prevents a second
	    /// instance.
	    /// </summary>
	    public void View(bool open, Button btnView) {
            // Kept so that Dispose can re-enable the button when the form closes.
            _btnView = btnView;
            _btnView.Enabled = open ? false : true;
            if (open) {
               // Opening the view reads every displayed register once, so the form starts with
               // current values.
               RefreshView();
            }
        }

        /// <summary>
        /// Both the duration and continuity views are drawn by switching _continuityTest
        /// temporarily; the caller's mode is restored afterwards.
        /// </summary>
        private void RefreshDurationViews() {
            bool savedCont = _continuityTest;

            _continuityTest = false;
            this.UpdateDurationRegView();
            _continuityTest = true;
            this.UpdateDurationRegView();
            _continuityTest = savedCont;
        }

        #endregion

        #region FormPublicProperties

        /// <summary>
        /// Setting this changes only the mode flag. It writes no register and leaves the Continuity
        /// check box as it is.
        /// </summary>
        public bool Continuity {
            get {
                return _continuityTest;
            }
            set {
                _continuityTest = value;
            }
        }

        public string[] PrbsItems {
            get {
                return _PrbsItems;
            }
        }

        public string ConnTypeName {
            get {
                return _hto.ConnTypeName;
            }
        }

        public ushort VPLabel {
            get {
                return _hto.VPLabel;
            }
        }


        /// <summary>
        /// The setter writes all four wiper pairs and commits them at once through SetTestLevel.
        /// </summary>
        public int TestAmplitude {
            get {
                return _amplitude;
            }
            set {
               _amplitude = value;
               SetTestLevel(value);
            }
        }

        /// <summary>
        /// Returns 0 both for a failed read and for an index out of range, so a genuine zero status
        /// cannot be told apart from an error.
        /// </summary>
        public ushort SpdStatus(int id) {
            uint response = 0;
            bool success = false;

            if(GetStatIdAddress(id)) {
                success = Read(out response);
            }
            // Only the low 16 bits of the register are returned.
            return success ? (ushort)response : (ushort)0;
        }

        /// <summary>
        /// Stored only; StartTest is what writes it to the duration register.
        /// </summary>
        public ushort Duration {
            get {
                return _testDuration;
            }
            set {
               _testDuration = value;
            }
        }

        /// <summary>
        /// Bit n of the mask selects channel n. StartTest writes the mask to the start register.
        /// </summary>
        public ushort Channels {
            get {
                return _testChannels;
            }
            set {
               _testChannels = value;
            }
        }

        /// <summary>
        /// Set from the rate box, parsed as hex.
        /// </summary>
        public ushort DataRate {
            get {
                return _dataRate;
            }
            set {
               _dataRate = value;
            }
        }

        /// <summary>
        /// Same flag that the Continuous check box sets. StartRun forces it true for continuity
        /// tests.
        /// </summary>
        public bool Continuous {
            get {
                return _cBit;
            }
            set {
               _cBit = value;
            }
        }

        /// <summary>
        /// Returns the live array, not a copy, so a secondary form that takes it shares every later
        /// change.
        /// </summary>
        public ushort[,] WiperRdacTable {
            get {
                return _wiperChRdacCal;
            }
        }

        /// <summary>
        /// Also the live array, so forms constructed with createCalTable false look up positions in
        /// this same table.
        /// </summary>
        public ushort[,] WiperMvTable {
            get {
                return _wiperChMvTbl;
            }
        }
        #endregion

        #region FormPublicMethods

        /// <summary>
        /// Only the low byte of the PRBS control register is replaced; the high byte read from the
        /// device is kept.
        /// </summary>
        public bool PrbsRegister(uint prbs) {
            bool response = false;
            uint regVal = 0;
            
            _blkNum = LSPEED_PRBS_BLK_NUM;
            _regOffset = LSPEED_CTRL_PRBS_REG;
            if (response = Read(out regVal)) {
                // Example: a register value of 0x1234 and prbs 0x0107 give 0x1207, since only the
                // low byte of prbs is used.
                regVal &= 0xFF00;
                regVal |= (prbs = prbs & 0x00FF);
                response = Write(regVal);
            }
            return response;
        }

        /// <summary>
        /// Starting writes the duration first and then the channel mask; the mask write is what
        /// starts the channels. Stopping writes only a zero mask and leaves the duration register
        /// as it was.
        /// </summary>
        public bool StartTest(bool bStart) {
            bool response = false;
            // Zero when stopping, which ChannelStart turns into the INVALID state.
            ushort chSel = bStart ? _testChannels : (ushort)0;
            // In continuity mode the duration count is 0 and only bit 15 is set, so the timer
            // length comes from the continuity time register.
            uint duration = (uint)(!_continuityTest ? _testDuration : 0);
            if (bStart) {
               // Bit 15 of the duration register is the continuous flag; bits 0..14 carry the
               // count, so durations at or above 0x8000 lose their top bit.
               if (_cBit || _continuityTest)
                  duration |= 0x8000;
               else
                  duration &= 0x7FFF;

               // start timer
               _blkNum = LSTST_BASE_BLK_NUM;
               _regOffset = TIMER_DURATION_REG;
               // A failed duration write warns and returns without touching the start register, so
               // no channel starts.
               if (response = Write(duration)) {
                   // The mask write goes last, so the duration is already in place when the
                   // channels start.
                   response = ChannelStart(_testChannels);
               } else {
                   _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_DURATION_WRT_FAIL");                
                   return response;
               }
            } else {
               // Stopping writes a zero mask to the same start register.
               response = ChannelStart(chSel);
            }
            return response;
        }

        /// <summary>
        /// A zero mask sets the state to INVALID and a non-zero mask to RUNNING. A failed write
        /// sets COMPLETE_FAIL and shows a warning.
        /// </summary>
        private bool ChannelStart(ushort chanSel) {
           bool response = false;
           try {

              _blkNum = LSTST_BASE_BLK_NUM;
              _regOffset = LSTST_START_REG;

              if(!(response = Write((uint)chanSel))) {
                  _hto.State = HSIT_STATUS.COMPLETE_FAIL;
                  _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_TEST_START_FAIL");
              }else
                 _hto.State = (chanSel == 0) ? HSIT_STATUS.INVALID : HSIT_STATUS.RUNNING;
           } catch (Exception ex) {
              SystemError(ex);
           }
           return response;
        }

        /// <summary>
        /// Wiper registers hold two channels per 16-bit word: the even channel in the low byte and
        /// the odd channel in the high byte. Both halves are always written together, so callers
        /// must pass the wanted mV for both channels of the pair.
        /// </summary>
        public bool SetWiperValue(int chNum, int selLvlChLo, int selLvlChHi) {
            bool success = false;
            int wiperVal = 0;
            int valLo = 0, valHi = 0;

            try {
                // Odd and even channels map to the same pair register, so the address is already
                // valid for the pair before the channel is reduced below.
                if(SetWiperIdAddress(chNum)) {
                    // An odd channel is reduced to its even partner so lookups use the pair's row
                    // index chNum and chNum+1.
                    if((chNum % 2) > 0)
                       chNum--;
                 
                    // Each channel is looked up in its own table row, so the same mV can give
                    // different positions on the two channels.
                    valLo = RdacTableValue(chNum, selLvlChLo);
                    valHi = RdacTableValue(chNum + 1, selLvlChHi);

                    // Example: high channel position 0x54 and low 0xE0 give the word 0x54E0.
                    wiperVal = valHi;
                    wiperVal <<= 8;
                    wiperVal |= valLo;

                    // Only the pair register changes here. The outputs follow after a commit, such
                    // as WiperWrite or the one in SetTestLevel.
                    success = Write((uint)wiperVal);
                }
            }catch(Exception ex) {
               SystemError(ex);
            }
            return success;
        }

        /// <summary>
        /// Read-modify-write of a single channel's byte within its pair register, so the partner
        /// channel's position is preserved. The wiper is first read back from the device so the
        /// register holds current values, then committed with WiperWrite.
        /// </summary>
        public bool SetWiperPosition(int wiperCh, int rdacPos) {
            bool response = false;
            uint wiperTestVal = 0;
            ushort wiperVal = 0;

            bool savedDoTrace = _hto.DoTrace;
            _hto.DoTrace = false;

            try {
                if ((response = WiperRead())) {
                    if(SetWiperIdAddress(wiperCh)) {
                        if(response = Read(out wiperTestVal)) {
                            // Even channel keeps the high byte (partner) and replaces the low
                            // byte; odd channel keeps the low byte and replaces the high byte.
                            wiperTestVal = (wiperCh % 2 == 0) ? (wiperTestVal & 0xFF00) : (wiperTestVal & 0x00FF);
                            // Example: channel 3 with rdacPos 0x80 and a register of 0x54E0 keeps
                            // 0x00E0 and adds 0x8000, writing 0x80E0. rdacPos is a raw position,
                            // not mV, so no table lookup is made.
                            wiperVal = (ushort)((wiperCh % 2 == 0) ? (rdacPos & 0x00FF) : (((rdacPos & 0x00FF) << 8)));
                            wiperTestVal |= wiperVal;

                            if(response = Write(wiperTestVal)) {
                                response = WiperWrite();
                                // A read-back after the write refreshes the register copy and the
                                // RdDn indicator. Its result is not used for the return value.
                                WiperRead();
                            }
                        }
                    }
                }
            }catch(Exception ex) {
                  SystemError(ex);
            }
            // This also runs after the catch, so tracing is restored even when an exception was
            // reported.
            _hto.DoTrace = savedDoTrace;
            return response;
        }

        /// <summary>
        /// Sets every channel pair to the same mV level and commits them with a 10 ms wait.
        /// MAX_CH_CAL_INDEX (4) serves here as the number of channel pairs, covering channels 0..7.
        /// </summary>
        public void SetTestLevel(int mvLevel) {
            try {
                for (int i = 0; i < MAX_CH_CAL_INDEX; i++) {
                    // Pair i starts at channel 2i (0, 2, 4 and 6), and both of its channels get
                    // the same level. None of these writes reaches the outputs until the commit
                    // below.
                    SetWiperValue(i * 2, mvLevel, mvLevel);
                }

                _blkNum = LSTST_WIPER_BLK_NUM;
                _regOffset = WIPER_BASE_REG;
                // Unlike WiperWrite, this commit waits 10 ms and leaves the WrDn and RdDn colours
                // alone.
                if (Write(WIPER_WR))
                   _hto.WaitDone(WAIT_PERIOD.WAIT_10MS, WRITE, LSTST_WIPER_BLK_NUM, WIPER_BASE_REG);
                
                // Clears the wiper control register whether or not the commit wait succeeded.
                Write((uint)0);
            }catch(Exception ex) {
               SystemError(ex);
            }
        }

        /// <summary>
        /// The SERDES lock bits are the low byte of the lock register; HeaderLockReg reads the high
        /// byte of the same register.
        /// </summary>
        public uint SerdesLockReg() {
            uint response = 0;

            _blkNum = SERDES_LOCK_BLK_NUM;
            _regOffset = SERDES_LOCK_REG;
            // Example: a register value of 0x3C0F gives 0x0F here and 0x3C from HeaderLockReg.
            if(Read(out response))
               response &= 0x00FF;

            return response;
        }

        public uint HeaderLockReg() {
            uint response = 0;

            _blkNum = HEADER_LOCK_BLK_NUM;
            _regOffset = HEADER_LOCK_LSREG;
            if (Read(out response))
               response = (response & 0xFF00) >> 8;

            return response;
        }

        #endregion

        #region FormPrivateMethods		
        
        /// <summary>
        /// Reads back the wiper positions of all four pairs and shows them as mV through the
        /// per-channel table. A failed address or read stops the loop, leaving later channels
        /// showing their old text.
        /// </summary>
        private void UpdateWiperValues() {
            try {
                 // The read handshake first loads the pair registers with the positions the
                 // hardware is using, so the values below are current.
                 if(WiperRead()) {
                   uint wiperCal = 0;
                   uint wiperPosition = 0; 
                   int id = 0;

                   for(int index = 0; index < 4; index ++) {
                       if(SetWiperIdAddress((ushort)(index * 2))) {
                          if(Read(out wiperCal)) {
                           wiperPosition = (wiperCal & 0xFF00) >> 8; // Odd Ch
                           // Position 0xFF is shown using entry 0xFE because the table rows only
                           // cover positions 0..254.
                           if(wiperPosition == 0xFF)
                               wiperPosition = 0xFE;

                           // id is the pair's even channel (index*2) and is used here as the table
                           // row; id+1 is its odd channel.
                           wiperPosition = _wiperChMvTbl[id + 1, wiperPosition];

                           wiperCal &= 0x00FF;  // Even Ch
                           if(wiperCal == 0xFF)
                               wiperCal = 0xFE;

                           wiperCal = _wiperChMvTbl[id, wiperCal];
                           
                           // Pair index n fills the boxes of channels 2n and 2n+1.
                           switch(index) {
                             case 0:
                                {
                                  Wpr0_Value.Text = string.Format("{0:d}", wiperCal);
                                  Wpr1_Value.Text = string.Format("{0:d}", wiperPosition);
                                  break;
                                }
                             case 1:
                                {
                                  Wpr2_Value.Text = string.Format("{0:d}", wiperCal);
                                  Wpr3_Value.Text = string.Format("{0:d}", wiperPosition);
                                  break;
                                }
                             case 2:
                                {
                                  Wpr4_Value.Text = string.Format("{0:d}", wiperCal);
                                  Wpr5_Value.Text = string.Format("{0:d}", wiperPosition);
                                  break;
                                }
                             case 3:
                                {
                                  Wpr6_Value.Text = string.Format("{0:d}", wiperCal);
                                  Wpr7_Value.Text = string.Format("{0:d}", wiperPosition);
                                  break;
                                }
                           }
                           id += 2;
                         }else {
                            break;
                         }
                       } else {
                         break;
                      }
                   }
                }
             }catch(Exception ex) {
                 SystemError(ex);
             }
        }

        /// <summary>
        /// Finds the wiper position whose table entry best matches the requested mV on one channel.
        /// The row is descending, so the scan starts at position 0 (highest mV) and walks upward.
        /// If the request is above the row's first entry, or the table is null, position 0 is
        /// returned.
        /// </summary>
        private ushort FindRdacValue(int chNum, int selLvl) {
            int low = 0, middle = 0, count = 0;
            int tValue = selLvl;
            int rdacLoValue = 0;
            int rdacHiValue = 0;

            try {
                if (this._wiperChMvTbl != null) {
                   // A request above position 0's voltage cannot be matched, so the loop is
                   // skipped and low stays 0.
                   if(tValue <= this._wiperChMvTbl[chNum, 0]) {
                      // Example with the uncalibrated defaults: a request of 305 mV reaches
                      // position 152 (306 mV). The next entry, 303 mV, is below the target and 2
                      // mV away, against 1 mV for the current entry, so 152 is kept. A 0 mV
                      // request walks to position 253 and then matches the zero entry at 254.
                      while (low < MAX_RDAC_VAL) {
                         middle = this._wiperChMvTbl[chNum, low];
                         // Still above the target: look at the next entry to see if the target is
                         // hit exactly or falls between the two.
                         if (middle > tValue) {
                            count = low + 1;
                            if (count <= MAX_RDAC_VAL) {
                               // Found it before passing
                               if (this._wiperChMvTbl[chNum, count] == tValue) {
                                  low = count;
                                  break;
                               }else {
                                   // Find Nearest value
                                   if (this._wiperChMvTbl[chNum, count] < tValue) {
                                      // Distance from the target to the lower neighbour; the next
                                      // assignment gives the distance to the current entry. The
                                      // nearer of the two is chosen.
                                      rdacLoValue = (tValue > this._wiperChMvTbl[chNum, count]) ? 
                                         tValue - this._wiperChMvTbl[chNum, count] : 
                                         this._wiperChMvTbl[chNum, count] - tValue;
                                      rdacHiValue = (tValue > this._wiperChMvTbl[chNum, low]) ? 
                                         tValue - this._wiperChMvTbl[chNum, low] : 
                                         this._wiperChMvTbl[chNum, low] - tValue;

                                      if(rdacLoValue < rdacHiValue) {
                                            if(count <= MAX_RDAC_VAL)
                                               low += 1;
                                            else
                                               break;
                                      }
                                      break;
                                  }
                               }
                            }
                         }else {
                              if (this._wiperChMvTbl[chNum, low] == tValue) {
                                 break;
                              }
                              // Find the closest value
                              count = low + 1;
                              if (this._wiperChMvTbl[chNum, count] == tValue) {
                                 low += 1;
                                 break;
                              }
                              // The current entry is already below the target. Only when it lies
                              // within MIN_RDAC_VAL mV is the neighbour compared for a closer
                              // match; otherwise the scan keeps going.
                              if (tValue - middle <= MIN_RDAC_VAL) {
                                 rdacLoValue = (tValue > this._wiperChMvTbl[chNum, count]) ? 
                                       tValue - this._wiperChMvTbl[chNum, count] : 
                                       this._wiperChMvTbl[chNum, count] - tValue;
                                 rdacHiValue = (tValue > this._wiperChMvTbl[chNum, low]) ? 
                                       tValue - this._wiperChMvTbl[chNum, low] : 
                                       this._wiperChMvTbl[chNum, low] - tValue;

                                 if (rdacLoValue < rdacHiValue && rdacLoValue < tValue - middle) {
                                       if(count <= MAX_RDAC_VAL)
                                          low += 1;
                                       else
                                          break;
                                 }
                                 break;
                              }                              
                         }
                        // Advances when the next entry is still above the target, or when the
                        // current entry is below the target by more than MIN_RDAC_VAL mV.
                        low++;
                     }
                  }
                  // The result is the position, not the mV; tValue is reassigned but not used
                  // further.
                  tValue = this._wiperChMvTbl[chNum, low];
                }

             } catch(Exception ex) {
                  SystemError(ex);
             }
             return (ushort)low;
        }

		/// <summary>
		/// Addresses the register named by _blkNum and _regOffset, so callers must set both first.
		/// Exceptions from the tester are reported by SystemError and come back as false.
		/// </summary>
		private bool Read(out uint regData) {
			bool response = false;
			regData = 0;
			try {
                response = _hto.RegisterRead(out regData, _blkNum, _regOffset);
			} catch(Exception ex) {
				SystemError(ex);
			}
			return response;		
		}

		/// <summary>
		/// Same addressing and error handling as Read.
		/// </summary>
		private bool Write(uint regData){
			bool response = false;
			try {
               response = _hto.RegisterWrite(regData, _blkNum, _regOffset);
			} catch(Exception ex) {
                SystemError(ex);
			}
			return response;
        }

        /// <summary>
        /// Maps a status index (0..7) to its register: indices 0-4 are at block 10, offsets 6-14 in
        /// steps of 2, and 5-7 at the continuity block, offsets 0-4. Other indices return false and
        /// leave the block set to the base block.
        /// </summary>
        private bool GetStatIdAddress(int statId) {
            _blkNum = LSTST_BASE_BLK_NUM;
            // Example: index 2 selects block 10 offset 10, and index 6 selects block 11 offset 2.
            switch (statId + 1) {
                case 1 : {
                   _regOffset = 6;
                   break; 
                }
                case 2 : {
                   _regOffset = 8;
                   break; 
                }
                case 3 : {
                   _regOffset = 10;
                   break; 
                }
                case 4 : {
                   _regOffset = 12;
                   break; 
                }
                case 5 : {
                   _regOffset = 14;
                   break; 
                }
                case 6 : {
                   _blkNum = LSTST_CONTINUITY_BLK_NUM;
                   _regOffset = 0;
                   break; 
                }
                case 7 : {
                   _blkNum = LSTST_CONTINUITY_BLK_NUM;
                   _regOffset = 2;
                   break; 
                }
                case 8 : {
                   _blkNum = LSTST_CONTINUITY_BLK_NUM;
                   _regOffset = 4;
                   break; 
                }
                default : {
                   return false;
                }
             }
            return true;
          }

        /// <summary>
        /// Uses the block and offset left by the last register access, so it must follow SpdStatus
        /// for the same index. Bits 13-15 give the status column and the low byte the error count.
        /// </summary>
        private void UpdateListStateRegItem(int statId,  uint Value) {
            ListView    theList = null;
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            uint fieldVal = 0;
            byte blkNumVal = _blkNum;
            byte offsetVal = _regOffset;

            try {
                item = new ListViewItem();
                // Block 10 shows as "A" and block 11 as "B" here, while the timer and duration
                // rows use two digits ("0A").
                item.Text = (string.Format("{0:X1}", blkNumVal));
                item.ImageIndex = 1;
                item.Tag = "Block";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = (string.Format("{0:X1}", offsetVal));
                subItem.Tag = "Offset";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                // Example: 0x6005 shows status 3 and error count 5; bits 8-12 are not shown.
                fieldVal = (Value & 0xE000) >> 13;
                subItem.Text = (string.Format("{0}", fieldVal));
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                fieldVal = (Value & 0x00FF);
                subItem.Text = (string.Format("{0}", fieldVal));
                item.SubItems.Add(subItem);

                switch (statId + 1) {
                    case 1 : {
                       theList = listStat1Reg;
                       break; 
                    }
                    case 2 : {
                       theList = listStat2Reg;
                       break; 
                    }
                    case 3 : {
                       theList = listStat3Reg;
                       break; 
                    }
                    case 4 : {
                       theList = listStat4Reg;
                       break; 
                    }
                    case 5 : {
                       theList = listStat5Reg;
                       break; 
                    }
                    case 6 : {
                       theList = listStat6Reg;
                       break; 
                    }
                    case 7 : {
                       theList = listStat7Reg;
                       break; 
                    }
                    case 8 : {
                       theList = listStat8Reg;
                       break; 
                    }
                 }
                 // An index outside 0..7 matches no list, and the built row is discarded.
                 if(theList != null) {
                    theList.BeginUpdate();
                       // Each list holds just one row, replaced on every refresh.
                       theList.Items.Clear();
                       theList.Items.Add(item);
                    theList.EndUpdate();
                 }
             } catch(Exception ex) {
                 SystemError(ex);
             }
          }

        /// <summary>
        /// Bit 15 is masked off; only the 15-bit count is shown.
        /// </summary>
        private void UpdateTimerRegView() {
            uint regVal = 0;

            try {
                // Cleared before the read, so a failed read leaves the list empty rather than
                // stale.
                listTimerReg.Items.Clear();

                _blkNum = LSTST_BASE_BLK_NUM;
                _regOffset = TIMER_REG;
                if(Read(out regVal)) {
                    listTimerReg.BeginUpdate();
                      // Example: a timer value of 0x803C is shown as 003C.
                      UpdateListTimerRegItem(regVal & 0x7FFF); 
                    listTimerReg.EndUpdate();
                }
            } catch(Exception ex) {
                SystemError(ex);
            }
        }

        private void UpdateListTimerRegItem(uint Value) {
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            uint fieldVal = 0;
            byte blkNumVal = _blkNum;
            byte offsetVal = _regOffset;

            try {
                item = new ListViewItem();
                item.Text = (string.Format("{0:X2}", blkNumVal));
                item.ImageIndex = 1;
                item.Tag = "Block";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = (string.Format("{0:X1}", offsetVal));
                subItem.Tag = "Offset";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                fieldVal = (Value & 0x7FFF);
                subItem.Text = (string.Format("{0:X4}", fieldVal));
                item.SubItems.Add(subItem);

                listTimerReg.Items.Add(item);
            } catch(Exception ex) {
                SystemError(ex);
            }
        }

        /// <summary>
        /// Shows either the normal duration register or the continuity timer register, depending on
        /// _continuityTest. The text box is updated only from the normal register, so it keeps the
        /// value the user typed for continuity.
        /// </summary>
        private void UpdateDurationRegView() {
            uint regVal = 0;
            try {
                // Only the list for the current mode is cleared and refilled; the other list keeps
                // its row.
                if(!_continuityTest)
                    listDurationReg.Items.Clear();
                else
                    listContTimerReg.Items.Clear();
                
                _blkNum = _continuityTest ? LSTST_CONTINUITY_BLK_NUM : LSTST_BASE_BLK_NUM;
                _regOffset = _continuityTest ? LSTST_CONT_TIME_REG : TIMER_DURATION_REG;
                if(Read(out regVal)) {
                    bool set2View = false;
                    if(chk_lsContinuity.Checked && _continuityTest)
                        set2View = false;
                    else if(!_continuityTest) 
                        set2View = true;
                    if(set2View)
                        txtDurationReg.Text = string.Format("{0:d}", regVal & 0x7FFF);
                    if (!_continuityTest)
                        listDurationReg.BeginUpdate();
                    else
                        listContTimerReg.BeginUpdate();
                        UpdateListDurationRegItem(regVal);
                    if (!_continuityTest)
                        listDurationReg.EndUpdate();
                    else
                        listContTimerReg.EndUpdate();
                }
            } catch(Exception ex) {
                SystemError(ex);
            }
        }

        private void UpdateListDurationRegItem(uint Value) {
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            uint fieldVal = 0;
            byte blkNumVal = _blkNum;
            byte offsetVal = _regOffset;

            try {
                item = new ListViewItem();
                item.Text = (string.Format("{0:X2}", blkNumVal));
                item.ImageIndex = 1;
                item.Tag = "Block";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = (string.Format("{0:X1}", offsetVal));
                subItem.Tag = "Offset";
                item.SubItems.Add(subItem);

                // The continuity list has no C column, so the flag bit is added only for the
                // normal duration list.
                if(!_continuityTest) {
                   subItem = new ListViewItem.ListViewSubItem();
                   // Example: 0x801E shows C as 1 and the duration as 001E.
                   fieldVal = (Value & 0x8000) >> 15;
                   subItem.Text = (string.Format("{0}", fieldVal));
                   item.SubItems.Add(subItem);
                }
                
                subItem = new ListViewItem.ListViewSubItem();
                fieldVal = (Value & 0x7FFF);
                subItem.Text = (string.Format("{0:X4}", fieldVal));
                item.SubItems.Add(subItem);

                if(!_continuityTest) 
                   listDurationReg.Items.Add(item);
                else
                   listContTimerReg.Items.Add(item);
            } catch(Exception ex) {
                SystemError(ex);
            }
        }

        /// <summary>
        /// Triggers a wiper commit by writing WIPER_WR to the wiper control register and waiting up
        /// to 50 ms for completion. The WrDn button shows green on success and red on timeout. The
        /// control register is always cleared to 0 afterwards, even after a failure.
        /// </summary>
        private bool WiperWrite() {
            bool success = false;
            try {
                bool savedDoTrace = _hto.DoTrace;
                _hto.DoTrace = false;

                _blkNum = LSTST_WIPER_BLK_NUM;
                _regOffset = WIPER_BASE_REG;
                // Both indicators are reset first, so only the latest handshake's result is
                // coloured.
                btnWrDn.BackColor = Color.LightGray;
                btnRdDn.BackColor = Color.LightGray;

                // If the command write fails, WrDn stays grey and the method returns false without
                // waiting.
                if (Write(WIPER_WR)) {
                    if (success = _hto.WaitDone(WAIT_PERIOD.WAIT_50MS, WRITE, LSTST_WIPER_BLK_NUM, WIPER_BASE_REG))
                        btnWrDn.BackColor = Color.Green;
                    else
                        btnWrDn.BackColor = Color.Red;
                }
                Write((uint)0);
                _hto.DoTrace = savedDoTrace;

            } catch(Exception ex) {
                SystemError(ex);
            }
            return success;
        }

        /// <summary>
        /// Triggers a wiper read into the wiper registers with WIPER_RD and waits up to 50 ms.
        /// Unlike WiperWrite, the control register is not cleared afterwards. Trace output is
        /// suppressed during the handshake and restored afterwards.
        /// </summary>
        private bool WiperRead() {
           bool success = false;
           bool savedDoTrace = _hto.DoTrace;
           _hto.DoTrace = false;

           try {
             _regOffset = WIPER_BASE_REG;
             _blkNum = LSTST_WIPER_BLK_NUM;
             btnRdDn.BackColor = Color.LightGray;
             btnWrDn.BackColor = Color.LightGray;

              // If the command write fails, RdDn stays grey and false is returned without waiting.
              if(Write(WIPER_RD)) {
                  if (success = _hto.WaitDone(WAIT_PERIOD.WAIT_50MS, READ, LSTST_WIPER_BLK_NUM, WIPER_BASE_REG))
                      btnRdDn.BackColor = Color.Green;
                  else
                      btnRdDn.BackColor = Color.Red;
             }
             _hto.DoTrace = savedDoTrace;
           } catch(Exception ex) {
                SystemError(ex);
           }
          return success;
        }

        /// <summary>
        /// Parses channel i's mV text box as a decimal number for btnWiperSet_Click.
        /// </summary>
        private ushort WiperValue(int i) {
            string values;
            ushort wiperVal;
            try {
               values = "";
               switch (i) {
                   case 0: {
                           values = Wpr0_Value.Text;
                           break;
                        }
                   case 1: {
                           values = Wpr1_Value.Text;
                           break;
                        }
                   case 2: {
                           values = Wpr2_Value.Text;
                           break;
                        }
                   case 3: {
                           values = Wpr3_Value.Text;
                           break;
                        }
                   case 4: {
                           values = Wpr4_Value.Text;
                           break;
                        }
                   case 5: {
                           values = Wpr5_Value.Text;
                           break;
                        }
                   case 6: {
                           values = Wpr6_Value.Text;
                           break;
                        }
                   case 7: {
                           values = Wpr7_Value.Text;
                           break;
                        }
               }
               // A channel outside 0..7 leaves values empty, which throws here and gives 0.
               wiperVal = Convert.ToUInt16(values, 10);
            } catch(Exception ex) {
               // Conversion failures (empty text, non-digits, values above 65535) are reported and
               // treated as 0.
               SystemError(ex);
               wiperVal = 0x0000;
            }
            return wiperVal;
        }

        private ushort RdacTableValue(int chNum, int testVal) {
            // Converts a requested mV on one channel to a wiper position. SetWiperValue and
            // StoreRdacCalPoints both go through here.
            return FindRdacValue(chNum, testVal);
        }

        /// <summary>
        /// Each pair of channels shares one wiper register at offsets 2, 4, 6 and 8. Channels
        /// outside 0..7 return false after the block has already been changed.
        /// </summary>
        private bool SetWiperIdAddress(int chanID) {

            _blkNum = LSTST_WIPER_BLK_NUM;
            
            // Example: channels 4 and 5 both address offset 6 in block 15.
            switch(chanID) {
               case 0 :
               case 1 : {
                  _regOffset = 2;
                  break; 
               }
               case 2 :
               case 3 : {
                  _regOffset = 4;
                  break; 
               }
               case 4 :
               case 5 : {
                  _regOffset = 6;
                  break; 
               }
               case 6 :
               case 7 : {
                  _regOffset= 8;
                  break; 
               }
               default : {
                  return false;
               }
            }
                return true;
        }

        /// <summary>
        /// Rebuilds the per-channel mV table from the five RDAC calibration points. Segments are
        /// filled from the 400-500 mV pair (level 3) down to the 100-200 mV pair (level 0), each
        /// covering 64 wiper positions (the last 62), so positions 0..253 map to millivolts.
        /// Returns false if a position passes MAX_RDAC_VAL or a value cannot be stored.
        /// </summary>
        private bool CalculateTableValues() {
            // Starts true, so a build that fills every row without an early return or exception
            // reports success.
            bool success = true;
            double mVStep = 0;
            double intercept;
            double rdacLoLevel = 0, rdacHiLevel = 0, rdacLo = 0, rdacHi = 0;
            int rdacPos;
            int index = 0;          
            int mvCal = 1;  

            try {
                for(int ch = 0; ch < _maxChs; ch++) {
                    // With the uncalibrated defaults, each point is 35 positions and 100 mV from
                    // the next. All four segments therefore lie on one line, mV = 740 - 2.857 *
                    // position.
                    for(int level = 3; level >= 0; level--) {
                        rdacLoLevel = _RefCalMvTbl[level];
                        rdacHiLevel = _RefCalMvTbl[level + 1];
                        // These are wiper positions. The x and y of each segment come from the two
                        // adjacent calibration levels.
                        rdacLo = _wiperChRdacCal[ch, level];
                        rdacHi = _wiperChRdacCal[ch, level + 1];
                        // Slope in mV per RDAC step for this segment. With the uncalibrated
                        // defaults, 100 mV at 224 and 200 mV at 189 give (100-200)/(224-189) =
                        // -2.857 mV per step, so output falls as the wiper position rises.
                        mVStep = (rdacLoLevel - rdacHiLevel)/(rdacLo - rdacHi);
                        // Line through the lower calibration point: mV = mVStep * rdac +
                        // intercept. For the default 100 mV at 224 this gives intercept = 100 +
                        // 2.857*224 = 740.
                        intercept = _RefCalMvTbl[level] - mVStep * rdacLo;

                        // The last segment stops at position 253. Position 254 keeps 0, the floor
                        // FindRdacValue's scan relies on to end within the row.
                        mvCal = (level == 0) ? 61 : 63;
                        // Level 3 starts the table at position 0. Each later segment starts just
                        // past the last position the previous segment wrote.
                        rdacPos = (level == 3) ? 0 : index + 1;

                        // index tracks the last position of the current segment: 63, then 127, 191
                        // and 253.
                        index = (level == 3) ? mvCal : index + mvCal + 1;

                        // rdacLo is reused here as the loop counter, so the calibration value
                        // loaded above is no longer needed past this point. The loop runs mvCal+1
                        // = 64 times, 62 for the last segment.
                        for(rdacLo = 0; rdacLo <= mvCal; rdacLo ++) {
                            // Example with the defaults: position 152 gives 740 - 2.857 * 152 =
                            // 305.71 mV, stored as 306. Position 153 gives 302.86, stored as 303.
                            rdacLoLevel = mVStep * rdacPos + intercept;
                            // Negative mV is stored as 0 and positive values are rounded up. A
                            // position at or above MAX_TABLE_RANGE fails TblSetVal and aborts the
                            // whole calculation.
                            if(!(TblSetVal(ch, rdacPos, (rdacLoLevel >= 0) ? (int)(System.Math.Ceiling(rdacLoLevel)) : 0))) {
                               _hto.DisplayUserRsrcMsgBox(_testerId, "ERR_CAL_DATA_INVALID");
                               return false;
                            }

                             // Keeps the table strictly decreasing. If a computed value is not
                             // below the one before it, it is forced to the previous value minus
                             // one, so FindRdacValue can rely on a descending order.
                             if(rdacPos > 0 && (int)(System.Math.Floor(rdacLoLevel)) > TblGetVal(ch, rdacPos - 1))
                                 if(!(TblSetVal(ch, rdacPos, TblGetVal(ch, rdacPos - 1) - 1))) {
                                     _hto.DisplayUserRsrcMsgBox(_testerId, "ERR_CAL_DATA_INVALID");
                                     return false;
                                 }
                             rdacPos += 1;
                             // Going past MAX_RDAC_VAL stops the build with false and shows no
                             // message.
                             if(rdacPos > MAX_RDAC_VAL)
                                return false;
                        }
                    }
                }
            }catch(Exception ex) {
                    success = false;
                    SystemError(ex);
            }
            return success;
        }

        /// <summary>
        /// Rejects positions at or above MAX_TABLE_RANGE, so only positions 0..254 can be stored.
        /// The null check is on the RDAC table, not the mV table that is written.
        /// </summary>
        private bool TblSetVal(int chNum, int pos, int vLevel)  {
           bool canStore = (this._wiperChRdacCal != null && pos < MAX_TABLE_RANGE);
           if(canStore) {
               this._wiperChMvTbl[chNum, pos] = (ushort)vLevel;
           }
           return canStore;
        }

        /// <summary>
        /// Positions outside the table read as 0. This value is used in the monotonic check.
        /// </summary>
        private int TblGetVal(int chNum, int pos) {
           int result = 0;
           if(this._wiperChMvTbl != null && pos < MAX_TABLE_RANGE) {
               result = this._wiperChMvTbl[chNum, pos];
           }
           return result;
        }

        /// <summary>
        /// The ROM provides the calibration points into _wiperChRdacCal and four packed pair words
        /// in calData, which are written to the four pair registers. They are committed even if a
        /// write was cut short.
        /// </summary>
        private void FillWiperChRdacCal() {
            try {
                // Word n is the packed value for pair n (channels 2n and 2n+1) and is written to
                // that pair's register below.
                ushort[] calData = new ushort[4];
                _hto.TestROMCtrl.ChWiperCalPoints(_wiperChRdacCal, calData);
                for (int index = 0; index <= 3; index++) {
                    if (SetWiperIdAddress(index * 2)) {
                        if (!Write(calData[index])) {
                            break;
                        }
                    } else {
                        break;
                    }
                }
                WiperWrite();
            } catch(Exception ex) {
                SystemError(ex);
            }
        }

        /// <summary>
        /// The even channel of a pair is in the low byte and the odd channel in the high byte. A
        /// failed read returns 0.
        /// </summary>
        private ushort GetCalValue(int rdacCh, CAL_MV_LEVEL level) {
            uint regVal = 0;
            ushort RdacPts = 0;
            try {
                // Example: channel 3 at 300 mV reads block 16 offset 12 and takes the high byte.
                SetWiperCalAddress(rdacCh, level);
                if(Read(out regVal))
                   RdacPts = (ushort) ((rdacCh % 2) == 0 ? (regVal) & 0x00FF : ((regVal & 0xFF00) >> 8));
            }catch(Exception ex) {
                SystemError(ex);  
            }
            return RdacPts;
        }



        /// <summary>
        /// Stores the new RDAC calibration points in the tester ROM. It first rebuilds the mV table
        /// from wiperCalTable and marks the configuration calibrated. Then, for each of the 8
        /// channels with at least one flagged level, it reads that channel's calibration page,
        /// updates it and writes it back. A failed read or write stops further channels, and the
        /// result reflects the last write.
        /// </summary>
        public bool StoreRdacCalPoints(int defaultVal, bool[,] updateVal, ushort[,] wiperCalTable) {
            int wordIdx, i, j;
            int tRdac = 0;
            bool updateTROM = false;
            bool savedDoTrace = false;
            bool response = false;

            try {
                ushort[] sPageData = new ushort[4];
                savedDoTrace = _hto.DoTrace;
                _hto.DoTrace = false;

                // The caller's array becomes this form's table by reference, so the rebuild below
                // uses exactly these points.
                _wiperChRdacCal = wiperCalTable;

                // If the table cannot be rebuilt, nothing is written to ROM and the calibrated
                // flag is left unchanged.
                if (response = CalculateTableValues()) {
                     _hto.Ita.Config.Calibrated = true;
                     _hto.Ita.SaveCfgSettings();
                    // All 8 channel rows are visited whatever _maxChs is, so updateVal and
                    // wiperCalTable need at least 8 rows of 5.
                    for (i = 0; i <= 7; ++i) {
                      for (j = 0; j <= MAX_CH_CAL_INDEX; ++j) {
                         // One flagged level is enough for the channel's page to be rewritten.
                         if(updateVal[i, j]) {
                            updateTROM = true;
                            break;
                         }
                      }

                        if(updateTROM) {
                           // Each channel has its own ROM page. A failed read stops the loop for
                           // this channel and every later one.
                           if(_hto.TestROMCtrl.TROMReadPage(_hto.TestROMCtrl.GetCalPageAddress(i), sPageData)) {
                               // The high byte of page word 0 takes the wiper position for
                               // defaultVal mV on this channel; the low byte is kept.
                               tRdac = RdacTableValue(i, defaultVal);
                               // Example: a defaultVal of 305 with the default table gives
                               // position 152 (0x98), so word 0 gets 0x98 in its high byte and
                               // keeps its old low byte.
                               tRdac <<= 8;
                               sPageData[0] &= 0x00FF;
                               sPageData[0] |= (ushort)tRdac;
 
                               // A marker value in word 3 is treated as an empty counter and reset
                               // to 0 before counting.
                               if(sPageData[3] == 0xDEAD)
                                   sPageData[3] = 0x0000;

                               for(j = 0; j <= MAX_CH_CAL_INDEX; ++j) {
                                   // The five points pack two per word after word 0's high byte:
                                   // j=0 goes to word 0's low byte, j=1 and 2 to word 1, and j=3
                                   // and 4 to word 2. Even j takes the low byte and odd j the high
                                   // byte.
                                   wordIdx = (j + 1) / 2;
                                  // j selects both the update flag and the source value, so each
                                  // flagged level lands in its own slot.
                                  if(updateVal[i, j]) {
                                      // Example: j = 3 with a value of 0x77 and word 2 holding
                                      // 0x1234 keeps 0x0034 and writes 0x7734.
                                      tRdac = (ushort)( ((j % 2) == 0) ? 0xFF00 : 0x00FF);
                                      sPageData[wordIdx] &=  (ushort)tRdac;
                                      tRdac = (ushort)( ((j % 2) == 0) ? 
                                             wiperCalTable[i, j] : 
                                             wiperCalTable[i, j] << 8);
                                      sPageData[wordIdx] |= (ushort)(tRdac);
                                      // Word 3 counts updated points and stays within 1..5: at 5
                                      // it stays 5, above 5 it restarts at 1, otherwise it
                                      // increases by one.
                                      if(sPageData[3] == 0x05)
                                          sPageData[3]--;
                                      else if(sPageData[3] > 0x05)
                                          sPageData[3] = 0x0000;
                                       sPageData[3]++;
                                   }
                               }
                               // The flag is reset per channel so the next channel's rows are
                               // scanned fresh.
                               updateTROM = false;
                               // The page is written back to the address it was read from.
                               if (!(response = _hto.TestROMCtrl.TROMWritePage(_hto.TestROMCtrl.GetCalPageAddress(i), sPageData))) {
                                   break;
                               }
                           } else {
                               break;
                           }
                        }
                    } //end of For I
                }
                _hto.DoTrace = savedDoTrace;
            } catch(Exception ex) {
                SystemError(ex);
            }
            return response;
        }

        /// <summary>
        /// Calibration register addresses per channel pair and mV level, spread over blocks 15-18.
        /// The pair 0-1 at 100 mV keeps the default block and offset set at the top. Levels not
        /// listed keep those defaults.
        /// </summary>
        private void SetWiperCalAddress(int rdacCh, CAL_MV_LEVEL level) {
            _blkNum = LSTST_WIPER_BLK_NUM;
            _regOffset = WIPER_BASE_CAL_REG;

            // Both channels of a pair share one calibration register, so GetCalValue picks the
            // byte by parity.
            switch(rdacCh) {
               case 0 :
               case 1: {
                  switch(level) {
                     case CAL_MV_LEVEL.OUT_100_MV : {
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_200_MV : {
                        _blkNum = 16;
                        _regOffset = 2; 
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_300_MV : {
                        _blkNum = 16;
                        _regOffset = 10; 
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_400_MV: {
                        _blkNum = 17;
                        _regOffset = 2;
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_500_MV: {
                        _blkNum = 17;
                        _regOffset = 10;
                        break;
                     }
                  }
                 break;
               }
               case 2 :
               case 3: {
                  switch(level) {
                     case CAL_MV_LEVEL.OUT_100_MV : {
                       _regOffset = 12; 
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_200_MV  : {
                       _blkNum = 16;
                       _regOffset = 4; 
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_300_MV : {
                       _blkNum = 16;
                       _regOffset = 12; 
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_400_MV: {
                       _blkNum = 17;
                       _regOffset = 4;
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_500_MV : {
                       _blkNum = 17;
                       _regOffset = 12;
                       break;
                     }
                  }
                  break;
               }
               case 4 :
               case 5: {
                  switch(level) {
                     case CAL_MV_LEVEL.OUT_100_MV : {
                       _regOffset = 14; 
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_200_MV : {
                       _blkNum = 16;
                       _regOffset = 6; 
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_300_MV : {
                       _blkNum = 16;
                       _regOffset = 14; 
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_400_MV : {
                       _blkNum = 17;
                       _regOffset = 6;
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_500_MV : {
                       _blkNum = 17;
                       _regOffset = 14;
                       break;
                     }
                  }
                  break;
               }
               case 6 :
               case 7: {
                  switch(level) {
                     case CAL_MV_LEVEL.OUT_100_MV : {
                       _blkNum = 16;
                       _regOffset = 0; 
                        break;
                     }
                     case CAL_MV_LEVEL.OUT_200_MV : {
                       _blkNum = 16;
                       _regOffset = 8; 
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_300_MV : {
                       _blkNum = 17;
                       _regOffset = 0; 
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_400_MV : {
                       _blkNum = 17;
                       _regOffset = 8;
                       break;
                     }
                     case CAL_MV_LEVEL.OUT_500_MV : {
                       _blkNum = 18;
                       _regOffset = 0;
                       break;
                     }
                  }
                  break;
               }
            }

         }

        /// <summary>
        /// Tracing is off while every view is re-read. Each update method sets its own register
        /// address and reports its own exceptions.
        /// </summary>
        private void RefreshView() {
            bool savedDoTrace = _hto.DoTrace;
            _hto.DoTrace = false;
            this.RefreshDurationViews();
            this.UpdateDataRateView();
            this.UpdateTimerRegView();
            this.UpdateWiperValues();   

            // Status lists past _maxChs keep their old rows.
            for(int i = 0; i < _maxChs; i++)
                this.UpdateStateRegView(i);
            
            this.UpdateSerdesLockView();
            _hto.DoTrace = savedDoTrace;
        }

         private void UpdateSerdesLockView(){

            try	{
               this.serdesLckBits.Text = String.Empty;
               // Example: lock bits 0x0F are shown as "00001111".
               this.serdesLckBits.Text = Convert.ToString(SerdesLockReg(), 2).PadLeft(8, '0');
            }catch(Exception ex) {
               SystemError(ex);
            }
        }

        /// <summary>
        /// Shows the lock channels that StartRun passes in from the run's test object, rather than
        /// reading the register itself.
        /// </summary>
        private void UpdateHeaderLockView(uint hdrLckBits) {
         
            try	{
               this.headerLckBits.Text = String.Empty;
               this.headerLckBits.Text = Convert.ToString(hdrLckBits, 2).PadLeft(8, '0');
            }catch(Exception ex) {
               SystemError(ex);
            }
        }

        /// <summary>
        /// The data rate is the high byte of the start register, shown as two hex digits.
        /// </summary>
        private void UpdateDataRateView() {
            uint regVal = 0;
            try{
                regVal = 0;
                
                _blkNum = LSTST_BASE_BLK_NUM;
                _regOffset = LSTST_START_REG;
                if(Read(out regVal)) {
                    // Example: a start register of 0x1A07 shows "1A". Changing the box's text also
                    // runs LS_dataRate_TextChanged, which updates _dataRate.
                    regVal &= 0xFF00;
                    regVal >>= 8;
                    LS_dataRate.Text = string.Format("{0:X2}", (ushort)regVal);
                }
            }catch(Exception ex) {
                SystemError(ex);
            }
        }
          
        private void UpdateStateRegView(int id) {
            try {
                  // SpdStatus runs first as the argument, leaving its register's block and offset
                  // in place for the row labels.
                  UpdateListStateRegItem(id, SpdStatus(id));
            } catch(Exception ex) {
                  SystemError(ex);
            }
        }


        /// <summary>
        /// Reports exceptions in a message box instead of rethrowing, so callers go on with their
        /// default return values.
        /// </summary>
        private void SystemError(Exception e) {
			// TargetSite names the method in which the exception was thrown.
			MessageBox.Show(string.Format("Exception: {0} in method {1}", 
                    e.Message, e.TargetSite), 
                    "Low Speed Test Registers", MessageBoxButtons.OK);
		}

		#endregion

		#region FormEventMethods

		private void btn_LSstart_Click(object sender, System.EventArgs e) {
			try {
                _startBtnState = !_startBtnState;
                btn_LSstart.BackColor = _startBtnState ? Color.Green : SystemColors.Control;
                btn_LSstart.Text = _startBtnState ? "Stop" : "Start";
                // The toggle runs the whole test synchronously in this click. A second click
                // during the DoEvents loop takes the else branch, and the state change there ends
                // the loop.
                if(_startBtnState) {
                   // Blocks until the run ends. A Stop click is handled inside it through
                   // Application.DoEvents.
                   StartRun(_testChannels); 
                   // A run that was refused or failed returns without resetting the button.
                   _startBtnState = false;
                   btn_LSstart.BackColor = SystemColors.Control;
                   btn_LSstart.Text = "Start";
                }else {
                   // StartRun's loop reads this state on its next pass and exits.
                   _hto.State = Continuous ? HSIT_STATUS.STOP : HSIT_STATUS.ABORT;
                }
			}catch(Exception ex) {
                  SystemError(ex);
            }
		}

      /// <summary>
      /// Runs one test from the Start button, using the UI's duration, rate and channel mask. It
      /// pumps UI messages until the run timer ends, the state turns STOP or ABORT (Stop
      /// pressed), or a continuity test reaches COMPLETE. It then reads back the registers and
      /// sets PASS or FAIL from the completion status and header lock.
      /// </summary>
      private void StartRun(ushort testChans) {
         // Restored after the run, so the tester's availability is what it was before.
         bool savedAvailable = _hto.TestAvailable;
         bool notCompleted = false;
         bool lockError = false;
         int index;
         bool[] statusError = new bool[8];
         string userMsg;
         ushort linkState = 0;
         HSIT_STATUS currentState = HSIT_STATUS.INVALID;

         try {
            // Handed to the tester through SetSpdTest. Its lock, status and abort fields are read
            // after the run.
            SPD_TEST spdTest = new SPD_TEST();
            SPD_TEST savedTest = null;

            if(_startBtnState) { 
               // A continuous run that is not a continuity test clears any leftover continuity
               // time first.
               if(Continuous && !_continuityTest) {
                  ClearContinuity();
               }
               // A duration box that is not a valid number throws here, and the outer handler
               // reports it before anything is started.
               _testDuration = Convert.ToUInt16(txtDurationReg.Text, 10);
               // A continuity test always runs in continuous mode and takes the typed duration as
               // its continuity time, or 300 when that is 0.
               if(_continuityTest) {
                   Continuous = true;
                   SetContinuityReg(_testDuration);
               }
               // Continuous mode may start with no channels or a zero duration; otherwise the user
               // is warned and nothing is started.
               if((_testChannels == 0 || _testDuration == 0) && !_cBit) {
                    _hto.DisplayUserRsrcMsgBox(_testerId, (_testChannels == 0) ? 
                    "WRN_NO_CHANNEL_SELECTED" : "WRN_NO_DURATION_SELECTED");
                  return;
               }

               // Set before the test object is attached and the registers are written.
               _hto.State = HSIT_STATUS.RUNNING;
               _hto.UpdateProgress(true);

               savedTest = _hto.SetSpdTest(spdTest);
               // The run timer is given 70 units per duration second, or a fixed 300 for
               // continuity tests.
               _hto.Duration = (ushort)(!_continuityTest ? 70 * _testDuration : 300);
               // Channels mirrors the mask that StartTest writes.
               Channels = testChans;

               // linkState is put together from the rate and channel mask but is not sent anywhere
               // in this method.
               linkState = Convert.ToUInt16(LS_dataRate.Text, 16);
               linkState <<= 8;
               linkState |= testChans;

               // Each run forces the output amplitude to 500 mV, overriding any wiper values set
               // by hand.
               TestAmplitude = 500;
            // start the test
               spdTest.hdrLock = false;
               StartTest(true);

               _hto.StartRunTimer(1);
               // Continuous non-continuity runs loop regardless of the timer until Stop changes
               // the state. Application.DoEvents lets the Stop click be handled inside this loop.
               while(_hto.Duration > 0 || (!_continuityTest && Continuous)) {
                  currentState = _hto.State;
                  if(currentState == HSIT_STATUS.COMPLETE && _continuityTest) {
                     break;
                  }
                  Application.DoEvents();
                  if(currentState == HSIT_STATUS.STOP || currentState == HSIT_STATUS.ABORT) {
                     break;
                  }
               } 
            }
            // Stopping a continuous run clears the channel mask but keeps the data rate byte.
            if(Continuous && !_continuityTest) {
               ClearContinuos();
            }

            _hto.StopRunTimer();

            // Cleared before the check below, so the results branch always runs.
            _startBtnState = false;

            // Registers are read back before the result is judged, so the form shows the
            // end-of-run values.
            RefreshView();

            // The Start button is reset whenever this block runs, since _startBtnState was cleared
            // above.
            if(_hto.Duration == 0 || !_startBtnState) { 
               btn_LSstart.BackColor = SystemColors.Control;
               btn_LSstart.Text = "Start";

               // A non-empty mask first sets COMPLETE; the final PASS, FAIL or ABORT is decided
               // below.
               _hto.State = (testChans > 0) ? HSIT_STATUS.COMPLETE : (Continuous) ? 
                  HSIT_STATUS.STOP : HSIT_STATUS.ABORT;

               if(testChans > 0 || !_startBtnState) {
                  // Example: a mask of 0x05 needs the lock channels to read exactly 0x05; a
                  // reading of 0x01 counts as a lock error.
                  uint tchan = spdTest.hdrLockChannels;
                  this.UpdateHeaderLockView(tchan);
                  // savedTest is this run's own object, which SetSpdTest returned when it set it.
                  if(tchan != testChans || !savedTest.hdrLock)
                      lockError = true;
                  // Continuity runs are judged only on header lock.
                  if(!_continuityTest) {
                     for(index = 0; index < 8; index++) {
                        // Only channels selected in the mask are checked for COMPLETE; mask bit
                        // n maps to channel n.
                        if(((testChans >> index) & 0x01) == 1) { 
                            if(spdTest.SpdStatus(index) != HSIT_STATUS.COMPLETE) {                         
                               notCompleted = true;
                               statusError[index] = true;
                            }
                        }
                     }
                  }
               }
               // A run that was not aborted, or any run while the tester reports continuous mode,
               // ends PASS or FAIL. It is FAIL when a selected channel lacked COMPLETE or the lock
               // check failed.
               if(_hto.Continuous || (currentState != HSIT_STATUS.ABORT && !spdTest.abortTest))
                  _hto.State = (notCompleted || lockError) ? HSIT_STATUS.COMPLETE_FAIL : 
                     HSIT_STATUS.COMPLETE_PASS;
               else
                  _hto.State = HSIT_STATUS.ABORT;
               _hto.UpdateProgress(false);

               if(lockError)
                  MessageBox.Show(_hto.ResMgr.GetString("WRN_LOCK_ERROR"),
                  _hto.ResMgr.GetString("WRN_STATUS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
               if(notCompleted && !_continuityTest) {
                  userMsg = string.Format(_hto.ResMgr.GetString("WRN_NO_COMPLETION_STATUS"));
                  for(index = 0; index < 8; index++) {
                     // Channels are listed 1-based, so a failure on channel 0 is shown as 1.
                     if(statusError[index])
                        userMsg += string.Format(" {0:d} ", index + 1);
                  }
                  MessageBox.Show(userMsg, 
                     _hto.ResMgr.GetString("WRN_STATUS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
            }
            // The saved availability is restored and the test object detached even when the run
            // returned nothing.
            _hto.TestAvailable = savedAvailable;
            _hto.SetSpdTest(null);
         } catch(Exception ex) {
            SystemError(ex);
         }
      }

      /// <summary>
      /// Clears the low byte of the start register (the channel mask) and keeps the high byte (the
      /// data rate), which stops continuous channels.
      /// </summary>
      public bool ClearContinuos() {
         uint regVal = 0;
         bool success = false;

         _blkNum = LSTST_BASE_BLK_NUM;
         _regOffset = LSTST_START_REG;
         if(success = Read(out regVal)) {
            // Example: 0x1A07 becomes 0x1A00.
            regVal &= 0xFF00;
            success = Write(regVal);
         }
         return success;
      }
      
      /// <summary>
      /// Writes 0 to the continuity time register. SetIdle and StartRun both call this.
      /// </summary>
      public bool ClearContinuity() {

            _blkNum = LSTST_CONTINUITY_BLK_NUM;
            _regOffset = LSTST_CONT_TIME_REG;
            return Write((uint)0);
      }

	   /// <summary>
	   /// The button colour changes only if the tester accepts the new Attention state.
	   /// </summary>
	   private void btn_LsIdentify_Click(object sender, System.EventArgs e) {
            if (_hto.Attention) {
                    _hto.Attention = false;
                    if(!_hto.Attention)
                         btn_LsIdentify.BackColor = SystemColors.Control;
            } else {
                    _hto.Attention = true;
                    if(_hto.Attention)
                        btn_LsIdentify.BackColor = Color.Green;
            }
        }

        /// <summary>
        /// Writes the duration from the text box, adding bit 15 when continuous is checked. In
        /// continuity mode only bit 15 is written and the continuity time gets the typed duration;
        /// 0 makes SetContinuityReg use its 300 default.
        /// </summary>
        private bool DurationWrt() {
            bool wrtOK = false;
            ushort duration = 0;
            try {
                _blkNum = LSTST_BASE_BLK_NUM;
                _regOffset = TIMER_DURATION_REG;
                // Text that is not a decimal number throws here and is reported; DurationWrt then
                // returns false without refreshing the views.
                duration = Convert.ToUInt16(txtDurationReg.Text,10);
                _testDuration = duration;
                if(!_continuityTest) {
                  // Example: 30 with Continuous checked writes 0x801E.
                  if (_cBit)
                      duration |= 0x8000;
                  wrtOK = Write((uint)duration);
               } 
               if(_continuityTest) {
                  // In continuity mode the typed duration goes to the continuity time instead, and
                  // only if the 0x8000 write succeeded.
                  if (wrtOK = Write((uint)0x8000))
                     wrtOK = SetContinuityReg(duration);
               }
               RefreshDurationViews();
			} catch(Exception ex){
                    SystemError(ex);
            }
            return wrtOK;
        }
        
        private void btnWiperSet_Click(object sender, System.EventArgs e) {
            int tmpV2 = 0;
            int tmpV = 0;
            int id = 0;
            bool wValOK = false;
            try {
                if (!selAll.Checked) {
                   if (WiperRead()) {
                        int VLo = 0, VHi = 0;
                        uint wCalVal =0;
                        int chNum = 0;
                        
                        // The selector's range of 0..7 keeps this a valid wiper channel.
                        id = (int)wiperChanSet.Value;
                        if(SetWiperIdAddress(id )) {
                               if(Read(out wCalVal)) {
                                  // chNum is the even channel of the pair, which is the row index
                                  // for the low byte.
                                  if((id % 2) > 0)
                                      chNum = id - 1;
                                  else
                                      chNum = id;
                              // The stored byte is a wiper position; the table converts it to mV
                              // so the unchanged partner channel keeps its present level when the
                              // pair is rewritten. A position of 0xFF is read as 0xFE, as in
                              // UpdateWiperValues, because the rows cover positions 0..254.
                              VHi = ((int)wCalVal & 0xFF00) >> 8; // Odd Ch
                              if(VHi == 0xFF)
                                  VHi = 0xFE;
                              VHi = _wiperChMvTbl[chNum + 1, VHi];

                              VLo = (int)wCalVal & 0x00FF;  // Even Ch
                              if(VLo == 0xFF)
                                  VLo = 0xFE;
                              VLo = _wiperChMvTbl[chNum, VLo];
                           } 
                        }

                        // A text box that is not a valid number makes WiperValue report the error
                        // and return 0, so that channel would be set to the 0 mV lookup.
                        wCalVal = WiperValue(id);
                        
                        // The edited channel takes its typed mV. Its partner keeps the level just
                        // read back, so the pair rewrite asks for the partner's present level
                        // again.
                        if ((id % 2) == 0)
                           VLo = (int)wCalVal;
                        else
                           VHi = (int)wCalVal;
                        
                        wValOK = SetWiperValue(id, VLo, VHi);
                   }
                } else {
                    wValOK = true;
                    // Stops at the first pair whose write fails; the commit below still runs.
                    for (id = 0; id < 4 && wValOK; id++) {
                          // The same mV is parsed for both channels of each pair. Text above 65535
                          // or not numeric throws, which skips the remaining pairs and the commit.
                          tmpV2 = Convert.ToUInt16(setAllVal.Text, 10);
                          tmpV = Convert.ToUInt16(setAllVal.Text, 10);
                          wValOK = SetWiperValue(id * 2, tmpV2, tmpV );
                    }
                }
                // Nothing reaches the hardware output until this commit. The display refreshes
                // only if the commit completes.
                if(WiperWrite())
                   UpdateWiperValues();
			} catch(Exception ex){
                    SystemError(ex);
		    }
        }

        private void btnWiperReset_Click(object sender, System.EventArgs e) {
            int wValue = 0;
            try {
                // With the default table, a 0 mV request resolves to position 254, whose table
                // entry is 0.
                for (int id = 0; id < 4; id++) {
                    // Sets every pair to a 0 mV request but does not call WiperWrite, so only the
                    // registers change until a later commit. The text boxes are set to 0 whatever
                    // the table lookup gave.
                    SetWiperValue(id * 2, wValue, wValue);
                }
                Wpr0_Value.Text = "0";
                Wpr1_Value.Text = "0";
                Wpr2_Value.Text = "0";
                Wpr3_Value.Text = "0";
                Wpr4_Value.Text = "0";
                Wpr5_Value.Text = "0";
                Wpr6_Value.Text = "0";
                Wpr7_Value.Text = "0";

			}catch(Exception ex) {
                    SystemError(ex);
            }

        }

        private void btnRefresh_Click(object sender, System.EventArgs e) {
            try {
                this.RefreshView();
			}catch(Exception ex) {
                    SystemError(ex);
            }
        }

      /// <summary>
      /// Switching radios fires both handlers. This one enables the all-channel box when Individual
      /// is cleared.
      /// </summary>
      private void selIndivual_CheckedChanged(object sender, EventArgs e) {
         this.setAllVal.Enabled = !selIndivual.Checked;
         WiperEntryEnable(selIndivual.Checked);
      }

      /// <summary>
      /// Also locks the channel selector while All is chosen.
      /// </summary>
      private void selAll_CheckedChanged(object sender, EventArgs e) {
         this.setAllVal.Enabled = selAll.Checked;
         this.wiperChanSet.Enabled = !selAll.Checked;
         WiperEntryEnable(!selAll.Checked);
      }

      private void WiperEntryEnable(bool enable) {
         this.Wpr0_Value.Enabled = enable;
         this.Wpr1_Value.Enabled = enable;
         this.Wpr2_Value.Enabled = enable;
         this.Wpr3_Value.Enabled = enable;
         this.Wpr4_Value.Enabled = enable;
         this.Wpr5_Value.Enabled = enable;
         this.Wpr6_Value.Enabled = enable;
         this.Wpr7_Value.Enabled = enable;
      }

		private void LS_dataRate_TextChanged(object sender, System.EventArgs e) {
            try {
                // Empty text, or text containing a space, is ignored; anything else that is not
                // hex is reported.
                if(LS_dataRate.Text != "" && !LS_dataRate.Text.Contains(" "))
                   _dataRate = Convert.ToUInt16(LS_dataRate.Text,16);
            } catch(Exception ex) {
				SystemError(ex);
			}   
		}

		/// <summary>
		/// The channel mask is read as hex and capped at 7. The rewrite is guarded by _doEvent, but
		/// this handler does not check _doEvent, so it runs again on its own change.
		/// </summary>
		private void LS_TestSel_TextChanged(object sender, System.EventArgs e) {
			try {
               if (LS_TestSel.Text != "" && !LS_TestSel.Text.Contains(" ")) {
                  ushort chMask = Convert.ToUInt16(LS_TestSel.Text,16);
                  // Example: "1F" is 31, above 7, so the box is rewritten to "7" and only channels
                  // 0 to 2 can be selected.
                  if(chMask > 7) {
                     _doEvent = false;
                     chMask = 7;
                     LS_TestSel.Text = "7";
                     _doEvent = true;
                  }
                  _testChannels = chMask;
                }
		    } catch(Exception ex) {
				SystemError(ex);
			}
		}

        /// <summary>
        /// Durations above the tester maximum are clamped and written back to the box. _doEvent
        /// stops that rewrite from re-entering this handler, so _testDuration is not updated on the
        /// clamped path.
        /// </summary>
        private void txtDurationReg_TextChanged(object sender, System.EventArgs e) {

            if(!_doEvent)
               return;

            try {
               if (txtDurationReg.Text != "" && !txtDurationReg.Text.Contains(" ")) {
                  ushort rVal = Convert.ToUInt16(txtDurationReg.Text,10);
                  // _hto.MaxDuration is read on each change, so the limit follows the tester.
                  if(rVal > _hto.MaxDuration) {
                      _doEvent = false;
                      _hto.DisplayUserRsrcMsgBox(_testerId, "WRN_MAX_DURATION_EXCEEDED");
                      rVal = _hto.MaxDuration;
                      txtDurationReg.Text = string.Format("{0:d}", rVal);
                  }else
                      _testDuration = rVal;
                  _doEvent = true;
               }
            } catch(Exception ex) {
                 SystemError(ex);
            }
            return;
		}
        
        private void chck_LsCont_CheckedChanged(object sender, System.EventArgs e) {
            // Only the flag changes; the register is written on Set or Start.
            _cBit = chck_LsCont.Checked;
        }

        private void btn_ParamSet_Click(object sender, System.EventArgs e) {
            // Writes the typed duration and, in continuity mode, the continuity time.
            DurationWrt();
        }

        private void btnWiperCal_Click(object sender, EventArgs e) {
           this.DoCalibration();
        }

        private void chk_lsContinuity_CheckedChanged(object sender, EventArgs e) {
             // Only the mode flag changes; the registers follow on Set or Start.
             _continuityTest = chk_lsContinuity.Checked;
        }

        #endregion

        #region FormControlMethods

        /// <summary>
        /// Re-enables the button that opened this view, so it can be opened again after the form is
        /// closed.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
				if (components != null) 
				{
					components.Dispose();
				}
			}
            if(_btnView != null)
                _btnView.Enabled = true;
			base.Dispose(disposing);
		}
        
            
		/// <summary>
		/// Builds the controls and wires their handlers. Initial texts such as "00" and "00000" are
		/// set before each TextChanged handler is attached, so no handler runs here while _hto is
		/// still null.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLsTstReg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listContTimerReg = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.headerLckBits = new System.Windows.Forms.TextBox();
            this.serdesLckBits = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.LS_TestSel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDurationReg = new System.Windows.Forms.TextBox();
            this.LS_dataRate = new System.Windows.Forms.TextBox();
            this.btn_ParamSet = new System.Windows.Forms.Button();
            this.chk_lsContinuity = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chck_LsCont = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btn_LSstart = new System.Windows.Forms.Button();
            this.btn_LsIdentify = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.wiperChanSet = new System.Windows.Forms.NumericUpDown();
            this.selAll = new System.Windows.Forms.RadioButton();
            this.selIndivual = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.setAllVal = new System.Windows.Forms.TextBox();
            this.btnWiperSet = new System.Windows.Forms.Button();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.btnRdDn = new System.Windows.Forms.Button();
            this.btnWrDn = new System.Windows.Forms.Button();
            this.btnWiperCal = new System.Windows.Forms.Button();
            this.btnWiperReset = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Wpr7_Value = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Wpr6_Value = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Wpr5_Value = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Wpr4_Value = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Wpr3_Value = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Wpr2_Value = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Wpr1_Value = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Wpr0_Value = new System.Windows.Forms.TextBox();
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
            this.LS_Test_Timer = new System.Windows.Forms.ColumnHeader();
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
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wiperChanSet)).BeginInit();
            this.groupBox24.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox14);
            this.groupBox1.Controls.Add(this.groupBox5);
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
            this.groupBox1.Location = new System.Drawing.Point(3, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 606);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Low Speed Test Registers";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listContTimerReg);
            this.groupBox2.Location = new System.Drawing.Point(5, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(322, 64);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Continuity";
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
            this.listContTimerReg.Size = new System.Drawing.Size(305, 42);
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
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.groupBox4);
            this.groupBox14.Controls.Add(this.btnRefresh);
            this.groupBox14.Controls.Add(this.btn_LSstart);
            this.groupBox14.Controls.Add(this.btn_LsIdentify);
            this.groupBox14.Location = new System.Drawing.Point(333, 16);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(231, 187);
            this.groupBox14.TabIndex = 11;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Test Control";
            this.groupBox14.UseCompatibleTextRendering = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.headerLckBits);
            this.groupBox4.Controls.Add(this.serdesLckBits);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.LS_TestSel);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.txtDurationReg);
            this.groupBox4.Controls.Add(this.LS_dataRate);
            this.groupBox4.Controls.Add(this.btn_ParamSet);
            this.groupBox4.Controls.Add(this.chk_lsContinuity);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.chck_LsCont);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(61, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(167, 167);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Params";
            // 
            // headerLckBits
            // 
            this.headerLckBits.Enabled = false;
            this.headerLckBits.Location = new System.Drawing.Point(15, 141);
            this.headerLckBits.MaxLength = 8;
            this.headerLckBits.Name = "headerLckBits";
            this.headerLckBits.Size = new System.Drawing.Size(58, 20);
            this.headerLckBits.TabIndex = 25;
            this.headerLckBits.Text = "00000000";
            // 
            // serdesLckBits
            // 
            this.serdesLckBits.Enabled = false;
            this.serdesLckBits.Location = new System.Drawing.Point(79, 141);
            this.serdesLckBits.MaxLength = 8;
            this.serdesLckBits.Name = "serdesLckBits";
            this.serdesLckBits.Size = new System.Drawing.Size(58, 20);
            this.serdesLckBits.TabIndex = 23;
            this.serdesLckBits.Text = "00000000";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "Channel(s)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "0x";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 124);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "HDR Lock";
            // 
            // LS_TestSel
            // 
            this.LS_TestSel.Location = new System.Drawing.Point(32, 32);
            this.LS_TestSel.MaxLength = 2;
            this.LS_TestSel.Name = "LS_TestSel";
            this.LS_TestSel.Size = new System.Drawing.Size(25, 20);
            this.LS_TestSel.TabIndex = 6;
            this.LS_TestSel.Text = "00";
            this.LS_TestSel.TextChanged += new System.EventHandler(this.LS_TestSel_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(79, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Duration Secs";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(74, 124);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "SERDES Lock";
            // 
            // txtDurationReg
            // 
            this.txtDurationReg.Location = new System.Drawing.Point(82, 31);
            this.txtDurationReg.MaxLength = 5;
            this.txtDurationReg.Name = "txtDurationReg";
            this.txtDurationReg.Size = new System.Drawing.Size(47, 20);
            this.txtDurationReg.TabIndex = 5;
            this.txtDurationReg.Text = "00000";
            this.txtDurationReg.TextChanged += new System.EventHandler(this.txtDurationReg_TextChanged);
            // 
            // LS_dataRate
            // 
            this.LS_dataRate.Location = new System.Drawing.Point(33, 75);
            this.LS_dataRate.MaxLength = 2;
            this.LS_dataRate.Name = "LS_dataRate";
            this.LS_dataRate.Size = new System.Drawing.Size(25, 20);
            this.LS_dataRate.TabIndex = 6;
            this.LS_dataRate.Text = "00";
            this.LS_dataRate.TextChanged += new System.EventHandler(this.LS_dataRate_TextChanged);
            // 
            // btn_ParamSet
            // 
            this.btn_ParamSet.Location = new System.Drawing.Point(15, 100);
            this.btn_ParamSet.Name = "btn_ParamSet";
            this.btn_ParamSet.Size = new System.Drawing.Size(49, 21);
            this.btn_ParamSet.TabIndex = 19;
            this.btn_ParamSet.Text = "Set";
            this.btn_ParamSet.UseVisualStyleBackColor = true;
            this.btn_ParamSet.Click += new System.EventHandler(this.btn_ParamSet_Click);
            // 
            // chk_lsContinuity
            // 
            this.chk_lsContinuity.AutoSize = true;
            this.chk_lsContinuity.Location = new System.Drawing.Point(82, 78);
            this.chk_lsContinuity.Name = "chk_lsContinuity";
            this.chk_lsContinuity.Size = new System.Drawing.Size(72, 17);
            this.chk_lsContinuity.TabIndex = 22;
            this.chk_lsContinuity.Text = "Continuity";
            this.chk_lsContinuity.UseVisualStyleBackColor = true;
            this.chk_lsContinuity.CheckedChanged += new System.EventHandler(this.chk_lsContinuity_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 59);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Rate";
            // 
            // chck_LsCont
            // 
            this.chck_LsCont.AutoSize = true;
            this.chck_LsCont.Location = new System.Drawing.Point(82, 55);
            this.chck_LsCont.Name = "chck_LsCont";
            this.chck_LsCont.Size = new System.Drawing.Size(79, 17);
            this.chck_LsCont.TabIndex = 20;
            this.chck_LsCont.Text = "Continuous";
            this.chck_LsCont.UseVisualStyleBackColor = true;
            this.chck_LsCont.CheckedChanged += new System.EventHandler(this.chck_LsCont_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "0x";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(4, 90);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(56, 24);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btn_LSstart
            // 
            this.btn_LSstart.Location = new System.Drawing.Point(6, 19);
            this.btn_LSstart.Name = "btn_LSstart";
            this.btn_LSstart.Size = new System.Drawing.Size(49, 22);
            this.btn_LSstart.TabIndex = 0;
            this.btn_LSstart.Text = "Start";
            this.btn_LSstart.UseVisualStyleBackColor = true;
            this.btn_LSstart.Click += new System.EventHandler(this.btn_LSstart_Click);
            // 
            // btn_LsIdentify
            // 
            this.btn_LsIdentify.Location = new System.Drawing.Point(6, 55);
            this.btn_LsIdentify.Name = "btn_LsIdentify";
            this.btn_LsIdentify.Size = new System.Drawing.Size(49, 22);
            this.btn_LsIdentify.TabIndex = 8;
            this.btn_LsIdentify.Text = "Identify";
            this.btn_LsIdentify.UseVisualStyleBackColor = true;
            this.btn_LsIdentify.Click += new System.EventHandler(this.btn_LsIdentify_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.grpBox);
            this.groupBox5.Controls.Add(this.groupBox24);
            this.groupBox5.Controls.Add(this.btnWiperCal);
            this.groupBox5.Controls.Add(this.btnWiperReset);
            this.groupBox5.Controls.Add(this.groupBox10);
            this.groupBox5.Controls.Add(this.groupBox11);
            this.groupBox5.Controls.Add(this.groupBox12);
            this.groupBox5.Controls.Add(this.groupBox13);
            this.groupBox5.Controls.Add(this.groupBox9);
            this.groupBox5.Controls.Add(this.groupBox8);
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Location = new System.Drawing.Point(6, 202);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(558, 130);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Channel Wiper Settings";
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.wiperChanSet);
            this.grpBox.Controls.Add(this.selAll);
            this.grpBox.Controls.Add(this.selIndivual);
            this.grpBox.Controls.Add(this.label13);
            this.grpBox.Controls.Add(this.setAllVal);
            this.grpBox.Controls.Add(this.btnWiperSet);
            this.grpBox.Location = new System.Drawing.Point(345, 44);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(158, 80);
            this.grpBox.TabIndex = 12;
            this.grpBox.TabStop = false;
            this.grpBox.Text = "Update";
            // 
            // wiperChanSet
            // 
            this.wiperChanSet.Location = new System.Drawing.Point(94, 32);
            this.wiperChanSet.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.wiperChanSet.Name = "wiperChanSet";
            this.wiperChanSet.Size = new System.Drawing.Size(39, 20);
            this.wiperChanSet.TabIndex = 14;
            // 
            // selAll
            // 
            this.selAll.AutoSize = true;
            this.selAll.Location = new System.Drawing.Point(74, 57);
            this.selAll.Name = "selAll";
            this.selAll.Size = new System.Drawing.Size(36, 17);
            this.selAll.TabIndex = 13;
            this.selAll.Text = "All";
            this.selAll.UseVisualStyleBackColor = true;
            this.selAll.CheckedChanged += new System.EventHandler(this.selAll_CheckedChanged);
            // 
            // selIndivual
            // 
            this.selIndivual.AutoSize = true;
            this.selIndivual.Checked = true;
            this.selIndivual.Location = new System.Drawing.Point(74, 12);
            this.selIndivual.Name = "selIndivual";
            this.selIndivual.Size = new System.Drawing.Size(70, 17);
            this.selIndivual.TabIndex = 12;
            this.selIndivual.TabStop = true;
            this.selIndivual.Text = "Individual";
            this.selIndivual.UseVisualStyleBackColor = true;
            this.selIndivual.CheckedChanged += new System.EventHandler(this.selIndivual_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(40, 59);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "mV";
            // 
            // setAllVal
            // 
            this.setAllVal.Enabled = false;
            this.setAllVal.Location = new System.Drawing.Point(6, 56);
            this.setAllVal.MaxLength = 3;
            this.setAllVal.Name = "setAllVal";
            this.setAllVal.Size = new System.Drawing.Size(31, 20);
            this.setAllVal.TabIndex = 10;
            this.setAllVal.Text = "000";
            // 
            // btnWiperSet
            // 
            this.btnWiperSet.Location = new System.Drawing.Point(6, 21);
            this.btnWiperSet.Name = "btnWiperSet";
            this.btnWiperSet.Size = new System.Drawing.Size(37, 22);
            this.btnWiperSet.TabIndex = 8;
            this.btnWiperSet.Text = "Set";
            this.btnWiperSet.UseVisualStyleBackColor = true;
            this.btnWiperSet.Click += new System.EventHandler(this.btnWiperSet_Click);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.btnRdDn);
            this.groupBox24.Controls.Add(this.btnWrDn);
            this.groupBox24.Location = new System.Drawing.Point(378, 9);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(139, 35);
            this.groupBox24.TabIndex = 11;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Status";
            // 
            // btnRdDn
            // 
            this.btnRdDn.BackColor = System.Drawing.Color.LightGray;
            this.btnRdDn.Enabled = false;
            this.btnRdDn.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnRdDn.Location = new System.Drawing.Point(72, 12);
            this.btnRdDn.Name = "btnRdDn";
            this.btnRdDn.Size = new System.Drawing.Size(41, 20);
            this.btnRdDn.TabIndex = 4;
            this.btnRdDn.Text = "RdDn";
            this.btnRdDn.UseVisualStyleBackColor = false;
            // 
            // btnWrDn
            // 
            this.btnWrDn.BackColor = System.Drawing.Color.LightGray;
            this.btnWrDn.Enabled = false;
            this.btnWrDn.Font = new System.Drawing.Font("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnWrDn.Location = new System.Drawing.Point(25, 12);
            this.btnWrDn.Name = "btnWrDn";
            this.btnWrDn.Size = new System.Drawing.Size(41, 20);
            this.btnWrDn.TabIndex = 3;
            this.btnWrDn.Text = "WrDn";
            this.btnWrDn.UseVisualStyleBackColor = false;
            // 
            // btnWiperCal
            // 
            this.btnWiperCal.Location = new System.Drawing.Point(507, 88);
            this.btnWiperCal.Name = "btnWiperCal";
            this.btnWiperCal.Size = new System.Drawing.Size(45, 22);
            this.btnWiperCal.TabIndex = 10;
            this.btnWiperCal.Text = "Calib";
            this.btnWiperCal.UseVisualStyleBackColor = true;
            this.btnWiperCal.Click += new System.EventHandler(this.btnWiperCal_Click);
            // 
            // btnWiperReset
            // 
            this.btnWiperReset.Location = new System.Drawing.Point(507, 60);
            this.btnWiperReset.Name = "btnWiperReset";
            this.btnWiperReset.Size = new System.Drawing.Size(45, 22);
            this.btnWiperReset.TabIndex = 9;
            this.btnWiperReset.Text = "Reset";
            this.btnWiperReset.UseVisualStyleBackColor = true;
            this.btnWiperReset.Click += new System.EventHandler(this.btnWiperReset_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label7);
            this.groupBox10.Controls.Add(this.Wpr7_Value);
            this.groupBox10.Location = new System.Drawing.Point(262, 71);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(78, 46);
            this.groupBox10.TabIndex = 7;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Channel 7";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(48, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "mV";
            // 
            // Wpr7_Value
            // 
            this.Wpr7_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr7_Value.MaxLength = 3;
            this.Wpr7_Value.Name = "Wpr7_Value";
            this.Wpr7_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr7_Value.TabIndex = 8;
            this.Wpr7_Value.Text = "000";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label8);
            this.groupBox11.Controls.Add(this.Wpr6_Value);
            this.groupBox11.Location = new System.Drawing.Point(178, 71);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(78, 46);
            this.groupBox11.TabIndex = 6;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Channel 6";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(48, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "mV";
            // 
            // Wpr6_Value
            // 
            this.Wpr6_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr6_Value.MaxLength = 3;
            this.Wpr6_Value.Name = "Wpr6_Value";
            this.Wpr6_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr6_Value.TabIndex = 8;
            this.Wpr6_Value.Text = "000";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label9);
            this.groupBox12.Controls.Add(this.Wpr5_Value);
            this.groupBox12.Location = new System.Drawing.Point(94, 71);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(78, 46);
            this.groupBox12.TabIndex = 5;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Channel 5";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(48, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "mV";
            // 
            // Wpr5_Value
            // 
            this.Wpr5_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr5_Value.MaxLength = 3;
            this.Wpr5_Value.Name = "Wpr5_Value";
            this.Wpr5_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr5_Value.TabIndex = 8;
            this.Wpr5_Value.Text = "000";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label10);
            this.groupBox13.Controls.Add(this.Wpr4_Value);
            this.groupBox13.Location = new System.Drawing.Point(10, 71);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(78, 46);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Channel 4";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "mV";
            // 
            // Wpr4_Value
            // 
            this.Wpr4_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr4_Value.MaxLength = 3;
            this.Wpr4_Value.Name = "Wpr4_Value";
            this.Wpr4_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr4_Value.TabIndex = 8;
            this.Wpr4_Value.Text = "000";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.Wpr3_Value);
            this.groupBox9.Location = new System.Drawing.Point(262, 15);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(78, 46);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Channel 3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(48, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "mV";
            // 
            // Wpr3_Value
            // 
            this.Wpr3_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr3_Value.MaxLength = 3;
            this.Wpr3_Value.Name = "Wpr3_Value";
            this.Wpr3_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr3_Value.TabIndex = 8;
            this.Wpr3_Value.Text = "000";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.Wpr2_Value);
            this.groupBox8.Location = new System.Drawing.Point(178, 15);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(78, 46);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Channel 2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "mV";
            // 
            // Wpr2_Value
            // 
            this.Wpr2_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr2_Value.MaxLength = 3;
            this.Wpr2_Value.Name = "Wpr2_Value";
            this.Wpr2_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr2_Value.TabIndex = 8;
            this.Wpr2_Value.Text = "000";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.Wpr1_Value);
            this.groupBox7.Location = new System.Drawing.Point(94, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(78, 46);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Channel 1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "mV";
            // 
            // Wpr1_Value
            // 
            this.Wpr1_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr1_Value.MaxLength = 3;
            this.Wpr1_Value.Name = "Wpr1_Value";
            this.Wpr1_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr1_Value.TabIndex = 8;
            this.Wpr1_Value.Text = "000";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.Wpr0_Value);
            this.groupBox6.Location = new System.Drawing.Point(10, 15);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(78, 46);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Channel 0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "mV";
            // 
            // Wpr0_Value
            // 
            this.Wpr0_Value.Location = new System.Drawing.Point(15, 19);
            this.Wpr0_Value.MaxLength = 3;
            this.Wpr0_Value.Name = "Wpr0_Value";
            this.Wpr0_Value.Size = new System.Drawing.Size(31, 20);
            this.Wpr0_Value.TabIndex = 8;
            this.Wpr0_Value.Text = "000";
            // 
            // grpBoxStat8
            // 
            this.grpBoxStat8.Controls.Add(this.listStat8Reg);
            this.grpBoxStat8.Location = new System.Drawing.Point(294, 538);
            this.grpBoxStat8.Name = "grpBoxStat8";
            this.grpBoxStat8.Size = new System.Drawing.Size(273, 60);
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
            this.listStat8Reg.Location = new System.Drawing.Point(8, 14);
            this.listStat8Reg.Name = "listStat8Reg";
            this.listStat8Reg.Scrollable = false;
            this.listStat8Reg.Size = new System.Drawing.Size(257, 41);
            this.listStat8Reg.TabIndex = 1;
            this.listStat8Reg.UseCompatibleStateImageBehavior = false;
            this.listStat8Reg.View = System.Windows.Forms.View.Details;
            // 
            // SpdStat8_Blk
            // 
            this.SpdStat8_Blk.Text = "Blk";
            this.SpdStat8_Blk.Width = 32;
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
            this.grpBoxStat4.Location = new System.Drawing.Point(292, 402);
            this.grpBoxStat4.Name = "grpBoxStat4";
            this.grpBoxStat4.Size = new System.Drawing.Size(273, 67);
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
            this.listStat4Reg.Location = new System.Drawing.Point(8, 16);
            this.listStat4Reg.Name = "listStat4Reg";
            this.listStat4Reg.Scrollable = false;
            this.listStat4Reg.Size = new System.Drawing.Size(257, 41);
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
            this.SpdStat4_Offset.Width = 45;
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
            this.groupTimer.Controls.Add(this.listTimerReg);
            this.groupTimer.Location = new System.Drawing.Point(6, 81);
            this.groupTimer.Name = "groupTimer";
            this.groupTimer.Size = new System.Drawing.Size(321, 58);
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
            this.LS_Test_Timer});
            this.listTimerReg.FullRowSelect = true;
            this.listTimerReg.GridLines = true;
            this.listTimerReg.Location = new System.Drawing.Point(10, 14);
            this.listTimerReg.Name = "listTimerReg";
            this.listTimerReg.Scrollable = false;
            this.listTimerReg.Size = new System.Drawing.Size(305, 42);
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
            // LS_Test_Timer
            // 
            this.LS_Test_Timer.Text = "LS Timer";
            this.LS_Test_Timer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LS_Test_Timer.Width = 226;
            // 
            // grpBoxStat7
            // 
            this.grpBoxStat7.Controls.Add(this.listStat7Reg);
            this.grpBoxStat7.Location = new System.Drawing.Point(9, 537);
            this.grpBoxStat7.Name = "grpBoxStat7";
            this.grpBoxStat7.Size = new System.Drawing.Size(275, 61);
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
            this.listStat7Reg.Location = new System.Drawing.Point(8, 13);
            this.listStat7Reg.Name = "listStat7Reg";
            this.listStat7Reg.Scrollable = false;
            this.listStat7Reg.Size = new System.Drawing.Size(259, 42);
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
            this.grpBoxStat3.Location = new System.Drawing.Point(9, 402);
            this.grpBoxStat3.Name = "grpBoxStat3";
            this.grpBoxStat3.Size = new System.Drawing.Size(273, 67);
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
            this.listStat3Reg.Location = new System.Drawing.Point(8, 16);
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
            this.grpBoxStat2.Location = new System.Drawing.Point(290, 332);
            this.grpBoxStat2.Name = "grpBoxStat2";
            this.grpBoxStat2.Size = new System.Drawing.Size(273, 67);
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
            this.listStat2Reg.Location = new System.Drawing.Point(8, 17);
            this.listStat2Reg.Name = "listStat2Reg";
            this.listStat2Reg.Scrollable = false;
            this.listStat2Reg.Size = new System.Drawing.Size(257, 41);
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
            this.grpBoxStat6.Location = new System.Drawing.Point(294, 472);
            this.grpBoxStat6.Name = "grpBoxStat6";
            this.grpBoxStat6.Size = new System.Drawing.Size(273, 62);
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
            this.listStat6Reg.Location = new System.Drawing.Point(8, 13);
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
            this.grpBoxStat1.Location = new System.Drawing.Point(5, 331);
            this.grpBoxStat1.Name = "grpBoxStat1";
            this.grpBoxStat1.Size = new System.Drawing.Size(275, 68);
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
            this.listStat1Reg.Location = new System.Drawing.Point(11, 18);
            this.listStat1Reg.Name = "listStat1Reg";
            this.listStat1Reg.Scrollable = false;
            this.listStat1Reg.Size = new System.Drawing.Size(257, 41);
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
            this.grpBoxStat5.Location = new System.Drawing.Point(9, 472);
            this.grpBoxStat5.Name = "grpBoxStat5";
            this.grpBoxStat5.Size = new System.Drawing.Size(275, 61);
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
            this.listStat5Reg.Location = new System.Drawing.Point(10, 12);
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
            this.groupBox3.Location = new System.Drawing.Point(5, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(322, 65);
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
            this.listDurationReg.Location = new System.Drawing.Point(11, 16);
            this.listDurationReg.Name = "listDurationReg";
            this.listDurationReg.Scrollable = false;
            this.listDurationReg.Size = new System.Drawing.Size(305, 42);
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
            this.tmrCM_field.Width = 27;
            // 
            // tmrDuration_field
            // 
            this.tmrDuration_field.Text = "Test Duration";
            this.tmrDuration_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tmrDuration_field.Width = 203;
            // 
            // FrmLsTstReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 608);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLsTstReg";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.grpBox.ResumeLayout(false);
            this.grpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wiperChanSet)).EndInit();
            this.groupBox24.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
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
