/*
 * Resolver for title that makes it applicable only in UserModes.Web; its default comes from the
 * TooltipDefaultResolver registered separately.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property have this dependences:
	/// 
	/// 1) applicable property => UserMode == 1;
	/// 
	/// </summary>
	internal sealed class HTMLBODYtitleResolver : HTMLBODYResourceResolverBase,
		IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A zero result from the comparison means a match; any other result returns false.
			if (TypedCompareFromContext(propertyBag, "UserMode", UserModes.Web) == 0)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
