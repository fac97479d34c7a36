/*
 * Builds a Windows Forms diagnostic panel around one CHTO object, which every handler calls
 * through. Register reads and writes take a block and offset from two hex spinners and go to the
 * physical or the label calls depending on the radio button. They share one eight-word response
 * buffer with the public Read and Write methods used by other code. Start/Stop launches or stops a
 * test, then polls the device state in a message-pumping loop bounded by a one-second timer
 * countdown. Trace text goes through OutputText, and disposing the form closes the CHTO's visible
 * hardware panels and turns tracing off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using ZalleNo;

namespace HTO
{
	/// <summary>
	/// The diagnostic panel for one CHTO. It does register reads and writes, run/start control,
	/// trace output and FPGA image actions, and opens the hardware control panels.
	/// </summary>
	public class FrmDiag : System.Windows.Forms.Form
	{
		private const byte TSTR_CTRL_BLK = 2;
        private const byte TSTR_CTRL_REG = 0;
        /// <summary>
        /// Number of seconds btnRunStp_Click waits for the device state to change after a start or
        /// stop request; StartTimer turns it into that many timer ticks.
        /// </summary>
        private const int WAIT_FOR_TIME = 2;

		#region Controls
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton rdoBtnLabelId;
		private System.Windows.Forms.RadioButton rdoBtnPhysId;
		private System.Windows.Forms.Button btnRegWrite;
		private System.Windows.Forms.Button btnRegRead;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown BlknumUpDwn;
		private System.Windows.Forms.NumericUpDown RegnumUpDwn;
		private System.Windows.Forms.Label dataLbl;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtRegData;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.TextBox diagTxtBox;
		private System.Windows.Forms.Button btnIdentify;
		private System.Windows.Forms.Button btnRunStp;
		private System.Windows.Forms.Button btnHsTstFrm;
		private System.Windows.Forms.Button btnCROM;
		private System.Windows.Forms.Button btnROM;
		private System.Windows.Forms.Button btnDAC;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnFPGA;
		private System.Windows.Forms.Button btnSN;
		private System.Windows.Forms.Button btn_LSpdTest;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkActiveTrace;
		private System.Windows.Forms.Button btn_saveToCfg;
		private System.Windows.Forms.Button btn_Clr;
		private System.Windows.Forms.Button btn_VpErrMsg;
		private System.Windows.Forms.CheckBox chkCOE;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnCommitAppImage;
		private System.Windows.Forms.Button btnClearAppImage;
		private System.Windows.Forms.Button btn_UpdateFpgaAppImage;
		#endregion

		// 8-entry uint response packet array.
		uint[] _RespPacket = new uint[8];

		/// <summary>
		/// Read in the constructor, Dispose and most handlers without a null check, so the form
		/// needs a non-null CHTO for its whole life.
		/// </summary>
		private CHTO _hto = null;
		/// <summary>
		/// Set from the dialog before parsing, so it holds the chosen path even when ParseConfig
		/// then fails.
		/// </summary>
		private string _configFile = "";
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Boolean state variable indicating the "context" of the form's operational state. Whenever the form
		/// is created, _frmActive is set to true; it is set back to false when the form is disposed.
		/// </summary>
		private bool _frmActive = false;
		/// <summary>
		/// Chooses the start or stop branch in btnRunStp_Click; it starts false, matching the
		/// designer's "Start" label.
		/// </summary>
		private bool _runTest = false;
		/// <summary>
		/// Remaining ticks of the current wait: StartTimer sets it and TimerEventProcessor
		/// decrements it. A tick arriving before timer1.Stop can push it below zero, which the
		/// "&gt; 0" loop tests still treat as expired.
		/// </summary>
		private static int _alarmCounter = 0;
		/// <summary>
		/// Same signature as OutputText, so OutputText can pass itself to Control.Invoke.
		/// </summary>
		private delegate void AsyncMsgThread(string message);
       

	    /// <summary>
	    /// theHto must not be null, because TestAvailable is read here and a null would throw
	    /// NullReferenceException. The designer leaves btnRunStp hidden and disabled; this
	    /// constructor and btnLoad_Click only ever enable it.
	    /// </summary>
	    public FrmDiag(CHTO theHto)
		{
			InitializeComponent();
			this.Text = "Diagnostic Panel";
			_hto = theHto;
			_frmActive = true;

			// Run/Stop is enabled only when a test is available. Loading a config re-checks this.
			if (_hto.TestAvailable) btnRunStp.Enabled = true;

		}

		/// <summary>
		/// Replaces the title the constructor set. For example, an Identifier of "A1" gives "A1
		/// Diagnostic Panel"; it must be called again if the identifier changes.
		/// </summary>
		public void UpdateIdentifier()
		{
			this.Text = _hto.Identifier + " Diagnostic Panel";
		}

		/// <summary>
		/// Lets the owner read or override the flag that the constructor sets and Dispose clears;
		/// setting it has no other effect on the form.
		/// </summary>
		public bool FormActive
		{
			set
			{
				_frmActive = value;
			}
			get
			{
				return _frmActive;
			}
		}

		/// <summary>
		/// This does nothing while tracing is off, so callers can call it without checking DoTrace.
		/// </summary>
		public void OutputText(string strMessage)
		{
			if (_hto.DoTrace)
			{
				// A call from any other thread is marshalled to the UI thread. The call Invoke
				// makes runs there, where InvokeRequired is false, so it takes the append branch.
				// Invoke blocks the calling thread until that append has finished.
				if (diagTxtBox.InvokeRequired)
				{
					AsyncMsgThread asyncDel = new AsyncMsgThread(OutputText);
					diagTxtBox.Invoke(asyncDel, new object[] { strMessage });
				}
				else
				{
					diagTxtBox.AppendText(strMessage + "\r\n");
				}
			}
		}

		/// <summary>
		/// The file dialog comes from the CHTO's Ita object. On Cancel, nothing changes,
		/// _configFile included.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			string theConfigFile;
			if (DialogResult.OK == _hto.Ita.LoadConfigFile(out theConfigFile, ""))
			{
				_configFile = theConfigFile;
				// The button is enabled only when parsing succeeds. A failed parse leaves it as it
				// was.
				if (_hto.ParseConfig(_configFile))
				{
					if (_hto.TestAvailable) btnRunStp.Enabled = true;

				}
			}
		}

		/// <summary>
		/// The response lands in the shared _RespPacket; this handler displays none of it and only
		/// reports a failed read.
		/// </summary>
		private void btnRegRead_Click(object sender, System.EventArgs e)
		{
			byte blkNum, regOff;
			bool status=false;

			// The designer limits these controls to block 0 to 0x40 and register 0 to 0xE in steps
			// of 2, so the byte casts cannot overflow.
			blkNum = (byte) BlknumUpDwn.Value;
			regOff = (byte) RegnumUpDwn.Value;
			
            try
            {
                // X4 pads to four hex digits, so block 5 logs as "Blk 0x0005".
                if (_hto.DoTrace) OutputText(String.Format("RdReq: Blk 0x{0:X4} RegOff 0x{1:X4}", blkNum, regOff));

				// Physical Id uses the physical access calls. VPLabel, which is checked by
				// default, uses the label calls.
				if (rdoBtnPhysId.Checked)
				{
					status=_hto.RdRegPhyW(blkNum, regOff, _RespPacket);
				}
				else
				{
					status=_hto.RdRegW(blkNum, regOff, _RespPacket);
				}

                // A false return shows the CHTO's own I/O error box, while an exception goes to
                // SystemError in the catch below.
                if (!status) _hto.VpErrMessageBox();
            }
            catch (Exception ex)
            {
				SystemError(ex);
				status=false;
            }
		}

		/// <summary>
		/// This is for callers outside the form. It always uses label addressing, and it returns
		/// false with data 0 on a failed read or an exception.
		/// </summary>
		public bool Read(bool trace, byte blkNum, byte regOff, out uint data)
		{
			bool status=false;
			data=0;
            
			try
            {
				// The trace argument is the caller's choice, but OutputText still prints nothing
				// unless the CHTO's DoTrace is on.
				if(trace) OutputText(String.Format("RdReq: Blk 0x{0:X4} RegOff 0x{1:X4}", blkNum, regOff));
				// Register data sits in bits 8 to 23 of response word 1. For example, a word of
				// 0x12ABCD34 gives data 0xABCD. When the read fails, data stays 0.
				if(status=_hto.RdRegW(blkNum, regOff, _RespPacket))
					data=(_RespPacket[1] & 0xffff00)>>8;
            }
            catch (Exception e)
            {
                SystemError(e);
				status=false;
            }
			return status;
		}

		/// <summary>
		/// Uses the same spinners and radio choice as btnRegRead_Click. The data box is parsed as
		/// bare hex, so "1F" writes 0x1F while "0x1F" fails to parse and shows the warning.
		/// </summary>
		private void btnRegWrite_Click(object sender, System.EventArgs e)
		{
			byte blkNum, regOff;
			bool status=false;
			uint uWriteValue=0;

			blkNum = (byte) BlknumUpDwn.Value;
			regOff = (byte) RegnumUpDwn.Value;
            
			try
			{
				// Text that is empty or contains a space is not parsed, so uWriteValue stays 0. A
				// parse failure or a value too large for uint shows the invalid-entry warning and
				// writes nothing.
				if (!(txtRegData.Text.Contains(" "))  && (txtRegData.Text != ""))
					uWriteValue=uint.Parse(txtRegData.Text, NumberStyles.HexNumber);
			}
			catch
			{
				// dataLbl.Text is "Data" from the designer, so the warning names the Data field.
				InvalidEntry(dataLbl.Text,txtRegData.Text);
				return;
			}
            
			// Registers take 16 bits, so values from 0x10000 upward are rejected before any write
			// goes out.
			if (uWriteValue > 0xFFFF)
			{
				System.Windows.Forms.MessageBox.Show("Regiser data cannot be greater than FFFFh",
					"Regdata Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{
				if(_hto.DoTrace) OutputText(String.Format("WrtReq: Blk 0x{0:X4} RegOff 0x{1:X4} WrtValue 0x{2:X4}", blkNum, regOff, uWriteValue));

				// Unlike the read handler, these write calls sit outside any try, so an exception
				// from the CHTO leaves this handler.
				if (rdoBtnPhysId.Checked)
				{
					status=_hto.WrtRegPhy(blkNum,regOff,uWriteValue,_RespPacket);
				}
				else
				{
					status=_hto.WrtReg(blkNum, regOff, uWriteValue,_RespPacket);
				}

				if (!status) _hto.VpErrMessageBox();
			}
		}

		/// <summary>
		/// This always uses label addressing and does not check the 0xFFFF limit that the Write
		/// button applies.
		/// </summary>
		public bool Write(bool trace, byte blkNum, byte regOff, uint uWriteValue)
		{
			bool status=false;
            
			try
			{
				if(trace) OutputText(String.Format("WrtReq: Blk 0x{0:X4} RegOff 0x{1:X4} WrtValue 0x{2:X4}", blkNum, regOff, uWriteValue));
				// The response goes into the same _RespPacket that Read and the register buttons
				// use.
				status=_hto.WrtReg(blkNum, regOff, uWriteValue,_RespPacket);
			}
			catch (Exception ex)
			{
				SystemError(ex);
				status=false;
			}
			return status;
		}

		/// <summary>
		/// Builds the text by plain concatenation: name, a space, the entered value, then the
		/// USER_PARAM_VALUE resource string. So name "Data" and entry "G1" start the message "Data
		/// G1"; the title is the USER_PARAM_INVALID string.
		/// </summary>
		public void InvalidEntry(string name, string param)
		{
			string msgText = name + " " + param + _hto.ResMgr.GetString("USER_PARAM_VALUE");

			System.Windows.Forms.MessageBox.Show (msgText,	
				_hto.ResMgr.GetString("USER_PARAM_INVALID"),
				MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Both waits run on the UI thread, and because they pump messages, other clicks on this
		/// form can be handled before this handler returns.
		/// </summary>
		private void btnRunStp_Click(object sender, System.EventArgs e)
		{
			bool canRun=false;
			try
			{
                
				if (!_runTest)
				{
					// canRun is set when the log was already ready or opened, or when the user
					// pressed OK to run without a log.
					if(!(canRun = OpenLog()))
					{
						if(MessageBox.Show(_hto.ResMgr.GetString("LOG_OPEN_ERR"), _hto.ResMgr.GetString("FILE_OPEN_ERR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
							canRun = true;
					}
					 
					if(canRun)
					{
						// LaunchSpeedTest only requests the run; the polling loop below is what
						// confirms that it started.
						_hto.LaunchSpeedTest();
						StartTimer(WAIT_FOR_TIME);
						// Waits up to WAIT_FOR_TIME seconds for the device to report RUNNING.
						// Application.DoEvents keeps the message loop pumping, which lets the
						// Windows Forms timer fire its ticks and decrement _alarmCounter. Without
						// it, the loop would never end unless the state changed.
						while ((_hto.State != HSIT_STATUS.RUNNING) && (_alarmCounter > 0))
						{
							Application.DoEvents();
						}
						timer1.Stop();

						// The state is read again after the loop, so a change arriving just as the
						// countdown ends still counts as success.
						if (_hto.State == HSIT_STATUS.RUNNING)
						{
							// _runTest flips only after the device state confirms the change. A
							// failed start or stop leaves the button and the flag as they were.
							_runTest = !_runTest;
							// This reads the button text before it is changed, so the line logs
							// "Start" here and "Stop" on the stop path.
							OutputText("Test " + btnRunStp.Text + ": " +
								System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
							OutputText(" ");
							btnRunStp.Text = "Stop";
						}
						else
							MessageBox.Show("Unable to start tester","Test Start Error",
								MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				else
				{
					// The stop path opens no log; the log is opened only on the start path and
					// written by LogResult below.
					_hto.StopTestRun();
					StartTimer(WAIT_FOR_TIME);
	
					// Same bounded wait as the start path, this time for the state to leave
					// RUNNING.
					while ((_hto.State == HSIT_STATUS.RUNNING) && (_alarmCounter > 0))
					{
						Application.DoEvents();
					}
					timer1.Stop();
					if (_hto.State != HSIT_STATUS.RUNNING)
					{
						_runTest = !_runTest;
						OutputText("Test " + btnRunStp.Text + ": " +
							System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
						OutputText(" ");
						btnRunStp.Text = "Start";
					}
					// The result is logged after every stop attempt, whether or not the device
					// left the running state.
					_hto.LogResult();
				}
			}
			catch(Exception ex)
			{
				SystemError(ex);
			}
		}


		/// <summary>
		/// Resets the countdown to the given number of seconds and starts timer1; callers stop the
		/// timer themselves once their loop exits.
		/// </summary>
		private void StartTimer(int seconds)
		{
			// The handler is removed before it is added, so exactly one handler stays subscribed.
			// Otherwise each call would add another, and each tick would take more than one off
			// the counter.
			timer1.Tick-=new EventHandler(TimerEventProcessor);
			timer1.Tick+=new EventHandler(TimerEventProcessor);
			timer1.Interval=1000;
			// The interval is one second, so a value of 2 means the wait loop ends after about two
			// ticks.
			_alarmCounter=seconds;
			timer1.Start();
		}

		/// <summary>
		/// _alarmCounter is static, so every FrmDiag instance shares this countdown.
		/// </summary>
		private static void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
		{
			_alarmCounter--;
		}
        

		/// <summary>
		/// True when the Ita logger reports itself ready; OpenLog uses it to skip opening again.
		/// </summary>
		private bool LogReady
		{
			get
			{
				return (_hto.Ita.theLogger.Ready);
			}
		}

		/// <summary>
		/// Returns true at once if the logger is already ready; otherwise it returns whatever
		/// LogOpen reports.
		/// </summary>
		private bool OpenLog()
		{			
			bool openStatus;
            
			if(!(openStatus=LogReady))
				openStatus=_hto.Ita.theLogger.LogOpen();

			return openStatus;

		} 

		/// <summary>
		/// Closes the logger only when it reports ready; otherwise it does nothing.
		/// </summary>
		private void CloseLog()
		{
			if(LogReady)
				_hto.Ita.theLogger.LogClose();
		}

		/// <summary>
		/// Branches on the attention state the device reports, so a click acts on the real state
		/// even if the button colour no longer matches it.
		/// </summary>
		private void btnIdentify_Click(object sender, System.EventArgs e)
		{ 

			// Attention is read again after each assignment, so the button colour follows the
			// value the device reports back rather than the value requested.
			if (_hto.Attention)
			{
				_hto.Attention=false;
				if(_hto.DoTrace) OutputText("Identify OFF");
				if (!_hto.Attention)
				{
					btnIdentify.BackColor=System.Drawing.SystemColors.Control;
				}
			}
			else
			{
				_hto.Attention=true;
				if(_hto.DoTrace && _hto.Attention) OutputText("Identify ON");

				if (_hto.Attention)
				{
					btnIdentify.BackColor=System.Drawing.Color.Green;
				}
			}          
		}

		private void btn_LSpdTest_Click(object sender, System.EventArgs e)
		{
			OpenLsTstForm();
		}

		/// <summary>
		/// Each click builds a new panel instance and shows it modelessly, so Show returns at once;
		/// the handlers below follow the same pattern for their panels.
		/// </summary>
		private void OpenLsTstForm()
		{
			if(_hto!=null)
			{
				// Only this panel takes a second constructor argument; the others take just the
				// CHTO.
				FrmLsTstReg lsTstFrm = new FrmLsTstReg(_hto,false);
				lsTstFrm.View(true,btn_LSpdTest);
				lsTstFrm.Show();
			}

		}
		private void btnHsTstFrm_Click(object sender, System.EventArgs e)
		{
			OpenHsTstForm();
		}

		private void OpenHsTstForm()
		{
			if(_hto!=null)
			{
				FrmHsTstReg hsTstFrm = new FrmHsTstReg(_hto);
				hsTstFrm.View(true,btnHsTstFrm);
				hsTstFrm.Show();
			}
		}

		private void btnROM_Click(object sender, System.EventArgs e)
		{
			OpenTestRomForm();
		}

		private void OpenTestRomForm()
		{
			if(_hto!=null)
			{
				FrmTROM tromFrm = new FrmTROM(_hto);
				tromFrm.View(true,btnROM);
				tromFrm.Show();
			}
		}

		private void btnCROM_Click(object sender, System.EventArgs e)
		{
			OpenCSaverRomForm();
		}

		private void OpenCSaverRomForm()
		{
			if(_hto!=null)
			{
				FrmCROM cromFrm = new FrmCROM(_hto);
				cromFrm.View(true,btnCROM);
				cromFrm.Show();
			}
		}

		private void btnDAC_Click(object sender, System.EventArgs e)
		{
			OpenDcTestControlForm();
		}

		private void OpenDcTestControlForm()
		{
			if(_hto!=null)
			{
				FrmDcTstReg dcTstFrm = new FrmDcTstReg(_hto);
				dcTstFrm.View(true,btnDAC);
				dcTstFrm.Show();
			}
		}

		private void btnFPGA_Click(object sender, System.EventArgs e)
		{
			OpenFpgaControlForm();
		}

		private void OpenFpgaControlForm()
		{
			if(_hto!=null)
			{
				FrmCtrlFpga fpgaCtrl = new FrmCtrlFpga(_hto);
				fpgaCtrl.View(true,btnFPGA);
				fpgaCtrl.Show();
			}

		}

		/// <summary>
		/// Shows the exception message and its TargetSite, the method that threw, in an OK box
		/// titled "Diag"; every catch block in this form reports through it.
		/// </summary>
		private void SystemError(Exception e)
		{
			MessageBox.Show(String.Format("Exception: {0} in method {1}", e.Message,e.TargetSite),"Diag",MessageBoxButtons.OK);
		}

		/// <summary>
		/// ShowDialog blocks until the dialog closes, and only OK copies its SerialNumber into the
		/// CHTO.
		/// </summary>
		private void btnSN_Click(object sender, System.EventArgs e)
		{
			SnEntryDlg myDlg = new SnEntryDlg();
			if(DialogResult.OK == myDlg.ShowDialog())
			{
				_hto.SerialNumber = myDlg.SerialNumber;
			}
			// Repaints the form after the serial number may have changed.
			this.Invalidate();
			// The dialog is disposed whether it was accepted or cancelled.
			myDlg.Dispose();
		}

		/// <summary>
		/// DoTrace is a CHTO setting, so it controls every OutputText call, including those from
		/// other threads or forms; the checkbox text is kept in step.
		/// </summary>
		private void chkActiveTrace_CheckedChanged(object sender, System.EventArgs e)
		{
			_hto.DoTrace = chkActiveTrace.Checked;
			chkActiveTrace.Text = (chkActiveTrace.Checked)? "Trace Active": "Trace Inactive";
		}

		private void btn_saveToCfg_Click(object sender, System.EventArgs e)
		{
		
		}

		private void btn_Clr_Click(object sender, System.EventArgs e)
		{
			diagTxtBox.Clear();
		}

		/// <summary>
		/// Goes through OutputText, so nothing appears while tracing is off, and a null message is
		/// skipped.
		/// </summary>
		private void btn_VpErrMsg_Click(object sender, System.EventArgs e)
		{
			string errMsg = _hto.GetErrorMessage();
			if (errMsg != null) OutputText("I/O Status: " + errMsg);
		}

		/// <summary>
		/// Continue-on-error is stored on the CHTO; FrmDiag_Load sets this checkbox from it, which
		/// fires this handler once.
		/// </summary>
		private void chkCOE_CheckedChanged(object sender, System.EventArgs e)
		{
			_hto.COE = chkCOE.Checked;
		}

		/// <summary>
		/// Passes straight to UpdateAppImage with no confirmation prompt, unlike Clear and Commit
		/// below.
		/// </summary>
		private void btn_UpdateFpgaAppImage_Click(object sender, System.EventArgs e)
		{
			_hto.UpdateAppImage();			
		}

		private void btnClearAppImage_Click(object sender, System.EventArgs e)
		{
			// Clearing and committing the FPGA image both go ahead only after the user confirms
			// with OK.
			if(MessageBox.Show(_hto.ResMgr.GetString("WRN_CLEAR_ROM"), _hto.ResMgr.GetString("UPDATE_FPGA_IMAGE"),MessageBoxButtons.OKCancel, MessageBoxIcon.Question)== DialogResult.OK)
			{
				_hto.FpgaCtrl.ClearROMConfiguration();
			}
		}

		private void btnCommitAppImage_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(_hto.ResMgr.GetString("WRN_COMMIT_SEQUENCE_WRT"), _hto.ResMgr.GetString("UPDATE_FPGA_IMAGE"),MessageBoxButtons.OKCancel, MessageBoxIcon.Question)== DialogResult.OK)
			{
				_hto.FpgaCtrl.SwapImageUpdate();
			}
		}

		private void FrmDiag_Load(object sender, System.EventArgs e)
		{
			// This copies the current continue-on-error setting into the checkbox. The
			// CheckedChanged handler then writes the same value back.
			chkCOE.Checked = _hto.COE;
		}

		/// <summary>
		/// Designer components are disposed first, then base.Dispose runs, and only then the CHTO
		/// panels, tracing and _frmActive are handled. Every step after base.Dispose reads _hto, so
		/// it must still be set.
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
			// Only panels that are still visible are disposed here. Tracing is turned off so no
			// more output is sent to this form's text box.
			base.Dispose( disposing );
			// Closing any open H/W control panels if they are still on display.
			if(_hto.CSaverROMCtrl!=null && _hto.CSaverROMCtrl.Visible)
				_hto.CSaverROMCtrl.Dispose();
			if(_hto.TestROMCtrl!=null && _hto.TestROMCtrl.Visible)
				_hto.TestROMCtrl.Dispose();
			if(_hto.HsTstCtrl!=null && _hto.HsTstCtrl.Visible)
				_hto.HsTstCtrl.Dispose();
			if(_hto.DCtestCtrl!= null && _hto.DCtestCtrl.Visible)
				_hto.DCtestCtrl.Dispose();
			if(_hto.FpgaCtrl!=null && _hto.FpgaCtrl.Visible)
				_hto.FpgaCtrl.Dispose();
			// Because DoTrace lives on the CHTO, this also turns tracing off for any code outside
			// this form that checks it.
			_hto.DoTrace=false;
			_frmActive = false;
		}

		/// <summary>
		/// Designer-generated setup: creates and places all controls, wires each click and checkbox
		/// handler, and sets the spinner ranges that the register handlers cast to byte.
		/// rdoBtnLabelId starts checked, and btnRunStp starts hidden and disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDiag));
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rdoBtnLabelId = new System.Windows.Forms.RadioButton();
			this.rdoBtnPhysId = new System.Windows.Forms.RadioButton();
			this.btnRegWrite = new System.Windows.Forms.Button();
			this.btnRegRead = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_VpErrMsg = new System.Windows.Forms.Button();
			this.btn_LSpdTest = new System.Windows.Forms.Button();
			this.btnFPGA = new System.Windows.Forms.Button();
			this.btnROM = new System.Windows.Forms.Button();
			this.btnDAC = new System.Windows.Forms.Button();
			this.btnHsTstFrm = new System.Windows.Forms.Button();
			this.btnCROM = new System.Windows.Forms.Button();
			this.BlknumUpDwn = new System.Windows.Forms.NumericUpDown();
			this.RegnumUpDwn = new System.Windows.Forms.NumericUpDown();
			this.dataLbl = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtRegData = new System.Windows.Forms.TextBox();
			this.btnLoad = new System.Windows.Forms.Button();
			this.diagTxtBox = new System.Windows.Forms.TextBox();
			this.btnIdentify = new System.Windows.Forms.Button();
			this.btnRunStp = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnSN = new System.Windows.Forms.Button();
			this.chkActiveTrace = new System.Windows.Forms.CheckBox();
			this.btn_saveToCfg = new System.Windows.Forms.Button();
			this.btn_Clr = new System.Windows.Forms.Button();
			this.chkCOE = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnCommitAppImage = new System.Windows.Forms.Button();
			this.btnClearAppImage = new System.Windows.Forms.Button();
			this.btn_UpdateFpgaAppImage = new System.Windows.Forms.Button();
			this.groupBox6.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BlknumUpDwn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegnumUpDwn)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(236, 74);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(18, 13);
			this.label8.TabIndex = 21;
			this.label8.Text = "0x";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.rdoBtnLabelId);
			this.groupBox6.Controls.Add(this.rdoBtnPhysId);
			this.groupBox6.Location = new System.Drawing.Point(13, 15);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(93, 80);
			this.groupBox6.TabIndex = 20;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Address Type";
			// 
			// rdoBtnLabelId
			// 
			this.rdoBtnLabelId.AutoSize = true;
			this.rdoBtnLabelId.Checked = true;
			this.rdoBtnLabelId.Location = new System.Drawing.Point(9, 48);
			this.rdoBtnLabelId.Name = "rdoBtnLabelId";
			this.rdoBtnLabelId.Size = new System.Drawing.Size(65, 17);
			this.rdoBtnLabelId.TabIndex = 1;
			this.rdoBtnLabelId.TabStop = true;
			this.rdoBtnLabelId.Text = "VPLabel";
			this.rdoBtnLabelId.UseVisualStyleBackColor = true;
			// 
			// rdoBtnPhysId
			// 
			this.rdoBtnPhysId.AutoSize = true;
			this.rdoBtnPhysId.Location = new System.Drawing.Point(9, 19);
			this.rdoBtnPhysId.Name = "rdoBtnPhysId";
			this.rdoBtnPhysId.Size = new System.Drawing.Size(76, 17);
			this.rdoBtnPhysId.TabIndex = 0;
			this.rdoBtnPhysId.Text = "Physical Id";
			this.rdoBtnPhysId.UseVisualStyleBackColor = true;
			// 
			// btnRegWrite
			// 
			this.btnRegWrite.Location = new System.Drawing.Point(129, 69);
			this.btnRegWrite.Name = "btnRegWrite";
			this.btnRegWrite.Size = new System.Drawing.Size(52, 23);
			this.btnRegWrite.TabIndex = 13;
			this.btnRegWrite.Text = "Write";
			this.btnRegWrite.UseVisualStyleBackColor = true;
			this.btnRegWrite.Click += new System.EventHandler(this.btnRegWrite_Click);
			// 
			// btnRegRead
			// 
			this.btnRegRead.Location = new System.Drawing.Point(129, 19);
			this.btnRegRead.Name = "btnRegRead";
			this.btnRegRead.Size = new System.Drawing.Size(52, 23);
			this.btnRegRead.TabIndex = 12;
			this.btnRegRead.Text = "Read";
			this.btnRegRead.UseVisualStyleBackColor = true;
			this.btnRegRead.Click += new System.EventHandler(this.btnRegRead_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.groupBox1);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.groupBox6);
			this.groupBox3.Controls.Add(this.btnRegWrite);
			this.groupBox3.Controls.Add(this.btnRegRead);
			this.groupBox3.Controls.Add(this.BlknumUpDwn);
			this.groupBox3.Controls.Add(this.RegnumUpDwn);
			this.groupBox3.Controls.Add(this.dataLbl);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.txtRegData);
			this.groupBox3.Location = new System.Drawing.Point(11, 256);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(326, 179);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Register Access";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(235, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 13);
			this.label2.TabIndex = 28;
			this.label2.Text = "0x";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(235, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(18, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "0x";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.btn_VpErrMsg);
			this.groupBox1.Controls.Add(this.btn_LSpdTest);
			this.groupBox1.Controls.Add(this.btnFPGA);
			this.groupBox1.Controls.Add(this.btnROM);
			this.groupBox1.Controls.Add(this.btnDAC);
			this.groupBox1.Controls.Add(this.btnHsTstFrm);
			this.groupBox1.Controls.Add(this.btnCROM);
			this.groupBox1.Location = new System.Drawing.Point(13, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(295, 75);
			this.groupBox1.TabIndex = 26;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "H/W Control";
			// 
			// btn_VpErrMsg
			// 
			this.btn_VpErrMsg.Location = new System.Drawing.Point(209, 19);
			this.btn_VpErrMsg.Name = "btn_VpErrMsg";
			this.btn_VpErrMsg.Size = new System.Drawing.Size(71, 22);
			this.btn_VpErrMsg.TabIndex = 28;
			this.btn_VpErrMsg.Text = "I/O Status";
			this.btn_VpErrMsg.UseVisualStyleBackColor = true;
			this.btn_VpErrMsg.Click += new System.EventHandler(this.btn_VpErrMsg_Click);
			// 
			// btn_LSpdTest
			// 
			this.btn_LSpdTest.Location = new System.Drawing.Point(62, 47);
			this.btn_LSpdTest.Name = "btn_LSpdTest";
			this.btn_LSpdTest.Size = new System.Drawing.Size(52, 22);
			this.btn_LSpdTest.TabIndex = 27;
			this.btn_LSpdTest.Text = "LSpdT";
			this.btn_LSpdTest.UseVisualStyleBackColor = true;
			this.btn_LSpdTest.Click += new System.EventHandler(this.btn_LSpdTest_Click);
			// 
			// btnFPGA
			// 
			this.btnFPGA.Location = new System.Drawing.Point(9, 19);
			this.btnFPGA.Name = "btnFPGA";
			this.btnFPGA.Size = new System.Drawing.Size(65, 22);
			this.btnFPGA.TabIndex = 26;
			this.btnFPGA.Text = "HSXSVR";
			this.btnFPGA.UseVisualStyleBackColor = true;
			this.btnFPGA.Click += new System.EventHandler(this.btnFPGA_Click);
			// 
			// btnROM
			// 
			this.btnROM.Location = new System.Drawing.Point(232, 47);
			this.btnROM.Name = "btnROM";
			this.btnROM.Size = new System.Drawing.Size(48, 22);
			this.btnROM.TabIndex = 23;
			this.btnROM.Text = "TROM";
			this.btnROM.UseVisualStyleBackColor = true;
			this.btnROM.Click += new System.EventHandler(this.btnROM_Click);
			// 
			// btnDAC
			// 
			this.btnDAC.Location = new System.Drawing.Point(8, 47);
			this.btnDAC.Name = "btnDAC";
			this.btnDAC.Size = new System.Drawing.Size(48, 22);
			this.btnDAC.TabIndex = 25;
			this.btnDAC.Text = "DCT";
			this.btnDAC.UseVisualStyleBackColor = true;
			this.btnDAC.Click += new System.EventHandler(this.btnDAC_Click);
			// 
			// btnHsTstFrm
			// 
			this.btnHsTstFrm.Location = new System.Drawing.Point(120, 47);
			this.btnHsTstFrm.Name = "btnHsTstFrm";
			this.btnHsTstFrm.Size = new System.Drawing.Size(52, 22);
			this.btnHsTstFrm.TabIndex = 22;
			this.btnHsTstFrm.Text = "HSpdT";
			this.btnHsTstFrm.UseVisualStyleBackColor = true;
			this.btnHsTstFrm.Click += new System.EventHandler(this.btnHsTstFrm_Click);
			// 
			// btnCROM
			// 
			this.btnCROM.Location = new System.Drawing.Point(178, 47);
			this.btnCROM.Name = "btnCROM";
			this.btnCROM.Size = new System.Drawing.Size(48, 22);
			this.btnCROM.TabIndex = 24;
			this.btnCROM.Text = "CROM";
			this.btnCROM.UseVisualStyleBackColor = true;
			this.btnCROM.Click += new System.EventHandler(this.btnCROM_Click);
			// 
			// BlknumUpDwn
			// 
			this.BlknumUpDwn.Hexadecimal = true;
			this.BlknumUpDwn.Location = new System.Drawing.Point(256, 19);
			this.BlknumUpDwn.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.BlknumUpDwn.Name = "BlknumUpDwn";
			this.BlknumUpDwn.Size = new System.Drawing.Size(53, 20);
			this.BlknumUpDwn.TabIndex = 19;
			// 
			// RegnumUpDwn
			// 
			this.RegnumUpDwn.Hexadecimal = true;
			this.RegnumUpDwn.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.RegnumUpDwn.Location = new System.Drawing.Point(256, 44);
			this.RegnumUpDwn.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
			this.RegnumUpDwn.Name = "RegnumUpDwn";
			this.RegnumUpDwn.Size = new System.Drawing.Size(53, 20);
			this.RegnumUpDwn.TabIndex = 18;
			// 
			// dataLbl
			// 
			this.dataLbl.AutoSize = true;
			this.dataLbl.Location = new System.Drawing.Point(186, 73);
			this.dataLbl.Name = "dataLbl";
			this.dataLbl.Size = new System.Drawing.Size(30, 13);
			this.dataLbl.TabIndex = 17;
			this.dataLbl.Text = "Data";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(186, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(46, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "Register";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(186, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Block";
			// 
			// txtRegData
			// 
			this.txtRegData.Location = new System.Drawing.Point(255, 70);
			this.txtRegData.Name = "txtRegData";
			this.txtRegData.Size = new System.Drawing.Size(53, 20);
			this.txtRegData.TabIndex = 14;
			this.txtRegData.Text = "0";
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLoad.Location = new System.Drawing.Point(284, 199);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(53, 34);
			this.btnLoad.TabIndex = 13;
			this.btnLoad.Text = "Load Config";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// diagTxtBox
			// 
			this.diagTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.diagTxtBox.Location = new System.Drawing.Point(11, 14);
			this.diagTxtBox.Multiline = true;
			this.diagTxtBox.Name = "diagTxtBox";
			this.diagTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.diagTxtBox.Size = new System.Drawing.Size(447, 168);
			this.diagTxtBox.TabIndex = 7;
			this.diagTxtBox.WordWrap = false;
			// 
			// btnIdentify
			// 
			this.btnIdentify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnIdentify.Location = new System.Drawing.Point(16, 199);
			this.btnIdentify.Name = "btnIdentify";
			this.btnIdentify.Size = new System.Drawing.Size(52, 25);
			this.btnIdentify.TabIndex = 8;
			this.btnIdentify.Text = "Identify";
			this.btnIdentify.UseVisualStyleBackColor = true;
			this.btnIdentify.Click += new System.EventHandler(this.btnIdentify_Click);
			// 
			// btnRunStp
			// 
			this.btnRunStp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRunStp.Enabled = false;
			this.btnRunStp.Location = new System.Drawing.Point(122, 199);
			this.btnRunStp.Name = "btnRunStp";
			this.btnRunStp.Size = new System.Drawing.Size(47, 25);
			this.btnRunStp.TabIndex = 9;
			this.btnRunStp.Text = "Start";
			this.btnRunStp.UseVisualStyleBackColor = true;
			this.btnRunStp.Visible = false;
			this.btnRunStp.Click += new System.EventHandler(this.btnRunStp_Click);
			// 
			// btnSN
			// 
			this.btnSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSN.Location = new System.Drawing.Point(73, 199);
			this.btnSN.Name = "btnSN";
			this.btnSN.Size = new System.Drawing.Size(43, 24);
			this.btnSN.TabIndex = 14;
			this.btnSN.Text = "S/N";
			this.btnSN.UseVisualStyleBackColor = true;
			this.btnSN.Click += new System.EventHandler(this.btnSN_Click);
			// 
			// chkActiveTrace
			// 
			this.chkActiveTrace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkActiveTrace.AutoSize = true;
			this.chkActiveTrace.Location = new System.Drawing.Point(187, 195);
			this.chkActiveTrace.Name = "chkActiveTrace";
			this.chkActiveTrace.Size = new System.Drawing.Size(87, 17);
			this.chkActiveTrace.TabIndex = 15;
			this.chkActiveTrace.Text = "Trace Active";
			this.chkActiveTrace.UseVisualStyleBackColor = true;
			this.chkActiveTrace.CheckedChanged += new System.EventHandler(this.chkActiveTrace_CheckedChanged);
			// 
			// btn_saveToCfg
			// 
			this.btn_saveToCfg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_saveToCfg.Enabled = false;
			this.btn_saveToCfg.Location = new System.Drawing.Point(197, 442);
			this.btn_saveToCfg.Name = "btn_saveToCfg";
			this.btn_saveToCfg.Size = new System.Drawing.Size(77, 22);
			this.btn_saveToCfg.TabIndex = 16;
			this.btn_saveToCfg.Text = "Save To Cfg";
			this.btn_saveToCfg.UseVisualStyleBackColor = true;
			this.btn_saveToCfg.Click += new System.EventHandler(this.btn_saveToCfg_Click);
			// 
			// btn_Clr
			// 
			this.btn_Clr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Clr.Location = new System.Drawing.Point(187, 222);
			this.btn_Clr.Name = "btn_Clr";
			this.btn_Clr.Size = new System.Drawing.Size(49, 22);
			this.btn_Clr.TabIndex = 29;
			this.btn_Clr.Text = "Clear";
			this.btn_Clr.UseVisualStyleBackColor = true;
			this.btn_Clr.Click += new System.EventHandler(this.btn_Clr_Click);
			// 
			// chkCOE
			// 
			this.chkCOE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkCOE.AutoSize = true;
			this.chkCOE.Location = new System.Drawing.Point(18, 233);
			this.chkCOE.Name = "chkCOE";
			this.chkCOE.Size = new System.Drawing.Size(110, 17);
			this.chkCOE.TabIndex = 30;
			this.chkCOE.Text = "Continue On Error";
			this.chkCOE.UseVisualStyleBackColor = true;
			this.chkCOE.CheckedChanged += new System.EventHandler(this.chkCOE_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.Controls.Add(this.btnCommitAppImage);
			this.groupBox2.Controls.Add(this.btnClearAppImage);
			this.groupBox2.Controls.Add(this.btn_UpdateFpgaAppImage);
			this.groupBox2.Location = new System.Drawing.Point(340, 256);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(119, 179);
			this.groupBox2.TabIndex = 31;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "FPGA Image Update";
			// 
			// btnCommitAppImage
			// 
			this.btnCommitAppImage.Location = new System.Drawing.Point(22, 96);
			this.btnCommitAppImage.Name = "btnCommitAppImage";
			this.btnCommitAppImage.Size = new System.Drawing.Size(75, 23);
			this.btnCommitAppImage.TabIndex = 2;
			this.btnCommitAppImage.Text = "Commit";
			this.btnCommitAppImage.UseVisualStyleBackColor = true;
			this.btnCommitAppImage.Click += new System.EventHandler(this.btnCommitAppImage_Click);
			// 
			// btnClearAppImage
			// 
			this.btnClearAppImage.Location = new System.Drawing.Point(22, 57);
			this.btnClearAppImage.Name = "btnClearAppImage";
			this.btnClearAppImage.Size = new System.Drawing.Size(75, 23);
			this.btnClearAppImage.TabIndex = 1;
			this.btnClearAppImage.Text = "Clear";
			this.btnClearAppImage.UseVisualStyleBackColor = true;
			this.btnClearAppImage.Click += new System.EventHandler(this.btnClearAppImage_Click);
			// 
			// btn_UpdateFpgaAppImage
			// 
			this.btn_UpdateFpgaAppImage.Location = new System.Drawing.Point(22, 18);
			this.btn_UpdateFpgaAppImage.Name = "btn_UpdateFpgaAppImage";
			this.btn_UpdateFpgaAppImage.Size = new System.Drawing.Size(75, 23);
			this.btn_UpdateFpgaAppImage.TabIndex = 0;
			this.btn_UpdateFpgaAppImage.Text = "Select";
			this.btn_UpdateFpgaAppImage.UseVisualStyleBackColor = true;
			this.btn_UpdateFpgaAppImage.Click += new System.EventHandler(this.btn_UpdateFpgaAppImage_Click);
			// 
			// FrmDiag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 469);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.chkCOE);
			this.Controls.Add(this.btn_Clr);
			this.Controls.Add(this.btn_saveToCfg);
			this.Controls.Add(this.chkActiveTrace);
			this.Controls.Add(this.btnSN);
			this.Controls.Add(this.btnRunStp);
			this.Controls.Add(this.btnIdentify);
			this.Controls.Add(this.diagTxtBox);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnLoad);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmDiag";
			this.Text = "HSIT Diagnostics";
			this.Load += new System.EventHandler(this.FrmDiag_Load);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BlknumUpDwn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegnumUpDwn)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
