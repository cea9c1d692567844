// Stand-in for the connection library of MelneRel's lost native layer: the types of steel
// connection the program designs, each with its inputs and their starting values. Lengths are
// kept in inches, forces in kips and moments in kip-ft; a load is kept once per load combination.
using System.Collections.Generic;
using System.Globalization;
using MelneRel.Common;

public enum InputKind { Number, List, Section, Text }

internal class InputDef
{
    public string Category;
    public string Name;
    public InputKind Kind;
    public string Unit;
    public string Default;
    public string[] Values;
    public bool Load;

    public InputDef(string category, string name, InputKind kind, string unit, string value, params string[] values)
    {
        Category = category;
        Name = name;
        Kind = kind;
        Unit = unit;
        Default = value;
        Values = values;
        Load = category == ConnType.Loads;
    }

    /// Key of the input in a connection's inputs: a load is kept per load combination.
    public string Key(int combination)
    {
        return Load ? Name + "/" + combination.ToString(CultureInfo.InvariantCulture) : Name;
    }
}

internal unsafe class ConnType
{
    public const string Loads = "Loads";
    static readonly string[] BoltGrades = { "A307", "A325-N", "A325-X", "A490-N", "A490-X" };

    public string Name;
    public string Category;
    public string Description;
    public InputDef[] Inputs;
    public AppConnInfo* Info;
    static int _count;

    public static readonly ConnType[] All =
    {
        new ConnType("Single Plate", "Shear Connections",
            "Bolted single-plate shear tab: a plate welded to the supporting member and bolted to the web of the supported beam.",
            new InputDef("Members", "Supporting Member", InputKind.Section, "", "W14X90", "1"),
            new InputDef("Members", "Supported Member", InputKind.Section, "", "W18X50", "1"),
            new InputDef("Plate", "Plate Thickness", InputKind.Number, "in", "0.375"),
            new InputDef("Plate", "Plate Width", InputKind.Number, "in", "4.5"),
            new InputDef("Plate", "Plate Length", InputKind.Number, "in", "9"),
            new InputDef("Bolts", "Bolt Diameter", InputKind.Number, "in", "0.75"),
            new InputDef("Bolts", "Bolt Rows", InputKind.Number, "", "3"),
            new InputDef("Bolts", "Bolt Grade", InputKind.List, "", "A325-N", BoltGrades),
            new InputDef("Weld", "Weld Size", InputKind.Number, "in", "0.25"),
            new InputDef(Loads, "Shear", InputKind.Number, "kip", "20"),
            new InputDef(Loads, "Axial", InputKind.Number, "kip", "0")),
        new ConnType("Double Angle", "Shear Connections",
            "Bolted double clip angle: two angles bolted to the web of the supported beam and to the supporting member.",
            new InputDef("Members", "Supporting Member", InputKind.Section, "", "W14X90", "1"),
            new InputDef("Members", "Supported Member", InputKind.Section, "", "W18X50", "1"),
            new InputDef("Angles", "Angle Section", InputKind.Section, "", "L4X3-1/2X3/8", "7"),
            new InputDef("Angles", "Angle Length", InputKind.Number, "in", "8.5"),
            new InputDef("Bolts", "Bolt Diameter", InputKind.Number, "in", "0.75"),
            new InputDef("Bolts", "Bolt Rows", InputKind.Number, "", "3"),
            new InputDef("Bolts", "Bolt Grade", InputKind.List, "", "A325-N", BoltGrades),
            new InputDef(Loads, "Shear", InputKind.Number, "kip", "25"),
            new InputDef(Loads, "Axial", InputKind.Number, "kip", "0")),
        new ConnType("Extended End Plate", "Moment Connections",
            "Bolted extended end plate: a plate welded to the end of the beam, extended beyond its flanges and bolted to the column flange.",
            new InputDef("Members", "Column", InputKind.Section, "", "W14X90", "1"),
            new InputDef("Members", "Beam", InputKind.Section, "", "W18X50", "1"),
            new InputDef("Plate", "Plate Thickness", InputKind.Number, "in", "0.875"),
            new InputDef("Plate", "Plate Width", InputKind.Number, "in", "8"),
            new InputDef("Plate", "Plate Length", InputKind.Number, "in", "24"),
            new InputDef("Bolts", "Bolt Diameter", InputKind.Number, "in", "0.875"),
            new InputDef("Bolts", "Bolt Rows", InputKind.Number, "", "4"),
            new InputDef("Bolts", "Bolt Grade", InputKind.List, "", "A325-N", BoltGrades),
            new InputDef("Weld", "Weld Size", InputKind.Number, "in", "0.375"),
            new InputDef(Loads, "Shear", InputKind.Number, "kip", "30"),
            new InputDef(Loads, "Axial", InputKind.Number, "kip", "0"),
            new InputDef(Loads, "Moment", InputKind.Number, "kip-ft", "150")),
    };

    ConnType(string name, string category, string description, params InputDef[] inputs)
    {
        Name = name;
        Category = category;
        Description = description;
        Inputs = inputs;
        Info = NativeHeap.Alloc<AppConnInfo>();
        Info->index = _count++;
    }

    public static ConnType Of(AppConnInfo* info)
    {
        return info == null ? null : All[info->index];
    }

    public static ConnType Named(string name)
    {
        foreach (ConnType type in All)
            if (type.Name == name)
                return type;
        return null;
    }

    /// Section of the settings file that keeps the saved starting inputs of the type.
    string DefaultsKey { get { return Name.Replace(" ", ""); } }

    /// The inputs a new connection of this type starts from: the saved defaults, else the type's own.
    public Dictionary<string, string> StartingInputs(int combinations)
    {
        Dictionary<string, string> saved = new Dictionary<string, string>();
        foreach (string pair in Config.GetValues("ConnectionDefaults", DefaultsKey, new string[0]))
        {
            int split = pair.IndexOf('=');
            if (split > 0)
                saved[pair.Substring(0, split)] = pair.Substring(split + 1);
        }
        Dictionary<string, string> inputs = new Dictionary<string, string>();
        foreach (InputDef input in Inputs)
        {
            for (int i = 0; i < (input.Load ? combinations : 1); i++)
            {
                string value;
                inputs[input.Key(i)] = saved.TryGetValue(input.Name, out value) ? value : input.Default;
            }
        }
        return inputs;
    }

    /// Keeps the inputs (not the loads) of a connection as the starting inputs of the type.
    public void SaveDefaults(Dictionary<string, string> inputs)
    {
        List<string> pairs = new List<string>();
        foreach (InputDef input in Inputs)
        {
            if (!input.Load && inputs.ContainsKey(input.Name))
                pairs.Add(input.Name + "=" + inputs[input.Name]);
        }
        Config.SetValues("ConnectionDefaults", DefaultsKey, pairs.ToArray());
    }
}
