/*
 * A Windows Forms user control that plots the datasets in a GraphLineDataList, with two data
 * cursors, a clickable legend, zoom and printing. OnPaint calls Redraw to draw into an off-screen
 * bitmap, copies that bitmap to the screen, then draws the cursors on top. Redraw lays out the
 * legend, which sets the top margin, then sizes the drawing field, works out the pixels-per-unit
 * multipliers, and draws the grid, the axes and each dataset, the current one last. The line and
 * step styles pass their segments through AddLine, MoveTo and LineTo into LinePointsList, which
 * DrawLineSegments compacts and draws. The mouse and key handlers rely on the DrawingField,
 * multipliers and legend rectangles left by the last Redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using Alsalix;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Graph control
    /// </summary>
    public class Graph : UserControl
    {
        // For cursor display:
        private const int CursorBoxSize = 15;   //2 * CursorBoxSize is the width and height of the cursor box

        /// <summary>
        /// Public variable to set the zoom-factor (default = 1.5)
        /// </summary>
        public double ZoomFactor = 1.5;
        /// <summary>
        /// Public variable to set the graph grid settings
        /// </summary>
        public GraphGridSettings GridSettings = new GraphGridSettings();
        /// <summary>
        /// Public variable to set the horizontal axis
        /// </summary>
        public AxisSettings XAxisSettings = new AxisSettings();
        /// <summary>
        /// Public variable to get the vertical axis properties
        /// </summary>
        public AxisSettings YAxisSettings = new AxisSettings();
        /// <summary>
        /// Maximum integer value
        /// </summary>
        private const int MAXINT = 2147482647;
        /// <summary>
        /// Minimum integer value
        /// </summary>
        private const int MININT = -MAXINT-1;
        /// <summary>
        /// Minimum top margin
        /// </summary>
        private const int MINTOPMARGIN = 10;
        /// <summary>
        /// Minimum bottom margin
        /// </summary>
        private const int MINBOTMARGIN = 40;
        /// <summary>
        /// Minimum left margin
        /// </summary>
        private const int MINLFTMARGIN = 70;
        /// <summary>
        /// Minimum right margin
        /// </summary>
        private const int MINRGTMARGIN = 10;
        /// <summary>
        /// Maximum number of allowed cursors
        /// </summary>
        public const int MaxCursors = 2;
        /// <summary>
        /// When this is neither null nor empty, Redraw draws it in white just inside the top-left
        /// corner of the drawing field.
        /// </summary>
        public string GraphTitle;
        /// <summary>
        /// Holds every dataset. The constructor subscribes to its CurrentGraphChanging event, and
        /// that list's Add makes each newly added dataset the current one.
        /// </summary>
        private GraphLineDataList _Graphs = new GraphLineDataList();
        public GraphLineDataList Graphs
        {
            get { return _Graphs; }
        }
        /// <summary>
        /// The plotting rectangle in control coordinates. Redraw rebuilds it from the drawing size
        /// and the four margins. Rectangle.Contains excludes the right and bottom edges, so
        /// ExtendedDrawingField is one pixel wider and taller, and a point lying exactly on those
        /// edges still counts as inside.
        /// </summary>
        private Rectangle DrawingField = new Rectangle();
        private Rectangle ExtendedDrawingField = new Rectangle();
        /// <summary>
        /// The pixel of the data point (XAxisSettings.MinValue, YAxisSettings.MinValue), which is
        /// the bottom-left corner of DrawingField. CalculateXYpoint measures from this point.
        /// </summary>
        private System.Drawing.Point Origin = new System.Drawing.Point(0,0);
        /// <summary>
        /// Pixels per data unit on each axis. RecalculateXMultiplier and RecalculateYMultiplier set
        /// them, and each is 0 when that axis has a zero range, so every value then maps onto the
        /// Origin line.
        /// </summary>
        private double YMultiplier = 1;
        private double XMultiplier = 1;

        // For line tracing:
        private List<List<System.Drawing.Point>> LinePointsList = new List<List<System.Drawing.Point>>();
        /// <summary>
        /// Holds the image produced by the last Redraw, at the control's size. Cursors are drawn
        /// over a copy of this image, so moving a cursor repaints only the bitmap and the cursors.
        /// SaveToPNG and SaveToBMP write this image, so saved files contain no cursors.
        /// </summary>
        private System.Drawing.Bitmap bitmap;
        /// <summary>
        /// Created on the first switch into zoom mode, then reused.
        /// </summary>
        private System.Windows.Forms.Cursor zoomCursor;

        // For cursors
        private GraphCursorDataList grCursors = new GraphCursorDataList();

        // For zooming:
        private Rectangle ZoomRect = new Rectangle();
        /// <summary>
        /// In zoom mode, the position where the button was pressed, clamped into DrawingField.
        /// OnMouseUp compares against it to tell a click from a drag, and OnMouseMove builds the
        /// zoom rectangle from it.
        /// </summary>
        private System.Drawing.Point MouseDownPos = new System.Drawing.Point();

        // Misc:
        private int Margin_Top = MINTOPMARGIN;
        /// <summary>
        /// DrawLegenda recalculates Margin_Top on every Redraw to make room for the legend rows.
        /// LoadDefaultValues resets all four margins.
        /// </summary>
        private int Margin_Bottom = MINBOTMARGIN;
        private int Margin_Left = MINLFTMARGIN;
        private int Margin_Right = MINRGTMARGIN;
        // Cursor/graph display settings:
        private MouseModes CursorDisplMode_Now;

        //Mouse action detection
        private bool MouseIsDown;        
        /// <summary>
        /// Hit-test rectangles that DrawLegenda rebuilds, one entry per graph index. Null datasets
        /// get Rectangle.Empty, so OnMouseDown can index both lists with a graph index.
        /// </summary>
        private List<Rectangle> LegendaLabels = new List<Rectangle>();
        private List<Rectangle> LegendaColorBoxes = new List<Rectangle>();

        /// <summary>
        /// Returns the number of (minor) vertical gridLines
        /// </summary>
        [System.ComponentModel.Description("Number of (minor) vertical GridLines that will be placed on the X-axis")]
        [System.ComponentModel.Category("Graph Properties")]
        public int XGridLines
        {
            // Forwards to GridSettings. CalculateGridLineSpacing divides the axis range by this
            // count, and DrawGrid draws no minor vertical lines when it is 0 or less.
            get { return this.GridSettings.MinorXGridLinesCount; }
            set { this.GridSettings.MinorXGridLinesCount = value; }
        }
        /// <summary>
        /// Returns the number of (minor) horizontal gridLines
        /// </summary>
        [System.ComponentModel.Description("Number of (minor) horizontal GridLines that will be placed on the Y-axis")]
        [System.ComponentModel.Category("Graph Properties")]
        public int YGridLines
        {
            get { return this.GridSettings.MinorYGridLinesCount; }
            set { this.GridSettings.MinorYGridLinesCount = value; }
        }
        /// <summary>
        /// Returns the cursor-display mode
        /// </summary>
        [System.ComponentModel.Description("The cursor display-mode the graph is in")]
        [System.ComponentModel.Category("Graph Properties")]
        public MouseModes MouseMode
        {
            // Read only. Only SetMousePointer and LoadDefaultValues change the underlying field.
            get { return this.CursorDisplMode_Now; }
        }
        #region cursor control
        /// <summary>
        /// These three events start with an empty handler, so they can be raised without a null
        /// check. GraphZoomedToFit and ActiveGraphChanging do not, which is why ZoomFull and
        /// _Graphs_CurrentGraphChanging test for null first.
        /// </summary>
        public event onRemoveGraph GraphRemoved = delegate { };

        public event EventHandler<RemovingGraphEventArgs> GraphRemoving = delegate { };

        public event OnGraphZoomedFit GraphZoomedToFit;

        public event EventHandler<ActiveGraphChangingEventArgs> ActiveGraphChanging;

        public event EventHandler<CursorStateChangedEventArgs> CursorStateChanged = delegate { };

        /// <summary>
        /// Gets the cursor - graph association status
        /// True: active
        /// False: inactive
        /// </summary>
        [System.ComponentModel.Description("Gets the status of the graph's cursors.")]
        [System.ComponentModel.Category("Graph Properties")]
        public bool[] CursorStatus
        {
            get
            {
                // Every read builds a new array of MaxCursors entries. An entry is true only when
                // that cursor exists and is attached to a graph index of 0 or more.
                bool[] tempCursorStatus = new bool[MaxCursors];
                for (int c = 0; c < tempCursorStatus.Length; c++)
                {
                    if (grCursors != null && c < grCursors.Count && grCursors[c].Graph >= 0)
                        {
                            tempCursorStatus[c] = true;
                        }
                        else
                        {
                            tempCursorStatus[c] = false;
                        }
                }
                return tempCursorStatus;
                
            }
        }
        /// <summary>
        /// Gets the cursor - graph association status
        /// -1: Cursor off
        /// >= 0: Cursor attached to graph
        /// </summary>
        [System.ComponentModel.Description("Gets the indexes of the graphs the cursors are attached to. -1 if not active")]
        [System.ComponentModel.Category("Graph Properties")]
        public int[] CursorGraphIndex
        {
            get
            {
                // Each read returns a new array. A cursor that does not exist reads as -1, and so
                // does a detached cursor, because detached cursors store -1.
                int[] tempCursorGraph = new int[MaxCursors];
                for (int c = 0; c < tempCursorGraph.Length; c++)
                {
                    if (grCursors != null && c < grCursors.Count)
                    {
                        tempCursorGraph[c] = grCursors[c].Graph;
                    }
                    else
                    {
                        tempCursorGraph[c] = -1;
                    }
                }
                return tempCursorGraph;
            }
        }
        /// <summary>
        /// Gets the cursor-value association status
        /// </summary>
        [System.ComponentModel.Description("Gets the graph element the cursors are positioned at. -1 if not active")]
        [System.ComponentModel.Category("Graph Properties")]
        public int[] CursorGraphElement
        {
            get
            {

                // Each read returns a new array of the element each cursor points at. A missing
                // cursor reads as -1, and a cursor detached through SetCursor or LoadDefaultValues
                // also holds -1.
                int[] tempCursorValue = new int[MaxCursors];
                for (int c = 0; c < tempCursorValue.Length; c++)
                {
                    if (grCursors != null && c < grCursors.Count)
                    {
                        tempCursorValue[c] = grCursors[c].Element;
                    }
                    else
                    {
                        tempCursorValue[c] = -1;
                    }
                }
                return tempCursorValue;
            }
        }

        #endregion cursor control
        /// <summary>
        /// Constructor
        /// </summary>
        public Graph()
            : base()
        {
            // InitializeComponent runs first so the designer's colours, size and child controls
            // exist. The style flags give user-painted, double-buffered drawing, so OnPaint draws
            // everything and the screen does not flicker between the bitmap copy and the cursor
            // drawing.
            this.InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            _Graphs.CurrentGraphChanging += new EventHandler<ActiveGraphChangingEventArgs>(_Graphs_CurrentGraphChanging);
            // The first off-screen bitmap, sized to the designer size. OnResize replaces it
            // whenever the control gets a positive width and height.
            bitmap = new Bitmap(this.Size.Width, this.Size.Height);
            // Exactly MaxCursors entries must exist, because CursorValToString and PaintCursorText
            // index cursors 0 and 1 directly.
            this.grCursors.Clear();
            for (int c = 0; c < AppGraph.Graph.MaxCursors; c++)
            {
                this.grCursors.Add(new GraphCursorData());
            }
        }
        /// <summary>
        /// Redraws (visualises) the created graph
        /// </summary>
        public void Redraw(Graphics g)
        {
            // Draws at the top-left corner using the control's full size. OnPaint uses this
            // overload to draw into the bitmap.
            this.Redraw(g, new Point(0, 0), this.Size);
        }
        public void Redraw(Graphics g, Point Location, Size DrawingSize)
        {
            // The wait cursor stays up while drawing. The last lines of this method put the
            // previous cursor back and then apply the cursor for the current mouse mode.
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            // Translating after the clear shifts everything drawn afterwards by Location. Printing
            // relies on this to place the graph inside the page margins.
            g.Clear(this.BackColor);
            g.TranslateTransform(Location.X, Location.Y);
            // The legend has to be drawn before the field is sized, because DrawLegenda sets
            // Margin_Top from the number of legend rows. A background brighter than 0.5 gets dark
            // legend text.
            if (this.BackColor.GetBrightness() > 0.5) //backcolor is bright
            {
                DrawLegenda(g, DrawingSize, true);
            }
            else
            {
                DrawLegenda(g, DrawingSize, false);
            }
            // Worked example with no datasets: a 439 x 234 control and margins of 70, 10, 10 and
            // 40 give a 359 x 184 field at (70, 10), with Origin at (70, 194).
            this.DrawingField.Width = DrawingSize.Width - (Margin_Left + Margin_Right);
            this.DrawingField.Height = DrawingSize.Height - (Margin_Top + Margin_Bottom);
            this.DrawingField.X = Margin_Left;
            this.DrawingField.Y = Margin_Top;
            this.ExtendedDrawingField = DrawingField;
            this.ExtendedDrawingField.Width += 1;
            this.ExtendedDrawingField.Height += 1;
            Origin.X = Margin_Left;
            Origin.Y = Margin_Top + this.DrawingField.Height;
            // The multipliers depend on the field size just computed, so they are recalculated
            // here, before any point is converted.
            RecalculateXMultiplier();
            RecalculateYMultiplier();
            // The gradient angle is atan(height / width) in degrees, so the shading runs along the
            // field's diagonal. Example: 359 x 184 gives about 27 degrees. A field of zero size is
            // not filled.
            if (this.DrawingField.Width > 0 && this.DrawingField.Height > 0) //There is a graph field to draw
            {
                LinearGradientBrush brush = new LinearGradientBrush(this.DrawingField, BackColor, ControlPaint.Light(BackColor, 0.6F), (int)(Math.Atan((double)DrawingField.Height/ (double)DrawingField.Width) * 180/ Math.PI));
                g.FillRectangle(brush, DrawingField);
            }
            // The drawing order sets the layering: grid, then the frame and axis labels, then the
            // datasets on top.
            DrawGrid(g, DrawingSize);
            DrawAxes(g);
            // All non-current datasets are drawn first and the current one last, so the selected
            // dataset lies on top of the others.
            for (int c = 0; c < this._Graphs.Count; c++)
            {
                if (c != this._Graphs.CurrentGraph)
                {
                    DrawGraph(c, g);
                }
            }
            if (this._Graphs.CurrentGraph >= 0)
            {
                DrawGraph(_Graphs.CurrentGraph, g);
            }

            if (this.GraphTitle != null && this.GraphTitle != "")
            {
                Font drawFont = this.Font;
                g.DrawString(this.GraphTitle, drawFont, Brushes.White, this.DrawingField.Left + 2, this.DrawingField.Top + 2);
            }

            // SetMousePointer replaces the cursor just restored with the one for the active mouse
            // mode, for example the zoom cursor in zoom mode.
            this.Cursor = oldCursor;
            SetMousePointer(this.MouseMode);
        }
        /// <summary>
        /// Adds the specified graph to the graph (but doesn't yet draw it)
        /// </summary>
        /// <param name="graph"></param>
        public void AddGraph(GraphLineData graph)
        {
            // The list's Add also makes this dataset current. SetAxesLimits rescales only the axes
            // that have Autoscale on, and Invalidate schedules the repaint.
            this._Graphs.Add(graph);
            this.SetAxesLimits();
            this.Invalidate();
        }
        /// <summary>
        /// Clears the graph control: 
        /// Removes all graphs
        /// Restores default axes and cursor values
        /// </summary>
        public void Clear()
        {
            // LoadDefaultValues assigns new AxisSettings objects. A reference to XAxisSettings or
            // YAxisSettings that a caller kept from before this call no longer affects the
            // control.
            this._Graphs.Clear();
            this.LoadDefaultValues();
            this.Invalidate();
        }
        /// <summary>
        /// Sets the specified cursor to the coordinates of the specified dataElement in the specified dataset.
        /// </summary>
        /// <param name="Cursor">The cursor to set (ranges from 0 to 1)</param>
        /// <param name="Graph">Sets the cursor to the graph specified</param>
        /// <param name="Element">Sets the cursor to point to the element specified.<br />
        /// Element should lay between '0' and 'maximum graph length', <br />
        /// otherwise the element containing the horizontal midpoint of the graph will be highlighted.
        /// </param>
        /// <returns>'false' if the cursor or the graph is not valid, 'true' otherwise</returns>
        public bool CursorSet(int Cursor, int Graph, int Element)
        {
            // A negative Graph is allowed and means detach. A Graph at or beyond the dataset
            // count, or a cursor index outside the list, returns false and changes nothing.
            if (this.grCursors == null || Cursor >= this.grCursors.Count || Cursor < 0 || Graph >= Graphs.Count)
            {
                return false;
            }
            // The change check must run before the assignment below, because only a change of
            // graph, not of element, raises CursorStateChanged.
            bool changed = (this.grCursors[Cursor].Graph != Graph);
            this.grCursors[Cursor].Graph = Graph;
            // Element becomes -1 when detaching or when the dataset has no X data. An Element at
            // or past the end becomes the middle index; for example, Element 250 on 100 points
            // gives 50. A negative Element is stored as given, and PaintCursor clamps it to 0 when
            // drawing.
            this.grCursors[Cursor].Element = (Graph < 0 || Graphs[Graph].Xdata == null) ? -1 :
                            ((Element < Graphs[Graph].Xdata.Length) ? Element : Graphs[Graph].Xdata.Length / 2);
            // When the cursor being detached is the current cursor, the other cursor becomes
            // current. For example, detaching cursor 0 while it is current makes cursor 1 current.
            if (Graph < 0)
            {
                this.grCursors.CurrentCursor = (grCursors.CurrentCursor != Cursor) ? this.grCursors.CurrentCursor :
                                                    ((Cursor != 0) ? 0 : 1);
            }
            else
            {
                grCursors.CurrentCursor = Cursor;
            }
            if (changed) //only cause event if the cursor has been changed
            {
                this.CursorStateChanged(this, new CursorStateChangedEventArgs(Cursor));
            }
            return true;
        }
        /// <summary>
        /// Toggles the specified cursor
        /// </summary>
        /// <param name="CursorNr">The cursor to toggle (must be between 0 and <see cref="MaxCursors"/>)</param>
        public void CursorToggle(int CursorNr)
        {
            // Validation happens in three steps: a cursor number outside 0 to MaxCursors - 1
            // throws ArgumentOutOfRangeException, and a cursor list that is too short or an empty
            // dataset list throws a plain Exception.
            if (CursorNr < 0 || CursorNr >= Graph.MaxCursors)
            {
                throw new System.ArgumentOutOfRangeException("CursorNr", (object)CursorNr, "Parameter CursorNr does not have a valid value");
            }
            else
            {
                if (grCursors == null || CursorNr >= grCursors.Count)
                {
                    throw new Exception(string.Format("Cursor {0} is not initialized.", CursorNr));
                }
                else
                {
                    if (Graphs == null || Graphs.Count <= 0)
                    {
                        throw new Exception("No graph available to set the cursor on.");
                    }
                    else
                    {
                        // A detached cursor goes onto the current dataset when that index is valid
                        // and not null, and otherwise onto the first non-null dataset. An attached
                        // cursor is passed to SetCursor with its own graph, which turns it off.
                        if (grCursors[CursorNr].Graph < 0)
                        {
                            if (Graphs.CurrentGraph >= 0 && Graphs.CurrentGraph < Graphs.Count && Graphs[Graphs.CurrentGraph] != null)
                            {
                                this.SetCursor(CursorNr, Graphs.CurrentGraph);
                            }
                            else
                            {
                                for (int g = 0; g < Graphs.Count; g++)
                                {
                                    if (Graphs[g] != null)
                                    {
                                        this.SetCursor(CursorNr, g);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.SetCursor(CursorNr, grCursors[CursorNr].Graph);
                        }
                        // CursorToggle repaints even when SetCursor found no usable data and left
                        // the cursor detached.
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Removes all graphs except the last one.
        /// </summary>
        public void KeepOnlyCurrentGraph()
        {
            // j is fixed at Count - 1, so the loop removes index 0 exactly that many times and
            // keeps the last entry, whichever dataset is current. Example: 3 datasets, two
            // removals. Each RemoveAt runs GraphLineDataList.RemoveAt, which picks a valid current
            // dataset again.
            for (int i = 0, j = Graphs.Count - 1; i < j; i++) //removes all graphs except the last one
            {
                Graphs.RemoveAt(0);
            }
        }
        /// <summary>
        /// Opens a Print-Preview which allows the user to print the graph control.
        /// </summary>
        public void Print()
        {
            // The preview renders pages through printDocument1's PrintPage handler
            // (printDocument1_PrintPage). The page defaults to landscape, and the dialog is
            // disposed as soon as the user closes it.
            VR.PrintPreview.EnhancedPrintPreviewDialog dialog = new VR.PrintPreview.EnhancedPrintPreviewDialog();

            this.printDocument1.DocumentName = "Alsalix graph document";
            this.printDocument1.DefaultPageSettings.Landscape = true;
            dialog.UseAntiAlias = true;
            dialog.Document = this.printDocument1;
            dialog.ShowDialog();
            dialog.Dispose();
        }
        /// <summary>
        /// Stores an image of the AppGraph control in PNG format in the specified file
        /// </summary>
        /// <param name="file"></param>
        public void SaveToPNG(string file)
        {
            // Writes the bitmap from the last Redraw, so the file holds the graph without cursors,
            // at the control's size.
            this.bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }
        /// <summary>
        /// Stores an image of the AppGraph control in BITMAP format in the specified file
        /// </summary>
        /// <param name="file"></param>
        public void SaveToBMP(string file)
        {
            this.bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
        }

        /// <summary>
        /// Mehtod to set the graph mouse cursor and the mouse mode.
        /// </summary>
        /// <param name="Mode">The cursormode to set.</param>
        public void SetMousePointer(MouseModes Mode)
        {
            // The mode is stored before the cursor shape changes. OnMouseDown, OnMouseMove,
            // OnMouseUp and OnPreviewKeyDown all branch on it.
            this.CursorDisplMode_Now = Mode;
            switch (Mode)
            {
                case MouseModes.Normal:
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
                case MouseModes.Zoom:
                    // Loads the embedded resource zoom.png from the namespace of Graph once; later
                    // switches to zoom mode reuse that cursor and its icon handle.
                    if (zoomCursor == null)
                        using (Bitmap tempZoom = new Bitmap(typeof(AppGraph.Graph), "zoom.png"))
                            zoomCursor = new System.Windows.Forms.Cursor(tempZoom.GetHicon());
                    this.Cursor = zoomCursor;
                    break;
                case MouseModes.DragHorzntl:
                    this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    break;
                case MouseModes.DragVertcl:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                    break;
            }
        }
        /// <summary>
        /// Zooms to the maximum range of the graph(s).
        /// </summary>
        public void ZoomFull()
        {
            // Sets both axes to the combined data range of every non-null dataset, ignoring the
            // Autoscale flags. GraphZoomedToFit fires only when it has a subscriber.
            this.XAxisSettings.MinValue = _Graphs.GraphXmin;
            this.XAxisSettings.MaxValue = _Graphs.GraphXmax;
            this.YAxisSettings.MinValue = _Graphs.GraphYmin;
            this.YAxisSettings.MaxValue = _Graphs.GraphYmax;
            this.Invalidate();
            if (this.GraphZoomedToFit != null)
            {
                this.GraphZoomedToFit(this);
            }
        }
        /// <summary>
        /// Adds a line from the old origin to the new point and connects
        /// the two point in a way that no (unnecessary) extra forms will occur
        /// </summary>
        /// <param name="OldPoint"></param>
        /// <param name="CurrentPoint"></param>
        private void AddLine(System.Drawing.Point OldPoint, System.Drawing.Point CurrentPoint)
        {
            // Clips the segment from OldPoint to CurrentPoint to DrawingField and stores the
            // visible part through MoveTo and LineTo, which join consecutive segments into traces
            // in LinePointsList. The coordinates are integers, so the test below is false only
            // when both points are the same pixel, and nothing is added.
            double InclinationAngle = 0;
            double Intercept = 0;
            double dX;
            double dY;
            dX = CurrentPoint.X - OldPoint.X;
            dY = CurrentPoint.Y - OldPoint.Y;
            if (Math.Abs(dX) >= 1 || Math.Abs(dY) >= 1)
            {
                //1st circumstance: Different points
                if (dX == 0)  //Vertical line
                {
                    // A vertical segment is kept only when its X lies inside the field and its Y
                    // span touches or crosses the field. Both ends are then clamped to Top and
                    // Bottom.
                    if (CurrentPoint.X >= DrawingField.Left && CurrentPoint.X <= DrawingField.Right)
                    {
                        // A piece of the line will be drawn
                        if (
                            (CurrentPoint.Y >= DrawingField.Top && CurrentPoint.Y <= DrawingField.Bottom)
                            || (OldPoint.Y >= DrawingField.Top && OldPoint.Y <= DrawingField.Bottom)
                            || ((CurrentPoint.Y < DrawingField.Top && OldPoint.Y > DrawingField.Bottom)
                            || (CurrentPoint.Y > DrawingField.Bottom && OldPoint.Y < DrawingField.Top)))
                        {
                            if (OldPoint.Y < DrawingField.Top)
                            {
                                OldPoint.Y = DrawingField.Top;
                            }
                            else
                            {
                                if (OldPoint.Y > DrawingField.Bottom)
                                {
                                    OldPoint.Y = DrawingField.Bottom;
                                }
                            }
                            if (CurrentPoint.Y > DrawingField.Bottom)
                            {
                                CurrentPoint.Y = DrawingField.Bottom;
                            }
                            else
                            {
                                if (CurrentPoint.Y < DrawingField.Top)
                                {
                                    CurrentPoint.Y = DrawingField.Top;
                                }
                            }
                            // MoveTo opens a new trace only when OldPoint differs from the last
                            // stored point, so a segment that continues the previous one extends
                            // the same polyline.
                            MoveTo(OldPoint);
                            LineTo(CurrentPoint);
                        }
                    }
                }
                else if (dY == 0) //horizontal line
                {
                    // A horizontal segment is kept when its Y lies inside the field and the
                    // X-range test passes. Both ends are then clamped to Left and Right.
                    if (CurrentPoint.Y >= DrawingField.Top && CurrentPoint.Y <= DrawingField.Bottom)
                    {
                        // A piece of the line will be drawn
                        if (
                            (CurrentPoint.X >= DrawingField.Left && CurrentPoint.X <= DrawingField.Right)
                            || (OldPoint.X >= DrawingField.Left && OldPoint.X <= DrawingField.Right)
                            || ((CurrentPoint.X < DrawingField.Left && OldPoint.X > DrawingField.Right)
                            || (CurrentPoint.X > DrawingField.Left && OldPoint.X < DrawingField.Right)))
                        {
                            if (OldPoint.X < DrawingField.Left)
                            {
                                OldPoint.X = DrawingField.Left;
                            }
                            else
                            {
                                if (OldPoint.X > DrawingField.Right)
                                {
                                    OldPoint.X = DrawingField.Right;
                                }
                            }
                            if (CurrentPoint.X < DrawingField.Left)
                            {
                                CurrentPoint.X = DrawingField.Left;
                            }
                            else
                            {
                                if (CurrentPoint.X > DrawingField.Right)
                                {
                                    CurrentPoint.X = DrawingField.Right;
                                }
                            }
                            MoveTo(OldPoint);
                            LineTo(CurrentPoint);

                        }
                    }
                }
                else // Diagonal line
                {
                    // A diagonal segment is processed when either end lies inside the extended
                    // field, or when it crosses a vertical border while its Y span reaches the
                    // field, or crosses a horizontal border while its X span reaches the field.
                    // Any other diagonal segment adds nothing.
                    if (ExtendedDrawingField.Contains(CurrentPoint) || ExtendedDrawingField.Contains(OldPoint)
                                    || (OldPoint.X < DrawingField.Left && CurrentPoint.X >= DrawingField.Left
                                    || OldPoint.X > DrawingField.Right && CurrentPoint.X <= DrawingField.Right)
                                    && ((OldPoint.Y >= DrawingField.Top || CurrentPoint.Y >= DrawingField.Top)
                                        && (OldPoint.Y <= DrawingField.Bottom || CurrentPoint.Y <= DrawingField.Bottom))
                                    || ((OldPoint.Y < DrawingField.Top && CurrentPoint.Y >= DrawingField.Top
                                    || OldPoint.Y > DrawingField.Bottom && CurrentPoint.Y <= DrawingField.Bottom)
                                    && (OldPoint.X >= DrawingField.Left || CurrentPoint.X >= DrawingField.Left)
                                    && (OldPoint.X <= DrawingField.Right || CurrentPoint.X <= DrawingField.Right)))
                    {

                        // The slope and intercept are in pixel coordinates, and dX is nonzero in
                        // this branch. Example: Old (60,100) and Current (80,120) give a = 1 and b
                        // = 40.
                        InclinationAngle = dY / dX;
                        Intercept = OldPoint.Y - InclinationAngle * OldPoint.X;
                        // The start point is moved onto the border along the line first. If it is
                        // still outside the extended field, ValidateXYpoint returned it unchanged
                        // because the line cannot enter the field from that side, and the segment
                        // is skipped.
                        OldPoint = ValidateXYpoint(OldPoint, InclinationAngle, Intercept);
                        if (ExtendedDrawingField.Contains(OldPoint))
                        {
                            MoveTo(OldPoint);
                            CurrentPoint = ValidateXYpoint(CurrentPoint, InclinationAngle, Intercept);
                            LineTo(CurrentPoint);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Picks a rounded grid step for one axis. The step starts as the axis range divided by the
        /// minor line count, is scaled into a normalized band, snapped to a table of round values,
        /// and scaled back. Example, Float: range 0 to 1000 with 4 lines gives 250, reduced to 0.25
        /// with i = 3, snapped to 0.25 and scaled to 250. A zero line count makes InitSpacing
        /// infinite, and the method returns 0.
        /// </summary>
        private double CalculateGridLineSpacing(Axes Axe)
        {
            int i;
            int NrOfGridLines;
            double Spacing = 0;
            double InitSpacing;
            GraphLabelFormat LabelFormat;

            if (Axe == Axes.x)
            {
                NrOfGridLines = GridSettings.MinorXGridLinesCount;
                InitSpacing = (XAxisSettings.MaxValue - XAxisSettings.MinValue) / (double)NrOfGridLines;
                LabelFormat = XAxisSettings.LabelFormat;
            }
            else
            {
                NrOfGridLines = GridSettings.MinorYGridLinesCount;
                InitSpacing = (YAxisSettings.MaxValue - YAxisSettings.MinValue) / (double)NrOfGridLines;
                LabelFormat = YAxisSettings.LabelFormat;
            }
            // For Float labels the two loops move the value into 0.1 to 1 and count powers of ten
            // in i. Example: the default range -1 to 1 with 8 lines gives 0.25 with i = 0, so the
            // step is 0.25.
            if (LabelFormat == GraphLabelFormat.Float && !double.IsInfinity(InitSpacing))
            {
                i = 0;
                while (InitSpacing > 1)
                {
                    InitSpacing = InitSpacing / 10;
                    i++;
                }
                while (InitSpacing < 0.1)
                {
                    InitSpacing = InitSpacing * 10;
                    i--;
                }
                if (0 <= InitSpacing && InitSpacing < 0.15)
                {
                    Spacing = 0.1;
                }
                else
                {
                    if (0.15 <= InitSpacing && InitSpacing < 0.225)
                    {
                        Spacing = 0.2;
                    }
                    else
                    {
                        if (0.225 <= InitSpacing && InitSpacing < 0.375)
                        {
                            Spacing = 0.25;
                        }
                        else
                        {
                            if (0.375 <= InitSpacing && InitSpacing < 0.75)
                            {
                                Spacing = 0.5;
                            }
                            else
                            {
                                if (0.75 <= InitSpacing && InitSpacing < 1.5)
                                {
                                    Spacing = 1;
                                }
                                else
                                {
                                    // When no range matches, for example for a NaN value, an error
                                    // box appears and Spacing stays 0. The scaling below keeps it
                                    // 0, and DrawGrid draws no lines when the step is 0.
                                    System.Windows.Forms.MessageBox.Show("An error occured in the module AppGraph." + "\r" + "DrawGrid()" + "LineSpacing = " + InitSpacing, "Alsalix Graph", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                // Undoes the normalization. Example: snapped 0.5 with i = -2 gives 0.005.
                Spacing = Spacing * Math.Pow(10, i);
            }
            else
            {
                if (LabelFormat == GraphLabelFormat.Int)
                {
                    // Int labels never step by less than 1, so a small range does not put grid
                    // lines between whole numbers.
                    if (InitSpacing < 1)
                    {
                        InitSpacing = 1;
                    }
                    i = 0;
                    // The value is reduced to 100 or less in powers of ten, then snapped to 1, 2,
                    // 5, 10, 25, 50, 75 or 100. Example: 250 becomes 25 with i = 1, snaps to 25,
                    // and scales back to 250.
                    while (InitSpacing > 100)
                    {
                        InitSpacing = InitSpacing / 10;
                        i++;
                    }
                    if (InitSpacing < 1.5)
                    {
                        Spacing = 1;
                    }
                    else
                    {
                        if (1.5 <= InitSpacing && InitSpacing < 3.5)
                        {
                            Spacing = 2;
                        }
                        else
                        {
                            if (3.5 <= InitSpacing && InitSpacing < 7.5)
                            {
                                Spacing = 5;
                            }
                            else
                            {
                                if (7.5 <= InitSpacing && InitSpacing < 17.5)
                                {
                                    Spacing = 10;
                                }
                                else
                                {
                                    if (17.5 <= InitSpacing && InitSpacing < 37.5)
                                    {
                                        Spacing = 25;
                                    }
                                    else
                                    {
                                        if (37.5 <= InitSpacing && InitSpacing < 62.5)
                                        {
                                            Spacing = 50;
                                        }
                                        else
                                        {
                                            if (62.5 <= InitSpacing && InitSpacing < 87.5)
                                            {
                                                Spacing = 75;
                                            }
                                            else
                                            {
                                                if (InitSpacing >= 87.5)
                                                {
                                                    Spacing = 100;
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.MessageBox.Show("An error occured in the module AppGraph." + "\r" + "DrawGrid()" + "LineSpacing = " + InitSpacing, "Alsalix Graph", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    Spacing = Spacing * Math.Pow(10, i);
                }
                else
                {
                    if (LabelFormat == GraphLabelFormat.Hex)
                    {
                        // Hex labels step in powers of 16 with multipliers 1, 2, 4, 8 or 16.
                        // Example: range 0 to 4096 with 4 lines gives 1024, reduced to 4 with i =
                        // 2, snapped to 4, so the step is 4 * 256 = 1024.
                        i = 0;
                        while (InitSpacing > 16)
                        {
                            InitSpacing = InitSpacing / 16;
                            i++;
                        }
                        if (0 <= InitSpacing && InitSpacing < 1.5)
                        {
                            Spacing = 1;
                        }
                        else
                        {
                            if (1.5 <= InitSpacing && InitSpacing < 3)
                            {
                                Spacing = 2;
                            }
                            else
                            {
                                if (3 <= InitSpacing && InitSpacing < 6)
                                {
                                    Spacing = 4;
                                }
                                else
                                {
                                    if (4 <= InitSpacing && InitSpacing < 12)
                                    {
                                        Spacing = 8;
                                    }
                                    else
                                    {
                                        if (12 <= InitSpacing && InitSpacing < 24)
                                        {
                                            Spacing = 16;
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show("An error occured in the module AppGraph." + "\r" + "DrawGrid()" + "LineSpacing = " + InitSpacing, "Alsalix Graph", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }
                        Spacing = Spacing * Math.Pow(16, i);
                    }
                }
            }
            return Spacing;
        }
        private void CalculateXYpoint(double Xvalue, double Yvalue, ref System.Drawing.Point XYpoint)
        {
            // Converts a data point to a pixel. The Y offset is subtracted from Origin.Y because
            // screen Y grows downward, and adding 0.5 before truncation rounds positive offsets.
            // Example: Y range -1 to 1 on a 184-pixel field gives YMultiplier 92, so Y = 0 maps to
            // 194 - 92 = 102.
            double ypoint;
            double xpoint;
            ypoint = (Yvalue - YAxisSettings.MinValue) * YMultiplier;
            xpoint = (Xvalue - XAxisSettings.MinValue) * XMultiplier;
            // The clamp is applied to the value before the int cast.
            XYpoint.Y = Origin.Y - (int)ClipValue(ypoint + 0.5, MININT, MAXINT);
            XYpoint.X = Origin.X + (int)ClipValue(xpoint + 0.5, MININT, MAXINT);
        }
        private void CalculateXYpoint(double Xvalue, double Yvalue, ref System.Drawing.Point XYpoint, ref bool Clipping)
        {
            // Same mapping as the other overload, but the casts happen before clamping. Clipping
            // is reset on every call and set when the point falls outside ExtendedDrawingField, so
            // a caller that makes two calls sees only the flag from the second.
            int ypoint;
            int xpoint;
            Clipping = false;
            ypoint = Origin.Y - ((int)(((Yvalue - YAxisSettings.MinValue) * YMultiplier) + 0.5));
            xpoint = Origin.X + (int)(((Xvalue - XAxisSettings.MinValue) * XMultiplier) + 0.5);
            if (!ExtendedDrawingField.Contains(xpoint, ypoint))
            {
                Clipping = true;

            }
            ypoint = ClipValue(ypoint, MININT, MAXINT);
            xpoint = ClipValue(xpoint, MININT, MAXINT);
            XYpoint.Y = (int)ypoint;
            XYpoint.X = (int)xpoint;
        }
        /// <summary>
        /// removes (combines) all unnecessary lines from the LineSegments list
        /// </summary>
        /// <param name="OldTraceList"></param>
        private static bool CleanupLineSegments(ref List<List<System.Drawing.Point>> OldTraceList)
        {
            // Reduces the work of DrawLines without changing the shape drawn. In each trace, runs
            // of points that share one X column keep only the points that extend that column's Y
            // range, plus the column's last point when the trace leaves the column. Returns true
            // only for null input. Indexing [0] is safe because MoveTo always creates a trace
            // together with its first point.
            if (OldTraceList == null)
            {
                return true;
            }
            List<List<System.Drawing.Point>> TempTraceList = new List<List<System.Drawing.Point>>(OldTraceList.Count);
            int Ymax;
            int Ymin;
            for (int j = 0; j < OldTraceList.Count; j++)
            {
                TempTraceList.Add(new List<System.Drawing.Point>());
                if (OldTraceList[j] != null)
                {
                    TempTraceList[j].Add(OldTraceList[j][0]);
                    Ymin = OldTraceList[j][0].Y;
                    Ymax = Ymin;
                    // Example: (5,10), (5,12), (5,11), (6,11). The trace keeps (5,10), keeps
                    // (5,12) as the new Ymax, drops (5,11) as inside the range, then at X 6 adds
                    // (5,11), because its Y differs from the last kept point, and adds (6,11).
                    for (int i = 1; i < OldTraceList[j].Count; i++)
                    {
                        if (OldTraceList[j][i].X != OldTraceList[j][i - 1].X)
                        {
                            if (OldTraceList[j][i - 1].Y != TempTraceList[j][TempTraceList[j].Count - 1].Y)
                            {
                                TempTraceList[j].Add(OldTraceList[j][i - 1]);
                            }
                            TempTraceList[j].Add(OldTraceList[j][i]);
                            Ymin = OldTraceList[j][i].Y;
                            Ymax = Ymin;
                        }
                        else
                        {
                            if (Alsalix.Utils.InRange(OldTraceList[j][i].Y, Ymin, Ymax))
                            {
                                // Do nothing...
                            }
                            else
                            {
                                TempTraceList[j].Add(OldTraceList[j][i]);
                                if (OldTraceList[j][i].Y > Ymax)
                                {
                                    Ymax = OldTraceList[j][i].Y;
                                }
                                else
                                {
                                    if (OldTraceList[j][i].Y < Ymin)
                                    {
                                        Ymin = OldTraceList[j][i].Y;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The compacted lists replace the caller's list through the ref parameter, so
            // LinePointsList afterwards refers to the new list.
            OldTraceList = TempTraceList;
            return false;
        }
        private void CursorMovetoX(int cursor, int targetX)
        {
            // Moves a cursor to the element whose X value is nearest the X pixel. The pixel
            // becomes a data value, and a window of 10% of the elements around the proportional
            // position is searched first. A full scan follows only when the best match is more
            // than one pixel away. An index outside the cursor list, or a detached cursor, changes
            // nothing.
            if (cursor >= 0 && cursor < grCursors.Count)
            {
                int i, ClosestIndex = 0;
                double CursorIndexDistance = double.MaxValue;
                double searchwidth = 0.1; //wideness of the searcharea
                int minSearchRange, maxSearchRange;
                double searchRange;
                double Xvalue = 0, value = 0;
                int graph;
                graph = grCursors[cursor].Graph;
                // Recalculated here because XMultiplier gives the half-pixel and one-pixel
                // tolerances used below.
                RecalculateXMultiplier();
                if (graph >= 0 && graph < Graphs.Count)
                {
                    ScreenpointToDoubles(new System.Drawing.Point(targetX, 0), ref Xvalue, ref value);
                    // Example: 100 points with X 0 to 99 and a value of 40 give a position of
                    // about 0.404 and a window of 35 to 45. The scan stops at element 40 because
                    // its distance is 0.
                    searchRange = (Xvalue - _Graphs[graph].XdataMin) / (_Graphs[graph].XdataMax - _Graphs[graph].XdataMin);

                    // Search grid data to find closest match

                    //multiply the search range with the graph's number of elements
                    minSearchRange = (int)((searchRange - searchwidth / 2) * (_Graphs[graph].Xdata.Length - 1));
                    maxSearchRange = (int)((searchRange + searchwidth / 2) * (_Graphs[graph].Xdata.Length - 1) + 0.5);
                    // Clipped to Length rather than Length - 1 because the loop uses <. When the
                    // window is empty, the distance stays at MaxValue, the fallback scan below is
                    // skipped too, and the cursor goes to element 0.
                    minSearchRange = ClipValue(minSearchRange, 0, _Graphs[graph].Xdata.Length); //not .length -1 because of <, not <=
                    maxSearchRange = ClipValue(maxSearchRange, 0, _Graphs[graph].Xdata.Length);
                    for (i = minSearchRange; i < maxSearchRange; i++)
                    {
                        value = Math.Abs(_Graphs[graph].Xdata[i] - Xvalue);
                        if (value < CursorIndexDistance)
                        {
                            ClosestIndex = i;
                            CursorIndexDistance = value;
                        }
                        if (CursorIndexDistance <= (1 / (2 * XMultiplier)))
                        {
                            //stop searching in this range if the closest point is in range
                            break;
                        }
                    }
                    //the cursorIndex is also called "Element"
                    if (CursorIndexDistance > (1 / (XMultiplier)) && CursorIndexDistance < double.MaxValue)
                    {
                        //Nothing valid found, do an 'old-fasioned' search for the data and select that one
                        for (i = 0; i < Graphs[graph].Xdata.Length; i++)
                        {
                            value = Math.Abs(_Graphs[graph].Xdata[i] - Xvalue);
                            if (value < CursorIndexDistance)
                            {
                                ClosestIndex = i;
                                CursorIndexDistance = value;
                            }
                        }
                    }
                    if (grCursors[cursor].Element != ClosestIndex)
                    {
                        grCursors[cursor].Element = ClosestIndex;
                        // Draws straight on the screen, first the cached bitmap and then the
                        // cursors, so a cursor move does not trigger a full Redraw. This happens
                        // only when the element actually changed.
                        using (Graphics screen = this.CreateGraphics()) DrawCursors(screen);
                    }
                    // The cursor that was moved becomes current, so the arrow keys act on it next.
                    grCursors.CurrentCursor = cursor;
                }
            }
        }
        string CursorValToString(int cursor, bool delta)
        {
            // Builds a cursor readout such as "*1x: 2.500000 y: 1.000000" with the default 6
            // decimals. The star marks the current cursor, and the digit is the cursor number plus
            // one. In delta mode the text is " dx: ... dy: ...", computed as cursor 1 minus cursor
            // 0 for whichever cursor is passed. A detached cursor gives an empty string.
            String s;
            double x, y;
            if (grCursors[cursor].Graph < 0)
            {
                return "";
            }
            if (delta && grCursors[0].Graph >= 0 && grCursors[1].Graph >= 0)
            {
                int g1 = grCursors[0].Graph;
                int g2 = grCursors[1].Graph;
                x = Graphs[g2].Xdata[grCursors[1].Element] - Graphs[g1].Xdata[grCursors[0].Element];
                y = Graphs[g2].Ydata[grCursors[1].Element] - Graphs[g1].Ydata[grCursors[0].Element];
            }
            else
            {
                x = Graphs[grCursors[cursor].Graph].Xdata[grCursors[cursor].Element];
                y = Graphs[grCursors[cursor].Graph].Ydata[grCursors[cursor].Element];
            }
            if (!delta && cursor == grCursors.CurrentCursor)
            {
                s = "*";
            }
            else
            {
                s = " ";
            }
            if (!delta)
            {
                s += (cursor + 1).ToString();
            }
            if (delta)
            {
                s += "dx: ";
            }
            else
            {
                s += "x: ";
            }
            s += FormatLabel(x, Axes.x);
            if (delta)
            {
                s += " dy: ";
            }
            else
            {
                s += " y: ";
            }
            s += FormatLabel(y, Axes.y);
            return s;
        }
        private void DrawAxes(System.Drawing.Graphics g)
        {
            // Draws the frame around the field, the axis titles and the min and max labels at the
            // four corners. The titles come from the dataset list only when a dataset is current,
            // and "X values" and "Y values" are used otherwise.
            Pen AxesAndTextPen = new Pen(this.ForeColor);
            Brush AxesAndTextBrush = new SolidBrush(this.ForeColor);
            SizeF StrSize;
            double StrWidth;
            string XAxisText, YAxisText;
            g.DrawRectangle(AxesAndTextPen, this.Margin_Left, this.Margin_Top, this.DrawingField.Width, this.DrawingField.Height);
            if (this._Graphs.CurrentGraph >= 0)
            {
                XAxisText = this.Graphs.XaxisText;
                YAxisText = this.Graphs.YaxisText;
            }
            else
            {
                XAxisText = "X values";
                YAxisText = "Y values";
            }
            float rotation;
            StrSize = g.MeasureString(XAxisText, this.Font);
            StrWidth = StrSize.Width;
            g.DrawString(XAxisText, this.Font, AxesAndTextBrush, (float)(this.DrawingField.Right - (int)(StrWidth + 1)), (float)(this.DrawingField.Bottom + 12));
            rotation = -90;
            // After a -90 degree rotation, drawing at (-(Top + width), 2) lands at x = 2 and runs
            // upward, so the Y title ends level with the field's top. The rotation is undone
            // straight after, leaving the translation set by Redraw.
            g.RotateTransform(rotation);
            StrSize = g.MeasureString(YAxisText, this.Font);
            StrWidth = StrSize.Width;
            g.DrawString(YAxisText, this.Font, AxesAndTextBrush, -(float)(this.DrawingField.Top + (int)StrWidth), 2);
            g.RotateTransform(-rotation);

            // Y labels are right-aligned against the left border: the maximum at the top edge, the
            // minimum 12 pixels above the bottom edge. X labels sit below the field, the minimum
            // at Origin and the maximum right-aligned to the field's right edge.
            StrSize = g.MeasureString(FormatLabel(this.YAxisSettings.MaxValue, Axes.y, this.YAxisSettings.PrefixFormat), this.Font);
            StrWidth = StrSize.Width;
            g.DrawString(FormatLabel(this.YAxisSettings.MaxValue, Axes.y, this.YAxisSettings.PrefixFormat), this.Font, AxesAndTextBrush, (float)(Origin.X - (int)(StrWidth + 0.5)), (float)(this.Margin_Top));

            StrSize = g.MeasureString(FormatLabel(this.YAxisSettings.MinValue, Axes.y, this.YAxisSettings.PrefixFormat), this.Font);
            StrWidth = StrSize.Width;
            g.DrawString(FormatLabel(this.YAxisSettings.MinValue, Axes.y, this.YAxisSettings.PrefixFormat), this.Font, AxesAndTextBrush, (float)(Origin.X - (int)(StrWidth + 0.5)), (float)(Origin.Y - 12));

            StrSize = g.MeasureString(FormatLabel(this.XAxisSettings.MinValue, Axes.x, this.XAxisSettings.PrefixFormat), this.Font);
            StrWidth = StrSize.Width;
            g.DrawString(FormatLabel(this.XAxisSettings.MinValue, Axes.x, this.XAxisSettings.PrefixFormat), this.Font, AxesAndTextBrush, Origin.X, Origin.Y);

            StrSize = g.MeasureString(FormatLabel(this.XAxisSettings.MaxValue, Axes.x, this.XAxisSettings.PrefixFormat), this.Font);
            StrWidth = StrSize.Width;
            g.DrawString(FormatLabel(this.XAxisSettings.MaxValue, Axes.x, this.XAxisSettings.PrefixFormat), this.Font, AxesAndTextBrush, (float)(this.DrawingField.Right - (int)(StrWidth + 0.5)), (float)(Origin.Y));

        }
        /// <summary>
        /// The on-screen form: it copies the bitmap first, which erases any cursors drawn earlier,
        /// and uses light text.
        /// </summary>
        private void DrawCursors(System.Drawing.Graphics g) { DrawCursors(g, false, true); }
        private void DrawCursors(Graphics g, bool BlackText, bool drawBitmap)
        {
            // Printing passes false for drawBitmap because Redraw has already drawn the page
            // straight into the printer Graphics, and passes BlackText for the white page.
            if (drawBitmap)
            {
                g.DrawImage(bitmap, 0, 0);
            }
            for (int cursor = 0; cursor < grCursors.Count; cursor++)
            {
                if (grCursors[cursor].Graph >= 0)
                {
                    // Recalculated before each cursor so positions follow the current axis limits,
                    // even when a zoom changed them after the bitmap was drawn.
                    RecalculateXMultiplier();
                    RecalculateYMultiplier();
                    PaintCursor(cursor, g);
                }
            }
            PaintCursorText(g, BlackText);
        }
        /// <param name="GraphNumber">The index of the graph to draw</param>
        /// <param name="g">Graphics object to draw</param>
        private void DrawGraph(int GraphNumber, Graphics g)
        {
            // Skips null or hidden datasets and a field with no area. The style comes from the
            // list-wide GraphType, so all datasets share one style.
            if (_Graphs.Count > 0 && _Graphs[GraphNumber] != null && this._Graphs[GraphNumber].Visible == true && DrawingField.Width > 0 && DrawingField.Height > 0)
            {
                switch (this._Graphs.GraphType)
                {
                    case GraphControlType.Line:
                        DrawLineStyle(GraphNumber, g);
                        break;
                    case GraphControlType.Bar:
                        DrawBarStyle(GraphNumber, g);
                        break;
                    case GraphControlType.Step:
                        DrawStepStyle(GraphNumber, g);
                        break;
                    case GraphControlType.invStep:
                        DrawinvStepStyle(GraphNumber, g);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show("Default case in switch-statement is used:\rAppGraph.DrawGraph\r\rYou should not see this message!", "Alsalix Graph - Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
            }
        }
        private void DrawLegenda(Graphics g, Size CanvasSize, bool BlackText)
        {
            // Lays out one legend entry per dataset, a colour box followed by its "n - name"
            // label, in columns of 185 pixels (175 for the label plus 10 of padding). Margin_Top
            // is set from the row count so the field starts below the legend.
            int MaxLabelWidth = 175;
            int LabelWidth;
            int LabelHeight;
            const int RightPadding = 10;
            const int BottomPadding = 3; //padding on the bottom AND on top
            int IndentOffset;

            LabelHeight = (int)(System.Windows.Forms.Control.DefaultFont.GetHeight(g) + 0.5);

            Rectangle LineRect = new Rectangle(MINLFTMARGIN, 10, 5, 5);
            string GraphName;
            int GraphColumns;
            int LabelsPerColumn;

            // Centres the 5-pixel colour box in a row. Example: a 13-pixel label height gives (13
            // - 5) / 2 + 0.5 = 4.5, which truncates to 4.
            IndentOffset = (int)((LabelHeight - LineRect.Height) / 2.0 + 0.5);
            System.Drawing.Point Location;
            Brush LegendaBrush;
            int CanvasWidth = CanvasSize.Width - this.Margin_Left - this.Margin_Right;
            this.LegendaLabels.Clear();
            this.LegendaColorBoxes.Clear();
            if (Graphs.Count > 0)
            {

                // Example: a canvas width of 359 gives (359 + 10) / 185 = 1.99, so 1 column. At
                // least one column is always used.
                GraphColumns = (int)((CanvasWidth + RightPadding) / (MaxLabelWidth + RightPadding));
                if (GraphColumns < 1)
                {
                    GraphColumns = 1;
                }
                LabelsPerColumn = (int)Math.Ceiling((double)Graphs.Count / (double)GraphColumns); //Rounding
                // Example: 3 datasets in one column with a 13-pixel label height give 10 + 3 * (13
                // + 3) + 3 = 61 as the top margin.
                this.Margin_Top = MINTOPMARGIN + (LabelsPerColumn * (LabelHeight + BottomPadding)) + BottomPadding;

                LabelWidth = MaxLabelWidth;
                Location = new Point(this.Margin_Left, 10);
                for (int grNumber = 0; grNumber < Graphs.Count; grNumber++)
                {
                    if (Graphs[grNumber] != null)
                    {
                        Pen BorderPen = new Pen(Graphs[grNumber].GraphColor);

                        LineRect.Location = Location;
                        LineRect.Y += IndentOffset;
                        g.DrawRectangle(BorderPen, LineRect);

                        Location.X += LineRect.Width + 1;
                        this.LegendaColorBoxes.Add(LineRect);
                        if (BlackText)
                        {
                            // The current dataset's name is drawn in full black or white, and the
                            // others in grey, so the selection shows in the legend.
                            if (grNumber != Graphs.CurrentGraph) { LegendaBrush = new SolidBrush(Color.DarkGray); } else { LegendaBrush = new SolidBrush(Color.Black); }
                        }
                        else
                        {
                            if (grNumber != Graphs.CurrentGraph) { LegendaBrush = new SolidBrush(Color.Gray); } else { LegendaBrush = new SolidBrush(Color.White); }
                        }
                        // The number shown is the index plus one, so the first dataset reads "1 -
                        // name".
                        GraphName = string.Format("{0} - {1}", grNumber + 1, Graphs[grNumber].Name);

                        g.DrawString(GraphName, Control.DefaultFont, LegendaBrush, Location);
                        this.LegendaLabels.Add(new Rectangle(Location, new Size(LabelWidth, LabelHeight)));

                        // Together with the box width added earlier, the X position moves 185
                        // pixels per entry. It wraps to a new row when the next label would pass
                        // the control's right margin.
                        Location.X += LabelWidth + RightPadding - LineRect.Width - 1;
                        if ((Location.X + LabelWidth) > (this.Size.Width - this.Margin_Right))
                        {
                            Location.X = this.Margin_Left;
                            Location.Y += BottomPadding + LabelHeight;
                        }
                    }
                    else
                    {
                        // Empty placeholders keep both lists indexed by dataset number for the hit
                        // test in OnMouseDown.
                        this.LegendaColorBoxes.Add(Rectangle.Empty);
                        this.LegendaLabels.Add(Rectangle.Empty);
                    }
                }
            }
            else
            {
                this.Margin_Top = MINTOPMARGIN;
            }
        }
        private void DrawLineStyle(int Graph, Graphics g)
        {
            // Converts each point to pixels and sends each consecutive pair through AddLine, then
            // draws the collected traces. N is the shorter of the two array lengths, so unmatched
            // extra values are ignored. Point markers are 4 x 4 boxes and are drawn only when the
            // whole box fits inside the field.
            Pen GraphPen = new Pen(_Graphs[Graph].GraphColor);
            System.Drawing.Point OldPoint;
            System.Drawing.Point CurrentPoint = new System.Drawing.Point();
            Rectangle PointRect = new Rectangle(0, 0, 4, 4);
            // LinePointsList is shared by all datasets and is cleared first, so traces from the
            // previous dataset are not drawn again in this colour.
            this.LinePointsList.Clear();
            RecalculateXMultiplier();
            RecalculateYMultiplier();
            // A graph without points draws nothing.
            if (_Graphs[Graph].Xdata.Length == 0 || _Graphs[Graph].Ydata.Length == 0) return;
            CalculateXYpoint(_Graphs[Graph].Xdata[0], _Graphs[Graph].Ydata[0], ref CurrentPoint);
            int i;
            int N;
            N = Math.Min(_Graphs[Graph].Xdata.Length, _Graphs[Graph].Ydata.Length);
            for (i = 1; i < N; i++)
            {
                OldPoint = CurrentPoint;
                CalculateXYpoint(_Graphs[Graph].Xdata[i], _Graphs[Graph].Ydata[i], ref CurrentPoint);
                this.AddLine(OldPoint, CurrentPoint);
                if (_Graphs[Graph].ShowPoints)
                {
                    PointRect.X = CurrentPoint.X - PointRect.Width / 2;
                    PointRect.Y = CurrentPoint.Y - PointRect.Height / 2;
                    if (DrawingField.Contains(PointRect))
                    {
                        g.DrawRectangle(GraphPen, PointRect);
                    }
                }
            }
            this.DrawLineSegments(GraphPen, g);
        }
        private void DrawBarStyle(int GraphNumber, Graphics g)
        {
            // Draws each value as a bar from a base level to its Y, one average X spacing wide and
            // centred on its X. Bars are clipped to the field, and repeated bars on the same pixel
            // column are skipped.
            Pen barPen = new Pen(this.Graphs[GraphNumber].GraphColor);
            Rectangle barRectangle = new Rectangle();
            System.Drawing.Point topPoint = new System.Drawing.Point(0, 0);
            System.Drawing.Point botPoint = new System.Drawing.Point(0, 0);

            RecalculateXMultiplier();
            RecalculateYMultiplier();
            int BottomLevel;
            int i;
            double dX;

            // With a major Y line enabled, bars start at its value, clamped into the field, so
            // values below it hang downward. Otherwise bars stand on the field's bottom edge.
            if (GridSettings.MajorYline == true)
            {
                System.Drawing.Point basePoint = new System.Drawing.Point();
                this.CalculateXYpoint(0, GridSettings.MajorYlineValue, ref basePoint);
                BottomLevel = basePoint.Y;
                if (DrawingField.Top > basePoint.Y)
                {
                    BottomLevel = DrawingField.Top;
                }
                else if (basePoint.Y > DrawingField.Bottom)
                {
                    BottomLevel = DrawingField.Bottom;
                }
            }
            else
            {
                BottomLevel = DrawingField.Bottom;
            }
            if (Graphs[GraphNumber].Xdata.Length >= 1)
            {
                // Average X spacing between the first and last point. Example: 10 points from X 0
                // to 9 give dX = 1; a single point gives dX = 0.
                dX = (this._Graphs[GraphNumber].Xdata[this._Graphs[GraphNumber].Xdata.Length - 1] - this._Graphs[GraphNumber].Xdata[0]) / Math.Max(1, this._Graphs[GraphNumber].Xdata.Length - 1);
                double pixeldX = this.XMultiplier * dX;
                double offset = 0;
                // Bars get width only when the spacing exceeds one pixel. Example: dX = 1 with 10
                // pixels per unit puts the bar from X - 0.5 to X + 0.5, 10 pixels wide. Denser
                // data gives zero-width bars, which are drawn as lines.
                if (pixeldX > 1) { offset = 0.5; }
                int MaxBottom = int.MinValue;
                int MinTop = int.MaxValue;
                int PrevLeft = int.MinValue;
                int PrevWidth = int.MinValue;
                barRectangle.X = this.DrawingField.Left;
                for (i = 0; i < Graphs[GraphNumber].Xdata.Length; i++)
                {
                    CalculateXYpoint(Graphs[GraphNumber].Xdata[i] + (offset * dX), Graphs[GraphNumber].Ydata[i], ref topPoint);
                    CalculateXYpoint(Graphs[GraphNumber].Xdata[i] - (offset * dX), Graphs[GraphNumber].Ydata[i], ref botPoint);
                    barRectangle.X = botPoint.X;
                    barRectangle.Width = topPoint.X - botPoint.X;
                    barRectangle.Height = BottomLevel - topPoint.Y;
                    // A bar whose top lies below the base level is flipped, so it starts at the
                    // base level and extends downward.
                    if (barRectangle.Height >= 0)
                    {
                        barRectangle.Y = topPoint.Y;
                    }
                    else
                    {
                        barRectangle.Y = BottomLevel;
                        barRectangle.Height = -barRectangle.Height;
                    }
                    // Only bars that overlap the field horizontally are clipped and drawn. A bar
                    // entirely left or right of the field is skipped.
                    if (barRectangle.Right >= this.DrawingField.Left && barRectangle.Left <= this.DrawingField.Right && barRectangle.Height >= 0)
                    {
                        if (barRectangle.Left < this.DrawingField.Left)
                        {
                            barRectangle.Width = barRectangle.Right - this.DrawingField.Left;
                            barRectangle.X = this.DrawingField.Left;
                        }
                        if (barRectangle.Right > DrawingField.Right)
                        {
                            barRectangle.Width = this.DrawingField.Right - barRectangle.Left;
                        }
                        if (barRectangle.Top < this.DrawingField.Top)
                        {
                            barRectangle.Height = barRectangle.Bottom - this.DrawingField.Top;
                            barRectangle.Y = this.DrawingField.Top;
                        }
                        if (barRectangle.Bottom > DrawingField.Bottom)
                        {
                            barRectangle.Height = this.DrawingField.Bottom - barRectangle.Top;
                        }
                        bool change = false;

                        // When dense data puts many bars on the same left pixel, a bar is drawn
                        // again only if it changes the width or extends the highest top or lowest
                        // bottom seen for that column.
                        if (PrevLeft != barRectangle.X)
                        {
                            PrevLeft = barRectangle.X;
                            MinTop = barRectangle.Top;
                            MaxBottom = barRectangle.Bottom;
                            PrevWidth = barRectangle.Width;
                            change = true;
                        }
                        else
                        {
                            if (PrevWidth != barRectangle.Width)
                            {
                                change = true;
                                PrevWidth = barRectangle.Width;
                            }
                            if (barRectangle.Top < MinTop)
                            {
                                change = true;
                                MinTop = barRectangle.Top;
                            }
                            if (barRectangle.Bottom > MaxBottom)
                            {
                                change = true;
                                MaxBottom = barRectangle.Bottom;
                            }
                        }
                        if (change)
                        {
                            // Draws the outline, then a horizontal gradient inside it when the bar
                            // is at least 2 pixels wide. A bar with zero width or zero height is
                            // drawn as a single line.
                            if (barRectangle.Width > 0 && barRectangle.Height > 0)
                            {
                                g.DrawRectangle(barPen, barRectangle);
                                if (barRectangle.Width >= 2)
                                {
                                    Rectangle innerRectangle = barRectangle;
                                    innerRectangle.X += 1;
                                    innerRectangle.Y += 1;
                                    innerRectangle.Width -= 1;
                                    innerRectangle.Height -= 1;
                                    Brush barBrush = new LinearGradientBrush(barRectangle, ControlPaint.Light(this.Graphs[GraphNumber].GraphColor, 0.1F), ControlPaint.Dark(this.Graphs[GraphNumber].GraphColor, 0.1F), LinearGradientMode.Horizontal);
                                    g.FillRectangle(barBrush, innerRectangle);
                                }
                            }
                            else
                            {
                                if (barRectangle.Width == 0)
                                {
                                    g.DrawLine(barPen, barRectangle.X, barRectangle.Y, barRectangle.X, barRectangle.Y + barRectangle.Height);
                                }
                                else
                                {
                                    g.DrawLine(barPen, barRectangle.X, barRectangle.Y, barRectangle.X + barRectangle.Width, barRectangle.Y);
                                }
                            }

                        }
                    }
                }
            }
            else
            {
                g.DrawString("Not enough data points to draw graph...", System.Drawing.SystemFonts.DialogFont, new SolidBrush(Graphs[GraphNumber].GraphColor), DrawingField.Left + 2, DrawingField.Bottom - 12);
            }
        }
        private void DrawStepStyle(int GraphNumber, Graphics g)
        {
            // Draws a step between each pair of points: horizontal to the pixel midway in X,
            // vertical to the new Y, then horizontal to the new point. Pairs that fall on the same
            // pixel are skipped. At least two X values are required, and otherwise a notice is
            // drawn in the field.
            Pen GraphPen = new Pen(_Graphs[GraphNumber].GraphColor);
            System.Drawing.Point OldPoint = new System.Drawing.Point(0, 0);
            System.Drawing.Point CurrentPoint = new System.Drawing.Point(0, 0);
            if (this._Graphs == null || this._Graphs[GraphNumber] == null) { return; }
            this.LinePointsList.Clear();
            RecalculateXMultiplier();
            RecalculateYMultiplier();
            if (_Graphs[GraphNumber].Xdata != null && _Graphs[GraphNumber].Ydata != null && _Graphs[GraphNumber].Xdata.Length > 1)
            {
                int xaverage = 0;
                CalculateXYpoint(_Graphs[GraphNumber].Xdata[0], _Graphs[GraphNumber].Ydata[0], ref CurrentPoint);
                int i;
                int N;
                N = Math.Min(_Graphs[GraphNumber].Xdata.Length, _Graphs[GraphNumber].Ydata.Length);
                for (i = 0; i < (N - 1); i++)
                {
                    OldPoint = CurrentPoint;
                    CalculateXYpoint(Graphs[GraphNumber].Xdata[i + 1], Graphs[GraphNumber].Ydata[i + 1], ref CurrentPoint);
                    if (CurrentPoint.X != OldPoint.X || CurrentPoint.Y != OldPoint.Y)
                    {
                        // Integer division runs before adding 0.5. Example: old X 100 and current
                        // X 120 give 110, so the segments go (100,50) to (110,50), then to
                        // (110,80), then to (120,80).
                        xaverage = (int)((OldPoint.X + CurrentPoint.X) / 2 + 0.5);
                        this.AddLine(OldPoint, new System.Drawing.Point(xaverage, OldPoint.Y));
                        this.AddLine(new System.Drawing.Point(xaverage, OldPoint.Y), new System.Drawing.Point(xaverage, CurrentPoint.Y));
                        this.AddLine(new System.Drawing.Point(xaverage, CurrentPoint.Y), CurrentPoint);
                    }
                }
                this.DrawLineSegments(GraphPen, g);
            }
            else
            {
                g.DrawString("Not enough data points to draw graph...", System.Drawing.SystemFonts.DialogFont, new SolidBrush(Graphs[GraphNumber].GraphColor), DrawingField.Left + 2, DrawingField.Bottom - 12);
            }
        }
        private void DrawinvStepStyle(int GraphNumber, Graphics g)
        {
            // The mirror of the step style: vertical to the pixel midway in Y, horizontal to the
            // new X, then vertical to the new point. Example: (100,50) to (120,80) turns at Y 65.
            Pen GraphPen = new Pen(_Graphs[GraphNumber].GraphColor);
            System.Drawing.Point OldPoint = new System.Drawing.Point(0, 0);
            System.Drawing.Point CurrentPoint = new System.Drawing.Point(0, 0);

            this.LinePointsList.Clear();
            RecalculateXMultiplier();
            RecalculateYMultiplier();
            if (_Graphs[GraphNumber].Xdata.Length > 1)
            {
                int yaverage = 0;
                CalculateXYpoint(_Graphs[GraphNumber].Xdata[0], _Graphs[GraphNumber].Ydata[0], ref CurrentPoint);
                int i;
                int N;
                N = Math.Min(_Graphs[GraphNumber].Xdata.Length - 1, _Graphs[GraphNumber].Ydata.Length - 1);
                for (i = 0; i < N; i++)
                {
                    OldPoint = CurrentPoint;
                    CalculateXYpoint(Graphs[GraphNumber].Xdata[i + 1], Graphs[GraphNumber].Ydata[i + 1], ref CurrentPoint);
                    if (CurrentPoint.X != OldPoint.X || CurrentPoint.Y != OldPoint.Y)
                    {
                        yaverage = (int)((OldPoint.Y + CurrentPoint.Y) / 2 + 0.5);
                        this.AddLine(OldPoint, new System.Drawing.Point(OldPoint.X, yaverage));
                        this.AddLine(new System.Drawing.Point(OldPoint.X, yaverage), new System.Drawing.Point(CurrentPoint.X, yaverage));
                        this.AddLine(new System.Drawing.Point(CurrentPoint.X, yaverage), CurrentPoint);
                    }
                }
                this.DrawLineSegments(GraphPen, g);
            }
            else
            {
                g.DrawString("Not enough data points to draw graph...", System.Drawing.SystemFonts.DialogFont, new SolidBrush(Graphs[GraphNumber].GraphColor), DrawingField.Left + 2, DrawingField.Bottom - 12);
            }
        }
        private void DrawLineSegments(Pen GraphPen, Graphics g)
        {
            // Compacts the traces, then draws each one as a polyline. A trace with a single point
            // is drawn as one pixel, and a trace with no points is counted and reported as text at
            // the bottom of the field.
            int i;
            int NotDrawn = 0;
            Brush b = new SolidBrush(GraphPen.Color);
            if (this.LinePointsList.Count > 0)
            {
                // CleanupLineSegments swaps in a new list through the ref parameter, so the loop
                // below reads the compacted traces.
                CleanupLineSegments(ref this.LinePointsList);
                for (i = 0; i < this.LinePointsList.Count; i++)
                {
                    if (this.LinePointsList[i].Count > 1)
                    {
                        g.DrawLines(GraphPen, this.LinePointsList[i].ToArray());
                    }
                    else
                    {
                        if (LinePointsList[i].Count == 1)
                        {
                            g.FillRectangle(b, this.LinePointsList[i][0].X, this.LinePointsList[i][0].Y, 1, 1);
                        }
                        else
                        {
                            NotDrawn = NotDrawn + 1;
                        }
                    }
                }
            }
            if (NotDrawn > 0)
            {
                g.DrawString((NotDrawn.ToString() + " Line segment(s) Could not be drawn"), this.Font, new SolidBrush(GraphPen.Color), (float)(DrawingField.Left + 1), (float)(DrawingField.Bottom - 12));
            }
        }
        private void DrawGrid(Graphics g, Size DrawingSize)
        {
            // Draws minor horizontal and vertical grid lines with their labels, then the optional
            // major lines. Nothing is drawn when ShowGrid is false. Each part sits in its own try
            // block, so an exception ends that part without a message and the painting carries on.
            System.Drawing.Point HorizOrigin = new System.Drawing.Point(0, 0);
            System.Drawing.Point HorizBottom = new System.Drawing.Point(0, 0);
            Brush GridBrush = new SolidBrush(GridSettings.MinorGridColor);
            Pen GridPen = new Pen(GridSettings.MinorGridColor);
            GridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Brush AxisBrush = new SolidBrush(GridSettings.MajorLineColor);
            Pen AxisPen = new Pen(GridSettings.MajorLineColor);
            bool Clipping = false;
            if (!GridSettings.ShowGrid) { return; }
            try
            {
                // Minor Y lines need a positive count and a range with Min below Max, which also
                // keeps the step calculation away from a zero range.
                if (GridSettings.MinorYGridLinesCount > 0 && YAxisSettings.MinValue < YAxisSettings.MaxValue)
                {
                    double y, LineSpacing;
                    string TempString;
                    double TextWidth;
                    LineSpacing = CalculateGridLineSpacing(Axes.y);
                    // C# % keeps the sign of the dividend, so the first candidate is Min with its
                    // remainder removed. Example: Min 0.3 with step 0.25 starts at 0.25, which is
                    // skipped, so the first line is at 0.5. Only lines strictly inside the range
                    // are drawn.
                    y = YAxisSettings.MinValue - (YAxisSettings.MinValue % LineSpacing);
                    if (LineSpacing > 0)
                    {
                        XMultiplier = DrawingField.Width / (XAxisSettings.MaxValue - XAxisSettings.MinValue);
                        do
                        {

                            CalculateXYpoint(XAxisSettings.MinValue, y, ref HorizOrigin);
                            CalculateXYpoint(XAxisSettings.MaxValue, y, ref HorizBottom);
                            if (y > YAxisSettings.MinValue && y < YAxisSettings.MaxValue)
                            {
                                g.DrawLine(GridPen, HorizOrigin, HorizBottom);
                                TempString = FormatLabel(y, Axes.y, this.YAxisSettings.PrefixFormat);
                                TextWidth = g.MeasureString(TempString, this.Font).Width;
                                // Each label is right-aligned to the line's left end and raised 6
                                // pixels, so it sits centred on the line in the left margin.
                                HorizOrigin.X = HorizOrigin.X - (int)TextWidth;
                                HorizOrigin.Y = HorizOrigin.Y - 6;
                                g.DrawString(TempString, this.Font, GridBrush, HorizOrigin);
                            }
                            y = y + LineSpacing;
                        } while (y < YAxisSettings.MaxValue);
                    }
                }
                if (GridSettings.MinorXGridLinesCount > 0 && XAxisSettings.MinValue < XAxisSettings.MaxValue)
                {
                    double x, LineSpacing;
                    string TempString;
                    double textWidth;
                    LineSpacing = CalculateGridLineSpacing(Axes.x);
                    if (_Graphs.GraphType != GraphControlType.Bar)
                    {
                        x = XAxisSettings.MinValue - (XAxisSettings.MinValue % LineSpacing);
                        if (LineSpacing > 0)
                        {
                            do
                            {
                                // Recalculated here because CalculateXYpoint needs a current
                                // XMultiplier, and Redraw calls DrawGrid before any dataset
                                // drawing recalculates it again.
                                XMultiplier = DrawingField.Width / (XAxisSettings.MaxValue - XAxisSettings.MinValue);
                                CalculateXYpoint(x, YAxisSettings.MinValue, ref HorizOrigin);
                                CalculateXYpoint(x, YAxisSettings.MaxValue, ref HorizBottom);
                                if (x > XAxisSettings.MinValue && x < XAxisSettings.MaxValue)
                                {
                                    g.DrawLine(GridPen, HorizOrigin, HorizBottom);
                                    TempString = FormatLabel(x, Axes.x, this.XAxisSettings.PrefixFormat);
                                    textWidth = g.MeasureString(TempString, this.Font).Width;
                                    // X labels are centred below each vertical line, because the
                                    // origin point is at the line's bottom end.
                                    HorizOrigin.X = HorizOrigin.X - (int)(textWidth / 2 + 0.5);
                                    g.DrawString(TempString, this.Font, GridBrush, HorizOrigin);
                                }
                                x = x + LineSpacing;
                            } while (x < XAxisSettings.MaxValue);
                        }
                    }
                    else
                    {
                        x = XAxisSettings.MinValue - (XAxisSettings.MinValue % LineSpacing);
                        if (LineSpacing > 0)
                        {
                            do
                            {
                                XMultiplier = DrawingField.Width / (XAxisSettings.MaxValue - XAxisSettings.MinValue);
                                CalculateXYpoint(x, YAxisSettings.MinValue, ref HorizOrigin);
                                CalculateXYpoint(x, YAxisSettings.MaxValue, ref HorizBottom);
                                if (x > XAxisSettings.MinValue && x < XAxisSettings.MaxValue)
                                {
                                    g.DrawLine(GridPen, HorizOrigin, HorizBottom);
                                    TempString = FormatLabel(x, Axes.x, this.XAxisSettings.PrefixFormat);
                                    textWidth = g.MeasureString(TempString, this.Font).Width;
                                    HorizOrigin.X = HorizOrigin.X - (int)(textWidth / 2 + 0.5);
                                    g.DrawString(TempString, this.Font, GridBrush, HorizOrigin);
                                }
                                x = x + LineSpacing;
                            } while (x < XAxisSettings.MaxValue);
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                // The major Y line is drawn at MajorYlineValue only when InRange accepts it
                // against the Y axis limits. Its label is skipped when the second point reports
                // clipping, because each call to the clipping overload resets the flag.
                if (GridSettings.MajorYline && Alsalix.Utils.InRange(GridSettings.MajorYlineValue, YAxisSettings.MinValue, YAxisSettings.MaxValue))
                {
                    CalculateXYpoint(XAxisSettings.MinValue, GridSettings.MajorYlineValue, ref HorizOrigin, ref Clipping);
                    CalculateXYpoint(XAxisSettings.MaxValue, GridSettings.MajorYlineValue, ref HorizBottom, ref Clipping);
                    g.DrawLine(AxisPen, HorizOrigin, HorizBottom);
                    System.Drawing.Point TextOrigin = new System.Drawing.Point();
                    string TempString;
                    double textWidth;
                    TempString = FormatLabel(GridSettings.MajorYlineValue, Axes.y);
                    textWidth = g.MeasureString(TempString, this.Font).Width;
                    TextOrigin.X = DrawingField.Left - (int)textWidth;
                    TextOrigin.Y = (int)(HorizOrigin.Y - 6);
                    if (!Clipping)
                    {
                        g.DrawString(TempString, this.Font, AxisBrush, TextOrigin);
                    }
                }
                // The major X line runs from the top edge to the bottom edge at MajorXlineValue,
                // and its label is centred under the bottom end.
                if (GridSettings.MajorXline && Alsalix.Utils.InRange(GridSettings.MajorXlineValue, XAxisSettings.MinValue, XAxisSettings.MaxValue))
                {
                    CalculateXYpoint(GridSettings.MajorXlineValue, YAxisSettings.MaxValue, ref HorizOrigin, ref Clipping);
                    CalculateXYpoint(GridSettings.MajorXlineValue, YAxisSettings.MinValue, ref HorizBottom, ref Clipping);
                    g.DrawLine(AxisPen, HorizOrigin, HorizBottom);
                    System.Drawing.Point TextOrigin = new System.Drawing.Point();
                    string TempString;
                    double TextWidth;
                    TempString = FormatLabel(GridSettings.MajorXlineValue, Axes.x);
                    TextWidth = g.MeasureString(TempString, this.Font).Width;
                    TextOrigin.X = HorizBottom.X - (int)TextWidth / 2;
                    TextOrigin.Y = HorizBottom.Y;
                    if (!Clipping)
                    {
                        g.DrawString(TempString, this.Font, AxisBrush, TextOrigin);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Special FindBar used to find the barIndex (from possibly decimal values) needed to determine the selected bar.
        /// </summary>
        /// <param name="Xval">x-axis position</param>
        /// <param name="BarIndex">Index of the bar that is currently selected</param>
        private void FindBar(double Xval, ref int BarIndex)
        {
            // Finds the bar in the current dataset whose bin contains Xval. A bin ends midway
            // between neighbouring X values. Example: X 0, 1, 2, 3 and Xval 1.3: the midpoint 1.5
            // is the first value past 1.3, so i ends at 2 and BarIndex is 1. An Xval outside the
            // axis range breaks into an attached debugger and leaves BarIndex unchanged.
            int i = 0;
            bool found = false;


            if (Xval >= this.XAxisSettings.MinValue && Xval <= this.XAxisSettings.MaxValue)
            {
                //Search the interval where Xval falls in
                while (i < this.Graphs[this.Graphs.CurrentGraph].Xdata.Length - 1 && found == false)
                    {
                        if ((Graphs[this.Graphs.CurrentGraph].Xdata[i] ) > Xval)
                        {
                            found = true;
                        }
                        else
                        {
                            double tempBinMax = (this.Graphs[this.Graphs.CurrentGraph].Xdata[i] + this.Graphs[this.Graphs.CurrentGraph].Xdata[i + 1]) / 2;
                            if (tempBinMax > Xval)
                            {
                                found = true;
                            }
                        }
                        i++;
                    }
                BarIndex = i-1;
            }
            else
            {
                Debugger.Break();
            }
        }

        /// <summary>
        /// Labels use plain notation unless a caller asks for prefix notation.
        /// </summary>
        private string FormatLabel(double Value, Axes Axe) { return FormatLabel(Value, Axe, false); }
        private string FormatLabel(double Value, Axes Axe, bool PrefixNotation)
        {
            string LabelString;
            // The label format comes from the axis settings. Int and Hex both use Convert.ToInt32,
            // which rounds halves to even, so 2.5 gives 2, and which throws OverflowException
            // outside the int range.
            GraphLabelFormat LabelFormat = GraphLabelFormat.Int;

            if (Axe == Axes.x)
            {
                LabelFormat = XAxisSettings.LabelFormat;
            }
            else
            {
                LabelFormat = YAxisSettings.LabelFormat;
            }
            uint NrOfDecimals;
            switch (LabelFormat)
            {
                case GraphLabelFormat.Int:
                    LabelString = Convert.ToInt32(Value).ToString();
                    break;
                case GraphLabelFormat.Float:
                    if (Axe == Axes.x)
                    {
                        NrOfDecimals = XAxisSettings.Decimals;
                    }
                    else
                    {
                        NrOfDecimals = YAxisSettings.Decimals;
                    }
                    if (PrefixNotation)
                    {
                        LabelString = Alsalix.Utils.PrefixNotation(Value, (int)NrOfDecimals);
                    }
                    else
                    {
                        // The format string is "F0" followed by the decimal count. Example: 6
                        // decimals gives "F06", which .NET reads as fixed-point with 6 digits, so
                        // 1.5 becomes "1.500000".
                        LabelString = Value.ToString(string.Format("F0{0}", NrOfDecimals));
                    }
                    break;
                case GraphLabelFormat.Hex:
                    // Uppercase hexadecimal with a "0x" prefix. Example: 255 gives "0xFF".
                    LabelString = string.Format("{0:X}", Convert.ToInt32(Value));
                    LabelString = "0x" + LabelString;
                    break;
                default:
                    LabelString = null;
                    break;
            }
            return LabelString;
        }
        /// <summary>
        /// Clips the specified value between lower and upper limit
        /// </summary>
        /// <param name="Value">The value to clip</param>
        /// <param name="LowerLimit">The minimum limit allowed</param>
        /// <param name="UpperLimit">The maximum limit allowed</param>
        /// <returns>Value if value is between lower- and upper limit, <br />
        /// lower- or upper limit otherwise</returns>
        private static double ClipValue(double Value, double LowerLimit, double UpperLimit)
        {
            // The lower limit is tested first, so if the limits are reversed a value below the
            // lower limit returns the lower limit.
            if (Value < LowerLimit)
            {
                Value = LowerLimit;
            }
            else if (Value > UpperLimit)
            {
                Value = UpperLimit;
            }
            return Value;
        }
        /// <summary>
        /// Clips the value between the lower- and upper limit
        /// </summary>
        /// <param name="Value">The value to clip</param>
        /// <param name="LowerLimit">The minimum limit allowed</param>
        /// <param name="UpperLimit">The maximum limit allowed</param>
        /// <returns>Value if value is between lower- and upper limit, <br />
        /// lower- or upper limit otherwise</returns>
        private static int ClipValue(int Value, int LowerLimit, int UpperLimit)
        {
            // The integer version of the same clamp, used for pixel coordinates and search
            // indices.
            if (Value < LowerLimit)
            {
                Value = LowerLimit;
            }
            else if (Value > UpperLimit)
            {
                Value = UpperLimit;
            }
            return Value;
        }
        /// <summary>
        /// Adds the specified point to the last line in the Linepointslist
        /// </summary>
        /// <param name="Point"></param>
        private void LineTo(System.Drawing.Point Point)
        {
            // Appends the point to the last trace unless it equals that trace's last point. A
            // trace must already exist, so MoveTo has to run first; AddLine always calls MoveTo
            // before LineTo.
            System.Drawing.Point P = new System.Drawing.Point();
            if (this.LinePointsList.Count > 0)
            {
                P = this.LinePointsList[this.LinePointsList.Count - 1][this.LinePointsList[this.LinePointsList.Count - 1].Count - 1];
            }
            if (Point != P)
            {
                this.LinePointsList[this.LinePointsList.Count - 1].Add(Point);
            }
        }
        /// <summary>
        /// Adds the specified point to the last line in the Linepointslist
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void LineTo(int x, int y)
        {
            // Same as the Point overload, for separate coordinates, and with the same requirement
            // that a trace already exists.
            System.Drawing.Point P = new System.Drawing.Point();
            System.Drawing.Point Point = new System.Drawing.Point(x, y);
            if (this.LinePointsList.Count > 0)
            {
                P = this.LinePointsList[this.LinePointsList.Count - 1][this.LinePointsList[this.LinePointsList.Count - 1].Count - 1];
            }
            if (Point != P)
            {
                this.LinePointsList[this.LinePointsList.Count - 1].Add(Point);
            }
        }
        private void LoadDefaultValues()
        {
            // Resets axes, zoom factor, mouse mode, cursors and margins. GridSettings, GraphTitle
            // and the colours are kept. New AxisSettings objects bring back the defaults, and Add
            // leaves cursor 1 as the current cursor after the loop.
            this.Origin.X = 0;
            this.Origin.Y = 0;
            this.CursorDisplMode_Now = MouseModes.Normal;
            this.ZoomFactor = 1.5;
            this.XAxisSettings = new AxisSettings();
            this.YAxisSettings = new AxisSettings();
            this.grCursors.Clear();
            {
                GraphCursorData tempCursor;
                for (int c = 0; c < Graph.MaxCursors; c++)
                {
                    tempCursor = new GraphCursorData();
                    tempCursor.Graph = -1;
                    tempCursor.Element = -1;
                    this.grCursors.Add(tempCursor);
                }
            }
            Margin_Left = MINLFTMARGIN;
            Margin_Right = MINRGTMARGIN;
            Margin_Top = MINTOPMARGIN;
            Margin_Bottom = MINBOTMARGIN;
        }
        /// <summary>
        /// assigns LinepointsList(LinepointsList.Count-1 as the currenttracelist - needed to correctly form the graph
        /// </summary>
        /// <param name="Point"></param>
        private void MoveTo(System.Drawing.Point Point)
        {
            // Starts a new trace holding this point, unless the point equals the last point of the
            // current trace. In that case the next LineTo continues the existing polyline, and the
            // two joined segments become one trace.
            System.Drawing.Point P = new System.Drawing.Point();
            if (this.LinePointsList.Count > 0)
            {
                P = this.LinePointsList[this.LinePointsList.Count - 1][this.LinePointsList[this.LinePointsList.Count - 1].Count - 1];
            }
            if (Point != P)
            { // And create a new trace
                this.LinePointsList.Add(new List<System.Drawing.Point>());
                this.LinePointsList[this.LinePointsList.Count - 1].Add(Point); //move to
            }
        }
        /// <summary>
        /// assigns LinepointsList(LinepointsList.Count-1 as the currenttracelist - needed to correctly form the graph
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void MoveTo(int x, int y)
        {
            System.Drawing.Point P = new System.Drawing.Point();
            System.Drawing.Point Point = new System.Drawing.Point(x, y);
            if (this.LinePointsList.Count > 0)
            {
                P = this.LinePointsList[this.LinePointsList.Count - 1][this.LinePointsList[this.LinePointsList.Count - 1].Count - 1];
            }
            if (Point != P) //If this isn't done the other parts of the trace won't be formed (because if they are the same the new trace will be the new pointlist[pointlist.count-1]) and won't be added to the Linepointslist
            { // And create a new trace
                this.LinePointsList.Add(new List<System.Drawing.Point>());
                this.LinePointsList[this.LinePointsList.Count - 1].Add(Point); //move to
            }
        }
        private void PaintCursor(int cursor, Graphics g)
        {
            // Draws one cursor as a crosshair through its data point and a 30-pixel box around it.
            // Cursor 0 is dotted and cursor 1 dashed, both in a lightened copy of the dataset
            // colour.
            System.Drawing.Point pixelPos = new System.Drawing.Point();
            Pen CursorPen;
            Rectangle gBox = new Rectangle();
            int graph = grCursors[cursor].Graph;
            if (graph >= 0 && graph < Graphs.Count)
            {
                //Make sure that we do not try to paint cursors outside of the graphs bounds
                if (grCursors[cursor].Element < 0)
                {
                    grCursors[cursor].Element = 0;
                }
                else
                {
                    if (grCursors[cursor].Element >= Graphs[graph].Xdata.Length - 1)
                    {
                        grCursors[cursor].Element = Graphs[graph].Xdata.Length - 1;
                    }
                    if (grCursors[cursor].Element >= Graphs[graph].Ydata.Length - 1)
                    {
                        grCursors[cursor].Element = Graphs[graph].Ydata.Length - 1;
                    }
                }
                CursorPen = new Pen(_Graphs[graph].GraphColor);
                CursorPen.Color = ControlPaint.Light(CursorPen.Color, 1.25F);
                if (cursor == 0)
                {
                    CursorPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }
                else
                {
                    CursorPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
                bool clipping = false;
                CalculateXYpoint(_Graphs[graph].Xdata[grCursors[cursor].Element], _Graphs[graph].Ydata[grCursors[cursor].Element], ref pixelPos, ref clipping);
                // The pixel position is stored on the cursor. Each crosshair line is drawn only
                // when its coordinate lies inside the field, and the box only when the point
                // itself is not clipped.
                grCursors[cursor].X = pixelPos.X;
                grCursors[cursor].Y = pixelPos.Y;
                if (ExtendedDrawingField.Contains(grCursors[cursor].X, DrawingField.Location.Y))
                {
                    g.DrawLine(CursorPen, grCursors[cursor].X, DrawingField.Bottom, grCursors[cursor].X, DrawingField.Top);
                }
                if (ExtendedDrawingField.Contains(DrawingField.Location.X, grCursors[cursor].Y))
                {
                    g.DrawLine(CursorPen, DrawingField.Left, grCursors[cursor].Y, DrawingField.Right, grCursors[cursor].Y);
                }
                if (!clipping)
                {
                    gBox.X = grCursors[cursor].X - CursorBoxSize;
                    gBox.Y = grCursors[cursor].Y - CursorBoxSize;
                    // A box of 2 * CursorBoxSize centres on the point.
                    gBox.Width = 2 * CursorBoxSize;
                    gBox.Height = 2 * CursorBoxSize;
                    g.DrawRectangle(CursorPen, gBox);
                }
            }
        }
        private void PaintCursorText(Graphics g, bool BlackText)
        {
            // One readout line per attached cursor, drawn below the X axis in the dataset's
            // colour: cursor 0 at Origin.Y + 12 and cursor 1 at Origin.Y + 24. When both cursors
            // are attached, the delta line goes 150 pixels to the right at Origin.Y + 18.
            String s;
            System.Drawing.Point p = new System.Drawing.Point();
            Brush b;
            for (int cursor = 0; cursor < grCursors.Count; cursor++)
            {
                if (grCursors[cursor].Graph >= 0 && grCursors[cursor].Graph < Graphs.Count)
                {
                    s = CursorValToString(cursor, false);
                    p.X = Origin.X;
                    p.Y = Origin.Y + 12 * (cursor + 1);
                    b = new SolidBrush(_Graphs[grCursors[cursor].Graph].GraphColor);
                    g.DrawString(s, this.Font, b, p);
                }
            }
            if (grCursors[0].Graph >= 0 && grCursors[1].Graph >= 0 && grCursors[0].Graph < Graphs.Count && grCursors[1].Graph < Graphs.Count)
            {
                s = CursorValToString(0, true);
                p.X = Origin.X + 150;
                p.Y = Origin.Y + 18;
                if (BlackText)
                {
                    b = new SolidBrush(Color.Black);
                }
                else
                {
                    b = new SolidBrush(Color.White);
                }
                g.DrawString(s, this.Font, b, p);
            }

        }
        /// <summary>Recalculate the X-axes multiplier value</summary>
        private void RecalculateXMultiplier()
        {
            // Example: a 359-pixel field and a range of 0 to 10 give 35.9 pixels per unit. A zero
            // range gives 0 instead of dividing by zero.
            if ((this.XAxisSettings.MaxValue - this.XAxisSettings.MinValue) == 0)
            {
                this.XMultiplier = 0;
            }
            else
            {
                this.XMultiplier = this.DrawingField.Width / (this.XAxisSettings.MaxValue - this.XAxisSettings.MinValue);
            }
        }

        /// <summary>Recalculate the Y-axes multiplier value</summary>
        private void RecalculateYMultiplier()
        {
            if ((this.YAxisSettings.MaxValue - this.YAxisSettings.MinValue) == 0)
            {
                this.YMultiplier = 0;
            }
            else
            {
                this.YMultiplier = DrawingField.Height / (this.YAxisSettings.MaxValue - this.YAxisSettings.MinValue);
            }
        }
        private void SetAxesLimits()
        {
            // Does nothing while the list is empty. Each axis follows the data range only when its
            // own Autoscale is on, and the multipliers are refreshed afterwards.
            if (_Graphs.Count > 0)
            {
                if (XAxisSettings.Autoscale)
                {
                    this.XAxisSettings.MinValue = _Graphs.GraphXmin;
                    this.XAxisSettings.MaxValue = _Graphs.GraphXmax;
                }
                if (YAxisSettings.Autoscale)
                {
                    this.YAxisSettings.MinValue = _Graphs.GraphYmin;
                    this.YAxisSettings.MaxValue = _Graphs.GraphYmax;
                }
                this.RecalculateXMultiplier();
                this.RecalculateYMultiplier();
            }
        }
        /// <summary>
        /// Sets the specified cursor to the graph ONLY if the graph has any valid data points
        /// (i.e. the graph's X and Y data arrays are not null and have common elements).<br />
        /// If the Graph number specified is highlighted already, the cursor will be unhighlighted.
        /// </summary>
        /// <param name="Cursor">Cursor to set</param>
        /// <param name="Graph">Graph to select</param>
        private void SetCursor(int Cursor, int Graph)
        {
            // Toggle rule: choosing the graph the cursor already sits on detaches it, and the
            // other cursor becomes current if this one was. A different graph is accepted only
            // when both data arrays exist and are non-empty; the cursor then goes to element 0 and
            // becomes current.
            if (this.grCursors[Cursor].Graph >= 0 && this.grCursors[Cursor].Graph == Graph)
            {
                this.grCursors[Cursor].Graph = -1;
                this.grCursors[Cursor].Element = -1;
                this.grCursors.CurrentCursor = (grCursors.CurrentCursor != Cursor) ? this.grCursors.CurrentCursor :
                                ((Cursor != 0) ? 0 : 1);
            }
            else
            {
                if (Graphs[Graph].Xdata != null && Graphs[Graph].Ydata != null && Graphs[Graph].Xdata.Length > 0 && Graphs[Graph].Ydata.Length > 0)
                {
                    this.grCursors[Cursor].Element = 0;
                    this.grCursors[Cursor].Graph = Graph;
                    this.grCursors.CurrentCursor = Cursor;
                }
            }
            // CursorStateChanged is raised even when the dataset had no data and the cursor stayed
            // as it was.
            CursorStateChanged(this, new CursorStateChangedEventArgs(Cursor));
        }
        private void ScreenpointToDoubles(System.Drawing.Point ScreenCoordinate, ref double Xval, ref double Yval)
        {
            // The linear inverse of CalculateXYpoint, with Y measured up from the bottom edge.
            // Example: Left 70, Width 400 and an X range of 0 to 10 map x = 170 to 2.5. Both
            // results are clamped into the axis ranges.
            double tempVal1 = ((ScreenCoordinate.X - DrawingField.Left) / (double)DrawingField.Width);
            double tempVal2 = ((DrawingField.Bottom - ScreenCoordinate.Y) / (double)DrawingField.Height);
            Xval = ((this.XAxisSettings.MaxValue - this.XAxisSettings.MinValue) * tempVal1) + this.XAxisSettings.MinValue;
            Yval = ((this.YAxisSettings.MaxValue - this.YAxisSettings.MinValue) * tempVal2) + this.YAxisSettings.MinValue;
            Xval = ClipValue(Xval, XAxisSettings.MinValue, XAxisSettings.MaxValue);
            Yval = ClipValue(Yval, YAxisSettings.MinValue, YAxisSettings.MaxValue);
        }
        private void ScreenpointToDoubles(System.Drawing.Point ScreenCoordinate, bool ToBin, ref double Xval, ref double Yval)
        {
            // The same conversion, but with ToBin set on a bar graph the X value snaps to the X of
            // the bar that FindBar picks in the current dataset.
            double tempVal1 = ((ScreenCoordinate.X - DrawingField.Left) / (double)DrawingField.Width);
            double tempVal2 = ((DrawingField.Bottom - ScreenCoordinate.Y) / (double)DrawingField.Height);
            Xval = ((this.XAxisSettings.MaxValue - this.XAxisSettings.MinValue) * tempVal1) + this.XAxisSettings.MinValue;
            if (ToBin == true && this.Graphs.GraphType == GraphControlType.Bar)
            {
                int TempIndex = 0;
                this.FindBar(Xval, ref TempIndex);
                Xval = this.Graphs[this.Graphs.CurrentGraph].Xdata[TempIndex];
            }
            Yval = ((this.YAxisSettings.MaxValue - this.YAxisSettings.MinValue) * tempVal2) + this.YAxisSettings.MinValue;
            Xval = ClipValue(Xval, XAxisSettings.MinValue, XAxisSettings.MaxValue);
            Yval = ClipValue(Yval, YAxisSettings.MinValue, YAxisSettings.MaxValue);
        }
        private System.Drawing.Point ValidateXYpoint(System.Drawing.Point Point, double a, double b)
        {
            // Moves a point outside the field onto the border it crosses, along y = a * x + b. It
            // returns the point unchanged when the slope shows the line cannot reach the field
            // from that side, which makes the caller's Contains test fail. Example: a = 1 and b =
            // 40 move (60,100) to (70,110).
            System.Drawing.Point ReturnPoint = new System.Drawing.Point();
            if (ExtendedDrawingField.Contains(Point)) //The point lies within the drawing field: It will be drawn
            {
                return Point;
            }
            if (Point.X < DrawingField.Left) //We're drawing a line from the left
            {
                ReturnPoint.X = this.DrawingField.Left;
                ReturnPoint.Y = (int)((a * ReturnPoint.X) + b + 0.5);
                if (ReturnPoint.Y > DrawingField.Bottom) //At left, but too low
                {
                    if (a >= 0)
                    {
                        return Point;
                    }
                    ReturnPoint.Y = DrawingField.Bottom;
                    ReturnPoint.X = (int)((ReturnPoint.Y - b) / a + 0.5);
                }
                else
                {
                    if (ReturnPoint.Y < DrawingField.Top) //At left, but too high
                    {
                        if (a <= 0)
                        {
                            return Point;
                        }
                        ReturnPoint.Y = DrawingField.Top;
                        ReturnPoint.X = (int)((ReturnPoint.Y - b) / a + 0.5);
                    } //If not, we're in the drawing field: draw the part in extendeddrwingfield
                }
            }
            else
            {
                if (Point.X > DrawingField.Right) //Drawing from the right side
                {
                    ReturnPoint.X = DrawingField.Right;
                    ReturnPoint.Y = (int)((a * ReturnPoint.X) + b + 0.5);
                    if (ReturnPoint.Y > DrawingField.Bottom) //at right, too low
                    {
                        if (a <= 0)
                        {
                            return Point;
                        }
                        ReturnPoint.Y = DrawingField.Bottom;
                        ReturnPoint.X = (int)((ReturnPoint.Y - b) / a + 0.5);
                    }
                    else
                    {
                        if (ReturnPoint.Y < DrawingField.Top) //At right,too high
                        {
                            if (a >= 0)
                            {
                                return Point;
                            }
                            ReturnPoint.Y = DrawingField.Top;
                            ReturnPoint.X = (int)((ReturnPoint.Y - b) / a + 0.5);
                        } //if not drawing in field...
                    }
                }
                else
                {
                    // Division by a is possible because only diagonal segments get here, and those
                    // have nonzero dX and dY, so the slope is never 0.
                    if (Point.Y < DrawingField.Top) //From above: argument about horizontal line
                    {
                        ReturnPoint.Y = DrawingField.Top;
                        ReturnPoint.X = (int)(((ReturnPoint.Y - b) / a) + 0.5);
                        if (ReturnPoint.X > DrawingField.Right)
                        {
                            if (a >= 0)
                            {
                                return Point;
                            }
                            ReturnPoint.X = DrawingField.Right;
                            ReturnPoint.Y = (int)((a * ReturnPoint.X) + b + 0.5);
                        }
                        else
                        {
                            if (ReturnPoint.X < DrawingField.Left)
                            {
                                if (a <= 0)
                                {
                                    return Point;
                                }
                                ReturnPoint.X = DrawingField.Left;
                                ReturnPoint.Y = (int)((a * ReturnPoint.X) + b + 0.5);
                            } //if we're in the drawing field: draw the whole thing
                        }
                    }
                    else
                    {
                        if (Point.Y > DrawingField.Bottom) //From below: argument about horizontal line
                        {
                            ReturnPoint.Y = DrawingField.Bottom;
                            ReturnPoint.X = (int)(((ReturnPoint.Y - b) / a) + 0.5);
                            if (ReturnPoint.X > DrawingField.Right)
                            {
                                if (a <= 0)
                                {
                                    return Point;
                                }
                                ReturnPoint.X = DrawingField.Right;
                                ReturnPoint.Y = (int)((a * ReturnPoint.X) + b + 0.5);
                            }
                            else
                            {
                                if (ReturnPoint.X < DrawingField.Left)
                                {
                                    if (a >= 0)
                                    {
                                        return Point;
                                    }
                                    ReturnPoint.X = DrawingField.Left;
                                    ReturnPoint.Y = (int)((a * ReturnPoint.X) + b + 0.5);
                                }
                            }
                        }
                    }//endif drawing from the bottom
                }//endif drawning from the right
            }//endif drawing from the left
            return ReturnPoint;
        }

        private void Zoom(System.Drawing.Point ZoomCenter, double ZoomFactor)
        {
            // A factor above 1 zooms in and one below 1 zooms out, about the data point under
            // ZoomCenter. The window is shifted to stay inside the data bounds, and a window wider
            // than the full data range resets that axis to the full range. Example: X 0 to 100,
            // factor 1.5 and a click at 10 give -23.3 to 43.3, shifted to 0 to 66.7.
            double CenterXvalWorld = 0;
            double CenterYvalWorld = 0;
            if (DrawingField.Contains(ZoomCenter))
            {
                double xLow, xHigh, yLow, yHigh, xRange, yRange;
                double CurRang_x = this.XAxisSettings.MaxValue - this.XAxisSettings.MinValue;
                double CurRang_y = this.YAxisSettings.MaxValue - this.YAxisSettings.MinValue;
                xRange = CurRang_x / ZoomFactor;
                yRange = CurRang_y / ZoomFactor;
                ScreenpointToDoubles(ZoomCenter, ref CenterXvalWorld, ref CenterYvalWorld);
                xLow = CenterXvalWorld - (xRange / 2);
                xHigh = CenterXvalWorld + (xRange / 2);
                yLow = CenterYvalWorld - (yRange / 2);
                yHigh = CenterYvalWorld + (yRange / 2);
                if ((xHigh - xLow) <= _Graphs.GraphXRange)
                {
                    if (xLow < _Graphs.GraphXmin)
                    {
                        xLow = _Graphs.GraphXmin;
                        xHigh = xLow + xRange;
                    }
                    if (xHigh > _Graphs.GraphXmax)
                    {
                        xHigh = _Graphs.GraphXmax;
                        xLow = xHigh - xRange;
                    }
                    this.XAxisSettings.MinValue = xLow;
                    this.XAxisSettings.MaxValue = xHigh;
                }
                else
                {
                    this.XAxisSettings.MinValue = _Graphs.GraphXmin;
                    this.XAxisSettings.MaxValue = _Graphs.GraphXmax;
                }
                if ((yHigh - yLow) <= _Graphs.GraphYRange)
                {
                    if (yLow < _Graphs.GraphYmin)
                    {
                        yLow = _Graphs.GraphYmin;
                        yHigh = yLow + yRange;
                    }
                    if (yHigh > _Graphs.GraphYmax)
                    {
                        yHigh = _Graphs.GraphYmax;
                        yLow = yHigh - yRange;
                    }
                    this.YAxisSettings.MinValue = yLow;
                    this.YAxisSettings.MaxValue = yHigh;
                }
                else
                {
                    this.YAxisSettings.MinValue = _Graphs.GraphYmin;
                    this.YAxisSettings.MaxValue = _Graphs.GraphYmax;
                }
                this.Invalidate();
            }
        }
        private void ZoomArea(Rectangle ZoomArea)
        {
            // The rectangle must lie inside the extended field. Screen Y grows downward, so the
            // top-left corner gives Xmin and Ymax, and the bottom-right corner gives Xmax and
            // Ymin.
            if (ExtendedDrawingField.Contains(ZoomArea))
            {
                double Xmin = 0;
                double Xmax = 0;
                double Ymin = 0;
                double Ymax = 0;
                ScreenpointToDoubles(ZoomArea.Location, ref Xmin, ref Ymax);
                ScreenpointToDoubles(new System.Drawing.Point(ZoomArea.Right, ZoomArea.Bottom), ref Xmax, ref Ymin);
                this.XAxisSettings.MinValue = Xmin;
                this.XAxisSettings.MaxValue = Xmax;
                this.YAxisSettings.MinValue = Ymin;
                this.YAxisSettings.MaxValue = Ymax;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Wraps the event triggered by the GraphLineDataList.
        /// Raises the ActiveGraphChanging event of the Graph.
        /// </summary>
        private void _Graphs_CurrentGraphChanging(object sender, ActiveGraphChangingEventArgs e)
        {
            // Re-raises the list's event with the control as sender, and only when a subscriber
            // exists.
            if (this.ActiveGraphChanging != null)
            {
                this.ActiveGraphChanging(this, e);
            }
        }

        private void newGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form gets the control's own GridSettings object, and the repaint afterwards
            // shows whatever values it now holds.
            AppGraph.GraphGridSettingsForm f = new AppGraph.GraphGridSettingsForm(this.GridSettings);
            f.ShowDialog();
            f.Dispose();
            this.Invalidate();
        }
        /// <summary>
        /// Changes the background color of the graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BGColToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The repaint happens even when the colour dialog is cancelled.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.BackColor = this.colorDialog1.Color;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Fires when the mouse button is pressed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // In normal mode a press outside the field hit-tests the legend. A colour box toggles
            // cursor 0 with the left button or cursor 1 with the right, and a label selected with
            // the left button becomes the current dataset. A right press that hits neither opens
            // the context menu. Inside the field, the press moves an attached cursor to the mouse
            // X.
            base.OnMouseDown(e);
            this.MouseIsDown = true;
            switch (this.CursorDisplMode_Now)
            {
                case MouseModes.Normal:
                    {
                        if (!DrawingField.Contains(e.Location))
                        {
                            bool invalidate = false;
                            bool cursorChanged = false;
                            for (int c = 0; c < Graphs.Count; c++)
                            {
                                if (LegendaColorBoxes.Count > 0)
                                {
                                    // The legend lists are indexed by dataset number and rely on
                                    // DrawLegenda having added one entry per dataset in the last
                                    // Redraw.
                                    Rectangle tempLegenda = LegendaColorBoxes[c];
                                    if (tempLegenda.Contains(e.Location))
                                    {
                                        int cursor = -1;
                                        if (e.Button == MouseButtons.Left)
                                        {
                                            cursor = 0;
                                        }
                                        else if (e.Button == MouseButtons.Right)
                                        {
                                            cursor = 1;
                                        }
                                        if (cursor >= 0)
                                        {
                                            SetCursor(cursor, c);
                                        }
                                        cursorChanged = true;
                                        break;
                                    }
                                }
                                if (LegendaLabels.Count > 0)
                                {
                                    if (LegendaLabels[c].Contains(e.Location))
                                    {
                                        if (e.Button == MouseButtons.Left && this.Graphs[c] != null)
                                        {
                                            Graphs.CurrentGraph = c;
                                        }
                                        invalidate = true;
                                        break;
                                    }
                                }
                            }
                            if (cursorChanged || invalidate)
                            {
                                this.Invalidate();
                            }
                            if (!cursorChanged && !invalidate && e.Button == MouseButtons.Right)
                            {
                                GraphContextMenu.Show(this, e.Location);
                            }
                        }
                        else
                        {
                            if (this.grCursors[0].Graph >= 0 && e.Button == MouseButtons.Left)
                            {
                                CursorMovetoX(0, e.X);
                            }
                            else
                            {
                                if (this.grCursors[1].Graph >= 0 && e.Button == MouseButtons.Right)
                                {
                                    CursorMovetoX(1, e.X);
                                }
                            }
                        }
                        break;
                    }
                case MouseModes.Zoom:
                    {
                        // During a zoom drag the mouse is confined to the field's screen area, and
                        // the start point is clamped into the field. OnMouseUp or Escape releases
                        // the confinement.
                        System.Windows.Forms.Cursor.Clip = this.RectangleToScreen(ExtendedDrawingField);
                        MouseDownPos.X = (int)ClipValue(e.Location.X, DrawingField.Left, DrawingField.Right);
                        MouseDownPos.Y = (int)ClipValue(e.Location.Y, DrawingField.Top, DrawingField.Bottom);
                        break;
                    }
            }

        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Reacts only to a release that belongs to a press this control saw, which also lets
            // Escape cancel a drag by clearing MouseIsDown.
            if (MouseIsDown)
            {
                MouseIsDown = false;
                switch (this.CursorDisplMode_Now)
                {
                    case MouseModes.Normal:
                        {
                            break;
                        }
                    case MouseModes.Zoom:
                        {
                            // Setting the clip to the virtual screen frees the mouse again.
                            System.Windows.Forms.Cursor.Clip = System.Windows.Forms.SystemInformation.VirtualScreen;
                            // A release at the press point is a click: the left button zooms in by
                            // ZoomFactor and the right button zooms out by its inverse. A drag
                            // zooms to the tracked rectangle only when both its width and height
                            // are nonzero, and the rectangle is reset afterwards.
                            if (e.Location == MouseDownPos)
                            {
                                if (e.Button == MouseButtons.Left)
                                {
                                    this.Zoom(e.Location, this.ZoomFactor);
                                }
                                else
                                {
                                    if (e.Button == MouseButtons.Right)
                                    {
                                        this.Zoom(e.Location, 1 / this.ZoomFactor);
                                    }
                                }
                            }
                            else
                            {
                                if (e.Location.X != MouseDownPos.X && e.Location.Y != MouseDownPos.Y)
                                {
                                    this.ZoomArea(ZoomRect);
                                    ZoomRect.Location = new System.Drawing.Point(0, 0);
                                    ZoomRect.Size = new Size(0, 0);
                                }
                            }
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Moves the cursors (normal mode) or draws the zoom rectangle (zoom mode)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            switch (this.CursorDisplMode_Now)
            {
                case MouseModes.Normal:
                    {
                        // In normal mode, holding the left or right button inside the field drags
                        // cursor 0 or cursor 1 along the data.
                        bool LeftButtonDown = ((e.Button & MouseButtons.Left) != 0);
                        bool RightButtonDown = ((e.Button & MouseButtons.Right) != 0);
                        if (DrawingField.Contains(e.Location))
                        {
                            if ((LeftButtonDown))
                            {
                                this.CursorMovetoX(0, e.X);
                            }
                            if (RightButtonDown)
                            {
                                this.CursorMovetoX(1, e.X);
                            }
                        }
                        break;
                    }
                case MouseModes.Zoom:
                    {
                        if ((e.Button == MouseButtons.Left && this.MouseIsDown == true)) //Draw zoom rectangle
                        {
                            // DrawReversibleFrame inverts pixels, so drawing the previous frame
                            // again erases it before the new one is drawn. One pixel is added to
                            // the width and height so the frame includes the right and bottom
                            // edge.
                            Rectangle TempZoomRect = new Rectangle(this.ZoomRect.X, this.ZoomRect.Y, this.ZoomRect.Width + 1, this.ZoomRect.Height + 1);
                            if (ZoomRect.Width > 0 || ZoomRect.Height > 0)
                            {
                                ControlPaint.DrawReversibleFrame(this.RectangleToScreen(TempZoomRect), this.BackColor, FrameStyle.Dashed);
                            }
                            ZoomRect.Width = Math.Abs(e.X - MouseDownPos.X);
                            ZoomRect.Height = Math.Abs(e.Y - MouseDownPos.Y);
                            ZoomRect.X = Math.Min(e.X, MouseDownPos.X);
                            ZoomRect.Y = Math.Min(e.Y, MouseDownPos.Y);
                            TempZoomRect = this.ZoomRect;
                            TempZoomRect.Width += 1;
                            TempZoomRect.Height += 1;
                            ControlPaint.DrawReversibleFrame(this.RectangleToScreen(TempZoomRect), this.BackColor, FrameStyle.Dashed);
                        }
                        break;
                    }
            }
        }
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // The arrow keys handled below stay with the graph instead of moving the focus.
            e.IsInputKey |= e.KeyData == Keys.Left || e.KeyData == Keys.Right || e.KeyData == Keys.Up || e.KeyData == Keys.Down;
            // Escape during a zoom drag erases the frame, releases the mouse clip and cancels the
            // drag.
            if (this.MouseIsDown && this.CursorDisplMode_Now == MouseModes.Zoom)
            {
                if (e.KeyData == Keys.Escape)
                {
                    System.Windows.Forms.Cursor.Clip = System.Windows.Forms.SystemInformation.VirtualScreen;
                    Rectangle TempZoomRect = new Rectangle(this.ZoomRect.X, this.ZoomRect.Y, this.ZoomRect.Width + 1, this.ZoomRect.Height + 1);
                    ControlPaint.DrawReversibleFrame(this.RectangleToScreen(TempZoomRect), this.BackColor, FrameStyle.Dashed);
                    ZoomRect.Location = new System.Drawing.Point(0, 0);
                    ZoomRect.Size = new Size(0, 0);
                    MouseIsDown = false;
                }
            }
            else
            {
                // Left and Right move the current cursor by one element and redraw the cursors
                // straight on screen. Right is blocked only for a detached cursor or when the
                // element has reached the array length; PaintCursor clamps the index when drawing.
                if (e.KeyData == Keys.Left)
                {
                    if (this.grCursors[grCursors.CurrentCursor].Element > 0)
                    {
                        this.grCursors[grCursors.CurrentCursor].Element--;
                        using (Graphics screen = this.CreateGraphics()) DrawCursors(screen);
                    }
                }
                else
                {
                    if (e.KeyData == Keys.Right)
                    {
                        if (this.grCursors[grCursors.CurrentCursor].Graph >= 0)
                        {
                            if (this.grCursors[grCursors.CurrentCursor].Element < Graphs[this.grCursors[grCursors.CurrentCursor].Graph].Xdata.Length)
                            {
                                this.grCursors[grCursors.CurrentCursor].Element++;
                                using (Graphics screen = this.CreateGraphics()) DrawCursors(screen);
                            }
                        }
                    }
                    else
                    {
                        // Up and Down move the current cursor to the next or previous dataset
                        // index and keep its element, which PaintCursor clamps later. Up on a
                        // detached cursor (-1) attaches it to dataset 0.
                        if (e.KeyData == Keys.Up)
                        {
                            if (this.grCursors[grCursors.CurrentCursor].Graph < Graphs.Count - 1)
                            {
                                this.grCursors[grCursors.CurrentCursor].Graph++;
                            }
                            using (Graphics screen = this.CreateGraphics()) DrawCursors(screen);
                        }
                        else
                        {
                            if (e.KeyData == Keys.Down)
                            {
                                if (this.grCursors[grCursors.CurrentCursor].Graph > 0)
                                {
                                    this.grCursors[grCursors.CurrentCursor].Graph--;
                                }
                                using (Graphics screen = this.CreateGraphics()) DrawCursors(screen);
                            }
                            else
                            {
                                if (e.KeyData == Keys.Delete)
                                {
                                    // Delete asks GraphRemoving handlers first and removes the
                                    // current dataset only if none set Cancel. The list's RemoveAt
                                    // then chooses a new current dataset, and GraphRemoved
                                    // receives the index that was removed.
                                    if (this.Graphs.CurrentGraph >= 0)
                                    {
                                        RemovingGraphEventArgs args = new RemovingGraphEventArgs(this.Graphs.CurrentGraph, this.Graphs[this.Graphs.CurrentGraph]);
                                        this.GraphRemoving(this, args);
                                        if (!args.Cancel)
                                        {
                                            int indx = this.Graphs.CurrentGraph;
                                            this.Graphs.RemoveAt(this.Graphs.CurrentGraph);
                                            this.GraphRemoved(this, indx);
                                            this.Invalidate();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // The bitmap is redrawn in full on every paint, copied to the screen, and the cursors
            // are drawn over it.
            base.OnPaint(e);
            using (Graphics bitmapGraphics = Graphics.FromImage(this.bitmap))
                Redraw(bitmapGraphics);
            e.Graphics.DrawImage(this.bitmap, 0, 0);
            DrawCursors(e.Graphics);
        }
        protected override void OnResize(EventArgs e)
        {
            System.Drawing.Size P = this.Size;
            // A new bitmap is made only for a positive width and height, because a Bitmap cannot
            // be created with a zero dimension. The old one is disposed first to release its
            // memory.
            if (P.Width > 0)
            {
                if (P.Height > 0)
                {
                    if (this.bitmap != null)
                        this.bitmap.Dispose();
                    this.bitmap = new Bitmap(this.Size.Width, this.Size.Height);
                    this.Invalidate();
                }
            }
            base.OnResize(e);
        }

        private void toolStripButton_zmFull_Click(object sender, EventArgs e)
        {
            this.ZoomFull();
        }
        private void toolStripButton_zmInOutArea_Click(object sender, EventArgs e)
        {
            // The button works as a toggle between zoom mode and normal mode.
            this.toolStripButton_zmInOutArea.Checked = !this.toolStripButton_zmInOutArea.Checked;
            if (this.toolStripButton_zmInOutArea.Checked == true)
            {
                this.SetMousePointer(MouseModes.Zoom);
            }
            else
            {
                this.SetMousePointer(MouseModes.Normal);
            }
        }
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The page is drawn black on white in the printer's margin area, with black cursor
            // text and no bitmap copy. Redraw also sets DrawingField and the margins for the page,
            // and they stay that way until the next screen paint. The original colours are
            // restored at the end.
            Color oldFore, oldBack;
            oldFore = this.ForeColor;
            oldBack = this.BackColor;
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
            this.Redraw(e.Graphics, new Point(e.MarginBounds.Location.X, e.MarginBounds.Location.Y), e.MarginBounds.Size);
            DrawCursors(e.Graphics, true, false);
            this.ForeColor = oldFore;
            this.BackColor = oldBack;
        }

        protected override void Dispose(bool disposing)
        {
            // The bitmap is disposed together with the designer components, and only when
            // disposing is true and components exist.
            if (disposing && (components != null))
            {
                components.Dispose();
                bitmap.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alsalix.Controls.AppGraph.Graph));
            this.GraphContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BGColToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.GraphToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_zmFull = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_zmInOutArea = new System.Windows.Forms.ToolStripButton();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.GraphContextMenu.SuspendLayout();
            this.GraphToolBar.SuspendLayout();
            this.SuspendLayout();
            //
            //GraphContextMenu
            //
            this.GraphContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BGColToolStripMenuItem,
            this.newGridToolStripMenuItem});
            this.GraphContextMenu.Name = "contextMenuStrip1";
            this.GraphContextMenu.Size = new System.Drawing.Size(170, 48);
            //
            //BGColToolStripMenuItem
            //
            this.BGColToolStripMenuItem.Name = "BGColToolStripMenuItem";
            this.BGColToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.BGColToolStripMenuItem.Text = "Background Color";
            this.BGColToolStripMenuItem.Click += new System.EventHandler(this.BGColToolStripMenuItem_Click);
            //
            //newGridToolStripMenuItem
            //
            this.newGridToolStripMenuItem.Name = "newGridToolStripMenuItem";
            this.newGridToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.newGridToolStripMenuItem.Text = "Grid Settings...";
            this.newGridToolStripMenuItem.Click += new System.EventHandler(this.newGridToolStripMenuItem_Click);
            //
            //GraphToolBar
            //
            this.GraphToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_zmFull,
            this.toolStripButton_zmInOutArea});
            this.GraphToolBar.Location = new System.Drawing.Point(0, 0);
            this.GraphToolBar.Name = "GraphToolBar";
            this.GraphToolBar.Size = new System.Drawing.Size(439, 25);
            this.GraphToolBar.TabIndex = 4;
            this.GraphToolBar.Text = "toolStrip1";
            this.GraphToolBar.Visible = false;
            //
            //toolStripButton_zmFull
            //
            this.toolStripButton_zmFull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_zmFull.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_zmFull.Image")));
            this.toolStripButton_zmFull.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_zmFull.Name = "toolStripButton_zmFull";
            this.toolStripButton_zmFull.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_zmFull.Text = "Zoom Full";
            this.toolStripButton_zmFull.Click += new System.EventHandler(this.toolStripButton_zmFull_Click);
            //
            //toolStripButton_zmInOutArea
            //
            this.toolStripButton_zmInOutArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_zmInOutArea.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_zmInOutArea.Image")));
            this.toolStripButton_zmInOutArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_zmInOutArea.Name = "toolStripButton_zmInOutArea";
            this.toolStripButton_zmInOutArea.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_zmInOutArea.Text = "Zoom In/Out/Area";
            this.toolStripButton_zmInOutArea.Click += new System.EventHandler(this.toolStripButton_zmInOutArea_Click);
            //
            //printDocument1
            //
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            //
            //Graph
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.GraphToolBar);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "Graph";
            this.Size = new System.Drawing.Size(439, 234);
            this.GraphContextMenu.ResumeLayout(false);
            this.GraphToolBar.ResumeLayout(false);
            this.GraphToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip GraphContextMenu;
        private System.Windows.Forms.ToolStripMenuItem BGColToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newGridToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton_zmFull;
        private System.Windows.Forms.ToolStripButton toolStripButton_zmInOutArea;
        /// <summary>
        /// Public, so a host can show or place the zoom toolbar; InitializeComponent creates it
        /// hidden.
        /// </summary>
        public System.Windows.Forms.ToolStrip GraphToolBar; 
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
