using System;
using System.IO;
using System.Xml.Serialization;

namespace Alsalix
{
    /// <summary>
    /// Small helpers shared by the graph control and the soft front panel.
    /// </summary>
    public static class Utils
    {
        private static readonly string[] Prefixes = { "y", "z", "a", "f", "p", "n", "µ", "m", "", "k", "M", "G", "T", "P", "E", "Z", "Y" };

        /// <summary>
        /// True when value lies between min and max, both ends included.
        /// </summary>
        public static bool InRange<T>(T value, T min, T max) where T : IComparable<T>
        {
            return value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0;
        }

        /// <summary>
        /// Writes the value with an SI prefix and the given number of decimals, e.g. 2500 with
        /// 3 decimals gives "2.500 k". Without a prefix the space stays, so a unit can follow.
        /// </summary>
        public static string PrefixNotation(double value, int decimals)
        {
            int group = 0;
            if (value != 0 && !double.IsNaN(value) && !double.IsInfinity(value))
                group = (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3);
            group = Math.Max(-8, Math.Min(8, group));
            return (value / Math.Pow(1000, group)).ToString("F" + decimals) + " " + Prefixes[group + 8];
        }

        public static string PrefixNotation(decimal value, int decimals)
        {
            return PrefixNotation((double)value, decimals);
        }

        /// <summary>
        /// Returns count values 0, 1, 2, ...
        /// </summary>
        public static double[] Ramp(uint count)
        {
            return Ramp(count, 0, 1);
        }

        /// <summary>
        /// Returns count values start, start + step, start + 2 * step, ...
        /// </summary>
        public static double[] Ramp(uint count, double start, double step)
        {
            double[] ramp = new double[count];
            for (int i = 0; i < ramp.Length; i++)
                ramp[i] = start + i * step;
            return ramp;
        }

        /// <summary>
        /// Reads settings written by Store2XML. Returns false, with settings left at default,
        /// when the file is missing or cannot be read.
        /// </summary>
        public static bool LoadFromXML<T>(out T settings, string file)
        {
            settings = default(T);
            try
            {
                using (StreamReader reader = new StreamReader(file))
                    settings = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Warning(ex.Message, "Utils.LoadFromXML");
                return false;
            }
        }

        /// <summary>
        /// Writes the public fields of settings as XML, creating the folder when absent.
        /// </summary>
        public static bool Store2XML<T>(T settings, string file)
        {
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(file));
                Directory.CreateDirectory(folder);
                using (StreamWriter writer = new StreamWriter(file))
                    new XmlSerializer(typeof(T)).Serialize(writer, settings);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "Utils.Store2XML");
                return false;
            }
        }

        public static void WriteToFile(string text, string file)
        {
            File.WriteAllText(file, text);
        }

        /// <summary>
        /// Returns true when the read failed.
        /// </summary>
        public static bool ReadFromFile(string file, out string text)
        {
            try
            {
                text = File.ReadAllText(file);
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "Utils.ReadFromFile");
                text = null;
                return true;
            }
        }
    }
}
