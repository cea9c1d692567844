using System;
using System.Collections.Generic;

namespace MelneRel.ReportPrinter
{
    /// <summary>
    /// Represents the container of all groups in a user project
    /// </summary>
    public class ReportProject : IDisposable
    {
        /// <summary>
        /// A list of ReportGroups
        /// </summary>
        private List<ReportGroup> _groups = new List<ReportGroup>();

        /// <summary>
        /// Add a group in the list of ReportGroups
        /// </summary>
        /// <param name="Group">Group to add</param>
        public void AddGroup(ReportGroup Group)
        {
            _groups.Add(Group);
        }

        /// <summary>
        /// Gets a list of ReportGroups
        /// </summary>
        public List<ReportGroup> Groups
        {
            get
            {
                return this._groups;
            }
        }

        #region IDisposable Members

            /// <summary>
            /// Unmanaged objects
            /// </summary>
            private void DisposeUnmanagedResources()
            {
            }

            /// <summary>
            /// Managed objects deletion
            /// </summary>
            /// <param name="disposing">Managed objects</param>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // get rid of managed resources
                    this.DisposeUnmanagedResources();
                }

            }


            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            } 
        #endregion
    }
}
