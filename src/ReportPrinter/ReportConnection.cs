using System;

namespace MelneRel.ReportPrinter
{
    /// <summary>
    /// Represents a connection in a user project
    /// </summary>
    public class ReportConnection : IComparable, IDisposable
    {
        private string _title;
        private int _id;
        private bool _printed;

        /// <summary>
        /// Initializes a new instance of the ReportConnection class
        /// </summary>
        /// <param name="Title">Connection Title</param>
        /// <param name="Id">Connection Id</param>
        public ReportConnection(string Title, int Id)
        {
            _title = Title;
            _id = Id;
            // A new connection always starts as not printed. Only the Printed setter changes this.
            _printed = false;
        }

        /// <summary>
        /// Gets the Connection Title
        /// </summary>
        public string Title
        {
            get
            {
                return this._title;
            }
        }

        /// <summary>
        /// Gets the Connection Id
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
        }

        /// <summary>
        /// Gets or sets the Connection Printed flag
        /// </summary>
        public bool Printed
        {
            get
            {
                return this._printed;
            }
            set
            {
                this._printed = value;
            }
        }

        #region IComparable Members
            /// <summary>
            /// Implements the CompareTo interface aplied to connection title
            /// </summary>
            /// <param name="obj">ReportConnection Object </param>
            /// <returns>Alphabetically indication</returns>
            public virtual int CompareTo(object obj)
            {
                if (obj.GetType().Equals(typeof(ReportConnection)))
                {
                    string title = ((ReportConnection)obj)._title;
                    // The order is culture-sensitive and by title only. Two connections with the
                    // same title compare as 0 whatever their Id, and a null own title throws.
                    return (_title.CompareTo(title));
                }

                // Only an exact ReportConnection passes this check, so a subclass instance is
                // rejected here. A null argument throws NullReferenceException from GetType before
                // this line is reached.
                throw new ArgumentException("Object is not a ReportConnection");
            } 
        #endregion

        #region IDisposabel Members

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
                // Dispose(true) reaches here and the finalizer path does not. Subclasses override
                // this method to add their own cleanup.
                if (disposing)
                {
                    // get rid of managed resources
                    this.DisposeUnmanagedResources();
                }

            }


            public void Dispose()
            {
                // SuppressFinalize follows Dispose(true) so that a finalizer never runs cleanup a
                // second time.
                this.Dispose(true);
                GC.SuppressFinalize(this);
            } 
        #endregion
    }
}
