using System;
using System.Linq;

namespace Alsalix.InstrumentDrivers
{
    public class PS48401DummyDriver : IAppPxiPsuDriver
    {
        public const uint VendorId = 0x5555;
        public const uint DeviceId = 0;

        #region Event handling
        public event System.EventHandler<DriverStatusMessageEventArgs> DriverWarning;
        public event System.EventHandler<DriverStatusMessageEventArgs> DriverError;

        private int error = 0;
        #endregion

        #region properties
        private bool _isLocked;
        public bool IsLocked
        {
            get { return _isLocked; }
        }

        public uint ChannelCount
        {
            get { return 1U; }
        }

        public uint MemSize
        {
            get { return 0x4000U; }
        }

        public PxiPsu_Type PsuType
        {
            get { return PxiPsu_Type.PS48401; }
        }

        /// <summary>
        /// Default load of 82 Ω, used by every connected output calculation.
        /// </summary>
        private decimal _loadResistance = 82M;
        public decimal LoadResistance
        {
            get
            {
                return _loadResistance;
            }
            // Changing the load re-evaluates current limiting, because the same settings can cross
            // into or out of the limit at a different resistance.
            set
            {
                _loadResistance = value;
                OutputParameterChanged();
            }
        }
        #endregion

        #region methods

        //Locks the session of the driver object.
        public bool LockSession()
        {
            // Returns true only when this call takes the lock. A second call while locked returns
            // false and leaves the lock held.
            if (this._isLocked == false)
            {
                this._isLocked = true;
            }
            else
            {
                return false;
            }
            return _isLocked;
        }


        //Unlocks the session of the driver object.

        //The LockSession function must be called before unlocking a session.  The LockSession function sets the _isLocked variable to true which then indicates that the session has been locked.
        public void UnlockSession()
        {
            // Clears the lock whether or not LockSession succeeded earlier.
            this._isLocked = false;
        }
        //Clears the OverCurrentStatus bit to False.
        public void ClearOverCurrentStatus()
        {
            hardwareStatus.overCurrent_Latched = false;
        }


        //Clears the TriggerStatus to False.
        public void ClearTriggerStatus()
        {
            hardwareStatus.triggerStatus = false;
        }


        //Closes the session of the driver object.
        public void Close()
        {

        }

        //Returns the current Address Counter value.
        // 		addresscounter - Address Counter

        public void GetAddressCounter(out uint addresscounter)
        {
            addresscounter = hardwareStatus.addressCounter;
        }

        //Returns the active channel of the Driver object.
        // 		channel - Active Channel
        public void GetActiveChannel(out uint channel)
        {
            channel = 0;
        }


        //Reads the Calibration Date for the power supply.
        // 		year - Year
        // 		month - Month (1-12)
        // 		day - Day (1-31)
        public void GetCalibrationDate(out uint year, out uint month, out uint day)
        {
            throw new NotSupportedException("PS48401 module does not support GetCalibrationDate function");
        }


        //Reads the Clock Divider parameter.
        // 		divider - Clock Rate Divider (63 - 4294967295)
        public void GetClockDivider(out uint divider)
        {
            divider = hardwareStatus.clockDivider;
        }


        //Reads the current calibration values.
        // 		offsetcurrentcdac - Measured output current at ideal ADC code 0
        // 		gaincurrentcdac - Slope (hardware DAC value per Ampere)
        // 		offsetcodecadc - Measured ADC value at ideal 0A
        // 		gaincodecadc - Slope (measured ADC value per hardware DAC value)
        public void GetCurrentCalValues(out double offsetcurrentcdac, out double gaincurrentcdac, out uint offsetcodecadc, out uint gaincodecadc)
        {

            // Fixed calibration values returned on every call. StoreCurrentCalValues throws, so
            // these never change.
            offsetcurrentcdac = 0.1;
            gaincurrentcdac = 1.5;
            offsetcodecadc = 0x100;
            gaincodecadc = 0xE000;
        }


        //Returns the measured output current. A required wait period is
        //       automatically implemented for the ACQ process.
        // 		current - Measured Output Current (-2A to 2A)
        public void GetMeasuredOutputCurrent(out double current)
        {
            current = CalcOutputCurrent(true);
        }


        //Returns the measured output voltage. A required wait period is
        //       automatically implemented for the ACQ process.
        // 		voltage - Measured Output Voltage (-30 to 30V)
        public void GetMeasuredOutputVoltage(out double voltage)
        {
            voltage = CalcOutputVoltage(true);
        }


