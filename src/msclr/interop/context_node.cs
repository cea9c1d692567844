/*
 * Copies a managed string into unmanaged memory as null-terminated UTF-16, hands the pointer to
 * the caller, and frees that memory when the object is disposed or finalized. The pointer is valid
 * only while the object lives.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe context_node(char** _to_object, string _from_object)
        {
            // The pointer is written through the caller's variable so native code can use the text
            // directly. The memory stays owned by this object.
            this._ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)this._ip.ToPointer();
        }

        private void cleanup()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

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

        ~context_node()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The memory has been freed at this point, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
