using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Cache
{
    /// <summary>
    /// Hands out one shared instance for equal strings, so the many repeated names and values of
    /// property definitions are kept once.
    /// </summary>
    public static class StringCache
    {
        private static readonly Dictionary<string, string> s_Strings = new Dictionary<string, string>();

        public static string Get(string value)
        {
            if (value == null)
                return null;
            lock (s_Strings)
            {
                string shared;
                if (s_Strings.TryGetValue(value, out shared))
                    return shared;
                s_Strings.Add(value, value);
                return value;
            }
        }
    }
}
