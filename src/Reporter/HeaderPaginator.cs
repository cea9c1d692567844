/*
 * Wraps a FlowDocument's paginator so that each page it returns gets header and footer text at the
 * margins and a half-transparent, rotated demonstration watermark. The constructor reads the print
 * manager's page settings once to fix the page size, the content rectangle, the watermark text and
 * its transform. GetPage then reads the four header and footer slots from that same settings
 * object for each page. Page count, size and source are forwarded to the wrapped paginator.
 * Setting values are multiplied by 96 to give WPF's 1/96-inch units.
 */
namespace MelneRel.Reporter
{
    using System;
    using System.Windows.Media;
    using System.Windows.Documents;
    using System.Windows;
    using MelneRel.Data;

    public partial class HeaderPaginator : DocumentPaginator
    {
        /// <summary>
        /// Supplies the underlying page visuals; each property below forwards to it.
        /// </summary>
        private DocumentPaginator _flowDocumentPaginator;
        private PageSetting _setting;
        private Typeface _typeface;
        private Rect _pageRect;
        /// <summary>
        /// Content area inside the four margins. GetPage hands it to DocumentPage as the content
        /// box, while _pageRect is the bleed box.
        /// </summary>
        private Rect _drawRect;
        private Point _pageCenter;
        private FormattedText _demoText;
        private double _demoAngle;
        private double _demoScale;
        /// <summary>
        /// Rotation followed by scaling, both about the page center, built once and reused for
        /// every page's watermark.
        /// </summary>
        private TransformGroup _transforms;

        public HeaderPaginator(FlowDocument document)
        {
            _setting = WorkSpace.PrintManager.PageSettings;
            _flowDocumentPaginator = ((IDocumentPaginatorSource)document).DocumentPaginator;
            _typeface = new Typeface(_setting.ColontitleFont.Name);

            var pageSize = new Size(_setting.PageWidth * 96.0, _setting.PageHeight * 96.0);
            _pageRect = new Rect(pageSize);

            // Width is the page width minus the left and right margins. For 8.5 inch paper with 1
            // inch margins that is 6.5 times 96, or 624 units.
            var pageHeight = _setting.PageHeight - _setting.MarginTop;
            var pageWidth = _setting.PageWidth - _setting.MarginLeft;
            _drawRect = new Rect(
                _setting.MarginLeft * 96.0,
                _setting.MarginTop * 96.0,
                (pageWidth - _setting.MarginRight) * 96.0,
                (pageHeight - _setting.MarginBottom) * 96.0);

            _pageCenter = new Point(_setting.PageWidth * 96.0 * 0.5,
                                    _setting.PageHeight * 96.0 * 0.5);

            _demoText = new FormattedText(
                                             "Demonstration Version\n" +
                                             "NOT to be used for Professional Design Purposes",
                                             System.Globalization.CultureInfo.CurrentCulture,
                                             FlowDirection.LeftToRight,
                                             _typeface,
                                             30.0,
                                             Brushes.Blue);
            _demoText.TextAlignment = TextAlignment.Center;
            // Characters 0 to 20 are the 21 characters of the first line, so only that line
            // becomes 46 pt bold; the second line stays at 30 pt.
            _demoText.SetFontSize(46.0, 0, 21);
            var weight = FontWeights.Bold;
            _demoText.SetFontWeight(weight, 0, 21);

            // Angle of the page diagonal in radians; for 8.5 by 11 inches, atan(11/8.5) is about
            // 52.3 degrees.
            _demoAngle = Math.Atan(_setting.PageHeight / _setting.PageWidth);
            var demoTextWidth = _demoText.Width;
            // Scales the text so its unrotated width becomes half the page width: 816 units of
            // page and 1000 units of text give 0.408.
            _demoScale = _setting.PageWidth * 96.0 / demoTextWidth * 0.5;

            _transforms = new TransformGroup();
            var angle = _demoAngle * 180.0 / Math.PI;
            // The negative angle turns the text counterclockwise on screen, so it rises from lower
            // left toward upper right along the diagonal.
            var rotateTransform = new RotateTransform(-angle, _pageCenter.X, _pageCenter.Y);
            var scaleTransform = new ScaleTransform(_demoScale, _demoScale, _pageCenter.X, _pageCenter.Y);
            _transforms.Children.Add(rotateTransform);
            _transforms.Children.Add(scaleTransform);
        }

        #region method

        /// <summary>
        /// Paints the visual into rect through an unstretched VisualBrush and returns the closed
        /// drawing.
        /// </summary>
        public static DrawingVisual DrawVisual(Rect rect, Visual visual)
        {
            var drawingVisual = new DrawingVisual();
            var context = drawingVisual.RenderOpen();

            var brush = new VisualBrush(visual);
            brush.Stretch = Stretch.None;
            context.DrawRectangle(brush, null, rect);
            context.PushOpacityMask(Brushes.White);

            context.Close();
            return drawingVisual;
        }

