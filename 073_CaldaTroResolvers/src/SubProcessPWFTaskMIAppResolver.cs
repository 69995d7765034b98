/*
 * Shows a property only when PWFTaskLopType is "M" and PWFTaskMIExprType is "P", and lists both
 * entries as dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMIAppResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskMIExprType" };

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The tests exit early, so with PWFTaskLopType "S" the result is false and
            // PWFTaskMIExprType is never read.
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "M" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskMIExprType", "P" ) != 0 )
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
