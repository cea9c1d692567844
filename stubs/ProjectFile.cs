// Stand-in for the native project reader and writer of MelneRel: a project (*.rcn) as XML of the
// stand-in's own: description, solution options, load combinations, groups with their names, and each connection's type, name, DALDEVAN member and inputs.
using System;
using System.Xml;

internal static unsafe class ProjectFile
{
    static readonly string[] DescFields = { "Title", "Number", "Designer", "Company", "Notes" };

    static std.basic_string* DescField(ProjectData project, int index)
    {
        return (std.basic_string*)project.Desc + index;
    }

    public static bool Write(ProjectData project, string path)
    {
        try
        {
            ToXml(project).Save(path);
        }
        catch (Exception)
        {
            return false;
        }
        project.Path = path;
        project.Modified = false;
        return true;
    }

    public static XmlDocument ToXml(ProjectData project)
    {
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("MelneRelProject");
        doc.AppendChild(root);
        XmlElement desc = doc.CreateElement("Description");
        for (int i = 0; i < DescFields.Length; i++)
            desc.SetAttribute(DescFields[i], MelneRel.Common.StringUtil.StdToCli(DescField(project, i)));
        root.AppendChild(desc);
        StruProjectCalcParams* options = &project.CalcParams->Params;
        XmlElement calc = doc.CreateElement("CalcParams");
        calc.SetAttribute("DesignCode", options->DesignCode.ToString());
        calc.SetAttribute("BoltMethod", options->BoltMethod.ToString());
        calc.SetAttribute("WeldMethod", options->WeldMethod.ToString());
        calc.SetAttribute("HoleDeformation", options->HoleDeformation.ToString());
        calc.SetAttribute("FillerMatching", options->FillerMatching.ToString());
        calc.SetAttribute("BoltDuctility", options->BoltDuctility.ToString());
        root.AppendChild(calc);
        XmlElement combs = doc.CreateElement("LoadCombinations");
        combs.SetAttribute("Active", project.ActiveCombination.ToString());
        foreach (string comb in project.LoadCombinations)
            combs.AppendChild(doc.CreateElement("Combination")).InnerText = comb;
        root.AppendChild(combs);
        foreach (GroupData group in project.Groups)
        {
            XmlElement g = doc.CreateElement("Group");
            g.SetAttribute("Name", MelneRel.Common.StringUtil.StdToCli(&group.Handle->Name));
            foreach (ConnData conn in group.Conns)
            {
                XmlElement c = doc.CreateElement("Connection");
                c.SetAttribute("Type", conn.TypeName);
                c.SetAttribute("Name", conn.Name);
                if (conn.MemberGUID.Length > 0)
                {
                    c.SetAttribute("Member", conn.MemberGUID);
                    c.SetAttribute("End", conn.MemberEnd.ToString());
                }
                CalcConnResult* result = &conn.Handle->result;
                if (result->IsCalculated != 0)
                {
                    // the result, for DALDEVAN to read (a project read again is solved again, as the result is a function of the inputs)
                    XmlElement r = doc.CreateElement("Result");
                    r.SetAttribute("Status", result->mCalcMode != 0 ? "Error" : result->BearPassed != 0 ? "Pass" : "Fail");
                    r.SetAttribute("UC", result->maxResUC.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture));
                    r.SetAttribute("LC", result->maxResLC.ToString());
                    c.AppendChild(r);
                }
                foreach (var input in conn.Inputs)
                {
                    XmlElement item = doc.CreateElement("Input");
                    item.SetAttribute("Name", input.Key);
                    item.SetAttribute("Value", input.Value);
                    c.AppendChild(item);
                }
                g.AppendChild(c);
            }
            root.AppendChild(g);
        }
        return doc;
    }

    /// Reads a project; null when the file is not a project.
    public static ProjectData Read(string path)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.Load(path);
        }
        catch (Exception)
        {
            return null;
        }
        return FromXml(doc, path);
    }

    public static ProjectData FromXml(XmlDocument doc, string path)
    {
        XmlElement root = doc.DocumentElement;
        if (root == null || root.Name != "MelneRelProject")
            return null;
        ProjectData project = Engine.Register(new ProjectData { Path = path });
        XmlElement desc = root["Description"];
        for (int i = 0; i < DescFields.Length; i++)
            std.basic_string.Assign(DescField(project, i), desc == null ? "" : desc.GetAttribute(DescFields[i]));
        XmlElement calc = root["CalcParams"];
        if (calc != null)
        {
            StruProjectCalcParams* options = &project.CalcParams->Params;
            int.TryParse(calc.GetAttribute("DesignCode"), out options->DesignCode);
            int.TryParse(calc.GetAttribute("BoltMethod"), out options->BoltMethod);
            int.TryParse(calc.GetAttribute("WeldMethod"), out options->WeldMethod);
            bool.TryParse(calc.GetAttribute("HoleDeformation"), out options->HoleDeformation);
            bool.TryParse(calc.GetAttribute("FillerMatching"), out options->FillerMatching);
            bool.TryParse(calc.GetAttribute("BoltDuctility"), out options->BoltDuctility);
        }
        XmlElement combs = root["LoadCombinations"];
        if (combs != null)
        {
            foreach (XmlElement comb in combs.GetElementsByTagName("Combination"))
                project.LoadCombinations.Add(comb.InnerText);
            int active;
            int.TryParse(combs.GetAttribute("Active"), out active);
            project.ActiveCombination = active;
        }
        foreach (XmlElement g in root.GetElementsByTagName("Group"))
        {
            GroupData group = Engine.AddGroup(project);
            if (g.HasAttribute("Name"))
                std.basic_string.Assign(&group.Handle->Name, g.GetAttribute("Name"));
            foreach (XmlElement c in g.GetElementsByTagName("Connection"))
            {
                ConnData conn = new ConnData { TypeName = c.GetAttribute("Type"), Name = c.GetAttribute("Name"), MemberGUID = c.GetAttribute("Member") };
                int.TryParse(c.HasAttribute("End") ? c.GetAttribute("End") : "-1", out conn.MemberEnd);
                foreach (XmlElement item in c.GetElementsByTagName("Input"))
                    conn.Inputs[item.GetAttribute("Name")] = item.GetAttribute("Value");
                Engine.AddConn(group, conn);
                if (c["Result"] != null)
                    Engine.Calculate(conn, true);
            }
        }
        return project;
    }
}
