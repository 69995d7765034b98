/*
 * An assignment node that adds a collection of condition nodes next to its target and expression.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserConditionalAssignment : IParserAssignment, IParserObjectBase
	{
		IParserObjectBaseCollection Condition { get; set; }
	}
}
