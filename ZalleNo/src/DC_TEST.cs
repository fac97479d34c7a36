namespace ZalleNo
{
	/// <summary>
	/// One [DCTEST] block of the config file and the results of its last run, per channel 0..7.
	/// </summary>
	public class DC_TEST
	{
		public PIN_DESCR[] RxPins = new PIN_DESCR[8];
		public PIN_DESCR[] TxPins = new PIN_DESCR[8];
		public bool[] Open_Circuit = new bool[8];
		public byte[] Short_Circuit = new byte[8];

		private HSIT_STATUS[] adcStatus = new HSIT_STATUS[8];
		private ushort[] adcValue = new ushort[8];
		private byte[] inPair = new byte[8];
		private byte[] outPair = new byte[8];

		public DC_TEST()
		{
			Reset();
		}

		/// <summary>
		/// Thresholds in ADC counts; the mV values are kept as entered.
		/// </summary>
		public ushort HiLevel { get; set; }
		public ushort LoLevel { get; set; }
		public ushort HiMvLevel { get; set; }
		public ushort LoMvLevel { get; set; }
		public byte LineCount { get; set; }
		public byte PairCount { get; set; }
		public bool abortTest { get; set; }
		public bool passFlag { get; set; }
		public bool TestComplete { get; set; }
		public bool validRxNames { get; set; }
		public bool validTxNames { get; set; }

		public HSIT_STATUS ADCStatus(int ch) { return adcStatus[ch]; }
		public void ADCStatus(int ch, HSIT_STATUS s) { adcStatus[ch] = s; }
		public ushort ADCValue(int ch) { return adcValue[ch]; }
		public void ADCValue(int ch, ushort adc) { adcValue[ch] = adc; }
		/// <summary>
		/// Raw input (drive) and output (expected) line masks, one pair per index.
		/// </summary>
		public byte InPair(int i) { return inPair[i]; }
		public void InPair(int i, byte mask) { inPair[i] = mask; }
		public byte OutPair(int i) { return outPair[i]; }
		public void OutPair(int i, byte mask) { outPair[i] = mask; }

		public string RxPinName(int ch) { return SPD_TEST.PinName(RxPins, ch); }
		public string TxPinName(int ch) { return SPD_TEST.PinName(TxPins, ch); }

		/// <summary>
		/// Clears the last run: no status, no readings, no faults, passed until a check fails.
		/// </summary>
		public void Reset()
		{
			for (int ch = 0; ch < 8; ch++)
			{
				adcStatus[ch] = HSIT_STATUS.START;
				adcValue[ch] = 0;
				Open_Circuit[ch] = false;
				Short_Circuit[ch] = 0;
			}
			abortTest = false;
			passFlag = true;
			TestComplete = false;
		}
	}
}
