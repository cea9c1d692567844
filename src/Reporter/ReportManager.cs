/*
 * Builds a printable report of workspace data. An XmlReporter chosen by ReportType produces XML,
 * whose root content becomes the body of a WPF FlowDocument. That document is sized from
 * PageSetting, paginated with HeaderPaginator and written to report.xps under local application
 * data. PrintReport first reconciles the print dialog's page size and orientation with
 * PageSetting, then regenerates that file and prints it. ValidPage and PrintReport read page
 * settings through WorkSpace.PrintManager, so they act on this instance's settings only when it is
 * the one held there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Windows.Controls;
using System.Xml;
using System.Printing;
using MelneRel.Data;

namespace MelneRel.Reporter
{
    public partial class ReportManager : IDisposable
    {
        #region private data

        private ReportSetting _reportSetting;
        
        private PageSetting _pageSettings;

        private ReportTypes _reportType;

        /// <summary>
        /// Set true by the constructor and exposed read-only through NeedReformat.
        /// </summary>
        private bool _needReformat;
        private string _reportPath;
        /// <summary>
        /// The same list is passed to whichever reporter CreateReportXml creates.
        /// </summary>
        private List<string> _unusedImages;

        #endregion private

    public ReportManager()
    {
      _pageSettings = new PageSetting();
      _reportType = ReportTypes.printReportAll;
      _unusedImages = new List<string>();
      _needReformat = true;
    }

    #region public data

    public ReportSetting PrintSetting
    {
      get
      {
        if (_reportSetting == null)
        {
          _reportSetting = new ReportSetting();
        }
        return _reportSetting;
      }
      set { _reportSetting = value; }
    }

    public PageSetting PageSettings
    {
      get { return _pageSettings; }
      set { _pageSettings = value; }
    }

    public ReportTypes ReportType
    {
      get { return _reportType; }
      set { _reportType = value; }
    }

    public string ReportPath
    {
        get { return _reportPath; }
    }
    public bool NeedReformat
    {
        get { return _needReformat; }
    }

    #endregion  public data

    #region standart functions

        public void PrintReport(System.Windows.Controls.PrintDialog dialog)
        {
            #region #2277 #2278

            // If the dialog's size is not in pageNames, the previous selection is kept. If it is
            // known but the print queue does not offer it, the queue's default size is used, or
            // "Letter" when that default has no entry.
            if (PageSetting.pageNames.ContainsKey(dialog.PrintTicket.PageMediaSize.PageMediaSizeName.GetValueOrDefault()))
            {
                // the size chosen in the dialog, kept if the printer offers it
                _pageSettings.SelectedPageName = PageSetting.pageNames[dialog.PrintTicket.PageMediaSize.PageMediaSizeName.Value];
                if (!ValidPage(dialog.PrintQueue))
                {
                    PageMediaSizeName lDefaultSize = dialog.PrintQueue.DefaultPrintTicket.PageMediaSize.PageMediaSizeName.GetValueOrDefault();
                    _pageSettings.SelectedPageName = PageSetting.pageNames.ContainsKey(lDefaultSize) ? PageSetting.pageNames[lDefaultSize] : "Letter";
                }
            }

            // Both landscape variants count as landscape. Writing back below turns
            // ReverseLandscape into plain Landscape.
            if (dialog.PrintTicket.PageOrientation.Equals(PageOrientation.Landscape) || dialog.PrintTicket.PageOrientation.Equals(PageOrientation.ReverseLandscape))
            {
                _pageSettings.Landscape = true;
            }
            else
            {
                _pageSettings.Landscape = false;
            }

            // The ticket is aligned with the settings that CreateXpsFile lays out with, so the
            // printed page matches the layout.
            dialog.PrintTicket.PageMediaSize = Data.WorkSpace.PrintManager._pageSettings.SelectedPageSize;

            if (Data.WorkSpace.PrintManager._pageSettings.Landscape == true)
            {
                dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
            }
            else
            {
                dialog.PrintTicket.PageOrientation = PageOrientation.Portrait;
            }

            #endregion

            // The report is rebuilt on every print and overwrites the same file path.
            string _path = CreateXpsFile();
            if (File.Exists(_path))
            {
                // The file is opened read-only and printed from its fixed document sequence before
                // it is closed.
                using (XpsDocument doc = new XpsDocument(_path, FileAccess.Read))
                {
                    dialog.PrintDocument(doc.GetFixedDocumentSequence().DocumentPaginator, "MelneRel print job");
                    doc.Close();
                }
            }
        }
        #endregion  standart functions

        #region documnet creation

        private static int _imageSize = 400;
        public XmlDocument CreateReportXml()
        {
            XmlReporter reporter = null;

            // A single report describes one connection and does not use ReportSetting. Any other
            // type uses the project reporter with ReportSetting.
            if (_reportType == ReportTypes.printReportSingle)
            {
                reporter = new XmlReporterConn(Data.WorkSpace.CookiesStore, _pageSettings, _unusedImages);
            }
            else
            {
                reporter = new XmlReporterProject(Data.WorkSpace.CookiesStore, _reportSetting, _pageSettings, _unusedImages);
            }

            return reporter.CreateReportXml();
        }

        public System.Windows.Documents.FlowDocument CreateReportFlow()
        {
            XmlDocument xd = CreateReportXml();
            // Only the inner XML of the root is kept, so the reporter must emit flow content that
            // is valid XAML in the presentation namespace. Every report uses Arial at size 14.
            System.Windows.Documents.FlowDocument doc = (System.Windows.Documents.FlowDocument)System.Windows.Markup.XamlReader.Parse("<FlowDocument xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' FontFamily='" + "Arial" + "' FontSize='" + 14 + "'>" + xd.DocumentElement.InnerXml + "</FlowDocument>");

            return doc;
        }

        public string CreateXpsFile()
        {
            // The file is LocalApplicationData\MelneRel\report.xps. ReportPath returns it after
            // the first build.
            string _path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MelneRel"), "report.xps");
            _reportPath = _path;

            XpsDocument _xpsDoc = CreateXpsDocument(_path);
            XpsDocumentWriter _documentWriter = XpsDocument.CreateXpsDocumentWriter(_xpsDoc);
            FlowDocument _flowDocument = CreateReportFlow();


            // WPF units are 1/96 inch, so the page settings are in inches. For example, an 8.5 by
            // 11 page becomes 816 by 1056 units.
            _flowDocument.PageHeight = _pageSettings.PageHeight * 96;
            _flowDocument.PageWidth = _pageSettings.PageWidth * 96;
            _flowDocument.PagePadding = new System.Windows.Thickness(_pageSettings.MarginLeft * 96, _pageSettings.MarginTop * 96, _pageSettings.MarginRight * 96, _pageSettings.MarginBottom * 96);

            _flowDocument.ColumnGap = _pageSettings.ColumnGap * 96;
            _flowDocument.ColumnWidth = _pageSettings.ColumnWidth * 96;

            HeaderPaginator paginator = new HeaderPaginator(_flowDocument);

            _documentWriter.Write(paginator);
            // The package is closed before the path is returned, so PrintReport can reopen the
            // file for reading.
            _xpsDoc.Close();
            if (_xpsDoc != null)
                ((IDisposable)_xpsDoc).Dispose();
            if (_flowDocument is IDisposable)
                (_flowDocument as IDisposable).Dispose();
            return _reportPath;
        }

        #region Memory leaks
        /// <summary>
        /// Reached only through Dispose(true).
        /// </summary>
        void CleanUp()
        {
            CleareReporter();
        }

        #endregion

        #region misc
        /// <summary>
        /// Scans the queue's supported media sizes for the name selected in
        /// WorkSpace.PrintManager's page settings, not this instance's. Returns false when none
        /// match.
        /// </summary>
        public static bool ValidPage(PrintQueue printQueue)
        {
            bool _valid = false;
            PrintCapabilities _pc = printQueue.GetPrintCapabilities();
            foreach (PageMediaSize _size in _pc.PageMediaSizeCapability)
            {
                if (Data.WorkSpace.PrintManager._pageSettings.SelectedPageSize.PageMediaSizeName.Equals(_size.PageMediaSizeName))
                {
                    _valid = true;
                    break;
                }

            }
            return _valid;
        }
        #endregion
        #endregion  documnet creation

        #region IDisposable

        /// <summary>
        /// A false argument does no cleanup, so only an explicit Dispose runs CleanUp.
        /// </summary>
        protected virtual void Dispose(bool fromDispose)
        {
            if (fromDispose)
            {
                CleanUp();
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
