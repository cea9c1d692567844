/*
 * Builds a project-wide FlowDocument report. It starts from the base document and adds, as the
 * report settings request, a global description, a solution-options table and an explorer summary.
 * It then appends every connection, in each group of the current project, whose id appears in
 * PrintedList. All run options are read through the explorer controller pointer, so a controller
 * must exist before these methods are called.
 */
namespace MelneRel.Reporter
{
    using System.Collections.Generic;
    using System.Xml;
    using MelneRel;
    using MelneRel.Data;
    using MelneRel.Common;
    using ConnectionView;

    public unsafe class XmlReporterProject : XmlReporter
    {
        /// <summary>
        /// A two-column table, 70/30, with one label cell and one value cell per row; AddRow's flag
        /// alternates false and true from row to row.
        /// </summary>
        protected void AddGlobalSolutionOptions(XmlNode ParentNode)
        {
            XmlNode xTable = CreateTable(ParentNode, new int[] { 70, 30 }, "Global Parameters - Solution", "Left");
            {
                // Design Code
                XmlNode xRow1 = AddRow(xTable, false);
                {
                    XmlNode xCell1 = AddCell(xRow1);
                    AddContent(xCell1, "<Paragraph>Design Method</Paragraph>");
                    XmlNode xCell2 = AddCell(xRow1);
                    string sCode;
                    // Version 2 with method 1 gives 14th LRFD, version 1 with method 2 gives 13th
                    // ASD, and version 1 with method 1 gives 13th LRFD. Any other pair, including
                    // version 2 with method 2, falls through to 14th ASD.
                    if (WorkSpace.ExplorerController->runOptions.designCodeVersion == 2 && WorkSpace.ExplorerController->runOptions.designMethod == 1)
                        sCode = "AISC 14th (360-10): LRFD";
                    else if (WorkSpace.ExplorerController->runOptions.designCodeVersion == 1 && WorkSpace.ExplorerController->runOptions.designMethod == 2)
                        sCode = "AISC 13th (360-05): ASD";
                    else if (WorkSpace.ExplorerController->runOptions.designCodeVersion == 1 && WorkSpace.ExplorerController->runOptions.designMethod == 1)
                        sCode = "AISC 13th (360-05): LRFD";
                    else sCode = "AISC 14th (360-10): ASD";
                    AddParagraph(xCell2, sCode);
                }
                // Bolt Analysis Method
                XmlNode xRow2 = AddRow(xTable, true);
                {
                    XmlNode xCell1 = AddCell(xRow2);
                    AddContent(xCell1, "<Paragraph>Bolt Group Analysis Method</Paragraph>");
                    XmlNode xCell2 = AddCell(xRow2);
                    string sMethod;
                    // Only the Elastic value prints "Elastic"; any other number, in range or not,
                    // prints Center of Rotation.
                    if (WorkSpace.ExplorerController->runOptions.boltAnalysisSelect == (int)BoltAnalysisMethods.Elastic)
                        sMethod = "Elastic";
                    else sMethod = "Center of Rotation";
                    AddParagraph(xCell2, sMethod);
                }
                // Weld Analysis Method
                XmlNode xRow3 = AddRow(xTable, false);
                {
                    XmlNode xCell1 = AddCell(xRow3);
                    AddContent(xCell1, "<Paragraph>Weld Analysis Method</Paragraph>");
                    XmlNode xCell2 = AddCell(xRow3);
                    string sMethod;
                    if (WorkSpace.ExplorerController->runOptions.weldAnalysisSelect == (int)WeldAnalysisMethods.Elastic)
                        sMethod = "Elastic";
                    else sMethod = "Center of Rotation";
                    AddParagraph(xCell2, sMethod);
                }
                // Deformation
                XmlNode xRow4 = AddRow(xTable, true);
                {
                    XmlNode xCell1 = AddCell(xRow4);
                    AddContent(xCell1, "<Paragraph>Consider Bolt Hole Deformation?</Paragraph>");
                    XmlNode xCell2 = AddCell(xRow4);
                    // The boolean options are shown as Yes or No.
                    string answer = WorkSpace.ExplorerController->runOptions.boltHoleDeform ? "Yes" : "No";
                    AddParagraph(xCell2, answer);
                }
                // FillerMaterial
                XmlNode xRow5 = AddRow(xTable, false);
                {
                    XmlNode xCell1 = AddCell(xRow5);
                    AddContent(xCell1, "<Paragraph>Check Weld Filler Material Matching?</Paragraph>");
                    XmlNode xCell2 = AddCell(xRow5);
                    string answer = WorkSpace.ExplorerController->runOptions.checkFillerMatching ? "Yes" : "No";
                    AddParagraph(xCell2, answer);
                }
                // RotationalDuctility
                XmlNode xRow6 = AddRow(xTable, true);
                {
                    XmlNode xCell1 = AddCell(xRow6);
                    AddContent(xCell1, "<Paragraph>Check Rotational Ductility?</Paragraph>");
                    XmlNode xCell2 = AddCell(xRow6);
                    string answer = WorkSpace.ExplorerController->runOptions.checkRotationalDuct ? "Yes" : "No";
                    AddParagraph(xCell2, answer);
                }
                // with no border
                XmlNode xRow100 = AddRow(xTable, false);
                {
                    // Closes the table with a row holding one cell passed "Right" and NoBorder.
                    AddCell(xRow100, "Right", ReportBorderTypes.NoBorder);
                }
            }
        }

        /// The project report: what the report settings ask for, over the connections chosen in FormPrint.
        public override XmlDocument CreateReportXml()
        {
            XmlDocument xDoc = base.CreateReportXml();
            XmlNode root = xDoc.DocumentElement;
            if (_reportSetting.PrintGlobalDescription)
                AddGlobalDescription(root);
            if (_reportSetting.PrintGlobalSolutionOptions)
                AddGlobalSolutionOptions(root);
            if (_reportSetting.PrintExplorerSummary)
                AddExplorerSummary(root);
            // When there is no current project, the loop is skipped and the report holds only the
            // global sections.
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            for (int i = 0; project != null && i < Module1.GetProjectGroupCount(project); i++)
            {
                AppConnController* conn;
                // Connections are fetched by index j until FindConn returns null. They are added
                // in group order, not in PrintedList order, and an id listed twice is still added
                // once.
                for (int j = 0; (conn = Module1.FindConn(Module1.GetProjectGroup(project, i), j, null)) != null; j++)
                    if (_reportSetting.PrintedList.Contains(conn->connId))
                        AddConnection(root, conn);
            }
            return xDoc;
        }

        /// <summary>
        /// Unlike the single-connection report, the image size here is a fixed 400 regardless of
        /// column width. On any failure the base is disposed and the exception rethrown.
        /// </summary>
        public XmlReporterProject(CookieStore cookiesStore, ReportSetting reportSetting,
                                  PageSetting pageSetting, List<string> images)
        {
            try
            {
                _unusedImages = images;

                _reportSetting = reportSetting;
                _pageSetting = pageSetting;
                _cookiesStore = cookiesStore;
                _pageWidth = (int)(pageSetting.ColumnWidth * 96.0);
                _imageSize = 400;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// CleareReporter runs first, and the finally block still disposes the base if it throws;
        /// the finalizer path only forwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleareReporter();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