        /// <summary>
        /// Takes the wrapped page's visual and adds a header and footer layer only when at least
        /// one of the four slots is set. It always adds the watermark layer last, on top, and
        /// returns the stack at full page size.
        /// </summary>
        public override DocumentPage GetPage(int pageNumber)
        {
            var page = _flowDocumentPaginator.GetPage(pageNumber);

            var pageVisual = new ContainerVisual();
            pageVisual.Children.Add(page.Visual);

            if (_setting.HeaderLeft != ColontitleTypes.NoColontitle
                || _setting.HeaderRight != ColontitleTypes.NoColontitle
                || _setting.FooterLeft != ColontitleTypes.NoColontitle
                || _setting.FooterRight != ColontitleTypes.NoColontitle)
            {
                var colontitle = new DrawingVisual();
                var context = colontitle.RenderOpen();

                // When both slots of a row are used, each text is limited to half the content
                // width so the two cannot overlap; a lone slot may use the full width.
                var placeWidth = _drawRect.Width * 0.5;

                // header
                if (_setting.HeaderLeft != ColontitleTypes.NoColontitle)
                {
                    // The paginator counts pages from zero, so the printed number is one higher.
                    var formattedText = Colontitle(_setting.HeaderLeft, pageNumber + 1);
                    if (_setting.HeaderRight != ColontitleTypes.NoColontitle)
                        formattedText.MaxTextWidth = placeWidth;
                    var y = _setting.MarginTop * 96.0;
                    // Puts the text's top the font's point size plus 5 units above the top margin
                    // line; with a 96-unit margin and a 10 pt font, the top is at 81.
                    var point = new Point(_setting.MarginLeft * 96.0, y - _setting.ColontitleFont.SizeInPoints - 5.0);
                    context.DrawText(formattedText, point);
                }
                
                if (_setting.HeaderRight != ColontitleTypes.NoColontitle)
                {
                    var formattedText = Colontitle(_setting.HeaderRight, pageNumber + 1);
                    if (_setting.HeaderLeft != ColontitleTypes.NoColontitle)
                        formattedText.MaxTextWidth = placeWidth;
                    var y = _setting.MarginTop * 96.0;
                    var x = (_setting.PageWidth - _setting.MarginRight) * 96.0;
                    // Right-aligns by subtracting the measured width from the right margin line.
                    // The width is read after MaxTextWidth is set, so wrapped text is measured as
                    // wrapped.
                    var point = new Point(x - formattedText.Width, y - _setting.ColontitleFont.SizeInPoints - 5.0);
                    context.DrawText(formattedText, point);
                }
                
                // footer
                if (_setting.FooterLeft != ColontitleTypes.NoColontitle)
                {
                    var formattedText = Colontitle(_setting.FooterLeft, pageNumber + 1);
                    if (_setting.FooterRight != ColontitleTypes.NoColontitle)
                        formattedText.MaxTextWidth = placeWidth;
                    var point = new Point(_setting.MarginLeft * 96.0,
                                          (_setting.PageHeight - _setting.MarginBottom) * 96.0 + 5.0);
                    context.DrawText(formattedText, point);
                }
                
                if (_setting.FooterRight != ColontitleTypes.NoColontitle)
                {
                    var formattedText = Colontitle(_setting.FooterRight, pageNumber + 1);
                    if (_setting.FooterLeft != ColontitleTypes.NoColontitle)
                        formattedText.MaxTextWidth = placeWidth;
                    var x = (_setting.PageWidth - _setting.MarginRight) * 96.0;
                    var point = new Point(x - formattedText.Width,
                                          (_setting.PageHeight - _setting.MarginBottom) * 96.0 + 5.0);
                    context.DrawText(formattedText, point);
                }
                context.Close();
                pageVisual.Children.Add(colontitle);
            }
            
            var demoTextVisual = new DrawingVisual();
            var context2 = demoTextVisual.RenderOpen();
            context2.PushOpacity(0.5);
            // With centered alignment the text is laid out around the x coordinate, and lifting it
            // by half its height centers it vertically on the page center.
            var point2 = new Point(_pageCenter.X, _pageCenter.Y - _demoText.Height * 0.5);
            context2.DrawText(_demoText, point2);
            // The shared transform then rotates and scales the whole layer about the page center,
            // which is now the text's middle.
            demoTextVisual.Transform = _transforms;
            context2.Close();
            pageVisual.Children.Add(demoTextVisual);

            var pageSize = _pageRect.Size;
            return new DocumentPage(pageVisual, pageSize, _pageRect, _drawRect);
        }

        #endregion

        #region property
        
        public override bool IsPageCountValid
        {
            get
            {
                return _flowDocumentPaginator.IsPageCountValid;
            }
        }
        
        public override int PageCount
        {
            get
            {
                // Forces full pagination when the count is not yet final, so callers get the count
                // of the fully paginated document.
                if (_flowDocumentPaginator.IsPageCountValid == false)
                    _flowDocumentPaginator.ComputePageCount();
                return _flowDocumentPaginator.PageCount;
            }
        }
        
        public override Size PageSize
        {
            get
            {
                return _flowDocumentPaginator.PageSize;
            }
            set
            {
                _flowDocumentPaginator.PageSize = value;
            }
        }
        
        public override IDocumentPaginatorSource Source
        {
            get
            {
                return _flowDocumentPaginator.Source;
            }
        }

        #endregion
    }
}
