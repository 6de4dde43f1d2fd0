/*
 * A list of cursor records that also tracks which cursor is current. Add makes the new entry
 * current, and Clear sets the index to -1. After Remove or RemoveAt the index is pulled back to
 * the last valid entry, or to -1 when the list is empty.
 */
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
            set
            {
                // Any value below Count is accepted, including -1. A larger value breaks into an
                // attached debugger and keeps the old index.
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

        /// <summary>
        /// After the Graph constructor adds its two cursors, the last added, cursor 1, is current.
        /// </summary>
        public new void Add(GraphCursorData item)
        {
            base.Add(item);
            if (this.Count > 0)
            {
                this.CurrentCursor = Count - 1;
            }

        }

        public new void RemoveAt(int index)
        {
            // An index outside the list is ignored without any error.
            if (index >= 0 && index < this.Count)
            {
                base.RemoveAt(index);


                //recalculate current Cursor
                if (this.CurrentCursor > this.Count - 1)
                {
                    this.CurrentCursor = this.Count - 1;
                }
                if (this.CurrentCursor < 0)
                {
                    if (this.Count > 0)
                    {
                        this.CurrentCursor = 0;
                    }
                    else
                    {
                        this.CurrentCursor = -1;
                    }

                }

            }
        }


        public new void Remove(GraphCursorData cursor)
        {
            base.Remove(cursor);

            //recalculate current Cursor
            if (this.CurrentCursor > this.Count - 1)
            {
                this.CurrentCursor = this.Count - 1;
            }
            if (this.CurrentCursor < 0)
            {
                if (this.Count > 0)
                {
                    this.CurrentCursor = 0;
                }
                else
                {
                    this.CurrentCursor = -1;
                }

            }

        }

        /// <summary>
        /// Clear hides the base method, so only calls made through this type reset the index to -1.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.CurrentCursor = -1;
        }
    }
}
