/*
 * Option enums for connection analysis and display. Each Description attribute holds the label
 * text for its value. The integer values of the two analysis-method enums are compared against
 * stored run-option selections.
 */
namespace ConnectionView
{
    using System.ComponentModel;

    internal enum BoltAnalysisMethods
    {
        [Description("Center of Rotation")]
        Center = 0,
        [Description("Elastic Method")]
        Elastic = 1,
    }

    public enum ConnectionDrawType
    {
        drawConn = 0,
        drawGroup = 1,
    }

    /// <summary>
    /// These labels match the strings the project report writes, but that report chooses its label
    /// from design-code version and method numbers, not from this enum.
    /// </summary>
    internal enum DesignCodes
    {
        [Description("AISC 14th (360-10): ASD")]
        ASD_14 = 0,
        [Description("AISC 14th (360-10): LRFD")]
        LRFD_14 = 1,
        [Description("AISC 13th (360-05): ASD")]
        ASD_13 = 2,
        [Description("AISC 13th (360-05): LRFD")]
        LRFD_13 = 3,
    }

    internal enum WeldAnalysisMethods
    {
        [Description("Center of Rotation")]
        Center = 0,
        [Description("Elastic Method")]
        Elastic = 1,
    }
}
