using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace ConnectionView
{
    public partial class ProjectDraw
    {
        /// One preview for each connection of the project.
        unsafe void PrepareProjectView()
        {
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            if (project == null)
                return;
            int groups = Module1.GetProjectGroupCount(project);
            for (int i = 0; i < groups; i++)
                AddGroupPreviews(Module1.GetProjectGroup(project, i));
        }

        unsafe void PrepareGroupContent(int groupIndex)
        {
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            if (project != null && groupIndex >= 0 && groupIndex < Module1.GetProjectGroupCount(project))
                AddGroupPreviews(Module1.GetProjectGroup(project, groupIndex));
        }

        unsafe void AddGroupPreviews(AppConnControllerGroupBase* group)
        {
            AppConnController* conn;
            for (int j = 0; (conn = Module1.FindConn(group, j, null)) != null; j++)
            {
                Rectangle rect = new Rectangle(cols * _bord + 2, rows * _bord + 2, _bord - 4, _bord - 4);
                std.basic_string name;
                Module1.GetConnName(conn, &name);
                _rects.Add(new ConnectionDraw(conn, rect, StringUtil.StdToCli(&name), PreviewPainter.DrawConnPreview(conn, false)));
                std.basic_string.Free(&name);
                if (++cols == _collumns)
                {
                    cols = 0;
                    rows++;
                }
            }
            Height = (rows + 1) * Math.Max(_bord, 1);
        }

        void CleareGroupPreview()
        {
            PrepareView();
        }

        /// A click on a preview selects its connection.
        unsafe void ProjectView_Click(object sender, EventArgs e)
        {
            foreach (ConnectionDraw rc in _rects)
            {
                if (rc.Selected && rc.DrawConn != null)
                {
                    Module1.SelectConn(WorkSpace.ExplorerController, rc.DrawConn);
                    WorkSpace.EventsManager.RaiseSelectionChanged(this);
                    return;
                }
            }
        }
    }

    public partial class ViewPanelHtml
    {
        /// The report page of the active connection for a scene.
        void PrepareView(int activeScene)
        {
            _curView = activeScene;
            _repHtml = "<html><body></body></html>";
        }

        void wbPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                RefreshHTMLView(null, null);
        }
    }
}
