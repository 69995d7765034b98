/*
 * Parses a string through ParseableStringConverter and wraps the result in an ExpressionsType
 * tagged with the parser type, which defaults to Expressions. When the base parse doesn't yield a
 * ParseableString, the result is null.
 */
using System.Globalization;
using System.ComponentModel;

using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Converters
{
	public class ExpressionsConverter : ParseableStringConverter
	{
		public ExpressionsConverter()
			: this(ParserType.Expressions)
		{
		}

		public ExpressionsConverter(ParserType conditionType)
		{
			this.Type = conditionType;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ParseableString pvalue = base.ConvertFrom(context, culture, value) as ParseableString;
			if (pvalue != null)
				return new ExpressionsType(pvalue, this.Type);
			return null;
		}
	}		
}
