namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Formats of the texts typed in the editors.
    /// </summary>
    public static class Format
    {
        /// <summary>
        /// Splits a typed value into its text and the definition typed inline after it, separated
        /// by a colon: "Name: Character(20)" gives "Name" and "Character(20)". A value with no
        /// colon is all text, with an empty definition.
        /// </summary>
        public static void ParseInlineDefinition(string value, out string text, out string inlineDefinition)
        {
            value = value ?? string.Empty;
            int separator = value.IndexOf(':');
            if (separator < 0)
            {
                text = value.Trim();
                inlineDefinition = string.Empty;
            }
            else
            {
                text = value.Substring(0, separator).Trim();
                inlineDefinition = value.Substring(separator + 1).Trim();
            }
        }
    }
}
