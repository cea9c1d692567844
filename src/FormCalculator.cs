using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Solves a connection, a group or the whole project, with a progress bar and a Cancel button;
    /// closes itself when done.
    /// </summary>
    public class FormCalculator : BaseForm
    {
        private unsafe AppConnController* _conn;
        private unsafe AppConnControllerGroupBase* _group;
        /// For the project: true solves every connection again, false only those without a result.
        private bool _force;
        private ProgressBar progressBar = new ProgressBar();
        private Label lblStatus = new Label();

        public unsafe FormCalculator(AppConnController* conn) : this(true)
        {
            _conn = conn;
        }

        public unsafe FormCalculator(AppConnControllerGroupBase* group) : this(true)
        {
            _group = group;
        }

        public FormCalculator(bool force)
        {
            _force = force;
            InitializeDialog("FormCalculator", "Solve");
            Button btnCancel = (Button)this.AcceptButton;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(232, 70);
            btnCancel.Click += delegate { Progressor.StopProgressor(); };
            lblStatus.Location = new Point(12, 12);
            lblStatus.Size = new Size(295, 20);
            progressBar.Location = new Point(12, 38);
            progressBar.Size = new Size(295, 20);
            this.Controls.Add(lblStatus);
            this.Controls.Add(progressBar);
            this.ClientSize = new Size(320, 105);
            this.ControlBox = false;
            this.Shown += delegate { Solve(); };
        }

        /// The connections to solve, in order.
        private unsafe List<IntPtr> Connections()
        {
            List<IntPtr> conns = new List<IntPtr>();
            if (_conn != null)
                conns.Add((IntPtr)_conn);
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            for (int i = 0; _conn == null && project != null && i < Module1.GetProjectGroupCount(project); i++)
            {
                AppConnControllerGroupBase* group = Module1.GetProjectGroup(project, i);
                if (_group != null && group != _group)
                    continue;
                AppConnController* conn;
                for (int j = 0; (conn = Module1.FindConn(group, j, null)) != null; j++)
                    if (_group != null || _force || !Module1.IsCalculated(conn))
                        conns.Add((IntPtr)conn);
            }
            return conns;
        }

        private unsafe void Solve()
        {
            Progressor.SetupProgressor(progressBar, lblStatus, true);
            List<IntPtr> conns = Connections();
            progressBar.Maximum = conns.Count;
            for (int i = 0; i < conns.Count && !Progressor.CheckCancel(); i++)
            {
                std.basic_string name;
                Module1.GetConnName((AppConnController*)conns[i], &name);
                lblStatus.Text = "Solving " + StringUtil.StdToCli(&name) + " (" + (i + 1) + " of " + conns.Count + ")";
                std.basic_string.Free(&name);
                Progressor.SendMessageToDaldevan(lblStatus.Text);
                Progressor.SetValue(i);
                if (Progressor.CheckCancel())
                    break;
                WorkSpace.ViewController->Recalculate((AppConnController*)conns[i], true);
                Progressor.MakeStep();
            }
            Progressor.EndProgressing();
            WorkSpace.EventsManager.RaiseCalcEvent(this);
            WorkSpace.ActualiseCalc(_conn, this);
            if (!IsDisposed)
                Close();
        }
    }
}
