/*
 * Hosts a drawing surface that switches between 2D, 3D and HTML rendering devices and redraws in
 * response to workspace events. The constructor loads all three device libraries and starts a
 * timer on the native window. It also creates an off-screen PrintPanel and a buffered graphics
 * surface, then subscribes handlers to EventsManager. The handlers share _curLib, the device
 * pointers and _controller, skip events sent by this panel, and delegate drawing to Show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static MelneRel.Data.WorkSpace;
using MelneRel.Common;

namespace ConnectionView
{
    /// <summary>
    /// Represents the drawing container
    /// </summary>
    public unsafe partial class DrawPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Native window pointer taken from Handle in the constructor; reading Handle there creates
        /// the window before any device library is loaded.
        /// </summary>
        private HWND__*				AppWnd = null;
        private GLib_Device*		Dev3D = null;
        private GL2D_Device*		Dev2D = null;
        private HTML_Device*		DevHTML = null;
        /// <summary>
        /// -1 in the view and library indices means nothing has been chosen yet.
        /// </summary>
        private int				_curView;
        private int				_curUView;
        private List<int>		_view3d;
        private int				_curLib;
        private int				_selectedItem;
        private int				_clickX;
        private int				_clickY;
        private bool				printPreview;

	    BufferedGraphicsContext		context = null;
	    BufferedGraphics			grafx = null;
	    private bool			isNeedRepaint;
	    private PrintPanel	_printPanel;

        // Connection to the viewer controller
        private AppControllerViewMultiView*		_controller;
        private AppControllerView3D*				_connView3d;
        private AppControllerView2D*				_connView2d;
        private AppControllerViewReport*          _connViewReport;

        /// <summary>
        /// Initializes a new instance of the DrawPanel class
        /// </summary>
        public DrawPanel()
        {
            // Stays false until the last constructor step; if anything throws earlier, the finally
            // block disposes the base control while the exception still propagates.
            bool initialization_completed = false;

            try
            {
                // These three styles together stop separate background erasing and double-buffer
                // the painting, which avoids flicker.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                InitializeComponent();

                AppWnd = (HWND__*)this.Handle.ToPointer();

                _curView = -1;
                _curUView = -1;
                _curLib = -1;
                _view3d = new List<int>();

                Load2DLib();
                Load3DLib();
                LoadHTMLLib();

                // Starts timer id 1 on the native window, so it must follow the AppWnd assignment.
                NativeMethods.SetTimer(AppWnd, 1, 25, 0);
                _selectedItem = 0;
                _clickX = -1;
                _clickY = -1;
                printPreview = false;

                // At x = -1500 with width 1000, the print panel spans -1500 to -500 and stays
                // outside the visible area while still owning a window.
                _printPanel = new PrintPanel();
                _printPanel.Location = new System.Drawing.Point(-1500, 0);
                _printPanel.Size = new System.Drawing.Size(1000, 1000);
                _printPanel.Name = "_printPanel";
                this.Controls.Add(_printPanel);

                context = BufferedGraphicsManager.Current;
                // InitializeComponent has already set the size to 1600 x 1200, so the buffer
                // covers that area and MaximumBuffer becomes 1601 x 1201.
                Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
                grafx = context.Allocate(this.CreateGraphics(), bounds);
                
                context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
                isNeedRepaint = true;

                // Handlers are attached last, so none can run before the devices, buffer and print
                // panel exist.
                EventsManager.PrintCurrentView += new EventManager.RcEventHandler(this.Print);

                EventsManager.LoadCombinationChanged += new EventManager.RcEventHandler(this.RefreshHTMLView);
                EventsManager.CalcEvent += new EventManager.RcEventHandler(this.RefreshHTMLView);
                EventsManager.ProjectUnitsChanged += new EventManager.RcEventHandler(this.RefreshView);
                EventsManager.PlotOptionsChanged += new EventManager.RcEventHandler(this.RefreshView);
                EventsManager.SelectedItemChanged += new EventManager.RcEventHandler(this.SelectInView);

                initialization_completed = true;
            }
            finally
            {
                if (!initialization_completed) base.Dispose(true /*disposing*/);
            }

        }

        /// <summary>
        /// Selects an item in view.
        /// </summary>
        /// <param name="sender">Caller instance</param>
        /// <param name="re">Select Item in View Argument instance</param>
        public void SelectInView(Object sender, RcEventArgs re)
        {
            // Skipping self-sent events keeps a selection made here from looping back into
            // SelectItem.
            if (sender == this)
                return;
            SelectItem(re.Item);
        }

        /// <summary>
        /// Refresh the current view
        /// </summary>
        /// <param name="sender">Caller instance</param>
        /// <param name="re">Event arguments</param>
        public void RefreshView(Object sender, RcEventArgs re)
        {
            if (sender == this)
                return;
            Show(true);
        }

        /// <summary>
        /// Reload the current view from the controller.
        /// </summary>
        /// <param name="sender">Caller instance</param>
        /// <param name="re">Event arguments</param>
        public void ReloadView(Object sender, RcEventArgs re)
        {
            if (sender == this)
                return;

            // With no controller nothing is shown; otherwise the stored library and view indices
            // are replayed against it.
            if (_controller != null)
                Show((AppControllerViewBase*)_controller, _curLib, _curView);
        }

        /// <summary>
        /// Refresh the HTML view when it is the current one
        /// </summary>
        /// <param name="sender">Caller instance</param>
        /// <param name="re">Event arguments</param>
        public void RefreshHTMLView(Object sender, RcEventArgs re)
        {
            if (sender == this)
                return;

            // Only the HTML view reacts; with a 2D or 3D library active, load combination and
            // calculation events are ignored.
            if (_curLib == (int)CurLibValue.HtmlLib && DevHTML != null)
            {
                Show(true/*recalcLayout*/);
            }
        }

        /// <summary>
        /// Notification that an option has changed; no action is taken.
        /// </summary>
        /// <param name="Option">Changed Flag</param>
        public void SomethingChanged(int Option)
        {
        }

        /// <summary>
        /// Forces the calculation of the current connection.
        /// </summary>
        /// <param name="conn">AppConnController c++ reference</param>
        public void ActualiseCalc(AppConnController* conn)
        {
            // A null connection or a running calculation returns early, so no second calculation
            // starts on top of it.
            if (conn == null || NativeMethods.IsCalculating(conn)) return;

            CalcConnResult* retVal = NativeMethods.GetCalcResult(conn);

            // A null result does nothing; recalculation is forced only when the result is not
            // eRadSuccess or is flagged invalid, and the CalcEvent then carries this panel as
            // sender, which RefreshHTMLView skips.
            if (retVal != null)
            {
                if (retVal->CalcResult != CalcConnResultValue.eRadSuccess ||
                    !Convert.ToBoolean(retVal->isConnectionCalcResultsValid))
                {
                    NativeMethods.CalculateConnection((AppControllerViewBase*)_controller, conn, true/*recalc*/);

                    // RaiseCalcEvent
                    EventsManager.RaiseCalcEvent(this);
                }

            }
        }

        /// <summary>
        /// Redraw according to the preferred lib
        /// </summary>
        public void ReloadShow()
        {
            // _curLib holds one value, so at most one branch runs; the OpenGL views recalculate
            // layout, the HTML view does not.
            if (_curLib == (int)CurLibValue.OpenGL2DLib && Dev2D != null)
            {
                Show(true/*recalcLayout*/);
            }

            if (_curLib == (int)CurLibValue.OpenGL3DLib && Dev3D != null)
            {
                Show(true/*recalcLayout*/);
            }

            if (_curLib == (int)CurLibValue.HtmlLib && DevHTML != null)
            {
                Show(false/*calcLayout*/);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Marking arrow keys as input keys sends them to this panel's key events instead of
            // moving focus.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        #region IDisposable Members

        /// <summary>
        /// Handle the cleanup itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base disposal happen even if the unmanaged cleanup throws;
            // the finalizer path disposes only the base control.
            if (disposing)
            {
                // get rid of managed resources
                try
                {
                    this.DisposeUnmanagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }

}
