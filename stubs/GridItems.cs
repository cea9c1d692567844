// Stand-in for the grid controller of MelneRel's lost native layer: the items the property grid
// shows for the selection (a group's name, a connection's name, type and inputs), their checks
// and their writes, and the units the values are shown in.
using System.Collections.Generic;
using System.Globalization;

internal class GridRow
{
    public string Category;
    public string Name;
    public InputKind Kind;
    public string Unit = "";
    public string Values = "";
    public int Tab = -1;
    public bool ReadOnly;
    /// Key of the input in the connection's inputs; null for the name and type rows.
    public string Key;
}

internal static unsafe class GridItems
{
    public static List<GridRow> Rows = new List<GridRow>();

    /// The unit systems, the quantities, and the unit of each quantity in each system: US customary
    /// (the base units the engine keeps values in) and SI, with the factors from the base units.
    public static readonly string[] UnitSystems = { "US Customary", "SI (Metric)" };
    public static readonly string[] Quantities = { "Length", "Force", "Moment", "Stress" };
    static readonly string[][] UnitNames = { new[] { "in", "kip", "kip-ft", "ksi" }, new[] { "mm", "kN", "kN-m", "MPa" } };
    static readonly double[] MetricFactors = { 25.4, 4.4482216, 1.3558179, 6.8947573 };
    public static int UnitSystem;

    /// The unit of a quantity in a unit system.
    public static void Unit(int system, int quantity, StruUnitInfo* info)
    {
        *info = default(StruUnitInfo);
        std.basic_string.Assign(&info->Quantity, Quantities[quantity]);
        std.basic_string.Assign(&info->Name, UnitNames[system][quantity]);
        info->Factor = system == 0 ? 1 : MetricFactors[quantity];
    }

    public static void Unit(string kind, StruUnitInfo* info)
    {
        int index = System.Array.IndexOf(UnitNames[0], kind);
        Unit(index < 0 ? 0 : UnitSystem, System.Math.Max(index, 0), info);
        if (index < 0)
            std.basic_string.Assign(&info->Name, kind);
    }

    /// Lists the items of the selected group or connection.
    public static List<GridRow> Build()
    {
        Rows = new List<GridRow>();
        SelectionData selection = Engine.Selection;
        if (selection.Type == T_TypeSelectedInExplorer.TSIE_GROUP)
            Rows.Add(new GridRow { Category = "Group", Name = "Name", Kind = InputKind.Text });
        ConnData conn = selection.Type == T_TypeSelectedInExplorer.TSIE_CONNECTION ? selection.Conn : null;
        ConnType type = conn == null ? null : ConnType.Named(conn.TypeName);
        if (conn == null)
            return Rows;
        Rows.Add(new GridRow { Category = "Connection", Name = "Name", Kind = InputKind.Text });
        Rows.Add(new GridRow { Category = "Connection", Name = "Type", Kind = InputKind.Text, ReadOnly = true });
        if (type == null)
            return Rows;
        foreach (InputDef input in type.Inputs)
        {
            for (int i = 0; i < (input.Load ? conn.Group.Project.LoadCombinations.Count : 1); i++)
            {
                Rows.Add(new GridRow
                {
                    Category = input.Category, Name = input.Name, Kind = input.Kind, Unit = input.Unit,
                    Values = input.Kind == InputKind.List ? string.Join(";", input.Values) : input.Kind == InputKind.Section ? input.Values[0] : "",
                    Tab = input.Load ? i : -1, Key = input.Key(i)
                });
            }
        }
        return Rows;
    }

    public static string Value(GridRow row)
    {
        SelectionData selection = Engine.Selection;
        if (selection.Conn == null)
            return MelneRel.Common.StringUtil.StdToCli(&selection.Group.Handle->Name);
        if (row.Key == null)
            return row.Name == "Type" ? selection.Conn.TypeName : selection.Conn.Name;
        string value;
        return selection.Conn.Inputs.TryGetValue(row.Key, out value) ? value : "";
    }

    /// Why the value cannot be taken, or null when it can.
    public static string Check(GridRow row, string text)
    {
        if (row.ReadOnly)
            return row.Name + " cannot be changed.";
        if (text.Trim().Length == 0)
            return row.Name + " cannot be empty.";
        if (row.Kind == InputKind.Number)
        {
            double number;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return "'" + text + "' is not a number.";
            if (number <= 0 && row.Tab < 0)
                return row.Name + " must be greater than zero.";
        }
        if (row.Kind == InputKind.List && System.Array.IndexOf(row.Values.Split(';'), text) < 0)
            return "'" + text + "' is not one of " + row.Values.Replace(";", ", ") + ".";
        if (row.Kind == InputKind.Section && !Shapes.Names(row.Values).Contains(text))
            return "'" + text + "' is not a section of the shapes data.";
        return null;
    }

    /// Takes a value: the change can be undone, and the connection's results are cleared.
    public static bool Write(GridRow row, string text)
    {
        if (Check(row, text) != null)
            return false;
        SelectionData selection = Engine.Selection;
        Engine.Record(selection.Group.Project, "Edit " + row.Name);
        if (selection.Conn == null)
            std.basic_string.Assign(&selection.Group.Handle->Name, text.Trim());
        else if (row.Key == null)
            selection.Conn.Name = text.Trim();
        else
            selection.Conn.Inputs[row.Key] = text;
        if (selection.Conn != null)
            Calculation.Clear(selection.Conn);
        selection.Group.Project.Modified = true;
        return true;
    }
}
