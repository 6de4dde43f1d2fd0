/*
 * Holds the settings for two output channels and a shared trigger setup, and saves and loads them
 * as XML through Utils. Each channel has its own voltage, current, post-trigger values and
 * connection mode. Clone copies the top-level fields first, then replaces both channel references
 * with their own clones. Load returns whether the read worked and never leaves the caller with a
 * null object.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Alsalix.InstrumentDrivers;


namespace Alsalix.PS48402_SFP
{
    /// <summary>
    /// Output connection of a channel; the values follow the items of aCB_Connection.
    /// </summary>
    public enum PS48402Connections
    {
        /// <summary>
        /// Zero is also the default enum value, so a new channel, or one whose connection is not
        /// set, starts as Disconnect.
        /// </summary>
        Disconnect = 0,
        Connect2Wire,
        Connect4Wire,
    }
    public class PS48402ChannelSettings
    {
        public decimal Voltage;
        public decimal Current;
        public decimal PostTrig_Voltage;
        public decimal PostTrig_Current;
        public PS48402Connections Connect;

        public object Clone()
        {
            // A shallow copy is a full copy here, because every field is a decimal or an enum
            // value.
            return this.MemberwiseClone();
        }
    }
    public class PS48402Settings : ICloneable
    {
        public PS48402ChannelSettings Channel1Settings = new PS48402ChannelSettings();
        public PS48402ChannelSettings Channel2Settings = new PS48402ChannelSettings();

        public bool Trig_UpdateIV;
        public bool Trig_CaptureV;
        public bool Trig_CaptureI;
        public EdgeTypes Trig_Edge;
        public bool Trig_UseTrigAsClk;
        public PxiTriggers Trig_Source = PxiTriggers.PXITrig0;
        public int ClockDivider = 1;

        public object Clone()
        {
            PS48402Settings temp = (PS48402Settings)this.MemberwiseClone();
            temp.Channel1Settings = (PS48402ChannelSettings)this.Channel1Settings.Clone();
            temp.Channel2Settings = (PS48402ChannelSettings)this.Channel2Settings.Clone();
            return temp;
        }

        #region Store to/Load from file

        public static bool Load(string filename, out PS48402Settings settings)
        {
            bool b = Utils.LoadFromXML(out settings, filename);
            // A failed load still hands back defaults, including the PXITrig0 trigger source and
            // a divider of 1, rather than null.
            if (!b)
                settings = new PS48402Settings();
            return b;
        }

        public static bool Store(PS48402Settings settings, string filename)
        {
            return Utils.Store2XML(settings, filename);
        }
        #endregion

    }
}
