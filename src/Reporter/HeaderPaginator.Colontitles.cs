namespace MelneRel.Reporter
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using MelneRel.Common;
    using MelneRel.Data;

    public partial class HeaderPaginator
    {
        /// Text of a header or footer: the page number, the project title, the file path or the date.
        private unsafe FormattedText Colontitle(ColontitleTypes type, int pageNumber)
        {
            string text = "";
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            switch (type)
            {
                case ColontitleTypes.PageNumber:
                    text = "Page " + pageNumber.ToString();
                    break;
                case ColontitleTypes.ProjectTitle:
                    if (project != null)
                        text = StringUtil.StdToCli(&Module1.GetProjectDesc(project)->Title);
                    break;
                case ColontitleTypes.FilePath:
                    if (project != null)
                    {
                        std.basic_string path;
                        Module1.GetProjectPath(project, &path);
                        text = StringUtil.StdToCli(&path);
                        std.basic_string.Free(&path);
                    }
                    break;
                case ColontitleTypes.PrintDate:
                    text = DateTime.Now.ToShortDateString();
                    break;
            }
            return new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                _typeface, _setting.ColontitleFont.SizeInPoints * 96.0 / 72.0, Brushes.Black);
        }
    }
}
