// Stand-in for the design engine of MelneRel's lost native layer: for each load combination, a
// handful of textbook limit states of the connection's type (AISC 360 bolt, bearing, shear, weld
// and plate checks), each a demand over a design strength (LRFD, phi Rn) or an allowable strength
// (ASD, Rn / Omega). Lengths in inches, forces in kips, stresses in ksi, moments in kip-ft.
using System;
using System.Collections.Generic;
using System.Globalization;

/// One limit state of one load combination: its equation as the report shows it, and its unity check.
internal class LimitState
{
    public int Combination;
    public string Name;
    public string Equation;
    public double Demand;
    public double Capacity;

    public double UnityCheck { get { return Demand / Capacity; } }
}

internal static unsafe class Calculation
{
    const double PlateFy = 36, PlateFu = 58, BeamFu = 65, Fexx = 70;
    static readonly string[] Grades = { "A307", "A325-N", "A325-X", "A490-N", "A490-X" };
    static readonly double[] Fnv = { 27, 54, 68, 68, 84 };
    static readonly double[] Fnt = { 45, 90, 90, 113, 113 };

    /// The checks of a connection; null when its inputs leave a strength zero or undefined.
    public static List<LimitState> Checks(ConnData conn, StruProjectCalcParams* options)
    {
        bool lrfd = options->DesignCode % 2 == 1;
        List<LimitState> checks = new List<LimitState>();
        int combinations = conn.Group.Project.LoadCombinations.Count;
        int grade = Array.IndexOf(Grades, Text(conn, "Bolt Grade"));
        double db = Number(conn, "Bolt Diameter"), n = Number(conn, "Bolt Rows");
        double ab = Math.PI * db * db / 4, hole = db + 0.125;
        double bearing = options->HoleDeformation ? 2.4 : 3.0;
        ShapeRow beam = Section(conn, conn.TypeName == "Extended End Plate" ? "Beam" : "Supported Member");
        if (grade < 0 || beam == null)
            return null;
        for (int lc = 0; lc < combinations; lc++)
        {
            double v = Number(conn, "Shear/" + lc), p = Number(conn, "Axial/" + lc);
            double r = Math.Sqrt(v * v + p * p);
            Action<string, double, double, double, double, string> add = (name, demand, rn, phi, omega, formula) =>
                checks.Add(new LimitState
                {
                    Combination = lc, Name = name, Demand = demand, Capacity = lrfd ? phi * rn : rn / omega,
                    Equation = formula + ", " + (lrfd ? "phi = " + phi.ToString(CultureInfo.InvariantCulture) : "Omega = " + omega.ToString(CultureInfo.InvariantCulture))
                });
            if (conn.TypeName == "Single Plate")
            {
                double tp = Number(conn, "Plate Thickness"), l = Number(conn, "Plate Length"), w = Number(conn, "Weld Size");
                add("Bolt shear", r, n * Fnv[grade] * ab, 0.75, 2.00, "Rn = n Fnv Ab");
                add("Bolt bearing on plate", r, n * bearing * db * tp * PlateFu, 0.75, 2.00, "Rn = n " + bearing + " d t Fu");
                add("Bolt bearing on beam web", r, n * bearing * db * beam.WebThickness * BeamFu, 0.75, 2.00, "Rn = n " + bearing + " d tw Fu");
                add("Plate shear yielding", v, 0.6 * PlateFy * l * tp, 1.00, 1.50, "Rn = 0.6 Fy L t");
                add("Plate shear rupture", v, 0.6 * PlateFu * (l - n * hole) * tp, 0.75, 2.00, "Rn = 0.6 Fu (L - n dh) t");
                add("Weld strength", r, 0.6 * Fexx * 0.707 * w * 2 * l, 0.75, 2.00, "Rn = 0.6 Fexx 0.707 w 2L");
            }
            else if (conn.TypeName == "Double Angle")
            {
                ShapeRow angle = Section(conn, "Angle Section");
                if (angle == null)
                    return null;
                double t = angle.WebThickness, l = Number(conn, "Angle Length");
                add("Bolt shear (double)", r, 2 * n * Fnv[grade] * ab, 0.75, 2.00, "Rn = 2 n Fnv Ab");
                add("Bolt bearing on angles", r, 2 * n * bearing * db * t * PlateFu, 0.75, 2.00, "Rn = 2 n " + bearing + " d t Fu");
                add("Bolt bearing on beam web", r, n * bearing * db * beam.WebThickness * BeamFu, 0.75, 2.00, "Rn = n " + bearing + " d tw Fu");
                add("Angle shear yielding", v, 2 * 0.6 * PlateFy * l * t, 1.00, 1.50, "Rn = 2 (0.6 Fy L t)");
                add("Angle shear rupture", v, 2 * 0.6 * PlateFu * (l - n * hole) * t, 0.75, 2.00, "Rn = 2 (0.6 Fu (L - n dh) t)");
            }
            else if (conn.TypeName == "Extended End Plate")
            {
                double tp = Number(conn, "Plate Thickness"), bp = Number(conn, "Plate Width"), l = Number(conn, "Plate Length");
                double w = Number(conn, "Weld Size"), m = Number(conn, "Moment/" + lc) * 12;
                double pf = db + 0.5, g = Math.Min(bp - 3, 5.5), s = Math.Sqrt(bp * g) / 2;
                double h1 = beam.Depth - 1.5 * beam.FlangeThickness - pf, h0 = beam.Depth + pf - beam.FlangeThickness / 2;
                double y = bp / 2 * (h1 * (1 / pf + 1 / s) + h0 / pf - 0.5) + 2 / g * h1 * (pf + s);
                double flange = m / (beam.Depth - beam.FlangeThickness) + Math.Max(p, 0) / 2;
                add("Bolt tension", flange, n * Fnt[grade] * ab, 0.75, 2.00, "Rn = nt Fnt Ab");
                add("Bolt shear", v, 2 * n * Fnv[grade] * ab, 0.75, 2.00, "Rn = nb Fnv Ab");
                add("End plate flexure", flange, PlateFy * tp * tp * y / (beam.Depth - beam.FlangeThickness), 0.90, 1.67, "Rn = Fy t^2 Y / (d - tf), Y of the yield lines");
                add("End plate shear yielding", v, 0.6 * PlateFy * l * tp, 1.00, 1.50, "Rn = 0.6 Fy L t");
                add("Flange weld strength", flange, 1.5 * 0.6 * Fexx * 0.707 * w * 2 * beam.Width, 0.75, 2.00, "Rn = 1.5 (0.6 Fexx 0.707 w 2 bf)");
            }
        }
        return checks.Count > 0 && checks.TrueForAll(c => c.Capacity > 0 && !double.IsNaN(c.Demand)) ? checks : null;
    }

