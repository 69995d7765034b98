using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a directive node: Environment.
	/// </summary>
	public interface IParserDirective : IParserStringConstant, IParserConstant, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
		ParserEnvironments Environment { get; }
	}
}
