using System.Drawing;
using MelneRel.Common;

namespace ConnectionView
{
    partial class PreviewPainter
    {
        /// Preview of a connection: the picture of its type (looked up by the type's info name).
        public static unsafe Image DrawConnPreview(AppConnController* conn, bool forSave)
        {
            Bitmap preview = new Bitmap(200, 160);
            using (Graphics graphic = Graphics.FromImage(preview))
            {
                graphic.Clear(Color.White);
                if (conn->Info == null)
                    return preview;
                std.basic_string name;
                Module1.GetConnInfoName(conn->Info, &name);
                Image typeImage = FindConnDraw(StringUtil.StdToCli(&name));
                std.basic_string.Free(&name);
                if (typeImage != null)
                    graphic.DrawImage(typeImage, 0, 0, preview.Width, preview.Height);
            }
            return preview;
        }
    }
}
