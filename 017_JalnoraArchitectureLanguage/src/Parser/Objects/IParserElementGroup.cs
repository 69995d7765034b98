/*
 * A simple element extended with a body of nodes between separate open and close group nodes.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserElementGroup : IParserElementSimple, IParserObjectBase
	{
		IParserObjectBase OpenGroup { get; set; }
		IParserObjectBaseCollection Body { get; set; }
		IParserObjectBase CloseGroup { get; set; }
	}
}
