// Stand-in for the HSIT tester device and its FireWire SDK. This is NOT the real QPSdk: it is a
// plain simulation written from the callers in HTO so the program runs without hardware.
using System;
using System.Collections.Generic;
using System.Threading;

namespace QPSdkNLib
{
    /// <summary>
    /// One simulated HSIT tester: 64 blocks x 8 registers of 16 bits, the ROMs behind the register
    /// handshakes, and the DC/HS/LS test engines. Every member is called with HsitBus.Sync held.
    /// </summary>
    internal sealed class HsitTester
    {
        // Packet types reported to the callback (only 0x06 means something to the program).
        internal const int READ_RESPONSE = 0x05;
        internal const int WRITE_RESPONSE = 0x06;
        internal const int UNSOLICITED = 0x07;

        private const int UNSOLICITED_TL = 63;
        private const ushort STATE_COMPLETE = 2 << 13;
        private const ushort STATE_RUNNING = 4 << 13;
        private const ushort ADC_HIGH = 900;
        private const ushort ADC_LOW = 8;
        private const ushort LANE_ERRORS = 37;
        private const ushort NO_LOCK_ERRORS = 0x1FFF;
        private const int DC_DELAY_MS = 2;
        private const int SPEED_DELAY_MS = 30;
        private const int KICK_DELAY_MS = 50;
        private const int CONTINUOUS_PERIOD_MS = 500;

        // Cable PROM select values (SCL << 8 | SDA) the simulated cable EEPROMs are wired to.
        internal const ushort LEFT_CABLE_SELECT = 0x0100;
        internal const ushort RIGHT_CABLE_SELECT = 0x0302;

        // Config port (block 19 reg 0) status and command bits.
        private const ushort ROM_BUSY = 0x0200;
        private const ushort REMOTE_CFG_COMPLETE = 0x0400;
        private const ushort PAGE_WRITE_COMPLETE = 0x0800;
        private const ushort RESET_CONFIG = 0x1000;
        private const ushort REMOTE_CFG_UPDATE = 0x2000;
        private const ushort PAGE_WRT_RESET = 0x4000;
        private const ushort PAGE_WRITE = 0x8000;

        internal readonly int Adapter;
        internal readonly ushort Label;
        internal readonly ushort PhysId;
        internal readonly byte[] Guid = new byte[8];
        internal QPVpLib.QPSdk.fVpPktNotifyCallBack Callback;
        internal bool Opened;

        // Wiring faults: one bit per DC line or HS/LS lane.
        internal byte DcOpen;
        internal readonly byte[] DcShort = new byte[8];
        internal byte HsErrors, HsNoLock, LsErrors, LsNoLock;

        private readonly ushort[] _regs = new ushort[64 * 8];
        private readonly ushort[] _trom = new ushort[128];
        private readonly ushort[] _csrom = new ushort[32768];
        private readonly ushort[][] _cable = { new ushort[16384], new ushort[16384] };
        private readonly ushort[] _wipers = new ushort[4];
        private readonly ushort[] _tromWrite = new ushort[4];
        private readonly ushort[] _csWrite = new ushort[64];
        private int _tromWriteCount, _tromReadBase, _tromReadCount;
        private int _csWriteCount, _csReadBase, _csReadCount;
        private int _cableSide = -1, _cableReadBase, _cableReadCount;
        private int _pageWords, _flashPages;
        private readonly ushort[] _page = new ushort[128];
        /// <summary>The FPGA configuration flash: the words of each committed page, in order.</summary>
        internal readonly List<ushort> Flash = new List<ushort>();
        private int _tl;
        private int _speedRuns;
        private Timer _continuous;

        internal HsitTester(int adapter)
        {
            Adapter = adapter;
            Label = (ushort)(0x101 + adapter);
            PhysId = (ushort)((adapter + 1) & 0x3F);
            byte[] guid = { 0x00, 0x1A, 0x2B, 0x48, 0x53, 0x49, 0x54, (byte)(adapter + 1) };
            Array.Copy(guid, Guid, 8);
            Seed();
        }

