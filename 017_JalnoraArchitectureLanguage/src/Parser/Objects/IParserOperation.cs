/*
 * A three-part node held as FirstOper, SymOper and SecondOper, each one its own parse node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserOperation : IParserObjectBase
	{
		IParserObjectBase FirstOper { get; set; }
		IParserObjectBase SymOper { get; set; }
		IParserObjectBase SecondOper { get; set; }
	}
}
