/*
 * Composite block that stacks its children top to bottom in the order they were added. GetSize
 * adds up the child heights and keeps the widest child width. Draw hands each child a slice of the
 * remaining bounds, as tall as that child measures against the space still left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NGridDrawer.Report.Layout
{
    /// <summary>
    /// Stacks blocks one under another: as wide as the widest, as high as all together.
    /// </summary>
    public class BlockLayoutVertical : BlockAbstract
    {
        private readonly List<IBlock> _blocks = new List<IBlock>();

        public void AddBlock(IBlock block)
        {
            _blocks.Add(block);
        }

        public bool IsEmpty
        {
            get { return _blocks.Count == 0; }
        }

        public override SizeF GetSize(Graphics graphic, SizeF clipSize)
        {
            var size = SizeF.Empty;
            // Example: children measuring 100×20 and 80×30 give 100×50 before the base GetSize is
            // applied. With no blocks the size passed on is SizeF.Empty.
            foreach (var block in _blocks)
            {
                var blockSize = block.GetSize(graphic, clipSize);
                size.Width = Math.Max(size.Width, blockSize.Width);
                size.Height += blockSize.Height;
            }
            return base.GetSize(graphic, size);
        }

        public override void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds)
        {
            var bounds = Inbounds(graphic, clipBounds);
            foreach (var block in _blocks)
            {
                // Each child is measured again against what is left, with the full width but only
                // the remaining height.
                var height = block.GetSize(graphic, bounds.Size).Height;
                block.Draw(graphic, codes, new RectangleF(bounds.X, bounds.Y, bounds.Width, height));
                // Moving the top down and shrinking the height puts the next child directly below
                // this one.
                bounds.Y += height;
                bounds.Height -= height;
            }
        }
    }
}
