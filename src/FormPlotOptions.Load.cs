using System;
using System.IO;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
	public partial class FormPlotOptions
	{
		/// Shows the saved view options; OK and Apply wait for a change.
		private unsafe void PlotDialog_Load(object sender, EventArgs e)
		{
			this.Controller = WorkSpace.PreferencesController;
			this.helpFile = WorkSpace.AppProperties.HelpFilePath;

			this.cbProjection.Checked = Config.GetValue("View3D", "pProjection", true);
			this.cb3DSelection.Checked = Config.GetValue("View3D", "Highlight3D", true);
			this.cbRotate.Checked = Config.GetValue("View3D", "Rotate3D", false);
			this._3dViewMode = Config.GetValue("View3D", "viewMode", 0);
			this.rm3DMode1.Checked = this._3dViewMode == 1;
			this.rm3DMode0.Checked = this._3dViewMode != 1;

			this.cb2DSelection.Checked = Config.GetValue("View2D", "Highlight2D", true);
			int grid = Config.GetValue("View2D", "grid", 0);
			this.cbGrid.Checked = Config.GetValue("View2D", "ShowGrid", true) && grid != 0;
			this.pnlGrid.Enabled = this.cbGrid.Checked;
			this.rbGridDots.Checked = grid == 1;
			this.rbGridLines.Checked = grid == 2;
			this.rbGridRulers.Checked = grid == 3;
			this._2dViewGrid = grid;

			this.btnOK.Enabled = false;
			this.btnApply.Enabled = false;
		}
	}
}
