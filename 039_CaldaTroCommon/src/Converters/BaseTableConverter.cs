using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Converters
{
	/// <summary>
	/// Converts base table text (a list of table or transaction level names) to a BaseTableType
	/// checked with the base-table grammar, and back.
	/// </summary>
	public class BaseTableConverter : ParseableStringConverter
	{
		public BaseTableConverter()
			: this(ParserType.BaseTable)
		{
		}

		public BaseTableConverter(ParserType type)
		{
			this.Type = type;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ParseableString pvalue = base.ConvertFrom(context, culture, value) as ParseableString;
			return pvalue != null ? new BaseTableType(pvalue, this.Type) : null;
		}
	}
}
