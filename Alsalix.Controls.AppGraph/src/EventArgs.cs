using System;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Raised by ZoomFull with the graph control as sender.
    /// </summary>
    public delegate void OnGraphZoomedFit(object sender);

    /// <summary>
    /// Graph is the index the removed graph had.
    /// </summary>
    public delegate void onRemoveGraph(object sender, int Graph);

    public class CursorStateChangedEventArgs : EventArgs 
    {
        private int _cursorNumber;

        public int CursorNumber { get { return this._cursorNumber; } }
        /// <summary>
        /// cursor is the 0-based cursor index.
        /// </summary>
        public CursorStateChangedEventArgs(int cursor):base()
        {
            this._cursorNumber = cursor;
        }
    }
    /// <summary>
    /// Event data for the removal of a graph.
    /// </summary>
    public class RemovingGraphEventArgs : EventArgs
    {
        private AppGraph.GraphLineData _GraphData;
        public AppGraph.GraphLineData GraphData { get { return this._GraphData; } }
        private int _GraphNumber;
        public int GraphNumber { get { return this._GraphNumber; } }
        /// <summary>
        /// Gets or set a value indicating whether the removal of the current graph should be canceled.
        /// </summary>
        public bool Cancel = false;
        /// <summary>
        /// A handler sets Cancel to true to keep the graph.
        /// </summary>
        public RemovingGraphEventArgs(int GraphNumber, AppGraph.GraphLineData GraphData) : base()
        {
            this._GraphData = GraphData;
            this._GraphNumber = GraphNumber;
        }
    }
}