        //Returns the connection status of the bipolar channel.
        // 		connection - connection (0 - Disconnected 1 - Connected)
        public void GetOutputConnection(out int connection)
        {
            connection = hardwareStatus.connection;
        }


        //Returns the programmed output current for the
        //       bipolar channel.
        // 		current - Output Current (-2A to 2A)
        public void GetOutputCurrent(out double current)
        {
            current = hardwareStatus.programmedCurrent;
        }

        //Returns the programmed output voltage for the
        //       bipolar channel.
        // 		voltage - Output Voltage (-30 to 30V)
        public void GetOutputVoltage(out double voltage)
        {
            voltage = hardwareStatus.programmedVoltage;
        }


        //Reads the OverCurrentStatus bit of the instrument status, which
        //       indicates that the output current dropped to the current limit.
        // indicates that the output current dropped to the current limit.
        // This parameter  will latch until the ClearOverCurrentStatus
        // function is invoked.
        // 		overcurrent
        public void GetOverCurrentStatus(out uint overcurrent)
        {
            // Reports the latched flag, not the live one, so a past limit condition stays visible
            // after the output recovers.
            overcurrent = (uint)(hardwareStatus.overCurrent_Latched ? 1: 0);
        }


        //Reads the Power Supply Status parameter. Warning and Power-
        //       On Self-Test probably belong here.
        // 		psstatus - PS Status (0 - Powered Down 1 - Powered Up)
        public void GetPowerSupplyStatus(out uint psstatus)
        {
            // Maps the stored bool to 0 or 1, matching the documented 0 = powered down, 1 =
            // powered up.
            psstatus = ViBoolean(hardwareStatus.pSUStatus);
        }


        //Reads the current trigger configuration.
        // 		source - Trigger Source (0 - Sampled State 1 - Software 2 - Hardware)
        // 		action - Action to Trigger (0 - None 1 - Voltage/Current)
        // 		level - Trigger Level (0 - TTLTRG0, 1 - TTLTRG1, 2 - TTLTRG2, 3 - TTLTRG3, 4 - TTLTRG4, 5 - No Trigger)
        // 		mode - Trigger Mode (0 - One Shot 1 - Infinite)
        public void GetTrigger(out uint source, out uint action, out uint level, out uint mode)
        {
            source = hardwareStatus.triggerSource;
            action = hardwareStatus.triggerAction;
            level = hardwareStatus.triggerLevel;
            mode = hardwareStatus.triggerMode;
        }


        //Reads the programmed trigger output current.
        // 		current - Trigger Output Current (-2A to 2A)
        public void GetTriggerCurrent(out double current)
        {
            current = hardwareStatus.programmedTriggerCurrent;
        }


        //Returns the trigger status of the instrument. This is an indication of whether an 
        //       ARM command has been processed correctly by the instrument.
        // 		swTrigger - Software Trigger status
        // 		triggered - Trigger status
        public void GetTriggerStatus(out bool swTrigger, out bool triggered)
        {
            // Both outputs report the same single flag. It is set by SetSoftwareTrigger and
            // cleared by ClearTriggerStatus or Reset.
            swTrigger = hardwareStatus.triggerStatus;
            triggered = hardwareStatus.triggerStatus;
        }


        //Reads the programmed trigger output voltage.
        // 		voltage - Trigger Output Voltage (-30 to 30V)
        public void GetTriggerVoltage(out double voltage)
        {
            voltage = hardwareStatus.programmedTriggerVoltage;
        }


        //Reads the current calibration values.
        // 		offsetvoltagevdac - Measured output voltage at ideal ADC code 0
        // 		gainvoltagevdac - Slope (hardware DAC value per Volt) 
        // 		offsetcodevadc - Measured ADC value at ideal 0V 
        // 		gaincodevadc - Slope (measured ADC value per hardware DAC value)
        public void GetVoltageCalValues(out double offsetvoltagevdac, out double gainvoltagevdac, out uint offsetcodevadc, out uint gaincodevadc)
        {
            // Fixed voltage calibration values, which never change for the same reason as the
            // current values.
            offsetvoltagevdac = 0.1;
            gainvoltagevdac = 45.0;
            offsetcodevadc = 0x100;
            gaincodevadc = 0xE000;
        }


        //Resets the instrument to a known state.
        // 		resourceDescription - Device Identifier
        public void Init(string resourceDescription, bool iDQuery, bool reset)
        {
            // Clears all settings to the defaults in HardwareStatus.Reset, then marks the supply
            // powered up. With reset set, the same Reset runs again, so the outcome matches.
            // resourceDescription and iDQuery are not consulted.
            hardwareStatus.Reset();
            hardwareStatus.pSUStatus = true;
            if (reset == true)
            {
                this.reset();
            }
        }

