using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// An Android package name is valid when it has at least two dot-separated parts, each a Java
    /// identifier (a letter or "_" first, then letters, digits or "_") that is not a Java keyword.
    /// </summary>
    public class AndroidPackageNameValidResolver : IValidResolver
    {
        static readonly HashSet<string> s_JavaKeywords = new HashSet<string>(StringComparer.Ordinal)
        {
            "abstract", "assert", "boolean", "break", "byte", "case", "catch", "char", "class", "const",
            "continue", "default", "do", "double", "else", "enum", "extends", "final", "finally", "float",
            "for", "goto", "if", "implements", "import", "instanceof", "int", "interface", "long", "native",
            "new", "package", "private", "protected", "public", "return", "short", "static", "strictfp", "super",
            "switch", "synchronized", "this", "throw", "throws", "transient", "try", "void", "volatile", "while",
            "true", "false", "null"
        };

        public static bool IsJavaKeyword(string name)
        {
            return name != null && s_JavaKeywords.Contains(name);
        }

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            string[] parts = value == null ? new string[0] : value.ToString().Split('.');
            if (parts.Length < 2)
                return false;
            foreach (string part in parts)
            {
                if (part.Length == 0 || IsJavaKeyword(part) || !(char.IsLetter(part[0]) || part[0] == '_'))
                    return false;
                foreach (char c in part)
                    if (!(char.IsLetterOrDigit(c) || c == '_'))
                        return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
