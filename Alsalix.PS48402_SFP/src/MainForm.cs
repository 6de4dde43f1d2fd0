using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;

using Alsalix.InstrumentDrivers;
using Alsalix.Controls;
using Alsalix.Controls.AppGraph;

namespace Alsalix.PS48402_SFP
{
	/// <summary>
	/// Holds the one driver reference shared with both channel controls. Any code that replaces
	/// instrumentDriver must call UpdateChannelDriverRef afterwards, as CloseDriver and the Open
	/// handler do; otherwise the channel controls keep using the previous object.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// VISA attribute identifier passed to viGetAttribute in GetModelCode. The model code it
		/// reads is compared with the wrapper classes' DeviceId values.
		/// </summary>
		const uint VI_ATTR_MODEL_CODE = 0x3FFF00DF;
		/// <summary>
		/// GetAppControls compares the resource text against this message so that it is never saved
		/// as a resource name; an empty resource is stored instead.
		/// </summary>
		const string STR_NO_INSTR_FOUND = "No instruments found.";

		/// <summary>
		/// Null while no instrument is open. tSB_Open_Click sets it to a PS48401, PS48402 or dummy
		/// wrapper according to the model code, and CloseDriver or a failed open clears it again.
		/// </summary>
		private IAppPxiPsuDriver instrumentDriver;

		/// <summary>
		/// These are file names only; the constructor and MainForm_FormClosing prefix them with the
		/// Alsalix PS4840x_SFP folder under the user's application data directory.
		/// </summary>
		private string appSettingsFile = "PS4840x_SFP_Settings.xml";
		private string instrSettingsFile = "PS4840x_Instr_Settings.xml";

		/// <summary>
		/// Last level passed to SetStatusLabel. tSB_Open_Click reads it so that a warning or error
		/// raised while opening is not overwritten by the success message.
		/// </summary>
		private StatusLevel currentStatusLabelStatus;
		/// <summary>
		/// True from a successful arm in SetArmState until the next disarm. UpdateTriggerHardware
		/// writes nothing while it is false, and the trigger source handler uses it to decide
		/// whether the manual trigger button is enabled.
		/// </summary>
		private bool armed;
		/// <summary>
		/// Default VISA resource manager session. It is 0 until FindResources or GetModelCode first
		/// opens it, and later searches and opens reuse it.
		/// </summary>
		private uint rMSession;
		/// <summary>
		/// Holds channel 1's readback state, saved on entering the Low Level Tools tab, so that
		/// leaving the tab turns readback back on only if it was on before.
		/// </summary>
		private bool timerEnabledBackupValue;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tSMI_UserManual_PS48402;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.GroupBox gB_Trigger;
		private System.Windows.Forms.Button btn_SWTrig;
		private System.Windows.Forms.Label label1;
		private Alsalix.Controls.AppComboBox aCB_TriggerSource;
		private System.Windows.Forms.CheckBox cB_Trig_CaptIout;
		private System.Windows.Forms.CheckBox cB_Trig_CaptVout;
		private System.Windows.Forms.CheckBox cB_Trig_UpdateIV;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Alsalix.Controls.AppComboBox aCB_TriggerEdge;
		private Alsalix.Controls.AppNumericUpDown aNUD_ClkDiv;
		private System.Windows.Forms.Label lbl_ClockDivider;
		private System.Windows.Forms.Label lbl_ClkFreq;
		private System.Windows.Forms.Button btn_ReadIV;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tSCB_Resource;
		private System.Windows.Forms.ToolStripButton tSB_FindInstr;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tSB_Open;
		private PS48402ChannelControl pS48402ChannelControl1;
		private PS48402ChannelControl pS48402ChannelControl2;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tSMI_DisconnectBeforeClose;
		private System.Windows.Forms.ToolStripMenuItem tSMI_PreventHotswitching;
		private System.Windows.Forms.CheckBox cb_TriggerIsClock;
		private System.Windows.Forms.Label lbl_CapturedSamples;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lbl_Triggered;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tSMI_Calibration;
		private System.Windows.Forms.ToolStripMenuItem diagnosticsToolStripMenuItem;
		private System.Windows.Forms.Button btn_Arm;
		private System.Windows.Forms.ToolStripMenuItem tSMI_MemoryTest;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private Alsalix.Controls.AppGraph.Graph graph1;
		private System.Windows.Forms.ToolStripMenuItem tSMI_calibrationReport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tSMI_DisplayConnectedLoadResistance;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton tSB_RemoveAllTraces;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tSB_ZoomFit;
		private System.Windows.Forms.ToolStripButton tSB_RemoveTrace;
		private System.Windows.Forms.ToolStripButton tSB_ZoomArea;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tSB_Cursor1;
		private System.Windows.Forms.ToolStripButton tSB_Cursor2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripMenuItem tSMI_UserManual_PS48401;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.NumericUpDown nUD_LLT_CurrentAdcGet;
		private System.Windows.Forms.Button btn_LLT_CurrentAdcGet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_CurrentDacGet;
		private System.Windows.Forms.Button btn_LLT_CurrentDacGet;
		private System.Windows.Forms.Button btn_LLT_CurrentDacSet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_CurrentDacSet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_VoltageAdcGet;
		private System.Windows.Forms.Button btn_LLT_VoltageAdcGet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_VoltageDacGet;
		private System.Windows.Forms.Button btn_LLT_VoltageDacGet;
		private System.Windows.Forms.RadioButton rB_LLT_Channel2;
		private System.Windows.Forms.RadioButton rB_LLT_Channel1;
		private System.Windows.Forms.Button btn_LLT_VoltageDacSet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_VoltageDacSet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_RegisterAddress;
		private System.Windows.Forms.NumericUpDown nUD_LLT_RegisterGet;
		private System.Windows.Forms.Button btn_LLT_RegisterGet;
		private System.Windows.Forms.Button btn_LLT_RegisterSet;
		private System.Windows.Forms.NumericUpDown nUD_LLT_RegisterSet;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_LLT_QuickSetV4;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetV3;
		private System.Windows.Forms.Button btn_LLT_QuickSetV3;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetV2;
		private System.Windows.Forms.Button btn_LLT_QuickSetV2;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetV4;
		private System.Windows.Forms.Button btn_LLT_QuickSetV1;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetV1;
		private System.Windows.Forms.Button btn_LLT_QuickSetI4;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetI4;
		private System.Windows.Forms.Button btn_LLT_QuickSetI3;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetI3;
		private System.Windows.Forms.Button btn_LLT_QuickSetI2;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetI1;
		private System.Windows.Forms.Button btn_LLT_QuickSetI1;
		private System.Windows.Forms.NumericUpDown nUD_LLT_QuickSetI2;

		/// <summary>
		/// P/Invoke declarations into the VISA library. Each returns a VISA status code; the
		/// callers here treat 0 as success and report any other value in hex.
		/// </summary>
		[DllImport("visa32.dll", EntryPoint = "viGetAttribute")]
		private static extern int viGetAttribute(uint vi, uint attribute, out uint attrState);
		[DllImport("visa32.dll", EntryPoint = "viFindRsrc")]
		private static extern int viFindRsrc(uint sesn, string expr, out uint findList, out uint retcnt, StringBuilder instrDesc);
		[DllImport("visa32.dll", EntryPoint = "viFindNext")]
		private static extern int viFindNext(uint findList, StringBuilder instrDesc);
		[DllImport("visa32.dll", EntryPoint = "viOpenDefaultRM")]
		private static extern int viOpenDefaultRM(out uint sesn);
		[DllImport("visa32.dll", EntryPoint = "viOpen")]
		private static extern int viOpen(uint sesn, string rsrcName, uint accesMode, uint openTimeout, out uint vi);
		[DllImport("visa32.dll", EntryPoint = "viClose")]
		private static extern int viClose(uint vi);

		/// <summary>
		/// lowLevelTools decides whether the Low Level Tools tab is kept; when it is false,
		/// tabPage3 is removed from the tab control.
		/// </summary>
		public MainForm(bool lowLevelTools)
		{
			InitializeComponent();

			// remove 'Low Level tools' tab page if requested
			if (! lowLevelTools )
				tabControl1.TabPages.RemoveByKey("tabPage3");

			SetStatusLabel("Initializing...", StatusLevel.Info);

			// These defaults are set before settings load; SetInstrControls overwrites both from
			// the stored instrument settings.
			aCB_TriggerSource.SelectedIndex = (int)PxiTriggers.Front;
			aCB_TriggerEdge.SelectedIndex = (int)EdgeTypes.Rising;

			// instrumentDriver is still null here, so the channel controls have no driver until an
			// instrument is opened.
			pS48402ChannelControl1.InstrumentDriver = this.instrumentDriver;
			pS48402ChannelControl2.InstrumentDriver = this.instrumentDriver;

			PS48402_SFP_Settings appSettings;

			// Load returns the settings through its out parameter, and SetAppControls then applies
			// them to the menu options and the resource box.
			PS48402_SFP_Settings.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Alsalix\\PS4840x_SFP\\" + appSettingsFile, out appSettings);
			this.SetAppControls( appSettings );

			// load instr settings
			PS48402Settings instrSettings;

			// try to load instrSettings, otherwise use default
			PS48402Settings.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Alsalix\\PS4840x_SFP\\" + instrSettingsFile, out instrSettings);

			// Always make sure disconnect settings on startup
			instrSettings.Channel1Settings.Connect = PS48402Connections.Disconnect;
			instrSettings.Channel2Settings.Connect = PS48402Connections.Disconnect;

			// Setting the controls here raises their change handlers, but those reach hardware
			// only while armed, and armed is still false. A Checked value that does not actually
			// change raises no event, which is why the update-IV handler is called explicitly
			// afterwards.
			this.SetInstrControls( instrSettings );

			// ensure the channel controls follow the 'update V and I' option.
			cB_Trig_UpdateIV_CheckedChanged(null, null);

			SetStatusLabel("Ready.", StatusLevel.Info);
		}

		/// <summary>
		/// Releases the current driver, if there is one. Outputs are disconnected first only when
		/// the Disconnect before close option is checked. The driver is then closed, and the null
		/// reference is passed to both channel controls so they stop using the closed object.
		/// Called before opening another instrument and when the form closes.
		/// </summary>
		private void CloseDriver()
		{
			if (instrumentDriver != null)
			{
				if (tSMI_DisconnectBeforeClose.Checked)
				{
					pS48402ChannelControl1.DisconnectOutput();
					pS48402ChannelControl2.DisconnectOutput();
				}
				instrumentDriver.Close();
				instrumentDriver = null;
				UpdateChannelDriverRef();
			}
		}

