/*
 * Start, update and complete IDs for HI_SPD and LO_SPD tests; DC has no update.
 */
namespace ZalleNo
{
	public enum HSIT_TEST_ID
	{
		LR_HSIT_TEST_HI_SPD_CMPLT,
		LR_HSIT_TEST_HI_SPD_START,
		LR_HSIT_TEST_HI_SPD_UPDATE,
		LR_HSIT_TEST_LO_SPD_CMPLT,
		LR_HSIT_TEST_LO_SPD_START,
		LR_HSIT_TEST_LO_SPD_UPDATE,
		LR_HSIT_TEST_DC_CMPLT,
		LR_HSIT_TEST_DC_START,
		HSIT_TEST_INVALID,
	};

}
