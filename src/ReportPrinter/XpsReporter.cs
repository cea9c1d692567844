using System;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;
using System.Windows.Xps.Packaging;
using System.IO;


namespace MelneRel.ReportPrinter
{
    /// <summary>
    /// XPS File reporter.
    /// </summary>
    public class XpsReporter : IDisposable
    {
        string _reportPath;

        FlowDocument doc;
        XpsDocument _reportXps;

        /// <summary>
        /// Create the xps file
        /// </summary>
        /// <param name="flowDocument">FlowDocument inherited Xaml object.</param>
        /// <returns>Xps Document Path.</returns>
        string CreateXpsFile(FlowDocument flowDocument)
        {
            XpsDocument xpsDoc = null;
            _reportPath = Path.Combine(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MelneRel"),
                "report.xps");

            try
            {
                // The old report is deleted first so the XPS package is built from an empty file.
                if (File.Exists(this._reportPath))
                {
                    File.Delete(this._reportPath);
                }

                // If deleting or opening fails, for example because the file is locked or the
                // folder does not exist, the catch writes to a temp file instead. _reportPath is
                // updated to match.
                xpsDoc = new XpsDocument(this._reportPath, FileAccess.ReadWrite);
            }
            catch (Exception)
            {
                // Fall back to a temp file.
                string tempFilename = System.IO.Path.GetTempFileName();
                this._reportPath = tempFilename;
                // GetTempFileName has already created an empty file, and the package is opened on
                // it read-write.
                xpsDoc = new XpsDocument(tempFilename, FileAccess.ReadWrite);
            }

            System.Windows.Xps.XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(xpsDoc);

            double pageHeight = flowDocument.PageHeight;
            double pageWidth = flowDocument.PageWidth;
            System.Windows.Thickness pagePadding = flowDocument.PagePadding;
            double colGap = flowDocument.ColumnGap;
            double colWidth = flowDocument.ColumnWidth;

            DocumentPaginator paginator = ((IDocumentPaginatorSource)flowDocument).DocumentPaginator;

            // The page size is taken from the paginator. Padding is 35 on every side, and there is
            // one column with no gap. Example: a width of 816 gives a column width of 816 - 35 -
            // 35 = 746.
            flowDocument.PageHeight = paginator.PageSize.Height;
            flowDocument.PageWidth = paginator.PageSize.Width;
            flowDocument.PagePadding = new System.Windows.Thickness(35);
            flowDocument.ColumnGap = 0;
            flowDocument.ColumnWidth = flowDocument.PageWidth - flowDocument.PagePadding.Left - flowDocument.PagePadding.Right;

            //this will take the items in the flowdoc, put them into pages and paginate
            writer.Write(paginator);

            //need to close the document
            xpsDoc.Close();

            return this._reportPath;
        }

        /// <summary>
        /// Print the current report
        /// </summary>
        public void Print()
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.ShowDialog();
        }

        /// <summary>
        /// Preview the print results
        /// </summary>
        /// <returns>A value indicating the user has accepted the print preview.</returns>
        public bool PrintPreview()
        {
            FormPreview wfPreview = new FormPreview(_reportPath);
            bool? dialogResult = wfPreview.ShowDialog();

            // Casting the nullable result to bool requires ShowDialog to return a value.
            return (bool)dialogResult;
        }

        /// <summary>
        /// Show the printer setup dialog.
        /// </summary>
        public void PrinterSetup()
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.ShowDialog();
        }

        /// <summary>
        /// Initializes a new instance of the XpsReporter class
        /// </summary>
        /// <param name="xmlText">Xml format</param>
        public XpsReporter(XmlDocument xmlText)
        {
            // Save the xml source.
            xmlText.Save("report.xml");

            // Create the xml report.
            FlowDocument doc = (FlowDocument)XamlReader.Parse(
                    "<FlowDocument xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' " +
                    "xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' " +
                    "FontFamily='Calibri' FontSize='15'>" +
                    xmlText.DocumentElement.InnerXml +
                    "</FlowDocument>");

            // This sets the path that PrintPreview opens. The parameterless constructor leaves it
            // null.
            this._reportPath = this.CreateXpsFile(doc);
           

            if (doc as IDisposable != null)
            {
                (doc as IDisposable).Dispose();
            }

        }

        /// <summary>
        /// Initializes a new empty instance of the XpsReporter class
        /// </summary>
        public XpsReporter()
        {
        }

        #region IDisposable Members

            /// <summary>
            /// Unmanaged objects
            /// </summary>
            private void DisposeUnmanagedResources()
            {
            }

            /// <summary>
            /// Managed objects deletion
            /// </summary>
            /// <param name="disposing">Managed objects</param>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // get rid of managed resources
                    this.DisposeUnmanagedResources();
                }

            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            } 
        #endregion
    }
}
