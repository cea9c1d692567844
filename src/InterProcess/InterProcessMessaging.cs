using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

namespace InterProcess
{
    /// <summary>
    /// This class allows to communicate across different processes.
    /// 
    /// In the provided sample this class is used on a Single Instance Management, to communicate
    /// between the already running process and the new process attempting to create. Instead of giving
    /// an error or running two instances, this class allows to communicate and tell the current process
    /// to perform some actions (such as showing up or open a given dobject file).
    /// 
    /// To use it, the important methods to know are:
    /// AlreadyExists: if another process is already running
    /// NotifyExistingInstance: signal another process to perform something
    /// 
    /// To check if our instance is the first or not, we use a n Mutex variable, so that each different process
    /// will check it and realize if another one is already running or not.
    /// 
    /// The Main window will send messages which could be simple strings, boolean values or even being a 
    /// complex data structure. To allow this, those messages must be serializable (see Serialize and Deserialize methods)
    /// This way we create our own protocol to exchange data through the copy data Windows message.
    /// The receiving point will be a hidden Window which listens to this special Window message.
    /// </summary>
    public partial class InterProcessMessaging : IDisposable
    {
        // Singleton pattern
        private static InterProcessMessaging _theInstance = new InterProcessMessaging();

        // To share between processes
        private string _id;
        private string _exchangeId;
        private string _mutexGuid;

        // Detects if this is the first instance
        private Mutex _instanceCounter;
        private bool _firstInstance;

        private SIANativeWindow _notificationWindow;

        // Constructor for Single Instance Tracker object
        private InterProcessMessaging()
        {
            // This is the caption of the notification window. NotifyPreviousInstance in another
            // process finds the first instance by this title.
            _id = "MelneRelWin";
            // This is matched as a window class name by NotifyOtherProgram, while _id is matched
            // as a caption.
            _exchangeId = "DALDEVANMainWin";

            _mutexGuid = "16BFF6E1-61A1-420d-AC78-203ABB65395C";
            // _firstInstance is true only when this call created the named mutex. The mutex is
            // never acquired: the open handle alone marks a running instance. Once every process
            // has closed its handle the name is gone, and a later start counts as first again.
            _instanceCounter = new Mutex(false, _mutexGuid, out _firstInstance);
        }


        // Free instance counter and listener
        private void FreeResources()
        {
            // Unlike Dispose, this destroys the window handle instead of only releasing it.
            _instanceCounter.Close();

            SIANativeWindow nw = _notificationWindow;
            if (nw != null)
                nw.DestroyHandle();
        }

        // Creates the notifications window so it can listen to messages sent from the already executed instances
        private void Init()
        {
            _notificationWindow = new SIANativeWindow();
        }

        // Path of the file given as first command line argument
        private static string PathOfFileToOpen()
        {
            // Index 0 is the program path, so with no further argument this throws
            // IndexOutOfRangeException.
            return Environment.GetCommandLineArgs()[1];
        }


        // Event handler when first instance receives show request
        public static event NewInstanceMessageEventHandler NewInstanceMessage;

        protected static void raise_NewInstanceMessage(object sender, object message)
        {
            // The delegate is read once into a local, so an unsubscribe between the null check and
            // the call cannot leave it null.
            NewInstanceMessageEventHandler ev = NewInstanceMessage;
            if (ev != null)
                ev(sender, message);
        }

        // Raises the request show event
        private void OnNewInstanceMessage(object message)
        {
            if (NewInstanceMessage != null)
                NewInstanceMessage(this, message);
        }

        // Raises the exchange message event
        private void OnExchangeMessage(object message)
        {
            ExchangeMessageEventHandler ev = ExchangeMessage;
            if (ev != null)
                ev(this, message);
        }

        // Raises the cancel message event
        private void OnCancelMessage(object message)
        {
            CancelMessageEventHandler ev = CancelMessage;
            if (ev != null)
                ev(this, message);
        }

        private bool Exists
        {
            get { return (!_firstInstance); }
        }

