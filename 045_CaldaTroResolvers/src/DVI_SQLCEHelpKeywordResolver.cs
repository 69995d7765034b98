using System.Resources;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the HelpKeyword property
	/// </summary>
	internal sealed class DVI_SQLCEHelpKeywordResolver : DVI_SQLCEResourceResolverBase, IVisibleResolver
	{

		/// <summary>
		/// IVisibleResolver.IsVisible
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Always hidden. This resolver supplies no default, unlike the SQLite, SQL Server and
			// AS400 ones.
			return false;
		}

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
