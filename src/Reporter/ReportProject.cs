/*
 * Builds a managed snapshot of the current project at construction through unsafe calls on
 * Module1. Each group becomes a ReportGroup filled with ReportConnection objects, and the load
 * combination names and ids are copied into two parallel arrays. Later calls only read that
 * snapshot: FillLcComboBox lists the names, and LoadCombinationId maps a combo box index back to
 * the id at the same position.
 */
using System;
using System.Collections.Generic;
using MelneRel.Common;
using System.Windows.Forms;
using MelneRel.Data;
using ConnectionView;

namespace MelneRel.Reporter
{
    public class ReportProject : IDisposable
    {
        private List<ReportGroup> _groups;
        private Boolean _daldevanProject;
        private Boolean _lcReady;
        private String[] _loadNMs;
        private Int32[] _loadIDs;

        /// The current project's groups and connections, and its load combinations for a DALDEVAN project.
        public unsafe ReportProject()
        {
            _groups = new List<ReportGroup>();
            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            // With no current project the loop does not run and Groups stays empty; each group's
            // Index is its position i.
            for (int i = 0; project != null && i < Module1.GetProjectGroupCount(project); i++)
            {
                AppConnControllerGroupBase* group = Module1.GetProjectGroup(project, i);
                ReportGroup reportGroup = new ReportGroup(StringUtil.StdToCli(&group->Name), i, true);
                AppConnController* conn;
                // Connections are fetched by increasing j until FindConn returns null, so the
                // first null ends the group.
                for (int j = 0; (conn = Module1.FindConn(group, j, null)) != null; j++)
                {
                    std.basic_string name;
                    Module1.GetConnName(conn, &name);
                    reportGroup.AddConnection(new ReportConnection(StringUtil.StdToCli(&name), conn->connId, reportGroup));
                    // The name is converted to a managed string before its native buffer is freed.
                    std.basic_string.Free(&name);
                }
                _groups.Add(reportGroup);
            }
            // True only when a project exists and its FormatVersion is at least 2.
            _daldevanProject = project != null && project->FormatVersion() >= 2;
            std.LoadCombVector combs;
            Module1.GetActions(WorkSpace.ShellController, &combs);
            // Pointer subtraction gives an element count, not bytes, so a vector of four entries
            // gives 4.
            int count = (int)(combs._last - combs._first);
            _loadNMs = new String[count];
            _loadIDs = new Int32[count];
            for (int i = 0; i < count; i++)
            {
                _loadNMs[i] = StringUtil.StdToCli(&combs._first[i]->name);
                _loadIDs[i] = combs._first[i]->id;
            }
            Module1.TidyLoadCombVector(&combs);
            _lcReady = true;
        }

        public void FillLcComboBox(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Text = "";
            foreach (string s in _loadNMs)
            {
                comboBox.Items.Add(s);
            }
            if (_loadNMs.Length > 0)
            {
                // Selecting index 0 makes the first name the default, which LoadCombinationId(0)
                // maps to _loadIDs[0].
                comboBox.SelectedIndex = 0;
            }
        }

        public Int32 LoadCombinationId(Int32 LoadCombinationIndex)
        {
            if (_loadIDs.Length == 0)
            {
                return -1;
            }
            // Valid indices run from 0 to Length - 1. With three ids, 2 returns the third id,
            // while 3 or -1 (a ComboBox with no selection) returns -1.
            if ((_loadIDs.Length > LoadCombinationIndex) && (LoadCombinationIndex > -1))
            {
                return _loadIDs[LoadCombinationIndex];
            }
            return -1;
        }

        public List<ReportGroup> Groups
        {
            get { return this._groups; }
        }

        public Boolean DaldevanProject
        {
            get
            {
                return _daldevanProject;
            }
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose/release unmanaged resources.
            }
            else
                GC.KeepAlive(this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
