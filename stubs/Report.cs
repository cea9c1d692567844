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
                GridItems.Unit(row.Unit, &unit);
                if (row.Unit.Length > 0 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    value = (number * unit.Factor).ToString("0.###", CultureInfo.InvariantCulture) + " " + MelneRel.Common.StringUtil.StdToCli(&unit.Name);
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
