using System;
using System.IO;
using System.Xml;
using MelneRel.Common;

namespace MelneRel.Reporter
{
    public partial class XmlReporter
    {
        /// Deletes the images this report wrote and no longer needs.
        public void CleareReporter()
        {
            if (_unusedImages == null)
                return;
            foreach (string lPath in _unusedImages)
            {
                try
                {
                    if (File.Exists(lPath))
                        File.Delete(lPath);
                }
                catch (IOException)
                {
                }
            }
            _unusedImages.Clear();
        }

        protected unsafe void AddConnection(XmlNode parentNode, AppConnController* conn)
        {
            std.cx lName;
            Module1.GetConnName(conn, &lName);
            AddContent(parentNode, StringUtil.StdToCli(&lName));
            std.cx.Free(&lName);
        }
    }
}
