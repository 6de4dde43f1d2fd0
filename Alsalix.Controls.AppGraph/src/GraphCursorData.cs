namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Contains information about a graph cursor
    /// </summary>
    public class GraphCursorData
    {
        /// <summary>
        /// The graph the cursor is attached to.
        /// -1 indicates that the cursor is turned off.
        /// </summary>
        public int Graph;
        /// <summary>
        /// The element of the graph the cursor is attached to.
        /// -1 indicates that the cursor is turned off.
        /// </summary>
        public int Element;
        /// <summary>
        /// Horizontal screen coordinate of the cursor.
        /// </summary>
        public int X;
        /// <summary>
        /// Vertical screen coordinate of the cursor.
        /// </summary>
        public int Y;

        /// <summary>
        /// defailt constructor
        /// </summary>
        public GraphCursorData()
        {
            this.Element = -1;
            this.Graph = -1;
            this.X = 0;
            this.Y = 0;
        }
    }
}
