using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleNo
{
	/// <summary>
	/// What a tester (CHTO) and its forms reach of the main program. The main window implements it.
	/// </summary>
	public interface TACommon
	{
		/// <summary>
		/// The activity box; SDK packets are marshalled to the UI thread through it.
		/// </summary>
		TextBox OutBox { get; }
		CfgSettings Config { get; }
		ResultLogger theLogger { get; }
		/// <summary>
		/// Longest run a test form accepts, in seconds.
		/// </summary>
		ushort MaxDuration { get; }
		DialogResult LoadConfigFile(out string file, string arg);
		void LogTestResults(TestRunTag tag, ref List<DC_TEST> dcTests, ref List<SPD_TEST> spdTests);
		void SaveCfgSettings();
	}
}
