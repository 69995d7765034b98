using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a function command node.
	/// </summary>
	public interface IParserFunctionCommand : IParserFunction, IParserObjectBase
	{
	}
}
