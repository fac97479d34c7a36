using System.Collections.Generic;

namespace ZalleNo
{
	/// <summary>
	/// One [HSPEEDTEST] or [LSPEEDTEST] block of the config file and the results of its last run,
	/// per channel 0..7 (channel = 1-based lane - 1).
	/// </summary>
	public class SPD_TEST
	{
		public PIN_DESCR[] RxPins = new PIN_DESCR[8];
		public PIN_DESCR[] TxPins = new PIN_DESCR[8];
		public bool[] Continuity = new bool[8];
		public byte[] Cross_Talk = new byte[8];
		public byte[] Hdr_Lock = new byte[8];
		public bool[] Open_Circuit = new bool[8];

		private HSIT_STATUS[] spdStatus = new HSIT_STATUS[8];
		private ushort[] errorCount = new ushort[8];
		private byte[] txPair = new byte[8];
		private byte[] rxPair = new byte[8];
		private ushort paramChange;
		private List<XSVR_CONFIG> xsvrItems = new List<XSVR_CONFIG>();
		private string[] dcGainNames;
		private string[] prbsNames;

		public SPD_TEST()
		{
			Reset();
		}

		public bool HSType { get; set; }
		public ushort Duration { get; set; }
		/// <summary>
		/// LS amplitude in mV.
		/// </summary>
		public ushort Level { get; set; }
		public ushort LSRate { get; set; }
		public decimal HSRate { get; set; } = 2.5m;
		public int CoeCount { get; set; }
		/// <summary>
		/// VOD register code 0..7; VodAmplitude is the same in mV.
		/// </summary>
		public ushort VOD { get; set; }
		public ushort VodAmplitude { get; set; }
		public ushort DcGain { get; set; }
		public ushort RxEqual { get; set; }
		public decimal PremphTap0 { get; set; }
		public decimal PremphTap1 { get; set; }
		public decimal PremphTap2 { get; set; }
		public ushort ClkDivisor { get; set; }
		public ushort PRBS { get; set; }
		public ushort TLock { get; set; }
		public ushort WLock { get; set; }
		/// <summary>
		/// Lane masks from the status block: lanes driven in the speed run, and lanes received.
		/// </summary>
		public byte TxDrive { get; set; }
		public byte RxStatus { get; set; }
		public byte PairCount { get; set; }
		public byte SignalLineCnt { get; set; }
		public bool Continuous { get; set; }
		public bool abortTest { get; set; }
		public bool hdrLock { get; set; }
		public ushort hdrLockChannels { get; set; }
		public bool passFlag { get; set; }
		public bool LineTestComplete { get; set; }
		public bool SpdTestComplete { get; set; }
		public bool SpdTestCmpltOnHW { get; set; }
		public bool validRxNames { get; set; }
		public bool validTxNames { get; set; }

		/// <summary>
		/// The PARAM_CHANGE flags of the parameters to reprogram. Writing 0 clears them; any other
		/// value is added to those already set.
		/// </summary>
		public ushort SetParamChange
		{
			get { return paramChange; }
			set { paramChange = value == 0 ? (ushort)0 : (ushort)(paramChange | value); }
		}

		public bool ParamChange(ushort flag) { return (paramChange & flag) != 0; }

		public HSIT_STATUS SpdStatus(int ch) { return spdStatus[ch]; }
		public void SpdStatus(int ch, HSIT_STATUS s) { spdStatus[ch] = s; }
		public ushort ErrorCount(int ch) { return errorCount[ch]; }
		public void ErrorCount(int ch, ushort n) { errorCount[ch] = n; }
		/// <summary>
		/// 1-based lanes of each pair; 0 marks an unused entry.
		/// </summary>
		public byte TxPair(int i) { return txPair[i]; }
		public void TxPair(int i, byte lane) { txPair[i] = lane; }
		public byte RxPair(int i) { return rxPair[i]; }
		public void RxPair(int i, byte lane) { rxPair[i] = lane; }

		public string RxPinName(int ch) { return PinName(RxPins, ch); }
		public string TxPinName(int ch) { return PinName(TxPins, ch); }

		public void AddItem(XSVR_CONFIG item) { xsvrItems.Add(item); }
		public void ClrItems() { xsvrItems.Clear(); }
		public void SetDCGainListNames(string[] names) { dcGainNames = names; }
		public void SetPrbsListNames(string[] names) { prbsNames = names; }

		/// <summary>
		/// Clears the last run: no status, no errors or faults, continuity good, passed until a
		/// check fails.
		/// </summary>
		public void Reset()
		{
			for (int ch = 0; ch < 8; ch++)
			{
				spdStatus[ch] = HSIT_STATUS.START;
				errorCount[ch] = 0;
				Continuity[ch] = true;
				Cross_Talk[ch] = 0;
				Hdr_Lock[ch] = 0;
				Open_Circuit[ch] = false;
			}
			abortTest = false;
			hdrLock = false;
			hdrLockChannels = 0;
			passFlag = true;
			LineTestComplete = false;
			SpdTestComplete = false;
			SpdTestCmpltOnHW = false;
		}

		/// <summary>
		/// The name whose pin number (1-based) is channel ch + 1, or "" when none is.
		/// </summary>
		internal static string PinName(PIN_DESCR[] pins, int ch)
		{
			foreach (PIN_DESCR pin in pins)
			{
				if (pin.number == ch + 1)
					return pin.Name;
			}
			return "";
		}
	}
}
