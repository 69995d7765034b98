/*
 * A condition that carries one more condition node besides its expression and punctuation.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserConditionalCondition : IParserCondition, IParserObjectBase
	{
		IParserObjectBase Condition { get; set; }
	}
}
