using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.IO;

namespace MelneRel.Reporter {
	public class FormPreview : Window, IDisposable {
		public FormPreview(string xpsPath) {
			this.Title = "Print Preview";
			this.Height = 400;
			this.Width  = 600;
			DocumentViewer dViewer = new DocumentViewer();
			this.Content = dViewer;
			if (File.Exists(xpsPath)) {
				XpsDocument xpsDocument = new XpsDocument(xpsPath, FileAccess.Read);
				dViewer.Document = xpsDocument.GetFixedDocumentSequence();
				xpsDocument.Close();
			}
		}

		#region Dispose

		protected virtual void Dispose(bool disposing) {
		}
    public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
