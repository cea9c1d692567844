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
        private DrawPanel _drawPanel;

        public ConnectionTabs()
        {
            InitializeComponent();
            ViewMode = TabsViewModes.ExplorerView;
            WorkSpace.EventsManager.ValueChanged += delegate { _drawPanel.Show(true); };
        }

        private void InitializeComponent()
        {
            this._projectView = new ProjectView();
            this._tabs = new VerticalTabs();
            this._viewArea = new Panel();
            this._drawPanel = new DrawPanel();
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
            this._viewArea.Controls.Add(this._drawPanel);
            // 
            // _drawPanel
            // 
            this._drawPanel.Dock = DockStyle.Fill;
            this._drawPanel.Name = "_drawPanel";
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
            // The view codes, the tab tags (T_ActiveViewIndex) and the libraries (CurLibValue) number the views alike.
            int lView = 0;
            if (viewCode == (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D)
                lView = Module1.Get3DActiveScene(Module1.GetView3D(WorkSpace.ViewController));
            else if (viewCode == (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc)
            {
                AppControllerViewReport* lReport = Module1.GetReportView(WorkSpace.ViewController);
                if (subReport >= 0)
                    Module1.SetReportActiveScene(lReport, subReport);
                lView = Module1.GetReportActiveScene(lReport);
            }
            _drawPanel.Show((AppControllerViewBase*)WorkSpace.ViewController, viewCode, lView);
            WorkSpace.EventsManager.RaiseActiveViewChanged(this, viewCode);
        }

        /// Moves the 3D camera to a preset (Iso, Plan, Left, Front, Right).
        public unsafe void Change3DView(int cameraCode)
        {
            Module1.Set3DActiveScene(Module1.GetView3D(WorkSpace.ViewController), cameraCode);
            ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D);
        }

        /// Toggles the 3D view between normal and transparent, as Plot Options sets it.
        public unsafe void Change3DViewMode()
        {
            StruAppPreferences* lOptions = Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController);
            lOptions->ViewMode3D = lOptions->ViewMode3D == 0 ? 1 : 0;
            WorkSpace.EventsManager.RaisePlotOptionsChanged(this);
        }
    }
}
