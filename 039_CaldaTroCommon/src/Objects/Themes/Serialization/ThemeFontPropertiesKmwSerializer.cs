/*
 * Writes a ThemeFont's non-default properties as attributes of a Properties element, in two
 * passes. Called with the font as container, it wraps the font in a ThemeFontProperties object and
 * asks the writer to write that wrapper. The wrapper's ThemeFont property names this serializer
 * again, so the second call arrives with the wrapper as container. That call emits one attribute
 * per non-default property.
 */
using System;
using System.Globalization;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	internal class ThemeFontPropertiesKmwSerializer : KmwElementSerializer
	{
		[KmwElement(Name="Properties")]
		private class ThemeFontProperties
		{
			private ThemeFont m_themeFont;
			internal ThemeFontProperties(ThemeFont themeFont)
			{
				m_themeFont = themeFont;
			}

			[KmwElement(CustomSerializerType = typeof(ThemeFontPropertiesKmwSerializer))]
			public ThemeFont ThemeFont
			{
				get
				{
					return m_themeFont;
				}
			}
		}

		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			if (container is ThemeFont)
			{
				ThemeFontProperties fontProperties = new ThemeFontProperties(container as ThemeFont);
				// The options object is changed in place, so its custom serializer is cleared for
				// the nested write and put back afterwards for later use.
				Type customSerializerType = options.CustomSerializerType;
				options.CustomSerializerType = null;
				writer.WriteObject(fontProperties, options, context);
				options.CustomSerializerType = customSerializerType;
			}
			else if(container is ThemeFontProperties)
			{
				ThemeFont font = (container as ThemeFontProperties).ThemeFont;
				PropertyManager manager = (PropertyManager)font.GetPropertyOwner(null);
				foreach(PropDefinition prop in manager.GetPropertiesDefinitions())
				{
					TypeDescriptorContext context2 = new TypeDescriptorContext(manager.GetPropertyDescriptor(prop.Name), font);
					if(!prop.IsDefaultValue(manager))
					{
						// Text is taken as KMString data when the converter can produce that type,
						// otherwise as a plain string, always with the invariant culture.
						Type propertyType = typeof(string);
						if(prop.PropertyConverter.CanConvertTo(typeof(KMString)))
						{
							propertyType = typeof(KMString);
						}

						object convertedValue = prop.PropertyConverter.ConvertTo(context2, CultureInfo.InvariantCulture, font.GetPropertyValue(prop.Name), propertyType);
						writer.WriteValue(KmwElementType.Attribute, prop.Name, convertedValue is KMString ? (convertedValue as KMString).Data : convertedValue as string);
					}
				}
			}
			// A container of any other type writes nothing but still reports success.
			return true;
		}
	}
}