		/// <summary>
		/// Switches readback on both channel controls together. Arming turns it off and disarming
		/// turns it back on; the tab handler saves and restores it around the Low Level Tools tab.
		/// </summary>
		private void EnableChannelReadback(bool Enable)
		{
			pS48402ChannelControl1.EnableReadback = Enable;
			pS48402ChannelControl2.EnableReadback = Enable;
		}
		/// <summary>
		/// Rebuilds the resource list. A Dummy entry always comes first, then one entry for each
		/// VISA resource that matches the search expression, tagged with a model name when its
		/// model code matches one of the two wrappers. Afterwards the first real instrument is
		/// selected if one was found, otherwise Dummy. Failures at any VISA step appear in the
		/// status bar instead of being thrown.
		/// </summary>
		private void FindResources()
		{
			tSCB_Resource.Items.Clear();
			try
			{
				// Capacity for the StringBuilder that viFindRsrc and viFindNext fill with one
				// resource descriptor per call.
				uint instrDescLen = 256;
				int status;
				uint viFindList;
				uint retcnt;
				StringBuilder instrDesc = new StringBuilder((int)instrDescLen);
				// One-based count of descriptors handled; the first descriptor is already in
				// instrDesc when the loop starts.
				int i = 1;

				// add 'dummy'
				tSCB_Resource.Items.Add("Dummy");

				this.SetStatusLabel("Searching instruments...", StatusLevel.Info);

				//open session to default RM, once
				status = (this.rMSession == 0) ? viOpenDefaultRM(out this.rMSession) : 0;
				if (status != 0)
				{
					SetStatusLabel(string.Format("Cannot open VISA session: 0x{0:X}", status), StatusLevel.Error);
				}
				else
				{
					//check to see if a device exists
					status = viFindRsrc(this.rMSession, @"PXI?*INSTR{(VI_ATTR_MANF_ID == 0x5555 && VI_ATTR_MODEL_CODE == 0x4802) || (VI_ATTR_MANF_ID == 0x1761 && VI_ATTR_MODEL_CODE == 0x4412)}", out viFindList, out retcnt, instrDesc);
					// Under the VISA standard, a search that matches nothing returns a nonzero
					// status. An empty search therefore ends with an error message and only the
					// Dummy entry, not with a count of zero.
					if (status != 0)
					{
						SetStatusLabel(string.Format("Error finding resources: 0x{0:X}", status), StatusLevel.Error);
					}
					else
					{
						string instrResource;
						// Walks through retcnt descriptors, calling viFindNext only while more
						// remain; with retcnt 3 it is called twice. A failing call ends the loop
						// and keeps the entries added so far.
						while (i <= retcnt && status == 0)
						{
							// add it to the list of instruments
							instrResource = instrDesc.ToString();

							// for nice aesthetic purposes, add model code to instrument entry
							uint modelCode;
							// Opens each resource briefly to read its model code. If the code
							// cannot be read it stays 0, and the entry gets no suffix.
							GetModelCode( instrResource, out modelCode );
							// tSB_Open_Click strips this " (PS4840x)" suffix again by cutting the
							// text at the '(' character.
							if ( modelCode == PS48401Wrapper.DeviceId )
								instrResource = instrResource + " (PS48401)";
							else if ( modelCode == PS48402Wrapper.DeviceId )
								instrResource = instrResource + " (PS48402)";

							tSCB_Resource.Items.Add(instrResource);

							if (i < retcnt)
							{
								//find next resource
								status = viFindNext(viFindList, instrDesc);
							}
							i++;
						}
						// The find list handle is closed once, after the loop, whether or not
						// viFindNext failed.
						viClose(viFindList);

						if (status != 0)
						{
							SetStatusLabel(string.Format("Error finding next resource: 0x{0:X}", status), StatusLevel.Error);
						}
						else
						{
							// The plural suffix appears only for more than one: retcnt 1 gives "1
							// instrument found.", and retcnt 3 gives "3 instruments found."
							SetStatusLabel(string.Format("{0} instrument{1} found.", retcnt, (retcnt > 1 ? "s" : "")), StatusLevel.Info);
						}
					}
				}
			}
			catch (Exception e)
			{
				SetStatusLabel(e.Message, StatusLevel.Error);
			}
			//set to first or none found.
			if (tSCB_Resource.Items.Count > 1)
				tSCB_Resource.SelectedIndex = 1;
			else
				tSCB_Resource.SelectedIndex = 0;
		}
		/// <summary>
		/// Collects the Options menu state and the resource box text into a new settings object,
		/// which is stored when the form closes.
		/// </summary>
		private PS48402_SFP_Settings GetAppControls()
		{
			PS48402_SFP_Settings settings = new PS48402_SFP_Settings();

			if (!tSCB_Resource.Text.Equals(STR_NO_INSTR_FOUND))
				settings.Resource = tSCB_Resource.Text;
			else
				settings.Resource = "";

			settings.PreventHotSwiching = tSMI_PreventHotswitching.Checked;
			settings.DisconnectBeforeClose = tSMI_DisconnectBeforeClose.Checked;
			settings.DisplayLoadResistance = this.tSMI_DisplayConnectedLoadResistance.Checked;

			return settings;
		}
		/// <summary>
		/// Mirror of SetInstrControls. Channel settings come from the channel controls. The trigger
		/// source and edge are stored as combo box indices cast to their enum types, so the code
		/// relies on the list item order matching the enum values.
		/// </summary>
		private PS48402Settings GetInstrControls()
		{
			PS48402Settings settings = new PS48402Settings();

			settings.Channel1Settings = pS48402ChannelControl1.GetControls();
			settings.Channel2Settings = pS48402ChannelControl2.GetControls();
			settings.Trig_Source = (PxiTriggers)aCB_TriggerSource.SelectedIndex;
			settings.Trig_UpdateIV = cB_Trig_UpdateIV.Checked;
			settings.Trig_CaptureV = cB_Trig_CaptVout.Checked;
			settings.Trig_CaptureI = cB_Trig_CaptIout.Checked;
			settings.Trig_Edge = (EdgeTypes)aCB_TriggerEdge.SelectedIndex;
			settings.ClockDivider = (int)aNUD_ClkDiv.Value;
			settings.Trig_UseTrigAsClk = cb_TriggerIsClock.Checked;

			return settings;
		}
		/// <summary>
		/// Opens the resource with access mode 0 and a 10 ms open timeout, reads the VISA model
		/// code attribute and closes the resource again. modelCode stays 0 if the session or the
		/// open fails; tSB_Open_Click treats 0 as the dummy case, and FindResources adds no suffix
		/// for it.
		/// </summary>
		private void GetModelCode( string viRsrc, out uint modelCode )
		{
			uint vi;
			int status = 0;
			modelCode = 0;
			if ( this.rMSession == 0 )
			{
				//open session to default RM
				status = viOpenDefaultRM(out this.rMSession);
			}
			if (status == 0)
			{
				status = viOpen( this.rMSession, viRsrc, 0, 10, out vi );
				if (status == 0)
				{
					status = viGetAttribute( vi, VI_ATTR_MODEL_CODE, out modelCode );
					status = viClose( vi );
				}
			}
			// A nonzero status is reported in the status bar and nothing is thrown, so callers
			// continue with modelCode as it was set.
			if (status != 0)
				SetStatusLabel(string.Format("Error getting model code (0x{0:X}).", status), StatusLevel.Error);
		}
		/// <summary>
		/// Restores menu options and the resource text. The load resistance item reacts only to
		/// Click, so its handler is called directly to pass the restored state to the channel
		/// controls; Prevent hot-switching propagates through its own CheckedChanged handler.
		/// </summary>
		private void SetAppControls(PS48402_SFP_Settings settings)
		{
			tSCB_Resource.Text = settings.Resource;
			tSMI_DisconnectBeforeClose.Checked = settings.DisconnectBeforeClose;
			tSMI_PreventHotswitching.Checked = settings.PreventHotSwiching;
			tSMI_DisplayConnectedLoadResistance.Checked = settings.DisplayLoadResistance;
			tSMI_DisplayConnectedLoadResistance_Click(null, null);
		}

		/// <summary>
		/// Arms or disarms triggered capture. Arming needs an open driver and either a successful
		/// LockSession or noLockCheck. It then clears the trigger status, zeroes each channel's
		/// capture address counter, sends the trigger configuration and starts the polling timer.
		/// Disarming always resets the button and stops the timer, then sends an all-zero trigger
		/// setting if the driver can be reached. Callers that already hold the session lock, such
		/// as timer1_Tick, pass noLockCheck true so this method does not release it.
		/// </summary>
		private void SetArmState(bool armState, bool noLockCheck)
		{
			if (armState == true)
			{
				if ( this.instrumentDriver != null && (instrumentDriver.LockSession() || noLockCheck))
				{
					SetStatusLabel("Preparing module for triggered action.", StatusLevel.Info);
					// armed must be set before UpdateTriggerHardware is called below, because that
					// method writes nothing while disarmed.
					armed = true;
					btn_Arm.Text = "Disable";
					btn_Arm.BackColor = Color.Lime;

					EnableChannelReadback(false);
					// The manual trigger button is usable only while armed with the software
					// trigger source.
					btn_SWTrig.Enabled = aCB_TriggerSource.SelectedIndex == (int)PxiTriggers.SWTrig;

					try
					{
						// clear trigger first
						this.instrumentDriver.ClearTriggerStatus();

						// Reset all capture memory addresses
						for (int chan = 0; chan < instrumentDriver.ChannelCount; chan++)
						{
							// Each channel's counter is reset after selecting that channel, so
							// lbl_CapturedSamples counts only the samples from this run.
							instrumentDriver.SetActiveChannel(chan);
							instrumentDriver.SetAddressCounter(0);
						}

						// Passes true because the session lock is already held at this point,
						// either taken above or owned by the caller.
						UpdateTriggerHardware(true);

						// Start polling
						timer1.Enabled = true;
					}
					catch (DriverException de)
					{
						SetStatusLabel(String.Format("Cannot set trigger: {0}", de.Message), StatusLevel.Error);
					}

					// Releases only the lock taken above; with noLockCheck, the caller keeps
					// ownership of the lock.
					if (!noLockCheck)
						instrumentDriver.UnlockSession();
				}
				else
				{
					// Reached when there is no driver or the lock could not be taken; armed stays
					// false and the button is unchanged.
					SetStatusLabel("Cannot acces instrument.", StatusLevel.Error);
				}
			}
			else
			{
				// disable
				armed = false;
				btn_Arm.Text = "Enable";
				btn_Arm.BackColor = SystemColors.Control;

				EnableChannelReadback(true);
				btn_SWTrig.Enabled = false;

				// Stopping the timer here means timer1_Tick no longer polls once capture is
				// disarmed.
				timer1.Enabled = false;

				if (this.instrumentDriver != null)
				{
					if (instrumentDriver.LockSession() || noLockCheck)
					{
						try
						{
							// Source 0 matches the "None" entry of the trigger source list. A
							// driver error is ignored so that the form still ends up disarmed.
							instrumentDriver.SetTrigger(0, 0, 0, 0);
						}
						catch (DriverException)
						{ }
						if (!noLockCheck)
							instrumentDriver.UnlockSession();
					}
				}

				// This message appears even when the driver was null or could not be locked.
				SetStatusLabel("Triggered action finished.", StatusLevel.Info);
			}
		}
		/// <summary>
		/// Applies stored instrument settings to the controls. Each assignment can raise the
		/// matching change handler, and those write to hardware only while armed.
		/// </summary>
		private void SetInstrControls(PS48402Settings settings)
		{
			pS48402ChannelControl1.SetControls(settings.Channel1Settings);
			pS48402ChannelControl2.SetControls(settings.Channel2Settings);
			aCB_TriggerSource.SelectedIndex = (int)settings.Trig_Source;
			cB_Trig_UpdateIV.Checked = settings.Trig_UpdateIV;
			cB_Trig_CaptVout.Checked = settings.Trig_CaptureV;
			cB_Trig_CaptIout.Checked = settings.Trig_CaptureI;
			aCB_TriggerEdge.SelectedIndex = (int)settings.Trig_Edge;
			aNUD_ClkDiv.Value = settings.ClockDivider;
			cb_TriggerIsClock.Checked = settings.Trig_UseTrigAsClk;
		}

		/// <summary>
		/// Sets the status box with a message and the specified level colour/icon
		/// </summary>
		/// <param name="message"></param>
		/// <param name="level"></param>
		private void SetStatusLabel(string message, StatusLevel level)
		{
			// The level is also stored in currentStatusLabelStatus, which tSB_Open_Click reads.
			// Warning and Error both use red text and differ only in their icon.
			toolStripStatusLabel1.Text = message;
			switch (level)
			{
				case StatusLevel.Info:
					toolStripStatusLabel1.ForeColor = SystemColors.ControlText;
					toolStripStatusLabel1.Image = null;
					break;
				case StatusLevel.Warning:
					toolStripStatusLabel1.ForeColor = Color.Red;
					toolStripStatusLabel1.Image = SystemIcons.Warning.ToBitmap();
					break;
				case StatusLevel.Error:
					toolStripStatusLabel1.ForeColor = Color.Red;
					toolStripStatusLabel1.Image = SystemIcons.Error.ToBitmap();
					break;
			}
			currentStatusLabelStatus = level;
		}

		/// <summary>
		/// Must follow every change of instrumentDriver, so both channel controls point at the same
		/// object as this form, including null after a close or a failed open.
		/// </summary>
		private void UpdateChannelDriverRef()
		{
			pS48402ChannelControl1.InstrumentDriver = this.instrumentDriver;
			pS48402ChannelControl2.InstrumentDriver = this.instrumentDriver;
		}
		/// <summary>
		/// Convenience overload for the control change handlers, which do not hold the lock.
		/// </summary>
		private void UpdateTriggerHardware()
		{
			UpdateTriggerHardware( false );
		}
		/// <summary>
		/// Sends the current trigger controls to the hardware, but only while armed, with an open
		/// driver, and with the session locked or noLockCheck set. The action comes from the three
		/// checkboxes. Their handlers keep the two capture boxes exclusive, and voltage is checked
		/// first. For example, Update with Capture V gives UpdateCaptureV, while no Update and no
		/// capture gives None.
		/// </summary>
		private void UpdateTriggerHardware( bool noLockCheck )
		{
			try
			{
				if ( this.armed
					&& this.instrumentDriver != null
					&& ( instrumentDriver.LockSession() || noLockCheck) )
				{
					PxiPsu_TriggerActions action = new PxiPsu_TriggerActions();
					if ( cB_Trig_UpdateIV.Checked )
					{
						if ( cB_Trig_CaptVout.Checked )
							action = PxiPsu_TriggerActions.UpdateCaptureV;
						else if ( cB_Trig_CaptIout.Checked )
							action = PxiPsu_TriggerActions.UpdateCaptureI;
						else
							action = PxiPsu_TriggerActions.UpdateIV;
					}
					else
					{
						if ( cB_Trig_CaptVout.Checked )
							action = PxiPsu_TriggerActions.CaptureV;
						else if ( cB_Trig_CaptIout.Checked )
							action = PxiPsu_TriggerActions.CaptureI;
						else
							action = PxiPsu_TriggerActions.None;
					}

					// The arguments are the source list index, the action value, the edge list
					// index, and 0 when "Use Trigger signal as clock" is checked or 1 otherwise.
					instrumentDriver.SetTrigger(
						(uint)aCB_TriggerSource.SelectedIndex,
						(uint)action,
						(uint)aCB_TriggerEdge.SelectedIndex,
						(uint)(cb_TriggerIsClock.Checked ? 0 : 1)
						);
					// The divider is sent even in trigger-as-clock mode, where its controls are
					// only greyed out.
					instrumentDriver.SetClockDivider( (uint)aNUD_ClkDiv.Value );
					// Clears any trigger state left over from before the new configuration.
					instrumentDriver.ClearTriggerStatus();
					instrumentDriver.UnlockSession();
				}
			}
			catch (DriverException de)
			{
				SetStatusLabel(String.Format("Cannot set trigger: {0}", de.Message), StatusLevel.Error);
				instrumentDriver.UnlockSession();
			}
		}

		// --------------------------
		// Triggered data acq widgets
		// --------------------------

		private void cB_Trig_CaptIout_CheckedChanged(object sender, EventArgs e)
		{
			// can only pick one!
			if (cB_Trig_CaptIout.Checked)
				cB_Trig_CaptVout.Checked = false;

			// Unchecking the voltage box raises its handler as well, so switching to current
			// capture calls UpdateTriggerHardware twice, both times with the final checkbox state.
			UpdateTriggerHardware();
		}

		private void cB_Trig_CaptVout_CheckedChanged(object sender, EventArgs e)
		{
			// can only pick one!
			if (cB_Trig_CaptVout.Checked)
				cB_Trig_CaptIout.Checked = false;

			UpdateTriggerHardware();
		}

