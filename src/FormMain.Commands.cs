using System;
using System.IO;
using System.Windows.Forms;
using ConnectionView;
using InterProcess;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
    public partial class FormMain
    {
        #region Build
        private void BuildForm()
        {
            InitializeComponent();
            _boltsVisible = _sizesVisible = true;

            DaldevanTree = new ConnectionTree();
            DaldevanGrid = new ConnectionGrid();
            DaldevanView = new ConnectionTabs();
            DaldevanTree.Dock = DockStyle.Fill;
            DaldevanGrid.Dock = DockStyle.Fill;
            DaldevanView.Dock = DockStyle.Fill;

            splitContainer1.Panel1.Controls.Add(DaldevanView);
            splitContainer1.Panel1.Controls.Add(ViewHeader);
            splitContainer2.Panel1.Controls.Add(DaldevanTree);
            splitContainer2.Panel1.Controls.Add(TreeHeader);
            splitContainer2.Panel2.Controls.Add(DaldevanGrid);
            splitContainer2.Panel2.Controls.Add(GridHeader);

            DaldevanTree.Enter += new EventHandler(DaldevanTree_Enter);
            DaldevanTree.Leave += new EventHandler(DaldevanTree_Leave);
            DaldevanTree.HelpRequested += new HelpEventHandler(DaldevanTree_HelpRequested);
            DaldevanGrid.Enter += new EventHandler(DaldevanGrid_Enter);
            DaldevanGrid.Leave += new EventHandler(DaldevanGrid_Leave);
            DaldevanGrid.HelpRequested += new HelpEventHandler(DaldevanGrid_HelpRequested);
            DaldevanGrid.TryUndo += delegate { Undo(); };
            DaldevanGrid.TryRedo += delegate { Redo(); };
            DaldevanView.Enter += new EventHandler(DaldevanView_Enter);
            DaldevanView.Leave += new EventHandler(DaldevanView_Leave);
            VerticalTabs.SelectedItemChanged += new EventHandler(SelectedTabChanged);

            WorkSpace.EventsManager.ProjectCreated += ProjectCreated;
            WorkSpace.EventsManager.ProjectLoaded += ProjectLoaded;
            WorkSpace.EventsManager.ProjectDataChanged += ProjectChanged;
            WorkSpace.EventsManager.ProjectUnitsChanged += ProjectChanged;
            WorkSpace.EventsManager.ValueChanged += ProjectChanged;
            WorkSpace.EventsManager.CalcEvent += ProjectChanged;
            WorkSpace.EventsManager.ActiveViewChanged += ActiveViewChanged;
            WorkSpace.EventsManager.SelectionChanged += SelectionChanged;
            WorkSpace.EventsManager.ProjectStaffChanged += ProjectChanged;
            WorkSpace.EventsManager.ProjectTitleChanged += ProjectChanged;
            WorkSpace.EventsManager.ConnectionTitleChanged += ProjectChanged;
            WorkSpace.EventsManager.LoadCombinationChanged += ReLoadCombinations;
            WorkSpace.EventsManager.AscToOpenFile += AscFormToOpenFile;

            helpFile = WorkSpace.AppProperties.HelpFilePath;
        }

        private unsafe void frmGlobal_Load(object sender, EventArgs e)
        {
            RestoreFormState();
            InterProcessMessaging.Initialize();

            authorizationCheckTimer.Tick += new EventHandler(TimerEventProcessor);
            authorizationCheckTimer.Interval = 1000;
            authorizationCheckTimer.Start();

            if (SilentMode(_arguments))
                WorkSpace.SetAppRunType(T_RSAppTypeRun.rsAppRunWithoutUI);
            if (_arguments != null)
                FormalizeCommandLine(_arguments, true);

            if (_showStart && !WorkSpace.AppProperties.IgnoreStartDialog)
            {
                frmStart = new FormStart();
                if (frmStart.ShowDialog(this) == DialogResult.OK)
                {
                    switch (frmStart.Choice)
                    {
                        case FormStart.StartChoices.NewProject:
                            File_CreateProject();
                            break;
                        case FormStart.StartChoices.OpenProject:
                            File_Open();
                            break;
                        case FormStart.StartChoices.RecentProject:
                            File_Open(frmStart.RecentFile);
                            break;
                    }
                }
            }

            if (Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController) == null)
            {
                _showGlobal = false;
                WorkSpace.CreateNewProject();
            }
            DaldevanTree.RefreshTree();
            SetControlsState();
            SetSubForms();
        }

        private void tbtnCopyGusset_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region State
        private unsafe void SetMenuState()
        {
            bool lConn = WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn;
            bool lDaldevan = WorkSpace.GetAppRunType() != T_RSAppTypeRun.rsAppRunStandalone;

            mnuFileSave.Enabled = WorkSpace.ShellController->get_IsModified();
            mnuFileAppend.Enabled = Module1.CanAppendProject(WorkSpace.ShellController);
            mnuFileExportDaldevan.Enabled = lDaldevan;
            mnuFileExportTekla.Enabled = lDaldevan;
            tbtExportDaldevan.Enabled = lDaldevan;
            tbtExportTekla.Enabled = lDaldevan;
            mnuFileExportDxfConn.Enabled = lConn;
            mnuFileExportDxfAll.Enabled = WorkSpace.ExplorerController->GetConnCount() > 0;
            mnuEditDelete.Enabled = lConn;
            mnuCrCopy.Enabled = lConn;
            mnuSaveAsDef.Enabled = lConn;
            mnuPrintCV.Enabled = lConn;
            SetCalcState(false);

            AppControllerViewReport* lReport = Module1.GetReportView(WorkSpace.ViewController);
            if (mnuViewReport.DropDownItems.Count != Module1.GetReportSceneCount(lReport))
            {
                mnuViewReport.DropDownItems.Clear();
                for (int i = 0; i < Module1.GetReportSceneCount(lReport); i++)
                {
                    ViewSceneDesc lScene;
                    Module1.GetReportScene(lReport, &lScene, i);
                    ToolStripMenuItem lItem = new ToolStripMenuItem(StringUtil.StdToCli(&lScene.Title), null, mnuViewSubReport_Click);
                    lItem.Tag = i;
                    mnuViewReport.DropDownItems.Add(lItem);
                    std.basic_string.Free(&lScene.Title);
                }
            }
        }

        private unsafe void SetActionButtons()
        {
            bool lConn = WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn;
            foreach (ToolStripItem lItem in tbMain.Items)
            {
                switch (lItem.Tag as string)
                {
                    case "save":
                        lItem.Enabled = WorkSpace.ShellController->get_IsModified();
                        break;
                    case "def":
                    case "printCV":
                        lItem.Enabled = lConn;
                        break;
                }
            }
            tbtExportDaldevan.Enabled = mnuFileExportDaldevan.Enabled;
        }

        private unsafe void SetFormTitle()
        {
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            string lTitle = "MelneRel";
            if (lProject != null)
            {
                string lName = ProjectPath();
                if (lName.Length == 0)
                    lName = StringUtil.StdToCli(&Module1.GetProjectDesc(lProject)->Title);
                else
                    lName = Path.GetFileName(lName);
                lTitle += " - " + lName;
                if (WorkSpace.ShellController->get_IsModified())
                    lTitle += " *";
            }
            Text = lTitle;
        }

        private unsafe void SetSubForms()
        {
            switch (WorkSpace.ExplorerController->SelectedInExplorer)
            {
                case T_TypeSelectedInExplorer.etSeConn:
                    int lView = WorkSpace.ShellController->GetActiveConnectionView();
                    DaldevanView.ShowConnection(lView < 0 ? (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D : lView);
                    ViewLabel.Text = "Connection View";
                    GridLabel.Text = "Connection Properties";
                    break;
                case T_TypeSelectedInExplorer.etSeSubGroup:
                    DaldevanView.ViewMode = ConnectionTabs.TabsViewModes.ExplorerView;
                    ViewLabel.Text = "Group View";
                    GridLabel.Text = "Group Properties";
                    break;
                default:
                    DaldevanView.ViewMode = ConnectionTabs.TabsViewModes.ExplorerView;
                    ViewLabel.Text = "Project View";
                    GridLabel.Text = "Project Properties";
                    break;
            }
        }

        /// Fills the load combinations of the project; with Reload false the current choice is kept.
        private unsafe void SetupLoadsCombo(bool Reload)
        {
            std.LoadCombVector lCombs;
            Module1.GetActions(WorkSpace.ShellController, &lCombs);
            int lCount = (int)(lCombs._last - lCombs._first);
            _loadIDs = new int[lCount];
            cbLoadCombination.Items.Clear();
            for (int i = 0; i < lCount; i++)
            {
                _loadIDs[i] = lCombs._first[i]->id;
                cbLoadCombination.Items.Add(StringUtil.StdToCli(&lCombs._first[i]->name));
            }
            Module1.TidyLoadCombVector(&lCombs);

            int lActive = Module1.GetActionState(WorkSpace.ShellController);
            cbLoadCombination.SelectedIndexChanged -= cbLoadCombination_SelectedIndexChanged;
            cbLoadCombination.SelectedIndex = Array.IndexOf(_loadIDs, lActive);
            cbLoadCombination.SelectedIndexChanged += cbLoadCombination_SelectedIndexChanged;
            cbLoadCombination.Enabled = lCount > 0;
            if (Reload && lCount > 0 && cbLoadCombination.SelectedIndex < 0)
                cbLoadCombination.SelectedIndex = 0;
        }

        private unsafe void cbLoadCombination_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLoadCombination.SelectedIndex < 0)
                return;
            DaldevanGrid.SelectTab(_loadIDs[cbLoadCombination.SelectedIndex]);
            Module1.SetActionState(WorkSpace.ShellController, _loadIDs[cbLoadCombination.SelectedIndex]);
            WorkSpace.EventsManager.RaiseLoadCombinationChanged(this);
        }
        #endregion

        #region Events
        private unsafe void ProjectCreated(object sender, RcEventArgs re)
        {
            SetControlsState();
            SetSubForms();
            SetupLoadsCombo(true);
            if (_showGlobal && Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController)->OpenGlobal != 0)
            {
                EditProjectProperties();
            }
            _showGlobal = false;
        }
        #endregion

        #region Commands
        /// Adds the connections of another project to this one.
        private unsafe void AppendProject()
        {
            OpenFileDialog lDialog = new OpenFileDialog();
            lDialog.Filter = "Connection Project files (*.rcn)|*.rcn";
            lDialog.RestoreDirectory = true;
            if (lDialog.ShowDialog() != DialogResult.OK)
                return;
            AppendProject(lDialog.FileName);
        }

        private unsafe void AppendProject(string FilePath)
        {
            if (!Module1.CanAppendProject(WorkSpace.ShellController))
                return;
            AppControllerAppendProject* lAppend = Module1.GetAppendProjectController(WorkSpace.ShellController);
            std.basic_string lPath;
            std.basic_string.Assign(&lPath, FilePath);
            AppProject* lProject = Module1.LoadAppendProject(lAppend, &lPath);
            std.basic_string.Free(&lPath);
            if (lProject == null)
            {
                MessageBox.Show("The file '" + FilePath + "' is not a MelneRel project and cannot be appended.", "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int lCount = Module1.GetAppendConnCount(lAppend);
            for (int i = 0; i < lCount; i++)
            {
                Module1.AppendConn(lAppend, Module1.GetAppendConn(lAppend, i));
            }
            Module1.ClearAppendProject(lAppend);
            WorkSpace.EventsManager.RaiseProjectDataChanged(this, -1);
            SetControlsState();
        }

        private unsafe string ProjectPath()
        {
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            if (lProject == null)
                return "";
            std.basic_string lPath;
            Module1.GetProjectPath(lProject, &lPath);
            string lResult = StringUtil.StdToCli(&lPath);
            std.basic_string.Free(&lPath);
            return lResult;
        }

        /// The engine puts back a snapshot of the project: the views reload it as a loaded project.
        public unsafe void Undo()
        {
            StruUndoRedoResult lResult;
            StruState_UI lState;
            Module1.Undo(WorkSpace.ShellController, &lResult, &lState);
            ShowRestoredProject();
        }

        /// As Undo, the other way.
        public unsafe void Redo()
        {
            StruUndoRedoResult lResult;
            StruState_UI lState;
            Module1.Redo(WorkSpace.ShellController, &lResult, &lState);
            ShowRestoredProject();
        }

        /// The views reload the restored project, then show again the group or connection the engine kept selected
        /// (the explorer selects the project of a project with one group as it loads).
        private unsafe void ShowRestoredProject()
        {
            AppConnController* lConn = Module1.GetCurrentConn((AppControllerViewBase*)WorkSpace.ExplorerController);
            AppConnControllerGroupBase* lGroup = Module1.GetCurrentGroup((AppControllerViewBase*)WorkSpace.ExplorerController);
            WorkSpace.EventsManager.RaiseProjectLoaded(this);
            if (lConn != null)
                Module1.SelectConn(WorkSpace.ExplorerController, lConn);
            else if (lGroup != null)
                Module1.SelectGroup(WorkSpace.ExplorerController, lGroup);
            WorkSpace.EventsManager.RaiseSelectionChanged(this);
        }

        /// Prints the report the print manager is set for (Print Current View: the selected connection as it shows).
        private void PrintReport()
        {
            System.Windows.Controls.PrintDialog lDialog = new System.Windows.Controls.PrintDialog();
            if (lDialog.ShowDialog() == true)
                WorkSpace.PrintManager.PrintReport(lDialog);
        }

        /// DALDEVAN's request by message, carried out as a request on the command line is.
        private unsafe void FormalizeRequest()
        {
            if (InterProcessMessaging.Request == null)
                return;
            DaldevanRequestActions lActions = WorkSpace.AnalyzeInputParams(new DaldevanRequestParams(InterProcessMessaging.Request));
            Cursor = Cursors.WaitCursor;
            WorkSpace.DoRequestActions(lActions, this);
            Cursor = Cursors.Default;
        }
        #endregion
    }
}
