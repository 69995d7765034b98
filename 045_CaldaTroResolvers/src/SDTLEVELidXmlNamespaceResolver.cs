/*
 * Gives the SDTLEVEL XML namespace an empty-string default, matching the loader's DefaultValue,
 * and declares no dependencies by returning null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELidXmlNamespaceResolver : SDTLEVELResourceResolverBase, IDefaultResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDefaultResolver
	}
}
