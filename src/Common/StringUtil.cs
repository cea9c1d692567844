/*
 * Small string conversions: native std::string to managed text, newline-joined text to and from
 * StringCollection, splitting on ':' and '|', removing a file extension, and formatting numbers as
 * sixteenths.
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace MelneRel.Common
{
    public class StringUtil
    {
        /// Native std::string to a managed string: the text stands in the 16-byte buffer, or behind the pointer at +0 once the capacity (+20) reaches 16.
        public static unsafe string StdToCli(std.basic_string* source)
        {
            // A null pointer or a zero size gives an empty string without reading the buffer.
            if (source == null || source->_size == 0)
                return "";
            sbyte* lText = source->_capacity >= 16 ? source->_ptr : source->_buf;
            return new string(lText, 0, source->_size);
        }

        public static string ColToStr(StringCollection source)
        {
            if (source.Count == 0) {
                return "";
            }
            else if (source.Count == 1) {
                return source[0];
            }

            else
            {
                string R = source[0];

                for (int I = 1; I < source.Count; I++) {
                    // Joins with '\n' only, so CliToCol splits the result back. An empty
                    // collection becomes "", which reads back as one empty item.
                    R = R + '\n' + source[I];
                }
                return R;
            }
        }

        public static StringCollection CliToCol(string source)
        {
            StringCollection Collection = new StringCollection();

            if (source.Contains("\n")) {
                // Splits on '\n' alone: a trailing newline yields a final empty item, and any '\r'
                // stays on its item.
                Collection.AddRange(source.Split(new char[1] { '\n' }));
            }
            else {
                Collection.Add(source);
            }

            return Collection;
        }

        public static StringCollection ArrToCol(string[] source)
        {
            StringCollection Collection = new StringCollection();
            Collection.AddRange(source);

            return Collection;
        }

        public static string GetPrefix(string VarName)
        {
            // Keeps the text before the first colon and adds a colon: "abc:def" gives "abc:", and
            // a name without a colon, "abc", also gives "abc:".
            return VarName.Trim().Split(new char[1] { ':' })[0] + ":";
        }

        public static string[] GetList(string VarList)
        {
            return VarList.Trim().Split(new char[] { '|' });
        }

        public static string Fraction(double Number)
        {
            StringBuilder Buffer = new StringBuilder();
            int Numerator, Whole, Denominator = 16;

            if (Number < 0)
            {
                Buffer.Append("-");
                Number = -Number;
            }

            // Rounds to the nearest sixteenth; for example, 2.3 gives 36.8 + 0.5 = 37.3, truncated
            // to 37 sixteenths.
            int Total = (int)(Number * 16 + 0.5);

            if ((Total % 16) == 0)
            {
                Buffer.Append((Total / 16).ToString());
                return Buffer.ToString();
            }

            // With 37, the whole part is 2 and the numerator 5, so the result is "2 5/16".
            Whole = Total / 16;
            Numerator = Total % 16;

            if (Whole != 0)
            {
                Buffer.Append(Whole.ToString());
            }

            // The numerator is between 1 and 15 here, so halving always stops at an odd value; for
            // example, 6/16 becomes 3/8 and 8/16 becomes 1/2.
            if (Numerator % 2 == 0)
            {
                do
                {
                    Numerator = Numerator / 2;
                    Denominator = Denominator / 2;
                } while (Numerator % 2 == 0);

            }
            Buffer.Append(" ");
            Buffer.Append(Numerator.ToString());
            Buffer.Append("/");
            Buffer.Append(Denominator.ToString());

            // Trim removes the leading space when there is no whole part; for example, 0.375 gives
            // "3/8".
            return Buffer.ToString().Trim();
        }

        public static string CutExtention(string FilePath, string FileExtension)
        {
            string R = FilePath;

            // The comparison is case-insensitive, so "a.TXT" with ".txt" gives "a". Otherwise the
            // path is returned unchanged.
            if (FilePath.EndsWith(FileExtension, StringComparison.InvariantCultureIgnoreCase))
            {
                R = FilePath.Substring(0, FilePath.Length - FileExtension.Length);
            }

            return R;
        }

    }
}
