/*
 * Lets the user pick which report connections to print by moving them between two trees, set
 * report options with check boxes and radio buttons, then print or preview. The constructor takes
 * the shared settings object from PrintManager. Load copies those settings into the controls and
 * into _printingList, restores the saved width, lays out the trees and fills them: each connection
 * goes to the right tree when its id is in _printingList, otherwise to the left. Add and Remove
 * rebuild nodes in the other tree and delete the source nodes. SaveSettings rebuilds the id list
 * from the right tree and writes every option back before printing or preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MelneRel.Common;
using static MelneRel.Data.WorkSpace;
using MelneRel.Reporter;

namespace MelneRel
{
    public class FormPrint : BaseForm
    {
        #region Fields

        /// <summary>
        /// Path of the compiled help file, built in Load; the Help button is enabled only when that
        /// file exists.
        /// </summary>
        string helpFile = string.Empty;

        FormPrintState _state;
        /// <summary>
        /// Id of the connection the form was opened for; it decides which node becomes
        /// _currentConnNode and when "As Seen View" may be chosen.
        /// </summary>
        int _currentConnId;
        /// <summary>
        /// Set by AddConn whenever it builds a node for _currentConnId, so it always points to the
        /// most recently built node for that connection, in either tree.
        /// </summary>
        TreeNode _currentConnNode;
        /// <summary>
        /// Ids of the connections in the report: filled from the saved list in LoadSettings, read
        /// by FillTrees, and cleared and rebuilt from the right tree in SaveSettings.
        /// </summary>
        List<int> _printingList;

        /// <summary>
        /// Shared settings object; SaveSettings writes the user's choices into it and persists
        /// them.
        /// </summary>
        ReportSetting _setting;

        private Button btnCancel;
        private Button btnPrint;
        private Button btnPreview;
        private Button btnHelp;
        private GroupBox gbMain;
        private GroupBox gbReport;
        private GroupBox gbInputData;
        private CheckBox cbPrintConnectionProperties;
        private CheckBox cbPrint3DViews;
        private CheckBox cbPrint2DViews;
        private CheckBox cbPrintExplorerSummary;
        private CheckBox cbPrintGlobalSolutionOptions;
        private CheckBox cbPrintGlobalDescription;
        private CheckBox cbPrintComponentsReport;
        private CheckBox cbPrintMembersReport;
        private CheckBox cbPrintLimitStateReport;
        private Panel pnlPrintLimitStateReport;
        private RadioButton rbFullyColapsedView;
        private RadioButton rbAsSeenView;
        private RadioButton rbFullyExpandedView;
        private Panel pnlTree;
        private Button btnRemove;
        private Button btnAdd;
        private Label lblRight;
        private Label lblLeft;
        private RCTreeView tvRight;
        private RCTreeView tvLeft;
        private GroupBox gbLC;
        private ComboBox cbLC;
        private RadioButton rbLCcommon;
        private RadioButton rbLCindividual;
        private System.ComponentModel.Container components;

        #endregion


        #region Constructors

        /// <summary>
        /// Only sets up state; the controls are filled later in FormPrint_Load, after the form is
        /// built.
        /// </summary>
        public FormPrint(FormPrintState state, int currentConnId)
        {
            InitializeComponent();

            _helpId = "4000";

            _printingList = new List<int>();
            PrintManager.ReportType = ReportTypes.printReportAll;
            _setting = PrintManager.PrintSetting;

            _state = state;
            _currentConnId = currentConnId;
        }


        // The closing form
        private void ReleaseResources()
        {
            // Runs only from Dispose(true); clearing the reporter here covers the case where the
            // form closes without printing or previewing.
            if (components != null)
            {
                components.Dispose();
            }
            PrintManager.CleareReporter();
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// The load combination box starts disabled; LoadSettings enables it only for projects that
        /// carry the flag it checks. Both trees sort their nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnPrint = new Button();
            this.btnPreview = new Button();
            this.btnHelp = new Button();
            this.gbMain = new GroupBox();
            this.pnlTree = new Panel();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.lblRight = new Label();
            this.lblLeft = new Label();
            this.tvRight = new RCTreeView();
            this.tvLeft = new RCTreeView();
            this.gbReport = new GroupBox();
            this.pnlPrintLimitStateReport = new Panel();
            this.rbFullyColapsedView = new RadioButton();
            this.rbAsSeenView = new RadioButton();
            this.rbFullyExpandedView = new RadioButton();
            this.cbPrintComponentsReport = new CheckBox();
            this.cbPrintMembersReport = new CheckBox();
            this.cbPrintLimitStateReport = new CheckBox();
            this.cbPrintConnectionProperties = new CheckBox();
            this.cbPrint3DViews = new CheckBox();
            this.cbPrint2DViews = new CheckBox();
            this.gbInputData = new GroupBox();
            this.cbPrintExplorerSummary = new CheckBox();
            this.cbPrintGlobalSolutionOptions = new CheckBox();
            this.cbPrintGlobalDescription = new CheckBox();
            this.gbLC = new GroupBox();
            this.rbLCindividual = new RadioButton();
            this.rbLCcommon = new RadioButton();
            this.cbLC = new ComboBox();
            this.gbLC.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.gbReport.SuspendLayout();
            this.pnlPrintLimitStateReport.SuspendLayout();
            this.gbInputData.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Location = new Point(580, 395);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.FlatStyle = FlatStyle.Popup;
            this.btnPrint.Location = new Point(450, 395);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(120, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Generate Report";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnPreview.FlatStyle = FlatStyle.Popup;
            this.btnPreview.Location = new Point(10, 395);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(120, 23);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "Print Preview";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHelp.FlatStyle = FlatStyle.Popup;
            this.btnHelp.Location = new Point(665, 395);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // gbMain
            // 
            this.gbMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbMain.Controls.Add(this.pnlTree);
            this.gbMain.Controls.Add(this.gbReport);
            this.gbMain.Controls.Add(this.gbInputData);
            this.gbMain.Controls.Add(this.gbLC);
            this.gbMain.Location = new Point(8, 6);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new Size(740, 385);
            this.gbMain.TabIndex = 39;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "Print a Group Report";
            // 
            // pnlTree
            // 
            this.pnlTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTree.Controls.Add(this.btnRemove);
            this.pnlTree.Controls.Add(this.btnAdd);
            this.pnlTree.Controls.Add(this.lblRight);
            this.pnlTree.Controls.Add(this.lblLeft);
            this.pnlTree.Controls.Add(this.tvRight);
            this.pnlTree.Controls.Add(this.tvLeft);
            this.pnlTree.Location = new Point(261, 8);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new Size(472, 370);
            this.pnlTree.TabIndex = 45;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Top;
            this.btnRemove.Location = new Point(181, 106);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(94, 24);
            this.btnRemove.TabIndex = 48;
            this.btnRemove.Text = "<< Remove";
            this.btnRemove.TextImageRelation = TextImageRelation.TextAboveImage;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top;
            this.btnAdd.Location = new Point(181, 77);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(94, 24);
            this.btnAdd.TabIndex = 46;
            this.btnAdd.Text = "Add    >>";
            this.btnAdd.TextImageRelation = TextImageRelation.TextAboveImage;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // lblRight
            // 
            this.lblRight.Location = new Point(329, 3);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new Size(140, 24);
            this.lblRight.TabIndex = 50;
            this.lblRight.Text = "Connections in the Report:";
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new Point(0, 3);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new Size(140, 24);
            this.lblLeft.TabIndex = 49;
            this.lblLeft.Text = "Available Connections:";
            // 
            // tvRight
            // 
            this.tvRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.tvRight.Location = new Point(329, 31);
            this.tvRight.Name = "tvRight";
            this.tvRight.Size = new Size(140, 338);
            this.tvRight.Sorted = true;
            this.tvRight.TabIndex = 47;
            this.tvRight.AfterSelect += new TreeViewEventHandler(this.tvRight_AfterSelect);
            this.tvRight.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvRight_NodeMouseDoubleClick);
            // 
            // tvLeft
            // 
            this.tvLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tvLeft.Location = new Point(0, 30);
            this.tvLeft.Name = "tvLeft";
            this.tvLeft.Size = new Size(140, 338);
            this.tvLeft.Sorted = true;
            this.tvLeft.TabIndex = 45;
            this.tvLeft.AfterSelect += new TreeViewEventHandler(this.tvLeft_AfterSelect);
            this.tvLeft.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvLeft_NodeMouseDoubleClick);
            // 
            // gbReport
            // 
            this.gbReport.Controls.Add(this.pnlPrintLimitStateReport);
            this.gbReport.Controls.Add(this.cbPrintComponentsReport);
            this.gbReport.Controls.Add(this.cbPrintMembersReport);
            this.gbReport.Controls.Add(this.cbPrintLimitStateReport);
            this.gbReport.Controls.Add(this.cbPrintConnectionProperties);
            this.gbReport.Controls.Add(this.cbPrint3DViews);
            this.gbReport.Controls.Add(this.cbPrint2DViews);
            this.gbReport.ForeColor = Color.Blue;
            this.gbReport.Location = new Point(6, 100);
            this.gbReport.Name = "gbReport";
            this.gbReport.Size = new Size(250, 200);
            this.gbReport.TabIndex = 43;
            this.gbReport.TabStop = false;
            this.gbReport.Text = "Report Options";
            // 
            // pnlPrintLimitStateReport
            // 
            this.pnlPrintLimitStateReport.Controls.Add(this.rbFullyColapsedView);
            this.pnlPrintLimitStateReport.Controls.Add(this.rbAsSeenView);
            this.pnlPrintLimitStateReport.Controls.Add(this.rbFullyExpandedView);
            this.pnlPrintLimitStateReport.Location = new Point(23, 97);
            this.pnlPrintLimitStateReport.Name = "pnlPrintLimitStateReport";
            this.pnlPrintLimitStateReport.Size = new Size(204, 60);
            this.pnlPrintLimitStateReport.TabIndex = 10;
            // 
            // rbFullyColapsedView
            // 
            this.rbFullyColapsedView.AutoSize = true;
            this.rbFullyColapsedView.ForeColor = SystemColors.ControlText;
            this.rbFullyColapsedView.Location = new Point(12, 42);
            this.rbFullyColapsedView.Name = "rbFullyColapsedView";
            this.rbFullyColapsedView.Size = new Size(119, 17);
            this.rbFullyColapsedView.TabIndex = 11;
            this.rbFullyColapsedView.TabStop = true;
            this.rbFullyColapsedView.Text = "Fully Collapsed View";
            this.rbFullyColapsedView.UseVisualStyleBackColor = true;
            // 
            // rbAsSeenView
            // 
            this.rbAsSeenView.AutoSize = true;
            this.rbAsSeenView.ForeColor = SystemColors.ControlText;
            this.rbAsSeenView.Location = new Point(12, 22);
            this.rbAsSeenView.Name = "rbAsSeenView";
            this.rbAsSeenView.Size = new Size(91, 17);
            this.rbAsSeenView.TabIndex = 10;
            this.rbAsSeenView.TabStop = true;
            this.rbAsSeenView.Text = "As Seen View";
            this.rbAsSeenView.UseVisualStyleBackColor = true;
            // 
            // rbFullyExpandedView
            // 
            this.rbFullyExpandedView.AutoSize = true;
            this.rbFullyExpandedView.ForeColor = SystemColors.ControlText;
            this.rbFullyExpandedView.Location = new Point(12, 2);
            this.rbFullyExpandedView.Name = "rbFullyExpandedView";
            this.rbFullyExpandedView.Size = new Size(123, 17);
            this.rbFullyExpandedView.TabIndex = 11;
            this.rbFullyExpandedView.TabStop = true;
            this.rbFullyExpandedView.Text = "Fully Expanded View";
            this.rbFullyExpandedView.UseVisualStyleBackColor = true;
            // 
            // cbPrintComponentsReport
            // 
            this.cbPrintComponentsReport.AutoSize = true;
            this.cbPrintComponentsReport.ForeColor = SystemColors.ControlText;
            this.cbPrintComponentsReport.Location = new Point(3, 180);
            this.cbPrintComponentsReport.Name = "cbPrintComponentsReport";
            this.cbPrintComponentsReport.Size = new Size(176, 17);
            this.cbPrintComponentsReport.TabIndex = 13;
            this.cbPrintComponentsReport.Text = "Include the Components Report";
            this.cbPrintComponentsReport.UseVisualStyleBackColor = true;
            // 
            // cbPrintMembersReport
            // 
            this.cbPrintMembersReport.AutoSize = true;
            this.cbPrintMembersReport.ForeColor = SystemColors.ControlText;
            this.cbPrintMembersReport.Location = new Point(3, 160);
            this.cbPrintMembersReport.Name = "cbPrintMembersReport";
            this.cbPrintMembersReport.Size = new Size(160, 17);
            this.cbPrintMembersReport.TabIndex = 12;
            this.cbPrintMembersReport.Text = "Include the Members Report";
            this.cbPrintMembersReport.UseVisualStyleBackColor = true;
            // 
            // cbPrintLimitStateReport
            // 
            this.cbPrintLimitStateReport.AutoSize = true;
            this.cbPrintLimitStateReport.ForeColor = SystemColors.ControlText;
            this.cbPrintLimitStateReport.Location = new Point(3, 77);
            this.cbPrintLimitStateReport.Name = "cbPrintLimitStateReport";
            this.cbPrintLimitStateReport.Size = new Size(166, 17);
            this.cbPrintLimitStateReport.TabIndex = 9;
            this.cbPrintLimitStateReport.Text = "Include the Limit State Report";
            this.cbPrintLimitStateReport.UseVisualStyleBackColor = true;
            this.cbPrintLimitStateReport.CheckedChanged += new EventHandler(this.cbLimitState_CheckedChanged);
            // 
            // cbPrintConnectionProperties
            // 
            this.cbPrintConnectionProperties.AutoSize = true;
            this.cbPrintConnectionProperties.ForeColor = SystemColors.ControlText;
            this.cbPrintConnectionProperties.Location = new Point(3, 57);
            this.cbPrintConnectionProperties.Name = "cbPrintConnectionProperties";
            this.cbPrintConnectionProperties.Size = new Size(186, 17);
            this.cbPrintConnectionProperties.TabIndex = 8;
            this.cbPrintConnectionProperties.Text = "Include the Connection Properties";
            this.cbPrintConnectionProperties.UseVisualStyleBackColor = true;
            // 
            // cbPrint3DViews
            // 
            this.cbPrint3DViews.AutoSize = true;
            this.cbPrint3DViews.ForeColor = SystemColors.ControlText;
            this.cbPrint3DViews.Location = new Point(3, 37);
            this.cbPrint3DViews.Name = "cbPrint3DViews";
            this.cbPrint3DViews.Size = new Size(122, 17);
            this.cbPrint3DViews.TabIndex = 7;
            this.cbPrint3DViews.Text = "Include the 3D View";
            this.cbPrint3DViews.UseVisualStyleBackColor = true;
            // 
            // cbPrint2DViews
            // 
            this.cbPrint2DViews.AutoSize = true;
            this.cbPrint2DViews.ForeColor = SystemColors.ControlText;
            this.cbPrint2DViews.Location = new Point(3, 17);
            this.cbPrint2DViews.Name = "cbPrint2DViews";
            this.cbPrint2DViews.Size = new Size(118, 17);
            this.cbPrint2DViews.TabIndex = 6;
            this.cbPrint2DViews.Text = "Include All 2D Views";
            this.cbPrint2DViews.UseVisualStyleBackColor = true;
            // 
            // gbInputData
            // 
            this.gbInputData.Controls.Add(this.cbPrintExplorerSummary);
            this.gbInputData.Controls.Add(this.cbPrintGlobalSolutionOptions);
            this.gbInputData.Controls.Add(this.cbPrintGlobalDescription);
            this.gbInputData.ForeColor = Color.Blue;
            this.gbInputData.Location = new Point(6, 20);
            this.gbInputData.Name = "gbInputData";
            this.gbInputData.Size = new Size(250, 80);
            this.gbInputData.TabIndex = 42;
            this.gbInputData.TabStop = false;
            this.gbInputData.Text = "Input Data Options";
            // 
            // cbPrintExplorerSummary
            // 
            this.cbPrintExplorerSummary.AutoSize = true;
            this.cbPrintExplorerSummary.ForeColor = SystemColors.ControlText;
            this.cbPrintExplorerSummary.Location = new Point(3, 57);
            this.cbPrintExplorerSummary.Name = "cbPrintExplorerSummary";
            this.cbPrintExplorerSummary.Size = new Size(184, 17);
            this.cbPrintExplorerSummary.TabIndex = 5;
            this.cbPrintExplorerSummary.Text = "Include Project Explorer Summary";
            this.cbPrintExplorerSummary.UseVisualStyleBackColor = true;
            // 
            // cbPrintGlobalSolutionOptions
            // 
            this.cbPrintGlobalSolutionOptions.AutoSize = true;
            this.cbPrintGlobalSolutionOptions.ForeColor = SystemColors.ControlText;
            this.cbPrintGlobalSolutionOptions.Location = new Point(3, 37);
            this.cbPrintGlobalSolutionOptions.Name = "cbPrintGlobalSolutionOptions";
            this.cbPrintGlobalSolutionOptions.Size = new Size(192, 17);
            this.cbPrintGlobalSolutionOptions.TabIndex = 4;
            this.cbPrintGlobalSolutionOptions.Text = "Include the Global Solution Options";
            this.cbPrintGlobalSolutionOptions.UseVisualStyleBackColor = true;
            // 
            // cbPrintGlobalDescription
            // 
            this.cbPrintGlobalDescription.AutoSize = true;
            this.cbPrintGlobalDescription.ForeColor = SystemColors.ControlText;
            this.cbPrintGlobalDescription.Location = new Point(3, 17);
            this.cbPrintGlobalDescription.Name = "cbPrintGlobalDescription";
            this.cbPrintGlobalDescription.Size = new Size(150, 17);
            this.cbPrintGlobalDescription.TabIndex = 3;
            this.cbPrintGlobalDescription.Text = "Include Global Description";
            this.cbPrintGlobalDescription.UseVisualStyleBackColor = true;
            // 
            // gbLC
            // 
            this.gbLC.Controls.Add(this.cbLC);
            this.gbLC.Controls.Add(this.rbLCcommon);
            this.gbLC.Controls.Add(this.rbLCindividual);
            this.gbLC.Location = new Point(6, 300);
            this.gbLC.ForeColor = Color.Blue;
            this.gbLC.Name = "gbLC";
            this.gbLC.Size = new Size(250, 80);
            this.gbLC.TabIndex = 0;
            this.gbLC.TabStop = false;
            this.gbLC.Text = "Load Combination";
            this.gbLC.Enabled = false;
            // 
            // rbLCindividual
            // 
            this.rbLCindividual.AutoSize = true;
            this.rbLCindividual.Location = new Point(6, 17);
            this.rbLCindividual.Name = "rbLCindividual";
            this.rbLCindividual.Size = new Size(219, 17);
            this.rbLCindividual.TabIndex = 2;
            this.rbLCindividual.TabStop = true;
            this.rbLCindividual.Text = "Print the governing LC for all connections";
            this.rbLCindividual.ForeColor = SystemColors.ControlText;
            this.rbLCindividual.UseVisualStyleBackColor = true;
            this.rbLCindividual.CheckedChanged += new EventHandler(this.rbLcCheckedChanged);
            // 
            // rbLCcommon
            // 
            this.rbLCcommon.AutoSize = true;
            this.rbLCcommon.Location = new Point(6, 37);
            this.rbLCcommon.Name = "rbLCcommon";
            this.rbLCcommon.Size = new Size(213, 17);
            this.rbLCcommon.TabIndex = 3;
            this.rbLCcommon.TabStop = true;
            this.rbLCcommon.Text = "Select an LC for all connections to print:";
            this.rbLCcommon.ForeColor = SystemColors.ControlText;
            this.rbLCcommon.UseVisualStyleBackColor = true;
            this.rbLCcommon.CheckedChanged += new EventHandler(this.rbLcCheckedChanged);
            // 
            // cbLC
            // 
            this.cbLC.FormattingEnabled = true;
            this.cbLC.Location = new Point(27, 57);
            this.cbLC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLC.Name = "cbLC";
            this.cbLC.Size = new Size(192, 21);
            this.cbLC.TabIndex = 4;
            // 
            // FormPrint
            // 
            this.ClientSize = new Size(780, 426);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(900, 460);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(620, 460);
            this.Name = "FormPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Printing";
            this.FormClosing += new FormClosingEventHandler(this.FormPrint_FormClosing);
            this.Load += new EventHandler(this.FormPrint_Load);
            this.Resize += new EventHandler(this.FormPrint_Resize);
            this.gbMain.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            this.gbReport.ResumeLayout(false);
            this.gbReport.PerformLayout();
            this.pnlPrintLimitStateReport.ResumeLayout(false);
            this.pnlPrintLimitStateReport.PerformLayout();
            this.gbInputData.ResumeLayout(false);
            this.gbInputData.PerformLayout();
            this.gbLC.ResumeLayout(false);
            this.gbLC.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        #region Form events
               
            
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Settings are saved before the print dialog opens, so a cancelled dialog still keeps
            // the user's choices, and the form stays open.
            SaveSettings();
            if (PrintReport())
            {
                // Close windows
                this.Close();
                // Clera ReportConnection list
                PrintManager.CleareReporter();
            }
        }        


        /// Asks for the printer and prints the report; false when the user cancels.
        private bool PrintReport()
        {
            System.Windows.Controls.PrintDialog dialog = new System.Windows.Controls.PrintDialog();
            // ShowDialog returns a nullable bool, so comparing with true treats both false and
            // null as a cancel.
            if (dialog.ShowDialog() != true)
                return false;
            PrintManager.PrintReport(dialog);
            return true;
        }

        /// <summary>
        /// Saves the settings first so the preview is built from the current choices; the form
        /// stays open afterwards and the reporter is cleared after the preview closes.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SaveSettings();
            FormPrintPreview form = new FormPrintPreview();
            this.Cursor = Cursors.Default;
            form.ShowDialog();
            form.Dispose();

            // Clear ReportConnection list
            PrintManager.CleareReporter();
    	}


        private void FormPrint_Load(object sender, EventArgs e)
        {
            // help file
            this.helpFile = AppProperties.ApplicationDir + "MelneRel.CHM";
            this.btnHelp.Enabled = File.Exists(this.helpFile);

            // Must run before FillTrees, because it fills _printingList, which decides which tree
            // gets each connection.
            LoadSettings();

            // Width saved by FormPrint_FormClosing, 700 when none is stored; ResizeForm then
            // splits the tree panel for that width.
            this.Width = Config.GetValue("PrintForm", "Width", 700);
            ResizeForm();
            FillTrees();
        }


        /// <summary>
        /// Both trees are cleared and rebuilt from the project's groups inside
        /// BeginUpdate/EndUpdate. If the right tree ends up empty, the current connection is moved
        /// to it. Example: the saved list is empty and connection 7 is current, in a visible group
        /// G: the left tree gets G holding 7. AddTreeNode builds a new node for 7 under a new G in
        /// the right tree, which also resets _currentConnNode to that new node. KillNode then
        /// removes 7 from the left, and G as well if 7 was its only child.
        /// </summary>
        private void FillTrees()
        {
            this.tvLeft.BeginUpdate();
            this.tvLeft.Nodes.Clear();
            this.tvRight.BeginUpdate();
            this.tvRight.Nodes.Clear();

            int j;
            ReportConnection conn;
            TreeView treeView;

            for (int i = 0; i < _setting.ReportProject.Groups.Count; i++)
            {
                ReportGroup group = _setting.ReportProject.Groups[i];
                
                for (j = 0; j <group.Connections.Count; j++)
                {
                    conn = group.Connections[j];
                    if (_printingList.Contains(conn.Id)) 
                        treeView = this.tvRight;
                    else 
                        treeView = this.tvLeft;
                    AddConn(conn, treeView);
                }
            }

            // Run once the trees are full, since LoadSettings ran it while they were still empty.
            CheckSelectedCount();

            tvLeft.SelectedNodes.Clear();
            tvRight.SelectedNodes.Clear();
            tvLeft.SelectedNode = null;
            tvRight.SelectedNode = null;

            if (tvRight.Nodes.Count == 0)
            {
                if (_currentConnNode != null)
                {
                    if (_currentConnNode.TreeView == tvLeft)
                    {
                        // add current connection node
                        AddTreeNode(_currentConnNode);

                        // _currentConnNode now refers to the node just built in the right tree,
                        // not the left node that was removed.
                        tvRight.SelectedNode = _currentConnNode;
                    }
                    
                    if (rbAsSeenView.Enabled)
                        rbAsSeenView.Checked = true;
                }
            }


            // sort

            tvRight.ExpandAll();
            tvRight.Sort();
            tvRight.EndUpdate();

            tvLeft.ExpandAll();
            tvLeft.Sort();
            tvLeft.EndUpdate();
        }


        /// <summary>
        /// True only for a top-level node with the same text whose tag is a ReportGroup; nested
        /// nodes are not searched.
        /// </summary>
        private bool GroupExists(string title, TreeView treeView)
        {
            foreach (TreeNode node in treeView.Nodes)
            {
                if (node.Text.Equals(title) && node.Tag.GetType().Equals(typeof(ReportGroup))) return true;
            }
            return false;
        }


        /// <summary>
        /// Adds each connection of the group to the target tree, skipping those already present, so
        /// moving a group whose members partly sit in the target adds no duplicates.
        /// </summary>
        private void AddGroup(ReportGroup group, TreeView treeView)
        {
            for (int i = 0; i < group.Connections.Count; i++)
            {
                ReportConnection conn = group.Connections[i];
                // a connection already moved on its own is there once
                if (!ConnExists(conn, treeView))
                    AddConn(conn, treeView);
            }
        }


        /// <summary>
        /// Searches only the collection where the connection would be placed. Through GroupNode
        /// this can create the empty group node, which AddConn then fills.
        /// </summary>
        private bool ConnExists(ReportConnection conn, TreeView treeView)
        {
            foreach (TreeNode node in ParentNodes(conn, treeView))
            {
                if (node.Tag.Equals(conn)) return true;
            }
            return false;
        }


        /// <summary>
        /// The node holds the connection in Tag; every later lookup, count and move reads the tag's
        /// type to tell connections from groups.
        /// </summary>
        private void AddConn(ReportConnection conn, TreeView treeView)
        {
            TreeNode node = new TreeNode(conn.Title);
            if (conn.Id == _currentConnId) _currentConnNode = node;

            node.Tag = conn;
            TreeNodeCollection parent = ParentNodes(conn, treeView);
            
            parent.Add(node);
        }


        /// <summary>
        /// Removes the node and climbs through parents that would be left empty. Example:
        /// connection C is the only child of top-level group G, so the loop moves up to G and
        /// removes G, which takes C with it. If G has two children, only C is removed. A node
        /// already detached from its tree stops the loop.
        /// </summary>
        private void KillNode(TreeNode node)
        {
            if (node != null)
            {
                do
                {
                    if (node.TreeView == null)	break;
                    
                    if (node.Level == 0)
                    {
                        node.TreeView.Nodes.Remove(node);
                        break;
                    }
                    else
                    {
                        if (node.Parent == null) break;
                        
                        if (node.Parent.Nodes.Count == 1)	node = node.Parent;
                        else
                        {
                            node.Parent.Nodes.Remove(node);
                            break;
                        }
                    }
                } while(node != null);
            }
        }


        /// <summary>
        /// Removes the tree's selected node in the same way.
        /// </summary>
        private void KillNode(TreeView treeView)
        {
            TreeNode node = treeView.SelectedNode;
            KillNode(node);
        }


        /// <summary>
        /// Connections of a visible group go under that group's top-level node, created on demand;
        /// connections of hidden groups, or with no group node, sit at the top level.
        /// </summary>
        private TreeNodeCollection ParentNodes(ReportConnection conn, TreeView treeView)
        {
            if (conn.Group.Visible)
            {
                TreeNode parent = GroupNode(conn.Group, treeView);
                if (parent != null) return parent.Nodes;
            }
            return treeView.Nodes;
        }


        /// <summary>
        /// Looks only at top-level nodes. When no match is found and the group is visible, it
        /// appends a new node titled with the group's title and returns it; hidden groups get null.
        /// </summary>
        private TreeNode GroupNode(ReportGroup group, TreeView treeView)
        {
            foreach (TreeNode node in treeView.Nodes)
            {
                if (node.Tag.GetType().Equals(typeof(ReportGroup)) && node.Tag.Equals(group))
                    return node;
            }

            if (group.Visible)
            {
                TreeNode node = new TreeNode(group.Title);
                node.Tag = group;
                treeView.Nodes.Add(node);
                return node;
            }
            else return null;
        }


        private void MoveConn()
        {
        }


        /// <summary>
        /// Depth-first walk that appends the id of every connection node at any depth. Group nodes
        /// add only through their children, and the caller must clear the list first.
        /// </summary>
        private void ListNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag.GetType().Equals(typeof(ReportConnection)))
                {
                    ReportConnection report = (ReportConnection)node.Tag;
                    _printingList.Add(report.Id);
                }
                if (node.Nodes.Count > 0)
                {
                    ListNodes(node.Nodes);
                }
            }
        }


        /// <summary>
        /// Counts connection nodes at every depth, e.g. a group holding 3 connections plus one
        /// top-level connection gives 4.
        /// </summary>
        private int SelectedCount(TreeNodeCollection nodes)
        {
            int Count = 0;
            foreach (TreeNode node in nodes)
            {
                if (node.Tag.GetType().Equals(typeof(ReportConnection)))
                {
                    Count++;
                }
                if (node.Nodes.Count > 0)
                {
                    Count += SelectedCount(node.Nodes);
                }
            }
            return Count;
        }


        private void SaveSettings()
        {
            // Both lists are cleared first, so the saved list is exactly what the right tree holds
            // now.
            _setting.PrintedList.Clear();
            _printingList.Clear();
            ListNodes(this.tvRight.Nodes);
            _setting.PrintedList.AddRange(_printingList);

            _setting.PrintGlobalDescription = this.cbPrintGlobalDescription.Checked;
            _setting.PrintGlobalSolutionOptions = this.cbPrintGlobalSolutionOptions.Checked;
            _setting.PrintExplorerSummary = this.cbPrintExplorerSummary.Checked;
            _setting.Print2DViews = this.cbPrint2DViews.Checked;
            _setting.Print3DViews = this.cbPrint3DViews.Checked;
            _setting.PrintConnectionProperties = this.cbPrintConnectionProperties.Checked;
            _setting.PrintLimitStateReport = this.cbPrintLimitStateReport.Checked;
            // Falls back to the collapsed view whenever neither of the other two buttons is
            // checked.
            if (this.rbFullyExpandedView.Checked) _setting.LimitStateReportView = LimitStateReportViews.FullyExpandedView;
            else if (this.rbAsSeenView.Checked) _setting.LimitStateReportView = LimitStateReportViews.AsSeenView;
            else _setting.LimitStateReportView = LimitStateReportViews.FullyColapsedView;

            _setting.PrintMembersReport = this.cbPrintMembersReport.Checked;
            _setting.PrintComponentsReport = this.cbPrintComponentsReport.Checked;
            // -1 stands for "governing combination per connection"; otherwise the project maps the
            // combo box index to a combination id.
            if (this.rbLCcommon.Checked) _setting.LoadCombinationId = 
                _setting.ReportProject.LoadCombinationId(this.cbLC.SelectedIndex);
            else _setting.LoadCombinationId = -1;

            _setting.Save();
        }


        /// <summary>
        /// Mirrors SaveSettings in reverse, apart from the connection list, which only fills
        /// _printingList for FillTrees.
        /// </summary>
        private void LoadSettings()
        {
            _printingList.AddRange(_setting.PrintedList);
            this.cbPrintGlobalDescription.Checked = _setting.PrintGlobalDescription;
            this.cbPrintGlobalSolutionOptions.Checked = _setting.PrintGlobalSolutionOptions;
            this.cbPrintExplorerSummary.Checked = _setting.PrintExplorerSummary;
            this.cbPrint2DViews.Checked = _setting.Print2DViews;
            this.cbPrint3DViews.Checked = _setting.Print3DViews;
            this.cbPrintConnectionProperties.Checked = _setting.PrintConnectionProperties;
            this.cbPrintLimitStateReport.Checked = _setting.PrintLimitStateReport;
            // Set directly because assigning Checked its current value raises no CheckedChanged,
            // so cbLimitState_CheckedChanged would not run.
            pnlPrintLimitStateReport.Enabled = cbPrintLimitStateReport.Checked;
            rbFullyExpandedView.Checked = (_setting.LimitStateReportView ==  LimitStateReportViews.FullyExpandedView);
            rbAsSeenView.Checked = (_setting.LimitStateReportView == LimitStateReportViews.AsSeenView);
            rbFullyColapsedView.Checked = (_setting.LimitStateReportView == LimitStateReportViews.FullyColapsedView);
            this.cbPrintMembersReport.Checked = _setting.PrintMembersReport;
            this.cbPrintComponentsReport.Checked = _setting.PrintComponentsReport;
            this.gbLC.Enabled = _setting.ReportProject.DaldevanProject;
            if (this.gbLC.Enabled)
            {
                _setting.ReportProject.FillLcComboBox(this.cbLC);
                // Raises rbLcCheckedChanged, which disables the combo box until the common option
                // is chosen.
                this.rbLCindividual.Checked = true;
            }

            // The trees are still empty here, so this disables "As Seen View" and, if it was
            // checked, switches to the fully expanded view; FillTrees checks again once the trees
            // are filled.
            CheckSelectedCount();
        }

        #endregion


        #region Events

        /// <summary>
        /// Moves every selected node of the left tree; both trees stay frozen until all moves are
        /// done.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            tvLeft.BeginUpdate();
            tvRight.BeginUpdate();

            if (tvLeft.SelectedNodes.Count > 0)
            {
                TreeNode node;
                foreach (TreeNode tempNode in tvLeft.SelectedNodes)
                {
                    node = tempNode;
                    AddTreeNode(node);
                }
            }
            tvLeft.SelectedNodes.Clear();
            tvLeft.EndUpdate();
            tvRight.EndUpdate();
        }


        /// <summary>
        /// Nodes are rebuilt in the right tree rather than moved, then removed from the left; tags
        /// that are neither connection nor group are ignored. Rebuilding through AddConn keeps
        /// _currentConnNode pointing at the live node.
        /// </summary>
        private void AddTreeNode(TreeNode node)
        {
            if (node.Tag.GetType().Equals(typeof(ReportConnection)))
            {
                ReportConnection conn = (ReportConnection)node.Tag;
                AddConn(conn, tvRight);
            }
            else if (node.Tag.GetType().Equals(typeof(ReportGroup)))
            {
                ReportGroup group = (ReportGroup)node.Tag;
                AddGroup(group, tvRight);
            }
            else 
                return;
            
            KillNode(node);

            tvRight.ExpandAll();

            CheckSelectedCount();
        }


        private void btnRemove_Click(object sender, EventArgs e)
        {
            tvLeft.BeginUpdate();
            tvRight.BeginUpdate();

            if (tvRight.SelectedNodes.Count > 0)
            {
                TreeNode node;
                foreach (TreeNode tempNode in tvRight.SelectedNodes)
                {
                    node = tempNode;                    
                    RemoveTreeNode(node);
                }

            }
            tvRight.SelectedNodes.Clear();
            tvLeft.EndUpdate();
            tvRight.EndUpdate();
        }


        /// <summary>
        /// Mirror of AddTreeNode: rebuilds the connection or group in the left tree, then removes
        /// it from the right.
        /// </summary>
        private void RemoveTreeNode(TreeNode node)
        {
            if (node.Tag.GetType().Equals(typeof(ReportConnection)))
            {
                ReportConnection conn = (ReportConnection)node.Tag;
                AddConn(conn, tvLeft);
            }
            else if (node.Tag.GetType().Equals(typeof(ReportGroup)))
            {
                ReportGroup group = (ReportGroup)node.Tag;
                AddGroup(group, tvLeft);
            }
            else 
                return;
            
            KillNode(node);

            tvLeft.ExpandAll();

            CheckSelectedCount();
        }


        /// <summary>
        /// The view choices are usable only while the limit state report is included.
        /// </summary>
        private void cbLimitState_CheckedChanged(object sender, EventArgs e)
        {
            pnlPrintLimitStateReport.Enabled = cbPrintLimitStateReport.Checked;
        }


        private void FormPrint_Resize(object sender, EventArgs e)
        {
            ResizeForm();
        }


        /// <summary>
        /// Splits the panel into two equal trees around the buttons. Example: a panel 472 wide with
        /// 94-wide buttons gives w = (472 - 94) / 2 - 10 = 179, buttons at 189, and the right tree
        /// at 94 + 189 + 5 = 288, ending at 467.
        /// </summary>
        private void ResizeForm()
        {
            int w = (pnlTree.Width - btnAdd.Width) / 2 - 10;
            int l = w + 10;
            btnAdd.Left = l;
            btnRemove.Left = l;
            tvLeft.Left = 5;
            lblLeft.Left = 5;
            tvLeft.Width = w;
            tvRight.Width = w;
            lblLeft.Width = w;
            lblRight.Width = w;
            tvRight.Left = btnAdd.Width + btnAdd.Left + 5;
            lblRight.Left = tvRight.Left;
        }


        /// <summary>
        /// Stores the width that FormPrint_Load reads back next time.
        /// </summary>
        private void FormPrint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save settings 

            Config.SetValue("PrintForm", "Width", this.Width);
        }


        private void tvLeft_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }


        private void tvRight_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }


        /// <summary>
        /// Only connection nodes are moved by a double-click; group nodes are left alone here.
        /// </summary>
        private void tvRight_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Tag.GetType().Equals(typeof(ReportConnection)))
            {
                RemoveTreeNode(e.Node);

                tvRight.SelectedNodes.Clear();
            }
        }


        private void tvLeft_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Tag.GetType().Equals(typeof(ReportConnection)))
            {
                AddTreeNode(e.Node);

                tvLeft.SelectedNodes.Clear();
            }
        }


        /// <summary>
        /// "As Seen View" is allowed only when the report holds exactly one connection and it is
        /// the current one, either as the first top-level node or as the first child of a first
        /// top-level group. The count test comes first, so Nodes[0] is read only when it exists.
        /// Otherwise a checked "As Seen View" is switched to the fully expanded view before being
        /// disabled, so a disabled option never stays selected.
        /// </summary>
        private void CheckSelectedCount()
        {
            if (SelectedCount(tvRight.Nodes) == 1 && 
                ((tvRight.Nodes[0].Tag.GetType().Equals(typeof(ReportConnection))
                && ((ReportConnection)tvRight.Nodes[0].Tag).Id == _currentConnId)
                
                || (tvRight.Nodes[0].Tag.GetType().Equals(typeof(ReportGroup))
                && tvRight.Nodes[0].Nodes[0].Tag.GetType().Equals(typeof(ReportConnection))
                && ((ReportConnection)tvRight.Nodes[0].Nodes[0].Tag).Id == _currentConnId)))
            {
                this.rbAsSeenView.Enabled = true;
                this.rbAsSeenView.Checked = true;
            }
            else
            {
                if (this.rbAsSeenView.Checked) this.rbFullyExpandedView.Checked = true;
                this.rbAsSeenView.Enabled = false;
            }
        }


        /// <summary>
        /// Both radio buttons use this handler; the combo box is usable only while the common
        /// option is chosen.
        /// </summary>
        private void rbLcCheckedChanged(object sender, EventArgs e)
        {
            this.cbLC.Enabled = this.rbLCcommon.Checked;
        }
        #endregion


        #region Dispose

        /// <summary>
        /// ReleaseResources runs inside try so the base disposal still happens if it throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else 
                base.Dispose(false);
        }
        #endregion

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

    }
}
