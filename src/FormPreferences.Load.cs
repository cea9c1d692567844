using System;
using System.IO;
using System.Windows.Forms;
using MelneRel.Data;
using MelneRel.Common;

namespace MelneRel
{
	public partial class FormPreferences
	{
		/// Shows the kernel's preferences and the report logo.
		unsafe private void OptionsDialog_Load(object sender, EventArgs e)
		{
			StruAppPreferences* p = AppControllerInterop.GetPreferences((AppControllerViewBase*) WorkSpace.PreferencesController);

			cbExpertMode.Checked = p->ExpertMode != 0;
			cbOpenGlobal.Checked = p->OpenGlobal != 0;
			rbShowCn.Checked = p->SelectConn != 0;
			rbShowPr.Checked = p->SelectConn == 0;
			chbFraction.Checked = p->UseFractions != 0;
			cmbDecimal.Value = Math.Max(cmbDecimal.Minimum, Math.Min(cmbDecimal.Maximum, p->DecimalsInGrid));
			cmbDecimalR.Value = Math.Max(cmbDecimalR.Minimum, Math.Min(cmbDecimalR.Maximum, p->DecimalsInView));

			_logoPath = Config.GetValue("Report", "LogoPath", "");
			_logoType = p->LogoType;
			rbLogoEmpty.Checked = _logoType == 1;
			rbLogoDALDEVAN.Checked = _logoType == 0;
			rbLogoImage.Checked = _logoType == 2;

			txtDBPath.Text = WorkSpace.AppProperties.DataBaseDir;
			helpFile = WorkSpace.AppProperties.HelpFilePath;
			btnHelp.Enabled = File.Exists(helpFile);
		}
	}
}
