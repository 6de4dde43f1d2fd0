using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// A list of GraphCursorData
    /// </summary>
    public class GraphCursorDataList : List<AppGraph.GraphCursorData>
    {
        private int _curCursor = 0;

        /// <summary>
        /// Gets or sets the current cursor index.
        /// </summary>
        public int CurrentCursor
        {
            get { return _curCursor; }
            // Values not below Count are not stored, and the current cursor keeps its old value.
            set
            {
                if (value < this.Count)
                {
                    _curCursor = value;
                }
                else
                {
                    Debugger.Break();
                }
            }
        }
    }
}
