using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// The connection types the program can design.
    /// </summary>
    public class DialogConnectionsList : BaseForm
    {
        private Button btnOK;

        private unsafe AppControllerViewInfo* _info;

        public unsafe DialogConnectionsList(AppControllerViewInfo* info)
        {
            _info = info;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(232, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // DialogConnectionsList
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(320, 168);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogConnectionsList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Available Connections";
            this.ResumeLayout(false);
        }
    }
}
