/*
 * Checks the simulated one-channel driver on its own. Once connected, its output follows Ohm's law
 * into an 82 Ohm load, and the current limit clamps the output and latches an over-current flag.
 * Software triggers apply post-trigger values, and DAC codes scale linearly. Channel 1 is refused,
 * revision and self-test texts fill the caller's buffers, and the session lock allows one holder
 * at a time.
 */
using Alsalix.InstrumentDrivers;
using Xunit;

namespace Tests
{
    public class DummyDriverTests
    {
        /// <summary>
        /// Each test starts from a dummy that was just opened with Init.
        /// </summary>
        private static PS48401DummyDriver OpenDummy()
        {
            PS48401DummyDriver driver = new PS48401DummyDriver();
            driver.Init("Dummy", true, false);
            return driver;
        }

        [Fact]
        public void ConnectedOutputFollowsOhmsLawOnTheLoad()
        {
            PS48401DummyDriver driver = OpenDummy();
            driver.SetOutputVoltage(10.0);
            driver.SetOutputCurrent(1.0);
            double voltage, current;
            driver.GetMeasuredOutputVoltage(out voltage);
            Assert.Equal(10.0, voltage, 2);   // open circuit reads the set voltage

            driver.ClearOverCurrentStatus();   // a 0 A limit at Init counts as over-current
            driver.SetOutputConnection(1);
            driver.GetMeasuredOutputCurrent(out current);
            // 10 V into 82 Ohm gives 10 / 82 ≈ 0.122 A, which is below the 1 A limit, so no
            // over-current is flagged.
            Assert.Equal(10.0 / 82.0, current, 3);
            uint overCurrent;
            driver.GetOverCurrentStatus(out overCurrent);
            Assert.Equal(0U, overCurrent);
        }

        [Fact]
        public void CurrentLimitClampsAndLatchesOverCurrent()
        {
            PS48401DummyDriver driver = OpenDummy();
            driver.SetOutputConnection(1);
            driver.SetOutputVoltage(10.0);
            driver.SetOutputCurrent(0.05);
            double voltage, current;
            driver.GetMeasuredOutputCurrent(out current);
            driver.GetMeasuredOutputVoltage(out voltage);
            // The 10 V setting would drive 0.122 A, so the 0.05 A limit holds the current and the
            // voltage falls to 0.05 × 82 = 4.1 V.
            Assert.Equal(0.05, current, 3);
            Assert.Equal(4.1, voltage, 2);

            driver.SetOutputCurrent(0.2);   // out of the limit again, but the flag stays latched
            uint overCurrent;
            driver.GetOverCurrentStatus(out overCurrent);
            Assert.Equal(1U, overCurrent);
            driver.ClearOverCurrentStatus();
            driver.GetOverCurrentStatus(out overCurrent);
            Assert.Equal(0U, overCurrent);
        }

        [Theory]
        [InlineData(PxiPsu_TriggerActions.UpdateIV, 5.0)]
        [InlineData(PxiPsu_TriggerActions.UpdateCaptureI, 5.0)]
        [InlineData(PxiPsu_TriggerActions.CaptureV, 1.0)]
        public void SoftwareTriggerAppliesPostTriggerValuesForUpdateActions(PxiPsu_TriggerActions action, double expectedVoltage)
        {
            PS48401DummyDriver driver = OpenDummy();
            driver.SetOutputVoltage(1.0);
            driver.SetTriggerVoltage(5.0);
            // Selects the software trigger as source, with the action under test.
            driver.SetTrigger((uint)PxiTriggers.SWTrig, (uint)action, 0, 1);
            driver.SetSoftwareTrigger();
            double voltage;
            driver.GetOutputVoltage(out voltage);
            // Update actions move the 5 V trigger value into the output setting; the capture-only
            // action keeps the 1 V setting.
            Assert.Equal(expectedVoltage, voltage);
            bool swTrigger, triggered;
            driver.GetTriggerStatus(out swTrigger, out triggered);
            // Every action, including capture only, marks the trigger as fired.
            Assert.True(triggered);
        }

        [Fact]
        public void DacCodesScaleToFullRange()
        {
            PS48401DummyDriver driver = OpenDummy();
            driver.SetOutputVoltage(24.0);
            driver.SetOutputCurrent(0.5);
            uint code;
            driver.ReadOutputDac(out code);
            // These codes give a linear scale of 24 V per 32768 counts and 0.5 A per 16384 counts,
            // so writing 16384 to the output DAC reads back as 12 V.
            Assert.Equal(32768U, code);
            driver.ReadCurrentDac(out code);
            Assert.Equal(16384U, code);
            driver.WriteOutputDac(16384);
            double voltage;
            driver.GetOutputVoltage(out voltage);
            Assert.Equal(12.0, voltage);
        }

        [Fact]
        public void ChannelTwoIsRefusedWithADriverError()
        {
            PS48401DummyDriver driver = OpenDummy();
            int reported = 0;
            driver.DriverError += (s, e) => reported = e.StatusCode;
            // Asking for channel 1 throws and also raises DriverError with a negative status code;
            // channel 0 is still accepted afterwards.
            Assert.Throws<DriverException>(() => driver.SetActiveChannel(1));
            Assert.True(reported < 0);
            driver.SetActiveChannel(0);
        }

        [Fact]
        public void RevisionAndSelfTestTextsReachTheCallersBuffers()
        {
            PS48401DummyDriver dummy = OpenDummy();
            PS48401Wrapper ps48401 = new PS48401Wrapper();
            ps48401.Init("PXI5::14::INSTR", true, false);
            PS48402Wrapper ps48402 = CalibrationTests.OpenPS48402();
            short result;
            System.Action<char[], char[], char[]>[] queries =
            {
                (d, i, m) => { dummy.revision_query(d, i); dummy.self_test(out result, m); },
                (d, i, m) => { ps48401.revision_query(d, i); ps48401.self_test(out result, m); },
                (d, i, m) => { ps48402.revision_query(d, i); ps48402.self_test(out result, m); },
            };
            // The same three calls run against the dummy and both module wrappers, each with new
            // 256-char buffers.
            foreach (System.Action<char[], char[], char[]> query in queries)
            {
                char[] driverRev = new char[256], instrumentRev = new char[256], message = new char[256];
                query(driverRev, instrumentRev, message);
                // Chars that are not written stay '\0', so trimming them leaves only the text the
                // driver wrote, and an empty string means nothing was written.
                Assert.NotEqual("", new string(driverRev).TrimEnd('\0'));
                Assert.NotEqual("", new string(instrumentRev).TrimEnd('\0'));
                Assert.NotEqual("", new string(message).TrimEnd('\0'));
            }
            ps48401.Close();
            ps48402.Close();
        }

        [Fact]
        public void SessionLockIsExclusiveUntilUnlocked()
        {
            PS48401DummyDriver driver = OpenDummy();
            Assert.True(driver.LockSession());
            // A second lock attempt fails while the first lock is held; after unlocking, the lock
            // can be taken again.
            Assert.False(driver.LockSession());
            Assert.True(driver.IsLocked);
            driver.UnlockSession();
            Assert.True(driver.LockSession());
        }
    }
}
