/*
 * Represents a titled group in a report that owns a list of ReportConnection objects. Connections
 * are appended with AddConnection, and the same list is exposed through Connections, so callers
 * can also change it directly. Index and Visible are fixed at construction, and groups sort by
 * title.
 */
using System;
using System.Collections.Generic;

namespace MelneRel.Reporter
{
    public class ReportGroup : IComparable, IDisposable
    {
        private List<ReportConnection> _connections;
        private String _title;
        private Int32 _index;
        private Boolean _visible;

        public ReportGroup(String Title, Int32 Index, Boolean Visible)
        {
            this._connections = new List<ReportConnection>();
            this._title = Title;
            this._index = Index;
            this._visible = Visible;
        }

        /// <summary>
        /// There is no duplicate or null check, so adding the same connection twice counts it twice
        /// in PrintedCount.
        /// </summary>
        public void AddConnection(ReportConnection Connection)
        {
            _connections.Add(Connection);
        }

        public String Title
        {
            get { return this._title; }
        }

        public int Index
        {
            get
            {
                return _index;
            }
        }
        public Int32 PrintedCount
        {
            get
            {
                // Counts connections whose Printed flag is set: three connections with two printed
                // give 2, and an empty group gives 0.
                Int32 ret = 0;
                foreach (ReportConnection rc in _connections)
                {
                    if (rc.Printed)
                    {
                        ret += 1;
                    }
                }
                return ret;
            }
        }

        public Boolean Visible
        {
            get
            {
                return _visible;
            }
        }

        public List <ReportConnection> Connections
        {
            get { return this._connections; }
        }

        public virtual int CompareTo(object obj)
        {
            // Only an exact ReportGroup passes; other types, subclasses included, throw
            // ArgumentException, and null throws on GetType.
            if (obj.GetType().Equals(typeof(ReportGroup)))
            {
                ReportGroup rg = (ReportGroup)obj;
                return _title.CompareTo(rg._title);
            }
            else
            {
                throw new ArgumentException("Object is not a ReportGroup");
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
