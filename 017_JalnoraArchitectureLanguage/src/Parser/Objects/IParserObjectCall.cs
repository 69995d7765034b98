using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a object call node.
	/// </summary>
	public interface IParserObjectCall : IParserFunction, IParserObjectBase
	{
	}
}
