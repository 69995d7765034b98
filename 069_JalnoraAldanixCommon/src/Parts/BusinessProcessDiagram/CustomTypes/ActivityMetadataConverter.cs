/*
 * Converts activity metadata to and from text such as "a,x\,y;b,\0;". Each pair is written as
 * name, comma, value and semicolon, with backslash escapes for the separators. Reading splits
 * first on unescaped semicolons and then on unescaped commas, and unescapes the pieces only after
 * splitting, so escaped separators survive inside names and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Jalnora.Common.Properties;
using System.Globalization;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    // convert = name1,value1;name2,value2;
    public class ActivityMetadataConverter : TypeConverter
    {
        private const char SEPARATOR = ';';

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) ||
                sourceType == typeof(KMString) ||
                sourceType == typeof(StringStorage);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) ||
                destinationType == typeof(KMString) ||
                destinationType == typeof(StringStorage);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }

            ActivityMetadata collection = new ActivityMetadata();
            // Blank text yields an empty metadata object, not null.
            string text = value.ToString().Trim();

            string[] split = SplitUnescaped(text, SEPARATOR);
            foreach (string s in split)
            {
                string[] nameAndValue = SplitUnescaped(s.Trim(), ',');
                // Pieces that do not split into exactly two parts, such as "a" or "a,b,c", are
                // dropped without error.
                if (nameAndValue.Length == 2)
                {
                    collection.Add(UnEscape(nameAndValue[0]), UnEscape(nameAndValue[1]));
                }
            }

            return collection;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
           object value, Type destinationType)
        {
            ActivityMetadata collection = value as ActivityMetadata;
            if (collection == null)
            {
                // StringStorage callers get StringStorage.Null instead of a null reference when
                // the value is not ActivityMetadata.
                if (destinationType == typeof(StringStorage))
                    return StringStorage.Null;
                return null;
            }

            StringBuilder builder = new StringBuilder();
            foreach (KeyValuePair<string, string> metadata in collection.GetMetadataList())
            {
                // Every pair, including the last, is followed by a semicolon; for name a with
                // value x,y this gives "a,x\,y;".
                builder.AppendFormat("{0},{1}", Escape(metadata.Key), Escape(metadata.Value));
                builder.Append(SEPARATOR);
            }

            if (destinationType == typeof(StringStorage))
            {
                return new StringStorage(builder.ToString());
            }
            else if (destinationType == typeof(KMString))
            {
                return new KMString(builder.ToString());
            }
            else
            {
                return builder.ToString();
            }
        }

        /// <summary>
        /// Walks the text once, and a backslash makes the loop skip the next character, so an
        /// escaped separator never splits. Empty pieces between adjacent separators are left out,
        /// and the backslashes stay in the pieces for UnEscape.
        /// </summary>
        private static string[] SplitUnescaped(string text, char separator)
        {
            List<string> parts = new List<string>();
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\')
                {
                    i++;
                }
                else if (text[i] == separator)
                {
                    if (i > start)
                        parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            if (text.Length > start)
                parts.Add(text.Substring(start));
            return parts.ToArray();
        }

        private static string UnEscape(string text)
        {
            string newValue = text.Replace(@"\\", @"\");
            newValue = newValue.Replace(@"\;", @";");
            // The \0 marker stands for an empty string and is removed here.
            newValue = newValue.Replace(@"\0", "");
            return newValue.Replace(@"\,", @",");
        }
        private static string Escape(string text)
        {
            // An empty name or value becomes \0 so that SplitUnescaped does not drop its piece as
            // empty. Without it, "b," would read back as the single part "b" and be discarded.
            if (text.Length == 0)
                return @"\0";

            string newValue = text.Replace(@"\", @"\\");
            newValue = newValue.Replace(@",", @"\,");
            newValue = newValue.Replace(@";", @"\;");
            return newValue;
        }
    }
}
