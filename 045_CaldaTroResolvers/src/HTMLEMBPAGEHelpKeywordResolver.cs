/*
 * Resolver for the HTMLEMBPAGE HelpKeyword property: it always supplies the fixed default 69,
 * hides the property in every bag and declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	/// <summary>
	/// Summary description for HTMLEMBPAGEHelpKeywordResolver.
	/// </summary>
	internal sealed class HTMLEMBPAGEHelpKeywordResolver : HTMLEMBPAGEResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 69;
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
