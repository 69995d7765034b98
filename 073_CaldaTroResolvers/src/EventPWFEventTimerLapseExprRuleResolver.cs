/*
 * Keeps PWFEventTimerLapseExprRule hidden unconditionally and declares no dependencies, as
 * IsVisible reads no property from the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventTimerLapseExprRuleResolver : EventResourceResolverBase, IVisibleResolver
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
			return null;
		}
		#endregion
	}
}
