/*
 * Fixes idIsSDControl with a default of false, keeps it always read-only and always hidden, and
 * declares no dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCidIsSDControlResolver : FORMSFCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region Resolver members

		// Implements IDefaultResolver.GetDefaultValue
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// default(false)
			value = false;
			// A boxed bool false on every call, whatever the bag holds.
			return true;
		}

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

		public string[] GetDependencies()
		{
			// Returns null rather than an empty array.
			return null; 
		}

		#endregion

	}
}
