/*
 * Holds the result of mapping a font: the serialized font string, the family name that was
 * requested and the family name the created font actually used. Success means those two names
 * match, ignoring case.
 */
using System;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
    public class FontMapResult
    {
        public FontMapResult(string mappedFont, string originalFontName, string convertedFontName)
        {
            MappedFont = mappedFont;
            OriginalFontName = originalFontName;
            ConvertedFontName = convertedFontName;
        }

        public string MappedFont { get; private set; }
        public string OriginalFontName { get; private set; }
        public string ConvertedFontName { get; private set; }

        public bool ConversionSucceeded()
        {
            return string.Equals(OriginalFontName, ConvertedFontName, StringComparison.InvariantCultureIgnoreCase);
        }

    }
}
