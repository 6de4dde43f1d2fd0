/*
 * Runs a step-by-step calibration wizard for a one- or two-channel PXI power supply over a locked
 * driver session. The constructor locks the driver and fits the images, progress range and report
 * buttons to the supply type. Each click on Start or Next runs btn_Next_Click, which records the
 * ADC reading and the typed-in meter value for currentCalStep into calValues, then calls
 * PrepareHardware and PrepareControls for the next step and stores that step. Gain steps push
 * finished values into the driver; on the two-channel supply they stay unsaved until Store writes
 * them, and closing with unsaved values offers to restore the backup read at start. Abort returns
 * to Start with the outputs opened, and FormClosed releases the lock.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alsalix.Controls;
using Alsalix.InstrumentDrivers;


namespace Alsalix.PS48402_SFP
{
	public class CalForm : Form
	{
		/// <summary>
		/// States of the wizard, kept in currentCalStep. Their numbers also appear in the status
		/// text as "Step n". The one-channel supply goes Start, VoltageOffsetCh1, VoltageGainCh1,
		/// CurrentOffsetCh1, CurrentGainCh1, Ready, and skips the Ch2 values.
		/// </summary>
		private enum CalSteps
		{
		// For PS48402 (2 channels):
			Start = 0,
			VoltageOffsetCh1 = 1,
			VoltageGainCh1 = 2,
			VoltageOffsetCh2 = 3,
			VoltageGainCh2 = 4,
			CurrentOffsetCh1 = 5,
			CurrentGainCh1 = 6,
			CurrentOffsetCh2 = 7,
			CurrentGainCh2 = 8,
			Ready = 9
		}


		/// <summary>
		/// Held with an exclusive session lock from the constructor until CalForm_FormClosed
		/// unlocks it.
		/// </summary>
		private IAppPxiPsuDriver instrDriver;
		/// <summary>
		/// The step whose measurement the next Next click records. It starts at Start and returns
		/// there on Abort.
		/// </summary>
		private CalSteps currentCalStep;

		/// <summary>
		/// Working set filled first from the driver, then overwritten step by step with new ADC
		/// codes and meter readings. Indexed by channel, 0 or 1.
		/// </summary>
		private CalValues calValues = new CalValues();
		/// <summary>
		/// Copy of the values read at Start. It is null when reading failed, and then the close
		/// prompt has nothing to restore.
		/// </summary>
		private CalValues backupCalValues;

		/// <summary>
		/// Level of the last status message. btn_Next_Click shows its step message only while this
		/// is Info, so an error or warning stays visible.
		/// </summary>
		private StatusLevel messageStatus;
		/// <summary>
		/// Set when reading the stored values failed. PrepareControls then fills the input box with
		/// fixed defaults instead of the stored readings.
		/// </summary>
		private bool calValuesReadError;
		/// <summary>
		/// True once values are in the driver but not yet stored. CalForm_FormClosing asks about
		/// it.
		/// </summary>
		private bool unsavedCalValues;
		
		private System.ComponentModel.IContainer components = null;
		private WizardPages tabControl1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.TabPage tP_Cal;
		private Alsalix.Controls.MultiPictureBox multiPictureBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ImageList imgList_PS48402;
		private Alsalix.Controls.AppNumericUpDown nUD_MeasuredValue;
		private System.Windows.Forms.Button btn_Next;
		private System.Windows.Forms.Label lbl_MeasuredValue;
		private System.Windows.Forms.Button btn_Abort;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lbl_MeasuredUnits;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_Start;
		private System.Windows.Forms.TabPage tP_Start;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tP_Report;
		private System.Windows.Forms.Label lbl_CalProgress;
		private System.Windows.Forms.TextBox tB_CalReport;
		private System.Windows.Forms.Button btn_Store;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_SetDate;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.ImageList imgList_PS48401;
		private System.Windows.Forms.Label lbl_ValuesAreStored;

		
		/// <summary>
		/// Throws ApplicationException when the driver is null or cannot be locked, so any instance
		/// holds the lock.
		/// </summary>
		public CalForm(IAppPxiPsuDriver driver)
		{
			// Must run first, because the lines below change controls that it creates.
			InitializeComponent();

			if ((driver == null) || (driver.LockSession() == false))
				throw new ApplicationException("Cannot get (exclusive) access to instrument.");
			instrDriver = driver;

			// The one-channel type uses its own image list and half the progress range, 40 instead
			// of 80. It hides store and date, since that branch of btn_Next_Click stores values
			// itself, and shows the note that values are stored.
			if (instrDriver.PsuType == PxiPsu_Type.PS48401)
			{
				multiPictureBox1.ImageCollection = imgList_PS48401;
				progressBar1.Maximum = 40;
				btn_Store.Visible = false;
				btn_SetDate.Visible = false;
				dateTimePicker1.Visible = false;
				lbl_ValuesAreStored.Visible = true;
			}
			else
			{
				multiPictureBox1.ImageCollection = imgList_PS48402;
				progressBar1.Maximum = 80;
			}

			UpdateStatus("Ready.", StatusLevel.Info);
		}

		/// <summary>
		/// Sets the status strip text and colour: Info uses the normal text colour, Warning orange,
		/// and any other level red. It also records the level in messageStatus.
		/// </summary>
		private void UpdateStatus(string statusMessage, StatusLevel statusLevel)
		{
			messageStatus = statusLevel;

			toolStripStatusLabel1.Text = statusMessage;
			switch (statusLevel)
			{
				case StatusLevel.Info:
					toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
					break;
				case StatusLevel.Warning:
					toolStripStatusLabel1.ForeColor = System.Drawing.Color.Orange;
					break;
				default:
					toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
					break;
			}
		}

		/// <summary>
		/// Builds the text report for the report tab, one block per channel, with readings to six
		/// decimals and ADC codes as four hex digits. With channelCount 2 each block starts
		/// "CHANNEL 0:" or "CHANNEL 1:", numbered from 0. With 1 there is no header, and with 0 the
		/// result is an empty string.
		/// </summary>
		public static string CreateCalReport(CalValues calData, int channelCount)
		{
			string str = "";
			for (int i = 0; i < channelCount; i++)
			{
				// A blank line separates channel blocks, and only between them.
				if (i > 0)  // not for first time
					str += "\r\n";
				if (channelCount > 1)
					str += String.Format("CHANNEL {0}:\r\n", i);
				str += String.Format("Voltage calibration:\r\n");
				str += String.Format("  Offset voltage : {0:F6} Volt\r\n", calData.VoltageCal[i].Reading_Offset);
				str += String.Format("  Gain voltage   : {0:F6} Volt\r\n", calData.VoltageCal[i].Reading_Gain);
				str += String.Format("  Offset ADC code: 0x{0:X4}\r\n", calData.VoltageCal[i].AdcCode_Offset);
				str += String.Format("  Gain ADC code  : 0x{0:X4}\r\n", calData.VoltageCal[i].AdcCode_Gain);
				str += String.Format("Current calibration:\r\n");
				str += String.Format("  Offset current : {0:F6} Ampere\r\n", calData.CurrentCal[i].Reading_Offset);
				str += String.Format("  Gain current   : {0:F6} Ampere\r\n", calData.CurrentCal[i].Reading_Gain);
				str += String.Format("  Offset ADC code: 0x{0:X4}\r\n", calData.CurrentCal[i].AdcCode_Offset);
				str += String.Format("  Gain ADC code  : 0x{0:X4}\r\n", calData.CurrentCal[i].AdcCode_Gain);
			}
			return str;
		}

		/// <summary>
		/// Puts the active channel's output into the state needed to measure calStep. It returns
		/// false after showing a driver error in the status strip, and true otherwise.
		/// </summary>
		private bool PrepareHardware(CalSteps calStep)
		{
			try
			{
				// Ch2 steps address driver channel 1, and every other step addresses channel 0. In
				// the Ready case the loop below selects each channel itself.
				if ((calStep == CalSteps.CurrentGainCh2) ||
					(calStep == CalSteps.CurrentOffsetCh2) ||
					(calStep == CalSteps.VoltageGainCh2) || 
					(calStep == CalSteps.VoltageOffsetCh2))
					instrDriver.SetActiveChannel(1);
				else
					instrDriver.SetActiveChannel(0);
	
				if ((calStep == CalSteps.VoltageOffsetCh1) || 
					(calStep == CalSteps.VoltageOffsetCh2))
				{
					// Each setup first writes 0 to the output DAC and waits 10 ms before switching
					// the connection, so the switch happens with the output DAC at zero. The
					// levels for the step are written only after a second 10 ms wait.
					instrDriver.WriteOutputDac(0);
					System.Threading.Thread.Sleep(10);
					instrDriver.SetOutputConnection(OutputConnection.Force);
					System.Threading.Thread.Sleep(10);
					instrDriver.WriteOutputDac(0x0100); 
					instrDriver.WriteCurrentDac(0x8000);
				}

				else if ((calStep == CalSteps.VoltageGainCh1) ||
					(calStep == CalSteps.VoltageGainCh2))
				{
					instrDriver.WriteOutputDac(0);
					System.Threading.Thread.Sleep(10);
					instrDriver.SetOutputConnection(OutputConnection.Force);
					System.Threading.Thread.Sleep(10);
					instrDriver.WriteOutputDac(0xF000);
					instrDriver.WriteCurrentDac(0x8000);
				}

				else if ((calStep == CalSteps.CurrentOffsetCh1) || 
					(calStep == CalSteps.CurrentOffsetCh2))
				{
					instrDriver.WriteOutputDac(0);
					System.Threading.Thread.Sleep(10);
					instrDriver.SetOutputConnection(OutputConnection.ExtLoad);
					System.Threading.Thread.Sleep(10);
					instrDriver.WriteCurrentDac(0x0140);
					instrDriver.WriteOutputDac(0x0F00);
				}
				
				else if ((calStep == CalSteps.CurrentGainCh1) || 
					(calStep == CalSteps.CurrentGainCh2))
				{
					instrDriver.WriteOutputDac(0);
					System.Threading.Thread.Sleep(10);
					instrDriver.SetOutputConnection(OutputConnection.ExtLoad);
					System.Threading.Thread.Sleep(10);
					instrDriver.WriteCurrentDac(0xBE00);
					instrDriver.WriteOutputDac(0x0F00);
				}

				else if (calStep == CalSteps.Ready)
				{
					// Leaves every channel with the output DAC at 0, the current DAC at 0x8000 and
					// the output opened.
					for (int channel = 0; channel < instrDriver.ChannelCount; channel++)
					{
						instrDriver.SetActiveChannel(channel);
						instrDriver.WriteOutputDac(0);
						instrDriver.WriteCurrentDac(0x8000);
						System.Threading.Thread.Sleep(10);
						instrDriver.SetOutputConnection(OutputConnection.Open);
					}
				}

				else
				{
					MessageBox.Show("Huh? Undefined case found!!!", 
						"Software bug found in CalForm", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Stop);
				}
			}
			catch (DriverException dre)
			{
				this.UpdateStatus(String.Format("Driver exception: {0}", dre.Message), StatusLevel.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shows the tab, progress, labels, image and starting input value for calStep. Only the
		/// two-channel type adds a "(Channel n)" suffix, and chIndex picks the calValues entry.
		/// </summary>
		private void PrepareControls(CalSteps calStep)
		{
			string ch = "";
			int chIndex = 0;
			if (instrDriver.PsuType == PxiPsu_Type.PS48402)
			{
				if ((calStep == CalSteps.CurrentGainCh2) ||
					(calStep == CalSteps.CurrentOffsetCh2) ||
					(calStep == CalSteps.VoltageGainCh2) || 
					(calStep == CalSteps.VoltageOffsetCh2))
				{
					ch = " (Channel 2)";
					chIndex = 1;
				}
				else
					ch = " (Channel 1)";
			}

			// The progress bar steps on every step except VoltageOffsetCh1. With the default Step
			// of 10, the two-channel run goes 0, 10 through 70, then 80 at Ready, which is 8 steps
			// and fills Maximum 80. The one-channel run goes 0, 10, 20, then 30 at CurrentGainCh1
			// and 40 at Ready, which fills Maximum 40.
			if ((calStep == CalSteps.VoltageOffsetCh1) ||
				(calStep == CalSteps.VoltageOffsetCh2))
			{
				panel1.Visible = true;
				
				// Tab 1 is the calibration page, after Start at 0 and before the report at 2.
				tabControl1.SelectTab(1);
				// The Ch2 offset step advances the bar here because VoltageOffsetCh1 must not.
				if (calStep == CalSteps.VoltageOffsetCh2)
					progressBar1.PerformStep();
				
				progressBar1.Show();
				lbl_CalProgress.Visible = true;
				btn_Next.Enabled = true;
				btn_Next.Text = "Next >>";
				btn_Abort.Enabled = true;

			// Update the image and controls.
				multiPictureBox1.SelectedIndex = 1 + chIndex;
				lbl_MeasuredValue.Text = "Measured voltage " + ch;
				lbl_MeasuredUnits.Text = "Volt";
				// The value must lie within the input box's range of -2 to 50, set in
				// InitializeComponent, because NumericUpDown rejects a Value outside it. A stored
				// reading outside that range throws here.
				nUD_MeasuredValue.Value = (decimal)
					(calValuesReadError ? 0.190000 : calValues.VoltageCal[chIndex].Reading_Offset);
			}

			else if ((calStep == CalSteps.VoltageGainCh1) ||
				(calStep == CalSteps.VoltageGainCh2))
			{
				panel1.Visible = true;

				tabControl1.SelectTab(1);
				progressBar1.PerformStep();
				progressBar1.Show();
				lbl_CalProgress.Visible = true;
				btn_Next.Enabled = true;
				btn_Next.Text = "Next >>";
				btn_Abort.Enabled = true;

			// Update the image and controls.
				multiPictureBox1.SelectedIndex = 1 + chIndex;
				lbl_MeasuredValue.Text = "Measured voltage " + ch;
				lbl_MeasuredUnits.Text = "Volt";
				nUD_MeasuredValue.Value = (decimal)
					(calValuesReadError ? 46.08000 : calValues.VoltageCal[chIndex].Reading_Gain);
			}

			else if ((calStep == CalSteps.CurrentOffsetCh1) ||
				(calStep == CalSteps.CurrentOffsetCh2))
			{
				panel1.Visible = true;

				tabControl1.SelectTab(1);
				progressBar1.PerformStep();
				progressBar1.Show();
				lbl_CalProgress.Visible = true;
				btn_Next.Enabled = true;
				btn_Next.Text = "Next >>";
				btn_Abort.Enabled = true;

			// Update the image and controls.
				multiPictureBox1.SelectedIndex = 1 + (int)instrDriver.ChannelCount + chIndex;
				lbl_MeasuredValue.Text = "Measured current " + ch;
				lbl_MeasuredUnits.Text = "Ampere";
				nUD_MeasuredValue.Value = (decimal)
					(calValuesReadError ? 0.010000 : calValues.CurrentCal[chIndex].Reading_Offset);
			}
			
			else if ((calStep == CalSteps.CurrentGainCh1) ||
				(calStep == CalSteps.CurrentGainCh2))
			{
				panel1.Visible = true;

				tabControl1.SelectTab(1);
				progressBar1.PerformStep();
				progressBar1.Show();
				lbl_CalProgress.Visible = true;
				btn_Next.Enabled = true;
				btn_Next.Text = "Next >>";
				btn_Abort.Enabled = true;

			// Update the image and controls.
				multiPictureBox1.SelectedIndex = 1 + (int)instrDriver.ChannelCount + chIndex;
				lbl_MeasuredValue.Text = "Measured current " + ch;
				lbl_MeasuredUnits.Text = "Ampere";
				nUD_MeasuredValue.Value = (decimal)
					(calValuesReadError ? 1.520000 : calValues.CurrentCal[chIndex].Reading_Gain);
			}

			else if (calStep == CalSteps.Ready)
			{
				// The measurement panel hides, and the tab moves one past the calibration page to
				// the report. Next becomes Close, and the next click on Ready closes the form.
				panel1.Visible = false;

				progressBar1.PerformStep();
				tabControl1.SelectTab(tabControl1.SelectedIndex+1);
				btn_Next.Text = "Close";
				btn_Abort.Enabled = false;

				// The report shows calValues as they are at the end of the run, whether or not
				// they have been stored.
				tB_CalReport.Text = CreateCalReport(calValues, (int)instrDriver.ChannelCount);
				tB_CalReport.Select(0, 0);
			}
			
			else
			{
				MessageBox.Show("Huh? Undefined case found!!!", 
					"Software bug found in CalForm", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Stores the driver's calibration data one channel at a time. A driver error partway
		/// through leaves unsavedCalValues true, and the error is shown.
		/// </summary>
		private void StoreCalValues()
		{
			try
			{
				for (int i = 0; i < instrDriver.ChannelCount; i++)
				{
					// Storing applies to the active channel, so each channel must be selected
					// first.
					instrDriver.SetActiveChannel(i);
					((PS48402Wrapper)instrDriver).StoreCalibrationData();
				}
				unsavedCalValues = false;
				this.UpdateStatus("Calibration data stored to EEPROM.", StatusLevel.Info);
			}
			catch (DriverException dre)
			{
				this.UpdateStatus(String.Format("Driver exception: {0}", dre.Message), StatusLevel.Error);
			}
		}

		/// <summary>
		/// Releases the lock taken in the constructor, if it is still held.
		/// </summary>
		private void CalForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if ((instrDriver != null) && instrDriver.IsLocked)
				instrDriver.UnlockSession();
		}

		/// <summary>
		/// Shared by btn_Start and btn_Next. Each call finishes the current step and prepares the
		/// next one. A driver error anywhere disables Next and leaves currentCalStep on the failed
		/// step, so only Abort or closing remains.
		/// </summary>
		private void btn_Next_Click(object sender, System.EventArgs e)
		{
			bool exceptionOccured = false;

			try
			{
				switch (currentCalStep)
				{
					case (CalSteps.Start):
						try
						{
						// Read cal values from driver.
							for (int ch = 0; ch < instrDriver.ChannelCount; ch++)
							{
								instrDriver.SetActiveChannel(ch);
								instrDriver.GetCurrentCalValues(out calValues.CurrentCal[ch].Reading_Offset, out calValues.CurrentCal[ch].Reading_Gain, out calValues.CurrentCal[ch].AdcCode_Offset, out calValues.CurrentCal[ch].AdcCode_Gain);
								instrDriver.GetVoltageCalValues(out calValues.VoltageCal[ch].Reading_Offset, out calValues.VoltageCal[ch].Reading_Gain, out calValues.VoltageCal[ch].AdcCode_Offset, out calValues.VoltageCal[ch].AdcCode_Gain);
							}
							this.calValuesReadError = false;

						// When all calibration values are read correctly, a backup is created.
						// (If reading failed, a backup is useless!)
							this.backupCalValues = (CalValues)calValues.Clone();
						}
						catch (DriverException)
						{
							this.calValuesReadError = true;
							this.backupCalValues = null;
						}
							
					// Go to next step.
						PrepareHardware(CalSteps.VoltageOffsetCh1);
						PrepareControls(CalSteps.VoltageOffsetCh1);
						currentCalStep = CalSteps.VoltageOffsetCh1;
						break;

					case (CalSteps.VoltageOffsetCh1):
						// Records the ADC code averaged from 10 readings, as the call's arguments
						// suggest, together with the meter value the user typed for the same
						// state. Each offset and gain step stores one such pair.
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Voltage, 10, out calValues.VoltageCal[0].AdcCode_Offset);
						calValues.VoltageCal[0].Reading_Offset = (double)nUD_MeasuredValue.Value;

					// Go to next step.
						PrepareHardware(CalSteps.VoltageGainCh1);
						PrepareControls(CalSteps.VoltageGainCh1);
						currentCalStep = CalSteps.VoltageGainCh1;
						break;

					case (CalSteps.VoltageGainCh1):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Voltage, 10, out calValues.VoltageCal[0].AdcCode_Gain);
						calValues.VoltageCal[0].Reading_Gain = (double)nUD_MeasuredValue.Value;

						// Exact type checks: the one-channel wrapper stores the values itself, the
						// two-channel wrapper only sets them in the driver and marks them unsaved,
						// and the dummy driver gets neither.
						if (instrDriver.GetType() == typeof(PS48401Wrapper))
						{
							((PS48401Wrapper)instrDriver).StoreVoltageCalValues(
								calValues.VoltageCal[0].Reading_Offset, calValues.VoltageCal[0].Reading_Gain, 
								calValues.VoltageCal[0].AdcCode_Offset, calValues.VoltageCal[0].AdcCode_Gain);
						}
						else if ((instrDriver.GetType() != typeof(PS48401DummyDriver)) && (instrDriver.PsuType == PxiPsu_Type.PS48402))
						{
							((PS48402Wrapper)instrDriver).SetVoltageCalValues(
								calValues.VoltageCal[0].Reading_Offset, calValues.VoltageCal[0].Reading_Gain, 
								calValues.VoltageCal[0].AdcCode_Offset, calValues.VoltageCal[0].AdcCode_Gain);
							unsavedCalValues = true;
						}
						// Drives the output back to zero and opens it before the next step sets up
						// its own connection.
						instrDriver.WriteOutputDac(0);
						instrDriver.WriteCurrentDac(0x8000);
						System.Threading.Thread.Sleep(10);
						instrDriver.SetOutputConnection(OutputConnection.Open);

					// Go to next step.
						CalSteps newStep;
						// The two-channel supply goes on to the channel 2 voltage steps; the
						// one-channel supply goes straight to current.
						if (instrDriver.PsuType == PxiPsu_Type.PS48402)
							newStep = CalSteps.VoltageOffsetCh2;
						else // instrDriver.PsuType == PxiPsu_Type.PS48401
							newStep = CalSteps.CurrentOffsetCh1;
						PrepareHardware(newStep);
						PrepareControls(newStep);
						currentCalStep = newStep;
						break;

					case (CalSteps.VoltageOffsetCh2):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Voltage, 10, out calValues.VoltageCal[1].AdcCode_Offset);
						calValues.VoltageCal[1].Reading_Offset = (double)nUD_MeasuredValue.Value;

					// Go to next step.
						PrepareHardware(CalSteps.VoltageGainCh2);
						PrepareControls(CalSteps.VoltageGainCh2);
						currentCalStep = CalSteps.VoltageGainCh2;
						break;

					case (CalSteps.VoltageGainCh2):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Voltage, 10, out calValues.VoltageCal[1].AdcCode_Gain);
						calValues.VoltageCal[1].Reading_Gain = (double)nUD_MeasuredValue.Value;
						((PS48402Wrapper)instrDriver).SetVoltageCalValues(
							calValues.VoltageCal[1].Reading_Offset, calValues.VoltageCal[1].Reading_Gain, 
							calValues.VoltageCal[1].AdcCode_Offset, calValues.VoltageCal[1].AdcCode_Gain);
						this.unsavedCalValues = true;

					// Go to next step.
						PrepareHardware(CalSteps.CurrentOffsetCh1);
						PrepareControls(CalSteps.CurrentOffsetCh1);
						currentCalStep = CalSteps.CurrentOffsetCh1;
						break;

					case (CalSteps.CurrentOffsetCh1):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Current, 10, out calValues.CurrentCal[0].AdcCode_Offset);
						calValues.CurrentCal[0].Reading_Offset = (double)nUD_MeasuredValue.Value;

					// Go to next step.
						PrepareHardware(CalSteps.CurrentGainCh1);
						PrepareControls(CalSteps.CurrentGainCh1);
						currentCalStep = CalSteps.CurrentGainCh1;
						break;

					case (CalSteps.CurrentGainCh1):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Current, 10, out calValues.CurrentCal[0].AdcCode_Gain);
						calValues.CurrentCal[0].Reading_Gain = (double)nUD_MeasuredValue.Value;

						if (instrDriver.GetType() == typeof(PS48401Wrapper))
						{
							((PS48401Wrapper)instrDriver).StoreCurrentCalValues(
								calValues.CurrentCal[0].Reading_Offset, calValues.CurrentCal[0].Reading_Gain, 
								calValues.CurrentCal[0].AdcCode_Offset, calValues.CurrentCal[0].AdcCode_Gain);
						}
						else if ((instrDriver.GetType() != typeof(PS48401DummyDriver)) && (instrDriver.PsuType == PxiPsu_Type.PS48402))
						{
							((PS48402Wrapper)instrDriver).SetCurrentCalValues(
								calValues.CurrentCal[0].Reading_Offset, calValues.CurrentCal[0].Reading_Gain, 
								calValues.CurrentCal[0].AdcCode_Offset, calValues.CurrentCal[0].AdcCode_Gain);
							unsavedCalValues = true;
						}

					// Go to next step.
						if (instrDriver.PsuType == PxiPsu_Type.PS48402)
							newStep = CalSteps.CurrentOffsetCh2;
						else // instrDriver.PsuType == PxiPsu_Type.PS48401
							newStep = CalSteps.Ready;
						PrepareHardware(newStep);
						PrepareControls(newStep);
						currentCalStep = newStep;
						break;

					case (CalSteps.CurrentOffsetCh2):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Current, 10, out calValues.CurrentCal[1].AdcCode_Offset);
						calValues.CurrentCal[1].Reading_Offset = (double)nUD_MeasuredValue.Value;

					// Go to next step.
						PrepareHardware(CalSteps.CurrentGainCh2);
						PrepareControls(CalSteps.CurrentGainCh2);
						currentCalStep = CalSteps.CurrentGainCh2;
						break;

					case (CalSteps.CurrentGainCh2):
						instrDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Current, 10, out calValues.CurrentCal[1].AdcCode_Gain);
						calValues.CurrentCal[1].Reading_Gain = (double)nUD_MeasuredValue.Value;

						if (instrDriver.GetType() == typeof(PS48401Wrapper))
						{
							((PS48401Wrapper)instrDriver).StoreVoltageCalValues(
								calValues.CurrentCal[1].Reading_Offset, calValues.CurrentCal[1].Reading_Gain, 
								calValues.CurrentCal[1].AdcCode_Offset, calValues.CurrentCal[1].AdcCode_Gain);
						}
						else if ((instrDriver.GetType() != typeof(PS48401DummyDriver)) && (instrDriver.PsuType == PxiPsu_Type.PS48402))
						{
							((PS48402Wrapper)instrDriver).SetCurrentCalValues(
								calValues.CurrentCal[1].Reading_Offset, calValues.CurrentCal[1].Reading_Gain, 
								calValues.CurrentCal[1].AdcCode_Offset, calValues.CurrentCal[1].AdcCode_Gain);
							unsavedCalValues = true;
						}

						// Opens the output here, while PrepareControls alone handles Ready.
						instrDriver.WriteOutputDac(0);
						instrDriver.WriteCurrentDac(0x8000);
						System.Threading.Thread.Sleep(10);
						instrDriver.SetOutputConnection(OutputConnection.Open);
						
					// Go to next step.
						PrepareControls(CalSteps.Ready);
						currentCalStep = CalSteps.Ready;
						break;
						
					case (CalSteps.Ready):
						this.Close();
						break;

					default:
						MessageBox.Show("Huh? Undefined case found!!!", 
							"Software bug found in CalForm", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Stop);
						break;
				}
			}
			catch (DriverException dre)
			{
				this.UpdateStatus(String.Format("Driver exception: {0}", dre.Message), StatusLevel.Error);
				btn_Next.Enabled = false;
				exceptionOccured = true;
			}
			
			// On success the status shows the new step, such as "Step 3: VoltageOffsetCh2", unless
			// an earlier message of a higher level is still shown.
			if (exceptionOccured == false)
			{
				if (messageStatus == StatusLevel.Info)
					this.UpdateStatus(String.Format("Step {0}: {1}", (int)currentCalStep, currentCalStep.ToString()), StatusLevel.Info);
			}
		}

		/// <summary>
		/// Returns the UI to the Start tab and resets the progress and the step. Every channel is
		/// set to 0 V and opened. Values already set in the driver stay there, and unsavedCalValues
		/// keeps its state for the close prompt.
		/// </summary>
		private void btn_Abort_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectTab(0);
			progressBar1.Hide();
			// Without this reset, the next run would add its steps onto the old count.
			progressBar1.Value = progressBar1.Minimum;
			lbl_CalProgress.Visible = false;
			currentCalStep = CalSteps.Start;
			this.UpdateStatus("Calibration aboted.", StatusLevel.Info);

			try
			{
				for (int channel = 0; channel < instrDriver.ChannelCount; channel++)
				{
					instrDriver.SetActiveChannel(channel);
					instrDriver.SetOutputVoltage(0.000000);
					System.Threading.Thread.Sleep(10);
					instrDriver.SetOutputConnection(OutputConnection.Open);
				}
			}
			catch (DriverException dre)
			{
				this.UpdateStatus(String.Format("Driver exception: {0}", dre.Message), StatusLevel.Error);
			}
		}

		private void btn_Store_Click(object sender, System.EventArgs e)
		{
			StoreCalValues();
		}

		/// <summary>
		/// Sends the year as an offset from 2000, with month and day as picked. The button exists
		/// only on the two-channel form.
		/// </summary>
		private void btn_SetDate_Click(object sender, System.EventArgs e)
		{
			try
			{
				((PS48402Wrapper)instrDriver).SetCalibrationDate(
					(uint)(dateTimePicker1.Value.Year - 2000),
					(uint)dateTimePicker1.Value.Month,
					(uint)dateTimePicker1.Value.Day);
				this.UpdateStatus("Calibration date stored to EEPROM.", StatusLevel.Info);
			}
			catch (DriverException dre)
			{
				this.UpdateStatus(String.Format("Driver exception: {0}", dre.Message), StatusLevel.Error);
			}
		}

		/// <summary>
		/// Runs only when values were set in the driver but not stored. The Yes branch restores
		/// each channel's voltage and current values from the backup.
		/// </summary>
		private void CalForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (unsavedCalValues)
			{
				try
				{
					DialogResult result = MessageBox.Show(
						"Calibration values are written to the driver, but not stored in the EEPROM.\r\n\r\nDo you want to restore the old calibration values now?", 
						"Calibration", 
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);

					// Cancel keeps the form open. Yes writes the backup into the driver for every
					// channel, when there is one. No closes and leaves the new values in the driver.
					if (result == DialogResult.Cancel)
						e.Cancel = true;
					else if (result == DialogResult.Yes && backupCalValues != null)
					{
						for (int ch = 0; ch < instrDriver.ChannelCount; ch++)
						{
							instrDriver.SetActiveChannel(ch);
							((PS48402Wrapper)instrDriver).SetVoltageCalValues(
								backupCalValues.VoltageCal[ch].Reading_Offset, backupCalValues.VoltageCal[ch].Reading_Gain, 
								backupCalValues.VoltageCal[ch].AdcCode_Offset, backupCalValues.VoltageCal[ch].AdcCode_Gain);			
							((PS48402Wrapper)instrDriver).SetCurrentCalValues(
								backupCalValues.CurrentCal[ch].Reading_Offset, backupCalValues.CurrentCal[ch].Reading_Gain, 
								backupCalValues.CurrentCal[ch].AdcCode_Offset, backupCalValues.CurrentCal[ch].AdcCode_Gain);
						}
					}
				}
				catch (DriverException dre)
				{
					// The form stays open, so the error is seen and closing can be tried again.
					e.Cancel = true;
					this.UpdateStatus(String.Format("Driver exception: {0}", dre.Message), StatusLevel.Error);
				}
			}
		}

		/// <summary>
		/// Disposes the designer components, including both image lists, along with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and lays out the controls. Both btn_Start and btn_Next are wired to
		/// btn_Next_Click, and the closing handlers are hooked up here. The measured-value box
		/// allows -2 to 50 with six decimals and an increment of 0.0001.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalForm));
			this.lbl_CalProgress = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.imgList_PS48402 = new System.Windows.Forms.ImageList(this.components);
			this.nUD_MeasuredValue = new Alsalix.Controls.AppNumericUpDown();
			this.btn_Next = new System.Windows.Forms.Button();
			this.lbl_MeasuredValue = new System.Windows.Forms.Label();
			this.btn_Abort = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lbl_MeasuredUnits = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.imgList_PS48401 = new System.Windows.Forms.ImageList(this.components);
			this.tabControl1 = new WizardPages();
			this.tP_Start = new System.Windows.Forms.TabPage();
			this.btn_Start = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tP_Cal = new System.Windows.Forms.TabPage();
			this.multiPictureBox1 = new Alsalix.Controls.MultiPictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tP_Report = new System.Windows.Forms.TabPage();
			this.lbl_ValuesAreStored = new System.Windows.Forms.Label();
			this.btn_SetDate = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.btn_Store = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tB_CalReport = new System.Windows.Forms.TextBox();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_MeasuredValue)).BeginInit();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tP_Start.SuspendLayout();
			this.tP_Cal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.multiPictureBox1)).BeginInit();
			this.tP_Report.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_CalProgress
			// 
			this.lbl_CalProgress.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lbl_CalProgress.AutoSize = true;
			this.lbl_CalProgress.Location = new System.Drawing.Point(164, 422);
			this.lbl_CalProgress.Name = "lbl_CalProgress";
			this.lbl_CalProgress.Size = new System.Drawing.Size(102, 13);
			this.lbl_CalProgress.TabIndex = 7;
			this.lbl_CalProgress.Text = "Calibration progress:";
			this.lbl_CalProgress.Visible = false;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 499);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(430, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// imgList_PS48402
			// 
			this.imgList_PS48402.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_PS48402.ImageStream")));
			this.imgList_PS48402.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList_PS48402.Images.SetKeyName(0, "PS48402Cal_none.png");
			this.imgList_PS48402.Images.SetKeyName(1, "PS48402Cal_V_CH1.png");
			this.imgList_PS48402.Images.SetKeyName(2, "PS48402Cal_V_CH2.png");
			this.imgList_PS48402.Images.SetKeyName(3, "PS48402Cal_I_CH1.png");
			this.imgList_PS48402.Images.SetKeyName(4, "PS48402Cal_I_CH2.png");
			// 
			// nUD_MeasuredValue
			// 
			this.nUD_MeasuredValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nUD_MeasuredValue.DecimalPlaces = 6;
			this.nUD_MeasuredValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
			this.nUD_MeasuredValue.Location = new System.Drawing.Point(176, 29);
			this.nUD_MeasuredValue.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nUD_MeasuredValue.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
			this.nUD_MeasuredValue.Name = "nUD_MeasuredValue";
			this.nUD_MeasuredValue.Size = new System.Drawing.Size(90, 20);
			this.nUD_MeasuredValue.TabIndex = 2;
			// 
			// btn_Next
			// 
			this.btn_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Next.Location = new System.Drawing.Point(343, 467);
			this.btn_Next.Name = "btn_Next";
			this.btn_Next.Size = new System.Drawing.Size(75, 23);
			this.btn_Next.TabIndex = 3;
			this.btn_Next.Text = "Next >>";
			this.btn_Next.UseVisualStyleBackColor = true;
			this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
			// 
			// lbl_MeasuredValue
			// 
			this.lbl_MeasuredValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_MeasuredValue.AutoSize = true;
			this.lbl_MeasuredValue.Location = new System.Drawing.Point(12, 31);
			this.lbl_MeasuredValue.Name = "lbl_MeasuredValue";
			this.lbl_MeasuredValue.Size = new System.Drawing.Size(149, 13);
			this.lbl_MeasuredValue.TabIndex = 4;
			this.lbl_MeasuredValue.Text = "Measured voltage (Channel 1)";
			// 
			// btn_Abort
			// 
			this.btn_Abort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Abort.Location = new System.Drawing.Point(262, 467);
			this.btn_Abort.Name = "btn_Abort";
			this.btn_Abort.Size = new System.Drawing.Size(75, 23);
			this.btn_Abort.TabIndex = 5;
			this.btn_Abort.Text = "Abort";
			this.btn_Abort.UseVisualStyleBackColor = true;
			this.btn_Abort.Click += new System.EventHandler(this.btn_Abort_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(12, 438);
			this.progressBar1.Maximum = 80;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(406, 23);
			this.progressBar1.TabIndex = 6;
			this.progressBar1.Visible = false;
			// 
			// lbl_MeasuredUnits
			// 
			this.lbl_MeasuredUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_MeasuredUnits.AutoSize = true;
			this.lbl_MeasuredUnits.Location = new System.Drawing.Point(272, 31);
			this.lbl_MeasuredUnits.Name = "lbl_MeasuredUnits";
			this.lbl_MeasuredUnits.Size = new System.Drawing.Size(30, 13);
			this.lbl_MeasuredUnits.TabIndex = 8;
			this.lbl_MeasuredUnits.Text = "Volts";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.nUD_MeasuredValue);
			this.panel1.Controls.Add(this.lbl_MeasuredValue);
			this.panel1.Controls.Add(this.lbl_MeasuredUnits);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 341);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(430, 74);
			this.panel1.TabIndex = 9;
			this.panel1.Visible = false;
			// 
			// imgList_PS48401
			// 
			this.imgList_PS48401.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_PS48401.ImageStream")));
			this.imgList_PS48401.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList_PS48401.Images.SetKeyName(0, "PS48401Cal_none.png");
			this.imgList_PS48401.Images.SetKeyName(1, "PS48401Cal_V.png");
			this.imgList_PS48401.Images.SetKeyName(2, "PS48401Cal_I.png");
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tP_Start);
			this.tabControl1.Controls.Add(this.tP_Cal);
			this.tabControl1.Controls.Add(this.tP_Report);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(430, 341);
			this.tabControl1.TabIndex = 0;
			// 
			// tP_Start
			// 
			this.tP_Start.Controls.Add(this.btn_Start);
			this.tP_Start.Controls.Add(this.label2);
			this.tP_Start.Location = new System.Drawing.Point(4, 22);
			this.tP_Start.Name = "tP_Start";
			this.tP_Start.Padding = new System.Windows.Forms.Padding(3);
			this.tP_Start.Size = new System.Drawing.Size(422, 315);
			this.tP_Start.TabIndex = 4;
			this.tP_Start.Text = "Start";
			this.tP_Start.UseVisualStyleBackColor = true;
			// 
			// btn_Start
			// 
			this.btn_Start.Location = new System.Drawing.Point(151, 178);
			this.btn_Start.Name = "btn_Start";
			this.btn_Start.Size = new System.Drawing.Size(120, 23);
			this.btn_Start.TabIndex = 10;
			this.btn_Start.Text = "Start calibration";
			this.btn_Start.UseVisualStyleBackColor = true;
			this.btn_Start.Click += new System.EventHandler(this.btn_Next_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(6, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(410, 136);
			this.label2.TabIndex = 0;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// tP_Cal
			// 
			this.tP_Cal.Controls.Add(this.multiPictureBox1);
			this.tP_Cal.Controls.Add(this.label8);
			this.tP_Cal.Location = new System.Drawing.Point(4, 22);
			this.tP_Cal.Name = "tP_Cal";
			this.tP_Cal.Size = new System.Drawing.Size(422, 315);
			this.tP_Cal.TabIndex = 3;
			this.tP_Cal.Text = "Calibration";
			this.tP_Cal.UseVisualStyleBackColor = true;
			// 
			// multiPictureBox1
			// 
			this.multiPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.multiPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("multiPictureBox1.Image")));
			this.multiPictureBox1.ImageCollection = this.imgList_PS48402;
			this.multiPictureBox1.Location = new System.Drawing.Point(101, 107);
			this.multiPictureBox1.Name = "multiPictureBox1";
			this.multiPictureBox1.SelectedIndex = 0;
			this.multiPictureBox1.Size = new System.Drawing.Size(196, 132);
			this.multiPictureBox1.TabIndex = 4;
			this.multiPictureBox1.TabStop = false;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.Location = new System.Drawing.Point(6, 45);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(410, 51);
			this.label8.TabIndex = 3;
			this.label8.Text = "Connect a voltmeter to the Power Supply\'s output, and measure the output voltage" +
				".\r\nSense lines should be connected to the force lines!";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tP_Report
			// 
			this.tP_Report.Controls.Add(this.lbl_ValuesAreStored);
			this.tP_Report.Controls.Add(this.btn_SetDate);
			this.tP_Report.Controls.Add(this.dateTimePicker1);
			this.tP_Report.Controls.Add(this.btn_Store);
			this.tP_Report.Controls.Add(this.label1);
			this.tP_Report.Controls.Add(this.tB_CalReport);
			this.tP_Report.Location = new System.Drawing.Point(4, 22);
			this.tP_Report.Name = "tP_Report";
			this.tP_Report.Size = new System.Drawing.Size(422, 315);
			this.tP_Report.TabIndex = 5;
			this.tP_Report.Text = "CalReport";
			this.tP_Report.UseVisualStyleBackColor = true;
			// 
			// lbl_ValuesAreStored
			// 
			this.lbl_ValuesAreStored.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lbl_ValuesAreStored.AutoSize = true;
			this.lbl_ValuesAreStored.Location = new System.Drawing.Point(97, 259);
			this.lbl_ValuesAreStored.Name = "lbl_ValuesAreStored";
			this.lbl_ValuesAreStored.Size = new System.Drawing.Size(228, 13);
			this.lbl_ValuesAreStored.TabIndex = 5;
			this.lbl_ValuesAreStored.Text = "The values are stored in the module EEPROM.";
			this.lbl_ValuesAreStored.Visible = false;
			// 
			// btn_SetDate
			// 
			this.btn_SetDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_SetDate.Location = new System.Drawing.Point(304, 275);
			this.btn_SetDate.Name = "btn_SetDate";
			this.btn_SetDate.Size = new System.Drawing.Size(110, 23);
			this.btn_SetDate.TabIndex = 4;
			this.btn_SetDate.Text = "Set Date";
			this.btn_SetDate.UseVisualStyleBackColor = true;
			this.btn_SetDate.Click += new System.EventHandler(this.btn_SetDate_Click);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker1.Location = new System.Drawing.Point(153, 277);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(145, 20);
			this.dateTimePicker1.TabIndex = 3;
			// 
			// btn_Store
			// 
			this.btn_Store.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Store.Location = new System.Drawing.Point(303, 246);
			this.btn_Store.Name = "btn_Store";
			this.btn_Store.Size = new System.Drawing.Size(111, 23);
			this.btn_Store.TabIndex = 2;
			this.btn_Store.Text = "Store values";
			this.btn_Store.UseVisualStyleBackColor = true;
			this.btn_Store.Click += new System.EventHandler(this.btn_Store_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(125, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Found calibration values:";
			// 
			// tB_CalReport
			// 
			this.tB_CalReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tB_CalReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tB_CalReport.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tB_CalReport.Location = new System.Drawing.Point(8, 25);
			this.tB_CalReport.Multiline = true;
			this.tB_CalReport.Name = "tB_CalReport";
			this.tB_CalReport.ReadOnly = true;
			this.tB_CalReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tB_CalReport.Size = new System.Drawing.Size(406, 215);
			this.tB_CalReport.TabIndex = 0;
			// 
			// CalForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 521);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lbl_CalProgress);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.btn_Abort);
			this.Controls.Add(this.btn_Next);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Power Supply Calibration";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalForm_FormClosed);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_MeasuredValue)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tP_Start.ResumeLayout(false);
			this.tP_Cal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.multiPictureBox1)).EndInit();
			this.tP_Report.ResumeLayout(false);
			this.tP_Report.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
