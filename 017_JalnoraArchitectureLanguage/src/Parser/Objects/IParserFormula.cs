/*
 * A formula node that pairs an expression with a condition node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserFormula : IParserObjectBase
	{
		IParserObjectBase Expression { get; set; }
        IParserObjectBase Condition { get; set; }
	}
}
