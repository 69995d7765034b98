/*
 * Gives an XML namespace property an empty string default and reports no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidXmlNamespaceResolver : SDTITEMResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

		public override string[] GetDependencies()
		{
			// Null rather than an empty array reports that nothing is read from the bag.
			return null;
		}
	}
}
