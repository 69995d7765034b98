/*
 * Defaults the PWFEventSbmCalendar flag to false, which EventPWFEventCalendarResolver requires to
 * be true before it shows the calendar property.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventSbmCalendarResolver : EventResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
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
