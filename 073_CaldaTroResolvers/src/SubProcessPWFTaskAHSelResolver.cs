/*
 * Supplies a fixed default of true for a sub-process property and ignores the property bag passed
 * in.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskAHSelResolver : SubProcessResourceResolverBase, IDefaultResolver
    {
		#region IDefaultResolver

     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = true;
			return true;
        }
		#endregion

		#region IResolver

		/// <summary>
		/// Returns null, so no other property names are listed as dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