        #region Seed
        private void Seed()
        {
            SetReg(0, 0, (ushort)(0x0100 | PhysId));
            SetReg(0, 8, 0x0001);                 // HSIT major 1
            SetReg(0, 0xA, 0x0402);               // minor 4, revision 2
            SetReg(1, 4, (ushort)typeof(QPVpLib.QPSdk).Assembly.GetName().Version.Minor);
            SetReg(7, 6, 300);                    // HS continuity time default
            SetReg(0xC, 6, 0x000F);               // transceiver PLLs locked
            SetReg(0x13, 0, REMOTE_CFG_COMPLETE); // application image running

            // Test ROM: identity, version, wiper calibration and GUID pages; the rest erased.
            for (int i = 0; i < _trom.Length; i++)
                _trom[i] = 0xFFFF;
            SetTromPage(0x00, 3, 10000, (ushort)(120 + Adapter), 0x0808);
            SetTromPage(0x08, 8, 0x0002, 0, 0);
            for (int ch = 0; ch < 8; ch++)
                SetTromPage(0x10 + ch * 8, (84 << 8) | 224, (189 << 8) | 154, (119 << 8) | 84, 5);
            SetTromPage(0xF8, 0, 0, Guid[5], (Guid[6] << 8) | Guid[7]);

            // Connector saver page 0: version 1 type 3, max 5000 inserts, 10 used, name "HDMI-A".
            for (int i = 64; i < _csrom.Length; i++)
                _csrom[i] = 0xFFFF;
            _csrom[0] = 0x1003;
            _csrom[1] = 5000;
            _csrom[2] = 10;
            PutText(_csrom, 3, "HDMI-A");

            // Cable EEPROMs: a text header, a counting pattern, then erased.
            for (int side = 0; side < 2; side++)
            {
                ushort[] rom = _cable[side];
                for (int i = 0; i < rom.Length; i++)
                    rom[i] = i < 256 ? (ushort)((side + 1) << 12 | i) : (ushort)0xFFFF;
                PutText(rom, 0, side == 0 ? "LEFT CABLE EEPROM" : "RIGHT CABLE EEPROM");
            }

            // Wipers at the 500 mV default position for every channel.
            for (int i = 0; i < 4; i++)
            {
                _wipers[i] = (84 << 8) | 84;
                SetReg(0xF, 2 + 2 * i, _wipers[i]);
            }
        }

        private void SetTromPage(int byteAddr, int w0, int w1, int w2, int w3)
        {
            int w = byteAddr / 2;
            _trom[w] = (ushort)w0;
            _trom[w + 1] = (ushort)w1;
            _trom[w + 2] = (ushort)w2;
            _trom[w + 3] = (ushort)w3;
        }

        /// <summary>ASCII, two characters per word with the high byte first, ending in a 0 word.</summary>
        private static void PutText(ushort[] rom, int word, string text)
        {
            for (int i = 0; i < text.Length; i += 2)
            {
                int lo = i + 1 < text.Length ? text[i + 1] : 0;
                rom[word++] = (ushort)(text[i] << 8 | lo);
            }
            rom[word] = 0;
        }
        #endregion

        #region Register access
        private ushort GetReg(int blk, int reg)
        {
            return _regs[blk * 8 + reg / 2];
        }

        private void SetReg(int blk, int reg, ushort value)
        {
            _regs[blk * 8 + reg / 2] = value;
        }

        /// <summary>
        /// Reads or writes one register, fills the response quadlets into pkt[0..1] and posts the
        /// response to the packet callback. Returns the register value for a read.
        /// </summary>
        internal uint Transfer(byte blk, byte reg, bool write, ushort value, uint[] pkt)
        {
            ushort data = value;
            if (write)
                Write(blk, reg, value);
            else
                data = Read(blk, reg);

            int q0, q1;
            MakeQuadlets(false, blk, reg, 0, data, out q0, out q1);
            if (pkt != null && pkt.Length >= 2)
            {
                pkt[0] = (uint)q0;
                pkt[1] = (uint)q1;
            }
            HsitBus.Post(this, write ? WRITE_RESPONSE : READ_RESPONSE, blk, reg, q0, q1, 0);
            return write ? 0u : data;
        }

        private ushort Read(int blk, int reg)
        {
            switch ((blk << 8) | reg)
            {
                case 0x0804:    // test ROM read FIFO: the 4 words of the page in turn
                    return _trom[(_tromReadBase + (_tromReadCount++ & 3)) & 0x7F];
                case 0x080C:    // connector-saver ROM read FIFO (FrmCROM: 0x06 + 6)
                    return _csrom[(_csReadBase + _csReadCount++) & 0x7FFF];
                case 0x140A:    // cable PROM read FIFO
                    if (_cableSide < 0)
                        return 0xFFFF;
                    return _cable[_cableSide][(_cableReadBase + _cableReadCount++) & 0x3FFF];
                default:
                    return GetReg(blk, reg);
            }
        }

