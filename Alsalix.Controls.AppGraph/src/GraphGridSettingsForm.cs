/*
 * Shows a grid-settings object in a dialog and writes the edited values back into that same object
 * only when OK is pressed, while Cancel closes without touching it. The constructor loads the
 * controls, and the checkbox handlers enable or disable the dependent group boxes and position
 * fields.
 */
using System;
using System.Windows.Forms;

namespace Alsalix.Controls.AppGraph
{
    public partial class GraphGridSettingsForm : Form
    {
        GraphGridSettings Settings = new GraphGridSettings();

        public GraphGridSettingsForm(GraphGridSettings GridSettings)
        {
            InitializeComponent();

            Settings = GridSettings;

            // Controls start disabled in the designer, and setting Checked to true here raises
            // CheckedChanged, which enables them, while false leaves them disabled, so the enabled
            // state matches the loaded settings.
            ShowGridCheckBox.Checked = Settings.ShowGrid;

            MajorXLineCheckBox.Checked = Settings.MajorXline;
            MajorXLinePosUD.Value = (decimal)Settings.MajorXlineValue;
            MinorXGridCntUD.Value = Settings.MinorXGridLinesCount;

            MajorYLineCheckBox.Checked = Settings.MajorYline;
            MajorYLinePosUD.Value = (decimal)Settings.MajorYlineValue;
            MinorYGridCntUD.Value = Settings.MinorYGridLinesCount;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OKButtn_Click(object sender, EventArgs e)
        {
            ApplySettings();

            this.Close();
        }

        /// <summary>
        /// Writes into the caller's object, so the caller sees the changes without any return
        /// value; positions go from decimal to double and counts are truncated to int.
        /// </summary>
        private void ApplySettings()
        {
            Settings.ShowGrid = ShowGridCheckBox.Checked;


            Settings.MajorXline = MajorXLineCheckBox.Checked;
            Settings.MajorXlineValue = (double)MajorXLinePosUD.Value;

            Settings.MajorYline = MajorYLineCheckBox.Checked;
            Settings.MajorYlineValue = (double)MajorYLinePosUD.Value;

            Settings.MinorXGridLinesCount = (int)MinorXGridCntUD.Value;
            Settings.MinorYGridLinesCount = (int)MinorYGridCntUD.Value;
        }

        private void ShowGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            XgridSettings.Enabled = ShowGridCheckBox.Checked;
            YgridSettings.Enabled = ShowGridCheckBox.Checked;
        }

        private void MajorXLineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MajorXLinePosUD.Enabled = MajorXLineCheckBox.Checked;
            label1.Enabled = MajorXLineCheckBox.Checked;
        }

        private void MajorYLineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MajorYLinePosUD.Enabled = MajorYLineCheckBox.Checked;
            label4.Enabled = MajorYLineCheckBox.Checked;
        }
    }
}
