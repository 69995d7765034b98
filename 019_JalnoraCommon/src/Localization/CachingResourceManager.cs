using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Jalnora.Common.Localization
{
    /// <summary>
    /// Resource manager that keeps each string it has looked up, per culture, and that reads in
    /// CurrentUICulture when no culture is given and one has been set for the process.
    /// </summary>
    public class CachingResourceManager : ResourceManager
    {
        private static CultureInfo s_CurrentUICulture;
        private readonly Dictionary<string, Dictionary<string, string>> m_Strings = new Dictionary<string, Dictionary<string, string>>();
        private readonly object m_Lock = new object();

        public CachingResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }

        /// <summary>
        /// The culture that lookups without a culture use; null means the thread's UI culture.
        /// </summary>
        public static CultureInfo CurrentUICulture
        {
            get { return s_CurrentUICulture; }
            set { s_CurrentUICulture = value; }
        }

        public override string GetString(string name)
        {
            return GetString(name, null);
        }

        public override string GetString(string name, CultureInfo culture)
        {
            if (culture == null)
                culture = s_CurrentUICulture ?? CultureInfo.CurrentUICulture;

            lock (m_Lock)
            {
                Dictionary<string, string> strings;
                if (!m_Strings.TryGetValue(culture.Name, out strings))
                {
                    strings = new Dictionary<string, string>();
                    m_Strings.Add(culture.Name, strings);
                }

                string value;
                if (!strings.TryGetValue(name, out value))
                {
                    value = base.GetString(name, culture);
                    strings.Add(name, value);
                }
                return value;
            }
        }

        public override object GetObject(string name)
        {
            return base.GetObject(name, s_CurrentUICulture);
        }
    }
}
