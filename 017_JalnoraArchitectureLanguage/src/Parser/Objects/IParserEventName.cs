using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a event name node.
	/// </summary>
	public interface IParserEventName : IParserReservedWord, IParserAttributeName, IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
