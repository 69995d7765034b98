using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Framework.Resources
{
    /// <summary>
    /// The localized display names of properties, looked up once per resources, culture and name.
    /// A name that the resources do not hold is shown as it is.
    /// </summary>
    public static class PropertiesResourcesCache
    {
        private static readonly Dictionary<string, string> s_Names = new Dictionary<string, string>();

        public static string GetLocalizedName(string propName, IResourceManagerResolver resolver)
        {
            if (string.IsNullOrEmpty(propName) || resolver == null)
                return propName;
            ResourceManager manager = resolver.GetResourceManager();
            if (manager == null)
                return propName;

            string key = manager.BaseName + "|" + CultureInfo.CurrentUICulture.Name + "|" + propName;
            lock (s_Names)
            {
                string name;
                if (!s_Names.TryGetValue(key, out name))
                {
                    try
                    {
                        name = manager.GetString(propName);
                    }
                    catch (MissingManifestResourceException)
                    {
                        name = null;
                    }
                    name = string.IsNullOrEmpty(name) ? propName : name;
                    s_Names.Add(key, name);
                }
                return name;
            }
        }
    }
}
