/*
 * Shows and maintains the identity and insertion count held in page 0 of a connector's CSR/ROM,
 * reaching the hardware only through the CHTO instance passed to the constructor. ConnectorInfo
 * reads page 0 into the _page0Data cache, and VersionType, MaximumInserts, CurrentInsertCount,
 * VerifyROM and GetFactoryTest decode from that cache alone, so a hardware read must come first
 * for their results to be current. Read and Write address the register named by the shared _blkNum
 * and _regOffset fields, so each routine sets those fields before calling them. TestCountIncrement
 * writes the cached page back with its count raised by one, and the same count check raises staged
 * warning boxes as the connector nears and then reaches its insert limit. The lower panel dumps
 * ROM pages as hex text and hands a chosen configuration file to CHTO.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;




namespace HTO
{
	
	/// <summary>
	/// The view button given to View stays disabled while the form is open, because only Dispose
	/// enables it again.
	/// </summary>
	public class FrmCROM :  System.Windows.Forms.Form
	{
		#region CONST FrmCROM

		// CROM CSR OFFSETS
		private const uint
			BLANK_CSROM_SUM     = 0x0003FFFC;	// Sum of four erased (0xFFFF) words
		/// <summary>
		/// With 128-byte pages, CROMDump's loop over 0 to MAX_DISPLAY_ADDR in page-size steps runs
		/// at most four times (0, 128, 256, 384), so one dump shows at most four pages.
		/// CSROM_PAGE_READ_COUNT is 64 words per page.
		/// </summary>
		private const uint 
			MAX_CROM_ADDR		= 0x0000FFFF,	// Maximum ROM address size
			MAX_DISPLAY_ADDR    = 0x000001F0,	// Maximum display address 496
			CSROM_PAGE_SIZE     = 128,			// 128 byte pages (/2 to get number of ushort locations)
			CSROM_PAGE_READ_COUNT = CSROM_PAGE_SIZE / 2;		// 128 byte pages (/2 to get number of ushort locations)

		/// <summary>
		/// Used as the insert limit whenever the ROM's maximum-insert word reads as zero.
		/// </summary>
		private const ushort MAX_CONNECTION_INSERTS = 5000;	// Defines the default max number of insertions

		// CS Reg offsets relative to Block number 
		private const byte	CSREG_BASE_BLK_NUM		= 0x02,
							CSREG_VERTYPE_REG		= 0x00,					// 0x04: Version and Type combined here
							CSREG_MAX_CONN_REG		= CSREG_VERTYPE_REG + 2,// 0x06: max insert count
							CSREG_TST_COUNT_REG		= CSREG_VERTYPE_REG + 4;// 0x08: tester insert count

		// CSROM CSR Register offsets
		private const byte
			CROM_CTRL_BLK_NUM		= 0x08,
			CROM_RD_WR_REG			= 0x06,
			CROM_ADDR_REG			= CROM_RD_WR_REG + 2,
			CROM_WR_DATA_REG		= CROM_RD_WR_REG + 4,
			CROM_RD_DATA_REG		= CROM_RD_WR_REG + 6;

		// General
		private const ushort CROM_MAX_INSERTS	= MAX_CONNECTION_INSERTS;// Max number of insertions for an EMPTY connector
		/// <summary>
		/// InsertionWarning reports true once its call counter goes past this, which is on the 51st
		/// call.
		/// </summary>
		private const ushort CROM_WARNING_COUNT	= 50;					 // Warning limit

		// CS controls ROM writing
		private const bool WRITE				= true,
							READ				= false;

		// constants used for Write to CS CR1 reg
		private const uint	REG_WR				= 0x00000002,			// To sequence Write to connector, assert this bit
							REG_RD				= 0x00000001;			// To sequence Read from connector, assert this bit

		// Default location
		private const string TEST_FOLDER = @"\" + @"Config File" + @"\";	// Search in Config File folder for CS file
		#endregion

		/// <summary>
		/// Decoded state of the connector, refreshed from the page 0 cache. Because it is a struct
		/// held in a field, the field assignments below change _ConnSaver in place.
		/// </summary>
		private struct CONN_SAVER
		{
			public bool					isValid;
			public int					typeId;
			public uint					VerType_Reg;	// Version and Type
			public ushort				Test_Count_Reg;	// Test Insert Count
			public ushort				maxInserts;		// Maximum Inserts
			public ZalleNo.UUT_TECHNOLOGY	Tech;
			public string				typeName;
			public string				fullName;
		}
		/// <summary>
		/// The constructor sets the defaults here until a ROM read replaces them.
		/// </summary>
		private CONN_SAVER	_ConnSaver = new CONN_SAVER();

		private System.Windows.Forms.Label addrLbl;
		private System.Windows.Forms.TextBox txtRegAddr;
		private System.Windows.Forms.Button btnRomRead;
		private System.Windows.Forms.TextBox romTxtBox;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Warning stages in the order CurrentInsertCount steps through them, one stage per call at
		/// most. Nothing in this form moves WarningLevel back.
		/// </summary>
		enum WARN_LEVEL
		{ 
			WARN_ZERO,
			WARN_TWENTY_PERCENT,
			WARN_TEN_PERCENT,
			WARN_FIVE_PERCENT,
			WARN_ONE_PERCENT
		};

		private WARN_LEVEL WarningLevel = WARN_LEVEL.WARN_ZERO;

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button btnCS_Refresh;
		private System.Windows.Forms.TextBox CS_TestCount;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox CS_MaxConn;
		private System.Windows.Forms.TextBox CS_Type;
		private System.Windows.Forms.TextBox CS_Version;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnCS_CfgFile;
		private System.Windows.Forms.Button CrombtnIdentify;
		private System.Windows.Forms.Button btn_Clr;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.Button btnRdDn;
		private System.Windows.Forms.Button btnWrDn;
		private System.Windows.Forms.CheckBox chk_ROMdump;
		private System.Windows.Forms.Button _btnView = null;
		
		// HTO Instance
		private CHTO			_hto = null;
		/// <summary>
		/// Together with _blkNum this names the register that Read and Write access. CROMReadRdy
		/// and CROMWrite set _blkNum to the CROM control block, and the read routines set
		/// _regOffset to the read-data register before reading.
		/// </summary>
		private byte			_regOffset = 0;	//	Save area for current control block register
		private byte			_blkNum = CSREG_BASE_BLK_NUM;	//	CS = 2, CROM = 8

		private bool _viewMode = false;
		/// <summary>
		/// Cached copy of ROM page 0: word 0 holds version and type, word 1 the maximum inserts,
		/// word 2 the test insert count, and words 3 onward the text that GetFactoryTest turns into
		/// a file name. VersionType also sums words 3 to 6 to judge whether the ROM is blank.
		/// </summary>
		private ushort[] _page0Data = new ushort[CSROM_PAGE_READ_COUNT];

		// Raw response data
		private uint[] _RespPacket = new uint[8];

		/// <summary>
		/// Reported through NumContacts; nothing in this form changes it.
		/// </summary>
		private int _maxChs = 8;

		// Line buffer for view of ROM data
		private uint   _linCharCnt = 0;
		private string  _linBuf = null;	

		/// <summary>
		/// Set once the test count reaches the insert limit, which switches InsertionCountWarning
		/// to its "exceeded" message.
		/// </summary>
		private bool _replaceConnector = false;
		/// <summary>
		/// One-shot flag, set when a call moves WarningLevel to a new stage, and consumed by
		/// InsertionWarning.
		/// </summary>
		private bool _replaceConnectorWarn = false;
		/// <summary>
		/// Counts reads of InsertionWarning, which makes the periodic reminder come up every 51
		/// calls.
		/// </summary>
		private ushort _warningCnt = 0;

		/// <summary>
		/// Becomes the form title when View opens the form.
		/// </summary>
		private string _testerId = null;
		private string _cfgFile = "";

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Names stay "UNDEF" and the limit stays CROM_MAX_INSERTS until a ROM read decodes real
		/// values.
		/// </summary>
		public FrmCROM( CHTO theHto)
		{
			this._hto = theHto;
			InitializeComponent();

			_ConnSaver.maxInserts = CROM_MAX_INSERTS;
			_ConnSaver.typeName = "UNDEF";
			_ConnSaver.fullName = "UNDEF";
			_ConnSaver.typeId = 0;
		}

		/// <summary>
		/// The label is padded to three hex digits, so a VPLabel of 0x2A and type name "X" give
		/// "ID: 02A_X".
		/// </summary>
		public void UpdateIdentifier()
		{
			_testerId  = string.Format("ID: {0:X3}", this._hto.VPLabel) +"_";
			_testerId += _ConnSaver.typeName;
		}

		/// <summary>
		/// Opening sets the title, turns on view mode so read and write failures are echoed into
		/// the dump box, rereads page 0 and dumps from page 0.
		/// </summary>
		public void View(bool open, System.Windows.Forms.Button btnView )
		{
			_btnView = btnView;
			_btnView.Enabled = false;		// prevent clicking while processing

			// The button is disabled while opening and enabled when closing, and Dispose enables
			// it again.
			_btnView.Enabled = ( open ) ? false : true;// If we're not closing the window we are opening
			if( open ) 
			{
				this.Text = _testerId;

				_viewMode = true;
				RefreshView();
				CROMDump(0);
			}
		}

		/// <summary>
		/// Builds a file path from the text in page 0 starting at word 3, two ASCII bytes per word
		/// with the high byte first. Example: words 3 to 5 of 0x4142, 0x4300 and 0 break with j =
		/// 2; byte 3 is zero, so count is 1 and three bytes give "ABC", which becomes "ABC.TXT"
		/// under the common application data folder. A word of 0x4344 in place of 0x4300 gives
		/// "ABCD".
		/// </summary>
		public string GetFactoryTest()
		{
			string name = null;
			string fPath = null;
			byte[] name_value = new byte[CSROM_PAGE_SIZE];
			int j, count;
			int strPos = 3;		// CROM address location relative to Page0Data
			bool retVal = false;

			System.Text.Encoding ascii = System.Text.Encoding.ASCII;

			// Skip the Min and Max Insert Fields
			for( j = 0; j <= name_value.Length; strPos++)
			{
				name_value[j] = (byte)((_page0Data[strPos] & 0xFF00)>>8);
				name_value[j + 1] = (byte)(_page0Data[strPos] & 0xFF);
				// The copy stops at the word before the first zero word, or at the page's last word.
				if( strPos + 1 == _page0Data.Length || _page0Data[strPos + 1] == 0)
				{
					break;
				}
				j+= 2;
			}
			if( name_value[j+1] == 0)
				count = 1;
			else
				count = 2;
	

			// Encoding.ASCII decodes bytes above 0x7F as '?', so such a name fails the check
			// below.
			char[] nameChars = new char[ascii.GetCharCount(name_value, 0, j+count)];	// Strip the Nulls, convert to char
			ascii.GetChars(name_value, 0, j+count, nameChars, 0);
			name = new string(nameChars);
			// A name containing '?' makes the method return an empty string instead of a path.
			if( retVal = !name.Contains("?"))	// If it contained '?' its not valid
			{
				name += ".TXT";
				fPath = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData) + @"\Astek Corporation\HSIT\" + TEST_FOLDER + name;
			}

			return (retVal) ? fPath : string.Empty;
		}
		/// <summary>
		/// Rereads page 0 from the hardware, unlike VerifyROM, which only decodes the cache.
		/// </summary>
		public void UpdateConnectorStats()
		{
			RefreshView();
		}


		public int NumContacts
		{
			get { return _maxChs; }
		}

		// This function parses the first 128 bytes of the CSR/ROM to get
		// the connector ids and other stuff
		public bool VerifyROM()
		{
			bool retVal = false;
			ushort version = 0;
			ushort type = 0;

			if( VersionType(out version, out type) ) 
			{
				MaximumInserts();
				CurrentInsertCount();
				retVal = true;
				}
			else 
			{	// If the tester time is up then the CSAVR will be unresponsive 
				// Reached whenever VersionType returns false, which includes a blank checksum or a
				// zero type, and this overwrites "CS-UNKNOWN".
				CS_Type.Text = "CSAVR-Not responding";
				_ConnSaver.typeName = CS_Type.Text;
			}
			return retVal;
		}
		/// <summary>
		/// Word 0 splits into a 4-bit version and a 12-bit type, so 0x2ABC gives version 2 and type
		/// 0xABC. Returns true only for a valid ROM with a nonzero type. The type names are copied
		/// from CHTO rather than read from the ROM, and an invalid ROM leaves the previous Tech and
		/// names in place.
		/// </summary>
		public bool VersionType(out ushort ver, out ushort type )
		{
			uint regData = _page0Data[0];
			bool retVal = false;
			uint sum = 0;

			ver = 0;
			type = 0;
			_ConnSaver.VerType_Reg = regData;

			ver = (ushort)((regData & 0xF000) >> 12);
			CS_Version.Text = string.Format("{0:X}", ver);
			type = (ushort)(regData & 0x0FFF);
			_ConnSaver.typeId = type;
			CS_Type.Text = string.Format("{0:X3}", _ConnSaver.typeId);

			// Words 3 to 6 are added up. A zero sum, or one equal to BLANK_CSROM_SUM, marks the
			// ROM invalid. Four words of 0xFFFF add up to 0x3FFFC.
			for (int i = 3; i <= 6; i++)
				sum += _page0Data[i];
			// For an unsigned sum, "<= 0" is true only for zero.
			if( sum <= 0 || sum == BLANK_CSROM_SUM )
				_ConnSaver.isValid = false;
			else
				_ConnSaver.isValid = true;
			if( _ConnSaver.isValid )
			{
				if( type != 0)
				{
					_ConnSaver.Tech = ZalleNo.UUT_TECHNOLOGY.STD_VALID;
					_ConnSaver.typeName = this._hto.CSROMtypeName;
					_ConnSaver.fullName = this._hto.CSROMfullName;
					retVal  = true;
				}
				else
				{
					 _ConnSaver.Tech = ZalleNo.UUT_TECHNOLOGY.STD_UNKNOWN;
					 _ConnSaver.typeName = "CS-UNKNOWN";
					retVal = false;
				}
			}
			return retVal;
		}

		public bool ValidROM
		{
			get { return _ConnSaver.isValid; }
		}

		public string Version
		{
			get { return CS_Version.Text; }
		}
		public string CSROMtypeName
		{
			get { return _ConnSaver.typeName ; }
			set { _ConnSaver.typeName = value ; }
		}
		public int CSROMtypeId
		{
			set { _ConnSaver.typeId = value ; }
		}
		/// <summary>
		/// Compares against the type ID last decoded from word 0 or set through CSROMtypeId.
		/// </summary>
		public bool VerifyMatch(int type)
		{
			return (_ConnSaver.typeId == type) ;
		}
		public string CSROMfullName
		{
			get { return _ConnSaver.fullName ; }
			set { _ConnSaver.fullName = value ; }
		}

		public ZalleNo.UUT_TECHNOLOGY Technology
		{
			get { return _ConnSaver.Tech ; }
		}

		public string MaxInserts
		{
			get { return CS_MaxConn.Text; }
		}
		public ushort MaxInsertionCount
		{
			get { return _ConnSaver.maxInserts; }
		}
		//
		public string TestConnectionCount
		{
			get { return CS_TestCount.Text; }
		}
		public ushort TestInsertionCount
		{
			get { return _ConnSaver.Test_Count_Reg; }
		}
		// This function gets the max insertion count for the Connector ROM
		public ushort MaximumInserts()
		{
			ushort maxInserts = _page0Data[1];
			CS_MaxConn.Text = string.Format("{0:d}", maxInserts);
			_ConnSaver.maxInserts = (maxInserts == 0) ? CROM_MAX_INSERTS : maxInserts;
			return maxInserts;
		}
		//
		// This function gets page data from sequencer connector CSR/ROM
		// at the specified ROM address
		private  bool GetPage(uint romAddr, ushort [] pageData)
		{
			bool ok = false;
			uint  response = 0;

			if(  ok = CROMReadRdy(romAddr) )
			{
				_regOffset = CROM_RD_DATA_REG;
				for( int i = 0; i < CSROM_PAGE_READ_COUNT && ok; i++)
				{
					if( ok = Read(out response))
						 pageData[i] = (ushort)(response & 0xFFFF);
				}
			}
			return ok;
		}
		// This function determines the the count of the number of times the device
		// has been plugged in and out. Once the insertion count has reached its limit
		// the current tester must alert the operator that the device connector 
		// has reached its maximum insert count and as such should be replace
		private	ushort CurrentInsertCount()
		{
			ushort testInserts = _page0Data[2];
			CS_TestCount.Text = string.Format("{0:d}", testInserts );
			_ConnSaver.Test_Count_Reg = testInserts;
			// InsertionWarning is evaluated before firstCrossing, so its call counter advances on
			// every call that reaches this check.
			if( _ConnSaver.Test_Count_Reg >= _ConnSaver.maxInserts )
			{
				// The first crossing's alarm always shows. After that it shows only when
				// InsertionWarning fires.
				bool firstCrossing = !this._replaceConnector;
				this._replaceConnector = true;
				if(  InsertionWarning || firstCrossing )
					InsertionCountWarning(0);
			}
			else
			{
			//Hook for "You have used up 20% of the connector life..."
				float percentLeft = (float)(_ConnSaver.maxInserts - _ConnSaver.Test_Count_Reg) / (float)_ConnSaver.maxInserts;
				// The cast truncates, so 19.9% counts as 19.
				int pPercentInt = (int)(100*percentLeft);
				// Cleared on each call so that only a stage change made during this call forces
				// the next warning.
				_replaceConnectorWarn = false;	// By default, the warning only comes up every 50 cycles.
				if( pPercentInt <= 20 )
				{
					if( pPercentInt <= 20 && WarningLevel == WARN_LEVEL.WARN_ZERO  ) 
					{
						WarningLevel = WARN_LEVEL.WARN_TWENTY_PERCENT;
						_replaceConnectorWarn = true;
					}
					else if( pPercentInt <= 10 && WarningLevel == WARN_LEVEL.WARN_TWENTY_PERCENT  ) 
					{
						WarningLevel = WARN_LEVEL.WARN_TEN_PERCENT;
						_replaceConnectorWarn = true;
					}
					else if( pPercentInt <= 5 && WarningLevel ==  WARN_LEVEL.WARN_TEN_PERCENT )
					{
						WarningLevel = WARN_LEVEL.WARN_FIVE_PERCENT;
						_replaceConnectorWarn = true;
					}
					else if( pPercentInt <= 1 && WarningLevel == WARN_LEVEL.WARN_FIVE_PERCENT  )
					{	//1%
						WarningLevel = WARN_LEVEL.WARN_ONE_PERCENT;
						_replaceConnectorWarn = true;
					}

					if( InsertionWarning )
					{
						float  delta =  percentLeft * _ConnSaver.maxInserts;
						InsertionCountWarning((uint)delta);
					}
				}
			}
			return testInserts;
		}

		// This function increments the current device Test count by 1
		public ushort TestCountIncrement()
		{
			_page0Data[2]++;
			if( !CROMWrite(0, _page0Data ) )
				_page0Data[2]--;
			return CurrentInsertCount();
		}
		//
		public void InsertionCountWarning(uint changeCount)
		{
			ushort max = _ConnSaver.maxInserts;
			if( !_replaceConnector )
				MessageBox.Show( this.Owner, 
							 string.Format(_hto.RsrcMgr.GetString("WARN_MAX_CONNECTION_CYCLE"), max), 
							 string.Format(_hto.RsrcMgr.GetString("WARN_CONNECTION_CHANGE"), changeCount),
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Warning);
				else 
				MessageBox.Show( this.Owner, 
							     string.Format( _hto.RsrcMgr.GetString("WARN_MAX_CONNECTION_EXCEEDED"), max), 
								 string.Format( _hto.RsrcMgr.GetString("WARN_REPLACE_CONNECTOR")),
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Stop );
		}
		
		public bool ReplaceConnector
		{
			get { return _replaceConnector; }
			set { _replaceConnector = value; }
		}
		//
		//
		private bool InsertionWarning
		{
			get
			{
				if( ++_warningCnt > CROM_WARNING_COUNT ||  _replaceConnectorWarn )
				{
					if( !_replaceConnectorWarn )	//If we need to display a percentage
						_warningCnt = 0;			//we don't reset the count.
					else
						_replaceConnectorWarn = false;
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// ReadRdy - This function controls the read operation.  It writes the page
		/// address, then starts the read and waits for it to complete.
		/// <returns>bool</returns>
		/// </summary>
		private bool CROMReadRdy(uint romAddr)
		{
			bool ok = false;
			try
			{
				_blkNum		= CROM_CTRL_BLK_NUM;
				_regOffset  = CROM_ADDR_REG;

				if( ok = Write(romAddr * CSROM_PAGE_SIZE) )
				{
					_regOffset = CROM_RD_WR_REG;
					btnRdDn.BackColor	= Color.LightGray;
					btnWrDn.BackColor	= Color.LightGray;

					if( ok = Write(REG_RD) ) 
					{
                        if (ok = _hto.WaitDone( WAIT_PERIOD.WAIT_10MS, READ, CROM_CTRL_BLK_NUM, CROM_RD_WR_REG))
							btnRdDn.BackColor	= Color.Green;
						else
							btnRdDn.BackColor	= Color.Red;
					}
				}
				if(!ok && _viewMode)
				{
					string tstLabel;
					tstLabel = string.Format( "CSROM read failed at Addr: 0x{0:X3}", romAddr );
					tstLabel += "\r\n";
					romTxtBox.AppendText( tstLabel );
				}
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}
			return ok;
		}

		// This function directly writes to the CSROM
		public bool CROMWrite(uint regAddr, ushort[] regData)
		{
			bool ok = false;
			int i = 0;
			try
			{
				_blkNum		= CROM_CTRL_BLK_NUM;
				_regOffset  = CROM_ADDR_REG;

				if( ok = Write(regAddr) )
				{
					_regOffset = CROM_WR_DATA_REG;
					for( i = 0; i < CSROM_PAGE_READ_COUNT; i++)
					{
						if( !(ok = Write(regData[i])))
						{
							break;
						}
					}
					if( ok )
					{
						_regOffset = CROM_RD_WR_REG;
						btnWrDn.BackColor	= Color.LightGray;
						btnRdDn.BackColor	= Color.LightGray;

						if( ok = Write(REG_WR)) 
						{
                            if (ok = _hto.WaitDone( WAIT_PERIOD.WAIT_10MS, WRITE, CROM_CTRL_BLK_NUM, CROM_RD_WR_REG))
								btnWrDn.BackColor	= Color.Green;
						}
					}
				}
				if(!ok && _viewMode)
				{
					string tstLabel;
					tstLabel = string.Format( "CSROM write failed at Addr: 0x{0:X3} Word count: {1:d}", regAddr, i);
					tstLabel += "\r\n";
					romTxtBox.AppendText( tstLabel );
				}
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}
			return ok;
		}

		// This function is a direct read out of the CSR
		private bool Read(out uint regData)
		{
			bool ok = false;
			regData = 0;

			try
			{
				ok = _hto.RegisterRead(out regData, this._blkNum, _regOffset);
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}
			return ok;
		}

		/// <summary>
		/// Same register addressing and error handling as Read.
		/// </summary>
		private bool Write(uint regData)
		{
			bool ok = false;
			try
			{
				ok = _hto.RegisterWrite(regData, this._blkNum, _regOffset);
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}
			return ok;
		}
		//
		// Two functions for viewing the contents of the CSROM
		//
		private void CROMDump( uint startAddr )
		{

			uint  readCount = 0;

			try
			{
				// Not interested in periodic display of register reads during this operation
				bool trace = this._hto.DoTrace;
				this._hto.DoTrace = false;
				uint rdRdyAddr;
				// Start pages past the end are pulled back to the last page, 0x1FF.
				if( startAddr * CSROM_PAGE_SIZE >= MAX_CROM_ADDR)
					startAddr = MAX_CROM_ADDR / CSROM_PAGE_SIZE;

				rdRdyAddr = startAddr;
				_linCharCnt = 0;
				for( uint i = 0; i <= MAX_DISPLAY_ADDR; i+= CSROM_PAGE_SIZE)
				{
					if( CROMReadRdy(rdRdyAddr ))
					{
						if( DisplayReadPage(rdRdyAddr, ref readCount) ) 
						{
							// Page 0x1FF ends at 0x1FF * 128 + 128 = 0x10000, so the dump stops
							// there.
							if( rdRdyAddr * CSROM_PAGE_SIZE + CSROM_PAGE_SIZE >= MAX_CROM_ADDR)
							{
								break;
							}
							else
							{
								rdRdyAddr++;
							}
							
						}
						else
						{
							break;
						}
						if( !chk_ROMdump.Checked)
						{
							break;
						}
					}
					else
					{
						break;
					}
				}
				this._hto.DoTrace = trace;		// Restore whatever trace is
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}
		}

		/// <summary>
		/// Each line is the page number followed by eight words, so all eight lines of page 1 start
		/// with "001:". byteCnt gains two per word read.
		/// </summary>
		private bool DisplayReadPage(uint startAddr, ref uint byteCnt)
		{
			uint  response = 0;
			uint  i;
			uint  addr;
			uint  charCnt = 0;
			bool ok = true;

			addr = startAddr * CSROM_PAGE_SIZE;
			_regOffset = CROM_RD_DATA_REG;
			for( i = 0; i < CSROM_PAGE_READ_COUNT; i++)
			{
				if( Read(out response) ) 
				{
					if(_linCharCnt == 0)
						_linBuf = string.Format("{0:X3}: {1:X4}", startAddr, response)+" ";
					else
						_linBuf = _linBuf + string.Format("{0:X4}", response) + " ";
					_linCharCnt++;
					charCnt += 2;	// Count the number of Bytes (2byte/word)
					// Ends the line early once the byte address reaches the top of the ROM range.
					if( (addr + charCnt) >= MAX_CROM_ADDR)
						_linCharCnt =  8;
					if( _linCharCnt == 8 ) 
					{
						_linBuf += "\r\n";
						romTxtBox.AppendText(_linBuf);
						_linCharCnt = 0;
					}
				}
				else
				{
					// A partly built line is written out ahead of the error.
					_linBuf = (_linCharCnt != 0 ? _linBuf + "\r\n" : "") + string.Format( "CSROM read failed at Addr: 0x{0:X3}", startAddr );
					_linBuf += "\r\n";
					romTxtBox.AppendText( _linBuf );
					ok = false;		// do not care about remaining registers
					break;
				}
			}
			byteCnt += charCnt;
			return ok;
		}
		//
		//
		private void RefreshView()
		{
			try
			{
				ushort version;
				ushort type;

				// Not interested in periodic display of register reads during this operation
				bool trace = this._hto.DoTrace;
				this._hto.DoTrace = false;
				ConnectorInfo(out version, out type);
				this._hto.DoTrace = trace;		// Restore whatever trace is
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}
		}

		/// <summary>
		/// The order matters: VersionType sets the type name that _testerId uses, and
		/// MaximumInserts sets the limit that CurrentInsertCount compares against.
		/// </summary>
		public void ConnectorInfo(out ushort ver, out ushort type )
		{
					
			// This fills _page0Data, which VersionType, MaximumInserts and CurrentInsertCount all
			// read. A page that fails to read leaves the cache whole and marks the ROM invalid.
			ushort[] page = new ushort[CSROM_PAGE_READ_COUNT];
			bool read = GetPage(0, page);
			if( read )
				page.CopyTo(_page0Data, 0);

			_testerId  = "ID: "+string.Format("{0:X3}", this._hto.VPLabel) +"_";
			VersionType(out ver, out type);
			if( !read )
				_ConnSaver.isValid = false;

			_testerId += _ConnSaver.typeName;
			MaximumInserts();
			CurrentInsertCount();
		}
		//
		//
		private bool ParseCFG()
		{
			bool ret = false;
			try
			{
				ret = this._hto.ParseConfig(this._cfgFile);
			}
			catch( Exception ex)
			{
				SystemError(ex);
			}

			return ret;
		}

		/// <summary>
		/// TargetSite names the method that threw.
		/// </summary>
		private void SystemError( Exception e )
		{
			
			MessageBox.Show(string.Format("Exception: {0} in method {1}", e.Message, e.TargetSite),
							"CSROM", MessageBoxButtons.OK);
		}
		//
		private void btnRomRead_Click(object sender, System.EventArgs e)
		{
			uint startPage = 0;

			// Do input data validation for register address field
			try
			{
				if ( txtRegAddr.Text == "" || txtRegAddr.Text.Contains(" ") )
					txtRegAddr.Text = "0";
				else startPage = Convert.ToUInt16(txtRegAddr.Text, 16);
				CROMDump(startPage);
			}
			catch
			{
				this._hto.frmDiagnostics.InvalidEntry(addrLbl.Text, txtRegAddr.Text);
			}
		}

		/// <summary>
		/// Toggles CHTO's Attention and reads it back, so the button color follows the value the
		/// property reports after the set.
		/// </summary>
		private void CrombtnIdentify_Click(object sender, System.EventArgs e)
		{
			if ( this._hto.Attention )
			{
				this._hto.Attention = false;
				if( !this._hto.Attention )
					CrombtnIdentify.BackColor = SystemColors.Control;
			}
			else
			{
				this._hto.Attention = true;
				if( this._hto.Attention )
					CrombtnIdentify.BackColor = Color.Green;
			}
		}

		private void btnCS_Refresh_Click(object sender, System.EventArgs e)
		{
			RefreshView();
		}

		private void btn_Clr_Click(object sender, System.EventArgs e)
		{
			romTxtBox.Clear();
			btnWrDn.BackColor	= Color.LightGray;
			btnRdDn.BackColor	= Color.LightGray;
		}

		/// <summary>
		/// The dialog starts from the last chosen path.
		/// </summary>
		private void btnCS_CfgFile_Click(object sender, System.EventArgs e)
		{
			DialogResult result = DialogResult.No;
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter =  @"CFG (*.txt)|*.txt";
			fileDialog.Title  = "Load CFG File";

			//	Continue to use previous filepath as starting
			//  search point even if the last file was not found
			if ("" != _cfgFile) fileDialog.FileName = _cfgFile;
			result = fileDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				// The chosen path is kept as the start point for the next dialog.
				_cfgFile = fileDialog.FileName;
				ParseCFG();
			}
		}
		/// <summary>
		/// Enables the view button again even when disposing is false.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			if( _btnView != null)
				_btnView.Enabled = true;	// return the control to enabled state

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCROM));
			this.addrLbl = new System.Windows.Forms.Label();
			this.txtRegAddr = new System.Windows.Forms.TextBox();
			this.btnRomRead = new System.Windows.Forms.Button();
			this.romTxtBox = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chk_ROMdump = new System.Windows.Forms.CheckBox();
			this.groupBox24 = new System.Windows.Forms.GroupBox();
			this.btnRdDn = new System.Windows.Forms.Button();
			this.btnWrDn = new System.Windows.Forms.Button();
			this.btnCS_CfgFile = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.btn_Clr = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.CrombtnIdentify = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.btnCS_Refresh = new System.Windows.Forms.Button();
			this.CS_TestCount = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.CS_MaxConn = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.CS_Type = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.CS_Version = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox24.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// addrLbl
			// 
			this.addrLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.addrLbl.AutoSize = true;
			this.addrLbl.Location = new System.Drawing.Point(93, 202);
			this.addrLbl.Name = "addrLbl";
			this.addrLbl.Size = new System.Drawing.Size(62, 13);
			this.addrLbl.TabIndex = 21;
			this.addrLbl.Text = "Pg Rd Addr";
			// 
			// txtRegAddr
			// 
			this.txtRegAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtRegAddr.Location = new System.Drawing.Point(94, 217);
			this.txtRegAddr.MaxLength = 4;
			this.txtRegAddr.Name = "txtRegAddr";
			this.txtRegAddr.Size = new System.Drawing.Size(51, 20);
			this.txtRegAddr.TabIndex = 19;
			this.txtRegAddr.Text = "0";
			// 
			// btnRomRead
			// 
			this.btnRomRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRomRead.Location = new System.Drawing.Point(9, 217);
			this.btnRomRead.Name = "btnRomRead";
			this.btnRomRead.Size = new System.Drawing.Size(52, 23);
			this.btnRomRead.TabIndex = 15;
			this.btnRomRead.Text = "Read";
			this.btnRomRead.UseVisualStyleBackColor = true;
			this.btnRomRead.Click += new System.EventHandler(this.btnRomRead_Click);
			// 
			// romTxtBox
			// 
			this.romTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
			this.romTxtBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.romTxtBox.Location = new System.Drawing.Point(3, 24);
			this.romTxtBox.Multiline = true;
			this.romTxtBox.Name = "romTxtBox";
			this.romTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.romTxtBox.Size = new System.Drawing.Size(301, 156);
			this.romTxtBox.TabIndex = 8;
			this.romTxtBox.WordWrap = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.chk_ROMdump);
			this.groupBox1.Controls.Add(this.romTxtBox);
			this.groupBox1.Controls.Add(this.groupBox24);
			this.groupBox1.Controls.Add(this.btnRomRead);
			this.groupBox1.Controls.Add(this.btnCS_CfgFile);
			this.groupBox1.Controls.Add(this.txtRegAddr);
			this.groupBox1.Controls.Add(this.addrLbl);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.btn_Clr);
			this.groupBox1.Location = new System.Drawing.Point(3, 176);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(310, 292);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " ROM Dump and Update";
			// 
			// chk_ROMdump
			// 
			this.chk_ROMdump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chk_ROMdump.AutoSize = true;
			this.chk_ROMdump.Location = new System.Drawing.Point(10, 194);
			this.chk_ROMdump.Name = "chk_ROMdump";
			this.chk_ROMdump.Size = new System.Drawing.Size(82, 17);
			this.chk_ROMdump.TabIndex = 27;
			this.chk_ROMdump.Text = "ROM Dump";
			this.chk_ROMdump.UseVisualStyleBackColor = true;
			// 
			// groupBox24
			// 
			this.groupBox24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox24.Controls.Add(this.btnRdDn);
			this.groupBox24.Controls.Add(this.btnWrDn);
			this.groupBox24.Location = new System.Drawing.Point(166, 198);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(123, 51);
			this.groupBox24.TabIndex = 26;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "Status";
			// 
			// btnRdDn
			// 
			this.btnRdDn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRdDn.BackColor = System.Drawing.Color.LightGray;
			this.btnRdDn.Enabled = false;
			this.btnRdDn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.btnRdDn.Location = new System.Drawing.Point(64, 19);
			this.btnRdDn.Name = "btnRdDn";
			this.btnRdDn.Size = new System.Drawing.Size(41, 24);
			this.btnRdDn.TabIndex = 4;
			this.btnRdDn.Text = "RdDn";
			this.btnRdDn.UseVisualStyleBackColor = false;
			// 
			// btnWrDn
			// 
			this.btnWrDn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnWrDn.BackColor = System.Drawing.Color.LightGray;
			this.btnWrDn.Enabled = false;
			this.btnWrDn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.btnWrDn.Location = new System.Drawing.Point(13, 19);
			this.btnWrDn.Name = "btnWrDn";
			this.btnWrDn.Size = new System.Drawing.Size(41, 24);
			this.btnWrDn.TabIndex = 3;
			this.btnWrDn.Text = "WrDn";
			this.btnWrDn.UseVisualStyleBackColor = false;
			// 
			// btnCS_CfgFile
			// 
			this.btnCS_CfgFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCS_CfgFile.Location = new System.Drawing.Point(10, 255);
			this.btnCS_CfgFile.Name = "btnCS_CfgFile";
			this.btnCS_CfgFile.Size = new System.Drawing.Size(58, 22);
			this.btnCS_CfgFile.TabIndex = 23;
			this.btnCS_CfgFile.Text = "Wrt Cfg";
			this.btnCS_CfgFile.UseVisualStyleBackColor = true;
			this.btnCS_CfgFile.Click += new System.EventHandler(this.btnCS_CfgFile_Click);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(73, 221);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(18, 13);
			this.label4.TabIndex = 24;
			this.label4.Text = "0x";
			// 
			// btn_Clr
			// 
			this.btn_Clr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Clr.Location = new System.Drawing.Point(235, 255);
			this.btn_Clr.Name = "btn_Clr";
			this.btn_Clr.Size = new System.Drawing.Size(54, 22);
			this.btn_Clr.TabIndex = 25;
			this.btn_Clr.Text = "Clear";
			this.btn_Clr.UseVisualStyleBackColor = true;
			this.btn_Clr.Click += new System.EventHandler(this.btn_Clr_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.CrombtnIdentify);
			this.groupBox2.Controls.Add(this.groupBox6);
			this.groupBox2.Controls.Add(this.groupBox5);
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Location = new System.Drawing.Point(2, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(311, 168);
			this.groupBox2.TabIndex = 23;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Identification and Insertion Count";
			// 
			// CrombtnIdentify
			// 
			this.CrombtnIdentify.Location = new System.Drawing.Point(245, 20);
			this.CrombtnIdentify.Name = "CrombtnIdentify";
			this.CrombtnIdentify.Size = new System.Drawing.Size(49, 22);
			this.CrombtnIdentify.TabIndex = 4;
			this.CrombtnIdentify.Text = "Identify";
			this.CrombtnIdentify.UseVisualStyleBackColor = true;
			this.CrombtnIdentify.Click += new System.EventHandler(this.CrombtnIdentify_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.btnCS_Refresh);
			this.groupBox6.Controls.Add(this.CS_TestCount);
			this.groupBox6.Location = new System.Drawing.Point(117, 77);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(99, 83);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "CS_Test_Count";
			// 
			// btnCS_Refresh
			// 
			this.btnCS_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCS_Refresh.Location = new System.Drawing.Point(23, 54);
			this.btnCS_Refresh.Name = "btnCS_Refresh";
			this.btnCS_Refresh.Size = new System.Drawing.Size(52, 23);
			this.btnCS_Refresh.TabIndex = 21;
			this.btnCS_Refresh.Text = "Refresh";
			this.btnCS_Refresh.UseVisualStyleBackColor = true;
			this.btnCS_Refresh.Click += new System.EventHandler(this.btnCS_Refresh_Click);
			// 
			// CS_TestCount
			// 
			this.CS_TestCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CS_TestCount.Location = new System.Drawing.Point(23, 22);
			this.CS_TestCount.MaxLength = 4;
			this.CS_TestCount.Name = "CS_TestCount";
			this.CS_TestCount.Size = new System.Drawing.Size(52, 20);
			this.CS_TestCount.TabIndex = 20;
			this.CS_TestCount.Text = "0";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.CS_MaxConn);
			this.groupBox5.Location = new System.Drawing.Point(11, 77);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(100, 48);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "CS_Max_Conn";
			// 
			// CS_MaxConn
			// 
			this.CS_MaxConn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CS_MaxConn.Location = new System.Drawing.Point(24, 18);
			this.CS_MaxConn.MaxLength = 4;
			this.CS_MaxConn.Name = "CS_MaxConn";
			this.CS_MaxConn.Size = new System.Drawing.Size(53, 20);
			this.CS_MaxConn.TabIndex = 20;
			this.CS_MaxConn.Text = "0";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.CS_Type);
			this.groupBox4.Location = new System.Drawing.Point(117, 20);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(99, 51);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "CS_Type";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(18, 13);
			this.label3.TabIndex = 21;
			this.label3.Text = "0x";
			// 
			// CS_Type
			// 
			this.CS_Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CS_Type.Location = new System.Drawing.Point(33, 18);
			this.CS_Type.MaxLength = 4;
			this.CS_Type.Name = "CS_Type";
			this.CS_Type.Size = new System.Drawing.Size(39, 20);
			this.CS_Type.TabIndex = 20;
			this.CS_Type.Text = "0";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.CS_Version);
			this.groupBox3.Location = new System.Drawing.Point(11, 20);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(83, 51);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "CS_Version";
			// 
			// CS_Version
			// 
			this.CS_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CS_Version.Location = new System.Drawing.Point(25, 19);
			this.CS_Version.MaxLength = 4;
			this.CS_Version.Name = "CS_Version";
			this.CS_Version.Size = new System.Drawing.Size(32, 20);
			this.CS_Version.TabIndex = 20;
			this.CS_Version.Text = "0";
			// 
			// FrmCROM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(318, 471);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmCROM";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox24.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
