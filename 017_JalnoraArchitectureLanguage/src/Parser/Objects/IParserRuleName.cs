using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a rule name node.
	/// </summary>
	public interface IParserRuleName : IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
