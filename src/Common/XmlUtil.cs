/*
 * Helpers over System.Xml, used by Config among others, to find, create, copy and edit elements
 * and attributes. Lookups build XPath queries, and creating functions append new nodes at the end
 * of the parent. The named-element functions find or create children identified by a title
 * attribute, so repeated calls reuse the same node.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace MelneRel.Common
{
    public class XmlUtil
    {
        public static XmlNode FindNode(XmlDocument doc, string atrName, string atrValue)
        {
            // Matches the first element, in document order, anywhere in the document whose
            // attribute equals the value. The value is quoted by XPathLiteral, while the attribute
            // name is inserted as written.
            string X = "//*[@" + atrName + " = " + XPathLiteral(atrValue) + "]";
            return doc.SelectSingleNode(X);
        }

        private static string XPathLiteral(string Value)
        {
            if (Value == null) Value = String.Empty;
            // XPath 1.0 string literals can't escape quotes, so the delimiter is chosen by
            // content: text without an apostrophe uses '...', text without a double quote uses
            // "...", and text with both uses concat. For example, a'b"c becomes
            // concat('a',"'",'b"c').
            if (!Value.Contains("'")) return "'" + Value + "'";
            if (!Value.Contains("\"")) return "\"" + Value + "\"";
            return "concat('" + Value.Replace("'", "',\"'\",'") + "')";
        }

        public static XmlNode FindNode(XmlDocument doc, int number)
        {
            // Numbers contain no quotes, so a plain single-quoted literal is enough.
            string X = "//*[@id = '" + number.ToString() + "']";
            return doc.SelectSingleNode(X);
        }

        public static XmlNode AddElement(XmlNode ParentNode, string NewNode)
        {
            XmlNode X = ParentNode.OwnerDocument.CreateElement(NewNode);
            ParentNode.AppendChild(X);

            return X;
        }

        public static XmlNode AddNamedElement(XmlNode ParentNode, string NewNode, string Name)
        {
            XmlNode C, R;
            XmlAttribute titlAtr;
            string title;

            // Only direct children are searched. A child without a title counts as titled "", so
            // an empty Name matches the first untitled child with that element name.
            for (int I = 0; I < ParentNode.ChildNodes.Count; I++)
            {
                C = ParentNode.ChildNodes[I];
                if (C.Name.Equals(NewNode))
                {
                    titlAtr = (XmlAttribute)C.Attributes.GetNamedItem("title");
                    if (titlAtr != null) { title = titlAtr.Value; } else { title = String.Empty; }
                    if (Name.Equals(title))
                    {
                        return C;
                    }
                }
            }

            // Created only when no match exists, with its title set to Name.
            R = ParentNode.OwnerDocument.CreateElement(NewNode);
            XmlAttribute Title = R.OwnerDocument.CreateAttribute("title");
            Title.Value = Name;
            R.Attributes.Append(Title);
            ParentNode.AppendChild(R);

            return R;
        }

        public static XmlNode AddNamedBranch(XmlNode ParentNode, string NewNode, string[] Names)
        {
            int L = Names.Length;
            // An empty path returns the parent itself and creates nothing.
            if (L == 0) return ParentNode;
            XmlNode R, C;

            R = ParentNode;
            XmlAttribute titlAtr;
            string title;
            string Name;

            // Each name descends one level, reusing a matching child or creating one. For example,
            // ["a","b"] yields a NewNode titled "a" containing a NewNode titled "b", and returns
            // the inner node.
            for (int J = 0; J < Names.Length; J++)
            {
                Name = Names[J];
                bool Found = false;
                for (int I = 0; I < R.ChildNodes.Count; I++)
                {
                    C = R.ChildNodes[I];
                    if (C.Name.Equals(NewNode))
                    {
                        titlAtr = (XmlAttribute)C.Attributes.GetNamedItem("title");
                        if (titlAtr != null) { title = titlAtr.Value; } else { title = String.Empty; }
                        if (Name.Equals(title))
                        {
                            R = C;
                            Found = true;
                            break;
                        }
                    }
                }

                if (Found) continue;

                C = R.OwnerDocument.CreateElement(NewNode);
                XmlAttribute Title = C.OwnerDocument.CreateAttribute("title");
                Title.Value = Name;
                C.Attributes.Append(Title);
                R.AppendChild(C);
                R = C;
            }

            return R;
        }

        public static void AddImage(XmlNode ToNode, string AttrName, System.Drawing.Image Picture)
        {
            if (Picture != null)
            {
                MemoryStream Stream = new MemoryStream();
                // Stored as base64 of PNG bytes, so any image is converted to PNG. A null picture
                // adds nothing.
                Picture.Save(Stream, ImageFormat.Png);
                int I = (int)Stream.Length;
                XmlAttribute IMG; 
                byte[] Data = new byte[I];
                Stream.Position = 0;
                Stream.Read(Data,0,I);
                Stream.Close();
                string ImgBase64 = Convert.ToBase64String(Data, 0, I);
                IMG = ToNode.OwnerDocument.CreateAttribute(AttrName);
                IMG.Value = ImgBase64;
                ToNode.Attributes.Append(IMG);
            }

        }

        public static void AddAttribute(XmlNode R, string Name, string Value)
        {
            XmlAttribute A = R.OwnerDocument.CreateAttribute(Name);
            A.Value = Value;
            // Append replaces an existing attribute of the same name, so this also updates values.
            R.Attributes.Append(A);
        }

        public static string ReadSAttribute(XmlNode R, string Name)
        {
            // A missing attribute and an empty one both give an empty string.
            XmlAttribute A = (XmlAttribute)R.Attributes.GetNamedItem(Name);
            if (A != null)
            {
                return A.Value;
            }

            return String.Empty;
        }

        public static XmlNode CopyNode(XmlNode To, XmlNode From, bool Recursive)
        {
            // text, comments and the like have no name or attributes of an element: they are copied as they are
            if (From.NodeType != XmlNodeType.Element)
                return To.AppendChild(To.OwnerDocument.ImportNode(From, true));
            // The element is rebuilt in the target document with only its name and attribute
            // values copied. With Recursive false, its children are left out.
            XmlNode R = To.OwnerDocument.CreateElement(From.Name);
            XmlAttribute Attr;
            for (int I = 0; I < From.Attributes.Count; I++)
            {
                Attr = From.Attributes[I];
                string Value = Attr.Value;
                string Name = Attr.Name;
                Attr = R.OwnerDocument.CreateAttribute(Name);
                Attr.Value = Value;
                R.Attributes.Append(Attr);
            }
            
            To.AppendChild(R);
            if (Recursive == true)
            {
                for (int I = 0; I < From.ChildNodes.Count; I++)
                {
                    XmlNode Node = From.ChildNodes[I];
                    CopyNode(R, Node, true);
                }

            }
            return R;
        }

        public static void DeleteAttribute(XmlNode R, string Name)
        {
            // A node without an attribute collection, or without the named attribute, is left
            // unchanged and no exception is raised.
            if ((R.Attributes != null))
            {
                if (R.Attributes.GetNamedItem(Name) != null)
                {
                    R.Attributes.RemoveNamedItem(Name);
                }
            }
        }
    }
}
