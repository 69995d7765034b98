/*
 * Groups the four corner radius properties of a properties object into one value that a property
 * grid can expand, and serializes it to a short string. Values are read with ToString and written
 * through each property's own converter when that converter accepts strings.
 */
using System;
using Jalnora.Common.Properties;
using System.ComponentModel;
using System.Globalization;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	[TypeConverter(typeof(MultipleCornerRadiusTypeConverter))]
	public class MultipleCornerRadiusType : DimensionCompositeTypeBase
	{
		/// <summary>
		/// Positional order here is top-left, top-right, bottom-left, bottom-right. So "4 _ 2 2"
		/// resets top-right and sets the others, and four equal values serialize as "4".
		/// </summary>
		static readonly string[] s_CornerProps = new string[] { 
			"RPT_CORNER_RADIUS_TOPLEFT",
			"RPT_CORNER_RADIUS_TOPRIGHT", 
			"RPT_CORNER_RADIUS_BOTTOMLEFT",
            "RPT_CORNER_RADIUS_BOTTOMRIGHT"
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="MultipleCornerRadiusType"/> class.
		/// </summary>
		/// <param name="style">The theme style.</param>
		public MultipleCornerRadiusType(PropertiesObject style)
			: this(style, s_CornerProps)
		{
		}

		public MultipleCornerRadiusType(PropertiesObject style, string[] props)
			: base(style, props)
		{
		}

	}


	public class MultipleCornerRadiusTypeConverter : StringConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			// The editor is given the properties of the value itself, so each corner appears as a
			// child entry.
			return TypeDescriptor.GetProperties(value, false);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The raw text goes into StringValue; the instance reads and writes the properties of
			// the edited component's object.
			MultipleCornerRadiusType instance = new MultipleCornerRadiusType(PropertiesObject.GetFrom(context.Instance));
			instance.StringValue = value.ToString();
			return instance;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				if (value is string)
					return value;
				else if (value is MultipleCornerRadiusType)
				{
					MultipleCornerRadiusType style = (MultipleCornerRadiusType)value;
					return style.Serialize();
				}
			}
			// Any other destination type or value type yields null.
			return null;
		}
	}
}
