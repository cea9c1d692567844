using System;
using System.Collections.Generic;

namespace MelneRel.ReportPrinter
{
    /// <summary>
    /// Represents a group in a user project
    /// </summary>
    public class ReportGroup : IComparable, IDisposable
    {
        private List<ReportConnection> _connections;
        private string _title;
        private int _index;
        private bool _visible;

        /// <summary>
        /// Initializes a new instance of the ReportGroup class
        /// </summary>
        /// <param name="Title">Group Title</param>
        /// <param name="Index">Group Index</param>
        /// <param name="Visible">Group Visible</param>
        public ReportGroup(string Title, int Index, bool Visible)
        {
            _connections = new List<ReportConnection>();
            _title = Title;
            _index = Index;
            _visible = Visible;
        }

        /// <summary>
        /// Add a connection to the group
        /// </summary>
        /// <param name="Connection">Connection - just a title and an id</param>
        public void AddConnection(ReportConnection Connection)
        {
            // Null and duplicate entries are stored as given. A null entry makes PrintedCount
            // throw when it reads Printed.
            this._connections.Add(Connection);
        }

        /// <summary>
        /// Gets the Group Title
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// Gets the Group index - temporary 
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
        }

        /// <summary>
        /// Get the number of connections with Printed flag marked as true
        /// </summary>
        public int PrintedCount
        {
            get
            {
                // The count is recomputed on each read by walking every connection, so the cost is
                // O(n). An empty group gives 0. Example: three connections with two marked printed
                // gives 2.
                int nr = 0;
                foreach (ReportConnection conn in _connections)
                {
                    if (conn.Printed == true) nr++;
                }
                return nr;
            }
        }

        /// <summary>
        /// Get the Group Visible
        /// </summary>
        public bool Visible
        {
            get
            {
                return this._visible;
            }
        }

        /// <summary>
        /// Get the list of all connections in the group
        /// </summary>
        public List<ReportConnection> Connections
        {
            get
            {
                // This returns the live list, not a copy. Callers that add, remove or sort it
                // change the group's contents and PrintedCount.
                return _connections;
            }
        }

        #region IComparable Members
            /// <summary>
            /// Implements the CompareTo interface aplied to group title
            /// </summary>
            /// <param name="obj">ReportGroup Object </param>
            /// <returns>Alphabetically indication</returns>
            public virtual int CompareTo(object obj)
            {
                // Only an exact ReportGroup passes this check, so a subclass is rejected. A null
                // argument throws NullReferenceException from GetType.
                if (obj.GetType().Equals(typeof(ReportGroup)))
                {
                    string title = ((ReportGroup)obj)._title;
                    // The comparison is culture-sensitive on the title alone. Index and Visible
                    // play no part, so groups with equal titles compare as 0.
                    return (_title.CompareTo(title));
                }

                throw new ArgumentException("Object is not a ReportGroup");
            } 
        #endregion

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
                // Subclasses override this method for their own cleanup. Dispose() calls it with
                // true and then suppresses finalization.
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
