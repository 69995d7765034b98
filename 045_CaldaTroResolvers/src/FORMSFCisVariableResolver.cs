/*
 * Gives isVariable a fixed default of false, keeps it always hidden, and declares no dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCisVariableResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver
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
