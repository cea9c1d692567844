/*
 * Keeps an HTML rendering device on its own window handle and produces a fixed print layout as an
 * HTML string. The constructor creates the handle, loads the HTML library and stores a resource
 * path. PreparePage then returns markup with @…@ placeholders for connection and project fields
 * and image references into the temp folder, which callers must fill and provide.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using static MelneRel.Data.WorkSpace;

namespace ConnectionView
{
    /// <summary>
    /// Represents the container for printing procedure
    /// </summary>
    public unsafe partial class PrintPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Native window pointer taken from Handle in the constructor, which creates the window
        /// before LoadHTMLLib runs.
        /// </summary>
        private HWND__* AppWnd = null;

        private HTML_Device* DevHTML = null;

        private Image _curImage;

        private string sPath;

        /// <summary>
        /// Initializes a new instance of the PrintPanel class.
        /// </summary>
        public PrintPanel()
        {
            // Stays false until setup finishes; if a step throws, the finally block disposes the
            // base control and the exception still propagates.
            bool initialization_completed = false;

            try
            {
                AppWnd = (HWND__*)this.Handle.ToPointer();
                LoadHTMLLib();

                sPath = "res://" + Application.ExecutablePath + "/10/" + "ptpl_demo.htm";

                initialization_completed = true;
            }
            finally
            {
                if (!initialization_completed) base.Dispose(true /*disposing*/);
            }
        }

        /// <summary>
        /// Get the html page formatted for printing
        /// </summary>
        /// <returns>The HTML content</returns>
        public string PreparePage()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' " +
                            "'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>");

            // The style classes declared here (t_main, t_top, t_conn, head, shead, d_eq) are the
            // ones the table markup below refers to.
            sb.Append("<html><head><title>MelneRel Graphic</title>" +
                "<style type='text/css'>body{background: #ffffff; cursor: default;}" +
                ".t_main {border: #808080 1px solid; background-color: #ffffff; width: 100%;}");

            sb.Append(".t_top {border: 0px;background-color: #ffffff;width: 100%;}" +
                ".t_conn {border: #808080 1px solid;background-color: #ffffd6;font-size: 12px;text-align: left;width: 100%;}" +
                ".head{font: bold 18px Verdana;text-align: left;}" +
                ".shead{font: italic 16px Verdana;text-align: right;}" +
                ".d_eq {border:#808080 1px solid; width: 100%;}</style>");

            // The logo and report images are read from logo.tmp and rep.tmp in the temp folder
            // when the page renders, so those files must exist there; this method only builds the
            // paths.
            sb.Append("</head><body><div align='center'>" +
                "<table class='t_main'><tr><td>" +
                "<table class='t_top'><tr>" +
                "<td width='200' rowspan='2'><img src='" + System.IO.Path.GetTempPath() + "logo.tmp" + "' alt='' height='83' width='200' border='0' align='left'></td>" +
                "<td class='head'>@CONNECTION@</td>" +
                "<td style='font: bold 11px Verdana; text-align: right;'>@LABEL@</td></tr>" +
                "<tr><td class='shead' colspan='2'>@TYPE@</td></tr></table></td></tr>" +
                "<tr><td><div class='d_eq'><table>" +
                "<tr><td><img src='" + System.IO.Path.GetTempPath() + "rep.tmp" + "' align='center' alt='' border='0' height='600' width='600'></td></tr>" +
                "<tr><td width='100%'><img height='1' src='" + "res://" + AppProperties.ApplicationPath  + "/10/" + "img_u.gif" + "' width='500' border='0'>");

            // Placeholders such as @TITLE@ and @NOTES@ are returned unreplaced; substituting them
            // is left to the caller.
            sb.Append("</td></tr></table></div></td></tr>" +
                "<tr><td><table class='t_conn'>" +
                "<tr><td colspan='2'>Project Properties:</td></tr>" +
                "<tr><td width='100'><b>Project Title</b></td><td>@TITLE@</td></tr>" +
                "<tr><td><b>Company</b></td><td>@COMPANY@</td></tr>" +
                "<tr><td><b>Designer</b></td><td>@DESIGNER@</td></tr>" +
                "<tr><td><b>Job Number</b></td><td>@JOBNUMBER@</td></tr>" +
                "<tr><td><b>Notes</b></td><td>@NOTES@</td></tr>" +
                "</table>" +
                "</td></tr>" +
                "</table></body></html>");

            return sb.ToString();
        }

        #region IDisposable Members

            /// <summary>
            /// Same order as in DrawPanel: unmanaged cleanup first, base disposal guaranteed by the
            /// finally block, and only the base control disposed on the finalizer path.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // get rid of managed resources
                    try
                    {
                        this.DisposeUnmanagedResources();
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
        #endregion
    }
}
