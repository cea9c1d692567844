using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class nm : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe nm(char** _to_object, string _from_object)
        {
            IntPtr _of = Marshal.StringToHGlobalUni(_from_object);
            this._ip = _of;
            *_to_object = (char*)this._ip.ToPointer();
        }

        private void cleanup()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(this._ip);
                }
            }
            else
            {
                this.cleanup();
            }
        }

        ~nm()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
