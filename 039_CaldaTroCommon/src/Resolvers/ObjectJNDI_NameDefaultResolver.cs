/*
 * Defaults the JNDI name to ejb/a followed by the object's Name. A missing or non-string Name
 * yields no default.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class ObjectJNDI_NameDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            string name = properties.GetPropertyValue("Name") as string;
            if (name != null)
            {
                value = "ejb/a" + name;
                return true;
            }
            
            value = null;
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers get no dependency list at all.
        /// </summary>
        public string[] GetDependencies() 
        {
            return null;
        }

        #endregion
    }
}
