/*
 * Eight channel values, with HSIT_CHAN_INVALID placed after the last.
 */
namespace ZalleNo
{
	public enum HSIT_CHAN_ID
	{
		HSIT_CHAN_1,
		HSIT_CHAN_2,
		HSIT_CHAN_3,
		HSIT_CHAN_4,
		HSIT_CHAN_5,
		HSIT_CHAN_6,
		HSIT_CHAN_7,
		HSIT_CHAN_8,
		HSIT_CHAN_INVALID
	};
}
