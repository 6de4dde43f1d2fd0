/*
 * A panel for one output channel of a power supply, reached through an IAppPxiPsuDriver. It holds
 * the programmed and post-trigger voltage and current, the connection mode and the readback
 * displays. Editing a numeric box or the connection selector sends the value to the instrument at
 * once. timer1_Tick polls the driver, writes the programmed values back into the boxes and updates
 * the meters. Each driver sequence takes the session lock, calls SetActiveChannel(ChannelNumber)
 * and then UnlockSession. The shared noInstrUpdate flag stops the ValueChanged handlers from
 * sending values back while the code itself fills the boxes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Alsalix.InstrumentDrivers;
using System.Drawing;

namespace Alsalix.PS48402_SFP
{
    public partial class PS48402ChannelControl : UserControl
    {
        #region Fields and Properties


        /// <summary>
        /// Wait in milliseconds after the output is set to zero and before the connection is
        /// changed.
        /// </summary>
        private int dischargetime_ms = 100;
        /// <summary>
        /// While true, the ValueChanged handlers leave the instrument alone. AdvancePostTrigValues
        /// and timer1_Tick set it while they write into the setpoint boxes.
        /// </summary>
        private bool noInstrUpdate;
        /// <summary>
        /// Optional error sink; every call site checks it for null first.
        /// </summary>
        public StatusUpdateCallback UpdateStatus;

        public string Title { get { return groupBox1.Text; } set { groupBox1.Text = value; } }
        public bool PostTriggerValuesEnabled { get { return gB_PostTrig.Enabled; } set { gB_PostTrig.Enabled = value; } }
        #endregion
        public IAppPxiPsuDriver InstrumentDriver { get; set; }
        public int ChannelNumber { get; set; }
        /// <summary>
        /// Turns the readback labels, the meters and the polling timer on or off together, so
        /// turning it off also stops the setpoint boxes from being refreshed from the instrument.
        /// </summary>
        public bool EnableReadback
        {
            get { return lbl_Voltage.Enabled; }
            set
            {
                lbl_Voltage.Enabled = value; lbl_Current.Enabled = value; lbl_Power.Enabled = value; lbl_CurrentClamp.Enabled = value;
                aAM_Current.Enabled = value; aAM_Voltage.Enabled = value;
                timer1.Enabled = value;
            }
        }
        /// <summary>
        /// When true, the output is set to zero and allowed to settle around every connection
        /// change.
        /// </summary>
        public bool PreventHotSwitch { get; set; }
        /// <summary>
        /// When true, timer1_Tick adds a voltage/current resistance line to the power label.
        /// </summary>
        public bool DisplayLoadResistance { get; set; }

        #region Constructor
        public PS48402ChannelControl()
        {
            InitializeComponent();
            // This raises aCB_Connection_SelectedIndexChanged. InstrumentDriver is still null
            // here, so only the picture changes.
            aCB_Connection.SelectedIndex = 0;   // Disconnected
        }
        #endregion

        /// <summary>
        /// Copies the post-trigger values into the setpoint boxes with noInstrUpdate raised. Only
        /// the display changes and nothing is sent to the instrument.
        /// </summary>
        public void AdvancePostTrigValues()
        {
            noInstrUpdate = true;
            nUD_SetCurrent.Value = aNUD_PostTrigCurrent.Value;
            nUD_SetVoltage.Value = aNUD_PostTrigVoltage.Value;
            noInstrUpdate = false;
        }
        /// <summary>
        /// Returns true only when a driver exists and LockSession succeeded. The caller then holds
        /// the lock and must call UnlockSession. On false no lock is held.
        /// </summary>
        public bool CheckDriverAccess(bool sendStatusUpdate)
        {
            if (InstrumentDriver == null)
            {
                if (sendStatusUpdate && UpdateStatus != null) UpdateStatus("No Instrument. connection", StatusLevel.Error);
                return false;
            }
            if (!InstrumentDriver.LockSession())
            {
                if (sendStatusUpdate && UpdateStatus != null) UpdateStatus("Instrument session is locked", StatusLevel.Error);
                return false;
            }
            return true;
        }
        public void DisconnectOutput()
        {
            // The finally block releases the lock even if a driver call throws.
            if (!this.Enabled || !CheckDriverAccess(true)) return;
            try
            {
                InstrumentDriver.SetActiveChannel(ChannelNumber);
                // Output voltage and current go to zero and the wait lets them settle before the
                // connection is opened.
                InstrumentDriver.SetOutputVoltage(0.0);
                InstrumentDriver.SetOutputCurrent(0.0);
                Thread.Sleep(dischargetime_ms);
                InstrumentDriver.SetOutputConnection(OutputConnection.Open);
            }
            finally
            {
                InstrumentDriver.UnlockSession();
            }
        }
        /// <summary>
        /// The Connect value is cast from the selector index, so the combo item order
        /// (Disconnected, 2-wire, 4-wire) must match the numeric values of PS48402Connections.
        /// </summary>
        public PS48402ChannelSettings GetControls()
        {
            PS48402ChannelSettings data = new PS48402ChannelSettings();
            data.Voltage = nUD_SetVoltage.Value;
            data.Current = nUD_SetCurrent.Value;
            data.Connect = (PS48402Connections)aCB_Connection.SelectedIndex;
            data.PostTrig_Voltage = aNUD_PostTrigVoltage.Value;
            data.PostTrig_Current = aNUD_PostTrigCurrent.Value;
            return data;
        }
        /// <summary>
        /// Each assignment raises its ValueChanged handler with noInstrUpdate false. When a driver
        /// is set, every value is therefore sent as it is applied, and the connection is applied
        /// last.
        /// </summary>
        public void SetControls(PS48402ChannelSettings settings)
        {
            nUD_SetVoltage.Value = settings.Voltage;
            nUD_SetCurrent.Value = settings.Current;
            aNUD_PostTrigVoltage.Value = settings.PostTrig_Voltage;
            aNUD_PostTrigCurrent.Value = settings.PostTrig_Current;
            aCB_Connection.SelectedIndex = (int)settings.Connect;
        }
        /// <summary>
        /// Sends a snapshot of every control within one locked session. With PreventHotSwitch it
        /// sets the output to zero, waits dischargetime_ms, switches the connection, waits 10 ms,
        /// and then programs the new setpoints.
        /// </summary>
        public void UpdateInstrument()
        {
            if (!this.Enabled || !CheckDriverAccess(true)) return;
            PS48402ChannelSettings data = GetControls();
            try
            {
                InstrumentDriver.SetActiveChannel(ChannelNumber);
                if(PreventHotSwitch)
                {
                    InstrumentDriver.SetOutputVoltage(0.0);
                    InstrumentDriver.SetOutputCurrent(0.0);
                    Thread.Sleep(dischargetime_ms);
                }
                InstrumentDriver.SetOutputConnection((int)data.Connect);
                if(PreventHotSwitch)
                {
                    Thread.Sleep(10);
                }
                InstrumentDriver.SetOutputVoltage((double)data.Voltage);
                InstrumentDriver.SetOutputCurrent((double)data.Current);
                InstrumentDriver.SetTriggerVoltage((double)data.PostTrig_Voltage);
                InstrumentDriver.SetTriggerCurrent((double)data.PostTrig_Current);
            }
            finally
            {
                InstrumentDriver.UnlockSession();
            }
        }
        /// <summary>
        /// Updates the picture first, then retries LockSession until it succeeds. With
        /// PreventHotSwitch the setpoints are set to zero before switching, so they are restored
        /// from the boxes afterwards.
        /// </summary>
        private void aCB_Connection_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool locked = false;
            multiPictureBox1.SelectedIndex = aCB_Connection.SelectedIndex;
            while (InstrumentDriver != null && !locked)
            {
                locked = InstrumentDriver.LockSession();
                if (locked)
                {
                    InstrumentDriver.SetActiveChannel(ChannelNumber);
                    if (PreventHotSwitch)
                    {
                        InstrumentDriver.SetOutputVoltage(0.0);
                        InstrumentDriver.SetOutputCurrent(0.0);
                        Thread.Sleep(dischargetime_ms);
                    }
                    InstrumentDriver.SetOutputConnection(aCB_Connection.SelectedIndex);
                    if (PreventHotSwitch)
                    {
                        Thread.Sleep(10);
                        InstrumentDriver.SetOutputVoltage((double)nUD_SetVoltage.Value);
                        InstrumentDriver.SetOutputCurrent((double)nUD_SetCurrent.Value);
                    }
                    InstrumentDriver.UnlockSession();
                }
            }
        }
        /// <summary>
        /// Without the lock the tick does nothing and sends no status message. The programmed
        /// values are read into the boxes under noInstrUpdate so their handlers do not send them
        /// back.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.Enabled && CheckDriverAccess(false)) try
                {
                    InstrumentDriver.SetActiveChannel(ChannelNumber);
                    noInstrUpdate = true;
                    uint overCurrent;
                    double val;
                    InstrumentDriver.GetOutputVoltage(out val);
                    nUD_SetVoltage.Value = (decimal)val;
                    InstrumentDriver.GetOutputCurrent(out val);
                    nUD_SetCurrent.Value = (decimal)val;
                    // Cleared here and again in the finally block, so a failed read cannot leave
                    // the handlers muted.
                    noInstrUpdate = false;
                    InstrumentDriver.GetMeasuredOutputVoltage(out val);
                    aAM_Voltage.Value = (decimal)val;
                    lbl_Voltage.Text = string.Format("{0:F3} Volt", val);
                    InstrumentDriver.GetMeasuredOutputCurrent(out val);
                    aAM_Current.Value = (decimal)val;
                    lbl_Current.Text = string.Format("{0:F3} Amp", val);
                    // Power comes from the meter values. For example, 12 V and 0.5 A gives "6.00
                    // Watt".
                    lbl_Power.Text = string.Format("{0:F2} Watt", aAM_Current.Value * aAM_Voltage.Value);
                    if (DisplayLoadResistance)
                    {
                        // Zero current gives "Inf" and avoids dividing by zero. For example, 12 V
                        // / 0.5 A gives "24.00 Ohm".
                        string resistance = aAM_Current.Value == 0 ? "Inf" : (aAM_Voltage.Value / aAM_Current.Value).ToString("F2");
                        lbl_Power.Text += string.Format("\r\n{0} Ohm", resistance);
                    }
                    // The over-current status is cleared after it is read. The indicator turns red
                    // only on ticks where the driver reports it again, and goes back to pale pink
                    // otherwise.
                    InstrumentDriver.GetOverCurrentStatus(out overCurrent);
                    if (overCurrent != 0)
                    {
                        lbl_CurrentClamp.BackColor = Color.Red;
                        InstrumentDriver.ClearOverCurrentStatus();
                    }
                    else lbl_CurrentClamp.BackColor = Color.FromArgb(255, 245, 245);
                }
                catch (Alsalix.InstrumentDrivers.DriverException dEx)
                {
                    // Only DriverException is reported to UpdateStatus; any other exception passes
                    // on after the finally block runs.
                    if (UpdateStatus != null) UpdateStatus(dEx.Message, StatusLevel.Error);
                }
                finally
                {
                    noInstrUpdate = false;
                    InstrumentDriver.UnlockSession();
                }
        }
        /// <summary>
        /// Retries the lock until it is taken. Skipped while noInstrUpdate is set or when no driver
        /// is attached.
        /// </summary>
        private void nUD_SetVoltage_ValueChanged(object sender, EventArgs e)
        {
            bool locked = false;
            multiPictureBox1.SelectedIndex = aCB_Connection.SelectedIndex;
            while (!noInstrUpdate && InstrumentDriver != null && !locked)
            {
                locked = InstrumentDriver.LockSession();
                if (locked)
                {
                    InstrumentDriver.SetActiveChannel(ChannelNumber);
                    InstrumentDriver.SetOutputVoltage((double)nUD_SetVoltage.Value);
                    InstrumentDriver.UnlockSession();
                }
            }
        }
        /// <summary>
        /// Same pattern as the voltage handler, for the programmed current.
        /// </summary>
        private void nUD_SetCurrent_ValueChanged(object sender, EventArgs e)
        {
            bool locked = false;
            multiPictureBox1.SelectedIndex = aCB_Connection.SelectedIndex;
            while (!noInstrUpdate && InstrumentDriver != null && !locked)
            {
                locked = InstrumentDriver.LockSession();
                if (locked)
                {
                    InstrumentDriver.SetActiveChannel(ChannelNumber);
                    InstrumentDriver.SetOutputCurrent((double)nUD_SetCurrent.Value);
                    InstrumentDriver.UnlockSession();
                }
            }
        }
        /// <summary>
        /// Cycles 0 → 1 → 2 → 0. Setting SelectedIndex raises the connection handler, which
        /// programs the instrument.
        /// </summary>
        private void multiPictureBox1_Click(object sender, EventArgs e)
        {
            aCB_Connection.SelectedIndex = (aCB_Connection.SelectedIndex + 1) % 3;
        }
        private void multiPictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight to show the picture can be clicked.
            multiPictureBox1.BackColor = ControlPaint.Light(SystemColors.Highlight, 1.6f);
        }

        private void multiPictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Goes back to the control's own background when the pointer leaves.
            multiPictureBox1.BackColor = BackColor;
        }
        /// <summary>
        /// Sends the post-trigger voltage at once, with the same lock-retry pattern and
        /// noInstrUpdate guard as the setpoint handlers.
        /// </summary>
        private void aNUD_PostTrigVoltage_ValueChanged(object sender, EventArgs e)
        {
            bool locked = false;
            while (!noInstrUpdate && InstrumentDriver != null && !locked)
            {
                locked = InstrumentDriver.LockSession();
                if (locked)
                {
                    InstrumentDriver.SetActiveChannel(ChannelNumber);
                    InstrumentDriver.SetTriggerVoltage((double)aNUD_PostTrigVoltage.Value);
                    InstrumentDriver.UnlockSession();
                }
            }
        }
        /// <summary>
        /// Sends the post-trigger current at once, with the same lock-retry pattern and guard.
        /// </summary>
        private void aNUD_PostTrigCurrent_ValueChanged(object sender, EventArgs e)
        {
            bool locked = false;
            while (!noInstrUpdate && InstrumentDriver != null && !locked)
            {
                locked = InstrumentDriver.LockSession();
                if (locked)
                {
                    InstrumentDriver.SetActiveChannel(ChannelNumber);
                    InstrumentDriver.SetTriggerCurrent((double)aNUD_PostTrigCurrent.Value);
                    InstrumentDriver.UnlockSession();
                }
            }
        }
    }
}
