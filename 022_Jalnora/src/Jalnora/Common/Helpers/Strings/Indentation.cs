using System;

namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Indents text written into sources and outputs.
    /// </summary>
    public static class Indentation
    {
        /// <summary>
        /// Each line of the text (empty lines too) with one tab per level before it.
        /// </summary>
        public static string Indent(string text, int level)
        {
            string tabs = new string('\t', Math.Max(level, 0));
            return tabs + (text ?? string.Empty).Replace("\n", "\n" + tabs);
        }
    }
}
