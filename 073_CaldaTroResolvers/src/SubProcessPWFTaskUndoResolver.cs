/*
 * Gives a property a constant default of false and reports it as hidden. Neither method reads the
 * bag, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskUndoResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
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
        /// Constant false, so no value in the bag can make this property visible.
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
