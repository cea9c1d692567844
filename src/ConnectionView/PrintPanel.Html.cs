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
            Module1.delete(DevHTML);
            DevHTML = null;
        }
    }
}
