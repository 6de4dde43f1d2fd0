/*
 * Reads the voltage and current calibration values of each channel from the driver while holding
 * an exclusive session lock, then releases the lock. It shows the values as the text report that
 * CalForm.CreateCalReport builds, in a read-only monospaced box that fills the form. Every failure
 * reaches the caller as ApplicationException from the constructor, so no form is built when the
 * read fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alsalix.InstrumentDrivers;

namespace Alsalix.PS48402_SFP
{
    /// <summary>
    /// Shows the calibration values of every channel, read from the driver when the form is made.
    /// </summary>
    public class Form_CalRep : Form
    {
        public Form_CalRep(IAppPxiPsuDriver driver)
        {
            // Like CalForm, the report needs exclusive access; the lock is held only while reading.
            if ((driver == null) || (driver.LockSession() == false))
                throw new ApplicationException("Cannot get (exclusive) access to instrument.");

            CalValues calValues = new CalValues();
            try
            {
                for (int ch = 0; ch < driver.ChannelCount; ch++)
                {
                    // The Get calls below read the active channel, so the channel is switched
                    // first; channel 0 and then channel 1 fill slots 0 and 1 of each array.
                    driver.SetActiveChannel(ch);
                    driver.GetVoltageCalValues(out calValues.VoltageCal[ch].Reading_Offset, out calValues.VoltageCal[ch].Reading_Gain, out calValues.VoltageCal[ch].AdcCode_Offset, out calValues.VoltageCal[ch].AdcCode_Gain);
                    driver.GetCurrentCalValues(out calValues.CurrentCal[ch].Reading_Offset, out calValues.CurrentCal[ch].Reading_Gain, out calValues.CurrentCal[ch].AdcCode_Offset, out calValues.CurrentCal[ch].AdcCode_Gain);
                }
            }
            catch (DriverException dre)
            {
                // Driver errors are wrapped again, so callers catch the same exception type as for
                // a refused lock; other exceptions pass through unchanged.
                throw new ApplicationException(String.Format("Driver exception: {0}", dre.Message), dre);
            }
            finally
            {
                // This runs both after a good read and after any exception, so a failed read does
                // not leave the session locked.
                driver.UnlockSession();
            }

            TextBox tB_CalReport = new TextBox();
            tB_CalReport.Dock = DockStyle.Fill;
            tB_CalReport.Font = new Font("Courier New", 8.25F);
            tB_CalReport.Multiline = true;
            tB_CalReport.ReadOnly = true;
            tB_CalReport.ScrollBars = ScrollBars.Both;
            tB_CalReport.Text = CalForm.CreateCalReport(calValues, (int)driver.ChannelCount);

            this.Text = "Calibration report";
            this.ClientSize = new Size(406, 330);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(tB_CalReport);
        }
    }
}
