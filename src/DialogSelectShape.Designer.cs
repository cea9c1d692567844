namespace MelneRel {
	partial class DialogSelectShape {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSelectShape));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lstShape = new System.Windows.Forms.ListBox();
			this.cmbLib = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLib = new System.Windows.Forms.TextBox();
			this.picShape = new System.Windows.Forms.PictureBox();
			this.ilShape = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbShape9 = new System.Windows.Forms.RadioButton();
			this.rbShape8 = new System.Windows.Forms.RadioButton();
			this.rbShape7 = new System.Windows.Forms.RadioButton();
			this.rbShape6 = new System.Windows.Forms.RadioButton();
			this.rbShape5 = new System.Windows.Forms.RadioButton();
			this.rbShape4 = new System.Windows.Forms.RadioButton();
			this.rbShape3 = new System.Windows.Forms.RadioButton();
			this.rbShape2 = new System.Windows.Forms.RadioButton();
			this.rbShape1 = new System.Windows.Forms.RadioButton();
			this.lblD = new System.Windows.Forms.Label();
			this.lblW = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picShape)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(280, 299);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Location = new System.Drawing.Point(190, 299);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lstShape
			// 
			this.lstShape.Location = new System.Drawing.Point(8, 24);
			this.lstShape.Name = "lstShape";
			this.lstShape.Size = new System.Drawing.Size(168, 303);
			this.lstShape.TabIndex = 1;
			this.lstShape.SelectedIndexChanged += new System.EventHandler(this.lstShape_SelectedIndexChanged);
			this.lstShape.DoubleClick += new System.EventHandler(this.lstShape_DoubleClick);
			// 
			// cmbLib
			// 
			this.cmbLib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLib.Location = new System.Drawing.Point(182, 261);
			this.cmbLib.Name = "cmbLib";
			this.cmbLib.Size = new System.Drawing.Size(197, 21);
			this.cmbLib.TabIndex = 2;
			this.cmbLib.SelectedIndexChanged += new System.EventHandler(this.cmbLib_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.TabIndex = 90;
			this.label1.Text = "Select Item:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(182, 245);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(181, 16);
			this.label2.TabIndex = 91;
			this.label2.Text = "Database/Manufacturer:";
			// 
			// txtLib
			// 
			this.txtLib.Location = new System.Drawing.Point(339, 219);
			this.txtLib.Multiline = true;
			this.txtLib.Name = "txtLib";
			this.txtLib.ReadOnly = true;
			this.txtLib.Size = new System.Drawing.Size(176, 50);
			this.txtLib.TabIndex = 15;
			this.txtLib.Visible = false;
			// 
			// picShape
			// 
			this.picShape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picShape.Location = new System.Drawing.Point(182, 146);
			this.picShape.Name = "picShape";
			this.picShape.Size = new System.Drawing.Size(60, 60);
			this.picShape.TabIndex = 93;
			this.picShape.TabStop = false;
			// 
			// ilShape
			// 
			this.ilShape.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilShape.ImageStream")));
			this.ilShape.TransparentColor = System.Drawing.Color.Transparent;
			this.ilShape.Images.SetKeyName(0, "S91.PNG");
			this.ilShape.Images.SetKeyName(1, "S01.PNG");
			this.ilShape.Images.SetKeyName(2, "S02.PNG");
			this.ilShape.Images.SetKeyName(3, "S03.PNG");
			this.ilShape.Images.SetKeyName(4, "S04.PNG");
			this.ilShape.Images.SetKeyName(5, "S05.PNG");
			this.ilShape.Images.SetKeyName(6, "S06.PNG");
			this.ilShape.Images.SetKeyName(7, "S07.PNG");
			this.ilShape.Images.SetKeyName(8, "S08.PNG");
			this.ilShape.Images.SetKeyName(9, "S09.PNG");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbShape9);
			this.groupBox1.Controls.Add(this.rbShape8);
			this.groupBox1.Controls.Add(this.rbShape7);
			this.groupBox1.Controls.Add(this.rbShape6);
			this.groupBox1.Controls.Add(this.rbShape5);
			this.groupBox1.Controls.Add(this.rbShape4);
			this.groupBox1.Controls.Add(this.rbShape3);
			this.groupBox1.Controls.Add(this.rbShape2);
			this.groupBox1.Controls.Add(this.rbShape1);
			this.groupBox1.Location = new System.Drawing.Point(182, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 131);
			this.groupBox1.TabIndex = 103;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Shape Type";
			// 
			// rbShape9
			// 
			this.rbShape9.AutoSize = true;
			this.rbShape9.Enabled = false;
			this.rbShape9.Location = new System.Drawing.Point(92, 84);
			this.rbShape9.Name = "rbShape9";
			this.rbShape9.Size = new System.Drawing.Size(102, 17);
			this.rbShape9.TabIndex = 111;
			this.rbShape9.Tag = "9";
			this.rbShape9.Text = "Solid Round Bar";
			this.rbShape9.UseVisualStyleBackColor = true;
			this.rbShape9.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape8
			// 
			this.rbShape8.AutoSize = true;
			this.rbShape8.Enabled = false;
			this.rbShape8.Location = new System.Drawing.Point(92, 64);
			this.rbShape8.Name = "rbShape8";
			this.rbShape8.Size = new System.Drawing.Size(100, 17);
			this.rbShape8.TabIndex = 110;
			this.rbShape8.Tag = "8";
			this.rbShape8.Text = "Solid Rectangle";
			this.rbShape8.UseVisualStyleBackColor = true;
			this.rbShape8.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape7
			// 
			this.rbShape7.AutoSize = true;
			this.rbShape7.Enabled = false;
			this.rbShape7.Location = new System.Drawing.Point(92, 44);
			this.rbShape7.Name = "rbShape7";
			this.rbShape7.Size = new System.Drawing.Size(84, 17);
			this.rbShape7.TabIndex = 109;
			this.rbShape7.Tag = "7";
			this.rbShape7.Text = "Single Angle";
			this.rbShape7.UseVisualStyleBackColor = true;
			this.rbShape7.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape6
			// 
			this.rbShape6.AutoSize = true;
			this.rbShape6.Enabled = false;
			this.rbShape6.Location = new System.Drawing.Point(92, 24);
			this.rbShape6.Name = "rbShape6";
			this.rbShape6.Size = new System.Drawing.Size(89, 17);
			this.rbShape6.TabIndex = 108;
			this.rbShape6.Tag = "6";
			this.rbShape6.Text = "Double Angle";
			this.rbShape6.UseVisualStyleBackColor = true;
			this.rbShape6.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape5
			// 
			this.rbShape5.AutoSize = true;
			this.rbShape5.Enabled = false;
			this.rbShape5.Location = new System.Drawing.Point(9, 104);
			this.rbShape5.Name = "rbShape5";
			this.rbShape5.Size = new System.Drawing.Size(43, 17);
			this.rbShape5.TabIndex = 107;
			this.rbShape5.Tag = "5";
			this.rbShape5.Text = "WT";
			this.rbShape5.UseVisualStyleBackColor = true;
			this.rbShape5.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape4
			// 
			this.rbShape4.AutoSize = true;
			this.rbShape4.Enabled = false;
			this.rbShape4.Location = new System.Drawing.Point(9, 84);
			this.rbShape4.Name = "rbShape4";
			this.rbShape4.Size = new System.Drawing.Size(64, 17);
			this.rbShape4.TabIndex = 106;
			this.rbShape4.Tag = "4";
			this.rbShape4.Text = "Channel";
			this.rbShape4.UseVisualStyleBackColor = true;
			this.rbShape4.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape3
			// 
			this.rbShape3.AutoSize = true;
			this.rbShape3.Enabled = false;
			this.rbShape3.Location = new System.Drawing.Point(9, 64);
			this.rbShape3.Name = "rbShape3";
			this.rbShape3.Size = new System.Drawing.Size(46, 17);
			this.rbShape3.TabIndex = 105;
			this.rbShape3.Tag = "3";
			this.rbShape3.Text = "Pipe";
			this.rbShape3.UseVisualStyleBackColor = true;
			this.rbShape3.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape2
			// 
			this.rbShape2.AutoSize = true;
			this.rbShape2.Enabled = false;
			this.rbShape2.Location = new System.Drawing.Point(9, 44);
			this.rbShape2.Name = "rbShape2";
			this.rbShape2.Size = new System.Drawing.Size(50, 17);
			this.rbShape2.TabIndex = 104;
			this.rbShape2.Tag = "2";
			this.rbShape2.Text = "Tube";
			this.rbShape2.UseVisualStyleBackColor = true;
			this.rbShape2.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbShape1
			// 
			this.rbShape1.AutoSize = true;
			this.rbShape1.Enabled = false;
			this.rbShape1.Location = new System.Drawing.Point(9, 24);
			this.rbShape1.Name = "rbShape1";
			this.rbShape1.Size = new System.Drawing.Size(42, 17);
			this.rbShape1.TabIndex = 103;
			this.rbShape1.Tag = "1";
			this.rbShape1.Text = "WF";
			this.rbShape1.UseVisualStyleBackColor = true;
			this.rbShape1.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lblD
			// 
			this.lblD.AutoSize = true;
			this.lblD.ForeColor = System.Drawing.Color.Green;
			this.lblD.Location = new System.Drawing.Point(244, 168);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(50, 13);
			this.lblD.TabIndex = 104;
			this.lblD.Text = "(D)  44 in";
			// 
			// lblW
			// 
			this.lblW.AutoSize = true;
			this.lblW.ForeColor = System.Drawing.Color.Green;
			this.lblW.Location = new System.Drawing.Point(187, 210);
			this.lblW.Name = "lblW";
			this.lblW.Size = new System.Drawing.Size(62, 13);
			this.lblW.TabIndex = 105;
			this.lblW.Text = "(W)  15.9 in";
			// 
			// DialogSelectShape
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(387, 334);
			this.Controls.Add(this.lblW);
			this.Controls.Add(this.lblD);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.picShape);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbLib);
			this.Controls.Add(this.txtLib);
			this.Controls.Add(this.lstShape);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(190, 24);
			this.Name = "DialogSelectShape";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select";
			this.Load += new System.EventHandler(this.DialogSelectShape_Load);
			((System.ComponentModel.ISupportInitialize)(this.picShape)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ImageList ilShape;
		private System.Windows.Forms.PictureBox picShape;
		private System.Windows.Forms.TextBox txtLib;
		private System.Windows.Forms.ListBox lstShape;
		private System.Windows.Forms.ComboBox cmbLib;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbShape9;
		private System.Windows.Forms.RadioButton rbShape8;
		private System.Windows.Forms.RadioButton rbShape7;
		private System.Windows.Forms.RadioButton rbShape6;
		private System.Windows.Forms.RadioButton rbShape5;
		private System.Windows.Forms.RadioButton rbShape4;
		private System.Windows.Forms.RadioButton rbShape3;
		private System.Windows.Forms.RadioButton rbShape2;
		private System.Windows.Forms.RadioButton rbShape1;
		private System.Windows.Forms.Label lblD;
		private System.Windows.Forms.Label lblW;
	}
}
