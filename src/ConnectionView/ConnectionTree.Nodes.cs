using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace ConnectionView
{
    public partial class ConnectionTree
    {
        /// Builds the tree: the project, its groups and their connections.
        public unsafe void FillTree()
        {
            _checkChanges = false;
            tvExplorer.BeginUpdate();
            tvExplorer.Nodes.Clear();
            _projectNode = null;
            AppControllerViewExplorer* explorer = WorkSpace.ExplorerController;
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)explorer);
            if (project != null)
            {
                _projectNode = new ProjectTreeNode(explorer, ProjectTitle(project));
                tvExplorer.Nodes.Add(_projectNode);
                int groupCount = Module1.GetProjectGroupCount(project);
                for (int i = 0; i < groupCount; i++)
                {
                    AppConnControllerGroupBase* group = Module1.GetProjectGroup(project, i);
                    GroupTreeNode groupNode = new GroupTreeNode(group, StringUtil.StdToCli(&group->Name));
                    _projectNode.Nodes.Add(groupNode);
                    AppConnController* conn;
                    for (int j = 0; (conn = Module1.FindConn(groupNode.Group, j, null)) != null; j++)
                    {
                        groupNode.Nodes.Add(new ConnectionTreeNode(conn));
                    }
                }
                _projectNode.ExpandAll();
            }
            tvExplorer.EndUpdate();
            SelectCurrentNode();
            _checkChanges = true;
        }

        /// Selects the node of what the explorer has selected and redraws the titles.
        public unsafe void RefreshTree()
        {
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            if (_projectNode == null || project == null || CountConnectionNodes() != WorkSpace.GetConnCount(project))
            {
                FillTree();
                return;
            }
            _checkChanges = false;
            SelectCurrentNode();
            tvExplorer.Refresh();
            _checkChanges = true;
        }

        private unsafe void SelectCurrentNode()
        {
            if (_projectNode == null)
                return;
            TreeNode selected = _projectNode;
            AppControllerViewExplorer* explorer = WorkSpace.ExplorerController;
            foreach (GroupTreeNode groupNode in _projectNode.Nodes)
            {
                TreeNode connNode = FindSelectedNode(groupNode);
                if (connNode != null)
                    selected = connNode;
                else if (explorer->SelectedInExplorer == T_TypeSelectedInExplorer.etSeSubGroup
                    && Module1.GetCurrentGroup((AppControllerViewBase*)explorer) == groupNode.Group)
                    selected = groupNode;
            }
            tvExplorer.SelectedNode = selected;
        }

        private int CountConnectionNodes()
        {
            int count = 0;
            foreach (TreeNode groupNode in _projectNode.Nodes)
                count += groupNode.Nodes.Count;
            return count;
        }

        private unsafe string ProjectTitle(AppProject* project)
        {
            return StringUtil.StdToCli(&Module1.GetProjectDesc(project)->Title);
        }

        private unsafe void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_checkChanges || e.Node == null)
                return;
            AppControllerViewExplorer* explorer = WorkSpace.ExplorerController;
            if (e.Node is ConnectionTreeNode)
            {
                Module1.SelectConn(explorer, ((ConnectionTreeNode)e.Node).Connection);
                WorkSpace.EventsManager.RaiseSelectionChanged("Connection Selected in Tree");
            }
            else if (e.Node is GroupTreeNode)
            {
                Module1.SelectGroup(explorer, ((GroupTreeNode)e.Node).Group);
                WorkSpace.EventsManager.RaiseSelectionChanged("Group Selected in Tree");
            }
            else
            {
                Module1.ClearSelection((AppControllerViewBase*)explorer, false);
                WorkSpace.EventsManager.RaiseSelectionChanged("Project Selected in Tree");
            }
        }

        private unsafe void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            tvExplorer.LabelEdit = false;
            _newLabel = e.Label;
            if (e.Node is ConnectionTreeNode)
                ((LabeledDaldevanTreeNode)e.Node).ShowSubTitle = ShowSubTitles;
            if (_newLabel == null || _newLabel.Trim().Length == 0 || _newLabel.Equals(_oldLabel))
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Node is ProjectTreeNode)
            {
                RenameProject();
                return;
            }
            if (e.Node is GroupTreeNode)
            {
                RenameGroup();
                return;
            }
            std.basic_string name;
            std.basic_string.Assign(&name, _newLabel);
            bool renamed = Module1.RenameConn(((ConnectionTreeNode)e.Node).Connection, &name);
            std.basic_string.Free(&name);
            if (!renamed)
            {
                e.CancelEdit = true;
                return;
            }
            WorkSpace.EventsManager.RaiseConnectionTitleChanged(this, _newLabel.Trim());
        }

        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Bounds.IsEmpty)
                return;
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Rectangle bounds = NodeBounds(e.Node);
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, bounds);
            if (_nodeFont == null)
                _nodeFont = tvExplorer.Font;
            string text = e.Node.Text;
            LabeledDaldevanTreeNode labeled = e.Node as LabeledDaldevanTreeNode;
            if (labeled != null && labeled.ShowSubTitle && labeled.SubTitle.Length > 0)
                text += " " + labeled.SubTitle;
            e.Graphics.DrawString(text, _nodeFont, selected ? _selectedBrush : _normalBrush, bounds.X, bounds.Y);
            if (labeled != null && labeled.ResultTitle.Length > 0)
            {
                float x = bounds.X + e.Graphics.MeasureString(text + " ", _nodeFont).Width;
                e.Graphics.DrawString(labeled.ResultTitle, _nodeFont, labeled.ResultBrush, x, bounds.Y);
            }
        }

        private unsafe void ChangeProjectTitle(object sender, RcEventArgs re)
        {
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            if (_projectNode != null && project != null)
                _projectNode.Text = ProjectTitle(project);
        }

        private void ChangeConnectionTitle(object sender, RcEventArgs re)
        {
            if (sender != this)
                FillTree();
        }
    }
}
