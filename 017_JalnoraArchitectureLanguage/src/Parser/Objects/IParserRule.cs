/*
 * A function-shaped node with an added collection of condition nodes.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserRule : IParserFunction, IParserObjectBase
	{
		IParserObjectBaseCollection Conditions { get; set; }
	}
}
