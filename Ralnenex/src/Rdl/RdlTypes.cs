// Report definition (RDL 2005) classes for XmlSerializer, holding only the elements the report
// builders write; the choice enums are in RdlItemsChoiceTypes.cs, the other enums in RdlEnums.cs.
using System;
using System.Xml.Serialization;

namespace Rdl
{
    /// <summary>
    /// Namespace of the report definition (RDL 2005) that the classes below are written in.
    /// </summary>
    public static class RdlNamespace
    {
        /// <summary>
        /// Every class below names this constant in XmlType, so changing it moves all written
        /// elements into another namespace, and documents in the old one no longer read back into
        /// these classes.
        /// </summary>
        public const string Uri = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
    }

    /// <summary>
    /// Root of the definition, written as the Report element in the RDL namespace.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    [XmlRoot(Namespace = RdlNamespace.Uri, IsNullable = false)]
    public class Report
    {
        /// <summary>
        /// Elements are written in the order of this array. Seven names map to string and two to
        /// PageHeaderFooterType, so the serializer cannot pick a name from an object's type and
        /// reads it from the same index of ItemsElementName. Example: Items { "21cm", body } with
        /// ItemsElementName { PageWidth, Body } writes PageWidth with the text 21cm, then Body.
        /// </summary>
        [XmlElement("Body", typeof(BodyType))]
        [XmlElement("BottomMargin", typeof(string))]
        [XmlElement("DataSets", typeof(DataSetsType))]
        [XmlElement("DataSources", typeof(DataSourcesType))]
        [XmlElement("EmbeddedImages", typeof(EmbeddedImagesType))]
        [XmlElement("LeftMargin", typeof(string))]
        [XmlElement("PageFooter", typeof(PageHeaderFooterType))]
        [XmlElement("PageHeader", typeof(PageHeaderFooterType))]
        [XmlElement("PageHeight", typeof(string))]
        [XmlElement("PageWidth", typeof(string))]
        [XmlElement("RightMargin", typeof(string))]
        [XmlElement("TopMargin", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        /// <summary>
        /// Must be as long as Items, entry for entry; a tag whose element maps to another type than
        /// the object at that index makes the serializer throw. XmlIgnore keeps the array itself
        /// out of the XML, so the XmlElement name on it is never written.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType37[] ItemsElementName;
    }

    /// <summary>
    /// Body of the report: report items, height and style, each written under the name tagged at
    /// its index.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class BodyType
    {
        [XmlElement("Height", typeof(string))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType30[] ItemsElementName;
    }

    /// <summary>
    /// One class for both page header and page footer; which one it becomes is set by its tag in
    /// Report.ItemsElementName, not by the object.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class PageHeaderFooterType
    {
        /// <summary>
        /// PrintOnFirstPage and PrintOnLastPage are bools, written by XmlSerializer as true or
        /// false.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("PrintOnFirstPage", typeof(bool))]
        [XmlElement("PrintOnLastPage", typeof(bool))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType34[] ItemsElementName;
    }

    /// <summary>
    /// Style block shared by the body, page headers and footers, tables and report items; a
    /// property left out of Items is not written at all.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class StyleType
    {
        /// <summary>
        /// Three border elements share BorderColorStyleWidthType, so, as in Report, only
        /// ItemsElementName tells BorderColor from BorderStyle or BorderWidth.
        /// </summary>
        [XmlElement("BackgroundColor", typeof(string))]
        [XmlElement("BackgroundImage", typeof(BackgroundImageType))]
        [XmlElement("BorderColor", typeof(BorderColorStyleWidthType))]
        [XmlElement("BorderStyle", typeof(BorderColorStyleWidthType))]
        [XmlElement("BorderWidth", typeof(BorderColorStyleWidthType))]
        [XmlElement("Color", typeof(string))]
        [XmlElement("FontFamily", typeof(string))]
        [XmlElement("FontSize", typeof(string))]
        [XmlElement("FontStyle", typeof(string))]
        [XmlElement("FontWeight", typeof(string))]
        [XmlElement("PaddingBottom", typeof(string))]
        [XmlElement("PaddingLeft", typeof(string))]
        [XmlElement("PaddingRight", typeof(string))]
        [XmlElement("PaddingTop", typeof(string))]
        [XmlElement("TextAlign", typeof(string))]
        [XmlElement("TextDecoration", typeof(string))]
        [XmlElement("VerticalAlign", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName;
    }

    /// <summary>
    /// Per-side values for one border property; the same five side names serve colour, style and
    /// width, with the meaning set by the enclosing StyleType tag.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class BorderColorStyleWidthType
    {
        [XmlElement("Bottom", typeof(string))]
        [XmlElement("Default", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Right", typeof(string))]
        [XmlElement("Top", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class BackgroundImageType
    {
        [XmlElement("MIMEType", typeof(string))]
        [XmlElement("Source", typeof(BackgroundImageTypeSource))]
        [XmlElement("Value", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName;
    }

    /// <summary>
    /// Name is written as an attribute, not an element; Items holds position, size, value and
    /// style.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TextboxType
    {
        /// <summary>
        /// A null Name is left out of the element.
        /// </summary>
        [XmlAttribute]
        public string Name;

        [XmlElement("CanGrow", typeof(bool))]
        [XmlElement("Height", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Value", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName;
    }

    /// <summary>
    /// Container item; its ReportItems can in turn hold rectangles, tables, textboxes, lines and
    /// images.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class RectangleType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("Height", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("PageBreakAtEnd", typeof(bool))]
        [XmlElement("PageBreakAtStart", typeof(bool))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType12[] ItemsElementName;
    }

    /// <summary>
    /// Line item with only Height, Top and ZIndex; this class has no Left or Width element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class LineType
    {
        [XmlAttribute]
        public string Name;

        /// <summary>
        /// ZIndex is a uint, so a negative layer order cannot be stored.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("ZIndex", typeof(uint))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType11[] ItemsElementName;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class ImageType
    {
        [XmlAttribute]
        public string Name;

        /// <summary>
        /// Sizing and Source are enums written by member name; for example
        /// ImageTypeSizing.FitProportional becomes the text FitProportional.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("MIMEType", typeof(string))]
        [XmlElement("Sizing", typeof(ImageTypeSizing))]
        [XmlElement("Source", typeof(ImageTypeSource))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Value", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType15[] ItemsElementName;
    }

    /// <summary>
    /// Table item; Header, TableGroups, Details and Footer hold its rows, and DataSetName names the
    /// data set it reads by string.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableType
    {
        [XmlAttribute]
        public string Name;

        /// <summary>
        /// Element order follows Items, so a builder that needs TableColumns before Header must put
        /// them in that order in the array.
        /// </summary>
        [XmlElement("DataSetName", typeof(string))]
        [XmlElement("Details", typeof(DetailsType))]
        [XmlElement("Footer", typeof(FooterType))]
        [XmlElement("Header", typeof(HeaderType))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("PageBreakAtStart", typeof(bool))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("TableColumns", typeof(TableColumnsType))]
        [XmlElement("TableGroups", typeof(TableGroupsType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType21[] ItemsElementName;
    }

    /// <summary>
    /// Rows of a table or group header; here RepeatOnNewPage (bool) and TableRows differ in type as
    /// well as in tag.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class HeaderType
    {
        [XmlElement("RepeatOnNewPage", typeof(bool))]
        [XmlElement("TableRows", typeof(TableRowsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType20[] ItemsElementName;
    }

    /// <summary>
    /// Named grouping; GroupExpressions holds its expressions as strings.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class GroupingType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("GroupExpressions", typeof(GroupExpressionsType))]
        [XmlElement("PageBreakAtEnd", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType17[] ItemsElementName;
    }

    /// <summary>
    /// Hidden is held as a string, not a bool, and its text is written unchanged.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class VisibilityType
    {
        [XmlElement("Hidden", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType9[] ItemsElementName;
    }

    /// <summary>
    /// ImageData is a plain string; this class does no encoding, so whatever text a builder stores
    /// is written as is.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class EmbeddedImageType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("ImageData", typeof(string))]
        [XmlElement("MIMEType", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType35[] ItemsElementName;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class ConnectionPropertiesType
    {
        [XmlElement("ConnectString", typeof(string))]
        [XmlElement("DataProvider", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class QueryType
    {
        [XmlElement("CommandText", typeof(string))]
        [XmlElement("DataSourceName", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName;
    }

    /// <summary>
    /// Name attribute plus one DataField element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class FieldType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("DataField", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName;
    }

    /// <summary>
    /// No choice identifier: each element name maps to its own class, so the serializer takes the
    /// name from each object's runtime type, in array order. An object of any other type in Items
    /// makes serialization fail.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class ReportItemsType
    {
        [XmlElement("Image", typeof(ImageType))]
        [XmlElement("Line", typeof(LineType))]
        [XmlElement("Rectangle", typeof(RectangleType))]
        [XmlElement("Table", typeof(TableType))]
        [XmlElement("Textbox", typeof(TextboxType))]
        public object[] Items;
    }

    /// <summary>
    /// Same type-based naming as ReportItemsType: ColSpan is a uint and ReportItems a class.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableCellType
    {
        [XmlElement("ColSpan", typeof(uint))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        public object[] Items;
    }

    /// <summary>
    /// Height, TableCells and Visibility each have a distinct type, so no tag array is needed.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableRowType
    {
        [XmlElement("Height", typeof(string))]
        [XmlElement("TableCells", typeof(TableCellsType))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        public object[] Items;
    }

    /// <summary>
    /// Only Width is mapped, so every object in Items must be a string.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableColumnType
    {
        [XmlElement("Width", typeof(string))]
        public object[] Items;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class DetailsType
    {
        [XmlElement("TableRows", typeof(TableRowsType))]
        public object[] Items;
    }

    /// <summary>
    /// Unlike HeaderType it has no choice identifier; the bool and the TableRowsType are told apart
    /// by type alone.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class FooterType
    {
        [XmlElement("RepeatOnNewPage", typeof(bool))]
        [XmlElement("TableRows", typeof(TableRowsType))]
        public object[] Items;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableGroupType
    {
        [XmlElement("Grouping", typeof(GroupingType))]
        [XmlElement("Header", typeof(HeaderType))]
        public object[] Items;
    }

    /// <summary>
    /// Named data source holding its ConnectionProperties.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class DataSourceType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType))]
        public object[] Items;
    }

    /// <summary>
    /// Fields, Filters and Query each have their own class, so no choice identifier is needed.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class DataSetType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("Fields", typeof(FieldsType))]
        [XmlElement("Filters", typeof(FiltersType))]
        [XmlElement("Query", typeof(QueryType))]
        public object[] Items;
    }

    /// <summary>
    /// FilterTypeOperator has the single member Equal, so only equality filters can be written.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class FilterType
    {
        [XmlElement("FilterExpression", typeof(string))]
        [XmlElement("FilterValues", typeof(FilterValuesType))]
        [XmlElement("Operator", typeof(FilterTypeOperator))]
        public object[] Items;
    }

    /// <summary>
    /// Holds the data sources as repeated child elements; a null array writes an empty DataSources
    /// element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class DataSourcesType
    {
        /// <summary>
        /// XmlElement without XmlArray writes each entry straight as a DataSource element, with no
        /// extra wrapper between.
        /// </summary>
        [XmlElement("DataSource")]
        public DataSourceType[] DataSource;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class DataSetsType
    {
        [XmlElement("DataSet")]
        public DataSetType[] DataSet;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class FieldsType
    {
        [XmlElement("Field")]
        public FieldType[] Field;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class EmbeddedImagesType
    {
        [XmlElement("EmbeddedImage")]
        public EmbeddedImageType[] EmbeddedImage;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableColumnsType
    {
        [XmlElement("TableColumn")]
        public TableColumnType[] TableColumn;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableRowsType
    {
        [XmlElement("TableRow")]
        public TableRowType[] TableRow;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableCellsType
    {
        [XmlElement("TableCell")]
        public TableCellType[] TableCell;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class TableGroupsType
    {
        [XmlElement("TableGroup")]
        public TableGroupType[] TableGroup;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class GroupExpressionsType
    {
        /// <summary>
        /// Each string becomes one GroupExpression element.
        /// </summary>
        [XmlElement("GroupExpression")]
        public string[] GroupExpression;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class FiltersType
    {
        [XmlElement("Filter")]
        public FilterType[] Filter;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class FilterValuesType
    {
        [XmlElement("FilterValue")]
        public string[] FilterValue;
    }

    [Serializable]
    [XmlType(Namespace = RdlNamespace.Uri)]
    public class CodeModulesType
    {
        [XmlElement("CodeModule")]
        public string[] CodeModule;
    }

    /// <summary>
    /// AnonymousType gives no named schema type; the member name becomes the element text.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ImageTypeSource
    {
        External,
        Embedded,
        Database
    }

    /// <summary>
    /// FitProportional is the only sizing on offer.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ImageTypeSizing
    {
        FitProportional
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum FilterTypeOperator
    {
        Equal
    }
}
