/*
 * Describes an assignment node split into its target, its operator symbol node and the assigned
 * expression.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserAssignment : IParserObjectBase
	{
		IParserObjectBase Target { get; set; }
		IParserObjectBase OperatorSymbol { get; set; }
		IParserObjectBase Expression { get; set; }
	}
}
