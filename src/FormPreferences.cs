/*
 * Edits the application preferences. Control change handlers only record choices and enable OK.
 * SaveSettings, run by OK, writes each value both into the native preferences struct from
 * AppControllerInterop and into Config, hands the struct back to the controller and raises a
 * preferences-changed event. The database folder button changes
 * WorkSpace.AppProperties.DataBaseDir at once and keeps the earlier folder in _oldDataBaseDir.
 * SaveSettings compares against that earlier folder to decide whether to persist the new one and
 * set Message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MelneRel.Data;
using MelneRel.Common;

namespace MelneRel
{
	public  partial class FormPreferences : BaseForm
	{
        private string helpFile;

		/// <summary>
		/// 0 when the built-in logo radio button is checked, 2 for a custom image, 1 for no logo;
		/// it is stored in the preferences struct and Config on save.
		/// </summary>
		private int _logoType;
		private string _logoPath;

		private string _message;

		/// <summary>
		/// Null until the user first picks a folder; after that it keeps the folder from before
		/// that first pick, so later picks are still compared with it.
		/// </summary>
		private string _oldDataBaseDir;

		public FormPreferences()
		{
			_message = "";

			InitializeComponent();
		}

		/// <summary>
		/// Empty unless SaveSettings stored a new database folder, in which case it holds a restart
		/// notice for the caller to show.
		/// </summary>
		public string Message
		{
			get { return _message; }
		}

		#region Private Methods

		unsafe private void SaveSettings()
		{
			Cursor = Cursors.WaitCursor;

			// Fields are written through this pointer, and SetPreferences below then passes the
			// same struct back to the controller.
			StruAppPreferences* p = AppControllerInterop.GetPreferences((AppControllerViewBase*) WorkSpace.PreferencesController);

			p->ExpertMode = (byte) (cbExpertMode.Checked ? 1 : 0);
			Config.SetValue("Preferences", "ExpertMode", cbExpertMode.Checked);

			p->OpenGlobal = (byte) (cbOpenGlobal.Checked ? 1 : 0);
			Config.SetValue("Preferences", "OpenGlobal", cbOpenGlobal.Checked);

			p->SelectConn = (byte) (rbShowCn.Checked ? 1 : 0);
			Config.SetValue("Preferences", "SelectConn", rbShowCn.Checked);

			p->UseFractions = (byte) (chbFraction.Checked ? 1 : 0);
			Config.SetValue("Preferences", "UseFractions", chbFraction.Checked);

			p->DecimalsInGrid = (Int32) cmbDecimal.Value;
			Config.SetValue("Preferences", "DecimalsInGrid", p->DecimalsInGrid);

			p->DecimalsInView = (Int32) cmbDecimalR.Value;
			Config.SetValue("Preferences", "DecimalsInView", p->DecimalsInView);

			p->LogoType = _logoType;
			Config.SetValue("Preferences", "LogoType", p->LogoType);

			// The new folder goes into Config only if it differs from the earlier one and exists;
			// otherwise DataBaseDir is changed in memory but not persisted.
			if (_oldDataBaseDir != null && !(WorkSpace.AppProperties.DataBaseDir.Equals(_oldDataBaseDir)))
			{
				if (System.IO.Directory.Exists(WorkSpace.AppProperties.DataBaseDir))
				{
					MelneRel.Common.Config.SetValue("Preferences", "DataBaseDir", WorkSpace.AppProperties.DataBaseDir);
					_message = "You will need to restart the program in order to have" +
						"\nall the modified preferences go into effect!";
				}
			}

			// controllers update events
			AppControllerInterop.SetPreferences(WorkSpace.PreferencesController, p);

			// config format for general strings
			string strNew;

			// Builds a number format from the decimal count, e.g. 3 gives "0.000" and 0 gives
			// "0.".
			strNew = "0." + new string('0', p->DecimalsInGrid);
			MelneRel.Common.Config.SetValue("Units", "Decimal", strNew);

			strNew = "0." + new string('0', p->DecimalsInView);
			MelneRel.Common.Config.SetValue("View2D", "Decimal", strNew);

			// Report Image Logo
			MelneRel.Common.Config.SetValue("Report", "LogoPath", _logoPath);

			WorkSpace.EventsManager.RaisePreferencesChanged(this);

			Cursor = Cursors.Default;
		}
		#endregion

		#region Events
		/// <summary>
		/// Both buttons share this handler. Setting the other button raises it again for that
		/// button, which then sets the first button to the state it already has, so the pair stays
		/// opposite.
		/// </summary>
		private void rbShow_CheckedChanged(object sender, EventArgs e)
		{
			if (sender.Equals(rbShowCn))
			{
				rbShowPr.Checked = !(rbShowCn.Checked);
			}
			else 
			{
				rbShowCn.Checked = !(rbShowPr.Checked);
			}
			btnOK.Enabled = true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SaveSettings();
		}

		private void OptionChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = true;
		}

		private void rbLogo_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking a button also raises CheckedChanged. This test lets only the newly
			// checked button change _logoType and the preview, though OK is enabled either way.
			if (((RadioButton)sender).Checked)
			{
				if (sender.Equals(rbLogoDALDEVAN)) 
				{
					lbLogoPath.Visible = false;
					lnkLogoImage.Visible = false;

					_logoType = 0;
				}
				else if (sender.Equals(rbLogoImage))
				{
					lbLogoPath.Visible = true;
					lbLogoPath.Text = _logoPath;
					lnkLogoImage.Visible = true;

					_logoType = 2;
				}
				else 
				{
					lbLogoPath.Visible = false;
					lnkLogoImage.Visible = false;

					_logoType = 1;
				}

				logoImage.Image = DrawUtil.CreateLogo(_logoType, _logoPath, WorkSpace.AppProperties.LogoPath);
			}

			btnOK.Enabled = true;
		}

		/// <summary>
		/// FindFile changes _logoPath only when a file is chosen; the preview is redrawn either way
		/// with the current _logoType.
		/// </summary>
		private void lnkLogoImage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FindFile();

			logoImage.Image = DrawUtil.CreateLogo(_logoType, _logoPath, WorkSpace.AppProperties.LogoPath);

			btnOK.Enabled = true;
		}

		private void FindFile()
		{
			OpenFileDialog fileDlg = new OpenFileDialog();

			fileDlg.Filter = "Image Files (*.jpg, *.bmp, *.png)|*.jpg; *.bmp; *.png";
			fileDlg.FilterIndex = 1;
			fileDlg.RestoreDirectory = true;
			
			if (fileDlg.ShowDialog() == DialogResult.OK) 
			{
				string path;
				path = fileDlg.FileName;

				_logoPath = path;
				lbLogoPath.Text = path;

				// Stored in Config at once, so the chosen path persists even if the form is later
				// cancelled.
				MelneRel.Common.Config.SetValue("Report", "LogoPath", _logoPath);
			}
		}

		#region Help

		private void DialogPreferences_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            // F1 opens the same help as the Help button, but only when the help file exists.
            if (File.Exists(helpFile))
                this.btnHelp_Click(this, null);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, helpFile, HelpNavigator.TableOfContents);

			// After the table of contents, shows the topic for the current tab: index 0 uses 1300
			// and index 1 uses 1310.
			switch (tabControl1.SelectedIndex) 
			{
				case 0:
					Help.ShowHelp(this, helpFile, HelpNavigator.TopicId, "1300");
					break;

				case 1:
					Help.ShowHelp(this, helpFile, HelpNavigator.TopicId, "1310");
					break;
			}
		}

		#endregion

		#endregion

		private void btnDbPath_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog openFldDlg = new FolderBrowserDialog();
			openFldDlg.Description = "Select the directory that you want to use as databases folder.";
			openFldDlg.ShowNewFolderButton = false;
			openFldDlg.SelectedPath = WorkSpace.AppProperties.DataBaseDir;

			if (openFldDlg.ShowDialog() == DialogResult.OK) 
			{
				string path;
				path = openFldDlg.SelectedPath;
				DirectoryInfo dirInfo = new DirectoryInfo(path);
				// If the folder has no *.fil files, the user must answer Yes to go on; No leaves
				// everything unchanged.
				if (dirInfo.GetFiles("*.fil").Length <= 0)
				{
					if(MessageBox.Show("Selected directory does not contains any database file (*. FIL).\nDo you want to continue?",
						"MelneRel", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
				}

				if (_oldDataBaseDir == null)
					_oldDataBaseDir = WorkSpace.AppProperties.DataBaseDir;

				WorkSpace.AppProperties.DataBaseDir = path;
				txtDBPath.Text = WorkSpace.AppProperties.DataBaseDir;
				btnOK.Enabled = true;
			}
		}
	}
}
