using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a reference rule node.
	/// </summary>
	public interface IParserReferenceRule : IParserRule, IParserFunction, IParserObjectBase
	{
	}
}
