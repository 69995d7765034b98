/*
 * Keeps the PROP_SDT_ITEM_OBJECT property always read-only and always hidden, while still listing
 * AttID, ColAttId and FieldSpecifier as its dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCPROP_SDT_ITEM_OBJECTResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region Resolver members

		// Implements IReadOnlyResolver.IsReadOnly
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// readonly(true)
			return true;
		}

		// Implements IVisibleResolver.IsVisible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// visible(false)
			return false;
		}

		#endregion

		#region Resolver contract

		/// <summary>
		/// The same static array is returned on every call; neither IsReadOnly nor IsVisible reads
		/// these names.
		/// </summary>
		static string[] m_dependencies = new string[]
			{
				"AttID", 
				"ColAttId", 
				"FieldSpecifier",
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
