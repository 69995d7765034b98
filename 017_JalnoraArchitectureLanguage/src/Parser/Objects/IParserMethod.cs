using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a method node.
	/// </summary>
	public interface IParserMethod : IParserFunction, IParserObjectBase
	{
	}
}
