using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace Alsalix.Controls
{

    /// <summary>
    /// Draws a needle gauge around CenterPoint. All drawing happens in OnPaint from the fields
    /// below, so each setter only stores its value and invalidates. Angles are in degrees, with 0
    /// pointing straight up and positive values turning clockwise.
    /// </summary>
    public class AppAnalogMeter : UserControl
    {

        #region Member Variables

        // the maximum possible value
        private decimal _MaxValue = 100;

        // the minimum possible value
        private decimal _MinValue = 0;

        // the increments at which major grids are placed
        private decimal _MajorGridIncrement = 2;

        // the increments at which minor grids are placed
        private decimal _MinorGridIncrement = 0.2M;

        // the current value represented by the value
        private decimal _Value;

        // the angle for the minumum value
        private decimal _MinValueAngle = -70;

        // the angle for the maximum value
        private decimal _MaxValueAngle = 70;

        // the color of the major grid lines
        private Color _MajorGridColor = Color.Black;

        // the color of the minor grid lines
        private Color _MinorGridColor = Color.Gray;

        // the color of the gauge needle
        private Color _NeedleColor = Color.Red;

        // the rendering center of the gauge
        private Point _Centre = new Point(0, 0);

        // the format string to be used for marking the major grid lines
        private string _FormatString = "F2";

        // choice of the auto-centering mode
        private AutoCenterModes _AutoCentreMode = AutoCenterModes.AutoCenterXY;

        #endregion


        #region Public Properties

        /// <summary>
        /// Gets or sets the minimum value of this control.
        /// </summary>	
        [Category("Data"),
        Description("Gets or sets the minimum value of this control.")]
        public decimal Minimum
        {
            get
            {
                return _MinValue;
            }
            set
            {
                // Not checked against Maximum; CalculateAngle shows what equal bounds do.
                _MinValue = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the maximum value of this control.
        /// </summary>	
        [Category("Data"),
        Description("Gets or sets the maximum value of this control.")]
        public decimal Maximum
        {
            get
            {
                return _MaxValue;
            }
            set
            {
                _MaxValue = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the value represented on this control.
        /// </summary>	
        [Category("Data"),
        Description("Gets or sets the value represented on this control.")]
        public decimal Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Not clamped, so values outside Minimum..Maximum swing the needle past the end
                // ticks.
                _Value = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the color of the major grid lines.
        /// </summary>	
        [Category("Appearance"),
        Description("Gets or sets the color of the major grid lines.")]
        public Color MajorGridColor
        {
            get
            {
                return _MajorGridColor;
            }
            set
            {
                _MajorGridColor = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the color of the minor grid lines.
        /// </summary>	
        [Category("Appearance"),
        Description("Gets or sets the color of the minor grid lines.")]
        public Color MinorGridColor
        {
            get
            {
                return _MinorGridColor;
            }
            set
            {
                _MinorGridColor = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the centerpoint of the control: the point where the needle rotates.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets the centerpoint of the control: the point where the needle rotates.")]
        public Point CenterPoint
        {
            get
            {
                return _Centre;
            }
            set
            {
                // In the auto-centre modes the centred axes are overwritten on the next paint, so
                // only the other coordinate of this value survives.
                _Centre = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the auto-centering mode of the control.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets the auto-centering mode of the control.")]
        public AutoCenterModes AutoCenterMode
        {
            get
            {
                return _AutoCentreMode;
            }
            set
            {
                _AutoCentreMode = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets a string that is used for formatting the axis labels.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets a string that is used for formatting the axis labels.")]
        public string LabelFormatString
        {
            get
            {
                return _FormatString;
            }
            set
            {
                _FormatString = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the angle for the contol's maximum value.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets the angle for the contol's maximum value.")]
        public decimal MaxAngle
        {
            get
            {
                return _MaxValueAngle;
            }
            set
            {
                _MaxValueAngle = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the angle for the contol's minimum value.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets the angle for the contol's minimum value.")]
        public decimal MinAngle
        {
            get
            {
                return _MinValueAngle;
            }
            set
            {
                _MinValueAngle = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the value of the minor grid spacing.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets the value of the minor grid spacing.")]
        public decimal MinorGridSpacing
        {
            get
            {
                return _MinorGridIncrement;
            }
            set
            {
                _MinorGridIncrement = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the value of the major grid spacing.
        /// </summary>	
        [Category("Layout"),
        Description("Gets or sets the value of the major grid spacing.")]
        public decimal MajorGridSpacing
        {
            get
            {
                return _MajorGridIncrement;
            }
            set
            {
                _MajorGridIncrement = value;

                // refresh
                this.Invalidate();
            }
        }


        /// <summary>
        /// Auto centering modes for the control.
        /// </summary>
        public enum AutoCenterModes
        {
            /// <summary>
            /// None uses CenterPoint as set; the X and Y modes recompute only the named axis from
            /// the control size on each paint.
            /// </summary>
            None = 0,
            AutoCenterXY = 1,
            AutoCenterX = 2,
            AutoCenterY = 3
        }

        #endregion///////////////////////////////////////////////////////////////////////


        #region User Events

        /// <summary>
        /// Occurs when the gauge is formatting label values.
        /// </summary>
        [Description("Occurs when the control is formatting the label values to string.")]
        public event EventHandler<ValueFormattingEventArgs> ValueFormatting;

        #endregion///////////////////////////////////////////////////////////////////////


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AppAnalogMeter"/> class.
        /// </summary>
        public AppAnalogMeter()
        {
            // Labels are drawn in ForeColor, so this is their default colour.
            this.ForeColor = Color.Black;
            InitializeComponent();
        }

        #endregion///////////////////////////////////////////////////////////////////////


        #region Painters

        /// <summary>
        /// Calculates the angle of the needle for the given value
        /// </summary>
        /// <param name="Val">Value of the gauge</param>
        /// <returns>Angle in degrees</returns>
        private float CalculateAngle(decimal Val)
        {
            // Linear map from the value range onto the angle range. With the defaults (0..100 onto
            // -70..70), 50 gives 0, straight up, and 25 gives -35. Equal Minimum and Maximum make
            // the decimal division throw DivideByZeroException.
            float Angle = (float)(_MinValueAngle + ((Val - _MinValue) / (_MaxValue - _MinValue) * (_MaxValueAngle - _MinValueAngle)));
            return Angle;
        }


        /// <summary>
        /// Updates the center point of the gauge
        /// </summary>
        private void UpdateCenterPoint()
        {
            // Runs on every paint so the centre follows resizes; None leaves the centre untouched.
            switch (_AutoCentreMode)
            {
                case AutoCenterModes.AutoCenterXY:

                    // Autocenter both X & Y
                    _Centre = new Point(this.Width / 2, this.Height / 2);
                    break;

                case AutoCenterModes.AutoCenterX:

                    // Autocenter X only
                    _Centre.X = this.Width / 2;
                    break;

                case AutoCenterModes.AutoCenterY:

                    // Autocenter Y only
                    _Centre.Y = this.Height / 2;
                    break;
            }
        }


        /// <summary>
        /// Determines the maximum possible radius for this control, 
        /// given the size of the control and the location of Centre 
        /// point.
        /// </summary>
        /// <returns>Maximum possible radius which can fit into 
        /// the control</returns>
        private float GetMaxRadius()
        {
            float MinX;
            float MinY;

            // For each axis, a centred axis gives half the size and a fixed one gives the distance
            // to the farther edge; the smaller axis wins. Default 126 x 116, centred: min(63, 58)
            // = 58.
            switch (_AutoCentreMode)
            {
                case AutoCenterModes.None:
                    MinX = Math.Max(this.Width - _Centre.X, _Centre.X);
                    MinY = Math.Max(this.Height - _Centre.Y, _Centre.Y);
                    break;

                case AutoCenterModes.AutoCenterXY:
                    // Integer division happens before widening to float, so a width of 125 gives
                    // 62, not 62.5.
                    MinX = (this.Width / 2);
                    MinY = (this.Height / 2);
                    break;

                case AutoCenterModes.AutoCenterX:
                    MinX = (this.Width / 2);
                    MinY = Math.Max(this.Height - _Centre.Y, _Centre.Y);
                    break;

                case AutoCenterModes.AutoCenterY:
                    MinX = Math.Max(this.Width - _Centre.X, _Centre.X);
                    MinY = (this.Height / 2);
                    break;

                // Undefined enum values give a radius of 0.
                default:
                    MinX = 0;
                    MinY = 0;
                    break;
            }

            return Math.Min(MinX, MinY);
        }


        /// <summary>
        /// Paints the background color and/or an image in the control
        /// </summary>
        /// <param name="g">The Graphics object on which painting is to be
        /// done</param>
        private void PaintBackGround(Graphics g)
        {
        }


        /// <summary>
        /// Paints the scale markers
        /// </summary>
        /// <param name="g">The Graphics object on which painting is to be done</param>
        private void PaintScale(Graphics g)
        {
            // draw the minor grid lines:
            Pen MinorGridPen = new Pen(_MinorGridColor, 1);
            // Disabled controls draw the ticks in a lighter shade.
            if (!this.Enabled)
            {
                MinorGridPen.Color = ControlPaint.Light(_MinorGridColor, .9f);
            }
            PointF[] MinorGridPoints = new PointF[2];
            float MinorGridAngle;

            // initialize the grid point array
            MinorGridPoints[0] = new PointF(0, 5 - GetMaxRadius());
            MinorGridPoints[1] = new PointF(MinorGridPoints[0].X, MinorGridPoints[0].Y + 5);

            // Decimal steps add exactly, so 0.2 steps land on 100 and the last tick is drawn: 501
            // minor ticks with the defaults. The spacing must be positive or the loop never ends;
            // Minimum above Maximum draws nothing.
            for (decimal z = _MinValue; z <= _MaxValue; z += _MinorGridIncrement)
            {
                // calculate the angle at which the point will be transformed
                MinorGridAngle = CalculateAngle(z);

                // transform
                g.RotateTransform(MinorGridAngle);

                // draw
                g.DrawLine(MinorGridPen, MinorGridPoints[0], MinorGridPoints[1]);

                // un-transform
                g.RotateTransform(-MinorGridAngle);
            }
            MinorGridPen.Dispose();

            // draw the major grid lines:
            Pen MajorGridPen = new Pen(_MajorGridColor);
            if (!this.Enabled)
            {
                MajorGridPen.Color = ControlPaint.Light(_MajorGridColor, 1.2f);
            }
            PointF[] MajorGridPoints = new PointF[2];
            float MajorGridAngle;

            // initialize major grid array points
            MajorGridPoints[0] = new PointF(0, 5 - GetMaxRadius());
            MajorGridPoints[1] = new PointF(MajorGridPoints[0].X, MajorGridPoints[0].Y + 10);

            // Same stepping as the labels, so each label sits on a major tick: 51 of them with the
            // defaults.
            for (decimal z = _MinValue; z <= _MaxValue; z += _MajorGridIncrement)
            {
                // calculate the angle at which the point will be transformed
                MajorGridAngle = CalculateAngle(z);

                // transform
                g.RotateTransform(MajorGridAngle);

                // draw
                g.DrawLine(MajorGridPen, MajorGridPoints[0], MajorGridPoints[1]);

                // un-transform
                g.RotateTransform(-MajorGridAngle);
            }
            MajorGridPen.Dispose();
        }


        /// <summary>
        /// Paints the guage needle
        /// </summary>
        /// <param name="g">The Graphics object on which painting is to be done</param>
        private void PaintNeedle(Graphics g)
        {
            Pen NeedlePen = new Pen(_NeedleColor);
            // The needle points up before rotation, with a 4-pixel-wide base 10 pixels below the
            // centre and the tip 7.5 pixels inside the radius.
            PointF[] NeedlePts = new PointF[]{
                new PointF(-2, 10), 
                new PointF(2,10), 
                new PointF(0,-GetMaxRadius()+7.5f)};
            float NeedleAngle = CalculateAngle(_Value);

            // transform
            g.RotateTransform(NeedleAngle);

            // draw
            g.DrawPolygon(NeedlePen, NeedlePts);
            g.FillPolygon(Brushes.Orange, NeedlePts);

            // un-transform
            g.RotateTransform(-NeedleAngle);
            NeedlePen.Dispose();
        }


        /// <summary>
        /// Paints the center of the gauge
        /// </summary>
        /// <param name="g"></param>
        private void PaintOrigin(Graphics g)
        {
            g.DrawEllipse(Pens.Blue, -5, -5, 10, 10);
        }


        /// <summary>
        /// Paints the labels.
        /// </summary>
        /// <param name="g">The Graphics object on which painting is to be done</param>
        private void PaintLabels(Graphics g)
        {
            // set the max radius
            float fRadius;

            // the label text
            String Txt;

            // set-up the brush
            Brush LblBrush;

            // label location
            PointF p = new PointF();

            // label string size
            SizeF LblSize = new SizeF();

            // hold the angle
            float fAngle;

            // hold the sine & cos values
            float fSin;
            float fCos;

            // set the radius & height
            fRadius = GetMaxRadius() - 20;


            // now, generate the labels
            for (decimal z = _MinValue; z <= _MaxValue; z += _MajorGridIncrement)
            {
                // get the current angle angle at which to place this label
                fAngle = CalculateAngle(z);

                // calculate the location
                fSin = (float)Math.Sin(Math.PI * fAngle / 180);
                // Labels sit on a circle 20 pixels inside the radius, 5 past the inner end of the
                // major ticks. This is the rotation done by hand: angle 0 gives (0, -r), straight
                // up, and 90 gives (r, 0), matching the clockwise RotateTransform used for the
                // ticks.
                p.X = fRadius * fSin;
                fCos = (float)Math.Cos(Math.PI * fAngle / 180);
                p.Y = -fRadius * fCos;

                // get the string
                Txt = z.ToString(_FormatString);

                // fire the valueformatting event over here to format the axis labels
                if (ValueFormatting != null)
                {
                    // Handlers run for every label on every paint and may replace FormattedValue;
                    // Value is the unformatted tick value.
                    ValueFormattingEventArgs e = new ValueFormattingEventArgs();
                    e.Value = z;
                    e.FormattedValue = Txt;
                    ValueFormatting(this, e);

                    // Value can't be null
                    if (e.FormattedValue != null)
                    {
                        // A null result keeps the default text.
                        Txt = e.FormattedValue;
                    }
                }

                // calculate the size of the string
                LblSize = g.MeasureString(Txt, this.Font);

                // modify the location to take into account the size of the string
                p.X -= ((float)LblSize.Width / 2);
                // p is the label centre; shifting by half the measured size centres the text box
                // on the circle.
                p.Y -= ((float)LblSize.Height / 2);
                // Labels follow ForeColor, lightened when disabled.
                LblBrush = new SolidBrush(this.Enabled ? this.ForeColor : ControlPaint.Light(this.ForeColor, 1.2f));

                // draw the string
                g.DrawString(Txt, this.Font, LblBrush, p);
                LblBrush.Dispose();
            }
        }

        #endregion///////////////////////////////////////////////////////////////////////


        #region Events

        /// <summary>
        /// The paint event handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // fire the parent's paint event first
            base.OnPaint(e);

            // update the center point if necessary
            UpdateCenterPoint();

            // set the smoothing mode for better appearance
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // translate the center of painting area to the point where the gauge is to be 
            // rendered
            e.Graphics.TranslateTransform(_Centre.X, _Centre.Y);

            // now, start to paint.
            // First, Paint the background:
            PaintBackGround(e.Graphics);

            // Now, paint the scale
            PaintScale(e.Graphics);

            // Paint labels
            PaintLabels(e.Graphics);

            // now the needle & origin
            PaintOrigin(e.Graphics);
            // Painters run back to front, so the needle goes last and covers the origin circle and
            // any label under it. UpdateCenterPoint has to run before the translation so the
            // origin matches the current size.
            PaintNeedle(e.Graphics);
        }


        /// <summary>
        /// Occurs when the size of the control is changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // execute the parent method first
            base.OnSizeChanged(e);

            // refresh the control
            this.Invalidate();
        }


        /// <summary>
        /// Occurs if the control is enabled or disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppAnalogMeter_EnabledChanged(object sender, EventArgs e)
        {
            // Refresh repaints at once instead of queueing, so the lighter disabled colours show
            // immediately.
            this.Refresh();
        }

        #endregion///////////////////////////////////////////////////////////////////////


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AppAnalogMeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "AppAnalogMeter";
            this.Size = new System.Drawing.Size(126, 116);
            this.EnabledChanged += new System.EventHandler(this.AppAnalogMeter_EnabledChanged);
            this.ResumeLayout(false);

        }

        #endregion///////////////////////////////////////////////////////////////////////

    }
}
