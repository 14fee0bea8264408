using System.Collections.Generic;
using System.Drawing;

namespace NGridDrawer.Report.Layout
{
    /// <summary>
    /// A piece of a printed page (title, header, footer, comment...).
    /// </summary>
    public interface IBlock
    {
        void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds);

        SizeF GetSize(Graphics graphic, SizeF clipSize);
    }
}
