/*
 * Wraps another TypeConverter so that a property's current value is converted to a display string
 * at most once and the string is stored in that property's descriptor data. Other conversions and
 * every other member go straight to the wrapped converter. The attribute declared alongside has no
 * members and acts only as a marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Common.Properties
{
	internal class CachingTypeConverter : TypeConverter
	{
		/// <summary>
		/// Never null, because the constructor rejects null.
		/// </summary>
		readonly TypeConverter m_BaseConverter;

		public CachingTypeConverter(TypeConverter baseConverter)
		{
			if (baseConverter == null)
			{
				throw new ArgumentNullException("baseConverter");
			}

			m_BaseConverter = baseConverter;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			PropertyManager.PropertySpecDescriptor descriptor;
			// The cached path needs all of these: the context's descriptor is a
			// PropertySpecDescriptor, the target is string, and the value is the descriptor's own
			// Value object by reference, not merely an equal one.
			if (context != null && context.PropertyDescriptor as PropertyManager.PropertySpecDescriptor != null && destinationType == typeof(string) && value == (descriptor = (PropertyManager.PropertySpecDescriptor)context.PropertyDescriptor).Value)
			{
				// Invariant-culture output always comes fresh from the wrapped converter and is
				// never written to the cache.
				if (culture == CultureInfo.InvariantCulture)
				{
					return m_BaseConverter.ConvertTo(context, culture, value, destinationType);
				}
				else
				{
					// The lock is disposed on every exit, including the return from inside this
					// block.
					using (PropertyManager.PropertySpecDescriptor.DisposableLock l = descriptor.GetData(out var data))
					{
						// When a string is already stored, it is returned without calling the
						// wrapped converter again.
						if (data.CachedStringValue == null)
						{
							data.CachedStringValue = (string)m_BaseConverter.ConvertTo(context, culture, value, destinationType);

							// The updated data is written back through Set only when a lock was
							// returned; with a null lock the string is still returned but not
							// kept.
							if (l != null)
							{
								l.Set(ref data);
							}
						}

						return data.CachedStringValue;
					}
				}
			}
			else
			{
				return m_BaseConverter.ConvertTo(context, culture, value, destinationType);
			}
		}

		/// <summary>
		/// This and every method below forward unchanged, so only ConvertTo differs from the
		/// wrapped converter.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return m_BaseConverter.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return m_BaseConverter.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return m_BaseConverter.ConvertFrom(context, culture, value);
		}

		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			return m_BaseConverter.CreateInstance(context, propertyValues);
		}

		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return m_BaseConverter.GetCreateInstanceSupported(context);
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return m_BaseConverter.GetProperties(context, value, attributes);
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return m_BaseConverter.GetPropertiesSupported(context);
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return m_BaseConverter.GetStandardValues(context);
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return m_BaseConverter.GetStandardValuesExclusive(context);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return m_BaseConverter.GetStandardValuesSupported(context);
		}

		public override bool IsValid(ITypeDescriptorContext context, object value)
		{
			return m_BaseConverter.IsValid(context, value);
		}
	}

	/// <summary>
	/// Attribute to mark a type converter to perform in-memory cache for the values returned by each conversion.
	/// Use it with caution.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class CacheTypeConverterResultAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public CacheTypeConverterResultAttribute()
		{
		}
	}
}
