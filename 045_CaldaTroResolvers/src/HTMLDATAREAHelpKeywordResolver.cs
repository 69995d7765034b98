/*
 * Resolver for the HTMLDATAREA HelpKeyword property: it always supplies the fixed default 87,
 * keeps the property hidden in every bag and declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	/// <summary>
	/// Summary description for HTMLDATAREAHelpKeywordResolver.
	/// </summary>
	internal sealed class HTMLDATAREAHelpKeywordResolver : HTMLDATAREAResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 87;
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