        // Notify another process of a received message 
        // Tries to locate a window with MelneRelWin class and then uses SendMessage method to a Window Copy Data message
        // between the processes.
        // Useful when we attempt to create a new instance and our instance must restore/show the other process
        private bool NotifyPreviousInstance(object message)
        {
            // Find our window from any process
            IntPtr hWnd = NativeMethods.FindWindowA(null, _id);

            // With no window of that caption no first instance is listening, and the method falls
            // through to false.
            if (!hWnd.Equals(IntPtr.Zero))
            {
                GCHandle handle = default(GCHandle);

                try
                {
                    // Fill in copy data struct
                    NativeMethods.COPYDATASTRUCT cds = new NativeMethods.COPYDATASTRUCT();
                    // dwData 1 selects the new-instance branch of SIANativeWindow.WndProc.
                    cds.dwData = (IntPtr)1;

                    // A null message leaves cbData 0 and lpData zero. The receiver then hands its
                    // handlers an empty byte array instead of deserializing.
                    if (message != null)
                    {
                        // Serialize information
                        byte[] buffer = Serialize(message);

                        // Pin the object
                        handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);

                        // The buffer stays pinned until the outer finally, after SendMessage has
                        // returned, so lpData stays valid while Windows copies the data into the
                        // receiving process.
                        cds.cbData = buffer.Length;
                        cds.lpData = handle.AddrOfPinnedObject();
                    }
                    
                    // Send Windows message
                    GCHandle handle2 = GCHandle.Alloc(cds, GCHandleType.Pinned);
                    try
                    {
                        // 74 is WM_COPYDATA. SendMessage blocks until the receiver's window
                        // procedure returns, which is why both handles can be freed right after.
                        // GCHandle.Alloc boxed cds, so the pinned address points at that boxed
                        // copy.
                        NativeMethods.SendMessage(hWnd, 74, IntPtr.Zero, handle2.AddrOfPinnedObject());
                        // True means only that a window was found and the message sent. The
                        // receiver's return value is ignored.
                        return true;
                    }
                    finally
                    {
                        handle2.Free();
                    }                    
                    
                }
                finally
                {
                    if (handle.IsAllocated)
                        handle.Free();
                }                
            }

            // Failed to notify remote process
            return false;
        }

        private unsafe bool NotifyOtherProgram(object message, CopyData* ipcPacket)
        {
            // Size is taken as the length of the whole packet from its first byte, since that many
            // bytes are copied starting at ipcPacket. A null packet sends no data.
            byte[] buffer = ipcPacket == null ? null : new byte[ipcPacket->Size];
            if (buffer != null)
                Marshal.Copy((IntPtr)ipcPacket, buffer, 0, buffer.Length);

            // Find our window from any process
            IntPtr hWnd = NativeMethods.FindWindowA(_exchangeId, null); // DALDEVANMainWin

            // Here the window is looked up by class name, not by caption.
            if (!hWnd.Equals(IntPtr.Zero))
            {
                GCHandle handle = default(GCHandle);

                try
                {
                    // Fill in copy data struct
                    NativeMethods.COPYDATASTRUCT cds = new NativeMethods.COPYDATASTRUCT();

                    if (buffer != null)
                    {
                        // Pin the object
                        handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);

                        // dwData 3 is set only when there is a packet. Without one the message
                        // goes out with dwData 0 and no data.
                        cds.dwData = (IntPtr)3;
                        cds.cbData = buffer.Length;
                        cds.lpData = handle.AddrOfPinnedObject();
                    }
                    
                    // Send Windows message
                    GCHandle handle2 = GCHandle.Alloc(cds, GCHandleType.Pinned);
                    try
                    {
                        NativeMethods.SendMessage(hWnd, 74, IntPtr.Zero, handle2.AddrOfPinnedObject());
                        return true;
                    }
                    finally
                    {
                        handle2.Free();
                    }
                }
                finally
                {
                    if (handle.IsAllocated)
                        handle.Free();
                }
            }