        private void Write(int blk, int reg, ushort v)
        {
            switch ((blk << 8) | reg)
            {
                case 0x0302:    // DC start: drive mask
                    SetReg(blk, reg, v);
                    if ((v & 0xFF) != 0)
                        RunDc(v & 0xFF);
                    break;
                case 0x0604:    // HS start: lane mask
                case 0x0A04:    // LS start: lane mask in the low byte
                    SetReg(blk, reg, v);
                    if ((v & 0xFF) != 0)
                        RunSpeed(blk == 6, v & 0xFF);
                    break;
                case 0x0800:
                    TromCommand(v);
                    break;
                case 0x0802:
                    SetReg(blk, reg, v);
                    _tromWrite[_tromWriteCount++ & 3] = v;
                    break;
                case 0x0806:
                    CsromCommand(v);
                    break;
                case 0x0808:    // connector-saver byte address; restarts the write FIFO
                    SetReg(blk, reg, v);
                    _csWriteCount = 0;
                    break;
                case 0x080A:
                    SetReg(blk, reg, v);
                    if (_csWriteCount < _csWrite.Length)
                        _csWrite[_csWriteCount++] = v;
                    break;
                case 0x0E00:    // transceiver op status: write 1 to clear
                    SetReg(blk, reg, (ushort)(GetReg(blk, reg) & ~v));
                    break;
                case 0x0E02:
                    XcvrCommand(v);
                    break;
                case 0x0F00:
                    WiperCommand(v);
                    break;
                case 0x1300:
                    ConfigPortCommand(v);
                    break;
                case 0x1302:    // FPGA page data FIFO; the next word clears page-write-complete
                    SetReg(blk, reg, v);
                    if (_pageWords < 128)
                        _page[_pageWords++] = v;
                    SetReg(0x13, 0, (ushort)(GetReg(0x13, 0) & ~PAGE_WRITE_COMPLETE));
                    break;
                case 0x1402:
                    CablePromCommand(v);
                    break;
                default:
                    SetReg(blk, reg, v);
                    break;
            }
        }
        #endregion

        #region Handshakes
        /// <summary>Block 8 reg 0: bit0 read, bit1 write, byte address in bits 15..8.</summary>
        private void TromCommand(ushort v)
        {
            int word = (v >> 8) / 2;
            ushort status = (ushort)(v & ~0x000C);
            if ((v & 0x0001) != 0)
            {
                _tromReadBase = word;
                _tromReadCount = 0;
                status |= 0x0004;
            }
            if ((v & 0x0002) != 0)
            {
                int count = Math.Min(_tromWriteCount, 4);
                for (int i = 0; i < count; i++)
                    _trom[(word + i) & 0x7F] = _tromWrite[i];
                status |= 0x0008;
            }
            _tromWriteCount = 0;
            SetReg(8, 0, status);
        }

        /// <summary>Block 8 reg 6: bit0 read 64 words, bit1 write the FIFO, at the byte address in reg 8.</summary>
        private void CsromCommand(ushort v)
        {
            int word = GetReg(8, 8) / 2;
            ushort status = (ushort)(v & ~0x000C);
            if ((v & 0x0001) != 0)
            {
                _csReadBase = word;
                _csReadCount = 0;
                status |= 0x0004;
            }
            if ((v & 0x0002) != 0)
            {
                for (int i = 0; i < _csWriteCount; i++)
                    _csrom[(word + i) & 0x7FFF] = _csWrite[i];
                _csWriteCount = 0;
                status |= 0x0008;
            }
            SetReg(8, 6, status);
        }

        /// <summary>
        /// Block 20 reg 2: bit0 reads from byte address reg 6 of the EEPROM chosen by the select
        /// in reg 0. The PROMs are read only, and an unknown select leaves the done bit clear.
        /// </summary>
        private void CablePromCommand(ushort v)
        {
            ushort status = (ushort)(v & ~0x000C);
            if ((v & 0x0001) != 0)
            {
                ushort select = GetReg(0x14, 0);
                _cableSide = select == LEFT_CABLE_SELECT ? 0 : select == RIGHT_CABLE_SELECT ? 1 : -1;
                _cableReadBase = GetReg(0x14, 6) / 2;
                _cableReadCount = 0;
                if (_cableSide >= 0)
                    status |= 0x0004;
            }
            SetReg(0x14, 2, status);
        }

        /// <summary>Block 15 reg 0: 0x12 commits the wiper registers, 0x01 reads them back.</summary>
        private void WiperCommand(ushort v)
        {
            ushort status = (ushort)(v & ~0x000C);
            if ((v & 0x0002) != 0)
            {
                for (int i = 0; i < 4; i++)
                    _wipers[i] = GetReg(0xF, 2 + 2 * i);
                status |= 0x0008;
            }
            if ((v & 0x0001) != 0)
            {
                for (int i = 0; i < 4; i++)
                    SetReg(0xF, 2 + 2 * i, _wipers[i]);
                status |= 0x0004;
            }
            SetReg(0xF, 0, status);
        }

