using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a string constant no translatable node.
	/// </summary>
	public interface IParserStringConstantNoTranslatable : IParserStringConstant, IParserConstant, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
