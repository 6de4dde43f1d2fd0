using System;
using System.Collections.Generic;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Maintains a list of GrpahLineData structures
    /// </summary>
    public class GraphLineDataList : List<GraphLineData>
    {
        /// <summary>
        /// Creates a new instance of the GraphLineDataList class
        /// </summary>
        public GraphLineDataList()
            : base()
        {
        }

        /// <summary>
        /// A single drawing style for every graph in the list.
        /// </summary>
        private GraphControlType _GraphType;
        /// <summary>
        /// determines how the graph in the listbox is drawn (Line, Points, Bar, Step, invStep)
        /// </summary>
        public GraphControlType GraphType
        {
            get { return this._GraphType; }
            set { this._GraphType = value; }
        }
        private int _CurGraph = -1;
        /// <summary>
        /// Handles the input of new currentgraph values
        /// </summary>
        public int CurrentGraph
        {
            get { return this._CurGraph; }
            // Accepts -1 to Count - 1 and ignores other values. CurrentGraphChanging is raised
            // only when the value changes, and before it is stored, so handlers still read the old
            // index.
            set
            {
                if (value >= -1 && value < this.Count)
                {
                    if (value != this._CurGraph)
                    {
                        this.CurrentGraphChanging(this, new ActiveGraphChangingEventArgs(value));
                    }
                    this._CurGraph = value;
                }
            }
        }
        public double GraphXmin
        {
            get
            {
                // Null entries and graphs without data are skipped. The 0 fallback applies only to
                // a non-empty list; an empty list returns double.MaxValue.
                double Xmin = double.MaxValue;
                if (this.Count > 0)
                {
                    foreach (GraphLineData g in this)
                    {
                        if (g != null)
                        {
                            if (g.XdataMin < Xmin)
                            {
                                Xmin = g.XdataMin;
                            }
                        }
                    }
                    if (Xmin == double.MaxValue) { Xmin = 0; }
                }
                return Xmin;
            }
        }
        public double GraphXmax
        {
            get
            {
                // An empty list returns double.MinValue.
                double Xmax = double.MinValue;
                if (this.Count > 0)
                {
                    foreach (GraphLineData g in this)
                    {
                        if (g != null)
                        {
                            if (g.XdataMax > Xmax)
                            {
                                Xmax = g.XdataMax;
                            }
                        }
                    }
                    if (Xmax == double.MinValue) { Xmax = 0; }
                }
                return Xmax;
            }
        }
        public double GraphYmin
        {
            get
            {
                double Ymin = double.MaxValue;
                if (this.Count > 0)
                {
                    foreach (GraphLineData g in this)
                    {
                        if (g != null)
                        {
                            if (g.YdataMin < Ymin)
                            {
                                Ymin = g.YdataMin;
                            }
                        }
                    }
                    if (Ymin == double.MaxValue) { Ymin = 0; }
                }
                return Ymin;
            }
        }
        public double GraphYmax
        {
            get
            {
                double Ymax = double.MinValue;
                if (this.Count > 0)
                {
                    foreach (GraphLineData g in this)
                    {
                        if (g != null)
                        {
                            if (g.YdataMax > Ymax)
                            {
                                Ymax = g.YdataMax;
                            }
                        }
                    }
                    if (Ymax == double.MinValue) { Ymax = 0; }
                }
                return Ymax;
            }
        }
        public double GraphXRange
        {
            get
            {
                // Zoom compares a zoom window against these ranges to decide whether the window
                // fits inside the data.
                return (this.GraphXmax - this.GraphXmin);
            }
        }
        public double GraphYRange
        {
            get
            {
                return (this.GraphYmax - this.GraphYmin);
            }
        }
        private string _YaxisText;
        /// <summary>
        /// Axis titles shared by all graphs. DrawAxes shows them only while a graph is current.
        /// </summary>
        public string YaxisText
        {
            get { return this._YaxisText; }
            set { this._YaxisText = value; }
        }
        private string _XaxisText;
        public string XaxisText
        {
            get { return this._XaxisText; }
            set { this._XaxisText = value; }
        }

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<ActiveGraphChangingEventArgs> CurrentGraphChanging = delegate { };

    }
}
