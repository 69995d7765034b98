using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a event definition node.
	/// </summary>
	public interface IParserEventDefinition : IParserObjectPEM, IParserObjectBase
	{
	}
}
