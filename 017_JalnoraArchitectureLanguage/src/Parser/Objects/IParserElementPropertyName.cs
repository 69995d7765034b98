using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a element property name node.
	/// </summary>
	public interface IParserElementPropertyName : IParserAttributeName, IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
