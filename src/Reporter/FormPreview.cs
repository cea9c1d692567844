/*
 * A WPF window that shows an XPS file in a DocumentViewer. The package stays open while the window
 * lives and is closed in Dispose. A missing file leaves the viewer empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.IO;

namespace MelneRel.Reporter {
	public class FormPreview : Window, IDisposable {
		// the viewer reads its pages from the package while it shows them
		private XpsDocument _xpsDocument;

		public FormPreview(string xpsPath) {
			this.Title = "Print Preview";
			this.Height = 400;
			this.Width  = 600;
			DocumentViewer dViewer = new DocumentViewer();
			this.Content = dViewer;
			if (File.Exists(xpsPath)) {
				// Opened read-only and kept in a field rather than a local, so that Dispose can
				// close it.
				_xpsDocument = new XpsDocument(xpsPath, FileAccess.Read);
				dViewer.Document = _xpsDocument.GetFixedDocumentSequence();
			}
		}

		#region Dispose

		protected virtual void Dispose(bool disposing) {
			if (disposing && _xpsDocument != null)
				_xpsDocument.Close();
		}
    public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
