/*
 * Resolver for the KB HelpKeyword property that hides it for every property bag and defaults it to
 * the integer 21, boxed as an int rather than a string.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBHelpKeywordResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 21;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
