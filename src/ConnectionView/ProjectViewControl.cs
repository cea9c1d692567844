/*
 * Provides the Windows Forms controls of a connection viewer: a tiled thumbnail grid, a vertical
 * tab strip and a base view panel with an HTML report panel. ProjectView hosts a ProjectDraw,
 * sizes its height from a tile count read through WorkSpace controller pointers, and only then
 * asks it to rebuild its tiles. ProjectDraw lays out its ConnectionDraw tiles in a fixed number of
 * columns and passes paint and mouse events on to every tile. VerticalTabs stacks VerticalTab
 * controls at the top and reports user selection through one static event shared by every
 * instance. ViewPanel and ViewPanelHtml redraw when WorkSpace.EventsManager events arrive,
 * ignoring events they raised themselves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace ConnectionView
{
    public partial class ProjectDraw : UserControl
    {
        #region Declaration

        /// <summary>
        /// Number of tile columns, set to 3 in the constructor; PrepareView and ResizeView divide
        /// by it, so it must not be zero.
        /// </summary>
        int _collumns;
        /// <summary>
        /// Cell width from the last PrepareView, found with the same formula that ResizeView uses
        /// for its cell.
        /// </summary>
        int _bord;
        /// <summary>
        /// Tile count used by the last layout, reloaded from _rects.Count on each ResizeView.
        /// </summary>
        int _imagesCount;
        /// <summary>
        /// Tile drawers; painting, hover tests and layout all walk this list in order, so a tile's
        /// index is its grid slot.
        /// </summary>
        List<ConnectionDraw> _rects;
        int cols;
        int rows;

        #endregion
        #region Constructor
        /// <summary>
        /// User painting with double buffering means all drawing happens in OnPaint on a back
        /// buffer. The handler added to the shared WorkSpace.EventsManager is removed again in
        /// Dispose.
        /// </summary>
        public ProjectDraw()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            AutoScroll = true;
            Name = "ProjectDraw";
            Size = new Size(448, 416);
            BackColor = Color.White;
            Click += ProjectView_Click;
            Resize += ProjectView_Resize;
            MouseMove += ProjectView_MouseMove;
            MouseLeave += ProjectView_MouseLeave;
            WorkSpace.EventsManager.ValueChanged += ValueChanged;
            _collumns = 3;
            cols = 0;
            rows = 0;
            _rects = new List<ConnectionDraw>();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Show and Clear both rebuild through PrepareView, so what appears depends on the explorer
        /// selection at call time, not on which of the two is called.
        /// </summary>
        public void Show()
        {
            PrepareView();
        }
        public void Clear()
        {
            PrepareView();
        }
        #endregion
        #region Overrides

        /// <summary>
        /// Each tile gets -Top and Parent.Height - Top as its vertical limits. For example, with
        /// Top = -300 and a parent 500 high, the limits are 300 and 800, the band of this control
        /// that the parent shows.
        /// </summary>
        protected unsafe override void OnPaint(PaintEventArgs e)
        {
            int offsetY;
            int limitY;
            foreach (ConnectionDraw rc in _rects)
            {
                offsetY = this.Top;
                limitY = 0;
                if (this.Parent != null)
                    limitY = this.Parent.Height;
                rc.Draw(e.Graphics, true, -offsetY, limitY - offsetY);
            }
        }
        /// <summary>
        /// The shared events manager holds a reference to this control through its handler, so it
        /// is unhooked here; otherwise ValueChanged would still reach a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing==true)
                {
                    IDisposable disposableRects = _rects as IDisposable;
                    if (disposableRects != null)
                        disposableRects.Dispose();
                    WorkSpace.EventsManager.ValueChanged -= ValueChanged;
                    Click -= ProjectView_Click;
                    Resize -= ProjectView_Resize;
                    MouseMove -= ProjectView_MouseMove;
                    MouseLeave -= ProjectView_MouseLeave;

                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Empties the tile list and repaints at once, then refills it according to the explorer
        /// selection.
        /// </summary>
        unsafe void PrepareView()
        {
            _rects.Clear();
            // Refresh paints synchronously, so the old tiles vanish before any new ones are built.
            this.Refresh();
            if (WorkSpace.ViewController != null)
            {
                // With the default width of 448 this gives (448 - 7) / 3 = 147.
                _bord = (Width - 7) / _collumns;
                // Resetting the counters makes filling start again at the first cell.
                cols = 0;
                rows = 0;
                // Only a single-connection or a package selection adds tiles; any other kind
                // leaves the list empty.
                switch (WorkSpace.ExplorerController->GetTypeSelected())
                {
                    case T_TypeSelectedInExplorer._TSIE_OneConn:
                        {
                            PrepareProjectView();
                            break;
                        }
                    case T_TypeSelectedInExplorer._TSIE_Package:
                        {
                            AppSelectedConn* appSelectedConn
                                = WorkSpace.ViewController->GetSelectedConn();
                            // For a package, the tiles are built from the selected connection's
                            // _connIndex.
                            PrepareGroupContent(appSelectedConn->_connIndex);
                            break;
                        }
                }
            }
            // Schedules a paint of whatever tiles were built, including none.
            Invalidate();
        }

        private void ValueChanged(object sender, RcEventArgs re)
        {
            CleareGroupPreview();
        }

        /// <summary>
        /// Counts tiles for the current selection; either controller being null gives 0.
        /// </summary>
        unsafe int ImagesCount()
        {
            if (WorkSpace.ViewController == null)
                return 0;
            if (WorkSpace.ExplorerController == null)
                return 0;
            int count = 0;
            switch (WorkSpace.ExplorerController->GetTypeSelected())
            {
                // These selection kinds produce no tiles.
                case T_TypeSelectedInExplorer._TSIE_NONE:
                case T_TypeSelectedInExplorer._TSIE_Prefix:
                case T_TypeSelectedInExplorer._TSIE_PrefPackage:
                    count = 0;
                    break;
                case T_TypeSelectedInExplorer._TSIE_OneConn:
                    {
                        count = WorkSpace.ExplorerController->GetConnCount();
                        if (WorkSpace.ViewController->GetActiveLoader() != null)
                            count = count * 2 - 1;
                        break;
                    }
                case T_TypeSelectedInExplorer._TSIE_Package:
                    {
                        AppSelectedConn* selectedConn
                            = WorkSpace.ViewController->GetSelectedConn();
                        std.IntVector* connIndexes
                            = &selectedConn->_pGroupHeader->_arrConnIndex;
                        // Count is the gap between _assign and _data shifted right by two; a gap
                        // of 12 gives 3.
                        count = (connIndexes->_assign
                            - connIndexes->_data) >> 2;
                        break;

                    }
                // Any other selection kind resets the view through Clear and returns 0.
                default:
                    Clear();
                    break;
            }
            return count;
        }
        /// <summary>
        /// Places tiles left to right and wraps after _collumns. With a width of 448, cell is 147
        /// and each square is 146 wide, and the step between slots is 150. Tile 4 therefore lands
        /// at column 1, row 1: (150, 150, 146, 146).
        /// </summary>
        unsafe void ResizeView()
        {
            if (WorkSpace.ViewController != null)
            {
                this._imagesCount = _rects.Count;
                int cell = (Width - 7) / _collumns;
                int x = 0;
                int y = 0;
                // An empty list skips the do-while, which would otherwise read _rects[0].
                if (y < _imagesCount)
                {
                    int size = cell - 1;
                    int top = 0;
                    do
                    {
                        Rectangle rectangle = new Rectangle((cell + 3) * x, top, size, size);

                        _rects[y].Resize(rectangle);

                        x++;
                        // After the last column the row wraps, and top moves down by cell + 3.
                        if (x == _collumns)
                        {
                            x = 0;
                            top = (cell + 3) + top;
                        }
                    }
                    while (++y < _imagesCount);
                }
            }
            Invalidate();
        }
        #endregion
        #region Events Procs
        /// <summary>
        /// Keeps this control two pixels narrower than its parent's client area before laying out
        /// the tiles again.
        /// </summary>
        private void ProjectView_Resize(object sender, EventArgs e)
        {
            if (Parent != null)
                this.Width = Parent.ClientSize.Width - 2;

            ResizeView();
        }
        /// <summary>
        /// Focus is taken on every move, and each tile gets the pointer position so it can update
        /// its hover state before the repaint.
        /// </summary>
        private void ProjectView_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
            foreach (ConnectionDraw rc in _rects)
            {
                rc.Look(e.X, e.Y);
            }
            Invalidate();
        }
        /// <summary>
        /// Sends (-1, -1), which lies above and to the left of every rectangle ResizeView assigns,
        /// because those all start at zero.
        /// </summary>
        private void ProjectView_MouseLeave(object sender, EventArgs e)
        {
            foreach (ConnectionDraw rc in _rects)
            {
                rc.Look(-1, -1);
            }
            Invalidate();
        }
        #endregion
    }
    /// <summary>
    /// Wraps a ProjectDraw in a scrolling bordered panel and sizes its height so that the panel's
    /// scroll range fits the tiles.
    /// </summary>
    public class ProjectView : UserControl
    {
        /// <summary>
        /// Null after Clear, set from WorkSpace.ViewController in Show; Prepare and ImagesCount
        /// read the selection through it.
        /// </summary>
        private unsafe AppControllerViewMultiView* _controller;
        #region Designer generated
        private ProjectDraw projectDraw1;
        private System.ComponentModel.Container components;
        #endregion
        #region construction
        public ProjectView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing == true)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {

            this.projectDraw1 = new ProjectDraw();
            this.SuspendLayout();
            // 
            // projectDraw1
            // 
            this.projectDraw1.AutoScroll = true;
            this.projectDraw1.Location = new System.Drawing.Point(0, 0);
            this.projectDraw1.Name = "projectDraw1";
            this.projectDraw1.Size = new System.Drawing.Size(384, 296);
            this.projectDraw1.TabIndex = 0;
            // 
            // ProjectView
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.projectDraw1);
            this.Name = "ProjectView";
            this.Size = new System.Drawing.Size(736, 528);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Resize += new System.EventHandler(this.ProjectView_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods

        /// <summary>
        /// With the controller cleared, Prepare falls back to three tiles, one row, before the
        /// inner control empties itself.
        /// </summary>
        public unsafe void Clear()
        {
            this._controller = null;
            Prepare();
            projectDraw1.Clear();
        }

        /// <summary>
        /// Does nothing when no view controller exists. Otherwise the inner control is sized first,
        /// then it rebuilds its tiles.
        /// </summary>
        public unsafe void Show()
        {
            this._controller = WorkSpace.ViewController;
            if (this._controller != null)
            {
                Prepare();
                projectDraw1.Show();
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Sets the inner control's width to this client width and gives it one tile height per
        /// started row of three.
        /// </summary>
        unsafe void Prepare()
        {
            // With no controller, 3 tiles give exactly one row.
            int imagesCount = 3;
            if (this._controller!= null)
                imagesCount = ImagesCount();
            projectDraw1.Width = ClientSize.Width;
            int tileSize = projectDraw1.Width / 3;
            // Adding 2 before dividing rounds up. For example, a client width of 384 and 7 tiles
            // give (7 + 2) / 3 = 3 rows, so the height is 3 * 128 = 384.
            projectDraw1.Height = (imagesCount + 2) / 3 * tileSize;
            projectDraw1.Invalidate();

        }
        /// <summary>
        /// Counts tiles through this control's own controller pointer, not through WorkSpace.
        /// Unlike ProjectDraw's count, an active loader here adds the length of its photo array.
        /// </summary>
        unsafe int ImagesCount()
        {
            AppControllerViewMultiView* view = this._controller;
            if (view == null)
                return 0;
            AppControllerViewExplorer* explorer
                = view->_explorer;
            if (explorer == null)
                return 0;
            int count = 0;
            switch (explorer->GetTypeSelected())
            {
                case T_TypeSelectedInExplorer._TSIE_NONE:
                case T_TypeSelectedInExplorer._TSIE_Prefix:
                case T_TypeSelectedInExplorer._TSIE_PrefPackage:
                    count = 0;
                    break;
                case T_TypeSelectedInExplorer._TSIE_OneConn:
                    count = explorer->GetConnCount();
                    AppConnControllerGroupBase* loader
                        = view->GetActiveLoader();
                    if (loader != null)
                        count = (((loader->_imgPhotoArray._assign
                            - loader->_imgPhotoArray._data) >> 2)) + count - 1;
                    break;
                case T_TypeSelectedInExplorer._TSIE_Package:
                    {
                        AppSelectedConn* selectedConn
                            = view->GetSelectedConn();
                        std.IntVector* connIndexes
                            = &selectedConn->_pGroupHeader->_arrConnIndex;
                        count = ((connIndexes->_assign
                            - connIndexes->_data) >> 2);
                    }
                    break;
                default:
                    // An unknown selection kind clears the controller and resizes for the default
                    // three tiles.
                    Clear();
                    break;
            }
            return count;
        }
        #endregion

        #region Events Procs
        /// <summary>
        /// Every resize recomputes the inner control's size from the current count.
        /// </summary>
        private void ProjectView_Resize(object sender, EventArgs e)
        {
            Prepare();
        }
        #endregion
    }
    /// <summary>
    /// A tab drawn as a vertical strip with a rounded lower-left corner and vertical text; the
    /// control is clipped to that outline.
    /// </summary>
    public class VerticalTab : UserControl
    {
        #region Declaration

        /// <summary>
        /// Outline rebuilt on each resize; it serves for filling, for the border and as the window
        /// region.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath _shape;
        /// <summary>
        /// Gradient sized to the outline bounds, so it is recreated together with _shape.
        /// </summary>
        Brush _activeBrush;
        Brush _inactiveBrush;
        Pen _activePen;
        Pen _inactivePen;
        /// <summary>
        /// _active marks the selected tab; _mouse marks hover. Either one switches the text to bold
        /// and draws an orange edge line.
        /// </summary>
        bool _active;
        bool _mouse;
        string _text;
        object _tag;
        private System.ComponentModel.Container components;

        #endregion
        #region Constructors

        /// <summary>
        /// _shape and _activeBrush stay null until the first OnResize; OnPaint relies on a resize
        /// having happened first.
        /// </summary>
        public VerticalTab(string Text, object Tag)
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            this.Name = "VerticalTab";
            Size = new System.Drawing.Size(24, 112);
            _active = false;
            _mouse = false;
            _inactiveBrush = new SolidBrush(Color.LightGray);
            _activePen = new Pen(Color.DarkBlue, 2);
            _inactivePen = new Pen(Color.Gray, 2);
            _text = Text;
            _tag = Tag;
        }
        public VerticalTab(string Text)
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            this.Name = "VerticalTab";
            Size = new System.Drawing.Size(24, 112);
            _active = false;
            _mouse = false;
            _inactiveBrush = new SolidBrush(Color.LightGray);
            _activePen = new Pen(Color.DarkBlue, 2);
            _inactivePen = new Pen(Color.Gray, 2);
            _text = Text;
            _tag = null;
        }
        public VerticalTab()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            this.Name = "VerticalTab";
            Size = new System.Drawing.Size(24, 112);
            _active = false;
            _mouse = false;
            _inactiveBrush = new SolidBrush(Color.LightGray);
            _activePen = new Pen(Color.DarkBlue, 2);
            _inactivePen = new Pen(Color.Gray, 2);
            _text = "Label";
            _tag = null;
        }

        #endregion
        #region Properties

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                Invalidate();
            }
        }
        public override string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Hides Control.Tag and keeps the value in _tag, so code holding the control as Control
        /// reads a different Tag.
        /// </summary>
        public new object Tag
        {
            set { _tag = value; }
            get { return _tag; }
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Disposes the GDI objects this tab created; the brush and outline exist only after a
        /// resize, hence the null checks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    _inactiveBrush.Dispose();
                    _activePen.Dispose();
                    _inactivePen.Dispose();
                    if (_activeBrush != null)
                        _activeBrush.Dispose();
                    if (_shape != null)
                        _shape.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Fill and border come from the active or inactive set. The font is replaced by a bold one
        /// when hovered or active, and the text is drawn top to bottom starting at (2, 5).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Font f = null;
            if (_active == true)
            {
                e.Graphics.FillPath(_activeBrush, _shape);
                e.Graphics.DrawPath(_activePen, _shape);
            }
            else
            {
                f = new Font("Arial", 10, FontStyle.Regular);
                e.Graphics.FillPath(_inactiveBrush, _shape);
                e.Graphics.DrawPath(_inactivePen, _shape);
            }
            // The regular font is disposed before the bold one replaces it, so only one font is
            // alive when f is disposed at the end.
            if (_mouse || _active)
            {
                if (f != null)
                    f.Dispose();
                f = new Font("Arial", 10, FontStyle.Bold);
                using (Pen lPen = new Pen(Color.Orange, 3))
                    e.Graphics.DrawLine(lPen, 1, 0, 1, Height);
            }
            SizeF sz = e.Graphics.MeasureString(_text, f);
            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.DirectionVertical;
            // Active tabs draw yellow text on the gradient; the others draw black text on light
            // gray.
            if (_active == true)
            {
                e.Graphics.DrawString(_text, f, Brushes.Yellow, 2, 5, sf);
            }
            else
            {
                e.Graphics.DrawString(_text, f, Brushes.Black, 2, 5, sf);
            }
            sf.Dispose();
            f.Dispose();
        }
        /// <summary>
        /// Builds the outline. For the default 24 x 112 size, w = 22, h = 110 and shape = 7: the
        /// top and right edges run to (22, 110), the bottom goes back to (7, 110), and the arc
        /// rounds the corner to (0, 103) before the left edge closes at (0, 0).
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (_shape != null)
                _shape.Dispose();
            if (_activeBrush != null)
                _activeBrush.Dispose();
            // The old region is kept so it can be disposed after the new one is in place.
            Region lOldRegion = this.Region;
            _shape = new System.Drawing.Drawing2D.GraphicsPath();
            int w = Width - 2;
            int h = Height - 2;
            int shape = w / 3;
            _shape.AddLine(0, 0, w, 0);
            _shape.AddLine(w, 0, w, h);
            _shape.AddLine(w, h, shape, h);
            // A 90-degree sweep starting at 90 degrees runs from the bottom point of the circle to
            // its left point, joining the bottom and left lines.
            _shape.AddArc(0, h - shape * 2, shape * 2, shape * 2, 90, 90);
            _shape.AddLine(0, h - shape, 0, 0);
            _activeBrush = new System.Drawing.Drawing2D.LinearGradientBrush(_shape.GetBounds(),
                SystemColors.ActiveCaption, SystemColors.InactiveCaption,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            // Clipping to the outline keeps the cut corner from painting or taking mouse input.
            this.Region = new Region(_shape);
            if (lOldRegion != null)
                lOldRegion.Dispose();
            Invalidate();
        }
        /// <summary>
        /// Hover and move set the flag and leave clears it; each change repaints so that bold text
        /// follows the pointer.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            _mouse = true;
            Invalidate();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            _mouse = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            _mouse = false;
            Invalidate();
        }

        #endregion
    }
    /// <summary>
    /// Stacks tabs docked to the top below a spacer panel and keeps exactly one of them active when
    /// a selection is made.
    /// </summary>
    public class VerticalTabs : UserControl
    {
        #region Declaration

        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.Container components;

        List<VerticalTab> _tabs;

        /// <summary>
        /// The three built-in tabs carry the int value of their T_ActiveViewIndex as their tag.
        /// </summary>
        VerticalTab _2dTab;
        VerticalTab _3dTab;
        VerticalTab _reportTab;

        #endregion
        #region Designer generated
        private void InitializeComponent()
        {

            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(24, 24);
            this.panel1.TabIndex = 0;
            // 
            // VerticalTabs
            // 
            this.Controls.Add(this.panel1);
            this.Name = "VerticalTabs";
            this.Size = new System.Drawing.Size(24, 408);
            this.ResumeLayout(false);

        }
        #endregion
        #region Events

        /// <summary>
        /// Static, so handlers hear selections from every VerticalTabs instance; the sender is the
        /// chosen tab.
        /// </summary>
        public static event EventHandler SelectedItemChanged;

        #endregion
        #region Constructors

        /// <summary>
        /// Each AddTab selects the tab it adds, so after construction the 3D tab, added last, is
        /// the active one.
        /// </summary>
        public VerticalTabs()
        {
            InitializeComponent();
            _tabs = new List<VerticalTab>();
            _3dTab = new VerticalTab("3D View", (int)T_ActiveViewIndex.__AVI_3D_VIEW);
            _2dTab = new VerticalTab("2D View", (int)T_ActiveViewIndex.__AVI_2D_VIEW);
            _reportTab = new VerticalTab("Reports", (int)T_ActiveViewIndex.__AVI_REPORT);
            AddTab(_reportTab);
            AddTab(_2dTab);
            AddTab(_3dTab);
        }

        #endregion
        #region Overrides

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing == true)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Wires the click handler and docks the tab; the new tab becomes active without
        /// SelectedItemChanged being raised.
        /// </summary>
        public void AddTab(VerticalTab tab)
        {
            tab.Dock = System.Windows.Forms.DockStyle.Top;
            tab.Click += new EventHandler(tab_Click);
            _tabs.Add(tab);
            Controls.Add(tab);
            // Adding panel1 again while it is already a child sends it to the back of the z-order.
            // Because docking runs in reverse z-order, it stays the top strip above every tab.
            Controls.Add(panel1);
            SelectTab(tab);
        }
        /// <summary>
        /// Removes the tab only if it is a child of this control; its click handler stays attached.
        /// </summary>
        public void RemoveTab(VerticalTab tab)
        {
            if (Controls.Contains(tab))
            {
                Controls.Remove(tab);
                _tabs.Remove(tab);
            }
        }
        /// <summary>
        /// Activates the given tab and deactivates all others, without raising SelectedItemChanged;
        /// a tab that is not a child changes nothing.
        /// </summary>
        public void SelectTab(VerticalTab tab)
        {
            if (Controls.Contains(tab))
            {
                for (int i = 0; i < _tabs.Count; i++)
                {
                    VerticalTab current = _tabs[i];
                    if (tab == current)
                        current.Active = true;
                    else
                        current.Active = false;
                }
            }
        }
        /// <summary>
        /// Tags are boxed ints, and Equals on a boxed int matches only another int of the same
        /// value, so an enum value passed without the int cast matches no tab.
        /// </summary>
        public void SelectedByTag(object tabTag)
        {
            for (int i = 0; i < _tabs.Count; i++)
            {
                VerticalTab current = _tabs[i];
                if (current.Tag.Equals(tabTag))
                    current.Active = true;
                else
                    current.Active = false;
            }
        }
        /// <summary>
        /// Removes from the front until the list is empty.
        /// </summary>
        public void Clear()
        {
            while (_tabs.Count > 0)
            {
                VerticalTab current = _tabs[0];
                RemoveTab(current);
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Setting an index outside the list deactivates every tab and raises nothing. Reading
        /// returns the first active tab's index, or -1 when none is active.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                for (int i = 0; i < _tabs.Count; i++)
                {
                    VerticalTab current = _tabs[i];
                    if (i == value)
                    {
                        current.Active = true;
                        if (SelectedItemChanged != null)
                            SelectedItemChanged(current, new EventArgs());
                    }
                    else
                        current.Active = false;
                }
            }
            get
            {
                int k = 0;
                for (; k < _tabs.Count; k++)
                {
                    if (_tabs[k].Active)
                        return k;
                }
                return -1;
            }
        }
        /// <summary>
        /// Height of the spacer above the tabs.
        /// </summary>
        public int Space
        {
            get { return panel1.Height; }
            set { panel1.Height = value; }
        }

        #endregion
        #region Events Procs

        /// <summary>
        /// Activates the clicked tab, raises SelectedItemChanged for it alone, and deactivates the
        /// rest.
        /// </summary>
        void tab_Click(object sender, EventArgs e)
        {
            foreach (VerticalTab tab in _tabs)
            {
                if (tab.Equals(sender))
                {
                    tab.Active = true;
                    if (SelectedItemChanged != null)
                        SelectedItemChanged(tab, new EventArgs());
                }
                else
                    tab.Active = false;
            }
        }

        #endregion

    }
    /// <summary>
    /// Base class for drawn views that repaint when shared events arrive and take focus on mouse
    /// entry so they get the keyboard.
    /// </summary>
    public class ViewPanel : UserControl
    {
        #region Declaration

        protected int _curView = -1;     //Номер текущей камеры
        protected int _curUView = -1;     //Пользовательская камера
        protected int _curLib = -1 ;      //Номер текущего элемента библиотеки

        protected System.ComponentModel.IContainer components;
        #endregion
        #region Constructor
        public ViewPanel()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            _curView = -1;
            _curUView = -1;
            _curLib = -1;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// True only when a view controller exists and it has an active connection.
        /// </summary>
        public unsafe bool Drawable()
        {
            if (WorkSpace.ViewController == null)
                return false;
            return WorkSpace.ViewController->GetActiveConnection() != null;
        }
        /// <summary>
        /// Empty here; ReloadView calls it virtually, so subclasses supply the drawing.
        /// </summary>
        public virtual void Show(int ActiveScene)
        {
        }
        public void ReloadView(int ObjectType, object sender)
        {
        }
        /// <summary>
        /// Events this panel raised itself are skipped, so its own changes do not trigger a reload
        /// of the current view.
        /// </summary>
        public unsafe void ReloadView(object sender, RcEventArgs re)
        {
            if (sender != this && WorkSpace.ViewController != null)
            {
                Show(_curView);
            }
        }
        public void ReloadShow()
        {

        }
        #endregion
        #region Overrides
        /// <summary>
        /// Keys.Left through Keys.Down covers the four arrow keys; treating them as input keys
        /// sends them to this control instead of using them for focus moves.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData >= Keys.Left &&
                keyData <= Keys.Down)
                return true;
            return base.IsInputKey(keyData);
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion
        #region Designer generated

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ViewPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ViewPanel";
            this.Size = new System.Drawing.Size(1000, 1000);
            this.MouseEnter += new System.EventHandler(this.ViewPanel_MouseEnter);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events Proc
        /// <summary>
        /// Focus on entry sends arrow keys to the panel under the pointer.
        /// </summary>
        private void ViewPanel_MouseEnter(object sender, EventArgs e)
        {
            if (this.CanFocus == true)
                this.Focus();
        }
        #endregion
    }
    public partial class ViewPanelHtml : ViewPanel
    {
        #region Declaration

        /// <summary>
        /// Connection id that, together with _curView and a check id, keys the cookies in CheckUp
        /// and CheckDown.
        /// </summary>
        int _connId = -1;

        [DllImport("urlmon.dll")]
        static extern int CoInternetSetFeatureEnabled(int FeatureEntry, uint dwFlags, int fEnable);
        [DllImport("urlmon.dll")]
        static extern int CoInternetIsFeatureEnabled(int FeatureEntry, uint dwFlags);

        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.LinkLabel lblErrorLabel;
        /// <summary>
        /// Report HTML built by PrepareView and shown by Show().
        /// </summary>
        string _repHtml;
        #endregion
        #region Public Methods

        /// <summary>
        /// The browser gets the HTML only when Drawable holds; otherwise the previous content
        /// stays.
        /// </summary>
        public void Show()
        {
            if (Drawable() == true)
            {
                webBrowser1.DocumentText = _repHtml;
            }
        }
        /// <summary>
        /// Builds the report for the given scene, then displays it.
        /// </summary>
        public override void Show(int ActiveScene)
        {
            PrepareView(ActiveScene);
            Show();
        }
        /// <summary>
        /// Rebuilds the current view only while visible and only for events raised by others, so a
        /// hidden panel does no work.
        /// </summary>
        public void RefreshHTMLView(object sender, RcEventArgs re)
        {
            if (Visible == true && sender != this)
            {
                PrepareView(_curView);
                Show();
            }
        }
        /// <summary>
        /// Check ids below 0 are ignored. Other ids remove the cookie for this connection and view;
        /// CheckDown adds it.
        /// </summary>
        public void CheckUp(int checkId)
        {
            if (checkId > -1)
            {
                WorkSpace.CookiesStore.RemCookie(_connId, _curView, checkId);
            }
        }
        public void CheckDown(int checkId)
        {
            if (checkId > -1)
            {
                WorkSpace.CookiesStore.AddCookie(_connId, _curView, checkId);
            }
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Detaches from the three shared events wired to RefreshHTMLView and from the browser's
        /// key handler, so the shared manager no longer calls this panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing == true)
                {
                    WorkSpace.EventsManager.LoadCombinationChanged -= RefreshHTMLView;
                    WorkSpace.EventsManager.CalcEvent -= RefreshHTMLView;
                    WorkSpace.EventsManager.ProjectUnitsChanged -= RefreshHTMLView;
                    webBrowser1.PreviewKeyDown -= wbPreviewKeyDown;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Recalculates the active connection and then announces it through RaiseCalcEvent with
        /// "UserRecalc", so that CalcEvent subscribers can refresh.
        /// </summary>
        private unsafe void lblErrorLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WorkSpace.ViewController->GetActiveConnection() != null)
            {
                WorkSpace.ViewController->Recalculate(WorkSpace.ViewController->GetActiveConnection(), false);
                WorkSpace.EventsManager.RaiseCalcEvent("UserRecalc");
            }
        }

        #endregion
    }
}
