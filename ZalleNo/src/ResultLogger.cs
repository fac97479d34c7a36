using System;
using System.Collections.Generic;
using System.IO;

namespace ZalleNo
{
	/// <summary>
	/// The results file named by a configuration's LOGFILE; each run appends one plain-text record.
	/// </summary>
	public class ResultLogger
	{
		private StreamWriter sw = null;
		private volatile bool _lock = false;

		public string LogName { get; private set; }

		/// <summary>
		/// While set, a configuration naming the current log does not switch to it again; the parser
		/// clears it when the name changes.
		/// </summary>
		public bool LoggerChanged { get; set; }

		public bool Lock
		{
			get { return _lock; }
			set { _lock = value; }
		}

		public bool Ready
		{
			get { return sw != null; }
		}

		public void NewLogFile(string name)
		{
			LogClose();
			LogName = name;
			LogOpen();
		}

		public bool LogOpen()
		{
			if (sw == null && !String.IsNullOrEmpty(LogName))
			{
				try
				{
					sw = new StreamWriter(LogName, true);
				}
				catch (Exception)
				{
					sw = null;
				}
			}
			return Ready;
		}

		public bool LogClose()
		{
			if (sw == null)
				return false;

			sw.Close();
			sw = null;
			return true;
		}

		public void FlushLog()
		{
			if (sw != null)
				sw.Flush();
		}

		/// <summary>
		/// Appends one run: the run tag, then each DC line and each lane of the speed tests that ran,
		/// with its pass/fail and error count.
		/// </summary>
		public void WriteResults(TestRunTag tag, List<DC_TEST> dcTests, List<SPD_TEST> spdTests)
		{
			if (!LogOpen())
				return;

			sw.WriteLine("Tester: {0}  {1}", tag.testerId, tag.guid);
			sw.WriteLine("UUT: {0} ({1})  S/N: {2}", tag.technologyName, tag.UUTtype, tag.serialNum);
			sw.WriteLine(tag.startT);
			sw.WriteLine(tag.stopT);
			sw.WriteLine("Result: {0}{1}", tag.pass ? "PASS" : "FAIL", tag.abort ? " (aborted)" : "");

			foreach (DC_TEST dc in dcTests)
			{
				byte lines = 0;
				for (int i = 0; i < 8; i++)
					lines |= dc.OutPair(i);

				for (int ch = 0; ch < 8; ch++)
				{
					if ((lines >> ch & 1) == 0)
						continue;
					bool pass = !dc.Open_Circuit[ch] && dc.Short_Circuit[ch] == 0;
					sw.WriteLine("DC line {0} {1}: {2}{3}{4}", ch + 1, dc.RxPinName(ch), pass ? "PASS" : "FAIL",
						dc.Open_Circuit[ch] ? "  open" : "", dc.Short_Circuit[ch] != 0 ? "  short" : "");
				}
			}

			foreach (SPD_TEST spd in spdTests)
			{
				if (!spd.LineTestComplete)
					continue;	// not run this time
				for (int i = 0; i < spd.PairCount; i++)
				{
					int ch = spd.TxPair(i) - 1;
					if (ch < 0)
						continue;
					bool pass = spd.Continuity[ch] && !spd.Open_Circuit[ch] && spd.Cross_Talk[ch] == 0 && spd.ErrorCount(ch) == 0;
					sw.WriteLine("{0} lane {1} {2}: {3}  errors {4}", spd.HSType ? "HS" : "LS", ch + 1, spd.TxPinName(ch),
						pass ? "PASS" : "FAIL", spd.ErrorCount(ch));
				}
			}
			sw.WriteLine();
		}
	}
}
