using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using Alsalix.UtilLib;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// The types of Axes
    /// </summary>
    public enum Axes { x, y };

    /// <summary>
    /// The types of graphs supported
    /// </summary>
    public enum GraphControlType { Line, Step, invStep, Bar };

    /// <summary>
    /// How the labels will display the numbers
    /// </summary>
    public enum GraphLabelFormat { Int, Float, Hex };

    /// <summary>
    /// The modes that the mouse can be in AppGraph
    /// </summary>
    public enum MouseModes { Normal, Zoom, DragHorzntl, DragVertcl }

    /// <summary>
    /// holds the visual settigns for one axis of the graph
    /// </summary>
    public class AxisSettings : ICloneable
    {
        public object Clone()
        {
            // A shallow copy is enough, since every field is a value type or enum.
            return this.MemberwiseClone();
        }

        public GraphLabelFormat LabelFormat = GraphLabelFormat.Float;

        /// <summary>
        /// When true, the axis range comes from the data. MinValue and MaxValue give the range when
        /// autoscaling is off.
        /// </summary>
        public Boolean Autoscale = true;

        public Double MinValue = -1.0;

        public Double MaxValue = +1.0;

        public uint Decimals = 6;

        public Boolean PrefixFormat = false;
    }

    /// <summary>
    /// holds the visual settings for all of the grid in the graph
    /// </summary>
    public class GraphGridSettings
    {

        public GraphGridSettings()
        {
            LoadDefaultValues();
        }

        /// <summary>
        /// should grid be shown
        /// </summary>
        public Boolean ShowGrid;

        /// <summary>
        /// is there is major line in the X dimension at a specific value
        /// </summary>
        public Boolean MajorXline;

        /// <summary>
        /// the value for where the Xmajor axis will cross
        /// </summary>
        public Double MajorXlineValue;

        /// <summary>
        /// is there a Y axis lie at a specific value
        /// </summary>
        public Boolean MajorYline;

        /// <summary>
        /// value for where the Y axis will cross
        /// </summary>
        public Double MajorYlineValue;

        /// <summary>
        /// Color that the X and Y axis will be
        /// </summary>
        public Color MajorLineColor;

        /// <summary>
        /// How many vertical lines should there be to indicate minor division of X axis
        /// </summary>
        public int MinorXGridLinesCount;

        /// <summary>
        /// How many horizontal lines should be to indicate a minor division of the Y axis
        /// </summary>
        public int MinorYGridLinesCount;

        /// <summary>
        /// The Color that the minor lines will all be
        /// </summary>
        public Color MinorGridColor;

        /// <summary>
        /// Load the default values into the Grid Settings
        /// </summary>
        private void LoadDefaultValues()
        {
            ShowGrid = true;
            MinorGridColor = Color.DimGray;
            MajorLineColor = Color.GhostWhite;
            MajorXline = false;
            MajorXlineValue = 0;
            MajorYline = false;
            MajorYlineValue = 0;
            MinorXGridLinesCount = 4;
            MinorYGridLinesCount = 8;
        }

    }

    /// <summary>
    /// Holds the graphic information about the graphline, the name, description, and of course
    /// the X and Y data to be graph
    /// </summary>
    public class GraphLineData
    {

        public GraphLineData()
        {
            LoadDefaultValues();
        }

        /// <summary>
        /// The name of the graph line
        /// </summary>
        public String Name;

        /// <summary>
        /// The description of what the graph is
        /// </summary>
        public String Description;

        /// <summary>
        /// The collection of X values to be plotted
        /// </summary>
        public Double[] Xdata;

        /// <summary>
        /// The collection of Y values to be plotted
        /// </summary>
        public Double[] Ydata;

        /// <summary>
        /// is line visible
        /// </summary>
        public Boolean Visible;

        public Boolean ShowPoints;

        /// <summary>
        /// If not using colorindex then use a spefic color
        /// </summary>
        private Color _GraphColor;
        
        public int GraphColorIndex
        {
            get
            {
                // Returns the first palette slot whose colour equals the current colour, or -1
                // when the colour was set directly and matches no entry.
                for (int a = 0; a < GraphColors.Length; a++)
                {
                    if (_GraphColor == GraphColors[a])
                    {
                        return a;
                    }
                }
                return -1;
            }
            set
            {
                int dummy;
                // The remainder picks the palette slot, so with 10 colours an index of 13 gives
                // slot 3. A negative index gives a negative remainder, for example -3 gives -3,
                // which is outside the array.
                Math.DivRem(value, GraphColors.Length, out dummy);
                _GraphColor = GraphColors[dummy];
            }
        }

        public Color GraphColor
        {
            get { return _GraphColor; }
            set { _GraphColor = value; }
        }

        /// <summary>
        /// A series of colors to use if the index is used for the color
        /// </summary>
        public Color[] GraphColors = new Color[] { Color.Lime, Color.Red, Color.Aqua, Color.HotPink, Color.Blue, Color.DarkViolet, Color.Yellow, Color.Silver, Color.Orange, Color.Olive };

        /// <summary>
        /// holds the min of the X data
        /// </summary>
        private Double _XdataMin;

        public Double XdataMin
        {
            get { return _XdataMin; }
        }

        /// <summary>
        /// holds the max of the x data
        /// </summary>
        private Double _XdataMax;

        public Double XdataMax
        {
            get { return _XdataMax; }
        }

        /// <summary>
        /// holds the min of the y data
        /// </summary>
        private Double _YdataMin;

        public Double YdataMin
        {
            get { return _YdataMin; }
        }

        /// <summary>
        /// holds the max of the Y data
        /// </summary>
        private Double _YdataMax;

        public Double YdataMax
        {
            get { return _YdataMax; }
        }

        /// <summary>
        /// calukaltes the min and max of both X and Y axis data
        /// </summary>
        /// <returns>1 if X data set, 2 if Y data set, 3 if both, 0 if no data set</returns>
        public int SetArrayMinMaxes()
        {
            // The result adds 1 for X and 2 for Y, so 3 means both ranges were set. Empty or null
            // arrays add nothing and leave that axis unchanged.
            int rVal = 0 ;
            if (Xdata != null && Xdata.Length >= 1 && Ydata != null && Ydata.Length>=1 && Xdata.Length==Ydata.Length)
            {
                // The scan starts from the opposite extremes so the first element always replaces
                // them. For two values 4 and -2 the min becomes -2 and the max becomes 4.
                _XdataMin = Double.MaxValue;
                _XdataMax = Double.MinValue;
                _YdataMin = Double.MaxValue;
                _YdataMax = Double.MinValue;
                // Ydata is indexed by the same position as Xdata. The length check above ensures
                // both arrays can be read at every index.
                for (int index = 0; index < Xdata.Length; index++)
                {
                    if (Xdata[index] < _XdataMin)
                    {
                        _XdataMin = Xdata[index];
                    }

                    if (Xdata[index] > _XdataMax)
                    {
                        _XdataMax = Xdata[index];
                    }

                    if (Ydata[index] < _YdataMin)
                    {
                        _YdataMin = Ydata[index];
                    }

                    if (Ydata[index] > _YdataMax)
                    {
                        _YdataMax = Ydata[index];
                    }
                }
                rVal = 3;
            }
            else
            {
                if (Xdata != null && Xdata.Length >= 1)
                {
                    _XdataMin = Double.MaxValue;
                    _XdataMax = Double.MinValue;
                    for (int index = 0; index < Xdata.Length; index++)
                    {
                        if (Xdata[index] < _XdataMin)
                        {
                            _XdataMin = Xdata[index];
                        }

                        if (Xdata[index] > _XdataMax)
                        {
                            _XdataMax = Xdata[index];
                        }
                    }
                    rVal++;
                }
                if (Ydata != null && Ydata.Length >= 1)
                {
                    _YdataMin = Double.MaxValue;
                    _YdataMax = Double.MinValue;
                    for (int index = 0; index < Ydata.Length; index++)
                    {
                        if (Ydata[index] < _YdataMin)
                        {
                            _YdataMin = Ydata[index];
                        }

                        if (Ydata[index] > _YdataMax)
                        {
                            _YdataMax = Ydata[index];
                        }
                    }
                    rVal += 2;
                }
            }
            return rVal;
        }


        private void LoadDefaultValues()
        {

            // Selects the first palette colour, so GraphColorIndex reads 0 until the colour is
            // changed.
            this.GraphColor = GraphColors[0];
            this.Visible = true;
            this.Name = "NoName";
            this.Description = "NoDescription";
            this.ShowPoints = false;
        }

    }

    //delegates
    public delegate void OnGraphZoomedFit(Object sender);

    public delegate void onRemoveGraph(Object sender, int RemovedIndex);

    /// <summary>
    /// A collection of graphLineData objects that go to make up the entire list of graph lines to graph
    /// </summary>
    public class GraphLineDataList : List<GraphLineData>
    {
        /// <summary>
        /// holds the min X value of all the line to be graphed
        /// </summary>
        public Double GraphXmin;

        /// <summary>
        /// holds the max X value of all the lines to be graphed
        /// </summary>
        public Double GraphXmax;

        /// <summary>
        /// holds the min Y value of all the lines to be graphed
        /// </summary>
        public Double GraphYmin;

        /// <summary>
        /// holds the max Y value of all the lines to be graphed
        /// </summary>
        public Double GraphYmax;

        /// <summary>
        /// holds the X Range as a value
        /// </summary>
        public Double GraphXRange;

        /// <summary>
        /// holds the Y Range as a value
        /// </summary>
        public Double GraphYRange;

        /// <summary>
        /// The type of graph to display
        /// </summary>
        public GraphControlType GraphType;

        /// <summary>
        /// holds the X axis text it will hold what the information is about
        /// </summary>
        public string XaxisText;

        /// <summary>
        /// holds the Y axis text it will hold what the information is about
        /// </summary>
        public string YaxisText;
        
        /// <summary>
        /// holds the current GraphLine being edited of if viewed
        /// </summary>
        private int _currentGraph = -1;

        /// <summary>
        /// -1 means no line is selected.
        /// </summary>
        public int CurrentGraph
        {
            get { return _currentGraph; }
            set
            {
                // Setting the same index again raises no event.
                if (value != _currentGraph)
                {
                    // Handlers may veto the change. The index is only stored when no handler sets
                    // Cancel, so a cancelled change leaves the old selection in place.
                    ActiveGraphChangingEventArgs ChangingArgs = new ActiveGraphChangingEventArgs(_currentGraph, value);
                    if (CurrentGraphChanging != null)
                    {
                        CurrentGraphChanging(this, ChangingArgs);
                    }
                    if (!ChangingArgs.Cancel)
                    {
                        _currentGraph = value;
                    }
                }
            }
        }

        /// <summary>
        /// Only raised from CurrentGraph's setter. Handlers can cancel through ChangingArgs.
        /// </summary>
        internal event EventHandler<ActiveGraphChangingEventArgs> CurrentGraphChanging;

        /// <summary>
        /// Adds a new graphline to the list, then sets the new grpahline active
        /// </summary>
        public void Add(GraphLineData T)
        {
            // Ranges are worked out before the line is stored, so SetGraphMinMaxes below reads
            // current values. A null entry is still stored but is not selected and is not counted.
            if (T != null)
            {
                T.SetArrayMinMaxes();
            }
            base.Add(T);
            if (T != null)
            {
                // The newly added line becomes the selected one, subject to a veto from
                // CurrentGraphChanging.
                CurrentGraph = Count - 1;
                SetGraphMinMaxes();
            }
        }

        /// <summary>
        /// Removes all the graphLines from the collections and resets the active graphline
        /// </summary>
        public void Clear()
        {
            // The selection is reset before the list is emptied, so handlers still see the old
            // index while the lines are there. The combined X and Y ranges keep their last values.
            CurrentGraph = -1;
            base.Clear();
        }

        /// <summary>
        /// calls the base removeAt operation to get rid of the graph at that index. sets the current graph to the next available index
        /// </summary>
        /// <param name="index">Which graph to remove</param>
        public void RemoveAt(int index)
        {
            // The combined ranges are not recomputed here, so after a removal they still include
            // the removed line.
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
        /// Takes all the graph lines and finds the smallest and larges x and y value.  Then calculates the ranged of both x and y.
        /// </summary>
        private void SetGraphMinMaxes()
        {
            // With no lines the combined values are left unchanged rather than reset.
            if (Count > 0)
            {
                this.GraphXmin = Double.MaxValue;
                this.GraphXmax = Double.MinValue;
                this.GraphYmin = Double.MaxValue;
                this.GraphYmax = Double.MinValue;
                for (int dummy = 0; dummy < Count; dummy++)
                {
                    // Null entries are skipped, so they do not affect the combined range.
                    if (this[dummy] != null)
                    {
                        if (this[dummy].XdataMin < GraphXmin)
                        {
                            GraphXmin = this[dummy].XdataMin;
                        }

                        if (this[dummy].XdataMax > GraphXmax)
                        {
                            GraphXmax = this[dummy].XdataMax;
                        }

                        if (this[dummy].YdataMin < GraphYmin)
                        {
                            GraphYmin = this[dummy].YdataMin;
                        }

                        if (this[dummy].YdataMax > GraphYmax)
                        {
                            GraphYmax = this[dummy].YdataMax;
                        }
                    }
                }
                // The range is max minus min. For X from -2 to 8 the range is 10. If every entry
                // is null, max stays Double.MinValue and min stays Double.MaxValue, so the range
                // is a large negative number.
                this.GraphXRange = GraphXmax - GraphXmin;
                this.GraphYRange = GraphYmax - GraphYmin;
            }
        }

    }

    /// <summary>
    /// fires when a graph is removed from the list defining how much has been removed
    /// </summary>
    public class RemovingGraphEventArgs : EventArgs
    {
        /// <summary>
        /// holds the original index of the graphline being removed from the line
        /// </summary>
        public int removingIndex=-1;


        /// <summary>
        /// if set true, graphline will not be removed
        /// </summary>
        public Boolean Cancel = false;

        /// <summary>
        /// holds a copy of the graph line being removed
        /// </summary>
        public GraphLineData PreviewRemovingGraph;

        /// <summary>
        /// The Cancel flag lets a handler stop the removal.
        /// </summary>
        public RemovingGraphEventArgs(int RemovingIndex, GraphLineData PreviewGraph)
        {
            this.removingIndex = RemovingIndex;
            this.PreviewRemovingGraph = PreviewGraph;
        }
    }

    /// <summary>
    /// Event information on the activeGraphChanging event of the appGraph_OCX
    /// </summary>
    public class ActiveGraphChangingEventArgs : EventArgs
    {

        /// <summary>
        /// Holds the current Active Graph Line index
        /// </summary>
        public int OldIndex = -1;

        /// <summary>
        /// holds the new Active Graph Line index thats attempting to become active
        /// </summary>
        public int NewIndex = -1;

        /// <summary>
        /// If washed to cancel, then Set Cancel true.
        /// </summary>
        public Boolean Cancel = false;

        /// Needed to raise the ActiveGraphChanging event of the app_graph from the Graphs collection 
        public ActiveGraphChangingEventArgs(int OldActiveGraph, int NewActiveGraph)
        {
            this.OldIndex = OldActiveGraph;
            this.NewIndex = NewActiveGraph;
        }
    }

    /// <summary>
    /// Lets the runner know the state of the cursors has changed
    /// </summary>
    public class CursorStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// which cursor just changed
        /// </summary>
        public int CursorIndex { get { return index; } }

        private int index = -1;

        /// <summary>
        /// default construct
        /// </summary>
        public CursorStateChangedEventArgs(int CursorIndx)
        {
            index = CursorIndx;
        }
    }
}
