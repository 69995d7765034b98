/*
 * Describes a sub-template reference: its name, file, full path, line, an indent flag, a
 * use-properties flag and a list of name/value pairs. AddProperty parses a string such as a='1'
 * b="2" into TemplateObjectSubProperty items. It uses FindPropertyName for the word before each
 * '=' and FindPropertyValue for the quoted text after it, and Find keeps the first entry for each
 * name.
 */
using System;
using System.Collections;

namespace Jalnora.TemplateEngine
{
    public class TemplateObjectSubTemplate
    {
        public TemplateObjectSubTemplate()
        {
            properties = new ArrayList();
        }

        public TemplateObjectSubTemplate(string name, string file, bool useProperties)
        {
            this.name = name;
            this.file = file;
            this.useProperties = useProperties;
            properties = new ArrayList();
        }

        private ArrayList properties;
        private string name;
        private string file;
        private string m_FullPath;
        private bool indent;
        private int m_Line;
        /// <summary>
        /// Defaults to true, so the parameterless constructor leaves it on; the three-argument
        /// constructor overwrites it.
        /// </summary>
        private bool useProperties = true;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string File
        {
            get { return file; }
            set { file = value; }
        }

        public virtual string FullPath
        {
            get { return m_FullPath; }
            set { m_FullPath = value; }
        }

        public virtual bool UseProperties
        {
            get { return useProperties; }
            set { useProperties = value; }
        }

        public virtual bool Indent
        {
            get { return indent; }
            set { indent = value; }
        }

        /// <summary>
        /// Both constructors create this list and there is no setter, so it is never null.
        /// </summary>
        public virtual ArrayList Properties
        {
            get { return properties; }
        }

        public virtual int Line
        {
            get { return m_Line; }
            set { m_Line = value; }
        }

        /// <summary>
        /// Splitting on '=' gives pieces that each hold the previous value and the next name. For
        /// a='1' b='2' the pieces are a, '1' b and '2'. Piece a gives name a, value 1 and
        /// lastValuePosition 3, just past the closing quote. Piece '1' b is then read from index 3,
        /// giving name b with value 2 from the last piece, and the last piece yields neither.
        /// </summary>
        public void AddProperty(string propertyString)
        {
            string[] parts = propertyString.Split(new char[] { '=' });

            int n = 0;

            int lastValuePosition = 0;
            int position = 0;
            foreach (string part in parts)
            {
                string propertyName = "";
                string propertyValue = "";

                if (part.Trim().Length > 0)
                    propertyName = this.FindPropertyName(part, lastValuePosition);

                position += part.Length;

                if (parts.Length > n + 1)
                    propertyValue = this.FindPropertyValue(parts[n + 1], position, ref lastValuePosition);
                
                // Pairs with an empty name or value, such as x='' or a name with no quoted value,
                // are dropped.
                if ((propertyName.Length > 0) && (propertyValue.Length > 0))
                {
                    TemplateObjectSubProperty property = new TemplateObjectSubProperty();
                    property.Name = propertyName;
                    property.ObjectValue = propertyValue;
                    if (!this.Find(property.Name, this.properties))
                        this.properties.Add(property);
                }
                n++;
            }
        }

        /// <summary>
        /// Skips the text before lastValuePosition and returns the last whitespace-separated word,
        /// or an empty string if none remains. Any word equal to Indent sets indent, even if it is
        /// not the last word.
        /// </summary>
        private string FindPropertyName(string text, int lastValuePosition)
        {
            if (text.Length > lastValuePosition)
            {
                text = text.Substring(lastValuePosition);
                string[] parts = text.Split(new char[] { ' ', '\n', '\r', '\t' });
                string returnValue = "";
                foreach (string part in parts)
                    if (part.Trim().Length > 0)
                    {
                        returnValue = part.Trim();

                        if (returnValue == "Indent")
                            this.indent = true;
                    }
                return returnValue;
            }
            return "";

        }

        /// <summary>
        /// Tries single quotes, then double quotes, then the typographic closing quote, and returns
        /// the first non-empty result.
        /// </summary>
        private string FindPropertyValue(string text, int position, ref int lastValuePosition)
        {
            string returnValue = "";

            returnValue = this.FindPropertyValueByChar(text, position, ref lastValuePosition, "'");
            if (returnValue != "")
                return returnValue;

            returnValue = this.FindPropertyValueByChar(text, position, ref lastValuePosition, "\"");
            if (returnValue != "")
                return returnValue;

            returnValue = this.FindPropertyValueByChar(text, position, ref lastValuePosition, "”");
            if (returnValue != "")
                return returnValue;

            return returnValue;
        }

        /// <summary>
        /// Takes the text between the first and last occurrence of valueChar, so 'it's' gives it's.
        /// A single occurrence returns empty and leaves lastValuePosition unchanged.
        /// </summary>
        private string FindPropertyValueByChar(string text, int position, ref int lastValuePosition, string valueChar)
        {
            int firstPosition = text.IndexOf(valueChar);
            if (firstPosition != -1)
            {
                int lastPosition = text.LastIndexOf(valueChar);

                if ((text.Length > firstPosition + 1) && (text.Length > lastPosition) && (lastPosition > firstPosition))
                {
                    lastValuePosition = lastPosition + 1;
                    return text.Substring(firstPosition + 1, lastPosition - firstPosition - 1);
                }
            }
            return "";
        }

        /// <summary>
        /// Exact, case-sensitive name match.
        /// </summary>
        private bool Find(string name, ArrayList myProperties)
        {
            foreach (TemplateObjectSubProperty prop in myProperties)
                if (prop.Name == name)
                    return true;
            return false;
        }
    }
}