		/// <summary>
		/// The constructor also calls this directly with null arguments, so it must not use sender
		/// or e.
		/// </summary>
		private void cB_Trig_UpdateIV_CheckedChanged(object sender, EventArgs e)
		{
			pS48402ChannelControl1.PostTriggerValuesEnabled = cB_Trig_UpdateIV.Checked;
			pS48402ChannelControl2.PostTriggerValuesEnabled = cB_Trig_UpdateIV.Checked;

			UpdateTriggerHardware();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void aNUD_ClkDiv_ValueChanged(object sender, EventArgs e)
		{
			// The internal clock is 10 kHz divided by the divider, which the designer limits to 1
			// to 16384. A divider of 4 passes 2500 to PrefixNotation; a divider of 16384 gives
			// about 0.61 Hz.
			lbl_ClkFreq.Text = Utils.PrefixNotation(10e3M / aNUD_ClkDiv.Value, 3) + "Hz";
			UpdateTriggerHardware();
		}

		private void tSB_FindInstr_Click(object sender, EventArgs e)
		{
			FindResources();
		}

		/// <summary>
		/// Opens the instrument named in the resource box, replacing any open one. An exception is
		/// reported in the status bar and leaves instrumentDriver null. On success the channel
		/// controls receive the driver, channel 2 is enabled only for a dual-channel unit, and the
		/// trigger settings are sent if armed.
		/// </summary>
		private void tSB_Open_Click(object sender, EventArgs e)
		{
			SetStatusLabel("Initializing instrument...", StatusLevel.Info);
			bool initialized = false;
			try
			{
				uint modelCode = 0;
				// Strips the model suffix added by FindResources. For "PXI1::2::INSTR (PS48402)",
				// the '(' is at index 15, so the first 14 characters are kept and the space is
				// dropped too. If there is no '(' or it sits at index 0, the whole text is kept.
				string resource = tSCB_Resource.Text.Substring(
					0,
					tSCB_Resource.Text.IndexOf('(') > 0 ?
						tSCB_Resource.Text.IndexOf('(')-1 :	//could have been added by PS48401/2
						tSCB_Resource.Text.Length);			// use whole string

				// save trouble and check for dummy now
				if (resource.Equals("Dummy"))
				{
					modelCode = 0;
				}
				else
				{
					GetModelCode(resource, out modelCode);
				}
				
				// The old driver is closed only once the model code is known, just before the new
				// wrapper is created.
				CloseDriver();

				// Model code 0, whether from the Dummy entry or from a failed GetModelCode,
				// selects the dummy driver.
				if ( modelCode == PS48401Wrapper.DeviceId )
					this.instrumentDriver = new PS48401Wrapper();
				else if ( modelCode == PS48402Wrapper.DeviceId )
					this.instrumentDriver = new PS48402Wrapper();
				else if ( modelCode == 0 )
					this.instrumentDriver = new PS48401DummyDriver();

				// Open driver
				instrumentDriver.DriverWarning += new EventHandler<DriverStatusMessageEventArgs>(instrumentDriver_DriverWarning);
				// Warnings raised during Init already reach the status bar, because the warning
				// handler was attached on the line before.
				instrumentDriver.Init(
					resource,
					true,
					false);
				// Records that Init succeeded, so the catch blocks close the driver only when
				// something is actually open.
				initialized = true;

				// if dual channel, enable channel 2 control
				if ( instrumentDriver.PsuType == PxiPsu_Type.PS48402 )
					pS48402ChannelControl2.Enabled = true;
				else
					pS48402ChannelControl2.Enabled = false;

				UpdateChannelDriverRef();

				this.pS48402ChannelControl1.UpdateInstrument();
				this.pS48402ChannelControl2.UpdateInstrument();
				// Lets the channel controls report messages through this form's status bar.
				pS48402ChannelControl1.UpdateStatus = new StatusUpdateCallback(this.SetStatusLabel);
				pS48402ChannelControl2.UpdateStatus = new StatusUpdateCallback(this.SetStatusLabel);

				// Has no effect unless armed is still true from earlier.
				UpdateTriggerHardware();
			}
			catch (DriverException de)
			{
				SetStatusLabel( de.Message, StatusLevel.Error );
				if (initialized) instrumentDriver.Close();
				instrumentDriver = null;
				UpdateChannelDriverRef();
			}
			catch (Exception err)
			{
				SetStatusLabel( err.Message, StatusLevel.Error );
				if (initialized) instrumentDriver.Close();
				instrumentDriver = null;
				UpdateChannelDriverRef();
			}
			// The success message is skipped when an error or a driver warning has already set a
			// non-Info level during the open.
			if ( this.instrumentDriver != null
				&& this.currentStatusLabelStatus == StatusLevel.Info )
			{
				SetStatusLabel("Instrument initialized.", StatusLevel.Info);
			}
		}

		/// <summary>
		/// Event handler for driver warning showns
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void instrumentDriver_DriverWarning(object sender, DriverStatusMessageEventArgs e)
		{
			// Handles the driver's DriverWarning event, which tSB_Open_Click attaches before Init.
			SetStatusLabel(e.StatusMessage, StatusLevel.Warning);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{

			// Closing the driver first applies the Disconnect before close option while the driver
			// is still valid. Settings are then read from the controls and stored, whether or not
			// an instrument was open.
			CloseDriver();

			// Save instrument settings to user data folder
			PS48402Settings instrSettings = GetInstrControls();
			PS48402Settings.Store( instrSettings, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Alsalix\\PS4840x_SFP\\" + instrSettingsFile);

			// Save app settings to user data folder
			PS48402_SFP_Settings appSettings = GetAppControls();
			PS48402_SFP_Settings.Store( appSettings, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Alsalix\\PS4840x_SFP\\" + appSettingsFile);
		}

		/// <summary>
		/// Passes the option to both channel controls; SetAppControls triggers this handler by
		/// setting Checked.
		/// </summary>
		private void tSMI_PreventHotswitching_CheckedChanged(object sender, EventArgs e)
		{
			pS48402ChannelControl1.PreventHotSwitch = this.tSMI_PreventHotswitching.Checked;
			pS48402ChannelControl2.PreventHotSwitch = this.tSMI_PreventHotswitching.Checked;
		}

		/// <summary>
		/// With the trigger used as the clock, the divider controls are greyed out. The button text
		/// shows that each software trigger takes one sample, as the checkbox tooltip also says.
		/// </summary>
		private void cb_TriggerIsClock_CheckedChanged(object sender, EventArgs e)
		{
			lbl_ClkFreq.Enabled = !cb_TriggerIsClock.Checked;
			aNUD_ClkDiv.Enabled = !cb_TriggerIsClock.Checked;
			lbl_ClockDivider.Enabled = !cb_TriggerIsClock.Checked;

			if (cb_TriggerIsClock.Checked)
				btn_SWTrig.Text = "Take a sample now!";
			else
				btn_SWTrig.Text = "Trigger now!";

			UpdateTriggerHardware();
		}

		/// <summary>
		/// Fires one software trigger under the session lock; the button is enabled only while
		/// armed with the software trigger source.
		/// </summary>
		private void btn_SWTrig_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.instrumentDriver != null && instrumentDriver.LockSession())
				{
					instrumentDriver.SetSoftwareTrigger();
					instrumentDriver.UnlockSession();
				}
			}
			catch (DriverException de)
			{
				SetStatusLabel( String.Format("Cannot set trigger: {0}", de.Message), StatusLevel.Error);
				instrumentDriver.UnlockSession();
			}
		}

		private void aCB_TriggerSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Uses the same rule as SetArmState when arming: the manual trigger button is enabled
			// only for the software source while armed.
			if ( aCB_TriggerSource.SelectedIndex == (int)PxiTriggers.SWTrig && this.armed )
			{
				// selecting software trigger and is armed, so option is valid
				btn_SWTrig.Enabled = true;
			}
			else
			{
				// return to disabled
				btn_SWTrig.Enabled = false;
			}

			UpdateTriggerHardware();
		}

