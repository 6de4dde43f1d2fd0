using System;
using System.Windows.Forms;

namespace Alsalix.PS48402_SFP
{
    static class Program
    {
        /// <summary>
        /// Starts the soft front panel. The switch -lowleveltools keeps the Low Level Tools tab.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool lowLevelTools = Array.Exists(args, arg => arg.Equals("-lowleveltools", StringComparison.OrdinalIgnoreCase));
            Application.Run(new MainForm(lowLevelTools));
        }
    }
}
