using System;
using System.Runtime.InteropServices;

namespace InterProcess
{
    public partial class InterProcessMessaging
    {
        // Sends DALDEVAN the response (dwData 3), with a serializable message beside it
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool NotifyDALDEVANCore(object message, ExchangeResponseStruct* pReponse)
        {
            return _theInstance.NotifyOtherProgram(message, (CopyData*)pReponse);
        }
    }
}
