/*
 * Converts image items to and from a three-field comma-separated text used for property editing
 * and storage. The display forms (string and KMString) carry the language and theme names, while
 * StringStorage carries their numeric ids. The third field is always written empty. ConvertFrom
 * and ConvertTo handle the same three types that CanConvertFrom and CanConvertTo report, and both
 * resolve names or ids against the model taken from the descriptor context.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common
{
	using Language = CaldaTro.Common.Objects.Language;
	/// <summary>
	/// Converter which allows strings and ImageItems to be used interchangeably.
	/// </summary>
	public class ImageItemConverter : TypeConverter
	{
		/// <see cref="TypeConverter.CanConvertFrom(ITypeDescriptorContext,Type)"/>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) ||
				sourceType == typeof(KMString) ||
				sourceType == typeof(StringStorage);
		}

		/// <see cref="TypeConverter.CanConvertTo(ITypeDescriptorContext,Type)"/>
		/// <remarks>
		/// For some reason, the property editor window, when the property value is what it wants text
		/// and wants to convert it to edit (DefaultValue kind), it calls the converter with the type 'String' and not 'KMString'
		/// So this method accepts both cases
		/// </remarks>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) ||
				destinationType == typeof(KMString) ||
				destinationType == typeof(StringStorage);
		}

		/// <see cref="TypeConverter.ConvertFrom(ITypeDescriptorContext,CultureInfo,object)"/>
		/// <remarks>
		/// This is taking the string formatted as (language name, theme name, ) and creating an ImageItem to be returned
		/// </remarks>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The model is read before the input type is checked because every lookup and the new
			// ImageItem itself need it.
			KBModel model = PropertyContextHelper.GetModel(context);

			string str = null;
			if (value is string || value is KMString)
			{
				str = (value is KMString) ? (value as KMString).Data : value.ToString();

				// The split must give exactly three parts, which matches the trailing empty field
				// ConvertTo writes. "L1,T1," gives ["L1","T1",""] and is accepted. "L1,T1" (two
				// parts), or a name that contains a comma, returns null.
				string[] names = str.Split(',');

				if (names.Length != 3)
					return null;

				// An empty field skips the lookup, so ",," yields an ImageItem with neither
				// reference set. A reference is set only when the lookup returns an object.
				KBObject languageObject = (names[0].Length > 0) ? Language.Get(model, names[0]) : null;
				KBObject themeObject = (names[1].Length > 0) ? Theme.Get(model, names[1]) : null;

				ImageItem ret = new ImageItem(model);

				if (languageObject != null)
					ret.LanguageReference = new KBObjectReference(languageObject);

				if (themeObject != null)
					ret.ThemeReference = new KBObjectReference(themeObject);

				return ret;
			}
			else if (value is StringStorage)
			{
				string[] ids = (value as StringStorage).Data.Split(',');

				if (ids.Length != 3)
					return null;

				int tmpId;
				// Fields are parsed as integers: "12,7," looks up language 12 and theme 7. An
				// empty or non-numeric field leaves that reference unset, and tmpId is simply
				// reused for the second parse.
				KBObject languageObject = int.TryParse(ids[0], out tmpId) ? Language.Get(model, tmpId) : null;
				KBObject themeObject = int.TryParse(ids[1], out tmpId) ? Theme.Get(model, tmpId) : null;

				ImageItem ret = new ImageItem(model);

				if (languageObject != null)
					ret.LanguageReference = new KBObjectReference(languageObject);

				if (themeObject != null)
					ret.ThemeReference = new KBObjectReference(themeObject);

				return ret;
			}

			// Any other input type, including null, gives null rather than an exception.
			return null;
		}

		/// <see cref="TypeConverter.ConvertTo(ITypeDescriptorContext,CultureInfo,object,Type)"/>
		/// <remarks>
		/// <para>This is taking the ImageItem and formatting it as a string ("language name, theme name, ")</para>
		/// <para>The internal format is = language id, theme id, </para>
		/// </remarks>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			ImageItem item = value as ImageItem;

			// Anything that is not an ImageItem gives null, whatever the destination type.
			if (item == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);

			if (destinationType == typeof(string))
			{
				// A missing reference becomes an empty field, and the final empty field keeps the
				// three-part shape that ConvertFrom requires. An item with only a theme becomes
				// ",ThemeName,".
				string ret = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}",
					(item.LanguageReference != null) ? item.LanguageReference.GetName(model) : "",
					(item.ThemeReference != null) ? item.ThemeReference.GetName(model) : "",
					"");

				return ret;
			}
			else if (destinationType == typeof(KMString))
			{
				string ret = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}",
					(item.LanguageReference != null) ? item.LanguageReference.GetName(model) : "",
					(item.ThemeReference != null) ? item.ThemeReference.GetName(model) : "",
					"");

				return new KMString(ret);
			}
			else if (destinationType == typeof(StringStorage))
			{
				// The storage form writes entity ids instead of names. A reference without an
				// EntityKey is written as an empty field, which ConvertFrom's TryParse then treats
				// as unset.
				string ret = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}",
					(item.LanguageReference != null) && (item.LanguageReference.EntityKey != null) ? item.LanguageReference.EntityKey.Id.ToString() : "",
					(item.ThemeReference != null) && (item.ThemeReference.EntityKey != null) ? item.ThemeReference.EntityKey.Id.ToString() : "",
					"");
				return new StringStorage(ret);
			}

			// Destination types other than the three accepted by CanConvertTo give null.
			return null;
		}
	}

}
