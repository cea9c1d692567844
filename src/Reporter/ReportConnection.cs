/*
 * Describes one connection in a report. Its title, id and owning ReportGroup are fixed at
 * construction, and Printed is its only mutable state, which ReportGroup.PrintedCount reads.
 * Instances sort by title through CompareTo.
 */
using System;

namespace MelneRel.Reporter
{
    public class ReportConnection : IComparable, IDisposable
    {
        private String _title;
        private Int32  _id;
        private ReportGroup _group;
        private Boolean _printed;

        public ReportConnection(String Title, Int32 Id, ReportGroup Group)
        {
            this._title = Title;
            this._id = Id;
            this._group = Group;
            // Every connection starts unprinted.
            this._printed = false;
        }

        public String Title
        {
            get { return this._title; }
        }

        public int Id
        {
            get
            {
                return _id;
            }
        }

        public ReportGroup Group
        {
            get
            {
                return _group;
            }
        }

        public Boolean Printed
        {
            get
            {
                return _printed;
            }
            set
            {
                _printed = value;
            }
        }

        /// <summary>
        /// Compares titles with the culture-aware String.CompareTo, so "Alpha" sorts before "Beta".
        /// The type test demands exactly ReportConnection, so a subclass instance throws
        /// ArgumentException, and a null obj throws NullReferenceException on GetType.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj.GetType().Equals(typeof(ReportConnection)))
            {
                ReportConnection rc = (ReportConnection)obj;
                return _title.CompareTo(rc._title);
            }
            else
            {
                throw new ArgumentException("Object is not a ReportConnection");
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