    /// Solves a connection into its result, then its group's result (the worst of its connections).
    public static void Solve(ConnData conn)
    {
        CalcConnResult* result = &conn.Handle->result;
        *result = default(CalcConnResult);
        result->IsCalculated = 1;
        conn.Checks = Checks(conn, &conn.Group.Project.CalcParams->Params);
        if (conn.Checks == null)
        {
            result->mCalcMode = 1;
            result->CalcResult = CalcConnResultValue.eRadFailed;
        }
        else
        {
            LimitState worst = conn.Checks[0];
            foreach (LimitState check in conn.Checks)
                if (check.UnityCheck > worst.UnityCheck)
                    worst = check;
            result->PassStatus = 2;
            result->BearChkStatus = 1;
            result->BearPassed = (byte)(worst.UnityCheck <= 1 ? 1 : 0);
            result->maxResUC = worst.UnityCheck;
            result->maxResLC = worst.Combination + 1;
            result->isConnectionCalcResultsValid = 1;
        }
        conn.Modified = false;
        GroupResult(conn.Group);
    }

    /// Drops a connection's result, when its inputs or the solution options change.
    public static void Clear(ConnData conn)
    {
        conn.Handle->result = default(CalcConnResult);
        conn.Checks = null;
        conn.Modified = true;
        GroupResult(conn.Group);
    }

    public static void GroupResult(GroupData group)
    {
        CalcConnResult* result = &group.Handle->result;
        *result = default(CalcConnResult);
        foreach (ConnData conn in group.Conns)
        {
            CalcConnResult* own = &conn.Handle->result;
            if (own->IsCalculated != 0 && (result->IsCalculated == 0 || Rank(own) > Rank(result) || (Rank(own) == Rank(result) && own->maxResUC > result->maxResUC)))
                *result = *own;
        }
    }

    /// Error above fail above pass.
    static int Rank(CalcConnResult* result)
    {
        return result->mCalcMode != 0 ? 2 : result->BearPassed == 0 ? 1 : 0;
    }

    static string Text(ConnData conn, string key)
    {
        string value;
        return conn.Inputs.TryGetValue(key, out value) ? value : "";
    }

    static double Number(ConnData conn, string key)
    {
        double value;
        return double.TryParse(Text(conn, key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
    }

    static ShapeRow Section(ConnData conn, string key)
    {
        return Shapes.Find(Text(conn, key));
    }
}
