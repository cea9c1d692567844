using System;
using System.Runtime.InteropServices;

namespace InterProcess
{
    public partial class InterProcessMessaging
    {
        private static unsafe ExchangeRequestStruct* _request;

        // Sends DALDEVAN the response as a packet (dwData 3): the header, then the response
        public static unsafe bool NotifyDALDEVANCore(object message, ExchangeResponseStruct* pResponse)
        {
            int size = sizeof(CopyData) + sizeof(ExchangeResponseStruct);
            byte* packet = stackalloc byte[size];
            ((CopyData*)packet)->Size = size;
            Buffer.MemoryCopy(pResponse, packet + sizeof(CopyData), sizeof(ExchangeResponseStruct), sizeof(ExchangeResponseStruct));
            return _theInstance.NotifyOtherProgram(message, (CopyData*)packet);
        }

        // Keeps DALDEVAN's last request for FormMain.FormalizeRequest
        private static unsafe void KeepRequest(byte[] data)
        {
            if (_request == null)
                _request = (ExchangeRequestStruct*)Marshal.AllocHGlobal(sizeof(ExchangeRequestStruct));
            byte* bytes = (byte*)_request;
            for (int i = 0; i < sizeof(ExchangeRequestStruct); i++)
                bytes[i] = i < data.Length ? data[i] : (byte)0;
        }

        // DALDEVAN's last request, or null
        public static unsafe ExchangeRequestStruct* Request
        {
            get { return _request; }
        }
    }
}
