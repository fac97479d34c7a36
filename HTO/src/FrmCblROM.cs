/*
 * Reads two cable EEPROMs through HTO control registers and shows their contents as hex words in a
 * left and a right text box. The constructor copies the EEPROM and GPIO settings from CHTO.
 * InitDisplay writes the device address, page size, address width and optional GPIO configuration,
 * then dumps both sides; RefreshView and the Read button repeat only the dumps. Each dump selects
 * that side's GPIO pins, then pages through the device. CblPROMReadRdy loads an address and starts
 * a read, and DisplayReadPage pulls words from the read data register into eight-word lines. Read
 * and Write take their target from the shared _blkNum and _regOffset fields, so callers set these
 * first. DisplayReadPage relies on the block left by CblPROMReadRdy.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace HTO
{
    /// <summary>
    /// This class implements a window to display cable rom contents
    /// from the HTO
    /// </summary>
    public class FrmCblROM : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtBoxCblROMleft;
        private System.Windows.Forms.Button btnCblROMRead;
        private System.Windows.Forms.Button btnCblROMClear;
        private System.Windows.Forms.TextBox txtBoxCblROMRight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;


        /// <summary>
        /// Highest EEPROM byte address a dump may reach; reaching it ends the dump and flushes the
        /// current line.
        /// </summary>
        private const uint DEF_MAX_CBL_PROM_ADDR = 0x7fff;
        /// <summary>
        /// Span shown per dump: pages are read while the running page-step total stays at or below
        /// 0xF0 (240).
        /// </summary>
        private const uint DEF_MAX_CBL_PROM_DISPLAY_ADDR = 0x0f0;
        /// <summary>
        /// Words read per DisplayReadPage call; each word is two bytes, so one call advances the
        /// byte count by 128.
        /// </summary>
        private const uint DEF_CBLPROM_PAGE_READ_COUNT = 64;
        private const byte DEF_CBLPROM_REG_BASE_BLK_NUM = 2;
        /// <summary>
        /// Offsets within the control block: address 6, read/write command 2, device address and
        /// read size 4, pin select 0, address width 12 and read data 10.
        /// </summary>
        private const byte DEF_CBLPROM_ADDR_REG         = 6;
        private const byte DEF_CBLPROM_CTRL_BLK_NUM     = 20;
        private const byte DEF_CBLPROM_RD_WR_REG        = 2;
        private const byte CROM_ADDR_REG                = 8;
        private const byte CROM_WR_DATA_REG             = 10;
        private const byte DEF_CBLPROM_RD_DATA_REG      = 10;
        private const byte CBLPROM_DEV_ADDR_RD_SZ_REG   = 4;
        private const byte CBLPROM_DEV_GPIO_SEL_REG     = 0;
        private const byte CBLPROM_NUM_ADDR_BYTES_REG   = 12;
        /// <summary>
        /// GPIO configuration block, written only when GPIOConfigPresent is set: control 1 at
        /// offset 0, control 2 at 2, output at 8.
        /// </summary>
        private const byte GPIO_CFG_BLOCK_NUM           = 9;
        private const byte GPIO_CFG_CTRL1_REG           = 0;
        private const byte GPIO_CFG_CTRL2_REG           = 2;
        private const byte GPIO_CFG_OUTPUT_REG          = 8;


        private uint MaxCblPROMAddr             = DEF_MAX_CBL_PROM_ADDR;
        private uint MaxDisplayAddr             = DEF_MAX_CBL_PROM_DISPLAY_ADDR;
        private uint CblPROMPageReadCnt         = DEF_CBLPROM_PAGE_READ_COUNT;
        /// <summary>
        /// Filled from CblPROMSeqRdSz; it turns a page index into a byte address and sets the loop
        /// step in CROMDump.
        /// </summary>
        private uint CblPROMPageSize            = 0;
        private uint CblPROMI2CAddr             = 0; 
        /// <summary>
        /// Only bit 0 of this count is sent to the device.
        /// </summary>
        private uint CblPROMNumAddrBytes        = 0;
        /// <summary>
        /// Pin numbers per side; SCL goes in bits 8 and up and SDA in the low byte of the select
        /// register.
        /// </summary>
        private uint CblPROMLeftGpioSCL         = 0;
        private uint CblPROMLeftGpioSDA         = 0;
        private uint CblPROMRightGpioSCL        = 0;
        private uint CblPROMRightGpioSDA        = 0;
        private bool GPIOCtrlPresent            = false;
        private uint GPIOCtrl1Val               = 0;
        private uint GPIOCtrl2Val               = 0;
        private uint GPIOCtrlOutputVal          = 0;
        private byte CblPROMAddrReg             = DEF_CBLPROM_ADDR_REG; 
        private byte CblPROMRdWrReg             = DEF_CBLPROM_RD_WR_REG;
        private byte CblPROMCtrlBlkNum          = DEF_CBLPROM_CTRL_BLK_NUM;
        private byte CblPROMRdDataReg           = DEF_CBLPROM_RD_DATA_REG;
        private const uint REG_WR               = 0x02;
        /// <summary>
        /// Command written to the read/write register to start an EEPROM read.
        /// </summary>
        private const uint REG_RD               = 0x01;
        private const bool WRITE                = true;
        /// <summary>
        /// Direction flag passed to WaitDone.
        /// </summary>
        private const bool READ                 = false;
        /// <summary>
        /// Side codes; they only choose which text box receives output.
        /// </summary>
        private const byte LEFT                 = 0;
        private const byte RIGHT                = 1;

        private CHTO    _hto                    = null;
        /// <summary>
        /// Register offset and block used by the next Read or Write call.
        /// </summary>
        private byte    _regOffset              = 0;
        private byte    _blkNum                 = DEF_CBLPROM_REG_BASE_BLK_NUM;
        /// <summary>
        /// Number of words on the line being built in _linBuf; it persists across pages, so a line
        /// can span two page reads.
        /// </summary>
        private uint    _linCharCnt             = 0;
        private string  _linBuf                 = null;


        /// <summary>
        /// Constructor for the form class.  This will read the attributes
        /// of the cable EEPROM from the HTO
        /// </summary>
        public FrmCblROM(CHTO theHto)
        {
            InitializeComponent();
            _hto = theHto;
            // These values are copied once here, so later CHTO changes are not seen by this form.
            CblPROMNumAddrBytes     = (uint)_hto.CblPROMNumAddrBytes;
            CblPROMPageSize         = (uint)_hto.CblPROMSeqRdSz;
            CblPROMI2CAddr          = (uint)_hto.CblPROMI2CAddr;
            CblPROMLeftGpioSDA      = _hto.CblPROMSDALeft;
            CblPROMLeftGpioSCL      = _hto.CblPROMSCLLeft;
            CblPROMRightGpioSDA     = _hto.CblPROMSDARight;
            CblPROMRightGpioSCL     = _hto.CblPROMSCLRight;
            GPIOCtrlPresent         = _hto.GPIOConfigPresent;
            GPIOCtrl1Val            = _hto.GPIOCtrl1Val;
            GPIOCtrl2Val            = _hto.GPIOCtrl2Val;
            GPIOCtrlOutputVal       = _hto.GPIOCtrlOutputVal;
        }

        /// <summary>
        /// This method read the contents of the cable EEPROMs
        /// and displays.
        /// </summary>
        public void RefreshView()
        {
            
            // Each read is headed by a line with the local time in both boxes; earlier text stays
            // because only AppendText is used.
            string txtSeparator = "\r\nCable EEPROM Contents: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"\r\n";
            txtBoxCblROMleft.AppendText(txtSeparator);
            txtBoxCblROMRight.AppendText(txtSeparator);
            // Only the pin selection is rewritten per side; the address and GPIO setup from
            // InitDisplay is not repeated.
            CROMDumpLeft(0);
            CROMDumpRight(0);
            
        }

        /// <summary>
        /// This method initializes the Cable EEPROM Access logic
        /// </summary>
        public void InitDisplay(string title)
        {
            bool stat = false;
            uint data = 0;

            this.Text = title;

            _blkNum         = CblPROMCtrlBlkNum;
            _regOffset      = CBLPROM_DEV_ADDR_RD_SZ_REG;
            // Page size goes in bits 8 and up and the I2C address in the low byte, e.g. size 32
            // with address 0x50 gives 0x2050.
            data = (CblPROMPageSize << 8) | CblPROMI2CAddr;
            // A failed write stops setup with a message in the left box, and no dump runs.
            if (!(stat = Write(data)))
            {
                string strBuf = string.Format("Failed to set Cable EEPROM I2C Address");
                strBuf += "\r\n";
                txtBoxCblROMleft.AppendText(strBuf);
                return;
            }
            _regOffset = CBLPROM_NUM_ADDR_BYTES_REG;
            // Masks the count to one bit, e.g. a count of 2 sends 0 and a count of 1 sends 1.
            data = (CblPROMNumAddrBytes & 0x01);
            if (!(stat = Write(data)))
            {
                string strBuf = string.Format("Failed to set Cable EEPROM Num Address Bytes");
                strBuf += "\r\n";
                txtBoxCblROMleft.AppendText(strBuf);
                return;
            }

            // The GPIO block is written only when CHTO reports it present; _blkNum then stays on
            // the GPIO block until a dump sets it back.
            if (GPIOCtrlPresent)
            {
                _blkNum         = GPIO_CFG_BLOCK_NUM;
                _regOffset      = GPIO_CFG_CTRL1_REG;
                data = GPIOCtrl1Val;
                if (!(stat = Write(data)))
                {
                    string strBuf = string.Format("Failed to set GPIO Control1 Register");
                    strBuf += "\r\n";
                    txtBoxCblROMleft.AppendText(strBuf);
                    return;
                }
                _regOffset      = GPIO_CFG_CTRL2_REG;
                data = GPIOCtrl2Val;
                if (!(stat = Write(data)))
                {
                    string strBuf = string.Format("Failed to set GPIO Control2 Register");
                    strBuf += "\r\n";
                    txtBoxCblROMleft.AppendText(strBuf);
                    return;
                }
                _regOffset      = GPIO_CFG_OUTPUT_REG;
                data = GPIOCtrlOutputVal;
                if (!(stat = Write(data)))
                {
                    string strBuf = string.Format("Failed to set GPIO Output Register");
                    strBuf += "\r\n";
                    txtBoxCblROMleft.AppendText(strBuf);
                    return;
                }
            }
            // Left then right; each dump rewrites the pin selection, so the right pins stay
            // selected afterwards.
            CROMDumpLeft(0);
            CROMDumpRight(0);
        }
        /// <summary>
        /// This method dumps the cable eeprom contents
        /// This method writes the HTO register
        /// </summary>
        public void CROMDumpLeft(uint startAddr)
        {
            bool stat = false;
            uint data = 0;
            
            // Selects the control block again, because InitDisplay may have left the GPIO block
            // selected.
            _blkNum         = CblPROMCtrlBlkNum;
            _regOffset      = CBLPROM_DEV_GPIO_SEL_REG;
            // Example: SCL 5 and SDA 4 give 0x0504.
            data = (CblPROMLeftGpioSCL << 8) | CblPROMLeftGpioSDA;
            // If the pins cannot be selected, this side's dump is skipped and the message goes to
            // its box.
            if (!(stat = Write(data)))
            {
                string strBuf = string.Format("Failed to set Cable EEPROM GPIO Lines");
                strBuf += "\r\n";
                txtBoxCblROMleft.AppendText(strBuf);
                return;
            }
            CROMDump(0,LEFT);
        }

        /// <summary>
        /// This method dumps the cable eeprom contents
        /// This method writes the HTO register
        /// </summary>
        public void CROMDumpRight(uint startAddr)
        {
            bool stat = false;
            uint data = 0;
            
            // Same sequence as CROMDumpLeft, using the right-side pins and text box.
            _blkNum         = CblPROMCtrlBlkNum;
            _regOffset      = CBLPROM_DEV_GPIO_SEL_REG;
            data = (CblPROMRightGpioSCL << 8) | CblPROMRightGpioSDA;
            if (!(stat = Write(data)))
            {
                string strBuf = string.Format("Failed to set Cable EEPROM GPIO Lines");
                strBuf += "\r\n";
                txtBoxCblROMRight.AppendText(strBuf);
                return;
            }
            CROMDump(0, RIGHT);
        }
        

        /// <summary>
        /// This method reads a register in the HTO
        /// </summary>
        private bool Read(out uint regData)
        {
            bool result = false;
            regData = 0;
            
            try {
                // Target comes from _blkNum and _regOffset as set by the caller; an exception is
                // shown and counts as a failed read with regData 0.
                result = _hto.RegisterRead(out regData,_blkNum,_regOffset);
            }
            catch(Exception e)
            {
                SystemError(e);
            }
           return result;
        }

        /// <summary>
        /// This method writes a register in the HTO
        /// </summary>
        private bool Write(uint regData)
        {
            bool result = false;
            
            try {
                // An exception here is reported and returned as a failed write.
                result = _hto.RegisterWrite(regData,_blkNum,_regOffset);
            }
            catch(Exception e)
            {
                SystemError(e);
            }
            return result;
        }
        /// <summary>
        /// Walks pages from startAddr; romAddr is a page index, which CblPROMReadRdy turns into a
        /// byte address.
        /// </summary>
        private void CROMDump(uint startAddr, byte EEPROMSel)
        {
            uint byteCnt            = 0;
            uint romAddr            = 0;
            
            try
            {
                // A start at or past the last address is pulled back one page, e.g. 0x7FFF - 32 =
                // 0x7FDF with a 32-byte page.
                if (startAddr >= MaxCblPROMAddr) startAddr = MaxCblPROMAddr - CblPROMPageSize;
                
                romAddr = startAddr;
                // Each dump starts a fresh line.
                _linCharCnt = 0;    
                // Stops once the page steps pass 0xF0; with a 32-byte page that is 8 pages (steps
                // 0 to 224).
                for(uint totalStep = 0; totalStep <= MaxDisplayAddr; )
                {
                    // A failed start or page read ends the dump; the callee has already written
                    // the error text.
                    if (CblPROMReadRdy(romAddr, EEPROMSel))
                    {
                        if (DisplayReadPage(romAddr,ref byteCnt, EEPROMSel))
                        {
                            // byteCnt is passed by ref and grows by 2 per word, so it carries the
                            // byte offset across pages.
                            if ((romAddr * CblPROMPageSize + byteCnt)>= MaxCblPROMAddr) 
                            {
                                break;
                            }
                            romAddr++;
                            totalStep += CblPROMPageSize;
                        }
                        else break;
                    }
                    else break;
                }
                
            }
            catch(Exception e)
            {
                SystemError(e);
            }
        }
        /// <summary>
        /// This READ method reads the rom address and checks
        /// to make sure the read has completed before returning 
        /// </summary>
        private bool CblPROMReadRdy(uint romAddr, byte EEPROMSel)
        {
            bool result = false;

            try {
                // Sets both block and register, because DisplayReadPage, called next, uses
                // whatever block is left here.
                _blkNum         = CblPROMCtrlBlkNum;
                _regOffset      = CblPROMAddrReg;
                // Byte address = page index × page size, e.g. page 3 of 32 bytes is 96.
                if (result = Write(romAddr*CblPROMPageSize)) 
                {
                    _regOffset      = CblPROMRdWrReg;
                    if (result = Write(REG_RD)) 
                    {
                        // Polls the read/write register through CHTO with WAIT_10MS until it
                        // reports the read done or gives up.
                        result = _hto.WaitDone( WAIT_PERIOD.WAIT_10MS, READ, CblPROMCtrlBlkNum, CblPROMRdWrReg);
                    }
                }
                // A failure in any of the three steps logs the page index, not the byte address,
                // in hex.
                if (!result)
                {
                    string strBuf = string.Format("Cable EEPROM read failed at Addr: 0x{0:X3}",romAddr);
                    strBuf += "\r\n";
                    if (EEPROMSel == LEFT) txtBoxCblROMleft.AppendText(strBuf);
                    else  txtBoxCblROMRight.AppendText(strBuf);
                }
            }
            catch(Exception e)
            {
                SystemError(e);
            } 
            return result;
        }

        /// <summary>
        /// This method read the data from the rom device
        /// </summary>
        private bool DisplayReadPage(uint startAddr, ref uint byteCnt, byte EEPROMSel)
        {

            uint    data                    = 0;
            uint    wIdx                    = 0;
            uint    disp_rombyteaddr        = 0;
            uint    rombyteaddr;
            bool    result                  = true;
            
            // Byte address at the start of this call; it is used only for the end-of-device check.
            rombyteaddr = startAddr*CblPROMPageSize + byteCnt;
            
            _regOffset         = CblPROMRdDataReg;
            // Reads CblPROMPageReadCnt words in turn from the same data register, two bytes each.
            for(wIdx = 0;wIdx < CblPROMPageReadCnt;wIdx++)
            {
                if (Read(out data))
                {
                    // A new line starts with its offset from the dump start, e.g. byteCnt 128 and
                    // disp_rombyteaddr 16 give "090: ".
                    if (_linCharCnt == 0)  _linBuf  = string.Format("{0:X3}: {1:X4}",byteCnt+disp_rombyteaddr,data) + " ";
                    else _linBuf += string.Format("{0:X4}",data) + " ";
                    _linCharCnt++;
                    disp_rombyteaddr += 2;
                    // Reaching the last device address forces the line out even if it holds fewer
                    // than eight words.
                    if ((rombyteaddr + disp_rombyteaddr) >= MaxCblPROMAddr) _linCharCnt = 8;
                    // Eight words, 16 bytes, per line.
                    if (_linCharCnt == 8)
                    {
                        _linBuf += "\r\n";
                        if (EEPROMSel == LEFT) txtBoxCblROMleft.AppendText(_linBuf);
                        else  txtBoxCblROMRight.AppendText(_linBuf);
                        _linCharCnt = 0;
                    }
                }
                else
                {
                    // A partly built line is written out ahead of the error.
                    _linBuf = (_linCharCnt != 0 ? _linBuf + "\r\n" : "") + string.Format("Cable EEPROM read failed at Addr: 0x{0:X3}",startAddr);
                    _linBuf += "\r\n";
                    if (EEPROMSel == LEFT) txtBoxCblROMleft.AppendText(_linBuf);
                    else  txtBoxCblROMRight.AppendText(_linBuf);
                    result = false;
                    break;
                }
            }
            // Advances the caller's byte count by the bytes read, including when a read fails part
            // way.
            byteCnt += disp_rombyteaddr;
            return result;
        }

        
        
        /// <summary>
        /// This routine will be executed if there is a failure somewhere in the system
        /// </summary>
        private void SystemError(Exception e)
        {
            MessageBox.Show(string.Format("Exception: {0} in method {1}", e.Message, e.TargetSite), "Cable EEPROM Utility", MessageBoxButtons.OK);	
        }

        private void btnCblROMClear_Click(object sender, System.EventArgs e)
        {
            // Only empties the two boxes; nothing is sent to the hardware.
            txtBoxCblROMleft.Clear();
            txtBoxCblROMRight.Clear();
        }

        private void btnCblROMRead_Click(object sender, System.EventArgs e)
        {
            RefreshView();
        }


        /// <summary>
        /// When the form closes this event is executed.
        /// This event is handled by form initialize routine
        /// </summary>
        private void FrmCblROM_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears CHTO's reference to this form once the form is closed.
            _hto.frmCblPROM = null;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Routine to dispose obj resources used by form
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is never assigned in this class, so only the base dispose runs.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This routine contains the form layout objs added by the designer
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCblROM));
            this.txtBoxCblROMleft = new System.Windows.Forms.TextBox();
            this.btnCblROMRead = new System.Windows.Forms.Button();
            this.btnCblROMClear = new System.Windows.Forms.Button();
            this.txtBoxCblROMRight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtBoxCblROMleft
            // 
            this.txtBoxCblROMleft.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxCblROMleft.Location = new System.Drawing.Point(11, 29);
            this.txtBoxCblROMleft.Multiline = true;
            this.txtBoxCblROMleft.Name = "txtBoxCblROMleft";
            this.txtBoxCblROMleft.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBoxCblROMleft.Size = new System.Drawing.Size(361, 197);
            this.txtBoxCblROMleft.TabIndex = 0;
            // 
            // btnCblROMRead
            // 
            this.btnCblROMRead.Location = new System.Drawing.Point(11, 242);
            this.btnCblROMRead.Name = "btnCblROMRead";
            this.btnCblROMRead.Size = new System.Drawing.Size(75, 23);
            this.btnCblROMRead.TabIndex = 1;
            this.btnCblROMRead.Text = "Read";
            this.btnCblROMRead.UseVisualStyleBackColor = true;
            this.btnCblROMRead.Click += new System.EventHandler(this.btnCblROMRead_Click);
            // 
            // btnCblROMClear
            // 
            this.btnCblROMClear.Location = new System.Drawing.Point(676, 242);
            this.btnCblROMClear.Name = "btnCblROMClear";
            this.btnCblROMClear.Size = new System.Drawing.Size(75, 23);
            this.btnCblROMClear.TabIndex = 2;
            this.btnCblROMClear.Text = "Clear";
            this.btnCblROMClear.UseVisualStyleBackColor = true;
            this.btnCblROMClear.Click += new System.EventHandler(this.btnCblROMClear_Click);
            // 
            // txtBoxCblROMRight
            // 
            this.txtBoxCblROMRight.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxCblROMRight.Location = new System.Drawing.Point(397, 29);
            this.txtBoxCblROMRight.Multiline = true;
            this.txtBoxCblROMRight.Name = "txtBoxCblROMRight";
            this.txtBoxCblROMRight.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBoxCblROMRight.Size = new System.Drawing.Size(361, 197);
            this.txtBoxCblROMRight.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Left Cable EEPROM Contents";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(156, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Right Cable EEPROM Contents";
            // 
            // FrmCblROM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 283);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBoxCblROMRight);
            this.Controls.Add(this.btnCblROMClear);
            this.Controls.Add(this.btnCblROMRead);
            this.Controls.Add(this.txtBoxCblROMleft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCblROM";
            this.Text = "Cable ROM Utility";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCblROM_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
