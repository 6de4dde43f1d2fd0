namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Contains information about the graph axes and labels
    /// </summary>
    public class AxisSettings
    {

        /// <summary>
        /// Defaults: range -1 to +1, Float labels with 6 decimals, and Autoscale on, so an added
        /// graph sets the range from its data.
        /// </summary>
        private double _MaxValue = +1.0;
        private double _MinValue = -1.0;
        private uint _Decimals = 6;
        private GraphLabelFormat _LabelFormat = GraphLabelFormat.Float;
        private bool _PrefixFormat;
        private bool _AutoScale = true;

        /// <summary>
        /// Maximum graph value
        /// </summary>
        public double MaxValue
        {
            get
            {
                return this._MaxValue;
            }
            set
            {
                // A MaxValue below MinValue is not rejected here.
                this._MaxValue = value;
            }
        }

        /// <summary>
        /// Minimum graph value
        /// </summary>
        public double MinValue
        {
            get
            {
                return this._MinValue;
            }
            set
            {
                this._MinValue = value;
            }
        }
        /// <summary>
        /// Number of decimals shown on the axes
        /// </summary>
        public uint Decimals
        {
            get
            {
                return this._Decimals;
            }
            // Digits after the decimal point, used for Float labels only.
            set
            {
                this._Decimals = value;
            }
        }
        /// <summary>
        /// Determines the labeling for the graph (see <see cref="AppGraph.GraphLabelFormat"/>)
        /// </summary>
        public GraphLabelFormat LabelFormat
        {
            get
            {
                return this._LabelFormat;
            }
            set
            {
                this._LabelFormat = value;
            }
        }
        /// <summary>
        /// Determines whether the axis limits are set to the data range when a graph is added
        /// </summary>
        public bool Autoscale
        {
            get
            {
                return this._AutoScale;
            }
            // Read by SetAxesLimits when a graph is added; ZoomFull ignores it.
            set
            {
                this._AutoScale = value;
            }
        }
        /// <summary>
        /// Determines whether Prefix Notation is turned on or not.
        /// I.E. whether (e.g.) 1200 will be shown as '1,2k' (Prefix Notation ON) or '1200' (Prefix Notation OFF)
        /// </summary>
        public bool PrefixFormat
        {
            get
            {
                return this._PrefixFormat;
            }
            set
            {
                this._PrefixFormat = value;
            }
        }
    }
}
