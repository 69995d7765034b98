using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnora.Common.Helpers.Resources;

namespace Jalnora.Common.Helpers.Enums
{
    public static class EnumHelper
    {
        /// <summary>
        /// Matching is case-insensitive by default.
        /// </summary>
        public static TEnum Parse<TEnum>(String value) where TEnum : struct
        {
            return Parse<TEnum>(value, true);
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one or more 
        /// enumerated constants to an equivalent enumerated object.
        /// </summary>
        /// <typeparam name="TEnum">The type of enumeration.</typeparam>
        /// <param name="value">A string containing the name or value to convert.</param>
        /// <param name="ignoreCase">
        /// <c>true</c> to ignore case; <c>false</c> to consider case.
        /// </param>
        /// <returns>An object of type TEnum whose value is represented by <see cref="value"/>.</returns>
        /// <exception cref="System.ArgumentNullException"><see cref="value"/> equals to <c>null</c>.</exception>
        /// <exception cref="System.ArgumentException">
        /// <see cref="value"/> is either an empty string ("") or only contains white space.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <see cref="value"/> is a name, but not one of the named constants defined for the 
        /// enumeration.
        /// </exception>
        public static TEnum Parse<TEnum>(String value, Boolean ignoreCase) where TEnum : struct
        {
            return (TEnum)Enum.Parse(typeof(TEnum), value, ignoreCase);
        }

		/// <summary>
		/// Converts the string representation of the name or integer value of one or more 
		/// enumerated constants to an equivalent enumerated object.
		/// </summary>
		/// <typeparam name="TEnum">The type of enumeration.</typeparam>
		/// <param name="value">A integer containing the value to convert.</param>
		/// <returns>An object of type TEnum whose int value is represented by <see cref="value"/>.</returns>
		public static TEnum Parse<TEnum>(Int32 value) where TEnum : struct
		{
			// Enum.Parse accepts any numeric string within the underlying type's range, so a value
			// with no named constant still succeeds.
			return (TEnum)Enum.Parse(typeof(TEnum), value.ToString(), true);
		}

		/// <summary>
		/// Returns false instead of throwing, with result set to default(TEnum).
		/// </summary>
		public static bool TryParse<TEnum>(Int32 value, out TEnum result) where TEnum : struct
		{
			try
			{
				result = EnumHelper.Parse<TEnum>(value);
				return true;
			}
			catch
			{
				result = default(TEnum);
				return false;
			}

		}

        /// <summary>
        /// Shared by all enum types and never cleared. The key is the enum's full name plus the
        /// exact input text, e.g. "Ns.Color.Red".
        /// </summary>
        private static Dictionary<String, Object> m_EnumCache = new Dictionary<String, Object>();

        /// <summary>
        /// Accepts only an exact, case-sensitive constant name. Numeric strings, comma lists and
        /// other casings return false. Null or empty input returns false without checking that
        /// TEnum is an enum.
        /// </summary>
        public static Boolean TryParse<TEnum>(String value, out TEnum result) where TEnum : struct
        {
            if (!String.IsNullOrEmpty(value))
            {
                Type enumType = typeof(TEnum);

                if (!enumType.IsEnum)
                {
                    throw new ArgumentException(Messages.FormatTypeNotEnum(enumType.Name));
                }

                Object enumValue;
                String cacheKey = enumType.FullName + "." + value;

                if (m_EnumCache.TryGetValue(cacheKey, out enumValue))
                {
                    result = (TEnum)enumValue;
                    return true;
                }

                FieldInfo fieldInfo = enumType.GetField(value);

                if (fieldInfo != null)
                {
                    // For a static field the target argument is ignored, so passing the Type is
                    // harmless.
                    enumValue = fieldInfo.GetValue(enumType);
                    m_EnumCache[cacheKey] = enumValue;

                    result = (TEnum)enumValue;
                    return true;
                }
            }

            result = default(TEnum);
            return false;
        }
    }
}
