/*
 * Converts attribute references between an EntityKey and the forms used to edit or store them. All
 * lookups use the model taken from the descriptor context through PropertyContextHelper.
 * ConvertFrom resolves an attribute name (string or KMString), or a numeric id held in a
 * StringStorage, and returns the attribute's key. ConvertTo goes the other way: it turns an
 * EntityKey into the attribute's name, or into its id as text for storage.
 */
using System;
using System.ComponentModel;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts.Providers;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.Variables;

namespace CaldaTro.Common.Converters
{
	[CacheTypeConverterResult]
	public class AttributeKeyConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string) || sourceType == typeof(StringStorage) ||
					sourceType == typeof(KMString));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) || destinationType == typeof(StringStorage) ||
					destinationType == typeof(KMString));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);

			CaldaTro.Common.Objects.Attribute attrib = null;

			if (value.GetType() == typeof(string) || value.GetType() == typeof(KMString))
			{
				// An empty name converts to null and is not looked up.
				if (value.ToString().Length == 0)
					return null;

				attrib = CaldaTro.Common.Objects.Attribute.Get(model, value.ToString());
				
			}
			else if (value.GetType() == typeof(StringStorage))
			{
				// StringStorage holds the attribute id as decimal text, so "42" is looked up by id
				// 42; text that is not an integer makes int.Parse throw.
				attrib = CaldaTro.Common.Objects.Attribute.Get(model, int.Parse(((StringStorage)value).Data));
			}

			return attrib.Key;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (value == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);
			CaldaTro.Common.Objects.Attribute attrib = null;

			if (value is EntityKey)
			{
				EntityKey key = value as EntityKey;
				attrib = CaldaTro.Common.Objects.Attribute.Get(model, key.Id);
			}

			// Display forms get the name and storage gets the id, which matches the two lookups
			// ConvertFrom can perform.
			if (destinationType == typeof(string))
				return attrib.Name;
			else if (destinationType == typeof(KMString))
				return new KMString(attrib.Name);
			else if (destinationType == typeof(StringStorage))
				return new StringStorage(attrib.Id.ToString());

			// Any destination type other than the three accepted by CanConvertTo ends here with an
			// exception.
			throw new GxException("Unknown type to convert");
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
