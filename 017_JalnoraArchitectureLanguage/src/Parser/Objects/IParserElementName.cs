/*
 * An element name stored with a separate dynamic-symbol node next to the name.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserElementName : IParserObjectBase
	{
		IParserObjectBase DynamicSymbol { get; set; }
		IParserObjectBase Name { get; set; }
	}
}
