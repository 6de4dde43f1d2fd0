/*
 * Writes timestamped log lines through the System.Diagnostics listeners. All the Error, Warning
 * and Info overloads funnel into WriteEntry. They pass an empty module when none is given, and for
 * an exception they pass only its message text.
 */
using System;
using System.Diagnostics;

namespace Alsalix
{
    public static class Logger
    {
        public static void Error(string message, string module)
        {
            WriteEntry(message, "error", module, false, true);
        }

        public static void Error(string message)
        {
                Error(message, "");
        }

        public static void Error(Exception ex, string module)
        {
                Error(ex.Message, module);
        }

        public static void Error(Exception ex)
        {
                Error(ex.Message);
        }

        public static void Warning(string message, string module)
        {
                WriteEntry(message, "warning", module, false, true);
        }

        public static void Warning(string message)
        {
                Warning(message, "");
        }

        public static void Info(string message, string module)
        {
                WriteEntry(message, "info", module, true, false);
        }

        public static void Info(string message)
        {
                Info(message, "");
        }

        /// <summary>
        /// Builds a line of local time (yyyy-MM-dd HH:mm:ss), type, module and message, separated
        /// by a comma and a tab. Errors and warnings go to Trace only and info goes to Debug only,
        /// so info lines appear only in builds with DEBUG defined.
        /// </summary>
        private static void WriteEntry(string message, string type, string module, bool debug, bool trace)
        {
            string data = String.Format("{0}, \t{1}, \t{2}, \t{3}",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                type,
                module,
                message);
            if (trace)
                Trace.WriteLine(data);
            if (debug)
                Debug.WriteLine(data);
        }
    }
}
