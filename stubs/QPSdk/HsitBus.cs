// Stand-in for the HSIT tester device and its FireWire SDK. This is NOT the real QPSdk: it is a
// plain simulation written from the callers in HTO so the program runs without hardware.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace QPSdkNLib
{
    /// <summary>
    /// The simulated FireWire bus: one HSIT tester per adapter, built from the settings in the
    /// environment, and the background thread that delivers packets to the SDK callbacks.
    /// </summary>
    public static class HsitBus
    {
        /// <summary>Number of simulated testers (one per adapter). Default 2; 0 = no adapter.</summary>
        public const string TESTERS_VARIABLE = "HSIT_TESTERS";
        /// <summary>Wiring faults, e.g. "0:dcopen=2;1:dcshort=1-3;0:hserr=0;1:lsnolock=1".</summary>
        public const string FAULTS_VARIABLE = "HSIT_FAULTS";

        private const int DEFAULT_TESTERS = 2;
        private const int MAX_TESTERS = 62;
        private const int MAX_PENDING_RESPONSES = 4096;

        /// <summary>The device lock. Callbacks are never invoked while it is held.</summary>
        internal static readonly object Sync = new object();

        private sealed class Pending
        {
            public long Due;
            public int Generation;
            public QPVpLib.QPSdk.fVpPktNotifyCallBack Callback;
            public int Adapter, Type, Quad0, Quad1;
            public ushort Label;
            public byte Block, Reg;
        }

        private static readonly Stopwatch _clock = Stopwatch.StartNew();
        private static readonly List<Pending> _queue = new List<Pending>();
        private static List<HsitTester> _testers;
        private static int _generation;
        private static int _threadGeneration = -1;

        /// <summary>
        /// Presses the Ready button of the tester on this adapter: sets block 3 reg 0 bit 1 and
        /// sends the unsolicited ready packet. False when there is no tester on that adapter.
        /// </summary>
        public static bool PressReady(int adapterIndex)
        {
            lock (Sync)
            {
                HsitTester tester = Find(adapterIndex);
                if (tester == null)
                    return false;
                tester.PressReady();
                return true;
            }
        }

        /// <summary>The FPGA configuration flash of the tester on this adapter, or null.</summary>
        public static ushort[] FlashImage(int adapterIndex)
        {
            lock (Sync)
            {
                HsitTester tester = Find(adapterIndex);
                return tester == null ? null : tester.Flash.ToArray();
            }
        }

        /// <summary>
        /// Reads the settings and builds a new set of testers. Pending packets of the old set are
        /// dropped and its connections closed. Returns the number of testers.
        /// </summary>
        internal static int Build()
        {
            int count = DEFAULT_TESTERS;
            string text = Environment.GetEnvironmentVariable(TESTERS_VARIABLE);
            int parsed;
            if (!string.IsNullOrEmpty(text) && int.TryParse(text.Trim(), out parsed))
                count = Math.Max(0, Math.Min(MAX_TESTERS, parsed));

            List<HsitTester> testers = new List<HsitTester>();
            for (int i = 0; i < count; i++)
                testers.Add(new HsitTester(i));
            ApplyFaults(Environment.GetEnvironmentVariable(FAULTS_VARIABLE), testers);

            lock (Sync)
            {
                _testers = testers;
                _generation++;
                _queue.Clear();
                Monitor.PulseAll(Sync);
            }
            return count;
        }

        /// <summary>The tester on this adapter, or null. Builds the testers on first use.</summary>
        internal static HsitTester Find(int adapterIndex)
        {
            if (_testers == null)
                Build();
            List<HsitTester> testers = _testers;
            return adapterIndex >= 0 && adapterIndex < testers.Count ? testers[adapterIndex] : null;
        }

        /// <summary>
        /// Entries separated by ';', each "tester:fault=line" (dcshort takes "line-line"). Faults:
        /// dcopen, dcshort, hserr, hsnolock, lserr, lsnolock. Lines and lanes are bit numbers 0..7.
        /// Entries that do not parse are ignored.
        /// </summary>
        private static void ApplyFaults(string text, List<HsitTester> testers)
        {
            if (string.IsNullOrEmpty(text))
                return;
            foreach (string raw in text.Split(';'))
            {
                string entry = raw.Trim().ToLowerInvariant();
                int colon = entry.IndexOf(':');
                int equal = entry.IndexOf('=');
                int index, a, b = -1;
                if (entry.Length == 0)
                    continue;
                if (colon < 1 || equal < colon || !int.TryParse(entry.Substring(0, colon).Trim(), out index)
                    || index < 0 || index >= testers.Count)
                {
                    Trace.WriteLine("HSIT_FAULTS: ignored '" + raw + "'");
                    continue;
                }
                string kind = entry.Substring(colon + 1, equal - colon - 1).Trim();
                string[] lines = entry.Substring(equal + 1).Split('-');
                if (!int.TryParse(lines[0].Trim(), out a) || a < 0 || a > 7
                    || (lines.Length > 1 && (!int.TryParse(lines[1].Trim(), out b) || b < 0 || b > 7))
                    || lines.Length > 2 || (kind == "dcshort") != (lines.Length == 2))
                {
                    Trace.WriteLine("HSIT_FAULTS: ignored '" + raw + "'");
                    continue;
                }

                HsitTester t = testers[index];
                byte bit = (byte)(1 << a);
                switch (kind)
                {
                    case "dcopen": t.DcOpen |= bit; break;
                    case "dcshort":
                        t.DcShort[a] |= (byte)(1 << b);
                        t.DcShort[b] |= bit;
                        break;
                    case "hserr": t.HsErrors |= bit; break;
                    case "hsnolock": t.HsNoLock |= bit; break;
                    case "lserr": t.LsErrors |= bit; break;
                    case "lsnolock": t.LsNoLock |= bit; break;
                    default: Trace.WriteLine("HSIT_FAULTS: ignored '" + raw + "'"); break;
                }
            }
        }

        /// <summary>
        /// Queues a packet for the tester's callback, due after delayMs. Packets go out in due-time
        /// order, and in the order posted when due together. Called with Sync held.
        /// </summary>
        internal static void Post(HsitTester tester, int type, byte block, byte reg, int quad0, int quad1, int delayMs)
        {
            if (tester.Callback == null)
                return;
            if (type != HsitTester.UNSOLICITED && _queue.Count >= MAX_PENDING_RESPONSES)
                return;

            Pending p = new Pending();
            p.Due = _clock.ElapsedMilliseconds + delayMs;
            p.Generation = _generation;
            p.Callback = tester.Callback;
            p.Adapter = tester.Adapter;
            p.Label = tester.Label;
            p.Type = type;
            p.Block = block;
            p.Reg = reg;
            p.Quad0 = quad0;
            p.Quad1 = quad1;

            int at = _queue.Count;
            while (at > 0 && _queue[at - 1].Due > p.Due)
                at--;
            _queue.Insert(at, p);

            if (_threadGeneration != _generation)
            {
                _threadGeneration = _generation;
                Thread thread = new Thread(Deliver);
                thread.IsBackground = true;
                thread.Name = "HSIT packet delivery";
                thread.Start(_generation);
            }
            Monitor.PulseAll(Sync);
        }

        /// <summary>
        /// Delivery thread of one tester set. It ends when the set is rebuilt, so a callback that
        /// never returns cannot stall a later set.
        /// </summary>
        private static void Deliver(object state)
        {
            int generation = (int)state;
            while (true)
            {
                Pending p;
                lock (Sync)
                {
                    while (true)
                    {
                        if (generation != _generation)
                            return;
                        if (_queue.Count == 0)
                        {
                            Monitor.Wait(Sync);
                            continue;
                        }
                        long wait = _queue[0].Due - _clock.ElapsedMilliseconds;
                        if (wait <= 0)
                            break;
                        Monitor.Wait(Sync, (int)Math.Min(wait, 1000));
                    }
                    p = _queue[0];
                    _queue.RemoveAt(0);
                }

                try
                {
                    p.Callback(p.Adapter, 0, p.Type, p.Label, p.Reg, p.Block, (ushort)(p.Quad1 >> 8),
                        (byte)p.Quad1, true, p.Quad0, p.Quad1, (ulong)(_clock.Elapsed.Ticks / 10));
                }
                catch (Exception e)
                {
                    Trace.WriteLine("HSIT packet callback threw: " + e.Message);
                }
            }
        }
    }
}
