using System;
using System.Reflection;

namespace Jalnora.Gam.Common
{
	public static class EnumExtensionsMethods
	{
		/// <summary>
		/// The StringValue attribute's text of the value; null when the value carries none.
		/// </summary>
		public static string GetStringValue(this Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			if (field == null)
				return null;
			StringValueAttribute[] attributes = (StringValueAttribute[])field.GetCustomAttributes(typeof(StringValueAttribute), false);
			return attributes.Length > 0 ? attributes[0].StringValue : null;
		}
	}
}