            // Failed to notify remote process
            return false;
        }

        private static object Deserialize(byte[] buffer)
        {
            using (MemoryStream st = new MemoryStream(buffer))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Every type named in the buffer passes through this binder, so a payload holding
                // anything but string or string[] makes Deserialize throw SerializationException.
                bf.Binder = new ArgumentsBinder();
                return bf.Deserialize(st);
            }
        }

        // A second instance sends a file name or its arguments: no other type is read
        private class ArgumentsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the type name is compared; the assembly name is ignored.
                if (typeName == typeof(string).FullName)
                    return typeof(string);
                if (typeName == typeof(string[]).FullName)
                    return typeof(string[]);
                throw new SerializationException("A message of type " + typeName + " is not read.");
            }
        }

        private static byte[] Serialize(object obj)
        {
            using (MemoryStream st = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(st, obj);

                // ToArray returns only the written bytes, not the stream's spare capacity, so
                // cbData matches the serialized length.
                return st.ToArray();
            }
        }

        // Gets the instance status
        public static bool AlreadyExists
        {
            // True in every process started while another one still holds the mutex handle.
            get { return !_theInstance._firstInstance; }
        }

        /* 
         * Sending different type of messages as not the same way (special cases)
         */

        // Notification without message
        public static bool NotifyExistingInstance()
        {
            // The first instance has no earlier one to reach, so no window search is made.
            if (_theInstance._firstInstance)
                return false;

            return _theInstance.NotifyPreviousInstance(null);
        }

        // For sending more complex messages to the other process: serializable data
        public static bool NotifyExistingInstance(object message)
        {
            if (_theInstance._firstInstance)
                return false;

            return _theInstance.NotifyPreviousInstance(message);
        }

        // To sends the complex data in ExchangeMessage
        public static unsafe bool NotifyDALDEVANCore(ExchangeResponseStruct* pResponse) 
        { 
            // The cast to object picks the overload whose first parameter is object, here with no
            // message.
            return NotifyDALDEVANCore((object)null, pResponse); 
        }

        // To initialize the things in the main window
        public static void Initialize()
        {
            // Launch our SIA Window Message notification (Init method)
            _theInstance._notificationWindow = new SIANativeWindow();            
        }

        // Called when we know the instance must be close (after Initialize)
        public static void Close()
        {
            _theInstance.Dispose();
        }

        // Event handler when a new file has to be opened, or show request
        public static event ExchangeMessageEventHandler ExchangeMessage;

        protected static void raise_ExchangeMessage(object sender, object message)
        {
            ExchangeMessageEventHandler ev = ExchangeMessage;
            if (ev != null)
                ev(sender, message);
        }

        public static event CancelMessageEventHandler CancelMessage;

        protected static void raise_CancelMessage(object sender, object message)
        {
            CancelMessageEventHandler ev = CancelMessage;
            if (ev != null)
                ev(sender, message);
        }

        /* SIA NATIVE WINDOW */

        // Class which manages the Windows Message notification
        private class SIANativeWindow : NativeWindow
        {
            // Constructor
            public SIANativeWindow() : base() 
            {
                CreateParams sPara = new CreateParams();
                // A second process searches for this caption in NotifyPreviousInstance. No class
                // name is set.
                sPara.Caption = _theInstance._id;  
                this.CreateHandle(sPara);              
            }

            // WM_COPYDATA: a second instance's arguments, or none to show up (dwData 1), DALDEVAN's request (2) or its cancel (4)
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 74)
                {
                    // LParam is valid only while this message is being handled, so its data is
                    // copied to a managed array first.
                    NativeMethods.COPYDATASTRUCT cds = (NativeMethods.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.COPYDATASTRUCT));
                    byte[] data = new byte[cds.cbData];
                    // With cbData 0, data stays an empty array and lpData is not read.
                    if (cds.cbData > 0)
                        Marshal.Copy(cds.lpData, data, 0, cds.cbData);
                    // Any other dwData is ignored here but still reaches base.WndProc.
                    switch (cds.dwData.ToInt64())
                    {
                        // Only type 1 is deserialized. Types 2 and 4 pass the raw bytes to their
                        // handlers.
                        case 1: _theInstance.OnNewInstanceMessage(cds.cbData > 0 ? Deserialize(data) : data); break;
                        case 2: KeepRequest(data); _theInstance.OnExchangeMessage(data); break;
                        case 4: _theInstance.OnCancelMessage(data); break;
                    }
                }
                // Every message, WM_COPYDATA included, goes on to default processing.
                base.WndProc(ref m);
            }
            
        }

        public class NativeMethods
        {
            /// <summary>
            /// Sequential layout with IntPtr fields mirrors the native structure in both 32- and
            /// 64-bit processes, so the receiver reads cbData and lpData at the right offsets.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct COPYDATASTRUCT
            {
                public IntPtr dwData;
                public int cbData;
                public IntPtr lpData;
            }

            /// <summary>
            /// The A entry point takes ANSI strings, so the class and window names are converted to
            /// the ANSI code page.
            /// </summary>
            [DllImport("user32.dll", EntryPoint="FindWindowA")]
            public static extern IntPtr FindWindowA(string lpClassName, string lpWindowName);
            [DllImport("user32.dll", EntryPoint="SendMessage")]
            public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closing this handle ends this process's hold on the named mutex. Once no process
                // holds one, the next start is first again.
                _instanceCounter.Close();

                // the process ends right after: the window goes with it (Mono cannot destroy a window that is no control)
                if (_notificationWindow != null)
                    _notificationWindow.ReleaseHandle();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
