using System;
using System.Collections.Generic;

namespace Alsalix.Controls.AppGraph
{
    /// <summary>
    /// holds the internally used cursor calculions once the cursors are plotted
    /// </summary>
    internal class GraphCursorData
    {
        /// <summary>
        /// The X index were the cursor have been placed on the graph
        /// </summary>
        public int Element;

        /// <summary>
        /// the graph line index were the cursors are interconnected
        /// </summary>
        public int Graph;

        /// <summary>
        /// the X dimneional pixel loction of the point before the cursor
        /// </summary>
        public int X;

        /// <summary>
        /// the Y dimensional Pixel location of the point before the cursor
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

    /// <summary>
    /// holds a collection of GraphCursorData objects     
    /// </summary>
    internal class GraphCursorDataList : List<GraphCursorData>
    {
        /// <summary>
        /// Every added cursor becomes the current one.
        /// </summary>
        public void Add(GraphCursorData item)
        {
            base.Add(item);
            if (this.Count > 0)
            {
                this.CurrentCursor = Count - 1;
            }

        }

        public void RemoveAt(int index)
        {
            // Indexes outside the list are ignored and do nothing.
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


        public void Remove(GraphCursorData cursor)
        {
            // If the cursor is not in the list, nothing is removed, but the current index is still
            // clamped.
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

        public void Clear()
        {
            base.Clear();
            this.CurrentCursor = -1;
        }

        /// <summary>
        /// -1 means no cursor is current. It is not checked against Count when set directly.
        /// </summary>
        public int CurrentCursor = -1;






    }
}
