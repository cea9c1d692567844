using System;
using System.Windows.Forms;
using MelneRel.Data;

namespace ConnectionView
{
    /// <summary>
    /// The view pane: the project explorer's previews, or the selected connection's 3D, 2D and report views with their vertical tabs.
    /// </summary>
    public class ConnectionTabs : UserControl
    {
        public enum TabsViewModes
        {
            ExplorerView = 0,
            ConnectionView
        }

        private ProjectView _projectView;
        private VerticalTabs _tabs;
        private Panel _viewArea;
        private TabsViewModes _viewMode;
        private int _camera;
        private bool _transparent;

        public ConnectionTabs()
        {
            InitializeComponent();
            ViewMode = TabsViewModes.ExplorerView;
        }

        private void InitializeComponent()
        {
            this._projectView = new ProjectView();
            this._tabs = new VerticalTabs();
            this._viewArea = new Panel();
            this.SuspendLayout();
            // 
            // _projectView
            // 
            this._projectView.Dock = DockStyle.Fill;
            this._projectView.Name = "_projectView";
            // 
            // _tabs
            // 
            this._tabs.Dock = DockStyle.Left;
            this._tabs.Name = "_tabs";
            // 
            // _viewArea
            // 
            this._viewArea.BackColor = System.Drawing.Color.White;
            this._viewArea.Dock = DockStyle.Fill;
            this._viewArea.Name = "_viewArea";
            // 
            // ConnectionTabs
            // 
            this.Controls.Add(this._viewArea);
            this.Controls.Add(this._tabs);
            this.Controls.Add(this._projectView);
            this.Name = "ConnectionTabs";
            this.ResumeLayout(false);
        }

        public TabsViewModes ViewMode
        {
            get { return _viewMode; }
            set
            {
                _viewMode = value;
                bool lExplorer = value == TabsViewModes.ExplorerView;
                _projectView.Visible = lExplorer;
                _tabs.Visible = !lExplorer;
                _viewArea.Visible = !lExplorer;
                if (lExplorer)
                    _projectView.Show();
            }
        }

        public void ShowConnection(int viewCode)
        {
            ShowConnection(viewCode, -1);
        }

        public unsafe void ShowConnection(int viewCode, int subReport)
        {
            AppConnController* lConn = WorkSpace.ExplorerController->get_SeConn();
            if (lConn == null)
                return;
            ViewMode = TabsViewModes.ConnectionView;
            Module1.SetConnActiveView(lConn, viewCode);
            _tabs.SelectedByTag(viewCode);
            WorkSpace.EventsManager.RaiseActiveViewChanged(this, viewCode);
        }

        public void Change3DView(int cameraCode)
        {
            _camera = cameraCode;
            WorkSpace.EventsManager.RaisePlotOptionsChanged(this);
        }

        public void Change3DViewMode()
        {
            _transparent = !_transparent;
            WorkSpace.EventsManager.RaisePlotOptionsChanged(this);
        }
    }
}
