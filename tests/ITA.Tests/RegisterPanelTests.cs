/*
 * Opens the diagnostics panels on one simulated tester. It checks what their controls write to the
 * tester's registers, read back with CHTO.RegisterRead(out value, block, register). It also checks
 * which message box they raise for bad input. Each test makes a fresh work directory, and Dispose
 * closes every window once the test ends.
 */
using System;
using System.Windows.Forms;
using HTO;
using Xunit;

namespace ITA.Tests
{
    /// <summary>
    /// The diagnostics panels for the transceiver, the DC test registers and the wiper
    /// calibration, opened as the diagnostics window opens them, on the device stand-in.
    /// </summary>
    public class RegisterPanelTests : IDisposable
    {
        public RegisterPanelTests()
        {
            Harness.NewWorkDir();
        }

        public void Dispose()
        {
            Harness.CloseAll();
        }

        /// <summary>
        /// Presses the button with the text box holding non-hex text and returns the caption of
        /// the box that reports it (null if none showed).
        /// </summary>
        private static string SetNonHex(Form panel, string box, string button)
        {
            string caption = null;
            // "G1" is not hex, because G falls outside 0-9 and A-F.
            Harness.Find<TextBox>(panel, box).Text = "G1";
            // The handler must be set before the click. A modal box blocks PerformClick until it
            // closes, so the box is read and closed from inside the handler.
            Harness.OnModal(msg => { caption = msg.Text; msg.Close(); });
            Harness.Find<Button>(panel, button).PerformClick();
            return caption;
        }

        [Fact]
        public void WiperCalibrationSetKeepsTheRdacValueOfAnUnmovedBar()
        {
            // Opens the calibration modal from the LS panel and saves without moving any bar. Cell
            // [0,0] of TheTable must hold the same value before and after the save.
            FrmLsTstReg ls = Harness.OpenPanel<FrmLsTstReg>(Harness.Start(1), "btn_LSpdTest");
            ushort before = 0, after = 0;
            bool ran = false;
            Harness.OnModal(calib =>
            {
                ran = true;
                before = ((FrmCalib)calib).TheTable[0, 0];
                Harness.Find<Button>(calib, "btnSave").PerformClick();
                after = ((FrmCalib)calib).TheTable[0, 0];
                calib.Close();
            });

            Harness.Find<Button>(ls, "btnWiperCal").PerformClick();

            // ran guards against a modal that never showed. Without it, before and after would
            // both stay 0 and the equality would still pass.
            Assert.True(ran);
            Assert.Equal(before, after);
        }

        [Fact]
        public void FpgaPanelKeepsTheModeWhenTheChannelChanges()
        {
            FrmMain main = Harness.Start(1);
            FrmCtrlFpga fpga = Harness.OpenPanel<FrmCtrlFpga>(main, "btnFPGA");
            Harness.Find<ComboBox>(fpga, "ModeSelect").SelectedIndex = 4;   // code 6

            // The mask 0x073C keeps bits 8..10 and bits 2..5. The expected 0x0318 is 3 in bits
            // 8..10 (the new channel) and 6 in bits 2..5 (the mode code), so the mode survived the
            // channel change.
            Harness.Find<NumericUpDown>(fpga, "XcvrChSel").Value = 3;

            uint reg;
            Assert.True(Harness.Tester(main, 0).RegisterRead(out reg, 14, 2));
            Assert.Equal(0x0318u, reg & 0x073C);
        }

        [Fact]
        public void FpgaPanelTapAndEqualizationStayInTheirFields()
        {
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            FrmCtrlFpga fpga = Harness.OpenPanel<FrmCtrlFpga>(main, "btnFPGA");
            Harness.Find<NumericUpDown>(fpga, "preemphTap2").Value = 5;
            NumericUpDown eq = Harness.Find<NumericUpDown>(fpga, "RxEqualitation");
            eq.Value = 15;

            // Tap 1 is stepped down while the equalization box, already at 15, is stepped up. The
            // master write then sends every field. The 5-bit field at bits 10..14 of register 6
            // must read 21, and bits 8..12 of register 8 must read 15, so neither value spills
            // into the bits next to it.
            Harness.Find<NumericUpDown>(fpga, "preemphTap1").DownButton();
            eq.UpButton();
            Harness.Find<Button>(fpga, "btnMasterWr").PerformClick();

            uint reg;
            Assert.True(hto.RegisterRead(out reg, 14, 6));
            Assert.Equal(21u, (reg >> 10) & 0x1F);
            Assert.True(hto.RegisterRead(out reg, 14, 8));
            Assert.Equal(0x0F00u, reg & 0x1F00);
        }

        [Fact]
        public void FpgaPowerDownSetsItsFieldAndKeepsTheLoopbackChannels()
        {
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            FrmCtrlFpga fpga = Harness.OpenPanel<FrmCtrlFpga>(main, "btnFPGA");
            // The loopback enable mask 0F is written first. It must then sit in bits 8..15 of
            // block 12 register 0xC through both power-down calls.
            Harness.Find<TextBox>(fpga, "txScvrLoopBkEn").Text = "0F";
            Harness.Find<Button>(fpga, "btntxScvrLoopBkSel").PerformClick();

            uint reg;
            Assert.True(fpga.GXBpowerDown(true));
            Assert.True(hto.RegisterRead(out reg, 12, 0xC));
            // GXB power down shows as 0x30 in the low byte. The later PLL power down leaves 0x0C
            // there instead, so the GXB bits are no longer set after the second call.
            Assert.Equal(0x0F30u, reg);
            Assert.True(fpga.PLLpowerDown(true));
            Assert.True(hto.RegisterRead(out reg, 12, 0xC));
            Assert.Equal(0x0F0Cu, reg);
        }

        [Fact]
        public void FpgaPanelReportsNonHexResetAndLockMasks()
        {
            FrmCtrlFpga fpga = Harness.OpenPanel<FrmCtrlFpga>(Harness.Start(1), "btnFPGA");

            // Both mask boxes must raise a box titled "Reg Control" when they hold non-hex text.
            Assert.Equal("Reg Control", SetNonHex(fpga, "RxDigitalRst", "btnRxDigRst"));
            Assert.Equal("Reg Control", SetNonHex(fpga, "rxLockToRefClk", "btn_LckToRefClk"));
        }

        [Fact]
        public void DcPanelReportsNonHexCompareValueAndChannelMask()
        {
            FrmDcTstReg dc = Harness.OpenPanel<FrmDcTstReg>(Harness.Start(1), "btnDAC");

            Assert.Equal("DC Test Registers", SetNonHex(dc, "stat1_CompareVal", "btn_SetCompare1"));
            Assert.Equal("DC Test Registers", SetNonHex(dc, "DC_TestSel", "btn_DCstart"));
            // After the rejected start, the button still reads Start.
            Assert.Equal("Start", Harness.Find<Button>(dc, "btn_DCstart").Text);
        }
    }
}
