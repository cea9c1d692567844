using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;
using static MelneRel.Data.WorkSpace;

namespace ConnectionView
{
    public unsafe partial class DrawPanel
    {
        private WebBrowser _browser;
        private string _html = "";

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

        /// The HTML last handed to the browser.
        internal string Html
        {
            get { return _html; }
        }

        public void Show(bool recalcLayout)
        {
            isNeedRepaint = true;
            if (_curLib == (int)CurLibValue.HtmlLib)
                ShowHtml();
            DrawErrorLabel();
            Invalidate();
        }

        /// Shows a view of the controller's connection: lib 3D, 2D or HTML, view the camera or the report scene.
        public void Show(AppControllerViewBase* controller, int lib, int view)
        {
            _controller = (AppControllerViewMultiView*)controller;
            _connView3d = Module1.GetView3D(_controller);
            _connView2d = Module1.GetView2D(_controller);
            _connViewReport = Module1.GetReportView(_controller);
            _curLib = lib;
            _curView = view;
            if (_browser != null)
                _browser.Visible = lib == (int)CurLibValue.HtmlLib;
            Show(true);
        }

        private void ShowHtml()
        {
            AppConnController* conn = _controller == null ? null : _controller->GetActiveConnection();
            if (conn == null)
                return;
            if (_browser == null)
            {
                _browser = new WebBrowser();
                _browser.Dock = DockStyle.Fill;
                this.Controls.Add(_browser);
            }
            _browser.Visible = true;
            _html = DevHTML->GetHtml(_connViewReport, _curView, conn);
            _browser.DocumentText = _html;
        }

        /// Draws the current view into the buffer: the 2D scenes one above the other, or the 3D camera.
        private void Render()
        {
            isNeedRepaint = false;
            Graphics graphics = grafx.Graphics;
            graphics.Clear(Color.White);
            AppConnController* conn = _controller == null ? null : _controller->GetActiveConnection();
            if (conn == null)
                return;
            StruAppPreferences* options = Module1.GetPreferences((AppControllerViewBase*)_controller);
            bool highlight = _curLib == (int)CurLibValue.OpenGL2DLib ? options->Highlight2D : options->Highlight3D;
            DrawConnection(graphics, ClientRectangle, conn, _curLib, _curView, highlight ? _selectedItem : -1, _connView2d, Dev2D, _connView3d, Dev3D);
        }

        /// Draws a connection with the library: its 2D scenes one above the other, or the 3D camera of view;
        /// the panel and the printed report draw alike.
        internal static void DrawConnection(Graphics graphics, Rectangle bounds, AppConnController* conn, int lib, int view, int selected,
            AppControllerView2D* view2D, GL2D_Device* dev2D, AppControllerView3D* view3D, GLib_Device* dev3D)
        {
            if (lib == (int)CurLibValue.OpenGL2DLib)
            {
                int count = Module1.Get2DSceneCount(view2D);
                dev2D->SetTarget(graphics, bounds, selected);
                for (int i = 0; i < count; i++)
                {
                    dev2D->SetViewport(new Rectangle(bounds.X, bounds.Y + i * bounds.Height / count, bounds.Width, bounds.Height / count));
                    Module1.Draw2D(view2D, dev2D, i, conn);
                }
            }
            else if (lib == (int)CurLibValue.OpenGL3DLib)
            {
                dev3D->SetTarget(graphics, bounds, selected);
                Module1.Draw3D(view3D, dev3D, view, conn);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (isNeedRepaint)
                Render();
            grafx.Render(e.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (grafx == null || Width <= 0 || Height <= 0)
                return;
            context.MaximumBuffer = new Size(Width + 1, Height + 1);
            grafx.Dispose();
            using (Graphics target = CreateGraphics())
                grafx = context.Allocate(target, new Rectangle(0, 0, Width, Height));
            Show(true);
        }

        /// A click on a part of the drawing selects its input in the grid.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int item = _curLib == (int)CurLibValue.OpenGL2DLib ? Dev2D->HitTest(e.X, e.Y) : _curLib == (int)CurLibValue.OpenGL3DLib ? Dev3D->HitTest(e.X, e.Y) : -1;
            if (item < 0)
                return;
            _selectedItem = item;
            EventsManager.RaiseSelectedItemChanged(this, item);
            Show(false);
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
            Module1.delete(Dev2D);
            Module1.delete(Dev3D);
            Module1.delete(DevHTML);
            Dev2D = null;
            Dev3D = null;
            DevHTML = null;
        }
    }
}
