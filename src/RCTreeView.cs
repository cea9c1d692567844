using System.Collections.Generic;
using System.Windows.Forms;

namespace MelneRel
{
    /// <summary>
    /// Tree view where Ctrl+click selects several nodes.
    /// </summary>
    public class RCTreeView : TreeView
    {
        private List<TreeNode> _selectedNodes = new List<TreeNode>();

        public List<TreeNode> SelectedNodes
        {
            get { return _selectedNodes; }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == 0)
            {
                _selectedNodes.Clear();
            }
            if (e.Node != null && !_selectedNodes.Contains(e.Node))
            {
                _selectedNodes.Add(e.Node);
            }
            base.OnAfterSelect(e);
        }
    }
}
