/*
 * Holds application options (Resource, DisplayLoadResistance, DisconnectBeforeClose,
 * PreventHotSwiching) and saves and loads them as XML through Utils, with the same default
 * fallback as the channel settings when a load fails.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Alsalix.InstrumentDrivers;

namespace Alsalix.PS48402_SFP
{
    public class PS48402_SFP_Settings : ICloneable
    {

        #region Settings to Controls and Excel file

        public bool DisplayLoadResistance = false;
        #endregion

        public object Clone()
        {
            // A shallow copy is a full copy because the fields are bools and a string, and strings
            // are immutable.
            return this.MemberwiseClone();
        }

        public static bool Load(string filename, out PS48402_SFP_Settings settings)
        {
            bool b = Utils.LoadFromXML(out settings, filename);
            if (!b)
                settings = new PS48402_SFP_Settings();
            return b;
        }

        public static bool Store(PS48402_SFP_Settings settings, string filename)
        {
            return Utils.Store2XML(settings, filename);
        }
        public string Resource = "";
        public bool DisconnectBeforeClose = true;
        public bool PreventHotSwiching = true;

    }
}
