using System.Text;

namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Names of knowledge bases, objects and controls: a letter or underscore first, then
    /// letters, digits and underscores.
    /// </summary>
    public static class NameValidator
    {
        public static bool ValidName(string name)
        {
            if (string.IsNullOrEmpty(name) || !IsValidFirst(name[0]))
                return false;
            foreach (char c in name)
                if (!IsValidChar(c))
                    return false;
            return true;
        }

        /// <summary>
        /// The name without the characters a name cannot have, nor the leading ones it cannot
        /// start with: "3 Sales-KB" gives "SalesKB"; a name with nothing valid gives "".
        /// </summary>
        public static string RemoveInvalid(string name)
        {
            StringBuilder valid = new StringBuilder();
            if (name != null)
                foreach (char c in name)
                    if (valid.Length == 0 ? IsValidFirst(c) : IsValidChar(c))
                        valid.Append(c);
            return valid.ToString();
        }

        private static bool IsValidFirst(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        private static bool IsValidChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}
