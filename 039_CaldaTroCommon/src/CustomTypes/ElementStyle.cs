/*
 * Models a size as a value plus a unit (percent, points or platform default) and converts it to
 * and from short text. ElementStyle keeps at most two decimals and compares by value and unit.
 * ElementStyleCommonConverter writes "pd", "<n>%" or "<n>dip" with invariant formatting and parses
 * those forms back. Text it cannot parse becomes a zero value, and text without a trailing "%" is
 * read as points.
 */
using System.ComponentModel;
using System.Text;
using System;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(ElementStyleCommonConverter))]
	public class ElementStyle
	{
		/// <summary>
		/// These are single shared instances whose Value and Unit can still be set.
		/// </summary>
		public static readonly ElementStyle Style100Percent = new ElementStyle() 
		{
			Unit = ElementStyleUnit.Percent,	
			Value = 100	
		};

		public static readonly ElementStyle StylePlatformDefault = new ElementStyle() 
		{
			Unit = ElementStyleUnit.PlatformDefault
		};

		private decimal m_Value;
		public decimal Value
		{
			get { return m_Value; }
			// Truncates toward zero to two decimals: 12.3456 becomes 1234.56, then 1234, then
			// 12.34; -1.239 becomes -1.23. If value*100 falls outside the int range, the cast
			// throws OverflowException.
			set 
			{
				//We do this to remove decimal points issue
				m_Value = (decimal)(int)(value* 100)/100; 
			}
		}

		public ElementStyleUnit Unit { get; set; }

		public override bool Equals(object obj)
		{
			// base.Equals here is reference equality, so it only short-circuits the same instance.
			if (base.Equals(obj))
				return true;

			var style = obj as ElementStyle;
			if (style == null)
				return false;

			return Value == style.Value && Unit == style.Unit;
		}

		public override int GetHashCode()
		{
			// Built from the same two fields as Equals, so equal styles hash alike.
			return Value.GetHashCode() ^ Unit.GetHashCode();
		}
	}

	public class ElementStyleCommonConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value is string)
				return ElementStyleFromString((string)value);
			
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				if (value is ElementStyle)
					return ElementStyleToString((ElementStyle)value);
				else
					return string.Empty;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		static TypeConverter m_decimalConverter = new DecimalConverter();

		/// <summary>
		/// Null gives "?". Any unit other than Percent or PlatformDefault is written as "dip", e.g.
		/// Value 50 gives "50%" for Percent and "50dip" for Points.
		/// </summary>
		public static string ElementStyleToString(ElementStyle element)
		{
			if (element == null)
				return "?";
			
			if (element.Unit == ElementStyleUnit.PlatformDefault)
				return "pd";
			
			return string.Format("{0}{1}", m_decimalConverter.ConvertToInvariantString(element.Value), element.Unit == ElementStyleUnit.Percent ? "%" : "dip");
		}

		public static ElementStyle ElementStyleFromString(string value)
		{
			ElementStyle style = new ElementStyle();
			// Matches "pd" after trimming, ignoring case; a null value throws here.
			if (value.Trim().ToLower() == "pd")
			{
				style.Unit = ElementStyleUnit.PlatformDefault;
				style.Value = 0;
				return style;
			}
			
			// Only a trailing "%" selects Percent, so "10dip", "10px" and "10" all become Points.
			if (value.Trim().EndsWith("%"))
				style.Unit = ElementStyleUnit.Percent;
			else
				style.Unit = ElementStyleUnit.Points;

			// A value that fails conversion falls back to 0 instead of throwing.
			try
			{
				string val = RemoveNonNumbers(value);
				if (String.IsNullOrEmpty(val))
					style.Value = 0;
				else
					style.Value = (decimal)m_decimalConverter.ConvertFromInvariantString(val);
			 
			}
			catch
			{
				style.Value = 0;
			}
			return style;
		}

		/// <summary>
		/// Keeps digits and only the first '.', dropping everything else including a minus sign:
		/// "-1.5.2px" gives "1.52", and "-20%" gives "20".
		/// </summary>
		public static string RemoveNonNumbers(string str)
		{
			bool hasDecimal = false;
			StringBuilder builder = new StringBuilder();

			foreach (char c in str)
			{
				if (char.IsDigit(c) || (c == '.' && !hasDecimal))
					builder.Append(c);
				if (c == '.')
					hasDecimal = true;
			}

			return builder.ToString();
		}
	}
}
