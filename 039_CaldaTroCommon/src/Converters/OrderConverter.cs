using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Converters
{
	/// <summary>
	/// Converts order text to an OrderType checked with the order-attributes grammar, and back.
	/// </summary>
	public class OrderConverter : ParseableStringConverter
	{
		public OrderConverter()
			: this(ParserType.OrderAttributes)
		{
		}

		public OrderConverter(ParserType type)
		{
			this.Type = type;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ParseableString pvalue = base.ConvertFrom(context, culture, value) as ParseableString;
			return pvalue != null ? new OrderType(pvalue) : null;
		}
	}
}
