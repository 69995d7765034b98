/*
 * Resolver for the HTMLDIV HelpKeyword property: a fixed default of 91, always hidden, with no
 * dependencies. It mirrors the HTMLDATAREA resolver apart from the value.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	/// <summary>
	/// Summary description for HTMLDIVHelpKeywordResolver.
	/// </summary>
	internal sealed class HTMLDIVHelpKeywordResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 91;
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
