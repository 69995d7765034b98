/*
 * Defaults a property to the empty string and shows it only when PWFTaskLopType is "M" and
 * PWFTaskMIExprType is "R". It lists three bag entries as dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMIRuleTxtResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskMIRule", "PWFTaskLopType", "PWFTaskMIExprType" };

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
            // Same two-step test as SubProcessPWFTaskMIAppResolver, but with "R" in place of "P".
            // With PWFTaskLopType "M", PWFTaskMIExprType "R" shows this property, while "P" shows
            // that resolver's property.
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "M" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskMIExprType", "R" ) != 0 )
                return false;

			return true;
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
