/*
 * Gives a property a constant default of false and reports it as hidden. Neither method reads the
 * property bag, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskAdHocResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		#region IDefaultResolver
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = false;
			return true;
        }

		#endregion

		#region IVisibleResolver

        /// <summary>
        /// Constant false: no bag entry is consulted, so no change to another property can make
        /// this one visible.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

		#endregion

		#region IResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
