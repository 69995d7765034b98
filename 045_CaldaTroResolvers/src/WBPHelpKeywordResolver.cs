/*
 * Hides a property in every case and starts it at the integer 3 rather than a string. No other
 * property affects these answers.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPHelpKeywordResolver : WBPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 3;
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
