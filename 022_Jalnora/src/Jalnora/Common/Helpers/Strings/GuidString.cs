using System;

namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Reads GUIDs written as text, alone or as the prefix of a key such as "&lt;guid&gt;-Name".
    /// </summary>
    public static class GuidString
    {
        private const int GUID_LENGTH = 36;

        /// <summary>
        /// False, with an empty GUID, for null or for text that is not a GUID.
        /// </summary>
        public static bool TryParseGuid(string text, out Guid guid)
        {
            guid = Guid.Empty;
            return text != null && Guid.TryParse(text.Trim(), out guid);
        }

        /// <summary>
        /// Reads a GUID of 36 characters at the start of the text, one separator, and the rest
        /// as the suffix.
        /// </summary>
        public static bool TryParseGuidPrefix(string text, out Guid guid, out string suffix)
        {
            suffix = null;
            guid = Guid.Empty;
            if (text == null || text.Length <= GUID_LENGTH || !Guid.TryParseExact(text.Substring(0, GUID_LENGTH), "D", out guid))
                return false;
            suffix = text.Substring(GUID_LENGTH + 1);
            return true;
        }
    }
}
