using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a logic operation node.
	/// </summary>
	public interface IParserLogicOperation : IParserOperation, IParserObjectBase
	{
	}
}
