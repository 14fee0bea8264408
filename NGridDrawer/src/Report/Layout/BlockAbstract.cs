using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NGridDrawer.Report.Layout
{
    public abstract class BlockAbstract : IBlock
    {
        Padding _padding;

        /// <summary>
        /// Render block's content.
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="codes"></param>
        /// <param name="clipBounds"></param>
        public abstract void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds);

        /// <summary>
        /// Return / set margin around the block's content.
        /// </summary>
        public virtual Padding Padding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        /// <summary>
        /// Return block's content size. (InBounds of block's padding)
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="clipSize"></param>
        /// <returns></returns>
        public virtual SizeF GetSize(Graphics graphic, SizeF clipSize)
        {
            // GetSize grows the given size by the padding; it does not shrink it.
            if (!Padding.Equals(Padding.Empty))
            {
                clipSize.Width += Padding.Left + Padding.Right;
                clipSize.Height += Padding.Top + Padding.Bottom;
            }

            return clipSize;
        }

        /// <summary>
        /// Return the area inbound the block for the clip area.
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="clipBounds"></param>
        /// <returns></returns>
        protected virtual RectangleF Inbounds(Graphics graphic, RectangleF clipBounds)
        {
            // With no padding the clip area is already the content area.
            if (Padding.Equals(Padding.Empty)) return clipBounds;

            // Grows the size by the padding and then takes it off again, so the result is the clip
            // size. Its origin is moved by the left and top padding.
            var rt = new RectangleF(clipBounds.Location, clipBounds.Size + new SizeF(Padding.Left + Padding.Right, Padding.Top + Padding.Bottom));
            rt.Offset(Padding.Left, Padding.Top);
            rt.Width -= Padding.Left + Padding.Right;
            rt.Height -= Padding.Top + Padding.Bottom;
            return rt;
        }
    }
}
