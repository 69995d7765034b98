using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// An order: a list of attributes, each descending one in parentheses, read with the
	/// order-attributes grammar, e.g. "CustomerName, (InvoiceDate)".
	/// </summary>
	[TypeConverter(typeof(Converters.OrderConverter))]
	public class OrderType : ParseableString
	{
		public OrderType()
		{
		}

		public OrderType(KBObject parent, string data)
			: base(parent, data)
		{
		}

		/// <summary>
		/// Takes the parent and text of an already parsed string.
		/// </summary>
		public OrderType(ParseableString data)
			: base(data.Parent, data.Data)
		{
		}

		public override ParserType ParserType
		{
			get { return ParserType.OrderAttributes; }
		}
	}
}
