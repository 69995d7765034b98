/*
 * Keeps one property always hidden without reading the bag. GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDataTypeStringResolver :
		SDTITEMResourceResolverBase,
		IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
