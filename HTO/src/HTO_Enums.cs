namespace HTO
{
    /// <summary>
    /// Values are pinned to 0, 1 and 2, so any stored or transmitted run type keeps its meaning
    /// even if members are reordered.
    /// </summary>
    public enum TEST_TYPE
    {
        /// <summary>
        /// Continue ID/VOH with HS clock input
        /// </summary>
        DC_TEST_RUN = 0,
        /// <summary>
        /// Low Speed test with LS clock input
        /// </summary>
        LS_TEST_RUN = 1,
        /// <summary>
        /// High Speed test with HS clock input
        /// </summary>
        HS_TEST_RUN = 2
    }

    public enum MODE_SELECT
    {
        /// <summary>
        /// Only the first value is fixed; later members count up from zero, so inserting one shifts
        /// every following value.
        /// </summary>
        PMA_CONTROLS = 0,
        TX_DATA_RATE_DIV,
        CMU_PLL,
        CH_CMU_PLL,
        CH_TX_PLL,
        CENTRAL_CTRL_UNIT
    }

    /// <summary>
    /// Wait period for instrument settings in milliseconds
    /// </summary>
    public enum WAIT_PERIOD
    {
        /// <summary>
        /// Each value is the wait in milliseconds, so casting to int gives the delay directly.
        /// </summary>
        WAIT_1MS = 1,
        WAIT_2MS = 2,
        WAIT_5MS = 5,
        WAIT_10MS = 10,
        WAIT_11MS = 11,
        WAIT_20MS = 20,
        WAIT_50MS = 50,
        /// <summary>
        /// General/estimated convergence time
        /// </summary>
        CONVERT_SECS = 70,
        WAIT_100MS = 100,
        WAIT_200MS = 200,
        WAIT_300MS = 300,
        WAIT_1SEC = 1000,
        WAIT_2SEC = 2000
    }

    /// <summary>
    /// SPD_TEST.SetParamChange flags: which speed-test parameters LoadSpdTestCfg reprograms. CParser
    /// sets them for VOD, DCGAIN, RXEQ, PREMTAP0..2, CLKDIV and PRBS.
    /// </summary>
    public enum PARAM_CHANGE
    {
        ePMA_VOD = 0x01,
        ePMA_DC_GAIN = 0x02,
        ePMA_RX_EQUAL = 0x04,
        ePMA_PREEMPH_T0 = 0x08,
        ePMA_PREEMPH_T1 = 0x10,
        ePMA_PREEMPH_T2 = 0x20,
        eSER_DIVISOR = 0x40,
        ePRBS = 0x80
    }
}
