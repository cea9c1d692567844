/*
 * Shows a project's connection groups and connections as a WinForms tree whose nodes hold native
 * pointers and read calculation results from them for subtitle, pass/fail text and text color. The
 * ConnectionTree control subscribes to ten workspace events in its constructor and removes the
 * same handlers in Dispose. The handlers refill, repaint or clear the tree, and most of them
 * ignore events whose sender is this control. The context menu sends add, copy and delete to the
 * workspace, turns rename into an in-place label edit, and opens a modal calculator for the
 * connection, group or project picked by the selected node's type. The rename helpers copy the
 * edited label into a native string, hand it to the native module, free it, then raise change
 * events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace ConnectionView
{
    public class ConnectionTreeNode : LabeledDaldevanTreeNode
    {
        /// <summary>
        /// The node stores this pointer but never frees what it points to; ReleaseResources only
        /// sets it to null.
        /// </summary>
        unsafe AppConnController* _connection;
        
        #region Constructors
        public unsafe ConnectionTreeNode(AppConnController* connection)
        {
            _connection = connection;
            // GetConnName fills the native string, StdToCli copies it into the managed Text, and
            // only then is it freed, because the copy reads from that buffer.
            std.basic_string name;
            Module1.GetConnName(connection, &name);
            Text = MelneRel.Common.StringUtil.StdToCli(&name);
            std.basic_string.Free(&name);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The result is fetched again on every access rather than cached, so subtitle, title and
        /// brush always show the latest calculation.
        /// </summary>
        unsafe CalcConnResult* CurrentState { get { return Module1.GetCalcResult(Connection); } }

        /// <summary>
        /// A connection counts as editable only while the native module reports it as not
        /// calculated.
        /// </summary>
        public unsafe bool Editable { get { return !Module1.IsCalculated(Connection); } }
        /// <summary>
        /// With PassStatus 2 and a nonzero IsCalculated flag, a calculated connection with maxResLC
        /// 3 and maxResUC 0.874 reads "(LC-3, UC-0.9)", since "0.0" rounds to one decimal in the
        /// current culture. Because a zero flag has already returned "(N/A)", the UC-only branch
        /// runs only when the flag is set but Module1.IsCalculated says otherwise.
        /// </summary>
        public  override  unsafe string SubTitle
        {
            get
            {

                if (Connection != null)
                {
                    if (CurrentState->PassStatus != 2)
                        return "(N/A)";
                    if (CurrentState->IsCalculated == 0)
                        return "(N/A)";
                    if (Module1.IsCalculated(Connection))
                    {
                        double UC = CurrentState->maxResUC;
                        int LC = CurrentState->maxResLC;
                        return "(LC-" + LC.ToString() + ", UC-" + UC.ToString("0.0") + ")";
                    }
                    else
                    {
                        double UC = CurrentState->maxResUC;
                        return "(UC-" + UC.ToString("0.0") + ")";
                    }
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// Empty for a null connection or an uncalculated result. "(Pass)" or "(Fail)" appears only
        /// when PassStatus is 2, and any other status yields an empty string.
        /// </summary>
        public override unsafe string ResultTitle 
        { 
          get 
          { 
            if (Connection != null) 
            {
              if (CurrentState->IsCalculated == 0)
                return "";
              if (CurrentState->PassStatus == 2)
                return Module1.IsCalcSuccessful(CurrentState) ? "(Pass)" : "(Fail)";
            }
            return "";
          }
        }
        /// <summary>
        /// Green needs PassStatus 2 plus nonzero BearChkStatus and BearPassed, and PassStatus 2
        /// with either flag zero gives red. Every other status gives black. The color never
        /// consults IsCalcSuccessful, so it can disagree with ResultTitle. Each read returns a new
        /// SolidBrush.
        /// </summary>
        public override unsafe Brush ResultBrush
        {
          get 
          {
            if (CurrentState->PassStatus == 2)
              if (CurrentState->PassStatus == 2 && CurrentState->BearChkStatus != 0 && CurrentState->BearPassed != 0)
                return new SolidBrush(Color.Green);
              else
                return new SolidBrush(Color.Red);
            else
              return new SolidBrush(Color.Black);
          }
        }
        public unsafe AppConnController* Connection { get { return _connection; } }
        #endregion

        #region Destructor
        /// <summary>
        /// Once the pointer is null, SubTitle and ResultTitle return empty strings through their
        /// Connection checks.
        /// </summary>
        unsafe void ReleaseResources()
        {
            _connection = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // ReleaseResources runs only on explicit disposal, and base.Dispose sits in finally so
            // base cleanup still happens if it throws.
            if (disposing)
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                base.Dispose(false);
        }
        #endregion
    }

    /// <summary>
    /// The caller supplies the caption rather than it being read natively, and results come from
    /// the result struct embedded in the group.
    /// </summary>
    public class GroupTreeNode : LabeledDaldevanTreeNode
    {
        unsafe AppConnControllerGroupBase* _group;
        #region Constructors
        public unsafe GroupTreeNode(AppConnControllerGroupBase* group, string title)
        {
            _group = group;
            Text = title;
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is the address of a field inside the group, so it stays current as the native
        /// group's result changes.
        /// </summary>
        unsafe CalcConnResult* CurrentState { get { return &Group->result; } }
        /// <summary>
        /// Group nodes never show a subtitle.
        /// </summary>
        public override string SubTitle
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Follows the same rules as the connection node's ResultTitle, but reads the group's
        /// embedded result.
        /// </summary>
        public override unsafe string ResultTitle
        {
            get
            {
                if (Group != null)
                {
                    if (CurrentState->IsCalculated == 0)
                        return "";
                    if (CurrentState->PassStatus == 2)
                        return Module1.IsCalcSuccessful(CurrentState) ? "(Pass)" : "(Fail)";
                }
                return "";
            }
        }
        /// <summary>
        /// Same color rules as ConnectionTreeNode.ResultBrush, applied to the group's result.
        /// </summary>
        public override unsafe Brush ResultBrush
        {
            get
            {
                if (CurrentState->PassStatus == 2)
                    if (CurrentState->PassStatus == 2 && CurrentState->BearChkStatus != 0 && CurrentState->BearPassed != 0)
                        return new SolidBrush(Color.Green);
                    else
                        return new SolidBrush(Color.Red);
                else
                    return new SolidBrush(Color.Black);
            }
        }

        public unsafe AppConnControllerGroupBase* Group { get { return _group; } }
        #endregion

        #region Destructor
        void ReleaseResources()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                base.Dispose(false);
        }
        #endregion
    }

    /// <summary>
    /// Derives from the plain tree node type rather than the labeled one, so project nodes carry no
    /// subtitle or result text.
    /// </summary>
    public class ProjectTreeNode : DaldevanTreeNode
    {
        unsafe AppControllerViewExplorer* _project;
        #region Constructors
        public unsafe ProjectTreeNode(AppControllerViewExplorer* project, string title)
        {
            _project = project;
            Text = title;
        }
        #endregion

        #region Properties
        public unsafe AppControllerViewExplorer* Project { get { return _project; } }

        #endregion

        #region Destructor
        void ReleaseResources()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                base.Dispose(false);
        }
        #endregion

    }

    public partial class ConnectionTree : System.Windows.Forms.UserControl
    {
        Font _nodeFont;
        Brush _selectedBrush;
        Brush _normalBrush;
		ProjectTreeNode _projectNode;
        bool _checkChanges;
        bool _showSubTitles;

		#region Variables
		private System.Windows.Forms.TreeView tvExplorer;
		private System.Windows.Forms.ContextMenu mnuTree;
		private System.Windows.Forms.MenuItem mnuAdd;
		private System.Windows.Forms.MenuItem mnuDelete;
		private System.Windows.Forms.MenuItem mnuCreateCopy;
		private System.Windows.Forms.MenuItem mnuRename;
        private System.Windows.Forms.MenuItem mnuSepar;
        private System.Windows.Forms.MenuItem mnuCalc;

		/// <summary>
		/// Holds the node text captured just before a label edit starts.
		/// </summary>
		private string _oldLabel;
		private string _newLabel;
		#endregion
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The brushes are created before InitializeComponent, and the context menu is attached
		/// after it because the menu only exists once that has run. If any step fails, the base
		/// control is disposed and the exception rethrown, so no half-built control reaches the
		/// caller.
		/// </summary>
		public ConnectionTree()
		{
            try
            {
                _checkChanges = false;
                _normalBrush = new SolidBrush(Color.Black);
                _selectedBrush = new SolidBrush(Color.White);
                InitializeComponent();
                tvExplorer.ContextMenu = mnuTree;

                // While subscribed, the workspace event manager holds references to this control.
                // ProjectStaffChanged, ProjectCreated and ProjectLoaded share one handler, and
                // ValueChanged and CalcEvent share RefreshAfterEvent.
                MelneRel.Data.WorkSpace.EventsManager.SelectionChanged += new MelneRel.Common.EventManager.RcEventHandler(this.SelectionChanged);
                MelneRel.Data.WorkSpace.EventsManager.ProjectDataChanged += new MelneRel.Common.EventManager.RcEventHandler(this.ProjectDataChanged);
                MelneRel.Data.WorkSpace.EventsManager.ProjectStaffChanged += new MelneRel.Common.EventManager.RcEventHandler(this.ProjectChanged);
                MelneRel.Data.WorkSpace.EventsManager.ProjectTitleChanged += new MelneRel.Common.EventManager.RcEventHandler(this.ChangeProjectTitle);
                MelneRel.Data.WorkSpace.EventsManager.ConnectionTitleChanged += new MelneRel.Common.EventManager.RcEventHandler(this.ChangeConnectionTitle);
                MelneRel.Data.WorkSpace.EventsManager.ProjectCreated += new MelneRel.Common.EventManager.RcEventHandler(this.ProjectChanged);
                MelneRel.Data.WorkSpace.EventsManager.ProjectLoaded += new MelneRel.Common.EventManager.RcEventHandler(this.ProjectChanged);
                MelneRel.Data.WorkSpace.EventsManager.ProjectClosed += new MelneRel.Common.EventManager.RcEventHandler(this.ProjectClosed);
                MelneRel.Data.WorkSpace.EventsManager.ValueChanged += new MelneRel.Common.EventManager.RcEventHandler(RefreshAfterEvent);
                MelneRel.Data.WorkSpace.EventsManager.CalcEvent += new MelneRel.Common.EventManager.RcEventHandler(RefreshAfterEvent);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
		}

        /// <summary>
        /// FindSelectedNode copies this flag onto each connection node it visits.
        /// </summary>
        public bool ShowSubTitles { get { return _showSubTitles; } set { _showSubTitles = value; } }

		/// <summary>
		/// Removal works with freshly created delegates because delegates compare equal when their
		/// target and method match. Each removal must mirror a subscription in the constructor, or
		/// the manager keeps this control alive.
		/// </summary>
		void ReleaseResources()
		{
			if( components != null )
				components.Dispose();

            MelneRel.Data.WorkSpace.EventsManager.SelectionChanged -= new MelneRel.Common.EventManager.RcEventHandler(this.SelectionChanged);
            MelneRel.Data.WorkSpace.EventsManager.ProjectDataChanged -= new MelneRel.Common.EventManager.RcEventHandler(this.ProjectDataChanged);
            MelneRel.Data.WorkSpace.EventsManager.ProjectStaffChanged -= new MelneRel.Common.EventManager.RcEventHandler(this.ProjectChanged);
            MelneRel.Data.WorkSpace.EventsManager.ProjectTitleChanged -= new MelneRel.Common.EventManager.RcEventHandler(this.ChangeProjectTitle);
            MelneRel.Data.WorkSpace.EventsManager.ConnectionTitleChanged -= new MelneRel.Common.EventManager.RcEventHandler(this.ChangeConnectionTitle);
            MelneRel.Data.WorkSpace.EventsManager.ProjectCreated -= new MelneRel.Common.EventManager.RcEventHandler(this.ProjectChanged);
            MelneRel.Data.WorkSpace.EventsManager.ProjectLoaded -= new MelneRel.Common.EventManager.RcEventHandler(this.ProjectChanged);
            MelneRel.Data.WorkSpace.EventsManager.ProjectClosed -= new MelneRel.Common.EventManager.RcEventHandler(this.ProjectClosed);
            MelneRel.Data.WorkSpace.EventsManager.ValueChanged -= new MelneRel.Common.EventManager.RcEventHandler(RefreshAfterEvent);
            MelneRel.Data.WorkSpace.EventsManager.CalcEvent -= new MelneRel.Common.EventManager.RcEventHandler(RefreshAfterEvent);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing happens only on explicit disposal, and base.Dispose sits in finally so
            // it runs even if cleanup throws.
            if (disposing)
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                base.Dispose(false);
        }

		#region Component Designer generated code
		/// <summary>
		/// OwnerDrawText makes the tree raise DrawNode to paint each node's text. The menu items'
		/// Index values follow the AddRange order.
		/// </summary>
		private void InitializeComponent()
		{
            this.tvExplorer = new System.Windows.Forms.TreeView();
            this.mnuTree = new System.Windows.Forms.ContextMenu();
            this.mnuAdd = new System.Windows.Forms.MenuItem();
            this.mnuRename = new System.Windows.Forms.MenuItem();
            this.mnuCreateCopy = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.mnuSepar = new System.Windows.Forms.MenuItem();
            this.mnuCalc = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // tvExplorer
            // 
            this.tvExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvExplorer.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvExplorer.FullRowSelect = true;
            this.tvExplorer.HideSelection = false;
            this.tvExplorer.ImageIndex = -1;
            this.tvExplorer.Location = new System.Drawing.Point(0, 0);
            this.tvExplorer.Name = "tvExplorer";
            this.tvExplorer.Scrollable = true;
            this.tvExplorer.SelectedImageIndex = -1;
            this.tvExplorer.Size = new System.Drawing.Size(336, 376);
            this.tvExplorer.TabIndex = 1;
            this.tvExplorer.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            this.tvExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            this.tvExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.tvExplorer.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.tvExplorer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            // 
            // mnuTree
            // 
            this.mnuTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAdd,
            this.mnuCreateCopy,
            this.mnuRename,
            this.mnuDelete,
            this.mnuSepar,
            this.mnuCalc});
            // 
            // mnuAdd
            // 
            this.mnuAdd.Index = 0;
            this.mnuAdd.Text = "Add Connection...";
            this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
            // 
            // mnuCreateCopy
            // 
            this.mnuCreateCopy.Index = 1;
            this.mnuCreateCopy.Text = "Create Copy";
            this.mnuCreateCopy.Click += new System.EventHandler(this.mnuCreateCopy_Click);
            // 
            // mnuRename
            // 
            this.mnuRename.Index = 2;
            this.mnuRename.Text = "Rename";
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 3;
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuSepar
            // 
            this.mnuSepar.Index = 4;
            this.mnuSepar.Text = "-";
            // 
            // mnuCalc
            // 
            this.mnuCalc.Index = 5;
            this.mnuCalc.Text = "Recalculate";
            this.mnuCalc.Click += new System.EventHandler(this.mnuCalc_Click);
            // 
            // ConnectionTree
            // 
            this.Controls.Add(this.tvExplorer);
            this.Location = new System.Drawing.Point(0, 23);
            this.Name = "ConnectionTree";
            this.Size = new System.Drawing.Size(336, 376);
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Does nothing before the tree's window handle exists, for example before the control is
		/// first shown.
		/// </summary>
		public void ClearTree()
		{
            if (tvExplorer.Created)
            {
                tvExplorer.Nodes.Clear();
            }
		}

        /// <summary>
        /// Only direct children of GroupNode are scanned, and GetType().Equals matches the exact
        /// type, so subclasses are skipped. ShowSubTitles is applied only to connection nodes
        /// visited up to the first selected one, and later siblings keep their old setting. Returns
        /// null when none is selected.
        /// </summary>
        unsafe TreeNode FindSelectedNode(TreeNode GroupNode)
        {
            foreach (TreeNode Node in GroupNode.Nodes)
            {
                if (Node.GetType().Equals(typeof(ConnectionTreeNode)))
                {
                    ((LabeledDaldevanTreeNode)Node).ShowSubTitle = ShowSubTitles;
                    AppConnController* cc = ((ConnectionTreeNode)Node).Connection;
                    if (Module1.IsConnSelected(MelneRel.Data.WorkSpace.ExplorerController, cc))
                        return Node;
                }
            }
            return null;
        }

        /// <summary>
        /// Selecting on mouse down makes a right-click menu act on the node under the pointer. A
        /// click on empty space keeps the current selection, but the control takes focus either
        /// way.
        /// </summary>
        void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeNode node = tvExplorer.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                tvExplorer.HideSelection = false;
                tvExplorer.SelectedNode = node;
            }
            this.Focus();
        }
        void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            _oldLabel = e.Node.Text;
        }
        /// <summary>
        /// The title is trimmed before storage and in the event. ProjectDataChanged is raised with
        /// -1, which listeners using ProjectDataChanged below treat as neither 0 nor 1, so they
        /// skip RecalcProject. Because this control is the sender, it does not refill itself.
        /// </summary>
        unsafe void RenameProject()
        {
            std.basic_string title;
            std.basic_string.Assign(&title, _newLabel.Trim());
            Module1.SetProjectTitle(Module1.GetCurrentProjectDesc((AppControllerViewBase*)MelneRel.Data.WorkSpace.ExplorerController), &title);
            std.basic_string.Free(&title);
            MelneRel.Data.WorkSpace.EventsManager.RaiseProjectTitleChanged(this, _newLabel.Trim());
            MelneRel.Data.WorkSpace.EventsManager.RaiseProjectDataChanged(this, -1);
        }

        /// <summary>
        /// Requires the selected node to be a GroupTreeNode; any other node makes the cast throw
        /// InvalidCastException.
        /// </summary>
        unsafe void RenameGroup()
        {
            std.basic_string name;
            std.basic_string.Assign(&name, _newLabel.Trim());
            Module1.RenameGroup(((GroupTreeNode)tvExplorer.SelectedNode).Group, &name);
            std.basic_string.Free(&name);
            MelneRel.Data.WorkSpace.EventsManager.RaiseProjectDataChanged(this, -1);
        }

        /// <summary>
        /// Copy and delete act on the workspace's current connection rather than reading
        /// SelectedNode here.
        /// </summary>
        private void mnuCreateCopy_Click(object sender, System.EventArgs e)
        {
            MelneRel.Data.WorkSpace.CopyCurrentConnection();
        }

        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            MelneRel.Data.WorkSpace.DeleteCurrentConnection();            
        }

        /// <summary>
        /// Dispatch uses exact types; any other node, such as the project node, recalculates the
        /// whole project. With no selection nothing happens. The refresh runs after the modal
        /// dialog closes, so repainted nodes show the new results.
        /// </summary>
        unsafe void mnuCalc_Click(object sender, System.EventArgs e)
        {
            TreeNode node = tvExplorer.SelectedNode;
            if (node == null)
                return;
            unsafe
            {

                if (node.GetType().Equals(typeof(ConnectionTreeNode)))
                {
                    AppConnController* conn = ((ConnectionTreeNode)node).Connection;
                    CalculateConn(conn);
                }
                else
                 if (node.GetType().Equals(typeof(GroupTreeNode)))
                {
                    AppConnControllerGroupBase* group = ((GroupTreeNode)node).Group;
                    CalculateGroup(group);
                }
                else
                {
                    CalculateProject();
                }
                tvExplorer.Refresh();
            } 
        }

        /// <summary>
        /// The owning form is passed so the creation UI can be parented to it.
        /// </summary>
        private void mnuAdd_Click(object sender, System.EventArgs e)
        {
            MelneRel.Data.WorkSpace.CreateNewConnection(this.FindForm());
        }

        /// <summary>
        /// Connection nodes hide their subtitle during editing so the editor holds only the name. A
        /// node already being edited is left alone, and BeginEdit raises BeforeLabelEdit, which
        /// saves _oldLabel.
        /// </summary>
        void mnuRename_Click(object sender, EventArgs e)
        {
            tvExplorer.LabelEdit = true;
            TreeNode node = tvExplorer.SelectedNode;
            if (node != null)
            {
                tvExplorer.LabelEdit = true;
                if (!node.IsEditing)
                {
                    if (node.GetType().Equals(typeof(ConnectionTreeNode)))
                    {
                        ((LabeledDaldevanTreeNode)node).ShowSubTitle = false;
                    }
                    node.BeginEdit();
                }
            }
        }
        
        private void WorkSpaceChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Events raised by this control, or by senders equal to any of the three tree-selection
        /// strings, are ignored; every other sender rebuilds the view.
        /// </summary>
        private void SelectionChanged(object sender, MelneRel.Common.RcEventArgs re)
        {
            if (sender != this && !sender.Equals("Connection Selected in Tree") && !sender.Equals("Group Selected in Tree") && !sender.Equals("Project Selected in Tree"))
                RefreshTree();
        }
        /// <summary>
        /// Item values 0 and 1 also trigger RecalcProject before the refresh; other values only
        /// refresh.
        /// </summary>
        private void ProjectDataChanged(object sender, MelneRel.Common.RcEventArgs re)
        {
            if (sender != this)
            {
                if (re.Item == 0 | re.Item == 1)
                    RecalcProject();
                RefreshTree();
            }
        }
        /// <summary>
        /// Selection is cleared only when a current project exists and has fewer than two groups.
        /// For example, a count of 1 clears it, while a count of 2 or no project leaves it
        /// untouched.
        /// </summary>
        private unsafe void RecalcProject()
        {
            if (Module1.GetCurrentProject((AppControllerViewBase*)MelneRel.Data.WorkSpace.ExplorerController) != null && Module1.GetProjectGroupCount(Module1.GetCurrentProject((AppControllerViewBase*)MelneRel.Data.WorkSpace.ExplorerController)) < 2)
                Module1.ClearSelection((AppControllerViewBase*)MelneRel.Data.WorkSpace.ExplorerController, true);
        }
        /// <summary>
        /// Repaints only, without rebuilding nodes, and runs even for events this control raised.
        /// </summary>
        private void RefreshAfterEvent (object sender, MelneRel.Common.RcEventArgs re)
        {
            tvExplorer.Refresh();
        }
        /// <summary>
        /// Rebuilds the whole tree, unlike RefreshAfterEvent, because project structure may have
        /// changed.
        /// </summary>
        private void ProjectChanged(object sender, MelneRel.Common.RcEventArgs re)
        {
            if (sender != this)
            {
                RecalcProject();
                FillTree();
            }
        }
        private void ProjectClosed(object sender, MelneRel.Common.RcEventArgs re)
        {
            if (sender != this)
                ClearTree();
        }
        /// <summary>
        /// The row runs from the node's left edge to the tree's right edge. For example, a node at
        /// X 40 in a tree 336 wide gives a width of 296.
        /// </summary>
        System.Drawing.Rectangle NodeBounds(TreeNode node)
        {
            Rectangle lineBounds = node.Bounds;
            return new Rectangle(lineBounds.X, lineBounds.Y, tvExplorer.Width - lineBounds.X, lineBounds.Height);
        }
        /// <summary>
        /// Forms shown with ShowDialog are not disposed on close, so Dispose is called explicitly
        /// after the dialog returns.
        /// </summary>
        unsafe void CalculateConn(AppConnController* conn)
        {
            MelneRel.FormCalculator frmCalc = new MelneRel.FormCalculator(conn);
            frmCalc.ShowDialog(this.FindForm());
            frmCalc.Dispose();
        }
        unsafe void CalculateGroup(AppConnControllerGroupBase* group)
        {
            MelneRel.FormCalculator frmCalc = new MelneRel.FormCalculator(group);
            frmCalc.ShowDialog(this.FindForm());
            frmCalc.Dispose();
        }
        /// <summary>
        /// Same modal pattern as CalculateConn, but the calculator is built with false instead of a
        /// connection or group pointer.
        /// </summary>
        void CalculateProject()
        {
            MelneRel.FormCalculator frmCalc = new MelneRel.FormCalculator(false);
            frmCalc.ShowDialog(this.FindForm());
            frmCalc.Dispose();
        }

	}


}
