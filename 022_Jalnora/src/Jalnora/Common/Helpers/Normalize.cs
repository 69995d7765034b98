using System.Globalization;

namespace Jalnora.Common.Helpers
{
    /// <summary>
    /// Names as the specifier's Prolog facts write them: in lower case, and, for the names
    /// written as terms (controls, events), as Prolog atoms, quoted when they must be.
    /// </summary>
    public static class Normalize
    {
        public static string PropertyName(string name)
        {
            return Lower(name);
        }

        public static string MethodName(string name)
        {
            return Lower(name);
        }

        public static string ParameterName(string name)
        {
            return Lower(name);
        }

        /// <summary>
        /// "Button1" gives button1; "My Grid" gives 'my grid'.
        /// </summary>
        public static string CtrlProlog(string name)
        {
            return PrologFormat.ToString(Lower(name));
        }

        /// <summary>
        /// The event as an atom; the quotes around a user event's name ("'Save'") are not part of it.
        /// </summary>
        public static string EventName(string name)
        {
            name = name ?? string.Empty;
            if (name.Length >= 2 && (name[0] == '\'' || name[0] == '"') && name[name.Length - 1] == name[0])
                name = name.Substring(1, name.Length - 2);
            return PrologFormat.ToString(Lower(name));
        }

        private static string Lower(string name)
        {
            return (name ?? string.Empty).ToLower(CultureInfo.InvariantCulture);
        }
    }
}