        /// <summary>
        /// Block 14 reg 2: bit1 write cycle (sets write done and MDne), bit0 read cycle (sets read
        /// done). The request bits are not latched.
        /// </summary>
        private void XcvrCommand(ushort v)
        {
            SetReg(0xE, 2, (ushort)(v & ~0x0003));
            if ((v & 0x0003) == 0)
                return;
            ushort status = (ushort)(GetReg(0xE, 0) & ~0x0019);
            if ((v & 0x0002) != 0)
            {
                status |= 0x0011;
                SetReg(0xC, 0, GetReg(0xE, 4));
                SetReg(0xC, 2, GetReg(0xE, 6));
                SetReg(0xC, 4, GetReg(0xE, 8));
            }
            if ((v & 0x0001) != 0)
                status |= 0x0008;
            SetReg(0xE, 0, status);
        }

        /// <summary>
        /// Block 19 reg 0: the low byte is latched (LS PRBS control), the status bits 11..8 belong
        /// to the device, and the command bits 15..12 act at once and are not latched.
        /// </summary>
        private void ConfigPortCommand(ushort v)
        {
            ushort status = (ushort)(GetReg(0x13, 0) & 0x0F00);
            if ((v & RESET_CONFIG) != 0)
            {
                _flashPages = 0;
                _pageWords = 0;
                Flash.Clear();
                status &= unchecked((ushort)~(ROM_BUSY | PAGE_WRITE_COMPLETE));
            }
            if ((v & PAGE_WRT_RESET) != 0)
            {
                _pageWords = 0;
                status &= unchecked((ushort)~PAGE_WRITE_COMPLETE);
            }
            if ((v & PAGE_WRITE) != 0)
            {
                _flashPages++;
                Flash.AddRange(new ArraySegment<ushort>(_page, 0, _pageWords));
                _pageWords = 0;
                status |= PAGE_WRITE_COMPLETE;
            }
            if ((v & REMOTE_CFG_UPDATE) != 0)
                status |= REMOTE_CFG_COMPLETE;
            SetReg(0x13, 0, (ushort)(status | (v & 0x00FF)));
        }
        #endregion

        #region Test engines
        /// <summary>
        /// Drives the lines in mask m and reports the 8 ADC channels, ch0..ch7, with state 4
        /// (running), and ch7 last with state 2 (complete). Wiring is identity, plus the shorts,
        /// minus the open lines.
        /// </summary>
        private void RunDc(int m)
        {
            int high = m;
            for (int k = 0; k < 8; k++)
            {
                if ((m & (1 << k)) != 0)
                    high |= DcShort[k];
            }
            high &= ~DcOpen;

            for (int k = 0; k < 8; k++)
            {
                int blk = k < 3 ? 3 : k < 7 ? 4 : 5;
                int reg = k < 3 ? 4 + 4 * k : k < 7 ? 4 * (k - 3) : 0;
                ushort value = (ushort)((k == 7 ? STATE_COMPLETE : STATE_RUNNING) | (((high >> k) & 1) != 0 ? ADC_HIGH : ADC_LOW));
                SetReg(blk, reg, value);
                Unsolicited(blk, reg, 0, value, DC_DELAY_MS);
            }
            Unsolicited(3, 0, 0, GetReg(3, 0), DC_DELAY_MS + KICK_DELAY_MS);
        }

        /// <summary>
        /// Runs an HS (blocks 6/7/0x0C) or LS (blocks 0x0A/0x0B) test on lane mask m. A duration of
        /// 0 in bits 14..0 is a line test, which reports the header lock only. Otherwise the lock is
        /// followed by one status per lane: state 2 (complete) and the lane's error count. With
        /// the continuous bit 15 set, the lanes report state 4 (running) instead, again every
        /// CONTINUOUS_PERIOD_MS with the errors of faulty lanes growing, until the program clears
        /// that bit or the start mask, or starts another run.
        /// </summary>
        private void RunSpeed(bool hs, int m)
        {
            ushort duration = GetReg(hs ? 6 : 0xA, 0);
            bool lineTest = (duration & 0x7FFF) == 0;
            int noLock = hs ? HsNoLock : LsNoLock;
            int lockMask = m & ~noLock;
            ushort lockData = (ushort)(lockMask << 8 | lockMask);
            int lockBlk = hs ? 0xC : 0xB;
            int lockReg = hs ? 8 : 0xA;

            SetReg(lockBlk, lockReg, lockData);
            Unsolicited(lockBlk, lockReg, 0, lockData, SPEED_DELAY_MS);
            if (!lineTest)
                ReportLanes(hs, m, (duration & 0x8000) != 0, ++_speedRuns, 1);
            Unsolicited(3, 0, 0, GetReg(3, 0), SPEED_DELAY_MS + KICK_DELAY_MS);
        }

