/*
 * Gives every activity white as its default background color, whatever the property bag holds, and
 * declares no dependencies on other properties.
 */
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using System.Drawing;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
    public class ActivityBackColorDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        private readonly string[] m_Dependencies = new string[0];

        /// <summary>
        /// Always returns true, so this default applies to every owner.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = Color.White;
            return true;
        }

        public string[] GetDependencies()
        {
            return m_Dependencies;
        }

        #endregion
    }
}
