/*
 * Makes an event's calendar property visible only while PWFEventSbmCalendar is true, and names
 * that flag as its single dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventCalendarResolver : EventResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PWFEventSbmCalendar" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any non-zero TypedCompare result, including a false flag, hides the property.
			if (TypedCompare(propertyBag, "PWFEventSbmCalendar", true) != 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
