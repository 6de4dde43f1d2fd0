/*
 * Event data that carries two graph indices, one for before a change and one for after it. Both
 * can be set after construction, and the empty constructor leaves them at 0.
 */
using System;

namespace Alsalix.Controls.AppGraph
{
    public class AppGraphEventArgs : EventArgs 
    {
        private int _oldgraph;
        public int OldGraph
        {
            get { return _oldgraph; }
            set { _oldgraph = value; }
        }
        private int _newgraph;
        public int NewGraph
        {
            get { return _newgraph; }
            set { _newgraph = value; }
        }
        /// <summary>
        /// Empty constructor for the AppGraphEventArgs class
        /// </summary>
        public AppGraphEventArgs():base()
        {
        }
        public AppGraphEventArgs(int oldGraph, int newGraph) : base()
        {
            this.OldGraph = oldGraph;
            this.NewGraph = newGraph;
        }
    }
}
