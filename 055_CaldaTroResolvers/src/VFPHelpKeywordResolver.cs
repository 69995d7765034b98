/*
 * Supplies a fixed default of the integer 9 for the help keyword property and keeps the property
 * hidden. GetDependencies returns null, which matches the fact that neither answer reads the
 * property bag.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	//--------------------------------------------------------------------------------
	internal sealed class VFPHelpKeywordResolver : VFPResourceResolverBase, IDefaultResolver,
                                                          IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 9;
			return true;
		}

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
