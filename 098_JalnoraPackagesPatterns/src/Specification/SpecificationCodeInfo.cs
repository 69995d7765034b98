using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// The parser that reads the code of a code attribute.
	/// </summary>
	public class SpecificationCodeInfo
	{
		private readonly ParserType m_Type;

		public SpecificationCodeInfo(ParserType type)
		{
			m_Type = type;
		}

		public ParserType Type
		{
			get { return m_Type; }
		}
	}
}
