using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Base of the property resolvers: compares a property's value (from the bag or from the
	/// design context) with a given value, and maps choice names to values and back. Every Compare
	/// returns 0 when the two sides are equal and nonzero otherwise.
	/// </summary>
	public class ResolverBase
	{
		#region Values

		/// <summary>
		/// The value of the item with the given display name, or null when none has it.
		/// </summary>
		protected object GetValue(ValuesItem[] values, string name)
		{
			if (values != null)
			{
				foreach (ValuesItem item in values)
				{
					if (item != null && item.Name == name)
						return item.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// The display name of the item holding the given value (compared typed, then as text), or
		/// null when none holds it.
		/// </summary>
		protected string GetName(ValuesItem[] values, object value)
		{
			if (values != null)
			{
				foreach (ValuesItem item in values)
				{
					if (item != null && CompareValues(item.Value, value, true) == 0)
						return item.Name;
				}
			}
			return null;
		}

		/// <summary>
		/// The items the predicate accepts, in their order.
		/// </summary>
		public static T[] Where<T>(IEnumerable<T> values, Predicate<T> match)
		{
			List<T> result = new List<T>();
			if (values != null)
			{
				foreach (T item in values)
				{
					if (match(item))
						result.Add(item);
				}
			}
			return result.ToArray();
		}

		#endregion

		#region Dependencies

		/// <summary>
		/// The names of the properties this resolver's answer depends on; null when it depends on none.
		/// </summary>
		public virtual string[] GetDependencies()
		{
			return null;
		}

		#endregion

		#region Compare

		/// <summary>
		/// Compares the bag's property as text (case ignored) with the given value; an enum property by its value (a
		/// number may stand under several names, ModelType.Design as Base, and its text is any one of them).
		/// </summary>
		protected int Compare(IPropertyBag propertyBag, string propName, object value)
		{
			return CompareValues(propertyBag.GetPropertyValue(propName), value, false);
		}

		/// <summary>
		/// Compares two values as text (case ignored); two nulls are equal.
		/// </summary>
		protected int Compare(IPropertyBag propertyBag, object value, object compareTo)
		{
			return CompareValues(value, compareTo, false);
		}

		/// <summary>
		/// Compares the bag's property with the given value after converting the value to the
		/// property's type (for example "1" or 1 against an int or an enum).
		/// </summary>
		protected int TypedCompare(IPropertyBag propertyBag, string propName, object value)
		{
			return CompareValues(propertyBag.GetPropertyValue(propName), value, true);
		}

		/// <summary>
		/// Compares two values after converting the second to the first one's type.
		/// </summary>
		protected int TypedCompare(IPropertyBag propertyBag, object value, object compareTo)
		{
			return CompareValues(value, compareTo, true);
		}

		/// <summary>
		/// Compares as text the context's property with the given value; a property the context
		/// does not hold is read from the bag.
		/// </summary>
		protected int CompareFromContext(IPropertyBag propertyBag, string propName, object value)
		{
			ContextManager context = ContextManager.Instance as ContextManager;
			if (context != null && HoldsProperty(context, propertyBag, propName))
				return CompareValues(context[propName], value, false);
			return Compare(propertyBag, propName, value);
		}

		/// <summary>
		/// Typed comparison of the context's property with the given value; a property the context
		/// does not hold is read from the bag.
		/// </summary>
		protected int TypedCompareFromContext(IPropertyBag propertyBag, string propName, object value)
		{
			ContextManager context = ContextManager.Instance as ContextManager;
			if (context != null && HoldsProperty(context, propertyBag, propName))
				return CompareValues(context[propName], value, true);
			return TypedCompare(propertyBag, propName, value);
		}

		/// <summary>
		/// Typed comparison of the bag's property with a value of the given type.
		/// </summary>
		protected int TypedCompare<T>(IPropertyBag propertyBag, string propName, T value)
		{
			return TypedCompare(propertyBag, propName, (object)value);
		}

		/// <summary>
		/// Typed comparison of a value with one of the given type.
		/// </summary>
		protected int TypedCompare<T>(IPropertyBag propertyBag, object value, T compareTo)
		{
			return TypedCompare(propertyBag, value, (object)compareTo);
		}

		/// <summary>
		/// Typed comparison of the context's (or else the bag's) property with a value of the given type.
		/// </summary>
		protected int TypedCompareFromContext<T>(IPropertyBag propertyBag, string propName, T value)
		{
			return TypedCompareFromContext(propertyBag, propName, (object)value);
		}

		/// <summary>
		/// The context's own Compare loads the model's properties into it on the first miss, so a
		/// model setting counts as held after that call.
		/// </summary>
		private static bool HoldsProperty(ContextManager context, IPropertyBag propertyBag, string propName)
		{
			if (context.ContainsDescriptor(propName) || context[propName] != null)
				return true;
			context.Compare(propertyBag, propName, null);
			return context[propName] != null;
		}

		private static int CompareValues(object value, object compareTo, bool typed)
		{
			if (IsNullOrEmpty(value) && IsNullOrEmpty(compareTo))
				return 0;
			if (value == null)
				return -1;
			if (compareTo == null)
				return 1;

			if (typed || value is Enum)
			{
				object converted;
				if (TryConvert(compareTo, value.GetType(), out converted))
				{
					if (value is IComparable && value.GetType() == converted.GetType())
						return ((IComparable)value).CompareTo(converted);
					return value.Equals(converted) ? 0 : -1;
				}
			}
			return string.Compare(ToText(value), ToText(compareTo), StringComparison.OrdinalIgnoreCase);
		}

		private static bool IsNullOrEmpty(object value)
		{
			return value == null || (value is string && ((string)value).Length == 0);
		}

		private static string ToText(object value)
		{
			if (value is string)
				return (string)value;
			TypeConverter converter = TypeDescriptor.GetConverter(value);
			if (converter != null && converter.CanConvertTo(typeof(string)))
				return converter.ConvertToInvariantString(value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static bool TryConvert(object value, Type type, out object converted)
		{
			converted = value;
			if (type.IsInstanceOfType(value))
				return true;
			try
			{
				if (type.IsEnum)
				{
					if (value is string)
					{
						TypeConverter enumConverter = TypeDescriptor.GetConverter(type);
						converted = enumConverter.ConvertFromInvariantString((string)value);
					}
					else
						converted = Enum.ToObject(type, value);
					return true;
				}
				if (value is string)
				{
					TypeConverter converter = TypeDescriptor.GetConverter(type);
					if (converter != null && converter.CanConvertFrom(typeof(string)))
					{
						converted = converter.ConvertFromInvariantString((string)value);
						return converted != null;
					}
				}
				if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
				{
					converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
					return true;
				}
			}
			catch (Exception)
			{
				// A value the property's type cannot take is compared as text instead.
			}
			return false;
		}

		#endregion
	}
}
