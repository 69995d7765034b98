/*
 * Resolver for HelpImportLanguage that declares no dependencies by returning null.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class HELPIMPSETTINGSHelpImportLanguageResolver : HELPIMPSETTINGSResourceResolverBase
    {
		#region IResolver Members

public string[] GetDependencies() 
{
 return null;
}

		#endregion
}
}
