/*
 * Makes the Tag property applicable only when the context's UserMode is 0, the opposite of the
 * AttID rule.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCTagResolver : FORMSFCResourceResolverBase, IApplyResolver
	{
		#region Resolver members

		// Implements IApplyResolver.IsApplicable
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Example: UserMode 0 returns true; 1 and 2 return false.
			if (this.TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) // [0;2] == 0
			{
				return true;
			}
			return false;
		}

		#endregion

		#region Resolver contract

		public string[] GetDependencies()
		{
			// Declares no dependencies by returning null.
			return null; 
		}

		#endregion

	}
}
