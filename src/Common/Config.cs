/*
 * Stores per-user settings as attributes in an XML file. Inside that file, settings are grouped
 * under a shell element keyed by the workspace's shell version, and then by one child element per
 * section. The file path is fixed once, on first use of Config: beside the executable, or in the
 * local application data folder when the executable lives under Program Files. Each SetValue and
 * SetValues call finds or creates the section under CurrentBranch, sets an attribute and saves the
 * whole document. Readers look up the same section nodes. Lists are stored as numbered attributes
 * plus a count attribute.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace MelneRel.Common
{
    public partial class Config
    {
        /// <summary>
        /// Computed by the static initializer, so the path choice, and any creation of the app data
        /// folder, happens once per process on first use of Config.
        /// </summary>
        private static string _configPath = ConfigPath();

        private static string ConfigPath()
        {
            string R = Application.StartupPath;
            // A plain, case-sensitive substring test on the startup path decides the location.
            // Only paths inside either Program Files folder send the file to the per-user folder.
            if ((!R.Contains("\\Program Files\\")) && (!R.Contains("\\Program Files (x86)\\")))
            {
                if (!(R.EndsWith("\\")))
                {
                    R = R + "\\";
                }
                R = R + "MelneRel.ini";
            }
            else
            {
                R = AppDataFolder() + "MelneRel.ini";
            }
            return R;
        }

        /// <summary>
        /// Write errors are swallowed, so a settings change never throws. CanSaveFile is the way to
        /// learn whether the file can be written.
        /// </summary>
        private static void Save(XmlDocument Doc)
        {
            try
            {
                Doc.Save(_configPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Appends a new, empty section element under the current shell branch. Callers look for an
        /// existing section first, so no duplicate is created.
        /// </summary>
        private static XmlNode CreateUnit(string Name)
        {
            XmlNode B = CurrentBranch();
            XmlNode R = B.OwnerDocument.CreateElement(Name);
            B.AppendChild(R);
            return R;
        }

        private static XmlNode ConfigNode(string Name)
        {
            ConfigFile();
            // The section name is evaluated as an XPath relative to the branch. The result is null
            // when no such section exists.
            return CurrentBranch().SelectSingleNode(Name);
        }

        private static XmlNode CurrentBranch()
        {
            XmlDocument Doc;
            XmlNode Branch;
            Doc = ConfigFile();
            // Settings for different shell versions live side by side. Only the branch whose
            // version attribute matches the current one is used.
            Branch = Doc.SelectSingleNode("/configuration/shell[@version='" + Data.WorkSpace.ShellVersion + "']");
            if (Branch == null) { Branch = Doc.CreateElement("shell"); }
            // Runs for found and new branches alike. A new branch is attached here, and an
            // existing one is moved to the end of the document element, because AppendChild
            // relocates a node that already has a parent.
            Doc.DocumentElement.AppendChild(Branch);
            // Setting the attribute again replaces the old one, because
            // XmlAttributeCollection.Append drops an attribute of the same name.
            XmlUtil.AddAttribute(Branch, "version", Data.WorkSpace.ShellVersion);
            return Branch;
        }

        public static bool CanSaveFile()
        {
            try
            {
                // Performs a real save of the current document to the config path. Any exception,
                // such as a read-only folder or a locked file, yields false.
                XmlDocument Doc = ConfigFile();
                Doc.Save(_configPath);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static void SetValue(string Section, string Key, System.Drawing.Font Value)
        {
            SetValue(Section, Key + "Name", Value.Name);
            // Size is stored as text in hundredths of a point; for example, 9.75 pt becomes "975".
            SetValue(Section, Key + "Size", ((float)(Value.SizeInPoints * 100d)).ToString());

            // Only bold and italic are kept: underline and strikeout bits are masked off, and the
            // four combinations map to two 0/1 flags.
            System.Drawing.FontStyle BoldItalic = Value.Style & (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            if (BoldItalic == (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))
            {
                SetValue(Section, Key + "Bold", 1);
                SetValue(Section, Key + "Italic", 1);
            }
            else if (BoldItalic == System.Drawing.FontStyle.Bold)
            {
                SetValue(Section, Key + "Bold", 1);
                SetValue(Section, Key + "Italic", 0);
            }
            else if (BoldItalic == System.Drawing.FontStyle.Italic)
            {
                SetValue(Section, Key + "Bold", 0);
                SetValue(Section, Key + "Italic", 1);
            }
            else
            {
                SetValue(Section, Key + "Bold", 0);
                SetValue(Section, Key + "Italic", 0);
            }
        }

        public static void SetValue(string Section, string Key, int Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        public static void SetValue(string Section, string Key, string Value)
        {
            // An empty section or key writes nothing.
            if ((! Section.Equals(String.Empty)) && (! Key.Equals(String.Empty)))
            {
                XmlDocument Doc;
                XmlNode Branch;
                XmlNode Child;
                Doc = ConfigFile();
                Branch = CurrentBranch();
                Child = Branch.SelectSingleNode(Section);
                if (Child == null) { Child = CreateUnit(Section); }
                XmlUtil.AddAttribute(Child, Key, Value);
                // Each call saves the whole document, so setting several values means several file
                // writes.
                Save(Child.OwnerDocument);
            }
        }

        public static void SetValue(string Section, string Key, bool Value)
        {
            int IntValue;
            if (!Value)
                IntValue = 0;
            else
                IntValue = 1;

            SetValue(Section, Key, IntValue.ToString());
        }

        public static void SetValue(string Section, string Key, double Value)
        {
            // A freshly constructed NumberFormatInfo is culture-neutral, so the decimal separator
            // is always a period; for example, 1.5 is written as "1.5" even under a comma-decimal
            // culture.
            SetValue(Section, Key, Value.ToString(new System.Globalization.NumberFormatInfo()));
        }

        public static string[] GetValues(string Section, string Key, string[] Default)
        {
            ConfigFile();
            if (CurrentBranch().SelectSingleNode(Section) == null)
                return Default;
            else
            {
                // The list length comes from the Key attribute itself, and the items from Key0,
                // Key1 and so on, matching what SetValues writes. A missing item reads as an empty
                // string.
                int Count = GetValue(Section, Key, 0);
                string[] Values = new string[Count];
                for (int I = 0; I < Count; I++)
                {
                    Values[I] = GetValue(Section, Key + I.ToString(), "");

                }

                return Values;
            }
        }

        public static string[] GetValues(string Section, string Key, string Default)
        {
            ConfigFile();
            XmlNode Child = CurrentBranch().SelectSingleNode(Section);
            string Value = Default;
            if (Child != null) { Value = XmlUtil.ReadSAttribute(Child, Key); }
            // A missing attribute reads as an empty string, which splits into one empty element,
            // not an empty array. For example, "a;b" gives ["a","b"].
            return Value.Split(new char[] { ';' });
        }

        public static void SetValues(string Section, string Key, string[] Values)
        {
            XmlNode Branch;
            XmlNode Child;
            XmlNode New;
            string SubKey;
            string Value;

            // An empty Values array writes no items and only sets the count to 0.
            for (int I = 0; I < Values.Length; I++)
            {
                Value = Values[I];
                SubKey = Key + I.ToString();
                // SubKey always contains at least the index digits, so only an empty section skips
                // the write.
                if ((!Section.Equals(String.Empty)) && (!SubKey.Equals(String.Empty)))
                {
                    ConfigFile();
                    Branch = CurrentBranch();
                    Child = Branch.SelectSingleNode(Section);
                    if (Child == null)
                    {
                        New = CurrentBranch();
                        Child = New.OwnerDocument.CreateElement(Section);
                        New.AppendChild(Child);
                    }
                    XmlUtil.AddAttribute(Child, SubKey, Value);
                    Save(Child.OwnerDocument);
                }
            }
            // The count is written last. Entries with higher indexes left over from a longer
            // earlier list stay in the file, but GetValues reads only up to this count.
            SetValue(Section, Key, Values.Length);
        }

        /// <summary>
        /// Path of the application data folder
        /// </summary>
        public static string AppDataFolder()
        {
            // Creates the folder on demand so callers can write into the returned path, which
            // always ends with a backslash.
            string R = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            if (!R.EndsWith("\\")) R = R + "\\";
            R = R + "MelneRel\\";

            if (!System.IO.Directory.Exists(R))
            {
                System.IO.Directory.CreateDirectory(R);
            }

            return R;
        }
    }
}
