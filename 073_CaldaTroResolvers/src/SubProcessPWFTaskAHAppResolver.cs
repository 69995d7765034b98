/*
 * Reports the visibility of a sub-process property from the PWFTaskAdHoc entry in the property
 * bag, and names that entry as its only dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskAHAppResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };

		#region IVisibleResolver
        /// <summary>
        /// TypedCompare on PWFTaskAdHoc against true runs first, but the trailing &amp;&amp; false
        /// makes the result false for every bag, whatever the comparison returns.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return ( this.TypedCompare(propertyBag, "PWFTaskAdHoc", true) != 0 ) && false;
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
