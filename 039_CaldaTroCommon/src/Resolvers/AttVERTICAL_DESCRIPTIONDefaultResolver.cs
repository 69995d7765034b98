/*
 * Defaults the vertical description to the current Description value and lists Description as its
 * only dependency. A default is always reported, even when Description is null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class AttVERTICAL_DESCRIPTIONDefaultResolver : IDefaultResolver
    {
        private string[] m_dependencies = new string[] { "Description" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = properties.GetPropertyValue("Description");
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
