/*
 * Turns a theme colours part's palette into UTF-8 XML bytes and back, and finds the palette of the
 * theme behind a property-editing context. ToByteArray writes a root element named after the
 * part's runtime type, with one PaletteColor element per colour holding Id, Name and an optional
 * Color attribute. FromByteArray replaces the part's colours with those elements. The two private
 * helpers handle one colour each and use the ColorType2Converter string form in both directions.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	public class ThemeColorsPartHelper
	{

		public static ThemePaletteColorCollection GetPaletteColorsFromContext(ITypeDescriptorContext context)
		{
			// The theme is looked up on the context first. Otherwise it comes from the part that
			// owns the style of the composite value being edited, and the result is null when
			// neither path finds a theme.
			Theme theme = PropertyContextHelper.GetObject( context ) as Theme;
			if( theme == null && context != null )
			{
				ThemeCompositeTypeBase type = context.Instance as ThemeCompositeTypeBase;
				if( type != null && type.Style != null && type.Style.Part != null )
				{
					theme = type.Style.Part.KBObject as Theme;
				}
			}
			return theme != null ? theme.ThemeColors.PaletteColors : null;
		}

		internal static void ToByteArray(ThemeColorsPart part, out byte[] data)
		{
			using( StringWriter writer = new StringWriter() )
			{
				using( XmlTextWriter xmlTextWriter = new XmlTextWriter( writer ) )
				{
					xmlTextWriter.WriteStartDocument();
					xmlTextWriter.WriteStartElement( part.GetType().Name );

					foreach( PaletteColor color in part.PaletteColors )
					{
						SerializeThemeColor( xmlTextWriter, color );
					}
					xmlTextWriter.WriteEndElement();
					xmlTextWriter.WriteEndDocument();
				}
				// The string is read only after the XML writer has been disposed, so the end of
				// the document is already flushed into it.
				data = Encoding.UTF8.GetBytes( writer.ToString() );
			}
		}

		private static void SerializeThemeColor(XmlTextWriter xmlTextWriter, PaletteColor color)
		{
			xmlTextWriter.WriteStartElement( "PaletteColor" );
			xmlTextWriter.WriteAttributeString( "Id", color.Id.ToString() );
			xmlTextWriter.WriteAttributeString( "Name", color.Name );
			StringStorage colorStringStorage = ColorType2Converter.Converter.ConvertTo( color.Color, typeof( StringStorage ) ) as StringStorage;
			// A colour the converter does not turn into a StringStorage is written without a Color
			// attribute, and it reads back as a default ColorType2.
			if( colorStringStorage != null )
			{
				xmlTextWriter.WriteAttributeString( "Color", colorStringStorage.Data );
			}
			xmlTextWriter.WriteEndElement();
		}

		internal static void FromByteArray(ThemeColorsPart part, byte[] data)
		{
			// Null or empty data leaves the current colours in place, but the part is still marked
			// clean below.
			if( data != null && data.Length > 0 )
			{
				part.PaletteColors.Clear();
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities.
				doc.XmlResolver = null;
				string xmlData = Encoding.UTF8.GetString( data );
				doc.LoadXml( xmlData );
				foreach( XmlNode colorNode in doc.DocumentElement.SelectNodes( "PaletteColor" ) )
				{
					DeserializeThemeColor( colorNode, part.PaletteColors, part );
				}
			}
			part.Dirty = false;
		}

		private static void DeserializeThemeColor(XmlNode colorNode, ThemePaletteColorCollection fonts, ThemeColorsPart part)
		{
			int colorId;
			string id = colorNode.Attributes["Id"].Value;
			string name = colorNode.Attributes["Name"].Value;
			XmlAttribute colorAttribute = colorNode.Attributes["Color"];
			string color = colorAttribute != null ? colorAttribute.Value : null;
			ColorType2 colorType;
			if( string.IsNullOrEmpty( color ) )
			{
				colorType = new ColorType2();
			}
			else
			{
				colorType = (ColorType2)ColorType2Converter.Converter.ConvertFrom( new StringStorage( color ) );
			}
			// The TryParse result is ignored, so a non-integer Id becomes colour id 0.
			int.TryParse( id, out colorId );
			PaletteColor themeColor = new PaletteColor( colorId, name, colorType );

			fonts.Add( themeColor );
		}
	}
}
