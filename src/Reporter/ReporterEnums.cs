/*
 * Enums for report settings. ColontitleTypes picks what fills each header or footer slot;
 * NoColontitle (0) turns a slot off, and HeaderPaginator builds its header and footer layer only
 * when some slot differs from it.
 */
namespace MelneRel.Reporter
{
    public enum ColontitleTypes
    {
        NoColontitle = 0,
        PageNumber = 1,
        ProjectTitle = 2,
        FilePath = 3,
        PrintDate = 4,
    }

    public enum LimitStateReportViews
    {
        FullyExpandedView = 0,
        AsSeenView = 1,
        FullyColapsedView = 2,
    }

    public enum ReportBorderTypes
    {
        /// <summary>
        /// The project report uses NoBorder for the closing row of its solution-options table.
        /// </summary>
        NoBorder = 0,
        TopBottomOnly = 1,
        AllBorders = 2,
    }

    public enum ReportPageTypes
    {
        ReportPageUnknown = 0,
        ReportPage3D = 1,
        ReportPage2D = 2,
        ReportPageSummary = 3,
        ReportPageCalc = 4,
        ReportPageMembers = 5,
        ReportPageComponents = 6,
    }

    public enum ReportTypes
    {
        printReportAll = 0,
        printReportSingle = 1,
        printReportGroup = 2,
    }
}
