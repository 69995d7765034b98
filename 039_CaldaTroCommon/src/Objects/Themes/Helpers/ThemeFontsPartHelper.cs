/*
 * Turns the fonts of a ThemeFontsPart into UTF-8 XML bytes and reads them back. ToByteArray writes
 * a root element named after the part's runtime type. Under it goes one ThemeFont element per
 * font, and beneath that only the properties whose values differ from their defaults, each
 * converted to text with the invariant culture. FromByteArray parses the same shape and builds a
 * new ThemeFont per element. It puts that font into the part's collection by name through
 * AddOrReplace, then restores the stored property values onto it.
 */
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using System.Globalization;
using Jalnora.Common.Properties;
using System.Xml;
using System.IO;
using Jalnora.Udm.Framework;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	public class ThemeFontsPartHelper
	{
		internal static void ToByteArray(ThemeFontsPart part, out byte[] data)
		{
			using (StringWriter stringWriter = new StringWriter())
			{
				using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
				{
					xmlTextWriter.WriteStartDocument();

					// root node
					xmlTextWriter.WriteStartElement(part.GetType().Name);
					foreach (ThemeFont themeFont in part.Fonts)
					{
						SerializeThemeFont(xmlTextWriter, themeFont);
					}
					xmlTextWriter.WriteEndElement();
					xmlTextWriter.WriteEndDocument();
				}
				data = Encoding.UTF8.GetBytes(stringWriter.ToString());
			}
		}

		private static void SerializeThemeFont(XmlTextWriter xmlTextWriter, ThemeFont themeFont)
		{
			xmlTextWriter.WriteStartElement("ThemeFont");
			xmlTextWriter.WriteAttributeString("Name", themeFont.Name);

			// The Properties wrapper opens only at the first non-default property, so a font whose
			// properties are all default is written as a bare ThemeFont element carrying just its
			// Name.
			bool hasPropertiesElement = false;

			PropertyManager propertyManager = (PropertyManager)themeFont.GetPropertyOwner(null);
			foreach (PropDefinition prop in propertyManager.GetPropertiesDefinitions())
			{
				if (!prop.IsDefaultValue(propertyManager))
				{
					if (!hasPropertiesElement)
					{
						xmlTextWriter.WriteStartElement("Properties");
						hasPropertiesElement = true;
					}
					xmlTextWriter.WriteStartElement("Property");
					xmlTextWriter.WriteAttributeString("Name", prop.Name);
					xmlTextWriter.WriteValue(prop.PropertyConverter.ConvertTo(null, CultureInfo.InvariantCulture, themeFont.GetPropertyValue(prop.Name), typeof(string)) as string);
					xmlTextWriter.WriteEndElement();
				}
			}

			if (hasPropertiesElement)
			{
				xmlTextWriter.WriteEndElement();
			}

			xmlTextWriter.WriteEndElement();
		}

		internal static void FromByteArray(ThemeFontsPart part, byte[] data)
		{
			// Null or empty data leaves the font collection as it is. Fonts already in the part
			// that the data does not name are never cleared, so they stay.
			if (data != null && data.Length > 0)
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(Encoding.UTF8.GetString(data));
				XmlNodeList themeFonts = xmlDoc.DocumentElement.SelectNodes("ThemeFont");
				foreach (XmlNode themeFont in themeFonts)
				{
					DeserializeThemeFont(themeFont, part.Fonts, part);
				}
			}
			// Reset on every path, including empty data, so freshly loaded content counts as
			// unmodified.
			part.Dirty = false;
		}

		private static void DeserializeThemeFont(XmlNode themeFontNode, ThemeFontCollection fonts, ThemeFontsPart part)
		{
			ThemeFont themeFont = new ThemeFont(part);
			themeFont.Name = themeFontNode.Attributes["Name"].Value;
			AddOrReplace(fonts, themeFont);

			PropertyManager propertyManager = (PropertyManager)themeFont.GetPropertyOwner(null);
			if (propertyManager != null)
			{
				foreach (XmlNode xmlPropNode in themeFontNode.SelectNodes("Properties/Property"))
				{
					string propertyName = xmlPropNode.Attributes["Name"].Value;
					string serializedValue = xmlPropNode.InnerText;

					PropDefinition propDefinition = propertyManager.GetPropertyDefinition(propertyName);
					TypeDescriptorContext context = new TypeDescriptorContext(propertyManager.GetPropertyDescriptor(propertyName), propertyManager.PropertiesObject);
					// Property names unknown to the manager are skipped. A value whose conversion
					// or assignment throws is dropped, which leaves that property at its default.
					if (propDefinition != null)
					{
						try
						{
							themeFont.SetPropertyValue(propertyName, propDefinition.PropertyConverter.ConvertFrom(context, CultureInfo.InvariantCulture, serializedValue));
						}
						catch{}
					}
				}
			}
		}

		/// <summary>
		/// Removes the first font whose Name matches exactly (case-sensitive) and appends the new
		/// one, so a replaced font moves to the end of the collection. Any later font with the same
		/// name stays.
		/// </summary>
		private static void AddOrReplace(ThemeFontCollection fonts, ThemeFont font)
		{
			ThemeFont existingFont = null;
			foreach (ThemeFont f in fonts)
			{
				if (f.Name == font.Name)
				{
					existingFont = f;
					break;
				}
			}
			if (existingFont != null)
			{
				fonts.Remove(existingFont);
			}
			fonts.Add(font);
		}
	}
}
