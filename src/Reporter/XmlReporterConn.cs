/*
 * Builds a FlowDocument XML report for one connection, the one held by the explorer controller's
 * connection controller, using the base XmlReporter helpers.
 */
namespace MelneRel.Reporter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using MelneRel;
    using MelneRel.Data;
    using MelneRel.Common;

    public unsafe class XmlReporterConn : XmlReporter
    {
        #region public method
        
        /// <summary>
        /// Starts from an empty FlowDocument root in Arial. It returns that empty document when
        /// there is no explorer controller or no connection controller; otherwise it appends the
        /// connection.
        /// </summary>
        public override XmlDocument CreateReportXml()
        {
            XmlDocument xDoc = new XmlDocument();
            string docInner = "<?xml version='1.0' encoding='utf-8'?>" +
                "<FlowDocument FontFamily='" + "Arial" + "'>";
            docInner += "</FlowDocument>";
            xDoc.LoadXml(docInner);
            if (WorkSpace.ExplorerController == null)
                return xDoc;
            var controller = WorkSpace.ExplorerController->GetConnController();
            if (controller == null)
                return xDoc;
            AddConnection(xDoc.DocumentElement, controller);
            return xDoc;
        }

        #endregion

        #region constructors
        
        /// <summary>
        /// The image size is the column width in units, capped at 600; a 5 inch column gives 480.
        /// On any failure the base object is disposed before the exception is rethrown.
        /// </summary>
        public XmlReporterConn(CookieStore cookiesStore, PageSetting pageSetting, List<string> images)
        {
            try
            {
                _unusedImages = images;

                _pageSetting = pageSetting;
                _cookiesStore = cookiesStore;
                var width = (int)(pageSetting.ColumnWidth * 96.0);
                _pageWidth = width;
                _imageSize = Math.Min(600, width);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        
        #endregion

        /// <summary>
        /// CleareReporter runs first, and the finally block still disposes the base if it throws.
        /// The finalizer path only forwards.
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
