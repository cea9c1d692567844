/*
 * Builds a connection-design report as XML nodes that use WPF flow-document element names such as
 * Table, TableRowGroup, Paragraph, Run and BlockUIContainer. CreateTable makes a table whose
 * column widths are percentages of a fixed page width and returns its row group; rows and cells
 * are then appended to that group with the AddRow and AddCell helpers. AddGlobalSolutionOptions
 * uses these helpers to write the solution settings it reads through a native controller pointer.
 * Images are saved as temporary PNG files, and their paths are kept until CleareReporter deletes
 * them, which Dispose triggers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MelneRel.PInvoke;
using MelneRel.Common;
using MelneRel.Data;
using System.Drawing;
using MelneRel.ReportPrinter;

namespace MelneRel
{
    public class ReportMaker : IDisposable
    {
        private static int _imageSize = 400;
        /// <summary>
        /// Total page width that CreateTable scales its column percentages against.
        /// </summary>
        private static int _pageWidth = 700;

        /// <summary>
        /// Every option value in AddGlobalSolutionOptions is read through this pointer, so it must
        /// point to a live controller before that method runs.
        /// </summary>
        unsafe private AppControllerViewExplorer* _controller;
        /// <summary>
        /// Paths of the temporary PNG files written by AddImage, which CleareReporter deletes
        /// later.
        /// </summary>
        private List<string> _unusedImages;
        private ReportPrinter.ReportSetting _setting;
        #region Constructor Functions
        public ReportMaker()
        {
            _unusedImages = new List<string>();
            // The print settings are read once, at construction.
            _setting = WorkSpace.PrintSetting;
        }
        #endregion

        #region Global

        /// <summary>
        /// Appends a two-column "Global Parameters - Solution" table with one label/value row per
        /// setting, alternating plain rows with WhiteSmoke-shaded rows, and turns each integer code
        /// from the controller into display text.
        /// </summary>
        unsafe private void AddGlobalSolutionOptions(XmlNode ParentNode)
        {
            XmlNode Table;
            Table = CreateTable(ParentNode, new int[2] { 60, 40 }, "Global Parameters - Solution");

            XmlNode Row;
            XmlNode CellC;

            XmlNode rEven;
            string balM;
            Row = XmlUtil.AddElement(Table, "TableRow");
            CellC = AddCell(Row);
            CellC.InnerXml = "<Paragraph>Design Method</Paragraph>";
            CellC = AddCell(Row);
            // The pair (metric code, phi code) picks the label: (2,1) gives 14th LRFD, (1,2) gives
            // 13th ASD, (1,1) gives 13th LRFD, and every other pair, for example (2,2) or (0,0),
            // falls through to 14th ASD.
            if (_controller->getInMetric() == 2 && _controller->getIncludePhi() == 1)
            {
                balM = "AISC 14th (360-10): LRFD";
            }
            else if (_controller->getInMetric() == 1 && _controller->getIncludePhi() == 2)
            {
                balM = "AISC 13th (360-05): ASD";
            }
            else if (_controller->getInMetric() == 1 && _controller->getIncludePhi() == 1)
            {
                balM = "AISC 13th (360-05): LRFD";
            }
            else
            {
                balM = "AISC 14th (360-10): ASD";
            }

            XmlUtil.AddElement(CellC, "Paragraph").InnerText = balM;

            rEven = XmlUtil.AddElement(Table, "TableRow");
            XmlUtil.AddAttribute(rEven, "Background", "WhiteSmoke");

            CellC = AddCell(rEven);
            CellC.InnerXml = "<Paragraph>Bolt Group Analysis Method</Paragraph>";
            CellC = AddCell(rEven);
            string METHOD;
            // Only code 1 means Elastic; any other value, including 0, is shown as Center of
            // Rotation.
            if (_controller->getBoltGroupType() == 1)
            {
                METHOD = "Elastic";
            }
            else
            {
                METHOD = "Center of Rotation";
            }
            XmlUtil.AddElement(CellC, "Paragraph").InnerText = METHOD;

            Row = XmlUtil.AddElement(Table, "TableRow");
            CellC = AddCell(Row);
            CellC.InnerXml = "<Paragraph>Weld Analysis Method</Paragraph>";
            CellC = AddCell(Row);
            string glB;
            if (_controller->getWeldGroupType() == 1)
            {
                glB = "Elastic";
            }
            else
            {
                glB = "Center of Rotation";
            }
            XmlUtil.AddElement(CellC, "Paragraph").InnerText = glB;

            rEven = XmlUtil.AddElement(Table, "TableRow");
            XmlUtil.AddAttribute(rEven, "Background", "WhiteSmoke");
            CellC = AddCell(rEven);
            CellC.InnerXml = "<Paragraph>Consider Bolt Hole Deformation?</Paragraph>";
            CellC = AddCell(rEven);
            string bhs;
            // Any nonzero flag is shown as Yes.
            if (_controller->getIncludeBoltHoleDeformation() != 0)
            {
                bhs = "Yes";
            }
            else
            {
                bhs = "No";
            }
            AddParagraph(CellC, bhs);

            Row = XmlUtil.AddElement(Table , "TableRow");
            CellC = AddCell(Row);
            // AddContent replaces the cell's inner XML, so on this new, empty cell it has the same
            // effect as assigning InnerXml directly.
            AddContent(CellC, "<Paragraph>Check Weld Filler Material Matching?</Paragraph>");
            CellC = AddCell(Row);
            string fm;
            if (_controller->getCheckFillerMaterialMatching() != 0)
            {
                fm = "Yes";
            }
            else
            {
                fm = "No";
            }
            XmlUtil.AddElement(CellC, "Paragraph").InnerText = fm;

            rEven = XmlUtil.AddElement(Table, "TableRow");
            XmlUtil.AddAttribute(rEven, "Background", "WhiteSmoke");
            CellC = AddCell(rEven);
            CellC.InnerXml = "<Paragraph>Check Rotational Ductility?</Paragraph>";
            CellC = AddCell(rEven);
            string dctl;
            if (_controller->getCheckBoltRotationalDuctility() != 0)
            {
                dctl = "Yes";
            }
            else
            {
                dctl = "No";
            }
            AddParagraph(CellC, dctl);
        }
        #endregion

        

        unsafe private void AddPropertiesTable(XmlNode ParentNode, AppConnController* conn)
        {
        }

        #region Equation

        /// <summary>
        /// Writes a four-cell row: an empty first cell, then the bold name, the value and the
        /// italic description, in that order, even though the parameters list the description
        /// before the value.
        /// </summary>
        private void AddEquationRow(XmlNode TableNode, string name, string desc, string value)
        {
            XmlNode Cell;
            XmlNode Row;
            Row = XmlUtil.AddElement(TableNode, "TableRow");
            Cell = AddCell(Row);
            XmlUtil.AddElement(Cell, "Paragraph").InnerText = "";
            Cell = AddCell(Row, "Left", true);
            // The text goes in as InnerXml after ParsedString has rewritten sup, sub and caret
            // markup into Runs, so it must then be well-formed XML; a bare '<' or '&' makes the
            // assignment throw an XmlException.
            Cell.InnerXml = "<Paragraph FontWeight = 'Bold'>" + ParsedString(name) + "</Paragraph>";
            Cell = AddCell(Row, "Left", true);
            Cell.InnerXml = "<Paragraph>" + ParsedString(value) + "</Paragraph>";
            Cell = AddCell(Row, "Left", true);
            Cell.InnerXml = "<Paragraph FontStyle='Italic'>" + ParsedString(desc) + "</Paragraph>";
        }

        private void AddEquationRow(XmlNode TableNode, string name, string desc, string unitgroup, double value)
        {
        }

        unsafe private void AddEquationBody(XmlNode tableNode, ConnEquation* eq, AppProject_Intf* project)
        {
        }

        #endregion

        #region Basic Report and Content Functions
        /// <summary>
        /// Builds a Table with CellSpacing 0 and one TableColumn per entry in Columns, optionally
        /// adds a header row, and returns the TableRowGroup rather than the Table, so callers
        /// append their rows to the group.
        /// </summary>
        private XmlNode CreateTable(XmlNode ParentNode, int[] Columns, string Header)
        {
            XmlNode Table = XmlUtil.AddElement(ParentNode, "Table");
            XmlUtil.AddAttribute(Table, "CellSpacing", "0");

            XmlNode Columns_ = XmlUtil.AddElement(Table, "Table.Columns");
            for (int i = 0; i < Columns.Length; i++)
            {
                XmlNode Column = XmlUtil.AddElement(Columns_, "TableColumn");
                // The multiplication comes before the integer division, so {60, 40} gives widths
                // 420 and 280; a percentage that does not divide evenly is truncated, for example
                // 33 gives 231.
                int width = (Columns[i] * _pageWidth / 100);
                XmlUtil.AddAttribute(Column, "Width", width.ToString());
            }

            XmlNode RowGroup = XmlUtil.AddElement(Table, "TableRowGroup");
            // An empty Header adds no header row, and the returned group starts empty.
            if (Header.Length > 0)
            {
                XmlNode HRow = XmlUtil.AddElement(RowGroup, "TableRow");
                XmlUtil.AddAttribute(HRow, "Background", "LightSkyBlue");

                XmlNode Cell = XmlUtil.AddElement(HRow, "TableCell");
                // The header cell always spans two columns, whatever the length of Columns.
                int jj = 2;
                XmlUtil.AddAttribute(Cell, "ColumnSpan", jj.ToString());
                string align = "Center";
                if (align.Length > 0)
                {
                    XmlUtil.AddAttribute(Cell, "TextAlignment", align);
                }
                XmlUtil.AddAttribute(Cell, "BorderBrush", "LightGray");
                XmlUtil.AddAttribute(Cell, "BorderThickness", "0, 1, 0, 1");
                // Header is joined into the markup without escaping, so it has to be valid XML
                // text.
                string conKHead = "<Paragraph FontSize='20pt' FontWeight='Bold'>" + Header + "</Paragraph>";
                Cell.InnerXml = conKHead  ;
            }
            return RowGroup;
        }


        /// <summary>
        /// Adds a row whose only cell spans Columns columns, is centred and bordered, and holds
        /// 16pt bold text.
        /// </summary>
        private void AddTableHeader(XmlNode TableNode, int Columns, string Text)
        {
            XmlNode Row = XmlUtil.AddElement(TableNode, "TableRow");

            XmlNode Cell = AddCell(Row, Columns, 1, "Center", true);
            string h1 = "<Paragraph FontSize='16pt' FontWeight='Bold'>" + Text+ "</Paragraph>";
            Cell.InnerXml = h1;
        }

        private XmlNode AddRow(XmlNode TableNode, bool even)
        {
            XmlNode Row = XmlUtil.AddElement(TableNode, "TableRow");
            if (even)
            {
                XmlUtil.AddAttribute(Row, "Background", "WhiteSmoke");
            }
            return Row;
        }

        /// <summary>
        /// A ColSpan of 1 or less writes no ColumnSpan attribute, and an empty alignment writes no
        /// TextAlignment attribute.
        /// </summary>
        private XmlNode AddCell(XmlNode RowNode, int ColSpan, int RowSpan, string Aligment, bool Borders)
        {
            XmlNode Cell = XmlUtil.AddElement(RowNode, "TableCell");
            if (ColSpan > 1)
            {
                int w = ColSpan;
                XmlUtil.AddAttribute(Cell, "ColumnSpan", w.ToString());
            }
            if (Aligment.Length > 0)
            {
                XmlUtil.AddAttribute(Cell, "TextAlignment",Aligment);
            }
            if (Borders)
            {
                XmlUtil.AddAttribute(Cell, "BorderBrush", "LightGray");
                XmlUtil.AddAttribute(Cell, "BorderThickness", "0, 1, 0, 1");
            }
            return Cell;
        }

        private XmlNode AddCell(XmlNode RowNode, string Aligment, bool Borders)
        {
            XmlNode Cell = XmlUtil.AddElement(RowNode, "TableCell");
            if (Aligment.Length > 0)
            {
                XmlUtil.AddAttribute(Cell, "TextAlignment", Aligment);
            }
            if (Borders)
            {
                XmlUtil.AddAttribute(Cell, "BorderBrush", "LightGray");
                XmlUtil.AddAttribute(Cell, "BorderThickness", "0, 1, 0, 1");
            }
            return Cell;
        }

        /// <summary>
        /// Always left-aligned, with light-gray borders only on top and bottom, since a four-value
        /// thickness is read as left, top, right, bottom.
        /// </summary>
        private XmlNode AddCell(XmlNode RowNode)
        {
            string alignment = "Left";
            XmlNode Cell = XmlUtil.AddElement(RowNode, "TableCell");
            if (alignment.Length > 0)
            {
                XmlUtil.AddAttribute(Cell, "TextAlignment", alignment);
            }
            XmlUtil.AddAttribute(Cell, "BorderBrush", "LightGray");
            XmlUtil.AddAttribute(Cell, "BorderThickness", "0, 1, 0, 1");
            return Cell;
        }

        private void AddImage(XmlNode ParentNode, Image Draw, string Aligment)
        {
            // The GUID in "N" format (32 hex digits with no hyphens) gives each call its own file
            // name; the path is recorded before saving, so it is in the cleanup list even if
            // saving throws.
            string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MelneRel" + Guid.NewGuid().ToString("N") + ".png");
            _unusedImages.Add(Path);
            DrawUtil.SaveImage(Draw, Path);
            AddImage(ParentNode, Draw.Width, Path, Aligment);
        }

        /// <summary>
        /// Sets the displayed Width and DecodePixelWidth to the same value, so the bitmap is
        /// decoded at its display size; UriSource is the plain file path.
        /// </summary>
        private void AddImage(XmlNode ParentNode, int Width, string Path, string Aligment)
        {
            XmlNode B;
            XmlNode I;
            B = XmlUtil.AddElement(ParentNode, "BlockUIContainer");
            I = XmlUtil.AddElement(B, "Image");
            int v = Width;
            XmlUtil.AddAttribute(I, "Width", v.ToString());
            XmlUtil.AddAttribute(I, "HorizontalAlignment", Aligment);

            XmlNode S = XmlUtil.AddElement(I, "Image.Source");
            XmlNode B2 = XmlUtil.AddElement(S, "BitmapImage");
            int width = Width;
            XmlUtil.AddAttribute(B2, "DecodePixelWidth", width.ToString());
            XmlUtil.AddAttribute(B2, "UriSource", Path);
        }

        private void AddContent(XmlNode ParentNode, string Content)
        {
            ParentNode.InnerXml = Content;
        }

        /// <summary>
        /// InnerText escapes markup characters, so Text shows up literally instead of being parsed
        /// the way InnerXml would parse it.
        /// </summary>
        private XmlNode AddParagraph(XmlNode ParentNode, string Text)
        {
            XmlNode P = XmlUtil.AddElement(ParentNode, "Paragraph");
            P.InnerText = Text;
            return P;
        }
        #endregion

        #region Clear Functions
        /// <summary>
        /// Deletes each recorded temporary file that still exists; a failure on one file, such as
        /// one still locked, is ignored so the rest are still tried.
        /// </summary>
        public void CleareReporter()
        {

            foreach (string path in _unusedImages)
            {
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        System.IO.File.Delete(path);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns sup and sub tags and a caret notation into superscript or subscript Runs in
        /// Palatino Linotype, for example "x&lt;sup&gt;2&lt;/sup&gt;" becomes "x&lt;Run
        /// ...Superscript'&gt;2&lt;/Run&gt;".
        /// </summary>
        private string ParsedString(string source)
        {
            string result = source;
            // The tags are replaced only when both the opening and the closing tag appear;
            // otherwise the text is left as it is.
            if (source.Contains("<sup>") && source.Contains("</sup>"))
            {
                result = source.Replace("<sup>", "<Run  FontFamily='Palatino Linotype' Typography.Variants='Superscript'>");
                result = result.Replace("</sup>", "</Run>");
            }
            if (result.Contains("<sub>") && result.Contains("</sub>"))
            {
                result = result.Replace("<sub>", "<Run  FontFamily='Palatino Linotype' Typography.Variants='Subscript'>");
                result = result.Replace("</sub>", "</Run>");
            }
            // Only the first caret is converted, and only the single character after it is raised:
            // "x^2y" becomes "x", a Run with "2", then "y", and "x^10" raises only "1". A string
            // ending in a caret is skipped because no character would follow it.
            if (result.Contains("^") && !result.EndsWith("^"))
            {
                int indexofsuperscript = result.IndexOf("^");
                string prefix = result.Substring(0, result.IndexOf("^"));
                string suffix = result.Substring(indexofsuperscript + 2, result.Length - (2 + indexofsuperscript));
                string superscript = result.Substring(indexofsuperscript + 1, 1);
                result = prefix + "<Run  FontFamily='Palatino Linotype' Typography.Variants='Superscript'>" + superscript + "</Run>" + suffix;
            }
            return result;
        }

        #region Delegate Content Driver

        private void ReleaseResources()
        {
            this.CleareReporter();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Temporary images are deleted only when disposing is true; with false nothing is
        /// released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
