// Stand-in for the report renderer of MelneRel's lost native layer: the report scenes of a
// connection as HTML: its inputs in the current units, and its limit states for the active load
// combination with their equations, demands, strengths and unity checks once it is solved.
using System.Globalization;
using System.Net;
using System.Text;

internal static unsafe class Report
{
    public static readonly string[] Scenes = { "Connection Inputs", "Design Checks" };

    static string Cell(string tag, object text) { return "<" + tag + ">" + WebUtility.HtmlEncode(text.ToString()) + "</" + tag + ">"; }

    public static string Html(ConnData conn, int scene)
    {
        StringBuilder html = new StringBuilder("<html><body><h2>" + WebUtility.HtmlEncode(conn.Name + " (" + conn.TypeName + ")") + "</h2>");
        html.Append("<h3>" + Scenes[System.Math.Max(0, System.Math.Min(scene, 1))] + "</h3><table border=\"1\">");
        StruUnitInfo unit;
        if (scene != 1)
        {
            foreach (GridRow row in GridItems.Build())
            {
                string value = GridItems.Value(row);
                double number;
                if (row.Unit.Length > 0 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    value = ReportData.Format(number, row.Unit);
                if (row.Tab < 0 || row.Tab == conn.Group.Project.ActiveCombination)
                    html.Append("<tr>" + Cell("td", row.Category) + Cell("td", row.Name) + Cell("td", value) + "</tr>");
            }
            return html.Append("</table></body></html>").ToString();
        }
        if (conn.Checks == null)
            return html.Append("</table><p>Not calculated.</p></body></html>").ToString();
        int lc = conn.Group.Project.ActiveCombination;
        GridItems.Unit("kip", &unit);
        string kip = MelneRel.Common.StringUtil.StdToCli(&unit.Name);
        html.Append("<tr><th>Limit state</th><th>Equation</th><th>Demand (" + kip + ")</th><th>Strength (" + kip + ")</th><th>Unity check</th></tr>");
        bool passed = true;
        foreach (LimitState check in conn.Checks.FindAll(c => c.Combination == lc))
        {
            passed &= check.UnityCheck <= 1;
            html.Append("<tr>" + Cell("td", check.Name) + Cell("td", check.Equation) + Cell("td", (check.Demand * unit.Factor).ToString("0.00", CultureInfo.InvariantCulture))
                + Cell("td", (check.Capacity * unit.Factor).ToString("0.00", CultureInfo.InvariantCulture)) + Cell("td", check.UnityCheck.ToString("0.000", CultureInfo.InvariantCulture)) + "</tr>");
        }
        string combination = conn.Group.Project.LoadCombinations[lc];
        return html.Append("</table><p>" + WebUtility.HtmlEncode(combination) + ": " + (passed ? "Pass" : "Fail") + "</p></body></html>").ToString();
    }
}

/// The printed report's data: the limit states of a load combination and the members and components lists.
internal static unsafe class ReportData
{
    /// A value kept in a base unit, in the current unit with its name.
    public static string Format(double value, string kind)
    {
        StruUnitInfo unit;
        GridItems.Unit(kind, &unit);
        return (value * unit.Factor).ToString("0.###", CultureInfo.InvariantCulture) + " " + MelneRel.Common.StringUtil.StdToCli(&unit.Name);
    }

    static string Input(ConnData conn, string key)
    {
        string value;
        return conn.Inputs.TryGetValue(key, out value) ? value : "";
    }

    static double Number(ConnData conn, string key)
    {
        double value;
        return double.TryParse(Input(conn, key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
    }

    /// The limit states of a load combination (-1: the governing one); false when the connection is not solved.
    public static bool Fill(ConnData conn, ReportCalcDataSource* source, int combination)
    {
        if (conn.Checks == null)
            return false;
        source->Combination = combination >= 0 ? combination : conn.Handle->result.maxResLC - 1;
        System.Collections.Generic.List<LimitState> checks = conn.Checks.FindAll(c => c.Combination == source->Combination);
        source->Count = checks.Count;
        source->Equations = (ConnEquation*)NativeHeap.Alloc(System.Math.Max(1, checks.Count) * sizeof(ConnEquation));
        for (int i = 0; i < checks.Count; i++)
        {
            std.basic_string.Assign(&source->Equations[i].Name, checks[i].Name);
            source->Equations[i].Connection = conn.Handle;
            source->Equations[i].Index = conn.Checks.IndexOf(checks[i]);
        }
        return true;
    }

    public static LimitState Check(ConnEquation* equation)
    {
        return Engine.Conn(equation->Connection).Checks[equation->Index];
    }

    /// The equation with its demand and strength in the current units.
    public static string Text(ConnEquation* equation)
    {
        LimitState check = Check(equation);
        return check.Equation + "; demand " + Format(check.Demand, "kip") + ", strength " + Format(check.Capacity, "kip");
    }

    static ListReportItem* Items(params string[] lines)
    {
        ListReportItem* items = (ListReportItem*)NativeHeap.Alloc(System.Math.Max(1, lines.Length / 3) * sizeof(ListReportItem));
        for (int i = 0; i < lines.Length / 3; i++)
        {
            std.basic_string.Assign(&items[i].Title, lines[3 * i]);
            std.basic_string.Assign(&items[i].Value, lines[3 * i + 1]);
            std.basic_string.Assign(&items[i].Detail, lines[3 * i + 2]);
        }
        return items;
    }

    /// The sections with their dimensions, and the bolts, welds and plates with their sizes and materials.
    public static void Fill(ReportMemberDataSource* source)
    {
        ConnData conn = Engine.Conn(source->Connection);
        ConnType type = ConnType.Named(conn.TypeName);
        System.Collections.Generic.List<string> members = new System.Collections.Generic.List<string>();
        foreach (InputDef input in type == null ? new InputDef[0] : type.Inputs)
        {
            if (input.Kind != InputKind.Section)
                continue;
            ShapeRow row = Shapes.Find(Input(conn, input.Name));
            members.AddRange(new[] { input.Name, Input(conn, input.Name), row == null ? "not in the shapes data" :
                "d = " + Format(row.Depth, "in") + ", b = " + Format(row.Width, "in") + ", tw = " + Format(row.WebThickness, "in") + ", tf = " + Format(row.FlangeThickness, "in") });
        }
        source->MemberCount = members.Count / 3;
        source->Members = Items(members.ToArray());
        bool bolts = conn.Inputs.ContainsKey("Bolt Diameter"), weld = conn.Inputs.ContainsKey("Weld Size"), plate = conn.Inputs.ContainsKey("Plate Thickness");
        source->FastenerCount = bolts ? 1 : 0;
        source->Fasteners = Items(bolts ? new[] { "Bolts", Input(conn, "Bolt Rows") + " rows, " + Format(Number(conn, "Bolt Diameter"), "in") + " " + Input(conn, "Bolt Grade"), "Standard holes" } : new string[0]);
        source->WeldCount = weld ? 1 : 0;
        source->Welds = Items(weld ? new[] { "Fillet weld", Format(Number(conn, "Weld Size"), "in"), "E70XX electrode, FEXX = " + Format(70, "ksi") } : new string[0]);
        source->PlateCount = plate ? 1 : 0;
        source->Plates = Items(plate ? new[] { "Plate", Format(Number(conn, "Plate Thickness"), "in") + " x " + Format(Number(conn, "Plate Width"), "in") + " x " + Format(Number(conn, "Plate Length"), "in"),
            "ASTM A36, Fy = " + Format(36, "ksi") + ", Fu = " + Format(58, "ksi") } : new string[0]);
    }
}
