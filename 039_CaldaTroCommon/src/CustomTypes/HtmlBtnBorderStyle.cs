/*
 * Wraps a button border choice, Standard or Rounded, as a property value, with a converter that
 * limits editing to the enum's values. The converter accepts the enum itself or text. Text matches
 * "rounded" ignoring case; any other text becomes Standard.
 */
using System;
using Jalnora.Common.Properties;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[CustomPropertyFeel(Suggest = true)]
	[TypeConverter(typeof(HtmlBorderStyleTypeConverter))]
	public class HtmlBtnBorderStyle : Object
	{
		public enum BorderStyle { Standard, Rounded };
		private BorderStyle m_style;
		public BorderStyle Style
		{
			get { return m_style; }
			set { m_style = value; }
		}
		public HtmlBtnBorderStyle() { }
		public HtmlBtnBorderStyle(BorderStyle style)
		{
			this.m_style = style;
		}

		/// <summary>
		/// Returns the enum name. The base TypeConverter's string conversion calls this, and
		/// ConvertFrom reads the name back.
		/// </summary>
		public override string ToString()
		{
			return m_style.ToString();
		}
	}

	class HtmlBorderStyleTypeConverter : TypeConverter
	{
		/// <summary>
		/// The enum's own converter supplies the list of standard values.
		/// </summary>
		TypeConverter m_valuesConverter = TypeDescriptor.GetConverter(typeof(HtmlBtnBorderStyle.BorderStyle));
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || 
			       sourceType == typeof(HtmlBtnBorderStyle.BorderStyle);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Values that are neither the enum nor a string, null included, give a default
			// instance, which is Standard.
			if (value is HtmlBtnBorderStyle.BorderStyle)
			{
				return new HtmlBtnBorderStyle((HtmlBtnBorderStyle.BorderStyle)value);
			}
			else if (value is string)
			{
				HtmlBtnBorderStyle.BorderStyle style =
				string.Compare(value.ToString(), "rounded", true) == 0 ?
				HtmlBtnBorderStyle.BorderStyle.Rounded : HtmlBtnBorderStyle.BorderStyle.Standard;

				return new HtmlBtnBorderStyle(style);
			}

			return new HtmlBtnBorderStyle();
		}

		/// <summary>
		/// Exclusive means only the listed values are offered; free text is not.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// The list holds BorderStyle enum values, not HtmlBtnBorderStyle instances, which is why
		/// ConvertFrom accepts the enum type.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return m_valuesConverter.GetStandardValues(context);
		}
	}
}