		/// <summary>
		/// Polls every 200 ms while armed. It shows the capture address counter, disarms once the
		/// counter reaches MemSize-1, lights the Triggered label, and advances the channel
		/// controls' post-trigger values when the trigger flag is set. The lock is held for the
		/// whole tick, which is why SetArmState is called with noLockCheck true.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if ( instrumentDriver != null
				&& instrumentDriver.LockSession() )
			{
				try
				{
					uint count;
					instrumentDriver.GetAddressCounter(out count);

					lbl_CapturedSamples.Text = count.ToString();

					// For example, if MemSize were 1024, capture would count as full at 1023.
					// Disarming stops the timer, but the rest of this tick still runs.
					if (count >= instrumentDriver.MemSize-1)
					{
						// capture memory has filled
						// release arm state
						SetArmState(false, true);

						// make sure trig status is cleared
						instrumentDriver.ClearTriggerStatus();
					}

					bool running, triggered;
					instrumentDriver.GetTriggerStatus(out running, out triggered);
					if (triggered)
					{
						lbl_Triggered.BackColor = Color.Lime;
						// Runs on each poll that finds the trigger flag set, not once per trigger
						// edge.
						if (cB_Trig_UpdateIV.Checked)
						{
							pS48402ChannelControl1.AdvancePostTrigValues();
							pS48402ChannelControl2.AdvancePostTrigValues();
						}
					}
					else
						lbl_Triggered.BackColor = Color.FromArgb(235, 255, 235);

					// make sure it's always cleared if clock is used
					if (this.cb_TriggerIsClock.Checked)
						instrumentDriver.ClearTriggerStatus();
				}
				catch (DriverException de)
				{
					SetStatusLabel( String.Format("Read I/V error: {0}", de.Message), StatusLevel.Error);
				}
				instrumentDriver.UnlockSession();

			}
		}

		private void aCB_TriggerEdge_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTriggerHardware();
		}

		/// <summary>
		/// Read captured data from running memory and plot.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ReadIV_Click(object sender, EventArgs e)
		{
			// Reads the counter once and uses it as the sample count for every channel. Each
			// channel's counter is set to 0 before reading, so the read starts at the first
			// sample, and set to 0 again afterwards, so a later capture starts empty. If neither
			// capture box is checked, the arrays stay filled with zeros.
			if ( this.instrumentDriver != null && instrumentDriver.LockSession())
			{
				uint count = 0;
				// Two slots, one per channel. The loops run only up to ChannelCount, so on a
				// single-channel unit the second slot stays null and is never used.
				double[][] data = new double[2][];	// 2 channels
				try
				{
					// Stop acquisition
					instrumentDriver.ClearTriggerStatus();

					// Get capture memory pointer
					instrumentDriver.GetAddressCounter(out count);

					for (int chan = 0; chan < instrumentDriver.ChannelCount; chan++)
					{
						// Select the channel
						instrumentDriver.SetActiveChannel(chan);

						// Create memory area for data storage
						data[chan] = new double[count];

						// Reset capture memory pointer
						instrumentDriver.SetAddressCounter(0);

						// Read captured data
						if ( cB_Trig_CaptVout.Checked )		// Voltage data?
						{
							instrumentDriver.ReadCapturedVoltage( data[chan] );
						}
						else if ( cB_Trig_CaptIout.Checked )	// Current data?
						{
							instrumentDriver.ReadCapturedCurrent( data[chan] );
						}


						// Reset capture memory pointer
						instrumentDriver.SetAddressCounter(0);


						SetStatusLabel("Data read succesfull.", StatusLevel.Info);
					}
				}
				catch (DriverException de)
				{
					SetStatusLabel( String.Format("Read I/V error: {0}", de.Message), StatusLevel.Error);
				}
				instrumentDriver.UnlockSession();

				// Plotting needs at least two samples; with 0 or 1, nothing is added to the graph.
				if ( count >= 2 )
				{
					// Plot in graph
					string graphName;
					// The trace name follows the capture checkboxes as they are at read time, and
					// is Current whenever voltage is unchecked.
					if ( cB_Trig_CaptVout.Checked )
						graphName = "Voltage";
					else
						graphName = "Current";

					// Add both channels as a graph
					for (int chan = 0; chan < instrumentDriver.ChannelCount; chan++)
					{
						GraphLineData newgraph = new GraphLineData();

						newgraph.Name = string.Format("Channel {0} {1}", chan+1, graphName);
						newgraph.Ydata = data[chan];		// Values
						// Using the current trace count gives each new trace the next colour
						// index, so the two channels from one read get different colours.
						newgraph.GraphColorIndex = graph1.Graphs.Count;

						graph1.Graphs.YaxisText = "Amplitude (V or A)";
						graph1.YAxisSettings.LabelFormat = GraphLabelFormat.Float;
						graph1.YAxisSettings.Decimals = 3;
						graph1.GridSettings.MajorYline = true;
						graph1.GridSettings.MajorYlineValue = 0;

						if ( this.cb_TriggerIsClock.Checked )
						{
							graph1.Graphs.XaxisText = "Sample nr.";
							graph1.XAxisSettings.LabelFormat = GraphLabelFormat.Int;
							graph1.XAxisSettings.Decimals = 1;

							// In trigger-as-clock mode the internal clock period does not apply,
							// so the x axis shows the sample index.
							newgraph.Xdata = Utils.Ramp(count);		// time axis = sample nr.
						}
						else
						{
							graph1.Graphs.XaxisText = "Time (ms)";
							graph1.XAxisSettings.LabelFormat = GraphLabelFormat.Float;
							graph1.XAxisSettings.Decimals = 1;

							// The last argument works out to the sample period in ms: 1e-4 s per
							// internal tick, times the divider, times 1000. A divider of 4 gives
							// 0.4 ms per sample.
							newgraph.Xdata = Utils.Ramp(count, 0, 1e-4 * (double)aNUD_ClkDiv.Value * 1000);		// convert to ms.
						}

						graph1.AddGraph(newgraph);
					}
					SetStatusLabel("Data added to the graph.", StatusLevel.Info);

					// Index 1 is the Captured data tab. It stays at index 1 even when Low Level
					// Tools is removed, because that tab is last.
					this.tabControl1.SelectTab(1);
				}
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox ab = new AboutBox();
			ab.ShowDialog();
		}

		private void toolStripStatusLabel1_Click(object sender, EventArgs e)
		{
			// Clicking the status text resets it to "-" at Info level.
			SetStatusLabel("-", StatusLevel.Info);
		}

		private void btn_Arm_Click(object sender, EventArgs e)
		{
			// Toggles arming; SetArmState updates the button text and colour.
			SetArmState(!armed, false);
		}

		/// <summary>
		/// Runs the driver's memory test on each channel under one lock and shows the results in a
		/// message box. At most maxErrPrint (6) failing addresses are returned and printed per
		/// channel, so 10 reported errors show as "Found 10 error(s). Showing the first 6". If a
		/// channel's test threw, that channel is marked failed and its counts are ignored.
		/// </summary>
		private void tSMI_MemoryTest_Click(object sender, EventArgs e)
		{
			if ( this.instrumentDriver != null && instrumentDriver.LockSession())
			{
				String msg = "";
				uint maxErrPrint = 6;
				// Sized for two channels. On a single-channel unit the second entries stay false
				// and 0, which the icon choice below relies on.
				uint[][] errAddr = new uint[2][];
				uint[][] errRead = new uint[2][];
				uint[][] errExpected = new uint[2][];
				uint[] errRtnCount = new uint[2];
				bool[] testFailed = new bool[2];

				for (int chan = 0; chan < instrumentDriver.ChannelCount; chan++)
				{
					errAddr[chan] = new UInt32[maxErrPrint];
					errRead[chan] = new UInt32[maxErrPrint];
					errExpected[chan] = new UInt32[maxErrPrint];

					try
					{
						instrumentDriver.SetActiveChannel(chan);

						instrumentDriver.TestMemory(	maxErrPrint,
														errAddr[chan],
														errRead[chan],
														errExpected[chan],
														out errRtnCount[chan] );
					}
					catch (DriverException de)
					{
						testFailed[chan] = true;
						SetStatusLabel( String.Format("MemoryTest exception: {0}.", de.Message), StatusLevel.Error );
					}
				}
                				
				instrumentDriver.UnlockSession();

				// Construct message
				for (int chan = 0; chan < instrumentDriver.ChannelCount; chan++)
				{
					msg += String.Format( "CHANNEL {0}\n", chan );
					if (testFailed[chan])
					{
						msg += "Memory test could not run.\n";
					}
					else if (errRtnCount[chan] == 0)
					{
						msg += "No errors found.\n";
					}
					else
					{
						uint printCount = errRtnCount[chan] > maxErrPrint ? maxErrPrint : errRtnCount[chan];
						msg += String.Format("Found {0} error(s). Showing the first {1} error(s):\n", errRtnCount[chan], printCount);
						for (int i = 0; i < printCount; i++)
						{
							msg += String.Format("Address 0x{0:X6}: Read 0x{1:X4}, expected 0x{2:X4}\n", errAddr[chan][i], errRead[chan][i], errExpected[chan][i]);
						}
					}
					// Adds a blank line only after channel 0, to separate the two channel blocks.
					if ( chan < 1) msg += "\n";
				}

				MessageBoxIcon icon = MessageBoxIcon.Information;
				// Uses the error icon when a test could not run, the warning icon when bad
				// addresses were reported, and the information icon otherwise. In the error case
				// the status bar keeps the exception text set above.
				if ( testFailed[0] || testFailed[1] )
				{
					// the exception stays in the status bar
					icon = MessageBoxIcon.Error;
				}
				else if ( errRtnCount[0] != 0 || errRtnCount[1] != 0 )
				{
					icon = MessageBoxIcon.Warning;
					SetStatusLabel("Memory test found errors.", StatusLevel.Warning);
				}
				else
				{
					SetStatusLabel("Memory test passed.", StatusLevel.Info);
				}

				MessageBox.Show(msg, "PS48402 Memory Test", MessageBoxButtons.OK, icon);
			}
			else
			{
				SetStatusLabel("Cannot acces instrument.", StatusLevel.Error);
			}
		}

		/// <summary>
		/// Opens the calibration dialog modally with the current driver, then has both channel
		/// controls re-read the instrument. An ApplicationException from the dialog goes to the
		/// status bar.
		/// </summary>
		private void tSMI_Calibration_Click(object sender, EventArgs e)
		{
			try
			{
				// Run calibration
				CalForm f = new CalForm( instrumentDriver );
				f.ShowDialog(this);
				// update instrument control tab channel IDs if calibration changed
				pS48402ChannelControl1.UpdateInstrument();
				pS48402ChannelControl2.UpdateInstrument();
			}
			catch (ApplicationException ae)
			{
				SetStatusLabel( ae.Message, StatusLevel.Error );
			}
		}

		/// <summary>
		/// Same pattern for the calibration report dialog.
		/// </summary>
		private void tSMI_calibrationReport_Click(object sender, EventArgs e)
		{
			try
			{
				Form_CalRep rep = new Form_CalRep( instrumentDriver );
				rep.ShowDialog(this);
			}
			catch (ApplicationException ae)
			{
				SetStatusLabel(ae.Message, StatusLevel.Error);
			}
		}

		/// <summary>
		/// Wired to Click rather than CheckedChanged; CheckOnClick has already toggled Checked by
		/// the time this runs.
		/// </summary>
		private void tSMI_DisplayConnectedLoadResistance_Click(object sender, EventArgs e)
		{
			pS48402ChannelControl1.DisplayLoadResistance = tSMI_DisplayConnectedLoadResistance.Checked;
			pS48402ChannelControl2.DisplayLoadResistance = tSMI_DisplayConnectedLoadResistance.Checked;
		}

		#region Graph1 toolbar methods
		/// <summary>
		/// Switches between zoom and normal mouse mode and keeps the button's checked look in step
		/// with it.
		/// </summary>
		private void tSB_ZoomArea_Click(object sender, EventArgs e)
		{
			// Toggle zoom mode
			if (graph1.MouseMode != MouseModes.Zoom)
			{
				graph1.SetMousePointer(MouseModes.Zoom);
				tSB_ZoomArea.Checked = true;
			}
			else
			{
				graph1.SetMousePointer(MouseModes.Normal);
				tSB_ZoomArea.Checked = false;
			}
		}

		private void tSB_ZoomFit_Click(object sender, EventArgs e)
		{
			graph1.ZoomFull();
		}

		private void tSB_RemoveAllTraces_Click(object sender, EventArgs e)
		{
			// Refresh redraws the graph after the trace list changes.
			if (graph1.Graphs.Count > 0)
			{
				graph1.Graphs.Clear();
				graph1.Refresh();
			}
		}

		private void tSB_RemoveTrace_Click(object sender, EventArgs e)
		{
			if (graph1.Graphs.Count > 0)
			{
				// Removes the trace at the graph's CurrentGraph index.
				graph1.Graphs.RemoveAt(graph1.Graphs.CurrentGraph);
				graph1.Refresh();
			}
		}

		/// <summary>
		/// Shared by both cursor buttons; the sender decides whether cursor 0 or cursor 1 is
		/// toggled.
		/// </summary>
		private void tSB_Cursor1_Click(object sender, EventArgs e)
		{
			if (graph1.Graphs.Count > 0)
			{
				ToolStripButton tSB = (ToolStripButton)sender;

				if (tSB == this.tSB_Cursor1)
				{
					graph1.CursorToggle(0);
				}
				else if (tSB == this.tSB_Cursor2)
				{
					graph1.CursorToggle(1);
				}
			}
		}
		#endregion

		private void tSMI_UserManual_PS48402_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the manual from the application start-up folder through the shell; if the
				// file or a handler for it is missing, a status error is shown.
				System.Diagnostics.Process.Start( Application.StartupPath + "\\ps48402_user_manual.pdf" );
			}
			catch (SystemException se)
			{
				SetStatusLabel( se.Message, StatusLevel.Error );
			}
		}

		private void tSMI_UserManual_PS48401_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start( Application.StartupPath + "\\ps48401_user_manual.pdf" );
			}
			catch (SystemException se)
			{
				SetStatusLabel( se.Message, StatusLevel.Error );
			}
		}

		/// <summary>
		/// Single handler for every Low Level Tools button, dispatched on which button sent the
		/// event. It writes or reads raw DAC, ADC and register values under the session lock. Read
		/// results go into read-only hex boxes; a value above a box's Maximum makes the assignment
		/// throw, and the general catch reports it. A button not listed throws an
		/// ApplicationException, which is also reported in the status bar.
		/// </summary>
		private void LLT_Buttons_Click(object sender, EventArgs e)
		{
			if (instrumentDriver != null && instrumentDriver.LockSession())
			{
				try
				{
					// that's a lot of checks, but they're necessary
					if ((sender as Button).Equals(btn_LLT_VoltageDacSet))
					{
						instrumentDriver.WriteOutputDac((uint)nUD_LLT_VoltageDacSet.Value);
					}
					else
					{
						uint tmp;	// temp var
						if ((sender as Button).Equals(btn_LLT_VoltageDacGet))
						{
							instrumentDriver.ReadOutputDac(out tmp);
							nUD_LLT_VoltageDacGet.Value = tmp;
						}
						else if ((sender as Button).Equals(btn_LLT_VoltageAdcGet))
						{
							instrumentDriver.ReadAdc( (uint)PxiPsu_AdcReadSelections.Voltage, 1, out tmp );
							nUD_LLT_VoltageAdcGet.Value = tmp;
						}
						else if ((sender as Button).Equals(btn_LLT_CurrentDacSet))
						{
							instrumentDriver.WriteCurrentDac((uint)nUD_LLT_CurrentDacSet.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_CurrentDacGet))
						{
							instrumentDriver.ReadCurrentDac(out tmp);
							nUD_LLT_CurrentDacGet.Value = tmp;
						}
						else if ((sender as Button).Equals(btn_LLT_CurrentAdcGet))
						{
							instrumentDriver.ReadAdc((uint)PxiPsu_AdcReadSelections.Current, 1, out tmp);
							nUD_LLT_CurrentAdcGet.Value = tmp;
						}
						else if ((sender as Button).Equals(btn_LLT_RegisterSet))
						{
							instrumentDriver.WriteRegister( (uint)nUD_LLT_RegisterAddress.Value, (uint)nUD_LLT_RegisterSet.Value );
						}
						else if ((sender as Button).Equals(btn_LLT_RegisterGet))
						{
							instrumentDriver.ReadRegister( (uint)nUD_LLT_RegisterAddress.Value, out tmp );
							nUD_LLT_RegisterGet.Value = tmp;
						}
						// quick reg sets
						else if ((sender as Button).Equals(btn_LLT_QuickSetV1))
						{
							// The quick-set buttons write their preset box values to the same DACs
							// as the Set buttons above.
							instrumentDriver.WriteOutputDac((uint)nUD_LLT_QuickSetV1.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetV2))
						{
							instrumentDriver.WriteOutputDac((uint)nUD_LLT_QuickSetV2.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetV3))
						{
							instrumentDriver.WriteOutputDac((uint)nUD_LLT_QuickSetV3.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetV4))
						{
							instrumentDriver.WriteOutputDac((uint)nUD_LLT_QuickSetV4.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetI1))
						{
							instrumentDriver.WriteCurrentDac((uint)nUD_LLT_QuickSetI1.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetI2))
						{
							instrumentDriver.WriteCurrentDac((uint)nUD_LLT_QuickSetI2.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetI3))
						{
							instrumentDriver.WriteCurrentDac((uint)nUD_LLT_QuickSetI3.Value);
						}
						else if ((sender as Button).Equals(btn_LLT_QuickSetI4))
						{
							instrumentDriver.WriteCurrentDac((uint)nUD_LLT_QuickSetI4.Value);
						}

						else
							throw new ApplicationException("Bug! This event was not anticipated");
					}
				}
				catch (NotImplementedException)
				{
					// Driver methods that throw NotImplementedException get a message box instead
					// of a status error.
					MessageBox.Show( "Sorry, this is not implemented (yet?).", "PS4840x error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				catch (Exception g)
				{
					SetStatusLabel( string.Format("Error: {0} - {1}", g.Source, g.Message), StatusLevel.Error );
				}
				// Reached after either catch, so the lock is released once it has been taken.
				instrumentDriver.UnlockSession();
			}
		}// LLT_Buttons_Click()

		/// <summary>
		/// Selects channel 0 or 1 for the low-level tools; any driver that is not a PS48402 is left
		/// alone. Both radio buttons raise this event on a switch, and both calls select the same
		/// channel, read from rB_LLT_Channel1.
		/// </summary>
		private void rB_LLT_Channel_CheckedChanged(object sender, EventArgs e)
		{
			if (instrumentDriver == null || instrumentDriver.PsuType != PxiPsu_Type.PS48402)
				return;
			if (instrumentDriver != null && instrumentDriver.LockSession())
			{
				try
				{
					instrumentDriver.SetActiveChannel(rB_LLT_Channel1.Checked == true ? 0 : 1);
				}
				catch (DriverException de)
				{
					SetStatusLabel(String.Format("Cannot set channel: {0}", de.Message), StatusLevel.Error);
				}
				instrumentDriver.UnlockSession();
			}
		}

		/// <summary>
		/// Entering the Low Level Tools tab saves channel 1's readback state, turns readback off,
		/// and re-applies the radio button channel selection, because arming, reading captures and
		/// the memory test all switch the active channel. Leaving the tab restores readback once,
		/// if it had been on.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedTab.Name == "tabPage3")
			{
				// if chan control has readback enabled, save state and disable it.
				timerEnabledBackupValue = pS48402ChannelControl1.EnableReadback;
				this.EnableChannelReadback(false);
				this.rB_LLT_Channel_CheckedChanged(this, new EventArgs() );
			}
			else
			{
				// if backup value was enable, restore once
				if (timerEnabledBackupValue)
				{
					this.EnableChannelReadback(true);
					// Cleared so that later switches between the other tabs do not turn readback
					// on again.
					timerEnabledBackupValue = false;
				}
			}
		}

		/// <summary>
		/// Disposes components, which holds the timer, tooltip and image list created with
		/// this.components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. It also sets the 200 ms timer interval, the
		/// clock divider range of 1 to 16384, and the control names that the handlers compare
		/// against.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label4;
			System.Windows.Forms.Label label5;
			System.Windows.Forms.Label label6;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.Label label8;
			System.Windows.Forms.Label label9;
			System.Windows.Forms.Label label10;
			System.Windows.Forms.Label label11;
			System.Windows.Forms.Label label12;
			System.Windows.Forms.Label label13;
			System.Windows.Forms.Label label14;
			System.Windows.Forms.Label label15;
			System.Windows.Forms.Label label16;
			System.Windows.Forms.Label label17;
			System.Windows.Forms.Label label18;
			System.Windows.Forms.Label label19;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_DisconnectBeforeClose = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_PreventHotswitching = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_DisplayConnectedLoadResistance = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_calibrationReport = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_Calibration = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.diagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_MemoryTest = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_UserManual_PS48401 = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMI_UserManual_PS48402 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gB_Trigger = new System.Windows.Forms.GroupBox();
			this.btn_Arm = new System.Windows.Forms.Button();
			this.lbl_Triggered = new System.Windows.Forms.Label();
			this.lbl_CapturedSamples = new System.Windows.Forms.Label();
			this.cb_TriggerIsClock = new System.Windows.Forms.CheckBox();
			this.btn_ReadIV = new System.Windows.Forms.Button();
			this.lbl_ClkFreq = new System.Windows.Forms.Label();
			this.aNUD_ClkDiv = new Alsalix.Controls.AppNumericUpDown();
			this.lbl_ClockDivider = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.aCB_TriggerEdge = new Alsalix.Controls.AppComboBox();
			this.cB_Trig_CaptIout = new System.Windows.Forms.CheckBox();
			this.cB_Trig_CaptVout = new System.Windows.Forms.CheckBox();
			this.cB_Trig_UpdateIV = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.aCB_TriggerSource = new Alsalix.Controls.AppComboBox();
			this.btn_SWTrig = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tSCB_Resource = new System.Windows.Forms.ToolStripComboBox();
			this.tSB_FindInstr = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tSB_Open = new System.Windows.Forms.ToolStripButton();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.pS48402ChannelControl1 = new PS48402ChannelControl();
			this.pS48402ChannelControl2 = new PS48402ChannelControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.graph1 = new Alsalix.Controls.AppGraph.Graph();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tSB_RemoveTrace = new System.Windows.Forms.ToolStripButton();
			this.tSB_RemoveAllTraces = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tSB_Cursor1 = new System.Windows.Forms.ToolStripButton();
			this.tSB_Cursor2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tSB_ZoomArea = new System.Windows.Forms.ToolStripButton();
			this.tSB_ZoomFit = new System.Windows.Forms.ToolStripButton();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.nUD_LLT_RegisterAddress = new System.Windows.Forms.NumericUpDown();
			this.nUD_LLT_RegisterSet = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_RegisterSet = new System.Windows.Forms.Button();
			this.btn_LLT_RegisterGet = new System.Windows.Forms.Button();
			this.nUD_LLT_RegisterGet = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_LLT_QuickSetI4 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetI4 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetI3 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetI3 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetI2 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetI1 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetI1 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetI2 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetV4 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetV3 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetV3 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetV2 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetV2 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetV4 = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_QuickSetV1 = new System.Windows.Forms.Button();
			this.nUD_LLT_QuickSetV1 = new System.Windows.Forms.NumericUpDown();
			this.nUD_LLT_VoltageDacSet = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_VoltageDacSet = new System.Windows.Forms.Button();
			this.rB_LLT_Channel1 = new System.Windows.Forms.RadioButton();
			this.rB_LLT_Channel2 = new System.Windows.Forms.RadioButton();
			this.btn_LLT_VoltageDacGet = new System.Windows.Forms.Button();
			this.nUD_LLT_VoltageDacGet = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_VoltageAdcGet = new System.Windows.Forms.Button();
			this.nUD_LLT_VoltageAdcGet = new System.Windows.Forms.NumericUpDown();
			this.nUD_LLT_CurrentDacSet = new System.Windows.Forms.NumericUpDown();
			this.nUD_LLT_CurrentAdcGet = new System.Windows.Forms.NumericUpDown();
			this.btn_LLT_CurrentDacSet = new System.Windows.Forms.Button();
			this.btn_LLT_CurrentAdcGet = new System.Windows.Forms.Button();
			this.btn_LLT_CurrentDacGet = new System.Windows.Forms.Button();
			this.nUD_LLT_CurrentDacGet = new System.Windows.Forms.NumericUpDown();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			label19 = new System.Windows.Forms.Label();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.gB_Trigger.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aNUD_ClkDiv)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_RegisterAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_RegisterSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_RegisterGet)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_VoltageDacSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_VoltageDacGet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_VoltageAdcGet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_CurrentDacSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_CurrentAdcGet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_CurrentDacGet)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 298);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(94, 13);
			label4.TabIndex = 17;
			label4.Text = "Captured samples:";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(12, 68);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(85, 13);
			label5.TabIndex = 0;
			label5.Text = "Voltage set DAC";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(12, 20);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(91, 13);
			label6.TabIndex = 5;
			label6.Text = "Channel selection";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(12, 94);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(111, 13);
			label7.TabIndex = 8;
			label7.Text = "Voltage measure ADC";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(12, 120);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(83, 13);
			label8.TabIndex = 13;
			label8.Text = "Current set DAC";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(12, 146);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(109, 13);
			label9.TabIndex = 20;
			label9.Text = "Current measure ADC";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(465, 68);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(26, 13);
			label10.TabIndex = 25;
			label10.Text = "Hex";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(465, 94);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(26, 13);
			label11.TabIndex = 26;
			label11.Text = "Hex";
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(465, 146);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(26, 13);
			label12.TabIndex = 28;
			label12.Text = "Hex";
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(465, 120);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(26, 13);
			label13.TabIndex = 27;
			label13.Text = "Hex";
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(6, 23);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(46, 13);
			label14.TabIndex = 29;
			label14.Text = "Register";
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(459, 23);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(26, 13);
			label15.TabIndex = 34;
			label15.Text = "Hex";
			// 
			// label16
			// 
			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(6, 21);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(85, 13);
			label16.TabIndex = 2;
			label16.Text = "Voltage set DAC";
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(633, 21);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(26, 13);
			label17.TabIndex = 27;
			label17.Text = "Hex";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Location = new System.Drawing.Point(633, 50);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(26, 13);
			label18.TabIndex = 37;
			label18.Text = "Hex";
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.Location = new System.Drawing.Point(6, 50);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(83, 13);
			label19.TabIndex = 28;
			label19.Text = "Current set DAC";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 539);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(722, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel1.Image")));
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(134, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.optionsToolStripMenuItem,
			this.toolsToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(722, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSMI_DisconnectBeforeClose,
			this.tSMI_PreventHotswitching,
			this.tSMI_DisplayConnectedLoadResistance});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.optionsToolStripMenuItem.Text = "Options";
			// 
			// tSMI_DisconnectBeforeClose
			// 
			this.tSMI_DisconnectBeforeClose.Checked = true;
			this.tSMI_DisconnectBeforeClose.CheckOnClick = true;
			this.tSMI_DisconnectBeforeClose.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tSMI_DisconnectBeforeClose.Name = "tSMI_DisconnectBeforeClose";
			this.tSMI_DisconnectBeforeClose.Size = new System.Drawing.Size(252, 22);
			this.tSMI_DisconnectBeforeClose.Text = "Disconnect before close";
			// 
			// tSMI_PreventHotswitching
			// 
			this.tSMI_PreventHotswitching.Checked = true;
			this.tSMI_PreventHotswitching.CheckOnClick = true;
			this.tSMI_PreventHotswitching.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tSMI_PreventHotswitching.Name = "tSMI_PreventHotswitching";
			this.tSMI_PreventHotswitching.Size = new System.Drawing.Size(252, 22);
			this.tSMI_PreventHotswitching.Text = "Prevent hot-switching";
			this.tSMI_PreventHotswitching.CheckedChanged += new System.EventHandler(this.tSMI_PreventHotswitching_CheckedChanged);
			// 
			// tSMI_DisplayConnectedLoadResistance
			// 
			this.tSMI_DisplayConnectedLoadResistance.CheckOnClick = true;
			this.tSMI_DisplayConnectedLoadResistance.Name = "tSMI_DisplayConnectedLoadResistance";
			this.tSMI_DisplayConnectedLoadResistance.Size = new System.Drawing.Size(252, 22);
			this.tSMI_DisplayConnectedLoadResistance.Text = "Display connected load resistance";
			this.tSMI_DisplayConnectedLoadResistance.Click += new System.EventHandler(this.tSMI_DisplayConnectedLoadResistance_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSMI_calibrationReport,
			this.tSMI_Calibration,
			this.toolStripSeparator3,
			this.diagnosticsToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// tSMI_calibrationReport
			// 
			this.tSMI_calibrationReport.Image = ((System.Drawing.Image)(resources.GetObject("tSMI_calibrationReport.Image")));
			this.tSMI_calibrationReport.Name = "tSMI_calibrationReport";
			this.tSMI_calibrationReport.Size = new System.Drawing.Size(180, 22);
			this.tSMI_calibrationReport.Text = "Calibration report...";
			this.tSMI_calibrationReport.Click += new System.EventHandler(this.tSMI_calibrationReport_Click);
			// 
			// tSMI_Calibration
			// 
			this.tSMI_Calibration.Image = ((System.Drawing.Image)(resources.GetObject("tSMI_Calibration.Image")));
			this.tSMI_Calibration.Name = "tSMI_Calibration";
			this.tSMI_Calibration.Size = new System.Drawing.Size(180, 22);
			this.tSMI_Calibration.Text = "Calibration Wizard...";
			this.tSMI_Calibration.Click += new System.EventHandler(this.tSMI_Calibration_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
			// 
			// diagnosticsToolStripMenuItem
			// 
			this.diagnosticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSMI_MemoryTest});
			this.diagnosticsToolStripMenuItem.Name = "diagnosticsToolStripMenuItem";
			this.diagnosticsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.diagnosticsToolStripMenuItem.Text = "Diagnostics";
			// 
			// tSMI_MemoryTest
			// 
			this.tSMI_MemoryTest.Name = "tSMI_MemoryTest";
			this.tSMI_MemoryTest.Size = new System.Drawing.Size(141, 22);
			this.tSMI_MemoryTest.Text = "Memory test";
			this.tSMI_MemoryTest.Click += new System.EventHandler(this.tSMI_MemoryTest_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSMI_UserManual_PS48401,
			this.tSMI_UserManual_PS48402,
			this.toolStripSeparator1,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// tSMI_UserManual_PS48401
			// 
			this.tSMI_UserManual_PS48401.Name = "tSMI_UserManual_PS48401";
			this.tSMI_UserManual_PS48401.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
			this.tSMI_UserManual_PS48401.Size = new System.Drawing.Size(206, 22);
			this.tSMI_UserManual_PS48401.Text = "PS48401 manual";
			this.tSMI_UserManual_PS48401.Click += new System.EventHandler(this.tSMI_UserManual_PS48401_Click);
			// 
			// tSMI_UserManual_PS48402
			// 
			this.tSMI_UserManual_PS48402.Name = "tSMI_UserManual_PS48402";
			this.tSMI_UserManual_PS48402.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
			this.tSMI_UserManual_PS48402.Size = new System.Drawing.Size(206, 22);
			this.tSMI_UserManual_PS48402.Text = "PS48402 manual";
			this.tSMI_UserManual_PS48402.Click += new System.EventHandler(this.tSMI_UserManual_PS48402_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// gB_Trigger
			// 
			this.gB_Trigger.Controls.Add(this.btn_Arm);
			this.gB_Trigger.Controls.Add(this.lbl_Triggered);
			this.gB_Trigger.Controls.Add(this.lbl_CapturedSamples);
			this.gB_Trigger.Controls.Add(label4);
			this.gB_Trigger.Controls.Add(this.cb_TriggerIsClock);
			this.gB_Trigger.Controls.Add(this.btn_ReadIV);
			this.gB_Trigger.Controls.Add(this.lbl_ClkFreq);
			this.gB_Trigger.Controls.Add(this.aNUD_ClkDiv);
			this.gB_Trigger.Controls.Add(this.lbl_ClockDivider);
			this.gB_Trigger.Controls.Add(this.label3);
			this.gB_Trigger.Controls.Add(this.aCB_TriggerEdge);
			this.gB_Trigger.Controls.Add(this.cB_Trig_CaptIout);
			this.gB_Trigger.Controls.Add(this.cB_Trig_CaptVout);
			this.gB_Trigger.Controls.Add(this.cB_Trig_UpdateIV);
			this.gB_Trigger.Controls.Add(this.label2);
			this.gB_Trigger.Controls.Add(this.label1);
			this.gB_Trigger.Controls.Add(this.aCB_TriggerSource);
			this.gB_Trigger.Controls.Add(this.btn_SWTrig);
			this.gB_Trigger.Location = new System.Drawing.Point(478, 6);
			this.gB_Trigger.Name = "gB_Trigger";
			this.gB_Trigger.Size = new System.Drawing.Size(230, 450);
			this.gB_Trigger.TabIndex = 4;
			this.gB_Trigger.TabStop = false;
			this.gB_Trigger.Text = "Trigger / Clock";
			// 
			// btn_Arm
			// 
			this.btn_Arm.Location = new System.Drawing.Point(6, 46);
			this.btn_Arm.Name = "btn_Arm";
			this.btn_Arm.Size = new System.Drawing.Size(106, 23);
			this.btn_Arm.TabIndex = 20;
			this.btn_Arm.Text = "Enable";
			this.toolTip1.SetToolTip(this.btn_Arm, "Prepare the instrument for a triggered action.");
			this.btn_Arm.UseVisualStyleBackColor = true;
			this.btn_Arm.Click += new System.EventHandler(this.btn_Arm_Click);
			// 
			// lbl_Triggered
			// 
			this.lbl_Triggered.BackColor = System.Drawing.Color.FromArgb(235, 255, 235);
			this.lbl_Triggered.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Triggered.Location = new System.Drawing.Point(118, 76);
			this.lbl_Triggered.Name = "lbl_Triggered";
			this.lbl_Triggered.Padding = new System.Windows.Forms.Padding(3);
			this.lbl_Triggered.Size = new System.Drawing.Size(106, 21);
			this.lbl_Triggered.TabIndex = 19;
			this.lbl_Triggered.Text = "Triggered";
			this.lbl_Triggered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_CapturedSamples
			// 
			this.lbl_CapturedSamples.AutoSize = true;
			this.lbl_CapturedSamples.Location = new System.Drawing.Point(128, 298);
			this.lbl_CapturedSamples.Name = "lbl_CapturedSamples";
			this.lbl_CapturedSamples.Size = new System.Drawing.Size(13, 13);
			this.lbl_CapturedSamples.TabIndex = 18;
			this.lbl_CapturedSamples.Text = "0";
			// 
			// cb_TriggerIsClock
			// 
			this.cb_TriggerIsClock.AutoSize = true;
			this.cb_TriggerIsClock.Location = new System.Drawing.Point(6, 278);
			this.cb_TriggerIsClock.Name = "cb_TriggerIsClock";
			this.cb_TriggerIsClock.Size = new System.Drawing.Size(154, 17);
			this.cb_TriggerIsClock.TabIndex = 16;
			this.cb_TriggerIsClock.Text = "Use Trigger signal as clock";
			this.toolTip1.SetToolTip(this.cb_TriggerIsClock, "Specifies wether the trigger signal should be used as the sample clock.\r\nWhen checked, every trigger event stores a single sample in the capture memory.");
			this.cb_TriggerIsClock.UseVisualStyleBackColor = true;
			this.cb_TriggerIsClock.CheckedChanged += new System.EventHandler(this.cb_TriggerIsClock_CheckedChanged);
			// 
			// btn_ReadIV
			// 
			this.btn_ReadIV.Location = new System.Drawing.Point(6, 365);
			this.btn_ReadIV.Name = "btn_ReadIV";
			this.btn_ReadIV.Size = new System.Drawing.Size(218, 23);
			this.btn_ReadIV.TabIndex = 15;
			this.btn_ReadIV.Text = "Read captured voltage/current";
			this.toolTip1.SetToolTip(this.btn_ReadIV, "Read the captured Voltages/Currents and display them in a graph.");
			this.btn_ReadIV.UseVisualStyleBackColor = true;
			this.btn_ReadIV.Click += new System.EventHandler(this.btn_ReadIV_Click);
			// 
			// lbl_ClkFreq
			// 
			this.lbl_ClkFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_ClkFreq.AutoSize = true;
			this.lbl_ClkFreq.Location = new System.Drawing.Point(128, 262);
			this.lbl_ClkFreq.Name = "lbl_ClkFreq";
			this.lbl_ClkFreq.Size = new System.Drawing.Size(62, 13);
			this.lbl_ClkFreq.TabIndex = 14;
			this.lbl_ClkFreq.Text = "10.000 kHz";
			// 
			// aNUD_ClkDiv
			// 
			this.aNUD_ClkDiv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.aNUD_ClkDiv.Location = new System.Drawing.Point(131, 239);
			this.aNUD_ClkDiv.Maximum = new decimal(new int[] { 16384, 0, 0, 0 });
			this.aNUD_ClkDiv.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.aNUD_ClkDiv.Name = "aNUD_ClkDiv";
			this.aNUD_ClkDiv.Size = new System.Drawing.Size(93, 20);
			this.aNUD_ClkDiv.TabIndex = 11;
			this.toolTip1.SetToolTip(this.aNUD_ClkDiv, "Specifies the clock divider for the internal 10kHz sample clock source.");
			this.aNUD_ClkDiv.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.aNUD_ClkDiv.ValueChanged += new System.EventHandler(this.aNUD_ClkDiv_ValueChanged);
			// 
			// lbl_ClockDivider
			// 
			this.lbl_ClockDivider.AutoSize = true;
			this.lbl_ClockDivider.Location = new System.Drawing.Point(3, 241);
			this.lbl_ClockDivider.Name = "lbl_ClockDivider";
			this.lbl_ClockDivider.Size = new System.Drawing.Size(102, 13);
			this.lbl_ClockDivider.TabIndex = 10;
			this.lbl_ClockDivider.Text = "10kHz Clock divider";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 192);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Trigger sensitivity";
			// 
			// aCB_TriggerEdge
			// 
			this.aCB_TriggerEdge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.aCB_TriggerEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aCB_TriggerEdge.FormattingEnabled = true;
			this.aCB_TriggerEdge.Items.AddRange(new object[] {
			"Rising edge",
			"Falling edge"});
			this.aCB_TriggerEdge.Location = new System.Drawing.Point(91, 189);
			this.aCB_TriggerEdge.Name = "aCB_TriggerEdge";
			this.aCB_TriggerEdge.Size = new System.Drawing.Size(133, 21);
			this.aCB_TriggerEdge.TabIndex = 8;
			this.toolTip1.SetToolTip(this.aCB_TriggerEdge, "Should the instrument trigger on a rising or a falling edge?");
			this.aCB_TriggerEdge.SelectedIndexChanged += new System.EventHandler(this.aCB_TriggerEdge_SelectedIndexChanged);
			// 
			// cB_Trig_CaptIout
			// 
			this.cB_Trig_CaptIout.AutoSize = true;
			this.cB_Trig_CaptIout.Location = new System.Drawing.Point(6, 166);
			this.cB_Trig_CaptIout.Name = "cB_Trig_CaptIout";
			this.cB_Trig_CaptIout.Size = new System.Drawing.Size(132, 17);
			this.cB_Trig_CaptIout.TabIndex = 7;
			this.cB_Trig_CaptIout.Text = "Capture output current";
			this.toolTip1.SetToolTip(this.cB_Trig_CaptIout, "Capture the output Current on the next trigger.");
			this.cB_Trig_CaptIout.UseVisualStyleBackColor = true;
			this.cB_Trig_CaptIout.CheckedChanged += new System.EventHandler(this.cB_Trig_CaptIout_CheckedChanged);
			// 
			// cB_Trig_CaptVout
			// 
			this.cB_Trig_CaptVout.AutoSize = true;
			this.cB_Trig_CaptVout.Location = new System.Drawing.Point(6, 143);
			this.cB_Trig_CaptVout.Name = "cB_Trig_CaptVout";
			this.cB_Trig_CaptVout.Size = new System.Drawing.Size(134, 17);
			this.cB_Trig_CaptVout.TabIndex = 6;
			this.cB_Trig_CaptVout.Text = "Capture output voltage";
			this.toolTip1.SetToolTip(this.cB_Trig_CaptVout, "Capture the output Voltage on the next trigger.");
			this.cB_Trig_CaptVout.UseVisualStyleBackColor = true;
			this.cB_Trig_CaptVout.CheckedChanged += new System.EventHandler(this.cB_Trig_CaptVout_CheckedChanged);
			// 
			// cB_Trig_UpdateIV
			// 
			this.cB_Trig_UpdateIV.AutoSize = true;
			this.cB_Trig_UpdateIV.Location = new System.Drawing.Point(6, 120);
			this.cB_Trig_UpdateIV.Name = "cB_Trig_UpdateIV";
			this.cB_Trig_UpdateIV.Size = new System.Drawing.Size(132, 17);
			this.cB_Trig_UpdateIV.TabIndex = 5;
			this.cB_Trig_UpdateIV.Text = "Update V and I values";
			this.toolTip1.SetToolTip(this.cB_Trig_UpdateIV, "Update the output Voltage and Current on the next trigger.");
			this.cB_Trig_UpdateIV.UseVisualStyleBackColor = true;
			this.cB_Trig_UpdateIV.CheckedChanged += new System.EventHandler(this.cB_Trig_UpdateIV_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Trigger action:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Trigger source";
			// 
			// aCB_TriggerSource
			// 
			this.aCB_TriggerSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.aCB_TriggerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aCB_TriggerSource.FormattingEnabled = true;
			this.aCB_TriggerSource.Items.AddRange(new object[] {
			"None",
			"Front trigger",
			"Software trigger",
			"PXI trigger 0",
			"PXI trigger 1",
			"PXI trigger 2",
			"PXI trigger 3",
			"PXI trigger 4",
			"PXI trigger 5",
			"PXI trigger 6",
			"PXI trigger 7",
			"PXI Star trigger"});
			this.aCB_TriggerSource.Location = new System.Drawing.Point(94, 19);
			this.aCB_TriggerSource.Name = "aCB_TriggerSource";
			this.aCB_TriggerSource.Size = new System.Drawing.Size(130, 21);
			this.aCB_TriggerSource.TabIndex = 1;
			this.toolTip1.SetToolTip(this.aCB_TriggerSource, "Select the trigger source.");
			this.aCB_TriggerSource.SelectedIndexChanged += new System.EventHandler(this.aCB_TriggerSource_SelectedIndexChanged);
			// 
			// btn_SWTrig
			// 
			this.btn_SWTrig.Enabled = false;
			this.btn_SWTrig.Location = new System.Drawing.Point(6, 75);
			this.btn_SWTrig.Name = "btn_SWTrig";
			this.btn_SWTrig.Size = new System.Drawing.Size(106, 23);
			this.btn_SWTrig.TabIndex = 0;
			this.btn_SWTrig.Text = "Trigger";
			this.toolTip1.SetToolTip(this.btn_SWTrig, "Apply software-generated trigger.");
			this.btn_SWTrig.UseVisualStyleBackColor = true;
			this.btn_SWTrig.Click += new System.EventHandler(this.btn_SWTrig_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel1,
			this.tSCB_Resource,
			this.tSB_FindInstr,
			this.toolStripSeparator2,
			this.tSB_Open});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(722, 25);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(116, 22);
			this.toolStripLabel1.Text = "Instrument resource:";
			// 
			// tSCB_Resource
			// 
			this.tSCB_Resource.Name = "tSCB_Resource";
			this.tSCB_Resource.Size = new System.Drawing.Size(191, 25);
			this.tSCB_Resource.ToolTipText = "Instrument resource description.";
			// 
			// tSB_FindInstr
			// 
			this.tSB_FindInstr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tSB_FindInstr.Image = ((System.Drawing.Image)(resources.GetObject("tSB_FindInstr.Image")));
			this.tSB_FindInstr.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_FindInstr.Name = "tSB_FindInstr";
			this.tSB_FindInstr.Size = new System.Drawing.Size(34, 22);
			this.tSB_FindInstr.Text = "Find";
			this.tSB_FindInstr.ToolTipText = "Find instruments.";
			this.tSB_FindInstr.Click += new System.EventHandler(this.tSB_FindInstr_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tSB_Open
			// 
			this.tSB_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tSB_Open.Image = ((System.Drawing.Image)(resources.GetObject("tSB_Open.Image")));
			this.tSB_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_Open.Name = "tSB_Open";
			this.tSB_Open.Size = new System.Drawing.Size(40, 22);
			this.tSB_Open.Text = "Open";
			this.tSB_Open.ToolTipText = "Open selected instrument.";
			this.tSB_Open.Click += new System.EventHandler(this.tSB_Open_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 49);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(722, 490);
			this.tabControl1.TabIndex = 21;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.pS48402ChannelControl1);
			this.tabPage1.Controls.Add(this.pS48402ChannelControl2);
			this.tabPage1.Controls.Add(this.gB_Trigger);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(714, 464);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Instrument Control";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// pS48402ChannelControl1
			// 
			this.pS48402ChannelControl1.AutoSize = true;
			this.pS48402ChannelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pS48402ChannelControl1.ChannelNumber = 0;
			this.pS48402ChannelControl1.DisplayLoadResistance = false;
			this.pS48402ChannelControl1.EnableReadback = true;
			this.pS48402ChannelControl1.InstrumentDriver = null;
			this.pS48402ChannelControl1.Location = new System.Drawing.Point(6, 6);
			this.pS48402ChannelControl1.Name = "pS48402ChannelControl1";
			this.pS48402ChannelControl1.PostTriggerValuesEnabled = true;
			this.pS48402ChannelControl1.PreventHotSwitch = true;
			this.pS48402ChannelControl1.Size = new System.Drawing.Size(230, 450);
			this.pS48402ChannelControl1.TabIndex = 6;
			this.pS48402ChannelControl1.Title = "Channel 1";
			// 
			// pS48402ChannelControl2
			// 
			this.pS48402ChannelControl2.AutoSize = true;
			this.pS48402ChannelControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pS48402ChannelControl2.ChannelNumber = 1;
			this.pS48402ChannelControl2.DisplayLoadResistance = false;
			this.pS48402ChannelControl2.EnableReadback = true;
			this.pS48402ChannelControl2.InstrumentDriver = null;
			this.pS48402ChannelControl2.Location = new System.Drawing.Point(242, 6);
			this.pS48402ChannelControl2.Name = "pS48402ChannelControl2";
			this.pS48402ChannelControl2.PostTriggerValuesEnabled = true;
			this.pS48402ChannelControl2.PreventHotSwitch = true;
			this.pS48402ChannelControl2.Size = new System.Drawing.Size(230, 450);
			this.pS48402ChannelControl2.TabIndex = 7;
			this.pS48402ChannelControl2.Title = "Channel 2";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.graph1);
			this.tabPage2.Controls.Add(this.toolStrip2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(714, 464);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Captured data";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// graph1
			// 
			this.graph1.BackColor = System.Drawing.Color.FromArgb(0, 0, 32);
			this.graph1.Cursor = System.Windows.Forms.Cursors.Default;
			this.graph1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graph1.ForeColor = System.Drawing.Color.White;
			this.graph1.Location = new System.Drawing.Point(3, 35);
			this.graph1.Name = "graph1";
			this.graph1.Size = new System.Drawing.Size(708, 426);
			this.graph1.TabIndex = 0;
			this.graph1.XGridLines = 4;
			this.graph1.YGridLines = 8;
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSB_RemoveTrace,
			this.tSB_RemoveAllTraces,
			this.toolStripSeparator4,
			this.tSB_Cursor1,
			this.tSB_Cursor2,
			this.toolStripSeparator5,
			this.tSB_ZoomArea,
			this.tSB_ZoomFit});
			this.toolStrip2.Location = new System.Drawing.Point(3, 3);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(708, 32);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// tSB_RemoveTrace
			// 
			this.tSB_RemoveTrace.AutoSize = false;
			this.tSB_RemoveTrace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSB_RemoveTrace.Image = ((System.Drawing.Image)(resources.GetObject("tSB_RemoveTrace.Image")));
			this.tSB_RemoveTrace.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_RemoveTrace.Name = "tSB_RemoveTrace";
			this.tSB_RemoveTrace.Size = new System.Drawing.Size(29, 29);
			this.tSB_RemoveTrace.Text = "Remove graph";
			this.tSB_RemoveTrace.ToolTipText = "Remove selected trace";
			this.tSB_RemoveTrace.Click += new System.EventHandler(this.tSB_RemoveTrace_Click);
			// 
			// tSB_RemoveAllTraces
			// 
			this.tSB_RemoveAllTraces.AutoSize = false;
			this.tSB_RemoveAllTraces.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSB_RemoveAllTraces.Image = ((System.Drawing.Image)(resources.GetObject("tSB_RemoveAllTraces.Image")));
			this.tSB_RemoveAllTraces.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_RemoveAllTraces.Name = "tSB_RemoveAllTraces";
			this.tSB_RemoveAllTraces.Size = new System.Drawing.Size(29, 29);
			this.tSB_RemoveAllTraces.Text = "Remove all";
			this.tSB_RemoveAllTraces.ToolTipText = "Remove all traces";
			this.tSB_RemoveAllTraces.Click += new System.EventHandler(this.tSB_RemoveAllTraces_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
			// 
			// tSB_Cursor1
			// 
			this.tSB_Cursor1.AutoSize = false;
			this.tSB_Cursor1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSB_Cursor1.Image = ((System.Drawing.Image)(resources.GetObject("tSB_Cursor1.Image")));
			this.tSB_Cursor1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tSB_Cursor1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_Cursor1.Name = "tSB_Cursor1";
			this.tSB_Cursor1.Size = new System.Drawing.Size(29, 29);
			this.tSB_Cursor1.Text = "tSB_Cursor1";
			this.tSB_Cursor1.ToolTipText = "Toggle cursor 1";
			this.tSB_Cursor1.Click += new System.EventHandler(this.tSB_Cursor1_Click);
			// 
			// tSB_Cursor2
			// 
			this.tSB_Cursor2.AutoSize = false;
			this.tSB_Cursor2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSB_Cursor2.Image = ((System.Drawing.Image)(resources.GetObject("tSB_Cursor2.Image")));
			this.tSB_Cursor2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tSB_Cursor2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_Cursor2.Name = "tSB_Cursor2";
			this.tSB_Cursor2.Size = new System.Drawing.Size(29, 29);
			this.tSB_Cursor2.Text = "tSB_Cursor2";
			this.tSB_Cursor2.ToolTipText = "Toggle cursor 2";
			this.tSB_Cursor2.Click += new System.EventHandler(this.tSB_Cursor1_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 32);
			// 
			// tSB_ZoomArea
			// 
			this.tSB_ZoomArea.AutoSize = false;
			this.tSB_ZoomArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSB_ZoomArea.Image = ((System.Drawing.Image)(resources.GetObject("tSB_ZoomArea.Image")));
			this.tSB_ZoomArea.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_ZoomArea.Name = "tSB_ZoomArea";
			this.tSB_ZoomArea.Size = new System.Drawing.Size(29, 29);
			this.tSB_ZoomArea.Text = "Toggle zoom mode";
			this.tSB_ZoomArea.Click += new System.EventHandler(this.tSB_ZoomArea_Click);
			// 
			// tSB_ZoomFit
			// 
			this.tSB_ZoomFit.AutoSize = false;
			this.tSB_ZoomFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSB_ZoomFit.Image = ((System.Drawing.Image)(resources.GetObject("tSB_ZoomFit.Image")));
			this.tSB_ZoomFit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSB_ZoomFit.Name = "tSB_ZoomFit";
			this.tSB_ZoomFit.Size = new System.Drawing.Size(29, 29);
			this.tSB_ZoomFit.Text = "Fit all";
			this.tSB_ZoomFit.Click += new System.EventHandler(this.tSB_ZoomFit_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Controls.Add(this.groupBox2);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(714, 464);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Low Level Tools";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.nUD_LLT_RegisterAddress);
			this.groupBox3.Controls.Add(label15);
			this.groupBox3.Controls.Add(this.nUD_LLT_RegisterSet);
			this.groupBox3.Controls.Add(this.btn_LLT_RegisterSet);
			this.groupBox3.Controls.Add(this.btn_LLT_RegisterGet);
			this.groupBox3.Controls.Add(label14);
			this.groupBox3.Controls.Add(this.nUD_LLT_RegisterGet);
			this.groupBox3.Location = new System.Drawing.Point(8, 281);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(698, 54);
			this.groupBox3.TabIndex = 38;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Register operation";
			// 
			// nUD_LLT_RegisterAddress
			// 
			this.nUD_LLT_RegisterAddress.DecimalPlaces = 3;
			this.nUD_LLT_RegisterAddress.Hexadecimal = true;
			this.nUD_LLT_RegisterAddress.Location = new System.Drawing.Point(72, 21);
			this.nUD_LLT_RegisterAddress.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_RegisterAddress.Name = "nUD_LLT_RegisterAddress";
			this.nUD_LLT_RegisterAddress.Size = new System.Drawing.Size(50, 20);
			this.nUD_LLT_RegisterAddress.TabIndex = 35;
			// 
			// nUD_LLT_RegisterSet
			// 
			this.nUD_LLT_RegisterSet.DecimalPlaces = 3;
			this.nUD_LLT_RegisterSet.Hexadecimal = true;
			this.nUD_LLT_RegisterSet.Location = new System.Drawing.Point(155, 21);
			this.nUD_LLT_RegisterSet.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.nUD_LLT_RegisterSet.Name = "nUD_LLT_RegisterSet";
			this.nUD_LLT_RegisterSet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_RegisterSet.TabIndex = 30;
			this.nUD_LLT_RegisterSet.Value = new decimal(new int[] { 32768, 0, 0, 0 });
			// 
			// btn_LLT_RegisterSet
			// 
			this.btn_LLT_RegisterSet.Location = new System.Drawing.Point(251, 19);
			this.btn_LLT_RegisterSet.Name = "btn_LLT_RegisterSet";
			this.btn_LLT_RegisterSet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_RegisterSet.TabIndex = 31;
			this.btn_LLT_RegisterSet.Text = "Set";
			this.btn_LLT_RegisterSet.UseVisualStyleBackColor = true;
			this.btn_LLT_RegisterSet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// btn_LLT_RegisterGet
			// 
			this.btn_LLT_RegisterGet.Location = new System.Drawing.Point(307, 19);
			this.btn_LLT_RegisterGet.Name = "btn_LLT_RegisterGet";
			this.btn_LLT_RegisterGet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_RegisterGet.TabIndex = 32;
			this.btn_LLT_RegisterGet.Text = "Get";
			this.btn_LLT_RegisterGet.UseVisualStyleBackColor = true;
			this.btn_LLT_RegisterGet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_RegisterGet
			// 
			this.nUD_LLT_RegisterGet.DecimalPlaces = 3;
			this.nUD_LLT_RegisterGet.Hexadecimal = true;
			this.nUD_LLT_RegisterGet.Location = new System.Drawing.Point(363, 21);
			this.nUD_LLT_RegisterGet.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.nUD_LLT_RegisterGet.Name = "nUD_LLT_RegisterGet";
			this.nUD_LLT_RegisterGet.ReadOnly = true;
			this.nUD_LLT_RegisterGet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_RegisterGet.TabIndex = 33;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(label6);
			this.groupBox2.Controls.Add(label5);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.nUD_LLT_VoltageDacSet);
			this.groupBox2.Controls.Add(this.btn_LLT_VoltageDacSet);
			this.groupBox2.Controls.Add(this.rB_LLT_Channel1);
			this.groupBox2.Controls.Add(this.rB_LLT_Channel2);
			this.groupBox2.Controls.Add(this.btn_LLT_VoltageDacGet);
			this.groupBox2.Controls.Add(this.nUD_LLT_VoltageDacGet);
			this.groupBox2.Controls.Add(label7);
			this.groupBox2.Controls.Add(label12);
			this.groupBox2.Controls.Add(this.btn_LLT_VoltageAdcGet);
			this.groupBox2.Controls.Add(label13);
			this.groupBox2.Controls.Add(this.nUD_LLT_VoltageAdcGet);
			this.groupBox2.Controls.Add(label11);
			this.groupBox2.Controls.Add(label8);
			this.groupBox2.Controls.Add(label10);
			this.groupBox2.Controls.Add(this.nUD_LLT_CurrentDacSet);
			this.groupBox2.Controls.Add(this.nUD_LLT_CurrentAdcGet);
			this.groupBox2.Controls.Add(this.btn_LLT_CurrentDacSet);
			this.groupBox2.Controls.Add(this.btn_LLT_CurrentAdcGet);
			this.groupBox2.Controls.Add(this.btn_LLT_CurrentDacGet);
			this.groupBox2.Controls.Add(label9);
			this.groupBox2.Controls.Add(this.nUD_LLT_CurrentDacGet);
			this.groupBox2.Location = new System.Drawing.Point(8, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(698, 269);
			this.groupBox2.TabIndex = 37;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Channel operations";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(label18);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetI4);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetI4);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetI3);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetI3);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetI2);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetI1);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetI1);
			this.groupBox1.Controls.Add(label19);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetI2);
			this.groupBox1.Controls.Add(label17);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetV4);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetV3);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetV3);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetV2);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetV2);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetV4);
			this.groupBox1.Controls.Add(this.btn_LLT_QuickSetV1);
			this.groupBox1.Controls.Add(label16);
			this.groupBox1.Controls.Add(this.nUD_LLT_QuickSetV1);
			this.groupBox1.Location = new System.Drawing.Point(6, 179);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(686, 82);
			this.groupBox1.TabIndex = 36;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Quick settings";
			// 
			// btn_LLT_QuickSetI4
			// 
			this.btn_LLT_QuickSetI4.Location = new System.Drawing.Point(575, 46);
			this.btn_LLT_QuickSetI4.Name = "btn_LLT_QuickSetI4";
			this.btn_LLT_QuickSetI4.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetI4.TabIndex = 36;
			this.btn_LLT_QuickSetI4.Text = "Set";
			this.btn_LLT_QuickSetI4.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetI4.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetI4
			// 
			this.nUD_LLT_QuickSetI4.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetI4.Hexadecimal = true;
			this.nUD_LLT_QuickSetI4.Location = new System.Drawing.Point(509, 48);
			this.nUD_LLT_QuickSetI4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetI4.Name = "nUD_LLT_QuickSetI4";
			this.nUD_LLT_QuickSetI4.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetI4.TabIndex = 35;
			this.nUD_LLT_QuickSetI4.Value = new decimal(new int[] { 65535, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetI3
			// 
			this.btn_LLT_QuickSetI3.Location = new System.Drawing.Point(457, 46);
			this.btn_LLT_QuickSetI3.Name = "btn_LLT_QuickSetI3";
			this.btn_LLT_QuickSetI3.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetI3.TabIndex = 34;
			this.btn_LLT_QuickSetI3.Text = "Set";
			this.btn_LLT_QuickSetI3.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetI3.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetI3
			// 
			this.nUD_LLT_QuickSetI3.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetI3.Hexadecimal = true;
			this.nUD_LLT_QuickSetI3.Location = new System.Drawing.Point(391, 48);
			this.nUD_LLT_QuickSetI3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetI3.Name = "nUD_LLT_QuickSetI3";
			this.nUD_LLT_QuickSetI3.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetI3.TabIndex = 33;
			this.nUD_LLT_QuickSetI3.Value = new decimal(new int[] { 48640, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetI2
			// 
			this.btn_LLT_QuickSetI2.Location = new System.Drawing.Point(339, 46);
			this.btn_LLT_QuickSetI2.Name = "btn_LLT_QuickSetI2";
			this.btn_LLT_QuickSetI2.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetI2.TabIndex = 32;
			this.btn_LLT_QuickSetI2.Text = "Set";
			this.btn_LLT_QuickSetI2.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetI2.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetI1
			// 
			this.nUD_LLT_QuickSetI1.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetI1.Hexadecimal = true;
			this.nUD_LLT_QuickSetI1.Location = new System.Drawing.Point(155, 48);
			this.nUD_LLT_QuickSetI1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetI1.Name = "nUD_LLT_QuickSetI1";
			this.nUD_LLT_QuickSetI1.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetI1.TabIndex = 31;
			this.nUD_LLT_QuickSetI1.Value = new decimal(new int[] { 320, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetI1
			// 
			this.btn_LLT_QuickSetI1.Location = new System.Drawing.Point(221, 46);
			this.btn_LLT_QuickSetI1.Name = "btn_LLT_QuickSetI1";
			this.btn_LLT_QuickSetI1.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetI1.TabIndex = 30;
			this.btn_LLT_QuickSetI1.Text = "Set";
			this.btn_LLT_QuickSetI1.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetI1.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetI2
			// 
			this.nUD_LLT_QuickSetI2.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetI2.Hexadecimal = true;
			this.nUD_LLT_QuickSetI2.Location = new System.Drawing.Point(273, 48);
			this.nUD_LLT_QuickSetI2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetI2.Name = "nUD_LLT_QuickSetI2";
			this.nUD_LLT_QuickSetI2.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetI2.TabIndex = 29;
			this.nUD_LLT_QuickSetI2.Value = new decimal(new int[] { 32768, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetV4
			// 
			this.btn_LLT_QuickSetV4.Location = new System.Drawing.Point(575, 17);
			this.btn_LLT_QuickSetV4.Name = "btn_LLT_QuickSetV4";
			this.btn_LLT_QuickSetV4.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetV4.TabIndex = 10;
			this.btn_LLT_QuickSetV4.Text = "Set";
			this.btn_LLT_QuickSetV4.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetV4.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetV3
			// 
			this.nUD_LLT_QuickSetV3.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetV3.Hexadecimal = true;
			this.nUD_LLT_QuickSetV3.Location = new System.Drawing.Point(391, 19);
			this.nUD_LLT_QuickSetV3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetV3.Name = "nUD_LLT_QuickSetV3";
			this.nUD_LLT_QuickSetV3.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetV3.TabIndex = 9;
			this.nUD_LLT_QuickSetV3.Value = new decimal(new int[] { 13568, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetV3
			// 
			this.btn_LLT_QuickSetV3.Location = new System.Drawing.Point(457, 17);
			this.btn_LLT_QuickSetV3.Name = "btn_LLT_QuickSetV3";
			this.btn_LLT_QuickSetV3.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetV3.TabIndex = 8;
			this.btn_LLT_QuickSetV3.Text = "Set";
			this.btn_LLT_QuickSetV3.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetV3.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetV2
			// 
			this.nUD_LLT_QuickSetV2.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetV2.Hexadecimal = true;
			this.nUD_LLT_QuickSetV2.Location = new System.Drawing.Point(273, 19);
			this.nUD_LLT_QuickSetV2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetV2.Name = "nUD_LLT_QuickSetV2";
			this.nUD_LLT_QuickSetV2.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetV2.TabIndex = 7;
			this.nUD_LLT_QuickSetV2.Value = new decimal(new int[] { 3840, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetV2
			// 
			this.btn_LLT_QuickSetV2.Location = new System.Drawing.Point(339, 17);
			this.btn_LLT_QuickSetV2.Name = "btn_LLT_QuickSetV2";
			this.btn_LLT_QuickSetV2.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetV2.TabIndex = 6;
			this.btn_LLT_QuickSetV2.Text = "Set";
			this.btn_LLT_QuickSetV2.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetV2.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetV4
			// 
			this.nUD_LLT_QuickSetV4.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetV4.Hexadecimal = true;
			this.nUD_LLT_QuickSetV4.Location = new System.Drawing.Point(509, 19);
			this.nUD_LLT_QuickSetV4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetV4.Name = "nUD_LLT_QuickSetV4";
			this.nUD_LLT_QuickSetV4.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetV4.TabIndex = 5;
			this.nUD_LLT_QuickSetV4.Value = new decimal(new int[] { 61440, 0, 0, 0 });
			// 
			// btn_LLT_QuickSetV1
			// 
			this.btn_LLT_QuickSetV1.Location = new System.Drawing.Point(221, 17);
			this.btn_LLT_QuickSetV1.Name = "btn_LLT_QuickSetV1";
			this.btn_LLT_QuickSetV1.Size = new System.Drawing.Size(40, 23);
			this.btn_LLT_QuickSetV1.TabIndex = 4;
			this.btn_LLT_QuickSetV1.Text = "Set";
			this.btn_LLT_QuickSetV1.UseVisualStyleBackColor = true;
			this.btn_LLT_QuickSetV1.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_QuickSetV1
			// 
			this.nUD_LLT_QuickSetV1.DecimalPlaces = 3;
			this.nUD_LLT_QuickSetV1.Hexadecimal = true;
			this.nUD_LLT_QuickSetV1.Location = new System.Drawing.Point(155, 19);
			this.nUD_LLT_QuickSetV1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_QuickSetV1.Name = "nUD_LLT_QuickSetV1";
			this.nUD_LLT_QuickSetV1.Size = new System.Drawing.Size(60, 20);
			this.nUD_LLT_QuickSetV1.TabIndex = 3;
			this.nUD_LLT_QuickSetV1.Value = new decimal(new int[] { 256, 0, 0, 0 });
			// 
			// nUD_LLT_VoltageDacSet
			// 
			this.nUD_LLT_VoltageDacSet.DecimalPlaces = 3;
			this.nUD_LLT_VoltageDacSet.Hexadecimal = true;
			this.nUD_LLT_VoltageDacSet.Location = new System.Drawing.Point(161, 66);
			this.nUD_LLT_VoltageDacSet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_VoltageDacSet.Name = "nUD_LLT_VoltageDacSet";
			this.nUD_LLT_VoltageDacSet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_VoltageDacSet.TabIndex = 1;
			this.nUD_LLT_VoltageDacSet.Value = new decimal(new int[] { 32768, 0, 0, 0 });
			// 
			// btn_LLT_VoltageDacSet
			// 
			this.btn_LLT_VoltageDacSet.Location = new System.Drawing.Point(257, 64);
			this.btn_LLT_VoltageDacSet.Name = "btn_LLT_VoltageDacSet";
			this.btn_LLT_VoltageDacSet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_VoltageDacSet.TabIndex = 2;
			this.btn_LLT_VoltageDacSet.Text = "Set";
			this.btn_LLT_VoltageDacSet.UseVisualStyleBackColor = true;
			this.btn_LLT_VoltageDacSet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// rB_LLT_Channel1
			// 
			this.rB_LLT_Channel1.AutoSize = true;
			this.rB_LLT_Channel1.Checked = true;
			this.rB_LLT_Channel1.Location = new System.Drawing.Point(161, 20);
			this.rB_LLT_Channel1.Name = "rB_LLT_Channel1";
			this.rB_LLT_Channel1.Size = new System.Drawing.Size(73, 17);
			this.rB_LLT_Channel1.TabIndex = 3;
			this.rB_LLT_Channel1.TabStop = true;
			this.rB_LLT_Channel1.Text = "Channel 1";
			this.rB_LLT_Channel1.UseVisualStyleBackColor = true;
			this.rB_LLT_Channel1.CheckedChanged += new System.EventHandler(this.rB_LLT_Channel_CheckedChanged);
			// 
			// rB_LLT_Channel2
			// 
			this.rB_LLT_Channel2.AutoSize = true;
			this.rB_LLT_Channel2.Location = new System.Drawing.Point(254, 20);
			this.rB_LLT_Channel2.Name = "rB_LLT_Channel2";
			this.rB_LLT_Channel2.Size = new System.Drawing.Size(73, 17);
			this.rB_LLT_Channel2.TabIndex = 4;
			this.rB_LLT_Channel2.Text = "Channel 2";
			this.rB_LLT_Channel2.UseVisualStyleBackColor = true;
			this.rB_LLT_Channel2.CheckedChanged += new System.EventHandler(this.rB_LLT_Channel_CheckedChanged);
			// 
			// btn_LLT_VoltageDacGet
			// 
			this.btn_LLT_VoltageDacGet.Location = new System.Drawing.Point(313, 64);
			this.btn_LLT_VoltageDacGet.Name = "btn_LLT_VoltageDacGet";
			this.btn_LLT_VoltageDacGet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_VoltageDacGet.TabIndex = 6;
			this.btn_LLT_VoltageDacGet.Text = "Get";
			this.btn_LLT_VoltageDacGet.UseVisualStyleBackColor = true;
			this.btn_LLT_VoltageDacGet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_VoltageDacGet
			// 
			this.nUD_LLT_VoltageDacGet.DecimalPlaces = 3;
			this.nUD_LLT_VoltageDacGet.Hexadecimal = true;
			this.nUD_LLT_VoltageDacGet.Location = new System.Drawing.Point(369, 66);
			this.nUD_LLT_VoltageDacGet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_VoltageDacGet.Name = "nUD_LLT_VoltageDacGet";
			this.nUD_LLT_VoltageDacGet.ReadOnly = true;
			this.nUD_LLT_VoltageDacGet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_VoltageDacGet.TabIndex = 7;
			// 
			// btn_LLT_VoltageAdcGet
			// 
			this.btn_LLT_VoltageAdcGet.Location = new System.Drawing.Point(313, 90);
			this.btn_LLT_VoltageAdcGet.Name = "btn_LLT_VoltageAdcGet";
			this.btn_LLT_VoltageAdcGet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_VoltageAdcGet.TabIndex = 11;
			this.btn_LLT_VoltageAdcGet.Text = "Get";
			this.btn_LLT_VoltageAdcGet.UseVisualStyleBackColor = true;
			this.btn_LLT_VoltageAdcGet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_VoltageAdcGet
			// 
			this.nUD_LLT_VoltageAdcGet.DecimalPlaces = 3;
			this.nUD_LLT_VoltageAdcGet.Hexadecimal = true;
			this.nUD_LLT_VoltageAdcGet.Location = new System.Drawing.Point(369, 92);
			this.nUD_LLT_VoltageAdcGet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_VoltageAdcGet.Name = "nUD_LLT_VoltageAdcGet";
			this.nUD_LLT_VoltageAdcGet.ReadOnly = true;
			this.nUD_LLT_VoltageAdcGet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_VoltageAdcGet.TabIndex = 12;
			// 
			// nUD_LLT_CurrentDacSet
			// 
			this.nUD_LLT_CurrentDacSet.DecimalPlaces = 3;
			this.nUD_LLT_CurrentDacSet.Hexadecimal = true;
			this.nUD_LLT_CurrentDacSet.Location = new System.Drawing.Point(161, 118);
			this.nUD_LLT_CurrentDacSet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_CurrentDacSet.Name = "nUD_LLT_CurrentDacSet";
			this.nUD_LLT_CurrentDacSet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_CurrentDacSet.TabIndex = 14;
			this.nUD_LLT_CurrentDacSet.Value = new decimal(new int[] { 32768, 0, 0, 0 });
			// 
			// nUD_LLT_CurrentAdcGet
			// 
			this.nUD_LLT_CurrentAdcGet.DecimalPlaces = 3;
			this.nUD_LLT_CurrentAdcGet.Hexadecimal = true;
			this.nUD_LLT_CurrentAdcGet.Location = new System.Drawing.Point(369, 144);
			this.nUD_LLT_CurrentAdcGet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_CurrentAdcGet.Name = "nUD_LLT_CurrentAdcGet";
			this.nUD_LLT_CurrentAdcGet.ReadOnly = true;
			this.nUD_LLT_CurrentAdcGet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_CurrentAdcGet.TabIndex = 24;
			// 
			// btn_LLT_CurrentDacSet
			// 
			this.btn_LLT_CurrentDacSet.Location = new System.Drawing.Point(257, 116);
			this.btn_LLT_CurrentDacSet.Name = "btn_LLT_CurrentDacSet";
			this.btn_LLT_CurrentDacSet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_CurrentDacSet.TabIndex = 15;
			this.btn_LLT_CurrentDacSet.Text = "Set";
			this.btn_LLT_CurrentDacSet.UseVisualStyleBackColor = true;
			this.btn_LLT_CurrentDacSet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// btn_LLT_CurrentAdcGet
			// 
			this.btn_LLT_CurrentAdcGet.Location = new System.Drawing.Point(313, 142);
			this.btn_LLT_CurrentAdcGet.Name = "btn_LLT_CurrentAdcGet";
			this.btn_LLT_CurrentAdcGet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_CurrentAdcGet.TabIndex = 23;
			this.btn_LLT_CurrentAdcGet.Text = "Get";
			this.btn_LLT_CurrentAdcGet.UseVisualStyleBackColor = true;
			this.btn_LLT_CurrentAdcGet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// btn_LLT_CurrentDacGet
			// 
			this.btn_LLT_CurrentDacGet.Location = new System.Drawing.Point(313, 116);
			this.btn_LLT_CurrentDacGet.Name = "btn_LLT_CurrentDacGet";
			this.btn_LLT_CurrentDacGet.Size = new System.Drawing.Size(50, 23);
			this.btn_LLT_CurrentDacGet.TabIndex = 16;
			this.btn_LLT_CurrentDacGet.Text = "Get";
			this.btn_LLT_CurrentDacGet.UseVisualStyleBackColor = true;
			this.btn_LLT_CurrentDacGet.Click += new System.EventHandler(this.LLT_Buttons_Click);
			// 
			// nUD_LLT_CurrentDacGet
			// 
			this.nUD_LLT_CurrentDacGet.DecimalPlaces = 3;
			this.nUD_LLT_CurrentDacGet.Hexadecimal = true;
			this.nUD_LLT_CurrentDacGet.Location = new System.Drawing.Point(369, 118);
			this.nUD_LLT_CurrentDacGet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.nUD_LLT_CurrentDacGet.Name = "nUD_LLT_CurrentDacGet";
			this.nUD_LLT_CurrentDacGet.ReadOnly = true;
			this.nUD_LLT_CurrentDacGet.Size = new System.Drawing.Size(90, 20);
			this.nUD_LLT_CurrentDacGet.TabIndex = 17;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(722, 561);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(738, 600);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Alsalix PS4840x Series Soft Front Panel";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.gB_Trigger.ResumeLayout(false);
			this.gB_Trigger.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.aNUD_ClkDiv)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_RegisterAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_RegisterSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_RegisterGet)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetI2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_QuickSetV1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_VoltageDacSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_VoltageDacGet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_VoltageAdcGet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_CurrentDacSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_CurrentAdcGet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD_LLT_CurrentDacGet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
