/*
 * Groups the four per-side border style properties of a properties object into one value that a
 * property grid can expand, and turns it into a compact string. Reading and writing go through the
 * object's string helpers in the base class.
 */
using System;
using Jalnora.Common.Properties;
using System.ComponentModel;
using System.Globalization;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	[TypeConverter(typeof(MultipleBorderStyleTypeConverter))]
	public class MultipleBorderStyleType : StringDimensionCompositeTypeBase
	{
		/// <summary>
		/// Set assigns several values by position, so "a b c d" goes top, right, bottom, left. When
		/// all four are equal, Serialize returns just that one value.
		/// </summary>
		static readonly string[] s_BorderStyleProps = new string[] { 
			"RPT_STYLE_TOP",
			"RPT_STYLE_RIGHT", 
			"RPT_STYLE_BOTTOM", 
            "RPT_STYLE_LEFT"
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="MultipleBorderStyleType"/> class.
		/// </summary>
		/// <param name="style">The theme style.</param>
		public MultipleBorderStyleType(PropertiesObject style)
			: this(style, s_BorderStyleProps)
		{
		}

		public MultipleBorderStyleType(PropertiesObject style, string[] props)
			: base(style, props)
		{
		}
	}

	public class MultipleBorderStyleTypeConverter : StringConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(value, false);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The new instance is bound to the properties object behind the edited component. The
			// text is stored in StringValue and is not split across the four properties here.
			MultipleBorderStyleType instance = new MultipleBorderStyleType(PropertiesObject.GetFrom(context.Instance));
			instance.StringValue = value.ToString();
			return instance;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				if (value is string)
					return value;
				else if (value is MultipleBorderStyleType)
				{
					MultipleBorderStyleType style = (MultipleBorderStyleType)value;
					return style.Serialize();
				}
			}
			// Any other destination type, or a value of some other type, yields null.
			return null;
		}
	}
}
