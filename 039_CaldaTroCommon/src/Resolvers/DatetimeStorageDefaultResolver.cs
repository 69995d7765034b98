/*
 * Derives the local UTC offset as an hhmm-style integer and writes it silently into
 * StorageTimeZone.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class DatetimeStorageDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            // Bags other than PropertyManager get nothing computed or stored.
            if (properties is PropertyManager)
            {
                TimeZone zone = TimeZone.CurrentTimeZone;
                DateTime now = DateTime.Now;
                TimeSpan offset = zone.GetUtcOffset(now);

                // Example: UTC-3 gives -300 and UTC+5:30 gives 530. Hours and minutes carry the
                // same sign, so UTC-3:30 gives -330.
                value = (offset.Hours*100) + offset.Minutes;

                ((PropertyManager)properties).SilentSetPropertyValue("StorageTimeZone", value);
            }
            return false; //Do not consider this resolver again because it stored the value.
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
