namespace ConnectionView
{
    public unsafe partial class PrintPanel
    {
        private void LoadHTMLLib()
        {
            DevHTML = (HTML_Device*)NativeHeap.Alloc<HTML_Device>();
        }

        private void DisposeUnmanagedResources()
        {
            DevHTML = null;
        }
    }
}
