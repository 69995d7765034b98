/*
 * Carries the expression type an argument is expected to have; it is set at construction and can
 * be changed later. IsValidValue accepts every value, so only ExpectedType constrains a check.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.TypeInfo
{
	class ParserTypeInfo : IParserTypeInfo
	{
		private ExpressionType m_ExpectedType;

		public ParserTypeInfo(ExpressionType expectedType)
		{
			ExpectedType = expectedType;
		}

		public ExpressionType ExpectedType
		{
			get { return m_ExpectedType; }
			set { m_ExpectedType = value; }
		}

		public bool IsValidValue(object value)
		{
			return true;
		}
	}
}
