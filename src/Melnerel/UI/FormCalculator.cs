using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Solves a connection, a group or the whole project.
    /// </summary>
    public class FormCalculator : BaseForm
    {
        private Button btnOK;

        private unsafe AppConnController* _conn;
        private unsafe AppConnControllerGroupBase* _group;
        private bool _calcAll;

        public unsafe FormCalculator(AppConnController* conn)
        {
            _conn = conn;
            InitializeComponent();
        }

        public unsafe FormCalculator(AppConnControllerGroupBase* group)
        {
            _group = group;
            InitializeComponent();
        }

        public FormCalculator(bool calcAll)
        {
            _calcAll = calcAll;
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
            // FormCalculator
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(320, 168);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalculator";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Solve";
            this.ResumeLayout(false);
        }
    }
}
