// Stand-in for the renderers of MelneRel's lost native layer (the OpenGL 2D and 3D libraries and the
// DXF writer): the parts of a connection built from its inputs and section data, drawn as plain
// shapes: 2D front and top views with the main dimensions, 3D as an axonometric projection for a
// camera, onto a canvas (System.Drawing for the panel, DXF entities for a file). Inches throughout.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

/// A box, or a cylinder (a bolt) along one axis; Item is the grid row of the input it comes from.
internal class Part
{
    public string Name;
    public int Item = -1;
    public int Layer;
    public double[] Min, Max;
    public int Axis = -1;
    public Color Color = Color.LightSteelBlue;
}

/// A drawing target: the engine's 2D drawing is written once and goes to every kind of device.
internal abstract class Canvas
{
    public int Selected = -1;
    /// The model's extents, before anything is drawn: the panel fits them to its bounds.
    public abstract void Begin(RectangleF extents);
    public abstract void Polygon(PointF[] points, Color fill, int item, bool outline);
    public abstract void Circle(PointF center, float radius, Color fill, int item);
    public abstract void Line(PointF from, PointF to);
    public abstract void Text(PointF at, string text);
}

/// The panel's devices: draws into the panel's graphics, fitted to its bounds, and finds what a click hits.
internal class GdiCanvas : Canvas
{
    public Graphics Graphics;
    public Rectangle Bounds;
    float _scale, _dx, _dy;
    public readonly List<KeyValuePair<System.Drawing.Drawing2D.GraphicsPath, int>> Hits = new List<KeyValuePair<System.Drawing.Drawing2D.GraphicsPath, int>>();
    /// The background grid of the 2D view: -1 none, 0 dots, 1 lines, 2 rulers (one mark an inch).
    public int Grid = -1;

    public override void Begin(RectangleF extents)
    {
        float margin = 30;
        _scale = Math.Min((Bounds.Width - 2 * margin) / Math.Max(extents.Width, 1), (Bounds.Height - 2 * margin) / Math.Max(extents.Height, 1));
        _dx = Bounds.X + Bounds.Width / 2f - (extents.X + extents.Width / 2) * _scale;
        _dy = Bounds.Y + Bounds.Height / 2f + (extents.Y + extents.Height / 2) * _scale;
        Graphics.FillRectangle(Brushes.White, Bounds);
        for (float x = Bounds.Left + (_dx - Bounds.Left) % _scale; Grid >= 0 && _scale >= 4 && x < Bounds.Right; x += _scale)
            for (float y = Bounds.Top + (_dy - Bounds.Top) % _scale; y < Bounds.Bottom; y += _scale)
            {
                if (Grid == 0)
                    Graphics.FillRectangle(Brushes.Gray, x, y, 1, 1);
                else if (Grid == 1)
                    Graphics.DrawRectangle(Pens.Gainsboro, x, y, _scale, _scale);
                else if (x - Bounds.Left < _scale || y - Bounds.Top < _scale)
                {
                    Graphics.DrawLine(Pens.Gray, x, Bounds.Top, x, Bounds.Top + 6);
                    Graphics.DrawLine(Pens.Gray, Bounds.Left, y, Bounds.Left + 6, y);
                }
            }
        Grid = -1;
    }

    PointF Screen(PointF p) { return new PointF(_dx + p.X * _scale, _dy - p.Y * _scale); }

    public override void Polygon(PointF[] points, Color fill, int item, bool outline)
    {
        PointF[] screen = points.Select(Screen).ToArray();
        using (Brush brush = new SolidBrush(item >= 0 && item == Selected ? Color.FromArgb(fill.A, Color.Orange) : fill))
            Graphics.FillPolygon(brush, screen);
        if (outline)
            Graphics.DrawPolygon(Pens.Black, screen);
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.AddPolygon(screen);
        Hits.Add(new KeyValuePair<System.Drawing.Drawing2D.GraphicsPath, int>(path, item));
    }

    public override void Circle(PointF center, float radius, Color fill, int item)
    {
        PointF c = Screen(center);
        RectangleF r = new RectangleF(c.X - radius * _scale, c.Y - radius * _scale, 2 * radius * _scale, 2 * radius * _scale);
        using (Brush brush = new SolidBrush(item >= 0 && item == Selected ? Color.Orange : fill))
            Graphics.FillEllipse(brush, r);
        Graphics.DrawEllipse(Pens.Black, r);
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.AddEllipse(r);
        Hits.Add(new KeyValuePair<System.Drawing.Drawing2D.GraphicsPath, int>(path, item));
    }

