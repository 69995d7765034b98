/*
 * Turns strings into IndexExpression values by parsing them as expressions through
 * ParseableStringConverter, with IgnorePosition set. Anything the base parse doesn't return as a
 * ParseableString becomes null, and ConvertTo only defers to the base converter.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Converters
{
	public class IndexExpressionConverter : ParseableStringConverter
	{
		public IndexExpressionConverter()
		{
			this.Type = ParserType.Expressions;
			this.IgnorePosition = true;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ParseableString pvalue = base.ConvertFrom(context, culture, value) as ParseableString;
			if (pvalue != null)
				return new IndexExpression(pvalue);
			return null;
		}
	}
}
