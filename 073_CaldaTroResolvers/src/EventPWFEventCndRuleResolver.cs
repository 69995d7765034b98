/*
 * Keeps this event property hidden in every case: IsVisible returns false without reading the bag,
 * and GetDependencies returns null because no other property is read.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventCndRuleResolver : EventResourceResolverBase, IVisibleResolver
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
