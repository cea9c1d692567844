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
                comboBox.SelectedIndex = 0;
            }
        }

        public Int32 LoadCombinationId(Int32 LoadCombinationIndex)
        {
            if (_loadIDs.Length == 0)
            {
                return -1;
            }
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
