/*
 * Grid options for the Graph control, read while it paints. The minor line counts set the grid
 * step on each axis, and ShowGrid turns off all grid drawing, both minor and major lines. Each
 * major line is drawn at a data value when its flag is on and the value lies within that axis.
 * MinorGridColor draws the dotted minor lines and their labels, and MajorLineColor draws the major
 * lines and their labels. Setters do not check values, and changes take effect on the next paint.
 */
using System.Drawing;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Class containing VERY basic Graph-Grid settings
    /// </summary>
    public class GraphGridSettings
    {
        /// <summary>
        /// Defaults: the grid is shown with 4 vertical and 8 horizontal minor lines, and no
        /// major lines.
        /// </summary>
        private int _XGridLinesCount = 4;
        private int _YGridLinesCount = 8;
        private bool _GridShowlines = true;
        /// <summary>
        /// Major lines are off by default, and their values start at 0.
        /// </summary>
        private bool _MajorXline;
        private bool _MajorYline;
        /// <summary>
        /// These values are in data units, not pixels, so a major line stays at its data position
        /// when the view zooms or pans.
        /// </summary>
        private double _MajorXlineValue;
        private double _MajorYlineValue;
        private Color _MajorColor = Color.GhostWhite;
        private Color _MinorColor = Color.DimGray;
        /// <summary>
        /// Returns or sets the number of (minor) vertical gridLines
        /// </summary>
        public int MinorXGridLinesCount
        {
            get
            {
                return this._XGridLinesCount;
            }
            set
            {
                // A count of 0 or less makes Graph draw no minor vertical lines, because DrawGrid
                // requires a positive count. Larger counts give smaller grid steps.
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
                // A count of 0 or less turns off the minor horizontal lines. The count is also
                // used to divide the Y range when the grid step is calculated.
                this._YGridLinesCount = value;
            }
        }
        /// <summary>
        /// When false, Graph.DrawGrid returns before drawing any grid line, including the major
        /// lines.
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

        /// <summary>
        /// When on, a bar graph also uses MajorYlineValue as the base level for its bars.
        /// </summary>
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
