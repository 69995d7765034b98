/*
 * Shows a property only while PWFTaskVisType compares equal to "R", and lists that entry as its
 * single dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessSecurityInHistoryRolesResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskVisType" };

		#region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero means a match. With PWFTaskVisType at its default "A", or set to "N" or "T",
            // this returns false.
            if ( this.TypedCompare(propertyBag, "PWFTaskVisType", "R") != 0 )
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
