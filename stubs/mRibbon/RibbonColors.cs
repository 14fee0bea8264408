// Stand-in for the mRibbon library: the colour scheme enum and the static colour tables
// (RibbonColors) the ribbon controls and the program paint with.
using System.Drawing;

namespace mRibbon
{
    /// <summary>
    /// Colour schemes of the ribbon.
    /// </summary>
    public enum ColorScheme
    {
        Blue,
        Black,
        Silver
    }

    /// <summary>
    /// Colours of the ribbon, following <see cref="RibbonControl.ColorScheme"/>.
    /// </summary>
    public static class RibbonColors
    {
        /// <summary>
        /// Four colours of the background gradient; drawn with the stops 0, 0.2, 0.2, 1 they give
        /// the two-tone ribbon look.
        /// </summary>
        public static Color[] ReturnBacgroundGradientColors()
        {
            switch (RibbonControl.ColorScheme)
            {
                case ColorScheme.Black:
                    return new Color[]{
                        Color.FromArgb(210, 214, 221),
                        Color.FromArgb(193, 198, 207),
                        Color.FromArgb(180, 187, 197),
                        Color.FromArgb(231, 240, 241)
                    };
                case ColorScheme.Silver:
                    return new Color[]{
                        RibbonControl.GetColor(1.025d),
                        RibbonControl.GetColor(1d),
                        RibbonControl.GetColor(0.975d),
                        RibbonControl.GetColor(1.075d)
                    };
                default:
                    return new Color[]{
                        Color.FromArgb(225, 234, 245),
                        Color.FromArgb(209, 223, 240),
                        Color.FromArgb(199, 216, 237),
                        Color.FromArgb(231, 242, 255)
                    };
            }
        }

        /// <summary>
        /// Four colours of a hovered (selected) element.
        /// </summary>
        public static Color[] ReturnSelectedBackgroundColor()
        {
            return new Color[]{
                Color.FromArgb(255, 252, 217),
                Color.FromArgb(255, 232, 166),
                Color.FromArgb(255, 215, 103),
                Color.FromArgb(255, 231, 150)
            };
        }

        /// <summary>
        /// Four colours of a pressed element.
        /// </summary>
        public static Color[] ReturnPressedBackgroundColor()
        {
            return new Color[]{
                Color.FromArgb(252, 216, 165),
                Color.FromArgb(248, 181, 106),
                Color.FromArgb(251, 140, 60),
                Color.FromArgb(253, 173, 94)
            };
        }

        /// <summary>
        /// Colour of the outer border of groups, panels and buttons.
        /// </summary>
        public static Color ReturnOuterRectangleColor()
        {
            switch (RibbonControl.ColorScheme)
            {
                case ColorScheme.Black:
                    return Color.FromArgb(145, 150, 160);
                case ColorScheme.Silver:
                    return Color.FromArgb(164, 171, 182);
                default:
                    return Color.FromArgb(141, 178, 227);
            }
        }

        /// <summary>
        /// Colour of the inner (light) border, drawn one pixel inside the outer one.
        /// </summary>
        public static Color ReturnInnerRectangleColor()
        {
            return Color.FromArgb(230, 255, 255, 255);
        }
    }
}
