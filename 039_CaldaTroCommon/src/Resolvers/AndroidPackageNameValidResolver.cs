/*
 * Checks a string property value as an Android package name and reports no dependencies. IsValid
 * splits the value at every dot and requires at least two segments, each a Java identifier that is
 * not in the keyword set. Values that are not strings, null included, are accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// An Android package name is two or more dot-separated Java identifiers, none of them a Java
    /// keyword, e.g. "com.jalnora.mykb.main". Non-string values pass.
    /// </summary>
    public class AndroidPackageNameValidResolver : IValidResolver
    {
        /// <summary>
        /// Uses the default case-sensitive comparer, so "Class" is not a keyword; the literals
        /// true, false and null are listed because Java forbids them as identifiers too.
        /// </summary>
        static readonly HashSet<string> s_JavaKeywords = new HashSet<string>
        {
            "abstract", "assert", "boolean", "break", "byte", "case", "catch", "char", "class", "const",
            "continue", "default", "do", "double", "else", "enum", "extends", "false", "final", "finally",
            "float", "for", "goto", "if", "implements", "import", "instanceof", "int", "interface", "long",
            "native", "new", "null", "package", "private", "protected", "public", "return", "short", "static",
            "strictfp", "super", "switch", "synchronized", "this", "throw", "throws", "transient", "true", "try",
            "void", "volatile", "while"
        };

        internal static bool IsJavaKeyword(string name)
        {
            return s_JavaKeywords.Contains(name);
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            string name = value as string;
            if (name == null)
                return true;
            // Split keeps empty segments: "com..app" and "com.app." each yield one, which fails
            // IsJavaIdentifier, while "app" alone fails the two-segment count.
            string[] segments = name.Split('.');
            return segments.Length >= 2 && segments.All(IsJavaIdentifier);
        }

        static bool IsJavaIdentifier(string segment)
        {
            // char.IsLetter accepts any Unicode letter, but '$' and '-' are refused, so
            // "com.my-app" fails on its second segment.
            return segment.Length > 0 && (char.IsLetter(segment[0]) || segment[0] == '_') &&
                segment.All(c => char.IsLetterOrDigit(c) || c == '_') && !IsJavaKeyword(segment);
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
