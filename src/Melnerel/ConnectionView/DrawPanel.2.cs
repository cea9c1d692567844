using System;
using MelneRel.Common;

namespace ConnectionView
{
    public unsafe partial class DrawPanel
    {
        private void Load2DLib()
        {
            Dev2D = Module1.GL2D_CreateDevice();
        }

        private void Load3DLib()
        {
            Dev3D = Module1.GLib_CreateDevice();
        }

        private void LoadHTMLLib()
        {
            DevHTML = (HTML_Device*)NativeHeap.Alloc<HTML_Device>();
        }

        public void Show(bool recalcLayout)
        {
            isNeedRepaint = true;
            Invalidate();
        }

        public void Show(AppControllerViewBase* controller, int lib, int view)
        {
            _controller = (AppControllerViewMultiView*)controller;
            _curLib = lib;
            _curView = view;
            Show(true);
        }

        public void SelectItem(int item)
        {
            _selectedItem = item;
            Show(false);
        }

        public void Print(object sender, RcEventArgs re)
        {
        }

        private void DisposeUnmanagedResources()
        {
            Dev2D = null;
            Dev3D = null;
            DevHTML = null;
        }
    }
}
