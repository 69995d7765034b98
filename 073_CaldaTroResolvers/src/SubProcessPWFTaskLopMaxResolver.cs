/*
 * Shows a property only while PWFTaskLopType compares equal to "S", and lists that one entry as
 * its dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLopMaxResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// GetDependencies returns this array by reference, so every caller gets the same instance,
        /// and writing into it would change what later calls report.
        /// </summary>
        private static string[] m_dependencies = new string[] { "PWFTaskLopType" };

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "S" ) != 0 )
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
