/*
 * Drives the calibration wizard and the calibration report through their controls, with the
 * one-channel dummy driver and with the one- and two-channel module wrappers. For each channel, a
 * wizard run enters offset and then gain for voltage, and then the same for current. The tests
 * check the driver's output connection at each stage, the progress bar and final report, the
 * values kept in the module, the restore offered on close, and that the session lock is taken and
 * given back.
 */
using System;
using System.Windows.Forms;
using Alsalix.Controls;
using Alsalix.InstrumentDrivers;
using Alsalix.PS48402_SFP;
using Xunit;

namespace Tests
{
    public class CalibrationTests
    {
        /// <summary>
        /// The constructor already needs the session lock, as the refusal test shows; Start then
        /// begins the first measuring step.
        /// </summary>
        private static CalForm ShowCalForm(IAppPxiPsuDriver driver)
        {
            CalForm form = new CalForm(driver);
            form.Show();
            Ui.Get<Button>(form, "btn_Start").PerformClick();
            return form;
        }

        /// <summary>
        /// Each call enters one reading and moves the wizard one step on, in the order offset then
        /// gain, with voltage before current.
        /// </summary>
        private static void Next(CalForm form, decimal measured)
        {
            Ui.Get<AppNumericUpDown>(form, "nUD_MeasuredValue").Value = measured;
            Ui.Get<Button>(form, "btn_Next").PerformClick();
        }

        internal static PS48402Wrapper OpenPS48402()
        {
            PS48402Wrapper driver = new PS48402Wrapper();
            driver.Init("PXI5::13::INSTR", true, false);
            return driver;
        }

        [Fact]
        public void DummyWizardStepsThroughToTheReport()
        {
            // The dummy is opened before the wizard, and the first voltage step runs with the
            // output connected 2-wire.
            PS48401DummyDriver driver = new PS48401DummyDriver();
            driver.Init("Dummy", true, false);
            CalForm form = ShowCalForm(driver);
            int connection;
            driver.GetOutputConnection(out connection);
            Assert.Equal(OutputConnection.Force, connection);

            Next(form, 0.19M);
            Next(form, 46.08M);
            // After the two voltage readings, the wizard has switched to 4-wire for the current
            // readings.
            driver.GetOutputConnection(out connection);
            Assert.Equal(OutputConnection.ExtLoad, connection);
            Next(form, 0.01M);
            Next(form, 1.52M);

            // Four steps on one channel fill the bar to 40 and show the report tab, index 2.
            Assert.Equal(40, Ui.Get<ProgressBar>(form, "progressBar1").Value);
            Assert.Equal(2, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);
            string report = Ui.Get<TextBox>(form, "tB_CalReport").Text;
            // Replace makes the check work with either decimal separator of the culture; a
            // one-channel report has no CHANNEL heading.
            Assert.Contains("Offset voltage : 0.190000 Volt", report.Replace(',', '.'));
            Assert.Contains("Gain current   : 1.520000 Ampere", report.Replace(',', '.'));
            Assert.DoesNotContain("CHANNEL", report);
            // At the end the output is left disconnected, and closing the form gives back the
            // session lock.
            driver.GetOutputConnection(out connection);
            Assert.Equal(OutputConnection.Open, connection);
            form.Close();
            Assert.False(driver.IsLocked);
        }

        [Fact]
        public void PS48401WizardStoresEachQuantityInTheModule()
        {
            PS48401Wrapper driver = new PS48401Wrapper();
            driver.Init("PXI5::14::INSTR", true, false);
            CalForm form = ShowCalForm(driver);
            foreach (decimal measured in new[] { 0.2M, 44.0M, 0.02M, 1.3M })
                Next(form, measured);
            Assert.Equal(40, Ui.Get<ProgressBar>(form, "progressBar1").Value);
            double offset, gain;
            uint offsetCode, gainCode;
            driver.GetVoltageCalValues(out offset, out gain, out offsetCode, out gainCode);
            // The module now reports the gain readings that were entered in the wizard, to six
            // decimals.
            Assert.Equal(44.0, gain, 6);
            driver.GetCurrentCalValues(out offset, out gain, out offsetCode, out gainCode);
            Assert.Equal(1.3, gain, 6);
            Assert.Empty(Ui.AnswerDialogs(form.Close));
        }

        [Fact]
        public void AbortReturnsToTheStartWithOutputsOpen()
        {
            PS48401DummyDriver driver = new PS48401DummyDriver();
            driver.Init("Dummy", true, false);
            CalForm form = ShowCalForm(driver);
            Next(form, 0.19M);
            Next(form, 46.08M);
            Ui.Get<Button>(form, "btn_Abort").PerformClick();
            int connection;
            driver.GetOutputConnection(out connection);
            Assert.Equal(OutputConnection.Open, connection);
            Assert.Equal(0, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);
            Ui.Get<Button>(form, "btn_Start").PerformClick();
            Assert.Equal(0, Ui.Get<ProgressBar>(form, "progressBar1").Value);   // a new run starts empty
            form.Close();
        }

