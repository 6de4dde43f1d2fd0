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
        /// Adds a new graphline to the list, then sets the new grpahline active
        /// </summary>
        public new void Add(GraphLineData item)
        {
            // A null entry is still stored but is not selected.
            base.Add(item);
            if (item != null)
            {
                // The newly added line becomes the selected one.
                CurrentGraph = Count - 1;
            }
        }

        /// <summary>
        /// Removes all the graphLines from the collections and resets the active graphline
        /// </summary>
        public new void Clear()
        {
            // The selection is reset before the list is emptied, so handlers still see the old
            // index while the lines are there.
            CurrentGraph = -1;
            base.Clear();
        }

        /// <summary>
        /// calls the base removeAt operation to get rid of the graph at that index. sets the current graph to the next available index
        /// </summary>
        /// <param name="index">Which graph to remove</param>
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            if (CurrentGraph >= 0)
            {
                // A new selection is only chosen when the old index falls past the end or now
                // points at a null entry. Otherwise the same number is kept, which may now refer
                // to a different line.
                if (CurrentGraph >= this.Count || this[this.CurrentGraph] == null)
                {
                    if (this.Count < 1)
                    {
                        this.CurrentGraph = -1;
                        return;
                    }

                    // First search forward for a non-null entry. If none is found, step back to
                    // the last index, then search backward from there.
                    int newindex = this.CurrentGraph;
                    while (newindex < this.Count)
                    {
                        if (this[newindex] != null)
                        {
                            break;
                        }
                        newindex++;
                    }
                    while( newindex >= this.Count)
                    {
                        newindex--;
                    }
                    if (this[newindex] == null)
                    {
                        for (; newindex >= 0; newindex--)
                        {
                            if (this[newindex] != null)
                            {
                                break;
                            }
                        }
                        // -1 means no non-null line remains.
                        if (newindex < 0 || this[newindex] == null)
                        {
                            newindex = -1;
                        }
                    }
                    this.CurrentGraph = newindex;

                }

            }



        }

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<ActiveGraphChangingEventArgs> CurrentGraphChanging = delegate { };

    }
}
