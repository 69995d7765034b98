using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// The index of a row or column of a matrix variable, as an expression.
	/// </summary>
	[TypeConverter(typeof(Converters.IndexExpressionConverter))]
	public class IndexExpression : ParseableString
	{
		public IndexExpression()
		{
		}

		public IndexExpression(KBObject parent, string data)
			: base(parent, data)
		{
		}

		public IndexExpression(ParseableString data)
			: base(data.Parent, data.Data)
		{
		}

		public override ParserType ParserType
		{
			get { return ParserType.Expressions; }
		}
	}
}
