/*
 * A user control that paints a horizontal progress bar whose filled width is the value's position
 * between a minimum and a maximum, with an optional overlay of the value and a units suffix. Every
 * property setter stores its field and invalidates the control, so each change triggers a repaint.
 * OnPaint then draws the gradient bar first and the text over it, reading the shared fields
 * directly.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alsalix.Controls
{
    public class AppProgressBar : System.Windows.Forms.UserControl
    {
        private decimal _MinValue;
        /// <summary>
        /// With MinValue defaulting to zero, the default range is 0 to 100, so Value reads directly
        /// as a percentage.
        /// </summary>
        private decimal _MaxValue = 100;
        private decimal _Value;
        private bool _ShowValue;
        private string _ValueUnits = "";
        private Alignment _TextAlignment = Alignment.Center;
        private Color _BarColor = Color.Chartreuse;


        public enum Alignment
        {
            Left,
            Center,
            Right
        }

        [Description("Minimum value of the progress bar.")]
        [Category("Appearance")]
        public decimal MinValue
        {
            get { return _MinValue; }
            set
            {
                _MinValue = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Maximum value  of the progress bar.")]
        public decimal MaxValue
        {
            get { return _MaxValue; }
            set
            {
                _MaxValue = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Value of the progress bar.")]
        public decimal Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                this.Invalidate();
            }
        }

        [Description("Show the current value in the progress bar.")]
        [Category("Appearance")]
        public bool ShowValue
        {
            get { return _ShowValue; }
            set
            {
                _ShowValue = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Units displayed after the value.")]
        public string ValueUnits
        {
            get { return _ValueUnits; }
            set
            {
                _ValueUnits = value;
                this.Invalidate();
            }
        }

        [Description("Alignment of the value display.")]
        [Category("Appearance")]
        public Alignment ValueAlignment
        {
            get { return _TextAlignment; }
            set
            {
                _TextAlignment = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Primary color of the progress bar")]
        public Color BarColor
        {
            get { return _BarColor; }
            set
            {
                _BarColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Always call the base class method.
            base.OnPaint(e);

            DrawBar(_MinValue, _MaxValue, _Value, e.Graphics);

            if (_ShowValue)
            {
                // The value is printed with decimal's default ToString, and the units are appended
                // without a space, so 42 with units "%" shows as 42%.
                string val = _Value.ToString();
                if (!string.IsNullOrEmpty(_ValueUnits))
                    val += _ValueUnits;
                DrawText(val, _TextAlignment, e.Graphics);
            }
        }

        private void DrawBar(decimal min, decimal max, decimal value, Graphics g)
        {
            // Proportion is the value's position within the range as a 0 to 100 percentage. Equal
            // bounds yield 0, because dividing a decimal by zero would throw.
            decimal proportion = (max == min) ? 0 : (value - min) / (max - min) * 100;

            Point upleft = new Point(0, 0);
            Rectangle rect = new Rectangle(upleft, this.Size);
            // The filled width is the control width minus 4 pixels, scaled by the percentage and
            // rounded by adding 0.5 before truncating. With width 154, min 0, max 200 and value
            // 50, the percentage is 25 and the width is (150 * 0.25) + 0.5 = 38.0, so 38 pixels.
            rect.Width = (int)(((rect.Width - 4) * (proportion / 100)) + 0.5m);
            rect.Height = rect.Height - 4;

            // The gradient runs vertically over the full control height, from BarColor at the top
            // to a darker shade of it at the bottom.
            using (LinearGradientBrush br = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), _BarColor, ControlPaint.Dark(_BarColor)))
                g.FillRectangle(br, rect);
        }

        private void DrawText(string text, Alignment textalign, Graphics g)
        {
            SizeF txtSize = g.MeasureString(text, this.Font);

            // The text is centred vertically using its measured height in the control's font.
            float y = ((float)this.Height - (txtSize.Height)) / 2;
            PointF txtpos;
            switch (textalign)
            {
                case Alignment.Left:
                    {
                        txtpos = new PointF(1, y);
                        break;
                    }

                case Alignment.Center:
                    {
                        txtpos = new PointF((this.Width - (txtSize.Width)) / 2, y);
                        break;
                    }

                case Alignment.Right:
                    {
                        // Right alignment leaves a 3 pixel margin from the right edge, while Left
                        // leaves 1 pixel.
                        txtpos = new PointF(this.Width - 3 - txtSize.Width, y);
                        break;
                    }

                // This is reached only for an Alignment value outside the three named members,
                // such as one produced by a cast; the text then goes to the top-left corner.
                default:
                    {
                        txtpos = new PointF(0, 0);
                        break;
                    }

            }
            using (SolidBrush br = new SolidBrush(this.ForeColor))
                g.DrawString(text, this.Font, br, txtpos);
        
        }

		/// <summary>
		/// Sets a sunken 3D border and a default size of 150 by 21 pixels, with layout suspended
		/// while these are applied.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AppProgressBar
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Size = new System.Drawing.Size(150, 21);
			this.ResumeLayout(false);
		}
	}
}
