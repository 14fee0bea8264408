// Stand-in for ComponentFactory.Krypton.Toolkit (Krypton Toolkit): the palette and style enums
// the program names. Only the values the program uses, plus Inherit where the toolkit has it.
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Background style of a panel, form or control.</summary>
    public enum PaletteBackStyle
    {
        PanelClient,
        PanelAlternate,
        PanelCustom1,
        ControlClient,
        ControlClientLayoutPalette,
        ControlRibbon,
        ButtonCommon,
        FormMain
    }

    /// <summary>Border style of a group or control.</summary>
    public enum PaletteBorderStyle
    {
        ControlClient,
        FormMain
    }

    /// <summary>State a palette value is asked for.</summary>
    public enum PaletteState
    {
        Normal,
        Disabled,
        Tracking,
        Pressed
    }

    /// <summary>Look of a label: normal or bold, on a panel or a control, or a title.</summary>
    public enum LabelStyle
    {
        NormalPanel,
        BoldPanel,
        TitlePanel,
        NormalControl,
        BoldControl
    }

    /// <summary>Look of a button.</summary>
    public enum ButtonStyle
    {
        Standalone,
        Alternate,
        LowProfile
    }

    /// <summary>Look of an input control.</summary>
    public enum InputControlStyle
    {
        Standalone,
        Ribbon
    }

    /// <summary>Alignment relative to the reading direction.</summary>
    public enum PaletteRelativeAlign
    {
        Inherit,
        Near,
        Center,
        Far
    }

    /// <summary>How text that does not fit is cut.</summary>
    public enum PaletteTextTrim
    {
        Inherit,
        Hide,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord,
        WordEllipsis,
        EllipsisPath
    }

    /// <summary>Which borders are drawn.</summary>
    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        TopBottom = Top | Bottom,
        LeftRight = Left | Right,
        TopBottomLeftRight = Top | Bottom | Left | Right,
        Inherit = 16
    }

    /// <summary>A boolean that can take its value from the palette.</summary>
    public enum InheritBool
    {
        Inherit,
        True,
        False
    }

    /// <summary>Kind of button spec: its glyph.</summary>
    public enum PaletteButtonSpecStyle
    {
        Generic,
        Close,
        FormClose,
        FormMin,
        FormMax,
        FormRestore
    }

    /// <summary>Look of a button spec.</summary>
    public enum PaletteButtonStyle
    {
        Inherit,
        Standalone,
        Alternate,
        LowProfile
    }

    /// <summary>How a background image is placed.</summary>
    public enum PaletteImageStyle
    {
        Inherit,
        Stretch,
        Tile,
        CenterMiddle,
        TopLeft
    }

    /// <summary>Enabled state of a button spec.</summary>
    public enum ButtonEnabled
    {
        Container,
        True,
        False
    }
}
