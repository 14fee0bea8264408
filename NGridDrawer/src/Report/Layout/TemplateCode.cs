namespace NGridDrawer.Report.Layout
{
    /// <summary>
    /// Values a page hands to its blocks when they are drawn.
    /// </summary>
    public enum TemplateCode
    {
        SheetNumber,
        SheetsCount
    }
}
