/*
 * Keeps the HTMLDIV BaseClass property hidden in every bag. Its default comes from the separate
 * ControlBaseClassDefaultResolver that the factory registers.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	/// <summary>
	/// Summary description for HTMLDIVBaseClassResolver.
	/// </summary>
	internal sealed class HTMLDIVBaseClassResolver : HTMLDIVResourceResolverBase,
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
