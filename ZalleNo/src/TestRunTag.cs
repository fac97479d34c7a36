namespace ZalleNo
{
	public enum UUT_TECHNOLOGY
	{
		STD_UNKNOWN, STD_VALID
	};

	/// <summary>
	/// Struct, so copies are independent; the strings start null until set.
	/// </summary>
	public struct TestRunTag
	{
		public UUT_TECHNOLOGY UUTtype;  // standard/hishock Six types, etc
		public bool pass;    // run passed or failed
		public bool abort;   // run a complete aborted run
		public string technologyName; // hishock Six type name, etc
		/// <summary>
		/// Times are kept as text, so their format is whatever the writer chose.
		/// </summary>
		public string startT;         // test sequence start time
		public string stopT;          // test sequence stop time
		public string guid;           // db key to refer multiple DUT(s) that belongs to same testRun
		public string testerId;       // ATE Id number
		public string serialNum;      // DUT serial number
	}
}
