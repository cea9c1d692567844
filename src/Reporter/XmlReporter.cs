/*
 * Builds a report as an XML FlowDocument whose element names follow WPF flow-document types.
 * CreateReportXml starts an empty FlowDocument in Arial, and the protected helpers append tables,
 * rows, cells, paragraphs and images through XmlUtil. CreateTable returns a TableRowGroup, which
 * AddRow, AddPropertiesRow, AddEquationRow and AddTableHeader then fill; AddCell sets span,
 * alignment, borders and padding on each cell. Column widths are taken from _pageWidth, so it
 * needs a value before any table is built. ParsedString escapes text for InnerXml and restores
 * sup/sub tags and character references as Run elements, and SuperString turns caret exponents
 * into the sup tags it expects.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using MelneRel.Common;
using MelneRel.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

namespace MelneRel.Reporter
{
    public partial class XmlReporter : IDisposable
    {
        #region Constants

        /// <summary>
        /// AddImageTable passes this to AddImage, so each image there is laid out 400 wide and
        /// decoded at 400 pixels.
        /// </summary>
        protected static Int32 _imageSize = 400;

        #endregion
        
        #region Variables

        protected CookieStore _cookiesStore;
        /// <summary>
        /// Total width that CreateTable splits by percentage; if it is 0, every column width comes
        /// out as 0.
        /// </summary>
        protected Int32 _pageWidth;
        protected bool _expertMode;        
        protected bool _useFraction;
        protected string _propFormat;
        protected UnitPack _unitPack;
        protected NumberFormatInfo _formatInfo;
        protected List<string> _unusedImages;

        protected ReportSetting _reportSetting;
        protected PageSetting _pageSetting;

        #endregion
     
        #region Private Methods

        /// <summary>
        /// Adds a two-cell title/value row. Level 0 gets the WhiteSmoke row background and a bold
        /// title, and each level indents the title by 15: for example, Level 2 gives Margin
        /// "30,0,0,0".
        /// </summary>
        protected void AddPropertiesRow(XmlNode ParentNode, int Level, string Title, String Value)
        {
            XmlNode rowNode = AddRow(ParentNode, Level == 0);
            XmlNode titleNode = AddParagraph(AddCell(rowNode, "Left", ReportBorderTypes.TopBottomOnly), Title);
            XmlUtil.AddAttribute(titleNode, "Margin", (Level * 15).ToString() + ",0,0,0");
            if (Level == 0)
                XmlUtil.AddAttribute(titleNode, "FontWeight", "Bold");
            AddParagraph(AddCell(rowNode, "Left", ReportBorderTypes.TopBottomOnly), Value);
        }

        /// <summary>
        /// Builds a bordered two-column table. Its first row holds an empty narrow cell and the
        /// italic title, and its second row spans both columns and holds the centred image.
        /// </summary>
        protected void AddImageTable(XmlNode ParentCell, string Title, string ImagePath)
        {
            XmlNode rowNode;
            XmlNode cellNode;
            XmlNode parNode;

            // CreateTable reads only the first percentage; the last column takes whatever width
            // remains, so the 92 is never read.
            int[] columns = new int[2] {7, 92};
            XmlNode tableNode = CreateTable(ParentCell, columns, "");

            // CreateTable returns the TableRowGroup, so its parent is the Table element, and that
            // element receives the border.
            XmlUtil.AddAttribute(tableNode.ParentNode, "BorderThickness", "1");
            XmlUtil.AddAttribute(tableNode.ParentNode, "BorderBrush", "LightGray");

            rowNode = XmlUtil.AddElement(tableNode, "TableRow");

            string align = "Left";
            cellNode = XmlUtil.AddElement(rowNode, "TableCell");
            if (align.Length > 0)
                XmlUtil.AddAttribute(cellNode, "TextAlignment", align);
            XmlUtil.AddAttribute(cellNode, "Padding", "0");

            align = "Left";
            parNode = XmlUtil.AddElement(rowNode, "TableCell");
            if (align.Length > 0)
                XmlUtil.AddAttribute(parNode, "TextAlignment", align);
            XmlUtil.AddAttribute(parNode, "Padding", "0");

            XmlNode paragr = XmlUtil.AddElement(parNode, "Paragraph");
            paragr.InnerText = Title;
            XmlUtil.AddAttribute(paragr, "FontStyle", "Italic");

            rowNode = XmlUtil.AddElement(tableNode, "TableRow");

            align = "Center";
            cellNode = XmlUtil.AddElement(rowNode, "TableCell");            
            // Spanning both columns places the image under both the empty cell and the title.
            XmlUtil.AddAttribute(cellNode, "ColumnSpan", 2.ToString());
            if (align.Length > 0)
                XmlUtil.AddAttribute(cellNode, "TextAlignment", align);
            XmlUtil.AddAttribute(cellNode, "Padding", "0");

            AddImage(cellNode, _imageSize, ImagePath, "Center");
        }

        /// <summary>
        /// Adds a four-cell row: empty, bold name, value, italic description. Name and description
        /// pass through ParsedString, but value goes into InnerXml unchanged, so it must already be
        /// well-formed XML or setting InnerXml throws an XmlException.
        /// </summary>
        protected void AddEquationRow(XmlNode TableNode, String name, string desc, string value, ReportBorderTypes borders)
        {
            XmlNode rowNode = XmlUtil.AddElement(TableNode, "TableRow");

            String align = "";
            XmlNode cell = AddCell(rowNode, 1, 1, align, borders);
            XmlUtil.AddElement(cell, "Paragraph").InnerText = "";

            align = "Left";
            XmlNode cellNode = AddCell(rowNode, 1, 1, align, borders);            

            // The name becomes a bold Paragraph once ParsedString has escaped it, so only sup/sub
            // tags and listed character references in it turn into markup.
            name = "<Paragraph FontWeight = 'Bold'>" + ParsedString(name) + "</Paragraph>"; 
            cellNode.InnerXml = name;

            align = "Left";
            XmlNode parNode = AddCell(rowNode, 1, 1, align, borders);

            value = "<Paragraph>" + value + "</Paragraph>"; 
            parNode.InnerXml = value;

            align = "Left";
            XmlNode descNode = AddCell(rowNode, 1, 1, align, borders);

            desc = "<Paragraph FontStyle='Italic'>" + ParsedString(desc) + "</Paragraph>"; 
            descNode.InnerXml = desc;
        }

        /// <summary>
        /// Same as the four-argument overload, with the header text centred.
        /// </summary>
        protected XmlNode CreateTable(XmlNode ParentNode, Int32[] Columns, string Header)
        {
            return CreateTable(ParentNode, Columns, Header, "Center");
        }

        /// <summary>
        /// Adds a Table with one TableColumn per entry and returns its TableRowGroup rather than
        /// the Table. Every column except the last gets Columns[i] percent of _pageWidth, and the
        /// last gets the remainder. For example, _pageWidth 800 with {30, 70} gives widths 240 and
        /// 560.
        /// </summary>
        protected XmlNode CreateTable(XmlNode ParentNode, Int32[] Columns, string Header, string Align)
        {
            XmlNode parentTableNode = XmlUtil.AddElement(ParentNode, "Table");

            XmlUtil.AddAttribute(parentTableNode, "CellSpacing", "1");
            XmlUtil.AddAttribute(parentTableNode, "Padding", "0");
            XmlUtil.AddAttribute(parentTableNode, "Margin", "0");

            XmlNode headerNode;
           
            int i, summWidth;
            XmlNode rowNode;
            XmlNode colsNode = XmlUtil.AddElement(parentTableNode, "Table.Columns");

            summWidth = 0;

            // Inside a cell, _pageWidth/200 is set aside first, which narrows only the last
            // column. For example, 800 sets aside 4, so {30, 70} gives 240 and 556.
            if (ParentNode.Name.Equals("TableCell"))
            {
                summWidth = _pageWidth/200;
            }

            i = 0;
            // Stops before the last entry; an empty or one-entry array skips the loop and yields a
            // single column of the full width.
            while (i < Columns.Length - 1)
            {
                XmlNode colNode = XmlUtil.AddElement(colsNode, "TableColumn");
                // Multiplies before dividing and truncates the result: for example, 7 * 333 / 100
                // = 23.
                int width = Columns[i] * _pageWidth / 100;
                XmlUtil.AddAttribute(colNode, "Width", width.ToString());
                summWidth = width + summWidth;
                i++;
            }

            XmlNode wideColNode = XmlUtil.AddElement(colsNode, "TableColumn");

            XmlUtil.AddAttribute(wideColNode, "Width", (_pageWidth - summWidth).ToString());

            XmlNode rowGroup = XmlUtil.AddElement(parentTableNode, "TableRowGroup");

            // An empty Header adds no header row. Otherwise Header is inserted as raw XML inside a
            // Paragraph that spans every column, so it must be well-formed.
            if (Header.Length > 0)
            {
                rowNode = XmlUtil.AddElement(rowGroup, "TableRow");
                XmlUtil.AddAttribute(rowNode, "Background", "LightSkyBlue");

                headerNode = XmlUtil.AddElement(rowNode, "TableCell");
                XmlUtil.AddAttribute(headerNode, "ColumnSpan", Columns.Length.ToString());
                if (Align.Length > 0)
                    XmlUtil.AddAttribute(headerNode, "TextAlignment", Align);

                XmlUtil.AddAttribute(headerNode, "Padding", "0");

                headerNode.InnerXml = "<Paragraph FontSize='17' FontWeight='Bold'>" + Header +
                                      "</Paragraph>";
            }

            return rowGroup;
        }

        /// <summary>
        /// Adds a LightGray title row whose one cell spans Columns columns. Text is set through
        /// InnerXml, so an ampersand in it must already be escaped, for example by ValidTitle.
        /// </summary>
        protected void AddTableHeader(XmlNode TableNode, Int32 Columns, string Text, ReportBorderTypes Borders)
        {
            XmlNode rowNode = XmlUtil.AddElement(TableNode, "TableRow");
            XmlUtil.AddAttribute(rowNode, "Background", "LightGray");
            XmlNode headerNode = AddCell(rowNode, Columns, 1, "Left", Borders);

            headerNode.InnerXml = "<Paragraph FontSize='" + 16.ToString() + "' FontWeight='Bold'>" + Text + "</Paragraph>";
        }

        /// <summary>
        /// A true value for even gives a WhiteSmoke background, and false adds no background;
        /// AddPropertiesRow passes Level == 0 here.
        /// </summary>
        protected XmlNode AddRow(XmlNode TableNode, Boolean even)
        {
            XmlNode RowNode = XmlUtil.AddElement(TableNode, "TableRow");
            
            if (even)
                XmlUtil.AddAttribute(RowNode, "Background", "WhiteSmoke");

            return RowNode;
        }

        /// <summary>
        /// ColumnSpan is written only when it is above 1, and TextAlignment only when it is
        /// non-empty; RowSpan is not read. TopBottomOnly draws gray lines above and below the cell,
        /// AllBorders draws all four sides, and any other value adds no border. Padding is set to 0
        /// in every case.
        /// </summary>
        protected XmlNode AddCell(XmlNode RowNode, int ColSpan, int RowSpan, string Aligment, ReportBorderTypes Borders)
        {
            XmlNode CellNode = XmlUtil.AddElement(RowNode, "TableCell");

            if (ColSpan > 1)
                XmlUtil.AddAttribute(CellNode, "ColumnSpan", ColSpan.ToString());

            if (Aligment.Length > 0)
                XmlUtil.AddAttribute(CellNode, "TextAlignment", Aligment);

            switch (Borders)
            {
                case ReportBorderTypes.TopBottomOnly:
                    XmlUtil.AddAttribute(CellNode, "BorderBrush", "LightGray");
                    XmlUtil.AddAttribute(CellNode, "BorderThickness", "0, 1, 0, 1");
                    break;
                case ReportBorderTypes.AllBorders:
                    XmlUtil.AddAttribute(CellNode, "BorderBrush", "LightGray");
                    XmlUtil.AddAttribute(CellNode, "BorderThickness", "1");
                    break;
                default:
                    break;
            }

            XmlUtil.AddAttribute(CellNode, "Padding", "0");

            return CellNode;
        }

        protected XmlNode AddCell(XmlNode RowNode, string Aligment, ReportBorderTypes Borders)
        {
            return AddCell(RowNode, 1, 1, Aligment, Borders);
        }

        /// <summary>
        /// Creates a left-aligned cell with zero padding and no border or span.
        /// </summary>
        protected XmlNode AddCell(XmlNode RowNode)
        {
            XmlNode CellNode;
            String align = "Left";
            CellNode = XmlUtil.AddElement(RowNode, "TableCell");
            if (align.Length > 0)
                XmlUtil.AddAttribute(CellNode, "TextAlignment", align);

            XmlUtil.AddAttribute(CellNode, "Padding", "0");

            return CellNode;
        }

        /// <summary>
        /// Wraps an Image in a BlockUIContainer. Width sets both the layout width and
        /// DecodePixelWidth, so the bitmap is decoded at its display size; Path is written as the
        /// UriSource without change.
        /// </summary>
        protected void AddImage(XmlNode ParentNode, Int32 Width, string Path, string Aligment)
        {
            XmlNode blockNode = XmlUtil.AddElement(ParentNode, "BlockUIContainer");
            XmlNode imageNode = XmlUtil.AddElement(blockNode, "Image");
            
            XmlUtil.AddAttribute(imageNode, "Width", Width.ToString());
            XmlUtil.AddAttribute(imageNode, "HorizontalAlignment", Aligment);            

            XmlNode Nodesource = XmlUtil.AddElement(imageNode, "Image.Source");
            XmlNode source = XmlUtil.AddElement(Nodesource, "BitmapImage");
            XmlUtil.AddAttribute(source, "DecodePixelWidth", Width.ToString());
            XmlUtil.AddAttribute(source, "UriSource", Path);
        }

        /// <summary>
        /// Parses Content as XML and replaces all existing children of ParentNode with it.
        /// </summary>
        protected void AddContent(XmlNode ParentNode, String Content)
        {
            ParentNode.InnerXml = Content;

        }

        /// <summary>
        /// Uses InnerText, so any markup in Text is escaped instead of being parsed.
        /// </summary>
        protected XmlNode AddParagraph(XmlNode ParentNode, string Text)
        {
            XmlNode paragraphNode = XmlUtil.AddElement(ParentNode, "Paragraph");

            paragraphNode.InnerText = Text;
            
            return paragraphNode;
        }

        /// <summary>
        /// Builds Paragraph markup from a format struct read through a pointer. align 1 gives
        /// Right, 2 gives Center, anything else Left; style 1 adds bold and 2 italic; color 1 gives
        /// Red, 2 Green, anything else Black. For example, align 2, style 1, color 0 gives
        /// "&lt;Paragraph  FontWeight='Bold' TextAlignment='Center' Foreground='Black'&gt;"
        /// followed by Text, which is not escaped.
        /// </summary>
        protected unsafe string ParagraphString(string Text, RSFormatString_HTML* format)
        {
            string formatString = "<Paragraph ";

            string Align = "Left";            
            switch (format->align)
            {
                case 1: Align = "Right"; break;
                case 2: Align = "Center"; break;
            }

            string color;

            switch (format->style)
            {
                case 1: formatString = formatString + " FontWeight='Bold'"; break;
                case 2: formatString = formatString + " FontStyle='Italic'"; break;
            }

            color = "Black";

            switch (format->color)
            {
                case 1: color = "Red"; break;
                case 2: color = "Green"; break;
            }

            formatString = formatString + " TextAlignment='" + Align + "'";
            formatString = formatString + " Foreground='" + color + "'";

            formatString = formatString + ">" + Text;

            return formatString + "</Paragraph>";
        }

        /// <summary>
        /// Puts the one character after each caret into sup tags: for example, "m^2" becomes
        /// "m&lt;sup&gt;2&lt;/sup&gt;", and "m^10" becomes "m&lt;sup&gt;1&lt;/sup&gt;0". If the
        /// text ends with a caret, the loop never runs and the text is returned unchanged.
        /// </summary>
        protected string SuperString(string source)
        {
            string Result = source;

            if (source.Contains("^"))
            {
                while (!Result.EndsWith("^"))
                {
                    int Pos = Result.IndexOf("^");

                        string head = Result.Substring(0, Result.IndexOf("^"));
                        // The tail begins two characters past the caret, skipping the caret and
                        // the superscripted character; its length is the total length minus Pos
                        // minus 2.
                        string tail = Result.Substring(Pos + 2, Result.Length - 2 - Pos);
                        string sup = Result.Substring(Pos + 1, 1);
                        Result = head + "<sup>" + sup + "</sup>" + tail;

                        if (!Result.Contains("^"))
                            break;
                }                    
            }

            return Result;
        }

        /// <summary>
        /// Escapes &lt; and &gt; and turns "&amp;nbsp;" into a space. It then restores sup and sub
        /// tags as superscript (size 12) and subscript (size 13) Run elements. Finally, each listed
        /// numeric character reference becomes its paired Latin letter inside a Run in the Symbol
        /// font.
        /// </summary>
        protected string ParsedString(string source)
        {
            string Result = source.Replace("<", "&lt;");
            Result = Result.Replace(">", "&gt;");
            Result = Result.Replace("&nbsp;", " ");

            // Both the opening and the closing tag must be present; a lone tag stays escaped and
            // prints as literal text.
            if (Result.Contains("&lt;sup&gt;") && Result.Contains("&lt;/sup&gt;"))
            {
                int size = 12;

                Result = Result.Replace("&lt;sup&gt;", "<Run  BaselineAlignment='Superscript' FontSize='" + size.ToString() + "'>");
                Result = Result.Replace("&lt;/sup&gt;", "</Run>");
            }

            if (Result.Contains("&lt;sub&gt;") && Result.Contains("&lt;/sub&gt;"))
            {
                int size = 13;

                Result = Result.Replace("&lt;sub&gt;", "<Run  BaselineAlignment='Subscript' FontSize='" + size.ToString() + "'>");
                Result = Result.Replace("&lt;/sub&gt;", "</Run>");
            }

            // Each pattern is a numeric character reference with no closing semicolon. Any match
            // becomes a Run in the Symbol font holding the paired letter, and the result feeds the
            // next step.
            string Symbol_a = "&#945", Letter_a = "a", _Result = Result;

            if(Result.Contains(Symbol_a))
            {
                _Result = Result.Replace(Symbol_a, "<Run  FontFamily='Symbol'>" + Letter_a + "</Run>");
            }

            string Symbol_b = "&#946", Letter_b = "b", _Result1 = _Result;

            if (_Result.Contains(Symbol_b))
            {
                _Result1 = _Result.Replace(Symbol_b, "<Run  FontFamily='Symbol'>" + Letter_b + "</Run>");
            }

            string Symbol_g = "&#947", Letter_g = "g", _Result2 = _Result1;

            if (_Result1.Contains(Symbol_g))
            {
                _Result2 = _Result1.Replace(Symbol_g, "<Run  FontFamily='Symbol'>" + Letter_g + "</Run>");
            }

            string Symbol_d = "&#948", Letter_d = "d", _Result3 = _Result2;

            if (_Result2.Contains(Symbol_d))
            {
                _Result3 = _Result2.Replace(Symbol_d, "<Run  FontFamily='Symbol'>" + Letter_d + "</Run>");
            }

            string Symbol_e = "&#949", Letter_e = "e", _Result4 = _Result3;

            if (_Result3.Contains(Symbol_e))
            {
                _Result4 = _Result3.Replace(Symbol_e, "<Run  FontFamily='Symbol'>" + Letter_e + "</Run>");
            }

            string Symbol_q = "&#952", Letter_q = "q", _Result5 = _Result4;

            if (_Result4.Contains(Symbol_q))
            {
                _Result5 = _Result4.Replace(Symbol_q, "<Run  FontFamily='Symbol'>" + Letter_q + "</Run>");
            }

            string Symbol_l = "&#955", Letter_l = "l", _Result6 = _Result5;

            if (_Result5.Contains(Symbol_l))
            {
                _Result6 = _Result5.Replace(Symbol_l, "<Run  FontFamily='Symbol'>" + Letter_l + "</Run>");
            }

            string Symbol_m = "&#956", Letter_m = "m", _Result7 = _Result6;

            if (_Result6.Contains(Symbol_m))
            {
                _Result7 = _Result6.Replace(Symbol_m, "<Run  FontFamily='Symbol'>" + Letter_m + "</Run>");
            }

            string Symbol_p = "&#960", Letter_p = "p", _Result8 = _Result7;

            if (_Result7.Contains(Symbol_p))
            {
                _Result8 = _Result7.Replace(Symbol_p, "<Run  FontFamily='Symbol'>" + Letter_p + "</Run>");
            }

            // The remaining steps use ReplaceSymbols, which performs the same
            // contains-then-replace as the blocks above. The order of steps has no effect, because
            // the inserted Run markup contains no "&#" that a later pattern could match.
            string Symbol_r = "&#961", Letter_r = "r", _Result9 = ReplaceSymbols(_Result8, Symbol_r, Letter_r);

            string Symbol_s = "&#963", Letter_s = "s", _Result10 = ReplaceSymbols(_Result9, Symbol_s, Letter_s);

            string Symbol_f = "&#966", Letter_f = "j", _Result11 = ReplaceSymbols(_Result10, Symbol_f, Letter_f);

            string Symbol_c = "&#968", Letter_c = "y", _Result12 = ReplaceSymbols(_Result11, Symbol_c, Letter_c);

            string Symbol_w = "&#969", Letter_w = "w", _Result13 = ReplaceSymbols(_Result12, Symbol_w, Letter_w);

            string Symbol_D1 = "&#916", Letter_D2 = "D", _Result14 = ReplaceSymbols(_Result13, Symbol_D1, Letter_D2);

            string Symbol_Q1 = "&#920", Letter_Q2 = "Q", _Result15 = ReplaceSymbols(_Result14, Symbol_Q1, Letter_Q2);

            string Symbol_S1 = "&#931", Letter_S2 = "S", _Result16 = ReplaceSymbols(_Result15, Symbol_S1, Letter_S2);

            string Symbol_F1 = "&#934", Letter_F2 = "F", _Result17 = ReplaceSymbols(_Result16, Symbol_F1, Letter_F2);

            string Symbol_C1 = "&#936", Letter_C2 = "Y", _Result18 = ReplaceSymbols(_Result17, Symbol_C1, Letter_C2);

            string Symbol_W1 = "&#937", Letter_W2 = "W";

            return ReplaceSymbols(_Result18, Symbol_W1, Letter_W2);
        }

        /// <summary>
        /// Returns source unchanged when Symbol does not occur in it.
        /// </summary>
        protected string ReplaceSymbols(string source, String Symbol, string Letter)
        {
            string Result = source;

            if (source.Contains(Symbol))
            {
                Result = source.Replace(Symbol, "<Run  FontFamily='Symbol'>" + Letter +"</Run>");
            }

            return Result;
        }

        /// <summary>
        /// Escapes only ampersands, for example turning "A &amp; B" into "A &amp;amp; B"; angle
        /// brackets are left as they are, so any tags in source stay markup when inserted as XML.
        /// </summary>
        protected string ValidTitle(string source)
        {
            string Result = source.Replace("&", "&amp;");
            
            return Result;
        }

        /// <summary>
        /// Maps a scene type to a page type. The standard 3D view gives a 3D page, the five 2D
        /// views give a 2D page, and four print scenes each get their own page type; any other
        /// value gives ReportPageUnknown.
        /// </summary>
        protected ReportPageTypes LookForPageType(T_TypeViewSceneDesc Value)
        {
            switch (Value)
            {
                case T_TypeViewSceneDesc.SV_STANDARD_SCENE_VIEW_3d:
                    return ReportPageTypes.ReportPage3D;

                case T_TypeViewSceneDesc.SV_STANDARD_SCENE_TOP_2d:
                case T_TypeViewSceneDesc.SV_STANDARD_SCENE_BOTTOM_2d:
                case T_TypeViewSceneDesc.SV_STANDARD_SCENE_FRONT_2d:
                case T_TypeViewSceneDesc.SV_STANDARD_SCENE_BACK_2d:
                case T_TypeViewSceneDesc.SV_STANDARD_SCENE_VIEW_2d:
                    return ReportPageTypes.ReportPage2D;

                case T_TypeViewSceneDesc.SV_DETAILED_CALCULATION_PRINT_SCENE:
                    return ReportPageTypes.ReportPageCalc;

                case T_TypeViewSceneDesc.SV_COMMON_SCENE_MEMBER_RESISTANCE_SUMMARY_PRINT_3d:
                    return ReportPageTypes.ReportPageSummary;

                case T_TypeViewSceneDesc.SV_COMPONENTS_SUMMARY_PRINT_SCENE:
                    return ReportPageTypes.ReportPageComponents;

                case T_TypeViewSceneDesc.SV_COMMON_SCENE_DETAILS_PRINT_SCENE:
                    return ReportPageTypes.ReportPageMembers;
            }

            return ReportPageTypes.ReportPageUnknown;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each call returns a new document holding only an empty FlowDocument root set in Arial.
        /// The method is virtual, so derived reporters may override it.
        /// </summary>
        public virtual XmlDocument CreateReportXml()
        {
            XmlDocument report = new XmlDocument();

            string pattern = "<?xml version='1.0' encoding='utf-8'?><FlowDocument FontFamily='" + "Arial" + "'></FlowDocument>";
            report.LoadXml(pattern);
            return report;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs only through Dispose(true), that is, through the public Dispose.
        /// </summary>
        private void ReleaseResources()
        {
            CleareReporter();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization, so any cleanup happens only
        /// through an explicit Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
