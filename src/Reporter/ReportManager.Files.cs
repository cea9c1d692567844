using System;
using System.IO;
using System.Windows.Xps.Packaging;

namespace MelneRel.Reporter
{
    public partial class ReportManager
    {
        /// Deletes the images the last report wrote and no longer needs.
        public void CleareReporter()
        {
            XmlReporter.DeleteImages(_unusedImages);
        }

        private XpsDocument CreateXpsDocument(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (File.Exists(path))
                File.Delete(path);
            return new XpsDocument(path, FileAccess.ReadWrite);
        }
    }
}
