/*
 * Converts lists of enumerated values between an editable text form and an XML form kept in a
 * StringStorage. The text form is a list of entries separated by semicolons. Each entry has
 * exactly three comma-separated fields, and backslash escapes let names and descriptions contain
 * the separators. The description field may end with "|" and an image name. KMString text orders
 * the fields as value, name, description, while a plain string orders them as name, description,
 * value. EnumValuesXmlConverter builds and reads the stored XML, where an image is kept by its id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaldaTro.Common.CustomTypes;
using System.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Converters
{
	public class EnumValuesConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string) || sourceType == typeof(StringStorage) || 
					sourceType == typeof(KMString));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) ||
					destinationType == typeof(StringStorage) ||
					destinationType == typeof(KMString));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);
			EnumValues evals = null;
			if (value.GetType() == typeof(string) || value.GetType() == typeof(KMString))
			{
				string str = value.ToString().Trim();

				if (str.Length == 0)
					return null;

				bool unstring = value.GetType() == typeof(KMString);
				// Splitting uses the original text, not the trimmed copy; each field is trimmed on
				// its own later.
				string[] res1 = Split(value.ToString(), ';');
				// Holds three slots per entry; an entry with any other number of fields throws
				// before it is copied.
				string[] res = new string[res1.Length * 3];
				int i = 0;

				foreach (string str1 in res1)
				{
					string[] parts = Split(str1, ',');

					if (parts.Length != 3)
					{
						throw new GxException(CaldaTro.Common.Resources.Messages.MEInvalidValue);
					}

					res[i++] = parts[0];
					res[i++] = parts[1];
					res[i++] = parts[2];
				}

				int t = res.Length % 3;

				if (res == null || !(t == 0 || t == 1))
				{
					throw new GxException(CaldaTro.Common.Resources.Messages.MEInvalidValue);
				}

				evals = new EnumValues();

				// Example for a plain string: "Low, Small\, cheap, 1" splits into the name "Low",
				// the description "Small, cheap" and the value "1", because the escaped comma does
				// not split.
				for (i = 0; i < res.Length - t; )
				{
					EnumValue ev = new EnumValue();

					if (unstring)
					{
						ev.Value = UnEscape(res[i++]).Trim();
						ev.Name = UnEscape(res[i++]).Trim();
						DecodeDescriptionAndImage(model, res[i++], ev);
					}
					else
					{
						ev.Name = UnEscape(res[i++]).Trim();
						DecodeDescriptionAndImage(model, res[i++], ev);
						ev.Value = UnEscape(res[i++]).Trim();
					}

					// An empty name, a name rejected by EnumValues.IsValidName, or a missing value
					// aborts the whole conversion with an exception.
					if (ev.Name == null || ev.Name.Trim().Length == 0)
					{
						throw new GxException(CaldaTro.Common.Resources.Messages.MENameOfAnEnumValueCannotBeEmpty);
					}

					if (!EnumValues.IsValidName(ev.Name))
					{
                        throw new GxException(String.Format(CaldaTro.Common.Resources.Messages.MEInvalidNameForEnumValue, ev.Name));
					}

					if (ev.Value == null)
					{
                        throw new GxException(String.Format(CaldaTro.Common.Resources.Messages.ME_HasNoValueDefined, ev.Name));
					}

					evals.Values.Add(ev);
				}
			}
			else if (value.GetType() == typeof(StringStorage))
			{
				// The stored form is XML and is read back by EnumValuesXmlConverter.
				evals = EnumValuesXmlConverter.FromXml(model, (StringStorage)value);
			}
			else
			{
                throw new GxException(String.Format(CaldaTro.Common.Resources.Messages.CannotConvertEnumValueTo_Type, value.GetType().Name));
			}

			return evals;
		}

		/// <summary>
		/// Splits at the last "|" only when it has text on both sides and no backslash directly
		/// before it. For example, "Big|ImgBig" gives the description "Big", and the image is
		/// looked up by the name "ImgBig"; if no image has that name, Image stays unset. Otherwise
		/// the whole trimmed text becomes the description.
		/// </summary>
		private void DecodeDescriptionAndImage(KBModel model, string str, EnumValue evalue)
		{
			if (str == null || string.IsNullOrEmpty(str.Trim()))
				return;

			str = str.Trim();

			if (str.Contains("|"))
			{
				int i = str.LastIndexOf("|");

				if (i >= 1 && i <= str.Length - 2 && str[i - 1] != '\\')
				{
					string description = str.Substring(0, i);
					string image = str.Substring(i + 1);
					EntityKey key = CaldaTro.Common.Objects.Image.GetKey(model, image);
                                 
					evalue.Description = UnEscape(description);

					if (key != null)
						evalue.Image = new KBObjectReference(key);

					return;
				}
			}

			evalue.Description = UnEscape(str);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (value == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);
			EnumValues evals = value as EnumValues;

			if (destinationType == typeof(string) || destinationType == typeof(KMString))
			{
				// Entries are joined with "; " and fields with ", "; ConvertFrom trims the added
				// spaces away again. An empty list gives null.
				StringBuilder builder = new StringBuilder();

				bool unstring = destinationType == typeof(KMString);

				foreach (EnumValue ev in evals.Values)
				{
					if (builder.Length > 0)
						builder.Append("; ");

					string description_image = EncodeDescriptionAndImage(model, ev);

					if (unstring)
						builder.Append(string.Format("{0}, {1}, {2}", Escape(ev.Value), Escape(ev.Name), description_image));
					else
						builder.Append(string.Format("{0}, {1}, {2}", Escape(ev.Name), description_image, Escape(ev.Value)));
				}

				if (unstring)
					return new KMString(builder.Length > 0 ? builder.ToString() : null);

				return builder.Length > 0 ? builder.ToString() : null;
			}
			else if (destinationType == typeof(StringStorage))
			{
				return EnumValuesXmlConverter.ToXml(model, evals);
			}

			throw new GxException(CaldaTro.Common.Resources.Messages.MEUnknownTypeToConvert);
		}

		/// <summary>
		/// Appends the image name after an unescaped "|", the form DecodeDescriptionAndImage looks
		/// for.
		/// </summary>
		private string EncodeDescriptionAndImage(KBModel model, EnumValue evalue)
		{
			if (evalue.HasImage())
				return Escape(evalue.Description) + "|" + evalue.Image.GetName(model);
			else
				return Escape(evalue.Description);
		}

		/// <summary>
		/// Splits on the separator unless it directly follows exactly one backslash, and keeps the
		/// backslash for UnEscape to remove. The count of consecutive backslashes lets an escaped
		/// backslash ("\\") be followed by a real split. Empty middle pieces are kept, but a
		/// trailing empty piece is dropped, so "a,,b" gives three parts and "a,b," gives two.
		/// </summary>
		private string[] Split(string text, char separator)
		{
			List<string> result = new List<string>();
			int consecutive = 0;
			StringBuilder builder = new StringBuilder();

			foreach (char c in text.ToCharArray())
			{
				if (c == separator && consecutive != 1)
				{
					result.Add(builder.ToString());
					builder = new StringBuilder();
				}
				else
				{
					builder.Append(c);
				}

				if (c == '\\')
					consecutive++;
				else
					consecutive = 0;
			}

			if (builder.Length > 0)
				result.Add(builder.ToString());

			return result.ToArray();
		}

		/// <summary>
		/// Reverses Escape; the marker "\0" becomes the empty string.
		/// </summary>
		private string UnEscape(string text)
		{
			if (text != null)
				return text.Replace("\\\\", "\\").Replace("\\;", ";").Replace("\\0", "").Replace("\\,", ",").Replace("\\|", "|");
			return null;
		}

		/// <summary>
		/// Null and empty text become "\0", so an empty field still takes its place and the
		/// three-field count holds.
		/// </summary>
		private string Escape(string text)
		{
			if (text == null || text.Length == 0)
				return "\\0";

			return text.Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("|","\\|");
		}
	}

	/// <summary>
	/// Writes each value as an EnumValue element under EnumValues/Values, with Name, Description,
	/// Value and Image children. A null or empty field gets no element and reads back as null.
	/// </summary>
	internal static class EnumValuesXmlConverter
	{
		private const string FIELD_NAME = "Name";
		private const string FIELD_DESCRIPTION = "Description";
		private const string FIELD_IMAGE = "Image";
		private const string FIELD_VALUE = "Value";

		public static StringStorage ToXml(KBModel model, EnumValues values)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.AppendChild(doc.CreateElement("EnumValues"));
			System.Xml.XmlNode valuesNode = doc.DocumentElement.AppendChild(doc.CreateElement("Values"));

			foreach (EnumValue value in values.Values)
			{
				System.Xml.XmlNode evNode = valuesNode.AppendChild(doc.CreateElement("EnumValue"));
				FieldToXml(evNode, FIELD_NAME, value.Name);
				FieldToXml(evNode, FIELD_DESCRIPTION, value.Description);
				FieldToXml(evNode, FIELD_VALUE, value.Value);

				if (value.HasImage())
				{
					// The image is stored by its numeric id, not by its name.
					FieldToXml(evNode, FIELD_IMAGE, value.Image.EntityKey.Id.ToString());
				}
			}

			StringBuilder text = new StringBuilder();

			System.Xml.XmlWriterSettings settings;

			settings = new System.Xml.XmlWriterSettings();
			settings.Indent = false;
			settings.OmitXmlDeclaration = true;

			// The document is written without indentation or an XML declaration.
			using (System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(text, settings))
			{
				doc.WriteTo(wr);
			}

			return new StringStorage(text.ToString());
		}

		private static bool FieldToXml(System.Xml.XmlNode evNode, string fieldName, string fieldValue)
		{
			if (!string.IsNullOrEmpty(fieldValue))
			{
				System.Xml.XmlNode node = evNode.OwnerDocument.CreateElement(fieldName);
				evNode.AppendChild(node);

				node.InnerText = fieldValue;

				return true;
			}

			return false;
		}

		public static EnumValues FromXml(KBModel model, StringStorage str)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(str.ToString());

			EnumValues values = new EnumValues();

			foreach (System.Xml.XmlNode node in doc.SelectNodes("EnumValues/Values/EnumValue"))
			{
				EnumValue ev = new EnumValue();
				ev.Name = FieldFromXml(node, FIELD_NAME);
				ev.Description = FieldFromXml(node, FIELD_DESCRIPTION);
				ev.Value = FieldFromXml(node, FIELD_VALUE);
				string image = FieldFromXml(node, FIELD_IMAGE);

				int id;

				// An image id that does not parse, or that no longer exists in the model, is
				// dropped, and the value is left without an image.
				if (!string.IsNullOrEmpty(image) && int.TryParse(image, out id))
				{
					Jalnora.Udm.Framework.EntityKey key = new Jalnora.Udm.Framework.EntityKey(ObjClass.Image, id);

					if (model.Objects.Exists(key.Type, key.Id))
					{
						ev.Image = new KBObjectReference(key);
					}
				}

				values.Values.Add(ev);
			}

			return values;
		}

		private static string FieldFromXml(System.Xml.XmlNode evNode, string fieldName)
		{
			System.Xml.XmlNode filednode = evNode.SelectSingleNode(fieldName);

			if (filednode != null)
				return filednode.InnerText;

			return null;
		}
	}
}
