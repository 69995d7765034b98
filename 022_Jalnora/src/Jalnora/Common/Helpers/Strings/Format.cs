namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Formats of the texts typed in the editors.
    /// </summary>
    public static class Format
    {
        /// <summary>
        /// The name made an identifier: each character other than a letter, digit or underscore
        /// becomes the replacement, and one goes before a leading digit. "my app-2" gives
        /// "my_app_2".
        /// </summary>
        public static string MakeIdentifier(this string name, string replacement = "_")
        {
            System.Text.StringBuilder identifier = new System.Text.StringBuilder();
            foreach (char c in name ?? string.Empty)
            {
                if (char.IsLetterOrDigit(c) || c == '_')
                    identifier.Append(c);
                else
                    identifier.Append(replacement);
            }
            if (identifier.Length > 0 && char.IsDigit(identifier[0]))
                identifier.Insert(0, replacement);
            return identifier.ToString();
        }

        /// <summary>
        /// string.Format in the invariant culture, for texts of messages and traces.
        /// </summary>
        public static string StringFormat(string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// The words of a name, for showing it to a person: a space before each capital that
        /// follows a lower-case letter or digit and before a capital that starts a word after an
        /// acronym, underscores as spaces. "CustomerName" gives "Customer Name", "KBObject_Type"
        /// gives "KB Object Type".
        /// </summary>
        public static string GetDescription(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            System.Text.StringBuilder text = new System.Text.StringBuilder(name.Length + 8);
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_')
                {
                    if (text.Length > 0 && text[text.Length - 1] != ' ')
                        text.Append(' ');
                    continue;
                }
                if (char.IsUpper(c) && i > 0 && text.Length > 0 && text[text.Length - 1] != ' ')
                {
                    char previous = name[i - 1];
                    bool nextIsLower = i + 1 < name.Length && char.IsLower(name[i + 1]);
                    if (char.IsLower(previous) || char.IsDigit(previous) || (char.IsUpper(previous) && nextIsLower))
                        text.Append(' ');
                }
                text.Append(c);
            }
            return text.ToString().Trim();
        }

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

        /// <summary>
        /// The name in the one case the generators write it (lower case, invariant culture), so
        /// that control, variable and action names typed in different cases compare equal; null
        /// stays null.
        /// </summary>
        public static string NormalizeCase(this string name)
        {
            return name == null ? null : name.ToLowerInvariant();
        }
    }
}
