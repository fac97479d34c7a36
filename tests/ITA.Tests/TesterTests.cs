/*
 * Exercises one tester's CHTO on the simulated bus. It covers config parsing across section orders
 * and versions, and the DC, LS and HS line tests with injected faults. It also covers register
 * bits set by properties and panels, test and connector-saver ROM pages, the diagnostics forms and
 * trace output from worker threads. Tests start the main window with a fault spec of
 * index:fault=value entries joined by semicolons, then take CHTO objects with Harness.Tester. Work
 * runs either through the Start/Stop menu followed by a wait, or by calling CHTO methods directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HTO;
using QPSdkNLib;
using Xunit;
using ZalleNo;

namespace ITA.Tests
{
    /// <summary>
    /// A tester's own jobs (CHTO, its parser and its forms) on the device stand-in, as the main
    /// window joins them.
    /// </summary>
    public class TesterTests : IDisposable
    {
        public TesterTests()
        {
            Harness.NewWorkDir();
        }

        public void Dispose()
        {
            Harness.CloseAll();
        }

        [Fact]
        public void ParseConfigLoadsDcLsAndHsTests()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);

            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig)));
            // Single throws unless there is exactly one DC test, so this also checks that the full
            // config holds only one DC block.
            DC_TEST dc = hto._dcTest.Single();
            Assert.Equal(2, dc.LineCount);
            Assert.Equal(2, dc.InPair(1));
            Assert.Equal(2, dc.OutPair(1));
            // The levels come from dividing by 3.2 and casting to ushort. 1000 / 3.2 is 312.5,
            // which gives 312, and 300 / 3.2 is 93.75, which gives 93.
            Assert.Equal((ushort)(1000 / 3.2m), dc.HiLevel);
            Assert.Equal((ushort)(300 / 3.2m), dc.LoLevel);
            Assert.Equal("RX1", dc.RxPinName(1));

            // The LS test is the one speed test without HSType. Single fails on zero matches or on
            // several.
            SPD_TEST ls = hto._spdTest.Single(t => !t.HSType);
            Assert.Equal(10, ls.Duration);
            Assert.Equal(400, ls.Level);
            Assert.Equal(2, ls.TxPair(1));
            Assert.Equal(3, ls.TxDrive);

            SPD_TEST hs = hto._spdTest.Single(t => t.HSType);
            Assert.Equal(10, hs.Duration);
            Assert.Equal(4, hs.VOD);     // 800 mV
            Assert.Equal(1, hs.DcGain);  // 3 dB
            Assert.Equal("HTX1", hs.TxPinName(1));
            Assert.Equal("RESULTS.LOG", hto.Ita.theLogger.LogName);
        }

        [Fact]
        public void HsBlockWithStatusPairAndTransceiverIsLoadedBeforeTheNextSection()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            string full = Harness.FullConfig;
            int hs = full.IndexOf("[HSPEEDTEST]"), ls = full.IndexOf("[LSPEEDTEST]");

            // The order is the DC config, then the HS block running to the end of the full config,
            // then a [TRANSVR] section, then the LS block. Both speed tests must load, so the HS
            // block ends at [TRANSVR] and the LS block after it is still read.
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig + full.Substring(hs) +
                "[TRANSVR]\n0x0C 0x0C 0x00\n" + full.Substring(ls, hs - ls))));
            Assert.Single(hto._spdTest, t => t.HSType);
            Assert.Single(hto._spdTest, t => !t.HSType);
        }

        [Fact]
        public void SectionsAfterATestBlockAreReadInAnyOrder()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            string full = Harness.FullConfig;
            int dc = full.IndexOf("[DCTEST]"), hs = full.IndexOf("[HSPEEDTEST]"), ls = full.IndexOf("[LSPEEDTEST]");
            // The substrings assume the order DC, LS, HS in the full config, with the HS block
            // running to the end.
            string dcBlock = full.Substring(dc, ls - dc), hsBlock = full.Substring(hs), lsBlock = full.Substring(ls, hs - ls);

            // Two HS blocks, then LS, two DC blocks and the global section last.
            Assert.True(hto.ParseConfig(Harness.WriteConfig(full.Substring(0, full.IndexOf("[GLOBAL]")) +
                hsBlock + hsBlock + lsBlock + dcBlock + dcBlock + "[GLOBAL]\nBARCODE 1\n")));
            // The expected counts of two HS, one LS and two DC assume the text before [GLOBAL]
            // holds no test block. The replacement global section sets only BARCODE 1, which must
            // turn BarCodeScan on.
            Assert.Equal(2, hto._spdTest.Count(t => t.HSType));
            Assert.Single(hto._spdTest, t => !t.HSType);
            Assert.Equal(2, hto._dcTest.Count);
            Assert.True(hto.BarCodeScan);
        }

        [Fact]
        public void ConfigEndingInABlankLineParses()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            string full = Harness.FullConfig;

            // Each config gets an extra blank line at its end. The DC-only config must still yield
            // one DC test, and the config cut before [HSPEEDTEST] must yield just the LS speed
            // test.
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig + "\n")));
            Assert.Single(hto._dcTest);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(full.Substring(0, full.IndexOf("[HSPEEDTEST]")) + "\n")));
            Assert.Single(hto._spdTest);
        }

        [Fact]
        public void ConfigOfAnOlderOrTheSameVersionIsAccepted()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);

            // The program is 1.7.27.1.
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig.Replace("VERSION 0", "VERSION 0.9"))));
            // 1.7.27 equals the first three parts of the program's version and must be accepted,
            // as must the older 0.9.
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig.Replace("VERSION 0", "VERSION 1.7.27"))));
        }

        [Fact]
        public void ConfigWithConnectorSaverZeroIsRefused()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            string text = null;
            Harness.OnModal(box => { text = box.Text; box.Close(); });

            // Changing CSAVR-1 to CSAVR-0 must make parsing fail with a message box. Nothing from
            // the refused file may be kept: no DC test and no config file name.
            Assert.False(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig.Replace("CSAVR-1", "CSAVR-0"))));
            Assert.NotNull(text);
            Assert.Empty(hto._dcTest);
            Assert.Null(hto.ConfigFile);
        }

        [Fact]
        public void DcLineTestFindsOpenAndShortedLines()
        {
            FrmMain main = Harness.Start(3, "1:dcopen=1;2:dcshort=0-1");
            string config = Harness.WriteConfig(Harness.DcConfig);
            CHTO[] testers = Enumerable.Range(0, 3).Select(i => Harness.Tester(main, i)).ToArray();
            foreach (CHTO hto in testers)
            {
                Assert.True(hto.ParseConfig(config));
                hto.DcLineTest();
            }

            Assert.True(testers[0].Pass);
            Assert.Equal(HSIT_STATUS.COMPLETE_PASS, testers[0].State);

            Assert.False(testers[1].Pass);
            Assert.True(testers[1].GetDcTest().Open_Circuit[1]);
            Assert.False(testers[1].GetDcTest().Open_Circuit[0]);

            Assert.False(testers[2].Pass);
            Assert.Equal(HSIT_STATUS.COMPLETE_FAIL, testers[2].State);
            Assert.NotEqual(0, testers[2].GetDcTest().Short_Circuit[1]);
            // A short alone must fail tester 2 without marking any line as open.
            Assert.DoesNotContain(true, testers[2].GetDcTest().Open_Circuit);
        }

        [Fact]
        public void LaneWithoutLockFailsItsLineTest()
        {
            // lsnolock=1 removes lock on LS lane index 1. The run fails with lane 0's continuity
            // true and lane 1's false, and the LS line test still counts as complete.
            FrmMain main = Harness.Start(1, "0:lsnolock=1");
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig)));
            ToolStripMenuItem startStop = Harness.Menu(main, "mnuStartStop");

            startStop.PerformClick();
            Harness.Until(() => startStop.Text == "Start" && hto.State != HSIT_STATUS.RUNNING);

            Assert.Equal("Fail", Harness.Testers(main).Items[0].SubItems[1].Text);
            Assert.True(hto.LSLineTestComplete);
            Assert.True(hto.GetLSpeedContinuity(0));
            Assert.False(hto.GetLSpeedContinuity(1));
        }

        /// <summary>
        /// HS pairs 2 and 3 after an empty first pair, lane 3 without lock: each result lands on
        /// its own lane, in the line test and in the speed run's lock check.
        /// </summary>
        [Fact]
        public void HsPairsAfterAnEmptyPairAreJudgedAtTheirOwnLanes()
        {
            // hsnolock=2 removes lock on lane index 2. In the HS masks, 00000010 is bit 1 and
            // 00000100 is bit 2. So the second pair is judged at Continuity[1], which must pass,
            // and the third at Continuity[2], which must fail. The leading 00000000 pair is empty
            // and takes no lane.
            FrmMain main = Harness.Start(1, "0:hsnolock=2");
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig +
                "[HSPEEDTEST]\nDURATION 10\nRATE 2.5\nVOD 800\nDCGAIN 3\nRXEQ 0\nPRBS 1\n[RXNAME]\nHRX1 00000010\nHRX2 00000100\n" +
                "[TXNAME]\nHTX1 00000010\nHTX2 00000100\n[HSSTATUS]\nTX 00000110\nRX 00000110\n" +
                "[HSPAIR]\n00000000\n00000000\n00000010\n00000010\n00000100\n00000100\n")));
            ToolStripMenuItem startStop = Harness.Menu(main, "mnuStartStop");

            startStop.PerformClick();
            Harness.Until(() => startStop.Text == "Start" && hto.State != HSIT_STATUS.RUNNING);

            SPD_TEST hs = hto._spdTest.Single(t => t.HSType);
            Assert.True(hs.LineTestComplete);
            Assert.True(hs.SpdTestComplete);
            Assert.True(hs.Continuity[1]);
            Assert.False(hs.Continuity[2]);
            Assert.Equal("Fail", Harness.Testers(main).Items[0].SubItems[1].Text);
        }

        [Fact]
        public void ReadyButtonClearsTheReadyBitAndStartsTheRun()
        {
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.DcConfig)));

            // PressReady presses tester 0's button on the bus, and no menu click is made. The row
            // reaching Pass shows the button alone started the run. Afterwards bit 0x02 of block 3
            // register 0 must be clear.
            Assert.True(HsitBus.PressReady(0));
            Harness.Until(() => Harness.Testers(main).Items[0].SubItems[1].Text == "Pass");

            uint reg;
            Assert.True(hto.RegisterRead(out reg, 3, 0));
            Assert.Equal(0u, reg & 0x02);
        }

        [Fact]
        public void UseMaskFlagsEveryInputInIt()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);

            hto.SpdUse = 0x05;  // inputs 0 and 2: block 4 offsets 0x08 and 0x0C

            uint reg;
            Assert.True(hto.RegisterRead(out reg, 4, 0x08));
            Assert.Equal(0x1000u, reg & 0x1000);
            // Input 1 at offset 0x0A is outside the mask, so its bit 0x1000 must stay clear. Each
            // input's register sits two bytes after the previous one.
            Assert.True(hto.RegisterRead(out reg, 4, 0x0A));
            Assert.Equal(0u, reg & 0x1000);
            Assert.True(hto.RegisterRead(out reg, 4, 0x0C));
            Assert.Equal(0x1000u, reg & 0x1000);
        }

        /// <summary>
        /// Opens diagnostics from the main menu and returns the FrmDiag that the menu click opened.
        /// Several tests reach the tester's panels through its buttons.
        /// </summary>
        private static FrmDiag OpenDiagnostics(FrmMain main)
        {
            Harness.Menu(main, "mnuDiagnostics").PerformClick();
            return Harness.OpenForm<FrmDiag>();
        }

        [Fact]
        public void TestRomPageWrittenFromItsPanelReadsBack()
        {
            FrmDiag diag = OpenDiagnostics(Harness.Start(1));
            Harness.Find<Button>(diag, "btnROM").PerformClick();
            FrmTROM trom = Harness.OpenForm<FrmTROM>();

            // The address text 60 is taken as hex 0x60, as the read-back at 0x60 shows. Each
            // 8-digit box fills two words, high half first, so 12345678 gives 0x1234 then 0x5678.
            Harness.Find<TextBox>(trom, "txtRegAddr").Text = "60";
            Harness.Find<TextBox>(trom, "txtRegData1").Text = "12345678";
            Harness.Find<TextBox>(trom, "txtRegData2").Text = "9ABCDEF0";
            Harness.Find<Button>(trom, "btnRegWrite").PerformClick();

            ushort[] page = new ushort[4];
            Assert.True(trom.TROMReadPage(0x60, page));
            Assert.Equal(new ushort[] { 0x1234, 0x5678, 0x9ABC, 0xDEF0 }, page);
        }

        [Fact]
        public void ErasedConnectorSaverHasNoFactoryTest()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            // All 64 words of page 0 are set to 0xFFFF. The page must then fail verification, and
            // GetFactoryTest must return an empty string.
            ushort[] erased = Enumerable.Repeat((ushort)0xFFFF, 64).ToArray();
            Assert.True(hto.CSaverROMCtrl.CROMWrite(0, erased));
            Assert.False(hto.VerifyCSROM());

            Assert.Equal(string.Empty, hto.CSaverROMCtrl.GetFactoryTest());
        }

        [Fact]
        public void HsPanelRunOnAHealthyTesterPasses()
        {
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig)));
            FrmHsTstReg panel = Harness.OpenPanel<FrmHsTstReg>(main, "btnHsTstFrm");
            // Test select 3 and duration 5 are set through btn_ParamSet before the start. The
            // state is checked straight after the click, with no wait.
            Harness.Find<TextBox>(panel, "HS_TestSel").Text = "3";
            Harness.Find<TextBox>(panel, "txtDurationReg").Text = "5";
            Harness.Find<Button>(panel, "btn_ParamSet").PerformClick();

            Harness.Find<Button>(panel, "btn_HSstart").PerformClick();

            Assert.Equal(HSIT_STATUS.COMPLETE_PASS, hto.State);
        }

        [Fact]
        public void HsPanelStartRefusedForZeroDurationLeavesStartForTheNextRun()
        {
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig)));
            FrmHsTstReg panel = Harness.OpenPanel<FrmHsTstReg>(main, "btnHsTstFrm");
            Button start = Harness.Find<Button>(panel, "btn_HSstart");
            Harness.Find<TextBox>(panel, "HS_TestSel").Text = "3";
            // Duration 0 must raise a warning and leave the button reading Start. A second click
            // after setting duration 5 must then run to COMPLETE_PASS.
            Harness.Find<TextBox>(panel, "txtDurationReg").Text = "0";
            string warning = null;
            Harness.OnModal(box => { warning = box.Text; box.Close(); });

            start.PerformClick();

            Assert.NotNull(warning);
            Assert.Equal("Start", start.Text);
            Harness.Find<TextBox>(panel, "txtDurationReg").Text = "5";
            start.PerformClick();
            Assert.Equal(HSIT_STATUS.COMPLETE_PASS, hto.State);
        }

        [Fact]
        public void HsPanelLockRetryCountIsWrittenToTheLockRegister()
        {
            FrmMain main = Harness.Start(1);
            FrmHsTstReg panel = Harness.OpenPanel<FrmHsTstReg>(main, "btnHsTstFrm");
            // The continuity box is checked first. Then typing 5 in the retry box alone, with no
            // button press, must put 5 in bits 9..11 of block 7 register 8.
            Harness.Find<CheckBox>(panel, "chk_hsContinuity").Checked = true;

            Harness.Find<TextBox>(panel, "lckRetryCnt").Text = "5";

            uint reg;
            Assert.True(Harness.Tester(main, 0).RegisterRead(out reg, 7, 8));
            Assert.Equal(5u, (reg >> 9) & 0x07);
        }

        [Fact]
        public void LsWiperCalibrationOfALaterLevelIsStoredAndShownForItsChannel()
        {
            FrmMain main = Harness.Start(1);
            CHTO hto = Harness.Tester(main, 0);
            FrmLsTstReg panel = Harness.OpenPanel<FrmLsTstReg>(main, "btn_LSpdTest");
            Harness.OnModal(calib =>
            {
                // This selects channel 2 and calibration position index 1. Save, then Store,
                // writes the table to the test ROM.
                Harness.Find<NumericUpDown>(calib, "wiperChannel").Value = 2;
                Harness.Find<ComboBox>(calib, "wiperCalPos").SelectedIndex = 1;
                // The bar runs opposite to the position: this moves channel 2's wiper to 170.
                Harness.Find<HScrollBar>(calib, "rdacValuePos").Value = 255 - 170;
                Harness.Find<Button>(calib, "btnSave").PerformClick();
                Harness.Find<Button>(calib, "btnStoreCal").PerformClick();
                calib.Close();
            });

            Harness.Find<Button>(panel, "btnWiperCal").PerformClick();

            // Channel 2's page: the second level is the high byte of word 1.
            ushort[] page = new ushort[4];
            Assert.True(hto.TestROMCtrl.TROMReadPage(hto.TestROMCtrl.GetCalPageAddress(2), page));
            Assert.Equal(170, page[1] >> 8);
            // After Refresh, channel 2's value at wiper 170 must differ from channel 1's at the
            // same position. Box Wpr2_Value must show channel 2's value.
            Harness.Find<Button>(panel, "btnRefresh").PerformClick();
            Assert.NotEqual(panel.WiperMvTable[1, 170], panel.WiperMvTable[2, 170]);
            Assert.Equal(panel.WiperMvTable[2, 170].ToString(), Harness.Find<TextBox>(panel, "Wpr2_Value").Text);
        }

        [Fact]
        public void LsPanelSetsAChannelWhosePartnerSitsAtTheLastWiperPosition()
        {
            FrmMain main = Harness.Start(1);
            FrmLsTstReg panel = Harness.OpenPanel<FrmLsTstReg>(main, "btn_LSpdTest");
            // Channel 1 is put at wiper 255 first. Setting channel 0 from its box must then still
            // write 154 to the low byte of block 15 register 2.
            Assert.True(panel.SetWiperPosition(1, 255));
            Harness.Find<TextBox>(panel, "Wpr0_Value").Text = "300";

            Harness.Find<Button>(panel, "btnWiperSet").PerformClick();

            uint reg;
            Assert.True(Harness.Tester(main, 0).RegisterRead(out reg, 15, 2));
            Assert.Equal(154u, reg & 0xFF);
        }

        [Fact]
        public void SerialNumberIsEnteredFromDiagnostics()
        {
            FrmMain main = Harness.Start(1);
            FrmDiag diag = OpenDiagnostics(main);
            // The serial-number dialog is modal, so its box is filled and OK is pressed from the
            // handler. The entered text must end up in CHTO.SerialNumber.
            Harness.OnModal(dlg =>
            {
                Harness.Find<TextBox>(dlg, "txtSerialNumber").Text = "SN-0042";
                Harness.Find<Button>(dlg, "btnOK").PerformClick();
            });

            Harness.Find<Button>(diag, "btnSN").PerformClick();

            Assert.Equal("SN-0042", Harness.Tester(main, 0).SerialNumber);
        }

        [Fact]
        public void TraceFromTwoThreadsIsAppendedOnTheUiThread()
        {
            FrmMain main = Harness.Start(1);
            FrmDiag diag = OpenDiagnostics(main);
            TextBox box = Harness.Find<TextBox>(diag, "diagTxtBox");
            Harness.Tester(main, 0).DoTrace = true;
            int ui = System.Threading.Thread.CurrentThread.ManagedThreadId;
            bool elsewhere = false;
            // elsewhere is set if any change to the text box runs off the UI thread, and also if
            // OutputText throws on a worker.
            box.TextChanged += delegate { elsewhere |= System.Threading.Thread.CurrentThread.ManagedThreadId != ui; };
            System.Threading.ThreadStart trace = delegate
            {
                try { diag.OutputText("from a worker"); }
                catch (Exception) { elsewhere = true; }
            };
            System.Threading.Thread first = new System.Threading.Thread(trace);
            System.Threading.Thread second = new System.Threading.Thread(trace);

            first.Start();
            System.Threading.Thread.Sleep(200);    // the first waits for the UI thread to append
            second.Start();
            // Join(500) holds the UI thread for up to half a second while both workers need it.
            // The timeout lets the test move on to Harness.Until, which must see both threads end.
            // Both lines must then appear, and no change may have come from a worker.
            second.Join(500);
            Harness.Until(() => !first.IsAlive && !second.IsAlive);

            Assert.False(elsewhere);
            Assert.Equal(2, box.Lines.Count(l => l == "from a worker"));
        }

        [Fact]
        public void EveryTesterFormOpens()
        {
            FrmMain main = Harness.Start(1);
            FrmDiag diag = OpenDiagnostics(main);
            // Opens every diagnostics panel by its button, then the configuration and cable ROM
            // windows from the menu. The calibration modal is opened from the LS panel, and all
            // nine form types must then be open.
            foreach (string button in new[] { "btn_LSpdTest", "btnHsTstFrm", "btnROM", "btnCROM", "btnDAC", "btnFPGA" })
                Harness.Find<Button>(diag, button).PerformClick();
            Harness.Menu(main, "mnuConfiguration").PerformClick();
            Harness.Menu(main, "mnuCableROM").PerformClick();

            bool calibOpened = false;
            Harness.OnModal(calib => { calibOpened = calib is FrmCalib; calib.Close(); });
            Harness.Find<Button>(Harness.OpenForm<FrmLsTstReg>(), "btnWiperCal").PerformClick();

            Type[] open = Application.OpenForms.Cast<Form>().Select(f => f.GetType()).ToArray();
            foreach (Type form in new[] { typeof(FrmDiag), typeof(FrmLsTstReg), typeof(FrmHsTstReg), typeof(FrmTROM), typeof(FrmCROM),
                typeof(FrmDcTstReg), typeof(FrmCtrlFpga), typeof(FrmConfig), typeof(FrmCblROM) })
                Assert.Contains(form, open);
            Assert.True(calibOpened);
            // The Diagnostics menu item is disabled while FrmDiag is open and enabled again once
            // it closes.
            Assert.False(Harness.Menu(main, "mnuDiagnostics").Enabled);

            diag.Close();
            Assert.True(Harness.Menu(main, "mnuDiagnostics").Enabled);
        }

        [Fact]
        public void ConfigurationWindowShowsLaneErrorsAndSetsTheAmplitude()
        {
            // hserr=1 injects errors on HS lane index 1.
            FrmMain main = Harness.Start(1, "0:hserr=1");
            CHTO hto = Harness.Tester(main, 0);
            Assert.True(hto.ParseConfig(Harness.WriteConfig(Harness.FullConfig)));
            Harness.Menu(main, "mnuConfiguration").PerformClick();
            FrmConfig config = Harness.OpenForm<FrmConfig>();
            ToolStripMenuItem startStop = Harness.Menu(main, "mnuStartStop");

            startStop.PerformClick();
            Harness.Until(() => startStop.Text == "Start" && hto.State != HSIT_STATUS.RUNNING);
            ListViewItem lane = Harness.Find<ListView>(config, "lvHsLanes").Items[1];
            // Lane errors are waited for separately, after the run has ended. Row 1 must show 37
            // errors and Fail, and row 0 must show Pass.
            Harness.Until(() => lane.SubItems[5].Text != "0");

            Assert.Equal("37", lane.SubItems[5].Text);
            Assert.Equal("Fail", lane.SubItems[6].Text);
            Assert.Equal("Pass", Harness.Find<ListView>(config, "lvHsLanes").Items[0].SubItems[6].Text);

            // Amplitude 6, once applied, must appear in the low three bits of block 14 register 4.
            Harness.Find<NumericUpDown>(config, "numHsAmplitude").Value = 6;
            Harness.Find<Button>(config, "btnApply").PerformClick();
            uint reg;
            Assert.True(hto.RegisterRead(out reg, 14, 4));
            Assert.Equal(6u, reg & 0x07);
        }
    }
}
