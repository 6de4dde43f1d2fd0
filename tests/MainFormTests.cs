/*
 * Runs the main form the way a user would: finding and opening resources, driving the channel
 * panels and timers, and closing with disconnect. It also covers recovering from a lost session,
 * keeping settings across restarts, arming a software-triggered capture and plotting it, the
 * memory test, the low-level tools, and the help and tools dialogs. Each test starts its own form
 * and closes it, and the settings the form stores on close are read again at the next start.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alsalix.Controls;
using Alsalix.Controls.AppGraph;
using Alsalix.InstrumentDrivers;
using Alsalix.PS48402_SFP;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Runs once before any test in the class; the variable lists the two module resources that
        /// Find is expected to report next to the Dummy entry.
        /// </summary>
        static MainFormTests()
        {
            // the VISA stand-in lists these two modules
            Environment.SetEnvironmentVariable("PS4840X_VISA_RESOURCES", "PXI5::13::INSTR=0x4802;PXI5::14::INSTR=0x4412");
        }

        /// <summary>
        /// The form is built with the low-level tools tab. With a resource given, Find fills the
        /// list and the entry whose text matches exactly is opened, so module entries must include
        /// the model in brackets.
        /// </summary>
        private static MainForm Start(string resource)
        {
            MainForm form = new MainForm(true);
            form.Show();
            if (resource != null)
            {
                Ui.Get<ToolStripButton>(form, "tSB_FindInstr").PerformClick();
                ToolStripComboBox resources = Ui.Get<ToolStripComboBox>(form, "tSCB_Resource");
                resources.SelectedIndex = resources.Items.IndexOf(resource);
                Ui.Get<ToolStripButton>(form, "tSB_Open").PerformClick();
            }
            return form;
        }

        private static string Status(MainForm form)
        {
            return Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        /// <summary>
        /// The two channel panels are named with a 1 or 2 suffix.
        /// </summary>
        private static PS48402ChannelControl Channel(MainForm form, int number)
        {
            return Ui.Get<PS48402ChannelControl>(form, "pS48402ChannelControl" + number);
        }

        [Fact]
        public void LowLevelToolsTabOnlyWithTheSwitch()
        {
            // The tools tab is the third tab and appears only when the constructor is passed true.
            Assert.Equal(2, Ui.Get<TabControl>(new MainForm(false), "tabControl1").TabCount);
            Assert.Equal(3, Ui.Get<TabControl>(new MainForm(true), "tabControl1").TabCount);
        }

        [Fact]
        public void FindListsDummyAndTheConfiguredModules()
        {
            MainForm form = Start(null);
            Ui.Get<ToolStripButton>(form, "tSB_FindInstr").PerformClick();
            ToolStripComboBox resources = Ui.Get<ToolStripComboBox>(form, "tSCB_Resource");
            // Dummy is listed first, but the status counts only the two modules that were found.
            Assert.Equal(new object[] { "Dummy", "PXI5::13::INSTR (PS48402)", "PXI5::14::INSTR (PS48401)" }, resources.Items.Cast<object>());
            Assert.Equal("2 instruments found.", Status(form));
            form.Close();
        }

        [Fact]
        public void UnknownResourceGivesTheVisaError()
        {
            MainForm form = Start(null);
            Ui.Get<ToolStripComboBox>(form, "tSCB_Resource").Text = "PXI9::1::INSTR";
            Ui.Get<ToolStripButton>(form, "tSB_Open").PerformClick();
            // A typed resource that is not in the list fails while its model is queried, and the
            // status shows the error code.
            Assert.Equal("Error getting model code (0xBFFF0011).", Status(form));
            form.Close();
        }

        [Fact]
        public void OpenDummyDisablesChannelTwoAndDrivesChannelOne()
        {
            MainForm form = Start("Dummy");
            Assert.Equal("Instrument initialized.", Status(form));
            // The dummy has one channel, so the second panel is disabled.
            Assert.False(Channel(form, 2).Enabled);

            PS48402ChannelControl channel = Channel(form, 1);
            Ui.Get<AppNumericUpDown>(channel, "nUD_SetVoltage").Value = 10;
            Ui.Get<AppNumericUpDown>(channel, "nUD_SetCurrent").Value = 0.05M;
            Ui.Call(channel, "multiPictureBox1_Click", null, null);   // picture click: 2-wire
            Assert.Equal(1, Ui.Get<ComboBox>(channel, "aCB_Connection").SelectedIndex);
            channel.DisplayLoadResistance = true;
            // One timer tick refreshes the readings.
            Ui.Call(channel, "timer1_Tick", null, null);
            // 10 V into the 82 Ohm load would need about 0.122 A, so the 0.05 A limit clamps the
            // current and the clamp indicator turns red.
            Assert.Equal("0.050 Amp", Ui.Get<Label>(channel, "lbl_Current").Text.Replace(',', '.'));
            Assert.Equal(System.Drawing.Color.Red, Ui.Get<Label>(channel, "lbl_CurrentClamp").BackColor);
            // The second line of the power label holds the load resistance, which is shown because
            // DisplayLoadResistance is on.
            string ohm = Ui.Get<Label>(channel, "lbl_Power").Text.Split('\n')[1].Replace(" Ohm", "").Replace(',', '.');
            Assert.InRange(double.Parse(ohm, System.Globalization.CultureInfo.InvariantCulture), 81.0, 83.0);   // the 82 Ohm load, with noise
            form.Close();
        }

        [Fact]
        public void CloseDisconnectsWithOutputsAtZeroAndKeepsThePostTriggerValues()
        {
            MainForm form = Start("Dummy");
            PS48402ChannelControl channel = Channel(form, 1);
            Ui.Get<AppNumericUpDown>(channel, "nUD_SetVoltage").Value = 10;
            Ui.Get<AppNumericUpDown>(channel, "nUD_SetCurrent").Value = 0.05M;
            Ui.Get<AppNumericUpDown>(channel, "aNUD_PostTrigCurrent").Value = 0.5M;
            Ui.Call(channel, "multiPictureBox1_Click", null, null);
            PS48401DummyDriver driver = Ui.Get<PS48401DummyDriver>(form, "instrumentDriver");
            Ui.Call(form, "CloseDriver");   // "Disconnect before close" is on
            double current;
            driver.GetOutputCurrent(out current);
            // Disconnecting sets the output current to 0 but leaves the post-trigger current at
            // 0.5 A, opens the output and releases the lock.
            Assert.Equal(0.0, current);
            driver.GetTriggerCurrent(out current);
            Assert.Equal(0.5, current);
            int connection;
            driver.GetOutputConnection(out connection);
            Assert.Equal(0, connection);
            Assert.False(driver.IsLocked);
            form.Close();
        }

        [Fact]
        public void ALostModuleSessionReleasesTheLockAndFailsTheMemoryTest()
        {
            MainForm form = Start("PXI5::13::INSTR (PS48402)");
            IAppPxiPsuDriver driver = Ui.Get<IAppPxiPsuDriver>(form, "instrumentDriver");
            driver.Close();   // every call now gives the driver's error
            // Each panel call fails with the driver's error but still releases the session lock.
            Assert.Throws<DriverException>(() => Channel(form, 1).UpdateInstrument());
            Assert.False(driver.IsLocked);
            Assert.Throws<DriverException>(() => Channel(form, 2).DisconnectOutput());
            Assert.False(driver.IsLocked);

            Assert.Equal(new[] { "MessageBoxForm" }, Ui.AnswerDialogs(Ui.Get<ToolStripMenuItem>(form, "tSMI_MemoryTest").PerformClick));
            // The failed memory test is reported in a message box and in the status bar with the
            // exception text.
            Assert.Equal("MemoryTest exception: Invalid session handle..", Status(form));
            // With the field cleared by reflection, closing the form has no driver left to
            // disconnect.
            typeof(MainForm).GetField("instrumentDriver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, null);
            form.Close();
        }

        [Fact]
        public void OpenPS48401ThroughItsWrapper()
        {
            MainForm form = Start("PXI5::14::INSTR (PS48401)");
            Assert.Equal("Instrument initialized.", Status(form));
            Assert.False(Channel(form, 2).Enabled);
            Ui.Get<AppNumericUpDown>(Channel(form, 1), "nUD_SetVoltage").Value = 3;
            Ui.Call(Channel(form, 1), "timer1_Tick", null, null);
            // After one timer tick, the voltage reading shows the 3 V setting with three decimals.
            Assert.Equal("3.000 Volt", Ui.Get<Label>(Channel(form, 1), "lbl_Voltage").Text.Replace(',', '.'));
            form.Close();
        }

        [Fact]
        public void SettingsAreStoredOnCloseAndReadOnStart()
        {
            MainForm form = Start("Dummy");
            Ui.Get<AppNumericUpDown>(Channel(form, 1), "aNUD_PostTrigVoltage").Value = 7;
            // The connection choice is changed only to show that it is not restored at the next
            // start.
            Ui.Get<ComboBox>(Channel(form, 1), "aCB_Connection").SelectedIndex = 2;
            Ui.Get<AppComboBox>(form, "aCB_TriggerSource").SelectedIndex = 2;
            Ui.Get<AppComboBox>(form, "aCB_TriggerEdge").SelectedIndex = 1;   // falling
            Ui.Get<AppNumericUpDown>(form, "aNUD_ClkDiv").Value = 4;
            Ui.Get<ToolStripMenuItem>(form, "tSMI_PreventHotswitching").Checked = false;
            form.Close();

            form = Start(null);
            Assert.Equal(7, Ui.Get<AppNumericUpDown>(Channel(form, 1), "aNUD_PostTrigVoltage").Value);
            Assert.Equal(0, Ui.Get<ComboBox>(Channel(form, 1), "aCB_Connection").SelectedIndex);   // always disconnected at start
            Assert.Equal(2, Ui.Get<AppComboBox>(form, "aCB_TriggerSource").SelectedIndex);
            Assert.Equal(1, Ui.Get<AppComboBox>(form, "aCB_TriggerEdge").SelectedIndex);
            // Divider 4 gives 2.500 kHz, a quarter of the 10 kHz that divider 1 gives, written
            // with an SI prefix and three decimals.
            Assert.Equal("2.500 kHz", Ui.Get<Label>(form, "lbl_ClkFreq").Text.Replace(',', '.'));
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "tSMI_PreventHotswitching").Checked);
            // The last opened resource is shown again even though no instrument is opened.
            Assert.Equal("Dummy", Ui.Get<ToolStripComboBox>(form, "tSCB_Resource").Text);
            // Hot-switch prevention is turned back on before the final close, so the stored
            // settings have it on for later starts.
            Ui.Get<ToolStripMenuItem>(form, "tSMI_PreventHotswitching").Checked = true;
            form.Close();
        }

        [Fact]
        public void SoftwareTriggeredCaptureIsReadAndPlotted()
        {
            MainForm form = Start("PXI5::13::INSTR (PS48402)");
            Assert.Equal("Instrument initialized.", Status(form));
            Assert.True(Channel(form, 2).Enabled);
            Ui.Get<AppNumericUpDown>(Channel(form, 2), "nUD_SetVoltage").Value = 5;
            Ui.Get<AppNumericUpDown>(Channel(form, 1), "aNUD_PostTrigVoltage").Value = 8;
            Ui.Get<AppNumericUpDown>(Channel(form, 1), "aNUD_PostTrigCurrent").Value = 0.05M;
            Ui.Get<AppNumericUpDown>(Channel(form, 2), "aNUD_PostTrigVoltage").Value = 3;
            Ui.Get<AppNumericUpDown>(Channel(form, 2), "aNUD_PostTrigCurrent").Value = 0.5M;
            // With source index 2, the software trigger button becomes usable once the capture is
            // armed.
            Ui.Get<AppComboBox>(form, "aCB_TriggerSource").SelectedIndex = 2;
            // The trigger moves both channels to their post-trigger values and starts capturing
            // output voltage.
            Ui.Get<CheckBox>(form, "cB_Trig_UpdateIV").Checked = true;
            Ui.Get<CheckBox>(form, "cB_Trig_CaptVout").Checked = true;
            Ui.Get<CheckBox>(form, "cb_TriggerIsClock").Checked = false;
            Ui.Get<AppNumericUpDown>(form, "aNUD_ClkDiv").Value = 1;
            Ui.Get<Button>(form, "btn_Arm").PerformClick();
            Assert.True(Ui.Get<Button>(form, "btn_SWTrig").Enabled);
            Ui.Get<Button>(form, "btn_SWTrig").PerformClick();
            // The pause lets samples build up before the timer handler reads the count.
            Thread.Sleep(100);
            Ui.Call(form, "timer1_Tick", null, null);
            Assert.NotEqual("0", Ui.Get<Label>(form, "lbl_CapturedSamples").Text);
            // the panels show the values the trigger set
            Assert.Equal(8, Ui.Get<AppNumericUpDown>(Channel(form, 1), "nUD_SetVoltage").Value);
            Assert.Equal(0.05M, Ui.Get<AppNumericUpDown>(Channel(form, 1), "nUD_SetCurrent").Value);
            Assert.Equal(3, Ui.Get<AppNumericUpDown>(Channel(form, 2), "nUD_SetVoltage").Value);
            Assert.Equal(0.5M, Ui.Get<AppNumericUpDown>(Channel(form, 2), "nUD_SetCurrent").Value);

            Ui.Get<AppNumericUpDown>(Channel(form, 2), "nUD_SetVoltage").Value = 7;   // while still capturing
            Thread.Sleep(50);
            Ui.Get<Button>(form, "btn_ReadIV").PerformClick();
            Graph graph = Ui.Get<Graph>(form, "graph1");
            // One voltage trace is plotted per channel, and the form switches to the graph tab,
            // index 1.
            Assert.Equal(2, graph.Graphs.Count);
            Assert.Equal("Channel 2 Voltage", graph.Graphs[1].Name);
            // The capture starts at the post-trigger 3 V and ends at the 7 V set during the
            // capture, so each sample holds the voltage as it was when that sample was taken.
            Assert.Equal(3.0, graph.Graphs[1].Ydata[0], 6);   // recorded when it was taken
            Assert.Equal(7.0, graph.Graphs[1].Ydata[graph.Graphs[1].Ydata.Length - 1], 6);
            Assert.Equal(1, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);
            form.Close();
        }

        [Fact]
        public void ArmedCaptureDisarmsWhenTheMemoryIsFull()
        {
            MainForm form = Start("PXI5::13::INSTR (PS48402)");
            Ui.Get<AppComboBox>(form, "aCB_TriggerSource").SelectedIndex = 2;
            Ui.Get<CheckBox>(form, "cB_Trig_CaptIout").Checked = true;
            Ui.Get<AppNumericUpDown>(form, "aNUD_ClkDiv").Value = 1;
            Ui.Get<Button>(form, "btn_Arm").PerformClick();
            Ui.Get<Button>(form, "btn_SWTrig").PerformClick();
            Thread.Sleep(1000);   // 8192 samples at 10 kHz
            Ui.Call(form, "timer1_Tick", null, null);
            // 8192 samples at 10 kHz take about 0.82 s, so after the one-second pause the memory
            // is full, the capture has stopped and the arm button shows Enable again.
            Assert.Equal("Enable", Ui.Get<Button>(form, "btn_Arm").Text);
            Assert.Equal("Triggered action finished.", Status(form));
            form.Close();
        }

        [Fact]
        public void MemoryTestPassesOnBothChannels()
        {
            MainForm form = Start("PXI5::13::INSTR (PS48402)");
            // The result is shown in a message box and repeated in the status bar.
            Assert.Equal(new[] { "MessageBoxForm" }, Ui.AnswerDialogs(Ui.Get<ToolStripMenuItem>(form, "tSMI_MemoryTest").PerformClick));
            Assert.Equal("Memory test passed.", Status(form));
            form.Close();
        }

        [Fact]
        public void LowLevelToolsSetAndGetOnTheChosenChannel()
        {
            MainForm form = Start("PXI5::13::INSTR (PS48402)");
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            Ui.Get<RadioButton>(form, "rB_LLT_Channel2").Checked = true;
            Ui.Get<NumericUpDown>(form, "nUD_LLT_VoltageDacSet").Value = 0x4000;
            // The DAC code set on channel 2 reads back on channel 2 while channel 1 stays at 0, so
            // the tools act only on the selected channel.
            Ui.Get<Button>(form, "btn_LLT_VoltageDacSet").PerformClick();
            Ui.Get<Button>(form, "btn_LLT_VoltageDacGet").PerformClick();
            Assert.Equal(0x4000, Ui.Get<NumericUpDown>(form, "nUD_LLT_VoltageDacGet").Value);
            Ui.Get<RadioButton>(form, "rB_LLT_Channel1").Checked = true;
            Ui.Get<Button>(form, "btn_LLT_VoltageDacGet").PerformClick();
            Assert.Equal(0, Ui.Get<NumericUpDown>(form, "nUD_LLT_VoltageDacGet").Value);

            Ui.Get<NumericUpDown>(form, "nUD_LLT_RegisterAddress").Value = 0x1000;
            // An out-of-range register address fails, and the driver's message reaches the status
            // bar after the word Error.
            Ui.Get<Button>(form, "btn_LLT_RegisterGet").PerformClick();
            Assert.Equal("Error: Alsalix.InstrumentDrivers - Parameter 2 out of range.", Status(form));
            form.Close();
        }

        [Fact]
        public void HelpAndToolsOpenTheirDialogs()
        {
            MainForm form = Start("Dummy");
            // Each of these menu items leads to a dialog of the type named.
            Assert.Equal(new[] { "AboutBox" }, Ui.AnswerDialogs(Ui.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick));
            Assert.Equal(new[] { "Form_CalRep" }, Ui.AnswerDialogs(Ui.Get<ToolStripMenuItem>(form, "tSMI_calibrationReport").PerformClick));
            Assert.Equal(new[] { "CalForm" }, Ui.AnswerDialogs(Ui.Get<ToolStripMenuItem>(form, "tSMI_Calibration").PerformClick));
            // Clicking the status label resets it to a dash.
            Ui.Call(form, "toolStripStatusLabel1_Click", null, null);
            Assert.Equal("-", Status(form));
            form.Close();
        }
    }
}
