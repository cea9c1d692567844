// Stand-in for the shapes database of MelneRel's lost native layer: the sections of each shape
// type, read from the plain data files (*.shp) of the data folder (Data/ beside the program).
using System.Collections.Generic;
using System.Globalization;
using System.IO;

internal class ShapeRow
{
    public string Type;
    public string Name;
    public double Depth, Width, WebThickness, FlangeThickness;
}

internal static unsafe class Shapes
{
    /// The database that GetShapeNames and GetShapeData read.
    public static string Current;

    public static string[] Files()
    {
        string folder = MelneRel.Data.WorkSpace.AppProperties.DataBaseDir;
        return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.shp") : new string[0];
    }

    public static string Title(string file)
    {
        using (StreamReader reader = new StreamReader(file))
            return reader.ReadLine() ?? "";
    }

    /// The sections read so far, by file, or by data folder for all its files.
    static readonly Dictionary<string, List<ShapeRow>> _read = new Dictionary<string, List<ShapeRow>>();

    /// The sections of one database, or of all when none is named; each is read once.
    public static List<ShapeRow> Rows(string file)
    {
        string key = file ?? MelneRel.Data.WorkSpace.AppProperties.DataBaseDir;
        List<ShapeRow> rows;
        if (_read.TryGetValue(key, out rows))
            return rows;
        rows = new List<ShapeRow>();
        _read[key] = rows;
        foreach (string path in file == null ? Files() : new[] { file })
        {
            string[] lines = File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] f = lines[i].Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 6 || f[0].StartsWith("#"))
                    continue;
                rows.Add(new ShapeRow
                {
                    Type = f[0], Name = f[1],
                    Depth = double.Parse(f[2], CultureInfo.InvariantCulture), Width = double.Parse(f[3], CultureInfo.InvariantCulture),
                    WebThickness = double.Parse(f[4], CultureInfo.InvariantCulture), FlangeThickness = double.Parse(f[5], CultureInfo.InvariantCulture)
                });
            }
        }
        return rows;
    }

    public static ShapeRow Find(string name)
    {
        return Rows(null).Find(s => s.Name == name);
    }

    public static List<string> Names(string type)
    {
        return Rows(null).FindAll(r => r.Type == type).ConvertAll(r => r.Name);
    }
}
