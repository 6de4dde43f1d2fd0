using System;

namespace Alsalix.PS48402_SFP
{
    /// <summary>
    /// Calibration values of one quantity of one channel, as the driver reads and writes them.
    /// </summary>
    public struct CalValue
    {
        public double Reading_Offset;
        public double Reading_Gain;
        public uint AdcCode_Offset;
        public uint AdcCode_Gain;
    }

    /// <summary>
    /// Voltage and current calibration values of both channels, indexed by channel.
    /// </summary>
    public class CalValues : ICloneable
    {
        public CalValue[] VoltageCal = new CalValue[2];
        public CalValue[] CurrentCal = new CalValue[2];

        public object Clone()
        {
            // The arrays are copied, so later edits of the original leave the copy unchanged.
            CalValues temp = (CalValues)this.MemberwiseClone();
            temp.VoltageCal = (CalValue[])this.VoltageCal.Clone();
            temp.CurrentCal = (CalValue[])this.CurrentCal.Clone();
            return temp;
        }
    }

    /// <summary>
    /// Output connection codes for IAppPxiPsuDriver.SetOutputConnection.
    /// </summary>
    public static class OutputConnection
    {
        /// <summary>Disconnected.</summary>
        public const int Open = 0;
        /// <summary>Connected, 2-wire: the output is sensed at the force lines.</summary>
        public const int Force = 1;
        /// <summary>Connected, 4-wire: the output is sensed at the external load.</summary>
        public const int ExtLoad = 2;
    }
}
