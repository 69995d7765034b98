/*
 * Holds a time zone as its raw string value, which ToString returns unchanged; the three constants
 * are the reserved strings for undefined, UTC and application-server zones.
 */
using System;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[ TypeConverter( typeof( TimeZoneConverter ) ) ]
	public class TimeZone
    {
        public const string UNDEFINED_VALUE = "9999";
        public const string UTC_VALUE = "0000";
        public const string APPSERVER_VALUE = "9998";

        private string m_Value;

        public TimeZone(string val)
        {
            m_Value = val;
        }
        public override string ToString()
        {
            return m_Value;
        }
    }
}
