/*
 * Supplies an empty string as the default for an HTMLFIELDSET control's width, mirroring the
 * height resolver. Both share one MeasureValidResolver instance in the factory.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;
using Jalnora.Common.Resources;
using CaldaTro.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETwidthResolver : HTMLFIELDSETResourceResolverBase, IDefaultResolver
    {
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Returned unchanged for every bag, as in the height resolver.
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
