using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MelneRel.Data;
using MelneRel.Common;

namespace MelneRel
{
	public  partial class FormPreferences: BaseForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.LinkLabel lnkLogoImage;
		private System.Windows.Forms.Label lbLogoPath;
		private System.Windows.Forms.RadioButton rbLogoImage;
		private System.Windows.Forms.RadioButton rbLogoDALDEVAN;
		private System.Windows.Forms.RadioButton rbLogoEmpty;
		private System.Windows.Forms.PictureBox logoImage;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox cbOpenGlobal;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.NumericUpDown cmbDecimalR;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbShowCn;
		private System.Windows.Forms.RadioButton rbShowPr;
		private System.Windows.Forms.CheckBox chbFraction;
		private System.Windows.Forms.NumericUpDown cmbDecimal;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cbExpertMode;
		private System.Windows.Forms.TabControl tabControl1;
		private Button btnOK;
		private Button btnDbPath;
		private Label label3;
		private Label txtDBPath;
		private Button btnHelp;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lnkLogoImage = new System.Windows.Forms.LinkLabel();
            this.lbLogoPath = new System.Windows.Forms.Label();
            this.rbLogoImage = new System.Windows.Forms.RadioButton();
            this.rbLogoDALDEVAN = new System.Windows.Forms.RadioButton();
            this.rbLogoEmpty = new System.Windows.Forms.RadioButton();
            this.logoImage = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbOpenGlobal = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbDecimalR = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbShowCn = new System.Windows.Forms.RadioButton();
            this.rbShowPr = new System.Windows.Forms.RadioButton();
            this.chbFraction = new System.Windows.Forms.CheckBox();
            this.cmbDecimal = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbExpertMode = new System.Windows.Forms.CheckBox();
            this.txtDBPath = new System.Windows.Forms.Label();
            this.btnDbPath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoImage)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDecimalR)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDecimal)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.lnkLogoImage);
            this.tabPage2.Controls.Add(this.lbLogoPath);
            this.tabPage2.Controls.Add(this.rbLogoImage);
            this.tabPage2.Controls.Add(this.rbLogoDALDEVAN);
            this.tabPage2.Controls.Add(this.rbLogoEmpty);
            this.tabPage2.Controls.Add(this.logoImage);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(383, 306);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Report Logo";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(243, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 21);
            this.label7.TabIndex = 8;
            this.label7.Text = "Height - 83 px";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(243, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 21);
            this.label6.TabIndex = 7;
            this.label6.Text = "Width - 200 px";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(243, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "Image Size:";
            // 
            // lnkLogoImage
            // 
            this.lnkLogoImage.AutoSize = true;
            this.lnkLogoImage.Location = new System.Drawing.Point(170, 163);
            this.lnkLogoImage.Name = "lnkLogoImage";
            this.lnkLogoImage.Size = new System.Drawing.Size(51, 21);
            this.lnkLogoImage.TabIndex = 5;
            this.lnkLogoImage.TabStop = true;
            this.lnkLogoImage.Text = "Select";
            this.lnkLogoImage.Visible = false;
            this.lnkLogoImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLogoImage_LinkClicked);
            // 
            // lbLogoPath
            // 
            this.lbLogoPath.AutoEllipsis = true;
            this.lbLogoPath.Location = new System.Drawing.Point(3, 180);
            this.lbLogoPath.Name = "lbLogoPath";
            this.lbLogoPath.Size = new System.Drawing.Size(331, 41);
            this.lbLogoPath.TabIndex = 4;
            this.lbLogoPath.Visible = false;
            // 
            // rbLogoImage
            // 
            this.rbLogoImage.AutoSize = true;
            this.rbLogoImage.Location = new System.Drawing.Point(13, 161);
            this.rbLogoImage.Name = "rbLogoImage";
            this.rbLogoImage.Size = new System.Drawing.Size(151, 21);
            this.rbLogoImage.TabIndex = 3;
            this.rbLogoImage.Text = "Use Custom Image:";
            this.rbLogoImage.UseVisualStyleBackColor = true;
            this.rbLogoImage.CheckedChanged += new System.EventHandler(this.rbLogo_CheckedChanged);
            // 
            // rbLogoDALDEVAN
            // 
            this.rbLogoDALDEVAN.AutoSize = true;
            this.rbLogoDALDEVAN.Location = new System.Drawing.Point(13, 134);
            this.rbLogoDALDEVAN.Name = "rbLogoDALDEVAN";
            this.rbLogoDALDEVAN.Size = new System.Drawing.Size(161, 21);
            this.rbLogoDALDEVAN.TabIndex = 2;
            this.rbLogoDALDEVAN.Text = "Use DALDEVAN Tech Logo";
            this.rbLogoDALDEVAN.UseVisualStyleBackColor = true;
            this.rbLogoDALDEVAN.CheckedChanged += new System.EventHandler(this.rbLogo_CheckedChanged);
            // 
            // rbLogoEmpty
            // 
            this.rbLogoEmpty.AutoSize = true;
            this.rbLogoEmpty.Checked = true;
            this.rbLogoEmpty.Location = new System.Drawing.Point(13, 107);
            this.rbLogoEmpty.Name = "rbLogoEmpty";
            this.rbLogoEmpty.Size = new System.Drawing.Size(136, 21);
            this.rbLogoEmpty.TabIndex = 1;
            this.rbLogoEmpty.TabStop = true;
            this.rbLogoEmpty.Text = "Do not Use Logo";
            this.rbLogoEmpty.UseVisualStyleBackColor = true;
            this.rbLogoEmpty.CheckedChanged += new System.EventHandler(this.rbLogo_CheckedChanged);
            // 
            // logoImage
            // 
            this.logoImage.BackColor = System.Drawing.Color.White;
            this.logoImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logoImage.Location = new System.Drawing.Point(30, 14);
            this.logoImage.Name = "logoImage";
            this.logoImage.Size = new System.Drawing.Size(200, 83);
            this.logoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoImage.TabIndex = 0;
            this.logoImage.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(270, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "Cancel";
            // 
            // cbOpenGlobal
            // 
            this.cbOpenGlobal.Location = new System.Drawing.Point(10, 55);
            this.cbOpenGlobal.Name = "cbOpenGlobal";
            this.cbOpenGlobal.Size = new System.Drawing.Size(415, 20);
            this.cbOpenGlobal.TabIndex = 30;
            this.cbOpenGlobal.Text = "Open the Global Parameters after New Project Creation";
            this.cbOpenGlobal.UseVisualStyleBackColor = true;
            this.cbOpenGlobal.CheckedChanged += new System.EventHandler(this.OptionChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbDecimalR);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cbOpenGlobal);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.chbFraction);
            this.tabPage1.Controls.Add(this.cmbDecimal);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cbExpertMode);
            this.tabPage1.Controls.Add(this.txtDBPath);
            this.tabPage1.Controls.Add(this.btnDbPath);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(435, 306);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmbDecimalR
            // 
            this.cmbDecimalR.Location = new System.Drawing.Point(326, 191);
            this.cmbDecimalR.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.cmbDecimalR.Name = "cmbDecimalR";
            this.cmbDecimalR.Size = new System.Drawing.Size(68, 27);
            this.cmbDecimalR.TabIndex = 31;
            this.cmbDecimalR.ValueChanged += new System.EventHandler(this.OptionChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 188);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(270, 23);
            this.label8.TabIndex = 32;
            this.label8.Text = "Decimal Places in Reports and Views:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbShowCn);
            this.groupBox2.Controls.Add(this.rbShowPr);
            this.groupBox2.Location = new System.Drawing.Point(13, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(407, 55);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "After Creating of New Connection Show:";
            // 
            // rbShowCn
            // 
            this.rbShowCn.Location = new System.Drawing.Point(163, 20);
            this.rbShowCn.Name = "rbShowCn";
            this.rbShowCn.Size = new System.Drawing.Size(194, 24);
            this.rbShowCn.TabIndex = 8;
            this.rbShowCn.Text = "New Connection";
            this.rbShowCn.CheckedChanged += new System.EventHandler(this.rbShow_CheckedChanged);
            // 
            // rbShowPr
            // 
            this.rbShowPr.Location = new System.Drawing.Point(27, 20);
            this.rbShowPr.Name = "rbShowPr";
            this.rbShowPr.Size = new System.Drawing.Size(128, 24);
            this.rbShowPr.TabIndex = 7;
            this.rbShowPr.Text = "Project";
            this.rbShowPr.CheckedChanged += new System.EventHandler(this.rbShow_CheckedChanged);
            // 
            // chbFraction
            // 
            this.chbFraction.Location = new System.Drawing.Point(10, 31);
            this.chbFraction.Name = "chbFraction";
            this.chbFraction.Size = new System.Drawing.Size(415, 20);
            this.chbFraction.TabIndex = 28;
            this.chbFraction.Text = "Display feet, inches in the results using fractions?";
            this.chbFraction.CheckedChanged += new System.EventHandler(this.OptionChanged);
            // 
            // cmbDecimal
            // 
            this.cmbDecimal.Location = new System.Drawing.Point(326, 161);
            this.cmbDecimal.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.cmbDecimal.Name = "cmbDecimal";
            this.cmbDecimal.Size = new System.Drawing.Size(68, 27);
            this.cmbDecimal.TabIndex = 26;
            this.cmbDecimal.ValueChanged += new System.EventHandler(this.OptionChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(270, 23);
            this.label2.TabIndex = 27;
            this.label2.Text = "Decimal Places in Property Grid:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbExpertMode
            // 
            this.cbExpertMode.Location = new System.Drawing.Point(10, 7);
            this.cbExpertMode.Name = "cbExpertMode";
            this.cbExpertMode.Size = new System.Drawing.Size(415, 20);
            this.cbExpertMode.TabIndex = 25;
            this.cbExpertMode.Text = "Show expanded properties for Components";
            this.cbExpertMode.CheckedChanged += new System.EventHandler(this.OptionChanged);
            // 
            // txtDBPath
            // 
            this.txtDBPath.BackColor = System.Drawing.SystemColors.Info;
            this.txtDBPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDBPath.Location = new System.Drawing.Point(13, 244);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.Size = new System.Drawing.Size(373, 50);
            this.txtDBPath.TabIndex = 3;
            // 
            // btnDbPath
            // 
            this.btnDbPath.Location = new System.Drawing.Point(392, 244);
            this.btnDbPath.Name = "btnDbPath";
            this.btnDbPath.Size = new System.Drawing.Size(28, 23);
            this.btnDbPath.TabIndex = 2;
            this.btnDbPath.Text = "...";
            this.btnDbPath.UseVisualStyleBackColor = true;
            this.btnDbPath.Click += new System.EventHandler(this.btnDbPath_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 217);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "Path to Steel Shapes Databases:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(7, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(443, 338);
            this.tabControl1.TabIndex = 33;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(182, 374);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(356, 374);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 34;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // FormPreferences
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(453, 411);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPreferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.OptionsDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DialogPreferences_HelpRequested);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoImage)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDecimalR)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDecimal)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
