/*
 * Defaults a property to the empty string and reports it as hidden for every bag, with PWFTaskDead
 * as its single listed dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskDlnIdDataResolver : SubProcessResourceResolverBase , IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskDead" };

        #region IDefaultResolver
       
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

		#endregion

		#region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The left side tests PWFTaskDead against false, where zero means equal, but && false
            // yields false whatever that test returns.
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
