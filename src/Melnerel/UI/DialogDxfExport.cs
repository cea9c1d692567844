using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Writes the connections as DXF drawings.
    /// </summary>
    public class DialogDxfExport : BaseForm
    {
        private Button btnOK;

        private bool _singleConn;

        public DialogDxfExport()
        {
            InitializeComponent();
        }

        public bool SingleConn
        {
            get { return _singleConn; }
            set { _singleConn = value; }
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
            // DialogDxfExport
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(320, 168);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogDxfExport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DXF Export";
            this.ResumeLayout(false);
        }
    }
}
