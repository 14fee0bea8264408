/*
 * Names the style kinds for report elements as an enum whose values count up from zero in
 * declaration order, so inserting or reordering members shifts later numbers.
 */
namespace RalneNex.Wydruk
{
    public enum ReportStyleType
    {
        /// <summary>
        /// EMPTY has value zero, so any unassigned field of this type defaults to it.
        /// </summary>
        EMPTY,
        ReportStyleHeader1,
        ReportStyleHeader2,
        ReportStyleHeader3,
        ReportStyleHeader4,
        ReportStyleTitle,
        ReportStyleTitleText,
        ReportStyleOwner,
        ReportStyleInformacionText,
        ReportStylePageNumber,
        ReportStyleMiniText,
        ReportStyleTableText,
        ReportStyleTableHeader,
        ReportStyleTableDetails,
        ReportStyleTableDetailsCheckbox,
        ReportStyleTableTitle,
        ReportStyleConditions,
        ReportStyleOpinion,
        ReportStyleObject
    }
}
