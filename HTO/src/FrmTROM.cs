/*
 * Reads and writes a paged memory on an attached unit through CHTO register calls, and shows and
 * edits the unit's GPIO and LED registers. All register traffic goes through Read and Write, which
 * act on the shared _blkNum and _regOffset fields, so every caller sets both before each access. A
 * page read writes a command word to the control register, waits for the done flag, then reads
 * four 16-bit words from the read data register. A page write first loads four words into the
 * write data register, then issues the command and waits. View(true) runs DumpPages, which refills
 * the identification, GUID, LED and GPIO controls with _doEvents off, so control change handlers
 * write to hardware only after that refresh.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace HTO
{
    /// <summary>
    /// Summary description for frmTROM.
    /// </summary>
    public class FrmTROM : System.Windows.Forms.Form
    {
        #region Definitions, Constants, Globals
        /// <summary>
        /// Highest start address the address box and TROMDump accept; MAX_ROM_SIZE adds one page,
        /// giving 0x4000, the byte total at which ReadPage closes a dump line.
        /// </summary>
        const UInt32 MAX_ROM_ADDR = 0x3FF8;
        const UInt32 MAX_ROM_SIZE = MAX_ROM_ADDR + TROM_PAGE_SIZE;
        /// <summary>
        /// Upper bound on the address distance TROMDump covers in one dump, counted in page units
        /// of 8 rather than in pages.
        /// </summary>
        const UInt32 MAX_DISPLAY_ADDR = 0x1F0;
        const UInt32 TROM_PAGE_SIZE = 8;                // 4 words
        /// <summary>
        /// Number of 16-bit words moved per page in either direction; any pageData array handed to
        /// the page methods needs at least this many elements.
        /// </summary>
        const UInt32 TROM_PAGE_ACCESS_COUNT = 4;
        const byte TROM_CTRL_BLK_NUM = 8;
        /// <summary>
        /// Offset 0 takes the command word, which holds the page number in bits 8-15 and the read
        /// or write request in the low bits, so the address and command registers share one offset.
        /// </summary>
        const byte TROM_RD_WR_REG = 0;
        const byte TROM_ADDR_REG = 0;
        const byte TROM_WR_DATA_REG = 2;
        const byte TROM_RD_DATA_REG = 4;
        //GPIO Block Constants
        const byte GPIO_BLK_NUM = 9;
        const byte GPIO_CTRL_REG = 4;
        const byte LED_CTRL_REG =  6;
        //TROM Pages
        const ushort TROM_BASE_PAGE_NUM = 0;
        const ushort BASE_CHAN_CAL_PAGE = 0x10;
        /// <summary>
        /// Page holding the ID bytes that UpdateGUID shows; TROM_VERSION_PAGE holds the TROM
        /// revision in word 1 and the DC channel count in word 0.
        /// </summary>
        const ushort GUID_PAGE_NUM      = 0xF8;
        const ushort TROM_VERSION_PAGE  = 8;
        //Led Control Constants
        const ushort CLEAR_LEDS =  0x00;        // W: Clear_LEDS Reg 9, Address 0x6
        /// <summary>
        /// Keeps bits 0-5, the three 2-bit LED fields, and drops the pass/fail bits 6-7 that
        /// SOLID_PASS and BLINK_FAIL set.
        /// </summary>
        const ushort CLEAR_BLINK = 0x3F;
        const ushort SOLID_PASS =  0x80;
        const ushort BLINK_FAIL =  0x40;
        const ushort MASK_PASS_FAIL = 0xC0;
        const ushort MASK_LED0 =   0x03;
        const ushort MASK_LED1 =   0x0C;
        const ushort MASK_LED2 =   0x30;

        /// <summary>
        /// Passed to WaitDone so it knows whether to wait for a write or a read to complete.
        /// </summary>
        const bool WRITE = true;
        const bool READ = false;

        /// <summary>
        /// Command bits ORed with the shifted page number; for example, page 8 read gives 0x0801
        /// and page 8 write gives 0x0802.
        /// </summary>
        const uint REG_WR = 0x2;
        const uint REG_RD = 0x1;
        const uint REG_WRDN = 0x8;
        const uint REG_RDDN = 0x4;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox romTxtBox;
        private System.Windows.Forms.Button _btnView = null;

        /// <summary>
        /// Every register access, done wait, trace flag, response filter and config parse goes
        /// through this object, so it must be set before any property or page method runs.
        /// </summary>
        private CHTO _hto = null;
        private System.Windows.Forms.Label addrLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRegAddr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRegWrite;
        private System.Windows.Forms.Button btnRegRead;
        private System.Windows.Forms.TextBox txtRegData1;
        private System.Windows.Forms.Label dataLbl1;
        private System.Windows.Forms.Button btn_loadCfg;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkGPIO_07;
        private System.Windows.Forms.CheckBox chkGPIO_06;
        private System.Windows.Forms.CheckBox chkGPIO_05;
        private System.Windows.Forms.CheckBox chkGPIO_04;
        private System.Windows.Forms.CheckBox chkGPIO_03;
        private System.Windows.Forms.CheckBox chkGPIO_02;
        private System.Windows.Forms.CheckBox chkGPIO_01;
        private System.Windows.Forms.CheckBox chkGPIO_00;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown num_Led2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown num_Led1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown num_Led0;
        private System.Windows.Forms.Button btn_Identify;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chk_FE;
        private System.Windows.Forms.Button btn_Clr;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.Button btnRdDn;
        private System.Windows.Forms.Button btnWrDn;
        private System.Windows.Forms.CheckBox chk_ROMdump;
        private System.Windows.Forms.Label dataLbl2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRegData2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnCS_Refresh;
        private System.Windows.Forms.TextBox HSIT_TestCount;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox HSIT_MaxConn;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox HSpeedConn;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox HSIT_Version;
        private System.Windows.Forms.TextBox DCConn;
        private System.Windows.Forms.TextBox LSpeedConn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox GUIDGrp;
        private System.Windows.Forms.Label guidLabel;

        /// <summary>
        /// Gate checked by every control change handler; false until DumpPages finishes, so
        /// programmatic updates of the controls don't write back to the registers.
        /// </summary>
        bool _doEvents = false;
        /// <summary>
        /// Set by View(true) and not cleared in this form; while true, ready, write and dump read
        /// failures print a line into the text box.
        /// </summary>
        bool _viewMode = false;
        /// <summary>
        /// Target register offset and block for the next Read or Write; each method that touches
        /// hardware overwrites both first.
        /// </summary>
        byte _regOffset = 0;
        byte _blkNum = TROM_CTRL_BLK_NUM;
        /// <summary>
        /// Cached register images; handlers change one field in the cache and write the whole
        /// value, so the cache must match the hardware for other bits to survive.
        /// </summary>
        ushort _gpioState = 0, _ledState = 0;
        int _maxHSpdChs = 0, _maxLSpdChs = 0, _maxDcChs = 0;
        /// <summary>
        /// Words already placed on the current dump line, 0 to 4; _linBuf holds that line's text
        /// and is also reused for error messages.
        /// </summary>
        UInt32  _linCharCnt = 0;
        string _linBuf = null;
        /// <summary>
        /// Last configuration path chosen, offered again as the dialog's default name.
        /// </summary>
        string _cfgFile = "";
        /// <summary>
        /// Shared buffer for UpdateGUID and UpdateIdentifiers; only elements 0-3 are filled by a
        /// page read.
        /// </summary>
        ushort[] _pageData = new ushort[5];
        #endregion
        public System.Windows.Forms.Timer WaitTimer = null;
        public long _waitCnt = 0;
        private System.Windows.Forms.RadioButton rdoPass;
        private System.Windows.Forms.RadioButton rdoClr;
        private System.Windows.Forms.RadioButton rdoFail;
        private System.ComponentModel.IContainer components = null;

        #region Constructor/Destructor
        public FrmTROM(CHTO theHto)
        {
            
            // The LED and GPIO properties are read once here only to load _ledState and _gpioState
            // from the hardware, so the first partial update from a UI handler starts from real
            // register contents; the local values are not used.
            ushort led = 0, gpio = 0;
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Text = "TROM";
            // _hto has to be assigned before the LED and GPIO getters run, because they call Read,
            // which calls into _hto.
            _hto = theHto;
            led = LED;
            gpio = GPIO;
        }

        /// <summary>
        /// The components container is disposed only on the disposing path.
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

            // Re-enables the button that opened this view whenever the form is disposed, including
            // the non-disposing path.
            if (_btnView != null) _btnView.Enabled = true;
            base.Dispose( disposing );
        }
        #endregion

        #region HTO commands
        /// <summary>
        /// The hardware revision is the low byte of word 0 of page 0, the same byte
        /// UpdateIdentifiers shows as the version; hwRev stays 0 when the read fails.
        /// </summary>
        public bool HardwareRevision(out ushort hwRev)
        {
            bool ok = false;
            ushort[] pageData = new ushort[TROM_PAGE_ACCESS_COUNT];

            hwRev = 0;
            if (ok = TROMReadPage(TROM_BASE_PAGE_NUM, pageData))
                hwRev = (ushort)(pageData[0] & 0xFF);
            return ok;
        }

        /// <summary>
        /// The TROM revision is the low byte of word 1 of page 8; TROMRev stays 0 when the read
        /// fails.
        /// </summary>
        public bool TROMRevision(out ushort TROMRev)
        {
            bool ok = false;
            ushort[] pageData = new ushort[TROM_PAGE_ACCESS_COUNT];

            TROMRev = 0;
            if (ok = TROMReadPage(TROM_VERSION_PAGE, pageData)) 
                TROMRev = (ushort)(pageData[1] & 0xFF);
            return ok;
        }

        /// <summary>
        /// The window title is rebuilt from the unit's current identifier each time this is called.
        /// </summary>
        public void UpdateIdentifier()
        {
            Text = _hto.Identifier + " TROM";
        }

        /// <summary>
        /// Opening the view disables the caller's button and dumps all pages with response
        /// filtering on; closing only stops UI events from writing to the hardware.
        /// </summary>
        public void View(bool openView, Button btnView)
        {
            try
            {
                _btnView = btnView;
                _btnView.Enabled = openView ? false : true;
                if (openView)
                {
                    _viewMode = true;
                    // Filtering is on only for the dump and is turned back off right after it; an
                    // exception in DumpPages is caught inside it, so this reset still runs.
                    _hto.FilterResponse = true;
                    DumpPages();
                    _hto.FilterResponse = false;
                }
                else _doEvents = false;
            }
            catch (Exception ex) { SystemError(ex); }
        }

        /// <summary>
        /// Writing 0 clears the three LED fields along with the pass/fail bits, not only bits 6-7.
        /// </summary>
        public void ClearPassFailIndicator()
        {
            LED = CLEAR_LEDS;
        }

        /// <summary>
        /// Returns true only if all eight channel calibration pages read and each has 5 in word 3.
        /// Any read failure stops the loop and returns false.
        /// </summary>
        public bool TestForCalibration()
        {
            bool ok = false;
            ushort calPageCnt = 0;
            ushort[] pageData = new ushort[TROM_PAGE_ACCESS_COUNT];

            // Channel pages run from 0x10 to 0x48 in steps of 8, as GetCalPageAddress computes.
            for (int wpr = 0; wpr <= 7; wpr++)
            {
                if ((ok = TROMReadPage(GetCalPageAddress(wpr), pageData)))
                {
                    // A page counts as calibrated only when its word 3 holds exactly 5.
                    if (pageData[3] == 5) calPageCnt++;
                }
                else
                {
                    break;
                }
            }
            // calPageCnt counts matching pages, so it must reach exactly 8 for every channel page to
            // match.
            return ((ok ? (calPageCnt == 8 ? true : false) : false));
        }

        /// <summary>
        /// Starts a page read: the command word carries the page number in bits 8-15 and the read
        /// flag in bit 0. For example, page 0x10 gives 0x1001. Only the low 8 bits of pageAddr are
        /// used.
        /// </summary>
        public bool TROMReadRdy(uint pageAddr)
        {
            bool ok = false;

            try
            {
                uint romAddr = ((pageAddr & 0xFF) << 8);          // Page Address
                // Read and Write act on whatever _blkNum and _regOffset currently hold, so both
                // must be set before every register access in this form.
                _blkNum = TROM_CTRL_BLK_NUM;
                _regOffset = TROM_RD_WR_REG;

                // Both status buttons go gray before each command, so the green or red that
                // follows reflects only this operation.
                btnRdDn.BackColor = Color.LightGray;
                btnWrDn.BackColor = Color.LightGray;
                if ((ok = Write(REG_RD | romAddr))) //perform Read
                {
                    // A short pause after issuing the read, before polling for done.
                    Thread.Sleep(1);
                    // WaitDone is given the control block and offset directly, not through _blkNum
                    // and _regOffset.
                    if ((ok = _hto.WaitDone(WAIT_PERIOD.WAIT_10MS, READ, TROM_CTRL_BLK_NUM, TROM_RD_WR_REG)))
                        btnRdDn.BackColor = Color.Green;
                    else btnRdDn.BackColor = Color.Red;
                }
                if (!ok && _viewMode)
                {
                    _linBuf = string.Format("TROMReadRdy failed");
                    _linBuf += "\r\n";
                    romTxtBox.AppendText(_linBuf);
                }
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }

        /// <summary>
        /// The four data words must be loaded into the write data register before the write command
        /// commits them to pageAddr. Writing stops at the first failed word and no commit is sent.
        /// pageData needs at least 4 elements.
        /// </summary>
        public bool TROMWritePage(uint pageAddr, ushort[] pageData)
        {
            bool ok = false;
            
            try
            {
                // romAddr is already shifted here, and TROMWriteRdy ORs in REG_WR; for example,
                // page 0x10 becomes 0x1000 and the command written is 0x1002.
                uint romAddr = ((pageAddr & 0xFF) << 8);          // Page Address
                _blkNum = TROM_CTRL_BLK_NUM;
                // All four words go to the same offset, so the order of the loop sets which word
                // is loaded first.
                _regOffset = TROM_WR_DATA_REG;

                for (int offset = 0; offset < TROM_PAGE_ACCESS_COUNT; offset += 1)
                {
                    if (!(ok = Write(pageData[offset]))) break;
                }
                // TROMWriteRdy moves _regOffset back to the command register but leaves _blkNum on
                // the control block set just above.
                if (ok) ok  = TROMWriteRdy(romAddr);
                if (!ok && _viewMode)
                {
                    _linBuf = string.Format("TROM page write failed at Addr: 0x{0:X3}", romAddr);
                    _linBuf += "\r\n";
                    romTxtBox.AppendText(_linBuf);
                }
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }

        /// <summary>
        /// Each channel has its own 8-unit page starting at 0x10. For example, channel 7 gives 0x10
        /// + 56 = 0x48.
        /// </summary>
        public ushort GetCalPageAddress(int wprChan)
        {
            return (ushort)(BASE_CHAN_CAL_PAGE + ((ushort)wprChan * 8));
        }

        /// <summary>
        /// Reads the four 16-bit words of one page into pageData[0..3]. The caller must supply at
        /// least 4 elements. On failure, the words read before the failure stay in the array.
        /// </summary>
        public bool TROMReadPage(ushort pageAddr, ushort[] pageData)
        {
            bool    ok = false;
            UInt32  offset = 0;
            
            try
            {
                // TROMReadRdy sets the control block and command offset, so only the offset needs
                // changing before the data reads.
                if ((ok = TROMReadRdy(pageAddr)))
                {
                    // After the read is ready, the offset moves to the read data register; each of
                    // the four reads returns the next word.
                    _regOffset = TROM_RD_DATA_REG;
                    for (offset = 0; offset < TROM_PAGE_ACCESS_COUNT; offset++)
                    {
                        uint regData = 0;
                        if ((ok = Read(out regData)))
                            pageData[offset] = (ushort)regData;
                        else break;
                    }
                }
                // This failure line is written whether or not the view is open; offset is the
                // index of the word that failed, or 0 when the ready step failed.
                if (!ok)
                {
                    _linBuf = string.Format("TROMReadPage failed at Page Address 0x{0:X3} Offset: 0x{1:X3}", pageAddr, offset);
                    _linBuf += "\r\n";
                    romTxtBox.AppendText(_linBuf);
                }
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }

        /// <summary>
        /// Fills wiperCalTable[8,5] and ORs one byte per channel into wiperTestLvl[4]. Reading
        /// stops at the first failed page, leaving later rows unchanged. The result reflects only
        /// the last page attempted.
        /// </summary>
        public bool ChWiperCalPoints(ushort[,] wiperCalTable, ushort[] wiperTestLvl)
        {
            // chrd carries the result of the last page read attempted, which decides the return
            // value.
            bool chrd = false;
            ushort   wpr = 0;
            ushort   wd = 0;
        
            try
            {
                // Five elements are allocated, but only indices 0-3 are filled by TROMReadPage and
                // used below.
                ushort[] pageData = new ushort[5];
                int      wordIdx = 0;
                bool     tracing;
            
                tracing = _hto.DoTrace;
                // Tracing is turned off during the eight page reads and restored afterwards, but
                // not if an exception escapes the loop.
                _hto.DoTrace = false;
                for (int wprChan = 0; wprChan <= 7; wprChan++)
                {
                    if ((chrd = TROMReadPage(GetCalPageAddress(wprChan), pageData)))
                    {
                        // Two channels share one test level entry. An odd channel ORs in the high
                        // byte of word 0 in place, and an even channel ORs it in shifted down. For
                        // example, word 0 = 0xAB12 on channel 3 adds 0xAB00 to wiperTestLvl[1],
                        // and on channel 2 adds 0x00AB.
                        int j = wprChan / 2;
                        wiperTestLvl[j] |= (ushort)((wprChan % 2) != 0 ? (pageData[0] & 0xFF00) : ((pageData[0] & 0xFF00) >> 8));
                        
                        // The five points are taken as word0 low, word1 high, word1 low, word2
                        // high, word2 low, because wordIdx advances after each even k.
                        for (int k = 0; k <= 4; k++)
                        {
                            // For words 0x0011, 0x2233, 0x4455 the five points come out as 0x11,
                            // 0x22, 0x33, 0x44, 0x55.
                            wpr = (k % 2) != 0 ? (ushort)((pageData[wordIdx] & 0xFF00) >> 8) : (ushort)(pageData[wordIdx] & 0x00FF);
                            wiperCalTable[wprChan, k] = wpr;
                            if((k % 2) == 0) wordIdx++;
                        }
                        wordIdx = 0;
                    }
                    else break;
                }
                _hto.DoTrace = tracing;
            }
            catch (Exception e) { SystemError(e); }
            return chrd;
        }

        /// <summary>
        /// Keeps the three 2-bit LED fields (bits 0-5), clears bits 6-7, then sets pass or fail.
        /// For example, LED 0x95 with fail gives 0x15 | 0x40 = 0x55.
        /// </summary>
        public bool PassFailIndicator
        {
            set
            {
                // The getter reads the register first, so the update starts from the current
                // hardware value rather than only the cache.
                ushort ledData = LED;
                //Clear Current State
                ledData &= CLEAR_BLINK;
                ledData |= (value) ? SOLID_PASS :  BLINK_FAIL;
                LED = ledData;
            }
        }

        /// <summary>
        /// The getter returns the last cached value when the register read fails. The setter
        /// updates the cache only when the write succeeds.
        /// </summary>
        public ushort LED
        {
            get
            {
                uint regData = 0;
                _blkNum = GPIO_BLK_NUM;
                _regOffset = LED_CTRL_REG;
                if ((Read(out regData)))
                {
                    // Only the low 8 bits are cached; the LED fields and pass/fail bits all fit in
                    // them.
                    _ledState = (ushort)(regData & 0xFF);
                }
                return _ledState;                
            }
            set
            {
                _blkNum = GPIO_BLK_NUM;
                _regOffset = LED_CTRL_REG;
                if (Write(value))
                    _ledState = (ushort)(value & 0xFF);
            }
        }

        /// <summary>
        /// GPIO bits 0-7 are the I/O lines and bit 8 is the FET enable, so reads keep 9 bits.
        /// </summary>
        public ushort GPIO
        {
            get
            {
                uint regData = 0;
                _blkNum = GPIO_BLK_NUM;
                _regOffset = GPIO_CTRL_REG;
                if ((Read(out regData)))
                {
                    _gpioState = (ushort)(regData & 0x1FF);
                }
                return _gpioState;                
            }
            set
            {
                // The setter keeps the cached FET bit and replaces only the low 8 bits. The cache
                // is updated even if the write fails.
                _gpioState &= 0x100;
                _blkNum = GPIO_BLK_NUM;
                _regOffset = GPIO_CTRL_REG;
                _gpioState |= (ushort)(value & 0xFF);
                
                Write(_gpioState);
            }
        }

        /// <summary>
        /// The three channel counts are filled by UpdateIdentifiers and stay 0 until a refresh
        /// reads the base page.
        /// </summary>
        public int MaxHSpeedChans
        {
            get { return _maxHSpdChs; }
        }

        public int MaxLSpeedChans
        {
            get { return _maxLSpdChs; }
        }

        public int MaxDcChans
        {
            get { return _maxDcChs; }
        }
        #endregion

        #region HTO Low Level Implementation
        /// <summary>
        /// Commits the loaded data words: romAddr already holds the page in bits 8-15, and bit 1
        /// requests the write.
        /// </summary>
        private bool TROMWriteRdy(uint romAddr)
        {
            bool ok = false;

            try
            {
                // Only the offset changes; _blkNum still points at the control block set by
                // TROMWritePage.
                _regOffset = TROM_RD_WR_REG;
                btnWrDn.BackColor = Color.LightGray;
                btnRdDn.BackColor = Color.LightGray;
                if ((ok = Write(REG_WR | romAddr))) //perform Write
                {
                    if ((ok = _hto.WaitDone(WAIT_PERIOD.WAIT_10MS, WRITE, TROM_CTRL_BLK_NUM, TROM_RD_WR_REG)))
                        btnWrDn.BackColor = Color.Green;
                    else btnWrDn.BackColor = Color.Red;
                }

                if (!ok && _viewMode)
                {
                    _linBuf = string.Format("TROMWriteRdy failed");
                    _linBuf += "\r\n";
                    romTxtBox.AppendText(_linBuf);
                }
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }

        /// <summary>
        /// Formats one page of the dump. _linCharCnt counts words on the current line and carries
        /// across calls. wordCnt counts bytes, 2 per word, and is added to byteCnt.
        /// </summary>
        private bool ReadPage(UInt32 pageAddr, ref UInt32 byteCnt)
        {
            uint    regData = 0;    
            bool    ok = true;
            UInt32  offset = 0;
            UInt32  wordCnt = 0;

            try
            {
                // ReadPage expects TROMReadRdy to have issued the read already and left _blkNum on
                // the control block.
                _regOffset = TROM_RD_DATA_REG;
                for (offset = 0; offset < TROM_PAGE_ACCESS_COUNT; offset++)
                {
                    // When the view is not open, a failed read prints nothing and does not break,
                    // so the loop tries the next word and ok reflects only the last read.
                    if ((ok = Read(out regData)))
                    {
                        // A line opens with the three-digit hex address; for example, page 0x10
                        // with first word 0xABCD starts "010: ABCD ".
                        if (_linCharCnt == 0) _linBuf = string.Format("{0:X3}: {1:X4}", pageAddr, regData) + " ";
                        else                  _linBuf = _linBuf +       string.Format("{0:X4}", regData) + " ";
                        _linCharCnt++;
                        // wordCnt grows 2 per word, so a full page adds 8 to byteCnt, matching the
                        // 8-unit page step.
                        wordCnt += 2;
                        // At the end of the memory, the line is forced to close even if it has
                        // fewer than four words.
                        if ((byteCnt + wordCnt) >= MAX_ROM_SIZE || (pageAddr + wordCnt) == MAX_ROM_ADDR) _linCharCnt = 4;
                        if(_linCharCnt == 4)
                        {
                            _linBuf += "\r\n";
                            romTxtBox.AppendText(_linBuf);  //Display results
                            // Both branches leave the loop. In dump mode the line state is reset
                            // for the next page; in single-page mode it is left as is.
                            if(chk_ROMdump.Checked) //dump all pages - else single page
                            {
                                _linBuf = "";
                                _linCharCnt = 0;
                                break;
                            }
                            break; //done with this page
                        }
                    }
                    else if (_viewMode)
                    {
                        _linBuf = string.Format("TROM ReadPage failed Page Address 0x{0:X3} Offset: 0x{1:X3}",
                                                pageAddr, wordCnt);
                        _linBuf += "\r\n";
                        romTxtBox.AppendText(_linBuf);
                        break;
                    }
                }
                // Bytes are counted even when a read fails part way through the page.
                byteCnt += wordCnt;
            }
            catch (Exception e) { SystemError(e); }

            return ok;
        }
        #endregion

        #region Support Methods
        /// <summary>
        /// Shows six hex digits built from word 2 low byte, word 3 high byte and word 3 low byte of
        /// the ID page.
        /// </summary>
        private void UpdateGUID()
        {
            ushort  data;     
            try
            {
                if (TROMReadPage(GUID_PAGE_NUM, _pageData))
                {
                    // The label shows three bytes as six hex digits; for example, words 2 and 3 of
                    // 0x0012 and 0x3456 give "123456".
                    data = (ushort)(_pageData[2] & 0xFF); 
                    guidLabel.Text = string.Format("{0:X2}", data);
                    data = (ushort)((_pageData[3] & 0xFF00)>> 8);
                    guidLabel.Text += string.Format("{0:X2}", data);
                    data = (ushort)(_pageData[3] & 0xFF);
                    guidLabel.Text += string.Format("{0:X2}", data);
                }
                else guidLabel.Text = "Unable to read GUID      ";
            }
            catch (Exception e) { SystemError(e); }
        }
        /// <summary>
        /// On the base page, word 0's low byte is the version, word 1 the maximum connections, word
        /// 2 the count, and word 3 holds the high-speed count in its high byte and the low-speed
        /// count in its low byte; for example, word 3 = 0x0810 gives 8 and 16.
        /// </summary>
        private void UpdateIdentifiers()
        {
            ushort  data;     
            try
            {
                if (TROMReadPage(TROM_BASE_PAGE_NUM, _pageData))
                {
                    data = (ushort)(_pageData[0] & 0xFF); 
                    HSIT_Version.Text = string.Format("{0:d}", data);
                    data = _pageData[1]; 
                    HSIT_MaxConn.Text = string.Format("{0:d}", data);
                    data = _pageData[2];
                    HSIT_TestCount.Text = string.Format("{0:d}", data);
                    data = (ushort)((_pageData[3] & 0xFF00)>> 8);
                    _maxHSpdChs = data;
                    HSpeedConn.Text = string.Format("{0:d}", data);
                    data = (ushort)(_pageData[3] & 0xFF);
                    _maxLSpdChs = data;
                    LSpeedConn.Text = string.Format("{0:d}", data);
                    // The DC count comes from the version page and is read only if the base page
                    // succeeded, so it keeps its old value otherwise.
                    if (TROMReadPage(TROM_VERSION_PAGE, _pageData))
                    {
                        data = (ushort)(_pageData[0] & 0xFF); 
                        _maxDcChs = data;
                        DCConn.Text = string.Format("{0:d}", data);
                    }
                }
            }
            catch (Exception e) { SystemError(e); }
        }

        /// <summary>
        /// Setting each Value fires its ValueChanged handler; those handlers return at once because
        /// DumpPages clears _doEvents before calling this.
        /// </summary>
        private void UpdateLedUI()
        {
            try
            {
                ushort led_0, led_1, led_2;
                ushort ledData = LED;

                // Each LED has a 2-bit field. For example, 0x36 gives LED0 = 2, LED1 = 1, LED2 =
                // 3.
                led_0 = (ushort)(ledData & MASK_LED0); 
                num_Led0.Value = (decimal)led_0;
                led_1 = (ushort)((ledData & MASK_LED1) >> 2);
                num_Led1.Value = (decimal)led_1;
                led_2 = (ushort)((ledData & MASK_LED2) >> 4);
                num_Led2.Value = (decimal)led_2;
                ledData &= MASK_PASS_FAIL;
                // Any pass/fail state other than exactly pass or exactly fail, including both bits
                // set, shows as Clear.
                switch (ledData)
                {
                    case SOLID_PASS: rdoPass.Checked = true; break;
                    case BLINK_FAIL: rdoFail.Checked = true; break;
                    default:        rdoClr.Checked = true; break;
                }
            }
            catch (Exception e) { SystemError(e); }
        }

        /// <summary>
        /// Each checkbox mirrors one bit of the 9-bit GPIO value, with chk_FE on bit 8; the
        /// CheckedChanged handlers this fires return early while _doEvents is false.
        /// </summary>
        private void UpdateGpioUI()
        {
            try
            {
                ushort gpioData = GPIO;

                chkGPIO_00.Checked = (gpioData & 0x0001) != 0;
                chkGPIO_01.Checked = (gpioData & 0x0002) != 0;
                chkGPIO_02.Checked = (gpioData & 0x0004) != 0;
                chkGPIO_03.Checked = (gpioData & 0x0008) != 0;
                chkGPIO_04.Checked = (gpioData & 0x0010) != 0;
                chkGPIO_05.Checked = (gpioData & 0x0020) != 0;
                chkGPIO_06.Checked = (gpioData & 0x0040) != 0;
                chkGPIO_07.Checked = (gpioData & 0x0080) != 0;
                chk_FE.Checked   = (gpioData & 0x0100) != 0;
            }
            catch (Exception e) { SystemError(e); }
        }

        /// <summary>
        /// Acts on whatever block and offset are current; an exception is reported through
        /// SystemError and gives false with regData left at 0.
        /// </summary>
        private bool Read(out uint regData)
        {
            bool ok = false;

            regData = 0;
            try
            {
                ok = _hto.RegisterRead(out regData, _blkNum, _regOffset);
            }
            catch(Exception e) { SystemError(e);}
            return ok;
        }

        /// <summary>
        /// Writes regData to the current block and offset; an exception is reported through
        /// SystemError and gives false.
        /// </summary>
        private bool Write(uint regData)
        {
            bool ok = false;

            try
            {
                ok = _hto.RegisterWrite(regData, _blkNum, _regOffset);
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }

        /// <summary>
        /// Clamps the start to the last page. Without Dump checked it reads one page. With Dump
        /// checked it steps 8 units per page up to 0x1F0 further, at most 63 pages, or stops at the
        /// end of the memory or the first failure.
        /// </summary>
        private bool TROMDump(uint startPage)
        {
            uint    byteCnt = 0;
            UInt32  romAddr = 0;
            UInt32  i;
            bool    ok = false;
            
            try
            {
                bool tracing = _hto.DoTrace;
                // Tracing is restored only if no exception escapes.
                _hto.DoTrace = false;

                // For example, a start of 0x4000 is clamped to 0x3FF0.
                if (startPage >= MAX_ROM_ADDR) startPage = MAX_ROM_ADDR - TROM_PAGE_SIZE;
                romAddr = startPage;
                _linCharCnt = 0;
                // i counts the address distance covered, so it advances by the page size, not by
                // one.
                for (i = 0; i <= MAX_DISPLAY_ADDR; )
                {
                    if ((ok = TROMReadRdy(romAddr)))
                    {
                        if ((ok = ReadPage(romAddr, ref byteCnt)))
                        {
                            // Stops at the top of the memory rather than stepping the address past
                            // MAX_ROM_ADDR.
                            if ((romAddr + 1) >= MAX_ROM_ADDR) break; 
                            romAddr += TROM_PAGE_SIZE;
                            i += TROM_PAGE_SIZE;
                        }
                        else break;
                        if(!chk_ROMdump.Checked) break;
                    }
                    else break;
                }
                _hto.DoTrace = tracing;
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }      
        /// <summary>
        /// Setting the UI controls fires their change handlers, so hardware writes are suppressed
        /// until the refresh is finished.
        /// </summary>
        private void DumpPages()
        {
            try
            {
                _doEvents = false;
                bool ok = false;
                UpdateIdentifiers();
                UpdateGUID();
                UpdateLedUI();
                UpdateGpioUI();
                // Nine dumps start at 0, 8 ... 64 and stop at the first failure.
                for (int i = 0; i <= 8; i++)
                    if (!(ok = TROMDump((uint)(i * TROM_PAGE_SIZE))))
                        break;
                _doEvents = true;
            }
            catch (Exception e) { SystemError(e); }
        }
        /// <summary>
        /// Returns ParseConfig's result for the last chosen file, or false if it throws.
        /// </summary>
        private bool ParseCFG()
        {
            bool ok = false;
            try
            {
                ok = _hto.ParseConfig(_cfgFile);
            }
            catch (Exception e) { SystemError(e); }
            return ok;
        }
        /// <summary>
        /// The message names the exception text and the method it came from, through TargetSite.
        /// </summary>
        private void SystemError(Exception e)
        {
            MessageBox.Show("Exception: " + e.Message + " in method " + e.TargetSite,
                "TROM", MessageBoxButtons.OK);
        }
        #endregion

        #region UI Event Handlers
        /// <summary>
        /// The configuration is parsed only when the dialog returns OK; Cancel leaves _cfgFile and
        /// the hardware unchanged.
        /// </summary>
        private void btn_loadCfg_Click(object sender, System.EventArgs e)
        {
            DialogResult result = DialogResult.No;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CFG (*.txt)|*.txt";
            openFileDialog.Title = "Load CFG File";
            if ("" != _cfgFile)
                openFileDialog.FileName = _cfgFile;
            result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                _cfgFile = openFileDialog.FileName;
                ParseCFG();
            }
        }

        /// <summary>
        /// Address, then data bytes 0-3, then data bytes 4-7. item records which field is being
        /// parsed so the error names the field that failed to parse. An empty field or one
        /// containing a space is reset to "0" and treated as 0.
        /// </summary>
        private void btnRegWrite_Click(object sender, System.EventArgs e)
        {
            uint romAddr = 0;
            uint regData = 0;
            int item = 0;
            ushort[] pageData = new ushort[TROM_PAGE_ACCESS_COUNT];
            try
            {
                // Convert.ToUInt16 with base 16 throws on non-hex text, which the catch below
                // reports as an invalid Address entry; MaxLength 4 keeps the value within 16 bits.
                if (txtRegAddr.Text != "" && !txtRegAddr.Text.Contains(" "))
                    romAddr = Convert.ToUInt16(txtRegAddr.Text, 16);
                else txtRegAddr.Text = "0";
                // Addresses above 0x3FF8 are clamped, and the box shows the clamped value.
                // TROMWritePage still uses only the low 8 bits.
                if (romAddr > MAX_ROM_ADDR)
                {
                    romAddr = MAX_ROM_ADDR;
                    txtRegAddr.Text = MAX_ROM_ADDR.ToString("X");
                }
                item = 1;
                if (txtRegData1.Text != "" && !txtRegData1.Text.Contains(" "))
                    regData = Convert.ToUInt32(txtRegData1.Text, 16);
                else txtRegData1.Text = "0";
                // Each 32-bit entry is split high word first. For example, 0x12345678 gives word 0
                // = 0x1234 and word 1 = 0x5678.
                pageData[1] = (ushort)(regData & 0xFFFF);
                pageData[0] = (ushort)(regData >> 16);
                item = 2;
                if (txtRegData2.Text != "" && !txtRegData2.Text.Contains(" "))
                    regData = Convert.ToUInt32(txtRegData2.Text, 16);
                else txtRegData2.Text = "0";
                pageData[3] = (ushort)(regData & 0xFFFF);
                pageData[2] = (ushort)(regData >> 16);

                // The result is not checked here; a failure shows as a line in the text box when
                // the view is open.
                TROMWritePage(romAddr, pageData);
            }
            catch 
            {
                // The message names the field that failed, taken from the label beside it,
                // together with the text that could not be parsed.
                FrmDiag diag = _hto.frmDiagnostics;
                string field = (item == 0 ? addrLbl.Text : item == 1 ? dataLbl1.Text : dataLbl2.Text);
                string val = item == 0 ? txtRegAddr.Text : item == 1 ? txtRegData1.Text : txtRegData2.Text;
                diag.InvalidEntry(field, val);
                return; 
            }
        }

        /// <summary>
        /// Parses the start address the same way as the write handler; parse errors go to the
        /// diagnostics form.
        /// </summary>
        private void btnRegRead_Click(object sender, System.EventArgs e)
        {
            uint romAddr = 0;
            try
            {
                if (txtRegAddr.Text != "" && !txtRegAddr.Text.Contains(" "))
                    romAddr = Convert.ToUInt16(txtRegAddr.Text, 16);
                else txtRegAddr.Text = "0";
                // Reads one page, or dumps from this address when Dump is checked.
                TROMDump(romAddr);
            }
            catch 
            {
                _hto.frmDiagnostics.InvalidEntry(addrLbl.Text, txtRegAddr.Text);
                return;
            }
        }

        private void chkGPIO_00_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            // Each mask clears only this line's bit within the 9 GPIO bits, so the other lines and
            // the FET bit keep their cached state.
            _gpioState &= 0x1FE;       //clear controlled bit
            _gpioState |= (ushort)(chkGPIO_00.Checked ? 0x0001 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_01_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            // 0x1FD keeps every one of the nine bits except bit 1; the handlers below differ only
            // in the mask and the bit set.
            _gpioState &= 0x1FD;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_01.Checked ? 0x0002 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_02_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            _gpioState &= 0x1FB;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_02.Checked ? 0x0004 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_03_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            _gpioState &= 0x1F7;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_03.Checked ? 0x0008 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_04_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            _gpioState &= 0x1EF;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_04.Checked ? 0x0010 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_05_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            _gpioState &= 0x1DF;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_05.Checked ? 0x0020 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_06_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            _gpioState &= 0x1BF;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_06.Checked ? 0x0040 : 0x0000);
            Write(_gpioState);
        }

        private void chkGPIO_07_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            _gpioState &= 0x17F;       //clear controlled bit
            _gpioState  |= (ushort)(chkGPIO_07.Checked ? 0x0080 : 0x0000);
            Write(_gpioState);
        }

        private void num_Led0_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            // The up-down maximum is 3, so the value fits the 2-bit field. The mask keeps LED1 and
            // LED2 and clears the pass/fail bits.
            uint reg = (uint)num_Led0.Value;
            _ledState &= 0x3C;
            _ledState |= (ushort)(reg);             //bits 0 & 1 
            _blkNum = GPIO_BLK_NUM;
            _regOffset = LED_CTRL_REG;
            Write(_ledState);
        }

        private void num_Led1_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            uint reg = (uint)num_Led1.Value;
            // For example, a value of 2 becomes 0x08 in the LED1 field.
            reg <<= 2;                              //bits 2 & 3
            // Keeps LED0 and LED2; the pass/fail bits 6-7 are cleared.
            _ledState &= 0x33;
            _ledState |= (ushort)(reg);    
            _blkNum = GPIO_BLK_NUM;
            _regOffset = LED_CTRL_REG;
            Write(_ledState);
        }

        private void num_Led2_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            uint reg = (uint)num_Led2.Value;
            // For example, a value of 3 becomes 0x30 in the LED2 field.
            reg <<= 4;                              //bits 4 & 5
            // Keeps LED0 and LED1; the pass/fail bits 6-7 are cleared.
            _ledState &= 0x0F;
            _ledState |= (ushort)(reg);    
            _blkNum = GPIO_BLK_NUM;
            _regOffset = LED_CTRL_REG;
            Write(_ledState);
        }

        private void btn_Identify_Click(object sender, System.EventArgs e)
        {
            // The property is read back after each set, and the button colour changes only if the
            // new state took effect.
            if (_hto.Attention)
            {
                _hto.Attention = false;
                if(!_hto.Attention)
                    btn_Identify.BackColor = SystemColors.Control;
            }
            else
            {
                _hto.Attention = true;
                if(_hto.Attention)
                    btn_Identify.BackColor = Color.Green;

            }
        }

        private void chk_FE_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_doEvents) return;
            // Shifted to bit 8 only when checked; when unchecked the mask below has already
            // cleared the FET bit.
            ushort reg = (ushort)(chk_FE.Checked ? 0x1 : 0x0);
            // Keeps I/O lines 0-7 and clears the FET bit before setting it again if checked.
            _gpioState &= 0xFF;             //clear current
            if (chk_FE.Checked)
            {
                reg <<= 8;
                _gpioState |= reg;
            }
            _blkNum = GPIO_BLK_NUM;
            _regOffset = GPIO_CTRL_REG;
            Write(_gpioState);
        }

        /// <summary>
        /// Clears the dump text and resets both status buttons to their idle colour; no register is
        /// touched.
        /// </summary>
        private void btn_Clr_Click(object sender, System.EventArgs e)
        {
            romTxtBox.Clear();
            btnRdDn.BackColor = Color.LightGray;
            btnWrDn.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Runs the full refresh and page dumps again, but without switching on response filtering
        /// as View does.
        /// </summary>
        private void btnCS_Refresh_Click(object sender, System.EventArgs e)
        {
            DumpPages();
        }

        /// <summary>
        /// Handled on Click rather than CheckedChanged, so setting Checked in UpdateLedUI doesn't
        /// write the LED register.
        /// </summary>
        private void rdoPass_Click(object sender, System.EventArgs e)
        {
            if (_doEvents) PassFailIndicator = true;
        }

        private void rdoFail_Click(object sender, System.EventArgs e)
        {
            if (_doEvents) PassFailIndicator = false;
        }

        /// <summary>
        /// Writes 0, which clears all three LED fields as well as the pass/fail state.
        /// </summary>
        private void rdoClr_Click(object sender, System.EventArgs e)
        {
            if (_doEvents)
            {
                LED = CLEAR_LEDS;
            }
        }
        #endregion

        #region UI support
        /// <summary>
        /// Builds and lays out the controls and wires their Click, CheckedChanged and ValueChanged
        /// handlers. It sets each LED up-down maximum to 3 and limits the address box to 4
        /// characters and the data boxes to 8. The two status buttons are disabled, so they act
        /// only as coloured indicators.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(FrmTROM));
            this.groupBox1 = new System.Windows.Forms.GroupBox ();
            this.groupBox6 = new System.Windows.Forms.GroupBox ();
            this.dataLbl2 = new System.Windows.Forms.Label ();
            this.chk_ROMdump = new System.Windows.Forms.CheckBox ();
            this.btnRegWrite = new System.Windows.Forms.Button ();
            this.label1 = new System.Windows.Forms.Label ();
            this.label7 = new System.Windows.Forms.Label ();
            this.dataLbl1 = new System.Windows.Forms.Label ();
            this.addrLbl = new System.Windows.Forms.Label ();
            this.label2 = new System.Windows.Forms.Label ();
            this.txtRegData1 = new System.Windows.Forms.TextBox ();
            this.txtRegAddr = new System.Windows.Forms.TextBox ();
            this.txtRegData2 = new System.Windows.Forms.TextBox ();
            this.btnRegRead = new System.Windows.Forms.Button ();
            this.groupBox24 = new System.Windows.Forms.GroupBox ();
            this.btnRdDn = new System.Windows.Forms.Button ();
            this.btnWrDn = new System.Windows.Forms.Button ();
            this.btn_Clr = new System.Windows.Forms.Button ();
            this.btn_loadCfg = new System.Windows.Forms.Button ();
            this.romTxtBox = new System.Windows.Forms.TextBox ();
            this.groupBox2 = new System.Windows.Forms.GroupBox ();
            this.chkGPIO_07 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_06 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_05 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_04 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_03 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_02 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_01 = new System.Windows.Forms.CheckBox ();
            this.chkGPIO_00 = new System.Windows.Forms.CheckBox ();
            this.groupBox3 = new System.Windows.Forms.GroupBox ();
            this.rdoClr = new System.Windows.Forms.RadioButton ();
            this.rdoFail = new System.Windows.Forms.RadioButton ();
            this.rdoPass = new System.Windows.Forms.RadioButton ();
            this.label5 = new System.Windows.Forms.Label ();
            this.num_Led2 = new System.Windows.Forms.NumericUpDown ();
            this.label4 = new System.Windows.Forms.Label ();
            this.num_Led1 = new System.Windows.Forms.NumericUpDown ();
            this.label3 = new System.Windows.Forms.Label ();
            this.num_Led0 = new System.Windows.Forms.NumericUpDown ();
            this.btn_Identify = new System.Windows.Forms.Button ();
            this.groupBox5 = new System.Windows.Forms.GroupBox ();
            this.chk_FE = new System.Windows.Forms.CheckBox ();
            this.groupBox7 = new System.Windows.Forms.GroupBox ();
            this.GUIDGrp = new System.Windows.Forms.GroupBox ();
            this.guidLabel = new System.Windows.Forms.Label ();
            this.groupBox8 = new System.Windows.Forms.GroupBox ();
            this.HSIT_TestCount = new System.Windows.Forms.TextBox ();
            this.groupBox9 = new System.Windows.Forms.GroupBox ();
            this.HSIT_MaxConn = new System.Windows.Forms.TextBox ();
            this.groupBox10 = new System.Windows.Forms.GroupBox ();
            this.label9 = new System.Windows.Forms.Label ();
            this.label8 = new System.Windows.Forms.Label ();
            this.label6 = new System.Windows.Forms.Label ();
            this.DCConn = new System.Windows.Forms.TextBox ();
            this.LSpeedConn = new System.Windows.Forms.TextBox ();
            this.HSpeedConn = new System.Windows.Forms.TextBox ();
            this.groupBox11 = new System.Windows.Forms.GroupBox ();
            this.HSIT_Version = new System.Windows.Forms.TextBox ();
            this.btnCS_Refresh = new System.Windows.Forms.Button ();
            this.groupBox1.SuspendLayout ();
            this.groupBox6.SuspendLayout ();
            this.groupBox24.SuspendLayout ();
            this.groupBox2.SuspendLayout ();
            this.groupBox3.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.num_Led2)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.num_Led1)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.num_Led0)).BeginInit ();
            this.groupBox5.SuspendLayout ();
            this.groupBox7.SuspendLayout ();
            this.GUIDGrp.SuspendLayout ();
            this.groupBox8.SuspendLayout ();
            this.groupBox9.SuspendLayout ();
            this.groupBox10.SuspendLayout ();
            this.groupBox11.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add (this.groupBox6);
            this.groupBox1.Controls.Add (this.groupBox24);
            this.groupBox1.Controls.Add (this.btn_Clr);
            this.groupBox1.Controls.Add (this.btn_loadCfg);
            this.groupBox1.Controls.Add (this.romTxtBox);
            this.groupBox1.Location = new System.Drawing.Point (302, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size (291, 360);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TROM Data";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox6.Controls.Add (this.dataLbl2);
            this.groupBox6.Controls.Add (this.chk_ROMdump);
            this.groupBox6.Controls.Add (this.btnRegWrite);
            this.groupBox6.Controls.Add (this.label1);
            this.groupBox6.Controls.Add (this.label7);
            this.groupBox6.Controls.Add (this.dataLbl1);
            this.groupBox6.Controls.Add (this.addrLbl);
            this.groupBox6.Controls.Add (this.label2);
            this.groupBox6.Controls.Add (this.txtRegData1);
            this.groupBox6.Controls.Add (this.txtRegAddr);
            this.groupBox6.Controls.Add (this.txtRegData2);
            this.groupBox6.Controls.Add (this.btnRegRead);
            this.groupBox6.Location = new System.Drawing.Point (12, 202);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size (141, 155);
            this.groupBox6.TabIndex = 29;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Page";
            // 
            // dataLbl2
            // 
            this.dataLbl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataLbl2.AutoSize = true;
            this.dataLbl2.Location = new System.Drawing.Point (81, 110);
            this.dataLbl2.Name = "dataLbl2";
            this.dataLbl2.Size = new System.Drawing.Size (46, 13);
            this.dataLbl2.TabIndex = 31;
            this.dataLbl2.Text = "Byte 4-7";
            // 
            // chk_ROMdump
            // 
            this.chk_ROMdump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_ROMdump.AutoSize = true;
            this.chk_ROMdump.Location = new System.Drawing.Point (9, 18);
            this.chk_ROMdump.Name = "chk_ROMdump";
            this.chk_ROMdump.Size = new System.Drawing.Size (54, 17);
            this.chk_ROMdump.TabIndex = 28;
            this.chk_ROMdump.Text = "Dump";
            this.chk_ROMdump.UseVisualStyleBackColor = true;
            // 
            // btnRegWrite
            // 
            this.btnRegWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegWrite.Location = new System.Drawing.Point (9, 100);
            this.btnRegWrite.Name = "btnRegWrite";
            this.btnRegWrite.Size = new System.Drawing.Size (42, 23);
            this.btnRegWrite.TabIndex = 16;
            this.btnRegWrite.Text = "Write";
            this.btnRegWrite.UseVisualStyleBackColor = true;
            this.btnRegWrite.Click += new System.EventHandler (this.btnRegWrite_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point (58, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (18, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "0x";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point (58, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size (18, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "0x";
            // 
            // dataLbl1
            // 
            this.dataLbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataLbl1.AutoSize = true;
            this.dataLbl1.Location = new System.Drawing.Point (81, 67);
            this.dataLbl1.Name = "dataLbl1";
            this.dataLbl1.Size = new System.Drawing.Size (46, 13);
            this.dataLbl1.TabIndex = 22;
            this.dataLbl1.Text = "Byte 0-3";
            // 
            // addrLbl
            // 
            this.addrLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addrLbl.AutoSize = true;
            this.addrLbl.Location = new System.Drawing.Point (81, 26);
            this.addrLbl.Name = "addrLbl";
            this.addrLbl.Size = new System.Drawing.Size (45, 13);
            this.addrLbl.TabIndex = 21;
            this.addrLbl.Text = "Address";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point (59, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (18, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "0x";
            // 
            // txtRegData1
            // 
            this.txtRegData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRegData1.Location = new System.Drawing.Point (76, 83);
            this.txtRegData1.MaxLength = 8;
            this.txtRegData1.Name = "txtRegData1";
            this.txtRegData1.Size = new System.Drawing.Size (60, 20);
            this.txtRegData1.TabIndex = 17;
            this.txtRegData1.Text = "0";
            // 
            // txtRegAddr
            // 
            this.txtRegAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRegAddr.Location = new System.Drawing.Point (77, 42);
            this.txtRegAddr.MaxLength = 4;
            this.txtRegAddr.Name = "txtRegAddr";
            this.txtRegAddr.Size = new System.Drawing.Size (42, 20);
            this.txtRegAddr.TabIndex = 19;
            this.txtRegAddr.Text = "0";
            this.txtRegAddr.WordWrap = false;
            // 
            // txtRegData2
            // 
            this.txtRegData2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRegData2.Location = new System.Drawing.Point (76, 126);
            this.txtRegData2.MaxLength = 8;
            this.txtRegData2.Name = "txtRegData2";
            this.txtRegData2.Size = new System.Drawing.Size (60, 20);
            this.txtRegData2.TabIndex = 29;
            this.txtRegData2.Text = "0";
            // 
            // btnRegRead
            // 
            this.btnRegRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegRead.Location = new System.Drawing.Point (9, 41);
            this.btnRegRead.Name = "btnRegRead";
            this.btnRegRead.Size = new System.Drawing.Size (46, 23);
            this.btnRegRead.TabIndex = 15;
            this.btnRegRead.Text = "Read";
            this.btnRegRead.UseVisualStyleBackColor = true;
            this.btnRegRead.Click += new System.EventHandler (this.btnRegRead_Click);
            // 
            // groupBox24
            // 
            this.groupBox24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox24.Controls.Add (this.btnRdDn);
            this.groupBox24.Controls.Add (this.btnWrDn);
            this.groupBox24.Location = new System.Drawing.Point (163, 203);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size (123, 52);
            this.groupBox24.TabIndex = 27;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Status";
            // 
            // btnRdDn
            // 
            this.btnRdDn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRdDn.BackColor = System.Drawing.Color.LightGray;
            this.btnRdDn.Enabled = false;
            this.btnRdDn.Font = new System.Drawing.Font ("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnRdDn.Location = new System.Drawing.Point (66, 19);
            this.btnRdDn.Name = "btnRdDn";
            this.btnRdDn.Size = new System.Drawing.Size (41, 24);
            this.btnRdDn.TabIndex = 4;
            this.btnRdDn.Text = "RdDn";
            this.btnRdDn.UseVisualStyleBackColor = false;
            // 
            // btnWrDn
            // 
            this.btnWrDn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnWrDn.BackColor = System.Drawing.Color.LightGray;
            this.btnWrDn.Enabled = false;
            this.btnWrDn.Font = new System.Drawing.Font ("Miriam", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnWrDn.Location = new System.Drawing.Point (15, 19);
            this.btnWrDn.Name = "btnWrDn";
            this.btnWrDn.Size = new System.Drawing.Size (41, 24);
            this.btnWrDn.TabIndex = 3;
            this.btnWrDn.Text = "WrDn";
            this.btnWrDn.UseVisualStyleBackColor = false;
            // 
            // btn_Clr
            // 
            this.btn_Clr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Clr.Location = new System.Drawing.Point (163, 289);
            this.btn_Clr.Name = "btn_Clr";
            this.btn_Clr.Size = new System.Drawing.Size (54, 22);
            this.btn_Clr.TabIndex = 26;
            this.btn_Clr.Text = "Clear";
            this.btn_Clr.UseVisualStyleBackColor = true;
            this.btn_Clr.Click += new System.EventHandler (this.btn_Clr_Click);
            // 
            // btn_loadCfg
            // 
            this.btn_loadCfg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_loadCfg.Location = new System.Drawing.Point (231, 289);
            this.btn_loadCfg.Name = "btn_loadCfg";
            this.btn_loadCfg.Size = new System.Drawing.Size (56, 22);
            this.btn_loadCfg.TabIndex = 24;
            this.btn_loadCfg.Text = "Wrt Cfg";
            this.btn_loadCfg.UseVisualStyleBackColor = true;
            this.btn_loadCfg.Click += new System.EventHandler (this.btn_loadCfg_Click);
            // 
            // romTxtBox
            // 
            this.romTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.romTxtBox.Font = new System.Drawing.Font ("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.romTxtBox.Location = new System.Drawing.Point (5, 15);
            this.romTxtBox.Multiline = true;
            this.romTxtBox.Name = "romTxtBox";
            this.romTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.romTxtBox.Size = new System.Drawing.Size (281, 181);
            this.romTxtBox.TabIndex = 8;
            this.romTxtBox.WordWrap = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add (this.chkGPIO_07);
            this.groupBox2.Controls.Add (this.chkGPIO_06);
            this.groupBox2.Controls.Add (this.chkGPIO_05);
            this.groupBox2.Controls.Add (this.chkGPIO_04);
            this.groupBox2.Controls.Add (this.chkGPIO_03);
            this.groupBox2.Controls.Add (this.chkGPIO_02);
            this.groupBox2.Controls.Add (this.chkGPIO_01);
            this.groupBox2.Controls.Add (this.chkGPIO_00);
            this.groupBox2.Location = new System.Drawing.Point (4, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size (209, 68);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "GPIO";
            // 
            // chkGPIO_07
            // 
            this.chkGPIO_07.AutoSize = true;
            this.chkGPIO_07.Location = new System.Drawing.Point (158, 42);
            this.chkGPIO_07.Name = "chkGPIO_07";
            this.chkGPIO_07.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_07.TabIndex = 7;
            this.chkGPIO_07.Text = "IO 7";
            this.chkGPIO_07.UseVisualStyleBackColor = true;
            this.chkGPIO_07.CheckedChanged += new System.EventHandler (this.chkGPIO_07_CheckedChanged);
            // 
            // chkGPIO_06
            // 
            this.chkGPIO_06.AutoSize = true;
            this.chkGPIO_06.Location = new System.Drawing.Point (109, 42);
            this.chkGPIO_06.Name = "chkGPIO_06";
            this.chkGPIO_06.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_06.TabIndex = 6;
            this.chkGPIO_06.Text = "IO 6";
            this.chkGPIO_06.UseVisualStyleBackColor = true;
            this.chkGPIO_06.CheckedChanged += new System.EventHandler (this.chkGPIO_06_CheckedChanged);
            // 
            // chkGPIO_05
            // 
            this.chkGPIO_05.AutoSize = true;
            this.chkGPIO_05.Location = new System.Drawing.Point (60, 42);
            this.chkGPIO_05.Name = "chkGPIO_05";
            this.chkGPIO_05.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_05.TabIndex = 5;
            this.chkGPIO_05.Text = "IO 5";
            this.chkGPIO_05.UseVisualStyleBackColor = true;
            this.chkGPIO_05.CheckedChanged += new System.EventHandler (this.chkGPIO_05_CheckedChanged);
            // 
            // chkGPIO_04
            // 
            this.chkGPIO_04.AutoSize = true;
            this.chkGPIO_04.Location = new System.Drawing.Point (11, 42);
            this.chkGPIO_04.Name = "chkGPIO_04";
            this.chkGPIO_04.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_04.TabIndex = 4;
            this.chkGPIO_04.Text = "IO 4";
            this.chkGPIO_04.UseVisualStyleBackColor = true;
            this.chkGPIO_04.CheckedChanged += new System.EventHandler (this.chkGPIO_04_CheckedChanged);
            // 
            // chkGPIO_03
            // 
            this.chkGPIO_03.AutoSize = true;
            this.chkGPIO_03.Location = new System.Drawing.Point (158, 19);
            this.chkGPIO_03.Name = "chkGPIO_03";
            this.chkGPIO_03.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_03.TabIndex = 3;
            this.chkGPIO_03.Text = "IO 3";
            this.chkGPIO_03.UseVisualStyleBackColor = true;
            this.chkGPIO_03.CheckedChanged += new System.EventHandler (this.chkGPIO_03_CheckedChanged);
            // 
            // chkGPIO_02
            // 
            this.chkGPIO_02.AutoSize = true;
            this.chkGPIO_02.Location = new System.Drawing.Point (109, 19);
            this.chkGPIO_02.Name = "chkGPIO_02";
            this.chkGPIO_02.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_02.TabIndex = 2;
            this.chkGPIO_02.Text = "IO 2";
            this.chkGPIO_02.UseVisualStyleBackColor = true;
            this.chkGPIO_02.CheckedChanged += new System.EventHandler (this.chkGPIO_02_CheckedChanged);
            // 
            // chkGPIO_01
            // 
            this.chkGPIO_01.AutoSize = true;
            this.chkGPIO_01.Location = new System.Drawing.Point (60, 19);
            this.chkGPIO_01.Name = "chkGPIO_01";
            this.chkGPIO_01.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_01.TabIndex = 1;
            this.chkGPIO_01.Text = "IO 1";
            this.chkGPIO_01.UseVisualStyleBackColor = true;
            this.chkGPIO_01.CheckedChanged += new System.EventHandler (this.chkGPIO_01_CheckedChanged);
            // 
            // chkGPIO_00
            // 
            this.chkGPIO_00.AutoSize = true;
            this.chkGPIO_00.Location = new System.Drawing.Point (11, 19);
            this.chkGPIO_00.Name = "chkGPIO_00";
            this.chkGPIO_00.Size = new System.Drawing.Size (46, 17);
            this.chkGPIO_00.TabIndex = 0;
            this.chkGPIO_00.Text = "IO 0";
            this.chkGPIO_00.UseVisualStyleBackColor = true;
            this.chkGPIO_00.CheckedChanged += new System.EventHandler (this.chkGPIO_00_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add (this.rdoClr);
            this.groupBox3.Controls.Add (this.rdoFail);
            this.groupBox3.Controls.Add (this.rdoPass);
            this.groupBox3.Controls.Add (this.label5);
            this.groupBox3.Controls.Add (this.num_Led2);
            this.groupBox3.Controls.Add (this.label4);
            this.groupBox3.Controls.Add (this.num_Led1);
            this.groupBox3.Controls.Add (this.label3);
            this.groupBox3.Controls.Add (this.num_Led0);
            this.groupBox3.Location = new System.Drawing.Point (6, 275);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size (211, 77);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LED Control";
            // 
            // rdoClr
            // 
            this.rdoClr.AutoSize = true;
            this.rdoClr.Checked = true;
            this.rdoClr.Location = new System.Drawing.Point (156, 54);
            this.rdoClr.Name = "rdoClr";
            this.rdoClr.Size = new System.Drawing.Size (49, 17);
            this.rdoClr.TabIndex = 21;
            this.rdoClr.TabStop = true;
            this.rdoClr.Text = "Clear";
            this.rdoClr.UseVisualStyleBackColor = true;
            this.rdoClr.Click += new System.EventHandler (this.rdoClr_Click);
            // 
            // rdoFail
            // 
            this.rdoFail.AutoSize = true;
            this.rdoFail.Location = new System.Drawing.Point (156, 33);
            this.rdoFail.Name = "rdoFail";
            this.rdoFail.Size = new System.Drawing.Size (41, 17);
            this.rdoFail.TabIndex = 20;
            this.rdoFail.Text = "Fail";
            this.rdoFail.UseVisualStyleBackColor = true;
            this.rdoFail.Click += new System.EventHandler (this.rdoFail_Click);
            // 
            // rdoPass
            // 
            this.rdoPass.AutoSize = true;
            this.rdoPass.Location = new System.Drawing.Point (156, 15);
            this.rdoPass.Name = "rdoPass";
            this.rdoPass.Size = new System.Drawing.Size (48, 17);
            this.rdoPass.TabIndex = 19;
            this.rdoPass.Text = "Pass";
            this.rdoPass.UseVisualStyleBackColor = true;
            this.rdoPass.Click += new System.EventHandler (this.rdoPass_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point (104, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size (34, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "LED2";
            // 
            // num_Led2
            // 
            this.num_Led2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.num_Led2.Location = new System.Drawing.Point (107, 33);
            this.num_Led2.Maximum = new decimal (new int[] {
            3,
            0,
            0,
            0});
            this.num_Led2.Name = "num_Led2";
            this.num_Led2.Size = new System.Drawing.Size (34, 20);
            this.num_Led2.TabIndex = 17;
            this.num_Led2.ValueChanged += new System.EventHandler (this.num_Led2_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point (55, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (34, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "LED1";
            // 
            // num_Led1
            // 
            this.num_Led1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.num_Led1.Location = new System.Drawing.Point (58, 33);
            this.num_Led1.Maximum = new decimal (new int[] {
            3,
            0,
            0,
            0});
            this.num_Led1.Name = "num_Led1";
            this.num_Led1.Size = new System.Drawing.Size (34, 20);
            this.num_Led1.TabIndex = 15;
            this.num_Led1.ValueChanged += new System.EventHandler (this.num_Led1_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point (6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (34, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "LED0";
            // 
            // num_Led0
            // 
            this.num_Led0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.num_Led0.Location = new System.Drawing.Point (9, 33);
            this.num_Led0.Maximum = new decimal (new int[] {
            3,
            0,
            0,
            0});
            this.num_Led0.Name = "num_Led0";
            this.num_Led0.Size = new System.Drawing.Size (34, 20);
            this.num_Led0.TabIndex = 13;
            this.num_Led0.ValueChanged += new System.EventHandler (this.num_Led0_ValueChanged);
            // 
            // btn_Identify
            // 
            this.btn_Identify.Location = new System.Drawing.Point (120, 172);
            this.btn_Identify.Name = "btn_Identify";
            this.btn_Identify.Size = new System.Drawing.Size (53, 24);
            this.btn_Identify.TabIndex = 0;
            this.btn_Identify.Text = "Identify";
            this.btn_Identify.UseVisualStyleBackColor = true;
            this.btn_Identify.Click += new System.EventHandler (this.btn_Identify_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add (this.chk_FE);
            this.groupBox5.Location = new System.Drawing.Point (217, 205);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size (79, 68);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "FET Enable";
            // 
            // chk_FE
            // 
            this.chk_FE.AutoSize = true;
            this.chk_FE.Location = new System.Drawing.Point (20, 30);
            this.chk_FE.Name = "chk_FE";
            this.chk_FE.Size = new System.Drawing.Size (39, 17);
            this.chk_FE.TabIndex = 0;
            this.chk_FE.Text = "FE";
            this.chk_FE.UseVisualStyleBackColor = true;
            this.chk_FE.CheckedChanged += new System.EventHandler (this.chk_FE_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add (this.GUIDGrp);
            this.groupBox7.Controls.Add (this.groupBox8);
            this.groupBox7.Controls.Add (this.groupBox9);
            this.groupBox7.Controls.Add (this.btn_Identify);
            this.groupBox7.Controls.Add (this.groupBox10);
            this.groupBox7.Controls.Add (this.groupBox11);
            this.groupBox7.Location = new System.Drawing.Point (4, 2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size (292, 201);
            this.groupBox7.TabIndex = 24;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Identification and Insertion Count";
            // 
            // GUIDGrp
            // 
            this.GUIDGrp.Controls.Add (this.guidLabel);
            this.GUIDGrp.Location = new System.Drawing.Point (11, 133);
            this.GUIDGrp.Name = "GUIDGrp";
            this.GUIDGrp.Size = new System.Drawing.Size (275, 33);
            this.GUIDGrp.TabIndex = 4;
            this.GUIDGrp.TabStop = false;
            this.GUIDGrp.Text = "HSIT GUID";
            // 
            // guidLabel
            // 
            this.guidLabel.AutoSize = true;
            this.guidLabel.Location = new System.Drawing.Point (117, 16);
            this.guidLabel.Name = "guidLabel";
            this.guidLabel.Size = new System.Drawing.Size (0, 13);
            this.guidLabel.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add (this.HSIT_TestCount);
            this.groupBox8.Location = new System.Drawing.Point (160, 83);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size (126, 46);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "HSIT_Conn_Count";
            // 
            // HSIT_TestCount
            // 
            this.HSIT_TestCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.HSIT_TestCount.Location = new System.Drawing.Point (37, 17);
            this.HSIT_TestCount.MaxLength = 4;
            this.HSIT_TestCount.Name = "HSIT_TestCount";
            this.HSIT_TestCount.Size = new System.Drawing.Size (52, 20);
            this.HSIT_TestCount.TabIndex = 20;
            this.HSIT_TestCount.Text = "0";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add (this.HSIT_MaxConn);
            this.groupBox9.Location = new System.Drawing.Point (11, 83);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size (129, 46);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "HSIT_Max_Conn";
            // 
            // HSIT_MaxConn
            // 
            this.HSIT_MaxConn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.HSIT_MaxConn.Location = new System.Drawing.Point (38, 17);
            this.HSIT_MaxConn.MaxLength = 4;
            this.HSIT_MaxConn.Name = "HSIT_MaxConn";
            this.HSIT_MaxConn.Size = new System.Drawing.Size (53, 20);
            this.HSIT_MaxConn.TabIndex = 20;
            this.HSIT_MaxConn.Text = "0";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add (this.label9);
            this.groupBox10.Controls.Add (this.label8);
            this.groupBox10.Controls.Add (this.label6);
            this.groupBox10.Controls.Add (this.DCConn);
            this.groupBox10.Controls.Add (this.LSpeedConn);
            this.groupBox10.Controls.Add (this.HSpeedConn);
            this.groupBox10.Location = new System.Drawing.Point (117, 20);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size (169, 60);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Connections Available";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point (112, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size (22, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "DC";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point (58, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size (53, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Lo Speed";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point (3, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size (51, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Hi Speed";
            // 
            // DCConn
            // 
            this.DCConn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DCConn.Location = new System.Drawing.Point (115, 34);
            this.DCConn.MaxLength = 4;
            this.DCConn.Name = "DCConn";
            this.DCConn.Size = new System.Drawing.Size (48, 20);
            this.DCConn.TabIndex = 22;
            this.DCConn.Text = "0";
            // 
            // LSpeedConn
            // 
            this.LSpeedConn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LSpeedConn.Location = new System.Drawing.Point (61, 34);
            this.LSpeedConn.MaxLength = 4;
            this.LSpeedConn.Name = "LSpeedConn";
            this.LSpeedConn.Size = new System.Drawing.Size (48, 20);
            this.LSpeedConn.TabIndex = 21;
            this.LSpeedConn.Text = "0";
            // 
            // HSpeedConn
            // 
            this.HSpeedConn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.HSpeedConn.Location = new System.Drawing.Point (6, 34);
            this.HSpeedConn.MaxLength = 4;
            this.HSpeedConn.Name = "HSpeedConn";
            this.HSpeedConn.Size = new System.Drawing.Size (48, 20);
            this.HSpeedConn.TabIndex = 20;
            this.HSpeedConn.Text = "0";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add (this.HSIT_Version);
            this.groupBox11.Location = new System.Drawing.Point (11, 20);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size (100, 43);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "HSIT_Version";
            // 
            // HSIT_Version
            // 
            this.HSIT_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.HSIT_Version.Location = new System.Drawing.Point (34, 15);
            this.HSIT_Version.MaxLength = 4;
            this.HSIT_Version.Name = "HSIT_Version";
            this.HSIT_Version.Size = new System.Drawing.Size (32, 20);
            this.HSIT_Version.TabIndex = 20;
            this.HSIT_Version.Text = "0";
            // 
            // btnCS_Refresh
            // 
            this.btnCS_Refresh.Location = new System.Drawing.Point (244, 305);
            this.btnCS_Refresh.Name = "btnCS_Refresh";
            this.btnCS_Refresh.Size = new System.Drawing.Size (52, 23);
            this.btnCS_Refresh.TabIndex = 21;
            this.btnCS_Refresh.Text = "Refresh";
            this.btnCS_Refresh.UseVisualStyleBackColor = true;
            this.btnCS_Refresh.Click += new System.EventHandler (this.btnCS_Refresh_Click);
            // 
            // FrmTROM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (599, 364);
            this.Controls.Add (this.btnCS_Refresh);
            this.Controls.Add (this.groupBox7);
            this.Controls.Add (this.groupBox5);
            this.Controls.Add (this.groupBox3);
            this.Controls.Add (this.groupBox2);
            this.Controls.Add (this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
            this.Name = "FrmTROM";
            this.groupBox1.ResumeLayout (false);
            this.groupBox1.PerformLayout ();
            this.groupBox6.ResumeLayout (false);
            this.groupBox6.PerformLayout ();
            this.groupBox24.ResumeLayout (false);
            this.groupBox2.ResumeLayout (false);
            this.groupBox2.PerformLayout ();
            this.groupBox3.ResumeLayout (false);
            this.groupBox3.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.num_Led2)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.num_Led1)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.num_Led0)).EndInit ();
            this.groupBox5.ResumeLayout (false);
            this.groupBox5.PerformLayout ();
            this.groupBox7.ResumeLayout (false);
            this.GUIDGrp.ResumeLayout (false);
            this.GUIDGrp.PerformLayout ();
            this.groupBox8.ResumeLayout (false);
            this.groupBox8.PerformLayout ();
            this.groupBox9.ResumeLayout (false);
            this.groupBox9.PerformLayout ();
            this.groupBox10.ResumeLayout (false);
            this.groupBox10.PerformLayout ();
            this.groupBox11.ResumeLayout (false);
            this.groupBox11.PerformLayout ();
            this.ResumeLayout (false);

        }
        #endregion
    }
}
