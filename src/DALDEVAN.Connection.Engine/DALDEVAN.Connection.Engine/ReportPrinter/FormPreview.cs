using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.IO;

namespace MelneRel.ReportPrinter
{
    public class FormPreview : Window, IDisposable
    {
        #region Constructor Functions

        public FormPreview(string xpsPath)
        {
            Title = "Print Preview";
            Height = 400;
            Width = 600;

            DocumentViewer documentViewer = new DocumentViewer();
            Content = documentViewer;

            if (File.Exists(xpsPath))
            {
                XpsDocument xpsDocument = new XpsDocument(xpsPath, FileAccess.Read);
                documentViewer.Document = xpsDocument.GetFixedDocumentSequence();
                xpsDocument.Close();
            }
        }
        #endregion

        #region IDisposable Members


        private void cde()
        {
        }


        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    public enum LimitStateReportViews
    {
        FullyExpandedView = 0,
        AsSeenView = 1,
        FullyColapsedView = 2
    }
}