        [Fact]
        public void PS48402WizardSetsStoresAndDatesBothChannels()
        {
            PS48402Wrapper driver = OpenPS48402();
            CalForm form = ShowCalForm(driver);
            foreach (decimal measured in new[] { 0.2M, 45.5M, 0.3M, 45.6M, 0.02M, 1.41M, 0.03M, 1.42M })
                Next(form, measured);
            // Two channels take eight steps and fill the bar to 80, and the report then has a
            // heading for each channel.
            Assert.Equal(80, Ui.Get<ProgressBar>(form, "progressBar1").Value);
            Assert.Contains("CHANNEL 1:", Ui.Get<TextBox>(form, "tB_CalReport").Text);

            double offset, gain;
            uint offsetCode, gainCode;
            // The second channel's voltage gain is the fourth reading entered, 45.6.
            driver.SetActiveChannel(1);
            driver.GetVoltageCalValues(out offset, out gain, out offsetCode, out gainCode);
            Assert.Equal(45.6, gain, 6);
            driver.UnlockSession();
            driver.LockSession();

            Ui.Get<Button>(form, "btn_Store").PerformClick();
            // Store writes the values to the module's EEPROM and reports this in the wizard's own
            // status strip.
            Assert.Equal("Calibration data stored to EEPROM.", Ui.Get<StatusStrip>(form, "statusStrip1").Items[0].Text);
            Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2026, 3, 4);
            Ui.Get<Button>(form, "btn_SetDate").PerformClick();
            uint year, month, day;
            driver.GetCalibrationDate(out year, out month, out day);
            // The year is read back without its century, followed by month and day.
            Assert.Equal(new uint[] { 26, 3, 4 }, new[] { year, month, day });
            Assert.Empty(Ui.AnswerDialogs(form.Close));   // stored: nothing to restore
        }

        [Fact]
        public void ClosingWithUnstoredValuesOffersToRestoreTheBackup()
        {
            PS48402Wrapper driver = OpenPS48402();
            CalForm form = ShowCalForm(driver);
            Next(form, 0.2M);
            Next(form, 40.0M);   // channel 1 voltage values are set in the driver now
            Assert.Equal(new[] { "MessageBoxForm" }, Ui.AnswerDialogs(form.Close, "Yes"));
            double offset, gain;
            uint offsetCode, gainCode;
            driver.GetVoltageCalValues(out offset, out gain, out offsetCode, out gainCode);
            // Answering Yes puts back the values read at the start, so the gain is the module's
            // earlier 45.0 and not the 40.0 that was entered.
            Assert.Equal(45.0, gain, 6);
            Assert.False(driver.IsLocked);

            form = ShowCalForm(driver);   // as when the first read of the values failed: no backup
            // Reflection reaches the private backup field, so this case is set up without a
            // failing driver.
            typeof(CalForm).GetField("backupCalValues", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, null);
            Next(form, 0.2M);
            Next(form, 40.0M);
            Assert.Equal(new[] { "MessageBoxForm" }, Ui.AnswerDialogs(form.Close, "Yes"));
            // Even with no backup to restore, answering Yes still lets the form close.
            Assert.False(form.Visible);
        }

        [Fact]
        public void LockedOrMissingDriverIsRefused()
        {
            PS48401DummyDriver driver = new PS48401DummyDriver();
            driver.LockSession();
            // The dummy takes a lock without Init; while that lock is held, and when there is no
            // driver at all, both forms refuse to open.
            Assert.Throws<ApplicationException>(() => new CalForm(driver));
            Assert.Throws<ApplicationException>(() => new Form_CalRep(driver));
            Assert.Throws<ApplicationException>(() => new CalForm(null));
        }

        [Fact]
        public void CalibrationReportShowsEveryChannel()
        {
            PS48401DummyDriver dummy = new PS48401DummyDriver();
            // The report reads the uninitialised dummy's values, with a voltage gain of 45, and
            // releases the lock afterwards.
            Form_CalRep form = new Form_CalRep(dummy);
            Assert.Contains("Gain voltage   : 45.000000 Volt", form.Controls[0].Text.Replace(',', '.'));
            Assert.False(dummy.IsLocked);

            PS48402Wrapper driver = OpenPS48402();
            form = new Form_CalRep(driver);
            Assert.Contains("CHANNEL 0:", form.Controls[0].Text);
            Assert.Contains("CHANNEL 1:", form.Controls[0].Text);
            driver.Close();
            // After Close the constructor fails whether the lock is refused or the read throws,
            // because both cases become ApplicationException.
            Assert.Throws<ApplicationException>(() => new Form_CalRep(driver));   // closed session
        }
    }
}
