using System;
using System.Reflection;

namespace Jalnora.Common
{
	/// <summary>
	/// Reads the values enumeration members are stored as (EnumerationValueAttribute).
	/// </summary>
	public static class Enumeration
	{
		/// <summary>
		/// The member's EnumerationValueAttribute value; a member without one is stored as its number.
		/// </summary>
		public static object GetValue(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			EnumerationValueAttribute attribute = field == null ? null : (EnumerationValueAttribute)System.Attribute.GetCustomAttribute(field, typeof(EnumerationValueAttribute));
			return attribute != null ? attribute.Value : (object)Convert.ToInt32(value);
		}
	}
}
