/*
 * Shows a sub-process property only when the bag's PWFTaskAdHoc entry compares equal to true, with
 * that entry as its single dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskAssHTMLAppResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };
		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // This compares against true with != 0, unlike SubProcessPWFTaskAHHTMLAppResolver,
            // which tests equality with false. Any result other than a zero match with true hides
            // the property.
            if ( this.TypedCompare(propertyBag, "PWFTaskAdHoc", true) != 0 )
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
