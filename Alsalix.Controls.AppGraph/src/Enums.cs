namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Types of axes
    /// </summary>
    public enum Axes
    {
        /// <summary>
        /// Defines the Horizontal axes
        /// </summary>
        x,
        /// <summary>
        /// Defines the Vertical Axis
        /// </summary>
        y
    }
    /// <summary>
    /// The different control (graph) types
    /// </summary>
    public enum GraphControlType
    {
        /// <summary>
        /// The dataset will be drawn/displayed as lines
        /// </summary>
        Line,
        /// <summary>
        /// The dataset will be drawn/displayed as points
        /// </summary>
        Points,
        /// <summary>
        /// The dataset will be drawn/displayed as bars
        /// </summary>
        Bar,
        /// <summary>
        /// The dataset will be drawn/displayed as steps
        /// </summary>
        Step,
        /// <summary>
        /// Used to draw inverted steps
        /// </summary>
        invStep
    }
    /// <summary>
    /// Cursor-modes
    /// </summary>
    public enum MouseModes
    {
        /// <summary>
        /// No cursor-action
        /// </summary>
        Normal,
        /// <summary>
        /// AppGraph Zoom mode is active
        /// </summary>
        Zoom,
        /// <summary>
        /// Shows little double-arrows that allows the user to move (drag) the graph horizontally
        /// </summary>
        DragHorzntl,
        /// <summary>
        /// Shows little double-arrows that allows the user to move (drag) the graph vertically
        /// </summary>
        DragVertcl
    }
    /// <summary>
    /// Different label formats for the graph.
    /// </summary>
    public enum GraphLabelFormat
    {
        /// <summary>
        /// Integers will be used as axes label
        /// </summary>
        Int,
        /// <summary>
        /// Floats will be used as axes label
        /// </summary>
        Float,
        /// <summary>
        /// Hexadecimals will be used as axes label
        /// </summary>
        Hex
    }
}
