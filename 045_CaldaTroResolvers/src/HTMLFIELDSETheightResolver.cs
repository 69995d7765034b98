/*
 * Supplies an empty string as the default for an HTMLFIELDSET control's height. Value checks come
 * from the MeasureValidResolver the factory registers.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Resources;
using System.Resources;
using CaldaTro.Common.Resources;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETheightResolver : HTMLFIELDSETResourceResolverBase, IDefaultResolver
    {
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // The same empty string is returned for every bag.
            value = "";
			return true;
        }

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
