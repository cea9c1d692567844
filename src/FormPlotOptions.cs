/*
 * A tabbed dialog for 3D and 2D plot display options. Checkbox and radio-button handlers record
 * choices in _3dViewMode and _2dViewGrid and enable OK and Apply. SaveSettings writes every value
 * to Config under "View3D" or "View2D", copies them back into the preferences struct reached
 * through the controller pointer, and then raises the plot-options-changed event. OK and Apply
 * both save; Apply also disables both buttons until the next change.
 */
using MelneRel.Common;
using MelneRel.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace MelneRel
{
	public partial class FormPlotOptions : BaseForm
	{
		private string helpFile;

		/// <summary>
		/// Taken from WorkSpace.PreferencesController in the constructor; SaveSettings passes it to
		/// Module1.GetPreferences to reach the struct it fills.
		/// </summary>
		private unsafe AppControllerViewPreferences* Controller;

		private Button btnCancel;

		private Button btnOK;

		private Container components;

		private Button btnApply;

		private TabPage tab2d;

		private GroupBox groupBox1;

		private Panel pnlGrid;

		private RadioButton rbGridRulers;

		private RadioButton rbGridLines;

		private RadioButton rbGridDots;

		private CheckBox cb2DSelection;

		private CheckBox cbGrid;

		private TabPage tab3d;

		private GroupBox group3D;

		private CheckBox cbRotate;

		private GroupBox group3DMode;

		private RadioButton rm3DMode1;

		private RadioButton rm3DMode0;

		private CheckBox cb3DSelection;

		private CheckBox cbProjection;

		private TabControl tabOptions;

		/// <summary>
		/// 0 for Normal View and 1 for Transparent View, stored as View3D/viewMode.
		/// </summary>
		private int _3dViewMode;

		private Button btnHelp;

		/// <summary>
		/// 0 with the grid off, 1 for dots, 2 for lines, 3 for rulers; stored as View2D/grid.
		/// </summary>
		private int _2dViewGrid;

		public unsafe FormPlotOptions()
		{
			bool initialized = false;
			// If setup throws, the finally block disposes the half-built form before the exception
			// propagates.
			try
			{
				this.InitializeComponent();
				this.Controller = WorkSpace.PreferencesController;
				this._3dViewMode = 0;
				this.rm3DMode0.CheckedChanged += this.rm3DMode_CheckedChanged;
				this.rm3DMode1.CheckedChanged += this.rm3DMode_CheckedChanged;
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.btnApply = new Button();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.tab2d = new TabPage();
			this.groupBox1 = new GroupBox();
			this.pnlGrid = new Panel();
			this.rbGridRulers = new RadioButton();
			this.rbGridLines = new RadioButton();
			this.rbGridDots = new RadioButton();
			this.cb2DSelection = new CheckBox();
			this.cbGrid = new CheckBox();
			this.tab3d = new TabPage();
			this.group3D = new GroupBox();
			this.cbRotate = new CheckBox();
			this.group3DMode = new GroupBox();
			this.rm3DMode1 = new RadioButton();
			this.rm3DMode0 = new RadioButton();
			this.cb3DSelection = new CheckBox();
			this.cbProjection = new CheckBox();
			this.tabOptions = new TabControl();
			this.btnHelp = new Button();
			this.tab2d.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlGrid.SuspendLayout();
			this.tab3d.SuspendLayout();
			this.group3D.SuspendLayout();
			this.group3DMode.SuspendLayout();
			this.tabOptions.SuspendLayout();
			base.SuspendLayout();
			this.btnApply.Enabled = false;
			this.btnApply.FlatStyle = FlatStyle.Popup;
			this.btnApply.Location = new Point(102, 296);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new Size(75, 23);
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += this.btnApply_Click;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FlatStyle = FlatStyle.Popup;
			this.btnCancel.Location = new Point(190, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnOK.Enabled = false;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.FlatStyle = FlatStyle.Popup;
			this.btnOK.Location = new Point(14, 296);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += this.btnOK_Click;
			this.tab2d.Controls.Add(this.groupBox1);
			this.tab2d.Location = new Point(4, 22);
			this.tab2d.Name = "tab2d";
			this.tab2d.Size = new Size(342, 254);
			this.tab2d.TabIndex = 2;
			this.tab2d.Text = "2D View";
			this.tab2d.UseVisualStyleBackColor = true;
			this.groupBox1.Controls.Add(this.pnlGrid);
			this.groupBox1.Controls.Add(this.cb2DSelection);
			this.groupBox1.Controls.Add(this.cbGrid);
			this.groupBox1.Location = new Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(326, 216);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "2DView";
			this.pnlGrid.Controls.Add(this.rbGridRulers);
			this.pnlGrid.Controls.Add(this.rbGridLines);
			this.pnlGrid.Controls.Add(this.rbGridDots);
			this.pnlGrid.Location = new Point(32, 44);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new Size(187, 88);
			this.pnlGrid.TabIndex = 2;
			this.rbGridRulers.Location = new Point(8, 56);
			this.rbGridRulers.Name = "rbGridRulers";
			this.rbGridRulers.Size = new Size(176, 24);
			this.rbGridRulers.TabIndex = 2;
			this.rbGridRulers.Text = "Rulers";
			this.rbGridRulers.CheckedChanged += this.rm2DMode_CheckedChanged;
			this.rbGridLines.Location = new Point(8, 32);
			this.rbGridLines.Name = "rbGridLines";
			this.rbGridLines.Size = new Size(176, 24);
			this.rbGridLines.TabIndex = 1;
			this.rbGridLines.Text = "Lines";
			this.rbGridLines.CheckedChanged += this.rm2DMode_CheckedChanged;
			this.rbGridDots.Location = new Point(8, 8);
			this.rbGridDots.Name = "rbGridDots";
			this.rbGridDots.Size = new Size(176, 24);
			this.rbGridDots.TabIndex = 0;
			this.rbGridDots.Text = "Dots";
			this.rbGridDots.CheckedChanged += this.rm2DMode_CheckedChanged;
			this.cb2DSelection.Location = new Point(8, 176);
			this.cb2DSelection.Name = "cb2DSelection";
			this.cb2DSelection.Size = new Size(296, 24);
			this.cb2DSelection.TabIndex = 3;
			this.cb2DSelection.Text = "Highlight on the Fly";
			this.cb2DSelection.CheckedChanged += this.OptionChanged;
			this.cbGrid.Location = new Point(8, 24);
			this.cbGrid.Name = "cbGrid";
			this.cbGrid.Size = new Size(296, 24);
			this.cbGrid.TabIndex = 1;
			this.cbGrid.Text = "Show Grid";
			this.cbGrid.CheckedChanged += this.cbGrid_CheckedChanged;
			this.tab3d.Controls.Add(this.group3D);
			this.tab3d.Location = new Point(4, 22);
			this.tab3d.Name = "tab3d";
			this.tab3d.Size = new Size(342, 254);
			this.tab3d.TabIndex = 0;
			this.tab3d.Text = "3D View";
			this.tab3d.UseVisualStyleBackColor = true;
			this.group3D.Controls.Add(this.cbRotate);
			this.group3D.Controls.Add(this.group3DMode);
			this.group3D.Controls.Add(this.cb3DSelection);
			this.group3D.Controls.Add(this.cbProjection);
			this.group3D.Location = new Point(8, 8);
			this.group3D.Name = "group3D";
			this.group3D.Size = new Size(326, 216);
			this.group3D.TabIndex = 0;
			this.group3D.TabStop = false;
			this.group3D.Text = "3DView";
			this.cbRotate.Location = new Point(8, 50);
			this.cbRotate.Name = "cbRotate";
			this.cbRotate.Size = new Size(312, 24);
			this.cbRotate.TabIndex = 2;
			this.cbRotate.Text = "Rotate View";
			this.cbRotate.CheckedChanged += this.OptionChanged;
			this.group3DMode.Controls.Add(this.rm3DMode1);
			this.group3DMode.Controls.Add(this.rm3DMode0);
			this.group3DMode.Location = new Point(10, 74);
			this.group3DMode.Name = "group3DMode";
			this.group3DMode.Size = new Size(264, 86);
			this.group3DMode.TabIndex = 3;
			this.group3DMode.TabStop = false;
			this.group3DMode.Text = "View Mode";
			this.rm3DMode1.Location = new Point(24, 50);
			this.rm3DMode1.Name = "rm3DMode1";
			this.rm3DMode1.Size = new Size(216, 24);
			this.rm3DMode1.TabIndex = 1;
			this.rm3DMode1.Text = "Transparent View";
			this.rm3DMode0.Location = new Point(24, 22);
			this.rm3DMode0.Name = "rm3DMode0";
			this.rm3DMode0.Size = new Size(216, 24);
			this.rm3DMode0.TabIndex = 0;
			this.rm3DMode0.Text = "Normal View";
			this.cb3DSelection.Location = new Point(8, 176);
			this.cb3DSelection.Name = "cb3DSelection";
			this.cb3DSelection.Size = new Size(312, 24);
			this.cb3DSelection.TabIndex = 1;
			this.cb3DSelection.Text = "Highlight on the Fly";
			this.cb3DSelection.CheckedChanged += this.OptionChanged;
			this.cbProjection.Location = new Point(8, 24);
			this.cbProjection.Name = "cbProjection";
			this.cbProjection.Size = new Size(288, 24);
			this.cbProjection.TabIndex = 0;
			this.cbProjection.Text = "Use Perspective Projection";
			this.cbProjection.CheckedChanged += this.OptionChanged;
			this.tabOptions.Controls.Add(this.tab3d);
			this.tabOptions.Controls.Add(this.tab2d);
			this.tabOptions.Location = new Point(8, 10);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.SelectedIndex = 0;
			this.tabOptions.Size = new Size(350, 280);
			this.tabOptions.TabIndex = 1;
			this.btnHelp.FlatStyle = FlatStyle.Popup;
			this.btnHelp.Location = new Point(275, 296);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(75, 23);
			this.btnHelp.TabIndex = 17;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += this.btnHelp_Click;
			this.AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(365, 328);
			base.Controls.Add(this.btnHelp);
			base.Controls.Add(this.tabOptions);
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.AcceptButton = this.btnOK;
			base.CancelButton = this.btnCancel;
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "PlotDialog";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Plot Options";
			base.Load += this.PlotDialog_Load;
			base.HelpRequested += this.PlotDialog_HelpRequested;
			this.tab2d.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pnlGrid.ResumeLayout(false);
			this.tab3d.ResumeLayout(false);
			this.group3D.ResumeLayout(false);
			this.group3DMode.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private unsafe void SaveSettings()
		{
			// Values go to Config first and are read back, so the struct gets what Config returns;
			// the given defaults, such as true for pProjection, apply only if a key is missing.
			StruAppPreferences* preferences = Module1.GetPreferences((AppControllerViewBase*)this.Controller);
			Config.SetValue("View3D", "pProjection", this.cbProjection.Checked);
			Config.SetValue("View3D", "Highlight3D", this.cb3DSelection.Checked);
			Config.SetValue("View3D", "viewMode", this._3dViewMode);
			Config.SetValue("View3D", "Rotate3D", this.cbRotate.Checked);
			Config.SetValue("View2D", "Highlight2D", this.cb2DSelection.Checked);
			Config.SetValue("View2D", "ShowGrid", this.cbGrid.Checked);
			Config.SetValue("View2D", "grid", this._2dViewGrid);
			preferences->Projection3D = Config.GetValue("View3D", "pProjection", true);
			preferences->Highlight3D = Config.GetValue("View3D", "Highlight3D", true);
			preferences->Rotate3D = Config.GetValue("View3D", "Rotate3D", false);
			preferences->ViewMode3D = Config.GetValue("View3D", "viewMode", 0);
			preferences->Highlight2D = Config.GetValue("View2D", "Highlight2D", true);
			preferences->ShowGrid2D = Config.GetValue("View2D", "ShowGrid", true);
			preferences->Grid2D = Config.GetValue("View2D", "grid", 0);
			// Raised last, so handlers see the struct already updated.
			WorkSpace.EventsManager.RaisePlotOptionsChanged(this);
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			this.SaveSettings();
			// Apply keeps the dialog open, so both buttons stay disabled until the next change
			// enables them again.
			this.btnOK.Enabled = false;
			this.btnApply.Enabled = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// btnOK carries DialogResult.OK, so the form closes after this save.
			this.SaveSettings();
		}

		private void rm3DMode_CheckedChanged(object sender, EventArgs e)
		{
			// The value depends only on which button raised the event, not on its Checked state,
			// and the event also fires for the button losing its check.
			if (sender.Equals(this.rm3DMode1))
			{
				this._3dViewMode = 1;
			}
			else
			{
				this._3dViewMode = 0;
			}
			this.btnOK.Enabled = true;
			this.btnApply.Enabled = true;
		}

		private void rm2DMode_CheckedChanged(object sender, EventArgs e)
		{
			// Maps the raising button to 1, 2 or 3; any other sender gives 0.
			if (sender.Equals(this.rbGridDots))
			{
				this._2dViewGrid = 1;
			}
			else if (sender.Equals(this.rbGridLines))
			{
				this._2dViewGrid = 2;
			}
			else if (sender.Equals(this.rbGridRulers))
			{
				this._2dViewGrid = 3;
			}
			else
			{
				this._2dViewGrid = 0;
			}
			this.btnOK.Enabled = true;
			this.btnApply.Enabled = true;
		}

		private void cbGrid_CheckedChanged(object sender, EventArgs e)
		{
			// Turning the grid on enables the panel and selects Dots (value 1). Turning it off
			// disables the panel and stores 0, but leaves the previous radio button checked.
			this.pnlGrid.Enabled = this.cbGrid.Checked;
			if (this.cbGrid.Checked)
			{
				this.rbGridDots.Checked = true;
				this._2dViewGrid = 1;
			}
			else
			{
				this._2dViewGrid = 0;
			}
			this.btnOK.Enabled = true;
			this.btnApply.Enabled = true;
		}

		private void OptionChanged(object sender, EventArgs e)
		{
			this.btnOK.Enabled = true;
			this.btnApply.Enabled = true;
		}

		private void PlotDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// F1 reuses the Help button handler, but only when helpFile names an existing file.
			if (File.Exists(this.helpFile))
			{
				this.btnHelp_Click(this, null);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the contents, then a topic for the selected tab: 0 (3D View) gives 1200 and 1
			// (2D View) gives 1210.
			Help.ShowHelp(this, this.helpFile, HelpNavigator.TableOfContents);
			int selectedIndex = this.tabOptions.SelectedIndex;
			if (selectedIndex != 0)
			{
				if (selectedIndex == 1)
				{
					Help.ShowHelp(this, this.helpFile, HelpNavigator.TopicId, "1210");
				}
			}
			else
			{
				Help.ShowHelp(this, this.helpFile, HelpNavigator.TopicId, "1200");
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// On explicit disposal the components are released first, and the finally block still
			// runs the base disposal if that throws.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
