/*
 * Supplies the fixed default "LayoutMetadata" for one property whatever the bag holds, reports
 * that a default exists and declares no dependencies.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPPRINT_LAYOUT_METADATA_DIRResolver : CSHARPResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value =  "LayoutMetadata";
			return true;
		}

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
