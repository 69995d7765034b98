/*
 * Keeps the RowCount property always hidden and declares no dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCRowCountResolver : FORMSFCResourceResolverBase, IVisibleResolver
	{
		#region Resolver members

		// Implements IVisibleResolver.IsVisible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// visible(false)
			return false;
		}

		#endregion

		#region Resolver contract

		public string[] GetDependencies()
		{
			// Returns null rather than an empty array.
			return null; 
		}

		#endregion

	}
}
