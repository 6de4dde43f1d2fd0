using System;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// Used as subargument in the <see cref="Alsalix.Controls.AppGraph.Graph"/> event 
    /// <see cref="Alsalix.Controls.AppGraph.Graph.ActiveGraphChanging"/>.
    /// </summary>
    public class ActiveGraphChangingEventArgs : EventArgs
    {
        /// <summary>
        /// Index of the graph about to become current, or -1 for none. It is raised before the list
        /// stores the new index.
        /// </summary>
        private int _activegraph;
        public int ActiveGraph
        {
            get { return _activegraph; }
        }

        public ActiveGraphChangingEventArgs(int grph)
            : base()
        {
            _activegraph = grph;
        }
    }
}
