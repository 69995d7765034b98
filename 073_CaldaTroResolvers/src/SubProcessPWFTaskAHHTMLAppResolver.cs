/*
 * Shows a sub-process property unless the bag's PWFTaskAdHoc entry compares equal to false, and
 * names that entry as its single dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskAHHTMLAppResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };
		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The code treats a zero result from TypedCompare as a match, so a bag whose
            // PWFTaskAdHoc equals false hides the property and any other value shows it.
            if ( this.TypedCompare(propertyBag, "PWFTaskAdHoc", false) == 0 )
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