        //Tests memory data lines and memory addresses on a DSP with a diagnostic algorithm.  This is a debug function.
        // 		logSize - LogSize (Range 1 - 4096)
        // 		errorAddress - An array of faulted addresses
        // 		errorData - An array of data values programmed into the error addresses by the test
        // 		expectedData - An array of the expected data as written by the test
        // 		foundErrors - The number of failures found by the test
        public void TestMemory(uint logSize, uint[] errorAddress, uint[] errorData, uint[] expectedData, out uint foundErrors)
        {
            errorAddress = new uint[0];
            errorData = new uint[0];
            expectedData = new uint[0];
            foundErrors = 0;
        }


        //Starts an analog-to-digital conversion and returns the result in the data parameter.
        //       The select parameter indicates which conversion to perform. The choices are:
        //       select               conversion
        //       0x00 output voltage
        //       0x01 board voltage
        //       0x02 driver temperature
        //       0x03 output current
        // 		select - 0 = Output Voltage, 1 = Board Voltage, 2 = Driver Temperature, 3 = Output Current
        // 		averages - 1 - 16
        // 		data - Binary Measurement Value
        public void ReadAdc(uint select, uint averages, out uint data)
        {
            // Every conversion returns the same mid-scale code, whatever select and averages are.
            data = 0x8000;
        }


        //Reads the 32 captured current values.
        // 		Currents - Current Values (32 readings)
        public void ReadCapturedCurrent(double[] currents)
        {
            // Fills every element of the caller's array whatever its length, and does not check
            // for 32 readings. Each element gets an independent noisy sample. A null array throws
            // on Length.
            for (int i = 0; i < currents.Length; i++)
            {
                currents[i] = CalcOutputCurrent(true);
            }
        }

        //Reads the 32 captured voltage values.
        // 		Voltages - Voltage Values (32 readings)
        public void ReadCapturedVoltage(double[] voltages)
        {
            // Same as ReadCapturedCurrent: the caller's array sets the count, and each voltage
            // reading is sampled separately.
            for (int i = 0; i < voltages.Length; i++)
            {
                voltages[i] = CalcOutputVoltage(true);
            }
        }


        //Reads the instantaneous current DAC data.
        // 		data - Current DAC Data (0 - 2.0)
        public void ReadCurrentDac(out uint data)
        {
            // Scales 0 to 2 A onto a 16-bit code, rounding by adding 0.5 before truncation. 1.0 A
            // gives 32768.5, which becomes 32768. The code is kept within 0 to 65535, so 2.0 A
            // gives 65535 and a negative current gives 0.
            data = (uint)Math.Max(0.0, Math.Min(65535.0, (hardwareStatus.programmedCurrent/2.0)*65536.0 + 0.5));
        }


        //Reads the stored eeprom data at the given address.
        // 		address - eeprom address
        // 		data - eeprom data
        public void ReadEeprom(uint address, out uint data)
        {
            throw new NotImplementedException("ReadEeprom method is not implemented");
        }


        //Reads interleaved current/voltage data from the timing Memory.
        // 		memorydata - Memory Data
        public void ReadMemory(uint[] memorydata)
        {
            throw new NotImplementedException("ReadMemory method is not implemented");
        }


        //Reads the instantaneous voltage DAC data.
        // 		data - Voltage DAC Data (0 - 48.0)
        public void ReadOutputDac(out uint data)
        {
            // Same scaling on a 48 V full scale. 24 V gives code 32768, and 12 V gives 16384.
            data = (uint)(((hardwareStatus.programmedVoltage / 48.0) * 65536.0) + 0.5);
        }


        //Actions the user configurable value from the card’s hardware registers at the given offset.
        // 		offset - Byte Offset
        public void ReadRegister(uint offset, out uint data)
        {
            // A single value stands for all registers, so the offset is not used. It holds the
            // last value written by WriteRegister, or 0 after Reset.
            data = hardwareStatus.registerValue;
        }


        //Resets the cards setup to a known state.
        public void reset()
        {
            hardwareStatus.Reset();
        }


        //Returns the driver and instrument revisions.
        // 		driverRev - Driver Revision
        // 		instrumentRev - Firmware Revision
        public void revision_query(char[] driverRev, char[] instrumentRev)
        {
            "1.0".ToCharArray().CopyTo(driverRev, 0);
            "Not Available".ToCharArray().CopyTo(instrumentRev, 0);
        }


