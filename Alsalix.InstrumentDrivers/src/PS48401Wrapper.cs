/*
 * Exposes a single-channel PXI power supply through the IAppPxiPsuDriver interface by forwarding
 * each call over P/Invoke to the native ps48401 library. Init opens a session, stores its handle
 * in vi and switches the supply output on; every later call passes that handle. Each wrapper
 * stores the native status in the shared error field and then calls CheckAndThrow, which raises
 * DriverError and throws DriverException on a negative status, raises DriverWarning on a positive
 * one, and does nothing on zero. Close switches the output off before releasing the session. The
 * lock flag lives only in this object, and no other method here reads it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace Alsalix.InstrumentDrivers
{
    /// <summary>
    /// Stateful wrapper around one native session. Init must succeed before any other call, because
    /// every method passes the handle vi, which stays 0 until then.
    /// </summary>
    public class PS48401Wrapper : IAppPxiPsuDriver
    {
        /*VENDOR & PRODUCT ID CODES*/
        public const uint VendorId = 0x1761;
        /// <summary>
        /// Fixed PCI identifiers for this module type; nothing in this class reads them.
        /// </summary>
        public const uint DeviceId = 0x4412;
        /// <summary>
        /// Every DllImport below repeats this file name as its own literal, because attribute
        /// arguments cannot reference this constant. Changing the constant alone does not change
        /// which library is loaded.
        /// </summary>
        public const string NativeDLLName = "ps48401_32.dll";


        #region NATIVE DLL IMPORTS
        /// <summary>
        /// Every import returns an int status that CheckAndThrow reads as follows: negative is an
        /// error, positive is a warning, zero is success. The first argument is the session handle
        /// from ps48401_init.
        /// </summary>
        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ClearOverCurrentStatus(uint vi);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ClearTriggerStatus(uint vi);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_close(uint vi);

        /// <summary>
        /// Fills the caller's StringBuilder with the text for a status code. CheckAndThrow sizes
        /// that builder at 256 characters.
        /// </summary>
        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_error_message(uint vi, uint statusCode, System.Text.StringBuilder errorMessage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_error_query(uint vi, out int errorCode, char[] errorMessage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetAddressCounter(uint vi, out uint addresscounter);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetClockDivider(uint vi, out uint divider);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetMeasuredOutputCurrent(uint vi, out double current);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetMeasuredOutputVoltage(uint vi, out double voltage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetOutputConnection(uint vi, out uint connection);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetOutputCurrentLimit(uint vi, out double current);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetOutputVoltage(uint vi, out double voltage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetOverCurrentStatus(uint vi, out uint overcurrent);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetPowerSupplyStatus(uint vi, out uint psstatus);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetTrigger(uint vi, out uint source, out uint action, out uint level, out uint mode);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetTriggerCurrent(uint vi, out double current);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetTriggerStatus(uint vi, out uint triggerstatus);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_GetTriggerVoltage(uint vi, out double voltage);

        /// <summary>
        /// The two flags travel as 16-bit integers, 0 or 1, as produced by ViBoolean. The session
        /// handle comes back through vi.
        /// </summary>
        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_init(string resourceDescription, UInt16 IDQuery, UInt16 reset, out uint vi);

        /// <summary>
        /// The three arrays are allocated by the caller and filled by native code. logSize is
        /// passed separately from the arrays, and TestMemory forwards it unchanged.
        /// </summary>
        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_MemoryTest(uint vi, uint logSize, uint[] errorAddress, uint[] errorData, uint[] expectData, out uint foundErrors);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadAdc(uint vi, uint select, uint averages, out uint data);

        /// <summary>
        /// count tells the native side how many samples to write into the array.
        /// ReadCapturedCurrent and ReadCapturedVoltage pass the array length here.
        /// </summary>
        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadCapturedCurrent(uint vi, double[] current, uint count);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadCapturedVoltage(uint vi, double[] voltages, uint count);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadCurrentCalValues(uint vi, out double offsetcurrentcdac, out double gaincurrentcdac, out uint offsetcodecadc, out uint gaincodecadc);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadCurrentDac(uint vi, out uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadEeprom(uint vi, uint address, out uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadID(uint vi, out uint id);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadMaximumPower(uint vi, out double power);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadMemory(uint vi, uint[] memorydata, uint length);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadOutputDac(uint vi, out uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadRegister(uint vi, uint offset, out uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_ReadVoltageCalValues(uint vi, out double offsetvoltagevdac, out double gainvoltagevdac, out uint offsetcodevadc, out uint gaincodevadc);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_reset(uint vi);

        /// <summary>
        /// The [Out] char buffers are allocated by the caller and filled by native code. Their
        /// capacity depends entirely on the arrays passed to revision_query or self_test.
        /// </summary>
        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_revision_query(uint vi, [Out] char[] driverRev, [Out] char[] instrumentRev);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_self_test(uint vi, out Int16 testResult, [Out] char[] errorMessage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetAddressCounter(uint vi, uint addresscounter);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetClockDivider(uint vi, uint divider);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetOutputConnection(uint vi, uint connection);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetOutputCurrentLimit(uint vi, double current);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetOutputVoltage(uint vi, double voltage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetPowerSupplyStatus(uint vi, uint psstatus);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetSoftwareTrigger(uint vi);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetTrigger(uint vi, uint source, uint action, uint level, uint mode);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetTriggerCurrent(uint vi, double current);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_SetTriggerVoltage(uint vi, double voltage);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_StoreCurrentCalValues(uint vi, double offsetcurrent, double gaincurrent, uint offsetcode, uint gaincode);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_StoreVoltageCalValues(uint vi, double offsetvoltage, double gainvoltage, uint offsetcode, uint gaincode);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_WriteCurrentDac(uint vi, uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_WriteEeprom(uint vi, uint address, uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_WriteID(uint vi, uint id);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_WriteMemory(uint vi, uint[] memorydata, uint length);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_WriteOutputDac(uint vi, uint data);

        [DllImport("ps48401_32.dll")]
        private static extern int ps48401_WriteRegister(uint vi, uint offset, uint data);
        #endregion NATIVE DLL IMPORTS

        #region PRIVATE MEMBERS
        /// <summary>
        /// Session handle written by ps48401_init in Init and passed to every native call,
        /// including ps48401_close.
        /// </summary>
        private uint vi;
        /// <summary>
        /// Status of the most recent native call, or of SetActiveChannel. Each method overwrites it
        /// immediately before calling CheckAndThrow, so the check always sees that method's own
        /// result.
        /// </summary>
        private int error;
        /// <summary>
        /// Advisory flag only: no native call or other wrapper method checks it.
        /// </summary>
        private bool _isLocked = false;
        #endregion PRIVATE MEMBERS

        #region IAppPxiPsuDriver Members
        public bool IsLocked
        {
            get { return _isLocked; }
        }

        public event EventHandler<DriverStatusMessageEventArgs> DriverWarning;

        public event EventHandler<DriverStatusMessageEventArgs> DriverError;

        /// <summary>
        /// Returns true only for the call that moves the flag from false to true. A second
        /// LockSession returns false until UnlockSession clears the flag.
        /// </summary>
        public bool LockSession()
        {
            if (!_isLocked)
            {
                _isLocked = true;
                return _isLocked;
            }
            return false;
        }

        public void UnlockSession()
        {
            _isLocked = false;
        }

        public void ClearOverCurrentStatus()
        {
            error = ps48401_ClearOverCurrentStatus(vi);
            CheckAndThrow();
        }

        public void ClearTriggerStatus()
        {
            error = ps48401_ClearTriggerStatus(vi);
            CheckAndThrow();
        }

        public void Close()
        {
            // The supply is switched off before the session is released, because afterwards the
            // handle is no longer usable. If switching off fails, ps48401_close still runs and
            // the switch-off exception is the one thrown.
            try
            {
                error = ps48401_SetPowerSupplyStatus(vi, 0x0);
                CheckAndThrow();
            }
            finally
            {
                error = ps48401_close(vi);
            }
            // Reached only when the switch-off succeeded. It reports the status of ps48401_close.
            CheckAndThrow();
        }

        public void GetAddressCounter(out uint addresscounter)
        {
            error = ps48401_GetAddressCounter(vi, out addresscounter);
            CheckAndThrow();
        }

        public void GetCalibrationDate(out uint year, out uint month, out uint day)
        {
            // The native library exposes no calibration-date call, so this interface member always
            // throws. The out parameters are never assigned.
            throw new System.NotSupportedException("PS48401 module does not support GetCalibrationDate function");
        }

        public void GetClockDivider(out uint divider)
        {
            error = ps48401_GetClockDivider(vi, out divider);
            CheckAndThrow();
        }

        public void GetCurrentCalValues(out double offsetcurrentcdac, out double gaincurrentcdac, out uint offsetcodecadc, out uint gaincodecadc)
        {
            error = ps48401_ReadCurrentCalValues(vi, out offsetcurrentcdac, out gaincurrentcdac, out offsetcodecadc, out gaincodecadc);
            CheckAndThrow();
        }

        public void GetMeasuredOutputCurrent(out double current)
        {
            error = ps48401_GetMeasuredOutputCurrent(vi, out current);
            CheckAndThrow();
        }

        public void GetMeasuredOutputVoltage(out double voltage)
        {
            error = ps48401_GetMeasuredOutputVoltage(vi, out voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// The native value is an unsigned integer and is cast to int before the status is checked.
        /// In an unchecked context, values above int.MaxValue become negative, for example
        /// 0xFFFFFFFF becomes -1.
        /// </summary>
        public void GetOutputConnection(out int connection)
        {
            uint out_connection;
            error = ps48401_GetOutputConnection(vi, out out_connection);
            connection = (int)out_connection;
            CheckAndThrow();
        }

        /// <summary>
        /// Returns the configured current limit, not a measurement; GetMeasuredOutputCurrent reads
        /// the actual current. SetOutputCurrent writes the same limit.
        /// </summary>
        public void GetOutputCurrent(out double current)
        {
            error = ps48401_GetOutputCurrentLimit(vi, out current);
            CheckAndThrow();
        }

        public void GetOutputVoltage(out double voltage)
        {
            error = ps48401_GetOutputVoltage(vi, out voltage);
            CheckAndThrow();
        }

        public void GetOverCurrentStatus(out uint overcurrent)
        {
            error = ps48401_GetOverCurrentStatus(vi, out overcurrent);
            CheckAndThrow();
        }

        public void GetPowerSupplyStatus(out uint psstatus)
        {
            error = ps48401_GetPowerSupplyStatus(vi, out psstatus);
            CheckAndThrow();
        }

        public void GetTrigger(out uint source, out uint action, out uint level, out uint mode)
        {
            error = ps48401_GetTrigger(vi, out source, out action, out level, out mode);
            CheckAndThrow();
        }

        public void GetTriggerCurrent(out double current)
        {
            error = ps48401_GetTriggerCurrent(vi, out current);
            CheckAndThrow();
        }

        /// <summary>
        /// Decodes the status word into two flags: bit 0 sets swTrigger and bit 1 sets triggered.
        /// For example, status 3 sets both, status 2 sets only triggered, and 0 leaves both false.
        /// The bits are decoded before the status is checked, so after a failure the flags come
        /// from whatever value the native call left.
        /// </summary>
        public void GetTriggerStatus(out bool swTrigger, out bool triggered)
        {
            swTrigger = false;
            triggered = false;
            uint out_status;
            error = ps48401_GetTriggerStatus(vi, out out_status);
            if ((out_status & 0x01) > 0x0)
                swTrigger = true;
            if((out_status & 0x02) > 0x0)
                triggered = true;
            CheckAndThrow();
        }

        public void GetTriggerVoltage(out double voltage)
        {
            error = ps48401_GetTriggerVoltage(vi, out voltage);
            CheckAndThrow();
        }

        public void GetVoltageCalValues(out double offsetvoltagevdac, out double gainvoltagevdac, out uint offsetcodevadc, out uint gaincodevadc)
        {
            error = ps48401_ReadVoltageCalValues(vi, out offsetvoltagevdac, out gainvoltagevdac, out offsetcodevadc, out gaincodevadc);
            CheckAndThrow();
        }

        public void Init(string resourceDescription, bool iDQuery, bool reset)
        {
            // The two bools are converted to the 0/1 form that the native init expects. The handle
            // lands in vi even before the status is checked.
            error = ps48401_init(resourceDescription, ViBoolean(iDQuery), ViBoolean(reset), out vi);
            CheckAndThrow();
            // The output stage is enabled as part of opening, so a successful Init leaves the
            // supply active. Close reverses this with status 0. If enabling fails, the session
            // is closed again before the exception.
            error = ps48401_SetPowerSupplyStatus(vi, 0x1);
            // The result of ps48401_close is discarded, so error still holds the enable failure,
            // and that failure is what CheckAndThrow reports.
            if (error < 0)
                ps48401_close(vi);
            CheckAndThrow();
        }

        /// <summary>
        /// The arrays are passed as given. No check here ties their lengths to logSize.
        /// </summary>
        public void TestMemory(uint logSize, uint[] errorAddress, uint[] errorData, uint[] expectedData, out uint foundErrors)
        {
            error = ps48401_MemoryTest(vi, logSize, errorAddress, errorData, expectedData, out foundErrors);
            CheckAndThrow();
        }

        public void ReadAdc(uint select, uint averages, out uint data)
        {
            error = ps48401_ReadAdc(vi, select, averages, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// The number of samples requested equals the array length, so the caller chooses the count
        /// by sizing the array. A null array fails at .Length before any native call.
        /// </summary>
        public void ReadCapturedCurrent(double[] currents)
        {
            error = ps48401_ReadCapturedCurrent(vi, currents, (uint)currents.Length);
            CheckAndThrow();
        }

        public void ReadCapturedVoltage(double[] voltages)
        {
            error = ps48401_ReadCapturedVoltage(vi, voltages, (uint)voltages.Length);
            CheckAndThrow();
        }

        public void ReadCurrentDac(out uint data)
        {
            error = ps48401_ReadCurrentDac(vi, out data);
            CheckAndThrow();
        }

        public void ReadEeprom(uint address, out uint data)
        {
            error = ps48401_ReadEeprom(vi, address, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// Fixed at one channel, which matches SetActiveChannel accepting only 0 or lower.
        /// </summary>
        public uint ChannelCount
        {
            get { return 0x01; }
        }

        /// <summary>
        /// Reported as a fixed 16384 words. ReadMemory and WriteMemory do not use this value; they
        /// pass their array's own length.
        /// </summary>
        public uint MemSize
        {
            get { return 16384; }
        }

        /// <summary>
        /// The length sent to the native side is memorydata.Length, so the array size sets how many
        /// words are read.
        /// </summary>
        public void ReadMemory(uint[] memorydata)
        {
            error = ps48401_ReadMemory(vi, memorydata, (uint)memorydata.Length);
            CheckAndThrow();
        }

        public PxiPsu_Type PsuType
        {
            get { return PxiPsu_Type.PS48401; }
        }

        public void ReadOutputDac(out uint data)
        {
            error = ps48401_ReadOutputDac(vi, out data);
            CheckAndThrow();
        }

        public void ReadRegister(uint offset, out uint data)
        {
            error = ps48401_ReadRegister(vi, offset, out data);
            CheckAndThrow();
        }

        /// <summary>
        /// Calls only the native reset. It does not call SetPowerSupplyStatus, so the output is
        /// left in whatever state the native reset produces.
        /// </summary>
        public void reset()
        {
            error = ps48401_reset(vi);
            CheckAndThrow();
        }

        public void revision_query(char[] driverRev, char[] instrumentRev)
        {
            error = ps48401_revision_query(vi, driverRev, instrumentRev);
            CheckAndThrow();
        }

        /// <summary>
        /// testResult comes from the native call. errorMessage must be allocated by the caller with
        /// enough room for the native text.
        /// </summary>
        public void self_test(out short testResult, char[] errorMessage)
        {
            error = ps48401_self_test(vi, out testResult, errorMessage);
            CheckAndThrow();
        }

        public void SetAddressCounter(uint addresscounter)
        {
            error = ps48401_SetAddressCounter(vi, addresscounter);
            CheckAndThrow();
        }

        /// <summary>
        /// There is only one channel, numbered 0. Any positive channel sets the negative code for
        /// an invalid parameter 1, which CheckAndThrow turns into an exception. Zero or negative
        /// values clear 'error' and do nothing.
        /// </summary>
        public void SetActiveChannel(int channel)
        {
            if (channel > 0)
                error = unchecked((int)0xBFFC0001);
            else
                error = 0;

            CheckAndThrow();
        }

        public void SetCalibrationDate(uint year, uint month, uint day)
        {
            throw new System.NotSupportedException("PS48401 module does not support SetCalibrationDate function");
        }

        public void SetClockDivider(uint divider)
        {
            error = ps48401_SetClockDivider(vi, divider);
            CheckAndThrow();
        }

        /// <summary>
        /// The int is reinterpreted as unsigned, so a negative value such as -1 reaches the native
        /// side as 0xFFFFFFFF.
        /// </summary>
        public void SetOutputConnection(int connection)
        {
            error = ps48401_SetOutputConnection(vi, (uint)connection);
            CheckAndThrow();
        }

        public void SetOutputCurrent(double current)
        {
            error = ps48401_SetOutputCurrentLimit(vi, current);
            CheckAndThrow();
        }

        public void SetOutputVoltage(double voltage)
        {
            error = ps48401_SetOutputVoltage(vi, voltage);
            CheckAndThrow();
        }

        /// <summary>
        /// Same native call that Init uses with 1 and Close uses with 0. Any other value is passed
        /// through unchanged.
        /// </summary>
        public void SetPowerSupplyStatus(uint psstatus)
        {
            error = ps48401_SetPowerSupplyStatus(vi, psstatus);
            CheckAndThrow();
        }

        public void SetSoftwareTrigger()
        {
            error = ps48401_SetSoftwareTrigger(vi);
            CheckAndThrow();
        }

        public void SetTrigger(uint source, uint action, uint level, uint mode)
        {
            error = ps48401_SetTrigger(vi, source, action, level, mode);
            CheckAndThrow();
        }

        public void SetTriggerCurrent(double current)
        {
            error = ps48401_SetTriggerCurrent(vi, current);
            CheckAndThrow();
        }

        public void SetTriggerVoltage(double voltage)
        {
            error = ps48401_SetTriggerVoltage(vi, voltage);
            CheckAndThrow();
        }

        public void StoreCurrentCalValues(double offsetcurrent, double gaincurrent, uint offsetcode, uint gaincode)
        {
            error = ps48401_StoreCurrentCalValues(vi, offsetcurrent, gaincurrent, offsetcode, gaincode);
            CheckAndThrow();
        }

        public void StoreVoltageCalValues(double offsetvoltage, double gainvoltage, uint offsetcode, uint gaincode)
        {
            error = ps48401_StoreVoltageCalValues(vi, offsetvoltage, gainvoltage, offsetcode, gaincode);
            CheckAndThrow();
        }

        public void WriteCurrentDac(uint data)
        {
            error = ps48401_WriteCurrentDac(vi, data);
            CheckAndThrow();
        }

        public void WriteEeprom(uint address, uint data)
        {
            error = ps48401_WriteEeprom(vi, address, data);
            CheckAndThrow();
        }

        /// <summary>
        /// Writes exactly memorydata.Length words, taking the count from the array rather than from
        /// MemSize.
        /// </summary>
        public void WriteMemory(uint[] memorydata)
        {
            error = ps48401_WriteMemory(vi, memorydata, (uint)memorydata.Length);
            CheckAndThrow();
        }

        public void WriteOutputDac(uint data)
        {
            error = ps48401_WriteOutputDac(vi, data);
            CheckAndThrow();
        }

        public void WriteRegister(uint offset, uint data)
        {
            error = ps48401_WriteRegister(vi, offset, data);
            CheckAndThrow();
        }


        /// <summary>
        /// Central status handler called after every native call. On a negative status it fetches
        /// the message text, notifies DriverError subscribers, then throws DriverException carrying
        /// the code. On a positive status it fetches the text only when a DriverWarning handler is
        /// attached and throws nothing. A zero status does nothing.
        /// </summary>
        private void CheckAndThrow()
        {
            // Allocated on every call, including successful ones, although only non-zero statuses
            // write to it.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
            if (error < 0)
            {
                try
                {
                    // The negative code is reinterpreted as unsigned for the native lookup, for
                    // example -1 becomes 0xFFFFFFFF. The lookup's own return value is ignored.
                    ps48401_error_message(vi, (uint)error, sb);
                }
                catch (Exception ex)
                {
                    // Any managed exception from the lookup, such as a failure to load the DLL, is
                    // rewrapped as a plain Exception, so the DriverException below is not thrown
                    // in that case.
                    throw new Exception(ex.Message, ex);
                }

                // Subscribers run before the throw, so they see the code and text even though the
                // caller receives the exception. An exception thrown inside a handler replaces the
                // DriverException.
                if (DriverError != null)
                {
                    DriverStatusMessageEventArgs e = new DriverStatusMessageEventArgs(error, sb.ToString(), "PS48401Wrapper");
                    DriverError(this, e);
                }
                throw new DriverException(sb.ToString(), error);
            }
            if (error > 0)
            {
                // The message lookup sits inside this check, so warnings with no subscriber cost
                // no native call and are otherwise dropped silently.
                if (DriverWarning != null)
                {
                    ps48401_error_message(vi, (uint)error, sb);
                    DriverStatusMessageEventArgs e = new DriverStatusMessageEventArgs(error, sb.ToString(), "PS48401Wrapper");
                    DriverWarning(this, e);
                }
            }
        }

        /// <summary>
        /// Maps false to 0 and true to 1, the 16-bit values ps48401_init receives for its ID-query
        /// and reset flags.
        /// </summary>
        private UInt16 ViBoolean(Boolean boolval)
        {
            if (!boolval)
                return 0;
            return 1;
        }
        #endregion IAppPxiPsuDriver Members
    }
}
