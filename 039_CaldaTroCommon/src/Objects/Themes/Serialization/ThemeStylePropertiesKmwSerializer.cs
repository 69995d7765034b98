/*
 * Writes a theme style's exported properties in two passes through Serialize. Called with a
 * ThemeStyle as container, it wraps the style in a ThemeStyleProperties object, which the writer
 * emits as a "Properties" element. That object's ThemeStyle property names this class as its
 * serializer, so Serialize is expected to be reached again with the wrapper as container. In that
 * second pass, each property whose definition has FlagExport set to "true", and which is set on
 * the style, is converted and written as a string value.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using System.Globalization;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	internal class ThemeStylePropertiesKmwSerializer : KmwElementSerializer
	{
		[KmwElement(Name="Properties")]
		private class ThemeStyleProperties
		{
			private readonly ThemeStyle m_ThemeStyle;

			internal ThemeStyleProperties(ThemeStyle themeStyle)
			{
				m_ThemeStyle = themeStyle;
			}

			[KmwElement(CustomSerializerType = typeof(ThemeStylePropertiesKmwSerializer))]
			public ThemeStyle ThemeStyle
			{
				get
				{
					return m_ThemeStyle;
				}
			}
		}

		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			if (container is ThemeStyle)
			{
				ThemeStyleProperties themeStyleProperties = new ThemeStyleProperties(container as ThemeStyle);
				Type serializer = options.CustomSerializerType;
				// Clearing the custom serializer makes the writer emit the wrapper object itself
				// instead of coming back into this branch. The saved value is restored afterward
				// so the shared options object is left as it was.
				options.CustomSerializerType = null;
				writer.WriteObject(themeStyleProperties, options, context);
				options.CustomSerializerType = serializer;
			}
			else if (container is ThemeStyleProperties)
			{
				ThemeStyle themeStyle = (container as ThemeStyleProperties).ThemeStyle;
				PropertyManager pm = (PropertyManager)themeStyle.GetPropertyOwner(null);
				foreach (PropDefinition pd in pm.GetPropertiesDefinitions())
				{
					bool flagExport = false;
					string flagValue;
					if (pd.HasFlag("FlagExport", out flagValue))
					{
						// A missing or unparsable flag leaves flagExport false, so the property is
						// not exported.
						bool.TryParse(flagValue, out flagExport);
					}
					if (flagExport && themeStyle.IsPropertySet(pd.Name))
					{
						TypeDescriptorContext tdc = new TypeDescriptorContext(pm.GetPropertyDescriptor(pd.Name), themeStyle);
						Type outputType = typeof(string);
						// KMString is used when the converter supports it, and its Data is
						// written. Otherwise the converted string is written.
						if (pd.PropertyConverter.CanConvertTo(typeof(KMString)))
							outputType = typeof(KMString);

						object convertedValue = pd.PropertyConverter.ConvertTo(tdc, CultureInfo.InvariantCulture, themeStyle.GetPropertyValue(pd.Name), outputType);
						writer.WriteValue(KmwElementType.Property, pd.Name, convertedValue is KMString ? ((KMString)convertedValue).Data : convertedValue as string);
					}
				}
			}
			return true;
		}
	}
}
