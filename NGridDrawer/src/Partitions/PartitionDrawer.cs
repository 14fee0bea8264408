using System;
using System.Collections.Generic;
using System.Drawing;

namespace NGridDrawer.Partitions
{
    // Helper class to paint a session of Canvas partition.
    // Initialize session in Siwtch-Case statement witch calling this class.
    //.. case InitState: Initialize this instance and/or call Partition.InitSession...; next repaint; return;
    //.. case InitPaint: Initialize this instance and/or call Partition.InitSession...; get first(); PaintCurrent; current.next; repaint; return; 
    //.. case Painting: PaintCurrent; Current.next, repaint/exit; return;
    public class PartitionDrawer
    {
        PartitionGrid sessionPartition;

        public PartitionDrawer(IPartitionDrawer drawer)
        {
            Drawer = drawer;
        }

        protected IPartitionDrawer Drawer { get; set; }

        // ReSharper disable once InconsistentNaming
        protected IEnumerator<PartitionElement> ElementCursor { get; set; }
        public int PartitionCount
        {
            get
            {
                return sessionPartition.PartitionColumnCount*sessionPartition.PartitionLevelCount;
            }
        }
        public bool IsInitialized
        {
            // Current is null before the first MoveNext and after the end, so either case counts
            // as not initialized.
            get { return ElementCursor != null && ElementCursor.Current != null; }

        }
        public PartitionElement Current
        {
            get { return ElementCursor.Current; }
        }

        /// <summary>
        /// Reset enumerator cursor. Next call to Current will result by exception
        /// </summary>
        public bool ResetPaint()
        {
            bool isValid = true;
            if (ElementCursor != null && ElementCursor.Current != null)
               ElementCursor = sessionPartition.ElementEnumerator; else isValid = false;

            return isValid;
        }

        /// <summary>
        /// start new paint session
        /// </summary>
        /// <returns></returns>
        public bool InitializeSession(Graphics graphic, float[] clipHeights,
                                                   float[] clipWidths)
        {
            // Each session builds a fresh grid, so PartitionCount only holds for the latest
            // session.
            sessionPartition = Drawer.BuildPartition(graphic, clipHeights, clipWidths);
            ElementCursor = sessionPartition.ElementEnumerator;
            // Moves the cursor to the first cell; this returns false when the grid has no cells.
            return ElementCursor.MoveNext();
        }

        /// <summary>
        /// Paints the current cell and then advances. It returns false after the last cell, and
        /// from then on the drawer is uninitialized until a new session starts.
        /// </summary>
        public bool Paint(Graphics graphic, RectangleF clipBounds)
        {
            bool paint = IsInitialized;
            if (!paint) throw new InvalidOperationException("PartitionDrawer Must be set on initialized state first");

            Drawer.Paint(graphic, clipBounds, ElementCursor.Current);
            paint = ElementCursor.MoveNext();
            if (!paint)
                ElementCursor = null;

            return (ElementCursor != null);
        }
    }
}
