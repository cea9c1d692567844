using System;
using System.Collections.Generic;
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
            if (_unusedImages != null)
                DeleteImages(_unusedImages);
        }

        /// Deletes the image files of the list and empties it.
        internal static void DeleteImages(List<string> paths)
        {
            foreach (string lPath in paths)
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
            paths.Clear();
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
