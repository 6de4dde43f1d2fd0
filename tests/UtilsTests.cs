/*
 * Checks that PS48402 settings survive a store and load through XML, that a missing settings file
 * gives defaults, the Ramp and PrefixNotation helpers, and AppProgressBar painting, whose
 * protected OnPaint is reached by reflection through Ui.Call with a bitmap's Graphics.
 */
using System.IO;
using Alsalix;
using Alsalix.InstrumentDrivers;
using Alsalix.PS48402_SFP;
using Xunit;

namespace Tests
{
    public class UtilsTests
    {
        [Fact]
        public void InstrumentSettingsRoundTripThroughXml()
        {
            // The random subfolder does not exist yet, so Store is expected to succeed while
            // writing into a missing directory.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "instr.xml");
            PS48402Settings settings = new PS48402Settings();
            settings.Channel2Settings.Voltage = 12.5M;
            settings.Channel2Settings.Connect = PS48402Connections.Connect4Wire;
            settings.Trig_Source = PxiTriggers.SWTrig;
            settings.ClockDivider = 7;

            Assert.True(PS48402Settings.Store(settings, file));
            PS48402Settings loaded;
            Assert.True(PS48402Settings.Load(file, out loaded));

            Assert.Equal(12.5M, loaded.Channel2Settings.Voltage);
            Assert.Equal(PS48402Connections.Connect4Wire, loaded.Channel2Settings.Connect);
            Assert.Equal(PxiTriggers.SWTrig, loaded.Trig_Source);
            Assert.Equal(7, loaded.ClockDivider);
        }

        [Fact]
        public void MissingSettingsFileGivesDefaults()
        {
            PS48402_SFP_Settings settings;
            // Load reports false for a missing file but still hands out a settings object holding
            // its default values.
            Assert.False(PS48402_SFP_Settings.Load(Path.Combine(Path.GetTempPath(), "no such file.xml"), out settings));
            Assert.True(settings.DisconnectBeforeClose);
        }

        [Fact]
        public void RampCountsFromStartInSteps()
        {
            Assert.Equal(new double[] { 0, 1, 2 }, Utils.Ramp(3));
            Assert.Equal(new double[] { 0, 0.5, 1.0 }, Utils.Ramp(3, 0, 0.5));
        }

        [Theory]
        [InlineData(10000.0, "10.000 k")]
        [InlineData(0.6103515625, "610.352 m")]
        [InlineData(-2.5e-6, "-2.500 µ")]
        [InlineData(0.0, "0.000 ")]
        public void PrefixNotationPicksTheSiPrefix(double value, string expected)
        {
            // Commas become dots so the test also passes under cultures that use a decimal comma;
            // 0.6103515625 is scaled by 1000 to 610.352 with the m prefix.
            Assert.Equal(expected, Utils.PrefixNotation(value, 3).Replace(',', '.'));
        }

        [Fact]
        public void ProgressBarPaintsOnTheGraphicsItIsGiven()
        {
            Alsalix.Controls.AppProgressBar bar = new Alsalix.Controls.AppProgressBar();
            bar.Size = new System.Drawing.Size(104, 24);
            bar.BarColor = System.Drawing.Color.Red;
            bar.Value = 50;
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(104, 24))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                g.Clear(System.Drawing.Color.White);
                Ui.Call(bar, "OnPaint", new System.Windows.Forms.PaintEventArgs(g, bar.ClientRectangle));
                // Red has a green channel of 0, so a low G at x 10 shows the fill was drawn there,
                // while x 90 must keep the white the bitmap was cleared to.
                Assert.True(bitmap.GetPixel(10, 4).G < 100);   // the bar, half of the width
                Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(90, 4).ToArgb());
            }
        }
    }
}
