using System;
using System.Globalization;
using System.Xml;

namespace MelneRel.Common
{
    public partial class Config
    {
        private static XmlDocument _configDoc;

        /// Loads the settings file once, or starts a new one.
        private static XmlDocument ConfigFile()
        {
            if (_configDoc == null)
            {
                _configDoc = new XmlDocument();
                try
                {
                    // From a stream: a path given as a string is read as a URI, which changes its backslashes.
                    if (System.IO.File.Exists(_configPath))
                        using (System.IO.Stream stream = System.IO.File.OpenRead(_configPath))
                            _configDoc.Load(stream);
                }
                catch (Exception)
                {
                    _configDoc = new XmlDocument();
                }
                if (_configDoc.DocumentElement == null)
                    _configDoc.AppendChild(_configDoc.CreateElement("configuration"));
            }
            return _configDoc;
        }

        public static string GetValue(string Section, string Key, string Default)
        {
            XmlNode Child = ConfigNode(Section);
            if (Child == null || Child.Attributes.GetNamedItem(Key) == null)
                return Default;
            return XmlUtil.ReadSAttribute(Child, Key);
        }

        public static int GetValue(string Section, string Key, int Default)
        {
            int Value;
            return int.TryParse(GetValue(Section, Key, ""), out Value) ? Value : Default;
        }

        public static bool GetValue(string Section, string Key, bool Default)
        {
            return GetValue(Section, Key, Default ? 1 : 0) != 0;
        }

        public static double GetValue(string Section, string Key, double Default)
        {
            double Value;
            return double.TryParse(GetValue(Section, Key, ""), NumberStyles.Float, new NumberFormatInfo(), out Value) ? Value : Default;
        }

        public static System.Drawing.Font GetValue(string Section, string Key, System.Drawing.Font Default)
        {
            string Name = GetValue(Section, Key + "Name", "");
            float Size;
            if (Name.Length == 0 || !float.TryParse(GetValue(Section, Key + "Size", ""), out Size))
                return Default;
            System.Drawing.FontStyle Style = System.Drawing.FontStyle.Regular;
            if (GetValue(Section, Key + "Bold", 0) != 0) Style |= System.Drawing.FontStyle.Bold;
            if (GetValue(Section, Key + "Italic", 0) != 0) Style |= System.Drawing.FontStyle.Italic;
            return new System.Drawing.Font(Name, Size / 100f, Style, System.Drawing.GraphicsUnit.Point);
        }
    }
}
