/*
 * An element made of a name, an assignment operator, a value collection and a collection of
 * conditions; group elements extend it.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserElementSimple : IParserObjectBase
	{
		IParserObjectBase Name { get; set; }
		IParserObjectBase AssignOperator { get; set; }
		IParserObjectBaseCollection Value { get; set; }
		IParserObjectBaseCollection Conditions { get; set; }
	}
}
