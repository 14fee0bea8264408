// Choice enums of the report definition: entry i of ItemsElementName names the element that
// the object at index i of Items is written as.
using System;
using System.Xml.Serialization;

namespace Rdl
{
    /// <summary>
    /// XmlSerializer matches each member to the element of exactly the same name, so renaming a
    /// member breaks that link, and IncludeInSchema = false keeps these enums out of any schema
    /// exported from the classes. This one tags ConnectionPropertiesType, whose two elements are
    /// both strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        ConnectString,
        DataProvider
    }

    /// <summary>
    /// Tags the single DataField element of FieldType.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        DataField
    }

    /// <summary>
    /// Tags QueryType; both elements are strings, so only the tag tells them apart.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        DataSourceName,
        CommandText
    }

    /// <summary>
    /// Tags the five side elements of BorderColorStyleWidthType, all of them strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType3
    {
        Default,
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>
    /// Tags BackgroundImageType; Source carries a BackgroundImageTypeSource value, the other two
    /// strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType4
    {
        Source,
        Value,
        MIMEType
    }

    /// <summary>
    /// Tags StyleType; BorderColor, BorderStyle and BorderWidth share one class and most others are
    /// strings, so the element name comes only from these members.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType5
    {
        BorderColor,
        BorderStyle,
        BorderWidth,
        BackgroundColor,
        BackgroundImage,
        FontStyle,
        FontFamily,
        FontSize,
        FontWeight,
        TextDecoration,
        TextAlign,
        VerticalAlign,
        Color,
        PaddingLeft,
        PaddingRight,
        PaddingTop,
        PaddingBottom
    }

    /// <summary>
    /// Tags the single Hidden element of VisibilityType.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType9
    {
        Hidden
    }

    /// <summary>
    /// Tags LineType; ZIndex comes from a uint, Height and Top from strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType11
    {
        Top,
        Height,
        ZIndex
    }

    /// <summary>
    /// Tags RectangleType, including its nested ReportItems.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType12
    {
        ReportItems,
        PageBreakAtStart,
        PageBreakAtEnd,
        Left,
        Top,
        Width,
        Height,
        Style
    }

    /// <summary>
    /// Tags TextboxType; CanGrow is a bool, and every element but Style is a string.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType14
    {
        Value,
        CanGrow,
        Left,
        Top,
        Width,
        Height,
        Style
    }

    /// <summary>
    /// Tags ImageType; Source and Sizing carry ImageTypeSource and ImageTypeSizing values.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType15
    {
        Source,
        Value,
        MIMEType,
        Sizing,
        Left,
        Top,
        Width,
        Height,
        Style
    }

    /// <summary>
    /// Tags GroupingType.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType17
    {
        GroupExpressions,
        PageBreakAtEnd
    }

    /// <summary>
    /// Tags HeaderType.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType20
    {
        TableRows,
        RepeatOnNewPage
    }

    /// <summary>
    /// Tags TableType, the largest choice set after Report and StyleType.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType21
    {
        TableColumns,
        Header,
        TableGroups,
        Details,
        Footer,
        DataSetName,
        PageBreakAtStart,
        Left,
        Top,
        Width,
        Style
    }

    /// <summary>
    /// Tags BodyType.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType30
    {
        ReportItems,
        Height,
        Style
    }

    /// <summary>
    /// Tags PageHeaderFooterType, which serves as both PageHeader and PageFooter of Report.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType34
    {
        ReportItems,
        Height,
        PrintOnFirstPage,
        PrintOnLastPage,
        Style
    }

    /// <summary>
    /// Tags EmbeddedImageType; both elements are strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType35
    {
        MIMEType,
        ImageData
    }

    /// <summary>
    /// Tags the top-level Report; PageHeader and PageFooter share one class, and seven members map
    /// to strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri, IncludeInSchema = false)]
    public enum ItemsChoiceType37
    {
        Body,
        DataSources,
        DataSets,
        EmbeddedImages,
        Width,
        PageHeader,
        PageFooter,
        PageHeight,
        PageWidth,
        LeftMargin,
        RightMargin,
        TopMargin,
        BottomMargin
    }
}
