using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Alsalix.InstrumentDrivers
{
    /// <summary>
    /// Implements IAppPxiPsuDriver by forwarding every public method to one export of the native
    /// driver, storing its status in the error field and then calling CheckAndThrow. The session
    /// handle vi is set by Init and passed to every later call, so Init must succeed before any
    /// other method is used.
    /// </summary>
    public class PS48402Wrapper : IAppPxiPsuDriver
    {
        public const uint VendorId = 0x5555;
        public const uint DeviceId = 0x4802;
        /// <summary>
        /// Every DllImport below repeats this file name as a literal, so changing this constant
        /// does not change which library the imports load.
        /// </summary>
        public const string NativeDLLName = "ps48402_32.dll";

        #region public attributes

        /// <summary>
        /// Raised for positive status codes only, and only when a handler is attached. The call
        /// itself still completes normally.
        /// </summary>
        public event EventHandler<DriverStatusMessageEventArgs> DriverWarning;
        /// <summary>
        /// Raised for negative status codes just before the DriverException is thrown. Handlers
        /// therefore run even if the caller later catches the exception.
        /// </summary>
        public event EventHandler<DriverStatusMessageEventArgs> DriverError;

        #endregion

        #region imported DLL functions

        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ClearOverCurrentStatus(uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ClearTriggerStatus(uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_close(uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_error_message(uint vi, uint statusCode, StringBuilder errorMessage);
        /// <summary>
        /// The char[] buffer is filled by the native code, so the caller must allocate it large
        /// enough for the message.
        /// </summary>
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_error_query(uint vi, out int errorCode, char[] errorMessage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetAddressCounter(uint vi, out uint addresscounter);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetActiveChannel(uint vi, out uint channel);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetCalibrationDate(uint vi, out uint year, out uint month, out uint day);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetClockDivider(uint vi, out uint divider);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetCurrentCalValues(uint vi, out double offsetcurrentcdac, out double gaincurrentcdac, out uint offsetcodecadc, out uint gaincodecadc);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetMeasuredOutputCurrent(uint vi, out double current);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetMeasuredOutputVoltage(uint vi, out double voltage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetOutputConnection(uint vi, out uint connection);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetOutputCurrentLimit(uint vi, out double current);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetOutputVoltage(uint vi, out double voltage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetOverCurrentStatus(uint vi, out uint overcurrent);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetPowerSupplyStatus(uint vi, out uint psstatus);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetTrigger(uint vi, out uint source, out uint action, out uint level, out uint mode);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetTriggerCurrent(uint vi, out double current);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetTriggerStatus(uint vi, out uint triggerstatus);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetTriggerVoltage(uint vi, out double voltage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_GetVoltageCalValues(uint vi, out double offsetvoltagevdac, out double gainvoltagevdac, out uint offsetcodevadc, out uint gaincodevadc);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_init(string resourceDescription, ushort IDQuery, ushort reset, out uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_TestMemory(uint vi, uint logSize, uint[] errorAddress, uint[] errorData, uint[] expectData, out uint foundErrors);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadAdc(uint vi, uint select, uint averages, out uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadCapturedCurrent(uint vi, double[] current, uint count);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadCapturedVoltage(uint vi, double[] voltages, uint count);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadCurrentDac(uint vi, out uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadEeprom(uint vi, uint address, out uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadMemory(uint vi, uint[] memorydata, uint length);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadOutputDac(uint vi, out uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_ReadRegister(uint vi, uint offset, out uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_reset(uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_revision_query(uint vi, [Out] char[] driverRev, [Out] char[] instrumentRev);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_self_test(uint vi, out short testResult, [Out] char[] errorMessage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetAddressCounter(uint vi, uint addresscounter);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetActiveChannel(uint vi, uint channel);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetCalibrationDate(uint vi, uint year, uint month, uint day);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetClockDivider(uint vi, uint divider);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetCurrentCalValues(uint vi, double offsetcurrent, double gaincurrent, uint offsetcode, uint gaincode);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetOutputConnection(uint vi, uint connection);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetOutputCurrentLimit(uint vi, double current);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetOutputVoltage(uint vi, double voltage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetSoftwareTrigger(uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetTrigger(uint vi, uint source, uint action, uint level, uint mode);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetTriggerCurrent(uint vi, double current);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetTriggerVoltage(uint vi, double voltage);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_SetVoltageCalValues(uint vi, double offsetvoltage, double gainvoltage, uint offsetcode, uint gaincode);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_StoreCalibrationData(uint vi);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_WriteCurrentDac(uint vi, uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_WriteEeprom(uint vi, uint address, uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_WriteMemory(uint vi, uint[] memorydata, uint length);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_WriteOutputDac(uint vi, uint data);
        [DllImport("ps48402_32.dll")]
        private static extern int ps48402_WriteRegister(uint vi, uint offset, uint data);

        #endregion

        #region private attributes

        /// <summary>
        /// Stays 0 until Init assigns the session handle. Every call made before Init passes 0 as
        /// the handle.
        /// </summary>
        private uint vi;
        /// <summary>
        /// Holds the status of the most recent native call for CheckAndThrow to inspect. Because it
        /// is one shared field, each call must be followed directly by its check, with no other
        /// driver call on the same instance in between.
        /// </summary>
        private int error;
        /// <summary>
        /// Only a flag on this instance. It does not block the native calls; callers are expected
        /// to honour it through LockSession and UnlockSession.
        /// </summary>
        private bool _isLocked = false;

        #endregion

        #region routines that should be implemented by driver developers

        /// <summary>
        /// Returns if the object is locked for shared use
        /// </summary>
        public bool IsLocked
        {
            get { return _isLocked; }
        }
        /// <summary>
        /// Fixed at 2 for this module. SetActiveChannel does not check its argument against this
        /// value.
        /// </summary>
        public uint ChannelCount
        {
            get { return 2; }
        }
        /// <summary>
        /// Fixed size reported to callers. ReadMemory and WriteMemory do not check array lengths
        /// against it; the length passed is always the array's own length.
        /// </summary>
        public uint MemSize
        {
            get { return 8192; }
        }
        public PxiPsu_Type PsuType
        {
            get { return PxiPsu_Type.PS48402; }
        }

        /// <summary>
        /// Requests a lock on the driver so that
        /// it can be shared with independent instances
        /// </summary>
        public bool LockSession()
        {
            // Returns true only for the caller that switched the flag from false to true. Any
            // later call returns false until UnlockSession runs.
            if (!_isLocked)
            {
                _isLocked = true;
                return _isLocked;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unlocks the driver so that
        /// it can be shared with independent instances
        /// </summary>
        public void UnlockSession()
        {
            // Clears the lock regardless of which caller took it. Repeated calls have no further
            // effect.
            _isLocked = false;
        }
        #endregion
        #region PS48402 wrapper functions

        /// <summary>
        /// This function will clear the Overcurrent Status register and clear the front panel OCP LED at the next Current Measurement event.
        /// </summary>
        public void ClearOverCurrentStatus()
        {
            // Every wrapper follows this pattern: store the native status in error, then call
            // CheckAndThrow, which throws on a negative status and may raise DriverWarning on a
            // positive one.
            error = ps48402_ClearOverCurrentStatus(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function will clear the trigger source and prepare the trigger system for another  trigger.  If Trigger Mode was set to Single Isolated, ClearTriggerStatus re-enables  the trigger system.
        /// </summary>
        public void ClearTriggerStatus()
        {
            error = ps48402_ClearTriggerStatus(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function will close the vi session
        /// </summary>
        public void Close()
        {
            // The vi field keeps its old value after closing. Later calls still pass that handle,
            // and the native driver decides how to respond.
            error = ps48402_close(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function gets the memory SetAddressCounter location for the next ReadMemory or  
        /// WriteMemory command.
        /// </summary>
        /// <param name="addresscounter"></param>
        public void GetAddressCounter(out uint addresscounter)
        {
            error=ps48402_GetAddressCounter(vi, out addresscounter);
            CheckAndThrow();
        }

        /// <summary>
        /// This function retrieves the current active channel on the ps48402 module or set of 
        /// ganged modules.
        /// </summary>
        /// <param name="channel"></param>
        public void GetActiveChannel(out uint channel)
        {
            error = ps48402_GetActiveChannel(vi, out channel);
            CheckAndThrow();
        }

        /// <summary>
        /// This command returns the last time the unit calibration data had been stored in the  ps48402 EEPROM.
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        public void GetCalibrationDate(out uint year, out uint month, out uint day)
        {
            error=ps48402_GetCalibrationDate(vi, out year, out month, out day);
            CheckAndThrow();
        }

        /// <summary>
        /// This function retrieves the current clock divider for the current measurement unit.
        /// </summary>
        /// <param name="divider"></param>
        public void GetClockDivider(out uint divider)
        {
            error = ps48402_GetClockDivider(vi, out divider);
            CheckAndThrow();
        }

        /// <summary>
        /// This command returns the CDAC offset and gain calibration values stored in the  ps48402 EEPROM.
        /// </summary>
        /// <param name="offsetcurrentcdac"></param>
        /// <param name="gaincurrentcdac"></param>
        /// <param name="offsetcodecadc"></param>
        /// <param name="gaincodecadc"></param>
        public void GetCurrentCalValues(out double offsetcurrentcdac, out double gaincurrentcdac, out uint offsetcodecadc, out uint gaincodecadc)
        {
            error=ps48402_GetCurrentCalValues(vi, out offsetcurrentcdac, out gaincurrentcdac, out offsetcodecadc, out gaincodecadc);
            CheckAndThrow();
        }

        /// <summary>
        /// This command returns the last measured current at the output terminals of the DUT.
        /// </summary>
        /// <param name="current"></param>
        public void GetMeasuredOutputCurrent(out double current)
        {
            error=ps48402_GetMeasuredOutputCurrent(vi,out current);
            CheckAndThrow();
        }

        /// <summary>
        /// This command returns the last measured voltage at the output terminal of the DUT.
        /// </summary>
        /// <param name="voltage"></param>
        public void GetMeasuredOutputVoltage(out double voltage)
        {
            error=ps48402_GetMeasuredOutputVoltage(vi, out voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// This function returns the output connection (Kelvin or Local mode) that is currently  active.
        /// </summary>
        /// <param name="connection"></param>
        public void GetOutputConnection(out int connection)
        {
            // The native call returns an unsigned value, which is reinterpreted as int for the
            // interface. A value above int.MaxValue would come out negative.
            uint temp;
            error=ps48402_GetOutputConnection(vi, out temp);
            // The conversion runs before the status check, so on failure it converts whatever the
            // native call left in temp, and then CheckAndThrow throws.
            connection = (int)temp;
            CheckAndThrow();
        }

        /// <summary>
        /// This function returns the output current limit in Amperes.
        /// </summary>
        /// <param name="current"></param>
        public void GetOutputCurrent(out double current)
        {
            error=ps48402_GetOutputCurrentLimit(vi, out current);
            CheckAndThrow();
        }

        /// <summary>
        /// This function returns the programmed output voltage in Volts.
        /// </summary>
        /// <param name="voltage"></param>
        public void GetOutputVoltage(out double voltage)
        {
            error=ps48402_GetOutputVoltage(vi, out voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// This function will return the state of the over current status bit. The bit will be  cleared by issuing the ClearOverCurrent command or removing (and re-­connecting)  device output terminals.
        /// </summary>
        /// <param name="overcurrent"></param>
        public void GetOverCurrentStatus(out uint overcurrent)
        {
            error=ps48402_GetOverCurrentStatus(vi, out overcurrent);
            CheckAndThrow();
        }

        /// <summary>
        /// This function will return the state of the power supply status registers.
        /// Power Supply Status Bits:
        /// bit 0 Control – UCVS and LCVS lines out of range
        /// bit 1 InSense – Internal sense circuit error
        /// bit 2 ExSense – External sense circuit error
        /// bit 3 PciPower – PXI power supply is not available
        /// bit 4 CalPower – Cal power supply is not available
        /// bit 6 RAM – Test memory access error
        /// </summary>
        /// <param name="psstatus"></param>
        public void GetPowerSupplyStatus(out uint psstatus)
        {
            error=ps48402_GetPowerSupplyStatus(vi, out psstatus);
            CheckAndThrow();
        }

        /// <summary>
        /// This function retrieves the current PXI/MMIO trigger settings used in the ps48402 
        /// module.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="action"></param>
        /// <param name="level"></param>
        /// <param name="mode"></param>
        public void GetTrigger(out uint source, out uint action, out uint level, out uint mode)
        {
            error=ps48402_GetTrigger(vi, out source, out action, out level, out mode);
            CheckAndThrow();
        }

        /// <summary>
        /// This function gets the trigger target in current mode. If trigger mode is set to  manual, then the trigger level will still be displayed.
        /// </summary>
        /// <param name="current"></param>
        public void GetTriggerCurrent(out double current)
        {
            error=ps48402_GetTriggerCurrent(vi, out current);
            CheckAndThrow();
        }

        /// <summary>
        /// This function will return the state of the trigger status registers
        /// </summary>
        /// <param name="swTrigger"></param>
        /// <param name="triggered"></param>
        public void GetTriggerStatus(out bool swTrigger, out bool triggered)
        {
            // Both flags default to false, so a cleared bit, or a status of 0 on failure, reports
            // no trigger.
            swTrigger = false;
            triggered = false;
            uint status;
            error = ps48402_GetTriggerStatus(vi, out status);
            // Bit 0 maps to swTrigger and bit 1 to triggered, and the other bits are ignored. For
            // example, a status of 3 sets both flags, and a status of 2 sets only triggered.
            if ((status & 0x1) > 0) swTrigger = true;
            if ((status & 0x2) > 0) triggered = true;
            // The flags are decoded before the status is checked. If the call failed, the
            // exception is thrown after decoding, and the caller never sees the flags.
            CheckAndThrow();
        }

        /// <summary>
        /// This function gets the trigger target in voltage mode. If trigger mode is set to manual, then the trigger level will still be displayed.
        /// </summary>
        /// <param name="voltage"></param>
        public void GetTriggerVoltage(out double voltage)
        {
            error=ps48402_GetTriggerVoltage(vi, out voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// This command returns the VDAC gain and offset calibration values stored in the  ps48402 EEPROM.
        /// </summary>
        /// <param name="offsetvoltagevdac"></param>
        /// <param name="gainvoltagevdac"></param>
        /// <param name="offsetcodevadc"></param>
        /// <param name="gaincodevadc"></param>
        public void GetVoltageCalValues(out double offsetvoltagevdac, out double gainvoltagevdac, out uint offsetcodevadc, out uint gaincodevadc)
        {
            error = ps48402_GetVoltageCalValues(vi, out offsetvoltagevdac, out gainvoltagevdac, out offsetcodevadc, out gaincodevadc);
            CheckAndThrow();
        }

        /// <summary>
        /// This function creates a new VI session and initializes the ps48402 model and 
        /// allocation information. The driver will verify that the PXI slot contains a valid ps48402 module or set of ganged modules. If the IDQuery parameter is set to true, 
        /// the ps48402 instrument will verify that the Test Memory, core CPLD, and firmware are 
        /// working properly.
        /// </summary>
        /// <param name="resourceDescription"></param>
        /// <param name="iDQuery"></param>
        /// <param name="reset"></param>
        public void Init(string resourceDescription, bool iDQuery, bool reset)
        {
            // Overwrites vi. Calling Init again replaces the previous handle without closing it
            // through this class.
            error=ps48402_init(resourceDescription, ViBoolean(iDQuery), ViBoolean(reset), out vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function checks the ps48402 module’s test memory.
        /// </summary>
        /// <param name="logSize"></param>
        /// <param name="errorAddress"></param>
        /// <param name="errorData"></param>
        /// <param name="expectedData"></param>
        /// <param name="foundErrors"></param>
        public void TestMemory(uint logSize, uint[] errorAddress, uint[] errorData, uint[] expectedData, out uint foundErrors)
        {
            // The caller allocates the three arrays. foundErrors may exceed the number of log
            // entries the driver can store in them.
            error=ps48402_TestMemory(vi, logSize, errorAddress, errorData, expectedData, out foundErrors);
            CheckAndThrow();
        }

        /// <summary>
        /// This function reads the captured ADC value.
        /// </summary>
        /// <param name="select"></param>
        /// <param name="averages"></param>
        /// <param name="data"></param>
        public void ReadAdc(uint select, uint averages, out uint data)
        {
            error=ps48402_ReadAdc(vi, select, averages, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function reads the captured currents from the ps48402 module.
        /// </summary>
        /// <param name="currents"></param>
        public void ReadCapturedCurrent(double[] currents)
        {
            // The caller chooses how many samples to read by sizing the array; for example, a
            // 100-element array requests 100 values. A null array throws before the native call,
            // and an empty one passes a count of 0.
            error=ps48402_ReadCapturedCurrent(vi, currents, (uint)currents.Length);
            CheckAndThrow();
        }


        /// <summary>
        /// This function reads the captured voltage from the ps48402 module.
        /// </summary>
        /// <param name="voltages"></param>
        public void ReadCapturedVoltage(double[] voltages)
        {
            // The count is taken from the array length, as in ReadCapturedCurrent. The native code
            // writes into the caller's array in place.
            error=ps48402_ReadCapturedVoltage(vi, voltages, (uint)voltages.Length);
            CheckAndThrow();
        }

        /// <summary>
        /// This function reads the value set to the current DAC.
        /// </summary>
        /// <param name="data"></param>
        public void ReadCurrentDac(out uint data)
        {
            error=ps48402_ReadCurrentDac(vi, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function reads the specified EEPROM address and retrieves the value stored on that EEPROM.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        public void ReadEeprom(uint address, out uint data)
        {
            error=ps48402_ReadEeprom(vi, address, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function retrieves the programmed test memory values from the ps48402 module. Memory commands will work only if IDQuery is set to true in Init command
        /// </summary>
        /// <param name="memorydata"></param>
        public void ReadMemory(uint[] memorydata)
        {
            // The read starts at the address set by SetAddressCounter and covers the array's
            // length. For example, a 16-element array reads 16 words.
            error=ps48402_ReadMemory(vi, memorydata, (uint)memorydata.Length);
            CheckAndThrow();
        }

        /// <summary>
        /// This function reads the value set to the output DAC.
        /// </summary>
        /// <param name="data"></param>
        public void ReadOutputDac(out uint data)
        {
            error=ps48402_ReadOutputDac(vi, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function retrieves the programmed Analog and/or PXI register values from the  ps48402 module.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="data"></param>
        public void ReadRegister(uint offset, out uint data)
        {
            error=ps48402_ReadRegister(vi, offset, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function resets the ps48402 module or modules. This operation will also allow users or the software driver to retrieve Model and Format numbers.
        /// </summary>
        public void reset()
        {
            error=ps48402_reset(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function returns the revision numbers of the instrument driver and of the  instrument firmware.
        /// </summary>
        /// <param name="driverRev"></param>
        /// <param name="instrumentRev"></param>
        public void revision_query(char[] driverRev, char[] instrumentRev)
        {
            // Both char arrays are output buffers filled by the native code, so the caller must
            // allocate them beforehand.
            error=ps48402_revision_query(vi, driverRev, instrumentRev);
            CheckAndThrow();
        }

        /// <summary>
        /// This function performs a self-test on the ps48402 module. Testing is currently accomplished by the same internal calls as the InitWithOptions command.
        /// A “PASS” indicates that the instrument is working properly.  A result of “FAIL” is accompanied by a description of the error that occurred.
        /// </summary>
        /// <param name="testResult"></param>
        /// <param name="errorMessage"></param>
        public void self_test(out short testResult, char[] errorMessage)
        {
            // errorMessage is an output buffer filled by the native code. testResult is returned
            // separately from the status that CheckAndThrow inspects.
            error=ps48402_self_test(vi, out testResult, errorMessage);
            CheckAndThrow();
        }

        /// <summary>
        /// This function sets the memory SetAddressCounter location for the next ReadMemory or WriteMemory command.
        /// </summary>
        /// <param name="addresscounter"></param>
        public void SetAddressCounter(uint addresscounter)
        {
            error=ps48402_SetAddressCounter(vi, addresscounter);
            CheckAndThrow();
        }

        /// <summary>
        /// This function sets the current active channel on the ps48402 module or set of 
        /// ganged modules.
        /// Set the active channel between 1 and module’s channel function gives the maximum
        /// value allowed.
        /// </summary>
        /// <param name="channel"></param>
        public void SetActiveChannel(int channel)
        {
            // The int is reinterpreted as uint with no range check. For example, -1 is passed as
            // 4294967295, and the native driver decides whether that is valid.
            error=ps48402_SetActiveChannel(vi, (uint)channel);
            CheckAndThrow();
        }

        /// <summary>
        /// This command stores the CPU host’s system time/date in the unit EEPROM.
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        public void SetCalibrationDate(uint year, uint month, uint day)
        {
            // The date is passed as three separate values and stored by the native driver. No
            // validation happens here.
            error=ps48402_SetCalibrationDate(vi, year, month, day);
            CheckAndThrow();
        }

        /// <summary>
        /// This function sets the clock divider for the current measurement unit.
        /// see ps48402 software reference manual to see PS48402 Clock Divider
        /// values for different divider values
        /// </summary>
        /// <param name="divider"></param>
        public void SetClockDivider(uint divider)
        {
            error=ps48402_SetClockDivider(vi, divider);
            CheckAndThrow();
        }

        /// <summary>
        /// This command stores the current DAC offset and gain calibration values in the ps48402 EEPROM.
        /// Refer to the old Pattern Rider’s PS483 documentation for details of current measurement  calibration.
        /// </summary>
        /// <param name="offsetcurrent"></param>
        /// <param name="gaincurrent"></param>
        /// <param name="offsetcode"></param>
        /// <param name="gaincode"></param>
        public void SetCurrentCalValues(double offsetcurrent, double gaincurrent, uint offsetcode, uint gaincode)
        {
            // Only forwards the four values. StoreCalibrationData is the separate call that
            // commits calibration data to EEPROM.
            error=ps48402_SetCurrentCalValues(vi, offsetcurrent, gaincurrent, offsetcode, gaincode);
            CheckAndThrow();
        }

        /// <summary>
        /// This command is used to switch between PS48402 in Kelvin or Local mode.
        /// </summary>
        /// <param name="connection"></param>
        public void SetOutputConnection(int connection)
        {
            // The int is reinterpreted as uint with no range check, mirroring GetOutputConnection.
            error=ps48402_SetOutputConnection(vi, (uint)connection);
            CheckAndThrow();
        }

        /// <summary>
        /// This function sets the output current limit. This parameter specifies  the maximum current limit to be supplied at terminals in Amperes.
        /// </summary>
        /// <param name="current"></param>
        public void SetOutputCurrent(double current)
        {
            error=ps48402_SetOutputCurrentLimit(vi, current);
            CheckAndThrow();
        }


        /// <summary>
        /// This function sets the output voltage. This parameter sets the output voltage in Volts.
        /// </summary>
        /// <param name="voltage"></param>
        public void SetOutputVoltage(double voltage)
        {
            error=ps48402_SetOutputVoltage(vi, voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// This function issues a software trigger.
        /// </summary>
        public void SetSoftwareTrigger()
        {
            error=ps48402_SetSoftwareTrigger(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function sets the receiver trigger source, action, level, and mode
        /// </summary>
        /// <param name="source"></param>
        /// <param name="action"></param>
        /// <param name="level"></param>
        /// <param name="mode"></param>
        public void SetTrigger(uint source, uint action, uint level, uint mode)
        {
            error=ps48402_SetTrigger(vi, source, action, level, mode);
            CheckAndThrow();
        }

        /// <summary>
        /// This function sets the trigger target in current mode. The trigger mode must be set to Dynamic with  the SetMeasurementMode command first.
        /// </summary>
        /// <param name="current"></param>
        public void SetTriggerCurrent(double current)
        {
            error=ps48402_SetTriggerCurrent(vi, current);
            CheckAndThrow();
        }



        /// <summary>
        /// This function sets the trigger target in voltage mode. The trigger mode must be set to Dynamic with the SetMeasurementMode command first.
        /// </summary>
        /// <param name="voltage"></param>
        public void SetTriggerVoltage(double voltage)
        {
            error=ps48402_SetTriggerVoltage(vi, voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// This command stores the VDAC offset and gain calibration values in the ps48402 EEPROM.
        /// The offset and gain set the parameters used to convert output DAC voltage command values into actual voltage.
        /// Refer to old Pattern Rider’s PS483 documentation for more details of voltage measurement  calibration.
        /// </summary>
        /// <param name="offsetvoltage"></param>
        /// <param name="gainvoltage"></param>
        /// <param name="offsetcode"></param>
        /// <param name="gaincode"></param>
        public void SetVoltageCalValues(double offsetvoltage, double gainvoltage, uint offsetcode, uint gaincode)
        {
            // Only forwards the four values. StoreCalibrationData is the separate call that
            // commits calibration data to EEPROM.
            error=ps48402_SetVoltageCalValues(vi, offsetvoltage, gainvoltage, offsetcode, gaincode);
            CheckAndThrow();
        }

        /// <summary>
        /// This command stores the CPU host’s system time/date and the current Calibration Data (i.e., both voltage and current data) in the unit EEPROM.
        /// </summary>
        public void StoreCalibrationData()
        {
            // Writes both the voltage and current calibration sets, so the matching
            // Set...CalValues calls should come first.
            error=ps48402_StoreCalibrationData(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// This function writes data to the current DAC.
        /// </summary>
        /// <param name="data"></param>
        public void WriteCurrentDac(uint data)
        {
            error=ps48402_WriteCurrentDac(vi, data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function writes data to the EEPROM.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        public void WriteEeprom(uint address, uint data)
        {
            error=ps48402_WriteEeprom(vi, address, data);
            CheckAndThrow();
        }

        /// <summary>
        /// This function writes test data to the memory in the ps48402 module. Memory commands will work only if IDQuery is set to true in Init command
        /// </summary>
        /// <param name="memorydata"></param>
        public void WriteMemory(uint[] memorydata)
        {
            // Writes the whole array starting at the current address counter, so SetAddressCounter
            // should come first when a specific start address matters. A null array throws before
            // the native call.
            error=ps48402_WriteMemory(vi, memorydata, (uint)memorydata.Length);
            CheckAndThrow();
        }

        /// <summary>
        /// This function writes data to the output DAC.
        /// </summary>
        /// <param name="data"></param>
        public void WriteOutputDac(uint data)
        {
            error=ps48402_WriteOutputDac(vi, data);
            CheckAndThrow();
        }


        /// <summary>
        /// This function writes data to an Analog or PXI address.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="data"></param>
        public void WriteRegister(uint offset, uint data)
        {
            // Writes the raw value to the given offset. No range or value checks are done in this
            // class.
            error=ps48402_WriteRegister(vi, offset, data);
            CheckAndThrow();
        }

        #endregion

        #region private procedures

        /// <summary>
        /// This is a private procedure and cannot be called by clients.
        /// It checks for an error status and throws an exception if an error is found.
        /// It should be called after every driver call.
        /// All driver functions return an error status, which can be converted to
        /// an error message with this call. 
        /// </summary>
        private void CheckAndThrow()
        {
            // The message buffer holds 256 characters and is handed to the native lookup, which
            // fills it. It is allocated on every call, even when the status is 0.
            StringBuilder sb = new StringBuilder(256);
            // Negative status means error, positive means warning, and zero means success with no
            // action taken.
            if (error < 0)
            {
                try
                {
                    // The negative status is reinterpreted as unsigned for the native lookup. For
                    // example, -1 is passed as 4294967295, which has the same bit pattern the
                    // driver returned. The lookup's own return value is not checked.
                    ps48402_error_message(vi, (uint)error, sb);
                }
                catch (Exception ex)
                {
                    ///the driver has encountered an error and was unable
                    ///to retrieve the error message. Log the current message and 
                    ///read the driver documentation for more information.
                    throw new Exception(ex.Message, ex);
                }
                // The event is raised only when at least one handler is attached. The exception is
                // thrown in either case.
                if (DriverError != null)
                {
                    DriverStatusMessageEventArgs DriverErrorArgs = new DriverStatusMessageEventArgs(error, sb.ToString(), "PS48402Wrapper");
                    DriverError(this, DriverErrorArgs);
                }
                // Carries both the text and the raw negative status. If the lookup wrote nothing,
                // the message is empty.
                throw new DriverException(sb.ToString(), error); 
            }

            // The message text is looked up only when a warning handler exists, so warnings with
            // no subscriber cost no extra native call. Unlike the error path, an exception from
            // this lookup is not wrapped.
            if (error > 0 && DriverWarning != null)
            {
                ps48402_error_message(vi, (uint)error, sb);
                DriverStatusMessageEventArgs DriverWarningArgs = new DriverStatusMessageEventArgs(error, sb.ToString(), "PS48402Wrapper");
                DriverWarning(this, DriverWarningArgs);
            }
        }


        /// <summary>
        /// private procedure for conversion from boolean to ushort
        /// </summary>
        /// <param name="boolval"></param>
        /// <returns></returns>
        private ushort ViBoolean(bool boolval)
        { if (boolval) return 1; else return 0; }
        #endregion
    }
}
