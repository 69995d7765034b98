using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a blank node.
	/// </summary>
	public interface IParserBlank : IParserWord, IParserObjectBase
	{
	}
}
