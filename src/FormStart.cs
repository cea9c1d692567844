using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Start page: a new project, an existing one, or one of the recent projects.
    /// </summary>
    public class FormStart : BaseForm
    {
        public enum StartChoices
        {
            None = 0,
            NewProject,
            OpenProject,
            RecentProject
        }

        private Button btnNew;
        private Button btnOpen;
        private Button btnClose;
        private Label lblRecent;
        private ListBox lbRecent;

        private StartChoices _choice = StartChoices.None;

        public FormStart()
        {
            InitializeComponent();
            foreach (string lFileName in WorkSpace.RecentFilesManager.RecentFiles)
            {
                lbRecent.Items.Add(lFileName);
            }
        }

        public StartChoices Choice
        {
            get { return _choice; }
        }

        public string RecentFile
        {
            get { return lbRecent.SelectedItem as string; }
        }

        private void InitializeComponent()
        {
            this.btnNew = new Button();
            this.btnOpen = new Button();
            this.btnClose = new Button();
            this.lblRecent = new Label();
            this.lbRecent = new ListBox();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Location = new Point(12, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(150, 28);
            this.btnNew.Text = "New Project";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(12, 46);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(150, 28);
            this.btnOpen.Text = "Open Project...";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(12, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(150, 28);
            this.btnClose.Text = "Close";
            // 
            // lblRecent
            // 
            this.lblRecent.AutoSize = true;
            this.lblRecent.Location = new Point(176, 12);
            this.lblRecent.Name = "lblRecent";
            this.lblRecent.Text = "Recent Projects";
            // 
            // lbRecent
            // 
            this.lbRecent.HorizontalScrollbar = true;
            this.lbRecent.Location = new Point(176, 32);
            this.lbRecent.Name = "lbRecent";
            this.lbRecent.Size = new Size(360, 218);
            this.lbRecent.DoubleClick += new EventHandler(this.lbRecent_DoubleClick);
            // 
            // FormStart
            // 
            this.AcceptButton = this.btnNew;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(548, 262);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRecent);
            this.Controls.Add(this.lbRecent);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStart";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MelneRel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Choose(StartChoices Choice)
        {
            _choice = Choice;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Choose(StartChoices.NewProject);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            Choose(StartChoices.OpenProject);
        }

        private void lbRecent_DoubleClick(object sender, EventArgs e)
        {
            if (lbRecent.SelectedItem != null)
            {
                Choose(StartChoices.RecentProject);
            }
        }
    }
}
