using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Rdl
{
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum AxisTypeMajorTickMarks
    {
        None,
        Inside,
        Outside,
        Cross
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum AxisTypeMinorTickMarks
    {
        None,
        Inside,
        Outside,
        Cross
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum BackgroundImageTypeSource
    {
        External,
        Embedded,
        Database
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum ChartSeriesTypePlotType
    {
        Auto,
        Line
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum ChartTypeChartElementOutput
    {
        Output,
        NoOutput
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum ChartTypeDataElementOutput
    {
        Output,
        NoOutput,
        ContentsOnly,
        Auto
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum ChartTypePalette
    {
        Default,
        EarthTones,
        Excel,
        GrayScale,
        Light,
        Pastel,
        SemiTransparent
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum ChartTypeSubtype
    {
        Stacked,
        PercentStacked,
        Plain,
        Smooth,
        Exploded,
        Line,
        SmoothLine,
        HighLowClose,
        OpenHighLowClose,
        Candlestick
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum ChartTypeType
    {
        Column,
        Bar,
        Line,
        Pie,
        Scatter,
        Bubble,
        Area,
        Doughnut,
        Stock
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum CustomReportItemTypeDataElementOutput
    {
        Output,
        NoOutput,
        ContentsOnly,
        Auto
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum DataLabelTypePosition
    {
        Auto,
        Top,
        TopLeft,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(AnonymousType = true)]
    public enum DataPointTypeDataElementOutput
    {
        Output,
        NoOutput
    }
}
