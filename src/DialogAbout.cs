/*
 * Builds a fixed-size About window of labels, an image read from the form's resources and an OK
 * button that is also the cancel button, so Escape closes it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace MelneRel
{
	public partial class DialogAbout : BaseForm
	{
		private Label label4;

		private Label label3;

		private Label lblKeyId;

		private Label lblProgramVersion;

		private PictureBox pictureBox1;

		private Button btnOK;

		private Label lblInstallInfo;

		private Container components;

		public DialogAbout()
		{
			bool initialized = false;
			// If InitializeComponent throws, the finally block disposes the half-built form before
			// the exception propagates.
			try
			{
				this.InitializeComponent();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogAbout));
			this.label4 = new Label();
			this.label3 = new Label();
			this.lblKeyId = new Label();
			this.lblProgramVersion = new Label();
			this.pictureBox1 = new PictureBox();
			this.btnOK = new Button();
			this.lblInstallInfo = new Label();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.label4.Anchor = AnchorStyles.Top;
			this.label4.ForeColor = Color.DarkBlue;
			this.label4.Location = new Point(3, 263);
			this.label4.Margin = new Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(333, 25);
			this.label4.TabIndex = 27;
			this.label4.Text = "All Rights Reserved";
			this.label4.TextAlign = ContentAlignment.MiddleCenter;
			this.label3.Anchor = AnchorStyles.Top;
			this.label3.ForeColor = Color.DarkBlue;
			this.label3.Location = new Point(3, 236);
			this.label3.Margin = new Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(333, 25);
			this.label3.TabIndex = 26;
			this.label3.Text = "Copyright (c) 2013 DALDEVAN Technologies, LLC";
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			this.lblKeyId.Anchor = AnchorStyles.Top;
			this.lblKeyId.ForeColor = Color.DarkBlue;
			this.lblKeyId.Location = new Point(3, 182);
			this.lblKeyId.Margin = new Padding(4, 0, 4, 0);
			this.lblKeyId.Name = "lblKeyId";
			this.lblKeyId.Size = new Size(333, 25);
			this.lblKeyId.TabIndex = 24;
			this.lblKeyId.Text = "Standalone License (Key ID: 12345679)";
			this.lblKeyId.TextAlign = ContentAlignment.MiddleCenter;
			this.lblProgramVersion.Anchor = AnchorStyles.Top;
			this.lblProgramVersion.ForeColor = Color.DarkBlue;
			this.lblProgramVersion.Location = new Point(3, 155);
			this.lblProgramVersion.Margin = new Padding(4, 0, 4, 0);
			this.lblProgramVersion.Name = "lblProgramVersion";
			this.lblProgramVersion.Size = new Size(333, 25);
			this.lblProgramVersion.TabIndex = 23;
			this.lblProgramVersion.Text = "MelneRel Version 1.0.0";
			this.lblProgramVersion.TextAlign = ContentAlignment.MiddleCenter;
			this.pictureBox1.Anchor = AnchorStyles.Top;
			this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(93, 9);
			this.pictureBox1.Margin = new Padding(4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(152, 141);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			this.btnOK.Anchor = AnchorStyles.Top;
			this.btnOK.BackColor = SystemColors.Control;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(133, 294);
			this.btnOK.Margin = new Padding(4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.TabIndex = 21;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.lblInstallInfo.ForeColor = Color.DarkBlue;
			this.lblInstallInfo.Location = new Point(3, 209);
			this.lblInstallInfo.Margin = new Padding(4, 0, 4, 0);
			this.lblInstallInfo.Name = "lblInstallInfo";
			this.lblInstallInfo.Size = new Size(333, 25);
			this.lblInstallInfo.TabIndex = 25;
			this.lblInstallInfo.Text = "Standalone Install";
			this.lblInstallInfo.TextAlign = ContentAlignment.MiddleCenter;
			base.BackColor = Color.DarkGray;
			base.CancelButton = this.btnOK;
			base.ClientSize = new Size(339, 338);
			base.Controls.Add(this.lblInstallInfo);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.lblKeyId);
			base.Controls.Add(this.lblProgramVersion);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.btnOK);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DialogAbout";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About This Program";
			base.Load += this.DialogAbout_Load;
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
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