    public override void Line(PointF from, PointF to)
    {
        Graphics.DrawLine(Pens.DarkBlue, Screen(from), Screen(to));
    }

    public override void Text(PointF at, string text)
    {
        using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            Graphics.DrawString(text, font, Brushes.DarkBlue, Screen(at));
    }

    /// The grid row of the topmost part under a point of the panel, or -1.
    public int HitTest(int x, int y)
    {
        for (int i = Hits.Count - 1; i >= 0; i--)
            if (Hits[i].Value >= 0 && Hits[i].Key.IsVisible(x, y))
                return Hits[i].Value;
        return -1;
    }
}

internal static unsafe class Drawing
{
    public const int LayerMembers = -1, LayerBolts = (int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeBolts, LayerDimensions = (int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeDimnen;
    static readonly Dictionary<IntPtr, Canvas> _devices = new Dictionary<IntPtr, Canvas>();
    /// The layers the user has hidden (ShowLayer/HideLayer).
    public static readonly HashSet<int> HiddenLayers = new HashSet<int>();
    public static readonly string[] Scenes2D = { "Front View", "Top View" };
    public static readonly string[] Cameras = { "Iso", "Plan", "Left", "Front", "Right" };

    public static IntPtr AddDevice(Canvas canvas)
    {
        IntPtr handle = (IntPtr)NativeHeap.Alloc(1);
        _devices[handle] = canvas;
        return handle;
    }

    public static Canvas Device(void* handle) { return _devices[(IntPtr)handle]; }

    public static void RemoveDevice(void* handle) { _devices.Remove((IntPtr)handle); }

    /// Points a panel device at the panel's graphics; what was hit before is forgotten.
    public static void Target(void* device, Graphics graphics, Rectangle bounds, int selected)
    {
        GdiCanvas canvas = (GdiCanvas)Device(device);
        canvas.Graphics = graphics;
        canvas.Bounds = bounds;
        canvas.Selected = selected;
        canvas.Hits.Clear();
    }

    static double Number(ConnData conn, string key)
    {
        string text;
        double value;
        return conn.Inputs.TryGetValue(key, out text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0 ? value : 0;
    }

    static ShapeRow Section(ConnData conn, string key)
    {
        string name;
        return conn.Inputs.TryGetValue(key, out name) ? Shapes.Find(name) : null;
    }

    /// The parts of a connection, from its inputs; a part whose section or size is missing is left out.
    public static List<Part> Parts(ConnData conn)
    {
        List<Part> parts = new List<Part>();
        List<GridRow> rows = GridItems.Build();
        Action<string, string, int, double[], double[], int, Color> add = (name, input, layer, min, max, axis, color) =>
        {
            if (Enumerable.Range(0, 3).All(i => max[i] > min[i]))
                parts.Add(new Part { Name = name, Item = rows.FindIndex(r => r.Key == input), Layer = layer, Min = min, Max = max, Axis = axis, Color = color });
        };
        bool endPlate = conn.TypeName == "Extended End Plate";
        ShapeRow column = Section(conn, endPlate ? "Column" : "Supporting Member");
        ShapeRow beam = Section(conn, endPlate ? "Beam" : "Supported Member");
        double db = Number(conn, "Bolt Diameter"), rows_ = Number(conn, "Bolt Rows"), tp = Number(conn, "Plate Thickness");
        double start = endPlate ? tp : 0.5;
        if (beam != null)
        {
            double d = beam.Depth, bf = beam.Width, tf = beam.FlangeThickness, tw = beam.WebThickness, end = start + 1.5 * d;
            string key = endPlate ? "Beam" : "Supported Member";
            add("Beam top flange", key, LayerMembers, new[] { start, d / 2 - tf, -bf / 2 }, new[] { end, d / 2, bf / 2 }, -1, Color.LightSteelBlue);
            add("Beam web", key, LayerMembers, new[] { start, -d / 2 + tf, -tw / 2 }, new[] { end, d / 2 - tf, tw / 2 }, -1, Color.LightSteelBlue);
            add("Beam bottom flange", key, LayerMembers, new[] { start, -d / 2, -bf / 2 }, new[] { end, -d / 2 + tf, bf / 2 }, -1, Color.LightSteelBlue);
        }
        double beamDepth = beam == null ? 12 : beam.Depth, web = beam == null ? 0.5 : beam.WebThickness;
        if (column != null)
        {
            double d = column.Depth, bf = column.Width, tf = column.FlangeThickness, tw = column.WebThickness, h = beamDepth / 2 + 8;
            string key = endPlate ? "Column" : "Supporting Member";
            add("Column flange", key, LayerMembers, new[] { -tf, -h, -bf / 2 }, new[] { 0, h, bf / 2 }, -1, Color.LightGray);
            add("Column web", key, LayerMembers, new[] { -d + tf, -h, -tw / 2 }, new[] { -tf, h, tw / 2 }, -1, Color.LightGray);
            add("Column back flange", key, LayerMembers, new[] { -d, -h, -bf / 2 }, new[] { -d + tf, h, bf / 2 }, -1, Color.LightGray);
        }
        int n = (int)rows_;
        double back = column == null ? -1 : -column.FlangeThickness;
        if (conn.TypeName == "Single Plate")
        {
            double w = Number(conn, "Plate Width"), l = Number(conn, "Plate Length"), weld = Number(conn, "Weld Size");
            add("Plate", "Plate Thickness", LayerMembers, new[] { 0, -l / 2, web / 2 }, new[] { w, l / 2, web / 2 + tp }, -1, Color.Khaki);
            add("Weld", "Weld Size", LayerMembers, new[] { 0, -l / 2, web / 2 + tp }, new[] { weld, l / 2, web / 2 + tp + weld }, -1, Color.IndianRed);
            for (int i = 0; i < n; i++)
                Bolt(add, w - 1.5, (i - (n - 1) / 2.0) * 3, 0, 2, db, -web / 2 - 0.5, web / 2 + tp + 0.5);
        }
        else if (conn.TypeName == "Double Angle")
        {
            ShapeRow angle = Section(conn, "Angle Section");
            double l = Number(conn, "Angle Length");
            if (angle != null)
            {
                double t = angle.WebThickness, leg = angle.Depth, outstanding = angle.Width;
                foreach (int side in new[] { 1, -1 })
                {
                    double z0 = side * web / 2, z1 = side * (web / 2 + t), z2 = side * (web / 2 + outstanding);
                    add("Angle", "Angle Section", LayerMembers, new[] { t, -l / 2, Math.Min(z0, z1) }, new[] { leg, l / 2, Math.Max(z0, z1) }, -1, Color.Khaki);
                    add("Angle", "Angle Section", LayerMembers, new[] { 0, -l / 2, Math.Min(z0, z2) }, new[] { t, l / 2, Math.Max(z0, z2) }, -1, Color.Khaki);
                    for (int i = 0; i < n; i++)
                        Bolt(add, back - 0.5, (i - (n - 1) / 2.0) * 3, side * (web / 2 + outstanding / 2 + 0.25), 0, db, 0, t - back + 0.5);
                }
                for (int i = 0; i < n; i++)
                    Bolt(add, leg - 1.25, (i - (n - 1) / 2.0) * 3, 0, 2, db, -web / 2 - t - 0.5, web / 2 + t + 0.5);
            }
        }
        else if (endPlate)
        {
            double bp = Number(conn, "Plate Width"), lp = Number(conn, "Plate Length"), weld = Number(conn, "Weld Size");
            double tf = beam == null ? 0.5 : beam.FlangeThickness, pf = db + 0.5, gage = Math.Min(bp - 3, 5.5);
            add("End plate", "Plate Thickness", LayerMembers, new[] { 0, -lp / 2, -bp / 2 }, new[] { tp, lp / 2, bp / 2 }, -1, Color.Khaki);
            foreach (int side in new[] { 1, -1 })
            {
                double flange = side * (beamDepth / 2 - tf / 2);
                add("Flange weld", "Weld Size", LayerMembers, new[] { tp, flange - tf / 2 - weld, -bp / 2 + 1 }, new[] { tp + weld, flange + tf / 2 + weld, bp / 2 - 1 }, -1, Color.IndianRed);
                for (int i = 0; i < n / 2; i++)
                {
                    double y = side * (i % 2 == 0 ? beamDepth / 2 + pf + (i / 2) * 3 : beamDepth / 2 - tf - pf - (i / 2) * 3);
                    foreach (int g in new[] { 1, -1 })
                        Bolt(add, back - 0.5, y, g * gage / 2, 0, db, 0, tp - back + 1);
                }
            }
        }
        return parts;
    }

    /// A bolt along an axis (0 x, 2 z) from a to b, at the given point across it.
    static void Bolt(Action<string, string, int, double[], double[], int, Color> add, double x, double y, double z, int axis, double db, double a, double b)
    {
        double r = db / 2;
        double[] min = { x - r, y - r, z - r }, max = { x + r, y + r, z + r };
        min[axis] = axis == 0 ? x : a;
        max[axis] = axis == 0 ? x + b : b;
        add("Bolt", "Bolt Diameter", LayerBolts, min, max, axis, Color.DimGray);
    }

    /// A 2D scene: 0 the front view (looking along z), 1 the top view (looking down y).
    public static int Draw2D(ConnData conn, int scene, Canvas canvas)
    {
        List<Part> parts = Parts(conn).FindAll(p => !HiddenLayers.Contains(p.Layer));
        int across = scene == 0 ? 1 : 2, depth = scene == 0 ? 2 : 1;
        Func<double, double, PointF> pt = (a, b) => new PointF((float)a, (float)(scene == 0 ? b : -b));
        RectangleF extents = Extents(parts.Select(p => RectangleF.FromLTRB((float)p.Min[0], (float)Math.Min(pt(0, p.Min[across]).Y, pt(0, p.Max[across]).Y), (float)p.Max[0], (float)Math.Max(pt(0, p.Min[across]).Y, pt(0, p.Max[across]).Y))));
        extents.Inflate(3, 3);
        canvas.Begin(extents);
        foreach (Part p in parts.OrderBy(p => p.Max[depth]))
        {
            if (p.Axis == depth)
                canvas.Circle(pt((p.Min[0] + p.Max[0]) / 2, (p.Min[across] + p.Max[across]) / 2), (float)((p.Max[0] - p.Min[0]) / 2), p.Color, p.Item);
            else
                canvas.Polygon(new[] { pt(p.Min[0], p.Min[across]), pt(p.Max[0], p.Min[across]), pt(p.Max[0], p.Max[across]), pt(p.Min[0], p.Max[across]) }, p.Color, p.Item, true);
        }
        if (!HiddenLayers.Contains(LayerDimensions))
            foreach (Part p in parts.Where(p => p.Name == "Plate" || p.Name == "End plate" || p.Name == "Angle").Take(1))
            {
                Dimension(canvas, pt(p.Max[0] + 1.5, p.Min[across]), pt(p.Max[0] + 1.5, p.Max[across]), p.Max[across] - p.Min[across]);
                Dimension(canvas, pt(p.Min[0], extents.Top + 1.5), pt(p.Max[0], extents.Top + 1.5), p.Max[0] - p.Min[0]);
            }
        return parts.Count;
    }

    static void Dimension(Canvas canvas, PointF a, PointF b, double value)
    {
        canvas.Line(a, b);
        canvas.Text(new PointF((a.X + b.X) / 2 + 0.3f, (a.Y + b.Y) / 2), value.ToString("0.###", CultureInfo.InvariantCulture));
    }

    static RectangleF Extents(IEnumerable<RectangleF> boxes)
    {
        RectangleF all = RectangleF.Empty;
        foreach (RectangleF box in boxes)
            all = all.IsEmpty ? box : RectangleF.Union(all, box);
        return all.IsEmpty ? new RectangleF(0, 0, 10, 10) : all;
    }

    /// A 3D scene: the camera (Iso, Plan, Left, Front, Right); see-through in the transparent view mode,
    /// in perspective when the preferences ask for it.
    public static int Draw3D(ConnData conn, int camera, Canvas canvas, StruAppPreferences* options)
    {
        double[][] angles = { new[] { 45.0, 30.0 }, new[] { 0.0, 90.0 }, new[] { -90.0, 0.0 }, new[] { 0.0, 0.0 }, new[] { 90.0, 0.0 } };
        double yaw = angles[Math.Max(0, Math.Min(camera, 4))][0] * Math.PI / 180, pitch = angles[Math.Max(0, Math.Min(camera, 4))][1] * Math.PI / 180;
        List<Part> parts = Parts(conn);
        double size = parts.Count == 0 ? 10 : parts.Max(p => Enumerable.Range(0, 3).Max(i => Math.Abs(p.Max[i] - p.Min[i])));
        Func<double[], double[]> project = v =>
        {
            double x = v[0] * Math.Cos(yaw) - v[2] * Math.Sin(yaw), z1 = v[0] * Math.Sin(yaw) + v[2] * Math.Cos(yaw);
            double y = v[1] * Math.Cos(pitch) - z1 * Math.Sin(pitch), depth = v[1] * Math.Sin(pitch) + z1 * Math.Cos(pitch);
            double f = options->Projection3D ? 4 * size / (4 * size - depth) : 1;
            return new[] { x * f, y * f, depth };
        };
        // Painter's algorithm over small patches, shaded by how squarely each face looks at the camera.
        List<KeyValuePair<double, KeyValuePair<PointF[], Color>>> patches = new List<KeyValuePair<double, KeyValuePair<PointF[], Color>>>();
        List<int> items = new List<int>();
        int alpha = options->ViewMode3D == 1 ? 70 : 255;
        foreach (Part p in parts)
        {
            foreach (double[][] face in Faces(p))
            {
                double[][] f = face.Select(project).ToArray();
                double[] u = { f[1][0] - f[0][0], f[1][1] - f[0][1], f[1][2] - f[0][2] }, v = { f[f.Length - 1][0] - f[0][0], f[f.Length - 1][1] - f[0][1], f[f.Length - 1][2] - f[0][2] };
                double nx = u[1] * v[2] - u[2] * v[1], ny = u[2] * v[0] - u[0] * v[2], nz = u[0] * v[1] - u[1] * v[0];
                double light = 0.55 + 0.45 * Math.Abs(nz) / Math.Max(1e-9, Math.Sqrt(nx * nx + ny * ny + nz * nz));
                Color color = Color.FromArgb(alpha, (int)(p.Color.R * light), (int)(p.Color.G * light), (int)(p.Color.B * light));
                foreach (double[][] patch in Patches(face, size / 25))
                {
                    double[][] q = patch.Select(project).ToArray();
                    patches.Add(new KeyValuePair<double, KeyValuePair<PointF[], Color>>(q.Average(w => w[2]),
                        new KeyValuePair<PointF[], Color>(q.Select(w => new PointF((float)w[0], (float)w[1])).ToArray(), color)));
                    items.Add(p.Item);
                }
            }
        }
        RectangleF extents = Extents(patches.Select(f => RectangleF.FromLTRB(f.Value.Key.Min(q => q.X), f.Value.Key.Min(q => q.Y), f.Value.Key.Max(q => q.X), f.Value.Key.Max(q => q.Y))));
        canvas.Begin(extents);
        foreach (int i in Enumerable.Range(0, patches.Count).OrderBy(i => patches[i].Key))
            canvas.Polygon(patches[i].Value.Key, patches[i].Value.Value, items[i], false);
        return parts.Count;
    }

    /// A quadrilateral face cut into patches no longer than step; other faces stay whole.
    static IEnumerable<double[][]> Patches(double[][] face, double step)
    {
        if (face.Length != 4)
        {
            yield return face;
            yield break;
        }
        Func<double[], double[], double> length = (a, b) => Math.Sqrt(Enumerable.Range(0, 3).Sum(k => (a[k] - b[k]) * (a[k] - b[k])));
        int nu = Math.Max(1, (int)Math.Ceiling(length(face[0], face[1]) / step)), nv = Math.Max(1, (int)Math.Ceiling(length(face[0], face[3]) / step));
        Func<double, double, double[]> at = (s, t) => Enumerable.Range(0, 3).Select(k =>
            face[0][k] + s * (face[1][k] - face[0][k]) + t * (face[3][k] - face[0][k])).ToArray();
        for (int i = 0; i < nu; i++)
            for (int j = 0; j < nv; j++)
                yield return new[] { at((double)i / nu, (double)j / nv), at((i + 1.0) / nu, (double)j / nv), at((i + 1.0) / nu, (j + 1.0) / nv), at((double)i / nu, (j + 1.0) / nv) };
    }

    /// The faces of a box, or of a bolt as an octagonal prism along its axis.
    static IEnumerable<double[][]> Faces(Part p)
    {
        if (p.Axis < 0)
        {
            for (int axis = 0; axis < 3; axis++)
                foreach (double side in new[] { p.Min[axis], p.Max[axis] })
                {
                    int u = (axis + 1) % 3, v = (axis + 2) % 3;
                    double[][] face = new double[4][];
                    double[][] corners = { new[] { p.Min[u], p.Min[v] }, new[] { p.Max[u], p.Min[v] }, new[] { p.Max[u], p.Max[v] }, new[] { p.Min[u], p.Max[v] } };
                    for (int i = 0; i < 4; i++)
                    {
                        face[i] = new double[3];
                        face[i][axis] = side;
                        face[i][u] = corners[i][0];
                        face[i][v] = corners[i][1];
                    }
                    yield return face;
                }
            yield break;
        }
        int a = p.Axis, b = (a + 1) % 3, c = (a + 2) % 3;
        double r = (p.Max[b] - p.Min[b]) / 2, cb = (p.Max[b] + p.Min[b]) / 2, cc = (p.Max[c] + p.Min[c]) / 2;
        Func<double, double, double[]> point = (along, angle) =>
        {
            double[] q = new double[3];
            q[a] = along;
            q[b] = cb + r * Math.Cos(angle);
            q[c] = cc + r * Math.Sin(angle);
            return q;
        };
        for (int i = 0; i < 8; i++)
        {
            double t0 = i * Math.PI / 4, t1 = (i + 1) * Math.PI / 4;
            yield return new[] { point(p.Min[a], t0), point(p.Min[a], t1), point(p.Max[a], t1), point(p.Max[a], t0) };
        }
        foreach (double end in new[] { p.Min[a], p.Max[a] })
            yield return Enumerable.Range(0, 8).Select(i => point(end, i * Math.PI / 4)).ToArray();
    }
}

/// The DXF device: the 2D scenes as ASCII DXF entities (LINE, CIRCLE, TEXT), one scene below the other.
internal class DxfCanvas : Canvas
{
    readonly System.Text.StringBuilder _entities = new System.Text.StringBuilder();
    RectangleF _extents = RectangleF.Empty;
    float _offset;

    static string N(float value) { return value.ToString("0.####", CultureInfo.InvariantCulture); }

    void Entity(string type, string layer, params object[] codes)
    {
        _entities.Append("0\n" + type + "\n8\n" + layer + "\n");
        for (int i = 0; i < codes.Length; i += 2)
            _entities.Append(codes[i] + "\n" + (codes[i + 1] is float ? N((float)codes[i + 1]) : codes[i + 1]) + "\n");
    }

    public override void Begin(RectangleF extents)
    {
        _offset = _extents.IsEmpty ? 0 : _extents.Top - 10 - extents.Bottom;
        extents.Offset(0, _offset);
        _extents = _extents.IsEmpty ? extents : RectangleF.Union(_extents, extents);
    }

    public override void Polygon(PointF[] points, Color fill, int item, bool outline)
    {
        for (int i = 0; i < points.Length; i++)
            Line(points[i], points[(i + 1) % points.Length], "PARTS");
    }

    public override void Circle(PointF center, float radius, Color fill, int item)
    {
        Entity("CIRCLE", "BOLTS", 10, center.X, 20, center.Y + _offset, 40, radius);
    }

    public override void Line(PointF from, PointF to)
    {
        Line(from, to, "DIMENSIONS");
    }

    void Line(PointF from, PointF to, string layer)
    {
        Entity("LINE", layer, 10, from.X, 20, from.Y + _offset, 11, to.X, 21, to.Y + _offset);
    }

    public override void Text(PointF at, string text)
    {
        Entity("TEXT", "DIMENSIONS", 10, at.X, 20, at.Y + _offset, 40, 0.5f, 1, text);
    }

    /// Writes the drawing; false when the file cannot be written.
    public bool Save(string path)
    {
        string dxf = "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1009\n9\n$EXTMIN\n10\n" + N(_extents.Left) + "\n20\n" + N(_extents.Top) +
            "\n9\n$EXTMAX\n10\n" + N(_extents.Right) + "\n20\n" + N(_extents.Bottom) + "\n0\nENDSEC\n0\nSECTION\n2\nENTITIES\n" + _entities + "0\nENDSEC\n0\nEOF\n";
        try
        {
            System.IO.File.WriteAllText(path, dxf);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
