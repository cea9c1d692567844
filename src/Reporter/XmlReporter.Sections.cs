using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using ConnectionView;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel.Reporter
{
    public partial class XmlReporter
    {
        /// Deletes the images this report wrote and no longer needs.
        public void CleareReporter()
        {
            if (_unusedImages != null)
                DeleteImages(_unusedImages);
        }

        /// Deletes the image files of the list and empties it.
        internal static void DeleteImages(List<string> paths)
        {
            foreach (string lPath in paths)
            {
                try
                {
                    if (File.Exists(lPath))
                        File.Delete(lPath);
                }
                catch (IOException)
                {
                }
            }
            paths.Clear();
        }

        /// A temporary image file that CleareReporter deletes.
        private string ImageFile()
        {
            string lPath = Path.Combine(Path.GetTempPath(), "MelneRel" + Guid.NewGuid().ToString("N") + ".png");
            _unusedImages.Add(lPath);
            return lPath;
        }

        /// A connection's part of the report: what the report settings ask for, or, with no settings (Print
        /// Current View), the view the connection shows: its 2D or 3D drawing, or its report as seen.
        protected unsafe void AddConnection(XmlNode parentNode, AppConnController* conn)
        {
            int lView = Module1.GetConnActiveView(conn);
            bool lAll = _reportSetting != null;
            XmlNode lTable = CreateTable(parentNode, new int[] { 100 }, ParsedString(ValidTitle(ConnectionTitle(conn))), "Left");
            XmlNode lCell = AddCell(AddRow(lTable, false));
            if (lAll ? _reportSetting.Print2DViews : lView == (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode2D)
                AddImageTable(lCell, "2D Views", DrawConnection(conn, false));
            if (lAll ? _reportSetting.Print3DViews : lView == (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D)
                AddImageTable(AddCell(AddRow(lTable, false)), "3D View", DrawConnection(conn, true));
            if (lAll ? _reportSetting.PrintConnectionProperties : lView == (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc)
                AddProperties(AddCell(AddRow(lTable, false)), conn);
            if (lAll ? _reportSetting.PrintLimitStateReport : lView == (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc)
                AddLimitStates(AddCell(AddRow(lTable, false)), conn, lAll ? _reportSetting.LimitStateReportView : LimitStateReportViews.AsSeenView,
                    lAll ? _reportSetting.LoadCombinationId : Module1.GetActionState(WorkSpace.ShellController));
            if (lAll && (_reportSetting.PrintMembersReport || _reportSetting.PrintComponentsReport))
                AddMembers(AddCell(AddRow(lTable, false)), conn, _reportSetting.PrintMembersReport, _reportSetting.PrintComponentsReport);
        }

        private unsafe string ConnectionTitle(AppConnController* conn)
        {
            std.basic_string lName;
            Module1.GetConnName(conn, &lName);
            string lTitle = StringUtil.StdToCli(&lName);
            std.basic_string.Free(&lName);
            if (conn->Info != null)
            {
                Module1.GetConnInfoName(conn->Info, &lName);
                lTitle += " (" + StringUtil.StdToCli(&lName) + ")";
                std.basic_string.Free(&lName);
            }
            return lTitle;
        }

        /// The connection's 2D scenes, one above the other, or its 3D view, drawn into an image file.
        private unsafe string DrawConnection(AppConnController* conn, bool view3D)
        {
            string lPath = ImageFile();
            using (Bitmap lImage = new Bitmap(800, 600))
            using (Graphics lGraphics = Graphics.FromImage(lImage))
            {
                lGraphics.Clear(Color.White);
                AppControllerView3D* lView3D = Module1.GetView3D(WorkSpace.ViewController);
                GL2D_Device* lDev2D = view3D ? null : Module1.GL2D_CreateDevice();
                GLib_Device* lDev3D = view3D ? Module1.GLib_CreateDevice() : null;
                DrawPanel.DrawConnection(lGraphics, new Rectangle(0, 0, lImage.Width, lImage.Height), conn,
                    (int)(view3D ? CurLibValue.OpenGL3DLib : CurLibValue.OpenGL2DLib), Module1.Get3DActiveScene(lView3D), -1,
                    Module1.GetView2D(WorkSpace.ViewController), lDev2D, lView3D, lDev3D);
                Module1.delete(lDev2D);
                Module1.delete(lDev3D);
                DrawUtil.SaveImage(lImage, lPath);
            }
            return lPath;
        }

        /// The project's description, with the report logo of the preferences.
        protected unsafe void AddGlobalDescription(XmlNode parentNode)
        {
            AppProjectDesc* lDesc = Module1.GetCurrentProjectDesc((AppControllerViewBase*)WorkSpace.ExplorerController);
            XmlNode lTable = CreateTable(parentNode, new int[] { 30, 70 }, "Global Description", "Left");
            int lLogoType = Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController)->LogoType;
            if (lLogoType != 1)
            {
                string lLogo = ImageFile();
                DrawUtil.CreateLogo(lLogoType, Config.GetValue("Report", "LogoPath", ""), lLogo);
                AddImage(AddCell(AddRow(lTable, false), 2, 1, "Left", ReportBorderTypes.NoBorder), 200, lLogo, "Left");
            }
            string[] lTitles = { "Project Title", "Job Number", "Designer", "Company", "Notes" };
            for (int i = 0; i < lTitles.Length; i++)
                AddPropertiesRow(lTable, 1, lTitles[i], StringUtil.StdToCli((std.basic_string*)lDesc + i));
        }

        /// Each group and connection of the project with its result.
        protected unsafe void AddExplorerSummary(XmlNode parentNode)
        {
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            XmlNode lTable = CreateTable(parentNode, new int[] { 40, 20, 20, 20 }, "Explorer Summary", "Left");
            for (int i = 0; i < Module1.GetProjectGroupCount(lProject); i++)
            {
                AppConnControllerGroupBase* lGroup = Module1.GetProjectGroup(lProject, i);
                AddResultRow(lTable, 0, StringUtil.StdToCli(&lGroup->Name), &lGroup->result);
                AppConnController* lConn;
                for (int j = 0; (lConn = Module1.FindConn(lGroup, j, null)) != null; j++)
                    AddResultRow(lTable, 1, ConnectionTitle(lConn), Module1.GetCalcResult(lConn));
            }
        }

        private unsafe void AddResultRow(XmlNode table, int level, string title, CalcConnResult* result)
        {
            XmlNode lRow = AddRow(table, level == 0);
            XmlUtil.AddAttribute(AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), title), "Margin", (level * 15).ToString() + ",0,0,0");
            string lStatus = result->IsCalculated == 0 ? "Not calculated" : result->mCalcMode != CalcConnResult.rcCalcOk ? "Error"
                : Module1.IsCalcSuccessful(result) ? "Pass" : "Fail";
            XmlNode lStatusNode = AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), lStatus);
            XmlUtil.AddAttribute(lStatusNode, "Foreground", lStatus == "Pass" ? "Green" : lStatus == "Fail" || lStatus == "Error" ? "Red" : "Black");
            bool lValues = result->PassStatus == 2;
            AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), lValues ? "UC " + result->maxResUC.ToString("0.000", CultureInfo.InvariantCulture) : "");
            AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), lValues ? "LC " + result->maxResLC.ToString() : "");
        }

        /// The connection's inputs as the grid shows them, in the current units.
        private unsafe void AddProperties(XmlNode parentCell, AppConnController* conn)
        {
            XmlNode lTable = CreateTable(parentCell, new int[] { 50, 50 }, "Connection Properties", "Left");
            T_TypeSelectedInExplorer lType = Module1.GetSelectedType((AppControllerViewBase*)WorkSpace.ExplorerController);
            AppConnController* lSelected = Module1.GetCurrentConn((AppControllerViewBase*)WorkSpace.ExplorerController);
            AppConnControllerGroupBase* lGroup = Module1.GetCurrentGroup((AppControllerViewBase*)WorkSpace.ExplorerController);
            Module1.SelectConn(WorkSpace.ExplorerController, conn);
            string lCategory = null;
            foreach (PropertyDescriptor lItem in new GridableList(WorkSpace.GridController, true).GetProperties())
            {
                if (lItem.Category != lCategory)
                    AddPropertiesRow(lTable, 0, lCategory = lItem.Category, "");
                AddPropertiesRow(lTable, 1, lItem.DisplayName, Convert.ToString(lItem.GetValue(null)));
            }
            if (lType == T_TypeSelectedInExplorer.TSIE_CONNECTION)
                Module1.SelectConn(WorkSpace.ExplorerController, lSelected);
            else if (lType == T_TypeSelectedInExplorer.TSIE_GROUP)
                Module1.SelectGroup(WorkSpace.ExplorerController, lGroup);
            else
                Module1.ClearSelection((AppControllerViewBase*)WorkSpace.ExplorerController, false);
            Module1.GetGridItems(WorkSpace.GridController);
        }

        /// The limit states of a load combination (-1: the governing one) with their equations and unity checks:
        /// every equation, only the names and unity checks, or the equations the user opened in the on-screen report.
        private unsafe void AddLimitStates(XmlNode parentCell, AppConnController* conn, LimitStateReportViews view, int combination)
        {
            ReportCalcDataSource lSource;
            Module1.ConstructCalcDataSource(&lSource);
            if (!Module1.FillCalcDataSource(Module1.GetReport(conn), &lSource, combination, (int)view))
            {
                AddParagraph(parentCell, "Limit states: the connection is not calculated.");
                Module1.DestroyCalcDataSource(&lSource);
                return;
            }
            XmlNode lTable = CreateTable(parentCell, new int[] { 3, 32, 15, 50 }, "Limit State Report - Load Combination " + (lSource.Combination + 1), "Left");
            for (int i = 0; i < lSource.Count; i++)
            {
                ConnEquation* lEquation = lSource.Equations + i;
                double lValue = Module1.GetEquationValue(lEquation);
                bool lExpanded = view == LimitStateReportViews.FullyExpandedView
                    || (view == LimitStateReportViews.AsSeenView && _cookiesStore.CookieExists(conn->connId, (int)T_ActiveViewIndex.__AVI_REPORT, lEquation->Index));
                std.basic_string lText;
                Module1.GetEquationText(lEquation, &lText);
                string lUnity = "UC = " + lValue.ToString("0.000", CultureInfo.InvariantCulture) + (lValue <= 1 ? " (Pass)" : " (Fail)");
                AddEquationRow(lTable, StringUtil.StdToCli(&lEquation->Name), lExpanded ? StringUtil.StdToCli(&lText) : "", lUnity, ReportBorderTypes.TopBottomOnly);
                std.basic_string.Free(&lText);
            }
            Module1.DestroyCalcDataSource(&lSource);
        }

        /// The members (sections and their dimensions) and the components (bolts, welds, plates).
        private unsafe void AddMembers(XmlNode parentCell, AppConnController* conn, bool members, bool components)
        {
            ReportMemberDataSource lSource = default(ReportMemberDataSource);
            lSource.Connection = conn;
            Module1.ConstructMemberDataSource(&lSource);
            if (members)
            {
                XmlNode lTable = CreateTable(parentCell, new int[] { 30, 25, 45 }, "Members Report", "Left");
                for (int i = 0; i < Module1.GetMemberItemCount(&lSource); i++)
                    AddItemRow(lTable, Module1.GetMemberItem(&lSource, i));
            }
            if (components)
            {
                XmlNode lTable = CreateTable(parentCell, new int[] { 30, 25, 45 }, "Components Report", "Left");
                for (int i = 0; i < Module1.GetFastenerItemCount(&lSource); i++)
                    AddItemRow(lTable, Module1.GetFastenerItem(&lSource, i));
                for (int i = 0; i < Module1.GetWeldItemCount(&lSource); i++)
                    AddItemRow(lTable, Module1.GetWeldItem(&lSource, i));
                for (int i = 0; i < Module1.GetPlateItemCount(&lSource); i++)
                    AddItemRow(lTable, Module1.GetPlateItem(&lSource, i));
            }
            Module1.DestroyMemberDataSource(&lSource);
        }

        private unsafe void AddItemRow(XmlNode table, ListReportItem* item)
        {
            XmlNode lRow = AddRow(table, false);
            AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), StringUtil.StdToCli(&item->Title));
            AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), StringUtil.StdToCli(&item->Value));
            AddParagraph(AddCell(lRow, "Left", ReportBorderTypes.TopBottomOnly), StringUtil.StdToCli(&item->Detail));
        }
    }
}
