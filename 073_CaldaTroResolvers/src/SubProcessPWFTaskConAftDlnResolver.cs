/*
 * Supplies a default of false for a property and reports it as hidden for every bag, while still
 * naming PWFTaskDead as its only dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskConAftDlnResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskDead" };

        #region IDefaultResolver
 
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // TypedCompare on PWFTaskDead against true runs first. The && false then forces false,
            // so the comparison's result never changes visibility.
            return ( this.TypedCompare(propertyBag, "PWFTaskDead", true) != 0 ) && false;
        }

        #endregion

        #region IResolver

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
	}
}
