using System;
using System.Reflection;

namespace MelneRel
{
	public partial class DialogAbout
	{
		/// Version of this program; no licence key is installed here.
		private void DialogAbout_Load(object sender, EventArgs e)
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			this.lblProgramVersion.Text = "MelneRel Version " + version.Major + "." + version.Minor + "." + version.Build;
			uint keyId = Module1.SPL_getKeyId(Module1.getApplicationId());
			this.lblKeyId.Text = keyId == 0 ? "No License (Key ID: none)" : "Standalone License (Key ID: " + keyId + ")";
		}
	}
}
