/*
 * Defaults a property to the literal string "0,0,0" and reports it as hidden for every bag, with
 * PWFTaskDead as its only listed dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskWrnResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskDead" };

        #region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "0,0,0";
            return true;
        }

		#endregion

		#region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // PWFTaskDead is compared with false first, then && false forces the result to false
            // whatever that comparison returns.
            return ( this.TypedCompare(propertyBag, "PWFTaskDead", false) == 0 ) && false;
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
