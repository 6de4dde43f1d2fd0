using System.Drawing;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Class containing VERY basic Graph-Grid settings
    /// </summary>
    public class GraphGridSettings
    {
        /// <summary>
        /// All fields start at their defaults: zero line counts, ShowGrid false, no major lines and
        /// Color.Empty colours, so nothing is drawn until they are set.
        /// </summary>
        private int _XGridLinesCount;
        private int _YGridLinesCount;
        private bool _GridShowlines;
        private bool _MajorXline;
        private bool _MajorYline;
        /// <summary>
        /// Data values at which the major lines are drawn; each is drawn only while it lies inside
        /// its axis range.
        /// </summary>
        private double _MajorXlineValue;
        private double _MajorYlineValue;
        private Color _MajorColor;
        private Color _MinorColor;
        /// <summary>
        /// Returns or sets the number of (minor) vertical gridLines
        /// </summary>
        public int MinorXGridLinesCount
        {
            get
            {
                // Divides the axis range into the grid step. DrawGrid draws no minor lines while
                // this is 0 or less.
                return this._XGridLinesCount;
            }
            set
            {
                this._XGridLinesCount = value;
            }
        }

        /// <summary>
        /// Returns or sets the number of (minor) horizontal gridLines
        /// </summary>
        public int MinorYGridLinesCount
        {
            get
            {
                return this._YGridLinesCount;
            }
            set
            {
                this._YGridLinesCount = value;
            }
        }
        /// <summary>
        /// When false, DrawGrid draws neither the minor nor the major lines.
        /// </summary>
        public bool ShowGrid
        {
            get
            {
                return this._GridShowlines;
            }
            set
            {
                this._GridShowlines = value;
            }
        }
        public bool MajorXline
        {
            get
            {
                return this._MajorXline;
            }
            set
            {
                this._MajorXline = value;
            }
        }

        public bool MajorYline
        {
            get
            {
                return this._MajorYline;
            }
            set
            {
                this._MajorYline = value;
            }
        }
        public double MajorXlineValue
        {
            get
            {
                return this._MajorXlineValue;
            }
            set
            {
                this._MajorXlineValue = value;
            }
        }
        public double MajorYlineValue
        {
            get
            {
                return this._MajorYlineValue;
            }
            set
            {
                this._MajorYlineValue = value;
            }
        }
        public Color MajorLineColor
        {
            get
            {
                return this._MajorColor;
            }
            set
            {
                this._MajorColor = value;
            }
        }
        public Color MinorGridColor
        {
            get
            {
                return this._MinorColor;
            }
            set
            {
                this._MinorColor = value;
            }
        }
    }
}
