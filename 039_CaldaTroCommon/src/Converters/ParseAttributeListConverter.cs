/*
 * Parses strings with the ParseAttributesList parser through the inherited OrderConverter and
 * wraps each ParseableString result in a ParseAttributesList; any other result gives null.
 */
using System.Globalization;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Converters
{
	public class ParseAttributeListConverter : OrderConverter{

		public ParseAttributeListConverter() : base()
		{
			this.Type = ParserType.ParseAttributesList;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ParseableString pvalue = base.ConvertFrom(context, culture, value) as ParseableString;
			if (pvalue != null)
				return new ParseAttributesList(pvalue);
			return null;
		}
	}
}