        //Returns an instrument self test result message.
        // 		testResult - Pass / Fail Status
        // 		errorMessage - Test Message
        public void self_test(out short testResult, char[] errorMessage)
        {
            testResult = 0;
            "Selftest ok".ToCharArray().CopyTo(errorMessage, 0);
        }


        //Sets the card's hardware Address Counter value.
        //addresscounter - Address Counter
        public void SetAddressCounter(uint addresscounter)
        {
            hardwareStatus.addressCounter = addresscounter;
        }


        //Selects the active channel with which to operate.
        // 		channel - Active Channel: 0-Bipolar, 1 - High Current
        public void SetActiveChannel(int channel)
        {
            if (channel > 0)
                error = unchecked((int)0xBFFC0001);
            else
                error = 0;

            if (error < 0)
            {
                string DetailedError = "Invalid value parameter 1";
                if (DriverError != null)
                {
                    DriverStatusMessageEventArgs eventArgs = new DriverStatusMessageEventArgs(error, DetailedError, "PS48401Wrapper");
                    DriverError(this, eventArgs);
                }
                throw new DriverException(DetailedError, error);
            }
        }

        //Stores the Calibration Date for the power supply.
        // 		year - Year
        // 		month - Month (1-12)
        // 		day - Day (1-31)
        public void SetCalibrationDate(uint year, uint month, uint day)
        {
            throw new NotSupportedException("PS48401 module does not support SetCalibrationDate function");

        }


        //Sets the Clock Divider parameter.
        // 		divider - Clock Rate Divider (63 - 4294967295)
        public void SetClockDivider(uint divider)
        {
            // Stored as given, with no check against the documented 63 minimum. Reset sets it to
            // 1.
            hardwareStatus.clockDivider = divider;
        }


        //Saves the current calibration values.
        // 		offsetcurrent - Measured Output Voltage at ideal ADC code 0
        // 		gaincurrent - Slope (hardware DAC value per Ampere) 
        // 		offsetcode - Measured ADC value at ideal 0A
        // 		gaincode - Slope (measured ADC value per hardware DAC value)
        public void StoreCurrentCalValues(double offsetcurrent, double gaincurrent, uint offsetcode, uint gaincode)
        {
            throw new NotImplementedException("PS48401Wrapper.StoreCurrentCalValues() is not implemented yet.");
        }


        //Sets the connection status of the bipolar channel.
        // 		connection - connection (0 - Disconnected 1 - Connected)
        public void SetOutputConnection(int connection)
        {
            // Any positive value counts as connected in the output calculations. Zero or a
            // negative value counts as disconnected.
            hardwareStatus.connection = connection;
            OutputParameterChanged();
        }


        //Sets the output current for the bipolar channel.
        // 		current - Output Current (-2A to 2A)
        public void SetOutputCurrent(double current)
        {
            // Setters store values without range checks, then refresh the current-limit flags from
            // the new setpoint.
            hardwareStatus.programmedCurrent = current;
            OutputParameterChanged();
        }


        //Sets the output voltage for the bipolar channel.
        // 		voltage - Output Voltage (-30 to 30V)
        public void SetOutputVoltage(double voltage)
        {
            hardwareStatus.programmedVoltage = voltage;
            OutputParameterChanged();
        }


        //Powers-up / powers-down the card.
        // 		psstatus - PS Status (0 - Powered Down 1 - Powered Up)
        public void SetPowerSupplyStatus(uint psstatus)
        {
            // Any non-zero value counts as powered up. The flags are re-evaluated, although the
            // output calculations do not read the power state.
            hardwareStatus.pSUStatus = psstatus != 0;
            OutputParameterChanged();
        }


        //Asserts a software trigger. If the configured trigger action is a
        //       voltage/current step, the trigger voltage and current become the output values.
        public void SetSoftwareTrigger()
        {
            hardwareStatus.triggerStatus = true;
            // Only trigger actions 1, 4 and 5 copy the trigger setpoints into the live outputs.
            // Any other action just sets the status flag. The flags are re-evaluated after the
            // copy because the output may now be in current limit.
            if((hardwareStatus.triggerAction == 1) || (hardwareStatus.triggerAction == 4) || (hardwareStatus.triggerAction == 5))
            {
                hardwareStatus.programmedVoltage = hardwareStatus.programmedTriggerVoltage;
                hardwareStatus.programmedCurrent = hardwareStatus.programmedTriggerCurrent;
                OutputParameterChanged();

            }
        }

