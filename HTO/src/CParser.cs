/*
 * Loads a text configuration for the test station and a binary image for its FPGA, and sends the
 * results into the CHTO object the parser was built with. ParseConfig reads the file once through
 * a StreamReader, taking each line from RemoveFormatChars. It requires an [ITA] header with a
 * CSAVR type and a VERSION before any other section counts, then dispatches on bracketed headers
 * to fill CHTO settings, build DC_TEST and SPD_TEST entries, or write ROM and MIF data to the
 * controllers as it is read. The section handlers share one current line and the _validParse flag:
 * each leaves line on the header that stopped it and sets newSection so the main loop handles that
 * header instead of reading past it, and clearing _validParse ends the main loop and most section
 * loops. ParseRPD streams a binary file to the FPGA in 256-byte pages, pads the last page, and
 * asks the operator before swapping images. CSaverROMCtrl must exist before a CSAVR line is
 * parsed, because setting ConnType writes to it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Data;
using System.IO;
using System.Resources;
using System.Drawing;
using ZalleNo;

namespace HTO
{
    /// <summary>
    /// Description - This class is the parser for the Config file engine.
    /// </summary>
    public class CParser
    {
        /// <summary>
        /// Counts the sub-sections a speed-test block may still hold. It is reloaded from
        /// LS_SECTION_COUNT or HS_SECTION_COUNT at each speed header and decremented as
        /// sub-sections are met or lines are skipped. The do-while loops of both speed blocks end
        /// when it reaches zero.
        /// </summary>
        private int _sectionCnt;
        /// <summary>
        /// The shared result of ParseConfig. ParseConfig sets it true at the start, and the line
        /// reader, ParseSignalNames and the error paths clear it. ParseRPD keeps its own local flag
        /// instead and does not touch this one.
        /// </summary>
        private bool _validParse = false;
        /// <summary>
        /// Becomes true when a DC or speed test is added to a CHTO list, and is reset to false at
        /// the start of every ParseConfig call.
        /// </summary>
        private bool _testLoaded = false;
        private CHTO _hto;
        private const int MAX_DC_CONN = 8;
        private const int MAX_SPEED_CONN = 8;
        private const int MAX_PAIR_ENTRY = 16;
        /// <summary>
        /// The sub-section budgets of the speed blocks: two for the low-speed status and pair
        /// blocks, and three for the high-speed status, pair and transceiver blocks.
        /// </summary>
        private const int LS_SECTION_COUNT = 2;
        private const int HS_SECTION_COUNT = 3;
        /// <summary>
        /// SECTOR_BUFFER_LEN is 256 * 1024 bytes, the chunk size ParseRPD reads at once.
        /// CONFIG_PAGE_LEN is the 256-byte unit committed by each CompletePageWrite call.
        /// </summary>
        private const int SECTOR_BUFFER_LEN = 262144;
        private const long CONFIG_PAGE_LEN = 256;
        /// <summary>
        /// These are the counters of whichever pair block is being read, and every pair block
        /// resets all three. pairIndex counts every pair line, while inIndex and outIndex count the
        /// even and the odd lines.
        /// </summary>
        private int inIndex = 0;
        private int outIndex = 0;
        private int pairIndex = 0;
        /// <summary>
        /// Backing value for ConnType, which comes from the number after the '-' in the CSAVR
        /// keyword.
        /// </summary>
        private int _CONN_TYPE = 0;

        //constructor
        public CParser(CHTO theHto)
        {
            // Every setting, test list and controller the parser uses is reached through this CHTO
            // reference.
            _hto = theHto;
        }

        
        /// <summary>
        /// Reports whether the last ParseConfig call added at least one DC or speed test. A later
        /// failure in the same file leaves it true.
        /// </summary>
        public bool TestLoaded
        {
            get { return _testLoaded; }
        }

        //Property
        public int ConnType
        {
            get { return _CONN_TYPE; }
            set { _CONN_TYPE = value;
                // Setting the type also pushes it to the ROM controller, so CSaverROMCtrl must
                // already exist when this is assigned.
                _hto.CSaverROMCtrl.CSROMtypeId = value;
            }
        }
        #region Public Parser
        /// <summary>
        /// This function parses the configuration file and 
        /// gets the parameters that are needed to perform the qsfp tests and programming.
        /// </summary>
        /// <param name="ConfigName"></param>
        /// <returns>Boolean pass or fail if it can clean parse the file</returns>
        public bool ParseConfig(string ConfigName)
        {
            // This ensures the transceiver list of the current high-speed test is cleared only
            // once per file, before its first entry.
            bool xsvrCleared = false;
            // These make the first [DCTEST] block, and the first [LSPEEDTEST] or [HSPEEDTEST]
            // block, clear their list once. Later blocks of the same kind append to that list.
            bool parseDCTest = false;
            bool parseSpdTest = false;
            // Tells the bottom of the main loop that line already holds an unprocessed header, so
            // no new line is read on that pass.
            bool newSection = false;
            // Both globalSection and validVersion must be true, from the [ITA] block, before any
            // other section header is recognised.
            bool globalSection = false;
            bool validVersion = false;
            string line = "";
            string[] tokenized;
            // Counts physical lines read, including skipped blanks and comments. RemoveFormatChars
            // and ParseSignalNames advance it through ref, so error messages give file line
            // numbers.
            int lineNum = 0;

            // This is shared with the helper methods. They clear it on error, which stops the main
            // loop and the section loops.
            _validParse = true;
            
            // Tests from any earlier configuration are dropped before parsing, so a failed parse
            // leaves no stale tests loaded.
            _hto._spdTest.Clear();
            _hto._dcTest.Clear();
            _testLoaded = false;
            //Defaults
            _hto.TechnologyName = "Unspecified";
            _hto.Grp = false;
            _hto.BarCodeScan = false;
            _hto.CableEEPROMPresent = 0;
            _hto.GPIOConfigPresent = false;

            //try to open the file to read it
            StreamReader cf = null;
            try
            {
                // A missing or unreadable file throws here. The catch at the end then reports it
                // through ParseError and the method returns false.
                cf = new StreamReader(ConfigName);
                // The first call already skips leading blank and ';' lines, so line starts on the
                // first content line, or is null for an empty file.
                line = RemoveFormatChars(cf, ref lineNum);
                // At the top of each pass, line holds the next line that no handler has dealt with
                // yet.
                while (line != null && _validParse)
                {
                    // Lines of length 0 or 1 are treated as empty.
                    if (line.Length > 1)
                    {
                        // The main loop skips both ';' and '--' comment lines. Among the section
                        // loops, only [MIF] also skips '--'.
                        if (!line.StartsWith(";") && !line.StartsWith("--"))
                        {
                            // Bracketed lines are section headers. Any other line at this level
                            // matches none of the handlers below and is dropped when the next line
                            // is read.
                            if (line.StartsWith("["))
                            {
                                // Section headers are matched in uppercase, so they are
                                // case-insensitive.
                                line = line.ToUpper();
                                // [ITA] is handled in place because it sets the flags that gate
                                // every other section. Sections placed before it are ignored.
                                if (line.StartsWith("[ITA]"))
                                {
                                    // This starts true and is cleared only by a CSAVR type of 0.
                                    // An [ITA] block with no CSAVR line therefore still passes
                                    // this flag.
                                    globalSection = true;
                                    // The [ITA] header block is read until the first line whose
                                    // keyword is neither CSAVR nor VERSION. That line falls
                                    // through to the section checks below.
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        // Lines of one character are skipped here as well as ';'
                                        // comments. A '--' line is tokenized like a key, and since
                                        // it matches neither CSAVR nor VERSION it ends the header
                                        // block.
                                        if (line.Length > 1)
                                        {
                                            if (!line.StartsWith(";"))
                                            {
                                                line = line.ToUpper();
                                                // A trailing ';' comment makes the split use ';',
                                                // leaving the keyword with its value in token 0. The
                                                // StartsWith checks still match that token.
                                                if (line.Contains(";")) tokenized = line.Split(';');
                                                else tokenized = line.Split(' ');

                                                // A USB3 key clears _validParse without leaving this
                                                // loop. Because it is neither CSAVR nor VERSION, the
                                                // loop then breaks on it, and the main loop ends
                                                // after the current pass.
                                                if (tokenized[0].StartsWith("USB3"))
                                                { MessageBox.Show(string.Format(_hto.ResMgr.GetString("ERR_PARAM_NOT_SUPPORTED"), "USB3"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error); _validParse = false; }

                                                // Both keys may appear in either order and may
                                                // repeat. The last CSAVR line sets globalSection and
                                                // the last VERSION line sets validVersion.
                                                if (tokenized[0].StartsWith("CSAVR") || tokenized[0].StartsWith("VERSION"))
                                                {
                                                    if (tokenized[0].StartsWith("CSAVR"))
                                                    {
                                                        // The comment is stripped and the rest split on
                                                        // spaces. Token 1 onward is the technology name, and
                                                        // the trailing empty token from the collapsed
                                                        // spacing is skipped by "Length - 1".
                                                        tokenized = line.Split(';');
                                                        tokenized = tokenized[0].Split(' ');
                                                        if (tokenized.Length > 1)
                                                        {
                                                            _hto.TechnologyName = tokenized[1];
                                                            for (int i = 2; i < tokenized.Length - 1; i++)
                                                            {
                                                                _hto.TechnologyName += " ";
                                                                _hto.TechnologyName += tokenized[i];
                                                            }
                                                            // CSROMfullName keeps the whole name and
                                                            // CSROMtypeName only its first word; for example, a
                                                            // name "X Y" gives the type name "X".
                                                            _hto.CSROMfullName = _hto.TechnologyName;
                                                            _hto.CSROMtypeName = _hto.CSROMfullName.Split(' ')[0];

                                                        }
                                                        // The connection type is the number after the first
                                                        // '-' in the CSAVR token, e.g. "CSAVR-3" gives 3. A
                                                        // value of 0 marks the header invalid, and a missing
                                                        // '-' throws and ends the parse.
                                                        tokenized = tokenized[0].Split('-');
                                                        int p = Convert.ToInt32(tokenized[1]);
                                                        globalSection = (p == 0) ? false : true;
                                                        // Assigning the property rather than the field also
                                                        // stores the type in CSaverROMCtrl.CSROMtypeId. A
                                                        // zero type stores 0 and leaves globalSection false,
                                                        // which fails the header check after this loop.
                                                        ConnType = (globalSection) ? p : 0;
                                                    }
                                                    else if (tokenized[0].StartsWith("VERSION"))
                                                    {
                                                        int minLen = 0;
                                                        bool olderVersion = false;
                                                        // Supplies the version that the VERSION value in the
                                                        // file is compared against, part by part.
                                                        AssemblyName AName = _hto.AssyVersionName();

                                                        tokenized = line.Split(';');
                                                        tokenized = tokenized[0].Split(' ');
                                                        // For example, "VERSION 1.2.3" splits into "1", "2"
                                                        // and "3". A VERSION key with no value throws here,
                                                        // and the outer catch ends the parse.
                                                        tokenized = tokenized[1].Split('.');
                                                       

                                                        minLen = tokenized.Length;
                                                        // At most the major, minor and build parts are
                                                        // compared. A four-part version still compares only
                                                        // three because the switch has no case 3.
                                                        if (minLen > 4) minLen = 3;
                                                        for (int i = 0; i < minLen; i++)
                                                        {
                                                            switch (i)
                                                            {
                                                                case 0:
                                                                    // Worked case against an assembly version 2.3: "2.1"
                                                                    // passes the major part (equal, not older), then
                                                                    // minor 1 < 3 sets olderVersion and the loop stops
                                                                    // valid. "2.4" fails at the minor part and stops
                                                                    // invalid.
                                                                    validVersion = (Convert.ToInt32(tokenized[i]) <= AName.Version.Major);
                                                                    olderVersion = (Convert.ToInt32(tokenized[i]) < AName.Version.Major);
                                                                    break;
                                                                case 1:
                                                                    validVersion = (Convert.ToInt32(tokenized[i]) <= AName.Version.Minor);
                                                                    olderVersion = (Convert.ToInt32(tokenized[i]) < AName.Version.Minor);
                                                                    break;
                                                                case 2:
                                                                    // The build part is reached only when the major and
                                                                    // minor parts are equal. It sets only validVersion,
                                                                    // so a build at or below the assembly's passes.
                                                                    validVersion = (Convert.ToInt32(tokenized[i]) <= AName.Version.Build);
                                                                    break;
                                                            }
                                                            // The checks stop at the first part that differs
                                                            // from the assembly: a newer part rejects the
                                                            // version and an older part accepts it, so "1.9"
                                                            // against assembly 2.0 is valid.
                                                            if (!validVersion == true || olderVersion) break;
                                                        }
                                                    }

                                                }
                                                else break;
                                            }
                                        }
                                    }
                                    // Reaching end of file while still in the header counts as a
                                    // failure, since the header alone holds no tests.
                                    if (!globalSection || !validVersion || cf.EndOfStream)
                                    {
                                        _validParse = false;
                                        // The message names the header or the version according to
                                        // which flag failed. At the end of the file a separate
                                        // end-of-stream message is shown instead.
                                        if (!cf.EndOfStream)
                                            MessageBox.Show(_hto.RsrcMgr.GetString((!globalSection) ? "HEADER_INVALID" : "VERSION_INVALID"),
                                                _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        else
                                            MessageBox.Show(_hto.RsrcMgr.GetString("END_OF_STREAM"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Any failure in the header stops the whole parse. This
                                        // break leaves the main loop without reading further, and
                                        // the method returns false.
                                        break;

                                    }
                                }
                            }
                            // Every later section is parsed only after a valid header and version
                            // have been seen.
                            if (globalSection && validVersion)
                            {
                                #region Global Section
                                if (line.StartsWith("[GLOBAL]"))
                                {

                                    // Each section loop reads its own lines from the shared reader
                                    // until a header, the end of the file or an error. The header
                                    // it stops on is left in line for the checks that follow.
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        if (line.Length > 1 && !line.StartsWith("[") && !line.StartsWith(";"))
                                        {
                                            //parse the line
                                            tokenized = ParseParamItem(ref line);

                                            // Keys are matched by prefix on the uppercased,
                                            // collapsed line, so the value must be the second
                                            // space-separated token. A key such as "LOGFILE_X"
                                            // also counts as LOGFILE.
                                            if (line.StartsWith("LOGFILE") && tokenized.Length > 1)
                                            {
                                                // The name is taken from the uppercased line, so the
                                                // log file is opened under an uppercase name.
                                                string name = tokenized[1];

                                                // A new log file is opened only when the name
                                                // changes, or when the logger was not already
                                                // switched.
                                                if (name != _hto.Ita.theLogger.LogName) _hto.Ita.theLogger.LoggerChanged = false;


                                                if (!_hto.Ita.theLogger.LoggerChanged)
                                                {
                                                    _hto.Ita.theLogger.NewLogFile(name);
                                                    _hto.Log = true;
                                                }
                                            }
                                            else if (line.StartsWith("GROUP") && tokenized.Length > 1)
                                            {
                                                // Any positive number turns grouping on, and zero or
                                                // a negative number turns it off. Text that is not a
                                                // decimal number throws and ends the parse through
                                                // the outer catch.
                                                _hto.Grp = Convert.ToInt16(tokenized[1]) > 0 ? true : false;
                                            }
                                            else if (line.StartsWith("BARCODE") && tokenized.Length > 1)
                                            {
                                                // Uses the same rule as GROUP: a positive value
                                                // turns barcode scanning on.
                                                _hto.BarCodeScan = Convert.ToInt16(tokenized[1]) > 0 ? true : false;
                                            }
                                            else if (line.StartsWith("CONTMODE") && tokenized.Length > 1)
                                            {
                                                // Continuous mode is copied to both test controllers
                                                // here. Each speed test later copies it back from
                                                // its own controller when the test is stored.
                                                _hto.Continuous = Convert.ToInt16(tokenized[1]) > 0 ? true : false;
                                                _hto.LsTstCtrl.Continuous = _hto.Continuous;
                                                _hto.HsTstCtrl.Continuous = _hto.Continuous;
                                            }
                                            else
                                            {

                                                // An unknown key is reported, and the operator's
                                                // choice decides whether parsing stops. The loop
                                                // breaks either way, so the remaining keys in this
                                                // section are skipped.
                                                _validParse = InvalidParameter(tokenized[0], lineNum);
                                                break;
                                            }
                                        }
                                        else if (line.StartsWith("[") || cf.EndOfStream)
                                        {
                                            // Only a header or the end of the file ends the
                                            // section. Blank and comment lines fall past both
                                            // branches, and the loop reads on.
                                            newSection = true;

                                            break;
                                        }
                                    }
                                }
                                #endregion Global Section
                                #region Cable Eeprom

                                // The header checks that follow are all tested against the same
                                // line in sequence. This lets one pass of the outer loop handle
                                // several adjacent sections.
                                if (line != null && line.StartsWith("[CABLE_EEPROM]"))
                                {

                                    // The flag is set on seeing the header alone, even if the
                                    // section holds no keys.
                                    _hto.CableEEPROMPresent = 1;

                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        if (line.Length > 1 && !line.StartsWith("[") && !line.StartsWith(";"))
                                        {
                                            //parse the line
                                            tokenized = ParseParamItem(ref line);

                                            // Cable EEPROM values go straight through Convert in
                                            // base 10 rather than through ConvertItem. A "0X" hex
                                            // value therefore throws and ends the parse through
                                            // the outer catch.
                                            if (line.StartsWith("NUM_ADDR_BYTES") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMNumAddrBytes = Convert.ToInt16(tokenized[1]);
                                            }
                                            else if (line.StartsWith("SEQ_READ_SIZE") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMSeqRdSz = Convert.ToInt16(tokenized[1]);
                                            }
                                            else if (line.StartsWith("I2C_ADDR") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMI2CAddr = Convert.ToInt16(tokenized[1]);
                                            }
                                            else if (line.StartsWith("LEFT_GPIO_SDA") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMSDALeft = Convert.ToByte(tokenized[1]);
                                            }
                                            else if (line.StartsWith("LEFT_GPIO_SCL") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMSCLLeft = Convert.ToByte(tokenized[1]);
                                            }
                                            else if (line.StartsWith("RIGHT_GPIO_SDA") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMSDARight = Convert.ToByte(tokenized[1]);
                                            }
                                            else if (line.StartsWith("RIGHT_GPIO_SCL") && tokenized.Length > 1)
                                            {
                                                _hto.CblPROMSCLRight = Convert.ToByte(tokenized[1]);
                                            }

                                            else
                                            {

                                                _validParse = InvalidParameter(tokenized[0], lineNum);
                                                break;
                                            }
                                        }
                                        else if (line.StartsWith("[") || cf.EndOfStream)
                                        {
                                            newSection = true;

                                            break;
                                        }
                                    }
                                }
                                #endregion  Cable Eeprom


                                #region Gpio

                                // A header reached as the stop line of an earlier section in this
                                // same pass has not been uppercased, so it matches here only if
                                // written in uppercase. Otherwise it is matched on the next pass,
                                // after the ToUpper at the top of the main loop.
                                if (line != null && line.StartsWith("[GPIO_CONFIG]"))
                                {

                                    // GPIOConfigPresent is set on the header alone. Keys that are
                                    // missing from the section keep their earlier values.
                                    _hto.GPIOConfigPresent = true;

                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        if (line.Length > 1 && !line.StartsWith("[") && !line.StartsWith(";"))
                                        {
                                            //parse the line
                                            tokenized = ParseParamItem(ref line);

                                            if (line.StartsWith("GPIO_CTRL_1") && tokenized.Length > 1)
                                            {
                                                // GPIO values are parsed as hex with or without
                                                // "0X". Convert.ToUInt16 with base 16 accepts the
                                                // prefix.
                                                _hto.GPIOCtrl1Val = Convert.ToUInt16(tokenized[1], 16);
                                            }
                                            else if (line.StartsWith("GPIO_CTRL_2") && tokenized.Length > 1)
                                            {
                                                _hto.GPIOCtrl2Val = Convert.ToUInt16(tokenized[1],16);
                                            }
                                            else if (line.StartsWith("GPIO_OUTPUT") && tokenized.Length > 1)
                                            {
                                                _hto.GPIOCtrlOutputVal = Convert.ToUInt16(tokenized[1], 16);
                                            }
                                            else
                                            {

                                                _validParse = InvalidParameter(tokenized[0], lineNum);
                                                break;
                                            }
                                        }
                                        else if (line.StartsWith("[") || cf.EndOfStream)
                                        {
                                            newSection = true;

                                            break;
                                        }
                                    }
                                }

                                #endregion GPIO

                                #region DCTEST Section
                                // A DC test block is read as keys, then [RXNAME] and [TXNAME]
                                // blocks, then a [DCPAIR] block. The loop below ends through the
                                // save check after the pair block, through an error, or at the end
                                // of the file.
                                if (line != null && line.StartsWith("[DCTEST]") && _validParse)
                                {
                                    // One DC test is built per [DCTEST] block. The list is cleared
                                    // only on the first block, so repeated blocks append tests.
                                    DC_TEST currTest = new DC_TEST();
                                    if (!parseDCTest)
                                    {
                                        _hto._dcTest.Clear();
                                        parseDCTest = true;
                                    }


                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        // Keys not matched below are ignored without a message,
                                        // unlike in [GLOBAL].
                                        if (line.Length > 1)
                                        {
                                            if (!line.StartsWith("[") && !line.StartsWith(";"))
                                            {
                                                //parse the line
                                                tokenized = ParseParamItem(ref line);

                                                if (line.StartsWith("LO") && tokenized.Length > 1)
                                                {
                                                    //low threshold in mV, true = low
                                                    _hto.SetDcTestThreshold(true, (ushort)ConvertItem(tokenized[1]), currTest);
                                                }
                                                else if (line.StartsWith("HI") && tokenized.Length > 1)
                                                {
                                                    //high threshold in mV
                                                    _hto.SetDcTestThreshold(false, (ushort)ConvertItem(tokenized[1]), currTest);
                                                }
                                                else if (line.StartsWith("CONN") && tokenized.Length > 1)
                                                {
                                                    //get the number of lines to test
                                                    currTest.LineCount = (byte)ConvertItem(tokenized[1]);
                                                }
                                            }
                                        }
                                        #region Gets Check on TxPins Rxpins
                                        // RX and TX name blocks may come in either order and more
                                        // than once. ParseSignalNames leaves line on the next
                                        // header, which is what drives this loop.
                                        while (_validParse && line != null && (line.StartsWith("[RXNAME]") || line.StartsWith("[TXNAME]")))
                                        {

                                            if (line.StartsWith("[RXNAME]"))
                                            {
                                                // ParseSignalNames reads from the same reader and
                                                // moves line and lineNum forward. When it returns,
                                                // line is the header, or null, that ended the name
                                                // block.
                                                ParseSignalNames(ref currTest.RxPins, ref cf, ref line, ref lineNum);

                                                // At this point _validParse reflects only whether
                                                // this name block parsed, because the name loop is
                                                // skipped once the flag is false.
                                                currTest.validRxNames = _validParse;
                                            }
                                            if (line.StartsWith("[TXNAME]"))
                                            {
                                                ParseSignalNames(ref currTest.TxPins, ref cf, ref line, ref lineNum);
                                                currTest.validTxNames = _validParse;
                                            }
                                        }
                                        #endregion

                                        #region Get Check Pairs
                                        if (line != null && line.StartsWith("[DCPAIR]") && _validParse)
                                        {

                                            // The shared counters restart for this block. They are
                                            // fields, so the save check after the block still sees
                                            // pairIndex.
                                            pairIndex = 0;
                                            inIndex = 0;
                                            outIndex = 0;
                                            while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                            {
                                                if (line.StartsWith("["))
                                                    break;
                                                tokenized = ParseParamItem(ref line);
                                                // A blank last line of the file ends the block, as in
                                                // the speed pairs.
                                                if (tokenized[0] == "") break;
                                                // Lines alternate input then output, so 16 lines
                                                // give at most 8 pairs.
                                                if (pairIndex < MAX_PAIR_ENTRY)
                                                {
                                                    // Pair entries are binary strings, e.g. "00000101"
                                                    // is 5. Unlike the speed pairs, DC pair masks are
                                                    // stored raw rather than converted to a bit
                                                    // position.
                                                    byte cnv = Convert.ToByte(tokenized[0], 2);
                                                    if (pairIndex % 2 == 0)
                                                    {
                                                        // Even lines fill the input masks and odd lines the
                                                        // output masks. For example, lines "00000001" then
                                                        // "00000010" give input 0 = 1 and output 0 = 2.
                                                        currTest.InPair(inIndex, cnv);
                                                        inIndex++;
                                                    }
                                                    else
                                                    {
                                                        currTest.OutPair(outIndex, cnv);
                                                        outIndex++;
                                                    }
                                                    pairIndex++;
                                                }
                                                else
                                                {
                                                    // The seventeenth pair line triggers this error,
                                                    // since only 16 entries, or 8 pairs, fit.
                                                    ParserError(lineNum, "DCPAIR_EXCEEDED");
                                                    _validParse = false;
                                                    break;
                                                }

                                            }
                                            // An odd count means an input with no output line,
                                            // which is rejected.
                                            if ((pairIndex % 2) != 0)
                                            {
                                                ParserError(lineNum, "ERR_DCPAIR_TESTMATCH");
                                                _validParse = false;
                                                // This break leaves the DC block with _validParse
                                                // false, so the test is not stored and the main loop
                                                // ends.
                                                break;
                                            }
                                            // PairCount is the number of complete pairs; for
                                            // example, six pair lines give 3.
                                            currTest.PairCount = (byte)(pairIndex / 2);
                                        }
                                        #endregion
                                        //if valid

                                        if (_validParse && pairIndex > 0)
                                            if (line == null || (line.StartsWith("[") || cf.EndOfStream))
                                            {
                                                // Reaching here means pairs were read and the block
                                                // ended on a header, at the end of the file or with
                                                // no line left. The test is kept only if both name
                                                // flags were set by the name blocks.
                                                if (currTest.validTxNames && currTest.validRxNames)
                                                {
                                                    _hto._dcTest.Add(currTest);
                                                    _testLoaded = true;
                                                    newSection = true;
                                                }
                                                else
                                                {
                                                    MessageBox.Show(string.Format(_hto.ResMgr.GetString("WRN_FAIL_NO_DESCR_NAMES"), "[DCTEST]"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _validParse = false;
                                                }
                                                // This break ends the DC block whether the test was
                                                // stored or rejected.
                                                break;
                                            }
                                    }
                                }

                                #endregion

                                #region LSPeedTest Section
                                // A low-speed block is read as keys, then name blocks, then up to
                                // two sub-sections, [LSSTATUS] and [LSPAIR]. Its key loop ends at
                                // the first header of any kind.
                                if (line != null && line.StartsWith("[LSPEEDTEST]") && _validParse)
                                {
                                    // The low-speed block expects up to two sub-sections,
                                    // [LSSTATUS] and [LSPAIR]. The counter bounds the do-while
                                    // below.
                                    _sectionCnt = CParser.LS_SECTION_COUNT;
                                    SPD_TEST currTest = new SPD_TEST();
                                    currTest.HSType = false;
                                    if (!parseSpdTest)
                                    {
                                        _hto._spdTest.Clear();
                                        parseSpdTest = true;
                                    }
                                    // The PRBS names come from the low-speed controller here,
                                    // while the high-speed block passes the high-speed
                                    // controller's list.
                                    currTest.SetPrbsListNames(_hto.LsTstCtrl.PrbsItems);
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        // At the end of the file the last line is not parsed as a
                                        // key, because this test runs before the key checks.
                                        if (line.StartsWith("[") || cf.EndOfStream)
                                            break;
                                        if (line.Length > 1)
                                        {
                                            if (!line.StartsWith("[") && !line.StartsWith(";"))
                                            {
                                                //parse the line
                                                tokenized = ParseParamItem(ref line);

                                                if (line.StartsWith("DURATION") && tokenized.Length > 1)
                                                {
                                                    currTest.Duration = (ushort)ConvertItem(tokenized[1]);
                                                    // DURATION is also written to CHTO.Duration, so
                                                    // after several speed blocks that value holds the
                                                    // last duration parsed.
                                                    _hto.Duration = currTest.Duration;
                                                }
                                                else if (line.StartsWith("LEVEL") && tokenized.Length > 1)
                                                {

                                                    currTest.Level = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("RATE") && tokenized.Length > 1)
                                                {
                                                    currTest.LSRate = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("COECOUNT") && tokenized.Length > 1)
                                                {
                                                    // COECOUNT goes through ConvertItem, so it is
                                                    // limited to 0 to 65535 even though it is stored as
                                                    // an int.
                                                    currTest.CoeCount = (int)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("TLOCK") && tokenized.Length > 1)
                                                {

                                                    currTest.TLock = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("WLOCK") && tokenized.Length > 1)
                                                {

                                                    currTest.WLock = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("PRBS") && tokenized.Length > 1)
                                                {
                                                    ushort cnv = (ushort)ConvertItem(tokenized[1]);
                                                    // Only PRBS indexes 0 to 4 and 10 or 11 (0xA, 0xB)
                                                    // are accepted. Values 5 to 9 and anything above 11
                                                    // are rejected.
                                                    if (cnv > 0xb || cnv > 0x4 && cnv < 0xA)
                                                    {
                                                        ParserError(lineNum, "PARSE_ERR_PRBS_INDEX");
                                                        _validParse = false;
                                                        // The break leaves the key loop with _validParse
                                                        // false. The name loop and sub-section loop below
                                                        // then do nothing, the test is not stored, and the
                                                        // main loop ends.
                                                        break;
                                                    }
                                                    // The 0x0080 bit flags that PRBS was set explicitly.
                                                    // The high-speed keys use the lower bits 0x0001 to
                                                    // 0x0040.
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePRBS;
                                                    currTest.PRBS = cnv;
                                                }
                                            }

                                        }
                                    }

                                    #region - Get Rxname  Get TxName
                                    // Names are handled as in the DC block: name blocks may repeat
                                    // in either order, and each sets its flag from _validParse.
                                    while (_validParse && line != null && (line.StartsWith("[RXNAME]") || line.StartsWith("[TXNAME]")))
                                    {
                                        if (line.StartsWith("[RXNAME]"))
                                        {
                                            ParseSignalNames(ref currTest.RxPins, ref cf, ref line, ref lineNum);

                                            currTest.validRxNames = _validParse;
                                        }
                                        if (line.StartsWith("[TXNAME]"))
                                        {
                                            ParseSignalNames(ref currTest.TxPins, ref cf, ref line, ref lineNum);

                                            currTest.validTxNames = _validParse;
                                        }
                                    }
                                    #endregion
                                    // Each pass handles a status block and then a pair block if
                                    // line is on their headers. Because status is tested first and
                                    // the loop exits on any header it did not consume, [LSSTATUS]
                                    // must come before [LSPAIR]. A status block after the pair
                                    // block is left for the main loop, which has no handler for
                                    // it.
                                    do
                                    {

                                        if (line != null && line.StartsWith("[LSSTATUS]") && _validParse)
                                        {
                                            // The counter only decrements while positive, so a
                                            // repeated sub-section cannot drive it below zero.
                                            if (_sectionCnt > 0) _sectionCnt--;
                                            while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                            {
                                                if (line.StartsWith("["))
                                                    break;
                                                // A status block running up to the end of the file
                                                // is an error, because the pair block must follow
                                                // it.
                                                if (!cf.EndOfStream)
                                                {
                                                    if (line.Length > 1)
                                                        if (!line.StartsWith(";"))
                                                        {
                                                            tokenized = ParseParamItem(ref line);

                                                            // TX and RX values are binary strings of up to eight
                                                            // digits; for example, "00001111" gives 15. Other
                                                            // text throws and ends the parse through the outer
                                                            // catch.
                                                            if (line.StartsWith("TX") && tokenized.Length > 1)
                                                            {
                                                                currTest.TxDrive = Convert.ToByte(tokenized[1], 2);
                                                            }
                                                            else if (line.StartsWith("RX") && tokenized.Length > 1)
                                                            {
                                                                currTest.RxStatus = Convert.ToByte(tokenized[1], 2);
                                                            }
                                                        }
                                                }
                                                else
                                                {
                                                    ParserError(lineNum, "UNEXPECTED_EOF");
                                                    _validParse = false;
                                                    break;
                                                }
                                            }
                                        }

                                        if (line != null && line.StartsWith("[LSPAIR]") && _validParse)
                                        {
                                            pairIndex = 0;
                                            inIndex = 0;
                                            outIndex = 0;
                                            if (_sectionCnt > 0) _sectionCnt--;
                                            while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                            {
                                                if (line.StartsWith("["))
                                                    break;

                                                tokenized = ParseParamItem(ref line);
                                                if (tokenized[0] == "") break;


                                                if (pairIndex < MAX_PAIR_ENTRY)
                                                {
                                                    byte cnv = Convert.ToByte(tokenized[0], 2);
                                                    // This converts a one-hot mask to a 1-based lane
                                                    // number, e.g. "00001000" gives 4. An all-zero mask
                                                    // stays 0.
                                                    for (byte q = 0; q <= 7; q++)
                                                        if ((cnv >> q) == 1) { cnv = (byte)(q + 1); break; }
                                                    // For a mask with several bits set, the loop above
                                                    // stops at the highest one; for example, "00000110"
                                                    // gives 3. Even lines then go to the transmit side
                                                    // and odd lines to the receive side.
                                                    if (pairIndex % 2 == 0)
                                                    {

                                                        currTest.TxPair(inIndex, cnv);
                                                        inIndex++;
                                                    }
                                                    else
                                                    {

                                                        currTest.RxPair(outIndex, cnv);
                                                        outIndex++;
                                                    }
                                                    pairIndex++;
                                                }
                                                else
                                                {
                                                    // As in [DCPAIR], the seventeenth line exceeds the
                                                    // 16 entries allowed.
                                                    ParserError(lineNum, "LSPAIR_EXCEEDED");
                                                    _validParse = false;
                                                    break;
                                                }

                                            }
                                            if ((pairIndex % 2) != 0)
                                            {
                                                ParserError(lineNum, "ERR_LSPAIR_TESTMATCH");
                                                _validParse = false;
                                                break;
                                            }
                                            // This stores the complete pairs; for example, four
                                            // lines give two transmit and receive pairs.
                                            currTest.PairCount = (byte)(pairIndex / 2);
                                        }

                                        if (_validParse)
                                        {
                                            // When a sub-section ends on a non-header line, one
                                            // line is consumed and the counter is decremented.
                                            // This keeps the loop from spinning when a sub-section
                                            // is missing.
                                            if (_sectionCnt > 0 && (line != null && !line.StartsWith("[")) && !cf.EndOfStream)
                                            {
                                                line = RemoveFormatChars(cf, ref lineNum);
                                                if (_sectionCnt > 0) _sectionCnt--;
                                            }
                                            else break;
                                        }
                                    } while (_sectionCnt > 0 && _validParse);

                                    // This is equivalent to plain _validParse.
                                    if ((_validParse || cf.EndOfStream) && _validParse)
                                    {
                                        // A block whose name blocks were missing or failed shows a
                                        // warning and fails the parse. Otherwise the test is added
                                        // with the low-speed controller's continuous setting.
                                        if (currTest.validRxNames && currTest.validTxNames)
                                        {
                                            currTest.Continuous = _hto.LsTstCtrl.Continuous;
                                            _hto._spdTest.Add(currTest);
                                            _testLoaded = true;
                                            newSection = true;
                                        }
                                        else
                                        {
                                            MessageBox.Show(string.Format(_hto.ResMgr.GetString("WRN_FAIL_NO_DESCR_NAMES"), "[LSPEEDTEST]"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            _validParse = false;
                                        }

                                    }
                                }
                                #endregion

                                #region HSPeedTest Section
                                // The high-speed block follows the low-speed layout with a third
                                // sub-section, [TRANSVR]. It is tested after [HSSTATUS] and
                                // [HSPAIR] in each pass, so whichever of the three are present
                                // must appear in that order.
                                if (line != null && line.StartsWith("[HSPEEDTEST]") && _validParse)
                                {
                                    _sectionCnt = CParser.HS_SECTION_COUNT;
                                    SPD_TEST currTest = new SPD_TEST();
                                    currTest.HSType = true;
                                    if (!parseSpdTest)
                                    {
                                        _hto._spdTest.Clear();
                                        parseSpdTest = true;
                                    }
                                    // When the block has no RATE key, the high-speed rate defaults
                                    // to 2.5.
                                    currTest.HSRate = 2.5m;
                                    // DC gain names come from the FPGA controller and PRBS names
                                    // from the high-speed test controller.
                                    currTest.SetDCGainListNames(_hto.FpgaCtrl.DcGainItems);
                                    currTest.SetPrbsListNames(_hto.HsTstCtrl.PrbsItems);
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                    {
                                        if (line.StartsWith("[") || cf.EndOfStream)
                                            break;
                                        if (line.Length > 1)
                                        {
                                            if (!line.StartsWith("[") && !line.StartsWith(";"))
                                            {
                                                //parse the line
                                                tokenized = ParseParamItem(ref line);

                                                if (line.StartsWith("DURATION") && tokenized.Length > 1)
                                                {
                                                    currTest.Duration = (ushort)ConvertItem(tokenized[1]);
                                                    _hto.Duration = currTest.Duration;
                                                }
                                                else if (line.StartsWith("RATE") && tokenized.Length > 1)
                                                {
                                                    // RATE is a decimal here, such as 5 or 2.5, rather
                                                    // than the 16-bit integer used by the low-speed
                                                    // RATE.
                                                    currTest.HSRate = Convert.ToDecimal(tokenized[1]);
                                                }
                                                else if (line.StartsWith("COECOUNT") && tokenized.Length > 1)
                                                {
                                                    currTest.CoeCount = (int)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("VOD") && tokenized.Length > 1)
                                                {
                                                    ushort val = (ushort)ConvertItem(tokenized[1]);
                                                    currTest.VodAmplitude = val;
                                                    // Only the listed amplitudes map to register codes 0
                                                    // to 7. Any other value uses code 1, the same as
                                                    // 400, while VodAmplitude keeps the raw number.
                                                    switch (val)
                                                    {
                                                        case 200: val = 0; break;
                                                        case 400: val = 1; break;
                                                        case 600: val = 2; break;
                                                        case 700: val = 3; break;
                                                        case 800: val = 4; break;
                                                        case 900: val = 5; break;
                                                        case 1000: val = 6; break;
                                                        case 1200: val = 7; break;
                                                        default: val = 1; break;
                                                    }

                                                    // For example, VOD 800 stores code 4, and VOD 500
                                                    // stores code 1.
                                                    currTest.VOD = val;
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePMA_VOD;
                                                }
                                                else if (line.StartsWith("DCGAIN") && tokenized.Length > 1)
                                                {
                                                    ushort val = (ushort)ConvertItem(tokenized[1]);
                                                    // Gains of 0, 3, 6, 9 and 12 map to codes 0 to 4.
                                                    // Any other value becomes code 0.
                                                    switch (val)
                                                    {
                                                        case 0: val = 0; break;
                                                        case 3: val = 1; break;
                                                        case 6: val = 2; break;
                                                        case 9: val = 3; break;
                                                        case 12: val = 4; break;
                                                        default: val = 0; break;
                                                    }

                                                    // For example, DCGAIN 9 stores code 3, and DCGAIN 5
                                                    // stores code 0.
                                                    currTest.DcGain = val;
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePMA_DC_GAIN;
                                                }
                                                else if (line.StartsWith("RXEQ") && tokenized.Length > 1)
                                                {
                                                    // RXEQ and CLKDIV are stored as written, limited to
                                                    // 16 bits by ConvertItem, and each records its own
                                                    // change flag.
                                                    currTest.RxEqual = (ushort)ConvertItem(tokenized[1]);
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePMA_RX_EQUAL;
                                                }
                                                else if (line.StartsWith("PREMTAP0") && tokenized.Length > 1)
                                                {
                                                    // The pre-emphasis taps are decimals and may be
                                                    // fractional. Each tap key records its own change
                                                    // flag.
                                                    currTest.PremphTap0 = Convert.ToDecimal(tokenized[1]);
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePMA_PREEMPH_T0;
                                                }
                                                else if (line.StartsWith("PREMTAP1") && tokenized.Length > 1)
                                                {
                                                    currTest.PremphTap1 = Convert.ToDecimal(tokenized[1]);
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePMA_PREEMPH_T1;
                                                }
                                                else if (line.StartsWith("PREMTAP2") && tokenized.Length > 1)
                                                {
                                                    currTest.PremphTap2 = Convert.ToDecimal(tokenized[1]);
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePMA_PREEMPH_T2;
                                                }
                                                else if (line.StartsWith("CLKDIV") && tokenized.Length > 1)
                                                {
                                                    currTest.ClkDivisor = (ushort)ConvertItem(tokenized[1]);
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.eSER_DIVISOR;
                                                }
                                                else if (line.StartsWith("TLOCK") && tokenized.Length > 1)
                                                {

                                                    currTest.TLock = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("WLOCK") && tokenized.Length > 1)
                                                {

                                                    currTest.WLock = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else if (line.StartsWith("PRBS") && tokenized.Length > 1)
                                                {
                                                    ushort cnv = (ushort)ConvertItem(tokenized[1]);
                                                    // PRBS uses the same range as the low-speed block: 0
                                                    // to 4, 10 or 11.
                                                    if (cnv > 0xb || cnv > 0x4 && cnv < 0xA)
                                                    {
                                                        ParserError(lineNum, "PARSE_ERR_PRBS_INDEX");
                                                        _validParse = false;
                                                        break;
                                                    }
                                                    currTest.SetParamChange = (ushort)PARAM_CHANGE.ePRBS;
                                                    currTest.PRBS = cnv;
                                                }

                                            }

                                        }
                                    }
                                    #region - Get Rxname  Get TxName
                                    while (_validParse && line != null && (line.StartsWith("[RXNAME]") || line.StartsWith("[TXNAME]")))
                                    {
                                        if (line.StartsWith("[RXNAME]"))
                                        {
                                            ParseSignalNames(ref currTest.RxPins, ref cf, ref line, ref lineNum);
                                            currTest.validRxNames = _validParse;
                                        }
                                        if (line.StartsWith("[TXNAME]"))
                                        {

                                            ParseSignalNames(ref currTest.TxPins, ref cf, ref line, ref lineNum);
                                            currTest.validTxNames = _validParse;
                                        }
                                    }
                                    #endregion Names
                                    do
                                    {

                                        if (line != null && line.StartsWith("[HSSTATUS]") && _validParse)
                                        {
                                            if (_sectionCnt > 0) _sectionCnt--;
                                            while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                            {
                                                if (line.StartsWith("["))
                                                    break;


                                                // As in [LSSTATUS], a line inside this block that is
                                                // the last line of the file is reported as an
                                                // unexpected end.
                                                if (!cf.EndOfStream)
                                                {
                                                    if (line.Length > 1)
                                                        if (!line.StartsWith(";"))
                                                        {
                                                            tokenized = ParseParamItem(ref line);

                                                            if (line.StartsWith("TX") && tokenized.Length > 1)
                                                            {
                                                                currTest.TxDrive = Convert.ToByte(tokenized[1], 2);
                                                            }
                                                            else if (line.StartsWith("RX") && tokenized.Length > 1)
                                                            {
                                                                currTest.RxStatus = Convert.ToByte(tokenized[1], 2);
                                                            }
                                                        }
                                                }
                                                else
                                                {
                                                    ParserError(lineNum, "UNEXPECTED_EOF");
                                                    _validParse = false;
                                                    break;
                                                }
                                            }
                                        }


                                        if (line != null && line.StartsWith("[HSPAIR]") && _validParse)
                                        {
                                            pairIndex = 0;
                                            inIndex = 0;
                                            outIndex = 0;
                                            if (_sectionCnt > 0) _sectionCnt--;
                                            while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                            {
                                                if (line.StartsWith("["))
                                                    break;

                                                tokenized = ParseParamItem(ref line);
                                                // A blank pair line ends the block early rather than
                                                // being parsed as a binary number.
                                                if (tokenized[0] == "") break;
                                                if (pairIndex < MAX_PAIR_ENTRY)
                                                {
                                                    byte cnv = Convert.ToByte(tokenized[0], 2);
                                                    // This is the same one-hot conversion as in
                                                    // [LSPAIR]: any nonzero mask gives the 1-based
                                                    // position of its highest set bit.
                                                    for (byte q = 0; q <= 7; q++)
                                                        if ((cnv >> q) == 1) { cnv = (byte)(q + 1); break; }

                                                    if (pairIndex % 2 == 0)
                                                    {
                                                        currTest.TxPair(inIndex, cnv);
                                                        inIndex++;
                                                    }
                                                    else
                                                    {
                                                        currTest.RxPair(outIndex, cnv);
                                                        outIndex++;
                                                    }
                                                    pairIndex++;
                                                }
                                                else
                                                {
                                                    ParserError(lineNum, "HSPAIR_EXCEEDED");
                                                    _validParse = false;
                                                    break;
                                                }

                                            }
                                            if ((pairIndex % 2) != 0)
                                            {
                                                ParserError(lineNum, "ERR_HSPAIR_TESTMATCH");
                                                _validParse = false;
                                                break;
                                            }
                                            currTest.PairCount = (byte)(pairIndex / 2);
                                        }


                                        if (line != null && line.StartsWith("[TRANSVR]") && _validParse)
                                        {

                                            //transceiver block
                                            if (_sectionCnt > 0) _sectionCnt--;
                                            // Each content line is one block, offset and data
                                            // entry, added to the test's transceiver item list in
                                            // file order.
                                            while ((line = RemoveFormatChars(cf, ref lineNum)) != null)
                                            {
                                                if (line.Length > 1 && !line.StartsWith("[") && !line.StartsWith(";"))
                                                {
                                                    //parse the line
                                                    line = line.ToUpper();
                                                    if (line.Contains(";"))
                                                    {
                                                        // Text after ';' is dropped and the rest is
                                                        // collapsed again; for example, "0X10 0X02 0X7F ;x"
                                                        // gives the fields 0X10, 0X02 and 0X7F.
                                                        tokenized = line.Split(';');
                                                        line = tokenized[0];
                                                    }
                                                    line = RemoveFormatChars(ref line);
                                                    tokenized = line.Split(' ');
                                                    // Each transceiver line needs block, offset and
                                                    // data. The trailing empty token means three fields
                                                    // give four tokens.
                                                    if (tokenized.Length < 3)
                                                    {
                                                        MissingParameter(lineNum);
                                                        _validParse = false;
                                                        break;
                                                    }
                                                    // Two fields pass the length check above but leave
                                                    // the third token empty, which is caught here.
                                                    if (tokenized[0] != "" && tokenized[1] != "" && tokenized[2] != "")
                                                    {
                                                        // q tracks which field was being converted, so the
                                                        // error names the field that failed.
                                                        int q = 0;

                                                        try
                                                        {
                                                            XSVR_CONFIG xData = new XSVR_CONFIG();

                                                            // block is kept as a 16-bit value, while offset and
                                                            // data are cast to bytes. All three accept decimal
                                                            // or "0X" hex through ConvertItem.
                                                            ushort block = (ushort)ConvertItem(tokenized[0]);
                                                            q++;
                                                            byte offset = (byte)ConvertItem(tokenized[1]);
                                                            q++;
                                                            byte cdata = (byte)ConvertItem(tokenized[2]);
                                                            // The test's transceiver items are cleared before
                                                            // the first entry, and only once per file, because
                                                            // xsvrCleared is never reset.
                                                            if (!xsvrCleared && currTest != null)
                                                            { currTest.ClrItems(); xsvrCleared = true; }
                                                            xData.block = block;
                                                            xData.offset = offset;
                                                            xData.data = cdata;
                                                            currTest.AddItem(xData);
                                                        }
                                                        catch
                                                        {
                                                            _validParse = InvalidParameter(tokenized[q], lineNum);
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _validParse = MissingParameter(lineNum);
                                                        break;
                                                    }
                                                }
                                                // Here the entry is parsed before the end-of-file
                                                // test, so an entry on the last line of the file is
                                                // still added, unlike a key on the last line of a
                                                // speed block.
                                                if (line.StartsWith("[") || cf.EndOfStream)
                                                {
                                                    newSection = true;

                                                    break;
                                                }
                                            }
                                        }

                                        if (_validParse)
                                        {
                                            if (_sectionCnt > 0 && (line != null && !line.StartsWith("[") && !cf.EndOfStream))
                                            {
                                                line = RemoveFormatChars(cf, ref lineNum);
                                                if (_sectionCnt > 0) _sectionCnt--;
                                            }
                                            else break;
                                        }

                                    } while (_sectionCnt > 0 && _validParse);

                                    // As in the low-speed check, the test is saved on a valid parse
                                    // whether or not every sub-section was given.
                                    if (_validParse)
                                    {
                                        if (currTest.validTxNames && currTest.validRxNames)
                                        {
                                            // Continuous comes from the high-speed controller,
                                            // which CONTMODE sets if [GLOBAL] had that key.
                                            currTest.Continuous = _hto.HsTstCtrl.Continuous;
                                            _hto._spdTest.Add(currTest);
                                            _testLoaded = true;
                                            newSection = true;
                                        }
                                        else
                                        {
                                            MessageBox.Show(string.Format(_hto.ResMgr.GetString("WRN_FAIL_NO_DESCR_NAMES"), "[HSPEEDTEST]"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            _validParse = false;
                                        }
                                    }
                                }
                                #endregion

                                #region Test ROM Section
                                // Each [TSROM] line is written to the test ROM controller as soon
                                // as it is parsed, one page per line.
                                if (line != null && line.StartsWith("[TSROM]") && _validParse)
                                {
                                    uint pageId;
                                    // Data is reused for every line and is overwritten before each
                                    // TROMWritePage call.
                                    ushort[] Data = new ushort[4];
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null && _validParse)
                                    {
                                        if (line.Length > 1)
                                        {
                                            if (!line.StartsWith("[") && !line.StartsWith(";"))
                                            {
                                                //parse the line

                                                line = line.ToUpper();
                                                if (line.Contains(";"))
                                                {
                                                    tokenized = line.Split(';');
                                                    line = tokenized[0];
                                                }
                                                line = RemoveFormatChars(ref line);
                                                tokenized = line.Split(' ');
                                                // Each line gives a page id and four 16-bit data
                                                // words.
                                                if (tokenized.Length < 5)
                                                {
                                                    _validParse = MissingParameter(lineNum);
                                                    break;
                                                }

                                                // Only the first two fields are checked for
                                                // emptiness here. A later field that is empty
                                                // reaches ConvertItem as an empty string, which
                                                // throws into the catch below.
                                                if (tokenized[0] != "" && tokenized[1] != "")
                                                {
                                                    int q = 0;

                                                    try
                                                    {
                                                        pageId = ConvertItem(tokenized[q++]);
                                                        Data[0] = (ushort)ConvertItem(tokenized[q++]);
                                                        Data[1] = (ushort)ConvertItem(tokenized[q++]);
                                                        Data[2] = (ushort)ConvertItem(tokenized[q++]);
                                                        Data[3] = (ushort)ConvertItem(tokenized[q]);
                                                        // Values are parsed even when no test ROM controller
                                                        // exists, so the file is still checked for syntax.
                                                        if (_hto.TestROMCtrl != null)
                                                        {
                                                            _hto.TestROMCtrl.TROMWritePage(pageId, Data);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // When the operator chooses to continue, the loop
                                                        // goes on with the next line, and the page of this
                                                        // line is not written.
                                                        _validParse = InvalidParameter(tokenized[q], lineNum);
                                                    }
                                                }
                                                else
                                                {
                                                    _validParse = MissingParameter(lineNum);
                                                    break;
                                                }
                                            }
                                        }
                                        if (line.StartsWith("[") || cf.EndOfStream)
                                        {
                                            newSection = true;

                                            break;
                                        }
                                    }
                                }
                                #endregion
                                #region CSROM Section
                                // [CSROM] writes the cable ROM controller one 64-word page at a
                                // time, gathered from eight lines of eight words each.
                                if (line != null && line.StartsWith("[CSROM]") && _validParse)
                                {
                                    // ss, i and adata persist across lines. i is the fill level of
                                    // the current page and ss the byte address from the last line
                                    // read.
                                    uint ss = 0, i = 0;
                                    ushort data = 0;
                                    ushort[] adata = new ushort[64];
                                    int q = 0;
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null && _validParse)
                                    {
                                        if (line.Length > 1)
                                        {
                                            if (!line.StartsWith("[") && !line.StartsWith(";"))
                                            {
                                                //parse the line

                                                line = line.ToUpper();
                                                if (line.Contains(";"))
                                                {
                                                    tokenized = line.Split(';');
                                                    line = tokenized[0];
                                                }
                                                line = RemoveFormatChars(ref line);
                                                tokenized = line.Split(' ');
                                                if (tokenized.Length < 9)
                                                {
                                                    _validParse = MissingParameter(lineNum);
                                                    break;
                                                }
                                                if (tokenized[0] != "" && tokenized[1] != "")
                                                {
                                                    try
                                                    {
                                                        q = 0;
                                                        // Token 0 is a page number scaled to a byte address
                                                        // of 128 per page, e.g. page 3 gives 384.
                                                        ss = 128 * ConvertItem(tokenized[q]);
                                                        if (ss % 128 != 0) { _validParse = InvalidParameter(tokenized[q], lineNum); break; }
                                                        q++;
                                                        // Each line carries eight words, and eight lines
                                                        // fill the 64-word buffer for one page.
                                                        for (; q <= 8; q++)
                                                        {
                                                            if (i <= 63)
                                                            {
                                                                data = (ushort)ConvertItem(tokenized[q]);
                                                                // Words fill adata in file order across lines, so
                                                                // the eighth line of a page fills slots 56 to 63.
                                                                adata[i++] = data;
                                                            }
                                                            else { _validParse = InvalidParameter(tokenized[q], lineNum); break; }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        _validParse = InvalidParameter(tokenized[q], lineNum);
                                                    }

                                                }
                                                else { _validParse = MissingParameter(lineNum); break; }
                                            }
                                        }
                                        // A full 64-word page is written as soon as the buffer
                                        // fills. The address is taken from the line that completed
                                        // it.
                                        if (_hto.CSaverROMCtrl != null && i == 64)
                                        {
                                            i = 0;
                                            // For example, eight lines that each start with page 2
                                            // are written as one 64-word block at address 256.
                                            _hto.CSaverROMCtrl.CROMWrite(ss, adata);
                                        }
                                        if (line.StartsWith("[") || cf.EndOfStream)
                                        {
                                            // A section ending with a partly filled page is
                                            // rejected, and the partial data is never written.
                                            if (i != 0) _validParse = MissingParameter(lineNum);
                                            newSection = true;
                                            break;
                                        }
                                    }
                                }
                                #endregion
                                #region MIF Section
                                // [MIF] holds WIDTH, DEPTH and DATA_RADIX assignments followed by
                                // a CONTENT block of address : data lines closed by END, in the
                                // usual memory initialization file layout. Each data word is
                                // written to the FPGA reconfiguration port as it is read, so the
                                // assignments must come before CONTENT.
                                if (line != null && line.StartsWith("[MIF]") && _validParse)
                                {
                                    // The reconfiguration memory is 60 words. Content shorter than
                                    // that is padded with zero words at the end.
                                    ushort totalLines = 60;
                                    ushort wordWidth = 16;
                                    ushort mifLines = totalLines;
                                    ushort mifLinesWrt = 0;
                                    // Data words are read as binary unless DATA_RADIX says
                                    // otherwise. These settings start from their defaults for each
                                    // [MIF] section.
                                    ushort dataRadix = 2;
                                    ushort Addr, Data;
                                    // Without a CHAN line, all eight channels are switched to the
                                    // new MIF mode at END.
                                    bool allChannels = true;
                                    bool[] selectedChannels = new bool[8];
                                    while ((line = RemoveFormatChars(cf, ref lineNum)) != null && _validParse)
                                    {
                                        if (line.Length > 1 && !line.StartsWith("[") && !line.StartsWith(";") && !line.StartsWith("--"))
                                        {

                                            //parse the line
                                            tokenized = ParseParamItem(ref line);
                                            #region Chan
                                            if (line.StartsWith("CHAN") && tokenized.Length > 1)
                                            {
                                                line = RemoveFormatChars(ref line);
                                                // For example, "CHAN 0 3" selects channels 0 and 3
                                                // only.
                                                allChannels = false;
                                                tokenized = line.Split(' ');
                                                // Channel numbers follow the keyword. "Length - 2"
                                                // drops the keyword and the trailing empty token,
                                                // and a number above 7 throws, which ends the parse.
                                                for (int i = 0; i < tokenized.Length - 2; i++)
                                                    selectedChannels[Convert.ToByte(tokenized[i + 1], 10)] = true;

                                            }
                                            #endregion
                                            #region Width
                                            else if (line.StartsWith("WIDTH"))
                                            {
                                                // The value follows '='; for example, "WIDTH=16;"
                                                // gives 16 once ParseParamItem has dropped the ';'
                                                // and anything after it.
                                                tokenized = line.Split('=');
                                                if (tokenized.Length == 2)
                                                    wordWidth = (ushort)ConvertItem(tokenized[1]);
                                                else
                                                {
                                                    _validParse = MissingParameter(lineNum);
                                                    break;
                                                }
                                            }
                                            #endregion
                                            #region Depth
                                            else if (line.StartsWith("DEPTH"))
                                            {
                                                tokenized = line.Split('=');
                                                if (tokenized.Length == 2)
                                                {
                                                    // mifLines is compared with the count of words
                                                    // written, so content past the depth stops the
                                                    // write.
                                                    mifLines = (ushort)ConvertItem(tokenized[1]);
                                                }
                                                else
                                                {
                                                    _validParse = MissingParameter(lineNum);
                                                    break;
                                                }
                                            }
                                            #endregion
                                            #region RadixType Data_Radix
                                            else if (line.StartsWith("DATA_RADIX"))
                                            {
                                                // The radix name must directly follow '=': BIN gives
                                                // 2, HEX gives 16, and anything else gives 10. For
                                                // example, "DATA_RADIX=HEX;" gives 16.
                                                tokenized = line.Split('=');
                                                if (tokenized.Length == 2)
                                                    dataRadix = (ushort)((tokenized[1].StartsWith("BIN")) ? 2 : ((tokenized[1].StartsWith("HEX")) ? 16 : 10));
                                                else
                                                {
                                                    _validParse = MissingParameter(lineNum);
                                                    break;
                                                }
                                            }
                                            #endregion
                                            #region content begin
                                            else if (line.StartsWith("CONTENT"))
                                            {
                                                #region  content address data

                                                // CONTENT starts a nested loop that consumes the
                                                // data lines itself. Control returns to the [MIF]
                                                // loop after END, the DEPTH limit, a header or the
                                                // end of the file.
                                                bool wrtRslt = true;
                                                while ((line = RemoveFormatChars(cf, ref lineNum)) != null && _validParse)
                                                {
                                                    if (line.Length > 1 && !line.StartsWith("[") && !line.StartsWith(";"))
                                                    {
                                                        //parse the line

                                                        line = line.ToUpper();
                                                        // Content lines are uppercased and cut at ';' here,
                                                        // since they do not pass through ParseParamItem.
                                                        if (line.Contains(";"))
                                                        {
                                                            tokenized = line.Split(';');
                                                            line = tokenized[0];
                                                        }

                                                        // The DEPTH limit is checked when the next line
                                                        // arrives, so with DEPTH=2 the line after the second
                                                        // word ends the block whatever it holds. mifLinesWrt
                                                        // only rises on a successful write.
                                                        if (line.StartsWith("END") || mifLinesWrt == mifLines)
                                                        {

                                                            // Fill the remaining memory with zeroes
                                                            if (mifLines < totalLines)
                                                            {
                                                                // For example, a DEPTH of 40 gives mifLines 40, so
                                                                // 20 zero words are appended to reach 60.
                                                                ushort lenToFill = (totalLines);
                                                                lenToFill -= mifLines;

                                                                // Padding is skipped without an FPGA controller. A
                                                                // failed padding write stops the padding and fails
                                                                // the parse.
                                                                if (_hto.FpgaCtrl != null && lenToFill > 0)
                                                                {
                                                                    while (lenToFill > 0 & wrtRslt)
                                                                    {
                                                                        wrtRslt = _hto.FpgaCtrl.WriteMifReconfigPort(0);
                                                                        lenToFill--;
                                                                    }
                                                                }

                                                                if (!wrtRslt) { MessageBox.Show(_hto.RsrcMgr.GetString("WRN_FAIL_MIF_RECONFIG_WRT"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error); _validParse = false; break; }
                                                            }
                                                            if (wrtRslt)
                                                            {
                                                                // After the data, each selected channel (or all
                                                                // eight when no CHAN line was given) is switched to
                                                                // the new MIF mode. The code waits for done on each
                                                                // channel but carries on after a timeout.
                                                                for (ushort w = 0; w < 8; w++)
                                                                {
                                                                    if (allChannels || selectedChannels[w])
                                                                    {

                                                                        _hto.FpgaCtrl.SetChannelMifMode(w);
                                                                        if (!_hto.FpgaCtrl.WaitForMDne()) MessageBox.Show(_hto.RsrcMgr.GetString("WRN_FAIL_MIF_MDNE"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                    }
                                                                }
                                                            }

                                                            // This break ends only the content loop. The [MIF]
                                                            // loop then reads on until a header or the end of
                                                            // the file.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // This line has the array address and stuct data
                                                            tokenized = line.Split(':');
                                                            // A line without ':' gives a single token and is
                                                            // reported as a missing parameter, which ends the
                                                            // parse.
                                                            if (tokenized.Length < 2)
                                                            {
                                                                _validParse = MissingParameter(lineNum);
                                                                break;
                                                            }
                                                            if (tokenized[0] != "" && tokenized[1] != "")
                                                            {


                                                                try
                                                                {
                                                                    // RemoveSpace strips the spaces around the ':', so
                                                                    // "0 : 0101" yields "0" and "0101".
                                                                    tokenized[0] = RemoveSpace(ref tokenized[0]);
                                                                    tokenized[1] = RemoveSpace(ref tokenized[1]);
                                                                    Addr = (ushort)ConvertItem(tokenized[0]);
                                                                    // Convert the data in the configured radix
                                                                    Data = Convert.ToUInt16(tokenized[1], dataRadix);

                                                                    // After converting the address and data, write it to
                                                                    // the FIFO element in the FPGA
                                                                    if (_hto.FpgaCtrl != null)
                                                                    {
                                                                        // Only successful writes count toward DEPTH. A
                                                                        // failed write shows a message and clears
                                                                        // _validParse, which ends both MIF loops.
                                                                        if (wrtRslt = _hto.FpgaCtrl.WriteMifReconfigPort(Data))
                                                                        {
                                                                            mifLinesWrt++;
                                                                        }
                                                                        else
                                                                        {
                                                                            MessageBox.Show(_hto.RsrcMgr.GetString("WRN_FAIL_MIF_RECONFIG_WRT"), _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                            _validParse = false;
                                                                        }

                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    _validParse = InvalidParameter(tokenized[0], lineNum);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                _validParse = MissingParameter(lineNum);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // A header or the end of the file also ends the
                                                    // content block without END. In that case no padding
                                                    // or channel switch is done.
                                                    if (line.StartsWith("[") || cf.EndOfStream)
                                                    {
                                                        newSection = true;

                                                        break;
                                                    }
                                                }
                                                #endregion
                                            }
                                            #endregion
                                        }
                                        // The [MIF] section ends on a header or at the end of the
                                        // file. The END line itself only closes the content block.
                                        if (line.StartsWith("[") || cf.EndOfStream)
                                        {
                                            newSection = true;

                                            break;
                                        }

                                    }
                                }
                                #endregion

                            }
                        }
                    }
                    // Section handlers that stopped on a header set newSection, so that header is
                    // processed on the next pass instead of being skipped.
                    if (!newSection)
                    {
                        line = RemoveFormatChars(cf, ref lineNum);
                    }
                    else newSection = false;
                }
                // On an exception the reader is closed in the handler below.
                cf.Close();
                cf.Dispose();
            }
            catch (Exception e)
            {
                _validParse = false;
                if (cf != null) cf.Close();
                // ParseError shows the exception with the current line number and text; for
                // example, a pair mask that is not binary lands here.
                ParseError(e, lineNum, line);
            }
            // The result is false if any step failed, including a declined InvalidParameter
            // prompt. A true result with TestLoaded false means the file parsed but held no test.
            return _validParse;
        }
        /// <summary>
        /// Reads a block of name and mask lines into the PIN_DESCR array passed in, one entry per
        /// line in file order, until a header, the end of the file or a full array. Each line gives
        /// a name and a one-hot binary mask that becomes a 1-based pin number. Names keep their
        /// original case, because these lines are not uppercased. On return, line holds the line
        /// that ended the block, or null at the end of the file, and any error clears _validParse.
        /// </summary>
        private void ParseSignalNames(ref PIN_DESCR[] Signal, ref System.IO.StreamReader reader, ref string line, ref int linNum)
        {
            string[] tokenized;
            int index = 0;
            // The local copy holds the line number at entry and advances with every line read. It
            // is written back at the end, so the caller's counter ends up at the last line read.
            int lineNum = linNum;
            try
            {
                while ((line = RemoveFormatChars(reader, ref lineNum)) != null)
                {
                    if (line.StartsWith("["))
                        break;

                    if (line.Length > 1)
                        if (!line.StartsWith(";"))
                        {
                            tokenized = line.Split(';');
                            // When the line has no ';', Split(';') returns the whole line as one
                            // element, so it is re-split on spaces. Otherwise only the part before
                            // the comment is tokenized.
                            if (tokenized.Length == 1)
                                tokenized = line.Split(' ');
                            else tokenized = tokenized[0].Split(' ');
                            // A line needs both a name and a mask. A single word, or a line that
                            // starts with a separator, leaves an empty token and fails here.
                            if (tokenized.Length < 2 || (tokenized[0] == "" || tokenized[1] == ""))
                            {
                                ParserError(lineNum, "PARSE_ERR_PIN_DESCR");
                                _validParse = false;
                                break;
                            }
                            line = RemoveFormatChars(ref tokenized[0]);
                            Signal[index].Name = line;
                            // A mask that is not binary or has more than eight digits throws and
                            // is reported by the catch below.
                            byte cnv = Convert.ToByte(tokenized[1], 2);
                            // This turns a one-hot binary mask into a 1-based position. For
                            // example, "00000100" is 4, and shifting right by 2 gives 1, so cnv
                            // becomes 3. A mask with more than one bit set stops at its highest
                            // bit only when the lower bits shift out to exactly 1.
                            for (int k = 0; k < Signal.Length; k++)
                                if ((cnv >> k) == 1) { cnv = (byte)(k + 1); break; }
                            // A zero mask leaves cnv 0, and a set bit beyond the array length
                            // leaves cnv above Signal.Length; both are rejected here.
                            if (cnv == 0 || cnv > Signal.Length)
                            {
                                ParserError(lineNum, "PARSE_ERR_PIN_DESCR");
                                _validParse = false;
                                break;
                            }
                            // index only advances after a line is accepted, so entries are filled
                            // in file order from 0.
                            Signal[index++].number = cnv;
                            // Once the array is full, the next line is read so the caller gets the
                            // line that follows the block. Extra name lines beyond the array size
                            // are left for the caller to meet.
                            if (index >= Signal.Length)
                            {
                                line = RemoveFormatChars(reader, ref lineNum);
                                break;
                            }
                        }
                }
            }
            catch (Exception e)
            {
                _validParse = false;
                ParseError(e, lineNum, line);
            }
            // The caller's line counter is restored from the local copy; see the note at the copy
            // above.
            linNum = lineNum;
        }

        /// <summary>
        /// Writes a binary image file to the FPGA configuration memory, and returns false if any
        /// page write fails or the confirmed image swap fails. Full 256-byte pages are read in 256
        /// KiB chunks and sent as 128 big-endian words, each page followed by CompletePageWrite
        /// with a 1-based page number. A partial last page is sent from the finally block, padded
        /// with 0xFFFF words. For example, a 1000-byte file sends pages 1 to 3 from the main loop
        /// and page 4 from finally, holding 232 bytes and 12 padding words.
        /// </summary>
        public bool ParseRPD(string ConfigName)
        {
            // This flag is local, so ParseRPD leaves the state of ParseConfig untouched.
            bool validParse = true;
            ushort DataSet = 0x0;
            int configAddr = 0x0;
            int ssCnt, i;
            // The number of pages completed so far. It supplies the 1-based page number passed to
            // CompletePageWrite and the count shown in the final prompt.
            int iterationCount = 0;
            long fillLen = 0x0;
            long rpdlen = 0x0;
            long readLen = 0x0;
            long structOffset = 0x0;
            BinaryReader reader = null;
            // The 256 KiB buffer holds 1024 config pages per read. Reads are processed a whole
            // page at a time using readLen / 256.
            byte[] Data = new byte[CParser.SECTOR_BUFFER_LEN];
            // The buffer is pinned for the whole load and freed in finally.
            GCHandle gch = GCHandle.Alloc(Data, GCHandleType.Pinned);
            FileInfo rpdPath = new FileInfo(ConfigName);
            try
            {
                // Reading Length throws for a missing file, and the general catch below reports
                // that.
                rpdlen = rpdPath.Length;
                // The number of full 256-byte pages. For example, a 1000-byte file gives 3 full
                // pages and a 232-byte remainder.
                ssCnt = (int)(rpdlen / CParser.CONFIG_PAGE_LEN);

                if ((rpdlen % CParser.CONFIG_PAGE_LEN) != 0)
                {
                    // fillLen is the tail length, e.g. 232. The main loop stops at rpdlen -
                    // fillLen, the end of the full pages, and the tail is written in the finally
                    // block.
                    fillLen = (rpdlen % CParser.CONFIG_PAGE_LEN);
                }
                reader = new BinaryReader(rpdPath.OpenRead());
                reader.BaseStream.Position = configAddr;

                // A file shorter than 256 bytes has no full page, so this loop does not run and
                // the whole file goes out as one padded page in finally.
                while (configAddr < rpdPath.Length & validParse && structOffset < rpdlen - fillLen)
                {
                    // A read may return up to the whole buffer. configAddr tracks how far into the
                    // file the reads have reached.
                    readLen = reader.Read(Data, 0, Data.Length);
                    configAddr += (int)readLen;
                    i = 0;
                    // Only whole pages in this chunk are walked; for example, a 1000-byte read
                    // gives 3. Any remainder is left for the finally block.
                    for (int j = 0; j < readLen / CParser.CONFIG_PAGE_LEN & validParse && structOffset < rpdlen - fillLen; j++)
                    {
                        for (int k = 0; k < CParser.CONFIG_PAGE_LEN & validParse; )
                        {
                            // Words go out big-endian: the byte at i+k is the high byte and the
                            // one at i+k+1 the low byte.
                            DataSet = Data[i + k];
                            DataSet <<= 8;
                            DataSet |= Data[i + k + 1];
                            // When a word write fails, validParse goes false and both loops end. k
                            // is only advanced on success, so the same word is not retried.
                            if (validParse = _hto.FpgaCtrl.WriteConfigPageWord(DataSet))
                            {
                                k += 2;
                                structOffset += 2;
                                if (!(structOffset < rpdlen - fillLen)) break;
                            }
                        }

                        // A page is committed only after all 128 of its words were written.
                        if (validParse)
                            if (validParse = _hto.FpgaCtrl.CompletePageWrite(iterationCount + 1))
                            {
                                // i only advances after a completed page. Note that i is reset per
                                // buffer read while j indexes pages within it.
                                i += 256;
                                iterationCount++;
                                // Stopping at ssCnt keeps the loop from committing more full pages
                                // than the file holds. Any remainder is handled in finally.
                                if (iterationCount == ssCnt)
                                    break;
                            }
                    }
                }
            }
            catch (EndOfStreamException)
            {
            }
            catch (Exception e)
            {
                // Any other exception, such as a missing file, fails the load. The finally block
                // still runs but writes no tail page and shows no prompt, because validParse is
                // false.
                validParse = false;
                MessageBox.Show(string.Format("Exception: {0} in method {1}", e.Message, e.TargetSite), "CParser", MessageBoxButtons.OK);
            }
            finally
            {

                // This runs in finally, so the partial tail page is still written after an
                // EndOfStreamException. It writes only when the file length was not a multiple of
                // 256.
                if (fillLen > 0x0 & validParse)
                {
                    bool oc = false;
                    i = 0;
                    // The tail is read again from its own offset, so what the main loop left in
                    // the buffer does not matter here.
                    reader.BaseStream.Position = (rpdlen - fillLen);
                    readLen = reader.Read(Data, 0, (int)fillLen);
                    // Exactly 128 words are written, one full 256-byte page: i counts bytes.
                    // Positions past the bytes read are padded with 0xFFFF.
                    while (i < CParser.CONFIG_PAGE_LEN && validParse)
                    {
                        // fillLen now counts the tail bytes not yet sent: each word uses two, and
                        // when one byte is left oc is set for a final half word. For example, a
                        // 233-byte tail sends 116 full words, then one word with its last byte
                        // high and a zero low byte, then 11 words of 0xFFFF.
                        if (fillLen > 0x0)
                            if (fillLen >= 2)
                                fillLen -= 2;
                            else
                            {
                                fillLen = 0x0;
                                oc = true;
                            }
                        if (i < readLen || oc)
                        {
                            DataSet = Data[i];
                            DataSet <<= 8;
                            // oc marks a single leftover byte. That word is sent with its low byte
                            // zero instead of reading past the data.
                            if (!oc) DataSet |= Data[i + 1]; else oc = false;
                        }
                        else
                            DataSet = 0xffff;
                        i += 2;

                        if (!(validParse = _hto.FpgaCtrl.WriteConfigPageWord(DataSet)))
                            break;
                    }
                    // The tail page takes the next page number; for example, it is page 4 after
                    // three full pages.
                    if (validParse)
                        validParse = _hto.FpgaCtrl.CompletePageWrite(++iterationCount);
                }

                // The buffer handle is released on every path, including when an exception is
                // thrown.
                if (gch.IsAllocated)
                    gch.Free();
                if (reader != null)
                    reader.Close();
                // The prompt shows the number of pages written. Cancel leaves the image unswapped
                // but still returns true.
                if (validParse)
                    if (MessageBox.Show(string.Format(_hto.ResMgr.GetString("WRN_COMPLETE_SEQ"), iterationCount), _hto.ResMgr.GetString("LOAD_CONFIG"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // The hardware image swap happens only if every page write succeeded and
                        // the operator confirms with OK.
                        validParse = _hto.FpgaCtrl.SwapImageUpdate();
                    }
            }
            return validParse;
        }

        #endregion
        #region Private Region
        /*
         * Reads the next line that is not blank or a comment and collapses
         * tabs, commas and repeated spaces into single ' ' separators
         */
        private string RemoveFormatChars(System.IO.StreamReader stream, ref int linNum)
        {
            string line = null;
            int lineNum = linNum;
            try
            {
                bool st;
                do
                {
                    // ReadLine returns null past the end, and EndOfStream is then true as well, so
                    // null is returned through the break below. lineNum counts every physical
                    // line, blanks and comments included, so reported numbers match the file.
                    line = stream.ReadLine();
                    lineNum++;
                    // EndOfStream is true right after the final line is read, so that line is
                    // handed back uncollapsed. Callers that test cf.EndOfStream therefore see true
                    // while still holding the last real line.
                    if (stream.EndOfStream) break;
                    line = RemoveFormatChars(ref line);
                    // A line that is blank, a lone space or a ';' comment after collapsing is
                    // skipped, so callers only ever see content lines. The end-of-stream check
                    // above runs before this, so the last line of the file is returned raw even
                    // when it is blank or a comment.
                    st = (line.StartsWith(";") || line.StartsWith(" ;") || line == " " || line == "");
                } while (st);

            }
            catch (Exception e)
            {
                // A read failure clears the shared _validParse and returns whatever line was last
                // read.
                _validParse = false;
                ParseError(e, lineNum, line);
            }
            linNum = lineNum;
            return (line);
        }
        /// <summary>
        /// Collapses one line into single-space-separated fields without reading from the file, and
        /// leaves the ref argument unchanged. A line with one field is returned as is, such as
        /// "[GLOBAL]". A null line is reported through SystemError and gives null.
        /// </summary>
        private string RemoveFormatChars(ref string item)
        {
            string whole_line = null;
            try
            {
                // The separator is chosen by priority: tabs first, then commas, then spaces. A
                // line mixing tabs and spaces is split only on tabs, so spaces inside each field
                // survive into the result.
                string[] tokenized = item.Contains("\t") ? item.Split('\t') : (item.Contains(",") ? item.Split(',') : item.Split(' '));
                if (tokenized.Length > 1)
                {
                    // The output always ends in a trailing space when there were two or more
                    // fields. For example, "A\tB" becomes "A B ", and Split(' ') on that yields a
                    // final empty token; several loops subtract it with "Length - 2" or "Length -
                    // 1".
                    whole_line = (tokenized[0] + " ");
                    // Empty fields after the first are dropped, so "A,,B" gives "A B ". An empty
                    // first field is kept as a leading space, so " X" gives " X ".
                    for (int i = 1; i < tokenized.Length; i++)
                    { if (tokenized[i] != "") whole_line += (tokenized[i] + " "); }
                }
                else
                    whole_line = tokenized[0];
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return whole_line;

        }
        /// <summary>
        /// Removes the spaces from one field. It is used on the two halves of a MIF content line,
        /// and a field with no spaces is returned unchanged.
        /// </summary>
        private string RemoveSpace(ref string item)
        {
            string whole_line = null;
            // Split(' ') never yields a token equal to " ", so the test below never drops
            // anything. Joining all tokens back together is what removes the spaces, e.g. " 1A "
            // becomes "1A".
            string[] tokenized = item.Split(' ');
            if (tokenized.Length > 1)
            {
                for (int i = 0; i < tokenized.Length; i++)
                {
                    if (tokenized[i] != " ")
                        whole_line += tokenized[i];
                }
            }
            else
                whole_line = tokenized[0];
            return whole_line;

        }

        /// <summary>
        /// For example, "0X1F" converts to 31 and "300" to 300.
        /// </summary>
        private uint ConvertItem(string item)
        {

            // Accepts only "0X"-prefixed hex or plain decimal, and only values that fit in 16
            // bits; anything larger throws OverflowException even though the return type is uint.
            // Callers rely on ToUpper having run first, so a lowercase "0x" prefix would be read
            // as decimal and fail.
            return (item.StartsWith("0X")) ? Convert.ToUInt16(item, 16) : Convert.ToUInt16(item, 10);
        }
        /// <summary>
        /// Shows an exception from the string helpers. It does not change _validParse, so callers
        /// carry on with the null or partial result.
        /// </summary>
        private void SystemError(System.Exception e)
        {
            MessageBox.Show(string.Format("Exception: {0} in method {1}", e.Message, e.TargetSite), "Parser", MessageBoxButtons.OK);
        }

        private void ParserError(int linNum, string rsrcIndex)
        {
            string msg = _hto.RsrcMgr.GetString(rsrcIndex);
            msg += string.Format(": at line {0}", linNum);
            MessageBox.Show(msg, _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the offending token and line, and asks whether to continue. Callers assign the
        /// result to _validParse.
        /// </summary>
        private bool InvalidParameter(string item, int lineNum)
        {
            string msg = _hto.RsrcMgr.GetString("PARAM_INVALID");
            msg += string.Format(": {0} at line {1}. Continue", item, lineNum);
            // Any answer other than OK returns false and aborts the parse. OK returns true, so
            // parsing continues with the bad value skipped.
            if (MessageBox.Show(msg, _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) != DialogResult.OK)
                return false;
            else return true;
        }

        /// <summary>
        /// Shows a missing-parameter message for the given line.
        /// </summary>
        private bool MissingParameter(int lineNum)
        {
            string msg = _hto.RsrcMgr.GetString("PARAM_MISSING");
            msg += string.Format(": at line {0}", lineNum);
            MessageBox.Show(msg, _hto.RsrcMgr.GetString("PARSE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // This always returns false, so every caller that assigns its result stops the parse.
            return false;
        }
        

        /// <summary>
        /// Normalises a key line in place and returns its space-separated tokens. line is replaced
        /// by the uppercased, collapsed text before any ';', and callers test keywords against
        /// that. On failure SystemError is shown and null is returned.
        /// </summary>
        private string[] ParseParamItem(ref string line)
        {
            string[] tokenized=null;
            try
            {
                // Uppercasing here is what lets keyword tests like "LOGFILE" and the "0X" check in
                // ConvertItem match input of either case.
                line = line.ToUpper();
                if (line.Contains(";"))
                {
                    tokenized = line.Split(';');
                    // Only the text before the first ';' is kept, so trailing comments are dropped
                    // before tokenizing.
                    line = RemoveFormatChars(ref tokenized[0]);
                }
                else
                    line = RemoveFormatChars(ref line);
                // Token 0 is the keyword and token 1 the value. Because of the trailing space the
                // array usually ends with an empty token.
                tokenized = line.Split(' ');
            }
            catch (Exception e)
            {
                SystemError(e);
            }
            return tokenized;
        }
        /// <summary>
        /// Shows an exception from the parse with its method, the line number reached and the raw
        /// line text. Each caller clears its own result flag before calling it.
        /// </summary>
        private void ParseError(Exception e, int lineNum, string line)
        {
            MessageBox.Show(string.Format("Parse Error: {0} in method {1}\r\nLine number {2}: ", e.Message, e.TargetSite, lineNum) + line, "HTO", MessageBoxButtons.OK);
        }
        #endregion

    }
}
