/*
 * Run, pass/fail, stop and programming states, plus IDLE and INVALID.
 */
namespace ZalleNo
{
	public enum HSIT_STATUS
	{
		START,
		READY,
		COMPLETE,
		RESERVED,
		RUNNING,
		COMPLETE_PASS,
		COMPLETE_FAIL,
		STOP,
		ABORT,
		PROGRAM_ERASE,
		PROGRAM_START,
		PROGRAM_COMPLETE,
		PROGRAM_FAIL,
		IDLE,
		INVALID,
	};
}