        //Configures the trigger sub-system.
        // 		source - Trigger Source (0 - Sampled State 1 - Software 2 - Hardware)
        // 		action - Action to Trigger (0 - None 1 - Voltage/Current)
        // 		level - Trigger Level (0 - TTLTRG0, 1 - TTLTRG1, 2 - TTLTRG2, 3 - TTLTRG3, 4 - TTLTRG4, 5 - No Trigger)
        // 		mode - Trigger Mode (0 - One Shot 1 - Infinite)
        public void SetTrigger(uint source, uint action, uint level, uint mode)
        {
            hardwareStatus.triggerSource = source;
            hardwareStatus.triggerAction = action;
            hardwareStatus.triggerLevel = level;
            hardwareStatus.triggerMode = mode;
        }


        //Sets the Output Current value to be used after a trigger action has occurred.
        // 		current - Trigger Output Current (-2A to 2A)
        public void SetTriggerCurrent(double current)
        {
            hardwareStatus.programmedTriggerCurrent = current;
        }


        //Sets the Output Voltage value to be used after a trigger action has occurred.
        // 		voltage - Trigger Output Voltage (-30 to 30V)
        public void SetTriggerVoltage(double voltage)
        {
            hardwareStatus.programmedTriggerVoltage = voltage;
        }


        //Saves the current calibration values.
        // 		offsetvoltage - Measured output voltage at ideal ADC code 0
        // 		gainvoltage - Slope (hardware DAC value per Volt) 
        // 		offsetcode - Measured ADC value at ideal 0V
        // 		gaincode - Slope (measured ADC value per hardware DAC value)
        public void StoreVoltageCalValues(double offsetvoltage, double gainvoltage, uint offsetcode, uint gaincode)
        {
            throw new NotImplementedException("PS48401Wrapper.StoreVoltageCalValues() is not implemented yet.");
        }


        //Actions the current DAC. Input is an integer number which correlates 
        //       to the pin codes of the DAC.  This function does not store data in EEPROM.
        // 		data - Current DAC Data (0 - 65535)
        public void WriteCurrentDac(uint data)
        {
            // Inverse of ReadCurrentDac: code 32768 gives 1.0 A. Unlike SetOutputCurrent, this
            // does not call OutputParameterChanged, so the over-current flags keep their previous
            // state until another setter runs.
            hardwareStatus.programmedCurrent = ((double)data) * (2.0 / 65536.0);
        }


        //Writes data to an eeprom address.
        // 		address - eeprom address
        // 		data - eeprom data
        public void WriteEeprom(uint address, uint data)
        {
            throw new NotImplementedException("WriteEeprom method is not implemented");
        }


        //Performs a DSP mediated memory write to the card.
        // 		memorydata - Array of memory data
        // 		length - Length of Array
        public void WriteMemory(out uint memorydata, uint length)
        {
            throw new NotImplementedException("WriteMemory method is not implemented");
        }


        //Actions the voltage DAC. Input is an integer number which correlates to the pin 
        //       codes of the DAC. This function does not store data in EEPROM.
        // 		data - Voltage DAC Data (0 - 65535)
        public void WriteOutputDac(uint data)
        {
            // Code 32768 gives 24 V on the 48 V full scale. The over-current flags are not
            // recomputed here either.
            hardwareStatus.programmedVoltage = ((double)data) * (48.0 / 65536.0);
        }


