/*
 * Shows a property only when PWFTaskLopType is "S" and PWFTaskLopCndType is "P", and lists both
 * entries as dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLopAppResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskLopCndType" };

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The checks run in order and exit early. With PWFTaskLopType "N", the first test
            // fails, false is returned, and PWFTaskLopCndType is never compared.
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "S" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskLopCndType", "P" ) != 0 )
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
