/*
 * PreviewPainter keeps static native 2D and 3D drawing devices, looks up connection images by
 * name, and saves a PNG preview of the current connection. ConnectionDraw lays out one tile from a
 * rectangle: an image area above a 20-pixel caption strip. It paints fill, logo, border, a trimmed
 * name and an optional pass/fail mark, and hit-tests points to track selection. A tile holds
 * either a connection or a group pointer, and _drawType records which.
 */
using System.Drawing;

namespace ConnectionView
{
    partial class PreviewPainter
    {
        /// <summary>
        /// These statics are shared by every caller, and each Init call replaces the stored device
        /// pointer.
        /// </summary>
        static unsafe GLib_Device* Dev3D;
        static unsafe AppControllerView3D* _connView3d;
        
        static unsafe GL2D_Device* Dev2D;
        static unsafe AppControllerView2D* _connView2d;

        public static unsafe void Init3D()
        {
            Dev3D = Module1.GLib_CreateDevice();
        }
        public static unsafe void Init2D()
        {
            Dev2D = Module1.GL2D_CreateDevice();
        }

        /// <summary>
        /// The lookup key is the name plus "_DRAW"; for example, "Base" becomes "Base_DRAW".
        /// </summary>
        public static unsafe Image FindConnDraw(string ConnInfoName)
        {
            return MelneRel.Common.DrawUtil.ExtractImage(null, ConnInfoName + "_DRAW");
        }
        /// <summary>
        /// Writes only when the view's selection type is project and a current connection exists.
        /// Image.Save replaces any existing file at PreviewPath.
        /// </summary>
        public static unsafe void SavePreview()
        {
            if (Module1.GetSelectedType((AppControllerViewBase*)MelneRel.Data.WorkSpace.ViewController) == T_TypeSelectedInExplorer.typeProject)
            {
                AppConnController* cc = Module1.GetCurrentConn((AppControllerViewBase*)MelneRel.Data.WorkSpace.ViewController);

                if (cc != null)
                    DrawConnPreview(cc, true).Save(MelneRel.Data.WorkSpace.AppProperties.PreviewPath, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }

    class ConnectionDraw
    {
        string _name;
        string _pstr;
        bool _selected;

        Pen _npen;
        Pen _apen;
        Brush _brush;
        Font _font;

        SizeF _size;
        Rectangle _txtRect;
        Rectangle _imgRect;

        Image _logo;

        System.Drawing.Drawing2D.GraphicsPath _path;

        unsafe AppConnControllerGroupBase *_group;
        unsafe AppConnController *_conn;
        /// <summary>
        /// Decides whether AddMark reads _conn or _group; the other pointer stays null.
        /// </summary>
        ConnectionDrawType _drawType;
        #region Constructors
        public unsafe ConnectionDraw(AppConnController* Conn, Rectangle DrRect, string Name, Image Logo)
        {
            _conn = Conn;
            _drawType = ConnectionDrawType.drawConn;
            Init(DrRect, Name, Logo);
        }

        public unsafe ConnectionDraw(AppConnControllerGroupBase* Group, Rectangle DrRect, string Name, Image Logo)
        {
            _group = Group;
            _drawType = ConnectionDrawType.drawGroup;
            Init(DrRect, Name, Logo);
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// For DrRect (10, 20, 100, 120), the caption is (10, 120, 100, 20) and the image area is
        /// (12, 22, 97, 98). The rectangle path serves for filling, the border and hit testing.
        /// </summary>
        void Init(Rectangle DrRect, string Name, Image Logo)
        {
            _npen = new Pen(Color.LightBlue, 1);
            _apen = new Pen(Color.DarkBlue, 1);
            _brush = new SolidBrush(Color.White);
            _path = new System.Drawing.Drawing2D.GraphicsPath();
            _path.AddRectangle(DrRect);
            _selected = false;
            _name = Name;
            _font = new Font("Arial", 10);

            _txtRect = new Rectangle(DrRect.X, DrRect.Height + DrRect.Y - 20, DrRect.Width, 20);
            _imgRect = new Rectangle(DrRect.X + 2, DrRect.Y + 2, DrRect.Width - 3, DrRect.Height - 22);

            _logo = Logo;

        }
        #endregion

        #region Properties
        public unsafe AppConnControllerGroupBase* DrawGroup { get { return _group; } }
        public unsafe AppConnController* DrawConn { get { return _conn; } }
        public ConnectionDrawType DrawType { get { return _drawType; } }
        #endregion

        #region Methods
        /// <summary>
        /// Uses the same layout formulas as Init, keeping pens, font, logo and selection; the old
        /// path is disposed before its replacement.
        /// </summary>
        public void Resize(Rectangle DrRect)
        {
            _path.Dispose();
            _path = new System.Drawing.Drawing2D.GraphicsPath();
            _path.AddRectangle(DrRect);

            _txtRect = new Rectangle(DrRect.X, DrRect.Height + DrRect.Y - 20, DrRect.Width, 20);
            _imgRect = new Rectangle(DrRect.X + 2, DrRect.Y + 2, DrRect.Width - 3, DrRect.Height - 22);
        }
        /// <summary>
        /// Nothing is drawn unless MarkPreview is on, or when the matching pointer is null. An
        /// uncalculated result or a PassStatus other than 2 gives NoneMark, otherwise
        /// IsCalcSuccessful picks GoodMark or BadMark. The mark sits at the image area's top-left
        /// at its native size.
        /// </summary>
        public unsafe void AddMark(Graphics Graphic)
        {
            if (MelneRel.Data.WorkSpace.AppProperties.MarkPreview)
            {
                Image img = null;
                CalcConnResult* cres = null;
                switch (_drawType)
                {
                    case ConnectionDrawType.drawConn:
                        if (_conn == null)
                            return;
                        else
                            cres = Module1.GetCalcResult(_conn);
                        break;
                    case ConnectionDrawType.drawGroup:
                        if (_group == null)
                            return;
                        else
                            cres = &_group->result;
                        break;
                }
                if (cres != null)
                {
                    if (cres->IsCalculated == 0)
                        img = MelneRel.Common.DrawUtil.NoneMark;
                    else
                        if (cres->PassStatus == 2)
                            if (Module1.IsCalcSuccessful(cres))
                                img = MelneRel.Common.DrawUtil.GoodMark;
                            else
                                img = MelneRel.Common.DrawUtil.BadMark;
                        else
                            img = MelneRel.Common.DrawUtil.NoneMark;

                    if (img != null)
                        Graphic.DrawImage(img, _imgRect.Left, _imgRect.Top);
                }
            }
        }
        /// <summary>
        /// OffsetY is used only to skip tiles outside the visible band, and drawing keeps unshifted
        /// coordinates. For example, an image bottom of 118 with OffsetY -200 gives -82, so the
        /// tile is skipped. A LimitY of zero or less turns off the lower cutoff. The border is
        /// drawn over the logo, and the mark is drawn last.
        /// </summary>
        public void Draw(Graphics Graphic, bool Mark, int OffsetY, int LimitY)
        {
            if (_imgRect.Bottom + OffsetY < 0 || (LimitY > 0 && _imgRect.Top + OffsetY > LimitY))
                return;
            Graphic.FillPath(_brush, _path);
            if (_logo != null)
                Graphic.DrawImage(_logo, _imgRect);
            Graphic.DrawPath(_selected ? _apen : _npen, _path);
            Graphic.DrawString(CuttedName(_name, Graphic), _font, Brushes.Black, _txtRect);
            if (Mark)
                AddMark(Graphic);
        }
        /// <summary>
        /// The tile becomes selected exactly when the point lies inside its rectangle path, and is
        /// deselected otherwise.
        /// </summary>
        public void Look(int X, int Y)
        {
            _selected = _path.IsVisible(X, Y);
        }
        #endregion

        #region Properties
        public int Top
        {
            get
            {
                return _imgRect.Y;
            }
        }
        /// <summary>
        /// Equals DrRect.Height minus 2: for a height of 120, 20 + 98 = 118.
        /// </summary>
        public int Height
        {
            get
            {
                return _txtRect.Height + _imgRect.Height;
            }
        }
        public bool Selected { get { return _selected; } }
        public string Name { get { return _name; } }
        #endregion

        #region Internal methods
        /// <summary>
        /// A name that fits is returned unchanged. Otherwise it starts at Length-2 characters plus
        /// "..." and drops one character at a time until the text is strictly narrower than the
        /// caption. If nothing fits, it returns one character plus "...". Names of two characters
        /// or fewer are returned whole even when too wide.
        /// </summary>
        string CuttedName(string Name, Graphics Graphic)
        {
            string str = Name;

            SizeF size = Graphic.MeasureString(Name, _font);
            double max = _txtRect.Width;

            if (max < size.Width)
            {
                int length = Name.Length - 2;
                if (length > 0)
                {
                    while (length > 0)
                    {
                        str = Name.Substring(0, length) + "...";
                        size = Graphic.MeasureString(str, _font);
                        max = _txtRect.Width;
                        if (max > size.Width)
                            return str;
                        length = length - 1;
                    }
                    return str;
                }
            }
            return str;
        }
        #endregion

        #region Methods
        #endregion

    }
}
