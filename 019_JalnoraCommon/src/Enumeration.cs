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

		/// <summary>
		/// The member of T stored as value (the reverse of GetValue); a number or a member name is
		/// also taken, and anything else gives T's default.
		/// </summary>
		public static T GetEnum<T>(object value) where T : struct
		{
			string text = value == null ? null : value.ToString();
			foreach (T member in Enum.GetValues(typeof(T)))
			{
				if (string.Equals(Convert.ToString(GetValue((Enum)(object)member)), text, StringComparison.OrdinalIgnoreCase))
					return member;
			}
			T parsed;
			return text != null && Enum.TryParse(text, true, out parsed) ? parsed : default(T);
		}
	}
}
