/*
 * Makes the AttID property applicable only when the context's UserMode is not 0.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCAttIDResolver : FORMSFCResourceResolverBase, IApplyResolver
	{
		#region Resolver members

		// Implements IApplyResolver.IsApplicable
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The trailing note gives UserMode a range of 0 to 2; values 1 and 2 return true, and
			// 0 returns false.
			if (this.TypedCompareFromContext(propertyBag, "UserMode", 0) != 0) // [0;2] != 0
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Resolver contract

		public string[] GetDependencies()
		{
			// Declares no dependencies by returning null rather than an empty array.
			return null; 
		}

		#endregion

	}
}
