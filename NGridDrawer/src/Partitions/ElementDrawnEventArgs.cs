using System;
using System.Drawing;

namespace NGridDrawer.Partitions
{
    /// <summary>
    /// Raised around the drawing of one element (a cell, a header cell); the sender is the element.
    /// ElementDrawing comes after the background is filled, ElementDrawn after the content.
    /// </summary>
    public class ElementDrawnEventArgs : EventArgs
    {
        private readonly Graphics _graphic;
        private readonly RectangleF _bounds;

        public ElementDrawnEventArgs(Graphics graphic, RectangleF bounds)
        {
            _graphic = graphic;
            _bounds = bounds;
        }

        public Graphics Graphic
        {
            get { return _graphic; }
        }

        public RectangleF Bounds
        {
            get { return _bounds; }
        }
    }
}