        //Provides direct access to a user configurable register on the card.
        // 		offset - Byte Offset
        public void WriteRegister(uint offset, uint data)
        {
            // The offset is not used. Every write replaces the one stored register value.
            hardwareStatus.registerValue = data;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// There is one generator per driver instance. Readings taken in quick succession draw
        /// successive values, so repeated measurements differ.
        /// </summary>
        private Random random = new Random();

        /// <summary>
        /// Adds uniform noise in [-30 µA, +30 µA). NextDouble returns values in [0, 1), so the span
        /// is 60 µA, shifted down by half.
        /// </summary>
        private void AddCurrentNoise(ref double current)
        {
            // let's use 60uA as +-0.003% per 2 amps for this noise
            double currentNoise = (random.NextDouble() * (60.0E-6)) - (30.0E-6);
            current += currentNoise;
        }

        /// <summary>
        /// Adds uniform noise in [-3 mV, +3 mV), using the same shift as the current noise.
        /// </summary>
        private void AddVoltageNoise(ref double voltage)
        {
            // let's use 6mV as +-0.02% per 30 volts for this noise
            double voltageNoise = (random.NextDouble() * (6.0E-3)) - (3.0E-3);
            voltage += voltageNoise;
        }

        /// <summary>
        /// Computes the current seen by the load, or 0 A plus noise when disconnected. When
        /// connected it is Ohm's law, V/R, capped at the programmed current. For example, 10 V
        /// across 82 Ω gives about 0.122 A. With a 0.05 A limit the result is clamped to exactly
        /// 0.05 A. The cap only limits from above, so negative results are not clamped.
        /// </summary>
        private double CalcOutputCurrent(bool addNoise)
        {
            double current = 0;
            if(hardwareStatus.connection > 0)
            {
                // The decimal resistance is converted to double here, so a zero resistance gives
                // infinity or NaN, not an exception.
                current = hardwareStatus.programmedVoltage / (double)_loadResistance;
                if (current > hardwareStatus.programmedCurrent)
                    current = hardwareStatus.programmedCurrent;
            }
            
            if (addNoise)
                AddCurrentNoise(ref current);

            return current;
        }

        /// <summary>
        /// Computes the voltage seen by the load. When disconnected it is the programmed voltage,
        /// as an open-circuit reading. When connected it is I·R, capped at the programmed voltage.
        /// For example, 0.05 A into 82 Ω gives 4.1 V, below a 10 V setting. With a 1 A limit, 82 V
        /// is capped to 10 V.
        /// </summary>
        private double CalcOutputVoltage(bool addNoise)
        {
            double voltage = hardwareStatus.programmedVoltage;
            if (hardwareStatus.connection > 0)
            {
                voltage = hardwareStatus.programmedCurrent * (double)_loadResistance;
                if (voltage > hardwareStatus.programmedVoltage)
                    voltage = hardwareStatus.programmedVoltage;
            }

            if (addNoise)
                AddVoltageNoise(ref voltage);

            return voltage;
        }

        /// <summary>
        /// Current-limit detection compares the noise-free current for exact equality with the
        /// programmed limit. This works because the clamp assigns the limit value itself. Noise
        /// must stay off here or the comparison would almost never match. While disconnected the
        /// current is 0, so a programmed limit of 0 A also counts as over-current. The latched flag
        /// is only set here. It is cleared only by ClearOverCurrentStatus, because
        /// HardwareStatus.Reset leaves it untouched.
        /// </summary>
        private void OutputParameterChanged()
        {
            // Example: 10 V, 0.05 A and 82 Ω gives V/R = 0.122 A, which clamps to 0.05 A, so both
            // flags are set. At 0.2 A no clamp happens and only the live flag is cleared.
            if(CalcOutputCurrent(false) == hardwareStatus.programmedCurrent)
            {
                hardwareStatus.overCurrent = true;
                hardwareStatus.overCurrent_Latched = true;
            }
            else
            {
                hardwareStatus.overCurrent = false;
            }
        }

        //This Converts .Net boolean values into visa bool.
        private ushort ViBoolean(bool boolval)
        {
            if (boolval == false)
                return 0;
            return 1;
        }
        #endregion

        private HardwareStatus hardwareStatus = new HardwareStatus();
        /// <summary>
        /// Holds all simulated instrument state for the one channel. Each driver instance owns its
        /// own copy.
        /// </summary>
        private class HardwareStatus
        {
            public uint addressCounter;
            public uint clockDivider;
            public int connection;
            public bool overCurrent;
            public bool overCurrent_Latched;
            public double programmedCurrent;
            public double programmedVoltage;
            public double programmedTriggerCurrent;
            public double programmedTriggerVoltage;
            public bool pSUStatus;
            public bool triggerStatus;
            public uint triggerSource;
            public uint triggerAction;
            public uint triggerLevel;
            public uint triggerMode;
            public uint registerValue;

            /// <summary>
            /// Restores power-on defaults: outputs 0, disconnected, powered up, clock divider 1.
            /// The latched over-current flag is not touched.
            /// </summary>
            public void Reset()
            {
                addressCounter = 0;
                clockDivider = 1;
                connection = 0;
                overCurrent = false;
                programmedCurrent = 0.0;
                programmedVoltage = 0.0;
                programmedTriggerCurrent = 0.0;
                programmedTriggerVoltage = 0.0;
                pSUStatus = true;
                triggerStatus = false;
                triggerSource = 0;
                triggerAction = 0;
                triggerLevel = 0;
                triggerMode = 0;
                registerValue = 0;
            }
        }
    }
}
