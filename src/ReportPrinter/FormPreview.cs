/*
 * Shows a saved XPS file in a DocumentViewer window for print preview, opening the package
 * read-only and keeping it open until Dispose closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.IO;

namespace MelneRel.ReportPrinter
{
    public class FormPreview : Window, IDisposable
    {
        // the viewer reads its pages from the package while it shows them
        private XpsDocument _xpsDocument;

        #region Constructor Functions

        /// <summary>
        /// If the file does not exist, the viewer stays empty and _xpsDocument stays null, which
        /// Dispose checks before closing.
        /// </summary>
        public FormPreview(string xpsPath)
        {
            Title = "Print Preview";
            Height = 400;
            Width = 600;

            DocumentViewer documentViewer = new DocumentViewer();
            Content = documentViewer;

            if (File.Exists(xpsPath))
            {
                _xpsDocument = new XpsDocument(xpsPath, FileAccess.Read);
                documentViewer.Document = _xpsDocument.GetFixedDocumentSequence();
            }
        }
        #endregion

        #region IDisposable Members


        private void ReleaseResources()
        {
        }


        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _xpsDocument != null)
                _xpsDocument.Close();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Three named ways of presenting limit-state content in a report, numbered 0 to 2.
    /// </summary>
    public enum LimitStateReportViews
    {
        FullyExpandedView = 0,
        AsSeenView = 1,
        FullyColapsedView = 2
    }
}
