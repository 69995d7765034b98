/*
 * Gives the column HelpKeyword a fixed default of 62 and reports it as not visible whatever the
 * property bag holds; no dependencies are declared.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal sealed class HTMLTBLCOLHelpKeywordResolver : HTMLTBLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 62;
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
