using System;

namespace Alsalix.InstrumentDrivers
{
    /// <summary>
    /// Order sets the underlying values: None is 0 and PXIStar is 11; inserting a member shifts
    /// every later value.
    /// </summary>
    public enum PxiTriggers
    {
        None,
        Front,
        SWTrig,
        PXITrig0,
        PXITrig1,
        PXITrig2,
        PXITrig3,
        PXITrig4,
        PXITrig5,
        PXITrig6,
        PXITrig7,
        PXIStar,
    }
    public enum EdgeTypes
    {
        Rising,
        Falling,
    }
    public enum PxiPsu_Type
    {
        PS48401,
        PS48402,
    }
    public enum PxiPsu_AdcReadSelections
    {
        Voltage,
        Current,
    }
    public enum PxiPsu_OverCurrentStatus
    {
        None,
        Overcurrent_Now,
        Overcurrent_Latched,
    }
    /// <summary>
    /// Values are fixed explicitly, which suggests these members are used as numeric codes;
    /// SetTrigger takes its action as a plain uint.
    /// </summary>
    public enum PxiPsu_TriggerActions
    {
        None = 0,
        UpdateIV = 1,
        CaptureV = 2,
        CaptureI = 3,
        UpdateCaptureV = 4,
        UpdateCaptureI = 5,
    }

    /// <summary>
    /// ErrorCode stays zero unless the two-argument constructor is used, so zero cannot be told
    /// apart from an unset code.
    /// </summary>
    public class DriverException : Exception
    {
        public int ErrorCode;

        public DriverException()
        {
        }

        public DriverException(string message)
            : base(message)
        {
        }

        public DriverException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// Fields are public and mutable, so any handler can alter them before later handlers run.
    /// </summary>
    public class DriverStatusMessageEventArgs : EventArgs
    {
        public int StatusCode;
        public string StatusMessage;
        public string Source;

        public DriverStatusMessageEventArgs(int statusCode, string statusMessage, string source)
        {
            StatusCode = statusCode;
            StatusMessage = statusMessage;
            Source = source;
        }
    }

    public interface IAppPxiPsuDriver
    {
        /// <summary>
        /// Use this property to determine if your application already has a lock on the driver session.
        /// Note: when running inside of an LorneNo Test Sequence, the driver session will always be locked.
        /// You should only hold the lock for the minimum amount of time required.
        /// Do not call LockSession if the session is already locked.
        /// </summary>
        /// <returns>true if the session is locked</returns>
        bool IsLocked { get; }
        PxiPsu_Type PsuType { get; }
        uint ChannelCount { get; }
        uint MemSize { get; }
        /// <summary>
        /// Use this method to lock the driver session for exclusive use by the calling application
        /// (more specifically, by the public interface). Note that you also need to use UnlockSession
        /// once you have completed the operation for which you need exclusive access.
        /// Do not call LockSession if the session is already locked.
        /// </summary>
        /// <remarks>
        /// It is imperative that you never call a driver event handler while the session is locked.
        /// Doing so will generate a deadly embrace and deadlock the application.
        /// </remarks>
        /// <returns>true if the session has been successfully locked</returns>
        bool LockSession();

        /// <summary>
        /// Pair with every successful LockSession, including on exception paths, or the session
        /// stays locked.
        /// </summary>
        void UnlockSession();
        event EventHandler<DriverStatusMessageEventArgs> DriverWarning;
        event EventHandler<DriverStatusMessageEventArgs> DriverError;
        void ClearOverCurrentStatus();
        void ClearTriggerStatus();
        void GetAddressCounter(out uint addressCounter);
        void GetCalibrationDate(out uint year, out uint month, out uint day);
        void GetCurrentCalValues(out double offsetCurrentCDac, out double gainCurrentCDac, out uint offsetCodeCAdc,
                                 out uint gainCodeCAdc);
        void GetMeasuredOutputCurrent(out double current);
        void GetMeasuredOutputVoltage(out double voltage);
        void GetOutputConnection(out int connect);
        void GetOutputCurrent(out double current);
        void GetOutputVoltage(out double voltage);
        void GetOverCurrentStatus(out uint overCurrent);
        void GetTriggerStatus(out bool swTrigger, out bool triggered);
        void GetVoltageCalValues(out double offsetVoltageVDac, out double gainVoltageVDac, out uint offsetCodeVAdc,
                                 out uint gainCodeVAdc);
        /// <summary>
        /// The select argument is a uint, not PxiPsu_AdcReadSelections, so the caller casts the
        /// enum value.
        /// </summary>
        void ReadAdc(uint select, uint averages, out uint data);
        /// <summary>
        /// The caller allocates the array and chooses its length.
        /// </summary>
        void ReadCapturedCurrent(double[] currents);
        void ReadCapturedVoltage(double[] voltages);
        void ReadCurrentDac(out uint code);
        void ReadOutputDac(out uint code);
        void ReadRegister(uint registerAddress, out uint value);
        void SetActiveChannel(int channel);
        void SetAddressCounter(uint addressCounter);
        void SetCalibrationDate(uint year, uint month, uint day);
        void SetClockDivider(uint divider);
        void SetOutputConnection(int connect);
        void SetOutputCurrent(double current);
        void SetOutputVoltage(double voltage);
        void SetSoftwareTrigger();

        /// <summary>
        /// All four arguments are plain uints rather than the trigger enums, so the caller casts
        /// and no range is checked by this signature.
        /// </summary>
        void SetTrigger(uint source, uint action, uint level, uint mode);

        void SetTriggerCurrent(double current);
        void SetTriggerVoltage(double voltage);
        /// <summary>
        /// The three arrays are caller-allocated; logSize is passed alongside them and foundErrors
        /// is returned separately from how many entries are logged.
        /// </summary>
        void TestMemory(uint logSize, uint[] errorAddress, uint[] errorData, uint[] expectedData, out uint foundErrors);
        void WriteCurrentDac(uint code);
        void WriteOutputDac(uint code);
        void WriteRegister(uint registerAddress, uint value);
        /// <summary>
        /// Takes a resource description plus flags for identity query and reset.
        /// </summary>
        void Init(string resourceDescription, bool iDQuery, bool reset);

        void Close();
    }
}