        /// <summary>
        /// One status per lane in mask m, with the errors a faulty lane has counted after this many
        /// rounds. A continuous run schedules its next round while it is still the tester's run.
        /// </summary>
        private void ReportLanes(bool hs, int m, bool continuous, int run, int rounds)
        {
            int noLock = hs ? HsNoLock : LsNoLock;
            int errors = hs ? HsErrors : LsErrors;
            for (int i = 0; i < 8; i++)
            {
                if ((m & (1 << i)) == 0)
                    continue;
                ushort count = (noLock & (1 << i)) != 0 ? NO_LOCK_ERRORS
                    : (errors & (1 << i)) != 0 ? (ushort)Math.Min(NO_LOCK_ERRORS, rounds * LANE_ERRORS) : (ushort)0;
                int blk = i < 5 ? (hs ? 6 : 0xA) : (hs ? 7 : 0xB);
                int reg = i < 5 ? 6 + 2 * i : 2 * (i - 5);
                ushort value = (ushort)((continuous ? STATE_RUNNING : STATE_COMPLETE) | count);
                SetReg(blk, reg, value);
                Unsolicited(blk, reg, 0, value, SPEED_DELAY_MS);
            }
            if (continuous)
            {
                if (_continuous != null)
                    _continuous.Dispose();
                _continuous = new Timer(delegate
                {
                    lock (HsitBus.Sync)
                    {
                        int blk = hs ? 6 : 0xA;
                        if (run == _speedRuns && (GetReg(blk, 0) & 0x8000) != 0 && (GetReg(blk, 4) & 0xFF) != 0
                            && HsitBus.Find(Adapter) == this)
                            ReportLanes(hs, m, true, run, rounds + 1);
                    }
                }, null, CONTINUOUS_PERIOD_MS, Timeout.Infinite);
            }
        }

        /// <summary>The Ready button: sets block 3 reg 0 bit 1 and reports it (bits 24 and 25 set).</summary>
        internal void PressReady()
        {
            ushort value = (ushort)(GetReg(3, 0) | 0x0002);
            SetReg(3, 0, value);
            Unsolicited(3, 0, 0x03000000u, value, 0);
        }

        private void Unsolicited(int blk, int reg, uint flags, ushort data, int delayMs)
        {
            int q0, q1;
            MakeQuadlets(true, blk, reg, flags, data, out q0, out q1);
            HsitBus.Post(this, UNSOLICITED, (byte)blk, (byte)reg, q0, q1, delayMs);
        }
        #endregion

        #region Packets
        /// <summary>
        /// quad0: bits 31..30 = 11, 29..16 VP label, 15..10 transaction label (63 = unsolicited),
        /// 9..4 block, 3..1 register / 2. quad1: bits 31..24 flags, 23..8 data, 7..0 CRC-8.
        /// </summary>
        private void MakeQuadlets(bool unsolicited, int blk, int reg, uint flags, ushort data, out int q0, out int q1)
        {
            int tl = UNSOLICITED_TL;
            if (!unsolicited)
            {
                tl = _tl;
                _tl = (_tl + 1) % UNSOLICITED_TL;
            }
            uint quad0 = 0xC0000000u | (uint)(Label & 0x3FFF) << 16 | (uint)tl << 10
                | (uint)(blk & 0x3F) << 4 | (uint)((reg >> 1) & 7) << 1;
            uint quad1 = (flags & 0xFF000000u) | (uint)data << 8;
            quad1 |= Crc8(quad0, quad1);
            q0 = unchecked((int)quad0);
            q1 = unchecked((int)quad1);
        }

        private static uint Crc8(uint quad0, uint quad1)
        {
            int crc = 0;
            for (int i = 0; i < 7; i++)
            {
                uint b = i < 4 ? quad0 >> (24 - 8 * i) : quad1 >> (24 - 8 * (i - 4));
                crc ^= (int)(b & 0xFF);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80) != 0 ? ((crc << 1) ^ 0x07) & 0xFF : (crc << 1) & 0xFF;
            }
            return (uint)crc;
        }
        #endregion
    }
}
