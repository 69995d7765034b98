/*
 * Converts a StylesCollection to and from text held as string, KMString or StringStorage.
 * ConvertTo serializes the collection with ConvertToString and then wraps the result in the
 * requested type. ConvertFrom goes the other way: it reads the element type from the text, builds
 * a base collection of that type, fills it from the JSON and wraps it in a new StylesCollection.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.GXplorer.Common.UserTypes;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Edt.Attributes;
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.CustomTypes
{
    public class StylesCollectionConverter : TypeConverter
	{
        public StylesCollectionConverter() : base() { }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
			return false;
        }
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage))
				return true;
			return false;
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage))
				return true;
			return false;
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			StylesCollection collection = value as StylesCollection;
			// A null value, or any object that is not a StylesCollection, is written out as an
			// empty collection of GenericGxUserType instead of failing.
			if (collection == null)
			{
				collection = StylesCollection.NewCollection(typeof(GenericGxUserType));
			}
			if (destinationType == typeof(string))
			{
				return collection.ConvertToString();
			}
			else if (destinationType == typeof(KMString))
			{
				return new KMString(collection.ConvertToString());
			}
			else if (destinationType == typeof(StringStorage))
			{
				return new StringStorage(collection.ConvertToString());
			}
			// Reached only for a destination type that CanConvertTo does not accept.
			return null;
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Null, whitespace-only text and "[]" (even with spaces around it) all give an empty
			// GenericGxUserType collection, so the JSON parser is never handed an empty array.
			if (value == null || value.ToString().Trim().Length == 0 || value.ToString().Trim() == "[]")
			{
				return  StylesCollection.NewCollection(typeof(GenericGxUserType));
			}
			
			// The element type has to be known before parsing, because NewBaseCollection creates
			// the typed collection that FromJSonString then fills.
			Type type = StylesCollection.GetTypeFromString(value.ToString());
			GeneXus.Utils.GxObjectCollectionBase baseCollection = StylesCollection.NewBaseCollection(type);

			((GeneXus.Utils.GxSimpleCollection)baseCollection).FromJSonString(value.ToString());
			bool isValid = true;
			if (isValid)
				return new StylesCollection(baseCollection, type);

			return null;
        }
    }
}
