/*
 * Hides its property in every case and ignores the property bag. It returns null for dependencies
 * and inherits resources from DS_SQLCEResourceResolverBase.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLCEHelpKeywordResolver : DS_SQLCEResourceResolverBase, IVisibleResolver, IResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			// Depends on nothing
			return null;
		}

		#endregion
	}
}
