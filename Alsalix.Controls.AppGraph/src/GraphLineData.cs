using System;
using System.Drawing;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Contains all data necessairy to graphically draw a dataset
    /// </summary>
    public class GraphLineData
    {
        /// <summary>
        /// The colour of the dataset
        /// </summary>
        public Color GraphColor = Color.Khaki;
        /// <summary>
        /// A series of colors to use if the index is used for the color
        /// </summary>
        public Color[] GraphColors = new Color[] { Color.Lime, Color.Red, Color.Aqua, Color.HotPink, Color.Blue, Color.DarkViolet, Color.Yellow, Color.Silver, Color.Orange, Color.Olive };
        public int GraphColorIndex
        {
            get
            {
                // Returns the first palette slot whose colour equals the current colour, or -1
                // when the colour was set directly and matches no entry.
                for (int a = 0; a < GraphColors.Length; a++)
                {
                    if (GraphColor == GraphColors[a])
                    {
                        return a;
                    }
                }
                return -1;
            }
            set
            {
                int remainder;
                // The remainder picks the palette slot, so with 10 colours an index of 13 gives
                // slot 3. A negative index gives a negative remainder, for example -3 gives -3,
                // which is outside the array.
                Math.DivRem(value, GraphColors.Length, out remainder);
                GraphColor = GraphColors[remainder];
            }
        }
        /// <summary>
        /// The X-values of the dataset
        /// </summary>
        public double[] Xdata = null;
        /// <summary>
        /// The Y-values of the dataset
        /// </summary>
        public double[] Ydata = null;
        /// <summary>
        /// Name (title) of the dataset
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Determines whether a the dataset will be visible or not.
        /// </summary>
        public bool Visible = true;
        /// <summary>
        /// Determines whether the points of the dataset will be drawn or not
        /// </summary>
        public bool ShowPoints = false;
        /// <summary>
        /// Gets the maximum X value of the dataset.
        /// </summary>
        public double XdataMax
        {
            // Scans the whole array on every get. Returns double.MinValue when Xdata is null or
            // empty.
            get
            {
                double maxX = double.MinValue;
                if (Xdata != null && Xdata.Length > 0)
                {
                    foreach (double x in Xdata)
                    {
                        if (x > maxX)
                        {
                            maxX = x;
                        }
                    }
                }
                return maxX;
            }
        }
        /// <summary>
        /// Gets the minimum X value of the dataset.
        /// </summary>
        public double XdataMin
        {
            get
            {
                // Returns double.MaxValue when Xdata is null or empty, so GraphLineDataList's
                // minimum search passes over such a graph.
                double minX = double.MaxValue;
                if (Xdata != null)
                {
                    foreach (double x in Xdata)
                    {
                        if (x < minX)
                        {
                            minX = x;
                        }
                    }
                }
                return minX;
            }
        }
        /// <summary>
        /// Gets the maximum Y value of the dataset.
        /// </summary>
        public double YdataMax
        {
            get
            {
                double maxY = double.MinValue;
                if (Ydata != null)
                {
                    foreach (double y in Ydata)
                    {
                        if (y > maxY)
                        {
                            maxY = y;
                        }
                    }
                }
                return maxY;
            }
        }
        /// <summary>
        /// Gets the minimum Y value of the dataset.
        /// </summary>
        public double YdataMin
        {
            get
            {
                double minY = double.MaxValue;
                if (Ydata != null)
                {
                    foreach (double y in Ydata)
                    {
                        if (y < minY)
                        {
                            minY = y;
                        }
                    }
                }
                return minY;
            }
        }

        /// <summary>Simple constructor of GraphLineData</summary>
        public GraphLineData() : base() { }
        /// <summary>Construct a GraphLineData sturcture with the given X, Y vectors.</summary>
        public GraphLineData(double[] Xdata, double[] Ydata)
        {
            // The arrays are stored by reference, so later changes made by the caller show on the
            // next paint.
            this.Xdata = Xdata;
            this.Ydata = Ydata;
        }
        /// <summary>Construct a GraphLineData structure with the given Y vector. The X-vector will be set from 0 to Ydata.Length.</summary>
        public GraphLineData(double[] Ydata)
        {
            this.Ydata = Ydata;
            // X becomes 0, 1, ..., Length - 1. Example: 3 values give X 0, 1, 2. Ydata must not be
            // null.
            this.Xdata = new double[Ydata.Length];
            for (int i = 0; i < this.Xdata.Length; i++)
            {
                this.Xdata[i] = i;
            }
        }
    }
}
