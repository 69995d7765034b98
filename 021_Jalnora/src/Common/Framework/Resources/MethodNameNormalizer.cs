using System.Collections.Generic;
using System.Text;

namespace Jalnora.Common.Framework.Resources
{
    /// <summary>
    /// Turns display texts into names usable as identifiers: letters, digits and underscores
    /// only, not starting with a digit. One normalizer hands out each name once, numbering
    /// repeats.
    /// </summary>
    public class MethodNameNormalizer
    {
        private readonly HashSet<string> m_Issued = new HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// "Line Width (px)" gives "LineWidthpx"; "3D" gives "_3D".
        /// </summary>
        public static string NormalizeString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            StringBuilder name = new StringBuilder(text.Length + 1);
            foreach (char c in text)
                if (char.IsLetterOrDigit(c) || c == '_')
                    name.Append(c);
            if (name.Length > 0 && char.IsDigit(name[0]))
                name.Insert(0, '_');
            return name.ToString();
        }

        /// <summary>
        /// The normalized display name (the name when the display name gives nothing), numbered
        /// when this normalizer or the reserved names already have it.
        /// </summary>
        public string GetValidMethodName(string name, string displayName, ICollection<string> reservedNames)
        {
            string baseName = NormalizeString(displayName);
            if (baseName.Length == 0)
                baseName = NormalizeString(name);
            string candidate = baseName;
            for (int i = 2; m_Issued.Contains(candidate) || (reservedNames != null && reservedNames.Contains(candidate)); i++)
                candidate = baseName + i;
            m_Issued.Add(candidate);
            return candidate;
        }
    }
}
