/*
 * Wraps a KB object's expression text as a ParseableString with a selectable parser type. The
 * parameterless and (parent, data) constructors keep the default Expression type. The copy
 * constructor takes parent and text from another ParseableString and sets the given type, which
 * ParserType then reports.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Converters;
	using System.ComponentModel;

    [Serializable]
	[CustomPropertyFeel(Suggest = true)]
	[TypeConverter(typeof(ExpressionsConverter))]
	public class ExpressionsType : ParseableString
	{
		public const ParserType ExpressionParserType = ParserType.Expression;
		private ParserType m_Type = ParserType.Expression;

		public ExpressionsType()
		{
		}

		public ExpressionsType(ParseableString data, ParserType type)
			: base(data.Parent, data.Data)
		{
			this.m_Type = type;
		}

		public ExpressionsType(KBObject parent, string data)
			: base(parent, data)
		{
		}

		public override ParserType ParserType
		{
			get
			{
				return this.m_Type;
			}
		}
	}
}
