/*
 * Hosts the application's main window. It lays out a menu strip, a toolbar, a status bar and two
 * nested split containers, and routes most menu and toolbar clicks into WorkSpace calls, modal
 * dialogs or the DaldevanView tab control. After most actions, and whenever
 * WorkSpace.EventsManager reports a project, selection or view change, SetControlsState rebuilds
 * menu and button state from the explorer selection, the active connection view and the undo
 * stack, all read through WorkSpace's controller pointers. Before the open project is replaced,
 * CanOpenFile offers to save unsaved changes, and the order of its result values decides whether
 * the action goes ahead. The private Dispose detaches this form's handlers from the events
 * manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using MelneRel.Common;
using MelneRel.Data;
using ConnectionView;
using System.Collections.Generic;

namespace MelneRel
{
    public partial class FormMain : BaseForm
    {
        #region static variables
        public FormStart frmStart;
        
        /// <summary>
        /// Static, so every FormMain instance shares it; the parameterless constructor resets it to
        /// false, while the constructor that takes arguments leaves it as it is.
        /// </summary>
        static bool exitAnyway = false;
        #endregion

        #region components
        /// <summary>
        /// The three panes for project tree, property grid and view tabs; each pane's Enter and
        /// Leave handlers below recolour its header panel, and clicking a header gives that pane
        /// focus.
        /// </summary>
        private ConnectionTree DaldevanTree;
        private ConnectionGrid DaldevanGrid;
        private ConnectionTabs DaldevanView;
        private ToolStripStatusLabel statusLabel;

        private int[] _loadIDs;

        /// <summary>
        /// Bolt and dimension layer visibility as this form tracks it; the toolbar click handlers
        /// flip these, and Set2DButtons copies them back into the buttons' Checked state whenever
        /// the 2D buttons are shown again.
        /// </summary>
        private bool _boltsVisible;
        private bool _sizesVisible;
        #endregion

        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem mnuCrCopy;
        private ToolStripButton tbtnCrCopy;
        private ToolStripButton tbtnSaveDef;
        private ToolStripButton tbtnCalcConn;
        private ToolStripButton tbtnCalcGroup;
        private ToolStripButton tbtnCalcProject;
        private System.Windows.Forms.ToolStripComboBox cbLoadCombination;
        private System.Windows.Forms.ToolStripLabel lblLoadCombination;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuSaveAsDef;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStrip tbMain;
        private StatusStrip statusBar;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Panel ViewHeader;
        private Label ViewLabel;
        private Panel TreeHeader;
        private Label TreeLabel;
        private Panel GridHeader;
        private Label GridLabel;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuFileNew;
        private ToolStripMenuItem mnuFileNewProject;
        private ToolStripMenuItem mnuFileNewConnection;
        private ToolStripMenuItem mnuFileOpen;
        private ToolStripMenuItem mnuFileSave;
        private ToolStripMenuItem mnuFileSaveAs;
        private ToolStripMenuItem mnuFileAppend;
        private ToolStripMenuItem mnuFileImport;
        private ToolStripMenuItem mnuFileExport;
        private ToolStripMenuItem mnuFileExportDaldevan;
        private ToolStripMenuItem mnuFileExportTekla;
        private ToolStripMenuItem mnuFileExportDxfConn;
        private ToolStripMenuItem mnuFileExportDxfAll;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuPrintCV;
        private ToolStripMenuItem mnuPageSetup;
        private ToolStripMenuItem mnuPrintPreview;
        private ToolStripMenuItem mnuRecentProjects;
        private ToolStripMenuItem mnuFileExit;
        private ToolStripMenuItem mnuEditDelete;
        private ToolStripMenuItem mnuSetUnits;
        private ToolStripMenuItem mnuSetConn;
        private ToolStripMenuItem mnuSolution;
        private ToolStripMenuItem mnuSetDb;
        private ToolStripMenuItem mnuUndo;
        private ToolStripMenuItem mnuRedo;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuHelpAbout;
        private ToolStripMenuItem mnuHelpTopics;
        private ToolStripMenuItem mnuGlobal;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuView3D;
        private ToolStripMenuItem mnuView2D;
        private ToolStripMenuItem mnuViewReport;
        private ToolStripMenuItem mnuViewPlot;
        private ToolStripMenuItem mnuInsert;
        private ToolStripMenuItem mnuCalc;
        private ToolStripMenuItem mnuCalcProject;
        private ToolStripMenuItem mnuCalcGroup;
        private ToolStripMenuItem mnuCalcConn;
        private ToolStripMenuItem mnuTools;
        private ToolStripMenuItem mnuPreference;
        private ToolStripMenuItem mnuInsertNewConnection;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tbtnNewProject;
        private ToolStripButton tbtnNewConnection;
        private ToolStripButton tbtnOpen;
        private ToolStripButton tbtnSave;
        private ToolStripButton tbtnPrint;
        private ToolStripButton tbtnPrintCV;
        private ToolStripButton tbtnPrintPreview;
        private ToolStripButton tbtnRedo;
        private ToolStripButton tbtnUndo;
        private ToolStripButton tbtnPlot;
        private ToolStripButton tbtnGlobal;
        private ToolStripButton tbtnUnits;
        private ToolStripButton tbtnIso;
        private ToolStripButton tbtnPlan;
        private ToolStripButton tbtnFront;
        private ToolStripButton tbtnLeft;
        private ToolStripButton tbtnRight;
        private ToolStripButton tbtnBolt;
        private ToolStripButton tbtnSize;
        private ToolStripButton tbtn3D;
        private ToolStripButton tbtn2D;
        private ToolStripButton tbtnReport;
        private ToolStripButton tbtnTrans;
        private ToolStripButton tbtnHelp;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static, so all instances share one timer; when TimerEventProcessor handles a tick it
        /// stops the timer first, so each Start gives at most one increment of Module1.ast.
        /// </summary>
        private static System.Windows.Forms.Timer authorizationCheckTimer = new System.Windows.Forms.Timer();

        private string helpFile;

        /// <summary>
        /// The constructors set all three to true; file open and new project set _showGlobal again,
        /// and FormalizeCommandLine clears _showStart and, for request-style arguments,
        /// _showGlobal.
        /// </summary>
        private bool _showSplash;
        private bool _showStart;
        private bool _showGlobal;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton tbtnCopyGusset;
        private ToolStripButton tbtExportDaldevan;
        private ToolStripButton tbtExportTekla;
        private ToolStripMenuItem mnuHelpCheckForUpdate;
        private ToolStripSeparator toolStripSeparator15;

        /// <summary>
        /// Holds the array given to the argument constructor; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private string[] _arguments;
        /// <summary>
        /// Executable path used by the export handler below; the process is started only when
        /// File.Exists finds a file at this path.
        /// </summary>
        private string _teklaPath;
        private static bool exitFlag = false;

        /// <summary>
        /// Stops the shared timer before bumping the counter, so a tick that arrives while the
        /// handler runs cannot add a second increment for the same start.
        /// </summary>
        private static void TimerEventProcessor(Object myObject,
                                            EventArgs myEventArgs)
        {

            authorizationCheckTimer.Stop();
           
            Module1.ast = Module1.ast + 1;
        }
        /// <summary>
        /// If BuildForm throws, the partly built form is released through base.Dispose(true) and
        /// the original exception is rethrown unchanged, so the caller never receives a
        /// half-initialised window.
        /// </summary>
        public FormMain(string[] Arguments)
        {
            try
            {
                _showSplash = true;
                _showStart = true;
                _showGlobal = true;
                _arguments = Arguments;
                BuildForm();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Same construction as the overload above, except that _arguments stays null and the
        /// shared exitAnyway flag is reset.
        /// </summary>
        public FormMain()
        {
            try
            {
                exitAnyway = false;
                _showSplash = true;
                _showStart = true;
                _showGlobal = true;
                BuildForm();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Returns true only for an array of at least three entries in which some entry from index
        /// 1 onward is exactly "-s" and is immediately followed by "0". For example, {"app", "-s",
        /// "0"} gives true; {"app", "-s"} fails the length check; {"app", "x", "-s"} gives false
        /// because nothing follows "-s". Index 0 is never examined, and the comparisons are ordinal
        /// and case-sensitive.
        /// </summary>
        public bool SilentMode(string[] Arguments)
        {
            if (Arguments == null)
                return false;

            int lCount = Arguments.Length;
            if (lCount < 3)
                return false;

            for (int lIndex = 1; lIndex < Arguments.Length; lIndex++)
            {
                if (Arguments[lIndex].Equals("-s"))
                {
                    var lNextIndex = lIndex + 1;
                    // This bounds check stops a trailing "-s" from reading past the end of the
                    // array.
                    if (Arguments.Length > lNextIndex)
                        if (Arguments[lNextIndex].Equals("0"))
                            return true;
                }
            }
            return false;
        }  

        /// <summary>
        /// Runs from Dispose(bool) only when disposing. It releases the designer container and
        /// removes every handler this form placed on WorkSpace.EventsManager, so the events manager
        /// keeps no delegate pointing at a disposed form. ProjectChanged is removed from seven
        /// separate events, and each of them must stay listed here for as long as it is subscribed.
        /// </summary>
        private void Dispose()
        {
            if (components != null)
                components.Dispose();

            WorkSpace.EventsManager.ProjectCreated -= ProjectCreated;
            WorkSpace.EventsManager.ProjectLoaded -= ProjectLoaded;
            WorkSpace.EventsManager.ProjectDataChanged -= ProjectChanged;
            WorkSpace.EventsManager.ProjectUnitsChanged -= ProjectChanged;
            WorkSpace.EventsManager.ValueChanged -= ProjectChanged;
            WorkSpace.EventsManager.CalcEvent -= ProjectChanged;
            WorkSpace.EventsManager.ActiveViewChanged -= ActiveViewChanged;
            WorkSpace.EventsManager.SelectionChanged -= SelectionChanged;
            WorkSpace.EventsManager.ProjectStaffChanged -= ProjectChanged;
            WorkSpace.EventsManager.ProjectTitleChanged -= ProjectChanged;
            WorkSpace.EventsManager.ConnectionTitleChanged -= ProjectChanged;
            WorkSpace.EventsManager.LoadCombinationChanged -= ReLoadCombinations;
            WorkSpace.EventsManager.AscToOpenFile -= AscFormToOpenFile;

        }

        #region Windows Controls Methods

        /// <summary>
        /// Builds the whole control tree. It creates each menu item, toolbar item and panel, sets
        /// their properties and Click hookups, then adds the controls to the form. Layout is
        /// suspended first and resumed last, so the many property changes cost a single layout
        /// pass. The fill-docked splitContainer1 is added before the status bar, toolbar and menu
        /// because docking is resolved from the last-added control back to the first; the menu and
        /// toolbar therefore take the top, the status bar takes the bottom, and the split container
        /// fills the rest. Save, Undo, Redo and the export items start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.mnuMain = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuFileNew = new ToolStripMenuItem();
            this.mnuFileNewProject = new ToolStripMenuItem();
            this.mnuFileNewConnection = new ToolStripMenuItem();
            this.mnuFileOpen = new ToolStripMenuItem();
            this.mnuFileSave = new ToolStripMenuItem();
            this.mnuFileSaveAs = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.mnuFileAppend = new ToolStripMenuItem();
            this.mnuFileExport = new ToolStripMenuItem();
            this.mnuFileExportDaldevan = new ToolStripMenuItem();
            this.mnuFileExportTekla = new ToolStripMenuItem();
            this.mnuFileExportDxfConn = new ToolStripMenuItem();
            this.mnuFileExportDxfAll = new ToolStripMenuItem();
            this.mnuFileImport = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.mnuPrint = new ToolStripMenuItem();
            this.mnuPrintCV = new ToolStripMenuItem();
            this.mnuPageSetup = new ToolStripMenuItem();
            this.mnuPrintPreview = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.mnuRecentProjects = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.mnuFileExit = new ToolStripMenuItem();
            this.mnuEdit = new ToolStripMenuItem();
            this.mnuUndo = new ToolStripMenuItem();
            this.mnuRedo = new ToolStripMenuItem();
            this.mnuGlobal = new ToolStripMenuItem();
            this.mnuSetUnits = new ToolStripMenuItem();
            this.mnuView = new ToolStripMenuItem();
            this.mnuView3D = new ToolStripMenuItem();
            this.mnuView2D = new ToolStripMenuItem();
            this.mnuViewReport = new ToolStripMenuItem();
            this.mnuViewPlot = new ToolStripMenuItem();
            this.mnuInsert = new ToolStripMenuItem();
            this.mnuInsertNewConnection = new ToolStripMenuItem();
            this.mnuCrCopy = new ToolStripMenuItem();
            this.mnuSaveAsDef = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.mnuEditDelete = new ToolStripMenuItem();
            this.mnuCalc = new ToolStripMenuItem();
            this.mnuCalcConn = new ToolStripMenuItem();
            this.mnuCalcGroup = new ToolStripMenuItem();
            this.mnuCalcProject = new ToolStripMenuItem();
            this.mnuTools = new ToolStripMenuItem();
            this.mnuSetConn = new ToolStripMenuItem();
            this.mnuSetDb = new ToolStripMenuItem();
            this.mnuPreference = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.mnuHelpTopics = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.mnuHelpCheckForUpdate = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.mnuHelpAbout = new ToolStripMenuItem();
            this.tbMain = new ToolStrip();
            this.tbtnNewProject = new ToolStripButton();
            this.tbtnNewConnection = new ToolStripButton();
            this.tbtnOpen = new ToolStripButton();
            this.tbtnSave = new ToolStripButton();
            this.tbtnSaveDef = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.tbtnPrint = new ToolStripButton();
            this.tbtnPrintCV = new ToolStripButton();
            this.tbtnPrintPreview = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tbtnCrCopy = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.tbtnUndo = new ToolStripButton();
            this.tbtnRedo = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.tbtnPlot = new ToolStripButton();
            this.tbtnGlobal = new ToolStripButton();
            this.tbtnUnits = new ToolStripButton();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.tbtn3D = new ToolStripButton();
            this.tbtn2D = new ToolStripButton();
            this.tbtnReport = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.tbtnIso = new ToolStripButton();
            this.tbtnPlan = new ToolStripButton();
            this.tbtnLeft = new ToolStripButton();
            this.tbtnFront = new ToolStripButton();
            this.tbtnRight = new ToolStripButton();
            this.tbtnBolt = new ToolStripButton();
            this.tbtnSize = new ToolStripButton();
            this.tbtnTrans = new ToolStripButton();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.tbtnCalcConn = new ToolStripButton();
            this.tbtnCalcGroup = new ToolStripButton();
            this.tbtnCalcProject = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tbtnCopyGusset = new ToolStripButton();
            this.tbtnHelp = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.cbLoadCombination = new System.Windows.Forms.ToolStripComboBox();
            this.lblLoadCombination = new System.Windows.Forms.ToolStripLabel();
            this.tbtExportDaldevan = new System.Windows.Forms.ToolStripButton();
            this.tbtExportTekla = new System.Windows.Forms.ToolStripButton();
            this.statusBar = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.ViewHeader = new Panel();
            this.ViewLabel = new Label();
            this.TreeHeader = new Panel();
            this.TreeLabel = new Label();
            this.GridHeader = new Panel();
            this.GridLabel = new Label();
            this.statusLabel = new ToolStripStatusLabel();
            this.mnuMain.SuspendLayout();
            this.tbMain.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ViewHeader.SuspendLayout();
            this.TreeHeader.SuspendLayout();
            this.GridHeader.SuspendLayout();
            this.SuspendLayout();

            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuGlobal,
            this.mnuSetUnits,
            this.mnuView,
            this.mnuInsert,
            this.mnuCalc,
            this.mnuTools,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(3, 0);
            this.mnuMain.Name = "menuStrip1";
            this.mnuMain.Size = new System.Drawing.Size(1075, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.toolStripSeparator3,
            this.mnuFileAppend,
            this.mnuFileExport,
            this.mnuFileImport,
            this.toolStripSeparator5,
            this.mnuPrint,
            this.mnuPrintCV,
            this.mnuPageSetup,
            this.mnuPrintPreview,
            this.toolStripSeparator6,
            this.mnuRecentProjects,
            this.toolStripSeparator4,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            this.mnuFile.Click += new System.EventHandler(this.mnuFile_Select);
            this.mnuFileNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNewProject,
            this.mnuFileNewConnection});
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.Size = new System.Drawing.Size(155, 22);
            this.mnuFileNew.Text = "New";
            this.mnuFileNewProject.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNewProject.Image")));
            this.mnuFileNewProject.ImageTransparentColor = System.Drawing.Color.Silver;
            this.mnuFileNewProject.Name = "mnuFileNewProject";
            this.mnuFileNewProject.Size = new System.Drawing.Size(136, 22);
            this.mnuFileNewProject.Text = "Project";
            this.mnuFileNewProject.Click += new System.EventHandler(this.mnuFileNewProject_Click);
            this.mnuFileNewConnection.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNewConnection.Image")));
            this.mnuFileNewConnection.ImageTransparentColor = System.Drawing.Color.Silver;
            this.mnuFileNewConnection.Name = "mnuFileNewConnection";
            this.mnuFileNewConnection.Size = new System.Drawing.Size(136, 22);
            this.mnuFileNewConnection.Text = "Connection";
            this.mnuFileNewConnection.Click += new System.EventHandler(this.mnuFileNewConnection_Click);
            this.mnuFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileOpen.Image")));
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFileOpen.Size = new System.Drawing.Size(155, 22);
            this.mnuFileOpen.Text = "Open...";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            this.mnuFileSave.Enabled = false;
            this.mnuFileSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSave.Image")));
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFileSave.Size = new System.Drawing.Size(155, 22);
            this.mnuFileSave.Text = "Save";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.Size = new System.Drawing.Size(155, 22);
            this.mnuFileSaveAs.Text = "Save As...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
            this.mnuFileAppend.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileAppend.Image")));
            this.mnuFileAppend.Name = "mnuFileAppend";
            this.mnuFileAppend.Size = new System.Drawing.Size(155, 22);
            this.mnuFileAppend.Text = "Append...";
            this.mnuFileAppend.Click += new System.EventHandler(this.mnuFileAppend_Click);
            this.mnuFileExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExportDaldevan,
            this.mnuFileExportTekla,
            this.mnuFileExportDxfConn,
            this.mnuFileExportDxfAll});
            this.mnuFileExport.Name = "mnuFileExport";
            this.mnuFileExport.Size = new System.Drawing.Size(155, 22);
            this.mnuFileExport.Text = "Export";
            this.mnuFileExportDaldevan.Enabled = false;
            this.mnuFileExportDaldevan.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileExportDaldevan.Image")));
            this.mnuFileExportDaldevan.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuFileExportDaldevan.Name = "mnuFileExportDaldevan";
            this.mnuFileExportDaldevan.Size = new System.Drawing.Size(260, 22);
            this.mnuFileExportDaldevan.Text = "Export Connection Results To DALDEVAN";
            this.mnuFileExportDaldevan.Click += new System.EventHandler(this.mnuFileExportDaldevan_Click);
            this.mnuFileExportTekla.Enabled = false;
            this.mnuFileExportTekla.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileExportTekla.Image")));
            this.mnuFileExportTekla.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuFileExportTekla.Name = "mnuFileExportTekla";
            this.mnuFileExportTekla.Size = new System.Drawing.Size(260, 22);
            this.mnuFileExportTekla.Text = "Export Connection Results To Tekla";
            this.mnuFileExportTekla.Click += new System.EventHandler(this.mnuFileExportTekla_Click);
            this.mnuFileExportDxfConn.Enabled = false;
            this.mnuFileExportDxfConn.Name = "mnuFileExportDxfConn";
            this.mnuFileExportDxfConn.Size = new System.Drawing.Size(260, 22);
            this.mnuFileExportDxfConn.Text = "Export DXF File - Single Connection";
            this.mnuFileExportDxfConn.Click += new System.EventHandler(this.mnuFileExportDxfConn_Click);
            this.mnuFileExportDxfAll.Name = "mnuFileExportDxfAll";
            this.mnuFileExportDxfAll.Size = new System.Drawing.Size(260, 22);
            this.mnuFileExportDxfAll.Text = "Export DXF File - All Connections";
            this.mnuFileExportDxfAll.Click += new System.EventHandler(this.mnuFileExportDxfAll_Click);
            this.mnuFileImport.Enabled = false;
            this.mnuFileImport.Name = "mnuFileImport";
            this.mnuFileImport.Size = new System.Drawing.Size(155, 22);
            this.mnuFileImport.Text = "Import";
            this.mnuFileImport.Visible = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(152, 6);
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuPrint.Size = new System.Drawing.Size(155, 22);
            this.mnuPrint.Text = "Print...";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            this.mnuPrintCV.Name = "mnuPrintCV";
            this.mnuPrintCV.Size = new System.Drawing.Size(155, 22);
            this.mnuPrintCV.Text = "Print Current View";
            this.mnuPrintCV.Click += new System.EventHandler(this.mnuPrintCV_Click);
            this.mnuPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("mnuPageSetup.Image")));
            this.mnuPageSetup.Name = "mnuPageSetup";
            this.mnuPageSetup.Size = new System.Drawing.Size(155, 22);
            this.mnuPageSetup.Text = "Page Setup...";
            this.mnuPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            this.mnuPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrintPreview.Image")));
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Size = new System.Drawing.Size(155, 22);
            this.mnuPrintPreview.Text = "Print Preview";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            this.mnuPrintPreview.Visible = false;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(152, 6);
            this.mnuRecentProjects.Name = "mnuRecentProjects";
            this.mnuRecentProjects.Size = new System.Drawing.Size(155, 22);
            this.mnuRecentProjects.Text = "Recent Projects";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(152, 6);
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(155, 22);
            this.mnuFileExit.Text = "Exit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo,
            this.mnuRedo});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(39, 20);
            this.mnuEdit.Text = "Edit";
            this.mnuUndo.Enabled = false;
            this.mnuUndo.Image = ((System.Drawing.Image)(resources.GetObject("mnuUndo.Image")));
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuUndo.Size = new System.Drawing.Size(144, 22);
            this.mnuUndo.Text = "Undo";
            this.mnuUndo.Click += new System.EventHandler(this.mnuUndo_Click);
            this.mnuRedo.Enabled = false;
            this.mnuRedo.Image = ((System.Drawing.Image)(resources.GetObject("mnuRedo.Image")));
            this.mnuRedo.Name = "mnuRedo";
            this.mnuRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnuRedo.Size = new System.Drawing.Size(144, 22);
            this.mnuRedo.Text = "Redo";
            this.mnuRedo.Click += new System.EventHandler(this.mnuRedo_Click);
            this.mnuGlobal.Name = "mnuGlobal";
            this.mnuGlobal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.mnuGlobal.Size = new System.Drawing.Size(53, 20);
            this.mnuGlobal.Text = "Global";
            this.mnuGlobal.Click += new System.EventHandler(this.mnuGlobal_Click);
            this.mnuSetUnits.Name = "mnuSetUnits";
            this.mnuSetUnits.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.mnuSetUnits.Size = new System.Drawing.Size(46, 20);
            this.mnuSetUnits.Text = "Units";
            this.mnuSetUnits.Click += new System.EventHandler(this.mnuSetUnits_Click);
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView3D,
            this.mnuView2D,
            this.mnuViewReport,
            this.mnuViewPlot});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 20);
            this.mnuView.Text = "View";
            this.mnuView3D.Image = ((System.Drawing.Image)(resources.GetObject("mnuView3D.Image")));
            this.mnuView3D.Name = "mnuView3D";
            this.mnuView3D.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuView3D.Size = new System.Drawing.Size(140, 22);
            this.mnuView3D.Text = "3D View";
            this.mnuView3D.Click += new System.EventHandler(this.mnuView3D_Click);
            this.mnuView2D.Image = ((System.Drawing.Image)(resources.GetObject("mnuView2D.Image")));
            this.mnuView2D.Name = "mnuView2D";
            this.mnuView2D.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuView2D.Size = new System.Drawing.Size(140, 22);
            this.mnuView2D.Text = "2D View";
            this.mnuView2D.Click += new System.EventHandler(this.mnuView2D_Click);
            this.mnuViewReport.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewReport.Image")));
            this.mnuViewReport.Name = "mnuViewReport";
            this.mnuViewReport.Size = new System.Drawing.Size(140, 22);
            this.mnuViewReport.Text = "Reports";
            this.mnuViewReport.Click += new System.EventHandler(this.mnuViewReports_Click);
            this.mnuViewPlot.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewPlot.Image")));
            this.mnuViewPlot.Name = "mnuViewPlot";
            this.mnuViewPlot.Size = new System.Drawing.Size(140, 22);
            this.mnuViewPlot.Text = "Plot Options";
            this.mnuViewPlot.Click += new System.EventHandler(this.mnuViewPlot_Click);
            this.mnuInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInsertNewConnection,
            this.mnuCrCopy,
            this.mnuSaveAsDef,
            this.toolStripMenuItem1,
            this.mnuEditDelete});
            this.mnuInsert.Name = "mnuInsert";
            this.mnuInsert.Size = new System.Drawing.Size(81, 20);
            this.mnuInsert.Text = "Connection";
            this.mnuInsertNewConnection.Image = ((System.Drawing.Image)(resources.GetObject("mnuInsertNewConnection.Image")));
            this.mnuInsertNewConnection.Name = "mnuInsertNewConnection";
            this.mnuInsertNewConnection.Size = new System.Drawing.Size(160, 22);
            this.mnuInsertNewConnection.Text = "Add...";
            this.mnuInsertNewConnection.Click += new System.EventHandler(this.mnuFileNewConnection_Click);
            this.mnuCrCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuCrCopy.Image")));
            this.mnuCrCopy.Name = "mnuCrCopy";
            this.mnuCrCopy.Size = new System.Drawing.Size(160, 22);
            this.mnuCrCopy.Text = "Create Copy";
            this.mnuCrCopy.Click += new System.EventHandler(this.mnuCrCopy_Click);
            this.mnuSaveAsDef.Name = "mnuSaveAsDef";
            this.mnuSaveAsDef.Size = new System.Drawing.Size(160, 22);
            this.mnuSaveAsDef.Text = "Save As Defaults";
            this.mnuSaveAsDef.Click += new System.EventHandler(this.mnuSaveAsDef_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            this.mnuEditDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditDelete.Image")));
            this.mnuEditDelete.Name = "mnuEditDelete";
            this.mnuEditDelete.Size = new System.Drawing.Size(160, 22);
            this.mnuEditDelete.Text = "Delete";
            this.mnuEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
            this.mnuCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCalcConn,
            this.mnuCalcGroup,
            this.mnuCalcProject});
            this.mnuCalc.Name = "mnuCalc";
            this.mnuCalc.Size = new System.Drawing.Size(47, 20);
            this.mnuCalc.Text = "Solve";
            this.mnuCalcConn.Name = "mnuCalcConn";
            this.mnuCalcConn.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuCalcConn.Size = new System.Drawing.Size(186, 22);
            this.mnuCalcConn.Text = "Solve Connection";
            this.mnuCalcConn.Click += new System.EventHandler(this.tbtnCalcConn_Click);
            this.mnuCalcGroup.Name = "mnuCalcGroup";
            this.mnuCalcGroup.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mnuCalcGroup.Size = new System.Drawing.Size(186, 22);
            this.mnuCalcGroup.Text = "Solve Group";
            this.mnuCalcGroup.Click += new System.EventHandler(this.tbtnCalcGroup_Click);
            this.mnuCalcProject.Name = "mnuCalcProject";
            this.mnuCalcProject.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuCalcProject.Size = new System.Drawing.Size(186, 22);
            this.mnuCalcProject.Text = "Solve Project";
            this.mnuCalcProject.Click += new System.EventHandler(this.tbtnCalcProject_Click);
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSetConn,
            this.mnuSetDb,
            this.mnuPreference});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(48, 20);
            this.mnuTools.Text = "Tools";
            this.mnuSetConn.Name = "mnuSetConn";
            this.mnuSetConn.Size = new System.Drawing.Size(192, 22);
            this.mnuSetConn.Text = "Available Connections";
            this.mnuSetConn.Click += new System.EventHandler(this.mnuSetConn_Click);
            this.mnuSetDb.Name = "mnuSetDb";
            this.mnuSetDb.Size = new System.Drawing.Size(192, 22);
            this.mnuSetDb.Text = "Available Databases";
            this.mnuSetDb.Visible = false;
            this.mnuPreference.Name = "mnuPreference";
            this.mnuPreference.Size = new System.Drawing.Size(192, 22);
            this.mnuPreference.Text = "Preferences";
            this.mnuPreference.Click += new System.EventHandler(this.mnuPreference_Click);
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpTopics,
            this.toolStripSeparator2,
            this.mnuHelpCheckForUpdate,
            this.toolStripSeparator15,
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "Help";
            this.mnuHelpTopics.Image = ((System.Drawing.Image)(resources.GetObject("mnuHelpTopics.Image")));
            this.mnuHelpTopics.Name = "mnuHelpTopics";
            this.mnuHelpTopics.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelpTopics.Size = new System.Drawing.Size(196, 22);
            this.mnuHelpTopics.Text = "Help Topics";
            this.mnuHelpTopics.Click += new System.EventHandler(this.mnuHelpTopics_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            this.mnuHelpCheckForUpdate.Name = "mnuHelpCheckForUpdate";
            this.mnuHelpCheckForUpdate.Size = new System.Drawing.Size(196, 22);
            this.mnuHelpCheckForUpdate.Text = "Check for Update";
            this.mnuHelpCheckForUpdate.Click += new System.EventHandler(this.mnuHelpCheckForUpdate_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(193, 6);
            this.mnuHelpAbout.Image = ((System.Drawing.Image)(resources.GetObject("mnuHelpAbout.Image")));
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(196, 22);
            this.mnuHelpAbout.Text = "About MelneRel";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // tbMain
            // 
            this.tbMain.GripStyle = ToolStripGripStyle.Hidden;
            this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnNewProject,
            this.tbtnNewConnection,
            this.tbtnOpen,
            this.tbtnSave,
            this.tbtnSaveDef,
            this.toolStripSeparator8,
            this.tbtnPrint,
            this.tbtnPrintCV,
            this.tbtnPrintPreview,
            this.toolStripSeparator9,
            this.tbtnCrCopy,
            this.toolStripSeparator10,
            this.tbtnUndo,
            this.tbtnRedo,
            this.toolStripSeparator11,
            this.tbtnPlot,
            this.tbtnGlobal,
            this.tbtnUnits,
            this.toolStripSeparator13,
            this.tbtn3D,
            this.tbtn2D,
            this.tbtnReport,
            this.toolStripSeparator12,
            this.tbtnIso,
            this.tbtnPlan,
            this.tbtnLeft,
            this.tbtnFront,
            this.tbtnRight,
            this.tbtnBolt,
            this.tbtnSize,
            this.tbtnTrans,
            this.toolStripSeparator14,
            this.tbtnCalcConn,
            this.tbtnCalcGroup,
            this.tbtnCalcProject,
            this.toolStripSeparator7,
            this.tbtnCopyGusset,
            this.tbtnHelp,
            this.toolStripSeparator1,
            this.cbLoadCombination,
            this.lblLoadCombination,
            this.tbtExportDaldevan,
            this.tbtExportTekla});
            this.tbMain.Location = new System.Drawing.Point(3, 24);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(1075, 25);
            this.tbMain.Stretch = true;
            this.tbMain.TabIndex = 1;
            this.tbMain.Text = "toolStrip1";
            this.tbtnNewProject.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNewProject.Image")));
            this.tbtnNewProject.Name = "tbtnNewProject";
            this.tbtnNewProject.Size = new System.Drawing.Size(23, 22);
            this.tbtnNewProject.Tag = "addproject";
            this.tbtnNewProject.ToolTipText = "New Project";
            this.tbtnNewProject.Click += new System.EventHandler(this.mnuFileNewProject_Click);
            this.tbtnNewConnection.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNewConnection.Image")));
            this.tbtnNewConnection.Name = "tbtnNewConnection";
            this.tbtnNewConnection.Size = new System.Drawing.Size(23, 22);
            this.tbtnNewConnection.Tag = "addconnection";
            this.tbtnNewConnection.ToolTipText = "New Connection";
            this.tbtnNewConnection.Click += new System.EventHandler(this.mnuFileNewConnection_Click);
            this.tbtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("tbtnOpen.Image")));
            this.tbtnOpen.Name = "tbtnOpen";
            this.tbtnOpen.Size = new System.Drawing.Size(23, 22);
            this.tbtnOpen.Tag = "open";
            this.tbtnOpen.ToolTipText = "Open";
            this.tbtnOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            this.tbtnSave.Enabled = false;
            this.tbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tbtnSave.Image")));
            this.tbtnSave.Name = "tbtnSave";
            this.tbtnSave.Size = new System.Drawing.Size(23, 22);
            this.tbtnSave.Tag = "save";
            this.tbtnSave.ToolTipText = "Save";
            this.tbtnSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            this.tbtnSaveDef.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtnSaveDef.Image = ((System.Drawing.Image)(resources.GetObject("tbtnSaveDef.Image")));
            this.tbtnSaveDef.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tbtnSaveDef.Name = "tbtnSaveDef";
            this.tbtnSaveDef.Size = new System.Drawing.Size(23, 22);
            this.tbtnSaveDef.Tag = "def";
            this.tbtnSaveDef.ToolTipText = "Save Connection As Defaults";
            this.tbtnSaveDef.Click += new System.EventHandler(this.mnuSaveAsDef_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            this.tbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPrint.Image")));
            this.tbtnPrint.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnPrint.Name = "tbtnPrint";
            this.tbtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tbtnPrint.Tag = "print";
            this.tbtnPrint.ToolTipText = "Print";
            this.tbtnPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            this.tbtnPrintCV.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPrintCV.Image")));
            this.tbtnPrintCV.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnPrintCV.Name = "tbtnPrintCV";
            this.tbtnPrintCV.Size = new System.Drawing.Size(23, 22);
            this.tbtnPrintCV.Tag = "printCV";
            this.tbtnPrintCV.ToolTipText = "Print Current View";
            this.tbtnPrintCV.Click += new System.EventHandler(this.mnuPrintCV_Click);
            this.tbtnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPrintPreview.Image")));
            this.tbtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnPrintPreview.Name = "tbtnPrintPreview";
            this.tbtnPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tbtnPrintPreview.Tag = "printpreview";
            this.tbtnPrintPreview.ToolTipText = "Print Preview";
            this.tbtnPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            this.tbtnPrintPreview.Visible = false;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            this.tbtnCrCopy.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCrCopy.Image")));
            this.tbtnCrCopy.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnCrCopy.Name = "tbtnCrCopy";
            this.tbtnCrCopy.Size = new System.Drawing.Size(23, 22);
            this.tbtnCrCopy.ToolTipText = "Create Copy";
            this.tbtnCrCopy.Click += new System.EventHandler(this.mnuCrCopy_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            this.tbtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("tbtnUndo.Image")));
            this.tbtnUndo.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnUndo.Name = "tbtnUndo";
            this.tbtnUndo.Size = new System.Drawing.Size(23, 22);
            this.tbtnUndo.ToolTipText = "Undo";
            this.tbtnUndo.Click += new System.EventHandler(this.tbtnUndo_Click);
            this.tbtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("tbtnRedo.Image")));
            this.tbtnRedo.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnRedo.Name = "tbtnRedo";
            this.tbtnRedo.Size = new System.Drawing.Size(23, 22);
            this.tbtnRedo.ToolTipText = "Redo";
            this.tbtnRedo.Click += new System.EventHandler(this.tbtnRedo_Click);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            this.tbtnPlot.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPlot.Image")));
            this.tbtnPlot.Name = "tbtnPlot";
            this.tbtnPlot.Size = new System.Drawing.Size(23, 22);
            this.tbtnPlot.Tag = "plot";
            this.tbtnPlot.ToolTipText = "Plot Options";
            this.tbtnPlot.Click += new System.EventHandler(this.mnuViewPlot_Click);
            this.tbtnGlobal.Image = ((System.Drawing.Image)(resources.GetObject("tbtnGlobal.Image")));
            this.tbtnGlobal.Name = "tbtnGlobal";
            this.tbtnGlobal.Size = new System.Drawing.Size(23, 22);
            this.tbtnGlobal.Tag = "global";
            this.tbtnGlobal.ToolTipText = "Global";
            this.tbtnGlobal.Click += new System.EventHandler(this.mnuGlobal_Click);
            this.tbtnUnits.Image = ((System.Drawing.Image)(resources.GetObject("tbtnUnits.Image")));
            this.tbtnUnits.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbtnUnits.Name = "tbtnUnits";
            this.tbtnUnits.Size = new System.Drawing.Size(23, 22);
            this.tbtnUnits.Tag = "units";
            this.tbtnUnits.ToolTipText = "Units";
            this.tbtnUnits.Click += new System.EventHandler(this.mnuSetUnits_Click);
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            this.tbtn3D.Image = ((System.Drawing.Image)(resources.GetObject("tbtn3D.Image")));
            this.tbtn3D.Name = "tbtn3D";
            this.tbtn3D.Size = new System.Drawing.Size(23, 22);
            this.tbtn3D.Tag = "3d";
            this.tbtn3D.ToolTipText = "Show 3D view";
            this.tbtn3D.Click += new System.EventHandler(this.mnuView3D_Click);
            this.tbtn2D.Image = ((System.Drawing.Image)(resources.GetObject("tbtn2D.Image")));
            this.tbtn2D.Name = "tbtn2D";
            this.tbtn2D.Size = new System.Drawing.Size(23, 22);
            this.tbtn2D.Tag = "2d";
            this.tbtn2D.ToolTipText = "Show 2D view";
            this.tbtn2D.Click += new System.EventHandler(this.mnuView2D_Click);
            this.tbtnReport.Image = ((System.Drawing.Image)(resources.GetObject("tbtnReport.Image")));
            this.tbtnReport.Name = "tbtnReport";
            this.tbtnReport.Size = new System.Drawing.Size(23, 22);
            this.tbtnReport.Tag = "report";
            this.tbtnReport.ToolTipText = "Show Reports";
            this.tbtnReport.Click += new System.EventHandler(this.mnuViewReports_Click);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            this.tbtnIso.Image = ((System.Drawing.Image)(resources.GetObject("tbtnIso.Image")));
            this.tbtnIso.Name = "tbtnIso";
            this.tbtnIso.Size = new System.Drawing.Size(23, 22);
            this.tbtnIso.Tag = "iso";
            this.tbtnIso.ToolTipText = "Show Isometric view";
            this.tbtnIso.Visible = false;
            this.tbtnIso.Click += new System.EventHandler(this.tbtnIso_Click);
            this.tbtnPlan.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPlan.Image")));
            this.tbtnPlan.Name = "tbtnPlan";
            this.tbtnPlan.Size = new System.Drawing.Size(23, 22);
            this.tbtnPlan.Tag = "plan";
            this.tbtnPlan.ToolTipText = "Show Plan view";
            this.tbtnPlan.Visible = false;
            this.tbtnPlan.Click += new System.EventHandler(this.tbtnPlan_Click);
            this.tbtnLeft.Image = ((System.Drawing.Image)(resources.GetObject("tbtnLeft.Image")));
            this.tbtnLeft.Name = "tbtnLeft";
            this.tbtnLeft.Size = new System.Drawing.Size(23, 22);
            this.tbtnLeft.Tag = "left";
            this.tbtnLeft.ToolTipText = "Show Left view";
            this.tbtnLeft.Visible = false;
            this.tbtnLeft.Click += new System.EventHandler(this.tbtnLeft_Click);
            this.tbtnFront.Image = ((System.Drawing.Image)(resources.GetObject("tbtnFront.Image")));
            this.tbtnFront.Name = "tbtnFront";
            this.tbtnFront.Size = new System.Drawing.Size(23, 22);
            this.tbtnFront.Tag = "front";
            this.tbtnFront.ToolTipText = "Show Front view";
            this.tbtnFront.Visible = false;
            this.tbtnFront.Click += new System.EventHandler(this.tbtnFront_Click);
            this.tbtnRight.Image = ((System.Drawing.Image)(resources.GetObject("tbtnRight.Image")));
            this.tbtnRight.Name = "tbtnRight";
            this.tbtnRight.Size = new System.Drawing.Size(23, 22);
            this.tbtnRight.Tag = "right";
            this.tbtnRight.ToolTipText = "Show Right view";
            this.tbtnRight.Visible = false;
            this.tbtnRight.Click += new System.EventHandler(this.tbtnRight_Click);
            this.tbtnBolt.CheckOnClick = true;
            this.tbtnBolt.Image = ((System.Drawing.Image)(resources.GetObject("tbtnBolt.Image")));
            this.tbtnBolt.Name = "tbtnBolt";
            this.tbtnBolt.Size = new System.Drawing.Size(23, 22);
            this.tbtnBolt.Tag = "bolt";
            this.tbtnBolt.ToolTipText = "Show Bolts";
            this.tbtnBolt.Click += new System.EventHandler(this.tbtnBolt_Click);
            this.tbtnSize.CheckOnClick = true;
            this.tbtnSize.Image = ((System.Drawing.Image)(resources.GetObject("tbtnSize.Image")));
            this.tbtnSize.Name = "tbtnSize";
            this.tbtnSize.Size = new System.Drawing.Size(23, 22);
            this.tbtnSize.Tag = "size";
            this.tbtnSize.ToolTipText = "Show Dimensions";
            this.tbtnSize.Click += new System.EventHandler(this.tbtnSize_Click);
            this.tbtnTrans.Image = ((System.Drawing.Image)(resources.GetObject("tbtnTrans.Image")));
            this.tbtnTrans.Name = "tbtnTrans";
            this.tbtnTrans.Size = new System.Drawing.Size(23, 22);
            this.tbtnTrans.Tag = "trans";
            this.tbtnTrans.ToolTipText = "Toggle transparency";
            this.tbtnTrans.Visible = false;
            this.tbtnTrans.Click += new System.EventHandler(this.tbtnTrans_Click);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            this.tbtnCalcConn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtnCalcConn.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCalcConn.Image")));
            this.tbtnCalcConn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnCalcConn.Name = "tbtnCalcConn";
            this.tbtnCalcConn.Size = new System.Drawing.Size(23, 22);
            this.tbtnCalcConn.Tag = "calc";
            this.tbtnCalcConn.ToolTipText = "Solve Current Connections";
            this.tbtnCalcConn.Click += new System.EventHandler(this.tbtnCalcConn_Click);
            this.tbtnCalcGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtnCalcGroup.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCalcGroup.Image")));
            this.tbtnCalcGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnCalcGroup.Name = "tbtnCalcGroup";
            this.tbtnCalcGroup.Size = new System.Drawing.Size(23, 22);
            this.tbtnCalcGroup.Tag = "calc";
            this.tbtnCalcGroup.ToolTipText = "Solve All Connections in Selected Group";
            this.tbtnCalcGroup.Click += new System.EventHandler(this.tbtnCalcGroup_Click);
            this.tbtnCalcProject.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtnCalcProject.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCalcProject.Image")));
            this.tbtnCalcProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnCalcProject.Name = "tbtnCalcProject";
            this.tbtnCalcProject.Size = new System.Drawing.Size(23, 22);
            this.tbtnCalcProject.Tag = "calc";
            this.tbtnCalcProject.ToolTipText = "Solve All Connections";
            this.tbtnCalcProject.Click += new System.EventHandler(this.tbtnCalcProject_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            this.tbtnCopyGusset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtnCopyGusset.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCopyGusset.Image")));
            this.tbtnCopyGusset.ImageTransparentColor = System.Drawing.Color.White;
            this.tbtnCopyGusset.Name = "tbtnCopyGusset";
            this.tbtnCopyGusset.Size = new System.Drawing.Size(23, 22);
            this.tbtnCopyGusset.Tag = "CopyGusset";
            this.tbtnCopyGusset.Text = "Copy Gusset";
            this.tbtnCopyGusset.Visible = false;
            this.tbtnCopyGusset.Click += new System.EventHandler(this.tbtnCopyGusset_Click);
            this.tbtnHelp.Alignment = ToolStripItemAlignment.Right;
            this.tbtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("tbtnHelp.Image")));
            this.tbtnHelp.Name = "tbtnHelp";
            this.tbtnHelp.Size = new System.Drawing.Size(23, 22);
            this.tbtnHelp.Tag = "help";
            this.tbtnHelp.ToolTipText = "Help Topics";
            this.tbtnHelp.Click += new System.EventHandler(this.mnuHelpTopics_Click);
            this.toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.cbLoadCombination.Alignment = ToolStripItemAlignment.Right;
            this.cbLoadCombination.Enabled = false;
            this.cbLoadCombination.Name = "cbLoadCombination";
            this.cbLoadCombination.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLoadCombination.Size = new System.Drawing.Size(175, 25);
            this.cbLoadCombination.SelectedIndexChanged += new System.EventHandler(this.cbLoadCombination_SelectedIndexChanged);
            this.lblLoadCombination.Alignment = ToolStripItemAlignment.Right;
            this.lblLoadCombination.Name = "lblLoadCombination";
            this.lblLoadCombination.Size = new System.Drawing.Size(109, 22);
            this.lblLoadCombination.Text = "Load Combination:";
            this.tbtExportDaldevan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtExportDaldevan.Enabled = false;
            this.tbtExportDaldevan.Image = ((System.Drawing.Image)(resources.GetObject("tbtExportDaldevan.Image")));
            this.tbtExportDaldevan.ImageTransparentColor = System.Drawing.Color.White;
            this.tbtExportDaldevan.Name = "tbtExportDaldevan";
            this.tbtExportDaldevan.Size = new System.Drawing.Size(23, 22);
            this.tbtExportDaldevan.Text = "Export Connection Results to DALDEVAN";
            this.tbtExportDaldevan.Click += new System.EventHandler(this.tbtExportDaldevan_Click);
            this.tbtExportTekla.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtExportTekla.Enabled = false;
            this.tbtExportTekla.Image = ((System.Drawing.Image)(resources.GetObject("tbtExportTekla.Image")));
            this.tbtExportTekla.ImageTransparentColor = System.Drawing.Color.White;
            this.tbtExportTekla.Name = "tbtExportTekla";
            this.tbtExportTekla.Size = new System.Drawing.Size(23, 22);
            this.tbtExportTekla.Text = "Export Connection Results to Tekla";
            this.tbtExportTekla.Visible = false;
            this.tbtExportTekla.Click += new System.EventHandler(this.tbtExportTekla_Click);
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusBar.Location = new System.Drawing.Point(3, 560);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1075, 22);
            this.statusBar.TabIndex = 2;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(1060, 17);
            this.statusLabel.Spring = true;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1MinSize = 400;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(1075, 511);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1MinSize = 150;
            this.splitContainer2.Panel2MinSize = 100;
            this.splitContainer2.Size = new System.Drawing.Size(671, 511);
            this.splitContainer2.SplitterDistance = 243;
            this.splitContainer2.TabIndex = 0;
            this.ViewHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ViewHeader.Controls.Add(this.ViewLabel);
            this.ViewHeader.Dock = DockStyle.Top;
            this.ViewHeader.Location = new System.Drawing.Point(0, 0);
            this.ViewHeader.Name = "ViewHeader";
            this.ViewHeader.Size = new System.Drawing.Size(400, 18);
            this.ViewHeader.TabIndex = 9;
            this.ViewHeader.Click += new System.EventHandler(this.ViewHeader_Click);
            this.ViewLabel.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            this.ViewLabel.BackColor = System.Drawing.Color.Transparent;
            this.ViewLabel.ForeColor = System.Drawing.Color.White;
            this.ViewLabel.Location = new System.Drawing.Point(1, 0);
            this.ViewLabel.Name = "ViewLabel";
            this.ViewLabel.Size = new System.Drawing.Size(376, 16);
            this.ViewLabel.TabIndex = 0;
            this.ViewLabel.Text = "Project View";
            this.ViewLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.ViewLabel.Click += new System.EventHandler(this.ViewHeader_Click);
            this.TreeHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.TreeHeader.Controls.Add(this.TreeLabel);
            this.TreeHeader.Dock = DockStyle.Top;
            this.TreeHeader.Location = new System.Drawing.Point(0, 0);
            this.TreeHeader.Name = "TreeHeader";
            this.TreeHeader.Size = new System.Drawing.Size(671, 18);
            this.TreeHeader.TabIndex = 9;
            this.TreeHeader.Click += new System.EventHandler(this.TreeHeader_Click);
            this.TreeLabel.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            this.TreeLabel.BackColor = System.Drawing.Color.Transparent;
            this.TreeLabel.ForeColor = System.Drawing.Color.White;
            this.TreeLabel.Location = new System.Drawing.Point(1, 0);
            this.TreeLabel.Name = "TreeLabel";
            this.TreeLabel.Size = new System.Drawing.Size(647, 16);
            this.TreeLabel.TabIndex = 0;
            this.TreeLabel.Text = "Project Explorer";
            this.TreeLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.TreeLabel.Click += new System.EventHandler(this.TreeHeader_Click);
            this.GridHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.GridHeader.Controls.Add(this.GridLabel);
            this.GridHeader.Dock = DockStyle.Top;
            this.GridHeader.Location = new System.Drawing.Point(0, 0);
            this.GridHeader.Name = "GridHeader";
            this.GridHeader.Size = new System.Drawing.Size(671, 18);
            this.GridHeader.TabIndex = 9;
            this.GridHeader.Click += new System.EventHandler(this.GridHeader_Click);
            this.GridLabel.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            this.GridLabel.BackColor = System.Drawing.Color.Transparent;
            this.GridLabel.ForeColor = System.Drawing.Color.White;
            this.GridLabel.Location = new System.Drawing.Point(1, 0);
            this.GridLabel.Name = "GridLabel";
            this.GridLabel.Size = new System.Drawing.Size(647, 16);
            this.GridLabel.TabIndex = 0;
            this.GridLabel.Text = "Project Properties";
            this.GridLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.GridLabel.Click += new System.EventHandler(this.GridHeader_Click);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            this.ClientSize = new System.Drawing.Size(1081, 582);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(940, 500);
            this.Name = "FormMain";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MelneRel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGlobal_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGlobal_FormClosed);
            this.Load += new System.EventHandler(this.frmGlobal_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tbMain.ResumeLayout(false);
            this.tbMain.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ViewHeader.ResumeLayout(false);
            this.TreeHeader.ResumeLayout(false);
            this.GridHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Event Managers

        #region File Menu Items Handling
        #region New
        /// <summary>
        /// Shared by File &gt; New &gt; Project and the toolbar's new-project button; the wait
        /// cursor is shown only while File_CreateProject runs.
        /// </summary>
        private void mnuFileNewProject_Click(object sender, EventArgs e)
        {

            Cursor = Cursors.WaitCursor;
            File_CreateProject();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Wired to File &gt; New &gt; Connection, Connection &gt; Add... and the toolbar button,
        /// so all three share one path into WorkSpace.CreateNewConnection.
        /// </summary>
        private void mnuFileNewConnection_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            File_CreateConnection();
            Cursor = Cursors.Default;
        }
        #endregion
        #region Open
        /// <summary>
        /// The menu item and the toolbar button both use this handler; whether the project is
        /// replaced depends on File_Open's save prompt.
        /// </summary>
        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            File_Open();
            Cursor = Cursors.Default;
        }
        #endregion
        #region Exit
        /// <summary>
        /// Close raises FormClosing and then FormClosed, so frmGlobal_FormClosing and
        /// frmGlobal_FormClosed run as part of this call.
        /// </summary>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region Save As
        /// <summary>
        /// File_SaveAs shows the save dialog every time; its bool result is not used here.
        /// </summary>
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            File_SaveAs();
            Cursor = Cursors.Default;
        }
        #endregion
        #region Save
        /// <summary>
        /// Ctrl+S and the toolbar Save button come here; File_SaveAs is used instead when the
        /// project has no path yet.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            File_Save();
            Cursor = Cursors.Default;
        }
        #endregion
        #region Append
        private void mnuFileAppend_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            AppendProject();
            Cursor = Cursors.Default;
        }
        #endregion
        #region Export
        #region TeKla
        /// <summary>
        /// The menu item and the toolbar button both call ExportToTekla, so any change to the
        /// export only needs making in that method.
        /// </summary>
        private void mnuFileExportTekla_Click(object sender, EventArgs e)
        {
            ExportToTekla();
        }

        private void tbtExportTekla_Click(object sender, EventArgs e)
        {
            ExportToTekla();
        }
        #endregion
        #region DALDEVAN
        private void mnuFileExportDaldevan_Click(object sender, EventArgs e)
        {
            ExportToDaldevan();
        }

        private void tbtExportDaldevan_Click(object sender, EventArgs e)
        {
            ExportToDaldevan();
        }

        /// <summary>
        /// Saves first, then sends a response message through the events manager and sets
        /// WorkSpace.MessageTo3drfSent. The bool result of File_Save is not checked, so the message
        /// is sent and the flag set even when the save dialog was cancelled.
        /// </summary>
        private void ExportToDaldevan()
        {
            Cursor = Cursors.WaitCursor;
            File_Save();
            WorkSpace.EventsManager.SendResponseMessage(false, false, true, "", false);
            WorkSpace.MessageTo3drfSent = true;
            Cursor = Cursors.Default;
        }
        #endregion
        /// <summary>
        /// Saves the project, then launches the configured executable with the argument "/s", but
        /// only if File.Exists finds it. Close releases the Process object's handle without waiting
        /// for the started program or ending it. When the path is missing, nothing visible happens
        /// beyond the save.
        /// </summary>
        private void ExportToTekla()
        {
            Cursor = Cursors.WaitCursor;
            File_Save();
            if (File.Exists(_teklaPath))
            {
                Process lProcess = new Process();
                lProcess.EnableRaisingEvents = false;
                lProcess.StartInfo.FileName = _teklaPath;
                lProcess.StartInfo.Arguments = "/s";
                lProcess.Start();
                lProcess.Close();

            }
            Cursor = Cursors.Default;
        }

        private void mnuFileExportDxfConn_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FileDxfSave(true);
            Cursor = Cursors.Default;
        }

        private void mnuFileExportDxfAll_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FileDxfSave(false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// SingleConn is true for the single-connection menu item and false for the all-connections
        /// item; the dialog does the export itself.
        /// </summary>
        private void FileDxfSave(bool SingleConn)
        {
            DialogDxfExport lDialog = new DialogDxfExport();
            lDialog.SingleConn = SingleConn;
            lDialog.ShowDialog();
        }

        #endregion
        #endregion

        #region Component controls
        /// <summary>
        /// Shows or hides the camera-direction buttons and the transparency toggle together with
        /// toolStripSeparator12. Set2DButtons writes the same separator, so the value set by
        /// whichever of the two runs later is the one that stays; SetViewButtons relies on this
        /// order in its 2D and 3D cases.
        /// </summary>
        private void Set3DButtons(bool Visibility)
        {
            toolStripSeparator12.Visible = Visibility;
            tbtnIso.Visible = Visibility;
            tbtnPlan.Visible = Visibility;
            tbtnLeft.Visible = Visibility;
            tbtnFront.Visible = Visibility;
            tbtnRight.Visible = Visibility;
            tbtnTrans.Visible = Visibility;
        }
        /// <summary>
        /// When showing the buttons, Checked is restored from _boltsVisible and _sizesVisible, so
        /// the buttons match the layer state this form tracks even after they were hidden while
        /// another view was active.
        /// </summary>
        private void Set2DButtons(bool Visibility)
        {
            toolStripSeparator12.Visible = Visibility;
            tbtnBolt.Visible = Visibility;
            tbtnSize.Visible = Visibility;
            if (Visibility)
            {
                tbtnBolt.Checked = _boltsVisible;
                SetBoltsTooltip();

                tbtnSize.Checked = _sizesVisible;
                SetSizeTooltip();
            }
        }
        /// <summary>
        /// Derives View menu and view toolbar state from the explorer selection. When a connection
        /// is selected, the three view toggles are shown and enabled, and the active view code from
        /// ShellController picks which toggle is checked and which sub-toolbar appears. An
        /// unrecognised code unchecks all toggles and disables the toolbar ones, but the menu items
        /// stay enabled. When anything else is selected, the toggles are hidden and both
        /// sub-toolbars are cleared. SetActionButtons runs first, before any of this.
        /// </summary>
        private unsafe void SetViewButtons()
        {
            SetActionButtons();
            if (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn)
            {
                tbtn3D.Visible = true;
                tbtn2D.Visible = true;
                tbtnReport.Visible = true;

                toolStripSeparator13.Visible = true;
                mnuViewReport.Enabled = true;
                mnuView3D.Enabled = true;
                mnuView2D.Enabled = true;
                tbtn3D.Enabled = true;
                tbtn2D.Enabled = true;
                tbtnReport.Enabled = true;
                // For the 2D case, 3D is hidden before 2D is shown so the shared separator ends up
                // visible; the 3D case reverses that order for the same reason.
                switch (WorkSpace.ShellController->GetActiveConnectionView())
                {
                    case (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode2D:
                        {
                            Set3DButtons(false);
                            Set2DButtons(true);
                            mnuViewReport.Checked = false;
                            mnuView3D.Checked = false;
                            mnuView2D.Checked = true;
                            tbtnReport.Checked = false;
                            tbtn3D.Checked = false;
                            tbtn2D.Checked = true;
                        }
                        break;
                    case (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D:
                        {
                            Set2DButtons(false);
                            Set3DButtons(true);
                            mnuViewReport.Checked = false;
                            mnuView3D.Checked = true;
                            mnuView2D.Checked = false;
                            tbtnReport.Checked = false;
                            tbtn3D.Checked = true;
                            tbtn2D.Checked = false;
                        }
                        break;
                    case (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc:
                        {
                            Set2DButtons(false);
                            Set3DButtons(false);
                            mnuViewReport.Checked = true;
                            mnuView3D.Checked = false;
                            mnuView2D.Checked = false;
                            tbtnReport.Checked = true;
                            tbtn3D.Checked = false;
                            tbtn2D.Checked = false;
                        }
                        break;
                    default:
                        {
                            Set2DButtons(false);
                            Set3DButtons(false);
                            mnuViewReport.Checked = false;
                            mnuView3D.Checked = false;
                            mnuView2D.Checked = false;
                            tbtnReport.Enabled = false;
                            tbtn3D.Enabled = false;
                            tbtn2D.Enabled = false;
                            tbtnReport.Checked = false;
                            tbtn3D.Checked = false;
                            tbtn2D.Checked = false;
                        }
                        break;
                }
            }
            else
            {
                Set2DButtons(false);
                Set3DButtons(false);
                mnuViewReport.Enabled = false;
                mnuView3D.Enabled = false;
                mnuView2D.Enabled = false;
                tbtnReport.Enabled = false;
                tbtn3D.Visible = false;
                tbtn2D.Visible = false;
                tbtnReport.Visible = false;

                toolStripSeparator13.Visible = false;
                tbtn3D.Checked = false;
                tbtn2D.Checked = false;

            }
        }
        /// <summary>
        /// Disable true hides the whole Solve menu and its toolbar buttons and skips the
        /// enabled-state update. Otherwise, Solve Connection needs a selected connection; Solve
        /// Group accepts either a connection (its parent group is solved) or a subgroup; Solve
        /// Project is always enabled. The menu and toolbar items get identical values, matching the
        /// two branches of tbtnCalcGroup_Click.
        /// </summary>
        private unsafe void SetCalcState(bool Disable)
        {
            mnuCalc.Visible = !Disable;
            toolStripSeparator14.Visible = !Disable;
            tbtnCalcConn.Visible = !Disable;
            mnuCalcConn.Visible = !Disable;
            tbtnCalcGroup.Visible = !Disable;
            mnuCalcGroup.Visible = !Disable;
            tbtnCalcProject.Visible = !Disable;
            mnuCalcProject.Visible = !Disable;
            if (!Disable)
            {
                tbtnCalcConn.Enabled = WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn;
                mnuCalcConn.Enabled = WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn;
                
                tbtnCalcGroup.Enabled = (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn) ||
                                     (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeSubGroup);
                mnuCalcGroup.Enabled = (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn) ||
                                     (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeSubGroup);
                
                tbtnCalcProject.Enabled = true;
                mnuCalcProject.Enabled = true;              
            }
        }
        /// <summary>
        /// get_CanUndo and get_CanRedo are read separately for the toolbar and the menu, then both
        /// tooltip helpers relabel the items from the pending undo and redo info.
        /// </summary>
        private unsafe void SetUndoRedoPanel()
        {
            tbtnUndo.Enabled = WorkSpace.ShellController->get_CanUndo();
            mnuUndo.Enabled = WorkSpace.ShellController->get_CanUndo();
            tbtnRedo.Enabled = WorkSpace.ShellController->get_CanRedo();
            mnuRedo.Enabled = WorkSpace.ShellController->get_CanRedo();

            SetUndoToolTip();
            SetRedoToolTip();
        }

        /// <summary>
        /// Events whose sender is this form are skipped, so a change this form raised itself does
        /// not rebuild its own load combination list.
        /// </summary>
        private void ReLoadCombinations(object sender, RcEventArgs re)
        {
            if (sender != this)
                SetupLoadsCombo(true);
        }

        /// <summary>
        /// The single refresh path used by file actions and WorkSpace event handlers. It runs menu
        /// state, then view buttons (which also refreshes action buttons), then undo/redo, then the
        /// title, all under a wait cursor.
        /// </summary>
        public void SetControlsState()
        {
            Cursor = Cursors.WaitCursor;
            SetMenuState();

            SetViewButtons();
            SetUndoRedoPanel();
            SetFormTitle();
            Cursor = Cursors.Default;
        }
        #endregion  

        #region Events
        private void ActiveViewChanged(object sender, RcEventArgs re)
        {
            SetControlsState();
        }
        /// <summary>
        /// Unlike an active-view change, a new selection also rebuilds the load combination combo
        /// and the sub-forms after the controls refresh.
        /// </summary>
        private void SelectionChanged(object sender, RcEventArgs re)
        {
            SetControlsState();
            SetupLoadsCombo(true);
            SetSubForms();
        }
        #endregion

        #region Global Edit Handling
        private void mnuGlobal_Click(object sender, EventArgs e)
        {
            EditProjectProperties();
        }
        #endregion
        #region Save AS
        /// <summary>
        /// A path of five characters or fewer returns false without calling WorkSpace or refreshing
        /// controls; this covers the empty string GetFilePath returns on cancel. A path such as
        /// "C:\p.rcn" (eight characters) is saved, and the result is whatever WorkSpace.SaveProject
        /// reports.
        /// </summary>
        private bool SaveProject(string FilePath)
        {
            bool lResult = false;
            Cursor = Cursors.WaitCursor;
            if (FilePath.Length > 5)
            {
                lResult = WorkSpace.SaveProject(FilePath);
                SetControlsState();
            }
            Cursor = Cursors.Default;
            return lResult;
        }

        
        #endregion
        #region Print
        private void PrintPromt()
        {
            new FormPrint(FormPrintState.psPrint, this.CurrentConnId()).ShowDialog();
        }
        /// <summary>
        /// Returns the selected connection's connId, or -1 when the explorer selection is not a
        /// connection or the controller pointer is null; the print handlers pass this value
        /// straight to FormPrint.
        /// </summary>
        private unsafe int CurrentConnId()
        {
            if (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn)
            {
                AppConnController* conn = WorkSpace.ExplorerController->get_SeConn();
                if (conn != null)
                {
                    return conn->connId;
                }
            }
            return -1;
        }
        private void PrintPreview()
        {
            new FormPrint(FormPrintState.psPreview, this.CurrentConnId()).ShowDialog();
        }
        private void PrintSetup()
        {
            new FormPrintSetup().ShowDialog();
        }
        #endregion
        #endregion

        #region Menu Items on click events

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            PrintPromt();
        }

        /// <summary>
        /// Sets the shared print manager's report type to single before printing; the setting stays
        /// on the print manager after this call returns.
        /// </summary>
        private void mnuPrintCV_Click(object sender, EventArgs e)
        {
            WorkSpace.PrintManager.ReportType = Reporter.ReportTypes.printReportSingle;
            PrintReport();
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            PrintSetup();
        }
        #region PrintPregiew
        private void mnuPrintPreview_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }
        #endregion

        #region About
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            new DialogAbout().ShowDialog();
        }
        #endregion

        #region ToolsPreferences
        /// <summary>
        /// Message is read through .Length right after the dialog closes, so FormPreferences must
        /// leave it non-null; a non-empty message is shown once in an information box.
        /// </summary>
        private void mnuPreference_Click(object sender, EventArgs e)
        {
            FormPreferences preferencesForm = new FormPreferences();
            preferencesForm.ShowDialog();
            if (preferencesForm.Message.Length > 0)
                MessageBox.Show(preferencesForm.Message, "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region RecentFiles
        /// <summary>
        /// Tag holds the 0-based index that mnuFile_Select stored, and the path is looked up again
        /// at click time from RecentFiles, so the list must be unchanged since the menu was built.
        /// A path that no longer exists is reported and removed from the recent list instead of
        /// being opened.
        /// </summary>
        private void RecentFileClick(object sender, EventArgs e)
        {
            int lIndex = (int)((ToolStripMenuItem)sender).Tag;
            string lFileName = WorkSpace.RecentFilesManager.RecentFiles[lIndex];
            if (File.Exists(lFileName))
            {
                // This overload also asks about unsaved changes before loading.
                File_Open(lFileName);
            }
            else
            {
                MessageBox.Show("The file '" + lFileName + "' cannot be opened and will be removed from the Recent list", "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                WorkSpace.RecentFilesManager.RemoveRecentFile(lFileName);
            }

        }

        /// <summary>
        /// Wired to the File menu's Click, so the Recent Projects submenu is rebuilt each time. Old
        /// items are cleared; each path gets a 1-based label and keeps its 0-based index in Tag.
        /// For example, index 0 holding "C:\a.rcn" reads "1.C:\a.rcn" with Tag 0. An empty list
        /// disables the submenu.
        /// </summary>
        private void mnuFile_Select(object sender, EventArgs e)
        {
            mnuRecentProjects.DropDownItems.Clear();
            int lCount = WorkSpace.RecentFilesManager.RecentFiles.Length;
            if (lCount == 0) mnuRecentProjects.Enabled = false;
            else
            {
                mnuRecentProjects.Enabled = true;
                for (int i = 0; i < lCount; i++)
                {
                    string lFileName = WorkSpace.RecentFilesManager.RecentFiles[i];
                    ToolStripMenuItem itemNew = new ToolStripMenuItem();
                    itemNew.Text = (i + 1).ToString() + "." + lFileName;
                    itemNew.Click += new EventHandler(RecentFileClick);
                    itemNew.Tag = i;
                    mnuRecentProjects.DropDownItems.Add(itemNew);
                }
            }
        }
        #endregion
        #region Menu Units sets
        private void mnuSetUnits_Click(object sender, EventArgs e)
        {
            ShowUnitsDialog();
        }

        private void ShowUnitsDialog()
        {
            new FormUnits().ShowDialog();
        }

        #endregion
        #region Menu Tools Actions
        #region Connections
        private void mnuSetConn_Click(object sender, EventArgs e)
        {
            ShowConnInfoList();
        }

        #endregion
        #endregion

        #region Menu Edit Actions

        #region Undo
        /// <summary>
        /// Labels both the toolbar tooltip and the menu text with "Undo " followed by the pending
        /// action's Type, converted from the native string by StringUtil.StdToCli. With no undo
        /// info pointer, both show plain "Undo".
        /// </summary>
        private unsafe void SetUndoToolTip()
        {
            string lToolTip = "Undo";
            StruUndoRedoInfo* pInfo = WorkSpace.ShellController->get_UndoInfo();
            if (pInfo != null)
            {
                lToolTip = "Undo " + StringUtil.StdToCli(&pInfo->Type);
            }

            tbtnUndo.ToolTipText = lToolTip;
            mnuUndo.Text = lToolTip;
        }
        #endregion
        #region Redo
        /// <summary>
        /// Mirrors SetUndoToolTip for the redo side, falling back to plain "Redo" when
        /// ShellController has no redo info.
        /// </summary>
        private unsafe void SetRedoToolTip()
        {
            string lToolTip = "Redo";
            StruUndoRedoInfo* pInfo = WorkSpace.ShellController->get_RedoInfo();
            if (pInfo != null)
            {
                lToolTip = "Redo " + StringUtil.StdToCli(&pInfo->Type);
            }
            tbtnRedo.ToolTipText = lToolTip;
            mnuRedo.Text = lToolTip;
        }
        #endregion
        /// <summary>
        /// Moves the pointer to (0,0), then to (100,100), then back to its saved position, so the
        /// net position is unchanged. It is called after the bolt and size tooltips change and
        /// after the toolbar undo and redo clicks.
        /// </summary>
        private void PullMouse()
        {
            Point lSource = System.Windows.Forms.Cursor.Position;
            System.Windows.Forms.Cursor.Position = new Point(0, 0);
            System.Windows.Forms.Cursor.Position = new Point(100, 100);

            System.Windows.Forms.Cursor.Position = lSource;
        }
        /// <summary>
        /// The toolbar undo and redo handlers call PullMouse after acting; the menu handlers below
        /// do not.
        /// </summary>
        private void tbtnUndo_Click(object sender, EventArgs e)
        {
            Undo();
            PullMouse();
        }

        private void tbtnRedo_Click(object sender, EventArgs e)
        {
            Redo();
            PullMouse();
        }

        private void mnuUndo_Click(object sender, EventArgs e)
        {
            Undo();
        }
        private void mnuRedo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// Deletes whichever connection WorkSpace treats as current; the wait cursor covers only
        /// the call.
        /// </summary>
        private void mnuEditDelete_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            WorkSpace.DeleteCurrentConnection();
            Cursor = Cursors.Default;
        }
        #endregion

        #region Form Event Handling
        /// <summary>
        /// Runs after FormClosing: the window state is saved first, then inter-process messaging is
        /// shut down, so no further file-open requests arrive once the window is gone.
        /// </summary>
        private void frmGlobal_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveFormState();
            InterProcess.InterProcessMessaging.Close();
        }
        #endregion

        #region Global Event Handling
        /// <summary>
        /// The result of IsRequestStoped is ignored and e.Cancel is never set, so this handler
        /// never blocks closing.
        /// </summary>
        private void frmGlobal_FormClosing(object sender, FormClosingEventArgs e)
        {
            WorkSpace.IsRequestStoped();
        }
        #endregion

        #region ActivateSubWindow
        /// <summary>
        /// These four helpers give focus feedback: the pane that holds focus gets the active
        /// caption colour and white text, and a pane that loses focus gets the inactive colour and
        /// black text.
        /// </summary>
        private void ActivateHeader(Panel Header)
        {
            Header.BackColor = SystemColors.ActiveCaption;
        }
        private void InactivateHeader(Panel Header)
        {
            Header.BackColor = SystemColors.InactiveCaption;
        }
        private void ActivateLabel(Label Title)
        {
            Title.ForeColor = System.Drawing.Color.White;
        }
        private void InactivateLabel(Label Title)
        {
            Title.ForeColor = System.Drawing.Color.Black;
        }
        #endregion

        #region DaldevanTree
        private void DaldevanTree_Leave(object sender, EventArgs e)
        {
            InactivateHeader(TreeHeader);
            InactivateLabel(TreeLabel);
        }
        private void DaldevanTree_Enter(object sender, EventArgs e)
        {
            ActivateHeader(TreeHeader);
            ActivateLabel(TreeLabel);
        }
        /// <summary>
        /// The header panel and its label are both wired here; focusing the tree raises its Enter
        /// event, which recolours the header.
        /// </summary>
        private void TreeHeader_Click(object sender, EventArgs e)
        {
            DaldevanTree.Focus();
        }
        #endregion


        #region DaldevanGrid
        private void DaldevanGrid_Leave(object sender, EventArgs e)
        {
            InactivateHeader(GridHeader);
            InactivateLabel(GridLabel);
        }
        private void DaldevanGrid_Enter(object sender, EventArgs e)
        {
            ActivateHeader(GridHeader);
            ActivateLabel(GridLabel);
        }
        /// <summary>
        /// Like TreeHeader_Click, this moves focus to the grid so its Enter handler highlights the
        /// header.
        /// </summary>
        private void GridHeader_Click(object sender, EventArgs e)
        {
            DaldevanGrid.Focus();
        }
        #endregion

        #region DaldevanView
        private void DaldevanView_Leave(object sender, EventArgs e)
        {
            InactivateHeader(ViewHeader);
            InactivateLabel(ViewLabel);
        }

        private void DaldevanView_Enter(object sender, EventArgs e)
        {
            ActivateHeader(ViewHeader);
            ActivateLabel(ViewLabel);
        }

        /// <summary>
        /// Focus is moved only while the tab control is in ExplorerView mode; in any other mode,
        /// clicking the header does nothing.
        /// </summary>
        private void ViewHeader_Click(object sender, EventArgs e)
        {

            if (DaldevanView.ViewMode == ConnectionTabs.TabsViewModes.ExplorerView) DaldevanView.Focus();

        }
        #endregion

        #region
        /// <summary>
        /// Passes the 3D view code to DaldevanView; the 2D and report handlers below do the same
        /// with their own codes.
        /// </summary>
        private void mnuView3D_Click(object sender, EventArgs e)
        {
            DaldevanView.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D);
        }

        private void mnuView2D_Click(object sender, EventArgs e)
        {
            DaldevanView.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCode2D);
        }

        private void mnuViewPlot_Click(object sender, EventArgs e)
        {
            new FormPlotOptions().ShowDialog();
        }
        /// <summary>
        /// Compares sender.ToString() with the type's full name, which is what object.ToString
        /// returns unless VerticalTab overrides it. The tab's Tag holds a view code, and each of
        /// the three known codes is routed to the same handler as the matching menu item; any other
        /// code is ignored.
        /// </summary>
        private void SelectedTabChanged(object sender, EventArgs e)
        {
            if (sender.ToString().Equals("ConnectionView.VerticalTab"))
            {
                int lIndex = (int)((VerticalTab)sender).Tag;
                switch (lIndex)
                {
                    case (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode2D:
                        {
                            mnuView2D_Click(sender, e);
                        }
                        break;
                    case (int)ActiveConnection.FuncAppConnViewCode.FuncViewCode3D:
                        {
                            mnuView3D_Click(sender, e);
                        }
                        break;
                    case (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc:
                        {
                            mnuViewReports_Click(sender, e);
                        }
                        break;
                }
            }
        }

        private void tbtnTrans_Click(object sender, EventArgs e)
        {
            DaldevanView.Change3DViewMode();
        }
        /// <summary>
        /// Each camera button passes its own camera code to Change3DView; these buttons are visible
        /// only while the 3D view is active.
        /// </summary>
        private void tbtnIso_Click(object sender, EventArgs e)
        {
            DaldevanView.Change3DView((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodeIso);
        }

        private void tbtnPlan_Click(object sender, EventArgs e)
        {
            DaldevanView.Change3DView((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodePlan);
        }

        private void tbtnLeft_Click(object sender, EventArgs e)
        {
            DaldevanView.Change3DView((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodeLeft);
        }

        private void tbtnFront_Click(object sender, EventArgs e)
        {
            DaldevanView.Change3DView((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodeFront);
        }

        private void tbtnRight_Click(object sender, EventArgs e)
        {
            DaldevanView.Change3DView((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodeRight);
        }

        /// <summary>
        /// Flips _boltsVisible itself instead of reading the button. Because CheckOnClick has
        /// already toggled tbtnBolt.Checked before Click fires, the two stay in step as long as
        /// Set2DButtons resynchronised them. The layer is then shown or hidden and a plot-options
        /// change is raised with a short description.
        /// </summary>
        private void tbtnBolt_Click(object sender, EventArgs e)
        {
            bool lBoltsVisibility = !_boltsVisible;

            _boltsVisible = lBoltsVisibility;
            if (lBoltsVisibility)
            {
                WorkSpace.ShowLayer((int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeBolts);
                WorkSpace.EventsManager.RaisePlotOptionsChanged("Bolts Shown");
            }
            else
            {
                WorkSpace.HideLayer((int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeBolts);
                WorkSpace.EventsManager.RaisePlotOptionsChanged("Bolts Hiden");
            }
            SetBoltsTooltip();
        }

        /// <summary>
        /// The tooltip names what the next click will do: a checked button offers "Hide Bolts", an
        /// unchecked one "Show Bolts".
        /// </summary>
        private void SetBoltsTooltip()
        {

            if (tbtnBolt.Checked)
            {
                tbtnBolt.ToolTipText = "Hide Bolts";
            }
            else
            {
                tbtnBolt.ToolTipText = "Show Bolts";
            }
            PullMouse();
        }

        /// <summary>
        /// Same scheme as tbtnBolt_Click, applied to the dimension layer and _sizesVisible.
        /// </summary>
        private void tbtnSize_Click(object sender, EventArgs e)
        {
            bool lDimensionsVisibility = !_sizesVisible;

            _sizesVisible = lDimensionsVisibility;
            if (lDimensionsVisibility)
            {
                WorkSpace.ShowLayer((int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeDimnen);
                WorkSpace.EventsManager.RaisePlotOptionsChanged("Sizes Shown");
            }
            else
            {
                WorkSpace.HideLayer((int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeDimnen);
                WorkSpace.EventsManager.RaisePlotOptionsChanged("Sizes Hiden");
            }

            SetSizeTooltip();
        }

        private void SetSizeTooltip()
        {
            if (tbtnSize.Checked)
            {
                tbtnSize.ToolTipText = "Hide Dimensions";
            }
            else
            {
                tbtnSize.ToolTipText = "Show Dimensions";
            }
            PullMouse();
        }

        private void mnuViewReports_Click(object sender, EventArgs e)
        {
            DaldevanView.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc);
        }

        /// <summary>
        /// Tag carries the sub-report index that is passed as the second argument to ShowConnection
        /// along with the report view code.
        /// </summary>
        private void mnuViewSubReport_Click(object sender, EventArgs e)
        {
            int lTag = (int)((System.Windows.Forms.ToolStripMenuItem)sender).Tag;
            DaldevanView.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc, lTag);
        }
        #endregion

        #region Insert Menu Handling
        private void mnuCrCopy_Click(object sender, EventArgs e)
        {
            WorkSpace.CopyCurrentConnection();
        }
        #endregion

        #region Help Menu Handling
        private void mnuHelpTopics_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// The tree and the grid pass different fixed topic strings to ShowHelp, so F1 opens help
        /// for whichever pane has focus.
        /// </summary>
        private void DaldevanTree_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp("2400");
        }

        private void DaldevanGrid_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp("2500");
        }
        #endregion

        #region CanOpenFile
        /// <summary>
        /// The order of these values is what callers test: CanOpen and FileSaved (0 and 1) let the
        /// action go on, while SaveError and UserCancel (2 and 3) stop it, tested as "&lt;
        /// SaveError" or "&gt;= SaveError".
        /// </summary>
        private enum CanOpenFileResults
        {
            CanOpen = 0,
            FileSaved,
            SaveError,
            UserCancel
        }
        /// <summary>
        /// Returns CanOpen at once when nothing is modified. Otherwise, when SendMessageToDaldevan
        /// is true, a response message is sent before the prompt is shown. Yes saves and returns
        /// FileSaved or SaveError, depending on File_Save, which may show Save As; Cancel, or
        /// closing the box, gives UserCancel; No falls through to CanOpen, so the caller goes on
        /// without saving.
        /// </summary>
        private unsafe CanOpenFileResults CanOpenFile(bool SendMessageToDaldevan)
        {

            if (WorkSpace.ShellController->get_IsModified())
            {

                if (SendMessageToDaldevan)
                {
                    WorkSpace.EventsManager.SendResponseMessage(false, false, true, "Please respond to a MelneRel dialog to continue designing connection.", true);
                }
                switch (MessageBox.Show("Do you want to save the changes to the current project?", "MelneRel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        return File_Save() ? CanOpenFileResults.FileSaved : CanOpenFileResults.SaveError;
                    case DialogResult.Cancel:
                        return CanOpenFileResults.UserCancel;
                }
                return CanOpenFileResults.CanOpen;
            }

            return CanOpenFileResults.CanOpen;
        }

        #endregion

        #region Menu File Handling
        /// <summary>
        /// Uses "&lt; SaveError", the same rule that File_Open writes as "&gt;= SaveError ...
        /// return".
        /// </summary>
        private void File_CreateProject()
        {
            if (CanOpenFile(false) < CanOpenFileResults.SaveError)
            {
                _showGlobal = true;
                WorkSpace.CreateNewProject();
                SetControlsState();
            }
        }

        /// <summary>
        /// Unlike the other File actions, this one does not call CanOpenFile, so no save prompt
        /// appears before a connection is added.
        /// </summary>
        private void File_CreateConnection()
        {
            WorkSpace.CreateNewConnection(this);
        }

        private void File_Open()
        {
            if (CanOpenFile(false) >= CanOpenFileResults.SaveError)
                return;
            Cursor = Cursors.WaitCursor;
            _showGlobal = true;
            WorkSpace.OpenProject(this);
            SetControlsState();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Controls are refreshed before the load and again after it, so menu state is current
        /// while LoadProjectFile runs.
        /// </summary>
        private void File_Open(string FilePath)
        {
            if (CanOpenFile(false) >= CanOpenFileResults.SaveError)
                return;
            Cursor = Cursors.WaitCursor;
            SetControlsState();
            WorkSpace.LoadProjectFile(FilePath);
            SetControlsState();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// With an empty ProjectPath it falls back to File_SaveAs, which shows the dialog. It
        /// returns true only when WorkSpace.SaveProject succeeds, and CanOpenFile and the export
        /// depend on that value.
        /// </summary>
        private bool File_Save()
        {
            Cursor = Cursors.WaitCursor;
            string lPath = ProjectPath();
            bool lResult = lPath.Length > 0 ? SaveProject(lPath) : File_SaveAs();
            Cursor = Cursors.Default;
            SetControlsState();
            return lResult;
        }
        /// <summary>
        /// A cancelled dialog gives an empty path, which SaveProject rejects, so the result is
        /// false and nothing is written.
        /// </summary>
        private bool File_SaveAs()
        {
            Cursor = Cursors.WaitCursor;
            bool lResult = SaveProject(GetFilePath());
            SetControlsState();
            Cursor = Cursors.Default;
            return lResult;
        }


        #endregion

        #region WorkSpace Event
        /// <summary>
        /// Subscribed to seven separate project events, each of which leads to the same full
        /// refresh of controls and sub-forms.
        /// </summary>
        private void ProjectChanged(object sender, RcEventArgs re)
        {
            SetControlsState();
            SetSubForms();
        }

        /// <summary>
        /// The combo is disabled before SetupLoadsCombo runs; the flag passed to it is false only
        /// when the sender is the string "DoRequestActions".
        /// </summary>
        private void ProjectLoaded(object sender, RcEventArgs re)
        {
            SetControlsState();
            cbLoadCombination.Enabled = false;
            SetSubForms();
            SetupLoadsCombo(!sender.Equals("DoRequestActions"));
        }

        #endregion

        #region Menu Global Handling
        private void EditProjectProperties()
        {
            new DialogProjectEdit().ShowDialog(this);
        }
        #endregion

        #region Menu Connection Handling
        private unsafe void ShowConnInfoList()
        {
            new DialogConnectionsList(WorkSpace.InfoController).ShowDialog();
        }
        #endregion

        #region Save File AS
        /// <summary>
        /// Returns an empty string on cancel. Otherwise it appends ".rcn" unless the name already
        /// ends with it in any case: "job" becomes "job.rcn", while "JOB.RCN" is left as it is.
        /// </summary>
        private string GetFilePath()
        {
            string lResult;
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Connection Project files (*.rcn)|*.rcn";
            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;
            lResult = string.Empty;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                lResult = fileDialog.FileName;
                if (!lResult.ToLower().EndsWith(".rcn")) lResult += ".rcn";
            }
            return lResult;
        }
        #endregion

        #region Connection Calculator and Defaults Handling
        /// <summary>
        /// Does nothing when no connection exists. A false result from SaveConnectionDefaults shows
        /// a warning, and nothing else is rolled back.
        /// </summary>
        private unsafe void mnuSaveAsDef_Click(object sender, EventArgs e)
        {
            if (WorkSpace.ShellController->get_IsConnectionExist())
            {
                Cursor = Cursors.WaitCursor;
                if (!WorkSpace.ShellController->SaveConnectionDefaults())
                {
                    MessageBox.Show("Can't Save Connection As Default", "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The CalcEvent is raised only after the modal calculator closes; ProjectChanged handles
        /// CalcEvent, so the controls refresh afterwards.
        /// </summary>
        private unsafe void tbtnCalcConn_Click(object sender, EventArgs e)
        {
            if (WorkSpace.ExplorerController->get_SeConn() != null)
            {
                CalculateConn(WorkSpace.ExplorerController->get_SeConn());
                WorkSpace.EventsManager.RaiseCalcEvent(this);
            }
        }

        /// <summary>
        /// A selected connection solves its parent group, and a selected subgroup solves its
        /// pConnGroup. Any other selection does nothing, matching the enabled state that
        /// SetCalcState sets.
        /// </summary>
        private unsafe void tbtnCalcGroup_Click(object sender, EventArgs e)
        {
            if (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeConn)
            {
                AppConnController* pConnController = WorkSpace.ExplorerController->get_SeConn();
                CalculateGroup(pConnController->Parent);
                WorkSpace.EventsManager.RaiseCalcEvent(this);
            }
            else if (WorkSpace.ExplorerController->SelectedInExplorer == T_TypeSelectedInExplorer.etSeSubGroup)
            {
                AppSelectedConn* pSeConn = WorkSpace.ExplorerController->get_SeSubGroup();
                CalculateGroup(pSeConn->pConnGroup);
                WorkSpace.EventsManager.RaiseCalcEvent(this);
            }
        }

        private void tbtnCalcProject_Click(object sender, EventArgs e)
        {
            CalculateProject();
        }

        /// <summary>
        /// Each of the three calculator entry points calls CheckSplCalcLib before opening the modal
        /// FormCalculator overload for a connection, a group or the project.
        /// </summary>
        private unsafe void CalculateConn(AppConnController* conn)
        {
            WorkSpace.CheckSplCalcLib();
            new FormCalculator(conn).ShowDialog(this);
        }

        private unsafe void CalculateGroup(AppConnControllerGroupBase* group)
        {
            WorkSpace.CheckSplCalcLib();
            new FormCalculator(group).ShowDialog(this);
        }

        private void CalculateProject()
        {
            WorkSpace.CheckSplCalcLib();
            new FormCalculator(false).ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Handles a request to open a file that arrives through the events manager. The form is
        /// activated first. Messages with fewer than two entries are ignored. CanOpenFile runs with
        /// the response message enabled, and on SaveError or UserCancel a refusal is sent back.
        /// Sender 0 and 2 hand the messages to FormalizeCommandLine, 1 goes to FormalizeRequest,
        /// and any other value does nothing.
        /// </summary>
        protected void AscFormToOpenFile(object sender, RcEventExchangeArgs re)
        {
            this.Activate();
            if (re.Messages.Length >= 2)
            {
                var canOpen = CanOpenFile(true);
                if (canOpen >= CanOpenFileResults.SaveError)
                {
                    WorkSpace.EventsManager.SendResponseMessage(false, true, true, "MelneRel already has a project open. Please save and close it before opening another project.", false);

                    return;
                }

                switch (re.Sender)
                {
                    case 0: FormalizeCommandLine(re.Messages, false);
                        break;
                    case 1: FormalizeRequest();
                        break;
                    case 2: FormalizeCommandLine(re.Messages, false);
                        break;
                }
            }

        }

        /// <summary>
        /// Arguments[0] is never read. Exactly two entries are treated as one path, which is loaded
        /// only when it ends in ".rcn" (case-insensitive) and exists; the start-screen flag is
        /// cleared even when nothing loads. More than two entries are wrapped in
        /// DaldevanRequestParams, turned into actions by AnalyzeInputParams and run with this form
        /// as owner, with _showGlobal cleared. Fewer than two entries do nothing beyond the first
        /// Refresh.
        /// </summary>
        private void FormalizeCommandLine(string[] Arguments, bool FirstInstance)
        {
            Refresh();
            if (Arguments.Length == 2)
            {

                _showStart = false;
                _showGlobal = true;
                string CommandLine = Arguments[1];
                if (CommandLine.EndsWith(".rcn", StringComparison.InvariantCultureIgnoreCase)
                    && File.Exists(CommandLine))
                {
                    _showStart = false;
                    WorkSpace.LoadProjectFile(CommandLine);
                    Refresh();
                }
            }
            else if (Arguments.Length > 2)
            {
                _showStart = false;
                _showGlobal = false;

                var requestParams = new DaldevanRequestParams(Arguments);
                requestParams.bIsFirstInstance = FirstInstance;
                var actions = WorkSpace.AnalyzeInputParams(requestParams);
                Cursor = Cursors.WaitCursor;
                WorkSpace.DoRequestActions(actions, this);
                Refresh();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The update check is handed off entirely to Module1.
        /// </summary>
        private void mnuHelpCheckForUpdate_Click(object sender, EventArgs e)
        {
            Module1.doCheckForUpdate();
        }
        #endregion

        /// <summary>
        /// When disposing, the private Dispose runs first, and the finally makes sure
        /// base.Dispose(true) still runs if unhooking throws. The finaliser path calls
        /// base.Dispose(false) only, so other managed objects such as the events manager are not
        /// touched during finalisation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

    }
}
